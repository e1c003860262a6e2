/*
 * Adds typed range limits and the range-and-validator check that typed value setters run after the
 * schema check.
 */
namespace DataModel.Xml
{
    using DataModel.Xsd;
    using System.Xml.Linq;

    public abstract class XmlWrapperSingleT<T> : XmlWrapperSingle
    {
        public T RangeMinT { get; protected set; }
        public T RangeMaxT { get; protected set; }

        protected XmlWrapperSingleT(XElement node, XmlWrapper parent, XmlDataWrapperRoot root, XsdElement xsd, XsdElementModel elementModel, XsdLeafBase leafBase)
            : base(node, parent, root, xsd, elementModel, leafBase)
        {
            // DataType is the CLR type name, e.g. "Int64" for the integer wrapper and "Boolean"
            // for the flag wrapper.
            this.DataType = typeof(T).Name;
        }

        protected abstract bool CheckRange(T newValue);

        /// <summary>
        /// Rejects the value when CheckRange fails, or otherwise at the first validator whose
        /// Verify returns false. On rejection the node text goes back to oldValueStr and the
        /// failure is reported with the old and new values. When called from
        /// XmlWrapperType.SetValue, the node already holds the new text while the typed value is
        /// still the old one.
        /// </summary>
        protected bool SetWithRankeCheck(T oldValue, T newValue, string oldValueStr)
        {
            var result = this.CheckRange(newValue);
            string error = null;
            if (!result)
            {
                error = $"New value {newValue} is out of range. [{this.RangeMin}-{this.RangeMax}]";
            }
            else
            {
                foreach (var validator in this.m_validators)
                {
                    if (!validator.Value.Verify(this))
                    {
                        result = false;
                        error = $"New value {newValue} restricted by field {validator.Value.Name}";
                        break;
                    }
                }
            }

            if (!result)
            {
                this.Node.Value = oldValueStr;
                this.m_root.OnValueUpdatedFail(this, oldValue.ToString(), newValue.ToString(), error);
            }
            return result;
        }
    }
}
