/*
 * Holds a tree of mode nodes, each with its own list of symbol-table entries and a list of child
 * nodes; CreateDefaultMode builds the root under DEFAULT_ID. A node is built either from explicit
 * mode, submode and group values or read from a byte buffer. A node read from a buffer knows its
 * parent only as ParentID until the table attaches it through Add(ModeEntries). GetMode routes
 * each entry to a node by its ModeID. FindMode, Find, Count, ModeCount and GetDataSize walk the
 * subtree depth-first from the node they are called on. The serialized size of a node depends on
 * the table's alignment and version.
 */
using System;
using System.Collections.Generic;

namespace RalnoZa
{
    public class ModeEntries
    {
        public const uint DEFAULT_ID = 0;
        public const uint NO_NODE_ID = 0xFFFFFFFF;

        /// <summary>
        /// 32 bytes is 8 + 2 + 2 + 4 + 8 + 8 when the mode id, parent id and link id each take 8
        /// bytes at alignment 8, matching the read order of the buffer constructor.
        /// </summary>
        private static uint Size
        {
            get { return 32; }
        }

        // NOTE: This is used when the file doesn't support link id field
        private static uint NoLinkSize
        {
            get { return 24; }
        }

        /// <summary>
        /// Alignment is checked first. Alignment 1 only comes from versions below AlignedVersion,
        /// which also predate the link field, so 16 is the packed 4 + 2 + 2 + 4 + 4 with no link.
        /// Aligned versions below ModeLinkVersion drop the 8-byte link, giving 24.
        /// </summary>
        public static uint GetSize(ParameterFileSymbolTable table)
        {
            if (table.Alignment == 1) return 16;

            if (table.Version < ParameterFileSymbolTable.ModeLinkVersion) return NoLinkSize;

            return Size;
        }

        ParameterFileSymbolTable m_table;

        List<ParameterFileSymbolTableEntry> m_entries;
        List<ModeEntries> m_children;

        // These fields are normally obtained from parent node
        ParameterScenario m_scenario;
        /// <summary>
        /// Stays null for nodes read from a buffer until Add(ModeEntries) attaches them to a
        /// parent.
        /// </summary>
        ModeEntries m_parent;
        /// <summary>
        /// Not updated by Add(ModeEntries); the table uses it to find where a node read from a
        /// buffer belongs.
        /// </summary>
        uint m_parentID;
        uint m_modeID;
        /// <summary>
        /// Stays NO_NODE_ID unless it was read from a file at or above ModeLinkVersion.
        /// </summary>
        uint m_linkID; // Only used for Scenario Link
        ushort m_mode;
        ushort m_subMode;
        uint m_group;

        public static ModeEntries CreateDefaultMode(ParameterFileSymbolTable table)
        {
            return new ModeEntries(table, null, DEFAULT_ID, 0, 0, 0);
        }

        /// <summary>
        /// selector and selectorData are stored as SubMode and Group. The constructor records the
        /// parent but does not add this node to the parent's children, so the caller still has to
        /// call Add on the parent. With no parent, ParentID becomes 0, the same value as
        /// DEFAULT_ID.
        /// </summary>
        public ModeEntries(ParameterFileSymbolTable table, ModeEntries parent, uint id,
            ushort mode, ushort selector, uint selectorData)
        {
            m_parent = parent;
            m_children = new List<ModeEntries>();
            m_entries = new List<ParameterFileSymbolTableEntry>();

            m_modeID = id;
            m_linkID = NO_NODE_ID;
            m_mode = mode;
            m_subMode = selector;
            m_group = selectorData;

            m_parentID = (parent != null) ? parent.m_modeID : 0;

            m_table = table;
        }

        /// <summary>
        /// Reads the fields in file order and advances pos past them. Mode, submode and group are
        /// always read packed, between the aligned id and the parent id. The link id is read only
        /// when the version has it, which has to agree with GetSize.
        /// </summary>
        public ModeEntries(ParameterFileSymbolTable table, byte[] buffer, ref int pos)
        {
            m_parent = null;
            m_children = new List<ModeEntries>();
            m_entries = new List<ParameterFileSymbolTableEntry>();

            m_modeID = Payload.FromBuffer<uint>(buffer, ref pos, 0, table.Alignment);
            m_mode = Payload.FromBuffer<ushort>(buffer, ref pos, 0, 1);
            m_subMode = Payload.FromBuffer<ushort>(buffer, ref pos, 0, 1);
            m_group = Payload.FromBuffer<uint>(buffer, ref pos, 0, 1);

            m_parentID = Payload.FromBuffer<uint>(buffer, ref pos, 0, table.Alignment);
            if (table.Version >= ParameterFileSymbolTable.ModeLinkVersion)
                m_linkID = Payload.FromBuffer<uint>(buffer, ref pos, 0, table.Alignment);
            else
                m_linkID = NO_NODE_ID;

            m_table = table;
        }

        /// <summary>
        /// Throws when no node in this subtree resolves the entry's ModeID; entries with DEFAULT_ID
        /// or NO_NODE_ID land on this node itself.
        /// </summary>
        public void Add(ParameterFileSymbolTableEntry entry)
        {
            ModeEntries mode = GetMode(entry);
            if (mode != null)
            {
                mode.m_entries.Add(entry);
                return;
            }

            throw new Exception("Mode not found for ModeID " + entry.ModeID.ToString());
        }

        /// <summary>
        /// Re-parents the node but leaves its ParentID as it was; nothing stops the same node from
        /// being added twice.
        /// </summary>
        public void Add(ModeEntries entry)
        {
            entry.m_parent = this;

            m_children.Add(entry);
        }

        /// <summary>
        /// Searches depth-first, this node first and then each child's subtree in insertion order;
        /// returns the first match, or null when there is none.
        /// </summary>
        public ModeEntries FindMode(uint modeID)
        {
            ModeEntries result = null;

            if (ModeID == modeID)
            {
                result = this;
            }
            else
            {
                foreach (ModeEntries mode in m_children)
                {
                    result = mode.FindMode(modeID);
                    if (result != null) break;
                }
            }

            return result;
        }

        public ModeEntries FindMode(ushort mode, ushort subMode, uint group)
        {
            ModeEntries result = null;

            if ((Mode == mode) && (SubMode == subMode) && (Group == group))
            {
                result = this;
            }
            else
            {
                foreach (ModeEntries entry in m_children)
                {
                    result = entry.FindMode(mode, subMode, group);
                    if (result != null) break;
                }
            }

            return result;
        }

        public void Clear()
        {
            m_children.Clear();
            m_entries.Clear();
        }

        /// <summary>
        /// Counts entries over the whole subtree, for example a node with 2 entries and one child
        /// holding 3 gives 5.
        /// </summary>
        public uint Count
        {
            get
            {
                uint count = (uint)m_entries.Count;
                foreach (ModeEntries mode in m_children)
                {
                    count += mode.Count;
                }
                return count;
            }
        }

        /// <summary>
        /// Each node counts itself once, so a root with two childless children gives 3.
        /// </summary>
        public uint ModeCount
        {
            get
            {
                uint count = 1;
                foreach (ModeEntries mode in m_children)
                {
                    count += mode.ModeCount;
                }
                return count;
            }
        }

        public uint GetDataSize()
        {

            uint size = 0;
            foreach (ParameterFileSymbolTableEntry entry in m_entries)
            {
                size += entry.DataSize;
            }
            foreach (ModeEntries mode in m_children)
            {
                size += mode.GetDataSize();
            }
            return size;
        }

        /// <summary>
        /// A direct child is matched by ModeID before any deeper subtree is searched, so it wins
        /// over a deeper node with the same id. The node this is called on is matched only through
        /// DEFAULT_ID or NO_NODE_ID, never by its own ModeID.
        /// </summary>
        public ModeEntries GetMode(ParameterFileSymbolTableEntry entry)
        {
            ModeEntries result = null;

            if ((entry.ModeID == DEFAULT_ID) || (entry.ModeID == NO_NODE_ID))
            {
                result = this;
            }
            else
            {
                result = m_children.Find(x => x.ModeID == entry.ModeID);
                if (result == null)
                {
                    foreach (ModeEntries mode in m_children)
                    {
                        result = mode.GetMode(entry);
                        if (result != null) break;
                    }
                }
            }

            return result;
        }

        public ParameterFileSymbolTableEntry Find(uint id)
        {
            ParameterFileSymbolTableEntry found = m_entries.Find(x => x.ID == id);
            if (found == null)
            {
                foreach (ModeEntries mode in m_children)
                {
                    found = mode.Find(id);
                    if (found != null) break;
                }
            }
            return found;
        }

        /// <summary>
        /// The module name is shortened by the table's GetType so it compares with stored types,
        /// and version, mode, submode and group must all match as well. This node's entries are
        /// searched before any child.
        /// </summary>
        public ParameterFileSymbolTableEntry Find(ParameterSelector selector, Parameter module)
        {
            string type = m_table.GetType(module.Name);

            ParameterFileSymbolTableEntry found = m_entries.Find(
                x => ((x.Type == type) &&
                      (x.Version == module.Version) &&
                      (x.Mode == selector.Mode.Value) &&
                      (x.SubMode == selector.SubMode.Value) &&
                      (x.Group == (uint)selector.Group))
                    );
            if (found == null)
            {
                foreach (ModeEntries mode in m_children)
                {
                    found = mode.Find(selector, module);
                    if (found != null) break;
                }
            }

            return found;
        }

        public ModeEntries Parent
        {
            get { return m_parent; }
        }

        public uint ParentID
        {
            get { return m_parentID; }
        }

        public uint ModeID
        {
            get { return m_modeID; }
        }

        public uint LinkID
        {
            get { return m_linkID; }
        }

        public ushort Mode
        {
            get { return m_mode; }
        }

        public ushort SubMode
        {
            get { return m_subMode; }
        }

        public uint Group
        {
            get { return m_group; }
        }

        /// <summary>
        /// Not set by either constructor, so it is null until assigned.
        /// </summary>
        public ParameterScenario Scenario
        {
            get { return m_scenario; }
            set { m_scenario = value; }
        }

        /// <summary>
        /// ToArray returns a new array, so changing it does not change the node's lists.
        /// </summary>
        public ParameterFileSymbolTableEntry[] Entries
        {
            get { return m_entries.ToArray(); }
        }

        public ModeEntries[] Children
        {
            get { return m_children.ToArray(); }
        }
    }
}
