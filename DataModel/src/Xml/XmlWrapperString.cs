/*
 * Wraps text leaves, including enumerations. Any string passes the range check, and stepping does
 * nothing.
 */
namespace DataModel.Xml
{
    using DataModel.Xsd;
    using System.Xml;
    using System.Xml.Linq;

    public class XmlWrapperString : XmlWrapperType<string>
    {
        internal XmlWrapperString(XElement node, XmlWrapper parent, XmlDataWrapperRoot root, XsdElement xsd, XsdElementModel elementModel, XsdLeafBase leafBase)
            : base(node, parent, root, xsd, elementModel, leafBase)
        {
        }

        public override void StepUp()
        {
        }
        public override void StepDown()
        {
        }

        protected override bool CheckRange(string newValue)
        {
            return true;
        }

        /// <summary>
        /// Reading goes through ValueString and the held value; a null assignment is ignored rather
        /// than stored.
        /// </summary>
        public override string Value
        {
            get
            {
                return this.ValueString;
            }
            set
            {
                if (value != null)
                {
                    this.ValueString = value;
                }
            }
        }

        /// <summary>
        /// True only when the text parses as a boolean (bool.TryParse accepts "true" or "false" in
        /// any case); any other text, or blank text, reads as false. Setting writes "True" or
        /// "False".
        /// </summary>
        public override bool ValueBool
        {
            get
            {
                var isOn = false;
                if (!string.IsNullOrWhiteSpace(this.Value))
                {
                    bool.TryParse(this.Value, out isOn);
                }
                return isOn;
            }
            set
            {
                this.Value = value.ToString();
            }
        }
    }

    public class XmlWrapperEnum : XmlWrapperString
    {
        /// <summary>
        /// Allowed values come from the XSD element; the restriction is passed on as the leaf base.
        /// </summary>
        public string[] EnumItems { get => this.m_xsdElement.EnumItems; }

        internal XmlWrapperEnum(XElement node, XmlWrapper parent, XmlDataWrapperRoot root, XsdElement xsd, XsdElementModel elementModel, XsdRestriction restriction)
            : base(node, parent, root, xsd, elementModel, restriction)
        {
        }
    }
}
