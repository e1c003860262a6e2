/*
 * Binds one entry of the core section's array: a trigger wrapper from "drc_gain_trigger" and a
 * drc_gain_dataClass from "drc_gain_data". drc_gain_dataClass in turn mirrors the
 * "mod_gtm10_hdr_aec_data" array parameter in a private list of mod_gtm10_hdr_aec_dataTypeClass
 * wrappers, one per element at the same index. Its count setter and its insert and remove members
 * update the parameter first and the list second, so the two stay aligned. Each level re-raises
 * only its own parameter's Modified event, with itself as sender.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Design;
using System.Linq;
using RalnoZa;

namespace gtm_1_0_0
{
    public class mod_gtm10_drc_gain_dataTypeClass
    {

        public ispglobalelements.trigger_pt_typeClass drc_gain_trigger;
        public drc_gain_dataClass drc_gain_data;


        public mod_gtm10_drc_gain_dataTypeClass(Parameter parameter = null)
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
            // Both children are rebuilt on every bind. A section absent from the parameter reaches
            // the child constructor as null.
            drc_gain_trigger = new ispglobalelements.trigger_pt_typeClass(m_parameter.Find("drc_gain_trigger"));
            drc_gain_data = new drc_gain_dataClass(m_parameter.Find("drc_gain_data"));
            m_parameter.Modified += HeaderObject_Modified;
        }

        public event EventHandler Modified;
        private void HeaderObject_Modified(object sender, EventArgs e)
        {
            if (Modified != null)
                Modified(this, new EventArgs());
        }


        protected Parameter m_parameter;

        public class drc_gain_dataClass
        {
        
            /// <summary>
            /// Only the count setter and the insert and remove members change this list, each after
            /// changing the parameter. Index i therefore wraps element i as long as the array is
            /// changed only through them.
            /// </summary>
            private List<mod_gtm10_hdr_aec_dataTypeClass> mod_gtm10_hdr_aec_dataList;


            public drc_gain_dataClass(Parameter parameter = null)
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
                // A new list on each bind drops the wrappers of the previous parameter before the
                // count is seeded.
                mod_gtm10_hdr_aec_dataList = new List<mod_gtm10_hdr_aec_dataTypeClass>();
                // An absent array counts as zero; the setter indexes it by name, so it is only used
                // when the array exists.
                if (m_parameter.Find("mod_gtm10_hdr_aec_data") != null) mod_gtm10_hdr_aec_dataCount = (uint)m_parameter.Find("mod_gtm10_hdr_aec_data").Count;
                m_parameter.Modified += HeaderObject_Modified;
            }

            public event EventHandler Modified;
            private void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (Modified != null)
                    Modified(this, new EventArgs());
            }


            protected Parameter m_parameter;


            public uint mod_gtm10_hdr_aec_dataCount
            {
                // Counts wrappers, which equals the array's length while the two are in step.
                get { return (uint)mod_gtm10_hdr_aec_dataList.Count; }
                set
                {
                    // Resizes the parameter, then brings the list to the length read back.
                    // Example: with 1 wrapper and value 3, wrappers for p[1] and p[2] are added.
                    // With value 0, the one wrapper is removed from the end.
                    RalnoZa.Parameter p = m_parameter["mod_gtm10_hdr_aec_data"];
                    p.Count = (int)value;
                    while (mod_gtm10_hdr_aec_dataList.Count > p.Count)
                        mod_gtm10_hdr_aec_dataList.RemoveAt(mod_gtm10_hdr_aec_dataList.Count - 1);
                    while (mod_gtm10_hdr_aec_dataList.Count < p.Count)
                        mod_gtm10_hdr_aec_dataList.Add(new mod_gtm10_hdr_aec_dataTypeClass(p[mod_gtm10_hdr_aec_dataList.Count]));
                }
            }

            public mod_gtm10_hdr_aec_dataTypeClass[] mod_gtm10_hdr_aec_data
            {
                // Returns a new array each time, so writing to it does not touch the parameter or
                // the list.
                get { return mod_gtm10_hdr_aec_dataList.ToArray(); }
            }

            public void mod_gtm10_hdr_aec_dataInsert(int index)
            {
                RalnoZa.Parameter p = m_parameter["mod_gtm10_hdr_aec_data"];
                // The element is inserted in the parameter before p[index] is read. The new
                // wrapper therefore binds the new element, and later wrappers shift by one on both
                // sides.
                p.Insert(index);
                mod_gtm10_hdr_aec_dataList.Insert(index, new mod_gtm10_hdr_aec_dataTypeClass(p[index]));
            }

            public void mod_gtm10_hdr_aec_dataRemoveAt(int index)
            {
                // Removes at the same index from the parameter and then from the list, so later
                // wrappers stay matched with their shifted elements.
                m_parameter["mod_gtm10_hdr_aec_data"].RemoveAt(index);
                mod_gtm10_hdr_aec_dataList.RemoveAt(index);
            }

        }
    }
}
