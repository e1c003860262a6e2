/*
 * Binds one node to two child wrappers: a trigger wrapper built from its "aec_trigger" child and
 * an ltm15_rgn_dataTypeClass built from its "ltm15_rgn_data" child. Initialize rebuilds both on
 * each bind and moves the Modified subscription to the new node. The handler re-raises the node's
 * Modified with this wrapper as sender, while the children's own Modified events are not
 * forwarded.
 */
namespace ltm_1_5_0 {
    using System;

    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("XSD", "4.6.1055.0")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.talvavan.com/chromatix/chromatix_ltm1_5_0.xsd")]
    public class mod_ltm15_aec_dataTypeClass {

        public globalelements.trigger_pt_type_aecClass aec_trigger;
        public ltm15_rgn_dataTypeClass ltm15_rgn_data;
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        protected RalnoZa.Parameter m_parameter;
        /// <summary>
        /// With a null node nothing is built, and both child fields stay null.
        /// </summary>
        public mod_ltm15_aec_dataTypeClass(RalnoZa.Parameter parameter = null) {
            m_parameter = null;
            if (parameter != null)
                Initialize(parameter);
        }

        public RalnoZa.Parameter Parameter {
            get {
                return m_parameter;
            }
            set {
                Initialize(value);
            }
        }

        public event EventHandler Modified;

        private void Initialize(RalnoZa.Parameter parameter) {
            if (m_parameter != null)
                m_parameter.Modified -= HeaderObject_Modified;
            m_parameter = parameter;
            aec_trigger = new globalelements.trigger_pt_type_aecClass(m_parameter.Find("aec_trigger"));
            // The region data is not copied: the nested wrapper reads and writes through the child
            // node it is handed.
            ltm15_rgn_data = new ltm15_rgn_dataTypeClass(m_parameter.Find("ltm15_rgn_data"));

            m_parameter.Modified += HeaderObject_Modified;
        }

        private void HeaderObject_Modified(object sender, EventArgs e) {
            if (Modified != null)
                Modified(this, new EventArgs());
        }
    }
}
