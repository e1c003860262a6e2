/*
 * A SingletonDialog with manual sizing that shows a ParametersCoreViewer for the given view model.
 */
using DataViewModel.Modules;
using System.Windows;
using System.Windows.Controls;

namespace DataViewModel.Controls
{
  public class ParametersCoreDialog : SingletonDialog
  {
    public ParametersCoreDialog(ISPViewModel vm) : base(SizeToContent.Manual)
    {
      Content = new ParametersCoreViewer(vm);
    }
  }
}
