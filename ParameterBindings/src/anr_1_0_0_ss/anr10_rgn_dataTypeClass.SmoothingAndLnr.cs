/*
 * Exposes a tree of RalnoZa.Parameter nodes as typed C# members for luma smoothing, chroma
 * smoothing and lnr settings. Each scalar setting is a pair of properties. The first, named with a
 * Parameter suffix, looks up a named child of the wrapped node on every access. The second is a
 * uint property whose getter casts that child's Value and whose setter writes back to it, so the
 * wrappers cache no setting values. The wrappers that have an Initialize method subscribe to their
 * node's Modified event and raise it again as their own Modified, with themselves as sender.
 * lnrClass builds one table wrapper per lookup table, and each table wrapper builds an element
 * wrapper with an int indexer and reports a Count read from the node.
 */
namespace anr_1_0_0_ss {
    public partial class anr10_rgn_dataTypeClass {
        public partial class luma_smoothing_treatmentClass {
            /// <summary>
            /// The child is looked up by name on each call and never cached, so a change to
            /// m_parameter is seen by the next access without any other step.
            /// </summary>
            public RalnoZa.Parameter edge_smoothing_agreement_numberParameter { get { return m_parameter["edge_smoothing_agreement_number"]; } }
            /// <summary>
            /// The getter casts the child's Value to uint, and the setter assigns a uint to that
            /// same child. Nothing is kept in this wrapper, so a value set here is what the next
            /// read of the node returns.
            /// </summary>
            public uint edge_smoothing_agreement_number { get { return (uint)edge_smoothing_agreement_numberParameter.Value; } set { edge_smoothing_agreement_numberParameter.Value = value; } }
            public RalnoZa.Parameter transition_smoothing_filter_sizeParameter { get { return m_parameter["transition_smoothing_filter_size"]; } }
            public uint transition_smoothing_filter_size { get { return (uint)transition_smoothing_filter_sizeParameter.Value; } set { transition_smoothing_filter_sizeParameter.Value = value; } }
            public RalnoZa.Parameter transition_isotropic_neighbours_binarization_minflatvalParameter { get { return m_parameter["transition_isotropic_neighbours_binarization_minflatval"]; } }
            public uint transition_isotropic_neighbours_binarization_minflatval { get { return (uint)transition_isotropic_neighbours_binarization_minflatvalParameter.Value; } set { transition_isotropic_neighbours_binarization_minflatvalParameter.Value = value; } }
            public RalnoZa.Parameter transition_isotropic_neighbours_binarization_minedgevalParameter { get { return m_parameter["transition_isotropic_neighbours_binarization_minedgeval"]; } }
            public uint transition_isotropic_neighbours_binarization_minedgeval { get { return (uint)transition_isotropic_neighbours_binarization_minedgevalParameter.Value; } set { transition_isotropic_neighbours_binarization_minedgevalParameter.Value = value; } }
            public RalnoZa.Parameter transition_isotropic_neighbours_binarization_maxedgevalParameter { get { return m_parameter["transition_isotropic_neighbours_binarization_maxedgeval"]; } }
            public uint transition_isotropic_neighbours_binarization_maxedgeval { get { return (uint)transition_isotropic_neighbours_binarization_maxedgevalParameter.Value; } set { transition_isotropic_neighbours_binarization_maxedgevalParameter.Value = value; } }
            public RalnoZa.Parameter transition_isotropic_neighbours_agreement_sensitivityParameter { get { return m_parameter["transition_isotropic_neighbours_agreement_sensitivity"]; } }
            public uint transition_isotropic_neighbours_agreement_sensitivity { get { return (uint)transition_isotropic_neighbours_agreement_sensitivityParameter.Value; } set { transition_isotropic_neighbours_agreement_sensitivityParameter.Value = value; } }
            public RalnoZa.Parameter transition_isotropic_neighbours_agreement_flat_vs_votersParameter { get { return m_parameter["transition_isotropic_neighbours_agreement_flat_vs_voters"]; } }
            public uint transition_isotropic_neighbours_agreement_flat_vs_voters { get { return (uint)transition_isotropic_neighbours_agreement_flat_vs_votersParameter.Value; } set { transition_isotropic_neighbours_agreement_flat_vs_votersParameter.Value = value; } }
            public RalnoZa.Parameter flat_isotropic_3x3_neighbours_binarization_minflatvalParameter { get { return m_parameter["flat_isotropic_3x3_neighbours_binarization_minflatval"]; } }
            public uint flat_isotropic_3x3_neighbours_binarization_minflatval { get { return (uint)flat_isotropic_3x3_neighbours_binarization_minflatvalParameter.Value; } set { flat_isotropic_3x3_neighbours_binarization_minflatvalParameter.Value = value; } }
            public RalnoZa.Parameter flat_isotropic_3x3_neighbours_agreement_sensitivityParameter { get { return m_parameter["flat_isotropic_3x3_neighbours_agreement_sensitivity"]; } }
            public uint flat_isotropic_3x3_neighbours_agreement_sensitivity { get { return (uint)flat_isotropic_3x3_neighbours_agreement_sensitivityParameter.Value; } set { flat_isotropic_3x3_neighbours_agreement_sensitivityParameter.Value = value; } }
            public RalnoZa.Parameter flat_isotropic_5x5_neighbours_agreement_sensitivityParameter { get { return m_parameter["flat_isotropic_5x5_neighbours_agreement_sensitivity"]; } }
            public uint flat_isotropic_5x5_neighbours_agreement_sensitivity { get { return (uint)flat_isotropic_5x5_neighbours_agreement_sensitivityParameter.Value; } set { flat_isotropic_5x5_neighbours_agreement_sensitivityParameter.Value = value; } }
            /// <summary>
            /// Like the other settings, this one is written as given, with no range check in the
            /// wrapper.
            /// </summary>
            public RalnoZa.Parameter smoothing_kernel_3x3_shiftParameter { get { return m_parameter["smoothing_kernel_3x3_shift"]; } }
            public uint smoothing_kernel_3x3_shift { get { return (uint)smoothing_kernel_3x3_shiftParameter.Value; } set { smoothing_kernel_3x3_shiftParameter.Value = value; } }
            public RalnoZa.Parameter smoothing_kernel_5x5_horver_shiftParameter { get { return m_parameter["smoothing_kernel_5x5_horver_shift"]; } }
            public uint smoothing_kernel_5x5_horver_shift { get { return (uint)smoothing_kernel_5x5_horver_shiftParameter.Value; } set { smoothing_kernel_5x5_horver_shiftParameter.Value = value; } }
        }
        /// <summary>
        /// Binds to one node and exposes its chroma smoothing settings. The wrapper can be rebound
        /// to another node through Parameter, and changes on the bound node are relayed through its
        /// own Modified event.
        /// </summary>
        public class chroma_smoothing_treatmentClass {
            /// <summary>
            /// Stays null until Initialize runs, and every setting property below dereferences it.
            /// </summary>
            protected RalnoZa.Parameter m_parameter;
            /// <summary>
            /// With the default null argument, nothing is bound and no event is hooked, so
            /// Parameter must be assigned before any setting is read or written.
            /// </summary>
            public chroma_smoothing_treatmentClass(RalnoZa.Parameter parameter = null) {
                m_parameter = null;
                if (parameter != null) {
                    Initialize(parameter);
                }
            }
            /// <summary>
            /// Assigning this property rebinds the wrapper through Initialize. The value must not
            /// be null, because Initialize subscribes to the new node right after storing it.
            /// </summary>
            public RalnoZa.Parameter Parameter { get { return m_parameter; } set { Initialize(value); } }
            /// <summary>
            /// Raised with this wrapper as sender each time the bound node raises Modified.
            /// </summary>
            public event System.EventHandler Modified;
            private void Initialize(RalnoZa.Parameter parameter) {
                // This check is skipped on the first bind, when there is no earlier node to detach
                // from.
                if (m_parameter != null) {
                    // A new delegate instance still removes the earlier subscription, because C#
                    // delegates compare equal when their target and method match. Without this
                    // step, the old node would keep raising this wrapper's Modified after a
                    // rebind.
                    m_parameter.Modified -= new System.EventHandler(HeaderObject_Modified);
                }
                m_parameter = parameter;
                // Rebinding to the same node first unsubscribes and then subscribes again, so the
                // handler is attached only once, not twice. For example, if Parameter is set to A
                // and then to B, changes on A stop raising Modified and changes on B start raising
                // it.
                m_parameter.Modified += new System.EventHandler(HeaderObject_Modified);
            }
            /// <summary>
            /// Relays the node's event. The sender is replaced by this wrapper and a fresh
            /// EventArgs is passed, so listeners never receive the node or its original arguments.
            /// </summary>
            private void HeaderObject_Modified(object sender, System.EventArgs e) {
                // With no subscribers the event is null, and nothing is raised.
                if (Modified != null) {
                    Modified(this, new System.EventArgs());
                }
            }
            /// <summary>
            /// These names are resolved against this wrapper's own m_parameter. Names that are also
            /// used in luma_smoothing_treatmentClass therefore share a value only when both
            /// wrappers are bound to the same node.
            /// </summary>
            public RalnoZa.Parameter edge_smoothing_binarization_minflatvalParameter { get { return m_parameter["edge_smoothing_binarization_minflatval"]; } }
            public uint edge_smoothing_binarization_minflatval { get { return (uint)edge_smoothing_binarization_minflatvalParameter.Value; } set { edge_smoothing_binarization_minflatvalParameter.Value = value; } }
            public RalnoZa.Parameter edge_smoothing_binarization_maxedgevalParameter { get { return m_parameter["edge_smoothing_binarization_maxedgeval"]; } }
            public uint edge_smoothing_binarization_maxedgeval { get { return (uint)edge_smoothing_binarization_maxedgevalParameter.Value; } set { edge_smoothing_binarization_maxedgevalParameter.Value = value; } }
            public RalnoZa.Parameter edge_smoothing_agreement_numberParameter { get { return m_parameter["edge_smoothing_agreement_number"]; } }
            public uint edge_smoothing_agreement_number { get { return (uint)edge_smoothing_agreement_numberParameter.Value; } set { edge_smoothing_agreement_numberParameter.Value = value; } }
            public RalnoZa.Parameter transition_isotropic_neighbours_binarization_minflatvalParameter { get { return m_parameter["transition_isotropic_neighbours_binarization_minflatval"]; } }
            public uint transition_isotropic_neighbours_binarization_minflatval { get { return (uint)transition_isotropic_neighbours_binarization_minflatvalParameter.Value; } set { transition_isotropic_neighbours_binarization_minflatvalParameter.Value = value; } }
            public RalnoZa.Parameter transition_isotropic_neighbours_binarization_minedgevalParameter { get { return m_parameter["transition_isotropic_neighbours_binarization_minedgeval"]; } }
            public uint transition_isotropic_neighbours_binarization_minedgeval { get { return (uint)transition_isotropic_neighbours_binarization_minedgevalParameter.Value; } set { transition_isotropic_neighbours_binarization_minedgevalParameter.Value = value; } }
            public RalnoZa.Parameter transition_isotropic_neighbours_binarization_maxedgevalParameter { get { return m_parameter["transition_isotropic_neighbours_binarization_maxedgeval"]; } }
            public uint transition_isotropic_neighbours_binarization_maxedgeval { get { return (uint)transition_isotropic_neighbours_binarization_maxedgevalParameter.Value; } set { transition_isotropic_neighbours_binarization_maxedgevalParameter.Value = value; } }
            public RalnoZa.Parameter transition_isotropic_neighbours_agreement_sensitivityParameter { get { return m_parameter["transition_isotropic_neighbours_agreement_sensitivity"]; } }
            public uint transition_isotropic_neighbours_agreement_sensitivity { get { return (uint)transition_isotropic_neighbours_agreement_sensitivityParameter.Value; } set { transition_isotropic_neighbours_agreement_sensitivityParameter.Value = value; } }
            public RalnoZa.Parameter transition_isotropic_neighbours_agreement_flat_vs_votersParameter { get { return m_parameter["transition_isotropic_neighbours_agreement_flat_vs_voters"]; } }
            public uint transition_isotropic_neighbours_agreement_flat_vs_voters { get { return (uint)transition_isotropic_neighbours_agreement_flat_vs_votersParameter.Value; } set { transition_isotropic_neighbours_agreement_flat_vs_votersParameter.Value = value; } }
            public RalnoZa.Parameter flat_isotropic_3x3_neighbours_binarization_minflatvalParameter { get { return m_parameter["flat_isotropic_3x3_neighbours_binarization_minflatval"]; } }
            public uint flat_isotropic_3x3_neighbours_binarization_minflatval { get { return (uint)flat_isotropic_3x3_neighbours_binarization_minflatvalParameter.Value; } set { flat_isotropic_3x3_neighbours_binarization_minflatvalParameter.Value = value; } }
            public RalnoZa.Parameter flat_isotropic_3x3_neighbours_agreement_sensitivityParameter { get { return m_parameter["flat_isotropic_3x3_neighbours_agreement_sensitivity"]; } }
            public uint flat_isotropic_3x3_neighbours_agreement_sensitivity { get { return (uint)flat_isotropic_3x3_neighbours_agreement_sensitivityParameter.Value; } set { flat_isotropic_3x3_neighbours_agreement_sensitivityParameter.Value = value; } }
            /// <summary>
            /// This class exposes 1x1 and 3x3 kernel shifts. Unlike luma_smoothing_treatmentClass,
            /// it has no 5x5 horver shift and no 5x5 agreement sensitivity.
            /// </summary>
            public RalnoZa.Parameter smoothing_kernel_1x1_shiftParameter { get { return m_parameter["smoothing_kernel_1x1_shift"]; } }
            public uint smoothing_kernel_1x1_shift { get { return (uint)smoothing_kernel_1x1_shiftParameter.Value; } set { smoothing_kernel_1x1_shiftParameter.Value = value; } }
            public RalnoZa.Parameter smoothing_kernel_3x3_shiftParameter { get { return m_parameter["smoothing_kernel_3x3_shift"]; } }
            public uint smoothing_kernel_3x3_shift { get { return (uint)smoothing_kernel_3x3_shiftParameter.Value; } set { smoothing_kernel_3x3_shiftParameter.Value = value; } }
        }
        /// <summary>
        /// Binds to the lnr node and exposes its scalar settings and five lookup-table wrappers.
        /// All the wrappers are rebuilt on each bind, and the node's Modified event is relayed as
        /// this object's own.
        /// </summary>
        public class lnrClass {
            /// <summary>
            /// The five table fields stay null until Initialize runs. They are replaced with new
            /// objects on every rebind, so a reference taken before a rebind keeps pointing at the
            /// old tables.
            /// </summary>
            public anr10_rgn_dataTypeClass.lnrClass.luma_filter_lut_thr_y_tabClass luma_filter_lut_thr_y_tab;
            public anr10_rgn_dataTypeClass.lnrClass.luma_filter_lut_thr_uv_tabClass luma_filter_lut_thr_uv_tab;
            public anr10_rgn_dataTypeClass.lnrClass.chroma_filter_lut_thr_y_tabClass chroma_filter_lut_thr_y_tab;
            public anr10_rgn_dataTypeClass.lnrClass.chroma_filter_lut_thr_uv_tabClass chroma_filter_lut_thr_uv_tab;
            public anr10_rgn_dataTypeClass.lnrClass.strength_modifier_radius_blend_lut_tabClass strength_modifier_radius_blend_lut_tab;
            /// <summary>
            /// Stays null until Initialize runs. The scalar properties and Initialize both
            /// dereference it.
            /// </summary>
            protected RalnoZa.Parameter m_parameter;
            /// <summary>
            /// A null argument leaves the object unbound, with every table field null. Assign
            /// Parameter before using any member.
            /// </summary>
            public lnrClass(RalnoZa.Parameter parameter = null) {
                m_parameter = null;
                if (parameter != null) {
                    Initialize(parameter);
                }
            }
            /// <summary>
            /// Rebinding rebuilds all five table wrappers from the new node. The value must not be
            /// null, because Initialize calls Find on it at once.
            /// </summary>
            public RalnoZa.Parameter Parameter { get { return m_parameter; } set { Initialize(value); } }
            public event System.EventHandler Modified;
            /// <summary>
            /// Unsubscribes from the old node, stores the new one, builds the table wrappers and
            /// only then subscribes. If Find or a table constructor throws, no handler is attached
            /// to the new node.
            /// </summary>
            private void Initialize(RalnoZa.Parameter parameter) {
                if (m_parameter != null) {
                    m_parameter.Modified -= new System.EventHandler(HeaderObject_Modified);
                }
                m_parameter = parameter;
                // Child tables are fetched with Find, while the scalar properties use the indexer.
                // Each table wrapper receives whatever Find returns, and if that result is null
                // the table's constructor skips Initialize and the table stays unbound.
                luma_filter_lut_thr_y_tab = new anr10_rgn_dataTypeClass.lnrClass.luma_filter_lut_thr_y_tabClass(m_parameter.Find("luma_filter_lut_thr_y_tab"));
                luma_filter_lut_thr_uv_tab = new anr10_rgn_dataTypeClass.lnrClass.luma_filter_lut_thr_uv_tabClass(m_parameter.Find("luma_filter_lut_thr_uv_tab"));
                chroma_filter_lut_thr_y_tab = new anr10_rgn_dataTypeClass.lnrClass.chroma_filter_lut_thr_y_tabClass(m_parameter.Find("chroma_filter_lut_thr_y_tab"));
                chroma_filter_lut_thr_uv_tab = new anr10_rgn_dataTypeClass.lnrClass.chroma_filter_lut_thr_uv_tabClass(m_parameter.Find("chroma_filter_lut_thr_uv_tab"));
                // All five tables follow the same pattern: one wrapper per named child of this
                // node.
                strength_modifier_radius_blend_lut_tab = new anr10_rgn_dataTypeClass.lnrClass.strength_modifier_radius_blend_lut_tabClass(m_parameter.Find("strength_modifier_radius_blend_lut_tab"));
                // Only m_parameter's event is relayed. This class does not subscribe to the
                // tables' Modified events, so a listener that needs table changes must subscribe
                // to each table wrapper.
                m_parameter.Modified += new System.EventHandler(HeaderObject_Modified);
            }
            /// <summary>
            /// Replaces the sender with this lnrClass instance and passes new EventArgs. With no
            /// subscribers, nothing is raised.
            /// </summary>
            private void HeaderObject_Modified(object sender, System.EventArgs e) {
                if (Modified != null) {
                    Modified(this, new System.EventArgs());
                }
            }
            /// <summary>
            /// elliptic_xc, elliptic_yc and elliptic_a are three separate named children, each read
            /// and written on its own. Nothing here checks them against each other.
            /// </summary>
            public RalnoZa.Parameter elliptic_xcParameter { get { return m_parameter["elliptic_xc"]; } }
            public uint elliptic_xc { get { return (uint)elliptic_xcParameter.Value; } set { elliptic_xcParameter.Value = value; } }
            public RalnoZa.Parameter elliptic_ycParameter { get { return m_parameter["elliptic_yc"]; } }
            public uint elliptic_yc { get { return (uint)elliptic_ycParameter.Value; } set { elliptic_ycParameter.Value = value; } }
            public RalnoZa.Parameter elliptic_aParameter { get { return m_parameter["elliptic_a"]; } }
            public uint elliptic_a { get { return (uint)elliptic_aParameter.Value; } set { elliptic_aParameter.Value = value; } }
            public RalnoZa.Parameter luma_lnr_dcblend2_target_factorParameter { get { return m_parameter["luma_lnr_dcblend2_target_factor"]; } }
            /// <summary>
            /// The setter writes any uint as given, because the wrapper applies no range or
            /// consistency check.
            /// </summary>
            public uint luma_lnr_dcblend2_target_factor { get { return (uint)luma_lnr_dcblend2_target_factorParameter.Value; } set { luma_lnr_dcblend2_target_factorParameter.Value = value; } }
            public RalnoZa.Parameter luma_lnr_flat_kernel_weight_target_factorParameter { get { return m_parameter["luma_lnr_flat_kernel_weight_target_factor"]; } }
            public uint luma_lnr_flat_kernel_weight_target_factor { get { return (uint)luma_lnr_flat_kernel_weight_target_factorParameter.Value; } set { luma_lnr_flat_kernel_weight_target_factorParameter.Value = value; } }
            public RalnoZa.Parameter chroma_lnr_cnr_dcblend2_target_factorParameter { get { return m_parameter["chroma_lnr_cnr_dcblend2_target_factor"]; } }
            public uint chroma_lnr_cnr_dcblend2_target_factor { get { return (uint)chroma_lnr_cnr_dcblend2_target_factorParameter.Value; } set { chroma_lnr_cnr_dcblend2_target_factorParameter.Value = value; } }
            /// <summary>
            /// The three automatic_influence settings are plain scalar children of the lnr node,
            /// separate from the table wrappers they are named after. Writing one does not touch
            /// any table.
            /// </summary>
            public RalnoZa.Parameter automatic_influence_luma_lutsParameter { get { return m_parameter["automatic_influence_luma_luts"]; } }
            public uint automatic_influence_luma_luts { get { return (uint)automatic_influence_luma_lutsParameter.Value; } set { automatic_influence_luma_lutsParameter.Value = value; } }
            public RalnoZa.Parameter automatic_influence_chroma_lutsParameter { get { return m_parameter["automatic_influence_chroma_luts"]; } }
            public uint automatic_influence_chroma_luts { get { return (uint)automatic_influence_chroma_lutsParameter.Value; } set { automatic_influence_chroma_lutsParameter.Value = value; } }
            public RalnoZa.Parameter automatic_influence_modifier_radius_blend_lutParameter { get { return m_parameter["automatic_influence_modifier_radius_blend_lut"]; } }
            public uint automatic_influence_modifier_radius_blend_lut { get { return (uint)automatic_influence_modifier_radius_blend_lutParameter.Value; } set { automatic_influence_modifier_radius_blend_lutParameter.Value = value; } }
            /// <summary>
            /// Wraps a node that holds one list, luma_filter_lut_thr_y. It keeps an element wrapper
            /// for that list, relays the node's Modified event like the other wrappers, and reports
            /// the list's Count.
            /// </summary>
            public class luma_filter_lut_thr_y_tabClass {
                /// <summary>
                /// Built in Initialize from the result of Find, and stays null while this table is
                /// unbound.
                /// </summary>
                public anr10_rgn_dataTypeClass.lnrClass.luma_filter_lut_thr_y_tabClass.luma_filter_lut_thr_yClass luma_filter_lut_thr_y;
                protected RalnoZa.Parameter m_parameter;
                /// <summary>
                /// lnrClass passes the result of Find here. When that is null, nothing is bound and
                /// both this object's members and its element wrapper stay unusable.
                /// </summary>
                public luma_filter_lut_thr_y_tabClass(RalnoZa.Parameter parameter = null) {
                    m_parameter = null;
                    if (parameter != null) {
                        Initialize(parameter);
                    }
                }
                /// <summary>
                /// Rebinding creates a new element wrapper, so one obtained before the rebind still
                /// refers to the old list. The value must be non-null.
                /// </summary>
                public RalnoZa.Parameter Parameter { get { return m_parameter; } set { Initialize(value); } }
                public event System.EventHandler Modified;
                /// <summary>
                /// Same unsubscribe, store, build, subscribe order as the outer wrappers, so a
                /// rebind to the same node leaves exactly one subscription.
                /// </summary>
                private void Initialize(RalnoZa.Parameter parameter) {
                    if (m_parameter != null) {
                        m_parameter.Modified -= new System.EventHandler(HeaderObject_Modified);
                    }
                    m_parameter = parameter;
                    luma_filter_lut_thr_y = new anr10_rgn_dataTypeClass.lnrClass.luma_filter_lut_thr_y_tabClass.luma_filter_lut_thr_yClass(m_parameter.Find("luma_filter_lut_thr_y"));
                    m_parameter.Modified += new System.EventHandler(HeaderObject_Modified);
                }
                private void HeaderObject_Modified(object sender, System.EventArgs e) {
                    if (Modified != null) {
                        Modified(this, new System.EventArgs());
                    }
                }
                /// <summary>
                /// Count is read from the node through the indexer on each call, not through the
                /// element wrapper built from Find. Use it to bound the indices passed to the
                /// element indexer.
                /// </summary>
                public uint luma_filter_lut_thr_yCount { get { return (uint)m_parameter["luma_filter_lut_thr_y"].Count; } }
                /// <summary>
                /// The element wrapper has no Modified event and no Initialize. It is bound once in
                /// its constructor and cannot be rebound, because Parameter has only a getter.
                /// </summary>
                public class luma_filter_lut_thr_yClass {
                    protected RalnoZa.Parameter m_parameter;
                    /// <summary>
                    /// There is no null check, so if null is passed in, every indexer access throws
                    /// NullReferenceException.
                    /// </summary>
                    public luma_filter_lut_thr_yClass(RalnoZa.Parameter parameter) {
                        m_parameter = parameter;
                    }
                    /// <summary>
                    /// Each get or set goes straight to the list entry at index, and nothing is
                    /// cached. Out-of-range handling is left entirely to the RalnoZa.Parameter
                    /// indexer.
                    /// </summary>
                    public uint this[int index] { get { return (uint)m_parameter[index].Value; } set { m_parameter[index].Value = value; } }
                    public RalnoZa.Parameter Parameter { get { return m_parameter; } }
                }
            }
            /// <summary>
            /// Same structure as luma_filter_lut_thr_y_tabClass, but bound to the list named
            /// luma_filter_lut_thr_uv.
            /// </summary>
            public class luma_filter_lut_thr_uv_tabClass {
                public anr10_rgn_dataTypeClass.lnrClass.luma_filter_lut_thr_uv_tabClass.luma_filter_lut_thr_uvClass luma_filter_lut_thr_uv;
                protected RalnoZa.Parameter m_parameter;
                public luma_filter_lut_thr_uv_tabClass(RalnoZa.Parameter parameter = null) {
                    m_parameter = null;
                    if (parameter != null) {
                        Initialize(parameter);
                    }
                }
                public RalnoZa.Parameter Parameter { get { return m_parameter; } set { Initialize(value); } }
                public event System.EventHandler Modified;
                private void Initialize(RalnoZa.Parameter parameter) {
                    if (m_parameter != null) {
                        m_parameter.Modified -= new System.EventHandler(HeaderObject_Modified);
                    }
                    m_parameter = parameter;
                    // Replaced on every rebind, like the element wrapper of the y table.
                    luma_filter_lut_thr_uv = new anr10_rgn_dataTypeClass.lnrClass.luma_filter_lut_thr_uv_tabClass.luma_filter_lut_thr_uvClass(m_parameter.Find("luma_filter_lut_thr_uv"));
                    m_parameter.Modified += new System.EventHandler(HeaderObject_Modified);
                }
                private void HeaderObject_Modified(object sender, System.EventArgs e) {
                    if (Modified != null) {
                        Modified(this, new System.EventArgs());
                    }
                }
                /// <summary>
                /// Read fresh from the node on each call, so it reflects the list as it is now.
                /// </summary>
                public uint luma_filter_lut_thr_uvCount { get { return (uint)m_parameter["luma_filter_lut_thr_uv"].Count; } }
                public class luma_filter_lut_thr_uvClass {
                    protected RalnoZa.Parameter m_parameter;
                    public luma_filter_lut_thr_uvClass(RalnoZa.Parameter parameter) {
                        m_parameter = parameter;
                    }
                    /// <summary>
                    /// Reads and writes pass straight to the list entry, with the value cast to
                    /// uint on read.
                    /// </summary>
                    public uint this[int index] { get { return (uint)m_parameter[index].Value; } set { m_parameter[index].Value = value; } }
                    public RalnoZa.Parameter Parameter { get { return m_parameter; } }
                }
            }
            /// <summary>
            /// Same structure as the luma tables, but bound to the list named
            /// chroma_filter_lut_thr_y.
            /// </summary>
            public class chroma_filter_lut_thr_y_tabClass {
                public anr10_rgn_dataTypeClass.lnrClass.chroma_filter_lut_thr_y_tabClass.chroma_filter_lut_thr_yClass chroma_filter_lut_thr_y;
                protected RalnoZa.Parameter m_parameter;
                public chroma_filter_lut_thr_y_tabClass(RalnoZa.Parameter parameter = null) {
                    m_parameter = null;
                    if (parameter != null) {
                        Initialize(parameter);
                    }
                }
                public RalnoZa.Parameter Parameter { get { return m_parameter; } set { Initialize(value); } }
                public event System.EventHandler Modified;
                private void Initialize(RalnoZa.Parameter parameter) {
                    if (m_parameter != null) {
                        m_parameter.Modified -= new System.EventHandler(HeaderObject_Modified);
                    }
                    m_parameter = parameter;
                    // The element wrapper gets whatever Find returns. A null result makes every
                    // indexer call on it throw.
                    chroma_filter_lut_thr_y = new anr10_rgn_dataTypeClass.lnrClass.chroma_filter_lut_thr_y_tabClass.chroma_filter_lut_thr_yClass(m_parameter.Find("chroma_filter_lut_thr_y"));
                    m_parameter.Modified += new System.EventHandler(HeaderObject_Modified);
                }
                private void HeaderObject_Modified(object sender, System.EventArgs e) {
                    if (Modified != null) {
                        Modified(this, new System.EventArgs());
                    }
                }
                /// <summary>
                /// Bounds the indices used with chroma_filter_lut_thr_y.
                /// </summary>
                public uint chroma_filter_lut_thr_yCount { get { return (uint)m_parameter["chroma_filter_lut_thr_y"].Count; } }
                public class chroma_filter_lut_thr_yClass {
                    protected RalnoZa.Parameter m_parameter;
                    public chroma_filter_lut_thr_yClass(RalnoZa.Parameter parameter) {
                        m_parameter = parameter;
                    }
                    /// <summary>
                    /// There is no bounds check in the wrapper, so an index is used exactly as
                    /// given.
                    /// </summary>
                    public uint this[int index] { get { return (uint)m_parameter[index].Value; } set { m_parameter[index].Value = value; } }
                    public RalnoZa.Parameter Parameter { get { return m_parameter; } }
                }
            }
            /// <summary>
            /// Same structure as the other tables, but bound to the list named
            /// chroma_filter_lut_thr_uv.
            /// </summary>
            public class chroma_filter_lut_thr_uv_tabClass {
                public anr10_rgn_dataTypeClass.lnrClass.chroma_filter_lut_thr_uv_tabClass.chroma_filter_lut_thr_uvClass chroma_filter_lut_thr_uv;
                protected RalnoZa.Parameter m_parameter;
                public chroma_filter_lut_thr_uv_tabClass(RalnoZa.Parameter parameter = null) {
                    m_parameter = null;
                    if (parameter != null) {
                        Initialize(parameter);
                    }
                }
                public RalnoZa.Parameter Parameter { get { return m_parameter; } set { Initialize(value); } }
                public event System.EventHandler Modified;
                private void Initialize(RalnoZa.Parameter parameter) {
                    if (m_parameter != null) {
                        m_parameter.Modified -= new System.EventHandler(HeaderObject_Modified);
                    }
                    m_parameter = parameter;
                    // Built before the Modified subscription, following the same order as the
                    // other wrappers.
                    chroma_filter_lut_thr_uv = new anr10_rgn_dataTypeClass.lnrClass.chroma_filter_lut_thr_uv_tabClass.chroma_filter_lut_thr_uvClass(m_parameter.Find("chroma_filter_lut_thr_uv"));
                    m_parameter.Modified += new System.EventHandler(HeaderObject_Modified);
                }
                private void HeaderObject_Modified(object sender, System.EventArgs e) {
                    if (Modified != null) {
                        Modified(this, new System.EventArgs());
                    }
                }
                /// <summary>
                /// Bounds the indices used with chroma_filter_lut_thr_uv.
                /// </summary>
                public uint chroma_filter_lut_thr_uvCount { get { return (uint)m_parameter["chroma_filter_lut_thr_uv"].Count; } }
                public class chroma_filter_lut_thr_uvClass {
                    protected RalnoZa.Parameter m_parameter;
                    public chroma_filter_lut_thr_uvClass(RalnoZa.Parameter parameter) {
                        m_parameter = parameter;
                    }
                    /// <summary>
                    /// Reads and writes pass straight to the list entry, with no caching.
                    /// </summary>
                    public uint this[int index] { get { return (uint)m_parameter[index].Value; } set { m_parameter[index].Value = value; } }
                    public RalnoZa.Parameter Parameter { get { return m_parameter; } }
                }
            }
            /// <summary>
            /// Same structure as the other tables, but bound to the list named
            /// strength_modifier_radius_blend_lut. It is separate from the scalar
            /// automatic_influence_modifier_radius_blend_lut on lnrClass.
            /// </summary>
            public class strength_modifier_radius_blend_lut_tabClass {
                public anr10_rgn_dataTypeClass.lnrClass.strength_modifier_radius_blend_lut_tabClass.strength_modifier_radius_blend_lutClass strength_modifier_radius_blend_lut;
                protected RalnoZa.Parameter m_parameter;
                public strength_modifier_radius_blend_lut_tabClass(RalnoZa.Parameter parameter = null) {
                    m_parameter = null;
                    if (parameter != null) {
                        Initialize(parameter);
                    }
                }
                public RalnoZa.Parameter Parameter { get { return m_parameter; } set { Initialize(value); } }
                public event System.EventHandler Modified;
                private void Initialize(RalnoZa.Parameter parameter) {
                    if (m_parameter != null) {
                        m_parameter.Modified -= new System.EventHandler(HeaderObject_Modified);
                    }
                    m_parameter = parameter;
                    // Replaced on every rebind, so a reference held from before still points at
                    // the old list.
                    strength_modifier_radius_blend_lut = new anr10_rgn_dataTypeClass.lnrClass.strength_modifier_radius_blend_lut_tabClass.strength_modifier_radius_blend_lutClass(m_parameter.Find("strength_modifier_radius_blend_lut"));
                    m_parameter.Modified += new System.EventHandler(HeaderObject_Modified);
                }
                private void HeaderObject_Modified(object sender, System.EventArgs e) {
                    if (Modified != null) {
                        Modified(this, new System.EventArgs());
                    }
                }
                /// <summary>
                /// Bounds the indices used with strength_modifier_radius_blend_lut.
                /// </summary>
                public uint strength_modifier_radius_blend_lutCount { get { return (uint)m_parameter["strength_modifier_radius_blend_lut"].Count; } }
                public class strength_modifier_radius_blend_lutClass {
                    protected RalnoZa.Parameter m_parameter;
                    public strength_modifier_radius_blend_lutClass(RalnoZa.Parameter parameter) {
                        m_parameter = parameter;
                    }
                    /// <summary>
                    /// The getter casts the entry's Value to uint, and the setter writes a uint to
                    /// that entry.
                    /// </summary>
                    public uint this[int index] { get { return (uint)m_parameter[index].Value; } set { m_parameter[index].Value = value; } }
                    /// <summary>
                    /// Returns the list node this wrapper was built with, which never changes after
                    /// construction.
                    /// </summary>
                    public RalnoZa.Parameter Parameter { get { return m_parameter; } }
                }
            }
        }
    }
}
