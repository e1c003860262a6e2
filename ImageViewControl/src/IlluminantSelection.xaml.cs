/*
 * Dialog for picking one of three illuminants with radio buttons; the close button stores the
 * checked one, and callers read it through GetCCT once the window has closed.
 */
using System.Windows;
using System.Windows.Controls;

namespace RalnoZa
{
    public partial class IlluminantSelection : System.Windows.Window
    {
        public IlluminantSelection()
        {
            InitializeComponent();

            radioButtonD65.Tag = Illum.DAY_LIGHT;
            radioButtonTL84.Tag = Illum.TL84;
            radioButtonA.Tag = Illum.TUNGSTEN;
        }

        private void buttonClose_Click(object sender, RoutedEventArgs e)
        {
            // If no button is checked, m_cct keeps its earlier value.
            if (radioButtonD65.IsChecked == true)
            {
                m_cct = Illum.DAY_LIGHT;
            }
            else if(radioButtonTL84.IsChecked == true)
            {
                m_cct = Illum.TL84;
            }

            if (radioButtonA.IsChecked == true)
            {
                m_cct = Illum.TUNGSTEN;
            }

            Close();
        }

        public Illum GetCCT()
        {
            return m_cct;
        }

        /// <summary>
        /// Starts as DAY_LIGHT, so GetCCT returns daylight if the close button never ran.
        /// </summary>
        Illum m_cct = Illum.DAY_LIGHT;
    }
}
