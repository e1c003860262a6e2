/*
 * Edits ICA region parameters through an IcaRegionReservedParamsVM. The constructor fills
 * PassesStackPanel and binds the dialog to that view model. The search box filters through the
 * view model's Search, Ctrl+F jumps to that box, and Save asks the model to save itself.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using IcaCore;
using DataModel.ISPCode;
using DataModel.Xml;
using DataViewModel;
using DataViewModel.Controls;

namespace IcaGui
{
    /// <summary>
    /// Interaction logic for IcaRegionParamsView.xaml
    /// </summary>
    public partial class IcaRegionParamsView : SingletonDialog
    {
        private readonly ICAISPModel m_model;
        private readonly IcaRegionReservedParamsVM m_viewModel;

        public IcaRegionParamsView(IcaGui.ICAMainVM vm)
            : base(SizeToContent.Manual)
        {
            InitializeComponent();

            // m_model is null unless vm.Model is an ICAISPModel.
            this.m_model = vm.Model as ICAISPModel;

            this.m_viewModel = new IcaRegionReservedParamsVM(vm, true);
            this.m_viewModel.InitVMData(this.PassesStackPanel);
            this.DataContext = this.m_viewModel;

            // This handler is registered on this dialog only, so ViewKeyDown fires for keys
            // pressed within this dialog, including keys already handled by its controls.
            this.AddHandler(UIElement.KeyDownEvent,
                              new System.Windows.Input.KeyEventHandler(this.ViewKeyDown), true);
        }

        private void ViewKeyDown(object snder, KeyEventArgs e)
        {
            // Either Ctrl key with F moves focus to the search box within its focus scope and
            // selects its text, so typing replaces the old query.
            if (Keyboard.IsKeyDown(Key.LeftCtrl) || Keyboard.IsKeyDown(Key.RightCtrl))
            {
                switch (e.Key)
                {
                    case Key.F:
                        FocusManager.SetFocusedElement(FocusManager.GetFocusScope(this.SearchTextBox), this.SearchTextBox);
                        this.SearchTextBox.SelectAll();
                        break;
                }
            }
        }

        private void ButtonSave_Click( object sender, RoutedEventArgs e )
        {
            this.m_model.Save();
        }

        private void ButtonClose_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        private void SearchTextBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Runs on every text change with the whole current text.
            this.m_viewModel.Search(this.SearchTextBox.Text);
        }
    }
}
