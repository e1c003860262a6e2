/*
 * Binds a RalnoZa.Parameter node to typed members. The outer class wraps the node's "aec_trigger"
 * and "aec_data" children. The nested aec_dataClass keeps one mod_tdl10_cct_dataTypeClass wrapper
 * for each element of its "mod_tdl10_cct_data" child. Initialize does the binding; it runs from
 * the constructor when the node is non-null, or from the Parameter setter, and rebuilds each child
 * wrapper from the new node. Each wrapper listens to its own node's Modified event and raises it
 * again as its own, with itself as sender.
 */
namespace tdl_1_0_0
{
    using System.ComponentModel;
    
    
    public class mod_tdl10_aec_dataTypeClass
    {
        public globalelements.trigger_pt_type_aecClass aec_trigger;
        
        public mod_tdl10_aec_dataTypeClass.aec_dataClass aec_data;
        
        protected RalnoZa.Parameter m_parameter;
        
        /// <summary>
        /// With a null argument the wrapper stays unbound: m_parameter and both public fields stay
        /// null until Parameter is assigned.
        /// </summary>
        public mod_tdl10_aec_dataTypeClass(RalnoZa.Parameter parameter = null)
        {
            this.m_parameter = null;
            if ((parameter != null))
            {
                this.Initialize(parameter);
            }
        }
        
        [Browsable(false)]
        public RalnoZa.Parameter Parameter
        {
            get
            {
                return this.m_parameter;
            }
            set
            {
                // Unlike the constructor, the setter does not skip null; Initialize dereferences
                // the value at once, so the setter needs a non-null node.
                this.Initialize(value);
            }
        }
        
        public event System.EventHandler Modified;
        
        private void Initialize(RalnoZa.Parameter parameter)
        {
            if ((this.m_parameter != null))
            {
                // Delegates compare by target and method, so this cancels the earlier += on the
                // old node. After a rebind, only the new node then feeds this wrapper's Modified.
                this.m_parameter.Modified -= new System.EventHandler(this.HeaderObject_Modified);
            }
            this.m_parameter = parameter;
            // Find's result is passed on as is. A missing child gives the child constructor null,
            // and aec_dataClass, for one, then stays unbound.
            this.aec_trigger = new globalelements.trigger_pt_type_aecClass(this.m_parameter.Find("aec_trigger"));
            this.aec_data = new aec_dataClass(this.m_parameter.Find("aec_data"));
            // The handler is attached last, so it is only in place once both children were built
            // without throwing.
            this.m_parameter.Modified += new System.EventHandler(this.HeaderObject_Modified);
        }
        
        private void HeaderObject_Modified(object sender, System.EventArgs e)
        {
            if ((this.Modified != null))
            {
                // The event is raised again with this wrapper as sender and new EventArgs. The
                // null check skips the call when nobody has subscribed.
                this.Modified(this, new System.EventArgs());
            }
        }
        
        public class aec_dataClass
        {
            protected RalnoZa.Parameter m_parameter;
            
            /// <summary>
            /// Holds one wrapper for each element of the "mod_tdl10_cct_data" child, in the same
            /// order, so list index i wraps element i.
            /// </summary>
            private System.Collections.Generic.List<mod_tdl10_cct_dataTypeClass> mod_tdl10_cct_dataList;

            public aec_dataClass(RalnoZa.Parameter parameter = null)
            {
                this.m_parameter = null;
                if ((parameter != null))
                {
                    this.Initialize(parameter);
                }
            }
            
            [Browsable(false)]
            public RalnoZa.Parameter Parameter
            {
                get
                {
                    return this.m_parameter;
                }
                set
                {
                    this.Initialize(value);
                }
            }
            
            public event System.EventHandler Modified;
            
            private void Initialize(RalnoZa.Parameter parameter)
            {
                if ((this.m_parameter != null))
                {
                    this.m_parameter.Modified -= new System.EventHandler(this.HeaderObject_Modified);
                }
                this.m_parameter = parameter;
                this.mod_tdl10_cct_dataList = new System.Collections.Generic.List<mod_tdl10_cct_dataTypeClass>();
                // Assigning the child's own count goes through the setter, which fills the new
                // empty list. For a child with 3 elements it writes Count = 3 back and appends
                // wrappers for elements 0, 1 and 2.
                if (this.m_parameter.Find("mod_tdl10_cct_data") != null) this.mod_tdl10_cct_dataCount = (uint)this.m_parameter.Find("mod_tdl10_cct_data").Count;
                this.m_parameter.Modified += new System.EventHandler(this.HeaderObject_Modified);
            }
            
            private void HeaderObject_Modified(object sender, System.EventArgs e)
            {
                if ((this.Modified != null))
                {
                    this.Modified(this, new System.EventArgs());
                }
            }
            
            public uint mod_tdl10_cct_dataCount
            {
                get
                {
                    // Returns the size of the wrapper list, not the node's size, so the two match
                    // only while changes go through this class.
                    return ((uint)(this.mod_tdl10_cct_dataList.Count));
                }
                set
                {
                    RalnoZa.Parameter parameter = this.m_parameter["mod_tdl10_cct_data"];
                    // The uint is cast to int; in the default unchecked context, values above
                    // int.MaxValue become negative here.
                    parameter.Count = ((int)(value));
                    // Both loops compare with parameter.Count as read back after the write, so the
                    // list follows the size the node ends up with. Example: with 2 wrappers and a
                    // value of 4, nothing is trimmed and wrappers for elements 2 and 3 are
                    // appended; with a value of 1, the wrapper at index 1 is removed and the
                    // wrapper for element 0 is kept.
                    while ((this.mod_tdl10_cct_dataList.Count > parameter.Count))
                    {
                        this.mod_tdl10_cct_dataList.RemoveAt((this.mod_tdl10_cct_dataList.Count - 1));
                    }
                    while ((this.mod_tdl10_cct_dataList.Count < parameter.Count))
                    {
                        this.mod_tdl10_cct_dataList.Add(new mod_tdl10_cct_dataTypeClass(parameter[this.mod_tdl10_cct_dataList.Count]));
                    }
                }
            }

            [Browsable(false)]
            public mod_tdl10_cct_dataTypeClass[] mod_tdl10_cct_data
            {
                get
                {
                    // ToArray returns a new array on each call. Changing that array leaves the
                    // list alone, though its elements are the same wrapper objects.
                    return this.mod_tdl10_cct_dataList.ToArray();
                }
            }
            
            public void mod_tdl10_cct_dataInsert(int index)
            {
                RalnoZa.Parameter parameter = this.m_parameter["mod_tdl10_cct_data"];
                // The node element is inserted first so that parameter[index] exists when its
                // wrapper is built. Example: in a list of 3, index 1 puts the new wrapper at 1,
                // and the old wrappers at 1 and 2 move to 2 and 3 in step with the node.
                parameter.Insert(index);
                this.mod_tdl10_cct_dataList.Insert(index, new mod_tdl10_cct_dataTypeClass(parameter[index]));
            }
            
            public void mod_tdl10_cct_dataRemoveAt(int index)
            {
                // The node is changed before the list, so if the node's RemoveAt throws, the list
                // is left as it was.
                this.m_parameter["mod_tdl10_cct_data"].RemoveAt(index);
                this.mod_tdl10_cct_dataList.RemoveAt(index);
            }
        }
    }
}
