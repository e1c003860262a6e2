/*
 * Binds a node with a scalar led_idx_trigger and a led_idx_data child. led_idx_dataClass keeps a
 * list of mod_pedestal13_aec_dataTypeClass wrappers sized and ordered like the repeated
 * mod_pedestal13_aec_data child. The trigger is read and written straight through the parameter on
 * each access. The list wrappers are built once in Initialize and then kept in step by the count
 * setter, Insert and RemoveAt.
 */
using System.Collections.Generic;
using RalnoZa;

namespace pedestal_1_3_0
{
    
    public class mod_pedestal13_led_idx_dataTypeClass
    {
        public mod_pedestal13_led_idx_dataTypeClass.led_idx_dataClass led_idx_data;

        protected Parameter m_parameter = null;

        public mod_pedestal13_led_idx_dataTypeClass(Parameter parameter = null)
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
            // Only led_idx_data gets a wrapper; led_idx_trigger is a plain value and is looked up
            // on demand below.
            led_idx_data = new mod_pedestal13_led_idx_dataTypeClass.led_idx_dataClass(m_parameter.Find("led_idx_data"));
            m_parameter.Modified += HeaderObject_Modified;
        }

        private void HeaderObject_Modified(object sender, System.EventArgs e)
        {
            if (Modified != null) Modified(this, new System.EventArgs());
        }
        
        public Parameter led_idx_triggerParameter
        {
            get
            {
                // Looked up on every access, not cached, so it follows the current Parameter after
                // a reassignment.
                return m_parameter["led_idx_trigger"];
            }
        }

        public int led_idx_trigger
        {
            // The getter unboxes Value, so it throws unless Value holds an int.
            get { return (int)led_idx_triggerParameter.Value; }
            set { led_idx_triggerParameter.Value = value; }
        }
        
        public class led_idx_dataClass
        {

            protected Parameter m_parameter = null;

            /// <summary>
            /// Null until Initialize runs. Changes made to the parameter by other code are not
            /// reflected here until Parameter is set again.
            /// </summary>
            private List<mod_pedestal13_aec_dataTypeClass> mod_pedestal13_aec_dataList;

            public led_idx_dataClass(Parameter parameter = null)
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
                mod_pedestal13_aec_dataList = new List<mod_pedestal13_aec_dataTypeClass>();
                // Find is checked first, so a node lacking this child yields an empty list instead
                // of reaching the indexer in the count setter.
                if (m_parameter.Find("mod_pedestal13_aec_data") != null) mod_pedestal13_aec_dataCount = (uint)m_parameter.Find("mod_pedestal13_aec_data").Count;
                m_parameter.Modified += HeaderObject_Modified;
            }

            private void HeaderObject_Modified(object sender, System.EventArgs e)
            {
                if (Modified != null) Modified(this, new System.EventArgs());
            }
            
            public uint mod_pedestal13_aec_dataCount
            {
                get
                {
                    return (uint)(mod_pedestal13_aec_dataList.Count);
                }
                set
                {
                    Parameter counter_parameter = m_parameter["mod_pedestal13_aec_data"];
                    // The loops compare against the count read back from the parameter, so the
                    // list follows whatever count the parameter ends up with.
                    counter_parameter.Count = (int)value;
                    while (mod_pedestal13_aec_dataList.Count > counter_parameter.Count)
                    {
                        mod_pedestal13_aec_dataList.RemoveAt(mod_pedestal13_aec_dataList.Count-1);
                    }
                    while (mod_pedestal13_aec_dataList.Count < counter_parameter.Count)
                    {
                        mod_pedestal13_aec_dataList.Add(new mod_pedestal13_aec_dataTypeClass(counter_parameter[mod_pedestal13_aec_dataList.Count]));
                    }
                }
            }

            public mod_pedestal13_aec_dataTypeClass[] mod_pedestal13_aec_data
            {
                get
                {
                    // A new array on each call; the wrappers inside are the same objects the list
                    // holds.
                    return mod_pedestal13_aec_dataList.ToArray();
                }
            }
            
            public void mod_pedestal13_aec_dataInsert(int index)
            {
                Parameter new_struct = m_parameter["mod_pedestal13_aec_data"];
                new_struct.Insert(index);
                // Inserting into both at the same index keeps wrapper i bound to element i; e.g.
                // inserting at 0 in a two-element list shifts the old wrappers to 1 and 2.
                mod_pedestal13_aec_dataList.Insert(index, new mod_pedestal13_aec_dataTypeClass(new_struct[index]));
            }

            public void mod_pedestal13_aec_dataRemoveAt(int index)
            {
                m_parameter["mod_pedestal13_aec_data"].RemoveAt(index);
                mod_pedestal13_aec_dataList.RemoveAt(index);
            }
        }
    }
}
