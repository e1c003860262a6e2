/*
 * Reads a set of autofocus test logs and turns them into selectable plots and a table.
 * ParseAllLogs looks up each known log key in m_CAFScan.allLogFilepath, runs a per-test parser for
 * each key it finds, builds the test list and the shared option lists (distance or orientation) in
 * CAFScanTypes, and writes a line to the text box for each missing log. Choosing a test runs
 * UpdateComboBox to fill the option combo. Tests with no options are plotted at once; the others
 * are plotted once an option is chosen, which maps the test and option text to a graph key that
 * PlotOxyGraph looks up in m_CAFScan.Data. The PDLib log is not plotted; it is read from CSV or
 * from marked text lines into the DataGridPDLibTest table. ParseAllLogs must run before any
 * selection, because both combo handlers index into the lists it fills.
 */
using RALNOZA.WPF.Controls;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using System.ComponentModel;
using System.Collections.ObjectModel;
using System.Windows.Interop;
using static System.Net.Mime.MediaTypeNames;
using RalnoZa;
using System.IO;
using OxyPlot;


namespace CAFScan
{
    /// <summary>
    /// Interaction logic for CAFScanOffline.xaml
    /// </summary>
    public partial class CAFScanOffline : QWindow, INotifyPropertyChanged
    {
        private readonly ObservableCollection<string> m_PlotList = new ObservableCollection<string>();
        /// <summary>
        /// Holds the option strings for the selected test, rebuilt by UpdateComboBox; each string
        /// must match a case label in comboBoxType_SelectionChanged, or choosing it draws nothing.
        /// </summary>
        private readonly ObservableCollection<string> m_TypeList = new ObservableCollection<string>();
        /// <summary>
        /// Holds the test names shown in the test combo in the order ParseAllLogs adds them;
        /// TestSelectionIndex and TypeSelectionIndex are positions in this list and in m_TypeList.
        /// </summary>
        private readonly ObservableCollection<string> m_TestList = new ObservableCollection<string>();
        /// <summary>
        /// Backing fields for the bound selection properties, which raise PropertyChanged on every
        /// set.
        /// </summary>
        private int m_TestSelectionIndex;
        private int m_TypeSelectionIndex;
        /// <summary>
        /// Two color pairs, filled once in the constructor.
        /// </summary>
        private List<QCColor[]> m_PlotColor;
        private List<string> m_PlotStrings;

        /// <summary>
        /// Public field; ParsePDLibLogs declares a local of the same name, so that method never
        /// reads or writes this field.
        /// </summary>
        public string file;
        public bool m_result;
        int step;

        /// <summary>
        /// Parser objects are created again on each ParseAllLogs call, and only for logs that
        /// exist; an absent log leaves the previous instance, or null, in place. PlotOxyGraph draws
        /// from m_CAFScan.Data, not from these fields.
        /// </summary>
        private CAFBiDirectionalFullSweep m_CAFBiDirectionalFullSweep;
        private CAFScanAlgo m_CAFScan;

        /// <summary>
        /// One parser per distance and orientation, each built with the same string that
        /// ParseAllLogs checks as its log key.
        /// </summary>
        private CAFActuatorCloseLoop m_CAFActuatorCloseLoop10cm;
        private CAFActuatorCloseLoop m_CAFActuatorCloseLoop200cm;
        private CAFActuatorOpenLoop m_CAFActuatorOpenLoopFaceUp10cm;
        private CAFActuatorOpenLoop m_CAFActuatorOpenLoopFaceUp200cm;
        private CAFActuatorOpenLoop m_CAFActuatorOpenLoopFaceDown10cm;
        private CAFActuatorOpenLoop m_CAFActuatorOpenLoopFaceDown200cm;

        /// <summary>
        /// The HAF PDAF and distance parsers are given only the distance number as text, for
        /// example "10" for the "PDAF 10cm" log.
        /// </summary>
        private CAFHAFPDAF m_CAFHAFPDAF10cm;
        private CAFHAFPDAF m_CAFHAFPDAF20cm;
        private CAFHAFPDAF m_CAFHAFPDAF100cm;

        private CAFDistance m_CAFDistance14cm;
        private CAFDistance m_CAFDistance20cm;
        private CAFDistance m_CAFDistance60cm;
        private CAFDistance m_CAFDistance200cm;

        private CAFFocusCurve m_CAFFocusCurve;

        private CAFActuatorSettle m_CAFActuatorSettle;
       

        public CAFScanOffline(CAFScanAlgo CAFScan)
        {
            // Setting the DataContext to the window itself lets the XAML bind directly to
            // TestCollection, TypeCollection and the two selection-index properties.
            InitializeComponent();
            this.DataContext = this;
            m_PlotColor = new List<QCColor[]>();
            m_PlotColor.Add(new QCColor[] {
                QCColor.Blue,
                QCColor.Yellow
            });
            m_PlotColor.Add(new QCColor[] {
                QCColor.Red,
                QCColor.Purple
            });
            // Nothing is parsed here; the owner must call ParseAllLogs before the combos contain
            // anything.
            m_PlotStrings = new List<string>();

            // The table stays empty until ParsePDLibLogs finds at least one row.
            DataGridPDLibTest.ItemsSource = null;
            // Setting -1 marks no test as chosen and still raises PropertyChanged, so the bound
            // combo shows no selection.
            TestSelectionIndex = -1;
            m_CAFScan = CAFScan;
        }

        private void comboBoxTest_Selection(object sender, SelectionChangedEventArgs e)
        {
            // A cleared selection is treated as the first test. With no tests there is nothing
            // to show.
            if (m_TestList.Count == 0) return;
            TestSelectionIndex = (comboBoxTest.SelectedIndex == -1) ? 0 : comboBoxTest.SelectedIndex;
            // UpdateComboBox runs before plotting so the option combo already shows the new test's
            // choices. Any option-combo selection change raised by that reset arrives with index
            // -1, which comboBoxType_SelectionChanged ignores.
            UpdateComboBox(TestSelectionIndex);
            // Only tests without options are plotted here; tests with options wait for
            // comboBoxType_SelectionChanged. Each plot key passed is also the log key ParseAllLogs
            // checked. Example: selecting "Actuator Settle Time" disables the option combo and
            // plots that key.
            switch (m_TestList[TestSelectionIndex])
            {
                case "Bi - Directional Full Sweep":
                    PlotOxyGraph("Bi - Directional Full Sweep");
                    break;
                case "Actuator Settle Time":
                    PlotOxyGraph("Actuator Settle Time");
                    break;
                case "Focus Curve Contrast and Tail":
                    PlotOxyGraph("Focus Curve Contrast and Tail");
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// With no subscribers the event is null and the call does nothing.
        /// </summary>
        private void OnPropertyChanged(string prop)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(prop));
            }
        }
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Maps the selected test plus the option text to a graph key. Example: test "Open Loop
        /// Actuator Range" with option "Face Up 10 cm" plots "Actuator Open Loop Face Up 10cm". The
        /// handler relies on TestSelectionIndex already being set by comboBoxTest_Selection.
        /// </summary>
        private void comboBoxType_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            TypeSelectionIndex = comboBoxType.SelectedIndex;
            // Index -1 is raised when UpdateComboBox resets the option combo, and it must not be
            // used as an index into m_TypeList.
            if (TypeSelectionIndex == -1) return;
            switch (m_TestList[TestSelectionIndex])
            {
                case "Close Loop Actuator Range":
                    // The option text "10 cm" has a space, while the graph key "Actuator Close
                    // Loop 10cm" has none. Both forms are written literally in ParseAllLogs and
                    // here, so they must be changed together.
                    if (m_TypeList[TypeSelectionIndex] == "10 cm")
                        PlotOxyGraph("Actuator Close Loop 10cm");
                    else if (m_TypeList[TypeSelectionIndex] == "200 cm")
                        PlotOxyGraph("Actuator Close Loop 200cm");
                    break;
                case "Open Loop Actuator Range":
                    switch (m_TypeList[TypeSelectionIndex])
                    {
                        case "Face Down 10 cm":
                            PlotOxyGraph("Actuator Open Loop Face Down 10cm");
                            break;
                        case "Face Down 200 cm":
                            PlotOxyGraph("Actuator Open Loop Face Down 200cm");
                            break;
                        case "Face Up 10 cm":
                            PlotOxyGraph("Actuator Open Loop Face Up 10cm");
                            break;
                        case "Face Up 200 cm":
                            PlotOxyGraph("Actuator Open Loop Face Up 200cm");
                            break;
                        default:
                            break;
                    }
                    break;
                case "HAF: PD De - Focus Verification":
                    switch (m_TypeList[TypeSelectionIndex])
                    {
                        case "10 cm":
                            PlotOxyGraph("PDAF 10cm");
                            break;
                        case "20 cm":
                            PlotOxyGraph("PDAF 20cm");
                            break;
                        case "100 cm":
                            PlotOxyGraph("PDAF 100cm");
                            break;
                        default:
                            break;
                    }
                    break;
                case "TOF Distance Verification":
                    // Options under this test name draw nothing.
                    break;
                case "DistanceToLens Mapping":
                    switch (m_TypeList[TypeSelectionIndex])
                    {
                        case "14 cm":
                            PlotOxyGraph("Distance to Lens Mapping 14cm");
                            break;
                        case "20 cm":
                            PlotOxyGraph("Distance to Lens Mapping 20cm");
                            break;
                        case "60 cm":
                            PlotOxyGraph("Distance to Lens Mapping 60cm");
                            break;
                        case "200 cm":
                            PlotOxyGraph("Distance to Lens Mapping 200cm");
                            break;
                        default:
                            break;
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Rebuilds the whole test state from m_CAFScan.allLogFilepath. The order of the checks
        /// below fixes the order of m_TestList. A test with several logs is added once, and each of
        /// its logs that is present adds one option string. Example: if only "Actuator Close Loop
        /// 200cm" exists, the list gets "Close Loop Actuator Range" once and values1 holds only
        /// "200 cm".
        /// </summary>
        public void ParseAllLogs()
        {
            // Replaces any earlier plot or parse text, so the text box afterwards shows only this
            // run's missing-log lines and the final message.
            textBox.Text = "";
            // The code below only adds to these lists. Clearing them first keeps a second call
            // from duplicating test names and options.
            m_TypeList.Clear();
            m_TestList.Clear();
            CAFScanTypes.values1.Clear();
            CAFScanTypes.values2.Clear();
            CAFScanTypes.HAFPDAFvalues.Clear();
            CAFScanTypes.Distancevalues.Clear();

            //Parse bi-directional logs
            if (m_CAFScan.allLogFilepath.ContainsKey("Bi - Directional Full Sweep"))
            {
                // Tests with a single log are added without a Contains check, because each name is
                // added by exactly one block and the list was cleared above.
                m_CAFBiDirectionalFullSweep = new CAFBiDirectionalFullSweep();
                m_CAFBiDirectionalFullSweep.ParseLogFileBiDirectional(m_CAFScan);
                m_TestList.Add("Bi - Directional Full Sweep");
            }
            else
            {
                textBox.Text += "Log file for: Bi - Directional Full Sweep not found.\n";
            }

            //Parse Actuator Close Loop
            if (m_CAFScan.allLogFilepath.ContainsKey("Actuator Close Loop 10cm"))
            {
                m_CAFActuatorCloseLoop10cm = new CAFActuatorCloseLoop("Actuator Close Loop 10cm");
                m_CAFActuatorCloseLoop10cm.ParseActuatorCloseLoop(m_CAFScan);
                // This is the first block for this group, so the list cannot hold the name yet and
                // no Contains check is needed. The 200 cm block below must check.
                m_TestList.Add("Close Loop Actuator Range");
                // The option is added only after a successful parse call. Its text is what
                // UpdateComboBox copies into the option combo and what
                // comboBoxType_SelectionChanged matches.
                CAFScanTypes.values1.Add("10 cm");
            }
            else
            {
                textBox.Text += "Log file for: Actuator Close Loop 10cm not found.\n";
            }

            if (m_CAFScan.allLogFilepath.ContainsKey("Actuator Close Loop 200cm"))
            {
                m_CAFActuatorCloseLoop200cm = new CAFActuatorCloseLoop("Actuator Close Loop 200cm");
                m_CAFActuatorCloseLoop200cm.ParseActuatorCloseLoop(m_CAFScan);
                if (!m_TestList.Contains("Close Loop Actuator Range"))
                {
                    m_TestList.Add("Close Loop Actuator Range");
                }
                CAFScanTypes.values1.Add("200 cm");
            }
            else
            {
                textBox.Text += "Log file for: Actuator Close Loop 200cm not found.\n";
            }

            //Parse Actuator Open Loop
            if (m_CAFScan.allLogFilepath.ContainsKey("Actuator Open Loop Face Up 10cm"))
            {
                m_CAFActuatorOpenLoopFaceUp10cm = new CAFActuatorOpenLoop("Actuator Open Loop Face Up 10cm");
                m_CAFActuatorOpenLoopFaceUp10cm.ParseActuatorOpenLoop(m_CAFScan);
                // Any of the four open-loop logs can be the first one present, so each block
                // guards against adding the group name twice.
                if (!m_TestList.Contains("Open Loop Actuator Range"))
                {
                    m_TestList.Add("Open Loop Actuator Range");
                }
                // The order of these blocks sets the option order: Face Up 10, Face Up 200, Face
                // Down 10, Face Down 200, skipping absent logs.
                CAFScanTypes.values2.Add("Face Up 10 cm");
            }
            else
            {
                textBox.Text += "Log file for: Actuator Open Loop Face Up 10cm not found.\n";
            }

            if (m_CAFScan.allLogFilepath.ContainsKey("Actuator Open Loop Face Up 200cm"))
            {
                m_CAFActuatorOpenLoopFaceUp200cm = new CAFActuatorOpenLoop("Actuator Open Loop Face Up 200cm");
                m_CAFActuatorOpenLoopFaceUp200cm.ParseActuatorOpenLoop(m_CAFScan);
                if (!m_TestList.Contains("Open Loop Actuator Range"))
                {
                    m_TestList.Add("Open Loop Actuator Range");
                }
                CAFScanTypes.values2.Add("Face Up 200 cm");
            }
            else
            {
                textBox.Text += "Log file for: Actuator Open Loop Face Up 200cm not found.\n";
            }

            if (m_CAFScan.allLogFilepath.ContainsKey("Actuator Open Loop Face Down 10cm"))
            {
                m_CAFActuatorOpenLoopFaceDown10cm = new CAFActuatorOpenLoop("Actuator Open Loop Face Down 10cm");
                m_CAFActuatorOpenLoopFaceDown10cm.ParseActuatorOpenLoop(m_CAFScan);
                if (!m_TestList.Contains("Open Loop Actuator Range"))
                {
                    m_TestList.Add("Open Loop Actuator Range");
                }
                CAFScanTypes.values2.Add("Face Down 10 cm");
            }
            else
            {
                textBox.Text += "Log file for: Actuator Open Loop Face Down 10cm not found.\n";
            }

            if (m_CAFScan.allLogFilepath.ContainsKey("Actuator Open Loop Face Down 200cm"))
            {
                m_CAFActuatorOpenLoopFaceDown200cm = new CAFActuatorOpenLoop("Actuator Open Loop Face Down 200cm");
                m_CAFActuatorOpenLoopFaceDown200cm.ParseActuatorOpenLoop(m_CAFScan);
                if (!m_TestList.Contains("Open Loop Actuator Range"))
                {
                    m_TestList.Add("Open Loop Actuator Range");
                }
                CAFScanTypes.values2.Add("Face Down 200 cm");
            }
            else
            {                
                textBox.Text += "Log file for: Actuator Open Loop Face Down 200cm not found.\n";
            }

            //Parse Actuator Settle Time
            if (m_CAFScan.allLogFilepath.ContainsKey("Actuator Settle Time"))
            {
                m_CAFActuatorSettle = new CAFActuatorSettle();
                m_CAFActuatorSettle.ParseActuatorSettle(m_CAFScan);
                m_TestList.Add("Actuator Settle Time");
            }
            else
            {
                textBox.Text += "Log file for: Actuator Settle Time not found.\n";
            }

            //Parse Focus Curve
            if (m_CAFScan.allLogFilepath.ContainsKey("Focus Curve Contrast and Tail"))
            {
                m_CAFFocusCurve = new CAFFocusCurve();
                m_CAFFocusCurve.ParseFocusCurve(m_CAFScan);
                m_TestList.Add("Focus Curve Contrast and Tail");
            }
            else
            {
                textBox.Text += "Log file for: Focus Curve Contrast and Tail not found.\n";
            }

            //Parse HAF: PD De - Focus Verification
            if (m_CAFScan.allLogFilepath.ContainsKey("PDAF 10cm"))
            {
                m_CAFHAFPDAF10cm = new CAFHAFPDAF("10");
                m_CAFHAFPDAF10cm.ParseHAFPDAF(m_CAFScan);
                if (!m_TestList.Contains("HAF: PD De - Focus Verification"))
                {
                    m_TestList.Add("HAF: PD De - Focus Verification");
                }
                // The option text is mapped back to "PDAF 10cm" in comboBoxType_SelectionChanged,
                // not to the "10" given to the parser.
                CAFScanTypes.HAFPDAFvalues.Add("10 cm");
            }
            else
            {
                textBox.Text += "Log file for: PDAF 10cm not found.\n";
            }

            if (m_CAFScan.allLogFilepath.ContainsKey("PDAF 20cm"))
            {
                m_CAFHAFPDAF20cm = new CAFHAFPDAF("20");
                m_CAFHAFPDAF20cm.ParseHAFPDAF(m_CAFScan);
                if (!m_TestList.Contains("HAF: PD De - Focus Verification"))
                {
                    m_TestList.Add("HAF: PD De - Focus Verification");
                }
                CAFScanTypes.HAFPDAFvalues.Add("20 cm");
            }
            else
            {
                textBox.Text += "Log file for: PDAF 20cm not found.\n";
            }

            if (m_CAFScan.allLogFilepath.ContainsKey("PDAF 100cm"))
            {
                m_CAFHAFPDAF100cm = new CAFHAFPDAF("100");
                m_CAFHAFPDAF100cm.ParseHAFPDAF(m_CAFScan);
                if (!m_TestList.Contains("HAF: PD De - Focus Verification"))
                {
                    m_TestList.Add("HAF: PD De - Focus Verification");
                }
                CAFScanTypes.HAFPDAFvalues.Add("100 cm");
            }
            else
            {
                textBox.Text += "Log file for: PDAF 100cm not found.\n";
            }

            //DistanceToLens Mapping
            if (m_CAFScan.allLogFilepath.ContainsKey("Distance to Lens Mapping 14cm"))
            {
                m_CAFDistance14cm = new CAFDistance("14");
                m_CAFDistance14cm.ParseDistance(m_CAFScan);
                if (!m_TestList.Contains("DistanceToLens Mapping"))
                {
                    m_TestList.Add("DistanceToLens Mapping");
                }
                // The order of these four options follows the blocks: 14, 20, 60, 200 cm.
                CAFScanTypes.Distancevalues.Add("14 cm");
            }
            else
            {
                textBox.Text += "Log file for: Distance to Lens Mapping 14cm not found.\n";
            }

            if (m_CAFScan.allLogFilepath.ContainsKey("Distance to Lens Mapping 20cm"))
            {
                m_CAFDistance20cm = new CAFDistance("20");
                m_CAFDistance20cm.ParseDistance(m_CAFScan);
                if (!m_TestList.Contains("DistanceToLens Mapping"))
                {
                    m_TestList.Add("DistanceToLens Mapping");
                }
                CAFScanTypes.Distancevalues.Add("20 cm");
            }
            else
            {
                textBox.Text += "Log file for: Distance to Lens Mapping 20cm not found.\n";
            }

            if (m_CAFScan.allLogFilepath.ContainsKey("Distance to Lens Mapping 60cm"))
            {
                m_CAFDistance60cm = new CAFDistance("60");
                m_CAFDistance60cm.ParseDistance(m_CAFScan);
                if (!m_TestList.Contains("DistanceToLens Mapping"))
                {
                    m_TestList.Add("DistanceToLens Mapping");
                }
                CAFScanTypes.Distancevalues.Add("60 cm");
            }
            else
            {
                textBox.Text += "Log file for: Distance to Lens Mapping 60cm not found.\n";
            }

            if (m_CAFScan.allLogFilepath.ContainsKey("Distance to Lens Mapping 200cm"))
            {
                m_CAFDistance200cm = new CAFDistance("200");
                m_CAFDistance200cm.ParseDistance(m_CAFScan);
                if (!m_TestList.Contains("DistanceToLens Mapping"))
                {
                    m_TestList.Add("DistanceToLens Mapping");
                }
                CAFScanTypes.Distancevalues.Add("200 cm");
            }
            else
            {
                textBox.Text += "Log file for: Distance to Lens Mapping 200cm not found.\n";
            }

            //parse pdlibtest
            if (m_CAFScan.allLogFilepath.ContainsKey("PDLib test"))
            {
                // The PDLib result is put into the table during parsing. Neither
                // comboBoxTest_Selection nor UpdateComboBox has a case for this name, so choosing
                // it later changes neither the plot nor the option list.
                ParsePDLibLogs();
                if (!m_TestList.Contains("PDLib test"))
                {
                    m_TestList.Add("PDLib test");
                }
            }
            else
            {    
                textBox.Text += "Log file for: PDLib test not found.\n";
            }

            //Update m_TestList
            CAFScanTests.value.Clear();
            for (int i = 0; i < m_TestList.Count; i++)
            {
                CAFScanTests.value.Add(m_TestList[i]);
            }
            textBox.Text += "Parsing Finished. Please select test to show plot.";
        }

        /// <summary>
        /// Chooses the parser by whether the path contains "csv" or "CSV" anywhere, not only as the
        /// extension. A path holding "Csv" and no other form goes to the text-log branch.
        /// </summary>
        private void ParsePDLibLogs()
        {
            string file = m_CAFScan.allLogFilepath["PDLib test"];
            if (file.Contains("csv") || file.Contains("CSV"))
            {
                if (File.Exists(file))
                {
                    List<PDLIBData> PDlibList = new List<PDLIBData>();
                    string[] lines = File.ReadAllLines(file);
                    // Starts at 1 to skip the header row. Only rows that split into exactly eight
                    // comma fields are kept; the others are dropped without notice.
                    for (int i = 1; i < lines.Length; i++)
                    {
                        string[] data = lines[i].Split(',');
                        if (data.Length == 8)
                        {
                            PDlibList.Add(new PDLIBData(data[0], data[1], data[2], data[3], data[4], data[5], data[6], data[7]));
                        }
                    }
                    // If no row qualifies, the table keeps whatever it showed before, which is
                    // empty after construction.
                    if (PDlibList.Count != 0)
                    {
                        DataGridPDLibTest.ItemsSource = PDlibList;
                    }
                }
                else
                {
                    MessageBox.Show("Cannot find the PDLib csv file. ");
                }
            }
            else
            {
                // In this branch a missing file produces no message, unlike the CSV branch.
                if (File.Exists(file))
                {
                    try
                    {
                        List<PDLIBData> PDLibLeft = new List<PDLIBData>();
                        List<PDLIBData> PDLibRight = new List<PDLIBData>();
                        System.IO.StreamReader reader = new System.IO.StreamReader(file);
                        // The suffix stays empty until the first "L-PDs" or "R-PDs" header. It
                        // then labels every following row as left or right until the next header.
                        string suffix = "";
                        while (!reader.EndOfStream)
                        {
                            string line = reader.ReadLine();
                            // Commas are also separators, so a value such as "7,8" arrives as two
                            // tokens and is rejoined below. Example: "check_data: 3 1 2 3 4 5 6
                            // 7,8" gives the tokens check_data, 3, 1, 2, 3, 4, 5, 6, 7, 8.
                            var items = line.Split(new string[] { " ", ",", ":", "<", ">", "=", "\"", "\t" }, StringSplitOptions.RemoveEmptyEntries);
                            int markerIndex = 0;
                            markerIndex = Find(items, "check_data", 0);
                            // The upper bound guarantees at least one token after the marker, so
                            // items[markerIndex + 1] can be read. A line holding only the marker is
                            // ignored.
                            if (markerIndex >= 0 && markerIndex < items.Length - 1)
                            {
                                // An "L-PDs" header starts a new cycle. Every row collected since
                                // the previous "L-PDs", left and right alike, is saved into
                                // PDLibRight, and PDLibLeft starts again empty.
                                if (items[markerIndex + 1] == "L-PDs")
                                {
                                    suffix = "(left)";
                                    PDLibRight.Clear();
                                    // The copy constructor makes a separate list, so clearing
                                    // PDLibLeft on the next line does not empty the saved rows.
                                    PDLibRight = new List<PDLIBData>(PDLibLeft);
                                    PDLibLeft.Clear();
                                }
                                else if (items[markerIndex + 1] == "R-PDs")
                                {
                                    // A right header only changes the label. Right rows keep going
                                    // into PDLibLeft after the left rows, which is why a complete
                                    // cycle holds sixteen rows there.
                                    suffix = "(Right)";
                                }
                                else if (suffix == "")
                                {
                                    // Marker lines before the first header are skipped.
                                    continue;
                                }
                                else
                                {
                                    // Only a token starting with a digit counts as a row.
                                    // Continuing the trace above, the row gets the name "3(left)",
                                    // the next six tokens as the middle fields, and "7,8" as the
                                    // last field.
                                    if (Char.IsDigit(items[markerIndex + 1], 0))
                                    {
                                        PDLibLeft.Add(new PDLIBData(items[markerIndex + 1] + suffix, items[markerIndex + 2], items[markerIndex + 3], items[markerIndex + 4], items[markerIndex + 5], items[markerIndex + 6], items[markerIndex + 7], items[markerIndex + 8] + "," + items[markerIndex + 9]));
                                    }
                                    else
                                    {
                                        continue;
                                    }
                                }
                            }
                        }
                        if (PDLibRight.Count != 0 || PDLibLeft.Count != 0)
                        {
                            // A current left and right block of eight rows each (sixteen rows)
                            // is shown. Any other count shows the rows saved at the last "L-PDs"
                            // header instead, which may be empty.
                            if (PDLibLeft.Count == 16) DataGridPDLibTest.ItemsSource = PDLibLeft;
                            else DataGridPDLibTest.ItemsSource = PDLibRight;
                        }
                       
                    }
                    catch (Exception ex)
                    {
                        // Any exception while reading or splitting is shown with its full text,
                        // and the table keeps what it showed before.
                        System.Windows.MessageBox.Show(ex.ToString());
                    }
                }
            }
        }

        /// <summary>
        /// Scans from start and returns the index of the first token whose first value.Length
        /// characters equal value, ignoring case, or -1 if none does. The result &lt; 0 condition
        /// stops the loop at the first match. Example: searching "check_data" matches "CHECK_DATA"
        /// and "check_data2", but not "check".
        /// </summary>
        public int Find(string[] split, string value, int start)
        {
            int result = -1;
            for (int i = start; result < 0 && i < split.Length; i++)
            {
                if (string.Compare(split[i], 0, value, 0, value.Length, StringComparison.CurrentCultureIgnoreCase) == 0)
                {
                    result = i;
                }
            }

            return result;
        }

        /// <summary>
        /// Redraws the chart from scratch for one graph key: it clears the old annotations and
        /// lines, adds a vertical line for each annotation, adds one series for each stored line,
        /// zooms to fit, and sets the axis titles. An unknown key leaves the chart cleared and
        /// shows a message.
        /// </summary>
        public void PlotOxyGraph(string graphName)
        {
            ChartCAFScan.ClearAnnotations();
            ChartCAFScan.ClearLines();
            if (m_CAFScan.Data.ContainsKey(graphName))
            {
                string xaxis = m_CAFScan.Data[graphName].XTitle;
                string yaxis = m_CAFScan.Data[graphName].YTitle;
                string y2Axis = m_CAFScan.Data[graphName].Y2Title;
                string info = "";
                foreach (var anno in m_CAFScan.Data[graphName].Annos)
                {
                    // The text box is rebuilt from the annotations, one line each as title and x
                    // value. This replaces the parse messages, and leaves the box empty for a
                    // graph with no annotations.
                    info += anno.Title + " " + anno.XValue.ToString() + "\n";
                    var annotation = new OxyPlot.Annotations.LineAnnotation();
                    annotation.Type = OxyPlot.Annotations.LineAnnotationType.Vertical;
                    annotation.X = anno.XValue;
                    annotation.LineStyle = LineStyle.Solid;
                    annotation.StrokeThickness = 3;
                    // The annotation color is rebuilt from its alpha, red, green and blue parts so
                    // that OxyPlot can use it.
                    annotation.Color = OxyColor.FromArgb(anno.Color.A, anno.Color.R, anno.Color.G, anno.Color.B);
                    ChartCAFScan.Chart.Model.Annotations.Add(annotation);
                }
                textBox.Text = info;

                foreach (var line in m_CAFScan.Data[graphName].Lines)
                {
                    // The points are copied in order into float arrays, which is the form the
                    // chart line's AddPoints call receives.
                    int len = line.Points.Count();
                    float[] xVal = new float[len];
                    float[] yVal = new float[len];
                    for (int i = 0; i < len; i++)
                    {
                        xVal[i] = (float)line.Points[i].X;
                        yVal[i] = (float)line.Points[i].Y;
                    }

                    if (xVal != null && yVal != null)
                    {
                        ChartLine chartLine = ChartCAFScan.AddLine(RalnoZa.LineType.Line, line.Color, line.Color,
                                                            line.Title, RalnoZa.MarkerType.None, 0.5, null, line.IsSecondary);

                        chartLine.YEditable = false;
                        // YEditable is turned off before the points are added, so the plotted
                        // values are read-only in the chart.
                        chartLine.AddPoints(line.Title, xVal, yVal, "", "", false, true);
                    }
                }

                // Zooming runs after every series is added, so the fitted range covers all lines
                // and not only the first.
                ChartCAFScan.Zoom100();

                ChartCAFScan.XTitle = xaxis;
                ChartCAFScan.YTitle = yaxis;
                // A secondary axis title is set only when the graph supplies one.
                if (y2Axis != "")
                {
                    ChartCAFScan.Y2Title = y2Axis;
                }

            }
            else
            {
                MessageBox.Show("Plot does not exist.");
            }
        }

        /// <summary>
        /// Rebuilds the option list for the test at nSelection. Tests with options enable the
        /// combo, copy their shared CAFScanTypes list and clear the selection, so a plot appears
        /// only once the user picks an option. Tests without options disable the combo and leave
        /// the list empty. A name with no case, such as "PDLib test", also leaves the list empty
        /// but keeps the combo's enabled state unchanged.
        /// </summary>
        public void UpdateComboBox(int nSelection)
        {
            m_TypeList.Clear();
            // nSelection must be a valid index into m_TestList; comboBoxTest_Selection guarantees
            // this by returning early on an empty list and mapping -1 to 0.
            switch (m_TestList[nSelection])
            {
                case "Bi - Directional Full Sweep":
                    comboBoxType.IsEnabled = false;
                    break;
                case "Close Loop Actuator Range":
                    comboBoxType.IsEnabled = true;
                    foreach (var item in CAFScanTypes.values1)
                    {
                        m_TypeList.Add(item);
                    }
                    // Setting -1 ensures no option is preselected, even though the list was just
                    // refilled.
                    comboBoxType.SelectedIndex = -1;
                    break;
                case "Open Loop Actuator Range":
                    comboBoxType.IsEnabled = true;
                    foreach (var item in CAFScanTypes.values2)
                    {
                        m_TypeList.Add(item);
                    }
                    comboBoxType.SelectedIndex = -1;
                    break;
                case "Actuator Settle Time":
                    comboBoxType.IsEnabled = false;
                    break;
                case "Focus Curve Contrast and Tail":
                    comboBoxType.IsEnabled = false;
                    break;
                case "HAF: PD De - Focus Verification":
                    comboBoxType.IsEnabled = true;
                    foreach (var item in CAFScanTypes.HAFPDAFvalues)
                    {
                        m_TypeList.Add(item);
                    }
                    comboBoxType.SelectedIndex = -1;
                    break;
                case "HAF:TOF Distance Verification":
                    comboBoxType.IsEnabled = true;
                    foreach (var item in CAFScanTypes.HAFTOFvalues)
                    {
                        m_TypeList.Add(item);
                    }
                    comboBoxType.SelectedIndex = -1;
                    break;
                case "DistanceToLens Mapping":
                    comboBoxType.IsEnabled = true;
                    foreach (var item in CAFScanTypes.Distancevalues)
                    {
                        m_TypeList.Add(item);
                    }
                    comboBoxType.SelectedIndex = -1;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// The value is not range-checked. It is stored and announced on every set, even when it
        /// has not changed.
        /// </summary>
        public int TestSelectionIndex
        {
            get
            {
                return m_TestSelectionIndex;
            }
            set
            {
                m_TestSelectionIndex = value;
                OnPropertyChanged("TestSelectionIndex");
            }
        }
        public int TypeSelectionIndex
        {
            get
            {
                return m_TypeSelectionIndex;
            }
            set
            {
                m_TypeSelectionIndex = value;
                OnPropertyChanged("TypeSelectionIndex");
            }
        }

        /// <summary>
        /// The same collection instance is returned each time, so bound controls follow its Clear
        /// and Add changes without another PropertyChanged.
        /// </summary>
        public ObservableCollection<string> TestCollection
        {
            get
            {
                return m_TestList;
            }
        }

        public ObservableCollection<string> TypeCollection
        {
            get
            {
                return m_TypeList;
            }
        }

        private void DataGridPDLibTest_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {

        }
    }
}
