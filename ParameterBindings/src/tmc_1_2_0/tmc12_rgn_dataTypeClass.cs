/*
 * Wraps one region's tone-mapping parameter node. Four nested wrappers each bind one array child
 * through ParameterSimpleTypeArrayHelper<float>, and a row of scalar properties each read or write
 * one named float child. The scalars look up their child by name on every access and cache
 * nothing, so each read sees the node's current value. The outer class and each nested table
 * re-raise their own node's Modified event with themselves as sender.
 */
namespace tmc_1_2_0
{
  public class tmc12_rgn_dataTypeClass
  {
    public tone_target_tabClass tone_target_tab;
    public tone_anchors_tabClass tone_anchors_tab;
    public hist_conv_kernel_tabClass hist_conv_kernel_tab;
    public hist_enhance_ratio_tabClass hist_enhance_ratio_tab;

    protected RalnoZa.Parameter m_parameter;

    /// <summary>
    /// Passing null leaves m_parameter null and skips Initialize, so every scalar property throws
    /// until Parameter is set.
    /// </summary>
    public tmc12_rgn_dataTypeClass(RalnoZa.Parameter parameter=null)
    {
      m_parameter = null;
      if(parameter != null) {Initialize(parameter);}
    }

    public RalnoZa.Parameter Parameter
    {
      get{return(m_parameter);}
      set{Initialize(value);}
    }

    private void Initialize(RalnoZa.Parameter parameter)
    {
      // Removing the old hook before adding the new one leaves the wrapper subscribed to exactly
      // one node, even when the same node is set twice.
      if (m_parameter != null) {m_parameter.Modified-=HeaderObject_Modified;}
      m_parameter = parameter;
      // Each table wrapper is built from Find, and a null result gives an unbound table whose
      // array member stays null.
      tone_target_tab = new tone_target_tabClass(m_parameter.Find("tone_target_tab"));
      tone_anchors_tab = new tone_anchors_tabClass(m_parameter.Find("tone_anchors_tab"));
      hist_conv_kernel_tab = new hist_conv_kernel_tabClass(m_parameter.Find("hist_conv_kernel_tab"));
      hist_enhance_ratio_tab = new hist_enhance_ratio_tabClass(m_parameter.Find("hist_enhance_ratio_tab"));
      // Subscribing last means no Modified event reaches this wrapper while its tables are still
      // being built.
      m_parameter.Modified+=HeaderObject_Modified;
    }

    public event System.EventHandler Modified;

    /// <summary>
    /// Only this node's Modified event is forwarded, and the four table wrappers raise their own
    /// events, which this class does not pass on.
    /// </summary>
    private void HeaderObject_Modified(object sender, System.EventArgs e)
    {
      if (Modified!=null) {Modified(this, new System.EventArgs());}
    }

    /// <summary>
    /// Exposes the child node itself, so callers can reach more than its value. The lookup runs
    /// again on every get.
    /// </summary>
    public RalnoZa.Parameter gtm_percentageParameter
    {
      get{return(m_parameter["gtm_percentage"]);}
    }

    /// <summary>
    /// The getter casts the stored value to float, and the setter writes value unchanged. No range
    /// is checked here, so 1.5 is stored as 1.5.
    /// </summary>
    public float gtm_percentage
    {
      get{return((float)gtm_percentageParameter.Value);}
      set{gtm_percentageParameter.Value=value;}
    }

    /// <summary>
    /// Looked up by the key "ltm_percentage" on every read. While m_parameter is null the indexer
    /// call throws a NullReferenceException.
    /// </summary>
    public RalnoZa.Parameter ltm_percentageParameter
    {
      get{return(m_parameter["ltm_percentage"]);}
    }

    /// <summary>
    /// Kept in its own node, separate from gtm_percentage. This class does not make the two add up
    /// to anything.
    /// </summary>
    public float ltm_percentage
    {
      get{return((float)ltm_percentageParameter.Value);}
      set{ltm_percentageParameter.Value=value;}
    }

    public RalnoZa.Parameter dark_boost_ratioParameter
    {
      get{return(m_parameter["dark_boost_ratio"]);}
    }

    /// <summary>
    /// Written straight to the node, so any other reader of this same child sees the new value at
    /// once.
    /// </summary>
    public float dark_boost_ratio
    {
      get{return((float)dark_boost_ratioParameter.Value);}
      set{dark_boost_ratioParameter.Value=value;}
    }

    public RalnoZa.Parameter dark_boost_offsetParameter
    {
      get{return(m_parameter["dark_boost_offset"]);}
    }

    /// <summary>
    /// Like the ratio above, this is a plain float pass-through, and no bound or default is applied
    /// here.
    /// </summary>
    public float dark_boost_offset
    {
      get{return((float)dark_boost_offsetParameter.Value);}
      set{dark_boost_offsetParameter.Value=value;}
    }

    public RalnoZa.Parameter tone_bright_adjParameter
    {
      get{return(m_parameter["tone_bright_adj"]);}
    }

    /// <summary>
    /// Setting this does not touch tone_dark_adj, because each adjustment is a separate child.
    /// </summary>
    public float tone_bright_adj
    {
      get{return((float)tone_bright_adjParameter.Value);}
      set{tone_bright_adjParameter.Value=value;}
    }

    public RalnoZa.Parameter tone_dark_adjParameter
    {
      get{return(m_parameter["tone_dark_adj"]);}
    }

    public float tone_dark_adj
    {
      get{return((float)tone_dark_adjParameter.Value);}
      set{tone_dark_adjParameter.Value=value;}
    }

    public RalnoZa.Parameter stretch_bright_strParameter
    {
      get{return(m_parameter["stretch_bright_str"]);}
    }

    /// <summary>
    /// The bright and dark stretch strengths are separate children set one at a time, and nothing
    /// here keeps them in step.
    /// </summary>
    public float stretch_bright_str
    {
      get{return((float)stretch_bright_strParameter.Value);}
      set{stretch_bright_strParameter.Value=value;}
    }

    public RalnoZa.Parameter stretch_dark_strParameter
    {
      get{return(m_parameter["stretch_dark_str"]);}
    }

    public float stretch_dark_str
    {
      get{return((float)stretch_dark_strParameter.Value);}
      set{stretch_dark_strParameter.Value=value;}
    }

    public RalnoZa.Parameter hist_supr_range_startParameter
    {
      get{return(m_parameter["hist_supr_range_start"]);}
    }

    /// <summary>
    /// The start and end of this range are separate children. The wrapper does not compare them, so
    /// start 0.8 with end 0.2 is stored as given.
    /// </summary>
    public float hist_supr_range_start
    {
      get{return((float)hist_supr_range_startParameter.Value);}
      set{hist_supr_range_startParameter.Value=value;}
    }

    public RalnoZa.Parameter hist_supr_range_endParameter
    {
      get{return(m_parameter["hist_supr_range_end"]);}
    }

    public float hist_supr_range_end
    {
      get{return((float)hist_supr_range_endParameter.Value);}
      set{hist_supr_range_endParameter.Value=value;}
    }

    public RalnoZa.Parameter hist_boost_range_startParameter
    {
      get{return(m_parameter["hist_boost_range_start"]);}
    }

    /// <summary>
    /// Paired like the suppression range: hist_boost_range_end is set on its own, and an edit to
    /// one leaves the other as it was.
    /// </summary>
    public float hist_boost_range_start
    {
      get{return((float)hist_boost_range_startParameter.Value);}
      set{hist_boost_range_startParameter.Value=value;}
    }

    public RalnoZa.Parameter hist_boost_range_endParameter
    {
      get{return(m_parameter["hist_boost_range_end"]);}
    }

    public float hist_boost_range_end
    {
      get{return((float)hist_boost_range_endParameter.Value);}
      set{hist_boost_range_endParameter.Value=value;}
    }

    public RalnoZa.Parameter hist_avg_range_startParameter
    {
      get{return(m_parameter["hist_avg_range_start"]);}
    }

    /// <summary>
    /// Changing this start/end pair takes two separate writes, and between them the node holds one
    /// old bound and one new bound.
    /// </summary>
    public float hist_avg_range_start
    {
      get{return((float)hist_avg_range_startParameter.Value);}
      set{hist_avg_range_startParameter.Value=value;}
    }

    public RalnoZa.Parameter hist_avg_range_endParameter
    {
      get{return(m_parameter["hist_avg_range_end"]);}
    }

    public float hist_avg_range_end
    {
      get{return((float)hist_avg_range_endParameter.Value);}
      set{hist_avg_range_endParameter.Value=value;}
    }

    public RalnoZa.Parameter hist_clip_slopeParameter
    {
      get{return(m_parameter["hist_clip_slope"]);}
    }

    /// <summary>
    /// The property and its Parameter twin share one key string, so renaming the child means
    /// changing that string, not the property name.
    /// </summary>
    public float hist_clip_slope
    {
      get{return((float)hist_clip_slopeParameter.Value);}
      set{hist_clip_slopeParameter.Value=value;}
    }

    public RalnoZa.Parameter hist_enhance_clampParameter
    {
      get{return(m_parameter["hist_enhance_clamp"]);}
    }

    /// <summary>
    /// This scalar sits beside the hist_enhance_ratio table in hist_enhance_ratio_tab. They are
    /// separate nodes and are not synced here.
    /// </summary>
    public float hist_enhance_clamp
    {
      get{return((float)hist_enhance_clampParameter.Value);}
      set{hist_enhance_clampParameter.Value=value;}
    }

    public RalnoZa.Parameter contrast_bright_clipParameter
    {
      get{return(m_parameter["contrast_bright_clip"]);}
    }

    /// <summary>
    /// Each of the four contrast values below is read and written alone, and no sum or order among
    /// them is kept.
    /// </summary>
    public float contrast_bright_clip
    {
      get{return((float)contrast_bright_clipParameter.Value);}
      set{contrast_bright_clipParameter.Value=value;}
    }

    public RalnoZa.Parameter contrast_dark_adjParameter
    {
      get{return(m_parameter["contrast_dark_adj"]);}
    }

    public float contrast_dark_adj
    {
      get{return((float)contrast_dark_adjParameter.Value);}
      set{contrast_dark_adjParameter.Value=value;}
    }

    public RalnoZa.Parameter contrast_he_brightParameter
    {
      get{return(m_parameter["contrast_he_bright"]);}
    }

    public float contrast_he_bright
    {
      get{return((float)contrast_he_brightParameter.Value);}
      set{contrast_he_brightParameter.Value=value;}
    }

    public RalnoZa.Parameter contrast_he_darkParameter
    {
      get{return(m_parameter["contrast_he_dark"]);}
    }

    public float contrast_he_dark
    {
      get{return((float)contrast_he_darkParameter.Value);}
      set{contrast_he_darkParameter.Value=value;}
    }

    public RalnoZa.Parameter hist_smoothing_strParameter
    {
      get{return(m_parameter["hist_smoothing_str"]);}
    }

    /// <summary>
    /// hist_smoothing_str and hist_curve_smoothing_str use distinct keys, and their shared prefix
    /// does not link them.
    /// </summary>
    public float hist_smoothing_str
    {
      get{return((float)hist_smoothing_strParameter.Value);}
      set{hist_smoothing_strParameter.Value=value;}
    }

    public RalnoZa.Parameter hist_curve_smoothing_strParameter
    {
      get{return(m_parameter["hist_curve_smoothing_str"]);}
    }

    public float hist_curve_smoothing_str
    {
      get{return((float)hist_curve_smoothing_strParameter.Value);}
      set{hist_curve_smoothing_strParameter.Value=value;}
    }

    public RalnoZa.Parameter scene_change_smoothing_strParameter
    {
      get{return(m_parameter["scene_change_smoothing_str"]);}
    }

    /// <summary>
    /// The scene-change values are stored and returned as plain floats, and this class applies none
    /// of them.
    /// </summary>
    public float scene_change_smoothing_str
    {
      get{return((float)scene_change_smoothing_strParameter.Value);}
      set{scene_change_smoothing_strParameter.Value=value;}
    }

    public RalnoZa.Parameter scene_change_curve_smoothing_strParameter
    {
      get{return(m_parameter["scene_change_curve_smoothing_str"]);}
    }

    public float scene_change_curve_smoothing_str
    {
      get{return((float)scene_change_curve_smoothing_strParameter.Value);}
      set{scene_change_curve_smoothing_strParameter.Value=value;}
    }

    public RalnoZa.Parameter scene_change_hist_delta_th1Parameter
    {
      get{return(m_parameter["scene_change_hist_delta_th1"]);}
    }

    /// <summary>
    /// th1 and th2 are written separately. This class does not require th1 to be below th2, so 0.5
    /// and 0.2 are stored as given.
    /// </summary>
    public float scene_change_hist_delta_th1
    {
      get{return((float)scene_change_hist_delta_th1Parameter.Value);}
      set{scene_change_hist_delta_th1Parameter.Value=value;}
    }

    public RalnoZa.Parameter scene_change_hist_delta_th2Parameter
    {
      get{return(m_parameter["scene_change_hist_delta_th2"]);}
    }

    public float scene_change_hist_delta_th2
    {
      get{return((float)scene_change_hist_delta_th2Parameter.Value);}
      set{scene_change_hist_delta_th2Parameter.Value=value;}
    }

    public RalnoZa.Parameter scene_change_lux_idx_delta_th1Parameter
    {
      get{return(m_parameter["scene_change_lux_idx_delta_th1"]);}
    }

    /// <summary>
    /// The lux index thresholds follow the same pattern: two keys, two writes, no ordering check.
    /// </summary>
    public float scene_change_lux_idx_delta_th1
    {
      get{return((float)scene_change_lux_idx_delta_th1Parameter.Value);}
      set{scene_change_lux_idx_delta_th1Parameter.Value=value;}
    }

    public RalnoZa.Parameter scene_change_lux_idx_delta_th2Parameter
    {
      get{return(m_parameter["scene_change_lux_idx_delta_th2"]);}
    }

    public float scene_change_lux_idx_delta_th2
    {
      get{return((float)scene_change_lux_idx_delta_th2Parameter.Value);}
      set{scene_change_lux_idx_delta_th2Parameter.Value=value;}
    }

    public RalnoZa.Parameter core_rsv_para1Parameter
    {
      get{return(m_parameter["core_rsv_para1"]);}
    }

    /// <summary>
    /// core_rsv_para1 to core_rsv_para5 are five separate float children with identical
    /// pass-through accessors.
    /// </summary>
    public float core_rsv_para1
    {
      get{return((float)core_rsv_para1Parameter.Value);}
      set{core_rsv_para1Parameter.Value=value;}
    }

    public RalnoZa.Parameter core_rsv_para2Parameter
    {
      get{return(m_parameter["core_rsv_para2"]);}
    }

    public float core_rsv_para2
    {
      get{return((float)core_rsv_para2Parameter.Value);}
      set{core_rsv_para2Parameter.Value=value;}
    }

    public RalnoZa.Parameter core_rsv_para3Parameter
    {
      get{return(m_parameter["core_rsv_para3"]);}
    }

    public float core_rsv_para3
    {
      get{return((float)core_rsv_para3Parameter.Value);}
      set{core_rsv_para3Parameter.Value=value;}
    }

    public RalnoZa.Parameter core_rsv_para4Parameter
    {
      get{return(m_parameter["core_rsv_para4"]);}
    }

    public float core_rsv_para4
    {
      get{return((float)core_rsv_para4Parameter.Value);}
      set{core_rsv_para4Parameter.Value=value;}
    }

    public RalnoZa.Parameter core_rsv_para5Parameter
    {
      get{return(m_parameter["core_rsv_para5"]);}
    }

    public float core_rsv_para5
    {
      get{return((float)core_rsv_para5Parameter.Value);}
      set{core_rsv_para5Parameter.Value=value;}
    }


    /// <summary>
    /// Binds one table node and exposes its "tone_target" child as a float array helper. The other
    /// three nested classes have the same shape with their own child name.
    /// </summary>
    public class tone_target_tabClass
    {
      protected RalnoZa.Parameter m_parameter;

      public tone_target_tabClass(RalnoZa.Parameter parameter=null)
      {
        m_parameter = null;
        if(parameter != null) {Initialize(parameter);}
      }

      public RalnoZa.Parameter Parameter
      {
        get{return(m_parameter);}
        set{Initialize(value);}
      }

      private void Initialize(RalnoZa.Parameter parameter)
      {
        // Unhooking before the swap keeps a rebound table from forwarding events from its old
        // node.
        if (m_parameter != null) {m_parameter.Modified-=HeaderObject_Modified;}
        m_parameter = parameter;
        // A new helper replaces the old one on each Initialize, so a helper fetched before
        // rebinding is the previous object.
        tone_target = new RalnoZa.ParameterSimpleTypeArrayHelper<float> (m_parameter.Find("tone_target"));
        m_parameter.Modified+=HeaderObject_Modified;
      }

      public event System.EventHandler Modified;

      private void HeaderObject_Modified(object sender, System.EventArgs e)
      {
        if (Modified!=null) {Modified(this, new System.EventArgs());}
      }

      /// <summary>
      /// Because the setter is private, only Initialize can replace the helper, and it stays null
      /// while the wrapper is unbound.
      /// </summary>
      public RalnoZa.ParameterSimpleTypeArrayHelper<float> tone_target {get; private set;}
    }


    /// <summary>
    /// Same shape as tone_target_tabClass, bound to the "tone_anchors" child.
    /// </summary>
    public class tone_anchors_tabClass
    {
      protected RalnoZa.Parameter m_parameter;

      public tone_anchors_tabClass(RalnoZa.Parameter parameter=null)
      {
        m_parameter = null;
        if(parameter != null) {Initialize(parameter);}
      }

      public RalnoZa.Parameter Parameter
      {
        get{return(m_parameter);}
        set{Initialize(value);}
      }

      private void Initialize(RalnoZa.Parameter parameter)
      {
        if (m_parameter != null) {m_parameter.Modified-=HeaderObject_Modified;}
        m_parameter = parameter;
        tone_anchors = new RalnoZa.ParameterSimpleTypeArrayHelper<float> (m_parameter.Find("tone_anchors"));
        m_parameter.Modified+=HeaderObject_Modified;
      }

      public event System.EventHandler Modified;

      private void HeaderObject_Modified(object sender, System.EventArgs e)
      {
        if (Modified!=null) {Modified(this, new System.EventArgs());}
      }

      public RalnoZa.ParameterSimpleTypeArrayHelper<float> tone_anchors {get; private set;}
    }


    /// <summary>
    /// Wraps the "hist_conv_kernel" child. As with the other tables, its length comes from the
    /// helper and the node, not from this class.
    /// </summary>
    public class hist_conv_kernel_tabClass
    {
      protected RalnoZa.Parameter m_parameter;

      public hist_conv_kernel_tabClass(RalnoZa.Parameter parameter=null)
      {
        m_parameter = null;
        if(parameter != null) {Initialize(parameter);}
      }

      public RalnoZa.Parameter Parameter
      {
        get{return(m_parameter);}
        set{Initialize(value);}
      }

      private void Initialize(RalnoZa.Parameter parameter)
      {
        if (m_parameter != null) {m_parameter.Modified-=HeaderObject_Modified;}
        m_parameter = parameter;
        hist_conv_kernel = new RalnoZa.ParameterSimpleTypeArrayHelper<float> (m_parameter.Find("hist_conv_kernel"));
        m_parameter.Modified+=HeaderObject_Modified;
      }

      public event System.EventHandler Modified;

      private void HeaderObject_Modified(object sender, System.EventArgs e)
      {
        if (Modified!=null) {Modified(this, new System.EventArgs());}
      }

      public RalnoZa.ParameterSimpleTypeArrayHelper<float> hist_conv_kernel {get; private set;}
    }


    /// <summary>
    /// The last table wrapper, for "hist_enhance_ratio". Its Modified event fires only for its own
    /// node, and the outer class does not forward it.
    /// </summary>
    public class hist_enhance_ratio_tabClass
    {
      protected RalnoZa.Parameter m_parameter;

      public hist_enhance_ratio_tabClass(RalnoZa.Parameter parameter=null)
      {
        m_parameter = null;
        if(parameter != null) {Initialize(parameter);}
      }

      public RalnoZa.Parameter Parameter
      {
        get{return(m_parameter);}
        set{Initialize(value);}
      }

      private void Initialize(RalnoZa.Parameter parameter)
      {
        if (m_parameter != null) {m_parameter.Modified-=HeaderObject_Modified;}
        m_parameter = parameter;
        hist_enhance_ratio = new RalnoZa.ParameterSimpleTypeArrayHelper<float> (m_parameter.Find("hist_enhance_ratio"));
        m_parameter.Modified+=HeaderObject_Modified;
      }

      public event System.EventHandler Modified;

      private void HeaderObject_Modified(object sender, System.EventArgs e)
      {
        if (Modified!=null) {Modified(this, new System.EventArgs());}
      }

      /// <summary>
      /// Read this again after Parameter is reassigned to get the helper for the new node.
      /// </summary>
      public RalnoZa.ParameterSimpleTypeArrayHelper<float> hist_enhance_ratio {get; private set;}
    }


  }
}
