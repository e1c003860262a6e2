/*
 * Wraps one total scale ratio entry: a trigger point wrapper and a total_scale_ratio_data wrapper
 * that owns a variable-length list of mod_asf32_drc_gain_dataTypeClass entries, each of which
 * holds its own list of hdr aec entries. The core wrapper keeps a list of these entries, making
 * this type the middle level of that nesting. The list mirrors the node's mod_asf32_drc_gain_data
 * child index by index; each change is applied to the node first and then copied into the list.
 * Initialize on either class rebinds it and re-subscribes to the node's Modified event.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using RalnoZa;

namespace asf_3_2_0
{
    #region Type mod_asf32_total_scale_ratio_dataTypeClass
    public class mod_asf32_total_scale_ratio_dataTypeClass
    {
        public ispglobalelements.trigger_pt_typeClass total_scale_ratio_trigger;
        public mod_asf32_total_scale_ratio_dataTypeClass.total_scale_ratio_dataClass total_scale_ratio_data;

        #region Parameter and Value indexers
        protected Parameter m_parameter;

        public mod_asf32_total_scale_ratio_dataTypeClass(Parameter parameter = null)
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

            // Child wrappers are recreated on each Initialize from Find results; an absent child
            // gives null to that constructor rather than an exception here.
            total_scale_ratio_trigger = new ispglobalelements.trigger_pt_typeClass(m_parameter.Find("total_scale_ratio_trigger"));
            total_scale_ratio_data = new mod_asf32_total_scale_ratio_dataTypeClass.total_scale_ratio_dataClass(m_parameter.Find("total_scale_ratio_data"));
            m_parameter.Modified += new System.EventHandler(HeaderObject_Modified);

        }
        #endregion

        /// <summary>
        /// Fires only for this entry's own node; the Modified events of the trigger and data
        /// wrappers are not forwarded.
        /// </summary>
        private void HeaderObject_Modified(object sender, System.EventArgs e)
        {
            // propagate event
            if (Modified != null)
                Modified(this, new System.EventArgs());
        }


        public class total_scale_ratio_dataClass
        {
            #region Parameter and Value indexers
            protected Parameter m_parameter;

            public total_scale_ratio_dataClass(Parameter parameter = null)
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

                // A fresh list per Initialize keeps wrappers of the old node from mixing with
                // those of the new one.
                mod_asf32_drc_gain_dataList = new List<mod_asf32_drc_gain_dataTypeClass>();
                // Seeding through the Count setter wraps each existing entry. When the node is
                // absent the count is 0 and the setter, which looks the node up with [], is
                // skipped.
                if (m_parameter.Find("mod_asf32_drc_gain_data") != null) mod_asf32_drc_gain_dataCount = (uint)m_parameter.Find("mod_asf32_drc_gain_data").Count;
                m_parameter.Modified += new System.EventHandler(HeaderObject_Modified);

            }
            #endregion

            private void HeaderObject_Modified(object sender, System.EventArgs e)
            {
                // propagate event
                if (Modified != null)
                    Modified(this, new System.EventArgs());
            }

            private List<mod_asf32_drc_gain_dataTypeClass> mod_asf32_drc_gain_dataList;
            public uint mod_asf32_drc_gain_dataCount
            {
                // Reads the list, so it keeps the value reached through this class even if the
                // node is resized elsewhere.
                get { return (uint)(mod_asf32_drc_gain_dataList.Count); }
                set
                {
                    // The node is resized first and the list follows: setting 0 on 3 entries
                    // removes all three wrappers from the end, and setting 2 on 0 wraps p[0] then
                    // p[1].
                    Parameter p = m_parameter["mod_asf32_drc_gain_data"];
                    p.Count = (int)value;
                    while (mod_asf32_drc_gain_dataList.Count > p.Count)
                        mod_asf32_drc_gain_dataList.RemoveAt(mod_asf32_drc_gain_dataList.Count - 1);
                    while (mod_asf32_drc_gain_dataList.Count < p.Count)
                        mod_asf32_drc_gain_dataList.Add(new mod_asf32_drc_gain_dataTypeClass(p[mod_asf32_drc_gain_dataList.Count]));
                }
            }
            public mod_asf32_drc_gain_dataTypeClass[] mod_asf32_drc_gain_data
            {
                get { return mod_asf32_drc_gain_dataList.ToArray(); }
            }
            public void mod_asf32_drc_gain_dataInsert(int index)
            {
                Parameter p = m_parameter["mod_asf32_drc_gain_data"];
                // Node insertion comes first, so p[index] already refers to the new element when
                // it is wrapped.
                p.Insert(index);
                mod_asf32_drc_gain_dataList.Insert(index, new mod_asf32_drc_gain_dataTypeClass(p[index]));
            }
            public void mod_asf32_drc_gain_dataRemoveAt(int index)
            {
                // The two removals share one index, so both collections lose the same position.
                m_parameter["mod_asf32_drc_gain_data"].RemoveAt(index);
                mod_asf32_drc_gain_dataList.RemoveAt(index);
            }



        }
    }
    #endregion

}
