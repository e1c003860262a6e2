using System.Windows.Controls;

namespace EisGui
{
  /// <summary>
  /// Interaction logic for EisMainView.xaml: the EIS module panel, bound to its EISMainVM.
  /// </summary>
  public partial class EisMainView : UserControl
  {
    public EisMainView()
    {
      InitializeComponent();
    }

    internal void Init(EISMainVM vm)
    {
      Config.DataContext = vm;
      DataContext = vm;
    }
  }
}
