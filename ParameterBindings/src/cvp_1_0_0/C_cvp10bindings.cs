/*
 * Wraps the cvp10 parameter nodes in typed classes: a reserve block of unsigned settings, a region
 * data block of thresholds and mapping values with a nested distance-map table, and an AEC data
 * block that pairs a trigger with region data. Each wrapper binds one RalnoZa.Parameter in
 * Initialize, creates wrappers for named child nodes through Find, and relays the node's Modified
 * event with itself as sender. Value properties look their child node up by name on every access
 * and cast its Value to the declared type, so getters need the stored value to be of that type.
 * Nothing here caches values; reads and writes go straight to the node.
 */
#pragma warning disable
namespace cvp_1_0_0
{   
    using System;
    
    
    /// <summary>
    /// Holds only scalar settings, so binding does nothing beyond tracking the node and its
    /// Modified event.
    /// </summary>
    public class chromatix_cvp10_reserveTypeClass
    {
        protected RalnoZa.Parameter m_parameter;
        /// <summary>
        /// With null the wrapper stays unbound until Parameter is set.
        /// </summary>
        public chromatix_cvp10_reserveTypeClass(RalnoZa.Parameter parameter = null)
        {
            m_parameter = null;
            if (parameter != null)
                Initialize(parameter);
        }
        public RalnoZa.Parameter Parameter {
            get { return m_parameter; }
            set { Initialize(value); }
        }
        public event EventHandler Modified;
        /// <summary>
        /// Detaches from the previous node first, so after rebinding only the new node's changes
        /// raise Modified here.
        /// </summary>
        void Initialize(RalnoZa.Parameter parameter)
        {
            if (m_parameter != null)
                m_parameter.Modified -= HeaderObject_Modified;
            m_parameter = parameter;
            m_parameter.Modified += HeaderObject_Modified;
        }
        /// <summary>
        /// The sender is this wrapper, not the node that changed; with no subscriber nothing is
        /// raised.
        /// </summary>
        void HeaderObject_Modified(object sender, EventArgs e)
        {
            if (Modified != null)
                Modified(this, new EventArgs());
        }
        /// <summary>
        /// Resolved by name on each access, so the result follows a later rebinding.
        /// </summary>
        public RalnoZa.Parameter image_based_alignment_enableParameter {
            get { return m_parameter["image_based_alignment_enable"]; }
        }
        public System.UInt32 image_based_alignment_enable {
            // The getter casts the stored Value to UInt32, so it needs the node to hold that type.
            get { return (System.UInt32)image_based_alignment_enableParameter.Value; }
            set { image_based_alignment_enableParameter.Value = value; }
        }
        public RalnoZa.Parameter descriptor_lpfParameter {
            get { return m_parameter["descriptor_lpf"]; }
        }
        public System.UInt32 descriptor_lpf {
            get { return (System.UInt32)descriptor_lpfParameter.Value; }
            set { descriptor_lpfParameter.Value = value; }
        }
        public RalnoZa.Parameter fpx_score_shiftParameter {
            get { return m_parameter["fpx_score_shift"]; }
        }
        public System.UInt32 fpx_score_shift {
            get { return (System.UInt32)fpx_score_shiftParameter.Value; }
            set { fpx_score_shiftParameter.Value = value; }
        }
        public RalnoZa.Parameter inlier_track_enableParameter {
            get { return m_parameter["inlier_track_enable"]; }
        }
        public System.UInt32 inlier_track_enable {
            get { return (System.UInt32)inlier_track_enableParameter.Value; }
            set { inlier_track_enableParameter.Value = value; }
        }
        public RalnoZa.Parameter transform_modelParameter {
            get { return m_parameter["transform_model"]; }
        }
        public System.UInt32 transform_model {
            get { return (System.UInt32)transform_modelParameter.Value; }
            set { transform_modelParameter.Value = value; }
        }
    }
    
    /// <summary>
    /// Binds region data: scalar thresholds and mapping values read through name lookups, plus one
    /// nested table built at binding time.
    /// </summary>
    public class cvp10_rgn_dataTypeClass
    {
        /// <summary>
        /// Recreated on each Initialize, so a reference kept across a rebinding still points at the
        /// old table node.
        /// </summary>
        public cvp10_rgn_dataTypeClass.robustness_measure_dist_map_tabClass robustness_measure_dist_map_tab;
        protected RalnoZa.Parameter m_parameter;
        public cvp10_rgn_dataTypeClass(RalnoZa.Parameter parameter = null)
        {
            m_parameter = null;
            if (parameter != null)
                Initialize(parameter);
        }
        public RalnoZa.Parameter Parameter {
            get { return m_parameter; }
            set { Initialize(value); }
        }
        public event EventHandler Modified;
        void Initialize(RalnoZa.Parameter parameter)
        {
            if (m_parameter != null)
                m_parameter.Modified -= HeaderObject_Modified;
            m_parameter = parameter;
            // Uses Find for the nested table; if that yields null, the table wrapper is created
            // unbound.
            robustness_measure_dist_map_tab = new cvp10_rgn_dataTypeClass.robustness_measure_dist_map_tabClass(m_parameter.Find("robustness_measure_dist_map_tab"));
            m_parameter.Modified += HeaderObject_Modified;
        }
        void HeaderObject_Modified(object sender, EventArgs e)
        {
            if (Modified != null)
                Modified(this, new EventArgs());
        }
        /// <summary>
        /// Each threshold and mapping value below is a separate named child node, read and written
        /// independently of the others.
        /// </summary>
        public RalnoZa.Parameter robustness_max_allowed_nccParameter {
            get { return m_parameter["robustness_max_allowed_ncc"]; }
        }
        public System.UInt32 robustness_max_allowed_ncc {
            get { return (System.UInt32)robustness_max_allowed_nccParameter.Value; }
            set { robustness_max_allowed_nccParameter.Value = value; }
        }
        public RalnoZa.Parameter robustness_min_allowed_tar_varParameter {
            get { return m_parameter["robustness_min_allowed_tar_var"]; }
        }
        public System.UInt32 robustness_min_allowed_tar_var {
            get { return (System.UInt32)robustness_min_allowed_tar_varParameter.Value; }
            set { robustness_min_allowed_tar_varParameter.Value = value; }
        }
        public RalnoZa.Parameter robustness_meaningful_ncc_diffParameter {
            get { return m_parameter["robustness_meaningful_ncc_diff"]; }
        }
        public System.UInt32 robustness_meaningful_ncc_diff {
            get { return (System.UInt32)robustness_meaningful_ncc_diffParameter.Value; }
            set { robustness_meaningful_ncc_diffParameter.Value = value; }
        }
        public RalnoZa.Parameter fpx_thresholdParameter {
            get { return m_parameter["fpx_threshold"]; }
        }
        public System.UInt32 fpx_threshold {
            get { return (System.UInt32)fpx_thresholdParameter.Value; }
            set { fpx_thresholdParameter.Value = value; }
        }
        public RalnoZa.Parameter desc_match_thresholdParameter {
            get { return m_parameter["desc_match_threshold"]; }
        }
        public System.UInt32 desc_match_threshold {
            get { return (System.UInt32)desc_match_thresholdParameter.Value; }
            set { desc_match_thresholdParameter.Value = value; }
        }
        public RalnoZa.Parameter enable_transform_confidenceParameter {
            get { return m_parameter["enable_transform_confidence"]; }
        }
        public System.UInt32 enable_transform_confidence {
            get { return (System.UInt32)enable_transform_confidenceParameter.Value; }
            set { enable_transform_confidenceParameter.Value = value; }
        }
        public RalnoZa.Parameter transform_confidence_mapping_baseParameter {
            get { return m_parameter["transform_confidence_mapping_base"]; }
        }
        public System.UInt32 transform_confidence_mapping_base {
            get { return (System.UInt32)transform_confidence_mapping_baseParameter.Value; }
            set { transform_confidence_mapping_baseParameter.Value = value; }
        }
        public RalnoZa.Parameter transform_confidence_mapping_c1Parameter {
            get { return m_parameter["transform_confidence_mapping_c1"]; }
        }
        public System.UInt32 transform_confidence_mapping_c1 {
            get { return (System.UInt32)transform_confidence_mapping_c1Parameter.Value; }
            set { transform_confidence_mapping_c1Parameter.Value = value; }
        }
        public RalnoZa.Parameter transform_confidence_mapping_c2Parameter {
            get { return m_parameter["transform_confidence_mapping_c2"]; }
        }
        public System.UInt32 transform_confidence_mapping_c2 {
            get { return (System.UInt32)transform_confidence_mapping_c2Parameter.Value; }
            set { transform_confidence_mapping_c2Parameter.Value = value; }
        }
        public RalnoZa.Parameter transform_confidence_thr_to_force_identity_transformParameter {
            get { return m_parameter["transform_confidence_thr_to_force_identity_transform"]; }
        }
        public System.UInt32 transform_confidence_thr_to_force_identity_transform {
            get { return (System.UInt32)transform_confidence_thr_to_force_identity_transformParameter.Value; }
            set { transform_confidence_thr_to_force_identity_transformParameter.Value = value; }
        }
        public RalnoZa.Parameter multi_frame_input_resolutionParameter {
            get { return m_parameter["multi_frame_input_resolution"]; }
        }
        public System.UInt32 multi_frame_input_resolution {
            get { return (System.UInt32)multi_frame_input_resolutionParameter.Value; }
            set { multi_frame_input_resolutionParameter.Value = value; }
        }
        public RalnoZa.Parameter video_registration_down_scale_ratioParameter {
            get { return m_parameter["video_registration_down_scale_ratio"]; }
        }
        public System.Single video_registration_down_scale_ratio {
            // The only floating-point field here; the getter casts Value to Single, so it needs
            // the node to hold that type rather than an integer.
            get { return (System.Single)video_registration_down_scale_ratioParameter.Value; }
            set { video_registration_down_scale_ratioParameter.Value = value; }
        }
        
        /// <summary>
        /// Holds one array of unsigned values, exposed through a helper rather than per-element
        /// properties.
        /// </summary>
        public class robustness_measure_dist_map_tabClass
        {
            protected RalnoZa.Parameter m_parameter;
            public robustness_measure_dist_map_tabClass(RalnoZa.Parameter parameter = null)
            {
                m_parameter = null;
                if (parameter != null)
                    Initialize(parameter);
            }
            public RalnoZa.Parameter Parameter {
                get { return m_parameter; }
                set { Initialize(value); }
            }
            public event EventHandler Modified;
            void Initialize(RalnoZa.Parameter parameter)
            {
                if (m_parameter != null)
                    m_parameter.Modified -= HeaderObject_Modified;
                m_parameter = parameter;
                // A new helper is made on every binding, so a helper obtained earlier stays tied
                // to the old node.
                robustness_measure_dist_map = new RalnoZa.ParameterSimpleTypeArrayHelper<UInt32>(m_parameter.Find("robustness_measure_dist_map"));
                m_parameter.Modified += HeaderObject_Modified;
            }
            void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (Modified != null)
                    Modified(this, new EventArgs());
            }
            /// <summary>
            /// The private setter means only Initialize replaces the helper.
            /// </summary>
            public RalnoZa.ParameterSimpleTypeArrayHelper<UInt32> robustness_measure_dist_map { get; private set; }
        }
    }
    
    /// <summary>
    /// One AEC-triggered entry: a trigger point wrapper and the region data that goes with it, both
    /// built from named children.
    /// </summary>
    public class mod_cvp10_aec_dataTypeClass
    {
        public globalelements.trigger_pt_type_aecClass aec_trigger;
        public cvp10_rgn_dataTypeClass cvp10_rgn_data;
        protected RalnoZa.Parameter m_parameter;
        public mod_cvp10_aec_dataTypeClass(RalnoZa.Parameter parameter = null)
        {
            m_parameter = null;
            if (parameter != null)
                Initialize(parameter);
        }
        public RalnoZa.Parameter Parameter {
            get { return m_parameter; }
            set { Initialize(value); }
        }
        public event EventHandler Modified;
        void Initialize(RalnoZa.Parameter parameter)
        {
            if (m_parameter != null)
                m_parameter.Modified -= HeaderObject_Modified;
            m_parameter = parameter;
            // The trigger wrapper comes from globalelements, not from the ispglobalelements used
            // by the cv12 bindings.
            aec_trigger = new globalelements.trigger_pt_type_aecClass(m_parameter.Find("aec_trigger"));
            // Constructing this runs the region wrapper's own Initialize, which in turn builds its
            // distance-map table.
            cvp10_rgn_data = new cvp10_rgn_dataTypeClass(m_parameter.Find("cvp10_rgn_data"));
            m_parameter.Modified += HeaderObject_Modified;
        }
        void HeaderObject_Modified(object sender, EventArgs e)
        {
            if (Modified != null)
                Modified(this, new EventArgs());
        }
    }
}
#pragma warning restore
