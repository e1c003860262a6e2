/*
 * Gives typed, read-only access to a fixed tree of tuning parameters reached through an XML-backed
 * node, and picks the concrete subclass for a module version. Each property walks from the
 * inherited Node through one or two named child levels, always at index 0. It casts the leaf to
 * XmlWrapperFix for single values or XmlWrapperArrFix for tables. No property keeps a field, so
 * every read repeats the lookup and reflects whatever Node holds at that moment. Instances come
 * from Get, which maps the Major.Minor pair of a Version onto a subclass and throws for any pair
 * it does not know.
 */
using System;
using DataModel.Helpers;
using DataModel.Xml;

namespace DataModel.ISPCode
{
    /// <summary>
    /// Abstract base whose members are all lookups relative to Node, which is not declared here and
    /// so comes from XmlWrappersGroop. Any subclass inherits exactly these paths. There are no
    /// setters: the properties only hand out the wrapper objects found under the node. The model
    /// argument of the constructor goes straight to the base class and is not read anywhere in this
    /// class.
    /// </summary>
    public abstract class ANRCore : XmlWrappersGroop
    {
        #region properties
        /// <summary>
        /// Every property below follows this pattern. The name joins the section, the index used
        /// and the leaf name, so this one reads child luma_chroma_filter_config number 0 and then
        /// its child threshold_lut_control_avg_block_size number 0. Renaming a property leaves the
        /// lookup unchanged. Editing a string literal changes which XML element is found.
        /// </summary>
        public XmlWrapperFix luma_chroma_filter_config_0_threshold_lut_control_avg_block_size
        {
            // The as cast gives null rather than throwing when the leaf exists but is another
            // wrapper type, so callers must be ready for null. If the section lookup itself yields
            // null, the second indexer call throws NullReferenceException before the cast is
            // reached.
            get { return Node["luma_chroma_filter_config", 0]["threshold_lut_control_avg_block_size", 0] as XmlWrapperFix; }
        }

        /// <summary>
        /// The six luma_filter_config leaves pair a filter setting with a dcind setting, first for
        /// minimum isotropic size and then for manual derivative flags. Two second-derivative
        /// influence radii follow, one for filtering and one for dc indication.
        /// </summary>
        public XmlWrapperFix luma_filter_config_0_filter_isotropic_min_filter_size
        {
            get { return Node["luma_filter_config", 0]["filter_isotropic_min_filter_size", 0] as XmlWrapperFix; }
        }

        /// <summary>
        /// Although the leaf name says flags, it comes back as the same XmlWrapperFix type as the
        /// numeric entries; this class does no bit decoding of its own.
        /// </summary>
        public XmlWrapperFix luma_filter_config_0_filter_manual_derivatives_flags
        {
            get { return Node["luma_filter_config", 0]["filter_manual_derivatives_flags", 0] as XmlWrapperFix; }
        }

        public XmlWrapperFix luma_filter_config_0_dcind_isotropic_min_size
        {
            get { return Node["luma_filter_config", 0]["dcind_isotropic_min_size", 0] as XmlWrapperFix; }
        }

        public XmlWrapperFix luma_filter_config_0_dcind_manual_derivatives_flags
        {
            get { return Node["luma_filter_config", 0]["dcind_manual_derivatives_flags", 0] as XmlWrapperFix; }
        }

        public XmlWrapperFix luma_filter_config_0_second_derivative_max_influence_radius_filtering
        {
            get { return Node["luma_filter_config", 0]["second_derivative_max_influence_radius_filtering", 0] as XmlWrapperFix; }
        }

        public XmlWrapperFix luma_filter_config_0_second_derivative_max_influence_radius_dc_indication
        {
            get { return Node["luma_filter_config", 0]["second_derivative_max_influence_radius_dc_indication", 0] as XmlWrapperFix; }
        }

        /// <summary>
        /// chroma_filter_config repeats the first four leaf names of luma_filter_config under its
        /// own section name. It has no second-derivative radius entries, so code that walks both
        /// planes in the same way must not expect those two properties on the chroma side.
        /// </summary>
        public XmlWrapperFix chroma_filter_config_0_filter_isotropic_min_filter_size
        {
            get { return Node["chroma_filter_config", 0]["filter_isotropic_min_filter_size", 0] as XmlWrapperFix; }
        }

        public XmlWrapperFix chroma_filter_config_0_filter_manual_derivatives_flags
        {
            get { return Node["chroma_filter_config", 0]["filter_manual_derivatives_flags", 0] as XmlWrapperFix; }
        }

        public XmlWrapperFix chroma_filter_config_0_dcind_isotropic_min_size
        {
            get { return Node["chroma_filter_config", 0]["dcind_isotropic_min_size", 0] as XmlWrapperFix; }
        }

        public XmlWrapperFix chroma_filter_config_0_dcind_manual_derivatives_flags
        {
            get { return Node["chroma_filter_config", 0]["dcind_manual_derivatives_flags", 0] as XmlWrapperFix; }
        }

        /// <summary>
        /// luma_filter_kernel holds two parallel families, edge and flat. The edge family starts
        /// with a kernel size and an automatic definition granularity, then a 1x1 center
        /// coefficient, then shift values for each kernel size. The 3x3 size has horver and diag
        /// shifts, while 5x5, 7x7 and 9x9 each add a complement shift.
        /// </summary>
        public XmlWrapperFix luma_filter_kernel_0_edge_kernel_size
        {
            get { return Node["luma_filter_kernel", 0]["edge_kernel_size", 0] as XmlWrapperFix; }
        }

        public XmlWrapperFix luma_filter_kernel_0_automatic_definition_granularity
        {
            get { return Node["luma_filter_kernel", 0]["automatic_definition_granularity", 0] as XmlWrapperFix; }
        }

        /// <summary>
        /// The manual edge entries are stored one leaf per size and shift kind rather than as a
        /// table. Each is read separately through its own XmlWrapperFix, and no property relates
        /// one size to the next.
        /// </summary>
        public XmlWrapperFix luma_filter_kernel_0_manual_edge_kernel_1x1_center_coefficient
        {
            get { return Node["luma_filter_kernel", 0]["manual_edge_kernel_1x1_center_coefficient", 0] as XmlWrapperFix; }
        }

        public XmlWrapperFix luma_filter_kernel_0_manual_edge_kernel_3x3_horver_shift
        {
            get { return Node["luma_filter_kernel", 0]["manual_edge_kernel_3x3_horver_shift", 0] as XmlWrapperFix; }
        }

        public XmlWrapperFix luma_filter_kernel_0_manual_edge_kernel_3x3_diag_shift
        {
            get { return Node["luma_filter_kernel", 0]["manual_edge_kernel_3x3_diag_shift", 0] as XmlWrapperFix; }
        }

        public XmlWrapperFix luma_filter_kernel_0_manual_edge_kernel_5x5_horver_shift
        {
            get { return Node["luma_filter_kernel", 0]["manual_edge_kernel_5x5_horver_shift", 0] as XmlWrapperFix; }
        }

        public XmlWrapperFix luma_filter_kernel_0_manual_edge_kernel_5x5_diag_shift
        {
            get { return Node["luma_filter_kernel", 0]["manual_edge_kernel_5x5_diag_shift", 0] as XmlWrapperFix; }
        }

        public XmlWrapperFix luma_filter_kernel_0_manual_edge_kernel_5x5_complement_shift
        {
            get { return Node["luma_filter_kernel", 0]["manual_edge_kernel_5x5_complement_shift", 0] as XmlWrapperFix; }
        }

        public XmlWrapperFix luma_filter_kernel_0_manual_edge_kernel_7x7_horver_shift
        {
            get { return Node["luma_filter_kernel", 0]["manual_edge_kernel_7x7_horver_shift", 0] as XmlWrapperFix; }
        }

        public XmlWrapperFix luma_filter_kernel_0_manual_edge_kernel_7x7_diag_shift
        {
            get { return Node["luma_filter_kernel", 0]["manual_edge_kernel_7x7_diag_shift", 0] as XmlWrapperFix; }
        }

        public XmlWrapperFix luma_filter_kernel_0_manual_edge_kernel_7x7_complement_shift
        {
            get { return Node["luma_filter_kernel", 0]["manual_edge_kernel_7x7_complement_shift", 0] as XmlWrapperFix; }
        }

        public XmlWrapperFix luma_filter_kernel_0_manual_edge_kernel_9x9_horver_shift
        {
            get { return Node["luma_filter_kernel", 0]["manual_edge_kernel_9x9_horver_shift", 0] as XmlWrapperFix; }
        }

        public XmlWrapperFix luma_filter_kernel_0_manual_edge_kernel_9x9_diag_shift
        {
            get { return Node["luma_filter_kernel", 0]["manual_edge_kernel_9x9_diag_shift", 0] as XmlWrapperFix; }
        }

        public XmlWrapperFix luma_filter_kernel_0_manual_edge_kernel_9x9_complement_shift
        {
            get { return Node["luma_filter_kernel", 0]["manual_edge_kernel_9x9_complement_shift", 0] as XmlWrapperFix; }
        }

        /// <summary>
        /// The flat family mirrors the edge family leaf for leaf under manual_flat_kernel_ names
        /// and adds a blend weight. Its size is a manual entry, and there is no automatic
        /// granularity leaf on the flat side.
        /// </summary>
        public XmlWrapperFix luma_filter_kernel_0_manual_flat_kernel_blend_weight
        {
            get { return Node["luma_filter_kernel", 0]["manual_flat_kernel_blend_weight", 0] as XmlWrapperFix; }
        }

        public XmlWrapperFix luma_filter_kernel_0_manual_flat_kernel_size
        {
            get { return Node["luma_filter_kernel", 0]["manual_flat_kernel_size", 0] as XmlWrapperFix; }
        }

        public XmlWrapperFix luma_filter_kernel_0_manual_flat_kernel_1x1_center_coefficient
        {
            get { return Node["luma_filter_kernel", 0]["manual_flat_kernel_1x1_center_coefficient", 0] as XmlWrapperFix; }
        }

        public XmlWrapperFix luma_filter_kernel_0_manual_flat_kernel_3x3_horver_shift
        {
            get { return Node["luma_filter_kernel", 0]["manual_flat_kernel_3x3_horver_shift", 0] as XmlWrapperFix; }
        }

        public XmlWrapperFix luma_filter_kernel_0_manual_flat_kernel_3x3_diag_shift
        {
            get { return Node["luma_filter_kernel", 0]["manual_flat_kernel_3x3_diag_shift", 0] as XmlWrapperFix; }
        }

        public XmlWrapperFix luma_filter_kernel_0_manual_flat_kernel_5x5_horver_shift
        {
            get { return Node["luma_filter_kernel", 0]["manual_flat_kernel_5x5_horver_shift", 0] as XmlWrapperFix; }
        }

        public XmlWrapperFix luma_filter_kernel_0_manual_flat_kernel_5x5_diag_shift
        {
            get { return Node["luma_filter_kernel", 0]["manual_flat_kernel_5x5_diag_shift", 0] as XmlWrapperFix; }
        }

        public XmlWrapperFix luma_filter_kernel_0_manual_flat_kernel_5x5_complement_shift
        {
            get { return Node["luma_filter_kernel", 0]["manual_flat_kernel_5x5_complement_shift", 0] as XmlWrapperFix; }
        }

        public XmlWrapperFix luma_filter_kernel_0_manual_flat_kernel_7x7_horver_shift
        {
            get { return Node["luma_filter_kernel", 0]["manual_flat_kernel_7x7_horver_shift", 0] as XmlWrapperFix; }
        }

        public XmlWrapperFix luma_filter_kernel_0_manual_flat_kernel_7x7_diag_shift
        {
            get { return Node["luma_filter_kernel", 0]["manual_flat_kernel_7x7_diag_shift", 0] as XmlWrapperFix; }
        }

        public XmlWrapperFix luma_filter_kernel_0_manual_flat_kernel_7x7_complement_shift
        {
            get { return Node["luma_filter_kernel", 0]["manual_flat_kernel_7x7_complement_shift", 0] as XmlWrapperFix; }
        }

        public XmlWrapperFix luma_filter_kernel_0_manual_flat_kernel_9x9_horver_shift
        {
            get { return Node["luma_filter_kernel", 0]["manual_flat_kernel_9x9_horver_shift", 0] as XmlWrapperFix; }
        }

        public XmlWrapperFix luma_filter_kernel_0_manual_flat_kernel_9x9_diag_shift
        {
            get { return Node["luma_filter_kernel", 0]["manual_flat_kernel_9x9_diag_shift", 0] as XmlWrapperFix; }
        }

        public XmlWrapperFix luma_filter_kernel_0_manual_flat_kernel_9x9_complement_shift
        {
            get { return Node["luma_filter_kernel", 0]["manual_flat_kernel_9x9_complement_shift", 0] as XmlWrapperFix; }
        }

        /// <summary>
        /// chroma_filter_kernel exposes a single kernel size only; none of the per-size shift
        /// entries of the luma kernel section have chroma counterparts in this class.
        /// </summary>
        public XmlWrapperFix chroma_filter_kernel_0_kernel_size
        {
            get { return Node["chroma_filter_kernel", 0]["kernel_size", 0] as XmlWrapperFix; }
        }

        /// <summary>
        /// luma_peak_management has ten leaves, named in two stages. The seven detect entries are
        /// hard environment activity, hard distance from average, the three soft entries, extreme
        /// distance from max/min, and dcsize sensitivity. The three correction entries are mode,
        /// smart area minimum inner distance and isotropic activity threshold.
        /// </summary>
        public XmlWrapperFix luma_peak_management_0_detect_hard_decision_environment_activity
        {
            get { return Node["luma_peak_management", 0]["detect_hard_decision_environment_activity", 0] as XmlWrapperFix; }
        }

        public XmlWrapperFix luma_peak_management_0_detect_hard_decision_distance_from_average
        {
            get { return Node["luma_peak_management", 0]["detect_hard_decision_distance_from_average", 0] as XmlWrapperFix; }
        }

        /// <summary>
        /// The soft decision is spread over three leaves, lower limit, offset and slope, each read
        /// on its own. This class neither combines them nor checks them against one another.
        /// </summary>
        public XmlWrapperFix luma_peak_management_0_detect_soft_decision_distance_from_average_lower_limit
        {
            get { return Node["luma_peak_management", 0]["detect_soft_decision_distance_from_average_lower_limit", 0] as XmlWrapperFix; }
        }

        public XmlWrapperFix luma_peak_management_0_detect_soft_decision_distance_from_average_offset
        {
            get { return Node["luma_peak_management", 0]["detect_soft_decision_distance_from_average_offset", 0] as XmlWrapperFix; }
        }

        public XmlWrapperFix luma_peak_management_0_detect_soft_decision_distance_from_average_slope
        {
            get { return Node["luma_peak_management", 0]["detect_soft_decision_distance_from_average_slope", 0] as XmlWrapperFix; }
        }

        public XmlWrapperFix luma_peak_management_0_detect_extreme_decision_distance_from_maxmin
        {
            get { return Node["luma_peak_management", 0]["detect_extreme_decision_distance_from_maxmin", 0] as XmlWrapperFix; }
        }

        public XmlWrapperFix luma_peak_management_0_detect_dcsize_decision_sensitivity
        {
            get { return Node["luma_peak_management", 0]["detect_dcsize_decision_sensitivity", 0] as XmlWrapperFix; }
        }

        /// <summary>
        /// correction_mode opens the correction stage of the section; the smart area distance and
        /// the isotropic activity threshold that follow sit beside it as separate scalars.
        /// </summary>
        public XmlWrapperFix luma_peak_management_0_correction_mode
        {
            get { return Node["luma_peak_management", 0]["correction_mode", 0] as XmlWrapperFix; }
        }

        public XmlWrapperFix luma_peak_management_0_correction_area_smart_min_inner_distance
        {
            get { return Node["luma_peak_management", 0]["correction_area_smart_min_inner_distance", 0] as XmlWrapperFix; }
        }

        public XmlWrapperFix luma_peak_management_0_correction_isotropic_activity_threshold
        {
            get { return Node["luma_peak_management", 0]["correction_isotropic_activity_threshold", 0] as XmlWrapperFix; }
        }

        /// <summary>
        /// chroma_peak_management uses the same ten leaf names as the luma section in the same
        /// order. A property for one plane therefore maps to the other by swapping only the section
        /// prefix.
        /// </summary>
        public XmlWrapperFix chroma_peak_management_0_detect_hard_decision_environment_activity
        {
            get { return Node["chroma_peak_management", 0]["detect_hard_decision_environment_activity", 0] as XmlWrapperFix; }
        }

        public XmlWrapperFix chroma_peak_management_0_detect_hard_decision_distance_from_average
        {
            get { return Node["chroma_peak_management", 0]["detect_hard_decision_distance_from_average", 0] as XmlWrapperFix; }
        }

        public XmlWrapperFix chroma_peak_management_0_detect_soft_decision_distance_from_average_lower_limit
        {
            get { return Node["chroma_peak_management", 0]["detect_soft_decision_distance_from_average_lower_limit", 0] as XmlWrapperFix; }
        }

        public XmlWrapperFix chroma_peak_management_0_detect_soft_decision_distance_from_average_offset
        {
            get { return Node["chroma_peak_management", 0]["detect_soft_decision_distance_from_average_offset", 0] as XmlWrapperFix; }
        }

        public XmlWrapperFix chroma_peak_management_0_detect_soft_decision_distance_from_average_slope
        {
            get { return Node["chroma_peak_management", 0]["detect_soft_decision_distance_from_average_slope", 0] as XmlWrapperFix; }
        }

        public XmlWrapperFix chroma_peak_management_0_detect_extreme_decision_distance_from_maxmin
        {
            get { return Node["chroma_peak_management", 0]["detect_extreme_decision_distance_from_maxmin", 0] as XmlWrapperFix; }
        }

        public XmlWrapperFix chroma_peak_management_0_detect_dcsize_decision_sensitivity
        {
            get { return Node["chroma_peak_management", 0]["detect_dcsize_decision_sensitivity", 0] as XmlWrapperFix; }
        }

        public XmlWrapperFix chroma_peak_management_0_correction_mode
        {
            get { return Node["chroma_peak_management", 0]["correction_mode", 0] as XmlWrapperFix; }
        }

        public XmlWrapperFix chroma_peak_management_0_correction_area_smart_min_inner_distance
        {
            get { return Node["chroma_peak_management", 0]["correction_area_smart_min_inner_distance", 0] as XmlWrapperFix; }
        }

        public XmlWrapperFix chroma_peak_management_0_correction_isotropic_activity_threshold
        {
            get { return Node["chroma_peak_management", 0]["correction_isotropic_activity_threshold", 0] as XmlWrapperFix; }
        }

        /// <summary>
        /// inter_length_thr_modification keeps one input indication threshold scale per plane, luma
        /// and chroma, side by side in a single section rather than in separate plane sections.
        /// </summary>
        public XmlWrapperFix inter_length_thr_modification_0_luma_input_indication_thr_modification_scale
        {
            get { return Node["inter_length_thr_modification", 0]["luma_input_indication_thr_modification_scale", 0] as XmlWrapperFix; }
        }

        public XmlWrapperFix inter_length_thr_modification_0_chroma_input_indication_thr_modification_scale
        {
            get { return Node["inter_length_thr_modification", 0]["chroma_input_indication_thr_modification_scale", 0] as XmlWrapperFix; }
        }

        /// <summary>
        /// inter_length_output_indication also mixes planes in one section and tells them apart by
        /// leaf prefix. The luma side has five leaves, including a parallel neighbour distance. The
        /// chroma side has four and only the perpendicular distance.
        /// </summary>
        public XmlWrapperFix inter_length_output_indication_0_luma_center_binarization_minflatval
        {
            get { return Node["inter_length_output_indication", 0]["luma_center_binarization_minflatval", 0] as XmlWrapperFix; }
        }

        public XmlWrapperFix inter_length_output_indication_0_luma_neighbours_binarization_minflatval
        {
            get { return Node["inter_length_output_indication", 0]["luma_neighbours_binarization_minflatval", 0] as XmlWrapperFix; }
        }

        public XmlWrapperFix inter_length_output_indication_0_luma_neighbours_parallel_dist
        {
            get { return Node["inter_length_output_indication", 0]["luma_neighbours_parallel_dist", 0] as XmlWrapperFix; }
        }

        public XmlWrapperFix inter_length_output_indication_0_luma_neighbours_perpendicular_dist
        {
            get { return Node["inter_length_output_indication", 0]["luma_neighbours_perpendicular_dist", 0] as XmlWrapperFix; }
        }

        public XmlWrapperFix inter_length_output_indication_0_luma_neighbours_agreement_sensitivity
        {
            get { return Node["inter_length_output_indication", 0]["luma_neighbours_agreement_sensitivity", 0] as XmlWrapperFix; }
        }

        public XmlWrapperFix inter_length_output_indication_0_chroma_center_binarization_minflatval
        {
            get { return Node["inter_length_output_indication", 0]["chroma_center_binarization_minflatval", 0] as XmlWrapperFix; }
        }

        public XmlWrapperFix inter_length_output_indication_0_chroma_neighbours_binarization_minflatval
        {
            get { return Node["inter_length_output_indication", 0]["chroma_neighbours_binarization_minflatval", 0] as XmlWrapperFix; }
        }

        public XmlWrapperFix inter_length_output_indication_0_chroma_neighbours_perpendicular_dist
        {
            get { return Node["inter_length_output_indication", 0]["chroma_neighbours_perpendicular_dist", 0] as XmlWrapperFix; }
        }

        public XmlWrapperFix inter_length_output_indication_0_chroma_neighbours_agreement_sensitivity
        {
            get { return Node["inter_length_output_indication", 0]["chroma_neighbours_agreement_sensitivity", 0] as XmlWrapperFix; }
        }

        /// <summary>
        /// grey_treatment has fifteen leaves: an enable entry and two detect conditions,
        /// chromaticity and Y max derivative, each given as a radius plus low and high thresholds.
        /// Then come two greydcsize chromaticity thresholds, per-channel Y, U and V threshold
        /// modification targets, and isotropic filter scale, offset and size.
        /// </summary>
        public XmlWrapperFix grey_treatment_0_enable_grey_treatment_dcblend2_chroma_modification
        {
            get { return Node["grey_treatment", 0]["enable_grey_treatment_dcblend2_chroma_modification", 0] as XmlWrapperFix; }
        }

        /// <summary>
        /// Each grey detect condition is three leaves in the order radius, thr_low, thr_high. Low
        /// and high are separate wrappers, and nothing here checks that low stays at or below high.
        /// </summary>
        public XmlWrapperFix grey_treatment_0_detect_grey_condition_chromaticity_radius
        {
            get { return Node["grey_treatment", 0]["detect_grey_condition_chromaticity_radius", 0] as XmlWrapperFix; }
        }

        public XmlWrapperFix grey_treatment_0_detect_grey_condition_chromaticity_thr_low
        {
            get { return Node["grey_treatment", 0]["detect_grey_condition_chromaticity_thr_low", 0] as XmlWrapperFix; }
        }

        public XmlWrapperFix grey_treatment_0_detect_grey_condition_chromaticity_thr_high
        {
            get { return Node["grey_treatment", 0]["detect_grey_condition_chromaticity_thr_high", 0] as XmlWrapperFix; }
        }

        public XmlWrapperFix grey_treatment_0_detect_grey_condition_y_max_derivative_radius
        {
            get { return Node["grey_treatment", 0]["detect_grey_condition_y_max_derivative_radius", 0] as XmlWrapperFix; }
        }

        public XmlWrapperFix grey_treatment_0_detect_grey_condition_y_max_derivative_thr_low
        {
            get { return Node["grey_treatment", 0]["detect_grey_condition_y_max_derivative_thr_low", 0] as XmlWrapperFix; }
        }

        public XmlWrapperFix grey_treatment_0_detect_grey_condition_y_max_derivative_thr_high
        {
            get { return Node["grey_treatment", 0]["detect_grey_condition_y_max_derivative_thr_high", 0] as XmlWrapperFix; }
        }

        public XmlWrapperFix grey_treatment_0_detect_greydcsize_neighbors_chromaticity_thr
        {
            get { return Node["grey_treatment", 0]["detect_greydcsize_neighbors_chromaticity_thr", 0] as XmlWrapperFix; }
        }

        public XmlWrapperFix grey_treatment_0_detect_greydcsize_center_detail_chromaticity_thr
        {
            get { return Node["grey_treatment", 0]["detect_greydcsize_center_detail_chromaticity_thr", 0] as XmlWrapperFix; }
        }

        /// <summary>
        /// The three thr_modification_target leaves differ only in the final letter y, u or v; they
        /// are separate scalar wrappers, not one table.
        /// </summary>
        public XmlWrapperFix grey_treatment_0_thr_modification_target_y
        {
            get { return Node["grey_treatment", 0]["thr_modification_target_y", 0] as XmlWrapperFix; }
        }

        public XmlWrapperFix grey_treatment_0_thr_modification_target_u
        {
            get { return Node["grey_treatment", 0]["thr_modification_target_u", 0] as XmlWrapperFix; }
        }

        public XmlWrapperFix grey_treatment_0_thr_modification_target_v
        {
            get { return Node["grey_treatment", 0]["thr_modification_target_v", 0] as XmlWrapperFix; }
        }

        /// <summary>
        /// The isotropic filter is described by independent scale and offset scalars, followed by a
        /// filter size; this scale-then-offset pairing recurs throughout the class.
        /// </summary>
        public XmlWrapperFix grey_treatment_0_isotropic_filter_blend_factor_scale
        {
            get { return Node["grey_treatment", 0]["isotropic_filter_blend_factor_scale", 0] as XmlWrapperFix; }
        }

        public XmlWrapperFix grey_treatment_0_isotropic_filter_blend_factor_offset
        {
            get { return Node["grey_treatment", 0]["isotropic_filter_blend_factor_offset", 0] as XmlWrapperFix; }
        }

        public XmlWrapperFix grey_treatment_0_isotropic_filter_size
        {
            get { return Node["grey_treatment", 0]["isotropic_filter_size", 0] as XmlWrapperFix; }
        }

        /// <summary>
        /// chroma_filter_extension has eighteen leaves. The first twelve start with median_detect
        /// and cover the override condition, corner detail, triple chromaticities, and isotropic
        /// and directional decisions. After them come two bilateral entries and four extension
        /// thresholds.
        /// </summary>
        public XmlWrapperFix chroma_filter_extension_0_median_detect_override_detail_condition_chromaticity_thr
        {
            get { return Node["chroma_filter_extension", 0]["median_detect_override_detail_condition_chromaticity_thr", 0] as XmlWrapperFix; }
        }

        public XmlWrapperFix chroma_filter_extension_0_median_detect_override_detail_condition_y_max_derivative_thr
        {
            get { return Node["chroma_filter_extension", 0]["median_detect_override_detail_condition_y_max_derivative_thr", 0] as XmlWrapperFix; }
        }

        public XmlWrapperFix chroma_filter_extension_0_median_detect_corner_detail_sensitivity_y
        {
            get { return Node["chroma_filter_extension", 0]["median_detect_corner_detail_sensitivity_y", 0] as XmlWrapperFix; }
        }

        public XmlWrapperFix chroma_filter_extension_0_median_detect_corner_detail_sensitivity_uv
        {
            get { return Node["chroma_filter_extension", 0]["median_detect_corner_detail_sensitivity_uv", 0] as XmlWrapperFix; }
        }

        public XmlWrapperFix chroma_filter_extension_0_median_detect_triple_chromaticities_detail_thr_up_down
        {
            get { return Node["chroma_filter_extension", 0]["median_detect_triple_chromaticities_detail_thr_up_down", 0] as XmlWrapperFix; }
        }

        public XmlWrapperFix chroma_filter_extension_0_median_detect_triple_chromaticities_detail_thr_external
        {
            get { return Node["chroma_filter_extension", 0]["median_detect_triple_chromaticities_detail_thr_external", 0] as XmlWrapperFix; }
        }

        /// <summary>
        /// The isotropic and directional decisions line up three for three: an enforce-detail
        /// entry, a neighbours detail sensitivity, and a far_scale for that sensitivity.
        /// </summary>
        public XmlWrapperFix chroma_filter_extension_0_median_detect_isotropic_self_decision_enforce_detail
        {
            get { return Node["chroma_filter_extension", 0]["median_detect_isotropic_self_decision_enforce_detail", 0] as XmlWrapperFix; }
        }

        public XmlWrapperFix chroma_filter_extension_0_median_detect_isotropic_neighbors_detail_sensitivity
        {
            get { return Node["chroma_filter_extension", 0]["median_detect_isotropic_neighbors_detail_sensitivity", 0] as XmlWrapperFix; }
        }

        public XmlWrapperFix chroma_filter_extension_0_median_detect_isotropic_neighbors_detail_sensitivity_far_scale
        {
            get { return Node["chroma_filter_extension", 0]["median_detect_isotropic_neighbors_detail_sensitivity_far_scale", 0] as XmlWrapperFix; }
        }

        public XmlWrapperFix chroma_filter_extension_0_median_detect_directional_self_decision_enforce_detail
        {
            get { return Node["chroma_filter_extension", 0]["median_detect_directional_self_decision_enforce_detail", 0] as XmlWrapperFix; }
        }

        public XmlWrapperFix chroma_filter_extension_0_median_detect_directional_neighbors_detail_sensitivity
        {
            get { return Node["chroma_filter_extension", 0]["median_detect_directional_neighbors_detail_sensitivity", 0] as XmlWrapperFix; }
        }

        public XmlWrapperFix chroma_filter_extension_0_median_detect_directional_neighbors_detail_sensitivity_far_scale
        {
            get { return Node["chroma_filter_extension", 0]["median_detect_directional_neighbors_detail_sensitivity_far_scale", 0] as XmlWrapperFix; }
        }

        /// <summary>
        /// The bilateral pair gives a minimal decision size and a filter size as two independent
        /// scalars under the same section.
        /// </summary>
        public XmlWrapperFix chroma_filter_extension_0_bilateral_decision_minimalsize
        {
            get { return Node["chroma_filter_extension", 0]["bilateral_decision_minimalsize", 0] as XmlWrapperFix; }
        }

        public XmlWrapperFix chroma_filter_extension_0_bilateral_filtersize
        {
            get { return Node["chroma_filter_extension", 0]["bilateral_filtersize", 0] as XmlWrapperFix; }
        }

        /// <summary>
        /// The four extension thresholds cover every combination of kind, flat or grey, with window
        /// size, 9x9 or 11x11, each named in the leaf.
        /// </summary>
        public XmlWrapperFix chroma_filter_extension_0_chroma_flat_indication_extension_threshold_9x9
        {
            get { return Node["chroma_filter_extension", 0]["chroma_flat_indication_extension_threshold_9x9", 0] as XmlWrapperFix; }
        }

        public XmlWrapperFix chroma_filter_extension_0_chroma_flat_indication_extension_threshold_11x11
        {
            get { return Node["chroma_filter_extension", 0]["chroma_flat_indication_extension_threshold_11x11", 0] as XmlWrapperFix; }
        }

        public XmlWrapperFix chroma_filter_extension_0_chroma_grey_indication_extension_threshold_9x9
        {
            get { return Node["chroma_filter_extension", 0]["chroma_grey_indication_extension_threshold_9x9", 0] as XmlWrapperFix; }
        }

        public XmlWrapperFix chroma_filter_extension_0_chroma_grey_indication_extension_threshold_11x11
        {
            get { return Node["chroma_filter_extension", 0]["chroma_grey_indication_extension_threshold_11x11", 0] as XmlWrapperFix; }
        }

        /// <summary>
        /// luma_smoothing_treatment has fourteen leaves grouped by prefix. They are three edge
        /// smoothing entries, a transition smoothing filter size, and five transition isotropic
        /// neighbours entries. Then come three flat isotropic neighbours entries for 3x3 and 5x5,
        /// and two smoothing kernel shifts.
        /// </summary>
        public XmlWrapperFix luma_smoothing_treatment_0_edge_smoothing_binarization_minflatval
        {
            get { return Node["luma_smoothing_treatment", 0]["edge_smoothing_binarization_minflatval", 0] as XmlWrapperFix; }
        }

        public XmlWrapperFix luma_smoothing_treatment_0_edge_smoothing_binarization_maxedgeval
        {
            get { return Node["luma_smoothing_treatment", 0]["edge_smoothing_binarization_maxedgeval", 0] as XmlWrapperFix; }
        }

        public XmlWrapperFix luma_smoothing_treatment_0_edge_smoothing_agreement_number
        {
            get { return Node["luma_smoothing_treatment", 0]["edge_smoothing_agreement_number", 0] as XmlWrapperFix; }
        }

        public XmlWrapperFix luma_smoothing_treatment_0_transition_smoothing_filter_size
        {
            get { return Node["luma_smoothing_treatment", 0]["transition_smoothing_filter_size", 0] as XmlWrapperFix; }
        }

        /// <summary>
        /// The transition isotropic neighbours group gives three binarization bounds: a min flat
        /// value, a min edge value and a max edge value. Two agreement entries follow: a
        /// sensitivity and a flat-versus-voters setting.
        /// </summary>
        public XmlWrapperFix luma_smoothing_treatment_0_transition_isotropic_neighbours_binarization_minflatval
        {
            get { return Node["luma_smoothing_treatment", 0]["transition_isotropic_neighbours_binarization_minflatval", 0] as XmlWrapperFix; }
        }

        public XmlWrapperFix luma_smoothing_treatment_0_transition_isotropic_neighbours_binarization_minedgeval
        {
            get { return Node["luma_smoothing_treatment", 0]["transition_isotropic_neighbours_binarization_minedgeval", 0] as XmlWrapperFix; }
        }

        public XmlWrapperFix luma_smoothing_treatment_0_transition_isotropic_neighbours_binarization_maxedgeval
        {
            get { return Node["luma_smoothing_treatment", 0]["transition_isotropic_neighbours_binarization_maxedgeval", 0] as XmlWrapperFix; }
        }

        public XmlWrapperFix luma_smoothing_treatment_0_transition_isotropic_neighbours_agreement_sensitivity
        {
            get { return Node["luma_smoothing_treatment", 0]["transition_isotropic_neighbours_agreement_sensitivity", 0] as XmlWrapperFix; }
        }

        public XmlWrapperFix luma_smoothing_treatment_0_transition_isotropic_neighbours_agreement_flat_vs_voters
        {
            get { return Node["luma_smoothing_treatment", 0]["transition_isotropic_neighbours_agreement_flat_vs_voters", 0] as XmlWrapperFix; }
        }

        public XmlWrapperFix luma_smoothing_treatment_0_flat_isotropic_3x3_neighbours_binarization_minflatval
        {
            get { return Node["luma_smoothing_treatment", 0]["flat_isotropic_3x3_neighbours_binarization_minflatval", 0] as XmlWrapperFix; }
        }

        public XmlWrapperFix luma_smoothing_treatment_0_flat_isotropic_3x3_neighbours_agreement_sensitivity
        {
            get { return Node["luma_smoothing_treatment", 0]["flat_isotropic_3x3_neighbours_agreement_sensitivity", 0] as XmlWrapperFix; }
        }

        public XmlWrapperFix luma_smoothing_treatment_0_flat_isotropic_5x5_neighbours_agreement_sensitivity
        {
            get { return Node["luma_smoothing_treatment", 0]["flat_isotropic_5x5_neighbours_agreement_sensitivity", 0] as XmlWrapperFix; }
        }

        public XmlWrapperFix luma_smoothing_treatment_0_smoothing_kernel_3x3_shift
        {
            get { return Node["luma_smoothing_treatment", 0]["smoothing_kernel_3x3_shift", 0] as XmlWrapperFix; }
        }

        public XmlWrapperFix luma_smoothing_treatment_0_smoothing_kernel_5x5_horver_shift
        {
            get { return Node["luma_smoothing_treatment", 0]["smoothing_kernel_5x5_horver_shift", 0] as XmlWrapperFix; }
        }

        /// <summary>
        /// chroma_smoothing_treatment has twelve leaves. Compared with the luma section it lacks
        /// transition_smoothing_filter_size and the 5x5 flat agreement sensitivity. Its kernel
        /// shifts are for 1x1 and 3x3 rather than 3x3 and 5x5 horver.
        /// </summary>
        public XmlWrapperFix chroma_smoothing_treatment_0_edge_smoothing_binarization_minflatval
        {
            get { return Node["chroma_smoothing_treatment", 0]["edge_smoothing_binarization_minflatval", 0] as XmlWrapperFix; }
        }

        public XmlWrapperFix chroma_smoothing_treatment_0_edge_smoothing_binarization_maxedgeval
        {
            get { return Node["chroma_smoothing_treatment", 0]["edge_smoothing_binarization_maxedgeval", 0] as XmlWrapperFix; }
        }

        public XmlWrapperFix chroma_smoothing_treatment_0_edge_smoothing_agreement_number
        {
            get { return Node["chroma_smoothing_treatment", 0]["edge_smoothing_agreement_number", 0] as XmlWrapperFix; }
        }

        public XmlWrapperFix chroma_smoothing_treatment_0_transition_isotropic_neighbours_binarization_minflatval
        {
            get { return Node["chroma_smoothing_treatment", 0]["transition_isotropic_neighbours_binarization_minflatval", 0] as XmlWrapperFix; }
        }

        public XmlWrapperFix chroma_smoothing_treatment_0_transition_isotropic_neighbours_binarization_minedgeval
        {
            get { return Node["chroma_smoothing_treatment", 0]["transition_isotropic_neighbours_binarization_minedgeval", 0] as XmlWrapperFix; }
        }

        public XmlWrapperFix chroma_smoothing_treatment_0_transition_isotropic_neighbours_binarization_maxedgeval
        {
            get { return Node["chroma_smoothing_treatment", 0]["transition_isotropic_neighbours_binarization_maxedgeval", 0] as XmlWrapperFix; }
        }

        public XmlWrapperFix chroma_smoothing_treatment_0_transition_isotropic_neighbours_agreement_sensitivity
        {
            get { return Node["chroma_smoothing_treatment", 0]["transition_isotropic_neighbours_agreement_sensitivity", 0] as XmlWrapperFix; }
        }

        public XmlWrapperFix chroma_smoothing_treatment_0_transition_isotropic_neighbours_agreement_flat_vs_voters
        {
            get { return Node["chroma_smoothing_treatment", 0]["transition_isotropic_neighbours_agreement_flat_vs_voters", 0] as XmlWrapperFix; }
        }

        public XmlWrapperFix chroma_smoothing_treatment_0_flat_isotropic_3x3_neighbours_binarization_minflatval
        {
            get { return Node["chroma_smoothing_treatment", 0]["flat_isotropic_3x3_neighbours_binarization_minflatval", 0] as XmlWrapperFix; }
        }

        public XmlWrapperFix chroma_smoothing_treatment_0_flat_isotropic_3x3_neighbours_agreement_sensitivity
        {
            get { return Node["chroma_smoothing_treatment", 0]["flat_isotropic_3x3_neighbours_agreement_sensitivity", 0] as XmlWrapperFix; }
        }

        public XmlWrapperFix chroma_smoothing_treatment_0_smoothing_kernel_1x1_shift
        {
            get { return Node["chroma_smoothing_treatment", 0]["smoothing_kernel_1x1_shift", 0] as XmlWrapperFix; }
        }

        public XmlWrapperFix chroma_smoothing_treatment_0_smoothing_kernel_3x3_shift
        {
            get { return Node["chroma_smoothing_treatment", 0]["smoothing_kernel_3x3_shift", 0] as XmlWrapperFix; }
        }

        /// <summary>
        /// The lnr section starts with three elliptic scalars, xc, yc and a, each read as its own
        /// XmlWrapperFix.
        /// </summary>
        public XmlWrapperFix lnr_0_elliptic_xc
        {
            get { return Node["lnr", 0]["elliptic_xc", 0] as XmlWrapperFix; }
        }

        public XmlWrapperFix lnr_0_elliptic_yc
        {
            get { return Node["lnr", 0]["elliptic_yc", 0] as XmlWrapperFix; }
        }

        public XmlWrapperFix lnr_0_elliptic_a
        {
            get { return Node["lnr", 0]["elliptic_a", 0] as XmlWrapperFix; }
        }

        /// <summary>
        /// This is the first table property, and its path goes one level deeper. It runs from the
        /// section to a child whose name ends in _tab, then to the element inside it, at index 0
        /// every time. The leaf is cast to XmlWrapperArrFix, and a scalar leaf reached this way
        /// would give null through the as cast.
        /// </summary>
        public XmlWrapperArrFix lnr_0_luma_filter_lut_thr_y_tab_1_luma_filter_lut_thr_y
        {
            // With three chained indexer calls, a missing _tab level fails like a missing section.
            // If it yields null, the next indexer call throws NullReferenceException.
            get { return Node["lnr", 0]["luma_filter_lut_thr_y_tab", 0]["luma_filter_lut_thr_y", 0] as XmlWrapperArrFix; }
        }

        public XmlWrapperArrFix lnr_0_luma_filter_lut_thr_uv_tab_1_luma_filter_lut_thr_uv
        {
            get { return Node["lnr", 0]["luma_filter_lut_thr_uv_tab", 0]["luma_filter_lut_thr_uv", 0] as XmlWrapperArrFix; }
        }

        /// <summary>
        /// lnr holds five tables. The luma and chroma filters each have a y threshold table and a
        /// uv threshold table, and one strength modifier radius blend table follows them.
        /// </summary>
        public XmlWrapperArrFix lnr_0_chroma_filter_lut_thr_y_tab_1_chroma_filter_lut_thr_y
        {
            get { return Node["lnr", 0]["chroma_filter_lut_thr_y_tab", 0]["chroma_filter_lut_thr_y", 0] as XmlWrapperArrFix; }
        }

        public XmlWrapperArrFix lnr_0_chroma_filter_lut_thr_uv_tab_1_chroma_filter_lut_thr_uv
        {
            get { return Node["lnr", 0]["chroma_filter_lut_thr_uv_tab", 0]["chroma_filter_lut_thr_uv", 0] as XmlWrapperArrFix; }
        }

        /// <summary>
        /// The radius blend table is the only lnr table not split by channel; it has a single table
        /// under its _tab element.
        /// </summary>
        public XmlWrapperArrFix lnr_0_strength_modifier_radius_blend_lut_tab_1_strength_modifier_radius_blend_lut
        {
            get { return Node["lnr", 0]["strength_modifier_radius_blend_lut_tab", 0]["strength_modifier_radius_blend_lut", 0] as XmlWrapperArrFix; }
        }

        /// <summary>
        /// After the tables, lnr has three target factors for dcblend2 and flat kernel weight. Then
        /// come three automatic_influence entries, one each for the luma LUTs, the chroma LUTs and
        /// the radius blend LUT.
        /// </summary>
        public XmlWrapperFix lnr_0_luma_lnr_dcblend2_target_factor
        {
            get { return Node["lnr", 0]["luma_lnr_dcblend2_target_factor", 0] as XmlWrapperFix; }
        }

        public XmlWrapperFix lnr_0_luma_lnr_flat_kernel_weight_target_factor
        {
            get { return Node["lnr", 0]["luma_lnr_flat_kernel_weight_target_factor", 0] as XmlWrapperFix; }
        }

        public XmlWrapperFix lnr_0_chroma_lnr_cnr_dcblend2_target_factor
        {
            get { return Node["lnr", 0]["chroma_lnr_cnr_dcblend2_target_factor", 0] as XmlWrapperFix; }
        }

        public XmlWrapperFix lnr_0_automatic_influence_luma_luts
        {
            get { return Node["lnr", 0]["automatic_influence_luma_luts", 0] as XmlWrapperFix; }
        }

        public XmlWrapperFix lnr_0_automatic_influence_chroma_luts
        {
            get { return Node["lnr", 0]["automatic_influence_chroma_luts", 0] as XmlWrapperFix; }
        }

        public XmlWrapperFix lnr_0_automatic_influence_modifier_radius_blend_lut
        {
            get { return Node["lnr", 0]["automatic_influence_modifier_radius_blend_lut", 0] as XmlWrapperFix; }
        }

        /// <summary>
        /// The cnr detection bounds come as six tables in start/end pairs for angle, chromaticity
        /// and luma. Each table is read on its own, and this class does not compare their lengths
        /// or contents.
        /// </summary>
        public XmlWrapperArrFix cnr_0_detect_angle_start_tab_1_detect_angle_start
        {
            get { return Node["cnr", 0]["detect_angle_start_tab", 0]["detect_angle_start", 0] as XmlWrapperArrFix; }
        }

        public XmlWrapperArrFix cnr_0_detect_angle_end_tab_1_detect_angle_end
        {
            get { return Node["cnr", 0]["detect_angle_end_tab", 0]["detect_angle_end", 0] as XmlWrapperArrFix; }
        }

        public XmlWrapperArrFix cnr_0_detect_chromaticity_start_tab_1_detect_chromaticity_start
        {
            get { return Node["cnr", 0]["detect_chromaticity_start_tab", 0]["detect_chromaticity_start", 0] as XmlWrapperArrFix; }
        }

        public XmlWrapperArrFix cnr_0_detect_chromaticity_end_tab_1_detect_chromaticity_end
        {
            get { return Node["cnr", 0]["detect_chromaticity_end_tab", 0]["detect_chromaticity_end", 0] as XmlWrapperArrFix; }
        }

        public XmlWrapperArrFix cnr_0_detect_luma_start_tab_1_detect_luma_start
        {
            get { return Node["cnr", 0]["detect_luma_start_tab", 0]["detect_luma_start", 0] as XmlWrapperArrFix; }
        }

        public XmlWrapperArrFix cnr_0_detect_luma_end_tab_1_detect_luma_end
        {
            get { return Node["cnr", 0]["detect_luma_end_tab", 0]["detect_luma_end", 0] as XmlWrapperArrFix; }
        }

        /// <summary>
        /// Four color0 skin saturation scalars give minimum and maximum saturation at y_min and at
        /// y_max. They are plain XmlWrapperFix leaves placed between cnr tables.
        /// </summary>
        public XmlWrapperFix cnr_0_detect_color0_skin_saturation_min_y_min
        {
            get { return Node["cnr", 0]["detect_color0_skin_saturation_min_y_min", 0] as XmlWrapperFix; }
        }

        public XmlWrapperFix cnr_0_detect_color0_skin_saturation_max_y_min
        {
            get { return Node["cnr", 0]["detect_color0_skin_saturation_max_y_min", 0] as XmlWrapperFix; }
        }

        public XmlWrapperFix cnr_0_detect_color0_skin_saturation_min_y_max
        {
            get { return Node["cnr", 0]["detect_color0_skin_saturation_min_y_max", 0] as XmlWrapperFix; }
        }

        public XmlWrapperFix cnr_0_detect_color0_skin_saturation_max_y_max
        {
            get { return Node["cnr", 0]["detect_color0_skin_saturation_max_y_max", 0] as XmlWrapperFix; }
        }

        /// <summary>
        /// boundary_weight and transition_ratio are tables. The color0_transition_ratio_external
        /// leaf that follows them is a single scalar in the same cnr section.
        /// </summary>
        public XmlWrapperArrFix cnr_0_boundary_weight_tab_1_boundary_weight
        {
            get { return Node["cnr", 0]["boundary_weight_tab", 0]["boundary_weight", 0] as XmlWrapperArrFix; }
        }

        public XmlWrapperArrFix cnr_0_transition_ratio_tab_1_transition_ratio
        {
            get { return Node["cnr", 0]["transition_ratio_tab", 0]["transition_ratio", 0] as XmlWrapperArrFix; }
        }

        public XmlWrapperFix cnr_0_color0_transition_ratio_external
        {
            get { return Node["cnr", 0]["color0_transition_ratio_external", 0] as XmlWrapperFix; }
        }

        /// <summary>
        /// cnr holds five tables for the luma filter: threshold scales for y and uv, then offsets
        /// for y, u and v. The chroma filter block after it repeats the same five in the same order
        /// with chroma_ names.
        /// </summary>
        public XmlWrapperArrFix cnr_0_luma_filter_threshold_scale_y_tab_1_luma_filter_threshold_scale_y
        {
            get { return Node["cnr", 0]["luma_filter_threshold_scale_y_tab", 0]["luma_filter_threshold_scale_y", 0] as XmlWrapperArrFix; }
        }

        public XmlWrapperArrFix cnr_0_luma_filter_threshold_scale_uv_tab_1_luma_filter_threshold_scale_uv
        {
            get { return Node["cnr", 0]["luma_filter_threshold_scale_uv_tab", 0]["luma_filter_threshold_scale_uv", 0] as XmlWrapperArrFix; }
        }

        public XmlWrapperArrFix cnr_0_luma_filter_offset_y_tab_1_luma_filter_offset_y
        {
            get { return Node["cnr", 0]["luma_filter_offset_y_tab", 0]["luma_filter_offset_y", 0] as XmlWrapperArrFix; }
        }

        public XmlWrapperArrFix cnr_0_luma_filter_offset_u_tab_1_luma_filter_offset_u
        {
            get { return Node["cnr", 0]["luma_filter_offset_u_tab", 0]["luma_filter_offset_u", 0] as XmlWrapperArrFix; }
        }

        public XmlWrapperArrFix cnr_0_luma_filter_offset_v_tab_1_luma_filter_offset_v
        {
            get { return Node["cnr", 0]["luma_filter_offset_v_tab", 0]["luma_filter_offset_v", 0] as XmlWrapperArrFix; }
        }

        /// <summary>
        /// These are the chroma counterparts of the five luma filter threshold and offset tables
        /// above, in matching order.
        /// </summary>
        public XmlWrapperArrFix cnr_0_chroma_filter_threshold_scale_y_tab_1_chroma_filter_threshold_scale_y
        {
            get { return Node["cnr", 0]["chroma_filter_threshold_scale_y_tab", 0]["chroma_filter_threshold_scale_y", 0] as XmlWrapperArrFix; }
        }

        public XmlWrapperArrFix cnr_0_chroma_filter_threshold_scale_uv_tab_1_chroma_filter_threshold_scale_uv
        {
            get { return Node["cnr", 0]["chroma_filter_threshold_scale_uv_tab", 0]["chroma_filter_threshold_scale_uv", 0] as XmlWrapperArrFix; }
        }

        public XmlWrapperArrFix cnr_0_chroma_filter_offset_y_tab_1_chroma_filter_offset_y
        {
            get { return Node["cnr", 0]["chroma_filter_offset_y_tab", 0]["chroma_filter_offset_y", 0] as XmlWrapperArrFix; }
        }

        public XmlWrapperArrFix cnr_0_chroma_filter_offset_u_tab_1_chroma_filter_offset_u
        {
            get { return Node["cnr", 0]["chroma_filter_offset_u_tab", 0]["chroma_filter_offset_u", 0] as XmlWrapperArrFix; }
        }

        public XmlWrapperArrFix cnr_0_chroma_filter_offset_v_tab_1_chroma_filter_offset_v
        {
            get { return Node["cnr", 0]["chroma_filter_offset_v_tab", 0]["chroma_filter_offset_v", 0] as XmlWrapperArrFix; }
        }

        /// <summary>
        /// Four base far modifier scalars cover each pairing of filter, luma or chroma, with
        /// channel group, y or uv.
        /// </summary>
        public XmlWrapperFix cnr_0_luma_filter_base_far_modifier_y
        {
            get { return Node["cnr", 0]["luma_filter_base_far_modifier_y", 0] as XmlWrapperFix; }
        }

        public XmlWrapperFix cnr_0_luma_filter_base_far_modifier_uv
        {
            get { return Node["cnr", 0]["luma_filter_base_far_modifier_uv", 0] as XmlWrapperFix; }
        }

        public XmlWrapperFix cnr_0_chroma_filter_base_far_modifier_y
        {
            get { return Node["cnr", 0]["chroma_filter_base_far_modifier_y", 0] as XmlWrapperFix; }
        }

        public XmlWrapperFix cnr_0_chroma_filter_base_far_modifier_uv
        {
            get { return Node["cnr", 0]["chroma_filter_base_far_modifier_uv", 0] as XmlWrapperFix; }
        }

        /// <summary>
        /// The last three cnr tables are a luma dcblend2 weight scale, a restricted chroma dcblend2
        /// weight scale and a luma flat kernel blend weight scale.
        /// </summary>
        public XmlWrapperArrFix cnr_0_luma_dcblend2_weight_scale_tab_1_luma_dcblend2_weight_scale
        {
            get { return Node["cnr", 0]["luma_dcblend2_weight_scale_tab", 0]["luma_dcblend2_weight_scale", 0] as XmlWrapperArrFix; }
        }

        public XmlWrapperArrFix cnr_0_chroma_dcblend2_weight_restricted_scale_tab_1_chroma_dcblend2_weight_restricted_scale
        {
            get { return Node["cnr", 0]["chroma_dcblend2_weight_restricted_scale_tab", 0]["chroma_dcblend2_weight_restricted_scale", 0] as XmlWrapperArrFix; }
        }

        public XmlWrapperArrFix cnr_0_luma_flat_kernel_blend_weight_scale_tab_1_luma_flat_kernel_blend_weight_scale
        {
            get { return Node["cnr", 0]["luma_flat_kernel_blend_weight_scale_tab", 0]["luma_flat_kernel_blend_weight_scale", 0] as XmlWrapperArrFix; }
        }

        /// <summary>
        /// luma_filter_detection_thresholds groups its entries by channel, y then u then v. Each
        /// channel has a per_y table, a per_uv table, top and bottom limits, and modifier pairs.
        /// The y channel has five modifier pairs: close3, der2_close3, far, close_external and
        /// far_external.
        /// </summary>
        public XmlWrapperArrFix luma_filter_detection_thresholds_0_y_threshold_per_y_tab_1_y_threshold_per_y
        {
            get { return Node["luma_filter_detection_thresholds", 0]["y_threshold_per_y_tab", 0]["y_threshold_per_y", 0] as XmlWrapperArrFix; }
        }

        public XmlWrapperArrFix luma_filter_detection_thresholds_0_y_threshold_per_uv_tab_1_y_threshold_per_uv
        {
            get { return Node["luma_filter_detection_thresholds", 0]["y_threshold_per_uv_tab", 0]["y_threshold_per_uv", 0] as XmlWrapperArrFix; }
        }

        /// <summary>
        /// Top and bottom limits are separate scalars; no property here checks that bottom stays
        /// below top.
        /// </summary>
        public XmlWrapperFix luma_filter_detection_thresholds_0_y_threshold_top_limit
        {
            get { return Node["luma_filter_detection_thresholds", 0]["y_threshold_top_limit", 0] as XmlWrapperFix; }
        }

        public XmlWrapperFix luma_filter_detection_thresholds_0_y_threshold_bottom_limit
        {
            get { return Node["luma_filter_detection_thresholds", 0]["y_threshold_bottom_limit", 0] as XmlWrapperFix; }
        }

        /// <summary>
        /// Every modifier is read as two leaves with the same prefix, _scale then _offset, each as
        /// its own XmlWrapperFix.
        /// </summary>
        public XmlWrapperFix luma_filter_detection_thresholds_0_y_threshold_close3_mod_scale
        {
            get { return Node["luma_filter_detection_thresholds", 0]["y_threshold_close3_mod_scale", 0] as XmlWrapperFix; }
        }

        public XmlWrapperFix luma_filter_detection_thresholds_0_y_threshold_close3_mod_offset
        {
            get { return Node["luma_filter_detection_thresholds", 0]["y_threshold_close3_mod_offset", 0] as XmlWrapperFix; }
        }

        public XmlWrapperFix luma_filter_detection_thresholds_0_y_threshold_der2_close3_mod_scale
        {
            get { return Node["luma_filter_detection_thresholds", 0]["y_threshold_der2_close3_mod_scale", 0] as XmlWrapperFix; }
        }

        public XmlWrapperFix luma_filter_detection_thresholds_0_y_threshold_der2_close3_mod_offset
        {
            get { return Node["luma_filter_detection_thresholds", 0]["y_threshold_der2_close3_mod_offset", 0] as XmlWrapperFix; }
        }

        public XmlWrapperFix luma_filter_detection_thresholds_0_y_threshold_far_mod_scale
        {
            get { return Node["luma_filter_detection_thresholds", 0]["y_threshold_far_mod_scale", 0] as XmlWrapperFix; }
        }

        public XmlWrapperFix luma_filter_detection_thresholds_0_y_threshold_far_mod_offset
        {
            get { return Node["luma_filter_detection_thresholds", 0]["y_threshold_far_mod_offset", 0] as XmlWrapperFix; }
        }

        public XmlWrapperFix luma_filter_detection_thresholds_0_y_threshold_close_external_mod_scale
        {
            get { return Node["luma_filter_detection_thresholds", 0]["y_threshold_close_external_mod_scale", 0] as XmlWrapperFix; }
        }

        public XmlWrapperFix luma_filter_detection_thresholds_0_y_threshold_close_external_mod_offset
        {
            get { return Node["luma_filter_detection_thresholds", 0]["y_threshold_close_external_mod_offset", 0] as XmlWrapperFix; }
        }

        public XmlWrapperFix luma_filter_detection_thresholds_0_y_threshold_far_external_mod_scale
        {
            get { return Node["luma_filter_detection_thresholds", 0]["y_threshold_far_external_mod_scale", 0] as XmlWrapperFix; }
        }

        public XmlWrapperFix luma_filter_detection_thresholds_0_y_threshold_far_external_mod_offset
        {
            get { return Node["luma_filter_detection_thresholds", 0]["y_threshold_far_external_mod_offset", 0] as XmlWrapperFix; }
        }

        /// <summary>
        /// The u block repeats the y layout but keeps only the far and far_external modifier pairs,
        /// giving eight leaves in all.
        /// </summary>
        public XmlWrapperArrFix luma_filter_detection_thresholds_0_u_threshold_per_y_tab_1_u_threshold_per_y
        {
            get { return Node["luma_filter_detection_thresholds", 0]["u_threshold_per_y_tab", 0]["u_threshold_per_y", 0] as XmlWrapperArrFix; }
        }

        public XmlWrapperArrFix luma_filter_detection_thresholds_0_u_threshold_per_uv_tab_1_u_threshold_per_uv
        {
            get { return Node["luma_filter_detection_thresholds", 0]["u_threshold_per_uv_tab", 0]["u_threshold_per_uv", 0] as XmlWrapperArrFix; }
        }

        public XmlWrapperFix luma_filter_detection_thresholds_0_u_threshold_top_limit
        {
            get { return Node["luma_filter_detection_thresholds", 0]["u_threshold_top_limit", 0] as XmlWrapperFix; }
        }

        public XmlWrapperFix luma_filter_detection_thresholds_0_u_threshold_bottom_limit
        {
            get { return Node["luma_filter_detection_thresholds", 0]["u_threshold_bottom_limit", 0] as XmlWrapperFix; }
        }

        public XmlWrapperFix luma_filter_detection_thresholds_0_u_threshold_far_mod_scale
        {
            get { return Node["luma_filter_detection_thresholds", 0]["u_threshold_far_mod_scale", 0] as XmlWrapperFix; }
        }

        public XmlWrapperFix luma_filter_detection_thresholds_0_u_threshold_far_mod_offset
        {
            get { return Node["luma_filter_detection_thresholds", 0]["u_threshold_far_mod_offset", 0] as XmlWrapperFix; }
        }

        public XmlWrapperFix luma_filter_detection_thresholds_0_u_threshold_far_external_mod_scale
        {
            get { return Node["luma_filter_detection_thresholds", 0]["u_threshold_far_external_mod_scale", 0] as XmlWrapperFix; }
        }

        public XmlWrapperFix luma_filter_detection_thresholds_0_u_threshold_far_external_mod_offset
        {
            get { return Node["luma_filter_detection_thresholds", 0]["u_threshold_far_external_mod_offset", 0] as XmlWrapperFix; }
        }

        /// <summary>
        /// The v block has the same eight leaves as the u block, with v_ in place of u_.
        /// </summary>
        public XmlWrapperArrFix luma_filter_detection_thresholds_0_v_threshold_per_y_tab_1_v_threshold_per_y
        {
            get { return Node["luma_filter_detection_thresholds", 0]["v_threshold_per_y_tab", 0]["v_threshold_per_y", 0] as XmlWrapperArrFix; }
        }

        public XmlWrapperArrFix luma_filter_detection_thresholds_0_v_threshold_per_uv_tab_1_v_threshold_per_uv
        {
            get { return Node["luma_filter_detection_thresholds", 0]["v_threshold_per_uv_tab", 0]["v_threshold_per_uv", 0] as XmlWrapperArrFix; }
        }

        public XmlWrapperFix luma_filter_detection_thresholds_0_v_threshold_top_limit
        {
            get { return Node["luma_filter_detection_thresholds", 0]["v_threshold_top_limit", 0] as XmlWrapperFix; }
        }

        public XmlWrapperFix luma_filter_detection_thresholds_0_v_threshold_bottom_limit
        {
            get { return Node["luma_filter_detection_thresholds", 0]["v_threshold_bottom_limit", 0] as XmlWrapperFix; }
        }

        public XmlWrapperFix luma_filter_detection_thresholds_0_v_threshold_far_mod_scale
        {
            get { return Node["luma_filter_detection_thresholds", 0]["v_threshold_far_mod_scale", 0] as XmlWrapperFix; }
        }

        public XmlWrapperFix luma_filter_detection_thresholds_0_v_threshold_far_mod_offset
        {
            get { return Node["luma_filter_detection_thresholds", 0]["v_threshold_far_mod_offset", 0] as XmlWrapperFix; }
        }

        public XmlWrapperFix luma_filter_detection_thresholds_0_v_threshold_far_external_mod_scale
        {
            get { return Node["luma_filter_detection_thresholds", 0]["v_threshold_far_external_mod_scale", 0] as XmlWrapperFix; }
        }

        public XmlWrapperFix luma_filter_detection_thresholds_0_v_threshold_far_external_mod_offset
        {
            get { return Node["luma_filter_detection_thresholds", 0]["v_threshold_far_external_mod_offset", 0] as XmlWrapperFix; }
        }

        /// <summary>
        /// chroma_filter_detection_thresholds uses the same per-channel layout with different
        /// modifier sets. Here y has only a far pair.
        /// </summary>
        public XmlWrapperArrFix chroma_filter_detection_thresholds_0_y_threshold_per_y_tab_1_y_threshold_per_y
        {
            get { return Node["chroma_filter_detection_thresholds", 0]["y_threshold_per_y_tab", 0]["y_threshold_per_y", 0] as XmlWrapperArrFix; }
        }

        public XmlWrapperArrFix chroma_filter_detection_thresholds_0_y_threshold_per_uv_tab_1_y_threshold_per_uv
        {
            get { return Node["chroma_filter_detection_thresholds", 0]["y_threshold_per_uv_tab", 0]["y_threshold_per_uv", 0] as XmlWrapperArrFix; }
        }

        public XmlWrapperFix chroma_filter_detection_thresholds_0_y_threshold_top_limit
        {
            get { return Node["chroma_filter_detection_thresholds", 0]["y_threshold_top_limit", 0] as XmlWrapperFix; }
        }

        public XmlWrapperFix chroma_filter_detection_thresholds_0_y_threshold_bottom_limit
        {
            get { return Node["chroma_filter_detection_thresholds", 0]["y_threshold_bottom_limit", 0] as XmlWrapperFix; }
        }

        public XmlWrapperFix chroma_filter_detection_thresholds_0_y_threshold_far_mod_scale
        {
            get { return Node["chroma_filter_detection_thresholds", 0]["y_threshold_far_mod_scale", 0] as XmlWrapperFix; }
        }

        public XmlWrapperFix chroma_filter_detection_thresholds_0_y_threshold_far_mod_offset
        {
            get { return Node["chroma_filter_detection_thresholds", 0]["y_threshold_far_mod_offset", 0] as XmlWrapperFix; }
        }

        /// <summary>
        /// For u, the modifier pairs are far and distant, where the luma section used far and
        /// far_external.
        /// </summary>
        public XmlWrapperArrFix chroma_filter_detection_thresholds_0_u_threshold_per_y_tab_1_u_threshold_per_y
        {
            get { return Node["chroma_filter_detection_thresholds", 0]["u_threshold_per_y_tab", 0]["u_threshold_per_y", 0] as XmlWrapperArrFix; }
        }

        public XmlWrapperArrFix chroma_filter_detection_thresholds_0_u_threshold_per_uv_tab_1_u_threshold_per_uv
        {
            get { return Node["chroma_filter_detection_thresholds", 0]["u_threshold_per_uv_tab", 0]["u_threshold_per_uv", 0] as XmlWrapperArrFix; }
        }

        public XmlWrapperFix chroma_filter_detection_thresholds_0_u_threshold_top_limit
        {
            get { return Node["chroma_filter_detection_thresholds", 0]["u_threshold_top_limit", 0] as XmlWrapperFix; }
        }

        public XmlWrapperFix chroma_filter_detection_thresholds_0_u_threshold_bottom_limit
        {
            get { return Node["chroma_filter_detection_thresholds", 0]["u_threshold_bottom_limit", 0] as XmlWrapperFix; }
        }

        public XmlWrapperFix chroma_filter_detection_thresholds_0_u_threshold_far_mod_scale
        {
            get { return Node["chroma_filter_detection_thresholds", 0]["u_threshold_far_mod_scale", 0] as XmlWrapperFix; }
        }

        public XmlWrapperFix chroma_filter_detection_thresholds_0_u_threshold_far_mod_offset
        {
            get { return Node["chroma_filter_detection_thresholds", 0]["u_threshold_far_mod_offset", 0] as XmlWrapperFix; }
        }

        public XmlWrapperFix chroma_filter_detection_thresholds_0_u_threshold_distant_mod_scale
        {
            get { return Node["chroma_filter_detection_thresholds", 0]["u_threshold_distant_mod_scale", 0] as XmlWrapperFix; }
        }

        public XmlWrapperFix chroma_filter_detection_thresholds_0_u_threshold_distant_mod_offset
        {
            get { return Node["chroma_filter_detection_thresholds", 0]["u_threshold_distant_mod_offset", 0] as XmlWrapperFix; }
        }

        /// <summary>
        /// The v block matches the u block above leaf for leaf, with v_ names.
        /// </summary>
        public XmlWrapperArrFix chroma_filter_detection_thresholds_0_v_threshold_per_y_tab_1_v_threshold_per_y
        {
            get { return Node["chroma_filter_detection_thresholds", 0]["v_threshold_per_y_tab", 0]["v_threshold_per_y", 0] as XmlWrapperArrFix; }
        }

        public XmlWrapperArrFix chroma_filter_detection_thresholds_0_v_threshold_per_uv_tab_1_v_threshold_per_uv
        {
            get { return Node["chroma_filter_detection_thresholds", 0]["v_threshold_per_uv_tab", 0]["v_threshold_per_uv", 0] as XmlWrapperArrFix; }
        }

        public XmlWrapperFix chroma_filter_detection_thresholds_0_v_threshold_top_limit
        {
            get { return Node["chroma_filter_detection_thresholds", 0]["v_threshold_top_limit", 0] as XmlWrapperFix; }
        }

        public XmlWrapperFix chroma_filter_detection_thresholds_0_v_threshold_bottom_limit
        {
            get { return Node["chroma_filter_detection_thresholds", 0]["v_threshold_bottom_limit", 0] as XmlWrapperFix; }
        }

        public XmlWrapperFix chroma_filter_detection_thresholds_0_v_threshold_far_mod_scale
        {
            get { return Node["chroma_filter_detection_thresholds", 0]["v_threshold_far_mod_scale", 0] as XmlWrapperFix; }
        }

        public XmlWrapperFix chroma_filter_detection_thresholds_0_v_threshold_far_mod_offset
        {
            get { return Node["chroma_filter_detection_thresholds", 0]["v_threshold_far_mod_offset", 0] as XmlWrapperFix; }
        }

        public XmlWrapperFix chroma_filter_detection_thresholds_0_v_threshold_distant_mod_scale
        {
            get { return Node["chroma_filter_detection_thresholds", 0]["v_threshold_distant_mod_scale", 0] as XmlWrapperFix; }
        }

        public XmlWrapperFix chroma_filter_detection_thresholds_0_v_threshold_distant_mod_offset
        {
            get { return Node["chroma_filter_detection_thresholds", 0]["v_threshold_distant_mod_offset", 0] as XmlWrapperFix; }
        }

        /// <summary>
        /// The dcblend2 section holds only two strength function tables, luma and chroma, reached
        /// by the same three-level table path as the others.
        /// </summary>
        public XmlWrapperArrFix dcblend2_0_dcblend2_luma_strength_function_tab_1_dcblend2_luma_strength_function
        {
            get { return Node["dcblend2", 0]["dcblend2_luma_strength_function_tab", 0]["dcblend2_luma_strength_function", 0] as XmlWrapperArrFix; }
        }

        public XmlWrapperArrFix dcblend2_0_dcblend2_chroma_strength_function_tab_1_dcblend2_chroma_strength_function
        {
            get { return Node["dcblend2", 0]["dcblend2_chroma_strength_function_tab", 0]["dcblend2_chroma_strength_function", 0] as XmlWrapperArrFix; }
        }
        
        #endregion
        
        /// <summary>
        /// Protected, so instances exist only as subclasses such as the one Get builds. Both
        /// arguments pass unchanged to the XmlWrappersGroop constructor, and this class keeps no
        /// copies of its own.
        /// </summary>
        protected ANRCore(ISPBaseModel model, XmlWrapper node)
            : base(model, node)
        {
        }

        /// <summary>
        /// Picks the concrete subclass from the version. Only Major and Minor decide, and Build and
        /// Revision are not read, so 1.0 and 1.0.7 take the same case. A null version throws
        /// NullReferenceException when Major is read.
        /// </summary>
        static public ANRCore Get(ISPBaseModel model, XmlWrapper node, Version version)
        {
            // Holds null only until the switch runs. The single case assigns a new object and the
            // default throws, so the method never returns null.
            ANRCore retval = null;

            // The key is the text Major.Minor; new Version(1, 0, 3) gives "1.0". Minor 10 gives
            // "1.10", which stays distinct from "1.1".
            switch (string.Format("{0}.{1}", version.Major, version.Minor))
            {
                // Version 1.0 maps to ANR_1_0_0Core, built with the same model and node that were
                // passed in.
                case "1.0":
                    retval = new ANR_1_0_0Core(model, node);
                    break;

                // Any other pair, such as 2.0 or 1.1, ends here. The message holds the full
                // Version as text, and the thrown type is the base Exception, so callers cannot
                // catch it by a narrower type.
                default:
                    throw new Exception(string.Format("Wrong Module Version {0}", version));
            }

            // Reached only from the 1.0 case. Supporting another version means adding a case that
            // assigns retval, or the default keeps throwing for it.
            return retval;
        }
    }
}
