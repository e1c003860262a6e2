/*
 * Builds a tree of parameter scenarios from a project folder. LoadParameterTree resolves the XSD
 * and XML folders, following .cxl link files when a folder is missing, and reads the ISP name from
 * project.txt. It then loads the default parameter set and hands the Scenario.Default folder to
 * LoadScenario. LoadScenario loads one set per selector group from that group's XSD file and XML
 * subfolder, synchronizes with the parent, and calls CreateScenarios. CreateScenarios turns
 * subfolders into child scenarios by recursing into LoadScenario, and turns .csl files into link
 * scenarios. Progress reporting is optional, and messages below Error level are passed on only
 * when validating.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;

namespace RalnoZa
{
    public class ParameterTreeStore
    {
        static void AddToPipeline(List<ParameterSelector> pipeline, ParameterSelector group)
        {
            pipeline.Add(group);
        }

        /// <summary>
        /// The usecase argument does not affect the result; every scenario gets the same ten
        /// groups, loaded in this order.
        /// </summary>
        static List<ParameterConfig.SelectorGroup> GetParameterModeSelectorGroups(ParameterConfig.EntryType usecase)
        {
            return new List<ParameterConfig.SelectorGroup> { ParameterConfig.SelectorGroup.Preproc, ParameterConfig.SelectorGroup.BPS, ParameterConfig.SelectorGroup.IFE, ParameterConfig.SelectorGroup.IPEPreproc, ParameterConfig.SelectorGroup.IPE, ParameterConfig.SelectorGroup.Postproc, ParameterConfig.SelectorGroup.SW_CONTROL, ParameterConfig.SelectorGroup.STATS, ParameterConfig.SelectorGroup.TFE, ParameterConfig.SelectorGroup.OPE };
        }

        /// <summary>
        /// Each group maps to one file stem, so the list holds at most one path; other groups, such
        /// as None, give an empty list.
        /// </summary>
        static List<string> GetDataUseCaseFilename(ParameterConfig.SelectorGroup data, string dir, string ispName)
        {
            List<string> allMatches = new List<string>();
            string match = null;
            if (data == ParameterConfig.SelectorGroup.BPS)
            {
                match = FindFile("bps", dir, ispName);
                if (match != null)
                    allMatches.Add(match);
            }

            if (data == ParameterConfig.SelectorGroup.IPE)
            {
                match = FindFile("ipe", dir, ispName);
                if (match != null)
                    allMatches.Add(match);
            }

            if (data == ParameterConfig.SelectorGroup.IFE)
            {
                match = FindFile("ife", dir, ispName);
                if (match != null)
                    allMatches.Add(match);
            }

            if (data == ParameterConfig.SelectorGroup.SW_CONTROL)
            {
                match = FindFile("sw_control", dir, ispName);
                if (match != null)
                    allMatches.Add(match);
            }

            if (data == ParameterConfig.SelectorGroup.STATS)
            {
                match = FindFile("3a", dir, ispName);
                if (match != null)
                    allMatches.Add(match);
            }

            if (data == ParameterConfig.SelectorGroup.Preproc)
            {
                match = FindFile("preproc", dir, ispName);
                if (match != null)
                    allMatches.Add(match);
            }

            if (data == ParameterConfig.SelectorGroup.IPEPreproc)
            {
                match = FindFile("ipepreproc", dir, ispName);
                if (match != null)
                    allMatches.Add(match);
            }

            if (data == ParameterConfig.SelectorGroup.Postproc)
            {
                match = FindFile("postproc", dir, ispName);
                if (match != null)
                    allMatches.Add(match);
            }

            if (data == ParameterConfig.SelectorGroup.TFE)
            {
                match = FindFile("tfe", dir, ispName);
                if (match != null)
                    allMatches.Add(match);
            }

            if (data == ParameterConfig.SelectorGroup.OPE)
            {
                match = FindFile("ope", dir, ispName);
                if (match != null)
                    allMatches.Add(match);
            }

            return allMatches;
        }

        // Search for file of any major version.
        // If found more than one file with specific file name search for
        // newest specific version of the file, we prefix the extra verion
        // by a underscore followed by actual version number.
        // "<name>_pipeline" is the name the configurations give a group's top-level schema.
        public static string FindFile(string filename, string dir, string ispName)
        {
            // Checks every .xsd file under dir, in any subfolder, comparing names in lower case. A
            // name ending in the stem, or equal to the stem plus "_pipeline", is taken whenever it
            // is met. A name starting with the stem, "_" and the ISP name is taken only if its
            // last "_" part beats the best number so far, so listing order can decide the result.
            // For example, for "ipe" and ISP "Fensalix", ipe_fensalix_2 and ipe_fensalix_5 leave
            // the _5 file. Returns null when nothing matches.
            string newest = null;
            string ispSensorFileName = null;
            string[] paths = Directory.GetFiles(dir, "*.xsd", SearchOption.AllDirectories);

            ispSensorFileName = string.Join("_", filename, ispName.ToLower());

            int version = -1;
            foreach (string path in paths)
            {
                string name = Path.GetFileNameWithoutExtension(path.ToLower());
                if (name.EndsWith(filename) || name == filename + "_pipeline")
                {
                    newest = path;
                }
                else
                {
                    if (name.StartsWith(ispSensorFileName))
                    {
                        string[] versionParts = name.Split('_');
                        int foundVersion = 0;
                        // TryParse yields 0 on failure, which still beats the starting -1.
                        int.TryParse(versionParts[versionParts.Length - 1], out foundVersion);
                        if (foundVersion > version)
                        {
                            version = foundVersion;
                            newest = path;
                        }
                    }
                }
            }
            return newest;
        }

        public static Parameter[] LoadPipelineXML(ParameterConfig config, string xsdPath,
            string scenarioPath, bool validate)
        {
            // Creates a root node with the default selector; no progress is reported on this path.
            ParameterScenario root = new ParameterScenarioNode(config, null, uint.MaxValue,
                ParameterSelector.GetDefault(config), false);

            LoadScenario(config, root, scenarioPath, xsdPath, null, null, validate);
            return root.Parameters;
        }

        static void LoadSet(ParameterConfig config, ParameterScenario scenario, string path,
            string xsdPath, ParameterConfig.SelectorGroup group, IProgress progress, bool validate)
        {
            // Keeps the mode and submode of the scenario's default set and changes only the group.
            ParameterSelector set = new ParameterSelector(config, scenario.DefaultSet.Selector.Mode,
                scenario.DefaultSet.Selector.SubMode, group);
            ParameterSet childSet = scenario.GetSet(set, true, false);

            string dataPath = path;
            // Group data sits in a subfolder named after the group, except for the plain group (None).
            if(group != ParameterConfig.SelectorGroup.None)
                dataPath = Path.Combine(path, group.ToString());

            if(progress != null)
                progress.UpdateProgress("Loading Scenario Group: " + scenario.NodePath + "|" + group.ToString(), IProgressMessageType.Status);

            List<string> files = GetDataUseCaseFilename(group, xsdPath, config.ISPName);
            ErrorList errors = new ErrorList();
            foreach(string f in files)
            {
                // Cleared for each file so that each file's messages are reported once.
                errors.Clear();
                // The XSD definitions are loaded before the XML data from the group folder is read
                // against them.
                childSet.LoadSetXSDFiles(new string[] { f }, false , progress, true);
                childSet.LoadXMLData(dataPath, errors, !scenario.IsDefault);
                if (progress != null)
                {
                    foreach (ErrorEntry e in errors)
                    {
                        // Error types not listed in the switch stay Error.
                        IProgressMessageType type = IProgressMessageType.Error;
                        switch (e.Type)
                        {
                            case ErrorEntry.ErrorType.Warning:
                                type = IProgressMessageType.Warning;
                                break;
                            case ErrorEntry.ErrorType.Error:
                                type = IProgressMessageType.Error;
                                break;
                            case ErrorEntry.ErrorType.Info:
                                type = IProgressMessageType.Status;
                                break;
                            case ErrorEntry.ErrorType.BackwardCompatVersion:
                                type = IProgressMessageType.Warning;
                                break;
                            case ErrorEntry.ErrorType.MajorVersionMismatch:
                                type = IProgressMessageType.Error;
                                break;
                        }
                        // Without validation, only messages ranking at Error or above in
                        // IProgressMessageType's order are passed on.
                        if (validate || (type >= IProgressMessageType.Error))
                            progress.UpdateProgress(e.Message, type);
                    }
                }
            }
        }

        static void LoadSets(ParameterConfig config, ParameterScenario scenario, string path, 
            string xsdPath, IProgress progress, bool validate)
        {
            foreach(ParameterConfig.SelectorGroup g in GetParameterModeSelectorGroups(scenario.GetMode("Usecase")))
            {    
                // Invalid groups are skipped.
                if (g != ParameterConfig.SelectorGroup.Invalid)
                    LoadSet(config, scenario, path, xsdPath, g, progress, validate);
            }
        }

        /// <summary>
        /// Data lives in the "XML" subfolder of the scenario path. Sets are loaded and synchronized
        /// with the parent before child scenarios are created beneath this one.
        /// </summary>
        static void LoadScenario(ParameterConfig config, ParameterScenario scenario,
            string path, string xsdPath, IProgress progress, string scenarioFullName, bool validate)
        {
            string xmlPath = Path.Combine(path, "XML");

            if(progress != null)
                progress.UpdateProgress("Loading Scenario: " + scenario.NodePath, IProgressMessageType.Status);

            LoadSets(config, scenario, xmlPath, xsdPath, progress, validate);
            scenario.SyncronizeWithParent();

            CreateScenarios(config, xsdPath, path, scenario, progress, scenarioFullName, validate);
        }

        /// <summary>
        /// Returns the trimmed value from the first "key=value" line whose key is "ispname" in any
        /// case; lines with more than one "=" do not count. A missing file, or a read error before
        /// a match, gives null.
        /// </summary>
        public static string GetISPName(string projectPath)
        {
            string result = null;
            string path = Path.Combine(projectPath, "project.txt");

            if (File.Exists(path))
            {
                try
                {
                    StreamReader reader = new StreamReader(path);
                    while (!reader.EndOfStream)
                    {
                        string[] line = reader.ReadLine().Trim().Split(new char[] { '=' });
                        if ((line.Length == 2) && (line[0].Trim().ToLower() == "ispname"))
                        {
                            result = line[1].Trim();
                            break;
                        }
                    };
                }
                catch
                {
                    // Dont worry about it
                }
            }

            return result;
        }

        /// <summary>
        /// Returns null when the default parameter set fails to load.
        /// </summary>
        public static ParameterScenario LoadParameterTree(string projectRoot, IProgress progress,
            string scenarioFullName = null, bool validate = true)
        {
            string xsdPath = Path.Combine(projectRoot, "XSD");
            string xmlPath = Path.Combine(projectRoot, "XML");
            string ispName = GetISPName(projectRoot);

            // Fallback ISP name used when project.txt is missing or has no ispname line.
            if (ispName == null)
                ispName = "Fensalix";

            ParameterConfig config = new ParameterConfig(projectRoot, ispName);

            // A missing folder can be replaced by a .cxl file beside it, whose link
            // Utilities.GetLinkFromFile resolves.
            if( !Directory.Exists(xsdPath) && File.Exists(xsdPath + ".cxl"))
                xsdPath = Utilities.GetLinkFromFile(xsdPath + ".cxl", projectRoot);

            if (!Directory.Exists(xmlPath) && File.Exists(xmlPath + ".cxl"))
                xmlPath = Utilities.GetLinkFromFile(xmlPath + ".cxl", projectRoot);

            ParameterFile.ResetFileCache();

            // Load Default Scenario
            ParameterScenario defScenario =
                new ParameterScenarioNode(config, null, uint.MaxValue, null, true);
            // The result is discarded; Directory.GetFiles throws DirectoryNotFoundException if the
            // XSD folder does not exist, which stops the load before any set is built.
            Directory.GetFiles(xsdPath, "*.xsd", SearchOption.AllDirectories);

            ParameterSelector defaultUseCase = ParameterSelector.GetDefault(config);

            if (!defScenario.AddParameterSet(defaultUseCase, new string[] { xsdPath }, true, null, true, validate, progress, validate, 1))
            {
                if (progress != null)
                    progress.UpdateProgress("Error: Fail to load Default sceanario", IProgressMessageType.Status);
                defScenario = null;
                return defScenario;
            }

            // Load Scenario Data
            string path = Path.Combine(projectRoot, "Scenario.Default");
            // The scenario subtree is only loaded when a Scenario.Default folder exists under the
            // project root.
            if (Directory.Exists(path))
            {
                LoadScenario(config, defScenario, path, xsdPath, progress, scenarioFullName, validate); 
            }

            // Let GC do its thing
            defScenario.DefaultSet.Clear();

            return defScenario;
        }

        static void CreateScenarios(ParameterConfig config, string xsdPath,
            string currentScenarioPath, ParameterScenario parentScenario, IProgress progress, string scenarioFullName, bool validate)
        {
            foreach (string scenarioPath in Directory.GetDirectories(currentScenarioPath, "*", SearchOption.TopDirectoryOnly))
            {
                string prefix = "scenario.";

                // Use Last Section of Path First
                string[] sections = scenarioPath.Split(new char[] { Path.DirectorySeparatorChar });
                string dir = sections[sections.Length - 1];
                // When scenarioFullName is given, only folders whose whole name, prefix included,
                // occurs in it, ignoring case, are loaded. For example, "Scenario.Preview.Video"
                // admits a folder named "Scenario.Preview".
                if (scenarioFullName == null || scenarioFullName.ToLower().Contains(dir.ToLower()))
                {
                    // The prefix is removed before the name is parsed into a selector, and names
                    // whose mode does not parse are skipped.
                    if (dir.ToLower().StartsWith(prefix))
                        dir = dir.Substring(prefix.Length);

                    ParameterSelector selector = new ParameterSelector(config, dir);
                    if (!selector.Mode.IsInvalid)
                    {
                        // Marks the node as default when the folder name itself starts with
                        // "scenario." in any case.
                        bool pathIndicatesDefault = System.IO.Path.GetFileName(scenarioPath).StartsWith("scenario.", StringComparison.CurrentCultureIgnoreCase);
                        ParameterScenario currentScenario = new ParameterScenarioNode(config, parentScenario,
                                        uint.MaxValue, selector, pathIndicatesDefault);
                        LoadScenario(config, currentScenario, scenarioPath,
                                        xsdPath, progress, scenarioFullName, validate);
                    }
                }
            }

            // Add .csl Links
            foreach (string linkFile in Directory.GetFiles(currentScenarioPath, "*.csl", SearchOption.TopDirectoryOnly))
            {
                // Links are not filtered by scenarioFullName.
                string scenarioName = Path.GetFileNameWithoutExtension(linkFile);
                ParameterSelector selector = new ParameterSelector(config, scenarioName);
                if (!selector.Mode.IsInvalid)
                {
                    string scenario = null;
                    StreamReader reader = new StreamReader(File.OpenRead(linkFile));
                    // The first line that is neither blank nor starting with "#" names the target
                    // scenario; a file without one adds no link.
                    while (!reader.EndOfStream && scenario == null)
                    {
                        string line = reader.ReadLine().Trim();
                        if (!string.IsNullOrWhiteSpace(line) && !line.StartsWith("#"))
                            scenario = line;
                    }
                    reader.Close();

                    if (scenario != null)
                        new ParameterScenarioLink(config, parentScenario, 0xFFFFFF, selector, scenario);
                }
            }
        }
    }
}
