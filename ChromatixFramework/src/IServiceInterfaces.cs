#region Using Directives

using System;
using System.Runtime.InteropServices;
using System.Windows.Controls;
using System.Threading;
using System.Linq;
using RalnoZa;
#endregion

namespace ChromatixFramework
{
    /// <summary>
    /// Thread safe, measn of synchronizing chromatix framework actions, UI and session accesses
    /// </summary>
    [ComVisible(false)]
    public interface IChromatixHost : RalnoZa.IProgress
    {
        // API to call when messages come from framework
        void OnSessionChanged(ISessionService session);

        /// <summary>
        /// Raised after the session has been written, in contrast to OnSessionChanged, which
        /// follows a change of session.
        /// </summary>
        void OnSessionSaved(ISessionService session);

        void OnImageSelected(RalnoZa.IImageViewer imageView);

        void OnImageClosed(RalnoZa.ChromatixImageData imageData);

        void OnControlSelected(Control control);

        void OnControlClosed(Control control);

        void OnRegionSelected(IChromatixModule module, RalnoZa.Parameter parameter, int region);

        void OnCreateRestorePoint(RalnoZa.IValueStore createPoint);

        void OnLoadRestorePoint(RalnoZa.IValueStore loadPoint);

        /// <summary>
        /// This indicates whether that UI is locked for worker thread execution.
        /// This operation is atomic, logically locks the UI while running a 
        /// separate thread, so that during execution of this thread no user interaction is
        /// allowed, no window closing, etc.
        /// </summary>
        bool UILocked { get; set; }

        /// <summary>
        /// Launch the worker thread (non-modal).
        /// This method is atomic, lets the user run a worker thread with the application external interface,
        /// built on seperated dialog windows presenting the user with a progress update until 
        /// the operation is complete.
        /// </summary>
        /// <param name="callback">the worker function, that is called from the worker thread</param>
        /// <param name="intParam">optional string provided when invoking the worker</param>
        /// <param name="objectParam">optional string provided when invoking the worker</param>
        /// <creation>Dec 11, 2012.</creation>
        void WorkerStart(IWorkerCallback callback, uint intParam, object objectParam, bool modal);

        /// <summary>
        /// Show the passed in ChromatixImage, formats and all.
        /// </summary>
        /// <returns>The ImageViewer that's created and used to show the image.</returns>
        IImageViewer[] ShowImage(ChromatixModule module, ChromatixImage image, ImageMarkerType marker = ImageMarkerType.NONE, bool? popup = true, bool addToImageList = true);

        void ShowControl(ChromatixModule module, string title, Control content, bool popup);

        void RemoveControl(ChromatixModule module, Control content);

        void ShowView(ChromatixModule module, ViewInfo vi, bool popup);

        /// <summary>
        /// Launch the help file.
        /// 
        /// ShowHelp(module.Service.Config["HELP_FILE"]);
        /// </summary>
        /// <param name="helpFile"></param>
        /// <returns></returns>
        bool ShowHelp(string helpFile);

        /// <summary>
        /// Get all open images
        /// </summary>
        ChromatixImageData[] GetImageList();

        /// <summary>
        /// Short form showing only the message; the overload below adds title, buttons and type and
        /// returns the user's choice.
        /// </summary>
        void MessageBox(string message);

        /// <summary> Simple message box </summary>
        MessageResultType MessageBox(string message, string title, MessageButtonTypes buttons, MessageType type);
    }

    /// <summary>
    /// The service interface presented to the Chromatix Manager.
    /// This interface is best left implemented as a singleton throughout the application.
    /// </summary>
    [ComVisible(false)]
    public interface IChromatixModule
    {
        /// <summary>
        /// Init and Save form the module's load and persist pair, separate from the Create and
        /// Destroy lifecycle calls.
        /// </summary>
        void Init();

        void Save();

        // API to call when messages come from framework
        void Create();

        void Destroy();

        /// <summary>
        /// The framework passes a ManualResetEvent so it can wait on the module; the module is
        /// expected to set it when done, or the waiting side may block.
        /// </summary>
        void SessionChanged(ISessionService session, ManualResetEvent waitEvent);

        void SessionSaved(ISessionService session, ManualResetEvent waitEvent);

        void ImageSelected(RalnoZa.IImageViewer imageView);

        void ImageClosed(RalnoZa.ChromatixImageData imageData);

        void ControlSelected(Control control);

        void ControlClosed(Control control);

        void RegionSelected(IChromatixModule sender, RalnoZa.Parameter parameter, int region);

        /// <summary>
        /// One call covers both directions: create true fills rp, false restores from it; waitEvent
        /// must be signalled as in SessionChanged.
        /// </summary>
        void RestorePoint(RalnoZa.IValueStore rp, bool create, ManualResetEvent waitEvent);

        // Methods
        string DisplayName { get; }

        string ModuleName { get; }

        ModuleType Type { get; }

        /// <summary> Scenario name, for non-tuning modules, this will be equal to ModuleName; for tuning modules, the scenario name will be 
        ///           a finer description on the effect being tuned, in that case the default will be based on RAW name and revision </summary>
        string ScenarioName { get; }

        /// <summary> The full name of a scenario includes the full name of the vfe pipe the scenario lives in.</summary>
        string ScenarioFullName { get; }
        
        string Version { get; set; }

        ViewInfo[] Views { get; }
        Parameter ModuleParameter { get; set; }
        /// <summary>
        /// Major, minor and patch are read separately as 16-bit values, so each part must stay
        /// within 0 to 65535.
        /// </summary>
        ushort GetMajorVersion();
        ushort GetMinorVersion();
        ushort GetPatchVersion();
        event EventHandler ModuleParameterChanged;
        bool Visible { get; }

        /// <summary>
        /// Views are indexed through the Views array; OnGetView builds a view and OnReleaseView
        /// disposes of it, while GetView and ReleaseView manage the reference count around them.
        /// </summary>
        ChromatixView OnGetView(int index);

        void OnReleaseView(ChromatixView view);

        IChromatixService Service { get; set; }

        ChromatixModel Model { get; }

        /// <summary>
        /// This method create the view on demand only.
        /// It maintains reference counting so that views can be re-used
        /// and shared between different dockable containers.
        /// </summary>
        ChromatixView GetView(int index);

        // Decrements the coutn
        void ReleaseView(ChromatixView view);

        /// <summary>
        /// Bit mask selecting which framework callbacks the module receives.
        /// </summary>
        uint CallbackMask { get; }
    }

    /// <summary>
    /// Interface provided to the Chromatix application and Chromatix Managers (modules).
    /// </summary>
    [ComVisible(false)]
    public interface IChromatixService : RalnoZa.IProgress, IValueStore
    {
        /// <summary>
        /// Current session; the hosting service also exposes the image processing service through
        /// ISP.
        /// </summary>
        ISessionService Session { get; }
        IISPService ISP { get; }

        void SendSessionChanged(ISessionService session);

        void SendImageSelected(RalnoZa.IImageViewer imageView);

        void SendImageClosed(RalnoZa.ChromatixImageData imageData);

        void SendControlSelected(Control control);

        void SendControlClosed(Control control);

        void SendRegionSelected(IChromatixModule module, RalnoZa.Parameter parameter, int region);

        /// <summary>
        /// Write to Chromatix Log. Each module has the option to enable/disable logging on a per-category basis.
        /// </summary>
        /// <param name="category">A plain-text identifier that describes the content of any log entry.</param>
        /// <param name="text">Text content to be logged.</param>
        void WriteLog(IChromatixModule module, string category, string text);

        /// <summary>
        /// This indicates whether that UI is locked for worker thread execution.
        /// This operation is atomic, logically locks the UI while running a 
        /// separate thread, so that during execution of this thread no user interaction is
        /// allowed, no window closing, etc.
        /// </summary>
        bool UILocked { get; set; }

        #region Configuration Key Name/Value Mapping API

        /// <summary>
        /// This method allows for clients to register its own client or module specific key/value pairs.
        /// </summary>
        ConfigManager Config { get; }

        #endregion

        #region Worker API

        /// <summary>
        /// Launch the worker thread (non-modal).
        /// This method is atomic, lets the user run a worker thread with the application external interface,
        /// built on seperated dialog windows presenting the user with a progress update until 
        /// the operation is complete.
        /// </summary>
        /// <param name="callback">the worker function, that is called from the worker thread</param>
        /// <param name="intParam">optional string provided when invoking the worker</param>
        /// <param name="objectParam">optional string provided when invoking the worker</param>
        /// <creation>Dec 11, 2012.</creation>
        void WorkerStart(IWorkerCallback callback, uint intParam, object objectParam, bool modal);

        #endregion

        #region Generic Callback API

        /// <summary>
        /// Looks up a shared resource by name; callers must cast the returned object themselves.
        /// </summary>
        object GetResourceObject(string name);

        #endregion

        #region Chromatix.exe methods

        /// <summary>
        /// Show the passed in ChromatixImage, formats and all.
        /// If a null module is passed in, we will sort of guess which pipeline it belongs to.
        /// </summary>
        /// <returns>The ImageViewer that's created and used to show the image.</returns>
        IImageViewer[] ShowImage(ChromatixModule module, ChromatixImage image, ImageMarkerType marker = ImageMarkerType.NONE, bool? popup = true, bool addToImageList = true);

        void ShowControl(ChromatixModule module, string title, Control content, bool popup = true);

        void RemoveControl(ChromatixModule module, Control content);

        /// <summary>
        /// Create a non-module window's dockable window(s) given that view type
        /// instead of the panel itself.
        /// </summary>
        /// <param name="module"></param>
        /// <param name="vi"></param>
        void ShowView(ChromatixModule module, ViewInfo vi, bool popup);

        /// <summary>
        /// Launch the help file.
        /// 
        /// ShowHelp(module.Service.Config["HELP_FILE"]);
        /// </summary>
        /// <param name="helpFile"></param>
        /// <returns></returns>
        bool ShowHelp(string helpFile);

        /// <summary>
        /// Module names are looked up per pipeline, so the same name can resolve to different
        /// modules in different pipelines.
        /// </summary>
        IChromatixModule FindModule(string moduleName, ParameterConfig.SelectorGroup pipeline);

        /// <summary>
        /// Get all open images
        /// </summary>
        ChromatixImageData[] GetImageList();

        /// <summary>
        /// Simple message box
        /// </summary>
        void MessageBox(string message);

        /// <summary>
        /// MessageBox
        /// </summary>
        MessageResultType MessageBox(string message, string title, MessageButtonTypes buttons, MessageType type);

        #endregion Chromatix.exe methods

        #region Thread-safe wait.
        /// <summary>
        /// Sleep the calling thread for at least a specified time.
        /// Provides thread safety against disposing AutoResetEvent.
        /// </summary>
        void Sleep(AutoResetEvent cancelSleep, int milliseconds);
        /// <summary>
        /// Plain sleep without a cancel event; the overload above can be woken early through
        /// cancelSleep.
        /// </summary>
        void Sleep(int milliseconds);
        #endregion
    }

    #pragma warning disable CS0659

    #region Session and Pipeline

    /// <summary>
    /// Per-project session state: directories, sensor data, parameter configuration and the image
    /// pool; Terminate ends it.
    /// </summary>
    public interface ISessionService : IValueStore
    {
        string TargetName { get; }
        ChromatixFramework.ImagePool.IImagePool ImagePool { get; }
        ChromatixFramework.ChromatixProject.ProjectScenario CurrentProjectScenario { get; }
        SensorData SensorData { get; }
        ParameterConfig ParameterConfig { get; }
        string ProjectDirectory { get; }
        string XSDDirectory { get; }
        string XMLDirectory { get; }
        string PresetsDirectory { get; }
        void Terminate();
    }

    /// <summary>
    /// Generates simulation XML for one pipeline, which Run then presumably uses, so GenerateXML is
    /// called first.
    /// </summary>
    public interface ISimulator
    {
        void GenerateXML(ParameterConfig.SelectorGroup pipeline);

        void Run();
    }
    #endregion
    #pragma warning restore CS0659

    /// <summary>
    /// A block's reasons for asking for SAT mode (IISPBlockModule.SATRequirements).
    /// </summary>
    public interface ISATRequirements
    {
    }

    /// <summary>
    /// The extra information a block is given to perform SAT with (IISPBlockModule.PerformSAT).
    /// </summary>
    public interface ISATInformation
    {
    }

    /// <summary>
    /// Contract for one processing block: its formats, its tuning, per-image processing and enable
    /// state.
    /// </summary>
    public interface IISPBlockModule
    {
        ISPBlockProperty Property { get; }
        ImageDataFormat InputFormat { get; }
        ImageDataFormat OutputFormat { get; }
        bool Tune();
        /// <summary>
        /// Image is passed by ref so the block may replace it with a new instance rather than
        /// changing it in place.
        /// </summary>
        bool ProcessImage(ref ChromatixImage image, ImageLightLevel level, ColorTemperature temp);
        TuningState State { get; set; }
        bool CanDisable { get; }
        /// <summary>
        /// Nullable to allow a third, undetermined state besides on and off.
        /// </summary>
        bool? Enabled { get; set; }
        /// <summary>
        /// setByUser tells a user toggle apart from a programmatic one; EnabledIsReadOnly marks
        /// when the user may not toggle.
        /// </summary>
        void SetEnabled(bool enabled, bool setByUser);
        bool EnabledIsReadOnly { get; set; }
        event EventHandler EnabledChanged;
        ISATRequirements SATRequirements { get; }
        ParameterConfig.SelectorGroup Pipeline { get; }
        /// <summary>
        /// Runs the block's SAT step under a worker service so it can report progress; returns a
        /// string result.
        /// </summary>
        string PerformSAT(IWorkerService workerService, ISATInformation oSatInfo);
        /// <summary>
        /// Commit and delete act on a named parameter set of this block.
        /// </summary>
        bool CommitSet(string setName);
        bool DeleteSet(string setName);
    }


    /// <summary>
    /// Image loading and processing entry points shared by all modules.
    /// </summary>
    public interface IISPService
    {
        ChromatixImage LoadImage(string description);
        /// <summary>
        /// Also returns through out parameters the color temperature chosen and the file that was
        /// loaded.
        /// </summary>
        ChromatixImage LoadImage(string description, ImageFileFormat format, bool showColorTemp, out ColorTemperature temp, out string fileName);

        // debug version
        ChromatixImage loadImage(ChromatixModule module, ImageFileFormat format, ImageType type, Parameter triggerParam, bool useGui, bool bEnableImagePool = false, bool bShowSimulation = false, ImageDataFormat inputFormat = ImageDataFormat.IMAGE_FORMAT_BAYER_QCOM_PRERAW);
        /// <summary>
        /// Reads the pool files for the module's scenario keyed by the triggering parameter;
        /// SetFileToImagePool stores one under the same key.
        /// </summary>
        string[] GetFileFormImagePool(ChromatixModule module, Parameter triggerParam);
        void SetFileToImagePool(ChromatixModule module, Parameter triggerParam, string fileName);

        ChromatixImage ProcessImage(ChromatixModule module, string description, ImageFileFormat format, ImageType type, Parameter triggerParam
                                    , ImageDataFormat inputFormat, bool useGui, bool bShowSimulation = false);
        ChromatixImage LoadImageByFilename(ChromatixModule module, ImageFileFormat format, ImageType type, Parameter triggerParam, string fileName);

        ChromatixImage LoadImageByFilename(string fileName, ImageLightLevel level, ColorTemperature temp);

        ChromatixImage LoadImageUpToStats(ImageType type, ImageLightLevel level, ColorTemperature temp, out string fileName);

        /// <summary>
        /// Runs the file through the pipeline from startModule to endModule only, not the whole
        /// chain.
        /// </summary>
        ChromatixImage RunImage(string fileName, ChromatixModule startModule, ChromatixModule endModule, Parameter triggerParam, ImageDataFormat format = ImageDataFormat.IMAGE_FORMAT_BAYER_QCOM_PRERAW, bool useGui = true,
            bool bShowSimulation = false);

        // Load from raw file
        ChromatixImage LoadFromRawBuffer(string filename, int width, int height, int bpp, ImageDataFormat format, int pack, YCbCrImageReaderInfo.LayoutFormat layout);

        // Advances the output through the Chroma Sub-sample stage (where applicable) and return it to GUI
        // @param module is the entry point to the rest of the chain
        // @param image, under any structure, is still coming from application space even though it receives any ISP updates
        // @param triggerPath
        bool ProcessRestOfPipeline(IChromatixModule module, ref ChromatixImage image, string triggerPath);

        /// <summary>
        /// Gets the block module for the given ID within one pipeline, as opposed to a post-filter
        /// one.
        /// </summary>
        ISPBlockModule GetNonePostFilterISPModule(ParameterConfig.SelectorGroup pipeline, ISPBlockID blockID);

        void Terminate();
    }
}
