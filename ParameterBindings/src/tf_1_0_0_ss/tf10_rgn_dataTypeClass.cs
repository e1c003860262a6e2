/*
 * Wraps a tree of RalnoZa.Parameter nodes in typed members. The root class binds to one node and
 * reads and writes many named unsigned scalars through it. It also owns twenty table wrappers;
 * each binds to a child node found by name and holds one element wrapper that gives indexed
 * access. Binding always goes through Initialize, which detaches from any previous node, stores
 * the new one, rebuilds every child wrapper from Find lookups, and then subscribes to the node's
 * Modified event. Each wrapper level re-raises that event as its own Modified, with itself as
 * sender.
 */
using System;

namespace tf_1_0_0_ss
{
  #region RootClass


  /// <summary>
  /// Root binding object. Until a node is supplied, through the constructor or the Parameter
  /// setter, m_parameter and every table field are null. Reading any scalar property or a table
  /// field's members before binding therefore ends in a NullReferenceException.
  /// </summary>
  public class tf10_rgn_dataTypeClass
  {
      #region ChildInstantiation
    /// <summary>
    /// Table wrappers, one per named child node. Initialize replaces each with a fresh instance
    /// every time it runs, so a reference taken before a rebind still points at the wrapper for the
    /// old node.
    /// </summary>
    public noise_params_y_ytb_tabClass noise_params_y_ytb_tab;
    public noise_params_y_ctb_tabClass noise_params_y_ctb_tab;
    public noise_params_cb_ytb_tabClass noise_params_cb_ytb_tab;
    public noise_params_cb_ctb_tabClass noise_params_cb_ctb_tab;
    public noise_params_cr_ytb_tabClass noise_params_cr_ytb_tab;
    public noise_params_cr_ctb_tabClass noise_params_cr_ctb_tab;
    public fs_to_a1_map_y_tabClass fs_to_a1_map_y_tab;
    public fs_to_a1_map_c_tabClass fs_to_a1_map_c_tab;
    public fs_to_a4_map_y_tabClass fs_to_a4_map_y_tab;
    public fs_to_a4_map_c_tabClass fs_to_a4_map_c_tab;
    public lnr_lut_y_tabClass lnr_lut_y_tab;
    public lnr_lut_c_tabClass lnr_lut_c_tab;
    public fs_decision_params_y_c1_tabClass fs_decision_params_y_c1_tab;
    public fs_decision_params_y_c2_tabClass fs_decision_params_y_c2_tab;
    public fs_decision_params_y_c3_tabClass fs_decision_params_y_c3_tab;
    public fs_decision_params_y_c4_tabClass fs_decision_params_y_c4_tab;
    public fs_decision_params_c_c1_tabClass fs_decision_params_c_c1_tab;
    public fs_decision_params_c_c2_tabClass fs_decision_params_c_c2_tab;
    public fs_decision_params_c_c3_tabClass fs_decision_params_c_c3_tab;
    public fs_decision_params_c_c4_tabClass fs_decision_params_c_c4_tab;
      #endregion

    /// <summary>
    /// The node that every scalar property and child lookup goes through; null means unbound. It is
    /// protected, so a derived class sees the same binding.
    /// </summary>
    protected RalnoZa.Parameter m_parameter;
    /// <summary>
    /// The optional argument lets the object be built empty and bound later through Parameter. A
    /// non-null argument binds it at once.
    /// </summary>
    public tf10_rgn_dataTypeClass(RalnoZa.Parameter parameter = null)
    {
      // Set to null before Initialize runs, so Initialize's check finds no earlier node and skips
      // the unsubscribe step.
      m_parameter = null;
      if (parameter != null)
      {
        this.Initialize(parameter);
      }
    }
    /// <summary>
    /// Reading returns the bound node, and writing rebinds the whole object. The setter has no null
    /// check of its own, so the value must be a real node, because Initialize calls Find on it
    /// straight away.
    /// </summary>
    public RalnoZa.Parameter Parameter
    {
      set { Initialize(value); }
      get { return m_parameter; }
    }

    /// <summary>
    /// Raised whenever the bound root node reports a change. Only the root node's Modified is
    /// forwarded here. The table wrappers raise their own Modified events, and this class does not
    /// subscribe to them.
    /// </summary>
    public event System.EventHandler Modified;

    #region Initialize

    /// <summary>
    /// Rebinds this object to a new node in a set order: detach from the old node, store the new
    /// one, rebuild the children from it, then attach the handler. While the children are rebuilt,
    /// neither node is connected to this object's Modified.
    /// </summary>
    private void Initialize(RalnoZa.Parameter parameter)
    {
      // On first binding there is no old node, so there is nothing to detach.
      if (m_parameter != null)
      {
        // A new delegate made from the same instance method compares equal to the one added
        // earlier, so this removes that subscription. For example, setting Parameter twice to node
        // P runs -= and then += on P each time, and P keeps one subscription.
        m_parameter.Modified -= new System.EventHandler(this.HeaderObject_Modified);
      }

      // Stored before the children are built, because the lookups below read m_parameter and not
      // the argument.
      m_parameter = parameter;

      #region ChildrenInit
      // Each table wrapper is built from the node that Find returns for the quoted name. The
      // string decides the binding, so renaming a field without changing its string leaves the
      // node it reads unchanged.
      noise_params_y_ytb_tab = new  noise_params_y_ytb_tabClass(m_parameter.Find("noise_params_y_ytb_tab"));
      noise_params_y_ctb_tab = new  noise_params_y_ctb_tabClass(m_parameter.Find("noise_params_y_ctb_tab"));
      noise_params_cb_ytb_tab = new  noise_params_cb_ytb_tabClass(m_parameter.Find("noise_params_cb_ytb_tab"));
      noise_params_cb_ctb_tab = new  noise_params_cb_ctb_tabClass(m_parameter.Find("noise_params_cb_ctb_tab"));
      noise_params_cr_ytb_tab = new  noise_params_cr_ytb_tabClass(m_parameter.Find("noise_params_cr_ytb_tab"));
      noise_params_cr_ctb_tab = new  noise_params_cr_ctb_tabClass(m_parameter.Find("noise_params_cr_ctb_tab"));
      fs_to_a1_map_y_tab = new  fs_to_a1_map_y_tabClass(m_parameter.Find("fs_to_a1_map_y_tab"));
      fs_to_a1_map_c_tab = new  fs_to_a1_map_c_tabClass(m_parameter.Find("fs_to_a1_map_c_tab"));
      fs_to_a4_map_y_tab = new  fs_to_a4_map_y_tabClass(m_parameter.Find("fs_to_a4_map_y_tab"));
      fs_to_a4_map_c_tab = new  fs_to_a4_map_c_tabClass(m_parameter.Find("fs_to_a4_map_c_tab"));
      lnr_lut_y_tab = new  lnr_lut_y_tabClass(m_parameter.Find("lnr_lut_y_tab"));
      lnr_lut_c_tab = new  lnr_lut_c_tabClass(m_parameter.Find("lnr_lut_c_tab"));
      fs_decision_params_y_c1_tab = new  fs_decision_params_y_c1_tabClass(m_parameter.Find("fs_decision_params_y_c1_tab"));
      fs_decision_params_y_c2_tab = new  fs_decision_params_y_c2_tabClass(m_parameter.Find("fs_decision_params_y_c2_tab"));
      fs_decision_params_y_c3_tab = new  fs_decision_params_y_c3_tabClass(m_parameter.Find("fs_decision_params_y_c3_tab"));
      fs_decision_params_y_c4_tab = new  fs_decision_params_y_c4_tabClass(m_parameter.Find("fs_decision_params_y_c4_tab"));
      fs_decision_params_c_c1_tab = new  fs_decision_params_c_c1_tabClass(m_parameter.Find("fs_decision_params_c_c1_tab"));
      fs_decision_params_c_c2_tab = new  fs_decision_params_c_c2_tabClass(m_parameter.Find("fs_decision_params_c_c2_tab"));
      fs_decision_params_c_c3_tab = new  fs_decision_params_c_c3_tabClass(m_parameter.Find("fs_decision_params_c_c3_tab"));
      // Last of the twenty lookups; every table field has been replaced once this line finishes.
      fs_decision_params_c_c4_tab = new  fs_decision_params_c_c4_tabClass(m_parameter.Find("fs_decision_params_c_c4_tab"));
      #endregion

      // Attached only after all twenty children exist. If any lookup or constructor above throws,
      // the new node is already stored but this handler is not attached to it.
      m_parameter.Modified += new System.EventHandler(this.HeaderObject_Modified);
    }


    /// <summary>
    /// Forwards a change on the bound node. Subscribers get this wrapper as sender and a new
    /// EventArgs, so the original sender and arguments are not passed on.
    /// </summary>
    private void HeaderObject_Modified(object sender, System.EventArgs e)
    {
      // With no subscribers the event field is null, and the change is not passed on.
      if (this.Modified != null)
      {
        this.Modified(this, new System.EventArgs());
      }
    }
    #endregion

    #region ChildClasses
      #region ChildClass
      /// <summary>
      /// Wrapper for one table node, repeating the root's binding pattern one level down.
      /// Initialize detaches from the old node, looks up a single element child by name, then
      /// subscribes to the table node's Modified. It exposes that element wrapper as a field and
      /// the element count as a property.
      /// </summary>
      public class noise_params_y_ytb_tabClass {
        #region ElementList
        /// <summary>
        /// Rebuilt on every Initialize; holds the indexed unsigned values of this table.
        /// </summary>
        public noise_params_y_ytbClass noise_params_y_ytb;
        #endregion

        protected RalnoZa.Parameter m_parameter;
        /// <summary>
        /// A null argument leaves the wrapper unbound, and the element field stays null until
        /// Parameter is set.
        /// </summary>
        public noise_params_y_ytb_tabClass(RalnoZa.Parameter parameter = null)
        {
          m_parameter = null;
          if (parameter != null)
          {
            this.Initialize(parameter);
          }
        }
        public RalnoZa.Parameter Parameter
        {
          // Rebinding replaces the element wrapper with a new one over the child that the new node
          // returns for the same name.
          set { Initialize(value); }
          get { return m_parameter; }
        }

        /// <summary>
        /// Raised only for changes this table node reports. The root never subscribes to it, so
        /// code that needs table-level changes must attach here.
        /// </summary>
        public event System.EventHandler Modified;

        #region Initialize

        private void Initialize(RalnoZa.Parameter parameter)
        {
          if (m_parameter != null)
          {
            // Removes the handler from the previous table node, so a replaced node no longer
            // raises this wrapper's Modified.
            m_parameter.Modified -= new System.EventHandler(this.HeaderObject_Modified);
          }

          m_parameter = parameter;

          #region ChildrenInit
          noise_params_y_ytb = new  noise_params_y_ytbClass(m_parameter.Find("noise_params_y_ytb"));
          #endregion

          // Subscribing after the element wrapper is built keeps the field and the notifications
          // tied to the same node.
          m_parameter.Modified += new System.EventHandler(this.HeaderObject_Modified);
        }


        private void HeaderObject_Modified(object sender, System.EventArgs e)
        {
          if (this.Modified != null)
          {
            // The sender is this table wrapper, not the node that raised the change.
            this.Modified(this, new System.EventArgs());
          }
        }
        #endregion

        #region Count
        /// <summary>
        /// Looks up the element child through the node's string indexer on every call, not through
        /// the Find call used in Initialize. It casts that child's Count to uint; a Count of 16,
        /// for example, comes back as 16u.
        /// </summary>
        public uint noise_params_y_ytbCount
        {
          get { return (uint)m_parameter["noise_params_y_ytb"].Count; }
        }
        #endregion
        /// <summary>
        /// Thin indexed view over the element node. It has no event and no Parameter setter, so it
        /// stays bound to the node it was built with. The table wrapper replaces it when the table
        /// is rebound.
        /// </summary>
        public class noise_params_y_ytbClass
        {
          protected RalnoZa.Parameter m_parameter;
          /// <summary>
          /// No null check: the node is stored as given, and a problem shows only when the indexer
          /// is first used.
          /// </summary>
          public noise_params_y_ytbClass(RalnoZa.Parameter parameter)
          {
            m_parameter = parameter;
          }

          /// <summary>
          /// Each access goes straight to the node's integer indexer and that child's Value, with
          /// nothing cached. The index passes through unchanged, so the node's indexer decides
          /// which values are accepted.
          /// </summary>
          public UInt32 this[int index]
          {
            // The value already has the indexer's type, so the cast changes nothing, and an
            // unsigned 32-bit number is written to Value.
            set { m_parameter[index].Value = (UInt32)value;}
            get { return (UInt32)m_parameter[index].Value; }
          }
          /// <summary>
          /// Exposes the wrapped element node to callers that need its untyped members.
          /// </summary>
          public  RalnoZa.Parameter Parameter
          {
            get { return m_parameter; }
          }

        }

      }

      #endregion
      #region ChildClass
      /// <summary>
      /// Same pattern as the other table wrappers, but its element wrapper is typed Int32. Values
      /// here are signed, unlike the UInt32 entries of noise_params_y_ytb_tab.
      /// </summary>
      public class noise_params_y_ctb_tabClass {
        #region ElementList
        public noise_params_y_ctbClass noise_params_y_ctb;
        #endregion

        protected RalnoZa.Parameter m_parameter;
        public noise_params_y_ctb_tabClass(RalnoZa.Parameter parameter = null)
        {
          m_parameter = null;
          if (parameter != null)
          {
            this.Initialize(parameter);
          }
        }
        public RalnoZa.Parameter Parameter
        {
          set { Initialize(value); }
          get { return m_parameter; }
        }

        public event System.EventHandler Modified;

        #region Initialize

        private void Initialize(RalnoZa.Parameter parameter)
        {
          if (m_parameter != null)
          {
            m_parameter.Modified -= new System.EventHandler(this.HeaderObject_Modified);
          }

          m_parameter = parameter;

          #region ChildrenInit
          // Binds the element wrapper to the child named noise_params_y_ctb; the string, not the
          // field name, picks the node.
          noise_params_y_ctb = new  noise_params_y_ctbClass(m_parameter.Find("noise_params_y_ctb"));
          #endregion

          m_parameter.Modified += new System.EventHandler(this.HeaderObject_Modified);
        }


        private void HeaderObject_Modified(object sender, System.EventArgs e)
        {
          if (this.Modified != null)
          {
            this.Modified(this, new System.EventArgs());
          }
        }
        #endregion

        #region Count
        public uint noise_params_y_ctbCount
        {
          // Uses the same child name as the lookup in Initialize and returns its Count cast to
          // uint.
          get { return (uint)m_parameter["noise_params_y_ctb"].Count; }
        }
        #endregion
        public class noise_params_y_ctbClass
        {
          protected RalnoZa.Parameter m_parameter;
          public noise_params_y_ctbClass(RalnoZa.Parameter parameter)
          {
            m_parameter = parameter;
          }

          /// <summary>
          /// Signed indexer, so a negative value such as -5 can be written. A constant -5 written
          /// to any of the UInt32 tables would not compile.
          /// </summary>
          public Int32 this[int index]
          {
            set { m_parameter[index].Value = (Int32)value;}
            // The getter casts Value to Int32, so code that reads this table must expect signed
            // numbers.
            get { return (Int32)m_parameter[index].Value; }
          }
          public  RalnoZa.Parameter Parameter
          {
            get { return m_parameter; }
          }

        }

      }

      #endregion
      #region ChildClass
      /// <summary>
      /// Table wrapper for the noise_params_cb_ytb node. Its entries are unsigned, like those of
      /// the y_ytb and cr_ytb tables.
      /// </summary>
      public class noise_params_cb_ytb_tabClass {
        #region ElementList
        public noise_params_cb_ytbClass noise_params_cb_ytb;
        #endregion

        protected RalnoZa.Parameter m_parameter;
        public noise_params_cb_ytb_tabClass(RalnoZa.Parameter parameter = null)
        {
          m_parameter = null;
          if (parameter != null)
          {
            this.Initialize(parameter);
          }
        }
        public RalnoZa.Parameter Parameter
        {
          set { Initialize(value); }
          get { return m_parameter; }
        }

        public event System.EventHandler Modified;

        #region Initialize

        private void Initialize(RalnoZa.Parameter parameter)
        {
          if (m_parameter != null)
          {
            // Detaching first means a rebound wrapper never forwards changes from two table nodes
            // at once.
            m_parameter.Modified -= new System.EventHandler(this.HeaderObject_Modified);
          }

          m_parameter = parameter;

          #region ChildrenInit
          // The element wrapper is built from the Find result for noise_params_cb_ytb and kept
          // until the next rebind.
          noise_params_cb_ytb = new  noise_params_cb_ytbClass(m_parameter.Find("noise_params_cb_ytb"));
          #endregion

          m_parameter.Modified += new System.EventHandler(this.HeaderObject_Modified);
        }


        private void HeaderObject_Modified(object sender, System.EventArgs e)
        {
          if (this.Modified != null)
          {
            this.Modified(this, new System.EventArgs());
          }
        }
        #endregion

        #region Count
        public uint noise_params_cb_ytbCount
        {
          // Each call repeats the lookup, so the count is whatever the node reports at the moment
          // of the call, not a value fixed at binding time.
          get { return (uint)m_parameter["noise_params_cb_ytb"].Count; }
        }
        #endregion
        public class noise_params_cb_ytbClass
        {
          protected RalnoZa.Parameter m_parameter;
          public noise_params_cb_ytbClass(RalnoZa.Parameter parameter)
          {
            m_parameter = parameter;
          }

          /// <summary>
          /// Unsigned element access; reading casts Value to UInt32.
          /// </summary>
          public UInt32 this[int index]
          {
            set { m_parameter[index].Value = (UInt32)value;}
            get { return (UInt32)m_parameter[index].Value; }
          }
          public  RalnoZa.Parameter Parameter
          {
            get { return m_parameter; }
          }

        }

      }

      #endregion
      #region ChildClass
      /// <summary>
      /// Table wrapper for noise_params_cb_ctb. Like the other ctb tables, its elements are Int32.
      /// </summary>
      public class noise_params_cb_ctb_tabClass {
        #region ElementList
        public noise_params_cb_ctbClass noise_params_cb_ctb;
        #endregion

        protected RalnoZa.Parameter m_parameter;
        public noise_params_cb_ctb_tabClass(RalnoZa.Parameter parameter = null)
        {
          m_parameter = null;
          if (parameter != null)
          {
            this.Initialize(parameter);
          }
        }
        public RalnoZa.Parameter Parameter
        {
          set { Initialize(value); }
          get { return m_parameter; }
        }

        public event System.EventHandler Modified;

        #region Initialize

        private void Initialize(RalnoZa.Parameter parameter)
        {
          if (m_parameter != null)
          {
            m_parameter.Modified -= new System.EventHandler(this.HeaderObject_Modified);
          }

          m_parameter = parameter;

          #region ChildrenInit
          // Rebuilding the element wrapper here leaves any reference a caller kept to the previous
          // one bound to the old element node.
          noise_params_cb_ctb = new  noise_params_cb_ctbClass(m_parameter.Find("noise_params_cb_ctb"));
          #endregion

          m_parameter.Modified += new System.EventHandler(this.HeaderObject_Modified);
        }


        private void HeaderObject_Modified(object sender, System.EventArgs e)
        {
          if (this.Modified != null)
          {
            this.Modified(this, new System.EventArgs());
          }
        }
        #endregion

        #region Count
        public uint noise_params_cb_ctbCount
        {
          // Element count of the noise_params_cb_ctb child, cast to uint.
          get { return (uint)m_parameter["noise_params_cb_ctb"].Count; }
        }
        #endregion
        public class noise_params_cb_ctbClass
        {
          protected RalnoZa.Parameter m_parameter;
          public noise_params_cb_ctbClass(RalnoZa.Parameter parameter)
          {
            m_parameter = parameter;
          }

          /// <summary>
          /// Signed access: a caller can store -2 at index 3, and reading index 3 casts the stored
          /// Value back to Int32.
          /// </summary>
          public Int32 this[int index]
          {
            set { m_parameter[index].Value = (Int32)value;}
            get { return (Int32)m_parameter[index].Value; }
          }
          public  RalnoZa.Parameter Parameter
          {
            get { return m_parameter; }
          }

        }

      }

      #endregion
      #region ChildClass
      /// <summary>
      /// Table wrapper for noise_params_cr_ytb, with unsigned elements.
      /// </summary>
      public class noise_params_cr_ytb_tabClass {
        #region ElementList
        public noise_params_cr_ytbClass noise_params_cr_ytb;
        #endregion

        protected RalnoZa.Parameter m_parameter;
        public noise_params_cr_ytb_tabClass(RalnoZa.Parameter parameter = null)
        {
          m_parameter = null;
          if (parameter != null)
          {
            this.Initialize(parameter);
          }
        }
        public RalnoZa.Parameter Parameter
        {
          set { Initialize(value); }
          get { return m_parameter; }
        }

        public event System.EventHandler Modified;

        #region Initialize

        private void Initialize(RalnoZa.Parameter parameter)
        {
          if (m_parameter != null)
          {
            m_parameter.Modified -= new System.EventHandler(this.HeaderObject_Modified);
          }

          m_parameter = parameter;

          #region ChildrenInit
          noise_params_cr_ytb = new  noise_params_cr_ytbClass(m_parameter.Find("noise_params_cr_ytb"));
          #endregion

          // Subscribed after the element wrapper exists; this table's Modified reaches only
          // listeners attached to this wrapper.
          m_parameter.Modified += new System.EventHandler(this.HeaderObject_Modified);
        }


        private void HeaderObject_Modified(object sender, System.EventArgs e)
        {
          if (this.Modified != null)
          {
            this.Modified(this, new System.EventArgs());
          }
        }
        #endregion

        #region Count
        public uint noise_params_cr_ytbCount
        {
          // Count of noise_params_cr_ytb, read fresh through the string indexer on each call.
          get { return (uint)m_parameter["noise_params_cr_ytb"].Count; }
        }
        #endregion
        public class noise_params_cr_ytbClass
        {
          protected RalnoZa.Parameter m_parameter;
          public noise_params_cr_ytbClass(RalnoZa.Parameter parameter)
          {
            m_parameter = parameter;
          }

          /// <summary>
          /// UInt32 indexer; the int index is handed to the node unchanged.
          /// </summary>
          public UInt32 this[int index]
          {
            set { m_parameter[index].Value = (UInt32)value;}
            get { return (UInt32)m_parameter[index].Value; }
          }
          public  RalnoZa.Parameter Parameter
          {
            get { return m_parameter; }
          }

        }

      }

      #endregion
      #region ChildClass
      /// <summary>
      /// Table wrapper for noise_params_cr_ctb, the third of the signed tables.
      /// </summary>
      public class noise_params_cr_ctb_tabClass {
        #region ElementList
        public noise_params_cr_ctbClass noise_params_cr_ctb;
        #endregion

        protected RalnoZa.Parameter m_parameter;
        public noise_params_cr_ctb_tabClass(RalnoZa.Parameter parameter = null)
        {
          m_parameter = null;
          if (parameter != null)
          {
            this.Initialize(parameter);
          }
        }
        public RalnoZa.Parameter Parameter
        {
          set { Initialize(value); }
          get { return m_parameter; }
        }

        public event System.EventHandler Modified;

        #region Initialize

        private void Initialize(RalnoZa.Parameter parameter)
        {
          if (m_parameter != null)
          {
            m_parameter.Modified -= new System.EventHandler(this.HeaderObject_Modified);
          }

          m_parameter = parameter;

          #region ChildrenInit
          // Looks up noise_params_cr_ctb by exact name on each Initialize.
          noise_params_cr_ctb = new  noise_params_cr_ctbClass(m_parameter.Find("noise_params_cr_ctb"));
          #endregion

          m_parameter.Modified += new System.EventHandler(this.HeaderObject_Modified);
        }


        private void HeaderObject_Modified(object sender, System.EventArgs e)
        {
          if (this.Modified != null)
          {
            this.Modified(this, new System.EventArgs());
          }
        }
        #endregion

        #region Count
        public uint noise_params_cr_ctbCount
        {
          // The uint cast applies to the Count the node reports for noise_params_cr_ctb.
          get { return (uint)m_parameter["noise_params_cr_ctb"].Count; }
        }
        #endregion
        public class noise_params_cr_ctbClass
        {
          protected RalnoZa.Parameter m_parameter;
          public noise_params_cr_ctbClass(RalnoZa.Parameter parameter)
          {
            m_parameter = parameter;
          }

          /// <summary>
          /// Int32 indexer, matching the other two ctb tables; both get and set use Int32.
          /// </summary>
          public Int32 this[int index]
          {
            set { m_parameter[index].Value = (Int32)value;}
            get { return (Int32)m_parameter[index].Value; }
          }
          public  RalnoZa.Parameter Parameter
          {
            get { return m_parameter; }
          }

        }

      }

      #endregion
      #region ChildClass
      /// <summary>
      /// Table wrapper for fs_to_a1_map_y. Its structure is identical to the noise tables: one
      /// element child, one count and one forwarded Modified event.
      /// </summary>
      public class fs_to_a1_map_y_tabClass {
        #region ElementList
        public fs_to_a1_map_yClass fs_to_a1_map_y;
        #endregion

        protected RalnoZa.Parameter m_parameter;
        public fs_to_a1_map_y_tabClass(RalnoZa.Parameter parameter = null)
        {
          m_parameter = null;
          if (parameter != null)
          {
            this.Initialize(parameter);
          }
        }
        public RalnoZa.Parameter Parameter
        {
          set { Initialize(value); }
          get { return m_parameter; }
        }

        public event System.EventHandler Modified;

        #region Initialize

        private void Initialize(RalnoZa.Parameter parameter)
        {
          if (m_parameter != null)
          {
            m_parameter.Modified -= new System.EventHandler(this.HeaderObject_Modified);
          }

          m_parameter = parameter;

          #region ChildrenInit
          // Binds to the child named fs_to_a1_map_y, found with Find under the table node.
          fs_to_a1_map_y = new  fs_to_a1_map_yClass(m_parameter.Find("fs_to_a1_map_y"));
          #endregion

          m_parameter.Modified += new System.EventHandler(this.HeaderObject_Modified);
        }


        private void HeaderObject_Modified(object sender, System.EventArgs e)
        {
          if (this.Modified != null)
          {
            this.Modified(this, new System.EventArgs());
          }
        }
        #endregion

        #region Count
        public uint fs_to_a1_map_yCount
        {
          // Counts the fs_to_a1_map_y entries through the string indexer and casts the result to
          // uint.
          get { return (uint)m_parameter["fs_to_a1_map_y"].Count; }
        }
        #endregion
        public class fs_to_a1_map_yClass
        {
          protected RalnoZa.Parameter m_parameter;
          public fs_to_a1_map_yClass(RalnoZa.Parameter parameter)
          {
            m_parameter = parameter;
          }

          /// <summary>
          /// Unsigned element access. The index is not checked here, so the node's integer indexer
          /// decides what happens outside its range.
          /// </summary>
          public UInt32 this[int index]
          {
            set { m_parameter[index].Value = (UInt32)value;}
            get { return (UInt32)m_parameter[index].Value; }
          }
          public  RalnoZa.Parameter Parameter
          {
            get { return m_parameter; }
          }

        }

      }

      #endregion
      #region ChildClass
      /// <summary>
      /// Table wrapper for fs_to_a1_map_c; its unsigned elements pair with those of
      /// fs_to_a1_map_y_tab above.
      /// </summary>
      public class fs_to_a1_map_c_tabClass {
        #region ElementList
        public fs_to_a1_map_cClass fs_to_a1_map_c;
        #endregion

        protected RalnoZa.Parameter m_parameter;
        public fs_to_a1_map_c_tabClass(RalnoZa.Parameter parameter = null)
        {
          m_parameter = null;
          if (parameter != null)
          {
            this.Initialize(parameter);
          }
        }
        public RalnoZa.Parameter Parameter
        {
          set { Initialize(value); }
          get { return m_parameter; }
        }

        public event System.EventHandler Modified;

        #region Initialize

        private void Initialize(RalnoZa.Parameter parameter)
        {
          if (m_parameter != null)
          {
            m_parameter.Modified -= new System.EventHandler(this.HeaderObject_Modified);
          }

          m_parameter = parameter;

          #region ChildrenInit
          fs_to_a1_map_c = new  fs_to_a1_map_cClass(m_parameter.Find("fs_to_a1_map_c"));
          #endregion

          // Attached last, so a failing lookup above leaves this wrapper storing the new node
          // without forwarding its changes.
          m_parameter.Modified += new System.EventHandler(this.HeaderObject_Modified);
        }


        private void HeaderObject_Modified(object sender, System.EventArgs e)
        {
          if (this.Modified != null)
          {
            this.Modified(this, new System.EventArgs());
          }
        }
        #endregion

        #region Count
        public uint fs_to_a1_map_cCount
        {
          // Reads the element count for fs_to_a1_map_c on demand.
          get { return (uint)m_parameter["fs_to_a1_map_c"].Count; }
        }
        #endregion
        public class fs_to_a1_map_cClass
        {
          protected RalnoZa.Parameter m_parameter;
          public fs_to_a1_map_cClass(RalnoZa.Parameter parameter)
          {
            m_parameter = parameter;
          }

          /// <summary>
          /// Reads and writes the Value of the element at the given index as UInt32.
          /// </summary>
          public UInt32 this[int index]
          {
            set { m_parameter[index].Value = (UInt32)value;}
            get { return (UInt32)m_parameter[index].Value; }
          }
          public  RalnoZa.Parameter Parameter
          {
            get { return m_parameter; }
          }

        }

      }

      #endregion
      #region ChildClass
      /// <summary>
      /// Table wrapper for fs_to_a4_map_y, with unsigned elements.
      /// </summary>
      public class fs_to_a4_map_y_tabClass {
        #region ElementList
        public fs_to_a4_map_yClass fs_to_a4_map_y;
        #endregion

        protected RalnoZa.Parameter m_parameter;
        public fs_to_a4_map_y_tabClass(RalnoZa.Parameter parameter = null)
        {
          m_parameter = null;
          if (parameter != null)
          {
            this.Initialize(parameter);
          }
        }
        public RalnoZa.Parameter Parameter
        {
          set { Initialize(value); }
          get { return m_parameter; }
        }

        public event System.EventHandler Modified;

        #region Initialize

        private void Initialize(RalnoZa.Parameter parameter)
        {
          if (m_parameter != null)
          {
            m_parameter.Modified -= new System.EventHandler(this.HeaderObject_Modified);
          }

          m_parameter = parameter;

          #region ChildrenInit
          // A new element wrapper is created on every rebind, even when the same node is assigned
          // again.
          fs_to_a4_map_y = new  fs_to_a4_map_yClass(m_parameter.Find("fs_to_a4_map_y"));
          #endregion

          m_parameter.Modified += new System.EventHandler(this.HeaderObject_Modified);
        }


        private void HeaderObject_Modified(object sender, System.EventArgs e)
        {
          if (this.Modified != null)
          {
            this.Modified(this, new System.EventArgs());
          }
        }
        #endregion

        #region Count
        public uint fs_to_a4_map_yCount
        {
          // Count of the fs_to_a4_map_y child; the cast yields a non-negative uint for any count
          // the node reports.
          get { return (uint)m_parameter["fs_to_a4_map_y"].Count; }
        }
        #endregion
        public class fs_to_a4_map_yClass
        {
          protected RalnoZa.Parameter m_parameter;
          public fs_to_a4_map_yClass(RalnoZa.Parameter parameter)
          {
            m_parameter = parameter;
          }

          /// <summary>
          /// Unsigned indexer with no local caching, so every read goes back to the node.
          /// </summary>
          public UInt32 this[int index]
          {
            set { m_parameter[index].Value = (UInt32)value;}
            get { return (UInt32)m_parameter[index].Value; }
          }
          public  RalnoZa.Parameter Parameter
          {
            get { return m_parameter; }
          }

        }

      }

      #endregion
      #region ChildClass
      /// <summary>
      /// Table wrapper for fs_to_a4_map_c, with unsigned elements.
      /// </summary>
      public class fs_to_a4_map_c_tabClass {
        #region ElementList
        public fs_to_a4_map_cClass fs_to_a4_map_c;
        #endregion

        protected RalnoZa.Parameter m_parameter;
        public fs_to_a4_map_c_tabClass(RalnoZa.Parameter parameter = null)
        {
          m_parameter = null;
          if (parameter != null)
          {
            this.Initialize(parameter);
          }
        }
        public RalnoZa.Parameter Parameter
        {
          set { Initialize(value); }
          get { return m_parameter; }
        }

        public event System.EventHandler Modified;

        #region Initialize

        private void Initialize(RalnoZa.Parameter parameter)
        {
          if (m_parameter != null)
          {
            // Removing a delegate that was never added has no effect, so this step cannot fail
            // just because no handler was attached.
            m_parameter.Modified -= new System.EventHandler(this.HeaderObject_Modified);
          }

          m_parameter = parameter;

          #region ChildrenInit
          fs_to_a4_map_c = new  fs_to_a4_map_cClass(m_parameter.Find("fs_to_a4_map_c"));
          #endregion

          m_parameter.Modified += new System.EventHandler(this.HeaderObject_Modified);
        }


        private void HeaderObject_Modified(object sender, System.EventArgs e)
        {
          if (this.Modified != null)
          {
            this.Modified(this, new System.EventArgs());
          }
        }
        #endregion

        #region Count
        public uint fs_to_a4_map_cCount
        {
          // Count of fs_to_a4_map_c, fetched through the string indexer.
          get { return (uint)m_parameter["fs_to_a4_map_c"].Count; }
        }
        #endregion
        public class fs_to_a4_map_cClass
        {
          protected RalnoZa.Parameter m_parameter;
          public fs_to_a4_map_cClass(RalnoZa.Parameter parameter)
          {
            m_parameter = parameter;
          }

          /// <summary>
          /// Get and set work directly on the element node's Value through its integer indexer.
          /// </summary>
          public UInt32 this[int index]
          {
            set { m_parameter[index].Value = (UInt32)value;}
            get { return (UInt32)m_parameter[index].Value; }
          }
          public  RalnoZa.Parameter Parameter
          {
            get { return m_parameter; }
          }

        }

      }

      #endregion
      #region ChildClass
      /// <summary>
      /// Table wrapper for lnr_lut_y. Callers reach its values through the lnr_lut_y field's
      /// indexer and its size through lnr_lut_yCount.
      /// </summary>
      public class lnr_lut_y_tabClass {
        #region ElementList
        public lnr_lut_yClass lnr_lut_y;
        #endregion

        protected RalnoZa.Parameter m_parameter;
        public lnr_lut_y_tabClass(RalnoZa.Parameter parameter = null)
        {
          m_parameter = null;
          if (parameter != null)
          {
            this.Initialize(parameter);
          }
        }
        public RalnoZa.Parameter Parameter
        {
          set { Initialize(value); }
          get { return m_parameter; }
        }

        public event System.EventHandler Modified;

        #region Initialize

        private void Initialize(RalnoZa.Parameter parameter)
        {
          if (m_parameter != null)
          {
            m_parameter.Modified -= new System.EventHandler(this.HeaderObject_Modified);
          }

          m_parameter = parameter;

          #region ChildrenInit
          // Looks up the lnr_lut_y child under this table node.
          lnr_lut_y = new  lnr_lut_yClass(m_parameter.Find("lnr_lut_y"));
          #endregion

          m_parameter.Modified += new System.EventHandler(this.HeaderObject_Modified);
        }


        private void HeaderObject_Modified(object sender, System.EventArgs e)
        {
          if (this.Modified != null)
          {
            this.Modified(this, new System.EventArgs());
          }
        }
        #endregion

        #region Count
        public uint lnr_lut_yCount
        {
          // lnr_lut_yCount reads the same child name the field was bound to, cast to uint.
          get { return (uint)m_parameter["lnr_lut_y"].Count; }
        }
        #endregion
        public class lnr_lut_yClass
        {
          protected RalnoZa.Parameter m_parameter;
          public lnr_lut_yClass(RalnoZa.Parameter parameter)
          {
            m_parameter = parameter;
          }

          /// <summary>
          /// Unsigned indexer; writing stores the number in the element node's Value unchanged.
          /// </summary>
          public UInt32 this[int index]
          {
            set { m_parameter[index].Value = (UInt32)value;}
            get { return (UInt32)m_parameter[index].Value; }
          }
          public  RalnoZa.Parameter Parameter
          {
            get { return m_parameter; }
          }

        }

      }

      #endregion
      #region ChildClass
      /// <summary>
      /// Table wrapper for lnr_lut_c, with the same unsigned layout as lnr_lut_y_tab.
      /// </summary>
      public class lnr_lut_c_tabClass {
        #region ElementList
        public lnr_lut_cClass lnr_lut_c;
        #endregion

        protected RalnoZa.Parameter m_parameter;
        public lnr_lut_c_tabClass(RalnoZa.Parameter parameter = null)
        {
          m_parameter = null;
          if (parameter != null)
          {
            this.Initialize(parameter);
          }
        }
        public RalnoZa.Parameter Parameter
        {
          set { Initialize(value); }
          get { return m_parameter; }
        }

        public event System.EventHandler Modified;

        #region Initialize

        private void Initialize(RalnoZa.Parameter parameter)
        {
          if (m_parameter != null)
          {
            m_parameter.Modified -= new System.EventHandler(this.HeaderObject_Modified);
          }

          m_parameter = parameter;

          #region ChildrenInit
          // Binds the element wrapper to lnr_lut_c.
          lnr_lut_c = new  lnr_lut_cClass(m_parameter.Find("lnr_lut_c"));
          #endregion

          m_parameter.Modified += new System.EventHandler(this.HeaderObject_Modified);
        }


        private void HeaderObject_Modified(object sender, System.EventArgs e)
        {
          if (this.Modified != null)
          {
            this.Modified(this, new System.EventArgs());
          }
        }
        #endregion

        #region Count
        public uint lnr_lut_cCount
        {
          // Count of lnr_lut_c entries, read on every call.
          get { return (uint)m_parameter["lnr_lut_c"].Count; }
        }
        #endregion
        public class lnr_lut_cClass
        {
          protected RalnoZa.Parameter m_parameter;
          public lnr_lut_cClass(RalnoZa.Parameter parameter)
          {
            m_parameter = parameter;
          }

          /// <summary>
          /// UInt32 access by index; nothing here checks the index against the count.
          /// </summary>
          public UInt32 this[int index]
          {
            set { m_parameter[index].Value = (UInt32)value;}
            get { return (UInt32)m_parameter[index].Value; }
          }
          public  RalnoZa.Parameter Parameter
          {
            get { return m_parameter; }
          }

        }

      }

      #endregion
      #region ChildClass
      /// <summary>
      /// Table wrapper for fs_decision_params_y_c1, the first of eight decision tables (y and c,
      /// each with c1 to c4). Each of the eight has the same unsigned layout.
      /// </summary>
      public class fs_decision_params_y_c1_tabClass {
        #region ElementList
        public fs_decision_params_y_c1Class fs_decision_params_y_c1;
        #endregion

        protected RalnoZa.Parameter m_parameter;
        public fs_decision_params_y_c1_tabClass(RalnoZa.Parameter parameter = null)
        {
          m_parameter = null;
          if (parameter != null)
          {
            this.Initialize(parameter);
          }
        }
        public RalnoZa.Parameter Parameter
        {
          set { Initialize(value); }
          get { return m_parameter; }
        }

        public event System.EventHandler Modified;

        #region Initialize

        private void Initialize(RalnoZa.Parameter parameter)
        {
          if (m_parameter != null)
          {
            m_parameter.Modified -= new System.EventHandler(this.HeaderObject_Modified);
          }

          m_parameter = parameter;

          #region ChildrenInit
          // Finds the fs_decision_params_y_c1 child under this table node.
          fs_decision_params_y_c1 = new  fs_decision_params_y_c1Class(m_parameter.Find("fs_decision_params_y_c1"));
          #endregion

          m_parameter.Modified += new System.EventHandler(this.HeaderObject_Modified);
        }


        private void HeaderObject_Modified(object sender, System.EventArgs e)
        {
          if (this.Modified != null)
          {
            this.Modified(this, new System.EventArgs());
          }
        }
        #endregion

        #region Count
        public uint fs_decision_params_y_c1Count
        {
          // Element count of fs_decision_params_y_c1, cast to uint.
          get { return (uint)m_parameter["fs_decision_params_y_c1"].Count; }
        }
        #endregion
        public class fs_decision_params_y_c1Class
        {
          protected RalnoZa.Parameter m_parameter;
          public fs_decision_params_y_c1Class(RalnoZa.Parameter parameter)
          {
            m_parameter = parameter;
          }

          /// <summary>
          /// Unsigned indexer over the fs_decision_params_y_c1 entries.
          /// </summary>
          public UInt32 this[int index]
          {
            set { m_parameter[index].Value = (UInt32)value;}
            get { return (UInt32)m_parameter[index].Value; }
          }
          public  RalnoZa.Parameter Parameter
          {
            get { return m_parameter; }
          }

        }

      }

      #endregion
      #region ChildClass
      /// <summary>
      /// Table wrapper for fs_decision_params_y_c2, with the same unsigned layout as the c1 table.
      /// </summary>
      public class fs_decision_params_y_c2_tabClass {
        #region ElementList
        public fs_decision_params_y_c2Class fs_decision_params_y_c2;
        #endregion

        protected RalnoZa.Parameter m_parameter;
        public fs_decision_params_y_c2_tabClass(RalnoZa.Parameter parameter = null)
        {
          m_parameter = null;
          if (parameter != null)
          {
            this.Initialize(parameter);
          }
        }
        public RalnoZa.Parameter Parameter
        {
          set { Initialize(value); }
          get { return m_parameter; }
        }

        public event System.EventHandler Modified;

        #region Initialize

        private void Initialize(RalnoZa.Parameter parameter)
        {
          if (m_parameter != null)
          {
            // Detaches from the old table node before the field is replaced.
            m_parameter.Modified -= new System.EventHandler(this.HeaderObject_Modified);
          }

          m_parameter = parameter;

          #region ChildrenInit
          fs_decision_params_y_c2 = new  fs_decision_params_y_c2Class(m_parameter.Find("fs_decision_params_y_c2"));
          #endregion

          m_parameter.Modified += new System.EventHandler(this.HeaderObject_Modified);
        }


        private void HeaderObject_Modified(object sender, System.EventArgs e)
        {
          if (this.Modified != null)
          {
            this.Modified(this, new System.EventArgs());
          }
        }
        #endregion

        #region Count
        public uint fs_decision_params_y_c2Count
        {
          // Count of fs_decision_params_y_c2, read through the string indexer.
          get { return (uint)m_parameter["fs_decision_params_y_c2"].Count; }
        }
        #endregion
        public class fs_decision_params_y_c2Class
        {
          protected RalnoZa.Parameter m_parameter;
          public fs_decision_params_y_c2Class(RalnoZa.Parameter parameter)
          {
            m_parameter = parameter;
          }

          /// <summary>
          /// Reads and writes UInt32 values by index.
          /// </summary>
          public UInt32 this[int index]
          {
            set { m_parameter[index].Value = (UInt32)value;}
            get { return (UInt32)m_parameter[index].Value; }
          }
          public  RalnoZa.Parameter Parameter
          {
            get { return m_parameter; }
          }

        }

      }

      #endregion
      #region ChildClass
      /// <summary>
      /// Table wrapper for fs_decision_params_y_c3.
      /// </summary>
      public class fs_decision_params_y_c3_tabClass {
        #region ElementList
        public fs_decision_params_y_c3Class fs_decision_params_y_c3;
        #endregion

        protected RalnoZa.Parameter m_parameter;
        public fs_decision_params_y_c3_tabClass(RalnoZa.Parameter parameter = null)
        {
          m_parameter = null;
          if (parameter != null)
          {
            this.Initialize(parameter);
          }
        }
        public RalnoZa.Parameter Parameter
        {
          set { Initialize(value); }
          get { return m_parameter; }
        }

        public event System.EventHandler Modified;

        #region Initialize

        private void Initialize(RalnoZa.Parameter parameter)
        {
          if (m_parameter != null)
          {
            m_parameter.Modified -= new System.EventHandler(this.HeaderObject_Modified);
          }

          m_parameter = parameter;

          #region ChildrenInit
          // Binds the element wrapper to fs_decision_params_y_c3.
          fs_decision_params_y_c3 = new  fs_decision_params_y_c3Class(m_parameter.Find("fs_decision_params_y_c3"));
          #endregion

          m_parameter.Modified += new System.EventHandler(this.HeaderObject_Modified);
        }


        private void HeaderObject_Modified(object sender, System.EventArgs e)
        {
          if (this.Modified != null)
          {
            this.Modified(this, new System.EventArgs());
          }
        }
        #endregion

        #region Count
        public uint fs_decision_params_y_c3Count
        {
          // Count of fs_decision_params_y_c3, cast to uint.
          get { return (uint)m_parameter["fs_decision_params_y_c3"].Count; }
        }
        #endregion
        public class fs_decision_params_y_c3Class
        {
          protected RalnoZa.Parameter m_parameter;
          public fs_decision_params_y_c3Class(RalnoZa.Parameter parameter)
          {
            m_parameter = parameter;
          }

          /// <summary>
          /// Unsigned element access with no cache.
          /// </summary>
          public UInt32 this[int index]
          {
            set { m_parameter[index].Value = (UInt32)value;}
            get { return (UInt32)m_parameter[index].Value; }
          }
          public  RalnoZa.Parameter Parameter
          {
            get { return m_parameter; }
          }

        }

      }

      #endregion
      #region ChildClass
      /// <summary>
      /// Table wrapper for fs_decision_params_y_c4, the last of the y decision tables.
      /// </summary>
      public class fs_decision_params_y_c4_tabClass {
        #region ElementList
        public fs_decision_params_y_c4Class fs_decision_params_y_c4;
        #endregion

        protected RalnoZa.Parameter m_parameter;
        public fs_decision_params_y_c4_tabClass(RalnoZa.Parameter parameter = null)
        {
          m_parameter = null;
          if (parameter != null)
          {
            this.Initialize(parameter);
          }
        }
        public RalnoZa.Parameter Parameter
        {
          set { Initialize(value); }
          get { return m_parameter; }
        }

        public event System.EventHandler Modified;

        #region Initialize

        private void Initialize(RalnoZa.Parameter parameter)
        {
          if (m_parameter != null)
          {
            m_parameter.Modified -= new System.EventHandler(this.HeaderObject_Modified);
          }

          m_parameter = parameter;

          #region ChildrenInit
          fs_decision_params_y_c4 = new  fs_decision_params_y_c4Class(m_parameter.Find("fs_decision_params_y_c4"));
          #endregion

          // Subscribes to the table node once its element wrapper is in place.
          m_parameter.Modified += new System.EventHandler(this.HeaderObject_Modified);
        }


        private void HeaderObject_Modified(object sender, System.EventArgs e)
        {
          if (this.Modified != null)
          {
            this.Modified(this, new System.EventArgs());
          }
        }
        #endregion

        #region Count
        public uint fs_decision_params_y_c4Count
        {
          // Count of fs_decision_params_y_c4, read on demand.
          get { return (uint)m_parameter["fs_decision_params_y_c4"].Count; }
        }
        #endregion
        public class fs_decision_params_y_c4Class
        {
          protected RalnoZa.Parameter m_parameter;
          public fs_decision_params_y_c4Class(RalnoZa.Parameter parameter)
          {
            m_parameter = parameter;
          }

          /// <summary>
          /// UInt32 indexer over the fs_decision_params_y_c4 node.
          /// </summary>
          public UInt32 this[int index]
          {
            set { m_parameter[index].Value = (UInt32)value;}
            get { return (UInt32)m_parameter[index].Value; }
          }
          public  RalnoZa.Parameter Parameter
          {
            get { return m_parameter; }
          }

        }

      }

      #endregion
      #region ChildClass
      /// <summary>
      /// Table wrapper for fs_decision_params_c_c1, the first of the c decision tables.
      /// </summary>
      public class fs_decision_params_c_c1_tabClass {
        #region ElementList
        public fs_decision_params_c_c1Class fs_decision_params_c_c1;
        #endregion

        protected RalnoZa.Parameter m_parameter;
        public fs_decision_params_c_c1_tabClass(RalnoZa.Parameter parameter = null)
        {
          m_parameter = null;
          if (parameter != null)
          {
            this.Initialize(parameter);
          }
        }
        public RalnoZa.Parameter Parameter
        {
          set { Initialize(value); }
          get { return m_parameter; }
        }

        public event System.EventHandler Modified;

        #region Initialize

        private void Initialize(RalnoZa.Parameter parameter)
        {
          if (m_parameter != null)
          {
            m_parameter.Modified -= new System.EventHandler(this.HeaderObject_Modified);
          }

          m_parameter = parameter;

          #region ChildrenInit
          // Finds fs_decision_params_c_c1 under this table node.
          fs_decision_params_c_c1 = new  fs_decision_params_c_c1Class(m_parameter.Find("fs_decision_params_c_c1"));
          #endregion

          m_parameter.Modified += new System.EventHandler(this.HeaderObject_Modified);
        }


        private void HeaderObject_Modified(object sender, System.EventArgs e)
        {
          if (this.Modified != null)
          {
            this.Modified(this, new System.EventArgs());
          }
        }
        #endregion

        #region Count
        public uint fs_decision_params_c_c1Count
        {
          // Count of fs_decision_params_c_c1, cast to uint.
          get { return (uint)m_parameter["fs_decision_params_c_c1"].Count; }
        }
        #endregion
        public class fs_decision_params_c_c1Class
        {
          protected RalnoZa.Parameter m_parameter;
          public fs_decision_params_c_c1Class(RalnoZa.Parameter parameter)
          {
            m_parameter = parameter;
          }

          /// <summary>
          /// Unsigned indexed access to the c_c1 entries.
          /// </summary>
          public UInt32 this[int index]
          {
            set { m_parameter[index].Value = (UInt32)value;}
            get { return (UInt32)m_parameter[index].Value; }
          }
          public  RalnoZa.Parameter Parameter
          {
            get { return m_parameter; }
          }

        }

      }

      #endregion
      #region ChildClass
      /// <summary>
      /// Table wrapper for fs_decision_params_c_c2.
      /// </summary>
      public class fs_decision_params_c_c2_tabClass {
        #region ElementList
        public fs_decision_params_c_c2Class fs_decision_params_c_c2;
        #endregion

        protected RalnoZa.Parameter m_parameter;
        public fs_decision_params_c_c2_tabClass(RalnoZa.Parameter parameter = null)
        {
          m_parameter = null;
          if (parameter != null)
          {
            this.Initialize(parameter);
          }
        }
        public RalnoZa.Parameter Parameter
        {
          set { Initialize(value); }
          get { return m_parameter; }
        }

        public event System.EventHandler Modified;

        #region Initialize

        private void Initialize(RalnoZa.Parameter parameter)
        {
          if (m_parameter != null)
          {
            m_parameter.Modified -= new System.EventHandler(this.HeaderObject_Modified);
          }

          m_parameter = parameter;

          #region ChildrenInit
          // Binds the element wrapper to fs_decision_params_c_c2.
          fs_decision_params_c_c2 = new  fs_decision_params_c_c2Class(m_parameter.Find("fs_decision_params_c_c2"));
          #endregion

          m_parameter.Modified += new System.EventHandler(this.HeaderObject_Modified);
        }


        private void HeaderObject_Modified(object sender, System.EventArgs e)
        {
          if (this.Modified != null)
          {
            this.Modified(this, new System.EventArgs());
          }
        }
        #endregion

        #region Count
        public uint fs_decision_params_c_c2Count
        {
          // Count of fs_decision_params_c_c2, read through the string indexer.
          get { return (uint)m_parameter["fs_decision_params_c_c2"].Count; }
        }
        #endregion
        public class fs_decision_params_c_c2Class
        {
          protected RalnoZa.Parameter m_parameter;
          public fs_decision_params_c_c2Class(RalnoZa.Parameter parameter)
          {
            m_parameter = parameter;
          }

          /// <summary>
          /// UInt32 get and set by index.
          /// </summary>
          public UInt32 this[int index]
          {
            set { m_parameter[index].Value = (UInt32)value;}
            get { return (UInt32)m_parameter[index].Value; }
          }
          public  RalnoZa.Parameter Parameter
          {
            get { return m_parameter; }
          }

        }

      }

      #endregion
      #region ChildClass
      /// <summary>
      /// Table wrapper for fs_decision_params_c_c3.
      /// </summary>
      public class fs_decision_params_c_c3_tabClass {
        #region ElementList
        public fs_decision_params_c_c3Class fs_decision_params_c_c3;
        #endregion

        protected RalnoZa.Parameter m_parameter;
        public fs_decision_params_c_c3_tabClass(RalnoZa.Parameter parameter = null)
        {
          m_parameter = null;
          if (parameter != null)
          {
            this.Initialize(parameter);
          }
        }
        public RalnoZa.Parameter Parameter
        {
          set { Initialize(value); }
          get { return m_parameter; }
        }

        public event System.EventHandler Modified;

        #region Initialize

        private void Initialize(RalnoZa.Parameter parameter)
        {
          if (m_parameter != null)
          {
            m_parameter.Modified -= new System.EventHandler(this.HeaderObject_Modified);
          }

          m_parameter = parameter;

          #region ChildrenInit
          // Finds fs_decision_params_c_c3 on every rebind.
          fs_decision_params_c_c3 = new  fs_decision_params_c_c3Class(m_parameter.Find("fs_decision_params_c_c3"));
          #endregion

          m_parameter.Modified += new System.EventHandler(this.HeaderObject_Modified);
        }


        private void HeaderObject_Modified(object sender, System.EventArgs e)
        {
          if (this.Modified != null)
          {
            this.Modified(this, new System.EventArgs());
          }
        }
        #endregion

        #region Count
        public uint fs_decision_params_c_c3Count
        {
          // Count of fs_decision_params_c_c3, cast to uint.
          get { return (uint)m_parameter["fs_decision_params_c_c3"].Count; }
        }
        #endregion
        public class fs_decision_params_c_c3Class
        {
          protected RalnoZa.Parameter m_parameter;
          public fs_decision_params_c_c3Class(RalnoZa.Parameter parameter)
          {
            m_parameter = parameter;
          }

          /// <summary>
          /// Unsigned element access over c_c3.
          /// </summary>
          public UInt32 this[int index]
          {
            set { m_parameter[index].Value = (UInt32)value;}
            get { return (UInt32)m_parameter[index].Value; }
          }
          public  RalnoZa.Parameter Parameter
          {
            get { return m_parameter; }
          }

        }

      }

      #endregion
      #region ChildClass
      /// <summary>
      /// Table wrapper for fs_decision_params_c_c4, the last of the twenty table wrappers the root
      /// builds.
      /// </summary>
      public class fs_decision_params_c_c4_tabClass {
        #region ElementList
        public fs_decision_params_c_c4Class fs_decision_params_c_c4;
        #endregion

        protected RalnoZa.Parameter m_parameter;
        public fs_decision_params_c_c4_tabClass(RalnoZa.Parameter parameter = null)
        {
          m_parameter = null;
          if (parameter != null)
          {
            this.Initialize(parameter);
          }
        }
        public RalnoZa.Parameter Parameter
        {
          set { Initialize(value); }
          get { return m_parameter; }
        }

        public event System.EventHandler Modified;

        #region Initialize

        private void Initialize(RalnoZa.Parameter parameter)
        {
          if (m_parameter != null)
          {
            m_parameter.Modified -= new System.EventHandler(this.HeaderObject_Modified);
          }

          m_parameter = parameter;

          #region ChildrenInit
          // Binds the element wrapper to fs_decision_params_c_c4.
          fs_decision_params_c_c4 = new  fs_decision_params_c_c4Class(m_parameter.Find("fs_decision_params_c_c4"));
          #endregion

          m_parameter.Modified += new System.EventHandler(this.HeaderObject_Modified);
        }


        private void HeaderObject_Modified(object sender, System.EventArgs e)
        {
          if (this.Modified != null)
          {
            this.Modified(this, new System.EventArgs());
          }
        }
        #endregion

        #region Count
        public uint fs_decision_params_c_c4Count
        {
          // Count of fs_decision_params_c_c4, read fresh on each call.
          get { return (uint)m_parameter["fs_decision_params_c_c4"].Count; }
        }
        #endregion
        public class fs_decision_params_c_c4Class
        {
          protected RalnoZa.Parameter m_parameter;
          public fs_decision_params_c_c4Class(RalnoZa.Parameter parameter)
          {
            m_parameter = parameter;
          }

          /// <summary>
          /// UInt32 indexer over the c_c4 entries.
          /// </summary>
          public UInt32 this[int index]
          {
            set { m_parameter[index].Value = (UInt32)value;}
            get { return (UInt32)m_parameter[index].Value; }
          }
          public  RalnoZa.Parameter Parameter
          {
            get { return m_parameter; }
          }

        }

      }

      #endregion
    #endregion

    #region Properties
    #region ElementAccess
      /// <summary>
      /// Each scalar comes as a pair: an XParameter property that looks up the child node by name
      /// on every read, and a typed X property that reads or writes that node's Value through it.
      /// Nothing is cached, so after a rebind these pairs follow the new node at once, unlike the
      /// table fields, which only change when Initialize rebuilds them.
      /// </summary>
      public RalnoZa.Parameter enParameter
      {
        get
        {
          return m_parameter[("en")];
        }
      }

      /// <summary>
      /// Setting en does two things: it looks up the child named en, then assigns its Value.
      /// Reading repeats the lookup and casts the Value to UInt32.
      /// </summary>
      public UInt32 en
      {
        set { enParameter.Value = (UInt32)value; }
        get { return (UInt32)enParameter.Value; }
      }

      /// <summary>
      /// Top and bottom limits exist for each of y, cb and cr. Each limit is written on its own,
      /// with no check against its counterpart.
      /// </summary>
      public RalnoZa.Parameter noise_params_y_top_limParameter
      {
        get
        {
          return m_parameter[("noise_params_y_top_lim")];
        }
      }

      public UInt32 noise_params_y_top_lim
      {
        set { noise_params_y_top_limParameter.Value = (UInt32)value; }
        get { return (UInt32)noise_params_y_top_limParameter.Value; }
      }

      public RalnoZa.Parameter noise_params_y_bot_limParameter
      {
        get
        {
          return m_parameter[("noise_params_y_bot_lim")];
        }
      }

      public UInt32 noise_params_y_bot_lim
      {
        set { noise_params_y_bot_limParameter.Value = (UInt32)value; }
        get { return (UInt32)noise_params_y_bot_limParameter.Value; }
      }

      public RalnoZa.Parameter noise_params_cb_top_limParameter
      {
        get
        {
          return m_parameter[("noise_params_cb_top_lim")];
        }
      }

      public UInt32 noise_params_cb_top_lim
      {
        set { noise_params_cb_top_limParameter.Value = (UInt32)value; }
        get { return (UInt32)noise_params_cb_top_limParameter.Value; }
      }

      public RalnoZa.Parameter noise_params_cb_bot_limParameter
      {
        get
        {
          return m_parameter[("noise_params_cb_bot_lim")];
        }
      }

      public UInt32 noise_params_cb_bot_lim
      {
        set { noise_params_cb_bot_limParameter.Value = (UInt32)value; }
        get { return (UInt32)noise_params_cb_bot_limParameter.Value; }
      }

      public RalnoZa.Parameter noise_params_cr_top_limParameter
      {
        get
        {
          return m_parameter[("noise_params_cr_top_lim")];
        }
      }

      public UInt32 noise_params_cr_top_lim
      {
        set { noise_params_cr_top_limParameter.Value = (UInt32)value; }
        get { return (UInt32)noise_params_cr_top_limParameter.Value; }
      }

      public RalnoZa.Parameter noise_params_cr_bot_limParameter
      {
        get
        {
          return m_parameter[("noise_params_cr_bot_lim")];
        }
      }

      public UInt32 noise_params_cr_bot_lim
      {
        set { noise_params_cr_bot_limParameter.Value = (UInt32)value; }
        get { return (UInt32)noise_params_cr_bot_limParameter.Value; }
      }

      /// <summary>
      /// The max, min and slope values for y and for c are stored as six separate unsigned entries;
      /// this class checks no relation between max and min.
      /// </summary>
      public RalnoZa.Parameter a2_max_yParameter
      {
        get
        {
          return m_parameter[("a2_max_y")];
        }
      }

      public UInt32 a2_max_y
      {
        set { a2_max_yParameter.Value = (UInt32)value; }
        get { return (UInt32)a2_max_yParameter.Value; }
      }

      public RalnoZa.Parameter a2_min_yParameter
      {
        get
        {
          return m_parameter[("a2_min_y")];
        }
      }

      public UInt32 a2_min_y
      {
        set { a2_min_yParameter.Value = (UInt32)value; }
        get { return (UInt32)a2_min_yParameter.Value; }
      }

      public RalnoZa.Parameter a2_slope_yParameter
      {
        get
        {
          return m_parameter[("a2_slope_y")];
        }
      }

      public UInt32 a2_slope_y
      {
        set { a2_slope_yParameter.Value = (UInt32)value; }
        get { return (UInt32)a2_slope_yParameter.Value; }
      }

      public RalnoZa.Parameter a2_max_cParameter
      {
        get
        {
          return m_parameter[("a2_max_c")];
        }
      }

      public UInt32 a2_max_c
      {
        set { a2_max_cParameter.Value = (UInt32)value; }
        get { return (UInt32)a2_max_cParameter.Value; }
      }

      public RalnoZa.Parameter a2_min_cParameter
      {
        get
        {
          return m_parameter[("a2_min_c")];
        }
      }

      public UInt32 a2_min_c
      {
        set { a2_min_cParameter.Value = (UInt32)value; }
        get { return (UInt32)a2_min_cParameter.Value; }
      }

      public RalnoZa.Parameter a2_slope_cParameter
      {
        get
        {
          return m_parameter[("a2_slope_c")];
        }
      }

      public UInt32 a2_slope_c
      {
        set { a2_slope_cParameter.Value = (UInt32)value; }
        get { return (UInt32)a2_slope_cParameter.Value; }
      }

      /// <summary>
      /// Stored as UInt32 like every scalar here; this class does not limit it to 0 or 1.
      /// </summary>
      public RalnoZa.Parameter is_same_blending_for_all_frequenciesParameter
      {
        get
        {
          return m_parameter[("is_same_blending_for_all_frequencies")];
        }
      }

      public UInt32 is_same_blending_for_all_frequencies
      {
        set { is_same_blending_for_all_frequenciesParameter.Value = (UInt32)value; }
        get { return (UInt32)is_same_blending_for_all_frequenciesParameter.Value; }
      }

      /// <summary>
      /// dither_y, dither_cb and dither_cr are three independent entries; setting one leaves the
      /// other two untouched.
      /// </summary>
      public RalnoZa.Parameter dither_yParameter
      {
        get
        {
          return m_parameter[("dither_y")];
        }
      }

      public UInt32 dither_y
      {
        set { dither_yParameter.Value = (UInt32)value; }
        get { return (UInt32)dither_yParameter.Value; }
      }

      public RalnoZa.Parameter dither_cbParameter
      {
        get
        {
          return m_parameter[("dither_cb")];
        }
      }

      public UInt32 dither_cb
      {
        set { dither_cbParameter.Value = (UInt32)value; }
        get { return (UInt32)dither_cbParameter.Value; }
      }

      public RalnoZa.Parameter dither_crParameter
      {
        get
        {
          return m_parameter[("dither_cr")];
        }
      }

      public UInt32 dither_cr
      {
        set { dither_crParameter.Value = (UInt32)value; }
        get { return (UInt32)dither_crParameter.Value; }
      }

      /// <summary>
      /// The two center coordinates and the bounding width and height are four independent entries,
      /// and each getter looks up its own child by name.
      /// </summary>
      public RalnoZa.Parameter lnr_opt_center_xParameter
      {
        get
        {
          return m_parameter[("lnr_opt_center_x")];
        }
      }

      public UInt32 lnr_opt_center_x
      {
        set { lnr_opt_center_xParameter.Value = (UInt32)value; }
        get { return (UInt32)lnr_opt_center_xParameter.Value; }
      }

      public RalnoZa.Parameter lnr_opt_center_yParameter
      {
        get
        {
          return m_parameter[("lnr_opt_center_y")];
        }
      }

      public UInt32 lnr_opt_center_y
      {
        set { lnr_opt_center_yParameter.Value = (UInt32)value; }
        get { return (UInt32)lnr_opt_center_yParameter.Value; }
      }

      public RalnoZa.Parameter lnr_ellipses_bounding_rect_wParameter
      {
        get
        {
          return m_parameter[("lnr_ellipses_bounding_rect_w")];
        }
      }

      public UInt32 lnr_ellipses_bounding_rect_w
      {
        set { lnr_ellipses_bounding_rect_wParameter.Value = (UInt32)value; }
        get { return (UInt32)lnr_ellipses_bounding_rect_wParameter.Value; }
      }

      public RalnoZa.Parameter lnr_ellipses_bounding_rect_hParameter
      {
        get
        {
          return m_parameter[("lnr_ellipses_bounding_rect_h")];
        }
      }

      public UInt32 lnr_ellipses_bounding_rect_h
      {
        set { lnr_ellipses_bounding_rect_hParameter.Value = (UInt32)value; }
        get { return (UInt32)lnr_ellipses_bounding_rect_hParameter.Value; }
      }

      /// <summary>
      /// The oof decision values are single scalars here, while the decision values with the same
      /// c1 to c4 suffixes but no oof live in the table wrappers above.
      /// </summary>
      public RalnoZa.Parameter fs_decision_params_oof_y_c1Parameter
      {
        get
        {
          return m_parameter[("fs_decision_params_oof_y_c1")];
        }
      }

      public UInt32 fs_decision_params_oof_y_c1
      {
        set { fs_decision_params_oof_y_c1Parameter.Value = (UInt32)value; }
        get { return (UInt32)fs_decision_params_oof_y_c1Parameter.Value; }
      }

      public RalnoZa.Parameter fs_decision_params_oof_y_c2Parameter
      {
        get
        {
          return m_parameter[("fs_decision_params_oof_y_c2")];
        }
      }

      public UInt32 fs_decision_params_oof_y_c2
      {
        set { fs_decision_params_oof_y_c2Parameter.Value = (UInt32)value; }
        get { return (UInt32)fs_decision_params_oof_y_c2Parameter.Value; }
      }

      public RalnoZa.Parameter fs_decision_params_oof_y_c3Parameter
      {
        get
        {
          return m_parameter[("fs_decision_params_oof_y_c3")];
        }
      }

      public UInt32 fs_decision_params_oof_y_c3
      {
        set { fs_decision_params_oof_y_c3Parameter.Value = (UInt32)value; }
        get { return (UInt32)fs_decision_params_oof_y_c3Parameter.Value; }
      }

      public RalnoZa.Parameter fs_decision_params_oof_y_c4Parameter
      {
        get
        {
          return m_parameter[("fs_decision_params_oof_y_c4")];
        }
      }

      public UInt32 fs_decision_params_oof_y_c4
      {
        set { fs_decision_params_oof_y_c4Parameter.Value = (UInt32)value; }
        get { return (UInt32)fs_decision_params_oof_y_c4Parameter.Value; }
      }

      public RalnoZa.Parameter fs_decision_params_oof_c_c1Parameter
      {
        get
        {
          return m_parameter[("fs_decision_params_oof_c_c1")];
        }
      }

      public UInt32 fs_decision_params_oof_c_c1
      {
        set { fs_decision_params_oof_c_c1Parameter.Value = (UInt32)value; }
        get { return (UInt32)fs_decision_params_oof_c_c1Parameter.Value; }
      }

      public RalnoZa.Parameter fs_decision_params_oof_c_c2Parameter
      {
        get
        {
          return m_parameter[("fs_decision_params_oof_c_c2")];
        }
      }

      public UInt32 fs_decision_params_oof_c_c2
      {
        set { fs_decision_params_oof_c_c2Parameter.Value = (UInt32)value; }
        get { return (UInt32)fs_decision_params_oof_c_c2Parameter.Value; }
      }

      public RalnoZa.Parameter fs_decision_params_oof_c_c3Parameter
      {
        get
        {
          return m_parameter[("fs_decision_params_oof_c_c3")];
        }
      }

      public UInt32 fs_decision_params_oof_c_c3
      {
        set { fs_decision_params_oof_c_c3Parameter.Value = (UInt32)value; }
        get { return (UInt32)fs_decision_params_oof_c_c3Parameter.Value; }
      }

      public RalnoZa.Parameter fs_decision_params_oof_c_c4Parameter
      {
        get
        {
          return m_parameter[("fs_decision_params_oof_c_c4")];
        }
      }

      public UInt32 fs_decision_params_oof_c_c4
      {
        set { fs_decision_params_oof_c_c4Parameter.Value = (UInt32)value; }
        get { return (UInt32)fs_decision_params_oof_c_c4Parameter.Value; }
      }

      /// <summary>
      /// apply_fs_rank_filter and apply_fs_lpf are read and written like every other unsigned
      /// scalar; any UInt32 value is passed through.
      /// </summary>
      public RalnoZa.Parameter apply_fs_rank_filterParameter
      {
        get
        {
          return m_parameter[("apply_fs_rank_filter")];
        }
      }

      public UInt32 apply_fs_rank_filter
      {
        set { apply_fs_rank_filterParameter.Value = (UInt32)value; }
        get { return (UInt32)apply_fs_rank_filterParameter.Value; }
      }

      public RalnoZa.Parameter apply_fs_lpfParameter
      {
        get
        {
          return m_parameter[("apply_fs_lpf")];
        }
      }

      public UInt32 apply_fs_lpf
      {
        set { apply_fs_lpfParameter.Value = (UInt32)value; }
        get { return (UInt32)apply_fs_lpfParameter.Value; }
      }

      /// <summary>
      /// The y and c calc modes are separate entries; the property passes the number through
      /// without checking it against any list of modes.
      /// </summary>
      public RalnoZa.Parameter sad_y_calc_modeParameter
      {
        get
        {
          return m_parameter[("sad_y_calc_mode")];
        }
      }

      public UInt32 sad_y_calc_mode
      {
        set { sad_y_calc_modeParameter.Value = (UInt32)value; }
        get { return (UInt32)sad_y_calc_modeParameter.Value; }
      }

      public RalnoZa.Parameter sad_c_calc_modeParameter
      {
        get
        {
          return m_parameter[("sad_c_calc_mode")];
        }
      }

      public UInt32 sad_c_calc_mode
      {
        set { sad_c_calc_modeParameter.Value = (UInt32)value; }
        get { return (UInt32)sad_c_calc_modeParameter.Value; }
      }

      /// <summary>
      /// use_indications and the entry that follows are independent scalars; writing one does not
      /// change the other.
      /// </summary>
      public RalnoZa.Parameter use_indicationsParameter
      {
        get
        {
          return m_parameter[("use_indications")];
        }
      }

      public UInt32 use_indications
      {
        set { use_indicationsParameter.Value = (UInt32)value; }
        get { return (UInt32)use_indicationsParameter.Value; }
      }

      public RalnoZa.Parameter indications_affect_fs_decision_also_directlyParameter
      {
        get
        {
          return m_parameter[("indications_affect_fs_decision_also_directly")];
        }
      }

      public UInt32 indications_affect_fs_decision_also_directly
      {
        set { indications_affect_fs_decision_also_directlyParameter.Value = (UInt32)value; }
        get { return (UInt32)indications_affect_fs_decision_also_directlyParameter.Value; }
      }

      /// <summary>
      /// The erode and dilate sizes are set separately; neither setter checks the other size.
      /// </summary>
      public RalnoZa.Parameter morph_erode_sizeParameter
      {
        get
        {
          return m_parameter[("morph_erode_size")];
        }
      }

      public UInt32 morph_erode_size
      {
        set { morph_erode_sizeParameter.Value = (UInt32)value; }
        get { return (UInt32)morph_erode_sizeParameter.Value; }
      }

      public RalnoZa.Parameter morph_dilate_sizeParameter
      {
        get
        {
          return m_parameter[("morph_dilate_size")];
        }
      }

      public UInt32 morph_dilate_size
      {
        set { morph_dilate_sizeParameter.Value = (UInt32)value; }
        get { return (UInt32)morph_dilate_sizeParameter.Value; }
      }

      /// <summary>
      /// tr_enable and the tr_ block count, threshold, dead zone and count percentage values are
      /// separate entries; writing one does not touch the others.
      /// </summary>
      public RalnoZa.Parameter tr_enableParameter
      {
        get
        {
          return m_parameter[("tr_enable")];
        }
      }

      public UInt32 tr_enable
      {
        set { tr_enableParameter.Value = (UInt32)value; }
        get { return (UInt32)tr_enableParameter.Value; }
      }

      public RalnoZa.Parameter tr_block_num_xParameter
      {
        get
        {
          return m_parameter[("tr_block_num_x")];
        }
      }

      public UInt32 tr_block_num_x
      {
        set { tr_block_num_xParameter.Value = (UInt32)value; }
        get { return (UInt32)tr_block_num_xParameter.Value; }
      }

      public RalnoZa.Parameter tr_block_num_yParameter
      {
        get
        {
          return m_parameter[("tr_block_num_y")];
        }
      }

      public UInt32 tr_block_num_y
      {
        set { tr_block_num_yParameter.Value = (UInt32)value; }
        get { return (UInt32)tr_block_num_yParameter.Value; }
      }

      public RalnoZa.Parameter tr_fs_thresholdParameter
      {
        get
        {
          return m_parameter[("tr_fs_threshold")];
        }
      }

      public UInt32 tr_fs_threshold
      {
        set { tr_fs_thresholdParameter.Value = (UInt32)value; }
        get { return (UInt32)tr_fs_thresholdParameter.Value; }
      }

      public RalnoZa.Parameter tr_dead_zoneParameter
      {
        get
        {
          return m_parameter[("tr_dead_zone")];
        }
      }

      public UInt32 tr_dead_zone
      {
        set { tr_dead_zoneParameter.Value = (UInt32)value; }
        get { return (UInt32)tr_dead_zoneParameter.Value; }
      }

      /// <summary>
      /// Stored as an unconstrained UInt32; this class enforces no 0 to 100 range.
      /// </summary>
      public RalnoZa.Parameter tr_count_percentage_thresholdParameter
      {
        get
        {
          return m_parameter[("tr_count_percentage_threshold")];
        }
      }

      public UInt32 tr_count_percentage_threshold
      {
        set { tr_count_percentage_thresholdParameter.Value = (UInt32)value; }
        get { return (UInt32)tr_count_percentage_thresholdParameter.Value; }
      }

      /// <summary>
      /// Another plain pass-through scalar, read and written as UInt32 through its own child
      /// lookup.
      /// </summary>
      public RalnoZa.Parameter out_of_frame_pixels_confidenceParameter
      {
        get
        {
          return m_parameter[("out_of_frame_pixels_confidence")];
        }
      }

      public UInt32 out_of_frame_pixels_confidence
      {
        set { out_of_frame_pixels_confidenceParameter.Value = (UInt32)value; }
        get { return (UInt32)out_of_frame_pixels_confidenceParameter.Value; }
      }

      public RalnoZa.Parameter is_dci_modeParameter
      {
        get
        {
          return m_parameter[("is_dci_mode")];
        }
      }

      public UInt32 is_dci_mode
      {
        set { is_dci_modeParameter.Value = (UInt32)value; }
        get { return (UInt32)is_dci_modeParameter.Value; }
      }

      /// <summary>
      /// The a3 scale and offset values come in t1 and t2 pairs for y and for c, eight entries in
      /// all, each with its own lookup.
      /// </summary>
      public RalnoZa.Parameter a3_t1_scale_yParameter
      {
        get
        {
          return m_parameter[("a3_t1_scale_y")];
        }
      }

      public UInt32 a3_t1_scale_y
      {
        set { a3_t1_scale_yParameter.Value = (UInt32)value; }
        get { return (UInt32)a3_t1_scale_yParameter.Value; }
      }

      public RalnoZa.Parameter a3_t1_offs_yParameter
      {
        get
        {
          return m_parameter[("a3_t1_offs_y")];
        }
      }

      public UInt32 a3_t1_offs_y
      {
        set { a3_t1_offs_yParameter.Value = (UInt32)value; }
        get { return (UInt32)a3_t1_offs_yParameter.Value; }
      }

      public RalnoZa.Parameter a3_t2_scale_yParameter
      {
        get
        {
          return m_parameter[("a3_t2_scale_y")];
        }
      }

      public UInt32 a3_t2_scale_y
      {
        set { a3_t2_scale_yParameter.Value = (UInt32)value; }
        get { return (UInt32)a3_t2_scale_yParameter.Value; }
      }

      public RalnoZa.Parameter a3_t2_offs_yParameter
      {
        get
        {
          return m_parameter[("a3_t2_offs_y")];
        }
      }

      public UInt32 a3_t2_offs_y
      {
        set { a3_t2_offs_yParameter.Value = (UInt32)value; }
        get { return (UInt32)a3_t2_offs_yParameter.Value; }
      }

      public RalnoZa.Parameter a3_t1_scale_cParameter
      {
        get
        {
          return m_parameter[("a3_t1_scale_c")];
        }
      }

      public UInt32 a3_t1_scale_c
      {
        set { a3_t1_scale_cParameter.Value = (UInt32)value; }
        get { return (UInt32)a3_t1_scale_cParameter.Value; }
      }

      public RalnoZa.Parameter a3_t1_offs_cParameter
      {
        get
        {
          return m_parameter[("a3_t1_offs_c")];
        }
      }

      public UInt32 a3_t1_offs_c
      {
        set { a3_t1_offs_cParameter.Value = (UInt32)value; }
        get { return (UInt32)a3_t1_offs_cParameter.Value; }
      }

      public RalnoZa.Parameter a3_t2_scale_cParameter
      {
        get
        {
          return m_parameter[("a3_t2_scale_c")];
        }
      }

      public UInt32 a3_t2_scale_c
      {
        set { a3_t2_scale_cParameter.Value = (UInt32)value; }
        get { return (UInt32)a3_t2_scale_cParameter.Value; }
      }

      public RalnoZa.Parameter a3_t2_offs_cParameter
      {
        get
        {
          return m_parameter[("a3_t2_offs_c")];
        }
      }

      public UInt32 a3_t2_offs_c
      {
        set { a3_t2_offs_cParameter.Value = (UInt32)value; }
        get { return (UInt32)a3_t2_offs_cParameter.Value; }
      }

      /// <summary>
      /// Constant blending factors for y and c are two separate unsigned entries.
      /// </summary>
      public RalnoZa.Parameter constant_blending_factor_yParameter
      {
        get
        {
          return m_parameter[("constant_blending_factor_y")];
        }
      }

      public UInt32 constant_blending_factor_y
      {
        set { constant_blending_factor_yParameter.Value = (UInt32)value; }
        get { return (UInt32)constant_blending_factor_yParameter.Value; }
      }

      public RalnoZa.Parameter constant_blending_factor_cParameter
      {
        get
        {
          return m_parameter[("constant_blending_factor_c")];
        }
      }

      public UInt32 constant_blending_factor_c
      {
        set { constant_blending_factor_cParameter.Value = (UInt32)value; }
        get { return (UInt32)constant_blending_factor_cParameter.Value; }
      }

      /// <summary>
      /// Like the other percentage entries, this is an unconstrained UInt32 here.
      /// </summary>
      public RalnoZa.Parameter video_first_frame_spatial_nr_percentageParameter
      {
        get
        {
          return m_parameter[("video_first_frame_spatial_nr_percentage")];
        }
      }

      public UInt32 video_first_frame_spatial_nr_percentage
      {
        set { video_first_frame_spatial_nr_percentageParameter.Value = (UInt32)value; }
        get { return (UInt32)video_first_frame_spatial_nr_percentageParameter.Value; }
      }

      /// <summary>
      /// Read and written as an unsigned number; the property itself applies no unit or range.
      /// </summary>
      public RalnoZa.Parameter scene_cut_recovery_timeParameter
      {
        get
        {
          return m_parameter[("scene_cut_recovery_time")];
        }
      }

      public UInt32 scene_cut_recovery_time
      {
        set { scene_cut_recovery_timeParameter.Value = (UInt32)value; }
        get { return (UInt32)scene_cut_recovery_timeParameter.Value; }
      }

      /// <summary>
      /// Four minimum-strength entries, for luma and chroma at high and low frequency, each stored
      /// as its own UInt32.
      /// </summary>
      public RalnoZa.Parameter anr_final_blender_luma_min_strength_high_freqParameter
      {
        get
        {
          return m_parameter[("anr_final_blender_luma_min_strength_high_freq")];
        }
      }

      public UInt32 anr_final_blender_luma_min_strength_high_freq
      {
        set { anr_final_blender_luma_min_strength_high_freqParameter.Value = (UInt32)value; }
        get { return (UInt32)anr_final_blender_luma_min_strength_high_freqParameter.Value; }
      }

      public RalnoZa.Parameter anr_final_blender_luma_min_strength_low_freqParameter
      {
        get
        {
          return m_parameter[("anr_final_blender_luma_min_strength_low_freq")];
        }
      }

      public UInt32 anr_final_blender_luma_min_strength_low_freq
      {
        set { anr_final_blender_luma_min_strength_low_freqParameter.Value = (UInt32)value; }
        get { return (UInt32)anr_final_blender_luma_min_strength_low_freqParameter.Value; }
      }

      public RalnoZa.Parameter anr_final_blender_chroma_min_strength_high_freqParameter
      {
        get
        {
          return m_parameter[("anr_final_blender_chroma_min_strength_high_freq")];
        }
      }

      public UInt32 anr_final_blender_chroma_min_strength_high_freq
      {
        set { anr_final_blender_chroma_min_strength_high_freqParameter.Value = (UInt32)value; }
        get { return (UInt32)anr_final_blender_chroma_min_strength_high_freqParameter.Value; }
      }

      public RalnoZa.Parameter anr_final_blender_chroma_min_strength_low_freqParameter
      {
        get
        {
          return m_parameter[("anr_final_blender_chroma_min_strength_low_freq")];
        }
      }

      public UInt32 anr_final_blender_chroma_min_strength_low_freq
      {
        set { anr_final_blender_chroma_min_strength_low_freqParameter.Value = (UInt32)value; }
        get { return (UInt32)anr_final_blender_chroma_min_strength_low_freqParameter.Value; }
      }

      /// <summary>
      /// The low and high thresholds for y and c are written one by one; nothing here checks that a
      /// low value stays below its high value.
      /// </summary>
      public RalnoZa.Parameter anr_final_blender_strength_decision_ythr_lowParameter
      {
        get
        {
          return m_parameter[("anr_final_blender_strength_decision_ythr_low")];
        }
      }

      public UInt32 anr_final_blender_strength_decision_ythr_low
      {
        set { anr_final_blender_strength_decision_ythr_lowParameter.Value = (UInt32)value; }
        get { return (UInt32)anr_final_blender_strength_decision_ythr_lowParameter.Value; }
      }

      public RalnoZa.Parameter anr_final_blender_strength_decision_ythr_highParameter
      {
        get
        {
          return m_parameter[("anr_final_blender_strength_decision_ythr_high")];
        }
      }

      public UInt32 anr_final_blender_strength_decision_ythr_high
      {
        set { anr_final_blender_strength_decision_ythr_highParameter.Value = (UInt32)value; }
        get { return (UInt32)anr_final_blender_strength_decision_ythr_highParameter.Value; }
      }

      public RalnoZa.Parameter anr_final_blender_strength_decision_cthr_lowParameter
      {
        get
        {
          return m_parameter[("anr_final_blender_strength_decision_cthr_low")];
        }
      }

      public UInt32 anr_final_blender_strength_decision_cthr_low
      {
        set { anr_final_blender_strength_decision_cthr_lowParameter.Value = (UInt32)value; }
        get { return (UInt32)anr_final_blender_strength_decision_cthr_lowParameter.Value; }
      }

      public RalnoZa.Parameter anr_final_blender_strength_decision_cthr_highParameter
      {
        get
        {
          return m_parameter[("anr_final_blender_strength_decision_cthr_high")];
        }
      }

      /// <summary>
      /// Last accessor in the class. Like every other scalar it reaches the node only through the
      /// string indexer, so it fails in the same way as the others if the object is still unbound.
      /// </summary>
      public UInt32 anr_final_blender_strength_decision_cthr_high
      {
        set { anr_final_blender_strength_decision_cthr_highParameter.Value = (UInt32)value; }
        get { return (UInt32)anr_final_blender_strength_decision_cthr_highParameter.Value; }
      }

      #endregion
    #endregion
  }
  #endregion
}
