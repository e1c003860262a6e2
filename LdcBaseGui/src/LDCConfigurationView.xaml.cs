using System.Windows.Controls;

namespace LdcBaseGui
{
  /// <summary>
  /// Interaction logic for LDCConfigurationView.xaml: the calibration settings and commands of an
  /// LDCMainVM, set as DataContext by the module view.
  /// </summary>
  public partial class LDCConfigurationView : UserControl
  {
    public LDCConfigurationView()
    {
      InitializeComponent();
    }
  }
}
