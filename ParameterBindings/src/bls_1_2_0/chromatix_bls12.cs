/*
 * Binds the bls12 parameter layout to typed accessor classes over a Parameter tree. The top
 * wrapper builds one wrapper per named section of its node (enable flag, module and parameter
 * versions, control variables, control method, private information and the core block), and each
 * section reads and writes values by looking up named children of its own node. Three subclasses
 * bind this layout to the nodes named bls12_bps, bls12_ife and bls12_ope in a ParameterSet and
 * record whether binding succeeded. Every wrapper re-raises its node's Modified event with itself
 * as sender.
 */
namespace bls_1_2_0
{
    using System;
    using System.Xml.Serialization;
    using RalnoZa;
    using ispglobalelements;

    /// <summary>
    /// Constructing it without a node, as the subclasses do through base(), leaves every section
    /// field null until Parameter is assigned.
    /// </summary>
    public class chromatix_bls12TypeClass
    {
        public chromatix_bls12TypeClass.enable_sectionClass enable_section;
        public chromatix_bls12TypeClass.module_versionClass module_version;
        public chromatix_bls12TypeClass.parameter_versionClass parameter_version;
        public chromatix_bls12TypeClass.control_variablesClass control_variables;
        public chromatix_bls12TypeClass.control_methodClass control_method;
        public chromatix_bls12TypeClass.private_informationClass private_information;
        public chromatix_bls12_coreTypeClass chromatix_bls12_core;

        // Parameter object and modified event support
        protected Parameter m_parameter;
        public chromatix_bls12TypeClass(Parameter parameter = null)
        {
            m_parameter = null;
            if (parameter != null)
            {
                this.Initialize(parameter);
            }
        }

        public Parameter Parameter
        {
            get { return m_parameter; }
            set { Initialize(value); }
        }

        public event EventHandler Modified;

        /// <summary>
        /// Unhooks from any previous node, replaces all seven section wrappers with new ones built
        /// from the named children, and only then subscribes; handlers on old section instances are
        /// not moved to the new ones.
        /// </summary>
        private void Initialize(Parameter parameter)
        {
            if (m_parameter != null)
            {
                m_parameter.Modified -= HeaderObject_Modified;
            }

            m_parameter = parameter;
            // Sections are looked up with Find, so if it returns null for a name the section
            // wrapper is created unbound instead of failing here, and its properties fail only
            // when read.
            enable_section = new chromatix_bls12TypeClass.enable_sectionClass(m_parameter.Find("enable_section"));
            module_version = new chromatix_bls12TypeClass.module_versionClass(m_parameter.Find("module_version"));
            parameter_version = new chromatix_bls12TypeClass.parameter_versionClass(m_parameter.Find("parameter_version"));
            control_variables = new chromatix_bls12TypeClass.control_variablesClass(m_parameter.Find("control_variables"));
            control_method = new chromatix_bls12TypeClass.control_methodClass(m_parameter.Find("control_method"));
            private_information = new chromatix_bls12TypeClass.private_informationClass(m_parameter.Find("private_information"));
            chromatix_bls12_core = new chromatix_bls12_coreTypeClass(m_parameter.Find("chromatix_bls12_core"));

            m_parameter.Modified += HeaderObject_Modified;
        }

        /// <summary>
        /// Raised only for changes reported by this wrapper's own node, with the wrapper as sender.
        /// </summary>
        private void HeaderObject_Modified(object sender, EventArgs e)
        {
            if (Modified != null)
            {
                Modified(this, new EventArgs());
            }
        }


        /// <summary>
        /// Exposes the enable flag as an Int32 read from and written to the child named bls_enable
        /// on each access.
        /// </summary>
        public class enable_sectionClass
        {
            // Parameter object and modified event support
            protected Parameter m_parameter;
            public enable_sectionClass(Parameter parameter = null)
            {
                m_parameter = null;
                if (parameter != null)
                {
                    this.Initialize(parameter);
                }
            }

            public Parameter Parameter
            {
                get { return m_parameter; }
                set { Initialize(value); }
            }

            public event EventHandler Modified;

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

            public Parameter bls_enableParameter
            {
                get { return m_parameter["bls_enable"]; }
            }

            /// <summary>
            /// The wrapper passes any Int32 through without a range check, and the read cast
            /// assumes the node stores an Int32.
            /// </summary>
            public Int32 bls_enable
            {
                get { return (Int32)bls_enableParameter.Value; }
                set { bls_enableParameter.Value = value; }
            }
        }

        /// <summary>
        /// Three Int32 revision numbers, each backed by its own named child and resolved again on
        /// every access.
        /// </summary>
        public class module_versionClass
        {
            // Parameter object and modified event support
            protected Parameter m_parameter;
            public module_versionClass(Parameter parameter = null)
            {
                m_parameter = null;
                if (parameter != null)
                {
                    this.Initialize(parameter);
                }
            }

            public Parameter Parameter
            {
                get { return m_parameter; }
                set { Initialize(value); }
            }

            public event EventHandler Modified;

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

            public Parameter major_revisionParameter
            {
                get { return m_parameter["major_revision"]; }
            }

            public Int32 major_revision
            {
                get { return (Int32)major_revisionParameter.Value; }
                set { major_revisionParameter.Value = value; }
            }

            public Parameter minor_revisionParameter
            {
                get { return m_parameter["minor_revision"]; }
            }

            public Int32 minor_revision
            {
                get { return (Int32)minor_revisionParameter.Value; }
                set { minor_revisionParameter.Value = value; }
            }

            public Parameter incr_revisionParameter
            {
                get { return m_parameter["incr_revision"]; }
            }

            public Int32 incr_revision
            {
                get { return (Int32)incr_revisionParameter.Value; }
                set { incr_revisionParameter.Value = value; }
            }
        }

        /// <summary>
        /// Holds the revision as a String; because the getter casts Value, a null value reads back
        /// as null.
        /// </summary>
        public class parameter_versionClass
        {
            // Parameter object and modified event support
            protected Parameter m_parameter;
            public parameter_versionClass(Parameter parameter = null)
            {
                m_parameter = null;
                if (parameter != null)
                {
                    this.Initialize(parameter);
                }
            }

            public Parameter Parameter
            {
                get { return m_parameter; }
                set { Initialize(value); }
            }

            public event EventHandler Modified;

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

            public Parameter revisionParameter
            {
                get { return m_parameter["revision"]; }
            }

            public String revision
            {
                get { return (String)revisionParameter.Value; }
                set { revisionParameter.Value = value; }
            }
        }

        /// <summary>
        /// Wraps the control_var_type child in an array helper of Enum values; unlike the plain
        /// properties, the helper is created once per bind and kept until the next bind.
        /// </summary>
        public class control_variablesClass
        {
            // Parameter object and modified event support
            protected Parameter m_parameter;
            public control_variablesClass(Parameter parameter = null)
            {
                m_parameter = null;
                if (parameter != null)
                {
                    this.Initialize(parameter);
                }
            }

            public Parameter Parameter
            {
                get { return m_parameter; }
                set { Initialize(value); }
            }

            public event EventHandler Modified;

            private void Initialize(Parameter parameter)
            {
                if (m_parameter != null)
                {
                    m_parameter.Modified -= HeaderObject_Modified;
                }

                m_parameter = parameter;

                // Created from the Find result, so a missing child gives a helper built from null;
                // the private setter leaves Initialize as the only place that replaces it.
                control_var_type = new ParameterSimpleTypeArrayHelper<Enum>(m_parameter.Find("control_var_type"));

                m_parameter.Modified += HeaderObject_Modified;
            }

            private void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (Modified != null)
                {
                    Modified(this, new EventArgs());
                }
            }

            public ParameterSimpleTypeArrayHelper<Enum> control_var_type
            {
                private set;
                get;
            }
        }

        /// <summary>
        /// Two enum-typed properties, each backed by its own named child; each read casts Value and
        /// assumes the node holds that enum type.
        /// </summary>
        public class control_methodClass
        {
            // Parameter object and modified event support
            protected Parameter m_parameter;
            public control_methodClass(Parameter parameter = null)
            {
                m_parameter = null;
                if (parameter != null)
                {
                    this.Initialize(parameter);
                }
            }

            public Parameter Parameter
            {
                get { return m_parameter; }
                set { Initialize(value); }
            }

            public event EventHandler Modified;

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

            public Parameter aec_exp_controlParameter
            {
                get { return m_parameter["aec_exp_control"]; }
            }

            public tuning_control_aec_typeEnum aec_exp_control
            {
                get { return (tuning_control_aec_typeEnum)aec_exp_controlParameter.Value; }
                set { aec_exp_controlParameter.Value = value; }
            }

            public Parameter aec_hdr_controlParameter
            {
                get { return m_parameter["aec_hdr_control"]; }
            }

            public tuning_control_aec_hdr_typeEnum aec_hdr_control
            {
                get { return (tuning_control_aec_hdr_typeEnum)aec_hdr_controlParameter.Value; }
                set { aec_hdr_controlParameter.Value = value; }
            }
        }

        /// <summary>
        /// Holds only the led_sensitivity_trigger wrapper, rebuilt from the child of that name on
        /// each bind.
        /// </summary>
        public class private_informationClass
        {
            public trigger_pt_typeClass led_sensitivity_trigger;

            // Parameter object and modified event support
            protected Parameter m_parameter;
            public private_informationClass(Parameter parameter = null)
            {
                m_parameter = null;
                if (parameter != null)
                {
                    this.Initialize(parameter);
                }
            }

            public Parameter Parameter
            {
                get { return m_parameter; }
                set { Initialize(value); }
            }

            public event EventHandler Modified;

            private void Initialize(Parameter parameter)
            {
                if (m_parameter != null)
                {
                    m_parameter.Modified -= HeaderObject_Modified;
                }

                m_parameter = parameter;
                led_sensitivity_trigger = new trigger_pt_typeClass(m_parameter.Find("led_sensitivity_trigger"));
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
    }

    /// <summary>
    /// Binds the shared layout to the node named bls12_bps in a pipeline ParameterSet; MAJOR, MINOR
    /// and PATCH give the version 1.2.0 as constants.
    /// </summary>
    public class bls12_bpsClass:chromatix_bls12TypeClass
    {
        public const ushort MAJOR = 1;
        public const ushort MINOR = 2;
        public const ushort PATCH = 0;

        private bool m_valid;
        public bls12_bpsClass(ParameterSet pipeline)
            : base()
        {
            // Valid starts true and is cleared only when the lookup or the binding throws; the
            // exception itself is discarded. If the throw comes inside Initialize after
            // m_parameter was stored, Parameter returns that node while the sections after the
            // failing one stay unbuilt.
            m_valid = true;
            try
            {
                // Assigning through the Parameter property runs Initialize, which builds all
                // sections; assigning the field directly would leave them null.
                Parameter = pipeline["bls12_bps"];
            }
            catch
            {
                m_valid = false;
            }
        }

        /// <summary>
        /// Quaity indicator for this parameter
        /// </summary>        
        public Boolean Valid { get { return m_valid; } }
    }
    /// <summary>
    /// Same as the bps binding, but bound to the node named bls12_ife.
    /// </summary>
    public class bls12_ifeClass:chromatix_bls12TypeClass
    {
        public const ushort MAJOR = 1;
        public const ushort MINOR = 2;
        public const ushort PATCH = 0;

        private bool m_valid;
        public bls12_ifeClass(ParameterSet pipeline)
            : base()
        {
            m_valid = true;
            try
            {
                // If the lookup throws, Initialize never runs, so Parameter stays null and every
                // section field stays null.
                Parameter = pipeline["bls12_ife"];
            }
            catch
            {
                m_valid = false;
            }
        }

        /// <summary>
        /// Quaity indicator for this parameter
        /// </summary>        
        public Boolean Valid { get { return m_valid; } }
    }
    /// <summary>
    /// Binds the node named bls12_ope with the same version constants and the same failure
    /// handling.
    /// </summary>
    public class bls12_opeClass:chromatix_bls12TypeClass
    {
        public const ushort MAJOR = 1;
        public const ushort MINOR = 2;
        public const ushort PATCH = 0;

        private bool m_valid;
        public bls12_opeClass(ParameterSet pipeline)
            : base()
        {
            m_valid = true;
            try
            {
                // Any exception here only clears Valid, so the constructor itself never throws
                // from the lookup or the binding.
                Parameter = pipeline["bls12_ope"];
            }
            catch
            {
                m_valid = false;
            }
        }

        /// <summary>
        /// Quaity indicator for this parameter
        /// </summary>        
        public Boolean Valid { get { return m_valid; } }
    }
}
