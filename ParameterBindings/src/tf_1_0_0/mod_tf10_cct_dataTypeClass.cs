/*
 * Gives typed access to a cct parameter node: a trigger wrapper and cct_data, whose
 * mod_tf10_pass_data member exposes the node's mod_tf10_pass_data array through an indexer. Unlike
 * the list-backed siblings, this array is not cached: each index read wraps the element anew, and
 * the count is read live from the node. Binding and Modified forwarding work as in the other
 * wrappers, through Initialize and HeaderObject_Modified.
 */
namespace tf_1_0_0
{
    public class mod_tf10_cct_dataTypeClass
    {
        public ispglobalelements.trigger_pt_typeClass cct_trigger;
        public cct_dataClass cct_data;
        protected RalnoZa.Parameter m_parameter;

        public mod_tf10_cct_dataTypeClass(RalnoZa.Parameter parameter = null)
        {
            // Left null so that Initialize skips unhooking on the first bind.
            m_parameter = null;
            if (parameter != null)
            {
                Initialize(parameter);
            }
        }

        public RalnoZa.Parameter Parameter
        {
            get
            {
                return m_parameter;
            }
            set
            {
                Initialize(value);
            }
        }

        public event System.EventHandler Modified;

        private void Initialize(RalnoZa.Parameter parameter)
        {
            if (m_parameter != null)
            {
                m_parameter.Modified -= HeaderObject_Modified;
            }
            m_parameter = parameter;
            // Both children come from Find by name; a rebind replaces them with new wrappers.
            cct_trigger = new ispglobalelements.trigger_pt_typeClass(m_parameter.Find("cct_trigger"));
            cct_data = new cct_dataClass(m_parameter.Find("cct_data"));
            m_parameter.Modified += HeaderObject_Modified;
        }

        private void HeaderObject_Modified(object sender , System.EventArgs e)
        {
            if (Modified != null)
            {
                Modified(this , new System.EventArgs());
            }
        }

        public class cct_dataClass
        {
            public mod_tf10_pass_dataClass mod_tf10_pass_data;
            protected RalnoZa.Parameter m_parameter;

            public cct_dataClass(RalnoZa.Parameter parameter = null)
            {
                m_parameter = null;
                if (parameter != null)
                {
                    Initialize(parameter);
                }
            }

            public RalnoZa.Parameter Parameter
            {
                get
                {
                    return m_parameter;
                }
                set
                {
                    Initialize(value);
                }
            }

            public event System.EventHandler Modified;

            private void Initialize(RalnoZa.Parameter parameter)
            {
                if (m_parameter != null)
                {
                    m_parameter.Modified -= HeaderObject_Modified;
                }
                m_parameter = parameter;
                // Built once per Initialize; the indexer it exposes reads whatever the array holds
                // at the time of each access.
                mod_tf10_pass_data = new mod_tf10_pass_dataClass(m_parameter.Find("mod_tf10_pass_data"));
                m_parameter.Modified += HeaderObject_Modified;
            }

            private void HeaderObject_Modified(object sender , System.EventArgs e)
            {
                if (Modified != null)
                {
                    Modified(this , new System.EventArgs());
                }
            }

            public uint mod_tf10_pass_dataCount
            {
                get
                {
                    // Read from the node on every call, so it matches the current array length;
                    // there is no setter, so the length is changed on the parameter itself.
                    return (uint)m_parameter["mod_tf10_pass_data"].Count;
                }
            }

            public class mod_tf10_pass_dataClass
            {
                protected RalnoZa.Parameter m_parameter;

                /// <summary>
                /// Keeps the array node as given; nothing is copied or subscribed.
                /// </summary>
                public mod_tf10_pass_dataClass(RalnoZa.Parameter parameter)
                {
                    m_parameter = parameter;
                }

                public mod_tf10_pass_dataTypeClass this[int index]
                {
                    get
                    {
                        // Builds a new wrapper on each access; for example, reading [0] twice
                        // yields two distinct objects over the same element, so handlers attached
                        // to one are not seen on the other.
                        return new mod_tf10_pass_dataTypeClass(m_parameter[index]);
                    }
                }

                public RalnoZa.Parameter Parameter
                {
                    get
                    {
                        return m_parameter;
                    }
                }
            }
        }
    }
}
