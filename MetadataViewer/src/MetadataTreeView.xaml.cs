/*
 * A WPF user control that shows metadata as a flat, indented list of rows in a grid-view list, and
 * makes that list behave like a tree. Expanding, collapsing, searching and the row list itself
 * belong to a data context object, which is picked up when the grid loads. Selection can be set
 * from a row or from an object; an object is matched by walking up its parents until some row
 * matches. The data context raises Updating and Updated around each change. The first handler
 * saves the selection and disables the control, and the second restores the selection, resizes the
 * first column and re-enables the control. Members that use m_treeGrid need dataGrid_Loaded to
 * have run first.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;

namespace RalnoZa
{
    /// <summary>
    /// Interaction logic for MetadataTreeView.xaml
    /// </summary>
    public partial class MetadataTreeView : UserControl
    {
        public delegate void MetadataEventHandler(object sender, MetadataObject metadata);

        /// <summary>
        /// The data context that owns the rows. It is assigned only in dataGrid_Loaded and is null
        /// until then.
        /// </summary>
        private MetadataTreeViewDataContext m_treeGrid;

        /// <summary>
        /// Holds metadata assigned before the data context exists, so that dataGrid_Loaded can pass
        /// it on.
        /// </summary>
        private IMetadata m_metadata;
        /// <summary>
        /// The object that was selected when an update began, kept so that TreeGrid_Updated can
        /// select it again.
        /// </summary>
        private object m_savedSelection;
        /// <summary>
        /// m_mouseOver limits the wait cursor to times when the pointer is over the grid. When
        /// m_ignoreUpdates is true, both update handlers return without doing anything.
        /// </summary>
        private bool m_mouseOver, m_ignoreUpdates;

        public MetadataTreeView()
        {
            InitializeComponent();

            m_treeGrid = null;
            m_metadata = null;
            m_savedSelection = null;
            m_ignoreUpdates = false;
            m_mouseOver = false;
        }

        /// <summary>
        /// Reads through the data context, so before load it returns null even after a value was
        /// set. The setter stores the value and forwards it if the data context is present.
        /// </summary>
        public IMetadata Metadata
        {
            get
            {
                if (m_treeGrid == null)
                    return null;
                return m_treeGrid.Metadata;
            }
            set
            {
                m_metadata = value;
                if (m_treeGrid != null)
                    m_treeGrid.Metadata = value;
            }
        }
        public MetadataTreeViewRow SelectedRow
        {
            get { return (listView.SelectedItem as MetadataTreeViewRow); }
            // Makes the row visible, then selects it by its index in MetadataTree. A null value is
            // ignored, so the current selection stays.
            set
            {
                if (value != null)
                {
                    m_treeGrid.MakeVisible(value);
                    int idx = m_treeGrid.MetadataTree.IndexOf(value);
                    listView.SelectedIndex = idx;
                }
            }
        }
        public object SelectedObject
        {
            get
            {
                object obj = null;

                MetadataTreeViewRow row = SelectedRow;
                if (row != null)
                    if (row != null)
                        obj = row.Object;

                return obj;
            }
            // Walks upward through the Parent of MetadataObject or ParameterScenario values until
            // one of them has a row, so the nearest ancestor that has a row is selected. If
            // nothing matches, row stays null and the selection is unchanged.
            set
            {
                MetadataTreeViewRow row = null;

                if (value != null)
                {
                    object parent = value;
                    do
                    {
                        row = m_treeGrid.Find(parent);
                        if (parent is MetadataObject)
                            parent = (parent as MetadataObject).Parent;
                        else if (parent is ParameterScenario)
                            parent = (parent as ParameterScenario).Parent;
                        else
                            parent = null;
                    } while (row == null && parent != null);

                    if (row != null)
                        m_treeGrid.MakeVisible(row);
                }

                SelectedRow = row;
            }
        }
        public MetadataObject Selection
        {
            // Returns null when the selected row holds no MetadataObject, for example a row built
            // from a name only.
            get
            {
                return (SelectedObject as MetadataObject);
            }
            set
            {
                SelectedObject = value;
            }
        }

        /// <summary>
        /// Raised on every list selection change, passing Selection, which may be null.
        /// </summary>
        public event MetadataEventHandler SelectedItemChanged;

        /// <summary>
        /// A null row is ignored. all is passed straight to ExpandTree.
        /// </summary>
        public void Expand(MetadataObject metadata, bool all = false)
        {
            Expand(GetRow(metadata), all);
        }
        public void Expand(MetadataTreeViewRow row, bool all = false)
        {
            if (row != null)
                m_treeGrid.ExpandTree(row, all);
        }
        public void Collapse(MetadataObject metadata)
        {
            Collapse(GetRow(metadata));
        }
        public void Collapse(MetadataTreeViewRow row)
        {
            if (row != null)
                m_treeGrid.CollapseTree(row);
        }
        /// <summary>
        /// Uses the same upward walk as the SelectedObject setter, but follows only
        /// MetadataObject.Parent. It makes the found row visible before returning it.
        /// </summary>
        private MetadataTreeViewRow GetRow(MetadataObject value)
        {
            MetadataTreeViewRow row = null;
            if (value != null)
            {
                MetadataObject parent = value;
                do
                {
                    row = m_treeGrid.Find(parent);
                    parent = parent.Parent;
                } while (row == null && parent != null);

                if (row != null)
                    m_treeGrid.MakeVisible(row);
            }
            return row;
        }

        private void ExpandMenu_Click(object sender, RoutedEventArgs e)
        {
            Expand(SelectedRow, false);
        }
        private void ExpandAllMenu_Click(object sender, RoutedEventArgs e)
        {
            Expand(SelectedRow, true);
        }
        private void CollapseMenu_Click(object sender, RoutedEventArgs e)
        {
            Collapse(SelectedRow);
        }

        private void SearchString_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Both find buttons are enabled only while the search text contains non-whitespace
            // characters.
            bool enabled = !string.IsNullOrWhiteSpace(SearchString.Text);
            FindPrevious.IsEnabled = enabled;
            FindNext.IsEnabled = enabled;
        }
        private void FindPrevious_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Searches backward from the current row. A null result leaves the selection
            // unchanged, because the SelectedRow setter ignores null.
            SelectedRow = m_treeGrid.FindString(SelectedRow, SearchString.Text, false);
        }
        private void FindNext_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            SelectedRow = m_treeGrid.FindString(SelectedRow, SearchString.Text, true);
        }
        private void SearchString_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (!string.IsNullOrWhiteSpace(SearchString.Text))
            {
                // Down or Return searches forward and Up searches backward. The handlers receive
                // null event arguments, which they do not read.
                if (e.Key == Key.Down || e.Key == Key.Return || e.Key == Key.Return)
                    FindNext_MouseLeftButtonDown(sender, null);
                else if (e.Key == Key.Up)
                    FindPrevious_MouseLeftButtonDown(sender, null);
            }
        }

        private void dataGrid_Loaded(object sender, RoutedEventArgs e)
        {
            // Metadata that was set before loading is pushed into the data context before it is
            // kept and its update events are subscribed.
            MetadataTreeViewDataContext dataContext = this.DataContext as MetadataTreeViewDataContext;
            if (dataContext != null && m_metadata != null)
                dataContext.Metadata = m_metadata;
            m_treeGrid = dataContext;

            m_treeGrid.Updating += TreeGrid_Updating;
            m_treeGrid.Updated += TreeGrid_Updated;
        }
        private void TreeGrid_Updated(object sender, MetadataTreeViewDataContext.UpdateAction action)
        {
            if (m_ignoreUpdates)
                return;

            // Invoke runs the block on the application's UI thread and waits until it finishes.
            Application.Current.Dispatcher.Invoke(new System.Action(() =>
            {
                // Restore the selection unless the tree was collapsed
                if (action != MetadataTreeViewDataContext.UpdateAction.Collapse)
                    SelectedObject = this.m_savedSelection;

                //
                // Measure the width of the items in the tree, including their indent.
                // This will be used to set the total width of the tree column.
                //
                Typeface typeface = new Typeface(listView.FontFamily, listView.FontStyle, listView.FontWeight, listView.FontStretch);
                double maxItemWidth = 0;

                foreach (var item in m_treeGrid.MetadataTree)
                {
                    FormattedText formattedText = new FormattedText(item.Name, CultureInfo.CurrentCulture, FlowDirection.LeftToRight, typeface, listView.FontSize, listView.Foreground);
                    // Each name is indented by 8 per level. For example, a 100-wide name at level
                    // 3 measures 124, and the column becomes the largest width plus 30.
                    double width = formattedText.Width + (item.Level * 8);
                    if (maxItemWidth < width)
                        maxItemWidth = width;
                }
                (listView.View as GridView).Columns[0].Width = maxItemWidth + 2 + 28; //Additional margin in Textblock(2), Using a factor of 28 to measure the width of remaining items of the grid view

                // Re-enables the control and clears the cursor only if the pointer is inside,
                // matching what TreeGrid_Updating set.
                this.IsEnabled = true;
                if (m_mouseOver)
                    Mouse.OverrideCursor = null;
            }));
        }
        private void TreeGrid_Updating(object sender, MetadataTreeViewDataContext.UpdateAction action)
        {
            if (m_ignoreUpdates)
                return;

            Application.Current.Dispatcher.Invoke(new System.Action(() =>
            {
                // Saves the selection before the rows change, so that TreeGrid_Updated can restore
                // it.
                this.m_savedSelection = SelectedObject;
                this.IsEnabled = false;
                if (m_mouseOver)
                    Mouse.OverrideCursor = Cursors.Wait;
            }));
        }

        /// <summary>
        /// Depth-first search of the visual tree that returns the first ScrollViewer found, or null
        /// if there is none.
        /// </summary>
        private ScrollViewer FindScrollViewer(DependencyObject obj)
        {
            ScrollViewer result = null;
            for (int i = 0; i < VisualTreeHelper.GetChildrenCount(obj); i++)
            {
                DependencyObject child = VisualTreeHelper.GetChild(obj, i);
                if (child is ScrollViewer)
                {
                    result = child as ScrollViewer;
                    break;
                }

                result = FindScrollViewer(child);
                if (result != null)
                    break;
            }
            return result;
        }

        private void CheckBox_Click(object sender, RoutedEventArgs e)
        {
            ToggleButton check = e.Source as ToggleButton;
            // The toggle's DataContext is the row it belongs to.
            MetadataTreeViewRow row = check.DataContext as MetadataTreeViewRow;

            if (check.IsChecked == true)
            {
                m_treeGrid.ExpandTree(row);

                // Scrolls from child min(10, count-1) down to child 0, so the last call brings the
                // first child into view. With 25 children, this visits indices 10 to 0.
                if (row.Children.Count > 0)
                    for (int i = Math.Min(10, row.Children.Count - 1); i >= 0; i--)
                        listView.ScrollIntoView(row.Children[i]);

                ScrollViewer viewer = FindScrollViewer(listView);
                if (viewer != null)
                {
                    // The converter's margin for the row's level supplies the horizontal offset,
                    // so the view scrolls to the row's indent.
                    Thickness margin = (Thickness)(new MetadataTreeMarginConverter() { Left = 12, Other = 4 }.Convert(row.Level, null, null, null));
                    viewer.ScrollToHorizontalOffset(margin.Left);
                }
            }
            else if (check.IsChecked == false)
                m_treeGrid.CollapseTree(row);
        }
        private void TextBlock_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // A double click collapses an expanded row and fully expands a collapsed one. Leaf
            // rows, whose IsChecked is null, are left alone.
            if (e.ClickCount == 2)
            {
                MetadataTreeViewRow row = (sender as TextBlock).DataContext as MetadataTreeViewRow;
                if (row.IsChecked == true)
                    m_treeGrid.CollapseTree(row);
                else if (row.IsChecked == false)
                    m_treeGrid.ExpandTree(row, true);
            }
        }
        private void dataGrid_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (SelectedItemChanged != null)
                SelectedItemChanged(this, Selection);
        }
        private void dataGrid_KeyDown(object sender, KeyEventArgs e)
        {
            // Ctrl+C copies the selected metadata's Path. Plain E or + expands everything below
            // the row, and C or - collapses it; both mark the key handled.
            if (e.KeyboardDevice.Modifiers == ModifierKeys.Control)
            {
                if (e.Key == Key.C)
                {
                    MetadataObject metadata = SelectedObject as MetadataObject;
                    if (metadata != null)
                        Clipboard.SetText(metadata.Path);
                }
            }
            else if (e.Key == Key.E || e.Key == Key.Add)
            {
                Expand(SelectedRow, true);
                e.Handled = true;
            }
            else if (e.Key == Key.C || e.Key == Key.Subtract)
            {
                Collapse(SelectedRow);
                e.Handled = true;
            }
        }
        /// <summary>
        /// While the control is disabled, the wait cursor is shown only while the pointer is over
        /// the grid.
        /// </summary>
        private void dataGrid_MouseEnter(object sender, MouseEventArgs e)
        {
            m_mouseOver = true;
            if (!IsEnabled)
                Mouse.OverrideCursor = Cursors.Wait;
        }
        private void dataGrid_MouseLeave(object sender, MouseEventArgs e)
        {
            m_mouseOver = false;
            if (!IsEnabled)
                Mouse.OverrideCursor = null;
        }

        void listView_CleanUpVirtualizedItem(object sender, CleanUpVirtualizedItemEventArgs e)
        {
            ListViewItem lvi = e.UIElement as ListViewItem;
            if (lvi != null)
            {
                // Clears this container's ItemsSource property value when virtualization recycles
                // it.
                lvi.InvalidateProperty(ListView.ItemsSourceProperty);
            }
        }
    }

    /// <summary>
    /// One entry in the flat list. IsChecked is false or true for expandable rows and null for
    /// leaves. A null value never changes, because the setter ignores writes while it is null.
    /// </summary>
    public class MetadataTreeViewRow
    {
        private bool m_isExpanded;
        private bool? m_isChecked;
        private MetadataTreeViewRow m_parent;

        public MetadataTreeViewRow(MetadataObject metadata, MetadataTreeViewRow parent)
        {
            Object = metadata;
            Children = new List<MetadataTreeViewRow>();

            // A row is expandable if the metadata has a structure, or if it is an array that is
            // not two-dimensional.
            if (metadata.HasStructure || (metadata.IsArray && !metadata.IsTwoDimensional))
                m_isChecked = false;
            else
                m_isChecked = null;

            m_isExpanded = false;

            Parent = parent;

            Name = metadata.Name;
        }
        /// <summary>
        /// A row built from a name holds no object and always starts as expandable.
        /// </summary>
        public MetadataTreeViewRow(String name, MetadataTreeViewRow parent)
        {
            Object = null;
            Children = new List<MetadataTreeViewRow>();
            m_isChecked = false;
            m_isExpanded = false;

            Parent = parent;

            Name = name;
        }

        public string Name { get; set; }
        public object Object { get; set; }

        public bool IsExpanded
        {
            get
            {
                return m_isExpanded;
            }
            set
            {
                m_isExpanded = value;
            }
        }
        public bool? IsChecked
        {
            get
            {
                return m_isChecked;
            }
            set
            {
                if (m_isChecked != null)
                    m_isChecked = value;
            }
        }
        public MetadataTreeViewRow Parent
        {
            get
            {
                return m_parent;
            }
            private set
            {
                m_parent = value;
                // Root rows start visible and child rows start hidden. Level counts the depth from
                // the root, so a grandchild of a root is at level 2.
                IsVisible = (value == null);
                if (m_parent != null)
                    Level = m_parent.Level + 1;
                else
                    Level = 0;
            }
        }

        public int Level { get; set; }
        public bool IsVisible { get; set; }
        public List<MetadataTreeViewRow> Children { get; private set; }
    }
}
