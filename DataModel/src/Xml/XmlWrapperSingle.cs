/*
 * Common base for single-value leaves that adds stepping, a boolean view and a ValueFraction that
 * by default is just the value text. The integer wrapper overrides ValueFraction with fixed-point
 * scaling.
 */
namespace DataModel.Xml
{
    using DataModel.Xsd;
    using System.Xml.Linq;

    public abstract class XmlWrapperSingle : XmlWrapperData
    {
        public virtual string ValueFraction
        {
            get
            {
                return this.ValueString;
            }
            set
            {
                this.ValueString = value;
            }
        }

        public abstract void StepUp();

        public abstract void StepDown();

        public abstract bool ValueBool { get; set; }

        protected XmlWrapperSingle(XElement node, XmlWrapper parent, XmlDataWrapperRoot root, XsdElement xsd, XsdElementModel elementModel, XsdLeafBase leafBase)
            : base(node, parent, root, xsd, elementModel, leafBase)
        {
        }
    }
}
