using System;
using System.Xml.Serialization;
using System.CodeDom.Compiler;

namespace xmlheader_fensalix_ife_main {
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.81.0")]
[System.SerializableAttribute()]
public enum chromatix_linearization33TypeControl_variablesControl_var_type {
    
    control_lux_idx = 0,
    
    control_gain = 1,
    
    control_drc_gain = 2,
    
    control_exp_time_ratio = 3,
    
    control_aec_exp_sensitivity_ratio = 4,
    
    control_cct = 5,
    
    control_total_scale_ratio = 6,
    
    control_lens_position = 7,
    
    control_led_idx = 8,
    
    control_led_sensitivity = 9,
    
    control_post_scale_ratio = 10,
    
    control_effective_gain = 11,
    
    control_lens_zoom = 12,
    
    control_pre_scale_ratio = 13,
    
    control_pass = 14,
}
}
