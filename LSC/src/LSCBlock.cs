using ChromatixFramework;
using RalnoZa;

namespace LSC
{
    /// <summary>
    /// Derive ISPBlockModule
    /// </summary>
    public class LSCBlock : ISPBlockModule
    {
        /// <summary>
        /// Setup LSC Block
        /// </summary>
        public LSCBlock()
            : base()
        {
            string moduleName = "LSC";
            string moduleFriendlyName = "LSC";
            string moduleDescription = "Lens Shading Correction";
            // The model is created once here and handed to Setup, and Init and OnGetView cast it
            // back to LSCModel.
            ChromatixModel model = new LSCModel();

            // Setup View
            string viewName = "LSC";
            string viewFriendlyName = "LSC";
            ViewType viewType = ViewType.Main;
            string displayText = "LSC";
            System.Windows.Media.ImageSource imageSource = null;
            bool independentReload = true;
            bool multiViewable = false;

            ViewInfo[] viewInfo = new ViewInfo[]
            {
                new ViewInfo(viewFriendlyName, viewName, viewType, imageSource, independentReload, 
                    multiViewable, displayText, true)
            };

            // Calling connector to register this module in Chromatix
            Setup(ModuleType.PipelineExtension, moduleName, moduleFriendlyName,
                ISPBlockID.LSC, ISPBlockFunction.Rolloff, ImageDataFormat.Bayer, ImageDataFormat.Bayer,
                false, false, true, model, viewInfo, moduleDescription);

            // The module takes in and puts out 14-bit Bayer data. This matches the default bit
            // depth BaseOptimize falls back to when the image has no data.
            InputBpp = 14;
            OutputBpp = 14;            
        }

        /// <summary>
        /// called before a module is displayed if the module is currently enabled (and has not been initialized).  
        /// Could also be called upon reset (when we need to refresh all of the parameters with data from the 3A library).
        /// Here we set up necessary data to display, such as the listview, chart points, etc
        /// </summary>
        public override void Init()
        {
            // Regions are rebuilt only when a module parameter exists. The session restore that
            // follows runs either way, before base.Init().
            Parameter moduleparam = ModuleParameter;
            if (moduleparam != null)
            {
                SyncRegions();
            }
            LSCModel model = Model as LSCModel;
            if (model != null)
            {
                if (model.LSCData != null)
                {
                    // Session data is stored per project, pipeline and module name, so the same
                    // module in another pipeline keeps its own values.
                    model.LSCData.RestoreSession(ChromatixMain.Instance.Project, Pipeline.ToString(), ModuleName);
                }
            }
            base.Init();

        }

        /// <summary>
        /// Save private session data
        /// <param name="service">session service</param>
        /// </summary>
        public override void OnSessionSaved(ISessionService service)
        {

            (Model as LSCModel).LSCData.SaveSession(service, Pipeline.ToString(), ModuleName);
        }

        /// <summary>
        /// sync regions
        /// </summary>
        public void SyncRegions()
        {
            // add newer ones from trigger List
            LSCModel LSCModel = Model as LSCModel;                        
            // The model is reset before the trigger regions are fed back in, so regions from an
            // earlier call do not remain.
            LSCModel.Init();

            // These version numbers are read but not passed on, so region selection here depends
            // only on the model.
            int major = GetMajorVersion();
            int minor = GetMinorVersion();
            int patch = GetPatchVersion();

            Parameter p = ModuleParameter;
            {
                if (p != null)
                {

                    Parameter[] region = p.TriggerRegions;

                    // Every trigger region goes to the model in turn, in the order the parameter
                    // lists them.
                    foreach (Parameter r in region)
                    {
                        LSCModel.SetCurrentTriggerParameter(r);
                    }
                }
            }
        }
        /// <summary>
        /// Implement Save interface for saving chromatix xml.
        /// </summary>
        public override void Save()
        {

        }
        /// <summary> 
        /// OnGetView calls when an extended module is selected in an extended menu to create and return the extended view
        /// </summary> 
        /// <param name="index">index is the index of the extended view for the module</param> 
        /// <returns>A view used for show extended module</returns> 
        public override ChromatixView OnGetView(int index)
        {
            LSCView view = null;

            if (index == 0)
            {
                view = new LSCView();  //Create our view instance
                // The callback mask is set only once a view is actually created; any index other
                // than 0 returns null.
                CallbackMask = 33u;
            }
            return view;
        }
    }
}
