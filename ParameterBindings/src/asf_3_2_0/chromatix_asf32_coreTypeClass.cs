/*
 * Wraps the chromatix_asf32_core node, whose only content here is a variable-length list of total
 * scale ratio entries, each wrapped in its own object. The Count setter, Insert and RemoveAt
 * change the node and the private wrapper list together, so that list index i wraps node element
 * i. Initialize rebuilds the list from the node's current entries and re-subscribes to its
 * Modified event.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using RalnoZa;

namespace asf_3_2_0
{
    #region Type chromatix_asf32_coreTypeClass
    public class chromatix_asf32_coreTypeClass
    {
        #region Parameter and Value indexers
        protected Parameter m_parameter;

        public chromatix_asf32_coreTypeClass(Parameter parameter = null)
        {
            m_parameter = null;
            if (parameter != null)
                Initialize(parameter);
        }

        public Parameter Parameter
        {
            get { return m_parameter; }
            set { Initialize(value); }
        }
        #endregion

        public event System.EventHandler Modified;

        #region Initialization
        private void Initialize(Parameter parameter)
        {
            if (m_parameter != null)
                m_parameter.Modified -= new System.EventHandler(HeaderObject_Modified);
            m_parameter = parameter;

            // A new list on every Initialize drops wrappers bound to the previous node; with no
            // such child, the list stays empty and Count reads 0.
            mod_asf32_total_scale_ratio_dataList = new List<mod_asf32_total_scale_ratio_dataTypeClass>();
            if (m_parameter.Find("mod_asf32_total_scale_ratio_data") != null) mod_asf32_total_scale_ratio_dataCount = (uint)m_parameter.Find("mod_asf32_total_scale_ratio_data").Count;
            m_parameter.Modified += new System.EventHandler(HeaderObject_Modified);

        }
        #endregion

        private void HeaderObject_Modified(object sender, System.EventArgs e)
        {
            // propagate event
            if (Modified != null)
                Modified(this, new System.EventArgs());
        }

        private List<mod_asf32_total_scale_ratio_dataTypeClass> mod_asf32_total_scale_ratio_dataList;
        public uint mod_asf32_total_scale_ratio_dataCount
        {
            // Reports the wrapper list size, not the node's, so edits made to the node by other
            // code show up only after the next Initialize.
            get { return (uint)(mod_asf32_total_scale_ratio_dataList.Count); }
            set
            {
                // Resizes the node first, then trims or grows the list to p.Count: from 3 entries,
                // setting 1 removes wrappers 2 and 1 from the end, and setting 5 appends wrappers
                // for p[3] and p[4].
                Parameter p = m_parameter["mod_asf32_total_scale_ratio_data"];
                p.Count = (int)value;
                while (mod_asf32_total_scale_ratio_dataList.Count > p.Count)
                    mod_asf32_total_scale_ratio_dataList.RemoveAt(mod_asf32_total_scale_ratio_dataList.Count - 1);
                while (mod_asf32_total_scale_ratio_dataList.Count < p.Count)
                    mod_asf32_total_scale_ratio_dataList.Add(new mod_asf32_total_scale_ratio_dataTypeClass(p[mod_asf32_total_scale_ratio_dataList.Count]));
            }
        }
        public mod_asf32_total_scale_ratio_dataTypeClass[] mod_asf32_total_scale_ratio_data
        {
            // ToArray gives a new array on each call; replacing its slots leaves the list
            // unchanged, though its elements are the same wrapper objects.
            get { return mod_asf32_total_scale_ratio_dataList.ToArray(); }
        }
        public void mod_asf32_total_scale_ratio_dataInsert(int index)
        {
            // The node entry is inserted before p[index] is wrapped, so the new wrapper binds to
            // the newly created element.
            Parameter p = m_parameter["mod_asf32_total_scale_ratio_data"];
            p.Insert(index);
            mod_asf32_total_scale_ratio_dataList.Insert(index, new mod_asf32_total_scale_ratio_dataTypeClass(p[index]));
        }
        public void mod_asf32_total_scale_ratio_dataRemoveAt(int index)
        {
            m_parameter["mod_asf32_total_scale_ratio_data"].RemoveAt(index);
            mod_asf32_total_scale_ratio_dataList.RemoveAt(index);
        }



    }
    #endregion

}
