/*
 * Binds a tree of parameter nodes to typed section objects. Assigning a node to Parameter runs
 * Initialize, which finds seven named child sections and builds a new wrapper object for each. It
 * then subscribes to the root node so root changes are re-raised as this object's Modified. The
 * nested section classes repeat the same bind-and-forward pattern, each exposing typed fields that
 * are read from and written to its node on every access. The core section leads down into lists of
 * lens-position, zoom and aec entries defined in other classes.
 */
namespace ica_3_0_0
{
    using ispglobalelements;
    
    
    public class chromatix_ica30TypeClass
    {
        /// <summary>
        /// The seven section fields are replaced with new wrapper objects on every Initialize. Code
        /// that keeps a reference to one, or has subscribed to its Modified event, is left on the
        /// old object after Parameter is reassigned and must fetch or subscribe again.
        /// </summary>
        public chromatix_ica30TypeClass.enable_sectionClass enable_section;
        
        public chromatix_ica30TypeClass.module_versionClass module_version;
        
        public chromatix_ica30TypeClass.parameter_versionClass parameter_version;
        
        public chromatix_ica30TypeClass.control_variablesClass control_variables;
        
        public chromatix_ica30TypeClass.control_methodClass control_method;
        
        public chromatix_ica30_reserveTypeClass chromatix_ica30_reserve;
        
        public chromatix_ica30_coreTypeClass chromatix_ica30_core;

        protected RalnoZa.Parameter m_parameter;
        
        /// <summary>
        /// The ica30_ipe_module classes pass null here and bind afterwards through Parameter. Until
        /// that happens, all seven section fields keep their default value of null.
        /// </summary>
        public chromatix_ica30TypeClass(RalnoZa.Parameter parameter=null)
        {
            m_parameter = null;
            if((parameter != null))
            {
                this.Initialize(parameter);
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
                this.Initialize(value);
            }
        }
        
        public event System.EventHandler Modified;
        
        /// <summary>
        /// Each section is located with Find rather than the indexer. When Find yields null, the
        /// section wrapper is still created but stays unbound, because every section constructor
        /// skips binding on null. The failure then only shows on the first field access of that
        /// section. All sections are rebuilt before this wrapper subscribes to the root node.
        /// </summary>
        private void Initialize(RalnoZa.Parameter parameter)
        {
            if((m_parameter != null))
            {
                m_parameter.Modified -= new System.EventHandler(this.HeaderObject_Modified);
            }
            m_parameter = parameter;
            this.enable_section = new chromatix_ica30TypeClass.enable_sectionClass(m_parameter.Find("enable_section"));
            this.module_version = new chromatix_ica30TypeClass.module_versionClass(m_parameter.Find("module_version"));
            this.parameter_version = new chromatix_ica30TypeClass.parameter_versionClass(m_parameter.Find("parameter_version"));
            this.control_variables = new chromatix_ica30TypeClass.control_variablesClass(m_parameter.Find("control_variables"));
            this.control_method = new chromatix_ica30TypeClass.control_methodClass(m_parameter.Find("control_method"));
            this.chromatix_ica30_reserve = new chromatix_ica30_reserveTypeClass(m_parameter.Find("chromatix_ica30_reserve"));
            this.chromatix_ica30_core = new chromatix_ica30_coreTypeClass(m_parameter.Find("chromatix_ica30_core"));
            // Only the root node's Modified is forwarded here. The section wrappers raise their
            // own Modified events, and nothing connects those to this object's event.
            m_parameter.Modified += new System.EventHandler(this.HeaderObject_Modified);
        }
        
        /// <summary>
        /// Replaces the node as sender with this wrapper and does nothing when no handler is
        /// attached.
        /// </summary>
        private void HeaderObject_Modified(object sender, System.EventArgs e)
        {
            if((this.Modified != null))
            {
                this.Modified(this, new System.EventArgs());
            }
        }
        
        /// <summary>
        /// Section wrapper with a single int field. It follows the same rule as the outer class: it
        /// is unbound when built from null, and a rebind moves the subscription to the new node.
        /// </summary>
        public class enable_sectionClass
        {
            protected RalnoZa.Parameter m_parameter;
            
            public enable_sectionClass(RalnoZa.Parameter parameter=null)
            {
                m_parameter = null;
                if((parameter != null))
                {
                    this.Initialize(parameter);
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
                    this.Initialize(value);
                }
            }
            
            public event System.EventHandler Modified;
            
            private void Initialize(RalnoZa.Parameter parameter)
            {
                if((m_parameter != null))
                {
                    m_parameter.Modified -= new System.EventHandler(this.HeaderObject_Modified);
                }
                m_parameter = parameter;
                m_parameter.Modified += new System.EventHandler(this.HeaderObject_Modified);
            }
            
            private void HeaderObject_Modified(object sender, System.EventArgs e)
            {
                if((this.Modified != null))
                {
                    this.Modified(this, new System.EventArgs());
                }
            }
            
            public RalnoZa.Parameter ctc_transform_grid_enableParameter
            {
                get
                {
                    return m_parameter["ctc_transform_grid_enable"];
                }
            }
            
            /// <summary>
            /// Typed as int, unlike the uint fields of the reserve binding. The getter casts the
            /// child's Value to int on every read.
            /// </summary>
            public int ctc_transform_grid_enable
            {
                get
                {
                    return ((int)(this.ctc_transform_grid_enableParameter.Value));
                }
                set
                {
                    this.ctc_transform_grid_enableParameter.Value = value;
                }
            }
        }
        
        /// <summary>
        /// Section wrapper with three int revision fields. Each one looks up its child by name on
        /// every get and set, so the values are never cached.
        /// </summary>
        public class module_versionClass
        {
            protected RalnoZa.Parameter m_parameter;
            
            public module_versionClass(RalnoZa.Parameter parameter=null)
            {
                m_parameter = null;
                if((parameter != null))
                {
                    this.Initialize(parameter);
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
                    this.Initialize(value);
                }
            }
            
            public event System.EventHandler Modified;
            
            private void Initialize(RalnoZa.Parameter parameter)
            {
                if((m_parameter != null))
                {
                    m_parameter.Modified -= new System.EventHandler(this.HeaderObject_Modified);
                }
                m_parameter = parameter;
                m_parameter.Modified += new System.EventHandler(this.HeaderObject_Modified);
            }
            
            private void HeaderObject_Modified(object sender, System.EventArgs e)
            {
                if((this.Modified != null))
                {
                    this.Modified(this, new System.EventArgs());
                }
            }
            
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
                    return ((int)(this.major_revisionParameter.Value));
                }
                set
                {
                    this.major_revisionParameter.Value = value;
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
                    return ((int)(this.minor_revisionParameter.Value));
                }
                set
                {
                    this.minor_revisionParameter.Value = value;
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
                    return ((int)(this.incr_revisionParameter.Value));
                }
                set
                {
                    this.incr_revisionParameter.Value = value;
                }
            }
        }
        
        /// <summary>
        /// Section wrapper whose single field is a string.
        /// </summary>
        public class parameter_versionClass
        {
            protected RalnoZa.Parameter m_parameter;
            
            public parameter_versionClass(RalnoZa.Parameter parameter=null)
            {
                m_parameter = null;
                if((parameter != null))
                {
                    this.Initialize(parameter);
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
                    this.Initialize(value);
                }
            }
            
            public event System.EventHandler Modified;
            
            private void Initialize(RalnoZa.Parameter parameter)
            {
                if((m_parameter != null))
                {
                    m_parameter.Modified -= new System.EventHandler(this.HeaderObject_Modified);
                }
                m_parameter = parameter;
                m_parameter.Modified += new System.EventHandler(this.HeaderObject_Modified);
            }
            
            private void HeaderObject_Modified(object sender, System.EventArgs e)
            {
                if((this.Modified != null))
                {
                    this.Modified(this, new System.EventArgs());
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
            /// The only string field in this binding. Its getter casts Value to string, so a null
            /// Value comes back as null instead of failing the way the numeric casts would.
            /// </summary>
            public string revision
            {
                get
                {
                    return ((string)(this.revisionParameter.Value));
                }
                set
                {
                    this.revisionParameter.Value = value;
                }
            }
        }
        
        /// <summary>
        /// Section with no scalar fields. Its one member is an array helper that is created again
        /// from Find on each bind.
        /// </summary>
        public class control_variablesClass
        {
            protected RalnoZa.Parameter m_parameter;
            
            public control_variablesClass(RalnoZa.Parameter parameter=null)
            {
                m_parameter = null;
                if((parameter != null))
                {
                    this.Initialize(parameter);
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
                    this.Initialize(value);
                }
            }
            
            public event System.EventHandler Modified;
            
            private void Initialize(RalnoZa.Parameter parameter)
            {
                if((m_parameter != null))
                {
                    m_parameter.Modified -= new System.EventHandler(this.HeaderObject_Modified);
                }
                m_parameter = parameter;
                // Replaced on every bind, like the outer section fields, so a helper reference
                // taken before Parameter is reassigned is not updated.
                this.control_var_type = new RalnoZa.ParameterSimpleTypeArrayHelper<System.Enum>(m_parameter.Find("control_var_type"));
                m_parameter.Modified += new System.EventHandler(this.HeaderObject_Modified);
            }
            
            private void HeaderObject_Modified(object sender, System.EventArgs e)
            {
                if((this.Modified != null))
                {
                    this.Modified(this, new System.EventArgs());
                }
            }
            
            /// <summary>
            /// Assigned only by Initialize, and null until a node has been bound.
            /// </summary>
            public RalnoZa.ParameterSimpleTypeArrayHelper<System.Enum> control_var_type
            {
                get;
                private set;
            }
        }
        
        /// <summary>
        /// Section wrapper holding a single enum field.
        /// </summary>
        public class control_methodClass
        {
            protected RalnoZa.Parameter m_parameter;
            
            public control_methodClass(RalnoZa.Parameter parameter=null)
            {
                m_parameter = null;
                if((parameter != null))
                {
                    this.Initialize(parameter);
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
                    this.Initialize(value);
                }
            }
            
            public event System.EventHandler Modified;
            
            private void Initialize(RalnoZa.Parameter parameter)
            {
                if((m_parameter != null))
                {
                    m_parameter.Modified -= new System.EventHandler(this.HeaderObject_Modified);
                }
                m_parameter = parameter;
                m_parameter.Modified += new System.EventHandler(this.HeaderObject_Modified);
            }
            
            private void HeaderObject_Modified(object sender, System.EventArgs e)
            {
                if((this.Modified != null))
                {
                    this.Modified(this, new System.EventArgs());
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
            /// The getter casts the child's Value to tuning_control_aec_typeEnum. The setter hands
            /// the enum value to the node unchanged.
            /// </summary>
            public ispglobalelements.tuning_control_aec_typeEnum aec_exp_control
            {
                get
                {
                    return ((ispglobalelements.tuning_control_aec_typeEnum)(this.aec_exp_controlParameter.Value));
                }
                set
                {
                    this.aec_exp_controlParameter.Value = value;
                }
            }
        }
    }
}
