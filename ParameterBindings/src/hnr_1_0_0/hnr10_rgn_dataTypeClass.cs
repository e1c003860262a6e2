/*
 * Gives typed access to one RalnoZa parameter node. Scalar entries are read and written by name
 * through typed properties, and ten table entries are each wrapped by a small nested class that
 * exposes one array through ParameterSimpleTypeArrayHelper. Control starts when a node is handed
 * to the constructor or to the Parameter setter. Both go through Initialize, which finds each
 * table child by name, builds a fresh nested wrapper for it and then subscribes to the node's
 * Modified event. Every wrapper, outer and nested, raises its own node's Modified as its own
 * Modified event with itself as sender, but the outer class does not listen to the nested
 * wrappers. Scalar properties keep no copy of the data: every get and set looks the child up again
 * in the current node, so with no node assigned they dereference null and throw.
 */
using System;
using RalnoZa;

namespace hnr_1_0_0
{
    /// <summary>
    /// Holds the current node in m_parameter and rebuilds the table wrappers whenever that node is
    /// replaced. That field is the only state the scalar properties depend on, so it must be set
    /// before any of them is used.
    /// </summary>
    public class hnr10_rgn_dataTypeClass
    {
        /// <summary>
        /// The table wrappers are public fields that Initialize replaces with new objects. A caller
        /// that kept a reference to an earlier wrapper keeps seeing the earlier node's child, not
        /// the child of a node assigned later. They stay null while no node has been given.
        /// </summary>
        public hnr10_rgn_dataTypeClass.lnr_gain_arr_tabClass lnr_gain_arr_tab;
        /// <summary>
        /// This is the only table whose helper holds float elements; the other nine use uint. Code
        /// that copies or edits these tables generically must not assume one element type.
        /// </summary>
        public hnr10_rgn_dataTypeClass.radial_noise_prsv_adj_tabClass radial_noise_prsv_adj_tab;
        public hnr10_rgn_dataTypeClass.cnr_gain_arr_tabClass cnr_gain_arr_tab;
        public hnr10_rgn_dataTypeClass.fnr_gain_arr_tabClass fnr_gain_arr_tab;
        public hnr10_rgn_dataTypeClass.fnr_gain_clamp_arr_tabClass fnr_gain_clamp_arr_tab;
        public hnr10_rgn_dataTypeClass.fnr_ac_th_tabClass fnr_ac_th_tab;
        public hnr10_rgn_dataTypeClass.filtering_nr_gain_arr_tabClass filtering_nr_gain_arr_tab;
        public hnr10_rgn_dataTypeClass.blend_lnr_gain_arr_tabClass blend_lnr_gain_arr_tab;
        public hnr10_rgn_dataTypeClass.blend_snr_gain_arr_tabClass blend_snr_gain_arr_tab;
        /// <summary>
        /// Nothing else in this class reads these ten fields, so reassigning one from outside
        /// affects only callers that read the field afterwards. It does not change which node the
        /// class is subscribed to.
        /// </summary>
        public hnr10_rgn_dataTypeClass.snr_gain_arr_tabClass snr_gain_arr_tab;
        /// <summary>
        /// Constructor to initialize the members.
        /// </summary>
        /// <param name="parameter">Type of ParameterList</param>
        public hnr10_rgn_dataTypeClass(RalnoZa.Parameter parameter = null)
        {
            // Clears the field before any Initialize call, so the unsubscribe branch in Initialize
            // finds nothing to detach on the first run.
            m_parameter = null;
            // A null argument leaves the object empty: m_parameter, every table field and every
            // subscription stay unset until the Parameter setter is used. Any scalar property read
            // before then throws a NullReferenceException when it indexes m_parameter.
            if (parameter != null)
            {
                Initialize(parameter);
            }
        }
        /// <summary>
        /// Type of ParameterList 
        /// </summary>
        public RalnoZa.Parameter Parameter
        {
            get
            {
                // Returns the node that Initialize last stored, or null if the object was built
                // without one and never assigned.
                return m_parameter;
            }
            set
            {
                // Unlike the constructor, the setter has no null check, so the value must be a
                // node. Initialize detaches from the old node and stores the argument before it
                // calls Find on it. Assigning the same node again still leaves exactly one
                // subscription, because the handler is removed before it is added, but all ten
                // table wrappers are rebuilt.
                Initialize(value);
            }
        }
        /// <summary>
        /// VoidDelegate to handle the changes.
        /// </summary>
        public event EventHandler Modified;
        /// <summary>
        /// Initializes the members with the given parameter.
        /// </summary>
        /// <param name="parameter">Type of ParameterList</param>
        private void Initialize(RalnoZa.Parameter parameter)
        {
            // Detaching first keeps one subscription per wrapper. Without it, a replaced node
            // would still raise this object's Modified. Example: Initialize(A) followed by
            // Initialize(B) leaves only B attached, so a change that A reports no longer reaches
            // this object's listeners.
            if (m_parameter != null)
            {
                // A new delegate instance still removes the earlier one, because delegate removal
                // matches on target object and method, not on the delegate instance.
                m_parameter.Modified -= new System.EventHandler(this.HeaderObject_Modified);
            }
            // Stored before the lookups below, because every Find call goes through this field
            // rather than through the argument.
            m_parameter = parameter;
            // Each table child is looked up with Find and passed directly to its nested
            // constructor. When Find yields null, that constructor skips its own Initialize, so
            // the field holds a wrapper with a null Parameter and a null array helper rather than
            // being null itself. Example: for a node without an fnr_ac_th_tab child,
            // fnr_ac_th_tab.Parameter and fnr_ac_th_tab.fnr_ac_th are both null.
            lnr_gain_arr_tab = new hnr10_rgn_dataTypeClass.lnr_gain_arr_tabClass(m_parameter.Find("lnr_gain_arr_tab"));
            radial_noise_prsv_adj_tab = new hnr10_rgn_dataTypeClass.radial_noise_prsv_adj_tabClass(m_parameter.Find("radial_noise_prsv_adj_tab"));
            cnr_gain_arr_tab = new hnr10_rgn_dataTypeClass.cnr_gain_arr_tabClass(m_parameter.Find("cnr_gain_arr_tab"));
            fnr_gain_arr_tab = new hnr10_rgn_dataTypeClass.fnr_gain_arr_tabClass(m_parameter.Find("fnr_gain_arr_tab"));
            fnr_gain_clamp_arr_tab = new hnr10_rgn_dataTypeClass.fnr_gain_clamp_arr_tabClass(m_parameter.Find("fnr_gain_clamp_arr_tab"));
            fnr_ac_th_tab = new hnr10_rgn_dataTypeClass.fnr_ac_th_tabClass(m_parameter.Find("fnr_ac_th_tab"));
            filtering_nr_gain_arr_tab = new hnr10_rgn_dataTypeClass.filtering_nr_gain_arr_tabClass(m_parameter.Find("filtering_nr_gain_arr_tab"));
            blend_lnr_gain_arr_tab = new hnr10_rgn_dataTypeClass.blend_lnr_gain_arr_tabClass(m_parameter.Find("blend_lnr_gain_arr_tab"));
            blend_snr_gain_arr_tab = new hnr10_rgn_dataTypeClass.blend_snr_gain_arr_tabClass(m_parameter.Find("blend_snr_gain_arr_tab"));
            // Each nested constructor touches only the child passed to it and the array child it
            // finds inside that child, so none of these ten lines depends on another.
            snr_gain_arr_tab = new hnr10_rgn_dataTypeClass.snr_gain_arr_tabClass(m_parameter.Find("snr_gain_arr_tab"));
            // Subscribing last means a Modified event raised while the tables are being built is
            // not passed on; only changes after Initialize returns reach this object's listeners.
            m_parameter.Modified += new System.EventHandler(this.HeaderObject_Modified);
        }
        /// <summary>
        /// Method to fire Vvent whenever there is any modification.
        /// </summary>
        /// <param name="sender">Type of Object</param>
        /// <param name="e">Event</param>
        private void HeaderObject_Modified(object sender, EventArgs e)
        {
            // Raises only when at least one listener is attached. Listeners get this outer object
            // as sender and an empty EventArgs, so they learn that the node reported a change but
            // not which entry changed.
            if (Modified != null)
            {
                Modified(this, new System.EventArgs());
            }
        }
        /// <summary>
        /// Looked up by name on every access instead of cached, so after the Parameter setter swaps
        /// nodes this returns the child of the new node at once.
        /// </summary>
        public RalnoZa.Parameter lnr_shiftParameter
        {
            get
            {
                return m_parameter["lnr_shift"];
            }
        }
        /// <summary>
        /// Reads and writes go through lnr_shiftParameter, so each call costs one indexer lookup.
        /// The getter casts the stored Value to uint, so the node must hold a value that cast
        /// accepts.
        /// </summary>
        public uint lnr_shift
        {
            get
            {
                return (uint)lnr_shiftParameter.Value;
            }
            set
            {
                // Writing Value on the child is the only write path. Any Modified notification
                // that follows comes from the RalnoZa node, not from this property, and reaches
                // this class only if the outer node raises it.
                lnr_shiftParameter.Value = value;
            }
        }
        /// <summary>
        /// The two cnr_low_thrd entries are the only signed integer scalars in this class; every
        /// other integer entry uses uint.
        /// </summary>
        public RalnoZa.Parameter cnr_low_thrd_uParameter
        {
            get
            {
                return m_parameter["cnr_low_thrd_u"];
            }
        }
        /// <summary>
        /// Typed as int, so a negative value such as -8 can be written here, which the uint
        /// properties cannot express.
        /// </summary>
        public int cnr_low_thrd_u
        {
            get
            {
                return (int)cnr_low_thrd_uParameter.Value;
            }
            set
            {
                cnr_low_thrd_uParameter.Value = value;
            }
        }
        public RalnoZa.Parameter cnr_low_thrd_vParameter
        {
            get
            {
                return m_parameter["cnr_low_thrd_v"];
            }
        }
        /// <summary>
        /// Read and written independently of cnr_low_thrd_u; nothing in this class keeps the u and
        /// v thresholds equal or ordered.
        /// </summary>
        public int cnr_low_thrd_v
        {
            get
            {
                return (int)cnr_low_thrd_vParameter.Value;
            }
            set
            {
                cnr_low_thrd_vParameter.Value = value;
            }
        }
        public RalnoZa.Parameter cnr_low_gap_uParameter
        {
            get
            {
                return m_parameter["cnr_low_gap_u"];
            }
        }
        /// <summary>
        /// An unsigned entry separate from the signed thresholds above. The class checks no
        /// relation between a threshold and a gap before writing.
        /// </summary>
        public uint cnr_low_gap_u
        {
            get
            {
                return (uint)cnr_low_gap_uParameter.Value;
            }
            set
            {
                cnr_low_gap_uParameter.Value = value;
            }
        }
        public RalnoZa.Parameter cnr_low_gap_vParameter
        {
            get
            {
                return m_parameter["cnr_low_gap_v"];
            }
        }
        public uint cnr_low_gap_v
        {
            get
            {
                return (uint)cnr_low_gap_vParameter.Value;
            }
            set
            {
                cnr_low_gap_vParameter.Value = value;
            }
        }
        /// <summary>
        /// No range is enforced here: a value such as 0 or uint.MaxValue is handed to the node as
        /// given, and any limit depends on the node.
        /// </summary>
        public RalnoZa.Parameter cnr_adj_gainParameter
        {
            get
            {
                return m_parameter["cnr_adj_gain"];
            }
        }
        public uint cnr_adj_gain
        {
            get
            {
                return (uint)cnr_adj_gainParameter.Value;
            }
            set
            {
                cnr_adj_gainParameter.Value = value;
            }
        }
        public RalnoZa.Parameter cnr_scaleParameter
        {
            get
            {
                return m_parameter["cnr_scale"];
            }
        }
        /// <summary>
        /// Like every scalar property, the value lives only in the node. Two objects wrapping the
        /// same node see each other's writes immediately.
        /// </summary>
        public uint cnr_scale
        {
            get
            {
                return (uint)cnr_scaleParameter.Value;
            }
            set
            {
                cnr_scaleParameter.Value = value;
            }
        }
        /// <summary>
        /// The name string must match the child name in the node exactly, because the lookup is by
        /// that text alone.
        /// </summary>
        public RalnoZa.Parameter fnr_ac_shiftParameter
        {
            get
            {
                return m_parameter["fnr_ac_shift"];
            }
        }
        public uint fnr_ac_shift
        {
            get
            {
                return (uint)fnr_ac_shiftParameter.Value;
            }
            set
            {
                fnr_ac_shiftParameter.Value = value;
            }
        }
        public RalnoZa.Parameter abs_amp_shiftParameter
        {
            get
            {
                return m_parameter["abs_amp_shift"];
            }
        }
        public uint abs_amp_shift
        {
            get
            {
                return (uint)abs_amp_shiftParameter.Value;
            }
            set
            {
                abs_amp_shiftParameter.Value = value;
            }
        }
        public RalnoZa.Parameter lpf3_percentParameter
        {
            get
            {
                return m_parameter["lpf3_percent"];
            }
        }
        /// <summary>
        /// Stored as uint, so a fractional percentage cannot be written through this property,
        /// unlike skin_percent further down, which is float.
        /// </summary>
        public uint lpf3_percent
        {
            get
            {
                return (uint)lpf3_percentParameter.Value;
            }
            set
            {
                lpf3_percentParameter.Value = value;
            }
        }
        public RalnoZa.Parameter lpf3_offsetParameter
        {
            get
            {
                return m_parameter["lpf3_offset"];
            }
        }
        public uint lpf3_offset
        {
            get
            {
                return (uint)lpf3_offsetParameter.Value;
            }
            set
            {
                lpf3_offsetParameter.Value = value;
            }
        }
        public RalnoZa.Parameter lpf3_strengthParameter
        {
            get
            {
                return m_parameter["lpf3_strength"];
            }
        }
        public uint lpf3_strength
        {
            get
            {
                return (uint)lpf3_strengthParameter.Value;
            }
            set
            {
                lpf3_strengthParameter.Value = value;
            }
        }
        /// <summary>
        /// This is a separate child from cnr_adj_gain, so writing one leaves the other unchanged.
        /// </summary>
        public RalnoZa.Parameter blend_cnr_adj_gainParameter
        {
            get
            {
                return m_parameter["blend_cnr_adj_gain"];
            }
        }
        public uint blend_cnr_adj_gain
        {
            get
            {
                return (uint)blend_cnr_adj_gainParameter.Value;
            }
            set
            {
                blend_cnr_adj_gainParameter.Value = value;
            }
        }
        public RalnoZa.Parameter skin_hue_minParameter
        {
            get
            {
                return m_parameter["skin_hue_min"];
            }
        }
        /// <summary>
        /// From here on most entries are float. skin_boundary_probability and
        /// snr_skin_smoothing_str are the exceptions and use uint.
        /// </summary>
        public float skin_hue_min
        {
            get
            {
                return (float)skin_hue_minParameter.Value;
            }
            set
            {
                skin_hue_minParameter.Value = value;
            }
        }
        public RalnoZa.Parameter skin_hue_maxParameter
        {
            get
            {
                return m_parameter["skin_hue_max"];
            }
        }
        /// <summary>
        /// The min and max entries are independent children; nothing here rejects a skin_hue_min
        /// greater than skin_hue_max.
        /// </summary>
        public float skin_hue_max
        {
            get
            {
                return (float)skin_hue_maxParameter.Value;
            }
            set
            {
                skin_hue_maxParameter.Value = value;
            }
        }
        public RalnoZa.Parameter skin_y_minParameter
        {
            get
            {
                return m_parameter["skin_y_min"];
            }
        }
        /// <summary>
        /// The getter casts Value to float, so the node must hold a value that this cast accepts,
        /// just as the uint getters need one that their cast accepts.
        /// </summary>
        public float skin_y_min
        {
            get
            {
                return (float)skin_y_minParameter.Value;
            }
            set
            {
                skin_y_minParameter.Value = value;
            }
        }
        public RalnoZa.Parameter skin_y_maxParameter
        {
            get
            {
                return m_parameter["skin_y_max"];
            }
        }
        public float skin_y_max
        {
            get
            {
                return (float)skin_y_maxParameter.Value;
            }
            set
            {
                skin_y_maxParameter.Value = value;
            }
        }
        public RalnoZa.Parameter skin_saturation_min_y_maxParameter
        {
            get
            {
                return m_parameter["skin_saturation_min_y_max"];
            }
        }
        /// <summary>
        /// There are four saturation entries, two for each of the y_max and y_min name suffixes.
        /// Each is read and written on its own, with no check between them.
        /// </summary>
        public float skin_saturation_min_y_max
        {
            get
            {
                return (float)skin_saturation_min_y_maxParameter.Value;
            }
            set
            {
                skin_saturation_min_y_maxParameter.Value = value;
            }
        }
        public RalnoZa.Parameter skin_saturation_max_y_maxParameter
        {
            get
            {
                return m_parameter["skin_saturation_max_y_max"];
            }
        }
        public float skin_saturation_max_y_max
        {
            get
            {
                return (float)skin_saturation_max_y_maxParameter.Value;
            }
            set
            {
                skin_saturation_max_y_maxParameter.Value = value;
            }
        }
        public RalnoZa.Parameter skin_saturation_min_y_minParameter
        {
            get
            {
                return m_parameter["skin_saturation_min_y_min"];
            }
        }
        public float skin_saturation_min_y_min
        {
            get
            {
                return (float)skin_saturation_min_y_minParameter.Value;
            }
            set
            {
                skin_saturation_min_y_minParameter.Value = value;
            }
        }
        public RalnoZa.Parameter skin_saturation_max_y_minParameter
        {
            get
            {
                return m_parameter["skin_saturation_max_y_min"];
            }
        }
        public float skin_saturation_max_y_min
        {
            get
            {
                return (float)skin_saturation_max_y_minParameter.Value;
            }
            set
            {
                skin_saturation_max_y_minParameter.Value = value;
            }
        }
        public RalnoZa.Parameter skin_boundary_probabilityParameter
        {
            get
            {
                return m_parameter["skin_boundary_probability"];
            }
        }
        /// <summary>
        /// Typed as uint although the entries around it are float, so a value like 0.5 cannot be
        /// written here.
        /// </summary>
        public uint skin_boundary_probability
        {
            get
            {
                return (uint)skin_boundary_probabilityParameter.Value;
            }
            set
            {
                skin_boundary_probabilityParameter.Value = value;
            }
        }
        public RalnoZa.Parameter skin_percentParameter
        {
            get
            {
                return m_parameter["skin_percent"];
            }
        }
        /// <summary>
        /// Typed as float, unlike lpf3_percent, so it can hold a fractional value such as 12.5.
        /// </summary>
        public float skin_percent
        {
            get
            {
                return (float)skin_percentParameter.Value;
            }
            set
            {
                skin_percentParameter.Value = value;
            }
        }
        public RalnoZa.Parameter skin_non_skin_to_skin_q_ratioParameter
        {
            get
            {
                return m_parameter["skin_non_skin_to_skin_q_ratio"];
            }
        }
        public float skin_non_skin_to_skin_q_ratio
        {
            get
            {
                return (float)skin_non_skin_to_skin_q_ratioParameter.Value;
            }
            set
            {
                skin_non_skin_to_skin_q_ratioParameter.Value = value;
            }
        }
        public RalnoZa.Parameter face_boundaryParameter
        {
            get
            {
                return m_parameter["face_boundary"];
            }
        }
        /// <summary>
        /// face_boundary and face_transition are separate float children with no relation enforced
        /// between them.
        /// </summary>
        public float face_boundary
        {
            get
            {
                return (float)face_boundaryParameter.Value;
            }
            set
            {
                face_boundaryParameter.Value = value;
            }
        }
        public RalnoZa.Parameter face_transitionParameter
        {
            get
            {
                return m_parameter["face_transition"];
            }
        }
        public float face_transition
        {
            get
            {
                return (float)face_transitionParameter.Value;
            }
            set
            {
                face_transitionParameter.Value = value;
            }
        }
        public RalnoZa.Parameter snr_skin_smoothing_strParameter
        {
            get
            {
                return m_parameter["snr_skin_smoothing_str"];
            }
        }
        /// <summary>
        /// The last scalar entry, and a uint like skin_boundary_probability.
        /// </summary>
        public uint snr_skin_smoothing_str
        {
            get
            {
                return (uint)snr_skin_smoothing_strParameter.Value;
            }
            set
            {
                snr_skin_smoothing_strParameter.Value = value;
            }
        }
        /// <summary>
        /// Wraps one table child and exposes its single array entry through a uint
        /// ParameterSimpleTypeArrayHelper. The nine nested classes after it repeat this pattern,
        /// each with a different child name.
        /// </summary>
        public class lnr_gain_arr_tabClass
        {
            /// <summary>
            /// Constructor to initialize the members.
            /// </summary>
            /// <param name="parameter">Type of ParameterList</param>
            public lnr_gain_arr_tabClass(RalnoZa.Parameter parameter = null)
            {
                // Follows the same empty-start rule as the outer class: a null node leaves
                // lnr_gain_arr null, so callers must check it before indexing.
                m_parameter = null;
                if (parameter != null)
                {
                    Initialize(parameter);
                }
            }
            /// <summary>
            /// Type of ParameterList 
            /// </summary>
            public RalnoZa.Parameter Parameter
            {
                get
                {
                    return m_parameter;
                }
                set
                {
                    // Rebinding builds a new helper; a helper obtained before the swap keeps
                    // pointing at the old array child.
                    Initialize(value);
                }
            }
            /// <summary>
            /// VoidDelegate to handle the changes.
            /// </summary>
            public event EventHandler Modified;
            /// <summary>
            /// Initializes the members with the given parameter.
            /// </summary>
            /// <param name="parameter">Type of ParameterList</param>
            private void Initialize(RalnoZa.Parameter parameter)
            {
                if (m_parameter != null)
                {
                    // Removes the handler from the previous table node, so a wrapper moved to a
                    // new node stops reporting the old one.
                    m_parameter.Modified -= new System.EventHandler(this.HeaderObject_Modified);
                }
                m_parameter = parameter;
                // Uses Find for the array child and hands its result to the helper constructor
                // unchanged, so what happens with a missing lnr_gain_arr child is decided by the
                // helper.
                lnr_gain_arr = new ParameterSimpleTypeArrayHelper<uint>(m_parameter.Find("lnr_gain_arr"));
                // The wrapper passes on only this table node's Modified event. It does not
                // subscribe to the array child or to the helper.
                m_parameter.Modified += new System.EventHandler(this.HeaderObject_Modified);
            }
            /// <summary>
            /// Method to fire Vvent whenever there is any modification.
            /// </summary>
            /// <param name="sender">Type of Object</param>
            /// <param name="e">Event</param>
            private void HeaderObject_Modified(object sender, EventArgs e)
            {
                // Listeners get this table wrapper as sender, not the outer object, and the outer
                // object is not among them unless a caller attaches it.
                if (Modified != null)
                {
                    Modified(this, new System.EventArgs());
                }
            }
            /// <summary>
            /// Protected, so a derived class can see the node, but only Initialize keeps it in step
            /// with the helper and the subscription.
            /// </summary>
            protected RalnoZa.Parameter m_parameter;
            /// <summary>
            /// The setter is private, so only Initialize replaces the helper, and it therefore
            /// belongs to the node stored in m_parameter.
            /// </summary>
            public ParameterSimpleTypeArrayHelper<uint> lnr_gain_arr { get; private set; }
        }
        /// <summary>
        /// Same pattern as lnr_gain_arr_tabClass, but radial_noise_prsv_adj holds float elements.
        /// </summary>
        public class radial_noise_prsv_adj_tabClass
        {
            /// <summary>
            /// Constructor to initialize the members.
            /// </summary>
            /// <param name="parameter">Type of ParameterList</param>
            public radial_noise_prsv_adj_tabClass(RalnoZa.Parameter parameter = null)
            {
                m_parameter = null;
                if (parameter != null)
                {
                    Initialize(parameter);
                }
            }
            /// <summary>
            /// Type of ParameterList 
            /// </summary>
            public RalnoZa.Parameter Parameter
            {
                get
                {
                    return m_parameter;
                }
                set
                {
                    Initialize(value);
                }
            }
            /// <summary>
            /// VoidDelegate to handle the changes.
            /// </summary>
            public event EventHandler Modified;
            /// <summary>
            /// Initializes the members with the given parameter.
            /// </summary>
            /// <param name="parameter">Type of ParameterList</param>
            private void Initialize(RalnoZa.Parameter parameter)
            {
                if (m_parameter != null)
                {
                    m_parameter.Modified -= new System.EventHandler(this.HeaderObject_Modified);
                }
                m_parameter = parameter;
                // The float type argument must match the array the node holds. A uint view of this
                // table would need a separate helper or a conversion.
                radial_noise_prsv_adj = new ParameterSimpleTypeArrayHelper<float>(m_parameter.Find("radial_noise_prsv_adj"));
                m_parameter.Modified += new System.EventHandler(this.HeaderObject_Modified);
            }
            /// <summary>
            /// Method to fire Vvent whenever there is any modification.
            /// </summary>
            /// <param name="sender">Type of Object</param>
            /// <param name="e">Event</param>
            private void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (Modified != null)
                {
                    Modified(this, new System.EventArgs());
                }
            }
            protected RalnoZa.Parameter m_parameter;
            /// <summary>
            /// Replaced on every Initialize call, like the uint helpers in the sibling classes.
            /// </summary>
            public ParameterSimpleTypeArrayHelper<float> radial_noise_prsv_adj { get; private set; }
        }
        /// <summary>
        /// Same single-array pattern, where cnr_gain_arr holds uint elements.
        /// </summary>
        public class cnr_gain_arr_tabClass
        {
            /// <summary>
            /// Constructor to initialize the members.
            /// </summary>
            /// <param name="parameter">Type of ParameterList</param>
            public cnr_gain_arr_tabClass(RalnoZa.Parameter parameter = null)
            {
                m_parameter = null;
                if (parameter != null)
                {
                    Initialize(parameter);
                }
            }
            /// <summary>
            /// Type of ParameterList 
            /// </summary>
            public RalnoZa.Parameter Parameter
            {
                get
                {
                    return m_parameter;
                }
                set
                {
                    Initialize(value);
                }
            }
            /// <summary>
            /// VoidDelegate to handle the changes.
            /// </summary>
            public event EventHandler Modified;
            /// <summary>
            /// Initializes the members with the given parameter.
            /// </summary>
            /// <param name="parameter">Type of ParameterList</param>
            private void Initialize(RalnoZa.Parameter parameter)
            {
                if (m_parameter != null)
                {
                    m_parameter.Modified -= new System.EventHandler(this.HeaderObject_Modified);
                }
                m_parameter = parameter;
                // The child name here must match the node exactly. A mismatch hands whatever Find
                // returns for a missing name to the helper.
                cnr_gain_arr = new ParameterSimpleTypeArrayHelper<uint>(m_parameter.Find("cnr_gain_arr"));
                m_parameter.Modified += new System.EventHandler(this.HeaderObject_Modified);
            }
            /// <summary>
            /// Method to fire Vvent whenever there is any modification.
            /// </summary>
            /// <param name="sender">Type of Object</param>
            /// <param name="e">Event</param>
            private void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (Modified != null)
                {
                    Modified(this, new System.EventArgs());
                }
            }
            protected RalnoZa.Parameter m_parameter;
            public ParameterSimpleTypeArrayHelper<uint> cnr_gain_arr { get; private set; }
        }
        /// <summary>
        /// Wraps the fnr_gain_arr table, with the same construction and event pass-through as the
        /// tables above.
        /// </summary>
        public class fnr_gain_arr_tabClass
        {
            /// <summary>
            /// Constructor to initialize the members.
            /// </summary>
            /// <param name="parameter">Type of ParameterList</param>
            public fnr_gain_arr_tabClass(RalnoZa.Parameter parameter = null)
            {
                m_parameter = null;
                if (parameter != null)
                {
                    Initialize(parameter);
                }
            }
            /// <summary>
            /// Type of ParameterList 
            /// </summary>
            public RalnoZa.Parameter Parameter
            {
                get
                {
                    return m_parameter;
                }
                set
                {
                    Initialize(value);
                }
            }
            /// <summary>
            /// VoidDelegate to handle the changes.
            /// </summary>
            public event EventHandler Modified;
            /// <summary>
            /// Initializes the members with the given parameter.
            /// </summary>
            /// <param name="parameter">Type of ParameterList</param>
            private void Initialize(RalnoZa.Parameter parameter)
            {
                if (m_parameter != null)
                {
                    m_parameter.Modified -= new System.EventHandler(this.HeaderObject_Modified);
                }
                m_parameter = parameter;
                fnr_gain_arr = new ParameterSimpleTypeArrayHelper<uint>(m_parameter.Find("fnr_gain_arr"));
                // Subscribes after the helper is built, as in the outer class, so events raised
                // during construction are not passed on.
                m_parameter.Modified += new System.EventHandler(this.HeaderObject_Modified);
            }
            /// <summary>
            /// Method to fire Vvent whenever there is any modification.
            /// </summary>
            /// <param name="sender">Type of Object</param>
            /// <param name="e">Event</param>
            private void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (Modified != null)
                {
                    Modified(this, new System.EventArgs());
                }
            }
            protected RalnoZa.Parameter m_parameter;
            public ParameterSimpleTypeArrayHelper<uint> fnr_gain_arr { get; private set; }
        }
        /// <summary>
        /// Wraps fnr_gain_clamp_arr, a table separate from fnr_gain_arr. This class does not
        /// compare the two tables or apply one to the other.
        /// </summary>
        public class fnr_gain_clamp_arr_tabClass
        {
            /// <summary>
            /// Constructor to initialize the members.
            /// </summary>
            /// <param name="parameter">Type of ParameterList</param>
            public fnr_gain_clamp_arr_tabClass(RalnoZa.Parameter parameter = null)
            {
                m_parameter = null;
                if (parameter != null)
                {
                    Initialize(parameter);
                }
            }
            /// <summary>
            /// Type of ParameterList 
            /// </summary>
            public RalnoZa.Parameter Parameter
            {
                get
                {
                    return m_parameter;
                }
                set
                {
                    Initialize(value);
                }
            }
            /// <summary>
            /// VoidDelegate to handle the changes.
            /// </summary>
            public event EventHandler Modified;
            /// <summary>
            /// Initializes the members with the given parameter.
            /// </summary>
            /// <param name="parameter">Type of ParameterList</param>
            private void Initialize(RalnoZa.Parameter parameter)
            {
                if (m_parameter != null)
                {
                    m_parameter.Modified -= new System.EventHandler(this.HeaderObject_Modified);
                }
                m_parameter = parameter;
                // Both gain and clamp tables are uint, so their values can be compared directly
                // without conversion if a caller needs to.
                fnr_gain_clamp_arr = new ParameterSimpleTypeArrayHelper<uint>(m_parameter.Find("fnr_gain_clamp_arr"));
                m_parameter.Modified += new System.EventHandler(this.HeaderObject_Modified);
            }
            /// <summary>
            /// Method to fire Vvent whenever there is any modification.
            /// </summary>
            /// <param name="sender">Type of Object</param>
            /// <param name="e">Event</param>
            private void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (Modified != null)
                {
                    Modified(this, new System.EventArgs());
                }
            }
            protected RalnoZa.Parameter m_parameter;
            public ParameterSimpleTypeArrayHelper<uint> fnr_gain_clamp_arr { get; private set; }
        }
        /// <summary>
        /// Wraps the fnr_ac_th table, another uint array, reachable from the outer object as
        /// fnr_ac_th_tab.fnr_ac_th.
        /// </summary>
        public class fnr_ac_th_tabClass
        {
            /// <summary>
            /// Constructor to initialize the members.
            /// </summary>
            /// <param name="parameter">Type of ParameterList</param>
            public fnr_ac_th_tabClass(RalnoZa.Parameter parameter = null)
            {
                m_parameter = null;
                if (parameter != null)
                {
                    Initialize(parameter);
                }
            }
            /// <summary>
            /// Type of ParameterList 
            /// </summary>
            public RalnoZa.Parameter Parameter
            {
                get
                {
                    return m_parameter;
                }
                set
                {
                    Initialize(value);
                }
            }
            /// <summary>
            /// VoidDelegate to handle the changes.
            /// </summary>
            public event EventHandler Modified;
            /// <summary>
            /// Initializes the members with the given parameter.
            /// </summary>
            /// <param name="parameter">Type of ParameterList</param>
            private void Initialize(RalnoZa.Parameter parameter)
            {
                if (m_parameter != null)
                {
                    m_parameter.Modified -= new System.EventHandler(this.HeaderObject_Modified);
                }
                m_parameter = parameter;
                // If the table node lacks an fnr_ac_th child, the helper still gets built, from
                // whatever Find returned.
                fnr_ac_th = new ParameterSimpleTypeArrayHelper<uint>(m_parameter.Find("fnr_ac_th"));
                m_parameter.Modified += new System.EventHandler(this.HeaderObject_Modified);
            }
            /// <summary>
            /// Method to fire Vvent whenever there is any modification.
            /// </summary>
            /// <param name="sender">Type of Object</param>
            /// <param name="e">Event</param>
            private void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (Modified != null)
                {
                    Modified(this, new System.EventArgs());
                }
            }
            protected RalnoZa.Parameter m_parameter;
            public ParameterSimpleTypeArrayHelper<uint> fnr_ac_th { get; private set; }
        }
        /// <summary>
        /// Wraps filtering_nr_gain_arr, which follows the same constructor, rebinding and event
        /// rules as the tables above.
        /// </summary>
        public class filtering_nr_gain_arr_tabClass
        {
            /// <summary>
            /// Constructor to initialize the members.
            /// </summary>
            /// <param name="parameter">Type of ParameterList</param>
            public filtering_nr_gain_arr_tabClass(RalnoZa.Parameter parameter = null)
            {
                m_parameter = null;
                if (parameter != null)
                {
                    Initialize(parameter);
                }
            }
            /// <summary>
            /// Type of ParameterList 
            /// </summary>
            public RalnoZa.Parameter Parameter
            {
                get
                {
                    return m_parameter;
                }
                set
                {
                    Initialize(value);
                }
            }
            /// <summary>
            /// VoidDelegate to handle the changes.
            /// </summary>
            public event EventHandler Modified;
            /// <summary>
            /// Initializes the members with the given parameter.
            /// </summary>
            /// <param name="parameter">Type of ParameterList</param>
            private void Initialize(RalnoZa.Parameter parameter)
            {
                if (m_parameter != null)
                {
                    m_parameter.Modified -= new System.EventHandler(this.HeaderObject_Modified);
                }
                m_parameter = parameter;
                // Each Initialize call allocates a new helper here, so frequent rebinding creates
                // a new helper object each time.
                filtering_nr_gain_arr = new ParameterSimpleTypeArrayHelper<uint>(m_parameter.Find("filtering_nr_gain_arr"));
                m_parameter.Modified += new System.EventHandler(this.HeaderObject_Modified);
            }
            /// <summary>
            /// Method to fire Vvent whenever there is any modification.
            /// </summary>
            /// <param name="sender">Type of Object</param>
            /// <param name="e">Event</param>
            private void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (Modified != null)
                {
                    Modified(this, new System.EventArgs());
                }
            }
            protected RalnoZa.Parameter m_parameter;
            public ParameterSimpleTypeArrayHelper<uint> filtering_nr_gain_arr { get; private set; }
        }
        /// <summary>
        /// The blend_lnr and blend_snr tables are independent of lnr_gain_arr and snr_gain_arr, so
        /// writing one leaves the others untouched.
        /// </summary>
        public class blend_lnr_gain_arr_tabClass
        {
            /// <summary>
            /// Constructor to initialize the members.
            /// </summary>
            /// <param name="parameter">Type of ParameterList</param>
            public blend_lnr_gain_arr_tabClass(RalnoZa.Parameter parameter = null)
            {
                m_parameter = null;
                if (parameter != null)
                {
                    Initialize(parameter);
                }
            }
            /// <summary>
            /// Type of ParameterList 
            /// </summary>
            public RalnoZa.Parameter Parameter
            {
                get
                {
                    return m_parameter;
                }
                set
                {
                    Initialize(value);
                }
            }
            /// <summary>
            /// VoidDelegate to handle the changes.
            /// </summary>
            public event EventHandler Modified;
            /// <summary>
            /// Initializes the members with the given parameter.
            /// </summary>
            /// <param name="parameter">Type of ParameterList</param>
            private void Initialize(RalnoZa.Parameter parameter)
            {
                if (m_parameter != null)
                {
                    m_parameter.Modified -= new System.EventHandler(this.HeaderObject_Modified);
                }
                m_parameter = parameter;
                // The helper type is uint, matching the non-blend lnr table.
                blend_lnr_gain_arr = new ParameterSimpleTypeArrayHelper<uint>(m_parameter.Find("blend_lnr_gain_arr"));
                m_parameter.Modified += new System.EventHandler(this.HeaderObject_Modified);
            }
            /// <summary>
            /// Method to fire Vvent whenever there is any modification.
            /// </summary>
            /// <param name="sender">Type of Object</param>
            /// <param name="e">Event</param>
            private void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (Modified != null)
                {
                    Modified(this, new System.EventArgs());
                }
            }
            protected RalnoZa.Parameter m_parameter;
            public ParameterSimpleTypeArrayHelper<uint> blend_lnr_gain_arr { get; private set; }
        }
        /// <summary>
        /// Wraps blend_snr_gain_arr in the same way as its blend_lnr counterpart.
        /// </summary>
        public class blend_snr_gain_arr_tabClass
        {
            /// <summary>
            /// Constructor to initialize the members.
            /// </summary>
            /// <param name="parameter">Type of ParameterList</param>
            public blend_snr_gain_arr_tabClass(RalnoZa.Parameter parameter = null)
            {
                m_parameter = null;
                if (parameter != null)
                {
                    Initialize(parameter);
                }
            }
            /// <summary>
            /// Type of ParameterList 
            /// </summary>
            public RalnoZa.Parameter Parameter
            {
                get
                {
                    return m_parameter;
                }
                set
                {
                    Initialize(value);
                }
            }
            /// <summary>
            /// VoidDelegate to handle the changes.
            /// </summary>
            public event EventHandler Modified;
            /// <summary>
            /// Initializes the members with the given parameter.
            /// </summary>
            /// <param name="parameter">Type of ParameterList</param>
            private void Initialize(RalnoZa.Parameter parameter)
            {
                if (m_parameter != null)
                {
                    m_parameter.Modified -= new System.EventHandler(this.HeaderObject_Modified);
                }
                m_parameter = parameter;
                // A change to this array shows up as this wrapper's Modified event only if the
                // table node itself raises Modified.
                blend_snr_gain_arr = new ParameterSimpleTypeArrayHelper<uint>(m_parameter.Find("blend_snr_gain_arr"));
                m_parameter.Modified += new System.EventHandler(this.HeaderObject_Modified);
            }
            /// <summary>
            /// Method to fire Vvent whenever there is any modification.
            /// </summary>
            /// <param name="sender">Type of Object</param>
            /// <param name="e">Event</param>
            private void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (Modified != null)
                {
                    Modified(this, new System.EventArgs());
                }
            }
            protected RalnoZa.Parameter m_parameter;
            public ParameterSimpleTypeArrayHelper<uint> blend_snr_gain_arr { get; private set; }
        }
        /// <summary>
        /// The last table wrapper, for snr_gain_arr, built last by the outer Initialize.
        /// </summary>
        public class snr_gain_arr_tabClass
        {
            /// <summary>
            /// Constructor to initialize the members.
            /// </summary>
            /// <param name="parameter">Type of ParameterList</param>
            public snr_gain_arr_tabClass(RalnoZa.Parameter parameter = null)
            {
                m_parameter = null;
                if (parameter != null)
                {
                    Initialize(parameter);
                }
            }
            /// <summary>
            /// Type of ParameterList 
            /// </summary>
            public RalnoZa.Parameter Parameter
            {
                get
                {
                    return m_parameter;
                }
                set
                {
                    Initialize(value);
                }
            }
            /// <summary>
            /// VoidDelegate to handle the changes.
            /// </summary>
            public event EventHandler Modified;
            /// <summary>
            /// Initializes the members with the given parameter.
            /// </summary>
            /// <param name="parameter">Type of ParameterList</param>
            private void Initialize(RalnoZa.Parameter parameter)
            {
                if (m_parameter != null)
                {
                    m_parameter.Modified -= new System.EventHandler(this.HeaderObject_Modified);
                }
                m_parameter = parameter;
                // The same Find-then-helper step as in the other nine tables, with uint elements.
                snr_gain_arr = new ParameterSimpleTypeArrayHelper<uint>(m_parameter.Find("snr_gain_arr"));
                m_parameter.Modified += new System.EventHandler(this.HeaderObject_Modified);
            }
            /// <summary>
            /// Method to fire Vvent whenever there is any modification.
            /// </summary>
            /// <param name="sender">Type of Object</param>
            /// <param name="e">Event</param>
            private void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (Modified != null)
                {
                    // A fresh EventArgs is created on every raise, so listeners cannot tell
                    // repeated events apart by their arguments.
                    Modified(this, new System.EventArgs());
                }
            }
            protected RalnoZa.Parameter m_parameter;
            public ParameterSimpleTypeArrayHelper<uint> snr_gain_arr { get; private set; }
        }
        /// <summary>
        /// The outer node, set to null in the constructor and replaced only by Initialize. Being
        /// protected, it is visible to derived classes, which should assign through the Parameter
        /// setter so the tables and subscription stay in step.
        /// </summary>
        protected RalnoZa.Parameter m_parameter;
    }
}
