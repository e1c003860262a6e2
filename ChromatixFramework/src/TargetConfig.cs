/*
 * Holds configuration data. TargetTable translates between target names and spectra names.
 * SimulatorConfig stores simulator folder and config file settings together with an enable flag.
 * SpectraTargetConfig describes a target by name, sensor type and version, lists its ISP modes,
 * each of which owns pipelines, and maps pipeline names to top-level XSD files. The collections in
 * these classes are exposed directly, so callers fill them in place instead of going through add
 * methods.
 */
using System;
using System.Collections.Generic;
using RalnoZa;
namespace ChromatixFramework
{
    public class TargetTable
    {
        /// <summary>
        /// Pairs are kept in insertion order. Duplicates are allowed, and the lookups below return
        /// the first match.
        /// </summary>
        List<Target> m_Targets;

        public TargetTable()
        {
            m_Targets = new List<Target>();
        }

        public void Add(string targetName, string spectraName)
        {
            m_Targets.Add(new Target(targetName, spectraName));
        }

        public string TargetName(string SpectraName)
        {
            // A name in which Utilities.StringContains finds no "Spectra" is treated as a target
            // name already and returned unchanged. For example, "MyTarget" comes back as-is, while
            // "Spectra480" goes on to the table lookup.
            if (IsTargetNameString(SpectraName))
                return SpectraName;
            foreach(Target target in m_Targets)
            {
                // Both sides are lowercased, so the match ignores case. Returns null when no entry
                // matches.
                if(target.SpectraName.ToLower()==SpectraName.ToLower())
                {
                    return target.TargetName;
                }
            }
            return null;
        }

        public string SpectraName(string TargetName)
        {
            // Null or empty input throws here, before any classification.
            if(String.IsNullOrEmpty(TargetName))
            {
                throw new Exception("target name is null.");
            }
            // A name that already counts as a spectra name (it contains "Spectra") passes through
            // unchanged. Only target-style names are looked up.
            if (!IsTargetNameString(TargetName))
                return TargetName;
            foreach (Target target in m_Targets)
            {
                if (target.TargetName.ToLower() == TargetName.ToLower())
                {
                    return target.SpectraName;
                }
            }
            return null;
        }

        static public bool IsTargetNameString(string TargetName)
        {
            // Classification rests only on the presence of "Spectra": every other string, whatever
            // its form, counts as a target name.
            if (Utilities.StringContains(TargetName, "Spectra"))
                return false;
            return true;
        }
       
        public Target[] GetTargets()
        {
            // Returns a new array, so changing it does not change the table. The Target objects
            // inside are shared with the table, but they cannot be modified.
            return m_Targets.ToArray();
        }

        public class Target
        {
            /// <summary>
            /// Both names are fixed at construction, because the properties have getters only.
            /// </summary>
            public Target(string targetname, string sptraname)
            {
                TargetName = targetname;
                SpectraName = sptraname;
            }
            public string TargetName { get; }
            public string SpectraName { get; }
        }
    }

    public class SimulatorConfig
    {
        private bool m_bEnable;
        private string m_PathName;
        private string m_configpath;
        private string m_configfile;

        public SimulatorConfig()
        {
            m_PathName = null;
            m_configpath = null;
            m_configfile = null;
            // Both constructors start with Enable set to true. The parameterless constructor
            // leaves all paths null until they are assigned.
            m_bEnable = true;
        }

        public SimulatorConfig(string folderPath,
                       string configPath,
                       string configfile)
        {
            m_PathName = folderPath;
            m_configpath = configPath;
            m_configfile = configfile;
            m_bEnable = true;
        }

        public string PathName
        {
            get { return m_PathName; }
            set { m_PathName = value; }
        }

        public string ConfigPath
        {
            get { return m_configpath; }
            set { m_configpath = value; }
        }

        public string ConfigFile
        {
            get { return m_configfile; }
            set { m_configfile = value; }
        }

        public bool Enable 
        {
            get { return m_bEnable; }
            set { m_bEnable = value; }
        }
    }

    public class SpectraTargetConfig
    {
        private string m_name;
        private string m_sensortype;    
        private string m_version;
        private List<ModeType> m_ISP_modes;
        /// <summary>
        /// Maps a pipeline name to its top-level XSD file. Lookups lowercase the name, so keys must
        /// be stored in lowercase to be found.
        /// </summary>
        private Dictionary<string, string> m_XSDFileSet;

        public SpectraTargetConfig()
        {
            m_name = null;
            m_sensortype = null;
            m_version = null;
            m_ISP_modes = new List<ModeType>();
            m_XSDFileSet = new Dictionary<string, string>();
        }

        public string Name
        {
            get { return m_name; }
            set { m_name = value; }
        }
                
        public string SensorType
        {
            get { return m_sensortype; }
            set { m_sensortype = value; }
        }

        public string Version
        {
            get { return m_version; }
            set { m_version = value; }
        }

        public List<ModeType> ISPModes
        {
            // Returns the live list with no setter, so modes are added by modifying this list
            // directly.
            get { return m_ISP_modes; }
        }

        public Dictionary<string, string> XSDFileSet
        {
            get { return m_XSDFileSet; }            
        }

        public ModeType GetISPMode(string ISPModeName)
        {
            foreach (ModeType mode in m_ISP_modes)
            {
                // Returns the first mode whose name matches according to Utilities.StringCompare,
                // or null if none matches.
                if (Utilities.StringCompare(mode.Name, ISPModeName))
                {
                    return mode;
                }
            }
            return null;
        }

        public string GetTopLevelXSDFile (string PipelineName)
        {
            string pipelineFile = null;
            // The name is lowercased before the lookup, and a missing key yields null rather than
            // an exception. A null PipelineName throws when ToLower is called on it.
            if (m_XSDFileSet.ContainsKey(PipelineName.ToLower()))
            {
                pipelineFile = m_XSDFileSet[PipelineName.ToLower()];
            }
            return pipelineFile;
        }

        /// <summary>
        /// Name is the value that GetPipleine matches against an ISP name. Pipeline holds the
        /// associated pipeline string.
        /// </summary>
        public class PipelineType
        {
            private string m_name;
            private string m_pipeline;

            public PipelineType()
            {
                m_name = null;
                m_pipeline = null;
            }

            public string Name
            {
                get { return m_name; }
                set { m_name = value; }
            }

            public string Pipeline
            {
                get { return m_pipeline; }
                set { m_pipeline = value; }
            }
        }

        public class ModeType
        {
            private string m_name;
            private string m_tuningMode;
            private string m_moduleListName;
            private List<PipelineType> m_pipleLines;

            public ModeType()
            {
                m_name = null;
                m_tuningMode = null;
                m_moduleListName = null;
                m_pipleLines = new List<PipelineType>();               

            }

            public string Name
            {
                get { return m_name; }
                set { m_name = value; }
            }

            public string TuningMode
            {
                get { return m_tuningMode; }
                set { m_tuningMode = value; }
            }

            public string ModuleListName
            {
                get { return m_moduleListName; }
                set { m_moduleListName = value; }
            }

            public List<PipelineType> Pipelines
            {
                get { return m_pipleLines; }
            }

            //This provides an array of pipelines for a particular ISP. This covers the condition for inline isp==single, and offline isp==va, multi
            public PipelineType[] GetPipleine(string ISPName)
            {
                List<PipelineType> pipleLines = new List<PipelineType>();

                // Collects every pipeline whose name matches, not just the first, and keeps their
                // list order. If nothing matches, the result is an empty array rather than null.
                foreach (PipelineType pipeLine in m_pipleLines)
                {
                    if (Utilities.StringCompare(pipeLine.Name, ISPName))
                    {
                        pipleLines.Add(pipeLine);
                    }
                }

                return pipleLines.ToArray();
            }
        }
    }
}
