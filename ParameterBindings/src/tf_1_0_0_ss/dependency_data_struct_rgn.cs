/*
 * Typed wrappers over a RalnoZa.Parameter tree: each class binds to one parameter node and exposes
 * its named children as fields, properties or resizable lists. The types nest in one chain. A
 * post_scale_ratio node lists pre_scale_ratio entries, each of those lists custom_aec2 entries,
 * and so on through aec, drc_gain, hdr_aec and cct entries; each cct node then reaches indexed
 * pass entries carrying pass_trigger and tf10_rgn_data. Binding happens in Initialize, run from
 * the constructor or the Parameter setter, which finds children by name and builds their wrappers
 * at once. Each wrapper re-raises Modified from its own bound node with itself as sender. List
 * edits go through the Count setter, Insert and RemoveAt, so the cached wrappers stay
 * index-aligned with the node's entries.
 */
#region Auto-generated classes for dependency_data_struct_rgn_t based on XSD

namespace tf_1_0_0_ss {
  #region mod_tf10_pass_dataType
  /// <summary>
  /// mod_tf10_pass_dataType class wraps the parameters of type mod_tf10_pass_dataType.
  /// <para>Auto-generated class reperesenting &quot;mod_tf10_pass_dataType&quot; in XSD</para>
  /// </summary>
  public class mod_tf10_pass_dataTypeClass {
    // Subelements
    public tf10_rgn_dataTypeClass tf10_rgn_data;
    /// <summary>
    /// The bound node stays null until Initialize runs, so a wrapper built with no argument has no
    /// child wired, and pass_triggerParameter would dereference null.
    /// </summary>
    protected RalnoZa.Parameter m_parameter;
    /// <summary>
    /// Default constructor. Initialize an empty mod_tf10_pass_dataType
    /// </summary>
    public mod_tf10_pass_dataTypeClass(RalnoZa.Parameter parameter = null) {
      // Cleared before Initialize so the unsubscribe branch there is skipped on first binding;
      // with a null argument the object simply stays unbound.
      m_parameter = null;
      if (parameter != null) Initialize(parameter);
    }
    /// <summary>
    /// Assigning rebinds the wrapper: Initialize unhooks the old node and rebuilds tf10_rgn_data. A
    /// null value cannot be assigned, because Initialize calls Find on it at once.
    /// </summary>
    public RalnoZa.Parameter Parameter { get { return m_parameter; }
      set { Initialize(value); } }
    /// <summary>
    /// Raised with this wrapper as sender when the bound node raises Modified; tf10_rgn_data's own
    /// events are not hooked here.
    /// </summary>
    public event System.EventHandler Modified;
    private void Initialize(RalnoZa.Parameter parameter) {
      // Unsubscribing first keeps a rebound wrapper from still relaying events from its previous
      // node, and stops that node's event from holding a reference to this object.
      if ( m_parameter != null ) m_parameter.Modified -= HeaderObject_Modified;
      m_parameter = parameter;
      // Find can yield null (other classes here test for that), and its result goes unchanged to
      // the child constructor.
      tf10_rgn_data = new tf10_rgn_dataTypeClass(m_parameter.Find("tf10_rgn_data"));
      m_parameter.Modified += HeaderObject_Modified;
    }
    /// <summary>
    /// A fresh EventArgs is sent and the original sender is dropped, so subscribers see this
    /// wrapper rather than the RalnoZa node.
    /// </summary>
    private void HeaderObject_Modified(object sender, System.EventArgs e) {
      // Null when nobody has subscribed; invoking it without this check would throw
      // NullReferenceException.
      if (Modified != null) {
        Modified(this, new System.EventArgs());
      }
    }
    // Parameters directly under this element
    public RalnoZa.Parameter pass_triggerParameter { get { return m_parameter["pass_trigger"]; } }
    /// <summary>
    /// The child is looked up through the indexer on every access, so it follows whichever node is
    /// currently bound. The getter unboxes Value and throws InvalidCastException unless Value holds
    /// this enum or its underlying integral type; the setter stores the enum boxed.
    /// </summary>
    public ispglobalelements_ss.trigger_passEnum pass_trigger {
      get { return (ispglobalelements_ss.trigger_passEnum)pass_triggerParameter.Value; }
      set { pass_triggerParameter.Value = value; }
    }
  }
  #endregion
  #region mod_tf10_cct_dataType
  /// <summary>
  /// mod_tf10_cct_dataType class wraps the parameters of type mod_tf10_cct_dataType.
  /// <para>Auto-generated class reperesenting &quot;mod_tf10_cct_dataType&quot; in XSD</para>
  /// </summary>
  public class mod_tf10_cct_dataTypeClass {
    // Parameters directly under this element
    public ispglobalelements_ss.trigger_pt_typeClass cct_trigger;
    // Subelements
    public cct_dataClass cct_data;
    /// <summary>
    /// Stays null until Initialize runs; cct_trigger and cct_data are rebuilt from it on every
    /// rebind.
    /// </summary>
    protected RalnoZa.Parameter m_parameter;
    /// <summary>
    /// Element wrapper class
    /// <see cref="cct_dataClass">Empty Element</see>
    /// </summary>
    public class cct_dataClass {
      /// <summary>
      /// Indexed accessor over the mod_tf10_pass_data child; unlike the list-backed collections in
      /// the other classes here, it caches no wrappers.
      /// </summary>
      public mod_tf10_pass_dataClass mod_tf10_pass_data;
      protected RalnoZa.Parameter m_parameter;
      public cct_dataClass(RalnoZa.Parameter parameter = null) {
        m_parameter = null;
        if (parameter != null) Initialize(parameter);
      }
      public RalnoZa.Parameter Parameter { get { return m_parameter; }
        set { Initialize(value); } }
      public event System.EventHandler Modified;
      /// <summary>
      /// Called from the constructor and the Parameter setter alike, so rebinding replaces
      /// mod_tf10_pass_data with an accessor over the new node.
      /// </summary>
      private void Initialize(RalnoZa.Parameter parameter) {
        if ( m_parameter != null ) m_parameter.Modified -= HeaderObject_Modified;
        m_parameter = parameter;
        mod_tf10_pass_data = new mod_tf10_pass_dataClass(m_parameter.Find("mod_tf10_pass_data"));
        m_parameter.Modified += HeaderObject_Modified;
      }
      private void HeaderObject_Modified(object sender, System.EventArgs e) {
        if (Modified != null) {
          Modified(this, new System.EventArgs());
        }
      }
      /// <summary>
      /// Read live from the bound node on each call, not cached, so it always reflects the node's
      /// current entry count.
      /// </summary>
      public uint mod_tf10_pass_dataCount { get { return (uint) m_parameter["mod_tf10_pass_data"].Count; } }
      public class mod_tf10_pass_dataClass {
        protected RalnoZa.Parameter m_parameter;
        /// <summary>
        /// Stores the node without subscribing to it, so this accessor has no Modified event of its
        /// own.
        /// </summary>
        public mod_tf10_pass_dataClass(RalnoZa.Parameter parameter) { m_parameter = parameter; }
        /// <summary>
        /// Builds a new wrapper on every read: reading [0] twice gives two distinct objects, each
        /// hooked to the same entry's Modified. Keep one instance if you subscribe to its event.
        /// </summary>
        public mod_tf10_pass_dataTypeClass this[int index] { get { return new mod_tf10_pass_dataTypeClass(m_parameter[index]); } }
        public RalnoZa.Parameter Parameter { get { return m_parameter; } }
      }
    }
    /// <summary>
    /// Default constructor. Initialize an empty mod_tf10_cct_dataType
    /// </summary>
    public mod_tf10_cct_dataTypeClass(RalnoZa.Parameter parameter = null) {
      m_parameter = null;
      if (parameter != null) Initialize(parameter);
    }
    public RalnoZa.Parameter Parameter { get { return m_parameter; }
      set { Initialize(value); } }
    public event System.EventHandler Modified;
    private void Initialize(RalnoZa.Parameter parameter) {
      if ( m_parameter != null ) m_parameter.Modified -= HeaderObject_Modified;
      m_parameter = parameter;
      // Both children are found by name, and each Find result goes unchanged to its wrapper's
      // constructor.
      cct_trigger = new ispglobalelements_ss.trigger_pt_typeClass(m_parameter.Find("cct_trigger"));
      cct_data = new cct_dataClass(m_parameter.Find("cct_data"));
      m_parameter.Modified += HeaderObject_Modified;
    }
    /// <summary>
    /// Only this node's own Modified reaches here; events raised by the cct_trigger or cct_data
    /// wrappers are not forwarded.
    /// </summary>
    private void HeaderObject_Modified(object sender, System.EventArgs e) {
      if (Modified != null) {
        Modified(this, new System.EventArgs());
      }
    }
  }
  #endregion
  #region mod_tf10_hdr_aec_dataType
  /// <summary>
  /// mod_tf10_hdr_aec_dataType class wraps the parameters of type mod_tf10_hdr_aec_dataType.
  /// <para>Auto-generated class reperesenting &quot;mod_tf10_hdr_aec_dataType&quot; in XSD</para>
  /// </summary>
  public class mod_tf10_hdr_aec_dataTypeClass {
    // Parameters directly under this element
    public ispglobalelements_ss.trigger_pt_type_aec_hdrClass hdr_aec_trigger; /// <see cref="ispglobalelements_ss.trigger_pt_type_aec_hdrClass"/>
    // Subelements
    public hdr_aec_dataClass hdr_aec_data;
    /// <summary>
    /// Bound node for the hdr_aec level; hdr_aec_trigger and hdr_aec_data are rebuilt from it on
    /// each rebind.
    /// </summary>
    protected RalnoZa.Parameter m_parameter;
    /// <summary>
    /// Element wrapper class
    /// <see cref="hdr_aec_dataClass">Empty Element</see>
    /// </summary>
    public class hdr_aec_dataClass {
      protected RalnoZa.Parameter m_parameter;
      public hdr_aec_dataClass(RalnoZa.Parameter parameter = null) {
        m_parameter = null;
        if (parameter != null) Initialize(parameter);
      }
      public RalnoZa.Parameter Parameter { get { return m_parameter; }
        set { Initialize(value); } }
      public event System.EventHandler Modified;
      private void Initialize(RalnoZa.Parameter parameter) {
        if ( m_parameter != null ) m_parameter.Modified -= HeaderObject_Modified;
        m_parameter = parameter;
        // The list is recreated empty before sizing, so rebinding discards wrappers tied to the
        // previous node instead of reusing them.
        mod_tf10_cct_dataList = new System.Collections.Generic.List<mod_tf10_cct_dataTypeClass>();
        // When the child exists, writing its own count through the Count setter builds one wrapper
        // per entry: with 3 entries, wrappers for param[0], param[1] and param[2] are added. When
        // it is absent, the list stays empty.
        if (m_parameter.Find("mod_tf10_cct_data") != null) mod_tf10_cct_dataCount = (uint)m_parameter.Find("mod_tf10_cct_data").Count;
        m_parameter.Modified += HeaderObject_Modified;
      }
      private void HeaderObject_Modified(object sender, System.EventArgs e) {
        if (Modified != null) {
          Modified(this, new System.EventArgs());
        }
      }
      /// <summary>
      /// Cache of per-entry wrappers, kept in step index for index with the node's
      /// mod_tf10_cct_data entries by the Count setter, Insert and RemoveAt.
      /// </summary>
      private System.Collections.Generic.List<mod_tf10_cct_dataTypeClass> mod_tf10_cct_dataList;
      public uint mod_tf10_cct_dataCount {
        // Reports the cached list length, not the node's count, so entries added to the node
        // directly, bypassing these members, are not seen.
        get { return (uint)mod_tf10_cct_dataList.Count; }
        set {
          // The node is resized first so that param[i] exists for every new index. Shrinking trims
          // from the end: going from 5 to 2 drops wrappers 4, 3 and 2. Growing from 2 to 5 keeps
          // the first two and appends wrappers for param[2] to param[4].
          var param = m_parameter["mod_tf10_cct_data"];
          // Under the default unchecked conversion, a value above int.MaxValue becomes negative
          // here.
          param.Count = (int)value;
          while ((uint)mod_tf10_cct_dataList.Count > value) mod_tf10_cct_dataList.RemoveAt(mod_tf10_cct_dataList.Count - 1);
          while ((uint)mod_tf10_cct_dataList.Count < value) mod_tf10_cct_dataList.Add(new mod_tf10_cct_dataTypeClass(param[mod_tf10_cct_dataList.Count]));
        }
      }
      /// <summary>
      /// Returns a snapshot copy: later Insert or RemoveAt calls do not change an array already
      /// returned, though its elements are the same live wrappers.
      /// </summary>
      public mod_tf10_cct_dataTypeClass[] mod_tf10_cct_data { get { return mod_tf10_cct_dataList.ToArray(); } }
      public void mod_tf10_cct_dataInsert(int index) {
        var param = m_parameter["mod_tf10_cct_data"];
        // The node insert comes first, so param[index] refers to the new entry when it is wrapped,
        // and the list insert at the same index keeps positions aligned.
        param.Insert(index);
        mod_tf10_cct_dataList.Insert(index, new mod_tf10_cct_dataTypeClass(param[index]));
      }
      public void mod_tf10_cct_dataRemoveAt(int index) {
        // Removes from the node, then from the list at the same index; if the node call throws,
        // the list is left untouched.
        m_parameter["mod_tf10_cct_data"].RemoveAt(index);
        mod_tf10_cct_dataList.RemoveAt(index);
      }
    }
    /// <summary>
    /// Default constructor. Initialize an empty mod_tf10_hdr_aec_dataType
    /// </summary>
    public mod_tf10_hdr_aec_dataTypeClass(RalnoZa.Parameter parameter = null) {
      m_parameter = null;
      if (parameter != null) Initialize(parameter);
    }
    public RalnoZa.Parameter Parameter { get { return m_parameter; }
      set { Initialize(value); } }
    public event System.EventHandler Modified;
    private void Initialize(RalnoZa.Parameter parameter) {
      if ( m_parameter != null ) m_parameter.Modified -= HeaderObject_Modified;
      m_parameter = parameter;
      // The trigger wrapper receives the Find result unchanged, and hdr_aec_data builds its entry
      // list immediately from its own node.
      hdr_aec_trigger = new ispglobalelements_ss.trigger_pt_type_aec_hdrClass(m_parameter.Find("hdr_aec_trigger"));
      hdr_aec_data = new hdr_aec_dataClass(m_parameter.Find("hdr_aec_data"));
      m_parameter.Modified += HeaderObject_Modified;
    }
    private void HeaderObject_Modified(object sender, System.EventArgs e) {
      if (Modified != null) {
        Modified(this, new System.EventArgs());
      }
    }
  }
  #endregion
  #region mod_tf10_drc_gain_dataType
  /// <summary>
  /// mod_tf10_drc_gain_dataType class wraps the parameters of type mod_tf10_drc_gain_dataType.
  /// <para>Auto-generated class reperesenting &quot;mod_tf10_drc_gain_dataType&quot; in XSD</para>
  /// </summary>
  public class mod_tf10_drc_gain_dataTypeClass {
    // Parameters directly under this element
    public ispglobalelements_ss.trigger_pt_typeClass drc_gain_trigger;
    // Subelements
    public drc_gain_dataClass drc_gain_data;
    /// <summary>
    /// Bound node for the drc_gain level; both children are rebuilt from it on each rebind.
    /// </summary>
    protected RalnoZa.Parameter m_parameter;
    /// <summary>
    /// Element wrapper class
    /// <see cref="drc_gain_dataClass">Empty Element</see>
    /// </summary>
    public class drc_gain_dataClass {
      protected RalnoZa.Parameter m_parameter;
      public drc_gain_dataClass(RalnoZa.Parameter parameter = null) {
        m_parameter = null;
        if (parameter != null) Initialize(parameter);
      }
      public RalnoZa.Parameter Parameter { get { return m_parameter; }
        set { Initialize(value); } }
      public event System.EventHandler Modified;
      private void Initialize(RalnoZa.Parameter parameter) {
        if ( m_parameter != null ) m_parameter.Modified -= HeaderObject_Modified;
        m_parameter = parameter;
        // A fresh empty list on every bind means old wrappers are dropped, not resized to fit the
        // new node.
        mod_tf10_hdr_aec_dataList = new System.Collections.Generic.List<mod_tf10_hdr_aec_dataTypeClass>();
        // Sizing is delegated to the Count setter, so a node with 2 hdr_aec entries yields exactly
        // two wrappers, bound to param[0] and param[1]; a missing child leaves the count at 0.
        if (m_parameter.Find("mod_tf10_hdr_aec_data") != null) mod_tf10_hdr_aec_dataCount = (uint)m_parameter.Find("mod_tf10_hdr_aec_data").Count;
        m_parameter.Modified += HeaderObject_Modified;
      }
      private void HeaderObject_Modified(object sender, System.EventArgs e) {
        if (Modified != null) {
          Modified(this, new System.EventArgs());
        }
      }
      /// <summary>
      /// Kept the same length and order as the node's mod_tf10_hdr_aec_data entries; changing the
      /// node directly desynchronizes it.
      /// </summary>
      private System.Collections.Generic.List<mod_tf10_hdr_aec_dataTypeClass> mod_tf10_hdr_aec_dataList;
      public uint mod_tf10_hdr_aec_dataCount {
        get { return (uint)mod_tf10_hdr_aec_dataList.Count; }
        set {
          var param = m_parameter["mod_tf10_hdr_aec_data"];
          // Growing appends only the missing wrappers and keeps the existing ones: from 1 to 3 it
          // adds wrappers for param[1] and param[2]; setting 0 empties the list.
          param.Count = (int)value;
          while ((uint)mod_tf10_hdr_aec_dataList.Count > value) mod_tf10_hdr_aec_dataList.RemoveAt(mod_tf10_hdr_aec_dataList.Count - 1);
          while ((uint)mod_tf10_hdr_aec_dataList.Count < value) mod_tf10_hdr_aec_dataList.Add(new mod_tf10_hdr_aec_dataTypeClass(param[mod_tf10_hdr_aec_dataList.Count]));
        }
      }
      /// <summary>
      /// Each call allocates a new array copied from the list.
      /// </summary>
      public mod_tf10_hdr_aec_dataTypeClass[] mod_tf10_hdr_aec_data { get { return mod_tf10_hdr_aec_dataList.ToArray(); } }
      public void mod_tf10_hdr_aec_dataInsert(int index) {
        var param = m_parameter["mod_tf10_hdr_aec_data"];
        param.Insert(index);
        // The new wrapper is created over param[index] after the node insert, so it binds to the
        // inserted entry rather than its former occupant.
        mod_tf10_hdr_aec_dataList.Insert(index, new mod_tf10_hdr_aec_dataTypeClass(param[index]));
      }
      public void mod_tf10_hdr_aec_dataRemoveAt(int index) {
        m_parameter["mod_tf10_hdr_aec_data"].RemoveAt(index);
        // The node and the list are both updated at the same index to keep positions matched.
        mod_tf10_hdr_aec_dataList.RemoveAt(index);
      }
    }
    /// <summary>
    /// Default constructor. Initialize an empty mod_tf10_drc_gain_dataType
    /// </summary>
    public mod_tf10_drc_gain_dataTypeClass(RalnoZa.Parameter parameter = null) {
      m_parameter = null;
      if (parameter != null) Initialize(parameter);
    }
    public RalnoZa.Parameter Parameter { get { return m_parameter; }
      set { Initialize(value); } }
    public event System.EventHandler Modified;
    private void Initialize(RalnoZa.Parameter parameter) {
      if ( m_parameter != null ) m_parameter.Modified -= HeaderObject_Modified;
      m_parameter = parameter;
      // Find by name; the drc_gain_data wrapper builds its nested hdr_aec list during this
      // construction.
      drc_gain_trigger = new ispglobalelements_ss.trigger_pt_typeClass(m_parameter.Find("drc_gain_trigger"));
      drc_gain_data = new drc_gain_dataClass(m_parameter.Find("drc_gain_data"));
      m_parameter.Modified += HeaderObject_Modified;
    }
    private void HeaderObject_Modified(object sender, System.EventArgs e) {
      if (Modified != null) {
        Modified(this, new System.EventArgs());
      }
    }
  }
  #endregion
  #region mod_tf10_aec_dataType
  /// <summary>
  /// mod_tf10_aec_dataType class wraps the parameters of type mod_tf10_aec_dataType.
  /// <para>Auto-generated class reperesenting &quot;mod_tf10_aec_dataType&quot; in XSD</para>
  /// </summary>
  public class mod_tf10_aec_dataTypeClass {
    // Parameters directly under this element
    public globalelements.trigger_pt_type_aecClass aec_trigger; /// <see cref="globalelements.trigger_pt_type_aecClass"/>
    // Subelements
    public aec_dataClass aec_data;
    protected RalnoZa.Parameter m_parameter;
    /// <summary>
    /// Element wrapper class
    /// <see cref="aec_dataClass">Empty Element</see>
    /// </summary>
    public class aec_dataClass {
      /// <summary>
      /// Bound node for the aec_data level; its list of drc_gain wrappers is rebuilt from it on
      /// each bind.
      /// </summary>
      protected RalnoZa.Parameter m_parameter;
      public aec_dataClass(RalnoZa.Parameter parameter = null) {
        m_parameter = null;
        if (parameter != null) Initialize(parameter);
      }
      public RalnoZa.Parameter Parameter { get { return m_parameter; }
        set { Initialize(value); } }
      public event System.EventHandler Modified;
      private void Initialize(RalnoZa.Parameter parameter) {
        if ( m_parameter != null ) m_parameter.Modified -= HeaderObject_Modified;
        m_parameter = parameter;
        // Reset here so a rebind starts from zero before the Count setter repopulates it.
        mod_tf10_drc_gain_dataList = new System.Collections.Generic.List<mod_tf10_drc_gain_dataTypeClass>();
        // With 4 drc_gain entries, the Count setter writes 4 back to the node and appends four
        // wrappers, for param[0] to param[3].
        if (m_parameter.Find("mod_tf10_drc_gain_data") != null) mod_tf10_drc_gain_dataCount = (uint)m_parameter.Find("mod_tf10_drc_gain_data").Count;
        m_parameter.Modified += HeaderObject_Modified;
      }
      private void HeaderObject_Modified(object sender, System.EventArgs e) {
        if (Modified != null) {
          Modified(this, new System.EventArgs());
        }
      }
      /// <summary>
      /// Cached wrappers, index-aligned with the node's mod_tf10_drc_gain_data entries.
      /// </summary>
      private System.Collections.Generic.List<mod_tf10_drc_gain_dataTypeClass> mod_tf10_drc_gain_dataList;
      public uint mod_tf10_drc_gain_dataCount {
        // The count comes from the cached list, so it matches only what has been changed through
        // these members.
        get { return (uint)mod_tf10_drc_gain_dataList.Count; }
        set {
          var param = m_parameter["mod_tf10_drc_gain_data"];
          // The node is resized before the list, so wrappers created below always have an existing
          // param entry to bind to.
          param.Count = (int)value;
          while ((uint)mod_tf10_drc_gain_dataList.Count > value) mod_tf10_drc_gain_dataList.RemoveAt(mod_tf10_drc_gain_dataList.Count - 1);
          while ((uint)mod_tf10_drc_gain_dataList.Count < value) mod_tf10_drc_gain_dataList.Add(new mod_tf10_drc_gain_dataTypeClass(param[mod_tf10_drc_gain_dataList.Count]));
        }
      }
      public mod_tf10_drc_gain_dataTypeClass[] mod_tf10_drc_gain_data { get { return mod_tf10_drc_gain_dataList.ToArray(); } }
      public void mod_tf10_drc_gain_dataInsert(int index) {
        var param = m_parameter["mod_tf10_drc_gain_data"];
        // Node first, then wrapper: inserting at 1 into three entries leaves the old entries 1 and
        // 2 at 2 and 3 in both node and list.
        param.Insert(index);
        mod_tf10_drc_gain_dataList.Insert(index, new mod_tf10_drc_gain_dataTypeClass(param[index]));
      }
      public void mod_tf10_drc_gain_dataRemoveAt(int index) {
        // Index rules follow the node's RemoveAt; the list call afterwards applies the same index.
        m_parameter["mod_tf10_drc_gain_data"].RemoveAt(index);
        mod_tf10_drc_gain_dataList.RemoveAt(index);
      }
    }
    /// <summary>
    /// Default constructor. Initialize an empty mod_tf10_aec_dataType
    /// </summary>
    public mod_tf10_aec_dataTypeClass(RalnoZa.Parameter parameter = null) {
      m_parameter = null;
      if (parameter != null) Initialize(parameter);
    }
    public RalnoZa.Parameter Parameter { get { return m_parameter; }
      set { Initialize(value); } }
    public event System.EventHandler Modified;
    private void Initialize(RalnoZa.Parameter parameter) {
      if ( m_parameter != null ) m_parameter.Modified -= HeaderObject_Modified;
      m_parameter = parameter;
      // This trigger uses a wrapper type from the globalelements namespace rather than
      // ispglobalelements_ss; it is still built from the Find result by name.
      aec_trigger = new globalelements.trigger_pt_type_aecClass(m_parameter.Find("aec_trigger"));
      aec_data = new aec_dataClass(m_parameter.Find("aec_data"));
      m_parameter.Modified += HeaderObject_Modified;
    }
    private void HeaderObject_Modified(object sender, System.EventArgs e) {
      if (Modified != null) {
        Modified(this, new System.EventArgs());
      }
    }
  }
  #endregion
  #region mod_tf10_custom_aec2_dataType
  /// <summary>
  /// mod_tf10_custom_aec2_dataType class wraps the parameters of type mod_tf10_custom_aec2_dataType.
  /// <para>Auto-generated class reperesenting &quot;mod_tf10_custom_aec2_dataType&quot; in XSD</para>
  /// </summary>
  public class mod_tf10_custom_aec2_dataTypeClass {
    // Parameters directly under this element
    public ispglobalelements_ss.trigger_pt_typeClass custom_aec2_trigger;
    // Subelements
    public custom_aec2_dataClass custom_aec2_data;
    protected RalnoZa.Parameter m_parameter;
    /// <summary>
    /// Element wrapper class
    /// <see cref="custom_aec2_dataClass">Empty Element</see>
    /// </summary>
    public class custom_aec2_dataClass {
      protected RalnoZa.Parameter m_parameter;
      public custom_aec2_dataClass(RalnoZa.Parameter parameter = null) {
        m_parameter = null;
        if (parameter != null) Initialize(parameter);
      }
      public RalnoZa.Parameter Parameter { get { return m_parameter; }
        set { Initialize(value); } }
      public event System.EventHandler Modified;
      private void Initialize(RalnoZa.Parameter parameter) {
        if ( m_parameter != null ) m_parameter.Modified -= HeaderObject_Modified;
        m_parameter = parameter;
        // Starts empty; the following line fills it only when the mod_tf10_aec_data child exists.
        mod_tf10_aec_dataList = new System.Collections.Generic.List<mod_tf10_aec_dataTypeClass>();
        // The Count setter creates one wrapper per existing aec entry, each of which builds its
        // own nested drc_gain list in turn.
        if (m_parameter.Find("mod_tf10_aec_data") != null) mod_tf10_aec_dataCount = (uint)m_parameter.Find("mod_tf10_aec_data").Count;
        m_parameter.Modified += HeaderObject_Modified;
      }
      private void HeaderObject_Modified(object sender, System.EventArgs e) {
        if (Modified != null) {
          Modified(this, new System.EventArgs());
        }
      }
      private System.Collections.Generic.List<mod_tf10_aec_dataTypeClass> mod_tf10_aec_dataList;
      public uint mod_tf10_aec_dataCount {
        get { return (uint)mod_tf10_aec_dataList.Count; }
        set {
          var param = m_parameter["mod_tf10_aec_data"];
          // Negative node counts never arise from list state, but the uint-to-int conversion here
          // can wrap values above int.MaxValue.
          param.Count = (int)value;
          while ((uint)mod_tf10_aec_dataList.Count > value) mod_tf10_aec_dataList.RemoveAt(mod_tf10_aec_dataList.Count - 1);
          while ((uint)mod_tf10_aec_dataList.Count < value) mod_tf10_aec_dataList.Add(new mod_tf10_aec_dataTypeClass(param[mod_tf10_aec_dataList.Count]));
        }
      }
      /// <summary>
      /// A copy of the list; modifying the returned array does not affect the stored wrappers.
      /// </summary>
      public mod_tf10_aec_dataTypeClass[] mod_tf10_aec_data { get { return mod_tf10_aec_dataList.ToArray(); } }
      public void mod_tf10_aec_dataInsert(int index) {
        var param = m_parameter["mod_tf10_aec_data"];
        param.Insert(index);
        // Keeps the wrapper list aligned with the node after the node inserts at the same index.
        mod_tf10_aec_dataList.Insert(index, new mod_tf10_aec_dataTypeClass(param[index]));
      }
      public void mod_tf10_aec_dataRemoveAt(int index) {
        m_parameter["mod_tf10_aec_data"].RemoveAt(index);
        mod_tf10_aec_dataList.RemoveAt(index);
      }
    }
    /// <summary>
    /// Default constructor. Initialize an empty mod_tf10_custom_aec2_dataType
    /// </summary>
    public mod_tf10_custom_aec2_dataTypeClass(RalnoZa.Parameter parameter = null) {
      m_parameter = null;
      if (parameter != null) Initialize(parameter);
    }
    public RalnoZa.Parameter Parameter { get { return m_parameter; }
      set { Initialize(value); } }
    public event System.EventHandler Modified;
    private void Initialize(RalnoZa.Parameter parameter) {
      if ( m_parameter != null ) m_parameter.Modified -= HeaderObject_Modified;
      m_parameter = parameter;
      // The trigger wrapper and custom_aec2_data are both built from Find results;
      // custom_aec2_data populates its aec list immediately.
      custom_aec2_trigger = new ispglobalelements_ss.trigger_pt_typeClass(m_parameter.Find("custom_aec2_trigger"));
      custom_aec2_data = new custom_aec2_dataClass(m_parameter.Find("custom_aec2_data"));
      m_parameter.Modified += HeaderObject_Modified;
    }
    /// <summary>
    /// Re-raises only the bound node's event, with this wrapper as sender.
    /// </summary>
    private void HeaderObject_Modified(object sender, System.EventArgs e) {
      if (Modified != null) {
        Modified(this, new System.EventArgs());
      }
    }
  }
  #endregion
  #region mod_tf10_pre_scale_ratio_dataType
  /// <summary>
  /// mod_tf10_pre_scale_ratio_dataType class wraps the parameters of type mod_tf10_pre_scale_ratio_dataType.
  /// <para>Auto-generated class reperesenting &quot;mod_tf10_pre_scale_ratio_dataType&quot; in XSD</para>
  /// </summary>
  public class mod_tf10_pre_scale_ratio_dataTypeClass {
    // Parameters directly under this element
    public ispglobalelements_ss.trigger_pt_typeClass pre_scale_ratio_trigger;
    // Subelements
    public pre_scale_ratio_dataClass pre_scale_ratio_data;
    protected RalnoZa.Parameter m_parameter;
    /// <summary>
    /// Element wrapper class
    /// <see cref="pre_scale_ratio_dataClass">Empty Element</see>
    /// </summary>
    public class pre_scale_ratio_dataClass {
      protected RalnoZa.Parameter m_parameter;
      public pre_scale_ratio_dataClass(RalnoZa.Parameter parameter = null) {
        m_parameter = null;
        if (parameter != null) Initialize(parameter);
      }
      public RalnoZa.Parameter Parameter { get { return m_parameter; }
        set { Initialize(value); } }
      public event System.EventHandler Modified;
      private void Initialize(RalnoZa.Parameter parameter) {
        if ( m_parameter != null ) m_parameter.Modified -= HeaderObject_Modified;
        m_parameter = parameter;
        // Discards wrappers from any earlier binding so none stay tied to the previous node.
        mod_tf10_custom_aec2_dataList = new System.Collections.Generic.List<mod_tf10_custom_aec2_dataTypeClass>();
        // For example, a node with 2 custom_aec2 entries makes the Count setter append wrappers
        // for param[0] and param[1].
        if (m_parameter.Find("mod_tf10_custom_aec2_data") != null) mod_tf10_custom_aec2_dataCount = (uint)m_parameter.Find("mod_tf10_custom_aec2_data").Count;
        m_parameter.Modified += HeaderObject_Modified;
      }
      private void HeaderObject_Modified(object sender, System.EventArgs e) {
        if (Modified != null) {
          Modified(this, new System.EventArgs());
        }
      }
      private System.Collections.Generic.List<mod_tf10_custom_aec2_dataTypeClass> mod_tf10_custom_aec2_dataList;
      public uint mod_tf10_custom_aec2_dataCount {
        // Returns the number of cached wrappers, not a live read of the node.
        get { return (uint)mod_tf10_custom_aec2_dataList.Count; }
        set {
          var param = m_parameter["mod_tf10_custom_aec2_data"];
          // Shrinking from 3 to 1 removes wrappers 2 and 1 from the end after the node has been
          // resized.
          param.Count = (int)value;
          while ((uint)mod_tf10_custom_aec2_dataList.Count > value) mod_tf10_custom_aec2_dataList.RemoveAt(mod_tf10_custom_aec2_dataList.Count - 1);
          while ((uint)mod_tf10_custom_aec2_dataList.Count < value) mod_tf10_custom_aec2_dataList.Add(new mod_tf10_custom_aec2_dataTypeClass(param[mod_tf10_custom_aec2_dataList.Count]));
        }
      }
      public mod_tf10_custom_aec2_dataTypeClass[] mod_tf10_custom_aec2_data { get { return mod_tf10_custom_aec2_dataList.ToArray(); } }
      public void mod_tf10_custom_aec2_dataInsert(int index) {
        var param = m_parameter["mod_tf10_custom_aec2_data"];
        param.Insert(index);
        // The node insert precedes wrapping, so param[index] is the newly inserted entry.
        mod_tf10_custom_aec2_dataList.Insert(index, new mod_tf10_custom_aec2_dataTypeClass(param[index]));
      }
      public void mod_tf10_custom_aec2_dataRemoveAt(int index) {
        // The list removal follows the node removal at the same index, keeping both sequences the
        // same length.
        m_parameter["mod_tf10_custom_aec2_data"].RemoveAt(index);
        mod_tf10_custom_aec2_dataList.RemoveAt(index);
      }
    }
    /// <summary>
    /// Default constructor. Initialize an empty mod_tf10_pre_scale_ratio_dataType
    /// </summary>
    public mod_tf10_pre_scale_ratio_dataTypeClass(RalnoZa.Parameter parameter = null) {
      m_parameter = null;
      if (parameter != null) Initialize(parameter);
    }
    public RalnoZa.Parameter Parameter { get { return m_parameter; }
      set { Initialize(value); } }
    public event System.EventHandler Modified;
    private void Initialize(RalnoZa.Parameter parameter) {
      if ( m_parameter != null ) m_parameter.Modified -= HeaderObject_Modified;
      m_parameter = parameter;
      // Finds both children by name; pre_scale_ratio_data builds its custom_aec2 list at
      // construction.
      pre_scale_ratio_trigger = new ispglobalelements_ss.trigger_pt_typeClass(m_parameter.Find("pre_scale_ratio_trigger"));
      pre_scale_ratio_data = new pre_scale_ratio_dataClass(m_parameter.Find("pre_scale_ratio_data"));
      m_parameter.Modified += HeaderObject_Modified;
    }
    private void HeaderObject_Modified(object sender, System.EventArgs e) {
      if (Modified != null) {
        Modified(this, new System.EventArgs());
      }
    }
  }
  #endregion
  #region mod_tf10_post_scale_ratio_dataType
  /// <summary>
  /// mod_tf10_post_scale_ratio_dataType class wraps the parameters of type mod_tf10_post_scale_ratio_dataType.
  /// <para>Auto-generated class reperesenting &quot;mod_tf10_post_scale_ratio_dataType&quot; in XSD</para>
  /// </summary>
  public class mod_tf10_post_scale_ratio_dataTypeClass {
    // Parameters directly under this element
    public ispglobalelements_ss.trigger_pt_typeClass post_scale_ratio_trigger;
    // Subelements
    public post_scale_ratio_dataClass post_scale_ratio_data;
    /// <summary>
    /// Bound node for the outermost level shown; every nested wrapper below is built from children
    /// of this node.
    /// </summary>
    protected RalnoZa.Parameter m_parameter;
    /// <summary>
    /// Element wrapper class
    /// <see cref="post_scale_ratio_dataClass">Empty Element</see>
    /// </summary>
    public class post_scale_ratio_dataClass {
      protected RalnoZa.Parameter m_parameter;
      public post_scale_ratio_dataClass(RalnoZa.Parameter parameter = null) {
        m_parameter = null;
        if (parameter != null) Initialize(parameter);
      }
      public RalnoZa.Parameter Parameter { get { return m_parameter; }
        set { Initialize(value); } }
      public event System.EventHandler Modified;
      private void Initialize(RalnoZa.Parameter parameter) {
        if ( m_parameter != null ) m_parameter.Modified -= HeaderObject_Modified;
        m_parameter = parameter;
        // Recreated on each bind so that no wrapper from a previous node survives a rebind.
        mod_tf10_pre_scale_ratio_dataList = new System.Collections.Generic.List<mod_tf10_pre_scale_ratio_dataTypeClass>();
        // Populates the pre_scale_ratio list through the Count setter, so a node with 3 entries
        // produces three wrappers, each building its own nested lists.
        if (m_parameter.Find("mod_tf10_pre_scale_ratio_data") != null) mod_tf10_pre_scale_ratio_dataCount = (uint)m_parameter.Find("mod_tf10_pre_scale_ratio_data").Count;
        m_parameter.Modified += HeaderObject_Modified;
      }
      private void HeaderObject_Modified(object sender, System.EventArgs e) {
        if (Modified != null) {
          Modified(this, new System.EventArgs());
        }
      }
      private System.Collections.Generic.List<mod_tf10_pre_scale_ratio_dataTypeClass> mod_tf10_pre_scale_ratio_dataList;
      public uint mod_tf10_pre_scale_ratio_dataCount {
        get { return (uint)mod_tf10_pre_scale_ratio_dataList.Count; }
        set {
          var param = m_parameter["mod_tf10_pre_scale_ratio_data"];
          // The node's count is set before the wrapper list is trimmed or extended, so new
          // wrappers bind to existing entries.
          param.Count = (int)value;
          while ((uint)mod_tf10_pre_scale_ratio_dataList.Count > value) mod_tf10_pre_scale_ratio_dataList.RemoveAt(mod_tf10_pre_scale_ratio_dataList.Count - 1);
          while ((uint)mod_tf10_pre_scale_ratio_dataList.Count < value) mod_tf10_pre_scale_ratio_dataList.Add(new mod_tf10_pre_scale_ratio_dataTypeClass(param[mod_tf10_pre_scale_ratio_dataList.Count]));
        }
      }
      /// <summary>
      /// A snapshot array; call it again after Insert or RemoveAt to see the new contents.
      /// </summary>
      public mod_tf10_pre_scale_ratio_dataTypeClass[] mod_tf10_pre_scale_ratio_data { get { return mod_tf10_pre_scale_ratio_dataList.ToArray(); } }
      public void mod_tf10_pre_scale_ratio_dataInsert(int index) {
        var param = m_parameter["mod_tf10_pre_scale_ratio_data"];
        param.Insert(index);
        // The wrapper for the new entry goes in at the same index as the node insert.
        mod_tf10_pre_scale_ratio_dataList.Insert(index, new mod_tf10_pre_scale_ratio_dataTypeClass(param[index]));
      }
      public void mod_tf10_pre_scale_ratio_dataRemoveAt(int index) {
        // Removes the entry from the node, then its wrapper at the same position in the list.
        m_parameter["mod_tf10_pre_scale_ratio_data"].RemoveAt(index);
        mod_tf10_pre_scale_ratio_dataList.RemoveAt(index);
      }
    }
    /// <summary>
    /// Default constructor. Initialize an empty mod_tf10_post_scale_ratio_dataType
    /// </summary>
    public mod_tf10_post_scale_ratio_dataTypeClass(RalnoZa.Parameter parameter = null) {
      m_parameter = null;
      if (parameter != null) Initialize(parameter);
    }
    public RalnoZa.Parameter Parameter { get { return m_parameter; }
      set { Initialize(value); } }
    public event System.EventHandler Modified;
    private void Initialize(RalnoZa.Parameter parameter) {
      if ( m_parameter != null ) m_parameter.Modified -= HeaderObject_Modified;
      m_parameter = parameter;
      // Binding this wrapper builds the entire nested chain down to the cct level in one pass.
      post_scale_ratio_trigger = new ispglobalelements_ss.trigger_pt_typeClass(m_parameter.Find("post_scale_ratio_trigger"));
      post_scale_ratio_data = new post_scale_ratio_dataClass(m_parameter.Find("post_scale_ratio_data"));
      m_parameter.Modified += HeaderObject_Modified;
    }
    /// <summary>
    /// Changes in nested wrappers are not forwarded here; subscribe at the level whose node you
    /// edit.
    /// </summary>
    private void HeaderObject_Modified(object sender, System.EventArgs e) {
      if (Modified != null) {
        Modified(this, new System.EventArgs());
      }
    }
  }
  #endregion
}

#endregion
