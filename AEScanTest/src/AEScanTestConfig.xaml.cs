/*
 * Lets the user load or produce AE scan CSV data, analyse it, show thirteen fixed plots on one
 * chart and write an HTML report. Data enters through buttonLoadFile_Click or buttonRun_Click.
 * Either one clears all state, parses the CSV into m_AEScan, runs AnalysisData and then calls
 * CreateImages. CreateImages fills m_PlotLinesSaved and m_PlotStrings in a fixed order, so
 * positions 0 to 12 always mean the same plot. The test type combo box picks a group through
 * UpdateComboBox, and the plot combo box draws one saved entry through UpdateChart. CreateReport
 * embeds the saved SVG strings, so every consumer relies on CreateImages having run after a
 * successful parse. The Android and Windows radio buttons choose which batch folder and camera
 * type settings go to RunBatchFile.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Microsoft.Win32;
using System.ComponentModel;
using System.IO;
using System.Diagnostics;
using System.Windows.Forms;
using RalnoZa;
namespace AEScanTest
{
    public partial class AEScanTestConfig : System.Windows.Controls.UserControl
    {
        /// <summary>
        /// Holds the parsed data and the analysis results. The load, run, delay-frame and report
        /// paths all read and rewrite this one instance.
        /// </summary>
        private AEScan m_AEScan;
        /// <summary>
        /// Backs the plot combo box through PlotsCollection. UpdateComboBox clears and refills this
        /// same instance, so the bound list updates in place.
        /// </summary>
        private readonly ObservableCollection<string> m_PlotList = new ObservableCollection<string>();
        /// <summary>
        /// Selection indexes mirrored from the combo boxes. Each setter raises PropertyChanged; the
        /// handlers below map -1 to a default index first.
        /// </summary>
        private int m_ParameterSelectionIndex;
        private int m_DelayFrameSelectionIndex;
        private int m_PlotsSelectionIndex;
        private int m_CameraTypeSelectionIndex;
        /// <summary>
        /// One colour pair per line position within a plot. There are only two entries, so a plot
        /// drawn by plotOxyGraph can have at most two lines.
        /// </summary>
        private List<QCColor[]> m_PlotColor;
        /// <summary>
        /// SVG text of the thirteen plots, in the order CreateImages appends them. CreateReport
        /// reads positions 0 to 12, and buttonReport_Click treats an empty list as nothing loaded.
        /// </summary>
        private List<string> m_PlotStrings;
        /// <summary>
        /// Line lists of the same thirteen plots, in the same order as m_PlotStrings. UpdateChart
        /// reads them by fixed position, for example position 4 for the toggle "5.Luma(w/ Delay)"
        /// plot.
        /// </summary>
        private List<List<AEScanData.DataLine>> m_PlotLinesSaved;
        /// <summary>
        /// Becomes true only after a CSV parsed successfully. While it is false, UpdateComboBox
        /// refuses to show results and resets the test type selection.
        /// </summary>
        private bool m_FileLoaded;
        /// <summary>
        /// Passed unchanged as the first argument of RunBatchFile.
        /// </summary>
        private int m_radioValue = 0;//0: Android AE Scan; 1: Windows AE Scan
        /// <summary>
        /// The folder most recently chosen through AddBatchFile_Click. It is copied into the path
        /// of whichever mode is active.
        /// </summary>
        private string m_batchFilePath;
        /// <summary>
        /// "Default" works as a marker: radiobuttonAndroid_Checked compares against this exact text
        /// to decide whether the path box is enabled.
        /// </summary>
        private string m_AndroidBatchFilePath;
        /// <summary>
        /// The placeholder sentence is also a marker. radiobuttonWindows_Checked disables Run while
        /// the path still equals it, so the two strings must stay identical.
        /// </summary>
        private string m_WinBatchFilePath;

        /// <summary>
        /// Raised by OnPropertyChanged whenever one of the selection index properties is set.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        #region Constructor
        public AEScanTestConfig()
        {
            InitializeComponent();
            // Bindings in the XAML resolve against this control, so the collection and index
            // properties are the binding sources.
            DataContext = this;
            m_AEScan = new AEScan();
            m_PlotColor = new List<QCColor[]>();
            m_PlotColor.Add(new QCColor[] { QCColor.Blue, QCColor.Black });
            m_PlotColor.Add(new QCColor[] { QCColor.Red, QCColor.Purple });
            m_PlotLinesSaved = new List<List<AEScanData.DataLine>>();
            m_PlotStrings = new List<string>();
            // Must be false before the next line, because the delay frame handler ends in
            // UpdateComboBox, which then reports that no file is loaded instead of reading empty
            // results.
            m_FileLoaded = false;
            // Setting this raises comboBoxDelayFrame_SelectionChanged, which sets sysDelayFrame to
            // 3 and may clear the plot lists. m_AEScan and the lists must already exist at this
            // point.
            comboBoxDelayFrame.SelectedIndex = 2;

            // Android mode is the starting state. The camera type box stays disabled until
            // radiobuttonWindows_Checked enables it.
            m_radioValue = 0;
            // Raises comboBoxCameraType_SelectionChanged, so CameraTypeSelectionIndex becomes 0
            // and the negative check in buttonRun_Click passes by default.
            comboBoxCameraType.SelectedIndex = 0;
            comboBoxCameraType.IsEnabled = false;
            m_batchFilePath = "";
            m_AndroidBatchFilePath = "Default";
            m_WinBatchFilePath = "Please load WIN AE Scan batch files";
            // The path box shows "Default" and stays disabled until a folder is chosen.
            testboxbatchfile.Text = m_AndroidBatchFilePath;
            testboxbatchfile.IsEnabled = false;
        }


        #endregion

        #region Properties
        public int ParameterSelectionIndex
        {
            get { return m_ParameterSelectionIndex; }
            set
            {
                m_ParameterSelectionIndex = value;
                OnPropertyChanged("ParameterSelectionIndex");
            }
        }

        public int DelayFrameSelectionIndex
        {
            get { return m_DelayFrameSelectionIndex; }
            set
            {
                m_DelayFrameSelectionIndex = value;
                OnPropertyChanged("DelayFrameSelectionIndex");
            }
        }

        public int CameraTypeSelectionIndex
        {
            get { return m_CameraTypeSelectionIndex; }
            set
            {
                m_CameraTypeSelectionIndex = value;
                OnPropertyChanged("CameraTypeSelectionIndex");
            }
        }


        public int PlotsSelectionIndex
        {
            get { return m_PlotsSelectionIndex; }
            set
            {
                m_PlotsSelectionIndex = value;
                OnPropertyChanged("PlotsSelectionIndex");
            }
        }


        /// <summary>
        /// Builds a new collection on every read. Its order defines the group index that
        /// UpdateChart expects: 0 delay, 1 toggle, 2 gain sweep, 3 exposure time sweep.
        /// </summary>
        public ObservableCollection<string> ParameterCollection
        {
            get
            {
                return new ObservableCollection<string>(ParameterStrings.values);
            }
        }

        /// <summary>
        /// Returns the live field rather than a copy, so Clear and Add calls elsewhere reach the
        /// bound combo box.
        /// </summary>
        public ObservableCollection<string> PlotsCollection
        {
            get { return m_PlotList; }
        }

        /// <summary>
        /// Item i of this list corresponds to a sysDelayFrame of i + 1 in
        /// comboBoxDelayFrame_SelectionChanged.
        /// </summary>
        public ObservableCollection<string> DelayFrameCollection
        {
            get
            {
                return new ObservableCollection<string>(DelayFrameStrings.values);
            }
        }

        public ObservableCollection<string> CameraTypeCollection
        {
            get
            {
                return new ObservableCollection<string>(CameraType.values);
            }
        }
       
        #endregion

        #region Action Functions
        /// <summary>
        /// Every earlier result is cleared before the dialog opens, so cancelling the dialog also
        /// leaves the control empty.
        /// </summary>
        private void buttonLoadFile_Click(object sender, RoutedEventArgs e)
        {
            m_FileLoaded = false;

            m_PlotList.Clear();
            m_PlotStrings.Clear();
            m_PlotLinesSaved.Clear();
            ChartAEScan.ClearLines();
            m_AEScan.Data.DataClear();

            textBoxLoadFile.Text = "";
            Microsoft.Win32.OpenFileDialog dlg = new Microsoft.Win32.OpenFileDialog();

            if (dlg != null)
            {
                // ShowDialog returns true only when the user confirms a file. Cancel gives false,
                // and closing the window without a choice can give null.
                bool? res = dlg.ShowDialog();

                if (res == true)
                {
                    //Get file path
                    textBoxLoadFile.Text = dlg.FileName;
                    textBoxLoadFile.Focus();
                    // Moves the caret to the end so the file name end of a long path stays visible
                    // in the box.
                    textBoxLoadFile.SelectionStart = textBoxLoadFile.Text.Length;
                    if (dlg.FileName != null)
                    {
                        string path = dlg.FileName;
                        // Analysis runs only after a successful parse, and always on the data that
                        // ParseCSV just filled.
                        bool ParsingOK = m_AEScan.ParseCSV(path);

                        if (ParsingOK)
                        {
                            m_FileLoaded = true;
                            m_AEScan.AnalysisData(m_AEScan.Data);

                        }
                        else//Error
                        {
                            System.Windows.Forms.MessageBox.Show("Error in parsing data csv file.");
                            StatusLabel.Content = "Wrong file format or data is missing in the file.";
                            // Returns early, so m_FileLoaded stays false and no plots are built
                            // for the bad file.
                            return;                      
                        }
                    }
                }
            }

            // After a cancelled dialog FileName is empty, which leads to the no file message. A
            // confirmed and parsed file reaches CreateImages here.
            if(dlg.FileName != null && dlg.FileName != "")
            {
                CreateImages();
                StatusLabel.Content = "File Load finished. Please select test type or genrate report directly.";
                // Selecting the first test type raises comboBoxTestType_SelectionChanged, which
                // fills the plot list for the delay test.
                comboBoxTestType.SelectedIndex = 0;
            }
            else
            {
                StatusLabel.Content = "No file is selected.";
            }
        }

        #endregion
        private void OnPropertyChanged(string prop)
        {
            // Invokes the subscribers with the property name so a binding can refresh that single
            // property.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(prop));
            }
        }

        #region Combo Box functions
        private void comboBoxTestType_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // A cleared selection (-1) is treated as group 0, the delay analysis.
            ParameterSelectionIndex = (comboBoxTestType.SelectedIndex == -1) ? 0 : comboBoxTestType.SelectedIndex;
            UpdateComboBox(ParameterSelectionIndex);

        }

        private void comboBoxCameraType_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // A cleared camera type selection falls back to index 1, not 0.
            CameraTypeSelectionIndex = (comboBoxCameraType.SelectedIndex == -1) ? 1 : comboBoxCameraType.SelectedIndex;
        }

        private void comboBoxDelayFrame_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The property maps -1 to 1, but sysDelayFrame uses the raw index plus one. Index 2
            // gives a delay of 3 frames; index -1 would give 0.
            DelayFrameSelectionIndex = (comboBoxDelayFrame.SelectedIndex == -1) ? 1 : comboBoxDelayFrame.SelectedIndex;
            m_AEScan.Data.sysDelayFrame = comboBoxDelayFrame.SelectedIndex + 1;
            // Analysis and plots are rebuilt only when a delay test result exists, so the new
            // frame delay shows up in the curves. The lists are cleared first because CreateImages
            // appends to them.
            if (m_AEScan != null && m_AEScan.DelayTest != null)
            {
                m_PlotList.Clear();
                m_PlotStrings.Clear();
                m_PlotLinesSaved.Clear();
                ChartAEScan.ClearLines();
                m_AEScan.AnalysisData(m_AEScan.Data);
                CreateImages();
            }
            StatusLabel.Content = "Delay Frame Changed.";

            // When the selection is already 0, assigning 0 again would raise no change event, so
            // UpdateComboBox is called directly. Otherwise the assignment raises the handler,
            // which calls UpdateComboBox.
            if (comboBoxTestType.SelectedIndex == 0)
            {
                UpdateComboBox(0);
            }
            else
            {
                comboBoxTestType.SelectedIndex = 0;
            }

        }

        /// <summary>
        /// nSelection indexes ParameterStrings.values. The switch matches that text exactly, so a
        /// title without a matching case falls to default and leaves the plot list as it was.
        /// </summary>
        private void UpdateComboBox(int nSelection)
        {
            if (!m_FileLoaded)
            {
                StatusLabel.Content = "No File is loaded! Please load a file or run test";
                // Setting -1 re-enters comboBoxTestType_SelectionChanged, which maps it to 0 and
                // calls back here. The second call sets -1 again, raises no change event, and the
                // recursion stops.
                comboBoxTestType.SelectedIndex = -1;
            }
            else
            {
                //Create Comboboxs
                string PlotName = "";
                switch (ParameterStrings.values[nSelection])
                {
                    case "System Delay Analysis":

                        // An IsPass of 0 means Fail; any other value shows Pass.
                        PlotName = (m_AEScan.Data.DelayTestResult.IsPass == 0) ? "Fail" : "Pass";

                        StatusLabel.Content = "Tips: Double click the mouse middle button on the canvas to zoom to fit sized graph."
                            + "\n Test:\t\t" + PlotName
                            + "\n Result:\t\t" + m_AEScan.Data.DelayTestResult.Error
                            + "\n Expected:\t" + m_AEScan.Data.DelayTestResult.Expected;
                        // Clearing then refilling the bound list swaps the plot choices. Setting
                        // index 0 afterwards raises comboBoxPlotType_SelectionChanged, which draws
                        // the first plot of the group.
                        m_PlotList.Clear();
                        foreach (var t in PlotsStrings.values1)
                            m_PlotList.Add(t);
                        comboBoxPlotType.SelectedIndex = 0;

                        break;

                    case "Toggle Test Analysis":
                        PlotName = (m_AEScan.Data.ToggleTestResult.IsPass == 0) ? "Fail" : "Pass";
                    
                        StatusLabel.Content = "Tips: Double click the mouse middle button on the canvas to zoom to fit sized graph."
                            + "\n Test:\t\t" + PlotName
                            + "\n Result:\t\t" + m_AEScan.Data.ToggleTestResult.Error
                            + "\n Expected:\t" + m_AEScan.Data.ToggleTestResult.Expected;
                        m_PlotList.Clear();
                        foreach (var t in PlotsStrings.values2)
                            m_PlotList.Add(t);
                        comboBoxPlotType.SelectedIndex = 0;
                        break;

                    case "Gain Sweep Test Analysis":
                        PlotName = (m_AEScan.Data.GainSweepResult.IsPass == 0) ? "Fail" : "Pass";
                       
                        StatusLabel.Content = "Tips: Double click the mouse middle button on the canvas to zoom to fit sized graph."
                            + "\n Test:\t" + PlotName
                            + "\n Result:\t\t" + m_AEScan.Data.GainSweepResult.Error
                            + "\n Expected:\t" + m_AEScan.Data.GainSweepResult.Expected;
                        m_PlotList.Clear();
                        foreach (var t in PlotsStrings.values3)
                            m_PlotList.Add(t);
                        comboBoxPlotType.SelectedIndex = 0;
                        break;

                    case "Exposure Time Sweep Test Analysis":
                        PlotName = (m_AEScan.Data.LineSweepResult.IsPass == 0) ? "Fail" : "Pass";

                        // Unlike the other groups, the error value is joined onto the same line as
                        // the pass text.
                        StatusLabel.Content = "Tips: Double click the mouse middle button on the canvas to zoom to fit sized graph."
                            + "\n Test:\t" + PlotName + ". "
                            + "Error:\t\t" + m_AEScan.Data.LineSweepResult.Error
                            + "\n Expected:\t" + m_AEScan.Data.LineSweepResult.Expected;
                        m_PlotList.Clear();
                        foreach (var t in PlotsStrings.values4)
                            m_PlotList.Add(t);
                        comboBoxPlotType.SelectedIndex = 0;
                        break;

                    default:
                        break;
                }
            }
        }

        private void comboBoxPlotType_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // A cleared plot selection (-1) draws the first plot of the current group.
            PlotsSelectionIndex = (comboBoxPlotType.SelectedIndex == -1) ? 0 : comboBoxPlotType.SelectedIndex;
            UpdateChart(PlotsSelectionIndex, ParameterSelectionIndex);
        }

        // add the saved lines of the selected plot to the chart
        private void UpdateChart(int nSelection, int nParentSelection)
        {
            // The group index picks a PlotsStrings list, and the chosen title maps to a fixed
            // position in m_PlotLinesSaved: 0 to 1 for delay, 2 to 6 for toggle, 7 to 9 for gain
            // sweep, 10 to 12 for exposure time sweep. CreateImages must have filled all thirteen
            // entries first. A title with no matching case leaves the chart cleared and empty.
            ChartAEScan.ClearLines();
            ChartAEScan.Zoom100();
            string PlotName = "";
            List<AEScanData.DataLine> currlines = new List<AEScanData.DataLine>();

            if (nParentSelection == 0)//Delay test analysis
            {
                // Delay group: "2.Exposure Time Sweep" draws m_PlotLinesSaved[1] with Delay on the
                // x axis and Error on the y axis.
                PlotName = PlotsStrings.values1[nSelection];
                switch (PlotsStrings.values1[nSelection])
                {
                    case "1.Gain Sweep":
                        plotOxyGraph(m_PlotLinesSaved[0].Count, m_PlotLinesSaved[0]);
                        ChartAEScan.XTitle = "Delay";
                        ChartAEScan.YTitle = "Error";
                        break;
                    case "2.Exposure Time Sweep":
                        plotOxyGraph(m_PlotLinesSaved[1].Count, m_PlotLinesSaved[1]);
                        ChartAEScan.XTitle = "Delay";
                        ChartAEScan.YTitle = "Error";
                        break;
                }
            }
            else if (nParentSelection == 1)//toggle test analysis
            {
                // Toggle group: positions 2 to 6, for example "6.Test Setup(w/o Delay)" draws
                // m_PlotLinesSaved[5].
                PlotName = PlotsStrings.values2[nSelection];
                switch (PlotsStrings.values2[nSelection])
                {
                    case "3.Summary":
                        plotOxyGraph(m_PlotLinesSaved[2].Count, m_PlotLinesSaved[2]);
                        ChartAEScan.XTitle = "Time";
                        ChartAEScan.YTitle = "Luma (normalized)";
                        break;
                    case "4.Test Setup(w/ Delay)":
                        plotOxyGraph(m_PlotLinesSaved[3].Count, m_PlotLinesSaved[3]);
                        ChartAEScan.XTitle = "Time";
                        ChartAEScan.YTitle = "Exposure Ratio";
                        break;
                    case "5.Luma(w/ Delay)":
                        plotOxyGraph(m_PlotLinesSaved[4].Count, m_PlotLinesSaved[4]);
                        ChartAEScan.XTitle = "Time";
                        ChartAEScan.YTitle = "Luma (normalized)";
                        break;
                    case "6.Test Setup(w/o Delay)":
                        plotOxyGraph(m_PlotLinesSaved[5].Count, m_PlotLinesSaved[5]);
                        ChartAEScan.XTitle = "Time";
                        ChartAEScan.YTitle = "Exposure Ratio";
                        break;
                    case "7.Luma(w/o Delay)":
                        plotOxyGraph(m_PlotLinesSaved[6].Count, m_PlotLinesSaved[6]);
                        ChartAEScan.XTitle = "Time";
                        ChartAEScan.YTitle = "Luma (normalized)";
                        break;
                }
            }
            else if (nParentSelection == 2)//Gain Sweep Test Analysis
            {
                // Gain sweep group: titles 8 to 10 map to positions 7 to 9.
                PlotName = PlotsStrings.values3[nSelection];
                switch (PlotsStrings.values3[nSelection])
                {
                    case "8.Summary":
                        plotOxyGraph(m_PlotLinesSaved[7].Count, m_PlotLinesSaved[7]);
                        ChartAEScan.XTitle = "Expected Luma";
                        ChartAEScan.YTitle = "Luma / Expected Luma";
                        break;
                    case "9.Test Data(w/ Delay)":
                        plotOxyGraph(m_PlotLinesSaved[8].Count, m_PlotLinesSaved[8]);
                        ChartAEScan.XTitle = "Expected Luma";
                        ChartAEScan.YTitle = "Luma / Expected Luma";
                        break;
                    case "10.Linearity(w/ Delay)":
                        plotOxyGraph(m_PlotLinesSaved[9].Count, m_PlotLinesSaved[9]);
                        ChartAEScan.XTitle = "Expected Luma";
                        ChartAEScan.YTitle = "Luma / Expected Luma";
                        break;
                }
            }
            else if (nParentSelection == 3)//Exposure Time Sweep Test Analysis
            {
                // Exposure time sweep group: titles 11 to 13 map to positions 10 to 12, with the
                // same axis titles as the gain sweep.
                PlotName = PlotsStrings.values4[nSelection];

                switch (PlotsStrings.values4[nSelection])
                {
                    case "11.Summary":
                        plotOxyGraph(m_PlotLinesSaved[10].Count, m_PlotLinesSaved[10]);
                        ChartAEScan.XTitle = "Expected Luma";
                        ChartAEScan.YTitle = "Luma / Expected Luma";
                        break;
                    case "12.Test Data(w/ Delay)":
                        plotOxyGraph(m_PlotLinesSaved[11].Count, m_PlotLinesSaved[11]);
                        ChartAEScan.XTitle = "Expected Luma";
                        ChartAEScan.YTitle = "Luma / Expected Luma";

                        break;
                    case "13.Linearity(w/ Delay)":
                        plotOxyGraph(m_PlotLinesSaved[12].Count, m_PlotLinesSaved[12]);
                        ChartAEScan.XTitle = "Expected Luma";
                        ChartAEScan.YTitle = "Luma / Expected Luma";
                        break;

                }

            }
        }

        /// <summary>
        /// Draws the first NumLines entries of currlines. NumLines must not exceed currlines.Count
        /// or the two entries of m_PlotColor.
        /// </summary>
        private void plotOxyGraph(int NumLines, List<AEScanData.DataLine> currlines)
        {
            if (NumLines > 0)
            {

                for (int iLinenum = 0; iLinenum < NumLines; iLinenum++)
                {
                    AEScanData.DataLine pline = currlines[iLinenum];

                    // Copies each point's doubles into float arrays, as the chart's AddPoints call
                    // takes them.
                    int iPointNum = pline.Points.Count;
                    float[] x = new float[iPointNum];
                    float[] y = new float[iPointNum];

                    for (int i = 0; i < iPointNum; i++)
                    {
                        x[i] = (float)pline.Points[i].pointx;
                        y[i] = (float)pline.Points[i].pointy;
                    }

                    if ((x != null) && (y != null))
                    {
                        ChartLine line = ChartAEScan.AddLine(LineType.Line, m_PlotColor[iLinenum][0], m_PlotColor[iLinenum][0], pline.LineTitle, MarkerType.None, 0.5);
                        // Marks the line's Y values as not editable in the chart.
                        line.YEditable = false;
                        line.AddPoints(pline.LineTitle, x, y, pline.xLabel, pline.yLabel, false, true);

                    }
                }
            }

            // Runs even when NumLines is 0.
            ChartAEScan.Zoom100();
        }

        #endregion
        #region Image plotting functions
        private void buttonRun_Click(object sender, RoutedEventArgs e)
        {

            // Earlier results are cleared first, so a failed run leaves the control empty rather
            // than showing old plots.
            m_PlotList.Clear();
            m_PlotStrings.Clear();
            m_PlotLinesSaved.Clear();
            ChartAEScan.ClearLines();
            m_AEScan.Data.DataClear();

            // Runs are blocked while no camera type index is set.
            if (CameraTypeSelectionIndex < 0)
            {
                System.Windows.Forms.MessageBox.Show("Please select your camera sensor type before run.");
                return;

            }
            // Both batch paths are passed regardless of mode, together with the mode value and the
            // camera type index.
            bool isRunTestOK =  m_AEScan.RunBatchFile(m_radioValue,CameraTypeSelectionIndex, m_AndroidBatchFilePath, m_WinBatchFilePath);

            if (isRunTestOK)//if run test finished, parse csv file and update UI 
            {

                // The CSV is looked for under camera\AE_Scan.csv in the working directory. If that
                // file is missing, the bin\camera path is parsed without an existence check, and
                // ParseCSV's return value decides the outcome.
                string path = Directory.GetCurrentDirectory();
                bool ParsingOK;
                if (File.Exists(Path.Combine(path, "camera\\AE_Scan.csv")))
                {
                    ParsingOK = m_AEScan.ParseCSV(Path.Combine(path, "camera\\AE_Scan.csv"));
                    textBoxLoadFile.Text = Path.Combine(path, "camera\\AE_Scan.csv");
                }                    
                else
                {
                    ParsingOK = m_AEScan.ParseCSV(Path.Combine(path, "bin\\camera\\AE_Scan.csv"));
                    textBoxLoadFile.Text = Path.Combine(path, "bin\\camera\\AE_Scan.csv");
                }

                if (ParsingOK)
                {
                    m_FileLoaded = true;
                    m_AEScan.AnalysisData(m_AEScan.Data);
                    CreateImages();
                    StatusLabel.Content = "Run test finished. Please select test type or genrate report directly.";
                    // As after a file load, this selection fills the plot list for the delay
                    // group.
                    comboBoxTestType.SelectedIndex = 0;
                }
                else//Error
                {
                    m_FileLoaded = false;
                    System.Windows.Forms.MessageBox.Show("Error in parsing data csv file.");
                    StatusLabel.Content = "Wrong file format or data is missing in the file.";
                    return;
                }
            }
            else//if run test not success, return
            {
                m_FileLoaded = false;
                StatusLabel.Content = "Run test Fail.";
            }
            


        }

        private void buttonReport_Click(object sender, RoutedEventArgs e)
        {
            // An empty list means CreateImages has not run since the last clear, so CreateReport
            // would have no plots to embed.
            if (m_PlotStrings.Count == 0)
            {
                StatusLabel.Content = "No file is loaded. Please load a file.";
                return;
            }

            CreateReport("report.pdf");
            // The status text names the AEScanResult folder that CreateImages prepares and
            // CreateReport writes into.
            StatusLabel.Content = "Finished generating report. Please find it in your directory:\n" + Directory.GetCurrentDirectory() + "\\AEScanResult\\";

            string dir = Directory.GetCurrentDirectory() + "\\AEScanResult\\Report.html";
            // The report is opened only if it exists. Otherwise the full expected path is shown in
            // a message box.
            if (File.Exists(dir))
                System.Diagnostics.Process.Start(dir);
            else
                System.Windows.Forms.MessageBox.Show("[Error] Cannot find Report.html in the folder. Path: " + dir);
        }

        private void buttonInstruction_Click(object sender, RoutedEventArgs e)
        {

            // Shows fixed instructions for the chart setup and the two ways to produce data.
            System.Windows.Forms.MessageBox.Show("Setup:\n"
                + " Chart Type: 18% Gray Chart in 100% FOV\n"
                + " Orientation: portrait or landscape parallel to the chart\n"
                + " Distance: 30 cm\n" 
                + " Brightness: 500+ LUX\n\n"
                + "Steps to run AEScan: \n"
                + " 1. Click on Run Test to run the batch file script or load a csv format input directly using load File. \n"
                + " 2. Select Test type from drop down list or Click on report to generate report directly."          
                );
        }

        // Generate plots
        private void CreateImages()
        {
            // get folder path and create new one if file dir is not exist.
            string curDir = Directory.GetCurrentDirectory();
            // Deletes every file directly inside AEScanResult, but not subfolders, so no earlier
            // output remains beside the new report. Creates the folder if it is missing.
            if (Directory.Exists(curDir + "\\AEScanResult"))
            {
              
                string[] files = Directory.GetFiles(curDir + "\\AEScanResult");
                foreach (string s in files)
                    File.Delete(s);
            }
            else
            {
                Directory.CreateDirectory(curDir + "\\AEScanResult\\");
            }

            // generate polts for test 1: delay test.
            ChartAEScan.ClearLines();
            ChartAEScan.Zoom100();

            // Each of the thirteen blocks below builds a line list, appends it to
            // m_PlotLinesSaved, draws it, appends the chart's SVG text to m_PlotStrings and clears
            // the chart. Their order is the contract with UpdateChart and CreateReport. Because
            // the blocks append, callers clear both lists before calling.
            int NumLines = 0;
            List<AEScanData.DataLine> currlines = new List<AEScanData.DataLine>();
            //plot 1
            NumLines = 1;
            currlines = new List<AEScanData.DataLine>();
            // The delay plots read DelayTestPlots[0] and [1], so the analysis must supply at least
            // two lines.
            currlines.Add(m_AEScan.Data.DelayTestPlots[0]);
            m_PlotLinesSaved.Add(currlines);
            plotOxyGraph(NumLines, currlines);
            m_PlotStrings.Add(ChartAEScan.SaveASSVG());
            ChartAEScan.ClearLines();
            //plot 2
            NumLines = 1;
            currlines = new List<AEScanData.DataLine>();
            currlines.Add(m_AEScan.Data.DelayTestPlots[1]);
            m_PlotLinesSaved.Add(currlines);
            plotOxyGraph(NumLines, currlines);
            m_PlotStrings.Add(ChartAEScan.SaveASSVG());
            ChartAEScan.ClearLines();
            // generate polts for test 2: toggle test.
            //plot 3
            NumLines = 2;
            currlines = new List<AEScanData.DataLine>();
            // Plot 3 pairs ToggleTestPlots[0] in Blue with [4] in Red. The toggle plots use
            // indexes 0 to 7 of that list.
            currlines.Add(m_AEScan.Data.ToggleTestPlots[0]);
            currlines.Add(m_AEScan.Data.ToggleTestPlots[4]);
            m_PlotLinesSaved.Add(currlines);
            plotOxyGraph(NumLines, currlines);
            m_PlotStrings.Add(ChartAEScan.SaveASSVG());
            ChartAEScan.ClearLines();
            //plot 4
            NumLines = 2;
            currlines = new List<AEScanData.DataLine>();
            currlines.Add(m_AEScan.Data.ToggleTestPlots[1]);
            currlines.Add(m_AEScan.Data.ToggleTestPlots[2]);
            m_PlotLinesSaved.Add(currlines);
            plotOxyGraph(NumLines, currlines);
            m_PlotStrings.Add(ChartAEScan.SaveASSVG());
            ChartAEScan.ClearLines();
            //plot 5
            NumLines = 1;
            currlines = new List<AEScanData.DataLine>();
            currlines.Add(m_AEScan.Data.ToggleTestPlots[3]);
            m_PlotLinesSaved.Add(currlines);
            plotOxyGraph(NumLines, currlines);
            m_PlotStrings.Add(ChartAEScan.SaveASSVG());
            ChartAEScan.ClearLines();
            //plot 6
            NumLines = 2;
            currlines = new List<AEScanData.DataLine>();
            currlines.Add(m_AEScan.Data.ToggleTestPlots[5]);
            currlines.Add(m_AEScan.Data.ToggleTestPlots[6]);
            m_PlotLinesSaved.Add(currlines);
            plotOxyGraph(NumLines, currlines);
            m_PlotStrings.Add(ChartAEScan.SaveASSVG());
            ChartAEScan.ClearLines();
            //plot 7
            NumLines = 1;
            currlines = new List<AEScanData.DataLine>();
            currlines.Add(m_AEScan.Data.ToggleTestPlots[7]);
            m_PlotLinesSaved.Add(currlines);
            plotOxyGraph(NumLines, currlines);
            m_PlotStrings.Add(ChartAEScan.SaveASSVG());
            ChartAEScan.ClearLines();

            // generate polts for test 3: Gain Sweep test.
            //plot 8
            NumLines = 1;
            currlines = new List<AEScanData.DataLine>();
            // Gain sweep plots read GainSweepPlots indexes 0 to 4. Plot 9 pairs [1] with [4], and
            // plot 10 pairs [2] with [3].
            currlines.Add(m_AEScan.Data.GainSweepPlots[0]);
            m_PlotLinesSaved.Add(currlines);
            plotOxyGraph(NumLines, currlines);
            m_PlotStrings.Add(ChartAEScan.SaveASSVG());
            ChartAEScan.ClearLines();
            //plot 9
            NumLines = 2;
            currlines = new List<AEScanData.DataLine>();
            currlines.Add(m_AEScan.Data.GainSweepPlots[1]);
            currlines.Add(m_AEScan.Data.GainSweepPlots[4]);
            m_PlotLinesSaved.Add(currlines);
            plotOxyGraph(NumLines, currlines);
            m_PlotStrings.Add(ChartAEScan.SaveASSVG());
            ChartAEScan.ClearLines();
            // plot 10
            NumLines = 2;
            currlines = new List<AEScanData.DataLine>();
            currlines.Add(m_AEScan.Data.GainSweepPlots[2]);
            currlines.Add(m_AEScan.Data.GainSweepPlots[3]);
            m_PlotLinesSaved.Add(currlines);
            plotOxyGraph(NumLines, currlines);
            m_PlotStrings.Add(ChartAEScan.SaveASSVG());
            ChartAEScan.ClearLines();
            // generate polts for test 4: Line Sweep test.(the same as gain sweep test)
            //plot 11
            NumLines = 1;
            currlines = new List<AEScanData.DataLine>();
            // The exposure time sweep plots use LineSweepPlots with the same index pattern as the
            // gain sweep.
            currlines.Add(m_AEScan.Data.LineSweepPlots[0]);
            m_PlotLinesSaved.Add(currlines);
            plotOxyGraph(NumLines, currlines);
            m_PlotStrings.Add(ChartAEScan.SaveASSVG());
            ChartAEScan.ClearLines();
            //plot 12
            NumLines = 2;
            currlines = new List<AEScanData.DataLine>();
            currlines.Add(m_AEScan.Data.LineSweepPlots[1]);
            currlines.Add(m_AEScan.Data.LineSweepPlots[4]);
            m_PlotLinesSaved.Add(currlines);
            plotOxyGraph(NumLines, currlines);
            m_PlotStrings.Add(ChartAEScan.SaveASSVG());
            ChartAEScan.ClearLines();
            // plot 13
            NumLines = 2;
            currlines = new List<AEScanData.DataLine>();
            currlines.Add(m_AEScan.Data.LineSweepPlots[2]);
            currlines.Add(m_AEScan.Data.LineSweepPlots[3]);
            m_PlotLinesSaved.Add(currlines);
            plotOxyGraph(NumLines, currlines);
            m_PlotStrings.Add(ChartAEScan.SaveASSVG());
            // The chart is left empty afterwards. It shows a plot again only when a combo box
            // selection calls UpdateChart.
            ChartAEScan.ClearLines();
        }

        /// <summary>
        /// Writes AEScanResult\Report.html under the working directory. FileMode.Create replaces
        /// any existing report. Each test gets a heading, a pass or fail line, its Error and
        /// Expected values, and its plots inlined from m_PlotStrings[0] to [12], so all thirteen
        /// SVG strings must exist.
        /// </summary>
        private void CreateReport(string fileName)
        {

            //============= Generate new report ================
            string PlotName = "";
            string path = Directory.GetCurrentDirectory();

            using (FileStream fs = new FileStream(path + "\\AEScanResult\\Report.html", FileMode.Create))
            {
                using (StreamWriter w = new StreamWriter(fs, System.Text.Encoding.UTF8))
                {
                    // ============================ Header =========================
                    w.Write("<H1>AEScan Report</H1>");

                    // ============================ Delay test summary =========================
                    w.Write("<h1>AEScan Delay Test</h1>");

                    // An IsPass of 0 prints Fail and any other value prints Pass, each followed by
                    // an HTML character entity.
                    PlotName = (m_AEScan.Data.DelayTestResult.IsPass == 0) ? "Fail &#9785" : "Pass &#9786";
                    w.Write("<h3>Test :" + PlotName);
                    w.Write("<p>Test result: " + m_AEScan.Data.DelayTestResult.Error);
                    w.Write("<p>Test expected: " + m_AEScan.Data.DelayTestResult.Expected);

                    //============================= Generate Plots ================================
                    //============ Delay Test ==================
                    w.Write("<h2>Plot 1: Gain Sweep</h2>");
                    w.Write("<p>");
                    // The SVG text is written as raw markup, so the browser renders the plot
                    // inline instead of linking an image file.
                    w.Write(m_PlotStrings[0]);

                    w.Write("<h2>Plot 2: Line Sweep</h2>");
                    w.Write("<p>");
                    w.Write(m_PlotStrings[1]);

                    //============== Toggle Test ==============
                    w.Write("<h1>AEScan Toggle Test</h1>");
                    // The toggle section embeds positions 2 to 6, in the same order CreateImages
                    // produced them.
                    PlotName = (m_AEScan.Data.ToggleTestResult.IsPass == 0) ? "Fail &#9785" : "Pass &#9786";
                    w.Write("<h3>Test :" + PlotName);
                    w.Write("<p>Test result: " + m_AEScan.Data.ToggleTestResult.Error);
                    w.Write("<p>Test expected: " + m_AEScan.Data.ToggleTestResult.Expected);
                    w.Write("<h2>Plot 3: Summary</h2>");
                    w.Write("<p>");
                    w.Write(m_PlotStrings[2]);
                    w.Write("<h2>Plot 4: Test Setup (with Delay)</h2>");
                    w.Write("<p>");
                    w.Write(m_PlotStrings[3]);
                    w.Write("<h2>Plot 5: Luma (with Delay)</h2>");
                    w.Write("<p>");
                    w.Write(m_PlotStrings[4]);
                    w.Write("<h2>Plot 6: Test Setup (without Delay)</h2>");
                    w.Write("<p>");
                    w.Write(m_PlotStrings[5]);
                    w.Write("<h2>Plot 7: Luma (without Delay)</h2>");
                    w.Write("<p>");
                    w.Write(m_PlotStrings[6]);


                    //============== Gain Sweep Test ==============
                    w.Write("<h1>AEScan Gain Sweep Test</h1>");
                    // The gain sweep section embeds positions 7 to 9.
                    PlotName = (m_AEScan.Data.GainSweepResult.IsPass == 0) ? "Fail &#9785" : "Pass &#9786";
                    w.Write("<h3>Test :" + PlotName);
                    w.Write("<p>Test result: " + m_AEScan.Data.GainSweepResult.Error);
                    w.Write("<p>Test expected: " + m_AEScan.Data.GainSweepResult.Expected);
                    w.Write("<h2>Plot 8: Summary</h2>");
                    w.Write("<p>");
                    w.Write(m_PlotStrings[7]);
                    w.Write("<h2>Plot 9: Test Data (with Delay)</h2>");
                    w.Write("<p>");
                    w.Write(m_PlotStrings[8]);
                    w.Write("<h2>Plot 10:Linearity (with Delay)</h2>");
                    w.Write("<p>");
                    w.Write(m_PlotStrings[9]);

                    //============== Linear Sweep Test ==============
                    w.Write("<h1>AEScan Line Sweep Test</h1>");
                    // The exposure time sweep section embeds positions 10 to 12.
                    PlotName = (m_AEScan.Data.LineSweepResult.IsPass == 0) ? "Fail &#9785" : "Pass &#9786";
                    w.Write("<h3>Test :" + PlotName);
                    w.Write("<p>Test result: " + m_AEScan.Data.LineSweepResult.Error);
                    w.Write("<p>Test expected: " + m_AEScan.Data.LineSweepResult.Expected);
                    w.Write("<h2>Plot 11: Summary</h2>");
                    w.Write("<p>");
                    w.Write(m_PlotStrings[10]);
                    w.Write("<h2>Plot 12: Test Data (with Delay)</h2>");
                    w.Write("<p>");
                    w.Write(m_PlotStrings[11]);
                    w.Write("<h2>Plot 13:Linearity (with Delay)</h2>");
                    w.Write("<p>");
                    w.Write(m_PlotStrings[12]);

                    

                }
                fs.Close();
            }
        }
        #endregion

        //============================== Operations on UI ==============================
        private void radiobuttonAndroid_Checked(object sender, RoutedEventArgs e)
        {
            // The null checks cover the handler running before these controls exist, for example
            // while InitializeComponent is still building the tree.
            m_radioValue = 0;
            if (comboBoxCameraType != null)
                comboBoxCameraType.IsEnabled = false;
            if (testboxbatchfile != null)
            {
                // While the Android path is still "Default", the box stays disabled. Run remains
                // allowed, since RunBatchFile then receives "Default".
                if (m_AndroidBatchFilePath == "Default")
                {
                    testboxbatchfile.IsEnabled = false;
                }
                else
                {
                    testboxbatchfile.IsEnabled = true;
                }
                testboxbatchfile.Text = m_AndroidBatchFilePath;
                // Re-enables Run, which Windows mode may have disabled while its path was still
                // the placeholder.
                buttonRun.IsEnabled = true;
            }
        }

        /// <summary>
        /// Switching to Windows mode enables camera type selection and shows the stored Windows
        /// path.
        /// </summary>
        private void radiobuttonWindows_Checked(object sender, RoutedEventArgs e)
        {
            m_radioValue = 1;

            if (comboBoxCameraType != null)
                comboBoxCameraType.IsEnabled = true;
            if (testboxbatchfile != null)
            {
                testboxbatchfile.IsEnabled = true;
                testboxbatchfile.Text = m_WinBatchFilePath;
                // Run is disabled only while no Windows folder has been chosen. A path chosen
                // earlier leaves Run as it was.
                if (m_WinBatchFilePath == "Please load WIN AE Scan batch files")
                {
                    buttonRun.IsEnabled = false;
                }
            }
            // Shows this message each time Windows mode is selected.
            System.Windows.Forms.MessageBox.Show("Please find the WIN batch file in following locations accroding to your physical address. \n"+
                    "San Diego: \\fileserver1.example\\Dropbox\\Winconnect \n" +
                    "India: \\fileserver2.example\\share\\Camera\\Automation\\winconnect\\Winquite \n" +
                    " If you have any question or issue for the batch file, please contact\n" +
                    " Alex Sample (alex.sample@example.com)");
        }

        /// <summary>
        /// A null path means the folder choice failed, so nothing changes.
        /// </summary>
        private void AddBatchFile_Click(object sender, RoutedEventArgs e)
        {
            string path = LoadBatchFilePath();
            if (path == null)
                return;


            testboxbatchfile.IsEnabled = true;
            testboxbatchfile.Text = path;
            m_batchFilePath = path;
            // The chosen folder goes only to the active mode's path, so each mode keeps its own
            // folder across radio switches.
            if (m_radioValue == 0)
            {
                m_AndroidBatchFilePath = m_batchFilePath;
            }
            else
            {
                m_WinBatchFilePath = m_batchFilePath;
            }

            // Enables Run, which also clears the block set by radiobuttonWindows_Checked.
            buttonRun.IsEnabled = true;
        }

        /// <summary>
        /// Returns the folder chosen in FolderBrowser, or null after showing a message when its
        /// Directory is empty. The dialog's return value is not checked; only an empty Directory
        /// counts as no choice.
        /// </summary>
        private string LoadBatchFilePath()
        {
            FolderBrowser BatchFilePath = new FolderBrowser();
            BatchFilePath.ShowDialog();
            if (BatchFilePath.Directory != "")
            {
                return BatchFilePath.Directory;
            }
            else
            {
                System.Windows.MessageBox.Show("The folder path is empty, please reload it.");
                return null;
            }

        }
    }
}
