/*
 * Exposes entries of a parameter store as typed properties for region tuning data and
 * auto-exposure data. Scalar properties look up their entry in m_parameter by a string key and
 * cast its Value to int, float or uint. Coefficient and lookup tables are exposed through typed
 * array helpers. The nested list class keeps a local list of wrapper objects in step with one
 * counted entry, so count changes, inserts and removals update both sides.
 */
namespace asf_3_2_0
{
  public partial class asf32_rgn_dataTypeClass
  {
    /// <summary>
    /// Each Parameter property looks the key up on every call and caches nothing. The typed
    /// property next to it casts Value directly, so reads work only while the stored value matches
    /// int, float or uint as declared. Writes store the value unchanged.
    /// </summary>
    public RalnoZa.Parameter layer_1_gamma_corrected_luma_targetParameter { get { return m_parameter["layer_1_gamma_corrected_luma_target"]; } }
    public int layer_1_gamma_corrected_luma_target { get { return (int)layer_1_gamma_corrected_luma_targetParameter.Value; } set { layer_1_gamma_corrected_luma_targetParameter.Value = value; } }
    public RalnoZa.Parameter layer_1_gain_capParameter { get { return m_parameter["layer_1_gain_cap"]; } }
    public float layer_1_gain_cap { get { return (float)layer_1_gain_capParameter.Value; } set { layer_1_gain_capParameter.Value = value; } }
    public RalnoZa.Parameter layer_1_clamp_ulParameter { get { return m_parameter["layer_1_clamp_ul"]; } }
    public int layer_1_clamp_ul { get { return (int)layer_1_clamp_ulParameter.Value; } set { layer_1_clamp_ulParameter.Value = value; } }
    public RalnoZa.Parameter layer_1_clamp_llParameter { get { return m_parameter["layer_1_clamp_ll"]; } }
    public int layer_1_clamp_ll { get { return (int)layer_1_clamp_llParameter.Value; } set { layer_1_clamp_llParameter.Value = value; } }
    public RalnoZa.Parameter layer_1_activity_clamp_thresholdParameter { get { return m_parameter["layer_1_activity_clamp_threshold"]; } }
    public int layer_1_activity_clamp_threshold { get { return (int)layer_1_activity_clamp_thresholdParameter.Value; } set { layer_1_activity_clamp_thresholdParameter.Value = value; } }
    public RalnoZa.Parameter layer_1_median_blend_upper_offsetParameter { get { return m_parameter["layer_1_median_blend_upper_offset"]; } }
    public float layer_1_median_blend_upper_offset { get { return (float)layer_1_median_blend_upper_offsetParameter.Value; } set { layer_1_median_blend_upper_offsetParameter.Value = value; } }
    public RalnoZa.Parameter layer_1_median_blend_lower_offsetParameter { get { return m_parameter["layer_1_median_blend_lower_offset"]; } }
    public float layer_1_median_blend_lower_offset { get { return (float)layer_1_median_blend_lower_offsetParameter.Value; } set { layer_1_median_blend_lower_offsetParameter.Value = value; } }
    public RalnoZa.Parameter layer_1_spParameter { get { return m_parameter["layer_1_sp"]; } }
    /// <summary>
    /// Unlike its neighbours this entry is read as uint, so a value written through another path
    /// must already be a uint for the cast to succeed.
    /// </summary>
    public uint layer_1_sp { get { return (uint)layer_1_spParameter.Value; } set { layer_1_spParameter.Value = value; } }

    public partial class layer_1_hpf_symmetric_coeff_tabClass
    {
      /// <summary>
      /// The private setter means only code inside this class can replace the helper. Callers
      /// change elements through the helper itself.
      /// </summary>
      public RalnoZa.ParameterSimpleTypeArrayHelper<int> layer_1_hpf_symmetric_coeff { get; private set; }
    }

    public partial class layer_1_lpf_symmetric_coeff_tabClass
    {
      public RalnoZa.ParameterSimpleTypeArrayHelper<int> layer_1_lpf_symmetric_coeff { get; private set; }
    }

    public partial class layer_1_activity_normalization_lut_tabClass
    {
      public RalnoZa.ParameterSimpleTypeArrayHelper<float> layer_1_activity_normalization_lut { get; private set; }
    }

    public partial class layer_1_weight_modulation_lut_tabClass
    {
      public RalnoZa.ParameterSimpleTypeArrayHelper<float> layer_1_weight_modulation_lut { get; private set; }
    }

    public partial class layer_1_soft_threshold_lut_tabClass
    {
      public RalnoZa.ParameterSimpleTypeArrayHelper<uint> layer_1_soft_threshold_lut { get; private set; }
    }

    public partial class layer_1_gain_positive_lut_tabClass
    {
      public RalnoZa.ParameterSimpleTypeArrayHelper<float> layer_1_gain_positive_lut { get; private set; }
    }

    public partial class layer_1_gain_negative_lut_tabClass
    {
      public RalnoZa.ParameterSimpleTypeArrayHelper<float> layer_1_gain_negative_lut { get; private set; }
    }

    public partial class layer_1_gain_weight_lut_tabClass
    {
      public RalnoZa.ParameterSimpleTypeArrayHelper<float> layer_1_gain_weight_lut { get; private set; }
    }

    public partial class radial_activity_adj_tabClass
    {
      /// <summary>
      /// The radial and contrast tables follow the same pattern as the per-layer tables, each
      /// wrapping one typed array helper.
      /// </summary>
      public RalnoZa.ParameterSimpleTypeArrayHelper<float> radial_activity_adj { get; private set; }
    }

    public partial class radial_gain_adj_tabClass
    {
      public RalnoZa.ParameterSimpleTypeArrayHelper<float> radial_gain_adj { get; private set; }
    }

    public partial class gain_contrast_positive_tabClass
    {
      public RalnoZa.ParameterSimpleTypeArrayHelper<float> gain_contrast_positive { get; private set; }
    }

    public partial class gain_contrast_negative_tabClass
    {
      public RalnoZa.ParameterSimpleTypeArrayHelper<float> gain_contrast_negative { get; private set; }
    }

    public partial class min_max_filter_coefficients_tabClass
    {
      public RalnoZa.ParameterSimpleTypeArrayHelper<uint> min_max_filter_coefficients { get; private set; }
    }
  }

  public partial class mod_asf32_aec_dataTypeClass
  {
  }

  public partial class mod_asf32_hdr_aec_dataTypeClass
  {
    public partial class hdr_aec_dataClass
    {
      /// <summary>
      /// The setter updates the store's count first, then trims the list from its end or appends
      /// wrappers built on the new store slots. For example, if the list holds 2 and value is 5,
      /// param.Count becomes 5 and wrappers are added for param[2], param[3] and param[4]. If value
      /// is 1, the item at index 1 is removed.
      /// </summary>
      public uint mod_asf32_aec_dataCount { get { return (uint)mod_asf32_aec_dataList.Count; } set { RalnoZa.Parameter param = m_parameter["mod_asf32_aec_data"]; param.Count = (int)value; while (mod_asf32_aec_dataList.Count > param.Count) { mod_asf32_aec_dataList.RemoveAt(mod_asf32_aec_dataList.Count - 1); } while (mod_asf32_aec_dataList.Count < param.Count) { mod_asf32_aec_dataList.Add(new mod_asf32_aec_dataTypeClass(param[mod_asf32_aec_dataList.Count])); } } }
      /// <summary>
      /// ToArray returns a fresh array each call, so resizing or reassigning its slots leaves the
      /// list untouched, though the wrapper objects themselves are shared.
      /// </summary>
      public mod_asf32_aec_dataTypeClass[] mod_asf32_aec_data { get { return mod_asf32_aec_dataList.ToArray(); } }
      /// <summary>
      /// The store slot is inserted first so param[index] exists before it is wrapped. This keeps
      /// list position i tied to store slot i.
      /// </summary>
      public void mod_asf32_aec_dataInsert(int index) { RalnoZa.Parameter param = m_parameter["mod_asf32_aec_data"]; param.Insert(index); mod_asf32_aec_dataList.Insert(index, new mod_asf32_aec_dataTypeClass(param[index])); }
      /// <summary>
      /// Removing from both at the same index keeps the list and the store aligned. Removing from
      /// only one would shift every later wrapper onto the wrong slot.
      /// </summary>
      public void mod_asf32_aec_dataRemoveAt(int index) { m_parameter["mod_asf32_aec_data"].RemoveAt(index); mod_asf32_aec_dataList.RemoveAt(index); }
    }
  }
}
