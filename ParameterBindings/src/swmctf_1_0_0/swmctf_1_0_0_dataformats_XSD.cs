namespace swmctf_1_0_0
{
    /// <summary>
    /// Class to represent rootElement
    /// </summary>
    public class chromatix_swmctf10_coreTypeClass
    {
        # region Fields
        /// <summary>
        /// Root parameter of class
        /// </summary>
        protected RalnoZa.Parameter m_parameter;

        /// <summary>
        /// Wrappers for the repeated mod_swmctf10_total_scale_ratio_data entries, kept index for
        /// index with the children of the matching parameter; the count setter, Insert and RemoveAt
        /// each change the tree and this list together.
        /// </summary>
        private System.Collections.Generic.List<mod_swmctf10_total_scale_ratio_dataTypeClass> mod_swmctf10_total_scale_ratio_dataList;

        #endregion

        #region Construction

        /// <summary>
        /// Create a new chromatix_swmctf10_coreTypeClass
        /// </summary>
        /// <param name="parameter">Root parameter to base the new class on</param>
        public chromatix_swmctf10_coreTypeClass(RalnoZa.Parameter parameter = null)
        {
            // A wrapper made without a parameter has no tree behind it until Parameter is set, so
            // every value accessor throws a null reference exception until then.
            m_parameter = null;
            if (null != parameter)
            {
                // Initialize is skipped for null because it subscribes to the parameter's Modified
                // event and would dereference it.
                Initialize(parameter);
            }
        }

        #endregion

        #region Properties

        /// <summary>
        /// Access the parameter that the class is using
        /// </summary>
        public RalnoZa.Parameter Parameter
        {
            get
            {
                return m_parameter;
            }
            set
            {
                // Setting Parameter rebinds the wrapper: it unhooks the old parameter's event,
                // rebuilds every child wrapper from the new tree and hooks the new one. Passing
                // null throws inside Initialize after m_parameter has already been replaced.
                Initialize(value);
            }
        }

        #endregion

        #region Handle Modified

        /// <summary>
        /// The Modified event allows a client to monitor for changes
        /// to the XSD instance
        /// </summary>
        public event System.EventHandler Modified;

        /// <summary>
        /// Binds the wrapper to a parameter and rebuilds its cached entry list. The old
        /// subscription has to be removed first, or a detached tree would keep raising this
        /// wrapper's Modified event and hold it in memory.
        /// </summary>
        private void Initialize(RalnoZa.Parameter parameter)
        {
            if (null != m_parameter)
            {
                // Removing a fresh delegate works because delegate equality compares the target
                // and the method, not the delegate instance.
                m_parameter.Modified -= new System.EventHandler(HeaderObject_Modified);
            }

            m_parameter = parameter;

            // The list is rebuilt empty before the count is assigned, so the count setter below
            // adds one wrapper for each child that already exists in the tree.
            this.mod_swmctf10_total_scale_ratio_dataList = new System.Collections.Generic.List<mod_swmctf10_total_scale_ratio_dataTypeClass>();
            // Find is used here so that a tree without this element gives a count of zero instead
            // of failing. The count setter indexes the element directly, so it is only used when
            // the element exists.
            if (null != m_parameter.Find("mod_swmctf10_total_scale_ratio_data")) this.mod_swmctf10_total_scale_ratio_dataCount = (uint)m_parameter.Find("mod_swmctf10_total_scale_ratio_data").Count;

            // Subscribing last means no Modified event reaches clients while the child wrappers
            // are still being built.
            m_parameter.Modified += new System.EventHandler(HeaderObject_Modified);
        }

        /// <summary>
        /// Passes on a change in the bound tree as a change of this wrapper, with this wrapper as
        /// sender and empty arguments.
        /// </summary>
        private void HeaderObject_Modified(object sender, System.EventArgs e)
        {
            if (null != Modified)
            {
                Modified(this, new System.EventArgs());
            }
        }

        #endregion

        /// <summary>
        /// Reading gives the number of cached wrappers. Writing resizes the tree element first and
        /// then trims or extends the list to the tree's resulting count. From 2 to 5, three new
        /// wrappers are built for children 2, 3 and 4; from 5 to 2, the last three wrappers are
        /// dropped and the first two are kept.
        /// </summary>
        public uint mod_swmctf10_total_scale_ratio_dataCount
        {
            get
            {
                return (uint)mod_swmctf10_total_scale_ratio_dataList.Count;
            }
            set
            {
                // The indexer is used, not Find, so the element has to exist in the tree before
                // any count is set.
                RalnoZa.Parameter parameter = m_parameter["mod_swmctf10_total_scale_ratio_data"];
                // A value above int.MaxValue becomes negative in this unchecked cast.
                parameter.Count = (int)value;

                // The loops compare against parameter.Count read back from the tree, not against
                // value, so the list follows whatever size the tree actually accepted.
                while (mod_swmctf10_total_scale_ratio_dataList.Count > parameter.Count)
                {
                    // Trimming from the end keeps the remaining wrappers at the same indexes as
                    // their tree children.
                    mod_swmctf10_total_scale_ratio_dataList.RemoveAt(mod_swmctf10_total_scale_ratio_dataList.Count - 1);
                }

                while (mod_swmctf10_total_scale_ratio_dataList.Count < parameter.Count)
                {
                    // Each new wrapper binds to the tree child at the list's current length, which
                    // is the next unwrapped index.
                    mod_swmctf10_total_scale_ratio_dataList.Add(new mod_swmctf10_total_scale_ratio_dataTypeClass(parameter[mod_swmctf10_total_scale_ratio_dataList.Count]));
                }
            }
        }

        /// <summary>
        /// Returns a snapshot copy: resizing this array does not touch the tree. Edits to the
        /// entries it holds still reach the tree through their parameters.
        /// </summary>
        public mod_swmctf10_total_scale_ratio_dataTypeClass[] mod_swmctf10_total_scale_ratio_data
        {
            get
            {
                return mod_swmctf10_total_scale_ratio_dataList.ToArray();
            }
        }

        /// <summary>
        /// Inserts a new tree child at index and a wrapper bound to it at the same position. The
        /// tree comes first because the wrapper needs the new child. An index outside the range the
        /// tree allows fails before the list is changed.
        /// </summary>
        public void mod_swmctf10_total_scale_ratio_dataInsert(int index)
        {
            RalnoZa.Parameter parameter = m_parameter["mod_swmctf10_total_scale_ratio_data"];
            parameter.Insert(index);
            mod_swmctf10_total_scale_ratio_dataList.Insert(index, new mod_swmctf10_total_scale_ratio_dataTypeClass(parameter[index]));
        }

        /// <summary>
        /// Removes the entry from the tree and the list at the same index so that they stay
        /// aligned. If the tree call throws, the list is left as it was.
        /// </summary>
        public void mod_swmctf10_total_scale_ratio_dataRemoveAt(int index)
        {
            m_parameter["mod_swmctf10_total_scale_ratio_data"].RemoveAt(index);
            mod_swmctf10_total_scale_ratio_dataList.RemoveAt(index);
        }


    }
}
namespace swmctf_1_0_0
{
    /// <summary>
    /// Class to represent rootElement
    /// </summary>
    public class chromatix_swmctf10TypeClass
    {
        # region Fields
        /// <summary>
        /// Element class Instance of enable_section
        /// </summary>
        public enable_sectionClass enable_section;

        /// <summary>
        /// Element class Instance of module_version
        /// </summary>
        public module_versionClass module_version;

        /// <summary>
        /// Element class Instance of parameter_version
        /// </summary>
        public parameter_versionClass parameter_version;

        /// <summary>
        /// Element class Instance of control_variables
        /// </summary>
        public control_variablesClass control_variables;

        /// <summary>
        /// Element class Instance of control_method
        /// </summary>
        public control_methodClass control_method;

        /// <summary>
        /// Element class Instance of dynamic_enable_triggers
        /// </summary>
        public dynamic_enable_triggersClass dynamic_enable_triggers;

        /// <summary>
        /// Wraps the chromatix_swmctf10_core element, which holds the repeated total-scale-ratio
        /// entries.
        /// </summary>
        public chromatix_swmctf10_coreTypeClass chromatix_swmctf10_core;

        /// <summary>
        /// Root parameter of class
        /// </summary>
        protected RalnoZa.Parameter m_parameter;

        #endregion

        #region Construction

        /// <summary>
        /// Create a new chromatix_swmctf10TypeClass
        /// </summary>
        /// <param name="parameter">Root parameter to base the new class on</param>
        public chromatix_swmctf10TypeClass(RalnoZa.Parameter parameter = null)
        {
            // Without a parameter, all the child wrapper fields stay null until Parameter is set.
            m_parameter = null;
            if (null != parameter)
            {
                Initialize(parameter);
            }
        }

        #endregion

        #region Properties

        /// <summary>
        /// Access the parameter that the class is using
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

        #endregion

        #region Handle Modified

        /// <summary>
        /// The Modified event allows a client to monitor for changes
        /// to the XSD instance
        /// </summary>
        public event System.EventHandler Modified;

        /// <summary>
        /// Rebuilds every child wrapper from the new tree on each bind, so wrappers obtained
        /// earlier stay bound to the old tree. Clients subscribed to child Modified events have to
        /// subscribe again after a rebind.
        /// </summary>
        private void Initialize(RalnoZa.Parameter parameter)
        {
            if (null != m_parameter)
            {
                m_parameter.Modified -= new System.EventHandler(HeaderObject_Modified);
            }

            m_parameter = parameter;

            // Each child element is looked up with Find. A child that is missing gives a wrapper
            // with no parameter, whose value accessors then throw.
            enable_section = new enable_sectionClass(m_parameter.Find("enable_section"));
            module_version = new module_versionClass(m_parameter.Find("module_version"));
            parameter_version = new parameter_versionClass(m_parameter.Find("parameter_version"));
            control_variables = new control_variablesClass(m_parameter.Find("control_variables"));
            control_method = new control_methodClass(m_parameter.Find("control_method"));
            dynamic_enable_triggers = new dynamic_enable_triggersClass(m_parameter.Find("dynamic_enable_triggers"));
            chromatix_swmctf10_core = new chromatix_swmctf10_coreTypeClass(m_parameter.Find("chromatix_swmctf10_core"));

            m_parameter.Modified += new System.EventHandler(HeaderObject_Modified);
        }

        private void HeaderObject_Modified(object sender, System.EventArgs e)
        {
            if (null != Modified)
            {
                Modified(this, new System.EventArgs());
            }
        }

        #endregion

        /// <summary>
        /// Class to represent enable_section
        /// </summary>
        public class enable_sectionClass
        {
            # region Fields
            /// <summary>
            /// Root parameter of class
            /// </summary>
            protected RalnoZa.Parameter m_parameter;

            #endregion

            #region Construction

            /// <summary>
            /// Create a new enable_sectionClass
            /// </summary>
            /// <param name="parameter">Root parameter to base the new class on</param>
            public enable_sectionClass(RalnoZa.Parameter parameter = null)
            {
                m_parameter = null;
                if (null != parameter)
                {
                    Initialize(parameter);
                }
            }

            #endregion

            #region Properties

            /// <summary>
            /// Access the parameter that the class is using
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

            #endregion

            #region Handle Modified

            /// <summary>
            /// The Modified event allows a client to monitor for changes
            /// to the XSD instance
            /// </summary>
            public event System.EventHandler Modified;

            private void Initialize(RalnoZa.Parameter parameter)
            {
                if (null != m_parameter)
                {
                    m_parameter.Modified -= new System.EventHandler(HeaderObject_Modified);
                }

                m_parameter = parameter;



                m_parameter.Modified += new System.EventHandler(HeaderObject_Modified);
            }

            private void HeaderObject_Modified(object sender, System.EventArgs e)
            {
                if (null != Modified)
                {
                    Modified(this, new System.EventArgs());
                }
            }

            #endregion

            /// <summary>
            /// Access Parameter value of sw_mctf_enable attribute
            /// </summary>
            public RalnoZa.Parameter sw_mctf_enableParameter
            {
                get
                {
                    // The indexer is used, so reading or writing sw_mctf_enable needs the
                    // attribute to be present in the tree.
                    return (RalnoZa.Parameter)m_parameter["sw_mctf_enable"];
                }
            }

            /// <summary>
            /// Access value of sw_mctf_enable attribute
            /// </summary>
            public int sw_mctf_enable
            {
                get
                {
                    // The unboxing cast needs the stored value to be a boxed int exactly; any
                    // other stored numeric type throws InvalidCastException.
                    return (int)this.sw_mctf_enableParameter.Value;
                }
                set
                {
                    this.sw_mctf_enableParameter.Value = (int)value;
                }
            }


        }


        /// <summary>
        /// Class to represent module_version
        /// </summary>
        public class module_versionClass
        {
            # region Fields
            /// <summary>
            /// Root parameter of class
            /// </summary>
            protected RalnoZa.Parameter m_parameter;

            #endregion

            #region Construction

            /// <summary>
            /// Create a new module_versionClass
            /// </summary>
            /// <param name="parameter">Root parameter to base the new class on</param>
            public module_versionClass(RalnoZa.Parameter parameter = null)
            {
                m_parameter = null;
                if (null != parameter)
                {
                    Initialize(parameter);
                }
            }

            #endregion

            #region Properties

            /// <summary>
            /// Access the parameter that the class is using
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

            #endregion

            #region Handle Modified

            /// <summary>
            /// The Modified event allows a client to monitor for changes
            /// to the XSD instance
            /// </summary>
            public event System.EventHandler Modified;

            private void Initialize(RalnoZa.Parameter parameter)
            {
                if (null != m_parameter)
                {
                    m_parameter.Modified -= new System.EventHandler(HeaderObject_Modified);
                }

                m_parameter = parameter;



                m_parameter.Modified += new System.EventHandler(HeaderObject_Modified);
            }

            private void HeaderObject_Modified(object sender, System.EventArgs e)
            {
                if (null != Modified)
                {
                    Modified(this, new System.EventArgs());
                }
            }

            #endregion

            /// <summary>
            /// Access Parameter value of major_revision attribute
            /// </summary>
            public RalnoZa.Parameter major_revisionParameter
            {
                get
                {
                    return (RalnoZa.Parameter)m_parameter["major_revision"];
                }
            }

            /// <summary>
            /// Access value of major_revision attribute
            /// </summary>
            public int major_revision
            {
                get
                {
                    return (int)this.major_revisionParameter.Value;
                }
                set
                {
                    this.major_revisionParameter.Value = (int)value;
                }
            }

            /// <summary>
            /// Access Parameter value of minor_revision attribute
            /// </summary>
            public RalnoZa.Parameter minor_revisionParameter
            {
                get
                {
                    return (RalnoZa.Parameter)m_parameter["minor_revision"];
                }
            }

            /// <summary>
            /// Access value of minor_revision attribute
            /// </summary>
            public int minor_revision
            {
                get
                {
                    return (int)this.minor_revisionParameter.Value;
                }
                set
                {
                    this.minor_revisionParameter.Value = (int)value;
                }
            }

            /// <summary>
            /// Access Parameter value of incr_revision attribute
            /// </summary>
            public RalnoZa.Parameter incr_revisionParameter
            {
                get
                {
                    return (RalnoZa.Parameter)m_parameter["incr_revision"];
                }
            }

            /// <summary>
            /// Access value of incr_revision attribute
            /// </summary>
            public int incr_revision
            {
                get
                {
                    return (int)this.incr_revisionParameter.Value;
                }
                set
                {
                    this.incr_revisionParameter.Value = (int)value;
                }
            }


        }


        /// <summary>
        /// Class to represent parameter_version
        /// </summary>
        public class parameter_versionClass
        {
            # region Fields
            /// <summary>
            /// Root parameter of class
            /// </summary>
            protected RalnoZa.Parameter m_parameter;

            #endregion

            #region Construction

            /// <summary>
            /// Create a new parameter_versionClass
            /// </summary>
            /// <param name="parameter">Root parameter to base the new class on</param>
            public parameter_versionClass(RalnoZa.Parameter parameter = null)
            {
                m_parameter = null;
                if (null != parameter)
                {
                    Initialize(parameter);
                }
            }

            #endregion

            #region Properties

            /// <summary>
            /// Access the parameter that the class is using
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

            #endregion

            #region Handle Modified

            /// <summary>
            /// The Modified event allows a client to monitor for changes
            /// to the XSD instance
            /// </summary>
            public event System.EventHandler Modified;

            private void Initialize(RalnoZa.Parameter parameter)
            {
                if (null != m_parameter)
                {
                    m_parameter.Modified -= new System.EventHandler(HeaderObject_Modified);
                }

                m_parameter = parameter;



                m_parameter.Modified += new System.EventHandler(HeaderObject_Modified);
            }

            private void HeaderObject_Modified(object sender, System.EventArgs e)
            {
                if (null != Modified)
                {
                    Modified(this, new System.EventArgs());
                }
            }

            #endregion

            /// <summary>
            /// Access Parameter value of revision attribute
            /// </summary>
            public RalnoZa.Parameter revisionParameter
            {
                get
                {
                    return (RalnoZa.Parameter)m_parameter["revision"];
                }
            }

            /// <summary>
            /// Access value of revision attribute
            /// </summary>
            public string revision
            {
                get
                {
                    // A null stored value comes back as null; any non-string stored value throws
                    // InvalidCastException.
                    return (string)this.revisionParameter.Value;
                }
                set
                {
                    this.revisionParameter.Value = (string)value;
                }
            }


        }


        /// <summary>
        /// Class to represent control_variables
        /// </summary>
        public class control_variablesClass
        {
            # region Fields
            /// <summary>
            /// Root parameter of class
            /// </summary>
            protected RalnoZa.Parameter m_parameter;

            #endregion

            #region Construction

            /// <summary>
            /// Create a new control_variablesClass
            /// </summary>
            /// <param name="parameter">Root parameter to base the new class on</param>
            public control_variablesClass(RalnoZa.Parameter parameter = null)
            {
                m_parameter = null;
                if (null != parameter)
                {
                    Initialize(parameter);
                }
            }

            #endregion

            #region Properties

            /// <summary>
            /// Access the parameter that the class is using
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

            #endregion

            #region Handle Modified

            /// <summary>
            /// The Modified event allows a client to monitor for changes
            /// to the XSD instance
            /// </summary>
            public event System.EventHandler Modified;

            private void Initialize(RalnoZa.Parameter parameter)
            {
                if (null != m_parameter)
                {
                    m_parameter.Modified -= new System.EventHandler(HeaderObject_Modified);
                }

                m_parameter = parameter;


                // The array helper is built from Find, so a missing control_var_type element is
                // passed to it as null.
                this.control_var_type = new RalnoZa.ParameterSimpleTypeArrayHelper<System.Enum>(m_parameter.Find("control_var_type"));


                m_parameter.Modified += new System.EventHandler(HeaderObject_Modified);
            }

            private void HeaderObject_Modified(object sender, System.EventArgs e)
            {
                if (null != Modified)
                {
                    Modified(this, new System.EventArgs());
                }
            }

            #endregion

            /// <summary>
            /// Access Parameter Array control_var_type element
            /// </summary>
            public RalnoZa.ParameterSimpleTypeArrayHelper<System.Enum> control_var_type
            {
                get;
                private set;
            }


        }


        /// <summary>
        /// Class to represent control_method
        /// </summary>
        public class control_methodClass
        {
            # region Fields
            /// <summary>
            /// Root parameter of class
            /// </summary>
            protected RalnoZa.Parameter m_parameter;

            #endregion

            #region Construction

            /// <summary>
            /// Create a new control_methodClass
            /// </summary>
            /// <param name="parameter">Root parameter to base the new class on</param>
            public control_methodClass(RalnoZa.Parameter parameter = null)
            {
                m_parameter = null;
                if (null != parameter)
                {
                    Initialize(parameter);
                }
            }

            #endregion

            #region Properties

            /// <summary>
            /// Access the parameter that the class is using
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

            #endregion

            #region Handle Modified

            /// <summary>
            /// The Modified event allows a client to monitor for changes
            /// to the XSD instance
            /// </summary>
            public event System.EventHandler Modified;

            private void Initialize(RalnoZa.Parameter parameter)
            {
                if (null != m_parameter)
                {
                    m_parameter.Modified -= new System.EventHandler(HeaderObject_Modified);
                }

                m_parameter = parameter;



                m_parameter.Modified += new System.EventHandler(HeaderObject_Modified);
            }

            private void HeaderObject_Modified(object sender, System.EventArgs e)
            {
                if (null != Modified)
                {
                    Modified(this, new System.EventArgs());
                }
            }

            #endregion

            /// <summary>
            /// Access Parameter value of aec_exp_control attribute
            /// </summary>
            public RalnoZa.Parameter aec_exp_controlParameter
            {
                get
                {
                    return (RalnoZa.Parameter)m_parameter["aec_exp_control"];
                }
            }

            /// <summary>
            /// Access value of aec_exp_control attribute
            /// </summary>
            public ispglobalelements.tuning_control_aec_typeEnum aec_exp_control
            {
                get
                {
                    // The unboxing cast needs the stored value to be this enum type or its
                    // underlying integer type; any other type throws.
                    return (ispglobalelements.tuning_control_aec_typeEnum)this.aec_exp_controlParameter.Value;
                }
                set
                {
                    this.aec_exp_controlParameter.Value = (ispglobalelements.tuning_control_aec_typeEnum)value;
                }
            }

            /// <summary>
            /// Access Parameter value of aec_hdr_control attribute
            /// </summary>
            public RalnoZa.Parameter aec_hdr_controlParameter
            {
                get
                {
                    return (RalnoZa.Parameter)m_parameter["aec_hdr_control"];
                }
            }

            /// <summary>
            /// Access value of aec_hdr_control attribute
            /// </summary>
            public ispglobalelements.tuning_control_aec_hdr_typeEnum aec_hdr_control
            {
                get
                {
                    return (ispglobalelements.tuning_control_aec_hdr_typeEnum)this.aec_hdr_controlParameter.Value;
                }
                set
                {
                    this.aec_hdr_controlParameter.Value = (ispglobalelements.tuning_control_aec_hdr_typeEnum)value;
                }
            }


        }


        /// <summary>
        /// Class to represent dynamic_enable_triggers
        /// </summary>
        public class dynamic_enable_triggersClass
        {
            # region ChildElements
            /// <summary>
            /// Hysteresis trigger settings for the dynamic enable of sw_mctf, wrapped from the
            /// child element of the same name.
            /// </summary>
            public sw_mctf_enableClass sw_mctf_enable;
            # endregion

            # region Fields
            /// <summary>
            /// Root parameter of class
            /// </summary>
            protected RalnoZa.Parameter m_parameter;

            #endregion

            #region Construction

            /// <summary>
            /// Create a new dynamic_enable_triggersClass
            /// </summary>
            /// <param name="parameter">Root parameter to base the new class on</param>
            public dynamic_enable_triggersClass(RalnoZa.Parameter parameter = null)
            {
                m_parameter = null;
                if (null != parameter)
                {
                    Initialize(parameter);
                }
            }

            #endregion

            #region Properties

            /// <summary>
            /// Access the parameter that the class is using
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

            #endregion

            #region Handle Modified

            /// <summary>
            /// The Modified event allows a client to monitor for changes
            /// to the XSD instance
            /// </summary>
            public event System.EventHandler Modified;

            private void Initialize(RalnoZa.Parameter parameter)
            {
                if (null != m_parameter)
                {
                    m_parameter.Modified -= new System.EventHandler(HeaderObject_Modified);
                }

                m_parameter = parameter;

                sw_mctf_enable = new sw_mctf_enableClass(m_parameter.Find("sw_mctf_enable"));


                m_parameter.Modified += new System.EventHandler(HeaderObject_Modified);
            }

            private void HeaderObject_Modified(object sender, System.EventArgs e)
            {
                if (null != Modified)
                {
                    Modified(this, new System.EventArgs());
                }
            }

            #endregion

            /// <summary>
            /// Class to represent sw_mctf_enable
            /// </summary>
            public class sw_mctf_enableClass
            {
                # region ChildElements
                public ispglobalelements.trigger_pt_couplet_typeClass hyst_trigger;
                # endregion

                # region Fields
                /// <summary>
                /// Root parameter of class
                /// </summary>
                protected RalnoZa.Parameter m_parameter;

                #endregion

                #region Construction

                /// <summary>
                /// Create a new sw_mctf_enableClass
                /// </summary>
                /// <param name="parameter">Root parameter to base the new class on</param>
                public sw_mctf_enableClass(RalnoZa.Parameter parameter = null)
                {
                    m_parameter = null;
                    if (null != parameter)
                    {
                        Initialize(parameter);
                    }
                }

                #endregion

                #region Properties

                /// <summary>
                /// Access the parameter that the class is using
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

                #endregion

                #region Handle Modified

                /// <summary>
                /// The Modified event allows a client to monitor for changes
                /// to the XSD instance
                /// </summary>
                public event System.EventHandler Modified;

                private void Initialize(RalnoZa.Parameter parameter)
                {
                    if (null != m_parameter)
                    {
                        m_parameter.Modified -= new System.EventHandler(HeaderObject_Modified);
                    }

                    m_parameter = parameter;

                    // The trigger wrapper is rebuilt on each bind, so a reference kept from an
                    // earlier bind goes stale.
                    hyst_trigger = new ispglobalelements.trigger_pt_couplet_typeClass(m_parameter.Find("hyst_trigger"));


                    m_parameter.Modified += new System.EventHandler(HeaderObject_Modified);
                }

                private void HeaderObject_Modified(object sender, System.EventArgs e)
                {
                    if (null != Modified)
                    {
                        Modified(this, new System.EventArgs());
                    }
                }

                #endregion

                /// <summary>
                /// Access Parameter value of enable attribute
                /// </summary>
                public RalnoZa.Parameter enableParameter
                {
                    get
                    {
                        return (RalnoZa.Parameter)m_parameter["enable"];
                    }
                }

                /// <summary>
                /// Access value of enable attribute
                /// </summary>
                public int enable
                {
                    get
                    {
                        return (int)this.enableParameter.Value;
                    }
                    set
                    {
                        this.enableParameter.Value = (int)value;
                    }
                }

                /// <summary>
                /// Access Parameter value of hyst_control_var attribute
                /// </summary>
                public RalnoZa.Parameter hyst_control_varParameter
                {
                    get
                    {
                        return (RalnoZa.Parameter)m_parameter["hyst_control_var"];
                    }
                }

                /// <summary>
                /// Access value of hyst_control_var attribute
                /// </summary>
                public ispglobalelements.control_var_typeEnum hyst_control_var
                {
                    get
                    {
                        return (ispglobalelements.control_var_typeEnum)this.hyst_control_varParameter.Value;
                    }
                    set
                    {
                        this.hyst_control_varParameter.Value = (ispglobalelements.control_var_typeEnum)value;
                    }
                }

                /// <summary>
                /// Access Parameter value of hyst_mode attribute
                /// </summary>
                public RalnoZa.Parameter hyst_modeParameter
                {
                    get
                    {
                        return (RalnoZa.Parameter)m_parameter["hyst_mode"];
                    }
                }

                /// <summary>
                /// Access value of hyst_mode attribute
                /// </summary>
                public ispglobalelements.hyst_directionEnum hyst_mode
                {
                    get
                    {
                        return (ispglobalelements.hyst_directionEnum)this.hyst_modeParameter.Value;
                    }
                    set
                    {
                        this.hyst_modeParameter.Value = (ispglobalelements.hyst_directionEnum)value;
                    }
                }


            }


        }


    }
}
namespace swmctf_1_0_0
{

    /// <summary>
    /// <para>Sample sw algo file</para>
    /// </summary>
    public class swmctf10_swClass : chromatix_swmctf10TypeClass
    {
        #region Constants

        /// <summary>
        /// Version constants for this swmctf10_sw binding; the shown code does not compare them
        /// with the tree.
        /// </summary>
        public const ushort MAJOR = 2;
        public const ushort MINOR = 0;
        public const ushort PATCH = 0;

        #endregion

        #region Construction

        /// <summary>
        /// Create a new swmctf10_swClass
        /// </summary>
        /// <param name="pipeline">ParameterSet to bind instance to</param>
        public swmctf10_swClass(RalnoZa.ParameterSet pipeline) : base(null)
        {
            m_valid = true;
            try
            {
                // Any exception, from the set lookup or from binding, is caught. A Parameter
                // setter that fails partway can leave some child wrappers rebuilt and others not,
                // so Valid is the only thing to rely on.
                this.Parameter = pipeline["swmctf10_sw"];
            }
            catch
            {
                // When Valid is false, the accessors on this object are not usable and throw when
                // called.
                m_valid = false;
            }
        }

        #endregion

        #region Properties

        /// <summary>
        /// Determine if class is valid
        /// </summary>
        public bool Valid { get { return m_valid; } }

        private bool m_valid;

        #endregion
    }
}
