using System;
using System.Collections.Generic;
using RalnoZa;
namespace demosaic_3_7_0 {
  /// <summary>
  /// Wraps one region's demosaic tuning values. Each value is read from its named child on every
  /// access.
  /// </summary>
  public class demosaic37_rgn_dataTypeClass
  {
    ///<summary>Internal link to Chromatix parameter</summary>
    protected Parameter m_parameter;
    ///<summary>Constructor with optional parameter</summary>
    public demosaic37_rgn_dataTypeClass(Parameter parameter = null)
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

    /// <summary>
    /// Moves the Modified subscription to the new node. A null node throws here.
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
      if (Modified != null)
      {
        Modified(this, new EventArgs());
      }
    }

    ///<summary>
    /// edge_det_weight (Edge_Det_Weight)
    ///<para>type: float</para><para>max: 1.99992</para><para>min: 0</para><para>step: This helps change the step size both in linear and log</para>
    ///</summary>
    public Parameter edge_det_weightParameter
    {
      get { return m_parameter["edge_det_weight"]; }
    }
    ///<summary>
    /// demosaic37_rgn_data.edge_det_weight (Edge_Det_Weight)
    ///<para>type: float</para><para>max: 1.99992</para><para>min: 0</para><para>step: This helps change the step size both in linear and log</para>
    ///</summary>
    public float edge_det_weight
    {
      // The summary gives a range of 0 to 1.99992, which nothing here enforces. The stored value
      // must be a boxed float.
      get { return (float)edge_det_weightParameter.Value; }
      set { edge_det_weightParameter.Value = (float)value; }
    }
    ///<summary>
    /// edge_det_noise_offset (Edge_Det_Noise_Offset)
    ///<para>type: unsigned</para><para>max: 65535</para><para>min: 0</para><para>step: This helps change the step size both in linear and log</para>
    ///</summary>
    public Parameter edge_det_noise_offsetParameter
    {
      get { return m_parameter["edge_det_noise_offset"]; }
    }
    ///<summary>
    /// demosaic37_rgn_data.edge_det_noise_offset (Edge_Det_Noise_Offset)
    ///<para>type: unsigned</para><para>max: 65535</para><para>min: 0</para><para>step: This helps change the step size both in linear and log</para>
    ///</summary>
    public uint edge_det_noise_offset
    {
      // The stored value must be a boxed uint, because a boxed int would fail this unboxing cast.
      get { return (uint)edge_det_noise_offsetParameter.Value; }
      set { edge_det_noise_offsetParameter.Value = (uint)value; }
    }
    ///<summary>
    /// dis_directional_g (Dis_Directional_G)
    ///<para>type: unsigned</para><para>max: 1</para><para>min: 0</para><para>step: This helps change the step size both in linear and log</para>
    ///</summary>
    public Parameter dis_directional_gParameter
    {
      get { return m_parameter["dis_directional_g"]; }
    }
    ///<summary>
    /// demosaic37_rgn_data.dis_directional_g (Dis_Directional_G)
    ///<para>type: unsigned</para><para>max: 1</para><para>min: 0</para><para>step: This helps change the step size both in linear and log</para>
    ///</summary>
    public uint dis_directional_g
    {
      // The value is a 0 or 1 flag held as a uint. Nothing here rejects a larger value.
      get { return (uint)dis_directional_gParameter.Value; }
      set { dis_directional_gParameter.Value = (uint)value; }
    }
    ///<summary>
    /// dis_directional_rb (Dis_Directional_RB)
    ///<para>type: unsigned</para><para>max: 1</para><para>min: 0</para><para>step: This helps change the step size both in linear and log</para>
    ///</summary>
    public Parameter dis_directional_rbParameter
    {
      get { return m_parameter["dis_directional_rb"]; }
    }
    ///<summary>
    /// demosaic37_rgn_data.dis_directional_rb (Dis_Directional_RB)
    ///<para>type: unsigned</para><para>max: 1</para><para>min: 0</para><para>step: This helps change the step size both in linear and log</para>
    ///</summary>
    public uint dis_directional_rb
    {
      // The value is a 0 or 1 flag held as a uint. Nothing here rejects a larger value.
      get { return (uint)dis_directional_rbParameter.Value; }
      set { dis_directional_rbParameter.Value = (uint)value; }
    }
    ///<summary>
    /// lambda_g (Lambda_G)
    ///<para>type: signed32</para><para>max: 4096</para><para>min: -4096</para><para>step: This helps change the step size both in linear and log</para>
    ///</summary>
    public Parameter lambda_gParameter
    {
      get { return m_parameter["lambda_g"]; }
    }
    ///<summary>
    /// demosaic37_rgn_data.lambda_g (Lambda_G)
    ///<para>type: signed32</para><para>max: 4096</para><para>min: -4096</para><para>step: This helps change the step size both in linear and log</para>
    ///</summary>
    public int lambda_g
    {
      // The summary gives a range of -4096 to 4096, which this accessor does not check.
      get { return (int)lambda_gParameter.Value; }
      set { lambda_gParameter.Value = (int)value; }
    }
    ///<summary>
    /// lambda_rb (Lambda_RB)
    ///<para>type: signed32</para><para>max: 4096</para><para>min: -4096</para><para>step: This helps change the step size both in linear and log</para>
    ///</summary>
    public Parameter lambda_rbParameter
    {
      get { return m_parameter["lambda_rb"]; }
    }
    ///<summary>
    /// demosaic37_rgn_data.lambda_rb (Lambda_RB)
    ///<para>type: signed32</para><para>max: 4096</para><para>min: -4096</para><para>step: This helps change the step size both in linear and log</para>
    ///</summary>
    public int lambda_rb
    {
      // The summary gives a range of -4096 to 4096, which this accessor does not check.
      get { return (int)lambda_rbParameter.Value; }
      set { lambda_rbParameter.Value = (int)value; }
    }
    ///<summary>
    /// en_dyna_clamp_g (En_Dyna_Clamp_G)
    ///<para>type: unsigned</para><para>max: 1</para><para>min: 0</para><para>step: This helps change the step size both in linear and log</para>
    ///</summary>
    public Parameter en_dyna_clamp_gParameter
    {
      get { return m_parameter["en_dyna_clamp_g"]; }
    }
    ///<summary>
    /// demosaic37_rgn_data.en_dyna_clamp_g (En_Dyna_Clamp_G)
    ///<para>type: unsigned</para><para>max: 1</para><para>min: 0</para><para>step: This helps change the step size both in linear and log</para>
    ///</summary>
    public uint en_dyna_clamp_g
    {
      // The value is a 0 or 1 flag held as a uint, and it is not validated here.
      get { return (uint)en_dyna_clamp_gParameter.Value; }
      set { en_dyna_clamp_gParameter.Value = (uint)value; }
    }
    ///<summary>
    /// en_dyna_clamp_rb (En_Dyna_Clamp_RB)
    ///<para>type: unsigned</para><para>max: 1</para><para>min: 0</para><para>step: This helps change the step size both in linear and log</para>
    ///</summary>
    public Parameter en_dyna_clamp_rbParameter
    {
      get { return m_parameter["en_dyna_clamp_rb"]; }
    }
    ///<summary>
    /// demosaic37_rgn_data.en_dyna_clamp_rb (En_Dyna_Clamp_RB)
    ///<para>type: unsigned</para><para>max: 1</para><para>min: 0</para><para>step: This helps change the step size both in linear and log</para>
    ///</summary>
    public uint en_dyna_clamp_rb
    {
      // The value is a 0 or 1 flag held as a uint, and it is not validated here.
      get { return (uint)en_dyna_clamp_rbParameter.Value; }
      set { en_dyna_clamp_rbParameter.Value = (uint)value; }
    }
  }
  /// <summary>
  /// Pairs an AEC trigger with the region data it selects. Both are rebuilt each time a node is
  /// attached.
  /// </summary>
  public class mod_demosaic37_aec_dataTypeClass
  {
    ///<summary>aec_trigger</summary>
    public globalelements.trigger_pt_type_aecClass aec_trigger;
    ///<summary>demosaic37_rgn_data</summary>
    public demosaic37_rgn_dataTypeClass demosaic37_rgn_data;

    ///<summary>Internal link to Chromatix parameter</summary>
    protected Parameter m_parameter;
    ///<summary>Constructor with optional parameter</summary>
    public mod_demosaic37_aec_dataTypeClass(Parameter parameter = null)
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

    /// <summary>
    /// The trigger and region wrappers are recreated on reattach, so references taken earlier keep
    /// pointing at the previous node.
    /// </summary>
    private void Initialize(Parameter parameter)
    {
      if (m_parameter != null)
      {
        m_parameter.Modified -= HeaderObject_Modified;
      }
      m_parameter = parameter;
      // If the trigger child is absent, Find passes null and the trigger wrapper gets no node.
      aec_trigger = new globalelements.trigger_pt_type_aecClass(m_parameter.Find("aec_trigger"));
      demosaic37_rgn_data = new demosaic37_rgn_dataTypeClass(m_parameter.Find("demosaic37_rgn_data"));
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
  /// <summary>
  /// Pairs an HDR AEC trigger with a nested list of AEC entries.
  /// </summary>
  public class mod_demosaic37_hdr_aec_dataTypeClass
  {
    ///<summary>hdr_aec_trigger</summary>
    public ispglobalelements.trigger_pt_type_aec_hdrClass hdr_aec_trigger;
    /// <summary>
    /// Holds the repeated mod_demosaic37_aec_data entries, keeping one wrapper per child node in
    /// index order.
    /// </summary>
    public class hdr_aec_dataClass
    {
      ///<summary>Internal link to Chromatix parameter</summary>
      protected Parameter m_parameter;
      ///<summary>mod_demosaic37_aec_data</summary>
      private List<mod_demosaic37_aec_dataTypeClass> mod_demosaic37_aec_dataList;
      ///<summary>Constructor with optional parameter</summary>
      public hdr_aec_dataClass(Parameter parameter = null)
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

      /// <summary>
      /// The list is recreated before the count is set, so the setter rebuilds every wrapper from
      /// the new node.
      /// </summary>
      private void Initialize(Parameter parameter)
      {
        if (m_parameter != null)
        {
          m_parameter.Modified -= HeaderObject_Modified;
        }
        m_parameter = parameter;
        mod_demosaic37_aec_dataList = new List<mod_demosaic37_aec_dataTypeClass>();
        // An absent child gives a count of zero. Then the setter, which indexes the node by name,
        // is skipped.
        if (m_parameter.Find("mod_demosaic37_aec_data") != null) mod_demosaic37_aec_dataCount = (uint)(m_parameter.Find("mod_demosaic37_aec_data").Count);
        m_parameter.Modified += HeaderObject_Modified;
      }

      private void HeaderObject_Modified(object sender, EventArgs e)
      {
        if (Modified != null)
        {
          Modified(this, new EventArgs());
        }
      }

      ///<summary>Number of repeated elements</summary>
      public uint mod_demosaic37_aec_dataCount
      {
        get { return (uint)mod_demosaic37_aec_dataList.Count; }
        set
        {
          // The node is resized first, and the list then follows parameter.Count. Example: going
          // from 4 to 2 drops the wrappers at indexes 3 and 2.
          Parameter parameter = m_parameter["mod_demosaic37_aec_data"];
          parameter.Count = (int)value;
          while (mod_demosaic37_aec_dataList.Count > parameter.Count)
          {
            mod_demosaic37_aec_dataList.RemoveAt(mod_demosaic37_aec_dataList.Count - 1);
          }
          while (mod_demosaic37_aec_dataList.Count < parameter.Count)
          {
            // The list length is the index of the next child to wrap, which keeps wrapper i bound
            // to child i.
            mod_demosaic37_aec_dataList.Add(new mod_demosaic37_aec_dataTypeClass(parameter[mod_demosaic37_aec_dataList.Count]));
          }
        }
      }

      ///<summary>hdr_aec_data.mod_demosaic37_aec_data</summary>
      public mod_demosaic37_aec_dataTypeClass[] mod_demosaic37_aec_data
      {
        // A snapshot copy: editing the array does not change the entries.
        get { return mod_demosaic37_aec_dataList.ToArray(); }
      }
      ///<summary>Insert item at index in list</summary>
      public void mod_demosaic37_aec_dataInsert(int index)
      {
        Parameter parameter = m_parameter["mod_demosaic37_aec_data"];
        // The node insert happens first, so parameter[index] is already the new child when its
        // wrapper is built.
        parameter.Insert(index);
        mod_demosaic37_aec_dataList.Insert(index, new mod_demosaic37_aec_dataTypeClass(parameter[index]));
      }

      ///<summary>Remove item at index in list</summary>
      public void mod_demosaic37_aec_dataRemoveAt(int index)
      {
        // The node and the list shift together. If the node throws, the list is not touched.
        m_parameter["mod_demosaic37_aec_data"].RemoveAt(index);
        mod_demosaic37_aec_dataList.RemoveAt(index);
      }
    }
    ///<summary>hdr_aec_data</summary>
    public hdr_aec_dataClass hdr_aec_data;

    ///<summary>Internal link to Chromatix parameter</summary>
    protected Parameter m_parameter;
    ///<summary>Constructor with optional parameter</summary>
    public mod_demosaic37_hdr_aec_dataTypeClass(Parameter parameter = null)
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

    /// <summary>
    /// The HDR trigger and the data list are rebuilt from the new node before the Modified
    /// subscription is made.
    /// </summary>
    private void Initialize(Parameter parameter)
    {
      if (m_parameter != null)
      {
        m_parameter.Modified -= HeaderObject_Modified;
      }
      m_parameter = parameter;
      hdr_aec_trigger = new ispglobalelements.trigger_pt_type_aec_hdrClass(m_parameter.Find("hdr_aec_trigger"));
      hdr_aec_data = new hdr_aec_dataClass(m_parameter.Find("hdr_aec_data"));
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
  /// <summary>
  /// Pairs a DRC gain trigger with a nested list of HDR AEC entries, which in turn hold AEC
  /// entries.
  /// </summary>
  public class mod_demosaic37_drc_gain_dataTypeClass
  {
    ///<summary>drc_gain_trigger</summary>
    public ispglobalelements.trigger_pt_typeClass drc_gain_trigger;
    /// <summary>
    /// Holds the repeated mod_demosaic37_hdr_aec_data entries. Each wrapper builds its own subtree
    /// when it is created.
    /// </summary>
    public class drc_gain_dataClass
    {
      ///<summary>Internal link to Chromatix parameter</summary>
      protected Parameter m_parameter;
      ///<summary>mod_demosaic37_hdr_aec_data</summary>
      private List<mod_demosaic37_hdr_aec_dataTypeClass> mod_demosaic37_hdr_aec_dataList;
      ///<summary>Constructor with optional parameter</summary>
      public drc_gain_dataClass(Parameter parameter = null)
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

      /// <summary>
      /// Recreating the list and then setting the count rebuilds every HDR AEC wrapper, including
      /// its nested lists.
      /// </summary>
      private void Initialize(Parameter parameter)
      {
        if (m_parameter != null)
        {
          m_parameter.Modified -= HeaderObject_Modified;
        }
        m_parameter = parameter;
        mod_demosaic37_hdr_aec_dataList = new List<mod_demosaic37_hdr_aec_dataTypeClass>();
        // A missing child gives a count of zero. Then the setter, which indexes the node by name,
        // is skipped.
        if (m_parameter.Find("mod_demosaic37_hdr_aec_data") != null) mod_demosaic37_hdr_aec_dataCount = (uint)(m_parameter.Find("mod_demosaic37_hdr_aec_data").Count);
        m_parameter.Modified += HeaderObject_Modified;
      }

      private void HeaderObject_Modified(object sender, EventArgs e)
      {
        if (Modified != null)
        {
          Modified(this, new EventArgs());
        }
      }

      ///<summary>Number of repeated elements</summary>
      public uint mod_demosaic37_hdr_aec_dataCount
      {
        get { return (uint)mod_demosaic37_hdr_aec_dataList.Count; }
        set
        {
          // The node count is changed first, and the list is then trimmed from the end or grown to
          // match.
          Parameter parameter = m_parameter["mod_demosaic37_hdr_aec_data"];
          parameter.Count = (int)value;
          while (mod_demosaic37_hdr_aec_dataList.Count > parameter.Count)
          {
            mod_demosaic37_hdr_aec_dataList.RemoveAt(mod_demosaic37_hdr_aec_dataList.Count - 1);
          }
          while (mod_demosaic37_hdr_aec_dataList.Count < parameter.Count)
          {
            // The new wrapper is bound to the child at the list's current length, so indexes stay
            // aligned.
            mod_demosaic37_hdr_aec_dataList.Add(new mod_demosaic37_hdr_aec_dataTypeClass(parameter[mod_demosaic37_hdr_aec_dataList.Count]));
          }
        }
      }

      ///<summary>drc_gain_data.mod_demosaic37_hdr_aec_data</summary>
      public mod_demosaic37_hdr_aec_dataTypeClass[] mod_demosaic37_hdr_aec_data
      {
        // Returns a copy, so resizing has to go through the Count setter, Insert or RemoveAt.
        get { return mod_demosaic37_hdr_aec_dataList.ToArray(); }
      }
      ///<summary>Insert item at index in list</summary>
      public void mod_demosaic37_hdr_aec_dataInsert(int index)
      {
        Parameter parameter = m_parameter["mod_demosaic37_hdr_aec_data"];
        // Inserting into the node first means parameter[index] is the new child when its wrapper
        // is built.
        parameter.Insert(index);
        mod_demosaic37_hdr_aec_dataList.Insert(index, new mod_demosaic37_hdr_aec_dataTypeClass(parameter[index]));
      }

      ///<summary>Remove item at index in list</summary>
      public void mod_demosaic37_hdr_aec_dataRemoveAt(int index)
      {
        // The node and the list are shifted together to keep indexes aligned. If the node throws,
        // the list is unchanged.
        m_parameter["mod_demosaic37_hdr_aec_data"].RemoveAt(index);
        mod_demosaic37_hdr_aec_dataList.RemoveAt(index);
      }
    }
    ///<summary>drc_gain_data</summary>
    public drc_gain_dataClass drc_gain_data;

    ///<summary>Internal link to Chromatix parameter</summary>
    protected Parameter m_parameter;
    ///<summary>Constructor with optional parameter</summary>
    public mod_demosaic37_drc_gain_dataTypeClass(Parameter parameter = null)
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

    /// <summary>
    /// Both children are rebuilt on reattach. A missing drc_gain_data gives a wrapper with no node.
    /// </summary>
    private void Initialize(Parameter parameter)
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

    /// <summary>
    /// Relays changes in this node to listeners, with this wrapper as the sender.
    /// </summary>
    private void HeaderObject_Modified(object sender, EventArgs e)
    {
      if (Modified != null)
      {
        Modified(this, new EventArgs());
      }
    }
  }
}
