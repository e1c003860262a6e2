/*
 * Wraps one element of the core's "mod_abf40_drc_gain_data" array: a drc_gain_trigger wrapper plus
 * drc_gain_data. drc_gain_data keeps a list of mod_abf40_hdr_aec_dataTypeClass wrappers aligned
 * index for index with its "mod_abf40_hdr_aec_data" array node, and changes to that array go to
 * the node first, then the list. Both classes bind in Initialize, which rebuilds their children
 * and moves the Modified subscription. Each then re-raises its node's Modified event with itself
 * as sender.
 */
using System;
using System.Collections.Generic;

using RalnoZa;

namespace abf_4_0_0
{
    public class mod_abf40_drc_gain_dataTypeClass
    {
        /// <summary>
        /// Holds the nested array of HDR AEC entries for this gain element. Its count, insert and
        /// remove members mirror the core class's handling of its own array.
        /// </summary>
        public class drc_gain_dataClass
        {
            public uint mod_abf40_hdr_aec_dataCount
            {
                get
                {
                    return (uint)mod_abf40_hdr_aec_dataList.Count;
                }
                // The node is resized first, then the list is trimmed or extended to match. For
                // example, with 2 entries, setting 4 adds wrappers for array[2] and array[3].
                // Setting 0 instead empties the list.
                set
                {
                    Parameter array = m_parameter["mod_abf40_hdr_aec_data"];
                    array.Count = (int)value;
                    while (mod_abf40_hdr_aec_dataList.Count > array.Count)
                    {
                        mod_abf40_hdr_aec_dataList.RemoveAt(mod_abf40_hdr_aec_dataList.Count - 1);
                    }
                    while (mod_abf40_hdr_aec_dataList.Count < array.Count)
                    {
                        mod_abf40_hdr_aec_dataList.Add(new mod_abf40_hdr_aec_dataTypeClass(array[mod_abf40_hdr_aec_dataList.Count]));
                    }
                }
            }

            public mod_abf40_hdr_aec_dataTypeClass[] mod_abf40_hdr_aec_data
            {
                get
                {
                    // Returns a new array on each call. The wrapper objects inside it are shared
                    // with the list.
                    return mod_abf40_hdr_aec_dataList.ToArray();
                }
            }

            /// <summary>
            /// Inserting into the node first makes array[index] the new element, which is then
            /// wrapped at the same list index.
            /// </summary>
            public void mod_abf40_hdr_aec_dataInsert(int index)
            {
                Parameter array = m_parameter["mod_abf40_hdr_aec_data"];
                array.Insert(index);
                mod_abf40_hdr_aec_dataList.Insert(index, new mod_abf40_hdr_aec_dataTypeClass(array[index]));
            }

            /// <summary>
            /// Node and list are changed at the same index, so later entries keep matching by
            /// position.
            /// </summary>
            public void mod_abf40_hdr_aec_dataRemoveAt(int index)
            {
                m_parameter["mod_abf40_hdr_aec_data"].RemoveAt(index);
                mod_abf40_hdr_aec_dataList.RemoveAt(index);
            }

            protected Parameter m_parameter = null;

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
                get
                {
                    return m_parameter;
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
                {
                    m_parameter.Modified -= HeaderObject_Modified;
                }

                m_parameter = parameter;
                // A fresh list is made on every bind, so wrappers from a previous node are
                // dropped.
                mod_abf40_hdr_aec_dataList = new List<mod_abf40_hdr_aec_dataTypeClass>();
                // A missing array gives an empty list; the setter indexes the array by name, so it
                // is only used when the array exists.
                if (m_parameter.Find("mod_abf40_hdr_aec_data") != null) mod_abf40_hdr_aec_dataCount = (uint)m_parameter.Find("mod_abf40_hdr_aec_data").Count;
                m_parameter.Modified += HeaderObject_Modified;
            }

            private void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (Modified != null)
                {
                    Modified(this, new EventArgs());
                }
            }

            /// <summary>
            /// Null until Initialize runs, so the count and the array accessors throw on an unbound
            /// instance.
            /// </summary>
            private List<mod_abf40_hdr_aec_dataTypeClass> mod_abf40_hdr_aec_dataList;
        }

        /// <summary>
        /// Built from Find("drc_gain_trigger") on each bind. A missing child gives a trigger
        /// wrapper constructed with null.
        /// </summary>
        public ispglobalelements.trigger_pt_typeClass drc_gain_trigger;

        /// <summary>
        /// Always a new object after binding. Its own Modified event is not chained into this
        /// class's event.
        /// </summary>
        public drc_gain_dataClass drc_gain_data;

        protected Parameter m_parameter = null;

        public mod_abf40_drc_gain_dataTypeClass(Parameter parameter = null)
        {
            m_parameter = null;

            if (parameter != null)
            {
                Initialize(parameter);
            }
        }

        public Parameter Parameter 
        {
            get
            {
                return m_parameter;
            }
            set
            {
                Initialize(value);
            }
        }

        public event EventHandler Modified;

        /// <summary>
        /// The trigger is built first, then the data section, then the Modified subscription, so
        /// events are forwarded only once both children exist for the new node.
        /// </summary>
        private void Initialize(Parameter parameter)
        {
            if (m_parameter != null)
            {
                m_parameter.Modified -= HeaderObject_Modified;
            }

            m_parameter = parameter;
            drc_gain_trigger = new ispglobalelements.trigger_pt_typeClass(m_parameter.Find("drc_gain_trigger"));
            drc_gain_data = new drc_gain_dataClass(m_parameter.Find("drc_gain_data"));
            m_parameter.Modified += HeaderObject_Modified;
        }

        private void HeaderObject_Modified(object sender, EventArgs e)
        {
            if (Modified != null)
            {
                Modified(this, new EventArgs());
            }
        }
    }
}
