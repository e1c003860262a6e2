/*
 * Represents a grid node in the metadata display tree, built from an XML node or copied from
 * another grid under a new parent.
 */
namespace RalnoZa
{
    using System;
    using System.Xml;

    [Serializable]
    public class MetadataGrid : MetadataDisplayObject
    {
        public MetadataGrid(MetadataDisplayObject parent, XmlNode node)
            : base(parent, NodeTypes.Grid, node, true)
        {
        }

        public MetadataGrid(MetadataDisplayObject parent, MetadataGrid rhs)
            : base(parent, rhs)
        {
        }

        public override MetadataDisplayObject Clone(MetadataDisplayObject parent)
        {
            // Uses the copying constructor, so the copy is attached to the given parent.
            return new MetadataGrid(parent, this);
        }
    }
}
