using System;

namespace RalnoZa
{
    /// <summary>
    /// Lists the entries of an error list: type, file, name and message, one row each.
    /// </summary>
    public partial class ParameterErrorWindow : RALNOZA.WPF.Controls.QWindow
    {
        /// <summary>
        /// The window shows the list itself, not a copy, so entries the owner adds later appear
        /// the next time the window is activated.
        /// </summary>
        public ParameterErrorWindow(ErrorList errors)
        {
            InitializeComponent();
            ErrorDataGrid.ItemsSource = errors;
        }

        private void Window_Activated(object sender, EventArgs e)
        {
            ErrorDataGrid.Items.Refresh();
        }
    }
}
