/*
 * Wraps a gamma 1.6.0 node in typed classes: a top wrapper builds one wrapper per named section
 * from the child Find returns, and each wrapper re-raises its node's Modified event with itself as
 * sender. The sections expose scalar fields through indexer lookups on every access, an array
 * through a helper, and a trigger wrapper. Two derived classes bind this layout to the
 * "gamma16_bps" and "gamma16_ife" entries of a ParameterSet and record in Valid whether that
 * binding succeeded.
 */
using RalnoZa;
using System;

namespace gamma_1_6_0
{
    /// <summary>
    /// Rebinding through Parameter replaces all seven section fields at once; code holding an old
    /// section wrapper keeps the one bound to the previous node.
    /// </summary>
    public class chromatix_gamma16TypeClass
    {
        public enable_sectionClass enable_section;
        public module_versionClass module_version;
        public parameter_versionClass parameter_version;
        public control_variablesClass control_variables;
        public control_methodClass control_method;
        public private_informationClass private_information;
        public chromatix_gamma16_coreTypeClass chromatix_gamma16_core;
        protected Parameter m_parameter = null;
        /// <summary>
        /// The derived classes pass null here, so no section exists until their constructors set
        /// Parameter.
        /// </summary>
        public chromatix_gamma16TypeClass(Parameter parameter = null)
        {
            m_parameter = null;
            if (parameter != null)
            {
                Initialize(parameter);
            }
        }
        public Parameter Parameter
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
        private void Initialize(Parameter parameter)
        {
            // Skipped on the first bind; afterwards it detaches from the old node before
            // switching.
            if (m_parameter != null)
            {
                m_parameter.Modified -= HeaderObject_Modified;
            }
            m_parameter = parameter;
            // A null from Find leaves that section created but unbound, since each section
            // constructor in this class initializes only for a non-null parameter.
            enable_section = new enable_sectionClass(m_parameter.Find("enable_section"));
            module_version = new module_versionClass(m_parameter.Find("module_version"));
            parameter_version = new parameter_versionClass(m_parameter.Find("parameter_version"));
            control_variables = new control_variablesClass(m_parameter.Find("control_variables"));
            control_method = new control_methodClass(m_parameter.Find("control_method"));
            private_information = new private_informationClass(m_parameter.Find("private_information"));
            this.chromatix_gamma16_core = new chromatix_gamma16_coreTypeClass(m_parameter.Find("chromatix_gamma16_core"));
            m_parameter.Modified += HeaderObject_Modified;
        }
        private void HeaderObject_Modified(object sender, EventArgs e)
        {
            if (Modified != null)
                Modified(this, new EventArgs());
        }
        /// <summary>
        /// A single integer switch read and written through the "gamma_enable" child.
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
            public Parameter Parameter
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
                    Modified(this, new EventArgs());
            }
            /// <summary>
            /// Looked up on each access, so it follows the node bound at that moment.
            /// </summary>
            public Parameter gamma_enableParameter
            {
                get
                {
                    return m_parameter["gamma_enable"];
                }
            }
            public int gamma_enable
            {
                get { return (int)gamma_enableParameter.Value; }
                set { gamma_enableParameter.Value = value; }
            }
        }
        /// <summary>
        /// Three integer revision fields, each resolved through the indexer on every get and set.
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
            public Parameter Parameter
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
                    Modified(this, new EventArgs());
            }
            public Parameter major_revisionParameter
            {
                get
                {
                    return m_parameter["major_revision"];
                }
            }
            public int major_revision
            {
                get { return (int)major_revisionParameter.Value; }
                set { major_revisionParameter.Value = value; }
            }
            public Parameter minor_revisionParameter
            {
                get
                {
                    return m_parameter["minor_revision"];
                }
            }
            public int minor_revision
            {
                get { return (int)minor_revisionParameter.Value; }
                set { minor_revisionParameter.Value = value; }
            }
            public Parameter incr_revisionParameter
            {
                get
                {
                    return m_parameter["incr_revision"];
                }
            }
            public int incr_revision
            {
                get { return (int)incr_revisionParameter.Value; }
                set { incr_revisionParameter.Value = value; }
            }
        }
        /// <summary>
        /// Holds one string field, revision, cast from Value on read and assigned as given on
        /// write.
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
            public Parameter Parameter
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
                    Modified(this, new EventArgs());
            }
            public Parameter revisionParameter
            {
                get
                {
                    return m_parameter["revision"];
                }
            }
            public string revision
            {
                get { return (string)revisionParameter.Value; }
                set { revisionParameter.Value = value; }
            }
        }
        /// <summary>
        /// Its only member is an array helper over "control_var_type", typed with the base Enum
        /// type rather than a specific enum.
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
            public Parameter Parameter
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
            private void Initialize(Parameter parameter)
            {
                if (m_parameter != null)
                {
                    m_parameter.Modified -= HeaderObject_Modified;
                }
                m_parameter = parameter;
                // Rebuilt on each Initialize, so a helper taken earlier stays built from the
                // previous node's child.
                control_var_type = new ParameterSimpleTypeArrayHelper<Enum>(m_parameter.Find("control_var_type"));
                m_parameter.Modified += HeaderObject_Modified;
            }
            private void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (Modified != null)
                    Modified(this, new EventArgs());
            }
            public ParameterSimpleTypeArrayHelper<Enum> control_var_type { get; private set; }
        }
        /// <summary>
        /// Two enum settings, one for AEC exposure control and one for AEC HDR control, each read
        /// through the indexer on every access.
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
            public Parameter Parameter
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
                    Modified(this, new EventArgs());
            }
            public Parameter aec_exp_controlParameter
            {
                get
                {
                    return m_parameter["aec_exp_control"];
                }
            }
            public ispglobalelements.tuning_control_aec_typeEnum aec_exp_control
            {
                get { return (ispglobalelements.tuning_control_aec_typeEnum)aec_exp_controlParameter.Value; }
                set { aec_exp_controlParameter.Value = value; }
            }
            public Parameter aec_hdr_controlParameter
            {
                get
                {
                    return m_parameter["aec_hdr_control"];
                }
            }
            public ispglobalelements.tuning_control_aec_hdr_typeEnum aec_hdr_control
            {
                get { return (ispglobalelements.tuning_control_aec_hdr_typeEnum)aec_hdr_controlParameter.Value; }
                set { aec_hdr_controlParameter.Value = value; }
            }
        }
        /// <summary>
        /// Holds only a trigger wrapper for "led_sensitivity_trigger" and no scalar fields.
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
            public Parameter Parameter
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
            private void Initialize(Parameter parameter)
            {
                if (m_parameter != null)
                {
                    m_parameter.Modified -= HeaderObject_Modified;
                }
                m_parameter = parameter;
                led_sensitivity_trigger = new ispglobalelements.trigger_pt_typeClass(m_parameter.Find("led_sensitivity_trigger"));
                m_parameter.Modified += HeaderObject_Modified;
            }
            private void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (Modified != null)
                    Modified(this, new EventArgs());
            }
        }
    }
    /// <summary>
    /// Binds the gamma 1.6 layout to the pipeline entry "gamma16_bps"; the constants repeat the 1,
    /// 6, 0 numbering in the namespace name.
    /// </summary>
    public class gamma16_bpsClass : chromatix_gamma16TypeClass
    {
        public const ushort MAJOR = 1;
        public const ushort MINOR = 6;
        public const ushort PATCH = 0;
        private bool m_valid;
        /// <summary>
        /// base(null) skips base initialization; the Parameter setter then runs Initialize, and any
        /// exception thrown by the lookup or while building sections is caught, leaving Valid
        /// false. Fields assigned before the failure stay assigned, so check Valid before using the
        /// sections.
        /// </summary>
        public gamma16_bpsClass(ParameterSet pipeline) : base(null)
        {
            // Set before the try so the catch is the only path that makes it false.
            m_valid = true;
            try
            {
                Parameter = pipeline["gamma16_bps"];
            }
            catch
            {
                m_valid = false;
            }
        }
        public bool Valid
        {
            get
            {
                return m_valid;
            }
        }
    }
    /// <summary>
    /// Identical to gamma16_bpsClass except that it binds to the key "gamma16_ife".
    /// </summary>
    public class gamma16_ifeClass : chromatix_gamma16TypeClass
    {
        public const ushort MAJOR = 1;
        public const ushort MINOR = 6;
        public const ushort PATCH = 0;
        private bool m_valid;
        public gamma16_ifeClass(ParameterSet pipeline) : base(null)
        {
            m_valid = true;
            try
            {
                Parameter = pipeline["gamma16_ife"];
            }
            catch
            {
                m_valid = false;
            }
        }
        /// <summary>
        /// Fixed at construction: later rebinding through Parameter never updates it.
        /// </summary>
        public bool Valid
        {
            get
            {
                return m_valid;
            }
        }
    }
}
