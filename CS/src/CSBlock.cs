using ChromatixFramework;
using RalnoZa;

namespace CS
{
    /// <summary>
    /// Registers the chroma suppression block with the tuning framework. It has one supervisor view
    /// over the CS parameter section and works in place on YCbCr 4:2:2 data.
    /// </summary>
    public class CSBlock : ISPBlockModule
    {
        public CSBlock()
        {
            base.Setup(
                ModuleType.PipelineExtension, // module type (bayer / YUV inline / interleave)
                "CS", // unique name for the tuning parameter section name, cannot contain space, same for both face processing and IIR
                new[] { "cs20_ipe" }, // compatible tuning modes on this block: must be similar with IfeTuningMode under VersionInfo under config.ini
                ISPBlockID.CSMCE, // ID associated to this block (binary properties, to identify module to use)
                ISPBlockFunction.ChromaSuppression, // how the block work on the image (bayer filter, bayer to YUV, ...)
                ImageDataFormat.YCbCr_422,
                ImageDataFormat.YCbCr_422,
                false,
                false,
                true,
                new CSModel(), // block specific data model
                new[] { new ViewInfo("CS", "CS", ViewType.Main, null, true, false, "CS", true) }, // list of views that consist this block, default view must be first
                "Chroma Suppression"); // description for the block
            // Both the input and the output of the block are declared at 10 bits per pixel.
            this.InputBpp = 10;
            this.OutputBpp = 10;
        }

        ~CSBlock()
        {
        }

        // Invoked when a view is needed for this block
        public override ChromatixView OnGetView(int index)
        {
            // Only index 0 has a view, and any other index yields null. The callback mask is set
            // only when that view is created.
            CSView view = null;
            switch (index)
            {
                case 0:
                    view = new CSView();
                    this.CallbackMask = 0x1; // 1: means process the parameter changed
                    break;
                default:
                    break;
            }

            return view;
        }
    }

    // Class name MUST BE EntryPoint, this is the entry point for all type of chromatix plugin
    // Class must implement one method which return a module like this : public IChromatixModule GetModule()
    public class EntryPoint
    {
        public EntryPoint()
        {
        }

        /// <summary>
        /// Each call returns a new block, and each block creates its own CSModel.
        /// </summary>
        public IChromatixModule GetModule()
        {
            return new CSBlock();
        }
    }
}
