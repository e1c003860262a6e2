/*
 * Repeats the ispglobalelements enums in a separate namespace with the same names and numbers,
 * except that control_var_typeEnum has three extra codes.
 */
namespace ispglobalelements_ss
{
    public enum channel_rgb_typeEnum : int
    {
        channel_G = 0,
        channel_B = 1,
        channel_R = 2,
        channel_RGB = 3,
    }

    /// <summary>
    /// Codes 0 to 15 match ispglobalelements.control_var_typeEnum one for one. Codes 16 to 18 exist
    /// only here, so a value of 16 has no named counterpart there.
    /// </summary>
    public enum control_var_typeEnum : int
    {
        control_lux_idx = 0,
        control_gain = 1,
        control_drc_gain = 2,
        control_exp_time_ratio = 3,
        control_aec_exp_sensitivity_ratio = 4,
        control_exp_gain_ratio = 5,
        control_cct = 6,
        control_total_scale_ratio = 7,
        control_lens_position = 8,
        control_led_idx = 9,
        control_led_sensitivity = 10,
        control_post_scale_ratio = 11,
        control_effective_gain = 12,
        control_lens_zoom = 13,
        control_pre_scale_ratio = 14,
        control_pass = 15,
        control_custom_aec1 = 16,
        control_custom_aec2 = 17,
        control_custom_awb1 = 18,
    }

    public enum hyst_directionEnum : int
    {
        UPWARD = 0,
        DOWNWARD = 1,
    }

    public enum pass_typeEnum : int
    {
        DS4 = 0,
        DS16 = 1,
    }

    public enum trigger_passEnum : int
    {
        PASS_FULL = 0,
        PASS_DC4 = 1,
        PASS_DC16 = 2,
        PASS_DC64 = 3,
    }

    /// <summary>
    /// Renumbered from 0 like its ispglobalelements twin, so control_exp_time_ratio is 0 here but 3
    /// in control_var_typeEnum.
    /// </summary>
    public enum tuning_control_aec_hdr_typeEnum : int
    {
        control_exp_time_ratio = 0,
        control_aec_exp_sensitivity_ratio = 1,
        control_exp_gain_ratio = 2,
    }

    public enum tuning_control_aec_typeEnum : int
    {
        control_lux_idx = 0,
        control_gain = 1,
    }
}
