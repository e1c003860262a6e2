/*
 * Row element of a display grid, usable only as a direct child of a Grid; the same class also
 * represents separator rows.
 */
using System;
using System.Xml;

///////////////////////////////////////////////////////////////////////////
/// MetadataRow -class
/// 
/// Metadata display grid row
///////////////////////////////////////////////////////////////////////////

namespace RalnoZa
{
    [Serializable]
    public class MetadataRow : MetadataDisplayObject
    {
        /// <summary>
        /// Throws ArgumentException when the parent is not a Grid; the check runs after the base
        /// constructor has processed the node. A node whose name equals the Separator node type
        /// name, in any letter case, marks the row as a separator.
        /// </summary>
        public MetadataRow(MetadataDisplayObject parent, XmlNode node)
            : base(parent, MetadataDisplayObject.NodeTypes.Row, node, true)
        {
            if (parent.Type != MetadataDisplayObject.NodeTypes.Grid)
            {
                throw new ArgumentException("Row parent must be a Grid");
            }

            IsSeparator = (node.Name.ToLower() == NodeTypes.Separator.ToString().ToLower());
        }

        /// <summary>
        /// Copying applies the same Grid-parent check, so cloning a row under any other parent
        /// throws.
        /// </summary>
        public MetadataRow(MetadataDisplayObject parent, MetadataRow rhs)
            : base(parent, rhs)
        {
            if (parent.Type != MetadataDisplayObject.NodeTypes.Grid)
            {
                throw new ArgumentException("Row parent must be a Grid");
            }
            IsSeparator = rhs.IsSeparator;
        }

        public override MetadataDisplayObject Clone(MetadataDisplayObject parent)
        {
            return new MetadataRow(parent, this);
        }

        public bool IsSeparator
        {
            get;
            set;
        }
    }
}
