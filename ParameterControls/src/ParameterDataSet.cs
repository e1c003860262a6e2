/*
 * Builds in code a DataSet of three typed tables whose rows come out as their own row classes.
 * Each table overrides NewRowFromBuilder so that NewRow, which DataTable routes through that
 * override, creates the matching row type, and GetRowType reports the same type. InfoDataTable and
 * EnumDataTable share NameValueTable, which adds two string columns, Name and Value, and gives the
 * rows typed accessors for them.
 */
using System;
using System.Collections;
using System.Data;

namespace RalnoZa
{
    /// <summary>
    /// The tables the parameter grids and the parameter viewer bind to: HeaderDataGridTable (its
    /// columns are built by ParameterDataGrid for the parameters shown), InfoDataTable (property
    /// name and value, keyed by name) and EnumDataTable (enum name and value).
    /// </summary>
    public class ParameterDataSet : DataSet
    {
        public ParameterDataSet()
        {
            DataSetName = "ParameterDataSet";
            HeaderDataGridTable = new HeaderDataGridTableDataTable();
            InfoDataTable = new InfoDataTableDataTable();
            EnumDataTable = new EnumDataTableDataTable();
            // A DataTable can belong to only one DataSet, so these tables are created fresh for
            // each set rather than shared.
            Tables.Add(HeaderDataGridTable);
            Tables.Add(InfoDataTable);
            Tables.Add(EnumDataTable);
        }

        public HeaderDataGridTableDataTable HeaderDataGridTable { get; private set; }
        public InfoDataTableDataTable InfoDataTable { get; private set; }
        public EnumDataTableDataTable EnumDataTable { get; private set; }

        /// <summary>
        /// Starts with no columns. Enumerating it walks its Rows directly.
        /// </summary>
        public class HeaderDataGridTableDataTable : DataTable, IEnumerable
        {
            public HeaderDataGridTableDataTable() : base("HeaderDataGridTable")
            {
            }

            public HeaderDataGridTableRow NewHeaderDataGridTableRow()
            {
                // The cast holds because NewRow builds the row through NewRowFromBuilder below.
                // The new row has the columns present at this call and is not added until
                // AddHeaderDataGridTableRow.
                return (HeaderDataGridTableRow)NewRow();
            }

            public void AddHeaderDataGridTableRow(HeaderDataGridTableRow row)
            {
                Rows.Add(row);
            }

            public IEnumerator GetEnumerator()
            {
                return Rows.GetEnumerator();
            }

            protected override Type GetRowType()
            {
                return typeof(HeaderDataGridTableRow);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new HeaderDataGridTableRow(builder);
            }
        }

        public class HeaderDataGridTableRow : DataRow
        {
            internal HeaderDataGridTableRow(DataRowBuilder builder) : base(builder)
            {
            }
        }

        public class InfoDataTableDataTable : NameValueTable<InfoDataTableRow>
        {
            public InfoDataTableDataTable() : base("InfoDataTable")
            {
                // The columns already exist here because the base constructor has run. With Name
                // as primary key, adding a second row whose name is already present throws a
                // ConstraintException.
                PrimaryKey = new DataColumn[] { Columns["Name"] };
            }

            public InfoDataTableRow AddInfoDataTableRow(string name, string value)
            {
                return AddRow(name, value);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new InfoDataTableRow(builder);
            }
        }

        public class InfoDataTableRow : NameValueRow
        {
            internal InfoDataTableRow(DataRowBuilder builder) : base(builder)
            {
            }
        }

        public class EnumDataTableDataTable : NameValueTable<EnumDataTableRow>
        {
            /// <summary>
            /// No key is set, so two rows may share a name.
            /// </summary>
            public EnumDataTableDataTable() : base("EnumDataTable")
            {
            }

            public EnumDataTableRow AddEnumDataTableRow(string name, string value)
            {
                return AddRow(name, value);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new EnumDataTableRow(builder);
            }
        }

        public class EnumDataTableRow : NameValueRow
        {
            internal EnumDataTableRow(DataRowBuilder builder) : base(builder)
            {
            }
        }

        /// <summary>
        /// A table of two string columns, Name and Value, whose rows are of type TRow.
        /// </summary>
        public abstract class NameValueTable<TRow> : DataTable, IEnumerable where TRow : NameValueRow
        {
            protected NameValueTable(string name) : base(name)
            {
                Columns.Add("Name", typeof(string));
                Columns.Add("Value", typeof(string));
            }

            /// <summary>
            /// Rows.Add throws when the row breaks a constraint of the table, such as a duplicate
            /// key in InfoDataTable, and the row is then not added.
            /// </summary>
            protected TRow AddRow(string name, string value)
            {
                // The cast needs the derived table to override NewRowFromBuilder to create a TRow.
                // Without that override NewRow yields a plain DataRow and this line throws.
                TRow row = (TRow)NewRow();
                row.Name = name;
                row.Value = value;
                Rows.Add(row);
                return row;
            }

            public IEnumerator GetEnumerator()
            {
                return Rows.GetEnumerator();
            }

            protected override Type GetRowType()
            {
                // Tells DataTable which row class the table holds. It must agree with the type
                // that NewRowFromBuilder creates.
                return typeof(TRow);
            }
        }

        public abstract class NameValueRow : DataRow
        {
            protected NameValueRow(DataRowBuilder builder) : base(builder)
            {
            }

            public string Name
            {
                // The as cast reads a column that holds DBNull as null instead of throwing. Value
                // reads the same way.
                get { return this["Name"] as string; }
                set { this["Name"] = value; }
            }

            public string Value
            {
                get { return this["Value"] as string; }
                set { this["Value"] = value; }
            }
        }
    }
}
