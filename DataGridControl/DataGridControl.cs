using System.Data;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace RalnoZa
{
    /// <summary>
    /// A grid that shows numbers, one cell per element of a 2D array; its cells are not edited.
    /// </summary>
    public class DataGridControl : DataGrid
    {
        public DataGridControl()
        {
            AutoGenerateColumns = false;
            IsReadOnly = true;
            CanUserAddRows = false;
            CanUserDeleteRows = false;
            CanUserSortColumns = false;
            CanUserReorderColumns = false;
            LoadingRow += (s, e) => e.Row.Header = e.Row.GetIndex();
        }

        /// <summary>
        /// Shows the values in a table of values.GetLength(0) rows and values.GetLength(1)
        /// columns, headed by their indices, replacing what the grid showed before.
        /// </summary>
        public void CreateDataTable(float[,] values, double columnWidth, double rowHeight, TextAlignment alignment)
        {
            int rows = values.GetLength(0);
            int columns = values.GetLength(1);

            Style textStyle = new Style(typeof(TextBlock));
            textStyle.Setters.Add(new Setter(TextBlock.TextAlignmentProperty, alignment));

            DataTable table = new DataTable();
            Columns.Clear();
            for (int j = 0; j < columns; j++)
            {
                string name = "C" + j;
                table.Columns.Add(name, typeof(float));
                Columns.Add(new DataGridTextColumn
                {
                    Header = j,
                    Binding = new Binding(name),
                    Width = new DataGridLength(columnWidth),
                    ElementStyle = textStyle
                });
            }

            for (int i = 0; i < rows; i++)
            {
                DataRow row = table.NewRow();
                for (int j = 0; j < columns; j++)
                {
                    row[j] = values[i, j];
                }
                table.Rows.Add(row);
            }

            RowHeight = rowHeight;
            ItemsSource = table.DefaultView;
        }
    }
}
