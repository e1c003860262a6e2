/*
 * Maps a cc13 parameter tree onto typed members. A top-level wrapper builds one nested wrapper per
 * named section: enable flag, module and parameter versions, control variables, control methods,
 * private information, reserve data and core data. Four small subclasses bind that wrapper to the
 * cc13_bps, cc13_ife, cc13_ipe or cc13_ope node of a ParameterSet. Every wrapper rebuilds its
 * child wrappers from named children when it binds a node and moves its Modified subscription to
 * that node. Scalar members look up their child by name on each access and cast its Value. The
 * subclasses catch any failure while binding and report it through Valid instead of throwing.
 */
namespace cc_1_3_0
{
    using System;
    using RalnoZa;

    /// <summary>
    /// Top-level wrapper. When it is built with no node it stays unbound, and every section field
    /// stays null.
    /// </summary>
    public class chromatix_cc13TypeClass
    {
        public enable_sectionClass enable_section;
        public module_versionClass module_version;
        public parameter_versionClass parameter_version;
        public control_variablesClass control_variables;
        public control_methodClass control_method;
        public private_informationClass private_information;
        public chromatix_cc13_reserveTypeClass chromatix_cc13_reserve;
        public chromatix_cc13_coreTypeClass chromatix_cc13_core;

        /// <summary>
        /// Set only by Initialize, and the section fields belong to the node held here.
        /// </summary>
        protected Parameter m_parameter = null;
        /// <summary>
        /// The subclasses call this with no argument and bind later through the Parameter setter.
        /// </summary>
        public chromatix_cc13TypeClass(Parameter parameter = null)
        {
            m_parameter = null;
            if (parameter != null)
            {
                Initialize(parameter);
            }
        }

        public Parameter Parameter {
            get
            {
                return this.m_parameter; 
            }
            set
            {
                // The value must not be null, because Initialize calls Find on it.
                Initialize(value);
            }
        }

        public event EventHandler Modified;

        private void Initialize(Parameter parameter) 
        {
            // Removing the handler from the previous node keeps an old tree from raising Modified
            // on this wrapper after a rebind.
            if (m_parameter != null)
                m_parameter.Modified -= new EventHandler(HeaderObject_Modified);

            m_parameter = parameter;

            // Each section is rebuilt from the child of the same name. If Find yields null, that
            // section stays unbound, because every section constructor skips Initialize for null.
            // chromatix_cc13_core fills its list only when its own node is present.
            this.enable_section = 
                new enable_sectionClass(m_parameter.Find("enable_section"));
            this.module_version = 
                new module_versionClass(m_parameter.Find("module_version"));
            this.parameter_version = 
                new parameter_versionClass(m_parameter.Find("parameter_version"));
            this.control_variables = 
                new control_variablesClass(m_parameter.Find("control_variables"));
            this.control_method = 
                new control_methodClass(m_parameter.Find("control_method"));
            this.private_information = 
                new private_informationClass(m_parameter.Find("private_information"));
            this.chromatix_cc13_reserve = 
                new chromatix_cc13_reserveTypeClass(m_parameter.Find("chromatix_cc13_reserve"));
            this.chromatix_cc13_core = 
                new chromatix_cc13_coreTypeClass(m_parameter.Find("chromatix_cc13_core"));

            // Subscribing comes last, so if any section constructor throws, this node is never
            // subscribed, although m_parameter already points to it.
            m_parameter.Modified += new EventHandler(HeaderObject_Modified);
        }

        private void HeaderObject_Modified(object sender, EventArgs e)
        {
            // Re-raised with this wrapper as sender. Modified events from the sections are not
            // forwarded here.
            if (Modified != null)
                Modified(this, new EventArgs());
        }

        /// <summary>
        /// Wraps the node that carries the module's on/off value.
        /// </summary>
        public class enable_sectionClass
        {
            protected Parameter m_parameter = null;

        public enable_sectionClass(Parameter parameter = null)
        {
            m_parameter = null;
            if (parameter != null)
            {
             Initialize(parameter);
            }
        }

        public Parameter Parameter {
            get
            {
                return this.m_parameter; 
            }
            set
            {
                Initialize(value);
            }
        }

        public event EventHandler Modified;

        private void Initialize(Parameter parameter) 
        {
            if (m_parameter != null)
                m_parameter.Modified -= new EventHandler(HeaderObject_Modified);

            m_parameter = parameter;

            m_parameter.Modified += new EventHandler(HeaderObject_Modified);
        }

        private void HeaderObject_Modified(object sender, EventArgs e)
        {
            if (Modified != null)
                Modified(this, new EventArgs());
        }

                /// <summary>
                /// Initialize never touches "cc_enable", so binding does not depend on that child.
                /// The child is first looked up when this property is read, and that lookup throws
                /// if the wrapper is unbound, because m_parameter is then null.
                /// </summary>
                public Parameter cc_enableParameter { get { return m_parameter["cc_enable"]; } }
                /// <summary>
                /// Reads and writes go straight to the node's Value, and nothing is cached.
                /// </summary>
                public int cc_enable {
                    get
                    {
                        return (int)cc_enableParameter.Value;
                    }
                    set
                    {
                        cc_enableParameter.Value = value;
                    }
                }
        }
        /// <summary>
        /// Three integer parts of a revision, each read from and written to its own child on every
        /// access, with no lookup at bind time.
        /// </summary>
        public class module_versionClass
        {
            protected Parameter m_parameter = null;

        public module_versionClass(Parameter parameter = null)
        {
            m_parameter = null;
            if (parameter != null)
            {
             Initialize(parameter);
            }
        }

        public Parameter Parameter {
            get
            {
                return this.m_parameter; 
            }
            set
            {
                Initialize(value);
            }
        }

        public event EventHandler Modified;

        private void Initialize(Parameter parameter) 
        {
            if (m_parameter != null)
                m_parameter.Modified -= new EventHandler(HeaderObject_Modified);

            m_parameter = parameter;

            m_parameter.Modified += new EventHandler(HeaderObject_Modified);
        }

        private void HeaderObject_Modified(object sender, EventArgs e)
        {
            if (Modified != null)
                Modified(this, new EventArgs());
        }

                public Parameter major_revisionParameter { get { return m_parameter["major_revision"]; } }
                public int major_revision {
                    get
                    {
                        return (int)major_revisionParameter.Value;
                    }
                    set
                    {
                        major_revisionParameter.Value = value;
                    }
                }
                public Parameter minor_revisionParameter { get { return m_parameter["minor_revision"]; } }
                public int minor_revision {
                    get
                    {
                        return (int)minor_revisionParameter.Value;
                    }
                    set
                    {
                        minor_revisionParameter.Value = value;
                    }
                }
                public Parameter incr_revisionParameter { get { return m_parameter["incr_revision"]; } }
                public int incr_revision {
                    get
                    {
                        return (int)incr_revisionParameter.Value;
                    }
                    set
                    {
                        incr_revisionParameter.Value = value;
                    }
                }
        }
        /// <summary>
        /// Holds a single revision value.
        /// </summary>
        public class parameter_versionClass
        {
            protected Parameter m_parameter = null;

        public parameter_versionClass(Parameter parameter = null)
        {
            m_parameter = null;
            if (parameter != null)
            {
             Initialize(parameter);
            }
        }

        public Parameter Parameter {
            get
            {
                return this.m_parameter; 
            }
            set
            {
                Initialize(value);
            }
        }

        public event EventHandler Modified;

        private void Initialize(Parameter parameter) 
        {
            if (m_parameter != null)
                m_parameter.Modified -= new EventHandler(HeaderObject_Modified);

            m_parameter = parameter;

            m_parameter.Modified += new EventHandler(HeaderObject_Modified);
        }

        private void HeaderObject_Modified(object sender, EventArgs e)
        {
            if (Modified != null)
                Modified(this, new EventArgs());
        }
                public Parameter revisionParameter { get { return m_parameter["revision"]; } }
                /// <summary>
                /// Unlike module_version, this child holds text, so the getter casts Value to
                /// string and the setter stores the string as given.
                /// </summary>
                public string revision {
                    get
                    {
                        return (string)revisionParameter.Value;
                    }
                    set
                    {
                        revisionParameter.Value = value;
                    }
                }
        }
        /// <summary>
        /// Exposes the node's control variables as an array helper over System.Enum values.
        /// </summary>
        public class control_variablesClass
        {
            protected Parameter m_parameter = null;

            public control_variablesClass(Parameter parameter = null)
            {
                m_parameter = null;
                if (parameter != null)
                {
                    Initialize(parameter);
                }
            }

            public Parameter Parameter {
                get
                {
                    return this.m_parameter; 
                }
                set
                {
                    Initialize(value);
                }
            }

            public event EventHandler Modified;

            private void Initialize(Parameter parameter) 
            {
                if (m_parameter != null)
                    m_parameter.Modified -= new EventHandler(HeaderObject_Modified);

                m_parameter = parameter;
                // The helper is built from Find's result, so it receives null when the child is
                // absent, and no check is made here.
                this.control_var_type = new ParameterSimpleTypeArrayHelper<System.Enum>(m_parameter.Find("control_var_type"));

                m_parameter.Modified += new EventHandler(HeaderObject_Modified);
            }

            private void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (Modified != null)
                    Modified(this, new EventArgs());
            }

                /// <summary>
                /// Replaced on every rebind, and the private setter stops callers from swapping in
                /// another helper.
                /// </summary>
                public ParameterSimpleTypeArrayHelper<System.Enum> control_var_type { get; private set; } 
        }
        /// <summary>
        /// Two enum-typed control choices, one for exposure and one for HDR, each stored in its own
        /// child.
        /// </summary>
        public class control_methodClass
        {
            protected Parameter m_parameter = null;

        public control_methodClass(Parameter parameter = null)
        {
            m_parameter = null;
            if (parameter != null)
            {
             Initialize(parameter);
            }
        }

        public Parameter Parameter {
            get
            {
                return this.m_parameter; 
            }
            set
            {
                Initialize(value);
            }
        }

        public event EventHandler Modified;

        private void Initialize(Parameter parameter) 
        {
            if (m_parameter != null)
                m_parameter.Modified -= new EventHandler(HeaderObject_Modified);

            m_parameter = parameter;

            m_parameter.Modified += new EventHandler(HeaderObject_Modified);
        }

        private void HeaderObject_Modified(object sender, EventArgs e)
        {
            if (Modified != null)
                Modified(this, new EventArgs());
        }

                public Parameter aec_exp_controlParameter { get { return m_parameter["aec_exp_control"]; } }
                public ispglobalelements.tuning_control_aec_typeEnum aec_exp_control {
                    get
                    {
                        // The getter casts Value to the enum type. The setter assigns the enum
                        // value itself to Value, not a plain number.
                        return (ispglobalelements.tuning_control_aec_typeEnum)aec_exp_controlParameter.Value;
                    }
                    set
                    {
                        aec_exp_controlParameter.Value = value;
                    }
                }
                public Parameter aec_hdr_controlParameter { get { return m_parameter["aec_hdr_control"]; } }
                public ispglobalelements.tuning_control_aec_hdr_typeEnum aec_hdr_control {
                    get
                    {
                        return (ispglobalelements.tuning_control_aec_hdr_typeEnum)aec_hdr_controlParameter.Value;
                    }
                    set
                    {
                        aec_hdr_controlParameter.Value = value;
                    }
                }
        }
        /// <summary>
        /// Holds only a trigger wrapper for LED sensitivity and exposes no scalar values.
        /// </summary>
        public class private_informationClass
        {
            public ispglobalelements.trigger_pt_typeClass led_sensitivity_trigger;
            protected Parameter m_parameter = null;

        public private_informationClass(Parameter parameter = null)
        {
            m_parameter = null;
            if (parameter != null)
            {
                Initialize(parameter);
            }
        }

        public Parameter Parameter {
            get
            {
                return this.m_parameter; 
            }
            set
            {
                Initialize(value);
            }
        }

        public event EventHandler Modified;

        private void Initialize(Parameter parameter) 
        {
            if (m_parameter != null)
                m_parameter.Modified -= new EventHandler(HeaderObject_Modified);

            m_parameter = parameter;

            // Rebuilt from the "led_sensitivity_trigger" child on each rebind, so earlier
            // references keep the old trigger wrapper.
            this.led_sensitivity_trigger = 
                new ispglobalelements.trigger_pt_typeClass(m_parameter.Find("led_sensitivity_trigger"));

            m_parameter.Modified += new EventHandler(HeaderObject_Modified);
        }

        private void HeaderObject_Modified(object sender, EventArgs e)
        {
            if (Modified != null)
                Modified(this, new EventArgs());
        }

        }
    }
    /// <summary>
    /// Binds the shared cc13 wrapper to the "cc13_bps" node of a pipeline parameter set.
    /// </summary>
    public class cc13_bpsClass: chromatix_cc13TypeClass
    {
        /// <summary>
        /// MAJOR, MINOR and PATCH are compile-time constants of 1, 3 and 0, and nothing in this
        /// class compares them with the bound node.
        /// </summary>
        public const ushort MAJOR = 1;
        public const ushort MINOR = 3;
        public const ushort PATCH = 0;

        /// <summary>
        /// False after a failed bind, in which case the section fields may be null or only partly
        /// built.
        /// </summary>
        private bool m_valid;
        /// <summary>
        /// base() leaves the wrapper unbound, so binding happens in the try block below.
        /// </summary>
        public cc13_bpsClass(ParameterSet pipeline)
            : base()
        {
            m_valid = true;
            try
            {
                // Any exception from the set lookup, from Find or from a section constructor lands
                // in the catch.
                Parameter = pipeline["cc13_bps"];
            }
            catch
            {
                // The exception is swallowed, and Valid is the only trace of it. If the failure
                // happened inside Initialize after m_parameter was assigned, Parameter returns
                // that node while later sections stay null and Modified is not wired.
                m_valid = false;
            }
        }
        public bool Valid
        {
            get { return m_valid; }
        }
    }
    /// <summary>
    /// Same as cc13_bpsClass, but bound to "cc13_ife".
    /// </summary>
    public class cc13_ifeClass: chromatix_cc13TypeClass
    {
        public const ushort MAJOR = 1;
        public const ushort MINOR = 3;
        public const ushort PATCH = 0;

        private bool m_valid;
        public cc13_ifeClass(ParameterSet pipeline)
            : base()
        {
            m_valid = true;
            try
            {
                Parameter = pipeline["cc13_ife"];
            }
            catch
            {
                m_valid = false;
            }
        }
        public bool Valid
        {
            get { return m_valid; }
        }
    }
    /// <summary>
    /// Same pattern, bound to "cc13_ipe".
    /// </summary>
    public class cc13_ipeClass: chromatix_cc13TypeClass
    {
        public const ushort MAJOR = 1;
        public const ushort MINOR = 3;
        public const ushort PATCH = 0;

        private bool m_valid;
        public cc13_ipeClass(ParameterSet pipeline)
            : base()
        {
            m_valid = true;
            try
            {
                Parameter = pipeline["cc13_ipe"];
            }
            catch
            {
                m_valid = false;
            }
        }
        public bool Valid
        {
            get { return m_valid; }
        }
    }
    /// <summary>
    /// Same pattern, bound to "cc13_ope".
    /// </summary>
    public class cc13_opeClass: chromatix_cc13TypeClass
    {
        public const ushort MAJOR = 1;
        public const ushort MINOR = 3;
        public const ushort PATCH = 0;

        private bool m_valid;
        public cc13_opeClass(ParameterSet pipeline)
            : base()
        {
            m_valid = true;
            try
            {
                Parameter = pipeline["cc13_ope"];
            }
            catch
            {
                m_valid = false;
            }
        }
        public bool Valid
        {
            get { return m_valid; }
        }
    }
}
