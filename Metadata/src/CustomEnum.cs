using System;
using System.Collections.Generic;

namespace RalnoZa
{
    /// <summary>
    /// One named value of an Enum or Bitmask of a legacy metadata layout.
    /// </summary>
    [Serializable]
    public class CustomEnumValue
    {
        public CustomEnumValue(string name, int value)
        {
            Name = name;
            Value = value;
        }

        public string Name { get; private set; }

        public int Value { get; private set; }
    }

    /// <summary>
    /// An Enum or Bitmask of a legacy metadata layout: a name and its named values.
    /// </summary>
    [Serializable]
    public class CustomEnumType
    {
        readonly List<CustomEnumValue> m_values = new List<CustomEnumValue>();

        public CustomEnumType(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }

        public void Add(CustomEnumValue value)
        {
            m_values.Add(value);
        }

        /// <summary>
        /// The name of a value; the number itself when no name has it.
        /// </summary>
        public string this[int value]
        {
            get
            {
                CustomEnumValue item = m_values.Find(x => x.Value == value);
                return item != null ? item.Name : value.ToString();
            }
        }

        /// <summary>
        /// The value of a name (any case); throws KeyNotFoundException when there is none.
        /// </summary>
        public int this[string name]
        {
            get
            {
                CustomEnumValue item = m_values.Find(x => Utilities.StringCompare(x.Name, name));
                if (item == null)
                    throw new KeyNotFoundException(name + " is not a value of " + Name);
                return item.Value;
            }
        }
    }

    /// <summary>
    /// The Enums or the Bitmasks of a legacy metadata layout, found by name.
    /// </summary>
    [Serializable]
    public class CustomEnumCollection : List<CustomEnumType>
    {
        /// <summary>
        /// The type of that name (any case); throws KeyNotFoundException when there is none.
        /// </summary>
        public CustomEnumType this[string name]
        {
            get
            {
                CustomEnumType type = Find(x => Utilities.StringCompare(x.Name, name));
                if (type == null)
                    throw new KeyNotFoundException(name + " is not defined");
                return type;
            }
        }
    }
}
