/*
 * Binds a Parameter node to a typed view of a module header plus its core data. Binding builds
 * five nested views (enable section, module version, parameter version, control variables, control
 * method) and a chromatix_csmce11_coreTypeClass, each from the child of the same name, then
 * subscribes to the node's Modified event. Nested views expose leaf values that re-read their
 * child on each access and cast it to int, string or an ispglobalelements enum, or wrap an array
 * child in ParameterSimpleTypeArrayHelper. Each view raises Modified only for its own node.
 */
using RalnoZa;

namespace csmce_1_1_0 {

    public class chromatix_csmce11TypeClass {
        public chromatix_csmce11TypeClass.enable_sectionClass enable_section;
        public chromatix_csmce11TypeClass.module_versionClass module_version;
        public chromatix_csmce11TypeClass.parameter_versionClass parameter_version;
        public chromatix_csmce11TypeClass.control_variablesClass control_variables;
        /// <summary>
        /// Two fields share this line. chromatix_csmce11_core holds the list of drc gain entries
        /// and is rebuilt with the others on each bind.
        /// </summary>
        public chromatix_csmce11TypeClass.control_methodClass control_method;public chromatix_csmce11_coreTypeClass chromatix_csmce11_core;
        protected Parameter m_parameter;

        /// <summary>
        /// Passing null skips binding. csmce11_opeClass relies on this by calling base(null) and
        /// binding afterwards through the Parameter setter.
        /// </summary>
        public chromatix_csmce11TypeClass (Parameter parameter = null) {
            m_parameter = null;
            if (parameter != null) {
                Initialize (parameter);
            }
        }

        /// <summary>
        /// Setting Parameter rebinds everything, so all six child views are replaced by new
        /// objects.
        /// </summary>
        public Parameter Parameter {
            get {
                return m_parameter;
            }
            set {
                Initialize (value);
            }
        }

        public event System.EventHandler Modified;

        private void Initialize (Parameter parameter) {
            // Unhook from current header
            if (m_parameter != null) {
                // Without this, the old node would still call this object's handler after a
                // rebind.
                m_parameter.Modified -= new System.EventHandler(HeaderObject_Modified);
            }
            m_parameter = parameter;

            // Each Find result goes to a constructor that treats null as unbound, so a missing
            // section gives a view whose Parameter is null.
            enable_section = new chromatix_csmce11TypeClass.enable_sectionClass(m_parameter.Find("enable_section"));
            module_version = new chromatix_csmce11TypeClass.module_versionClass(m_parameter.Find("module_version"));
            parameter_version = new chromatix_csmce11TypeClass.parameter_versionClass(m_parameter.Find("parameter_version"));
            control_variables = new chromatix_csmce11TypeClass.control_variablesClass(m_parameter.Find("control_variables"));
            control_method = new chromatix_csmce11TypeClass.control_methodClass(m_parameter.Find("control_method"));
            // The core view is built after the five nested views; none of these constructors reads
            // another child view.
            chromatix_csmce11_core = new chromatix_csmce11_coreTypeClass (m_parameter.Find ("chromatix_csmce11_core"));
            m_parameter.Modified += new System.EventHandler(HeaderObject_Modified);
        }

        private void HeaderObject_Modified (object sender, System.EventArgs e) {

            // Notify anyone that is listening that we changed
            if (Modified != null) {
                // Listeners get this view as sender and a new empty EventArgs, so the node that
                // raised the change is not passed on.
                Modified (this, new System.EventArgs ());
            }
        }

        /// <summary>
        /// Holds two int enable flags read directly from child nodes, with no nested views.
        /// </summary>
        public class enable_sectionClass {
            protected Parameter m_parameter;

            public enable_sectionClass (Parameter parameter = null) {
                m_parameter = null;
                if (parameter != null) {
                    Initialize (parameter);
                }
            }

            public Parameter Parameter {
                get {
                    return m_parameter;
                }
                set {
                    Initialize (value);
                }
            }

            public event System.EventHandler Modified;

            /// <summary>
            /// Nothing is built here, because the section has only leaf values, which are looked up
            /// on demand.
            /// </summary>
            private void Initialize (Parameter parameter) {
                // Unhook from current header
                if (m_parameter != null) {
                    m_parameter.Modified -= new System.EventHandler(HeaderObject_Modified);
                }
                m_parameter = parameter;


                m_parameter.Modified += new System.EventHandler(HeaderObject_Modified);
            }

            /// <summary>
            /// Only this section's node is watched. Changes to its leaf children reach listeners
            /// only if that node raises Modified for them.
            /// </summary>
            private void HeaderObject_Modified (object sender, System.EventArgs e) {

                // Notify anyone that is listening that we changed
                if (Modified != null) {
                    Modified (this, new System.EventArgs ());
                }
            }
            /// <summary>
            /// Each call looks up the child through the indexer, so the property follows the bound
            /// node without caching.
            /// </summary>
            public Parameter chroma_suppression_enableParameter { get { return m_parameter["chroma_suppression_enable"];} }
            public int chroma_suppression_enable {
                // Unboxing to int requires Value to hold a boxed int; a different runtime type
                // throws InvalidCastException.
                get { return (int)chroma_suppression_enableParameter.Value;}
                set { chroma_suppression_enableParameter.Value = value; }
            }public Parameter memory_color_enhancement_enableParameter { get { return m_parameter["memory_color_enhancement_enable"];} }
            /// <summary>
            /// Reading or writing before a node is bound fails, since m_parameter is still null
            /// when the indexer is called on it.
            /// </summary>
            public int memory_color_enhancement_enable {
                get { return (int)memory_color_enhancement_enableParameter.Value;}
                set { memory_color_enhancement_enableParameter.Value = value; }
            }
        }

        /// <summary>
        /// Exposes major, minor and incremental revision numbers as int properties over three child
        /// nodes.
        /// </summary>
        public class module_versionClass {
            protected Parameter m_parameter;

            public module_versionClass (Parameter parameter = null) {
                m_parameter = null;
                if (parameter != null) {
                    Initialize (parameter);
                }
            }

            public Parameter Parameter {
                get {
                    return m_parameter;
                }
                set {
                    Initialize (value);
                }
            }

            public event System.EventHandler Modified;

            private void Initialize (Parameter parameter) {
                // Unhook from current header
                if (m_parameter != null) {
                    m_parameter.Modified -= new System.EventHandler(HeaderObject_Modified);
                }
                m_parameter = parameter;


                m_parameter.Modified += new System.EventHandler(HeaderObject_Modified);
            }

            private void HeaderObject_Modified (object sender, System.EventArgs e) {

                // Notify anyone that is listening that we changed
                if (Modified != null) {
                    Modified (this, new System.EventArgs ());
                }
            }
            /// <summary>
            /// The three revision numbers are separate int children, read and written one at a
            /// time; setting one does not touch the others.
            /// </summary>
            public Parameter major_revisionParameter { get { return m_parameter["major_revision"];} }
            public int major_revision {
                get { return (int)major_revisionParameter.Value;}
                set { major_revisionParameter.Value = value; }
            }public Parameter minor_revisionParameter { get { return m_parameter["minor_revision"];} }
            public int minor_revision {
                get { return (int)minor_revisionParameter.Value;}
                set { minor_revisionParameter.Value = value; }
            }public Parameter incr_revisionParameter { get { return m_parameter["incr_revision"];} }
            public int incr_revision {
                get { return (int)incr_revisionParameter.Value;}
                set { incr_revisionParameter.Value = value; }
            }
        }

        public class parameter_versionClass {
            protected Parameter m_parameter;

            public parameter_versionClass (Parameter parameter = null) {
                m_parameter = null;
                if (parameter != null) {
                    Initialize (parameter);
                }
            }

            public Parameter Parameter {
                get {
                    return m_parameter;
                }
                set {
                    Initialize (value);
                }
            }

            public event System.EventHandler Modified;

            private void Initialize (Parameter parameter) {
                // Unhook from current header
                if (m_parameter != null) {
                    m_parameter.Modified -= new System.EventHandler(HeaderObject_Modified);
                }
                m_parameter = parameter;


                m_parameter.Modified += new System.EventHandler(HeaderObject_Modified);
            }

            private void HeaderObject_Modified (object sender, System.EventArgs e) {

                // Notify anyone that is listening that we changed
                if (Modified != null) {
                    Modified (this, new System.EventArgs ());
                }
            }
            /// <summary>
            /// Unlike the module version, the parameter version is a single string child.
            /// </summary>
            public Parameter revisionParameter { get { return m_parameter["revision"];} }
            public string revision {
                // A cast to string turns a null Value into null, while a non-string Value throws
                // InvalidCastException.
                get { return (string)revisionParameter.Value;}
                set { revisionParameter.Value = value; }
            }
        }

        /// <summary>
        /// Holds one array child, control_var_type, bound when the section is bound.
        /// </summary>
        public class control_variablesClass {
            protected Parameter m_parameter;

            public control_variablesClass (Parameter parameter = null) {
                m_parameter = null;
                if (parameter != null) {
                    Initialize (parameter);
                }
            }

            public Parameter Parameter {
                get {
                    return m_parameter;
                }
                set {
                    Initialize (value);
                }
            }

            public event System.EventHandler Modified;

            private void Initialize (Parameter parameter) {
                // Unhook from current header
                if (m_parameter != null) {
                    m_parameter.Modified -= new System.EventHandler(HeaderObject_Modified);
                }
                m_parameter = parameter;

                // The helper is typed with System.Enum, so elements are handled through the base
                // enum type rather than one specific enum.
                control_var_type = new ParameterSimpleTypeArrayHelper<System.Enum>(m_parameter.Find("control_var_type"));
                m_parameter.Modified += new System.EventHandler(HeaderObject_Modified);
            }

            private void HeaderObject_Modified (object sender, System.EventArgs e) {

                // Notify anyone that is listening that we changed
                if (Modified != null) {
                    Modified (this, new System.EventArgs ());
                }
            }
            /// <summary>
            /// Replaced on each bind, and null before the first one.
            /// </summary>
            public ParameterSimpleTypeArrayHelper<System.Enum> control_var_type { get; private set; }
        }

        /// <summary>
        /// Exposes two enum-typed leaves, aec_exp_control and aec_hdr_control, each read from a
        /// child of this section's node.
        /// </summary>
        public class control_methodClass {
            protected Parameter m_parameter;

            public control_methodClass (Parameter parameter = null) {
                m_parameter = null;
                if (parameter != null) {
                    Initialize (parameter);
                }
            }

            public Parameter Parameter {
                get {
                    return m_parameter;
                }
                set {
                    Initialize (value);
                }
            }

            public event System.EventHandler Modified;

            private void Initialize (Parameter parameter) {
                // Unhook from current header
                if (m_parameter != null) {
                    m_parameter.Modified -= new System.EventHandler(HeaderObject_Modified);
                }
                m_parameter = parameter;


                m_parameter.Modified += new System.EventHandler(HeaderObject_Modified);
            }

            private void HeaderObject_Modified (object sender, System.EventArgs e) {

                // Notify anyone that is listening that we changed
                if (Modified != null) {
                    Modified (this, new System.EventArgs ());
                }
            }
            /// <summary>
            /// The getter unboxes Value to tuning_control_aec_typeEnum, so Value must hold a boxed
            /// value of a compatible type or InvalidCastException is thrown. The HDR leaf below
            /// does the same with its own enum type.
            /// </summary>
            public Parameter aec_exp_controlParameter { get { return m_parameter["aec_exp_control"];} }
            public ispglobalelements.tuning_control_aec_typeEnum aec_exp_control {
                get { return (ispglobalelements.tuning_control_aec_typeEnum)aec_exp_controlParameter.Value;}
                set { aec_exp_controlParameter.Value = value; }
            }public Parameter aec_hdr_controlParameter { get { return m_parameter["aec_hdr_control"];} }
            public ispglobalelements.tuning_control_aec_hdr_typeEnum aec_hdr_control {
                get { return (ispglobalelements.tuning_control_aec_hdr_typeEnum)aec_hdr_controlParameter.Value;}
                set { aec_hdr_controlParameter.Value = value; }
            }
        }
    }
}
