/*
 * Exposes six float values, a through f, each read from and written to the Value of the child node
 * of the same name. No values are cached; each access goes through the bound node. Construction or
 * assigning Parameter binds the node and forwards its Modified event as this object's own.
 */
#pragma warning disable 1591
namespace sce_1_1_0
{
    /// <summary>
    /// ////////////////////////////////////////////////////////////////////
    /// // 
    /// // chromatix_sce11_reserve structure.	
    /// // 
    /// //////////////////////////////////////////////////////////////////////
    /// 
    /// </summary>
    [System.Serializable()]
    public class chromatix_sce11_reserveTypeClass
    {
        protected RalnoZa.Parameter m_parameter;


        /// <summary>
        /// Create a chromatix_sce11_reserveTypeClass.
        /// </summary>
        public chromatix_sce11_reserveTypeClass(RalnoZa.Parameter parameter=null)
        {
            // Remains null until a node is bound; every property below dereferences it, so reading
            // a through f before binding fails.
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
        /// Requires a non-null node. The previous node's handler is removed before the new one is
        /// attached, so only the currently bound node raises Modified here and a repeated
        /// assignment does not double the handler.
        /// </summary>
        private void Initialize(RalnoZa.Parameter parameter)
        {
            if (m_parameter != null)
                m_parameter.Modified -= new System.EventHandler(HeaderObject_Modified);
            m_parameter = parameter;

            m_parameter.Modified += new System.EventHandler(HeaderObject_Modified);
        }

        /// <summary>
        /// Raises Modified with this wrapper as sender rather than the node that changed; this
        /// happens only when there are subscribers.
        /// </summary>
        private void HeaderObject_Modified(object sender, System.EventArgs e)
        {
            if (Modified != null)
                Modified(this, new System.EventArgs());
        }
        /// <summary>
        /// a.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public RalnoZa.Parameter aParameter
        {
            get
            {
                // Looks the child up by name on every access instead of storing it, so after
                // Parameter is reassigned this returns the child of the new node.
                return m_parameter["a"];
            }
        }
        /// <summary>
        /// a.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("a", Order=0, DataType="float"), System.ComponentModel.Description("")]
        public float a
        {
            get
            {
                // Converts the node's Value to float on each read. The XmlElement Order values 0
                // to 5 on a through f set the element order used when this class is serialized to
                // XML.
                return (float)this.aParameter.Value;
            }
            set
            {
                // Stores the float directly in the node's Value; no range check or conversion is
                // done here.
                this.aParameter.Value = value;
            }
        }
        /// <summary>
        /// b.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public RalnoZa.Parameter bParameter
        {
            get
            {
                // Same by-name lookup as aParameter, for the child "b".
                return m_parameter["b"];
            }
        }
        /// <summary>
        /// b.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("b", Order=1, DataType="float"), System.ComponentModel.Description("")]
        public float b
        {
            get
            {
                // Reads b from bParameter.Value on every access.
                return (float)this.bParameter.Value;
            }
            set
            {
                this.bParameter.Value = value;
            }
        }
        /// <summary>
        /// c.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public RalnoZa.Parameter cParameter
        {
            get
            {
                // By-name lookup of the child "c", repeated on each access.
                return m_parameter["c"];
            }
        }
        /// <summary>
        /// c.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("c", Order=2, DataType="float"), System.ComponentModel.Description("")]
        public float c
        {
            get
            {
                // Reads c from cParameter.Value; nothing is cached in this class.
                return (float)this.cParameter.Value;
            }
            set
            {
                this.cParameter.Value = value;
            }
        }
        /// <summary>
        /// d.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public RalnoZa.Parameter dParameter
        {
            get
            {
                // By-name lookup of the child "d".
                return m_parameter["d"];
            }
        }
        /// <summary>
        /// d.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("d", Order=3, DataType="float"), System.ComponentModel.Description("")]
        public float d
        {
            get
            {
                // Reads d from dParameter.Value, converted to float.
                return (float)this.dParameter.Value;
            }
            set
            {
                this.dParameter.Value = value;
            }
        }
        /// <summary>
        /// e.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public RalnoZa.Parameter eParameter
        {
            get
            {
                // By-name lookup of the child "e".
                return m_parameter["e"];
            }
        }
        /// <summary>
        /// e.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("e", Order=4, DataType="float"), System.ComponentModel.Description("")]
        public float e
        {
            get
            {
                // Reads e from eParameter.Value.
                return (float)this.eParameter.Value;
            }
            set
            {
                this.eParameter.Value = value;
            }
        }
        /// <summary>
        /// f.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public RalnoZa.Parameter fParameter
        {
            get
            {
                // By-name lookup of the child "f", the last of the six.
                return m_parameter["f"];
            }
        }
        /// <summary>
        /// f.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("f", Order=5, DataType="float"), System.ComponentModel.Description("")]
        public float f
        {
            get
            {
                // Reads f from fParameter.Value; the setter writes back to the same node.
                return (float)this.fParameter.Value;
            }
            set
            {
                this.fParameter.Value = value;
            }
        }
    }
}
#pragma warning restore 1591
