/*
 * Binds the pedestal13 Parameter tree to typed wrappers. chromatix_pedestal13TypeClass builds one
 * wrapper per named section. Its core section lists mod_pedestal13_drc_gain_dataTypeClass entries,
 * each holding a trigger and a drc_gain_data block that lists hdr_aec entries in turn. Each array
 * section keeps a List of wrappers that mirrors the Parameter array element for element: Count,
 * Insert and RemoveAt change the Parameter first and then the List. pedestal13_bpsClass and
 * pedestal13_ifeClass bind to named ParameterSet entries and report failure through Valid.
 */
using System; 
using System.Collections.Generic;
using RalnoZa;

namespace pedestal_1_3_0
{
 /// <summary>
 /// One element of the core's array: a drc_gain_trigger and a drc_gain_data block, both rebuilt
 /// from their named children on every bind.
 /// </summary>
 public class mod_pedestal13_drc_gain_dataTypeClass
 {



 /// <summary>
 /// Keeps the mod_pedestal13_hdr_aec_data array as a private List of wrappers aligned by index with
 /// the Parameter array; only Initialize, the Count setter, Insert and RemoveAt change that List.
 /// </summary>
 public class drc_gain_dataClass
 {




  /// <summary>
  /// A null argument leaves m_parameter and the List null, so Count, the array getter, Insert and
  /// RemoveAt throw until Parameter is assigned.
  /// </summary>
  public drc_gain_dataClass(RalnoZa.Parameter parameter = null)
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
  /// Detaches from the old node before anything else, so the previous tree no longer raises this
  /// wrapper's Modified.
  /// </summary>
  private void Initialize(RalnoZa.Parameter parameter)
  {
   if (m_parameter != null)
   {
    m_parameter.Modified -= HeaderObject_Modified;
   }

   m_parameter = parameter;
   // A fresh empty List replaces any previous one, so a rebind discards the old wrappers instead
   // of reusing them.
   mod_pedestal13_hdr_aec_dataList = new System.Collections.Generic.List<mod_pedestal13_hdr_aec_dataTypeClass>();


   // Routes the node's existing count through the Count setter: the same count is written back to
   // the Parameter and the empty List is filled. For example, a node with 3 elements gets wrappers
   // for elements 0, 1 and 2 in that order. Without the child, the List stays empty and Count
   // reads 0.
   if (m_parameter.Find("mod_pedestal13_hdr_aec_data") != null) mod_pedestal13_hdr_aec_dataCount = (uint)m_parameter.Find("mod_pedestal13_hdr_aec_data").Count;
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
  /// The getter reports the size of the wrapper List rather than asking the Parameter.
  /// </summary>
  public uint mod_pedestal13_hdr_aec_dataCount
  {
   get
   {

    return (uint)mod_pedestal13_hdr_aec_dataList.Count;
   }

   // Resizes the Parameter array first, then trims or grows the List until it matches the
   // Parameter's Count as read back after the assignment. The List therefore follows the size the
   // Parameter actually holds. The uint is cast to Int32 in the default unchecked context, so
   // values above Int32.MaxValue arrive as negative counts.
   set
   {

    RalnoZa.Parameter parametermod_pedestal13_hdr_aec_data = m_parameter["mod_pedestal13_hdr_aec_data"];
    parametermod_pedestal13_hdr_aec_data.Count = (Int32)value;

    // Trimming drops wrappers from the end. Growing wraps element i for each new index i: going
    // from 2 to 4 adds wrappers for elements 2 and 3, while elements 0 and 1 keep their existing
    // wrappers.
    while (mod_pedestal13_hdr_aec_dataList.Count > parametermod_pedestal13_hdr_aec_data.Count)
     mod_pedestal13_hdr_aec_dataList.RemoveAt(mod_pedestal13_hdr_aec_dataList.Count - 1);

    while (mod_pedestal13_hdr_aec_dataList.Count < parametermod_pedestal13_hdr_aec_data.Count)
     mod_pedestal13_hdr_aec_dataList.Add(new mod_pedestal13_hdr_aec_dataTypeClass(parametermod_pedestal13_hdr_aec_data[mod_pedestal13_hdr_aec_dataList.Count]));
   }
  }

  private System.Collections.Generic.List<mod_pedestal13_hdr_aec_dataTypeClass> mod_pedestal13_hdr_aec_dataList;
  /// <summary>
  /// Returns a new array copied from the List on each call; adding to or removing from that array
  /// does not resize anything, so resizing must go through Count, Insert or RemoveAt.
  /// </summary>
  public mod_pedestal13_hdr_aec_dataTypeClass[] mod_pedestal13_hdr_aec_data
  {
   get
   {
    return mod_pedestal13_hdr_aec_dataList.ToArray();
   }
  }
  /// <summary>
  /// The new element goes into the Parameter array first, so that indexing at index finds it when
  /// the wrapper is built. The wrapper then goes into the List at the same index, keeping later
  /// wrappers aligned with their shifted elements.
  /// </summary>
  public void mod_pedestal13_hdr_aec_dataInsert(int index)
  {
   RalnoZa.Parameter parametermod_pedestal13_hdr_aec_data = m_parameter["mod_pedestal13_hdr_aec_data"];
   parametermod_pedestal13_hdr_aec_data.Insert(index);
   mod_pedestal13_hdr_aec_dataList.Insert(index, new mod_pedestal13_hdr_aec_dataTypeClass(parametermod_pedestal13_hdr_aec_data[index]));
  }
  /// <summary>
  /// Removes from the Parameter before the List; if the Parameter call throws, the List is left
  /// unchanged.
  /// </summary>
  public void mod_pedestal13_hdr_aec_dataRemoveAt(int index)
  {
   m_parameter["mod_pedestal13_hdr_aec_data"].RemoveAt(index);
   mod_pedestal13_hdr_aec_dataList.RemoveAt(index);
  }

 }
 public ispglobalelements.trigger_pt_typeClass drc_gain_trigger;
 public drc_gain_dataClass drc_gain_data;



 /// <summary>
 /// A null argument leaves m_parameter, drc_gain_trigger and drc_gain_data null until Parameter is
 /// assigned.
 /// </summary>
 public mod_pedestal13_drc_gain_dataTypeClass(RalnoZa.Parameter parameter = null)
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
 /// Replaces both child wrappers from their named nodes between unsubscribing and resubscribing;
 /// this wrapper's Modified follows only its own node's event.
 /// </summary>
 private void Initialize(RalnoZa.Parameter parameter)
 {
  if (m_parameter != null)
  {
   m_parameter.Modified -= HeaderObject_Modified;
  }

  m_parameter = parameter;
  drc_gain_trigger = new ispglobalelements.trigger_pt_typeClass(m_parameter.Find("drc_gain_trigger"));
  drc_gain_data = new drc_gain_dataClass(m_parameter.Find("drc_gain_data"));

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

 /// <summary>
 /// Uses the same List-mirroring pattern as drc_gain_dataClass, here over the
 /// mod_pedestal13_drc_gain_data array; each element wrapper is bound to the matching array
 /// element.
 /// </summary>
 public class chromatix_pedestal13_coreTypeClass
 {



 public chromatix_pedestal13_coreTypeClass(RalnoZa.Parameter parameter = null)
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
  mod_pedestal13_drc_gain_dataList = new System.Collections.Generic.List<mod_pedestal13_drc_gain_dataTypeClass>();


  // Fills the List by passing the node's existing element count through the Count setter; without
  // that child, the core starts with zero entries.
  if (m_parameter.Find("mod_pedestal13_drc_gain_data") != null) mod_pedestal13_drc_gain_dataCount = (uint)m_parameter.Find("mod_pedestal13_drc_gain_data").Count;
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

 public uint mod_pedestal13_drc_gain_dataCount
 {
  get
  {

   return (uint)mod_pedestal13_drc_gain_dataList.Count;
  }

  set
  {

   RalnoZa.Parameter parametermod_pedestal13_drc_gain_data = m_parameter["mod_pedestal13_drc_gain_data"];
   // Setting 0 empties both the Parameter array and the List; the grow loop then has nothing to
   // add.
   parametermod_pedestal13_drc_gain_data.Count = (Int32)value;

   while (mod_pedestal13_drc_gain_dataList.Count > parametermod_pedestal13_drc_gain_data.Count)
    mod_pedestal13_drc_gain_dataList.RemoveAt(mod_pedestal13_drc_gain_dataList.Count - 1);

   while (mod_pedestal13_drc_gain_dataList.Count < parametermod_pedestal13_drc_gain_data.Count)
    mod_pedestal13_drc_gain_dataList.Add(new mod_pedestal13_drc_gain_dataTypeClass(parametermod_pedestal13_drc_gain_data[mod_pedestal13_drc_gain_dataList.Count]));
  }
 }

 private System.Collections.Generic.List<mod_pedestal13_drc_gain_dataTypeClass> mod_pedestal13_drc_gain_dataList;
 /// <summary>
 /// mod_pedestal13_drc_gain_dataTypeClass is a class, so the copied array holds the same wrapper
 /// objects as the List, and changes made through an element act on its bound node.
 /// </summary>
 public mod_pedestal13_drc_gain_dataTypeClass[] mod_pedestal13_drc_gain_data
 {
  get
  {
   return mod_pedestal13_drc_gain_dataList.ToArray();
  }
 }
 /// <summary>
 /// Inserting at 1 into elements [A, B] gives Parameter elements [A, new, B], and the List holds
 /// wrappers in that same order.
 /// </summary>
 public void mod_pedestal13_drc_gain_dataInsert(int index)
 {
  RalnoZa.Parameter parametermod_pedestal13_drc_gain_data = m_parameter["mod_pedestal13_drc_gain_data"];
  parametermod_pedestal13_drc_gain_data.Insert(index);
  mod_pedestal13_drc_gain_dataList.Insert(index, new mod_pedestal13_drc_gain_dataTypeClass(parametermod_pedestal13_drc_gain_data[index]));
 }
 /// <summary>
 /// The Parameter array is changed first; if that throws, the List keeps its old entries.
 /// </summary>
 public void mod_pedestal13_drc_gain_dataRemoveAt(int index)
 {
  m_parameter["mod_pedestal13_drc_gain_data"].RemoveAt(index);
  mod_pedestal13_drc_gain_dataList.RemoveAt(index);
 }

 }

 /// <summary>
 /// Root wrapper for one pedestal13 block: seven section wrappers, each rebuilt from the child node
 /// of the same name on every bind.
 /// </summary>
 public class chromatix_pedestal13TypeClass
 {

 /// <summary>
 /// Has no child sections, so Initialize only swaps the event subscription.
 /// </summary>
 public class enable_sectionClass
 {



 public enable_sectionClass(RalnoZa.Parameter parameter = null)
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

 public RalnoZa.Parameter pedestal_enableParameter
 {
  get
  {
   return m_parameter["pedestal_enable"];
  }
 }
 /// <summary>
 /// Typed Int32, unlike the UInt32 leaves in the pdpc30 wrappers; the setter stores any Int32 with
 /// no check that it is 0 or 1.
 /// </summary>
 public Int32 pedestal_enable
 {
  get
  {
   return (Int32)pedestal_enableParameter.Value;
  }

  set
  {
   pedestal_enableParameter.Value = value;
  }
 }
 }

 /// <summary>
 /// Three Int32 leaves, each looked up by name on every access.
 /// </summary>
 public class module_versionClass
 {



 public module_versionClass(RalnoZa.Parameter parameter = null)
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

 public RalnoZa.Parameter major_revisionParameter
 {
  get
  {
   return m_parameter["major_revision"];
  }
 }
 public Int32 major_revision
 {
  get
  {
   return (Int32)major_revisionParameter.Value;
  }

  set
  {
   major_revisionParameter.Value = value;
  }
 }
 public RalnoZa.Parameter minor_revisionParameter
 {
  get
  {
   return m_parameter["minor_revision"];
  }
 }
 public Int32 minor_revision
 {
  get
  {
   return (Int32)minor_revisionParameter.Value;
  }

  set
  {
   minor_revisionParameter.Value = value;
  }
 }
 public RalnoZa.Parameter incr_revisionParameter
 {
  get
  {
   return m_parameter["incr_revision"];
  }
 }
 public Int32 incr_revision
 {
  get
  {
   return (Int32)incr_revisionParameter.Value;
  }

  set
  {
   incr_revisionParameter.Value = value;
  }
 }
 }

 public class parameter_versionClass
 {



 public parameter_versionClass(RalnoZa.Parameter parameter = null)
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

 public RalnoZa.Parameter revisionParameter
 {
  get
  {
   return m_parameter["revision"];
  }
 }
 /// <summary>
 /// The getter casts Value to String; the setter passes the string through, null included, with no
 /// format check.
 /// </summary>
 public string revision
 {
  get
  {
   return (String)revisionParameter.Value;
  }

  set
  {
   revisionParameter.Value = value;
  }
 }
 }

 public class control_variablesClass
 {



 public control_variablesClass(RalnoZa.Parameter parameter = null)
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
  // With Enum as the element type, the helper is not tied to one specific enum type by this
  // wrapper.
  control_var_type = new ParameterSimpleTypeArrayHelper<Enum>(m_parameter.Find("control_var_type"));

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

 public RalnoZa.ParameterSimpleTypeArrayHelper<Enum> control_var_type
 {
  private set;
  get;
 }
 }

 /// <summary>
 /// The getters cast the stored Value to the ispglobalelements enum types; the setters store the
 /// enum value as given.
 /// </summary>
 public class control_methodClass
 {



 public control_methodClass(RalnoZa.Parameter parameter = null)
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

 public RalnoZa.Parameter aec_exp_controlParameter
 {
  get
  {
   return m_parameter["aec_exp_control"];
  }
 }
 public ispglobalelements.tuning_control_aec_typeEnum aec_exp_control
 {
  get
  {
   return (ispglobalelements.tuning_control_aec_typeEnum)aec_exp_controlParameter.Value;
  }

  set
  {
   aec_exp_controlParameter.Value = value;
  }
 }
 public RalnoZa.Parameter aec_hdr_controlParameter
 {
  get
  {
   return m_parameter["aec_hdr_control"];
  }
 }
 public ispglobalelements.tuning_control_aec_hdr_typeEnum aec_hdr_control
 {
  get
  {
   return (ispglobalelements.tuning_control_aec_hdr_typeEnum)aec_hdr_controlParameter.Value;
  }

  set
  {
   aec_hdr_controlParameter.Value = value;
  }
 }
 }

 /// <summary>
 /// Its only child, led_sensitivity_trigger, is rebuilt from the node of that name on each bind.
 /// </summary>
 public class private_informationClass
 {



 public private_informationClass(RalnoZa.Parameter parameter = null)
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
  led_sensitivity_trigger = new ispglobalelements.trigger_pt_typeClass(m_parameter.Find("led_sensitivity_trigger"));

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
 public ispglobalelements.trigger_pt_typeClass led_sensitivity_trigger;
 }

 public enable_sectionClass enable_section;
 public module_versionClass module_version;
 public parameter_versionClass parameter_version;
 public control_variablesClass control_variables;
 public control_methodClass control_method;
 public private_informationClass private_information;
 public chromatix_pedestal13_coreTypeClass chromatix_pedestal13_core;



 public chromatix_pedestal13TypeClass(RalnoZa.Parameter parameter = null)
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
 /// A rebind replaces all seven section objects, so references taken from the old ones stay tied to
 /// the old tree.
 /// </summary>
 private void Initialize(RalnoZa.Parameter parameter)
 {
  if (m_parameter != null)
  {
   m_parameter.Modified -= HeaderObject_Modified;
  }

  m_parameter = parameter;
  enable_section = new enable_sectionClass(m_parameter.Find("enable_section"));
  module_version = new module_versionClass(m_parameter.Find("module_version"));
  parameter_version = new parameter_versionClass(m_parameter.Find("parameter_version"));
  control_variables = new control_variablesClass(m_parameter.Find("control_variables"));
  control_method = new control_methodClass(m_parameter.Find("control_method"));
  private_information = new private_informationClass(m_parameter.Find("private_information"));
  chromatix_pedestal13_core = new chromatix_pedestal13_coreTypeClass(m_parameter.Find("chromatix_pedestal13_core"));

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

 /// <summary>
 /// Binds the root wrapper to the pipeline entry named pedestal13_bps.
 /// </summary>
 public class pedestal13_bpsClass : chromatix_pedestal13TypeClass
 {
 /// <summary>
 /// These are compile-time constants, so assemblies that reference them embed the values at build
 /// time.
 /// </summary>
 public const UInt16 MAJOR = 1;
 public const UInt16 MINOR = 3;
 public const UInt16 PATCH = 0;

 /// <summary>
 /// base(null) leaves the base unbound, so that binding happens inside the try. Any exception from
 /// the lookup or from building the sections is caught and recorded as Valid false. Callers should
 /// check Valid before reading sections, since sections not yet built are still null.
 /// </summary>
 public pedestal13_bpsClass(ParameterSet pipeline) : base(null)
 {
  m_valid = true;
  try
  {
   Parameter = pipeline["pedestal13_bps"];
  }
  catch
  {
   m_valid = false;
  }
 }

 public bool Valid
 {
  get
  {
   return m_valid;
  }
 }

 private bool m_valid;
 }

 /// <summary>
 /// Behaves like pedestal13_bpsClass but binds the pipeline entry named pedestal13_ife.
 /// </summary>
 public class pedestal13_ifeClass : chromatix_pedestal13TypeClass
 {
 public const UInt16 MAJOR = 1;
 public const UInt16 MINOR = 3;
 public const UInt16 PATCH = 0;

 public pedestal13_ifeClass(ParameterSet pipeline) : base(null)
 {
  m_valid = true;
  try
  {
   Parameter = pipeline["pedestal13_ife"];
  }
  catch
  {
   m_valid = false;
  }
 }

 public bool Valid
 {
  get
  {
   return m_valid;
  }
 }

 private bool m_valid;
 }

}
