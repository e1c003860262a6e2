namespace lsc_4_0_0
{
    using RalnoZa;
    using System;

    /// <summary>
    /// Generated class for the chromatix_lsc40Type type.
    /// </summary>
    public class chromatix_lsc40TypeClass
    {
        /// <summary>Create an instance of the chromatix_lsc40TypeClass class.</summary>
        /// <param name="parameter">RalnoZa.Parameter to create the object around.</param>
        public chromatix_lsc40TypeClass(Parameter parameter = null)
        {
            // Stays unbound until a Parameter is set. Every child field is null until then.
            m_parameter = null;

            if (parameter != null)
            {
                Initialize(parameter);
            } // if
        } // chromatix_lsc40TypeClass()

        /// <summary>Get/set the underlying Parameter of the chromatix_lsc40TypeClass object.</summary>
        public Parameter Parameter
        {
            get
            {
                return m_parameter;
            } // get
            set
            {
                // Rebinding replaces all nine child wrappers at once. Old child references stop
                // tracking this object.
                Initialize(value);
            } // set
        } // Parameter

        public enable_sectionClass enable_section;

        public module_versionClass module_version;

        public parameter_versionClass parameter_version;

        public control_variablesClass control_variables;

        public control_methodClass control_method;

        public private_informationClass private_information;

        public chromatix_lsc40_reserveTypeClass chromatix_lsc40_reserve;

        public chromatix_lsc40_coreTypeClass chromatix_lsc40_core;

        public chromatix_lsc40_goldenTypeClass chromatix_lsc40_golden;

        /// <summary>The underlying Parameter the class was built around.</summary>
        protected Parameter m_parameter;

        /// <summary>Fired after the Parameter is modified by something other than the class.</summary>
        public event EventHandler Modified;

        /// <summary>Configures the object around the specified Parameter.</summary>
        private void Initialize(Parameter parameter)
        {
            if (m_parameter != null)
            {
                // The old node's handler is removed before rebinding, so events are not forwarded
                // twice.
                m_parameter.Modified -= HeaderObject_Modified;
            } // if

            m_parameter = parameter;
            // Each child uses Find, so an absent section gives an unbound child wrapper rather
            // than an exception here.
            enable_section = new enable_sectionClass(m_parameter.Find("enable_section")); // Child
            module_version = new module_versionClass(m_parameter.Find("module_version")); // Child
            parameter_version = new parameter_versionClass(m_parameter.Find("parameter_version")); // Child
            control_variables = new control_variablesClass(m_parameter.Find("control_variables")); // Child
            control_method = new control_methodClass(m_parameter.Find("control_method")); // Child
            private_information = new private_informationClass(m_parameter.Find("private_information")); // Child
            chromatix_lsc40_reserve = new chromatix_lsc40_reserveTypeClass(m_parameter.Find("chromatix_lsc40_reserve")); // Child
            // The core child builds its own lens-position wrappers when bound. This assignment can
            // therefore throw if its array node is missing.
            chromatix_lsc40_core = new chromatix_lsc40_coreTypeClass(m_parameter.Find("chromatix_lsc40_core")); // Child
            chromatix_lsc40_golden = new chromatix_lsc40_goldenTypeClass(m_parameter.Find("chromatix_lsc40_golden")); // Child

            // Subscribed last, after every child is built.
            m_parameter.Modified += new EventHandler(HeaderObject_Modified);
        } // Initialize()

        /// <summary>Passes the Modified event to any other objects initialized around it.</summary>
        private void HeaderObject_Modified(object sender, EventArgs e)
        {
            // If anyone's listening...
            if (Modified != null)
            {
                // Only changes reported on this node are forwarded. Children raise their own
                // Modified events separately.
                Modified(this, new EventArgs());
            } // if
        } // HeaderObject_Modified()

        /// <summary>Generated class for the chromatix_lsc40_enable_sectionType type.</summary>
        public class enable_sectionClass
        {
            /// <summary>Create an instance of the enable_sectionClass class.</summary>
            /// <param name="parameter">RalnoZa.Parameter to create the object around.</param>
            public enable_sectionClass(Parameter parameter = null)
            {
                // Unbound until a Parameter is given. Value accessors dereference it without
                // checking.
                m_parameter = null;

                if (parameter != null)
                {
                    Initialize(parameter);
                } // if
            } // enable_sectionClass()

            /// <summary>Get/set the underlying Parameter of the enable_sectionClass object.</summary>
            public Parameter Parameter
            {
                get
                {
                    return m_parameter;
                } // get
                set
                {
                    Initialize(value);
                } // set
            } // Parameter

            /// <summary>The underlying Parameter the class was built around.</summary>
            protected Parameter m_parameter;

            /// <summary>Fired after the Parameter is modified by something other than the class.</summary>
            public event EventHandler Modified;

            /// <summary>Configures the object around the specified Parameter.</summary>
            private void Initialize(Parameter parameter)
            {
                if (m_parameter != null)
                {
                    m_parameter.Modified -= HeaderObject_Modified;
                } // if

                m_parameter = parameter;

                // The handler is attached only after the field is set, so forwarded events always
                // refer to the current node.
                m_parameter.Modified += new EventHandler(HeaderObject_Modified);
            } // Initialize()

            /// <summary>Passes the Modified event to any other objects initialized around it.</summary>
            private void HeaderObject_Modified(object sender, EventArgs e)
            {
                // If anyone's listening...
                if (Modified != null)
                {
                    Modified(this, new EventArgs());
                } // if
            } // HeaderObject_Modified()

            /// <summary>Wrapper around the rolloff_enable parameter.  Integer.</summary>
            public Parameter rolloff_enableParameter
            {
                get
                {
                    // Looked up by indexer on every access, so nothing is cached across rebinds.
                    return m_parameter["rolloff_enable"];
                } // get
            } // rolloff_enableParameter

            /// <summary>The value associated with rolloff_enableParameter.</summary>
            public int rolloff_enable
            {
                get
                {
                    // An unboxing cast, so the stored value must be exactly an int, or it throws.
                    return (int)rolloff_enableParameter.Value;
                }
                set
                {
                    // Assigned boxed. Any range checking is left to the Parameter.
                    rolloff_enableParameter.Value = value;
                } // set
            } // rolloff_enable

            /// <summary>Wrapper around the alsc_enable parameter.  Integer.</summary>
            public Parameter alsc_enableParameter
            {
                get
                {
                    // Fetched by name on each read, just like rolloff_enable.
                    return m_parameter["alsc_enable"];
                } // get
            } // alsc_enableParameter

            /// <summary>The value associated with alsc_enableParameter.</summary>
            public int alsc_enable
            {
                get
                {
                    // The stored value must be a boxed int, or the cast throws.
                    return (int)alsc_enableParameter.Value;
                }
                set
                {
                    alsc_enableParameter.Value = value;
                } // set
            } // alsc_enable
        } // enable_sectionClass

        /// <summary>Generated class for the chromatix_lsc40_module_versionType type.</summary>
        public class module_versionClass
        {
            /// <summary>Create an instance of the module_versionClass class.</summary>
            /// <param name="parameter">RalnoZa.Parameter to create the object around.</param>
            public module_versionClass(Parameter parameter = null)
            {
                // Unbound until a Parameter is supplied.
                m_parameter = null;

                if (parameter != null)
                {
                    Initialize(parameter);
                } // if
            } // module_versionClass()

            /// <summary>Get/set the underlying Parameter of the module_versionClass object.</summary>
            public Parameter Parameter
            {
                get
                {
                    return m_parameter;
                } // get
                set
                {
                    Initialize(value);
                } // set
            } // Parameter

            /// <summary>The underlying Parameter the class was built around.</summary>
            protected Parameter m_parameter;

            /// <summary>Fired after the Parameter is modified by something other than the class.</summary>
            public event EventHandler Modified;

            /// <summary>Configures the object around the specified Parameter.</summary>
            private void Initialize(Parameter parameter)
            {
                if (m_parameter != null)
                {
                    m_parameter.Modified -= HeaderObject_Modified;
                } // if

                m_parameter = parameter;

                // The subscription follows the assignment, so only the current node is observed.
                m_parameter.Modified += new EventHandler(HeaderObject_Modified);
            } // Initialize()

            /// <summary>Passes the Modified event to any other objects initialized around it.</summary>
            private void HeaderObject_Modified(object sender, EventArgs e)
            {
                // If anyone's listening...
                if (Modified != null)
                {
                    Modified(this, new EventArgs());
                } // if
            } // HeaderObject_Modified()

            /// <summary>Wrapper around the major_revision parameter.  Signed 32-bit integer.</summary>
            public Parameter major_revisionParameter
            {
                get
                {
                    return m_parameter["major_revision"];
                } // get
            } // major_revisionParameter

            /// <summary>The value associated with major_revisionParameter.</summary>
            public int major_revision
            {
                get
                {
                    // An unboxing cast, so a stored value of any other numeric type throws rather
                    // than converting.
                    return (int)major_revisionParameter.Value;
                }
                set
                {
                    major_revisionParameter.Value = value;
                } // set
            } // major_revision

            /// <summary>Wrapper around the minor_revision parameter.  Signed 32-bit integer.</summary>
            public Parameter minor_revisionParameter
            {
                get
                {
                    return m_parameter["minor_revision"];
                } // get
            } // minor_revisionParameter

            /// <summary>The value associated with minor_revisionParameter.</summary>
            public int minor_revision
            {
                get
                {
                    // Same exact-int requirement as major_revision.
                    return (int)minor_revisionParameter.Value;
                }
                set
                {
                    minor_revisionParameter.Value = value;
                } // set
            } // minor_revision

            /// <summary>Wrapper around the incr_revision parameter.  Signed 32-bit integer.</summary>
            public Parameter incr_revisionParameter
            {
                get
                {
                    return m_parameter["incr_revision"];
                } // get
            } // incr_revisionParameter

            /// <summary>The value associated with incr_revisionParameter.</summary>
            public int incr_revision
            {
                get
                {
                    // Same exact-int requirement as major_revision.
                    return (int)incr_revisionParameter.Value;
                }
                set
                {
                    incr_revisionParameter.Value = value;
                } // set
            } // incr_revision
        } // module_versionClass

        /// <summary>Generated class for the chromatix_lsc40_parameter_versionType type.</summary>
        public class parameter_versionClass
        {
            /// <summary>Create an instance of the parameter_versionClass class.</summary>
            /// <param name="parameter">RalnoZa.Parameter to create the object around.</param>
            public parameter_versionClass(Parameter parameter = null)
            {
                // Unbound until a Parameter is supplied.
                m_parameter = null;

                if (parameter != null)
                {
                    Initialize(parameter);
                } // if
            } // parameter_versionClass()

            /// <summary>Get/set the underlying Parameter of the parameter_versionClass object.</summary>
            public Parameter Parameter
            {
                get
                {
                    return m_parameter;
                } // get
                set
                {
                    Initialize(value);
                } // set
            } // Parameter

            /// <summary>The underlying Parameter the class was built around.</summary>
            protected Parameter m_parameter;

            /// <summary>Fired after the Parameter is modified by something other than the class.</summary>
            public event EventHandler Modified;

            /// <summary>Configures the object around the specified Parameter.</summary>
            private void Initialize(Parameter parameter)
            {
                if (m_parameter != null)
                {
                    m_parameter.Modified -= HeaderObject_Modified;
                } // if

                m_parameter = parameter;

                m_parameter.Modified += new EventHandler(HeaderObject_Modified);
            } // Initialize()

            /// <summary>Passes the Modified event to any other objects initialized around it.</summary>
            private void HeaderObject_Modified(object sender, EventArgs e)
            {
                // If anyone's listening...
                if (Modified != null)
                {
                    Modified(this, new EventArgs());
                } // if
            } // HeaderObject_Modified()

            /// <summary>Wrapper around the revision parameter.  MUnion.String: xsd:string.</summary>
            public Parameter revisionParameter
            {
                get
                {
                    return m_parameter["revision"];
                } // get
            } // revisionParameter

            /// <summary>The value associated with revisionParameter.</summary>
            public string revision
            {
                get
                {
                    // A cast, not a conversion. A non-string value throws and a null value returns
                    // null.
                    return (string)revisionParameter.Value;
                }
                set
                {
                    revisionParameter.Value = value;
                } // set
            } // revision
        } // parameter_versionClass

        /// <summary>Generated class for the chromatix_lsc40_control_variablesType type.</summary>
        public class control_variablesClass
        {
            /// <summary>Create an instance of the control_variablesClass class.</summary>
            /// <param name="parameter">RalnoZa.Parameter to create the object around.</param>
            public control_variablesClass(Parameter parameter = null)
            {
                // Unbound until a Parameter is supplied. control_var_type stays null until then.
                m_parameter = null;

                if (parameter != null)
                {
                    Initialize(parameter);
                } // if
            } // control_variablesClass()

            /// <summary>Get/set the underlying Parameter of the control_variablesClass object.</summary>
            public Parameter Parameter
            {
                get
                {
                    return m_parameter;
                } // get
                set
                {
                    Initialize(value);
                } // set
            } // Parameter

            /// <summary>Wrapper around the control_var_type parameter.  Simple type array: tuning_module_control_var_typeEnum.</summary>
            public ParameterSimpleTypeArrayHelper<Enum> control_var_type { get; private set; }

            /// <summary>The underlying Parameter the class was built around.</summary>
            protected Parameter m_parameter;

            /// <summary>Fired after the Parameter is modified by something other than the class.</summary>
            public event EventHandler Modified;

            /// <summary>Configures the object around the specified Parameter.</summary>
            private void Initialize(Parameter parameter)
            {
                if (m_parameter != null)
                {
                    m_parameter.Modified -= HeaderObject_Modified;
                } // if

                m_parameter = parameter;
                // Rebuilt on each rebind with Find, so a missing node gives a helper around null
                // rather than an exception here.
                control_var_type = new ParameterSimpleTypeArrayHelper<Enum>(m_parameter.Find("control_var_type")); // ParameterSimpleTypeArrayHelper

                m_parameter.Modified += new EventHandler(HeaderObject_Modified);
            } // Initialize()

            /// <summary>Passes the Modified event to any other objects initialized around it.</summary>
            private void HeaderObject_Modified(object sender, EventArgs e)
            {
                // If anyone's listening...
                if (Modified != null)
                {
                    Modified(this, new EventArgs());
                } // if
            } // HeaderObject_Modified()
        } // control_variablesClass

        /// <summary>Generated class for the chromatix_lsc40_control_methodType type.</summary>
        public class control_methodClass
        {
            /// <summary>Create an instance of the control_methodClass class.</summary>
            /// <param name="parameter">RalnoZa.Parameter to create the object around.</param>
            public control_methodClass(Parameter parameter = null)
            {
                // Unbound until a Parameter is supplied.
                m_parameter = null;

                if (parameter != null)
                {
                    Initialize(parameter);
                } // if
            } // control_methodClass()

            /// <summary>Get/set the underlying Parameter of the control_methodClass object.</summary>
            public Parameter Parameter
            {
                get
                {
                    return m_parameter;
                } // get
                set
                {
                    Initialize(value);
                } // set
            } // Parameter

            /// <summary>The underlying Parameter the class was built around.</summary>
            protected Parameter m_parameter;

            /// <summary>Fired after the Parameter is modified by something other than the class.</summary>
            public event EventHandler Modified;

            /// <summary>Configures the object around the specified Parameter.</summary>
            private void Initialize(Parameter parameter)
            {
                if (m_parameter != null)
                {
                    m_parameter.Modified -= HeaderObject_Modified;
                } // if

                m_parameter = parameter;

                m_parameter.Modified += new EventHandler(HeaderObject_Modified);
            } // Initialize()

            /// <summary>Passes the Modified event to any other objects initialized around it.</summary>
            private void HeaderObject_Modified(object sender, EventArgs e)
            {
                // If anyone's listening...
                if (Modified != null)
                {
                    Modified(this, new EventArgs());
                } // if
            } // HeaderObject_Modified()

            /// <summary>Wrapper around the aec_exp_control parameter.  Simple type: tuning_control_aec_typeEnum.</summary>
            public Parameter aec_exp_controlParameter
            {
                get
                {
                    return m_parameter["aec_exp_control"];
                } // get
            } // aec_exp_controlParameter

            /// <summary>The value associated with aec_exp_controlParameter.</summary>
            public ispglobalelements.tuning_control_aec_typeEnum aec_exp_control
            {
                get
                {
                    // The unboxing cast requires the stored value to be this exact enum type.
                    return (ispglobalelements.tuning_control_aec_typeEnum)aec_exp_controlParameter.Value;
                }
                set
                {
                    // The enum is stored boxed as its own type, which matches what the getter
                    // expects.
                    aec_exp_controlParameter.Value = value;
                } // set
            } // aec_exp_control

            /// <summary>Wrapper around the aec_hdr_control parameter.  Simple type: tuning_control_aec_hdr_typeEnum.</summary>
            public Parameter aec_hdr_controlParameter
            {
                get
                {
                    return m_parameter["aec_hdr_control"];
                } // get
            } // aec_hdr_controlParameter

            /// <summary>The value associated with aec_hdr_controlParameter.</summary>
            public ispglobalelements.tuning_control_aec_hdr_typeEnum aec_hdr_control
            {
                get
                {
                    // The stored value must be this exact enum type, or the cast throws.
                    return (ispglobalelements.tuning_control_aec_hdr_typeEnum)aec_hdr_controlParameter.Value;
                }
                set
                {
                    aec_hdr_controlParameter.Value = value;
                } // set
            } // aec_hdr_control
        } // control_methodClass

        /// <summary>Generated class for the chromatix_lsc40_private_informationType type.</summary>
        public class private_informationClass
        {
            /// <summary>Create an instance of the private_informationClass class.</summary>
            /// <param name="parameter">RalnoZa.Parameter to create the object around.</param>
            public private_informationClass(Parameter parameter = null)
            {
                // Unbound until a Parameter is supplied.
                m_parameter = null;

                if (parameter != null)
                {
                    Initialize(parameter);
                } // if
            } // private_informationClass()

            /// <summary>Get/set the underlying Parameter of the private_informationClass object.</summary>
            public Parameter Parameter
            {
                get
                {
                    return m_parameter;
                } // get
                set
                {
                    Initialize(value);
                } // set
            } // Parameter

            public ispglobalelements.trigger_pt_typeClass led_sensitivity_trigger;

            /// <summary>The underlying Parameter the class was built around.</summary>
            protected Parameter m_parameter;

            /// <summary>Fired after the Parameter is modified by something other than the class.</summary>
            public event EventHandler Modified;

            /// <summary>Configures the object around the specified Parameter.</summary>
            private void Initialize(Parameter parameter)
            {
                if (m_parameter != null)
                {
                    m_parameter.Modified -= HeaderObject_Modified;
                } // if

                m_parameter = parameter;
                // Rebuilt on every rebind. A missing node leaves the trigger wrapper unbound.
                led_sensitivity_trigger = new ispglobalelements.trigger_pt_typeClass(m_parameter.Find("led_sensitivity_trigger")); // Child

                m_parameter.Modified += new EventHandler(HeaderObject_Modified);
            } // Initialize()

            /// <summary>Passes the Modified event to any other objects initialized around it.</summary>
            private void HeaderObject_Modified(object sender, EventArgs e)
            {
                // If anyone's listening...
                if (Modified != null)
                {
                    Modified(this, new EventArgs());
                } // if
            } // HeaderObject_Modified()
        } // private_informationClass

    } // chromatix_lsc40TypeClass
} // namespace
