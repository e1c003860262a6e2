/*
 * Binds a RalnoZa.Parameter node to typed C# wrappers, one field for each of eight named children,
 * with a nested class for six of them. Initialize, reached from the constructor or the Parameter
 * setter, looks up each child with Find and hands the result to that child's wrapper. It then
 * subscribes to the node's Modified event, which this object re-raises with itself as sender. Leaf
 * values are not cached: every typed property reads and writes Value on the child found by name at
 * the moment of the call, so the node stays the only store of data. The lsc34_bpsClass and
 * lsc34_ifeClass subclasses bind it to named entries of a parameter set.
 */
using System;

namespace lsc_3_4_0_ss
{
    /// <summary>Backing fields and properties for the class chromatix_lsc34TypeClass</summary>
    public class chromatix_lsc34TypeClass
    {
        /// <summary>
        /// Initialize rebuilds all eight child fields together. Handlers attached to an earlier
        /// child instance's Modified event are not moved to its replacement.
        /// </summary>
        public chromatix_lsc34TypeClass.enable_sectionClass enable_section;
        public chromatix_lsc34TypeClass.module_versionClass module_version;
        public chromatix_lsc34TypeClass.parameter_versionClass parameter_version;
        public chromatix_lsc34TypeClass.control_variablesClass control_variables;
        public chromatix_lsc34TypeClass.control_methodClass control_method;
        public chromatix_lsc34TypeClass.private_informationClass private_information;
        public chromatix_lsc34_coreTypeClass chromatix_lsc34_core;
        public chromatix_lsc34_goldenTypeClass chromatix_lsc34_golden;
        /// <summary>
        /// Null when constructed without a node, as the subclasses do through base() before they
        /// assign Parameter.
        /// </summary>
        protected RalnoZa.Parameter m_parameter;

        /// <summary>
        /// A null argument, the default, skips Initialize and leaves every child field null.
        /// </summary>
        public chromatix_lsc34TypeClass(RalnoZa.Parameter parameter = null)
        {
            m_parameter = null;

            if (parameter != null)
            {
                Initialize(parameter);
            }
        }

        /// <summary>
        /// Setting rebinds the whole tree below this object. The value must not be null, since
        /// Initialize calls Find on it immediately.
        /// </summary>
        public RalnoZa.Parameter Parameter
        {
            get
            {
                return m_parameter;
            }
            set
            {
                Initialize(value);
            }
        }

        public event EventHandler Modified;

        private void Initialize(RalnoZa.Parameter parameter)
        {
          // Unsubscribe from the previous node before the reference is replaced, or that node
          // would keep a delegate to this wrapper and keep raising Modified through it.
          if (m_parameter != null)
          {
            m_parameter.Modified -= HeaderObject_Modified;
          }
          m_parameter = parameter;
        
          // Each Find result goes to its wrapper unchecked; for nested classes with the standard
          // constructor, a null result just leaves that child unbound.
          enable_section = new enable_sectionClass(m_parameter.Find("enable_section"));
          module_version = new module_versionClass(m_parameter.Find("module_version"));
          parameter_version = new parameter_versionClass(m_parameter.Find("parameter_version"));
          control_variables = new control_variablesClass(m_parameter.Find("control_variables"));
          control_method = new control_methodClass(m_parameter.Find("control_method"));
          private_information = new private_informationClass(m_parameter.Find("private_information"));
          // chromatix_lsc34_coreTypeClass builds its list of element wrappers here, sized from the
          // child's current element count.
          chromatix_lsc34_core = new chromatix_lsc34_coreTypeClass(m_parameter.Find("chromatix_lsc34_core"));
          chromatix_lsc34_golden = new chromatix_lsc34_goldenTypeClass(m_parameter.Find("chromatix_lsc34_golden"));

          // When the same node is bound again, the handler was removed above and is re-added here,
          // so it stays attached once.
          m_parameter.Modified += new EventHandler(HeaderObject_Modified);
        }
        
        /// <summary>
        /// Swaps the sender for this wrapper and sends a new EventArgs; the null check skips the
        /// call when nothing is subscribed.
        /// </summary>
        private void HeaderObject_Modified(object sender, EventArgs e)
        {
            if (Modified != null)
            {
                Modified(this, new EventArgs());
            }
        }
        
        /// <summary>
        /// Exposes one int value; it has no child wrappers, so its Initialize only swaps the event
        /// subscription.
        /// </summary>
        public class enable_sectionClass
        {
            protected RalnoZa.Parameter m_parameter;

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
                get
                {
                    return m_parameter;
                }
                set
                {
                    Initialize(value);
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
            
              m_parameter.Modified += new EventHandler(HeaderObject_Modified);
            }
            
            private void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (Modified != null)
                {
                    Modified(this, new EventArgs());
                }
            }
            
            /// <summary>
            /// Looked up by name through the indexer on every access, so it reflects the node's
            /// current child rather than a cached one.
            /// </summary>
            public RalnoZa.Parameter rolloff_enableParameter
            {
                get
                {
                    return m_parameter["rolloff_enable"];
                }
            }

            /// <summary>
            /// Reads and writes go straight to the child node's Value with no range check here; any
            /// int is passed through as given.
            /// </summary>
            public int rolloff_enable
            {
              get
              {
                return (int)rolloff_enableParameter.Value;
              }
              set
              {
                rolloff_enableParameter.Value = value;
              }
            }
        } // End chromatix_lsc34TypeClass.enable_sectionClass
    
        /// <summary>
        /// Three int properties, each reading its own named child on every access; like
        /// enable_sectionClass, it builds no child wrappers.
        /// </summary>
        public class module_versionClass
        {
            protected RalnoZa.Parameter m_parameter;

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
                get
                {
                    return m_parameter;
                }
                set
                {
                    Initialize(value);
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
            
              m_parameter.Modified += new EventHandler(HeaderObject_Modified);
            }
            
            private void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (Modified != null)
                {
                    Modified(this, new EventArgs());
                }
            }
            
            public RalnoZa.Parameter major_revisionParameter
            {
                get
                {
                    return m_parameter["major_revision"];
                }
            }

            /// <summary>
            /// Nothing is cached, so two reads can differ if the node changed in between, and a
            /// write is visible at once through the node.
            /// </summary>
            public int major_revision
            {
              get
              {
                return (int)major_revisionParameter.Value;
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

            public int minor_revision
            {
              get
              {
                return (int)minor_revisionParameter.Value;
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

            public int incr_revision
            {
              get
              {
                return (int)incr_revisionParameter.Value;
              }
              set
              {
                incr_revisionParameter.Value = value;
              }
            }
        } // End chromatix_lsc34TypeClass.module_versionClass
    
        /// <summary>
        /// Exposes one string child; the getter casts Value to string, so a null Value reads back
        /// as null.
        /// </summary>
        public class parameter_versionClass
        {
            protected RalnoZa.Parameter m_parameter;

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
                get
                {
                    return m_parameter;
                }
                set
                {
                    Initialize(value);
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
            
              m_parameter.Modified += new EventHandler(HeaderObject_Modified);
            }
            
            private void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (Modified != null)
                {
                    Modified(this, new EventArgs());
                }
            }
            
            public RalnoZa.Parameter revisionParameter
            {
                get
                {
                    return m_parameter["revision"];
                }
            }

            public string revision
            {
              get
              {
                return (string)revisionParameter.Value;
              }
              set
              {
                revisionParameter.Value = value;
              }
            }
        } // End chromatix_lsc34TypeClass.parameter_versionClass
    
        /// <summary>
        /// Unlike the leaf classes, this one keeps a wrapper for its control_var_type child, which
        /// is read by index as a list of enum values.
        /// </summary>
        public class control_variablesClass
        {
          /// <summary>
          /// Rebuilt from a Find result on each bind; control_var_typeClass stores even a null
          /// result as it is.
          /// </summary>
          public chromatix_lsc34TypeClass.control_variablesClass.control_var_typeClass control_var_type;
          protected RalnoZa.Parameter m_parameter;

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
            get
            {
              return m_parameter;
            }
            set
            {
              Initialize(value);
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
        
            control_var_type = new control_var_typeClass(m_parameter.Find("control_var_type"));
          
            m_parameter.Modified += new EventHandler(HeaderObject_Modified);
          }
        
          private void HeaderObject_Modified(object sender, EventArgs e)
          {
            if (Modified != null)
            {
              Modified(this, new EventArgs());
            }
          }
            
          /// <summary>
          /// Reads the node through the indexer on each access instead of going through the
          /// control_var_type wrapper, so it follows the node's current size.
          /// </summary>
          public uint control_var_typeCount
          {
            get
            {
              return (uint)m_parameter["control_var_type"].Count;
            }
          }
          /// <summary>
          /// A thin indexed view with no events and no rebinding: its node is fixed at construction
          /// and may be null.
          /// </summary>
          public class control_var_typeClass
          {
            protected RalnoZa.Parameter m_parameter;
            public control_var_typeClass(RalnoZa.Parameter parameter)
            {
              m_parameter = parameter;
            }

            /// <summary>
            /// The index goes straight to the node's indexer. The getter casts Value to Enum, so
            /// the stored value must be an enum; the setter passes any Enum to the node without
            /// checking its type.
            /// </summary>
            public Enum this[int index]
            {
              get
              {
                return (Enum)m_parameter[index].Value;
              }
              set
              {
                m_parameter[index].Value = value;
              }
            }
            public RalnoZa.Parameter Parameter
            {
              get
              {
                return m_parameter;
              }
            }
          }
        } // End chromatix_lsc34TypeClass.control_variablesClass
    
        /// <summary>
        /// Two enum-typed settings; like the other leaf classes, it reads each child by name on
        /// every access.
        /// </summary>
        public class control_methodClass
        {
            protected RalnoZa.Parameter m_parameter;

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
                get
                {
                    return m_parameter;
                }
                set
                {
                    Initialize(value);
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
            
              m_parameter.Modified += new EventHandler(HeaderObject_Modified);
            }
            
            private void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (Modified != null)
                {
                    Modified(this, new EventArgs());
                }
            }
            
            public RalnoZa.Parameter aec_exp_controlParameter
            {
                get
                {
                    return m_parameter["aec_exp_control"];
                }
            }

            /// <summary>
            /// No validation here: whatever Value holds is cast on read, and the value given is
            /// stored unchanged on write.
            /// </summary>
            public ispglobalelements_ss.tuning_control_aec_typeEnum aec_exp_control
            {
              get
              {
                return (ispglobalelements_ss.tuning_control_aec_typeEnum)aec_exp_controlParameter.Value;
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

            public ispglobalelements_ss.tuning_control_aec_hdr_typeEnum aec_hdr_control
            {
              get
              {
                return (ispglobalelements_ss.tuning_control_aec_hdr_typeEnum)aec_hdr_controlParameter.Value;
              }
              set
              {
                aec_hdr_controlParameter.Value = value;
              }
            }
        } // End chromatix_lsc34TypeClass.control_methodClass
    
        /// <summary>
        /// Holds only the led_sensitivity_trigger wrapper. Its own node's Modified is re-raised,
        /// but events from the trigger wrapper, if it has any, are not forwarded.
        /// </summary>
        public class private_informationClass
        {
          public ispglobalelements_ss.trigger_pt_typeClass led_sensitivity_trigger;
          protected RalnoZa.Parameter m_parameter;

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
            get
            {
              return m_parameter;
            }
            set
            {
              Initialize(value);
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
        
            // A fresh trigger wrapper is made on every bind; references held to the earlier one
            // are not updated.
            led_sensitivity_trigger = new ispglobalelements_ss.trigger_pt_typeClass(m_parameter.Find("led_sensitivity_trigger"));

            m_parameter.Modified += new EventHandler(HeaderObject_Modified);
          }
        
          private void HeaderObject_Modified(object sender, EventArgs e)
          {
            if (Modified != null)
            {
              Modified(this, new EventArgs());
            }
          }
        } // End chromatix_lsc34TypeClass.private_informationClass
    
    } // End chromatix_lsc34TypeClass
} // End lsc_3_4_0_ss
