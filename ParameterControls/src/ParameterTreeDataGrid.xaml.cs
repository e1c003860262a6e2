/*
 * A WPF user control that shows a tree of parameters and scenarios as rows of a flat list view,
 * with an expand toggle on each row and an optional value column. Settings such as scenario,
 * parameters, filters and display flags are kept in fields until the list view first loads. At
 * that point the control takes its DataContext as a ParameterTreeDataGridDataContext, pushes the
 * cached settings into it and subscribes to its Updating and Updated events. Around each update
 * the selection is saved and restored, a wait cursor is shown while the pointer is over the
 * control, and the name column width is recomputed. Selection changes are raised as
 * SelectedItemChanged and SelectedScenarioChanged events except during an update, and a search box
 * steps forward or backward through rows via the data context.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Globalization;

namespace RalnoZa
{
    /// <summary>
    /// Interaction logic for ParameterTreeDataGrid.xaml
    /// </summary>
    public partial class ParameterTreeDataGrid : UserControl
    {
        /// <summary>
        /// Data context captured in dataGrid_Loaded; null before then, which is why every setter
        /// checks it and otherwise only stores its value in a field.
        /// </summary>
        private ParameterTreeDataGridDataContext m_treeGrid;
        /// <summary>
        /// Scenario and parameters assigned before load; dataGrid_Loaded copies them into the data
        /// context.
        /// </summary>
        private ParameterScenario m_parameterScenario;
        private Parameter[] m_parameters;
        /// <summary>
        /// Object that was selected when an update started; TreeGrid_Updated reselects it
        /// afterwards unless the update was a collapse.
        /// </summary>
        private Object m_savedSelection;
        private ParameterData.TuningLevel m_tuningLevelFilter;
        private bool m_showTypes;
        private bool m_showScenarioTree;
        private bool m_showScenarioSets;
        private bool m_showAllModules;
        private bool m_showLoadedOnly;
        /// <summary>
        /// Read by UpdateColumns to decide whether the value column is added.
        /// </summary>
        private bool m_editValues;

        /// <summary>
        /// Tracks whether the pointer is over the control, so the wait cursor is only set or
        /// cleared while it is.
        /// </summary>
        private bool m_mouseOver;
        /// <summary>
        /// When true, both update handlers do nothing at all.
        /// </summary>
        private bool m_ignoreUpdates;
        /// <summary>
        /// True between an Updating and an Updated notification; selection events are suppressed
        /// and the wait cursor is shown on mouse enter while it is set.
        /// </summary>
        private bool m_updating;
        /// <summary>
        /// Makes the setup in dataGrid_Loaded run only once, even if Loaded is raised again after
        /// the control is re-added to the visual tree.
        /// </summary>
        private bool m_loaded;

        /// <summary>
        /// Standard Constructor.
        /// </summary>
        public ParameterTreeDataGrid()
        {
            // Must run first, because UpdateColumns below reads listView.View.
            InitializeComponent();
            m_treeGrid = null;
            m_parameterScenario = null;
            m_parameters = null;
            m_savedSelection = null;
            m_tuningLevelFilter = ParameterData.TuningLevel.NeverTune;
            m_editValues = true;
            m_showTypes = false;
            m_showScenarioTree = false;
            m_showScenarioSets = false;
            m_showAllModules = false;
            m_showLoadedOnly = false;
            m_ignoreUpdates = false;
            m_mouseOver = false;
            m_loaded = false;

            // m_treeGrid is still null here, so this only stores the flag for dataGrid_Loaded to
            // apply.
            ShowLoadedOnly = false;
            // m_editValues is true at this point, so the value column is created.
            UpdateColumns();
        }
        /// <summary>
        /// Set/Get the currently selected scenario.
        /// </summary>
        public ParameterScenario Scenario
        {
            get
            {
                // Before load this returns null even if a scenario was assigned, since that value
                // is only held in m_parameterScenario.
                if (m_treeGrid == null)
                {
                    return null;
                }
                else
                {
                    return m_treeGrid.Scenario;
                }
            }
            set
            {
                // The selection is cleared before the content changes, so no row of the old
                // content stays selected.
                SelectedIndex = -1;
                m_parameterScenario = value;
                if (m_treeGrid != null)
                {
                    m_treeGrid.Scenario = value;
                }
            }
        }

        /// <summary>
        /// Set/Get the parameters shown in the tree.
        /// </summary>
        public Parameter[] Parameters
        {
            get
            {
                if (m_treeGrid == null)
                {
                    return null;
                }
                else
                {
                    return m_treeGrid.Parameters;
                }
            }
            set
            {
                SelectedIndex = -1;
                m_parameters = value;
                // The search box is enabled only for a non-empty array; null or zero length
                // disables it. TreeGrid_Updated later resets it from the data context's row count.
                SearchString.IsEnabled = (m_parameters != null) ? (m_parameters. Length != 0) : false;
                if (m_treeGrid != null)
                {
                    m_treeGrid.Parameters = value;
                }
            }
        }

        /// <summary>
        /// Set/Get the currently selected row.
        /// </summary>
        public ParameterTreeDataGridRow SelectedRow
        {
            get
            {
                return listView.SelectedItem as ParameterTreeDataGridRow;
            }
            set
            {
                // A non-null row is made visible and then selected by its position in
                // ParameterTree. Before load a non-null value is ignored, and null always clears
                // the selection.
                if ((m_treeGrid != null)&&(value != null))
                {
                    m_treeGrid.MakeVisible(value);
                    // If the row is not in ParameterTree, IndexOf returns -1, which leaves nothing
                    // selected.
                    listView.SelectedIndex = m_treeGrid.ParameterTree.IndexOf(value);
                }
                else
                {
                    if (value == null)
                    {
                        SelectedIndex = -1;
                    }
                }
            }
        }

        /// <summary>
        /// Set/Get the currently selected row index.
        /// </summary>
        public int SelectedIndex
        {
            get
            {
                return listView.SelectedIndex;
            }
            set
            {
                // Dispatcher.Invoke runs the assignment on the application's dispatcher thread and
                // blocks until it finishes, so this setter can be used from the update handlers as
                // well as from UI code.
                Application.Current.Dispatcher.Invoke(() =>
                {
                    listView.SelectedIndex = value;
                });
            }
        }

        /// <summary>
        /// Set/Get the currently selected object/item.
        /// </summary>
        public object SelectedObject
        {
            get
            {
                object value = null;
                ParameterTreeDataGridRow row = SelectedRow;
                if (row != null)
                {
                    if (row != null)
                    {
                        value = row.Object;
                    }
                }
                return value;
            }
            set
            {
                ParameterTreeDataGridRow row = null;
                if (value != null)
                {
                    object valueItem = value;

                    // Walks up the parent chain until some ancestor has a row. For example, if
                    // parameter P with parent Q has no row but Q does, Q's row is selected.
                    // Objects other than Parameter or ParameterScenario get a single lookup. A
                    // non-null value requires the control to be loaded, because m_treeGrid is used
                    // directly.
                    do
                    {
                        row = m_treeGrid.Find(valueItem);
                        if (valueItem is Parameter)
                        {
                            valueItem = (valueItem as Parameter).Parent;
                        }
                        else if (valueItem is ParameterScenario)
                        {
                            valueItem = (valueItem as ParameterScenario).Parent;
                        }
                        else
                        {
                            valueItem = null;
                        }
                    } while ((row == null) && (valueItem != null));


                    if (row != null)
                    {
                        m_treeGrid.MakeVisible(row);
                    }
                }
                // A null row, from a null value or from no ancestor being found, clears the
                // selection through SelectedRow.
                SelectedRow = row;
            }
        }

        /// <summary>
        /// Set/Get the currently selected item as a parameter object.
        /// </summary>
        public Parameter Selection
        {
            get
            {
                // Null when the selected row holds a scenario or any other non-parameter object.
                return SelectedObject as Parameter;
            }
            set
            {
                SelectedObject = value;
            }
        }

        /// <summary>
        /// Set/Get the currently selected item as a scenario object.
        /// </summary>
        public ParameterScenario ScenarioSelection
        {
            get
            {
                return SelectedObject as ParameterScenario;
            }
            set
            {
                SelectedObject = value;
            }
        }
        /// <summary>
        /// Set/Get the tunong level filter.
        /// </summary>
        public ParameterData.TuningLevel TuningLevelFilter
        {
            get
            {
                return m_tuningLevelFilter;
            }
            set
            {
                // Cached so dataGrid_Loaded can reapply it once the data context exists.
                m_tuningLevelFilter = value;
                if (m_treeGrid != null)
                {
                    m_treeGrid.TuningLevelFilter = value;
                }
            }
        }

        /// <summary>
        /// Set/Get whether to show edittable values.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DefaultValue(true)]
        public bool EditValues
        {
            get
            {
                return m_editValues;
            }
            set
            {
                m_editValues = value;
                // The column is rebuilt at once; this works before load too, since it only touches
                // listView.
                UpdateColumns();
            }
        }

        /// <summary>
        /// Set/Get whether to show parameter types.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DefaultValue(false)]
        public bool ShowTypes
        {
            get
            {
                return m_showTypes;
            }
            set
            {
                // Unchanged values are not forwarded. That is why dataGrid_Loaded writes
                // m_treeGrid.ShowTypes directly instead of going through this property.
                if (m_showTypes != value)
                {
                    m_showTypes = value;
                    if (m_treeGrid != null)
                    {
                        m_treeGrid.ShowTypes = value;
                    }
                }
            }
        }
        /// <summary>
        /// Set/Get whether to show scenario trees.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DefaultValue(false)]
        public bool ShowScenarioTree
        {
            get
            {
                return m_showScenarioTree;
            }
            set
            {
                m_showScenarioTree = value;
                if (m_treeGrid != null)
                {
                    m_treeGrid.ShowScenarioTree = value;
                }
            }
        }
        /// <summary>
        /// Set/Get whether to show scenario sets.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DefaultValue(false)]
        public bool ShowScenarioSets
        {
            get
            {
                return m_showScenarioSets;
            }
            set
            {
                m_showScenarioSets = value;
                if (m_treeGrid != null)
                {
                    m_treeGrid.ShowScenarioSets = value;
                }
            }
        }
        /// <summary>
        /// Set/Get whether to show functions from all modules.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DefaultValue(false)]
        public bool ShowAllModules
        {
            get
            {
                return m_showAllModules;
            }
            set
            {
                m_showAllModules = value;
                if (m_treeGrid != null)
                {
                    m_treeGrid.ShowAllModules = value;
                }
            }
        }

        /// <summary>
        /// Set/Get whether to show only the items Chromatix has loaded.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DefaultValue(false)]
        public bool ShowLoadedOnly
        {
            get
            {
                return m_showLoadedOnly;
            }
            set
            {
                m_showLoadedOnly = value;
                if (m_treeGrid != null)
                {
                    m_treeGrid.ShowLoadedOnly = value;
                }
            }
        }

        /// <summary>
        /// Delegate for SelectedItemChanged; the parameter passed is Selection, which is null
        /// whenever the selected row is not a parameter.
        /// </summary>
        public delegate void ParameterEventHandler(object sender, Parameter parameter);
        /// <summary>
        /// Event raised when the selection is changed.
        /// </summary>
        public event ParameterEventHandler SelectedItemChanged;

        /// <summary>
        /// Event handler that handles scenario events.
        /// </summary>
        public delegate void ScenarioEventHandler(object sender, ParameterScenario scenario);
        /// <summary>
        /// Event raised when the selected scenario is changed.
        /// </summary>
        public event ScenarioEventHandler SelectedScenarioChanged;

        /// <summary>
        /// Expand a given parameter row
        /// </summary>
        /// <param name="parameter">parameter.</param>
        public void Expand(Parameter parameter, bool all = false)
        {
            // GetRow falls back to the nearest ancestor that has a row and makes that row visible;
            // when it finds nothing it returns null and nothing is expanded.
            Expand(GetRow(parameter), all);
        }

        /// <summary>
        /// Expand a given row.
        /// </summary>
        /// <param name="row">row.</param>
        public void Expand(ParameterTreeDataGridRow row, bool all = false)
        {
            // A null row is ignored, which covers menu and key commands issued with no selection.
            // The all flag is passed to ExpandTree unchanged.
            if (row != null)
            {
                m_treeGrid.ExpandTree(row, all);
            }
        }

        /// <summary>
        /// Collapse a given parameter row
        /// </summary>
        /// <param name="parameter">parameter.</param>
        public void Collapse(Parameter parameter)
        {
            Collapse(GetRow(parameter));
        }

        /// <summary>
        /// Collapse a given row.
        /// </summary>
        /// <param name="row">row.</param>
        public void Collapse(ParameterTreeDataGridRow row)
        {
            if (row != null)
            {
                m_treeGrid.CollapseTree(row);
            }
        }

        #region private methods

        // Update columns.
        private void UpdateColumns()
        {
            // Column 0 is the tree column; the value column, if present, sits at index 1 and is
            // removed first so repeated calls do not stack value columns.
            if ((listView.View as GridView).Columns.Count > 1)
            {
                (listView.View as GridView).Columns.RemoveAt(1);
            }
            if (m_editValues)
            {
                GridViewColumn valueColumn = new GridViewColumn();
                valueColumn.CellTemplateSelector = new ParameterTreeGridValueTemplateSelector();
                // The new value column has a fixed width of 132 and takes its cell templates from
                // ParameterTreeGridValueTemplateSelector.
                valueColumn.Width = 132;
                valueColumn.Header = "Value";
                (listView.View as GridView).Columns.Add(valueColumn);
            }
        }

        // Convert parameters to rows.
        private ParameterTreeDataGridRow GetRow(Parameter value)
        {
            // Same parent walk as the SelectedObject setter, limited to parameters: for example,
            // Find(P) returning null moves on to P.Parent, and so on until a row is found or the
            // chain ends.
            ParameterTreeDataGridRow row = null;
            if (value != null)
            {
                Parameter valueItem = value;

                do
                {
                    row = m_treeGrid.Find(valueItem);
                    valueItem = valueItem.Parent;
                } while ((row == null) && (valueItem != null));


                if (row != null)
                {
                    m_treeGrid.MakeVisible(row);
                }
            }
            return row;
        }

        // On Expand Menu Click.
        private void ExpandMenu_Click(object sender, RoutedEventArgs e)
        {
            Expand(SelectedRow, false);
        }

        // On Expand All Menu Click.
        private void ExpandAllMenu_Click(object sender, RoutedEventArgs e)
        {
            Expand(SelectedRow, true);
        }

        // On Collapse Menu Click.
        private void CollapseMenu_Click(object sender, RoutedEventArgs e)
        {
            Collapse(SelectedRow);
        }

        // On tree load.
        private void dataGrid_Loaded(object sender, RoutedEventArgs e)
        {
            if(!m_loaded)
            {
                // The cached scenario and parameters are written into the context only if they
                // were set, so otherwise the context keeps its own values.
                ParameterTreeDataGridDataContext context = DataContext as ParameterTreeDataGridDataContext;
                if (context != null)
                {
                    if (m_parameterScenario != null)
                    {
                        context.Scenario = m_parameterScenario;
                    }
                    if (m_parameters != null)
                    {
                        context.Parameters = m_parameters;
                    }
                }
                m_treeGrid = context;
                // Subscribed only once, because m_loaded blocks a second pass through this block.
                m_treeGrid.Updating += TreeGrid_Updating;
                m_treeGrid.Updated += TreeGrid_Updated;

                // Re-applying each cached setting pushes values set before load into the data
                // context.
                TuningLevelFilter = m_tuningLevelFilter;
                m_treeGrid.ShowTypes = m_showTypes;
                ShowScenarioTree = m_showScenarioTree;
                ShowScenarioSets = m_showScenarioSets;
                ShowAllModules = m_showAllModules;
                ShowLoadedOnly = m_showLoadedOnly;
                // The getter now reads the context's scenario and the setter writes it back into
                // m_parameterScenario and the context, clearing the selection. This keeps the
                // field in step with the context even when no scenario was cached.
                Scenario = Scenario;
                m_loaded = true;
            }
        }

        // Update the tree item widths.
        private void UpdateTreeItemWidths()
        {
            // The typeface is built from the list view's font, so the measured widths match the
            // rendered names.
            Typeface typeface = new Typeface(listView.FontFamily, listView.FontStyle, listView.FontWeight, listView.FontStretch);
            // The widest indented name sets column 0: each name's width plus 8 per tree level,
            // then 30 more. For example, a 100-wide name at level 3 measures 124, so the column
            // becomes 154.
            double maxWidth = 0;

            foreach (ParameterTreeDataGridRow p in m_treeGrid.ParameterTree)
            {
                FormattedText text = new FormattedText(p.Name, CultureInfo.CurrentCulture, FlowDirection.LeftToRight, typeface, listView.FontSize, listView.Foreground);
                double w = text.Width + (p.Level * 8);
                if (maxWidth < w)
                {
                    maxWidth = w;
                }
            }
            (listView.View as GridView).Columns[0].Width = maxWidth + 2 + 28;
        }
        // Update end.
        private void TreeGrid_Updated(object sender, ParameterTreeDataGridDataContext.UpdateAction action)
        {
            if(!m_ignoreUpdates)
            {
                // The UI work is marshalled to the dispatcher thread and the handler waits for it
                // to finish.
                Application.Current.Dispatcher.Invoke(() =>
                  {
                      SearchString.IsEnabled = (m_treeGrid.RowCount > 0);
                      // After a collapse the saved selection is not restored. For other actions
                      // the saved object is reselected, falling back to its nearest ancestor row
                      // if it has none.
                      if (action != ParameterTreeDataGridDataContext.UpdateAction.Collapse)
                      {
                          SelectedObject = m_savedSelection;
                      }
                      UpdateTreeItemWidths();
                      // The flag is cleared only after the selection is restored, so the restore
                      // does not raise SelectedItemChanged or SelectedScenarioChanged. The cursor
                      // is reset only while the pointer is over the control, matching where
                      // TreeGrid_Updating set it.
                      m_updating = false;
                      if (m_mouseOver)
                      {
                          Mouse.OverrideCursor = null;
                      }
                  });
                if (action == ParameterTreeDataGridDataContext.UpdateAction.Update)
                {
                    m_updating = false;
                }
            }
        }

        // Update start.
        private void TreeGrid_Updating(object sender, ParameterTreeDataGridDataContext.UpdateAction action)
        {
            if(!m_ignoreUpdates)
            {
                // For an Update action the flag is set at once on the raising thread, before the
                // dispatcher call. The dispatcher block then sets it for every action.
                if (action == ParameterTreeDataGridDataContext.UpdateAction.Update)
                {
                    m_updating = true;
                }
                Application.Current.Dispatcher.Invoke(() =>
                {
                    // The selection is captured before the rows change, so TreeGrid_Updated can
                    // find the same object again.
                    m_savedSelection = SelectedObject;
                    m_updating = true;
                    if (m_mouseOver)
                    {
                        Mouse.OverrideCursor = Cursors.Wait;
                    }
                });
            }
        }

        // Find the scroll viewer for a given object.
        private ScrollViewer FindScrollViewer(DependencyObject obj)
        {
            ScrollViewer scrollViewer = null;
            // Depth-first search through the visual children that returns the first ScrollViewer
            // found. It returns null when there is none, for example before the template has been
            // applied.
            for (int i = 0; i < VisualTreeHelper.GetChildrenCount(obj); i++)
            {
                DependencyObject child = VisualTreeHelper.GetChild(obj, i);
                if (child is ScrollViewer)
                {
                    scrollViewer = child as ScrollViewer;
                    break;
                }
                else
                {
                    scrollViewer = FindScrollViewer(child);

                    if (scrollViewer != null)
                        break;
                }
            }
            return scrollViewer;
        }
        //  On checkbox click.
        private void CheckBox_Click(object sender, RoutedEventArgs e)
        {
            // The toggle lives in a row template, so its DataContext is the row it expands or
            // collapses.
            System.Windows.Controls.Primitives.ToggleButton b = e.Source as System.Windows.Controls.Primitives.ToggleButton;
            ParameterTreeDataGridRow row = b.DataContext as ParameterTreeDataGridRow;

            // IsChecked is nullable, and the indeterminate null state neither expands nor
            // collapses.
            if (b.IsChecked == true)
            {
                m_treeGrid.ExpandTree(row);
                if (row.Children.Count > 0)
                {
                    // Scrolls from child min(10, count-1) down to child 0. For 3 children that is
                    // 2, 1, 0; for 25 it is 10 down to 0. The first child is scrolled into view
                    // last.
                    int startIndex = Math.Min(10, row.Children.Count - 1);
                    for (int i = startIndex; i >= 0; i--)
                    {
                        listView.ScrollIntoView(row.Children[i]);
                    }
                }
                ScrollViewer scrollViewer = FindScrollViewer(listView);
                if(scrollViewer != null)
                {
                    // The converter is called with the row's Level and null target type, parameter
                    // and culture. Its left margin becomes the horizontal offset, so the view
                    // scrolls to the expanded row's indent.
                    ParameterTreeMarginConverter converter = new ParameterTreeMarginConverter();

                    Thickness margin = (Thickness)converter.Convert(row.Level, null, null, null);
                    scrollViewer.ScrollToHorizontalOffset(margin.Left);

                }
            }
            else
            if (b.IsChecked == false)
            {
                m_treeGrid.CollapseTree(row);
            }
        }

        // On text mouse down.
        private void TextBlock_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // Only a double click acts: an expanded row collapses, and a collapsed row expands
            // together with all its descendants.
            if (e.ClickCount == 2)
            {
                TextBlock t = sender as TextBlock;
                ParameterTreeDataGridRow row = t.DataContext as ParameterTreeDataGridRow;

                if (row.IsChecked == true)
                {
                    m_treeGrid.CollapseTree(row);
                }
                else
                if (row.IsChecked == false)
                {
                    m_treeGrid.ExpandTree(row, true);
                }
            }
        }

        // On selection change.
        private void dataGrid_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (listView.SelectedItem != null)
            {
                ScrollViewer scrollViewer = FindScrollViewer(listView);
                if(scrollViewer != null)
                {
                    // VerticalOffset and ViewportHeight are compared with row indices here. For
                    // example, with offset 20 and viewport 15, an index below 21 or above 32
                    // scrolls. Index 40 would set the offset to 37, leaving the selected row third
                    // from the top.
                    if ((listView.SelectedIndex < scrollViewer.VerticalOffset + 1) || (listView.SelectedIndex > scrollViewer.VerticalOffset + scrollViewer.ViewportHeight - 3))
                    {
                        int newValue = listView.SelectedIndex - 3;
                        if(newValue < 0)
                        {
                            newValue = 0;
                        }
                        scrollViewer.ScrollToVerticalOffset(newValue);
                    }
                }
            }
            // Both events are held back while an update runs, so the selection resets made by the
            // update handlers are not reported.
            if ((SelectedItemChanged != null) && (!m_updating))
            {
                SelectedItemChanged(this, Selection);
            }
            if ((SelectedScenarioChanged != null) && (!m_updating))
            {
                SelectedScenarioChanged(this, ScenarioSelection);
            }

            // With no parameter selected, EditArrayMenu is hidden.
            if (Selection != null)
            {
                // The array editor menu is shown only for parameters that
                // ParameterArrayEditorSupportedTypes accepts.
                if (ParameterArrayEditorSupportedTypes.IsParameterSupported(Selection))
                {
                    EditArrayMenu.Visibility = Visibility.Visible;
                }
                else
                {
                    EditArrayMenu.Visibility = Visibility.Collapsed;
                }
            }
            else
            {
                EditArrayMenu.Visibility = Visibility.Collapsed;
            }

            // Column 0 is resized on every selection change as well as after updates.
            UpdateTreeItemWidths();
        }

        // Key down support.
        private void dataGrid_KeyDown(object sender, KeyEventArgs e)
        {
            // E or numeric-pad plus expands the selected row with all its descendants, and C or
            // numeric-pad minus collapses it. Marking the key handled stops further processing of
            // it.
            if ((e.Key == Key.E)||(e.Key == Key.Add))
            {
                Expand(SelectedRow, true);
                e.Handled = true;
            }
            else
            if ((e.Key == Key.C)||(e.Key == Key.Subtract))
            {
                Collapse(SelectedRow);
                e.Handled = true;
            }
        }

        // On Mouse enter.
        private void dataGrid_MouseEnter(object sender, MouseEventArgs e)
        {
            // If an update is already running, entering the control shows the wait cursor right
            // away.
            m_mouseOver = true;
            if(m_updating)
            {
                Mouse.OverrideCursor = Cursors.Wait;
            }
        }

        // On Mouse leave.
        private void dataGrid_MouseLeave(object sender, MouseEventArgs e)
        {
            // The override is cleared on leave only during an update, since that is the only time
            // it was set.
            m_mouseOver = false;
            if (m_updating)
            {
                Mouse.OverrideCursor = null;
            }
        }

        // On data clean up.
        private void listView_CleanUpVirtualizedItem(object sender, CleanUpVirtualizedItemEventArgs e)
        {
            // When a container is cleaned up by virtualization, the effective value of its
            // ItemsSource property is re-evaluated.
            ListViewItem lvi = e.UIElement as ListViewItem;
            if (lvi != null)
            {
                lvi.InvalidateProperty(ItemsControl.ItemsSourceProperty);
            }
        }

        // ON search string text changed.
        private void SearchString_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Text made only of whitespace counts as empty and disables both find buttons.
            bool hasText = !String.IsNullOrWhiteSpace(SearchString.Text);

            FindPrevious.IsEnabled = hasText;
            FindNext.IsEnabled = hasText;
        }

        //  On find previous click.
        private void FindPrevious_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // The search starts from the current row, with false meaning backward. A null result
            // from FindString clears the selection.
            SelectedRow = m_treeGrid.FindString(SelectedRow, SearchString.Text, false);
        }

        // On find next click.
        private void FindNext_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            SelectedRow = m_treeGrid.FindString(SelectedRow, SearchString.Text, true);
        }

        // On search pstring key down.
        private void SearchString_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Down or Return searches forward and Up searches backward. Null event arguments are
            // passed because the find handlers do not read them.
            if (!String.IsNullOrWhiteSpace(SearchString.Text))
            {
                if (e.Key == Key.Down || e.Key == Key.Return || e.Key == Key.Return)
                {
                    FindNext_MouseLeftButtonDown(sender, null);
                }
                else
                if (e.Key == Key.Up)
                {
                    FindPrevious_MouseLeftButtonDown(sender, null);
                }
            }
        }
        // On edit array click.
        private void EditArrayMenu_Click(object sender, RoutedEventArgs e)
        {
            // The editor opens as a modal dialog sized 640 by 360 for the selected parameter. The
            // menu is only visible when that parameter is supported.
            ParameterArrayEditor editor = new ParameterArrayEditor(Selection, 640, 360);
            editor.ShowDialog();

        }
        #endregion
    }
}
