using System.Windows.Controls;

namespace DataViewModel.Controls
{
    /// <summary>
    /// Interaction logic for SettingsView.xaml
    /// </summary>
    public partial class SettingsView : UserControl
    {
        public SettingsView()
        {
            // Loads the layout from SettingsView.xaml; skipping it leaves the control empty.
            this.InitializeComponent();
        }
    }
}
