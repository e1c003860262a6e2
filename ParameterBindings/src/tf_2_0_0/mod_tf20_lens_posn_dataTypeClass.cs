/*
 * Wraps one lens position entry: a trigger wrapper for "lens_posn_trigger" and a nested
 * lens_posn_dataClass. That nested class keeps a list of mod_tf20_lens_zoom_dataTypeClass wrappers
 * matched by index with the "mod_tf20_lens_zoom_data" collection. The list follows the same
 * pattern as the core's lens position list: Initialize sizes it through the Count setter, and
 * Insert and RemoveAt edit the node before the list. chromatix_tf20_coreTypeClass creates one
 * instance of this class per collection element.
 */
namespace tf_2_0_0
{
    public class mod_tf20_lens_posn_dataTypeClass
    {
        public ispglobalelements.trigger_pt_typeClass lens_posn_trigger;
        public class lens_posn_dataClass
        {
            protected RalnoZa.Parameter m_parameter = null;
            /// <summary>
            /// Rebuilt empty on every Initialize, so wrappers from an earlier binding are dropped
            /// from it.
            /// </summary>
            private System.Collections.Generic.List<mod_tf20_lens_zoom_dataTypeClass> mod_tf20_lens_zoom_dataList;
            public lens_posn_dataClass(RalnoZa.Parameter parameter = null)
            {
                if (parameter!=null)
                    Initialize(parameter);
            }
            public RalnoZa.Parameter Parameter
            {
                get {return m_parameter;}
                set {Initialize(value);}
            }
            public event System.EventHandler Modified;
            private void Initialize(RalnoZa.Parameter parameter)
            {
                if (m_parameter != null)
                    m_parameter.Modified -= new System.EventHandler(HeaderObject_Modified);
                m_parameter = parameter;
                mod_tf20_lens_zoom_dataList = new System.Collections.Generic.List<mod_tf20_lens_zoom_dataTypeClass>();
                // If the node has no zoom collection, the list stays empty and Count reads 0; if
                // it has one, the Count setter adds a wrapper for each existing element.
                if (m_parameter.Find("mod_tf20_lens_zoom_data")!=null) this.mod_tf20_lens_zoom_dataCount = (uint)m_parameter.Find("mod_tf20_lens_zoom_data").Count;
                m_parameter.Modified += new System.EventHandler(HeaderObject_Modified);
            }
            private void HeaderObject_Modified(object sender, System.EventArgs e)
            {
                if (this.Modified!=null)
                    this.Modified(this, new System.EventArgs());
            }
            public uint mod_tf20_lens_zoom_dataCount
            {
                get {return (uint)mod_tf20_lens_zoom_dataList.Count;}
                set
                {
                    var p = m_parameter["mod_tf20_lens_zoom_data"];
                    // The loops use the count read back from the node, trimming wrappers from the
                    // end or adding wrappers for the new trailing positions.
                    p.Count = (int)value;
                    while (mod_tf20_lens_zoom_dataList.Count > p.Count)
                        mod_tf20_lens_zoom_dataList.RemoveAt(mod_tf20_lens_zoom_dataList.Count-1);
                    while (mod_tf20_lens_zoom_dataList.Count < p.Count)
                        mod_tf20_lens_zoom_dataList.Add(new mod_tf20_lens_zoom_dataTypeClass(p[mod_tf20_lens_zoom_dataList.Count]));
                }
            }
            public  mod_tf20_lens_zoom_dataTypeClass[] mod_tf20_lens_zoom_data
            {
                get {return mod_tf20_lens_zoom_dataList.ToArray();}
            }
            public void mod_tf20_lens_zoom_dataInsert(int index)
            {
                var p = m_parameter["mod_tf20_lens_zoom_data"];
                // The node gets the new element first so that p[index] refers to it when its
                // wrapper is created at the same list position.
                p.Insert(index);
                mod_tf20_lens_zoom_dataList.Insert(index, new mod_tf20_lens_zoom_dataTypeClass(p[index]));
            }
            public void mod_tf20_lens_zoom_dataRemoveAt(int index)
            {
                m_parameter["mod_tf20_lens_zoom_data"].RemoveAt(index);
                // Removes from the node and then from the list at the same index so that positions
                // stay aligned.
                mod_tf20_lens_zoom_dataList.RemoveAt(index);
            }
        }
        public lens_posn_dataClass lens_posn_data;
        protected RalnoZa.Parameter m_parameter = null;
        public mod_tf20_lens_posn_dataTypeClass(RalnoZa.Parameter parameter = null)
        {
            if (parameter!=null)
                Initialize(parameter);
        }
        public RalnoZa.Parameter Parameter
        {
            get {return m_parameter;}
            set {Initialize(value);}
        }
        public event System.EventHandler Modified;
        private void Initialize(RalnoZa.Parameter parameter)
        {
            if (m_parameter != null)
                m_parameter.Modified -= new System.EventHandler(HeaderObject_Modified);
            m_parameter = parameter;
            // Both children are found by name under the new node before the Modified subscription
            // is added.
            lens_posn_trigger = (ispglobalelements.trigger_pt_typeClass)(new ispglobalelements.trigger_pt_typeClass(m_parameter.Find("lens_posn_trigger")));
            lens_posn_data = (lens_posn_dataClass)(new lens_posn_dataClass(m_parameter.Find("lens_posn_data")));
            m_parameter.Modified += new System.EventHandler(HeaderObject_Modified);
        }
        private void HeaderObject_Modified(object sender, System.EventArgs e)
        {
            if (this.Modified!=null)
                this.Modified(this, new System.EventArgs());
        }
    }
}
