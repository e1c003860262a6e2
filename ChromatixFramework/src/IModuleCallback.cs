/*
 * Declares the notifications a framework module receives: its creation and destruction, session
 * changes and saves, image, control and region selection or closing, and restore points to create
 * or load as value stores. Unlike the worker interfaces, it is hidden from COM.
 */
#region Using Directives

using System.Runtime.InteropServices;

#endregion

namespace ChromatixFramework
{
    /// <summary>
    /// Interface for framework modules.
    /// </summary>
    [ComVisible(false)]
    public interface IModuleCallback
    {
        void OnCreate();

        void OnDestroy();

        void OnSessionChanged(ISessionService session);

        void OnSessionSaved(ISessionService session);

        void OnImageSelected(RalnoZa.IImageViewer imageView);

        void OnImageClosed(RalnoZa.ChromatixImageData imageView);

        void OnControlSelected(System.Windows.Controls.Control control);

        void OnControlClosed(System.Windows.Controls.Control control);

        void OnRegionSelected(IChromatixModule module, RalnoZa.Parameter parameter, int region);

        void OnCreateRestorePoint(RalnoZa.IValueStore createPoint);

        void OnLoadRestorePoint(RalnoZa.IValueStore loadPoint);
    }
}
