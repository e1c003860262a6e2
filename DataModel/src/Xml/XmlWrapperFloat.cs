/*
 * Wraps an element holding a single float, with bounds, a step derived from the range, and
 * comparisons that return false unless the other wrapper is also an XmlWrapperFloat.
 */
using DataModel.Xsd;
using System;
using System.Xml.Linq;

namespace DataModel.Xml
{
    public class XmlWrapperFloat : XmlWrapperType<float>
    {
        public double Step { get; private set; } = 1;

        internal XmlWrapperFloat(XElement node, XmlWrapper parent, XmlDataWrapperRoot root, XsdElement xsd, XsdElementModel elementModel, XsdLeafBase leafBase) :
            base(node, parent, root, xsd, elementModel, leafBase)
        {
            float f;
            // Unparsable bounds fall back to the full float range.
            RangeMinT = float.TryParse(RangeMin, out f) ? f : float.MinValue;
            RangeMaxT = float.TryParse(RangeMax, out f) ? f : float.MaxValue;

            // The range is computed in float, and the fallback bounds overflow to infinity, which
            // leaves Step at 1; otherwise it is a thousandth of the range.
            Step = Math.Min(1, (RangeMaxT - RangeMinT) / 1000);
        }

        public override void StepUp()
        {
            // The float value is widened to double for the sum, so the text sent to the setter can
            // carry extra digits from that widening before it is parsed back.
            var newVal = m_value + Step;
            if (newVal <= RangeMaxT)
            {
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

        protected override bool CheckRange(float newValue)
        {
            return newValue >= RangeMinT && newValue <= RangeMaxT;
        }

        public override bool ValueBool 
        { 
            get => Value != 0;
            // True stores 1 and false stores 0; any nonzero value reads as true.
            set => Value = value ? 1 : 0;
        }

        public override bool Equals(XmlWrapperData other)
        {
            // A null or differently typed wrapper gives false.
            var o = other as XmlWrapperFloat;
            return o != null && Value == o.Value;
        }

        public override bool NotEquals(XmlWrapperData other)
        {
            var o = other as XmlWrapperFloat;
            return o != null && Value != o.Value;
        }

        public override bool BigOrEquals(XmlWrapperData other)
        {
            var o = other as XmlWrapperFloat;
            return o != null && Value >= o.Value;
        }

        public override bool SmallOrEquals(XmlWrapperData other)
        {
            var o = other as XmlWrapperFloat;
            return o != null && Value <= o.Value;
        }

        public override bool Big(XmlWrapperData other)
        {
            var o = other as XmlWrapperFloat;
            return o != null && Value > o.Value;
        }

        public override bool Small(XmlWrapperData other)
        {
            var o = other as XmlWrapperFloat;
            return o != null && Value < o.Value;
        }
    }
}
