using System;
using System.Data;

namespace ChromatixExtension.Modules
{
    /// <summary>
    /// The AEC exposure (knee) table as a data set: one row per knee point, each column holding
    /// the Parameter of that value (exposure index, gain, exposure time, increment priority), so
    /// writes through a row go to the tuning data.
    /// </summary>
    public class KneePointsDataSet : DataSet
    {
        public KneePointsDataSet()
        {
            KneePointsTable = new KneePointsTableDataTable();
            Tables.Add(KneePointsTable);
        }

        public KneePointsTableDataTable KneePointsTable { get; private set; }

        public class KneePointsTableDataTable : DataTable
        {
            public KneePointsTableDataTable() : base("KneePointsTable")
            {
                Columns.Add("ExposureIndex", typeof(object));
                Columns.Add("Gain", typeof(object));
                Columns.Add("ExposureTime", typeof(object));
                Columns.Add("IncrementPriority", typeof(object));
            }

            public KneePointsTableRow this[int index]
            {
                get { return (KneePointsTableRow)Rows[index]; }
            }

            public KneePointsTableRow NewKneePointsTableRow()
            {
                return (KneePointsTableRow)NewRow();
            }

            public void AddKneePointsTableRow(KneePointsTableRow row)
            {
                Rows.Add(row);
            }

            protected override Type GetRowType()
            {
                return typeof(KneePointsTableRow);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new KneePointsTableRow(builder);
            }
        }

        public class KneePointsTableRow : DataRow
        {
            internal KneePointsTableRow(DataRowBuilder builder) : base(builder)
            {
            }

            public object ExposureIndex
            {
                get { return this["ExposureIndex"]; }
                set { this["ExposureIndex"] = value; }
            }

            public object Gain
            {
                get { return this["Gain"]; }
                set { this["Gain"] = value; }
            }

            public object ExposureTime
            {
                get { return this["ExposureTime"]; }
                set { this["ExposureTime"] = value; }
            }

            public object IncrementPriority
            {
                get { return this["IncrementPriority"]; }
                set { this["IncrementPriority"] = value; }
            }
        }
    }
}
