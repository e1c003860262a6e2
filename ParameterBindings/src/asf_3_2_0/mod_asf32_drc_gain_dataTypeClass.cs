/*
 * Wraps one drc gain entry: a trigger point wrapper from ispglobalelements and a drc_gain_data
 * wrapper, which owns a variable-length list of mod_asf32_hdr_aec_dataTypeClass entries. That list
 * is kept parallel to the node's mod_asf32_hdr_aec_data child, with wrapper i bound to node
 * element i. Resizing, insertion and removal are applied to the node first and then mirrored in
 * the list. Both classes rebind through Initialize and re-raise their node's Modified event as
 * their own.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using RalnoZa;

namespace asf_3_2_0
{
    #region Type mod_asf32_drc_gain_dataTypeClass
    public class mod_asf32_drc_gain_dataTypeClass
    {
        public ispglobalelements.trigger_pt_typeClass drc_gain_trigger;
        public mod_asf32_drc_gain_dataTypeClass.drc_gain_dataClass drc_gain_data;

        #region Parameter and Value indexers
        protected Parameter m_parameter;

        public mod_asf32_drc_gain_dataTypeClass(Parameter parameter = null)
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

            // Both children are built from Find results, so an absent trigger or data node passes
            // null to the child constructor instead of throwing here.
            drc_gain_trigger = new ispglobalelements.trigger_pt_typeClass(m_parameter.Find("drc_gain_trigger"));
            drc_gain_data = new mod_asf32_drc_gain_dataTypeClass.drc_gain_dataClass(m_parameter.Find("drc_gain_data"));
            m_parameter.Modified += new System.EventHandler(HeaderObject_Modified);

        }
        #endregion

        private void HeaderObject_Modified(object sender, System.EventArgs e)
        {
            // propagate event
            if (Modified != null)
                Modified(this, new System.EventArgs());
        }


        public class drc_gain_dataClass
        {
            #region Parameter and Value indexers
            protected Parameter m_parameter;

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
            #endregion

            public event System.EventHandler Modified;

            #region Initialization
            private void Initialize(Parameter parameter)
            {
                if (m_parameter != null)
                    m_parameter.Modified -= new System.EventHandler(HeaderObject_Modified);
                m_parameter = parameter;

                // Replaced on every Initialize, so wrappers from a previous node are discarded
                // before the entries of the new one are wrapped.
                mod_asf32_hdr_aec_dataList = new List<mod_asf32_hdr_aec_dataTypeClass>();
                // Reusing the Count setter builds one wrapper per existing entry; a missing node
                // gives 0, and the setter, which indexes the node with [] instead of Find, is
                // skipped.
                if (m_parameter.Find("mod_asf32_hdr_aec_data") != null) mod_asf32_hdr_aec_dataCount = (uint)m_parameter.Find("mod_asf32_hdr_aec_data").Count;
                m_parameter.Modified += new System.EventHandler(HeaderObject_Modified);

            }
            #endregion

            private void HeaderObject_Modified(object sender, System.EventArgs e)
            {
                // propagate event
                if (Modified != null)
                    Modified(this, new System.EventArgs());
            }

            private List<mod_asf32_hdr_aec_dataTypeClass> mod_asf32_hdr_aec_dataList;
            public uint mod_asf32_hdr_aec_dataCount
            {
                // Counts wrappers, not node entries; the two match while changes go through the
                // setter, Insert and RemoveAt.
                get { return (uint)(mod_asf32_hdr_aec_dataList.Count); }
                set
                {
                    // Sets the node's size first and then mirrors it: shrinking from 4 to 2 drops
                    // wrappers 3 and 2, and growing from 2 to 4 wraps p[2] and p[3].
                    Parameter p = m_parameter["mod_asf32_hdr_aec_data"];
                    p.Count = (int)value;
                    while (mod_asf32_hdr_aec_dataList.Count > p.Count)
                        mod_asf32_hdr_aec_dataList.RemoveAt(mod_asf32_hdr_aec_dataList.Count - 1);
                    while (mod_asf32_hdr_aec_dataList.Count < p.Count)
                        mod_asf32_hdr_aec_dataList.Add(new mod_asf32_hdr_aec_dataTypeClass(p[mod_asf32_hdr_aec_dataList.Count]));
                }
            }
            public mod_asf32_hdr_aec_dataTypeClass[] mod_asf32_hdr_aec_data
            {
                // A fresh array per call, so callers get a snapshot of the wrappers, not the list
                // itself.
                get { return mod_asf32_hdr_aec_dataList.ToArray(); }
            }
            public void mod_asf32_hdr_aec_dataInsert(int index)
            {
                // Inserts into the node before wrapping p[index]; the reverse order would wrap
                // whatever element held that index before the insert.
                Parameter p = m_parameter["mod_asf32_hdr_aec_data"];
                p.Insert(index);
                mod_asf32_hdr_aec_dataList.Insert(index, new mod_asf32_hdr_aec_dataTypeClass(p[index]));
            }
            public void mod_asf32_hdr_aec_dataRemoveAt(int index)
            {
                // Removes from the node and then from the list at the same index, keeping
                // positions aligned; the index is not checked here.
                m_parameter["mod_asf32_hdr_aec_data"].RemoveAt(index);
                mod_asf32_hdr_aec_dataList.RemoveAt(index);
            }



        }
    }
    #endregion

}
