using System.Windows;
using DataViewModel.Controls;

namespace EisGui
{
  /// <summary>
  /// Shows the printed text of an analyze run and its result.
  /// </summary>
  public partial class AnalyzeView : SingletonDialog
  {
    public AnalyzeView(AnalyzeVM vm) : base(SizeToContent.Manual)
    {
      InitializeComponent();
      DataContext = vm;
    }

    private void ButtonClose_Click(object sender, RoutedEventArgs e)
    {
      Close();
    }
  }
}
