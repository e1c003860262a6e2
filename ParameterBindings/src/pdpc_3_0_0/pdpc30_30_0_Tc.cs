/*
 * Binds a tree of RalnoZa.Parameter nodes for pdpc30 region data to typed C# wrappers. Each
 * wrapper holds one Parameter. Its Initialize builds wrappers for child sections by calling Find
 * with the child's name. Leaf values are exposed as UInt32 properties that look up their node by
 * name. Each wrapper subscribes to its own Parameter's Modified event and re-raises it as its own
 * Modified, with itself as sender. mod_pdpc30_aec_dataTypeClass sits at the top and pairs an
 * aec_trigger with one pdpc30_rgn_data block.
 */
using System; 
using RalnoZa;

namespace pdpc_3_0_0
{
 /// <summary>
 /// Wraps one region-data Parameter: a nested noise_std_lut_tab section plus twenty UInt32 leaf
 /// values, each paired with an accessor that returns its raw Parameter node.
 /// </summary>
 public class pdpc30_rgn_dataTypeClass
 {

 /// <summary>
 /// Its only content is the noise_std_lut array, reached through a
 /// ParameterSimpleTypeArrayHelper&lt;UInt32&gt; built over the child of that name.
 /// </summary>
 public class noise_std_lut_tabClass
 {



 /// <summary>
 /// A null argument leaves the wrapper unbound: Parameter returns null and noise_std_lut stays null
 /// until Parameter is assigned.
 /// </summary>
 public noise_std_lut_tabClass(RalnoZa.Parameter parameter = null)
 {
  m_parameter = null;

  if (parameter != null)
  {
   Initialize(parameter);
  }
 }

 public RalnoZa.Parameter Parameter
 {
  set
  {
   // Rebinding goes through Initialize, so the value must be non-null, since Initialize calls Find
   // on it.
   Initialize(value);
  }

  get
  {
   return m_parameter;
  }
 }

 public event EventHandler Modified;
 /// <summary>
 /// Unsubscribes from the previous Parameter first, so a rebound wrapper does not raise Modified
 /// for both the old and the new node, then stores the new one, rebuilds the helper and subscribes.
 /// </summary>
 private void Initialize(RalnoZa.Parameter parameter)
 {
  if (m_parameter != null)
  {
   m_parameter.Modified -= HeaderObject_Modified;
  }

  m_parameter = parameter;
  noise_std_lut = new ParameterSimpleTypeArrayHelper<UInt32>(m_parameter.Find("noise_std_lut"));

  m_parameter.Modified += HeaderObject_Modified;
 }

 protected RalnoZa.Parameter m_parameter;
 /// <summary>
 /// Re-raises the node's notification with this wrapper as sender and a fresh EventArgs; with no
 /// subscribers it does nothing.
 /// </summary>
 private void HeaderObject_Modified(object sender, System.EventArgs e)
 {
  if (Modified != null)
  {
   Modified(this, new System.EventArgs());
  }
 }

 public RalnoZa.ParameterSimpleTypeArrayHelper<UInt32> noise_std_lut
 {
  private set;
  get;
 }
 }

 /// <summary>
 /// Replaced by each Initialize; if Find gives null, the child's constructor skips its own
 /// Initialize and the child stays unbound.
 /// </summary>
 public noise_std_lut_tabClass noise_std_lut_tab;



 /// <summary>
 /// A null argument leaves m_parameter null, so every leaf property below throws
 /// NullReferenceException until Parameter is assigned.
 /// </summary>
 public pdpc30_rgn_dataTypeClass(RalnoZa.Parameter parameter = null)
 {
  m_parameter = null;

  if (parameter != null)
  {
   Initialize(parameter);
  }
 }

 public RalnoZa.Parameter Parameter
 {
  set
  {
   Initialize(value);
  }

  get
  {
   return m_parameter;
  }
 }

 public event EventHandler Modified;
 private void Initialize(RalnoZa.Parameter parameter)
 {
  if (m_parameter != null)
  {
   m_parameter.Modified -= HeaderObject_Modified;
  }

  m_parameter = parameter;
  noise_std_lut_tab = new noise_std_lut_tabClass(m_parameter.Find("noise_std_lut_tab"));

  m_parameter.Modified += HeaderObject_Modified;
 }

 protected RalnoZa.Parameter m_parameter;
 private void HeaderObject_Modified(object sender, System.EventArgs e)
 {
  if (Modified != null)
  {
   Modified(this, new System.EventArgs());
  }
 }

 /// <summary>
 /// Each ...Parameter accessor indexes m_parameter by name on every call instead of caching, so
 /// after a rebind all leaf properties read the new node at once.
 /// </summary>
 public RalnoZa.Parameter fmax_flatParameter
 {
  get
  {
   return m_parameter["fmax_flat"];
  }
 }
 /// <summary>
 /// The getter casts the node's Value to UInt32; the setter stores the argument as given, with no
 /// range check against fmin_flat or anything else here.
 /// </summary>
 public UInt32 fmax_flat
 {
  get
  {
   return (UInt32)fmax_flatParameter.Value;
  }

  set
  {
   fmax_flatParameter.Value = value;
  }
 }
 public RalnoZa.Parameter fmin_flatParameter
 {
  get
  {
   return m_parameter["fmin_flat"];
  }
 }
 public UInt32 fmin_flat
 {
  get
  {
   return (UInt32)fmin_flatParameter.Value;
  }

  set
  {
   fmin_flatParameter.Value = value;
  }
 }
 public RalnoZa.Parameter bpc_offset_flatParameter
 {
  get
  {
   return m_parameter["bpc_offset_flat"];
  }
 }
 public UInt32 bpc_offset_flat
 {
  get
  {
   return (UInt32)bpc_offset_flatParameter.Value;
  }

  set
  {
   bpc_offset_flatParameter.Value = value;
  }
 }
 public RalnoZa.Parameter bcc_offset_flatParameter
 {
  get
  {
   return m_parameter["bcc_offset_flat"];
  }
 }
 public UInt32 bcc_offset_flat
 {
  get
  {
   return (UInt32)bcc_offset_flatParameter.Value;
  }

  set
  {
   bcc_offset_flatParameter.Value = value;
  }
 }
 public RalnoZa.Parameter fmaxParameter
 {
  get
  {
   return m_parameter["fmax"];
  }
 }
 public UInt32 fmax
 {
  get
  {
   return (UInt32)fmaxParameter.Value;
  }

  set
  {
   fmaxParameter.Value = value;
  }
 }
 public RalnoZa.Parameter fminParameter
 {
  get
  {
   return m_parameter["fmin"];
  }
 }
 public UInt32 fmin
 {
  get
  {
   return (UInt32)fminParameter.Value;
  }

  set
  {
   fminParameter.Value = value;
  }
 }
 public RalnoZa.Parameter bpc_offsetParameter
 {
  get
  {
   return m_parameter["bpc_offset"];
  }
 }
 public UInt32 bpc_offset
 {
  get
  {
   return (UInt32)bpc_offsetParameter.Value;
  }

  set
  {
   bpc_offsetParameter.Value = value;
  }
 }
 public RalnoZa.Parameter bcc_offsetParameter
 {
  get
  {
   return m_parameter["bcc_offset"];
  }
 }
 public UInt32 bcc_offset
 {
  get
  {
   return (UInt32)bcc_offsetParameter.Value;
  }

  set
  {
   bcc_offsetParameter.Value = value;
  }
 }
 public RalnoZa.Parameter flat_detection_enParameter
 {
  get
  {
   return m_parameter["flat_detection_en"];
  }
 }
 public UInt32 flat_detection_en
 {
  get
  {
   return (UInt32)flat_detection_enParameter.Value;
  }

  set
  {
   flat_detection_enParameter.Value = value;
  }
 }
 public RalnoZa.Parameter flat_th_recipParameter
 {
  get
  {
   return m_parameter["flat_th_recip"];
  }
 }
 public UInt32 flat_th_recip
 {
  get
  {
   return (UInt32)flat_th_recipParameter.Value;
  }

  set
  {
   flat_th_recipParameter.Value = value;
  }
 }
 public RalnoZa.Parameter saturation_thresholdParameter
 {
  get
  {
   return m_parameter["saturation_threshold"];
  }
 }
 public UInt32 saturation_threshold
 {
  get
  {
   return (UInt32)saturation_thresholdParameter.Value;
  }

  set
  {
   saturation_thresholdParameter.Value = value;
  }
 }
 public RalnoZa.Parameter use_same_channel_onlyParameter
 {
  get
  {
   return m_parameter["use_same_channel_only"];
  }
 }
 public UInt32 use_same_channel_only
 {
  get
  {
   return (UInt32)use_same_channel_onlyParameter.Value;
  }

  set
  {
   use_same_channel_onlyParameter.Value = value;
  }
 }
 public RalnoZa.Parameter single_bpc_onlyParameter
 {
  get
  {
   return m_parameter["single_bpc_only"];
  }
 }
 public UInt32 single_bpc_only
 {
  get
  {
   return (UInt32)single_bpc_onlyParameter.Value;
  }

  set
  {
   single_bpc_onlyParameter.Value = value;
  }
 }
 public RalnoZa.Parameter directional_bpc_enParameter
 {
  get
  {
   return m_parameter["directional_bpc_en"];
  }
 }
 public UInt32 directional_bpc_en
 {
  get
  {
   return (UInt32)directional_bpc_enParameter.Value;
  }

  set
  {
   directional_bpc_enParameter.Value = value;
  }
 }
 public RalnoZa.Parameter dir_tkParameter
 {
  get
  {
   return m_parameter["dir_tk"];
  }
 }
 public UInt32 dir_tk
 {
  get
  {
   return (UInt32)dir_tkParameter.Value;
  }

  set
  {
   dir_tkParameter.Value = value;
  }
 }
 public RalnoZa.Parameter dir_offsetParameter
 {
  get
  {
   return m_parameter["dir_offset"];
  }
 }
 public UInt32 dir_offset
 {
  get
  {
   return (UInt32)dir_offsetParameter.Value;
  }

  set
  {
   dir_offsetParameter.Value = value;
  }
 }
 public RalnoZa.Parameter fmax_gicParameter
 {
  get
  {
   return m_parameter["fmax_gic"];
  }
 }
 public UInt32 fmax_gic
 {
  get
  {
   return (UInt32)fmax_gicParameter.Value;
  }

  set
  {
   fmax_gicParameter.Value = value;
  }
 }
 public RalnoZa.Parameter bpc_offset_gicParameter
 {
  get
  {
   return m_parameter["bpc_offset_gic"];
  }
 }
 public UInt32 bpc_offset_gic
 {
  get
  {
   return (UInt32)bpc_offset_gicParameter.Value;
  }

  set
  {
   bpc_offset_gicParameter.Value = value;
  }
 }
 public RalnoZa.Parameter gic_thin_line_noise_offsetParameter
 {
  get
  {
   return m_parameter["gic_thin_line_noise_offset"];
  }
 }
 public UInt32 gic_thin_line_noise_offset
 {
  get
  {
   return (UInt32)gic_thin_line_noise_offsetParameter.Value;
  }

  set
  {
   gic_thin_line_noise_offsetParameter.Value = value;
  }
 }
 public RalnoZa.Parameter gic_filter_strengthParameter
 {
  get
  {
   return m_parameter["gic_filter_strength"];
  }
 }
 public UInt32 gic_filter_strength
 {
  get
  {
   return (UInt32)gic_filter_strengthParameter.Value;
  }

  set
  {
   gic_filter_strengthParameter.Value = value;
  }
 }
 }

 /// <summary>
 /// Both children are rebuilt from the nodes named aec_trigger and pdpc30_rgn_data each time a
 /// Parameter is bound.
 /// </summary>
 public class mod_pdpc30_aec_dataTypeClass
 {



 public globalelements.trigger_pt_type_aecClass aec_trigger;
 public pdpc30_rgn_dataTypeClass pdpc30_rgn_data;



 public mod_pdpc30_aec_dataTypeClass(RalnoZa.Parameter parameter = null)
 {
  m_parameter = null;

  if (parameter != null)
  {
   Initialize(parameter);
  }
 }

 public RalnoZa.Parameter Parameter
 {
  set
  {
   Initialize(value);
  }

  get
  {
   return m_parameter;
  }
 }

 public event EventHandler Modified;
 /// <summary>
 /// This wrapper's Modified is raised only from its own node's event; the children's Modified
 /// events are not wired to it.
 /// </summary>
 private void Initialize(RalnoZa.Parameter parameter)
 {
  if (m_parameter != null)
  {
   m_parameter.Modified -= HeaderObject_Modified;
  }

  m_parameter = parameter;
  aec_trigger = new globalelements.trigger_pt_type_aecClass(m_parameter.Find("aec_trigger"));
  pdpc30_rgn_data = new pdpc30_rgn_dataTypeClass(m_parameter.Find("pdpc30_rgn_data"));

  m_parameter.Modified += HeaderObject_Modified;
 }

 protected RalnoZa.Parameter m_parameter;
 private void HeaderObject_Modified(object sender, System.EventArgs e)
 {
  if (Modified != null)
  {
   Modified(this, new System.EventArgs());
  }
 }
 }

}
