/*
 * Wraps nodes of a RalnoZa.Parameter tree in typed classes, one per node shape, so callers read
 * and edit tuning data through named fields, properties and lists instead of string lookups.
 * chromatix_asf30_coreTypeClass holds a list of total-scale-ratio entries. Each entry pairs a
 * trigger with a data wrapper that holds a list of drc-gain entries, which hold lists of hdr-aec
 * entries, which hold lists of aec entries ending in a trigger and region data. Each wrapper binds
 * to one node through Initialize, builds its child wrappers from that node's named children, and
 * re-raises the node's Modified event with itself as sender. List wrappers keep a List of element
 * wrappers in step with the node's element count, and their structural edits change the node first
 * and the list second. chromatix_asf30_reserveTypeClass exposes integer flags read live from its
 * node, plus one nested float-array table.
 */
namespace asf_3_0_0
{
    using RalnoZa = global::RalnoZa;
    
    /// <summary>
    /// Binds one aec entry: a trigger wrapper and a region-data wrapper, both built anew each time
    /// this wrapper is bound to a node.
    /// </summary>
    public class mod_asf30_aec_dataTypeClass
    {
        /// <summary>
        /// Rebuilt by Initialize from the child named aec_trigger. The wrapper is created even when
        /// Find returns null, so a missing child does not stop the rest of the binding.
        /// </summary>
        public globalelements.trigger_pt_type_aecClass aec_trigger;
        
        public asf30_rgn_dataTypeClass asf30_rgn_data;
        
        /// <summary>
        /// The node this wrapper reads from. It stays null until a non-null node is supplied, and
        /// it is only ever replaced, by Initialize, never edited here.
        /// </summary>
        protected RalnoZa.Parameter m_parameter;
        
        /// <summary>
        /// A null argument leaves the wrapper unbound with its child fields null; setting Parameter
        /// later binds it.
        /// </summary>
        public mod_asf30_aec_dataTypeClass(RalnoZa.Parameter parameter = null)
        {
            this.m_parameter = null;
            if ((parameter != null))
            {
                this.Initialize(parameter);
            }
        }
        
        /// <summary>
        /// Assigning rebinds the whole wrapper. The child fields get new objects built from the new
        /// node, so any child references a caller took earlier still point at the old nodes.
        /// </summary>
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
        
        /// <summary>
        /// Raised with this wrapper as sender whenever the bound node raises its own Modified.
        /// Subscribers survive rebinding because the event belongs to this object, not to the node.
        /// </summary>
        public event System.EventHandler Modified;
        private void Initialize(RalnoZa.Parameter parameter)
        {
            // Detaching from the previous node first stops that node's later changes from firing
            // this wrapper's Modified. Removing a freshly built delegate works because delegate
            // equality compares target and method, not instance.
            if ((this.m_parameter != null))
            {
                this.m_parameter.Modified -= new System.EventHandler(this.HeaderObject_Modified);
            }
            this.m_parameter = parameter;
            // Each child binds to its own sub-node. This wrapper never subscribes to the
            // children's Modified events, so it forwards only what its own node raises.
            this.aec_trigger = new globalelements.trigger_pt_type_aecClass(this.m_parameter.Find("aec_trigger"));
            this.asf30_rgn_data = new asf30_rgn_dataTypeClass(this.m_parameter.Find("asf30_rgn_data"));
            // Subscribing after the children are rebuilt means any forwarded event finds the new
            // child wrappers already in place.
            this.m_parameter.Modified += new System.EventHandler(this.HeaderObject_Modified);
        }
        
        /// <summary>
        /// Substitutes this wrapper as sender and sends a fresh EventArgs, so handlers see the
        /// typed wrapper rather than the raw node.
        /// </summary>
        private void HeaderObject_Modified(object sender, System.EventArgs e)
        {
            if ((this.Modified != null))
            {
                this.Modified(this, new System.EventArgs());
            }
        }
    }
    
    /// <summary>
    /// Follows the same binding pattern as the aec entry wrapper, but its data child is a nested
    /// list wrapper of aec entries rather than a single record.
    /// </summary>
    public class mod_asf30_hdr_aec_dataTypeClass
    {
        public ispglobalelements.trigger_pt_type_aec_hdrClass hdr_aec_trigger;
        
        public hdr_aec_dataClass hdr_aec_data;
        
        protected RalnoZa.Parameter m_parameter;
        
        public mod_asf30_hdr_aec_dataTypeClass(RalnoZa.Parameter parameter = null)
        {
            this.m_parameter = null;
            if ((parameter != null))
            {
                this.Initialize(parameter);
            }
        }
        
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
            // The hdr-aec trigger uses the ispglobalelements trigger type, while the plain aec
            // entry above uses the globalelements one.
            this.hdr_aec_trigger = new ispglobalelements.trigger_pt_type_aec_hdrClass(this.m_parameter.Find("hdr_aec_trigger"));
            this.hdr_aec_data = new hdr_aec_dataClass(this.m_parameter.Find("hdr_aec_data"));
            this.m_parameter.Modified += new System.EventHandler(this.HeaderObject_Modified);
        }
        
        private void HeaderObject_Modified(object sender, System.EventArgs e)
        {
            if ((this.Modified != null))
            {
                this.Modified(this, new System.EventArgs());
            }
        }
        
        /// <summary>
        /// Binds a node whose child mod_asf30_aec_data is a repeated element. Each element is
        /// mirrored by a mod_asf30_aec_dataTypeClass kept at the same index.
        /// </summary>
        public class hdr_aec_dataClass
        {
            
            protected RalnoZa.Parameter m_parameter;
            /// <summary>
            /// While the node is edited only through this class, element i of this list wraps
            /// element i of the node's mod_asf30_aec_data child, and the list length equals that
            /// child's Count.
            /// </summary>
            private System.Collections.Generic.List<mod_asf30_aec_dataTypeClass> mod_asf30_aec_dataList;
            public hdr_aec_dataClass(RalnoZa.Parameter parameter = null)
            {
                this.m_parameter = null;
                if ((parameter != null))
                {
                    this.Initialize(parameter);
                }
            }
            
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
                // A new list is created on every bind, so wrappers for the previous node's
                // elements are dropped rather than reused.
                this.mod_asf30_aec_dataList = new System.Collections.Generic.List<mod_asf30_aec_dataTypeClass>();
                // Routing through the Count setter with the child's own count builds one element
                // wrapper per existing element. For example, a child with 3 elements yields
                // wrappers for param[0], param[1] and param[2]. If the child is absent, the list
                // stays empty.
                if (this.m_parameter.Find("mod_asf30_aec_data") != null) this.mod_asf30_aec_dataCount = (uint)this.m_parameter.Find("mod_asf30_aec_data").Count;
                this.m_parameter.Modified += new System.EventHandler(this.HeaderObject_Modified);
            }
            
            private void HeaderObject_Modified(object sender, System.EventArgs e)
            {
                if ((this.Modified != null))
                {
                    this.Modified(this, new System.EventArgs());
                }
            }
            
            public uint mod_asf30_aec_dataCount
            {
                get
                {
                    // Reports the wrapper list's length, not the node's, so it counts only the
                    // wrappers this class has built.
                    return ((uint)(this.mod_asf30_aec_dataList.Count));
                }
                set
                {
                    // The backing node is fetched with the indexer here, not Find, so it must exist
                    // before the count can be set; Initialize only reaches this setter with the
                    // node's own count.
                    RalnoZa.Parameter param = this.m_parameter["mod_asf30_aec_data"];
                    // A uint above int.MaxValue wraps to a negative int under the default
                    // unchecked cast. What the node then does with that count is up to Parameter.
                    param.Count = ((int)(value));
                    // Both loops compare against param.Count read back from the node rather than
                    // against value, so the list ends at whatever count the node holds. Shrinking
                    // drops wrappers from the end: going from 5 to 2 removes indices 4, 3 and 2
                    // and leaves the first two untouched.
                    while ((this.mod_asf30_aec_dataList.Count > param.Count))
                    {
                        this.mod_asf30_aec_dataList.RemoveAt((this.mod_asf30_aec_dataList.Count - 1));
                    }
                    while ((this.mod_asf30_aec_dataList.Count < param.Count))
                    {
                        // Growing wraps only the new tail elements, using the list's current
                        // length as the next node index. Going from 2 to 4 wraps param[2], then
                        // param[3]. Existing wrappers are kept, so their Modified subscribers stay
                        // attached.
                        this.mod_asf30_aec_dataList.Add(new mod_asf30_aec_dataTypeClass(param[this.mod_asf30_aec_dataList.Count]));
                    }
                }
            }
            
            /// <summary>
            /// ToArray returns a new array on each call, so adding or removing entries in it does
            /// not change this list. The element wrappers inside are the same objects the list
            /// holds.
            /// </summary>
            public mod_asf30_aec_dataTypeClass[] mod_asf30_aec_data
            {
                get
                {
                    return this.mod_asf30_aec_dataList.ToArray();
                }
            }
            
            /// <summary>
            /// The node gets the new element first, so p[index] exists to be wrapped. The list
            /// insert at the same index then shifts later wrappers up by one, matching the node. If
            /// p.Insert throws, the list is left untouched.
            /// </summary>
            public void mod_asf30_aec_dataInsert(int index)
            {
                RalnoZa.Parameter p = this.m_parameter["mod_asf30_aec_data"];
                p.Insert(index);
                // p[index] is read after the node insert, so the new wrapper binds to the inserted
                // element and not to the one that sat at that index before.
                this.mod_asf30_aec_dataList.Insert(index, new mod_asf30_aec_dataTypeClass(p[index]));
            }
            
            public void mod_asf30_aec_dataRemoveAt(int index)
            {
                // Removing from the node before the list means a node removal that throws leaves
                // both sides unchanged. The index must be valid for both.
                this.m_parameter["mod_asf30_aec_data"].RemoveAt(index);
                this.mod_asf30_aec_dataList.RemoveAt(index);
            }
        }
    }
    
    /// <summary>
    /// Pairs a drc-gain trigger with a data wrapper holding a list of hdr-aec entries, the next
    /// level down in the tree.
    /// </summary>
    public class mod_asf30_drc_gain_dataTypeClass
    {
        public ispglobalelements.trigger_pt_typeClass drc_gain_trigger;
        
        public drc_gain_dataClass drc_gain_data;
        
        protected RalnoZa.Parameter m_parameter;
        
        public mod_asf30_drc_gain_dataTypeClass(RalnoZa.Parameter parameter = null)
        {
            this.m_parameter = null;
            if ((parameter != null))
            {
                this.Initialize(parameter);
            }
        }
        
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
            this.drc_gain_trigger = new ispglobalelements.trigger_pt_typeClass(this.m_parameter.Find("drc_gain_trigger"));
            this.drc_gain_data = new drc_gain_dataClass(this.m_parameter.Find("drc_gain_data"));
            this.m_parameter.Modified += new System.EventHandler(this.HeaderObject_Modified);
        }
        
        private void HeaderObject_Modified(object sender, System.EventArgs e)
        {
            if ((this.Modified != null))
            {
                this.Modified(this, new System.EventArgs());
            }
        }
        
        /// <summary>
        /// List wrapper for the child mod_asf30_hdr_aec_data. It mirrors the node index for index,
        /// like hdr_aec_dataClass, but its elements are hdr-aec entry wrappers.
        /// </summary>
        public class drc_gain_dataClass
        {
            
            protected RalnoZa.Parameter m_parameter;
            private System.Collections.Generic.List<mod_asf30_hdr_aec_dataTypeClass> mod_asf30_hdr_aec_dataList;
            public drc_gain_dataClass(RalnoZa.Parameter parameter = null)
            {
                this.m_parameter = null;
                if ((parameter != null))
                {
                    this.Initialize(parameter);
                }
            }
            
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
                this.mod_asf30_hdr_aec_dataList = new System.Collections.Generic.List<mod_asf30_hdr_aec_dataTypeClass>();
                // Each hdr-aec element wrapper built here binds its own trigger and aec list in
                // turn, so binding one drc-gain data node builds every level below it.
                if (this.m_parameter.Find("mod_asf30_hdr_aec_data") != null) this.mod_asf30_hdr_aec_dataCount = (uint)this.m_parameter.Find("mod_asf30_hdr_aec_data").Count;
                this.m_parameter.Modified += new System.EventHandler(this.HeaderObject_Modified);
            }
            
            private void HeaderObject_Modified(object sender, System.EventArgs e)
            {
                if ((this.Modified != null))
                {
                    this.Modified(this, new System.EventArgs());
                }
            }
            
            public uint mod_asf30_hdr_aec_dataCount
            {
                get
                {
                    return ((uint)(this.mod_asf30_hdr_aec_dataList.Count));
                }
                set
                {
                    RalnoZa.Parameter param = this.m_parameter["mod_asf30_hdr_aec_data"];
                    param.Count = ((int)(value));
                    // Setting 0 empties both the node child and this list. For example, with 3
                    // wrappers the first loop removes all three and the second loop does nothing.
                    while ((this.mod_asf30_hdr_aec_dataList.Count > param.Count))
                    {
                        this.mod_asf30_hdr_aec_dataList.RemoveAt((this.mod_asf30_hdr_aec_dataList.Count - 1));
                    }
                    while ((this.mod_asf30_hdr_aec_dataList.Count < param.Count))
                    {
                        this.mod_asf30_hdr_aec_dataList.Add(new mod_asf30_hdr_aec_dataTypeClass(param[this.mod_asf30_hdr_aec_dataList.Count]));
                    }
                }
            }
            
            public mod_asf30_hdr_aec_dataTypeClass[] mod_asf30_hdr_aec_data
            {
                get
                {
                    return this.mod_asf30_hdr_aec_dataList.ToArray();
                }
            }
            
            public void mod_asf30_hdr_aec_dataInsert(int index)
            {
                RalnoZa.Parameter p = this.m_parameter["mod_asf30_hdr_aec_data"];
                // An index equal to the current count appends. With 2 entries, Insert(2) adds a
                // third at the end, provided the node accepts that index.
                p.Insert(index);
                this.mod_asf30_hdr_aec_dataList.Insert(index, new mod_asf30_hdr_aec_dataTypeClass(p[index]));
            }
            
            public void mod_asf30_hdr_aec_dataRemoveAt(int index)
            {
                // Uses the same node-then-list order as the other RemoveAt methods. The index
                // refers to both, so it must be valid for each.
                this.m_parameter["mod_asf30_hdr_aec_data"].RemoveAt(index);
                this.mod_asf30_hdr_aec_dataList.RemoveAt(index);
            }
        }
    }
    
    /// <summary>
    /// One total-scale-ratio entry: a trigger plus a data wrapper whose elements are drc-gain
    /// entries. The nested class name spells scalor, matching the node child it reads.
    /// </summary>
    public class mod_asf30_total_scale_ratio_dataTypeClass
    {
        public ispglobalelements.trigger_pt_typeClass total_scale_ratio_trigger;
        
        public total_scalor_ratio_dataClass total_scalor_ratio_data;
        
        protected RalnoZa.Parameter m_parameter;
        
        public mod_asf30_total_scale_ratio_dataTypeClass(RalnoZa.Parameter parameter = null)
        {
            this.m_parameter = null;
            if ((parameter != null))
            {
                this.Initialize(parameter);
            }
        }
        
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
            this.total_scale_ratio_trigger = new ispglobalelements.trigger_pt_typeClass(this.m_parameter.Find("total_scale_ratio_trigger"));
            this.total_scalor_ratio_data = new total_scalor_ratio_dataClass(this.m_parameter.Find("total_scalor_ratio_data"));
            this.m_parameter.Modified += new System.EventHandler(this.HeaderObject_Modified);
        }
        
        private void HeaderObject_Modified(object sender, System.EventArgs e)
        {
            if ((this.Modified != null))
            {
                this.Modified(this, new System.EventArgs());
            }
        }
        
        /// <summary>
        /// Mirrors the node's mod_asf30_drc_gain_data elements, in node order, as drc-gain entry
        /// wrappers.
        /// </summary>
        public class total_scalor_ratio_dataClass
        {
            
            protected RalnoZa.Parameter m_parameter;
            private System.Collections.Generic.List<mod_asf30_drc_gain_dataTypeClass> mod_asf30_drc_gain_dataList;
            public total_scalor_ratio_dataClass(RalnoZa.Parameter parameter = null)
            {
                this.m_parameter = null;
                if ((parameter != null))
                {
                    this.Initialize(parameter);
                }
            }
            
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
                this.mod_asf30_drc_gain_dataList = new System.Collections.Generic.List<mod_asf30_drc_gain_dataTypeClass>();
                // Binding here recurses through the drc-gain, hdr-aec and aec levels, so the
                // number of wrappers created multiplies across levels. For example, 2 drc-gain
                // entries each holding 3 hdr-aec entries already builds 6 hdr-aec wrappers before
                // their aec lists are counted.
                if (this.m_parameter.Find("mod_asf30_drc_gain_data") != null) this.mod_asf30_drc_gain_dataCount = (uint)this.m_parameter.Find("mod_asf30_drc_gain_data").Count;
                this.m_parameter.Modified += new System.EventHandler(this.HeaderObject_Modified);
            }
            
            private void HeaderObject_Modified(object sender, System.EventArgs e)
            {
                if ((this.Modified != null))
                {
                    this.Modified(this, new System.EventArgs());
                }
            }
            
            public uint mod_asf30_drc_gain_dataCount
            {
                get
                {
                    return ((uint)(this.mod_asf30_drc_gain_dataList.Count));
                }
                set
                {
                    RalnoZa.Parameter param = this.m_parameter["mod_asf30_drc_gain_data"];
                    param.Count = ((int)(value));
                    while ((this.mod_asf30_drc_gain_dataList.Count > param.Count))
                    {
                        this.mod_asf30_drc_gain_dataList.RemoveAt((this.mod_asf30_drc_gain_dataList.Count - 1));
                    }
                    while ((this.mod_asf30_drc_gain_dataList.Count < param.Count))
                    {
                        // Each appended drc-gain wrapper immediately builds its own subtree from
                        // param[i], so growing this count can create many objects at once.
                        this.mod_asf30_drc_gain_dataList.Add(new mod_asf30_drc_gain_dataTypeClass(param[this.mod_asf30_drc_gain_dataList.Count]));
                    }
                }
            }
            
            public mod_asf30_drc_gain_dataTypeClass[] mod_asf30_drc_gain_data
            {
                get
                {
                    return this.mod_asf30_drc_gain_dataList.ToArray();
                }
            }
            
            public void mod_asf30_drc_gain_dataInsert(int index)
            {
                RalnoZa.Parameter p = this.m_parameter["mod_asf30_drc_gain_data"];
                // Inserting a drc-gain entry builds its full subtree from the new node element,
                // which is fresh, so its nested lists reflect whatever counts that element starts
                // with.
                p.Insert(index);
                this.mod_asf30_drc_gain_dataList.Insert(index, new mod_asf30_drc_gain_dataTypeClass(p[index]));
            }
            
            public void mod_asf30_drc_gain_dataRemoveAt(int index)
            {
                // Removing an entry drops its wrapper and the whole subtree of wrappers under it
                // from this list.
                this.m_parameter["mod_asf30_drc_gain_data"].RemoveAt(index);
                this.mod_asf30_drc_gain_dataList.RemoveAt(index);
            }
        }
    }
    
    /// <summary>
    /// Root of the core tree. Unlike the entry wrappers it has no trigger, only a list of
    /// total-scale-ratio entries kept index-aligned with the node's child of that name.
    /// </summary>
    public class chromatix_asf30_coreTypeClass
    {
        protected RalnoZa.Parameter m_parameter;
        /// <summary>
        /// Holds the top level of the wrapper tree; everything below is reached through these
        /// entries' data fields.
        /// </summary>
        private System.Collections.Generic.List<mod_asf30_total_scale_ratio_dataTypeClass> mod_asf30_total_scale_ratio_dataList;
        public chromatix_asf30_coreTypeClass(RalnoZa.Parameter parameter = null)
        {
            this.m_parameter = null;
            if ((parameter != null))
            {
                this.Initialize(parameter);
            }
        }
        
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
            this.mod_asf30_total_scale_ratio_dataList = new System.Collections.Generic.List<mod_asf30_total_scale_ratio_dataTypeClass>();
            // Binding the root builds the whole core tree in one pass. Reassigning Parameter later
            // discards that tree and builds a new one from the new node.
            if (this.m_parameter.Find("mod_asf30_total_scale_ratio_data") != null) this.mod_asf30_total_scale_ratio_dataCount = (uint)this.m_parameter.Find("mod_asf30_total_scale_ratio_data").Count;
            this.m_parameter.Modified += new System.EventHandler(this.HeaderObject_Modified);
        }
        
        private void HeaderObject_Modified(object sender, System.EventArgs e)
        {
            if ((this.Modified != null))
            {
                this.Modified(this, new System.EventArgs());
            }
        }
        
        public uint mod_asf30_total_scale_ratio_dataCount
        {
            get
            {
                return ((uint)(this.mod_asf30_total_scale_ratio_dataList.Count));
            }
            set
            {
                RalnoZa.Parameter param = this.m_parameter["mod_asf30_total_scale_ratio_data"];
                // Same count sync as the nested lists, applied at the root. Setting 1 on a root
                // with 3 entries keeps only the first total-scale-ratio wrapper and the subtree
                // under it.
                param.Count = ((int)(value));
                while ((this.mod_asf30_total_scale_ratio_dataList.Count > param.Count))
                {
                    this.mod_asf30_total_scale_ratio_dataList.RemoveAt((this.mod_asf30_total_scale_ratio_dataList.Count - 1));
                }
                while ((this.mod_asf30_total_scale_ratio_dataList.Count < param.Count))
                {
                    this.mod_asf30_total_scale_ratio_dataList.Add(new mod_asf30_total_scale_ratio_dataTypeClass(param[this.mod_asf30_total_scale_ratio_dataList.Count]));
                }
            }
        }
        
        public mod_asf30_total_scale_ratio_dataTypeClass[] mod_asf30_total_scale_ratio_data
        {
            get
            {
                return this.mod_asf30_total_scale_ratio_dataList.ToArray();
            }
        }
        
        /// <summary>
        /// The new root entry is wrapped from the node's element at index after the insert, and its
        /// subtree is built from that element.
        /// </summary>
        public void mod_asf30_total_scale_ratio_dataInsert(int index)
        {
            RalnoZa.Parameter p = this.m_parameter["mod_asf30_total_scale_ratio_data"];
            p.Insert(index);
            this.mod_asf30_total_scale_ratio_dataList.Insert(index, new mod_asf30_total_scale_ratio_dataTypeClass(p[index]));
        }
        
        /// <summary>
        /// Removes the entry from the node and then the matching wrapper, keeping both sides at the
        /// same length.
        /// </summary>
        public void mod_asf30_total_scale_ratio_dataRemoveAt(int index)
        {
            this.m_parameter["mod_asf30_total_scale_ratio_data"].RemoveAt(index);
            this.mod_asf30_total_scale_ratio_dataList.RemoveAt(index);
        }
    }
    
    /// <summary>
    /// Wraps the reserve node: six integer flags read straight from named children on every access,
    /// plus one nested table of radial anchor floats.
    /// </summary>
    public class chromatix_asf30_reserveTypeClass
    {
        /// <summary>
        /// Built once per bind from Find, so it wraps a null node when radial_anchor_tab is absent.
        /// The flag properties below are not cached and need no rebuild.
        /// </summary>
        public radial_anchor_tabClass radial_anchor_tab;
        
        protected RalnoZa.Parameter m_parameter;
        
        public chromatix_asf30_reserveTypeClass(RalnoZa.Parameter parameter = null)
        {
            this.m_parameter = null;
            if ((parameter != null))
            {
                this.Initialize(parameter);
            }
        }
        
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
            this.radial_anchor_tab = new radial_anchor_tabClass(this.m_parameter.Find("radial_anchor_tab"));
            this.m_parameter.Modified += new System.EventHandler(this.HeaderObject_Modified);
        }
        
        private void HeaderObject_Modified(object sender, System.EventArgs e)
        {
            if ((this.Modified != null))
            {
                this.Modified(this, new System.EventArgs());
            }
        }
        
        /// <summary>
        /// Looked up through the node's indexer on every access rather than stored, so it always
        /// follows the currently bound node, including after rebinding.
        /// </summary>
        public RalnoZa.Parameter face_enableParameter
        {
            get
            {
                return this.m_parameter["face_enable"];
            }
        }
        
        public int face_enable
        {
            get
            {
                // Each read and each write goes through face_enableParameter, so a read followed
                // by a write performs two separate lookups.
                return ((int)(this.face_enableParameter.Value));
            }
            set
            {
                // Writes the int straight to the node's Value. No range is checked here, so any
                // limits are left to the node.
                this.face_enableParameter.Value = value;
            }
        }
        
        public RalnoZa.Parameter edge_alignment_enableParameter
        {
            get
            {
                return this.m_parameter["edge_alignment_enable"];
            }
        }
        
        public int edge_alignment_enable
        {
            get
            {
                return ((int)(this.edge_alignment_enableParameter.Value));
            }
            set
            {
                this.edge_alignment_enableParameter.Value = value;
            }
        }
        
        public RalnoZa.Parameter layer_1_enableParameter
        {
            get
            {
                return this.m_parameter["layer_1_enable"];
            }
        }
        
        public int layer_1_enable
        {
            get
            {
                return ((int)(this.layer_1_enableParameter.Value));
            }
            set
            {
                this.layer_1_enableParameter.Value = value;
            }
        }
        
        public RalnoZa.Parameter layer_2_enableParameter
        {
            get
            {
                return this.m_parameter["layer_2_enable"];
            }
        }
        
        public int layer_2_enable
        {
            get
            {
                return ((int)(this.layer_2_enableParameter.Value));
            }
            set
            {
                this.layer_2_enableParameter.Value = value;
            }
        }
        
        public RalnoZa.Parameter radial_enableParameter
        {
            get
            {
                return this.m_parameter["radial_enable"];
            }
        }
        
        public int radial_enable
        {
            get
            {
                return ((int)(this.radial_enableParameter.Value));
            }
            set
            {
                this.radial_enableParameter.Value = value;
            }
        }
        
        public RalnoZa.Parameter contrast_enableParameter
        {
            get
            {
                return this.m_parameter["contrast_enable"];
            }
        }
        
        public int contrast_enable
        {
            get
            {
                return ((int)(this.contrast_enableParameter.Value));
            }
            set
            {
                this.contrast_enableParameter.Value = value;
            }
        }
        
        /// <summary>
        /// Holds a single float-array child, exposed through
        /// RalnoZa.ParameterSimpleTypeArrayHelper&lt;float&gt;.
        /// </summary>
        public class radial_anchor_tabClass
        {
            
            protected RalnoZa.Parameter m_parameter;
            public radial_anchor_tabClass(RalnoZa.Parameter parameter = null)
            {
                this.m_parameter = null;
                if ((parameter != null))
                {
                    this.Initialize(parameter);
                }
            }
            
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
                // Recreated on every bind from Find, so a missing radial_anchor child gives a
                // helper built over null rather than a null property.
                this.radial_anchor = new RalnoZa.ParameterSimpleTypeArrayHelper<float>(this.m_parameter.Find("radial_anchor"));
                this.m_parameter.Modified += new System.EventHandler(this.HeaderObject_Modified);
            }
            
            private void HeaderObject_Modified(object sender, System.EventArgs e)
            {
                if ((this.Modified != null))
                {
                    this.Modified(this, new System.EventArgs());
                }
            }
            
            /// <summary>
            /// The private setter makes Initialize the only place this helper is replaced, so
            /// callers cannot swap it out of step with the bound node.
            /// </summary>
            public RalnoZa.ParameterSimpleTypeArrayHelper<float> radial_anchor
            {
                get;
                private set;
            }
        }
    }
}
