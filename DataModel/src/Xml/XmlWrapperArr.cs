/*
 * Defines the base for element wrappers whose XML text holds an array of values, with per-index
 * access as string, fraction, bool and object, and a typed layer that keeps a T[] cache beside the
 * node text. Whole-text writes go through SetValue(string), which stores the text with
 * SetValueBase, reparses it with Load and range-checks each element. On any failure it restores
 * the old text, reloads, and reports to the root. Per-index writes in subclasses call
 * SetWithRankeCheck after writing the new text, so an out-of-range value puts the prior text back.
 */
using DataModel.Xsd;
using System;
using System.Xml.Linq;

namespace DataModel.Xml
{
    public abstract class XmlWrapperArr : XmlWrapperData
    {
        /// <summary>
        /// Set by subclasses when they size the cache; the loops below run over indexes 0 to
        /// ArrLength - 1.
        /// </summary>
        public int ArrLength { get; protected set; }

        protected XmlWrapperArr(XElement node, XmlWrapper parent, XmlDataWrapperRoot root, XsdElement xsd, XsdElementModel elementModel, XsdLeafBase leafBase)
            : base(node, parent, root, xsd, elementModel, leafBase)
        {

        }

        public abstract void StepUp(int index);
        public abstract void StepDown(int index);

        /// <summary>
        /// Each index is stepped in turn through the subclass StepUp, so whether an element already
        /// at its limit is skipped depends on that override.
        /// </summary>
        public void StepUpAll()
        {
            for(int i = 0; i < ArrLength; ++i)
            {
                StepUp(i);
            }
        }

        public void StepDownAll()
        {
            for (int i = 0; i < ArrLength; ++i)
            {
                StepDown(i);
            }
        }

        public abstract string GetValueFraction(int index);
        public abstract void SetValueFraction(int index, string value);

        public abstract string GetValueFractionAvg();
        public abstract void SetValueFractionAvg(string value);

        public abstract bool GetValueBool(int index);
        public abstract void SetValueBool(int index, bool value);

        public abstract object GetValueObject(int index);

        public abstract string GetValueString(int index);
        public abstract void SetValueString(int index, string value);
    }

    public abstract class XmlWrapperArrT<T> : XmlWrapperArr
    {
        /// <summary>
        /// Filled from Node.Value by Load and read by index; ObjectValue hands out this array
        /// itself.
        /// </summary>
        protected T[] m_value;

        public T RangeMinT { get; protected set; }
        public T RangeMaxT { get; protected set; }

        protected abstract bool CheckRange(T newValue);

        protected XmlWrapperArrT(XElement node, XmlWrapper parent, XmlDataWrapperRoot root, XsdElement xsd, XsdElementModel elementModel, XsdRestriction restriction) : 
            base(node, parent, root, xsd, elementModel, restriction)
        {
            // The CLR name of T, for example "Int64" for long.
            DataType = typeof(T).Name;
        }

        public abstract T GetValue(int index);

        /// <summary>
        /// Expects the new text to be in the node already; when the value is out of range it writes
        /// oldValueStr back and reports the failure with the RangeMin and RangeMax strings. Callers
        /// update the cache only when this returns true.
        /// </summary>
        protected bool SetWithRankeCheck(T oldValue, T newValue, string oldValueStr)
        {
            bool ret = CheckRange(newValue);
            if(!ret)
            {
                Node.Value = oldValueStr;
                m_root.OnValueUpdatedFail(this, oldValue.ToString(), newValue.ToString(), $"New value {newValue} is out of range. [{RangeMin}-{RangeMax}]");
            }

            return ret;
        }

        /// <summary>
        /// Reads come from the cache; writes go through SetValueString, so the subclass parsing and
        /// range check apply.
        /// </summary>
        public string this[int index]
        {
            get { return GetValue(index).ToString(); }
            set { SetValueString(index, value); }
        }

        public override object GetValueObject(int index)
        {
            return GetValue(index);
        }

        public override string GetValueString(int index)
        {
            return m_value[index].ToString();
        }

        public override string GetValueFraction(int index)
        {
            return GetValue(index).ToString();
        }

        public abstract T GetValueAvg();
        public abstract void SetValueAvg(T data);

        public void SetValue(int index, T data)
        {
            SetValueString(index, data.ToString());
        }

        public override void SetValueFraction(int index, string value)
        {
            SetValueString(index, value);
        }

        /// <summary>
        /// Identical text returns true without raising any event.
        /// </summary>
        protected override bool SetValue(string values)
        {
            var oldValue = Node.Value;

            bool ret = oldValue == values;
            if (!ret)
            {
                if (SetValueBase(values))
                {
                    ret = true;
                    Load();
                    for (int i = 0; i < ArrLength; ++i)
                    {
                        // Each element is turned back from its cached string into T, so the check
                        // sees exactly the values Load just parsed.
                        var newValue = (T)Convert.ChangeType(this[i], typeof(T));
                        if (!CheckRange(newValue))
                        {
                            ret = false;
                            break;
                        }
                    }

                    // Putting the old text back and reloading keeps the cache matching the node
                    // after a rejected write.
                    if (!ret)
                    {
                        Node.Value = oldValue;
                        Load();
                    }
                }

                if(ret)
                {
                    OnValueUpdated(oldValue, Node.Value);
                }
                else
                {
                    // Reached both when SetValueBase rejects the text and when an element fails
                    // the range check; the message is the same in both cases.
                    m_root.OnValueUpdatedFail(this, oldValue, values, $"Can't parse {values} for {Name}.");
                }
            }

            return ret;
        }

        public override object ObjectValue { get => m_value; }

        public override string ValueString
        {
            get { return Node.Value; }
            set
            {
                // A null assignment is treated as empty text.
                SetValue(value ?? string.Empty);
            }
        }        
    }
}
