/*
 * Launches an external simulator executable with arguments and logs its standard output line by
 * line, keeping the WPF window responsive while it waits for the process to finish. Simulate
 * builds the config file path from the open project's current scenario and passes it to
 * RunSimulator, which looks up the simulator path by target and sensor type. Execute does the same
 * kind of run for an executable path the caller gives. Both change the process-wide current
 * directory during the run and leave it at the application path afterwards. SimulatorCommon adds
 * static helpers that check the current scenario name and that order and rename output files by
 * creation time.
 */
using RalnoZa;
using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Threading;
using ChromatixFramework.Simulation;
using ChromatixFramework.ChromatixProject;


namespace ChromatixFramework.Simulation
{
    public class SimulationProcess
    {
        public SimulationProcess()
        {
            Init(ProcessName.SpectraConfig);
        }

        /// <summary>
        /// Sets the file name that Simulate will pass and clears the finished flag. Call it before
        /// Simulate to use a file other than the default.
        /// </summary>
        public void Init(string configFile)
        {
            m_ConfigFile = configFile;
            m_bSimulationStatus = false;
        }

        //this is to notify the main application (WPF) that the window and controls need to be updated
        public void UpdateMessage(string msg) 
        {
            ChromatixMain.Instance.UpdateMessage(msg);
        }

        public bool Simulate()
        {
            // Without an open project the bare file name is passed. The child process resolves it
            // against its working directory, which during the run is the simulator's folder.
            string strSimulatorParams = m_ConfigFile;

            if (ChromatixMain.Instance.Project != null)
            {
                strSimulatorParams = Path.Combine(ChromatixMain.Instance.Project.GetCurrentScenarioSimulationDirectory(), m_ConfigFile);     
            }

            return RunSimulator(strSimulatorParams);
        }

        /// <summary>
        /// Returns true once the process has ended, whatever its exit code. If the executable
        /// cannot be started, Process.Start throws.
        /// </summary>
        public bool Execute(string ProcessPathName, string strArgs, string target = "fensalix", string sensorType = "Bayer")
        {
            StopTimer stopTimer = new StopTimer();

            ChromatixMain.Log("Start simulation...");

            ProcessStartInfo startInfo;

            string strCurrentDirectory = Directory.GetCurrentDirectory();

            string strSimulatorDir = Path.GetDirectoryName(ProcessPathName);       //The full directory of the file

            // The child inherits this directory because WorkingDirectory is left unset. Relative
            // paths in its arguments therefore resolve against the executable's folder.
            Directory.SetCurrentDirectory(strSimulatorDir);

            startInfo = new ProcessStartInfo(ProcessPathName);
            startInfo.CreateNoWindow = true;
            startInfo.WindowStyle = ProcessWindowStyle.Hidden;
            startInfo.RedirectStandardOutput = true;
            startInfo.RedirectStandardInput = false;
            startInfo.RedirectStandardError = true;
            startInfo.UseShellExecute = false;
            startInfo.Arguments = strArgs;

            m_bSimulationStatus = false;

            m_process = new Process();
            m_process.StartInfo = startInfo;

            ChromatixMain.Log("starting simulator process...");
            stopTimer.Restart();
            m_process.Start();
            // Standard error is read asynchronously so the child cannot stall on a full error
            // pipe. No ErrorDataReceived handler is attached here, so those lines are dropped.
            m_process.BeginErrorReadLine();

            // Set after Start because it needs a running process.
            m_process.PriorityClass = ProcessPriorityClass.AboveNormal;

            // Runs on the calling thread. Each stdout line is logged, then an empty action is
            // invoked at Background priority, which lets pending higher-priority dispatcher work,
            // such as rendering and input, run first. Errors from that call, such as having no
            // current Application, are ignored. The loop ends when the process has exited or its
            // output has ended.
            do
            {
                ChromatixMain.Log(m_process.StandardOutput.ReadLine());
                try
                {
                    Application.Current.Dispatcher.Invoke(DispatcherPriority.Background, new Action(() => {; }));
                }
                catch { }
            } while (m_process != null && !m_process.HasExited && !m_process.StandardOutput.EndOfStream);

            ChromatixMain.Log("simulator process exited");
            m_process.Close();
            m_process = null;

            WPFUtilities.DoEvents();

            // The directory saved at the start is restored and then replaced by the application
            // path. After the call, the current directory is the application path, not the
            // caller's.
            Directory.SetCurrentDirectory(strCurrentDirectory);

            m_bSimulationStatus = true;
            Directory.SetCurrentDirectory(ChromatixMain.GetAppPath());
            stopTimer.Stop();

            ChromatixMain.Log(string.Format("Simulation finished: {0}.\n", stopTimer.ElapsedTimeString()));
            ChromatixMain.Log(strSimulatorDir);
            // The full command line is logged unless the arguments hold
            // ProcessName.JPGParseArgAll.
            if (!Utilities.StringContains(strArgs, ProcessName.JPGParseArgAll))
            {
                ChromatixMain.Log(ProcessPathName + " " + strArgs);
            }

            return m_bSimulationStatus;
        }

        /// <summary>
        /// Runs the same way as Execute, with three differences: the executable comes from
        /// ConfigMgr for target and sensorType, standard input is also redirected, and the window
        /// style is left at its default. A null or missing simulator path shows a message box and
        /// returns false without starting anything.
        /// </summary>
        public bool RunSimulator(string strArgs, string target = "fensalix", string sensorType = "Bayer")         //target such as spectra200, spectra570, or spectra680
        {
            StopTimer stopTimer = new StopTimer();

            ChromatixMain.Log("Start simulation...");

            ProcessStartInfo startInfo;

            string strCurrentDirectory = Directory.GetCurrentDirectory();

            string strProgramPath = ChromatixMain.Instance.ConfigMgr.GetSimulatorName(target, sensorType);
            if (strProgramPath == null || !File.Exists(strProgramPath)) {
                MessageBox.Show("can not find simulator.");
                return false;
            }

            string strSimulatorDir = Path.GetDirectoryName(strProgramPath);       //The full directory of the file

            Directory.SetCurrentDirectory(strSimulatorDir);

            startInfo = new ProcessStartInfo(strProgramPath);
            startInfo.CreateNoWindow = true;
            startInfo.RedirectStandardOutput = true;
            startInfo.RedirectStandardInput = true;
            startInfo.RedirectStandardError = true;
            startInfo.UseShellExecute = false;
            startInfo.Arguments = strArgs;

            m_bSimulationStatus = false;

            m_process = new Process();
            m_process.StartInfo = startInfo;

            ChromatixMain.Log("starting simulator process...");
            stopTimer.Restart();
            m_process.Start();
            m_process.BeginErrorReadLine();

            m_process.PriorityClass = ProcessPriorityClass.AboveNormal;

            do
            {
                ChromatixMain.Log(m_process.StandardOutput.ReadLine());
                try
                {
                    Application.Current.Dispatcher.Invoke(DispatcherPriority.Background, new Action(() => {; }));
                }
                catch { }
            } while (m_process != null && !m_process.HasExited && !m_process.StandardOutput.EndOfStream);

            ChromatixMain.Log("simulator process exited");
            m_process.Close();
            m_process = null;

            WPFUtilities.DoEvents();

            Directory.SetCurrentDirectory(strCurrentDirectory);

            m_bSimulationStatus = true;
            Directory.SetCurrentDirectory(ChromatixMain.GetAppPath());
            stopTimer.Stop();

            ChromatixMain.Log(string.Format("Simulation finished: {0}.\n", stopTimer.ElapsedTimeString()));
            ChromatixMain.Log(strSimulatorDir);
            if (!Utilities.StringContains(strArgs, ProcessName.JPGParseArgAll))
            {
                ChromatixMain.Log(strProgramPath + " " + strArgs);
            }

            return m_bSimulationStatus;
        }
        string m_ConfigFile;
        bool m_bSimulationStatus;
        /// <summary>
        /// Non-null only while a run is in progress.
        /// </summary>
        Process m_process;
        /// <summary>
        /// Holds the config file names used with Simulate and the argument flags. The flags carry
        /// leading and trailing spaces so they can be joined into an argument string as they are.
        /// </summary>
        public sealed class ProcessName
        {
            public static readonly string SpectraConfig = "spectracamsim_config.xml";
            public static readonly string SpectraJPGsimConfig = "spectraJPGsim_config.xml";
            public static readonly string JPGParse = " -metaparse ";
            public static readonly string JPGParseArgAll = " -metaparseall ";
        };
    }

    class SimulatorCommon
    {
        /// <summary>
        /// Each of the three checks below is a case-sensitive substring test on the current
        /// scenario's full name. Each returns false when no project or no name is set.
        /// </summary>
        public static bool IsCurrentVideoPipeline()
        {
            return (ChromatixMain.Instance.Project != null && ChromatixMain.Instance.Project.CurrentProjectScenarioFullName != null && ChromatixMain.Instance.Project.CurrentProjectScenarioFullName.Contains("Video"));
        }

        public static bool IsCurrentSnapshotPipeline()
        {
            return (ChromatixMain.Instance.Project != null && ChromatixMain.Instance.Project.CurrentProjectScenarioFullName != null && ChromatixMain.Instance.Project.CurrentProjectScenarioFullName.Contains("Snapshot"));
        }

        public static bool IsCurrentPreviewPipeline()
        {
            return (ChromatixMain.Instance.Project != null && ChromatixMain.Instance.Project.CurrentProjectScenarioFullName != null && ChromatixMain.Instance.Project.CurrentProjectScenarioFullName.Contains("Preview"));
        }

        /// <summary>
        /// Sorts the array in place by file creation time, oldest first, and returns the same
        /// array. Array.Sort is not stable, so files with equal times may end up in either order.
        /// </summary>
        public static string[] SortFiles(string[] files)
        {
            DateTime[] times = new DateTime[files.Length];
            for (int i = 0; i < files.Length; i++)
            {
                times[i] = new FileInfo(files[i]).CreationTime;
            }

            Array.Sort(times, files);

            return files;
        }

        /// <summary>
        /// Renames every file into the oldest file's directory, using its base name plus an index
        /// suffix: a.raw (oldest) and b.raw become a_0.raw and a_1.raw. The array is updated with
        /// the new names. An empty array throws on files[0], and File.Move throws if a target name
        /// already exists, leaving the earlier renames in place.
        /// </summary>
        public static void RenameFilesForVideo(string[] files) 
        {
            SortFiles(files);

            string dir = Path.GetDirectoryName(files[0]);
            string baseFilename = Path.GetFileNameWithoutExtension(files[0]);
            string ext = Path.GetExtension(files[0]);

            for (int i = 0; i < files.Length; i++)
            {
                string extstr = "_" + i;

                string filename = Path.Combine(dir, baseFilename + extstr + ext);
                ChromatixMain.Log("Renaming" + files[i] + " to " + filename);

                File.Move(files[i], filename);
                files[i] = filename;
            }
        }
 
    }

    
}
