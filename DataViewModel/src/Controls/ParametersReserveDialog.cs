/*
 * A SingletonDialog with manual sizing that shows a ParametersReserveViewer for the given view
 * model.
 */
using DataViewModel.Modules;
using System.Windows;
using System.Windows.Controls;

namespace DataViewModel.Controls
{
  public class ParametersReserveDialog : SingletonDialog
  {
    public ParametersReserveDialog(ISPViewModel vm) : base(SizeToContent.Manual)
    {
      Content = new ParametersReserveViewer(vm);
    }
  }
}
