/*
 * Binds a node made of an aec_trigger object and aec_data. aec_data keeps a list of
 * mod_linearization34_cct_dataTypeClass wrappers, aligned index for index with the elements of the
 * child "mod_linearization34_cct_data". Resizing, inserting and removing each change the Parameter
 * first and then the list, so the wrapper at position i is built on element i. Each element
 * wrapper in turn binds its own region tables. Modified is forwarded only from each wrapper's own
 * node, not from the list elements.
 */
namespace linearization_3_4_0
{
    using RalnoZa;
    using System.Collections.Generic;

    public class mod_linearization34_aec_dataTypeClass
    {
        public class aec_dataClass
        {
            protected Parameter m_parameter = null;

            /// <summary>
            /// Mirrors the array child's elements. Only Initialize, the Count setter, Insert and
            /// RemoveAt change it, and Initialize recreates it empty before refilling it.
            /// </summary>
            List<mod_linearization34_cct_dataTypeClass> mod_linearization34_cct_dataList;

            public aec_dataClass(Parameter parameter = null)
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

                mod_linearization34_cct_dataList = new List<mod_linearization34_cct_dataTypeClass>();
                // Writes the count through the setter so that one wrapper is built per element that
                // already exists. A missing child gives 0, and the setter, which indexes the child
                // by name, is skipped.
                if (m_parameter.Find("mod_linearization34_cct_data") != null) mod_linearization34_cct_dataCount = (uint)m_parameter.Find("mod_linearization34_cct_data").Count;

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
            /// The getter returns the list length, not the node's. The two agree as long as every
            /// change goes through these members.
            /// </summary>
            public uint mod_linearization34_cct_dataCount
            {
                get { return (uint)mod_linearization34_cct_dataList.Count; }
                set
                {
                    Parameter mod_linearization34_cct_data = m_parameter["mod_linearization34_cct_data"];
                    // The (int) cast is unchecked by default, so a value above int.MaxValue
                    // reaches the node as a negative count.
                    mod_linearization34_cct_data.Count = (int)value;
                    // Compares against the node's Count read back after the assignment, not
                    // against value, so the list follows whatever count the node keeps. Example:
                    // with 3 wrappers and value 5, the second loop adds wrappers for elements 3
                    // and 4; with value 1, the first loop removes entries 2 and then 1 and keeps
                    // the first wrapper object.
                    while (mod_linearization34_cct_dataList.Count > mod_linearization34_cct_data.Count)
                    {
                        mod_linearization34_cct_dataList.RemoveAt(mod_linearization34_cct_dataList.Count - 1);
                    }
                    while (mod_linearization34_cct_dataList.Count < mod_linearization34_cct_data.Count)
                    {
                        mod_linearization34_cct_dataList.Add(new mod_linearization34_cct_dataTypeClass(mod_linearization34_cct_data[mod_linearization34_cct_dataList.Count]));
                    }
                }
            }
            /// <summary>
            /// ToArray copies the list on each call. Changing the returned array leaves the list
            /// alone, but the wrappers in it are the same objects.
            /// </summary>
            public mod_linearization34_cct_dataTypeClass[] mod_linearization34_cct_data
            {
                get { return mod_linearization34_cct_dataList.ToArray(); }
            }
            public void mod_linearization34_cct_dataInsert(int index)
            {
                Parameter mod_linearization34_cct_data = m_parameter["mod_linearization34_cct_data"];
                // The node is changed first so that element index exists to be wrapped. Inserting
                // the wrapper at the same position keeps the list aligned with the node.
                mod_linearization34_cct_data.Insert(index);
                mod_linearization34_cct_dataList.Insert(index, new mod_linearization34_cct_dataTypeClass(mod_linearization34_cct_data[index]));
            }
            public void mod_linearization34_cct_dataRemoveAt(int index)
            {
                Parameter mod_linearization34_cct_data = m_parameter["mod_linearization34_cct_data"];
                // The node is changed first; if that throws, the list is left as it was, so both
                // keep the same length.
                mod_linearization34_cct_data.RemoveAt(index);
                mod_linearization34_cct_dataList.RemoveAt(index);
            }
        }

        public globalelements.trigger_pt_type_aecClass aec_trigger;
        public aec_dataClass aec_data;

        protected Parameter m_parameter = null;

        public mod_linearization34_aec_dataTypeClass(Parameter parameter = null)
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

            // Built from the child named "aec_trigger", and replaced by a new object on every
            // rebinding.
            aec_trigger = new globalelements.trigger_pt_type_aecClass(m_parameter.Find("aec_trigger"));

            // Receives the Find result directly. A null leaves aec_data unbound, with no list
            // built.
            aec_data = new aec_dataClass(m_parameter.Find("aec_data"));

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
