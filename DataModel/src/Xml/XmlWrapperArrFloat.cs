/*
 * Keeps a typed array in step with an XML element whose text is a list of floating point numbers,
 * with float and double variants built on a generic base that adds a Step. Each constructor sizes
 * the array from the schema length and turns the RangeMin and RangeMax strings into typed bounds.
 * The constructor leaves every element at zero, and Load fills the array from the node text. Each
 * edit goes through SetValueString. It parses the value, rebuilds the whole text in invariant
 * culture, writes it with SetValueBase and checks it with SetWithRankeCheck, and only after both
 * succeed updates the array and raises OnValueUpdated.
 */
using DataModel.Xsd;
using System;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Xml.Linq;

namespace DataModel.Xml
{
    /// <summary>
    /// Floating point arrays carry their own step derived from the range.
    /// </summary>
    public abstract class XmlWrapperArrFloatingPoint<T> : XmlWrapperArrT<T>
    {
        /// <summary>
        /// Set once by each subclass constructor and used by StepUp and StepDown as the increment.
        /// </summary>
        public T Step { get; protected set; }

        /// <summary>
        /// Only forwards its arguments; the subclasses set up the array, the bounds and Step.
        /// </summary>
        protected XmlWrapperArrFloatingPoint(XElement node, XmlWrapper parent, XmlDataWrapperRoot root, XsdElement xsd, XsdElementModel elementModel, XsdRestriction restriction) :
            base(node, parent, root, xsd, elementModel, restriction)
        {
        }
    }

    public class XmlWrapperArrFloat : XmlWrapperArrFloatingPoint<float>
    {
        internal XmlWrapperArrFloat(XElement node, XmlWrapper parent, XmlDataWrapperRoot root, XsdElement xsd, XsdElementModel elementModel, XsdRestriction restriction) :
            base(node, parent, root, xsd, elementModel, restriction)
        {
            // These arrays require a schema length, because restriction.Length.Value is read
            // without a fallback.
            m_value = new float[restriction.Length.Value];
            ArrLength = m_value.Length;

            float f;
            RangeMinT = float.TryParse(RangeMin, out f) ? f : float.MinValue;
            // An unparsable bound leaves that side open. If both fall back, MaxValue minus
            // MinValue overflows to infinity, so Step ends at 1.
            RangeMaxT = float.TryParse(RangeMax, out f) ? f : float.MaxValue;

            // A thousandth of the range, capped at 1. Range 0 to 2 gives 0.002.
            Step = Math.Min(1, (RangeMaxT - RangeMinT) / 1000);
        }

        /// <summary>
        /// Returns the cached element, which reflects the last Load or the last accepted write, not
        /// a fresh read of the node.
        /// </summary>
        public override float GetValue(int index)
        {
            return m_value[index];
        }

        public override float GetValueAvg()
        {
            float sum = 0;
            foreach (var v in m_value)
            {
                sum += v;
            }

            // With zero elements the division yields NaN, not an exception.
            return sum / m_value.Length;
        }

        /// <summary>
        /// When the average is 0 every element is set to the target. Otherwise all elements are
        /// scaled proportionally; each element is a separate update with its own event.
        /// </summary>
        public override void SetValueAvg(float data)
        {
            // The ratio is taken once from the old average, so 1 and 3 (average 2) with target 4
            // give r = 2 and become 2 and 6.
            var avg = GetValueAvg();
            if (avg == 0)
            {
                for (int i = 0; i < ArrLength; ++i)
                {
                    SetValue(i, data);
                }
            }
            else
            {
                var r = data / avg;
                for (int i = 0; i < ArrLength; ++i)
                {
                    SetValue(i, m_value[i] * r);
                }
            }
        }

        /// <summary>
        /// The shortcut compares text, so "1.50" for a stored 1.5 is not caught here and goes on to
        /// a full write.
        /// </summary>
        public override void SetValueString(int index, string value)
        {
            float oldValue = m_value[index];
            if (oldValue.ToString() == value)
            {
                return;
            }

            float newValue;
            // Parsing here uses the current culture, while the node text is written and loaded
            // with the invariant culture.
            if (!float.TryParse(value, out newValue))
            {
                m_root.OnValueUpdatedFail(this, oldValue.ToString(), value, $"Can't parse {value} for {Name}.");
                return;
            }

            // The full array text is rebuilt with one element replaced and written before the
            // range check, which restores the old text on failure.
            StringBuilder sb = new StringBuilder();

            for (int i = 0; i < m_value.Length; ++i)
            {
                var v = (i == index) ? newValue : m_value[i];
                // Invariant formatting keeps the decimal point stable, so Load can parse the text
                // back in any locale.
                sb.Append(v.ToString(CultureInfo.InvariantCulture));
                sb.Append(' ');
            }
            sb.Length--;

            // Captured before the write so that a failed range check can restore it and the event
            // can report old and new text.
            var oldText = Node.Value;
            if (SetValueBase(sb.ToString()))
            {
                if (SetWithRankeCheck(oldValue, newValue, oldText))
                {
                    // The array changes only after both the write and the range check succeed, so
                    // a rejected value leaves it as it was.
                    m_value[index] = newValue;

                    // The event carries the texts of the whole array, not the single element
                    // values.
                    OnValueUpdated(oldText, Node.Value);
                }
            }
        }

        /// <summary>
        /// Formatted in the current culture; an average of 250 with Fraction 0.01 shows as 2.5.
        /// </summary>
        public override string GetValueFractionAvg()
        {
            return (GetValueAvg() * Fraction).ToString();
        }

        public override void SetValueFractionAvg(string value)
        {
            double num;
            // Dividing by Fraction turns a shown 2.5 with Fraction 0.01 back into 250 before the
            // array is rescaled.
            if (double.TryParse(value, out num))
            {
                // The scaled value keeps its fractional part before averaging.
                var val = (float)(num / Fraction);
                SetValueAvg(val);
            }
        }

        /// <summary>
        /// Fewer tokens than elements leave the rest unchanged; more tokens throw on the index, and
        /// a malformed token throws on parse.
        /// </summary>
        public override void Load()
        {
            var values = Node.Value.Split(new[] { ' ', '\r', '\n', '\t', ',' }, StringSplitOptions.RemoveEmptyEntries);
            for (int i = 0; i < values.Length; ++i)
            {
                m_value[i] = float.Parse(values[i], CultureInfo.InvariantCulture);
            }
        }

        public override void StepUp(int index)
        {
            // The sum is computed in double and formatted from double, then parsed back as float
            // by SetValueString.
            double newVal = m_value[index] + Step;
            // With Step 0.002 and range 0 to 2, a value of 1.999 would step to 2.001 and is left
            // as it is.
            if (newVal <= RangeMaxT)
            {
                // The new text always differs from the old value, so the write always goes past
                // the unchanged check.
                SetValueString(index, newVal.ToString());
            }
        }

        public override void StepDown(int index)
        {
            double newVal = m_value[index] - Step;
            if (newVal >= RangeMinT)
            {
                SetValueString(index, newVal.ToString());
            }
        }

        /// <summary>
        /// Both bounds are inclusive, and NaN fails both comparisons, so it is out of range.
        /// </summary>
        protected override bool CheckRange(float newValue)
        {
            return newValue >= RangeMinT && newValue <= RangeMaxT;
        }

        public override bool GetValueBool(int index)
        {
            // Any nonzero element counts as true, NaN included, because NaN compares unequal to
            // zero.
            return GetValue(index) != 0;
        }

        public override void SetValueBool(int index, bool value)
        {
            SetValue(index, value ? 1 : 0);
        }
    }

    /// <summary>
    /// Double precision counterpart of the float array, with the same length requirement and step
    /// rule.
    /// </summary>
    public class XmlWrapperArrDowble : XmlWrapperArrFloatingPoint<double>
    {
        /// <summary>
        /// Like the float constructor, it reads restriction.Length.Value without a fallback.
        /// </summary>
        internal XmlWrapperArrDowble(XElement node, XmlWrapper parent, XmlDataWrapperRoot root, XsdElement xsd, XsdElementModel elementModel, XsdRestriction restriction) :
            base(node, parent, root, xsd, elementModel, restriction)
        {
            m_value = new double[restriction.Length.Value];
            ArrLength = m_value.Length;

            double d;
            RangeMinT = double.TryParse(RangeMin, out d) ? d : double.MinValue;
            RangeMaxT = double.TryParse(RangeMax, out d) ? d : double.MaxValue;

            // Range -5 to 5 gives a step of 0.01; an open range overflows to infinity and the cap
            // leaves 1.
            Step = Math.Min(1, (RangeMaxT - RangeMinT) / 1000);
        }

        public override double GetValue(int index)
        {
            return m_value[index];
        }

        public override double GetValueAvg()
        {
            double sum = 0;
            foreach (var v in m_value)
            {
                sum += v;
            }

            // With zero elements the division yields NaN.
            return sum / m_value.Length;
        }

        public override void SetValueAvg(double data)
        {
            // Averaging over an empty array gives NaN, which is not 0, so the else branch runs
            // with a NaN ratio and no elements to touch.
            var avg = GetValueAvg();
            if (avg == 0)
            {
                for (int i = 0; i < ArrLength; ++i)
                {
                    SetValue(i, data);
                }
            }
            else
            {
                var r = data / avg;
                for (int i = 0; i < ArrLength; ++i)
                {
                    SetValue(i, m_value[i] * r);
                }
            }
        }

        public override void SetValueString(int index, string value)
        {
            double oldValue = m_value[index];
            // Compared in current-culture text, just as in the float array.
            if (oldValue.ToString() == value)
            {
                return;
            }

            double newValue;
            if (!double.TryParse(value, out newValue))
            {
                m_root.OnValueUpdatedFail(this, oldValue.ToString(), value, $"Can't parse {value} for {Name}.");
                return;
            }

            // Same rebuild, write and restore sequence as the float array.
            StringBuilder sb = new StringBuilder();

            for (int i = 0; i < m_value.Length; ++i)
            {
                var v = (i == index) ? newValue : m_value[i];
                // Round-trip formatting here matches the invariant parse in Load.
                sb.Append(v.ToString(CultureInfo.InvariantCulture));
                sb.Append(' ');
            }
            sb.Length--;

            var oldText = Node.Value;
            if (SetValueBase(sb.ToString()))
            {
                if (SetWithRankeCheck(oldValue, newValue, oldText))
                {
                    m_value[index] = newValue;

                    OnValueUpdated(oldText, Node.Value);
                }
            }
        }

        public override string GetValueFractionAvg()
        {
            return (GetValueAvg() * Fraction).ToString();
        }

        public override void SetValueFractionAvg(string value)
        {
            double num;
            if (double.TryParse(value, out num))
            {
                // The fractional part of the target average is kept.
                var val = num / Fraction;
                SetValueAvg(val);
            }
        }

        public override void Load()
        {
            var values = Node.Value.Split(new[] { ' ', '\r', '\n', '\t', ',' }, StringSplitOptions.RemoveEmptyEntries);
            for (int i = 0; i < values.Length; ++i)
            {
                // A token past the array length throws, as in the float Load.
                m_value[i] = double.Parse(values[i], CultureInfo.InvariantCulture);
            }
        }

        public override void StepUp(int index)
        {
            // A step that would pass a bound is skipped; it is not clamped.
            var newVal = m_value[index] + Step;
            // The sum and the bound are both double, so the check is exact against RangeMaxT.
            if (newVal <= RangeMaxT)
            {
                SetValueString(index, newVal.ToString());
            }
        }

        public override void StepDown(int index)
        {
            var newVal = m_value[index] - Step;
            if (newVal >= RangeMinT)
            {
                SetValueString(index, newVal.ToString());
            }
        }

        protected override bool CheckRange(double newValue)
        {
            // Inclusive on both ends; an open side falls back to double.MinValue or
            // double.MaxValue, which every finite value passes.
            return newValue >= RangeMinT && newValue <= RangeMaxT;
        }

        public override bool GetValueBool(int index)
        {
            // Only an exact 0 reads as false.
            return GetValue(index) != 0;
        }

        public override void SetValueBool(int index, bool value)
        {
            // True stores 1.0 and false stores 0.0.
            SetValue(index, value ? 1 : 0);
        }
    }
}
