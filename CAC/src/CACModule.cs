/*
 * Defines the CAC plug-in: EntryPoint.GetModule returns a fresh CACBlock on each call, the block
 * configures itself once in its constructor, and the framework asks it for views by index.
 */
namespace CAC
{
    using CAC;
    using RalnoZa;
    using ChromatixFramework;
    using System.Windows.Media;

    /// <summary>
    /// Registers the module with the framework: an IFE block with Bayer input and output, one
    /// main view and CACModel as its model.
    /// </summary>
    public class CACBlock : ISPBlockModule
    {
        /// <summary>
        /// Only index 0 yields a view, matching the single ViewInfo passed to Setup; any other
        /// index returns null and leaves CallbackMask untouched.
        /// </summary>
        public override ChromatixView OnGetView(int index)
        {
            CACView v = null;
            if (index == 0)
            {
                v = new CACView();

                this.CallbackMask = 1u;
            }
            return v;
        }

        public CACBlock()
        {
            string coreName = "CAC";
            string name = "CAC";
            string alias = "Chromatic Aberration Correction";
            // The model is created here and handed to Setup, so each block owns its own CACModel.
            ChromatixModel m = new CACModel();

            string subModuleName = "CAC";
            string subModuleAlias = "CAC";
            ViewType vt = ViewType.Main;
            string viewTag = "CAC";
            ImageSource img = null;
            bool bSupportsStroke = true;
            bool bEnableStrokeEdit = false;

            ViewInfo[] inf = new ViewInfo[1] { 
                        new ViewInfo( subModuleName, subModuleAlias, vt, img, bSupportsStroke, bEnableStrokeEdit, viewTag, true) };

            Setup(ModuleType.PipelineExtension, coreName, name, ChromatixFramework.ISPBlockID.CAC, ISPBlockFunction.CAC, ImageDataFormat.Bayer, ImageDataFormat.Bayer,
                                      false, false, true, m, inf, alias);

            // Input and output are both 10 bits per pixel, so the block keeps the Bayer bit depth
            // unchanged.
            InputBpp = 10;
            OutputBpp = 10;
            YUVOutputLayoutFormat = YCbCrImageReaderInfo.LayoutFormat.Interleaved;
        }

        ~CACBlock()
        {
        }
    }

    /// <summary>
    /// This class is the class exported by this DLL
    /// </summary>
    public class EntryPoint
    {
        public EntryPoint()
        {
        }

        public IChromatixModule GetModule()
        {
            return new CACBlock();
        }
    }
}
