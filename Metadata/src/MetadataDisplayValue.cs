using System;
using System.Linq;
using System.Xml;

namespace RalnoZa
{
    /// <summary>
    /// Serializable Metadata Value object. This class and all subclass instances are created from
    /// an xml file and may be serialized.
    /// </summary>
    [Serializable()]
    public class MetadataDisplayValue: MetadataDisplayObject
    {
        /// <summary>
        /// Copy constructor for a MetadataDisplayObject and all of its child objects.
        /// </summary>
        /// <param name="parent">new parent MetadataDisplayObject</param>
        /// <param name="rhs">object instance to copy</param>
        public MetadataDisplayValue(MetadataDisplayObject parent, MetadataDisplayValue rhs)
            : base(parent, rhs)
        {
            m_custom = rhs.m_custom;
            m_custValue = rhs.m_custValue;
            m_value = rhs.m_value;
            // IsSeparator is copied explicitly, since the base copy has no field for it.
            IsSeparator = rhs.IsSeparator;
        }        

        /// <summary>
        /// Constructor - create a MetadataDisplayObject and all its child objects using an Xml node
        /// </summary>
        /// <param name="parent">Parent MetadataDisplayObject</param>
        /// <param name="node">XmlNode describing this object</param>
        public MetadataDisplayValue(MetadataDisplayObject parent, XmlNode node)
            : base(parent, NodeTypes.Value, node, false)
        {
            m_custom = false;
            m_value = Utilities.GetAttribute<Attributes>(Attributes.Value, node);
            // The same class is used for Value and Separator elements; only the element name sets
            // the flag.
            IsSeparator = node.Name.ToLower() == NodeTypes.Separator.ToString().ToLower();
        }

        /// <summary>
        /// Constructor - for metadata arrays, create a MetadataDisplayObject and all its 
        /// child objects using an Xml node, that don't use the value attribute 
        /// but instead an attribute of type CustomEnums, e.g. type
        /// </summary>
        /// <param name="parent">Parent MetadataDisplayObject</param>
        /// <param name="node">XmlNode describing this object</param>
        /// <param name="attr">value(attribute) to use instead of a hard-coded "Value" </param>
        public MetadataDisplayValue(MetadataDisplayObject parent, XmlNode node, Attributes attr)
            : base(parent, NodeTypes.Value, node, false)
        {
            m_custom = false;
            // The metadata name comes from the given attribute and not from Value, so the same
            // node can bind to a different field.
            m_value = Utilities.GetAttribute<Attributes>(attr, node);
            IsSeparator = node.Name.ToLower() == NodeTypes.Separator.ToString().ToLower();
        }

        /// <summary>
        /// Constructor - create an empty MetadataDisplayObject and all its child objects.
        /// </summary>
        /// <param name="parent">Parent MetadataDisplayObject</param>
        public MetadataDisplayValue(MetadataDisplayObject parent, double value)
            : base(parent, NodeTypes.Value)
        {
            // A custom value is a fixed number with no metadata behind it; m_value is null so it
            // is never used for lookups.
            m_custom = true;
            m_custValue = value;
            m_value = null;
            IsSeparator = false;
        }

        /// <summary>
        /// Constructor - create an empty MetadataDisplayObject and all its child objects.
        /// Initialize the data by parsing the value string.
        /// </summary>
        /// <param name="parent">Parent MetadataDisplayObject</param>
        public MetadataDisplayValue(MetadataDisplayObject parent, string value)
            : base(parent, NodeTypes.Value)
        {
            m_custom = false;
            m_value = value;
            IsSeparator = false;
        }

        /// <summary>
        /// Constructor - create an empty MetadataDisplayObject and all its child objects.
        /// Result of get value will return a string instead of a value.  Used for round-robin
        /// tuning flow.
        /// </summary>
        /// <param name="parent">Parent MetadataDisplayObject</param>
        public MetadataDisplayValue(MetadataDisplayObject parent): base(parent, NodeTypes.Value)
        {
            m_custom = false;
            m_value = null;
            IsSeparator = false;
        }

        /// <summary>
        /// Clone this object and children.
        /// </summary>
        /// <param name="parent"></param>
        /// <returns></returns>
        public override MetadataDisplayObject Clone(MetadataDisplayObject parent)
        {
            return new MetadataDisplayValue(parent, this);
        }

        public bool IsExpression
        {
            get
            {
                return m_expression.IsExpression(m_value);
            }
        }

        public string MetadataName
        {
            get
            {
                return m_value;
            }
        }

        /// <summary>
        /// Dimension size.  Evaluate object this refers too.
        /// </summary>
        public int Dim1
        {
            get
            {
                int retVal = 1;
                MetadataObject mo = null;

                //determine dimensions based on value
                if (IsExpression)
                {
                    // For an expression, the dimensions are taken from the metadata named by its
                    // first variable. If that variable is unset, the size is 1.
                    string temp = m_expression.GetVariableValue(MetadataExpression.VARIABLES[0]);
                    if (temp != null)
                        mo = GetMetadataValue(temp);
                }
                else
                {
                    mo = GetMetadataValue(m_value);
                }

                // A scalar or unresolved value counts as size 1, so index 0 is always in range.
                if (mo != null && mo.IsArray)
                    retVal = mo.Count;

                return retVal;
            }
        }

        /// <summary>
        /// Second Dimension size.  Evaluate object this refers too.
        /// </summary>
        public int Dim2
        {
            get
            {
                int retVal = 1;
                MetadataObject mo = null;

                //determine dimensions based on value
                if (IsExpression)
                {
                    string temp = m_expression.GetVariableValue(MetadataExpression.VARIABLES[0]);
                    if (temp != null)
                        mo = GetMetadataValue(temp);
                }
                else
                {
                    mo = GetMetadataValue(m_value);
                }

                // The second dimension is read from the first row, so ragged two-dimensional data
                // is assumed to have rows of equal length.
                if (mo != null && mo.IsTwoDimensional)
                    retVal = mo[0].Count; //get dimensions from first array

                return retVal;
            }
        }
        
        /// <summary>
        /// Extract the value of this MetadataObject.
        /// May be any supported type, depends on Metadata container.
        /// </summary>
        /// <returns></returns>
        public virtual double GetValue(int index1, int index2)
        {
            double retVal = 0;

            // Dim1 and Dim2 look up the metadata again on every call. An out-of-range index is
            // reported and 0 is returned.
            if (index1 < Dim1 && index2 < Dim2)
            {
                //two ways to extract value: user supplied value or metadata
                if (IsExpression)
                {
                    // The string is copied because Evaluate may modify the one passed by ref.
                    string value = (string)m_value.Clone();
                    retVal = m_expression.Evaluate(ref value, index1, index2, Array);
                }
                else if (m_custom)
                {
                    //custom value, no metadata to extract
                    retVal = m_custValue;
                }
                else
                {
                    //get value and convert based from either 1 or 2 dims...
                    MetadataObject mo = GetMetadataValue(m_value);

                    if (mo != null)
                    {
                        if (mo.IsTwoDimensional)
                            retVal = Utilities.ConvertToDouble(mo[index1][index2].Value);
                        else if (mo.IsArray)
                            retVal = Utilities.ConvertToDouble(mo[index1].Value);
                        else
                            retVal = Utilities.ConvertToDouble(mo.Value);
                    }
                    //couldn't get value from metadata - could just be a number...
                    else
                    {
                        double d = 0;
                        // A value that is not metadata can be a literal number, for example "0.5".
                        if (Double.TryParse(m_value, out d))
                            retVal = d;
                        else
                            Message.Show("Metadata object not found: " + m_value);
                    }
                }
            }
            else
            {
                if (index1 >= Dim1)
                    Message.Show("Index1 (" + index1.ToString() + ") out of range for Metadata object: " + m_value);
                if (index2 >= Dim2)
                    Message.Show("Index2 (" + index2.ToString() + ") out of range for Metadata object: " + m_value);
            }
            return retVal;
        }

        /// <summary>
        /// Get the MetadataObject associated with this object.
        /// </summary>
        /// <returns></returns>
        public MetadataObject GetMetadataObject()
        {
            return GetMetadataValue(m_value);
        }

        /// <summary>
        /// Type of metadata value stored in this object.
        /// </summary>
        public enum MetadataValueType
        {
            Unknown         = 0,

            Integer         = 1,
            FloatingPoint   = 2
        }

        public MetadataValueType ValueType
        {
            get
            {
                MetadataValueType ret = MetadataValueType.Unknown;
                if (!IsExpression)
                {
                    if (m_custom)
                    {
                        // A whole number counts as an integer, for example 3.0 % 1 == 0, while 2.5
                        // counts as floating point.
                        if ((m_custValue % 1) == 0)
                            ret = MetadataValueType.Integer;
                        else
                            ret = MetadataValueType.FloatingPoint;
                    }
                    else
                    {
                        MetadataObject mo = GetMetadataValue(m_value);

                        if (mo != null)
                        {
                            // This relies on the order of MetadataObject.ObjectType: integer kinds lie
                            // between Int and Byte, and floating kinds between Float and Double.
                            if (mo.Type >= MetadataObject.ObjectType.Int && mo.Type <= MetadataObject.ObjectType.Byte)
                                ret = MetadataValueType.Integer;
                            else if (mo.Type >= MetadataObject.ObjectType.Float && mo.Type <= MetadataObject.ObjectType.Double)
                                ret = MetadataValueType.FloatingPoint;
                        }
                    }
                }

                return ret;
            }
        }

        public object Value
        {
            get
            {
                // Text, if set, overrides the metadata value completely.
                object val = Text;

                if (val == null)
                {
                    if (m_custom)
                        val = m_custValue;
                    else
                        val = GetValue(m_value, 0, 0, true, Array);
                }

                return val;
            }
        }
        
        public string ValueString
        {
            get
            {
                object val = Value;
                string ret = "";
                if (val != null)
                {
                    ret = val.ToString();

                    // Only doubles with more decimals than Places are reformatted. For example,
                    // 1.23456789 with Places 3 gives "1.235", while 1.5 stays "1.5" with no
                    // padding.
                    if (this.Places >= 0 && val is double)
                    {
                        //assure we don't violate decimal places...
                        int i = ret.IndexOf('.');
                        if (i >=0 && (ret.Length - i - 1) > this.Places)
                        {
                            string fmt = "F" + this.Places.ToString();
                            ret = ((double)val).ToString(fmt);
                        }
                    }
                    else
                    {
                        ret = val.ToString();
                    }
                }

                return ret;
            }
        }

        public bool IsSeparator { get; set; }

        private string m_value;//serializable - string value
        private double m_custValue;//serializable - custom value
        private bool m_custom;//serializable - use custom value
    }
}
