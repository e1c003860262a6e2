/*
 * Tracks tunable parameters by name. Each holds a table of string values in which the first value
 * set at an index is kept as the original and later sets change only the current value. An entry
 * counts as modified when both values exist and differ ignoring case, and GetModifiedParameters
 * lists modified entries under names such as name[index]. ParamCollection keys parameters by
 * lowercased name and resolves such indexed names back to a parameter, and ParameterItem pairs one
 * parameter with one index and value.
 */
using System;
using System.Collections.ObjectModel;

namespace ChromatixFramework
{
    public class ParameterClass
    {
        /// <summary>
        /// Flag bits tested by the Is... and ActionReq properties; a parameter's flags are fixed
        /// when it is constructed.
        /// </summary>
        public const uint READ_ONLY = 0x0001;
        public const uint ACTION_REQ = 0x0002;
        public const uint PARAM_HDR = 0x0040;
        public const uint PARAM_3A = 0x0080;
        public const uint PARAM_UI = 0x0100;
        public const uint PARAM_LOG = 0x0200;
        public const uint PARAM_AF = 0x0400;
        
        /// <summary>
        /// Both value arrays get one slot per table entry and start all null, so no entry counts as
        /// modified until it has been set twice with different values.
        /// </summary>
        public ParameterClass(uint id, string name, ushort tableSize, uint flags, string min, string max)
        {
            m_id = id;
            m_name = name;
            m_tableSize = tableSize;
            m_flags = flags;
            m_min = min;
            m_max = max;
            m_originalValues = new string[tableSize];
            m_currentValues = new string[tableSize];
            Clear();
        }

        public bool IsReadOnly
        {
            get { return ((Flags & READ_ONLY) != 0); }
        }

        public bool ActionReq
        {
            get { return ((Flags & ACTION_REQ) != 0); }
        }

        public bool IsHdrParam
        {
            get { return ((Flags & PARAM_HDR) != 0); }
        }

        public bool Is3AParam
        {
            get { return ((Flags & PARAM_3A) != 0); }
        }

        public bool IsUIParam
        {
            get { return ((Flags & PARAM_UI) != 0); }
        }

        public bool IsLogParam
        {
            get { return ((Flags & PARAM_LOG) != 0); }
        }

        public bool IsAFParam
        {
            get { return ((Flags & PARAM_AF) != 0); }
        }

        /// <summary>
        /// Stops at the first modified entry. The assignment sits in the loop's step, so
        /// IsModified(i) runs before i advances and before the next test. A table size of 0 gives
        /// false.
        /// </summary>
        public bool Modified
        {
            get
            {
                bool modified = false;
                for (int i = 0; !modified && i < m_tableSize; modified = IsModified(i), i++) ;
                return modified;
            }
        }

        /// <summary>
        /// Reads the text between the first '[' and the last character, taken to be ']'; e.g.
        /// gain[3] has '[' at 4 and yields Substring(5, 1) = "3", so 3. Without '[', or when the
        /// text does not parse, the result is 0, so a plain name addresses entry 0.
        /// </summary>
        public static int GetTableIndex(string mobicatName)
        {
            int index = 0;

            if (mobicatName != null && mobicatName.Length > 0)
            {
                int start = mobicatName.IndexOf('[');
                if (start >= 0)
                {
                    int.TryParse(mobicatName.Substring(start + 1, mobicatName.Length - start - 2), out index);
                }
            }
            return index;
        }

        public bool IsModified(string mobicatName)
        {
            return IsModified(GetTableIndex(mobicatName));
        }

        /// <summary>
        /// An index at or past the table size is never modified. Values compare case-insensitively,
        /// so 0xFF and 0xff are equal, and an entry whose original or current value is null or
        /// empty is not modified.
        /// </summary>
        public bool IsModified(int index)
        {
            bool modified = false;

            if (index < m_tableSize)
            {
                modified = !string.IsNullOrEmpty(m_originalValues[index])
                    && !string.IsNullOrEmpty(m_currentValues[index])
                    && m_originalValues[index].ToLower() != m_currentValues[index].ToLower();
            }

            return modified;
        }

        /// <summary>
        /// A single-entry parameter uses the bare name, which GetTableIndex reads back as index 0.
        /// </summary>
        public string GetMobicatName(int tableIndex)
        {
            string name = Name;
            if (TableSize > 1)
            {
                name = name + "[" + tableIndex + "]";
            }
            return name;
        }

        public void SetValue(string mobicatName, string value)
        {
            if (!IsReadOnly)
                SetValue(GetTableIndex(mobicatName), value);
        }

        /// <summary>
        /// Read-only parameters and indexes past the table are ignored without error. The first
        /// value written to an entry stays its original until Clear; e.g. writing 10 then 12 leaves
        /// original 10 and current 12, so the entry is modified.
        /// </summary>
        public void SetValue(int tableIndex, string value)
        {
            if (!IsReadOnly && tableIndex < m_tableSize)
            {
                if (m_originalValues[tableIndex] == null)
                {
                    m_originalValues[tableIndex] = value;
                }
                m_currentValues[tableIndex] = value;
            }
        }

        /// <summary>
        /// A first pass counts modified entries to size both arrays, and a second pass fills them
        /// in index order. Returns false with both arrays null when the parameter is read-only or
        /// nothing is modified.
        /// </summary>
        public bool GetModifiedParameters(out string[] names, out string[] values)
        {
            names = null;
            values = null;

            int count = 0;

            if (!IsReadOnly)
            {
                for (uint i = 0; i < m_tableSize; i++)
                {
                    if (IsModified((int)i)) count++;
                }

                if (count > 0)
                {
                    names = new string[count];
                    values = new string[count];
                    int j = 0;
                    for (uint i = 0; i < m_tableSize; i++)
                    {
                        if (IsModified((int)i))
                        {
                            names[j] = GetMobicatName((int)i);
                            values[j++] = m_currentValues[i];
                        }
                    }
                }
            }
            return (count > 0);
        }

        /// <summary>
        /// Resets both tables, so the next value written to each entry becomes its new original.
        /// </summary>
        public void Clear()
        {
            for (int i = 0; i < m_tableSize; i++)
            {
                m_originalValues[i] = null;
                m_currentValues[i] = null;
            }
        }
        
        public uint ID
        {
            get { return m_id; }
        }

        public string Name
        {
            get { return m_name; }
        }

        public UInt16 TableSize
        {
            get { return m_tableSize; }
        }

        public UInt32 Flags
        {
            get { return m_flags; }
        }

        /// <summary>
        /// The arrays themselves are returned, so writing into them skips SetValue's read-only
        /// check and original-value handling.
        /// </summary>
        public string[] OriginalValues
        {
            get { return m_originalValues; }
        }

        public string[] CurrentValues
        {
            get { return m_currentValues; }
        }

        public string Min
        {
            get { return m_min; }
        }

        public string Max
        {
            get { return m_max; }
        }

        private uint m_id;
        private string m_name;
        private ushort m_tableSize;
        private uint m_flags;
        private string[] m_originalValues;
        private string[] m_currentValues;
        private string m_min;
        private string m_max;
    }

    /// <summary>
    /// Keys are lowercased names, so Find matches names regardless of case because it lowercases
    /// before each lookup.
    /// </summary>
    public class ParamCollection : KeyedCollection<string, ParameterClass>
    {
        public ParamCollection() : base() { }

        protected override string GetKeyForItem(ParameterClass objectParam)
        {
            return objectParam.Name.ToLower();
        }

        /// <summary>
        /// Splits a name such as gain[5] into base name and index, then drops the parameter when
        /// the index is past its table; e.g. gain[5] with TableSize 4 gives null. An index that
        /// does not parse becomes 0.
        /// </summary>
        public ParameterClass Find(string name)
        {
            ParameterClass param = null;
            uint index = 0;

            int pos = name.IndexOf('[');
            if (pos >= 0)
            {
                uint.TryParse(name.Substring(pos + 1, name.Length - pos - 2), out index);
                name = name.Substring(0, pos);
            }

            if (Contains(name.ToLower()))
            {
                param = this[name.ToLower()];
                if (param != null && (param.TableSize <= index))
                {
                    param = null;
                }
            }

            return param;
        }
        
        /// <summary>
        /// A non-null prefix is joined with a hyphen; e.g. prefix awb and name gain look up
        /// awb-gain.
        /// </summary>
        public ParameterClass Find(string name, string prefix)
        {
            ParameterClass param;

            if (prefix == null)
                param = Find(name);
            else
                param = Find(prefix + "-" + name);

            return param;
        }

        /// <summary>
        /// Linear search in insertion order: the first parameter with that ID wins, and null means
        /// none has it.
        /// </summary>
        public ParameterClass Find(uint id)
        {
            ParameterClass param = null;
            int item = 0, count = Count;

            while (item < count && Items[item].ID != id)
            {
                item++;
            }

            if (item < count)
            {
                param = Items[item];
            }

            return param;
        }

        /// <summary>
        /// Returns the existing parameter when the name is already present, without comparing its
        /// ID, table size or flags. Only a new parameter is created, and it has no min or max.
        /// </summary>
        public ParameterClass Add(string name, uint id, ushort tableSize, uint flags)
        {
            ParameterClass param = Find(name);

            if (param == null)
            {
                param = new ParameterClass(id, name, tableSize, flags, null, null);
                Add(param);
            }

            return param;
        }
    }

    public class ParameterItem
    {
        public ParameterClass Parameter;
        public int Index;
        public string Value;

        public ParameterItem(ParameterClass param, int index, string value)
        {
            Parameter = param;
            Index = index;
            Value = value;
        }

        /// <summary>
        /// Same rule as GetMobicatName: the index is appended only for parameters with more than
        /// one entry.
        /// </summary>
        public string Name
        {
            get
            {
                string name = Parameter.Name;
                if (Parameter.TableSize > 1)
                {
                    name = name + "[" + Index + "]";
                }
                return name;
            }
        }
    }

}
