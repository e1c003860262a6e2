/*
 * Binds a node with an integer led_idx_trigger and led_idx_data. led_idx_data holds one
 * mod_linearization34_aec_dataTypeClass wrapper per element of the child
 * "mod_linearization34_aec_data", kept aligned by changing the Parameter before the list. It is
 * the element type of the list in mod_linearization34_hdr_aec_dataTypeClass. Together with the
 * other list classes it completes the nesting from drc_gain data down to the region tables.
 * Modified is forwarded from each wrapper's own node only.
 */
namespace linearization_3_4_0
{
    using RalnoZa;
    using System.Collections.Generic;

    public class mod_linearization34_led_idx_dataTypeClass
    {
        public class led_idx_dataClass
        {
            protected Parameter m_parameter = null;

            /// <summary>
            /// Mirrors the array child's elements. Initialize starts it empty, and afterwards only
            /// the Count setter, Insert and RemoveAt change it.
            /// </summary>
            List<mod_linearization34_aec_dataTypeClass> mod_linearization34_aec_dataList;

            public led_idx_dataClass(Parameter parameter = null)
            {
                if (parameter != null)
                {
                    Initialize(parameter);
                }
            }

            public Parameter Parameter
            {
                get { return m_parameter; }
                set { Initialize(value); }
            }

            public event System.EventHandler Modified;

            private void Initialize(Parameter parameter)
            {
                if (m_parameter != null)
                {
                    m_parameter.Modified -= HeaderObject_Modified;
                }

                m_parameter = parameter;

                mod_linearization34_aec_dataList = new List<mod_linearization34_aec_dataTypeClass>();
                // A missing child gives a count of 0; the setter looks the child up by name, so it
                // is skipped then.
                if (m_parameter.Find("mod_linearization34_aec_data") != null) mod_linearization34_aec_dataCount = (uint)m_parameter.Find("mod_linearization34_aec_data").Count;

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
            /// Reports the list's size, which matches the node only while all changes pass through
            /// this class.
            /// </summary>
            public uint mod_linearization34_aec_dataCount
            {
                get { return (uint)mod_linearization34_aec_dataList.Count; }
                set
                {
                    Parameter mod_linearization34_aec_data = m_parameter["mod_linearization34_aec_data"];
                    // Cast without a check: values over int.MaxValue become negative here.
                    mod_linearization34_aec_data.Count = (int)value;
                    // Works from the node's Count after the assignment, so the list follows the
                    // count the node actually keeps. Example: with 2 wrappers and value 4,
                    // elements 2 and 3 get new wrappers; with value 0, every wrapper is removed
                    // from the end.
                    while (mod_linearization34_aec_dataList.Count > mod_linearization34_aec_data.Count)
                    {
                        mod_linearization34_aec_dataList.RemoveAt(mod_linearization34_aec_dataList.Count - 1);
                    }
                    while (mod_linearization34_aec_dataList.Count < mod_linearization34_aec_data.Count)
                    {
                        mod_linearization34_aec_dataList.Add(new mod_linearization34_aec_dataTypeClass(mod_linearization34_aec_data[mod_linearization34_aec_dataList.Count]));
                    }
                }
            }
            /// <summary>
            /// Each call returns a new array copy of the list, holding the same wrapper objects.
            /// </summary>
            public mod_linearization34_aec_dataTypeClass[] mod_linearization34_aec_data
            {
                get { return mod_linearization34_aec_dataList.ToArray(); }
            }
            public void mod_linearization34_aec_dataInsert(int index)
            {
                Parameter mod_linearization34_aec_data = m_parameter["mod_linearization34_aec_data"];
                // Growing the node first gives an element at index to wrap; the wrapper then goes
                // to that same list position.
                mod_linearization34_aec_data.Insert(index);
                mod_linearization34_aec_dataList.Insert(index, new mod_linearization34_aec_dataTypeClass(mod_linearization34_aec_data[index]));
            }
            public void mod_linearization34_aec_dataRemoveAt(int index)
            {
                Parameter mod_linearization34_aec_data = m_parameter["mod_linearization34_aec_data"];
                // Removing from the node first means a failure there leaves the list unchanged,
                // and both keep the same length.
                mod_linearization34_aec_data.RemoveAt(index);
                mod_linearization34_aec_dataList.RemoveAt(index);
            }
        }

        /// <summary>
        /// Looked up by indexer on every access rather than cached, so it always reads from the
        /// node bound at that moment; it needs a bound node.
        /// </summary>
        public Parameter led_idx_triggerParameter
        {
            get { return m_parameter["led_idx_trigger"]; }
        }

        /// <summary>
        /// Reads and writes Value on each access, so it reflects the node's current state rather
        /// than a copy made at binding.
        /// </summary>
        public int led_idx_trigger
        {
            get { return (int)led_idx_triggerParameter.Value; }
            set { led_idx_triggerParameter.Value = value; }
        }

        /// <summary>
        /// Replaced on each rebinding with a wrapper built on the "led_idx_data" child.
        /// </summary>
        public led_idx_dataClass led_idx_data;

        protected Parameter m_parameter = null;

        public mod_linearization34_led_idx_dataTypeClass(Parameter parameter = null)
        {
            if (parameter != null)
            {
                Initialize(parameter);
            }
        }

        public Parameter Parameter
        {
            get { return m_parameter; }
            set { Initialize(value); }
        }

        public event System.EventHandler Modified;

        private void Initialize(Parameter parameter)
        {
            if (m_parameter != null)
            {
                m_parameter.Modified -= HeaderObject_Modified;
            }

            m_parameter = parameter;

            // led_idx_trigger needs no setup here, because its property looks the child up each
            // time it is used.
            led_idx_data = new led_idx_dataClass(m_parameter.Find("led_idx_data"));

            // Only this node is watched; changes signalled by led_idx_data are not forwarded from
            // here.
            m_parameter.Modified += HeaderObject_Modified;
        }

        private void HeaderObject_Modified(object sender, System.EventArgs e)
        {
            if (Modified != null)
            {
                Modified(this, new System.EventArgs());
            }
        }
    }
}
