/*
 * Gives typed access to one aec parameter node: a trigger wrapper plus aec_data, which keeps one
 * mod_tf10_cct_dataTypeClass per element of the node's mod_tf10_cct_data array. Initialize,
 * reached from the constructor or the Parameter setter, builds the child wrappers from the bound
 * node and hooks its Modified event, which is re-raised with the wrapper as sender. Array edits go
 * through the count, insert and remove members, so the node's array and the wrapper list stay
 * aligned.
 */
namespace tf_1_0_0
{
    public class mod_tf10_aec_dataTypeClass
    {
        public globalelements.trigger_pt_type_aecClass aec_trigger;
        public aec_dataClass aec_data;
        protected RalnoZa.Parameter m_parameter;

        public mod_tf10_aec_dataTypeClass(RalnoZa.Parameter parameter = null)
        {
            // Starts unbound, so the first Initialize has no old handler to remove; a null
            // argument leaves the object unbound, with null child fields.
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
                // Rebinds and rebuilds both children; value must be non-null because Initialize
                // reads from it at once.
                Initialize(value);
            }
        }

        public event System.EventHandler Modified;

        private void Initialize(RalnoZa.Parameter parameter)
        {
            if (m_parameter != null)
            {
                // Unhooks the old node so it no longer raises this object's Modified event after a
                // rebind.
                m_parameter.Modified -= HeaderObject_Modified;
            }
            m_parameter = parameter;
            // Each rebind creates fresh child wrappers from Find, so references taken earlier keep
            // pointing at the old nodes.
            aec_trigger = new globalelements.trigger_pt_type_aecClass(m_parameter.Find("aec_trigger"));
            aec_data = new aec_dataClass(m_parameter.Find("aec_data"));
            m_parameter.Modified += HeaderObject_Modified;
        }

        private void HeaderObject_Modified(object sender , System.EventArgs e)
        {
            if (Modified != null)
            {
                Modified(this , new System.EventArgs());
            }
        }

        public class aec_dataClass
        {
            protected RalnoZa.Parameter m_parameter;
            private System.Collections.Generic.List<mod_tf10_cct_dataTypeClass> mod_tf10_cct_dataList;
            public aec_dataClass(RalnoZa.Parameter parameter = null)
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
                // The list is rebuilt from scratch; if the node has no mod_tf10_cct_data child,
                // the list stays empty and the count reads 0.
                mod_tf10_cct_dataList = new System.Collections.Generic.List<mod_tf10_cct_dataTypeClass>();
                if (m_parameter.Find("mod_tf10_cct_data") != null)
                {
                    // Writing the node's own length back through the setter fills the list; for
                    // example, 3 elements give wrappers for indexes 0, 1 and 2.
                    mod_tf10_cct_dataCount = (uint)m_parameter.Find("mod_tf10_cct_data").Count;
                }
                m_parameter.Modified += HeaderObject_Modified;
            }

            private void HeaderObject_Modified(object sender , System.EventArgs e)
            {
                if (Modified != null)
                {
                    Modified(this , new System.EventArgs());
                }
            }

            public uint mod_tf10_cct_dataCount
            {
                get
                {
                    return (uint)mod_tf10_cct_dataList.Count;
                }
                set
                {
                    RalnoZa.Parameter arrayParameter = m_parameter["mod_tf10_cct_data"];
                    // The node's array is resized first, and its resulting Count drives the list,
                    // so the two end up the same length.
                    arrayParameter.Count = (int)value;
                    while (mod_tf10_cct_dataList.Count > arrayParameter.Count)
                    {
                        // Shrinking drops wrappers from the end; for example, going from 4 to 2
                        // removes the wrappers for indexes 3 and then 2.
                        mod_tf10_cct_dataList.RemoveAt(mod_tf10_cct_dataList.Count - 1);
                    }
                    while (mod_tf10_cct_dataList.Count < arrayParameter.Count)
                    {
                        // Growing wraps the element at the list's current length; for example,
                        // going from 2 to 4 adds wrappers for indexes 2 and 3.
                        mod_tf10_cct_dataList.Add(new mod_tf10_cct_dataTypeClass(arrayParameter[mod_tf10_cct_dataList.Count]));
                    }
                }
            }

            public mod_tf10_cct_dataTypeClass[] mod_tf10_cct_data
            {
                get
                {
                    return mod_tf10_cct_dataList.ToArray();
                }
            }

            public void mod_tf10_cct_dataInsert(int index)
            {
                RalnoZa.Parameter arrayParameter = m_parameter["mod_tf10_cct_data"];
                arrayParameter.Insert(index);
                mod_tf10_cct_dataList.Insert(index , new mod_tf10_cct_dataTypeClass(arrayParameter[index]));
            }

            public void mod_tf10_cct_dataRemoveAt(int index)
            {
                m_parameter["mod_tf10_cct_data"].RemoveAt(index);
                mod_tf10_cct_dataList.RemoveAt(index);
            }
        }
    }
}
