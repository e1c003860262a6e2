/*
 * Represents one symbol-table record: an id, a shortened type name, a version, selector values,
 * the mode it belongs to and its own data bytes. An entry is built either bare from a name, from a
 * parameter set's selector, or by reading a buffer. The first two draw a fresh id from the table's
 * GetNextID. The ID setter reports every id to the table's CheckID, so ids read from a buffer push
 * the counter ahead. Data is appended with AddData and read back in sequence through Position,
 * ReadString and ReadValue, using the table's alignment unless packed.
 */
using System;

namespace RalnoZa
{
    public class ParameterFileSymbolTableEntry
    {
        public const uint START_ID = 1;
        public const uint DEFALT_MODE_ID = 0;
        /// <summary>
        /// Equals ModeEntries.NO_NODE_ID, so ModeEntries.GetMode places such entries on the node
        /// they are added to.
        /// </summary>
        public const uint NON_MODULE_PARENT_ID = 0xFFFFFFFF;

        public ParameterFileSymbolTable Table;
        public string Type;
        public VersionStruct Version;
        public ushort Mode;
        public ushort SubMode;
        public uint Group;
        public uint ModeID;
        public Parameter Module;

        uint m_id;
        byte[] m_data;
        /// <summary>
        /// Read cursor into m_data, kept between 0 and the data length.
        /// </summary>
        uint m_pos;

        public ParameterFileSymbolTableEntry(ParameterFileSymbolTable table, string name)
        {
            Module = null;
            // Table has to be set before ID, because the ID setter calls Table.CheckID.
            Table = table;
            ID = table.GetNextID();
            Type = Table.GetType(name);
            Version = new VersionStruct(0, 0, 0);
            Mode = 0;
            SubMode = 0;
            Group = 0;
            ModeID = NON_MODULE_PARENT_ID; // Actual Mode not exist if module doesn't come from XML

            m_data = (new byte[0]);
            m_pos = 0;
        }

        public ParameterFileSymbolTableEntry(ParameterFileSymbolTable table, ParameterSet set, uint modeID, Parameter module)
        {
            Module = module;
            Table = table;
            ID = table.GetNextID();
            Type = table.GetType(module.Name);
            Version = module.Version;
            // The selector's mode, submode and group are copied as numbers, so later changes to
            // the set do not reach this entry.
            Mode = (ushort)set.Selector.Mode.Value;
            SubMode = (ushort)set.Selector.SubMode.Value;
            Group = (uint)set.Selector.Group;
            ModeID = modeID;

            m_data = (new byte[0]);
            m_pos = 0;
        }

        // We dont need to worry about transforms as we are reading from flash.
        public ParameterFileSymbolTableEntry(ParameterFileSymbolTable table, byte[] buffer, ref int pos, uint dataOffset)
        {
            Module = null;
            Table = table;

            // Assigning through the ID setter pushes the table's counter past the read id.
            ID = Payload.FromBuffer<uint>(buffer, ref pos, 0, table.Alignment);
            Type = Payload.FromBuffer(buffer, ref pos, "", (int)Table.TypeLen, table.Alignment);

            ushort major = Payload.FromBuffer<ushort>(buffer, ref pos, 0, 1);
            ushort minor = Payload.FromBuffer<ushort>(buffer, ref pos, 0, 1);
            uint patch = Payload.FromBuffer<uint>(buffer, ref pos, 0, 1);
            Version = new VersionStruct(major, minor, patch);

            if (table.Alignment == 1)
            {
                Mode = Payload.FromBuffer<ushort>(buffer, ref pos, 0, table.Alignment);
                SubMode = Payload.FromBuffer<ushort>(buffer, ref pos, 0, table.Alignment);
                Group = Payload.FromBuffer<uint>(buffer, ref pos, 0, table.Alignment);
            }
            else
            {
                Mode = 0;
                SubMode = 0;
                Group = 0;
            }
            ModeID = Payload.FromBuffer<uint>(buffer, ref pos, 0, table.Alignment);

            uint dataStart = Payload.FromBuffer<uint>(buffer, ref pos, 0, table.Alignment);
            uint dataLen = Payload.FromBuffer<uint>(buffer, ref pos, 0, table.Alignment);

            // The sum is done in ulong so that large uint values cannot wrap around. For example,
            // a 100-byte buffer with offset 40, start 50 and length 20 sums to 110 and throws.
            if ((ulong)dataOffset + dataStart + dataLen > (ulong)buffer.Length)
                throw new ArgumentException("Data range of entry " + ID.ToString() + " out of range (0 .. " + buffer.Length.ToString() + ")");

            m_data = new byte[dataLen];
            m_pos = 0;

            // Update Selector Info from ModeEntry if file version supports it
            if (table.Alignment == 8)
            {
                ModeEntries mode = table.FindMode(ModeID);
                if (mode != null)
                {
                    Mode = mode.Mode;
                    SubMode = mode.SubMode;
                    Group = mode.Group;
                }
            }

            // Copy each data portion to own buffer
            Payload.ToBuffer(m_data, 0, buffer, (int)(dataOffset + dataStart), (int)dataLen, table.Alignment);
        }

        /// <summary>
        /// pack forces alignment 1; otherwise the table's alignment is used.
        /// </summary>
        public void AddData(object value, bool pack)
        {
            AddData(Payload.ToBuffer(value, (pack) ? 1 : Table.Alignment));
        }

        public void AddData(string value, int length)
        {
            AddData(Payload.ToBuffer(value, length, Table.Alignment, false));
        }

        /// <summary>
        /// Each call allocates a new array of the combined length and copies both parts into it.
        /// </summary>
        void AddData(byte[] buffer)
        {
            byte[] temp = new byte[m_data.Length + buffer.Length];
            Array.Copy(m_data, 0, temp, 0, m_data.Length);
            Array.Copy(buffer, 0, temp, m_data.Length, buffer.Length);
            m_data = temp;
        }

        public uint ID
        {
            get { return m_id; }
            set
            {
                m_id = value;
                Table.CheckID(m_id);
            }
        }

        public uint DataSize
        {
            get { return (uint)m_data.Length; }
        }

        public uint Position
        {
            get { return m_pos; }
            set
            {
                // A value equal to the data length is allowed and marks the end of the data.
                if (value <= m_data.Length)
                    m_pos = value;
                else
                    throw new ArgumentException("Position " + value.ToString() + " out of range (0 .. " + m_data.Length.ToString() + ")");
            }
        }

        public string ReadString(int len = -1)
        {
            string value = "";
            // Position moves to the index Payload returns, so successive reads walk through the
            // data in order.
            m_pos = (uint)Payload.FromBuffer(ref value, m_data, (int)m_pos, len, (int)Table.Alignment);

            return value;
        }

        public T ReadValue<T>(bool packed)
        {
            T value = default(T);
            // Packed reads use alignment 1, otherwise the table's alignment, which has to match
            // how the value was added.
            m_pos = (uint)Payload.FromBuffer<T>(ref value, m_data, (int)m_pos,
                (packed ? 1 : Table.Alignment));
            
            return value;
        }
    }
}
