/*
 * Builds the pipeline extension block that hosts the helper. EntryPoint creates the block. Its
 * constructor makes the model and the helper, then registers the block with Setup.
 */
using ChromatixFramework;
using RalnoZa;


namespace ModuleUtils
{
    public class ModuleUtilsBlock : ISPBlockModule
    {
        protected ModuleUtils m_ModuleUtils = null;

        public ModuleUtilsBlock() : base()
        {
            ChromatixModel model = new ModuleUtilsModel();

            // The helper keeps this block so that its lookups can call GetISPBlock on it.
            m_ModuleUtils = new ModuleUtils(this);

            string category = "ModuleUtils";
            string description = "ModuleUtils";
            ISPBlockID blockID = ISPBlockID.ModuleUtils;
            //Image format info
            ImageDataFormat blockInputImageFormatType = ImageDataFormat.RawBayer;
            ImageDataFormat blockOutputImageFormatType = ImageDataFormat.RawBayer;

            bool hasRegister = false;

            ViewInfo[] viewInfoArray = null;

            bool applyRGBGain = true;

            string defaultStartFile = null;


            // Registers the block as a pipeline extension with raw Bayer input and output, no
            // register, RGB gain applied, no view info and no default start file.
            Setup(ModuleType.PipelineExtension, category, description, blockID, ISPBlockFunction.None, blockInputImageFormatType, blockOutputImageFormatType, hasRegister, false, applyRGBGain, model, viewInfoArray, defaultStartFile);

        }

        ~ModuleUtilsBlock()
        {
        }


        public ModuleUtils ModuleUtils
        {
            get { return m_ModuleUtils; }
            set { m_ModuleUtils = value; }
        }
    }


    public class EntryPoint
    {
        public EntryPoint() { }

        public IChromatixModule GetModule()
        {
            // Each call builds a new block with its own model and helper.
            return new ModuleUtilsBlock();
        }
    }
}
