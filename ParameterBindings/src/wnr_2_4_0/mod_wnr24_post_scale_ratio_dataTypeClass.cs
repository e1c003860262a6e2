/*
 * Wraps one post-scale-ratio entry, an element of the list kept by the top-level core wrapper. It
 * holds a trigger wrapper bound to "post_scale_ratio_trigger" and a nested data wrapper bound to
 * "post_scale_ratio_data". The nested wrapper keeps a list of pre-scale-ratio wrappers, paired by
 * position with the elements of its "mod_wnr24_pre_scale_ratio_data" child. Initialize sets up
 * that pairing, and the count property and the insert and remove methods keep it, always changing
 * the node before the list. Each class forwards only its own node's Modified event, re-raised with
 * itself as sender.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RalnoZa;

namespace wnr_2_4_0
{
    public class mod_wnr24_post_scale_ratio_dataTypeClass
    {
        public ispglobalelements.trigger_pt_typeClass post_scale_ratio_trigger;
        public post_scale_ratio_dataClass post_scale_ratio_data;
        /// <summary>
        /// Built from a Find result that may be null; in that case Parameter stays null and no list
        /// is created.
        /// </summary>
        public class post_scale_ratio_dataClass
        {
            protected Parameter m_parameter = null;
            /// <summary>
            /// mod_wnr24_pre_scale_ratio_dataList object instance
            /// </summary>
            private List<mod_wnr24_pre_scale_ratio_dataTypeClass> mod_wnr24_pre_scale_ratio_dataList;

            public post_scale_ratio_dataClass(Parameter parameter = null)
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
            /// The old node's handler is removed before the new node is stored, so changes on the
            /// old node stop reaching this object.
            /// </summary>
            private void Initialize(Parameter parameter)
            {
                if (m_parameter != null)
                {
                    m_parameter.Modified -= new EventHandler(HeaderObject_Modified);
                }
                m_parameter = parameter;
                mod_wnr24_pre_scale_ratio_dataList = new List<mod_wnr24_pre_scale_ratio_dataTypeClass>();
                // Find is called twice, once to test for the child and once for its element count;
                // a count of zero leaves the list empty.
                if (m_parameter.Find("mod_wnr24_pre_scale_ratio_data") != null) mod_wnr24_pre_scale_ratio_dataCount = (uint)m_parameter.Find("mod_wnr24_pre_scale_ratio_data").Count;
                m_parameter.Modified += new EventHandler(HeaderObject_Modified);
            }
            void HeaderObject_Modified(object sender, EventArgs e)
            {
                if(Modified != null)
                {
                    Modified(this, new EventArgs());
                }
            }
            public uint mod_wnr24_pre_scale_ratio_dataCount
            {
                get { return (uint)mod_wnr24_pre_scale_ratio_dataList.Count; }
                set
                {
                    Parameter parameter = m_parameter["mod_wnr24_pre_scale_ratio_data"];
                    // Example: with 4 wrappers and a value of 2, the first loop removes the
                    // wrappers at positions 3 and then 2. Taking them from the end lets earlier
                    // positions keep their elements.
                    parameter.Count = (int)value;
                    while (mod_wnr24_pre_scale_ratio_dataList.Count > parameter.Count)
                    {
                        mod_wnr24_pre_scale_ratio_dataList.RemoveAt(mod_wnr24_pre_scale_ratio_dataList.Count - 1);
                    }
                    while (mod_wnr24_pre_scale_ratio_dataList.Count < parameter.Count)
                    {
                        // Each added wrapper binds to the element at the list's current length,
                        // which is the first element not yet wrapped.
                        mod_wnr24_pre_scale_ratio_dataList.Add(new mod_wnr24_pre_scale_ratio_dataTypeClass(parameter[mod_wnr24_pre_scale_ratio_dataList.Count]));
                    }
                }
            }

            public mod_wnr24_pre_scale_ratio_dataTypeClass[] mod_wnr24_pre_scale_ratio_data
            {
                // A fresh copy each call; adding to it does not resize the node.
                get { return mod_wnr24_pre_scale_ratio_dataList.ToArray(); }
            }
            public void mod_wnr24_pre_scale_ratio_dataInsert(int index)
            {
                Parameter parameter = m_parameter["mod_wnr24_pre_scale_ratio_data"];
                parameter.Insert(index);
                mod_wnr24_pre_scale_ratio_dataList.Insert(index, new mod_wnr24_pre_scale_ratio_dataTypeClass(parameter[index]));
            }
            public void mod_wnr24_pre_scale_ratio_dataRemoveAt(int index)
            {
                // The node drops the element before the list drops its wrapper, so both shift
                // later entries down by one.
                m_parameter["mod_wnr24_pre_scale_ratio_data"].RemoveAt(index);
                mod_wnr24_pre_scale_ratio_dataList.RemoveAt(index);
            }
        }

        protected Parameter m_parameter = null;
        public mod_wnr24_post_scale_ratio_dataTypeClass(Parameter parameter = null)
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
            post_scale_ratio_trigger = new ispglobalelements.trigger_pt_typeClass(m_parameter.Find("post_scale_ratio_trigger"));
            post_scale_ratio_data = new post_scale_ratio_dataClass(m_parameter.Find("post_scale_ratio_data"));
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
