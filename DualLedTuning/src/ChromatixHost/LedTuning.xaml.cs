/*
 * Runs a WPF window for calibrating a phone camera's dual-LED flash. The user sets current ranges
 * for up to five power levels, and these fill the shared PL_Array and the per-level lists.
 * Calibrate writes those rows into the Flash XML as CCTTables elements, runs the chosen parser
 * executable to build the binary, pushes it with adb, and reboots the device. An optional flash
 * test then waits for capture, pulls the measured CSV, shows it in the lists and a graph, and can
 * write it back and rebuild. Every external command runs through Run_Process and blocks the UI
 * thread until it exits.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Shapes;
using System.Xml.Linq;
using System.Text.RegularExpressions;
using System.Xml;
using System.Xml.Serialization;
using System.IO.Ports;
using System.Reflection.Emit;
using System.Windows.Forms;
using System.Windows.Interop;
using System.Windows.Media.Converters;
using ChromatixHost;
using DualLedTuning;

using SaveFileDialog = Microsoft.Win32.SaveFileDialog;
using MessageBox = System.Windows.MessageBox;
using System.Diagnostics.Eventing.Reader;
using Microsoft.Win32;
using Forms = System.Windows.Forms;
using RalnoZa;
using MessageBox1 = System.Windows.Forms.MessageBox;
using MessageBoxButton = System.Windows.MessageBoxButton;
using MessageBoxResult = System.Windows.MessageBoxResult;
using Application = System.Windows.Application;
using TextBox = System.Windows.Controls.TextBox;
using Size = System.Drawing.Size;
using Path = System.IO.Path;
using Message = RalnoZa.Message;

namespace ChromatixHost
{
    public partial class LedTuning : Window
    {
        /// <summary>
        /// Number of power-level tabs in use, starting at 2. The new and close tab buttons keep it
        /// between 1 and 5, and it sets how many levels are filled, written, waited for and read
        /// back.
        /// </summary>
        private int TABS;

        /// <summary>
        /// Holds the table shared by the lists, the XML writer and the graph. The first index is
        /// the power level, and shown code uses only 1 to 5. The second index is the column: 0 LED1
        /// mA, 1 LED2 mA, 2 rg, 3 bg, 4 flux. The third index is the row, and with TABLE_SIZE at
        /// most 16 the rows past 15 go unused.
        /// </summary>
        private double[,,] PL_Array = new double[6, 5, 20];
        /// <summary>
        /// Rows per power level. It stays 0 until TextChanged or Populate_List accepts a size from
        /// 1 to 16.
        /// </summary>
        private int TABLE_SIZE;

        /// <summary>
        /// Default binary name. ButtonSaveName_Click can replace it, and it is both the parser's
        /// output argument and the local file pushed by adb.
        /// </summary>
        private string BINARY_NAME = "com.evnezo.tuned.lorveza_imx318.bin";
        private string CMD = "CMD.exe";
        /// <summary>
        /// Device path of the measurement CSV. remove_bin deletes it before a run, and
        /// Pull_csv_File copies it into ROOT_DIR.
        /// </summary>
        private string CSV_PATH = "/data/vendor/camera/LEDTuningData.csv";
        private string BIN_PATH = "/vendor/lib/camera/com.evnezo.tuned.lorveza_imx318.bin";
        private string BIN64_PATH = "/vendor/lib64/camera/com.evnezo.tuned.lorveza_imx318.bin";
        /// <summary>
        /// Device file that Enable_Setprop edits in place with sed to switch calibration mode,
        /// manual AF and lens position.
        /// </summary>
        private string CAMX_OVERRIDE_SETTINGS_PATH = "/vendor/etc/camera/camxoverridesettings.txt";

        /// <summary>
        /// Folder of the entry assembly. It is the working directory for every started process, so
        /// the relative binary name pushed by adb resolves here, and the CSV is pulled here.
        /// </summary>
        private string ROOT_DIR;

        public LedTuning()
        {
            InitializeComponent();
            TABS = 2;

            /* Add event listeners when text is changed for all tabs table size box */
            TABLE_SIZE_P1.TextChanged += new System.Windows.Controls.TextChangedEventHandler(this.TextChanged);
            TABLE_SIZE_P2.TextChanged += new System.Windows.Controls.TextChangedEventHandler(this.TextChanged);
            TABLE_SIZE_P3.TextChanged += new System.Windows.Controls.TextChangedEventHandler(this.TextChanged);
            TABLE_SIZE_P4.TextChanged += new System.Windows.Controls.TextChangedEventHandler(this.TextChanged);
            TABLE_SIZE_P5.TextChanged += new System.Windows.Controls.TextChangedEventHandler(this.TextChanged);

            // For example, an executable in C:\Tools gives ROOT_DIR C:\Tools, and the CSV is then
            // read from C:\Tools\LEDTuningData.csv.
            ROOT_DIR = string.Format(Path.GetDirectoryName(Assembly.GetEntryAssembly().Location));

            Binary_Name.Text = BINARY_NAME;
            ButtonSaveName.IsEnabled = true;

            // A modal box, so the window's construction waits until the user dismisses these setup
            // tips.
            MessageBox1.Show("Tips: 1. Check your device, make sure the /vendor/etc/camera/camxoverridesettings.txt exist.\n\n2. In camxoverridesettings.txt, please make sure\n it contains following lines.\n\ndualLEDCalibrationMode=DualLEDCalibrationTuning\n\nmanualAf=AFManualLensControlLogical\n\nlensPos=399\n\n3. Please set your camera flash to ON mode and set the display sleep time to more than 20 min. \n\n4. The correct bin file name can be find in buildbins.yaml");

        }

        private void BrowseFolderXML_Click(object sender, EventArgs e)
        {

            FolderBrowserDialog EFD = new FolderBrowserDialog();
            EFD.ShowNewFolderButton = true;
            DialogResult DES = EFD.ShowDialog();
            if (DES == System.Windows.Forms.DialogResult.OK)
            {
                // Stores the chosen folder path as is. Later, InsertProfile and RemoveProfile load
                // XML_Location as an XML file.
                XML_Location.Text = EFD.SelectedPath;
                Environment.SpecialFolder root = EFD.RootFolder;
            }

        }
        private void BrowseFolderProject_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog EFD = new FolderBrowserDialog();
            EFD.ShowNewFolderButton = true;
            DialogResult DES = EFD.ShowDialog();
            if (DES == System.Windows.Forms.DialogResult.OK)
            {
                Project_Location.Text = EFD.SelectedPath;
                Environment.SpecialFolder root = EFD.RootFolder;
                // Derives the Flash XML path from the project folder. For example, C:\Tune gives
                // C:\Tune\Scenario.Default\XML\STATS\Flash.xml.
                XML_Location.Text = Project_Location.Text + @"\Scenario.Default\XML\STATS\Flash.xml";
            }


        }

        private void BrowseFolderParser_Click(object sender, RoutedEventArgs e)
        {
            Microsoft.Win32.OpenFileDialog openFileDialog = new Microsoft.Win32.OpenFileDialog();
            openFileDialog.DefaultExt = ".exe";
            openFileDialog.Filter = "EXE Files (*.exe)|*.exe";

            // Display OpenFileDialog by calling ShowDialog method 
            Nullable<bool> result = openFileDialog.ShowDialog();

            // Get the selected file name and display in a TextBox 
            if (result == true)
            {
                // Open document 
                string filename = openFileDialog.FileName;
                // Generate_Binary later checks with File.Exists that this path exists before
                // running it.
                Parser_Location.Text = filename;
            }

        }
        private void NumberValidationTextBox(object sender, System.Windows.Input.TextCompositionEventArgs e)
        {
            // Matches any run of characters other than digits, '.' and '-'. Setting Handled to
            // true drops the typed text, so "a" is refused and "5" goes through. Only each typed
            // piece is checked, so text such as "1.-2" can still be entered and then parses as 0.
            Regex regex = new Regex("[^0-9.-]+");
            e.Handled = regex.IsMatch(e.Text);
        }
        private void TextChanged(object sender, System.Windows.Controls.TextChangedEventArgs e)
        {
            var txtbox = sender as TextBox;
            // An empty box is skipped so that clearing it to retype does not raise the range
            // message. Other text that is not a whole number, such as a lone '-' or '.', reads as 0
            // and gets that message.
            if (txtbox.Text != "")
            {
                int.TryParse(txtbox.Text, out int size);
                if (size < 1 || size > 16)
                {
                    Message.Show("Maintain table size in the range of 1 - 16");
                }
                else
                {
                    TABLE_SIZE = size;
                    // Mirrors the accepted size into all five boxes, which keeps one row count for
                    // every level.
                    TABLE_SIZE_P1.Text = TABLE_SIZE.ToString();
                    TABLE_SIZE_P2.Text = TABLE_SIZE.ToString();
                    TABLE_SIZE_P3.Text = TABLE_SIZE.ToString();
                    TABLE_SIZE_P4.Text = TABLE_SIZE.ToString();
                    TABLE_SIZE_P5.Text = TABLE_SIZE.ToString();
                    // The lists are rebuilt only in dual mode, where checkbox_p1 is checked.
                    if (checkbox_p1.IsChecked == true)
                        Populate_List();
                }
            }
        }

        private void Update_Array(int start, int end, int tab, System.Windows.Controls.ListView list_data)
        {
            // Integer division spreads LED1 evenly from start toward end. For start 100, end 500
            // and size 5 the step is 100, giving 100, 200, 300, 400, 500. For start 0, end 10 and
            // size 4 the step truncates to 3, giving 0, 3, 6, 9. A size of 1 gives step 0 and a
            // single row at start.
            int increments = TABLE_SIZE > 1 ? (end - start) / (TABLE_SIZE - 1) : 0;
            for (int j = 0, i = start; j < TABLE_SIZE; j++)
            {
                PL_Array[tab, 0, j] = i;
                i += increments;
            }
            for (int j = 0; j < TABLE_SIZE; j++)
                PL_Array[tab, 1, j] = (start + end) - PL_Array[tab, 0, j];
            list_data.Items.Clear();
            // Rebuilds the list from the array. The rg, bg and flux columns keep whatever PL_Array
            // holds, which is 1 right after Populate_List.
            for (int j = 0; j < TABLE_SIZE; j++)
                list_data.Items.Add(new User { LED1 = PL_Array[tab, 0, j], LED2 = PL_Array[tab, 1, j], rg = PL_Array[tab, 2, j], bg = PL_Array[tab, 3, j], Flux = PL_Array[tab, 4, j] });
        }

        private void Populate_List()
        {
            // Clears every level and row first. The LED columns are set to 0 and rg, bg and flux
            // to 1, so levels beyond TABS are left at these defaults.
            for (int i = 0; i < 6; i++)
            {
                for (int j = 0; j < 5; j++)
                {
                    for (int k = 0; k < 20; k++)
                        if (j == 0 || j == 1)
                            PL_Array[i, j, k] = 0;
                        else
                            PL_Array[i, j, k] = 1;
                }
            }

            // The size is read from tab 1's box, which TextChanged keeps equal to the others. Text
            // that is not a whole number reads as 0 and gets the range message.
            int.TryParse(TABLE_SIZE_P1.Text, out int size);
            if (size > 0 && size < 17)
            {
                TABLE_SIZE = size;
                // Only the visible levels 1..TABS are filled. The level number doubles as the
                // first index into PL_Array. A current box whose text is no whole number reads as
                // 0 mA.
                for (int i = TABS; i > 0; i--)
                {
                    int start, end;
                    switch (i)
                    {
                        case 1:
                            int.TryParse(LED_START_P1.Text, out start);
                            int.TryParse(LED_END_P1.Text, out end);
                            Update_Array(start, end, i, lvUsers_P1);
                            break;
                        case 2:
                            int.TryParse(LED_START_P2.Text, out start);
                            int.TryParse(LED_END_P2.Text, out end);
                            Update_Array(start, end, i, lvUsers_P2);
                            break;
                        case 3:
                            int.TryParse(LED_START_P3.Text, out start);
                            int.TryParse(LED_END_P3.Text, out end);
                            Update_Array(start, end, i, lvUsers_P3);
                            break;
                        case 4:
                            int.TryParse(LED_START_P4.Text, out start);
                            int.TryParse(LED_END_P4.Text, out end);
                            Update_Array(start, end, i, lvUsers_P4);
                            break;
                        case 5:
                            int.TryParse(LED_START_P5.Text, out start);
                            int.TryParse(LED_END_P5.Text, out end);
                            Update_Array(start, end, i, lvUsers_P5);
                            break;
                    }
                }

            }
            else
            {
                Message.Show("Maintain table size in the range of 1 - 16");
            }
        }

        private void Populate_Click(object sender, RoutedEventArgs e)
        {
            Populate_List();
        }

        private void GraphPlot_Click(object sender, RoutedEventArgs e)
        {
            // Hands the dialog the live counts and the shared array. The dialog is modal, so the
            // window waits until it closes.
            var dlg = new GraphPlot(TABS, TABLE_SIZE, PL_Array);
            dlg.ShowDialog();
        }

        private void button_CloseTab_Click(object sender, RoutedEventArgs e)
        {

            // Refuses to go below one level. The else-if branch pulls an out-of-range count above
            // 5 back to 5.
            if (TABS <= 1)
            {
                TABS = 1;
                Message.Show("Minimum Power levels should be 1");
            }
            else if (TABS > 5)
            {
                TABS = 5;
            }
            else
            {
                // The post-decrement switches on the old count, so with TABS 3 it hides Tab3 and
                // leaves TABS at 2.
                switch (TABS--)
                {
                    case 1:
                        Tab1.Visibility = Visibility.Hidden;
                        break;
                    case 2:
                        Tab2.Visibility = Visibility.Hidden;
                        break;
                    case 3:
                        Tab3.Visibility = Visibility.Hidden;
                        break;
                    case 4:
                        Tab4.Visibility = Visibility.Hidden;
                        break;
                    case 5:
                        Tab5.Visibility = Visibility.Hidden;
                        break;
                }
            }

        }

        private void button_NewTab_Click(object sender, RoutedEventArgs e)
        {
            
            // Caps the count at five levels. Otherwise the pre-increment below switches on the new
            // count, so with TABS 2 it becomes 3 and Tab3 is shown.
            if (TABS >= 5)
            {
                TABS = 5;
                Message.Show("Max Power levels are limited to 5");
            }
            else if (TABS < 1)
            {
                TABS = 1;
            }
            else
                switch (++TABS)
                {
                    case 1:
                        Tab1.Visibility = Visibility.Visible;
                        break;
                    case 2:
                        Tab2.Visibility = Visibility.Visible;
                        break;
                    case 3:
                        Tab3.Visibility = Visibility.Visible;
                        break;
                    case 4:
                        Tab4.Visibility = Visibility.Visible;
                        break;
                    case 5:
                        Tab5.Visibility = Visibility.Visible;
                        break;
                }
        }

        private void CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            Enable_Dual_Tuning(true);
        }
        private void CheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            Enable_Dual_Tuning(false);
        }
        private void Enable_Dual_Tuning(Boolean enable)
        {
            // The same state goes to all five levels. The end-current and size boxes follow it,
            // while the start-current boxes stay enabled in both modes.
            checkbox_p1.IsChecked = enable;
            LED_END_P1.IsEnabled = enable;
            TABLE_SIZE_P1.IsEnabled = enable;
            checkbox_p2.IsChecked = enable;
            LED_END_P2.IsEnabled = enable;
            TABLE_SIZE_P2.IsEnabled = enable;
            checkbox_p3.IsChecked = enable;
            LED_END_P3.IsEnabled = enable;
            TABLE_SIZE_P3.IsEnabled = enable;
            checkbox_p4.IsChecked = enable;
            LED_END_P4.IsEnabled = enable;
            TABLE_SIZE_P4.IsEnabled = enable;
            checkbox_p5.IsChecked = enable;
            LED_END_P5.IsEnabled = enable;
            TABLE_SIZE_P5.IsEnabled = enable;
            // Single-LED mode resets each level to one row at 0 mA and empties the lists.
            // checkbox_p1 is already cleared above, so any TextChanged these size assignments
            // raise sets TABLE_SIZE to 1 without rebuilding the lists.
            if (enable == false)
            {
                //Disable all the other lists for single LED
                TABLE_SIZE_P1.Text = "1";
                LED_START_P1.Text = "0";
                LED_END_P1.Text = "0";
                TABLE_SIZE_P2.Text = "1";
                LED_START_P2.Text = "0";
                LED_END_P2.Text = "0";
                TABLE_SIZE_P3.Text = "1";
                LED_START_P3.Text = "0";
                LED_END_P3.Text = "0";
                TABLE_SIZE_P4.Text = "1";
                LED_START_P4.Text = "0";
                LED_END_P4.Text = "0";
                TABLE_SIZE_P5.Text = "1";
                LED_START_P5.Text = "0";
                LED_END_P5.Text = "0";
                lvUsers_P1.Items.Clear();
                lvUsers_P2.Items.Clear();
                lvUsers_P3.Items.Clear();
                lvUsers_P4.Items.Clear();
                lvUsers_P5.Items.Clear();

            }

        }

        private void Calibrate_Click(object sender, RoutedEventArgs e)
        {
            // The device steps run only after the XML was rewritten. Root and remount come first
            // because the rm and sed commands that follow change files under /vendor.
            if (Update_XML() == true)
            {
                //Push the settings to device
                Access_Root_Permission();

                //remove the bin
                remove_bin();
                Enable_Setprop(true);

                //Generate binary and reinit camerasever
                Generate_Binary();
            }
        }

        private bool Update_XML()
        {
            // Both location boxes must not be empty, and a parser path must be set. On failure a
            // message is shown and false stops Calibrate_Click.
            if (Project_Location.Text == "" && XML_Location.Text == "")
            {
                Message.Show("Please Browse for Project Location");
            }
            else if (Parser_Location.Text == "")
            {
                Message.Show("Please Browse for Parameter Parser Location");
            }
            else
            {

                string scenario = string.Format(XML_Location.Text);
                string name = "Tuning of LED parameters for both single and dual LED";
                // Clears every existing CCTTables element before writing the current table.
                RemoveProfile(scenario, name);
                // InsertProfile places each new CCTTables directly after LEDMixSize, ahead of
                // those inserted before it. Inserting from the last level and row backward
                // therefore leaves the file ordered as level 1 row 0 first. Each call loads and
                // saves the file, so there are TABS * TABLE_SIZE load and save cycles.
                for (int i = TABS; i > 0; i--)
                {
                    for (int j = (TABLE_SIZE - 1); j >= 0; j--)
                    {
                        InsertProfile(scenario, PL_Array[i, 0, j], PL_Array[i, 1, j], PL_Array[i, 2, j], PL_Array[i, 3, j], PL_Array[i, 4, j]);
                    }
                }
                return true;
            }
            return false;
        }

        private void Access_Root_Permission()
        {
            // Each command runs through cmd /c and finishes before the next starts, so remount
            // follows root.
            string ROOT = "/c adb root";
            string REMOUNT = "/c adb remount";
            Run_Process(CMD, ROOT);
            Run_Process(CMD, REMOUNT);
        }

        private void remove_bin()
        {

            // Deleting the old CSV means a CSV pulled later cannot be one left from an earlier
            // run. The 1-second wait follows the three deletions.
            string REMOVE_PULL = "/c adb shell rm " + CSV_PATH;
            string REMOVE_BIN = "/c adb shell rm " + BIN_PATH;
            string REMOVE_BIN64 = "/c adb shell rm " + BIN64_PATH;
            Run_Process(CMD, REMOVE_PULL);
            Run_Process(CMD, REMOVE_BIN);
            Run_Process(CMD, REMOVE_BIN64);
            Wait_Time(1);
        }
        private void Enable_Setprop(Boolean status)
        {
            if (status == true)
            {
                // Each sed call replaces only the exact old text. A line holding another value,
                // such as lensPos=200, is left as it is. The false branch below reverses the same
                // three edits.
                string ENABLE_DUAL_TUNING_MODE = "/c adb shell sed -i 's/dualLEDCalibrationMode=Disabled/dualLEDCalibrationMode=DualLEDCalibrationTuning/g' " + CAMX_OVERRIDE_SETTINGS_PATH;
                string MANUAL_AF = "/c adb shell sed -i 's/manualAf=Disabled/manualAf=AFManualLensControlLogical/g' " + CAMX_OVERRIDE_SETTINGS_PATH;
                string SET_LENS_POS = "/c adb shell sed -i 's/lensPos=0/lensPos=399/g' " + CAMX_OVERRIDE_SETTINGS_PATH;
                Run_Process(CMD, ENABLE_DUAL_TUNING_MODE);
                Run_Process(CMD, MANUAL_AF);
                Run_Process(CMD, SET_LENS_POS);
            }
            else
            {
                string DISABLE_DUAL_TUNING_MODE = "/c adb shell sed -i 's/dualLEDCalibrationMode=DualLEDCalibrationTuning/dualLEDCalibrationMode=Disabled/g' " + CAMX_OVERRIDE_SETTINGS_PATH;
                string DISABLE_MANUAL_AF = "/c adb shell sed -i 's/manualAf=AFManualLensControlLogical/manualAf=Disabled/g' " + CAMX_OVERRIDE_SETTINGS_PATH;
                string SET_LENS_POS = "/c adb shell sed -i 's/lensPos=399/lensPos=0/g' " + CAMX_OVERRIDE_SETTINGS_PATH;
                Run_Process(CMD, DISABLE_DUAL_TUNING_MODE);
                Run_Process(CMD, DISABLE_MANUAL_AF);
                Run_Process(CMD, SET_LENS_POS);
            }

        }
        private void Generate_Binary()
        {
            string CHROMATIX_PARSER_EXE = Parser_Location.Text;
            if (File.Exists(CHROMATIX_PARSER_EXE))
            {
                // The parser gets the binary name and the quoted project folder. It runs in
                // ROOT_DIR, the same folder the relative name in the push commands is resolved
                // against.
                string args = " " + BINARY_NAME + " p -s \"" + Project_Location.Text + "\"";
                string PUSH_BIN = "/c adb push " + BINARY_NAME + " /vendor/lib/camera";
                string PUSH_BIN64 = "/c adb push " + BINARY_NAME + " /vendor/lib64/camera";
                Run_Process(CHROMATIX_PARSER_EXE, args);              
                Run_Process(CMD, PUSH_BIN);
                Run_Process(CMD, PUSH_BIN64);
                
                //Restart Preview
                Restart();
                // Choosing Yes starts the flash test through Launch_Camera. The device has already
                // been asked to reboot by this point.
                if (System.Windows.MessageBox.Show("Run flash test?", "Question", MessageBoxButton.YesNo, MessageBoxImage.Exclamation) == MessageBoxResult.No)
                {
                    MessageBox1.Show("Binary is pushed to device.");
                }
                else
                    Launch_Camera();
            }
            else
            {
                Message.Show("Could not find Parameter Parser");
            }

        }

        private void Restart()
        {
            // Syncs device storage, then reboots. Wait_Time takes seconds, so the pauses are 1 and
            // 3 seconds.
            string SYNC = "/c adb shell sync";
            string REBOOT = "/c adb reboot";
            Run_Process(CMD, SYNC);
            Wait_Time(1);
            Run_Process(CMD, REBOOT);
            Wait_Time(3);

        }

        private void Run_Process(String file_name, String args)
        {
            Process myProcess = null;
            try
            {
                myProcess = new Process();
                // A relative path passed to the process, such as BINARY_NAME in adb push, resolves
                // against ROOT_DIR.
                myProcess.StartInfo.WorkingDirectory = ROOT_DIR;
                myProcess.StartInfo.FileName = file_name;
                myProcess.StartInfo.Arguments = args;
                // With CreateNoWindow false, each command's console window is shown while it runs.
                myProcess.StartInfo.CreateNoWindow = false;
                myProcess.Start();

                // The method blocks until the process exits. The exit code is not read, so a
                // failed adb or parser run still lets the caller continue.
                myProcess.WaitForExit();
            }
            catch (Exception e)
            {
                // A start failure is only written to the console, and the caller goes on to its
                // next step.
                Console.WriteLine(e.StackTrace.ToString());
            }
        }


        private void Launch_Camera()
        {
            // Wait till user launch the camera
            if (Message.Show("Launch the Camera Preview after restart, and then press OK", "Warning", MessageButtonTypes.OkCancel, MessageType.Warning) == MessageResultType.Ok)
            {
                // Order matters here. The device needs root again after the reboot, the progress
                // wait lets the capture finish, the pull and load read its CSV, and only then is
                // calibration mode switched off.
                Access_Root_Permission();
                AutoClose_Popup();
                Pull_csv_File();
                Load_csv_File();
                Enable_Setprop(false);

            }
            else
            {
                // Cancel stops the test, and the override settings are left in calibration mode.
                Message.Show("Operation Failed");
            }
        }

        private void AutoClose_Popup()
        {
            var form = new Forms.Form { Size = new Size(20, 5) };
            // Waits 8 seconds per table row across all levels, so 2 levels of 5 rows give 80
            // seconds. The continuation is scheduled on the UI context and closes the owner form.
            // ShowDialog below blocks until the progress dialog closes.
            Task.Delay(TimeSpan.FromSeconds(TABS * TABLE_SIZE*8)).ContinueWith(t => form.Close(), TaskScheduler.FromCurrentSynchronizationContext());
            var progressBar = new Progress(TABS * TABLE_SIZE * 8);
            progressBar.ShowDialog(form);
        }

        private void Pull_csv_File()
        {
            // Quotes ROOT_DIR so a folder with spaces stays one argument to adb pull.
            string PULL = "/c adb pull " + CSV_PATH + " \"" + ROOT_DIR + "\"";
            Run_Process(CMD, PULL);
        }

        private void Wait_Time(int min)
        {
            // The argument is in seconds, so 3 sleeps 3000 ms on the calling UI thread.
            System.Threading.Thread.Sleep((min * 1000));
        }

        private void Load_csv_File()
        {
            string loc = ROOT_DIR + @"\LEDTuningData.csv";
            if (File.Exists(loc))
            {
                FileInfo f = new FileInfo(loc);
                if (f.Length > 0)
                {
                    string CSVFile = File.ReadAllText(loc);
                    //Replace \n with \r to have a common delimiter 
                    CSVFile = CSVFile.Replace('\n', '\r');
                    // After \n became \r, a \r\n ending becomes \r\r, and RemoveEmptyEntries drops
                    // the blank pieces. Windows and Unix line endings therefore both yield one
                    // entry per non-blank line.
                    string[] Values = CSVFile.Split(new char[] { '\r' }, StringSplitOptions.RemoveEmptyEntries);
                    int Num_rows = Values.Length;
                    // The column count comes from the first line, which is the header.
                    // Update_UI_Tab reads only columns 0 to 4.
                    int Num_cols = Values[0].Split(',').Length;

                    // A file without its header line and TABS * TABLE_SIZE rows is rejected.
                    if (Num_rows <= TABS * TABLE_SIZE)
                    {
                        System.Windows.Forms.MessageBox.Show("CSV file pulled is not correct. Please check the bin file name is correct and flash is done before file pulling.");
                        return;
                    }
                    //2D Array
                    string[,] Data = new string[Num_rows, Num_cols];
                    //Load all values to a 2D array
                    for (int i = 0; i < Num_rows; i++)
                    {
                        string[] value = Values[i].Split(',');
                        // A row with fewer comma-separated fields than the header throws
                        // IndexOutOfRangeException here. Extra fields are ignored.
                        for (int j = 0; j < Num_cols; j++)
                        {
                            Data[i, j] = value[j];
                        }
                    }
                    //Update the UI as Tuning tool result
                    Update_UI(Data);
                    //Delete the csv file after the values are processed
                    File.Delete(loc);
                    // The local CSV is deleted after the lists and PL_Array are filled, so a later
                    // run cannot load it again.
                    Wait_Time(1);

                    //Display the graphs
                    var dlg = new GraphPlot(TABS, TABLE_SIZE, PL_Array);
                    dlg.ShowDialog();

                    // If result are satisfied try updating the project and generate binary
                    if (Message.Show("Do u want to update the current results to xml, and generate binary to target ? ", "Binary Generation", MessageButtonTypes.YesNo, MessageType.Warning) == MessageResultType.Yes)
                    {
                        // Regenerate_XML ends in Generate_Binary, which reboots the device and may
                        // ask for another flash test, so this chain can repeat round after round.
                        Regenerate_XML(Data, Num_rows);
                    }

                }
                else
                {
                    Message.Show("Generated file is empty");
                }
            }
            else
            {
                Message.Show("csv file does not exists");
            }

        }
        private void InsertProfile(string profileFile, double LED1, double LED2, double rgRatio, double bgRatio, double flux)
        {
            XmlDocument xmlDoc = new XmlDocument();
            //XmlDocument read
            xmlDoc.Load(profileFile);
            //Retrieve the document XML element.
            XmlElement root = xmlDoc.DocumentElement;

            XmlNodeList xmlNodeList = xmlDoc.SelectNodes("/Flash/flashExt/LEDTable");
            // Takes the first LEDTable under /Flash/flashExt. If none exists this is null, and the
            // insert below fails.
            XmlNode lastChild = xmlNodeList[0];


            // Each of these single-node lookups throws NullReferenceException on its first use
            // when the element is absent from the file.
            XmlNode isDualLED = xmlDoc.SelectSingleNode("//enableDualLED");
            // If single LED fill , isDualLED to false else True
            if (checkbox_p1.IsChecked == true)
                isDualLED.InnerText = "true";
            else
                isDualLED.InnerText = "false";

            // Update LEDMixSize

            XmlNode nSubNode = xmlDoc.SelectSingleNode("//LEDMixSize");
            // Every call rewrites the row count and level count from the current TABLE_SIZE and
            // TABS, even when the row values come from the CSV.
            nSubNode.InnerText = TABLE_SIZE.ToString();

            // Update LEDPowerSize

            XmlNode nPwrSize = xmlDoc.SelectSingleNode("//LEDPowerSize");
            // The number of visible power levels, whose TABS * TABLE_SIZE rows are written.
            nPwrSize.InnerText = TABS.ToString();

            // Add Element Tags
            XmlElement nSub = xmlDoc.CreateElement("CCTTables");

            // Add Name attribute to Element
            XmlAttribute nSubAtri1 = xmlDoc.CreateAttribute("description");
            nSubAtri1.Value = "Tuning of LED parameters for both single and dual LED";
            nSub.Attributes.Append(nSubAtri1);

            // Add Sub Tags
            XmlElement LED1Setting = xmlDoc.CreateElement("LED1Setting");
            XmlElement LED2Setting = xmlDoc.CreateElement("LED2Setting");
            XmlElement RGRatio = xmlDoc.CreateElement("RGRatio");
            XmlElement BGRatio = xmlDoc.CreateElement("BGRatio");
            XmlElement flux_ = xmlDoc.CreateElement("flux");



            // Add Name attribute to LEDSetting
            XmlAttribute LED1SettingAtri1 = xmlDoc.CreateAttribute("description");
            LED1SettingAtri1.Value = "Use LED tuning tool to populate LED tuning table. Power level for LED1 in mA. Max value depends on hardware design and driver";
            XmlAttribute LED1SettingAtri2 = xmlDoc.CreateAttribute("range");
            LED1SettingAtri2.Value = "[0,1000]";
            XmlAttribute LED1SettingAtri3 = xmlDoc.CreateAttribute("tuning_parameter_level");
            LED1SettingAtri3.Value = "rarely_tune";
            LED1Setting.Attributes.Append(LED1SettingAtri1);
            LED1Setting.Attributes.Append(LED1SettingAtri2);
            LED1Setting.Attributes.Append(LED1SettingAtri3);

            // Add Name attribute to LEDSetting
            XmlAttribute LED2SettingAtri1 = xmlDoc.CreateAttribute("description");
            LED2SettingAtri1.Value = "Use LED tuning tool to populate LED tuning table. Power level for LED2 in mA. Max value depends on hardware design and driver";
            XmlAttribute LED2SettingAtri2 = xmlDoc.CreateAttribute("range");
            LED2SettingAtri2.Value = "[0,1000]";
            XmlAttribute LED2SettingAtri3 = xmlDoc.CreateAttribute("tuning_parameter_level");
            LED2SettingAtri3.Value = "rarely_tune";
            LED2Setting.Attributes.Append(LED2SettingAtri1);
            LED2Setting.Attributes.Append(LED2SettingAtri2);
            LED2Setting.Attributes.Append(LED2SettingAtri3);

            // Add Name attribute to RGRatio
            XmlAttribute RGRatioAtri1 = xmlDoc.CreateAttribute("description");
            RGRatioAtri1.Value = "Use LED tuning tool to populate LED tuning table. Red over green ratio for current mix";
            XmlAttribute RGRatioAtri2 = xmlDoc.CreateAttribute("range");
            RGRatioAtri2.Value = "[0.0,1.0]";
            XmlAttribute RGRatioAtri3 = xmlDoc.CreateAttribute("tuning_parameter_level");
            RGRatioAtri3.Value = "rarely_tune";
            RGRatio.Attributes.Append(RGRatioAtri1);
            RGRatio.Attributes.Append(RGRatioAtri2);
            RGRatio.Attributes.Append(RGRatioAtri3);

            // Add Name attribute to BGRatio
            XmlAttribute BGRatioAtri1 = xmlDoc.CreateAttribute("description");
            BGRatioAtri1.Value = "Use LED tuning tool to populate LED tuning table. Blue over green ratio for current mix";
            XmlAttribute BGRatioAtri2 = xmlDoc.CreateAttribute("range");
            BGRatioAtri2.Value = "[0.0,1.0]";
            XmlAttribute BGRatioAtri3 = xmlDoc.CreateAttribute("tuning_parameter_level");
            BGRatioAtri3.Value = "rarely_tune";
            BGRatio.Attributes.Append(BGRatioAtri1);
            BGRatio.Attributes.Append(BGRatioAtri2);
            BGRatio.Attributes.Append(BGRatioAtri3);

            // Add Name attribute to flux
            XmlAttribute flux_Atri1 = xmlDoc.CreateAttribute("description");
            flux_Atri1.Value = "Use LED tuning tool to populate LED tuning table. Blue over green ratio for current mix";
            XmlAttribute flux_Ratri2 = xmlDoc.CreateAttribute("range");
            flux_Ratri2.Value = "[0.0,1.0]";
            XmlAttribute flux_Atri3 = xmlDoc.CreateAttribute("tuning_parameter_level");
            flux_Atri3.Value = "rarely_tune";
            flux_.Attributes.Append(flux_Atri1);
            flux_.Attributes.Append(flux_Ratri2);
            flux_.Attributes.Append(flux_Atri3);




            // Assign values to tags
            LED1Setting.InnerText = LED1.ToString();
            // These values are written with ToString in the current culture, so the decimal
            // separator follows the machine's regional settings.
            LED2Setting.InnerText = LED2.ToString();
            RGRatio.InnerText = rgRatio.ToString();
            BGRatio.InnerText = bgRatio.ToString();
            flux_.InnerText = flux.ToString();

            //Insert
            nSub.AppendChild(LED1Setting);
            nSub.AppendChild(LED2Setting);
            nSub.AppendChild(RGRatio);
            nSub.AppendChild(BGRatio);
            nSub.AppendChild(flux_);


            // LEDMixSize must be a direct child of the chosen LEDTable, or InsertAfter throws
            // ArgumentException. Each new table lands right after it, ahead of any added earlier.
            lastChild.InsertAfter(nSub, nSubNode);
            // Save the document.
            xmlDoc.Save(profileFile);
        }

        private void RemoveProfile(string profileFile, string profileName)
        {
            XDocument doc = XDocument.Load(profileFile);


            // ToList takes a snapshot first, because removing elements while lazily walking
            // Descendants would cut the walk short.
            foreach (XElement level in doc.Descendants("CCTTables").ToList())
            {
                level.Remove();
            }

            doc.Save(profileFile);

        }
        private void Update_UI(string[,] values)
        {
            //Reset the List
            lvUsers_P1.Items.Clear();
            lvUsers_P2.Items.Clear();
            lvUsers_P3.Items.Clear();
            lvUsers_P4.Items.Clear();
            lvUsers_P5.Items.Clear();

            // Only levels 1 to TABS are refilled. The lists for hidden levels stay empty after the
            // clear above.
            for (int i = 1; i <= TABS; i++)
            {
                switch (i)
                {
                    case 1:
                        Update_UI_Tab(lvUsers_P1, values, i, TABLE_SIZE);
                        break;
                    case 2:
                        Update_UI_Tab(lvUsers_P2, values, i, TABLE_SIZE);
                        break;
                    case 3:
                        Update_UI_Tab(lvUsers_P3, values, i, TABLE_SIZE);
                        break;
                    case 4:
                        Update_UI_Tab(lvUsers_P4, values, i, TABLE_SIZE);
                        break;
                    case 5:
                        Update_UI_Tab(lvUsers_P5, values, i, TABLE_SIZE);
                        break;
                }
            }
        }

        private void Update_UI_Tab(System.Windows.Controls.ListView list_data, string[,] values, int power_level, int table_size)
        {
            // The start row is (power_level - 1) * table_size + 1, which skips the header row 0.
            // With table_size 5, level 1 reads rows 1 to 5 and level 2 reads rows 6 to 10.
            for (int i = 0, j = power_level * table_size - table_size + 1; i < table_size; i++, j++)
            {
                // For a null list the row is skipped entirely, including the PL_Array writes.
                if (list_data == null)
                    continue;

                string led1 = values[j, 0];
                // Parsing uses the current culture. A field that is not a number throws
                // FormatException and stops the whole load.
                double d = double.Parse(values[j, 0]);
                double led2 = Convert.ToDouble(values[j, 1].ToString());
                double rg = Convert.ToDouble(values[j, 2].ToString());
                double bg = Convert.ToDouble(values[j, 3].ToString());
                double flux = Convert.ToDouble(values[j, 4].ToString());
                list_data.Items.Add(new User { LED1 = d, LED2 = led2, rg = rg, bg = bg, Flux = flux });
                // Overwrites the level's rows in PL_Array with the measured values, so the graph
                // and a later Calibrate use them.
                PL_Array[power_level, 0, i] = Convert.ToDouble(values[j, 0]);
                PL_Array[power_level, 1, i] = Convert.ToDouble(values[j, 1]);
                PL_Array[power_level, 2, i] = Convert.ToDouble(values[j, 2]);
                PL_Array[power_level, 3, i] = Convert.ToDouble(values[j, 3]);
                PL_Array[power_level, 4, i] = Convert.ToDouble(values[j, 4]);
            }
        }

        private void Regenerate_XML(string[,] values, int num_rows)
        {

            string scenario = XML_Location.Text;
            string name = "Tuning of LED parameters for both single and dual LED";
            RemoveProfile(scenario, name);
            // Goes backward from the last CSV row down to row 1, leaving out the header, so the
            // file ends up in CSV order. Every data row is written, including any beyond TABS *
            // TABLE_SIZE.
            for (int i = (num_rows - 1); i > 0; i--)
            {
                // The LED columns go through Convert.ToInt32, so a field such as "150" works and
                // "150.5" throws FormatException.
                InsertProfile(scenario, Convert.ToInt32(values[i, 0].ToString()), Convert.ToInt32(values[i, 1].ToString()), Convert.ToDouble(values[i, 2].ToString()), Convert.ToDouble(values[i, 3].ToString()), Convert.ToDouble(values[i, 4].ToString()));
            }

            // Rebuilds and pushes the binary from the rewritten XML, then reboots the device.
            Generate_Binary();

        }

        private void ButtonSaveName_Click(object sender, RoutedEventArgs e)
        {
            if ((Binary_Name.Text != null) && (Binary_Name.Text != ""))
            {
                // Trims the name and appends .bin when missing, so " tune " becomes "tune.bin".
                string bin_name = Binary_Name.Text.Trim();
                if (!bin_name.EndsWith(".bin"))
                {
                    bin_name += ".bin";
                }
                // Allows only letters, digits, dot, underscore and hyphen. "my tune" fails on its
                // space. BINARY_NAME is placed unquoted into cmd and adb command lines.
                if (!Regex.IsMatch(bin_name, @"^[A-Za-z0-9._-]+$"))
                {
                    MessageBox1.Show("Binary Name contains invalid characters.");
                    return;
                }
                BINARY_NAME = bin_name;
                BIN_PATH = "/vendor/lib/camera/" + BINARY_NAME;
                BIN64_PATH = "/vendor/lib64/camera/" + BINARY_NAME;
                // The button stays disabled after a save until the name box is clicked again,
                // which re-enables it in Binary_Name_PreviewMouseDown.
                ButtonSaveName.IsEnabled = false;
            }
            else
            {
                MessageBox1.Show("Binary Name cannot be empty.");
                return;
            }

        }
        private void Binary_Name_PreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            // Clicking into the name box re-enables saving so an edited name can be committed.
            ButtonSaveName.IsEnabled = true;
        }
    }
}
