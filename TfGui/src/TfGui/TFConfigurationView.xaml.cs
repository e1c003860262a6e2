using System.Windows.Controls;

namespace TfGui
{
    /// <summary>
    /// Interaction logic for TFConfigurationView.xaml: the TF tab of the module view, bound to
    /// the module's TFMainVM.
    /// </summary>
    public partial class TFConfigurationView : UserControl
    {
        public TFConfigurationView()
        {
            InitializeComponent();
        }
    }
}
