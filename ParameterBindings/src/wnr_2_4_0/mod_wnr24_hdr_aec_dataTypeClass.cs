/*
 * Wraps one HDR-AEC entry, the level between the DRC-gain lists and the AEC entries. It holds a
 * trigger wrapper bound to "hdr_aec_trigger" and a nested data wrapper bound to "hdr_aec_data".
 * The nested wrapper mirrors the elements of its "mod_wnr24_aec_data" child as a list of AEC
 * wrappers. Initialize builds that list; afterwards it changes only through the count, insert and
 * remove members, each of which edits the Parameter node first and the list second. Both classes
 * pass their own node's Modified event on to subscribers with themselves as sender.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RalnoZa;

namespace wnr_2_4_0
{
    public class mod_wnr24_hdr_aec_dataTypeClass
    {
        public ispglobalelements.trigger_pt_type_aec_hdrClass hdr_aec_trigger;
        public hdr_aec_dataClass hdr_aec_data;
        public class hdr_aec_dataClass
        {
            protected Parameter m_parameter = null;
            /// <summary>
            /// mod_wnr24_aec_dataList object instance
            /// </summary>
            private List<mod_wnr24_aec_dataTypeClass> mod_wnr24_aec_dataList;

            public hdr_aec_dataClass(Parameter parameter = null)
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
            /// <summary>
            /// Rebinding drops the old list. AEC wrappers obtained earlier stay bound to their old
            /// elements but are no longer held here.
            /// </summary>
            private void Initialize(Parameter parameter)
            {
                if (m_parameter != null)
                {
                    m_parameter.Modified -= new EventHandler(HeaderObject_Modified);
                }
                m_parameter = parameter;
                mod_wnr24_aec_dataList = new List<mod_wnr24_aec_dataTypeClass>();
                // Resizing from zero through the count setter creates one AEC wrapper per existing
                // element, in order.
                if (m_parameter.Find("mod_wnr24_aec_data") != null) mod_wnr24_aec_dataCount = (uint)m_parameter.Find("mod_wnr24_aec_data").Count;
                m_parameter.Modified += new EventHandler(HeaderObject_Modified);
            }
            void HeaderObject_Modified(object sender, EventArgs e)
            {
                if(Modified != null)
                {
                    Modified(this, new EventArgs());
                }
            }
            public uint mod_wnr24_aec_dataCount
            {
                get { return (uint)mod_wnr24_aec_dataList.Count; }
                set
                {
                    Parameter parameter = m_parameter["mod_wnr24_aec_data"];
                    // The loops then match the list to the node's count. Example: with 1 wrapper,
                    // a value of 3 appends wrappers for elements 1 and 2, and a value of 0 removes
                    // the single wrapper.
                    parameter.Count = (int)value;
                    while (mod_wnr24_aec_dataList.Count > parameter.Count)
                    {
                        mod_wnr24_aec_dataList.RemoveAt(mod_wnr24_aec_dataList.Count - 1);
                    }
                    while (mod_wnr24_aec_dataList.Count < parameter.Count)
                    {
                        // Using the list's current length as the index pairs each new wrapper with
                        // the next unwrapped element.
                        mod_wnr24_aec_dataList.Add(new mod_wnr24_aec_dataTypeClass(parameter[mod_wnr24_aec_dataList.Count]));
                    }
                }
            }

            public mod_wnr24_aec_dataTypeClass[] mod_wnr24_aec_data
            {
                get { return mod_wnr24_aec_dataList.ToArray(); }
            }
            public void mod_wnr24_aec_dataInsert(int index)
            {
                Parameter parameter = m_parameter["mod_wnr24_aec_data"];
                // Inserting into the node first makes parameter[index] the new element, and
                // List.Insert shifts later wrappers just as the node's elements shift.
                parameter.Insert(index);
                mod_wnr24_aec_dataList.Insert(index, new mod_wnr24_aec_dataTypeClass(parameter[index]));
            }
            public void mod_wnr24_aec_dataRemoveAt(int index)
            {
                m_parameter["mod_wnr24_aec_data"].RemoveAt(index);
                mod_wnr24_aec_dataList.RemoveAt(index);
            }
        }

        protected Parameter m_parameter = null;
        public mod_wnr24_hdr_aec_dataTypeClass(Parameter parameter = null)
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
            // Both children are rebuilt on each rebind and looked up with Find, so an absent
            // "hdr_aec_data" child yields an unbound data wrapper.
            hdr_aec_trigger = new ispglobalelements.trigger_pt_type_aec_hdrClass(m_parameter.Find("hdr_aec_trigger"));
            hdr_aec_data = new hdr_aec_dataClass(m_parameter.Find("hdr_aec_data"));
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
