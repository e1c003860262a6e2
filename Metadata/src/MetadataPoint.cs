/*
 * Point element of a display layout that holds X and Y values plus optional axis titles and
 * distance values. It can be built from an XML node, from two numbers, or empty. Clone copies it
 * under a new parent through the copy constructor, which clones each value with the new point as
 * its owner.
 */
using System;
using System.Xml;


///////////////////////////////////////////////////////////////////////////
/// MetadataPoint -class
/// 
/// Metadata display point
///////////////////////////////////////////////////////////////////////////

namespace RalnoZa
{
    [Serializable]
    public class MetadataPoint : MetadataDisplayObject
    {
        /// <summary>
        /// X and Y are never null, because every constructor creates or clones them.
        /// </summary>
        private MetadataDisplayValue m_xValue;
        private MetadataDisplayValue m_yValue;
        /// <summary>
        /// Distance values are created for every point built from XML. They stay null for points
        /// built from numbers or built empty, so readers of Distance, DistanceLeft and DistanceTop
        /// must allow null.
        /// </summary>
        private MetadataDisplayValue m_distance;
        private MetadataDisplayValue m_distanceLeft;
        private MetadataDisplayValue m_distanceTop;
        /// <summary>
        /// Titles come only from the XTitle and YTitle attributes; the other constructors leave
        /// them null.
        /// </summary>
        private string m_xTitle;
        private string m_yTitle;

        /// <summary>
        /// Each value reads its own attribute from the same node and is given this point as its
        /// owner.
        /// </summary>
        public MetadataPoint(MetadataDisplayObject parent, XmlNode node)
            : base(parent, MetadataDisplayObject.NodeTypes.Point, node, false)
        {
            m_xValue = new MetadataDisplayValue(this, node, Attributes.X);
            m_yValue = new MetadataDisplayValue(this, node, Attributes.Y);
            m_xTitle = Utilities.GetAttribute<MetadataDisplayObject.Attributes>(Attributes.XTitle, node);
            m_yTitle = Utilities.GetAttribute<MetadataDisplayObject.Attributes>(Attributes.YTitle, node);
            m_distance = new MetadataDisplayValue(this, node, Attributes.Distance);
            m_distanceLeft = new MetadataDisplayValue(this, node, Attributes.DistanceLeft);
            m_distanceTop = new MetadataDisplayValue(this, node, Attributes.DistanceTop);
        }

        public MetadataPoint(MetadataDisplayObject parent, double x, double y)
            : base(parent, MetadataDisplayObject.NodeTypes.Point)
        {
            m_xValue = new MetadataDisplayValue(this, x);
            m_yValue = new MetadataDisplayValue(this, y);
            m_xTitle = null;
            m_yTitle = null;
            m_distance = null;
            m_distanceLeft = null;
            m_distanceTop = null;
        }

        public MetadataPoint(MetadataDisplayObject parent)
            : base(parent, MetadataDisplayObject.NodeTypes.Point)
        {
            m_xValue = new MetadataDisplayValue(this);
            m_yValue = new MetadataDisplayValue(this);
            m_xTitle = null;
            m_yTitle = null;
            m_distance = null;
            m_distanceLeft = null;
            m_distanceTop = null;
        }

        /// <summary>
        /// Values are cloned with this new point as owner rather than shared with rhs. Null
        /// distances stay null instead of being cloned.
        /// </summary>
        public MetadataPoint(MetadataDisplayObject parent, MetadataPoint rhs)
            : base(parent, rhs)
        {
            m_xValue = (MetadataDisplayValue)rhs.m_xValue.Clone(this);
            m_yValue = (MetadataDisplayValue)rhs.m_yValue.Clone(this);
            m_xTitle = rhs.m_xTitle;
            m_yTitle = rhs.m_yTitle;
            m_distance = rhs.m_distance == null ? null : (MetadataDisplayValue)rhs.m_distance.Clone(this);
            m_distanceLeft = rhs.m_distanceLeft == null ? null : (MetadataDisplayValue)rhs.m_distanceLeft.Clone(this);
            m_distanceTop = rhs.m_distanceTop == null ? null : (MetadataDisplayValue)rhs.m_distanceTop.Clone(this);
        }

        public override MetadataDisplayObject Clone(MetadataDisplayObject parent)
        {
            return new MetadataPoint(parent, this);
        }

        public MetadataDisplayValue X
        {
            get
            {
                return m_xValue;
            }
        }

        public MetadataDisplayValue Y
        {
            get
            {
                return m_yValue;
            }
        }

        public MetadataDisplayValue Distance
        {
            get
            {
                return m_distance;
            }
        }

        public MetadataDisplayValue DistanceLeft
        {
            get
            {
                return m_distanceLeft;
            }
        }

        public MetadataDisplayValue DistanceTop
        {
            get
            {
                return m_distanceTop;
            }
        }
        

        public string XTitle
        {
            get
            {
                return m_xTitle;
            }
        }

        public string YTitle
        {
            get
            {
                return m_yTitle;
            }
        }
    }
}
