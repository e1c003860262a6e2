/*
 * A user control that creates a new ProjectsTreeRootVM as its own DataContext for its bindings.
 */
using DataViewModel.Modules;
using System.Windows;
using System.Windows.Controls;

namespace DataViewModel.Controls
{
  /// <summary>
  /// Логика взаимодействия для ProjectsTree.xaml
  /// </summary>
  public partial class ProjectsTree : UserControl
  {
    public ProjectsTree()
    {
      InitializeComponent();
      this.DataContext = new ProjectsTreeRootVM();
    }
  }
}
