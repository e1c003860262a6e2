/*
 * Binds one parameter node to typed members: a trigger wrapper and an aec_dataClass that mirrors
 * the repeated mod_pedestal13_cct_data child as a list of mod_pedestal13_cct_dataTypeClass
 * wrappers. Setting Parameter, directly or via the constructor, runs Initialize, which builds the
 * children from named lookups and forwards the node's Modified event. Resizing, Insert and
 * RemoveAt change the parameter first and the list second, so both keep one order and length.
 */
using System.Collections.Generic;
using RalnoZa;

namespace pedestal_1_3_0
{
    
    public class mod_pedestal13_aec_dataTypeClass
    {
        public globalelements.trigger_pt_type_aecClass aec_trigger;
        public mod_pedestal13_aec_dataTypeClass.aec_dataClass aec_data;

        /// <summary>
        /// Null until a Parameter is given, and every member reads through it.
        /// </summary>
        protected Parameter m_parameter = null;

        public mod_pedestal13_aec_dataTypeClass(Parameter parameter = null)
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
            // Unhooks the previous parameter so that a reassigned wrapper stops forwarding that
            // parameter's events.
            if (m_parameter != null) m_parameter.Modified -= HeaderObject_Modified;
            m_parameter = parameter;
            aec_trigger = new globalelements.trigger_pt_type_aecClass(m_parameter.Find("aec_trigger"));
            aec_data = new mod_pedestal13_aec_dataTypeClass.aec_dataClass(m_parameter.Find("aec_data"));
            m_parameter.Modified += HeaderObject_Modified;
        }

        private void HeaderObject_Modified(object sender, System.EventArgs e)
        {
            // Listeners receive this wrapper as sender, not the parameter.
            if (Modified != null) Modified(this, new System.EventArgs());
        }
        
        
        public class aec_dataClass
        {

            protected Parameter m_parameter = null;

            private List<mod_pedestal13_cct_dataTypeClass> mod_pedestal13_cct_dataList;

            public aec_dataClass(Parameter parameter = null)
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
                // A fresh empty list is required before the count setter runs, since that setter
                // only adds wrappers for indexes the list lacks.
                mod_pedestal13_cct_dataList = new List<mod_pedestal13_cct_dataTypeClass>();
                // Writing the existing count back creates one wrapper per element, e.g. three
                // elements yield wrappers for indexes 0, 1 and 2; with no such child the list
                // stays empty.
                if (m_parameter.Find("mod_pedestal13_cct_data") != null) mod_pedestal13_cct_dataCount = (uint)m_parameter.Find("mod_pedestal13_cct_data").Count;
                m_parameter.Modified += HeaderObject_Modified;
            }

            private void HeaderObject_Modified(object sender, System.EventArgs e)
            {
                if (Modified != null) Modified(this, new System.EventArgs());
            }
            
            public uint mod_pedestal13_cct_dataCount
            {
                get
                {
                    return (uint)(mod_pedestal13_cct_dataList.Count);
                }
                set
                {
                    Parameter counter_parameter = m_parameter["mod_pedestal13_cct_data"];
                    // A uint above int.MaxValue turns negative in this unchecked cast; the loops
                    // then follow the count read back from the parameter.
                    counter_parameter.Count = (int)value;
                    // Shrinking drops wrappers from the end, so going from 4 to 2 keeps those at 0
                    // and 1.
                    while (mod_pedestal13_cct_dataList.Count > counter_parameter.Count)
                    {
                        mod_pedestal13_cct_dataList.RemoveAt(mod_pedestal13_cct_dataList.Count-1);
                    }
                    while (mod_pedestal13_cct_dataList.Count < counter_parameter.Count)
                    {
                        mod_pedestal13_cct_dataList.Add(new mod_pedestal13_cct_dataTypeClass(counter_parameter[mod_pedestal13_cct_dataList.Count]));
                    }
                }
            }

            public mod_pedestal13_cct_dataTypeClass[] mod_pedestal13_cct_data
            {
                get
                {
                    // Returns a copy, so resizing must go through the count property, Insert or
                    // RemoveAt.
                    return mod_pedestal13_cct_dataList.ToArray();
                }
            }
            
            public void mod_pedestal13_cct_dataInsert(int index)
            {
                Parameter new_struct = m_parameter["mod_pedestal13_cct_data"];
                new_struct.Insert(index);
                // Wrapping new_struct[index] after the parameter insert keeps list position i
                // bound to element i.
                mod_pedestal13_cct_dataList.Insert(index, new mod_pedestal13_cct_dataTypeClass(new_struct[index]));
            }

            public void mod_pedestal13_cct_dataRemoveAt(int index)
            {
                m_parameter["mod_pedestal13_cct_data"].RemoveAt(index);
                mod_pedestal13_cct_dataList.RemoveAt(index);
            }
        }
    }
}
