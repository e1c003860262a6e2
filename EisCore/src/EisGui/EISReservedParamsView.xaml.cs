/*
 * Builds a dialog that lists each reserved EIS parameter as a titled slider, with one column per
 * pass node of the reserve. The view model lays the controls into PassesStackPanel and records
 * each parameter's label and slider under a search key. Every edit of the search box calls Search,
 * which shows only the entries whose key contains all typed words. Ctrl+F moves focus to the
 * search box from anywhere in the dialog.
 */
using DataModel.Xml;
using DataViewModel.Controls;
using DataViewModel.Controls.Sliders;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace EisGui
{
    public partial class EisReservedParamsView : SingletonDialog
    {
        private readonly EisReservedParamsVM m_viewModel;

        /// <summary>
        /// InitializeComponent has to run before InitVMData, because PassesStackPanel is created
        /// from the XAML.
        /// </summary>
        public EisReservedParamsView(EisCore.EISISPModel eisCore) : base(SizeToContent.Manual)
        {
            InitializeComponent();
            m_viewModel = new EisReservedParamsVM(eisCore);
            m_viewModel.InitVMData(PassesStackPanel);
            DataContext = m_viewModel;
            AddHandler(Control.KeyDownEvent, new KeyEventHandler(ViewKeyDown), true);
        }

        /// <summary>
        /// Registered on this dialog, including handled events, so Ctrl+F reaches the search box
        /// from any focused control in the dialog.
        /// </summary>
        private void ViewKeyDown(object snder, KeyEventArgs e)
        {
            // Either Ctrl key counts. Other modifiers are not checked, so Ctrl+Shift+F also
            // matches.
            if ((Keyboard.IsKeyDown(Key.LeftCtrl) || Keyboard.IsKeyDown(Key.RightCtrl)) && e.Key == Key.F)
            {
                // Focus is set inside the search box's focus scope. SelectAll makes the next
                // typing replace the old query.
                FocusManager.SetFocusedElement(FocusManager.GetFocusScope(SearchTextBox), SearchTextBox);
                SearchTextBox.SelectAll();
                return;
            }
        }

        #region GUI Dependant
        private void ButtonClose_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void SearchTextBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Each text change re-filters all entries, and an empty box shows everything.
            m_viewModel.Search(SearchTextBox.Text);
        }
        #endregion
    }

    public class EisReservedParamsVM : DataModel.Utils.BaseViewModel
    {
        private readonly EisCore.EISISPModel m_eisCore;
        /// <summary>
        /// Each entry pairs a key with the label and slider for one parameter. A name such as
        /// "gyro_noise_floor" gets the key "gyronoisefloor".
        /// </summary>
        protected readonly List<KeyValuePair<string, List<Control>>> m_searchMap = new List<KeyValuePair<string, List<Control>>>();

        public EisReservedParamsVM(EisCore.EISISPModel eisCore)
        {
            m_eisCore = eisCore;
        }

        /// <summary>
        /// The rows and columns are added to the grids that are passed in and never cleared. A
        /// second call would add another set of columns and duplicate search entries.
        /// </summary>
        public void InitVMData(Grid gridParent)
        {
            Dictionary<string, CheckBox> checkBoxes = new Dictionary<string, CheckBox>();
            Dictionary<string, SliderControlBase> slidersCtrl = new Dictionary<string, SliderControlBase>();
            // A fixed en-US TextInfo makes ToTitleCase give the same titles whatever the machine
            // culture is.
            TextInfo myTI = new CultureInfo("en-US", false).TextInfo;

            // A null reserve yields an empty array, so no columns are built. A non-null reserve of
            // another type makes the cast throw.
            var passes = ((DataModel.Xml.XmlWrappersGroop)m_eisCore.EISReserveData)?.Node.GetChildren() ?? new XmlWrapper[0];
            for (int passIndex = 0; passIndex < passes.Length; passIndex++)
            {
                // Each pass gets one equal star-width column in the parent grid.
                gridParent.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });

                // Add grid to mainGrid
                var passGrid = new Grid();
                // Columns are weighted 2:2:1. Titles go in column 0 and sliders in column 1, and
                // nothing here is placed in column 2.
                passGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(2, GridUnitType.Star) });
                passGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(2, GridUnitType.Star) });
                passGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
                Grid.SetColumn(passGrid, passIndex);
                gridParent.Children.Add(passGrid);

                // Add TITLE to grid
                char[] arr = passes[passIndex].Name.ToCharArray();
                // Only the first character is upper-cased, so "general" becomes "General". An
                // empty name has no first character and would throw.
                arr[0] = char.ToUpper(arr[0]);
                Label passTitle = new Label { Content = new string(arr)};
                Grid.SetColumn(passTitle, 0);
                AddLine(passGrid, passTitle, true);

                // Add all sliders
                List<XmlWrapperData> tags = new List<XmlWrapperData>();
                passes[passIndex].GetDataChildren(tags);
                foreach (var item in tags)
                {
                    // Title
                    string originalTitle = string.Format("{0}", item.Name.Replace("_", " "));
                    string key = originalTitle.Replace(" ", "").ToLower();
                    // Reset titles special case
                    if (item.Name.StartsWith("s3d_offset"))
                    {
                        if (item.Name == "s3d_offset_1")
                        {
                            originalTitle += " - 4";
                        }
                        else
                        {
                            // Dont add blank slider
                            continue;
                        }
                    }

                    List<Control> searchControls = new List<Control>();
                    // Here "s3d offset 1 - 4" becomes "S3d Offset 1 - 4:".
                    Label title = new Label { Content = myTI.ToTitleCase(originalTitle) + ":", VerticalAlignment = VerticalAlignment.Center, Margin = new Thickness(5) };
                    searchControls.Add(title);
                    Grid.SetColumn(title, 0);
                    AddLine(passGrid, title, true);

                    // Create control
                    XmlWrapperSingle single = item as XmlWrapperSingle;
                    XmlWrapperArr arr1 = item as XmlWrapperArr;
                    // Any item that is not an XmlWrapperSingle gets an array slider. If the item
                    // is not an XmlWrapperArr either, arr1 is null.
                    SliderControlBase slider = ((single == null) ? (SliderControlBase)(new SliderControlArr { XmlData = arr1, VerticalAlignment = VerticalAlignment.Center, Margin = new Thickness(5) })
                                                               : (SliderControlBase)(new SliderControlSingle { XmlData = single, VerticalAlignment = VerticalAlignment.Center, Margin = new Thickness(5) }));

                    // Special cases
                    if (item.Name == "image_size_undistorted_x" || item.Name == "image_size_undistorted_y" ||
                        item.Name == "image_size_distorted_x" || item.Name == "image_size_distorted_y")
                    {
                        slider.IsEnabled = false;
                    }

                    searchControls.Add(slider);
                    Grid.SetColumn(slider, 1);
                    // Passing false puts the slider in the row just added for its title.
                    AddLine(passGrid, slider, false);

                    // Add to dictionary
                    slider.Name = key;
                    // The dictionary spans all passes, so two tags with the same key in any passes
                    // make Add throw.
                    slidersCtrl.Add(key, slider);
                    m_searchMap.Add(new KeyValuePair<string, List<Control>>(key, searchControls));
                }

            }
        }

        /// <summary>
        /// The text is lowercased and split on spaces, and an entry stays visible only if its key
        /// contains every token. Because keys have no spaces, "gyro floor" matches
        /// "gyronoisefloor". An empty or blank query leaves no tokens, so every entry becomes
        /// visible.
        /// </summary>
        public void Search(string text)
        {
            string[] searchTokens = text.ToLower().Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            foreach (var item in m_searchMap)
            {
                Visibility visible = Visibility.Visible;
                foreach (var token in searchTokens)
                {
                    // Does not contain
                    if (!item.Key.Contains(token))
                    {
                        visible = Visibility.Collapsed;
                        break;
                    }
                }

                // Update searchable ctrls
                foreach (var control in item.Value)
                {
                    // The label and slider are hidden together. Their Auto-height row then takes
                    // no space.
                    control.Visibility = visible;
                }
            }
        }

        /// <summary>
        /// With newLine false the element joins the last existing row, so the grid must already
        /// have one. The pass title always creates the first row.
        /// </summary>
        protected void AddLine(Grid grid, UIElement element, bool newLine = true)
        {
            if (newLine)
            {
                grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            }

            Grid.SetRow(element, grid.RowDefinitions.Count - 1);
            grid.Children.Add(element);
        }
    }
}
