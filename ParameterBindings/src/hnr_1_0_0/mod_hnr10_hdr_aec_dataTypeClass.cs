using System;
using System.Collections.Generic;
using RalnoZa;

namespace hnr_1_0_0
{
    /// <summary>
    /// An entry keyed by a high-dynamic-range exposure trigger, holding a list of
    /// exposure-triggered region entries.
    /// </summary>
    public class mod_hnr10_hdr_aec_dataTypeClass
    {
        public ispglobalelements.trigger_pt_type_aec_hdrClass hdr_aec_trigger;
        public mod_hnr10_hdr_aec_dataTypeClass.hdr_aec_dataClass hdr_aec_data;
        /// <summary>
        /// Constructor to initialize the members.
        /// </summary>
        /// <param name="parameter">Type of ParameterList</param>
        public mod_hnr10_hdr_aec_dataTypeClass(RalnoZa.Parameter parameter = null)
        {
            m_parameter = null;
            if (parameter != null)
            {
                Initialize(parameter);
            }
        }
        /// <summary>
        /// Type of ParameterList 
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
        /// VoidDelegate to handle the changes.
        /// </summary>
        public event EventHandler Modified;
        /// <summary>
        /// Initializes the members with the given parameter.
        /// </summary>
        /// <param name="parameter">Type of ParameterList</param>
        private void Initialize(RalnoZa.Parameter parameter)
        {
            if (m_parameter != null)
            {
                m_parameter.Modified -= new System.EventHandler(this.HeaderObject_Modified);
            }
            // The swap comes after the detach above. The two children are then rebuilt against the
            // new node before subscribing.
            m_parameter = parameter;
            hdr_aec_trigger = new ispglobalelements.trigger_pt_type_aec_hdrClass(m_parameter.Find("hdr_aec_trigger"));
            hdr_aec_data = new mod_hnr10_hdr_aec_dataTypeClass.hdr_aec_dataClass(m_parameter.Find("hdr_aec_data"));
            m_parameter.Modified += new System.EventHandler(this.HeaderObject_Modified);
        }
        /// <summary>
        /// Method to fire Vvent whenever there is any modification.
        /// </summary>
        /// <param name="sender">Type of Object</param>
        /// <param name="e">Event</param>
        private void HeaderObject_Modified(object sender, EventArgs e)
        {
            if (Modified != null)
            {
                Modified(this, new System.EventArgs());
            }
        }
        /// <summary>
        /// Keeps a list of typed wrappers in step with the repeated child node mod_hnr10_aec_data.
        /// Resizing, Insert and RemoveAt change the node first, then the list, so positions in both
        /// stay aligned.
        /// </summary>
        public class hdr_aec_dataClass
        {
            private List<mod_hnr10_aec_dataTypeClass> mod_hnr10_aec_dataList;
            /// <summary>
            /// Constructor to initialize the members.
            /// </summary>
            /// <param name="parameter">Type of ParameterList</param>
            public hdr_aec_dataClass(RalnoZa.Parameter parameter = null)
            {
                m_parameter = null;
                if (parameter != null)
                {
                    Initialize(parameter);
                }
            }
            /// <summary>
            /// Type of ParameterList 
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
            /// VoidDelegate to handle the changes.
            /// </summary>
            public event EventHandler Modified;
            /// <summary>
            /// Initializes the members with the given parameter.
            /// </summary>
            /// <param name="parameter">Type of ParameterList</param>
            private void Initialize(RalnoZa.Parameter parameter)
            {
                if (m_parameter != null)
                {
                    m_parameter.Modified -= new System.EventHandler(this.HeaderObject_Modified);
                }
                m_parameter = parameter;
                // The list must exist before the count assignment below, because the Count setter
                // reads and fills it.
                mod_hnr10_aec_dataList = new List<mod_hnr10_aec_dataTypeClass>();
                // Going through the setter builds one wrapper per existing item and writes the same
                // count back to the node. Example: a node with 3 items gives wrappers for items 0,
                // 1 and 2. The setter uses the indexer, not Find, so it is only used when the named
                // child exists.
                if (m_parameter.Find("mod_hnr10_aec_data") != null) mod_hnr10_aec_dataCount = (uint)m_parameter.Find("mod_hnr10_aec_data").Count;
                // Subscribed after the fill, so the count write-back above is not relayed to
                // listeners.
                m_parameter.Modified += new System.EventHandler(this.HeaderObject_Modified);
            }
            /// <summary>
            /// Method to fire Vvent whenever there is any modification.
            /// </summary>
            /// <param name="sender">Type of Object</param>
            /// <param name="e">Event</param>
            private void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (Modified != null)
                {
                    Modified(this, new System.EventArgs());
                }
            }
            protected RalnoZa.Parameter m_parameter;
            /// <summary>
            /// The getter reports the wrapper list, not the node. Both agree only while changes go
            /// through this class.
            /// </summary>
            public uint mod_hnr10_aec_dataCount
            {
                get
                {
                    return (uint)mod_hnr10_aec_dataList.Count;
                }
                set
                {
                    RalnoZa.Parameter mod_hnr10_aec_dataListParameter = m_parameter["mod_hnr10_aec_data"];
                    // The node is resized first; the list is then matched to the node's resulting
                    // Count, not to value.
                    mod_hnr10_aec_dataListParameter.Count = (int)value;
                    // Shrinking drops wrappers from the end. Example: going from 5 to 2 removes
                    // wrappers 4, 3 and 2, and keeps 0 and 1 unchanged.
                    while (mod_hnr10_aec_dataList.Count > mod_hnr10_aec_dataListParameter.Count)
                    {
                        mod_hnr10_aec_dataList.RemoveAt(mod_hnr10_aec_dataList.Count - 1);
                    }
                    // Growing keeps the existing wrappers and wraps only the new items. Example:
                    // going from 2 to 5 wraps node items 2, 3 and 4.
                    while (mod_hnr10_aec_dataList.Count < mod_hnr10_aec_dataListParameter.Count)
                    {
                        mod_hnr10_aec_dataList.Add(new mod_hnr10_aec_dataTypeClass(mod_hnr10_aec_dataListParameter[mod_hnr10_aec_dataList.Count]));
                    }
                }
            }
            /// <summary>
            /// Returns a new array on each call. Reordering or replacing its elements leaves the
            /// list untouched, but the elements are the same wrapper objects.
            /// </summary>
            public mod_hnr10_aec_dataTypeClass[] mod_hnr10_aec_data
            {
                get
                {
                    return mod_hnr10_aec_dataList.ToArray();
                }
            }
            /// <summary>
            /// Inserts the given count of parameter at the given index.
            /// </summary>
            /// <param name="index">Type of int to get the index</param>
            public void mod_hnr10_aec_dataInsert(int index)
            {
                RalnoZa.Parameter mod_hnr10_aec_dataListParameter = m_parameter["mod_hnr10_aec_data"];
                mod_hnr10_aec_dataListParameter.Insert(index);
                mod_hnr10_aec_dataList.Insert(index, new mod_hnr10_aec_dataTypeClass(mod_hnr10_aec_dataListParameter[index]));
            }
            /// <summary>
            /// RemoveAt the given count of parameter at the given index.
            /// </summary>
            /// <param name="index">Type of int to get the index</param>
            public void mod_hnr10_aec_dataRemoveAt(int index)
            {
                m_parameter["mod_hnr10_aec_data"].RemoveAt(index);
                mod_hnr10_aec_dataList.RemoveAt(index);
            }
        }
        /// <summary>
        /// The node this entry's children are found in. It is null until a non-null node has been
        /// given.
        /// </summary>
        protected RalnoZa.Parameter m_parameter;
    }
}
