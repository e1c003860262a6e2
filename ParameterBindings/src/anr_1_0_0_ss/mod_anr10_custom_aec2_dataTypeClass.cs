/*
 * Wraps a node that holds a "custom_aec2_trigger" child and a "custom_aec2_data" child, binding
 * the first to an ispglobalelements_ss.trigger_pt_typeClass and the second to the nested
 * custom_aec2_dataClass. The nested class in turn exposes the "mod_anr10_aec_data" array as a list
 * of mod_anr10_aec_dataTypeClass wrappers and keeps that list and the node array the same length.
 * Both classes attach to their node in Initialize, drop the old node's handler first, and re-raise
 * the node's Modified event with themselves as sender. Replacing Parameter rebuilds every child
 * wrapper from the new node.
 */
namespace anr_1_0_0_ss {
    using System;
    using System.Collections.Generic;
    using RalnoZa;
    using System.Xml.XPath;
    
    
    public class mod_anr10_custom_aec2_dataTypeClass {
        
        /// <summary>
        /// Replaced by a new object whenever Parameter is set, so references held by callers keep
        /// pointing at the old node.
        /// </summary>
        public ispglobalelements_ss.trigger_pt_typeClass custom_aec2_trigger;
        
        public mod_anr10_custom_aec2_dataTypeClass.custom_aec2_dataClass custom_aec2_data;
        
        protected RalnoZa.Parameter m_parameter;
        
        /// <summary>
        /// A null argument leaves both child fields null until Parameter is assigned.
        /// </summary>
        public mod_anr10_custom_aec2_dataTypeClass(RalnoZa.Parameter parameter=null) {
            this.m_parameter = null;
            if ((parameter != null)) {
                this.Initialize(parameter);
            }
        }
        
        public RalnoZa.Parameter Parameter {
            get {
                return this.m_parameter;
            }
            // The value is passed straight to Initialize, which calls Find on it, so a node is
            // required here.
            set {
                this.Initialize(value);
            }
        }
        
        public event EventHandler Modified;
        
        /// <summary>
        /// The old node's handler is removed first; without this, a node swapped out through
        /// Parameter would go on raising Modified for this wrapper.
        /// </summary>
        private void Initialize(RalnoZa.Parameter parameter) {
            if ((this.m_parameter != null)) {
                this.m_parameter.Modified -= new EventHandler(this.HeaderObject_Modified);
            }
            this.m_parameter = parameter;
            // Find may return null here; the result is passed to the child constructors unchanged,
            // which accept null as their default argument.
            this.custom_aec2_trigger = new ispglobalelements_ss.trigger_pt_typeClass(this.m_parameter.Find("custom_aec2_trigger"));
            this.custom_aec2_data = new mod_anr10_custom_aec2_dataTypeClass.custom_aec2_dataClass(this.m_parameter.Find("custom_aec2_data"));
            // Subscribing after the children are built means the rebuild itself raises no Modified
            // from this wrapper.
            this.m_parameter.Modified += new EventHandler(this.HeaderObject_Modified);
        }
        
        /// <summary>
        /// Only this node's own Modified is forwarded; the child wrappers raise their own events,
        /// which are not hooked here.
        /// </summary>
        private void HeaderObject_Modified(object sender, System.EventArgs e) {
            if ((this.Modified != null)) {
                Modified(this, new System.EventArgs());
            }
        }
        
        /// <summary>
        /// Holds the list of aec data wrappers for the "custom_aec2_data" node; the outer class
        /// builds one per Initialize.
        /// </summary>
        public class custom_aec2_dataClass {
            
            protected RalnoZa.Parameter m_parameter;
            
            public custom_aec2_dataClass(RalnoZa.Parameter parameter=null) {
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
                this.mod_anr10_aec_dataList = new List<mod_anr10_aec_dataTypeClass>();
                // When the array node is missing the list stays empty; otherwise the Count setter
                // writes the found count back to the node and wraps elements 0 to Count-1.
                if (this.m_parameter.Find("mod_anr10_aec_data") != null) this.mod_anr10_aec_dataCount = (uint)this.m_parameter.Find("mod_anr10_aec_data").Count;
                this.m_parameter.Modified += new EventHandler(this.HeaderObject_Modified);
            }
            
            private void HeaderObject_Modified(object sender, System.EventArgs e) {
                if ((this.Modified != null)) {
                    Modified(this, new System.EventArgs());
                }
            }
            
            private List<mod_anr10_aec_dataTypeClass> mod_anr10_aec_dataList;
            
            public uint mod_anr10_aec_dataCount {
                get {
                    return ((uint)(this.mod_anr10_aec_dataList.Count));
                }
                set {
                    RalnoZa.Parameter tempParam = this.m_parameter["mod_anr10_aec_data"];
                    // The node is resized before the list, so the indexer reads below can reach
                    // every element up to value-1.
                    tempParam.Count = ((int)(value));
                    while ((this.mod_anr10_aec_dataList.Count > value)) {
                        this.mod_anr10_aec_dataList.RemoveAt((this.mod_anr10_aec_dataList.Count - 1));
                    }
                    // New wrappers take the next free index; for example growing from 2 to 4 wraps
                    // tempParam[2] and tempParam[3], and the two existing wrappers are kept.
                    while ((this.mod_anr10_aec_dataList.Count < value)) {
                        this.mod_anr10_aec_dataList.Add(new mod_anr10_aec_dataTypeClass(tempParam[this.mod_anr10_aec_dataList.Count]));
                    }
                }
            }
            
            public mod_anr10_aec_dataTypeClass[] mod_anr10_aec_data {
                get {
                    return this.mod_anr10_aec_dataList.ToArray();
                }
            }
            
            public void mod_anr10_aec_dataInsert(int index) {
                RalnoZa.Parameter tempParam = this.m_parameter["mod_anr10_aec_data"];
                // The node gets the new element first so that tempParam[index] refers to it when
                // the wrapper is built.
                tempParam.Insert(index);
                this.mod_anr10_aec_dataList.Insert(index, new mod_anr10_aec_dataTypeClass(tempParam[index]));
            }
            
            /// <summary>
            /// Removes from the node, then from the list, keeping both indexes aligned: after
            /// removing index 1 of 3, the old index 2 becomes index 1 in both.
            /// </summary>
            public void mod_anr10_aec_dataRemoveAt(int index) {
                this.m_parameter["mod_anr10_aec_data"].RemoveAt(index);
                this.mod_anr10_aec_dataList.RemoveAt(index);
            }
        }
    }
}
