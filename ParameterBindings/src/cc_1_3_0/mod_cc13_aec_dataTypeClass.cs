/*
 * Binds a Parameter node to a typed view holding two children: a globalelements trigger view, and
 * an aec_data view that manages a resizable list of mod_cc13_cct_dataTypeClass entries. The
 * aec_data view keeps its private list index-aligned with the children of its "mod_cc13_cct_data"
 * node. The count setter resizes the node and then trims or extends the list, while insert and
 * remove-at change the node and the list at the same index. Every view forwards only its own
 * node's Modified event, with itself as sender.
 */
using RalnoZa;

namespace cc_1_3_0 {

    public class mod_cc13_aec_dataTypeClass {
        public globalelements.trigger_pt_type_aecClass aec_trigger;
        public mod_cc13_aec_dataTypeClass.aec_dataClass aec_data;
        protected Parameter m_parameter;

        public mod_cc13_aec_dataTypeClass (Parameter parameter = null) {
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

            aec_trigger = new globalelements.trigger_pt_type_aecClass(m_parameter.Find("aec_trigger"));
            // aec_data is built unbound when Find returns null, since its constructor skips
            // Initialize for null.
            aec_data = new mod_cc13_aec_dataTypeClass.aec_dataClass(m_parameter.Find("aec_data"));
            m_parameter.Modified += new System.EventHandler(HeaderObject_Modified);
        }

        private void HeaderObject_Modified (object sender, System.EventArgs e) {

            // Notify anyone that is listening that we changed
            if (Modified != null) {
                Modified (this, new System.EventArgs ());
            }
        }

        public class aec_dataClass {
            protected Parameter m_parameter;

            public aec_dataClass (Parameter parameter = null) {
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

                // Starts empty and is filled by the count setter; a missing child node leaves it
                // empty.
                mod_cc13_cct_dataList = new System.Collections.Generic.List<mod_cc13_cct_dataTypeClass>();
                // Because the list is empty, assigning the node's own count writes that count back
                // to the node and wraps each index. For example, 3 entries give wrappers for s[0],
                // s[1] and s[2].
                if (m_parameter.Find ("mod_cc13_cct_data") != null) mod_cc13_cct_dataCount = (uint)m_parameter.Find ("mod_cc13_cct_data").Count;
                m_parameter.Modified += new System.EventHandler(HeaderObject_Modified);
            }

            private void HeaderObject_Modified (object sender, System.EventArgs e) {

                // Notify anyone that is listening that we changed
                if (Modified != null) {
                    Modified (this, new System.EventArgs ());
                }
            }

            private System.Collections.Generic.List<mod_cc13_cct_dataTypeClass> mod_cc13_cct_dataList;
            /// <summary>
            /// The getter reports the list's size, which matches the node's count only while all
            /// changes go through these members.
            /// </summary>
            public uint mod_cc13_cct_dataCount {
                get { return (uint)mod_cc13_cct_dataList.Count; }
                set {
                    Parameter s = m_parameter["mod_cc13_cct_data"];
                    // The loops below compare against s.Count as read after this assignment, so
                    // the list follows the count the node holds. Example: a list of 2 with value 4
                    // appends wrappers for s[2] and s[3]; value 1 removes the wrapper at index 1.
                    s.Count = (int)value;
                    // Removing from the end keeps the remaining wrappers at their indices.
                    while (mod_cc13_cct_dataList.Count > s.Count) {
                                mod_cc13_cct_dataList.RemoveAt(mod_cc13_cct_dataList.Count - 1);
                            }
                    while (mod_cc13_cct_dataList.Count < s.Count) {
                        mod_cc13_cct_dataList.Add(new mod_cc13_cct_dataTypeClass(s[mod_cc13_cct_dataList.Count]));
                    }
                }
            }
            /// <summary>
            /// ToArray returns a new array on each call, so changing that array does not change the
            /// list.
            /// </summary>
            public mod_cc13_cct_dataTypeClass[] mod_cc13_cct_data { get { return mod_cc13_cct_dataList.ToArray(); } }
            public void mod_cc13_cct_dataInsert(int index) {
                Parameter s = m_parameter["mod_cc13_cct_data"];
                // The node is changed first. The new wrapper is then built from the entry now at
                // index and placed at the same list position.
                s.Insert (index);
                mod_cc13_cct_dataList.Insert(index, new mod_cc13_cct_dataTypeClass(s[index]));
            }
            public void mod_cc13_cct_dataRemoveAt(int index) {
                Parameter s = m_parameter["mod_cc13_cct_data"];
                s.RemoveAt (index);
                mod_cc13_cct_dataList.RemoveAt(index);
            }
        }
    }
}
