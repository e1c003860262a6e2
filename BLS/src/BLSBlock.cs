using System.Windows.Media;

namespace BLS
{
    using ChromatixModel = ChromatixFramework.ChromatixModel;
    using ViewInfo = ChromatixFramework.ViewInfo;
    using ViewType = ChromatixFramework.ViewType;
    using ISPBlockID = ChromatixFramework.ISPBlockID;
    using ISPBlockFunction = ChromatixFramework.ISPBlockFunction;
    using ChromatixView = ChromatixFramework.ChromatixView;
    using ChromatixImage = RalnoZa.ChromatixImage;

    using ModuleType = ChromatixFramework.ModuleType;
    using ImageDataFormat = RalnoZa.ImageDataFormat;

    /// <summary>
    /// The ISP block module for BLS
    /// </summary>
    public class BLSBlock : ChromatixFramework.ISPBlockModule
    {
        /// <summary>
        /// Describes the block to the framework: one XAML view, Bayer GRBG in and out, and the
        /// model that keeps per-region data.
        /// </summary>
        public BLSBlock()
        {
            //
            // Plugin/Description Name
            //
            string displayName = "BLS";

            //
            // Chromatix tool tip assigned to this block
            //
            string description = "BLS";

            //
            // Function tree group name
            //
            string groupName = "BLS";

            //
            // display name assigned to this view
            //
            string viewDisplayName = "BLS";

            //
            // Tool tip assigned to this view
            //
            string viewToolTip = "BLS";

            ViewType viewType = ViewType.Main;

            //
            // Help url used by this view
            //
            string helpUrl = "BLS.html";

            //
            // Image 
            //
            ImageSource viewImage = null;

            // There is only one view, so it is also the first one for this block.
            bool viewFirstViewForThisBlock = true;

            bool isPostProcess = false;

            ImageDataFormat inputImageFormat = ImageDataFormat.BilinearGRBG;
            ImageDataFormat outputImageFormat = ImageDataFormat.BilinearGRBG;

            // Starting bit depths. BLSModel overwrites them from the selected region's data once a
            // trigger region is picked.
            InputBpp = 12;
            OutputBpp = 12;

            // One model instance goes to Setup and is shared by every view this block creates.
            ChromatixFramework.ChromatixModel m_model = new BLS.BLSModel();

            var viewInfo = new ViewInfo[]
            {
                new ViewInfo(viewDisplayName,              // display name displayed on the view tab                                                                    
                             viewToolTip,                   // tool tip 
                             viewType,                      // type of view
                             viewImage,                     // icon image to be displayed on the button in the navigation bar
                             viewFirstViewForThisBlock,     // true if this view is the first 
                             isPostProcess,                 // true if this is a post process view
                             helpUrl,                       // url to the help for this view
                             true)                          // if true, the trigger points displayed
            };

            // The view array given here is what OnGetView's index refers to.
            base.Setup(ModuleType.PipelineExtension, 
                                displayName,
                                groupName,
                                ISPBlockID.BLS,
                                ISPBlockFunction.None,
                                inputImageFormat,
                                outputImageFormat,
                                false,
                                false,                                // is this a submodule?
                                true,                                // PostProcessingPipelineModule
                                m_model,
                                viewInfo,
                                description);
        }

        ~BLSBlock()
        {
        }
        
        //
        // Framework overrides
        //

        /// <summary>
        /// Callback when the framework is ready to create a new view
        /// Create the actual view that will be displayed to the user
        /// Normally a XamlView or WindowsForm or even a custom IChromatixView 
        /// </summary>
        /// <param name="index">index into the view array specified in the constructor and passed into the  ChromatixModule.Setup</param>
        /// <returns>The view that has been created</returns>
        public override ChromatixView OnGetView(int index)
        {
            // viewInfo has one entry, so only index 0 creates a view and any other index returns
            // null.
            BLSView view = null;

            if (index == 0)
            {
                view = new BLSView();
                // Set only when the view is actually created.
                CallbackMask = 1u;
            }

            return view;
        }
    }
}
