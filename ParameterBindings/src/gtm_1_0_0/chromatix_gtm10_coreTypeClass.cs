/*
 * Wraps the core section of the gtm10 data, which holds the "mod_gtm10_drc_gain_data" array. A
 * private list keeps one mod_gtm10_drc_gain_dataTypeClass per array element, at the same index.
 * The count setter and the insert and remove members change the parameter first, then mirror the
 * change in the list. The section's Modified event is re-raised with the wrapper as sender.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Design;
using System.Linq;
using RalnoZa;

namespace gtm_1_0_0
{
    public class chromatix_gtm10_coreTypeClass
    {

        private List<mod_gtm10_drc_gain_dataTypeClass> mod_gtm10_drc_gain_dataList;


        public chromatix_gtm10_coreTypeClass(Parameter parameter = null)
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

        private void Initialize(Parameter parameter)
        {
            if (m_parameter != null)
                m_parameter.Modified -= HeaderObject_Modified;
            m_parameter = parameter;
            mod_gtm10_drc_gain_dataList = new List<mod_gtm10_drc_gain_dataTypeClass>();
            // Starts from an empty list and assigns the array's current length through the count
            // setter, which wraps every existing element. Without the array, the count stays zero.
            if (m_parameter.Find("mod_gtm10_drc_gain_data") != null) mod_gtm10_drc_gain_dataCount = (uint)m_parameter.Find("mod_gtm10_drc_gain_data").Count;
            m_parameter.Modified += HeaderObject_Modified;
        }

        public event EventHandler Modified;
        private void HeaderObject_Modified(object sender, EventArgs e)
        {
            if (Modified != null)
                Modified(this, new EventArgs());
        }


        protected Parameter m_parameter;


        public uint mod_gtm10_drc_gain_dataCount
        {
            // Counts wrappers, which equals the array's length while the two are in step.
            get { return (uint)mod_gtm10_drc_gain_dataList.Count; }
            set
            {
                RalnoZa.Parameter p = m_parameter["mod_gtm10_drc_gain_data"];
                // Example: with 2 wrappers, value 4 appends wrappers for p[2] and p[3], while
                // value 0 drops both. The list follows p.Count as read back after the assignment.
                p.Count = (int)value;
                while (mod_gtm10_drc_gain_dataList.Count > p.Count)
                    mod_gtm10_drc_gain_dataList.RemoveAt(mod_gtm10_drc_gain_dataList.Count - 1);
                while (mod_gtm10_drc_gain_dataList.Count < p.Count)
                    mod_gtm10_drc_gain_dataList.Add(new mod_gtm10_drc_gain_dataTypeClass(p[mod_gtm10_drc_gain_dataList.Count]));
            }
        }

        public mod_gtm10_drc_gain_dataTypeClass[] mod_gtm10_drc_gain_data
        {
            // Returns a fresh copy on each read; the elements are the list's own wrappers.
            get { return mod_gtm10_drc_gain_dataList.ToArray(); }
        }

        public void mod_gtm10_drc_gain_dataInsert(int index)
        {
            RalnoZa.Parameter p = m_parameter["mod_gtm10_drc_gain_data"];
            // The element is added to the parameter before p[index] is read, so the new wrapper
            // binds the new element.
            p.Insert(index);
            mod_gtm10_drc_gain_dataList.Insert(index, new mod_gtm10_drc_gain_dataTypeClass(p[index]));
        }

        public void mod_gtm10_drc_gain_dataRemoveAt(int index)
        {
            // Removes at the same index from the parameter and then from the list, so later
            // wrappers stay aligned with their shifted elements.
            m_parameter["mod_gtm10_drc_gain_data"].RemoveAt(index);
            mod_gtm10_drc_gain_dataList.RemoveAt(index);
        }
    }
}
