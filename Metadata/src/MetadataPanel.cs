/*
 * Panel element of a display layout, read from an XML node, with a copy constructor that Clone
 * uses to copy the panel under a new parent.
 */
using System;
using System.Xml;

///////////////////////////////////////////////////////////////////////////
/// MetadataPanel -class
/// 
/// Metadata display panel
///////////////////////////////////////////////////////////////////////////

namespace RalnoZa
{
    [Serializable]
    public class MetadataPanel : MetadataDisplayObject
    {
        private PanelTypes m_panelType;
        private bool m_border;

        public MetadataPanel(MetadataDisplayObject parent, XmlNode node)
            : base(parent, MetadataDisplayObject.NodeTypes.Panel, node, true)
        {
            // Type falls back to Closed and Border to false when the attributes are absent.
            m_panelType = Utilities.GetAttribute<MetadataDisplayObject.Attributes, PanelTypes>(Attributes.Type, node, PanelTypes.Closed);
            m_border = Utilities.GetAttribute<MetadataDisplayObject.Attributes, bool>(Attributes.Border, node, false);
        }

        public MetadataPanel(MetadataDisplayObject parent, MetadataPanel rhs)
            : base(parent, rhs)
        {
            m_panelType = rhs.m_panelType;
            m_border = rhs.m_border;
        }

        public override MetadataDisplayObject Clone(MetadataDisplayObject parent)
        {
            return new MetadataPanel(parent, this);
        }

        public MetadataDisplayObject.PanelTypes PanelType
        {
            get
            {
                return m_panelType;
            }
        }

        /// <summary>
        /// True only when the panel type is Fixed and the Border attribute was set. Any other panel
        /// type reports no border, whatever the attribute says.
        /// </summary>
        public bool Border
        {
            get
            {
                return (m_panelType == PanelTypes.Fixed && m_border);
            }
        }
    }
}
