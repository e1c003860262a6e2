/*
 * Dialog for the top-level EIS 1.2.0 settings, sized to its content, with the whole view bound to
 * the given view model.
 */
using DataModel.Xml;
using DataViewModel.Controls;
using System.Windows;
using System.Windows.Controls;

namespace EisGui
{
    public partial class EisTop120View : SingletonDialog
    {
        public EisTop120View(EISMainVM vm) : base(SizeToContent.WidthAndHeight)
        {
            InitializeComponent();
            DataContext = vm;
        }
    }
}
