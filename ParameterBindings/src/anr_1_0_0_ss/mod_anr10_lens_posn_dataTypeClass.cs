/*
 * Wraps a lens position entry: a "lens_posn_trigger" child bound to an
 * ispglobalelements_ss.trigger_pt_typeClass and a "lens_posn_data" child bound to the nested
 * lens_posn_dataClass. The nested class exposes the "mod_anr10_lens_zoom_data" array as a list of
 * mod_anr10_lens_zoom_dataTypeClass wrappers, so this file links the core level to the zoom level.
 * Each class binds its node in Initialize, detaches from the previous node first, and forwards the
 * node's Modified event with itself as sender. List edits change the node first and then mirror
 * the change in the list at the same position.
 */
namespace anr_1_0_0_ss {
    using System;
    using System.Collections.Generic;
    using RalnoZa;
    using System.Xml.XPath;
    
    
    public class mod_anr10_lens_posn_dataTypeClass {
        
        /// <summary>
        /// Rebuilt on every Initialize; callers that cached it keep the wrapper of the previous
        /// node.
        /// </summary>
        public ispglobalelements_ss.trigger_pt_typeClass lens_posn_trigger;
        
        public mod_anr10_lens_posn_dataTypeClass.lens_posn_dataClass lens_posn_data;
        
        protected RalnoZa.Parameter m_parameter;
        
        /// <summary>
        /// Wrappers built from the core class's list arrive here with an element node taken from
        /// its indexer.
        /// </summary>
        public mod_anr10_lens_posn_dataTypeClass(RalnoZa.Parameter parameter=null) {
            this.m_parameter = null;
            if ((parameter != null)) {
                this.Initialize(parameter);
            }
        }
        
        public RalnoZa.Parameter Parameter {
            get {
                return this.m_parameter;
            }
            // Reassigning rebinds the trigger and data children to the new node and detaches from
            // the old one.
            set {
                this.Initialize(value);
            }
        }
        
        public event EventHandler Modified;
        
        /// <summary>
        /// The -= uses a new delegate over the same method and target, which delegate equality
        /// matches to the one added earlier.
        /// </summary>
        private void Initialize(RalnoZa.Parameter parameter) {
            if ((this.m_parameter != null)) {
                this.m_parameter.Modified -= new EventHandler(this.HeaderObject_Modified);
            }
            this.m_parameter = parameter;
            // A missing child makes Find return null, which the child constructors take as their
            // unbound default.
            this.lens_posn_trigger = new ispglobalelements_ss.trigger_pt_typeClass(this.m_parameter.Find("lens_posn_trigger"));
            this.lens_posn_data = new mod_anr10_lens_posn_dataTypeClass.lens_posn_dataClass(this.m_parameter.Find("lens_posn_data"));
            this.m_parameter.Modified += new EventHandler(this.HeaderObject_Modified);
        }
        
        /// <summary>
        /// The sender is replaced with this wrapper and the arguments with fresh EventArgs, so
        /// listeners never see the raw node.
        /// </summary>
        private void HeaderObject_Modified(object sender, System.EventArgs e) {
            if ((this.Modified != null)) {
                Modified(this, new System.EventArgs());
            }
        }
        
        /// <summary>
        /// Keeps the zoom entries of the "lens_posn_data" node; its list is null until a node is
        /// bound.
        /// </summary>
        public class lens_posn_dataClass {
            
            protected RalnoZa.Parameter m_parameter;
            
            public lens_posn_dataClass(RalnoZa.Parameter parameter=null) {
                this.m_parameter = null;
                if ((parameter != null)) {
                    this.Initialize(parameter);
                }
            }
            
            public RalnoZa.Parameter Parameter {
                get {
                    return this.m_parameter;
                }
                set {
                    this.Initialize(value);
                }
            }
            
            public event EventHandler Modified;
            
            private void Initialize(RalnoZa.Parameter parameter) {
                if ((this.m_parameter != null)) {
                    this.m_parameter.Modified -= new EventHandler(this.HeaderObject_Modified);
                }
                this.m_parameter = parameter;
                // A new list is created on every bind, so zoom wrappers from a previous node are
                // not reused.
                this.mod_anr10_lens_zoom_dataList = new List<mod_anr10_lens_zoom_dataTypeClass>();
                // Find is called twice, once to test for the node and once to read its count; the
                // setter then writes that count back and builds the wrappers.
                if (this.m_parameter.Find("mod_anr10_lens_zoom_data") != null) this.mod_anr10_lens_zoom_dataCount = (uint)this.m_parameter.Find("mod_anr10_lens_zoom_data").Count;
                this.m_parameter.Modified += new EventHandler(this.HeaderObject_Modified);
            }
            
            private void HeaderObject_Modified(object sender, System.EventArgs e) {
                if ((this.Modified != null)) {
                    Modified(this, new System.EventArgs());
                }
            }
            
            private List<mod_anr10_lens_zoom_dataTypeClass> mod_anr10_lens_zoom_dataList;
            
            /// <summary>
            /// Setting this resizes both the node array and the list; reading it returns the list
            /// length.
            /// </summary>
            public uint mod_anr10_lens_zoom_dataCount {
                get {
                    return ((uint)(this.mod_anr10_lens_zoom_dataList.Count));
                }
                set {
                    RalnoZa.Parameter tempParam = this.m_parameter["mod_anr10_lens_zoom_data"];
                    tempParam.Count = ((int)(value));
                    // Trimming works from the end, so the wrappers that stay keep their indexes: 4
                    // down to 2 removes indexes 3 and 2.
                    while ((this.mod_anr10_lens_zoom_dataList.Count > value)) {
                        this.mod_anr10_lens_zoom_dataList.RemoveAt((this.mod_anr10_lens_zoom_dataList.Count - 1));
                    }
                    // Each new wrapper binds the node element at the list's current length, so
                    // list index i always wraps tempParam[i] after growing.
                    while ((this.mod_anr10_lens_zoom_dataList.Count < value)) {
                        this.mod_anr10_lens_zoom_dataList.Add(new mod_anr10_lens_zoom_dataTypeClass(tempParam[this.mod_anr10_lens_zoom_dataList.Count]));
                    }
                }
            }
            
            public mod_anr10_lens_zoom_dataTypeClass[] mod_anr10_lens_zoom_data {
                get {
                    // A copy of the list; to add or remove entries use the Count setter, Insert or
                    // RemoveAt.
                    return this.mod_anr10_lens_zoom_dataList.ToArray();
                }
            }
            
            /// <summary>
            /// Entries at index and above shift up by one in both the node and the list, keeping
            /// them aligned.
            /// </summary>
            public void mod_anr10_lens_zoom_dataInsert(int index) {
                RalnoZa.Parameter tempParam = this.m_parameter["mod_anr10_lens_zoom_data"];
                tempParam.Insert(index);
                this.mod_anr10_lens_zoom_dataList.Insert(index, new mod_anr10_lens_zoom_dataTypeClass(tempParam[index]));
            }
            
            public void mod_anr10_lens_zoom_dataRemoveAt(int index) {
                // The node element goes first and then the list entry; both use the same index.
                this.m_parameter["mod_anr10_lens_zoom_data"].RemoveAt(index);
                this.mod_anr10_lens_zoom_dataList.RemoveAt(index);
            }
        }
    }
}
