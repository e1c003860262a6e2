/*
 * A typed DataSet with one table, SpectraTypeTable, whose row class reads and writes the five
 * columns as their own types. Both constructors build the table through InitClass. The
 * serialization constructor then reads only rows, because SchemaSerializationMode excludes the
 * schema. The table class overrides the DataTable factory methods so new, copied and deserialized
 * rows are SpectraTypeTableRow.
 */
using System;
using System.Data;
using System.Runtime.Serialization;

namespace RalnoZa
{
    /// <summary>
    /// Typed data set of the Spectra type definitions: one SpectraTypeTable row per field of a
    /// defined type (TagID of the type, FieldID, Type code, Dim1, Dim2).
    /// </summary>
    [Serializable]
    public class MetadataDataSet : DataSet
    {
        SpectraTypeTableDataTable m_spectraTypeTable;

        public MetadataDataSet()
        {
            InitClass();
        }

        /// <summary>
        /// Deserializing: the tables are built here and only their rows are read back.
        /// </summary>
        protected MetadataDataSet(SerializationInfo info, StreamingContext context)
            : base(info, context, false)
        {
            // InitClass must run before GetSerializationData, since the stream carries no schema
            // and its rows can only be read into tables that already exist.
            InitClass();
            GetSerializationData(info, context);
        }

        void InitClass()
        {
            DataSetName = "MetadataDataSet";
            m_spectraTypeTable = new SpectraTypeTableDataTable();
            Tables.Add(m_spectraTypeTable);
        }

        /// <summary>
        /// The schema is the class's own, so only the rows are serialized.
        /// </summary>
        public override SchemaSerializationMode SchemaSerializationMode
        {
            get { return SchemaSerializationMode.ExcludeSchema; }
        }

        public SpectraTypeTableDataTable SpectraTypeTable
        {
            get { return m_spectraTypeTable; }
        }

        [Serializable]
        public class SpectraTypeTableDataTable : DataTable
        {
            public SpectraTypeTableDataTable()
                : base("SpectraTypeTable")
            {
                // The column types set the ranges: TagID, Type, Dim1 and Dim2 hold 0 to 65535,
                // FieldID 0 to 255, and the row properties cast to exactly these types.
                Columns.Add("TagID", typeof(ushort));
                Columns.Add("FieldID", typeof(byte));
                Columns.Add("Type", typeof(ushort));
                Columns.Add("Dim1", typeof(ushort));
                Columns.Add("Dim2", typeof(ushort));
            }

            protected SpectraTypeTableDataTable(SerializationInfo info, StreamingContext context)
                : base(info, context)
            {
            }

            public SpectraTypeTableRow NewSpectraTypeTableRow()
            {
                // The cast holds because NewRowFromBuilder makes every row of this table a
                // SpectraTypeTableRow.
                return (SpectraTypeTableRow)NewRow();
            }

            public void AddSpectraTypeTableRow(SpectraTypeTableRow row)
            {
                // The row must come from this table's NewSpectraTypeTableRow; DataTable throws
                // ArgumentException for a row of another table.
                Rows.Add(row);
            }

            protected override DataTable CreateInstance()
            {
                // The DataTable base calls this when it copies or clones the table, so the copy
                // keeps its typed columns and rows.
                return new SpectraTypeTableDataTable();
            }

            protected override Type GetRowType()
            {
                return typeof(SpectraTypeTableRow);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new SpectraTypeTableRow(builder);
            }
        }

        public class SpectraTypeTableRow : DataRow
        {
            internal SpectraTypeTableRow(DataRowBuilder builder)
                : base(builder)
            {
            }

            /// <summary>
            /// Each getter unboxes the cell to its column type, so a cell still DBNull throws
            /// InvalidCastException; set all five before reading.
            /// </summary>
            public ushort TagID { get { return (ushort)this["TagID"]; } set { this["TagID"] = value; } }
            public byte FieldID { get { return (byte)this["FieldID"]; } set { this["FieldID"] = value; } }
            public ushort Type { get { return (ushort)this["Type"]; } set { this["Type"] = value; } }
            public ushort Dim1 { get { return (ushort)this["Dim1"]; } set { this["Dim1"] = value; } }
            public ushort Dim2 { get { return (ushort)this["Dim2"]; } set { this["Dim2"] = value; } }
        }
    }
}
