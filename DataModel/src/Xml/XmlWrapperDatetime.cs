/*
 * Wraps an element holding a single DateTime, with bounds parsed from the RangeMin and RangeMax
 * strings and one-second stepping through the ValueString setter. Every comparison returns false
 * when the other wrapper is not an XmlWrapperDatetime, so NotEquals is not simply the negation of
 * Equals.
 */
using DataModel.Xsd;
using System;
using System.Xml;
using System.Xml.Linq;

namespace DataModel.Xml
{
    public class XmlWrapperDatetime : XmlWrapperType<DateTime>
    {
        internal XmlWrapperDatetime(XElement node, XmlWrapper parent, XmlDataWrapperRoot root, XsdElement xsd, XsdElementModel elementModel, XsdLeafBase leafBase) :
            base(node, parent, root, xsd, elementModel, leafBase)
        {
            DateTime dt;
            // Unparsable bounds fall back to the full DateTime range.
            RangeMinT = DateTime.TryParse(RangeMin, out dt) ? dt : DateTime.MinValue;
            RangeMaxT = DateTime.TryParse(RangeMax, out dt) ? dt : DateTime.MaxValue;
        }

        /// <summary>
        /// Steps by one second; no step is made past DateTime.MinValue or DateTime.MaxValue, and any
        /// other rejection is left to the ValueString setter.
        /// </summary>
        public override void StepUp()
        {
            if (m_value > DateTime.MaxValue.AddSeconds(-1)) return;
            // DateTime.ToString() uses the current culture's general format, which has no
            // fractional seconds, so a step also drops any sub-second part.
            ValueString = m_value.AddSeconds(1).ToString();
        }

        public override void StepDown()
        {
            if (m_value < DateTime.MinValue.AddSeconds(1)) return;
            ValueString = m_value.AddSeconds(-1).ToString();
        }

        protected override bool CheckRange(DateTime newValue)
        {
            return newValue >= RangeMinT && newValue <= RangeMaxT;
        }

        public override bool ValueBool
        {
            // Only DateTime.MinValue counts as false; setting true stores DateTime.MaxValue.
            get { return Value != DateTime.MinValue; }
            set { Value = value ? DateTime.MaxValue : DateTime.MinValue; }
        }

        public override bool Equals(XmlWrapperData other)
        {
            // A null or differently typed wrapper gives false.
            var o = other as XmlWrapperDatetime;
            return o != null && Value == o.Value;
        }

        public override bool NotEquals(XmlWrapperData other)
        {
            var o = other as XmlWrapperDatetime;
            return o != null && Value != o.Value;
        }

        public override bool BigOrEquals(XmlWrapperData other)
        {
            var o = other as XmlWrapperDatetime;
            return o != null && Value >= o.Value;
        }

        public override bool SmallOrEquals(XmlWrapperData other)
        {
            var o = other as XmlWrapperDatetime;
            return o != null && Value <= o.Value;
        }

        public override bool Big(XmlWrapperData other)
        {
            var o = other as XmlWrapperDatetime;
            return o != null && Value > o.Value;
        }

        public override bool Small(XmlWrapperData other)
        {
            var o = other as XmlWrapperDatetime;
            return o != null && Value < o.Value;
        }
    }
}
