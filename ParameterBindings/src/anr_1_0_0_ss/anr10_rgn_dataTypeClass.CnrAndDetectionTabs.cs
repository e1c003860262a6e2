#pragma warning disable 1591

namespace anr_1_0_0_ss
{
    using System;
    
    
    public partial class anr10_rgn_dataTypeClass {
        
        public partial class cnrClass {
            
            /// <summary>
            /// The tab fields stay null until Initialize runs, so a cnrClass built without a
            /// parameter has all of them unset. Every Parameter assignment replaces them with new
            /// instances, so a reference a caller took earlier keeps pointing at the old tab, bound
            /// to the old node.
            /// </summary>
            public detect_angle_start_tabClass detect_angle_start_tab;
            
            public detect_angle_end_tabClass detect_angle_end_tab;
            
            public detect_chromaticity_start_tabClass detect_chromaticity_start_tab;
            
            public detect_chromaticity_end_tabClass detect_chromaticity_end_tab;
            
            public detect_luma_start_tabClass detect_luma_start_tab;
            
            public detect_luma_end_tabClass detect_luma_end_tab;
            
            public boundary_weight_tabClass boundary_weight_tab;
            
            public transition_ratio_tabClass transition_ratio_tab;
            
            /// <summary>
            /// The luma and chroma filter tables come in y, uv, u and v variants. Each variant is a
            /// separate field with its own node name, so the variants can be read and written
            /// independently; nothing here keeps related variants in step.
            /// </summary>
            public luma_filter_threshold_scale_y_tabClass luma_filter_threshold_scale_y_tab;
            
            public luma_filter_threshold_scale_uv_tabClass luma_filter_threshold_scale_uv_tab;
            
            public luma_filter_offset_y_tabClass luma_filter_offset_y_tab;
            
            public luma_filter_offset_u_tabClass luma_filter_offset_u_tab;
            
            public luma_filter_offset_v_tabClass luma_filter_offset_v_tab;
            
            public chroma_filter_threshold_scale_y_tabClass chroma_filter_threshold_scale_y_tab;
            
            public chroma_filter_threshold_scale_uv_tabClass chroma_filter_threshold_scale_uv_tab;
            
            public chroma_filter_offset_y_tabClass chroma_filter_offset_y_tab;
            
            public chroma_filter_offset_u_tabClass chroma_filter_offset_u_tab;
            
            public chroma_filter_offset_v_tabClass chroma_filter_offset_v_tab;
            
            public luma_dcblend2_weight_scale_tabClass luma_dcblend2_weight_scale_tab;
            
            public chroma_dcblend2_weight_restricted_scale_tabClass chroma_dcblend2_weight_restricted_scale_tab;
            
            /// <summary>
            /// This is the last field that Initialize assigns. Like the rest, it is whatever the
            /// tab constructor made from the Find result, which can be a tab holding no node.
            /// </summary>
            public luma_flat_kernel_blend_weight_scale_tabClass luma_flat_kernel_blend_weight_scale_tab;

            #region Constructors

            /// <summary>
            /// The root node that all scalar properties and tab lookups go through. It stays null
            /// until a non-null parameter arrives, so reading a scalar property before that throws
            /// NullReferenceException at the string indexer.
            /// </summary>
            protected RalnoZa.Parameter m_parameter = null;
            /// <summary>
            /// The null default lets a wrapper be created empty and bound later through the
            /// Parameter setter. A non-null argument is bound at once: the tab wrappers are built
            /// and Modified is subscribed before the constructor returns.
            /// </summary>
            public cnrClass(RalnoZa.Parameter parameter = null)
            {
                // Only the constructor tests for null. Skipping Initialize here is what leaves the
                // fields null instead of throwing on the Find calls.
                if (parameter != null)
                    Initialize(parameter);
            }
            
            #endregion
            
            #region Properties

            /// <summary>
            /// Assigning this rebinds the wrapper: the old node stops feeding Modified and every
            /// tab field is rebuilt from the new node. The setter hands the value straight to
            /// Initialize, which dereferences it. Assigning null therefore throws after the old
            /// subscription has been removed and m_parameter has been set to null.
            /// </summary>
            public RalnoZa.Parameter Parameter
            {
                get { return m_parameter; }
                set { Initialize(value); }
            }
            
            #endregion

            #region Public event

            /// <summary>
            /// Raised with this wrapper as sender when the bound root node raises its own Modified.
            /// Handlers attached to a tab object's Modified belong to that instance, so they must
            /// be attached again after a rebind replaces it.
            /// </summary>
            public event EventHandler Modified;
            
            #endregion

            /// <summary>
            /// Order matters here. Detaching from the previous node first means a rebind leaves a
            /// single subscription, on the new node, so binding twice does not make Modified fire
            /// twice per change. Subscribing last means that if any Find call or tab constructor
            /// throws, the wrapper keeps the new node but relays nothing from it.
            /// </summary>
            private void Initialize(RalnoZa.Parameter parameter)
            {
                // On the first bind m_parameter is still null, so there is nothing to detach.
                if (m_parameter != null)
                    m_parameter.Modified -= HeaderObject_Modified;
                // The new node is stored before any lookup runs, because the Find calls below and
                // every later property read go through m_parameter.
                m_parameter = parameter;
            

                        // Each table is resolved with Find under the exact name of its field and
                        // wrapped in a new tab object. When Find yields null, the tab constructor
                        // skips its own Initialize, so that tab's list field stays null and it
                        // never raises Modified.
                        detect_angle_start_tab = new detect_angle_start_tabClass(m_parameter.Find("detect_angle_start_tab"));
                        detect_angle_end_tab = new detect_angle_end_tabClass(m_parameter.Find("detect_angle_end_tab"));
                        detect_chromaticity_start_tab = new detect_chromaticity_start_tabClass(m_parameter.Find("detect_chromaticity_start_tab"));
                        detect_chromaticity_end_tab = new detect_chromaticity_end_tabClass(m_parameter.Find("detect_chromaticity_end_tab"));
                        detect_luma_start_tab = new detect_luma_start_tabClass(m_parameter.Find("detect_luma_start_tab"));
                        detect_luma_end_tab = new detect_luma_end_tabClass(m_parameter.Find("detect_luma_end_tab"));
                        boundary_weight_tab = new boundary_weight_tabClass(m_parameter.Find("boundary_weight_tab"));
                        transition_ratio_tab = new transition_ratio_tabClass(m_parameter.Find("transition_ratio_tab"));
                        luma_filter_threshold_scale_y_tab = new luma_filter_threshold_scale_y_tabClass(m_parameter.Find("luma_filter_threshold_scale_y_tab"));
                        luma_filter_threshold_scale_uv_tab = new luma_filter_threshold_scale_uv_tabClass(m_parameter.Find("luma_filter_threshold_scale_uv_tab"));
                        luma_filter_offset_y_tab = new luma_filter_offset_y_tabClass(m_parameter.Find("luma_filter_offset_y_tab"));
                        luma_filter_offset_u_tab = new luma_filter_offset_u_tabClass(m_parameter.Find("luma_filter_offset_u_tab"));
                        luma_filter_offset_v_tab = new luma_filter_offset_v_tabClass(m_parameter.Find("luma_filter_offset_v_tab"));
                        chroma_filter_threshold_scale_y_tab = new chroma_filter_threshold_scale_y_tabClass(m_parameter.Find("chroma_filter_threshold_scale_y_tab"));
                        chroma_filter_threshold_scale_uv_tab = new chroma_filter_threshold_scale_uv_tabClass(m_parameter.Find("chroma_filter_threshold_scale_uv_tab"));
                        chroma_filter_offset_y_tab = new chroma_filter_offset_y_tabClass(m_parameter.Find("chroma_filter_offset_y_tab"));
                        chroma_filter_offset_u_tab = new chroma_filter_offset_u_tabClass(m_parameter.Find("chroma_filter_offset_u_tab"));
                        chroma_filter_offset_v_tab = new chroma_filter_offset_v_tabClass(m_parameter.Find("chroma_filter_offset_v_tab"));
                        luma_dcblend2_weight_scale_tab = new luma_dcblend2_weight_scale_tabClass(m_parameter.Find("luma_dcblend2_weight_scale_tab"));
                        chroma_dcblend2_weight_restricted_scale_tab = new chroma_dcblend2_weight_restricted_scale_tabClass(m_parameter.Find("chroma_dcblend2_weight_restricted_scale_tab"));
                        // These string literals are the only link between a field and its node.
                        // The compiler does not check them, so a misspelt name shows up only at
                        // run time, through what Find returns.
                        luma_flat_kernel_blend_weight_scale_tab = new luma_flat_kernel_blend_weight_scale_tabClass(m_parameter.Find("luma_flat_kernel_blend_weight_scale_tab"));

                // This line is reached only after every tab field has been reassigned; an
                // exception in any lookup above leaves the wrapper unsubscribed from the new node.
                m_parameter.Modified += HeaderObject_Modified;
            }

            /// <summary>
            /// Relays the root node's notification. With no subscribers it does nothing.
            /// Subscribers receive this wrapper as sender and a new empty EventArgs, not the node
            /// or the arguments the node sent.
            /// </summary>
            private void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (Modified != null)
                    Modified(this, new EventArgs());
            }

                        /// <summary>
                        /// Each scalar setting comes as a pair: a Parameter property that looks the
                        /// child up by name on every call, and a UInt32 property built on top of
                        /// it. Because nothing is stored, these properties read the new node right
                        /// after a rebind with no extra step.
                        /// </summary>
                        public RalnoZa.Parameter detect_color0_skin_saturation_min_y_minParameter {
                    get {
                        return m_parameter["detect_color0_skin_saturation_min_y_min"];                    }
                }
        
                        /// <summary>
                        /// A read casts the child's Value to UInt32; a write stores a UInt32 into
                        /// Value. Both go through the lookup property above, so each access does a
                        /// fresh name lookup on the current root node.
                        /// </summary>
                        public UInt32 detect_color0_skin_saturation_min_y_min {
                    get {
                        return (UInt32)(detect_color0_skin_saturation_min_y_minParameter.Value);                    }
                    set {
                        detect_color0_skin_saturation_min_y_minParameter.Value = value;                    }
                }
        
                        /// <summary>
                        /// The four skin saturation settings form a two-by-two set: min and max
                        /// bounds, each for y_min and y_max. No order between them is enforced
                        /// here, and each setter writes its value on its own, so a min larger than
                        /// its max is accepted by this code.
                        /// </summary>
                        public RalnoZa.Parameter detect_color0_skin_saturation_max_y_minParameter {
                    get {
                        return m_parameter["detect_color0_skin_saturation_max_y_min"];                    }
                }
        
                        public UInt32 detect_color0_skin_saturation_max_y_min {
                    get {
                        return (UInt32)(detect_color0_skin_saturation_max_y_minParameter.Value);                    }
                    set {
                        detect_color0_skin_saturation_max_y_minParameter.Value = value;                    }
                }
        
                        public RalnoZa.Parameter detect_color0_skin_saturation_min_y_maxParameter {
                    get {
                        return m_parameter["detect_color0_skin_saturation_min_y_max"];                    }
                }
        
                        /// <summary>
                        /// Same pass-through as the other bounds. The value moves unchanged between
                        /// the node and the UInt32 property, with no clamping in this code.
                        /// </summary>
                        public UInt32 detect_color0_skin_saturation_min_y_max {
                    get {
                        return (UInt32)(detect_color0_skin_saturation_min_y_maxParameter.Value);                    }
                    set {
                        detect_color0_skin_saturation_min_y_maxParameter.Value = value;                    }
                }
        
                        public RalnoZa.Parameter detect_color0_skin_saturation_max_y_maxParameter {
                    get {
                        return m_parameter["detect_color0_skin_saturation_max_y_max"];                    }
                }
        
                        /// <summary>
                        /// Completes the set of four bounds. Writing one bound leaves the other
                        /// three untouched.
                        /// </summary>
                        public UInt32 detect_color0_skin_saturation_max_y_max {
                    get {
                        return (UInt32)(detect_color0_skin_saturation_max_y_maxParameter.Value);                    }
                    set {
                        detect_color0_skin_saturation_max_y_maxParameter.Value = value;                    }
                }
        
                        /// <summary>
                        /// A single scalar, separate from the transition_ratio list reached through
                        /// transition_ratio_tab. The two are looked up under different names, and
                        /// this code does not keep them consistent.
                        /// </summary>
                        public RalnoZa.Parameter color0_transition_ratio_externalParameter {
                    get {
                        return m_parameter["color0_transition_ratio_external"];                    }
                }
        
                        public UInt32 color0_transition_ratio_external {
                    get {
                        return (UInt32)(color0_transition_ratio_externalParameter.Value);                    }
                    set {
                        color0_transition_ratio_externalParameter.Value = value;                    }
                }
        
                        /// <summary>
                        /// The four far-modifier settings cover the luma and chroma filters, each
                        /// with a y and a uv value. This code does no range check, so any UInt32
                        /// from 0 to 4294967295 can be written.
                        /// </summary>
                        public RalnoZa.Parameter luma_filter_base_far_modifier_yParameter {
                    get {
                        return m_parameter["luma_filter_base_far_modifier_y"];                    }
                }
        
                        public UInt32 luma_filter_base_far_modifier_y {
                    get {
                        return (UInt32)(luma_filter_base_far_modifier_yParameter.Value);                    }
                    set {
                        luma_filter_base_far_modifier_yParameter.Value = value;                    }
                }
        
                        public RalnoZa.Parameter luma_filter_base_far_modifier_uvParameter {
                    get {
                        return m_parameter["luma_filter_base_far_modifier_uv"];                    }
                }
        
                        public UInt32 luma_filter_base_far_modifier_uv {
                    get {
                        return (UInt32)(luma_filter_base_far_modifier_uvParameter.Value);                    }
                    set {
                        luma_filter_base_far_modifier_uvParameter.Value = value;                    }
                }
        
                        /// <summary>
                        /// Chroma counterpart of the luma far modifier for y. It is a distinct node
                        /// name, so changing one does not change the other here.
                        /// </summary>
                        public RalnoZa.Parameter chroma_filter_base_far_modifier_yParameter {
                    get {
                        return m_parameter["chroma_filter_base_far_modifier_y"];                    }
                }
        
                        public UInt32 chroma_filter_base_far_modifier_y {
                    get {
                        return (UInt32)(chroma_filter_base_far_modifier_yParameter.Value);                    }
                    set {
                        chroma_filter_base_far_modifier_yParameter.Value = value;                    }
                }
        
                        /// <summary>
                        /// The last scalar pair of cnrClass; it follows the same read-cast and
                        /// write-through rules as the pairs above.
                        /// </summary>
                        public RalnoZa.Parameter chroma_filter_base_far_modifier_uvParameter {
                    get {
                        return m_parameter["chroma_filter_base_far_modifier_uv"];                    }
                }
        
                        public UInt32 chroma_filter_base_far_modifier_uv {
                    get {
                        return (UInt32)(chroma_filter_base_far_modifier_uvParameter.Value);                    }
                    set {
                        chroma_filter_base_far_modifier_uvParameter.Value = value;                    }
                }
            /// <summary>
            /// Wraps one table node. It finds the list named detect_angle_start under it, exposes
            /// that list through an indexable element wrapper, reports its length and relays the
            /// table node's Modified. cnrClass creates it from a Find result, so when that result
            /// is null the instance exists but holds no node and its list field is null.
            /// </summary>
            public class detect_angle_start_tabClass {
                
                /// <summary>
                /// Null until Initialize runs, and replaced on each rebind of this tab. An element
                /// wrapper held across a Parameter assignment still points at the old list.
                /// </summary>
                public detect_angle_startClass detect_angle_start;

                #region Constructors

                /// <summary>
                /// The table node. While it is null, Count throws NullReferenceException, because
                /// it indexes this field by name.
                /// </summary>
                protected RalnoZa.Parameter m_parameter = null;
                /// <summary>
                /// Binds immediately when given a node; otherwise the tab waits for the Parameter
                /// setter.
                /// </summary>
                public detect_angle_start_tabClass(RalnoZa.Parameter parameter = null)
                {
                    if (parameter != null)
                        Initialize(parameter);
                }
                
                #endregion
                
                #region Properties

                public RalnoZa.Parameter Parameter
                {
                    get { return m_parameter; }
                    // Rebinding detaches from the old table node before attaching to the new one.
                    // As at the root, a null value is passed through unchecked and throws in
                    // Initialize.
                    set { Initialize(value); }
                }
                
                #endregion

                #region Public event

                public event EventHandler Modified;
                
                #endregion

                /// <summary>
                /// Rebinding follows the same order as cnrClass.Initialize: detach, store, rebuild
                /// the list wrapper, subscribe. The subscription is added last, so a failed Find
                /// leaves the tab unsubscribed.
                /// </summary>
                private void Initialize(RalnoZa.Parameter parameter)
                {
                    if (m_parameter != null)
                        m_parameter.Modified -= HeaderObject_Modified;
                    m_parameter = parameter;
                    

                        // The Find result is passed on without a check. When it is null, the
                        // element wrapper is still created and fails only when indexed, with
                        // NullReferenceException.
                        detect_angle_start = new detect_angle_startClass(m_parameter.Find("detect_angle_start"));
                    m_parameter.Modified += HeaderObject_Modified;
                }
                /// <summary>
                /// Forwards the table node's notification with this tab as sender. It does not call
                /// the root's handler; the root relays only its own node's event.
                /// </summary>
                private void HeaderObject_Modified(object sender, EventArgs e)
                {
                    if (Modified != null)
                        Modified(this, new EventArgs());
                }

                /// <summary>
                /// Looks the list up again through the string indexer instead of using the stored
                /// element wrapper, so it follows the current node on each call. The result is the
                /// list's Count cast to UInt32; for example, a list of 16 entries gives 16.
                /// </summary>
                public UInt32  detect_angle_startCount {
                    get {
                        return  (UInt32)(m_parameter["detect_angle_start"].Count);
                    }
                }

  
            
            
            /// <summary>
            /// A thin view over a list node: the integer indexer maps a position to that child's
            /// Value as a UInt32 and does no bounds check of its own, so out-of-range behaviour is
            /// whatever the node's indexer does. Example: detect_angle_start[3] = 40 stores 40 into
            /// Value of child 3, and reading [3] casts that Value back to UInt32.
            /// </summary>
            public class detect_angle_startClass
            {
                /// <summary>
                /// Set only in the constructor. There is no setter, so a different list means a new
                /// instance, which the owning tab creates on Initialize.
                /// </summary>
                protected RalnoZa.Parameter m_parameter;
                public detect_angle_startClass(RalnoZa.Parameter parameter)
                {
                    m_parameter = parameter;
                }
                public UInt32 this[int index]
                {
                    get { return (UInt32)(m_parameter[index].Value); }
                    set { m_parameter[index].Value = value; }
                }
                
                /// <summary>
                /// Read-only, unlike the Parameter property on the tab classes, which rebinds; it
                /// exposes the raw list node this view reads and writes.
                /// </summary>
                public RalnoZa.Parameter Parameter
                {
                    get { return m_parameter; }
                }
            }
                    }

            /// <summary>
            /// Same shape as the start table, but bound to detect_angle_end. The start and end
            /// lists are independent nodes; nothing here keeps their lengths equal or ties entry i
            /// of one to entry i of the other.
            /// </summary>
            public class detect_angle_end_tabClass {
                
                public detect_angle_endClass detect_angle_end;

                #region Constructors

                protected RalnoZa.Parameter m_parameter = null;
                public detect_angle_end_tabClass(RalnoZa.Parameter parameter = null)
                {
                    if (parameter != null)
                        Initialize(parameter);
                }
                
                #endregion
                
                #region Properties

                public RalnoZa.Parameter Parameter
                {
                    get { return m_parameter; }
                    set { Initialize(value); }
                }
                
                #endregion

                #region Public event

                public event EventHandler Modified;
                
                #endregion

                private void Initialize(RalnoZa.Parameter parameter)
                {
                    if (m_parameter != null)
                        m_parameter.Modified -= HeaderObject_Modified;
                    m_parameter = parameter;
                    

                        // A separate Find from the start table's lookup. The two tab objects share
                        // nothing except the root they were found under.
                        detect_angle_end = new detect_angle_endClass(m_parameter.Find("detect_angle_end"));
                    m_parameter.Modified += HeaderObject_Modified;
                }
                private void HeaderObject_Modified(object sender, EventArgs e)
                {
                    if (Modified != null)
                        Modified(this, new EventArgs());
                }

                /// <summary>
                /// Counts the end list only. Comparing it with detect_angle_startCount is the
                /// caller's job if the two must match.
                /// </summary>
                public UInt32  detect_angle_endCount {
                    get {
                        return  (UInt32)(m_parameter["detect_angle_end"].Count);
                    }
                }

  
                    
            
            
            /// <summary>
            /// Index writes go straight to the child's Value. Example: detect_angle_end[0] = 90
            /// changes the first entry of the end list and leaves the start list as it was.
            /// </summary>
            public class detect_angle_endClass
            {
                protected RalnoZa.Parameter m_parameter;
                public detect_angle_endClass(RalnoZa.Parameter parameter)
                {
                    m_parameter = parameter;
                }
                public UInt32 this[int index]
                {
                    get { return (UInt32)(m_parameter[index].Value); }
                    set { m_parameter[index].Value = value; }
                }
                
                public RalnoZa.Parameter Parameter
                {
                    get { return m_parameter; }
                }
            }
                    }

            /// <summary>
            /// Wraps the detect_chromaticity_start table. Construction, rebinding and event relay
            /// work as in the angle tables; only the list name differs.
            /// </summary>
            public class detect_chromaticity_start_tabClass {
                
                public detect_chromaticity_startClass detect_chromaticity_start;

                #region Constructors

                protected RalnoZa.Parameter m_parameter = null;
                public detect_chromaticity_start_tabClass(RalnoZa.Parameter parameter = null)
                {
                    if (parameter != null)
                        Initialize(parameter);
                }
                
                #endregion
                
                #region Properties

                public RalnoZa.Parameter Parameter
                {
                    get { return m_parameter; }
                    set { Initialize(value); }
                }
                
                #endregion

                #region Public event

                public event EventHandler Modified;
                
                #endregion

                private void Initialize(RalnoZa.Parameter parameter)
                {
                    if (m_parameter != null)
                        m_parameter.Modified -= HeaderObject_Modified;
                    m_parameter = parameter;
                    

                        // When the table node has no child of this name and Find yields null, the
                        // element wrapper is still created and throws only on its first index
                        // access.
                        detect_chromaticity_start = new detect_chromaticity_startClass(m_parameter.Find("detect_chromaticity_start"));
                    m_parameter.Modified += HeaderObject_Modified;
                }
                private void HeaderObject_Modified(object sender, EventArgs e)
                {
                    if (Modified != null)
                        Modified(this, new EventArgs());
                }

                /// <summary>
                /// Goes through the string indexer, so with no table node bound (a tab built from a
                /// null Find result) this throws NullReferenceException.
                /// </summary>
                public UInt32  detect_chromaticity_startCount {
                    get {
                        return  (UInt32)(m_parameter["detect_chromaticity_start"].Count);
                    }
                }

  
                    
            
            
            /// <summary>
            /// The indexer's cast runs on each read. A write followed by a read returns the written
            /// value through the same child node, provided the node's Value getter returns what was
            /// set.
            /// </summary>
            public class detect_chromaticity_startClass
            {
                protected RalnoZa.Parameter m_parameter;
                public detect_chromaticity_startClass(RalnoZa.Parameter parameter)
                {
                    m_parameter = parameter;
                }
                public UInt32 this[int index]
                {
                    get { return (UInt32)(m_parameter[index].Value); }
                    set { m_parameter[index].Value = value; }
                }
                
                public RalnoZa.Parameter Parameter
                {
                    get { return m_parameter; }
                }
            }
                    }

            /// <summary>
            /// Wraps the detect_chromaticity_end table, the end-side partner of the start table
            /// above. As with the angle tables, the two lists are managed independently.
            /// </summary>
            public class detect_chromaticity_end_tabClass {
                
                public detect_chromaticity_endClass detect_chromaticity_end;

                #region Constructors

                protected RalnoZa.Parameter m_parameter = null;
                public detect_chromaticity_end_tabClass(RalnoZa.Parameter parameter = null)
                {
                    if (parameter != null)
                        Initialize(parameter);
                }
                
                #endregion
                
                #region Properties

                public RalnoZa.Parameter Parameter
                {
                    get { return m_parameter; }
                    set { Initialize(value); }
                }
                
                #endregion

                #region Public event

                public event EventHandler Modified;
                
                #endregion

                /// <summary>
                /// Reassigning the tab several times still leaves one subscription, on the current
                /// table node, because each call first removes the handler from the previous one.
                /// </summary>
                private void Initialize(RalnoZa.Parameter parameter)
                {
                    if (m_parameter != null)
                        m_parameter.Modified -= HeaderObject_Modified;
                    m_parameter = parameter;
                    

                        detect_chromaticity_end = new detect_chromaticity_endClass(m_parameter.Find("detect_chromaticity_end"));
                    m_parameter.Modified += HeaderObject_Modified;
                }
                /// <summary>
                /// With no subscribers, notifications from the table node are dropped here.
                /// </summary>
                private void HeaderObject_Modified(object sender, EventArgs e)
                {
                    if (Modified != null)
                        Modified(this, new EventArgs());
                }

                /// <summary>
                /// Reports the length of the end list. Nothing ties it to the start list's length.
                /// </summary>
                public UInt32  detect_chromaticity_endCount {
                    get {
                        return  (UInt32)(m_parameter["detect_chromaticity_end"].Count);
                    }
                }

  
                    
            
            
            /// <summary>
            /// Positions are plain ints and are passed through as given, including negative ones;
            /// the list node decides what they mean.
            /// </summary>
            public class detect_chromaticity_endClass
            {
                protected RalnoZa.Parameter m_parameter;
                public detect_chromaticity_endClass(RalnoZa.Parameter parameter)
                {
                    m_parameter = parameter;
                }
                public UInt32 this[int index]
                {
                    get { return (UInt32)(m_parameter[index].Value); }
                    set { m_parameter[index].Value = value; }
                }
                
                public RalnoZa.Parameter Parameter
                {
                    get { return m_parameter; }
                }
            }
                    }

            /// <summary>
            /// Wraps the detect_luma_start table. Its list field is rebuilt from Find whenever
            /// Parameter is assigned.
            /// </summary>
            public class detect_luma_start_tabClass {
                
                public detect_luma_startClass detect_luma_start;

                #region Constructors

                protected RalnoZa.Parameter m_parameter = null;
                public detect_luma_start_tabClass(RalnoZa.Parameter parameter = null)
                {
                    if (parameter != null)
                        Initialize(parameter);
                }
                
                #endregion
                
                #region Properties

                public RalnoZa.Parameter Parameter
                {
                    get { return m_parameter; }
                    set { Initialize(value); }
                }
                
                #endregion

                #region Public event

                public event EventHandler Modified;
                
                #endregion

                private void Initialize(RalnoZa.Parameter parameter)
                {
                    if (m_parameter != null)
                        m_parameter.Modified -= HeaderObject_Modified;
                    m_parameter = parameter;
                    

                        // Only the element wrapper is rebuilt here; the tab object itself stays
                        // the same, so handlers on this tab's Modified survive a rebind of this
                        // tab, though not a rebind of cnrClass.
                        detect_luma_start = new detect_luma_startClass(m_parameter.Find("detect_luma_start"));
                    m_parameter.Modified += HeaderObject_Modified;
                }
                private void HeaderObject_Modified(object sender, EventArgs e)
                {
                    if (Modified != null)
                        Modified(this, new EventArgs());
                }

                /// <summary>
                /// A fresh lookup on every call, so the value can change after the list node
                /// changes size.
                /// </summary>
                public UInt32  detect_luma_startCount {
                    get {
                        return  (UInt32)(m_parameter["detect_luma_start"].Count);
                    }
                }

  
                    
            
            
            /// <summary>
            /// Example: detect_luma_start[1] = 16 writes 16 into the second child; a later read
            /// returns that Value cast to UInt32.
            /// </summary>
            public class detect_luma_startClass
            {
                protected RalnoZa.Parameter m_parameter;
                public detect_luma_startClass(RalnoZa.Parameter parameter)
                {
                    m_parameter = parameter;
                }
                public UInt32 this[int index]
                {
                    get { return (UInt32)(m_parameter[index].Value); }
                    set { m_parameter[index].Value = value; }
                }
                
                public RalnoZa.Parameter Parameter
                {
                    get { return m_parameter; }
                }
            }
                    }

            /// <summary>
            /// Wraps the detect_luma_end table, the end-side partner of the luma start table.
            /// </summary>
            public class detect_luma_end_tabClass {
                
                public detect_luma_endClass detect_luma_end;

                #region Constructors

                protected RalnoZa.Parameter m_parameter = null;
                public detect_luma_end_tabClass(RalnoZa.Parameter parameter = null)
                {
                    if (parameter != null)
                        Initialize(parameter);
                }
                
                #endregion
                
                #region Properties

                public RalnoZa.Parameter Parameter
                {
                    get { return m_parameter; }
                    set { Initialize(value); }
                }
                
                #endregion

                #region Public event

                public event EventHandler Modified;
                
                #endregion

                /// <summary>
                /// Same detach, store, rebuild, subscribe sequence as the other tabs. An exception
                /// from Find leaves m_parameter set but no handler attached.
                /// </summary>
                private void Initialize(RalnoZa.Parameter parameter)
                {
                    if (m_parameter != null)
                        m_parameter.Modified -= HeaderObject_Modified;
                    m_parameter = parameter;
                    

                        detect_luma_end = new detect_luma_endClass(m_parameter.Find("detect_luma_end"));
                    m_parameter.Modified += HeaderObject_Modified;
                }
                private void HeaderObject_Modified(object sender, EventArgs e)
                {
                    if (Modified != null)
                        Modified(this, new EventArgs());
                }

                public UInt32  detect_luma_endCount {
                    get {
                        // The cast turns the library's Count into a UInt32 for callers that loop
                        // with unsigned indexes; the indexer itself still takes an int.
                        return  (UInt32)(m_parameter["detect_luma_end"].Count);
                    }
                }

  
                    
            
            
            /// <summary>
            /// Reads and writes touch only the addressed child; other entries in the list are left
            /// as they are.
            /// </summary>
            public class detect_luma_endClass
            {
                protected RalnoZa.Parameter m_parameter;
                public detect_luma_endClass(RalnoZa.Parameter parameter)
                {
                    m_parameter = parameter;
                }
                public UInt32 this[int index]
                {
                    get { return (UInt32)(m_parameter[index].Value); }
                    set { m_parameter[index].Value = value; }
                }
                
                public RalnoZa.Parameter Parameter
                {
                    get { return m_parameter; }
                }
            }
                    }

            /// <summary>
            /// Wraps the boundary_weight table. The table sits beside the scalar settings of
            /// cnrClass but is reached only through this tab.
            /// </summary>
            public class boundary_weight_tabClass {
                
                public boundary_weightClass boundary_weight;

                #region Constructors

                protected RalnoZa.Parameter m_parameter = null;
                public boundary_weight_tabClass(RalnoZa.Parameter parameter = null)
                {
                    if (parameter != null)
                        Initialize(parameter);
                }
                
                #endregion
                
                #region Properties

                public RalnoZa.Parameter Parameter
                {
                    get { return m_parameter; }
                    set { Initialize(value); }
                }
                
                #endregion

                #region Public event

                public event EventHandler Modified;
                
                #endregion

                private void Initialize(RalnoZa.Parameter parameter)
                {
                    if (m_parameter != null)
                        m_parameter.Modified -= HeaderObject_Modified;
                    m_parameter = parameter;
                    

                        // The list is looked up once per bind. Later reads through boundary_weight
                        // use that stored node, while boundary_weightCount looks the name up
                        // again.
                        boundary_weight = new boundary_weightClass(m_parameter.Find("boundary_weight"));
                    m_parameter.Modified += HeaderObject_Modified;
                }
                private void HeaderObject_Modified(object sender, EventArgs e)
                {
                    if (Modified != null)
                        Modified(this, new EventArgs());
                }

                /// <summary>
                /// Example: a boundary_weight list holding 8 entries makes this return 8.
                /// </summary>
                public UInt32  boundary_weightCount {
                    get {
                        return  (UInt32)(m_parameter["boundary_weight"].Count);
                    }
                }

  
                    
            
            
            /// <summary>
            /// Example: boundary_weight[0] = 255 stores 255 into Value of child 0. This code does
            /// no clamping, so any UInt32 is passed on.
            /// </summary>
            public class boundary_weightClass
            {
                protected RalnoZa.Parameter m_parameter;
                public boundary_weightClass(RalnoZa.Parameter parameter)
                {
                    m_parameter = parameter;
                }
                public UInt32 this[int index]
                {
                    get { return (UInt32)(m_parameter[index].Value); }
                    set { m_parameter[index].Value = value; }
                }
                
                public RalnoZa.Parameter Parameter
                {
                    get { return m_parameter; }
                }
            }
                    }

            /// <summary>
            /// Wraps the transition_ratio table. It is separate from the
            /// color0_transition_ratio_external scalar on cnrClass, which lives under another name.
            /// </summary>
            public class transition_ratio_tabClass {
                
                public transition_ratioClass transition_ratio;

                #region Constructors

                protected RalnoZa.Parameter m_parameter = null;
                public transition_ratio_tabClass(RalnoZa.Parameter parameter = null)
                {
                    if (parameter != null)
                        Initialize(parameter);
                }
                
                #endregion
                
                #region Properties

                public RalnoZa.Parameter Parameter
                {
                    get { return m_parameter; }
                    set { Initialize(value); }
                }
                
                #endregion

                #region Public event

                public event EventHandler Modified;
                
                #endregion

                private void Initialize(RalnoZa.Parameter parameter)
                {
                    if (m_parameter != null)
                        m_parameter.Modified -= HeaderObject_Modified;
                    m_parameter = parameter;
                    

                        // As in the other tabs, the name passed to Find must match the child node
                        // exactly; a mismatch gives a wrapper that fails on first use rather than
                        // here.
                        transition_ratio = new transition_ratioClass(m_parameter.Find("transition_ratio"));
                    m_parameter.Modified += HeaderObject_Modified;
                }
                private void HeaderObject_Modified(object sender, EventArgs e)
                {
                    if (Modified != null)
                        Modified(this, new EventArgs());
                }

                /// <summary>
                /// Reads the list's size through the table node, so it still works after the
                /// element wrapper has been replaced by a rebind.
                /// </summary>
                public UInt32  transition_ratioCount {
                    get {
                        return  (UInt32)(m_parameter["transition_ratio"].Count);
                    }
                }

  
                    
            
            
            /// <summary>
            /// A view over the transition_ratio list; holding on to it keeps access to that node
            /// even after the owning tab rebinds to another one.
            /// </summary>
            public class transition_ratioClass
            {
                protected RalnoZa.Parameter m_parameter;
                public transition_ratioClass(RalnoZa.Parameter parameter)
                {
                    m_parameter = parameter;
                }
                public UInt32 this[int index]
                {
                    get { return (UInt32)(m_parameter[index].Value); }
                    set { m_parameter[index].Value = value; }
                }
                
                public RalnoZa.Parameter Parameter
                {
                    get { return m_parameter; }
                }
            }
                    }

            /// <summary>
            /// Wraps the luma_filter_threshold_scale_y table, the y member of the luma
            /// threshold-scale pair.
            /// </summary>
            public class luma_filter_threshold_scale_y_tabClass {
                
                public luma_filter_threshold_scale_yClass luma_filter_threshold_scale_y;

                #region Constructors

                protected RalnoZa.Parameter m_parameter = null;
                public luma_filter_threshold_scale_y_tabClass(RalnoZa.Parameter parameter = null)
                {
                    if (parameter != null)
                        Initialize(parameter);
                }
                
                #endregion
                
                #region Properties

                public RalnoZa.Parameter Parameter
                {
                    get { return m_parameter; }
                    set { Initialize(value); }
                }
                
                #endregion

                #region Public event

                public event EventHandler Modified;
                
                #endregion

                private void Initialize(RalnoZa.Parameter parameter)
                {
                    if (m_parameter != null)
                        m_parameter.Modified -= HeaderObject_Modified;
                    m_parameter = parameter;
                    

                        // Resolved under the y name only; the uv table below has its own tab
                        // object and its own node.
                        luma_filter_threshold_scale_y = new luma_filter_threshold_scale_yClass(m_parameter.Find("luma_filter_threshold_scale_y"));
                    m_parameter.Modified += HeaderObject_Modified;
                }
                private void HeaderObject_Modified(object sender, EventArgs e)
                {
                    if (Modified != null)
                        Modified(this, new EventArgs());
                }

                /// <summary>
                /// Counts only the y list; the uv list's length is reported by its own tab.
                /// </summary>
                public UInt32  luma_filter_threshold_scale_yCount {
                    get {
                        return  (UInt32)(m_parameter["luma_filter_threshold_scale_y"].Count);
                    }
                }

  
                    
            
            
            /// <summary>
            /// Index access maps straight onto the y list's children, with the UInt32 cast on read.
            /// </summary>
            public class luma_filter_threshold_scale_yClass
            {
                protected RalnoZa.Parameter m_parameter;
                public luma_filter_threshold_scale_yClass(RalnoZa.Parameter parameter)
                {
                    m_parameter = parameter;
                }
                public UInt32 this[int index]
                {
                    get { return (UInt32)(m_parameter[index].Value); }
                    set { m_parameter[index].Value = value; }
                }
                
                public RalnoZa.Parameter Parameter
                {
                    get { return m_parameter; }
                }
            }
                    }

            /// <summary>
            /// Wraps the luma_filter_threshold_scale_uv table, the uv member of the luma
            /// threshold-scale pair.
            /// </summary>
            public class luma_filter_threshold_scale_uv_tabClass {
                
                public luma_filter_threshold_scale_uvClass luma_filter_threshold_scale_uv;

                #region Constructors

                protected RalnoZa.Parameter m_parameter = null;
                public luma_filter_threshold_scale_uv_tabClass(RalnoZa.Parameter parameter = null)
                {
                    if (parameter != null)
                        Initialize(parameter);
                }
                
                #endregion
                
                #region Properties

                public RalnoZa.Parameter Parameter
                {
                    get { return m_parameter; }
                    set { Initialize(value); }
                }
                
                #endregion

                #region Public event

                public event EventHandler Modified;
                
                #endregion

                /// <summary>
                /// Rebinding this tab does not touch the y table's tab; cnrClass.Initialize is the
                /// only code here that rebuilds them together.
                /// </summary>
                private void Initialize(RalnoZa.Parameter parameter)
                {
                    if (m_parameter != null)
                        m_parameter.Modified -= HeaderObject_Modified;
                    m_parameter = parameter;
                    

                        luma_filter_threshold_scale_uv = new luma_filter_threshold_scale_uvClass(m_parameter.Find("luma_filter_threshold_scale_uv"));
                    m_parameter.Modified += HeaderObject_Modified;
                }
                private void HeaderObject_Modified(object sender, EventArgs e)
                {
                    if (Modified != null)
                        Modified(this, new EventArgs());
                }

                /// <summary>
                /// A fresh name lookup on each read, cast to UInt32 like the other Count
                /// properties.
                /// </summary>
                public UInt32  luma_filter_threshold_scale_uvCount {
                    get {
                        return  (UInt32)(m_parameter["luma_filter_threshold_scale_uv"].Count);
                    }
                }

  
                    
            
            
            /// <summary>
            /// Example: luma_filter_threshold_scale_uv[2] = 12 stores 12 into the third child of
            /// the uv list.
            /// </summary>
            public class luma_filter_threshold_scale_uvClass
            {
                protected RalnoZa.Parameter m_parameter;
                public luma_filter_threshold_scale_uvClass(RalnoZa.Parameter parameter)
                {
                    m_parameter = parameter;
                }
                public UInt32 this[int index]
                {
                    get { return (UInt32)(m_parameter[index].Value); }
                    set { m_parameter[index].Value = value; }
                }
                
                public RalnoZa.Parameter Parameter
                {
                    get { return m_parameter; }
                }
            }
                    }

            public partial class luma_filter_offset_y_tabClass {
                
                /// <summary>
                /// Holds the indexable view of the luma_filter_offset_y list. cnrClass builds this
                /// tab from the node Find returns for luma_filter_offset_y_tab. The field has no
                /// initializer, so it reads null until assigned.
                /// </summary>
                public luma_filter_offset_yClass luma_filter_offset_y;
                /// <summary>
                /// The table node for this tab. It has no explicit null initializer, but as a
                /// reference field it still starts null.
                /// </summary>
                protected RalnoZa.Parameter m_parameter;
            }
        }}
}
