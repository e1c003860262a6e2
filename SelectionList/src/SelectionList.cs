/*
 * A WPF control that lets the user move items between an available list and a selected list. It is
 * backed by a typed data set with a master ItemsTable plus AvailableItemsTable and
 * SelectedItemsTable, whose rows carry an item's name and its position in ItemsTable. SelectItem
 * and UnselectItem move one item by that position: each removes it from both side tables and
 * inserts it in position order. The public properties and the Add and Remove buttons go through
 * these two methods, while Add All and Remove All rebuild the side tables wholesale. The data set
 * is only reached once the control is loaded, so property values set earlier are held in fields
 * and replayed in the Loaded handler.
 */
using System;
using System.Data;
using System.Windows;
using System.Windows.Input;
using System.Windows.Controls;
using System.ComponentModel;
using System.Collections.Generic;

namespace RalnoZa
{
    /// <summary>
    /// Interaction logic for SelectionList.xaml
    /// </summary>
    public partial class SelectionList : UserControl
    {
        public SelectionList()
        {
            m_items             = null;
            m_selectedItemNames = null;
            m_selectedItemIndexes = null;
            InitializeComponent();
        }

        /// <summary>
        /// Stays null until the first Loaded event outside design mode; every property checks it to
        /// choose between working on the tables and deferring the value.
        /// </summary>
        SelectionListDataSet    m_dataSet;
        /// <summary>
        /// Pending values set before load; null means nothing is pending, and each is cleared once
        /// replayed in UserControl_Loaded.
        /// </summary>
        string[]                m_items;
        string[]                m_selectedItemNames;
        int[]                   m_selectedItemIndexes;

        /// <summary>
        /// Reads ItemsTable positions from SelectedItemsTable in its row order, which SelectItem
        /// keeps ascending; before load it returns an empty array even when a value is pending.
        /// </summary>
        public int[] SelectedItemIndexes
        {
            get
            {
                var        itemIndexes  = new List<int>();

                if (m_dataSet != null)
                {
                    foreach(var item in m_dataSet.SelectedItemsTable.Rows)
                    {
                        itemIndexes.Add(((SelectionListDataSet.SelectedItemsTableRow)item).ItemsTableIndex);
                    }
                }

                return itemIndexes.ToArray();
            }

            // Walks every ItemsTable position, selecting those listed and unselecting the rest, so
            // the value replaces the selection rather than adding to it. Out-of-range or repeated
            // values have no extra effect. Example: with 4 items, {2, 0, 9} leaves 0 and 2
            // selected and 1 and 3 available. A null value throws here, since Array.Exists rejects
            // a null array.
            set
            {
                if (m_dataSet != null)
                {
                    for (int ii = 0; ii < m_dataSet.ItemsTable.Rows.Count; ii++)
                    {
                        if (Array.Exists(value, x => x == ii))
                        {
                            SelectItem(ii);
                        }
                        else
                        {
                            UnselectItem(ii);
                        }
                    }
                }
                else
                {
                    // Held until load; a later assignment before load overwrites it.
                    m_selectedItemIndexes = value;
                }
            }
        }

        public string[] SelectedItemNames
        {
            get
            {
                var itemNames = new List<string>();

                if (m_dataSet != null)
                {
                    foreach (var item in m_dataSet.SelectedItemsTable.Rows)
                    {
                        itemNames.Add(((SelectionListDataSet.SelectedItemsTableRow)item).Name);
                    }
                }

                return itemNames.ToArray();
            }

            set
            {
                if (m_dataSet != null)
                {
                    for (int ii = 0; ii < m_dataSet.ItemsTable.Rows.Count; ii++)
                    {
                        var    row = m_dataSet.ItemsTable.Rows[ii] as SelectionListDataSet.ItemsTableRow;
                        // Matching is by exact name, so every item sharing a listed name is
                        // selected.
                        if (Array.Exists(value, x => x == row.Name))
                        {
                            SelectItem(ii);
                        }
                        else
                        {
                            UnselectItem(ii);
                        }
                    }
                }
                else
                {
                    m_selectedItemNames = value;
                }
            }
        }

        public string[] Items
        {
            get
            {
                var itemNames = new List<string>();

                if (m_dataSet != null)
                {
                    foreach (var item in m_dataSet.ItemsTable.Rows)
                    {
                        itemNames.Add(((SelectionListDataSet.ItemsTableRow)item).Name);
                    }
                }

                return itemNames.ToArray();
            }

            set
            {
                if (m_dataSet != null)
                {
                    // All three tables are emptied so no side row keeps a position from the old
                    // list.
                    m_dataSet.AvailableItemsTable.Rows.Clear();
                    m_dataSet.SelectedItemsTable.Rows.Clear();
                    m_dataSet.ItemsTable.Rows.Clear();

                    int    index = 0;

                    foreach (var itemName in value)
                    {
                        m_dataSet.ItemsTable.AddItemsTableRow(itemName);
                        // UnselectItem places each new item in AvailableItemsTable, so a fresh
                        // list starts with nothing selected; index tracks the ItemsTable position
                        // of the row just added.
                        UnselectItem(index++);
                    }
                }
                else
                {
                    m_items = value;
                }
            }
        }

        /// <summary>
        /// Add All needs at least one available row, Add and Remove need a highlighted row in their
        /// grid, and Remove All needs at least one selected row.
        /// </summary>
        void UpdateButtons()
        {
            AddAllButton.IsEnabled      = (AvailableItemsDataGrid.Items.Count > 0);
            AddButton.IsEnabled         = (AvailableItemsDataGrid.SelectedItems.Count > 0);
            RemoveButton.IsEnabled      = (SelectedItemsDataGrid.SelectedItems.Count > 0);
            RemoveAllButton.IsEnabled   = (SelectedItemsDataGrid.Items.Count > 0);
        }

        private void SelectedItemsDataGrid_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            UpdateButtons();
        }

        private void AvailableItemsDataGrid_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            UpdateButtons();
        }

        private void AvailableItemsDataGrid_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // The click handlers ignore their arguments, so passing null is enough to reuse them
            // for a double-click.
            AddButton_Click(null, null);
        }

        private void SelectedItemsDataGrid_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            RemoveButton_Click(null, null);
        }

        void RemoveItem(int index)
        {
            // Rows.Find searches each table by its primary key using the ItemsTable position; a
            // missing row is skipped, so an item in neither table is left untouched.
            DataRow row = m_dataSet.SelectedItemsTable.Rows.Find(index);
            if (row != null)
            {
                m_dataSet.SelectedItemsTable.Rows.Remove(row);
            }
            row = m_dataSet.AvailableItemsTable.Rows.Find(index);
            if (row != null)
            {
                m_dataSet.AvailableItemsTable.Rows.Remove(row);
            }
        }

        /// <summary>
        /// Moves one item to SelectedItemsTable at the spot that keeps rows ordered by
        /// ItemsTableIndex. Removing it first means an item is never in both tables or listed
        /// twice. Example: selected positions 1, 4, 7 and index 5 give insertIndex 2, so the list
        /// becomes 1, 4, 5, 7. Out-of-range indexes are ignored, and any exception is caught and
        /// dropped.
        /// </summary>
        void SelectItem(int index)
        {
            try
            {
                if (index >= 0 && index < m_dataSet.ItemsTable.Rows.Count)
                {
                    RemoveItem(index);

                    var item = m_dataSet.ItemsTable.Rows[index] as SelectionListDataSet.ItemsTableRow;

                    int insertIndex = 0;
                    foreach (SelectionListDataSet.SelectedItemsTableRow selectedItemRow in m_dataSet.SelectedItemsTable.Rows)
                    {
                        if (selectedItemRow.ItemsTableIndex > index)
                        {
                            break;
                        }
                        insertIndex++;
                    }

                    var row = m_dataSet.SelectedItemsTable.NewSelectedItemsTableRow();
                    row.ItemsTableIndex = index;
                    row.Name = item.Name;
                    m_dataSet.SelectedItemsTable.Rows.InsertAt(row, insertIndex);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Mirror of SelectItem for AvailableItemsTable, which it also keeps in ItemsTable order.
        /// </summary>
        void UnselectItem(int index)
        {
            try
            {
                if (index >= 0 && index < m_dataSet.ItemsTable.Rows.Count)
                {
                    RemoveItem(index);
                    var item = m_dataSet.ItemsTable.Rows[index] as SelectionListDataSet.ItemsTableRow;

                    int insertIndex = 0;
                    foreach (SelectionListDataSet.AvailableItemsTableRow row in m_dataSet.AvailableItemsTable.Rows)
                    {
                        if (row.ItemsTableIndex > index)
                        {
                            break;
                        }
                        insertIndex++;
                    }

                    var availableItemRow = m_dataSet.AvailableItemsTable.NewAvailableItemsTableRow();
                    availableItemRow.ItemsTableIndex = index;
                    availableItemRow.Name = item.Name;
                    m_dataSet.AvailableItemsTable.Rows.InsertAt(availableItemRow, insertIndex);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Rebuilds both tables directly instead of calling SelectItem per item; rows are appended
        /// in ItemsTable order, so the ordering SelectItem relies on still holds.
        /// </summary>
        private void AddAllButton_Click(object sender, RoutedEventArgs e)
        {
            m_dataSet.SelectedItemsTable.Rows.Clear();
            m_dataSet.AvailableItemsTable.Rows.Clear();

            int     index = 0;
            foreach (SelectionListDataSet.ItemsTableRow item in m_dataSet.ItemsTable.Rows)
            {
                m_dataSet.SelectedItemsTable.AddSelectedItemsTableRow(item.Name, index++);
            }

            UpdateButtons();
        }

        private void AddButton_Click(object sender, RoutedEventArgs e)
        {
            // Positions are copied out first because SelectItem removes rows from the table this
            // grid shows, which would change SelectedItems while it is being read.
            var itemsTableIndexes = new List<int>();

            for (int ii = 0; ii < AvailableItemsDataGrid.SelectedItems.Count; ii++)
            {
                var row = (AvailableItemsDataGrid.SelectedItems[ii] as DataRowView).Row as SelectionListDataSet.AvailableItemsTableRow;
                itemsTableIndexes.Add(row.ItemsTableIndex);
            }

            AvailableItemsDataGrid.SelectedItems.Clear();

            for (int ii = 0; ii < itemsTableIndexes.Count; ii++)
            {
                SelectItem(itemsTableIndexes[ii]);
            }
            UpdateButtons();
        }

        private void RemoveButton_Click(object sender, RoutedEventArgs e)
        {
            // Positions are copied out first for the same reason as in AddButton_Click, since
            // UnselectItem removes rows from SelectedItemsTable.
            var itemsTableIndexes = new List<int>();

            for (int ii = 0; ii < SelectedItemsDataGrid.SelectedItems.Count; ii++)
            {
                var row = (SelectedItemsDataGrid.SelectedItems[ii] as DataRowView).Row as SelectionListDataSet.SelectedItemsTableRow;
                itemsTableIndexes.Add(row.ItemsTableIndex);
            }

            SelectedItemsDataGrid.SelectedItems.Clear();

            for (int ii = 0; ii < itemsTableIndexes.Count; ii++)
            {
                UnselectItem(itemsTableIndexes[ii]);
            }
            UpdateButtons();
        }

        /// <summary>
        /// Same rebuild as AddAllButton_Click, with every item going to AvailableItemsTable.
        /// </summary>
        private void RemoveAllButton_Click(object sender, RoutedEventArgs e)
        {
            m_dataSet.SelectedItemsTable.Rows.Clear();
            m_dataSet.AvailableItemsTable.Rows.Clear();

            int     index = 0;
            foreach (SelectionListDataSet.ItemsTableRow item in m_dataSet.ItemsTable.Rows)
            {
                m_dataSet.AvailableItemsTable.AddAvailableItemsTableRow(item.Name, index++);
            }

            UpdateButtons();
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // Only the first load outside the designer hooks up the data set; later Loaded events
            // leave the current tables alone.
            if (m_dataSet == null && !DesignerProperties.GetIsInDesignMode(this))
            {
                // FindResource throws if no resource with this key is reachable, and the as cast
                // yields null if the resource is of another type.
                SelectionListDataSet    ds = FindResource("dataSet") as SelectionListDataSet;

                // The data set is hooked up here since WPF creates a new instance
                //  of the user control object when a user control is reparented.
                m_dataSet = ds;

                // Items is replayed first so that names and indexes are matched against the new
                // list. Indexes come last, and because that setter resets every row, pending
                // indexes override pending names.
                if (m_items != null)
                {
                    Items = m_items;
                    m_items = null;
                }

                if (m_selectedItemNames != null)
                {
                    SelectedItemNames = m_selectedItemNames;
                    m_selectedItemNames = null;
                }

                if (m_selectedItemIndexes != null)
                {
                    SelectedItemIndexes = m_selectedItemIndexes;
                    m_selectedItemIndexes = null;
                }

                UpdateButtons();
            }
        }
    }
}
