/*
 * Binds one lens-position entry of the core list as two parts, a trigger wrapper and a data
 * wrapper. Both parts are found by name with Find and rebuilt every time a node is bound. The
 * nested data class keeps a resizable list of lens-zoom entry wrappers in step with an array-like
 * child node, through its count setter and its insert and remove methods. Each level forwards only
 * the Modified event of the node it is bound to.
 */
namespace ica_3_0_0
{
    using ispglobalelements;
    
    
    public class mod_ica30_lens_posn_dataTypeClass
    {
        /// <summary>
        /// This field and the one below are replaced on every bind, so references taken before
        /// Parameter is reassigned still point at the old objects.
        /// </summary>
        public ispglobalelements.trigger_pt_typeClass lens_posn_trigger;

        public mod_ica30_lens_posn_dataTypeClass.lens_posn_dataClass lens_posn_data;

        protected RalnoZa.Parameter m_parameter;
        
        public mod_ica30_lens_posn_dataTypeClass(RalnoZa.Parameter parameter=null)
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
        /// Both parts are looked up with Find, so a missing part produces an unbound wrapper rather
        /// than an exception here. The handler is moved from the old node to the new one, and the
        /// argument must not be null.
        /// </summary>
        private void Initialize(RalnoZa.Parameter parameter)
        {
            if((m_parameter != null))
            {
                m_parameter.Modified -= new System.EventHandler(this.HeaderObject_Modified);
            }
            m_parameter = parameter;
            this.lens_posn_trigger = new ispglobalelements.trigger_pt_typeClass(m_parameter.Find("lens_posn_trigger"));
            this.lens_posn_data = new mod_ica30_lens_posn_dataTypeClass.lens_posn_dataClass(m_parameter.Find("lens_posn_data"));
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
        /// Wraps the entry's data node, whose only content is the array of zoom entries.
        /// </summary>
        public class lens_posn_dataClass
        {
            protected RalnoZa.Parameter m_parameter;
            
            /// <summary>
            /// One wrapper per element of the zoom child node, in node order. It is changed only by
            /// the members below and by Initialize.
            /// </summary>
            private System.Collections.Generic.List<mod_ica30_lens_zoom_dataTypeClass> mod_ica30_lens_zoom_dataList;
            
            public lens_posn_dataClass(RalnoZa.Parameter parameter=null)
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
                // The list is emptied and refilled on each bind. The refill happens only when the
                // zoom child exists, by assigning its current count through the setter.
                this.mod_ica30_lens_zoom_dataList = new System.Collections.Generic.List<mod_ica30_lens_zoom_dataTypeClass>();
                if (m_parameter.Find("mod_ica30_lens_zoom_data") != null)
                    this.mod_ica30_lens_zoom_dataCount = (uint)m_parameter.Find("mod_ica30_lens_zoom_data").Count;
                m_parameter.Modified += new System.EventHandler(this.HeaderObject_Modified);
            }
            
            private void HeaderObject_Modified(object sender, System.EventArgs e)
            {
                if((this.Modified != null))
                {
                    this.Modified(this, new System.EventArgs());
                }
            }
            
            public uint mod_ica30_lens_zoom_dataCount
            {
                get
                {
                    return ((uint)(this.mod_ica30_lens_zoom_dataList.Count));
                }
                // The node count is written first and then read back, so the list ends at whatever
                // count the node settles on. For example, setting 2 on a list of 4 removes entries
                // 3 and 2 from the end, and setting 6 then adds wrappers for indices 2 through 5.
                set
                {
                    RalnoZa.Parameter mod_ica30_lens_zoom_dataParameter = m_parameter["mod_ica30_lens_zoom_data"];
                    mod_ica30_lens_zoom_dataParameter.Count = ((int)(value));
                    while ((this.mod_ica30_lens_zoom_dataList.Count > mod_ica30_lens_zoom_dataParameter.Count))
                    {
                        this.mod_ica30_lens_zoom_dataList.RemoveAt((this.mod_ica30_lens_zoom_dataList.Count - 1));
                    }
                    while ((this.mod_ica30_lens_zoom_dataList.Count < mod_ica30_lens_zoom_dataParameter.Count))
                    {
                        this.mod_ica30_lens_zoom_dataList.Add(new mod_ica30_lens_zoom_dataTypeClass(mod_ica30_lens_zoom_dataParameter[this.mod_ica30_lens_zoom_dataList.Count]));
                    }
                }
            }
            
            /// <summary>
            /// A fresh array copy on each call, holding the same wrapper objects as the list.
            /// </summary>
            public mod_ica30_lens_zoom_dataTypeClass[] mod_ica30_lens_zoom_data
            {
                get
                {
                    return this.mod_ica30_lens_zoom_dataList.ToArray();
                }
            }
            
            /// <summary>
            /// The node is changed before the list, and the new wrapper wraps whatever the node
            /// holds at that index afterwards. The index has to be valid for both the node and the
            /// list.
            /// </summary>
            public void mod_ica30_lens_zoom_dataInsert(int index)
            {
                RalnoZa.Parameter mod_ica30_lens_zoom_dataParameter = m_parameter["mod_ica30_lens_zoom_data"];
                mod_ica30_lens_zoom_dataParameter.Insert(index);
                this.mod_ica30_lens_zoom_dataList.Insert(index, new mod_ica30_lens_zoom_dataTypeClass(mod_ica30_lens_zoom_dataParameter[index]));
            }
            
            /// <summary>
            /// Removes the node element before the list entry. An index the node rejects throws
            /// before the list is touched.
            /// </summary>
            public void mod_ica30_lens_zoom_dataRemoveAt(int index)
            {
                m_parameter["mod_ica30_lens_zoom_data"].RemoveAt(index);
                this.mod_ica30_lens_zoom_dataList.RemoveAt(index);
            }
        }
    }
}
