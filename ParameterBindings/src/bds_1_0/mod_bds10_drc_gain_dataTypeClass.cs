/*
 * Binds a node whose drc_gain_data child holds a list of elements, each wrapped with the
 * mod_bds10_hdr_aec_dataTypeClass bindings. When bound, mod_bds10_drc_gain_dataTypeClass builds a
 * trigger wrapper and a drc_gain_dataClass from Find results, and it re-raises its node's Modified
 * event with itself as sender. drc_gain_dataClass keeps its list of element wrappers aligned with
 * the node's children, using the same count setter, Insert and RemoveAt scheme as
 * hdr_aec_dataClass.
 */
namespace bds_1_0
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Class representing type 'mod_bds10_drc_gain_dataType'
    /// </summary>
    public class mod_bds10_drc_gain_dataTypeClass
    {
        #region Propective Members

        /// <summary>
        /// drc_gain_trigger - 
        /// </summary>
        public ispglobalelements.trigger_pt_typeClass drc_gain_trigger;

        /// <summary>
        /// drc_gain_data - 
        /// </summary>
        public drc_gain_dataClass drc_gain_data;

        #endregion

        /// <summary>
        /// Constructor
        /// </summary>
        public mod_bds10_drc_gain_dataTypeClass(RalnoZa.Parameter parameter = null)
        {
            // Starts unbound. A null argument leaves both child fields null.
            m_parameter = null;

            if (parameter != null)
            {
                Initialize(parameter);
            }
        }

        /// <summary>
        /// Parameter
        /// </summary>
        public RalnoZa.Parameter Parameter 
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

        /// <summary>
        /// Event for modifications to Header
        /// </summary>
        public event EventHandler Modified;

		/// <summary>
		/// Parameter
		/// </summary>
		protected RalnoZa.Parameter m_parameter;

        /// <summary>
        /// Rebinding replaces both child wrappers and moves the Modified subscription from the old
        /// node to the new one.
        /// </summary>
        private void Initialize(RalnoZa.Parameter parameter)
        {
            if (m_parameter != null)
            {
                m_parameter.Modified -= HeaderObject_Modified;
            }

            m_parameter = parameter;

            // This trigger uses ispglobalelements.trigger_pt_typeClass, not one of the
            // AEC-specific trigger types.
            drc_gain_trigger = new ispglobalelements.trigger_pt_typeClass(m_parameter.Find("drc_gain_trigger"));

            // Constructing drc_gain_dataClass binds every element wrapper below it, so this single
            // call binds the nested hdr AEC data of each list element.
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

        #region type 'mod_bds10_drc_gain_dataType' members

        /// <summary>
        /// drc_gain_data - 
        /// </summary>
        public class drc_gain_dataClass
        {
            /// <summary>
            /// Constructor
            /// </summary>
            public drc_gain_dataClass(RalnoZa.Parameter parameter = null)
            {
                // With a null argument the list is never created, so the list members need a bound
                // node first.
                m_parameter = null;

                if (parameter != null)
                {
                    Initialize(parameter);
                }
            }

            /// <summary>
            /// Parameter
            /// </summary>
            public RalnoZa.Parameter Parameter 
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

            /// <summary>
            /// Event for modifications to Header
            /// </summary>
            public event EventHandler Modified;

            /// <summary>
            /// Parameter
            /// </summary>
            protected RalnoZa.Parameter m_parameter;

            #region Section members List

            /// <summary>
            /// Entry i wraps child i of the mod_bds10_hdr_aec_data node. The members below change
            /// the node and the list together, node first.
            /// </summary>
            private List<mod_bds10_hdr_aec_dataTypeClass> mod_bds10_hdr_aec_dataList;
            #endregion

            private void Initialize(RalnoZa.Parameter parameter)
            {
                if (m_parameter != null)
                {
                    m_parameter.Modified -= HeaderObject_Modified;
                }

                m_parameter = parameter;

                // The list is recreated on each rebind, before the count setter uses it.
                mod_bds10_hdr_aec_dataList = new List<mod_bds10_hdr_aec_dataTypeClass>();
                // A missing child list gives a count of zero, without going through the Count
                // setter, which indexes the child by name.
                if (m_parameter.Find("mod_bds10_hdr_aec_data") != null) mod_bds10_hdr_aec_dataCount = (uint)m_parameter.Find("mod_bds10_hdr_aec_data").Count;

                m_parameter.Modified += HeaderObject_Modified;
            }

            private void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (Modified != null)
                {
                    Modified(this, new EventArgs());
                }
            }

            #region Section members

            /// <summary>
            /// Number of entries for mod_bds10_hdr_aec_data.
            /// </summary>
            public uint mod_bds10_hdr_aec_dataCount
            {
                get
                {
                    // Counts list entries. Changes made to the node directly, outside this class,
                    // show up only after the next rebind.
                    return (uint)mod_bds10_hdr_aec_dataList.Count;
                }
                set
                {
                    RalnoZa.Parameter parameter = m_parameter["mod_bds10_hdr_aec_data"];

                    // The node is resized before the list is touched, and both loops compare
                    // against the count the node reports afterwards.
                    parameter.Count = (int)value;

                    // For example, with 3 wrappers and value 1, the wrappers at indices 2 and 1
                    // are removed, and wrapper 0 survives unchanged.
                    while (mod_bds10_hdr_aec_dataList.Count > parameter.Count)
                    {
                        mod_bds10_hdr_aec_dataList.RemoveAt(mod_bds10_hdr_aec_dataList.Count - 1);
                    }

                    while (mod_bds10_hdr_aec_dataList.Count < parameter.Count)
                    {
                        // Each new wrapper binds at once, building its own trigger and
                        // hdr_aec_data list, so raising the count binds a whole subtree for each
                        // added element.
                        mod_bds10_hdr_aec_dataList.Add(new mod_bds10_hdr_aec_dataTypeClass(parameter[mod_bds10_hdr_aec_dataList.Count]));
                    }
                }
            }

            /// <summary>
            /// mod_bds10_hdr_aec_data
            /// </summary>
            public mod_bds10_hdr_aec_dataTypeClass[] mod_bds10_hdr_aec_data
            {
                get 
                {
                    // Returns a copy. Later inserts or removals do not change an array that was
                    // already returned.
                    return mod_bds10_hdr_aec_dataList.ToArray();
                }
            }

            /// <summary>
            /// Inserts a new mod_bds10_hdr_aec_data at the specified index.
            /// </summary>
            public void mod_bds10_hdr_aec_dataInsert(int index)
            {
                RalnoZa.Parameter parameter = m_parameter["mod_bds10_hdr_aec_data"];

                // The node insertion must come first, so that parameter[index] is the new child
                // when its wrapper is built.
                parameter.Insert(index);

                mod_bds10_hdr_aec_dataList.Insert(index, new mod_bds10_hdr_aec_dataTypeClass(parameter[index]));
            }

            /// <summary>
            /// Removes the mod_bds10_hdr_aec_data at the specified index.
            /// </summary>
            public void mod_bds10_hdr_aec_dataRemoveAt(int index)
            {
                // Uses the same order as insertion, node first and then list, so an exception from
                // the node leaves the list unchanged.
                m_parameter["mod_bds10_hdr_aec_data"].RemoveAt(index);

                mod_bds10_hdr_aec_dataList.RemoveAt(index);
            }

            #endregion
        }
        #endregion
    }
}
