/*
 * Runs one AE scan from start to finish. RunBatchFile starts a batch script picked from the MTP
 * and camera type, waits for it while keeping the WPF dispatcher pumping, and then makes sure its
 * AE_Scan.csv sits in a camera subfolder. ParseCSV reads that file into the six section logs of
 * m_data, trims each log to the span between its outlier jumps, and reports whether every log kept
 * frames. AnalysisData then hands a data object to the delay, toggle and sweep analyses; the delay
 * analysis writes its plot lines and result back into it. The intended order is RunBatchFile,
 * ParseCSV, then AnalysisData with Data.
 */
using System;
using System.Linq;
using System.IO;
using System.Diagnostics;
using System.Windows;
using System.Windows.Threading;

namespace AEScanTest
{
    /// <summary>
    /// Base of the test classes. Every subclass, such as AEScanDelayTest, runs this constructor and
    /// so owns its own AEScanData, while the analysis methods work on the data passed to them.
    /// </summary>
    public class AEScan
    {
        /// <summary>
        /// Creates an empty data set first and then calls the virtual Init, so a subclass override
        /// runs before the subclass constructor body and can already use m_data.
        /// </summary>
        public AEScan()
        {
            m_data = new AEScanData();
            Init();
        }
        ~AEScan()
        {
            m_data = null;
        }
        /// <summary>
        /// Empty hook for subclasses, called from the base constructor.
        /// </summary>
        public virtual void Init()
        {
        }

        /// <summary>
        /// Builds fresh analysis objects on every call and runs them against the Data argument, not
        /// m_data, so ParseCSV must have filled the object passed in. ParseCSV clears the plot
        /// lists; calling this twice with no parse in between appends a second pair of delay plot
        /// lines.
        /// </summary>
        public void AnalysisData(AEScanData Data)
        {
            m_SweepTest = new AEScanSweepTest();
            m_DelayTest = new AEScanDelayTest();
            m_ToggleTest = new AEScanToggleTest();
            m_DelayTest.AnalysisDelayTest(Data);
            m_ToggleTest.AnalysisToggleTest(Data);

            // The sweep analysis runs once per title on the same data, line sweep first and gain
            // sweep second.
            string[] SweepName ={ "Linearity Test: Line Sweep" , "Linearity Test: Gain Sweep" };
            m_SweepTest.AnalysisSweepTest(Data, SweepName[0]);
            m_SweepTest.AnalysisSweepTest(Data, SweepName[1]);
        }

        /// <summary>
        /// Returns false when the script is missing, cannot start, or leaves no CSV (a script that
        /// found no device), so the caller does not go on to parse a file that is not there.
        /// </summary>
        public bool RunBatchFile(int MTPtype , int CameraType, string androidPath , string windowPath)
        {
            // Stays false on every early return; only finding the result CSV after the script ends
            // sets it true.
            bool CSVread = false;

            // The cleanup and the later search both work relative to this directory. The relative
            // paths given to CreateDirectory and File.Move below resolve against the same process
            // directory.
            string CurrentWorkingDirectory = Directory.GetCurrentDirectory();
            Process myproc = new Process();

            // Removes an earlier AE_Scan.csv so an old result cannot be taken for this run's
            // output. Only the first location found is cleared: camera is checked before
            // bin\camera.
            if (File.Exists(Path.Combine(CurrentWorkingDirectory, @"camera\AE_Scan.csv")))
            {
                File.Delete(Path.Combine(CurrentWorkingDirectory, @"camera\AE_Scan.csv"));
            }
            else if (File.Exists(Path.Combine(CurrentWorkingDirectory, @"bin\camera\AE_Scan.csv")))
            {
                File.Delete(Path.Combine(CurrentWorkingDirectory, @"bin\camera\AE_Scan.csv"));
            }

            string filePath;
            // MTPtype 0 runs AEScanTest.bat from the working directory when androidPath is the
            // literal Default, and from androidPath otherwise. Any other MTPtype runs a Windows
            // script from windowPath: AECScanFFC.bat for CameraType 0, and AECScanRFC.bat for any
            // other value.
            if (MTPtype == 0)
            {
                if (androidPath == "Default")
                {
                    filePath = Path.GetFullPath(Path.Combine(CurrentWorkingDirectory, "AEScanTest.bat"));
                }
                else
                {
                    filePath = Path.GetFullPath(Path.Combine(androidPath, "AEScanTest.bat"));
                }
            }
            else
            {
                // While windowPath still holds this prompt text, filePath is left empty, so the
                // File.Exists check below shows the message and returns false.
                if (windowPath == "Please load WIN AE Scan batch files")
                {
                    filePath = "";
                }
                else
                {
                    if (CameraType == 0)
                    {
                        filePath = Path.GetFullPath(Path.Combine(windowPath, "AECScanFFC.bat"));
                    }
                    else
                    {
                        filePath = Path.GetFullPath(Path.Combine(windowPath, "AECScanRFC.bat"));
                    }
                }
            }

            if (File.Exists(filePath) == false)//Can't find the batch file to execute
            {
                System.Windows.MessageBox.Show("Batch Script is not find in the path: " + filePath);
                return CSVread;
            }

            // The process is created without the shell. A start failure is shown to the user and
            // ends the method with false.
            myproc.StartInfo = new ProcessStartInfo(filePath);
            myproc.StartInfo.UseShellExecute = false;
            try
            {
                myproc.Start();
            }
            catch (Exception ex)
            {
                System.Windows.MessageBox.Show(ex.ToString());
                return CSVread;
            }


            myproc.PriorityClass = ProcessPriorityClass.Normal;

            // Polls until the script exits, pumping the dispatcher each pass so the window keeps
            // repainting and answering input instead of freezing. There is no timeout: a script
            // that never ends keeps the method in this loop.
            do
            {
                DoEvents();
            }
            while (myproc != null && !myproc.HasExited);

            // Releases the process handle. The extra DoEvents lets queued UI work run before the
            // file checks.
            myproc.Close();
            myproc = null;

            // The search below tries camera, bin\camera, the working directory and bin, in that
            // order. A file found in either of the last two is moved into a camera subfolder
            // beside it, so the cleanup at the start of the next run finds it in a usual place.
            DoEvents();

            //check the csv file is exist
            if (File.Exists(Path.Combine(CurrentWorkingDirectory, @"camera\AE_Scan.csv")))
            {
                CSVread = true;
            }
            else if (File.Exists(Path.Combine(CurrentWorkingDirectory, @"bin\camera\AE_Scan.csv")))
            {
                CSVread = true;
            }
            else if (File.Exists(Path.Combine(CurrentWorkingDirectory, @"AE_Scan.csv")))
            {
                // CreateDirectory does nothing if the folder already exists, so the move has a
                // target either way.
                Directory.CreateDirectory("camera");
                System.IO.File.Move("AE_Scan.csv", @"camera\AE_Scan.csv");
                CSVread = true;
            }
            else if (File.Exists(Path.Combine(CurrentWorkingDirectory, @"bin\AE_Scan.csv")))
            {
                Directory.CreateDirectory(@"bin\camera");
                System.IO.File.Move(@"bin\AE_Scan.csv", @"bin\camera\AE_Scan.csv");
                CSVread = true;
            }
            else
            {
                // Nothing was found in any of the four places: the user sees the searched
                // directory and the caller gets false.
                System.Windows.MessageBox.Show("CSV test result is not find.\n" + CurrentWorkingDirectory);
                CSVread = false;
            }

            return CSVread;
        }

        /// <summary>
        /// Lets pending dispatcher work run from inside a long loop on the UI thread. Invoking an
        /// empty delegate at Background priority makes Invoke wait until work queued at higher
        /// priorities, such as input and rendering, has been processed. With no WPF application it
        /// does nothing, and any exception is shown in a message box rather than thrown.
        /// </summary>
        public static void DoEvents()
        {
            try
            {
                if (System.Windows.Application.Current != null)
                {
                    System.Windows.Application.Current.Dispatcher.Invoke(DispatcherPriority.Background, new Action(delegate
                    {
                    }));
                }
            }catch(Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Loads a result CSV into m_data and trims its logs. The file holds section header lines
        /// of one or two fields naming a log, each followed by data lines of iteration, gain,
        /// exposure time and luma.
        /// </summary>
        public bool ParseCSV(string filename)
        {
            // Starts true; only a name without .csv or a log left empty after trimming turns the
            // result false.
            bool isFile = true;
            if (filename != null && filename.Contains(".csv"))
            {
                var FileName = filename.Split('\\').Last();

                using (var streamReader = new StreamReader(filename))
                {
                    // Clears the six logs and the plot lists before reading, so a reparse replaces
                    // earlier data instead of appending to it. m_LogFile is not reset here, so
                    // data lines before the first header go to whichever section was selected
                    // last.
                    m_data.DataLog.Clear();
                    m_data.DataClear();
                    while (!streamReader.EndOfStream)
                    {
                        var line = streamReader.ReadLine();
                        var values = line.Split(',');

                        //switch  the log data type
                        if (values.Equals(""))
                        {
                            //Nothing for the line
                        }
                        else if (values.Length < 3 )
                        {
                            // A short line is a section header: it points m_LogFile at the
                            // matching log so the following data lines land there. An unknown
                            // header sets it to null.
                            switch (values[0])
                            {

                                case "ToggleTimeSweep_Delay_On":
                                    m_LogFile = m_data.DataLog.LogToggleDelayOn;
                                    break;
                                case "GainSweep_Delay_On":
                                    m_LogFile = m_data.DataLog.LogGainSweepDelayOn;
                                    break;
                                case "ExpTimeSweep_Delay_On":
                                    m_LogFile = m_data.DataLog.LogExpTimeSweepDelayOn;
                                    break;
                                case "ToggleTimeSweep_Delay_Off":
                                    m_LogFile = m_data.DataLog.LogToggleDelayOff;
                                    break;
                                case "GainSweep_Delay_Off":
                                    m_LogFile = m_data.DataLog.LogGainSweepDelayOff;
                                    break;
                                case "ExpTimeSweep_Delay_Off":
                                    m_LogFile = m_data.DataLog.LogExpTimeSweepDelayOff;
                                    break;
                                default:
                                    m_LogFile = null;
                                    break;
                            }
                        }
                        else
                        {
                            // A line with three or more fields is read as data when it has exactly
                            // three fields or its first field contains a digit. A four-field
                            // header of words, such as column names, is therefore skipped.
                            int WordLength = values.Length;
                            if(WordLength == 3 || values[0].Any(char.IsDigit))
                            {
                                float iter = float.Parse(values[0]);
                                float gain = float.Parse(values[1]);
                                float exp = float.Parse(values[2]);
                                float luma = float.Parse(values[3]);
                                m_LogFile.Add(iter, gain, luma, exp);
                            }
                        }
                        
                    }
                }

            }
            else
            {
                MessageBox.Show("Wrong File Loaded. ");
                return false;
            }


            // Trims the exposure-time sweep log to the stretch between its edge jumps. A step from
            // frame i-1 to frame i is an impulse when the exposure ratio or the luma ratio falls
            // outside 0.8 to 1.2. impulseF1 holds the latest impulse index and impulseF2 the one
            // before it. The same block is repeated for each of the other logs below.
            if (m_data.DataLog.LogExpTimeSweepDelayOn.Frames != null || m_data.DataLog.LogExpTimeSweepDelayOn.Frames.Count > 6)
            {
                int len = m_data.DataLog.LogExpTimeSweepDelayOn.Frames.Count;
                int impulseF1 = 0, impulseF2 = 0;
                for(int i = 1; i < len; i++)
                {
                    // Each ratio compares a frame with the one before it. A zero value in the
                    // earlier frame gives an infinite or NaN ratio; a NaN fails every comparison,
                    // so it is not counted as an impulse.
                    double tempY = m_data.DataLog.LogExpTimeSweepDelayOn.Frames[i].Luma / m_data.DataLog.LogExpTimeSweepDelayOn.Frames[i-1].Luma;
                    double tempX = m_data.DataLog.LogExpTimeSweepDelayOn.Frames[i].ExpTime / m_data.DataLog.LogExpTimeSweepDelayOn.Frames[i - 1].ExpTime;


                    //detect the outlier data comparing to the data before and after, this is defined by several cases that may happen during the test.
                    if ((tempX > 1.2) || (tempX < 0.8) || (tempY > 1.2) || (tempY < 0.8))
                    {
                        // Scanning stops at the first impulse that arrives while the last two are
                        // more than half the log apart. With len 100 and impulses at 5, 70 and 80,
                        // the pair becomes (0,5), then (5,70); at 80 the gap of 65 exceeds 50, so
                        // the scan stops with 5 and 70 as the bounds.
                        if ( (impulseF1 - impulseF2) > len / 2)
                        {
                            break;
                        }
                        else
                        {
                            impulseF2 = impulseF1;
                            impulseF1 = i;
                        }

                    }
                }
                // Two adjacent impulses mark a single spike. If it lies in the second half,
                // everything from impulseF2 to the end is removed; otherwise the first impulseF1
                // frames are dropped. A lone impulse at i = 1 gives (0,1) and removes only frame
                // 0.
                if( Math.Abs(impulseF1 - impulseF2) == 1)
                {
                    if (impulseF1 > (len / 2))
                    {
                        m_data.DataLog.LogExpTimeSweepDelayOn.Frames.RemoveRange(impulseF2, (len - impulseF2));
                    }
                    else
                    {
                        m_data.DataLog.LogExpTimeSweepDelayOn.Frames.RemoveRange(0, impulseF1);
                    }
                }
                else
                {
                    // Otherwise, when the two bounds straddle the midpoint, frames are kept from
                    // impulseF2 up to but not including impulseF1. The tail is cut first so the
                    // head cut's indices stay valid: with len 100 and bounds 10 and 90, ten frames
                    // go from the end and then ten from the start, leaving original frames 10 to
                    // 89. With no impulse both bounds stay 0 and, for len 2 or more, nothing is
                    // removed.
                    if (impulseF2 <= (len /2) && (impulseF1 >= (len / 2)))
                    {
                        m_data.DataLog.LogExpTimeSweepDelayOn.Frames.RemoveRange(impulseF1, len - impulseF1);
                        m_data.DataLog.LogExpTimeSweepDelayOn.Frames.RemoveRange(0, impulseF2);
                    }
                }
                
            }

            // The gain sweep log is trimmed the same way, using the gain ratio in place of the
            // exposure ratio.
            if (m_data.DataLog.LogGainSweepDelayOn.Frames != null || m_data.DataLog.LogGainSweepDelayOn.Frames.Count > 6)
            {
                int len = m_data.DataLog.LogGainSweepDelayOn.Frames.Count;
                int impulseF1 = 0, impulseF2 = 0;
                for (int i = 1; i < len; i++)
                {
                    double tempY = m_data.DataLog.LogGainSweepDelayOn.Frames[i].Luma / m_data.DataLog.LogGainSweepDelayOn.Frames[i - 1].Luma;
                    double tempX = m_data.DataLog.LogGainSweepDelayOn.Frames[i].Gain / m_data.DataLog.LogGainSweepDelayOn.Frames[i - 1].Gain;


                    //detect the outlier data comparing to the data before and after, this is defined by several cases that may happen during the test.
                    if ((tempX > 1.2) || (tempX < 0.8) || (tempY > 1.2) || (tempY < 0.8))
                    {
                        if ((impulseF1 - impulseF2) > len / 2)
                        {
                            break;
                        }
                        else
                        {
                            impulseF2 = impulseF1;
                            impulseF1 = i;
                        }

                    }
                }
                if (Math.Abs(impulseF1 - impulseF2) == 1)
                {
                    if (impulseF1 > (len / 2))
                    {
                        m_data.DataLog.LogGainSweepDelayOn.Frames.RemoveRange(impulseF2, (len - impulseF2));
                    }
                    else
                    {
                        m_data.DataLog.LogGainSweepDelayOn.Frames.RemoveRange(0, impulseF1);
                    }
                }
                else
                {
                    if (impulseF2 <= (len / 2) && (impulseF1 >= (len / 2)))
                    {
                        m_data.DataLog.LogGainSweepDelayOn.Frames.RemoveRange(impulseF1, len - impulseF1);
                        m_data.DataLog.LogGainSweepDelayOn.Frames.RemoveRange(0, impulseF2);
                    }
                }

            }

            // The toggle log is trimmed on luma alone, with the narrower band 0.9 to 1.1. The two
            // branches below record an impulse the same way.
            if (m_data.DataLog.LogToggleDelayOn.Frames != null || m_data.DataLog.LogToggleDelayOn.Frames.Count > 6)
            {
                int len = m_data.DataLog.LogToggleDelayOn.Frames.Count;
                int impulseF1 = 0, impulseF2 = 0;
                for (int i = 1; i < len; i++)
                {
                    double tempY = m_data.DataLog.LogToggleDelayOn.Frames[i].Luma / m_data.DataLog.LogToggleDelayOn.Frames[i - 1].Luma;
                    
                    //detect the outlier data comparing to the data before and after, this is defined by several cases that may happen during the test.
                   if (tempY > 1.1)
                    {
                        if((impulseF1-impulseF2) > len / 2)
                        {
                            break;
                        }
                        else
                        {
                            impulseF2 = impulseF1;
                            impulseF1 = i;
                        }
                    }
                    else if(tempY < 0.9)
                    {
                        if ((impulseF1 - impulseF2) > len / 2)
                        {
                            break;
                        }
                        else
                        {
                            impulseF2 = impulseF1;
                            impulseF1 = i;
                        }
                    }
                }
                if (Math.Abs(impulseF1 - impulseF2) == 1)
                {
                    if (impulseF1 > (len / 2))
                    {
                        m_data.DataLog.LogToggleDelayOn.Frames.RemoveRange(impulseF2, (len - impulseF2));
                    }
                    else
                    {
                        m_data.DataLog.LogToggleDelayOn.Frames.RemoveRange(0, impulseF1);
                    }
                }
                else
                {
                    if (impulseF2 <= (len / 2) && (impulseF1 >= (len / 2)))
                    {
                        m_data.DataLog.LogToggleDelayOn.Frames.RemoveRange(impulseF1, len - impulseF1);
                        m_data.DataLog.LogToggleDelayOn.Frames.RemoveRange(0, impulseF2);
                    }
                }

            }

            // The three delay-off logs follow, each trimmed by the same rules as its delay-on
            // counterpart.
            if (m_data.DataLog.LogExpTimeSweepDelayOff.Frames != null || m_data.DataLog.LogExpTimeSweepDelayOff.Frames.Count > 0)
            {
                int len = m_data.DataLog.LogExpTimeSweepDelayOff.Frames.Count;
                int impulseF1 = 0, impulseF2 = 0;
                for (int i = 1; i < len; i++)
                {
                    double tempY = m_data.DataLog.LogExpTimeSweepDelayOff.Frames[i].Luma / m_data.DataLog.LogExpTimeSweepDelayOff.Frames[i - 1].Luma;
                    double tempX = m_data.DataLog.LogExpTimeSweepDelayOff.Frames[i].ExpTime / m_data.DataLog.LogExpTimeSweepDelayOff.Frames[i - 1].ExpTime;


                    //detect the outlier data comparing to the data before and after, this is defined by several cases that may happen during the test.
                    if ((tempX > 1.2) || (tempX < 0.8) || (tempY > 1.2) || (tempY < 0.8))
                    {
                        if ((impulseF1 - impulseF2) > len / 2)
                        {
                            break;
                        }
                        else
                        {
                            impulseF2 = impulseF1;
                            impulseF1 = i;
                        }

                    }
                }
                if (Math.Abs(impulseF1 - impulseF2) == 1)
                {
                    if (impulseF1 > (len / 2))
                    {
                        m_data.DataLog.LogExpTimeSweepDelayOff.Frames.RemoveRange(impulseF2, (len - impulseF2));
                    }
                    else
                    {
                        m_data.DataLog.LogExpTimeSweepDelayOff.Frames.RemoveRange(0, impulseF1);
                    }
                }
                else
                {
                    if (impulseF2 <= (len / 2) && (impulseF1 >= (len / 2)))
                    {
                        m_data.DataLog.LogExpTimeSweepDelayOff.Frames.RemoveRange(impulseF1, len - impulseF1);
                        m_data.DataLog.LogExpTimeSweepDelayOff.Frames.RemoveRange(0, impulseF2);
                    }
                }

            }

            if (m_data.DataLog.LogGainSweepDelayOff.Frames != null || m_data.DataLog.LogGainSweepDelayOff.Frames.Count > 0)
            {
                int len = m_data.DataLog.LogGainSweepDelayOff.Frames.Count;
                int impulseF1 = 0, impulseF2 = 0;
                for (int i = 1; i < len; i++)
                {
                    double tempY = m_data.DataLog.LogGainSweepDelayOff.Frames[i].Luma / m_data.DataLog.LogGainSweepDelayOff.Frames[i - 1].Luma;
                    double tempX = m_data.DataLog.LogGainSweepDelayOff.Frames[i].Gain / m_data.DataLog.LogGainSweepDelayOff.Frames[i - 1].Gain;


                    //detect the outlier data comparing to the data before and after, this is defined by several cases that may happen during the test.
                    if ((tempX > 1.2) || (tempX < 0.8) || (tempY > 1.2) || (tempY < 0.8))
                    {
                        if ((impulseF1 - impulseF2) > len / 2)
                        {
                            break;
                        }
                        else
                        {
                            impulseF2 = impulseF1;
                            impulseF1 = i;
                        }

                    }
                }
                if (Math.Abs(impulseF1 - impulseF2) == 1)
                {
                    if (impulseF1 > (len / 2))
                    {
                        m_data.DataLog.LogGainSweepDelayOff.Frames.RemoveRange(impulseF2, (len - impulseF2));
                    }
                    else
                    {
                        m_data.DataLog.LogGainSweepDelayOff.Frames.RemoveRange(0, impulseF1);
                    }
                }
                else
                {
                    if (impulseF2 <= (len / 2) && (impulseF1 >= (len / 2)))
                    {
                        m_data.DataLog.LogGainSweepDelayOff.Frames.RemoveRange(impulseF1, len - impulseF1);
                        m_data.DataLog.LogGainSweepDelayOff.Frames.RemoveRange(0, impulseF2);
                    }
                }

            }

            if (m_data.DataLog.LogToggleDelayOff.Frames != null || m_data.DataLog.LogToggleDelayOff.Frames.Count > 0)
            {
                int len = m_data.DataLog.LogToggleDelayOff.Frames.Count;
                int impulseF1 = 0, impulseF2 = 0;
                for (int i = 1; i < len; i++)
                {
                    double tempY = m_data.DataLog.LogToggleDelayOff.Frames[i].Luma / m_data.DataLog.LogToggleDelayOff.Frames[i - 1].Luma;

                    //detect the outlier data comparing to the data before and after, this is defined by several cases that may happen during the test.
                    if (tempY > 1.1)
                    {
                        if ((impulseF1 - impulseF2) > len / 2)
                        {
                            break;
                        }
                        else
                        {
                            impulseF2 = impulseF1;
                            impulseF1 = i;
                        }
                    }
                    else if (tempY < 0.9)
                    {
                        if ((impulseF1 - impulseF2) > len / 2)
                        {
                            break;
                        }
                        else
                        {
                            impulseF2 = impulseF1;
                            impulseF1 = i;
                        }
                    }
                }
                if (Math.Abs(impulseF1 - impulseF2) == 1)
                {
                    if (impulseF1 > (len / 2))
                    {
                        m_data.DataLog.LogToggleDelayOff.Frames.RemoveRange(impulseF2, (len - impulseF2));
                    }
                    else
                    {
                        m_data.DataLog.LogToggleDelayOff.Frames.RemoveRange(0, impulseF1);
                    }
                }
                else
                {
                    if (impulseF2 <= (len / 2) && (impulseF1 >= (len / 2)))
                    {
                        m_data.DataLog.LogToggleDelayOff.Frames.RemoveRange(impulseF1, len - impulseF1);
                        m_data.DataLog.LogToggleDelayOff.Frames.RemoveRange(0, impulseF2);
                    }
                }

            }

            // The file counts as loaded only if all six logs still hold frames after trimming. A
            // section missing from the CSV, or one trimmed to nothing, gives false, and the logs
            // read so far stay in m_data.
            if (m_data.DataLog.LogExpTimeSweepDelayOff.Frames == null || m_data.DataLog.LogExpTimeSweepDelayOff.Frames.Count == 0 ||
                m_data.DataLog.LogExpTimeSweepDelayOn.Frames == null || m_data.DataLog.LogExpTimeSweepDelayOn.Frames.Count == 0 ||
                m_data.DataLog.LogGainSweepDelayOff.Frames == null || m_data.DataLog.LogGainSweepDelayOff.Frames.Count == 0 ||
                m_data.DataLog.LogGainSweepDelayOn.Frames == null || m_data.DataLog.LogGainSweepDelayOn.Frames.Count == 0 ||
                m_data.DataLog.LogToggleDelayOff.Frames == null || m_data.DataLog.LogToggleDelayOff.Frames.Count == 0 ||
                m_data.DataLog.LogToggleDelayOn.Frames == null || m_data.DataLog.LogToggleDelayOn.Frames.Count == 0)
            {
                isFile = false;
            }
            return isFile;
        }
        /// <summary>
        /// Replacing this swaps the object that ParseCSV fills; AnalysisData still uses its own
        /// argument.
        /// </summary>
        public AEScanData Data
        {
            get
            {
                return m_data;
            }
            set
            {
                m_data = value;
            }
        }

        /// <summary>
        /// The log that data lines are currently added to; ParseCSV moves it at each section
        /// header.
        /// </summary>
        public AEScanData.DataFile LogFile
        {
            get
            {
                return m_LogFile;
            }
            set
            {
                m_LogFile = value;
            }
        }

        public AEScanSweepTest SweepTest
        {
            get
            {
                return m_SweepTest;
            }
            set
            {
                m_SweepTest = value;
            }
        }
        public AEScanDelayTest DelayTest
        {
            get
            {
                return m_DelayTest;
            }
            set
            {
                m_DelayTest = value;
            }
        }
        public AEScanToggleTest ToggleTest
        {
            get
            {
                return m_ToggleTest;
            }
            set
            {
                m_ToggleTest = value;
            }
        }

        protected AEScanData m_data;
        protected AEScanData.DataFile m_LogFile;
        protected AEScanSweepTest m_SweepTest;
        protected AEScanDelayTest m_DelayTest;
        protected AEScanToggleTest m_ToggleTest;

        protected AEScanData.DataLine Line;
    }
}
