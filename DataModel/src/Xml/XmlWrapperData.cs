/*
 * Base for leaf wrappers that hold one value in the element's text. Changes go through SetValue,
 * which writes the text and validates it against the schema; on failure it rolls back and reports
 * to the root. Save and Reset compare the text with a baseline captured at construction and moved
 * on each Save. Range, signedness and fixed-point scaling are read from the element model.
 */
namespace DataModel.Xml
{
    using DataModel.Xsd;
    using System;
    using System.Collections.Generic;
    using System.Text.RegularExpressions;
    using System.Xml;
    using System.Xml.Linq;
    using System.Xml.Schema;

    public abstract class XmlWrapperData : XmlWrapper
    {
        /// <summary>
        /// Text at construction, or at the last Save that found a change; Reset restores it and
        /// Save compares against it.
        /// </summary>
        protected string m_nodeOldValue;
        protected static readonly Regex m_intRegex = new Regex("^[-|+]?(?:0|[1-9][0-9]*)$");
        protected static readonly Regex m_doubleRegex = new Regex("^[-|+]?(?:0|[1-9][0-9]*)\\.?[0-9]*([e|E][+-]?[0-9]+)?$");

        public string DataType { get; protected set; }
        public string RangeMin { get => this.m_elementModel.RangeMin; }
        public string RangeMax { get => this.m_elementModel.RangeMax; }
        /// <summary>
        /// Readable range summary, e.g. "Speed: [0-100], Q3".
        /// </summary>
        public string Range { get => $"{Name}: [{RangeMin}-{RangeMax}], Q{Quantisation}"; }
        public bool IsSigned { get => this.m_elementModel.IsSigned; }
        public int Bits { get => this.m_elementModel.Bits; }
        public bool BitsE { get => this.m_elementModel.BitsE; }
        public int Quantisation { get => this.m_elementModel.Quantisation; }
        /// <summary>
        /// Step size of a fixed-point value, 1 / 2^Quantisation; Quantisation 3 gives 0.125.
        /// </summary>
        public double Fraction { get => 1d / (1 << this.Quantisation); }
        public bool IsBool { get; protected set; }
        internal XsdLeafBase LeafBase { get; }
        public abstract object ObjectValue { get; }
        public string NodeValue { get => this.Node.Value; }
        /// <summary>
        /// Extra value checks keyed by validator Key, so adding one with an existing key replaces
        /// the old one.
        /// </summary>
        protected readonly Dictionary<int, XmlValidator> m_validators = new Dictionary<int, XmlValidator>();

        protected XmlWrapperData(XElement node, XmlWrapper parent, XmlDataWrapperRoot root, XsdElement xsd, XsdElementModel elementModel, XsdLeafBase leafBase)
            : base(node, parent, root, xsd, elementModel)
        {
            this.m_nodeOldValue = this.Node.Value;
            this.LeafBase = leafBase;
        }

        /// <summary>
        /// Writes the text into the node and validates this node. An empty value is refused at once
        /// except for string wrappers. On any failure the previous text is restored and the failure
        /// goes to the root with the error, which is empty for a refused empty value. Returns
        /// whether the text was kept.
        /// </summary>
        protected bool SetValueBase(string value)
        {
            var oldValue = this.Node.Value;
            var error = string.Empty;
            var result = this is XmlWrapperString || !string.IsNullOrEmpty(value);
            if (result)
            {
                this.Node.Value = value;
                error = this.Validate().Trim();
                result = string.IsNullOrEmpty(error);
            }
            if (!result)
            {
                this.Node.Value = oldValue;
                this.m_root.OnValueUpdatedFail(this, oldValue, value, error);
            }
            return result;
        }

        /// <summary>
        /// Raises update events only after the text was accepted; typed subclasses override this to
        /// add conversion and range checks.
        /// </summary>
        protected virtual bool SetValue(string value)
        {
            var oldValue = this.Node.Value;
            if (!this.SetValueBase(value))
            {
                return false;
            }
            this.OnValueUpdated(oldValue, value);
            return true;
        }

        public virtual string ValueString
        {
            get
            {
                return this.ObjectValue.ToString();
            }
            set
            {
                this.SetValue(value ?? string.Empty);
            }
        }

        /// <summary>
        /// Sets the value only when the names match and the text differs, so an unchanged value
        /// raises no events.
        /// </summary>
        public override void SetElements(XElement value)
        {
            if (value?.Name.ToString() == this.Name && this.ValueString != value.Value)
            {
                this.ValueString = value.Value;
            }
        }

        /// <summary>
        /// The base comparisons are culture-sensitive string comparisons of ValueString, so "10"
        /// sorts before "9"; typed subclasses override them with value comparisons.
        /// </summary>
        public virtual bool Equals(XmlWrapperData other)
        {
            return this.ValueString.CompareTo(other.ValueString) == 0;
        }
        public virtual bool NotEquals(XmlWrapperData other)
        {
            return this.ValueString.CompareTo(other.ValueString) != 0;
        }
        public virtual bool BigOrEquals(XmlWrapperData other)
        {
            return this.ValueString.CompareTo(other.ValueString) >= 0;
        }
        public virtual bool SmallOrEquals(XmlWrapperData other)
        {
            return this.ValueString.CompareTo(other.ValueString) <= 0;
        }
        public virtual bool Big(XmlWrapperData other)
        {
            return this.ValueString.CompareTo(other.ValueString) > 0;
        }
        public virtual bool Small(XmlWrapperData other)
        {
            return this.ValueString.CompareTo(other.ValueString) < 0;
        }

        /// <summary>
        /// Goes through SetValue, so restoring the baseline is validated and raises the usual
        /// events.
        /// </summary>
        public override void Reset()
        {
            if (this.Node.Value != this.m_nodeOldValue)
            {
                this.SetValue(this.m_nodeOldValue);
            }
        }
        /// <summary>
        /// Returns whether the text moved away from the baseline and, if so, makes the current text
        /// the new baseline.
        /// </summary>
        public override bool Save()
        {
            var toSave = this.m_nodeOldValue != this.Node.Value;
            if (toSave)
            {
                this.m_nodeOldValue = this.Node.Value;
            }
            return toSave;
        }

        public void AddValidator(XmlValidator validator)
        {
            if (this.m_validators.ContainsKey(validator.Key))
            {
                this.m_validators.Remove(validator.Key);
            }
            this.m_validators.Add(validator.Key, validator);
        }

        /// <summary>
        /// Clears only this wrapper's own validators and does not pass the call on to child
        /// wrappers.
        /// </summary>
        public override void ClearValidators()
        {
            this.m_validators.Clear();
        }
    }
}
