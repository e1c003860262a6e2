/*
 * Wraps one total-scale-ratio entry, found inside the pre-scale-ratio data lists. It holds a
 * trigger wrapper bound to "total_scale_ratio_trigger" and a nested data wrapper bound to
 * "total_scale_ratio_data". The nested wrapper holds a list of DRC-gain wrappers that mirrors the
 * elements of its "mod_wnr24_drc_gain_data" child position by position. Initialize fills the list,
 * and the count property and the insert and remove methods keep it in step, each changing the node
 * before the list. Each class re-raises its own node's Modified event with itself as sender.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RalnoZa;

namespace wnr_2_4_0
{
    public class mod_wnr24_total_scale_ratio_dataTypeClass
    {
        public ispglobalelements.trigger_pt_typeClass total_scale_ratio_trigger;
        public total_scale_ratio_dataClass total_scale_ratio_data;
        /// <summary>
        /// Unbound, with no node and no list, when constructed from a null Find result.
        /// </summary>
        public class total_scale_ratio_dataClass
        {
            protected Parameter m_parameter = null;
            /// <summary>
            /// mod_wnr24_drc_gain_dataList object instance
            /// </summary>
            private List<mod_wnr24_drc_gain_dataTypeClass> mod_wnr24_drc_gain_dataList;

            public total_scale_ratio_dataClass(Parameter parameter = null)
            {
                m_parameter = null;
                if (parameter != null)
                {
                    Initialize(parameter);
                }
            }

            public Parameter Parameter
            {
                get { return m_parameter; }
                set { Initialize(value); }
            }
            /// <summary>
            /// Event to be raised when the header object has been modified.
            /// </summary>
            public event EventHandler Modified;
            private void Initialize(Parameter parameter)
            {
                if (m_parameter != null)
                {
                    // Removing the handler from the old node first stops its events from reaching
                    // this instance after a rebind.
                    m_parameter.Modified -= new EventHandler(HeaderObject_Modified);
                }
                m_parameter = parameter;
                mod_wnr24_drc_gain_dataList = new List<mod_wnr24_drc_gain_dataTypeClass>();
                // A missing child leaves the list empty; otherwise the count setter creates one
                // DRC-gain wrapper per element.
                if (m_parameter.Find("mod_wnr24_drc_gain_data") != null) mod_wnr24_drc_gain_dataCount = (uint)m_parameter.Find("mod_wnr24_drc_gain_data").Count;
                m_parameter.Modified += new EventHandler(HeaderObject_Modified);
            }
            void HeaderObject_Modified(object sender, EventArgs e)
            {
                if(Modified != null)
                {
                    Modified(this, new EventArgs());
                }
            }
            public uint mod_wnr24_drc_gain_dataCount
            {
                get { return (uint)mod_wnr24_drc_gain_dataList.Count; }
                set
                {
                    Parameter parameter = m_parameter["mod_wnr24_drc_gain_data"];
                    // Example: with 5 wrappers and a value of 5, neither loop runs and the
                    // existing wrappers are kept. With a value of 6, one wrapper for element 5 is
                    // added.
                    parameter.Count = (int)value;
                    while (mod_wnr24_drc_gain_dataList.Count > parameter.Count)
                    {
                        mod_wnr24_drc_gain_dataList.RemoveAt(mod_wnr24_drc_gain_dataList.Count - 1);
                    }
                    while (mod_wnr24_drc_gain_dataList.Count < parameter.Count)
                    {
                        mod_wnr24_drc_gain_dataList.Add(new mod_wnr24_drc_gain_dataTypeClass(parameter[mod_wnr24_drc_gain_dataList.Count]));
                    }
                }
            }

            public mod_wnr24_drc_gain_dataTypeClass[] mod_wnr24_drc_gain_data
            {
                // Returns a new array on each call; its slots hold the same wrapper objects as the
                // list.
                get { return mod_wnr24_drc_gain_dataList.ToArray(); }
            }
            public void mod_wnr24_drc_gain_dataInsert(int index)
            {
                Parameter parameter = m_parameter["mod_wnr24_drc_gain_data"];
                parameter.Insert(index);
                // parameter[index] is read after the node's insert, so the new wrapper binds to
                // the element just created.
                mod_wnr24_drc_gain_dataList.Insert(index, new mod_wnr24_drc_gain_dataTypeClass(parameter[index]));
            }
            public void mod_wnr24_drc_gain_dataRemoveAt(int index)
            {
                m_parameter["mod_wnr24_drc_gain_data"].RemoveAt(index);
                mod_wnr24_drc_gain_dataList.RemoveAt(index);
            }
        }

        protected Parameter m_parameter = null;
        public mod_wnr24_total_scale_ratio_dataTypeClass(Parameter parameter = null)
        {
            m_parameter = null;
            if (parameter != null)
            {
                Initialize(parameter);
            }
        }

        public Parameter Parameter
        {
            get { return m_parameter; }
            set { Initialize(value); }
        }
        /// <summary>
        /// Event to be raised when the header object has been modified.
        /// </summary>
        public event EventHandler Modified;
        private void Initialize(Parameter parameter)
        {
            if (m_parameter != null)
            {
                m_parameter.Modified -= new EventHandler(HeaderObject_Modified);
            }
            m_parameter = parameter;
            // Both child wrappers are replaced on every rebind, and Find's result is passed on
            // even when it is null.
            total_scale_ratio_trigger = new ispglobalelements.trigger_pt_typeClass(m_parameter.Find("total_scale_ratio_trigger"));
            total_scale_ratio_data = new total_scale_ratio_dataClass(m_parameter.Find("total_scale_ratio_data"));
            m_parameter.Modified += new EventHandler(HeaderObject_Modified);
        }
        void HeaderObject_Modified(object sender, EventArgs e)
        {
            if(Modified != null)
            {
                Modified(this, new EventArgs());
            }
        }
    }
}
