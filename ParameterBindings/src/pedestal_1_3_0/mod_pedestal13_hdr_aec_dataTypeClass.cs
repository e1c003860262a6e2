/*
 * Binds a node holding hdr_aec_trigger and hdr_aec_data to typed wrappers. hdr_aec_dataClass
 * mirrors the repeated mod_pedestal13_led_idx_data child as a list of
 * mod_pedestal13_led_idx_dataTypeClass objects, each of which holds a further list of
 * mod_pedestal13_aec_dataTypeClass. Reassigning Parameter on either class detaches from the old
 * parameter, rebuilds the children and reattaches.
 */
using System.Collections.Generic;
using RalnoZa;

namespace pedestal_1_3_0
{
    
    public class mod_pedestal13_hdr_aec_dataTypeClass
    {
        public ispglobalelements.trigger_pt_type_aec_hdrClass hdr_aec_trigger;
        public mod_pedestal13_hdr_aec_dataTypeClass.hdr_aec_dataClass hdr_aec_data;

        /// <summary>
        /// Assigned only through Initialize, so it always matches the wrappers built from it.
        /// </summary>
        protected Parameter m_parameter = null;

        public mod_pedestal13_hdr_aec_dataTypeClass(Parameter parameter = null)
        {
            if(parameter != null) Initialize(parameter);
        }

        public Parameter Parameter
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

        private void Initialize(Parameter parameter)
        {
            if (m_parameter != null) m_parameter.Modified -= HeaderObject_Modified;
            m_parameter = parameter;
            hdr_aec_trigger = new ispglobalelements.trigger_pt_type_aec_hdrClass(m_parameter.Find("hdr_aec_trigger"));
            // Find may return null here; the nested constructor then skips Initialize and leaves
            // its list null, so its count getter throws until Parameter is set.
            hdr_aec_data = new mod_pedestal13_hdr_aec_dataTypeClass.hdr_aec_dataClass(m_parameter.Find("hdr_aec_data"));
            m_parameter.Modified += HeaderObject_Modified;
        }

        private void HeaderObject_Modified(object sender, System.EventArgs e)
        {
            if (Modified != null) Modified(this, new System.EventArgs());
        }
        
        
        public class hdr_aec_dataClass
        {

            protected Parameter m_parameter = null;

            private List<mod_pedestal13_led_idx_dataTypeClass> mod_pedestal13_led_idx_dataList;

            public hdr_aec_dataClass(Parameter parameter = null)
            {
                if(parameter != null) Initialize(parameter);
            }

            public Parameter Parameter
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

            private void Initialize(Parameter parameter)
            {
                // Only this object's handler on the old parameter is removed; subscribers to this
                // object's own Modified event survive a reassignment.
                if (m_parameter != null) m_parameter.Modified -= HeaderObject_Modified;
                m_parameter = parameter;
                mod_pedestal13_led_idx_dataList = new List<mod_pedestal13_led_idx_dataTypeClass>();
                // Reuses the count setter to build wrappers: the list starts empty, so setting the
                // existing count adds one wrapper per element and removes none.
                if (m_parameter.Find("mod_pedestal13_led_idx_data") != null) mod_pedestal13_led_idx_dataCount = (uint)m_parameter.Find("mod_pedestal13_led_idx_data").Count;
                m_parameter.Modified += HeaderObject_Modified;
            }

            private void HeaderObject_Modified(object sender, System.EventArgs e)
            {
                if (Modified != null) Modified(this, new System.EventArgs());
            }
            
            public uint mod_pedestal13_led_idx_dataCount
            {
                get
                {
                    return (uint)(mod_pedestal13_led_idx_dataList.Count);
                }
                set
                {
                    // The child is assumed present here; Initialize only reaches this setter after
                    // Find has found it.
                    Parameter counter_parameter = m_parameter["mod_pedestal13_led_idx_data"];
                    counter_parameter.Count = (int)value;
                    while (mod_pedestal13_led_idx_dataList.Count > counter_parameter.Count)
                    {
                        mod_pedestal13_led_idx_dataList.RemoveAt(mod_pedestal13_led_idx_dataList.Count-1);
                    }
                    // Each new wrapper takes the element at the list's current length, e.g.
                    // growing from 1 to 3 wraps element 1 and then element 2.
                    while (mod_pedestal13_led_idx_dataList.Count < counter_parameter.Count)
                    {
                        mod_pedestal13_led_idx_dataList.Add(new mod_pedestal13_led_idx_dataTypeClass(counter_parameter[mod_pedestal13_led_idx_dataList.Count]));
                    }
                }
            }

            public mod_pedestal13_led_idx_dataTypeClass[] mod_pedestal13_led_idx_data
            {
                get
                {
                    return mod_pedestal13_led_idx_dataList.ToArray();
                }
            }
            
            public void mod_pedestal13_led_idx_dataInsert(int index)
            {
                Parameter new_struct = m_parameter["mod_pedestal13_led_idx_data"];
                new_struct.Insert(index);
                // new_struct[index] is read after the insert, so it is the new element, and the
                // list gets its wrapper at the same index.
                mod_pedestal13_led_idx_dataList.Insert(index, new mod_pedestal13_led_idx_dataTypeClass(new_struct[index]));
            }

            public void mod_pedestal13_led_idx_dataRemoveAt(int index)
            {
                // Removes from the parameter before the list; if the parameter call throws, the
                // list is left as it was.
                m_parameter["mod_pedestal13_led_idx_data"].RemoveAt(index);
                mod_pedestal13_led_idx_dataList.RemoveAt(index);
            }
        }
    }
}
