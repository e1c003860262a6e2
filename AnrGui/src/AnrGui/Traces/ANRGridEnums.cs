/*
 * Enumerations for the ANR trace grid. They cover cell directions and symmetry, element widths and
 * packing for parsed data, and ParsePixelType, a ushort-backed list of parse kinds.
 */
namespace AnrGui.Traces
{
    public enum CellDirection
    {
        Center,
        Ver,
        Hor,
        Dg1,
        Dg2
    }
    public enum CellSimetric
    {
        U,
        D,
        A,
        X
    }
    /// <summary>
    /// The element types span signed and unsigned 8- and 16-bit widths.
    /// </summary>
    public enum ElementType
    {
        INT8,
        INT16,
        UINT8,
        UINT16
    }
    public enum PackagingType
    {
        REGULAR,
        CHROMA,
        SCRAMBLED
    }
    /// <summary>
    /// No member sets a value, so each takes its position counting from 0: CYLPF_AVG_Y is 0,
    /// CYLPF_AVG_UV is 1, and so on. Inserting or moving a member renumbers every later one, which
    /// matters wherever these values are stored or compared as numbers. The ushort base caps values
    /// at 65535.
    /// </summary>
    public enum ParsePixelType : ushort
    {
        CYLPF_AVG_Y,
        CYLPF_AVG_UV,
        CYLPF_Y_DERIV_CLOSE_CALC,
        CYLPF_DERIV_SUM_CALC,
        CYLPF_U_DERIV_CALC,
        CYLPF_V_DERIV_CALC,
        CYLPF_FILTER2_IND_LENS_BLEND_FACTOR,
        CYLPF_OUTPUT_IND_LENS_BLEND_FACTOR,
        CYLPF_OUTPUT_IND_DETAIL,
        CYLPF_OUTPUT_IND_GREY_DC_SIZE,
        CYLPF_FILTER2_IND_GREY_DC_SIZE_FILTER,
        DCB2_OUT_IND_CHN_0,
        CYLPF_FILTER2_IND_YDC_SIZE,
        CYLPF_OUTPUT_IND_YDC_SIZE,
        CYLPF_OUTPUT_IND_CDC_SIZE,
        CYLPF_OUTPUT_IND_CNR_BLEND_FACTOR,
        CYLPF_FILTER2_IND_CNR_BLEND_FACTOR,
        CYLPF_FILTER2_IND_CDC_SIZE_FILTER,
        RNF_IND_LUMA,
        DCBlend1_Luma_Ind,
        RNF_IND_CHROMA,
        DCBlend1_Chroma_Ind,
        CYLPF_Y_DERIV_FAR_CALC,
        CYLPF_CHROMATICITY_CHROMA_AVG,
        CYLPF_Y_DERIVATIVES,
        CYLPF_Y_DERIVATIVES_SUM,
        CYLPF_C_GREY_MODIFIER,
        CYLPF_C_GREY_MODIFIER_INTER,
        CYLPF_C_GREY_DBLENDING_DEC,
        CYLPF_C_GREY_DBLENDING_FACTOR,
        CYLPF_C_RING_AVG,
        CYLPF_C_RING_AVG_7,
        CYLPF_C_GREY_DC_SIZE,
        CHROMA_BASE_TRSH_wLNR_CNR_Y,
        LUMA_BASE_TRSH_wLNR_CNR_Y,
        CHROMA_BASE_TRSH_wLNR_CNR_UV,
        LUMA_BASE_TRSH_wLNR_CNR_UV,
        CYLPF_TRSH_LSH_FACTOR,
        CYLPF_Y_DERIV_COMP,
        CYLPF_C_DERIV_COMP,
        CYLPF_Y_FILTER_EDGE_DETECTION_COMP,
        CYLPF_Y_IND,
        CYLPF_C_FILTER_EDGE_DETECTION_COMP,
        CYLPF_C_IND,
        CYLPF_DETAIL_DETECTION,
        CYLPF_DETAIL_SRC_DETECTION,

        /// <summary>
        /// Blank lines split the list into groups but do not affect numbering: CNR_WEIGHT_MAP
        /// continues at 46, and CYLPF_FILTER2_MEDIAN_FILTERING is 57.
        /// </summary>
        CNR_WEIGHT_MAP,
        CNR_S_LIMIT,
        CNR_H_LIMIT,
        CNR_Y_LIMIT,
        CNR_LUMA,
        CNR_C_SUM,
        CNR_MOD_CALC,
        CNR_MOD_RES,
        CNR_CORDIC,
        CNR_WEIGHT_CALC,
        CYLPF_FILTER2_RADIUS,

        CYLPF_FILTER2_MEDIAN_FILTERING,
        CYLPF_FILTER2_CDC_MIN_SIZE,
        CYLPF_FILTER2_ASYMETRIC_IND,
        CYLPF_FILTER2_SYMETRIC_IND,
        CYLPF_FILTER2_CHROMA_FILTERING,
        /// <summary>
        /// Lowercase names are ordinary members. They keep their exact spelling through ToString,
        /// and Enum.Parse matches them case-sensitively by default.
        /// </summary>
        cylpf_ydc_ind_y,
        cylpf_ydc_ind_uv,
        cylpf_cdc_ind_y,
        cylpf_cdc_ind_uv,
        cylpf_y_trsh_y,
        CYLPF_C_TRSH_Y,
        CYLPF_C_TRSH_UV,
        cylpf_y_trsh_uv,
        RNF_PEAK_Y,
        RNF_PEAK_UV,
        RNF_IND_RANK_Y,
        RNF_IND_RANK_UV,
        RNF_FIR_Y,
        RNF_FIR_UV,
        RNF_FIR_DIRECTIONAL_FIR_Y,
        RNF_FIR_DIRECTIONAL_FIR_UV,
        RNF_FIR_DIRECTIONAL_FIR_ALL_UV,
        tcf_det_map,
        tcf_det_map_hor,
        tcf_det_map_ver,
        tcf_det_map_dg1,
        tcf_det_map_dg2,
        tcf_det_radius,
        tcf_trans_trsh,
        cylpf_yder2,
        /// <summary>
        /// The input and output reference members close the list as values 87 to 96. The trailing
        /// comma after the last one is allowed and adds no member.
        /// </summary>
        INPUT_CYLPF_REFERENCE,
        OUTPUT_CYLPF_REFERENCE,
        OUTPUT_CYLPF_FILTER2_REFERENCE,
        INPUT_DCB1_REFERENCE,
        OUTPUT_DCB1_REFERENCE,
        INPUT_DCB2_REFERENCE,
        INPUT_DCB2_EDGE_KERNEL_REFERENCE,
        OUTPUT_DCB2_REFERENCE,
        INPUT_RNF_REFERENCE,
        OUTPUT_RNF_REFERENCE,
    }
}
