/*
 * Lets one module's tuning values in a RalnoZa parameter tree be read and written as typed
 * properties. Each class holds one node and looks up its leaf values by name on every access. When
 * a node is assigned, each class also builds wrapper objects for its child nodes.
 * mod_lrme10_aec_dataTypeClass holds an AEC trigger wrapper and an lrme10_rgn_dataTypeClass. That
 * class holds a robustness_measure_dist_map_tabClass, which exposes an unsigned array. Each class
 * re-raises its own node's Modified event with itself as sender. Child wrappers raise their events
 * separately, so a listener must subscribe at the level it cares about.
 */
namespace lrme_1_0_0 {
    using globalelements;
    
    
    /// <summary>
    /// Wraps one node that holds five unsigned settings and no child nodes, so Initialize only
    /// swaps the node and moves the event subscription.
    /// </summary>
    public class chromatix_lrme10_reserveTypeClass {
        
        /// <summary>
        /// The node that every property reads from and writes to; it stays null when the
        /// constructor gets null, until a node is assigned through Parameter.
        /// </summary>
        protected RalnoZa.Parameter m_parameter;
        
        /// <summary>
        /// A null argument skips Initialize entirely and leaves the wrapper detached; the value
        /// properties dereference m_parameter, so a node has to be assigned before any of them is
        /// used.
        /// </summary>
        public chromatix_lrme10_reserveTypeClass(RalnoZa.Parameter parameter = null) {
            this.m_parameter = null;
            if ((null != parameter)) {
                this.Initialize(parameter);
            }
        }
        
        public RalnoZa.Parameter Parameter {
            get {
                return this.m_parameter;
            }
            set {
                // Assigning a node reruns Initialize, so the subscription moves from the old node
                // to the new one instead of being added a second time.
                this.Initialize(value);
            }
        }
        
        /// <summary>
        /// Raised with this wrapper as sender, never the node, whenever the current node raises its
        /// own Modified event.
        /// </summary>
        public event System.EventHandler Modified;
        
        private void Initialize(RalnoZa.Parameter parameter) {
            // Detaching from the old node first stops its later changes from still raising this
            // wrapper's event after a swap. The freshly created delegate removes the earlier one
            // because delegates for the same method and target compare equal.
            if ((null != this.m_parameter)) {
                this.m_parameter.Modified -= new System.EventHandler(this.HeaderObject_Modified);
            }
            this.m_parameter = parameter;
            // The handler is attached last, once the field points at the new node.
            this.m_parameter.Modified += new System.EventHandler(this.HeaderObject_Modified);
        }
        
        private void HeaderObject_Modified(object sender, System.EventArgs e) {
            // Skips raising when there are no subscribers, since invoking a null delegate would
            // throw.
            if ((null != this.Modified)) {
                this.Modified(this, new System.EventArgs());
            }
        }
        
        /// <summary>
        /// Looks the child up by name on each access rather than caching it, so it always follows
        /// the current node.
        /// </summary>
        public RalnoZa.Parameter search_range_xParameter {
            get {
                return this.m_parameter["search_range_x"];
            }
        }
        
        /// <summary>
        /// Nothing is stored in the wrapper: each read goes back to the node and each write lands
        /// in it, so two wrappers of one node always agree.
        /// </summary>
        public uint search_range_x {
            get {
                return ((uint)(this.search_range_xParameter.Value));
            }
            set {
                this.search_range_xParameter.Value = value;
            }
        }
        
        public RalnoZa.Parameter search_range_yParameter {
            get {
                return this.m_parameter["search_range_y"];
            }
        }
        
        public uint search_range_y {
            get {
                return ((uint)(this.search_range_yParameter.Value));
            }
            set {
                this.search_range_yParameter.Value = value;
            }
        }
        
        public RalnoZa.Parameter sub_pel_search_enableParameter {
            get {
                return this.m_parameter["sub_pel_search_enable"];
            }
        }
        
        public uint sub_pel_search_enable {
            get {
                return ((uint)(this.sub_pel_search_enableParameter.Value));
            }
            set {
                this.sub_pel_search_enableParameter.Value = value;
            }
        }
        
        public RalnoZa.Parameter transform_modelParameter {
            get {
                return this.m_parameter["transform_model"];
            }
        }
        
        public uint transform_model {
            get {
                return ((uint)(this.transform_modelParameter.Value));
            }
            set {
                this.transform_modelParameter.Value = value;
            }
        }
        
        public RalnoZa.Parameter search_range_overrideParameter {
            get {
                return this.m_parameter["search_range_override"];
            }
        }
        
        public uint search_range_override {
            get {
                return ((uint)(this.search_range_overrideParameter.Value));
            }
            set {
                this.search_range_overrideParameter.Value = value;
            }
        }
    }
    
    /// <summary>
    /// Wraps the region settings: nine unsigned values read by name, plus one nested table wrapper
    /// built from the child node of that name.
    /// </summary>
    public class lrme10_rgn_dataTypeClass {
        
        /// <summary>
        /// Replaced with a new wrapper on every Initialize, so a reference kept from before a node
        /// swap still points at the wrapper of the old table.
        /// </summary>
        public lrme10_rgn_dataTypeClass.robustness_measure_dist_map_tabClass robustness_measure_dist_map_tab;
        
        protected RalnoZa.Parameter m_parameter;
        
        public lrme10_rgn_dataTypeClass(RalnoZa.Parameter parameter = null) {
            this.m_parameter = null;
            if ((null != parameter)) {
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
            if ((null != this.m_parameter)) {
                this.m_parameter.Modified -= new System.EventHandler(this.HeaderObject_Modified);
            }
            this.m_parameter = parameter;
            // This class does not subscribe to the table wrapper's Modified event; only the region
            // node's own event is forwarded by this class.
            this.robustness_measure_dist_map_tab = new lrme10_rgn_dataTypeClass.robustness_measure_dist_map_tabClass(this.m_parameter.Find("robustness_measure_dist_map_tab"));
            this.m_parameter.Modified += new System.EventHandler(this.HeaderObject_Modified);
        }
        
        private void HeaderObject_Modified(object sender, System.EventArgs e) {
            if ((null != this.Modified)) {
                this.Modified(this, new System.EventArgs());
            }
        }
        
        /// <summary>
        /// Like every value accessor here, this indexes the node by name at each call, so a read
        /// right after Parameter is reassigned already sees the new node.
        /// </summary>
        public RalnoZa.Parameter max_allowed_sadParameter {
            get {
                return this.m_parameter["max_allowed_sad"];
            }
        }
        
        public uint max_allowed_sad {
            get {
                return ((uint)(this.max_allowed_sadParameter.Value));
            }
            set {
                this.max_allowed_sadParameter.Value = value;
            }
        }
        
        public RalnoZa.Parameter min_allowed_tar_madParameter {
            get {
                return this.m_parameter["min_allowed_tar_mad"];
            }
        }
        
        public uint min_allowed_tar_mad {
            get {
                return ((uint)(this.min_allowed_tar_madParameter.Value));
            }
            set {
                this.min_allowed_tar_madParameter.Value = value;
            }
        }
        
        public RalnoZa.Parameter meaningful_sad_diffParameter {
            get {
                return this.m_parameter["meaningful_sad_diff"];
            }
        }
        
        public uint meaningful_sad_diff {
            get {
                return ((uint)(this.meaningful_sad_diffParameter.Value));
            }
            set {
                this.meaningful_sad_diffParameter.Value = value;
            }
        }
        
        public RalnoZa.Parameter min_sad_diff_denomParameter {
            get {
                return this.m_parameter["min_sad_diff_denom"];
            }
        }
        
        public uint min_sad_diff_denom {
            get {
                return ((uint)(this.min_sad_diff_denomParameter.Value));
            }
            set {
                this.min_sad_diff_denomParameter.Value = value;
            }
        }
        
        public RalnoZa.Parameter enable_transform_confidenceParameter {
            get {
                return this.m_parameter["enable_transform_confidence"];
            }
        }
        
        public uint enable_transform_confidence {
            get {
                return ((uint)(this.enable_transform_confidenceParameter.Value));
            }
            set {
                this.enable_transform_confidenceParameter.Value = value;
            }
        }
        
        public RalnoZa.Parameter transform_confidence_mapping_baseParameter {
            get {
                return this.m_parameter["transform_confidence_mapping_base"];
            }
        }
        
        public uint transform_confidence_mapping_base {
            get {
                return ((uint)(this.transform_confidence_mapping_baseParameter.Value));
            }
            set {
                this.transform_confidence_mapping_baseParameter.Value = value;
            }
        }
        
        public RalnoZa.Parameter transform_confidence_mapping_c1Parameter {
            get {
                return this.m_parameter["transform_confidence_mapping_c1"];
            }
        }
        
        public uint transform_confidence_mapping_c1 {
            get {
                return ((uint)(this.transform_confidence_mapping_c1Parameter.Value));
            }
            set {
                this.transform_confidence_mapping_c1Parameter.Value = value;
            }
        }
        
        public RalnoZa.Parameter transform_confidence_mapping_c2Parameter {
            get {
                return this.m_parameter["transform_confidence_mapping_c2"];
            }
        }
        
        public uint transform_confidence_mapping_c2 {
            get {
                return ((uint)(this.transform_confidence_mapping_c2Parameter.Value));
            }
            set {
                this.transform_confidence_mapping_c2Parameter.Value = value;
            }
        }
        
        public RalnoZa.Parameter transform_confidence_thr_to_force_identity_transformParameter {
            get {
                return this.m_parameter["transform_confidence_thr_to_force_identity_transform"];
            }
        }
        
        /// <summary>
        /// Last of the region values; like the others it is unsigned and goes through a cast on
        /// every read.
        /// </summary>
        public uint transform_confidence_thr_to_force_identity_transform {
            get {
                return ((uint)(this.transform_confidence_thr_to_force_identity_transformParameter.Value));
            }
            set {
                this.transform_confidence_thr_to_force_identity_transformParameter.Value = value;
            }
        }
        
        // class definition of robustness_measure_dist_map_tab
        public class robustness_measure_dist_map_tabClass {
            
            /// <summary>
            /// Node of the table; its single child is an unsigned array exposed through a helper.
            /// </summary>
            protected RalnoZa.Parameter m_parameter;
            
            public robustness_measure_dist_map_tabClass(RalnoZa.Parameter parameter = null) {
                this.m_parameter = null;
                if ((null != parameter)) {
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
                if ((null != this.m_parameter)) {
                    this.m_parameter.Modified -= new System.EventHandler(this.HeaderObject_Modified);
                }
                this.m_parameter = parameter;
                // The array helper is replaced together with the node, so it keeps pointing at the
                // array of the node now held.
                this.robustness_measure_dist_map = new RalnoZa.ParameterSimpleTypeArrayHelper<uint>(this.m_parameter.Find("robustness_measure_dist_map"));
                this.m_parameter.Modified += new System.EventHandler(this.HeaderObject_Modified);
            }
            
            private void HeaderObject_Modified(object sender, System.EventArgs e) {
                if ((null != this.Modified)) {
                    this.Modified(this, new System.EventArgs());
                }
            }
            
            /// <summary>
            /// Set only by Initialize, so it is null while no node has been assigned and cannot be
            /// swapped apart from the node.
            /// </summary>
            public RalnoZa.ParameterSimpleTypeArrayHelper<uint> robustness_measure_dist_map {
                get;
                private set;
            }
        }
    }
    
    /// <summary>
    /// Combines an AEC trigger wrapper from globalelements with the region data wrapper; both
    /// fields are built from the child nodes of those names.
    /// </summary>
    public class mod_lrme10_aec_dataTypeClass {
        
        public globalelements.trigger_pt_type_aecClass aec_trigger;
        
        public lrme10_rgn_dataTypeClass lrme10_rgn_data;
        
        protected RalnoZa.Parameter m_parameter;
        
        public mod_lrme10_aec_dataTypeClass(RalnoZa.Parameter parameter = null) {
            this.m_parameter = null;
            if ((null != parameter)) {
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
            if ((null != this.m_parameter)) {
                this.m_parameter.Modified -= new System.EventHandler(this.HeaderObject_Modified);
            }
            this.m_parameter = parameter;
            // Both children are rebuilt before the handler is attached. If either constructor
            // throws, m_parameter already holds the new node, the old node has been detached, and
            // no handler is attached to the new one.
            this.aec_trigger = new globalelements.trigger_pt_type_aecClass(this.m_parameter.Find("aec_trigger"));
            this.lrme10_rgn_data = new lrme10_rgn_dataTypeClass(this.m_parameter.Find("lrme10_rgn_data"));
            this.m_parameter.Modified += new System.EventHandler(this.HeaderObject_Modified);
        }
        
        private void HeaderObject_Modified(object sender, System.EventArgs e) {
            if ((null != this.Modified)) {
                this.Modified(this, new System.EventArgs());
            }
        }
    }
}
