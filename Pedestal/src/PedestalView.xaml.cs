/*
 * Main Pedestal view: on creation and on each session change it initializes the model and binds
 * the trigger editor. Choosing a trigger widens the second column, selects the region, and binds
 * the table, BLS checkbox and SD slider to the matching parameters. The buttons add an image to
 * the running average or clear it.
 */
using RalnoZa;
using ChromatixFramework;
using BLS;
using System.Windows.Controls;
using System.Windows;

namespace Pedestal
{
    public partial class PedestalView : ChromatixView
    {
        PedestalModel m_model;

        public PedestalView()
        {
            InitializeComponent();

        }

        private void Load()
        {
            m_model = Model as PedestalModel;
            m_model.Init();

            // The second column stays hidden until a trigger point is clicked.
            System.Windows.GridLength widthZero = new System.Windows.GridLength(0.00);
            Column2.Width = widthZero;
            
            if ( m_model.TriggerParameterRoot != null)
            {
                TriggerPointsEditor.Parameter = m_model.TriggerParameterRoot;
                TriggerPointsEditor.IsTuningMode = true;
                // Unsubscribing first keeps a single handler when Load runs again after a session
                // change.
                TriggerPointsEditor.ButtonClicked -= TriggerPointsEditor_ButtonClicked;
                TriggerPointsEditor.ButtonClicked += TriggerPointsEditor_ButtonClicked;
            }
        }

        public override void OnCreate()
        {
            Load();
        }

        public override void OnSessionChanged(ISessionService session)
        {
            Load();
        }

        private void buttonLoadImage_Click(object sender, RoutedEventArgs e)
        {
            // Region data exists only for a supported block version.
            if (m_model.PedestalRegionData == null)
                return;
            // The loaded image goes to the model, which converts it to the region's bit depth
            // before use.
            ChromatixImage image = Service.ISP.loadImage(Module, ImageFileFormat.PGM, ImageType.BAYER_PATTERN_IMAGE, m_model.SelectedTriggerParameter, true, false, false, ImageDataFormat.RAW_10BPP_GBRG);
            if (image != null)
            {
                m_model.SetImage(image);
            }
        }


        private void TriggerPointsEditor_ButtonClicked(object sender, Parameter p)
        {
            if (p != null && m_model != null)
            {
                Column2.Width = System.Windows.GridLength.Auto;
                m_model.SetCurrentTriggerParameter(p);

                // Versions without region data show an empty table.
                TreeDataGrid.Parameters = m_model.PedestalRegionData != null ? m_model.PedestalRegionData.GetParametersForDisplay() : null;

                Parameter bls_enable_parameter = m_model.GetBLSEnableParameter();
                if (bls_enable_parameter == null)
                {
                    // Without a BLS block the checkbox is cleared and disabled.
                    parameterCheckboxBLS.Parameter = null;
                    parameterCheckboxBLS.IsChecked = false;
                    parameterCheckboxBLS.IsEnabled = false;
                }
                else
                {
                    parameterCheckboxBLS.Parameter = bls_enable_parameter;
                }

                // A missing BLS offset for this trigger unbinds the SD slider and warns the user.
                if (m_model.BLSSelectedOffsetParameter == null)
                {
                    sliderSD.Parameter = null;
                    System.Windows.MessageBox.Show("Warning!!! Could not find matching BLS trigger region. Please fix before continuing.");
                }
                else
                {
                    sliderSD.Parameter = m_model.BLSSelectedOffsetParameter;
                }
            }
        }

        private void buttonClear_Click(object sender, RoutedEventArgs e)
        {
            // Clearing requires region data, as in the load handler.
            if (m_model.PedestalRegionData != null)
                m_model.ClearAll();
        }
    }
}
