/*
 * Binds a node holding a hdr_aec_trigger wrapper and a hdr_aec_data wrapper. The nested
 * hdr_aec_data keeps a list of mod_abf40_aec_dataTypeClass wrappers in step with the repeated
 * child mod_abf40_aec_data. Every count change, insertion or removal goes to the underlying
 * parameter first and then applies the same change to the list, so list index i wraps parameter
 * element i. As elsewhere, the Modified events of the bound nodes are re-raised with the wrapper
 * as the sender.
 */
using System;

namespace abf_4_0_0
{
    public class mod_abf40_hdr_aec_dataTypeClass
    {
        public ispglobalelements.trigger_pt_type_aec_hdrClass hdr_aec_trigger;
        public hdr_aec_dataClass hdr_aec_data;
        
        protected RalnoZa.Parameter m_parameter;
        
        public mod_abf40_hdr_aec_dataTypeClass(RalnoZa.Parameter parameter = null)
        {
            m_parameter = null;
            if (parameter != null)
                Initialize(parameter);
        }
        
        public RalnoZa.Parameter Parameter
        {
            get => m_parameter;
            set => Initialize(value);
        }
        
        public event EventHandler Modified;
        
        private void Initialize(RalnoZa.Parameter parameter)
        {
            if (m_parameter != null)
                m_parameter.Modified -= HeaderObject_Modified;
            m_parameter = parameter;
            hdr_aec_trigger = new ispglobalelements.trigger_pt_type_aec_hdrClass(m_parameter.Find("hdr_aec_trigger"));
            hdr_aec_data = new hdr_aec_dataClass(m_parameter.Find("hdr_aec_data"));
            m_parameter.Modified += new System.EventHandler(HeaderObject_Modified);
        }
        private void HeaderObject_Modified(object sender, EventArgs e)
        {
            if (Modified != null)
                Modified(this, new EventArgs());
        }
        
        public class hdr_aec_dataClass
        {
            protected RalnoZa.Parameter m_parameter;
            
            public hdr_aec_dataClass(RalnoZa.Parameter parameter = null)
            {
                m_parameter = null;
                if (parameter != null)
                    Initialize(parameter);
            }
            
            public RalnoZa.Parameter Parameter
            {
                get => m_parameter;
                set => Initialize(value);
            }
            
            public event EventHandler Modified;
            
            private void Initialize(RalnoZa.Parameter parameter)
            {
                if (m_parameter != null)
                    m_parameter.Modified -= HeaderObject_Modified;
                m_parameter = parameter;
                // The list starts empty on each binding and is filled through the count setter. If
                // no mod_abf40_aec_data child exists, the list stays empty and the count reads 0.
                // With three existing elements, the setter writes Count 3 back and appends
                // wrappers for elements 0, 1 and 2.
                mod_abf40_aec_dataList = new System.Collections.Generic.List<mod_abf40_aec_dataTypeClass>();
                if (m_parameter.Find("mod_abf40_aec_data") != null) mod_abf40_aec_dataCount = (uint)m_parameter.Find("mod_abf40_aec_data").Count;
                m_parameter.Modified += new System.EventHandler(HeaderObject_Modified);
            }
            private void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (Modified != null)
                    Modified(this, new EventArgs());
            }
        
    
            private System.Collections.Generic.List<mod_abf40_aec_dataTypeClass> mod_abf40_aec_dataList;
            public uint mod_abf40_aec_dataCount
            {
                // Reports the size of the wrapper list, not the parameter's own Count.
                get => (uint)mod_abf40_aec_dataList.Count;
                set
                {
                    // The underlying count changes first; the loops then trim or extend the list
                    // to match parameter.Count as read back. Going from 3 to 1 removes the last
                    // two wrappers, and going from 1 to 3 wraps elements 1 and 2.
                    var parameter = m_parameter["mod_abf40_aec_data"];
                    parameter.Count = (int)value;
                    while (mod_abf40_aec_dataList.Count > parameter.Count)
                        mod_abf40_aec_dataList.RemoveAt(mod_abf40_aec_dataList.Count - 1);
                    while (mod_abf40_aec_dataList.Count < parameter.Count)
                        mod_abf40_aec_dataList.Add(new mod_abf40_aec_dataTypeClass(parameter[mod_abf40_aec_dataList.Count]));
                }
            }
            
            /// <summary>
            /// ToArray returns a new array on every read, so replacing entries in it does not
            /// change the list.
            /// </summary>
            public mod_abf40_aec_dataTypeClass[] mod_abf40_aec_data => mod_abf40_aec_dataList.ToArray();
            
            public void mod_abf40_aec_dataInsert(int index)
            {
                var parameter = m_parameter["mod_abf40_aec_data"];
                // The parameter gets the new element first, so the wrapper inserted at the same
                // index binds to that element.
                parameter.Insert(index);
                mod_abf40_aec_dataList.Insert(index, new mod_abf40_aec_dataTypeClass(parameter[index]));
            }
            public void mod_abf40_aec_dataRemoveAt(int index)
            {
                // Removing at the same index from both keeps the list aligned with the parameter's
                // elements.
                m_parameter["mod_abf40_aec_data"].RemoveAt(index);
                mod_abf40_aec_dataList.RemoveAt(index);
            }
        }
    }
}
