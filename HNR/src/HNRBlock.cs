using RalnoZa;
using ChromatixFramework;

using Parameter = RalnoZa.Parameter;
using System.Windows;
namespace HNR
{
    /// <summary>
    /// Chromatix Module Class for HNR
    /// </summary>
    public class HNRBlock : ISPBlockModule
    {
        /// <summary>
        /// Constructor for HNRBlock. It calls the base class Setup method to set the property.
        /// </summary>
        public HNRBlock()
        {
            string name = "HNR";
            string xsdFile = "HNR";
            string displayName = "HNR";

            // Input and output are both YCbCr. The single ViewInfo entry is what OnGetView
            // receives as index 0.
            base.Setup(ModuleType.PipelineExtension,
                        name,
                        displayName,
                        ISPBlockID.HNR,
                        ISPBlockFunction.None,
                        ImageDataFormat.YCbCr,
                        ImageDataFormat.YCbCr,
                        false,
                        false,
                        true,
                        new HNRModel(),
                        new ViewInfo[] { new ViewInfo("HNR", "HNR", ViewType.Main, null, true, false, "HNR", true) },
                        xsdFile);
            // 10 bits per sample on both sides, with semiplanar YUV output.
            InputBpp = 10;
            OutputBpp = 10;
            YUVOutputLayoutFormat = RalnoZa.YCbCrImageReaderInfo.LayoutFormat.Semi_Planar;
        }

        /// <summary>
        /// Returns the View corresponding to the index given.
        /// Must be implemented.  
        /// </summary>
        /// <param name="index">position in ViewInfo arrays as defined in constructor.</param>
        public override ChromatixView OnGetView(int index)
        {
            ChromatixView view = null;
            // Only index 0 is defined, matching the one ViewInfo. Any other index returns null.
            if (index == 0)
            {
                view = new HNRView();
                // CallbackMask is set to 1 only when the view is actually created.
                this.CallbackMask = 1;
            }
            return view;
        }
    }

    /// <summary>
    /// Each GetModule call builds a new HNRBlock with its own HNRModel.
    /// </summary>
    public class EntryPoint
    {
        public EntryPoint()
        {
        }

        public IChromatixModule GetModule()
        {
            return new HNRBlock();
        }

    }
}
