/*
 * Binds the luma region adjustment settings, found under metering, mtrLumaCalc and lumaRgnAdj, to
 * a panel of bright-region and dark-region controls and a trigger table. The constructor parses
 * the given Parameter once. ParseAECData hands each child control its sub-parameter and sets
 * whether the weight and stats inputs start enabled, based on the stored enable flags. After that,
 * the checkbox handlers keep those inputs in step as the user toggles the checkboxes.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using RalnoZa;
using ChromatixExtension.TriggerTuning;
using ChromatixExtension.Properties;
using RALNOZA.WPF.Controls;

namespace ChromatixExtension.Modules
{
    /// <summary>
    /// Interaction logic for AECBrightDarkRegion.xaml
    /// </summary>
    public partial class AECBrightDarkRegion : UserControl
    {
        public AECBrightDarkRegion(Parameter parameter)
        {
            InitializeComponent();
            // Bindings declared on this control resolve against its own properties.
            this.DataContext = this;
            // With a null parameter nothing is parsed and the child controls stay unbound.
            if (parameter != null)
                ParseAECData(parameter);
        }

        public void clearBrightDarkRegion()
        {

        }

        #region Getter Function for titles
        public List<string> TitleStrings
        {
            get
            {
                // Builds a new two-column header list on every call, which ParseAECData passes to
                // the trigger table as its titles.
                return new List<string> { "Trigger", "Data" };
            }
        }
        #endregion

        #region Parsing Function
        public void ParseAECData(Parameter parameter)
        {

            // The three indexer steps walk down to the region-adjust node, and only a null result
            // at the end is handled below.
            Parameter AECDetails = parameter["metering"]["mtrLumaCalc"]["lumaRgnAdj"];

            if (AECDetails != null)
            {
                CheckboxEnableBrightRegion.ShowName = true;
                CheckboxEnableBrightRegion.Parameter = AECDetails.Find("enableBrightRgnAdj");
                minTableWeightBright.Parameter = AECDetails.Find("minTableWeightForBright");
                minStatsPctForBright.Parameter = AECDetails.Find("maxStatsPctForBright");
                // The stored flag is read as text and parsed, so it must be "True" or "False"
                // (case ignored) or bool.Parse throws; this sets the starting state that the
                // Checked and Unchecked handlers keep up afterwards.
                if (bool.Parse(AECDetails.Find("enableBrightRgnAdj").Value.ToString()))
                {
                    minTableWeightBright.IsEnabled = true;

                    minStatsPctForBright.IsEnabled = true;
                }
                else
                {
                    minTableWeightBright.IsEnabled = false;

                    minStatsPctForBright.IsEnabled = false;
                }


                CheckboxEnableDarkRegion.ShowName = true;
                CheckboxEnableDarkRegion.Parameter = AECDetails.Find("enableDarkRgnAdj");
                minTableWeightDark.Parameter = AECDetails.Find("minTableWeightForDark");
                minStatsPctForDark.Parameter = AECDetails.Find("maxStatsPctForDark");
                if (bool.Parse(AECDetails.Find("enableDarkRgnAdj").Value.ToString()))
                {
                    minTableWeightDark.IsEnabled = true;

                    minStatsPctForDark.IsEnabled = true;
                }
                else
                {
                    minTableWeightDark.IsEnabled = false;

                    minStatsPctForDark.IsEnabled = false;
                }
            }

            // Triggers stays null when the region-adjust node is missing, and the trigger table is
            // then left untouched.
            Parameter Triggers = AECDetails != null ? AECDetails.Find("rgnAdjZone") : null;

            if (Triggers != null)
            {
                BrightDarkRegionTriggers.Title = TitleStrings;
                BrightDarkRegionTriggers.Parameter = Triggers;
                // Initialize runs last, once both the titles and the zone parameter are in place.
                BrightDarkRegionTriggers.Initialize();
            }
        }
        #endregion

        #region Events
        /// <summary>
        /// Greys out both bright-region inputs while the bright checkbox is unchecked; the Checked
        /// handler below turns them back on.
        /// </summary>
        private void CheckboxEnableBrightRegion_Unchecked(object sender, RoutedEventArgs e)
        {
            minTableWeightBright.IsEnabled = false;
            minStatsPctForBright.IsEnabled = false;
        }

        private void CheckboxEnableDarkRegion_Unchecked(object sender, RoutedEventArgs e)
        {
            minTableWeightDark.IsEnabled = false;
            minStatsPctForDark.IsEnabled = false;
        }
        private void CheckboxEnableBrightRegion_Checked(object sender, RoutedEventArgs e)
        {
            minTableWeightBright.IsEnabled = true;
            minStatsPctForBright.IsEnabled = true;
        }
        private void CheckboxEnableDarkRegion_Checked(object sender, RoutedEventArgs e)
        {
            minTableWeightDark.IsEnabled = true;
            minStatsPctForDark.IsEnabled = true;
        }

        #endregion

    }

}
