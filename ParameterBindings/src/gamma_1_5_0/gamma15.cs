/*
 * Typed wrappers over a tree of Parameter nodes for a gamma module, giving named, typed access to
 * children that are looked up by name. The top-level wrapper binds six fixed sections and a core
 * object. The core holds a resizable list of drc gain entries, and each entry holds a trigger and
 * a nested list of hdr aec entries. Every wrapper works the same way: the constructor or the
 * Parameter setter calls Initialize, which detaches from the old node, stores the new one, builds
 * child wrappers from Find results and subscribes to the node's Modified event, which it re-raises
 * with itself as sender. The ipe and ope classes bind this layout to named entries of a
 * ParameterSet and record whether that binding succeeded.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RalnoZa;
using ispglobalelements;
namespace gamma_1_5_0
{
  /// <summary>
  /// One drc gain entry: a trigger point plus a data block that owns the hdr aec list. Both fields
  /// stay null until a non-null Parameter is supplied.
  /// </summary>
  public class mod_gamma15_drc_gain_dataTypeClass
  {
    /// <summary>
    /// Replaced with a fresh wrapper each time Initialize runs, so a reference a caller kept goes
    /// stale after the Parameter is reassigned.
    /// </summary>
    public ispglobalelements.trigger_pt_typeClass drc_gain_trigger;
    public mod_gamma15_drc_gain_dataTypeClass.drc_gain_dataClass drc_gain_data;
    /// <summary>
    /// The node this wrapper reads and writes; it is null until Initialize runs.
    /// </summary>
    protected Parameter m_parameter;
    /// <summary>
    /// A null argument leaves the object unbound with every field null; it can be bound later by
    /// assigning Parameter.
    /// </summary>
    public mod_gamma15_drc_gain_dataTypeClass(Parameter parameter = null)
    {
      this.m_parameter = (Parameter) null;
      if (parameter == null)
        return;
      this.Initialize(parameter);
    }

    public Parameter Parameter
    {
      get
      {
        return this.m_parameter;
      }
      // Assigning here rebinds the whole wrapper, rebuilding the child wrappers too, not just this
      // reference.
      set
      {
        this.Initialize(value);
      }
    }

    /// <summary>
    /// Raised with this wrapper as sender whenever the bound node raises its own Modified. Events
    /// from the child wrappers are not forwarded here by this code.
    /// </summary>
    public event EventHandler Modified;

    private void Initialize(Parameter parameter)
    {
      // Detaching from the previous node first stops an old node's edits from raising this
      // wrapper's event after a rebind. It also avoids a second subscription when the same node is
      // assigned again.
      if (this.m_parameter != null)
        this.m_parameter.Modified -= new EventHandler(this.HeaderObject_Modified);
      this.m_parameter = parameter;
      this.drc_gain_trigger = new trigger_pt_typeClass(this.m_parameter.Find("drc_gain_trigger"));
      this.drc_gain_data = new mod_gamma15_drc_gain_dataTypeClass.drc_gain_dataClass(this.m_parameter.Find("drc_gain_data"));
      // Subscribing last means the handler is attached only after every child wrapper has been
      // built.
      this.m_parameter.Modified += new EventHandler(this.HeaderObject_Modified);
    }

    private void HeaderObject_Modified(object sender, EventArgs e)
    {
      // A change with no subscribers does nothing; when there are subscribers, a new EventArgs is
      // sent rather than the incoming one.
      if (this.Modified == null)
        return;
      this.Modified((object) this, new EventArgs());
    }

    /// <summary>
    /// Owns the "mod_gamma15_hdr_aec_data" list, whose wrapper list mirrors the node's children one
    /// to one by index.
    /// </summary>
    public class drc_gain_dataClass
    {
      protected Parameter m_parameter;
      /// <summary>
      /// Wrapper i wraps the node's child i. Only the Count setter, Insert and RemoveAt change this
      /// list, and each one changes the node in the same step.
      /// </summary>
      private List<mod_gamma15_hdr_aec_dataTypeClass> mod_gamma15_hdr_aec_dataList;

      public drc_gain_dataClass(Parameter parameter = null)
      {
        this.m_parameter = (Parameter) null;
        if (parameter == null)
          return;
        this.Initialize(parameter);
      }

      public Parameter Parameter
      {
        get
        {
          return this.m_parameter;
        }
        set
        {
          this.Initialize(value);
        }
      }

      public event EventHandler Modified;

      private void Initialize(Parameter parameter)
      {
        if (this.m_parameter != null)
          this.m_parameter.Modified -= new EventHandler(this.HeaderObject_Modified);
        this.m_parameter = parameter;
        // A new empty list is made on each bind, so wrappers for the old node are dropped. If Find
        // returns null for the child list, the list stays empty.
        this.mod_gamma15_hdr_aec_dataList = new List<mod_gamma15_hdr_aec_dataTypeClass>();
        // Writing the node's own count back through the setter is what creates the wrappers. With
        // 3 children, the setter leaves Count at 3 and the add loop builds wrappers for indices 0,
        // 1 and 2.
        if (this.m_parameter.Find("mod_gamma15_hdr_aec_data") != null) this.mod_gamma15_hdr_aec_dataCount = (uint)this.m_parameter.Find("mod_gamma15_hdr_aec_data").Count;
        this.m_parameter.Modified += new EventHandler(this.HeaderObject_Modified);
      }

      private void HeaderObject_Modified(object sender, EventArgs e)
      {
        if (this.Modified == null)
          return;
        this.Modified((object) this, new EventArgs());
      }

      /// <summary>
      /// The getter reports the wrapper list length, which matches the node's child count as long
      /// as every change goes through this class.
      /// </summary>
      public uint mod_gamma15_hdr_aec_dataCount
      {
        get
        {
          return (uint) this.mod_gamma15_hdr_aec_dataList.Count;
        }
        set
        {
          // Indexing by name, unlike Find, is used here, so this setter expects the child to exist;
          // Initialize calls it only when the child is present.
          Parameter parameter = this.m_parameter["mod_gamma15_hdr_aec_data"];
          // The node is resized first; the loops below then compare against parameter.Count as
          // read back, not against value.
          parameter.Count = (int) value;
          // Shrinking works from the end: going from 5 to 2 removes wrappers 4, 3 and 2, leaving
          // indices 0 and 1 still paired with the same children.
          while (this.mod_gamma15_hdr_aec_dataList.Count > parameter.Count)
            this.mod_gamma15_hdr_aec_dataList.RemoveAt(this.mod_gamma15_hdr_aec_dataList.Count - 1);
          // Growing wraps the next index, since the list count equals the first unwrapped index.
          // Going from 2 to 4 wraps parameter[2] and then parameter[3].
          while (this.mod_gamma15_hdr_aec_dataList.Count < parameter.Count)
            this.mod_gamma15_hdr_aec_dataList.Add(new mod_gamma15_hdr_aec_dataTypeClass(parameter[this.mod_gamma15_hdr_aec_dataList.Count]));
        }
      }

      /// <summary>
      /// ToArray returns a new array each call, so replacing entries in it leaves the list
      /// unchanged, though the wrapper objects inside are shared.
      /// </summary>
      public mod_gamma15_hdr_aec_dataTypeClass[] mod_gamma15_hdr_aec_data
      {
        get
        {
          return this.mod_gamma15_hdr_aec_dataList.ToArray();
        }
      }

      /// <summary>
      /// The node gets the new child first so that parameter[index] exists when the wrapper is
      /// built. The list insert at the same index then keeps both sequences aligned, shifting later
      /// entries up by one in each.
      /// </summary>
      public void mod_gamma15_hdr_aec_dataInsert(int index)
      {
        Parameter parameter = this.m_parameter["mod_gamma15_hdr_aec_data"];
        parameter.Insert(index);
        this.mod_gamma15_hdr_aec_dataList.Insert(index, new mod_gamma15_hdr_aec_dataTypeClass(parameter[index]));
      }

      /// <summary>
      /// Removes from the node and then from the list at the same index, so every remaining wrapper
      /// stays paired with its child.
      /// </summary>
      public void mod_gamma15_hdr_aec_dataRemoveAt(int index)
      {
        this.m_parameter["mod_gamma15_hdr_aec_data"].RemoveAt(index);
        this.mod_gamma15_hdr_aec_dataList.RemoveAt(index);
      }
    }
  }

  /// <summary>
  /// Core tuning data holding the "mod_gamma15_drc_gain_data" list, kept in step with its node by
  /// the same scheme drc_gain_dataClass uses one level down.
  /// </summary>
  public class chromatix_gamma15_coreTypeClass
  {
    protected Parameter m_parameter;
    private List<mod_gamma15_drc_gain_dataTypeClass> mod_gamma15_drc_gain_dataList;

    public chromatix_gamma15_coreTypeClass(Parameter parameter = null)
    {
      this.m_parameter = (Parameter) null;
      if (parameter == null)
        return;
      this.Initialize(parameter);
    }

    public Parameter Parameter
    {
      get
      {
        return this.m_parameter;
      }
      set
      {
        this.Initialize(value);
      }
    }

    public event EventHandler Modified;

    private void Initialize(Parameter parameter)
    {
      if (this.m_parameter != null)
        this.m_parameter.Modified -= new EventHandler(this.HeaderObject_Modified);
      this.m_parameter = parameter;
      this.mod_gamma15_drc_gain_dataList = new List<mod_gamma15_drc_gain_dataTypeClass>();
      // Writing the existing child count back through the setter builds the drc gain wrappers.
      // Each new entry then binds its trigger and data block, so this one step builds the whole
      // subtree below the core.
      if (this.m_parameter.Find("mod_gamma15_drc_gain_data") != null) this.mod_gamma15_drc_gain_dataCount = (uint)this.m_parameter.Find("mod_gamma15_drc_gain_data").Count;
      this.m_parameter.Modified += new EventHandler(this.HeaderObject_Modified);
    }

    private void HeaderObject_Modified(object sender, EventArgs e)
    {
      if (this.Modified == null)
        return;
      this.Modified((object) this, new EventArgs());
    }

    public uint mod_gamma15_drc_gain_dataCount
    {
      get
      {
        return (uint) this.mod_gamma15_drc_gain_dataList.Count;
      }
      set
      {
        // Unlike Initialize, this setter indexes by name instead of using Find, so it relies on
        // the child list being present.
        Parameter parameter = this.m_parameter["mod_gamma15_drc_gain_data"];
        parameter.Count = (int) value;
        // Trims and grows the same way as the hdr aec list: extra wrappers go from the end, and
        // missing ones are built from the next unwrapped index.
        while (this.mod_gamma15_drc_gain_dataList.Count > parameter.Count)
          this.mod_gamma15_drc_gain_dataList.RemoveAt(this.mod_gamma15_drc_gain_dataList.Count - 1);
        while (this.mod_gamma15_drc_gain_dataList.Count < parameter.Count)
          this.mod_gamma15_drc_gain_dataList.Add(new mod_gamma15_drc_gain_dataTypeClass(parameter[this.mod_gamma15_drc_gain_dataList.Count]));
      }
    }

    /// <summary>
    /// A snapshot copy; to resize or reorder, use the Count setter, Insert or RemoveAt instead.
    /// </summary>
    public mod_gamma15_drc_gain_dataTypeClass[] mod_gamma15_drc_gain_data
    {
      get
      {
        return this.mod_gamma15_drc_gain_dataList.ToArray();
      }
    }

    /// <summary>
    /// The node insert comes first so that parameter[index] exists for the new wrapper, keeping
    /// node and list aligned.
    /// </summary>
    public void mod_gamma15_drc_gain_dataInsert(int index)
    {
      Parameter parameter = this.m_parameter["mod_gamma15_drc_gain_data"];
      parameter.Insert(index);
      this.mod_gamma15_drc_gain_dataList.Insert(index, new mod_gamma15_drc_gain_dataTypeClass(parameter[index]));
    }

    /// <summary>
    /// The node and the list drop the same index, so later entries shift down together.
    /// </summary>
    public void mod_gamma15_drc_gain_dataRemoveAt(int index)
    {
      this.m_parameter["mod_gamma15_drc_gain_data"].RemoveAt(index);
      this.mod_gamma15_drc_gain_dataList.RemoveAt(index);
    }
  }

  /// <summary>
  /// Top-level layout: six section wrappers plus the core, all rebuilt from their named children on
  /// each bind.
  /// </summary>
  public class chromatix_gamma15TypeClass
  {
    public chromatix_gamma15TypeClass.enable_sectionClass enable_section;
    public chromatix_gamma15TypeClass.module_versionClass module_version;
    public chromatix_gamma15TypeClass.parameter_versionClass parameter_version;
    public chromatix_gamma15TypeClass.control_variablesClass control_variables;
    public chromatix_gamma15TypeClass.control_methodClass control_method;
    public chromatix_gamma15TypeClass.private_informationClass private_information;
    public chromatix_gamma15_coreTypeClass chromatix_gamma15_core;
    protected Parameter m_parameter;
    public chromatix_gamma15TypeClass(Parameter parameter = null)
    {
      this.m_parameter = (Parameter) null;
      if (parameter == null)
        return;
      this.Initialize(parameter);
    }

    public Parameter Parameter
    {
      get
      {
        return this.m_parameter;
      }
      set
      {
        this.Initialize(value);
      }
    }

    public event EventHandler Modified;

    private void Initialize(Parameter parameter)
    {
      if (this.m_parameter != null)
        this.m_parameter.Modified -= new EventHandler(this.HeaderObject_Modified);
      this.m_parameter = parameter;
      // Each section is looked up with Find. When a child is missing, its wrapper's constructor
      // receives null and returns without binding, so the bind goes on with that section left
      // unbound.
      this.enable_section = new chromatix_gamma15TypeClass.enable_sectionClass(this.m_parameter.Find("enable_section"));
      this.module_version = new chromatix_gamma15TypeClass.module_versionClass(this.m_parameter.Find("module_version"));
      this.parameter_version = new chromatix_gamma15TypeClass.parameter_versionClass(this.m_parameter.Find("parameter_version"));
      this.control_variables = new chromatix_gamma15TypeClass.control_variablesClass(this.m_parameter.Find("control_variables"));
      this.control_method = new chromatix_gamma15TypeClass.control_methodClass(this.m_parameter.Find("control_method"));
      this.private_information = new chromatix_gamma15TypeClass.private_informationClass(this.m_parameter.Find("private_information"));
      // The core binds last. Its constructor cascades into every drc gain entry and every nested
      // hdr aec entry.
      this.chromatix_gamma15_core = new chromatix_gamma15_coreTypeClass(this.m_parameter.Find("chromatix_gamma15_core"));
      this.m_parameter.Modified += new EventHandler(this.HeaderObject_Modified);
    }

    private void HeaderObject_Modified(object sender, EventArgs e)
    {
      if (this.Modified == null)
        return;
      this.Modified((object) this, new EventArgs());
    }

    /// <summary>
    /// Holds the enable flag; the value lives in the node, not in this object.
    /// </summary>
    public class enable_sectionClass
    {
      protected Parameter m_parameter;

      public enable_sectionClass(Parameter parameter = null)
      {
        this.m_parameter = (Parameter) null;
        if (parameter == null)
          return;
        this.Initialize(parameter);
      }

      public Parameter Parameter
      {
        get
        {
          return this.m_parameter;
        }
        set
        {
          this.Initialize(value);
        }
      }

      public event EventHandler Modified;

      private void Initialize(Parameter parameter)
      {
        if (this.m_parameter != null)
          this.m_parameter.Modified -= new EventHandler(this.HeaderObject_Modified);
        this.m_parameter = parameter;
        this.m_parameter.Modified += new EventHandler(this.HeaderObject_Modified);
      }

      private void HeaderObject_Modified(object sender, EventArgs e)
      {
        if (this.Modified == null)
          return;
        this.Modified((object) this, new EventArgs());
      }

      /// <summary>
      /// Looked up by name on every access, so it follows whichever node is currently bound;
      /// nothing is cached.
      /// </summary>
      public Parameter gamma_enableParameter
      {
        get
        {
          return this.m_parameter["gamma_enable"];
        }
      }

      public int gamma_enable
      {
        get
        {
          // The cast unboxes Value, so the node must store something that unboxes as int; the
          // setter stores the int boxed.
          return (int) this.gamma_enableParameter.Value;
        }
        set
        {
          this.gamma_enableParameter.Value = (object) value;
        }
      }
    }

    /// <summary>
    /// Three integer revision fields, each read from and written to a named child on every access.
    /// </summary>
    public class module_versionClass
    {
      protected Parameter m_parameter;

      public module_versionClass(Parameter parameter = null)
      {
        this.m_parameter = (Parameter) null;
        if (parameter == null)
          return;
        this.Initialize(parameter);
      }

      public Parameter Parameter
      {
        get
        {
          return this.m_parameter;
        }
        set
        {
          this.Initialize(value);
        }
      }

      public event EventHandler Modified;

      private void Initialize(Parameter parameter)
      {
        if (this.m_parameter != null)
          this.m_parameter.Modified -= new EventHandler(this.HeaderObject_Modified);
        this.m_parameter = parameter;
        this.m_parameter.Modified += new EventHandler(this.HeaderObject_Modified);
      }

      private void HeaderObject_Modified(object sender, EventArgs e)
      {
        if (this.Modified == null)
          return;
        this.Modified((object) this, new EventArgs());
      }

      public Parameter major_revisionParameter
      {
        get
        {
          return this.m_parameter["major_revision"];
        }
      }

      /// <summary>
      /// Same read-through pattern as gamma_enable: the getter unboxes the stored value and the
      /// setter writes a boxed int into the node.
      /// </summary>
      public int major_revision
      {
        get
        {
          return (int) this.major_revisionParameter.Value;
        }
        set
        {
          this.major_revisionParameter.Value = (object) value;
        }
      }

      public Parameter minor_revisionParameter
      {
        get
        {
          return this.m_parameter["minor_revision"];
        }
      }

      public int minor_revision
      {
        get
        {
          return (int) this.minor_revisionParameter.Value;
        }
        set
        {
          this.minor_revisionParameter.Value = (object) value;
        }
      }

      public Parameter incr_revisionParameter
      {
        get
        {
          return this.m_parameter["incr_revision"];
        }
      }

      public int incr_revision
      {
        get
        {
          return (int) this.incr_revisionParameter.Value;
        }
        set
        {
          this.incr_revisionParameter.Value = (object) value;
        }
      }
    }

    /// <summary>
    /// A single string revision, read through to the "revision" child.
    /// </summary>
    public class parameter_versionClass
    {
      protected Parameter m_parameter;

      public parameter_versionClass(Parameter parameter = null)
      {
        this.m_parameter = (Parameter) null;
        if (parameter == null)
          return;
        this.Initialize(parameter);
      }

      public Parameter Parameter
      {
        get
        {
          return this.m_parameter;
        }
        set
        {
          this.Initialize(value);
        }
      }

      public event EventHandler Modified;

      private void Initialize(Parameter parameter)
      {
        if (this.m_parameter != null)
          this.m_parameter.Modified -= new EventHandler(this.HeaderObject_Modified);
        this.m_parameter = parameter;
        this.m_parameter.Modified += new EventHandler(this.HeaderObject_Modified);
      }

      private void HeaderObject_Modified(object sender, EventArgs e)
      {
        if (this.Modified == null)
          return;
        this.Modified((object) this, new EventArgs());
      }

      public Parameter revisionParameter
      {
        get
        {
          return this.m_parameter["revision"];
        }
      }

      public string revision
      {
        get
        {
          // Casting object to string gives null when Value is null and fails for any value that is
          // not a string.
          return (string) this.revisionParameter.Value;
        }
        set
        {
          this.revisionParameter.Value = (object) value;
        }
      }
    }

    /// <summary>
    /// Exposes the "control_var_type" child through an array helper typed on Enum.
    /// </summary>
    public class control_variablesClass
    {
      protected Parameter m_parameter;

      public control_variablesClass(Parameter parameter = null)
      {
        this.m_parameter = (Parameter) null;
        if (parameter == null)
          return;
        this.Initialize(parameter);
      }

      public Parameter Parameter
      {
        get
        {
          return this.m_parameter;
        }
        set
        {
          this.Initialize(value);
        }
      }

      public event EventHandler Modified;

      private void Initialize(Parameter parameter)
      {
        if (this.m_parameter != null)
          this.m_parameter.Modified -= new EventHandler(this.HeaderObject_Modified);
        this.m_parameter = parameter;
        // Recreated on each bind from Find, so the helper may receive null when the child is
        // absent.
        this.control_var_type = new ParameterSimpleTypeArrayHelper<Enum>(this.m_parameter.Find("control_var_type"));
        this.m_parameter.Modified += new EventHandler(this.HeaderObject_Modified);
      }

      private void HeaderObject_Modified(object sender, EventArgs e)
      {
        if (this.Modified == null)
          return;
        this.Modified((object) this, new EventArgs());
      }

      /// <summary>
      /// The private setter means only Initialize replaces the helper.
      /// </summary>
      public ParameterSimpleTypeArrayHelper<Enum> control_var_type { get; private set; }
    }

    /// <summary>
    /// Two enum-typed controls whose values are stored in the node.
    /// </summary>
    public class control_methodClass
    {
      protected Parameter m_parameter;

      public control_methodClass(Parameter parameter = null)
      {
        this.m_parameter = (Parameter) null;
        if (parameter == null)
          return;
        this.Initialize(parameter);
      }

      public Parameter Parameter
      {
        get
        {
          return this.m_parameter;
        }
        set
        {
          this.Initialize(value);
        }
      }

      public event EventHandler Modified;

      private void Initialize(Parameter parameter)
      {
        if (this.m_parameter != null)
          this.m_parameter.Modified -= new EventHandler(this.HeaderObject_Modified);
        this.m_parameter = parameter;
        this.m_parameter.Modified += new EventHandler(this.HeaderObject_Modified);
      }

      private void HeaderObject_Modified(object sender, EventArgs e)
      {
        if (this.Modified == null)
          return;
        this.Modified((object) this, new EventArgs());
      }

      public Parameter aec_exp_controlParameter
      {
        get
        {
          return this.m_parameter["aec_exp_control"];
        }
      }

      public tuning_control_aec_typeEnum aec_exp_control
      {
        get
        {
          // The node must hold a value that unboxes to tuning_control_aec_typeEnum; the setter
          // stores the enum boxed as given.
          return (tuning_control_aec_typeEnum) this.aec_exp_controlParameter.Value;
        }
        set
        {
          this.aec_exp_controlParameter.Value = (object) value;
        }
      }

      public Parameter aec_hdr_controlParameter
      {
        get
        {
          return this.m_parameter["aec_hdr_control"];
        }
      }

      public tuning_control_aec_hdr_typeEnum aec_hdr_control
      {
        get
        {
          // Same unboxing rule as aec_exp_control, but for tuning_control_aec_hdr_typeEnum.
          return (tuning_control_aec_hdr_typeEnum) this.aec_hdr_controlParameter.Value;
        }
        set
        {
          this.aec_hdr_controlParameter.Value = (object) value;
        }
      }
    }

    /// <summary>
    /// Wraps the led sensitivity trigger child, which is replaced on every bind in the same way as
    /// drc_gain_trigger.
    /// </summary>
    public class private_informationClass
    {
      public ispglobalelements.trigger_pt_typeClass led_sensitivity_trigger;
      protected Parameter m_parameter;

      public private_informationClass(Parameter parameter = null)
      {
        this.m_parameter = (Parameter) null;
        if (parameter == null)
          return;
        this.Initialize(parameter);
      }

      public Parameter Parameter
      {
        get
        {
          return this.m_parameter;
        }
        set
        {
          this.Initialize(value);
        }
      }

      public event EventHandler Modified;

      private void Initialize(Parameter parameter)
      {
        if (this.m_parameter != null)
          this.m_parameter.Modified -= new EventHandler(this.HeaderObject_Modified);
        this.m_parameter = parameter;
        this.led_sensitivity_trigger = new trigger_pt_typeClass(this.m_parameter.Find("led_sensitivity_trigger"));
        this.m_parameter.Modified += new EventHandler(this.HeaderObject_Modified);
      }

      private void HeaderObject_Modified(object sender, EventArgs e)
      {
        if (this.Modified == null)
          return;
        this.Modified((object) this, new EventArgs());
      }
    }
  }

  /// <summary>
  /// Binds the layout to the pipeline's "gamma15_ipe" entry. MAJOR, MINOR and PATCH are 1, 5 and 0,
  /// the same numbers the namespace carries.
  /// </summary>
  public class gamma15_ipeClass : chromatix_gamma15TypeClass
  {
    public const ushort MAJOR = 1;
    public const ushort MINOR = 5;
    public const ushort PATCH = 0;
    private bool m_valid;

    /// <summary>
    /// The base constructor runs with no node, leaving every field null. The Parameter assignment
    /// below then runs the full Initialize cascade.
    /// </summary>
    public gamma15_ipeClass(ParameterSet pipeline)
      : base()
    {
      // Starts true and is cleared only if the lookup or any step of the bind throws. A failure
      // partway through can leave some fields set and others still null.
      this.m_valid = true;
      try
      {
        this.Parameter = pipeline["gamma15_ipe"];
      }
      catch
      {
        this.m_valid = false;
      }
    }

    public bool Valid
    {
      get
      {
        return this.m_valid;
      }
    }
  }

  /// <summary>
  /// The same binding as the ipe class, but against the pipeline's "gamma15_ope" entry.
  /// </summary>
  public class gamma15_opeClass : chromatix_gamma15TypeClass
  {
    public const ushort MAJOR = 1;
    public const ushort MINOR = 5;
    public const ushort PATCH = 0;
    private bool m_valid;

    public gamma15_opeClass(ParameterSet pipeline)
      : base()
    {
      this.m_valid = true;
      try
      {
        // Any exception from the lookup or from the cascading Initialize is caught below and
        // recorded only through Valid.
        this.Parameter = pipeline["gamma15_ope"];
      }
      catch
      {
        this.m_valid = false;
      }
    }

    /// <summary>
    /// Check this before use: when it is false, the object may be wholly or partly unbound.
    /// </summary>
    public bool Valid
    {
      get
      {
        return this.m_valid;
      }
    }
  }
}
