/*
 * Wraps a pre scale ratio entry: a "pre_scale_ratio_trigger" child bound to an
 * ispglobalelements_ss.trigger_pt_typeClass and a "pre_scale_ratio_data" child bound to the nested
 * pre_scale_ratio_dataClass. The nested class exposes the "mod_anr10_custom_aec2_data" array as a
 * list of mod_anr10_custom_aec2_dataTypeClass wrappers, linking this level to the custom aec2
 * level. Each class binds its node in Initialize, moves its Modified subscription from the old
 * node to the new one and forwards the event with itself as sender. List edits resize or shift the
 * node array first and then the list.
 */
namespace anr_1_0_0_ss {
    using System;
    using System.Collections.Generic;
    using RalnoZa;
    using System.Xml.XPath;
    
    
    public class mod_anr10_pre_scale_ratio_dataTypeClass {
        
        /// <summary>
        /// Replaced with a new wrapper on every bind, so it follows the current node.
        /// </summary>
        public ispglobalelements_ss.trigger_pt_typeClass pre_scale_ratio_trigger;
        
        public mod_anr10_pre_scale_ratio_dataTypeClass.pre_scale_ratio_dataClass pre_scale_ratio_data;
        
        protected RalnoZa.Parameter m_parameter;
        
        /// <summary>
        /// Elements come from the post_scale_ratio_dataClass list; a null argument leaves the
        /// wrapper unbound.
        /// </summary>
        public mod_anr10_pre_scale_ratio_dataTypeClass(RalnoZa.Parameter parameter=null) {
            this.m_parameter = null;
            if ((parameter != null)) {
                this.Initialize(parameter);
            }
        }
        
        public RalnoZa.Parameter Parameter {
            get {
                return this.m_parameter;
            }
            // Passes the value to Initialize, which calls Find on it, so a node must be given.
            set {
                this.Initialize(value);
            }
        }
        
        public event EventHandler Modified;
        
        /// <summary>
        /// Detach from the old node, store the new one, rebuild the two children, then attach, in
        /// that order.
        /// </summary>
        private void Initialize(RalnoZa.Parameter parameter) {
            if ((this.m_parameter != null)) {
                this.m_parameter.Modified -= new EventHandler(this.HeaderObject_Modified);
            }
            this.m_parameter = parameter;
            // Each child is looked up by name on the new node; a missing one yields null from
            // Find.
            this.pre_scale_ratio_trigger = new ispglobalelements_ss.trigger_pt_typeClass(this.m_parameter.Find("pre_scale_ratio_trigger"));
            this.pre_scale_ratio_data = new mod_anr10_pre_scale_ratio_dataTypeClass.pre_scale_ratio_dataClass(this.m_parameter.Find("pre_scale_ratio_data"));
            this.m_parameter.Modified += new EventHandler(this.HeaderObject_Modified);
        }
        
        /// <summary>
        /// Only fires when a handler is attached; sender is this wrapper and the arguments are new.
        /// </summary>
        private void HeaderObject_Modified(object sender, System.EventArgs e) {
            if ((this.Modified != null)) {
                Modified(this, new System.EventArgs());
            }
        }
        
        /// <summary>
        /// Holds the custom aec2 entries of the "pre_scale_ratio_data" node.
        /// </summary>
        public class pre_scale_ratio_dataClass {
            
            protected RalnoZa.Parameter m_parameter;
            
            public pre_scale_ratio_dataClass(RalnoZa.Parameter parameter=null) {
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
            /// Same rebind sequence as the outer class: unhook, replace, rebuild the list, hook
            /// again.
            /// </summary>
            private void Initialize(RalnoZa.Parameter parameter) {
                if ((this.m_parameter != null)) {
                    this.m_parameter.Modified -= new EventHandler(this.HeaderObject_Modified);
                }
                this.m_parameter = parameter;
                this.mod_anr10_custom_aec2_dataList = new List<mod_anr10_custom_aec2_dataTypeClass>();
                // With the array node present, its count goes through the Count setter, writing it
                // back and wrapping elements 0 to Count-1; otherwise the list stays empty.
                if (this.m_parameter.Find("mod_anr10_custom_aec2_data") != null) this.mod_anr10_custom_aec2_dataCount = (uint)this.m_parameter.Find("mod_anr10_custom_aec2_data").Count;
                this.m_parameter.Modified += new EventHandler(this.HeaderObject_Modified);
            }
            
            private void HeaderObject_Modified(object sender, System.EventArgs e) {
                if ((this.Modified != null)) {
                    Modified(this, new System.EventArgs());
                }
            }
            
            private List<mod_anr10_custom_aec2_dataTypeClass> mod_anr10_custom_aec2_dataList;
            
            /// <summary>
            /// Reads the list length; writes set the node Count and then trim or grow the list to
            /// match.
            /// </summary>
            public uint mod_anr10_custom_aec2_dataCount {
                get {
                    return ((uint)(this.mod_anr10_custom_aec2_dataList.Count));
                }
                set {
                    RalnoZa.Parameter tempParam = this.m_parameter["mod_anr10_custom_aec2_data"];
                    // Setting 0 empties the node array and the first loop then removes every
                    // wrapper from the list.
                    tempParam.Count = ((int)(value));
                    while ((this.mod_anr10_custom_aec2_dataList.Count > value)) {
                        this.mod_anr10_custom_aec2_dataList.RemoveAt((this.mod_anr10_custom_aec2_dataList.Count - 1));
                    }
                    while ((this.mod_anr10_custom_aec2_dataList.Count < value)) {
                        // The next index is the current list length, so growing from 1 to 2 wraps
                        // tempParam[1] only.
                        this.mod_anr10_custom_aec2_dataList.Add(new mod_anr10_custom_aec2_dataTypeClass(tempParam[this.mod_anr10_custom_aec2_dataList.Count]));
                    }
                }
            }
            
            public mod_anr10_custom_aec2_dataTypeClass[] mod_anr10_custom_aec2_data {
                get {
                    // A copy of the list; assigning into it does not replace entries in the node.
                    return this.mod_anr10_custom_aec2_dataList.ToArray();
                }
            }
            
            /// <summary>
            /// Entries from index upward move up by one in both the node and the list, keeping
            /// index i bound to tempParam[i].
            /// </summary>
            public void mod_anr10_custom_aec2_dataInsert(int index) {
                RalnoZa.Parameter tempParam = this.m_parameter["mod_anr10_custom_aec2_data"];
                tempParam.Insert(index);
                this.mod_anr10_custom_aec2_dataList.Insert(index, new mod_anr10_custom_aec2_dataTypeClass(tempParam[index]));
            }
            
            /// <summary>
            /// Node first, then list, both at the same index; later entries shift down by one in
            /// each.
            /// </summary>
            public void mod_anr10_custom_aec2_dataRemoveAt(int index) {
                this.m_parameter["mod_anr10_custom_aec2_data"].RemoveAt(index);
                this.mod_anr10_custom_aec2_dataList.RemoveAt(index);
            }
        }
    }
}
