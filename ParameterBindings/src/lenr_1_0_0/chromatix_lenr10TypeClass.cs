/*
 * Exposes the top-level parameter node of a tuning block as a tree of typed wrappers, one per
 * named section. Binding a node builds each section wrapper from the child that Find locates by
 * name, then subscribes to the node's Modified event; every wrapper in the tree re-raises its
 * node's event as its own, with itself as sender. Scalar values are not cached: each value
 * property looks its child up by name through the indexer on every access, casts Value to the
 * property's type on read, and stores the given value on write. Array-valued children go through a
 * helper that is rebuilt on each bind.
 */
namespace lenr_1_0_0
{
    using System;

    public class chromatix_lenr10TypeClass 
    {
        /// <summary>
        /// The bound node, or null until one is assigned; the section fields below are set only
        /// while a node is bound.
        /// </summary>
        protected RalnoZa.Parameter m_parameter;

        public chromatix_lenr10TypeClass(RalnoZa.Parameter parameter = null) 
        {
            m_parameter = null;
            // A null argument skips Initialize, leaving every section field null and no handler
            // attached.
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
                // Assigning rebinds the whole tree with new section wrappers; the value must be
                // non-null, because Initialize calls Find on it.
                Initialize(value);
            }
        }
        
        public event EventHandler Modified;

        private void Initialize(RalnoZa.Parameter parameter)
        {
            // Detaching the old node first stops its changes from raising this wrapper's Modified,
            // and keeps a rebind to the same node from attaching the handler twice.
            if (m_parameter != null)
            {
                m_parameter.Modified -= HeaderObject_Modified;
            }
            m_parameter = parameter;
            // For each section class shown here, a null result from Find yields an unbound
            // wrapper, because its constructor skips Initialize for null.
            enable_section = new enable_sectionClass(m_parameter.Find("enable_section"));
            module_version = new module_versionClass(m_parameter.Find("module_version"));
            parameter_version = new parameter_versionClass(m_parameter.Find("parameter_version"));
            control_variables = new control_variablesClass(m_parameter.Find("control_variables"));
            control_method = new control_methodClass(m_parameter.Find("control_method"));
            dynamic_enable_triggers = new dynamic_enable_triggersClass(m_parameter.Find("dynamic_enable_triggers"));
            // The reserve and core sections are bound the same way, each handed whatever Find
            // returned for its name.
            chromatix_lenr10_reserve = new chromatix_lenr10_reserveTypeClass(m_parameter.Find("chromatix_lenr10_reserve"));
            chromatix_lenr10_core = new chromatix_lenr10_coreTypeClass(m_parameter.Find("chromatix_lenr10_core"));
            // Because the handler is attached last, a Modified raised on this node while the
            // sections are rebuilt is not forwarded.
            m_parameter.Modified += HeaderObject_Modified;
        }
        
        /// <summary>
        /// These public fields are replaced on each rebind, so references taken earlier still point
        /// at the old wrappers and old child nodes.
        /// </summary>
        public enable_sectionClass enable_section;

        public module_versionClass module_version;

        public parameter_versionClass parameter_version;

        public control_variablesClass control_variables;

        public control_methodClass control_method;

        public dynamic_enable_triggersClass dynamic_enable_triggers;

        public chromatix_lenr10_reserveTypeClass chromatix_lenr10_reserve;

        public chromatix_lenr10_coreTypeClass chromatix_lenr10_core;
        
        private void HeaderObject_Modified(object sender, EventArgs e)
        {
            // Raises nothing when no one listens; listeners get this wrapper as sender, not the
            // node that changed.
            if (Modified != null)
            {
                Modified(this, new EventArgs());
            }
        }
        
        /// <summary>
        /// Unlike the outer wrapper, this section builds no children at bind time; its three flags
        /// are read and written straight through the bound node by name.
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
            
            /// <summary>
            /// Raised with this section wrapper as sender whenever its node reports Modified,
            /// independently of the outer wrapper's event.
            /// </summary>
            public event EventHandler Modified;

            private void Initialize(RalnoZa.Parameter parameter)
            {
                if (m_parameter != null)
                {
                    // Follows the same detach-before-rebind rule as the outer wrapper, so only the
                    // currently bound node's changes are forwarded.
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
            
            /// <summary>
            /// Uses the indexer, not Find, and looks the child up again on each access, so it
            /// follows whichever node is currently bound.
            /// </summary>
            public RalnoZa.Parameter enableParameter
            {
                get 
                {
                    return m_parameter["enable"];
                }
            }
            
            public int enable
            {
                get 
                {
                    // The read casts Value directly to int, so it depends on the node holding a
                    // value that this cast accepts.
                    return (int)(enableParameter.Value);
                }
                set 
                {
                    // The write hands the int to Value unchanged; this wrapper applies no range
                    // check.
                    enableParameter.Value = value;
                }
            }
            
            /// <summary>
            /// Same per-access lookup as enableParameter, for the lenr_bltr_en child.
            /// </summary>
            public RalnoZa.Parameter lenr_bltr_enParameter
            {
                get 
                {
                    return m_parameter["lenr_bltr_en"];
                }
            }
            
            public int lenr_bltr_en
            {
                get 
                {
                    return (int)(lenr_bltr_enParameter.Value);
                }
                set 
                {
                    lenr_bltr_enParameter.Value = value;
                }
            }
            
            /// <summary>
            /// Same per-access lookup again, for the lenr_lce_en child.
            /// </summary>
            public RalnoZa.Parameter lenr_lce_enParameter
            {
                get 
                {
                    return m_parameter["lenr_lce_en"];
                }
            }
            
            public int lenr_lce_en
            {
                get 
                {
                    return (int)(lenr_lce_enParameter.Value);
                }
                set 
                {
                    lenr_lce_enParameter.Value = value;
                }
            }
        }
        
        /// <summary>
        /// Three integer revision numbers, read and written by name through the bound node; no
        /// child wrappers are built at bind time.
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
                    // Rebinds this section alone; the outer wrapper's section field keeps pointing
                    // at this same object.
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
                m_parameter.Modified += HeaderObject_Modified;
            }
            
            private void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (Modified != null)
                {
                    Modified(this, new EventArgs());
                }
            }
            
            /// <summary>
            /// Looked up on each access, so after a rebind it names the child of the new node.
            /// </summary>
            public RalnoZa.Parameter major_revisionParameter
            {
                get 
                {
                    return m_parameter["major_revision"];
                }
            }
            
            public int major_revision
            {
                get 
                {
                    return (int)(major_revisionParameter.Value);
                }
                set 
                {
                    // The write stores the int unchanged; no ordering among the three revisions is
                    // enforced here.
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
                    return (int)(minor_revisionParameter.Value);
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
                    return (int)(incr_revisionParameter.Value);
                }
                set 
                {
                    incr_revisionParameter.Value = value;
                }
            }
        }
        
        /// <summary>
        /// Holds a single revision value typed as string, unlike the integer revisions in
        /// module_versionClass.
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
                m_parameter.Modified += HeaderObject_Modified;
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
                    // Looked up on each access, like the other value properties.
                    return m_parameter["revision"];
                }
            }
            
            public string revision
            {
                get 
                {
                    // The read casts Value to string rather than formatting it, so no conversion
                    // from other value types takes place here.
                    return (string)(revisionParameter.Value);
                }
                set 
                {
                    revisionParameter.Value = value;
                }
            }
        }
        
        /// <summary>
        /// Exposes one array child through a helper that is typed on System.Enum and built on each
        /// bind; this section has no scalar properties.
        /// </summary>
        public class control_variablesClass 
        {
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
                // The property gets a new helper on each bind, so a helper held across a Parameter
                // assignment stays bound to the previous array.
                control_var_type = new RalnoZa.ParameterSimpleTypeArrayHelper<System.Enum>(m_parameter.Find("control_var_type"));
                m_parameter.Modified += HeaderObject_Modified;
            }
            
            private void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (Modified != null)
                {
                    Modified(this, new EventArgs());
                }
            }
            
            /// <summary>
            /// Only Initialize assigns this property; it stays null while the section is unbound.
            /// </summary>
            public RalnoZa.ParameterSimpleTypeArrayHelper<System.Enum> control_var_type
            {
                get;
                private set;
            }
        }
        
        /// <summary>
        /// Two enum-typed settings, read and written by name through the bound node, with no child
        /// wrappers.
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
                // There is nothing to build at bind time, so binding only swaps the node and moves
                // the handler.
                m_parameter.Modified += HeaderObject_Modified;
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
                    // The lookup happens on each access, so it resolves against whichever node is
                    // bound at the moment of use.
                    return m_parameter["aec_exp_control"];
                }
            }
            
            public ispglobalelements.tuning_control_aec_typeEnum aec_exp_control
            {
                get 
                {
                    // The read casts Value to the enum type; the write stores the enum value as
                    // given.
                    return (ispglobalelements.tuning_control_aec_typeEnum)(aec_exp_controlParameter.Value);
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
                    // Same cast-on-read, store-on-write rule, with
                    // tuning_control_aec_hdr_typeEnum.
                    return (ispglobalelements.tuning_control_aec_hdr_typeEnum)(aec_hdr_controlParameter.Value);
                }
                set 
                {
                    aec_hdr_controlParameter.Value = value;
                }
            }
        }
        
        /// <summary>
        /// Holds one nested wrapper, lenr_nr_enable, which is rebuilt on each bind and forwards its
        /// own node's events independently of this one.
        /// </summary>
        public class dynamic_enable_triggersClass 
        {
            protected RalnoZa.Parameter m_parameter;

            public dynamic_enable_triggersClass(RalnoZa.Parameter parameter = null) 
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
                // If Find returns null, lenr_nr_enable is created unbound, and reading its value
                // properties would dereference a null node until its Parameter is set.
                lenr_nr_enable = new lenr_nr_enableClass(m_parameter.Find("lenr_nr_enable"));
                // Attached after lenr_nr_enable is rebuilt, so a Modified raised during that
                // rebuild is not forwarded.
                m_parameter.Modified += HeaderObject_Modified;
            }
            
            public lenr_nr_enableClass lenr_nr_enable;
            
            private void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (Modified != null)
                {
                    Modified(this, new EventArgs());
                }
            }
            
            /// <summary>
            /// Combines a trigger wrapper built at bind time with three values read by name on each
            /// access: an int enable, a control-variable enum and a direction enum.
            /// </summary>
            public class lenr_nr_enableClass 
            {
                protected RalnoZa.Parameter m_parameter;

                public lenr_nr_enableClass(RalnoZa.Parameter parameter = null) 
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
                    // The same detach-first rule, so a rebind to the same node leaves exactly one
                    // handler attached.
                    if (m_parameter != null)
                    {
                        m_parameter.Modified -= HeaderObject_Modified;
                    }
                    m_parameter = parameter;
                    // Rebuilt on every bind; a hyst_trigger reference taken earlier stays bound to
                    // the old child.
                    hyst_trigger = new ispglobalelements.trigger_pt_couplet_typeClass(m_parameter.Find("hyst_trigger"));
                    m_parameter.Modified += HeaderObject_Modified;
                }
                
                private void HeaderObject_Modified(object sender, EventArgs e)
                {
                    if (Modified != null)
                    {
                        // This handler raises only this nested wrapper's event, with the nested
                        // wrapper as sender.
                        Modified(this, new EventArgs());
                    }
                }
                
                public ispglobalelements.trigger_pt_couplet_typeClass hyst_trigger;
                
                /// <summary>
                /// Looked up through the indexer on each access, so it follows whichever node is
                /// bound now, rather than the one bound when hyst_trigger was built.
                /// </summary>
                public RalnoZa.Parameter enableParameter
                {
                    get 
                    {
                        return m_parameter["enable"];
                    }
                }
                
                public int enable
                {
                    get 
                    {
                        return (int)(enableParameter.Value);
                    }
                    set 
                    {
                        // Stores the int as given; the wrapper does not restrict it to any set of
                        // enable values.
                        enableParameter.Value = value;
                    }
                }
                
                public RalnoZa.Parameter hyst_control_varParameter
                {
                    get 
                    {
                        return m_parameter["hyst_control_var"];
                    }
                }
                
                public ispglobalelements.control_var_typeEnum hyst_control_var
                {
                    get 
                    {
                        // Cast from Value to control_var_typeEnum on read; the setter stores the
                        // given enum value.
                        return (ispglobalelements.control_var_typeEnum)(hyst_control_varParameter.Value);
                    }
                    set 
                    {
                        hyst_control_varParameter.Value = value;
                    }
                }
                
                /// <summary>
                /// Looked up on each access, like enableParameter above.
                /// </summary>
                public RalnoZa.Parameter hyst_modeParameter
                {
                    get 
                    {
                        return m_parameter["hyst_mode"];
                    }
                }
                
                public ispglobalelements.hyst_directionEnum hyst_mode
                {
                    get 
                    {
                        // Same cast-on-read rule, for the hysteresis direction enum.
                        return (ispglobalelements.hyst_directionEnum)(hyst_modeParameter.Value);
                    }
                    set 
                    {
                        // The setter stores the direction value as given.
                        hyst_modeParameter.Value = value;
                    }
                }
            }
        }
    }
}
