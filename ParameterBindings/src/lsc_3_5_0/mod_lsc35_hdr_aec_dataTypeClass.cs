/*
 * Pairs an HDR AEC trigger with hdr_aec_dataClass, which lists one mod_lsc35_led_idx_dataTypeClass
 * for each child of "mod_lsc35_led_idx_data". Each binding rebuilds the trigger and the data from
 * named children and moves the Modified subscription. The list members keep the node's children
 * and the wrapper list aligned by editing the node first, then the list at the same index.
 */
namespace lsc_3_5_0
{

    public class mod_lsc35_hdr_aec_dataTypeClass
    {
        /// <summary>
        /// Built from Find("hdr_aec_trigger"); it is a new instance after each rebinding.
        /// </summary>
        public ispglobalelements.trigger_pt_type_aec_hdrClass hdr_aec_trigger;
        public hdr_aec_dataClass hdr_aec_data;

        protected RalnoZa.Parameter m_parameter = null;
        public mod_lsc35_hdr_aec_dataTypeClass(RalnoZa.Parameter parameter = null)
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

            // Both sub-objects are rebuilt on each binding, so references taken before a rebind
            // keep pointing at the old children.
            m_parameter = parameter;hdr_aec_trigger = new ispglobalelements.trigger_pt_type_aec_hdrClass(m_parameter.Find("hdr_aec_trigger"));
hdr_aec_data = new hdr_aec_dataClass(m_parameter.Find("hdr_aec_data"));



            m_parameter.Modified += HeaderObject_Modified;


        }

        /// <summary>
        /// Changes are re-raised with this wrapper as sender instead of the node that raised them.
        /// </summary>
        private void HeaderObject_Modified(object sender, System.EventArgs e)
        {
            if (Modified != null)
            {
                Modified(this, new System.EventArgs());
            }
        }
        /// <summary>
        /// Holds the led_idx entries as wrappers, one for each child of "mod_lsc35_led_idx_data".
        /// </summary>
        public class hdr_aec_dataClass
        {
            protected RalnoZa.Parameter m_parameter = null;

            private System.Collections.Generic.List<mod_lsc35_led_idx_dataTypeClass> mod_lsc35_led_idx_dataList;

            public hdr_aec_dataClass(RalnoZa.Parameter parameter = null)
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

                // The list is replaced, not cleared, so arrays returned from the old list are
                // unaffected. The count setter then fills it from the children present now.
                mod_lsc35_led_idx_dataList = new System.Collections.Generic.List<mod_lsc35_led_idx_dataTypeClass>();
                if (m_parameter.Find("mod_lsc35_led_idx_data") != null) mod_lsc35_led_idx_dataCount = (uint)m_parameter.Find("mod_lsc35_led_idx_data").Count;

                m_parameter.Modified += HeaderObject_Modified;


            }

            private void HeaderObject_Modified(object sender, System.EventArgs e)
            {
                if (Modified != null)
                {
                    Modified(this, new System.EventArgs());
                }
            }

            public uint mod_lsc35_led_idx_dataCount
            {
                get { return (uint)mod_lsc35_led_idx_dataList.Count; }
                set
                {
                    // Setting param.Count first and then reading it back lets the loops follow the
                    // node's actual size. From 3 to 1, the wrappers at 2 and 1 are dropped.
                    var param = m_parameter["mod_lsc35_led_idx_data"];
                    param.Count = (int)value;
                    while (mod_lsc35_led_idx_dataList.Count > param.Count)
                    {
                        mod_lsc35_led_idx_dataList.RemoveAt(mod_lsc35_led_idx_dataList.Count - 1);
                    }
                    while (mod_lsc35_led_idx_dataList.Count < param.Count)
                    {
                        mod_lsc35_led_idx_dataList.Add(new mod_lsc35_led_idx_dataTypeClass(param[mod_lsc35_led_idx_dataList.Count]));
                    }
                }
            }
            public mod_lsc35_led_idx_dataTypeClass[] mod_lsc35_led_idx_data
            {
                // A snapshot copy of the wrappers, in node order.
                get { return mod_lsc35_led_idx_dataList.ToArray(); }
            }
            public void mod_lsc35_led_idx_dataInsert(int index)
            {
                var param = m_parameter["mod_lsc35_led_idx_data"];
                // The child must exist in the node before param[index] can be wrapped.
                param.Insert(index);
                mod_lsc35_led_idx_dataList.Insert(index, new mod_lsc35_led_idx_dataTypeClass(param[index]));
            }
            public void mod_lsc35_led_idx_dataRemoveAt(int index)
            {
                // Removing at the same index from the node and then the list keeps every later
                // wrapper paired with its child.
                m_parameter["mod_lsc35_led_idx_data"].RemoveAt(index);
                mod_lsc35_led_idx_dataList.RemoveAt(index);
            }
        }
    }
}
