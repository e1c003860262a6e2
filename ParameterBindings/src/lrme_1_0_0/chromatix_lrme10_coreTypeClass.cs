/*
 * Binds the chromatix_lrme10_core node and keeps a list of pre-scale-ratio wrappers, one for each
 * element of its mod_lrme10_pre_scale_ratio_data array child. Initialize sizes the list from the
 * node's element count. The Count setter, Insert and RemoveAt change the node and the list
 * together, so for changes made through them, position i of the list wraps element i of the node.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using RalnoZa;
using lrme_1_0_0;

namespace lrme_1_0_0
{
    public class chromatix_lrme10_coreTypeClass
    {
	    protected Parameter m_parameter = null;
        public chromatix_lrme10_coreTypeClass(Parameter parameter=null)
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
        // The list is replaced on each Initialize, which drops wrappers bound to the old node; it
        // stays null if no node was ever given.
        mod_lrme10_pre_scale_ratio_dataList = new List<mod_lrme10_pre_scale_ratio_dataTypeClass>();
        // A missing array yields zero; the setter indexes the node and needs it to exist, so it is
        // skipped then.
        if (m_parameter.Find("mod_lrme10_pre_scale_ratio_data") != null) mod_lrme10_pre_scale_ratio_dataCount = (uint)m_parameter.Find("mod_lrme10_pre_scale_ratio_data").Count;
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
        #region mod_lrme10_pre_scale_ratio_dataArrayHelpers
        public uint mod_lrme10_pre_scale_ratio_dataCount
        {
            get
            {
                return (uint)mod_lrme10_pre_scale_ratio_dataList.Count;
            }
            // Writes the new length to the node, then trims or grows the list to the length the
            // node reports back. Example: with three wrappers and a value of 1, two are removed
            // from the end; with a value of 5, wrappers for elements 3 and 4 are added, each bound
            // to arrayParameter at the list's current count.
            set
            {
                Parameter arrayParameter = m_parameter["mod_lrme10_pre_scale_ratio_data"];

                arrayParameter.Count = (int)value;

                while (mod_lrme10_pre_scale_ratio_dataList.Count > arrayParameter.Count)
                {
                    mod_lrme10_pre_scale_ratio_dataList.RemoveAt(mod_lrme10_pre_scale_ratio_dataList.Count - 1);
                }
                while (mod_lrme10_pre_scale_ratio_dataList.Count < arrayParameter.Count)
                {
                    mod_lrme10_pre_scale_ratio_dataList.Add(new mod_lrme10_pre_scale_ratio_dataTypeClass(arrayParameter[mod_lrme10_pre_scale_ratio_dataList.Count]));
                }
            }
        }

        /// <summary>
        /// Returns a copy of the list as an array: resizing that array changes nothing here, but
        /// its elements are the same wrapper objects.
        /// </summary>
        public mod_lrme10_pre_scale_ratio_dataTypeClass[] mod_lrme10_pre_scale_ratio_data
        {
            get
            {
                return mod_lrme10_pre_scale_ratio_dataList.ToArray();
            }
        }

        /// <summary>
        /// The node gets the new element first because the wrapper is built on
        /// arrayParameter[index], which must already be the inserted element.
        /// </summary>
        public void mod_lrme10_pre_scale_ratio_dataInsert(int index)
        {
            Parameter arrayParameter = m_parameter["mod_lrme10_pre_scale_ratio_data"];
            arrayParameter.Insert(index);
            mod_lrme10_pre_scale_ratio_dataList.Insert(index, new mod_lrme10_pre_scale_ratio_dataTypeClass(arrayParameter[index]));
        }

        /// <summary>
        /// Removes from the node before the list; if the node call throws, the list is left as it
        /// was.
        /// </summary>
        public void mod_lrme10_pre_scale_ratio_dataRemoveAt(int index)
        {
            m_parameter["mod_lrme10_pre_scale_ratio_data"].RemoveAt(index);
            mod_lrme10_pre_scale_ratio_dataList.RemoveAt(index);
        }
        private List<mod_lrme10_pre_scale_ratio_dataTypeClass> mod_lrme10_pre_scale_ratio_dataList =null;
        #endregion
        #endregion
    }
}
