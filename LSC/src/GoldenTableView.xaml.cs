/*
 * Shows and edits the golden gain table for whichever trigger region the user picks in a trigger
 * points editor, and keeps the model's per-region data lined up with the golden trigger regions.
 * Load first maps parameter IDs onto region data, hides the grid column, binds the editor to the
 * model's golden parameter and rebuilds the grid. A click on a region in the editor makes it the
 * current golden table and shows the column again. When the trigger region array changes,
 * SyncModuleDataToParameter realigns and prunes the region data, and Load is rerun on the UI
 * thread. Export and import use the same four-number R GR GB B text format as the plain gain
 * table, but go through LSCImageData's golden accessors.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using Microsoft.Win32;
using RALNOZA.WPF.Controls;
using RalnoZa;
using ChromatixFramework;

namespace LSC
{
    /// <summary>
    /// Interaction logic for GoldenTableView.xaml
    /// </summary>
    public partial class GoldenTableView : QWindow
    {
        private LSCModel m_model = null;

        public GoldenTableView(LSCModel model)
        {
            // The model must be stored before Load, since the ID mapping, editor binding and grid
            // all read it.
            m_model = model;
            InitializeComponent();

            for (int i = 0; i < m_model.LSCImageData.GetCCTDataCount(); i++)
            {
                ComboBoxItem item = new ComboBoxItem();
                item.Content = "Region" + i.ToString();
            }
            
            Load();
        }

        /// <summary>
        /// Passes the chosen trigger parameter to the model; callers rebuild the grid afterwards so
        /// it reflects the model's golden accessors.
        /// </summary>
        private void SetCurrentTriggerParameter(Parameter p)
        {
            m_model.SetCurrentGoldenTableParameter(p);
        }

        private void Load()
        {
            // Region IDs are remapped before the editor is bound, so each region data entry
            // carries the ID of the parameter at its trigger index.
            ReMapModuleDataID();

            // A zero width hides the grid column until a region is clicked in the editor, which
            // sets the width back to Auto.
            GridLength len = new GridLength(0);
            Column2.Width = len;

            if (m_model.TriggerParameterRoot != null)
            {
                this.TriggerPointsEditor.Parameter = m_model.GetGoldenParameter();
                this.TriggerPointsEditor.IsTuningMode = true;
                // Removing the handler before adding it keeps one subscription when Load runs
                // again after a trigger array change. Removal with a new delegate works because
                // delegates compare by target and method, and removing one that was never added
                // does nothing.
                this.TriggerPointsEditor.ButtonClicked -= new TriggerPointsEditor.ParameterEventHandler(TriggerPointsEditor_ButtonClicked);
                this.TriggerPointsEditor.ButtonClicked += new TriggerPointsEditor.ParameterEventHandler(TriggerPointsEditor_ButtonClicked);
            }

            UpdateDataGrid();
        }

        /// <summary>
        /// For each golden trigger region, finds the region data at that parameter's TriggerIndex
        /// and copies the parameter's ID onto it, so later lookups by ID match. A region with no
        /// data at that index is passed to SetCurrentGoldenTableParameter instead.
        /// </summary>
        public void ReMapModuleDataID()
        {
            Parameter[] parameterRoot = m_model.GetGoldenTriggerRegions();
            RegionData regiondata = null;
            LSCModel model = m_model;
            foreach (Parameter p in parameterRoot)
            {
                regiondata = model.LSCData.GetRegionData(p.TriggerIndex);
                if (regiondata != null)
                {
                    regiondata.ID = p.ID;
                }
                else
                {
                    model.SetCurrentGoldenTableParameter(p);
                }
            }
        }

        /// <summary>
        /// Realigns region data with the golden trigger regions in two passes. First, each
        /// parameter's matching region data gets its RegionIdx set to that parameter's
        /// TriggerIndex. Then any region data whose ID belongs to no parameter is removed.
        /// </summary>
        public void SyncModuleDataToParameter()
        {
            ChromatixFramework.ChromatixMain.Log("received SyncModuleDataToParameter.");
            // Logs the region data list before any change, so the state before the sync can be
            // compared with the log entries that follow.
            m_model.LSCData.DebugRegionDataList();

            Parameter[] parameterRoot = m_model.GetGoldenTriggerRegions();
            RegionData regiondata = null;
            LSCModel model = m_model;
            ChromatixMain.Log("sync regions: sync regions with parameter and moduleData");
            foreach (Parameter p in parameterRoot)
            {
                // Lookup here is by the Parameter itself, unlike the TriggerIndex lookup in
                // ReMapModuleDataID. A parameter with no match goes through
                // SetCurrentGoldenTableParameter, which the log records as an added entry.
                regiondata = model.LSCData.GetRegionData(p);
                if (regiondata != null)
                {
                    regiondata.RegionIdx = p.TriggerIndex;
                    ChromatixMain.Log("sync regions: update moduleData, ID=" + regiondata.RegionIdx.ToString());
                }
                else
                {
                    model.SetCurrentGoldenTableParameter(p);
                    ChromatixMain.Log("sync regions: add moduleData, ID=" + p.TriggerIndex.ToString());
                }
            }

            List<RegionData> lstRegionData = model.LSCData.RegionDataList;
            ChromatixMain.Log("sync regions: validate " + lstRegionData.Count.ToString() + " regions with parameter and moduleData");
            bool bExist = false;
            // Walks the list from the end so RemoveAt does not shift entries not yet visited. For
            // IDs [5, 7, 9] against parameter IDs {5, 9}, index 2 is kept, index 1 (ID 7) is
            // removed and index 0 is kept, leaving [5, 9].
            for (int index = lstRegionData.Count - 1; index >= 0; index--)
            {
                bExist = false;
                bExist = Array.Exists(parameterRoot, element => element.ID == lstRegionData[index].ID);
                if (!bExist)
                {
                    ChromatixMain.Log("sync regions: remove moduleData, idx=" + index.ToString() + ", id=" + lstRegionData[index].ID.ToString());
                    lstRegionData.RemoveAt(index);
                }
            }

            ChromatixFramework.ChromatixMain.Log("Ended SyncModuleDataToParameter.");
        }

        public void ReFreshUI()
        {
        }

        /// <summary>
        /// Runs the sync on the calling thread, then rebuilds the view through the application
        /// dispatcher. Load sets the column width, the editor and the grid, which WPF allows only
        /// on the UI thread, and Invoke waits until Load has finished.
        /// </summary>
        private void TriggerParameterRoot_ArrayCountChanged(object sender, Parameter parameter, int index, bool add)
        {
            ChromatixFramework.ChromatixMain.Log("received TriggerParameterRoot_ArrayCountChanged.");
            SyncModuleDataToParameter();

            Application.Current.Dispatcher.Invoke((Action)(() =>
                {
                    Load();
                }));
        }

        /// <summary>
        /// A null parameter leaves the view as it is. Otherwise the grid column is shown, sized to
        /// its content, the parameter becomes the current golden table and the grid is rebuilt.
        /// </summary>
        private void TriggerPointsEditor_ButtonClicked(object sender, Parameter p)
        {
            if (p != null)
            {
                GridLength len = new GridLength(1, GridUnitType.Auto);
                Column2.Width = len;

                SetCurrentTriggerParameter(p);
                UpdateDataGrid();
            }
        }

        /// <summary>
        /// Writes GetGoldenGainCount lines of four invariant-culture numbers in R GR GB B order,
        /// the same layout the import reads back.
        /// </summary>
        public void buttonExport_Click(object sender, RoutedEventArgs e)
        {
            SaveFileDialog saveFileDlg = new SaveFileDialog();

            saveFileDlg.Title = "Save Golden LSC gain table";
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
                        for (int i = 0; i < m_model.LSCImageData.GetGoldenGainCount(); i++)
                        {
                            strLine = string.Format(CultureInfo.InvariantCulture, "{0} {1} {2} {3}", m_model.LSCImageData.Get_GoldenR_Gain(i), m_model.LSCImageData.Get_GoldenGR_Gain(i),
                                                    m_model.LSCImageData.Get_GoldenGB_Gain(i), m_model.LSCImageData.Get_GoldenB_Gain(i));

                            writer.WriteLine(strLine);
                        }

                        writer.Close();
                        writer = null;
                    }
                }
                catch
                {
                    // Any failure to create or write the file ends here, and the writer is closed
                    // to release the file.
                    MessageBox.Show("failed to export golden gain table.");
                    if (writer != null)
                        writer.Close();
                    writer = null;
                }
            }
        }

        /// <summary>
        /// Fills golden gains from index 0 upward, one line per index, stopping at end of file or
        /// at GetGoldenGainCount. Surplus lines are ignored, and a short file leaves later indexes
        /// unchanged.
        /// </summary>
        public void buttonImport_Click(object sender, RoutedEventArgs e)
        {
            OpenFileDialog openFileDlg = new OpenFileDialog();

            openFileDlg.Filter = "txt File (*.txt)|*.txt";
            openFileDlg.Title = "Please select Golden LSC gain table to import.";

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
                        while (line != null && index < m_model.LSCImageData.GetGoldenGainCount())
                        {
                            // Commas, spaces and tabs split values and empty pieces are dropped,
                            // so each line needs at least four numbers. A blank or short line
                            // throws on the missing index and lands in the catch.
                            strs = line.Split(new char[] { ',', ' ', '\r', '\n', '\t' }, StringSplitOptions.RemoveEmptyEntries);

                            m_model.LSCImageData.Set_GoldenR_Gain(index, (float)Convert.ToDouble(strs[0], CultureInfo.InvariantCulture));
                            m_model.LSCImageData.Set_GoldenGR_Gain(index, (float)Convert.ToDouble(strs[1], CultureInfo.InvariantCulture));
                            m_model.LSCImageData.Set_GoldenGB_Gain(index, (float)Convert.ToDouble(strs[2], CultureInfo.InvariantCulture));
                            m_model.LSCImageData.Set_GoldenB_Gain(index, (float)Convert.ToDouble(strs[3], CultureInfo.InvariantCulture));
                            index++;

                            line = reader.ReadLine();
                        }

                    }
                    reader.Close();
                    this.Cursor = null;
                }
                catch
                {
                    // On failure the method returns before UpdateDataGrid, so golden gains set
                    // from earlier lines stay in the model while the grid keeps showing the
                    // previous values.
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
        /// Rebuilds the golden grid from LSCImageData on each call, with columns Index, R, GR, GB
        /// and B. The columns have no data type set, so values are held as strings.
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
            for (int i = 0; i < m_model.LSCImageData.GetGoldenGainCount(); i++)
            {
                dr = dt.NewRow();
                dr["Index"] = i;
                dr["B"] = m_model.LSCImageData.Get_GoldenB_Gain(i);
                dr["R"] = m_model.LSCImageData.Get_GoldenR_Gain(i);
                dr["GR"] = m_model.LSCImageData.Get_GoldenGR_Gain(i);
                dr["GB"] = m_model.LSCImageData.Get_GoldenGB_Gain(i);
                dt.Rows.Add(dr);
            }

            dataGridGolden.ItemsSource = dt.AsDataView();
            dataGridGolden.ColumnWidth = 65;
        }

        /// <summary>
        /// On close the button handler is removed and the editor's Parameter is cleared, so the
        /// editor keeps no link back to this window or the golden parameter.
        /// </summary>
        private void QWindow_Closed(object sender, EventArgs e)
        {
            m_model = null;
            if (TriggerPointsEditor != null)
            {
                TriggerPointsEditor.ButtonClicked -= new TriggerPointsEditor.ParameterEventHandler(TriggerPointsEditor_ButtonClicked);
                TriggerPointsEditor.Parameter = null;
            }
        }
    }
}
