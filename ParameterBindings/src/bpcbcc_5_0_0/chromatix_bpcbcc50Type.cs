/*
 * Typed views over a RalnoZa.Parameter tree for a module configuration:
 * chromatix_bpcbcc50TypeClass builds nested wrappers for the enable flag, module and parameter
 * versions, control variables, control method, dynamic enable triggers and a core section. Each
 * wrapper stores its parameter in Initialize, creates child wrappers from named sub-parameters via
 * Find, then subscribes to the parameter's Modified event and re-raises it with itself as sender.
 * Scalar and enum properties read and write the tree through the parameter's string indexer on
 * every access. bpcbcc50_ifeClass binds the root to the "bpcbcc50_ife" entry of a ParameterSet and
 * records in Valid whether that binding threw.
 */
using System;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Xml.XPath;
using RalnoZa;


namespace bpcbcc_5_0_0
{
    /// <summary>
    /// Root wrapper; its seven child fields are rebuilt as new objects whenever Parameter is
    /// assigned, so references obtained earlier point at the previous subtree.
    /// </summary>
    public class chromatix_bpcbcc50TypeClass
    {
        public chromatix_bpcbcc50TypeClass.enable_sectionClass enable_section;
        public chromatix_bpcbcc50TypeClass.module_versionClass module_version;
        public chromatix_bpcbcc50TypeClass.parameter_versionClass parameter_version;
        public chromatix_bpcbcc50TypeClass.control_variablesClass control_variables;
        public chromatix_bpcbcc50TypeClass.control_methodClass control_method;
        public chromatix_bpcbcc50TypeClass.dynamic_enable_triggersClass dynamic_enable_triggers;
        /// <summary>
        /// Unlike the other children this one is a separate top-level type rather than a nested
        /// class, but it is bound the same way from the chromatix_bpcbcc50_core child.
        /// </summary>
        public chromatix_bpcbcc50_coreTypeClass chromatix_bpcbcc50_core;
        protected RalnoZa.Parameter m_parameter = null;

        /// <summary>
        /// A null argument skips Initialize; bpcbcc50_ifeClass relies on this by calling base() and
        /// assigning Parameter afterwards.
        /// </summary>
        public chromatix_bpcbcc50TypeClass(RalnoZa.Parameter parameter = null)
        {
            if (parameter != null) Initialize(parameter);
        }

        public RalnoZa.Parameter Parameter
        {
            get { return m_parameter; }
            set { Initialize(value); }
        }

        // Notification that underlying ParameterBlocks-based structure has changed
        public event System.EventHandler Modified;

        /// <summary>
        /// The old parameter is detached before m_parameter is replaced, so a rebind does not leave
        /// this wrapper listening to two parameters.
        /// </summary>
        private void Initialize(RalnoZa.Parameter parameter)
        {
            if (m_parameter != null)
                m_parameter.Modified -= new System.EventHandler(HeaderObject_Modified);

            m_parameter = parameter;


            // Children are built in declaration order; if any Find or constructor throws, later
            // children keep their previous values and the Modified subscription below is not made.
            enable_section = new enable_sectionClass(m_parameter.Find("enable_section"));
            module_version = new module_versionClass(m_parameter.Find("module_version"));
            parameter_version = new parameter_versionClass(m_parameter.Find("parameter_version"));
            control_variables = new control_variablesClass(m_parameter.Find("control_variables"));
            control_method = new control_methodClass(m_parameter.Find("control_method"));
            dynamic_enable_triggers = new dynamic_enable_triggersClass(m_parameter.Find("dynamic_enable_triggers"));
            chromatix_bpcbcc50_core = new chromatix_bpcbcc50_coreTypeClass(m_parameter.Find("chromatix_bpcbcc50_core"));
            // Attached last, after every child exists, so a relayed Modified never reaches
            // listeners while the child fields are half rebuilt.
            m_parameter.Modified += new System.EventHandler(HeaderObject_Modified);
        }

        /// <summary>
        /// Relays only the root parameter's change; none of the seven child wrappers' Modified
        /// events is forwarded here.
        /// </summary>
        private void HeaderObject_Modified(object sender, System.EventArgs e)
        {
            if (Modified != null)
                Modified(this, new System.EventArgs());
        }

        /// <summary>
        /// Holds only the enable flag, so Initialize has no child wrappers to build and just stores
        /// and subscribes.
        /// </summary>
        public class enable_sectionClass
        {
            protected RalnoZa.Parameter m_parameter = null;

            public enable_sectionClass(RalnoZa.Parameter parameter = null)
            {
                if (parameter != null) Initialize(parameter);
            }

            public RalnoZa.Parameter Parameter
            {
                get { return m_parameter; }
                set { Initialize(value); }
            }

            // Notification that underlying ParameterBlocks-based structure has changed
            public event System.EventHandler Modified;

            private void Initialize(RalnoZa.Parameter parameter)
            {
                if (m_parameter != null)
                    m_parameter.Modified -= new System.EventHandler(HeaderObject_Modified);

                m_parameter = parameter;
                m_parameter.Modified += new System.EventHandler(HeaderObject_Modified);
            }

            private void HeaderObject_Modified(object sender, System.EventArgs e)
            {
                if (Modified != null)
                    Modified(this, new System.EventArgs());
            }

            public RalnoZa.Parameter bpcbcc_enableParameter
            {
                get
                {
                    return (m_parameter["bpcbcc_enable"]);
                }
            }

            /// <summary>
            /// The flag is stored as a boxed int; unboxing requires exactly an int, so a boxed bool
            /// or long would make the getter throw InvalidCastException.
            /// </summary>
            public int bpcbcc_enable
            {
                get { return (int)bpcbcc_enableParameter.Value; }
                set { bpcbcc_enableParameter.Value = value; }
            }
        }


        /// <summary>
        /// Three int revision parts, each read by name through the indexer on every access rather
        /// than cached.
        /// </summary>
        public class module_versionClass
        {
            protected RalnoZa.Parameter m_parameter = null;

            public module_versionClass(RalnoZa.Parameter parameter = null)
            {
                if (parameter != null) Initialize(parameter);
            }

            public RalnoZa.Parameter Parameter
            {
                get { return m_parameter; }
                set { Initialize(value); }
            }

            // Notification that underlying ParameterBlocks-based structure has changed
            public event System.EventHandler Modified;

            private void Initialize(RalnoZa.Parameter parameter)
            {
                if (m_parameter != null)
                    m_parameter.Modified -= new System.EventHandler(HeaderObject_Modified);

                m_parameter = parameter;
                m_parameter.Modified += new System.EventHandler(HeaderObject_Modified);
            }

            private void HeaderObject_Modified(object sender, System.EventArgs e)
            {
                if (Modified != null)
                    Modified(this, new System.EventArgs());
            }

            public RalnoZa.Parameter major_revisionParameter
            {
                get
                {
                    return (m_parameter["major_revision"]);
                }
            }

            public int major_revision
            {
                get { return (int)major_revisionParameter.Value; }
                set { major_revisionParameter.Value = value; }
            }

            public RalnoZa.Parameter minor_revisionParameter
            {
                get
                {
                    return (m_parameter["minor_revision"]);
                }
            }

            public int minor_revision
            {
                get { return (int)minor_revisionParameter.Value; }
                set { minor_revisionParameter.Value = value; }
            }

            public RalnoZa.Parameter incr_revisionParameter
            {
                get
                {
                    return (m_parameter["incr_revision"]);
                }
            }

            public int incr_revision
            {
                get { return (int)incr_revisionParameter.Value; }
                set { incr_revisionParameter.Value = value; }
            }
        }


        /// <summary>
        /// Like module_versionClass but with a single revision entry typed as string.
        /// </summary>
        public class parameter_versionClass
        {
            protected RalnoZa.Parameter m_parameter = null;

            public parameter_versionClass(RalnoZa.Parameter parameter = null)
            {
                if (parameter != null) Initialize(parameter);
            }

            public RalnoZa.Parameter Parameter
            {
                get { return m_parameter; }
                set { Initialize(value); }
            }

            // Notification that underlying ParameterBlocks-based structure has changed
            public event System.EventHandler Modified;

            private void Initialize(RalnoZa.Parameter parameter)
            {
                if (m_parameter != null)
                    m_parameter.Modified -= new System.EventHandler(HeaderObject_Modified);

                m_parameter = parameter;
                m_parameter.Modified += new System.EventHandler(HeaderObject_Modified);
            }

            private void HeaderObject_Modified(object sender, System.EventArgs e)
            {
                if (Modified != null)
                    Modified(this, new System.EventArgs());
            }

            public RalnoZa.Parameter revisionParameter
            {
                get
                {
                    return (m_parameter["revision"]);
                }
            }

            /// <summary>
            /// The getter casts Value to string, so a stored non-string object makes it throw,
            /// while a stored null is returned as null.
            /// </summary>
            public string revision
            {
                get { return (string)revisionParameter.Value; }
                set { revisionParameter.Value = value; }
            }
        }


        /// <summary>
        /// Wraps one array whose elements are typed as System.Enum, so callers get the boxed enum
        /// values without a specific enum type.
        /// </summary>
        public class control_variablesClass
        {
            protected RalnoZa.Parameter m_parameter = null;
            /// <summary>
            /// Declared after m_parameter but set in Initialize like every other child; the private
            /// setter keeps callers from replacing the helper.
            /// </summary>
            public ParameterSimpleTypeArrayHelper<System.Enum> control_var_type { get; private set; }


            public control_variablesClass(RalnoZa.Parameter parameter = null)
            {
                if (parameter != null) Initialize(parameter);
            }

            public RalnoZa.Parameter Parameter
            {
                get { return m_parameter; }
                set { Initialize(value); }
            }

            // Notification that underlying ParameterBlocks-based structure has changed
            public event System.EventHandler Modified;

            private void Initialize(RalnoZa.Parameter parameter)
            {
                if (m_parameter != null)
                    m_parameter.Modified -= new System.EventHandler(HeaderObject_Modified);

                m_parameter = parameter;
                control_var_type = new ParameterSimpleTypeArrayHelper<System.Enum>(m_parameter.Find("control_var_type"));
                m_parameter.Modified += new System.EventHandler(HeaderObject_Modified);
            }

            private void HeaderObject_Modified(object sender, System.EventArgs e)
            {
                if (Modified != null)
                    Modified(this, new System.EventArgs());
            }

        }


        /// <summary>
        /// Two enum-typed settings; each getter casts the stored object to its specific enum type
        /// from ispglobalelements.
        /// </summary>
        public class control_methodClass
        {
            protected RalnoZa.Parameter m_parameter = null;

            public control_methodClass(RalnoZa.Parameter parameter = null)
            {
                if (parameter != null) Initialize(parameter);
            }

            public RalnoZa.Parameter Parameter
            {
                get { return m_parameter; }
                set { Initialize(value); }
            }

            // Notification that underlying ParameterBlocks-based structure has changed
            public event System.EventHandler Modified;

            private void Initialize(RalnoZa.Parameter parameter)
            {
                if (m_parameter != null)
                    m_parameter.Modified -= new System.EventHandler(HeaderObject_Modified);

                m_parameter = parameter;
                m_parameter.Modified += new System.EventHandler(HeaderObject_Modified);
            }

            private void HeaderObject_Modified(object sender, System.EventArgs e)
            {
                if (Modified != null)
                    Modified(this, new System.EventArgs());
            }

            public RalnoZa.Parameter aec_exp_controlParameter
            {
                get
                {
                    return (m_parameter["aec_exp_control"]);
                }
            }

            /// <summary>
            /// The cast to tuning_control_aec_typeEnum succeeds only if the stored object is that
            /// enum or a boxed value of its underlying type; any other type throws.
            /// </summary>
            public ispglobalelements.tuning_control_aec_typeEnum aec_exp_control
            {
                get { return (ispglobalelements.tuning_control_aec_typeEnum)aec_exp_controlParameter.Value; }
                set { aec_exp_controlParameter.Value = value; }
            }

            public RalnoZa.Parameter aec_hdr_controlParameter
            {
                get
                {
                    return (m_parameter["aec_hdr_control"]);
                }
            }

            public ispglobalelements.tuning_control_aec_hdr_typeEnum aec_hdr_control
            {
                get { return (ispglobalelements.tuning_control_aec_hdr_typeEnum)aec_hdr_controlParameter.Value; }
                set { aec_hdr_controlParameter.Value = value; }
            }



        }


        /// <summary>
        /// Contains one nested wrapper, bpcbcc_enableClass, bound to the child of the same name.
        /// </summary>
        public class dynamic_enable_triggersClass
        {
            public chromatix_bpcbcc50TypeClass.dynamic_enable_triggersClass.bpcbcc_enableClass bpcbcc_enable;
            protected RalnoZa.Parameter m_parameter = null;

            public dynamic_enable_triggersClass(RalnoZa.Parameter parameter = null)
            {
                if (parameter != null) Initialize(parameter);
            }

            public RalnoZa.Parameter Parameter
            {
                get { return m_parameter; }
                set { Initialize(value); }
            }

            // Notification that underlying ParameterBlocks-based structure has changed
            public event System.EventHandler Modified;

            private void Initialize(RalnoZa.Parameter parameter)
            {
                if (m_parameter != null)
                    m_parameter.Modified -= new System.EventHandler(HeaderObject_Modified);

                m_parameter = parameter;
                // Rebuilt on every Initialize, like the root's children, so the hyst_trigger
                // inside it is also recreated.
                bpcbcc_enable = new dynamic_enable_triggersClass.bpcbcc_enableClass(m_parameter.Find("bpcbcc_enable"));
                m_parameter.Modified += new System.EventHandler(HeaderObject_Modified);
            }

            private void HeaderObject_Modified(object sender, System.EventArgs e)
            {
                if (Modified != null)
                    Modified(this, new System.EventArgs());
            }


            /// <summary>
            /// Describes one dynamic enable: an int enable value, the control variable and
            /// direction used for hysteresis, and a trigger couplet read from hyst_trigger.
            /// </summary>
            public class bpcbcc_enableClass
            {
                /// <summary>
                /// Bound to the hyst_trigger child by Initialize; its class comes from
                /// ispglobalelements.
                /// </summary>
                public ispglobalelements.trigger_pt_couplet_typeClass hyst_trigger;
                protected RalnoZa.Parameter m_parameter = null;

                public bpcbcc_enableClass(RalnoZa.Parameter parameter = null)
                {
                    if (parameter != null) Initialize(parameter);
                }

                public RalnoZa.Parameter Parameter
                {
                    get { return m_parameter; }
                    set { Initialize(value); }
                }

                // Notification that underlying ParameterBlocks-based structure has changed
                public event System.EventHandler Modified;

                /// <summary>
                /// Same detach, rebind, build and attach order as the outer wrappers; the trigger
                /// is built before the subscription is made.
                /// </summary>
                private void Initialize(RalnoZa.Parameter parameter)
                {
                    if (m_parameter != null)
                        m_parameter.Modified -= new System.EventHandler(HeaderObject_Modified);

                    m_parameter = parameter;
                    hyst_trigger = new ispglobalelements.trigger_pt_couplet_typeClass(m_parameter.Find("hyst_trigger"));
                    m_parameter.Modified += new System.EventHandler(HeaderObject_Modified);
                }

                private void HeaderObject_Modified(object sender, System.EventArgs e)
                {
                    if (Modified != null)
                        Modified(this, new System.EventArgs());
                }

                public RalnoZa.Parameter enableParameter
                {
                    get
                    {
                        return (m_parameter["enable"]);
                    }
                }

                /// <summary>
                /// Read and written as a boxed int, following the enable_section flag's type rather
                /// than bool.
                /// </summary>
                public int enable
                {
                    get { return (int)enableParameter.Value; }
                    set { enableParameter.Value = value; }
                }

                public RalnoZa.Parameter hyst_control_varParameter
                {
                    get
                    {
                        return (m_parameter["hyst_control_var"]);
                    }
                }

                /// <summary>
                /// The cast requires the stored object to match control_var_typeEnum or its
                /// underlying type; a mismatched object throws InvalidCastException.
                /// </summary>
                public ispglobalelements.control_var_typeEnum hyst_control_var
                {
                    get { return (ispglobalelements.control_var_typeEnum)hyst_control_varParameter.Value; }
                    set { hyst_control_varParameter.Value = value; }
                }

                public RalnoZa.Parameter hyst_modeParameter
                {
                    get
                    {
                        return (m_parameter["hyst_mode"]);
                    }
                }

                /// <summary>
                /// Read back as hyst_directionEnum with the same cast rule as hyst_control_var
                /// above.
                /// </summary>
                public ispglobalelements.hyst_directionEnum hyst_mode
                {
                    get { return (ispglobalelements.hyst_directionEnum)hyst_modeParameter.Value; }
                    set { hyst_modeParameter.Value = value; }
                }



            }


        }


    }

    /// <summary>
    /// Binds the root wrapper to one named entry of a ParameterSet and reports through Valid
    /// whether that binding completed without an exception.
    /// </summary>
    public class bpcbcc50_ifeClass : chromatix_bpcbcc50TypeClass
    {
        /// <summary>
        /// Compile-time constants readable without an instance, so a version can be checked before
        /// constructing the wrapper.
        /// </summary>
        public const ushort MAJOR = 5, MINOR = 0, PATCH = 0;

        /// <summary>
        /// Starts true and is only cleared by the constructor's catch block; nothing else changes
        /// it afterwards.
        /// </summary>
        private bool m_valid;

        /// <summary>
        /// Calls base() with no argument so the base constructor skips Initialize; binding happens
        /// only through the Parameter setter below, inside the try.
        /// </summary>
        public bpcbcc50_ifeClass(ParameterSet pipeline)
            : base()
        {
            m_valid = true;
            // The catch covers both the lookup in pipeline and the whole of Initialize, so an
            // exception while building any child is caught here as well.
            try {
                Parameter = pipeline["bpcbcc50_ife"];
            } catch {
                // After a failure inside Initialize, m_parameter may already be set while some
                // child fields are still null, so callers should check Valid before using the
                // fields.
                m_valid = false;
            }
        }

        /// <summary>
        /// Reports the result of the constructor's single binding attempt; a later assignment to
        /// Parameter does not change it.
        /// </summary>
        public bool Valid
        {
            get { return m_valid; }
        }
    }

}
