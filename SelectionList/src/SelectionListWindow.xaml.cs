/*
 * Shows a modal dialog where the user picks entries from a list of strings, either by index or by
 * name, and returns that choice. The static GetSelection helpers build the window and center it on
 * the owner. They read the new selection only when the dialog ends with OK; otherwise the caller's
 * original array comes back unchanged. The window's properties pass values straight through to the
 * SelectionList control.
 */
using System.Windows;
using System.Windows.Controls;
using RALNOZA.WPF.Controls;

namespace RalnoZa
{
    /// <summary>
    /// Interaction logic for SelectionListWindow.xaml
    /// </summary>
    public partial class SelectionListWindow : QWindow
    {
        public static int[] GetSelection(Window owner, string title, string[] items, int[] selectedItems)
        {
            // Starts with the caller's array, so a cancelled dialog returns the input as it was.
            int[] result = selectedItems;

            SelectionListWindow w = new SelectionListWindow(title, items, selectedItems);
            w.Owner = owner;
            w.WindowStartupLocation = WindowStartupLocation.CenterOwner;
            // ShowDialog blocks until the window closes, and any result other than true keeps the
            // original selection.
            if (w.ShowDialog() == true)
            {
                result = w.SelectedItemIndexes;
            }
            return result;
        }
        
        public static string[] GetSelection(Window owner, string title, string[] items, string[] selectedItems)
        {
            string[] result = selectedItems;

            SelectionListWindow w = new SelectionListWindow(title, items, selectedItems);
            w.Owner = owner;
            w.WindowStartupLocation = WindowStartupLocation.CenterOwner;
            if (w.ShowDialog() == true)
            {
                result = w.SelectedItemNames;
            }
            return result;
        }


        public SelectionListWindow(string title, string[] items, int[] selectedItems)
        {
            InitializeComponent();

            // Items is assigned before the selection in both constructors.
            Items = items;
            SelectedItemIndexes = selectedItems;
            Title = title;
        }

        public SelectionListWindow(string title, string[] items, string[] selectedItems)
        {
            InitializeComponent();

            Items = items;
            SelectedItemNames = selectedItems;
            Title = title;
        }

        public int[] SelectedItemIndexes
        {
            get
            {
                return SelectionList.SelectedItemIndexes;
            }
            set
            {
                SelectionList.SelectedItemIndexes = value;
            }
        }

        public string[] SelectedItemNames
        {
            get
            {
                return SelectionList.SelectedItemNames;
            }
            set
            {
                SelectionList.SelectedItemNames = value;
            }
        }

        public string[] Items
        {
            get
            {
                return SelectionList.Items;
            }
            set
            {
                SelectionList.Items = value;
            }
        }


        private void OKButton_Click(object sender, RoutedEventArgs e)
        {
            // A true DialogResult is what makes GetSelection read the control's current selection.
            DialogResult = true;
            Close();
        }

        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            // False leaves GetSelection returning the array it was given.
            DialogResult = false;
            Close();
        }
    }
}
