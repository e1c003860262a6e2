/*
 * Shows a progress window that counts from 1 to 100 percent over roughly the given number of
 * seconds, while a background worker polls an Android device over adb for LEDTuningData.csv. On
 * every fifth step the worker lists the file on the device. When the file is there, it is pulled
 * into the program's folder, parsed and deleted locally, and read_csv decides whether the run
 * counts as finished. A true result cuts the per-step delay to 10 ms, so the bar finishes quickly
 * and the form closes. The worker thread does the sleeping and the adb calls, while
 * ProgressChanged updates the bar and title on the UI thread.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using System.Diagnostics;
using System.Reflection;
using System.Reflection.Emit;
using System.IO;
using RalnoZa;
using Message = RalnoZa.Message;

namespace DualLedTuning
{
    public partial class Progress : Form
    {
        /// <summary>
        /// Milliseconds slept per progress step; it drops to 10 once a device check succeeds.
        /// </summary>
        private int Delay;
        /// <summary>
        /// Row count that a pulled CSV must exceed to count as complete.
        /// </summary>
        private int TABS;

        public Progress(int time)
        {
            InitializeComponent();
            // Delay spreads 100 steps over about time seconds: for time = 50, Delay = 500 ms and
            // TABS = 50 / 25 = 2. Integer division gives TABS = 0 for any time under 25.
            Delay = time * 10;
            TABS = time / 25;
        }

        private void Progress_Load(object sender, EventArgs e)
        {
            // This must be set before RunWorkerAsync, or ReportProgress throws
            // InvalidOperationException.
            backgroundWorker1.WorkerReportsProgress = true;
            backgroundWorker1.RunWorkerAsync();
        }

        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            for (int i = 1; i <= 100; i ++)
            {
                Thread.Sleep(Delay);
                backgroundWorker1.ReportProgress(i);
                // The device is polled only on every fifth step and only while the slow delay is
                // in effect, so once Delay is 10 no more adb calls are made.
                if (Delay>10 && i % 5 == 0)
                {
                    
                    if (Check_TimeStamp())
                    {
                        Delay = 10;
                        
                    }
                }
            }

            // Closes the form after all 100 steps; ProgressChanged also closes it when it sees
            // 100.
            Close();

        }

        private void backgroundWorker1_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // This runs on the thread that started the worker, so touching controls is allowed
            // here; values run from 1 to 100, within the bar's default range.
            progressBar1.Value = e.ProgressPercentage;
            this.Text = "Progress: " + e.ProgressPercentage.ToString() + "%";

            if (progressBar1.Value == 100)
            {
                Close();
            }

        }

        private bool read_csv()
        {
            string dir_path = string.Format(Path.GetDirectoryName(Assembly.GetEntryAssembly().Location));
            string csv_file_path = dir_path + "\\LEDTuningData.csv";
            int i_count = 0;
            if (File.Exists(csv_file_path))
            {
                FileInfo file = new FileInfo(csv_file_path);
                if (file.Length > 0)
                {
                    string strAllLines = File.ReadAllText(csv_file_path);
                    // Turning every \n into \r and dropping empty pieces makes CRLF, LF and CR
                    // endings all yield one entry per non-empty line.
                    strAllLines = strAllLines.Replace('\n', '\r');
                    string[] strLines = strAllLines.Split(new char[] { '\r' }, StringSplitOptions.RemoveEmptyEntries);

                    // finds lines and columns
                    int lines = strLines.Length;
                    // The first line fixes the column count; every later row needs at least that
                    // many fields, or the copy below throws.
                    int columns = strLines[0].Split(new char[] { ',' }).Length;
                    i_count = lines;

                    string[,] Matrix = new string[lines, columns];
                    for (int r = 0; r < lines; r++)
                    {
                        string[] split = strLines[r].Split(new char[] { ',' });
                        for (int c = 0; c < columns; c++)
                        {
                            Matrix[r, c] = split[c];
                        }
                    }


                    // Having more rows than TABS counts as completion: with TABS = 2, a three-line
                    // file is deleted and true is returned without checking any values.
                    if (lines > this.TABS)
                    {
                        System.IO.File.Delete(csv_file_path);
                        
                        return true;
                    }

                    for (int i = 0; i < lines; i++)
                    {
                        // The scan stops at the first row with -1 in the second column: the file
                        // is deleted and the user's answer decides the result, with Yes giving
                        // true. A non-numeric value throws, and Check_TimeStamp turns that into
                        // false.
                        if (Convert.ToInt16(Matrix[i, 1].ToString()) == -1)
                        {
                            System.IO.File.Delete(csv_file_path);
                            if (Message.Show("working on power level " + i + ", " + Matrix[i, 2].ToString() + ". Do u still want to continue ? ", "Warning", MessageButtonTypes.YesNo, MessageType.Warning) == MessageResultType.No)
                            {
                                return false;
                            }
                            else
                            {
                                
                                return true;
                            }
                        }
                    }



                    // Too few rows and no -1 flag: the local copy is still removed, and false
                    // keeps the slow delay.
                    System.IO.File.Delete(csv_file_path);


                }
            }
            // A missing or zero-length file also gives false; a zero-length file is left in place.
            return false;
        }

        private void remove_csv()
        {
            string dir_path = string.Format(Path.GetDirectoryName(Assembly.GetEntryAssembly().Location));
            string android_file = "/data/vendor/camera/LEDTuningData.csv";
            // Deletes the file on the device through cmd /c, with the program's folder as the
            // working directory. WaitForExit blocks until adb finishes, and a failure to start
            // only prints a stack trace.
            string command = "/c adb shell rm " + android_file;
            string file_path = dir_path;

            System.Diagnostics.Process cmd = null;

            try
            {
                cmd = new System.Diagnostics.Process();
                cmd.StartInfo.WorkingDirectory = file_path; // change the path if necessary
                cmd.StartInfo.FileName = "CMD.exe";
                cmd.StartInfo.Arguments = command;
                cmd.StartInfo.CreateNoWindow = false;
                cmd.Start();
                cmd.WaitForExit();
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.StackTrace.ToString());
            }
        }
   
        private void Pull_CSV()
        {
            string dir_path = string.Format(Path.GetDirectoryName(Assembly.GetEntryAssembly().Location));
            string android_file = "/data/vendor/camera/LEDTuningData.csv";
            // The local folder is quoted so that a path with spaces reaches adb as one argument.
            string command = "/c adb pull " + android_file + " \"" + dir_path + "\"";


            string file_path = dir_path;

            System.Diagnostics.Process cmd = null;

            try
            {
                cmd = new System.Diagnostics.Process();
                cmd.StartInfo.WorkingDirectory = file_path; // change the path if necessary
                cmd.StartInfo.FileName = "CMD.exe";
                cmd.StartInfo.Arguments = command;

                cmd.StartInfo.CreateNoWindow = false;
                cmd.Start();

                // Waiting for exit makes sure the pulled file is on disk before read_csv opens it.
                cmd.WaitForExit();
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.StackTrace.ToString());

            }
 
        }

        private bool Check_TimeStamp()
        {
            try
            {
          
                Process pProcess = new Process
                {
                    StartInfo =
                    {
                        FileName = "CMD.exe",
                        Arguments = "/c adb shell ls /data/vendor/camera/LEDTuningData.csv",
                        UseShellExecute = false,
                      

                        RedirectStandardOutput = true,
                        CreateNoWindow = true
                    }
                };

                pProcess.Start();
                string result = "";

                // Only the last output line is kept; if ls prints nothing, result stays empty and
                // the check fails.
                while (!pProcess.StandardOutput.EndOfStream)
                {
                    result = pProcess.StandardOutput.ReadLine();
                }
                // Only an exact match with the device path leads to the pull; any other last line
                // leaves the result false.
                if (result.Equals("/data/vendor/camera/LEDTuningData.csv"))
                {
                    Pull_CSV();
                    if (read_csv())
                    {
                        return true;
                    }

                }
                
            }

            catch (Exception ex)
            {
                // Any failure, including a parse error inside read_csv, is printed and treated as
                // not finished.
                Console.WriteLine(ex.StackTrace.ToString());
            }
            return false;
        }


        #region CDF_DESIGNER
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private System.ComponentModel.IContainer components = null;
        private void InitializeComponent()
        {
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.SuspendLayout();
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(29, 22);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(397, 23);
            this.progressBar1.TabIndex = 0;
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            this.backgroundWorker1.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorker1_ProgressChanged);
            // 
            // Progress
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(451, 93);
            this.Controls.Add(this.progressBar1);
            this.Name = "Progress";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Progress";
            this.Load += new System.EventHandler(this.Progress_Load);
            this.ResumeLayout(false);

        }
        #endregion CDF_DESIGNER
    }
    
}
