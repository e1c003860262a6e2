/*
 * Declares COM-visible dual interfaces for worker jobs. A callback supplies the work, click and
 * done methods, and each receives the worker service along with the caller's integer and object
 * arguments. The service reports progress, holds the result and carries a UI lock flag.
 */
#region Using Directives

using System.Runtime.InteropServices;

#endregion

namespace ChromatixFramework
{
    #region Callback interface definitions

    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IWorkerCallback
    {
        WorkerResult Worker_WorkFunction(IWorkerService oWService, uint intParam, object objectParam);
        void Worker_ClickFunction(IWorkerService oWService, uint intParam, object objectParam, WorkerResult result);
        void Worker_DoneFunction(IWorkerService oWService, uint intParam, object objectParam, WorkerResult result);
    }

    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IWorkerService
    {
        WorkerResult WorkerResult { get; set; }
        void WorkerProgress(int percent, string title, string message, bool okButton, bool cancelButton);
        bool UILocked { get; set; }
    }

    public enum WorkerResult
    {
        OK = 0,
        Cancel = 1,
        /// <summary>
        /// Cancelled equals Cancel (1), so either name matches the same result.
        /// </summary>
        Abort = 2,
        // The host's name
        Cancelled = Cancel,
    }
    #endregion
}
