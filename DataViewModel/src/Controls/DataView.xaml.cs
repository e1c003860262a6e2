using System.Windows.Controls;

namespace DataViewModel.Controls
{
    /// <summary>
    /// Interaction logic for DataView.xaml
    /// </summary>
    public partial class DataView : UserControl
    {
        public DataView()
        {
            // InitializeComponent loads the markup, which declares no child content for this
            // control.
            InitializeComponent();
        }
    }
}
