/*
 * Gives a typed view of a node whose content is a resizable sequence of
 * mod_shdr10_drc_gain_dataTypeClass wrappers, one for each element of the child
 * "mod_shdr10_drc_gain_data". Binding a node rebuilds the list from that child's current count.
 * The Count setter, Insert and RemoveAt change the tree child first and then the list the same
 * way, so that list position i wraps element i. The node's Modified event is raised again with
 * this object as sender.
 */
#pragma warning disable 1591
namespace shdr_1_0_0
{
    /// <summary>
    /// ////////////////////////////////////////////////////////////////////
    /// // 
    /// // chromatix_shdr10_core structure.
    /// // 
    /// //////////////////////////////////////////////////////////////////////
    /// 
    /// </summary>
    [System.Serializable()]
    public class chromatix_shdr10_coreTypeClass
    {
        /// <summary>
        /// Null until bound; every member except the constructor dereferences it.
        /// </summary>
        protected RalnoZa.Parameter m_parameter;

        /// <summary>
        /// Wrappers kept in the same order as the elements of the "mod_shdr10_drc_gain_data" child;
        /// each Initialize creates a new list.
        /// </summary>
        private System.Collections.Generic.List<shdr_1_0_0.mod_shdr10_drc_gain_dataTypeClass> mod_shdr10_drc_gain_dataList;

        /// <summary>
        /// Create a chromatix_shdr10_coreTypeClass.
        /// </summary>
        public chromatix_shdr10_coreTypeClass(RalnoZa.Parameter parameter=null)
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
        /// Needs a non-null node. The old handler is removed first so that a replaced node no
        /// longer raises this Modified and no handler is attached twice.
        /// </summary>
        private void Initialize(RalnoZa.Parameter parameter)
        {
            if (m_parameter != null)
                m_parameter.Modified -= new System.EventHandler(HeaderObject_Modified);
            m_parameter = parameter;
            mod_shdr10_drc_gain_dataList = new System.Collections.Generic.List<shdr_1_0_0.mod_shdr10_drc_gain_dataTypeClass>();
            // Fills the empty list through the Count setter. For example, a child with 6 elements
            // keeps its count of 6 and gets wrappers for indexes 0 to 5. A missing child leaves
            // the list empty.
            if (m_parameter.Find("mod_shdr10_drc_gain_data") != null) mod_shdr10_drc_gain_dataCount = (uint)m_parameter.Find("mod_shdr10_drc_gain_data").Count;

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
        /// mod_shdr10_drc_gain_dataCount.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public uint mod_shdr10_drc_gain_dataCount
        {
            get
            {
                // The wrapper list length, which matches the tree only while resizing goes through
                // this class.
                return (uint)this.mod_shdr10_drc_gain_dataList.Count;
            }
            set
            {
                RalnoZa.Parameter thisParameter = m_parameter["mod_shdr10_drc_gain_data"];

                // The tree child is resized first. Wrappers are then trimmed from the end or
                // appended for the new trailing elements, and existing ones are kept. For example,
                // 4 wrappers and a value of 2 remove the wrappers at positions 3 and 2.
                thisParameter.Count = (int)value;
                while (this.mod_shdr10_drc_gain_dataList.Count > thisParameter.Count) this.mod_shdr10_drc_gain_dataList.RemoveAt(this.mod_shdr10_drc_gain_dataList.Count - 1);
                while (this.mod_shdr10_drc_gain_dataList.Count < thisParameter.Count) this.mod_shdr10_drc_gain_dataList.Add(new shdr_1_0_0.mod_shdr10_drc_gain_dataTypeClass(thisParameter[this.mod_shdr10_drc_gain_dataList.Count]));
            }
        }

        /// <summary>
        /// mod_shdr10_drc_gain_data.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public shdr_1_0_0.mod_shdr10_drc_gain_dataTypeClass[] mod_shdr10_drc_gain_data
        {
            get
            {
                // A new array on each call that holds the same wrapper objects as the list.
                return this.mod_shdr10_drc_gain_dataList.ToArray();
            }
        }

        public void mod_shdr10_drc_gain_dataInsert(int index)
        {
            RalnoZa.Parameter thisParameter = m_parameter["mod_shdr10_drc_gain_data"];

            // The tree element is created first, because the new wrapper is bound to
            // thisParameter[index].
            thisParameter.Insert(index);
            this.mod_shdr10_drc_gain_dataList.Insert(index, new shdr_1_0_0.mod_shdr10_drc_gain_dataTypeClass(thisParameter[index]));
        }

        public void mod_shdr10_drc_gain_dataRemoveAt(int index)
        {
            // The same index is removed from both, so the remaining wrappers stay aligned with
            // their elements.
            m_parameter["mod_shdr10_drc_gain_data"].RemoveAt(index);
            this.mod_shdr10_drc_gain_dataList.RemoveAt(index);
        }

    }
}
