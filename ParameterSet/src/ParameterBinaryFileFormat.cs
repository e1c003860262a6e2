using System;
using System.IO;
using System.Linq;

namespace RalnoZa
{
    /// <summary>
    /// Reads a parameter binary file into a scenario tree. The file (little-endian) starts with a
    /// header: version (major 2, minor 2, patch 4 bytes, packed), tool and, from TagVersion on, tag
    /// (TypeLen characters each), then, from the mode-tree version on, the mode count, and the entry
    /// count. The mode records and the symbol table entries follow, then the data that the entries
    /// point into. Fields take the table alignment (packed before AlignedVersion, 8-byte slots
    /// after); the records have the sizes ModeTableEntrySize and SymbolTableEntrySize.
    /// </summary>
    public class ParameterBinaryFileFormat
    {
        static readonly VersionStruct ModeTreeVersion = new VersionStruct(ParameterFileSymbolTable.MODE_TREE_MAJOR,
            ParameterFileSymbolTable.MODE_TREE_MINOR, ParameterFileSymbolTable.MODE_TREE_PATCH);

        private ParameterConfig m_config;

        public ParameterBinaryFileFormat(ParameterConfig config)
        {
            m_config = config;
            Errors = new ErrorList();
        }

        public ErrorList Errors { get; private set; }

        /// <summary>
        /// Each entry is read into a new module built from the scenario's module definition of the
        /// same type and version, and made local in the set of the entry's selector. A mode with
        /// the mode and sub-mode of its parent's scenario is another group of that scenario; other
        /// modes become child scenarios (or links). True when at least one module was read.
        /// </summary>
        public bool Read(string file, ParameterScenario scenario, IProgress progress = null)
        {
            bool status = false;
            try
            {
                byte[] buffer = File.ReadAllBytes(file);
                ParameterFileSymbolTable table = ReadTable(file, buffer);
                if (table != null)
                {
                    table.RootMode.Scenario = scenario;
                    status = ReadMode(table, table.RootMode, scenario.Defaults, progress) > 0;
                    scenario.Default.ResolveLinks();
                    scenario.FromBinary = status;
                    scenario.BinaryVersion = table.Version;
                    scenario.BinaryTool = table.Tool;
                    scenario.BinaryTag = table.Tag;
                }
            }
            catch (Exception ex)
            {
                Errors.Add(file, ErrorEntry.ErrorType.Error, "Binary File", ex.Message);
                status = false;
            }
            return status;
        }

        /// <summary>
        /// One module entry of a binary file's symbol table.
        /// </summary>
        public class ModuleSymbolInfo
        {
            public string TypeName;
        }

        /// <summary>
        /// The entries of a binary file's symbol table, parents' entries before their children's:
        /// the modules and the objects they point to (optional and variable-size structures, with
        /// mode id NON_MODULE_PARENT_ID, named after the object); null when the file cannot be read
        /// or its version is not supported (see Errors).
        /// </summary>
        public ModuleSymbolInfo[] ReadModuleInfo(string file)
        {
            try
            {
                ParameterFileSymbolTable table = ReadTable(file, File.ReadAllBytes(file));
                if (table == null)
                    return null;
                System.Collections.Generic.List<ModuleSymbolInfo> modules = new System.Collections.Generic.List<ModuleSymbolInfo>();
                AddModuleInfo(table.RootMode, modules);
                return modules.ToArray();
            }
            catch (Exception ex)
            {
                Errors.Add(file, ErrorEntry.ErrorType.Error, "Binary File", ex.Message);
                return null;
            }
        }

        private static void AddModuleInfo(ModeEntries mode, System.Collections.Generic.List<ModuleSymbolInfo> modules)
        {
            foreach (ParameterFileSymbolTableEntry entry in mode.Entries)
                modules.Add(new ModuleSymbolInfo { TypeName = entry.Type });
            foreach (ModeEntries child in mode.Children)
                AddModuleInfo(child, modules);
        }

        private ParameterFileSymbolTable ReadTable(string file, byte[] buffer)
        {
            int pos = 0;
            ushort major = Payload.FromBuffer<ushort>(buffer, ref pos, 0, 1);
            ushort minor = Payload.FromBuffer<ushort>(buffer, ref pos, 0, 1);
            uint patch = Payload.FromBuffer<uint>(buffer, ref pos, 0, 1);
            VersionStruct version = new VersionStruct(major, minor, patch);

            // The type length and alignment of this version size the tool and tag fields
            ParameterFileSymbolTable layout = new ParameterFileSymbolTable(version, null, null);
            string tool = Payload.FromBuffer(buffer, ref pos, "", (int)layout.TypeLen, layout.Alignment);
            string tag = null;
            if (version >= ParameterFileSymbolTable.TagVersion)
                tag = Payload.FromBuffer(buffer, ref pos, "", (int)layout.TypeLen, layout.Alignment);

            ParameterFileSymbolTable table = new ParameterFileSymbolTable(version, tool, tag);
            if (!table.IsSupported)
            {
                Errors.Add(file, ErrorEntry.ErrorType.Error, "Binary File", "Unsupported binary version " + version.ToString() +
                    " (" + ParameterFileSymbolTable.MinVersion.ToString() + " to " + ParameterFileSymbolTable.MaxVersion.ToString() + ")");
                return null;
            }

            uint modeCount = 0;
            if (version >= ModeTreeVersion)
                modeCount = Payload.FromBuffer<uint>(buffer, ref pos, 0, table.Alignment);
            uint entryCount = Payload.FromBuffer<uint>(buffer, ref pos, 0, table.Alignment);
            uint dataOffset = (uint)pos + modeCount * table.ModeTableEntrySize + entryCount * table.SymbolTableEntrySize;

            // Parents come before their children
            for (uint i = 0; i < modeCount; i++)
                table.Add(new ModeEntries(table, buffer, ref pos));
            for (uint i = 0; i < entryCount; i++)
                table.Add(new ParameterFileSymbolTableEntry(table, buffer, ref pos, dataOffset));
            return table;
        }

        private int ReadMode(ParameterFileSymbolTable table, ModeEntries mode, Parameter[] definitions, IProgress progress)
        {
            int count = 0;
            // Entries that only hold the data a module points to are read through that module
            foreach (ParameterFileSymbolTableEntry entry in mode.Entries.Where(x => x.ModeID != ParameterFileSymbolTableEntry.NON_MODULE_PARENT_ID))
            {
                Parameter definition = Array.Find(definitions, x => (table.GetType(x.Name) == entry.Type) && (x.Version == entry.Version));
                if (definition == null)
                {
                    Errors.Add("Binary File", ErrorEntry.ErrorType.Warning, entry.Type, "No module definition for " + entry.Type + " version " + entry.Version.ToString());
                    continue;
                }
                if (progress != null)
                    progress.UpdateProgress("Reading " + definition.Name);

                Parameter module = Parameter.Build(definition.Base);
                if (module.ReadBinaryData(entry, Errors, false))
                {
                    entry.Module = module;
                    ParameterSet set = mode.Scenario.GetSet(new ParameterSelector(m_config, entry.Mode, entry.SubMode, entry.Group), true, false);
                    set.UpdateLocal(module, true);
                    count++;
                }
            }

            foreach (ModeEntries child in mode.Children)
            {
                ParameterSelector selector = new ParameterSelector(m_config, child.Mode, child.SubMode, child.Group);
                if (child.LinkID != ModeEntries.NO_NODE_ID)
                {
                    child.Scenario = new ParameterScenarioLink(m_config, mode.Scenario, child.ModeID, selector, child.LinkID);
                }
                else if ((mode.Scenario.Selector.Mode.Value == child.Mode) && (mode.Scenario.Selector.SubMode.Value == child.SubMode))
                {
                    // Another group of the same scenario
                    child.Scenario = mode.Scenario;
                    count += ReadMode(table, child, definitions, progress);
                }
                else
                {
                    child.Scenario = mode.Scenario.FindChildScenario(child.Mode, child.SubMode);
                    if (child.Scenario == null)
                        child.Scenario = new ParameterScenarioNode(m_config, mode.Scenario, child.ModeID, selector);
                    // Links name their target by mode id
                    child.Scenario.ID = child.ModeID;
                    count += ReadMode(table, child, definitions, progress);
                }
            }
            return count;
        }
    }
}
