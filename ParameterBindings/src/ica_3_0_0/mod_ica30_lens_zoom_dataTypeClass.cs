/*
 * Binds one lens-zoom entry as two parts, a trigger wrapper and a data wrapper, both found with
 * Find and rebuilt on every bind. The nested data class keeps a list of aec entry wrappers matched
 * to an array-like child node. It does this by writing the node's count, insertions and removals
 * first and then adjusting the list to what the node then holds. Each level re-raises only its own
 * node's Modified, with the wrapper as sender.
 */
namespace ica_3_0_0
{
    using ispglobalelements;
    
    
    public class mod_ica30_lens_zoom_dataTypeClass
    {
        /// <summary>
        /// This field and the one below are recreated on each bind, so references held from before
        /// a rebind keep pointing at the old objects.
        /// </summary>
        public ispglobalelements.trigger_pt_typeClass lens_zoom_trigger;

        public mod_ica30_lens_zoom_dataTypeClass.lens_zoom_dataClass lens_zoom_data;

        protected RalnoZa.Parameter m_parameter;
        
        public mod_ica30_lens_zoom_dataTypeClass(RalnoZa.Parameter parameter=null)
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
        
        /// <summary>
        /// Unhooks the previous node before hooking the new one, so only one node feeds this
        /// wrapper's event. A null argument fails at the subscription.
        /// </summary>
        private void Initialize(RalnoZa.Parameter parameter)
        {
            if((m_parameter != null))
            {
                m_parameter.Modified -= new System.EventHandler(this.HeaderObject_Modified);
            }
            m_parameter = parameter;
            this.lens_zoom_trigger = new ispglobalelements.trigger_pt_typeClass(m_parameter.Find("lens_zoom_trigger"));
            this.lens_zoom_data = new mod_ica30_lens_zoom_dataTypeClass.lens_zoom_dataClass(m_parameter.Find("lens_zoom_data"));
            m_parameter.Modified += new System.EventHandler(this.HeaderObject_Modified);
        }
        
        private void HeaderObject_Modified(object sender, System.EventArgs e)
        {
            if((this.Modified != null))
            {
                this.Modified(this, new System.EventArgs());
            }
        }
        
        /// <summary>
        /// Wraps the zoom entry's data node, whose content is the array of aec entries.
        /// </summary>
        public class lens_zoom_dataClass
        {
            protected RalnoZa.Parameter m_parameter;
            
            /// <summary>
            /// One wrapper per aec element, index for index with the node. Changes made directly on
            /// the node show up only after the next bind.
            /// </summary>
            private System.Collections.Generic.List<mod_ica30_aec_dataTypeClass> mod_ica30_aec_dataList;
            
            public lens_zoom_dataClass(RalnoZa.Parameter parameter=null)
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
                this.mod_ica30_aec_dataList = new System.Collections.Generic.List<mod_ica30_aec_dataTypeClass>();
                // An absent child node counts as zero entries; setting the count below indexes that
                // child, so it is only done when the child exists.
                if (m_parameter.Find("mod_ica30_aec_data") != null)
                    this.mod_ica30_aec_dataCount = (uint)m_parameter.Find("mod_ica30_aec_data").Count;
                m_parameter.Modified += new System.EventHandler(this.HeaderObject_Modified);
            }
            
            private void HeaderObject_Modified(object sender, System.EventArgs e)
            {
                if((this.Modified != null))
                {
                    this.Modified(this, new System.EventArgs());
                }
            }
            
            public uint mod_ica30_aec_dataCount
            {
                get
                {
                    return ((uint)(this.mod_ica30_aec_dataList.Count));
                }
                set
                {
                    // For example, setting 3 on an empty list makes the node hold 3 elements,
                    // after which wrappers for indices 0, 1 and 2 are appended. The unchecked
                    // uint-to-int cast turns values above int.MaxValue negative.
                    RalnoZa.Parameter mod_ica30_aec_dataParameter = m_parameter["mod_ica30_aec_data"];
                    mod_ica30_aec_dataParameter.Count = ((int)(value));
                    while ((this.mod_ica30_aec_dataList.Count > mod_ica30_aec_dataParameter.Count))
                    {
                        this.mod_ica30_aec_dataList.RemoveAt((this.mod_ica30_aec_dataList.Count - 1));
                    }
                    while ((this.mod_ica30_aec_dataList.Count < mod_ica30_aec_dataParameter.Count))
                    {
                        this.mod_ica30_aec_dataList.Add(new mod_ica30_aec_dataTypeClass(mod_ica30_aec_dataParameter[this.mod_ica30_aec_dataList.Count]));
                    }
                }
            }
            
            /// <summary>
            /// Copies the list into a new array on each call, so resizing the array has no effect
            /// on the list.
            /// </summary>
            public mod_ica30_aec_dataTypeClass[] mod_ica30_aec_data
            {
                get
                {
                    return this.mod_ica30_aec_dataList.ToArray();
                }
            }
            
            /// <summary>
            /// The node insert runs first, and the list then gets a wrapper for the node element
            /// now at that index. If the node insert throws, the list stays as it was.
            /// </summary>
            public void mod_ica30_aec_dataInsert(int index)
            {
                RalnoZa.Parameter mod_ica30_aec_dataParameter = m_parameter["mod_ica30_aec_data"];
                mod_ica30_aec_dataParameter.Insert(index);
                this.mod_ica30_aec_dataList.Insert(index, new mod_ica30_aec_dataTypeClass(mod_ica30_aec_dataParameter[index]));
            }
            
            /// <summary>
            /// Node first, then list, so a node rejection of the index leaves the list unchanged.
            /// </summary>
            public void mod_ica30_aec_dataRemoveAt(int index)
            {
                m_parameter["mod_ica30_aec_data"].RemoveAt(index);
                this.mod_ica30_aec_dataList.RemoveAt(index);
            }
        }
    }
}
