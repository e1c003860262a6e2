/*
 * Binds a Parameter node to a typed view with two children: an ispglobalelements trigger view
 * under "cct_trigger" and a cc13_rgn_dataTypeClass under "cc13_rgn_data". Rebinding unhooks from
 * the previous node, rebuilds both children from the new one and subscribes to its Modified event,
 * which this view re-raises with itself as sender.
 */
using RalnoZa;

namespace cc_1_3_0 {

    public class mod_cc13_cct_dataTypeClass {
        public ispglobalelements.trigger_pt_typeClass cct_trigger;
        public cc13_rgn_dataTypeClass cc13_rgn_data;
        protected Parameter m_parameter;

        public mod_cc13_cct_dataTypeClass (Parameter parameter = null) {
            m_parameter = null;
            if (parameter != null) {
                Initialize (parameter);
            }
        }

        public Parameter Parameter {
            get {
                return m_parameter;
            }
            set {
                Initialize (value);
            }
        }

        public event System.EventHandler Modified;

        private void Initialize (Parameter parameter) {
            // Unhook from current header
            if (m_parameter != null) {
                m_parameter.Modified -= new System.EventHandler(HeaderObject_Modified);
            }
            m_parameter = parameter;

            cct_trigger = new ispglobalelements.trigger_pt_typeClass(m_parameter.Find("cct_trigger"));
            // A null Find result gives an unbound region view, since that constructor skips
            // Initialize for null.
            cc13_rgn_data = new cc13_rgn_dataTypeClass(m_parameter.Find("cc13_rgn_data"));
            m_parameter.Modified += new System.EventHandler(HeaderObject_Modified);
        }

        private void HeaderObject_Modified (object sender, System.EventArgs e) {

            // Notify anyone that is listening that we changed
            if (Modified != null) {
                Modified (this, new System.EventArgs ());
            }
        }
    }
}
