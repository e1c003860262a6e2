/*
 * Defines notification bit masks, a base listener whose hooks are empty virtual methods, and a
 * message object that carries one notification with its arguments in untyped slots. CallbackEvent
 * records the kind of notification in Type and places the arguments in O1 to O3 by a fixed
 * convention per kind, which a receiver must follow to cast them back. CallbackMask on the
 * listener holds a combination of CallbackFlags bits.
 */
using System;
using RalnoZa;

namespace ChromatixFramework
{
    public class CallbackFlags
    {
        /// <summary>
        /// SESSION_CHANGED and SESSION share bit 0x1, so either name tests the same event.
        /// </summary>
        public const uint SESSION_CHANGED = 0x1;

        public const uint SESSION = 0x1;
        public const uint SELECTED_IMAGE = 0x2;
        /// <summary>
        /// IMAGE is an alias for the single selected-image bit.
        /// </summary>
        public const uint IMAGE = SELECTED_IMAGE;
        public const uint CONTROL_CLOSED = 0x4;
        public const uint CONTROL_SELECTED = 0x8;
        /// <summary>
        /// Combines the closed and selected bits, 0x4 | 0x8 = 0xC, so a mask test against it
        /// matches either control event.
        /// </summary>
        public const uint CONTROL = CONTROL_SELECTED | CONTROL_CLOSED;
        public const uint REGION_SELECTED = 0x10;
        public const uint RESTORE_POINT = 0x20;

        /// <summary>
        /// Every bit set, so a mask test against it matches each flag above.
        /// </summary>
        public const uint ALL = 0xFFFFFFFF;
    }

    public class ModuleCallback : IModuleCallback
    {
        /// <summary>
        /// Bit set built by ORing CallbackFlags values.
        /// </summary>
        public uint CallbackMask;

        /// <summary>
        /// Empty virtual hooks let a subclass override only the events it handles.
        /// </summary>
        public virtual void OnCreate()
        { }

        public virtual void OnDestroy()
        { }

        public virtual void OnSessionChanged(ISessionService session)
        { }

        public virtual void OnSessionSaved(ISessionService session)
        { }

        public virtual void OnImageSelected(RalnoZa.IImageViewer imageView)
        { }

        public virtual void OnImageClosed(RalnoZa.ChromatixImageData imageData)
        { }

        public virtual void OnControlSelected(System.Windows.Controls.Control control)
        { }

        public virtual void OnControlClosed(System.Windows.Controls.Control control)
        { }

        public virtual void OnRegionSelected(IChromatixModule module, RalnoZa.Parameter parameter, int region)
        { }
        /// <summary>
        /// CreatedRestorePoint
        /// </summary>
        /// <param name="createPoint"></param>
        public virtual void OnCreateRestorePoint(RalnoZa.IValueStore createPoint)
        { }
        /// <summary>
        /// LoadedRestorePoint
        /// </summary>
        /// <param name="loadPoint"></param>
        public virtual void OnLoadRestorePoint(RalnoZa.IValueStore loadPoint)
        { }
    }

    public class CallbackEvent
    {
        /// <summary>
        /// Values run from 0 in declaration order, so RestorePoint is 7; it covers both creating
        /// and loading a restore point, told apart by O2.
        /// </summary>
        public enum Callback
        {
            SessionChanged = 0,
            SessionSaved,
            ImageSelected,
            ImageClosed,
            ControlSelected,
            ControlClosed,
            RegionSelected,
            RestorePoint
        }

        public CallbackEvent.Callback Type;

        /// <summary>
        /// Current Session/ImageViewer/Control/ImageData/RestorePoint.
        /// RegionSelected-Module
        /// </summary>
        public object O1;
        /// <summary>
        /// RestorePoint- true for create, false for load
        /// RegionSelected-Parameter
        /// </summary>
        public object O2;
        /// <summary>
        /// RegionSelected-region
        /// </summary>
        public object O3;
        /// <summary>
        /// No constructor here assigns these two slots, so they stay null.
        /// </summary>
        public object O4;
        public object O5;
        /// <summary>
        /// Used for SessionChanged and RestorePoint, to wait for callback to complete
        /// </summary>
        public System.Threading.ManualResetEvent WaitEvent;
        /// <summary>
        /// One constructor serves both session events: sessionSaved chooses SessionSaved or
        /// SessionChanged, and the session always goes in O1.
        /// </summary>
        public CallbackEvent(ISessionService session, bool sessionSaved, System.Threading.ManualResetEvent waitEvent)
        {
            if (sessionSaved)
            {
                Type = CallbackEvent.Callback.SessionSaved;
            }
            else
            {
                Type = CallbackEvent.Callback.SessionChanged;
            }
            O1 = session;
            WaitEvent = waitEvent;
        }

        public CallbackEvent(IImageViewer imageView)
        {
            Type = CallbackEvent.Callback.ImageSelected;
            O1 = imageView;
        }

        public CallbackEvent(ChromatixImageData imageData)
        {
            Type = CallbackEvent.Callback.ImageClosed;
            O1 = imageData;
        }

        public CallbackEvent(System.Windows.Controls.Control control, bool closed)
        {
            // closed true gives ControlClosed and false gives ControlSelected; the control itself
            // goes in O1 in both cases.
            Type = (closed) ? CallbackEvent.Callback.ControlClosed : CallbackEvent.Callback.ControlSelected;
            O1 = control;
        }

        public CallbackEvent(IChromatixModule module, Parameter parameter, int region)
        {
            Type = CallbackEvent.Callback.RegionSelected;
            O1 = module;
            O2 = parameter;
            // The region int is boxed into O3 and has to be unboxed as int by the receiver.
            O3 = region;
        }
        /// <summary>
        /// Along with the session constructor, this is the only one that sets WaitEvent; the other
        /// constructors leave it null.
        /// </summary>
        public CallbackEvent(IValueStore point, bool create, System.Threading.ManualResetEvent waitEvent)
        {
            Type = CallbackEvent.Callback.RestorePoint;
            O1 = point;
            O2 = create;
            WaitEvent = waitEvent;
        }
    }
}
