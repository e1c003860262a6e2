/*
 * Shows one model's per-index gain table in a grid and moves it to and from plain text files. The
 * window keeps the model it was given and builds a fresh table from the model's R, GR, GB and B
 * getters whenever it redraws. After a successful import it redraws, so the grid shows the values
 * just written back through the model's setters. Export and import share one text layout, four
 * numbers per line in R GR GB B order, so an exported file can be read back as written.
 */
using System;
using System.Data;
using System.Globalization;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Microsoft.Win32;
using RALNOZA.WPF.Controls;

namespace LSC
{
    /// <summary>
    /// Interaction logic for GainTableView.xaml
    /// </summary>
    public partial class GainTableView : QWindow
    {
        /// <summary>
        /// Set in the constructor and cleared on close; the handlers and the grid build read and
        /// write gains only through it.
        /// </summary>
        private LSCModel m_model = null;

        public GainTableView(LSCModel model)
        {
            // The model is stored before InitializeComponent and Load, and Load runs after
            // InitializeComponent because it needs both the model and dataGridGain.
            m_model = model;
            InitializeComponent();

            Load();
        }

        private void Load()
        {
            UpdateDataGrid();
        }

        /// <summary>
        /// Writes GetGainCount lines, each holding R GR GB B formatted with the invariant culture
        /// so decimals use a dot; for example, index 0 with gains 1.5, 1.2, 1.2 and 1.4 becomes the
        /// line "1.5 1.2 1.2 1.4". Cancelling the dialog writes nothing.
        /// </summary>
        public void buttonExport_Click(object sender, RoutedEventArgs e)
        {
            SaveFileDialog saveFileDlg = new SaveFileDialog();

            saveFileDlg.Title = "Save LSC gain table";
            saveFileDlg.Filter = "txt File (*.txt)|*.txt";

            if (saveFileDlg.ShowDialog() == true)
            {
                string strLine;
                StreamWriter writer = null;

                try
                {
                    writer = new StreamWriter(saveFileDlg.FileName);
                    if (writer != null)
                    {
                        for (int i = 0; i < m_model.GetGainCount(); i++)
                        {
                            strLine = string.Format(CultureInfo.InvariantCulture, "{0} {1} {2} {3}", m_model.Get_R_Gain(i), m_model.Get_GR_Gain(i),
                                                    m_model.Get_GB_Gain(i), m_model.Get_B_Gain(i));

                            writer.WriteLine(strLine);
                        }

                        writer.Close();
                        writer = null;
                    }
                }
                catch
                {
                    // Any failure creating or writing the file ends here, and the writer is closed
                    // so the file handle is released.
                    MessageBox.Show("failed to export gain gain table.");
                    if (writer != null)
                        writer.Close();
                    writer = null;
                }
            }
        }

        /// <summary>
        /// Reads lines in order into gain indexes 0, 1, 2 and so on, stopping at end of file or
        /// once GetGainCount entries are filled. Extra lines are ignored, and a short file leaves
        /// the remaining indexes unchanged.
        /// </summary>
        public void buttonImport_Click(object sender, RoutedEventArgs e)
        {
            OpenFileDialog openFileDlg = new OpenFileDialog();

            openFileDlg.Filter = "txt File (*.txt)|*.txt";
            openFileDlg.Title = "Please select LSC gain table to import.";

            if (openFileDlg.ShowDialog() == true)
            {
                StreamReader reader = null;
                try
                {
                    this.Cursor = Cursors.Wait;

                    string[] strs = null;
                    int index = 0;
                    reader = new StreamReader(openFileDlg.FileName);
                    if (reader != null)
                    {
                        string line = reader.ReadLine();
                        while (line != null && index < m_model.GetGainCount())
                        {
                            // Commas, spaces and tabs all separate values and empty pieces are
                            // dropped, so "1.5, 1.2  1.2" plus a tab and "1.4" yields four tokens.
                            // A blank line or one with fewer than four numbers throws on the
                            // missing index and ends the import in the catch.
                            strs = line.Split(new char[] { ',', ' ', '\r', '\n', '\t' }, StringSplitOptions.RemoveEmptyEntries);

                            // Values are parsed with the invariant culture to match the export
                            // format and narrowed from double to float.
                            m_model.Set_R_Gain(index, (float)Convert.ToDouble(strs[0], CultureInfo.InvariantCulture));
                            m_model.Set_GR_Gain(index, (float)Convert.ToDouble(strs[1], CultureInfo.InvariantCulture));
                            m_model.Set_GB_Gain(index, (float)Convert.ToDouble(strs[2], CultureInfo.InvariantCulture));
                            m_model.Set_B_Gain(index, (float)Convert.ToDouble(strs[3], CultureInfo.InvariantCulture));
                            index++;

                            line = reader.ReadLine();
                        }

                    }
                    reader.Close();
                    this.Cursor = null;
                }
                catch
                {
                    // On failure the wait cursor is cleared, the file is closed and the method
                    // returns before UpdateDataGrid. Gains set from earlier lines stay in the
                    // model while the grid still shows the old values.
                    this.Cursor = null;
                    if (reader != null)
                        reader.Close();
                    reader = null;
                    MessageBox.Show("failed to open " + openFileDlg.FileName + ".");
                    return;
                }
                
                UpdateDataGrid();
            }
        }

        /// <summary>
        /// Rebuilds the grid from scratch with columns Index, R, GR, GB and B. The columns are
        /// given no data type, so DataColumn's default string type holds each value as text.
        /// </summary>
        private void UpdateDataGrid()
        {
            DataTable dt = new DataTable();
            DataColumn dtClm = new DataColumn();

            dtClm.ColumnName = "Index";
            dt.Columns.Add(dtClm);

            dtClm = new DataColumn();
            dtClm.ColumnName = "R";
            dt.Columns.Add(dtClm);

            dtClm = new DataColumn();
            dtClm.ColumnName = "GR";
            dt.Columns.Add(dtClm);

            dtClm = new DataColumn();
            dtClm.ColumnName = "GB";
            dt.Columns.Add(dtClm);

            dtClm = new DataColumn();
            dtClm.ColumnName = "B";
            dt.Columns.Add(dtClm);

            DataRow dr;
            for (int i = 0; i < m_model.GetGainCount(); i++)
            {
                dr = dt.NewRow();
                dr["Index"] = i;
                dr["B"] = m_model.Get_B_Gain(i);
                dr["R"] = m_model.Get_R_Gain(i);
                dr["GR"] = m_model.Get_GR_Gain(i);
                dr["GB"] = m_model.Get_GB_Gain(i);
                dt.Rows.Add(dr);
            }

            // Assigning a new view replaces whatever the grid showed before, and the width of 65
            // applies to every column.
            dataGridGain.ItemsSource = dt.AsDataView();
            dataGridGain.ColumnWidth = 65;
        }

        private void QWindow_Closed(object sender, EventArgs e)
        {
            m_model = null;
        }
    }
}
