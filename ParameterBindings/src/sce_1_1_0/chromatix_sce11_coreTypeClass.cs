/*
 * Gives a typed view of a parameter tree node whose main content is a resizable sequence of
 * mod_sce11_aec_dataTypeClass wrappers, one for each element of the child named
 * "mod_sce11_aec_data". Passing a node to the constructor, or assigning Parameter, runs
 * Initialize, which moves the event subscription and rebuilds the wrapper list from the child's
 * current element count. The Count setter, Insert and RemoveAt each change the tree child first
 * and then make the same change to the list, so list position i keeps wrapping child element i.
 * Modified notifications of the bound node are raised again with this object as sender.
 */
#pragma warning disable 1591

namespace sce_1_1_0
{
    /// <summary>
    /// ////////////////////////////////////////////////////////////////////
    /// // 
    /// // chromatix_sce11_core structure.	
    /// // 
    /// //////////////////////////////////////////////////////////////////////
    /// 
    /// </summary>
    [System.Serializable()]
    public class chromatix_sce11_coreTypeClass
    {
        protected RalnoZa.Parameter m_parameter;

        /// <summary>
        /// Wrappers kept in step with the elements of the "mod_sce11_aec_data" child, in the same
        /// order; Initialize replaces this list with a new one.
        /// </summary>
        private System.Collections.Generic.List<sce_1_1_0.mod_sce11_aec_dataTypeClass> mod_sce11_aec_dataList;

        /// <summary>
        /// Create a chromatix_sce11_coreTypeClass.
        /// </summary>
        public chromatix_sce11_coreTypeClass(RalnoZa.Parameter parameter=null)
        {
            // Stays null when no node is passed, and every member except the constructor
            // dereferences it, so Parameter must be assigned before anything else is used.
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
        /// Needs a non-null node, because both Find and the subscription dereference it. Removing
        /// the handler from the previous node first means that node's later changes no longer raise
        /// this object's Modified, and assigning the same node twice does not attach the handler
        /// twice.
        /// </summary>
        private void Initialize(RalnoZa.Parameter parameter)
        {
            if (m_parameter != null)
                m_parameter.Modified -= new System.EventHandler(HeaderObject_Modified);
            m_parameter = parameter;
            mod_sce11_aec_dataList = new System.Collections.Generic.List<sce_1_1_0.mod_sce11_aec_dataTypeClass>();
            // Fills the new empty list through the Count setter. For example, a child holding 4
            // elements sets its count to 4, which leaves it unchanged, and appends wrappers for
            // indexes 0 to 3. If the child is absent, the list stays empty.
            if (m_parameter.Find("mod_sce11_aec_data") != null) mod_sce11_aec_dataCount = (uint)m_parameter.Find("mod_sce11_aec_data").Count;

            m_parameter.Modified += new System.EventHandler(HeaderObject_Modified);
        }

        /// <summary>
        /// Uses this wrapper as sender and a new empty EventArgs, so subscribers do not receive the
        /// underlying node. Nothing is raised when no handler is attached.
        /// </summary>
        private void HeaderObject_Modified(object sender, System.EventArgs e)
        {
            if (Modified != null)
                Modified(this, new System.EventArgs());
        }
        /// <summary>
        /// mod_sce11_aec_dataCount.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public uint mod_sce11_aec_dataCount
        {
            get
            {
                // Returns the wrapper list length. This matches the tree child's element count
                // only as long as resizing goes through this class.
                return (uint)this.mod_sce11_aec_dataList.Count;
            }
            set
            {
                RalnoZa.Parameter thisParameter = m_parameter["mod_sce11_aec_data"];

                // Resizes the tree child first, then trims wrappers from the end or appends
                // wrappers bound to the new trailing elements, keeping the existing ones. Both
                // loops compare against the count read back from the child. Example: with 3
                // wrappers, a value of 5 appends wrappers for elements 3 and 4; a value of 1
                // removes the wrappers at positions 2 and 1.
                thisParameter.Count = (int)value;
                while (this.mod_sce11_aec_dataList.Count > thisParameter.Count) this.mod_sce11_aec_dataList.RemoveAt(this.mod_sce11_aec_dataList.Count - 1);
                while (this.mod_sce11_aec_dataList.Count < thisParameter.Count) this.mod_sce11_aec_dataList.Add(new sce_1_1_0.mod_sce11_aec_dataTypeClass(thisParameter[this.mod_sce11_aec_dataList.Count]));
            }
        }

        /// <summary>
        /// mod_sce11_aec_data.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public sce_1_1_0.mod_sce11_aec_dataTypeClass[] mod_sce11_aec_data
        {
            get
            {
                // Builds a new array on each call. Reordering that array leaves the list alone,
                // but its entries are the same wrapper objects the list holds.
                return this.mod_sce11_aec_dataList.ToArray();
            }
        }

        public void mod_sce11_aec_dataInsert(int index)
        {
            RalnoZa.Parameter thisParameter = m_parameter["mod_sce11_aec_data"];

            // The tree element has to exist before a wrapper can be bound to thisParameter[index],
            // so the tree insert comes first.
            thisParameter.Insert(index);
            this.mod_sce11_aec_dataList.Insert(index, new sce_1_1_0.mod_sce11_aec_dataTypeClass(thisParameter[index]));
        }

        public void mod_sce11_aec_dataRemoveAt(int index)
        {
            // Both removals use the same index, so the wrappers that remain stay aligned with
            // their elements.
            m_parameter["mod_sce11_aec_data"].RemoveAt(index);
            this.mod_sce11_aec_dataList.RemoveAt(index);
        }

    }


}
#pragma warning restore 1591
