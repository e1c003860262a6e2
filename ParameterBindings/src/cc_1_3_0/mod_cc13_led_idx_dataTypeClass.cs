/*
 * Binds a Parameter node to a typed view with an int leaf, led_idx_trigger, and a led_idx_data
 * view. led_idx_data manages a list of mod_cc13_aec_dataTypeClass entries for the child named
 * "mod_cc13_aec_data". The leaf reads and writes its child's Value on each access, so it follows
 * whichever node is currently bound. The list is rebuilt on bind and resized through its count
 * setter. Insert and remove-at change the node and the list at the same index.
 */
using RalnoZa;

namespace cc_1_3_0 {

    public class mod_cc13_led_idx_dataTypeClass {
        public mod_cc13_led_idx_dataTypeClass.led_idx_dataClass led_idx_data;
        protected Parameter m_parameter;

        public mod_cc13_led_idx_dataTypeClass (Parameter parameter = null) {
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

            // A null Find result leaves led_idx_data unbound and its list null, so its count and
            // array members cannot be used until a node is bound.
            led_idx_data = new mod_cc13_led_idx_dataTypeClass.led_idx_dataClass(m_parameter.Find("led_idx_data"));
            m_parameter.Modified += new System.EventHandler(HeaderObject_Modified);
        }

        private void HeaderObject_Modified (object sender, System.EventArgs e) {

            // Notify anyone that is listening that we changed
            if (Modified != null) {
                Modified (this, new System.EventArgs ());
            }
        }
        /// <summary>
        /// The child is looked up again on every access rather than cached.
        /// </summary>
        public Parameter led_idx_triggerParameter { get { return m_parameter["led_idx_trigger"];} }
        public int led_idx_trigger {
            // The unboxing cast needs Value to hold a boxed int; any other runtime type throws
            // InvalidCastException.
            get { return (int)led_idx_triggerParameter.Value;}
            set { led_idx_triggerParameter.Value = value; }
        }

        public class led_idx_dataClass {
            protected Parameter m_parameter;

            public led_idx_dataClass (Parameter parameter = null) {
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

                // Filled through the count setter; a missing child node gives
                // zero entries.
                mod_cc13_aec_dataList = new System.Collections.Generic.List<mod_cc13_aec_dataTypeClass>();
                // For a child with 0 entries the setter still runs and writes 0 back, leaving the
                // list empty.
                if (m_parameter.Find ("mod_cc13_aec_data") != null) mod_cc13_aec_dataCount = (uint)m_parameter.Find ("mod_cc13_aec_data").Count;
                m_parameter.Modified += new System.EventHandler(HeaderObject_Modified);
            }

            private void HeaderObject_Modified (object sender, System.EventArgs e) {

                // Notify anyone that is listening that we changed
                if (Modified != null) {
                    Modified (this, new System.EventArgs ());
                }
            }

            private System.Collections.Generic.List<mod_cc13_aec_dataTypeClass> mod_cc13_aec_dataList;
            public uint mod_cc13_aec_dataCount {
                get { return (uint)mod_cc13_aec_dataList.Count; }
                set {
                    Parameter s = m_parameter["mod_cc13_aec_data"];
                    // Example: a list of 3 with value 3 leaves both loops idle, while value 0
                    // removes all three wrappers from the end.
                    s.Count = (int)value;
                    while (mod_cc13_aec_dataList.Count > s.Count) {
                                mod_cc13_aec_dataList.RemoveAt(mod_cc13_aec_dataList.Count - 1);
                            }
                    while (mod_cc13_aec_dataList.Count < s.Count) {
                        mod_cc13_aec_dataList.Add(new mod_cc13_aec_dataTypeClass(s[mod_cc13_aec_dataList.Count]));
                    }
                }
            }
            public mod_cc13_aec_dataTypeClass[] mod_cc13_aec_data { get { return mod_cc13_aec_dataList.ToArray(); } }
            public void mod_cc13_aec_dataInsert(int index) {
                Parameter s = m_parameter["mod_cc13_aec_data"];
                s.Insert (index);
                // The wrapper is built from s[index] after the node insert, so it binds to
                // whatever entry the node then holds at that index.
                mod_cc13_aec_dataList.Insert(index, new mod_cc13_aec_dataTypeClass(s[index]));
            }
            public void mod_cc13_aec_dataRemoveAt(int index) {
                Parameter s = m_parameter["mod_cc13_aec_data"];
                s.RemoveAt (index);
                mod_cc13_aec_dataList.RemoveAt(index);
            }
        }
    }
}
