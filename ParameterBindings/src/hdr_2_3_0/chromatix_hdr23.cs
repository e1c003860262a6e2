/*
 * Typed wrappers over a tree of RalnoZa.Parameter nodes for the hdr23 tuning data.
 * chromatix_hdr23_coreTypeClass holds a list of mod_hdr23_hdr_aec_dataTypeClass entries. Each
 * entry pairs an hdr_aec_trigger with an hdr_aec_dataClass, which in turn holds a list of
 * mod_hdr23_aec_dataTypeClass entries. Each of those pairs an aec_trigger with the scalar fields
 * in hdr23_rgn_dataTypeClass. Every wrapper binds through Initialize, which re-raises its own
 * node's Modified event as the wrapper's Modified event. Scalar values are read and written
 * straight through the node on each access, while the lists keep cached wrappers that stay in step
 * only through the Count, Insert and RemoveAt members.
 */
namespace hdr_2_3_0 {
    
    /// <summary>
    ///A class representing the hdr23_rgn_data_Type complex type.
    ///</summary>
    public class hdr23_rgn_dataTypeClass {
        /// <summary>
        /// The bound node stays null until a non-null node is passed in, so an unbound wrapper has
        /// nothing for its accessors to read from.
        /// </summary>
        protected RalnoZa.Parameter m_parameter = null;
        /// <summary>
        /// Binds only when the argument is non-null, so a wrapper built from a Find call that
        /// returned null is left unbound instead of throwing here.
        /// </summary>
        public hdr23_rgn_dataTypeClass(RalnoZa.Parameter parameter = null) {
            if (parameter != null) {
                Initialize( parameter);
            }
        }
        public RalnoZa.Parameter Parameter {
            get { return m_parameter; }
            // Rebinding goes through Initialize, which subscribes to the new node's Modified
            // event, so the value assigned here must be non-null.
            set { Initialize( value); }
        }
        public event System.EventHandler Modified;
        /// <summary>
        /// Detaches from the previous node first, so a rebound wrapper stops forwarding that node's
        /// changes before it starts forwarding the new node's changes.
        /// </summary>
        private void Initialize( RalnoZa.Parameter parameter) {
            if (m_parameter != null) {
                m_parameter.Modified -= HeaderObject_Modified;
            }
            m_parameter = parameter;
            m_parameter.Modified += HeaderObject_Modified;
        }
        /// <summary>
        /// Listeners see this wrapper as the sender and get fresh empty args, so neither the node
        /// nor its original event args reach them.
        /// </summary>
        private void HeaderObject_Modified(object sender, System.EventArgs e) {
            if (Modified!=null) {
                Modified( this,  new System.EventArgs());
            }
        }
        /// <summary>
        /// The child is looked up by name on every call and never cached, so after a rebind each
        /// accessor reads from the new node.
        /// </summary>
        public RalnoZa.Parameter recon_min_factorParameter {
            get { return m_parameter["recon_min_factor"]; }
        }

        public uint recon_min_factor {
            // The getter unboxes the node's Value to uint, so the stored object must unbox to uint
            // or the cast throws InvalidCastException. The setter boxes the uint and writes it
            // straight back. Every field below follows this same pattern with its own child name.
            get { return (uint)recon_min_factorParameter.Value; }
            set { recon_min_factorParameter.Value=value; }
        }
        public RalnoZa.Parameter recon_flat_region_thParameter {
            get { return m_parameter["recon_flat_region_th"]; }
        }

        public uint recon_flat_region_th {
            get { return (uint)recon_flat_region_thParameter.Value; }
            set { recon_flat_region_thParameter.Value=value; }
        }
        public RalnoZa.Parameter recon_h_edge_th1Parameter {
            get { return m_parameter["recon_h_edge_th1"]; }
        }

        public uint recon_h_edge_th1 {
            get { return (uint)recon_h_edge_th1Parameter.Value; }
            set { recon_h_edge_th1Parameter.Value=value; }
        }
        public RalnoZa.Parameter recon_h_edge_dth_log2Parameter {
            get { return m_parameter["recon_h_edge_dth_log2"]; }
        }

        public uint recon_h_edge_dth_log2 {
            get { return (uint)recon_h_edge_dth_log2Parameter.Value; }
            set { recon_h_edge_dth_log2Parameter.Value=value; }
        }
        public RalnoZa.Parameter recon_motion_th1Parameter {
            get { return m_parameter["recon_motion_th1"]; }
        }

        public uint recon_motion_th1 {
            get { return (uint)recon_motion_th1Parameter.Value; }
            set { recon_motion_th1Parameter.Value=value; }
        }
        public RalnoZa.Parameter recon_motion_dth_log2Parameter {
            get { return m_parameter["recon_motion_dth_log2"]; }
        }

        public uint recon_motion_dth_log2 {
            get { return (uint)recon_motion_dth_log2Parameter.Value; }
            set { recon_motion_dth_log2Parameter.Value=value; }
        }
        public RalnoZa.Parameter recon_dark_th1Parameter {
            get { return m_parameter["recon_dark_th1"]; }
        }

        public uint recon_dark_th1 {
            get { return (uint)recon_dark_th1Parameter.Value; }
            set { recon_dark_th1Parameter.Value=value; }
        }
        public RalnoZa.Parameter recon_dark_dth_log2Parameter {
            get { return m_parameter["recon_dark_dth_log2"]; }
        }

        public uint recon_dark_dth_log2 {
            get { return (uint)recon_dark_dth_log2Parameter.Value; }
            set { recon_dark_dth_log2Parameter.Value=value; }
        }
        public RalnoZa.Parameter hdr_zrec_prefilt_tap0Parameter {
            get { return m_parameter["hdr_zrec_prefilt_tap0"]; }
        }

        public uint hdr_zrec_prefilt_tap0 {
            get { return (uint)hdr_zrec_prefilt_tap0Parameter.Value; }
            set { hdr_zrec_prefilt_tap0Parameter.Value=value; }
        }
        public RalnoZa.Parameter hdr_zrec_g_grad_th1Parameter {
            get { return m_parameter["hdr_zrec_g_grad_th1"]; }
        }

        public uint hdr_zrec_g_grad_th1 {
            get { return (uint)hdr_zrec_g_grad_th1Parameter.Value; }
            set { hdr_zrec_g_grad_th1Parameter.Value=value; }
        }
        public RalnoZa.Parameter hdr_zrec_rb_grad_th1Parameter {
            get { return m_parameter["hdr_zrec_rb_grad_th1"]; }
        }

        public uint hdr_zrec_rb_grad_th1 {
            get { return (uint)hdr_zrec_rb_grad_th1Parameter.Value; }
            set { hdr_zrec_rb_grad_th1Parameter.Value=value; }
        }
        public RalnoZa.Parameter mac_motion0_th1Parameter {
            get { return m_parameter["mac_motion0_th1"]; }
        }

        public uint mac_motion0_th1 {
            get { return (uint)mac_motion0_th1Parameter.Value; }
            set { mac_motion0_th1Parameter.Value=value; }
        }
        public RalnoZa.Parameter mac_motion0_th2Parameter {
            get { return m_parameter["mac_motion0_th2"]; }
        }

        public uint mac_motion0_th2 {
            get { return (uint)mac_motion0_th2Parameter.Value; }
            set { mac_motion0_th2Parameter.Value=value; }
        }
        public RalnoZa.Parameter mac_motion0_strengthParameter {
            get { return m_parameter["mac_motion0_strength"]; }
        }

        public uint mac_motion0_strength {
            get { return (uint)mac_motion0_strengthParameter.Value; }
            set { mac_motion0_strengthParameter.Value=value; }
        }
        public RalnoZa.Parameter mac_low_light_th1Parameter {
            get { return m_parameter["mac_low_light_th1"]; }
        }

        public uint mac_low_light_th1 {
            get { return (uint)mac_low_light_th1Parameter.Value; }
            set { mac_low_light_th1Parameter.Value=value; }
        }
        public RalnoZa.Parameter mac_low_light_strengthParameter {
            get { return m_parameter["mac_low_light_strength"]; }
        }

        public uint mac_low_light_strength {
            get { return (uint)mac_low_light_strengthParameter.Value; }
            set { mac_low_light_strengthParameter.Value=value; }
        }
        public RalnoZa.Parameter mac_high_light_th1Parameter {
            get { return m_parameter["mac_high_light_th1"]; }
        }

        public uint mac_high_light_th1 {
            get { return (uint)mac_high_light_th1Parameter.Value; }
            set { mac_high_light_th1Parameter.Value=value; }
        }
        public RalnoZa.Parameter mac_high_light_dth_log2Parameter {
            get { return m_parameter["mac_high_light_dth_log2"]; }
        }

        public uint mac_high_light_dth_log2 {
            get { return (uint)mac_high_light_dth_log2Parameter.Value; }
            set { mac_high_light_dth_log2Parameter.Value=value; }
        }
    }

    /// <summary>
    ///A class representing the mod_hdr23_aec_data_Type complex type.
    ///</summary>
    public class mod_hdr23_aec_dataTypeClass {
        /// <summary>
        /// Both child wrappers are replaced on each Initialize, so references taken before a rebind
        /// still point at the old child nodes.
        /// </summary>
        new public globalelements.trigger_pt_type_aecClass aec_trigger;
        new public hdr23_rgn_dataTypeClass hdr23_rgn_data;
        protected RalnoZa.Parameter m_parameter = null;
        public mod_hdr23_aec_dataTypeClass(RalnoZa.Parameter parameter = null) {
            if (parameter != null) {
                Initialize( parameter);
            }
        }
        public RalnoZa.Parameter Parameter {
            get { return m_parameter; }
            set { Initialize( value); }
        }
        public event System.EventHandler Modified;
        private void Initialize( RalnoZa.Parameter parameter) {
            if (m_parameter != null) {
                m_parameter.Modified -= HeaderObject_Modified;
            }
            m_parameter = parameter;
            // Children are found with Find, which can return null (the list code checks for it). A
            // missing child yields an unbound wrapper here rather than an exception.
            aec_trigger= new globalelements.trigger_pt_type_aecClass(m_parameter.Find("aec_trigger"));
            hdr23_rgn_data= new hdr23_rgn_dataTypeClass(m_parameter.Find("hdr23_rgn_data"));
            // The subscription covers only this node; the children's own Modified events are not
            // forwarded by this wrapper.
            m_parameter.Modified += HeaderObject_Modified;
        }
        private void HeaderObject_Modified(object sender, System.EventArgs e) {
            if (Modified!=null) {
                Modified( this,  new System.EventArgs());
            }
        }
    }
    
    /// <summary>
    ///A class representing the mod_hdr23_hdr_aec_data_Type complex type.
    ///</summary>
    public class mod_hdr23_hdr_aec_dataTypeClass {
        new public ispglobalelements.trigger_pt_type_aec_hdrClass hdr_aec_trigger;
        new public mod_hdr23_hdr_aec_dataTypeClass.hdr_aec_dataClass hdr_aec_data;
        protected RalnoZa.Parameter m_parameter = null;
        public mod_hdr23_hdr_aec_dataTypeClass(RalnoZa.Parameter parameter = null) {
            if (parameter != null) {
                Initialize( parameter);
            }
        }
        public RalnoZa.Parameter Parameter {
            get { return m_parameter; }
            set { Initialize( value); }
        }
        public event System.EventHandler Modified;
        private void Initialize( RalnoZa.Parameter parameter) {
            if (m_parameter != null) {
                m_parameter.Modified -= HeaderObject_Modified;
            }
            m_parameter = parameter;
            // Same binding order as the AEC entry: the children are built from Find results before
            // this wrapper subscribes to its own node.
            hdr_aec_trigger= new ispglobalelements.trigger_pt_type_aec_hdrClass(m_parameter.Find("hdr_aec_trigger"));
            hdr_aec_data= new mod_hdr23_hdr_aec_dataTypeClass.hdr_aec_dataClass(m_parameter.Find("hdr_aec_data"));
            m_parameter.Modified += HeaderObject_Modified;
        }
        private void HeaderObject_Modified(object sender, System.EventArgs e) {
            if (Modified!=null) {
                Modified( this,  new System.EventArgs());
            }
        }
        
        /// <summary>
        ///A class representing the hdr_aec_data_Class local type.
        ///</summary>
        new public class hdr_aec_dataClass {
            protected RalnoZa.Parameter m_parameter = null;
            public hdr_aec_dataClass(RalnoZa.Parameter parameter = null) {
                if (parameter != null) {
                    Initialize( parameter);
                }
            }
            public RalnoZa.Parameter Parameter {
                get { return m_parameter; }
                set { Initialize( value); }
            }
            public event System.EventHandler Modified;
            /// <summary>
            /// Holds one wrapper per element of the mod_hdr23_aec_data node, and index i wraps
            /// element i as long as every change goes through the Count setter, Insert or RemoveAt.
            /// </summary>
            private System.Collections.Generic.List<mod_hdr23_aec_dataTypeClass> mod_hdr23_aec_dataList;
            private void Initialize( RalnoZa.Parameter parameter) {
                if (m_parameter != null) {
                    m_parameter.Modified -= HeaderObject_Modified;
                }
                m_parameter = parameter;
                // A new list is made on each Initialize, so rebinding drops the old wrappers and
                // rebuilds them from the new node through the Count setter.
                mod_hdr23_aec_dataList = new System.Collections.Generic.List<mod_hdr23_aec_dataTypeClass>();
                // A missing child node counts as 0; the setter indexes it with m_parameter[...], so
                // it is skipped and a missing node yields an empty list.
                if (m_parameter.Find("mod_hdr23_aec_data")!=null) mod_hdr23_aec_dataCount = (uint)m_parameter.Find("mod_hdr23_aec_data").Count;
                m_parameter.Modified += HeaderObject_Modified;
            }
            private void HeaderObject_Modified(object sender, System.EventArgs e) {
                if (Modified!=null) {
                    Modified( this,  new System.EventArgs());
                }
            }
            public uint mod_hdr23_aec_dataCount {
                // Reports the length of the cached list, not the node's Count, so elements added
                // to the node directly show up only after a rebind or a new Count assignment.
                get { return (uint)mod_hdr23_aec_dataList.Count; }
                set {
                    // Resizes the node first, and then both loops compare against the node's Count
                    // after the assignment, so the list follows whatever size the node ends up
                    // with. Example: with 2 wrappers, setting 4 adds wrappers for elements 2 and
                    // 3; setting 1 afterwards removes wrappers from the end until one is left.
                    RalnoZa.Parameter localParameter= m_parameter["mod_hdr23_aec_data"];
                    localParameter.Count = (int)value;
                    while (mod_hdr23_aec_dataList.Count>localParameter.Count) {
                        mod_hdr23_aec_dataList.RemoveAt( mod_hdr23_aec_dataList.Count-1);
                    }
                    while (mod_hdr23_aec_dataList.Count<localParameter.Count) {
                        // The new wrapper's index equals the current list length, so each appended
                        // wrapper binds the next element that has no wrapper yet.
                        mod_hdr23_aec_dataList.Add(new mod_hdr23_aec_dataTypeClass( localParameter[mod_hdr23_aec_dataList.Count]));
                    }
                }
            }
            /// <summary>
            /// ToArray builds a new array on each call, so changing the array leaves the list
            /// alone, but the wrappers in it are the live, bound ones.
            /// </summary>
            public mod_hdr23_aec_dataTypeClass[] mod_hdr23_aec_data { get { return mod_hdr23_aec_dataList.ToArray(); } }
            /// <summary>
            /// The node gets the new element before the wrapper is made, so localParameter[index]
            /// is the inserted element; in the reverse order it would still be the element that was
            /// previously at that position.
            /// </summary>
            public void mod_hdr23_aec_dataInsert(int index) {
                RalnoZa.Parameter localParameter= m_parameter["mod_hdr23_aec_data"];
                localParameter.Insert(index);
                mod_hdr23_aec_dataList.Insert(index, new mod_hdr23_aec_dataTypeClass(localParameter[index]));
            }
            /// <summary>
            /// The node is changed first, so if its RemoveAt throws, the exception leaves the list
            /// untouched and both keep the same length.
            /// </summary>
            public void mod_hdr23_aec_dataRemoveAt( int index) {
                m_parameter["mod_hdr23_aec_data"].RemoveAt( index);
                mod_hdr23_aec_dataList.RemoveAt( index);
            }
        }
    }

    /// <summary>
    ///A class representing the chromatix_hdr23_coreType complex type.
    ///</summary>
    public class chromatix_hdr23_coreTypeClass {
        protected RalnoZa.Parameter m_parameter = null;
        public chromatix_hdr23_coreTypeClass(RalnoZa.Parameter parameter = null) {
            if (parameter != null) {
                Initialize( parameter);
            }
        }
        public RalnoZa.Parameter Parameter {
            get { return m_parameter; }
            set { Initialize( value); }
        }
        public event System.EventHandler Modified;
        /// <summary>
        /// The root-level list follows the same rule: element i of the mod_hdr23_hdr_aec_data node
        /// is wrapped at index i only while changes go through this class's members.
        /// </summary>
        private System.Collections.Generic.List<mod_hdr23_hdr_aec_dataTypeClass> mod_hdr23_hdr_aec_dataList;
        private void Initialize( RalnoZa.Parameter parameter) {
            if (m_parameter != null) {
                m_parameter.Modified -= HeaderObject_Modified;
            }
            m_parameter = parameter;
            // Each entry built here creates its own trigger and hdr_aec_data wrappers, so one
            // rebind of the root rebuilds the whole tree of wrappers below it.
            mod_hdr23_hdr_aec_dataList = new System.Collections.Generic.List<mod_hdr23_hdr_aec_dataTypeClass>();
            // A missing node counts as 0. The setter indexes the node directly, so it is only used
            // when the node exists.
            if (m_parameter.Find("mod_hdr23_hdr_aec_data")!=null) mod_hdr23_hdr_aec_dataCount = (uint)m_parameter.Find("mod_hdr23_hdr_aec_data").Count;
            m_parameter.Modified += HeaderObject_Modified;
        }
        private void HeaderObject_Modified(object sender, System.EventArgs e) {
            if (Modified!=null) {
                Modified( this,  new System.EventArgs());
            }
        }
        public uint mod_hdr23_hdr_aec_dataCount {
            // Returns the cached wrapper count rather than the node's own Count, just as in
            // hdr_aec_dataClass.
            get { return (uint)mod_hdr23_hdr_aec_dataList.Count; }
            set {
                // Growing or shrinking works as in hdr_aec_dataClass: the node is resized, then
                // wrappers are trimmed from the end or appended for each new index.
                RalnoZa.Parameter localParameter= m_parameter["mod_hdr23_hdr_aec_data"];
                localParameter.Count = (int)value;
                while (mod_hdr23_hdr_aec_dataList.Count>localParameter.Count) {
                    mod_hdr23_hdr_aec_dataList.RemoveAt( mod_hdr23_hdr_aec_dataList.Count-1);
                }
                while (mod_hdr23_hdr_aec_dataList.Count<localParameter.Count) {
                    mod_hdr23_hdr_aec_dataList.Add(new mod_hdr23_hdr_aec_dataTypeClass( localParameter[mod_hdr23_hdr_aec_dataList.Count]));
                }
            }
        }
        public mod_hdr23_hdr_aec_dataTypeClass[] mod_hdr23_hdr_aec_data { get { return mod_hdr23_hdr_aec_dataList.ToArray(); } }
        public void mod_hdr23_hdr_aec_dataInsert(int index) {
            RalnoZa.Parameter localParameter= m_parameter["mod_hdr23_hdr_aec_data"];
            // The element is inserted into the node before it is wrapped, so the new wrapper binds
            // the inserted element and not its neighbour.
            localParameter.Insert(index);
            mod_hdr23_hdr_aec_dataList.Insert(index, new mod_hdr23_hdr_aec_dataTypeClass(localParameter[index]));
        }
        public void mod_hdr23_hdr_aec_dataRemoveAt( int index) {
            // The list is changed only after the node's removal returns, so a failed removal
            // leaves the two in step.
            m_parameter["mod_hdr23_hdr_aec_data"].RemoveAt( index);
            mod_hdr23_hdr_aec_dataList.RemoveAt( index);
        }
    }
}
