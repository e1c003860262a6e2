using System.Linq;
using ChromatixFramework;
using RalnoZa;

namespace PDPC
{
    /// <summary>
    /// PDPCBlock class defines the blockModule and necessary information required for entry point.
    /// </summary>
    public class PDPCBlock : ISPBlockModule
    {
        /// <summary>
        /// Constructor to setup module types, inpur output BPP. Also creates Views.
        /// </summary>
        public PDPCBlock()
        {
            string ModuleName = "PDPC";
            string ModuleDisplayName = "PDPC";
            string ModuleDescription = "PDAF Pixel Correction";

            ChromatixModel model = new PDPCModel();
            string viewname = "PDPC";
            string viewdescription = "PDPC";
            ViewType viewType = ViewType.Main;
            string filename = "PDPC";
            System.Windows.Media.ImageSource icon = null;
            // Not resolution-specific and not sensor-specific. The last ViewInfo argument turns on
            // simulation for this view.
            bool isNonResolutionSpecific = true;
            bool isSensorSpecific = false;

            ViewInfo[] viewInfoList = new ViewInfo[]
            {
                //   (name, description, ViewType, UI Resource, iSNonResolutionSpecific,isSensorSpecific, filename, supportSimulation)
                new ViewInfo(viewname, viewdescription, viewType, icon, isNonResolutionSpecific,isSensorSpecific, filename,true)
            };

            // Input and output are both Bayer MIPI. The three flags follow the order of their
            // inline labels.
            base.Setup(
                ModuleType.PipelineExtension,
                ModuleName,
                ModuleDisplayName,
                ISPBlockID.PDPC,
                ISPBlockFunction.None,
                ImageDataFormat.Bayer_MIPI,
                ImageDataFormat.Bayer_MIPI,                
                false,  // DRC Gain
                false,  // Elliptical Gain
                true,   // Compression 
                model,
                viewInfoList,
                ModuleDescription
                );

            // 14 bits in and out, the same value the parameter wrappers report from GetBpp.
            InputBpp = 14;
            OutputBpp = 14;
        }

        /// <summary>
        /// Called from getPropertyView() by host tool to create the view.
        /// </summary>
        /// <param name="index">View index of created view.</param>
        /// <returns>The created view.</returns>
        public override ChromatixView OnGetView(int index)
        {
            PDPCView view = null;
            // Only view index 0 exists; any other index returns null.
            if (index == 0)
            {
                view = new PDPCView();
                // Once the view exists, the block asks only for the session callback.
                CallbackMask = (uint)(CallbackFlags.SESSION);
            }
            return view;
        }
    }

    /// <summary>
    /// EntryPoint class for the module
    /// </summary>
    public class EntryPoint
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public EntryPoint()
        {

        }

        /// <summary>
        /// Returns the instance of PDPCBlock
        /// </summary>
        /// <returns>PDPCBlock</returns>
        public IChromatixModule GetModule()
        {
            // Each call builds a new block, and with it a new PDPCModel.
            return new PDPCBlock();
        }
    }
}
