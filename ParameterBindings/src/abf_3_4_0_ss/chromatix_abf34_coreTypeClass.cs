/*
 * Wraps the chromatix_abf34_coreType node, whose mod_abf34_custom_aec2_data child is a resizable
 * array. A private list holds one mod_abf34_custom_aec2_dataTypeClass wrapper per element. The
 * count setter, Insert and RemoveAt keep that list in step with the Parameter array, each changing
 * the Parameter first and the list second. Binding and Modified forwarding use the same detach,
 * rebuild, attach order as the other wrappers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RalnoZa;

namespace abf_3_4_0_ss {
    ///<summary>
    ///chromatix_abf34_coreType
    ///</summary>
    public class chromatix_abf34_coreTypeClass
    {
        #region Public/Protected Properties

        protected RalnoZa.Parameter m_parameter;
        /// <summary>
        /// Null until Initialize runs, so on an unbound wrapper the count, array and edit members
        /// all throw NullReferenceException.
        /// </summary>
        private List<mod_abf34_custom_aec2_dataTypeClass> mod_abf34_custom_aec2_dataList;

        #endregion

        #region Public/Protected Methods

        ///<summary>
        ///chromatix_abf34_coreType
        ///</summary>
        ///<param name="parameter">chromatix_abf34_coreType</param>
        public chromatix_abf34_coreTypeClass(RalnoZa.Parameter parameter = null)
        {
            m_parameter = null;
            if (parameter != null)
            {
                Initialize(parameter);
            }
        }

        ///<summary>
        ///HeaderObject
        ///<br />Encapsulated Parameter for chromatix_abf34_coreType
        ///</summary>
        public Parameter Parameter
        {
            get { return m_parameter; }
            set { Initialize(value); }
        }

        public event System.EventHandler Modified;

        #endregion

        #region Private Methods

        private void Initialize(RalnoZa.Parameter parameter)
        {
            if (m_parameter != null)
            {
                m_parameter.Modified -= HeaderObject_Modified;
            }
            m_parameter = parameter;
            mod_abf34_custom_aec2_dataList = new List<mod_abf34_custom_aec2_dataTypeClass>();
            // Assigning the count through its own setter fills the fresh list with one wrapper per
            // existing element, while the Parameter's Count is set to the value it already has; if
            // the node is absent the list stays empty and the count reads 0.
            if (m_parameter.Find("mod_abf34_custom_aec2_data") != null) mod_abf34_custom_aec2_dataCount = (uint)m_parameter.Find("mod_abf34_custom_aec2_data").Count;

            m_parameter.Modified += new EventHandler(HeaderObject_Modified);
        }

        private void HeaderObject_Modified(object sender, EventArgs e)
        {
            if (Modified != null)
            {
                Modified(this, new EventArgs());
            }
        }

        #endregion

        #region Node Properties

        ///<summary>
        ///chromatix_abf34_coreType/mod_abf34_custom_aec2_data
        ///</summary>
        public uint mod_abf34_custom_aec2_dataCount
        {
            // Reads the list, not the Parameter, so element changes made directly on the Parameter
            // are not seen until it is rebound.
            get { return (uint)mod_abf34_custom_aec2_dataList.Count; }
            set
            {
                Parameter mod_abf34_custom_aec2_dataParameter = m_parameter["mod_abf34_custom_aec2_data"];
                mod_abf34_custom_aec2_dataParameter.Count = (int)value;
                // Example: with 2 wrappers and value 4, the Parameter is resized to 4 and wrappers
                // for elements 2 and 3 are appended; with value 1, the last wrapper is dropped,
                // leaving only element 0's wrapper.
                while (mod_abf34_custom_aec2_dataList.Count > value)
                {
                    mod_abf34_custom_aec2_dataList.RemoveAt(mod_abf34_custom_aec2_dataList.Count - 1);
                }
                while (mod_abf34_custom_aec2_dataList.Count < value)
                {
                    mod_abf34_custom_aec2_dataList.Add(new mod_abf34_custom_aec2_dataTypeClass(mod_abf34_custom_aec2_dataParameter[mod_abf34_custom_aec2_dataList.Count]));
                }
            }
        }

        ///<summary>
        ///chromatix_abf34_coreType/mod_abf34_custom_aec2_data
        ///</summary>
        public mod_abf34_custom_aec2_dataTypeClass[] mod_abf34_custom_aec2_data
        {
            // ToArray returns a new array on each call, so replacing entries in it does not change
            // the list, though the wrappers inside are the same objects.
            get { return mod_abf34_custom_aec2_dataList.ToArray(); }
        }

        ///<summary>
        ///chromatix_abf34_coreType/mod_abf34_custom_aec2_data
        ///<br />
        ///Inserts a new mod_abf34_custom_aec2_data at the given index
        ///</summary>
        public void mod_abf34_custom_aec2_dataInsert(int index)
        {
            Parameter mod_abf34_custom_aec2_dataParameter = m_parameter["mod_abf34_custom_aec2_data"];
            mod_abf34_custom_aec2_dataParameter.Insert(index);
            mod_abf34_custom_aec2_dataList.Insert(index, new mod_abf34_custom_aec2_dataTypeClass(mod_abf34_custom_aec2_dataParameter[index]));
        }

        ///<summary>
        ///chromatix_abf34_coreType/mod_abf34_custom_aec2_data
        ///<br />
        ///Removes the a mod_abf34_custom_aec2_data at the given index
        ///</summary>
        public void mod_abf34_custom_aec2_dataRemoveAt(int index)
        {
            // The Parameter is edited before the list, so if its RemoveAt throws for a bad index,
            // the list is left untouched and both stay the same length.
            m_parameter["mod_abf34_custom_aec2_data"].RemoveAt(index);
            mod_abf34_custom_aec2_dataList.RemoveAt(index);
        }

        #endregion
    }

}
