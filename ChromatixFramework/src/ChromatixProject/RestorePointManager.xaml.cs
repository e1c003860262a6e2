/*
 * Window that lists restore points and deletes them. The constructor copies the given restore
 * points. Each time the list raises Loaded, they are added to the RestorePointListDataContext
 * taken from the window's DataContext. Deletion goes through Delete, triggered by clicking a row's
 * image or by pressing Delete over selected rows. A row is removed from the context and from the
 * kept list only after the project reports success.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

using System.Collections.Generic;

using RalnoZa;
using RALNOZA.WPF.Controls;

namespace ChromatixFramework.ChromatixProject
{
    public partial class RestorePointManager : QWindow
    {
        private bool m_loaded;
        private Project m_project;
        private RestorePointListDataContext m_context;
        /// <summary>
        /// Restore points still to be shown; successful deletions remove entries here so a later
        /// Loaded does not add them again.
        /// </summary>
        private List<ValueStoreInfo> m_info;

        public RestorePointManager(Project project, ValueStoreInfo[] info)
        {
            InitializeComponent();
            m_project = project;
            m_info = new List<ValueStoreInfo>();
            m_info.AddRange(info);
        }

        /// <summary>
        /// Depth first: checks each child, then that child's subtree, and stops at the first
        /// ScrollViewer; returns null when there is none.
        /// </summary>
        public ScrollViewer FindScrollViewer(DependencyObject obj)
        {
            ScrollViewer view = null;
            for (int i = 0; view == null && i < VisualTreeHelper.GetChildrenCount(obj); i++)
            {
                var child = VisualTreeHelper.GetChild(obj, i);
                if (child != null && child is ScrollViewer)
                {
                    view = child as ScrollViewer;
                }
                if (view == null)
                    view = FindScrollViewer(child);
            }
            return view;
        }

        private void RestorePointList_Loaded(object sender, RoutedEventArgs e)
        {
            // The context is fetched and given its parent only on the first Loaded, but the
            // restore points are added on every Loaded.
            if (!m_loaded)
            {
                m_context = DataContext as RestorePointListDataContext;
                m_context.Parent = RestorePointList;
                m_loaded = true;
            }
            foreach (ValueStoreInfo info in m_info)
            {
                m_context.AddRestorePoint(info);
            }
        }

        /// <summary>
        /// With verify set, asks for confirmation showing the name and date; without it, the caller
        /// has already confirmed. DeleteRestorePoint reports failure through its return value and
        /// error text, which is shown, and then nothing is removed. A null row does nothing.
        /// </summary>
        private void Delete(RestorePointListDataGridRow row, bool verify)
        {
            if (row != null)
            {
                MessageResultType result = MessageResultType.OK;
                if (verify)
                {
                    string message = "Are you sure you want to delete the restore point?:";
                    message += "\n" + row.Info.Name + " - " + row.Info.Date.ToString();
                    result = Message.Show(message, "Delete Restore Point", MessageButtonTypes.OKCancel, MessageType.Warning);
                }
                if (result == MessageResultType.OK)
                {
                    string error = "";
                    if (m_project.DeleteRestorePoint(row.Info, out error))
                    {
                        m_context.RemoveRestorePoint(row);
                        m_info.Remove(row.Info);
                    }
                    else
                    {
                        Message.Show("Failed to delete restore point: " + row.Info.Name + "\nError: " + error);
                    }
                }
            }
        }

        private void Close_MouseDown(object sender, MouseButtonEventArgs e)
        {
            Image image = sender as Image;
            Delete(image.DataContext as RestorePointListDataGridRow, true);
        }

        private void RestorePointList_CleanUpVirtualizedItem(object sender, CleanUpVirtualizedItemEventArgs e)
        {
            ListViewItem lvi = e.UIElement as ListViewItem;
            if (lvi != null)
            {
                // Makes the recycled item re-evaluate its ItemsSource before the item is reused.
                lvi.InvalidateProperty(ItemsControl.ItemsSourceProperty);
            }
        }

        private void QWindow_MouseDown(object sender, MouseButtonEventArgs e)
        {

        }

        private void TextBlock_MouseDown(object sender, MouseButtonEventArgs e)
        {

        }

        private void TextBox_PreviewKeyDown(object sender, KeyEventArgs e)
        {

        }

        /// <summary>
        /// Depth first, matching the exact runtime type, so subclasses of type are not found;
        /// returns the first match or null.
        /// </summary>
        private DependencyObject FindChild(DependencyObject parent, Type type)
        {
            DependencyObject child = null;
            int count = VisualTreeHelper.GetChildrenCount(parent);
            for (int i = 0; child == null && i < count; i++)
            {
                DependencyObject c = VisualTreeHelper.GetChild(parent, i);
                if (c.GetType() == type)
                {
                    child = c;
                }
                else
                {
                    child = FindChild(c, type);
                }
            }
            return child;
        }

        /// <summary>
        /// As a preview handler it sees the click before the item's own handling. A click strictly
        /// inside the item's first Image clears the selection and deletes that row after
        /// confirmation. Other clicks pass through.
        /// </summary>
        private void RestorePointViewItem_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            ListViewItem listViewItem = sender as ListViewItem;
            if (listViewItem != null)
            {
                DependencyObject obj = FindChild(listViewItem, typeof(Image));
                if (obj != null)
                {
                    Image image = obj as Image;
                    Point point = e.GetPosition(image as IInputElement);
                    // Position is relative to the image; a point on an edge counts as outside.
                    if (point.X > 0 && point.X < image.Width && point.Y > 0 && point.Y < image.Height)
                    {
                        RestorePointList.SelectedIndex = -1;
                        Delete(image.DataContext as RestorePointListDataGridRow, true);
                    }
                }
            }
        }

        private void RestorePointViewItem_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Delete && RestorePointList.SelectedItems.Count > 0)
            {
                string message = "Are you sure you want to delete the following restore points?:";
                // Selected rows are copied into a list, and one confirmation covers the whole
                // batch; each row is then deleted without asking again. The loop over the
                // selection finishes before any row is removed.
                List<RestorePointListDataGridRow> rows = new List<RestorePointListDataGridRow>();
                foreach (RestorePointListDataGridRow row in RestorePointList.SelectedItems)
                {
                    rows.Add(row);
                    message += "\n" + row.Info.Name + " - " + row.Info.Date.ToString();
                }
                MessageResultType result = Message.Show(message, "Delete Restore Point(s)", MessageButtonTypes.OKCancel, MessageType.Warning);
                if (result == MessageResultType.OK)
                {
                    foreach (RestorePointListDataGridRow row in rows)
                        Delete(row, false);
                }
            }
        }
    }
}
