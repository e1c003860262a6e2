/*
 * Defines the HDR pipeline-extension block. The constructor gathers its names, a new HDRModel and
 * a single main-view description, then passes them to base.Setup with Bayer data on both input and
 * output, and fixes both bit depths at 14. OnGetView creates the view on request, and EntryPoint
 * hands the host a fresh block.
 */
using System.Windows.Media;
using RalnoZa;
using ChromatixFramework;

namespace HDR
{
    public class HDRBlock : ISPBlockModule
    {
        public HDRBlock()
            : base()
        {
            string name = "HDR";
            string halName = "HDR";
            string description = "High Dynamic Range";
            ChromatixModel model = new HDRModel();
            string triggerName0 = "HDR";
            string helpVideo0 = "HDR";
            ViewType viewType0 = ViewType.Main;
            string regKey0 = "HDR";
            ImageSource icon0 = null;
            bool hasHAL = true;
            bool hasADRC = false;
            ViewInfo[] views = { new ViewInfo(triggerName0, helpVideo0, viewType0, icon0, hasHAL, hasADRC, regKey0, true) };
            base.Setup(ModuleType.PipelineExtension, name, halName, ISPBlockID.VideoHDR, ISPBlockFunction.LTM, ImageDataFormat.Bayer, ImageDataFormat.Bayer, false, false, true, model, views, description);
            InputBpp = 14;
            OutputBpp = 14;
        }

        public override ChromatixView OnGetView(int index)
        {
            HDRView view = null;
            // Any index other than 0 returns null, because the constructor describes only one
            // view.
            if (index == 0)
            {
                view = new HDRView();
                // Asks only for session-changed callbacks, which HDRView answers by reloading.
                this.CallbackMask = CallbackFlags.SESSION_CHANGED;
            }

            return view;
        }
    }

    public class EntryPoint
    {
        public EntryPoint()
        { }

        public IChromatixModule GetModule()
        {
            return new HDRBlock();
        }
    }
}
