/*
 * Wraps a tree of Parameter nodes in typed classes, so callers can read and write its settings
 * through fields, uint properties and arrays instead of looking children up by name. The root
 * chromatix_mf10_coreTypeClass holds a list of lens zoom entries. Each of those holds a trigger
 * and a list of DRC gain entries, which hold HDR AEC entries, which hold AEC entries, and each AEC
 * entry ends in an mf10_rgn_dataTypeClass with its top and anchor_picking groups. Every wrapper
 * binds through Initialize: it detaches from its previous Parameter, builds child wrappers from
 * the new one, then subscribes to its Modified event and re-raises it with itself as sender. List
 * wrappers keep a List of child wrappers beside the repeated Parameter and change both in the same
 * call, Parameter first, so while edits go through these members, list index i wraps element i.
 * Scalar properties hold no copy; every get and set goes through the Parameter's indexer to the
 * named child's Value.
 */
namespace mf_1_0_0
{
    using System;
    using System.Collections.Generic;
    using RalnoZa;
    using globalelements;
    using ispglobalelements;
    
    
    /// <summary>
    /// Region data at the bottom of the tree: binds two fixed child groups, top and anchor_picking,
    /// and republishes only its own Parameter's Modified event.
    /// </summary>
    public class mf10_rgn_dataTypeClass
    {
        
        /// <summary>
        /// Rebuilt on every Initialize from Find("top"); if Find yields nothing the child is
        /// constructed unbound, and its accessors then have no Parameter to read.
        /// </summary>
        public topClass top;
        
        public anchor_pickingClass anchor_picking;
        
        /// <summary>
        /// Null until a non-null Parameter is passed to the constructor or assigned through the
        /// Parameter property; every accessor reads through it.
        /// </summary>
        protected Parameter m_parameter = null;
        
        /// <summary>
        /// Passing null, the default, skips Initialize and leaves the object with no children and
        /// no event subscription; bind it later by assigning Parameter.
        /// </summary>
        public mf10_rgn_dataTypeClass(Parameter parameter = null)
        {
            if ((parameter != null))
            {
                this.Initialize(parameter);
            }
        }
        
        /// <summary>
        /// Assigning rebinds the whole wrapper: Initialize replaces top and anchor_picking with new
        /// objects, so references a caller kept to the old children stay tied to the old Parameter.
        /// The assigned value must be non-null, because Initialize calls Find on it.
        /// </summary>
        public Parameter Parameter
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
        /// Raised when the bound Parameter raises its own Modified; the children's Modified events
        /// are not subscribed here, so handlers on top or anchor_picking are separate from this
        /// one.
        /// </summary>
        public event System.EventHandler Modified;
        
        /// <summary>
        /// The order is kept on purpose: detach from the old Parameter before the field changes,
        /// build the children, then attach. The handler is therefore never left on a Parameter this
        /// wrapper no longer holds.
        /// </summary>
        private void Initialize(Parameter parameter)
        {
            if ((this.m_parameter != null))
            {
                // Removing a newly created delegate works because delegates compare equal by
                // target and method. Without this step, an old Parameter would keep raising this
                // wrapper's Modified after a rebind.
                this.m_parameter.Modified -= new System.EventHandler(this.HeaderObject_Modified);
            }
            this.m_parameter = parameter;
            // Each child is constructed even when Find returns null; the child constructor then
            // skips binding.
            this.top = new topClass(this.m_parameter.Find("top"));
            this.anchor_picking = new anchor_pickingClass(this.m_parameter.Find("anchor_picking"));
            this.m_parameter.Modified += new System.EventHandler(this.HeaderObject_Modified);
        }
        
        /// <summary>
        /// Drops the original sender and arguments, so subscribers always see this wrapper as
        /// sender and an empty EventArgs.
        /// </summary>
        private void HeaderObject_Modified(object sender, System.EventArgs e)
        {
            if ((this.Modified != null))
            {
                this.Modified(this, new System.EventArgs());
            }
        }
        
        /// <summary>
        /// Typed view of the "top" group: four uint settings, each mapped to a same-named child of
        /// the bound Parameter. It binds and forwards Modified like the outer class but has no
        /// child wrappers.
        /// </summary>
        public class topClass
        {
            
            protected Parameter m_parameter = null;
            
            public topClass(Parameter parameter = null)
            {
                if ((parameter != null))
                {
                    this.Initialize(parameter);
                }
            }
            
            public Parameter Parameter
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
            
            private void Initialize(Parameter parameter)
            {
                if ((this.m_parameter != null))
                {
                    this.m_parameter.Modified -= new System.EventHandler(this.HeaderObject_Modified);
                }
                this.m_parameter = parameter;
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
            /// The indexer is evaluated on every access, so this returns whatever child the bound
            /// Parameter holds at that moment; nothing is cached.
            /// </summary>
            public Parameter enable_mfsrParameter
            {
                get
                {
                    return this.m_parameter["enable_mfsr"];
                }
            }
            
            /// <summary>
            /// The getter reads the child's Value through a uint cast and the setter stores the
            /// uint as given. No range check is made here, so any limits come from Parameter
            /// itself.
            /// </summary>
            public uint enable_mfsr
            {
                get
                {
                    return ((uint)(this.enable_mfsrParameter.Value));
                }
                set
                {
                    this.enable_mfsrParameter.Value = value;
                }
            }
            
            public Parameter num_of_framesParameter
            {
                get
                {
                    return this.m_parameter["num_of_frames"];
                }
            }
            
            /// <summary>
            /// Same read-through pattern as enable_mfsr; a write reaches the child at once, with no
            /// batching or deferred commit in this class.
            /// </summary>
            public uint num_of_frames
            {
                get
                {
                    return ((uint)(this.num_of_framesParameter.Value));
                }
                set
                {
                    this.num_of_framesParameter.Value = value;
                }
            }
            
            public Parameter pre_filtering_strength_lumaParameter
            {
                get
                {
                    return this.m_parameter["pre_filtering_strength_luma"];
                }
            }
            
            /// <summary>
            /// The luma and chroma strengths are separate children; setting one neither reads nor
            /// changes the other.
            /// </summary>
            public uint pre_filtering_strength_luma
            {
                get
                {
                    return ((uint)(this.pre_filtering_strength_lumaParameter.Value));
                }
                set
                {
                    this.pre_filtering_strength_lumaParameter.Value = value;
                }
            }
            
            public Parameter pre_filtering_strength_chromaParameter
            {
                get
                {
                    return this.m_parameter["pre_filtering_strength_chroma"];
                }
            }
            
            public uint pre_filtering_strength_chroma
            {
                get
                {
                    return ((uint)(this.pre_filtering_strength_chromaParameter.Value));
                }
                set
                {
                    this.pre_filtering_strength_chromaParameter.Value = value;
                }
            }
        }
        
        /// <summary>
        /// Typed view of the "anchor_picking" group with six uint settings. Like topClass it holds
        /// no child wrappers, so Initialize only swaps the bound Parameter and its event
        /// subscription.
        /// </summary>
        public class anchor_pickingClass
        {
            
            protected Parameter m_parameter = null;
            
            public anchor_pickingClass(Parameter parameter = null)
            {
                if ((parameter != null))
                {
                    this.Initialize(parameter);
                }
            }
            
            public Parameter Parameter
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
            
            private void Initialize(Parameter parameter)
            {
                if ((this.m_parameter != null))
                {
                    this.m_parameter.Modified -= new System.EventHandler(this.HeaderObject_Modified);
                }
                this.m_parameter = parameter;
                this.m_parameter.Modified += new System.EventHandler(this.HeaderObject_Modified);
            }
            
            private void HeaderObject_Modified(object sender, System.EventArgs e)
            {
                if ((this.Modified != null))
                {
                    this.Modified(this, new System.EventArgs());
                }
            }
            
            public Parameter modeParameter
            {
                get
                {
                    return this.m_parameter["mode"];
                }
            }
            
            /// <summary>
            /// The number is passed through unchanged; this class defines no set of allowed modes.
            /// </summary>
            public uint mode
            {
                get
                {
                    return ((uint)(this.modeParameter.Value));
                }
                set
                {
                    this.modeParameter.Value = value;
                }
            }
            
            public Parameter anchor_time_rangeParameter
            {
                get
                {
                    return this.m_parameter["anchor_time_range"];
                }
            }
            
            public uint anchor_time_range
            {
                get
                {
                    return ((uint)(this.anchor_time_rangeParameter.Value));
                }
                set
                {
                    this.anchor_time_rangeParameter.Value = value;
                }
            }
            
            public Parameter brightness_toleranceParameter
            {
                get
                {
                    return this.m_parameter["brightness_tolerance"];
                }
            }
            
            public uint brightness_tolerance
            {
                get
                {
                    return ((uint)(this.brightness_toleranceParameter.Value));
                }
                set
                {
                    this.brightness_toleranceParameter.Value = value;
                }
            }
            
            public Parameter remove_expected_bad_imagesParameter
            {
                get
                {
                    return this.m_parameter["remove_expected_bad_images"];
                }
            }
            
            public uint remove_expected_bad_images
            {
                get
                {
                    return ((uint)(this.remove_expected_bad_imagesParameter.Value));
                }
                set
                {
                    this.remove_expected_bad_imagesParameter.Value = value;
                }
            }
            
            /// <summary>
            /// min_histogram_bin and max_histogram_bin are stored as separate children, and setting
            /// one neither reads nor adjusts the other.
            /// </summary>
            public Parameter min_histogram_binParameter
            {
                get
                {
                    return this.m_parameter["min_histogram_bin"];
                }
            }
            
            public uint min_histogram_bin
            {
                get
                {
                    return ((uint)(this.min_histogram_binParameter.Value));
                }
                set
                {
                    this.min_histogram_binParameter.Value = value;
                }
            }
            
            public Parameter max_histogram_binParameter
            {
                get
                {
                    return this.m_parameter["max_histogram_bin"];
                }
            }
            
            public uint max_histogram_bin
            {
                get
                {
                    return ((uint)(this.max_histogram_binParameter.Value));
                }
                set
                {
                    this.max_histogram_binParameter.Value = value;
                }
            }
        }
    }
    
    /// <summary>
    /// One AEC entry: a trigger wrapper plus the region data. It is the element type of
    /// hdr_aec_dataClass's list, and each instance there is bound to one element of the repeated
    /// Parameter.
    /// </summary>
    public class mod_mf10_aec_dataTypeClass
    {
        
        public trigger_pt_type_aecClass aec_trigger;
        
        public mf10_rgn_dataTypeClass mf10_rgn_data;
        
        protected Parameter m_parameter = null;
        
        public mod_mf10_aec_dataTypeClass(Parameter parameter = null)
        {
            if ((parameter != null))
            {
                this.Initialize(parameter);
            }
        }
        
        public Parameter Parameter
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
        
        private void Initialize(Parameter parameter)
        {
            if ((this.m_parameter != null))
            {
                this.m_parameter.Modified -= new System.EventHandler(this.HeaderObject_Modified);
            }
            this.m_parameter = parameter;
            // Both children are recreated on every bind, and the mf10_rgn_data constructor in turn
            // creates top and anchor_picking, so one bind builds the whole subtree below this
            // entry.
            this.aec_trigger = new trigger_pt_type_aecClass(this.m_parameter.Find("aec_trigger"));
            this.mf10_rgn_data = new mf10_rgn_dataTypeClass(this.m_parameter.Find("mf10_rgn_data"));
            this.m_parameter.Modified += new System.EventHandler(this.HeaderObject_Modified);
        }
        
        private void HeaderObject_Modified(object sender, System.EventArgs e)
        {
            if ((this.Modified != null))
            {
                this.Modified(this, new System.EventArgs());
            }
        }
    }
    
    /// <summary>
    /// One HDR AEC entry and the element type of drc_gain_dataClass's list; its hdr_aec_data member
    /// holds the next list level down.
    /// </summary>
    public class mod_mf10_hdr_aec_dataTypeClass
    {
        
        public trigger_pt_type_aec_hdrClass hdr_aec_trigger;
        
        public hdr_aec_dataClass hdr_aec_data;
        
        protected Parameter m_parameter = null;
        
        public mod_mf10_hdr_aec_dataTypeClass(Parameter parameter = null)
        {
            if ((parameter != null))
            {
                this.Initialize(parameter);
            }
        }
        
        public Parameter Parameter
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
        
        private void Initialize(Parameter parameter)
        {
            if ((this.m_parameter != null))
            {
                this.m_parameter.Modified -= new System.EventHandler(this.HeaderObject_Modified);
            }
            this.m_parameter = parameter;
            // Constructing hdr_aec_data walks its repeated child and creates an AEC entry for each
            // element, so the cost of binding grows with the number of nested entries.
            this.hdr_aec_trigger = new trigger_pt_type_aec_hdrClass(this.m_parameter.Find("hdr_aec_trigger"));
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
        /// Owns a list of AEC entries mirrored from the repeated child "mod_mf10_aec_data". Count
        /// and the array both come from the wrapper list, so they match the Parameter only as far
        /// as changes go through this class.
        /// </summary>
        public class hdr_aec_dataClass
        {
            
            protected Parameter m_parameter = null;
            
            /// <summary>
            /// Kept in step with the repeated Parameter by the Count setter, Insert and RemoveAt;
            /// index i wraps element i.
            /// </summary>
            private List<mod_mf10_aec_dataTypeClass> mod_mf10_aec_dataList;
            
            public hdr_aec_dataClass(Parameter parameter = null)
            {
                if ((parameter != null))
                {
                    this.Initialize(parameter);
                }
            }
            
            public Parameter Parameter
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
            
            private void Initialize(Parameter parameter)
            {
                if ((this.m_parameter != null))
                {
                    this.m_parameter.Modified -= new System.EventHandler(this.HeaderObject_Modified);
                }
                this.m_parameter = parameter;
                // A new empty list on every bind, so wrappers made for a previous Parameter are
                // dropped rather than reused.
                this.mod_mf10_aec_dataList = new List<mod_mf10_aec_dataTypeClass>();
                // Filling goes through the Count setter with the Parameter's current count: the
                // same count is written back, then one wrapper is appended per element. For
                // example, a child with 3 elements yields wrappers for item[0], item[1] and
                // item[2]. If Find returns null, the list stays empty and Count reads 0.
                if (this.m_parameter.Find("mod_mf10_aec_data") != null)
                    this.mod_mf10_aec_dataCount = (uint)this.m_parameter.Find("mod_mf10_aec_data").Count;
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
            /// The getter reports the size of the wrapper list, not the Parameter's, so a resize
            /// made directly on the Parameter is not seen until the next bind.
            /// </summary>
            public uint mod_mf10_aec_dataCount
            {
                get
                {
                    return ((uint)(this.mod_mf10_aec_dataList.Count));
                }
                set
                {
                    // The setter looks the child up with the indexer rather than Find, and resizes
                    // the Parameter before touching the list.
                    Parameter item = this.m_parameter["mod_mf10_aec_data"];
                    // The conversion is unchecked by default, so a value above int.MaxValue turns
                    // negative before it reaches Parameter.
                    item.Count = ((int)(value));
                    // Both loops compare against item.Count after the assignment rather than
                    // against value, so if Parameter settles on a different count, the list
                    // follows it. Shrinking from 5 to 2 removes the wrappers at indexes 4, 3 and
                    // 2, from the end.
                    while ((this.mod_mf10_aec_dataList.Count > item.Count))
                    {
                        this.mod_mf10_aec_dataList.RemoveAt((this.mod_mf10_aec_dataList.Count - 1));
                    }
                    while ((this.mod_mf10_aec_dataList.Count < item.Count))
                    {
                        // Each new wrapper is bound to the element at the list's current length,
                        // so growing from 2 to 4 binds item[2] and then item[3]. Existing wrappers
                        // are kept, not rebuilt.
                        this.mod_mf10_aec_dataList.Add(new mod_mf10_aec_dataTypeClass(item[this.mod_mf10_aec_dataList.Count]));
                    }
                }
            }
            
            /// <summary>
            /// ToArray returns a new array on each call, so replacing its slots does not change the
            /// list. Its elements are the same wrapper objects, though, and setting their
            /// properties writes to the Parameter.
            /// </summary>
            public mod_mf10_aec_dataTypeClass[] mod_mf10_aec_data
            {
                get
                {
                    return this.mod_mf10_aec_dataList.ToArray();
                }
            }
            
            /// <summary>
            /// The element is inserted into the Parameter first so that parameter[index] exists to
            /// bind the new wrapper, which then goes into the list at the same index. Which indexes
            /// are valid, and what the new element contains, are up to Parameter.Insert.
            /// </summary>
            public void mod_mf10_aec_dataInsert(int index)
            {
                Parameter parameter = this.m_parameter["mod_mf10_aec_data"];
                parameter.Insert(index);
                this.mod_mf10_aec_dataList.Insert(index, new mod_mf10_aec_dataTypeClass(parameter[index]));
            }
            
            /// <summary>
            /// The Parameter is changed before the list, so if the Parameter call throws, the list
            /// is left as it was.
            /// </summary>
            public void mod_mf10_aec_dataRemoveAt(int index)
            {
                this.m_parameter["mod_mf10_aec_data"].RemoveAt(index);
                this.mod_mf10_aec_dataList.RemoveAt(index);
            }
        }
    }
    
    /// <summary>
    /// One DRC gain entry and the element type of lens_zoom_dataClass's list; it pairs a trigger
    /// with drc_gain_data, which holds the HDR AEC entries.
    /// </summary>
    public class mod_mf10_drc_gain_dataTypeClass
    {
        
        public trigger_pt_typeClass drc_gain_trigger;
        
        public drc_gain_dataClass drc_gain_data;
        
        protected Parameter m_parameter = null;
        
        public mod_mf10_drc_gain_dataTypeClass(Parameter parameter = null)
        {
            if ((parameter != null))
            {
                this.Initialize(parameter);
            }
        }
        
        public Parameter Parameter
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
        
        private void Initialize(Parameter parameter)
        {
            if ((this.m_parameter != null))
            {
                this.m_parameter.Modified -= new System.EventHandler(this.HeaderObject_Modified);
            }
            this.m_parameter = parameter;
            // Both members are replaced on every bind, and drc_gain_data's constructor builds the
            // two list levels below it at once.
            this.drc_gain_trigger = new trigger_pt_typeClass(this.m_parameter.Find("drc_gain_trigger"));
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
        /// The same list mirroring as hdr_aec_dataClass, one level up: elements of
        /// "mod_mf10_hdr_aec_data" become mod_mf10_hdr_aec_dataTypeClass wrappers, each of which
        /// builds its own AEC list.
        /// </summary>
        public class drc_gain_dataClass
        {
            
            protected Parameter m_parameter = null;
            
            private List<mod_mf10_hdr_aec_dataTypeClass> mod_mf10_hdr_aec_dataList;
            
            public drc_gain_dataClass(Parameter parameter = null)
            {
                if ((parameter != null))
                {
                    this.Initialize(parameter);
                }
            }
            
            public Parameter Parameter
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
            
            private void Initialize(Parameter parameter)
            {
                if ((this.m_parameter != null))
                {
                    this.m_parameter.Modified -= new System.EventHandler(this.HeaderObject_Modified);
                }
                this.m_parameter = parameter;
                // Rebinding drops every nested wrapper below this level and rebuilds them from the
                // new Parameter.
                this.mod_mf10_hdr_aec_dataList = new List<mod_mf10_hdr_aec_dataTypeClass>();
                if (this.m_parameter.Find("mod_mf10_hdr_aec_data") != null)
                    this.mod_mf10_hdr_aec_dataCount = (uint)this.m_parameter.Find("mod_mf10_hdr_aec_data").Count;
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
            /// Resizes the repeated child, trims wrappers from the end, then binds new ones to
            /// item[list length], as in hdr_aec_dataClass.mod_mf10_aec_dataCount.
            /// </summary>
            public uint mod_mf10_hdr_aec_dataCount
            {
                get
                {
                    return ((uint)(this.mod_mf10_hdr_aec_dataList.Count));
                }
                set
                {
                    Parameter item = this.m_parameter["mod_mf10_hdr_aec_data"];
                    item.Count = ((int)(value));
                    while ((this.mod_mf10_hdr_aec_dataList.Count > item.Count))
                    {
                        this.mod_mf10_hdr_aec_dataList.RemoveAt((this.mod_mf10_hdr_aec_dataList.Count - 1));
                    }
                    while ((this.mod_mf10_hdr_aec_dataList.Count < item.Count))
                    {
                        // Each added entry builds its whole subtree when it is created, so growing
                        // this count also fills the AEC lists inside the new entries from whatever
                        // elements the Parameter gives them.
                        this.mod_mf10_hdr_aec_dataList.Add(new mod_mf10_hdr_aec_dataTypeClass(item[this.mod_mf10_hdr_aec_dataList.Count]));
                    }
                }
            }
            
            /// <summary>
            /// A fresh snapshot array each call; entries inserted or removed later do not appear in
            /// an array already returned.
            /// </summary>
            public mod_mf10_hdr_aec_dataTypeClass[] mod_mf10_hdr_aec_data
            {
                get
                {
                    return this.mod_mf10_hdr_aec_dataList.ToArray();
                }
            }
            
            /// <summary>
            /// Parameter insert first, then a wrapper bound to the new element, whose nested lists
            /// are built from that element at once.
            /// </summary>
            public void mod_mf10_hdr_aec_dataInsert(int index)
            {
                Parameter parameter = this.m_parameter["mod_mf10_hdr_aec_data"];
                parameter.Insert(index);
                this.mod_mf10_hdr_aec_dataList.Insert(index, new mod_mf10_hdr_aec_dataTypeClass(parameter[index]));
            }
            
            /// <summary>
            /// The removed wrapper is only dropped from the list; callers holding it still reach
            /// the element it was bound to.
            /// </summary>
            public void mod_mf10_hdr_aec_dataRemoveAt(int index)
            {
                this.m_parameter["mod_mf10_hdr_aec_data"].RemoveAt(index);
                this.mod_mf10_hdr_aec_dataList.RemoveAt(index);
            }
        }
    }
    
    /// <summary>
    /// One lens zoom entry and the element type of the root's list; it pairs a trigger with
    /// lens_zoom_data, which holds the DRC gain entries.
    /// </summary>
    public class mod_mf10_lens_zoom_dataTypeClass
    {
        
        public trigger_pt_typeClass lens_zoom_trigger;
        
        public lens_zoom_dataClass lens_zoom_data;
        
        protected Parameter m_parameter = null;
        
        public mod_mf10_lens_zoom_dataTypeClass(Parameter parameter = null)
        {
            if ((parameter != null))
            {
                this.Initialize(parameter);
            }
        }
        
        public Parameter Parameter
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
        
        private void Initialize(Parameter parameter)
        {
            if ((this.m_parameter != null))
            {
                this.m_parameter.Modified -= new System.EventHandler(this.HeaderObject_Modified);
            }
            this.m_parameter = parameter;
            // Recreated on every bind; because lens_zoom_data sits above three more list levels,
            // this single call rebuilds the deepest part of the tree below the entry.
            this.lens_zoom_trigger = new trigger_pt_typeClass(this.m_parameter.Find("lens_zoom_trigger"));
            this.lens_zoom_data = new lens_zoom_dataClass(this.m_parameter.Find("lens_zoom_data"));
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
        /// Mirrors the repeated child "mod_mf10_drc_gain_data" as a list of DRC gain entry
        /// wrappers, under the same rules as the other list classes.
        /// </summary>
        public class lens_zoom_dataClass
        {
            
            protected Parameter m_parameter = null;
            
            /// <summary>
            /// Index i wraps element i of "mod_mf10_drc_gain_data" for as long as changes go
            /// through this class's members.
            /// </summary>
            private List<mod_mf10_drc_gain_dataTypeClass> mod_mf10_drc_gain_dataList;
            
            public lens_zoom_dataClass(Parameter parameter = null)
            {
                if ((parameter != null))
                {
                    this.Initialize(parameter);
                }
            }
            
            public Parameter Parameter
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
            
            private void Initialize(Parameter parameter)
            {
                if ((this.m_parameter != null))
                {
                    this.m_parameter.Modified -= new System.EventHandler(this.HeaderObject_Modified);
                }
                this.m_parameter = parameter;
                // The list is recreated, then filled through the Count setter only when the
                // repeated child exists; otherwise Count reads 0 for this Parameter.
                this.mod_mf10_drc_gain_dataList = new List<mod_mf10_drc_gain_dataTypeClass>();
                if (this.m_parameter.Find("mod_mf10_drc_gain_data") != null)
                    this.mod_mf10_drc_gain_dataCount = (uint)this.m_parameter.Find("mod_mf10_drc_gain_data").Count;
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
            /// The getter reads the wrapper list; the setter writes the Parameter's count first and
            /// then matches the list to item.Count by trimming from the end or appending wrappers.
            /// </summary>
            public uint mod_mf10_drc_gain_dataCount
            {
                get
                {
                    return ((uint)(this.mod_mf10_drc_gain_dataList.Count));
                }
                set
                {
                    Parameter item = this.m_parameter["mod_mf10_drc_gain_data"];
                    item.Count = ((int)(value));
                    while ((this.mod_mf10_drc_gain_dataList.Count > item.Count))
                    {
                        this.mod_mf10_drc_gain_dataList.RemoveAt((this.mod_mf10_drc_gain_dataList.Count - 1));
                    }
                    while ((this.mod_mf10_drc_gain_dataList.Count < item.Count))
                    {
                        this.mod_mf10_drc_gain_dataList.Add(new mod_mf10_drc_gain_dataTypeClass(item[this.mod_mf10_drc_gain_dataList.Count]));
                    }
                }
            }
            
            /// <summary>
            /// Returns a copy of the list as an array; the DRC gain wrappers inside are shared with
            /// this object.
            /// </summary>
            public mod_mf10_drc_gain_dataTypeClass[] mod_mf10_drc_gain_data
            {
                get
                {
                    return this.mod_mf10_drc_gain_dataList.ToArray();
                }
            }
            
            /// <summary>
            /// The new element must exist before parameter[index] can be wrapped, hence the
            /// Parameter insert comes first.
            /// </summary>
            public void mod_mf10_drc_gain_dataInsert(int index)
            {
                Parameter parameter = this.m_parameter["mod_mf10_drc_gain_data"];
                parameter.Insert(index);
                this.mod_mf10_drc_gain_dataList.Insert(index, new mod_mf10_drc_gain_dataTypeClass(parameter[index]));
            }
            
            /// <summary>
            /// The Parameter element is removed first, then the wrapper at the same index, which
            /// keeps the two sequences aligned.
            /// </summary>
            public void mod_mf10_drc_gain_dataRemoveAt(int index)
            {
                this.m_parameter["mod_mf10_drc_gain_data"].RemoveAt(index);
                this.mod_mf10_drc_gain_dataList.RemoveAt(index);
            }
        }
    }
    
    /// <summary>
    /// Root of the tree: holds only the repeated lens zoom entries and has no scalar settings of
    /// its own. Binding it builds every wrapper below it through the nested Initialize calls.
    /// </summary>
    public class chromatix_mf10_coreTypeClass
    {
        
        protected Parameter m_parameter = null;
        
        /// <summary>
        /// Index i wraps element i of "mod_mf10_lens_zoom_data"; it is replaced on every bind.
        /// </summary>
        private List<mod_mf10_lens_zoom_dataTypeClass> mod_mf10_lens_zoom_dataList;
        
        public chromatix_mf10_coreTypeClass(Parameter parameter = null)
        {
            if ((parameter != null))
            {
                this.Initialize(parameter);
            }
        }
        
        public Parameter Parameter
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
        
        private void Initialize(Parameter parameter)
        {
            if ((this.m_parameter != null))
            {
                this.m_parameter.Modified -= new System.EventHandler(this.HeaderObject_Modified);
            }
            this.m_parameter = parameter;
            // Starting from an empty list means the Count setter below appends a wrapper for every
            // element, from index 0 up.
            this.mod_mf10_lens_zoom_dataList = new List<mod_mf10_lens_zoom_dataTypeClass>();
            if (this.m_parameter.Find("mod_mf10_lens_zoom_data") != null)
                this.mod_mf10_lens_zoom_dataCount = (uint)this.m_parameter.Find("mod_mf10_lens_zoom_data").Count;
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
        /// Reports the number of wrappers, not a value read back from the Parameter.
        /// </summary>
        public uint mod_mf10_lens_zoom_dataCount
        {
            get
            {
                return ((uint)(this.mod_mf10_lens_zoom_dataList.Count));
            }
            set
            {
                Parameter item = this.m_parameter["mod_mf10_lens_zoom_data"];
                // The Parameter is resized before the loops run, so item[i] exists for each new
                // index the second loop binds.
                item.Count = ((int)(value));
                while ((this.mod_mf10_lens_zoom_dataList.Count > item.Count))
                {
                    this.mod_mf10_lens_zoom_dataList.RemoveAt((this.mod_mf10_lens_zoom_dataList.Count - 1));
                }
                while ((this.mod_mf10_lens_zoom_dataList.Count < item.Count))
                {
                    this.mod_mf10_lens_zoom_dataList.Add(new mod_mf10_lens_zoom_dataTypeClass(item[this.mod_mf10_lens_zoom_dataList.Count]));
                }
            }
        }
        
        /// <summary>
        /// Each call returns a new array holding the same lens zoom wrappers the list holds.
        /// </summary>
        public mod_mf10_lens_zoom_dataTypeClass[] mod_mf10_lens_zoom_data
        {
            get
            {
                return this.mod_mf10_lens_zoom_dataList.ToArray();
            }
        }
        
        /// <summary>
        /// Valid index values are whatever parameter.Insert accepts; the wrapper then goes into the
        /// list at that same index.
        /// </summary>
        public void mod_mf10_lens_zoom_dataInsert(int index)
        {
            Parameter parameter = this.m_parameter["mod_mf10_lens_zoom_data"];
            parameter.Insert(index);
            this.mod_mf10_lens_zoom_dataList.Insert(index, new mod_mf10_lens_zoom_dataTypeClass(parameter[index]));
        }
        
        /// <summary>
        /// The removal order, Parameter then list, matches the other RemoveAt methods, so a
        /// throwing Parameter call leaves the list unchanged.
        /// </summary>
        public void mod_mf10_lens_zoom_dataRemoveAt(int index)
        {
            this.m_parameter["mod_mf10_lens_zoom_data"].RemoveAt(index);
            this.mod_mf10_lens_zoom_dataList.RemoveAt(index);
        }
    }
    
}
