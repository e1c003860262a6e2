/*
 * Binds one mod_lrme10_hdr_aec_data node: a trigger wrapper from ispglobalelements plus the nested
 * hdr_aec_data wrapper. The nested wrapper keeps a list of mod_lrme10_aec_data wrappers, one for
 * each element of its array child. Initialize finds both children, builds their wrappers and then
 * subscribes to the node's Modified event, which it raises again with itself as sender. The nested
 * class keeps its list in step with the node's array through the Count setter, Insert and
 * RemoveAt.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using RalnoZa;
using lrme_1_0_0;

namespace lrme_1_0_0
{
    public class mod_lrme10_hdr_aec_dataTypeClass
    {
        public ispglobalelements.trigger_pt_type_aec_hdrClass hdr_aec_trigger;
 /// <summary>
 /// Holds the aec data array; its list is null until a node has been bound.
 /// </summary>
 public class hdr_aec_dataClass
    {
        protected Parameter m_parameter = null;
        public hdr_aec_dataClass(Parameter parameter=null)
        {
            if (parameter != null)
            {
                Initialize(parameter);
            }
        }

        #region Properties
        public Parameter Parameter
        {
            get { return m_parameter; }
            set { Initialize(value); }
        }

        public event EventHandler Modified;

        private void Initialize(Parameter parameter)
        {
            if (m_parameter != null)
            {
                m_parameter.Modified -= new EventHandler(HeaderObject_Modified);
            }

            m_parameter = parameter;

            #region Initialize Parameters
        // Each Initialize replaces the list, so wrappers from a previous node are dropped and the
        // count is read again from the new node's array.
        mod_lrme10_aec_dataList = new List<mod_lrme10_aec_dataTypeClass>();
        // A missing array node gives a count of zero; the setter below indexes the node, so it is
        // only used when the node exists.
        if (m_parameter.Find("mod_lrme10_aec_data") != null) mod_lrme10_aec_dataCount = (uint)m_parameter.Find("mod_lrme10_aec_data").Count;
            #endregion

            m_parameter.Modified += new EventHandler(HeaderObject_Modified);
        }
        #endregion

        void HeaderObject_Modified(object sender, EventArgs e)
        {
            if (Modified != null)
            {
                Modified(this, new EventArgs());
            }
        }

        #region Array Helpers
        #region mod_lrme10_aec_dataArrayHelpers
        public uint mod_lrme10_aec_dataCount
        {
            get
            {
                return (uint)mod_lrme10_aec_dataList.Count;
            }
            // Sets the node's length first, then matches the list to the count read back from the
            // node. Example: from two elements, a value of 0 removes both wrappers, and a value of
            // 4 adds wrappers bound to elements 2 and 3.
            set
            {
                Parameter arrayParameter = m_parameter["mod_lrme10_aec_data"];

                arrayParameter.Count = (int)value;

                while (mod_lrme10_aec_dataList.Count > arrayParameter.Count)
                {
                    mod_lrme10_aec_dataList.RemoveAt(mod_lrme10_aec_dataList.Count - 1);
                }
                while (mod_lrme10_aec_dataList.Count < arrayParameter.Count)
                {
                    mod_lrme10_aec_dataList.Add(new mod_lrme10_aec_dataTypeClass(arrayParameter[mod_lrme10_aec_dataList.Count]));
                }
            }
        }

        /// <summary>
        /// Returns a new array on each call; it shares the wrapper objects with the list but not
        /// its size.
        /// </summary>
        public mod_lrme10_aec_dataTypeClass[] mod_lrme10_aec_data
        {
            get
            {
                return mod_lrme10_aec_dataList.ToArray();
            }
        }

        /// <summary>
        /// Inserts into the node before building the wrapper, so that arrayParameter[index] refers
        /// to the newly inserted element.
        /// </summary>
        public void mod_lrme10_aec_dataInsert(int index)
        {
            Parameter arrayParameter = m_parameter["mod_lrme10_aec_data"];
            arrayParameter.Insert(index);
            mod_lrme10_aec_dataList.Insert(index, new mod_lrme10_aec_dataTypeClass(arrayParameter[index]));
        }

        /// <summary>
        /// Removes from the node and then from the list, so index i in both still points at the
        /// same element.
        /// </summary>
        public void mod_lrme10_aec_dataRemoveAt(int index)
        {
            m_parameter["mod_lrme10_aec_data"].RemoveAt(index);
            mod_lrme10_aec_dataList.RemoveAt(index);
        }
        private List<mod_lrme10_aec_dataTypeClass> mod_lrme10_aec_dataList =null;
        #endregion
        #endregion
    }
        public hdr_aec_dataClass hdr_aec_data;
	    protected Parameter m_parameter = null;
        public mod_lrme10_hdr_aec_dataTypeClass(Parameter parameter=null)
        {
            if (parameter != null)
            {
                Initialize(parameter);
            }
        }

        #region Properties
        public Parameter Parameter
        {
            get { return m_parameter; }
            set { Initialize(value); }
        }

        public event EventHandler Modified;

        private void Initialize(Parameter parameter)
        {
            if (m_parameter != null)
            {
                m_parameter.Modified -= new EventHandler(HeaderObject_Modified);
            }

            m_parameter = parameter;

            #region Initialize Parameters
            // The trigger and data wrappers are public fields created again on each Initialize. A
            // null Find result is passed to their constructors as it is, and hdr_aec_dataClass
            // then stays unbound.
            hdr_aec_trigger = new ispglobalelements.trigger_pt_type_aec_hdrClass(m_parameter.Find("hdr_aec_trigger"));
            hdr_aec_data = new hdr_aec_dataClass(m_parameter.Find("hdr_aec_data"));
            #endregion

            m_parameter.Modified += new EventHandler(HeaderObject_Modified);
        }
        #endregion

        void HeaderObject_Modified(object sender, EventArgs e)
        {
            if (Modified != null)
            {
                Modified(this, new EventArgs());
            }
        }

    }
}
