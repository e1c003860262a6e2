// PSP module development guide:
// 6.8.4.	Post-Link Blocks, page 35

namespace SkinColor
{
using RalnoZa;
using ChromatixFramework;

/// <summary>
/// Registers the module with one combined view whose input and output are both Bayer BGGR.
/// </summary>
public class SkinColorBlock : ISPBlockModule
{
    public SkinColorBlock()
        : base()
    {
        const bool NeedsChainedData = false;
        const bool IsBitAccurate = false;
        // Passed both to the view info and to Setup, so the view and the block agree on
        // recalculating when the region changes.
        const bool AlwaysRecalculateOnRegionChange = true;

        // initialize the module 
        string Name = "SkinColor";
        string ToolTip = "SkinColor"; // or "null" if identical to module name
        ChromatixModel Model = new SkinColorModel();

        // setup the primary views used in the Main GUI
        string ComboBoxEntryText = "SkinColor";
        string HTMLFileName      = "SkinColor";
        ViewType ViewType = ViewType.Main;             
        string html_filename = "SkinColor.html"; // or "null" if one is not required for this module 
        System.Windows.Media.ImageSource IconImage = null; // could be "null"
        bool IsEnabled  = true;
        bool IsTabLess = false;   // if "true", we don't want tab
        
        ViewInfo[] ViewInfoCollection = 
        {
            new ViewInfo(ComboBoxEntryText, HTMLFileName, ViewType, IconImage, IsEnabled,IsTabLess, html_filename, AlwaysRecalculateOnRegionChange)
            // here we could add more views...
        };

        // finally we setup
        base.Setup(ModuleType.PipelineExtension,
                   Name, 
                   ToolTip,
                   ISPBlockID.SkinColor,
                   ISPBlockFunction.None,
                   ImageDataFormat.Bayer_BGGR,  // input format
                   ImageDataFormat.Bayer_BGGR,  // output format
                   NeedsChainedData,
                   IsBitAccurate,
                   AlwaysRecalculateOnRegionChange,
                   Model,
                   ViewInfoCollection,
                   null);
    }
    ~SkinColorBlock()
    {
    }

    // called when a primary GUI view is created
    public override ChromatixView OnGetView(int index)
    {
        SkinColorView view = null;

        // Only index 0 has a view, and any other index returns null. The callback mask is set only
        // when that view is created, limiting callbacks to trigger array count changes.
        if (index == 0)
        {
            // create your combined Main GUI View
            view = new SkinColorView();
            
            // Set the Callback Masks Accordingly 
            CallbackMask = CallbackFlags.SESSION;

        }

        return view;
    }



}
}
