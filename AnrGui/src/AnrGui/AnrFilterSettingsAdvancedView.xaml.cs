/*
 * Creates the advanced filter settings dialog with manual window sizing and loads its XAML layout.
 */
using DataViewModel.Controls;
using System.Windows;

namespace AnrGui
{
    public partial class AnrFilterSettingsAdvancedView : SingletonDialog
    {
        public AnrFilterSettingsAdvancedView(ANR.ANRModel model)
            : base(SizeToContent.Manual)
        {
            InitializeComponent();
        }
    }
}
