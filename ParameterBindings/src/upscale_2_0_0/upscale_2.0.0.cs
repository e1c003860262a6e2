/*
 * Wraps nodes of a RalnoZa.Parameter tree in typed classes. upscale20_rgn_dataTypeClass exposes
 * the sharp_factor child as a float. mod_upscale20_aec_dataTypeClass pairs an aec_trigger wrapper
 * with an upscale20_rgn_data wrapper, both built from named children of its node. Each wrapper
 * keeps its node in m_parameter, listens to that node's Modified event and raises its own Modified
 * with itself as sender.
 */
namespace upscale_2_0_0
{
    /// <summary>
    /// upscale20_rgn_dataType
    /// 
    /// </summary>
    public class upscale20_rgn_dataTypeClass
    {
        /// <summary>
        /// Null until a node is bound through the constructor or the Parameter setter; the named
        /// accessors below dereference it, so they need a bound node.
        /// </summary>
        protected RalnoZa.Parameter m_parameter = null;
        public upscale20_rgn_dataTypeClass(RalnoZa.Parameter parameter = null)
        {
            if (parameter != null)
                Initialize(parameter);
        }
        [System.Xml.Serialization.XmlIgnore()]
        public RalnoZa.Parameter Parameter
        {
            set
            {
                Initialize(value);
            }
            get
            {
                return m_parameter;
            }
        }
        #region Modified event
        public event System.EventHandler Modified;

        /// <summary>
        /// Detaches the handler from any previous node before storing the new one, so rebinding
        /// leaves no old subscription behind; the argument is dereferenced, so it must not be null.
        /// </summary>
        private void Initialize(RalnoZa.Parameter parameter)
        {
            if (m_parameter != null)
                m_parameter.Modified -= new System.EventHandler(this.HeaderObject_Modified);
            m_parameter = parameter;
            m_parameter.Modified += new System.EventHandler(this.HeaderObject_Modified);
        }
        private void HeaderObject_Modified(object sender, System.EventArgs e)
        {
            if (this.Modified != null)
                this.Modified(this, new System.EventArgs());
        }
        #endregion
        /// <summary>
        /// Looks the child up by name on every access rather than caching it, so reads and writes
        /// always reach the currently bound node.
        /// </summary>
        public RalnoZa.Parameter sharp_factorParameter
        {
            get { return m_parameter["sharp_factor"]; }
        }
        public float sharp_factor
        {
            get { return (float)sharp_factorParameter.Value; }
            set { sharp_factorParameter.Value = value; }
        }
    }
    /// <summary>
    /// mod_upscale20_aec_dataType
    /// 
    /// </summary>
    public class mod_upscale20_aec_dataTypeClass
    {
        public globalelements.trigger_pt_type_aecClass aec_trigger;
        public upscale20_rgn_dataTypeClass upscale20_rgn_data;
        protected RalnoZa.Parameter m_parameter = null;
        public mod_upscale20_aec_dataTypeClass(RalnoZa.Parameter parameter = null)
        {
            if (parameter != null)
                Initialize(parameter);
        }
        [System.Xml.Serialization.XmlIgnore()]
        public RalnoZa.Parameter Parameter
        {
            set
            {
                Initialize(value);
            }
            get
            {
                return m_parameter;
            }
        }
        #region Modified event
        public event System.EventHandler Modified;

        private void Initialize(RalnoZa.Parameter parameter)
        {
            if (m_parameter != null)
                m_parameter.Modified -= new System.EventHandler(this.HeaderObject_Modified);
            m_parameter = parameter;
            // When Find yields null for a name, the child's constructor skips Initialize and
            // leaves that child unbound.
            aec_trigger = new globalelements.trigger_pt_type_aecClass(m_parameter.Find("aec_trigger"));
            upscale20_rgn_data = new upscale20_rgn_dataTypeClass(m_parameter.Find("upscale20_rgn_data"));
            m_parameter.Modified += new System.EventHandler(this.HeaderObject_Modified);
        }
        private void HeaderObject_Modified(object sender, System.EventArgs e)
        {
            if (this.Modified != null)
                this.Modified(this, new System.EventArgs());
        }
        #endregion
    }
}
