/*
 * Registers a pipeline-extension ISP block for bad pixel and bad cluster correction that takes and
 * emits 14-bit Bayer data. The constructor builds a BPCBCCModel and a single main view description
 * and hands them to Setup. The host obtains the block through EntryPoint.GetModule, and OnGetView
 * creates the BadPixelView only for view index 0.
 */
using RalnoZa;
using ChromatixFramework;
namespace BPCBCC
{
    public class BPCBCCBlock : ISPBlockModule
    {

        public BPCBCCBlock()
        {
            string categoryGroup = "BPCBCC";
            string categoryDisplayName = "BPCBCC";
            string BPCBCCBlockName = "Bad Pixel and Bad Cluster Correction";
            ChromatixModel model = new BPCBCCModel();
            string viewTabName = "BPCBCC";
            string viewName = "BPCBCC";
            ViewType viewType = ViewType.Main;
            string viewShortName = "BPCBCC";
            ViewInfo[] viewInfo = new ViewInfo[1] {
                new ViewInfo(viewTabName, viewName, viewType, null,true,false,viewShortName,true)
            };
            Setup(ModuleType.PipelineExtension, categoryGroup, categoryDisplayName,
                ISPBlockID.BPC, ISPBlockFunction.BPC, ImageDataFormat.BAYER, ImageDataFormat.BAYER,
false, false, true, model, viewInfo, BPCBCCBlockName);
            // Bit depths are set after Setup, and both sides of the block use 14 bits.
            InputBpp = 14;
            OutputBpp = 14;
        }

        public override ChromatixView OnGetView(int index)
        {
            BadPixelView view = null;

            if (index == 0)
            {
                view = new BadPixelView();
                // Session callbacks are requested only when the main view is created, and any
                // other index returns null.
                CallbackMask = CallbackFlags.SESSION;
            }
            return view;
        }

    }
}

namespace BPCBCC
{
    public class EntryPoint
    {
        public EntryPoint()
        { }

        public IChromatixModule GetModule()
        {
            // Each call creates a fresh block with its own model.
            return new BPCBCCBlock();
        }
    }
}
