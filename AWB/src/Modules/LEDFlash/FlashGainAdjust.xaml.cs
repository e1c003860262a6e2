/*
 * Shows the trigger table under the "FlashGainAdjust" child of the given parameter in a tree-view
 * trigger grid. The constructor picks out that child. PopulateControls then gives the grid a new
 * configuration from FlashGainAdjustConfiguration and calls Initialize on it. No chart or event
 * handler is involved, so edits are handled by the grid alone.
 */
using System.Collections.Generic;
using System.Windows.Controls;

using RalnoZa;
using ChromatixExtension.TriggerTuning;

namespace ChromatixExtension.Modules.LEDFlash
{
    public partial class FlashGainAdjust : UserControl
    {
        //Parameter used throughout this class.
        private Parameter m_FlashGainAdjustParameter;
        
        public FlashGainAdjust(Parameter parameter)
        {
            InitializeComponent();
            DataContext = this;

            if (parameter != null)
            {
                // The grid works on this child, not on the parameter passed in; when the lookup
                // gives null, PopulateControls binds nothing.
                m_FlashGainAdjustParameter = parameter["FlashGainAdjust"];
                PopulateControls();
            }
        }

        private AWBTriggerTreeViewConfiguration FlashGainAdjustConfiguration
        {
            get
            {
                AWBTriggerTreeViewConfiguration config = new AWBTriggerTreeViewConfiguration();
                config.Parameter = m_FlashGainAdjustParameter.Find("triggerData");
                // Three column levels are added in order: the first two levels show only a trigger
                // column, and the third adds the data column beside it.
                config.Items.Add(new List<AWBTriggerTreeViewControlColumn> { AWBTriggerTreeViewColumnDefaults.Instance.DefaultTrigger });
                config.Items.Add(new List<AWBTriggerTreeViewControlColumn> { AWBTriggerTreeViewColumnDefaults.Instance.DefaultTrigger });
                config.Items.Add(new List<AWBTriggerTreeViewControlColumn> { AWBTriggerTreeViewColumnDefaults.Instance.DefaultTrigger, AWBTriggerTreeViewColumnDefaults.Instance.DefaultData });
                return config;
            }
        }

        private void PopulateControls()
        {
            if (m_FlashGainAdjustParameter != null)
            {
                //Configure the AWB Trigger Grid
                triggerGrid.ConfigurationData = FlashGainAdjustConfiguration;
                triggerGrid.Initialize();
            }
        }
    }
}
