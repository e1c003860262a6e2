/*
 * Binds a node with two triangle sets, ori_triangle and target_triangle, plus two float values,
 * shift_vector_cb and shift_vector_cr, that are read and written through child nodes of those
 * names. The triangle sets are rebuilt whenever a node is bound. The float properties look up
 * their child node on every access. The node's Modified event is forwarded as this object's own.
 */
#pragma warning disable 1591
namespace sce_1_1_0
{
    /// <summary>
    /// ////////////////////////////////////////////////////////////////////
    /// // sce11_rgn_data.h
    /// ////////////////////////////////////////////////////////////////////
    /// 
    /// </summary>
    [System.Serializable()]
    public class sce11_rgn_dataTypeClass
    {
        /// <summary>
        /// Both triangle sets are replaced by each Initialize, so references held elsewhere remain
        /// bound to the earlier node.
        /// </summary>
        public cr_cb_triangle_setClass ori_triangle;
        public cr_cb_triangle_setClass target_triangle;
        protected RalnoZa.Parameter m_parameter;


        /// <summary>
        /// Create a sce11_rgn_dataTypeClass.
        /// </summary>
        public sce11_rgn_dataTypeClass(RalnoZa.Parameter parameter=null)
        {
            // Null until a node is bound; the float properties dereference it.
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

        private void Initialize(RalnoZa.Parameter parameter)
        {
            if (m_parameter != null)
                m_parameter.Modified -= new System.EventHandler(HeaderObject_Modified);
            m_parameter = parameter;

            // A set built from a missing child has a null Parameter, and its five triangle fields
            // stay null.
            ori_triangle = new cr_cb_triangle_setClass(m_parameter.Find("ori_triangle"));
            target_triangle = new cr_cb_triangle_setClass(m_parameter.Find("target_triangle"));

            m_parameter.Modified += new System.EventHandler(HeaderObject_Modified);
        }

        /// <summary>
        /// Forwards only this node's event, not those of the triangle sets.
        /// </summary>
        private void HeaderObject_Modified(object sender, System.EventArgs e)
        {
            if (Modified != null)
                Modified(this, new System.EventArgs());
        }
        /// <summary>
        /// shift_vector_cb.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public RalnoZa.Parameter shift_vector_cbParameter
        {
            get
            {
                // Looks up the child by name on each access, so a reassigned Parameter is picked
                // up without rebinding.
                return m_parameter["shift_vector_cb"];
            }
        }
        /// <summary>
        /// shift_vector_cb.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("shift_vector_cb", Order=0, DataType="double"), System.ComponentModel.Description(""), System.ComponentModel.DefaultValueAttribute(8)]
        public float shift_vector_cb
        {
            get
            {
                // The DefaultValueAttribute of 8 is only metadata and does not set the node's
                // Value; the value always comes from the node.
                return (float)this.shift_vector_cbParameter.Value;
            }
            set
            {
                // Writes the float into the node without a range check.
                this.shift_vector_cbParameter.Value = value;
            }
        }
        /// <summary>
        /// shift_vector_cr.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public RalnoZa.Parameter shift_vector_crParameter
        {
            get
            {
                // Same by-name lookup as for shift_vector_cb, for the cr child.
                return m_parameter["shift_vector_cr"];
            }
        }
        /// <summary>
        /// shift_vector_cr.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("shift_vector_cr", Order=1, DataType="double"), System.ComponentModel.Description(""), System.ComponentModel.DefaultValueAttribute(8)]
        public float shift_vector_cr
        {
            get
            {
                // Read from the node on each access; the default of 8 is likewise metadata only.
                return (float)this.shift_vector_crParameter.Value;
            }
            set
            {
                this.shift_vector_crParameter.Value = value;
            }
        }
    }


}
#pragma warning restore 1591
