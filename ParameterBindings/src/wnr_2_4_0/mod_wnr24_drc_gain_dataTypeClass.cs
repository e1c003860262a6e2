/*
 * Wraps one DRC-gain entry: a trigger wrapper bound to "drc_gain_trigger" and a nested data
 * wrapper bound to "drc_gain_data". The nested wrapper keeps a list of HDR-AEC entries that
 * matches the "mod_wnr24_hdr_aec_data" child element by element. These entries sit inside the
 * total-scale-ratio lists, and each holds the AEC lists below it. The nested class's count
 * property, insert and remove change the Parameter node and the list together, so position i in
 * the list wraps element i of the node. Both classes re-raise their own node's Modified event with
 * themselves as sender; neither listens to the other.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RalnoZa;

namespace wnr_2_4_0
{
    public class mod_wnr24_drc_gain_dataTypeClass
    {
        public ispglobalelements.trigger_pt_typeClass drc_gain_trigger;
        public drc_gain_dataClass drc_gain_data;
        /// <summary>
        /// Holds the HDR-AEC list. When constructed with null it stays unbound and its list is
        /// never created.
        /// </summary>
        public class drc_gain_dataClass
        {
            protected Parameter m_parameter = null;
            /// <summary>
            /// mod_wnr24_hdr_aec_dataList object instance
            /// </summary>
            private List<mod_wnr24_hdr_aec_dataTypeClass> mod_wnr24_hdr_aec_dataList;

            public drc_gain_dataClass(Parameter parameter = null)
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
                mod_wnr24_hdr_aec_dataList = new List<mod_wnr24_hdr_aec_dataTypeClass>();
                // Filling the list through the count setter works the same way as a later resize;
                // a missing child leaves the list empty.
                if (m_parameter.Find("mod_wnr24_hdr_aec_data") != null) mod_wnr24_hdr_aec_dataCount = (uint)m_parameter.Find("mod_wnr24_hdr_aec_data").Count;
                m_parameter.Modified += new EventHandler(HeaderObject_Modified);
            }
            void HeaderObject_Modified(object sender, EventArgs e)
            {
                if(Modified != null)
                {
                    Modified(this, new EventArgs());
                }
            }
            public uint mod_wnr24_hdr_aec_dataCount
            {
                get { return (uint)mod_wnr24_hdr_aec_dataList.Count; }
                set
                {
                    Parameter parameter = m_parameter["mod_wnr24_hdr_aec_data"];
                    // Trimming and growing go by parameter.Count as read back after this
                    // assignment. Example: from 2 wrappers, a value of 4 adds wrappers for
                    // elements 2 and 3, and a value of 0 removes both.
                    parameter.Count = (int)value;
                    while (mod_wnr24_hdr_aec_dataList.Count > parameter.Count)
                    {
                        mod_wnr24_hdr_aec_dataList.RemoveAt(mod_wnr24_hdr_aec_dataList.Count - 1);
                    }
                    while (mod_wnr24_hdr_aec_dataList.Count < parameter.Count)
                    {
                        mod_wnr24_hdr_aec_dataList.Add(new mod_wnr24_hdr_aec_dataTypeClass(parameter[mod_wnr24_hdr_aec_dataList.Count]));
                    }
                }
            }

            public mod_wnr24_hdr_aec_dataTypeClass[] mod_wnr24_hdr_aec_data
            {
                // Each call returns a new array holding the same wrapper objects.
                get { return mod_wnr24_hdr_aec_dataList.ToArray(); }
            }
            public void mod_wnr24_hdr_aec_dataInsert(int index)
            {
                Parameter parameter = m_parameter["mod_wnr24_hdr_aec_data"];
                // The element must exist in the node before parameter[index] is read for the new
                // wrapper.
                parameter.Insert(index);
                mod_wnr24_hdr_aec_dataList.Insert(index, new mod_wnr24_hdr_aec_dataTypeClass(parameter[index]));
            }
            public void mod_wnr24_hdr_aec_dataRemoveAt(int index)
            {
                // The node and the list lose the same position, which keeps later wrappers aligned
                // with their elements.
                m_parameter["mod_wnr24_hdr_aec_data"].RemoveAt(index);
                mod_wnr24_hdr_aec_dataList.RemoveAt(index);
            }
        }

        protected Parameter m_parameter = null;
        public mod_wnr24_drc_gain_dataTypeClass(Parameter parameter = null)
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
            drc_gain_trigger = new ispglobalelements.trigger_pt_typeClass(m_parameter.Find("drc_gain_trigger"));
            // Find may return null here, in which case the nested wrapper is created unbound.
            drc_gain_data = new drc_gain_dataClass(m_parameter.Find("drc_gain_data"));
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
