/*
 * Holds a leaf's value converted to T and commits a new value in a fixed order: schema check of
 * the text, conversion, range and validator check, then storing the value and raising update
 * events.
 */
namespace DataModel.Xml
{
    using DataModel.Xsd;
    using System;
    using System.Globalization;
    using System.Xml;
    using System.Xml.Linq;

    public abstract class XmlWrapperType<T> : XmlWrapperSingleT<T>
    {
        /// <summary>
        /// Typed copy of the node text; it changes only in Load or after SetValue accepts a value.
        /// </summary>
        protected T m_value;

        protected XmlWrapperType(XElement node, XmlWrapper parent, XmlDataWrapperRoot root, XsdElement xsd, XsdElementModel elementModel, XsdLeafBase leafBase)
            : base(node, parent, root, xsd, elementModel, leafBase)
        {
        }

        public virtual T Value
        {
            get
            {
                return this.m_value;
            }
            set
            {
                this.ValueString = value.ToString();
            }
        }

        /// <summary>
        /// Nothing happens when the new text equals the held value's text. On a range or validator
        /// rejection, SetWithRankeCheck restores the old text and m_value is left unchanged.
        /// </summary>
        protected override bool SetValue(string value)
        {
            var oldValue = this.m_value;
            var result = true;
            if (oldValue.ToString() != value)
            {
                var oldText = this.Node.Value;
                if (!this.SetValueBase(value))
                {
                    return false;
                }
                // Convert.ChangeType uses the invariant culture, as XML text does. The value has already passed the
                // schema check by this point.
                var newValue = (T)Convert.ChangeType(value, typeof(T), CultureInfo.InvariantCulture);

                result = this.SetWithRankeCheck(oldValue, newValue, oldText);
                if (result)
                {
                    this.m_value = newValue;
                    this.OnValueUpdated(oldValue.ToString(), value);
                }
            }
            return result;
        }

        public override object ObjectValue => this.m_value;

        /// <summary>
        /// Converts the node text with the invariant culture; text that cannot be converted to T
        /// throws.
        /// </summary>
        public override void Load()
        {
            this.m_value = (T)Convert.ChangeType(this.Node.Value, typeof(T), CultureInfo.InvariantCulture);
        }
    }
}
