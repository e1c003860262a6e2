/*
 * Hosts the reserve parameters view; its XAML bindings resolve against the ISPViewModel set as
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
  /// Логика взаимодействия для ParametersReserveViewer.xaml
  /// </summary>
  public partial class ParametersReserveViewer : UserControl
  {
    public ParametersReserveViewer(ISPViewModel vm)
    {
      this.InitializeComponent();
      this.DataContext = vm;
    }
  }
}
