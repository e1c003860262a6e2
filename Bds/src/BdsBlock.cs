using RalnoZa;
using ChromatixFramework;
using System.Windows;

namespace Bds
{
    /// <summary>
    /// Plugin module for the Bds block. Bayer data goes in and out at 10 bits, and it has one
    /// tuning view and no live view.
    /// </summary>
    public class BdsBlock : ISPBlockModule
    {
        public BdsBlock()
            : base()
        {
            // IQDLL instance name to be loaded
            string ispIQDLLInstance = "Bds";
            // XSD/Model object name within IQDLL to be loaded for this module
            string modelName = "Bds";
            // Path within the Chromatix Project Tree where new modules are to be placed.
            string treePosition = "Bds";

            // View Names
            string tuningName = "Bds";
            string tuningVariantName = "Bds";
            System.Windows.Media.ImageSource tuningImage = null;
            bool tuningVisible = true;
            string tuningHelp = "Bds";
            bool liveVisible = false;

            // The numbers below should match the equivalents in ISPBlockFunction and ISPBlockID
            ImageDataFormat inFormat = ImageDataFormat.BayerRS;
            ImageDataFormat outFormat = ImageDataFormat.BayerRS;
            InputBpp = 10;
            OutputBpp = 10;
            // Instance of the Model
            ChromatixModel model = new BdsModel();

            // The ViewInfo structures below describe the different Tuning and Live views using the module
            ViewInfo[] Views = new ViewInfo[] { new ViewInfo(tuningName, tuningVariantName, ViewType.Main, tuningImage, tuningVisible, liveVisible, tuningHelp, true) };

            // This call to Setup then causes the base class to instantiate all the required IPEguiModule structures for us
            Setup(ModuleType.PipelineExtension, ispIQDLLInstance, modelName, ISPBlockID.Bds, ISPBlockFunction.None, inFormat, outFormat, false, false, true, model, Views, treePosition);
        }

        ~BdsBlock()
        {
        }

        /// <summary>
        /// Order matters: the model is initialised, one RegionData is made per trigger region, and
        /// the saved session then replaces that list, all before base.Init. Model must be a
        /// BdsModel, because the cast result is used at once.
        /// </summary>
        public override void Init()
        {
            BdsModel thisModel = Model as BdsModel;
            thisModel.Init();
            Parameter moduleParameter = ModuleParameter;
            if (moduleParameter != null)
            {
                Parameter[] regions = moduleParameter.TriggerRegions;
                foreach (Parameter region in regions)
                {
                    thisModel.SetCurrentTriggerParameter(region);
                }
            }
            if (thisModel != null)
            {
                if (thisModel.Data != null)
                {
                    thisModel.Data.RestoreSession(ChromatixMain.Instance.Project, ModuleName);
                }
            }
            base.Init();
        }

        public override void OnSessionSaved(ISessionService service)
        {
            (Model as BdsModel).Data.SaveSession(service, ModuleName);
        }

        /// <summary>
        /// Only index 0 returns a view; any other index returns null. Creating the view also
        /// registers for data-set, parameter and region change callbacks.
        /// </summary>
        public override ChromatixView OnGetView(int index)
        {
            BdsView view = null;
            if (index == 0)
            {
                view = new BdsView();
                CallbackMask |= CallbackFlags.SESSION | CallbackFlags.RESTORE_POINT | CallbackFlags.REGION_SELECTED;
            }
            return view;
        }
    }
}
