/*
 * Wraps an element holding a single double, with bounds, a step derived from the range, and
 * comparisons that return false unless the other wrapper is also an XmlWrapperDouble.
 */
using DataModel.Xsd;
using System;
using System.Xml.Linq;

namespace DataModel.Xml
{
    public class XmlWrapperDouble : XmlWrapperType<double>
    {
        public double Step { get; private set; } = 1;

        internal XmlWrapperDouble(XElement node, XmlWrapper parent, XmlDataWrapperRoot root, XsdElement xsd, XsdElementModel elementModel, XsdLeafBase leafBase) :
            base(node, parent, root, xsd, elementModel, leafBase)
        {
            double d;
            // Unparsable bounds fall back to the full double range.
            RangeMinT = double.TryParse(RangeMin, out d) ? d : double.MinValue;
            RangeMaxT = double.TryParse(RangeMax, out d) ? d : double.MaxValue;

            // A thousandth of the range, capped at 1: 0 to 10 gives 0.01, and 0 to 5000 gives 1.
            // With the fallback bounds the difference overflows to infinity, so Step is 1.
            Step = Math.Min(1, (RangeMaxT - RangeMinT) / 1000);
        }

        public override void StepUp()
        {
            var newVal = m_value + Step;
            // A step that would pass the bound is skipped entirely: at 9.995 with step 0.01 and
            // maximum 10, the value stays put.
            if (newVal <= RangeMaxT)
            {
                // Sent as text through the setter so its parsing and range check apply; the
                // formatting follows the current culture.
                ValueString = newVal.ToString();
            }
        }

        public override void StepDown()
        {
            var newVal = m_value - Step;
            if (newVal >= RangeMinT)
            {
                ValueString = newVal.ToString();
            }
        }

        protected override bool CheckRange(double newValue)
        {
            return newValue >= RangeMinT && newValue <= RangeMaxT;
        }

        public override bool ValueBool
        {
            get => Value != 0;
            set => Value = value ? 1 : 0;
        }

        public override bool Equals(XmlWrapperData other)
        {
            // A null or differently typed wrapper gives false.
            var o = other as XmlWrapperDouble;
            return o != null && Value == o.Value;
        }

        public override bool NotEquals(XmlWrapperData other)
        {
            var o = other as XmlWrapperDouble;
            return o != null && Value != o.Value;
        }

        public override bool BigOrEquals(XmlWrapperData other)
        {
            var o = other as XmlWrapperDouble;
            return o != null && Value >= o.Value;
        }

        public override bool SmallOrEquals(XmlWrapperData other)
        {
            var o = other as XmlWrapperDouble;
            return o != null && Value <= o.Value;
        }

        public override bool Big(XmlWrapperData other)
        {
            var o = other as XmlWrapperDouble;
            return o != null && Value > o.Value;
        }

        public override bool Small(XmlWrapperData other)
        {
            var o = other as XmlWrapperDouble;
            return o != null && Value < o.Value;
        }
    }
}
