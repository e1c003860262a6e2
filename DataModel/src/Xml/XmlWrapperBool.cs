/*
 * Wraps a boolean leaf element: the text is held as a bool, stepping toggles it, and ordering
 * comparisons treat false as 0 and true as 1.
 */
namespace DataModel.Xml
{
    using DataModel.Xsd;
    using System.Xml.Linq;

    public class XmlWrapperBool : XmlWrapperType<bool>
    {
        internal XmlWrapperBool(XElement node, XmlWrapper parent, XmlDataWrapperRoot root, XsdElement xsd, XsdElementModel elementModel, XsdLeafBase leafBase)
            : base(node, parent, root, xsd, elementModel, leafBase)
        {
            // The range is fixed to false..true and the wrapper always marks itself as boolean,
            // whatever the element model says.
            this.RangeMinT = false;
            this.RangeMaxT = true;
            this.IsBool = true;
        }

        /// <summary>
        /// Both step directions toggle the value, since a flag has only two states.
        /// </summary>
        public override void StepUp()
        {
            this.ValueString = (!this.m_value).ToString();
        }

        public override void StepDown()
        {
            this.ValueString = (!this.m_value).ToString();
        }

        protected override bool CheckRange(bool newValue)
        {
            return true;
        }

        public override string ValueString
        {
            get
            {
                return this.m_value.ToString();
            }
            set
            {
                // Lower-cases the text before storing, so "True" is written as "true". Null
                // becomes an empty string, which SetValueBase refuses for non-string wrappers.
                this.SetValue(value?.ToLower() ?? string.Empty);
            }
        }

        /// <summary>
        /// Replaces the generic typed SetValue: it skips the range check and validators and
        /// compares case-insensitively. It writes and schema-checks the text, then re-reads it
        /// through Load instead of converting it directly.
        /// </summary>
        protected override bool SetValue(string value)
        {
            var oldValue = this.m_value;
            var result = true;
            if (oldValue.ToString().ToLower() != value.ToLower())
            {
                if (!this.SetValueBase(value.ToLower()))
                {
                    return false;
                }
                this.Load();
                this.OnValueUpdated(oldValue.ToString(), value);
            }
            return result;
        }

        public override bool ValueBool
        {
            get
            {
                return this.Value;
            }
            set
            {
                this.Value = value;
            }
        }

        public int ValueInt
        {
            get
            {
                return this.Value ? 1 : 0;
            }
            set
            {
                this.Value = value != 0;
            }
        }

        /// <summary>
        /// Text "0" or "1" goes through the ValueBool setter, which calls SetValue and can rewrite
        /// the node as "true" or "false" and raise update events. Any other text is parsed with
        /// bool.TryParse, which leaves false when it fails.
        /// </summary>
        public override void Load()
        {
            if (this.Node.Value == 0.ToString())
            {
                this.ValueBool = false;
            }
            else if (this.Node.Value == 1.ToString())
            {
                this.ValueBool = true;
            }
            else
            {
                bool.TryParse(this.Node.Value, out this.m_value);
            }
        }

        public override bool Equals(XmlWrapperData other)
        {
            return other is XmlWrapperBool data && this.Value == data.Value;
        }
        public override bool NotEquals(XmlWrapperData other)
        {
            return other is XmlWrapperBool data && this.Value != data.Value;
        }
        /// <summary>
        /// Ordering uses ValueInt, so true is bigger than false. Against a non-boolean wrapper
        /// every comparison, including NotEquals, is false.
        /// </summary>
        public override bool BigOrEquals(XmlWrapperData other)
        {
            return other is XmlWrapperBool data && this.ValueInt >= data.ValueInt;
        }
        public override bool SmallOrEquals(XmlWrapperData other)
        {
            return other is XmlWrapperBool data && this.ValueInt <= data.ValueInt;
        }
        public override bool Big(XmlWrapperData other)
        {
            return other is XmlWrapperBool data && this.ValueInt > data.ValueInt;
        }
        public override bool Small(XmlWrapperData other)
        {
            return other is XmlWrapperBool data && this.ValueInt < data.ValueInt;
        }
    }
}
