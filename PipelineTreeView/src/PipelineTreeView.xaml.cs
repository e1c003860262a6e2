/*
 * A WPF user control that shows pipelines as an expandable tree in a ListView whose DataContext
 * must be a PipelineTreeDataGridDataContext. Pipelines set before the list loads are kept in
 * m_pipelines and handed to the data context in listView_Loaded; after that, Pipelines, Add and
 * Clear forward straight to it. The data context's Updating and Updated events bracket each
 * rebuild: Updating saves the selection, disables the control and shows a wait cursor, and Updated
 * restores them and resizes the first column. Mouse, keyboard and menu handlers turn clicks into
 * selection, expand and collapse calls, and SelectedItemChanged and SimulateEvent notifications.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;
using Microsoft.Win32;

namespace RalnoZa
{
    /// <summary>
    /// Interaction logic for PipelineTreeView.xaml
    /// </summary>
    public partial class PipelineTreeView : UserControl
    {
        public delegate void ISPBlockModuleEventHandler(object sender, ChromatixFramework.ISPBlockModule module);
        /// <summary>
        /// Raised only by mouse selection in ListViewItem_PreviewMouseLeftButtonDown, with the
        /// selected module or null when a pipeline header row is clicked.
        /// </summary>
        public event ISPBlockModuleEventHandler SelectedItemChanged;

        public delegate void SimulateEventHandler(object sender, string pipeline, bool runToEnd);
        /// <summary>
        /// The runToEnd argument is false from the plain simulate menu item and true from the
        /// run-to-end item.
        /// </summary>
        public event SimulateEventHandler SimulateEvent;

        public PipelineTreeView()
        {
            InitializeComponent();

            m_treeGrid = null;
            m_savedSelection = null;
            m_mouseOver = false;
            m_pipelines = new NameValuePairCollection<ChromatixFramework.ISPBlockModule[]>( null );
        }

        /// <summary>
        /// The local collection is kept even after loading so Clear can hand an emptied collection
        /// to the data context.
        /// </summary>
        public NameValuePairCollection<ChromatixFramework.ISPBlockModule[]> Pipelines
        {
            get
            {
                return m_pipelines;
            }
            set
            {
                m_pipelines.Clear();
                m_pipelines.Add( value );

                if( m_treeGrid != null )
                {
                    m_treeGrid.Pipelines = value;
                }
            }
        }

        public void Add( string name, ChromatixFramework.ISPBlockModule[] pipeline )
        {
            m_pipelines.Add(name, pipeline);

            if ( m_treeGrid != null )
            {
                m_treeGrid.Add(name, pipeline);
            }
        }

        public void Clear()
        {
            m_pipelines.Clear();

            if( m_treeGrid != null )
            {
                m_treeGrid.Pipelines = m_pipelines;
            }
        }

        /// <summary>
        /// The setter looks the row up among visible rows only; a hidden or null row gives IndexOf
        /// -1, which clears the selection. Use SelectedObject to reveal a hidden row first. It
        /// requires the list to have loaded, since m_treeGrid is null before that.
        /// </summary>
        public PipelineTreeDataGridRow SelectedRow
        {
            get
            {
                return listView.SelectedItem as PipelineTreeDataGridRow;
            }
            set
            {
                listView.SelectedIndex = m_treeGrid.PipelineTree.IndexOf(value);
            }
        }
        
        public int SelectedIndex
        {
            get
            {
                return listView.SelectedIndex;
            }
            set
            {
                Application.Current.Dispatcher.Invoke(new Action(() =>
                {
                    listView.SelectedIndex = value;
                }));
            }
        }

        /// <summary>
        /// The setter finds the row for the object and expands its ancestors so SelectedRow can
        /// find it among visible rows. An object with no row, or null, clears the selection.
        /// </summary>
        public object SelectedObject
        {
            get
            {
                object obj = null;
                PipelineTreeDataGridRow row = SelectedRow;

                if( row != null && row != null )
                {
                    obj = row.Object;
                }

                return obj;
            }
            set
            {
                PipelineTreeDataGridRow row = null;

                if( value != null )
                {
                    object obj = value;
                    row = m_treeGrid.Find(obj);

                    if( row != null )
                    {
                        m_treeGrid.MakeVisible(row);
                    }
                }

                SelectedRow = row;
            }
        }
        
        public ChromatixFramework.ISPBlockModule Selection
        {
            get
            {
                return SelectedObject as ChromatixFramework.ISPBlockModule;
            }
            set
            {
                SelectedObject = value;
            }
        }

        /// <summary>
        /// With all set, every descendant row is expanded too; a null row is ignored.
        /// </summary>
        public void Expand( PipelineTreeDataGridRow row, bool all = false )
        {
            if( row != null )
            {
                m_treeGrid.ExpandTree(row, all);
            }
        }

        public void Collapse( PipelineTreeDataGridRow row )
        {
            if( row != null )
            {
                m_treeGrid.CollapseTree(row);
            }
        }

        private void ExpandMenu_Click( object sender, RoutedEventArgs e )
        {
            Expand(SelectedRow);
        }

        private void ExpandAllMenu_Click( object sender, RoutedEventArgs e )
        {
            Expand(SelectedRow, all: true);
        }
        
        private void CollapseMenu_Click( object sender, RoutedEventArgs e )
        {
            Collapse(SelectedRow);
        }

        /// <summary>
        /// Runs once: the handler removes itself at the end, so the value column is added only
        /// once. DataContext must be a PipelineTreeDataGridDataContext; otherwise m_treeGrid stays
        /// null and the event subscriptions below throw.
        /// </summary>
        private void listView_Loaded( object sender, RoutedEventArgs e )
        {
            m_treeGrid = this.DataContext as PipelineTreeDataGridDataContext;

            if( m_treeGrid != null )
            {
                m_treeGrid.Pipelines = m_pipelines;
            }

            GridViewColumn valueColumn = new GridViewColumn();
            valueColumn.CellTemplateSelector = new PipelineTreeGridValueTemplateSelector();
            // The added value column gets the width that the first column's sizing formula
            // reserves for it.
            valueColumn.Width = SIMULATE_MENU_WIDTH;
            (listView.View as GridView).Columns.Add(valueColumn);

            m_treeGrid.Updating += TreeGrid_Updating;
            m_treeGrid.Updated += TreeGrid_Updated;
            listView.Loaded -= listView_Loaded;
        }

        /// <summary>
        /// Invoked through the dispatcher because the data context may raise Updated from a worker
        /// thread.
        /// </summary>
        private void TreeGrid_Updated(object sender, PipelineTreeDataGridDataContext.UpdateAction action)
        {
            Application.Current.Dispatcher.Invoke(new Action(() =>
            {
                // After a collapse the saved selection may be hidden, and restoring it through
                // SelectedObject would expand its ancestors again, undoing the collapse; so the
                // selection is left to the list.
                if( action != PipelineTreeDataGridDataContext.UpdateAction.Collapse )
                {
                    SelectedObject = m_savedSelection;
                }

                // Measure FirstColumn size and work out if need to change the width of that column
                Typeface typeface = new Typeface(listView.FontFamily, listView.FontStyle,
                                                 listView.FontWeight, listView.FontStretch);
                double newColumnWidth = 0.0;

                foreach( PipelineTreeDataGridRow row in m_treeGrid.PipelineTree )
                {
                    FormattedText width = new FormattedText(row.Name, System.Globalization.CultureInfo.CurrentCulture,
                                                            FlowDirection.LeftToRight, typeface, listView.FontSize,
                                                            listView.Foreground);
                    // For example, a row at Level 2 whose text measures 120 pixels counts as 136
                    // pixels.
                    double rowWidth = width.Width + (row.Level * 8);    // HACK: allow 8 pixels for indentation space

                    if( newColumnWidth < rowWidth )
                    {
                        newColumnWidth = rowWidth;
                    }
                }

                // Apply to First Column
                try
                {
                    (listView.View as GridView).Columns[0].Width = Math.Max(MIN_COLUMN_WIDTH, listView.ActualWidth - SIMULATE_MENU_WIDTH);
                }
                catch { }

                // Note that the do not enable message is clear to re-enable
                this.IsEnabled = true;

                // The cursor override is application-wide, so it is only cleared here when this
                // control set it while the mouse was over the list.
                if( m_mouseOver )
                {
                    Mouse.OverrideCursor = null;
                }
            }));
        }

        private void TreeGrid_Updating(object sender, PipelineTreeDataGridDataContext.UpdateAction action)
        {
            Application.Current.Dispatcher.Invoke(new Action(() =>
            {
                // The selection is captured as the underlying object, not the row, because the
                // rebuild replaces every row object.
                m_savedSelection = SelectedObject;
                this.IsEnabled = false;

                if( m_mouseOver )
                {
                    Mouse.OverrideCursor = Cursors.Wait;
                }
            }));
        }

        /// <summary>
        /// Depth-first search of the visual tree that returns the first ScrollViewer below obj, or
        /// null if there is none.
        /// </summary>
        private ScrollViewer FindScrollViewer( DependencyObject obj )
        {
            ScrollViewer viewer = null;

            for( int index = 0; index < VisualTreeHelper.GetChildrenCount(obj); ++index )
            {
                DependencyObject child = VisualTreeHelper.GetChild(obj, index);

                if( child is ScrollViewer )
                {
                    viewer = child as ScrollViewer;
                    break;
                }
                else
                {
                    viewer = FindScrollViewer(child);

                    if( viewer != null )
                    {
                        break;
                    }
                }
            }

            return viewer;
        }

        private void CheckBox_Click(object sender, RoutedEventArgs e)
        {
            // The sender's DataContext must be a PipelineTreeDataGridRow; ExpandTree and
            // CollapseTree dereference it without a null check.
            ToggleButton button = e.Source as ToggleButton;
            PipelineTreeDataGridRow obj = button.DataContext as PipelineTreeDataGridRow;

            if( button.IsChecked == true )
            {
                // Expander pressed
                m_treeGrid.ExpandTree(obj);

                if( obj.Children.Count > 0 )
                {
                    // Scrolls from child min(10, count - 1) back to child 0; with 4 children the
                    // indexes are 3, 2, 1, 0. Ending on the first child leaves up to 11 newly
                    // shown children in view below the expanded row.
                    for( int index = Math.Min(10, obj.Children.Count - 1); index >= 0; index-- )
                    {
                        listView.ScrollIntoView(obj.Children[index]);
                    }
                }
            }
            else if( button.IsChecked == false )
            {
                // Collapser pressed
                m_treeGrid.CollapseTree(obj);
            }

            // Remeasure FirstColumn size and apply
            GridView gridView = listView.View as GridView;

            // The same width formula as the Updated handler, so the value column keeps its share
            // after the row count changes.
            if(gridView != null && gridView.Columns.Count > 0)
            {
                gridView.Columns[0].Width = Math.Max(MIN_COLUMN_WIDTH, listView.ActualWidth - SIMULATE_MENU_WIDTH);
            }
        }

        private void ListViewItem_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            var item = sender as ListViewItem;

            if( item != null )
            {
                DependencyObject original = e.OriginalSource as DependencyObject;

                // Walks up from the clicked element; clicks that land in a CheckBox (the expander
                // or the enable box) or on a text Run are left to those elements and do not change
                // the selection.
                while( original != null && !(original is CheckBox) && !(original is System.Windows.Documents.Run) )
                {
                    original = VisualTreeHelper.GetParent(original);
                }

                if( original == null || (!(original is CheckBox) && !(original is System.Windows.Documents.Run)) )
                {
                    PipelineTreeDataGridRow row = item.DataContext as PipelineTreeDataGridRow;
                    SelectedRow = row;

                    if( SelectedItemChanged != null )
                    {
                        // Fires even when the clicked row is already selected.
                        SelectedItemChanged.Invoke(this, Selection);
                    }
                }
            }
        }

        private void listView_KeyDown(object sender, KeyEventArgs e)
        {
            // E and numpad + expand the selected row and all its descendants; C and numpad -
            // collapse it. Marking the key handled keeps the ListView from also processing it.
            if( e.Key == Key.E || e.Key == Key.Add )
            {
                Expand(SelectedRow, true);
                e.Handled = true;
            }
            else if( e.Key == Key.C || e.Key == Key.Subtract )
            {
                Collapse(SelectedRow);
                e.Handled = true;
            }
        }

        private void listView_MouseEnter(object sender, MouseEventArgs e)
        {
            m_mouseOver = true;

            // A rebuild may still be running with the control disabled, so entering the list
            // during it shows the wait cursor that Updating set only while the mouse was over the
            // list.
            if( !this.IsEnabled )
            {
                Mouse.OverrideCursor = Cursors.Wait;
            }
        }

        private void listView_MouseLeave(object sender, MouseEventArgs e)
        {
            m_mouseOver = false;

            if( !this.IsEnabled )
            {
                Mouse.OverrideCursor = null;
            }
        }

        private void listView_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            // The empty catch drops any exception from the lookup, such as when the view is not a
            // GridView or has no columns yet.
            try
            {
                (listView.View as GridView).Columns[0].Width = Math.Max(MIN_COLUMN_WIDTH, listView.ActualWidth - SIMULATE_MENU_WIDTH);
            }
            catch { }
        }

        private void SimulatePipelineMenu_Click(object sender, RoutedEventArgs e)
        {
            MenuItem menu = sender as MenuItem;

            if( menu != null )
            {
                // Only rows carry a Name to report; menu items with any other DataContext raise
                // nothing.
                PipelineTreeDataGridRow obj = menu.DataContext as PipelineTreeDataGridRow;

                if( obj != null )
                {
                    SimulateEvent?.Invoke(this, obj.Name, false);
                }
            }
        }

        private void SimulateToEndMenu_Click(object sender, RoutedEventArgs e)
        {
            MenuItem menu = sender as MenuItem;

            if( menu != null )
            {
                PipelineTreeDataGridRow obj = menu.DataContext as PipelineTreeDataGridRow;

                if( obj != null )
                {
                    SimulateEvent?.Invoke(this, obj.Name, true);
                }
            }
        }

        /// <summary>
        /// Width in pixels reserved for the value column added in listView_Loaded.
        /// </summary>
        private const int SIMULATE_MENU_WIDTH = 75;
        private const int MIN_COLUMN_WIDTH = 10;

        private PipelineTreeDataGridDataContext m_treeGrid;
        /// <summary>
        /// Holds the selected object between Updating and Updated; it is an object rather than a
        /// row because rows are recreated on each rebuild.
        /// </summary>
        private object m_savedSelection;
        /// <summary>
        /// Set by the mouse enter and leave handlers so that Updating and Updated only change the
        /// application-wide cursor while the pointer is over the list.
        /// </summary>
        private bool m_mouseOver;
        private NameValuePairCollection<ChromatixFramework.ISPBlockModule[]> m_pipelines;
    }
}
