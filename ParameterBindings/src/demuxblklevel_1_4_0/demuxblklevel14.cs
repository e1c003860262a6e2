/*
 * Binds the demux black-level tuning tree to typed objects. The top-level class takes one
 * parameter node, looks up each named child section with Find, and wraps it in a nested section
 * class or in the reserve and core types. Each wrapper reads and writes values straight through
 * its node. Every wrapper follows one pattern: a constructor that binds only when given a node, a
 * Parameter setter that rebinds, and a relay that turns its node's Modified event into its own,
 * with itself as sender. The tfe subclass binds itself from a pipeline parameter set by name and
 * records whether that binding threw.
 */
using System;
using RalnoZa;
namespace demuxblklevel_1_4_0 {
  public class chromatix_demuxblklevel14TypeClass
  {
    /// <summary>
    /// Holds the module's enable value. Its property indexes the node on every access, so no value
    /// is cached in this object.
    /// </summary>
    public class enable_sectionClass
    {
      ///<summary>Internal link to Chromatix parameter</summary>
      protected Parameter m_parameter;
      ///<summary>Constructor with optional parameter</summary>
      public enable_sectionClass(Parameter parameter = null)
      {
        m_parameter = null;
        // A null node leaves the wrapper unbound: m_parameter stays null and no handler is
        // attached, so the value properties cannot be used until Parameter is set.
        if (parameter != null)
        {
          Initialize(parameter);
        }
      }

      ///<summary>Access internal Chromatix parameter</summary>
      public Parameter Parameter
      {
        get { return m_parameter; }
        set { Initialize(value); }
      }

      ///<summary>Notification of change to Chromatix data</summary>
      public event System.EventHandler Modified;

      /// <summary>
      /// Rebinding detaches the handler from the previous node before attaching it to the new one,
      /// so the wrapper never relays events from a node it no longer reads. The argument must be
      /// non-null, because the handler is attached to it unconditionally.
      /// </summary>
      private void Initialize(Parameter parameter)
      {
        if (m_parameter != null)
        {
          m_parameter.Modified -= HeaderObject_Modified;
        }
        m_parameter = parameter;
        m_parameter.Modified += HeaderObject_Modified;
      }

      private void HeaderObject_Modified(object sender, EventArgs e)
      {
        // With no subscribers, the event field is null and the notification is dropped. Otherwise,
        // listeners see this wrapper as the sender, not the node.
        if (Modified != null)
        {
          Modified(this, new EventArgs());
        }
      }

      ///<summary>
      /// 0: demux_blklevel_enable (module enable)
      ///</summary>
      public Parameter demux_blklevel_enableParameter
      {
        // The child is looked up by name on every get, so this returns whatever child the node
        // holds at the moment of the call.
        get { return m_parameter["demux_blklevel_enable"]; }
      }
      public int demux_blklevel_enable
      {
        // Reads and writes go straight to the node's Value, cast to int in both directions, so
        // this property keeps no copy of its own.
        get { return (int)demux_blklevel_enableParameter.Value; }
        set { demux_blklevel_enableParameter.Value = (int)value; }
      }
    }
    /// <summary>
    /// Exposes three integer revision parts, each a separate child of the node. This class does not
    /// compare them with the MAJOR, MINOR and PATCH constants declared further down.
    /// </summary>
    public class module_versionClass
    {
      ///<summary>Internal link to Chromatix parameter</summary>
      protected Parameter m_parameter;
      ///<summary>Constructor with optional parameter</summary>
      public module_versionClass(Parameter parameter = null)
      {
        m_parameter = null;
        if (parameter != null)
        {
          Initialize(parameter);
        }
      }

      ///<summary>Access internal Chromatix parameter</summary>
      public Parameter Parameter
      {
        get { return m_parameter; }
        set { Initialize(value); }
      }

      ///<summary>Notification of change to Chromatix data</summary>
      public event System.EventHandler Modified;

      private void Initialize(Parameter parameter)
      {
        if (m_parameter != null)
        {
          m_parameter.Modified -= HeaderObject_Modified;
        }
        m_parameter = parameter;
        m_parameter.Modified += HeaderObject_Modified;
      }

      private void HeaderObject_Modified(object sender, EventArgs e)
      {
        if (Modified != null)
        {
          Modified(this, new EventArgs());
        }
      }

      ///<summary>
      /// 0: major_revision (major revision number)
      ///</summary>
      public Parameter major_revisionParameter
      {
        get { return m_parameter["major_revision"]; }
      }
      public int major_revision
      {
        get { return (int)major_revisionParameter.Value; }
        set { major_revisionParameter.Value = (int)value; }
      }
      ///<summary>
      /// 0: minor_revision (minor revision number)
      ///</summary>
      public Parameter minor_revisionParameter
      {
        get { return m_parameter["minor_revision"]; }
      }
      public int minor_revision
      {
        get { return (int)minor_revisionParameter.Value; }
        set { minor_revisionParameter.Value = (int)value; }
      }
      ///<summary>
      /// 0: incr_revision (increment revision number)
      ///</summary>
      public Parameter incr_revisionParameter
      {
        get { return m_parameter["incr_revision"]; }
      }
      public int incr_revision
      {
        get { return (int)incr_revisionParameter.Value; }
        set { incr_revisionParameter.Value = (int)value; }
      }
    }
    /// <summary>
    /// The revision is kept as a string and passed through by cast, without any parsing or format
    /// check.
    /// </summary>
    public class parameter_versionClass
    {
      ///<summary>Internal link to Chromatix parameter</summary>
      protected Parameter m_parameter;
      ///<summary>Constructor with optional parameter</summary>
      public parameter_versionClass(Parameter parameter = null)
      {
        m_parameter = null;
        if (parameter != null)
        {
          Initialize(parameter);
        }
      }

      ///<summary>Access internal Chromatix parameter</summary>
      public Parameter Parameter
      {
        get { return m_parameter; }
        set { Initialize(value); }
      }

      ///<summary>Notification of change to Chromatix data</summary>
      public event System.EventHandler Modified;

      private void Initialize(Parameter parameter)
      {
        if (m_parameter != null)
        {
          m_parameter.Modified -= HeaderObject_Modified;
        }
        m_parameter = parameter;
        m_parameter.Modified += HeaderObject_Modified;
      }

      private void HeaderObject_Modified(object sender, EventArgs e)
      {
        if (Modified != null)
        {
          Modified(this, new EventArgs());
        }
      }

      ///<summary>
      /// 0: revision (parameter revision)
      ///</summary>
      public Parameter revisionParameter
      {
        get { return m_parameter["revision"]; }
      }
      public string revision
      {
        get { return (string)revisionParameter.Value; }
        set { revisionParameter.Value = (string)value; }
      }
    }
    /// <summary>
    /// Unlike the scalar sections, this one holds a helper object built once per binding, instead
    /// of a property that goes to the node on each access.
    /// </summary>
    public class control_variablesClass
    {
      ///<summary>Internal link to Chromatix parameter</summary>
      protected Parameter m_parameter;
      ///<summary>Constructor with optional parameter</summary>
      public control_variablesClass(Parameter parameter = null)
      {
        m_parameter = null;
        if (parameter != null)
        {
          Initialize(parameter);
        }
      }

      ///<summary>Access internal Chromatix parameter</summary>
      public Parameter Parameter
      {
        get { return m_parameter; }
        set { Initialize(value); }
      }

      ///<summary>Notification of change to Chromatix data</summary>
      public event System.EventHandler Modified;

      private void Initialize(Parameter parameter)
      {
        if (m_parameter != null)
        {
          m_parameter.Modified -= HeaderObject_Modified;
        }
        m_parameter = parameter;
        // The helper receives whatever Find returns, including null when the child is absent. It
        // is replaced on every rebind, and the private setter keeps outside code from swapping it.
        control_var_type = new ParameterSimpleTypeArrayHelper<System.Enum>(m_parameter.Find("control_var_type"));
        m_parameter.Modified += HeaderObject_Modified;
      }

      private void HeaderObject_Modified(object sender, EventArgs e)
      {
        if (Modified != null)
        {
          Modified(this, new EventArgs());
        }
      }

      ///<summary>
      /// 0: control_var_type (type of input variables)
      ///<para>length: 5</para>
      ///</summary>
      public ParameterSimpleTypeArrayHelper<System.Enum> control_var_type { get; private set; }
    }
    /// <summary>
    /// Both values are cast to enum types from ispglobalelements, with a separate enum type for the
    /// HDR setting.
    /// </summary>
    public class control_methodClass
    {
      ///<summary>Internal link to Chromatix parameter</summary>
      protected Parameter m_parameter;
      ///<summary>Constructor with optional parameter</summary>
      public control_methodClass(Parameter parameter = null)
      {
        m_parameter = null;
        if (parameter != null)
        {
          Initialize(parameter);
        }
      }

      ///<summary>Access internal Chromatix parameter</summary>
      public Parameter Parameter
      {
        get { return m_parameter; }
        set { Initialize(value); }
      }

      ///<summary>Notification of change to Chromatix data</summary>
      public event System.EventHandler Modified;

      private void Initialize(Parameter parameter)
      {
        if (m_parameter != null)
        {
          m_parameter.Modified -= HeaderObject_Modified;
        }
        m_parameter = parameter;
        m_parameter.Modified += HeaderObject_Modified;
      }

      private void HeaderObject_Modified(object sender, EventArgs e)
      {
        if (Modified != null)
        {
          Modified(this, new EventArgs());
        }
      }

      ///<summary>
      /// 0: aec_exp_control (using linear or log)
      ///</summary>
      public Parameter aec_exp_controlParameter
      {
        get { return m_parameter["aec_exp_control"]; }
      }
      public ispglobalelements.tuning_control_aec_typeEnum aec_exp_control
      {
        get { return (ispglobalelements.tuning_control_aec_typeEnum)aec_exp_controlParameter.Value; }
        set { aec_exp_controlParameter.Value = (ispglobalelements.tuning_control_aec_typeEnum)value; }
      }
      ///<summary>
      /// 0: aec_hdr_control (using linear or log for HDR)
      ///</summary>
      public Parameter aec_hdr_controlParameter
      {
        get { return m_parameter["aec_hdr_control"]; }
      }
      public ispglobalelements.tuning_control_aec_hdr_typeEnum aec_hdr_control
      {
        get { return (ispglobalelements.tuning_control_aec_hdr_typeEnum)aec_hdr_controlParameter.Value; }
        set { aec_hdr_controlParameter.Value = (ispglobalelements.tuning_control_aec_hdr_typeEnum)value; }
      }
    }
    /// <summary>
    /// Holds no values of its own. It only builds the led_sensitivity_trigger wrapper from its
    /// child node.
    /// </summary>
    public class private_informationClass
    {
      ///<summary>led_sensitivity_trigger</summary>
      public ispglobalelements.trigger_pt_typeClass led_sensitivity_trigger;
      ///<summary>Internal link to Chromatix parameter</summary>
      protected Parameter m_parameter;
      ///<summary>Constructor with optional parameter</summary>
      public private_informationClass(Parameter parameter = null)
      {
        m_parameter = null;
        if (parameter != null)
        {
          Initialize(parameter);
        }
      }

      ///<summary>Access internal Chromatix parameter</summary>
      public Parameter Parameter
      {
        get { return m_parameter; }
        set { Initialize(value); }
      }

      ///<summary>Notification of change to Chromatix data</summary>
      public event System.EventHandler Modified;

      private void Initialize(Parameter parameter)
      {
        if (m_parameter != null)
        {
          m_parameter.Modified -= HeaderObject_Modified;
        }
        m_parameter = parameter;
        // A new trigger wrapper replaces the old one on each rebind. Code still holding the old
        // wrapper keeps reading the old node.
        led_sensitivity_trigger = new ispglobalelements.trigger_pt_typeClass(m_parameter.Find("led_sensitivity_trigger"));
        m_parameter.Modified += HeaderObject_Modified;
      }

      private void HeaderObject_Modified(object sender, EventArgs e)
      {
        if (Modified != null)
        {
          Modified(this, new EventArgs());
        }
      }
    }
    ///<summary>enable_section</summary>
    public enable_sectionClass enable_section;
    ///<summary>module_version</summary>
    public module_versionClass module_version;
    ///<summary>parameter_version</summary>
    public parameter_versionClass parameter_version;
    ///<summary>control_variables</summary>
    public control_variablesClass control_variables;
    ///<summary>control_method</summary>
    public control_methodClass control_method;
    ///<summary>private_information</summary>
    public private_informationClass private_information;
    ///<summary>chromatix_demuxblklevel14_reserve</summary>
    public chromatix_demuxblklevel14_reserveTypeClass chromatix_demuxblklevel14_reserve;
    ///<summary>chromatix_demuxblklevel14_core</summary>
    public chromatix_demuxblklevel14_coreTypeClass chromatix_demuxblklevel14_core;

    ///<summary>Internal link to Chromatix parameter</summary>
    protected Parameter m_parameter;
    ///<summary>Constructor with optional parameter</summary>
    public chromatix_demuxblklevel14TypeClass(Parameter parameter = null)
    {
      m_parameter = null;
      if (parameter != null)
      {
        Initialize(parameter);
      }
    }

    ///<summary>Access internal Chromatix parameter</summary>
    public Parameter Parameter
    {
      get { return m_parameter; }
      // Assigning Parameter rebuilds every section object, so section references taken earlier
      // keep pointing at the old sections and the old nodes.
      set { Initialize(value); }
    }

    ///<summary>Notification of change to Chromatix data</summary>
    public event System.EventHandler Modified;

    /// <summary>
    /// Each section is looked up with Find and wrapped anew. When Find yields null, that section's
    /// constructor leaves it unbound rather than failing here.
    /// </summary>
    private void Initialize(Parameter parameter)
    {
      if (m_parameter != null)
      {
        m_parameter.Modified -= HeaderObject_Modified;
      }
      m_parameter = parameter;
      // This class relays only its own node's Modified event. The section wrappers raise their own
      // Modified events and are not subscribed to here, so a listener attaches to a section to
      // hear that section's relay.
      enable_section = new enable_sectionClass(m_parameter.Find("enable_section"));
      module_version = new module_versionClass(m_parameter.Find("module_version"));
      parameter_version = new parameter_versionClass(m_parameter.Find("parameter_version"));
      control_variables = new control_variablesClass(m_parameter.Find("control_variables"));
      control_method = new control_methodClass(m_parameter.Find("control_method"));
      private_information = new private_informationClass(m_parameter.Find("private_information"));
      chromatix_demuxblklevel14_reserve = new chromatix_demuxblklevel14_reserveTypeClass(m_parameter.Find("chromatix_demuxblklevel14_reserve"));
      // The core wrapper builds its list of DRC gain entries during its own Initialize, so the
      // list length matches the child count at the moment of binding.
      chromatix_demuxblklevel14_core = new chromatix_demuxblklevel14_coreTypeClass(m_parameter.Find("chromatix_demuxblklevel14_core"));
      m_parameter.Modified += HeaderObject_Modified;
    }

    private void HeaderObject_Modified(object sender, EventArgs e)
    {
      if (Modified != null)
      {
        Modified(this, new EventArgs());
      }
    }
  }

  ///<summary>16002150 (XSDSource)</summary>
  public class demuxblklevel14_tfeClass : chromatix_demuxblklevel14TypeClass
  {
    ///<summary>Chromatix namespace major version number</summary>
    public const ushort MAJOR = 1;
    ///<summary>Chromatix namespace minor version number</summary>
    public const ushort MINOR = 4;
    ///<summary>Chromatix namespace patch version number</summary>
    public const ushort PATCH = 0;
    /// <summary>
    /// Set to true in the constructor and cleared only by the catch; nothing sets it back
    /// afterwards.
    /// </summary>
    bool m_valid;
    /// <summary>
    /// The base constructor gets no node, so nothing is bound until the Parameter assignment below.
    /// That first Initialize has no earlier handler to detach.
    /// </summary>
    public demuxblklevel14_tfeClass(RalnoZa.ParameterSet pipeline)
      : base()
    {
      m_valid = true;
      try
      {
        // Looks up the pipeline's child by its fixed name and binds through the Parameter setter,
        // which builds every section.
        Parameter = pipeline["demuxblklevel14_tfe"];
      }
      catch
      {
        // Any exception is swallowed here. If the lookup threw, every section field stays null. If
        // Initialize threw partway, m_parameter and the sections assigned before the failure
        // remain set.
        m_valid = false;
      }
    }

    /// <summary>
    /// Test if this ParameterSet is valid for this namespace
    /// </summary>
    public bool Valid
    {
      // Reports only whether construction threw. It is not rechecked after a later Parameter
      // assignment.
      get { return m_valid; }
    }
  }
}
