/*
 * Sets the layout rules of a parameter symbol table for a given file version and owns both the
 * mode tree and the id counter shared by its entries. The constructor derives type-name length and
 * alignment from the version: exactly 1.0.0 gets 16-character types and every other version 32,
 * while versions below 1.1.0 are packed and later ones aligned to 8. Entries are added through the
 * root mode, which routes them by ModeID, and modes are attached under the node found by their
 * ParentID. GetNextID and CheckID together keep ids ahead of every id already handed out or read.
 */
using System;
using System.Collections.Generic;

namespace RalnoZa
{
    public class ParameterFileSymbolTable
    {
        /// <summary>
        /// IsSupported accepts versions in this range, with both ends included.
        /// </summary>
        static public VersionStruct MinVersion = new VersionStruct(1, 0, 0);
        static public VersionStruct MaxVersion = new VersionStruct(2, 0, 0);

        static public VersionStruct ModeLinkVersion = new VersionStruct(2, 0, 0);
        static public VersionStruct AlignedVersion = new VersionStruct(1, 1, 0);

        static public VersionStruct TagVersion = new VersionStruct(1, 0, 2);

        public const ushort MAJOR = 2;
        public const ushort MINOR = 0;
        public const uint PATCH = 0;

        public const ushort MIN_MAJOR = 1;    // Min Version supported
        public const ushort MIN_MINOR = 0;    // Min Version supported
        public const uint MIN_PATCH = 0;    // Min Version supported

        public const ushort MODE_LINK_MAJOR = 2;
        public const ushort MODE_LINK_MINOR = 0;
        public const uint MODE_LINK_PATCH = 0;

        public const ushort MODE_TREE_MAJOR = 1;
        public const ushort MODE_TREE_MINOR = 0;
        public const uint MODE_TREE_PATCH = 2;

        public const ushort ALIGNED_MAJOR = 1;
        public const ushort ALIGNED_MINOR = 1;
        public const uint ALIGNED_PATCH = 0;

        public const ushort TAG_MAJOR = 1;
        public const ushort TAG_MINOR = 0;
        public const uint TAG_PATCH = 2;

        // NOTE: DO NOT CHANGE THIS LENGTH. IT WILL BREAK BACKWARD COMPATIBILITY OF CODE
        private const int LEGACY_TYPE_LEN = 16;
        private const int TYPE_LEN = 32;
        private const string TYPE_SEPARATOR = "-";

        /// <summary>
        /// The longer prefix comes first so a trailing underscore is removed with it; only the
        /// first matching prefix is stripped.
        /// </summary>
        static string[] m_prefixes = new string[] { "chromatix_", "chromatix" };

        public VersionStruct Version;
        public List<ModeIDStore> ModeIDs;

        ModeEntries m_rootMode;
        /// <summary>
        /// Starts at START_ID and moves forward through GetNextID and CheckID.
        /// </summary>
        uint m_nextID;
        uint m_typeLen;

        public ParameterFileSymbolTable(VersionStruct version, string tool, string tag)
        {
            m_rootMode = ModeEntries.CreateDefaultMode(this);
            m_nextID = ParameterFileSymbolTableEntry.START_ID;

            Version = version;
            Tool = tool;
            Tag = tag;

            // Only a version equal to 1.0.0 gets the legacy 16-character type; 1.0.2, for example,
            // gets 32.
            if (Version == MinVersion)
                TypeLen = LEGACY_TYPE_LEN;
            else
                TypeLen = TYPE_LEN;

            Alignment = (Version < AlignedVersion) ? 1 : 8;
        }

        public string Tool
        {
            get;
            private set;
        }

        public string Tag
        {
            get;
            private set;
        }

        public bool IsSupported
        {
            get { return (Version >= MinVersion) && (Version <= MaxVersion); }
        }

        /// <summary>
        /// Setting the length also splits it: 32 gives a head of 8 and a tail of 32 - 8 - 1 = 23,
        /// so head, separator and tail fill exactly 32. A length of 16 gives 4 and 11.
        /// </summary>
        public uint TypeLen
        {
            get { return m_typeLen; }
            private set
            {
                m_typeLen = value;
                TypeStartLen = ((int)m_typeLen) / 4;
                TypeEndLen = ((int)m_typeLen) - TypeStartLen - 1;
            }
        }

        public int TypeStartLen { get; private set; }
        public int TypeEndLen { get; private set; }

        /// <summary>
        /// Packed layout is a 4-byte id, the type, 2 + 2 + 4 for the version, 2 + 2 + 4 for mode,
        /// submode and group, then 4 each for mode id, data start and data length, so 48 bytes for
        /// a 16-character type. The aligned layout has no selector fields and pads id, mode id,
        /// start and length to 8, giving 72 bytes for a 32-character type.
        /// </summary>
        public uint SymbolTableEntrySize
        {
            get
            {
                if (Alignment == 1)
                    return (4 + TypeLen + 2 + 2 + 4 + 2 + 2 + 4 + 4 + 4 + 4);
                return (8 + TypeLen + 2 + 2 + 4 + 8 + 8 + 8);
            }
        }

        public uint ModeTableEntrySize
        {
            get { return ModeEntries.GetSize(this); }
        }

        // Build a shorter version of the type name
        // To do this - we use the first quarter of the type name
        //            - followed by a '-'
        //            - followed by the last three quarters of the type name
        public string GetType(string moduleName)
        {
            // Remove Prefixes (Some modules include their own prefix)
            string type = moduleName;
            // The prefix test ignores case but the cut keeps the original case, so "Chromatix_Abc"
            // becomes "Abc". Names no longer than TypeLen are kept whole; with TypeLen 16, a
            // 20-character name becomes its first 4 characters, "-", and its last 11.
            foreach (string prefix in m_prefixes)
            {
                if (type.ToLower().StartsWith(prefix))
                {
                    type = type.Substring(prefix.Length);
                    break;
                }
            }

            // Shorten Type to TypeLen
            if (type.Length > TypeLen)
                type = type.Substring(0, TypeStartLen) + TYPE_SEPARATOR + type.Substring(type.Length - TypeEndLen, TypeEndLen);
            return type;
        }

        /// <summary>
        /// The entry is routed through the root by ModeID, so this throws when no mode with that id
        /// has been added yet.
        /// </summary>
        public void Add(ParameterFileSymbolTableEntry entry)
        {
            m_rootMode.Add(entry);
        }

        /// <summary>
        /// A DEFAULT_ID mode is not added; the existing root is returned instead. Any other mode
        /// goes under the node whose ModeID equals its ParentID, so parents have to be added before
        /// their children. When no parent is found, the mode is returned unattached.
        /// </summary>
        public ModeEntries Add(ModeEntries entry)
        {
            ModeEntries result = entry;

            if (entry.ModeID == ModeEntries.DEFAULT_ID)
            {
                result = m_rootMode;
            }
            else
            {
                ModeEntries parentEntry = m_rootMode.FindMode(entry.ParentID);
                if (parentEntry != null)
                {
                    parentEntry.Add(entry);
                }
            }
            return result;
        }

        public ParameterFileSymbolTableEntry Find(uint id)
        {
            return m_rootMode.Find(id);
        }

        public ModeEntries RootMode
        {
            get { return m_rootMode; }
        }

        public ModeEntries FindMode(uint modeID)
        {
            return m_rootMode.FindMode(modeID);;
        }

        /// <summary>
        /// Returns the current value, then increments it.
        /// </summary>
        public uint GetNextID()
        {
            return m_nextID++;
        }

        /// <summary>
        /// Raises the counter past a read id. GetNextID then hands out the id after it.
        /// </summary>
        public void CheckID(uint value)
        {
            // For example, with the counter at 5, CheckID(9) sets it to 10 and CheckID(3) leaves
            // it at 5.
            if (value >= m_nextID)
                m_nextID = value + 1;
        }

        /// <summary>
        /// Set once by the constructor: 1 for versions below AlignedVersion, otherwise 8.
        /// </summary>
        public int Alignment { get; private set; }

        public class ModeIDStore
        {
            public ParameterScenario Link;
            public ParameterSet Set;
            public uint ModeID;

            public ModeIDStore(ParameterScenario link, ParameterSet set, uint modeID)
            {
                this.Link = link;
                this.Set = set;
                this.ModeID = modeID;
            }
        }
    }
}
