/*
 * Binds a parameter node to eight typed children: six nested section wrappers, plus
 * chromatix_tf10_reserveTypeClass and chromatix_tf10_coreTypeClass. Initialize looks each child up
 * with Find, builds its wrapper in a fixed order and subscribes to the node's Modified event last.
 * Every nested wrapper repeats that pattern for its own node, so each level raises Modified, with
 * itself as sender, when its own node reports a change. Scalar settings are read and written by
 * indexing the bound node by name on each access, so these objects cache no values.
 * dynamic_enable_triggersClass nests one more level, master_enClass, which adds a hyst_trigger
 * wrapper and its control settings.
 */
namespace tf_1_0_0
{
    using System.ComponentModel;
    
    
    /// <summary>
    /// tf10_ipeClass derives from this class and binds it through the Parameter setter; it can also
    /// be built directly from any node that has these children.
    /// </summary>
    public class chromatix_tf10TypeClass
    {
        /// <summary>
        /// Each child field is replaced on every bind. References held from before a rebind keep
        /// the wrappers of the old node.
        /// </summary>
        public chromatix_tf10TypeClass.enable_sectionClass enable_section;
        
        public chromatix_tf10TypeClass.module_versionClass module_version;
        
        public chromatix_tf10TypeClass.parameter_versionClass parameter_version;
        
        public chromatix_tf10TypeClass.control_variablesClass control_variables;
        
        public chromatix_tf10TypeClass.control_methodClass control_method;
        
        public chromatix_tf10TypeClass.dynamic_enable_triggersClass dynamic_enable_triggers;
        
        public chromatix_tf10_reserveTypeClass chromatix_tf10_reserve;
        
        public chromatix_tf10_coreTypeClass chromatix_tf10_core;
        
        protected RalnoZa.Parameter m_parameter;
        
        /// <summary>
        /// Passing null, as tf10_ipeClass does through base(null), leaves every field null until
        /// Parameter is assigned.
        /// </summary>
        public chromatix_tf10TypeClass(RalnoZa.Parameter parameter = null)
        {
            this.m_parameter = null;
            if ((parameter != null))
            {
                this.Initialize(parameter);
            }
        }
        
        [Browsable(false)]
        public RalnoZa.Parameter Parameter
        {
            get
            {
                return this.m_parameter;
            }
            set
            {
                // The setter always calls Initialize, so assigning the same node again still
                // rebuilds all eight child wrappers. It also needs a non-null node, because
                // Initialize dereferences it.
                this.Initialize(value);
            }
        }
        
        public event System.EventHandler Modified;
        
        private void Initialize(RalnoZa.Parameter parameter)
        {
            if ((this.m_parameter != null))
            {
                // The delegate built here equals the one added earlier, so this removes the
                // subscription on the old node.
                this.m_parameter.Modified -= new System.EventHandler(this.HeaderObject_Modified);
            }
            this.m_parameter = parameter;
            // Children are built in declaration order. If one constructor throws, the fields
            // before it are already replaced and the Modified subscription below is never made.
            this.enable_section = new enable_sectionClass(this.m_parameter.Find("enable_section"));
            this.module_version = new module_versionClass(this.m_parameter.Find("module_version"));
            this.parameter_version = new parameter_versionClass(this.m_parameter.Find("parameter_version"));
            this.control_variables = new control_variablesClass(this.m_parameter.Find("control_variables"));
            this.control_method = new control_methodClass(this.m_parameter.Find("control_method"));
            this.dynamic_enable_triggers = new dynamic_enable_triggersClass(this.m_parameter.Find("dynamic_enable_triggers"));
            this.chromatix_tf10_reserve = new chromatix_tf10_reserveTypeClass(this.m_parameter.Find("chromatix_tf10_reserve"));
            this.chromatix_tf10_core = new chromatix_tf10_coreTypeClass(this.m_parameter.Find("chromatix_tf10_core"));
            // Attaching after all children exist means a change reported during construction of
            // the children is not forwarded by this wrapper.
            this.m_parameter.Modified += new System.EventHandler(this.HeaderObject_Modified);
        }
        
        private void HeaderObject_Modified(object sender, System.EventArgs e)
        {
            if ((this.Modified != null))
            {
                // Only this wrapper's own node triggers this event; the nested wrappers raise
                // their own separate Modified events.
                this.Modified(this, new System.EventArgs());
            }
        }
        
        /// <summary>
        /// Has no child wrappers, so Initialize only moves the event subscription; master_en is
        /// reached through the indexer.
        /// </summary>
        public class enable_sectionClass
        {
            protected RalnoZa.Parameter m_parameter;
            
            public enable_sectionClass(RalnoZa.Parameter parameter = null)
            {
                this.m_parameter = null;
                if ((parameter != null))
                {
                    this.Initialize(parameter);
                }
            }
            
            [Browsable(false)]
            public RalnoZa.Parameter Parameter
            {
                get
                {
                    return this.m_parameter;
                }
                set
                {
                    // As in the other wrappers, the setter needs a non-null node, since Initialize
                    // dereferences it without a check.
                    this.Initialize(value);
                }
            }
            
            public event System.EventHandler Modified;
            
            private void Initialize(RalnoZa.Parameter parameter)
            {
                if ((this.m_parameter != null))
                {
                    this.m_parameter.Modified -= new System.EventHandler(this.HeaderObject_Modified);
                }
                this.m_parameter = parameter;
                this.m_parameter.Modified += new System.EventHandler(this.HeaderObject_Modified);
            }
            
            private void HeaderObject_Modified(object sender, System.EventArgs e)
            {
                if ((this.Modified != null))
                {
                    this.Modified(this, new System.EventArgs());
                }
            }
            
            [Browsable(false)]
            public RalnoZa.Parameter master_enParameter
            {
                get
                {
                    // Looks up "master_en" on every call. While the section is unbound,
                    // m_parameter is null and this access throws NullReferenceException.
                    return this.m_parameter["master_en"];
                }
            }
            
            public int master_en
            {
                get
                {
                    // Value is cast to int on each read, so a read always shows what the node
                    // holds at that moment.
                    return ((int)(this.master_enParameter.Value));
                }
                set
                {
                    this.master_enParameter.Value = ((int)(value));
                }
            }
        }
        
        /// <summary>
        /// Wraps the three revision numbers of the "module_version" node, each an int read and
        /// written by name.
        /// </summary>
        public class module_versionClass
        {
            protected RalnoZa.Parameter m_parameter;
            
            public module_versionClass(RalnoZa.Parameter parameter = null)
            {
                this.m_parameter = null;
                if ((parameter != null))
                {
                    this.Initialize(parameter);
                }
            }
            
            [Browsable(false)]
            public RalnoZa.Parameter Parameter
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
            
            public event System.EventHandler Modified;
            
            private void Initialize(RalnoZa.Parameter parameter)
            {
                if ((this.m_parameter != null))
                {
                    // Drops the handler on any previously bound node before binding the new one.
                    this.m_parameter.Modified -= new System.EventHandler(this.HeaderObject_Modified);
                }
                this.m_parameter = parameter;
                this.m_parameter.Modified += new System.EventHandler(this.HeaderObject_Modified);
            }
            
            private void HeaderObject_Modified(object sender, System.EventArgs e)
            {
                if ((this.Modified != null))
                {
                    this.Modified(this, new System.EventArgs());
                }
            }
            
            [Browsable(false)]
            public RalnoZa.Parameter major_revisionParameter
            {
                get
                {
                    return this.m_parameter["major_revision"];
                }
            }
            
            public int major_revision
            {
                get
                {
                    // The major, minor and incr revisions are separate children, so setting one
                    // leaves the other two unchanged on the node.
                    return ((int)(this.major_revisionParameter.Value));
                }
                set
                {
                    this.major_revisionParameter.Value = ((int)(value));
                }
            }
            
            [Browsable(false)]
            public RalnoZa.Parameter minor_revisionParameter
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
                    return ((int)(this.minor_revisionParameter.Value));
                }
                set
                {
                    this.minor_revisionParameter.Value = ((int)(value));
                }
            }
            
            [Browsable(false)]
            public RalnoZa.Parameter incr_revisionParameter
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
                    return ((int)(this.incr_revisionParameter.Value));
                }
                set
                {
                    this.incr_revisionParameter.Value = ((int)(value));
                }
            }
        }
        
        /// <summary>
        /// Same layout as module_versionClass, but with a single string "revision" child.
        /// </summary>
        public class parameter_versionClass
        {
            protected RalnoZa.Parameter m_parameter;
            
            public parameter_versionClass(RalnoZa.Parameter parameter = null)
            {
                this.m_parameter = null;
                if ((parameter != null))
                {
                    this.Initialize(parameter);
                }
            }
            
            [Browsable(false)]
            public RalnoZa.Parameter Parameter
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
            
            public event System.EventHandler Modified;
            
            private void Initialize(RalnoZa.Parameter parameter)
            {
                if ((this.m_parameter != null))
                {
                    this.m_parameter.Modified -= new System.EventHandler(this.HeaderObject_Modified);
                }
                this.m_parameter = parameter;
                this.m_parameter.Modified += new System.EventHandler(this.HeaderObject_Modified);
            }
            
            private void HeaderObject_Modified(object sender, System.EventArgs e)
            {
                if ((this.Modified != null))
                {
                    this.Modified(this, new System.EventArgs());
                }
            }
            
            [Browsable(false)]
            public RalnoZa.Parameter revisionParameter
            {
                get
                {
                    // The child is found by name on each access, so a rebind switches the revision
                    // to the new node's value at once.
                    return this.m_parameter["revision"];
                }
            }
            
            public string revision
            {
                get
                {
                    return ((string)(this.revisionParameter.Value));
                }
                set
                {
                    this.revisionParameter.Value = ((string)(value));
                }
            }
        }
        
        /// <summary>
        /// Holds only the "control_var_type" array helper, which is rebuilt from Find on each
        /// Initialize.
        /// </summary>
        public class control_variablesClass
        {
            protected RalnoZa.Parameter m_parameter;
            
            public control_variablesClass(RalnoZa.Parameter parameter = null)
            {
                this.m_parameter = null;
                if ((parameter != null))
                {
                    this.Initialize(parameter);
                }
            }
            
            [Browsable(false)]
            public RalnoZa.Parameter Parameter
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
            
            public event System.EventHandler Modified;
            
            private void Initialize(RalnoZa.Parameter parameter)
            {
                if ((this.m_parameter != null))
                {
                    this.m_parameter.Modified -= new System.EventHandler(this.HeaderObject_Modified);
                }
                this.m_parameter = parameter;
                // A missing "control_var_type" child passes null to the helper; that is the only
                // member built here.
                this.control_var_type = new RalnoZa.ParameterSimpleTypeArrayHelper<System.Enum>(this.m_parameter.Find("control_var_type"));
                this.m_parameter.Modified += new System.EventHandler(this.HeaderObject_Modified);
            }
            
            private void HeaderObject_Modified(object sender, System.EventArgs e)
            {
                if ((this.Modified != null))
                {
                    this.Modified(this, new System.EventArgs());
                }
            }
            
            [Browsable(false)]
            public RalnoZa.ParameterSimpleTypeArrayHelper<System.Enum> control_var_type
            {
                get;
                // The private setter leaves Initialize as the only writer, so the helper changes
                // only when the section is rebound.
                private set;
            }
        }
        
        /// <summary>
        /// Exposes two enum settings, "aec_exp_control" and "aec_hdr_control", typed with
        /// ispglobalelements enums.
        /// </summary>
        public class control_methodClass
        {
            protected RalnoZa.Parameter m_parameter;
            
            public control_methodClass(RalnoZa.Parameter parameter = null)
            {
                this.m_parameter = null;
                if ((parameter != null))
                {
                    this.Initialize(parameter);
                }
            }
            
            [Browsable(false)]
            public RalnoZa.Parameter Parameter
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
            
            public event System.EventHandler Modified;
            
            private void Initialize(RalnoZa.Parameter parameter)
            {
                if ((this.m_parameter != null))
                {
                    this.m_parameter.Modified -= new System.EventHandler(this.HeaderObject_Modified);
                }
                this.m_parameter = parameter;
                this.m_parameter.Modified += new System.EventHandler(this.HeaderObject_Modified);
            }
            
            private void HeaderObject_Modified(object sender, System.EventArgs e)
            {
                if ((this.Modified != null))
                {
                    this.Modified(this, new System.EventArgs());
                }
            }
            
            [Browsable(false)]
            public RalnoZa.Parameter aec_exp_controlParameter
            {
                get
                {
                    // Looked up by name on each access, like every scalar in these bindings, so
                    // nothing here goes stale after a rebind.
                    return this.m_parameter["aec_exp_control"];
                }
            }
            
            public ispglobalelements.tuning_control_aec_typeEnum aec_exp_control
            {
                get
                {
                    return ((ispglobalelements.tuning_control_aec_typeEnum)(this.aec_exp_controlParameter.Value));
                }
                set
                {
                    this.aec_exp_controlParameter.Value = ((ispglobalelements.tuning_control_aec_typeEnum)(value));
                }
            }
            
            [Browsable(false)]
            public RalnoZa.Parameter aec_hdr_controlParameter
            {
                get
                {
                    // Stored apart from "aec_exp_control", so each of the two settings can be
                    // changed on its own.
                    return this.m_parameter["aec_hdr_control"];
                }
            }
            
            public ispglobalelements.tuning_control_aec_hdr_typeEnum aec_hdr_control
            {
                get
                {
                    return ((ispglobalelements.tuning_control_aec_hdr_typeEnum)(this.aec_hdr_controlParameter.Value));
                }
                set
                {
                    this.aec_hdr_controlParameter.Value = ((ispglobalelements.tuning_control_aec_hdr_typeEnum)(value));
                }
            }
        }
        
        /// <summary>
        /// Has no scalar of its own; its single child wrapper, master_en, holds the enable setting
        /// one level deeper.
        /// </summary>
        public class dynamic_enable_triggersClass
        {
            public chromatix_tf10TypeClass.dynamic_enable_triggersClass.master_enClass master_en;
            
            protected RalnoZa.Parameter m_parameter;

            public dynamic_enable_triggersClass(RalnoZa.Parameter parameter = null)
            {
                this.m_parameter = null;
                if ((parameter != null))
                {
                    this.Initialize(parameter);
                }
            }
            
            [Browsable(false)]
            public RalnoZa.Parameter Parameter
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
            
            public event System.EventHandler Modified;
            
            private void Initialize(RalnoZa.Parameter parameter)
            {
                if ((this.m_parameter != null))
                {
                    this.m_parameter.Modified -= new System.EventHandler(this.HeaderObject_Modified);
                }
                this.m_parameter = parameter;
                // A missing "master_en" child leaves master_en non-null but unbound, because
                // master_enClass skips Initialize when given null.
                this.master_en = new master_enClass(this.m_parameter.Find("master_en"));
                this.m_parameter.Modified += new System.EventHandler(this.HeaderObject_Modified);
            }
            
            private void HeaderObject_Modified(object sender, System.EventArgs e)
            {
                if ((this.Modified != null))
                {
                    this.Modified(this, new System.EventArgs());
                }
            }
            
            /// <summary>
            /// Wraps the "master_en" node inside "dynamic_enable_triggers": an int enable flag, a
            /// control variable, a mode enum and the "hyst_trigger" child.
            /// </summary>
            public class master_enClass
            {
                public ispglobalelements.trigger_pt_couplet_typeClass hyst_trigger;
                
                protected RalnoZa.Parameter m_parameter;

                public master_enClass(RalnoZa.Parameter parameter = null)
                {
                    this.m_parameter = null;
                    if ((parameter != null))
                    {
                        this.Initialize(parameter);
                    }
                }
                
                [Browsable(false)]
                public RalnoZa.Parameter Parameter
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
                
                public event System.EventHandler Modified;
                
                private void Initialize(RalnoZa.Parameter parameter)
                {
                    if ((this.m_parameter != null))
                    {
                        this.m_parameter.Modified -= new System.EventHandler(this.HeaderObject_Modified);
                    }
                    this.m_parameter = parameter;
                    // The hyst_trigger wrapper receives whatever Find returns, null included, and
                    // is built before the subscription below.
                    this.hyst_trigger = new ispglobalelements.trigger_pt_couplet_typeClass(this.m_parameter.Find("hyst_trigger"));
                    this.m_parameter.Modified += new System.EventHandler(this.HeaderObject_Modified);
                }
                
                private void HeaderObject_Modified(object sender, System.EventArgs e)
                {
                    if ((this.Modified != null))
                    {
                        this.Modified(this, new System.EventArgs());
                    }
                }
                
                [Browsable(false)]
                public RalnoZa.Parameter enableParameter
                {
                    get
                    {
                        // "enable" is looked up in this nested node. It is separate from
                        // enable_section, whose int master_en lives in a different node.
                        return this.m_parameter["enable"];
                    }
                }
                
                public int enable
                {
                    get
                    {
                        return ((int)(this.enableParameter.Value));
                    }
                    set
                    {
                        this.enableParameter.Value = ((int)(value));
                    }
                }
                
                [Browsable(false)]
                public RalnoZa.Parameter hyst_control_varParameter
                {
                    get
                    {
                        // Typed as ispglobalelements.control_var_typeEnum; the cast is applied to
                        // the node's Value on each read.
                        return this.m_parameter["hyst_control_var"];
                    }
                }
                
                public ispglobalelements.control_var_typeEnum hyst_control_var
                {
                    get
                    {
                        return ((ispglobalelements.control_var_typeEnum)(this.hyst_control_varParameter.Value));
                    }
                    set
                    {
                        this.hyst_control_varParameter.Value = ((ispglobalelements.control_var_typeEnum)(value));
                    }
                }
                
                [Browsable(false)]
                public RalnoZa.Parameter hyst_modeParameter
                {
                    get
                    {
                        // All three settings here index m_parameter again on each access. They
                        // follow a rebind of this wrapper, but not a rebind of the parent, which
                        // builds a new master_enClass instead.
                        return this.m_parameter["hyst_mode"];
                    }
                }
                
                public ispglobalelements.hyst_directionEnum hyst_mode
                {
                    get
                    {
                        return ((ispglobalelements.hyst_directionEnum)(this.hyst_modeParameter.Value));
                    }
                    set
                    {
                        this.hyst_modeParameter.Value = ((ispglobalelements.hyst_directionEnum)(value));
                    }
                }
            }
        }
    }
}
