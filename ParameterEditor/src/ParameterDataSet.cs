using System.Data;

namespace ChromatixExtension
{
    /// <summary>
    /// The tables of the parameter editor view: ParameterDataGridTable (emptied on each tree
    /// selection) and ParameterInfoGridTable (name and value of the selected parameter's
    /// description, range, bit depth, length and notes, shown by ParameterInfoGrid).
    /// </summary>
    public class ParameterDataSet : DataSet
    {
        public ParameterDataSet()
        {
            DataSetName = "ParameterDataSet";
            ParameterDataGridTable = new DataTable("ParameterDataGridTable");
            ParameterInfoGridTable = new ParameterInfoGridTableDataTable();
            Tables.Add(ParameterDataGridTable);
            Tables.Add(ParameterInfoGridTable);
        }

        public DataTable ParameterDataGridTable { get; private set; }
        public ParameterInfoGridTableDataTable ParameterInfoGridTable { get; private set; }

        public class ParameterInfoGridTableDataTable : RalnoZa.ParameterDataSet.NameValueTable<ParameterInfoGridTableRow>
        {
            public ParameterInfoGridTableDataTable() : base("ParameterInfoGridTable")
            {
            }

            public ParameterInfoGridTableRow AddParameterInfoGridTableRow(string name, string value)
            {
                return AddRow(name, value);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new ParameterInfoGridTableRow(builder);
            }
        }

        public class ParameterInfoGridTableRow : RalnoZa.ParameterDataSet.NameValueRow
        {
            internal ParameterInfoGridTableRow(DataRowBuilder builder) : base(builder)
            {
            }
        }
    }
}
