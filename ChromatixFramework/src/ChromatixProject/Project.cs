/*
 * Manages a tuning project on disk. The project root holds a key=value project file, a settings
 * value store, XSD, XML and Presets folders (each a real folder or a link file), an image pool
 * file, a Simulation folder and a nested tree of scenario folders. Each ProjectScenario wraps a
 * ParameterScenario. Creating a scenario makes its folder and writes XML exports, sensor data and
 * a pipeline file; LoadProject rebuilds the tree from ParameterTreeStore and reads those files
 * back; SaveProject walks the tree and then rewrites the project file. IValueStore calls go to
 * m_valueStore, and GetValue falls back to project-file entries. Restore points are value store
 * files under RestorePoints, indexed in m_restorePointInfo, and ProjectRoot must be set before the
 * path helpers can build paths.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Xml;
using System.Xml.Linq;
using RalnoZa;

namespace ChromatixFramework.ChromatixProject
{
    /// <summary>
    /// ISessionService is met through Terminate, which unloads the project. IValueStore is met by
    /// forwarding to m_valueStore, so those members work only after CreateProject or
    /// LoadProjectInfo has created the settings store.
    /// </summary>
    public class Project : ISessionService, IValueStore
    {
        #region Private Members

        /// <summary>
        /// Plain text file in the project root with one key=value entry per line. ReadValueFromFile
        /// loads it into m_prjDataSet and SaveProjectFile writes every entry back.
        /// </summary>
        const string strProjectFile = @"project.txt";
        /// <summary>
        /// Name of the project-wide value store. Its file is this name plus ".xml" in the project
        /// root, as built by GetSettingsFile.
        /// </summary>
        const string strSettingsName = @"settings";
        /// <summary>
        /// Text form of a scenario's sensor data. LoadProjectScenario reads it only when the XML
        /// form is absent; nothing in this class writes it.
        /// </summary>
        const string strSensorDataFile = @"sensorData.txt";
        /// <summary>
        /// XML form of a scenario's sensor data. Loading prefers it, and the create, save and
        /// prompt paths write it.
        /// </summary>
        const string strSensorDataXMLFile = @"sensorData.xml";
        /// <summary>
        /// Per-scenario pipeline file. Writers store "BPS+IPE" for a Snapshot pipeline and
        /// "IFE+IPE" for any other. LoadProjectScenario maps the first non-comment line back to
        /// Snapshot or Video.
        /// </summary>
        const string strPipelineFile = @"pipeline.txt";
        /// <summary>
        /// Subfolder names under the project root. XSD, XML and Presets may each be replaced by a
        /// link file that the matching *Directory property resolves.
        /// </summary>
        const string strXSD = @"XSD";
        const string strXML = @"XML";
        const string strPresets = @"Presets";
        /// <summary>
        /// Name of the project-level and per-scenario simulation folders. DeleteSimulationData
        /// searches for folders with exactly this name.
        /// </summary>
        const string strSimulation = @"Simulation";
        /// <summary>
        /// Prefix added to scenario folder names by ScenarioToFSName and stripped by
        /// FSToScenraioName, e.g. "Default" becomes the folder "Scenario.Default".
        /// </summary>
        const string strProjectScenario = "Scenario.";
        /// <summary>
        /// The root scenario's name. CreateProjectScenarioDirectory adds the prefix to this name,
        /// compared case-insensitively, even when m_addScenarioString is false.
        /// </summary>
        const string strDefaultProjectScenarioName = @"Default";
        /// <summary>
        /// Joins the parts of composite project-file keys and the elements of stored lists. Reading
        /// a list splits on it and drops empty entries.
        /// </summary>
        const string strDictionarySeperator = @"~";
        /// <summary>
        /// Set from ImagePoolManager.GetInstance by CreateProject and LoadProject.
        /// SaveImagePoolData stores it only while it is non-null.
        /// </summary>
        private ChromatixFramework.ImagePool.IImagePool m_ImagePool = null;
        /// <summary>
        /// Filter passed to CopyDirectory as an int: XSD copies *.xsd, XML copies *.xml, ALL copies
        /// every file.
        /// </summary>
        enum FILETYPE
        {
            XML,
            XSD,
            ALL
        };

        /// <summary>
        /// Parent folder and folder name of the project. ProjectRoot combines them and returns null
        /// unless both are non-blank.
        /// </summary>
        private string m_prjLocation;
        private string m_prjName;

        //temp data for object initialization
        private string m_sensorType;
        /// <summary>
        /// Written to the project file as ISPName by SaveProjectInfo. LoadProjectInfo treats an
        /// empty value as a failed load.
        /// </summary>
        private string m_ispName;
        private string m_targetName;

        /// <summary>
        /// Rebuilt by the ProjectRoot setter, CreateProject and LoadProject, and released and
        /// nulled by UnloadProject.
        /// </summary>
        ParameterConfig m_parameterConfig;

        /// <summary>
        /// Root of the scenario tree, assigned whenever a scenario is created or loaded with no
        /// parent.
        /// </summary>
        ProjectScenario m_rootPrjScenario;
        /// <summary>
        /// Only written through the CurrentProjectScenario setter, which may swap an MFNR/MFSR post
        /// filter for its sibling.
        /// </summary>
        ProjectScenario m_currPrjScenario;
        /// <summary>
        /// Scenario name read from the project file. LoadProject uses it to select the current
        /// scenario once the tree is built.
        /// </summary>
        string m_strCurrentProjectScenarioName;

        /// <summary>
        /// Usage counts per EntryType, kept by UpdateNode and RemoveNode and exposed as ModeTable.
        /// </summary>
        List<ParameterModeTypeNode> m_levels;
        /// <summary>
        /// In-memory copy of the project file. Keys are either plain names such as "ISPName" or
        /// composite keys built by SetProjectFileValue.
        /// </summary>
        NameValuePairCollection<string> m_prjDataSet;

        /// <summary>
        /// Set by FSToScenraioName when it sees a prefixed folder name other than Default. After
        /// that, CreateProjectScenarioDirectory prefixes every new folder name. Nothing resets it
        /// to false after construction.
        /// </summary>
        bool m_addScenarioString = false;

        /// <summary>
        /// Kept so the non-modal error window opened by LoadProject stays referenced after the
        /// dispatcher call returns.
        /// </summary>
        private ParameterErrorWindow m_errorWindow;

        #endregion

        /// <summary>
        /// Project constructor
        /// </summary>
        public Project()
        {
            m_prjLocation = null;
            m_prjName = null;
            // Default sensor type. SaveProjectInfo also writes "Bayer" when the type is blank.
            m_sensorType = "Bayer";
            m_ImagePool = null;
            m_targetName = null;
            m_parameterConfig = null;
            m_ispName = null;
            m_rootPrjScenario = null;
            m_levels = new List<ParameterModeTypeNode>();
            // Starts empty. Project file entries arrive through ReadValueFromFile,
            // SetProjectFileValue or CopyProjectInfo.
            m_prjDataSet = new NameValuePairCollection<string>(null);
            m_addScenarioString = false;
            // Settings holds the options that LoadProjectInfo reads from and SaveProjectInfo
            // writes to the project file.
            m_settings = new ProjectSettings();

            // Goes through the property setter; a null value skips the SetActive and sibling
            // logic.
            CurrentProjectScenario = null;
            // Filled by LoadRestorePointInfo after a successful LoadProject and added to by
            // CreateRestorePoint.
            m_restorePointInfo = new List<ValueStoreInfo>();
            m_valueStore = null;
        }

        #region Project Scenario Methods

        /// <summary>
        /// Builds one scenario in the tree and on disk. Steps: make the folder (or .csl link path),
        /// attach the node through AddProjectScenario, write a link file or export the XML, then
        /// set sensor data and pipeline and save both for non-links. The root's XML is not exported
        /// here; CreateProject exports it after loading sample data. For a non-link, sensorData
        /// must be non-null because it is written to file.
        /// </summary>
        public ProjectScenario CreateProjectScenario(string name, ProjectScenario parentScenario, ParameterScenario parameterScenario, SensorData sensorData, string pipeline, IProgress progress, bool validate = true)
        {
            ProjectScenario thisScenario = new ProjectScenario(this, parentScenario, parameterScenario);
            // A null parent means this call creates the root, which goes directly under
            // ProjectRoot.
            bool isRoot = parentScenario == null;
            string path = null;

            if (isRoot)
            {
                m_rootPrjScenario = thisScenario;
                // The root folder is never a link. With the name Default the folder becomes
                // Scenario.Default under the project root.
                path = CreateProjectScenarioDirectory(name, null, false);
            }
            else
                path = CreateProjectScenarioDirectory(name, parentScenario, parameterScenario.IsLink);

            //Set path and add node to the tree
            thisScenario.AddProjectScenario(this, parentScenario, parameterScenario, path, validate, progress);

            //If this is a link, write link file
            if (parameterScenario.IsLink)
            {
                try
                {
                    // The link file is written at the returned path, which
                    // CreateProjectScenarioDirectory ends with ".csl". Lines starting with # are
                    // header text; the node path after "Linked to:" names the target.
                    FileStream fs = File.OpenWrite(path);
                    StreamWriter sw = new StreamWriter(fs);
                    sw.WriteLine("# Chromatix Scenario Link file");
                    sw.WriteLine("#");
                    sw.WriteLine("# Copyright (c) "+DateTime.Now.Year.ToString()+" Talvavan Technologies, Inc.");
                    sw.WriteLine("# All Rights Reserved.");
                    sw.WriteLine("# Confidential and Proprietary - Talvavan Technologies, Inc.");
                    sw.WriteLine("#");
                    sw.WriteLine("# Linked to:");
                    // NodePath of the new link is the data line of the file; the lines above it
                    // are comments.
                    sw.WriteLine(parameterScenario.NodePath);
                    sw.Close();
                    // Any I/O failure while writing the link file is ignored, and the scenario
                    // stays in the tree.
                    fs.Close();
                } catch { }
            }
            //Otherwise save XML to file
            else
            {
                // Only child nodes export here. Their folder already has an XML subfolder from
                // CreateProjectScenarioDirectory, so GetXMLDirectory finds it.
                if (!isRoot)
                {
                    string p = GetXMLDirectory(path);
                    foreach (ParameterSet pset in thisScenario.ParameterScenario)
                    {
                        string dir = p;
                        // Modules of no group (None) go straight into the XML folder. Every other
                        // selector group gets a subfolder named after the group, for example XML\IFE.
                        if (pset.Selector.Group != ParameterConfig.SelectorGroup.None)
                            dir = System.IO.Path.Combine(dir, pset.Selector.Group.ToString());
                        // Sets with no local modules write nothing, so their group subfolder is
                        // not created.
                        if (pset.LocalModules.Length > 0)
                        {
                            SafeCreateDirectory(dir);
                            // An export failure is reported through progress when one is given.
                            // The scenario is still returned.
                            if (ParameterFileExporter.ExportXML(pset.LocalModules, dir, GlobalSettings.XMLAttributesInline, GlobalSettings.XMLAttributesFlags, null, progress) == false)
                                if (progress != null)
                                    progress.UpdateProgress("Error: Fail to export files to: " + dir, 0);
                        }
                    }
                }
            }
            //Set sensor data
            thisScenario.SensorData = sensorData;
            // Pipeline is kept in memory for every scenario. It goes to disk only for non-default,
            // non-link scenarios with a non-null value.
            thisScenario.Pipeline = pipeline;
            //save sensorData only if there is no link
            if (!parameterScenario.IsLink)
            {
                // Writes sensorData.xml into the scenario folder; links carry no sensor data file
                // of their own.
                sensorData.ToXMLFile(GetSensorDataFile(path));
                //Save video/snapshot pipeline value
                try
                {
                    // The default (root) scenario never gets a pipeline file, so after a reload
                    // its Pipeline is only what LoadProjectScenario finds on disk.
                    if (!thisScenario.ParameterScenario.IsDefault && thisScenario.Pipeline != null)
                    {
                        FileStream fs = File.OpenWrite(GetPipelineFile(path));
                        StreamWriter sw = new StreamWriter(fs);
                        // Only the exact text "Snapshot" stores BPS+IPE. "Preview" and "Video"
                        // both store IFE+IPE and therefore reload as Video.
                        if (thisScenario.Pipeline == "Snapshot")
                            sw.WriteLine("BPS+IPE");
                        else
                            sw.WriteLine("IFE+IPE");
                        sw.Close();
                        fs.Close();
                    }
                }
                catch { }
            }
            // The returned scenario is already attached under parentScenario, or recorded as
            // m_rootPrjScenario for a root.
            return thisScenario;
        }

        /// <summary>
        /// Counts link leaves reachable without passing through a link. A link counts 1 and its own
        /// children are not visited. Example: a node with children [link, node with one link child]
        /// gives 1 + 1 = 2. CreateProject uses this as the divisor for link progress.
        /// </summary>
        public int CountScenarioLinks(ProjectScenario scenario)
        {
            int count = 0;
            if (scenario.ParameterScenario.IsLink)
                count = 1;
            else
            {
                for (int c = 0; c < scenario.Count; c++)
                {
                    count += CountScenarioLinks(scenario[c]);
                }
            }
            return count;
        }

        /// <summary>
        /// Create project scenario links from template
        /// updates the progress bar
        /// </summary>
        /// <param name="template"></param>
        /// <param name="parent"></param>
        /// <param name="sensorData"></param>
        /// <param name="progress"></param>
        /// <param name="index">counter, shared</param>
        public void CreateProjectScenarioLinks(ProjectScenario template, ProjectScenario parent, SensorData sensorData, IProgress progress, ref int index, int count)
        {
            // Link templates are recreated under parent. Non-link templates are walked so links
            // deeper in the template land under the matching new node.
            if (template.ParameterScenario.IsLink)
            {
                if (progress != null)
                {
                    // index counts links created so far. Progress is index*100/count, so with
                    // count 4 the reports are 25, 50, 75, 100. Reaching this branch implies count
                    // is at least 1 when count comes from CountScenarioLinks on the same tree.
                    index++;
                    progress.UpdateProgress("Creating Scenario Link: " + template.FullName, (index*100)/count);
                }
                //Create selector
                ParameterSelector selector = new ParameterSelector(template.ParameterScenario.Config, template.ParameterSelector.Name);
                //Create linked scenario
                ParameterScenario pScenario = new ParameterScenarioLink(template.ParameterScenario.Config, parent.ParameterScenario, uint.MaxValue, selector, template.ParameterScenario.LinkedNode.Parent.SelectorPath);

                //Create in the project
                CreateProjectScenario(template.ParameterScenario.FullName, parent, pScenario, template.SensorData, template.Pipeline, null);
            }
            else
            {
                // For a non-link template, its counterpart is looked up by name under parent. If
                // it is missing, the whole template subtree's links are skipped.
                for (int c = 0; c < template.Count; c++)
                {
                    // The same lookup runs for every child. The result depends only on
                    // template.Name and parent, so every child goes under the same node.
                    ProjectScenario p = parent.Find(template.Name);
                    if (p != null)
                        CreateProjectScenarioLinks(template[c], p, sensorData, progress, ref index, count);
                }
            }
        }

        /// <summary>
        /// Counts the given scenario plus every descendant reachable through non-link nodes; a link
        /// and its subtree add 0. CreateProject calls it on the template root, so the root is
        /// counted even though it is not recreated.
        /// </summary>
        public int CountScenarioNodes(ProjectScenario scenario)
        {
            int count = 0;
            if (!scenario.ParameterScenario.IsLink)
            {
                count = 1;
                for (int c = 0; c < scenario.Count; c++)
                {
                    count += CountScenarioNodes(scenario[c]);
                }
            }
            return count;
        }

        /// <summary>
        /// Create project scenarios based on the passed in template
        /// Updates progress while processing
        /// </summary>
        /// <param name="template"></param>
        /// <param name="parentScenario"></param>
        /// <param name="sensorData"></param>
        /// <param name="validate"></param>
        /// <param name="progress"></param>
        /// <param name="index">counter, shared</param>
        /// <param name="count">count of scenarios</param>
        public void CreateProjectScenarioNodes(ProjectScenario template, ProjectScenario parentScenario, SensorData sensorData, bool validate, IProgress progress, ref int index, int count)
        {
            // index is incremented before the report. CreateProject starts it at 1 to account for
            // the counted but skipped root. With root plus 3 nodes (count 4), reports are 50, 75
            // and 100.
            if (progress != null)
            {
                index++;
                progress.UpdateProgress("Creating Scenario Node: " + template.FullName, (index*100)/count);
            }
            //Create selector
            ParameterSelector selector = new ParameterSelector(template.ParameterScenario.Config, template.ParameterSelector.Name);
            //Create scenario node
            ParameterScenario pScenario = new ParameterScenarioNode(template.ParameterScenario.Config, parentScenario.ParameterScenario, uint.MaxValue, selector, false);
            ProjectScenario s = new ProjectScenario(this, parentScenario, pScenario);
            // The folder is named after the template's full selector name, so the new tree mirrors
            // template names rather than template folder names.
            string path = CreateProjectScenarioDirectory(template.ParameterScenario.Selector.FullName, parentScenario, false);

            //Set path and add
            s.AddProjectScenario(this, parentScenario, pScenario, path, validate, progress);
            //Copy sensorData
            s.SensorData = sensorData;
            // Pipeline comes from the template, but sensor data is the caller's sensorData for
            // every created node, not the template's.
            s.Pipeline = template.Pipeline;

            // Every created node gets its own sensorData.xml with the same contents.
            sensorData.ToXMLFile(GetSensorDataFile(path));
            //Save video/snapshot pipeline value
            try
            {
                // Same pipeline file rule as CreateProjectScenario: only for non-default scenarios
                // with a pipeline set.
                if (!s.ParameterScenario.IsDefault && s.Pipeline != null)
                {
                    FileStream fs = File.OpenWrite(GetPipelineFile(path));
                    StreamWriter sw = new StreamWriter(fs);
                    if (s.Pipeline == "Snapshot")
                        sw.WriteLine("BPS+IPE");
                    else
                        sw.WriteLine("IFE+IPE");
                    sw.Close();
                    fs.Close();
                }
            }
            catch { }

            //Copy parameter values
            for (int c = 0; c < s.ParameterScenario.Count; c++)
            {
                // Sets are paired by position. The loop runs over the new scenario's set count, so
                // the template must have at least as many sets, in the same order.
                ParameterSet src = template.ParameterScenario[c];
                // Only the template's local modules are copied, so values the template inherited
                // stay inherited in the new node.
                s.ParameterScenario[c].UpdateLocal(src.LocalModules);
            }

            //Find children scenarios
            for (int c = 0; c < template.Count; c++)
            {
                // Link children are left for CreateProjectScenarioLinks, which runs after every
                // node exists.
                if (!template[c].ParameterScenario.IsLink)
                    CreateProjectScenarioNodes(template[c], s, sensorData, validate, progress, ref index, count);
            }
        }

        /// <summary>
        /// Rebuilds a project scenario subtree from an already loaded parameter tree, depth first.
        /// For each non-link node it reads sensor data (XML file, else text file, else a user
        /// prompt) and the pipeline file from the node's folder.
        /// </summary>
        public ProjectScenario LoadProjectScenario(ProjectScenario parentScenario, ParameterScenario parameterScenario, IProgress progress)
        {
            ProjectScenario thisScenario = new ProjectScenario(this, parentScenario, parameterScenario);
            bool isRoot = parentScenario == null;

            // The loaded root replaces any existing root; LoadProject calls this with a null
            // parent.
            if (isRoot)
                m_rootPrjScenario = thisScenario;

            //Get path
            thisScenario.FSPath = parameterScenario.GetFilePath(ProjectRoot);

            //Nodes contains additional data
            if (!parameterScenario.IsLink)
            {
                // Text (legacy) and XML names. Each is null if the scenario folder does not exist,
                // and then File.Exists is false for it.
                string sensorDataTextFile = GetSensorDataFile(thisScenario.FSPath, false);
                string sensorDataXmlFile = GetSensorDataFile(thisScenario.FSPath);

                if (System.IO.File.Exists(sensorDataXmlFile))
                {
                    // A blank SensorData is made first. FromFile fills it, with IsDefault telling
                    // it whether this is the root.
                    SensorData data = new SensorData(false, 0, 0, 0, false);
                    data.FromFile(sensorDataXmlFile, parameterScenario.IsDefault);
                    thisScenario.SensorData = data;
                }
                else if (System.IO.File.Exists(sensorDataTextFile))
                {
                    SensorData data = new SensorData(false, 0, 0, 0, false);
                    data.FromFile(sensorDataTextFile, parameterScenario.IsDefault);
                    thisScenario.SensorData = data;
                }
                else
                {
                    // With neither file present the user is told, then asked on the UI thread for
                    // data seeded from the root scenario's sensor data. Invoke blocks this thread
                    // until the dialog closes.
                    Message.Show("Sensor driver information file is missing for scenario " + thisScenario.FullName + ". Please enter sensor driver information.");

                    Application.Current.Dispatcher.Invoke(new Action(() => {
                        SensorDataWindow form = new SensorDataWindow(thisScenario.RootScenario.SensorData, false);
                        form.Owner = Application.Current.MainWindow;
                        form.WindowStartupLocation = WindowStartupLocation.CenterOwner;
                        form.ShowDialog();
                        if (form.DialogResult.HasValue)
                        {
                            if (form.DialogResult.Value)
                            {
                                // Only an OK result stores the data. Cancelling leaves SensorData
                                // unset for this scenario.
                                thisScenario.SensorData = form.Data;

                                // Writing the XML file means the next load finds it and does not
                                // prompt again.
                                thisScenario.SensorData.ToXMLFile(sensorDataXmlFile);
                            }
                        }
                    }));
                }

                string p = GetPipelineFile(thisScenario.FSPath);

                // Without a pipeline file, Pipeline keeps whatever the ProjectScenario constructor
                // gave it.
                if (System.IO.File.Exists(p))
                {
                    try
                    {
                        FileStream fs = File.OpenRead(p);
                        StreamReader sr = new StreamReader(fs);
                        while (!sr.EndOfStream)
                        {
                            // Lines are trimmed, so indented comments are skipped too. Only the
                            // first non-empty, non-# line is used; the loop then breaks.
                            string s = sr.ReadLine().Trim();
                            if (!string.IsNullOrWhiteSpace(s) && s[0] != '#')
                            {
                                // Exact match required: "BPS+IPE" gives Snapshot, and any other
                                // text, including "IFE+IPE", gives Video.
                                if (s == "BPS+IPE")
                                    thisScenario.Pipeline = "Snapshot";
                                else
                                    thisScenario.Pipeline = "Video";
                                break;
                            }
                        }
                        sr.Close();
                        fs.Close();
                    }
                    catch { }
                }
            }

            //Update children
            foreach (ParameterScenario pScenario in parameterScenario.Children)
            {
                // Recurses with this node as parent; the returned value is not needed here.
                LoadProjectScenario(thisScenario, pScenario, progress);
            }
            return thisScenario;
        }

        /// <summary>
        /// Links can always be removed. A node can be removed only when it has no child scenarios
        /// and no links point at its parameter scenario.
        /// </summary>
        public bool ValidateRemoveProjectScenario(ProjectScenario scenario)
        {
            bool result = false;
            if (scenario.ParameterScenario.IsLink)
                result = true;
            else if (scenario.Children.Length == 0 && scenario.ParameterScenario.Links.Length == 0)
                result = true;

            return result;
        }

        /// <summary>
        /// With validate false, the checks are skipped and the scenario is removed regardless of
        /// children or links.
        /// </summary>
        public void RemoveProjectScenario(ProjectScenario scenario, bool validate = true)
        {
            bool remove = true;
            if (validate)
                remove = ValidateRemoveProjectScenario(scenario);

            if (remove)
            {
                // The folder (or .csl file for a link) is deleted before the node leaves the tree;
                // the scenario's FSPath is still needed to find it.
                DeleteProjectScenarioDirectory(scenario);

                scenario.RemoveProjectScenario();
            }
        }
        
        /// <summary>
        /// Null when no scenario is current. The name is also the first part of every composite
        /// project-file key.
        /// </summary>
        public string CurrentProjectScenarioName
        {
            get
            {
                return (m_currPrjScenario != null) ? m_currPrjScenario.Name : null;
            }
        }
        public string CurrentProjectScenarioFullName
        {
            get
            {
                return (m_currPrjScenario != null) ? m_currPrjScenario.FullName : null;
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// True if the scenario tree or the settings value store has unsaved changes. The setter
        /// only touches the tree, so the store's flag stays set until the store itself is saved.
        /// </summary>
        public bool Modified
        {
            get
            {
                return (m_rootPrjScenario != null ? m_rootPrjScenario.Modified : false) || (m_valueStore != null ? m_valueStore.VSModified : false);
            }
            set
            {
                if (m_rootPrjScenario != null)
                    m_rootPrjScenario.Modified = value;
            }
        }

        /// <summary>
        /// Needs a current scenario with a non-null Pipeline, since both are dereferenced.
        /// </summary>
        public bool IsPipleineType(string typeName)
        {
            return PipleineTypeName().Equals(typeName);
        }

        public string PipleineTypeName()
        {
            return m_currPrjScenario.Pipeline;
        }

        /// <summary>
        /// Walks up from scenario until one has a Usecase mode and a SubMode, and returns that
        /// SubMode's text. It returns null after passing the root with no match, or for a null
        /// argument.
        /// </summary>
        public string ProjectScenarioUsecase(ProjectScenario scenario)
        {
            string str = null;
            if (scenario != null)
            {
                if (scenario.Mode != null && scenario.Mode.Is("Usecase") && scenario.SubMode != null)
                    str = scenario.SubMode.ToString();
                else
                    str = ProjectScenarioUsecase(scenario.Parent);
            }

            return str;
        }

        /// <summary>
        /// Null-tolerant version of PipleineTypeName.
        /// </summary>
        public string CurrentProjectScenarioPipeline
        {
            get
            {
                return (m_currPrjScenario == null) ? null : m_currPrjScenario.Pipeline;
            }
        }

        /// <summary>
        /// Create a project by specifying the prj root path.
        /// </summary>
        /// <param name="prjRootPath"></param>
        /// <param name="srcXsdPath"></param>
        /// <param name="XsdIsLink"></param>
        /// <param name="srcXmlPath"></param>
        /// <param name="XmlIsLink"></param>
        /// <param name="srcPresetsPath"></param>
        /// <param name="PresetsIsLink"></param>
        /// <param name="targetName"></param>
        /// <param name="ispName"></param>
        /// <param name="sensorType"></param>
        /// <param name="sensorPath"></param>
        /// <param name="sensorData"></param>
        /// <param name="validate">validate parameter on load</param>
        /// <param name="template">optional, uses template project's structure</param>
        public void CreateProject(string prjRootPath, string srcXsdPath, bool XsdIsLink, string srcXmlPath, bool XmlIsLink, string srcPresetsPath, bool PresetsIsLink, string targetName, string ispName, string sensorType, string sensorPath, SensorData sensorData, bool validate, Project template, IProgress progress)
        {
            // The ProjectRoot setter splits the path into location and name and builds a first
            // ParameterConfig. That config is replaced below once the XSDs are in place.
            ProjectRoot = prjRootPath;
            m_sensorType = sensorType;
            m_targetName = targetName;
            m_ispName = ispName;

            //Create directory structure
            if (!string.IsNullOrWhiteSpace(ProjectRoot))
            {
                // Creates the root folder if missing. SafeCreateDirectory lets exceptions from
                // Directory.CreateDirectory through.
                SafeCreateDirectory(ProjectRoot);
                // A new, empty settings store named "settings" in the project root, replacing any
                // store this object had.
                m_valueStore = new ValueStore(null, null, null, strSettingsName, prjRootPath, true, false);

                // All scenario setup in this block needs an XSD source path. Without one, the
                // project gets only its root folder, the settings store, the optional template
                // copy, the image pool and a save.
                if (srcXsdPath != null && srcXsdPath != "")
                {
                    //Set link/folder
                    if (XsdIsLink)
                        Utilities.CreateLinkFile(XSDPath, Utilities.GetRelativePath(srcXsdPath, ProjectRoot), "Chromatix Project XSD Link file");
                    else
                    {
                        SafeCreateDirectory(XSDPath);
                        if (srcXsdPath.Length > 0)
                            CopyXSD(srcXsdPath, XSDPath);
                    }
                    //Set link/folder
                    if (XmlIsLink)
                        Utilities.CreateLinkFile(XMLPath, Utilities.GetRelativePath(srcXmlPath, ProjectRoot), "Chromatix Project XML Link file");
                    else
                        SafeCreateDirectory(XMLDirectory);

                    if (PresetsIsLink)
                        Utilities.CreateLinkFile(PresetsPath, Utilities.GetRelativePath(srcPresetsPath, ProjectRoot), "Chromatix Project Presets Link file");
                    else
                    {
                        SafeCreateDirectory(PresetsPath);
                        // The presets folder is created empty and filled only when the source
                        // folder exists.
                        if (!string.IsNullOrWhiteSpace(srcPresetsPath) && System.IO.Directory.Exists(srcPresetsPath))
                            CopyDirectory(srcPresetsPath, PresetsPath, true);
                    }

                    //Init parameter configuration for validation of project scenario
                    m_parameterConfig = new ParameterConfig(ProjectRoot, ispName);

                    //Create default scenario
                    ParameterScenario defaultSet = new ParameterScenarioNode(m_parameterConfig, null, uint.MaxValue, ParameterSelector.GetDefault(m_parameterConfig), false);

                    //Create default project scenario
                    m_rootPrjScenario = CreateProjectScenario(strDefaultProjectScenarioName, null, defaultSet, sensorData, "Snapshot", progress, validate);

                    //Init sample
                    if (System.IO.Directory.Exists(srcXmlPath))
                    {
                        // The list exists only when validating. progress must then be non-null,
                        // since each error is reported through it.
                        ErrorList errors = validate ? new ErrorList() : null;
                        // Sample XML is read per selector group subfolder of the source, for
                        // example srcXml\IFE. Each file is offered to every parameter set of the
                        // root.
                        foreach (string s in Enum.GetNames(typeof(ParameterConfig.SelectorGroup)))
                        {
                            string groupSrcXml = System.IO.Path.Combine(srcXmlPath, s);
                            if (System.IO.Directory.Exists(groupSrcXml))
                            {
                                // Recursive search, so XML files in nested folders of a group
                                // folder are loaded as well.
                                string[] files = System.IO.Directory.GetFiles(groupSrcXml, "*.xml", System.IO.SearchOption.AllDirectories);
                                foreach (string file in files)
                                {
                                    foreach (ParameterSet pset in m_rootPrjScenario.ParameterScenario)
                                    {
                                        // Cleared before each load so the reported errors belong
                                        // to the current file and set only.
                                        errors?.Clear();
                                        // Each file is offered to the root scenario with each root
                                        // set's selector in turn. The final false is passed
                                        // through unchanged.
                                        m_rootPrjScenario.ParameterScenario.LoadXMLData(pset.Selector, file, errors, false);
                                        if (validate)
                                        {
                                            //Check for errors
                                            foreach (var e in errors)
                                            {
                                                progress.UpdateProgress(e.File + ": " + e.Type.ToString() + ": " + e.Name + ": " + e.Message, 0);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }

                    // A second sample pass from a subfolder named after the sensor type (e.g.
                    // srcXml\Bayer), run after the group samples.
                    if (!string.IsNullOrWhiteSpace(sensorType))
                    {
                        if (System.IO.Directory.Exists(System.IO.Path.Combine(srcXmlPath, sensorType)))
                        {
                            ErrorList errors = validate ? new ErrorList() : null;
                            string[] files = System.IO.Directory.GetFiles(System.IO.Path.Combine(srcXmlPath, sensorType), "*.xml", System.IO.SearchOption.AllDirectories);
                            foreach (string file in files)
                            {
                                foreach (ParameterSet pset in m_rootPrjScenario.ParameterScenario)
                                {
                                    errors?.Clear();
                                    m_rootPrjScenario.ParameterScenario.LoadXMLData(pset.Selector, file, errors, false);
                                    if (validate)
                                    {
                                        //Check for errors
                                        foreach (var e in errors)
                                        {
                                            progress.UpdateProgress(e.File + ": " + e.Type.ToString() + ": " + e.Name + ": " + e.Message, 0);
                                        }
                                    }
                                }
                            }
                        }
                    }

                    if (template != null)
                    {
                        ErrorList errors = validate ? new ErrorList() : null;
                        // Searches the whole template root folder recursively. Child scenario
                        // folders sit inside it, so their XML files are offered to the new root as
                        // well.
                        string[] files = System.IO.Directory.GetFiles(template.RootProjectScenario.FSPath, "*.xml", System.IO.SearchOption.AllDirectories);
                        foreach (string file in files)
                        {
                            foreach (ParameterSet pset in m_rootPrjScenario.ParameterScenario)
                            {
                                errors?.Clear();
                                // Template load errors are cleared and collected but never
                                // reported.
                                m_rootPrjScenario.ParameterScenario.LoadXMLData(pset.Selector, file, errors, false);
                            }
                        }
                    }

                    //Create selectors
                    if (System.IO.Directory.Exists(srcXmlPath))
                    {
                        // Scratch scenario with no parent and no selector. It is used only to
                        // build full module sets per group for export and is not added to the
                        // tree.
                        ParameterScenario set = new ParameterScenarioNode(m_parameterConfig, null, uint.MaxValue, null, false);
                        string xmlRoot = System.IO.Path.Combine(m_rootPrjScenario.FSPath, strXML);

                        // Enum.GetValues walks every SelectorGroup value in declaration order.
                        foreach (ParameterConfig.SelectorGroup g in Enum.GetValues(typeof(ParameterConfig.SelectorGroup)))
                        {
                            // None (the sets of no group) and Invalid get no selector folder under
                            // the root XML.
                            if (g == ParameterConfig.SelectorGroup.Invalid || g == ParameterConfig.SelectorGroup.None)
                                continue;
                            // Uses the default set's mode and submode, so each group set matches
                            // the root's selection with a different group.
                            ParameterSelector s = new ParameterSelector(m_parameterConfig, defaultSet.DefaultSet.Selector.Mode, defaultSet.DefaultSet.Selector.SubMode, g);
                            // Gets the set for this selector from the scratch scenario; the second
                            // argument is true here.
                            ParameterSet ps = set.GetSet(s, true, false);
                            string groupSrcXml = System.IO.Path.Combine(srcXmlPath, g.ToString());
                            string groupXml = System.IO.Path.Combine(xmlRoot, g.ToString());

                            // Loads every XML for this group from the source, checked against the
                            // project's XSD folder (or its link target).
                            set.AddParameterSet(ps.Selector, new string[] { groupSrcXml }, false, XSDDirectory, false, validate, null, false);

                            // Marks the scratch data as unmodified right after loading.
                            set.ClearModified();

                            //Export to project
                            SafeCreateDirectory(groupXml);
                            // Writes every module (not only local ones) to the root's XML\<group>
                            // with non-inline attributes and no flags. The root export below
                            // writes to the same group folders afterwards.
                            ParameterFileExporter.ExportXML(ps.AllModules, groupXml, false, 0, null, null);
                        }
                    }

                    // A copied XML folder happens after the selector export. A linked XML folder,
                    // or none given (XSD initial values), is never copied.
                    if (!XmlIsLink && !string.IsNullOrWhiteSpace(srcXmlPath))
                        CopyDirectory(srcXmlPath, XMLPath, true);

                    //Update project scenario with XML
                    m_rootPrjScenario.ParameterScenario.ClearModified();
                    // Exports every module of each root set with the global attribute settings.
                    // Sets of the None group go straight into the root XML folder.
                    foreach (ParameterSet pset in m_rootPrjScenario.ParameterScenario)
                    {
                        string p = GetXMLDirectory(m_rootPrjScenario);
                        if (pset.Selector.Group != ParameterConfig.SelectorGroup.None)
                            p = System.IO.Path.Combine(p, pset.Selector.Group.ToString());
                        SafeCreateDirectory(p);
                        // An export failure is reported when progress is given; creation
                        // continues.
                        if (ParameterFileExporter.ExportXML(pset.AllModules, p, GlobalSettings.XMLAttributesInline, GlobalSettings.XMLAttributesFlags, null, progress) == false)
                            if (progress != null)
                                progress.UpdateProgress("Error: Fail to export to: " + p, 0);
                    }

                    // Sensor configuration import runs only for a path ending in .xml, compared
                    // case-insensitively.
                    if (!string.IsNullOrWhiteSpace(sensorPath) && System.IO.Path.GetExtension(sensorPath).ToLower() == ".xml")
                    {
                        if (File.Exists(sensorPath))
                        {
                            //try to import sensorConfig
                            try
                            {
                                XMLFile xml = XMLHelper.ReadXML(sensorPath);
                                // The first child element must be named sensordriverdata (any
                                // case); other XML files are ignored without a message.
                                if (xml.Children != null && xml.Children[0].Name != null && xml.Children[0].Name.ToLower() == "sensordriverdata")
                                {
                                    //Build tree
                                    SensorData sData = BuildModeTreeFromSensorConfig(sensorPath);
                                    
                                    // The root's sensor data becomes the first stream
                                    // configuration found, and it is written to the root folder.
                                    m_rootPrjScenario.SensorData = sData;
                                    sData.ToXMLFile(GetSensorDataFile(m_rootPrjScenario.FSPath));
                                }
                            }
                            catch
                            {
                                // Any exception from reading the file, building the sensor tree or
                                // writing sensor data leads to this message. Scenarios built
                                // before the failure stay.
                                Message.Show("Invalid sensor XML file, or missing sensor configuration XSD file.  You will need to manually create the sensor scenarios.");
                            }
                        }
                    }

                    // The root becomes current and its name is kept for SaveProjectInfo.
                    CurrentProjectScenario = m_rootPrjScenario;
                    m_strCurrentProjectScenarioName = m_rootPrjScenario.Name;
                }
                // Copies the template's tree in two passes: every non-link node first, then every
                // link, because links are resolved against nodes that must already exist.
                if (template != null)
                {
                    //Copy tree
                    int count = CountScenarioNodes(template.RootProjectScenario);
                    // Starts at 1 because CountScenarioNodes counted the template root, which is
                    // not recreated.
                    int i = 1;

                    //Create first scenario level (ignore the root)
                    for (int c = 0; c < template.RootProjectScenario.Count; c++)
                    {
                        // Top-level links are skipped here; the link pass below handles them.
                        if (!template.RootProjectScenario[c].ParameterScenario.IsLink)
                            CreateProjectScenarioNodes(template.RootProjectScenario[c], RootProjectScenario, sensorData, validate, progress, ref i, count);
                    }

                    //Copy links as an additional step (because links may refer to nodes not-existing yet because the tree has not been fully built)
                    count = CountScenarioLinks(template.RootProjectScenario);
                    // Link progress restarts from 0 against the link count.
                    i = 0;
                    for (int c = 0; c < template.RootProjectScenario.Count; c++)
                    {
                        CreateProjectScenarioLinks(template.RootProjectScenario[c], RootProjectScenario, sensorData, progress, ref i, count);
                    }
                    //Copy other stuff
                    CopyDirectory(template.DefaultSimulationFolder(), DefaultSimulationFolder(), true);

                    {
                        //Copy the imagepool
                        string oldImgPoolFile = System.IO.Path.Combine(template.ProjectRoot, ChromatixFramework.ImagePool.ImagePoolManager.ImagePoolFileName);
                        // The image pool file is copied with overwrite. Any copy failure is
                        // ignored and the new project keeps no pool file.
                        string newImgPoolFile = System.IO.Path.Combine(ProjectRoot, ChromatixFramework.ImagePool.ImagePoolManager.ImagePoolFileName);
                        if (File.Exists(oldImgPoolFile))
                        {
                            try
                            {
                                File.Copy(oldImgPoolFile, newImgPoolFile, true);
                            }
                            catch
                            {
                            }
                        }
                    }
                    // Takes the template's current scenario (by full name), sensor type and all
                    // project-file entries. SaveProjectInfo then overwrites the fixed keys with
                    // this project's values and writes the file.
                    CopyProjectInfo(this, template);
                    SaveProjectInfo(prjRootPath);
                }

                // Gets the image pool for the new root after the pool file may have been copied
                // in.
                m_ImagePool = ChromatixFramework.ImagePool.ImagePoolManager.GetInstance(prjRootPath);

                // Writes every non-link scenario and the project info; the template branch above
                // has already saved the project info once.
                SaveProject(progress);
            }
        }

        /// <summary>
        /// Sets the same SensorData on scenario and every descendant, links included.
        /// </summary>
        private void UpdateSensorInfo(ProjectScenario scenario, SensorData data)
        {
            scenario.SensorData = data;
            foreach (ProjectScenario ps in scenario)
            {
                UpdateSensorInfo(ps, data);
            }
        }

        /// <summary>
        /// Updates a project folder (Presets, XML, XSD):
        /// -- Creates a link file or copies the source folder into the project as needed
        /// </summary>
        public void UpdateProjectPath(string sourcePath, bool link, string pathInProject, string currentPath, string type)
        {
            //If changing from different values
            if (pathInProject != currentPath)
            {
                //create link file 
                if (link)
                {
                    //If new relative path is not the existing folder
                    if (sourcePath != currentPath)
                        //Copy new relative path
                        Utilities.CreateLinkFile(pathInProject, Utilities.GetRelativePath(sourcePath, ProjectRoot), "Chromatix Project " + type + " Link file");
                }
                else
                {
                    //copy all the new files to the path
                    Utilities.RemoveLinkFile(pathInProject);
                    // The link file is removed first so the copied folder is what the *Directory
                    // properties find.
                    CopyDirectory(sourcePath, pathInProject, true);
                }
            }
            else
            {
                // pathInProject equals currentPath here, so the project already uses its own
                // folder for this type.
                if (link)
                {
                    //If path is currently absolute path and new relative path is different from existing, copy new relative path
                    if (sourcePath != pathInProject)
                    {
                        // The existing local folder is deleted before the link is written, because
                        // the *Directory properties prefer a real folder over a link file.
                        SafeDeleteDirectory(pathInProject);
                        //sourcePath relative to ProjectRoot
                        Utilities.CreateLinkFile(pathInProject, Utilities.GetRelativePath(sourcePath, ProjectRoot), "Chromatix Project " + type + " Link file");
                    }
                }
                else
                {
                    // Replaces the folder contents wholesale: delete, recreate, then copy every
                    // file and subfolder from sourcePath.
                    SafeDeleteDirectory(pathInProject);
                    SafeCreateDirectory(pathInProject);

                    //Copy all new files to path
                    CopyDirectory(sourcePath, pathInProject, true);
                }
            }
        }

        /// <summary>
        /// Updates the project with a new xml folder/setup.  
        /// Creates the new project from this one and unloads this project.
        /// 
        /// Cannot be undone.
        /// </summary>
        public Project UpdateProject(string prjRootPath, string srcXsdPath, bool XsdIsLink, string srcXmlPath, bool XmlIsLink, string srcPresetsPath, bool PresetsIsLink, string targetName, string ispName, string sensorType, string sensorPath, SensorData sensorData, bool validate, IProgress progress, IChromatixService service)
        {
            //Create new one
            if (!string.IsNullOrWhiteSpace(prjRootPath) && !string.Equals(System.IO.Path.GetFullPath(prjRootPath).TrimEnd(System.IO.Path.DirectorySeparatorChar, System.IO.Path.AltDirectorySeparatorChar),
                System.IO.Path.GetFullPath(ProjectRoot).TrimEnd(System.IO.Path.DirectorySeparatorChar, System.IO.Path.AltDirectorySeparatorChar), StringComparison.OrdinalIgnoreCase))
            {
                // Only a different root folder gets a new project. Paths are compared as full
                // paths without trailing separators, ignoring case.
                Project project = new Project();

                // Blank arguments fall back to this project's resolved directories, target and
                // ISP. SensorType is always taken from this project, and this project is the
                // template for the tree, settings and image pool.
                project.CreateProject(prjRootPath,
                    !string.IsNullOrWhiteSpace(srcXsdPath) ? srcXsdPath : this.XSDDirectory,
                    XsdIsLink,
                    !string.IsNullOrWhiteSpace(srcXmlPath) ? srcXmlPath : this.XMLDirectory,
                    XmlIsLink,
                    !string.IsNullOrWhiteSpace(srcPresetsPath) ? srcPresetsPath : this.PresetsDirectory,
                    PresetsIsLink,
                    !string.IsNullOrWhiteSpace(targetName) ? targetName : this.TargetName,
                    !string.IsNullOrWhiteSpace(ispName) ? ispName : this.ISPName,
                    this.SensorType,
                    sensorPath,
                    sensorData != null ? sensorData : this.SensorData,
                    validate,
                    this,
                    progress);

                //Unload old one
                UnloadProject();
                
                // The old project is unloaded only after the new one was created and saved.
                return project;
            }

            // Null when the path is blank or names this same folder; nothing is created or
            // unloaded then.
            return null;
        }

        #region Sensor Logic

        /// <summary>
        /// Reads a sensor driver XML and builds one Sensor.N scenario per stream configuration,
        /// each with Usecase.Preview, Usecase.Snapshot and Usecase.Video children, and returns the
        /// first SensorData built. Example: picking entry 0 whose one resolution has IMAGE and PDAF
        /// stream configurations creates Sensor.0 and Sensor.1. Both share one SensorData carrying
        /// the image and PDAF fields.
        /// </summary>
        private SensorData BuildModeTreeFromSensorConfig(string file)
        {
            // root node
            // children are SensorMode
            // children are all supported configurations
            // children are Stream.Raw/Yuv/IR/Ds4

            SensorData baseData = null;

            {
                // Scratch scenario, not attached to the project, used only to parse the file
                // through the default selector.
                ParameterScenario pScenario = new ParameterScenarioNode(m_parameterConfig, null, uint.MaxValue, null, false);
                pScenario.AddParameterSet(ParameterSelector.GetDefault(m_parameterConfig), new string[] { file }, false, null, false, false, null, false);

                if (pScenario.Parameters != null && pScenario.Parameters.Length > 0)
                {
                    // Only the first parsed parameter is searched for resolutionInfo.
                    Parameter resolutionInfo = pScenario.Parameters[0].Find("resolutionInfo");
                    if (resolutionInfo != null)
                    {
                        // Start values, used if the dialog leaves Index and Pack unchanged.
                        int sensorIndex = 0;
                        PackFormat pack = PackFormat.Mipi;

                        List<int> versions = new List<int>();
                        foreach (Parameter parmSensorVersion in resolutionInfo)
                        {
                            // Entries without sensorVersion are left out, so the version list can
                            // be shorter than resolutionInfo.
                            Parameter parmVersion = parmSensorVersion.Find("sensorVersion");
                            if (parmVersion != null)
                            {
                                versions.Add(parmVersion.IntValue);
                            }
                        }

                        // Asks the user on the UI thread which entry and packing to use. Invoke
                        // blocks until the dialog closes, and Index and Pack are read whatever the
                        // dialog result.
                        Application.Current.Dispatcher.Invoke(new Action(() =>
                        {
                            SensorConfigDialog form = new SensorConfigDialog(versions.ToArray());
                            form.Owner = Application.Current.MainWindow;
                            form.WindowStartupLocation = WindowStartupLocation.CenterOwner;
                            form.ShowDialog();

                            sensorIndex = form.Index;
                            pack = form.Pack;
                        }));

                        // The chosen index selects an entry in resolutionInfo directly. The same
                        // variable later numbers the Sensor.N scenarios, so picking entry 2 starts
                        // naming at Sensor.2.
                        Parameter resolutionData = resolutionInfo[sensorIndex].Find("resolutionData");
                        if (resolutionData != null)
                        {
                            foreach (Parameter resolution in resolutionData)
                            {
                                // Any exception while reading one resolution ends work on it.
                                // Scenarios already created for it stay, and the next resolution
                                // is tried.
                                try
                                {
                                    Parameter streamConfiguration = resolution["streamInfo"]["streamConfiguration"];

                                    SensorData newData = new SensorData(false, 0, 0, 0, false);
                                    newData.Pack = pack;
                                    // One SensorData per resolution, filled across its stream
                                    // configurations.
                                    newData.MaxFPS = resolution["frameRate"].DoubleValue;

                                    foreach (Parameter config in streamConfiguration)
                                    {
                                        Parameter frameInfo = config["frameDimension"];

                                        // IMAGE streams give the Bayer pattern, full size and bit
                                        // depth; PDAF streams give the PDAF block offsets and
                                        // size.
                                        if (config["type"].Text == "IMAGE")
                                        {
                                            RalnoZa.BayerPattern pattern = BayerPattern.RGGB;

                                            // The "BAYER_" prefix is removed before parsing, e.g.
                                            // "BAYER_RGGB" parses as RGGB. When parsing fails,
                                            // TryParse stores the enum's zero value.
                                            Enum.TryParse<RalnoZa.BayerPattern>(resolution.Find("colorFilterArrangement").Text.Replace("BAYER_", ""), out pattern);

                                            newData.Pattern = pattern;
                                            newData.FullWidth = frameInfo["width"].IntValue;
                                            newData.FullHeight = frameInfo["height"].IntValue;
                                            newData.BPP = config["bitWidth"].IntValue;
                                        }
                                        else if (config["type"].Text == "PDAF")
                                        {
                                            newData.PDAFSensor = true;
                                            newData.PDAFOffsetH = frameInfo["xStart"].IntValue;
                                            newData.PDAFOffsetV = frameInfo["yStart"].IntValue;
                                            newData.PDAFBlockWidth = frameInfo["width"].IntValue;
                                            newData.PDAFBlockHeight = frameInfo["height"].IntValue;
                                        }

                                        // Crop values belong to the resolution, so they are read
                                        // again for every stream configuration with the same
                                        // result; each missing side keeps its previous value.
                                        Parameter cropInfo = resolution.Find("cropInfo");
                                        if (cropInfo != null)
                                        {
                                            Parameter l = cropInfo.Find("left");
                                            Parameter r = cropInfo.Find("right");  //check param of diff sensor
                                            Parameter t = cropInfo.Find("top");
                                            Parameter b = cropInfo.Find("bottom"); //check param of diff sensor
                                            if (l != null) newData.CropLeft = l.IntValue;
                                            if (r != null) newData.CropRight = r.IntValue;
                                            if (t != null) newData.CropTop = t.IntValue;
                                            if (b != null) newData.CropBottom = b.IntValue;
                                        }

                                        // The first SensorData built is the method's result and
                                        // becomes the root's sensor data in CreateProject.
                                        if (baseData == null)
                                            baseData = newData;

                                        //Set up structure start
                                        {
                                            // Each stream configuration gets its own sensor
                                            // scenario under the root, named Sensor.<index>.
                                            string strSensor = "Sensor." + sensorIndex.ToString();
                                            ParameterSelector pSel = new ParameterSelector(m_parameterConfig, strSensor);
                                            ParameterScenario thisPScenario = new ParameterScenarioNode(m_parameterConfig, m_rootPrjScenario.ParameterScenario, uint.MaxValue, pSel, false);
                                            // Created without validation or progress, with
                                            // Snapshot as the sensor node's pipeline.
                                            var sensorPrjScenario = CreateProjectScenario(strSensor, m_rootPrjScenario, thisPScenario, newData, "Snapshot", null, false);

                                            //Preview
                                            pSel = new ParameterSelector(m_parameterConfig, "Preview");
                                            thisPScenario = new ParameterScenarioNode(m_parameterConfig, sensorPrjScenario.ParameterScenario, uint.MaxValue, pSel, false);
                                            // The Preview child stores IFE+IPE in its pipeline
                                            // file, since only "Snapshot" maps to BPS+IPE.
                                            CreateProjectScenario("Usecase.Preview", sensorPrjScenario, thisPScenario, newData, "Preview", null, false);

                                            //Snapshot
                                            pSel = new ParameterSelector(m_parameterConfig, "Snapshot");
                                            thisPScenario = new ParameterScenarioNode(m_parameterConfig, sensorPrjScenario.ParameterScenario, uint.MaxValue, pSel, false);
                                            CreateProjectScenario("Usecase.Snapshot", sensorPrjScenario, thisPScenario, newData, "Snapshot", null, false);

                                            //Video
                                            pSel = new ParameterSelector(m_parameterConfig, "Video");
                                            thisPScenario = new ParameterScenarioNode(m_parameterConfig, sensorPrjScenario.ParameterScenario, uint.MaxValue, pSel, false);
                                            CreateProjectScenario("Usecase.Video", sensorPrjScenario, thisPScenario, newData, "Video", null, false);
                                        }
                                        // Counts stream configurations across all resolutions, so
                                        // names keep increasing from one resolution to the next.
                                        sensorIndex++;
                                    }
                                }
                                catch { }
                            }
                        }
                    }
                }
            }
            // Null when the file has no parameters, no resolutionInfo, no resolutionData or no
            // readable configuration.
            return baseData;
        }

        #endregion

        /// <summary>
        /// Saves in place and skips parameter sets that were never loaded.
        /// </summary>
        public void SaveProjectScenario(ProjectScenario scenario, IProgress progress)
        {
            SaveAsProjectScenario(scenario, null, progress, true);
        }

        /// <summary>
        /// Saves parameters and the sensor data of the scenario.
        /// </summary>
        /// <param name="scenario"></param>
        /// <param name="path">If null, uses project path.  Otherwise uses specified path.</param>
        private void SaveAsProjectScenario(ProjectScenario scenario, string path, IProgress progress, bool skipIfNotLoaded)
        {
            // With a target path, project-root text in the XML and sensor data paths is replaced
            // by it. E.g. root C:\P\Cam and path D:\Copy turn C:\P\Cam\Scenario.Default\XML into
            // D:\Copy\Scenario.Default\XML.
            string p = GetXMLDirectory(scenario);
            if (path != null && p != null)
                p = p.Replace(ProjectRoot, path);

            if (progress != null)
                progress.UpdateProgress("Saving Scenario: " + scenario.FullName, 0);

            {
                //Solve sw issues
                if (ISPName.ToLower().Contains("380"))
                {
                    List<Parameter> cache = new List<Parameter>();
                    foreach (ParameterSet ps in scenario.ParameterScenario)
                    {
                        if (ps.Selector.Group == ParameterConfig.SelectorGroup.IPE)
                        {
                            foreach (Parameter p2 in ps.LocalModules)
                            {
                                if (p2.Name.ToLower().Contains("ica"))
                                {
                                    // Clones keep the IPE values fixed while IFE modules are
                                    // overwritten.
                                    cache.Add(p2.Clone());
                                }
                            }
                        }
                    }

                    if (cache.Count > 0)
                    {
                        foreach (ParameterSet ps in scenario.ParameterScenario)
                        {
                            if (ps.Selector.Group == ParameterConfig.SelectorGroup.IFE)
                            {
                                foreach (Parameter c in cache)
                                {
                                    // e.g. a cached module named "ipe_ica" is matched against an
                                    // IFE module named "ife_ica".
                                    string n = c.Name.Replace("ipe", "ife");
                                    foreach (Parameter l in ps.AllModules)
                                    {
                                        if (l.Name == n)
                                        {
                                            // Copies element by element by position, so the IFE
                                            // module must have at least as many children as the
                                            // IPE one.
                                            for (int i = 0; i < c.Count; i++)
                                            {
                                                l[i].CopyFrom(c[i], true);
                                            }
                                            // Makes the updated IFE module local in its set so the
                                            // LocalModules export below includes it.
                                            ps.UpdateLocal(l, false);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                //save all sets
                foreach (ParameterSet pset in scenario.ParameterScenario)
                {
                    // Group sets go in a subfolder named after the group; a null XML directory
                    // skips every set.
                    string dir = p;
                    if (dir != null)
                    {
                        if (pset.Selector.Group != ParameterConfig.SelectorGroup.None)
                            dir = System.IO.Path.Combine(dir, pset.Selector.Group.ToString());

                        // SaveProjectScenario passes true and skips unloaded sets; the Save As
                        // path passes false and writes every set.
                        if (skipIfNotLoaded == false || pset.IsLoaded)
                        {
                            // Only local modules are written; inherited values stay in the
                            // ancestor scenario's files.
                            Parameter[] collection = pset.LocalModules;

                            //In the event file names are changed, update accordingly (remove old files, save new files)
                            if (scenario.ParameterScenario.IsDefault == false)
                            {
                                // For non-default scenarios, each XML file whose name (without
                                // extension, ignoring case) matches no local module is deleted.
                                // This removes files of renamed or no longer local modules.
                                if (System.IO.Directory.Exists(dir))
                                {
                                    System.IO.DirectoryInfo di = new System.IO.DirectoryInfo(dir);
                                    System.IO.FileInfo[] files = di.GetFiles("*.xml");
                                    foreach (System.IO.FileInfo file in files)
                                        //If not found any where
                                        if (Array.Find(collection, delegate(Parameter x) { return (x.Name.ToLower() == System.IO.Path.GetFileNameWithoutExtension(file.Name).ToLower()); }) == null)
                                        {
                                            //Delete the file
                                            file.Delete();
                                            // The group folder is removed as soon as it is empty;
                                            // SafeCreateDirectory below recreates it if there is
                                            // still something to export.
                                            SafeDeleteEmptyDirectory(file.DirectoryName);
                                        }
                                }
                            }

                            //Export data
                            if (collection.Length > 0)
                            {
                                // A set with no local modules writes nothing.
                                SafeCreateDirectory(dir);
                                if (ParameterFileExporter.ExportXML(collection, dir, GlobalSettings.XMLAttributesInline, GlobalSettings.XMLAttributesFlags, null, progress) == false)
                                    if (progress != null)
                                        progress.UpdateProgress("Error: Fail to export to: " + dir, 0);
                            }
                        }
                    }
                }

                //save sensorData
                if (scenario.SensorData != null)
                {
                    // The simulator's crop settings are reset before the sensor data is written.
                    scenario.Simulator.ResetCropSettings(this);

                    string sp = scenario.FSPath;
                    if (path != null && sp != null)
                        sp = sp.Replace(ProjectRoot, path);
                    // The sensor data path gets the same root replacement as the XML directory.
                    scenario.SensorData.ToXMLFile(GetSensorDataFile(sp));
                }
            }
        }

        /// <summary>
        /// Depth-first save in place. A link and its whole subtree are skipped.
        /// </summary>
        private void SaveScenario(ProjectScenario scenario, IProgress progress)
        {
            if (scenario.ParameterScenario.IsLink == false)
            {
                SaveProjectScenario(scenario, progress);
                foreach (var s in scenario.Children)
                {
                    SaveScenario(s, progress);
                }
            }
        }

        /// <summary>
        /// Calls Save on every module in every group and logs each success. A failing module shows
        /// its message and the loop continues.
        /// </summary>
        private void SaveModuleInfo()
        {
            foreach (var allmodules in ModuleManager.Instance.AllModules.AllModules)
            {
                foreach (var module in allmodules)
                {
                    try
                    {
                        module.Save();
                        ChromatixMain.Log("Saving Module: " + module.ModuleName);
                    }
                    catch (Exception e)
                    {
                        MessageBox.Show(e.Message);
                    }
                }
            }
        }

        /// <summary>
        /// Save As variant. Unlike SaveScenario it does not skip link nodes and writes sets whether
        /// or not they were loaded.
        /// </summary>
        private void SaveAsScenario(ProjectScenario scenario, string path, IProgress progress)
        {
            //Save parameter scenario
            SaveAsProjectScenario(scenario, path, progress, false);
            foreach (var s in scenario.Children)
            {
                SaveAsScenario(s, path, progress);
            }
        }

        /// <summary>
        /// Tree first, then project info, which also saves modules, the project file, the settings
        /// store and the image pool. Finally the tree's modified flag is cleared.
        /// </summary>
        public void SaveProject(IProgress progress)
        {
            if (m_rootPrjScenario != null)
                SaveScenario(m_rootPrjScenario, progress);

            SaveProjectInfo();

            Modified = false;
        }

        public void SaveAsProject(string path, IProgress progress)
        {
            // The comparison uses full paths without trailing separators, ignoring case, so a
            // differently written path to the same folder saves in place.
            if (string.Equals(System.IO.Path.GetFullPath(path).TrimEnd(System.IO.Path.DirectorySeparatorChar, System.IO.Path.AltDirectorySeparatorChar),
                System.IO.Path.GetFullPath(ProjectRoot).TrimEnd(System.IO.Path.DirectorySeparatorChar, System.IO.Path.AltDirectorySeparatorChar),
                StringComparison.OrdinalIgnoreCase))
            {
                // Same folder written differently (case, trailing separator, relative form): save
                // in place.
                SaveProject(progress);
                return;
            }

            // The target is created if missing; a non-empty target is deleted entirely after
            // confirmation.
            SafeCreateDirectory(path);
            if (System.IO.Directory.Exists(path))
            {
                string[] files = System.IO.Directory.GetFiles(path);
                string[] dirs = System.IO.Directory.GetDirectories(path);

                if (files.Length > 0 || dirs.Length > 0)
                {
                    // Cancel returns before anything is deleted or written.
                    if (Message.Show("Project root folder is not empty.  Existing files will be deleted.  Otherwise, create a new folder.", "Warning", MessageButtonTypes.OKCancel, MessageType.Warning) == MessageResultType.Cancel)
                        return;
                    DirectoryInfo di = new DirectoryInfo(path);
                    {
                        // Attributes are reset to Normal on the folder and everything below it so
                        // read-only items do not block the recursive delete.
                        di.Attributes = FileAttributes.Normal;
                        foreach (var item in di.GetFileSystemInfos("*", SearchOption.AllDirectories))
                            item.Attributes = FileAttributes.Normal;
                        // Deletes the target folder itself. The copy of ProjectRoot that follows
                        // creates it again.
                        di.Delete(true);
                    }
                }
            }

            //Copy project settings folder
            CopyDirectory(ProjectRoot, path, true);

            //Save tree
            if (m_rootPrjScenario != null)
            {
                // Writes every scenario of the tree into the copied structure, with paths
                // rewritten from ProjectRoot to path. ProjectRoot itself is not changed, so later
                // saves go to the original folder.
                SaveAsScenario(m_rootPrjScenario, path, progress);
            }

            // The project file goes to path. SaveProjectFile also saves the settings store, which
            // keeps its own file name.
            SaveProjectInfo(path);
        }

        /// <summary>
        /// Uses the last path segment. xsd, xml and simulation folders (any case) are rejected; any
        /// other name is accepted, with the prefix stripped. Example: ...\Scenario.Sensor.0 gives
        /// "Sensor.0" and sets m_addScenarioString.
        /// </summary>
        private bool PathToName(string path, out string thisName)
        {
            bool result = false;
            string[] spath = path.Split(System.IO.Path.DirectorySeparatorChar);
            string name = spath[spath.Length - 1];
            thisName = null;

            //Ignore command folders
            if (name.ToLower() != "xsd" && name.ToLower() != "xml" && name.ToLower() != "simulation")
            {
                // FSToScenraioName returns a non-null string for a non-null name, so the result is
                // true for every folder not rejected above.
                thisName = FSToScenraioName(name);
                if (thisName != null)
                    result = true;
            }

            return result;
        }

        /// <summary>
        /// Ends the session: the project is unloaded.
        /// </summary>
        public void Terminate()
        {
            UnloadProject();
        }

        /// <summary>
        /// Unloads the scenario tree and releases the parameter configuration. The root reference
        /// is kept, so Modified and saves still see the tree.
        /// </summary>
        public void UnloadProject()
        {
            if (m_rootPrjScenario != null)
                m_rootPrjScenario.UnloadScenario();
            if (m_parameterConfig != null)
            {
                m_parameterConfig.Unload();
                m_parameterConfig = null;
            }
        }

        public bool LoadProject(string prjRoot, IChromatixService service)
        {
            bool result = false;
            // Cleared first so a missing folder leaves the project with no root.
            ProjectRoot = null;

            if (System.IO.Directory.Exists(prjRoot))
            {
                // The setter builds a ParameterConfig with the ISP name read from the folder; it
                // is replaced on the next line with no ISP name.
                ProjectRoot = prjRoot;
                //Init parameter configuration for validation of project scenario
                m_parameterConfig = new ParameterConfig(prjRoot, null);
                // True only if project.txt exists, was read, and LoadProjectInfo found an ISP
                // name.
                result = ReadValueFromFile();

                if (result)
                {
                    m_ImagePool = ChromatixFramework.ImagePool.ImagePoolManager.GetInstance(ProjectRoot);

                    // The parameter tree is loaded with the service as context, validating files
                    // when GlobalSettings asks for it.
                    ParameterScenario scenario = ParameterTreeStore.LoadParameterTree(ProjectRoot, service, null, GlobalSettings.ValidateFiles);
                    if (scenario != null)
                    {
                        // The service is passed as the progress sink. The call also sets
                        // m_rootPrjScenario.
                        LoadProjectScenario(null, scenario, service);

                        if (m_rootPrjScenario != null)
                        {
                            // The saved name is a full name (SaveProjectInfo writes FullName). If
                            // no scenario matches, the root is used.
                            CurrentProjectScenario = m_rootPrjScenario.GetScenario(m_strCurrentProjectScenarioName);
                            if (m_currPrjScenario == null)
                                CurrentProjectScenario = m_rootPrjScenario;

                            //Check link integrity
                            ParameterScenario[] links = m_rootPrjScenario.ParameterScenario.GetUnresolvedLinks();
                            // Unresolved links are only reported; loading still succeeds.
                            if (links != null && links.Length > 0)
                            {
                                string msg = "Project contains unresolved links.  Please add the following Scenario nodes, or remove the links to these nodes using the Scenario Editor:";
                                foreach (ParameterScenario pScenario in links)
                                    msg += "\n" + pScenario.NodePath + "|" + pScenario.FullName;
                                Message.Show(msg);
                            }

                            //Show errors
                            ErrorList errors = m_rootPrjScenario.ParameterScenario.AllErrors;
                            if (errors.Count > 0)
                            {
                                Application.Current.Dispatcher.Invoke(new Action(() =>
                                {
                                    // Shown non-modally on the UI thread so loading returns while
                                    // the window stays open.
                                    m_errorWindow = new ParameterErrorWindow(errors);
                                    m_errorWindow.Show();
                                }));
                            }
                        }
                        else
                            result = false;
                    }
                    else
                        result = false;

                }
                else
                    result = false;
            }
            //It is possible that when loading data, it will mark modified, but
            //the data hasnt changed. So reset modified to false
            Modified = false;

            // Restore points are indexed only after a successful load.
            if (result)
                LoadRestorePointInfo();

            return result;
        }



        #endregion

        /// <summary>
        /// When converting string, if empty string, return "null" string
        /// </summary>
        /// <param name="str">the string to be converted</param>
        /// <returns></returns>
        string nullToString(string str)
        {
            // Empty and null both become the text "null", so a missing key part and a part
            // literally named "null" give the same key.
            if (str == null || str == "")
                return "null";

            return str;
        }


        #region Generic DataStore functions
        /// <summary>
        /// Null when no settings store exists.
        /// </summary>
        public string[] GetCategories(string scenario, string pipeline, string module)
        {
            return m_valueStore?.GetCategories(scenario, pipeline, module);
        }

        public NameValuePairCollection<object> GetValues(string scenario, string pipeline, string module, string category)
        {
            return m_valueStore?.GetValues(scenario, pipeline, module, category);
        }

        /// <summary>
        /// Reads the settings store first. If it lacks the value, the project file is tried with
        /// category as region and pipeline as set name, under the current scenario rather than the
        /// scenario argument. A value found there is converted and written into the store, so later
        /// reads come from the store.
        /// </summary>
        public T GetValue<T>(string scenario, string pipeline, string module, string category, string name, T defaultValue)
        {
            T result = defaultValue;

            if (m_valueStore != null)
            {
                if (m_valueStore.ValueExists(scenario, pipeline, module, category, name))
                {
                    result = m_valueStore.GetValue<T>(scenario, pipeline, module, category, name, defaultValue);
                }
                else
                {
                    string str;
                    if (GetProjectFileValue(module, category, pipeline, name, out str))
                    {
                        // Convert uses defaultValue as its fallback, so defaultValue decides the
                        // result type.
                        result = Utilities.Convert(str, defaultValue);
                        // This copy into the store changes the store's modified flag, which the
                        // Modified property reports.
                        SetValue<T>(scenario, pipeline, module, category, name, result);
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// False without a settings store; nothing is stored then.
        /// </summary>
        public bool SetValue<T>(string scenario, string pipeline, string module, string category, string name, T value)
        {
            return m_valueStore != null ? m_valueStore.SetValue<T>(scenario, pipeline, module, category, name, value) : false;
        }

        /// <summary>
        /// This and the array accessors below forward straight to m_valueStore and need a settings
        /// store to exist.
        /// </summary>
        public bool ValueExists(string scenario, string pipeline, string module, string category, string name)
        {
            return m_valueStore.ValueExists(scenario, pipeline, module, category, name);
        }

        //--------------------------------------// Array functions

        public int GetCount(string scenario, string pipeline, string module, string category, string name)
        {
            return m_valueStore.GetCount(scenario, pipeline, module, category, name);
        }

        public object[] GetValueArray(string scenario, string pipeline, string module, string category, string name)
        {
            return m_valueStore.GetValueArray(scenario, pipeline, module, category, name);
        }

        public T[] GetValueArray<T>(string scenario, string pipeline, string module, string category, string name)
        {
            return m_valueStore.GetValueArray<T>(scenario, pipeline, module, category, name);
        }

        public bool SetValueArray(string scenario, string pipeline, string module, string category, string name, object[] values)
        {
            return m_valueStore.SetValueArray(scenario, pipeline, module, category, name, values);
        }

        public bool SetValueArray<T>(string scenario, string pipeline, string module, string category, string name, T[] values)
        {
            return m_valueStore.SetValueArray<T>(scenario, pipeline, module, category, name, values);
        }

        public bool SetValueArray<T>(string scenario, string pipeline, string module, string category, string name, List<T> values)
        {
            return m_valueStore.SetValueArray<T>(scenario, pipeline, module, category, name, values);
        }

        /// <summary>
        /// These descriptive properties report the settings store created by CreateProject or
        /// LoadProjectInfo.
        /// </summary>
        public string FileName
        {
            get
            {
                return m_valueStore.FileName;
            }
        }
        public string Scenario
        {
            get
            {
                return m_valueStore.Scenario;
            }
        }
        public string Pipeline
        {
            get
            {
                return m_valueStore.Pipeline;
            }
        }
        public string Module
        {
            get
            {
                return m_valueStore.Module;
            }
        }
        public string Name
        {
            get
            {
                return m_valueStore.Name;
            }
        }
        public DateTimeOffset Date
        {
            get
            {
                return m_valueStore.Date;
            }
        }
        public bool IsGlobal
        {
            get
            {
                return m_valueStore.IsGlobal;
            }
        }
        public bool VSModified
        {
            get
            {
                return m_valueStore.VSModified;
            }
        }
        #endregion

        #region Generic prjDataSet functions for reading values

        /*
         string, int, uint, float
         List<string>, List<int>, List<uint>, List<float>
        */

        #region Individual Methods

        private void SetProjectFileValue(string modulename, string regionpath, string setname, string key, string val)
        {
            // A null value stores nothing. The key is current scenario name, module, region, set
            // and key joined by "~". E.g. current scenario Preview, module awb, no region, set
            // Video, key gain gives "Preview~awb~null~Video~gain". With no current scenario the
            // key starts with "~".
            if (val == null)
                return;

            string strKey = string.Join (strDictionarySeperator, new string[] {
                CurrentProjectScenarioName, nullToString(modulename), nullToString(regionpath), nullToString(setname), nullToString(key) });

            m_prjDataSet.SetValue(strKey, val);
        }

        /// <summary>
        /// Uses the same key rule as the setter, so reads find only entries written while a
        /// scenario of the same name was current.
        /// </summary>
        private bool GetProjectFileValue(string modulename, string regionpath, string setname, string key, out string val)
        {
            string strKey = string.Join (strDictionarySeperator, new string[] {
                CurrentProjectScenarioName, nullToString(modulename), nullToString(regionpath), nullToString(setname), nullToString(key) });

            bool result = false;

            if (m_prjDataSet.Contains(strKey))
            {
                val = m_prjDataSet[strKey].Value;
                result = true;
            }
            else
                val = null;

            return result;
        }

        /// <summary>
        /// Numbers are stored as their ToString text and read back with Parse in the current
        /// culture.
        /// </summary>
        private void SetProjectFileValue(string modulename, string regionpath, string setname, string key, int val)
        {
            SetProjectFileValue(modulename, regionpath, setname, key, val.ToString());
        }

        private bool GetProjectFileValue(string modulename, string regionpath, string setname, string key, out int val)
        {
            val = 0;

            string str;
            bool result = GetProjectFileValue(modulename, regionpath, setname, key, out str);

            // Parse throws on text that is not a valid number, instead of returning false.
            if (result)
                val = int.Parse(str);

            return result;
        }

        private void SetProjectFileValue(string modulename, string regionpath, string setname, string key, uint val)
        {
            SetProjectFileValue(modulename, regionpath, setname, key, val.ToString());
        }

        private bool GetProjectFileValue(string modulename, string regionpath, string setname, string key, out uint val)
        {
            val = 0;

            string str;
            bool result = GetProjectFileValue(modulename, regionpath, setname, key, out str);

            if (result)
                val = uint.Parse(str);

            return result;
        }
        private void SetProjectFileValue(string modulename, string regionpath, string setname, string key, float val)
        {
            SetProjectFileValue(modulename, regionpath, setname, key, val.ToString());
        }
        private bool GetProjectFileValue(string modulename, string regionpath, string setname, string key, out float val)
        {
            val = 0;

            string str;
            bool result = GetProjectFileValue(modulename, regionpath, setname, key, out str);

            if (result)
                val = float.Parse(str);

            return result;
        }

        /// <summary>
        /// List elements are joined with "~", e.g. ["a","b"] is stored as "a~b"; an empty list
        /// stores an empty string.
        /// </summary>
        private void SetProjectFileValue(string modulename, string regionpath, string setname, string key, List<string> val)
        {
            if (val == null)
                return;

            string strKey = string.Join (strDictionarySeperator, new string[] {
                CurrentProjectScenarioName, nullToString(modulename), nullToString(regionpath), nullToString(setname), nullToString(key) });

            System.Text.StringBuilder str = new System.Text.StringBuilder();
            str.Append(string.Join(strDictionarySeperator, val));

            m_prjDataSet.SetValue(strKey, str.ToString());
        }

        /// <summary>
        /// Splits on "~" and drops empty parts, so a stored empty string gives an empty list and
        /// true. A missing key gives null and false.
        /// </summary>
        private bool GetProjectFileValue(string modulename, string regionpath, string setname, string key, out List<string> val)
        {
            string strKey = string.Join (strDictionarySeperator, new string[] {
                CurrentProjectScenarioName, nullToString(modulename), nullToString(regionpath), nullToString(setname), nullToString(key) });

            bool result = false;

            val = new List<string>();
            if (m_prjDataSet.Contains(strKey))
            {
                string[] split = m_prjDataSet[strKey].Value.Split(new string[] { strDictionarySeperator }, StringSplitOptions.RemoveEmptyEntries);
                foreach (string s in split)
                    val.Add(s);
                result = true;
            }
            else
                val = null;

            return result;
        }

        /// <summary>
        /// Converted to strings and stored with the string list overload.
        /// </summary>
        private void SetProjectFileValue(string modulename, string regionpath, string setname, string key, List<int> vals)
        {
            List<string> strnew = new List<string>();
            foreach (int v in vals)
            {
                strnew.Add(v.ToString());
            }
            SetProjectFileValue(modulename, regionpath, setname, key, strnew);
        }
        /// <summary>
        /// On success each element is parsed with int.Parse, which throws on bad text. On a missing
        /// key the list stays empty and false is returned.
        /// </summary>
        private bool GetProjectFileValue(string modulename, string regionpath, string setname, string key, out List<int> vals)
        {
            List<string> strvals;
            bool result = false;
            vals = new List<int>();

            result = GetProjectFileValue(modulename, regionpath, setname, key, out strvals);
            if (result)
            {
                foreach (string s in strvals)
                    vals.Add(int.Parse(s));
            }

            return result;
        }

        /// <summary>
        /// Elements are written through an int cast and read back with uint.Parse.
        /// </summary>
        private void SetProjectFileValue(string modulename, string regionpath, string setname, string key, List<uint> vals)
        {
            List<string> strnew = new List<string>();
            foreach (uint v in vals)
            {
                strnew.Add(((int)v).ToString());
            }
            SetProjectFileValue(modulename, regionpath, setname, key, strnew);
        }
        private bool GetProjectFileValue(string modulename, string regionpath, string setname, string key, out List<uint> vals)
        {
            List<string> strvals;
            bool result = false;
            vals = new List<uint>();

            result = GetProjectFileValue(modulename, regionpath, setname, key, out strvals);
            if (result)
            {
                foreach (string s in strvals)
                    vals.Add(uint.Parse(s));
            }

            return result;
        }

        /// <summary>
        /// Floats use the current culture's text form both when written and when read.
        /// </summary>
        private void SetProjectFileValue(string modulename, string regionpath, string setname, string key, List<float> vals)
        {
            List<string> strnew = new List<string>();
            foreach (float v in vals)
            {
                strnew.Add(v.ToString());
            }
            SetProjectFileValue(modulename, regionpath, setname, key, strnew);
        }
        private bool GetProjectFileValue(string modulename, string regionpath, string setname, string key, out List<float> vals)
        {
            List<string> strvals;
            bool result = false;
            vals = new List<float>();

            result = GetProjectFileValue(modulename, regionpath, setname, key, out strvals);
            if (result)
            {
                foreach (string s in strvals)
                    vals.Add(float.Parse(s));
            }

            return result;
        }
        #endregion

        /*
         * For storage of special values.
         */

        private void SetProjectFileValue(string value, string key)
        {
            // Special values use the plain key with no scenario prefix, e.g. "ISPName". A null
            // value leaves any existing entry untouched.
            if (value != null)
                m_prjDataSet.SetValue(key, value);
        }

        /// <summary>
        /// Null for a missing key, which LoadProjectInfo treats as "keep the current setting".
        /// </summary>
        private string GetProjectFileValue(string key)
        {
            if (m_prjDataSet.Contains(key))
                return m_prjDataSet[key].Value;
            return null;
        }

        #endregion

        #region Read / Write Parameter File

        /// <summary>
        /// Saves only settings in the project file
        /// </summary>
        /// <param name="path">If null, uses project root path.  Otherwise use specified path.</param>
        private void SaveProjectFile(string path = null)
        {
            // Rewrites project.txt in path (or ProjectRoot) with every entry as key=value.
            // GetProjectFile gives null when that folder is missing, and the StreamWriter
            // constructor then throws.
            StreamWriter outstream = null;
            outstream = new StreamWriter(GetProjectFile(path));
            foreach (NameValuePair<string> prjData in m_prjDataSet)
            {
                outstream.WriteLine("{0}={1}", prjData.Key, prjData.Value);
            }
            outstream.Close();
            // The settings store is saved together with the project file.
            m_valueStore?.Save();
        }

        private void SaveImagePoolData()
        {
            if (m_ImagePool != null)
            {
                // The image pool is stored through StoreToXML, called with an empty string.
                m_ImagePool.StoreToXML("");
            }
        }

        /// <summary>
        /// Merges project.txt into m_prjDataSet and then applies it through LoadProjectInfo. A
        /// missing file returns false without calling LoadProjectInfo.
        /// </summary>
        private bool ReadValueFromFile()
        {
            bool result = false;

            string filePath = GetProjectFile();
            if (File.Exists(filePath))
            {
                StreamReader instream = new StreamReader(filePath);
                if (instream != null)
                {
                    try
                    {
                        string inLine = instream.ReadLine();
                        string[] tokens = null;
                        while (inLine != null)
                        {
                            // A line must split into exactly two parts; lines without "=", or with
                            // "=" inside the value, are skipped.
                            tokens = inLine.Split('=');
                            if (tokens.Length == 2)
                                m_prjDataSet.SetValue(tokens[0], tokens[1]);

                            inLine = instream.ReadLine();
                        }
                        instream.Close();
                        result = true;
                    }
                    catch (Exception e)
                    {
                        // A read error is shown, and result stays false.
                        Message.Show(e.Message);
                    }
                }
                // Runs even after a read error, so any entries already read are applied.
                if (LoadProjectInfo() == false)
                {
                    ChromatixMain.Log("Error, there are issues on reading data from project file, " + filePath);
                    Message.Show("There are issues on reading data from project file, " + filePath);
                    result = false;
                }
            }

            return result;
        }

        /// <summary>
        /// Applies project-file entries: target, ISP (required; the setter pushes it into the
        /// config), current scenario name, sensor type and settings. Then it opens settings.xml, or
        /// makes a new store when the file is missing or invalid.
        /// </summary>
        private bool LoadProjectInfo()
        {
            string sensor = null;
            TargetName = GetProjectFileValue("TargetName");
            ISPName = GetProjectFileValue("ISPName");
            sensor = GetProjectFileValue("SensorType");
            if (string.IsNullOrEmpty(m_ispName))
            {
                ChromatixMain.Log("Error: ISPName is null.");
                return false;
            }

            m_strCurrentProjectScenarioName = GetProjectFileValue("CurrentProjectScenarioName");
            if (sensor != null)
                m_sensorType = sensor;

            string xmlattr = GetProjectFileValue("XMLAttribute");
            string mfnrEnable = GetProjectFileValue("MFNREnable");
            string mfnrNumFrames = GetProjectFileValue("MFNRNumFrames");
            string videoNumFrames = GetProjectFileValue("VideoNumFrames");
            string useCustomTriggers = GetProjectFileValue("UseCustomTriggers");
            string generateMeta = GetProjectFileValue("GenerateMeta");
            string disablePresetWarning = GetProjectFileValue("DisablePresetWarning");
            string disableParmOutSync = GetProjectFileValue("DisableParameterOutOfSyncWarning");
            string parameterParser = GetProjectFileValue("ParameterParser");

            // Each setting is overwritten only when its stored text is non-blank; Convert keeps
            // the current value if the text does not convert.
            if (!string.IsNullOrWhiteSpace(mfnrEnable))
                Settings.MFNREnable = Utilities.Convert(mfnrEnable, Settings.MFNREnable);
            if (!string.IsNullOrWhiteSpace(mfnrNumFrames))
                Settings.MFNRNumFrames = Utilities.Convert(mfnrNumFrames, Settings.MFNRNumFrames);
            if (!string.IsNullOrWhiteSpace(videoNumFrames))
                Settings.VideoNumFrames = Utilities.Convert(videoNumFrames, Settings.VideoNumFrames);
            if (!string.IsNullOrWhiteSpace(useCustomTriggers))
                Settings.UseCustomTriggers = Utilities.Convert(useCustomTriggers, Settings.UseCustomTriggers);
            if (!string.IsNullOrWhiteSpace(generateMeta))
                Settings.GenerateMeta = Utilities.Convert(generateMeta, Settings.GenerateMeta);
            if (!string.IsNullOrWhiteSpace(disablePresetWarning))
                Settings.DisablePresetWarning = Utilities.Convert(disablePresetWarning, Settings.DisablePresetWarning);
            if (!string.IsNullOrWhiteSpace(disableParmOutSync))
                Settings.DisableParameterOutOfSyncWarning = Utilities.Convert(disableParmOutSync, Settings.DisableParameterOutOfSyncWarning);
            if (!string.IsNullOrWhiteSpace(parameterParser))
                Settings.ParameterParser = parameterParser;

            string file = GetSettingsFile(null);
            // A valid settings file is loaded; otherwise a new empty store named "settings" is
            // made in the project root.
            if (File.Exists(file) && ValueStore.IsValid(file))
                m_valueStore = new ValueStore(file, false, false);
            else
                m_valueStore = new ValueStore(null, null, null, strSettingsName, ProjectRoot, true, false);

            return true;
        }

        /// <summary>
        /// Looks up src's current scenario by full name in dest's tree. A missing match leaves dest
        /// with no current scenario, which SaveProjectInfo then dereferences.
        /// </summary>
        private static void CopyProjectInfo(Project dest, Project src)
        {
            dest.CurrentProjectScenario = dest.RootProjectScenario.GetScenario(src.CurrentProjectScenario.FullName);
            dest.m_sensorType = src.m_sensorType;

            // dest's entries are replaced wholesale with copies of src's, including src's
            // composite keys.
            dest.m_prjDataSet.Clear();
            dest.m_prjDataSet.Add(src.m_prjDataSet);
        }

        /// <summary>
        /// Refreshes the fixed keys from current state, optionally saves every module, then writes
        /// the project file and settings store and stores the image pool. A current scenario is
        /// required.
        /// </summary>
        public void SaveProjectInfo(string path = null, bool saveModuleInfo = true)
        {
            SetProjectFileValue(m_targetName, "TargetName");
            SetProjectFileValue(m_ispName, "ISPName");
            // Stores the full name, which LoadProject passes to GetScenario.
            SetProjectFileValue(CurrentProjectScenario.FullName, "CurrentProjectScenarioName");
            SetProjectFileValue(string.IsNullOrWhiteSpace(m_sensorType) ? "Bayer" : m_sensorType, "SensorType");
            SetProjectFileValue(Settings.MFNREnable.ToString(), "MFNREnable");
            SetProjectFileValue(Settings.MFNRNumFrames.ToString(), "MFNRNumFrames");
            SetProjectFileValue(Settings.VideoNumFrames.ToString(), "VideoNumFrames");
            SetProjectFileValue(Settings.UseCustomTriggers.ToString(), "UseCustomTriggers");
            SetProjectFileValue(Settings.GenerateMeta.ToString(), "GenerateMeta");
            SetProjectFileValue(Settings.DisablePresetWarning.ToString(), "DisablePresetWarning");
            SetProjectFileValue(Settings.DisableParameterOutOfSyncWarning.ToString(), "DisableParameterOutOfSyncWarning");
            SetProjectFileValue(Settings.ParameterParser, "ParameterParser");
            if (saveModuleInfo)
                SaveModuleInfo();
            SaveProjectFile(path);
            SaveImagePoolData();
        }

        public void UpdateCurrentProjectScenarioToFile()
        {
            // Updates only the current scenario entry and rewrites project.txt and the settings
            // store, skipping module and image pool saves.
            SetProjectFileValue(CurrentProjectScenario.FullName, "CurrentProjectScenarioName");
            SaveProjectFile();
        }
        #endregion

        #region File Management

        /// <summary>
        /// e.g. "Default" becomes "Scenario.Default".
        /// </summary>
        string ScenarioToFSName(string prjScenarioName)
        {
            return strProjectScenario + prjScenarioName;
        }

        /// <summary>
        /// Strips the prefix when present, e.g. "Scenario.Sensor.0" gives "Sensor.0". Any stripped
        /// name other than Default (ignoring case) sets m_addScenarioString. Names without the
        /// prefix come back unchanged.
        /// </summary>
        string FSToScenraioName(string name)
        {
            string result = name;
            if (name.Trim().StartsWith(strProjectScenario))
            {
                result = name.Substring(strProjectScenario.Length, name.Length - strProjectScenario.Length);
                if (string.Compare(result, strDefaultProjectScenarioName, true) != 0)
                    m_addScenarioString = true;
            }
            return result;
        }

        /// <summary>
        /// Creates directory for the scenario
        /// </summary>
        /// <param name="prjScenarioName"></param>
        /// <param name="scenario">if null create in project root, otherwise create in scenario folder</param>
        /// <param name="isLink">if isLink, dont create subdirectories</param>
        /// <returns></returns>
        public string CreateProjectScenarioDirectory(string prjScenarioName, ProjectScenario scenario, bool isLink)
        {
            // Builds and creates a scenario's folder. Children go under the parent's FSPath, roots
            // under ProjectRoot. A link gets only a path ending ".csl" and no folders. A child
            // node gets Simulation and XML subfolders; a root gets only XML. Example:
            // "Usecase.Video" under ...\Scenario.Default gives ...\Scenario.Default\Usecase.Video.
            string path = null;

            string prjScenarioFSName = prjScenarioName;

            // The prefix is added once any prefixed non-default folder has been seen, and always
            // for Default.
            if (m_addScenarioString || string.Compare(prjScenarioName, strDefaultProjectScenarioName, true) == 0)
                prjScenarioFSName = ScenarioToFSName(prjScenarioName);

            if (scenario != null)
            {
                if (scenario.FSPath != null)
                    path = System.IO.Path.Combine(scenario.FSPath, prjScenarioFSName);
                if (isLink)
                    path += ".csl";
                else
                    SafeCreateDirectory(System.IO.Path.Combine(path, strSimulation));
            }
            else
                path = System.IO.Path.Combine(ProjectRoot, prjScenarioFSName);

            if (!isLink)
                SafeCreateDirectory(System.IO.Path.Combine(path, strXML));

            return path;
        }

        /// <summary>
        /// A link is a single file, so it is deleted as a file; a node's folder is deleted
        /// recursively, which takes its child scenario folders too.
        /// </summary>
        public void DeleteProjectScenarioDirectory(ProjectScenario scenario)
        {
            string dir = scenario.FSPath;

            if (scenario.ParameterScenario.IsLink)
                SafeDeleteFile(dir);
            else
                SafeDeleteDirectory(dir);
        }

        /// <summary>
        /// Empties every folder named Simulation anywhere under the project root, keeping the
        /// folders themselves.
        /// </summary>
        public void DeleteSimulationData()
        {
            var paths = Directory.GetDirectories(ProjectRoot, strSimulation, System.IO.SearchOption.AllDirectories);
            foreach (var path in paths)
            {
                SafeDeleteFilesAndDirectories(path);
            }
        }

        private string GetProjectFile()
        {
            return GetProjectFile(null);
        }

        /// <summary>
        /// Uses path when given, else ProjectRoot; null when that folder does not exist.
        /// </summary>
        private string GetProjectFile(string path)
        {
            string ppath = ProjectRoot;

            if (path != null)
                ppath = path;

            if (System.IO.Directory.Exists(ppath))
                return System.IO.Path.Combine(ppath, strProjectFile);
            
            return null;
        }

        private string GetSettingsFile(string path)
        {
            string ppath = ProjectRoot;

            if (path != null)
                ppath = path;

            if (System.IO.Directory.Exists(ppath))
                return System.IO.Path.Combine(ppath, strSettingsName + ".xml");

            return null;
        }

        /// <summary>
        /// Null when the scenario folder does not exist. The XML name is the default and the only
        /// one written.
        /// </summary>
        public string GetSensorDataFile(string scenarioPath, bool xml = true)
        {
            if (System.IO.Directory.Exists(scenarioPath))
            {
                if (!xml)
                    return System.IO.Path.Combine(scenarioPath, strSensorDataFile);
                else
                    return System.IO.Path.Combine(scenarioPath, strSensorDataXMLFile);
            }
            
            return null;
        }

        private string GetPipelineFile(string scenarioPath)
        {
            if (System.IO.Directory.Exists(scenarioPath))
                return System.IO.Path.Combine(scenarioPath, strPipelineFile);

            return null;
        }

        /// <summary>
        /// Null for a null scenario or a missing folder; link scenarios do not resolve to a folder.
        /// </summary>
        public string GetXMLDirectory(ProjectScenario scenario)
        {
            if (scenario != null && System.IO.Directory.Exists(scenario.FSPath))
                return System.IO.Path.Combine(scenario.FSPath, strXML);

            return null;
        }

        public string GetXMLDirectory(string scenarioPath)
        {
            if (System.IO.Directory.Exists(scenarioPath))
                return System.IO.Path.Combine(scenarioPath, strXML);
            
            return null;
        }

        /// <summary>
        /// Default value is ProjectRoot + /Simulation
        /// </summary>
        /// <returns></returns>
        public string DefaultSimulationFolder()
        {
            // Both parts of Path.Combine must be non-null, so this needs ProjectRoot to be set.
            return System.IO.Path.Combine(ProjectRoot, strSimulation);
        }

        /// <summary>
        /// Creates the directory if it does not exist
        /// </summary>
        /// <returns></returns>
        public string GetCurrentScenarioSimulationDirectory(ProjectScenario scenario = null)
        {
            if (scenario == null)
                scenario = CurrentProjectScenario;

            string path = DefaultSimulationFolder();

            if (scenario != null)
            {
                // Every scenario whose name contains MFNR shares one folder, so MFNRBlend and
                // MFNRPostFilter both use Simulation\MFNR. Other scenarios use their own name.
                if (scenario.Name.Contains("MFNR"))
                    path = System.IO.Path.Combine(path, "MFNR");
                else
                    path = System.IO.Path.Combine(path, scenario.Name);

                if (!System.IO.Directory.Exists(path))
                {
                    try
                    {
                        // A creation failure is shown, and the path is still returned.
                        System.IO.Directory.CreateDirectory(path);
                    }
                    catch (Exception e)
                    {
                        MessageBox.Show(e.Message);
                    }
                }
            }
            return path;
        }

        /// <summary>
        /// Creates the directory if it does not exist
        /// </summary>
        /// <returns></returns>
        public string GetCurrentScenarioSimulationXMLDirectory(ProjectScenario scenario = null)
        {
            // The XML subfolder of the scenario simulation folder, created when missing; failures
            // are only shown.
            string path = System.IO.Path.Combine(GetCurrentScenarioSimulationDirectory(scenario), strXML);

            if (!System.IO.Directory.Exists(path))
            {
                try
                {
                    System.IO.Directory.CreateDirectory(path);
                }
                catch (Exception e)
                {
                    MessageBox.Show(e.Message);
                }
            }

            return path;
        }

        /// <summary>
        /// A null path or existing folder does nothing; creation errors propagate to the caller.
        /// </summary>
        private void SafeCreateDirectory(string path)
        {
            if (path != null && System.IO.Directory.Exists(path) == false)
                System.IO.Directory.CreateDirectory(path);
        }

        private void SafeDeleteDirectory(string path)
        {
            if (path != null && System.IO.Directory.Exists(path))
            {
                try
                {
                    // Recursive delete. Any failure is ignored and may leave part of the folder.
                    System.IO.Directory.Delete(path, true);
                }
                catch { }
            }
        }

        private void SafeDeleteEmptyDirectory(string path)
        {
            if (path != null && System.IO.Directory.Exists(path))
            {
                string[] dirs = System.IO.Directory.GetDirectories(path);
                string[] files = System.IO.Directory.GetFiles(path);
                // Only a folder with no files and no subfolders is removed.
                if (dirs.Length == 0 && files.Length == 0)
                {
                    try
                    {
                        System.IO.Directory.Delete(path, false);
                    }
                    catch { }
                }
            }
        }

        private void SafeDeleteFile(string path)
        {
            if (path != null && System.IO.File.Exists(path))
            {
                // Unlike the directory helpers, deletion errors propagate.
                System.IO.File.Delete(path);
            }
        }

        /// <summary>
        /// Empties path but keeps it. The first failure stops the rest and is shown to the user.
        /// </summary>
        private void SafeDeleteFilesAndDirectories(string path)
        {
            System.IO.DirectoryInfo di = new System.IO.DirectoryInfo(path);

            try
            {
                foreach(System.IO.FileInfo file in di.GetFiles())
                {
                    file.Delete();
                }
                foreach(System.IO.DirectoryInfo dir in di.GetDirectories())
                {
                    dir.Delete(true);
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
        }

        #region Xsd and Xml Management

        private void CopyXSD(string sourceDir, string destDir)
        {
            // The *.xsd filter applies to the top folder only. Subfolders are copied through the
            // recursive call, which uses the default ALL filter.
            CopyDirectory(sourceDir, destDir, true, (int)FILETYPE.XSD);
        }

        /// <summary>
        /// Copies files matching the filter from the source top folder, overwriting existing ones,
        /// then recurses into subfolders when asked. A missing source throws.
        /// </summary>
        private static void CopyDirectory(string sourceDirName, string destDirName, bool copySubDirs, int fileType = (int)FILETYPE.ALL)
        {
            // Get the subdirectories for the specified directory.
            DirectoryInfo dir = new DirectoryInfo(sourceDirName);
            if (!dir.Exists)
            {
                throw new DirectoryNotFoundException(
                    "Source directory does not exist or could not be found: " + sourceDirName);
            }

            DirectoryInfo[] dirs = dir.GetDirectories();
            // If the destination directory doesn't exist, create it.
            if (!Directory.Exists(destDirName))
            {
                Directory.CreateDirectory(destDirName);
            }

            // Get the files in the directory and copy them to the new location.
            string fileTypeString = "*";
            if (fileType == (int)FILETYPE.XSD)
            {
                fileTypeString = "*.xsd";
            }
            else if (fileType == (int)FILETYPE.XML)
            {
                fileTypeString = "*.xml";
            }

            foreach (FileInfo file in dir.GetFiles(fileTypeString, System.IO.SearchOption.TopDirectoryOnly))
            {
                string temppath = Path.Combine(destDirName, file.Name);
                if (File.Exists(temppath))
                {
                    // Existing target files are set to Normal so read-only copies can be
                    // overwritten.
                    File.SetAttributes(temppath, FileAttributes.Normal);
                }
                file.CopyTo(temppath, true);
            }

            // If copying subdirectories, copy them and their contents to new location.
            if (copySubDirs)
            {
                foreach (DirectoryInfo subdir in dirs)
                {
                    string temppath = Path.Combine(destDirName, subdir.Name);
                    CopyDirectory(subdir.FullName, temppath, copySubDirs);
                }
            }
        }

        /// <summary>
        /// Flat copy into destDir, created if needed, overwriting existing files after clearing
        /// their attributes.
        /// </summary>
        private void CopyFiles(string[] srcFiles, string destDir)
        {
            SafeCreateDirectory(destDir);
            string destPath = null;
            foreach (string file in srcFiles)
            {
                destPath = Path.Combine(destDir, System.IO.Path.GetFileName(file));
                if (File.Exists(destPath))
                    File.SetAttributes(destPath, FileAttributes.Normal);
                File.Copy(file, System.IO.Path.Combine(destDir, System.IO.Path.GetFileName(file)), true);
            }
        }
        #endregion
        #endregion

        #region Mode Management

        /// <summary>
        /// Adds a type node to the ModeTable list or increments its count
        /// </summary>
        /// <param name="level"></param>
        public void UpdateNode(ParameterConfig.EntryType level)
        {
            // Increments every node whose Mode matches; a new level is added with the count its
            // constructor gives.
            bool bFound = false;
            foreach (ParameterModeTypeNode node in m_levels)
            {
                if (node.Mode == level)
                {
                    bFound = true;
                    node.AddCount();
                }
            }
            if (bFound == false)
            {
                ParameterModeTypeNode node = new ParameterModeTypeNode(level);
                m_levels.Add(node);
            }
        }

        /// <summary>
        /// Removes a type node from ModeTable list
        /// </summary>
        /// <param name="level"></param>
        public void RemoveNode(ParameterConfig.EntryType level)
        {
            // Decrements the first matching node and removes it at zero. The break right after
            // Remove ends the foreach before the changed list is enumerated again.
            foreach (ParameterModeTypeNode node in m_levels)
            {
                if (node.Mode == level)
                {
                    node.DecCount();
                    if (node.Count == 0)
                        m_levels.Remove(node);
                    break;
                }
            }
        }


        #endregion
        #region --- getters and setters ---

        public string TargetName
        {
            get { return m_targetName; }
            set { m_targetName = value; }
        }

        public ParameterConfig ParameterConfig
        {
            get
            {
                return m_parameterConfig;
            }
        }

        /// <summary>
        /// Sensor data of the current scenario, which must be set.
        /// </summary>
        public SensorData SensorData
        {
            get
            {
                return CurrentProjectScenario.SensorData;
            }
        }

        public string SensorType
        {
            get
            {
                return m_sensorType;
            }
            set
            {
                m_sensorType = value;
            }
        }

        public string ProjectDirectory
        {
            get
            {
                return ProjectRoot;
            }
        }

        /// <summary>
        /// Local XSD folder path under the project root, whether or not it exists.
        /// </summary>
        public string XSDPath
        {
            get
            {
                return System.IO.Path.Combine(ProjectRoot, strXSD);
            }
        }

        /// <summary>
        /// Returns XSD Directory
        /// If the directory does not exist but the corresponding link file exists, then 
        /// returns the remote directory.
        /// If the project root does not exist, null is returned.
        /// </summary>
        /// <returns></returns>
        public string XSDDirectory
        {
            // Prefers a real XSD folder. Without one, a link file XSD.cxl is resolved relative to
            // ProjectRoot; without either, the local path is still returned.
            get
            {
                if (System.IO.Directory.Exists(ProjectRoot))
                {
                    string path = XSDPath;

                    if (!System.IO.Directory.Exists(path) && System.IO.File.Exists(path + ".cxl"))
                        path = Utilities.GetLinkFromFile(path + ".cxl", ProjectRoot);

                    return path;
                }

                return null;
            }
        }

        public string XMLPath
        {
            get
            {
                return System.IO.Path.Combine(ProjectRoot, strXML);
            }
        }

        /// <summary>
        /// Returns XML Directory
        /// If the directory does not exist but the corresponding link file exists, then 
        /// returns the remote directory.
        /// If the project root does not exist, null is returned.
        /// </summary>
        /// <returns></returns>
        public string XMLDirectory
        {
            // Same resolution as XSDDirectory, using XML and XML.cxl.
            get
            {
                if (System.IO.Directory.Exists(ProjectRoot))
                {
                    string path = XMLPath;

                    if (!System.IO.Directory.Exists(path) && System.IO.File.Exists(path + ".cxl"))
                        path = Utilities.GetLinkFromFile(path + ".cxl", ProjectRoot);

                    return path;
                }

                return null;
            }
        }

        public string PresetsPath
        {
            get
            {
                return System.IO.Path.Combine(ProjectRoot, strPresets);
            }
        }

        /// <summary>
        /// Returns Presets Directory
        /// If the directory does not exist but the corresponding link file exists, then 
        /// returns the remote directory.
        /// If the project root does not exist, null is returned.
        /// </summary>
        /// <returns></returns>
        public string PresetsDirectory
        {
            // Same resolution as XSDDirectory, using Presets and Presets.cxl.
            get
            {
                if (System.IO.Directory.Exists(ProjectRoot))
                {
                    string path = PresetsPath;

                    if (!System.IO.Directory.Exists(path) && System.IO.File.Exists(path + ".cxl"))
                        path = Utilities.GetLinkFromFile(path + ".cxl", ProjectRoot);

                    return path;
                }

                return null;
            }
        }

        public string RestorePointsDirectory
        {
            get
            {
                // The path is returned whether or not the RestorePoints folder exists; null only
                // when the project root is missing.
                if (System.IO.Directory.Exists(ProjectRoot))
                {
                    string path = System.IO.Path.Combine(ProjectRoot, "RestorePoints");

                    return path;
                }

                return null;
            }
        }

        /// <summary>
        /// Settings store for the project, used by the IValueStore members and saved with the
        /// project file.
        /// </summary>
        ValueStore m_valueStore;
        /// <summary>
        /// Index of restore point files, rebuilt from disk by LoadRestorePointInfo and changed in
        /// place by CreateRestorePoint and DeleteRestorePoint.
        /// </summary>
        List<ValueStoreInfo> m_restorePointInfo;

        private void LoadRestorePointInfo()
        {
            // Rebuilds the index from every .xml under RestorePoints, subfolders included. Files
            // whose ValueStoreInfo cannot be read are skipped.
            m_restorePointInfo.Clear();
            if (System.IO.Directory.Exists(RestorePointsDirectory))
            {
                string[] files = System.IO.Directory.GetFiles(RestorePointsDirectory, "*.xml", System.IO.SearchOption.AllDirectories);
                foreach (string file in files)
                {
                    try
                    {
                        m_restorePointInfo.Add(new ValueStoreInfo(file));
                    }
                    catch { }
                }
            }
        }

        public ValueStoreInfo[] GetRestorePointInfo(string scenario)
        {
            // All points recorded for the given scenario name, global and per-module alike.
            return m_restorePointInfo.FindAll(delegate(ValueStoreInfo x) { return x.Scenario == scenario; }).ToArray();
        }

        public ValueStoreInfo[] GetRestorePointInfo(string scenario, IChromatixModule module)
        {
            // Modules that are not ISP blocks and global points are matched under the None
            // pipeline name they are created with.
            string pipeline = ParameterConfig.SelectorGroup.None.ToString();
            List<ValueStoreInfo> list = new List<ValueStoreInfo>();
            if (module != null)
            {
                if (module is IISPBlockModule)
                    pipeline = (module as IISPBlockModule).Pipeline.ToString();
                // A module is matched by its own scenario name, module name and pipeline, so the
                // scenario argument is not used for it.
                list = m_restorePointInfo.FindAll(delegate(ValueStoreInfo x) { return x.Scenario == module.ScenarioFullName && x.Module == module.ModuleName && x.Pipeline == pipeline; });
            }
            else
                list = m_restorePointInfo.FindAll(delegate(ValueStoreInfo x) { return x.Scenario == scenario && x.Module == "Global" && x.Pipeline == pipeline; });

            return list.ToArray();
        }

        string ModuleName(IChromatixModule module)
        {
            // "Global" is the module name stored for whole-scenario restore points.
            return module != null ? module.ModuleName : "Global";
        }

        string ModuleScenarioName(IChromatixModule module)
        {
            return module != null ? module.ScenarioFullName : null;
        }

        /// <summary>
        /// Creates a restore point. Without a module, the whole scenario and its MFNR/MFSR sibling
        /// are saved into one store. With a module, only that module's parameter is saved, and only
        /// if it is local in its scenario. progress must be non-null. The new point is added to the
        /// index.
        /// </summary>
        public ValueStore CreateRestorePoint(ProjectScenario scenario, ParameterConfig.SelectorGroup pipeline, IChromatixModule module, string name, IProgress progress)
        {
            progress.UpdateProgress("Creating Restore Point: " + name, 0);

            // Scenario name comes from the module when one is given; the store file goes under
            // RestorePoints.
            ValueStore valueStore = new ValueStore(module == null ? scenario.FullName : module.ScenarioFullName, pipeline.ToString(), ModuleName(module), name, RestorePointsDirectory, false, false);
            if (module == null)
            {
                progress.UpdateProgress("Saving parameters for all modules", 0);
                if (scenario.ParameterScenario != null)
                {
                    scenario.ParameterScenario.SavePoint(valueStore, progress);
                    // Blend and PostFilter scenarios are saved together, so restoring either one
                    // restores both.
                    ProjectScenario sibling = GetScenarioSibling(scenario);
                    if (sibling != null && sibling.ParameterScenario != null)
                        sibling.ParameterScenario.SavePoint(valueStore, progress);
                }
            }
            else if (module.ModuleParameter != null)
            {
                // The module may belong to the sibling of the given scenario; the local lookup
                // then uses the sibling.
                if (module.ScenarioFullName != scenario.FullName)
                {
                    ProjectScenario sibling = GetScenarioSibling(scenario);
                    if (sibling != null && module.ScenarioFullName == sibling.FullName)
                        scenario = sibling;
                }
                // A module with no local copy saves nothing here, so the store has no category for
                // it. LoadRestorePoint treats that as "remove the local copy".
                if (scenario.ParameterScenario.FindLocal(module.ModuleParameter) != null)
                {
                    if (pipeline != ParameterConfig.SelectorGroup.None)
                        progress.UpdateProgress("Saving parameters for " + pipeline.ToString() + " Module: " + module.DisplayName, 0);
                    else
                        progress.UpdateProgress("Saving parameters for Module: " + module.DisplayName, 0);

                    progress.UpdateProgress("Saving parameters for Module: " + module.DisplayName, 0);
                    module.ModuleParameter.SavePoint(valueStore, module.ScenarioFullName, null, ModuleName(module), module.ModuleParameter.Name);
                }
            }

            // Indexed right away, so GetRestorePointInfo lists the new point without a reload.
            m_restorePointInfo.Add(valueStore.Info);

            return valueStore;
        }

        /// <summary>
        /// Loads a restore point file and applies it. A global point restores the scenario and its
        /// sibling. A module point restores the module's parameter, or removes its local copy when
        /// the file has no entry for it. Any exception ends the work; null is returned if the file
        /// could not be opened.
        /// </summary>
        public ValueStore LoadRestorePoint(string filename, ProjectScenario scenario, IProgress progress)
        {
            ValueStore valueStore = null;
            try
            {
                valueStore = new ValueStore(filename, true, false);
                progress.UpdateProgress("Loading Restore Point: " + valueStore.Info.Name + " - " + valueStore.Info.Date.ToString(), 0);

                //Old files don't have pipeline field.  Need to detect what pipeline to use when restoring.
                if (valueStore.Info.IsGlobal)
                {
                    if (scenario.ParameterScenario != null)
                    {
                        progress.UpdateProgress("Loading parameters for all modules", 0);
                        scenario.ParameterScenario.RestorePoint(valueStore, progress);
                        ProjectScenario sibling = GetScenarioSibling(scenario);
                        if (sibling != null)
                            sibling.ParameterScenario.RestorePoint(valueStore, progress);
                    }
                }
                else
                {
                    // Files without a pipeline field, or with an unknown one, fall back to None,
                    // which FindModule matches in any pipeline.
                    ParameterConfig.SelectorGroup r = ParameterConfig.SelectorGroup.None;
                    Enum.TryParse<ParameterConfig.SelectorGroup>(valueStore.Info.Pipeline, out r);
                    // The module is looked up by the point's module name, pipeline and scenario,
                    // not by the scenario argument.
                    IChromatixModule module = ModuleManager.Instance.FindModule(valueStore.Info.Module, r, valueStore.Info.Scenario);
                    if (module != null && module.ModuleParameter != null)
                    {
                        string[] names = valueStore.GetCategories(module.ScenarioFullName, null, ModuleName(module));
                        if (r != ParameterConfig.SelectorGroup.None)
                            progress.UpdateProgress("Loading parameters for " + r.ToString() + " Module: " + module.DisplayName, 0);
                        else
                            progress.UpdateProgress("Loading parameters for Module: " + module.DisplayName, 0);
                        // The module's parameter name must appear among the stored categories for
                        // its scenario and module name.
                        if (Array.FindIndex(names, delegate(string x) { return x == module.ModuleParameter.Name; }) >= 0)
                        {
                            module.ModuleParameter.RestorePoint(valueStore, module.ScenarioFullName, null, ModuleName(module), module.ModuleParameter.Name);
                        }
                        else
                        {
                            // The local override is removed from the sibling when the point
                            // belongs to the sibling.
                            if (valueStore.Info.Scenario != scenario.FullName)
                            {
                                ProjectScenario sibling = GetScenarioSibling(scenario);
                                if (sibling != null && valueStore.Info.Scenario == sibling.FullName)
                                    scenario = sibling;
                            }

                            // The module falls back to inherited values, matching a point taken
                            // while it had no local copy.
                            scenario.ParameterScenario.RemoveLocal(module.ModuleParameter);
                        }
                    }
                }
            }
            catch { }

            return valueStore;
        }

        public bool DeleteRestorePoint(ValueStoreInfo info, out string message)
        {
            bool result = false;
            message = "";
            try
            {
                // The file is deleted first. If that throws, the index keeps the entry and message
                // holds the exception text.
                System.IO.File.Delete(info.FileName);
                m_restorePointInfo.Remove(info);
                result = true;
            }
            catch(Exception e)
            {
                message = e.Message;
            }
            return result;
        }

        public int RestorePointCount
        {
            get
            {
                return m_restorePointInfo.Count;
            }
        }

        public void ManageRestorePoints()
        {
            // The manager dialog is modal and gets a snapshot array of the index.
            Window win = new RestorePointManager(this, m_restorePointInfo.ToArray());
            win.Owner = Application.Current.MainWindow;
            win.WindowStartupLocation = WindowStartupLocation.CenterOwner;
            win.ShowDialog();
        }

        ProjectSettings m_settings;
        public ProjectSettings Settings
        {
            get
            {
                return m_settings;
            }
        }

        public ProjectScenario GetParentProjectScenario(ProjectScenario scenario)
        {
            if (scenario != null)
                return scenario.Parent;
            return null;
        }

        /// <summary>
        /// Finds the paired scenario in the same parent: Blend with PostFilter, for MFNR or MFSR.
        /// The MFSR check runs after the MFNR one and wins if both flags are set. Returns null if
        /// the scenario has neither pairing or the partner is missing.
        /// </summary>
        public ProjectScenario GetScenarioSibling(ProjectScenario scenario)
        {
            ProjectScenario sibling = null;
            if (scenario.MFNRBlend)
                sibling = scenario.Parent.Find("MFNRPostFilter");
            else if (scenario.MFNRPostFilter)
                sibling = scenario.Parent.Find("MFNRBlend");
            if (scenario.MFSRBlend)
                sibling = scenario.Parent.Find("MFSRPostFilter");
            else if (scenario.MFSRPostFilter)
                sibling = scenario.Parent.Find("MFSRBlend");
            return sibling;
        }

        public ProjectScenario CurrentProjectScenario
        {
            get
            {
                return m_currPrjScenario;
            }
            set
            {
                //Update to the sibling if this is a PostFilter
                if (value != null)
                {
                    //Update scenario to be active regardless
                    value.ParameterScenario.SetActive();

                    // Selecting a post filter makes its Blend sibling current, with both scenarios
                    // activated. E.g. setting MFNRPostFilter leaves MFNRBlend as the current
                    // scenario.
                    if (value.Name.Contains("MFNRPost") || value.Name.Contains("MFSRPost"))
                    {
                        ProjectScenario sibling = GetScenarioSibling(value);
                        if (sibling != null)
                        {
                            value = sibling;
                            value.ParameterScenario.SetActive();
                        }
                    }
                }
                m_currPrjScenario = value;
            }
        }

        public ProjectScenario RootProjectScenario
        {
            get
            {
                return m_rootPrjScenario;
            }
            set
            {
                m_rootPrjScenario = value;
            }
        }

        public string ProjectRoot
        {
            get
            {
                // e.g. location C:\Work and name Cam1 give C:\Work\Cam1.
                if (!string.IsNullOrWhiteSpace(m_prjLocation) && !string.IsNullOrWhiteSpace(m_prjName))
                    return System.IO.Path.Combine(m_prjLocation, m_prjName);
                else
                    return null;
            }
            set
            {
                // A valid path is split into parent folder and name, and a new ParameterConfig is
                // built with the ISP name read from that folder. A blank or invalid path clears
                // both parts and leaves the configuration as it was.
                if (!string.IsNullOrWhiteSpace(value) && Utilities.IsValidPath(value))
                {
                    //Derive location and name
                    m_prjLocation = System.IO.Path.GetDirectoryName(value);
                    m_prjName = System.IO.Path.GetFileName(value);
                    
                    m_parameterConfig = new ParameterConfig(value, ParameterTreeStore.GetISPName(value));
                }
                else
                {
                    m_prjLocation = null;
                    m_prjName = null;
                }
            }
        }

        public string ProjectName
        {
            get
            {
                return m_prjName;
            }
            // Unlike the ProjectRoot setter, this does not rebuild the parameter configuration.
            set
            {
                m_prjName = value;
            }
        }

        public string ProjectLocation
        {
            get
            {
                return m_prjLocation;
            }
            set
            {
                m_prjLocation = value;
            }
        }

        public string ISPName
        {
            get
            {
                return m_ispName;
            }
            // The new name is also pushed into the current parameter configuration when one
            // exists.
            set
            {
                m_ispName = value;
                if (m_parameterConfig != null)
                    m_parameterConfig.ISPName = m_ispName;
            }
        }

        public List<ParameterModeTypeNode> ModeTable
        {
            get { return m_levels; }
            // Replacing the list swaps the object UpdateNode and RemoveNode work on.
            set { m_levels = value; }
        }

        public ChromatixFramework.ImagePool.IImagePool ImagePool
        {
            get { return m_ImagePool; }
        }

        #endregion
    }
}
