/*
 * Gives a typed view of the root node of an SHDR tuning tree. The root holds six sections: enable
 * flag, module version, parameter version, control variables, control method, and the core data.
 * Each section is a nested wrapper class bound to the child node of the same name when the root is
 * bound. Scalar members read and write the Value of named child nodes on every access instead of
 * caching, and each wrapper forwards only its own node's Modified event, with itself as sender.
 * Rebinding the root replaces all six section objects, so section references obtained earlier keep
 * their old nodes.
 */
#pragma warning disable 1591

namespace shdr_1_0_0
{
    /// <summary>
    /// ////////////////////////////////////////////////////////////////////
    /// // chromatix_shdr10.h
    /// ////////////////////////////////////////////////////////////////////
    /// 
    /// </summary>
    [System.Serializable()]
    public class chromatix_shdr10TypeClass
    {
        /// <summary>
        /// /////////////////// enable_section //////////////////////
        /// </summary>
        [System.Serializable()]
        public class enable_sectionClass
        {
            /// <summary>
            /// Null until a node is bound; shdr_enableParameter dereferences it.
            /// </summary>
            protected RalnoZa.Parameter m_parameter;


            /// <summary>
            /// Create a enable_sectionClass.
            /// </summary>
            public enable_sectionClass(RalnoZa.Parameter parameter=null)
            {
                m_parameter = null;

                if (parameter != null)
                    Initialize(parameter);
            }

            /// <summary>
            /// Get or set the entire parameter tree referenced by this type class.
            /// </summary>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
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
            /// <summary>For internal use only.</summary>
            [field:System.Xml.Serialization.XmlIgnoreAttribute()]
            public event System.EventHandler Modified;

            /// <summary>
            /// Needs a non-null node. The handler is removed from the old node before it is
            /// attached to the new one, so only the current node raises Modified.
            /// </summary>
            private void Initialize(RalnoZa.Parameter parameter)
            {
                if (m_parameter != null)
                    m_parameter.Modified -= new System.EventHandler(HeaderObject_Modified);
                m_parameter = parameter;

                m_parameter.Modified += new System.EventHandler(HeaderObject_Modified);
            }

            /// <summary>
            /// Raised with this section as sender, and only when there are subscribers.
            /// </summary>
            private void HeaderObject_Modified(object sender, System.EventArgs e)
            {
                if (Modified != null)
                    Modified(this, new System.EventArgs());
            }
            /// <summary>
            /// shdr_enable.
            /// </summary>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public RalnoZa.Parameter shdr_enableParameter
            {
                get
                {
                    // Resolved by name on each access, so it follows the node currently bound.
                    return m_parameter["shdr_enable"];
                }
            }
            /// <summary>
            /// shdr_enable.
            /// </summary>
            [System.Xml.Serialization.XmlElementAttribute("shdr_enable", Order=0, DataType="unsignedLong"), System.ComponentModel.Description(""), System.ComponentModel.DefaultValueAttribute(1)]
            public int shdr_enable
            {
                // Read from the node as int. The DefaultValueAttribute of 1 is metadata only and
                // sets nothing; an unbound section fails here instead of returning 1.
                get
                {
                    return (int)this.shdr_enableParameter.Value;
                }
                set
                {
                    // Stores the int in the node; no check limits it to particular values.
                    this.shdr_enableParameter.Value = value;
                }
            }
        }

        /// <summary>
        /// /////////////////// module_version //////////////////////
        /// </summary>
        [System.Serializable()]
        public class module_versionClass
        {
            /// <summary>
            /// Null until bound; the three revision properties depend on it.
            /// </summary>
            protected RalnoZa.Parameter m_parameter;


            /// <summary>
            /// Create a module_versionClass.
            /// </summary>
            public module_versionClass(RalnoZa.Parameter parameter=null)
            {
                m_parameter = null;

                if (parameter != null)
                    Initialize(parameter);
            }

            /// <summary>
            /// Get or set the entire parameter tree referenced by this type class.
            /// </summary>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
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
            /// <summary>For internal use only.</summary>
            [field:System.Xml.Serialization.XmlIgnoreAttribute()]
            public event System.EventHandler Modified;

            /// <summary>
            /// Requires a non-null node. Unsubscribing from the previous node comes first so that a
            /// single handler stays attached.
            /// </summary>
            private void Initialize(RalnoZa.Parameter parameter)
            {
                if (m_parameter != null)
                    m_parameter.Modified -= new System.EventHandler(HeaderObject_Modified);
                m_parameter = parameter;

                m_parameter.Modified += new System.EventHandler(HeaderObject_Modified);
            }

            /// <summary>
            /// Forwards the node's Modified event with this section as sender.
            /// </summary>
            private void HeaderObject_Modified(object sender, System.EventArgs e)
            {
                if (Modified != null)
                    Modified(this, new System.EventArgs());
            }
            /// <summary>
            /// major_revision.
            /// </summary>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public RalnoZa.Parameter major_revisionParameter
            {
                get
                {
                    // Looked up by name on each access.
                    return m_parameter["major_revision"];
                }
            }
            /// <summary>
            /// major_revision.
            /// </summary>
            [System.Xml.Serialization.XmlElementAttribute("major_revision", Order=0, DataType="unsignedLong"), System.ComponentModel.Description("Major version of SHDR"), System.ComponentModel.DefaultValueAttribute(2)]
            public int major_revision
            {
                get
                {
                    // Cast from the node's Value on each read. The default of 2 in the attribute
                    // is metadata and is not applied to the node.
                    return (int)this.major_revisionParameter.Value;
                }
                set
                {
                    // Written straight to the node without validation.
                    this.major_revisionParameter.Value = value;
                }
            }
            /// <summary>
            /// minor_revision.
            /// </summary>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public RalnoZa.Parameter minor_revisionParameter
            {
                get
                {
                    // Looked up by name on each access.
                    return m_parameter["minor_revision"];
                }
            }
            /// <summary>
            /// minor_revision.
            /// </summary>
            [System.Xml.Serialization.XmlElementAttribute("minor_revision", Order=1, DataType="unsignedLong"), System.ComponentModel.Description("Minor version of SHDR"), System.ComponentModel.DefaultValueAttribute(3)]
            public int minor_revision
            {
                get
                {
                    // The default of 3 in the attribute is only metadata; the value comes from the
                    // node.
                    return (int)this.minor_revisionParameter.Value;
                }
                set
                {
                    // Written straight to the node.
                    this.minor_revisionParameter.Value = value;
                }
            }
            /// <summary>
            /// incr_revision.
            /// </summary>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public RalnoZa.Parameter incr_revisionParameter
            {
                get
                {
                    // By-name lookup of the "incr_revision" child.
                    return m_parameter["incr_revision"];
                }
            }
            /// <summary>
            /// incr_revision.
            /// </summary>
            [System.Xml.Serialization.XmlElementAttribute("incr_revision", Order=2, DataType="unsignedLong"), System.ComponentModel.Description("Incremental version of SHDR"), System.ComponentModel.DefaultValueAttribute(4)]
            public int incr_revision
            {
                get
                {
                    // The default of 4 in the attribute is metadata only; the value is read from
                    // the node.
                    return (int)this.incr_revisionParameter.Value;
                }
                set
                {
                    // Written to the node without a range check.
                    this.incr_revisionParameter.Value = value;
                }
            }
        }

        /// <summary>
        /// /////////////////// parameter_version //////////////////////
        /// </summary>
        [System.Serializable()]
        public class parameter_versionClass
        {
            /// <summary>
            /// Null until bound; revisionParameter dereferences it.
            /// </summary>
            protected RalnoZa.Parameter m_parameter;


            /// <summary>
            /// Create a parameter_versionClass.
            /// </summary>
            public parameter_versionClass(RalnoZa.Parameter parameter=null)
            {
                m_parameter = null;

                if (parameter != null)
                    Initialize(parameter);
            }

            /// <summary>
            /// Get or set the entire parameter tree referenced by this type class.
            /// </summary>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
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
            /// <summary>For internal use only.</summary>
            [field:System.Xml.Serialization.XmlIgnoreAttribute()]
            public event System.EventHandler Modified;

            /// <summary>
            /// Needs a non-null node. The previous subscription is removed before the new one is
            /// added.
            /// </summary>
            private void Initialize(RalnoZa.Parameter parameter)
            {
                if (m_parameter != null)
                    m_parameter.Modified -= new System.EventHandler(HeaderObject_Modified);
                m_parameter = parameter;

                m_parameter.Modified += new System.EventHandler(HeaderObject_Modified);
            }

            /// <summary>
            /// Forwards only this section's node event, with the section as sender.
            /// </summary>
            private void HeaderObject_Modified(object sender, System.EventArgs e)
            {
                if (Modified != null)
                    Modified(this, new System.EventArgs());
            }
            /// <summary>
            /// revision.
            /// </summary>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public RalnoZa.Parameter revisionParameter
            {
                get
                {
                    // Looks up the "revision" child by name on each access.
                    return m_parameter["revision"];
                }
            }
            /// <summary>
            /// revision YYYYMMDD.
            /// </summary>
            [System.Xml.Serialization.XmlElementAttribute("revision", Order=0, DataType="string"), System.ComponentModel.Description("revision YYYYMMDD"), System.ComponentModel.DefaultValueAttribute("20171103T0956")]
            public string revision
            {
                get
                {
                    // Read as a string from the node. The default in the attribute is metadata and
                    // is never written to the node by this class.
                    return (string)this.revisionParameter.Value;
                }
                set
                {
                    // Stores the string as given; no format check is made here.
                    this.revisionParameter.Value = value;
                }
            }
        }

        /// <summary>
        /// /////////////////// control_variables //////////////////////
        /// </summary>
        [System.Serializable()]
        public class control_variablesClass
        {
            /// <summary>
            /// Null until bound, so control_var_type also stays null.
            /// </summary>
            protected RalnoZa.Parameter m_parameter;


            /// <summary>
            /// Create a control_variablesClass.
            /// </summary>
            public control_variablesClass(RalnoZa.Parameter parameter=null)
            {
                m_parameter = null;

                if (parameter != null)
                    Initialize(parameter);
            }

            /// <summary>
            /// Get or set the entire parameter tree referenced by this type class.
            /// </summary>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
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
            /// <summary>For internal use only.</summary>
            [field:System.Xml.Serialization.XmlIgnoreAttribute()]
            public event System.EventHandler Modified;

            /// <summary>
            /// Requires a non-null node. The helper is rebuilt on each bind, so a helper fetched
            /// earlier keeps the old child.
            /// </summary>
            private void Initialize(RalnoZa.Parameter parameter)
            {
                if (m_parameter != null)
                    m_parameter.Modified -= new System.EventHandler(HeaderObject_Modified);
                m_parameter = parameter;

                // Built from the result of Find, which may be null for an absent child; the
                // helper's element type is System.Enum.
                control_var_type = new RalnoZa.ParameterSimpleTypeArrayHelper<System.Enum>(m_parameter.Find("control_var_type"));

                m_parameter.Modified += new System.EventHandler(HeaderObject_Modified);
            }

            /// <summary>
            /// Forwards only this node's Modified event.
            /// </summary>
            private void HeaderObject_Modified(object sender, System.EventArgs e)
            {
                if (Modified != null)
                    Modified(this, new System.EventArgs());
            }
            /// <summary>
            /// control_var_type.
            /// </summary>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public RalnoZa.ParameterSimpleTypeArrayHelper<System.Enum> control_var_type
            {
                // Only Initialize can set this, through the private setter.
                get; private set;
            }
        }

        /// <summary>
        /// /////////////////// control_method //////////////////////
        /// </summary>
        [System.Serializable()]
        public class control_methodClass
        {
            /// <summary>
            /// Null until bound; both enum properties dereference it.
            /// </summary>
            protected RalnoZa.Parameter m_parameter;


            /// <summary>
            /// Create a control_methodClass.
            /// </summary>
            public control_methodClass(RalnoZa.Parameter parameter=null)
            {
                m_parameter = null;

                if (parameter != null)
                    Initialize(parameter);
            }

            /// <summary>
            /// Get or set the entire parameter tree referenced by this type class.
            /// </summary>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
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
            /// <summary>For internal use only.</summary>
            [field:System.Xml.Serialization.XmlIgnoreAttribute()]
            public event System.EventHandler Modified;

            /// <summary>
            /// Needs a non-null node. The old handler is detached first so that only the bound node
            /// raises this section's Modified.
            /// </summary>
            private void Initialize(RalnoZa.Parameter parameter)
            {
                if (m_parameter != null)
                    m_parameter.Modified -= new System.EventHandler(HeaderObject_Modified);
                m_parameter = parameter;

                m_parameter.Modified += new System.EventHandler(HeaderObject_Modified);
            }

            /// <summary>
            /// Raised with this section as sender.
            /// </summary>
            private void HeaderObject_Modified(object sender, System.EventArgs e)
            {
                if (Modified != null)
                    Modified(this, new System.EventArgs());
            }
            /// <summary>
            /// aec_exp_control.
            /// </summary>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public RalnoZa.Parameter aec_exp_controlParameter
            {
                get
                {
                    // Looks up the "aec_exp_control" child by name on every access.
                    return m_parameter["aec_exp_control"];
                }
            }
            /// <summary>
            /// Sensor from which AEC result is taken.
            /// </summary>
            [System.Xml.Serialization.XmlElementAttribute("aec_exp_control", Order=0, DataType="tuning_control_aec_type"), System.ComponentModel.Description("Sensor from which AEC result is taken."), System.ComponentModel.DefaultValueAttribute(0)]
            public ispglobalelements.tuning_control_aec_typeEnum aec_exp_control
            {
                get
                {
                    // Cast from the node's Value to ispglobalelements.tuning_control_aec_typeEnum
                    // on each read. The attribute default of 0 is metadata only.
                    return (ispglobalelements.tuning_control_aec_typeEnum)this.aec_exp_controlParameter.Value;
                }
                set
                {
                    // Stores the enum value in the node as given.
                    this.aec_exp_controlParameter.Value = value;
                }
            }
            /// <summary>
            /// aec_hdr_control.
            /// </summary>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public RalnoZa.Parameter aec_hdr_controlParameter
            {
                get
                {
                    // Looks up the "aec_hdr_control" child by name on every access.
                    return m_parameter["aec_hdr_control"];
                }
            }
            /// <summary>
            /// The HDR from which AEC result is taken.
            /// </summary>
            [System.Xml.Serialization.XmlElementAttribute("aec_hdr_control", Order=1, DataType="tuning_control_aec_hdr_type"), System.ComponentModel.Description("The HDR from which AEC result is taken."), System.ComponentModel.DefaultValueAttribute(1)]
            public ispglobalelements.tuning_control_aec_hdr_typeEnum aec_hdr_control
            {
                get
                {
                    // Cast to ispglobalelements.tuning_control_aec_hdr_typeEnum on each read. The
                    // attribute default of 1 is not applied to the node.
                    return (ispglobalelements.tuning_control_aec_hdr_typeEnum)this.aec_hdr_controlParameter.Value;
                }
                set
                {
                    // Written to the node without checks.
                    this.aec_hdr_controlParameter.Value = value;
                }
            }
        }
        /// <summary>
        /// The root node; null until bound, in which case all six section fields are null too.
        /// </summary>
        protected RalnoZa.Parameter m_parameter;

        /// <summary>
        /// Public section fields that callers may overwrite; each Initialize replaces all six of
        /// them.
        /// </summary>
        public enable_sectionClass enable_section;
        public module_versionClass module_version;
        public parameter_versionClass parameter_version;
        public control_variablesClass control_variables;
        public control_methodClass control_method;
        public chromatix_shdr10_coreTypeClass chromatix_shdr10_core;
        /// <summary>
        /// Create a chromatix_shdr10TypeClass.
        /// </summary>
        public chromatix_shdr10TypeClass(RalnoZa.Parameter parameter=null)
        {
            // A null argument leaves the object unbound, which the derived shdr10_swClass relies
            // on before it assigns Parameter itself.
            m_parameter = null;

            if (parameter != null)
                Initialize(parameter);
        }

        /// <summary>
        /// Get or set the entire parameter tree referenced by this type class.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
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
        /// <summary>For internal use only.</summary>
        [field:System.Xml.Serialization.XmlIgnoreAttribute()]
        public event System.EventHandler Modified;

        /// <summary>
        /// Requires a non-null node. The old handler is removed before the sections are rebuilt,
        /// and the new handler is attached last.
        /// </summary>
        private void Initialize(RalnoZa.Parameter parameter)
        {
            if (m_parameter != null)
                m_parameter.Modified -= new System.EventHandler(HeaderObject_Modified);
            m_parameter = parameter;

            // Each section is built from the result of Find. A section whose child is missing has
            // a null Parameter, and its properties fail until that Parameter is set.
            enable_section = new enable_sectionClass(m_parameter.Find("enable_section"));
            module_version = new module_versionClass(m_parameter.Find("module_version"));
            parameter_version = new parameter_versionClass(m_parameter.Find("parameter_version"));
            control_variables = new control_variablesClass(m_parameter.Find("control_variables"));
            control_method = new control_methodClass(m_parameter.Find("control_method"));
            // The core section builds its drc gain wrapper list during its own Initialize.
            chromatix_shdr10_core = new chromatix_shdr10_coreTypeClass(m_parameter.Find("chromatix_shdr10_core"));

            m_parameter.Modified += new System.EventHandler(HeaderObject_Modified);
        }

        /// <summary>
        /// Forwards only the root node's Modified event. The six sections raise their own events,
        /// and this class does not subscribe to them.
        /// </summary>
        private void HeaderObject_Modified(object sender, System.EventArgs e)
        {
            if (Modified != null)
                Modified(this, new System.EventArgs());
        }
    }


}
#pragma warning restore 1591
