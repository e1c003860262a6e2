using System.Windows.Media;

using ChromatixFramework;
using RalnoZa;

namespace WNR
{
    /// <summary>
    /// Registers the WNR block with the framework: its name, its single trigger, its formats, its
    /// model and one view.
    /// </summary>
    public class WNRBlock : ChromatixFramework.ISPBlockModule
    {
        public WNRBlock() : base()
        {
            // Must match block name = first constuctor argument
            string strExportName = "WNR";
            // Must match module version used for the image depth, etc
            string strVersion = "WNR";

            // The triggers handled in this module
            string[] triggersHandled = { "wnr24_ope" };
            string entryPoint = "WNR";

            string viewContext = "WNR";
            ViewType viewType = ViewType.Main;

            // Must match block name
            string headerText = "WNR";
            ImageSource viewIcon = null;
#pragma warning disable 219
            bool viewCanTogglePatchOutput = true;
#pragma warning restore 219
            bool viewCanToggleChannelOutput = false;

            // The format of the input data
            ImageDataFormat inFormat = ImageDataFormat.YCbCr420_Linear;
            // The format of the output data
            ImageDataFormat outFormat = ImageDataFormat.YCbCr420_Linear;
            // These block-level bit depths are set before Setup runs.
            InputBpp = 10;
            OutputBpp = 10;

            // The initial model instance
            ChromatixModel label = new WNRModel();

            // Create the view information and add view to the list
            ViewInfo[] views
                =   {
                        new ViewInfo(entryPoint, viewContext, viewType, viewIcon,
                            viewCanTogglePatchOutput, viewCanToggleChannelOutput,
                            headerText, true)
                    };

            // The arguments are positional, so their order must follow the Setup signature; the
            // inline notes label each one.
            Setup(ModuleType.PipelineExtension, // The module type
                strExportName,                 // The module name
                triggersHandled,               // The triggers handled by the module
                ISPBlockID.WNR,                // Fixed block ID
                ISPBlockFunction.None,         // The type of chromatix block
                inFormat, outFormat,           // The data formats
                false, false,                  // No ROI, Not linearized
                true,                          // It supports triggering
                label,                         // The model
                views,                         // The view array
                strVersion);                   // The module version
        }

        ~WNRBlock() { }


        /// <summary>
        /// The order is model init, then one region per trigger region, then session restore, then
        /// base init.
        /// </summary>
        public override void Init()
        {
            // Model is expected to be the WNRModel passed to Setup in the constructor.
            WNRModel model = Model as WNRModel;

            model.Init();
            Parameter root = ModuleParameter;

            // The ModuleParameter property returns the handle to the
            // module's CoreParameter.  if it is valid, then some
            // initialization can occur
            if (root != null)
            {
                // Trigger type modules have several regions
                Parameter[] regions = root.TriggerRegions;

                // Process each region
                foreach (Parameter data in regions)
                {
                    // Set up the region data for this region
                    model.SetCurrentTriggerParameter(data);
                }
            }

            // The restore runs after the regions are created from trigger parameters, and it
            // replaces that list with the saved one.
            if(model != null && model.Data != null)
                model.Data.RestoreSession(ChromatixMain.Instance.Project, ModuleName);

            // Then base class completes the initialization
            base.Init();
        }

        /// <summary>
        /// Writes the region count, each region and the current index into the session.
        /// </summary>
        public override void OnSessionSaved(ISessionService service)
        {
            (Model as WNRModel).Data.SaveSession(service, ModuleName);
        }

        /// <summary>
        /// Only index 0 yields a view; other indices return null. The callbacks are registered only
        /// when that view is created.
        /// </summary>
        public override ChromatixView OnGetView(int index)
        {
            WNRView view = null;
            if (index == 0)
            {
                view = new WNRView();
                // Register for session and restore point callbacks
                CallbackMask = CallbackFlags.SESSION | CallbackFlags.RESTORE_POINT;
            }
            return view;
        }
    }
}
