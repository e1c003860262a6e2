/*
 * Binds one element of the "mod_tf10_lens_posn_data" collection to a "lens_posn_trigger" wrapper
 * and a nested lens_posn_dataClass. lens_posn_dataClass in turn keeps one
 * mod_tf10_lens_zoom_dataTypeClass wrapper for each element of its "mod_tf10_lens_zoom_data"
 * child. Both levels bind in Initialize and raise their own node's Modified event again, with
 * themselves as sender. In the nested class, the count setter, Insert and RemoveAt change the
 * node's elements first and then the wrapper list, keeping the two aligned by index.
 */
namespace tf_1_0_0
{
    using System.ComponentModel;
    
    
    public class mod_tf10_lens_posn_dataTypeClass
    {
        public ispglobalelements.trigger_pt_typeClass lens_posn_trigger;
        
        public mod_tf10_lens_posn_dataTypeClass.lens_posn_dataClass lens_posn_data;
        
        protected RalnoZa.Parameter m_parameter;
        
        public mod_tf10_lens_posn_dataTypeClass(RalnoZa.Parameter parameter = null)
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
            this.lens_posn_trigger = new ispglobalelements.trigger_pt_typeClass(this.m_parameter.Find("lens_posn_trigger"));
            // If "lens_posn_data" is missing, Find gives null, and the nested wrapper skips
            // Initialize. Its list then stays null, so its count and array cannot be read.
            this.lens_posn_data = new lens_posn_dataClass(this.m_parameter.Find("lens_posn_data"));
            this.m_parameter.Modified += new System.EventHandler(this.HeaderObject_Modified);
        }
        
        private void HeaderObject_Modified(object sender, System.EventArgs e)
        {
            if ((this.Modified != null))
            {
                this.Modified(this, new System.EventArgs());
            }
        }
        
        public class lens_posn_dataClass
        {
            protected RalnoZa.Parameter m_parameter;
            
            /// <summary>
            /// Created new in each Initialize, so wrappers from a previously bound node are
            /// dropped, not reused.
            /// </summary>
            private System.Collections.Generic.List<mod_tf10_lens_zoom_dataTypeClass> mod_tf10_lens_zoom_dataList;

            public lens_posn_dataClass(RalnoZa.Parameter parameter = null)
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
                this.mod_tf10_lens_zoom_dataList = new System.Collections.Generic.List<mod_tf10_lens_zoom_dataTypeClass>();
                // A missing child gives 0 here; the setter indexes the child by name, so it is only
                // used when the node exists.
                if (this.m_parameter.Find("mod_tf10_lens_zoom_data") != null) this.mod_tf10_lens_zoom_dataCount = (uint)this.m_parameter.Find("mod_tf10_lens_zoom_data").Count;
                this.m_parameter.Modified += new System.EventHandler(this.HeaderObject_Modified);
            }
            
            private void HeaderObject_Modified(object sender, System.EventArgs e)
            {
                if ((this.Modified != null))
                {
                    this.Modified(this, new System.EventArgs());
                }
            }
            
            public uint mod_tf10_lens_zoom_dataCount
            {
                get
                {
                    // Counts wrappers, which equals the node's element count only while changes go
                    // through this class.
                    return ((uint)(this.mod_tf10_lens_zoom_dataList.Count));
                }
                set
                {
                    RalnoZa.Parameter parameter = this.m_parameter["mod_tf10_lens_zoom_data"];
                    // Setting 0 empties both the node's elements and the list; the first loop
                    // removes wrappers from the end until none are left.
                    parameter.Count = ((int)(value));
                    while ((this.mod_tf10_lens_zoom_dataList.Count > parameter.Count))
                    {
                        this.mod_tf10_lens_zoom_dataList.RemoveAt((this.mod_tf10_lens_zoom_dataList.Count - 1));
                    }
                    // parameter[Count] is wrapped before Add grows the list, so each new wrapper
                    // takes the next element index. Example: growing from 1 to 3 wraps elements 1
                    // and 2.
                    while ((this.mod_tf10_lens_zoom_dataList.Count < parameter.Count))
                    {
                        this.mod_tf10_lens_zoom_dataList.Add(new mod_tf10_lens_zoom_dataTypeClass(parameter[this.mod_tf10_lens_zoom_dataList.Count]));
                    }
                }
            }

            [Browsable(false)]
            public mod_tf10_lens_zoom_dataTypeClass[] mod_tf10_lens_zoom_data
            {
                get
                {
                    // ToArray copies the list into a new array on each call; the wrapper objects
                    // are shared with the list.
                    return this.mod_tf10_lens_zoom_dataList.ToArray();
                }
            }
            
            public void mod_tf10_lens_zoom_dataInsert(int index)
            {
                RalnoZa.Parameter parameter = this.m_parameter["mod_tf10_lens_zoom_data"];
                // Inserting into the node first makes parameter[index] the new element. The
                // wrappers after it then shift by one, in step with the node.
                parameter.Insert(index);
                this.mod_tf10_lens_zoom_dataList.Insert(index, new mod_tf10_lens_zoom_dataTypeClass(parameter[index]));
            }
            
            public void mod_tf10_lens_zoom_dataRemoveAt(int index)
            {
                // The index must be from 0 to Count - 1 for both collections. The node removes its
                // element before List.RemoveAt checks the index.
                this.m_parameter["mod_tf10_lens_zoom_data"].RemoveAt(index);
                this.mod_tf10_lens_zoom_dataList.RemoveAt(index);
            }
        }
    }
}
