/*
 * Keeps a typed wrapper for each entry of a variable-length gain-data list on a tuning node.
 * Initialize sizes the wrapper list from the node's entries, and the Count setter, Insert and
 * RemoveAt change the node first and the list second, so list index i wraps element i after each
 * call.
 */
namespace ltm_1_5_0 {
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using RalnoZa;

    public class chromatix_ltm15_coreTypeClass
    {
        protected RalnoZa.Parameter m_parameter;
        /// <summary>
        /// Its size is what the Count getter reports, not the node's own count.
        /// </summary>
        private List<mod_ltm15_drc_gain_dataTypeClass> mod_ltm15_drc_gain_dataList;
        public chromatix_ltm15_coreTypeClass(RalnoZa.Parameter parameter = null)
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
                m_parameter.Modified -= new System.EventHandler(HeaderObject_Modified);
            }
            m_parameter = parameter;
            // Recreated before the count is applied, so the setter starts from zero and wraps
            // every existing element.
            mod_ltm15_drc_gain_dataList = new List<mod_ltm15_drc_gain_dataTypeClass>();
            // A missing child counts as 0; the setter indexes the child by name, so it is only used
            // when the child exists.
            if (m_parameter.Find("mod_ltm15_drc_gain_data") != null) this.mod_ltm15_drc_gain_dataCount = (uint)m_parameter.Find("mod_ltm15_drc_gain_data").Count;
            m_parameter.Modified += new System.EventHandler(HeaderObject_Modified);
        }

        private void HeaderObject_Modified(object sender, System.EventArgs e)
        {
            if (Modified != null)
            {
                Modified(this, new System.EventArgs());
            }
        }

        public uint mod_ltm15_drc_gain_dataCount
        {
            get
            {
                return (uint)mod_ltm15_drc_gain_dataList.Count;
            }
            // Example: with 3 wrappers and value 5, the node gets 5 elements and wrappers for
            // elements 3 and 4 are added; value 1 drops wrappers 2 and 1 from the end.
            set
            {
                RalnoZa.Parameter p = m_parameter["mod_ltm15_drc_gain_data"];
                p.Count = (int)value;
                while(mod_ltm15_drc_gain_dataList.Count > p.Count)
                {
                    mod_ltm15_drc_gain_dataList.RemoveAt(mod_ltm15_drc_gain_dataList.Count-1);
                }
                while (mod_ltm15_drc_gain_dataList.Count < p.Count)
                {
                    mod_ltm15_drc_gain_dataList.Add(new mod_ltm15_drc_gain_dataTypeClass(p[mod_ltm15_drc_gain_dataList.Count]));
                }
            }
        }

        /// <summary>
        /// A new array on every call; its entries are the same wrapper objects held in the list.
        /// </summary>
        public mod_ltm15_drc_gain_dataTypeClass[] mod_ltm15_drc_gain_data
        {
            get
            {
                return mod_ltm15_drc_gain_dataList.ToArray();
            }
        }

        /// <summary>
        /// The wrapper is made from p[index] only after the node has grown.
        /// </summary>
        public void mod_ltm15_drc_gain_dataInsert(int index)
        {
            RalnoZa.Parameter p = m_parameter["mod_ltm15_drc_gain_data"];
            p.Insert(index);
            mod_ltm15_drc_gain_dataList.Insert(index, new mod_ltm15_drc_gain_dataTypeClass(p[index]));
        }
        public void mod_ltm15_drc_gain_dataRemoveAt(int index)
        {
            m_parameter["mod_ltm15_drc_gain_data"].RemoveAt(index);
            mod_ltm15_drc_gain_dataList.RemoveAt(index);
        }
    }
}
