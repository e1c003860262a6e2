/*
 * Binds two trigger list controls to one parameter: one to the dark-threshold trigger data and one
 * to the saturation-threshold trigger data. The constructor stores a non-null parameter and calls
 * PopulateControls. That method gives each grid its configuration and then calls Initialize on
 * both. The configurations come from two getters that index the stored parameter without a null
 * check.
 */
using System.Windows.Controls;
using RalnoZa;
using ChromatixExtension.TriggerTuning;

namespace ChromatixExtension.Modules.FaceAssistAWB
{
    /// <summary>
    /// Interaction logic for DarkSaturationPixelThreshold.xaml
    /// </summary>
    public partial class DarkSaturationPixelThreshold : UserControl
    {
        #region Fields

        Parameter m_FaceAssistAWBParameter; 

        #endregion

        #region Public Methods

        public DarkSaturationPixelThreshold(Parameter parameter)
        {
            this.InitializeComponent();
            this.DataContext = this;
            if (parameter != null)
            {
                m_FaceAssistAWBParameter = parameter;
                this.PopulateControls();
            }
        }


        #endregion

        #region Properties

        /// <summary>
        /// This getter is read only from PopulateControls, after its null check, because it indexes
        /// m_FaceAssistAWBParameter directly. Each get builds a new configuration.
        /// </summary>
        private AWBTriggerListControlConfiguration DarkThresholdConfiguration
        {
            get
            {
                AWBTriggerListControlConfiguration DarkThresholdConfiguration = new AWBTriggerListControlConfiguration()
                {
                    Parameter = m_FaceAssistAWBParameter["darkThresholdData"]["triggerData"]
                };

                return DarkThresholdConfiguration;
            }
        }

        private AWBTriggerListControlConfiguration SatThresholdConfiguration
        {
            get
            {
                AWBTriggerListControlConfiguration DarkThresholdConfiguration = new AWBTriggerListControlConfiguration()
                {
                    Parameter = m_FaceAssistAWBParameter["SatThresholdData"]["triggerData"]
                };

                return DarkThresholdConfiguration;
            }
        }

        #endregion

        #region Private Methods

        private void PopulateControls()
        {
            if (m_FaceAssistAWBParameter != null)
            {
                // Set the configuration data for the grid frame. Normally done in XAML, but FAAWB has some custom behavior
                triggerGridDarkPixel.ConfigurationData = this.DarkThresholdConfiguration;
                triggerGridSatPixel.ConfigurationData = this.SatThresholdConfiguration;

                // Initialize the control.
                triggerGridDarkPixel.Initialize();
                // Each grid is initialized only after its configuration has been assigned, which
                // is the same order used for the trigger tree in ConfidenceLevels.
                triggerGridSatPixel.Initialize();
            }
        } 

        #endregion
    }
}
