/*
 * Code-behind for a WPF user control whose constructor only loads its XAML layout.
 */
using System.Windows;
using System.Windows.Controls;

namespace DataViewModel.Controls
{
    /// <summary>
    /// Interaction logic for DCViewerHeaderView.xaml
    /// </summary>
    public partial class DCViewerHeaderView : UserControl
    {
        public DCViewerHeaderView()
        {
            InitializeComponent();
        }
    }
}
