/*
 * Holds the core list of a cc13 node and keeps one mod_cc13_drc_gain_dataTypeClass wrapper per
 * entry of the "mod_cc13_drc_gain_data" child. Initialize builds the wrappers through the Count
 * setter. Insert and RemoveAt change the node and then the wrapper list at the same index. Node
 * and wrappers keep one order only as long as every edit goes through these members.
 */
namespace cc_1_3_0
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using RalnoZa;

    public class chromatix_cc13_coreTypeClass
    {

        protected Parameter m_parameter = null;
        /// <summary>
        /// Null until the first Initialize, so the Count getter and the array property need a bound
        /// node.
        /// </summary>
        private List<mod_cc13_drc_gain_dataTypeClass> mod_cc13_drc_gain_dataList;

        public chromatix_cc13_coreTypeClass(Parameter parameter = null)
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
                mod_cc13_drc_gain_dataList = new List<mod_cc13_drc_gain_dataTypeClass>();
                // A missing list node counts as zero entries here; the Count setter indexes the
                // node by name, so it is skipped then.
                if (m_parameter.Find("mod_cc13_drc_gain_data") != null) mod_cc13_drc_gain_dataCount = (uint)m_parameter.Find("mod_cc13_drc_gain_data").Count;

            m_parameter.Modified += new EventHandler(HeaderObject_Modified);
        }

        private void HeaderObject_Modified(object sender, EventArgs e)
        {
            if (Modified != null)
                Modified(this, new EventArgs());
        }
        /// <summary>
        /// The getter counts wrappers, not node entries. Setter example: with 3 wrappers, setting 0
        /// empties the node and removes all three wrappers; with 0 wrappers, setting 2 adds
        /// wrappers for param[0] and param[1].
        /// </summary>
        public uint mod_cc13_drc_gain_dataCount { 
            get
            {
                    return (uint)mod_cc13_drc_gain_dataList.Count;
            }
            set
            {
					RalnoZa.Parameter param = m_parameter["mod_cc13_drc_gain_data"];
					param.Count = (int)value;
					while (mod_cc13_drc_gain_dataList.Count > param.Count)
					{
						mod_cc13_drc_gain_dataList.RemoveAt(mod_cc13_drc_gain_dataList.Count - 1);
					}
					while (mod_cc13_drc_gain_dataList.Count < param.Count)
					{
						mod_cc13_drc_gain_dataList.Add(new mod_cc13_drc_gain_dataTypeClass(param[mod_cc13_drc_gain_dataList.Count]));
					}
			}
        }
        public mod_cc13_drc_gain_dataTypeClass[] mod_cc13_drc_gain_data { 
            get
            {
                // ToArray copies the list, so callers cannot add or remove entries through the
                // result.
                return mod_cc13_drc_gain_dataList.ToArray();
            }
        } 
        public void mod_cc13_drc_gain_dataInsert(int index)
        {
            RalnoZa.Parameter param = m_parameter["mod_cc13_drc_gain_data"];
            // The node must gain the entry before param[index] can be wrapped.
            param.Insert(index);
            mod_cc13_drc_gain_dataList.Insert(index, new mod_cc13_drc_gain_dataTypeClass(param[index]));
        }
        public void mod_cc13_drc_gain_dataRemoveAt(int index) 
        {
                 // Removes the node entry first, then the wrapper, at the same index.
                 m_parameter["mod_cc13_drc_gain_data"].RemoveAt(index);    
                 mod_cc13_drc_gain_dataList.RemoveAt(index);}
    }
}
