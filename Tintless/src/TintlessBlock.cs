/*
 * Registers the Tintless block with the Chromatix framework. The constructor builds a
 * TintlessModel and one main view description, then passes them to Setup as a pipeline extension
 * that takes and produces Bayer data under the AWB function. OnGetView later creates the
 * TintlessView for that single description.
 */
using System.Resources;
using RalnoZa;
using ChromatixFramework;

namespace Tintless
{
    public class TintlessBlock : ISPBlockModule
    {
        public TintlessBlock()
        {
            string sName = "Tintless";
            string sShortName = "Tintless";
            ChromatixFramework.ChromatixModel oModelDefinition = new TintlessModel();
            string sTitle = "Tintless";
            string sHeading = "Tintless";
            ViewType eViewType = ViewType.Main;
            string sHtml = "Tintless.html";
            System.Windows.Media.ImageSource icon = null;
            bool bEnable = true;
            bool bSeparateWindow = false;
            string sResourceFilePath = null;

            // Only one view is described, so index 0 is the only index OnGetView answers.
            ViewInfo[] viewInfos = new ViewInfo[] {
				new ViewInfo(sTitle, sHeading, eViewType, icon, bEnable, bSeparateWindow, sHtml, true),
			};
            Setup(ModuleType.PipelineExtension, sName, sShortName, ISPBlockID.Tintless, ISPBlockFunction.AWB, ImageDataFormat.ISP_DATA_FORMAT_BAYER, ImageDataFormat.ISP_DATA_FORMAT_BAYER, false, false, true, oModelDefinition, viewInfos, sResourceFilePath);
        }
        ~TintlessBlock()
        {
        }

        public override ChromatixView OnGetView(int index)
        {
            TintlessView view = null;
            // Any other index returns null.
            if (index == 0)
            {
                view = new TintlessView();
                // The mask is changed only when a view is actually created.
                CallbackMask = CallbackFlags.SESSION;
            }
            return view;
        }
    }
}
