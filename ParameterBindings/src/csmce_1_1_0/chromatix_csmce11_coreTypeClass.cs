/*
 * Binds a Parameter node to a list of mod_csmce11_drc_gain_dataTypeClass wrappers, one for each
 * entry of its "mod_csmce11_drc_gain_data" child. On bind, the list is recreated and filled
 * through the count setter. Later changes go through the count, insert and remove-at members,
 * which edit the node first and then the list at the same positions. The class re-raises its
 * node's Modified event with itself as sender.
 */
using RalnoZa;

namespace csmce_1_1_0 {

    public class chromatix_csmce11_coreTypeClass {
        protected Parameter m_parameter;

        public chromatix_csmce11_coreTypeClass (Parameter parameter = null) {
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



            // A new list replaces any previous one, so wrappers built for an earlier node are
            // dropped rather than rebound.
            mod_csmce11_drc_gain_dataList = new System.Collections.Generic.List<mod_csmce11_drc_gain_dataTypeClass>();
            // When the child node is absent the setter, which indexes that child, is skipped, so a
            // missing node gives an empty list.
            if (m_parameter.Find ("mod_csmce11_drc_gain_data") != null) mod_csmce11_drc_gain_dataCount = (uint)m_parameter.Find ("mod_csmce11_drc_gain_data").Count;
            m_parameter.Modified += new System.EventHandler(HeaderObject_Modified);
        }

        private void HeaderObject_Modified (object sender, System.EventArgs e) {

            // Notify anyone that is listening that we changed
            if (Modified != null) {
                Modified (this, new System.EventArgs ());
            }
        }

        private System.Collections.Generic.List<mod_csmce11_drc_gain_dataTypeClass> mod_csmce11_drc_gain_dataList;
        public uint mod_csmce11_drc_gain_dataCount {
            get { return (uint)mod_csmce11_drc_gain_dataList.Count; }
            set {
                Parameter s = m_parameter["mod_csmce11_drc_gain_data"];
                // Example: with 2 wrappers and value 5, the node is set to 5 entries and wrappers
                // for s[2], s[3] and s[4] are appended. With value 0, both wrappers are removed.
                s.Count = (int)value;
                while (mod_csmce11_drc_gain_dataList.Count > s.Count) {
                            mod_csmce11_drc_gain_dataList.RemoveAt(mod_csmce11_drc_gain_dataList.Count - 1);
                        }
                while (mod_csmce11_drc_gain_dataList.Count < s.Count) {
                    mod_csmce11_drc_gain_dataList.Add(new mod_csmce11_drc_gain_dataTypeClass(s[mod_csmce11_drc_gain_dataList.Count]));
                }
            }
        }
        /// <summary>
        /// Each call allocates a new array holding the current wrappers.
        /// </summary>
        public mod_csmce11_drc_gain_dataTypeClass[] mod_csmce11_drc_gain_data { get { return mod_csmce11_drc_gain_dataList.ToArray(); } }
        public void mod_csmce11_drc_gain_dataInsert(int index) {
            Parameter s = m_parameter["mod_csmce11_drc_gain_data"];
            s.Insert (index);
            // The list insert follows the node insert, so list indices and node indices keep
            // matching.
            mod_csmce11_drc_gain_dataList.Insert(index, new mod_csmce11_drc_gain_dataTypeClass(s[index]));
        }
        public void mod_csmce11_drc_gain_dataRemoveAt(int index) {
            Parameter s = m_parameter["mod_csmce11_drc_gain_data"];
            s.RemoveAt (index);
            mod_csmce11_drc_gain_dataList.RemoveAt(index);
        }
    }
}
