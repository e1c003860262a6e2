/*
 * Keeps a list of lens-position entry wrappers in step with one array-like child node. Initialize
 * rebuilds the list from the child's current element count by going through the count setter.
 * After that, the count setter, insert and remove change the node first and then mirror the change
 * in the list. Only these members update the list, so edits made directly on the node are not seen
 * until the next bind.
 */
namespace ica_3_0_0
{
    using ispglobalelements;
    
    
    public class chromatix_ica30_coreTypeClass
    {
        protected RalnoZa.Parameter m_parameter;
        
        /// <summary>
        /// Holds one wrapper per element of the child node, in the same order as the node.
        /// </summary>
        private System.Collections.Generic.List<mod_ica30_lens_posn_dataTypeClass> mod_ica30_lens_posn_dataList;
        
        public chromatix_ica30_coreTypeClass(RalnoZa.Parameter parameter=null)
        {
            m_parameter = null;
            if((parameter != null))
            {
                this.Initialize(parameter);
            }
        }
        
        public RalnoZa.Parameter Parameter
        {
            get
            {
                return m_parameter;
            }
            set
            {
                this.Initialize(value);
            }
        }
        
        public event System.EventHandler Modified;
        
        private void Initialize(RalnoZa.Parameter parameter)
        {
            if((m_parameter != null))
            {
                m_parameter.Modified -= new System.EventHandler(this.HeaderObject_Modified);
            }
            m_parameter = parameter;
            // The list starts empty on each bind. When the child exists, its own count is assigned
            // through the setter below, which writes the same count back and creates one wrapper
            // per element. For example, three elements give wrappers for indices 0, 1 and 2.
            this.mod_ica30_lens_posn_dataList = new System.Collections.Generic.List<mod_ica30_lens_posn_dataTypeClass>();
            if (m_parameter.Find("mod_ica30_lens_posn_data") != null)
                this.mod_ica30_lens_posn_dataCount = (uint)m_parameter.Find("mod_ica30_lens_posn_data").Count;
            m_parameter.Modified += new System.EventHandler(this.HeaderObject_Modified);
        }
        
        private void HeaderObject_Modified(object sender, System.EventArgs e)
        {
            if((this.Modified != null))
            {
                this.Modified(this, new System.EventArgs());
            }
        }
        
        public uint mod_ica30_lens_posn_dataCount
        {
            get
            {
                return ((uint)(this.mod_ica30_lens_posn_dataList.Count));
            }
            // The node's count is set first and then read back, and the list is trimmed from the
            // end or extended until it matches what the node reports. For example, going from 3 to
            // 5 adds wrappers for indices 3 and 4, and going from 3 to 1 drops entries 2 and 1.
            // The uint is cast to int, which is unchecked by default, so values above int.MaxValue
            // turn negative.
            set
            {
                RalnoZa.Parameter mod_ica30_lens_posn_dataParameter = m_parameter["mod_ica30_lens_posn_data"];
                mod_ica30_lens_posn_dataParameter.Count = ((int)(value));
                while ((this.mod_ica30_lens_posn_dataList.Count > mod_ica30_lens_posn_dataParameter.Count))
                {
                    this.mod_ica30_lens_posn_dataList.RemoveAt((this.mod_ica30_lens_posn_dataList.Count - 1));
                }
                while ((this.mod_ica30_lens_posn_dataList.Count < mod_ica30_lens_posn_dataParameter.Count))
                {
                    this.mod_ica30_lens_posn_dataList.Add(new mod_ica30_lens_posn_dataTypeClass(mod_ica30_lens_posn_dataParameter[this.mod_ica30_lens_posn_dataList.Count]));
                }
            }
        }
        
        /// <summary>
        /// Returns a copy of the list, so changing the array does not change the list. The elements
        /// are still the same wrapper objects.
        /// </summary>
        public mod_ica30_lens_posn_dataTypeClass[] mod_ica30_lens_posn_data
        {
            get
            {
                return this.mod_ica30_lens_posn_dataList.ToArray();
            }
        }
        
        /// <summary>
        /// Inserts into the node first, then wraps the node's element at that index and inserts the
        /// wrapper at the same list position, which keeps the list aligned with the node's order.
        /// If the node insert throws, the list is left untouched.
        /// </summary>
        public void mod_ica30_lens_posn_dataInsert(int index)
        {
            RalnoZa.Parameter mod_ica30_lens_posn_dataParameter = m_parameter["mod_ica30_lens_posn_data"];
            mod_ica30_lens_posn_dataParameter.Insert(index);
            this.mod_ica30_lens_posn_dataList.Insert(index, new mod_ica30_lens_posn_dataTypeClass(mod_ica30_lens_posn_dataParameter[index]));
        }
        
        /// <summary>
        /// Removes from the node first, so if the node rejects the index the exception leaves the
        /// list unchanged.
        /// </summary>
        public void mod_ica30_lens_posn_dataRemoveAt(int index)
        {
            m_parameter["mod_ica30_lens_posn_data"].RemoveAt(index);
            this.mod_ica30_lens_posn_dataList.RemoveAt(index);
        }
    }
}
