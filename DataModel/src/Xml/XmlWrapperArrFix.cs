/*
 * Wraps an element whose text is a list of long integers separated by spaces, tabs, line breaks or
 * commas, cached in the inherited array. A per-index write rebuilds the whole text as
 * space-separated values with one element replaced and stores it through SetValueBase. The cache
 * is updated and OnValueUpdated raised only after SetWithRankeCheck accepts the value. Fraction
 * scales between stored integers and shown doubles: shown = stored * Fraction, and written =
 * round(shown / Fraction). Average-based writes rescale every element in proportion.
 */
using DataModel.Xsd;
using System;
using System.Linq;
using System.Text;
using System.Xml.Linq;

namespace DataModel.Xml
{
    public class XmlWrapperArrFix : XmlWrapperArrT<long>
    {
        internal XmlWrapperArrFix(XElement node, XmlWrapper parent, XmlDataWrapperRoot root, XsdElement xsd, XsdElementModel elementModel, XsdRestriction restriction) :
            base(node, parent, root, xsd, elementModel, restriction)
        {
            // The restriction's Length facet wins; otherwise the tokens in the current text are
            // counted, so "1, 2 3" gives 3.
            int length = restriction?.Length?.Value ?? Node.Value.Split(new[] { ' ', '\r', '\n', '\t', ',' }, StringSplitOptions.RemoveEmptyEntries).Length;
            m_value = new long[length];
            ArrLength = m_value.Length;

            long num;
            // A missing or unparsable bound falls back to the full long range.
            RangeMinT = long.TryParse(RangeMin, out num) ? num : long.MinValue;
            RangeMaxT = long.TryParse(RangeMax, out num) ? num : long.MaxValue;

            // Treated as a flag only when the range is exactly 0 to 1.
            IsBool = RangeMinT == 0 && RangeMaxT == 1;
        }

        public override long GetValue(int index)
        {
            return m_value[index];
        }

        public double GetValueGui(int index)
        {
            return m_value[index] * Fraction;
        }

        public override string GetValueFraction(int index)
        {
            return (GetValue(index) * Fraction).ToString();
        }

        public override long GetValueAvg()
        {
            long sum = 0;
            foreach(var v in m_value)
            {
                sum += v;
            }

            // Integer division truncates toward zero: {1, 2} averages to 1. With zero elements the
            // division throws DivideByZeroException.
            return sum / m_value.Length;
        }

        public override string GetValueFractionAvg()
        {
            return (GetValueAvg() * Fraction).ToString();
        }

        public override void SetValueFractionAvg(string value)
        {
            double num;
            // The average shown is truncated, so writing it back unchanged must not rescale.
            if(value != GetValueFractionAvg() && double.TryParse(value, out num))
            {
                // With Fraction 0.1, the text "2.5" becomes 25.
                var val = (long)Math.Round(num / Fraction);
                SetValueAvg(val);
            }
        }

        public double GetValueFractionDouble(int index)
        {
            double d;
            // If parsing fails, d keeps its default of 0.
            double.TryParse(GetValueFraction(index), out d);
            return d;
        }

        public override void SetValueString(int index, string value)
        {
            long oldValue = m_value[index];
            // Writing the current value back is a no-op with no events.
            if (oldValue.ToString() == value)
            {
                return;
            }

            long newValue;
            if (!long.TryParse(value, out newValue))
            {
                m_root.OnValueUpdatedFail(this, oldValue.ToString(), value, $"Can't parse {value} for {Name}.");
                return;
            }

            StringBuilder sb = new StringBuilder();

            for (int i = 0; i < m_value.Length; ++i)
            {
                var v = (i == index) ? newValue : m_value[i];
                sb.Append(v);
                sb.Append(' ');
            }
            // Drops the trailing separator, so {5, 7, 9} becomes "5 7 9".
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

        public override void SetValueFraction(int index, string value)
        {
            double num;
            if (double.TryParse(value, out num))
            {
                var val = (long)Math.Round(num / Fraction);
                SetValueString(index, val.ToString());
            }
        }

        public override void SetValueAvg(long data)
        {
            // Computed as a double so the ratio below is not truncated.
            var avg = (double)m_value.Sum() / m_value.Length;
            // A zero average cannot be scaled from, so every element is set to the target instead.
            if(avg == 0)
            {
                for (int i = 0; i < ArrLength; ++i)
                {
                    SetValue(i, data);
                }
            }
            else
            {
                // Example: {2, 4} has an average of 3, so a target of 6 gives r = 2 and {4, 8}.
                // Each element is written separately, so each is range-checked and raises its own
                // event.
                var r = (double)data / avg;
                for (int i = 0; i < ArrLength; ++i)
                {
                    SetValue(i, Convert.ToInt64(m_value[i] * r));
                }
            }
        }

        public void SetValueFractionDouble(int index, double value)
        {
            SetValueFraction(index, value.ToString());
        }

        public override void Load()
        {
            var values = Node.Value.Split(new[] { ' ', '\r', '\n', '\t', ',' }, StringSplitOptions.RemoveEmptyEntries);
            for (int i = 0; i < values.Length; ++i)
            {
                // long.Parse throws on a token that is not an integer; when the text has fewer
                // tokens than the array, the later entries keep their previous values.
                m_value[i] = long.Parse(values[i]);
            }
        }

        public override void StepUp(int index)
        {
            var newVal = m_value[index] + 1;
            // The step is skipped when it would pass the upper bound.
            if (newVal <= RangeMaxT)
            {
                SetValueString(index, newVal.ToString());
            }
        }

        public override void StepDown(int index)
        {
            var newVal = m_value[index] - 1;
            if (newVal >= RangeMinT)
            {
                SetValueString(index, newVal.ToString());
            }
        }

        protected override bool CheckRange(long newValue)
        {
            return newValue >= RangeMinT && newValue <= RangeMaxT;
        }

        public override bool GetValueBool(int index)
        {
            return GetValue(index) != 0;
        }

        public override void SetValueBool(int index, bool value)
        {

            // Goes through SetValue, so the write is range-checked like any other.
            SetValue(index, value ? 1 : 0);
        }
    }
}
