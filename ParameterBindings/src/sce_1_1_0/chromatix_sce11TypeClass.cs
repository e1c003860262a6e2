/*
 * Binds the top node of a chromatix_sce11 parameter tree to typed members: five nested classes for
 * enable_section, module_version, parameter_version, control_variables and control_method, plus
 * wrappers of the reserve and core types. Initialize builds all seven from named children via
 * Find, then subscribes to the node's Modified event and re-raises it with this object as sender.
 * Scalar fields inside the nested classes are not cached. Each has an accessor that looks the
 * child up by name on every call, and a typed property that casts or assigns its Value.
 * sce11_ipeClass and sce11_opeClass derive from this class.
 */
using RalnoZa;

namespace sce_1_1_0
{
    public class chromatix_sce11TypeClass
    {
        public chromatix_sce11TypeClass.enable_sectionClass enable_section;
        public chromatix_sce11TypeClass.module_versionClass module_version;
        public chromatix_sce11TypeClass.parameter_versionClass parameter_version;
        public chromatix_sce11TypeClass.control_variablesClass control_variables;
        public chromatix_sce11TypeClass.control_methodClass control_method;
        public chromatix_sce11_reserveTypeClass chromatix_sce11_reserve;
        public chromatix_sce11_coreTypeClass chromatix_sce11_core;

        /// <summary>
        /// Null after the parameterless constructor used by the derived classes; they set Parameter
        /// afterwards.
        /// </summary>
        protected Parameter m_parameter = null;

        public chromatix_sce11TypeClass(Parameter parameter = null)
        {
            if(parameter != null) Initialize(parameter);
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

        public event System.EventHandler Modified;

        private void Initialize(Parameter parameter)
        {
            // Removes the old subscription so that switching Parameter does not go on forwarding
            // events from the old node.
            if (m_parameter != null) m_parameter.Modified -= HeaderObject_Modified;
            m_parameter = parameter;
            enable_section = new chromatix_sce11TypeClass.enable_sectionClass(m_parameter.Find("enable_section"));
            module_version = new chromatix_sce11TypeClass.module_versionClass(m_parameter.Find("module_version"));
            parameter_version = new chromatix_sce11TypeClass.parameter_versionClass(m_parameter.Find("parameter_version"));
            control_variables = new chromatix_sce11TypeClass.control_variablesClass(m_parameter.Find("control_variables"));
            control_method = new chromatix_sce11TypeClass.control_methodClass(m_parameter.Find("control_method"));
            chromatix_sce11_reserve = new chromatix_sce11_reserveTypeClass(m_parameter.Find("chromatix_sce11_reserve"));
            // If any lookup or constructor here throws, the fields after it keep their previous
            // values and the node is never subscribed, though m_parameter already points to it.
            chromatix_sce11_core = new chromatix_sce11_coreTypeClass(m_parameter.Find("chromatix_sce11_core"));
            m_parameter.Modified += HeaderObject_Modified;
        }

        private void HeaderObject_Modified(object sender, System.EventArgs e)
        {
            // Sender becomes this object; the original sender and event data are dropped.
            if (Modified != null) Modified(this, new System.EventArgs());
        }
        
        
        /// <summary>
        /// Holds only the sce_enable flag child.
        /// </summary>
        public class enable_sectionClass
        {

            protected Parameter m_parameter = null;

            public enable_sectionClass(Parameter parameter = null)
            {
                if(parameter != null) Initialize(parameter);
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

            public event System.EventHandler Modified;

            private void Initialize(Parameter parameter)
            {
                if (m_parameter != null) m_parameter.Modified -= HeaderObject_Modified;
                m_parameter = parameter;
                // This class builds no children; its one value is reached through
                // sce_enableParameter.
                m_parameter.Modified += HeaderObject_Modified;
            }

            private void HeaderObject_Modified(object sender, System.EventArgs e)
            {
                if (Modified != null) Modified(this, new System.EventArgs());
            }
            
            public Parameter sce_enableParameter
            {
                get
                {
                    // Indexer lookup each time, so the value always comes from the current node.
                    return m_parameter["sce_enable"];
                }
            }

            public int sce_enable
            {
                // The getter unboxes Value to int, which throws if Value is null or holds a boxed
                // value of another type.
                get { return (int)sce_enableParameter.Value; }
                set { sce_enableParameter.Value = value; }
            }
            
        }
        
        /// <summary>
        /// Groups the three revision numbers of the module.
        /// </summary>
        public class module_versionClass
        {

            protected Parameter m_parameter = null;

            public module_versionClass(Parameter parameter = null)
            {
                if(parameter != null) Initialize(parameter);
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

            public event System.EventHandler Modified;

            /// <summary>
            /// In these scalar-only classes Initialize just swaps the subscription; nothing is
            /// looked up until a property is read.
            /// </summary>
            private void Initialize(Parameter parameter)
            {
                if (m_parameter != null) m_parameter.Modified -= HeaderObject_Modified;
                m_parameter = parameter;
                m_parameter.Modified += HeaderObject_Modified;
            }

            private void HeaderObject_Modified(object sender, System.EventArgs e)
            {
                if (Modified != null) Modified(this, new System.EventArgs());
            }
            
            public Parameter major_revisionParameter
            {
                get
                {
                    // The three revision numbers live in separate children, major_revision,
                    // minor_revision and incr_revision, each read and written independently.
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
                // Setting one revision part never touches the others; e.g. setting minor_revision
                // to 2 leaves major_revision and incr_revision as stored.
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
        /// Exposes the single string child named revision.
        /// </summary>
        public class parameter_versionClass
        {

            protected Parameter m_parameter = null;

            public parameter_versionClass(Parameter parameter = null)
            {
                if(parameter != null) Initialize(parameter);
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

            public event System.EventHandler Modified;

            private void Initialize(Parameter parameter)
            {
                if (m_parameter != null) m_parameter.Modified -= HeaderObject_Modified;
                m_parameter = parameter;
                m_parameter.Modified += HeaderObject_Modified;
            }

            private void HeaderObject_Modified(object sender, System.EventArgs e)
            {
                if (Modified != null) Modified(this, new System.EventArgs());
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
                // A reference-type cast: a null Value reads back as null, while a non-string Value
                // throws InvalidCastException.
                get { return (string)revisionParameter.Value; }
                set { revisionParameter.Value = value; }
            }
            
        }
        
        /// <summary>
        /// Exposes only the control_var_type array child.
        /// </summary>
        public class control_variablesClass
        {

            protected Parameter m_parameter = null;

            public control_variablesClass(Parameter parameter = null)
            {
                if(parameter != null) Initialize(parameter);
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

            public event System.EventHandler Modified;
            /// <summary>
            /// Typed with the System.Enum base class, so no particular enum type is fixed here.
            /// </summary>
            public ParameterSimpleTypeArrayHelper<System.Enum> control_var_type { get; private set; }

            private void Initialize(Parameter parameter)
            {
                if (m_parameter != null) m_parameter.Modified -= HeaderObject_Modified;
                m_parameter = parameter;
                // Built from Find, so a missing control_var_type child gives a helper over null.
                control_var_type = new ParameterSimpleTypeArrayHelper<System.Enum>(m_parameter.Find("control_var_type"));
                m_parameter.Modified += HeaderObject_Modified;
            }

            private void HeaderObject_Modified(object sender, System.EventArgs e)
            {
                if (Modified != null) Modified(this, new System.EventArgs());
            }
            
        }
        
        /// <summary>
        /// Exposes the aec_exp_control and aec_hdr_control enum children.
        /// </summary>
        public class control_methodClass
        {

            protected Parameter m_parameter = null;

            public control_methodClass(Parameter parameter = null)
            {
                if(parameter != null) Initialize(parameter);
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

            public event System.EventHandler Modified;

            private void Initialize(Parameter parameter)
            {
                if (m_parameter != null) m_parameter.Modified -= HeaderObject_Modified;
                m_parameter = parameter;
                m_parameter.Modified += HeaderObject_Modified;
            }

            private void HeaderObject_Modified(object sender, System.EventArgs e)
            {
                if (Modified != null) Modified(this, new System.EventArgs());
            }
            
            /// <summary>
            /// Each control setting is a child of this node; the two below use separate enum types
            /// from ispglobalelements.
            /// </summary>
            public Parameter aec_exp_controlParameter
            {
                get
                {
                    return m_parameter["aec_exp_control"];
                }
            }

            public ispglobalelements.tuning_control_aec_typeEnum aec_exp_control
            {
                // Casting object to an enum unboxes it, so Value must hold that enum or a value
                // the runtime accepts as its underlying type; otherwise the getter throws.
                get { return (ispglobalelements.tuning_control_aec_typeEnum)aec_exp_controlParameter.Value; }
                set { aec_exp_controlParameter.Value = value; }
            }
            
            public Parameter aec_hdr_controlParameter
            {
                get
                {
                    // A missing child is only discovered when this accessor is called, not when
                    // Parameter is set.
                    return m_parameter["aec_hdr_control"];
                }
            }

            public ispglobalelements.tuning_control_aec_hdr_typeEnum aec_hdr_control
            {
                // Same unboxing rule, with tuning_control_aec_hdr_typeEnum.
                get { return (ispglobalelements.tuning_control_aec_hdr_typeEnum)aec_hdr_controlParameter.Value; }
                set { aec_hdr_controlParameter.Value = value; }
            }
            
        }
        
    }
    
}
