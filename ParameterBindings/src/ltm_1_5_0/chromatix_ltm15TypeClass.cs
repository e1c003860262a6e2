/*
 * Wraps one tuning parameter node and its named child sections in typed objects, so callers read
 * and write values through properties instead of string lookups. The top-level class binds a node,
 * builds one wrapper per child section found by name, and relays the node's Modified event as its
 * own with itself as sender. Each nested section class repeats that pattern on its own child node
 * and reads its fields by name on every access. Binding happens in the constructor when a node is
 * passed, or later through the Parameter setter; until then every section field is null.
 */
namespace ltm_1_5_0
{
    using System;
    using RalnoZa;

    public class chromatix_ltm15TypeClass
    {
        /// <summary>
        /// Each section field gets a fresh wrapper on every Initialize call, so a wrapper a caller
        /// kept from before a rebind stays bound to the old node's child.
        /// </summary>
        public enable_sectionClass enable_section;
        public module_versionClass module_version;
        public parameter_versionClass parameter_version;
        public control_variablesClass control_variables;
        public control_methodClass control_method;
        public chromatix_ltm15_reserveTypeClass chromatix_ltm15_reserve;
        public chromatix_ltm15_coreTypeClass chromatix_ltm15_core;
        /// <summary>
        /// The node currently bound; it stays null until a node is passed to the constructor or
        /// assigned through Parameter.
        /// </summary>
        protected RalnoZa.Parameter m_parameter;
        /// <summary>
        /// Passing null leaves the object unbound: no sections are built and no handler is
        /// attached, so a node has to be assigned through Parameter before any section field holds
        /// a wrapper.
        /// </summary>
        public chromatix_ltm15TypeClass(RalnoZa.Parameter parameter = null)
        {
            m_parameter = null;
            if (parameter != null)
            {
                Initialize(parameter);
            }
        }

        /// <summary>
        /// Assigning a node runs Initialize, which rebuilds every section wrapper; subscribers to
        /// this object's Modified event are kept, because that event belongs to this instance and
        /// not to the node.
        /// </summary>
        public RalnoZa.Parameter Parameter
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

        /// <summary>
        /// Raised after the bound node reports a change; the sender is this wrapper, not the node.
        /// </summary>
        public event System.EventHandler Modified;

        /// <summary>
        /// The order matters: the handler is detached from the previous node before the field is
        /// overwritten, because after that the old node can no longer be reached to unsubscribe and
        /// would go on raising this object's Modified event. Removal works with a new delegate
        /// instance because delegates compare equal when they point to the same method on the same
        /// object.
        /// </summary>
        private void Initialize(RalnoZa.Parameter parameter)
        {
            if (m_parameter != null)
            {
                m_parameter.Modified -= new System.EventHandler(HeaderObject_Modified);
            }
            m_parameter = parameter;
            // Each section is looked up with Find, whose result this code treats as possibly null;
            // a null result reaches the wrapper constructor, which then skips binding and leaves
            // that section with no node.
            this.enable_section = new chromatix_ltm15TypeClass.enable_sectionClass(m_parameter.Find("enable_section"));
            this.module_version = new chromatix_ltm15TypeClass.module_versionClass(m_parameter.Find("module_version"));
            this.parameter_version = new chromatix_ltm15TypeClass.parameter_versionClass(m_parameter.Find("parameter_version"));
            this.control_variables = new chromatix_ltm15TypeClass.control_variablesClass(m_parameter.Find("control_variables"));
            this.control_method = new chromatix_ltm15TypeClass.control_methodClass(m_parameter.Find("control_method"));
            // The reserve and core sections use the standalone classes of this namespace instead
            // of nested ones, but are bound the same way.
            this.chromatix_ltm15_reserve = new ltm_1_5_0.chromatix_ltm15_reserveTypeClass(m_parameter.Find("chromatix_ltm15_reserve"));
            this.chromatix_ltm15_core = new ltm_1_5_0.chromatix_ltm15_coreTypeClass(m_parameter.Find("chromatix_ltm15_core"));
            // Subscribing after the sections are built means that any relayed Modified reaches
            // subscribers only when every section field already points at the new node's children.
            m_parameter.Modified += new System.EventHandler(HeaderObject_Modified);
        }

        /// <summary>
        /// A fresh EventArgs is sent, so listeners learn only that the node changed, not which
        /// child or value.
        /// </summary>
        private void HeaderObject_Modified(object sender, System.EventArgs e)
        {
            // The null check skips raising when nobody is subscribed, since invoking a null
            // delegate would throw.
            if (Modified != null)
            {
                Modified(this, new System.EventArgs());
            }
        }

        /// <summary>
        /// Holds the section's on/off switch; like the other scalar sections it keeps no cached
        /// values and has no child wrappers to rebuild.
        /// </summary>
        public class enable_sectionClass
        {
            protected RalnoZa.Parameter m_parameter;
            public enable_sectionClass(RalnoZa.Parameter parameter = null)
            {
                m_parameter = null;
                if (parameter != null)
                {
                    Initialize(parameter);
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
                    Initialize(value);
                }
            }

            public event System.EventHandler Modified;

            private void Initialize(RalnoZa.Parameter parameter)
            {
                if (m_parameter != null)
                {
                    m_parameter.Modified -= new System.EventHandler(HeaderObject_Modified);
                }
                m_parameter = parameter;
                m_parameter.Modified += new System.EventHandler(HeaderObject_Modified);
            }

            private void HeaderObject_Modified(object sender, System.EventArgs e)
            {
                if (Modified != null)
                {
                    Modified(this, new System.EventArgs());
                }
            }

            /// <summary>
            /// Looked up by name on the bound node at every access, so it returns whatever child
            /// the node holds at that moment.
            /// </summary>
            public RalnoZa.Parameter ltm_enableParameter
            {
                get
                {
                    return m_parameter["ltm_enable"];
                }
            }
            /// <summary>
            /// The getter casts the stored Value to int and the setter writes the int straight
            /// back; no range or value check is made here.
            /// </summary>
            public int ltm_enable
            {
                get
                {
                    return (int)ltm_enableParameter.Value;
                }
                set
                {
                    ltm_enableParameter.Value = value;
                }
            }
        }
        /// <summary>
        /// Three integer fields, each read and written through the bound node by child name, with
        /// the same rebinding and event relay as the other sections.
        /// </summary>
        public class module_versionClass
        {
            protected RalnoZa.Parameter m_parameter;
            public module_versionClass(RalnoZa.Parameter parameter = null)
            {
                m_parameter = null;
                if (parameter != null)
                {
                    Initialize(parameter);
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
                    Initialize(value);
                }
            }

            public event System.EventHandler Modified;

            private void Initialize(RalnoZa.Parameter parameter)
            {
                if (m_parameter != null)
                {
                    m_parameter.Modified -= new System.EventHandler(HeaderObject_Modified);
                }
                m_parameter = parameter;
                m_parameter.Modified += new System.EventHandler(HeaderObject_Modified);
            }

            private void HeaderObject_Modified(object sender, System.EventArgs e)
            {
                if (Modified != null)
                {
                    Modified(this, new System.EventArgs());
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
                    return (int)major_revisionParameter.Value;
                }
                set
                {
                    major_revisionParameter.Value = value;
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
                    return (int)minor_revisionParameter.Value;
                }
                set
                {
                    minor_revisionParameter.Value = value;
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
                    return (int)incr_revisionParameter.Value;
                }
                set
                {
                    incr_revisionParameter.Value = value;
                }
            }
        }
        /// <summary>
        /// Carries the revision as text, unlike module_version whose parts are integers.
        /// </summary>
        public class parameter_versionClass
        {
            protected RalnoZa.Parameter m_parameter;
            public parameter_versionClass(RalnoZa.Parameter parameter = null)
            {
                m_parameter = null;
                if (parameter != null)
                {
                    Initialize(parameter);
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
                    Initialize(value);
                }
            }

            public event System.EventHandler Modified;

            private void Initialize(RalnoZa.Parameter parameter)
            {
                if (m_parameter != null)
                {
                    m_parameter.Modified -= new System.EventHandler(HeaderObject_Modified);
                }
                m_parameter = parameter;
                m_parameter.Modified += new System.EventHandler(HeaderObject_Modified);
            }

            private void HeaderObject_Modified(object sender, System.EventArgs e)
            {
                if (Modified != null)
                {
                    Modified(this, new System.EventArgs());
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
            /// The getter casts Value to string and the setter stores whatever string it is given,
            /// with no format check here.
            /// </summary>
            public string revision
            {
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
        /// Unlike the scalar sections, this one exposes an array helper instead of a typed
        /// property.
        /// </summary>
        public class control_variablesClass
        {
            protected RalnoZa.Parameter m_parameter;
            public control_variablesClass(RalnoZa.Parameter parameter = null)
            {
                m_parameter = null;
                if (parameter != null)
                {
                    Initialize(parameter);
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
                    Initialize(value);
                }
            }

            public event System.EventHandler Modified;

            private void Initialize(RalnoZa.Parameter parameter)
            {
                if (m_parameter != null)
                {
                    m_parameter.Modified -= new System.EventHandler(HeaderObject_Modified);
                }
                m_parameter = parameter;
                // The helper is rebuilt from the Find result on every Initialize and holds its
                // elements as the base System.Enum type, so callers should fetch control_var_type
                // again after a rebind instead of keeping an older helper.
                control_var_type = new ParameterSimpleTypeArrayHelper<System.Enum>(m_parameter.Find("control_var_type"));
                m_parameter.Modified += new System.EventHandler(HeaderObject_Modified);
            }

            private void HeaderObject_Modified(object sender, System.EventArgs e)
            {
                if (Modified != null)
                {
                    Modified(this, new System.EventArgs());
                }
            }

            /// <summary>
            /// The setter is private, so only Initialize replaces the helper.
            /// </summary>
            public ParameterSimpleTypeArrayHelper<System.Enum> control_var_type { get; private set; }
        }
        /// <summary>
        /// Holds two control selectors typed as enums from the shared ispglobalelements namespace.
        /// </summary>
        public class control_methodClass
        {
            protected RalnoZa.Parameter m_parameter;
            public control_methodClass(RalnoZa.Parameter parameter = null)
            {
                m_parameter = null;
                if (parameter != null)
                {
                    Initialize(parameter);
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
                    Initialize(value);
                }
            }

            public event System.EventHandler Modified;

            private void Initialize(RalnoZa.Parameter parameter)
            {
                if (m_parameter != null)
                {
                    m_parameter.Modified -= new System.EventHandler(HeaderObject_Modified);
                }
                m_parameter = parameter;
                m_parameter.Modified += new System.EventHandler(HeaderObject_Modified);
            }

            private void HeaderObject_Modified(object sender, System.EventArgs e)
            {
                if (Modified != null)
                {
                    Modified(this, new System.EventArgs());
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
            /// The getter casts Value to the enum type; the setter writes the enum value as given,
            /// with no check here that it is a defined member.
            /// </summary>
            public ispglobalelements.tuning_control_aec_typeEnum aec_exp_control
            {
                get
                {
                    return (ispglobalelements.tuning_control_aec_typeEnum)aec_exp_controlParameter.Value;
                }
                set
                {
                    aec_exp_controlParameter.Value = value;
                }
            }
            public RalnoZa.Parameter aec_hdr_controlParameter
            {
                get
                {
                    return m_parameter["aec_hdr_control"];
                }
            }
            public ispglobalelements.tuning_control_aec_hdr_typeEnum aec_hdr_control
            {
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
    }
}
