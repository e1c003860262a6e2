/*
 * Wraps a node with three integer-array children, "point1", "point2" and "point3", each reached
 * through a ParameterSimpleTypeArrayHelper<int> created when the node is bound. Construction or
 * assigning Parameter runs Initialize, which builds the three helpers and forwards the node's
 * Modified event as this object's own.
 */
#pragma warning disable 1591
namespace sce_1_1_0
{
    /// <summary>
    /// ////////////////////////////////////////////////////////////////////
    /// // cr_cb_triangle.h
    /// ////////////////////////////////////////////////////////////////////
    /// 
    /// </summary>
    [System.Serializable()]
    public class cr_cb_triangleClass
    {
        protected RalnoZa.Parameter m_parameter;


        /// <summary>
        /// Create a cr_cb_triangleClass.
        /// </summary>
        public cr_cb_triangleClass(RalnoZa.Parameter parameter=null)
        {
            // Null until a node is bound, so the three helpers also stay null.
            m_parameter = null;

            if (parameter != null)
                Initialize(parameter);
        }

        /// <summary>
        /// Get or set the entire parameter tree referenced by this type class.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public RalnoZa.Parameter Parameter
        {
            get
            {
                return m_parameter;
            }
            set
            {
                Initialize(value);
            }
        }
        /// <summary>For internal use only.</summary>
        [field:System.Xml.Serialization.XmlIgnoreAttribute()]
        public event System.EventHandler Modified;

        /// <summary>
        /// Needs a non-null node. The old node's handler is removed before the new one is attached.
        /// Each call replaces all three helpers, so helpers that callers obtained earlier stay
        /// bound to the previous node.
        /// </summary>
        private void Initialize(RalnoZa.Parameter parameter)
        {
            if (m_parameter != null)
                m_parameter.Modified -= new System.EventHandler(HeaderObject_Modified);
            m_parameter = parameter;

            // The helpers are given the result of Find, which may be null for an absent child,
            // rather than using the indexer that the other classes use for required children.
            point1 = new RalnoZa.ParameterSimpleTypeArrayHelper<int>(m_parameter.Find("point1"));
            point2 = new RalnoZa.ParameterSimpleTypeArrayHelper<int>(m_parameter.Find("point2"));
            point3 = new RalnoZa.ParameterSimpleTypeArrayHelper<int>(m_parameter.Find("point3"));

            m_parameter.Modified += new System.EventHandler(HeaderObject_Modified);
        }

        /// <summary>
        /// Forwards only this node's Modified event, using this wrapper as sender.
        /// </summary>
        private void HeaderObject_Modified(object sender, System.EventArgs e)
        {
            if (Modified != null)
                Modified(this, new System.EventArgs());
        }
        /// <summary>
        /// point1.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public RalnoZa.ParameterSimpleTypeArrayHelper<int> point1
        {
            // The setter is private, so only Initialize can replace the helper; callers work with
            // the array elements through it.
            get; private set;
        }
        /// <summary>
        /// point2.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public RalnoZa.ParameterSimpleTypeArrayHelper<int> point2
        {
            get; private set;
        }
        /// <summary>
        /// point3.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public RalnoZa.ParameterSimpleTypeArrayHelper<int> point3
        {
            get; private set;
        }
    }


}
#pragma warning restore 1591
