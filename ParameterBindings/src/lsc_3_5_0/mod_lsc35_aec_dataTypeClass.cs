/*
 * Pairs an AEC trigger with a nested aec_dataClass that holds an ordered list of
 * mod_lsc35_cct_dataTypeClass wrappers, one for each child of "mod_lsc35_cct_data". Initialize at
 * each level looks up the named children, builds fresh wrappers and moves the Modified
 * subscription to the new node. The list methods change the node first and the list second, so
 * positions stay aligned.
 */
namespace lsc_3_5_0
{

    public class mod_lsc35_aec_dataTypeClass
    {
        /// <summary>
        /// Built from Find("aec_trigger"), so it is rebuilt whenever this wrapper is bound again.
        /// </summary>
        public globalelements.trigger_pt_type_aecClass aec_trigger;
        public aec_dataClass aec_data;

        protected RalnoZa.Parameter m_parameter = null;
        public mod_lsc35_aec_dataTypeClass(RalnoZa.Parameter parameter = null)
        {
            if (parameter != null)
            {
                Initialize(parameter);
            }
        }
        public RalnoZa.Parameter Parameter
        {
            get { return m_parameter; }
            set { Initialize(value); }
        }

        public event System.EventHandler Modified;

        private void Initialize(RalnoZa.Parameter parameter)
        {

            if (m_parameter != null)
            {
                m_parameter.Modified -= HeaderObject_Modified;
            }

            // Both children are looked up by name on every binding; neither is cached across
            // bindings.
            m_parameter = parameter;aec_trigger = new globalelements.trigger_pt_type_aecClass(m_parameter.Find("aec_trigger"));
aec_data = new aec_dataClass(m_parameter.Find("aec_data"));



            m_parameter.Modified += HeaderObject_Modified;


        }

        /// <summary>
        /// Only this node's own Modified event is relayed; changes raised by aec_trigger or
        /// aec_data wrappers are not forwarded through here.
        /// </summary>
        private void HeaderObject_Modified(object sender, System.EventArgs e)
        {
            if (Modified != null)
            {
                Modified(this, new System.EventArgs());
            }
        }
        /// <summary>
        /// Keeps one mod_lsc35_cct_dataTypeClass for each child of "mod_lsc35_cct_data", at
        /// matching indices.
        /// </summary>
        public class aec_dataClass
        {
            protected RalnoZa.Parameter m_parameter = null;

            private System.Collections.Generic.List<mod_lsc35_cct_dataTypeClass> mod_lsc35_cct_dataList;

            public aec_dataClass(RalnoZa.Parameter parameter = null)
            {
                if (parameter != null)
                {
                    Initialize(parameter);
                }
            }
            public RalnoZa.Parameter Parameter
            {
                get { return m_parameter; }
                set { Initialize(value); }
            }

            public event System.EventHandler Modified;

            private void Initialize(RalnoZa.Parameter parameter)
            {

                if (m_parameter != null)
                {
                    m_parameter.Modified -= HeaderObject_Modified;
                }

                m_parameter = parameter;

                // A fresh empty list plus the count setter yields one wrapper for each existing
                // child. Two children give wrappers bound to param[0] and param[1].
                mod_lsc35_cct_dataList = new System.Collections.Generic.List<mod_lsc35_cct_dataTypeClass>();
                if (m_parameter.Find("mod_lsc35_cct_data") != null) mod_lsc35_cct_dataCount = (uint)m_parameter.Find("mod_lsc35_cct_data").Count;

                m_parameter.Modified += HeaderObject_Modified;


            }

            private void HeaderObject_Modified(object sender, System.EventArgs e)
            {
                if (Modified != null)
                {
                    Modified(this, new System.EventArgs());
                }
            }

            public uint mod_lsc35_cct_dataCount
            {
                get { return (uint)mod_lsc35_cct_dataList.Count; }
                set
                {
                    // Resizes the node, then trims from the end or appends until the list length
                    // equals param.Count. From 4 down to 2, the wrappers at 3 and 2 are removed.
                    var param = m_parameter["mod_lsc35_cct_data"];
                    param.Count = (int)value;
                    while (mod_lsc35_cct_dataList.Count > param.Count)
                    {
                        mod_lsc35_cct_dataList.RemoveAt(mod_lsc35_cct_dataList.Count - 1);
                    }
                    while (mod_lsc35_cct_dataList.Count < param.Count)
                    {
                        mod_lsc35_cct_dataList.Add(new mod_lsc35_cct_dataTypeClass(param[mod_lsc35_cct_dataList.Count]));
                    }
                }
            }
            public mod_lsc35_cct_dataTypeClass[] mod_lsc35_cct_data
            {
                // A copied snapshot; later edits to the list do not change an array already
                // returned.
                get { return mod_lsc35_cct_dataList.ToArray(); }
            }
            public void mod_lsc35_cct_dataInsert(int index)
            {
                var param = m_parameter["mod_lsc35_cct_data"];
                // Inserting into the node before building the wrapper makes param[index] the newly
                // added child.
                param.Insert(index);
                mod_lsc35_cct_dataList.Insert(index, new mod_lsc35_cct_dataTypeClass(param[index]));
            }
            public void mod_lsc35_cct_dataRemoveAt(int index)
            {
                // The same index is removed from the node and then from the list, which keeps
                // later entries aligned.
                m_parameter["mod_lsc35_cct_data"].RemoveAt(index);
                mod_lsc35_cct_dataList.RemoveAt(index);
            }
        }
    }
}
