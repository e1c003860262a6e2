/*
 * Holds the editing state for one ISP module. ISPBaseModel binds the module's XML data to typed
 * wrapper groups, derives the save and simulation folders, and forwards XML change events as
 * ModuleDataUpdated, ItemDataUpdated and DataChanged. DCViewerData is built inside the model's
 * constructor. It keeps the region history snapshots and the list of DC image view models, each
 * with its own selected index, and it calls back into the model to raise DataChanged when the
 * history selection moves. Dispose detaches the XML handlers that the constructor attached.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Xml.Linq;

using DataModel.ISPCode;
using DataModel.Modules;
using DataModel.ProjectItems;
using DataModel.Simulator;
using DataModel.Utils;
using DataModel.Xml;

namespace DataModel.ISPCode
{
    /// <summary>
    /// Holds selection state for region history snapshots and DC image view models; an index of -1
    /// means nothing is selected.
    /// </summary>
    public class DCViewerData
    {
        /// <summary>
        /// HistoryFiles and HistoryData are parallel lists filled together by
        /// ISPBaseModel.GetHistoryID, so entry i of each is the file path and XML text of the same
        /// snapshot.
        /// </summary>
        public List<string> HistoryFiles { get; } = new List<string>();
        public List<string> HistoryData { get; } = new List<string>();

        public event Action<IDCImageVM> DCImageVMChanged;

        public List<DumpType> DumpModes { get; } = new List<DumpType>();
        public List<IDCImageVM> DCImageViewModels { get; } = new List<IDCImageVM>();

        private readonly ISPBaseModel m_model;

        private int m_historyIndex = -1;
        private int m_dcViewerIndex = -1;

        internal DCViewerData(ISPBaseModel model, DumpType[] dumpModes, DumpType dumpDefault)
        {
            m_model = model;
            // A null mode list falls back to Basic alone; if dumpDefault is not in the list,
            // DumpLevelIndex stays 0 and the first mode is used.
            DumpModes.AddRange(dumpModes ?? new[] { DumpType.Basic });
            for (int i = 0; i < DumpModes.Count; i++)
            {
                if (DumpModes[i] == dumpDefault)
                {
                    DumpLevelIndex = i;
                    break;
                }
            }

            // Relies on the model's SaveFolder already being set, which is why the model builds
            // DCViewerData only after computing its folders; an existing History folder is
            // returned as is.
            History = Directory.CreateDirectory(Path.Combine(m_model.SaveFolder.FullName, "History"));
        }

        public DirectoryInfo History { get; }
        public int HistoryIndex
        {
            get => m_historyIndex;
            set
            {
                // Same or out-of-range values are ignored, e.g. with 3 files, setting 3 or -1
                // keeps the old index; only a real change raises the model's DataChanged.
                if (m_historyIndex != value
                    && value >= 0 && value < HistoryFiles.Count)
                {
                    m_historyIndex = value;
                    m_model.OnDataChanged();
                }
            }
        }

        public string HistoryItem
        {
            get => (HistoryIndex >= 0 && HistoryIndex < HistoryFiles.Count) ? HistoryFiles[HistoryIndex] : null;
            set
            {
                // Matches the path by string equality; a path not in the list leaves the selection
                // unchanged.
                for (int i = 0; i < HistoryFiles.Count; i++)
                {
                    if (HistoryFiles[i] == value)
                    {
                        HistoryIndex = i;
                        return;
                    }
                }
            }
        }

        public event Action FrameIndexChanged;
        public void OnFrameIndexChanged()
        {
            FrameIndexChanged?.Invoke();
        }

        /// <summary>
        /// Not range-checked; DumpMode indexes DumpModes with it directly.
        /// </summary>
        public int DumpLevelIndex { get; set; }
        public DumpType DumpMode => DumpModes[DumpLevelIndex];
        public int DCViewerIndex
        {
            get => m_dcViewerIndex;
            set
            {
                // A valid new index selects and reports the new item; if the list has become empty
                // while an index is still set, the index resets to -1 and null is reported;
                // anything else does nothing.
                if (m_dcViewerIndex != value
                    && value >= 0 && value < DCImageViewModels.Count)
                {
                    m_dcViewerIndex = value;
                    DCImageVMChanged?.Invoke(DCViewerItem);
                }
                else if (DCImageViewModels.Count == 0 && m_dcViewerIndex >= 0)
                {
                    m_dcViewerIndex = -1;
                    DCImageVMChanged?.Invoke(null);
                }
            }
        }

        public IDCImageVM DCViewerItem
        {
            get => (DCViewerIndex >= 0 && DCViewerIndex < DCImageViewModels.Count) ? DCImageViewModels[DCViewerIndex] : null;
            set
            {
                // Items are matched by ID, not by reference. A non-null value that is not in the
                // list raises DCImageVMChanged with null and keeps the index. A null value does
                // nothing, and so does re-selecting the current item, because the index setter
                // ignores an unchanged value.
                bool hasChanges = true;
                if (value != null)
                {
                    hasChanges = false;
                    for (int i = 0; i < DCImageViewModels.Count; i++)
                    {
                        if (DCImageViewModels[i].ID == value.ID)
                        {
                            hasChanges = true;
                            DCViewerIndex = i;
                            break;
                        }
                    }
                }

                if (!hasChanges)
                {
                    DCImageVMChanged?.Invoke(null);
                }
            }
        }

        public void AddDCImageViewModels(IDCImageVM dcImage)
        {
            DCImageViewModels.Add(dcImage);
            // The added item becomes the selection, so the index setter raises DCImageVMChanged
            // for it.
            DCViewerIndex = DCImageViewModels.Count - 1;
        }

        public void RemoveCurrentDCImageViewModel()
        {
            IDCImageVM current = DCViewerItem;
            if (current != null)
            {
                // Keeps every item whose ID differs from the current one, then deletes the removed
                // item's target folder from disk.
                List<IDCImageVM> list = new List<IDCImageVM>();
                foreach (IDCImageVM item in DCImageViewModels)
                {
                    if (item.ID != current.ID)
                    {
                        list.Add(item);
                    }
                }

                IOUtils.DeleteRecursive(current.TargetFolder);
                DCImageViewModels.Clear();
                DCImageViewModels.AddRange(list);
                // Moves the selection back one, e.g. removing index 2 of 3 selects index 1; index
                // 0 stays 0, and if the list is now empty the setter resets it to -1.
                DCViewerIndex = DCViewerIndex > 0 ? DCViewerIndex - 1 : 0;
                // Raised here as well because the setter stays silent when the index value is
                // unchanged, e.g. after removing item 0.
                DCImageVMChanged?.Invoke(DCViewerItem);
            }
        }

        public void LoadHistoryXml()
        {
            // Loads the selected history file and writes its root element into the region node.
            if (HistoryItem != null)
            {
                m_model.Region.Node.SetElements(XDocument.Load(HistoryItem).Root);
            }
        }

        public void ClearImagesMemory()
        {
            // Releases each view model's image memory and then forces a garbage collection.
            foreach (IDCImageVM dcImageVM in DCImageViewModels)
            {
                dcImageVM.ClearImagesMemory();
            }
            GC.Collect();
        }
    }

    /// <summary>
    /// Base model for one module of a pipeline scenario; subclasses supply the module-specific
    /// behaviour through RegionUpdated and the virtual frame and backup members.
    /// </summary>
    public abstract class ISPBaseModel : IDisposable
    {
        public Guid Key { get; } = Guid.NewGuid();
        public string PipelineName => Module.Pipeline.Key;
        public string ModuleName => Module.Name;
        public bool Enabled
        {
            // True unless some fixed-value child of the enable section holds false; without an
            // enable section the module counts as enabled and the setter does nothing.
            get
            {
                bool enable = true;
                if (ModuleData?.enable_section != null)
                {
                    foreach (XmlWrapper node in ModuleData.enable_section.GetChildren())
                    {
                        if (node is XmlWrapperFix nodeFix)
                        {
                            if (nodeFix.ValueBool == false)
                            {
                                enable = false;
                                break;
                            }
                        }
                    }
                }
                return enable;
            }
            set
            {
                if (ModuleData?.enable_section != null)
                {
                    foreach (XmlWrapper node in ModuleData.enable_section.GetChildren())
                    {
                        // Writes the value to every fixed-value child that differs from it.
                        if (node is XmlWrapperFix nodeFix && nodeFix.ValueBool != value)
                        {
                            nodeFix.ValueBool = value;
                        }
                    }
                }
            }
        }

        public Version ModuleVersion => Module.Version;
        public ProjectItemModule Module { get; private set; }
        public XmlISPRoot ModuleData { get; }
        public ProjectItemData Scenario => Module.ParentData;

        public event Action ModuleDataUpdated;
        public event Action<XmlWrapperData> ItemDataUpdated;

        public string ReservePath { get; }
        public string RegionPath { get; }
        public string RegionModName { get; }
        public XmlWrappersGroop Reserve { get; private set; }
        public XmlWrappersGroop Region { get; private set; }
        /// <summary>
        /// Four per-pass groups each for reserve and region, filled only when the data has passes;
        /// otherwise every entry stays null.
        /// </summary>
        public XmlWrappersGroop[] Reserves { get; } = new XmlWrappersGroop[4];
        public XmlWrappersGroop[] Regions { get; } = new XmlWrappersGroop[4];
        public bool HasPasses { get; }

        public string TriggerKey
        {
            get
            {
                StringBuilder sb = new StringBuilder();
                List<TriggerMod> triggers = new List<TriggerMod>();
                // Collects trigger mods from the region's own mod up to the root, then appends
                // them root first. Each mod gets one line of the form name colon child-value
                // pairs, e.g. a root trigger A with children x=1 and y=2 gives "A:x-1;y-2;".
                for (TriggerMod mod = ModuleData.Core?.RegionData?.ParentMod; mod != null; mod = mod.ParentMod)
                {
                    triggers.Add(mod);
                }

                for (int i = triggers.Count - 1; i >= 0; i--)
                {
                    sb.Append(triggers[i].Trigger.Name);
                    sb.Append(':');
                    foreach (XmlWrapperData item in triggers[i].Trigger.GetChildren())
                    {
                        sb.Append(item.Name);
                        sb.Append('-');
                        sb.Append(item.NodeValue);
                        sb.Append(';');
                    }
                    sb.AppendLine();
                }

                return sb.ToString();
            }
        }

        public ISPConfiguration Configuration { get; internal set; }

        public event Action DataChanged;
        public void OnDataChanged()
        {
            DataChanged?.Invoke();
        }

        public SimulatorDumpManager Dumper { get; }
        public DCViewerData DCData { get; }

        public Action LoadTestImage { get; set; }
        public Action Simulate { get; set; }

        public DirectoryInfo SaveFolder { get; }
        public DirectoryInfo Simulation { get; }

        public bool IsMfnrBlend => Scenario.ScenarioType == ProjectItemData.ScenarioTypes.MFNRBlend;
        public bool IsMfnrPost => Scenario.ScenarioType == ProjectItemData.ScenarioTypes.MFNRPostFilter;
        public bool IsMfnr => IsMfnrBlend || IsMfnrPost;
        /// <summary>
        /// IsMf has the same value as IsMfnr; NumOfFramesMax is unlimited unless a subclass
        /// overrides it.
        /// </summary>
        public bool IsMf => IsMfnr;
        public virtual bool IsMfsrBlend => false;
        public bool IsStill => IsMfnrPost || Scenario.ScenarioType == ProjectItemData.ScenarioTypes.Snapshot;
        public bool IsVideo => Scenario.ScenarioType == ProjectItemData.ScenarioTypes.Video || Scenario.ScenarioType == ProjectItemData.ScenarioTypes.Preview;
        public virtual int NumOfFramesMax => int.MaxValue;
        public virtual int MfNumOfFrames => NumOfFramesMax;

        public ISPBaseModel ParentModel => Module.ParentModule?.Model;

        protected ISPBaseModel(ProjectItemModule module, SimulatorDumpManager dumper,
            DumpType[] dumpModes, DumpType dumpDefault)
        {
            Module = module;
            Dumper = dumper;

            // Rebinds the region groups whenever the module's selected trigger data changes.
            Module.CoreIndexChanged += Core_IndexChanged;

            // Builds the folder names, e.g. sensor index 0 with scenario Video gives
            // "Sensor0_Video", and module version 1.2 gives "<pipeline>_<module>_1_2"; a scenario
            // without a sensor has no sensor prefix.
            string sensor = module.ParentData.Sensor == null ? string.Empty : string.Format("{0}{1}_", "Sensor", module.ParentData.Sensor.SensorIndex);
            string scenario = string.Format("{0}{1}", sensor, Scenario.ScenarioType);
            string moduleVersion = string.Format("{0}_{1}_{2}", PipelineName, module.Name, module.Version.ToString().Replace('.', '_'));
            SaveFolder = new DirectoryInfo(Path.Combine(Scenario.Root.FullPath, "SaveFolder", scenario, moduleVersion));
            Simulation = new DirectoryInfo(Path.Combine(Scenario.Root.FullPath, "Simulation", scenario, moduleVersion));

            // Must come after SaveFolder is set, because the DCViewerData constructor creates its
            // History folder under it.
            DCData = new DCViewerData(this, dumpModes, dumpDefault);

            ModuleData = Module.GetModuleData();
            if (ModuleData != null)
            {
                if (ModuleData.Core != null)
                {
                    ModuleData.Core.DeleteMod += Core_ModUpdated;
                    ModuleData.Core.SplitMod += Core_ModUpdated;
                    ModuleData.Core.TreeUpdate += Core_ModUpdated;
                }
                ModuleData.ValueUpdated += ModuleData_ValueUpdated;

                
//HARDCODE part - load Core and Reserve and create its child based on if it has passes or not

                Assembly isp = Assembly.GetAssembly(typeof(ISPBaseModel));
                // The wrapper types are looked up by name as this namespace plus the upper-cased
                // module name plus "Reserve" or "Core"; when a type is missing, the matching group
                // stays null.
                Type reserveClass = isp.GetType("DataModel.ISPCode." + Module.Name.ToUpper() + nameof(Reserve));
                Type coreClass = isp.GetType("DataModel.ISPCode." + Module.Name.ToUpper() + "Core");
                if (ModuleData.Reserve != null 
                    && reserveClass != null)
                {
                    // Get is invoked with no target object and receives the model, the XML node
                    // and the module version.
                    MethodInfo getMethod = reserveClass.GetMethod("Get", BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public);
                    Reserve = getMethod.Invoke(null, new object[] { this, ModuleData.Reserve, ModuleData.ModuleVersion }) as XmlWrappersGroop;
                    if (XmlISPRoot.HasPasses(ModuleData.Reserve))
                    {
                        // With passes, each of the four entries is built from the second child of
                        // the i-th pass node.
                        for (int i = 0; i < Reserves.Length; i++)
                        {
                            Reserves[i] = getMethod.Invoke(null, new object[] { this, ModuleData.Reserve[i][1], ModuleData.ModuleVersion }) as XmlWrappersGroop;
                        }
                    }
                }

                if (ModuleData.Core != null
                    && coreClass != null)
                {
                    MethodInfo getMethod = coreClass.GetMethod("Get", BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public);
                    Region = getMethod.Invoke(null, new object[] { this, ModuleData.Core.Region, ModuleData.ModuleVersion }) as XmlWrappersGroop;
                    if (XmlISPRoot.HasPasses(ModuleData.Core.Region))
                    {
                        for (int i = 0; i < Regions.Length; i++)
                        {
                            Regions[i] = getMethod.Invoke(null, new object[] { this, ModuleData.Core.Region[i][1], ModuleData.ModuleVersion }) as XmlWrappersGroop;
                        }
                    }
                }

                // True when either the reserve or the core region is organised in passes.
                HasPasses = (ModuleData.Reserve != null && XmlISPRoot.HasPasses(ModuleData.Reserve))
                            || (ModuleData.Core?.Region != null && XmlISPRoot.HasPasses(ModuleData.Core.Region));
                if (ModuleData.Reserve != null)
                {
                    // With passes the path names the reserve, its first pass and that pass's first
                    // child, joined by slashes; otherwise it is just the reserve name.
                    ReservePath = HasPasses ? string.Format("{0}/{1}/{2}", ModuleData.Reserve.Name, ModuleData.Reserve[0].Name, ModuleData.Reserve[0][0].Name) : ModuleData.Reserve.Name;
                }

                if (ModuleData.Core != null)
                {
                    RegionPath = ModuleData.Core.Path;
                    RegionModName = HasPasses ? ModuleData.Core.Region[0].Name : string.Empty;
                }

                // Restores the module backup first, so the RegionUpdated hook sees the restored
                // values.
                Module.RestoreBackup();
                RegionUpdated();
            }
            else
            {
                // On failure only a log line is written; Reserve, Region and the paths stay null.
                ModelManager.PrintLog(string.Format("Fail to load module {0} at {1}", module.Name, Scenario.Name));
            }
        }

        public virtual void Dispose()
        {
            // Clears update and validator hooks on the module node and removes the handlers that
            // the constructor added to the core and the module data.
            if (ModuleData != null)
            {
                ModuleData.Node?.ClearValueUpdates();
                ModuleData.Node?.ClearValidators();
                if (ModuleData.Core != null)
                {
                    ModuleData.Core.DeleteMod -= Core_ModUpdated;
                    ModuleData.Core.SplitMod -= Core_ModUpdated;
                    ModuleData.Core.TreeUpdate -= Core_ModUpdated;
                }
                ModuleData.ValueUpdated -= ModuleData_ValueUpdated;
            }
        }

        protected void Core_IndexChanged(TriggerData data)
        {
            // Drops the handlers of the old region node before rebinding Region to the new trigger
            // data. The second argument of UpdateData is true only when there are no passes, and
            // each pass group is rebound to its own pass node.
            Region?.Node?.ClearValueUpdates();
            Region?.Node?.ClearValidators();
            Region?.UpdateData(data?.Node, !HasPasses);

            if (HasPasses)
            {
                for (int i = 0; i < Regions.Length; i++)
                {
                    Regions[i]?.UpdateData(ModuleData.Core.Region?[i][1], false);
                }
            }

            // The hook runs only when the region has a node; DataChanged is raised either way.
            if (Region?.Node != null)
            {
                RegionUpdated();
            }
            OnDataChanged();
        }

        /// <summary>
        /// Hook for subclasses, called after the region is loaded or rebound; empty in the base
        /// class.
        /// </summary>
        protected virtual void RegionUpdated()
        {

        }

        /// <summary>
        /// Tree path of the region's trigger mod, captured at the first SaveBackup after the last
        /// successful restore, so repeated saves keep the earliest path; RestoreBackup reselects
        /// that mod and clears it.
        /// </summary>
        private int[] m_lastBackupTree = null;
        public virtual void SaveBackup(FileInfo file = null)
        {
            if (m_lastBackupTree == null)
            {
                m_lastBackupTree = ModuleData?.Core?.RegionData?.ParentMod?.TreePath;
            }
            Module.SaveBackup(file);
        }

        public virtual void RestoreBackup(FileInfo file = null)
        {
            // Reselection and notifications happen only when the module reports that the restore
            // succeeded.
            if (Module.RestoreBackup(file))
            {
                ModuleData.Core?.SetModByTreePath(m_lastBackupTree);

                m_lastBackupTree = null;
                ModuleDataUpdated?.Invoke();
                OnDataChanged();
            }
        }

        /// <summary>
        /// Restores from an in-memory document; the saved tree path is neither used nor cleared.
        /// </summary>
        public void RestoreBackup(XDocument doc)
        {
            Module.RestoreBackup(doc);
            ModuleDataUpdated?.Invoke();
            OnDataChanged();
        }

        /// <summary>
        /// Two overloads let the same handler name subscribe to core events with or without a tree
        /// path argument; both only raise ModuleDataUpdated.
        /// </summary>
        private void Core_ModUpdated(int[] tree)
        {
            ModuleDataUpdated?.Invoke();
        }

        private void Core_ModUpdated()
        {
            ModuleDataUpdated?.Invoke();
        }

        private void ModuleData_ValueUpdated(XmlWrapperData sender, string oldValue, object newValue)
        {
            ItemDataUpdated?.Invoke(sender);
        }

        public virtual void Save()
        {
            Configuration?.Save();
            // ModuleDataUpdated is raised only when saving the module data returns true.
            if (ModuleData?.Save() ?? false)
            {
                ModuleDataUpdated?.Invoke();
            }
        }

        /// <summary>
        /// Deduplicates region snapshots: the current region value tree is compared with each
        /// stored text. A match returns that index without writing anything. A new snapshot is
        /// written, appended to both lists, selected, and returns the new index. E.g. with 2 stored
        /// snapshots, a repeat of the second returns 1, and new content writes RegionData_2.xml and
        /// returns 2.
        /// </summary>
        public int GetHistoryID()
        {
            DCData.History.Create();
            // The file is named by the current count, and any existing file of that name is
            // deleted first.
            string path = Path.Combine(DCData.History.FullName, $"RegionData_{DCData.HistoryFiles.Count}.xml");
            File.Delete(path);

            string region;
            int historyId = DCData.HistoryData.Count;
            bool newItem = true;
            FileInfo file = new FileInfo(path);
            file.Directory.Create();

            region = ModuleData.Core?.Region.ValueTree;
            for (int i = 0; i < historyId; i++)
            {
                if (region == DCData.HistoryData[i])
                {
                    newItem = false;
                    historyId = i;
                    break;
                }
            }

            if (newItem)
            {
                File.WriteAllText(file.FullName, region);
                DCData.HistoryFiles.Add(path);
                DCData.HistoryData.Add(region);
                DCData.HistoryIndex = DCData.HistoryFiles.Count - 1;
                OnDataChanged();
            }

            return historyId;
        }

        public void SetHistoryID(int historyId)
        {
            // Out-of-range IDs or a missing region are ignored; otherwise the stored XML text is
            // parsed and written into the region.
            if (historyId >= 0 && historyId < DCData.HistoryData.Count && ModuleData.Core?.Region != null)
            {
                ModuleData.Core.Region.SetElements(XElement.Parse(DCData.HistoryData[historyId]));
                OnDataChanged();
            }
        }

        public DirectoryInfo CreateSimulationBaseFolder(string postfix, string basePath = null)
        {
            if (string.IsNullOrWhiteSpace(basePath))
            {
                basePath = Simulation.FullName;
            }
            // The folder name is a UTC timestamp in yyyyMMdd_HHmmss_ form followed by the postfix,
            // under Simulation unless a base path is given. Two calls in the same second with the
            // same postfix return the same folder.
            return Directory.CreateDirectory(Path.Combine(basePath, DateTime.UtcNow.ToString("yyyyMMdd_HHmmss_") + postfix));
        }

        public DirectoryInfo CreateSimulationRawToYuvFolder()
        {
            return CreateSimulationBaseFolder("RawToYuv");
        }

        public DirectoryInfo CreateSimulationJpgToYuvFolder()
        {
            return CreateSimulationBaseFolder("JpgToYuv");
        }

        public DirectoryInfo CreateSimulationFolder(IDCImageVM vm)
        {
            // Places the simulation folder under the view model's target folder instead of the
            // Simulation folder.
            return CreateSimulationBaseFolder("Simulate", vm.TargetFolder.FullName);
        }

        public DirectoryInfo CreateSimulationFolder()
        {
            return CreateSimulationBaseFolder("Simulate");
        }

        public DirectoryInfo CreateSubSaveFolder(string postfix)
        {
            // Places timestamped subfolders under SaveFolder.
            return CreateSimulationBaseFolder(postfix, SaveFolder.FullName);
        }

        public DirectoryInfo CreateDCViewerSubSaveFolder()
        {
            return CreateSubSaveFolder("DCViewer");
        }

        public TriggerMod GetTrigger(string trigger)
        {
            TriggerMod mod = null;
            // Walks up from the region's trigger mod toward the root and stops at the first mod
            // whose trigger name matches; if none matches, it logs the miss and returns null.
            for (mod = ModuleData.Core?.RegionData?.ParentMod; mod != null; mod = mod.ParentMod)
            {
                if (mod.Trigger.Name == trigger)
                {
                    break;
                }
            }

            if (mod == null)
            {
                ModelManager.PrintLog(string.Format("Error: Fail to find trigger {0} at {1}", trigger, ModuleData.SourcePath));
            }
            return mod;
        }

        public SimulatorInstance SetSimulatorData(bool copyConfigFiles)
        {
            // Creates a new simulator instance bound to this model on each call.
            return new SimulatorInstance(this, copyConfigFiles);
        }
    }

    public class ISPOrphanModel : ISPBaseModel
    {
        /// <summary>
        /// Model with no dump manager, whose only dump mode is Basic.
        /// </summary>
        public ISPOrphanModel(ProjectItemModule module) : base(module, null, null, DumpType.Basic) { }
    }
}
