/*
 * Binds a node with two children, a CCT trigger and an sce11_rgn_data section, and creates a
 * wrapper for each whenever a node is bound. The node's Modified event is raised again with this
 * object as sender.
 */
#pragma warning disable 1591
namespace sce_1_1_0
{
    /// <summary>
    /// ////////////////////////////////////////////////////////////////////
    /// // mod_sce_v1_cct_data.h
    /// ////////////////////////////////////////////////////////////////////
    /// 
    /// </summary>
    [System.Serializable()]
    public class mod_sce11_cct_dataTypeClass
    {
        /// <summary>
        /// Public fields that callers may overwrite; the next Initialize replaces both.
        /// </summary>
        public ispglobalelements.trigger_pt_typeClass cct_trigger;
        public sce11_rgn_dataTypeClass sce11_rgn_data;
        protected RalnoZa.Parameter m_parameter;


        /// <summary>
        /// Create a mod_sce11_cct_dataTypeClass.
        /// </summary>
        public mod_sce11_cct_dataTypeClass(RalnoZa.Parameter parameter=null)
        {
            // Null until a node is bound, so both child fields are null until then.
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
        /// Requires a non-null node. The children are rebuilt from Find results, so a missing child
        /// yields a wrapper with a null Parameter.
        /// </summary>
        private void Initialize(RalnoZa.Parameter parameter)
        {
            if (m_parameter != null)
                m_parameter.Modified -= new System.EventHandler(HeaderObject_Modified);
            m_parameter = parameter;

            cct_trigger = new ispglobalelements.trigger_pt_typeClass(m_parameter.Find("cct_trigger"));
            sce11_rgn_data = new sce11_rgn_dataTypeClass(m_parameter.Find("sce11_rgn_data"));

            m_parameter.Modified += new System.EventHandler(HeaderObject_Modified);
        }

        /// <summary>
        /// Relays only this node's Modified event, not the events of the child wrappers.
        /// </summary>
        private void HeaderObject_Modified(object sender, System.EventArgs e)
        {
            if (Modified != null)
                Modified(this, new System.EventArgs());
        }

    }


}
#pragma warning restore 1591
