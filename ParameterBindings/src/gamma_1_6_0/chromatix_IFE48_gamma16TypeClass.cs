/*
 * Wraps a RalnoZa.Parameter tree in typed classes, one class per level, so a caller can walk and
 * edit a nested table through fields and properties instead of looking children up by name.
 * Binding a wrapper, through its constructor or its Parameter setter, finds its named children and
 * builds a fresh wrapper for each one. Binding the root chromatix_gamma16_coreTypeClass therefore
 * builds every level down to the int table in gamma16_rgn_dataTypeClass. Repeated children are
 * held by the *_dataClass list classes and by the root, which keep a private wrapper list the same
 * length and order as a tree child and change both through a Count setter, Insert and RemoveAt.
 * Each wrapper subscribes to its own node's Modified event and re-raises it as its own, and single
 * values such as channel_type and led_idx_trigger are read and written straight through the node's
 * Value.
 */
#pragma warning disable 1591

namespace gamma_1_6_0
{
    
    
    /// <summary>
    /// Holds the innermost per-channel curve as an int array helper over the "table" child.
    /// </summary>
    public class gamma16_rgn_dataTypeClass
    {
        
        /// <summary>
        /// The node this wrapper is bound to, or null while unbound. Every child lookup goes
        /// through it, and Initialize is the only place that points it at a node.
        /// </summary>
        protected RalnoZa.Parameter m_parameter;
        
        public gamma16_rgn_dataTypeClass(RalnoZa.Parameter parameter=null)
        {
            // With no parameter, the wrapper stays unbound: Parameter and every child member
            // remain null until Parameter is assigned.
            this.m_parameter = null;
            if ((parameter != null))
            {
                // Binding during construction runs the same path as the Parameter setter, so a
                // wrapper built with a node and one bound later end up in the same state.
                this.Initialize(parameter);
            }
        }
        
        /// <summary>
        /// The getter has no side effects. The setter always rebinds, even when given the node that
        /// is already bound; in that case the handler is removed and added back, leaving one
        /// subscription, and table is still rebuilt.
        /// </summary>
        public RalnoZa.Parameter Parameter
        {
            get
            {
                return this.m_parameter;
            }
            set
            {
                // Assigning a new node rebinds the wrapper and rebuilds all of its child wrappers,
                // so references taken from the old ones no longer follow this wrapper.
                this.Initialize(value);
            }
        }
        
        /// <summary>
        /// Handlers attached to this event stay attached across rebinds, because the event lives on
        /// the wrapper rather than on the node.
        /// </summary>
        public event System.EventHandler Modified;
        
        private void Initialize(RalnoZa.Parameter parameter)
        {
            if ((this.m_parameter != null))
            {
                this.m_parameter.Modified -= this.HeaderObject_Modified;
            }
            this.m_parameter = parameter;
            // Unhooking the old node before replacing it keeps a node that was swapped out from
            // raising this wrapper's Modified later. The parameter passed in must not be null,
            // because Find is called on it.
            this.table = new RalnoZa.ParameterSimpleTypeArrayHelper<int>(this.m_parameter.Find("table"));
            // Each Initialize subscribes once, and the matching unsubscribe at the start of the
            // next Initialize keeps this wrapper's handler count on its current node at one.
            this.m_parameter.Modified += this.HeaderObject_Modified;
        }
        
        private void HeaderObject_Modified(object sender, System.EventArgs e)
        {
            // This forwards only the notice raised by this wrapper's own node, with the wrapper
            // itself as the sender. Child wrappers' Modified events are not subscribed to here.
            if ((this.Modified != null))
            {
                // A new EventArgs is created for each notice instead of passing e along, so
                // handlers never see the node's own event data.
                this.Modified(this, new System.EventArgs());
            }
        }
        /// <summary>
        /// This is replaced each time the wrapper is rebound, so callers should re-read it after
        /// Parameter is set.
        /// </summary>
        public RalnoZa.ParameterSimpleTypeArrayHelper<int> table { get; private set; }
    }
    
    /// <summary>
    /// One colour channel's curve: which channel it is, plus its region data.
    /// </summary>
    public class mod_gamma16_channel_dataTypeClass
    {
        
        /// <summary>
        /// This is replaced with a new instance on every rebind. If Find returns null because the
        /// gamma16_rgn_data child is absent, the instance is built unbound, and its Parameter and
        /// table stay null.
        /// </summary>
        public gamma16_rgn_dataTypeClass gamma16_rgn_data;
        
        protected RalnoZa.Parameter m_parameter;
        
        public mod_gamma16_channel_dataTypeClass(RalnoZa.Parameter parameter=null)
        {
            this.m_parameter = null;
            // With a null argument Initialize is skipped, so gamma16_rgn_data also stays null
            // until Parameter is assigned.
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
                // Setting null throws from Find after the old node has already been unhooked and
                // m_parameter cleared, and gamma16_rgn_data keeps the wrapper it held before.
                this.Initialize(value);
            }
        }
        
        public event System.EventHandler Modified;
        
        private void Initialize(RalnoZa.Parameter parameter)
        {
            if ((this.m_parameter != null))
            {
                this.m_parameter.Modified -= this.HeaderObject_Modified;
            }
            this.m_parameter = parameter;
            // This is the only child wrapper this level owns. channel_type is not cached and is
            // looked up again on each access.
            this.gamma16_rgn_data = new gamma16_rgn_dataTypeClass(this.m_parameter.Find("gamma16_rgn_data"));
            this.m_parameter.Modified += this.HeaderObject_Modified;
        }
        
        private void HeaderObject_Modified(object sender, System.EventArgs e)
        {
            if ((this.Modified != null))
            {
                this.Modified(this, new System.EventArgs());
            }
        }
        /// <summary>
        /// The child is looked up with the indexer on every call rather than with Find, so it
        /// always reflects the currently bound node. Calling it while unbound fails on the null
        /// m_parameter.
        /// </summary>
        public RalnoZa.Parameter channel_typeParameter
        {
            get
            {
                return this.m_parameter["channel_type"];
            }
        }
        /// <summary>
        /// Reads and writes both go through channel_typeParameter each time, so two reads can
        /// return different members if the node's Value changed in between.
        /// </summary>
        public ispglobalelements.channel_rgb_typeEnum channel_type
        {
            get
            {
                // The stored Value is cast straight to the enum, so it must already hold a
                // channel_rgb_typeEnum value.
                return ((ispglobalelements.channel_rgb_typeEnum)(this.channel_typeParameter.Value));
            }
            set
            {
                this.channel_typeParameter.Value = value;
            }
        }
    }
    
    /// <summary>
    /// One colour-temperature entry: a trigger point and the list of per-channel curves that apply
    /// at it.
    /// </summary>
    public class mod_gamma16_cct_dataTypeClass
    {
        
        /// <summary>
        /// This is built from Find, so it is handed null when the cct_trigger child is absent. Like
        /// cct_data, it is rebuilt on each rebind.
        /// </summary>
        public ispglobalelements.trigger_pt_typeClass cct_trigger;
        
        /// <summary>
        /// Holds the per-channel list for this colour-temperature entry. See cct_dataClass for how
        /// its length follows the tree.
        /// </summary>
        public cct_dataClass cct_data;
        
        protected RalnoZa.Parameter m_parameter;
        
        public mod_gamma16_cct_dataTypeClass(RalnoZa.Parameter parameter=null)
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
                this.m_parameter.Modified -= this.HeaderObject_Modified;
            }
            this.m_parameter = parameter;
            // Building cct_data runs its own Initialize, which sizes its channel list and so
            // builds every channel and region wrapper beneath this entry.
            this.cct_trigger = new ispglobalelements.trigger_pt_typeClass(this.m_parameter.Find("cct_trigger"));
            this.cct_data = new cct_dataClass(this.m_parameter.Find("cct_data"));
            this.m_parameter.Modified += this.HeaderObject_Modified;
        }
        
        private void HeaderObject_Modified(object sender, System.EventArgs e)
        {
            if ((this.Modified != null))
            {
                this.Modified(this, new System.EventArgs());
            }
        }
        /// <summary>
        /// The list of per-channel entries for one colour-temperature point. The wrapper list
        /// mirrors the "mod_gamma16_channel_data" children one to one.
        /// </summary>
        public class cct_dataClass
        {
            
            protected RalnoZa.Parameter m_parameter;
            
            /// <summary>
            /// This is private, so entries can only be added or removed through the Count setter,
            /// Insert and RemoveAt, which each change the tree before this list.
            /// </summary>
            private System.Collections.Generic.List<mod_gamma16_channel_dataTypeClass> mod_gamma16_channel_dataList;
            
            public cct_dataClass(RalnoZa.Parameter parameter=null)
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
                    this.m_parameter.Modified -= this.HeaderObject_Modified;
                }
                this.m_parameter = parameter;
                // A fresh list is made on every bind. Wrappers held from before a rebind are
                // dropped from this object, but they keep their own subscriptions to the old child
                // nodes.
                this.mod_gamma16_channel_dataList = new System.Collections.Generic.List<mod_gamma16_channel_dataTypeClass>();
                // The list was just emptied, so assigning the count here builds one wrapper per
                // existing child, in tree order. A missing child node counts as zero entries.
                if (this.m_parameter.Find("mod_gamma16_channel_data") != null)
                    this.mod_gamma16_channel_dataCount = (uint)this.m_parameter.Find("mod_gamma16_channel_data").Count;
                this.m_parameter.Modified += this.HeaderObject_Modified;
            }
            
            private void HeaderObject_Modified(object sender, System.EventArgs e)
            {
                if ((this.Modified != null))
                {
                    this.Modified(this, new System.EventArgs());
                }
            }
            /// <summary>
            /// For example, a tree child holding 4 entries gives a count of 4 right after binding.
            /// Setting 0 then asks the tree for zero entries and trims this list to the length the
            /// tree reports.
            /// </summary>
            public uint mod_gamma16_channel_dataCount
            {
                get
                {
                    // The count is read from the wrapper list, not the tree, and the list is kept
                    // the same length by every mutator in this class.
                    return ((uint)(this.mod_gamma16_channel_dataList.Count));
                }
                set
                {
                    // The indexer is used here rather than Find, so this setter relies on the
                    // child being present. Initialize only calls it after Find has confirmed that.
                    RalnoZa.Parameter p = this.m_parameter["mod_gamma16_channel_data"];
                    // A value above int.MaxValue turns negative in this unchecked cast before it
                    // reaches the tree.
                    p.Count = ((int)(value));
                    // The tree's count is set first and the loops then follow p.Count rather than
                    // value, so the wrapper list always ends up matching whatever length the tree
                    // actually holds. Existing wrappers are kept, and only the tail is trimmed or
                    // extended. For example, going from 3 to 5 adds wrappers bound to p[3] and
                    // p[4], and going from 5 to 2 removes the wrappers at 4 and then 3.
                    while ((this.mod_gamma16_channel_dataList.Count > p.Count))
                    {
                        this.mod_gamma16_channel_dataList.RemoveAt((this.mod_gamma16_channel_dataList.Count - 1));
                    }
                    while ((this.mod_gamma16_channel_dataList.Count < p.Count))
                    {
                        // Each new wrapper is bound to p at the current list length, which is the
                        // first index not yet wrapped, so indices stay aligned as the loop
                        // appends.
                        this.mod_gamma16_channel_dataList.Add(new mod_gamma16_channel_dataTypeClass(p[this.mod_gamma16_channel_dataList.Count]));
                    }
                }
            }
            public mod_gamma16_channel_dataTypeClass[] mod_gamma16_channel_data
            {
                get
                {
                    // This returns a copy, so changing the array neither adds nor removes entries.
                    // Use the Count property, Insert or RemoveAt to change the table.
                    return this.mod_gamma16_channel_dataList.ToArray();
                }
            }
            /// <summary>
            /// For example, with entries A, B, C, inserting at 1 gives A, new, B, C in both the
            /// tree and the list. The wrappers for B and C keep their nodes but now sit one index
            /// later.
            /// </summary>
            public void mod_gamma16_channel_dataInsert(int index)
            {
                RalnoZa.Parameter p = this.m_parameter["mod_gamma16_channel_data"];
                // The tree entry is inserted first so that p[index] already refers to the new
                // child when its wrapper is built. Reversing the order would bind the wrapper to
                // the entry that used to sit at that index.
                p.Insert(index);
                // List.Insert accepts an index from 0 up to the current count and throws
                // ArgumentOutOfRangeException outside that range. That check happens only after
                // p.Insert has already run.
                this.mod_gamma16_channel_dataList.Insert(index, new mod_gamma16_channel_dataTypeClass(p[index]));
            }
            /// <summary>
            /// For example, removing index 0 from A, B, C leaves B, C. A wrapper for A that a
            /// caller kept from an earlier array still exists, but it is no longer in this list.
            /// </summary>
            public void mod_gamma16_channel_dataRemoveAt(int index)
            {
                // The tree entry is removed before the wrapper, so if the tree rejects the index
                // the list stays unchanged and in step with the tree.
                this.m_parameter["mod_gamma16_channel_data"].RemoveAt(index);
                this.mod_gamma16_channel_dataList.RemoveAt(index);
            }
        }
    }
    
    /// <summary>
    /// One exposure entry: an exposure trigger and the colour-temperature table beneath it.
    /// </summary>
    public class mod_gamma16_aec_dataTypeClass
    {
        
        /// <summary>
        /// This trigger type comes from the globalelements namespace, unlike the ispglobalelements
        /// triggers at the other levels. It is handed null when the aec_trigger child is absent.
        /// </summary>
        public globalelements.trigger_pt_type_aecClass aec_trigger;
        
        /// <summary>
        /// Holds the colour-temperature list for this exposure entry. It is rebuilt together with
        /// aec_trigger on each rebind.
        /// </summary>
        public aec_dataClass aec_data;
        
        protected RalnoZa.Parameter m_parameter;
        
        public mod_gamma16_aec_dataTypeClass(RalnoZa.Parameter parameter=null)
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
                this.m_parameter.Modified -= this.HeaderObject_Modified;
            }
            this.m_parameter = parameter;
            this.aec_trigger = new globalelements.trigger_pt_type_aecClass(this.m_parameter.Find("aec_trigger"));
            // Constructing aec_data sizes its list from mod_gamma16_cct_data, which in turn builds
            // every colour-temperature, channel and region wrapper below this exposure entry.
            this.aec_data = new aec_dataClass(this.m_parameter.Find("aec_data"));
            this.m_parameter.Modified += this.HeaderObject_Modified;
        }
        
        private void HeaderObject_Modified(object sender, System.EventArgs e)
        {
            if ((this.Modified != null))
            {
                this.Modified(this, new System.EventArgs());
            }
        }
        /// <summary>
        /// The colour-temperature entries under one exposure point, kept index-aligned with
        /// "mod_gamma16_cct_data".
        /// </summary>
        public class aec_dataClass
        {
            
            protected RalnoZa.Parameter m_parameter;
            
            private System.Collections.Generic.List<mod_gamma16_cct_dataTypeClass> mod_gamma16_cct_dataList;
            
            public aec_dataClass(RalnoZa.Parameter parameter=null)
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
                    this.m_parameter.Modified -= this.HeaderObject_Modified;
                }
                this.m_parameter = parameter;
                this.mod_gamma16_cct_dataList = new System.Collections.Generic.List<mod_gamma16_cct_dataTypeClass>();
                // Find is used only as an existence test. When the child is absent, the Count
                // setter is never reached and mod_gamma16_cct_data returns an empty array.
                if (this.m_parameter.Find("mod_gamma16_cct_data") != null)
                    this.mod_gamma16_cct_dataCount = (uint)this.m_parameter.Find("mod_gamma16_cct_data").Count;
                this.m_parameter.Modified += this.HeaderObject_Modified;
            }
            
            private void HeaderObject_Modified(object sender, System.EventArgs e)
            {
                if ((this.Modified != null))
                {
                    this.Modified(this, new System.EventArgs());
                }
            }
            /// <summary>
            /// List&lt;T&gt;.Count is never negative, so the cast to uint in the getter never
            /// changes the value.
            /// </summary>
            public uint mod_gamma16_cct_dataCount
            {
                get
                {
                    return ((uint)(this.mod_gamma16_cct_dataList.Count));
                }
                set
                {
                    RalnoZa.Parameter p = this.m_parameter["mod_gamma16_cct_data"];
                    // For example, if 2 entries exist and 2 is set again, both wrappers stay in
                    // place, because neither loop runs when p.Count already matches the list.
                    p.Count = ((int)(value));
                    while ((this.mod_gamma16_cct_dataList.Count > p.Count))
                    {
                        // Wrappers are trimmed from the end only, so surviving entries keep their
                        // wrapper objects and any handlers attached to them.
                        this.mod_gamma16_cct_dataList.RemoveAt((this.mod_gamma16_cct_dataList.Count - 1));
                    }
                    while ((this.mod_gamma16_cct_dataList.Count < p.Count))
                    {
                        this.mod_gamma16_cct_dataList.Add(new mod_gamma16_cct_dataTypeClass(p[this.mod_gamma16_cct_dataList.Count]));
                    }
                }
            }
            public mod_gamma16_cct_dataTypeClass[] mod_gamma16_cct_data
            {
                get
                {
                    // Each call allocates a new array, so keep the result in a local when several
                    // entries are read in turn.
                    return this.mod_gamma16_cct_dataList.ToArray();
                }
            }
            /// <summary>
            /// Unlike the Count setter, which only grows or shrinks the tail, this can add an entry
            /// at the front or in the middle.
            /// </summary>
            public void mod_gamma16_cct_dataInsert(int index)
            {
                RalnoZa.Parameter p = this.m_parameter["mod_gamma16_cct_data"];
                p.Insert(index);
                this.mod_gamma16_cct_dataList.Insert(index, new mod_gamma16_cct_dataTypeClass(p[index]));
            }
            public void mod_gamma16_cct_dataRemoveAt(int index)
            {
                this.m_parameter["mod_gamma16_cct_data"].RemoveAt(index);
                this.mod_gamma16_cct_dataList.RemoveAt(index);
            }
        }
    }
    
    /// <summary>
    /// One flash LED entry: an integer LED index trigger and the exposure table beneath it.
    /// </summary>
    public class mod_gamma16_led_dataTypeClass
    {
        
        /// <summary>
        /// This is the only child wrapper at this level, because the trigger here is a plain int
        /// read through led_idx_triggerParameter.
        /// </summary>
        public led_idx_dataClass led_idx_data;
        
        protected RalnoZa.Parameter m_parameter;
        
        public mod_gamma16_led_dataTypeClass(RalnoZa.Parameter parameter=null)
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
                this.m_parameter.Modified -= this.HeaderObject_Modified;
            }
            this.m_parameter = parameter;
            this.led_idx_data = new led_idx_dataClass(this.m_parameter.Find("led_idx_data"));
            this.m_parameter.Modified += this.HeaderObject_Modified;
        }
        
        private void HeaderObject_Modified(object sender, System.EventArgs e)
        {
            if ((this.Modified != null))
            {
                this.Modified(this, new System.EventArgs());
            }
        }
        /// <summary>
        /// The child is looked up by the indexer on each read, like channel_typeParameter, so it
        /// fails while the wrapper is unbound.
        /// </summary>
        public RalnoZa.Parameter led_idx_triggerParameter
        {
            get
            {
                return this.m_parameter["led_idx_trigger"];
            }
        }
        /// <summary>
        /// A null Value makes the getter throw NullReferenceException during unboxing rather than
        /// return 0.
        /// </summary>
        public int led_idx_trigger
        {
            get
            {
                // The stored Value is cast directly to int, so it must hold an int.
                return ((int)(this.led_idx_triggerParameter.Value));
            }
            set
            {
                this.led_idx_triggerParameter.Value = value;
            }
        }
        /// <summary>
        /// The exposure entries under one LED entry, kept index-aligned with
        /// "mod_gamma16_aec_data".
        /// </summary>
        public class led_idx_dataClass
        {
            
            protected RalnoZa.Parameter m_parameter;
            
            private System.Collections.Generic.List<mod_gamma16_aec_dataTypeClass> mod_gamma16_aec_dataList;
            
            public led_idx_dataClass(RalnoZa.Parameter parameter=null)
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
                    this.m_parameter.Modified -= this.HeaderObject_Modified;
                }
                this.m_parameter = parameter;
                // Rebuilding this list means every exposure, colour-temperature, channel and
                // region wrapper below this LED entry is replaced when it is rebound.
                this.mod_gamma16_aec_dataList = new System.Collections.Generic.List<mod_gamma16_aec_dataTypeClass>();
                if (this.m_parameter.Find("mod_gamma16_aec_data") != null)
                    this.mod_gamma16_aec_dataCount = (uint)this.m_parameter.Find("mod_gamma16_aec_data").Count;
                this.m_parameter.Modified += this.HeaderObject_Modified;
            }
            
            private void HeaderObject_Modified(object sender, System.EventArgs e)
            {
                if ((this.Modified != null))
                {
                    this.Modified(this, new System.EventArgs());
                }
            }
            public uint mod_gamma16_aec_dataCount
            {
                get
                {
                    return ((uint)(this.mod_gamma16_aec_dataList.Count));
                }
                set
                {
                    RalnoZa.Parameter p = this.m_parameter["mod_gamma16_aec_data"];
                    p.Count = ((int)(value));
                    while ((this.mod_gamma16_aec_dataList.Count > p.Count))
                    {
                        this.mod_gamma16_aec_dataList.RemoveAt((this.mod_gamma16_aec_dataList.Count - 1));
                    }
                    while ((this.mod_gamma16_aec_dataList.Count < p.Count))
                    {
                        // Each appended wrapper binds in its constructor, so its aec_trigger and
                        // aec_data are ready by the time the setter returns.
                        this.mod_gamma16_aec_dataList.Add(new mod_gamma16_aec_dataTypeClass(p[this.mod_gamma16_aec_dataList.Count]));
                    }
                }
            }
            public mod_gamma16_aec_dataTypeClass[] mod_gamma16_aec_data
            {
                get
                {
                    return this.mod_gamma16_aec_dataList.ToArray();
                }
            }
            public void mod_gamma16_aec_dataInsert(int index)
            {
                RalnoZa.Parameter p = this.m_parameter["mod_gamma16_aec_data"];
                p.Insert(index);
                this.mod_gamma16_aec_dataList.Insert(index, new mod_gamma16_aec_dataTypeClass(p[index]));
            }
            /// <summary>
            /// The removed wrapper leaves this list together with all of the nested wrappers it
            /// holds.
            /// </summary>
            public void mod_gamma16_aec_dataRemoveAt(int index)
            {
                this.m_parameter["mod_gamma16_aec_data"].RemoveAt(index);
                this.mod_gamma16_aec_dataList.RemoveAt(index);
            }
        }
    }
    
    /// <summary>
    /// One HDR exposure entry: its trigger and the LED table beneath it.
    /// </summary>
    public class mod_gamma16_hdr_aec_dataTypeClass
    {
        
        /// <summary>
        /// This uses the HDR-specific trigger type and is rebuilt together with hdr_aec_data on
        /// each rebind.
        /// </summary>
        public ispglobalelements.trigger_pt_type_aec_hdrClass hdr_aec_trigger;
        
        public hdr_aec_dataClass hdr_aec_data;
        
        protected RalnoZa.Parameter m_parameter;
        
        public mod_gamma16_hdr_aec_dataTypeClass(RalnoZa.Parameter parameter=null)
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
                this.m_parameter.Modified -= this.HeaderObject_Modified;
            }
            this.m_parameter = parameter;
            this.hdr_aec_trigger = new ispglobalelements.trigger_pt_type_aec_hdrClass(this.m_parameter.Find("hdr_aec_trigger"));
            // Binding this child builds the LED list and, through it, every level down to the
            // region tables.
            this.hdr_aec_data = new hdr_aec_dataClass(this.m_parameter.Find("hdr_aec_data"));
            this.m_parameter.Modified += this.HeaderObject_Modified;
        }
        
        private void HeaderObject_Modified(object sender, System.EventArgs e)
        {
            if ((this.Modified != null))
            {
                this.Modified(this, new System.EventArgs());
            }
        }
        /// <summary>
        /// The LED entries under one HDR exposure point, read from "mod_gamma16_led_idx_data". Each
        /// entry is wrapped as mod_gamma16_led_dataTypeClass.
        /// </summary>
        public class hdr_aec_dataClass
        {
            
            protected RalnoZa.Parameter m_parameter;
            
            private System.Collections.Generic.List<mod_gamma16_led_dataTypeClass> mod_gamma16_led_idx_dataList;
            
            public hdr_aec_dataClass(RalnoZa.Parameter parameter=null)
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
                    this.m_parameter.Modified -= this.HeaderObject_Modified;
                }
                this.m_parameter = parameter;
                this.mod_gamma16_led_idx_dataList = new System.Collections.Generic.List<mod_gamma16_led_dataTypeClass>();
                if (this.m_parameter.Find("mod_gamma16_led_idx_data") != null)
                    this.mod_gamma16_led_idx_dataCount = (uint)this.m_parameter.Find("mod_gamma16_led_idx_data").Count;
                this.m_parameter.Modified += this.HeaderObject_Modified;
            }
            
            private void HeaderObject_Modified(object sender, System.EventArgs e)
            {
                if ((this.Modified != null))
                {
                    this.Modified(this, new System.EventArgs());
                }
            }
            public uint mod_gamma16_led_idx_dataCount
            {
                get
                {
                    return ((uint)(this.mod_gamma16_led_idx_dataList.Count));
                }
                set
                {
                    RalnoZa.Parameter p = this.m_parameter["mod_gamma16_led_idx_data"];
                    p.Count = ((int)(value));
                    while ((this.mod_gamma16_led_idx_dataList.Count > p.Count))
                    {
                        this.mod_gamma16_led_idx_dataList.RemoveAt((this.mod_gamma16_led_idx_dataList.Count - 1));
                    }
                    while ((this.mod_gamma16_led_idx_dataList.Count < p.Count))
                    {
                        // Each appended LED wrapper binds led_idx_data with Find, while its
                        // led_idx_trigger stays unread until first accessed.
                        this.mod_gamma16_led_idx_dataList.Add(new mod_gamma16_led_dataTypeClass(p[this.mod_gamma16_led_idx_dataList.Count]));
                    }
                }
            }
            public mod_gamma16_led_dataTypeClass[] mod_gamma16_led_idx_data
            {
                get
                {
                    return this.mod_gamma16_led_idx_dataList.ToArray();
                }
            }
            /// <summary>
            /// For example, inserting at the current count of 2 appends a third LED entry bound to
            /// p[2].
            /// </summary>
            public void mod_gamma16_led_idx_dataInsert(int index)
            {
                RalnoZa.Parameter p = this.m_parameter["mod_gamma16_led_idx_data"];
                p.Insert(index);
                this.mod_gamma16_led_idx_dataList.Insert(index, new mod_gamma16_led_dataTypeClass(p[index]));
            }
            public void mod_gamma16_led_idx_dataRemoveAt(int index)
            {
                this.m_parameter["mod_gamma16_led_idx_data"].RemoveAt(index);
                this.mod_gamma16_led_idx_dataList.RemoveAt(index);
            }
        }
    }
    
    /// <summary>
    /// One drive-range gain entry: its trigger and the HDR exposure table beneath it.
    /// </summary>
    public class mod_gamma16_drc_gain_dataTypeClass
    {
        
        /// <summary>
        /// This uses the same trigger type as cct_trigger in the colour-temperature entries.
        /// </summary>
        public ispglobalelements.trigger_pt_typeClass drc_gain_trigger;
        
        public drc_gain_dataClass drc_gain_data;
        
        protected RalnoZa.Parameter m_parameter;
        
        public mod_gamma16_drc_gain_dataTypeClass(RalnoZa.Parameter parameter=null)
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
                this.m_parameter.Modified -= this.HeaderObject_Modified;
            }
            this.m_parameter = parameter;
            this.drc_gain_trigger = new ispglobalelements.trigger_pt_typeClass(this.m_parameter.Find("drc_gain_trigger"));
            // This single constructor call builds the HDR, LED, exposure, colour-temperature,
            // channel and region levels beneath this gain entry.
            this.drc_gain_data = new drc_gain_dataClass(this.m_parameter.Find("drc_gain_data"));
            this.m_parameter.Modified += this.HeaderObject_Modified;
        }
        
        private void HeaderObject_Modified(object sender, System.EventArgs e)
        {
            if ((this.Modified != null))
            {
                this.Modified(this, new System.EventArgs());
            }
        }
        /// <summary>
        /// The HDR exposure entries under one gain point, kept index-aligned with
        /// "mod_gamma16_hdr_aec_data".
        /// </summary>
        public class drc_gain_dataClass
        {
            
            protected RalnoZa.Parameter m_parameter;
            
            private System.Collections.Generic.List<mod_gamma16_hdr_aec_dataTypeClass> mod_gamma16_hdr_aec_dataList;
            
            public drc_gain_dataClass(RalnoZa.Parameter parameter=null)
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
                    this.m_parameter.Modified -= this.HeaderObject_Modified;
                }
                this.m_parameter = parameter;
                this.mod_gamma16_hdr_aec_dataList = new System.Collections.Generic.List<mod_gamma16_hdr_aec_dataTypeClass>();
                if (this.m_parameter.Find("mod_gamma16_hdr_aec_data") != null)
                    this.mod_gamma16_hdr_aec_dataCount = (uint)this.m_parameter.Find("mod_gamma16_hdr_aec_data").Count;
                this.m_parameter.Modified += this.HeaderObject_Modified;
            }
            
            private void HeaderObject_Modified(object sender, System.EventArgs e)
            {
                if ((this.Modified != null))
                {
                    this.Modified(this, new System.EventArgs());
                }
            }
            public uint mod_gamma16_hdr_aec_dataCount
            {
                get
                {
                    return ((uint)(this.mod_gamma16_hdr_aec_dataList.Count));
                }
                set
                {
                    RalnoZa.Parameter p = this.m_parameter["mod_gamma16_hdr_aec_data"];
                    p.Count = ((int)(value));
                    while ((this.mod_gamma16_hdr_aec_dataList.Count > p.Count))
                    {
                        this.mod_gamma16_hdr_aec_dataList.RemoveAt((this.mod_gamma16_hdr_aec_dataList.Count - 1));
                    }
                    while ((this.mod_gamma16_hdr_aec_dataList.Count < p.Count))
                    {
                        // A new HDR wrapper immediately builds its trigger and its LED list from
                        // its node, so growing this count can create many nested wrappers at once.
                        this.mod_gamma16_hdr_aec_dataList.Add(new mod_gamma16_hdr_aec_dataTypeClass(p[this.mod_gamma16_hdr_aec_dataList.Count]));
                    }
                }
            }
            public mod_gamma16_hdr_aec_dataTypeClass[] mod_gamma16_hdr_aec_data
            {
                get
                {
                    return this.mod_gamma16_hdr_aec_dataList.ToArray();
                }
            }
            /// <summary>
            /// The inserted HDR entry gets its own full wrapper subtree, built from the children
            /// the new node holds at that moment.
            /// </summary>
            public void mod_gamma16_hdr_aec_dataInsert(int index)
            {
                RalnoZa.Parameter p = this.m_parameter["mod_gamma16_hdr_aec_data"];
                p.Insert(index);
                this.mod_gamma16_hdr_aec_dataList.Insert(index, new mod_gamma16_hdr_aec_dataTypeClass(p[index]));
            }
            public void mod_gamma16_hdr_aec_dataRemoveAt(int index)
            {
                this.m_parameter["mod_gamma16_hdr_aec_data"].RemoveAt(index);
                this.mod_gamma16_hdr_aec_dataList.RemoveAt(index);
            }
        }
    }
    
    /// <summary>
    /// The root of the table. It nests drive-range gain, then HDR exposure, then LED, then
    /// exposure, then colour temperature, then channel, then region curve. Each level rebuilds all
    /// of its descendants when it is rebound.
    /// </summary>
    public class chromatix_gamma16_coreTypeClass
    {
        
        /// <summary>
        /// This is null until a node is bound. The root has no trigger of its own and holds only
        /// the gain list.
        /// </summary>
        protected RalnoZa.Parameter m_parameter;
        
        /// <summary>
        /// This is the top of the wrapper tree. Every wrapper below is reachable from these entries
        /// and is rebuilt when the root is rebound.
        /// </summary>
        private System.Collections.Generic.List<mod_gamma16_drc_gain_dataTypeClass> mod_gamma16_drc_gain_dataList;
        
        public chromatix_gamma16_coreTypeClass(RalnoZa.Parameter parameter=null)
        {
            this.m_parameter = null;
            if ((parameter != null))
            {
                this.Initialize(parameter);
            }
        }
        
        /// <summary>
        /// Rebinding the root replaces the whole wrapper tree. References to inner wrappers taken
        /// earlier are no longer reachable from this root, though each still follows its own node.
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
        /// This is raised only for notices from the root node itself. To hear changes deeper down,
        /// subscribe to the inner wrappers, and subscribe again after any rebind, Insert or count
        /// growth that creates new ones.
        /// </summary>
        public event System.EventHandler Modified;
        
        private void Initialize(RalnoZa.Parameter parameter)
        {
            if ((this.m_parameter != null))
            {
                this.m_parameter.Modified -= this.HeaderObject_Modified;
            }
            this.m_parameter = parameter;
            this.mod_gamma16_drc_gain_dataList = new System.Collections.Generic.List<mod_gamma16_drc_gain_dataTypeClass>();
            // Assigning the count here builds the whole wrapper tree below this node, one level
            // per constructor.
            if (this.m_parameter.Find("mod_gamma16_drc_gain_data") != null)
                this.mod_gamma16_drc_gain_dataCount = (uint)this.m_parameter.Find("mod_gamma16_drc_gain_data").Count;
            this.m_parameter.Modified += this.HeaderObject_Modified;
        }
        
        private void HeaderObject_Modified(object sender, System.EventArgs e)
        {
            if ((this.Modified != null))
            {
                this.Modified(this, new System.EventArgs());
            }
        }
        public uint mod_gamma16_drc_gain_dataCount
        {
            get
            {
                return ((uint)(this.mod_gamma16_drc_gain_dataList.Count));
            }
            set
            {
                // For example, with 1 gain entry, setting 2 asks the tree for 2 entries. If it
                // then reports 2, a wrapper for p[1] is appended, and that wrapper builds its full
                // nested subtree.
                RalnoZa.Parameter p = this.m_parameter["mod_gamma16_drc_gain_data"];
                p.Count = ((int)(value));
                while ((this.mod_gamma16_drc_gain_dataList.Count > p.Count))
                {
                    this.mod_gamma16_drc_gain_dataList.RemoveAt((this.mod_gamma16_drc_gain_dataList.Count - 1));
                }
                while ((this.mod_gamma16_drc_gain_dataList.Count < p.Count))
                {
                    this.mod_gamma16_drc_gain_dataList.Add(new mod_gamma16_drc_gain_dataTypeClass(p[this.mod_gamma16_drc_gain_dataList.Count]));
                }
            }
        }
        /// <summary>
        /// Entries come back in tree order. The array is a snapshot, but its elements are the live
        /// wrappers, so editing through them changes the tree.
        /// </summary>
        public mod_gamma16_drc_gain_dataTypeClass[] mod_gamma16_drc_gain_data
        {
            get
            {
                return this.mod_gamma16_drc_gain_dataList.ToArray();
            }
        }
        /// <summary>
        /// The index follows List.Insert rules, so it may equal the current count to append at the
        /// end.
        /// </summary>
        public void mod_gamma16_drc_gain_dataInsert(int index)
        {
            RalnoZa.Parameter p = this.m_parameter["mod_gamma16_drc_gain_data"];
            p.Insert(index);
            // Binding p[index] right after p.Insert gives the new entry a wrapper subtree built
            // from the new node's children.
            this.mod_gamma16_drc_gain_dataList.Insert(index, new mod_gamma16_drc_gain_dataTypeClass(p[index]));
        }
        /// <summary>
        /// After removal, later entries shift down by one, and wrappers that were taken earlier
        /// keep pointing at their own nodes.
        /// </summary>
        public void mod_gamma16_drc_gain_dataRemoveAt(int index)
        {
            // The whole nested subtree of the removed gain wrapper leaves this list with it, while
            // other entries keep their existing wrappers.
            this.m_parameter["mod_gamma16_drc_gain_data"].RemoveAt(index);
            this.mod_gamma16_drc_gain_dataList.RemoveAt(index);
        }
    }
}
