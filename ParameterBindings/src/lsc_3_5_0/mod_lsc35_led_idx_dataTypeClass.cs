/*
 * Binds one LED-index entry: an int trigger read straight from the node, and led_idx_dataClass,
 * which lists one mod_lsc35_aec_dataTypeClass for each child of "mod_lsc35_aec_data". Initialize
 * runs at each level on binding; it builds fresh sub-objects and moves the Modified handler to the
 * new node. The trigger is not cached; every get or set goes through the node's indexer, so it
 * always reflects the node currently bound.
 */
namespace lsc_3_5_0
{

    public class mod_lsc35_led_idx_dataTypeClass
    {
        public led_idx_dataClass led_idx_data;

        protected RalnoZa.Parameter m_parameter = null;
        public mod_lsc35_led_idx_dataTypeClass(RalnoZa.Parameter parameter = null)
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

            // Only led_idx_data is built here; the trigger needs no wrapper because it is a single
            // value.
            m_parameter = parameter;led_idx_data = new led_idx_dataClass(m_parameter.Find("led_idx_data"));





            m_parameter.Modified += HeaderObject_Modified;


        }

        private void HeaderObject_Modified(object sender, System.EventArgs e)
        {
            if (Modified != null)
            {
                Modified(this, new System.EventArgs());
            }
        }

        /// <summary>
        /// Looked up on every access, so after rebinding it returns the new node's child without
        /// any extra state.
        /// </summary>
        public RalnoZa.Parameter led_idx_triggerParameter { get { return m_parameter["led_idx_trigger"]; } }
        public int led_idx_trigger
        {
            // Reads the child's Value and casts it to int; the setter writes the int back to the
            // same child.
            get { return (int)led_idx_triggerParameter.Value; }
            set { led_idx_triggerParameter.Value = value; }
        }

        /// <summary>
        /// Keeps mod_lsc35_aec_dataTypeClass wrappers matched to the children of
        /// "mod_lsc35_aec_data" by index.
        /// </summary>
        public class led_idx_dataClass
        {
            protected RalnoZa.Parameter m_parameter = null;

            private System.Collections.Generic.List<mod_lsc35_aec_dataTypeClass> mod_lsc35_aec_dataList;

            public led_idx_dataClass(RalnoZa.Parameter parameter = null)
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

                // Starting empty, the count setter adds one wrapper for each existing child. With
                // no "mod_lsc35_aec_data" child, the list stays empty.
                mod_lsc35_aec_dataList = new System.Collections.Generic.List<mod_lsc35_aec_dataTypeClass>();
                if (m_parameter.Find("mod_lsc35_aec_data") != null) mod_lsc35_aec_dataCount = (uint)m_parameter.Find("mod_lsc35_aec_data").Count;

                m_parameter.Modified += HeaderObject_Modified;


            }

            /// <summary>
            /// Only the bound node's own event is relayed; events from the aec wrappers in the list
            /// are not subscribed.
            /// </summary>
            private void HeaderObject_Modified(object sender, System.EventArgs e)
            {
                if (Modified != null)
                {
                    Modified(this, new System.EventArgs());
                }
            }

            public uint mod_lsc35_aec_dataCount
            {
                get { return (uint)mod_lsc35_aec_dataList.Count; }
                set
                {
                    // Resizes the node, then trims or appends wrappers until the list matches
                    // param.Count. Growing from 2 to 4 adds wrappers for param[2] and param[3].
                    var param = m_parameter["mod_lsc35_aec_data"];
                    param.Count = (int)value;
                    while (mod_lsc35_aec_dataList.Count > param.Count)
                    {
                        mod_lsc35_aec_dataList.RemoveAt(mod_lsc35_aec_dataList.Count - 1);
                    }
                    while (mod_lsc35_aec_dataList.Count < param.Count)
                    {
                        mod_lsc35_aec_dataList.Add(new mod_lsc35_aec_dataTypeClass(param[mod_lsc35_aec_dataList.Count]));
                    }
                }
            }
            public mod_lsc35_aec_dataTypeClass[] mod_lsc35_aec_data
            {
                // Returns a new array each time; changing the array does not change the list.
                get { return mod_lsc35_aec_dataList.ToArray(); }
            }
            public void mod_lsc35_aec_dataInsert(int index)
            {
                var param = m_parameter["mod_lsc35_aec_data"];
                param.Insert(index);
                // The wrapper is created after the node's Insert, so it binds to the newly
                // inserted child at that index.
                mod_lsc35_aec_dataList.Insert(index, new mod_lsc35_aec_dataTypeClass(param[index]));
            }
            public void mod_lsc35_aec_dataRemoveAt(int index)
            {
                // The node and the list lose the same index, one after the other.
                m_parameter["mod_lsc35_aec_data"].RemoveAt(index);
                mod_lsc35_aec_dataList.RemoveAt(index);
            }
        }
    }
}
