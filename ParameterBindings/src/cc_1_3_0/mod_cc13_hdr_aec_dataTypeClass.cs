/*
 * Binds a Parameter node to a typed view holding an ispglobalelements HDR trigger view and an
 * hdr_aec_data view. hdr_aec_data manages a list of mod_cc13_led_idx_dataTypeClass entries, each
 * wrapping one child of the "mod_cc13_led_idx_data" node. The list is rebuilt from scratch on each
 * bind. After that it is resized and edited only through the count, insert and remove-at members,
 * which change the node first and then the list so both stay index-aligned. Change notifications
 * are forwarded per view and are not chained from child views to their parents.
 */
using RalnoZa;

namespace cc_1_3_0 {

    public class mod_cc13_hdr_aec_dataTypeClass {
        public ispglobalelements.trigger_pt_type_aec_hdrClass hdr_aec_trigger;
        public mod_cc13_hdr_aec_dataTypeClass.hdr_aec_dataClass hdr_aec_data;
        protected Parameter m_parameter;

        public mod_cc13_hdr_aec_dataTypeClass (Parameter parameter = null) {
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

            hdr_aec_trigger = new ispglobalelements.trigger_pt_type_aec_hdrClass(m_parameter.Find("hdr_aec_trigger"));
            // Rebuilt on every bind, so outside references to the previous hdr_aec_data object no
            // longer follow this view.
            hdr_aec_data = new mod_cc13_hdr_aec_dataTypeClass.hdr_aec_dataClass(m_parameter.Find("hdr_aec_data"));
            m_parameter.Modified += new System.EventHandler(HeaderObject_Modified);
        }

        private void HeaderObject_Modified (object sender, System.EventArgs e) {

            // Notify anyone that is listening that we changed
            if (Modified != null) {
                Modified (this, new System.EventArgs ());
            }
        }

        public class hdr_aec_dataClass {
            protected Parameter m_parameter;

            public hdr_aec_dataClass (Parameter parameter = null) {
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

                // Filled by the count setter; a missing child node gives an empty list.
                mod_cc13_led_idx_dataList = new System.Collections.Generic.List<mod_cc13_led_idx_dataTypeClass>();
                // The count comes from the Find result and is passed to the setter, which then
                // reads the child through the m_parameter indexer rather than Find.
                if (m_parameter.Find ("mod_cc13_led_idx_data") != null) mod_cc13_led_idx_dataCount = (uint)m_parameter.Find ("mod_cc13_led_idx_data").Count;
                m_parameter.Modified += new System.EventHandler(HeaderObject_Modified);
            }

            private void HeaderObject_Modified (object sender, System.EventArgs e) {

                // Notify anyone that is listening that we changed
                if (Modified != null) {
                    Modified (this, new System.EventArgs ());
                }
            }

            private System.Collections.Generic.List<mod_cc13_led_idx_dataTypeClass> mod_cc13_led_idx_dataList;
            public uint mod_cc13_led_idx_dataCount {
                get { return (uint)mod_cc13_led_idx_dataList.Count; }
                set {
                    Parameter s = m_parameter["mod_cc13_led_idx_data"];
                    // After this, s.Count sets the size. With 4 wrappers and value 2, the first
                    // loop drops the wrappers at indices 3 and 2 and the second loop does nothing.
                    s.Count = (int)value;
                    while (mod_cc13_led_idx_dataList.Count > s.Count) {
                                mod_cc13_led_idx_dataList.RemoveAt(mod_cc13_led_idx_dataList.Count - 1);
                            }
                    while (mod_cc13_led_idx_dataList.Count < s.Count) {
                        // Each new wrapper binds to the node entry at the list's current size, so
                        // the wrapper appended at list index n wraps node entry n.
                        mod_cc13_led_idx_dataList.Add(new mod_cc13_led_idx_dataTypeClass(s[mod_cc13_led_idx_dataList.Count]));
                    }
                }
            }
            /// <summary>
            /// Returns a new array each call, but the wrapper objects in it are the same ones the
            /// list holds.
            /// </summary>
            public mod_cc13_led_idx_dataTypeClass[] mod_cc13_led_idx_data { get { return mod_cc13_led_idx_dataList.ToArray(); } }
            public void mod_cc13_led_idx_dataInsert(int index) {
                Parameter s = m_parameter["mod_cc13_led_idx_data"];
                s.Insert (index);
                mod_cc13_led_idx_dataList.Insert(index, new mod_cc13_led_idx_dataTypeClass(s[index]));
            }
            public void mod_cc13_led_idx_dataRemoveAt(int index) {
                // Node and list are both shortened at the same index, so later entries shift down
                // by one in both.
                Parameter s = m_parameter["mod_cc13_led_idx_data"];
                s.RemoveAt (index);
                mod_cc13_led_idx_dataList.RemoveAt(index);
            }
        }
    }
}
