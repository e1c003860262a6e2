/*
 * Helpers that act on the pipeline modules of a scenario during simulation. An instance records
 * each module's enabled state when it is built, and RestorePipelineEnables writes those states
 * back by position, so callers should build the instance before DisableModulesAfter or
 * EnableModule change the flags. GetTriggerRegion picks the trigger region of a module that
 * matches a given lux and CCT. GetDumpName and GetMFNRDumpName turn a module or a multi-frame
 * stage into the names of its dump outputs. TempFormatUpdateForReadXML writes a temporary copy of
 * an XML file in which comma-delimited values around the CCT element use spaces instead.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;

using RalnoZa;

namespace ChromatixFramework
{
    public class ModuleUtilities
    {
        public static string GetAppDirectory()
        {
            return ChromatixMain.GetAppPath();
        }

        /// <summary>
        /// Enabled state of each module of the scenario, in the order GetPipelineModules returned
        /// them when the instance was built; a module whose Enabled has no value is stored as
        /// false.
        /// </summary>
        List<bool> pipelineEnables = new List<bool>();

        public ModuleUtilities(string ScenarioName)
        {
            foreach (var module in ChromatixMain.Instance.GetPipelineManager().GetPipelineModules(ScenarioName))
            {
                pipelineEnables.Add(module.Enabled.HasValue && module.Enabled.Value);
            }
        }
        
        /// <summary>
        /// Restores by position, so it relies on GetPipelineModules returning the same modules in
        /// the same order as at construction. Only the count is checked, and a mismatch throws
        /// before any flag is written. Modules that had no Enabled value come back as false.
        /// </summary>
        public void RestorePipelineEnables(string ScenarioName)
        {
            var pipelineModules = ChromatixMain.Instance.GetPipelineManager().GetPipelineModules(ScenarioName);
            if (pipelineModules.Length == pipelineEnables.Count)
            {
                for (var i = 0; i < pipelineModules.Length; i++)
                {
                    pipelineModules[i].Enabled = pipelineEnables[i];
                }
            }
            else
            {
                throw new Exception("Lengths don't match.");
            }
        }

        /// <summary>
        /// Walks the scenario's modules in pipeline order and turns off each module after the one
        /// matching simulationModule by name and pipeline. The flag is set only after the check, so
        /// the simulation module itself and all earlier modules keep their state. Conversion
        /// modules are left on, and when the simulation module's name contains "anr", modules whose
        /// names contain "tf" are left on too.
        /// </summary>
        public void DisableModulesAfter(ChromatixModule simulationModule)
        {
            bool disableFlag = false;

            foreach (var module in ChromatixMain.Instance.GetPipelineManager().GetPipelineModules(simulationModule.ScenarioName))
            {
                if (disableFlag)
                {
                    // Equivalent to: disable unless the simulation module is an anr module and
                    // this module is a tf module.
                    if (!Utilities.StringContains(simulationModule.ModuleName, "anr") || (Utilities.StringContains(simulationModule.ModuleName, "anr") && !Utilities.StringContains(module.ModuleName, "tf")))
                    {
                        if (!isConversionModule(module))
                        {
                            module.Enabled = false;
                        }
                    }
                }
                if (module.ModuleName == simulationModule.ModuleName && module.Pipeline == ((ISPBlockModule)simulationModule).Pipeline)
                {
                    disableFlag = true;
                }
            }

        }
        /// <summary>
        /// A module counts as a conversion stage when Utilities.StringContains finds "cv" or "cst"
        /// in its name; DisableModulesAfter never turns such modules off.
        /// </summary>
        public bool isConversionModule(ISPBlockModule module)
        {
            bool isConversionModule = false;
            if (Utilities.StringContains(module.ModuleName, "cv") || Utilities.StringContains(module.ModuleName, "cst"))
            {
                isConversionModule = true;
            }
            return isConversionModule;
        }
        /// <summary>
        /// This method enables the simulation module in the pipeline.
        /// </summary>
        public void EnableModule(ChromatixModule simulationModule)
        {
            // Nothing happens when there is no pipeline manager. Only the module equal to
            // simulationModule that also matches its name and pipeline is enabled; other modules
            // keep their state.
            var pipelineManager = ChromatixMain.Instance.GetPipelineManager();
            if (pipelineManager != null)
            {
                foreach (var module in pipelineManager.GetPipelineModules(simulationModule.ScenarioName))
		        {
                    if (module == simulationModule && module.ModuleName == simulationModule.ModuleName && module.Pipeline == ((ISPBlockModule)simulationModule).Pipeline)
		            {
			            module.Enabled = true;
		            }
		        }
	        }
        }

        /// <summary>
        /// Returns null when there is no pipeline manager, no matching module or no region that
        /// matches lux and cct. Regions are checked in order and each match overwrites the previous
        /// one, so the last match wins; e.g. if regions 0 and 2 both match, region 2 is returned.
        /// </summary>
        public RalnoZa.Parameter GetTriggerRegion(ChromatixModule simulationModule, float lux, float cct)
        {
            RalnoZa.Parameter trigger = null;
            var pipelineManager = ChromatixMain.Instance.GetPipelineManager();

            if (pipelineManager != null)
            {
                foreach (var module in pipelineManager.GetPipelineModules(simulationModule.ScenarioName))
		        {
                    if (module == simulationModule && module.ModuleName == simulationModule.ModuleName && module.Pipeline == ((ISPBlockModule)simulationModule).Pipeline)
		            {
                        foreach (var region in module.ModuleParameter.TriggerRegions)
                        {
                            // A fresh calculator is built for each region, and isTriggerMatch
                            // decides whether lux and cct fall inside that region.
                            var triggerCalc = new SimulationTriggerCalculation();
                            if (triggerCalc.isTriggerMatch(region, lux, cct))
                            {
                                trigger = region;
                            }
                        }
		            }
		        }
	        }
            return trigger;
        }
        /// <summary>
        /// Maps the module's DisplayName to the names of the dump outputs it produces. Demux, ABF
        /// and Gamma depend on the pipeline, and ICA and ASF on the project's ISP name. ANR, TF,
        /// ASF and any name not listed use the module's own ModuleName. The list can be empty:
        /// Demux outside IFE and BPS, and Gamma outside BPS and IPE, add nothing.
        /// </summary>
        public List<string> GetDumpName(ISPBlockModule simulationModule)
        {
            List<String> dumpNameList = new List<string>();
            switch (simulationModule.DisplayName)
            {
                case "Linearization":
                    dumpNameList.Add("BLACK");
                    break;
                case "Demux":
                    if(simulationModule.Pipeline == ParameterConfig.SelectorGroup.IFE)
                    {
                        dumpNameList.Add("DEMUX");
                        break;
                    }
                    if (simulationModule.Pipeline == ParameterConfig.SelectorGroup.BPS)
                    {
                        dumpNameList.Add("DEMUX13");
                        dumpNameList.Add("DEMUX_YUV");
                        break;
                    }
                    break;
                case "LSC":
                    dumpNameList.Add("ROLLOFF");
                    break;
                // Any pipeline other than IFE uses ABF40; the intermediate debug dumps below are
                // added for every pipeline.
                case "ABF":
                    if (simulationModule.Pipeline == ParameterConfig.SelectorGroup.IFE)
                    {
                        dumpNameList.Add("ABF");
                    }
                    else
                    {
                        dumpNameList.Add("ABF40");
                    }
                    dumpNameList.Add("Interm_DBG_ABF_COLD_PIXEL");
                    dumpNameList.Add("Interm_DBG_ABF_HOT_PIXEL");
                    dumpNameList.Add("Interm_DBG_ABF_SMOOTH_L");
                    dumpNameList.Add("Interm_DBG_BF_STD_DEV_MINMAX");
                    dumpNameList.Add("Interm_DBG_ABF_STD_DEV_EDGE");
                    dumpNameList.Add("Interm_DBG_ABF_NOISE_PR_1");
                    dumpNameList.Add("Interm_DBG_ABF_NOISE_PR_2");
                    dumpNameList.Add("Interm_DBG_ABF_DARK_CNT");
                    dumpNameList.Add("Interm_DBG_ABF_DIR");
                    dumpNameList.Add("Interm_DBG_ABF_COUNT_V");
                    dumpNameList.Add("Interm_DBG_ABF_COUNT_H");
                    dumpNameList.Add("Interm_DBG_ABF_COUNT_N");
                    dumpNameList.Add("Interm_DBG_ABF_COUNT_Z");
                    dumpNameList.Add("Interm_DBG_ABF_DIR_SUM_HV");
                    dumpNameList.Add("Interm_DBG_ABF_DIR_SUM_NZ");
                    dumpNameList.Add("Interm_DBG_ABF_DIR_SFT_THD");
                    dumpNameList.Add("Interm_DBG_ABF_DIR_SFT_THD_IN");
                    dumpNameList.Add("Interm_DBG_ABF_DIR_SFT_THD_OUT");
                    dumpNameList.Add("Interm_DBG_ABF_FINAL_OUT");
                    dumpNameList.Add("Interm_DBG_ABF_ACTIVITY");
                    break;
                case "Demosaic":
                    dumpNameList.Add("DEMO");
                    break;
                case "ChannelBalance":
                    dumpNameList.Add("DEMUX13");
                    break;
                case "PDPC":
                    dumpNameList.Add("PDPC");
                    break;
                case "HDR":
                    dumpNameList.Add("HDR_REC");
                    dumpNameList.Add("HDR_MAC");
                    break;
                case "GIC":
                    dumpNameList.Add("GIC_V30");
                    break;
                case "Gamma":
                    if (simulationModule.Pipeline == ParameterConfig.SelectorGroup.BPS)
                    {
                        dumpNameList.Add("GLUT64");
                        break;
                    }
                    if (simulationModule.Pipeline == ParameterConfig.SelectorGroup.IPE)
                    {
                        dumpNameList.Add("GLUT256");
                        break;
                    }
                    break;
                case "HNR":
                    dumpNameList.Add("HNR");
                    break;
                case "ICA":
                    if (ChromatixMain.Instance.Project.ISPName == "Spectra230")
                    {
                        dumpNameList.Add("DETILER");
                        dumpNameList.Add("R2B_0");
                        dumpNameList.Add("ICA_1");
                    }
                    else
                    {
                        dumpNameList.Add("ICA_0");
                        dumpNameList.Add("ICA_1");
                    }
                    break;
                case "ANR":
                    dumpNameList.Add(simulationModule.ModuleName);
                    break;
                case "TF":
                    dumpNameList.Add(simulationModule.ModuleName);
                    break;
                // TDL and 2DLut share the same dump name.
                case "TDL":
                case "2DLut":
                    dumpNameList.Add("LUT_2D");
                    break;
                case "ASF":
                    dumpNameList.Add(simulationModule.ModuleName);
                    // The intermediate ASF dumps are added only for Spectra380; other ISPs get
                    // just the module name.
                    if (ChromatixMain.Instance.Project.ISPName == "Spectra380")
                    {
                        dumpNameList.Add("Interm_ASF_LEVEL_1_ACTIVITY");
                        dumpNameList.Add("Interm_ASF_LEVEL_2_ACTIVITY");
                        dumpNameList.Add("Interm_ASF_LAYER_1_LEVEL");
                        dumpNameList.Add("Interm_ASF_LAYER_1_CORNOR_FILTER");
                        dumpNameList.Add("Interm_ASF_SKIN_DETECTION");
                        dumpNameList.Add("Interm_ASF_CHROMA_GRADIENT");
                        dumpNameList.Add("Interm_ASF_CONTRAST");
                        dumpNameList.Add("Interm_ASF_LAYER2_LPF");
                        dumpNameList.Add("Interm_ASF_EDGE_DIR_MAP");
                    }
                    break;
                default:
                    dumpNameList.Add(simulationModule.ModuleName);
                    break;
            }
            return dumpNameList;
        }
        //format cct element data to be written to parameterstableset:
        //1.9,2.8,870.7788
        //the original format is using , as delimiter, this is wrong for XmlDocument, need to replace with space as delimiter
        //this static is add to handle read exception.
        public static string TempFormatUpdateForReadXML(string file)
        {
            // Every call writes to the same file name in the temp folder, so a later call
            // overwrites a copy returned earlier; the input file is not changed.
            string tempFilePath = Path.Combine(Path.GetTempPath(), "tempmeta.xml");
            var doc = new XmlDocument();
            // With no resolver, loading does not fetch external resources such as DTDs referenced
            // by the file.
            doc.XmlResolver = null;
            doc.Load(file);

            // Only the first CCT element is used, and all children of its parent, CCT included,
            // are reformatted. If there is no CCT element, the document is saved unchanged to the
            // temp path.
            var nodelist = doc.GetElementsByTagName("CCT");
            foreach (XmlElement element in nodelist)
            {
                var parentNode = element.ParentNode;
                foreach (XmlNode node in parentNode.ChildNodes)
                {
                    FormatNodeWithSpaceDelimiter(node);
                }
                break; // can only be one list of CCT per snapshot
            }

            doc.Save(tempFilePath);
            return tempFilePath;
        }
        /// <summary>
        /// Replaces commas only in a node's first child when that child holds a value, such as a
        /// text node. Otherwise, if the first child has children of its own, each child of the node
        /// is visited recursively. A node with no children, or whose first child holds a value
        /// without commas and has no children, is left as it is.
        /// </summary>
        private static void FormatNodeWithSpaceDelimiter(XmlNode node)
        {
            if (node.FirstChild != null)
            {
                if (node.FirstChild.Value != null && node.FirstChild.Value.Contains(","))
                    node.FirstChild.Value = node.FirstChild.Value.Replace(",", " ");
                else if (node.FirstChild.HasChildNodes)
                {
                    foreach (XmlNode childNode in node.ChildNodes)
                    {
                        FormatNodeWithSpaceDelimiter(childNode);
                    }
                }
            }
        }

        /// <summary>
        /// Picks the name of the highest set bit among bits 3 down to 0, so later stages win; e.g.
        /// mfStage 6 (binary 110) has bits 2 and 1 set and returns BLEND_npsout. The value is cut
        /// to its low byte first, and when none of bits 0 to 3 is set the result is an empty
        /// string.
        /// </summary>
        public static string GetMFNRDumpName(int mfStage)
        {
            string mfNRStage = "";
            if(IsBitSet((byte)mfStage,3))
            {
                mfNRStage = "POSTFILT_ipeout";
            }
            else if (IsBitSet((byte)mfStage, 2))
            {
                mfNRStage = "BLEND_npsout";
            }
            else if (IsBitSet((byte)mfStage, 1))
            {
                mfNRStage = "PREFILT_npsout";
            }
            else if (IsBitSet((byte)mfStage, 0))
            {
                mfNRStage = "BAYERFILT_bpsout";
            }
            return mfNRStage;
       }
        
        /// <summary>
        /// Tests bit pos, counted from the least significant bit; e.g. b = 4 and pos = 2 gives 4
        /// &amp; 4, which is true.
        /// </summary>
        public static bool IsBitSet(byte b, int pos)
        {
            return (b & (1 << pos)) != 0;
        }
    }
}
