/*
 * Runs the WPF application in one of two ways, chosen by whether any command-line arguments were
 * given. With none, it opens the main window. With some, it attaches to the launching console and
 * points settings, configuration and metadata at command-line sources. It then parses the
 * remaining arguments into option pairs, runs the one tool named by the first argument, writes
 * results to the console and shuts down. Every tool reads its options through GetArgData from the
 * shared m_ArgDataSet, so that table must be filled before any mode branch runs. The
 * scenario-based modes share one sequence: split the scenario path, load the parameter tree, write
 * combined XMLs into the temp folder, then hand them to the simulation host.
 */
using System;
using System.IO;
using System.Windows;
using System.Threading;
using System.Collections.Generic;

using System.Runtime.InteropServices;
using System.Windows.Threading;
using System.Diagnostics;

using Console = System.Console;
using Task = System.Threading.Tasks.Task;
using System.Xml;

namespace ChromatixHost
{
    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class App : System.Windows.Application
    {
        /// <summary>
        /// Hooks the AppDomain-wide UnhandledException event, which fires for exceptions that
        /// escape any thread; exceptions on the WPF dispatcher thread get their own handler,
        /// registered in Application_Startup.
        /// </summary>
        public App()
        {
            // Install exception handler
            AppDomain currentDomain = AppDomain.CurrentDomain;
            currentDomain.UnhandledException += new UnhandledExceptionEventHandler(ChromatixApptDomain_UnhandledException);
        }

        /// <summary>
        /// Builds one report from the exception message, the inner exception's message when there
        /// is one, and the stack trace. The report goes first to the log file and then to a message
        /// box.
        /// </summary>
        private void ChromatixApptDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            Exception ex = (Exception)e.ExceptionObject;
            string s = ex.Message + (ex.InnerException != null ? "\n" + ex.InnerException.Message : "") + "\n" + ex.StackTrace;
            // The logger's own failures are swallowed so that the message box below is still
            // shown.
            try
            {
                RalnoZa.Logging.Write(null, null, "Exception", s);
            }
            catch { }
            System.Windows.MessageBox.Show("Exception logged to Exception.Log:\n" + s);
        }

        #region Command line operations

        /// <summary>
        /// Option table for command-line mode: each key is an option name and each value is the
        /// argument that follows it, both lower-cased when stored. It stays null in GUI mode, so
        /// GetArgData only works after Application_Startup has filled it.
        /// </summary>
        Dictionary<string, string> m_ArgDataSet = null;

        [System.Runtime.InteropServices.DllImport("kernel32.dll", SetLastError = true)]
        static extern bool SetVolumeLabel(string lpRootPathName, string lpVolumeName);

        [DllImport("kernel32.dll", SetLastError = true)]
        static extern bool AttachConsole(int processId);

        /// <summary>
        /// Startup has two paths. In GUI mode it sets up theme and handlers and shows MainWindow.
        /// In command-line mode it also initialises configuration and metadata, parses options,
        /// runs exactly one mode and calls Shutdown, so no window is created.
        /// </summary>
        private void Application_Startup(object sender, StartupEventArgs e)
        {
            // Registered first so that exceptions raised on the UI thread during the theme setup
            // below are also reported instead of ending the program.
            System.Windows.Application.Current.DispatcherUnhandledException += AppDispatcherUnhandledException;

            // The theme's fonts, brushes and styles join the application's resources before any
            // window or control looks them up.
            RALNOZA.WPF.Controls.Themes.ThemeManager.Init();
            // A named theme can only be activated once Init has registered the available themes.
            RALNOZA.WPF.Controls.Themes.ThemeManager.Instance.SetActiveTheme("Default");
            
            // Environment.GetCommandLineArgs includes the executable path at index 0 while e.Args
            // does not, so argCount is always e.Args.Length + 1. For example, "-h" alone gives
            // argCount 2, and argCount > 1 means at least a mode argument was passed.
            int argCount = Environment.GetCommandLineArgs().Length;
            if (argCount > 1)
            {
                // AttachConsole(-1) attaches to the parent process's console, so the
                // Console.WriteLine output of every mode appears in the shell that started the
                // program. A failed attach does not stop the run.
                bool attachConsoleResult = AttachConsole(-1);
                if (!attachConsoleResult)
                {
                    int result = Marshal.GetLastWin32Error();
                }
                
                // In command-line mode, settings are read and written under this registry path.
                RalnoZa.Settings.RegistryRoot = "Software\\Talvavan\\CommandLine";

                // The framework is switched into command-line mode before its configuration
                // manager is created and attached to ChromatixMain.
                ChromatixFramework.ChromatixMain.CommandLineMode = true;
                string appPath = ChromatixFramework.ChromatixMain.GetAppPath();
                // Both XML files are expected in the application folder. ConfigManager.Instance is
                // assigned on the next line because it is only usable after Initialize has run.
                ChromatixFramework.ConfigManager.Initialize(appPath + @"\ChromatixConfig.xml", appPath + @"\ChromatixOptions.xml");
                ChromatixFramework.ChromatixMain.Instance.ConfigMgr = ChromatixFramework.ConfigManager.Instance;

                RalnoZa.MetadataManager mm = RalnoZa.MetadataManager.Instance;
                // Metadata definitions come from the 3AConfig folder under the application path
                // and are loaded before any mode dispatch, so every mode sees them.
                mm.Load( new string[] { appPath + @"\3AConfig" });

                m_ArgDataSet = new Dictionary<string, string>();
                // Options are read as key/value pairs after the mode argument. For "-awbsim -bin a
                // -jpg b" (argCount 6), i = 1 stores (-bin, a) and moves to 3; 3 < 4 stores (-jpg,
                // b) and moves to 5; 5 < 4 ends the loop.
                if (argCount > 2)
                {
                    int i = 1;
                    do
                    {
                        // The two i++ are evaluated left to right, so the key is e.Args[i] and the
                        // value e.Args[i + 1]. Lower-casing both makes option names
                        // case-insensitive, but paths and values such as -format also arrive
                        // lower-cased. Dictionary.Add throws on a repeated option name.
                        m_ArgDataSet.Add(e.Args[i++].ToLower(), e.Args[i++].ToLower());
                    } while (i < argCount - 2);
                }

                // Only e.Args[0] selects the mode; it is compared against each mode name in turn,
                // and anything unmatched falls through to the unsupported-mode branch.
                if (RalnoZa.Utilities.StringCompare(e.Args[0], "-help") || RalnoZa.Utilities.StringCompare(e.Args[0], "-h"))
                {
                    ShowCommandLineHelp();
                }
                else if (RalnoZa.Utilities.StringCompare(e.Args[0], "-Version"))
                {
                    Console.WriteLine("\r\nRetrieving Chromatix version...");
                    ShowChromatix7Version();
                }
                else if (RalnoZa.Utilities.StringCompare(e.Args[0], "-AWBSim"))
                {
                    // Example
                    // -awbsim -bin D:\testcases\tuning_files\tuned_pa_common_project.bin -jpg d:\testcases\Fluid\frame_no_exposure_1_13.jpg 
                    // -AWBDll D:\testcases\autowhitebalance\AutoWhiteBalance.dll -outputMeta D:\testcases\tuning_files\fluid.txt -inputMeta D:\testcases\tuning_files\fluid.txt 

                    Console.WriteLine("\r\nRuning AWB simulation...");

                    // The upper bound allows the mode plus all six AWB options as pairs: 1 + 6 × 2
                    // = 13 arguments, which is argCount 14. Anything longer shows the help text
                    // instead of simulating.
                    if (argCount > 14)
                    {
                        ShowCommandLineHelp();
                    }
                    else
                    {
                        string awbDLL = null;
                        string tuningData = null;
                        string JPGFile = null;
                        string inputMetaFile = null;
                        string outputMetaFile = null;
                        string simCfgFile = null;

                        RalnoZa.StopTimer stopTimer = new RalnoZa.StopTimer();
                        string logInfo = null;
                        
                        Console.WriteLine("\r\n");
                        // GetArgData returns null for an absent option and prints a "failed to
                        // find" line, so the three required options below are validated after all
                        // have been read.
                        awbDLL = GetArgData("-awbdll");
                        tuningData = GetArgData("-bin");
                        JPGFile = GetArgData("-jpg");
                        simCfgFile = GetArgData("-simCfg");

                        // The metadata files are optional, so ContainsKey is checked first; this
                        // keeps GetArgData from printing a failure line for an option the user
                        // deliberately left out.
                        if (m_ArgDataSet.ContainsKey("-inputmeta")) 
                            inputMetaFile = GetArgData("-inputmeta");
                        if (m_ArgDataSet.ContainsKey("-outputmeta"))
                            outputMetaFile = GetArgData("-outputmeta");

                        // Only the AWB library, the tuning binary and the JPEG are required; the
                        // simulation is skipped and help is shown if any of them is missing or
                        // empty.
                        if (string.IsNullOrEmpty(awbDLL) 
                            || string.IsNullOrEmpty(tuningData)
                            || string.IsNullOrEmpty(JPGFile))
                        {
                            Console.WriteLine("failed to process commandline args.\n");
                            ShowCommandLineHelp();
                        }
                        else
                        {
                            stopTimer.Start();

                            ChromatixFramework.AWBSimulation.AWBSimulation awbSimulation = new ChromatixFramework.AWBSimulation.AWBSimulation(RalnoZa.ParameterConfig.Default);
                            awbSimulation.AWBDLL = awbDLL;
                            awbSimulation.TuningData = tuningData;
                            awbSimulation.JPGFile = JPGFile;
                            // GetRichAPIConfiguration returns null when -simCfg is absent or names
                            // no existing file, so the simulation then receives no rich-API
                            // configuration.
                            awbSimulation.RichAPIConfiguration = GetRichAPIConfiguration(simCfgFile, JPGFile);
                            // Path.GetDirectoryName(null) returns null, so without -outputMeta the
                            // simulation gets no output folder.
                            awbSimulation.OutputFolderPath = Path.GetDirectoryName(outputMetaFile);

                            // Simulate reports failure by returning null, with the reason left in
                            // LastError, which is printed in the else branch below.
                            AWBSimulationWrapper.AWBSimulationOutput output = awbSimulation.Simulate();

                            if (output != null)
                            {
                                // backward compatiable
                                if (!string.IsNullOrEmpty(inputMetaFile) && !string.IsNullOrEmpty(outputMetaFile))
                                {
                                    if (!awbSimulation.GenerateMetaFile(output, inputMetaFile, outputMetaFile))
                                        Console.WriteLine(awbSimulation.LastError + "\r\n");
                                }
                                else
                                {
                                    if (string.IsNullOrEmpty(inputMetaFile))
                                        Console.WriteLine("inputMeta file is null. \r\n");

                                    if (string.IsNullOrEmpty(outputMetaFile))
                                        Console.WriteLine("outputMeta file is null.\r\n");
                                }

                                Console.WriteLine("\r\n");
                                // Gains are printed with six decimals, so an rGain of 1.8 appears
                                // as "r = 1.800000".
                                string awbResult = string.Format("cct = {0},  r = {1:F6}, g = {2:F6}, b = {3:F6}", output.cct,
                                                                            output.rGain, output.gGain, output.bGain);
                                Console.WriteLine(awbResult);
                                Console.WriteLine("\r\n");
                                
                                byte[] debugData = awbSimulation.AWBDebugData;
                                // Debug data is written next to the output meta file (the JPEG
                                // when none is given) and named after the JPEG plus a
                                // timestamp, for example frame_dbgData_<time>.mtd, so earlier
                                // dumps are never overwritten.
                                if (debugData.Length > 0)
                                {
                                    string logFolder = Path.GetDirectoryName(outputMetaFile ?? JPGFile);
                                    string outputFileName = Path.Combine(logFolder, Path.GetFileNameWithoutExtension(JPGFile));
                                    outputFileName = outputFileName + "_dbgData_" + ChromatixFramework.ChromatixMain.GetCurrentTimeString("_") + ".mtd";

                                    try
                                    {
                                        // FileMode.Create replaces any existing file of the same
                                        // name, and the using block closes the stream before the
                                        // path is printed.
                                        using (var stream = new BinaryWriter(File.Open(outputFileName, FileMode.Create)))
                                        {
                                            stream.Write(debugData, 0, debugData.Length);
                                        }

                                        Console.WriteLine("awb debug data: " + outputFileName);
                                        Console.WriteLine("\r\n");
                                    }
                                    catch(Exception ex)
                                    {
                                        // A write failure is shown in a message box, even in
                                        // console mode, and does not stop the run.
                                        System.Windows.MessageBox.Show(ex.Message); 
                                    }
                                }
                            }
                            else
                                Console.WriteLine( awbSimulation.LastError + "\r\n");
                        }

                        // Runs for both outcomes of the argument check; on the invalid-arguments
                        // path the timer was never started.
                        logInfo = string.Format("AWB simulation finished: {0}.\n", stopTimer.ElapsedTimeString());
                        ChromatixFramework.ChromatixMain.Log(logInfo);
                        stopTimer.Stop();
                    }
                }
                else if( RalnoZa.Utilities.StringCompare( e.Args[0], "-DbgDataDump" ) )
                {
                    // Any exception thrown in this mode ends in the help text. That includes the
                    // one DumpDebugData raises for an unknown -format.
                    try
                    {
                        // Allows the mode plus three pairs (-format, -outputFolder and one of
                        // -inputFolder or -jpg): 1 + 3 × 2 = 7 arguments, which is argCount 8.
                        if( argCount > 8 )
                        {
                            ShowCommandLineHelp();
                        }
                        else
                        {
                            Console.WriteLine( "\r\n" );
                            string format = GetArgData( "-format" );
                            string outputFolderPath = GetArgData( "-outputFolder" );

                            string inputFolderPath = null;
                            string inputImagePath = null;

                            // When both an input folder and a single JPEG are given, the folder
                            // wins and -jpg is ignored.
                            if( m_ArgDataSet.ContainsKey( "-inputfolder" ) )
                            {
                                inputFolderPath = GetArgData( "-inputfolder" );
                            }
                            else if( m_ArgDataSet.ContainsKey( "-jpg" ) )
                            {
                                inputImagePath = GetArgData( "-jpg" );
                            }

                            if( !string.IsNullOrEmpty( inputFolderPath ) )
                            {
                                Console.WriteLine( "\r\nInitiating debug data dump for multiple images..." );

                                List<string> validImages = new List<string>();
                                int imageIndex = 0;
                                // Directory.GetFiles without a search option lists only the top
                                // level of the folder, so images in subfolders are not processed.
                                string[] totalImages = Directory.GetFiles( inputFolderPath );
                                if( totalImages != null )
                                {
                                    foreach( string fileName in totalImages )
                                    {
                                        // EndsWith is case-sensitive here, so only these four
                                        // spellings count; a file named "photo.Jpg" is skipped.
                                        if( fileName.EndsWith( ".jpg" ) || fileName.EndsWith( ".jpeg" ) || fileName.EndsWith( ".JPG" ) || fileName.EndsWith( ".JPEG" ) )
                                        {
                                            validImages.Add( fileName );
                                        }
                                    }

                                    if( validImages.Count == 0 )
                                    {
                                        Console.WriteLine( "\r\nWarning - No JPEG images were found in the input folder specified" );
                                    }

                                    foreach( string imagePath in validImages )
                                    {
                                        Console.WriteLine( "\r\nProcessing image " + (imageIndex + 1) + " of " + validImages.Count );
                                        // The last argument asks Load to bring in the image's
                                        // metadata, which is what gets dumped. A null result skips
                                        // the image silently.
                                        RalnoZa.ChromatixImage dataImage = RalnoZa.ChromatixImage.Load( imagePath, null, RalnoZa.ImageDataFormat.WxH_JPEG, true );

                                        if( dataImage != null )
                                        {
                                            // Only the metadata attached to the first image data
                                            // in the file is dumped.
                                            RalnoZa.ChromatixImageData firstImageData = dataImage.GetFirstChromatixImageData();
                                            if( firstImageData.Metadata != null )
                                            {
                                                RalnoZa.IMetadata imageMetadata = firstImageData.Metadata;
                                                // The output name keeps the image's base name and
                                                // takes -format as its extension. For example,
                                                // d:\in\img1.jpg with format txt and folder d:\out
                                                // becomes d:\out\img1.txt.
                                                string fileName = Path.GetFileNameWithoutExtension( imagePath ) + "." + format;
                                                fileName = outputFolderPath + "\\" + fileName;

                                                DumpDebugData( imageMetadata, fileName );
                                                Console.WriteLine( "\r\nSuccess - " + fileName );
                                            }
                                            else
                                            {
                                                Console.WriteLine( "\r\nNo Debug data information was found inside " + imagePath );
                                            }
                                        }

                                        // The counter advances for every listed image, including
                                        // those that failed to load or had no metadata, so the "n
                                        // of total" progress stays aligned with the list.
                                        imageIndex++;
                                    }

                                    Console.WriteLine( "\r\n\r\nDone" );
                                }
                            }
                            else if( !string.IsNullOrEmpty( inputImagePath ) )
                            {
                                Console.WriteLine( "\r\nInitiating debug data dump for single image..." );
                                // Same load-and-dump steps as the folder loop for one file, except
                                // that an image without metadata produces no message at all.
                                RalnoZa.ChromatixImage dataImage = RalnoZa.ChromatixImage.Load( inputImagePath, null, RalnoZa.ImageDataFormat.WxH_JPEG, true );

                                if( dataImage != null )
                                {
                                    RalnoZa.ChromatixImageData firstImageData = dataImage.GetFirstChromatixImageData();
                                    if( firstImageData.Metadata != null )
                                    {
                                        RalnoZa.IMetadata imageMetadata = firstImageData.Metadata;
                                        string fileName = Path.GetFileNameWithoutExtension( inputImagePath ) + "." + format;
                                        fileName = outputFolderPath + "\\" + fileName;

                                        DumpDebugData( imageMetadata, fileName );
                                        Console.WriteLine( "\r\nSuccess - " + fileName + "\r\n\r\nDone" );
                                    }
                                }
                            }
                            else
                            {
                                // Reached when neither -inputFolder nor -jpg was given, or when
                                // the one given has an empty value.
                                Console.WriteLine( "\r\nInvalid arguments provided" );
                                ShowCommandLineHelp();
                            }
                        }
                    }
                    catch
                    {
                        ShowCommandLineHelp();
                    }
                }
                else if (RalnoZa.Utilities.StringCompare(e.Args[0], "-JPGCfg"))
                {
                    //Example
                    // -JPGCfg -Target Spectra380 -SensorType Bayer -jpg d:\testcases\config1_cs7.jpg -outputCfg d:\testcases\output.cfg
                    // -inputMeta d:\testcases\input.mta -outputMeta d:\testcases\mta_output.txt
                    string target = GetArgData("-Target");
                    // This mode has no argument-count limit. All options are read up front, and
                    // absent ones become null with a "failed to find" line.
                    string sensorType = GetArgData("-SensorType");

                    string jpg_file = GetArgData("-jpg");
                    string jpgOutputConfig = GetArgData("-outputCfg");
                    string inputMetaFile = GetArgData("-inputMeta");
                    string outputMetaFile = GetArgData("-outputMeta");

                    Console.WriteLine("\r\nGenerating JPG config file...");

                    // -jpg is the only option required here. Without it nothing is generated and
                    // no timing is logged.
                    if (!string.IsNullOrEmpty(jpg_file))
                    {
                        RalnoZa.StopTimer stopTimer = new RalnoZa.StopTimer();                      
                        string logInfo = null;
                        stopTimer.Start();

                        ChromatixFramework.Simulation.JPGSimulationHost jpgSimHost = new ChromatixFramework.Simulation.JPGSimulationHost(target, sensorType, RalnoZa.ParameterConfig.Default);
                        // GetJPGMetadataInfo fills CCT and the white-balance gains, which are
                        // copied into locals before ParseJPG runs.
                        jpgSimHost.GetJPGMetadataInfo(jpg_file);

                        float cct = jpgSimHost.CCT;
                        float r = jpgSimHost.WB_GainR;
                        float b = jpgSimHost.WB_GainB;

                        // ParseJPG produces the generated configuration and metadata-template
                        // files whose paths are read from JPGConfigFile and JPGMetaConfigFile
                        // below.
                        jpgSimHost.ParseJPG(jpg_file, null);
                        // The copy and everything after it need both a target path and a generated
                        // configuration file; if either is missing, only the timing is logged.
                        if (jpgOutputConfig != null && jpgSimHost.JPGConfigFile != null)
                        {
                            // The overwrite flag set to true replaces an existing output file. The
                            // existence check that follows catches a copy that left nothing
                            // behind.
                            File.Copy(jpgSimHost.JPGConfigFile, jpgOutputConfig, true);
                            if (!File.Exists(jpgOutputConfig))
                            {
                                Console.WriteLine("failed to copy jpg config file.");
                            }

                            // The output metadata starts from the template that ParseJPG generated
                            // and then has its colour fields replaced. G is fixed at 1.0, and CCT
                            // is truncated by the cast, so 5023.7 is stored as 5023.
                            if (!string.IsNullOrEmpty(jpgOutputConfig) && !string.IsNullOrEmpty(outputMetaFile))
                            {
                                RalnoZa.XMLHelper.MetadataFormat format = new RalnoZa.XMLHelper.MetadataFormat();
                                RalnoZa.XMLHelper.GetMetadata(jpgSimHost.JPGMetaConfigFile, ref format);
                                format.CCT = (uint)cct;
                                format.Gain_R = r;
                                format.Gain_G = 1.0f;
                                format.Gain_B = b;
                                RalnoZa.XMLHelper.GenerateMetaFile(format, jpgSimHost.JPGMetaConfigFile, outputMetaFile);
                            }

                            Console.WriteLine("\r\n");
                            // Prints the same values that went into the metadata, for example "cct
                            // = 5023,  r = 1.800000, g = 1.000000, b = 1.450000".
                            string meta = string.Format("cct = {0},  r = {1:F6}, g = {2:F6}, b = {3:F6}", (int)cct, r, 1.0f, b);
                            Console.WriteLine(meta);
                            Console.WriteLine("\r\n");
                         }
                        logInfo = string.Format("Generating JPG config file finished: {0}.\n", stopTimer.ElapsedTimeString());
                        ChromatixFramework.ChromatixMain.Log(logInfo);
                        stopTimer.Stop();
                    }
                }
                else if( RalnoZa.Utilities.StringCompare( e.Args[0], "-ProjCfg" ) )
                {
                    // Example
                    // -ProjCfg -Target Spectra380 -SensorType Bayer -scenario d:\testcases\tuning_sets\bin\scenario.default -inputMeta d:\testcases\mta_output.txt 
                    //   -jpg d:\testcases\output.jpg -outputCfg d:\testcases\project.cfg -simCfg d:\testcases\jpgSimCfg.xml
                    RalnoZa.StopTimer stopTimer = new RalnoZa.StopTimer();
                    string logInfo = null;

                    Console.WriteLine("\r\nGenerating project configuration file...");

                    // Project configuration needs a scenario folder to load parameters from, plus
                    // an output path. The other options are passed on to the simulation host
                    // unchanged.
                    string target = GetArgData("-Target");
                    string sensorType = GetArgData("-SensorType");
                    string scenario = GetArgData("-scenario");
                    string inputMeta = GetArgData("-inputMeta");
                    string outputCfg = GetArgData("-OutputCfg");
                    string simCfg = GetArgData("-simCfg");

                    // The negated AND lets the mode run when any one of the four options is
                    // present. A missing -OutputCfg then yields a null directory, and
                    // CreateDirectory rejects it with an exception that the catch below prints.
                    if (!(string.IsNullOrEmpty(scenario) && string.IsNullOrEmpty(inputMeta) && string.IsNullOrEmpty(outputCfg) && string.IsNullOrEmpty(simCfg)))
                    {
                        stopTimer.Start();

                        try
                        {
                            // create output folders
                            string projCfgPath = Path.GetDirectoryName(outputCfg);
                            // Only the folder that will hold the output configuration file is
                            // created; the file itself is written by GenerateProjectConfig.
                            if (!Directory.Exists(projCfgPath))
                            {
                                Directory.CreateDirectory(projCfgPath);
                            }

                            // scenario folder path
                            string[] folderData = scenario.ToLower().Split(new string[] { "scenario.default" }, StringSplitOptions.None);
                            // The scenario path is split at "scenario.default". For
                            // d:\sets\bin\scenario.default the parts are "d:\sets\bin\" and "",
                            // giving length 2. A path without that text gives length 1, and one
                            // with it twice gives length 3; both are rejected.
                            if (folderData.Length != 2)
                            {
                                Console.WriteLine("\nInvalid Project Scenario Folder.\n");
                            }
                            else
                            {
                                // load 3a parmameters
                                string forceKey = "scenario.default" + folderData[1];
                                // folderData[0] is the scenario root folder. The forced key
                                // rebuilds the scenario file name with any suffix that followed
                                // it, for example "scenario.default" for the plain path.
                                RalnoZa.ParameterScenario paramScenario = RalnoZa.ParameterTreeStore.LoadParameterTree(folderData[0], null, forceKey);
                                if (paramScenario != null)
                                {
                                    // Schema files are expected in an XSD folder beside the
                                    // scenario file; generation cannot proceed without them.
                                    string xsdFolderPath = Path.Combine(folderData[0], "XSD");
                                    if (!Directory.Exists(xsdFolderPath))
                                    {
                                        Console.WriteLine("\nXSD not found.\n");
                                        // This return leaves Application_Startup before the
                                        // Shutdown call at its end, so the console run is shut
                                        // down here.
                                        System.Windows.Application.Current.Shutdown();
                                        return;
                                    }

                                    // find default scenario
                                    string defaultScenarioName = "Default";
                                    // A suffix after the scenario file name selects a nested child
                                    // scenario. Slashes become '|', so a suffix of "\night" yields
                                    // "Default||night", and no suffix keeps plain "Default".
                                    if (!string.IsNullOrWhiteSpace(folderData[1]))
                                    {
                                        // restore name to remove slahes
                                        defaultScenarioName = defaultScenarioName + "|" + folderData[1].Replace('/', '|').Replace('\\', '|');
                                    }
                                    // If no child of that name exists, nothing is generated and no
                                    // message is printed; only the timing is logged.
                                    RalnoZa.ParameterScenario defaultScenario = paramScenario.FindChildScenario(defaultScenarioName);
                                    if (defaultScenario != null)
                                    {
                                        // Each parameter of the chosen scenario is written as an
                                        // XML file into the temp XML folder, and that folder is
                                        // what the host reads as its XML source.
                                        string xmlFolder = GenerateCombinedXMLs(defaultScenario);
                                        ChromatixFramework.Simulation.JPGSimulationHost jpgSimHost = new ChromatixFramework.Simulation.JPGSimulationHost(target, sensorType, RalnoZa.ParameterConfig.Default);
                                        jpgSimHost.GenerateProjectConfig(xsdFolderPath, xmlFolder, inputMeta, outputCfg, simCfg, null);
                                    }
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            // Any failure in loading, folder creation or generation is printed as
                            // one message, and the timing line below is still logged.
                            Console.WriteLine("\n" + ex.Message + "\n");
                        }

                        logInfo = string.Format("Project configuration file generated: {0}.\n", stopTimer.ElapsedTimeString());
                        ChromatixFramework.ChromatixMain.Log(logInfo);
                        stopTimer.Stop();  
                    }
                }
                else if (RalnoZa.Utilities.StringCompare(e.Args[0], "-JPGSim"))
                {
                    // The timer starts before the options are read, so the elapsed time logged at
                    // the end covers the whole mode even when nothing ran.
                    RalnoZa.StopTimer stopTimer = new RalnoZa.StopTimer();
                    string logInfo = null;
                    stopTimer.Start();

                    Console.WriteLine("\r\nStarting JPG simulation...");

                    string target = GetArgData("-Target");
                    string sensorType = GetArgData("-SensorType");
                    string jpg_file = GetArgData("-jpg");
                    string jpgCfgFile = GetArgData("-jpgCfg");
                    string prjCfgFile = GetArgData("-projCfg");
                    string simCfgFile = GetArgData("-simCfg");
                    string jpgMetaFile = GetArgData("-sourceMeta");
                    string outputMetaFile = GetArgData("-targetMeta");
                    string slogfolder = GetArgData("-outputFolder");


                    // As in the other modes, the negated AND only requires one of these options to
                    // be present; the rest are passed through as null.
                    if (!(string.IsNullOrEmpty(jpg_file)
                        && string.IsNullOrEmpty(jpgCfgFile)
                        && string.IsNullOrEmpty(prjCfgFile)
                        && string.IsNullOrEmpty(simCfgFile)
                        && string.IsNullOrEmpty(jpgMetaFile)
                        && string.IsNullOrEmpty(outputMetaFile)
                        && string.IsNullOrEmpty(slogfolder)))
                    {
                        // The output image name keeps the input's base name and extension and adds
                        // a timestamp. For example, d:\t\config1.jpg with -outputFolder d:\out
                        // becomes d:\out\config1_output_<time>.jpg, so earlier outputs are not
                        // replaced.
                        string output_jpg_file = System.IO.Path.GetFileNameWithoutExtension(jpg_file);
                        output_jpg_file = System.IO.Path.Combine(slogfolder, output_jpg_file);
                        output_jpg_file = output_jpg_file + "_output_" + ChromatixFramework.ChromatixMain.GetCurrentTimeString("_") + System.IO.Path.GetExtension(jpg_file);

                        // execute JPG simulation
                        ChromatixFramework.Simulation.JPGSimulationHost jpgSimHost = new ChromatixFramework.Simulation.JPGSimulationHost(target, sensorType, RalnoZa.ParameterConfig.Default);
                        // One call performs the whole simulation, using the two configuration
                        // files, the simulation settings and the source/target metadata pair.
                        jpgSimHost.Simulate(jpg_file, jpgCfgFile, prjCfgFile, simCfgFile, jpgMetaFile, outputMetaFile, output_jpg_file);
                    }

                    logInfo = string.Format("JPG simulation finished: {0}.\n", stopTimer.ElapsedTimeString());
                    ChromatixFramework.ChromatixMain.Log(logInfo);
                    stopTimer.Stop();
                }
                else if (RalnoZa.Utilities.StringCompare(e.Args[0], "-JPGSimAll"))
                {
                    //Example
                    // -JPGSimAll -target Fensalix -SensorType Bayer  -awbdll d:\testcases\chromatixHost\AutoWhiteBalance.dll 
                    //            -bin D:\testcases\tuning_files\tuned_pa_common_project.bin -projCfg d:\testcases\jpgSimJPGCfg.xml 
                    //            -inputMeta d:\testcases\chromatixHost\JPGCfg\jpgSimSourceMeta.txt -jpg d:\testcases\config1_cs7.jpg 
                    //            -scenario d:\testcases\chromatixHost\bin\scenario.default -outputFolder d:\testcases\output
                    string target = GetArgData("-Target");
                    // Target and sensor type are read outside the gate below and are passed to the
                    // simulation host even when empty.
                    string sensorType = GetArgData("-SensorType");

                    string awbDLL = GetArgData("-awbdll");
                    string tuningData = GetArgData("-bin");
                    string scenario = GetArgData("-scenario");
                    string OutputFolder = GetArgData("-outputFolder");

                    string simCfg = GetArgData( "-simCfg" );

                    string inputFolder = null;
                    string jpgFile = null;

                    // As in -DbgDataDump, a given -inputFolder takes precedence and -jpg is then
                    // not read.
                    if( m_ArgDataSet.ContainsKey( "-inputfolder" ) )
                    {
                        inputFolder = GetArgData( "-inputfolder" );
                    }
                    else if( m_ArgDataSet.ContainsKey( "-jpg" ) )
                    {
                        jpgFile = GetArgData( "-jpg" );
                    }

                    RalnoZa.StopTimer stopTimer = new RalnoZa.StopTimer();
                    string logInfo = null;
                    stopTimer.Start();

                    Console.WriteLine("\r\nRuning JPG simulation on All mode...");

                    // The mode runs when any of these five options is present. If neither
                    // -inputFolder nor -jpg was given, the try block only clears the temp folder
                    // and creates the output folder.
                    if (!(string.IsNullOrEmpty(awbDLL)
                        && string.IsNullOrEmpty(tuningData)
                        && string.IsNullOrEmpty(scenario)
                        && string.IsNullOrEmpty(OutputFolder)
                        && string.IsNullOrEmpty(simCfg)
                        ))
                    {
                        try
                        {
                            // clear temp folder
                            try
                            {
                                // The temp folder is emptied before the run so that XML and other
                                // files left by an earlier run cannot be picked up. Read-only
                                // flags are removed first so the deletes can succeed.
                                string tempFolder = ChromatixFramework.ChromatixMain.GetTempfolder();
                                ChromatixFramework.ChromatixMain.Instance.RemoveReadOnly(tempFolder);

                                DirectoryInfo dir = new DirectoryInfo(tempFolder);

                                foreach (FileInfo fi in dir.GetFiles())
                                {
                                    fi.Delete();
                                }

                                foreach (DirectoryInfo di in dir.GetDirectories())
                                {
                                    // Subfolders are deleted recursively, which includes the XML
                                    // folder that GenerateCombinedXMLs fills.
                                    di.Delete(true);
                                }
                            }
                            catch (Exception) { /* Do nothing */ }

                            // create output folders
                            if (!Directory.Exists(OutputFolder))
                            {
                                // The output folder is created before any simulation writes into
                                // it.
                                Directory.CreateDirectory(OutputFolder);
                            }

                            // execute JPG simulation
                            if( !string.IsNullOrEmpty( inputFolder ) )
                            {
                                // Uses the same top-level, case-sensitive four-extension filter as
                                // the debug-data dump.
                                List<string> validImages = new List<string>();
                                string[] totalImages = Directory.GetFiles( inputFolder );
                                if( totalImages != null )
                                {
                                    foreach( string fileName in totalImages )
                                    {
                                        if( fileName.EndsWith( ".jpg" ) || fileName.EndsWith( ".jpeg" ) || fileName.EndsWith( ".JPG" ) || fileName.EndsWith( ".JPEG" ) )
                                        {
                                            validImages.Add( fileName );
                                        }
                                    }
                                }

                                if( validImages.Count == 0 )
                                {
                                    Console.WriteLine( "\r\nWarning - No JPEG images were found in the input folder specified" );
                                }
                                else
                                {
                                    // The whole image list goes through one call, so the parameter
                                    // tree is loaded and the combined XMLs are written once for
                                    // all images.
                                    ProcessJPGSimulationAll( target, sensorType, awbDLL, tuningData, scenario, OutputFolder, simCfg, inputFolder, validImages.ToArray() );
                                    Console.WriteLine( "\r\n\r\nDone" );
                                }
                            }
                            else if( !string.IsNullOrEmpty( jpgFile ) )
                            {
                                // A single image goes through the same path as a one-element list.
                                ProcessJPGSimulationAll( target, sensorType, awbDLL, tuningData, scenario, OutputFolder, simCfg, inputFolder, new string[] { jpgFile } );
                            }
                        }
                        catch (Exception ex)
                        {
                            // Any exception ends the run of the whole list with one printed
                            // message; the temp cleanup below still happens.
                            Console.WriteLine("\n" + ex.Message + "\n"); 
                        }

                        // clear temp folder
                        try
                        {
                            // The same cleanup runs after the simulation, and its errors are
                            // ignored just like before the run.
                            string tempFolder = ChromatixFramework.ChromatixMain.GetTempfolder();
                            ChromatixFramework.ChromatixMain.Instance.RemoveReadOnly(tempFolder);

                            DirectoryInfo dir = new DirectoryInfo(tempFolder);

                            foreach (FileInfo fi in dir.GetFiles())
                            {
                                fi.Delete();
                            }

                            foreach (DirectoryInfo di in dir.GetDirectories())
                            {
                                di.Delete(true);
                            }
                        }
                        catch (Exception) { /* Do nothing */ }

                        logInfo = string.Format("JPG simulation All mode finished: {0}.\n", stopTimer.ElapsedTimeString());
                        ChromatixFramework.ChromatixMain.Log(logInfo);
                        stopTimer.Stop();
                    }
                }
                else if (RalnoZa.Utilities.StringCompare(e.Args[0], "-GenSimXML"))
                {
                    // Example
                    // -GenSimXML -Target Spectra380 -SensorType Bayer -scenario d:\testcases\tuning_sets\bin\scenario.default -output d:\testcases\XMLOut  
                    Console.WriteLine("\r\nGenerating combined XMLs...");

                    // Writes each parameter of the selected scenario as its own XML file into
                    // -output, without running any simulation.
                    string target = GetArgData("-Target");
                    string sensorType = GetArgData("-SensorType");
                    string scenario = GetArgData("-scenario");
                    string output = GetArgData("-output");

                    // Only the case where both options are missing is rejected. A missing -output
                    // alone fails at CreateDirectory, and a missing -scenario alone fails at
                    // ToLower; both are reported by the catch below.
                    if (string.IsNullOrEmpty(scenario) && string.IsNullOrEmpty(output))
                    {
                        Console.WriteLine("\nMissing command line parameters.\n");
                    }
                    else
                    {
                        try
                        {
                            // create output folders
                            if (!Directory.Exists(output))
                            {
                                // Created up front so that the per-parameter writes below have a
                                // folder to write into.
                                Directory.CreateDirectory(output);
                            }

                            // scenario folder path
                            string[] folderData = scenario.ToLower().Split(new string[] { @"scenario.default" }, StringSplitOptions.None);
                            // Uses the same split at "scenario.default" as -ProjCfg; a length
                            // other than 2 means the path does not name exactly one scenario file.
                            if (folderData.Length != 2)
                            {
                                Console.WriteLine("\nInvalid Project Scenario Folder.\n");
                            }
                            else
                            {
                                // load 3a parmameters
                                string forceKey = "scenario.default" + folderData[1];
                                // Same root folder and forced key as in -ProjCfg, but no XSD
                                // folder is required for this mode.
                                RalnoZa.ParameterScenario paramScenario = RalnoZa.ParameterTreeStore.LoadParameterTree(folderData[0], null, forceKey);
                                if (paramScenario != null)
                                {
                                    // find default scenario
                                    string defaultScenarioName = "Default";
                                    // Same suffix-to-child-name mapping as in -ProjCfg, for
                                    // example "\night" becomes "Default||night".
                                    if (!string.IsNullOrWhiteSpace(folderData[1]))
                                    {
                                        // restore name to remove slahes
                                        defaultScenarioName = defaultScenarioName + "|" + folderData[1].Replace('/', '|').Replace('\\', '|');
                                    }
                                    RalnoZa.ParameterScenario defaultScenario = paramScenario.FindChildScenario(defaultScenarioName);
                                    if (defaultScenario != null)
                                    {
                                        // Unlike GenerateCombinedXMLs, the formatting arguments
                                        // here are fixed (false, 0, null) rather than taken from
                                        // GlobalSettings, and the output goes to the user's folder
                                        // instead of the temp folder.
                                        foreach (RalnoZa.Parameter param in defaultScenario.Parameters)
                                        {
                                            string fileName = Path.Combine(output, param.Name + ".xml");
                                            param.WriteXML(fileName, false, 0, null);
                                        }
                                    }
                                }

                                // Printed whenever the scenario path splits correctly, even if the
                                // tree failed to load or the child scenario was not found.
                                Console.WriteLine("\nXML generated.\n");
                            }
                        }
                        catch (Exception ex)
                        {
                            Console.WriteLine("\n" + ex.Message + "\n");
                        }
                    }
                }
                else
                {
                    // Any unrecognised first argument lands here, for example a mode name that
                    // none of the comparisons above matched.
                    Console.WriteLine("\nUnsupported mode.\n");
                    ShowCommandLineHelp();
                }

                // Every command-line mode ends here, so the application exits without creating a
                // window. The early return in the missing-XSD case calls Shutdown itself for the
                // same reason.
                System.Windows.Application.Current.Shutdown();
            }
            else
            {
                // GUI mode: no arguments were given, so the main window is created and shown.
                MainWindow mainWindow = new MainWindow();
                mainWindow.Show();
            }
        }

        /// <summary>
        /// Deletes the files at the top level of the folder and then the folder itself. The
        /// parameterless Delete only removes an empty folder, so it throws if any subfolder
        /// remains.
        /// </summary>
        private void DeleteDirectoryContents(string dir)
        {
            System.IO.DirectoryInfo directory = new System.IO.DirectoryInfo(dir);

            foreach (System.IO.FileInfo fi in directory.GetFiles())
            {
                fi.Delete();
            }

            directory.Delete();
        }

        /// <summary>
        /// Creates the folder if it does not exist. Creation errors are shown in a message box
        /// instead of being thrown, and result is not changed on that path.
        /// </summary>
        private bool SafeCreateDirectory(string dirPath)
        {
            bool result = true;
            if (!Directory.Exists(dirPath))
            {
                try
                {
                    Directory.CreateDirectory(dirPath);
                }
                catch (Exception ex)
                {
                    string message = "faild to create folder " + dirPath + ".\r\n" + ex.Message;
                    MessageBox.Show(message);
                }
            }

            return result; 
        }

        /// <summary>
        /// Writes every parameter of the given scenario to &lt;temp&gt;\XML\&lt;name&gt;.xml and
        /// returns that folder, for the simulation host to read. Files with the same name as
        /// existing ones in the folder are written again on each call.
        /// </summary>
        private string GenerateCombinedXMLs(RalnoZa.ParameterScenario currentScenario)
        {
            string XMLFolder = ChromatixFramework.ChromatixMain.GetTempfolder() + @"\XML";
            if (SafeCreateDirectory(XMLFolder))
            {
                // Stop Timer and Log Time
                RalnoZa.StopTimer stopTimer = new RalnoZa.StopTimer();
                stopTimer.Start();

                foreach (RalnoZa.Parameter param in currentScenario.Parameters)
                {
                    string modifiedXMLFile = (System.IO.Path.Combine(XMLFolder, param.Name + ".xml"));
                    // Inline attributes and attribute flags come from GlobalSettings, so the
                    // combined XMLs follow the framework's current XML formatting settings.
                    param.WriteXML(modifiedXMLFile, ChromatixFramework.GlobalSettings.XMLAttributesInline, ChromatixFramework.GlobalSettings.XMLAttributesFlags);
                }
                // Only the XML writing is timed; the log line below reports that duration.
                stopTimer.Stop();

                // Log Parameters Written: Time Taken
                string logInfo = string.Format("Finished Generating combined XML files for simulator: {0}.\n", stopTimer.ElapsedTimeString());
                ChromatixFramework.ChromatixMain.Log(logInfo);

                return XMLFolder;
            }
            else
                return null;
        }

        /// <summary>
        /// Runs the all-in-one JPEG simulation over a list of images. The parameter tree and
        /// combined XMLs are prepared once, then each image is passed with the AWB library, tuning
        /// binary and simulation config. A failing image is logged and the loop continues.
        /// </summary>
        public void ProcessJPGSimulationAll(string Target, string SensorType, string awbDLL, string tuningData, string scenario,
                                        string OutputFolder, string simCfg, string inputFolder, string[] jpgFile)
        {
            // Same scenario-path split as the -ProjCfg and -GenSimXML modes; a length other than 2
            // stops the run with a console message.
            string[] folderData = scenario.ToLower().Split(new string[] { @"scenario.default" }, StringSplitOptions.None);
            if (folderData.Length != 2)
            {
                Console.WriteLine("\nInvalid Project Scenario Folder.\n");
            }
            else
            {
                string logInfo = null;    

                // load 3a parmameters
                RalnoZa.StopTimer stopTimer = new RalnoZa.StopTimer();
                stopTimer.Start();                
                string forceKey = "scenario.default" + folderData[1];
                // This call passes an extra false argument that the other modes omit, and only the
                // tree load is timed and logged here.
                RalnoZa.ParameterScenario paramScenario = RalnoZa.ParameterTreeStore.LoadParameterTree(folderData[0], null, forceKey, false);
                stopTimer.Stop();                
                logInfo = string.Format("Finished LoadParameterTree: {0}.\n", stopTimer.ElapsedTimeString());
                ChromatixFramework.ChromatixMain.Log(logInfo);

                if (paramScenario != null)
                {
                    string xsdFolderPath = Path.Combine(folderData[0], "XSD");
                    if (!Directory.Exists(xsdFolderPath))
                    {
                        Console.WriteLine("\nXSD not found.\n");
                        // Returns before any image is processed; the caller still prints "Done"
                        // for a folder run and then clears the temp folder.
                        return;
                    }
                    // find default scenario
                    string defaultScenarioName = "Default";
                    if (!string.IsNullOrWhiteSpace(folderData[1]))
                    {
                        // restore name to remove slahes
                        defaultScenarioName = defaultScenarioName + "|" + folderData[1].Replace('/', '|').Replace('\\', '|');
                    }
                    RalnoZa.ParameterScenario defaultScenario = paramScenario.FindChildScenario(defaultScenarioName);
                    if (defaultScenario != null)
                    {
                        string xmlFolder = GenerateCombinedXMLs(defaultScenario);
                        // One host instance is created and reused for every image in the list.
                        ChromatixFramework.Simulation.JPGSimulationHost jpgSimHost = new ChromatixFramework.Simulation.JPGSimulationHost(Target, SensorType, RalnoZa.ParameterConfig.Default);
                        int i = 0;
                        foreach (string jpgString in jpgFile)
                        {
                            // The post-increment makes the count 1-based: the first image logs
                            // "Processing image 1 of 3". These progress lines go to the log rather
                            // than the console.
                            ChromatixFramework.ChromatixMain.Log("\r\nProcessing image " + (i++ + 1) + " of " + jpgFile.Length);
                            // A false result marks a failure for this image only; its LastError is
                            // logged and the next image is still processed.
                            if (!jpgSimHost.JPGSimAll(awbDLL, tuningData, jpgString, xsdFolderPath, xmlFolder, simCfg, OutputFolder))
                            {
                                // log error message: jpgSimHost.LastError
                                ChromatixFramework.ChromatixMain.Log(jpgSimHost.LastError);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Prints the usage text to the console. In command-line mode, AttachConsole has directed
        /// that output to the launching shell.
        /// </summary>
        public void ShowCommandLineHelp()
        {
            string msg = "\nUsage:\n" +
                            "    -h                                    : displays this help message \n" +
                            "------------------------------------------\n" +
                            "    -Version                              : display versions \n" +
                            "------------------------------------------\n" +
                            "    -awbsim                               : awb simulation \n" +
                            "      -awbdll <awb dll file>              : awb dll file from build \n" +
                            "      -bin <tuned project file>           : tuned project binary file \n" +
                            "      -jpg <jpg file>                     : jpg file contains 3A debug data\n" +
                            "                                          : (optional)\n" +
                            "      -inputMeta <input metadata file>    : input metadata file\n" +
                            "      -outputMeta <updated metadata file> : output metadata file with updated cct and rgb gains\n" +
                            "\n" +
                            "      -simCfg  <simulation config file>   : input jpg simulation configuration file \n" +
                            "------------------------------------------\n" +
                            "    -JPGCfg                               : generate JPG configuration and meta info files for jpg simulation \n" +
                            "      -target <targetType>                : target type, e.g. Fensalix or Spectra380 \n" +
                            "      -sensorType <sensortype>            : sensor type, Bayer or mono \n" +
                            "      -jpg <jpg file>                     : input jpg file contains both 3A debug and metadata \n" +
                            "      -outputCfg <jpg config file>        : output jpg configuration file, used for JPG simulation \n" +
                            "      -inputMeta <input metadata file>    : input metadata xml file as a template for generating output\n" +
                            "      -outputMeta <output metadata file>  : output metadata xml file for JPG simulation with updated cct and rgb gains\n" +
                            "\n" +
                            "    -ProjCfg                              : generate project configuration file for jpg simulation \n" +
                            "      -target <targetType>                : target type, e.g. Fensalix or Spectra380 \n" +
                            "      -sensorType <sensortype>            : sensor type, Bayer or mono \n" +
                            "      -scenario <scenario folder>         : project scenario folder \n" +
                            "      -inputMeta <input metadata file>    : input metadata file, could be output of AWB simulation \n" +
                            "      -jpg <jpg file>                     : input jpg file contains both 3A debug and metadata \n" +
                            "      -outputCfg <project config file>    : output project configuration file for JPG simulation \n" +
                            "\n" +
                            "      -simCfg <simulation config file>    : input jpg simulation configuration file \n" +
                            "    -JPGSim                               : JPG simulation \n" +
                            "      -target <targetType>                : target type, e.g. Fensalix or Spectra380 \n" +
                            "      -sensorType <sensortype>            : sensor type, Bayer or mono \n" +
                            "      -jpg     <jpg file>                 : input jpg file contains both 3A debug and metadata \n" +
                            "      -jpgCfg  <jpg metadata file>        : input jpg configuration file \n" +
                            "      -projCfg <project metadata file>    : input project configuration file \n" +
                            "      -simCfg  <simulation config file>   : input jpg simulation configuration file \n" +
                            "      -sourceMeta <source metadata file>  : input source metadata file contains r,g,b gains from jpg file\n" +
                            "      -targetMeta <target metadata file>  : input target metadata file for new r, g, b gains\n" +
                            "      -outputFolder <output folder>       : output folder\n" +
                            "\n" +
                            "-------------------------------------------\n" +
                            "    -JPGSimAll                            : JPG simulation \n" +
                            "      -target <targetType>                : target type, e.g. Fensalix or Spectra380 \n" +
                            "      -sensorType <sensortype>            : sensor type, Bayer or mono \n" +
                            "      -awbdll <awb dll file>              : awb dll file from build \n" +
                            "      -bin <tuned project file>           : tuned project binary file \n" +
                            "      -jpg <jpg file>                     : jpg file contains 3A debug data\n" +
                            "      -scenario <scenario folder>         : project scenario folder \n" +
                            "      -simCfg  <simulation config file>   : input jpg simulation configuration file \n" +
                            "      -outputFolder <output folder>       : output folder\n" +
                            "-------------------------------------------\n" +
                            "    -GenSimXML                            : generate combined xml files used for simulation \n" +
                            "      -target <targetType>                : target type, e.g. Fensalix or Spectra380 \n" +
                            "      -sensorType <sensortype>            : sensor type, Bayer or mono \n" +
                            "      -scenario <scenario folder>         : project scenario folder \n" +
                            "      -output <output folder>             : output folder\n" +
                            "-------------------------------------------\n" +
                            "    -DbgDataDump                          : generate debug data dump for a single image \n" +
                            "      -jpg <jpg file>                     : input jpg file whose debug data needs to be dumped \n"+
                            "      -outputFolder <output folder>       : output folder for storing the dump \n" +
                            "      -format <format of the dump file>   : options - 'txt' or 'mtd' \n" +
                            "      -output <output folder>             : output folder\n" +
                            "-------------------------------------------\n" +
                            "    -DbgDataDump                          : generate debug data dump for all jpg images in a folder \n" +
                            "      -inputFolder <input folder>         : folder containing the images whose debug data is to be dumped \n" +
                            "      -outputFolder <output folder>       : output folder for storing the dumps \n" +
                            "      -format <format of the dump file>   : options - 'txt' or 'mtd' \n" +
                            "      -output <output folder>             : output folder\n";
            Console.WriteLine(msg);
        }

        /// <summary>
        /// Prints the two version strings from About, one per line.
        /// </summary>
        public void ShowChromatix7Version()
        {
            string msg = "\n" + ChromatixHost.About.C7Version + "\n" + ChromatixHost.About.C7SimulatorVersion;

            Console.WriteLine(msg);
        }

        /// <summary>
        /// Looks up an option by name in lower case, so callers may pass mixed-case keys such as
        /// "-simCfg". Each lookup echoes the key and value, or a "failed to find" line. An absent
        /// option returns null.
        /// </summary>
        public string GetArgData( string key )
        {
            string data = null;
            if( m_ArgDataSet.ContainsKey( key.ToLower() ) )
            {
                data = m_ArgDataSet[key.ToLower()];
                Console.WriteLine( "Reading " + key + ", " + data + "\r\n" );
            }
            else
            {
                Console.WriteLine( "failed to find command arg for type: " + key );
            }

            if( data != null )
                data = data.Replace( "\r\n", "" ).Replace( "\r", "" ).Replace( "\n", "" );

            return data;
        }

        /// <summary>
        /// Dispatcher exceptions are routed to the shared report method.
        /// </summary>
        void AppDispatcherUnhandledException( object sender, DispatcherUnhandledExceptionEventArgs e )
        {
            ShowUnhandledException( e );
        }

        void ShowUnhandledException( DispatcherUnhandledExceptionEventArgs e )
        {
            // Marking the exception handled keeps the dispatcher running, so the application
            // continues after the report instead of ending.
            e.Handled = true;
            Exception ex = e.Exception;
            string s = ex.Message + (ex.InnerException != null ? "\n" + ex.InnerException.Message : "") + "\n" + ex.StackTrace;
            // As in the AppDomain handler, logger failures are ignored so that the message box
            // still appears.
            try
            {
                RalnoZa.Logging.Write(null, null, "Exception", s);
            }
            catch { }
             System.Windows.MessageBox.Show("Exception logged to Exception.Log:\n" + s);
        }

        /// <summary>
        /// Picks the export from the file extension: ".txt" writes text and ".mtd" writes binary.
        /// Any other extension prints a message and throws, which the -DbgDataDump branch turns
        /// into the help text.
        /// </summary>
        private void DumpDebugData( RalnoZa.IMetadata imageMetadata, string filePath )
        {
            string extension = System.IO.Path.GetExtension( filePath );
            // The comparison is case-sensitive, but the extension comes from the lower-cased
            // -format value, so "TXT" typed by the user still arrives as ".txt".
            if( ".txt" == extension )
            {
                imageMetadata.ExportText( filePath );
            }
            else if( ".mtd" == extension )
            {
                imageMetadata.ExportBinary( filePath );
            }
            else
            {
                Console.WriteLine( "\r\nInvalid argument provided for the file format" );
                throw new Exception();
            }
        }

        /// <summary>
        /// Builds the rich-API settings for AWB simulation from the JPEG simulation config file,
        /// tagged with the image path. It returns null when the config file does not exist.
        /// </summary>
        private ChromatixFramework.AWBSimulation.AWBRichAPIConfiguration GetRichAPIConfiguration ( string simCfgFilePath, string imagePath )
        {
            ChromatixFramework.AWBSimulation.AWBRichAPIConfiguration richAPIConfiguration = new ChromatixFramework.AWBSimulation.AWBRichAPIConfiguration();
            richAPIConfiguration.JPGFileName = imagePath;

            // File.Exists returns false for null or empty paths, so an absent -simCfg also takes
            // this early return.
            if (!File.Exists(simCfgFilePath))
            {
                ChromatixFramework.ChromatixMain.Log("not able to find " + simCfgFilePath);
                return null;
            }

            // Only files whose name ends in "xml" (in any case) are parsed; other existing files
            // return the configuration with its constructor defaults plus the image name.
            if( !string.IsNullOrWhiteSpace( simCfgFilePath ) && simCfgFilePath.ToLower().EndsWith( "xml" ) )
            {
                XmlDocument doc = new XmlDocument();
                // With no resolver set, the document loads without fetching external DTDs or
                // entities.
                doc.XmlResolver = null;
                doc.Load( simCfgFilePath );
                // Only top-level nodes are scanned, so JPEGSimulationConfig must be the document
                // root. A missing AWBRichAPIExtension/Enable node or a non-numeric Enable value
                // reads as 0, which leaves the extension off.
                foreach( XmlNode child in doc.ChildNodes )
                {
                    if( child.Name == "JPEGSimulationConfig" )
                    {
                        uint enable = 0;
                        uint.TryParse( child.SelectSingleNode( "AWBRichAPIExtension" )?.SelectSingleNode( "Enable" )?.InnerText, out enable );
                        richAPIConfiguration.Enable = enable == 0 ? false : true;

                        uint dataSource = 0;
                        // Source behaves like Enable: a missing or non-numeric value reads as 0
                        // and selects the external data source, and any non-zero value such as 2
                        // selects the file source.
                        uint.TryParse( child.SelectSingleNode( "AWBRichAPIExtension" )?.SelectSingleNode( "Source" )?.InnerText,out dataSource );
                        richAPIConfiguration.DataSource = 
                            dataSource == 0 ? 
                                ChromatixFramework.AWBSimulation.AWBRichAPIConfiguration.ExternalDataSource.RICH_STATS_EXTERNAL 
                                : ChromatixFramework.AWBSimulation.AWBRichAPIConfiguration.ExternalDataSource.RICH_STATS_FILE;
                        // Only the first matching node is used.
                        break;
                    }
                }
            }

            // The returned object carries JPGFileName in every non-null case, whether or not the
            // XML contained JPEGSimulationConfig.
            return richAPIConfiguration;
        }
        #endregion //Command line operations
    }
}
