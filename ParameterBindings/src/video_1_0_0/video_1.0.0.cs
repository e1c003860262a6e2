/*
 * Binds the video10 tuning data in a RalnoZa.Parameter tree to typed wrapper classes.
 * video10_swClass looks up the video10_sw node in a ParameterSet and hands it to
 * chromatix_video10TypeClass, which builds wrappers for the version fields, control variables,
 * control method and core. The core holds a nested chain of arrays: lens position entries hold a
 * lens zoom array, zoom entries hold an HDR AEC array, HDR AEC entries hold a pre-scale ratio
 * array, and pre-scale ratio entries hold an AEC array, each entry pairing a trigger wrapper with
 * its data wrapper. Every wrapper keeps its node in m_parameter and re-raises that node's Modified
 * event as its own. Array wrappers keep a List of element wrappers parallel to the node's
 * elements.
 */
namespace video_1_0_0
{
    /// <summary>
    /// mod_video10_pre_scale_ratio_dataType
    /// 
    /// </summary>
    public class mod_video10_pre_scale_ratio_dataTypeClass
    {
        /// <summary>
        /// Trigger and data wrappers are public fields replaced with new objects on every
        /// Initialize, so references that callers hold go stale once the Parameter setter rebinds
        /// the node.
        /// </summary>
        public ispglobalelements.trigger_pt_typeClass pre_scale_ratio_trigger;
        public pre_scale_ratio_dataClass pre_scale_ratio_data;
        /// <summary>
        /// Stays null when the constructor gets no node, because the constructor only calls
        /// Initialize for a non-null argument; such a wrapper needs a node through Parameter before
        /// any child is used.
        /// </summary>
        protected RalnoZa.Parameter m_parameter = null;
        public mod_video10_pre_scale_ratio_dataTypeClass(RalnoZa.Parameter parameter = null)
        {
            if (parameter != null)
                Initialize(parameter);
        }
        /// <summary>
        /// XmlIgnore keeps the underlying node out of XmlSerializer output; setting the property
        /// runs the same Initialize as the constructor.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public RalnoZa.Parameter Parameter
        {
            set
            {
                Initialize(value);
            }
            get
            {
                return m_parameter;
            }
        }
        #region Modified event
        public event System.EventHandler Modified;

        private void Initialize(RalnoZa.Parameter parameter)
        {
            // The old node is detached before m_parameter is overwritten, because after the
            // overwrite this object no longer holds a reference through which the handler could be
            // removed.
            if (m_parameter != null)
                m_parameter.Modified -= new System.EventHandler(this.HeaderObject_Modified);
            m_parameter = parameter;
            // Children are looked up with Find; a name that yields null still produces a child
            // object, but that child stays unbound.
            pre_scale_ratio_trigger = new ispglobalelements.trigger_pt_typeClass(m_parameter.Find("pre_scale_ratio_trigger"));
            pre_scale_ratio_data = new pre_scale_ratio_dataClass(m_parameter.Find("pre_scale_ratio_data"));
            m_parameter.Modified += new System.EventHandler(this.HeaderObject_Modified);
        }
        /// <summary>
        /// Sends this wrapper as sender and fresh EventArgs instead of passing the node's own
        /// arguments through; with no subscribers it does nothing.
        /// </summary>
        private void HeaderObject_Modified(object sender, System.EventArgs e)
        {
            if (this.Modified != null)
                this.Modified(this, new System.EventArgs());
        }
        #endregion
        /// <summary>
        /// Holds the mod_video10_aec_data array; mod_video10_aec_dataList keeps one wrapper per
        /// element index of the node, and the two stay in step only while changes go through the
        /// Count, Insert and RemoveAt members of this class.
        /// </summary>
        public class pre_scale_ratio_dataClass
        {
            protected RalnoZa.Parameter m_parameter = null;
            public pre_scale_ratio_dataClass(RalnoZa.Parameter parameter = null)
            {
                if (parameter != null)
                    Initialize(parameter);
            }
            [System.Xml.Serialization.XmlIgnore()]
            public RalnoZa.Parameter Parameter
            {
                set
                {
                    Initialize(value);
                }
                get
                {
                    return m_parameter;
                }
            }
            #region Modified event
            public event System.EventHandler Modified;

            private void Initialize(RalnoZa.Parameter parameter)
            {
                if (m_parameter != null)
                    m_parameter.Modified -= new System.EventHandler(this.HeaderObject_Modified);
                m_parameter = parameter;
                // The list is recreated before counting so wrappers from a previous node are
                // dropped; when Find yields no array node the list stays empty and the Count
                // setter is not run.
                mod_video10_aec_dataList = new System.Collections.Generic.List<mod_video10_aec_dataTypeClass>();
                // Feeds the node's current element count back through the Count setter, which
                // writes that same count to the node and then builds a wrapper for each element; a
                // node with 3 elements gives wrappers for p[0], p[1] and p[2].
                if (m_parameter.Find("mod_video10_aec_data") != null) mod_video10_aec_dataCount = (uint)m_parameter.Find("mod_video10_aec_data").Count;
                m_parameter.Modified += new System.EventHandler(this.HeaderObject_Modified);
            }
            private void HeaderObject_Modified(object sender, System.EventArgs e)
            {
                if (this.Modified != null)
                    this.Modified(this, new System.EventArgs());
            }
            #endregion
            /// <summary>
            /// Used to set/get count of mod_video10_aec_data array
            /// </summary>
            public uint mod_video10_aec_dataCount
            {
                // Reports the size of the wrapper list, not the node's Count, so it differs from
                // the node if elements are added or removed on the node directly.
                get { return (uint)mod_video10_aec_dataList.Count; }
                set
                {
                    // Looks the array up with the indexer and, unlike Initialize, does no null
                    // check on the result.
                    RalnoZa.Parameter p = m_parameter["mod_video10_aec_data"];
                    p.Count = (int)value;
                    // Both loops compare against p.Count read back after the write, so the list
                    // follows whatever count the node ended with; shrinking from 4 to 2 removes
                    // list entries 3 then 2 from the end, growing from 2 to 4 wraps p[2] then
                    // p[3], and wrappers already present are kept.
                    while (mod_video10_aec_dataList.Count > p.Count)
                        mod_video10_aec_dataList.RemoveAt(mod_video10_aec_dataList.Count - 1);
                    // New wrappers take the element at the list's current size, which is the first
                    // index not yet wrapped, so each pass wraps the next element in order.
                    while (mod_video10_aec_dataList.Count < p.Count)
                        mod_video10_aec_dataList.Add(new mod_video10_aec_dataTypeClass(p[mod_video10_aec_dataList.Count]));
                }
            }
            /// <summary>
            /// Assigned only in Initialize; the members of this class read it, so they need a bound
            /// node first.
            /// </summary>
            private System.Collections.Generic.List<mod_video10_aec_dataTypeClass> mod_video10_aec_dataList;
            /// <summary>
            /// Subset of parameters.
            /// </summary>
            public mod_video10_aec_dataTypeClass[] mod_video10_aec_data
            {
                // ToArray returns a new array on each call, so adding to or removing from that
                // array does not change the list, while the element wrappers inside it are the
                // same objects.
                get { return mod_video10_aec_dataList.ToArray(); }
            }

            /// <summary>
            /// Inserts into the node first so p[index] exists when the new wrapper is built, then
            /// places that wrapper at the same index so list and node positions match.
            /// </summary>
            public void mod_video10_aec_dataInsert(int index)
            {
                RalnoZa.Parameter p = m_parameter["mod_video10_aec_data"];
                p.Insert(index);
                mod_video10_aec_dataList.Insert(index, new mod_video10_aec_dataTypeClass(p[index]));
            }

            /// <summary>
            /// Removes from the node before the list; if the node's RemoveAt throws, the list is
            /// left unchanged.
            /// </summary>
            public void mod_video10_aec_dataRemoveAt(int index)
            {
                m_parameter["mod_video10_aec_data"].RemoveAt(index);
                mod_video10_aec_dataList.RemoveAt(index);
            }
        }
    }
    /// <summary>
    /// mod_video10_hdr_aec_dataType
    /// 
    /// </summary>
    public class mod_video10_hdr_aec_dataTypeClass
    {
        /// <summary>
        /// Pairs an HDR AEC trigger wrapper with hdr_aec_data, the wrapper for the pre-scale ratio
        /// array nested under this entry.
        /// </summary>
        public ispglobalelements.trigger_pt_type_aec_hdrClass hdr_aec_trigger;
        public hdr_aec_dataClass hdr_aec_data;
        protected RalnoZa.Parameter m_parameter = null;
        public mod_video10_hdr_aec_dataTypeClass(RalnoZa.Parameter parameter = null)
        {
            if (parameter != null)
                Initialize(parameter);
        }
        [System.Xml.Serialization.XmlIgnore()]
        public RalnoZa.Parameter Parameter
        {
            set
            {
                Initialize(value);
            }
            get
            {
                return m_parameter;
            }
        }
        #region Modified event
        public event System.EventHandler Modified;

        private void Initialize(RalnoZa.Parameter parameter)
        {
            if (m_parameter != null)
                m_parameter.Modified -= new System.EventHandler(this.HeaderObject_Modified);
            m_parameter = parameter;
            // If Find yields null for either name, the matching child is still created but
            // unbound, and its own accessors then have no node to read.
            hdr_aec_trigger = new ispglobalelements.trigger_pt_type_aec_hdrClass(m_parameter.Find("hdr_aec_trigger"));
            hdr_aec_data = new hdr_aec_dataClass(m_parameter.Find("hdr_aec_data"));
            m_parameter.Modified += new System.EventHandler(this.HeaderObject_Modified);
        }
        private void HeaderObject_Modified(object sender, System.EventArgs e)
        {
            if (this.Modified != null)
                this.Modified(this, new System.EventArgs());
        }
        #endregion
        /// <summary>
        /// Uses the same parallel list scheme as the level below, but its elements are
        /// mod_video10_pre_scale_ratio_dataTypeClass entries, so building one entry also builds
        /// that entry's trigger, data and inner AEC list.
        /// </summary>
        public class hdr_aec_dataClass
        {
            protected RalnoZa.Parameter m_parameter = null;
            public hdr_aec_dataClass(RalnoZa.Parameter parameter = null)
            {
                if (parameter != null)
                    Initialize(parameter);
            }
            [System.Xml.Serialization.XmlIgnore()]
            public RalnoZa.Parameter Parameter
            {
                set
                {
                    Initialize(value);
                }
                get
                {
                    return m_parameter;
                }
            }
            #region Modified event
            public event System.EventHandler Modified;

            /// <summary>
            /// Each element wrapper created here subscribes to its own element node, but nothing in
            /// this class subscribes to those wrappers, so an element's Modified is not re-raised
            /// by this class.
            /// </summary>
            private void Initialize(RalnoZa.Parameter parameter)
            {
                if (m_parameter != null)
                    m_parameter.Modified -= new System.EventHandler(this.HeaderObject_Modified);
                m_parameter = parameter;
                mod_video10_pre_scale_ratio_dataList = new System.Collections.Generic.List<mod_video10_pre_scale_ratio_dataTypeClass>();
                // Building each pre-scale ratio entry runs that entry's Initialize, so this one
                // call binds every nested level below it in the same pass.
                if (m_parameter.Find("mod_video10_pre_scale_ratio_data") != null) mod_video10_pre_scale_ratio_dataCount = (uint)m_parameter.Find("mod_video10_pre_scale_ratio_data").Count;
                m_parameter.Modified += new System.EventHandler(this.HeaderObject_Modified);
            }
            private void HeaderObject_Modified(object sender, System.EventArgs e)
            {
                if (this.Modified != null)
                    this.Modified(this, new System.EventArgs());
            }
            #endregion
            /// <summary>
            /// Used to set/get count of mod_video10_pre_scale_ratio_data array
            /// </summary>
            public uint mod_video10_pre_scale_ratio_dataCount
            {
                // Equals the node's element count right after Initialize or a Count write.
                get { return (uint)mod_video10_pre_scale_ratio_dataList.Count; }
                set
                {
                    // p.Count receives the value cast to int; in an unchecked context a value
                    // above int.MaxValue wraps to a negative number.
                    RalnoZa.Parameter p = m_parameter["mod_video10_pre_scale_ratio_data"];
                    p.Count = (int)value;
                    while (mod_video10_pre_scale_ratio_dataList.Count > p.Count)
                        mod_video10_pre_scale_ratio_dataList.RemoveAt(mod_video10_pre_scale_ratio_dataList.Count - 1);
                    while (mod_video10_pre_scale_ratio_dataList.Count < p.Count)
                        mod_video10_pre_scale_ratio_dataList.Add(new mod_video10_pre_scale_ratio_dataTypeClass(p[mod_video10_pre_scale_ratio_dataList.Count]));
                }
            }
            private System.Collections.Generic.List<mod_video10_pre_scale_ratio_dataTypeClass> mod_video10_pre_scale_ratio_dataList;
            /// <summary>
            /// Gives a copy of the element wrappers; the Insert and RemoveAt methods below are the
            /// calls that change node and list together.
            /// </summary>
            public mod_video10_pre_scale_ratio_dataTypeClass[] mod_video10_pre_scale_ratio_data
            {
                get { return mod_video10_pre_scale_ratio_dataList.ToArray(); }
            }

            public void mod_video10_pre_scale_ratio_dataInsert(int index)
            {
                RalnoZa.Parameter p = m_parameter["mod_video10_pre_scale_ratio_data"];
                p.Insert(index);
                // List.Insert shifts later wrappers up by one, so inserting at 1 into a two-entry
                // list moves the old second wrapper to index 2; index must lie from 0 through the
                // list's Count or List.Insert throws ArgumentOutOfRangeException.
                mod_video10_pre_scale_ratio_dataList.Insert(index, new mod_video10_pre_scale_ratio_dataTypeClass(p[index]));
            }

            public void mod_video10_pre_scale_ratio_dataRemoveAt(int index)
            {
                m_parameter["mod_video10_pre_scale_ratio_data"].RemoveAt(index);
                // List.RemoveAt accepts indexes 0 through Count minus 1 and throws
                // ArgumentOutOfRangeException for any other.
                mod_video10_pre_scale_ratio_dataList.RemoveAt(index);
            }
        }
    }
    /// <summary>
    /// mod_video10_lens_zoom_dataType
    /// 
    /// </summary>
    public class mod_video10_lens_zoom_dataTypeClass
    {
        /// <summary>
        /// Zoom entry: a trigger wrapper built from lens_zoom_trigger and lens_zoom_data, which
        /// holds the HDR AEC array.
        /// </summary>
        public ispglobalelements.trigger_pt_typeClass lens_zoom_trigger;
        public lens_zoom_dataClass lens_zoom_data;
        protected RalnoZa.Parameter m_parameter = null;
        public mod_video10_lens_zoom_dataTypeClass(RalnoZa.Parameter parameter = null)
        {
            if (parameter != null)
                Initialize(parameter);
        }
        [System.Xml.Serialization.XmlIgnore()]
        public RalnoZa.Parameter Parameter
        {
            set
            {
                Initialize(value);
            }
            get
            {
                return m_parameter;
            }
        }
        #region Modified event
        public event System.EventHandler Modified;

        private void Initialize(RalnoZa.Parameter parameter)
        {
            if (m_parameter != null)
                m_parameter.Modified -= new System.EventHandler(this.HeaderObject_Modified);
            m_parameter = parameter;
            // Both children are built from the node before this wrapper subscribes to it, and the
            // element wrappers inside lens_zoom_data subscribe to their own nodes during that
            // construction.
            lens_zoom_trigger = new ispglobalelements.trigger_pt_typeClass(m_parameter.Find("lens_zoom_trigger"));
            lens_zoom_data = new lens_zoom_dataClass(m_parameter.Find("lens_zoom_data"));
            m_parameter.Modified += new System.EventHandler(this.HeaderObject_Modified);
        }
        private void HeaderObject_Modified(object sender, System.EventArgs e)
        {
            if (this.Modified != null)
                this.Modified(this, new System.EventArgs());
        }
        #endregion
        /// <summary>
        /// Wraps the HDR AEC array under one zoom entry; each HDR AEC element it wraps builds its
        /// own trigger and pre-scale ratio list.
        /// </summary>
        public class lens_zoom_dataClass
        {
            protected RalnoZa.Parameter m_parameter = null;
            public lens_zoom_dataClass(RalnoZa.Parameter parameter = null)
            {
                if (parameter != null)
                    Initialize(parameter);
            }
            [System.Xml.Serialization.XmlIgnore()]
            public RalnoZa.Parameter Parameter
            {
                set
                {
                    Initialize(value);
                }
                get
                {
                    return m_parameter;
                }
            }
            #region Modified event
            public event System.EventHandler Modified;

            private void Initialize(RalnoZa.Parameter parameter)
            {
                if (m_parameter != null)
                    m_parameter.Modified -= new System.EventHandler(this.HeaderObject_Modified);
                m_parameter = parameter;
                // A fresh empty list here means a null Find result below leaves
                // mod_video10_hdr_aec_dataCount at 0 without touching the node.
                mod_video10_hdr_aec_dataList = new System.Collections.Generic.List<mod_video10_hdr_aec_dataTypeClass>();
                // Find is called twice, once for the null check and once for the count, so both
                // calls go to the same named child of the bound node.
                if (m_parameter.Find("mod_video10_hdr_aec_data") != null) mod_video10_hdr_aec_dataCount = (uint)m_parameter.Find("mod_video10_hdr_aec_data").Count;
                m_parameter.Modified += new System.EventHandler(this.HeaderObject_Modified);
            }
            private void HeaderObject_Modified(object sender, System.EventArgs e)
            {
                if (this.Modified != null)
                    this.Modified(this, new System.EventArgs());
            }
            #endregion
            /// <summary>
            /// Used to set/get count of mod_video10_hdr_aec_data array
            /// </summary>
            public uint mod_video10_hdr_aec_dataCount
            {
                // The cast to uint is safe for a List count, which is never negative.
                get { return (uint)mod_video10_hdr_aec_dataList.Count; }
                set
                {
                    RalnoZa.Parameter p = m_parameter["mod_video10_hdr_aec_data"];
                    p.Count = (int)value;
                    while (mod_video10_hdr_aec_dataList.Count > p.Count)
                        mod_video10_hdr_aec_dataList.RemoveAt(mod_video10_hdr_aec_dataList.Count - 1);
                    // Each new wrapper is built from p at the list's current length, so growing
                    // from 0 to 2 wraps p[0] and then p[1].
                    while (mod_video10_hdr_aec_dataList.Count < p.Count)
                        mod_video10_hdr_aec_dataList.Add(new mod_video10_hdr_aec_dataTypeClass(p[mod_video10_hdr_aec_dataList.Count]));
                }
            }
            private System.Collections.Generic.List<mod_video10_hdr_aec_dataTypeClass> mod_video10_hdr_aec_dataList;
            public mod_video10_hdr_aec_dataTypeClass[] mod_video10_hdr_aec_data
            {
                get { return mod_video10_hdr_aec_dataList.ToArray(); }
            }

            /// <summary>
            /// The new element exists in the node before its wrapper is created, and the wrapper
            /// then subscribes to that element's Modified event.
            /// </summary>
            public void mod_video10_hdr_aec_dataInsert(int index)
            {
                RalnoZa.Parameter p = m_parameter["mod_video10_hdr_aec_data"];
                p.Insert(index);
                mod_video10_hdr_aec_dataList.Insert(index, new mod_video10_hdr_aec_dataTypeClass(p[index]));
            }

            /// <summary>
            /// Node first, list second; after both succeed, entries above index sit one position
            /// lower in the list.
            /// </summary>
            public void mod_video10_hdr_aec_dataRemoveAt(int index)
            {
                m_parameter["mod_video10_hdr_aec_data"].RemoveAt(index);
                mod_video10_hdr_aec_dataList.RemoveAt(index);
            }
        }
    }
    /// <summary>
    /// mod_video10_lens_posn_dataType
    /// 
    /// </summary>
    public class mod_video10_lens_posn_dataTypeClass
    {
        /// <summary>
        /// Lens position entry: a trigger built from lens_posn_trigger and lens_posn_data, which
        /// holds the zoom array.
        /// </summary>
        public ispglobalelements.trigger_pt_typeClass lens_posn_trigger;
        public lens_posn_dataClass lens_posn_data;
        protected RalnoZa.Parameter m_parameter = null;
        public mod_video10_lens_posn_dataTypeClass(RalnoZa.Parameter parameter = null)
        {
            if (parameter != null)
                Initialize(parameter);
        }
        [System.Xml.Serialization.XmlIgnore()]
        public RalnoZa.Parameter Parameter
        {
            set
            {
                Initialize(value);
            }
            get
            {
                return m_parameter;
            }
        }
        #region Modified event
        public event System.EventHandler Modified;

        private void Initialize(RalnoZa.Parameter parameter)
        {
            if (m_parameter != null)
                m_parameter.Modified -= new System.EventHandler(this.HeaderObject_Modified);
            m_parameter = parameter;
            // Both children come from Find, so an entry whose node lacks either name gets an
            // unbound child in that slot.
            lens_posn_trigger = new ispglobalelements.trigger_pt_typeClass(m_parameter.Find("lens_posn_trigger"));
            lens_posn_data = new lens_posn_dataClass(m_parameter.Find("lens_posn_data"));
            m_parameter.Modified += new System.EventHandler(this.HeaderObject_Modified);
        }
        private void HeaderObject_Modified(object sender, System.EventArgs e)
        {
            if (this.Modified != null)
                this.Modified(this, new System.EventArgs());
        }
        #endregion
        /// <summary>
        /// Wraps the zoom array under one lens position entry, with one zoom wrapper per element of
        /// the node.
        /// </summary>
        public class lens_posn_dataClass
        {
            protected RalnoZa.Parameter m_parameter = null;
            public lens_posn_dataClass(RalnoZa.Parameter parameter = null)
            {
                if (parameter != null)
                    Initialize(parameter);
            }
            [System.Xml.Serialization.XmlIgnore()]
            public RalnoZa.Parameter Parameter
            {
                set
                {
                    Initialize(value);
                }
                get
                {
                    return m_parameter;
                }
            }
            #region Modified event
            public event System.EventHandler Modified;

            private void Initialize(RalnoZa.Parameter parameter)
            {
                if (m_parameter != null)
                    m_parameter.Modified -= new System.EventHandler(this.HeaderObject_Modified);
                m_parameter = parameter;
                mod_video10_lens_zoom_dataList = new System.Collections.Generic.List<mod_video10_lens_zoom_dataTypeClass>();
                // A node with two zoom elements yields a list of two zoom wrappers, and each of
                // them builds its HDR AEC list from its own element while being constructed.
                if (m_parameter.Find("mod_video10_lens_zoom_data") != null) mod_video10_lens_zoom_dataCount = (uint)m_parameter.Find("mod_video10_lens_zoom_data").Count;
                m_parameter.Modified += new System.EventHandler(this.HeaderObject_Modified);
            }
            private void HeaderObject_Modified(object sender, System.EventArgs e)
            {
                if (this.Modified != null)
                    this.Modified(this, new System.EventArgs());
            }
            #endregion
            /// <summary>
            /// Used to set/get count of mod_video10_lens_zoom_data array
            /// </summary>
            public uint mod_video10_lens_zoom_dataCount
            {
                // Counts wrappers in the list, which match node elements after Initialize or any
                // change made through this class.
                get { return (uint)mod_video10_lens_zoom_dataList.Count; }
                set
                {
                    RalnoZa.Parameter p = m_parameter["mod_video10_lens_zoom_data"];
                    p.Count = (int)value;
                    // Removing from the end keeps the remaining wrappers at their indexes, so
                    // wrapper i still matches node element i.
                    while (mod_video10_lens_zoom_dataList.Count > p.Count)
                        mod_video10_lens_zoom_dataList.RemoveAt(mod_video10_lens_zoom_dataList.Count - 1);
                    while (mod_video10_lens_zoom_dataList.Count < p.Count)
                        mod_video10_lens_zoom_dataList.Add(new mod_video10_lens_zoom_dataTypeClass(p[mod_video10_lens_zoom_dataList.Count]));
                }
            }
            private System.Collections.Generic.List<mod_video10_lens_zoom_dataTypeClass> mod_video10_lens_zoom_dataList;
            public mod_video10_lens_zoom_dataTypeClass[] mod_video10_lens_zoom_data
            {
                // Each call allocates a new array of the current wrappers.
                get { return mod_video10_lens_zoom_dataList.ToArray(); }
            }

            public void mod_video10_lens_zoom_dataInsert(int index)
            {
                RalnoZa.Parameter p = m_parameter["mod_video10_lens_zoom_data"];
                p.Insert(index);
                mod_video10_lens_zoom_dataList.Insert(index, new mod_video10_lens_zoom_dataTypeClass(p[index]));
            }

            public void mod_video10_lens_zoom_dataRemoveAt(int index)
            {
                m_parameter["mod_video10_lens_zoom_data"].RemoveAt(index);
                mod_video10_lens_zoom_dataList.RemoveAt(index);
            }
        }
    }
    /// <summary>
    /// chromatix_video10_coreType
    /// 
    /// </summary>
    public class chromatix_video10_coreTypeClass
    {
        /// <summary>
        /// Top of the array chain: unlike the levels below it has no trigger, only the lens
        /// position array.
        /// </summary>
        protected RalnoZa.Parameter m_parameter = null;
        public chromatix_video10_coreTypeClass(RalnoZa.Parameter parameter = null)
        {
            if (parameter != null)
                Initialize(parameter);
        }
        [System.Xml.Serialization.XmlIgnore()]
        public RalnoZa.Parameter Parameter
        {
            set
            {
                Initialize(value);
            }
            get
            {
                return m_parameter;
            }
        }
        #region Modified event
        public event System.EventHandler Modified;

        /// <summary>
        /// Rebinding drops all lens position wrappers and rebuilds the whole nested tree from the
        /// new node.
        /// </summary>
        private void Initialize(RalnoZa.Parameter parameter)
        {
            if (m_parameter != null)
                m_parameter.Modified -= new System.EventHandler(this.HeaderObject_Modified);
            m_parameter = parameter;
            mod_video10_lens_posn_dataList = new System.Collections.Generic.List<mod_video10_lens_posn_dataTypeClass>();
            // Building each lens position wrapper recursively binds every zoom, HDR AEC, pre-scale
            // ratio and AEC wrapper below it, so the work done here grows with the total number of
            // elements in the tree.
            if (m_parameter.Find("mod_video10_lens_posn_data") != null) mod_video10_lens_posn_dataCount = (uint)m_parameter.Find("mod_video10_lens_posn_data").Count;
            m_parameter.Modified += new System.EventHandler(this.HeaderObject_Modified);
        }
        private void HeaderObject_Modified(object sender, System.EventArgs e)
        {
            if (this.Modified != null)
                this.Modified(this, new System.EventArgs());
        }
        #endregion
        /// <summary>
        /// Used to set/get count of mod_video10_lens_posn_data array
        /// </summary>
        public uint mod_video10_lens_posn_dataCount
        {
            // Read from the wrapper list, so it needs Initialize to have run; an unbound core has
            // no list to count.
            get { return (uint)mod_video10_lens_posn_dataList.Count; }
            set
            {
                RalnoZa.Parameter p = m_parameter["mod_video10_lens_posn_data"];
                // Writing 0 clears the node's array and removes every wrapper from the end;
                // writing the current count leaves the existing wrappers in place.
                p.Count = (int)value;
                while (mod_video10_lens_posn_dataList.Count > p.Count)
                    mod_video10_lens_posn_dataList.RemoveAt(mod_video10_lens_posn_dataList.Count - 1);
                while (mod_video10_lens_posn_dataList.Count < p.Count)
                    mod_video10_lens_posn_dataList.Add(new mod_video10_lens_posn_dataTypeClass(p[mod_video10_lens_posn_dataList.Count]));
            }
        }
        private System.Collections.Generic.List<mod_video10_lens_posn_dataTypeClass> mod_video10_lens_posn_dataList;
        /// <summary>
        /// Subset of parameters.
        /// </summary>
        public mod_video10_lens_posn_dataTypeClass[] mod_video10_lens_posn_data
        {
            // The returned array is a snapshot; later Insert or RemoveAt calls do not change an
            // array returned earlier.
            get { return mod_video10_lens_posn_dataList.ToArray(); }
        }

        public void mod_video10_lens_posn_dataInsert(int index)
        {
            RalnoZa.Parameter p = m_parameter["mod_video10_lens_posn_data"];
            p.Insert(index);
            // The inserted wrapper builds its own trigger and lens_posn_data from the new node
            // element, including that element's zoom list.
            mod_video10_lens_posn_dataList.Insert(index, new mod_video10_lens_posn_dataTypeClass(p[index]));
        }

        public void mod_video10_lens_posn_dataRemoveAt(int index)
        {
            m_parameter["mod_video10_lens_posn_data"].RemoveAt(index);
            // Removes one lens position entry, and with it the wrappers for everything nested
            // beneath that entry.
            mod_video10_lens_posn_dataList.RemoveAt(index);
        }
    }
    /// <summary>
    /// chromatix_video10Type
    /// 
    /// </summary>
    public class chromatix_video10TypeClass
    {
        /// <summary>
        /// Six child wrappers built from named children in Initialize; any whose name Find does not
        /// resolve is left unbound.
        /// </summary>
        public module_versionClass module_version;
        public parameter_versionClass parameter_version;
        public control_variablesClass control_variables;
        public control_methodClass control_method;
        public chromatix_video10_reserveTypeClass chromatix_video10_reserve;
        public chromatix_video10_coreTypeClass chromatix_video10_core;
        protected RalnoZa.Parameter m_parameter = null;
        public chromatix_video10TypeClass(RalnoZa.Parameter parameter = null)
        {
            if (parameter != null)
                Initialize(parameter);
        }
        [System.Xml.Serialization.XmlIgnore()]
        public RalnoZa.Parameter Parameter
        {
            set
            {
                Initialize(value);
            }
            get
            {
                return m_parameter;
            }
        }
        #region Modified event
        public event System.EventHandler Modified;

        /// <summary>
        /// Builds every child wrapper, including the whole core chain, before subscribing to this
        /// node, and replaces all six fields on each rebinding.
        /// </summary>
        private void Initialize(RalnoZa.Parameter parameter)
        {
            if (m_parameter != null)
                m_parameter.Modified -= new System.EventHandler(this.HeaderObject_Modified);
            m_parameter = parameter;
            // Each Find result goes to a constructor that skips binding when it is null, so a
            // partly filled node still produces all six field objects.
            module_version = new module_versionClass(m_parameter.Find("module_version"));
            parameter_version = new parameter_versionClass(m_parameter.Find("parameter_version"));
            control_variables = new control_variablesClass(m_parameter.Find("control_variables"));
            control_method = new control_methodClass(m_parameter.Find("control_method"));
            chromatix_video10_reserve = new chromatix_video10_reserveTypeClass(m_parameter.Find("chromatix_video10_reserve"));
            chromatix_video10_core = new chromatix_video10_coreTypeClass(m_parameter.Find("chromatix_video10_core"));
            m_parameter.Modified += new System.EventHandler(this.HeaderObject_Modified);
        }
        private void HeaderObject_Modified(object sender, System.EventArgs e)
        {
            if (this.Modified != null)
                this.Modified(this, new System.EventArgs());
        }
        #endregion
        /// <summary>
        /// Exposes three integer revision fields read from named children of its node.
        /// </summary>
        public class module_versionClass
        {
            protected RalnoZa.Parameter m_parameter = null;
            public module_versionClass(RalnoZa.Parameter parameter = null)
            {
                if (parameter != null)
                    Initialize(parameter);
            }
            [System.Xml.Serialization.XmlIgnore()]
            public RalnoZa.Parameter Parameter
            {
                set
                {
                    Initialize(value);
                }
                get
                {
                    return m_parameter;
                }
            }
            #region Modified event
            public event System.EventHandler Modified;

            private void Initialize(RalnoZa.Parameter parameter)
            {
                if (m_parameter != null)
                    m_parameter.Modified -= new System.EventHandler(this.HeaderObject_Modified);
                m_parameter = parameter;
                m_parameter.Modified += new System.EventHandler(this.HeaderObject_Modified);
            }
            private void HeaderObject_Modified(object sender, System.EventArgs e)
            {
                if (this.Modified != null)
                    this.Modified(this, new System.EventArgs());
            }
            #endregion
            /// <summary>
            /// Resolved through the indexer on each access, so the property always reflects the
            /// child currently under the bound node.
            /// </summary>
            public RalnoZa.Parameter major_revisionParameter
            {
                get { return m_parameter["major_revision"]; }
            }
            public int major_revision
            {
                // Casts the child's Value to int on every read; the value is not cached, so a
                // change made on the node is seen by the next read.
                get { return (int)major_revisionParameter.Value; }
                // Writes the int straight into the child's Value with no range check.
                set { major_revisionParameter.Value = value; }
            }
            public RalnoZa.Parameter minor_revisionParameter
            {
                get { return m_parameter["minor_revision"]; }
            }
            public int minor_revision
            {
                get { return (int)minor_revisionParameter.Value; }
                set { minor_revisionParameter.Value = value; }
            }
            public RalnoZa.Parameter incr_revisionParameter
            {
                get { return m_parameter["incr_revision"]; }
            }
            public int incr_revision
            {
                get { return (int)incr_revisionParameter.Value; }
                set { incr_revisionParameter.Value = value; }
            }
        }
        /// <summary>
        /// Exposes one revision field held as a string in the child's Value.
        /// </summary>
        public class parameter_versionClass
        {
            protected RalnoZa.Parameter m_parameter = null;
            public parameter_versionClass(RalnoZa.Parameter parameter = null)
            {
                if (parameter != null)
                    Initialize(parameter);
            }
            [System.Xml.Serialization.XmlIgnore()]
            public RalnoZa.Parameter Parameter
            {
                set
                {
                    Initialize(value);
                }
                get
                {
                    return m_parameter;
                }
            }
            #region Modified event
            public event System.EventHandler Modified;

            private void Initialize(RalnoZa.Parameter parameter)
            {
                if (m_parameter != null)
                    m_parameter.Modified -= new System.EventHandler(this.HeaderObject_Modified);
                m_parameter = parameter;
                m_parameter.Modified += new System.EventHandler(this.HeaderObject_Modified);
            }
            private void HeaderObject_Modified(object sender, System.EventArgs e)
            {
                if (this.Modified != null)
                    this.Modified(this, new System.EventArgs());
            }
            #endregion
            public RalnoZa.Parameter revisionParameter
            {
                get { return m_parameter["revision"]; }
            }
            public string revision
            {
                get { return (string)revisionParameter.Value; }
                // Stores the string as given, with no format check on the revision text.
                set { revisionParameter.Value = value; }
            }
        }
        public class control_variablesClass
        {
            protected RalnoZa.Parameter m_parameter = null;
            public control_variablesClass(RalnoZa.Parameter parameter = null)
            {
                if (parameter != null)
                    Initialize(parameter);
            }
            [System.Xml.Serialization.XmlIgnore()]
            public RalnoZa.Parameter Parameter
            {
                set
                {
                    Initialize(value);
                }
                get
                {
                    return m_parameter;
                }
            }
            #region Modified event
            public event System.EventHandler Modified;

            private void Initialize(RalnoZa.Parameter parameter)
            {
                if (m_parameter != null)
                    m_parameter.Modified -= new System.EventHandler(this.HeaderObject_Modified);
                m_parameter = parameter;
                // control_var_type wraps the control_var_type array through a helper typed on
                // System.Enum; a new helper is made on each Initialize.
                control_var_type = new RalnoZa.ParameterSimpleTypeArrayHelper<System.Enum>(m_parameter.Find("control_var_type"));
                m_parameter.Modified += new System.EventHandler(this.HeaderObject_Modified);
            }
            private void HeaderObject_Modified(object sender, System.EventArgs e)
            {
                if (this.Modified != null)
                    this.Modified(this, new System.EventArgs());
            }
            #endregion
            /// <summary>
            /// The private setter means only Initialize replaces the helper, so callers change
            /// elements through the helper rather than swapping it.
            /// </summary>
            public RalnoZa.ParameterSimpleTypeArrayHelper<System.Enum> control_var_type { get; private set; }
        }
        public class control_methodClass
        {
            protected RalnoZa.Parameter m_parameter = null;
            public control_methodClass(RalnoZa.Parameter parameter = null)
            {
                if (parameter != null)
                    Initialize(parameter);
            }
            [System.Xml.Serialization.XmlIgnore()]
            public RalnoZa.Parameter Parameter
            {
                set
                {
                    Initialize(value);
                }
                get
                {
                    return m_parameter;
                }
            }
            #region Modified event
            public event System.EventHandler Modified;

            private void Initialize(RalnoZa.Parameter parameter)
            {
                if (m_parameter != null)
                    m_parameter.Modified -= new System.EventHandler(this.HeaderObject_Modified);
                m_parameter = parameter;
                m_parameter.Modified += new System.EventHandler(this.HeaderObject_Modified);
            }
            private void HeaderObject_Modified(object sender, System.EventArgs e)
            {
                if (this.Modified != null)
                    this.Modified(this, new System.EventArgs());
            }
            #endregion
            /// <summary>
            /// Each control property reads its child through the indexer on every access, so a
            /// change to the node is seen immediately.
            /// </summary>
            public RalnoZa.Parameter aec_exp_controlParameter
            {
                get { return m_parameter["aec_exp_control"]; }
            }
            public ispglobalelements.tuning_control_aec_typeEnum aec_exp_control
            {
                // The getter casts the stored Value to tuning_control_aec_typeEnum, so the child
                // must hold a value of that enum type for the cast to succeed.
                get { return (ispglobalelements.tuning_control_aec_typeEnum)aec_exp_controlParameter.Value; }
                // The setter stores the enum value itself in the child's Value.
                set { aec_exp_controlParameter.Value = value; }
            }
            public RalnoZa.Parameter aec_hdr_controlParameter
            {
                get { return m_parameter["aec_hdr_control"]; }
            }
            /// <summary>
            /// Same pattern as aec_exp_control, using the HDR control enum and the aec_hdr_control
            /// child.
            /// </summary>
            public ispglobalelements.tuning_control_aec_hdr_typeEnum aec_hdr_control
            {
                get { return (ispglobalelements.tuning_control_aec_hdr_typeEnum)aec_hdr_controlParameter.Value; }
                set { aec_hdr_controlParameter.Value = value; }
            }
        }
    }
    /// <summary>
    /// video10_sw class.
    /// </summary>
    public class video10_swClass : chromatix_video10TypeClass
    {
        /// <summary>
        /// Module version MAJOR.
        /// </summary>
        public const ushort MAJOR = 1;
        /// <summary>
        /// Module version MINOR.
        /// </summary>
        public const ushort MINOR = 0;
        /// <summary>
        /// Module version PATCH.
        /// </summary>
        public const ushort PATCH = 0;
        /// <summary>
        /// Used to indicate if the class is valid.
        /// </summary>
        /// <value>
        /// bool.
        /// </value>
        bool m_valid;
        /// <summary>
        /// Calls the base constructor with no node, so the base Initialize is skipped and binding
        /// happens only through the Parameter assignment below.
        /// </summary>
        public video10_swClass(RalnoZa.ParameterSet pipeline) : base()
        {
            // Starts true so that a successful lookup and bind leaves the object marked valid
            // without further work.
            m_valid = true;
            try
            {
                // Any exception from the pipeline lookup or from binding, including one thrown
                // deep inside the nested array wrappers, reaches the catch below.
                Parameter = pipeline["video10_sw"];
            }
            catch
            {
                // The exception itself is discarded; only the flag records that binding failed.
                m_valid = false;
            }
        }
        /// <summary>
        /// After a false Valid the wrapper may have no bound node, or a partly built one if the
        /// failure came during Initialize after m_parameter was set.
        /// </summary>
        public bool Valid { get { return m_valid; } }
    }
}
