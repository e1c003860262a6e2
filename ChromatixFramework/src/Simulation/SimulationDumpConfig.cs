/*
 * Keeps, for each module, which simulator dumps are enabled, and turns that into a dump
 * configuration XML file for the simulation. The configs are built once from the pipeline
 * manager's visible modules and are then changed through SetDump or SetTuningModule. WriteXML
 * reads them back as it walks each pipeline, writing one element for each module whose dumps are
 * on. When a tuning module is set, only that module is written, with either its full set of dump
 * names or its partial tags. Instance and the public constructor share one static field, so
 * Instance returns the most recently constructed object.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using System.IO;
using System.Windows;
using ChromatixFramework.ChromatixProject;


namespace ChromatixFramework.Simulation
{
    public class SimulationDumpConfig
    {
        /// <summary>
        /// Assigned by the constructor itself, not by Instance.
        /// </summary>
        private static SimulationDumpConfig m_instance = null;
        private const string NAMETAG = "DataStore";
        /// <summary>
        /// The property is get-only but the list itself can be changed. Most lookups match entries
        /// by both ModuleName and Pipeline; GetModuleDumpConfig matches by name only.
        /// </summary>
        public List<ModuleDumpConfig> ModuleDumpConfigList { get; } = new List<ModuleDumpConfig>();
        /// <summary>
        /// When this is non-null, WritePipeline writes only this module and ignores the flags of
        /// every other module.
        /// </summary>
        private ChromatixModule m_tuningmodule = null;

        public SimulationDumpConfig()
        {
            m_instance = this;
            InitDumps();
        }

        public static SimulationDumpConfig Instance
        {
            get
            {
                if (m_instance == null)
                {
                    // The constructor stores itself in m_instance, so building the object is
                    // enough; the local variable is never read.
                    SimulationDumpConfig local = new SimulationDumpConfig();
                }

                return m_instance;
            }
        }

        /// <summary>
        /// Adds one config for each visible module, skipping the Downscalar block. For a ModuleName
        /// that is already listed, GetModuleDumpConfig returns that listed entry, which the list
        /// contains, so each name is listed once. Nothing is added when there is no pipeline
        /// manager or no modules.
        /// </summary>
        private void InitDumps()
        {
            PipelineManager pipelinemgr = ChromatixMain.Instance.GetPipelineManager();
            if (pipelinemgr != null)
            {
                ISPBlockModule[] modules = pipelinemgr.GetAllModules();
                if (modules != null && modules.Any())
                {
                    foreach (ISPBlockModule module in modules)
                    {
                        if (!module.Visible || module.Property.ID == ISPBlockID.Downscalar) continue;

                        ModuleDumpConfig dumpconfig = GetModuleDumpConfig(module);
                        if (!ModuleDumpConfigList.Contains(dumpconfig))
                        {
                            ModuleDumpConfigList.Add(new ModuleDumpConfig(module));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Passing null leaves tuning mode, and WritePipeline goes back to the per-module enables.
        /// A non-null module must be an ISPBlockModule or the cast throws. DebugDump is set on the
        /// listed entry matched by ModuleName. If none is listed, it is set on a new config that is
        /// never stored.
        /// </summary>
        public void SetTuningModule(ChromatixModule module)
        {
            m_tuningmodule = module;
            if (module != null)
            {
                ModuleDumpConfig dumpconfig = GetModuleDumpConfig((ISPBlockModule)module);
                dumpconfig.DebugDump = true;
            }
        }

        /// <summary>
        /// A given outputPath is created when it is missing. A null outputPath falls back to the
        /// current scenario's simulation directory. The file name is always dump_config.xml.
        /// </summary>
        public string GetFileName(string outputPath = null)
        {
            string path = "";
            if (outputPath != null)
            {
                if (Directory.Exists(outputPath))
                {
                    path = outputPath;
                }
                else
                {
                    Directory.CreateDirectory(outputPath);
                    path = outputPath;
                }
            }
            else
            {
                path = ChromatixMain.Instance.Project.GetCurrentScenarioSimulationDirectory();
            }


            return Path.Combine(path, "dump_config.xml");
        }

        /// <summary>
        /// Matches on ModuleName only, unlike the lookups below that also compare Pipeline. The new
        /// config returned when nothing matches is not added to the list.
        /// </summary>
        private ModuleDumpConfig GetModuleDumpConfig(ISPBlockModule module)
        {
            foreach (ModuleDumpConfig md in ModuleDumpConfigList)
            {
                if (md.Module.ModuleName == module.ModuleName)
                {
                    return md;
                }
            }

            return new ModuleDumpConfig(module);
        }

        /// <summary>
        /// Clears each entry that matches both name and pipeline, then applies every name and flag
        /// pair from dumpData. A null module is ignored, and nothing changes when no entry matches.
        /// </summary>
        public void SetDump(ChromatixModule module, Dictionary<string, bool> dumpData)
        {
            if (module == null) return;
            foreach (ModuleDumpConfig md in ModuleDumpConfigList)
            {
                if (md.Module.ModuleName == module.ModuleName && md.Module.Pipeline == ((ISPBlockModule)module).Pipeline)
                {
                    md.ResetDump();
                    foreach (var dd in dumpData)
                    {
                        md.EnableDump(dd.Key, dd.Value);
                    }
                }
            }
        }

        /// <summary>
        /// True when the first matching entry has DebugDump or IntermediateDump set. Partial tags
        /// alone do not count, so a module with only PartialDumpTags is never written outside
        /// tuning mode.
        /// </summary>
        private bool IsDumpEnabled(ISPBlockModule module)
        {
            foreach (ModuleDumpConfig md in ModuleDumpConfigList)
            {
                if (md.Module.ModuleName == module.ModuleName && md.Module.Pipeline == module.Pipeline)
                {
                    return (md.DebugDump || md.IntermediateDump);
                }
            }

            return false;
        }

        /// <summary>
        /// Returns null when no entry matches both name and pipeline. WriteModuleEnables then
        /// writes only an empty parent element.
        /// </summary>
        private ModuleDumpConfig GetModuleDumpEnables(ISPBlockModule module)
        {
            foreach (ModuleDumpConfig md in ModuleDumpConfigList)
            {
                if (md.Module.ModuleName == module.ModuleName && md.Module.Pipeline == module.Pipeline)
                {
                    return md;
                }
            }

            return null;
        }

        /// <summary>
        /// Builds the DataStore document. With toSave false nothing is written to disk, which is
        /// how ToString shows the XML.
        /// </summary>
        public XDocument WriteXML(string outputPath = null, bool toSave = true)
        {
            XDocument writer = new XDocument(
                new XDeclaration("1.0", "utf-8", null),
                new XElement(NAMETAG, new XAttribute("version", "Spectra_1.0.00"))
            );

            WritePipeline(writer.Root);

            if (toSave)
            {
                writer.Save(GetFileName(outputPath));
            }

            return writer;
        }

        public override string ToString()
        {
            return WriteXML(null, false).ToString();
        }

        private void WritePipeline(XElement writer)
        {
            // Element order in the file follows this array, then every other pipeline a module
            // runs in (TFE, OPE, Preproc ...), so each module's entry has its pipeline's element.
            string[] pipelines = { "BPS", "IFE", "IPE", "Settings" };

            PipelineManager pipelinemgr = ChromatixMain.Instance.GetPipelineManager();
            if (pipelinemgr != null)
            {
                ISPBlockModule[] modules = pipelinemgr.GetAllModules();
                // The union keeps the first spelling of each name and ignores case, so a module
                // reporting 'bps' reuses the BPS element. Every pipeline element is written even
                // when no module lands in it.
                foreach (string pipeline in pipelines.Union(modules.Select(m => m.Pipeline.ToString()), StringComparer.OrdinalIgnoreCase))
                {
                    // Empty-string content makes the element serialise with separate start and end
                    // tags instead of a self-closing tag.
                    XElement x = new XElement(pipeline, string.Empty);
                    writer.Add(x);

                    foreach (ISPBlockModule module in modules)
                    {
                        if (m_tuningmodule != null)
                        {
                            // Reference comparison, so only the very object passed to
                            // SetTuningModule is written.
                            if (m_tuningmodule == module)
                            {
                                if (module.Pipeline.ToString().ToLower().Equals(pipeline.ToLower()))
                                    WriteTuningModule(x, module);
                            }
                        }
                        else
                        {
                            if (IsDumpEnabled(module))
                            {
                                if (module.Pipeline.ToString().ToLower().Equals(pipeline.ToLower()))
                                    WriteModuleEnables(x, module);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The first dump name becomes the parent element. With no partial tags, dump names [A, B,
        /// C] give A holding Input=1, Output=1, B=1 and C=1. With partial tags [P], the parent
        /// holds only P=1. No dump names means nothing is written.
        /// </summary>
        private void WriteTuningModule(XElement writer, ISPBlockModule module)
        {
            ModuleUtilities MU = new ModuleUtilities(module.ScenarioName);
            List<string> dumpnames = MU.GetDumpName(module);

            if (dumpnames.Any())
            {
                XElement dumpname = new XElement(dumpnames[0]);
                writer.Add(dumpname);

                // Looked up by name only, so tuning output does not depend on the stored entry's
                // pipeline.
                ModuleDumpConfig mdc = GetModuleDumpConfig(module);

                foreach (string s in dumpnames)
                {
                    if (mdc.PartialDumpTags.Count == 0)
                    {
                        if (dumpnames[0].Equals(s))
                        {
                            dumpname.Add(new XElement("Input", 1));
                            dumpname.Add(new XElement("Output", 1));
                        }
                        else
                        {
                            dumpname.Add(new XElement(s, 1));
                        }
                    }
                }

                if (mdc.PartialDumpTags.Count > 0)
                {
                    foreach (string s in mdc.PartialDumpTags)
                    {
                        dumpname.Add(new XElement(s, 1));
                    }
                }
            }
        }

        /// <summary>
        /// Writes the parent element named by the first dump name, then Input and Output when
        /// DebugDump is on. After that it writes either the other dump names, when IntermediateDump
        /// is on, or else the partial tags. Because IsDumpEnabled gates this call, partial tags
        /// appear only with DebugDump on and IntermediateDump off: dump names [A, B] with tags [P]
        /// give A holding Input, Output and P.
        /// </summary>
        private void WriteModuleEnables(XElement writer, ISPBlockModule module)
        {
            ModuleDumpConfig mdc = GetModuleDumpEnables(module);

            ModuleUtilities MU = new ModuleUtilities(module.ScenarioName);
            List<string> dumpnames = MU.GetDumpName(module);
            if (dumpnames.Any())
            {
                XElement dumpname = new XElement(dumpnames[0]);
                writer.Add(dumpname);

                if (mdc != null && mdc.DebugDump)
                {
                    dumpname.Add(new XElement("Input", 1));
                    dumpname.Add(new XElement("Output", 1));
                }

                if (mdc != null && mdc.IntermediateDump)
                {
                    foreach (string s in dumpnames)
                    {
                        // The first dump name is the parent element, so only the other dump names
                        // are added as children.
                        if (!dumpnames[0].Equals(s))
                        {
                            dumpname.Add(new XElement(s, 1));
                        }
                    }
                }
                else if (mdc != null && mdc.PartialDumpTags.Count > 0)
                {
                    foreach (string s in mdc.PartialDumpTags)
                    {
                        dumpname.Add(new XElement(s, 1));
                    }
                }
            }
        }
    }
}
