/*
 * Binds a top-level tuning node of a parameter tree. Seven named sections are each found with Find
 * and wrapped: five by nested classes here and two by the reserve and core type classes. The
 * nested section wrappers either expose scalar values that are read and written through their node
 * by name, or an array helper that is built once per binding. Every wrapper relays its own node's
 * Modified event with itself as sender. Rebinding through the Parameter setter moves the
 * subscription and replaces all the section wrappers.
 */
using System;
using RalnoZa;

namespace ica_2_0_0
{
    public class chromatix_ica20TypeClass
    {
        /// <summary>
        /// Section wrappers; all are replaced on each Initialize, so anyone holding an earlier
        /// section reference keeps the old binding.
        /// </summary>
        public enable_sectionClass enable_section;
        public module_versionClass module_version;
        public parameter_versionClass parameter_version;
        public control_variablesClass control_variables;
        public control_methodClass control_method;
        /// <summary>
        /// The reserve and core sections are wrapped by separate type classes rather than by nested
        /// ones.
        /// </summary>
        public chromatix_ica20_reserveTypeClass chromatix_ica20_reserve;
        public chromatix_ica20_coreTypeClass chromatix_ica20_core;

        protected Parameter m_parameter;

        public chromatix_ica20TypeClass(Parameter parameter = null)
        {
            m_parameter = null;
            if (parameter != null)
            {
                // Derived module classes pass null here and bind later through the Parameter
                // setter.
                Initialize(parameter);
            }
        }

        public Parameter Parameter
        {
            get { return m_parameter; }
            // The setter rebuilds all seven section wrappers and expects a non-null node.
            set { Initialize(value); }
        }

        public event EventHandler Modified;

        private void Initialize(Parameter parameter)
        {
            if (m_parameter != null)
            {
                // Detach from the previous node so that its changes stop being relayed.
                m_parameter.Modified -= HeaderObject_Modified;
            }
            m_parameter = parameter;
            // If Find returns null for a section, that wrapper is constructed unbound and its
            // accessors have no node to read.
            enable_section = new enable_sectionClass(m_parameter.Find("enable_section"));
            module_version = new module_versionClass(m_parameter.Find("module_version"));
            parameter_version = new parameter_versionClass(m_parameter.Find("parameter_version"));
            control_variables = new control_variablesClass(m_parameter.Find("control_variables"));
            control_method = new control_methodClass(m_parameter.Find("control_method"));
            chromatix_ica20_reserve = new chromatix_ica20_reserveTypeClass(m_parameter.Find("chromatix_ica20_reserve"));
            chromatix_ica20_core = new chromatix_ica20_coreTypeClass(m_parameter.Find("chromatix_ica20_core"));
            // Attached only after every section wrapper exists.
            m_parameter.Modified += HeaderObject_Modified;
        }

        private void HeaderObject_Modified(object sender, EventArgs e)
        {
            if (Modified != null)
            {
                // The section wrappers' events are not forwarded; only the top node's Modified
                // reaches subscribers here.
                Modified(this, new EventArgs());
            }
        }

        /// <summary>
        /// Section holding a single enable flag, which is read and written as an int through the
        /// bound node.
        /// </summary>
        public class enable_sectionClass
        {
            protected Parameter m_parameter;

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
                // This section has no child wrappers, so Initialize only moves the subscription.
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

            public Parameter ctc_transform_grid_enableParameter
            {
                get { return m_parameter["ctc_transform_grid_enable"]; }
            }

            public int ctc_transform_grid_enable
            {
                // Cast to int on read. The flag is not narrowed to bool, so any int that is
                // written is stored as given.
                get { return (int)ctc_transform_grid_enableParameter.Value; }
                set { ctc_transform_grid_enableParameter.Value = value; }
            }
        }

        /// <summary>
        /// Section with three int revision fields, each looked up by name on every access.
        /// </summary>
        public class module_versionClass
        {
            protected Parameter m_parameter;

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
                // No caching: a rebind through Parameter changes at once which node this reads
                // from.
                get { return m_parameter["major_revision"]; }
            }

            public int major_revision
            {
                get { return (int)major_revisionParameter.Value; }
                set { major_revisionParameter.Value = value; }
            }

            public Parameter minor_revisionParameter
            {
                get { return m_parameter["minor_revision"]; }
            }

            public int minor_revision
            {
                // Each revision number is an independent child, and nothing here keeps the three
                // consistent with one another.
                get { return (int)minor_revisionParameter.Value; }
                set { minor_revisionParameter.Value = value; }
            }

            public Parameter incr_revisionParameter
            {
                get { return m_parameter["incr_revision"]; }
            }

            public int incr_revision
            {
                get { return (int)incr_revisionParameter.Value; }
                set { incr_revisionParameter.Value = value; }
            }
        }

        /// <summary>
        /// Section whose single revision value is held as a string rather than as numbers.
        /// </summary>
        public class parameter_versionClass
        {
            protected Parameter m_parameter;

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
                // Same by-name lookup as the other sections; only the cast type differs.
                get { return m_parameter["revision"]; }
            }

            public string revision
            {
                get { return (string)revisionParameter.Value; }
                set { revisionParameter.Value = value; }
            }
        }

        /// <summary>
        /// Section holding an array of enum values through an array helper instead of per-name
        /// accessors.
        /// </summary>
        public class control_variablesClass
        {
            protected Parameter m_parameter;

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
                // The element type is Enum, the common base of all enum types, so the helper is
                // not tied to one specific enum.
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

            /// <summary>
            /// Assigned only by Initialize; null while the section is unbound.
            /// </summary>
            public ParameterSimpleTypeArrayHelper<Enum> control_var_type { get; private set; }
        }

        /// <summary>
        /// Section holding one enum-typed control value, aec_exp_control.
        /// </summary>
        public class control_methodClass
        {
            protected Parameter m_parameter;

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
                    // The sender is the section wrapper rather than the node, so listeners can
                    // tell which section changed.
                    Modified(this, new EventArgs());
                }
            }

            public Parameter aec_exp_controlParameter
            {
                get { return m_parameter["aec_exp_control"]; }
            }

            public ispglobalelements.tuning_control_aec_typeEnum aec_exp_control
            {
                // The getter casts the stored value to the enum type, and the setter stores the
                // enum value as given.
                get { return (ispglobalelements.tuning_control_aec_typeEnum)aec_exp_controlParameter.Value; }
                set { aec_exp_controlParameter.Value = value; }
            }
        }
    }
}
