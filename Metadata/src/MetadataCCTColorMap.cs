/*
 * Builds a color-map display node from XML by reading its Value attribute and two statistics
 * values, and copies all three when the display tree is cloned under a new parent.
 */
using System;
using System.Xml;

namespace RalnoZa
{
    [Serializable]
    public class MetadataCCTColorMap : MetadataDisplayObject
    {
        private string m_value;
        private MetadataDisplayValue m_statsCount;
        private MetadataDisplayValue m_statsData;

        public MetadataCCTColorMap(MetadataDisplayObject parent, XmlNode node)
            : base(parent, MetadataDisplayObject.NodeTypes.CCTColorMap, node, true)
        {
            this.m_value = Utilities.GetAttribute<MetadataDisplayObject.Attributes>(MetadataDisplayObject.Attributes.Value, node);

            // Both statistics values read their own attribute from the same node and take this
            // object as their owner.
            this.m_statsCount = new MetadataDisplayValue(this, node, MetadataDisplayObject.Attributes.StatsCount);
            this.m_statsData = new MetadataDisplayValue(this, node, MetadataDisplayObject.Attributes.StatsData);
        }

        public MetadataCCTColorMap(MetadataDisplayObject parent, MetadataCCTColorMap rhs)
            : base(parent, rhs)
        {
            // The string can be shared because strings are immutable.
            this.m_value = rhs.m_value;

            // The statistics values are cloned with the new object as owner, so the copy does not
            // share them with rhs.
            this.m_statsCount = (MetadataDisplayValue)rhs.m_statsCount.Clone(this);
            this.m_statsData = (MetadataDisplayValue)rhs.m_statsData.Clone(this);
        }

        public override MetadataDisplayObject Clone(MetadataDisplayObject parent)
        {
            return new MetadataCCTColorMap(parent, this); ;
        }

        public MetadataDisplayValue StatsCount
        {
            get { return this.m_statsCount; }
        }

        public MetadataDisplayValue StatsData
        {
            get { return this.m_statsData; }
        }

        public string Value
        {
            get { return this.m_value; }
        }
    }
}
