using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;

namespace RalnoZa
{
    /// <summary>
    /// Describes one metadata tag, type or type field: its ID, name and description, and the names
    /// of its values when it is an enumeration or a bitmask.
    /// In a tag-definition file a TagID or TypeID element carries ID, Name and Description
    /// attributes. Its Enumeration or Bitmask children (Value and Name attributes) name the
    /// values, and the Field children of a TypeID (ID, Name, Description, and values of their own)
    /// describe the fields of the type:
    /// &lt;TypeID ID="0x8001" Name="AEC"&gt;&lt;Field ID="0" Name="Mode"&gt;&lt;Enumeration Value="0" Name="Auto"/&gt;&lt;/Field&gt;&lt;/TypeID&gt;
    /// </summary>
    [Serializable]
    public class TagDescription
    {
        ushort m_id;
        string m_name;
        string m_description;
        TagDefinitions.TagValue.ValueType? m_valueType;
        List<KeyValuePair<long, string>> m_values = new List<KeyValuePair<long, string>>();
        List<TagDescription> m_fields = new List<TagDescription>();

        public TagDescription(XmlNode node)
        {
            m_id = Utilities.GetAttribute<string, ushort>("ID", node, 0);
            m_name = Utilities.GetAttribute<string>("Name", node);
            m_description = Utilities.GetAttribute<string>("Description", node);

            foreach (XmlNode child in node.ChildNodes)
            {
                TagDefinitions.TagValue.ValueType valueType;

                if (child.NodeType != XmlNodeType.Element)
                    continue;
                if (Utilities.StringCompare(child.Name, "Field"))
                    m_fields.Add(new TagDescription(child));
                else if (Enum.TryParse(child.Name, true, out valueType))
                {
                    m_valueType = valueType;
                    m_values.Add(new KeyValuePair<long, string>(Utilities.GetAttribute<string, long>("Value", child, 0),
                                                                 Utilities.GetAttribute<string>("Name", child)));
                }
            }
        }

        public TagDescription(ushort tag, string name, string description)
        {
            m_id = tag;
            m_name = name;
            m_description = description;
        }

        public TagDescription(ushort id, string name)
            : this(id, name, null)
        {
        }

        /// <summary>
        /// A tag whose data is of a defined type: the name and description come from the tag, the
        /// values and fields from the type. Either may be null; a missing tag leaves the type's
        /// name and description.
        /// </summary>
        public TagDescription(TagDescription tag, TagDescription type)
        {
            TagDescription names = tag ?? type;
            if (names != null)
            {
                m_id = names.m_id;
                m_name = names.m_name;
                m_description = names.m_description;
            }
            if (type != null)
            {
                m_valueType = type.m_valueType;
                m_values = type.m_values;
                m_fields = type.m_fields;
            }
        }

        public ushort ID { get { return m_id; } }

        public string Name { get { return m_name; } }

        public string Description { get { return m_description; } }

        public bool IsEnumeration { get { return m_valueType == TagDefinitions.TagValue.ValueType.Enumeration; } }

        public bool IsBitmask { get { return m_valueType == TagDefinitions.TagValue.ValueType.Bitmask; } }

        /// <summary>
        /// The named values (value, name) in file order.
        /// </summary>
        public IEnumerable<KeyValuePair<long, string>> EnumBitmaskValues { get { return m_values; } }

        /// <summary>
        /// The field of a type with the given ID; null when there is none.
        /// </summary>
        public TagDescription Find(byte fieldID)
        {
            return m_fields.Find(x => x.ID == fieldID);
        }

        /// <summary>
        /// An enumeration gives the name of the value, a bitmask the names of its set bits joined by
        /// " | " (the name of 0 when no bit is set). Values without a name read as the number.
        /// </summary>
        public string GetValueString(uint value)
        {
            if (IsBitmask && value != 0)
            {
                StringBuilder text = new StringBuilder();
                uint rest = value;
                foreach (KeyValuePair<long, string> bit in m_values)
                {
                    uint mask = (uint)bit.Key;
                    if (mask != 0 && (value & mask) == mask)
                    {
                        text.Append(text.Length > 0 ? " | " : "").Append(bit.Value);
                        rest &= ~mask;
                    }
                }
                if (rest != 0)
                    text.Append(text.Length > 0 ? " | " : "").Append("0x" + rest.ToString("x"));
                return text.ToString();
            }

            foreach (KeyValuePair<long, string> item in m_values)
            {
                if (item.Key == value && item.Value != null)
                    return item.Value;
            }
            return value.ToString();
        }
    }
}
