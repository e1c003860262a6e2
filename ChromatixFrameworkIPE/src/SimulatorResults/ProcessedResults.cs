/*
 * Groups the SimulatorData outputs of one simulation run and stores them as ProcessedResults.xml
 * in a target folder. A new instance made from a model starts empty and is filled through
 * AddResult. The loading constructors rebuild each entry from XML and pick ProcessedData when
 * processed results were saved. Entries can be looked up by position or by name, and the ones
 * named "Input" and "Output" are also kept in their own properties.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Linq;
using RalnoZa;
using ChromatixFramework;
using DataModel;
using DataModel.ISPCode;

namespace ChromatixFrameworkIPE.SimulatorResults
{
    public class ProcessedResults : ISaveXml {
        #region Data
        protected XElement m_xresult;
        #endregion
        #region Properties
        public YCbCrDCImageReaderInfo Info { get; private set; }
        public int HistoryID { get; }
        public string Name { get; protected set; }
        public string DumpMode { get; }
        public string Description { get; protected set; }
        public DateTime Creation { get; }
        public SimulatorData Input { get; private set; }
        public SimulatorData Output { get; private set; }
        public List<SimulatorData> List { get; } = new List<SimulatorData>();
        /// <summary>
        /// Name index kept alongside List by AddResult. Both hold the same entries.
        /// </summary>
        private readonly Dictionary<string, SimulatorData> m_map = new Dictionary<string, SimulatorData>();
        public int Length => List.Count;
        /// <summary>
        /// An index outside the list returns null instead of throwing.
        /// </summary>
        public SimulatorData this[int index] => index < 0 || index >= List.Count ? null : List[index];
        public SimulatorData this[string key] => m_map.ContainsKey(key) ? m_map[key] : null;
        /// <summary>
        /// The first pass image of the first entry added.
        /// </summary>
        public ChromatixYuvImage BaseImage => this[0].GetImage(0);

        public DirectoryInfo TargetFolder { get; }
        public int NumOfPasses { get; }
        #endregion
        #region Construction
        public ProcessedResults(DirectoryInfo targetFolder, ISPBaseModel model, string dumpMode) {
            TargetFolder = targetFolder;
            HistoryID = model.GetHistoryID();
            Description = model.TriggerKey;
            Creation = DateTime.UtcNow;
            // Uses the sortable "s" pattern of the UTC creation time, so names sort in creation
            // order.
            Name = Creation.ToString("s");
            DumpMode = dumpMode;
            NumOfPasses = model.Configuration.NumOfPasses;
		}

        /// <summary>
        /// Reads the document from the folder. TargetFolder is set here because the XML constructor
        /// does not set it.
        /// </summary>
        public ProcessedResults(DirectoryInfo targetFolder) : this(XDocument.Load(Path.Combine(targetFolder.FullName, "ProcessedResults.xml")).Root) {
            TargetFolder = targetFolder;
        }

        /// <summary>
        /// Every attribute read here must be present, since .Value on a missing attribute throws.
        /// Entries are resolved against the current project's root. Entries with no passes are
        /// skipped.
        /// </summary>
        protected ProcessedResults(XElement xresult) {
            m_xresult = xresult;
            HistoryID = int.Parse(xresult.Attribute("HistoryID").Value);
            Name = xresult.Attribute("Name").Value;
            DumpMode = xresult.Attribute("DumpMode").Value;
            Description = xresult.Attribute("Description").Value;
            Creation = DateTime.Parse(xresult.Attribute("Creation").Value);

            string projectRoot = ChromatixMain.Instance.Project.ProjectRoot;
            foreach (XElement xfile in xresult.Elements("SimulatorData")) {
                SimulatorData data = CreateSimulatorData(xfile, projectRoot);
                if (data.SimulatorResult.Length == 0) {
                    continue;
                }
                AddResult(data);
            }
        }

        protected SimulatorData CreateSimulatorData(XElement xdata, string projectRoot)
        {
            // Uses ProcessedData when the element has a SimulatorProcessedResult child, which only
            // ProcessedData.Save writes.
            return xdata.Element("SimulatorProcessedResult") == null ? new SimulatorData(xdata, projectRoot) : new ProcessedData(xdata, projectRoot);
        }

        #endregion
        #region ImageDataResolver

        /// <summary>
        /// Uses the same file name the loading constructor reads, with a root named "Result".
        /// </summary>
        public void Save()
        {
            XElement xresult = new XElement("Result");
            string projectRoot = ChromatixMain.Instance.Project.ProjectRoot;
            Save(xresult, projectRoot);
            XDocument xmlref = new XDocument(xresult);
            xmlref.Save(Path.Combine(TargetFolder.FullName, "ProcessedResults.xml"));
        }

        public virtual XElement Save(XElement xresult, string projectRoot)
        {
            xresult.Add(new XAttribute("Type", GetType().FullName));
            xresult.Add(new XAttribute("HistoryID", HistoryID));
            xresult.Add(new XAttribute("Name", Name));
            xresult.Add(new XAttribute("DumpMode", DumpMode));
            xresult.Add(new XAttribute("Description", Description));
            xresult.Add(new XAttribute("Creation", Creation));
            foreach (SimulatorData data in List)
            {
                data.Save(xresult, projectRoot);
            }

            return xresult;
        }

        /// <summary>
        /// Only entries with at least one pass are added. Info follows the last one added. Names
        /// must be unique because Dictionary.Add throws on a duplicate, and that happens after the
        /// entry is already in List.
        /// </summary>
        public void AddResult(SimulatorData data)
        {
            if (data.IsValid())
            {
                Info = data.Info;
                List.Add(data);
                m_map.Add(data.Name, data);
                switch (data.Name)
                {
                    case "Input":
                        Input = data;
                        break;
                    case "Output":
                        Output = data;
                        break;
                }
            } else
            {
                ModelManager.PrintLog($"Fail to add {data.Name} {nameof(SimulatorData)}");
            }
        }
        #endregion ImageDataResolver
        #region Methods
        public bool IsValid => List.Count > 0;
        /// <summary>
        /// Linear search returning the first entry with that name, or null.
        /// </summary>
        public SimulatorData DataByName(string name)
        {
            SimulatorData found = null;
            foreach (SimulatorData data in List)
            {
                if (data.Name != name)
                {
                    continue;
                }
                found = data;
                break;
            }
            return found;
        }
        #endregion Methods
        #region Object override
        public override string ToString()
        {
            return $"H:{HistoryID} {DumpMode} {Name}";
        }
        #endregion Object override
        #region IStructIO
        public string NodeName => "Result";
        #endregion
    }
    /// <summary>
    /// A result that stands for a single file. It has no target folder and an empty dump mode. Name
    /// holds the file name and Description the full path.
    /// </summary>
    public class ProcessedResultsFile : ProcessedResults {
        public ProcessedResultsFile(ISPBaseModel model, FileInfo file) : base(null, model, string.Empty)
        {
            Name = file.Name;
            Description = file.FullName;
        }

        public ProcessedResultsFile(XElement xresult) : base(xresult) {
        }

        public override string ToString()
        {
            return Name;
        }
    }
}
