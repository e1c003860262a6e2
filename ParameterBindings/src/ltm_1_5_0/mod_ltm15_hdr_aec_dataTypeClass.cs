/*
 * Pairs an HDR trigger wrapper with a variable-length list of mod_ltm15_aec_dataTypeClass entries,
 * both bound to children of one node. The nested hdr_aec_dataClass keeps a List of entry wrappers
 * parallel to the children of its "mod_ltm15_aec_data" node. The Count setter, Insert and RemoveAt
 * each change the node first and then the list, so index i of the list wraps child i of the node.
 * Each class re-raises its own node's Modified with itself as sender, and entry events are not
 * forwarded.
 */
namespace ltm_1_5_0 {
    using System;

    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("XSD", "4.6.1055.0")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.talvavan.com/chromatix/chromatix_ltm1_5_0.xsd")]
    public class mod_ltm15_hdr_aec_dataTypeClass {

        public ispglobalelements.trigger_pt_type_aec_hdrClass hdr_aec_trigger;
        public mod_ltm15_hdr_aec_dataTypeClass.hdr_aec_dataClass hdr_aec_data;
        
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        protected RalnoZa.Parameter m_parameter;
        public mod_ltm15_hdr_aec_dataTypeClass(RalnoZa.Parameter parameter = null) {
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

            hdr_aec_trigger = new ispglobalelements.trigger_pt_type_aec_hdrClass(m_parameter.Find("hdr_aec_trigger"));
            hdr_aec_data = new mod_ltm15_hdr_aec_dataTypeClass.hdr_aec_dataClass(m_parameter.Find("hdr_aec_data"));
            m_parameter.Modified += HeaderObject_Modified;
        }

        private void HeaderObject_Modified(object sender, EventArgs e) {
            if (Modified != null)
                Modified(this, new EventArgs());
        }

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("XSD", "4.6.1055.0")]
        [global::System.SerializableAttribute()]
        [global::System.Diagnostics.DebuggerStepThroughAttribute()]
        [global::System.ComponentModel.DesignerCategoryAttribute("code")]
        [global::System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.talvavan.com/chromatix/chromatix_ltm1_5_0.xsd")]
        public class hdr_aec_dataClass {

            [global::System.Xml.Serialization.XmlIgnoreAttribute()]
            protected RalnoZa.Parameter m_parameter;
            /// <summary>
            /// Kept in step with the children of "mod_ltm15_aec_data". Being private, it changes
            /// only through Initialize, the Count setter, Insert and RemoveAt, and the last three
            /// also update the node.
            /// </summary>
            private System.Collections.Generic.List<mod_ltm15_aec_dataTypeClass> mod_ltm15_aec_dataList;
            public hdr_aec_dataClass(RalnoZa.Parameter parameter = null) {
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

            /// <summary>
            /// The list is filled through the Count setter, which writes the current count back to
            /// the parameter. If the child node is absent, the setter is skipped and the list
            /// stays empty.
            /// </summary>
            private void Initialize(RalnoZa.Parameter parameter) {
                if (m_parameter != null)
                    m_parameter.Modified -= HeaderObject_Modified;
                m_parameter = parameter;
                // Built fresh on each bind, so wrappers made for a previous node are dropped
                // rather than reused.
                mod_ltm15_aec_dataList = new System.Collections.Generic.List<mod_ltm15_aec_dataTypeClass>();
                if (m_parameter.Find("mod_ltm15_aec_data") != null)
                    mod_ltm15_aec_dataCount = (uint)m_parameter.Find("mod_ltm15_aec_data").Count;
                m_parameter.Modified += HeaderObject_Modified;
            }

            private void HeaderObject_Modified(object sender, EventArgs e) {
                if (Modified != null)
                    Modified(this, new EventArgs());
            }

            //Element Instances
            public uint mod_ltm15_aec_dataCount {
                // Reports the list's length, not a fresh count read from the node.
                get { return (uint)mod_ltm15_aec_dataList.Count; }
                set
                {
                    var param = m_parameter["mod_ltm15_aec_data"];
                    // Resizes the node first. The two loops then compare against param.Count as
                    // read back from the node, so the list follows whatever count the node ends
                    // with. For example, with a list of 2 and a value of 4, wrappers are added for
                    // param[2] and param[3]. With a value of 1, items are removed from the end
                    // until only index 0 remains.
                    param.Count = (int)value;
                    while (mod_ltm15_aec_dataList.Count > param.Count)
                        mod_ltm15_aec_dataList.RemoveAt(mod_ltm15_aec_dataList.Count - 1);
                    while (mod_ltm15_aec_dataList.Count < param.Count)
                        mod_ltm15_aec_dataList.Add(new mod_ltm15_aec_dataTypeClass(param[mod_ltm15_aec_dataList.Count]));
                }
            }
            public mod_ltm15_aec_dataTypeClass[] mod_ltm15_aec_data
            {
                // ToArray returns a new array, so adding to or replacing items in it does not
                // change the list. Its elements are the same wrapper objects.
                get { return mod_ltm15_aec_dataList.ToArray(); }
            }
            public void mod_ltm15_aec_dataInsert(int index)
            {
                // The node gets the new child first, and the wrapper is then bound to the child
                // now at that index. The order of these two lines matters.
                m_parameter["mod_ltm15_aec_data"].Insert(index);
                mod_ltm15_aec_dataList.Insert(index, new mod_ltm15_aec_dataTypeClass(m_parameter["mod_ltm15_aec_data"][index]));
            }
            public void mod_ltm15_aec_dataRemoveAt(int index)
            {
                // Removes from the node first; if that throws, the list is left as it was.
                m_parameter["mod_ltm15_aec_data"].RemoveAt(index);
                mod_ltm15_aec_dataList.RemoveAt(index);
            }

        }
    }
}
