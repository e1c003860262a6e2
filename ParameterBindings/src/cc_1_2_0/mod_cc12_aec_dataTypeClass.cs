/*
 * Binds a node that has an aec_trigger child and an aec_data child, where aec_data holds a
 * resizable list of mod_cc12_cct_dataTypeClass entries. aec_dataClass keeps a List of wrappers in
 * step with the node's "mod_cc12_cct_data" child. Initialize sizes that list from the node. The
 * Count setter, Insert and RemoveAt each change the node first and then mirror the change in the
 * wrapper list at the same index. Rebinding discards the list and rebuilds it.
 */
namespace cc_1_2_0
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using RalnoZa;

    public class mod_cc12_aec_dataTypeClass
    {
        public globalelements.trigger_pt_type_aecClass aec_trigger;
        public aec_dataClass aec_data;

        protected Parameter m_parameter = null;

        public mod_cc12_aec_dataTypeClass(Parameter parameter = null)
        {
            m_parameter = null;
            if (parameter != null)
            {
                Initialize(parameter);
            }
        }

        public Parameter Parameter {
            get
            {
                return this.m_parameter; 
            }
            set
            {
                Initialize(value);
            }
        }

        public event EventHandler Modified;

        private void Initialize(Parameter parameter) 
        {
            if (m_parameter != null)
                m_parameter.Modified -= new EventHandler(HeaderObject_Modified);

            m_parameter = parameter;

            this.aec_trigger = 
                new globalelements.trigger_pt_type_aecClass(m_parameter.Find("aec_trigger"));
            this.aec_data = 
                new aec_dataClass(m_parameter.Find("aec_data"));

            m_parameter.Modified += new EventHandler(HeaderObject_Modified);
        }

        private void HeaderObject_Modified(object sender, EventArgs e)
        {
            if (Modified != null)
                Modified(this, new EventArgs());
        }

        public class aec_dataClass
        {
            protected Parameter m_parameter = null;
            /// <summary>
            /// Holds one wrapper per entry of the "mod_cc12_cct_data" child, in the same order. It
            /// stays aligned only while edits go through the members below.
            /// </summary>
            private List<mod_cc12_cct_dataTypeClass> mod_cc12_cct_dataList;

        public aec_dataClass(Parameter parameter = null)
        {
            m_parameter = null;
            if (parameter != null)
            {
             Initialize(parameter);
            }
        }

        public Parameter Parameter {
            get
            {
                return this.m_parameter; 
            }
            set
            {
                Initialize(value);
            }
        }

        public event EventHandler Modified;

        private void Initialize(Parameter parameter) 
        {
            if (m_parameter != null)
                m_parameter.Modified -= new EventHandler(HeaderObject_Modified);

            m_parameter = parameter;
                // The list is recreated before sizing, so the Count setter starts from zero and
                // builds a wrapper for every entry already in the node.
                mod_cc12_cct_dataList = new List<mod_cc12_cct_dataTypeClass>();
                if (m_parameter.Find("mod_cc12_cct_data") != null) mod_cc12_cct_dataCount = (uint)m_parameter.Find("mod_cc12_cct_data").Count;

            m_parameter.Modified += new EventHandler(HeaderObject_Modified);
        }

        private void HeaderObject_Modified(object sender, EventArgs e)
        {
            if (Modified != null)
                Modified(this, new EventArgs());
        }
            /// <summary>
            /// The getter reports the size of the wrapper list, not the node's count. The setter
            /// resizes the node, then trims wrappers from the end or appends wrappers bound to
            /// param[i]. Example: with 2 wrappers, setting 5 adds wrappers for entries 2, 3 and 4,
            /// and setting 1 drops the last wrapper. The loops compare against param.Count after
            /// the assignment, so the list follows whatever count the node ends up with.
            /// </summary>
            public uint mod_cc12_cct_dataCount { 
                get
                {
                     return (uint)mod_cc12_cct_dataList.Count;
                }
                set
                {
                    RalnoZa.Parameter param = m_parameter["mod_cc12_cct_data"];
                    param.Count = (int)value;
                    while (mod_cc12_cct_dataList.Count > param.Count)
                    {
                        mod_cc12_cct_dataList.RemoveAt(mod_cc12_cct_dataList.Count - 1);
                    }
                    while (mod_cc12_cct_dataList.Count < param.Count)
                    {
                        mod_cc12_cct_dataList.Add(new mod_cc12_cct_dataTypeClass(param[mod_cc12_cct_dataList.Count]));
                    }
                }
            }
            public mod_cc12_cct_dataTypeClass[] mod_cc12_cct_data { 
                get
                {
                    // Returns a new array on each call, so changing the array does not change the
                    // list, but its elements are the live wrappers.
                    return mod_cc12_cct_dataList.ToArray();
                }
            } 
            public void mod_cc12_cct_dataInsert(int index)
            {
                RalnoZa.Parameter param = m_parameter["mod_cc12_cct_data"];
                // The node entry is inserted first so that param[index] already names it when its
                // wrapper is built.
                param.Insert(index);
                mod_cc12_cct_dataList.Insert(index, new mod_cc12_cct_dataTypeClass(param[index]));
            }
            public void mod_cc12_cct_dataRemoveAt(int index) 
            {
                 // The node entry is removed before the wrapper, and both use the same index so
                 // they stay aligned.
                 m_parameter["mod_cc12_cct_data"].RemoveAt(index);    
                 mod_cc12_cct_dataList.RemoveAt(index);}
        }

    }
}
