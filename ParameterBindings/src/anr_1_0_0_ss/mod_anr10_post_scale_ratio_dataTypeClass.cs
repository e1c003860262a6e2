/*
 * Wraps a post scale ratio entry: a "post_scale_ratio_trigger" child bound to an
 * ispglobalelements_ss.trigger_pt_typeClass and a "post_scale_ratio_data" child bound to the
 * nested post_scale_ratio_dataClass. The nested class exposes the "mod_anr10_pre_scale_ratio_data"
 * array as a list of mod_anr10_pre_scale_ratio_dataTypeClass wrappers kept the same length as that
 * array. Both classes bind a node in Initialize, swap their Modified subscription from the old
 * node to the new one and re-raise the event as their own. Count, Insert and RemoveAt change the
 * node before the list so that indexes stay aligned.
 */
namespace anr_1_0_0_ss {
    using System;
    using System.Collections.Generic;
    using RalnoZa;
    using System.Xml.XPath;
    
    
    public class mod_anr10_post_scale_ratio_dataTypeClass {
        
        /// <summary>
        /// Bound to the node Find returns for "post_scale_ratio_trigger" and rebuilt each time
        /// Parameter is set.
        /// </summary>
        public ispglobalelements_ss.trigger_pt_typeClass post_scale_ratio_trigger;
        
        public mod_anr10_post_scale_ratio_dataTypeClass.post_scale_ratio_dataClass post_scale_ratio_data;
        
        protected RalnoZa.Parameter m_parameter;
        
        /// <summary>
        /// Called with element nodes from the lens_zoom_dataClass list; an unbound instance has
        /// null child fields.
        /// </summary>
        public mod_anr10_post_scale_ratio_dataTypeClass(RalnoZa.Parameter parameter=null) {
            this.m_parameter = null;
            if ((parameter != null)) {
                this.Initialize(parameter);
            }
        }
        
        public RalnoZa.Parameter Parameter {
            get {
                return this.m_parameter;
            }
            // Setting the same node again still rebuilds both children and moves the subscription
            // off and back on.
            set {
                this.Initialize(value);
            }
        }
        
        public event EventHandler Modified;
        
        /// <summary>
        /// Without the unsubscribe step, each rebind to a new node would leave the old node still
        /// firing this wrapper's Modified.
        /// </summary>
        private void Initialize(RalnoZa.Parameter parameter) {
            if ((this.m_parameter != null)) {
                this.m_parameter.Modified -= new EventHandler(this.HeaderObject_Modified);
            }
            this.m_parameter = parameter;
            // A child missing from the node gives Find a null result, passed as is to the wrapper
            // constructor.
            this.post_scale_ratio_trigger = new ispglobalelements_ss.trigger_pt_typeClass(this.m_parameter.Find("post_scale_ratio_trigger"));
            this.post_scale_ratio_data = new mod_anr10_post_scale_ratio_dataTypeClass.post_scale_ratio_dataClass(this.m_parameter.Find("post_scale_ratio_data"));
            this.m_parameter.Modified += new EventHandler(this.HeaderObject_Modified);
        }
        
        /// <summary>
        /// Listeners receive this wrapper as sender rather than the node that fired.
        /// </summary>
        private void HeaderObject_Modified(object sender, System.EventArgs e) {
            if ((this.Modified != null)) {
                Modified(this, new System.EventArgs());
            }
        }
        
        /// <summary>
        /// Holds the pre scale ratio entries of the "post_scale_ratio_data" node.
        /// </summary>
        public class post_scale_ratio_dataClass {
            
            protected RalnoZa.Parameter m_parameter;
            
            public post_scale_ratio_dataClass(RalnoZa.Parameter parameter=null) {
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
                this.mod_anr10_pre_scale_ratio_dataList = new List<mod_anr10_pre_scale_ratio_dataTypeClass>();
                // The list is filled only when the array node exists; the setter writes its count
                // back and wraps elements 0 to Count-1.
                if (this.m_parameter.Find("mod_anr10_pre_scale_ratio_data") != null) this.mod_anr10_pre_scale_ratio_dataCount = (uint)this.m_parameter.Find("mod_anr10_pre_scale_ratio_data").Count;
                this.m_parameter.Modified += new EventHandler(this.HeaderObject_Modified);
            }
            
            private void HeaderObject_Modified(object sender, System.EventArgs e) {
                if ((this.Modified != null)) {
                    Modified(this, new System.EventArgs());
                }
            }
            
            private List<mod_anr10_pre_scale_ratio_dataTypeClass> mod_anr10_pre_scale_ratio_dataList;
            
            /// <summary>
            /// Read and write both act on the list and the node together; the getter never queries
            /// the node.
            /// </summary>
            public uint mod_anr10_pre_scale_ratio_dataCount {
                get {
                    return ((uint)(this.mod_anr10_pre_scale_ratio_dataList.Count));
                }
                set {
                    RalnoZa.Parameter tempParam = this.m_parameter["mod_anr10_pre_scale_ratio_data"];
                    // The node is resized before any wrapper is made, so tempParam[i] is in range
                    // for every index the loop below reads.
                    tempParam.Count = ((int)(value));
                    // Example: from 5 to 3 the loop removes indexes 4 and 3 and leaves indexes 0
                    // to 2 bound to the same elements.
                    while ((this.mod_anr10_pre_scale_ratio_dataList.Count > value)) {
                        this.mod_anr10_pre_scale_ratio_dataList.RemoveAt((this.mod_anr10_pre_scale_ratio_dataList.Count - 1));
                    }
                    // Growing from 3 to 5 wraps tempParam[3] and tempParam[4]; wrappers already in
                    // the list are not rebuilt.
                    while ((this.mod_anr10_pre_scale_ratio_dataList.Count < value)) {
                        this.mod_anr10_pre_scale_ratio_dataList.Add(new mod_anr10_pre_scale_ratio_dataTypeClass(tempParam[this.mod_anr10_pre_scale_ratio_dataList.Count]));
                    }
                }
            }
            
            public mod_anr10_pre_scale_ratio_dataTypeClass[] mod_anr10_pre_scale_ratio_data {
                get {
                    // A new array on each read; the elements are the live wrappers, so editing
                    // them affects the nodes.
                    return this.mod_anr10_pre_scale_ratio_dataList.ToArray();
                }
            }
            
            /// <summary>
            /// After inserting at index 0 into 2 entries, the old entries move to indexes 1 and 2
            /// in the node and the list alike.
            /// </summary>
            public void mod_anr10_pre_scale_ratio_dataInsert(int index) {
                RalnoZa.Parameter tempParam = this.m_parameter["mod_anr10_pre_scale_ratio_data"];
                tempParam.Insert(index);
                this.mod_anr10_pre_scale_ratio_dataList.Insert(index, new mod_anr10_pre_scale_ratio_dataTypeClass(tempParam[index]));
            }
            
            /// <summary>
            /// The node is changed before the list, the same order as Insert uses.
            /// </summary>
            public void mod_anr10_pre_scale_ratio_dataRemoveAt(int index) {
                this.m_parameter["mod_anr10_pre_scale_ratio_data"].RemoveAt(index);
                this.mod_anr10_pre_scale_ratio_dataList.RemoveAt(index);
            }
        }
    }
}
