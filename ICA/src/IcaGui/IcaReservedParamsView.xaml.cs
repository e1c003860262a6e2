using DataViewModel.Controls;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace IcaGui
{
  /// <summary>
  /// Interaction logic for IcaReservedParamsView.xaml
  /// </summary>
  public partial class IcaReservedParamsView : SingletonDialog
  {
    private readonly IcaCore.ICAISPModel m_model;
    private readonly IcaRegionReservedParamsVM m_viewModel;

    /// <summary>
    /// Initializes a new instance of the <see cref="IcaReservedParamsView"/> class.
    /// </summary>
    public IcaReservedParamsView(ICAMainVM vm) : base(System.Windows.SizeToContent.Manual)
    {
      this.InitializeComponent();
      this.m_model = (vm.Model as IcaCore.ICAISPModel);
      this.m_viewModel = new IcaRegionReservedParamsVM(vm, false);
      this.m_viewModel.InitVMData(this.PassesStackPanel);
      DataContext = m_viewModel;
      // The handler is registered on this dialog with handledEventsToo set, so
      // Ctrl+F fires even when a child has already handled the key.
      this.AddHandler(Control.KeyDownEvent, new KeyEventHandler(ViewKeyDown), true);
    }

    private void ViewKeyDown(object snder, KeyEventArgs e)
    {
      // Ctrl+F moves focus to the search box and selects its text, so typing replaces the previous
      // query.
      if ((Keyboard.IsKeyDown(Key.LeftCtrl) || Keyboard.IsKeyDown(Key.RightCtrl)) && e.Key == Key.F)
      {
        FocusManager.SetFocusedElement(FocusManager.GetFocusScope(this.SearchTextBox), (IInputElement)this.SearchTextBox);
        this.SearchTextBox.SelectAll();
      }
    }

    private void ButtonSave_Click(object sender, RoutedEventArgs e)
    {
      m_model.Save();
    }
    private void ButtonClose_Click(object sender, RoutedEventArgs e)
    {
      Close();
    }
    private void SearchTextBox_TextChanged(object sender, TextChangedEventArgs e)
    {
      // Every edit to the search text re-filters the sliders at once.
      m_viewModel.Search(SearchTextBox.Text);
    }
  }
}
