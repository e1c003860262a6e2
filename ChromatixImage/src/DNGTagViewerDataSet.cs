/*
 * Holds the rows of the DNG tag viewer in a typed DataSet of two fixed tables. Both constructors
 * call InitClass, which creates the two tables and adds them to Tables. The deserializing
 * constructor does this before GetSerializationData reads rows back, because the schema is left
 * out of serialized data and the tables must already exist. Rows enter through the Add…Row
 * methods, whose value arrays follow the column order set in each table constructor.
 */
using System;
using System.Data;
using System.Runtime.Serialization;

namespace RalnoZa
{
    /// <summary>
    /// Typed data set behind the DNG tag viewer: TagTable holds one row per IFD entry (the entry
    /// itself in IFD), TagDataTable the values of the selected entry.
    /// </summary>
    [Serializable]
    public class DNGTagViewerDataSet : DataSet
    {
        TagTableDataTable m_tagTable;
        TagDataTableDataTable m_tagDataTable;

        public DNGTagViewerDataSet()
        {
            InitClass();
        }

        /// <summary>
        /// Deserializing: the tables are built here and only their rows are read back.
        /// </summary>
        protected DNGTagViewerDataSet(SerializationInfo info, StreamingContext context)
            : base(info, context, false)
        {
            InitClass();
            // Must come after InitClass, because the rows read here go into the tables that
            // InitClass has just created.
            GetSerializationData(info, context);
        }

        void InitClass()
        {
            DataSetName = "DNGTagViewerDataSet";
            m_tagTable = new TagTableDataTable();
            m_tagDataTable = new TagDataTableDataTable();
            Tables.Add(m_tagTable);
            Tables.Add(m_tagDataTable);
        }

        public override SchemaSerializationMode SchemaSerializationMode
        {
            // The schema is not written when the set is serialized, so a deserialized set depends
            // on InitClass rebuilding the same two tables and their columns.
            get { return SchemaSerializationMode.ExcludeSchema; }
        }

        public TagTableDataTable TagTable
        {
            get { return m_tagTable; }
        }

        public TagDataTableDataTable TagDataTable
        {
            get { return m_tagDataTable; }
        }

        [Serializable]
        public class TagTableDataTable : DataTable
        {
            public TagTableDataTable()
                : base("TagTable")
            {
                Columns.Add("Collection", typeof(string));
                Columns.Add("Tag", typeof(ushort));
                Columns.Add("Hex", typeof(string));
                Columns.Add("Name", typeof(string));
                Columns.Add("Type", typeof(string));
                Columns.Add("Count", typeof(uint));
                Columns.Add("Description", typeof(string));
                // Typed as object so it can carry the IFD entry itself rather than a text form of
                // it.
                Columns.Add("IFD", typeof(object));
            }

            protected TagTableDataTable(SerializationInfo info, StreamingContext context)
                : base(info, context)
            {
            }

            public TagTableRow AddTagTableRow(string collection, ushort tag, string hex, string name, string type,
                                              uint count, string description, object ifd)
            {
                // The cast holds because NewRowFromBuilder below makes every new row of this table
                // a TagTableRow.
                TagTableRow row = (TagTableRow)NewRow();
                // Values are matched to columns by position: collection goes to Collection, tag to
                // Tag, and so on down to ifd in IFD. Adding or reordering a column in the
                // constructor means changing this array the same way.
                row.ItemArray = new object[] { collection, tag, hex, name, type, count, description, ifd };
                Rows.Add(row);
                return row;
            }

            protected override DataTable CreateInstance()
            {
                // Copies made through CreateInstance are again this typed table rather than a
                // plain DataTable.
                return new TagTableDataTable();
            }

            protected override Type GetRowType()
            {
                return typeof(TagTableRow);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                // Together with GetRowType, this makes every row of the table a TagTableRow, so
                // callers can read IFD through the typed property.
                return new TagTableRow(builder);
            }
        }

        public class TagTableRow : DataRow
        {
            internal TagTableRow(DataRowBuilder builder)
                : base(builder)
            {
            }

            public object IFD { get { return this["IFD"]; } set { this["IFD"] = value; } }
        }

        [Serializable]
        public class TagDataTableDataTable : DataTable
        {
            public TagDataTableDataTable()
                : base("TagDataTable")
            {
                Columns.Add("Index", typeof(int));
                Columns.Add("Value", typeof(string));
                Columns.Add("Hex", typeof(string));
                Columns.Add("Char", typeof(string));
                Columns.Add("Numerator", typeof(string));
                Columns.Add("Denominator", typeof(string));
            }

            protected TagDataTableDataTable(SerializationInfo info, StreamingContext context)
                : base(info, context)
            {
            }

            public DataRow AddTagDataTableRow(int index, string value, string hex, string character,
                                              string numerator, string denominator)
            {
                // This table overrides neither GetRowType nor NewRowFromBuilder, so its rows are
                // plain DataRow objects and are returned as such.
                DataRow row = NewRow();
                row.ItemArray = new object[] { index, value, hex, character, numerator, denominator };
                Rows.Add(row);
                return row;
            }

            protected override DataTable CreateInstance()
            {
                return new TagDataTableDataTable();
            }
        }
    }
}
