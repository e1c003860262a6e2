/*
 * Binds a node that pairs an AEC trigger with an aec_data section. aec_data holds a resizable list
 * of mod_sce11_cct_dataTypeClass wrappers that is kept in step with the "mod_sce11_cct_data"
 * child. The outer Initialize builds the trigger and the nested aec_dataClass from the children
 * found by name. The nested class's Count setter, Insert and RemoveAt change the tree child first
 * and the wrapper list second, so both keep the same order. Each class forwards its own node's
 * Modified event with itself as sender.
 */
#pragma warning disable 1591

namespace sce_1_1_0
{
    /// <summary>
    /// ////////////////////////////////////////////////////////////////////
    /// // mod_sce_v1_aec_data.h
    /// ////////////////////////////////////////////////////////////////////
    /// 
    /// </summary>
    [System.Serializable()]
    public class mod_sce11_aec_dataTypeClass
    {
        /// <summary>
        /// /////////////////// aec_data //////////////////////
        /// </summary>
        [System.Serializable()]
        public class aec_dataClass
        {
            /// <summary>
            /// Null until a node is bound; every member except the constructor relies on it.
            /// </summary>
            protected RalnoZa.Parameter m_parameter;

            /// <summary>
            /// Wrappers that are parallel to the elements of the "mod_sce11_cct_data" child; each
            /// Initialize creates a new list.
            /// </summary>
            private System.Collections.Generic.List<sce_1_1_0.mod_sce11_cct_dataTypeClass> mod_sce11_cct_dataList;

            /// <summary>
            /// Create a aec_dataClass.
            /// </summary>
            public aec_dataClass(RalnoZa.Parameter parameter=null)
            {
                m_parameter = null;

                if (parameter != null)
                    Initialize(parameter);
            }

            /// <summary>
            /// Get or set the entire parameter tree referenced by this type class.
            /// </summary>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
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
            /// <summary>For internal use only.</summary>
            [field:System.Xml.Serialization.XmlIgnoreAttribute()]
            public event System.EventHandler Modified;

            /// <summary>
            /// Needs a non-null node. Detaching from the old node first keeps a replaced node's
            /// changes from raising this Modified and avoids a duplicate handler.
            /// </summary>
            private void Initialize(RalnoZa.Parameter parameter)
            {
                if (m_parameter != null)
                    m_parameter.Modified -= new System.EventHandler(HeaderObject_Modified);
                m_parameter = parameter;
                mod_sce11_cct_dataList = new System.Collections.Generic.List<sce_1_1_0.mod_sce11_cct_dataTypeClass>();
                // Fills the fresh list through the Count setter. For example, 2 existing elements
                // give wrappers for indexes 0 and 1. With no such child, the list stays empty.
                if (m_parameter.Find("mod_sce11_cct_data") != null)
                    mod_sce11_cct_dataCount = (uint)m_parameter.Find("mod_sce11_cct_data").Count;

                m_parameter.Modified += new System.EventHandler(HeaderObject_Modified);
            }

            /// <summary>
            /// Uses this wrapper as sender; nothing is raised without subscribers.
            /// </summary>
            private void HeaderObject_Modified(object sender, System.EventArgs e)
            {
                if (Modified != null)
                    Modified(this, new System.EventArgs());
            }
            /// <summary>
            /// mod_sce11_cct_dataCount.
            /// </summary>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public uint mod_sce11_cct_dataCount
            {
                get
                {
                    // The wrapper list length, which tracks the tree only while changes go through
                    // this class.
                    return (uint)this.mod_sce11_cct_dataList.Count;
                }
                set
                {
                    RalnoZa.Parameter thisParameter = m_parameter["mod_sce11_cct_data"];

                    // Sets the tree child's count, then removes wrappers from the end or appends
                    // wrappers for the new trailing elements, leaving existing ones in place. For
                    // example, going from 1 wrapper to a value of 3 appends wrappers bound to
                    // elements 1 and 2.
                    thisParameter.Count = (int)value;
                    while (this.mod_sce11_cct_dataList.Count > thisParameter.Count) this.mod_sce11_cct_dataList.RemoveAt(this.mod_sce11_cct_dataList.Count - 1);
                    while (this.mod_sce11_cct_dataList.Count < thisParameter.Count) this.mod_sce11_cct_dataList.Add(new sce_1_1_0.mod_sce11_cct_dataTypeClass(thisParameter[this.mod_sce11_cct_dataList.Count]));
                }
            }

            /// <summary>
            /// mod_sce11_cct_data.
            /// </summary>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public sce_1_1_0.mod_sce11_cct_dataTypeClass[] mod_sce11_cct_data
            {
                get
                {
                    // Returns a new array on each call that holds the same wrapper objects as the
                    // list.
                    return this.mod_sce11_cct_dataList.ToArray();
                }
            }

            public void mod_sce11_cct_dataInsert(int index)
            {
                RalnoZa.Parameter thisParameter = m_parameter["mod_sce11_cct_data"];

                // The element is inserted into the tree before its wrapper is built, because the
                // wrapper is bound to thisParameter[index].
                thisParameter.Insert(index);
                this.mod_sce11_cct_dataList.Insert(index, new sce_1_1_0.mod_sce11_cct_dataTypeClass(thisParameter[index]));
            }

            public void mod_sce11_cct_dataRemoveAt(int index)
            {
                // Removing at the same index in both places keeps the later wrappers aligned with
                // their elements.
                m_parameter["mod_sce11_cct_data"].RemoveAt(index);
                this.mod_sce11_cct_dataList.RemoveAt(index);
            }

        }
        /// <summary>
        /// Replaced by each outer Initialize; references held elsewhere keep pointing at the
        /// wrapper of the previous node.
        /// </summary>
        public globalelements.trigger_pt_type_aecClass aec_trigger;
        /// <summary>
        /// When the "aec_data" child is missing, this wrapper is built without a node, and its list
        /// is never created. Its Parameter must be set before its count, array or insert members
        /// are used.
        /// </summary>
        public aec_dataClass aec_data;
        protected RalnoZa.Parameter m_parameter;


        /// <summary>
        /// Create a mod_sce11_aec_dataTypeClass.
        /// </summary>
        public mod_sce11_aec_dataTypeClass(RalnoZa.Parameter parameter=null)
        {
            // Null until a node is bound, which also leaves aec_trigger and aec_data null.
            m_parameter = null;

            if (parameter != null)
                Initialize(parameter);
        }

        /// <summary>
        /// Get or set the entire parameter tree referenced by this type class.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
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
        /// <summary>For internal use only.</summary>
        [field:System.Xml.Serialization.XmlIgnoreAttribute()]
        public event System.EventHandler Modified;

        /// <summary>
        /// Requires a non-null node. The old handler is removed before the children are rebuilt and
        /// the new handler is attached.
        /// </summary>
        private void Initialize(RalnoZa.Parameter parameter)
        {
            if (m_parameter != null)
                m_parameter.Modified -= new System.EventHandler(HeaderObject_Modified);
            m_parameter = parameter;

            aec_trigger = new globalelements.trigger_pt_type_aecClass(m_parameter.Find("aec_trigger"));
            aec_data = new aec_dataClass(m_parameter.Find("aec_data"));

            m_parameter.Modified += new System.EventHandler(HeaderObject_Modified);
        }

        /// <summary>
        /// Forwards only this node's Modified event. Changes raised by aec_trigger or aec_data
        /// wrappers are not relayed here.
        /// </summary>
        private void HeaderObject_Modified(object sender, System.EventArgs e)
        {
            if (Modified != null)
                Modified(this, new System.EventArgs());
        }
    }


}
#pragma warning restore 1591
