/*
 * Hosts the core parameters view; its XAML bindings resolve against the ISPViewModel set as
 * DataContext after InitializeComponent.
 */
using DataViewModel.Modules;
using System.Windows;
using System.Windows.Controls;
using DataModel.Xml;
using DataViewModel.Controls.Sliders;

namespace DataViewModel.Controls
{
  /// <summary>
  /// Логика взаимодействия для ParametersCoreViewer.xaml
  /// </summary>
  public partial class ParametersCoreViewer : UserControl
  {
    public ParametersCoreViewer(ISPViewModel vm)
    {
      this.InitializeComponent();
      this.DataContext = vm;
    }
  }
}
