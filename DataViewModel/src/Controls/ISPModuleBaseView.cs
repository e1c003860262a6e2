/*
 * A UserControl subclass that adds no members of its own.
 */
using DataViewModel.Modules;
using System.Windows.Controls;

namespace DataViewModel.Controls
{
  public class ISPModuleBaseView : UserControl
  {
  }
}
