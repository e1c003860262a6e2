/*
 * Code-behind for the tabs control: once the XAML components are built, each instance gets its own
 * new AppsTabsVM as data context.
 */
using System.Windows.Controls;
using DataViewModel.Modules;

namespace DataViewModel.Controls
{
    /// <summary>
    /// Interaction logic for AppsTabsView.xaml
    /// </summary>
    public partial class AppsTabsView : UserControl
    {
        public AppsTabsView()
        {
            InitializeComponent();
            DataContext = new AppsTabsVM();
        }
    }
}
