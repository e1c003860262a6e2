/*
 * Wraps a tree of RalnoZa.Parameter nodes in typed classes that expose child nodes as fields,
 * scalar leaves as properties and repeated children as lists of element wrappers. Each wrapper
 * keeps its node in m_parameter. Its Initialize looks up children by name with Find, builds a
 * wrapper for each one and subscribes to the node's Modified event, which the wrapper raises again
 * with itself as sender. The array levels nest from drc_gain_dataClass through the hdr_aec,
 * led_idx, aec and cct levels down to mod_lsc34_custom_awb1_dataTypeClass, whose lsc34_rgn_data
 * holds four float gain tables. Array lengths change through each level's Count setter, Insert and
 * RemoveAt, which edit the node array first and the wrapper list second.
 */
namespace lsc_3_4_0_ss {
    
    
    /// <summary>
    /// Groups four gain tables, each read from a child of the bound node with the same name. The
    /// table wrappers are replaced whenever Parameter is set, so references taken earlier keep
    /// pointing at the old nodes.
    /// </summary>
    public class lsc34_rgn_dataTypeClass {
        
        /// <summary>
        /// Null until a node is bound. If the bound node has no r_gain_tab child, Find's result is
        /// passed on as it is, and the table wrapper's constructor then skips its own Initialize,
        /// which leaves its r_gain field null.
        /// </summary>
        public lsc34_rgn_dataTypeClass.r_gain_tabClass r_gain_tab;
        
        public lsc34_rgn_dataTypeClass.gr_gain_tabClass gr_gain_tab;
        
        public lsc34_rgn_dataTypeClass.gb_gain_tabClass gb_gain_tab;
        
        public lsc34_rgn_dataTypeClass.b_gain_tabClass b_gain_tab;
        /// <summary>
        /// The bound node. It stays null when the instance is built with no argument, and in that
        /// case the four table fields stay null too.
        /// </summary>
        protected RalnoZa.Parameter m_parameter;
        
        /// <summary>
        /// A null argument skips Initialize entirely, so no handler is subscribed and the instance
        /// stays unbound until the Parameter setter runs.
        /// </summary>
        public lsc34_rgn_dataTypeClass(RalnoZa.Parameter parameter = null) {
            this.m_parameter = null;
            if ((parameter != null)) {
                this.Initialize(parameter);
            }
        }
        public RalnoZa.Parameter Parameter {
            get {
                return this.m_parameter;
            }
            // Rebinds the whole subtree: Initialize detaches from the current node and builds new
            // table wrappers for the new one.
            set {
                this.Initialize(value);
            }
        }
        /// <summary>
        /// Raised with this wrapper as sender each time the bound node raises Modified. The table
        /// wrappers' own Modified events are not subscribed here, so they are not passed on by this
        /// class.
        /// </summary>
        public event System.EventHandler Modified;
        /// <summary>
        /// The old handler is removed before m_parameter is replaced, so the previous node stops
        /// raising this wrapper's Modified. The new handler is attached only after all child
        /// wrappers have been built.
        /// </summary>
        private void Initialize(RalnoZa.Parameter parameter) {
            if ((this.m_parameter != null)) {
                this.m_parameter.Modified -= HeaderObject_Modified;
            }
            this.m_parameter = parameter;
            // Each table is located by name with its own Find call, so a missing table affects
            // only its own field.
            this.r_gain_tab = new lsc34_rgn_dataTypeClass.r_gain_tabClass(this.m_parameter.Find("r_gain_tab"));
            this.gr_gain_tab = new lsc34_rgn_dataTypeClass.gr_gain_tabClass(this.m_parameter.Find("gr_gain_tab"));
            this.gb_gain_tab = new lsc34_rgn_dataTypeClass.gb_gain_tabClass(this.m_parameter.Find("gb_gain_tab"));
            this.b_gain_tab = new lsc34_rgn_dataTypeClass.b_gain_tabClass(this.m_parameter.Find("b_gain_tab"));
            this.m_parameter.Modified += HeaderObject_Modified;
        }
        /// <summary>
        /// Creates a new EventArgs and passes this wrapper as sender, so listeners see the wrapper
        /// rather than the RalnoZa.Parameter node. The null check handles the case where nobody has
        /// subscribed.
        /// </summary>
        private void HeaderObject_Modified(object sender, System.EventArgs e) {
            if ((this.Modified != null)) {
                this.Modified(this, new System.EventArgs());
            }
        }
        
        /// <summary>
        /// Wraps one table node that holds an r_gain array of floats. Element access goes through
        /// the r_gain field, and the array length comes from r_gainCount.
        /// </summary>
        public class r_gain_tabClass {
            
            public lsc34_rgn_dataTypeClass.r_gain_tabClass.r_gainClass r_gain;
            protected RalnoZa.Parameter m_parameter;
            
            public r_gain_tabClass(RalnoZa.Parameter parameter = null) {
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
            public event System.EventHandler Modified;
            private void Initialize(RalnoZa.Parameter parameter) {
                if ((this.m_parameter != null)) {
                    this.m_parameter.Modified -= HeaderObject_Modified;
                }
                this.m_parameter = parameter;
                // r_gain wraps whatever Find returns, including null when the child is absent.
                // r_gainClass stores that value without checking it.
                this.r_gain = new lsc34_rgn_dataTypeClass.r_gain_tabClass.r_gainClass(this.m_parameter.Find("r_gain"));
                this.m_parameter.Modified += HeaderObject_Modified;
            }
            private void HeaderObject_Modified(object sender, System.EventArgs e) {
                if ((this.Modified != null)) {
                    this.Modified(this, new System.EventArgs());
                }
            }
            /// <summary>
            /// Read from the node through the name indexer on every call rather than cached, so it
            /// reflects length changes made directly on the node. For example, a 17-element r_gain
            /// array reads as 17.
            /// </summary>
            public uint r_gainCount {
                get {
                    return ((uint)(this.m_parameter["r_gain"].Count));
                }
            }
            /// <summary>
            /// Thin view over the r_gain array node. It holds no copy of the values and has no
            /// Modified event, so every read and write goes straight to the element nodes.
            /// </summary>
            public class r_gainClass {
                protected RalnoZa.Parameter m_parameter;
                public r_gainClass(RalnoZa.Parameter parameter) {
                    this.m_parameter = parameter;
                }
                
                /// <summary>
                /// Index i maps to element node i of the array. A read casts that element's Value
                /// to float, and a write stores the float back into the same Value. No range check
                /// is made here.
                /// </summary>
                public float this[int index] {
                    get {
                        return ((float)(this.m_parameter[index].Value));
                    }
                    set {
                        this.m_parameter[index].Value = value;
                    }
                }
                /// <summary>
                /// Exposes the array node itself, for callers that need node operations the float
                /// indexer does not offer.
                /// </summary>
                public RalnoZa.Parameter Parameter {
                    get {
                        return this.m_parameter;
                    }
                }
            }
        }
        
        /// <summary>
        /// Uses the same binding pattern as r_gain_tabClass, applied to the gr_gain_tab child and
        /// its gr_gain array. The two classes share no state.
        /// </summary>
        public class gr_gain_tabClass {
            
            public lsc34_rgn_dataTypeClass.gr_gain_tabClass.gr_gainClass gr_gain;
            protected RalnoZa.Parameter m_parameter;
            
            public gr_gain_tabClass(RalnoZa.Parameter parameter = null) {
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
            public event System.EventHandler Modified;
            private void Initialize(RalnoZa.Parameter parameter) {
                if ((this.m_parameter != null)) {
                    this.m_parameter.Modified -= HeaderObject_Modified;
                }
                this.m_parameter = parameter;
                // Built from Find's result, so an absent gr_gain child gives a view whose
                // Parameter is null.
                this.gr_gain = new lsc34_rgn_dataTypeClass.gr_gain_tabClass.gr_gainClass(this.m_parameter.Find("gr_gain"));
                this.m_parameter.Modified += HeaderObject_Modified;
            }
            private void HeaderObject_Modified(object sender, System.EventArgs e) {
                if ((this.Modified != null)) {
                    this.Modified(this, new System.EventArgs());
                }
            }
            /// <summary>
            /// Uses the indexer, not Find, to reach gr_gain, and reads the live length each time.
            /// </summary>
            public uint gr_gainCount {
                get {
                    return ((uint)(this.m_parameter["gr_gain"].Count));
                }
            }
            /// <summary>
            /// Holds only the array node reference. Values are never cached, so two views over the
            /// same node always agree.
            /// </summary>
            public class gr_gainClass {
                protected RalnoZa.Parameter m_parameter;
                public gr_gainClass(RalnoZa.Parameter parameter) {
                    this.m_parameter = parameter;
                }
                
                /// <summary>
                /// Each access converts between the element node's Value and float; index 0 is the
                /// first gr_gain element.
                /// </summary>
                public float this[int index] {
                    get {
                        return ((float)(this.m_parameter[index].Value));
                    }
                    set {
                        this.m_parameter[index].Value = value;
                    }
                }
                public RalnoZa.Parameter Parameter {
                    get {
                        return this.m_parameter;
                    }
                }
            }
        }
        
        /// <summary>
        /// Same shape as the other table classes, bound to the gb_gain_tab child and its gb_gain
        /// array.
        /// </summary>
        public class gb_gain_tabClass {
            
            public lsc34_rgn_dataTypeClass.gb_gain_tabClass.gb_gainClass gb_gain;
            protected RalnoZa.Parameter m_parameter;
            
            public gb_gain_tabClass(RalnoZa.Parameter parameter = null) {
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
            public event System.EventHandler Modified;
            private void Initialize(RalnoZa.Parameter parameter) {
                if ((this.m_parameter != null)) {
                    this.m_parameter.Modified -= HeaderObject_Modified;
                }
                this.m_parameter = parameter;
                // Replaced on every Initialize. A reference to the previous gb_gain view still
                // addresses the old array node.
                this.gb_gain = new lsc34_rgn_dataTypeClass.gb_gain_tabClass.gb_gainClass(this.m_parameter.Find("gb_gain"));
                this.m_parameter.Modified += HeaderObject_Modified;
            }
            private void HeaderObject_Modified(object sender, System.EventArgs e) {
                if ((this.Modified != null)) {
                    this.Modified(this, new System.EventArgs());
                }
            }
            /// <summary>
            /// Reports the node array's length directly, independent of any wrapper list.
            /// </summary>
            public uint gb_gainCount {
                get {
                    return ((uint)(this.m_parameter["gb_gain"].Count));
                }
            }
            public class gb_gainClass {
                protected RalnoZa.Parameter m_parameter;
                public gb_gainClass(RalnoZa.Parameter parameter) {
                    this.m_parameter = parameter;
                }
                
                /// <summary>
                /// Reads and writes element node index of the gb_gain array, with the same float
                /// conversion as the other gain views.
                /// </summary>
                public float this[int index] {
                    get {
                        return ((float)(this.m_parameter[index].Value));
                    }
                    set {
                        this.m_parameter[index].Value = value;
                    }
                }
                public RalnoZa.Parameter Parameter {
                    get {
                        return this.m_parameter;
                    }
                }
            }
        }
        
        /// <summary>
        /// Last of the four table classes, bound to b_gain_tab and its b_gain array. Its events
        /// come only from its own table node.
        /// </summary>
        public class b_gain_tabClass {
            
            public lsc34_rgn_dataTypeClass.b_gain_tabClass.b_gainClass b_gain;
            protected RalnoZa.Parameter m_parameter;
            
            public b_gain_tabClass(RalnoZa.Parameter parameter = null) {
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
            public event System.EventHandler Modified;
            private void Initialize(RalnoZa.Parameter parameter) {
                if ((this.m_parameter != null)) {
                    this.m_parameter.Modified -= HeaderObject_Modified;
                }
                this.m_parameter = parameter;
                // A missing b_gain child still yields a b_gainClass instance, holding whatever
                // Find returned.
                this.b_gain = new lsc34_rgn_dataTypeClass.b_gain_tabClass.b_gainClass(this.m_parameter.Find("b_gain"));
                this.m_parameter.Modified += HeaderObject_Modified;
            }
            private void HeaderObject_Modified(object sender, System.EventArgs e) {
                if ((this.Modified != null)) {
                    this.Modified(this, new System.EventArgs());
                }
            }
            /// <summary>
            /// The cast to uint assumes the node reports a non-negative length.
            /// </summary>
            public uint b_gainCount {
                get {
                    return ((uint)(this.m_parameter["b_gain"].Count));
                }
            }
            public class b_gainClass {
                protected RalnoZa.Parameter m_parameter;
                public b_gainClass(RalnoZa.Parameter parameter) {
                    this.m_parameter = parameter;
                }
                
                /// <summary>
                /// Writes go to the element node's Value at once; there is no buffering or batch
                /// commit in this class.
                /// </summary>
                public float this[int index] {
                    get {
                        return ((float)(this.m_parameter[index].Value));
                    }
                    set {
                        this.m_parameter[index].Value = value;
                    }
                }
                public RalnoZa.Parameter Parameter {
                    get {
                        return this.m_parameter;
                    }
                }
            }
        }
    }
    
    /// <summary>
    /// Innermost element of the nested arrays: it pairs a trigger point, read from
    /// custom_awb1_trigger, with one lsc34_rgn_dataTypeClass gain set. cct_dataClass creates one
    /// instance for each of its array element nodes.
    /// </summary>
    public class mod_lsc34_custom_awb1_dataTypeClass {
        
        public ispglobalelements_ss.trigger_pt_typeClass custom_awb1_trigger;
        
        public lsc34_rgn_dataTypeClass lsc34_rgn_data;
        protected RalnoZa.Parameter m_parameter;
        
        public mod_lsc34_custom_awb1_dataTypeClass(RalnoZa.Parameter parameter = null) {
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
        public event System.EventHandler Modified;
        private void Initialize(RalnoZa.Parameter parameter) {
            if ((this.m_parameter != null)) {
                this.m_parameter.Modified -= HeaderObject_Modified;
            }
            this.m_parameter = parameter;
            // The trigger wrapper is built from Find's result in the same way as the gain data, so
            // both fields are rebuilt together whenever this wrapper is rebound.
            this.custom_awb1_trigger = new ispglobalelements_ss.trigger_pt_typeClass(this.m_parameter.Find("custom_awb1_trigger"));
            this.lsc34_rgn_data = new lsc34_rgn_dataTypeClass(this.m_parameter.Find("lsc34_rgn_data"));
            this.m_parameter.Modified += HeaderObject_Modified;
        }
        private void HeaderObject_Modified(object sender, System.EventArgs e) {
            if ((this.Modified != null)) {
                this.Modified(this, new System.EventArgs());
            }
        }
    }
    
    /// <summary>
    /// One element of an aec_data array: a cct_trigger plus a cct_data list of custom_awb1
    /// elements.
    /// </summary>
    public class mod_lsc34_cct_dataTypeClass {
        
        public ispglobalelements_ss.trigger_pt_typeClass cct_trigger;
        
        public mod_lsc34_cct_dataTypeClass.cct_dataClass cct_data;
        protected RalnoZa.Parameter m_parameter;
        
        public mod_lsc34_cct_dataTypeClass(RalnoZa.Parameter parameter = null) {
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
        public event System.EventHandler Modified;
        private void Initialize(RalnoZa.Parameter parameter) {
            if ((this.m_parameter != null)) {
                this.m_parameter.Modified -= HeaderObject_Modified;
            }
            this.m_parameter = parameter;
            this.cct_trigger = new ispglobalelements_ss.trigger_pt_typeClass(this.m_parameter.Find("cct_trigger"));
            // cct_data is built eagerly, so binding this element also builds every custom_awb1
            // element wrapper and gain table below it.
            this.cct_data = new mod_lsc34_cct_dataTypeClass.cct_dataClass(this.m_parameter.Find("cct_data"));
            this.m_parameter.Modified += HeaderObject_Modified;
        }
        private void HeaderObject_Modified(object sender, System.EventArgs e) {
            if ((this.Modified != null)) {
                this.Modified(this, new System.EventArgs());
            }
        }
        
        /// <summary>
        /// Keeps a list of element wrappers in step with the mod_lsc34_custom_awb1_data array node.
        /// List entry i wraps array element i, as of the last rebuild or the last change made
        /// through this class.
        /// </summary>
        public class cct_dataClass {
            protected RalnoZa.Parameter m_parameter;
            /// <summary>
            /// Replaced with an empty list on each Initialize and then filled by the Count setter.
            /// It is never handed out directly, only as array copies.
            /// </summary>
            private System.Collections.Generic.List<mod_lsc34_custom_awb1_dataTypeClass> mod_lsc34_custom_awb1_dataList;
            
            public cct_dataClass(RalnoZa.Parameter parameter = null) {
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
            public event System.EventHandler Modified;
            private void Initialize(RalnoZa.Parameter parameter) {
                if ((this.m_parameter != null)) {
                    this.m_parameter.Modified -= HeaderObject_Modified;
                }
                this.m_parameter = parameter;
                // Starting from an empty list makes the Count setter add one wrapper per existing
                // element. For example, a three-element array gets wrappers for elements 0, 1 and
                // 2.
                this.mod_lsc34_custom_awb1_dataList = new System.Collections.Generic.List<mod_lsc34_custom_awb1_dataTypeClass>();
                // A missing child array yields 0. The Count setter looks the array up by name
                // through the indexer, so it is skipped then.
                if (this.m_parameter.Find("mod_lsc34_custom_awb1_data") != null) this.mod_lsc34_custom_awb1_dataCount = (uint)this.m_parameter.Find("mod_lsc34_custom_awb1_data").Count;
                this.m_parameter.Modified += HeaderObject_Modified;
            }
            private void HeaderObject_Modified(object sender, System.EventArgs e) {
                if ((this.Modified != null)) {
                    this.Modified(this, new System.EventArgs());
                }
            }
            /// <summary>
            /// The getter counts wrappers, not nodes, so it matches the array only while every
            /// change goes through this setter, Insert or RemoveAt.
            /// </summary>
            public uint mod_lsc34_custom_awb1_dataCount {
                get {
                    return ((uint)(this.mod_lsc34_custom_awb1_dataList.Count));
                }
                // Resizes the node array first, then drops wrappers from the end and appends new
                // ones for the missing indices. Example: with 3 wrappers and value 5, elements 3
                // and 4 are wrapped. With value 1, the wrappers at 2 and 1 are dropped and wrapper
                // 0 is kept unchanged.
                set {
                    RalnoZa.Parameter parameter = this.m_parameter["mod_lsc34_custom_awb1_data"];
                    // In C#'s default unchecked context, a uint above int.MaxValue becomes a
                    // negative int when cast here.
                    parameter.Count = ((int)(value));
                    while ((this.mod_lsc34_custom_awb1_dataList.Count > value)) {
                        this.mod_lsc34_custom_awb1_dataList.RemoveAt((this.mod_lsc34_custom_awb1_dataList.Count - 1));
                    }
                    while ((this.mod_lsc34_custom_awb1_dataList.Count < value)) {
                        // The index passed is the current list length, so each pass wraps the next
                        // element node that has no wrapper yet.
                        this.mod_lsc34_custom_awb1_dataList.Add(new mod_lsc34_custom_awb1_dataTypeClass(parameter[this.mod_lsc34_custom_awb1_dataList.Count]));
                    }
                }
            }
            /// <summary>
            /// Returns a new array on each read. Changing that array does not change the list or
            /// the node, but its entries are the same wrapper objects, so edits made through them
            /// reach the nodes.
            /// </summary>
            public mod_lsc34_custom_awb1_dataTypeClass[] mod_lsc34_custom_awb1_data {
                get {
                    return this.mod_lsc34_custom_awb1_dataList.ToArray();
                }
            }
            /// <summary>
            /// The node array gets the new element first, so parameter[index] already refers to it
            /// when its wrapper is created. The wrapper goes in at the same list index, and the
            /// wrappers after it move up one place.
            /// </summary>
            public void mod_lsc34_custom_awb1_dataInsert(int index) {
                RalnoZa.Parameter parameter = this.m_parameter["mod_lsc34_custom_awb1_data"];
                parameter.Insert(index);
                this.mod_lsc34_custom_awb1_dataList.Insert(index, new mod_lsc34_custom_awb1_dataTypeClass(parameter[index]));
            }
            /// <summary>
            /// Removes at the same index from the node array and then from the list, keeping
            /// position i aligned in both. If the node call throws, the list is left unchanged,
            /// because it is touched second.
            /// </summary>
            public void mod_lsc34_custom_awb1_dataRemoveAt(int index) {
                RalnoZa.Parameter parameter = this.m_parameter["mod_lsc34_custom_awb1_data"];
                parameter.RemoveAt(index);
                this.mod_lsc34_custom_awb1_dataList.RemoveAt(index);
            }
        }
    }
    
    /// <summary>
    /// One element of a led_idx_data array. Its aec_trigger uses a type from globalelements, while
    /// every other trigger wrapper in this file comes from ispglobalelements_ss.
    /// </summary>
    public class mod_lsc34_aec_dataTypeClass {
        
        public globalelements.trigger_pt_type_aecClass aec_trigger;
        
        public mod_lsc34_aec_dataTypeClass.aec_dataClass aec_data;
        protected RalnoZa.Parameter m_parameter;
        
        public mod_lsc34_aec_dataTypeClass(RalnoZa.Parameter parameter = null) {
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
        public event System.EventHandler Modified;
        private void Initialize(RalnoZa.Parameter parameter) {
            if ((this.m_parameter != null)) {
                this.m_parameter.Modified -= HeaderObject_Modified;
            }
            this.m_parameter = parameter;
            // The trigger and the aec_data list are both rebuilt on rebind. Old references keep
            // their old nodes.
            this.aec_trigger = new globalelements.trigger_pt_type_aecClass(this.m_parameter.Find("aec_trigger"));
            this.aec_data = new mod_lsc34_aec_dataTypeClass.aec_dataClass(this.m_parameter.Find("aec_data"));
            this.m_parameter.Modified += HeaderObject_Modified;
        }
        private void HeaderObject_Modified(object sender, System.EventArgs e) {
            if ((this.Modified != null)) {
                this.Modified(this, new System.EventArgs());
            }
        }
        
        /// <summary>
        /// Same list-and-node pairing as cct_dataClass, one level up: each list entry is a
        /// mod_lsc34_cct_dataTypeClass bound to one element of mod_lsc34_cct_data.
        /// </summary>
        public class aec_dataClass {
            protected RalnoZa.Parameter m_parameter;
            private System.Collections.Generic.List<mod_lsc34_cct_dataTypeClass> mod_lsc34_cct_dataList;
            
            public aec_dataClass(RalnoZa.Parameter parameter = null) {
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
            public event System.EventHandler Modified;
            private void Initialize(RalnoZa.Parameter parameter) {
                if ((this.m_parameter != null)) {
                    this.m_parameter.Modified -= HeaderObject_Modified;
                }
                this.m_parameter = parameter;
                this.mod_lsc34_cct_dataList = new System.Collections.Generic.List<mod_lsc34_cct_dataTypeClass>();
                // Skipped when the child array is absent, which leaves the list empty and
                // mod_lsc34_cct_dataCount at 0.
                if (this.m_parameter.Find("mod_lsc34_cct_data") != null) this.mod_lsc34_cct_dataCount = (uint)this.m_parameter.Find("mod_lsc34_cct_data").Count;
                this.m_parameter.Modified += HeaderObject_Modified;
            }
            private void HeaderObject_Modified(object sender, System.EventArgs e) {
                if ((this.Modified != null)) {
                    this.Modified(this, new System.EventArgs());
                }
            }
            /// <summary>
            /// Reflects the wrapper list. Calling the setter with the current value writes the same
            /// length back to the node and leaves the list as it is.
            /// </summary>
            public uint mod_lsc34_cct_dataCount {
                get {
                    return ((uint)(this.mod_lsc34_cct_dataList.Count));
                }
                set {
                    RalnoZa.Parameter parameter = this.m_parameter["mod_lsc34_cct_data"];
                    // The node array is resized before the list is touched, so parameter[i] exists
                    // when the growth loop wraps it.
                    parameter.Count = ((int)(value));
                    while ((this.mod_lsc34_cct_dataList.Count > value)) {
                        this.mod_lsc34_cct_dataList.RemoveAt((this.mod_lsc34_cct_dataList.Count - 1));
                    }
                    while ((this.mod_lsc34_cct_dataList.Count < value)) {
                        this.mod_lsc34_cct_dataList.Add(new mod_lsc34_cct_dataTypeClass(parameter[this.mod_lsc34_cct_dataList.Count]));
                    }
                }
            }
            /// <summary>
            /// Each read copies the list, so callers looping over it can safely call Insert or
            /// RemoveAt in the meantime; the copy does not see those changes.
            /// </summary>
            public mod_lsc34_cct_dataTypeClass[] mod_lsc34_cct_data {
                get {
                    return this.mod_lsc34_cct_dataList.ToArray();
                }
            }
            /// <summary>
            /// Node first, then the wrapper, in the same order as the other Insert methods in this
            /// file.
            /// </summary>
            public void mod_lsc34_cct_dataInsert(int index) {
                RalnoZa.Parameter parameter = this.m_parameter["mod_lsc34_cct_data"];
                parameter.Insert(index);
                this.mod_lsc34_cct_dataList.Insert(index, new mod_lsc34_cct_dataTypeClass(parameter[index]));
            }
            /// <summary>
            /// Both collections are shortened at the same position, so indices after it shift down
            /// by one in each.
            /// </summary>
            public void mod_lsc34_cct_dataRemoveAt(int index) {
                RalnoZa.Parameter parameter = this.m_parameter["mod_lsc34_cct_data"];
                parameter.RemoveAt(index);
                this.mod_lsc34_cct_dataList.RemoveAt(index);
            }
        }
    }
    
    /// <summary>
    /// One element of an hdr_aec_data array. Unlike the other levels, its trigger is a plain int
    /// leaf rather than a trigger wrapper.
    /// </summary>
    public class mod_lsc34_led_idx_dataTypeClass {
        
        public mod_lsc34_led_idx_dataTypeClass.led_idx_dataClass led_idx_data;
        protected RalnoZa.Parameter m_parameter;
        
        public mod_lsc34_led_idx_dataTypeClass(RalnoZa.Parameter parameter = null) {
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
        public event System.EventHandler Modified;
        private void Initialize(RalnoZa.Parameter parameter) {
            if ((this.m_parameter != null)) {
                this.m_parameter.Modified -= HeaderObject_Modified;
            }
            this.m_parameter = parameter;
            // Only the data list is bound here. The int trigger has no field and is looked up when
            // it is used.
            this.led_idx_data = new mod_lsc34_led_idx_dataTypeClass.led_idx_dataClass(this.m_parameter.Find("led_idx_data"));
            this.m_parameter.Modified += HeaderObject_Modified;
        }
        private void HeaderObject_Modified(object sender, System.EventArgs e) {
            if ((this.Modified != null)) {
                this.Modified(this, new System.EventArgs());
            }
        }
        /// <summary>
        /// Looked up by name on every call instead of in Initialize, so it always follows the
        /// currently bound node.
        /// </summary>
        public RalnoZa.Parameter led_idx_triggerParameter {
            get {
                return this.m_parameter["led_idx_trigger"];
            }
        }
        /// <summary>
        /// A read casts the leaf's Value to int, and a write stores the int in Value. No field
        /// holds the value, so each get and set goes to the leaf node.
        /// </summary>
        public int led_idx_trigger {
            get {
                return ((int)(this.led_idx_triggerParameter.Value));
            }
            set {
                this.led_idx_triggerParameter.Value = value;
            }
        }
        
        /// <summary>
        /// Holds the aec-level elements for one led index: each entry is a
        /// mod_lsc34_aec_dataTypeClass bound to one element of mod_lsc34_aec_data.
        /// </summary>
        public class led_idx_dataClass {
            protected RalnoZa.Parameter m_parameter;
            private System.Collections.Generic.List<mod_lsc34_aec_dataTypeClass> mod_lsc34_aec_dataList;
            
            public led_idx_dataClass(RalnoZa.Parameter parameter = null) {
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
            public event System.EventHandler Modified;
            private void Initialize(RalnoZa.Parameter parameter) {
                if ((this.m_parameter != null)) {
                    this.m_parameter.Modified -= HeaderObject_Modified;
                }
                this.m_parameter = parameter;
                this.mod_lsc34_aec_dataList = new System.Collections.Generic.List<mod_lsc34_aec_dataTypeClass>();
                // When the child exists, the Count setter rebuilds a wrapper for each of its
                // elements. Each new wrapper in turn builds its own aec_data list.
                if (this.m_parameter.Find("mod_lsc34_aec_data") != null) this.mod_lsc34_aec_dataCount = (uint)this.m_parameter.Find("mod_lsc34_aec_data").Count;
                this.m_parameter.Modified += HeaderObject_Modified;
            }
            private void HeaderObject_Modified(object sender, System.EventArgs e) {
                if ((this.Modified != null)) {
                    this.Modified(this, new System.EventArgs());
                }
            }
            /// <summary>
            /// Setting a smaller value discards wrappers from the end only. Wrappers before the cut
            /// keep their identity and their event subscribers.
            /// </summary>
            public uint mod_lsc34_aec_dataCount {
                get {
                    return ((uint)(this.mod_lsc34_aec_dataList.Count));
                }
                set {
                    RalnoZa.Parameter parameter = this.m_parameter["mod_lsc34_aec_data"];
                    parameter.Count = ((int)(value));
                    while ((this.mod_lsc34_aec_dataList.Count > value)) {
                        this.mod_lsc34_aec_dataList.RemoveAt((this.mod_lsc34_aec_dataList.Count - 1));
                    }
                    while ((this.mod_lsc34_aec_dataList.Count < value)) {
                        // Each appended wrapper runs its full Initialize at once, binding its
                        // trigger and nested list.
                        this.mod_lsc34_aec_dataList.Add(new mod_lsc34_aec_dataTypeClass(parameter[this.mod_lsc34_aec_dataList.Count]));
                    }
                }
            }
            /// <summary>
            /// Copy of the wrapper list in order, with element 0 first.
            /// </summary>
            public mod_lsc34_aec_dataTypeClass[] mod_lsc34_aec_data {
                get {
                    return this.mod_lsc34_aec_dataList.ToArray();
                }
            }
            /// <summary>
            /// Inserting at the current length appends. Per List.Insert, any larger index makes the
            /// list step throw, after the node has already been changed.
            /// </summary>
            public void mod_lsc34_aec_dataInsert(int index) {
                RalnoZa.Parameter parameter = this.m_parameter["mod_lsc34_aec_data"];
                parameter.Insert(index);
                this.mod_lsc34_aec_dataList.Insert(index, new mod_lsc34_aec_dataTypeClass(parameter[index]));
            }
            /// <summary>
            /// Calls the node first and then the list, keeping both aligned on success.
            /// </summary>
            public void mod_lsc34_aec_dataRemoveAt(int index) {
                RalnoZa.Parameter parameter = this.m_parameter["mod_lsc34_aec_data"];
                parameter.RemoveAt(index);
                this.mod_lsc34_aec_dataList.RemoveAt(index);
            }
        }
    }
    
    /// <summary>
    /// One element of a drc_gain_data array: an hdr_aec trigger plus a list of led_idx elements.
    /// </summary>
    public class mod_lsc34_hdr_aec_dataTypeClass {
        
        public ispglobalelements_ss.trigger_pt_type_aec_hdrClass hdr_aec_trigger;
        
        public mod_lsc34_hdr_aec_dataTypeClass.hdr_aec_dataClass hdr_aec_data;
        protected RalnoZa.Parameter m_parameter;
        
        public mod_lsc34_hdr_aec_dataTypeClass(RalnoZa.Parameter parameter = null) {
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
        public event System.EventHandler Modified;
        private void Initialize(RalnoZa.Parameter parameter) {
            if ((this.m_parameter != null)) {
                this.m_parameter.Modified -= HeaderObject_Modified;
            }
            this.m_parameter = parameter;
            // Uses the HDR variant of the ispglobalelements_ss trigger type, bound to the
            // hdr_aec_trigger child.
            this.hdr_aec_trigger = new ispglobalelements_ss.trigger_pt_type_aec_hdrClass(this.m_parameter.Find("hdr_aec_trigger"));
            this.hdr_aec_data = new mod_lsc34_hdr_aec_dataTypeClass.hdr_aec_dataClass(this.m_parameter.Find("hdr_aec_data"));
            this.m_parameter.Modified += HeaderObject_Modified;
        }
        private void HeaderObject_Modified(object sender, System.EventArgs e) {
            if ((this.Modified != null)) {
                this.Modified(this, new System.EventArgs());
            }
        }
        
        /// <summary>
        /// Pairs the mod_lsc34_led_idx_data array node with a list holding one
        /// mod_lsc34_led_idx_dataTypeClass per element.
        /// </summary>
        public class hdr_aec_dataClass {
            protected RalnoZa.Parameter m_parameter;
            private System.Collections.Generic.List<mod_lsc34_led_idx_dataTypeClass> mod_lsc34_led_idx_dataList;
            
            public hdr_aec_dataClass(RalnoZa.Parameter parameter = null) {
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
            public event System.EventHandler Modified;
            private void Initialize(RalnoZa.Parameter parameter) {
                if ((this.m_parameter != null)) {
                    this.m_parameter.Modified -= HeaderObject_Modified;
                }
                this.m_parameter = parameter;
                this.mod_lsc34_led_idx_dataList = new System.Collections.Generic.List<mod_lsc34_led_idx_dataTypeClass>();
                // Reading the child's Count and writing it back through the setter fills the empty
                // list to that length.
                if (this.m_parameter.Find("mod_lsc34_led_idx_data") != null) this.mod_lsc34_led_idx_dataCount = (uint)this.m_parameter.Find("mod_lsc34_led_idx_data").Count;
                this.m_parameter.Modified += HeaderObject_Modified;
            }
            private void HeaderObject_Modified(object sender, System.EventArgs e) {
                if ((this.Modified != null)) {
                    this.Modified(this, new System.EventArgs());
                }
            }
            /// <summary>
            /// Counts the wrapper list. After Initialize it equals the node array's length at that
            /// moment.
            /// </summary>
            public uint mod_lsc34_led_idx_dataCount {
                get {
                    return ((uint)(this.mod_lsc34_led_idx_dataList.Count));
                }
                set {
                    // Looked up by name through the indexer, not Find, unlike the guarded call in
                    // Initialize.
                    RalnoZa.Parameter parameter = this.m_parameter["mod_lsc34_led_idx_data"];
                    parameter.Count = ((int)(value));
                    while ((this.mod_lsc34_led_idx_dataList.Count > value)) {
                        this.mod_lsc34_led_idx_dataList.RemoveAt((this.mod_lsc34_led_idx_dataList.Count - 1));
                    }
                    while ((this.mod_lsc34_led_idx_dataList.Count < value)) {
                        this.mod_lsc34_led_idx_dataList.Add(new mod_lsc34_led_idx_dataTypeClass(parameter[this.mod_lsc34_led_idx_dataList.Count]));
                    }
                }
            }
            /// <summary>
            /// Returns a snapshot array of wrappers; its length equals mod_lsc34_led_idx_dataCount
            /// at the time of the read.
            /// </summary>
            public mod_lsc34_led_idx_dataTypeClass[] mod_lsc34_led_idx_data {
                get {
                    return this.mod_lsc34_led_idx_dataList.ToArray();
                }
            }
            /// <summary>
            /// The new wrapper sees the newly inserted element node at index. Earlier wrappers are
            /// not rebuilt.
            /// </summary>
            public void mod_lsc34_led_idx_dataInsert(int index) {
                RalnoZa.Parameter parameter = this.m_parameter["mod_lsc34_led_idx_data"];
                parameter.Insert(index);
                this.mod_lsc34_led_idx_dataList.Insert(index, new mod_lsc34_led_idx_dataTypeClass(parameter[index]));
            }
            /// <summary>
            /// The wrapper removed from the list is not detached from its node. It simply stops
            /// being reachable through this class.
            /// </summary>
            public void mod_lsc34_led_idx_dataRemoveAt(int index) {
                RalnoZa.Parameter parameter = this.m_parameter["mod_lsc34_led_idx_data"];
                parameter.RemoveAt(index);
                this.mod_lsc34_led_idx_dataList.RemoveAt(index);
            }
        }
    }
    
    /// <summary>
    /// Outermost type in this file: a drc_gain trigger and a drc_gain_data list whose elements lead
    /// down through the hdr_aec, led_idx, aec and cct levels.
    /// </summary>
    public class mod_lsc34_drc_gain_dataTypeClass {
        
        public ispglobalelements_ss.trigger_pt_typeClass drc_gain_trigger;
        
        public mod_lsc34_drc_gain_dataTypeClass.drc_gain_dataClass drc_gain_data;
        protected RalnoZa.Parameter m_parameter;
        
        public mod_lsc34_drc_gain_dataTypeClass(RalnoZa.Parameter parameter = null) {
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
        public event System.EventHandler Modified;
        private void Initialize(RalnoZa.Parameter parameter) {
            if ((this.m_parameter != null)) {
                this.m_parameter.Modified -= HeaderObject_Modified;
            }
            this.m_parameter = parameter;
            this.drc_gain_trigger = new ispglobalelements_ss.trigger_pt_typeClass(this.m_parameter.Find("drc_gain_trigger"));
            // Building drc_gain_data builds the entire nested tree beneath it, down to the gain
            // tables.
            this.drc_gain_data = new mod_lsc34_drc_gain_dataTypeClass.drc_gain_dataClass(this.m_parameter.Find("drc_gain_data"));
            this.m_parameter.Modified += HeaderObject_Modified;
        }
        private void HeaderObject_Modified(object sender, System.EventArgs e) {
            if ((this.Modified != null)) {
                this.Modified(this, new System.EventArgs());
            }
        }
        
        /// <summary>
        /// Top array level: each list entry is a mod_lsc34_hdr_aec_dataTypeClass bound to one
        /// element of mod_lsc34_hdr_aec_data.
        /// </summary>
        public class drc_gain_dataClass {
            protected RalnoZa.Parameter m_parameter;
            private System.Collections.Generic.List<mod_lsc34_hdr_aec_dataTypeClass> mod_lsc34_hdr_aec_dataList;
            
            public drc_gain_dataClass(RalnoZa.Parameter parameter = null) {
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
            public event System.EventHandler Modified;
            private void Initialize(RalnoZa.Parameter parameter) {
                if ((this.m_parameter != null)) {
                    this.m_parameter.Modified -= HeaderObject_Modified;
                }
                this.m_parameter = parameter;
                this.mod_lsc34_hdr_aec_dataList = new System.Collections.Generic.List<mod_lsc34_hdr_aec_dataTypeClass>();
                // Building this list builds every level beneath it, because each new element
                // wrapper's constructor runs its own Initialize for the element node passed in and
                // fills its own list.
                if (this.m_parameter.Find("mod_lsc34_hdr_aec_data") != null) this.mod_lsc34_hdr_aec_dataCount = (uint)this.m_parameter.Find("mod_lsc34_hdr_aec_data").Count;
                this.m_parameter.Modified += HeaderObject_Modified;
            }
            private void HeaderObject_Modified(object sender, System.EventArgs e) {
                if ((this.Modified != null)) {
                    this.Modified(this, new System.EventArgs());
                }
            }
            /// <summary>
            /// Like the other Count properties, the getter is valid only while the list and the
            /// node array are changed together.
            /// </summary>
            public uint mod_lsc34_hdr_aec_dataCount {
                get {
                    return ((uint)(this.mod_lsc34_hdr_aec_dataList.Count));
                }
                set {
                    RalnoZa.Parameter parameter = this.m_parameter["mod_lsc34_hdr_aec_data"];
                    // For example, setting 2 on a four-element array shrinks the node array to 2,
                    // then drops wrappers 3 and 2.
                    parameter.Count = ((int)(value));
                    while ((this.mod_lsc34_hdr_aec_dataList.Count > value)) {
                        this.mod_lsc34_hdr_aec_dataList.RemoveAt((this.mod_lsc34_hdr_aec_dataList.Count - 1));
                    }
                    while ((this.mod_lsc34_hdr_aec_dataList.Count < value)) {
                        this.mod_lsc34_hdr_aec_dataList.Add(new mod_lsc34_hdr_aec_dataTypeClass(parameter[this.mod_lsc34_hdr_aec_dataList.Count]));
                    }
                }
            }
            /// <summary>
            /// A new array on every read, so repeated reads inside a loop each allocate a copy.
            /// </summary>
            public mod_lsc34_hdr_aec_dataTypeClass[] mod_lsc34_hdr_aec_data {
                get {
                    return this.mod_lsc34_hdr_aec_dataList.ToArray();
                }
            }
            /// <summary>
            /// After this call, list position index and node element index refer to the same new
            /// element.
            /// </summary>
            public void mod_lsc34_hdr_aec_dataInsert(int index) {
                RalnoZa.Parameter parameter = this.m_parameter["mod_lsc34_hdr_aec_data"];
                parameter.Insert(index);
                this.mod_lsc34_hdr_aec_dataList.Insert(index, new mod_lsc34_hdr_aec_dataTypeClass(parameter[index]));
            }
            /// <summary>
            /// The node array and the list shrink by one together, so mod_lsc34_hdr_aec_dataCount
            /// drops by one.
            /// </summary>
            public void mod_lsc34_hdr_aec_dataRemoveAt(int index) {
                RalnoZa.Parameter parameter = this.m_parameter["mod_lsc34_hdr_aec_data"];
                parameter.RemoveAt(index);
                this.mod_lsc34_hdr_aec_dataList.RemoveAt(index);
            }
        }
    }
}
