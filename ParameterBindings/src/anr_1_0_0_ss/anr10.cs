namespace anr_1_0_0_ss {
    
    /// <summary>
    /// Binding class for chromatix_anr10Type
    /// 
    /// Type definition notes:
    /// This module is version 1.0.0. This chromatix initial release version.
    /// </summary>
    public class chromatix_anr10TypeClass {
        
        /// <summary>
        /// Binding class for unnamedType
        /// 
        /// Type definition notes:
        /// This module section MUST be enabled in the parameter file or module will not run.
        /// </summary>
        public enable_sectionClass enable_section;
        
        /// <summary>
        /// Binding class for unnamedType0
        /// 
        /// Type definition notes:
        /// This module section defines the version for head of chromatix type ANR10.
        /// </summary>
        public module_versionClass module_version;
        
        /// <summary>
        /// Binding class for unnamedType1
        /// 
        /// Type definition notes:
        /// This module section defines parameters version for chromatix type ANR10.
        /// </summary>
        public parameter_versionClass parameter_version;
        
        /// <summary>
        /// Binding class for unnamedType2
        /// </summary>
        public control_variablesClass control_variables;
        
        /// <summary>
        /// Binding class for unnamedType3
        /// </summary>
        public control_methodClass control_method;
        
        /// <summary>
        /// Binding class for chromatix_anr10_reserveType
        /// </summary>
        public chromatix_anr10_reserveTypeClass chromatix_anr10_reserve;
        
        /// <summary>
        /// Binding class for chromatix_anr10_coreType
        /// </summary>
        public chromatix_anr10_coreTypeClass chromatix_anr10_core;
        protected RalnoZa.Parameter m_parameter;
        
        /// <summary>
        /// Constructs a binding for type chromatix_anr10Type based on an node from a Chromatix file.
        /// </summary>
        public chromatix_anr10TypeClass(RalnoZa.Parameter parameter = null) {
            // With no node supplied, the binding stays empty. All section fields remain null until
            // Parameter is assigned.
            m_parameter = null;
            if ((parameter != null)) {
                Initialize(parameter);
            }
        }
        
        /// <summary>
        /// Change this node associated by this instances. Updates the fields and properties to the new node.
        /// </summary>
        public RalnoZa.Parameter Parameter {
            get {
                return m_parameter;
            }
            set {
                Initialize(value);
            }
        }
        
        public event System.EventHandler Modified;
        
        private void Initialize(RalnoZa.Parameter parameter) {
            // The handler is detached from the old node before replacing it. Otherwise that node
            // would keep raising Modified through this object, and rebinding to the same node
            // twice would fire the event twice per change.
            if ((m_parameter != null)) {
                m_parameter.Modified -= HeaderObject_Modified;
            }
            // The setter passes its value straight to Initialize, which uses it without a null
            // check. Setting Parameter to null therefore fails on the first Find call or on the
            // subscription below.
            m_parameter = parameter;
            // Each section is rebuilt from the new node on every rebind. Listeners attached to the
            // previous section objects' Modified events are not carried over and must subscribe
            // again.
            this.enable_section = new enable_sectionClass(m_parameter.Find("enable_section"));
            this.module_version = new module_versionClass(m_parameter.Find("module_version"));
            this.parameter_version = new parameter_versionClass(m_parameter.Find("parameter_version"));
            this.control_variables = new control_variablesClass(m_parameter.Find("control_variables"));
            this.control_method = new control_methodClass(m_parameter.Find("control_method"));
            this.chromatix_anr10_reserve = new chromatix_anr10_reserveTypeClass(m_parameter.Find("chromatix_anr10_reserve"));
            this.chromatix_anr10_core = new chromatix_anr10_coreTypeClass(m_parameter.Find("chromatix_anr10_core"));
            // Subscription comes last, after every section binding has been built from the new
            // node, so a Modified event from this node is only relayed once the fields match it.
            m_parameter.Modified += HeaderObject_Modified;
        }
        private void HeaderObject_Modified(object sender, System.EventArgs e) {
            // The event is relayed with this binding as the sender rather than the underlying
            // node, so listeners see the wrapper object.
            if ((Modified != null)) {
                Modified(this, new System.EventArgs());
            }
        }
        
        /// <summary>
        /// Binding class for unnamedType
        /// 
        /// Type definition notes:
        /// This module section MUST be enabled in the parameter file or module will not run.
        /// </summary>
        public class enable_sectionClass {
            protected RalnoZa.Parameter m_parameter;
            
            // <summary>
            /// Constructs a binding for type  based on an node from a Chromatix file.
            /// </summary>
            public enable_sectionClass(RalnoZa.Parameter parameter = null) {
                m_parameter = null;
                if ((parameter != null)) {
                    Initialize(parameter);
                }
            }
            
            /// <summary>
            /// Change this node associated by this instances. Updates the fields and properties to the new node.
            /// </summary>
            public RalnoZa.Parameter Parameter {
                get {
                    return m_parameter;
                }
                set {
                    Initialize(value);
                }
            }
            
            public event System.EventHandler Modified;
            
            private void Initialize(RalnoZa.Parameter parameter) {
                if ((m_parameter != null)) {
                    m_parameter.Modified -= HeaderObject_Modified;
                }
                m_parameter = parameter;
                m_parameter.Modified += HeaderObject_Modified;
            }
            private void HeaderObject_Modified(object sender, System.EventArgs e) {
                if ((Modified != null)) {
                    Modified(this, new System.EventArgs());
                }
            }
            
            public RalnoZa.Parameter enable_luma_noise_reductionParameter {
                get {
                    // Every access indexes the node by name again instead of caching the result,
                    // so it always reflects the node that is currently bound.
                    return m_parameter["enable_luma_noise_reduction"];
                }
            }
            
            /// <summary>
            /// Field enable_luma_noise_reduction of type tuning_control_type
            /// </summary>
            public int enable_luma_noise_reduction {
                get {
                    // The raw value is cast directly to int, so the stored value must already be a
                    // boxed int. A boxed value of any other type throws InvalidCastException
                    // instead of being converted.
                    return ((int)(enable_luma_noise_reductionParameter.Value));
                }
                set {
                    // The value is written through to the node with no range check. Any validation
                    // and change notification depend on the node's Value setter.
                    enable_luma_noise_reductionParameter.Value = value;
                }
            }
            
            public RalnoZa.Parameter enable_chroma_noise_reductionParameter {
                get {
                    return m_parameter["enable_chroma_noise_reduction"];
                }
            }
            
            /// <summary>
            /// Field enable_chroma_noise_reduction of type tuning_control_type
            /// </summary>
            public int enable_chroma_noise_reduction {
                get {
                    return ((int)(enable_chroma_noise_reductionParameter.Value));
                }
                set {
                    enable_chroma_noise_reductionParameter.Value = value;
                }
            }
        }
        
        /// <summary>
        /// Binding class for unnamedType0
        /// 
        /// Type definition notes:
        /// This module section defines the version for head of chromatix type ANR10.
        /// </summary>
        public class module_versionClass {
            protected RalnoZa.Parameter m_parameter;
            
            // <summary>
            /// Constructs a binding for type  based on an node from a Chromatix file.
            /// </summary>
            public module_versionClass(RalnoZa.Parameter parameter = null) {
                m_parameter = null;
                if ((parameter != null)) {
                    Initialize(parameter);
                }
            }
            
            /// <summary>
            /// Change this node associated by this instances. Updates the fields and properties to the new node.
            /// </summary>
            public RalnoZa.Parameter Parameter {
                get {
                    return m_parameter;
                }
                set {
                    Initialize(value);
                }
            }
            
            public event System.EventHandler Modified;
            
            private void Initialize(RalnoZa.Parameter parameter) {
                if ((m_parameter != null)) {
                    m_parameter.Modified -= HeaderObject_Modified;
                }
                m_parameter = parameter;
                m_parameter.Modified += HeaderObject_Modified;
            }
            private void HeaderObject_Modified(object sender, System.EventArgs e) {
                if ((Modified != null)) {
                    Modified(this, new System.EventArgs());
                }
            }
            
            public RalnoZa.Parameter major_revisionParameter {
                get {
                    return m_parameter["major_revision"];
                }
            }
            
            /// <summary>
            /// Field major_revision of type Tuning_uint32_t
            /// 
            /// Type description:
            /// Unsigned integer of 32 bits.
            /// </summary>
            public int major_revision {
                get {
                    // The field is declared as unsigned 32-bit but is exposed as a signed int.
                    // Values above 2147483647 do not fit, and the unboxing cast throws if the
                    // stored value is held as uint.
                    return ((int)(major_revisionParameter.Value));
                }
                set {
                    major_revisionParameter.Value = value;
                }
            }
            
            public RalnoZa.Parameter minor_revisionParameter {
                get {
                    return m_parameter["minor_revision"];
                }
            }
            
            /// <summary>
            /// Field minor_revision of type Tuning_uint32_t
            /// 
            /// Type description:
            /// Unsigned integer of 32 bits.
            /// </summary>
            public int minor_revision {
                get {
                    return ((int)(minor_revisionParameter.Value));
                }
                set {
                    minor_revisionParameter.Value = value;
                }
            }
            
            public RalnoZa.Parameter incr_revisionParameter {
                get {
                    return m_parameter["incr_revision"];
                }
            }
            
            /// <summary>
            /// Field incr_revision of type Tuning_uint32_t
            /// 
            /// Type description:
            /// Unsigned integer of 32 bits.
            /// </summary>
            public int incr_revision {
                get {
                    return ((int)(incr_revisionParameter.Value));
                }
                set {
                    incr_revisionParameter.Value = value;
                }
            }
        }
        
        /// <summary>
        /// Binding class for unnamedType1
        /// 
        /// Type definition notes:
        /// This module section defines parameters version for chromatix type ANR10.
        /// </summary>
        public class parameter_versionClass {
            protected RalnoZa.Parameter m_parameter;
            
            // <summary>
            /// Constructs a binding for type  based on an node from a Chromatix file.
            /// </summary>
            public parameter_versionClass(RalnoZa.Parameter parameter = null) {
                m_parameter = null;
                if ((parameter != null)) {
                    Initialize(parameter);
                }
            }
            
            /// <summary>
            /// Change this node associated by this instances. Updates the fields and properties to the new node.
            /// </summary>
            public RalnoZa.Parameter Parameter {
                get {
                    return m_parameter;
                }
                set {
                    Initialize(value);
                }
            }
            
            public event System.EventHandler Modified;
            
            private void Initialize(RalnoZa.Parameter parameter) {
                if ((m_parameter != null)) {
                    m_parameter.Modified -= HeaderObject_Modified;
                }
                m_parameter = parameter;
                m_parameter.Modified += HeaderObject_Modified;
            }
            private void HeaderObject_Modified(object sender, System.EventArgs e) {
                if ((Modified != null)) {
                    Modified(this, new System.EventArgs());
                }
            }
            
            public RalnoZa.Parameter revisionParameter {
                get {
                    return m_parameter["revision"];
                }
            }
            
            /// <summary>
            /// Field revision of type string
            /// </summary>
            public string revision {
                get {
                    // A null stored value comes back as null. A value of any non-string type
                    // throws InvalidCastException.
                    return ((string)(revisionParameter.Value));
                }
                set {
                    revisionParameter.Value = value;
                }
            }
        }
        
        /// <summary>
        /// Binding class for unnamedType2
        /// </summary>
        public class control_variablesClass {
            public control_var_typeClass control_var_type;
            protected RalnoZa.Parameter m_parameter;
            
            // <summary>
            /// Constructs a binding for type  based on an node from a Chromatix file.
            /// </summary>
            public control_variablesClass(RalnoZa.Parameter parameter = null) {
                m_parameter = null;
                if ((parameter != null)) {
                    Initialize(parameter);
                }
            }
            
            /// <summary>
            /// Change this node associated by this instances. Updates the fields and properties to the new node.
            /// </summary>
            public RalnoZa.Parameter Parameter {
                get {
                    return m_parameter;
                }
                set {
                    Initialize(value);
                }
            }
            
            public event System.EventHandler Modified;
            
            private void Initialize(RalnoZa.Parameter parameter) {
                if ((m_parameter != null)) {
                    m_parameter.Modified -= HeaderObject_Modified;
                }
                m_parameter = parameter;
                // Unlike the other sections, the control_var_type element accessor is built once
                // per rebind and holds the node without subscribing to it. Changes made through it
                // are reported only through the parent node's Modified event, if that node raises
                // one.
                this.control_var_type = new control_var_typeClass(m_parameter.Find("control_var_type"));
                m_parameter.Modified += HeaderObject_Modified;
            }
            private void HeaderObject_Modified(object sender, System.EventArgs e) {
                if ((Modified != null)) {
                    Modified(this, new System.EventArgs());
                }
            }
            
            public uint control_var_typeCount {
                get {
                    // The count is read live from the node on every call, so it tracks insertions
                    // and removals in the underlying list. It is cast to uint from the node's
                    // Count.
                    return ((uint)(m_parameter["control_var_type"].Count));
                }
            }
            
            /// <summary>
            /// Binding class for stg_typeEnum
            /// 
            /// Type definition notes:
            /// This module only uses sensor gain and ignores GS_ISO value. So user should always select SENSOR_GAIN.
            /// 
            /// Enumeration:
            /// Use to select between sensor gain and GS_ISO.
            /// </summary>
            public class control_var_typeClass {
                protected RalnoZa.Parameter m_parameter;
                
                public control_var_typeClass(RalnoZa.Parameter parameter) {
                    m_parameter = parameter;
                }
                /// <summary>
                /// The index goes straight to the underlying node, so any bounds check is left to
                /// that node. Valid indices run from 0 to control_var_typeCount - 1.
                /// </summary>
                public System.Enum this[int index] {
                    get {
                        // The value is returned as a general System.Enum, so callers must cast it
                        // to the concrete enum type themselves.
                        return ((System.Enum)(m_parameter[index].Value));
                    }
                    set {
                        m_parameter[index].Value = value;
                    }
                }
                public RalnoZa.Parameter Parameter {
                    get {
                        return m_parameter;
                    }
                }
            }
        }
        
        /// <summary>
        /// Binding class for unnamedType3
        /// </summary>
        public class control_methodClass {
            protected RalnoZa.Parameter m_parameter;
            
            // <summary>
            /// Constructs a binding for type  based on an node from a Chromatix file.
            /// </summary>
            public control_methodClass(RalnoZa.Parameter parameter = null) {
                m_parameter = null;
                if ((parameter != null)) {
                    Initialize(parameter);
                }
            }
            
            /// <summary>
            /// Change this node associated by this instances. Updates the fields and properties to the new node.
            /// </summary>
            public RalnoZa.Parameter Parameter {
                get {
                    return m_parameter;
                }
                set {
                    Initialize(value);
                }
            }
            
            public event System.EventHandler Modified;
            
            private void Initialize(RalnoZa.Parameter parameter) {
                if ((m_parameter != null)) {
                    m_parameter.Modified -= HeaderObject_Modified;
                }
                m_parameter = parameter;
                m_parameter.Modified += HeaderObject_Modified;
            }
            private void HeaderObject_Modified(object sender, System.EventArgs e) {
                if ((Modified != null)) {
                    Modified(this, new System.EventArgs());
                }
            }
            
            public RalnoZa.Parameter aec_exp_controlParameter {
                get {
                    return m_parameter["aec_exp_control"];
                }
            }
            
            /// <summary>
            /// Field aec_exp_control of type tuning_control_aec_type
            /// </summary>
            public ispglobalelements_ss.tuning_control_aec_typeEnum aec_exp_control {
                get {
                    // The cast requires the stored value to be a boxed
                    // tuning_control_aec_typeEnum, or a value of its exact underlying type.
                    // Anything else throws InvalidCastException.
                    return ((ispglobalelements_ss.tuning_control_aec_typeEnum)(aec_exp_controlParameter.Value));
                }
                set {
                    aec_exp_controlParameter.Value = value;
                }
            }
            
            public RalnoZa.Parameter aec_hdr_controlParameter {
                get {
                    return m_parameter["aec_hdr_control"];
                }
            }
            
            /// <summary>
            /// Field aec_hdr_control of type tuning_control_aec_hdr_type
            /// </summary>
            public ispglobalelements_ss.tuning_control_aec_hdr_typeEnum aec_hdr_control {
                get {
                    // The same cast rule applies here for tuning_control_aec_hdr_typeEnum.
                    return ((ispglobalelements_ss.tuning_control_aec_hdr_typeEnum)(aec_hdr_controlParameter.Value));
                }
                set {
                    aec_hdr_controlParameter.Value = value;
                }
            }
        }
    }
    
    /// <summary>
    /// Binding class for anr10_ipeType
    /// 
    /// Type definition notes:
    /// Software Stack: Tuning Module
    /// 
    /// Chained Type: chromatix_anr10Type
    /// 
    /// Version: 1.0.0
    /// 
    /// Chromatix Type Template Version: 0.1.0
    /// 
    /// Description: This module is an noise reduction module. It helps in smoothing the pixels based on their location.
    /// </summary>
    public class anr10_ipeClass : chromatix_anr10TypeClass {
        
        /// <summary>
        /// MAJOR, MINOR and PATCH give this binding's own version as 1.0.0. Nothing here checks
        /// them against the module_version values read from the file.
        /// </summary>
        public const ushort MAJOR = 1;
        
        public const ushort MINOR = 0;
        
        public const ushort PATCH = 0;
        private bool m_valid;
        
        public anr10_ipeClass(RalnoZa.ParameterSet pipeline) : 
                base(null) {
            // Valid starts true and is cleared only by the catch below, so it reports whether
            // binding the stage to this pipeline threw.
            this.m_valid = true;
            try {
                // Any exception while looking up or binding the "anr10_ipe" stage is swallowed and
                // recorded as Valid = false. The object is still constructed, but its section
                // fields stay null when the lookup itself throws, so callers should check Valid
                // before touching them.
                this.Parameter = pipeline["anr10_ipe"];
            }
            catch {
                this.m_valid = false;
            }
        }
        /// <summary>
        /// Valid is false when the pipeline had no usable "anr10_ipe" entry or binding to it threw.
        /// </summary>
        public bool Valid {
            get {
                return this.m_valid;
            }
        }
    }
}
