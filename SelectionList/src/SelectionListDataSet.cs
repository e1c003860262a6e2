// SelectionListDataSet: the typed data set behind SelectionList.xaml (its "dataSet" resource).
// It holds the tables, rows and methods SelectionList calls. ItemsTable lists every entry;
// SelectedItemsTable and AvailableItemsTable hold each entry's name with its ItemsTable position,
// keyed by that position (Rows.Find).
using System;
using System.Data;

namespace RalnoZa
{
    /// <summary>
    /// The constructor creates the three tables and adds them to Tables, so each typed property
    /// returns the same instance found in Tables, in the order ItemsTable, SelectedItemsTable,
    /// AvailableItemsTable.
    /// </summary>
    public class SelectionListDataSet : DataSet
    {
        public SelectionListDataSet()
        {
            DataSetName = "SelectionListDataSet";
            ItemsTable = new ItemsTableDataTable();
            SelectedItemsTable = new SelectedItemsTableDataTable();
            AvailableItemsTable = new AvailableItemsTableDataTable();
            Tables.Add(ItemsTable);
            Tables.Add(SelectedItemsTable);
            Tables.Add(AvailableItemsTable);
        }

        /// <summary>
        /// Set only by the constructor, so the property and the Tables entry cannot drift apart.
        /// </summary>
        public ItemsTableDataTable ItemsTable { get; private set; }

        public SelectedItemsTableDataTable SelectedItemsTable { get; private set; }

        public AvailableItemsTableDataTable AvailableItemsTable { get; private set; }

        public class ItemsTableDataTable : DataTable
        {
            public ItemsTableDataTable() : base("ItemsTable")
            {
                // There is no key column, so ItemsTable accepts rows with equal names.
                Columns.Add("Name", typeof(string));
            }

            public ItemsTableRow AddItemsTableRow(string name)
            {
                // The cast relies on NewRowFromBuilder below, which makes every row of this table
                // an ItemsTableRow.
                var row = (ItemsTableRow)NewRow();
                row.Name = name;
                Rows.Add(row);
                return row;
            }

            protected override Type GetRowType() { return typeof(ItemsTableRow); }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new ItemsTableRow(builder); }
        }

        public class ItemsTableRow : DataRow
        {
            internal ItemsTableRow(DataRowBuilder builder) : base(builder) { }

            public string Name
            {
                // The cast throws InvalidCastException when Name holds DBNull.
                get { return (string)this["Name"]; }
                set { this["Name"] = value; }
            }
        }

        /// <summary>
        /// Columns shared by the Selected and Available tables: Name and the ItemsTable position,
        /// which is the primary key.
        /// </summary>
        public abstract class IndexedItemsDataTable : DataTable
        {
            protected IndexedItemsDataTable(string tableName) : base(tableName)
            {
                Columns.Add("Name", typeof(string));
                // Columns.Add returns the new column, so the position column is created and made
                // the primary key in one step; that key is what Rows.Find searches, and it rejects
                // DBNull.
                PrimaryKey = new DataColumn[] { Columns.Add("ItemsTableIndex", typeof(int)) };
            }

            protected DataRow AddIndexedRow(string name, int itemsTableIndex)
            {
                // Valid because each concrete subclass's NewRowFromBuilder creates a subclass of
                // IndexedItemRow.
                var row = (IndexedItemRow)NewRow();
                row.Name = name;
                row.ItemsTableIndex = itemsTableIndex;
                // The key is checked here: adding position 2 twice throws ConstraintException on
                // the second call and leaves one row with that position.
                Rows.Add(row);
                return row;
            }
        }

        public abstract class IndexedItemRow : DataRow
        {
            protected IndexedItemRow(DataRowBuilder builder) : base(builder) { }

            public string Name
            {
                get { return (string)this["Name"]; }
                set { this["Name"] = value; }
            }

            public int ItemsTableIndex
            {
                // Unboxes the stored int; for a row already in Rows, the key column always holds a
                // value.
                get { return (int)this["ItemsTableIndex"]; }
                set { this["ItemsTableIndex"] = value; }
            }
        }

        public class SelectedItemsTableDataTable : IndexedItemsDataTable
        {
            public SelectedItemsTableDataTable() : base("SelectedItemsTable") { }

            /// <summary>
            /// Returns a detached row; the caller fills Name and ItemsTableIndex, and the key is
            /// only checked once the row goes into Rows.
            /// </summary>
            public SelectedItemsTableRow NewSelectedItemsTableRow() { return (SelectedItemsTableRow)NewRow(); }

            public SelectedItemsTableRow AddSelectedItemsTableRow(string name, int itemsTableIndex)
            {
                // The cast holds because this table's NewRowFromBuilder builds
                // SelectedItemsTableRow.
                return (SelectedItemsTableRow)AddIndexedRow(name, itemsTableIndex);
            }

            protected override Type GetRowType() { return typeof(SelectedItemsTableRow); }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new SelectedItemsTableRow(builder); }
        }

        /// <summary>
        /// Adds no members; it gives the selected table its own row type for the casts above.
        /// </summary>
        public class SelectedItemsTableRow : IndexedItemRow
        {
            internal SelectedItemsTableRow(DataRowBuilder builder) : base(builder) { }
        }

        public class AvailableItemsTableDataTable : IndexedItemsDataTable
        {
            public AvailableItemsTableDataTable() : base("AvailableItemsTable") { }

            /// <summary>
            /// Like NewSelectedItemsTableRow, this returns a detached row whose key is checked only
            /// when it is added to Rows.
            /// </summary>
            public AvailableItemsTableRow NewAvailableItemsTableRow() { return (AvailableItemsTableRow)NewRow(); }

            public AvailableItemsTableRow AddAvailableItemsTableRow(string name, int itemsTableIndex)
            {
                return (AvailableItemsTableRow)AddIndexedRow(name, itemsTableIndex);
            }

            protected override Type GetRowType() { return typeof(AvailableItemsTableRow); }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new AvailableItemsTableRow(builder); }
        }

        /// <summary>
        /// Adds no members; it is the available table's own row type for its casts.
        /// </summary>
        public class AvailableItemsTableRow : IndexedItemRow
        {
            internal AvailableItemsTableRow(DataRowBuilder builder) : base(builder) { }
        }
    }
}
