/*
 * Hosts two trigger-list grids for AWB stats screening, one for dark-pixel thresholds and one for
 * saturated-pixel thresholds. When the given parameter is not null, the constructor stores it and
 * builds a configuration for each grid from the triggerData child of darkThresholdData and
 * saturationThresholdData. It then assigns those configurations and initializes both grids.
 */
using System.Windows;
using System.Windows.Controls;
using RalnoZa;

namespace ChromatixExtension.Modules
{
    /// <summary>
    /// Interaction logic for AWBStatsScreening.xaml
    /// </summary>
    public partial class AWBStatsScreening : UserControl
    {
        private Parameter m_StatsScreeningParameter = null;

        public AWBStatsScreening(Parameter parameter)
        {
            this.InitializeComponent();
            DataContext = this;

            if (parameter != null)
            {
                m_StatsScreeningParameter = parameter;
                PopulateControls();
            }
        }

        /// <summary>
        /// Builds a new configuration on every read; the chained indexer lookups have no null
        /// checks, so they expect darkThresholdData and its triggerData to be present.
        /// </summary>
        private ChromatixExtension.TriggerTuning.AWBTriggerListControlConfiguration DarkPixelConfiguration
        {
            get
            {
                ChromatixExtension.TriggerTuning.AWBTriggerListControlConfiguration configurator = new ChromatixExtension.TriggerTuning.AWBTriggerListControlConfiguration
                {
                    Parameter = m_StatsScreeningParameter["darkThresholdData"]["triggerData"]
                };
                return configurator;
            }
        }

        private ChromatixExtension.TriggerTuning.AWBTriggerListControlConfiguration SatPixelConfiguration
        {
            get
            {
                ChromatixExtension.TriggerTuning.AWBTriggerListControlConfiguration configurator = new ChromatixExtension.TriggerTuning.AWBTriggerListControlConfiguration
                {
                    Parameter = m_StatsScreeningParameter["saturationThresholdData"]["triggerData"]
                };
                return configurator;
            }
        }

        private void PopulateControls()
        {
            if (m_StatsScreeningParameter != null)
            {
                // Both grids get their configuration before either is initialized, and each grid's
                // Initialize call comes after its ConfigurationData is assigned.
                triggerGridDarkPixel.ConfigurationData = DarkPixelConfiguration;
                triggerGridSatPixel.ConfigurationData = SatPixelConfiguration;
                triggerGridDarkPixel.Initialize();
                triggerGridSatPixel.Initialize();
            }
        }
    }
}
