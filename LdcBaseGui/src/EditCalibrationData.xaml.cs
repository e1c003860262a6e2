/*
 * Dialog that loads its XAML layout and binds it to an EditCalibrationDataVM built from the given
 * model, sizing itself manually.
 */
using System.Windows;

namespace LdcBaseGui
{
  /// <summary>
  /// Interaction logic for EditCalibrationData.xaml
  /// </summary>
  public partial class EditCalibrationData : DataViewModel.Controls.SingletonDialog
  {
    public EditCalibrationData(LdcBaseCore.LDCISPModel model)
      : base(SizeToContent.Manual)
    {
      InitializeComponent();
      DataContext = new EditCalibrationDataVM(model);
    }
  }
}
