/*
 * Wraps a lens zoom entry: a "lens_zoom_trigger" child bound to an
 * ispglobalelements_ss.trigger_pt_typeClass and a "lens_zoom_data" child bound to the nested
 * lens_zoom_dataClass. The nested class exposes the "mod_anr10_post_scale_ratio_data" array as a
 * list of mod_anr10_post_scale_ratio_dataTypeClass wrappers and keeps the list and the node array
 * the same length. Initialize in each class unhooks the old node, rebuilds the children and hooks
 * Modified on the new node, which is forwarded with the wrapper as sender. Elements are built by
 * the lens_posn_dataClass list one level up.
 */
namespace anr_1_0_0_ss {
    using System;
    using System.Collections.Generic;
    using RalnoZa;
    using System.Xml.XPath;
    
    
    public class mod_anr10_lens_zoom_dataTypeClass {
        
        /// <summary>
        /// Public and writable; it is overwritten with a fresh wrapper whenever a new node is
        /// bound.
        /// </summary>
        public ispglobalelements_ss.trigger_pt_typeClass lens_zoom_trigger;
        
        public mod_anr10_lens_zoom_dataTypeClass.lens_zoom_dataClass lens_zoom_data;
        
        protected RalnoZa.Parameter m_parameter;
        
        /// <summary>
        /// With a null argument the constructor only clears m_parameter, leaving the child fields
        /// null.
        /// </summary>
        public mod_anr10_lens_zoom_dataTypeClass(RalnoZa.Parameter parameter=null) {
            this.m_parameter = null;
            if ((parameter != null)) {
                this.Initialize(parameter);
            }
        }
        
        /// <summary>
        /// Reading returns the bound node; writing goes through Initialize and so replaces both
        /// child wrappers.
        /// </summary>
        public RalnoZa.Parameter Parameter {
            get {
                return this.m_parameter;
            }
            set {
                this.Initialize(value);
            }
        }
        
        public event EventHandler Modified;
        
        /// <summary>
        /// Order matters: the old subscription is removed while m_parameter still points at the old
        /// node, then the field is overwritten.
        /// </summary>
        private void Initialize(RalnoZa.Parameter parameter) {
            if ((this.m_parameter != null)) {
                this.m_parameter.Modified -= new EventHandler(this.HeaderObject_Modified);
            }
            this.m_parameter = parameter;
            // Find looks the child up by name on the new node; a null result is passed on
            // unchanged.
            this.lens_zoom_trigger = new ispglobalelements_ss.trigger_pt_typeClass(this.m_parameter.Find("lens_zoom_trigger"));
            this.lens_zoom_data = new mod_anr10_lens_zoom_dataTypeClass.lens_zoom_dataClass(this.m_parameter.Find("lens_zoom_data"));
            this.m_parameter.Modified += new EventHandler(this.HeaderObject_Modified);
        }
        
        /// <summary>
        /// Forwards only when at least one handler is attached, with this wrapper as sender and new
        /// EventArgs.
        /// </summary>
        private void HeaderObject_Modified(object sender, System.EventArgs e) {
            if ((this.Modified != null)) {
                Modified(this, new System.EventArgs());
            }
        }
        
        /// <summary>
        /// Holds the post scale ratio entries of the "lens_zoom_data" node.
        /// </summary>
        public class lens_zoom_dataClass {
            
            protected RalnoZa.Parameter m_parameter;
            
            public lens_zoom_dataClass(RalnoZa.Parameter parameter=null) {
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
            
            /// <summary>
            /// Unsubscribe, rebind, rebuild the list, then subscribe again; the same sequence the
            /// outer class uses.
            /// </summary>
            private void Initialize(RalnoZa.Parameter parameter) {
                if ((this.m_parameter != null)) {
                    this.m_parameter.Modified -= new EventHandler(this.HeaderObject_Modified);
                }
                this.m_parameter = parameter;
                // Replacing the list drops any wrappers built for an earlier node before the count
                // is read from the new one.
                this.mod_anr10_post_scale_ratio_dataList = new List<mod_anr10_post_scale_ratio_dataTypeClass>();
                // The list stays empty when the array node is missing; otherwise the node's count is
                // written back to the node's Count.
                if ((this.m_parameter.Find("mod_anr10_post_scale_ratio_data") != null)) {
                    this.mod_anr10_post_scale_ratio_dataCount = (uint)(this.m_parameter.Find("mod_anr10_post_scale_ratio_data").Count);
                }
                // Hooked last, so the list rebuild above does not raise this wrapper's Modified.
                this.m_parameter.Modified += new EventHandler(this.HeaderObject_Modified);
            }
            
            private void HeaderObject_Modified(object sender, System.EventArgs e) {
                if ((this.Modified != null)) {
                    Modified(this, new System.EventArgs());
                }
            }
            
            private List<mod_anr10_post_scale_ratio_dataTypeClass> mod_anr10_post_scale_ratio_dataList;
            
            /// <summary>
            /// The list length is returned as uint; setting it resizes the node array and the list
            /// to the same size.
            /// </summary>
            public uint mod_anr10_post_scale_ratio_dataCount {
                get {
                    return ((uint)(this.mod_anr10_post_scale_ratio_dataList.Count));
                }
                set {
                    RalnoZa.Parameter tempParam = this.m_parameter["mod_anr10_post_scale_ratio_data"];
                    // value is cast to int for the node; with 0 the node is emptied and both loops
                    // below remove every wrapper.
                    tempParam.Count = ((int)(value));
                    while ((this.mod_anr10_post_scale_ratio_dataList.Count > value)) {
                        this.mod_anr10_post_scale_ratio_dataList.RemoveAt((this.mod_anr10_post_scale_ratio_dataList.Count - 1));
                    }
                    // Growing from 0 to 2 wraps tempParam[0] and then tempParam[1], because the
                    // index is read from the list length before each Add.
                    while ((this.mod_anr10_post_scale_ratio_dataList.Count < value)) {
                        this.mod_anr10_post_scale_ratio_dataList.Add(new mod_anr10_post_scale_ratio_dataTypeClass(tempParam[this.mod_anr10_post_scale_ratio_dataList.Count]));
                    }
                }
            }
            
            public mod_anr10_post_scale_ratio_dataTypeClass[] mod_anr10_post_scale_ratio_data {
                get {
                    // Returns a snapshot copy; later edits through this class are not reflected in
                    // arrays already returned.
                    return this.mod_anr10_post_scale_ratio_dataList.ToArray();
                }
            }
            
            /// <summary>
            /// The node gets the element first, so tempParam[index] exists when the wrapper for it
            /// is created.
            /// </summary>
            public void mod_anr10_post_scale_ratio_dataInsert(int index) {
                RalnoZa.Parameter tempParam = this.m_parameter["mod_anr10_post_scale_ratio_data"];
                tempParam.Insert(index);
                this.mod_anr10_post_scale_ratio_dataList.Insert(index, new mod_anr10_post_scale_ratio_dataTypeClass(tempParam[index]));
            }
            
            /// <summary>
            /// Node and list lose the entry at the same index, so later entries shift down by one
            /// in both.
            /// </summary>
            public void mod_anr10_post_scale_ratio_dataRemoveAt(int index) {
                this.m_parameter["mod_anr10_post_scale_ratio_data"].RemoveAt(index);
                this.mod_anr10_post_scale_ratio_dataList.RemoveAt(index);
            }
        }
    }
}
