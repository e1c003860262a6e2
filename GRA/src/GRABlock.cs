/*
 * Registers the GRA pipeline-extension block with the Chromatix framework: the constructor builds
 * a model and one main view descriptor and hands them to Setup, declaring Bayer data in and out,
 * then fixes input and output depth at 10 bits per pixel. The framework later asks OnGetView for
 * the view by index.
 */
using System.Windows.Media;
using System.Windows;
using RalnoZa;
using ChromatixFramework;

namespace GRA
{
    public class GRABlock : ISPBlockModule
    {
        public GRABlock()
        {
            string key = "GRA";
            string value = "GRA";
            string name = "GRain Adder";
            ChromatixModel model = new GRAModel();

            string viewType = "GRA";
            string viewKey = "GRA";
            ViewType interfaceType = ViewType.Main;
            string helpFile = "GRA";
            ImageSource thumbnailImage = null;
            bool isValid = true;
            bool isHeader = false;

            ViewInfo[] views = new ViewInfo[1] { new ViewInfo(viewKey, viewType, interfaceType, thumbnailImage, isValid, isHeader, helpFile, true) };

            Setup(ModuleType.PipelineExtension, key, value,
                ISPBlockID.GRA, ISPBlockFunction.Rolloff,
                ImageDataFormat.Bayer, ImageDataFormat.Bayer,
                false, false, true,
                model, views, name);
           
            //we need to know the input / output layout format.
            this.InputBpp = 10;
            this.OutputBpp = 10;
            this.YUVOutputLayoutFormat = YCbCrImageReaderInfo.LayoutFormat.Semi_Planar;
        }
        ~GRABlock()
        {}

        public override ChromatixView OnGetView(int index)
        {
            ChromatixView view = null;
            // Only index 0 matches the one entry in the views array; any other index yields null.
            if (index == 0)
            {
                view = new GRAView();
                this.CallbackMask = 1u;
            }
            return view;
        }
    };
}
