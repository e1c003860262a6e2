namespace DataModel.Xml
{
    using System;

    /// <summary>
    /// Order rules between two numeric leaves, as "not above field X". The new value is taken from
    /// the leaf's node text, which is written before the rules run (the typed value still holds the
    /// old one then); the other field gives its current value.
    /// </summary>
    public abstract class XmlValidatorCompare : XmlValidator
    {
        protected XmlValidatorCompare(XmlWrapperData field) : base(field) { }

        public override bool Verify(XmlWrapperData data)
        {
            return Keeps(Convert.ToDouble(data.NodeValue), Convert.ToDouble(m_field.ObjectValue));
        }

        protected abstract bool Keeps(double value, double other);
    }

    /// <summary>
    /// The leaf stays below the field.
    /// </summary>
    public class XmlValidatorSmall : XmlValidatorCompare
    {
        public XmlValidatorSmall(XmlWrapperData field) : base(field) { }

        protected override bool Keeps(double value, double other) => value < other;
    }

    /// <summary>
    /// The leaf stays at or below the field.
    /// </summary>
    public class XmlValidatorSmallOrEquals : XmlValidatorCompare
    {
        public XmlValidatorSmallOrEquals(XmlWrapperData field) : base(field) { }

        protected override bool Keeps(double value, double other) => value <= other;
    }

    /// <summary>
    /// The leaf stays above the field.
    /// </summary>
    public class XmlValidatorBig : XmlValidatorCompare
    {
        public XmlValidatorBig(XmlWrapperData field) : base(field) { }

        protected override bool Keeps(double value, double other) => value > other;
    }

    /// <summary>
    /// The leaf stays at or above the field.
    /// </summary>
    public class XmlValidatorBigOrEquals : XmlValidatorCompare
    {
        public XmlValidatorBigOrEquals(XmlWrapperData field) : base(field) { }

        protected override bool Keeps(double value, double other) => value >= other;
    }
}
