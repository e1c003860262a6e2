/*
 * Groups five cr_cb_triangleClass wrappers, traingle1 through traingle5, each bound to the child
 * of the same name. Binding a node, through the constructor or Parameter, rebuilds all five
 * wrappers and forwards the node's Modified event as this object's own.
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
    public class cr_cb_triangle_setClass
    {
        /// <summary>
        /// These are public fields, so callers can overwrite them; the next Initialize replaces all
        /// five again.
        /// </summary>
        public cr_cb_triangleClass traingle1;
        public cr_cb_triangleClass traingle2;
        public cr_cb_triangleClass traingle3;
        public cr_cb_triangleClass traingle4;
        public cr_cb_triangleClass traingle5;
        protected RalnoZa.Parameter m_parameter;


        /// <summary>
        /// Create a cr_cb_triangle_setClass.
        /// </summary>
        public cr_cb_triangle_setClass(RalnoZa.Parameter parameter=null)
        {
            // Null until a node is bound; the triangle fields stay null until then too.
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
        /// Requires a non-null node. The old subscription is removed before the new one is added,
        /// so only the bound node's changes reach Modified.
        /// </summary>
        private void Initialize(RalnoZa.Parameter parameter)
        {
            if (m_parameter != null)
                m_parameter.Modified -= new System.EventHandler(HeaderObject_Modified);
            m_parameter = parameter;

            // Each triangle constructor calls Initialize only when Find returned a non-null node,
            // so a missing child produces a wrapper whose Parameter and point helpers are null.
            traingle1 = new cr_cb_triangleClass(m_parameter.Find("traingle1"));
            traingle2 = new cr_cb_triangleClass(m_parameter.Find("traingle2"));
            traingle3 = new cr_cb_triangleClass(m_parameter.Find("traingle3"));
            traingle4 = new cr_cb_triangleClass(m_parameter.Find("traingle4"));
            traingle5 = new cr_cb_triangleClass(m_parameter.Find("traingle5"));

            m_parameter.Modified += new System.EventHandler(HeaderObject_Modified);
        }

        /// <summary>
        /// Forwards only this node's Modified event. The triangle wrappers raise their own Modified
        /// events, and this class does not subscribe to them.
        /// </summary>
        private void HeaderObject_Modified(object sender, System.EventArgs e)
        {
            if (Modified != null)
                Modified(this, new System.EventArgs());
        }
    }


}
#pragma warning restore 1591
