/*
 * Wraps an integer leaf as a long, with limits from the element model. It also offers a
 * fixed-point view in which the stored integer counts steps of Fraction.
 */
namespace DataModel.Xml
{
    using DataModel.Xsd;
    using System;
    using System.Xml.Linq;

    public class XmlWrapperFix : XmlWrapperType<long>
    {
        internal XmlWrapperFix(XElement node, XmlWrapper parent, XmlDataWrapperRoot root, XsdElement xsd, XsdElementModel elementModel, XsdLeafBase leafBase)
            : base(node, parent, root, xsd, elementModel, leafBase)
        {
            // Range limits that are missing or not integers fall back to the full long range; a
            // range of exactly 0..1 makes the wrapper count as boolean.
            this.RangeMinT = long.TryParse(this.RangeMin, out var l) ? l : long.MinValue;
            this.RangeMaxT = long.TryParse(this.RangeMax, out l) ? l : long.MaxValue;
            this.IsBool = this.RangeMinT == 0L && this.RangeMaxT == 1L;
        }

        /// <summary>
        /// Scales the stored integer by Fraction, e.g. Quantisation 3 and Value 12 read as 1.5.
        /// Setting divides by Fraction and rounds with Math.Round's default to-even rule, so "1.56"
        /// gives 12.48 and stores 12. Text that does not parse as a double is ignored.
        /// </summary>
        public override string ValueFraction
        {
            get
            {
                var d = this.Value * this.Fraction;
                return d.ToString();
            }
            set
            {
                if (double.TryParse(value, out var d))
                {
                    var l = (long)Math.Round(d / this.Fraction);
                    this.Value = l;
                }
            }
        }
        /// <summary>
        /// Converts through the ValueFraction text in both directions, using the current culture
        /// for parsing and formatting.
        /// </summary>
        public double ValueFractionDouble
        {
            get
            {
                double.TryParse(this.ValueFraction, out var result);
                return result;
            }
            set
            {
                this.ValueFraction = value.ToString();
            }
        }

        /// <summary>
        /// Steps by one raw integer, i.e. one Fraction in the scaled view, and does nothing at the
        /// range limit.
        /// </summary>
        public override void StepUp()
        {
            if (this.m_value < this.RangeMaxT)
            {
                this.ValueString = (this.m_value + 1).ToString();
            }
        }

        public override void StepDown()
        {
            if (this.m_value > this.RangeMinT)
            {
                this.ValueString = (this.m_value - 1).ToString();
            }
        }

        /// <summary>
        /// Both limits are inclusive.
        /// </summary>
        protected override bool CheckRange(long newValue)
        {
            return newValue >= this.RangeMinT && newValue <= this.RangeMaxT;
        }

        public override bool ValueBool
        {
            get
            {
                return this.Value != 0L;
            }
            set
            {
                this.Value = value ? 1 : 0;
            }
        }

        /// <summary>
        /// Comparisons use the long values and are false against any wrapper that is not an integer
        /// wrapper.
        /// </summary>
        public override bool Equals(XmlWrapperData other)
        {
            return other is XmlWrapperFix data && this.Value == data.Value;
        }
        public override bool NotEquals(XmlWrapperData other)
        {
            return other is XmlWrapperFix data && this.Value != data.Value;
        }
        public override bool BigOrEquals(XmlWrapperData other)
        {
            return other is XmlWrapperFix data && this.Value >= data.Value;
        }
        public override bool SmallOrEquals(XmlWrapperData other)
        {
            return other is XmlWrapperFix data && this.Value <= data.Value;
        }
        public override bool Big(XmlWrapperData other)
        {
            return other is XmlWrapperFix data && this.Value > data.Value;
        }
        public override bool Small(XmlWrapperData other)
        {
            return other is XmlWrapperFix data && this.Value < data.Value;
        }
    }
}
