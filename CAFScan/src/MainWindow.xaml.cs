/*
 * Collects one log path per autofocus test and feeds those paths to the offline analysis window
 * and to an HTML report. A path comes either from running a batch script, whose CAFScanTest.log
 * output is moved to camera\<test name>.log under the current directory, or from a file the user
 * picks. Every path is stored in m_CAFScanAlgo.allLogFilepath keyed by a TEST_NAMES string.
 * CAFScanOffline receives the same m_CAFScanAlgo instance, so that dictionary and the Data
 * collection are the state the windows share. m_radioValue, set by the two radio buttons, tells
 * RunBatchFile whether to look in the Android folder or the Windows folder. Two sentinel strings
 * mark "no folder chosen" for each mode.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Collections.ObjectModel;
using System.Text;
using OxyPlot;
using OxyPlot.Axes;

namespace CAFScan
{
    using System;
    using System.Windows;
    using RALNOZA.WPF.Controls;
    using RalnoZa;

    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : QWindow
    {
        /// <summary>
        /// Sets up the settings location, the two distance lists, the shared algorithm object and
        /// the batch-folder state. Android mode with the "Default" folder is the starting state.
        /// </summary>
        public MainWindow()
        {
            // Must run before any named control is touched; testboxbatchfile is set further down
            // and is only assigned once the XAML has loaded.
            InitializeComponent();
            // Makes bindings resolve against this window, so XAML can reach the public
            // CloseLoopCollection and OpenLoopCollection properties.
            this.DataContext = this;

            // Builds the settings folder as two fixed subfolders under the user's roaming
            // application data folder, then assigns it together with a matching registry key path.
            string rootPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData);
            rootPath = Path.Combine(rootPath, "Talvavan");
            rootPath = Path.Combine(rootPath, "CAFScan");
            Settings.SettingsRoot = rootPath;
            Settings.RegistryRoot = @"Software\Talvavan\CAFScan"; ;

            // 0 selects Android batch-file resolution in RunBatchFile; radiobuttonWindows_Checked
            // sets it to 1.
            m_radioValue = 0;
            // Fixed display labels for the close-loop distances; nothing here reacts when they are
            // picked.
            CloseLoopCollection = new ObservableCollection<string>();
            CloseLoopCollection.Add("10 cm");
            CloseLoopCollection.Add("20 cm");
            // Fixed labels for the four open-loop cases: face up or face down, each at 10 cm or
            // 200 cm.
            OpenLoopCollection = new ObservableCollection<string>();
            OpenLoopCollection.Add("Face down 10 cm");
            OpenLoopCollection.Add("Face down 200 cm");
            OpenLoopCollection.Add("Face up 10 cm");
            OpenLoopCollection.Add("Face up 200 cm");
            // One shared instance; every window and handler that reads or writes log paths or
            // parsed data goes through it.
            m_CAFScanAlgo = new CAFScanAlgo();

            // Holds the last folder picked in AddBatchFile in either mode.
            m_batchFilePath = "";
            // "Default" is a sentinel compared by exact text in RunBatchFile and
            // radiobuttonAndroid_Checked: while it is set, Android scripts are looked up in the
            // current directory.
            m_AndroidBatchFilePath = "Default";
            // This prompt text is also a sentinel: RunBatchFile and radiobuttonWindows_Checked
            // compare against it to detect that no Windows folder has been chosen, so changing the
            // wording here means changing those comparisons too.
            m_WinBatchFilePath = "Please load WIN CAF Scan batch files";
            // The box only displays the folder; it stays disabled while the Android default is in
            // use.
            testboxbatchfile.Text = m_AndroidBatchFilePath;
            testboxbatchfile.IsEnabled = false;
        }

        #region online test
        /// <summary>
        /// Test names that are used both as keys of allLogFilepath and as log file names under
        /// camera\. A value must therefore stay unique and contain only file-name-safe characters,
        /// e.g. "camera\Actuator Settle Time.log".
        /// </summary>
        public static class TEST_NAMES
        {
            public const string BIDIRECTIONAL = "Bi - Directional Full Sweep";
            public const string ACT_CLOSE_10cm = "Actuator Close Loop 10cm";
            public const string ACT_CLOSE_200cm = "Actuator Close Loop 200cm";
            public const string ACT_OPEN_DOWN_10cm = "Actuator Open Loop Face Down 10cm";
            public const string ACT_OPEN_DOWN_200cm = "Actuator Open Loop Face Down 200cm";
            public const string ACT_OPEN_UP_10cm = "Actuator Open Loop Face Up 10cm";
            public const string ACT_OPEN_UP_200cm = "Actuator Open Loop Face Up 200cm";
            public const string HAFPDAF_10cm = "PDAF 10cm";
            public const string HAFPDAF_20cm = "PDAF 20cm";
            public const string HAFPDAF_100cm = "PDAF 100cm";
            public const string HAFTOF_10cm = "TOF 10cm";
            public const string HAFTOF_20cm = "TOF 20cm";
            public const string HAFTOF_30cm = "TOF 30cm";
            public const string HAFTOF_40cm = "TOF 40cm";
            public const string HAFTOF_50cm = "TOF 50cm";
            public const string ACTUATOR_SETTLE = "Actuator Settle Time";
            public const string FOCUS_CURVE = "Focus Curve Contrast and Tail";
            public const string DISTANCE_14cm = "Distance to Lens Mapping 14cm";
            public const string DISTANCE_20cm = "Distance to Lens Mapping 20cm";
            public const string DISTANCE_60cm = "Distance to Lens Mapping 60cm";
            public const string DISTANCE_200cm = "Distance to Lens Mapping 200cm";
            /// <summary>
            /// The report generator looks up the same text as a literal to find the PDLib table, so
            /// the two must stay identical.
            /// </summary>
            public const string PDLIB_TEST = "PDLib test";
        }
        #endregion

        /// <summary>
        /// Replaced by a new window on each analysis or report request; it shares m_CAFScanAlgo
        /// rather than holding its own data.
        /// </summary>
        private CAFScanOffline m_CAFScanOffline;         
        private CAFScanAlgo m_CAFScanAlgo;
        /// <summary>
        /// 0 for Android, 1 for Windows.
        /// </summary>
        private int m_radioValue;
        private string m_batchFilePath;
        private string m_AndroidBatchFilePath;
        private string m_WinBatchFilePath;          

        /// <summary>
        /// Shows static usage text only; no state changes.
        /// </summary>
        private void buttonHelp_Click(object sender, RoutedEventArgs e)
        {
            MessageBox.Show("CAF Scan helps assess Sensor/AF Algo readiness before AF Tuning & serves as a validation tool post tuning completion. \n" +
                "   1. Click 'Run' to run batch script for online testing. When the auto focus sweep is done, hit ENTER on the first cmd window to end script.\n"
                + "   2. Or load the file directly by clicking on 'Add'\n"
                + "   3. Click CAF Scan Analysis to explore all test analysis and plots, Or click on 'Generate Report for a PDF result.'" +
                "   Hint: The help doc of CAF Scan Analysis can be find in C7 Help menu.");
        }
        
        /// <summary>
        /// Clears the previously parsed data before building a fresh analysis window on the shared
        /// algorithm object. The window is shown before parsing, and the wait cursor covers
        /// ParseAllLogs. The cursor is only restored if parsing returns normally.
        /// </summary>
        private void buttonOfflineAnalysis_Click(object sender, RoutedEventArgs e)
        {
            m_CAFScanAlgo.Data.Clear();
            m_CAFScanOffline = new CAFScanOffline(m_CAFScanAlgo);
            m_CAFScanOffline.Show();
            this.Cursor = Cursors.Wait;
            m_CAFScanOffline.ParseAllLogs();
            this.Cursor = null;
        }

        /// <summary>
        /// Returns the chosen .log or .txt path, or null after warning the user. Every Add handler
        /// returns early on null, so nothing is stored then. The dialog result is not checked; an
        /// empty FileName is what marks a cancel.
        /// </summary>
        private string LoadLogFile()
        {
            string fileAddr;
            Microsoft.Win32.OpenFileDialog openFileDlg = new Microsoft.Win32.OpenFileDialog();
            openFileDlg.Multiselect = false;
            openFileDlg.Filter = "LOG files(*.log)|*.log|TXT files (*.txt)|*.txt";
            openFileDlg.ShowDialog();
            if (openFileDlg.FileName != "")
            {
                fileAddr = openFileDlg.FileName;
                return fileAddr;
            }
            else
            {
                MessageBox.Show("The file name is empty, please reload it.");
                return null;
            }
        }

        /// <summary>
        /// Same contract as LoadLogFile, but for a folder: returns its path, or null when the
        /// picker's Directory is empty.
        /// </summary>
        private string LoadBatchFilePath()
        {
            FolderBrowser openFileDlg = new FolderBrowser();
            openFileDlg.ShowDialog();
            if (openFileDlg.Directory != "")
            {
                return openFileDlg.Directory;
            }
            else
            {
                MessageBox.Show("The folder path is empty, please reload it.");
                return null;
            }
        }
        /// <summary>
        /// Like LoadLogFile, but CSV is the first filter and so the default; only the PDLib Add
        /// button uses it.
        /// </summary>
        private string LoadCSVFile()
        {
            string fileAddr;
            Microsoft.Win32.OpenFileDialog openFileDlg = new Microsoft.Win32.OpenFileDialog();
            openFileDlg.Multiselect = false;
            openFileDlg.Filter = "CSV files(*.csv)|*.csv|LOG files(*.log)|*.log|TXT files (*.txt)|*.txt";
            openFileDlg.ShowDialog();
            if (openFileDlg.FileName != "")
            {
                fileAddr = openFileDlg.FileName;
                return fileAddr;
            }
            else
            {
                MessageBox.Show("The file name is empty, please reload it.");
                return null;
            }
        }

        /// <summary>
        /// Builds Report.html from every parsed test. It parses all saved logs through a fresh
        /// CAFScanOffline and renders each test's chart and text through that window's controls.
        /// Then it writes one heading, text block and SVG path per test, appends a PDLib CSV table
        /// when one exists, and finally opens the file.
        /// </summary>
        private void buttonGenerateReport_Click(object sender, RoutedEventArgs e)
        {                                     
            m_CAFScanAlgo.Data.Clear();
            // Shown and closed at once, so the window does not stay on screen, while its
            // ChartCAFScan and textBox are still used below to render each test.
            m_CAFScanOffline = new CAFScanOffline(m_CAFScanAlgo);
            m_CAFScanOffline.Show();
            m_CAFScanOffline.Close();
            this.Cursor = Cursors.Wait;
            m_CAFScanOffline.ParseAllLogs();
            // Both maps are keyed by test name; the writing loop reads them with the same keys.
            var savedfiles = new Dictionary<string, string>();
            var savedStrings = new Dictionary<string, string>();

            // Iterates whatever keys m_CAFScanAlgo.Data holds after ParseAllLogs; Data is not
            // changed again before the writing loop, so both loops see the same keys.
            foreach (string testname in m_CAFScanAlgo.Data.Keys)
            {
                // Redraws the shared chart for this test; the size, legend, SVG file and text
                // captured below all belong to this test.
                m_CAFScanOffline.PlotOxyGraph(testname);

                // A fixed 700 by 700 size gives every exported chart the same dimensions.
                m_CAFScanOffline.ChartCAFScan.Chart.Height = 700.0;
                m_CAFScanOffline.ChartCAFScan.Chart.Width = 700.0;
                // Adds a legend only when the model has none, so a model reused across iterations
                // does not collect a second legend.
                if (m_CAFScanOffline.ChartCAFScan.Chart.Model.Legends.Count == 0)
                    m_CAFScanOffline.ChartCAFScan.Chart.Model.Legends.Add(new OxyPlot.Legends.Legend { LegendPlacement = OxyPlot.Legends.LegendPlacement.Outside, LegendPosition = OxyPlot.Legends.LegendPosition.TopLeft });
                m_CAFScanOffline.ChartCAFScan.Chart.Model.IsLegendVisible = true;
                // SaveASSVG returns a path string, which is kept per test and later written into
                // the HTML as plain text.
                string path = m_CAFScanOffline.ChartCAFScan.SaveASSVG();
                savedfiles[testname] = path;
                // Snapshot of the text box for this test; the next PlotOxyGraph call can change
                // it.
                savedStrings[testname] = m_CAFScanOffline.textBox.Text;
            }
            // The report always goes to the current working directory; FileMode.Create overwrites
            // an earlier Report.html.
            string reportPath = Directory.GetCurrentDirectory() + "\\Report.html";
            using (System.IO.FileStream fs = new System.IO.FileStream(reportPath, FileMode.Create))
            {
                using (StreamWriter w = new StreamWriter(fs, Encoding.UTF8))
                {
                    // Markup is written as raw strings; test names and captured text go in
                    // unescaped.
                    w.Write("<H1>CAFScan Report</H1>");
                    foreach (string testname in m_CAFScanAlgo.Data.Keys)
                    {
                        w.Write("<h3>Test: " + testname + "</h3>");
                        // Each test gets a heading, its captured text, then the saved SVG path in
                        // its own paragraph.
                        w.Write("<p>" + savedStrings[testname]);
                        w.Write("<p>");
                        w.Write(savedfiles[testname]);
                    }
                    
                    // The PDLib table depends only on a saved path, not on Data, so it is added
                    // even when parsing produced no entry for that test.
                    if (m_CAFScanAlgo.allLogFilepath.ContainsKey("PDLib test"))
                    {
                        string csvPath = m_CAFScanAlgo.allLogFilepath["PDLib test"];

                        if (System.IO.File.Exists(csvPath))
                        {                            
                            w.Write("<p>");
                            w.Write("<h3>Test: PDlib test table");
                            w.Write("<html><body><table border=\"1\">");
                            // Each CSV line becomes one table row, split on every comma, e.g.
                            // "12,0.8,ok" gives <tr><td>12</td><td>0.8</td><td>ok</td></tr>.
                            var lines = System.IO.File.ReadAllLines(csvPath);

                            foreach (var line in lines)
                            {
                                w.Write("<tr><td>" + String.Join("</td><td>", line.Split(',')) + "</td></tr>");
                            }
                            w.Write("</table></body></html>");
                        }
                    }
                }
                fs.Close();
            }

            // The cursor is restored only after the report is fully written.
            this.Cursor = null;

            // Opens the report only if the file is actually on disk; otherwise the expected path
            // is shown.
            if (System.IO.File.Exists(reportPath))
            {
                System.Diagnostics.Process.Start(reportPath);
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("[Error] Cannot find Report.html in the folder. Path: " + reportPath);
            }
        }

        /// <summary>
        /// Runs the named batch script and, when it leaves CAFScanTest.log in the current directory
        /// or its bin subfolder, moves that log to camera\&lt;Tname&gt;.log. Returns true only when
        /// the log was found and moved, so callers store the camera path only on success. Tname
        /// must be a TEST_NAMES value, because it becomes both the file name and, through the
        /// callers, the dictionary key.
        /// </summary>
        private bool RunBatchFile(string Tname, string BatchName)
        {
            bool ret = false;
            string curDir = System.IO.Directory.GetCurrentDirectory();            
            System.Diagnostics.Process pro = new System.Diagnostics.Process();

            // delete previously generated log file.
            if (System.IO.File.Exists(Path.Combine(curDir, "CAFScanTest.log")))
            {
                System.IO.File.Delete(Path.Combine(curDir, "CAFScanTest.log"));//overwriting
            }
            else if (System.IO.File.Exists(Path.Combine(curDir, @"bin\CAFScanTest.log")))
            {
                System.IO.File.Delete(Path.Combine(curDir, @"bin\CAFScanTest.log"));//overwriting
            }

            string path = "";
            // Example: Android mode with folder "Default" and BatchName "CAFScanTestBiDir.bat"
            // gives <current dir>\CAFScanTestBiDir.bat; with a picked folder the script is looked
            // up there instead.
            if (m_radioValue == 0) // Android batch file location
            {
                if (m_AndroidBatchFilePath == "Default")
                {
                    path = Path.GetFullPath(Path.Combine(curDir, BatchName));
                }
                else
                {
                    path = Path.GetFullPath(Path.Combine(m_AndroidBatchFilePath, BatchName));
                }

            }
            else // WIN batch file location
            {
                // With no Windows folder chosen the path stays empty. File.Exists then returns
                // false, so the run stops with a message and returns false.
                if (m_WinBatchFilePath == "Please load WIN CAF Scan batch files")
                {
                    path = "";
                }
                else
                {
                    path = Path.GetFullPath(Path.Combine(m_WinBatchFilePath, BatchName));
                }
            }

            // A missing script returns false before anything is started.
            if(!File.Exists(path))
            {
                MessageBox.Show("Batch Script is not find in the path: " + path);
                return ret;
            }

            pro.StartInfo = new System.Diagnostics.ProcessStartInfo(path);
            pro.StartInfo.UseShellExecute = false;
            try
            {
                // A failure to start is shown to the user and also returns false, so callers
                // report the run as failed.
                pro.Start(); //start process
            }
            catch (Exception e)
            {
                MessageBox.Show(e.ToString());
                return ret;
            }

            pro.PriorityClass = System.Diagnostics.ProcessPriorityClass.Normal;

            // Waits for the script to exit while pumping the dispatcher through DoEvents, so the
            // window keeps repainting and taking input although this handler is running on the UI
            // thread.
            while (true)
            {
                DoEvents();
                bool tempRes = (pro != null && !pro.HasExited);
                if(tempRes)
                    continue;
                else
                    break;                
            }
            // Releases the process handle once the script has exited, then pumps the dispatcher
            // once more.
            pro.Close();
            pro = null;
            DoEvents();

            // create camera folder
            if (!System.IO.Directory.Exists(Path.Combine(curDir, "camera"))
                && !System.IO.Directory.Exists(Path.Combine(curDir, @"bin\camera")))
            {
                if (System.IO.Directory.Exists(Path.Combine(curDir, "bin")))
                {
                    System.IO.Directory.CreateDirectory(Path.Combine(curDir, @"bin\camera"));
                }
                else
                    System.IO.Directory.CreateDirectory(Path.Combine(curDir, "camera"));
            }

            // copy result to camera folder
            if (System.IO.File.Exists(Path.Combine(curDir, "CAFScanTest.log"))
                || System.IO.File.Exists(Path.Combine(curDir, @"bin\CAFScanTest.log")))
            {
                // Success is decided by the log existing, not by the script's exit code.
                ret = true;

                // rename filename
                string relative = @"camera\" + Tname + ".log";
                // The destination is always under the root camera folder, even when the bin
                // variant was created above; CreateDirectory does nothing if the folder already
                // exists.
                System.IO.Directory.CreateDirectory(Path.Combine(curDir, "camera"));
                // The root log is preferred when both locations hold one.
                string source = System.IO.File.Exists(Path.Combine(curDir, "CAFScanTest.log"))
                    ? Path.Combine(curDir, "CAFScanTest.log") : Path.Combine(curDir, @"bin\CAFScanTest.log");

                // test file delete
                if (System.IO.File.Exists(Path.GetFullPath(Path.Combine(curDir, relative))))
                {
                    System.IO.File.Delete(Path.Combine(curDir, relative));
                }

                System.IO.File.Move(source, Path.Combine(curDir, relative));
            }
            else
            {
                MessageBox.Show("Result log file is not exist.");
            }
            return ret;
        }

        /// <summary>
        /// Pushes an empty delegate through the dispatcher synchronously at Background priority.
        /// Invoke returns only after queued work of higher priority, such as input and rendering,
        /// has run, which lets a long UI-thread loop keep the window responsive. Without an
        /// Application nothing is done; any exception is shown, not rethrown.
        /// </summary>
        public static void DoEvents()
        {
            try
            {
                if(Application.Current != null)
                {
                    Application.Current.Dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Background,
                                                      new Action(delegate { }));
                }                
            }
            catch(Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }            

        /// <summary>
        /// Stores or replaces the log path for one test in the shared dictionary, so a later run or
        /// Add for the same test overwrites the earlier path. A null name or file only triggers a
        /// message. If the dictionary itself is null, the call does nothing.
        /// </summary>
        private void SavePath(string testname, string filename)
        {
            if(testname == null || filename == null)
                MessageBox.Show("Filename and Testname cannot be empty.");
            else if (m_CAFScanAlgo.allLogFilepath != null)
            {
                if (m_CAFScanAlgo.allLogFilepath.ContainsKey(testname))
                {
                    m_CAFScanAlgo.allLogFilepath[testname] = filename;
                }
                else
                {
                    m_CAFScanAlgo.allLogFilepath.Add(testname, filename);
                }
            }            
        }

        // "Bi-Directional Full Sweep"
        private void RunBiDirFullSweep_Click(object sender, RoutedEventArgs e)
        {
            // Pattern shared by the Run handlers: the path box is disabled while it shows a run
            // result. The wait cursor covers the blocking script run. On success the stored path
            // is rebuilt from the current directory and the test name exactly as RunBatchFile
            // moved it, so the key and the file name always match. On failure only a message is
            // shown and the earlier stored path is kept.
            textBoxBiDirFullSweep.IsEnabled = false;
            this.Cursor = Cursors.Wait;
       
            // This test has its own script; most other Run handlers share CAFScanTestInfMicro.bat
            // and differ only in the test name, which decides the log file name and key.
            if (RunBatchFile(TEST_NAMES.BIDIRECTIONAL, "CAFScanTestBiDir.bat"))
            {
                string curDir = System.IO.Directory.GetCurrentDirectory();
                string fileAddr = Path.Combine(curDir, @"camera\" + TEST_NAMES.BIDIRECTIONAL + ".log");
                SavePath(TEST_NAMES.BIDIRECTIONAL, fileAddr);
                textBoxBiDirFullSweep.Text = fileAddr;
            }
            else
            {
                MessageBox.Show("Run batch file failed.");
            }
            this.Cursor = null;
        }

        // "Actuator Close Loop (10 cm)     
        private void RunCloseLoop10cm_Click(object sender, RoutedEventArgs e)
        {
            // Same flow as the bi-directional run; the name decides where the shared script's log
            // is filed.
            textBoxCloseLoop10cm.IsEnabled = false;
            this.Cursor = Cursors.Wait;
            if (RunBatchFile(TEST_NAMES.ACT_CLOSE_10cm, "CAFScanTestInfMicro.bat"))
            {
                string curDir = System.IO.Directory.GetCurrentDirectory();
                string fileAddr = Path.Combine(curDir, @"camera\" + TEST_NAMES.ACT_CLOSE_10cm + ".log");
                SavePath(TEST_NAMES.ACT_CLOSE_10cm, fileAddr);
                textBoxCloseLoop10cm.Text = fileAddr;
            }
            else
            {
                MessageBox.Show("Run batch file failed.");
            }
            this.Cursor = null;            
        }
        // "Actuator Close Loop (10 cm)     
        private void AddCloseLoop10cm_Click(object sender, RoutedEventArgs e)
        {
            // Pattern shared by the Add handlers: a cancelled dialog changes nothing. Otherwise
            // the box is enabled and shows the chosen file, and the path replaces whatever a run
            // or an earlier Add stored for this test.
            string file = LoadLogFile();
            if (file == null) return;
            textBoxCloseLoop10cm.IsEnabled = true;
            textBoxCloseLoop10cm.Text = file;
            SavePath(TEST_NAMES.ACT_CLOSE_10cm, file);
        }

        // "Actuator Close Loop (200cm)                
        private void RunCloseLoop200cm_Click(object sender, RoutedEventArgs e)
        {
            textBoxCloseLoop200cm.IsEnabled = false;
            this.Cursor = Cursors.Wait;
            // The 200 cm variant runs the same script as 10 cm; only the name, and so the log file
            // and key, differs.
            if (RunBatchFile(TEST_NAMES.ACT_CLOSE_200cm, "CAFScanTestInfMicro.bat"))
            {
                string curDir = System.IO.Directory.GetCurrentDirectory();
                string fileAddr = Path.Combine(curDir, @"camera\" + TEST_NAMES.ACT_CLOSE_200cm + ".log");
                SavePath(TEST_NAMES.ACT_CLOSE_200cm, fileAddr);
                textBoxCloseLoop200cm.Text = fileAddr;
            }
            else
            {
                MessageBox.Show("Run batch file failed.");
            }
            this.Cursor = null;            
        }

        private void AddCloseLoop200cm_Click(object sender, RoutedEventArgs e)
        {
            // Stores the picked file under the close-loop 200 cm key, replacing any path from a
            // run.
            string file = LoadLogFile();
            if (file == null) return;
            textBoxCloseLoop200cm.IsEnabled = true;
            textBoxCloseLoop200cm.Text = file;
            SavePath(TEST_NAMES.ACT_CLOSE_200cm, file);
        }

        private void AddBiDirFullSweep_Click(object sender, RoutedEventArgs e)
        {
            // Lets a bi-directional log be used without running its script.
            string file = LoadLogFile();
            if (file == null) return;
            textBoxBiDirFullSweep.IsEnabled = true;
            textBoxBiDirFullSweep.Text = file;
            SavePath(TEST_NAMES.BIDIRECTIONAL, file);
        }        

        // "Open Loop Actuator Range (10 cm)
        private void RunOpenLoopFaceDown10cm_Click(object sender, RoutedEventArgs e)
        {
            textBoxOpenLoopFaceDown10cm.IsEnabled = false;
            this.Cursor = Cursors.Wait;
            // Face-down 10 cm runs the shared script and files its log under this test name.
            if (RunBatchFile(TEST_NAMES.ACT_OPEN_DOWN_10cm, "CAFScanTestInfMicro.bat"))
            {
                string curDir = System.IO.Directory.GetCurrentDirectory();
                string fileAddr = Path.Combine(curDir, @"camera\" + TEST_NAMES.ACT_OPEN_DOWN_10cm + ".log");
                SavePath(TEST_NAMES.ACT_OPEN_DOWN_10cm, fileAddr);
                textBoxOpenLoopFaceDown10cm.Text = fileAddr;
            }
            else
            {
                MessageBox.Show("Run batch file failed.");
            }
            this.Cursor = null;            
        }

        private void AddOpenLoopFaceDown10cm_Click(object sender, RoutedEventArgs e)
        {
            // Picked file replaces any stored face-down 10 cm path.
            string file = LoadLogFile();
            if (file == null) return;
            textBoxOpenLoopFaceDown10cm.IsEnabled = true;
            textBoxOpenLoopFaceDown10cm.Text = file;
            SavePath(TEST_NAMES.ACT_OPEN_DOWN_10cm, file);
        }

        // "Open Loop Actuator Range (200cm)
        private void RunOpenLoopFaceDown200cm_Click(object sender, RoutedEventArgs e)
        {
            textBoxOpenLoopFaceDown200cm.IsEnabled = false;
            this.Cursor = Cursors.Wait;
            // Face-down 200 cm; the same shared script, filed under its own name.
            if (RunBatchFile(TEST_NAMES.ACT_OPEN_DOWN_200cm, "CAFScanTestInfMicro.bat"))
            {
                string curDir = System.IO.Directory.GetCurrentDirectory();
                string fileAddr = Path.Combine(curDir, @"camera\" + TEST_NAMES.ACT_OPEN_DOWN_200cm + ".log");
                SavePath(TEST_NAMES.ACT_OPEN_DOWN_200cm, fileAddr);
                textBoxOpenLoopFaceDown200cm.Text = fileAddr;
            }
            else
            {
                MessageBox.Show("Run batch file failed.");
            }
            this.Cursor = null;
        }

        private void AddOpenLoopFaceDown200cm_Click(object sender, RoutedEventArgs e)
        {
            // Picked file replaces any stored face-down 200 cm path.
            string file = LoadLogFile();
            if (file == null) return;
            textBoxOpenLoopFaceDown200cm.IsEnabled = true;
            textBoxOpenLoopFaceDown200cm.Text = file;
            SavePath(TEST_NAMES.ACT_OPEN_DOWN_200cm, file);
        }        

        // "Open Loop Actuator Range (Face UP 10 cm)
        private void RunOpenLoopFaceUp10cm_Click(object sender, RoutedEventArgs e)
        {
            textBoxOpenLoopFaceUp10cm.IsEnabled = false;
            this.Cursor = Cursors.Wait;
            // Face-up 10 cm; the same shared script, filed under its own name.
            if (RunBatchFile(TEST_NAMES.ACT_OPEN_UP_10cm, "CAFScanTestInfMicro.bat"))
            {
                string curDir = System.IO.Directory.GetCurrentDirectory();
                string fileAddr = Path.Combine(curDir, @"camera\" + TEST_NAMES.ACT_OPEN_UP_10cm + ".log");
                SavePath(TEST_NAMES.ACT_OPEN_UP_10cm, fileAddr);
                textBoxOpenLoopFaceUp10cm.Text = fileAddr;
            }
            else
            {
                MessageBox.Show("Run batch file failed.");
            }
            this.Cursor = null;            
        }

        private void AddOpenLoopFaceUp10cm_Click(object sender, RoutedEventArgs e)
        {
            // Picked file replaces any stored face-up 10 cm path.
            string file = LoadLogFile();
            if (file == null) return;
            textBoxOpenLoopFaceUp10cm.IsEnabled = true;
            textBoxOpenLoopFaceUp10cm.Text = file;
            SavePath(TEST_NAMES.ACT_OPEN_UP_10cm, file);
        }

        // "Open Loop Actuator Range (Face UP 200cm)
        private void RunOpenLoopFaceUp200cm_Click(object sender, RoutedEventArgs e)
        {
            textBoxOpenLoopFaceUp200cm.IsEnabled = false;
            this.Cursor = Cursors.Wait;
            // Face-up 200 cm; the same shared script, filed under its own name.
            if (RunBatchFile(TEST_NAMES.ACT_OPEN_UP_200cm, "CAFScanTestInfMicro.bat"))
            {
                string curDir = System.IO.Directory.GetCurrentDirectory();
                string fileAddr = Path.Combine(curDir, @"camera\" + TEST_NAMES.ACT_OPEN_UP_200cm + ".log");
                SavePath(TEST_NAMES.ACT_OPEN_UP_200cm, fileAddr);
                textBoxOpenLoopFaceUp200cm.Text = fileAddr;
            }
            else
            {
                MessageBox.Show("Run batch file failed.");
            }
            this.Cursor = null;
        }

        private void AddOpenLoopFaceUp200cm_Click(object sender, RoutedEventArgs e)
        {
            // Picked file replaces any stored face-up 200 cm path.
            string file = LoadLogFile();
            if (file == null) return;
            textBoxOpenLoopFaceUp200cm.IsEnabled = true;
            textBoxOpenLoopFaceUp200cm.Text = file;
            SavePath(TEST_NAMES.ACT_OPEN_UP_200cm, file);
        }

        // "Actuator Settle Time"
        void RunActuatorSettle_Click(object sender, RoutedEventArgs e)
        {
            textBoxActuatorSettle.IsEnabled = false;
            this.Cursor = Cursors.Wait;
            // Settle-time runs also use the shared script; the name alone keeps their log apart.
            if (RunBatchFile(TEST_NAMES.ACTUATOR_SETTLE, "CAFScanTestInfMicro.bat"))
            {
                string curDir = System.IO.Directory.GetCurrentDirectory();
                string fileAddr = Path.Combine(curDir, @"camera\" + TEST_NAMES.ACTUATOR_SETTLE + ".log");
                SavePath(TEST_NAMES.ACTUATOR_SETTLE, fileAddr);
                textBoxActuatorSettle.Text = fileAddr;
            }
            else
            {
                MessageBox.Show("Run batch file failed.");
            }
            this.Cursor = null;            
        }  

        void AddActuatorSettle_Click(object sender, RoutedEventArgs e)
        {
            // Picked file replaces any stored settle-time path.
            string file = LoadLogFile();
            if (file == null) return;
            textBoxActuatorSettle.IsEnabled = true;
            textBoxActuatorSettle.Text = file;
            SavePath(TEST_NAMES.ACTUATOR_SETTLE, file);
        }
        
        // "Focus Curve Contrast and Tail"
        private void RunFocusCurve_Click(object sender, RoutedEventArgs e)
        {
            textBoxFocusCurve.IsEnabled = false;
            this.Cursor = Cursors.Wait;
            // Focus-curve runs also use the shared script and are filed under their own name.
            if (RunBatchFile(TEST_NAMES.FOCUS_CURVE, "CAFScanTestInfMicro.bat"))
            {
                string curDir = System.IO.Directory.GetCurrentDirectory();
                string fileAddr = Path.Combine(curDir, @"camera\" + TEST_NAMES.FOCUS_CURVE + ".log");
                SavePath(TEST_NAMES.FOCUS_CURVE, fileAddr);
                textBoxFocusCurve.Text = fileAddr;
            }
            else
            {
                MessageBox.Show("Run batch file failed.");
            }
            this.Cursor = null;            
        }

        private void AddFocusCurve_Click(object sender, RoutedEventArgs e)
        {
            // Picked file replaces any stored focus-curve path.
            string file = LoadLogFile();
            if (file == null) return;
            textBoxFocusCurve.IsEnabled = true;
            textBoxFocusCurve.Text = file;
            SavePath(TEST_NAMES.FOCUS_CURVE, file);
        }

        // "Android Only Dis-MP:HAF: PDAF" , "Run this at 10cm, 20cm, & maximum distance (~100 cm)"
        private void RunHAFPDAF10cm_Click(object sender, RoutedEventArgs e)
        {
            textBoxHAFPDAF10cm.IsEnabled = false;
            this.Cursor = Cursors.Wait;
            // Available in Windows mode only until AddBatchFile picks a Windows folder, which
            // disables it; the run itself follows the shared pattern.
            if (RunBatchFile(TEST_NAMES.HAFPDAF_10cm, "CAFScanTestInfMicro.bat"))
            {
                string curDir = System.IO.Directory.GetCurrentDirectory();
                string fileAddr = Path.Combine(curDir, @"camera\" + TEST_NAMES.HAFPDAF_10cm + ".log");
                SavePath(TEST_NAMES.HAFPDAF_10cm, fileAddr);
                textBoxHAFPDAF10cm.Text = fileAddr;
            }
            else
            {
                MessageBox.Show("Run batch file failed.");
            }
            this.Cursor = null;
        }

        private void AddHAFPDAF10cm_Click(object sender, RoutedEventArgs e)
        {
            // Picked file replaces any stored PDAF 10 cm path.
            string file = LoadLogFile();
            if (file == null) return;
            textBoxHAFPDAF10cm.IsEnabled = true;
            textBoxHAFPDAF10cm.Text = file;
            SavePath(TEST_NAMES.HAFPDAF_10cm, file);
        }

        // "Android Only Dis-MP:HAF: PDAF" , "Run this at 10cm, 20cm, & maximum distance (~100 cm)"
        private void RunHAFPDAF20cm_Click(object sender, RoutedEventArgs e)
        {
            textBoxHAFPDAF20cm.IsEnabled = false;
            this.Cursor = Cursors.Wait;
            // PDAF at 20 cm; same shared script, its own log name and key.
            if (RunBatchFile(TEST_NAMES.HAFPDAF_20cm, "CAFScanTestInfMicro.bat"))
            {
                string curDir = System.IO.Directory.GetCurrentDirectory();
                string fileAddr = Path.Combine(curDir, @"camera\" + TEST_NAMES.HAFPDAF_20cm + ".log");
                SavePath(TEST_NAMES.HAFPDAF_20cm, fileAddr);
                textBoxHAFPDAF20cm.Text = fileAddr;
            }
            else
            {
                MessageBox.Show("Run batch file failed.");
            }
            this.Cursor = null;
        }

        private void AddHAFPDAF20cm_Click(object sender, RoutedEventArgs e)
        {
            // Picked file replaces any stored PDAF 20 cm path.
            string file = LoadLogFile();
            if (file == null) return;
            textBoxHAFPDAF20cm.IsEnabled = true;
            textBoxHAFPDAF20cm.Text = file;
            SavePath(TEST_NAMES.HAFPDAF_20cm, file);
        }

        // "Android Only Dis-MP:HAF: PDAF" , "Run this at 10cm, 20cm, & maximum distance (~100 cm)"
        private void RunHAFPDAF100cm_Click(object sender, RoutedEventArgs e)
        {
            textBoxHAFPDAF100cm.IsEnabled = false;
            this.Cursor = Cursors.Wait;
            // PDAF at 100 cm; same shared script, its own log name and key.
            if (RunBatchFile(TEST_NAMES.HAFPDAF_100cm, "CAFScanTestInfMicro.bat"))
            {
                string curDir = System.IO.Directory.GetCurrentDirectory();
                string fileAddr = Path.Combine(curDir, @"camera\" + TEST_NAMES.HAFPDAF_100cm + ".log");
                SavePath(TEST_NAMES.HAFPDAF_100cm, fileAddr);
                textBoxHAFPDAF100cm.Text = fileAddr;
            }
            else
            {
                MessageBox.Show("Run batch file failed.");
            }
            this.Cursor = null;
        }

        private void AddHAFPDAF100cm_Click(object sender, RoutedEventArgs e)
        {
            // Picked file replaces any stored PDAF 100 cm path.
            string file = LoadLogFile();
            if (file == null) return;
            textBoxHAFPDAF100cm.IsEnabled = true;
            textBoxHAFPDAF100cm.Text = file;
            SavePath(TEST_NAMES.HAFPDAF_100cm, file);
        }        

        // "Android Only Dis-MP:HAF: TOF" , "Run this at 10cm, 20cm, 30cm, 40cm, 50cm"
        private void RunHAFTOF10cm_Click(object sender, RoutedEventArgs e)
        {
            textBoxHAFTOF10cm.IsEnabled = false;
            this.Cursor = Cursors.Wait;
            // Only the 10 cm TOF test runs a script; the log is filed under its name.
            if (RunBatchFile(TEST_NAMES.HAFTOF_10cm, "CAFScanTestInfMicro.bat"))
            {
                string curDir = System.IO.Directory.GetCurrentDirectory();
                string fileAddr = Path.Combine(curDir, @"camera\" + TEST_NAMES.HAFTOF_10cm + ".log");
                SavePath(TEST_NAMES.HAFTOF_10cm, fileAddr);
                textBoxHAFTOF10cm.Text = fileAddr;
            }
            else
            {
                MessageBox.Show("Run batch file failed.");
            }
            this.Cursor = null;            
        }

        private void AddHAFTOF10cm_Click(object sender, RoutedEventArgs e)
        {
            // Picked file replaces any stored TOF 10 cm path.
            string file = LoadLogFile();
            if (file == null) return;
            textBoxHAFTOF10cm.IsEnabled = true;
            textBoxHAFTOF10cm.Text = file;
            SavePath(TEST_NAMES.HAFTOF_10cm, file);
        }

        private void RunHAFTOF20cm_Click(object sender, RoutedEventArgs e)
        {
        }

        private void AddHAFTOF20cm_Click(object sender, RoutedEventArgs e)
        {
        }  
        
        private void RunHAFTOF30cm_Click(object sender, RoutedEventArgs e)
        {
        }

        private void AddHAFTOF30cm_Click(object sender, RoutedEventArgs e)
        {
        }

        private void RunHAFTOF40cm_Click(object sender, RoutedEventArgs e)
        {
        }

        private void AddHAFTOF40cm_Click(object sender, RoutedEventArgs e)
        {
        } 

        private void RunHAFTOF50cm_Click(object sender, RoutedEventArgs e)
        {
        }

        private void AddHAFTOF50cm_Click(object sender, RoutedEventArgs e)
        {
        } 

        // "Distance to Lens Mapping(14cm)"
        private void RunDistance14cm_Click(object sender, RoutedEventArgs e)
        {
            textBoxDistance14cm.IsEnabled = false;
            this.Cursor = Cursors.Wait;
            // Distance-mapping runs use the shared script; each distance is kept apart only by its
            // test name.
            if (RunBatchFile(TEST_NAMES.DISTANCE_14cm, "CAFScanTestInfMicro.bat"))
            {
                string curDir = System.IO.Directory.GetCurrentDirectory();
                string fileAddr = Path.Combine(curDir, @"camera\" + TEST_NAMES.DISTANCE_14cm + ".log");
                SavePath(TEST_NAMES.DISTANCE_14cm, fileAddr);
                textBoxDistance14cm.Text = fileAddr;
            }
            else
            {
                MessageBox.Show("Run batch file failed.");
            }
            this.Cursor = null;            
        }

        private void AddDistance14cm_Click(object sender, RoutedEventArgs e)
        {
            // Picked file replaces any stored 14 cm mapping path.
            string file = LoadLogFile();
            if (file == null) return;
            textBoxDistance14cm.IsEnabled = true;
            textBoxDistance14cm.Text = file;
            SavePath(TEST_NAMES.DISTANCE_14cm, file);
        }

        // "Distance to Lens Mapping(20cm)"
        private void RunDistance20cm_Click(object sender, RoutedEventArgs e)
        {
            textBoxDistance20cm.IsEnabled = false;
            this.Cursor = Cursors.Wait;
            // 20 cm mapping, filed under its own name.
            if (RunBatchFile(TEST_NAMES.DISTANCE_20cm, "CAFScanTestInfMicro.bat"))
            {
                string curDir = System.IO.Directory.GetCurrentDirectory();
                string fileAddr = Path.Combine(curDir, @"camera\" + TEST_NAMES.DISTANCE_20cm + ".log");
                SavePath(TEST_NAMES.DISTANCE_20cm, fileAddr);
                textBoxDistance20cm.Text = fileAddr;
            }
            else
            {
                MessageBox.Show("Run batch file failed.");
            }
            this.Cursor = null;            
        }

        private void AddDistance20cm_Click(object sender, RoutedEventArgs e)
        {
            // Picked file replaces any stored 20 cm mapping path.
            string file = LoadLogFile();
            if (file == null) return;
            textBoxDistance20cm.IsEnabled = true;
            textBoxDistance20cm.Text = file;
            SavePath(TEST_NAMES.DISTANCE_20cm, file);
        }

        // "Distance to Lens Mapping(60cm)"
        private void RunDistance60cm_Click(object sender, RoutedEventArgs e)
        {
            textBoxDistance60cm.IsEnabled = false;
            this.Cursor = Cursors.Wait;
            // 60 cm mapping, filed under its own name.
            if (RunBatchFile(TEST_NAMES.DISTANCE_60cm, "CAFScanTestInfMicro.bat"))
            {
                string curDir = System.IO.Directory.GetCurrentDirectory();
                string fileAddr = Path.Combine(curDir, @"camera\" + TEST_NAMES.DISTANCE_60cm + ".log");
                SavePath(TEST_NAMES.DISTANCE_60cm, fileAddr);
                textBoxDistance60cm.Text = fileAddr;
            }else
            {
                MessageBox.Show("Run batch file failed.");
            }
            this.Cursor = null;
        }

        private void AddDistance60cm_Click(object sender, RoutedEventArgs e)
        {
            // Picked file replaces any stored 60 cm mapping path.
            string file = LoadLogFile();
            if (file == null) return;
            textBoxDistance60cm.IsEnabled = true;
            textBoxDistance60cm.Text = file;
            SavePath(TEST_NAMES.DISTANCE_60cm, file);
        }

        // "Distance to Lens Mapping(200cm)"
        private void RunDistance200cm_Click(object sender, RoutedEventArgs e)
        {
            textBoxDistance200cm.IsEnabled = false;
            this.Cursor = Cursors.Wait;
            // 200 cm mapping, filed under its own name.
            if (RunBatchFile(TEST_NAMES.DISTANCE_200cm, "CAFScanTestInfMicro.bat"))
            {
                string curDir = System.IO.Directory.GetCurrentDirectory();
                string fileAddr = Path.Combine(curDir, @"camera\" + TEST_NAMES.DISTANCE_200cm + ".log");
                SavePath(TEST_NAMES.DISTANCE_200cm, fileAddr);
                textBoxDistance200cm.Text = fileAddr;
            }
            else
            {
                MessageBox.Show("Run batch file failed.");
            }
            this.Cursor = null;            
        }

        private void AddDistance200cm_Click(object sender, RoutedEventArgs e)
        {
            // Picked file replaces any stored 200 cm mapping path.
            string file = LoadLogFile();
            if (file == null) return;
            textBoxDistance200cm.IsEnabled = true;
            textBoxDistance200cm.Text = file;
            SavePath(TEST_NAMES.DISTANCE_200cm, file);
        }

        // "Android Only Cun: PD Library"
        private void RunPDlib_Click(object sender, RoutedEventArgs e)
        {
            textBoxPDlib.IsEnabled = false;
            this.Cursor = Cursors.Wait;
            // Runs its own script; the moved log is stored under the key that the report generator
            // reads to build the PDLib CSV table.
            if (RunBatchFile(TEST_NAMES.PDLIB_TEST, "PDLibTest.bat"))
            {
                string curDir = System.IO.Directory.GetCurrentDirectory();
                string fileAddr = Path.Combine(curDir, @"camera\" + TEST_NAMES.PDLIB_TEST + ".log");
                SavePath(TEST_NAMES.PDLIB_TEST, fileAddr);                
                textBoxPDlib.Text = fileAddr;
            }
            else
            {
                MessageBox.Show("Run batch file failed.");
            }
            this.Cursor = null;            
        }

        void AddPDlib_Click(object sender, RoutedEventArgs e)
        {
            // Uses the CSV-first picker, since the report reads this file as comma-separated rows.
            string file = LoadCSVFile();
            if (file == null) return;
            textBoxPDlib.IsEnabled = true;
            textBoxPDlib.Text = file;
            SavePath(TEST_NAMES.PDLIB_TEST, file);
        }

        /// <summary>
        /// Filled once in the constructor and exposed for binding through DataContext.
        /// </summary>
        public ObservableCollection<string> CloseLoopCollection { get; set; }

        public ObservableCollection<string> OpenLoopCollection { get; set; }

        /// <summary>
        /// The help handlers only show fixed setup text and change no state.
        /// </summary>
        private void RunBiDirFullSweepHelp_Click(object sender, RoutedEventArgs e)
        {
            System.Windows.MessageBox.Show("Bi-Directional Full Sweep\n" +
                "Testing For:\n" +
                "Actuator functionality\n" +
                "Stats enablement\n" +
                "Actuator hysteresis\n" +
                "Chart Type: ISO 12233\n" +
                "Orientation: Face forward, landscape \n" +
                "Distance: 30 cm\n" +
                "Brightness: 500 + LUX\n\n" +
                "Place the device 30 cm from the ISO 12233 chart. Press Run test to begin or Load the log for this test directly. When finished, press CAF Scan Analysis.");
        }

        private void RunCloseLoopHelp_Click(object sender, RoutedEventArgs e)
        {
            System.Windows.MessageBox.Show("Close Loop Actuator Range\n" +
                "Testing For:\n" +
                "Verify DAC range such that it focuses property at Macro (10 cm) and Infinity (200 cm) for close loop actuator\n" +
                "Chart Type: ISO 12233\n" +
                "Orientation: Face forward, landscape \n" +
                "Distance: 10 cm, 200 cm\n" +
                "Brightness: 500 + LUX\n\n" +
                "Place the device 10 cm and 200 cm from the ISO 12233 chart. Press Run test to begin or Load the log for this test directly. When finished, press CAF Scan Analysis.");
        }

        private void OpenLoopFaceDownHelp_Click(object sender, RoutedEventArgs e)
        {
            System.Windows.MessageBox.Show("Open Loop Actuator Range\n" +
                "Testing For:\n" +
                "Verify DAC range such that it focuses properly at Macro (10cm) and Infinity (200cm) for open loop actuator\n" +
                "Chart Type: ISO 12233\n" +
                "Orientation: Face up and face down, landscape\n" +
                "Distance: Face down 10cm, Face down 200cm, Face up 10cm, Face up 200cm\n" +
                "Brightness: 500 + LUX\n\n" +
                "Place the device Face up and Face down, 10 cm and 200 cm from the ISO 12233 chart. Press Run test to begin or Load the log for this test directly. When finished, press CAF Scan Analysis.");
        }
        private void AddActuatorSettleHelp_Click(object sender, RoutedEventArgs e)
        {
            System.Windows.MessageBox.Show("Actuator Settle Time\n" +
                "Testing For:\n" +
                "Verify the actuator damping settings and ISP stats arrival to AF algorithm\n" +
                "Chart Type: ISO 12233\n" +
                "Orientation: Face forward, landscape\n" +
                "Distance: 30cm\n" +
                "Brightness: 500 + LUX\n\n" +
                "Place the device 30cm from the ISO 12233 chart. Press Run test to begin or Load the log for this test directly. When finished, press CAF Scan Analysis.");
        }
        private void FocusCurveHelp_Click(object sender, RoutedEventArgs e)
        {
            System.Windows.MessageBox.Show("Focus Curve Contrast and Tail\n" +
                "Testing For:\n" +
                "Verify the focus value quality by checking contrast ratio (max fv / min fv)\n" +
                "Chart Type: ISO 12233\n" +
                "Orientation: Face forward, landscape\n" +
                "Distance: 30cm\n" +
                "Brightness: 500 + LUX\n\n" +
                "Place the device 30cm from the ISO 12233 chart. Press Run test to begin or Load the log for this test directly. When finished, press CAF Scan Analysis.");
        }
        private void HAFPDAFHelp_Click(object sender, RoutedEventArgs e)
        {
            System.Windows.MessageBox.Show("HAF: PDAF (Android Only)\n" +
                "Windows doesn't support this test\n" +
                "Testing For:\n" +
                "PD library de-focus calculation verification\n" +
                "Chart Type: ISO 12233\n" +
                "Orientation: Face forward, landscape\n" +
                "Distance: 10cm, 20cm, 100cm\n" +
                "Brightness: 500 + LUX\n\n" +
                "Place the device 10cm, 20cm and 100cm from the ISO 12233 chart. Press Run test to begin or Load the log for this test directly. When finished, press CAF Scan Analysis.");
        }
        private void HAFTOFHelp_Click(object sender, RoutedEventArgs e)
        {
            System.Windows.MessageBox.Show("HAF: TOF (Android Only)\n" +
                "Windows doesn't support this test\n" +
                "Testing For:\n" +
                "Laser sensor distance verification\n" +
                "Chart Type: ISO 12233\n" +
                "Orientation: Face forward, landscape\n" +
                "Distance: 10cm, 20cm, 30cm, 40cm, 50cm\n" +
                "Brightness: 500 + LUX\n\n" +
                "Place the device 10cm, 20cm, 30cm, 40cm or 50cm from the ISO 12233 chart. Press Run test to begin or Load the log for this test directly. When finished, press CAF Scan Analysis.");
        }
        private void DistanceHelp_Click(object sender, RoutedEventArgs e)
        {
            System.Windows.MessageBox.Show("Distance to Lens Mapping\n" +
                "Testing For:\n" +
                "Distance to lens verification\n" +
                "Chart Type: ISO 12233\n" +
                "Orientation: Face forward, landscape\n" +
                "Distance: 14cm, 20cm, 60cm, 200cm\n" +
                "Brightness: 500 + LUX\n\n" +
                "Place the device 14cm, 20cm, 60cm or 200cm from the ISO 12233 chart. Press Run test to begin or Load the log for this test directly. When finished, press CAF Scan Analysis.");
        }
        private void PDLibHelp_Click(object sender, RoutedEventArgs e)
        {
            System.Windows.MessageBox.Show("PDLib test (Android Only)\n" +
                "Windows doesn't support this test\n" +
                "Testing For:\n" +
                "PD pixels uniformity check\n" +
                "Chart Type: Gray chart or flat white wall to cover whole FOV\n" +
                "Orientation: Face forward, landscape\n" +
                "Distance: between 15cm to 30cm\n" +
                "Brightness: 500lux or office condition should work, don’t run this in lowlight condition\n\n" +
                "Place the tripod in front of chart at given distance, Press Run test to begin or load the log for this test directly, when finished, press CAF Scan Analysis.");
        }

        /// <summary>
        /// Switches to Android mode. m_radioValue is always set, but the UI updates are skipped
        /// while testboxbatchfile is still null, which can happen when the event fires during XAML
        /// loading. The folder box is enabled only for a picked folder and shows the Android path.
        /// The listed run buttons are all enabled; the TOF run button is not in the list and keeps
        /// its state.
        /// </summary>
        private void radiobuttonAndroid_Checked(object sender, RoutedEventArgs e)
        {
            m_radioValue = 0;
            if(testboxbatchfile != null)
            {                
                if(m_AndroidBatchFilePath=="Default")
                {
                    testboxbatchfile.IsEnabled = false;
                }
                else
                {
                    testboxbatchfile.IsEnabled = true;
                }
                testboxbatchfile.Text = m_AndroidBatchFilePath;
                RunBiDirFullSweep.IsEnabled = true;
                RunCloseLoop10cm.IsEnabled = true;
                RunCloseLoop200cm.IsEnabled = true;
                RunOpenLoopFaceUp10cm.IsEnabled = true;
                RunOpenLoopFaceUp200cm.IsEnabled = true;
                RunOpenLoopFaceDown10cm.IsEnabled = true;
                RunOpenLoopFaceDown200cm.IsEnabled = true;
                RunActuatorSettle.IsEnabled = true;
                RunFocusCurve.IsEnabled = true;
                RunHAFPDAF10cm.IsEnabled = true;
                RunHAFPDAF20cm.IsEnabled = true;
                RunHAFPDAF100cm.IsEnabled = true;                
                RunDistance14cm.IsEnabled = true;
                RunDistance20cm.IsEnabled = true;
                RunDistance60cm.IsEnabled = true;
                RunDistance200cm.IsEnabled = true;
                RunPDlib.IsEnabled = true;                
            }
        }

        /// <summary>
        /// Switches to Windows mode and shows the stored Windows folder. Only while no Windows
        /// folder has been picked are the listed run buttons disabled; otherwise their current
        /// states are left as they are. The guidance message is shown on every switch, including
        /// when the UI updates were skipped.
        /// </summary>
        private void radiobuttonWindows_Checked(object sender, RoutedEventArgs e)
        {
            m_radioValue = 1;
            if (testboxbatchfile != null)
            {
                testboxbatchfile.IsEnabled = true;
                testboxbatchfile.Text = m_WinBatchFilePath;
                if (m_WinBatchFilePath=="Please load WIN CAF Scan batch files")
                {
                    RunBiDirFullSweep.IsEnabled = false;
                    RunCloseLoop10cm.IsEnabled = false;
                    RunCloseLoop200cm.IsEnabled = false;
                    RunOpenLoopFaceUp10cm.IsEnabled = false;
                    RunOpenLoopFaceUp200cm.IsEnabled = false;
                    RunOpenLoopFaceDown10cm.IsEnabled = false;
                    RunOpenLoopFaceDown200cm.IsEnabled = false;
                    RunActuatorSettle.IsEnabled = false;
                    RunFocusCurve.IsEnabled = false;
                    RunHAFPDAF10cm.IsEnabled = false;
                    RunHAFPDAF20cm.IsEnabled = false;
                    RunHAFPDAF100cm.IsEnabled = false;
                    RunDistance14cm.IsEnabled = false;
                    RunDistance20cm.IsEnabled = false;
                    RunDistance60cm.IsEnabled = false;
                    RunDistance200cm.IsEnabled = false;
                    RunPDlib.IsEnabled = false;
                }
            }
            MessageBox.Show("Please find the WIN batch file in following locations accroding to your physical address. \n"
                +"San Diego: \\winshare01.example\\Dropbox\\Winconnect \n"
            +"India: \\winshare02.example\\bdcaptmm\\Camera\\Automation\\winconnect\\Winquite \n"
            +" If you have any question or issue for the batch file, please contact\n"
            +" Alex Sample (alex.sample@example.com)");
        }        

        /// <summary>
        /// Stores a picked folder for the current mode only, so Android and Windows keep separate
        /// folders. In Android mode the PDAF and PDLib runs are enabled; in Windows mode they are
        /// disabled, matching their "Android Only" help texts. All other listed run buttons are
        /// then enabled in both modes. A cancelled picker changes nothing.
        /// </summary>
        private void AddBatchFile_Click(object sender, RoutedEventArgs e)
        {
            string file = LoadBatchFilePath();
            if (file == null) return;

            testboxbatchfile.IsEnabled = true;
            testboxbatchfile.Text = file;
            // Keeps the last folder picked in either mode; the mode-specific fields below are what
            // RunBatchFile reads.
            m_batchFilePath = file;
            if(m_radioValue == 0)
            {
                m_AndroidBatchFilePath = m_batchFilePath;
                RunHAFPDAF10cm.IsEnabled = true;
                RunHAFPDAF20cm.IsEnabled = true;
                RunHAFPDAF100cm.IsEnabled = true;
                RunPDlib.IsEnabled = true;
            }
            else
            {
                m_WinBatchFilePath = m_batchFilePath;
                RunHAFPDAF10cm.IsEnabled = false;
                RunHAFPDAF20cm.IsEnabled = false;
                RunHAFPDAF100cm.IsEnabled = false;
                RunPDlib.IsEnabled = false;
            }
            RunBiDirFullSweep.IsEnabled = true;
            RunCloseLoop10cm.IsEnabled = true;
            RunCloseLoop200cm.IsEnabled = true;
            RunOpenLoopFaceUp10cm.IsEnabled = true;
            RunOpenLoopFaceUp200cm.IsEnabled = true;
            RunOpenLoopFaceDown10cm.IsEnabled = true;
            RunOpenLoopFaceDown200cm.IsEnabled = true;
            RunActuatorSettle.IsEnabled = true;
            RunFocusCurve.IsEnabled = true;            
            RunDistance14cm.IsEnabled = true;
            RunDistance20cm.IsEnabled = true;
            RunDistance60cm.IsEnabled = true;
            RunDistance200cm.IsEnabled = true;
        }
    }
}
