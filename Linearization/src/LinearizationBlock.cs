/*
 * Registers linearization as a pipeline-extension ISP block. The constructor builds a single main
 * view description, passes it with a LinearizationModel to Setup, and fixes input and output depth
 * at 14 bits. Save writes the current region's image list and averages to the session value store
 * under this block's pipeline and module name. OnGetView creates the view for index 0.
 */
using RalnoZa;
using ChromatixFramework;

namespace Linearization
{
    class LinearizationBlock : ISPBlockModule
    {

        public LinearizationBlock()
            : base()
        {
            string DatabaseRevisionName = "Linearization";
            string moduleName = "Linearization";
            ChromatixModel model = new LinearizationModel();

            string ViewName = "Linearization";
            string ViewPipelineName = "Linearization";
            ViewType viewType = ViewType.Main;
            string ViewImageName = "Linearization";
            System.Windows.Media.ImageSource ViewMenuIconImg = null;
            bool ViewDisplay = true;
            bool ViewIsCombined = false;

            ViewInfo[] ViewInfoArray = new ViewInfo[]
            {
                new ViewInfo(ViewName, ViewPipelineName, viewType, ViewMenuIconImg, ViewDisplay, ViewIsCombined, ViewImageName, true)
            };

            Setup(ModuleType.PipelineExtension, DatabaseRevisionName, moduleName, ISPBlockID.Linearization, ISPBlockFunction.None,
                ImageDataFormat.Undefined, ImageDataFormat.Undefined, false, false, true, model, ViewInfoArray, DatabaseRevisionName);

            // Matches the 14 bits per pixel the region classes use for their images and ramps.
            InputBpp = 14;

            OutputBpp = 14;

        }

        public override void Init()
        {
        }

        public override void Save()
        {
            LinearizationModel linContext = this.Model as LinearizationModel;
            // Nothing is saved until a trigger region has been selected on the model.
            if (linContext.LinearizationRegionData != null)
            {
                linContext.LinearizationRegionData.SaveToValueStore(this.Service.Session, this.Pipeline.ToString(), this.ModuleName);
            }
        }

        //get view 
        public override ChromatixFramework.ChromatixView OnGetView(int index)
        {
            LinearizationView view = null;

            // Only index 0 gets a view, matching the single entry in ViewInfoArray; other indexes
            // yield null.
            if (index == 0)
            {

                view = new LinearizationView();

                this.CallbackMask = 0x00000001;

            }
            return view;
        }

    }
}
