/*
 * Wraps a tree of RalnoZa.Parameter nodes in typed classes, so callers reach region tables,
 * triggered entries and their value arrays through named fields instead of child-name lookups.
 * Each wrapper binds to one node and looks up its children by fixed names with Find. It builds a
 * child wrapper or typed array helper from each result, and only then subscribes to the node's
 * Modified event. That event is re-raised by the wrapper, so each level reports only the changes
 * its own node raises. Rebinding, through the constructor argument or the Parameter setter, first
 * unsubscribes from any earlier node and then replaces every child wrapper, while the hdr_aec_data
 * wrapper sizes a list of entries from its node's child count.
 */
using System;
using System.Collections.Generic;

namespace asf_3_2_0
{
  public partial class asf32_rgn_dataTypeClass
  {
    /// <summary>
    /// The bound node. It is null while the wrapper is unbound, and Initialize reads it to decide
    /// which node to detach from on the next rebind.
    /// </summary>
    protected RalnoZa.Parameter m_parameter;
    /// <summary>
    /// A wrapper built with no parameter stays unbound. Its properties and table fields stay null
    /// until Parameter is assigned.
    /// </summary>
    public asf32_rgn_dataTypeClass(RalnoZa.Parameter parameter = null)
    {
      // Starting from null makes Initialize skip the detach step on the first binding, because no
      // earlier node holds this wrapper's handler yet.
      m_parameter = null;
      if (parameter != null)
      {
        Initialize(parameter);
      }
    }
    /// <summary>
    /// Assigning Parameter rebinds the whole wrapper and replaces every table wrapper. Handlers
    /// attached to the old table wrappers' Modified events are not carried over.
    /// </summary>
    public RalnoZa.Parameter Parameter { get { return m_parameter; } set { Initialize(value); } }
    public event EventHandler Modified;
    /// <summary>
    /// Initialize is shared by the constructor and the Parameter setter. It detaches from the
    /// previous parameter before rebinding so that the old tree no longer raises this wrapper's
    /// Modified. Passing null through the setter throws at the first Find call, after the old
    /// handler has already been removed.
    /// </summary>
    void Initialize(RalnoZa.Parameter parameter)
    {
      // On the first binding this is false and nothing is removed. If the same node is assigned
      // again, its handler is removed here and added back at the end, so the node keeps one
      // subscription instead of two.
      if (m_parameter != null)
      {
        // A new delegate for the same instance method compares equal, so this removes the handler
        // that was added earlier.
        m_parameter.Modified -= new EventHandler(HeaderObject_Modified);
      }
      // The field is assigned before the lookups because every Find call below goes through
      // m_parameter, not the argument.
      m_parameter = parameter;
      // Find is given the child name for each table wrapper. The tables are built before the
      // Modified subscription, so changes made while binding do not raise this wrapper's event.
      layer_1_hpf_symmetric_coeff_tab = new layer_1_hpf_symmetric_coeff_tabClass(m_parameter.Find("layer_1_hpf_symmetric_coeff_tab"));
      // For this and every other table, a null result from Find still yields a table wrapper. Its
      // constructor skips Initialize, though, so the region field is non-null while that table's
      // Parameter and array helper stay null.
      layer_1_lpf_symmetric_coeff_tab = new layer_1_lpf_symmetric_coeff_tabClass(m_parameter.Find("layer_1_lpf_symmetric_coeff_tab"));
      layer_1_activity_normalization_lut_tab = new layer_1_activity_normalization_lut_tabClass(m_parameter.Find("layer_1_activity_normalization_lut_tab"));
      layer_1_weight_modulation_lut_tab = new layer_1_weight_modulation_lut_tabClass(m_parameter.Find("layer_1_weight_modulation_lut_tab"));
      layer_1_soft_threshold_lut_tab = new layer_1_soft_threshold_lut_tabClass(m_parameter.Find("layer_1_soft_threshold_lut_tab"));
      layer_1_gain_positive_lut_tab = new layer_1_gain_positive_lut_tabClass(m_parameter.Find("layer_1_gain_positive_lut_tab"));
      layer_1_gain_negative_lut_tab = new layer_1_gain_negative_lut_tabClass(m_parameter.Find("layer_1_gain_negative_lut_tab"));
      layer_1_gain_weight_lut_tab = new layer_1_gain_weight_lut_tabClass(m_parameter.Find("layer_1_gain_weight_lut_tab"));
      radial_activity_adj_tab = new radial_activity_adj_tabClass(m_parameter.Find("radial_activity_adj_tab"));
      radial_gain_adj_tab = new radial_gain_adj_tabClass(m_parameter.Find("radial_gain_adj_tab"));
      gain_contrast_positive_tab = new gain_contrast_positive_tabClass(m_parameter.Find("gain_contrast_positive_tab"));
      gain_contrast_negative_tab = new gain_contrast_negative_tabClass(m_parameter.Find("gain_contrast_negative_tab"));
      // Thirteen tables are bound here, one for each field declared below, and each is found under
      // a child name equal to its field name.
      min_max_filter_coefficients_tab = new min_max_filter_coefficients_tabClass(m_parameter.Find("min_max_filter_coefficients_tab"));
      // Subscribing last means the wrapper only forwards notifications once every field has been
      // populated.
      m_parameter.Modified += new EventHandler(HeaderObject_Modified);
    }

    /// <summary>
    /// The Modified event is re-raised with this wrapper as the sender, so listeners see the
    /// wrapper and not the underlying Parameter.
    /// </summary>
    private void HeaderObject_Modified(object sender, EventArgs e)
    {
      // The null check skips raising when no listener is attached, and a new EventArgs is built
      // for each forwarded change instead of passing on e.
      if (Modified != null)
      {
        // Each Modified raised by the bound node yields exactly one Modified here, so listener
        // counts and call counts match the node's own notifications.
        Modified(this, new EventArgs());
      }
    }
    /// <summary>
    /// These public fields are replaced on every rebind, so callers should read them again after
    /// Parameter changes.
    /// </summary>
    public layer_1_hpf_symmetric_coeff_tabClass layer_1_hpf_symmetric_coeff_tab;
    /// <summary>
    /// The high-pass and low-pass coefficient tables are the only tables whose helpers hold int
    /// values.
    /// </summary>
    public layer_1_lpf_symmetric_coeff_tabClass layer_1_lpf_symmetric_coeff_tab;
    public layer_1_activity_normalization_lut_tabClass layer_1_activity_normalization_lut_tab;
    public layer_1_weight_modulation_lut_tabClass layer_1_weight_modulation_lut_tab;
    public layer_1_soft_threshold_lut_tabClass layer_1_soft_threshold_lut_tab;
    public layer_1_gain_positive_lut_tabClass layer_1_gain_positive_lut_tab;
    public layer_1_gain_negative_lut_tabClass layer_1_gain_negative_lut_tab;
    public layer_1_gain_weight_lut_tabClass layer_1_gain_weight_lut_tab;
    /// <summary>
    /// The radial and gain-contrast tables from here on hold float values, while the min-max filter
    /// table below holds uint values, as set in each nested class's Initialize.
    /// </summary>
    public radial_activity_adj_tabClass radial_activity_adj_tab;
    public radial_gain_adj_tabClass radial_gain_adj_tab;
    public gain_contrast_positive_tabClass gain_contrast_positive_tab;
    public gain_contrast_negative_tabClass gain_contrast_negative_tab;
    public min_max_filter_coefficients_tabClass min_max_filter_coefficients_tab;

    public partial class layer_1_hpf_symmetric_coeff_tabClass
    {
      /// <summary>
      /// The single table node found under the region node, or null when Find returned nothing for
      /// this table's name.
      /// </summary>
      protected RalnoZa.Parameter m_parameter;
      /// <summary>
      /// The region wrapper calls this with a Find result. A null result leaves this wrapper
      /// unbound, and layer_1_hpf_symmetric_coeff stays null until Parameter is assigned a node.
      /// </summary>
      public layer_1_hpf_symmetric_coeff_tabClass(RalnoZa.Parameter parameter = null)
      {
        m_parameter = null;
        if (parameter != null)
        {
          Initialize(parameter);
        }
      }
      /// <summary>
      /// Setting null throws a NullReferenceException at the Find call, after the old handler has
      /// already been removed, so this setter can rebind but cannot unbind.
      /// </summary>
      public RalnoZa.Parameter Parameter { get { return m_parameter; } set { Initialize(value); } }
      /// <summary>
      /// This event is separate from the region wrapper's event, so a caller that wants table-level
      /// notifications must subscribe to each table wrapper directly.
      /// </summary>
      public event EventHandler Modified;
      /// <summary>
      /// This follows the same detach, rebind and resubscribe order as the region wrapper, and only
      /// the one typed array helper is rebuilt.
      /// </summary>
      void Initialize(RalnoZa.Parameter parameter)
      {
        if (m_parameter != null)
        {
          // Without this removal, the old node would keep raising this wrapper's Modified after a
          // rebind, alongside the new node.
          m_parameter.Modified -= new EventHandler(HeaderObject_Modified);
        }
        m_parameter = parameter;
        // The helper is given whatever Find returns for this child name.
        layer_1_hpf_symmetric_coeff = new RalnoZa.ParameterSimpleTypeArrayHelper<int>(m_parameter.Find("layer_1_hpf_symmetric_coeff"));
        m_parameter.Modified += new EventHandler(HeaderObject_Modified);
      }

      private void HeaderObject_Modified(object sender, EventArgs e)
      {
        if (Modified != null)
        {
          // Listeners receive this table wrapper as sender, not the table node and not the
          // enclosing region wrapper.
          Modified(this, new EventArgs());
        }
      }
    }

    public partial class layer_1_lpf_symmetric_coeff_tabClass
    {
      protected RalnoZa.Parameter m_parameter;
      public layer_1_lpf_symmetric_coeff_tabClass(RalnoZa.Parameter parameter = null)
      {
        m_parameter = null;
        if (parameter != null)
        {
          Initialize(parameter);
        }
      }
      public RalnoZa.Parameter Parameter { get { return m_parameter; } set { Initialize(value); } }
      public event EventHandler Modified;
      void Initialize(RalnoZa.Parameter parameter)
      {
        if (m_parameter != null)
        {
          m_parameter.Modified -= new EventHandler(HeaderObject_Modified);
        }
        m_parameter = parameter;
        // The helper holds int values, the same element type as the high-pass table.
        layer_1_lpf_symmetric_coeff = new RalnoZa.ParameterSimpleTypeArrayHelper<int>(m_parameter.Find("layer_1_lpf_symmetric_coeff"));
        m_parameter.Modified += new EventHandler(HeaderObject_Modified);
      }

      private void HeaderObject_Modified(object sender, EventArgs e)
      {
        if (Modified != null)
        {
          Modified(this, new EventArgs());
        }
      }
    }

    public partial class layer_1_activity_normalization_lut_tabClass
    {
      protected RalnoZa.Parameter m_parameter;
      public layer_1_activity_normalization_lut_tabClass(RalnoZa.Parameter parameter = null)
      {
        m_parameter = null;
        if (parameter != null)
        {
          Initialize(parameter);
        }
      }
      public RalnoZa.Parameter Parameter { get { return m_parameter; } set { Initialize(value); } }
      public event EventHandler Modified;
      void Initialize(RalnoZa.Parameter parameter)
      {
        if (m_parameter != null)
        {
          m_parameter.Modified -= new EventHandler(HeaderObject_Modified);
        }
        m_parameter = parameter;
        // The helper holds float values, so values read here are not interchangeable with the int
        // filter tables.
        layer_1_activity_normalization_lut = new RalnoZa.ParameterSimpleTypeArrayHelper<float>(m_parameter.Find("layer_1_activity_normalization_lut"));
        m_parameter.Modified += new EventHandler(HeaderObject_Modified);
      }

      private void HeaderObject_Modified(object sender, EventArgs e)
      {
        if (Modified != null)
        {
          Modified(this, new EventArgs());
        }
      }
    }

    public partial class layer_1_weight_modulation_lut_tabClass
    {
      protected RalnoZa.Parameter m_parameter;
      public layer_1_weight_modulation_lut_tabClass(RalnoZa.Parameter parameter = null)
      {
        m_parameter = null;
        if (parameter != null)
        {
          Initialize(parameter);
        }
      }
      /// <summary>
      /// Assigning a node builds a new helper. A caller still holding the previous helper object
      /// keeps the one built from the old node's child.
      /// </summary>
      public RalnoZa.Parameter Parameter { get { return m_parameter; } set { Initialize(value); } }
      public event EventHandler Modified;
      void Initialize(RalnoZa.Parameter parameter)
      {
        if (m_parameter != null)
        {
          m_parameter.Modified -= new EventHandler(HeaderObject_Modified);
        }
        m_parameter = parameter;
        layer_1_weight_modulation_lut = new RalnoZa.ParameterSimpleTypeArrayHelper<float>(m_parameter.Find("layer_1_weight_modulation_lut"));
        m_parameter.Modified += new EventHandler(HeaderObject_Modified);
      }

      private void HeaderObject_Modified(object sender, EventArgs e)
      {
        if (Modified != null)
        {
          Modified(this, new EventArgs());
        }
      }
    }

    public partial class layer_1_soft_threshold_lut_tabClass
    {
      protected RalnoZa.Parameter m_parameter;
      public layer_1_soft_threshold_lut_tabClass(RalnoZa.Parameter parameter = null)
      {
        m_parameter = null;
        if (parameter != null)
        {
          Initialize(parameter);
        }
      }
      public RalnoZa.Parameter Parameter { get { return m_parameter; } set { Initialize(value); } }
      public event EventHandler Modified;
      void Initialize(RalnoZa.Parameter parameter)
      {
        if (m_parameter != null)
        {
          m_parameter.Modified -= new EventHandler(HeaderObject_Modified);
        }
        m_parameter = parameter;
        // This helper holds uint values, and min_max_filter_coefficients is the only other uint
        // table.
        layer_1_soft_threshold_lut = new RalnoZa.ParameterSimpleTypeArrayHelper<uint>(m_parameter.Find("layer_1_soft_threshold_lut"));
        m_parameter.Modified += new EventHandler(HeaderObject_Modified);
      }

      private void HeaderObject_Modified(object sender, EventArgs e)
      {
        if (Modified != null)
        {
          Modified(this, new EventArgs());
        }
      }
    }

    public partial class layer_1_gain_positive_lut_tabClass
    {
      protected RalnoZa.Parameter m_parameter;
      public layer_1_gain_positive_lut_tabClass(RalnoZa.Parameter parameter = null)
      {
        m_parameter = null;
        if (parameter != null)
        {
          Initialize(parameter);
        }
      }
      public RalnoZa.Parameter Parameter { get { return m_parameter; } set { Initialize(value); } }
      public event EventHandler Modified;
      void Initialize(RalnoZa.Parameter parameter)
      {
        if (m_parameter != null)
        {
          m_parameter.Modified -= new EventHandler(HeaderObject_Modified);
        }
        m_parameter = parameter;
        // This helper holds float values, like layer_1_gain_negative_lut, but the two are bound to
        // separately named children and separate wrappers.
        layer_1_gain_positive_lut = new RalnoZa.ParameterSimpleTypeArrayHelper<float>(m_parameter.Find("layer_1_gain_positive_lut"));
        m_parameter.Modified += new EventHandler(HeaderObject_Modified);
      }

      private void HeaderObject_Modified(object sender, EventArgs e)
      {
        if (Modified != null)
        {
          Modified(this, new EventArgs());
        }
      }
    }

    public partial class layer_1_gain_negative_lut_tabClass
    {
      protected RalnoZa.Parameter m_parameter;
      public layer_1_gain_negative_lut_tabClass(RalnoZa.Parameter parameter = null)
      {
        m_parameter = null;
        if (parameter != null)
        {
          Initialize(parameter);
        }
      }
      public RalnoZa.Parameter Parameter { get { return m_parameter; } set { Initialize(value); } }
      public event EventHandler Modified;
      void Initialize(RalnoZa.Parameter parameter)
      {
        if (m_parameter != null)
        {
          m_parameter.Modified -= new EventHandler(HeaderObject_Modified);
        }
        m_parameter = parameter;
        layer_1_gain_negative_lut = new RalnoZa.ParameterSimpleTypeArrayHelper<float>(m_parameter.Find("layer_1_gain_negative_lut"));
        m_parameter.Modified += new EventHandler(HeaderObject_Modified);
      }

      private void HeaderObject_Modified(object sender, EventArgs e)
      {
        if (Modified != null)
        {
          Modified(this, new EventArgs());
        }
      }
    }

    public partial class layer_1_gain_weight_lut_tabClass
    {
      protected RalnoZa.Parameter m_parameter;
      public layer_1_gain_weight_lut_tabClass(RalnoZa.Parameter parameter = null)
      {
        m_parameter = null;
        if (parameter != null)
        {
          Initialize(parameter);
        }
      }
      public RalnoZa.Parameter Parameter { get { return m_parameter; } set { Initialize(value); } }
      public event EventHandler Modified;
      void Initialize(RalnoZa.Parameter parameter)
      {
        if (m_parameter != null)
        {
          m_parameter.Modified -= new EventHandler(HeaderObject_Modified);
        }
        m_parameter = parameter;
        // This helper also holds float values, and it is rebuilt on every rebind like the other
        // gain tables.
        layer_1_gain_weight_lut = new RalnoZa.ParameterSimpleTypeArrayHelper<float>(m_parameter.Find("layer_1_gain_weight_lut"));
        m_parameter.Modified += new EventHandler(HeaderObject_Modified);
      }

      private void HeaderObject_Modified(object sender, EventArgs e)
      {
        if (Modified != null)
        {
          Modified(this, new EventArgs());
        }
      }
    }

    public partial class radial_activity_adj_tabClass
    {
      protected RalnoZa.Parameter m_parameter;
      public radial_activity_adj_tabClass(RalnoZa.Parameter parameter = null)
      {
        m_parameter = null;
        if (parameter != null)
        {
          Initialize(parameter);
        }
      }
      public RalnoZa.Parameter Parameter { get { return m_parameter; } set { Initialize(value); } }
      public event EventHandler Modified;
      void Initialize(RalnoZa.Parameter parameter)
      {
        if (m_parameter != null)
        {
          m_parameter.Modified -= new EventHandler(HeaderObject_Modified);
        }
        m_parameter = parameter;
        // This helper holds float values, the same element type as radial_gain_adj.
        radial_activity_adj = new RalnoZa.ParameterSimpleTypeArrayHelper<float>(m_parameter.Find("radial_activity_adj"));
        m_parameter.Modified += new EventHandler(HeaderObject_Modified);
      }

      private void HeaderObject_Modified(object sender, EventArgs e)
      {
        if (Modified != null)
        {
          Modified(this, new EventArgs());
        }
      }
    }

    public partial class radial_gain_adj_tabClass
    {
      protected RalnoZa.Parameter m_parameter;
      public radial_gain_adj_tabClass(RalnoZa.Parameter parameter = null)
      {
        m_parameter = null;
        if (parameter != null)
        {
          Initialize(parameter);
        }
      }
      public RalnoZa.Parameter Parameter { get { return m_parameter; } set { Initialize(value); } }
      public event EventHandler Modified;
      void Initialize(RalnoZa.Parameter parameter)
      {
        if (m_parameter != null)
        {
          m_parameter.Modified -= new EventHandler(HeaderObject_Modified);
        }
        m_parameter = parameter;
        radial_gain_adj = new RalnoZa.ParameterSimpleTypeArrayHelper<float>(m_parameter.Find("radial_gain_adj"));
        m_parameter.Modified += new EventHandler(HeaderObject_Modified);
      }

      private void HeaderObject_Modified(object sender, EventArgs e)
      {
        if (Modified != null)
        {
          Modified(this, new EventArgs());
        }
      }
    }

    public partial class gain_contrast_positive_tabClass
    {
      protected RalnoZa.Parameter m_parameter;
      public gain_contrast_positive_tabClass(RalnoZa.Parameter parameter = null)
      {
        m_parameter = null;
        if (parameter != null)
        {
          Initialize(parameter);
        }
      }
      public RalnoZa.Parameter Parameter { get { return m_parameter; } set { Initialize(value); } }
      public event EventHandler Modified;
      void Initialize(RalnoZa.Parameter parameter)
      {
        if (m_parameter != null)
        {
          m_parameter.Modified -= new EventHandler(HeaderObject_Modified);
        }
        m_parameter = parameter;
        // This helper holds float values. Its twin gain_contrast_negative is found under a
        // different child name.
        gain_contrast_positive = new RalnoZa.ParameterSimpleTypeArrayHelper<float>(m_parameter.Find("gain_contrast_positive"));
        m_parameter.Modified += new EventHandler(HeaderObject_Modified);
      }

      private void HeaderObject_Modified(object sender, EventArgs e)
      {
        if (Modified != null)
        {
          Modified(this, new EventArgs());
        }
      }
    }

    public partial class gain_contrast_negative_tabClass
    {
      protected RalnoZa.Parameter m_parameter;
      public gain_contrast_negative_tabClass(RalnoZa.Parameter parameter = null)
      {
        m_parameter = null;
        if (parameter != null)
        {
          Initialize(parameter);
        }
      }
      public RalnoZa.Parameter Parameter { get { return m_parameter; } set { Initialize(value); } }
      public event EventHandler Modified;
      void Initialize(RalnoZa.Parameter parameter)
      {
        if (m_parameter != null)
        {
          m_parameter.Modified -= new EventHandler(HeaderObject_Modified);
        }
        m_parameter = parameter;
        gain_contrast_negative = new RalnoZa.ParameterSimpleTypeArrayHelper<float>(m_parameter.Find("gain_contrast_negative"));
        m_parameter.Modified += new EventHandler(HeaderObject_Modified);
      }

      private void HeaderObject_Modified(object sender, EventArgs e)
      {
        if (Modified != null)
        {
          Modified(this, new EventArgs());
        }
      }
    }

    public partial class min_max_filter_coefficients_tabClass
    {
      protected RalnoZa.Parameter m_parameter;
      public min_max_filter_coefficients_tabClass(RalnoZa.Parameter parameter = null)
      {
        m_parameter = null;
        if (parameter != null)
        {
          Initialize(parameter);
        }
      }
      public RalnoZa.Parameter Parameter { get { return m_parameter; } set { Initialize(value); } }
      public event EventHandler Modified;
      void Initialize(RalnoZa.Parameter parameter)
      {
        if (m_parameter != null)
        {
          m_parameter.Modified -= new EventHandler(HeaderObject_Modified);
        }
        m_parameter = parameter;
        // Because the element type is uint, negative values cannot be held in this table.
        min_max_filter_coefficients = new RalnoZa.ParameterSimpleTypeArrayHelper<uint>(m_parameter.Find("min_max_filter_coefficients"));
        m_parameter.Modified += new EventHandler(HeaderObject_Modified);
      }

      private void HeaderObject_Modified(object sender, EventArgs e)
      {
        if (Modified != null)
        {
          Modified(this, new EventArgs());
        }
      }
    }
  }

  public partial class mod_asf32_aec_dataTypeClass
  {
    /// <summary>
    /// Each entry pairs a brightness trigger with a full set of region values, and both are rebuilt
    /// on every rebind.
    /// </summary>
    protected RalnoZa.Parameter m_parameter;
    public mod_asf32_aec_dataTypeClass(RalnoZa.Parameter parameter = null)
    {
      // As in the region wrapper, a null argument leaves this entry unbound, with aec_trigger and
      // asf32_rgn_data both null.
      m_parameter = null;
      if (parameter != null)
      {
        Initialize(parameter);
      }
    }
    public RalnoZa.Parameter Parameter { get { return m_parameter; } set { Initialize(value); } }
    public event EventHandler Modified;
    void Initialize(RalnoZa.Parameter parameter)
    {
      if (m_parameter != null)
      {
        m_parameter.Modified -= new EventHandler(HeaderObject_Modified);
      }
      // The trigger and region wrappers are replaced below, so references a caller took before the
      // rebind still point at the old wrappers.
      m_parameter = parameter;
      // The trigger and region wrappers subscribe to their own subtrees. Their Modified events are
      // separate from this wrapper's event, which forwards only this node's changes.
      aec_trigger = new globalelements.trigger_pt_type_aecClass(m_parameter.Find("aec_trigger"));
      // If the node has no asf32_rgn_data child, this field is still set, but the region wrapper
      // it holds stays unbound and all thirteen of its table fields are null.
      asf32_rgn_data = new asf32_rgn_dataTypeClass(m_parameter.Find("asf32_rgn_data"));
      // Subscribing after both children are built means the handler is only attached once
      // aec_trigger and asf32_rgn_data are both populated.
      m_parameter.Modified += new EventHandler(HeaderObject_Modified);
    }

    private void HeaderObject_Modified(object sender, EventArgs e)
    {
      if (Modified != null)
      {
        // The sender is this entry wrapper, so a listener attached to several entries can tell
        // which one changed.
        Modified(this, new EventArgs());
      }
    }
    /// <summary>
    /// Replaced with a new trigger wrapper on every rebind.
    /// </summary>
    public globalelements.trigger_pt_type_aecClass aec_trigger;
    /// <summary>
    /// Replaced with a new region wrapper on every rebind, so its table fields must be read again
    /// afterwards.
    /// </summary>
    public asf32_rgn_dataTypeClass asf32_rgn_data;
  }

  public partial class mod_asf32_hdr_aec_dataTypeClass
  {
    /// <summary>
    /// The bound HDR node. It holds the trigger and the list of per-trigger entries.
    /// </summary>
    protected RalnoZa.Parameter m_parameter;
    public mod_asf32_hdr_aec_dataTypeClass(RalnoZa.Parameter parameter = null)
    {
      m_parameter = null;
      if (parameter != null)
      {
        Initialize(parameter);
      }
    }
    /// <summary>
    /// Rebinding replaces both hdr_aec_trigger and hdr_aec_data, so the list of entries is rebuilt
    /// against the new node.
    /// </summary>
    public RalnoZa.Parameter Parameter { get { return m_parameter; } set { Initialize(value); } }
    public event EventHandler Modified;
    void Initialize(RalnoZa.Parameter parameter)
    {
      if (m_parameter != null)
      {
        m_parameter.Modified -= new EventHandler(HeaderObject_Modified);
      }
      m_parameter = parameter;
      // The high-dynamic-range variant uses a trigger type from a different namespace than the
      // plain entry trigger.
      hdr_aec_trigger = new ispglobalelements.trigger_pt_type_aec_hdrClass(m_parameter.Find("hdr_aec_trigger"));
      // A missing hdr_aec_data child gives an unbound list wrapper, whose entry list stays null
      // because only Initialize creates it.
      hdr_aec_data = new hdr_aec_dataClass(m_parameter.Find("hdr_aec_data"));
      // The handler is added last, so it is attached only after both child fields have been
      // assigned.
      m_parameter.Modified += new EventHandler(HeaderObject_Modified);
    }
    /// <summary>
    /// Replaced with a new trigger wrapper on every rebind.
    /// </summary>
    public ispglobalelements.trigger_pt_type_aec_hdrClass hdr_aec_trigger;
    /// <summary>
    /// Replaced on every rebind. Code holding the old value keeps a wrapper whose list belongs to
    /// the old node.
    /// </summary>
    public hdr_aec_dataClass hdr_aec_data;

    public partial class hdr_aec_dataClass
    {
      /// <summary>
      /// The HDR data node. Its mod_asf32_aec_data child supplies the number of entries.
      /// </summary>
      protected RalnoZa.Parameter m_parameter;
      /// <summary>
      /// This list mirrors the mod_asf32_aec_data parameter one wrapper per slot, and is kept in
      /// step by the Count setter, Insert and RemoveAt.
      /// </summary>
      private System.Collections.Generic.List<mod_asf32_aec_dataTypeClass> mod_asf32_aec_dataList;
      /// <summary>
      /// A null argument skips Initialize, so the entry list is never created and stays null.
      /// </summary>
      public hdr_aec_dataClass(RalnoZa.Parameter parameter = null)
      {
        m_parameter = null;
        if (parameter != null)
        {
          Initialize(parameter);
        }
      }
      /// <summary>
      /// Assigning a node creates a fresh list, so entry wrappers fetched before the rebind are no
      /// longer part of this wrapper.
      /// </summary>
      public RalnoZa.Parameter Parameter { get { return m_parameter; } set { Initialize(value); } }
      public event EventHandler Modified;
      void Initialize(RalnoZa.Parameter parameter)
      {
        if (m_parameter != null)
        {
          m_parameter.Modified -= new EventHandler(HeaderObject_Modified);
        }
        m_parameter = parameter;
        // The list is replaced before the count is assigned so that the Count setter rebuilds
        // every wrapper against the new parameter instead of reusing ones bound to the old tree.
        mod_asf32_aec_dataList = new System.Collections.Generic.List<mod_asf32_aec_dataTypeClass>();
        // A missing child gives a count of 0. In that case the Count setter, whose
        // m_parameter["mod_asf32_aec_data"] lookup needs the child, is skipped.
        if (m_parameter.Find("mod_asf32_aec_data") != null) mod_asf32_aec_dataCount = (uint)m_parameter.Find("mod_asf32_aec_data").Count;
        // For a node whose mod_asf32_aec_data child has 3 entries, 3 is assigned to
        // mod_asf32_aec_dataCount before this line. Any change the Count setter makes while
        // filling the list is therefore not forwarded.
        m_parameter.Modified += new EventHandler(HeaderObject_Modified);
      }

      private void HeaderObject_Modified(object sender, EventArgs e)
      {
        if (Modified != null)
        {
          // This reports only changes raised by the hdr_aec_data node itself. The entries in the
          // list raise their own Modified events.
          Modified(this, new EventArgs());
        }
      }
    }
    /// <summary>
    /// This wrapper forwards only this node's own Modified. The nested hdr_aec_data raises its own
    /// event separately, so listeners that need both must subscribe to each.
    /// </summary>
    private void HeaderObject_Modified(object sender, EventArgs e)
    {
      if (Modified != null)
      {
        // The sender is this HDR wrapper, not hdr_aec_trigger or hdr_aec_data.
        Modified(this, new EventArgs());
      }
    }
  }
}
