/*
 * Wraps a Parameter node for the tf10 reserve block and exposes its "mod_tf10_pass_reserve_data"
 * child as an indexable list of entry wrappers. Binding, through the constructor or the Parameter
 * setter, detaches the Modified handler from any previous node, rebuilds the list view and
 * subscribes to the new node. Changes on that node are then re-raised with this wrapper as sender.
 */
using System;
using RalnoZa;

namespace tf_1_0_0
{
    public class chromatix_tf10_reserveTypeClass
    {
        public chromatix_tf10_reserveTypeClass.mod_tf10_pass_reserve_dataClass mod_tf10_pass_reserve_data;


        protected Parameter m_parameter = null;
        public chromatix_tf10_reserveTypeClass(Parameter parameter = null)
        {
            if (parameter != null)
            {
                Initialize(parameter);
            }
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
            if (m_parameter != null)
            {
                m_parameter.Modified -= new EventHandler(HeaderObject_Modified);
            }

            m_parameter = parameter;

            mod_tf10_pass_reserve_data = new chromatix_tf10_reserveTypeClass.mod_tf10_pass_reserve_dataClass(m_parameter.Find("mod_tf10_pass_reserve_data"));

            m_parameter.Modified += new EventHandler(HeaderObject_Modified);
        }

        void HeaderObject_Modified(object sender, System.EventArgs e)
        {
            if (Modified != null)
            {
                Modified(this, new System.EventArgs());
            }
        }

        public UInt32 mod_tf10_pass_reserve_dataCount
        {
            get
            {
                // Reads the child through the indexer of the bound node. On an unbound wrapper
                // m_parameter is null, so this throws NullReferenceException.
                return (UInt32)m_parameter["mod_tf10_pass_reserve_data"].Count;
            }
        }
        public class mod_tf10_pass_reserve_dataClass
        {
            protected Parameter m_parameter = null;
            public mod_tf10_pass_reserve_dataClass(Parameter parameter)
            {
                m_parameter = parameter;
            }

            public mod_tf10_pass_reserve_dataTypeClass this[int index]
            {
                get
                {
                    // A new entry wrapper is built on every access, and each one subscribes to its
                    // child node, so handlers added to one returned object are not on the next.
                    return new mod_tf10_pass_reserve_dataTypeClass(m_parameter[index]);
                }
            }

            public Parameter Parameter
            {
                get
                {
                    return m_parameter;
                }
            }
        }
    }
}
