/*
 * A Check display node whose Value is a condition built from the XML node's Value attribute and
 * evaluated again on every read. Clone goes through the copy constructor, which gives the copy a
 * new condition of its own.
 */
namespace RalnoZa
{
    using System;
    using System.Xml;

    [Serializable]
    public class MetadataCheck : MetadataDisplayObject
    {
        public const string TRUE_VALUE = "true";

        private MetadataCondition m_value;

        public MetadataCheck(MetadataDisplayObject parent, XmlNode node) : base(parent, NodeTypes.Check, node, false)
        {
            m_value = new MetadataCondition(this, Utilities.GetAttribute<Attributes>(Attributes.Value, node));
        }

        public MetadataCheck(MetadataDisplayObject parent, MetadataCheck rhs) : base(parent, rhs)
        {
            // The new condition is owned by this copy, so the copy and rhs never share one.
            m_value = new MetadataCondition(this, rhs.m_value);
        }

        public override MetadataDisplayObject Clone(MetadataDisplayObject parent)
        {
            return new MetadataCheck(parent, this);
        }

        public object Value
        {
            get
            {
                return m_value.Evaluate;
            }
        }
    }
}
