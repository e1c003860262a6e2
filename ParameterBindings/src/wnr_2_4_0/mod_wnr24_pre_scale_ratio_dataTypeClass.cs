/*
 * Wraps one pre-scale-ratio entry, nested inside the post-scale-ratio data lists. It holds a
 * trigger wrapper bound to "pre_scale_ratio_trigger" and a nested data wrapper bound to
 * "pre_scale_ratio_data". The nested wrapper keeps a list of total-scale-ratio wrappers, one per
 * element of its "mod_wnr24_total_scale_ratio_data" child and in the same order. Initialize fills
 * the list by setting the count, and later changes go through the count, insert and remove
 * members, which edit the node and then the list. Modified events from each class's own node are
 * re-raised with that class instance as sender.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RalnoZa;

namespace wnr_2_4_0
{
    public class mod_wnr24_pre_scale_ratio_dataTypeClass
    {
        public ispglobalelements.trigger_pt_typeClass pre_scale_ratio_trigger;
        public pre_scale_ratio_dataClass pre_scale_ratio_data;
        /// <summary>
        /// A null Parameter at construction leaves this wrapper without a node or a list until the
        /// Parameter setter binds one.
        /// </summary>
        public class pre_scale_ratio_dataClass
        {
            protected Parameter m_parameter = null;
            /// <summary>
            /// mod_wnr24_total_scale_ratio_dataList object instance
            /// </summary>
            private List<mod_wnr24_total_scale_ratio_dataTypeClass> mod_wnr24_total_scale_ratio_dataList;

            public pre_scale_ratio_dataClass(Parameter parameter = null)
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
            /// Rebinding replaces the list outright, so total-scale-ratio wrappers obtained earlier
            /// are no longer tracked here.
            /// </summary>
            private void Initialize(Parameter parameter)
            {
                if (m_parameter != null)
                {
                    m_parameter.Modified -= new EventHandler(HeaderObject_Modified);
                }
                m_parameter = parameter;
                mod_wnr24_total_scale_ratio_dataList = new List<mod_wnr24_total_scale_ratio_dataTypeClass>();
                // Setting the count on an empty list builds a wrapper for every element already in
                // the child node.
                if (m_parameter.Find("mod_wnr24_total_scale_ratio_data") != null) mod_wnr24_total_scale_ratio_dataCount = (uint)m_parameter.Find("mod_wnr24_total_scale_ratio_data").Count;
                m_parameter.Modified += new EventHandler(HeaderObject_Modified);
            }
            void HeaderObject_Modified(object sender, EventArgs e)
            {
                if(Modified != null)
                {
                    Modified(this, new EventArgs());
                }
            }
            public uint mod_wnr24_total_scale_ratio_dataCount
            {
                get { return (uint)mod_wnr24_total_scale_ratio_dataList.Count; }
                set
                {
                    Parameter parameter = m_parameter["mod_wnr24_total_scale_ratio_data"];
                    // The comparisons below use parameter.Count after this write. Example: with 0
                    // wrappers and a value of 2, the second loop adds wrappers for elements 0 and
                    // 1, and the first loop does nothing.
                    parameter.Count = (int)value;
                    while (mod_wnr24_total_scale_ratio_dataList.Count > parameter.Count)
                    {
                        mod_wnr24_total_scale_ratio_dataList.RemoveAt(mod_wnr24_total_scale_ratio_dataList.Count - 1);
                    }
                    while (mod_wnr24_total_scale_ratio_dataList.Count < parameter.Count)
                    {
                        mod_wnr24_total_scale_ratio_dataList.Add(new mod_wnr24_total_scale_ratio_dataTypeClass(parameter[mod_wnr24_total_scale_ratio_dataList.Count]));
                    }
                }
            }

            public mod_wnr24_total_scale_ratio_dataTypeClass[] mod_wnr24_total_scale_ratio_data
            {
                get { return mod_wnr24_total_scale_ratio_dataList.ToArray(); }
            }
            public void mod_wnr24_total_scale_ratio_dataInsert(int index)
            {
                Parameter parameter = m_parameter["mod_wnr24_total_scale_ratio_data"];
                // The element is added to the node first because the wrapper on the next line is
                // bound to parameter[index], which must already be the new element.
                parameter.Insert(index);
                mod_wnr24_total_scale_ratio_dataList.Insert(index, new mod_wnr24_total_scale_ratio_dataTypeClass(parameter[index]));
            }
            public void mod_wnr24_total_scale_ratio_dataRemoveAt(int index)
            {
                m_parameter["mod_wnr24_total_scale_ratio_data"].RemoveAt(index);
                // Afterwards, list position index holds the wrapper that used to be at index + 1,
                // matching the node.
                mod_wnr24_total_scale_ratio_dataList.RemoveAt(index);
            }
        }

        protected Parameter m_parameter = null;
        public mod_wnr24_pre_scale_ratio_dataTypeClass(Parameter parameter = null)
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
            pre_scale_ratio_trigger = new ispglobalelements.trigger_pt_typeClass(m_parameter.Find("pre_scale_ratio_trigger"));
            // Find may return null for an absent child, which gives an unbound nested wrapper
            // instead of an exception here.
            pre_scale_ratio_data = new pre_scale_ratio_dataClass(m_parameter.Find("pre_scale_ratio_data"));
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
