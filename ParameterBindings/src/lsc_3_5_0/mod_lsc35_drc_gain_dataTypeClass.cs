/*
 * Pairs a DRC gain trigger with drc_gain_dataClass, which lists one
 * mod_lsc35_hdr_aec_dataTypeClass for each child of "mod_lsc35_hdr_aec_data". Binding through the
 * constructor or Parameter runs Initialize. Initialize rebuilds the sub-objects from named
 * children and moves the Modified handler to the new node. Count, Insert and RemoveAt edit the
 * node before the wrapper list, so both keep the same order and length.
 */
namespace lsc_3_5_0
{

    public class mod_lsc35_drc_gain_dataTypeClass
    {
        /// <summary>
        /// Rebuilt from Find("drc_gain_trigger") on every binding.
        /// </summary>
        public ispglobalelements.trigger_pt_typeClass drc_gain_trigger;
        public drc_gain_dataClass drc_gain_data;

        protected RalnoZa.Parameter m_parameter = null;
        public mod_lsc35_drc_gain_dataTypeClass(RalnoZa.Parameter parameter = null)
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

            // The trigger and the data are looked up independently, so one can be missing while
            // the other binds.
            m_parameter = parameter;drc_gain_trigger = new ispglobalelements.trigger_pt_typeClass(m_parameter.Find("drc_gain_trigger"));
drc_gain_data = new drc_gain_dataClass(m_parameter.Find("drc_gain_data"));



            m_parameter.Modified += HeaderObject_Modified;


        }

        /// <summary>
        /// Forwards the bound node's change with this wrapper as sender; the child wrappers' own
        /// events are not hooked.
        /// </summary>
        private void HeaderObject_Modified(object sender, System.EventArgs e)
        {
            if (Modified != null)
            {
                Modified(this, new System.EventArgs());
            }
        }
        /// <summary>
        /// Keeps mod_lsc35_hdr_aec_dataTypeClass wrappers in step with the children of
        /// "mod_lsc35_hdr_aec_data".
        /// </summary>
        public class drc_gain_dataClass
        {
            protected RalnoZa.Parameter m_parameter = null;

            private System.Collections.Generic.List<mod_lsc35_hdr_aec_dataTypeClass> mod_lsc35_hdr_aec_dataList;

            public drc_gain_dataClass(RalnoZa.Parameter parameter = null)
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

                // Rebuilding from an empty list means the count setter only appends, giving one
                // wrapper for each child present at binding time.
                mod_lsc35_hdr_aec_dataList = new System.Collections.Generic.List<mod_lsc35_hdr_aec_dataTypeClass>();
                if (m_parameter.Find("mod_lsc35_hdr_aec_data") != null) mod_lsc35_hdr_aec_dataCount = (uint)m_parameter.Find("mod_lsc35_hdr_aec_data").Count;

                m_parameter.Modified += HeaderObject_Modified;


            }

            private void HeaderObject_Modified(object sender, System.EventArgs e)
            {
                if (Modified != null)
                {
                    Modified(this, new System.EventArgs());
                }
            }

            public uint mod_lsc35_hdr_aec_dataCount
            {
                get { return (uint)mod_lsc35_hdr_aec_dataList.Count; }
                set
                {
                    // The loops compare against param.Count after it is set, not against value
                    // directly. Going from 0 to 2 adds wrappers for param[0] and param[1].
                    var param = m_parameter["mod_lsc35_hdr_aec_data"];
                    param.Count = (int)value;
                    while (mod_lsc35_hdr_aec_dataList.Count > param.Count)
                    {
                        mod_lsc35_hdr_aec_dataList.RemoveAt(mod_lsc35_hdr_aec_dataList.Count - 1);
                    }
                    while (mod_lsc35_hdr_aec_dataList.Count < param.Count)
                    {
                        mod_lsc35_hdr_aec_dataList.Add(new mod_lsc35_hdr_aec_dataTypeClass(param[mod_lsc35_hdr_aec_dataList.Count]));
                    }
                }
            }
            public mod_lsc35_hdr_aec_dataTypeClass[] mod_lsc35_hdr_aec_data
            {
                // Each call allocates a new array copy of the list.
                get { return mod_lsc35_hdr_aec_dataList.ToArray(); }
            }
            public void mod_lsc35_hdr_aec_dataInsert(int index)
            {
                var param = m_parameter["mod_lsc35_hdr_aec_data"];
                // The node grows first, so the new wrapper binds to the inserted child at index.
                param.Insert(index);
                mod_lsc35_hdr_aec_dataList.Insert(index, new mod_lsc35_hdr_aec_dataTypeClass(param[index]));
            }
            public void mod_lsc35_hdr_aec_dataRemoveAt(int index)
            {
                // The node is edited before the list, matching the order used by Insert.
                m_parameter["mod_lsc35_hdr_aec_data"].RemoveAt(index);
                mod_lsc35_hdr_aec_dataList.RemoveAt(index);
            }
        }
    }
}
