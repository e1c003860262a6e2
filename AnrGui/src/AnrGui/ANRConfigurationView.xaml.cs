using System.Windows.Controls;

namespace AnrGui
{
    /// <summary>
    /// Interaction logic for ANRConfigurationView.xaml
    /// </summary>
    public partial class ANRConfigurationView : UserControl
    {
        public ANRConfigurationView()
        {
            // Loads the XAML layout; named elements stay null until this runs.
            InitializeComponent();
        }
    }
}
