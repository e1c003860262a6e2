/*
 * Binds one mod_lrme10_pre_scale_ratio_data element, the item type of the core wrapper's array,
 * and pairs a trigger wrapper from ispglobalelements with a nested pre_scale_ratio_data wrapper.
 * The nested wrapper keeps a list of mod_lrme10_hdr_aec_data wrappers, one for each element of its
 * array child. Each Initialize constructs its own children, so the tree is built from the top
 * down: core, then pre-scale-ratio elements, then hdr aec elements, then aec data elements. Each
 * level forwards its node's Modified event as its own.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using RalnoZa;
using lrme_1_0_0;

namespace lrme_1_0_0
{
    public class mod_lrme10_pre_scale_ratio_dataTypeClass
    {
        public ispglobalelements.trigger_pt_typeClass pre_scale_ratio_trigger;
 public class pre_scale_ratio_dataClass
    {
        protected Parameter m_parameter = null;
        public pre_scale_ratio_dataClass(Parameter parameter=null)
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
        // Built again on every Initialize, so the list reflects the node bound last.
        mod_lrme10_hdr_aec_dataList = new List<mod_lrme10_hdr_aec_dataTypeClass>();
        // A missing array node gives a count of zero; the setter indexes that node, so it is only
        // used when the node is present.
        if (m_parameter.Find("mod_lrme10_hdr_aec_data") != null) mod_lrme10_hdr_aec_dataCount = (uint)m_parameter.Find("mod_lrme10_hdr_aec_data").Count;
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
        #region mod_lrme10_hdr_aec_dataArrayHelpers
        public uint mod_lrme10_hdr_aec_dataCount
        {
            get
            {
                return (uint)mod_lrme10_hdr_aec_dataList.Count;
            }
            // Applies the length to the node, then trims or extends the list to the node's
            // reported count, so the list follows whatever length the node ends up with. Example:
            // from one element, a value of 3 adds wrappers for elements 1 and 2, and each of them
            // builds its trigger and data wrappers.
            set
            {
                Parameter arrayParameter = m_parameter["mod_lrme10_hdr_aec_data"];

                arrayParameter.Count = (int)value;

                while (mod_lrme10_hdr_aec_dataList.Count > arrayParameter.Count)
                {
                    mod_lrme10_hdr_aec_dataList.RemoveAt(mod_lrme10_hdr_aec_dataList.Count - 1);
                }
                while (mod_lrme10_hdr_aec_dataList.Count < arrayParameter.Count)
                {
                    mod_lrme10_hdr_aec_dataList.Add(new mod_lrme10_hdr_aec_dataTypeClass(arrayParameter[mod_lrme10_hdr_aec_dataList.Count]));
                }
            }
        }

        /// <summary>
        /// Returns a new array copy on each call; the wrappers in it are shared with the list.
        /// </summary>
        public mod_lrme10_hdr_aec_dataTypeClass[] mod_lrme10_hdr_aec_data
        {
            get
            {
                return mod_lrme10_hdr_aec_dataList.ToArray();
            }
        }

        /// <summary>
        /// The node is changed first so that arrayParameter[index] is the inserted element the new
        /// wrapper binds to.
        /// </summary>
        public void mod_lrme10_hdr_aec_dataInsert(int index)
        {
            Parameter arrayParameter = m_parameter["mod_lrme10_hdr_aec_data"];
            arrayParameter.Insert(index);
            mod_lrme10_hdr_aec_dataList.Insert(index, new mod_lrme10_hdr_aec_dataTypeClass(arrayParameter[index]));
        }

        /// <summary>
        /// Removes from the node, then from the list, so both drop the same position.
        /// </summary>
        public void mod_lrme10_hdr_aec_dataRemoveAt(int index)
        {
            m_parameter["mod_lrme10_hdr_aec_data"].RemoveAt(index);
            mod_lrme10_hdr_aec_dataList.RemoveAt(index);
        }
        private List<mod_lrme10_hdr_aec_dataTypeClass> mod_lrme10_hdr_aec_dataList =null;
        #endregion
        #endregion
    }
        public pre_scale_ratio_dataClass pre_scale_ratio_data;
	    protected Parameter m_parameter = null;
        public mod_lrme10_pre_scale_ratio_dataTypeClass(Parameter parameter=null)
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
            // A null Find result reaches the constructors unchanged; pre_scale_ratio_dataClass
            // then skips Initialize and is left without a node or list.
            pre_scale_ratio_trigger = new ispglobalelements.trigger_pt_typeClass(m_parameter.Find("pre_scale_ratio_trigger"));
            pre_scale_ratio_data = new pre_scale_ratio_dataClass(m_parameter.Find("pre_scale_ratio_data"));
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
