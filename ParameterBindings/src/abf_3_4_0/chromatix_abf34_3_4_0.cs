/*
 * Wraps a tree of RalnoZa.Parameter nodes in typed objects so callers can read and write ABF 3.4.0
 * tuning values by name. The root wrapper binds to one node and builds one nested wrapper per
 * named child section with Find. Each nested wrapper either builds further wrappers or exposes
 * leaf values, which it looks up by name on every access. Every wrapper listens to its own node's
 * Modified event and raises its own Modified, with itself as sender. abf34_ifeClass binds the root
 * to the "abf34_ife" entry of a parameter set and records whether that worked.
 */
using System;

namespace abf_3_4_0
{
    /// <summary>
    /// Root wrapper. Its eight public section fields are null until a node is bound, and each
    /// rebinding replaces them with new objects, so a caller holding an old section object keeps
    /// the old binding.
    /// </summary>
    public class chromatix_abf34TypeClass
    {
        public enable_sectionClass enable_section;
        public module_versionClass module_version;
        public parameter_versionClass parameter_version;
        public control_variablesClass control_variables;
        public control_methodClass control_method;
        public dynamic_enable_triggersClass dynamic_enable_triggers;
        public chromatix_abf34_reserveTypeClass chromatix_abf34_reserve;
        public chromatix_abf34_coreTypeClass chromatix_abf34_core;

        /// <summary>
        /// The bound node. It is null only when the wrapper was constructed without one, and every
        /// section field is derived from it.
        /// </summary>
        protected RalnoZa.Parameter m_parameter;

        /// <summary>
        /// Passing null leaves the wrapper unbound with all section fields null; a non-null
        /// argument is bound at once through Initialize.
        /// </summary>
        public chromatix_abf34TypeClass(RalnoZa.Parameter parameter = null)
        {
            m_parameter = null;
            if (parameter != null)
                Initialize(parameter);
        }

        public RalnoZa.Parameter Parameter
        {
            get { return m_parameter; }
            // Assigning rebinds the whole wrapper through Initialize, which calls Find on the new
            // value, so the setter needs a non-null node and cannot return the wrapper to the
            // unbound state.
            set { Initialize(value); }
        }

        /// <summary>
        /// Raised each time the bound node raises its own Modified.
        /// </summary>
        public event EventHandler Modified;

        private void Initialize(RalnoZa.Parameter parameter)
        {
            // Detaching from the previous node first stops a rebound wrapper from echoing changes
            // of the old tree. It also means assigning the same node twice leaves only one handler
            // attached.
            if (m_parameter != null)
                m_parameter.Modified -= HeaderObject_Modified;
            m_parameter = parameter;
            // Each section is looked up by its exact child name. If a Find call throws, the
            // sections after it keep their earlier objects and the subscription at the end is not
            // made.
            enable_section = new enable_sectionClass(m_parameter.Find("enable_section"));
            module_version = new module_versionClass(m_parameter.Find("module_version"));
            parameter_version = new parameter_versionClass(m_parameter.Find("parameter_version"));
            control_variables = new control_variablesClass(m_parameter.Find("control_variables"));
            control_method = new control_methodClass(m_parameter.Find("control_method"));
            dynamic_enable_triggers = new dynamic_enable_triggersClass(m_parameter.Find("dynamic_enable_triggers"));
            chromatix_abf34_reserve = new chromatix_abf34_reserveTypeClass(m_parameter.Find("chromatix_abf34_reserve"));
            chromatix_abf34_core = new chromatix_abf34_coreTypeClass(m_parameter.Find("chromatix_abf34_core"));
            // Subscribing last attaches the handler only after every section has been built.
            m_parameter.Modified += HeaderObject_Modified;
        }

        private void HeaderObject_Modified(object sender, EventArgs e)
        {
            // The event is re-raised with this wrapper as sender and fresh empty EventArgs, so
            // handlers cannot see which node raised it first. The null check skips the call when
            // nobody is subscribed.
            if (Modified != null)
                Modified(this, new EventArgs());
        }

        /// <summary>
        /// Section with two integer flags. Like every nested wrapper here, it follows the root's
        /// bind, detach and echo pattern but holds no child wrappers.
        /// </summary>
        public class enable_sectionClass
        {
            protected RalnoZa.Parameter m_parameter;

            public enable_sectionClass(RalnoZa.Parameter parameter = null)
            {
                m_parameter = null;
                if (parameter != null)
                    Initialize(parameter);
            }

            public RalnoZa.Parameter Parameter
            {
                get { return m_parameter; }
                set { Initialize(value); }
            }

            public event EventHandler Modified;

            private void Initialize(RalnoZa.Parameter parameter)
            {
                if (m_parameter != null)
                    m_parameter.Modified -= HeaderObject_Modified;
                m_parameter = parameter;
                m_parameter.Modified += HeaderObject_Modified;
            }

            private void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (Modified != null)
                    Modified(this, new EventArgs());
            }

            /// <summary>
            /// Gives callers the raw child node. The name lookup runs on every access; nothing is
            /// cached.
            /// </summary>
            public RalnoZa.Parameter abf_enableParameter
            {
                get { return m_parameter["abf_enable"]; }
            }

            public int abf_enable
            {
                // Reading converts the node's Value with an int cast; writing assigns the int to
                // Value unchanged.
                get { return (int)abf_enableParameter.Value; }
                set { abf_enableParameter.Value = value; }
            }

            public RalnoZa.Parameter sbpc_enableParameter
            {
                get { return m_parameter["sbpc_enable"]; }
            }

            public int sbpc_enable
            {
                get { return (int)sbpc_enableParameter.Value; }
                set { sbpc_enableParameter.Value = value; }
            }
        }

        /// <summary>
        /// Three integer revision values, each read and written through its own child node by name.
        /// </summary>
        public class module_versionClass
        {
            protected RalnoZa.Parameter m_parameter;

            public module_versionClass(RalnoZa.Parameter parameter = null)
            {
                m_parameter = null;
                if (parameter != null)
                    Initialize(parameter);
            }

            public RalnoZa.Parameter Parameter
            {
                get { return m_parameter; }
                set { Initialize(value); }
            }

            public event EventHandler Modified;

            private void Initialize(RalnoZa.Parameter parameter)
            {
                if (m_parameter != null)
                    m_parameter.Modified -= HeaderObject_Modified;
                m_parameter = parameter;
                m_parameter.Modified += HeaderObject_Modified;
            }

            private void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (Modified != null)
                    Modified(this, new EventArgs());
            }

            public RalnoZa.Parameter major_revisionParameter
            {
                get { return m_parameter["major_revision"]; }
            }

            public int major_revision
            {
                get { return (int)major_revisionParameter.Value; }
                set { major_revisionParameter.Value = value; }
            }

            public RalnoZa.Parameter minor_revisionParameter
            {
                get { return m_parameter["minor_revision"]; }
            }

            public int minor_revision
            {
                get { return (int)minor_revisionParameter.Value; }
                set { minor_revisionParameter.Value = value; }
            }

            public RalnoZa.Parameter incr_revisionParameter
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
        /// Holds the parameter revision as a single string rather than as numbers.
        /// </summary>
        public class parameter_versionClass
        {
            protected RalnoZa.Parameter m_parameter;

            public parameter_versionClass(RalnoZa.Parameter parameter = null)
            {
                m_parameter = null;
                if (parameter != null)
                    Initialize(parameter);
            }

            public RalnoZa.Parameter Parameter
            {
                get { return m_parameter; }
                set { Initialize(value); }
            }

            public event EventHandler Modified;

            private void Initialize(RalnoZa.Parameter parameter)
            {
                if (m_parameter != null)
                    m_parameter.Modified -= HeaderObject_Modified;
                m_parameter = parameter;
                m_parameter.Modified += HeaderObject_Modified;
            }

            private void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (Modified != null)
                    Modified(this, new EventArgs());
            }

            public RalnoZa.Parameter revisionParameter
            {
                get { return m_parameter["revision"]; }
            }

            public string revision
            {
                // Unlike the other leaf values, this one is read with a string cast.
                get { return (string)revisionParameter.Value; }
                set { revisionParameter.Value = value; }
            }
        }

        /// <summary>
        /// Binds one array child as a helper with Enum elements instead of exposing leaf
        /// properties; Initialize rebuilds the helper on each rebinding.
        /// </summary>
        public class control_variablesClass
        {
            protected RalnoZa.Parameter m_parameter;

            public control_variablesClass(RalnoZa.Parameter parameter = null)
            {
                m_parameter = null;
                if (parameter != null)
                    Initialize(parameter);
            }

            public RalnoZa.Parameter Parameter
            {
                get { return m_parameter; }
                set { Initialize(value); }
            }

            public event EventHandler Modified;

            private void Initialize(RalnoZa.Parameter parameter)
            {
                if (m_parameter != null)
                    m_parameter.Modified -= HeaderObject_Modified;
                m_parameter = parameter;
                control_var_type = new RalnoZa.ParameterSimpleTypeArrayHelper<Enum>(m_parameter.Find("control_var_type"));
                m_parameter.Modified += HeaderObject_Modified;
            }

            private void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (Modified != null)
                    Modified(this, new EventArgs());
            }

            /// <summary>
            /// Only Initialize can replace the helper, because the setter is private, so the helper
            /// stays in step with the bound node. It is null while the wrapper is unbound.
            /// </summary>
            public RalnoZa.ParameterSimpleTypeArrayHelper<Enum> control_var_type { get; private set; }
        }

        /// <summary>
        /// Two enum-typed choices, stored with the enums from ispglobalelements.
        /// </summary>
        public class control_methodClass
        {
            protected RalnoZa.Parameter m_parameter;

            public control_methodClass(RalnoZa.Parameter parameter = null)
            {
                m_parameter = null;
                if (parameter != null)
                    Initialize(parameter);
            }

            public RalnoZa.Parameter Parameter
            {
                get { return m_parameter; }
                set { Initialize(value); }
            }

            public event EventHandler Modified;

            private void Initialize(RalnoZa.Parameter parameter)
            {
                if (m_parameter != null)
                    m_parameter.Modified -= HeaderObject_Modified;
                m_parameter = parameter;
                m_parameter.Modified += HeaderObject_Modified;
            }

            private void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (Modified != null)
                    Modified(this, new EventArgs());
            }

            public RalnoZa.Parameter aec_exp_controlParameter
            {
                get { return m_parameter["aec_exp_control"]; }
            }

            public ispglobalelements.tuning_control_aec_typeEnum aec_exp_control
            {
                // The getter casts Value to tuning_control_aec_typeEnum, and the setter assigns
                // the enum value as given rather than an int.
                get { return (ispglobalelements.tuning_control_aec_typeEnum)aec_exp_controlParameter.Value; }
                set { aec_exp_controlParameter.Value = value; }
            }

            public RalnoZa.Parameter aec_hdr_controlParameter
            {
                get { return m_parameter["aec_hdr_control"]; }
            }

            /// <summary>
            /// Same pattern with the HDR enum, whose numbers differ from control_var_typeEnum for
            /// the same names.
            /// </summary>
            public ispglobalelements.tuning_control_aec_hdr_typeEnum aec_hdr_control
            {
                get { return (ispglobalelements.tuning_control_aec_hdr_typeEnum)aec_hdr_controlParameter.Value; }
                set { aec_hdr_controlParameter.Value = value; }
            }
        }

        /// <summary>
        /// Holds one nested section, abf_enable, so Initialize builds that child wrapper before
        /// subscribing.
        /// </summary>
        public class dynamic_enable_triggersClass
        {
            public abf_enableClass abf_enable;

            protected RalnoZa.Parameter m_parameter;

            public dynamic_enable_triggersClass(RalnoZa.Parameter parameter = null)
            {
                m_parameter = null;
                if (parameter != null)
                    Initialize(parameter);
            }

            public RalnoZa.Parameter Parameter
            {
                get { return m_parameter; }
                set { Initialize(value); }
            }

            public event EventHandler Modified;

            private void Initialize(RalnoZa.Parameter parameter)
            {
                if (m_parameter != null)
                    m_parameter.Modified -= HeaderObject_Modified;
                m_parameter = parameter;
                abf_enable = new abf_enableClass(m_parameter.Find("abf_enable"));
                m_parameter.Modified += HeaderObject_Modified;
            }

            private void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (Modified != null)
                    Modified(this, new EventArgs());
            }

            /// <summary>
            /// Wrapper two levels down. It holds an enable flag, a control variable and a direction
            /// for hysteresis, plus a hyst_trigger helper from ispglobalelements.
            /// </summary>
            public class abf_enableClass
            {
                /// <summary>
                /// Rebuilt from the hyst_trigger child on each rebinding; null while unbound.
                /// </summary>
                public ispglobalelements.trigger_pt_couplet_typeClass hyst_trigger;

                protected RalnoZa.Parameter m_parameter;

                public abf_enableClass(RalnoZa.Parameter parameter = null)
                {
                    m_parameter = null;
                    if (parameter != null)
                        Initialize(parameter);
                }

                public RalnoZa.Parameter Parameter
                {
                    get { return m_parameter; }
                    set { Initialize(value); }
                }

                public event EventHandler Modified;

                private void Initialize(RalnoZa.Parameter parameter)
                {
                    if (m_parameter != null)
                        m_parameter.Modified -= HeaderObject_Modified;
                    m_parameter = parameter;
                    hyst_trigger = new ispglobalelements.trigger_pt_couplet_typeClass(m_parameter.Find("hyst_trigger"));
                    m_parameter.Modified += HeaderObject_Modified;
                }

                private void HeaderObject_Modified(object sender, EventArgs e)
                {
                    if (Modified != null)
                        Modified(this, new EventArgs());
                }

                public RalnoZa.Parameter enableParameter
                {
                    get { return m_parameter["enable"]; }
                }

                public int enable
                {
                    get { return (int)enableParameter.Value; }
                    set { enableParameter.Value = value; }
                }

                public RalnoZa.Parameter hyst_control_varParameter
                {
                    get { return m_parameter["hyst_control_var"]; }
                }

                /// <summary>
                /// Uses the shared control_var_typeEnum, so any of its sixteen codes can be stored
                /// here.
                /// </summary>
                public ispglobalelements.control_var_typeEnum hyst_control_var
                {
                    get { return (ispglobalelements.control_var_typeEnum)hyst_control_varParameter.Value; }
                    set { hyst_control_varParameter.Value = value; }
                }

                public RalnoZa.Parameter hyst_modeParameter
                {
                    get { return m_parameter["hyst_mode"]; }
                }

                public ispglobalelements.hyst_directionEnum hyst_mode
                {
                    get { return (ispglobalelements.hyst_directionEnum)hyst_modeParameter.Value; }
                    set { hyst_modeParameter.Value = value; }
                }
            }
        }
    }

	/// <summary>
	/// Binds the root wrapper to the abf34_ife entry of a pipeline parameter set instead of taking
	/// a node directly.
	/// </summary>
	public class abf34_ifeClass : chromatix_abf34TypeClass
	{
		/// <summary>
		/// Version of the bound layout, 3.4.0, as compile-time constants.
		/// </summary>
		public const ushort MAJOR = 3;
		public const ushort MINOR = 4;
		public const ushort PATCH = 0;

		private bool m_valid;

		/// <summary>
		/// base(null) leaves the wrapper unbound, so the binding below happens inside the try
		/// block.
		/// </summary>
		public abf34_ifeClass(RalnoZa.ParameterSet pipeline) : base(null)
		{
			// Starts as true and is cleared only by the catch.
			m_valid = true;
			try
			{
				// Both the set lookup and the whole of Initialize run here, so an exception from
				// the lookup or from any Find inside Initialize ends in the catch.
				Parameter = pipeline["abf34_ife"];
			}
			catch
			{
				// The exception is swallowed. Afterwards the wrapper may be unbound or only partly
				// built, and may not be subscribed to Modified, so Valid is the only sign of the
				// failure.
				m_valid = false;
			}
		}

		/// <summary>
		/// False when binding threw in the constructor. Later assignments to Parameter do not
		/// update it.
		/// </summary>
		public bool Valid
		{
			get { return m_valid; }
		}
	}
}

namespace globalelements
{
    /// <summary>
    /// Four tuning levels, numbered 0 to 3 from must_tune to never_tune.
    /// </summary>
    public enum tuning_levelEnum : int
    {
        must_tune = 0,
        often_tune = 1,
        rarely_tune = 2,
        never_tune = 3,
    }
}

namespace ispglobalelements
{
    /// <summary>
    /// Channel codes: G is 0, B is 1, R is 2, and 3 means all three.
    /// </summary>
    public enum channel_rgb_typeEnum : int
    {
        channel_G = 0,
        channel_B = 1,
        channel_R = 2,
        channel_RGB = 3,
    }

    /// <summary>
    /// Codes 0 to 15 name the variable a control or trigger follows. The explicit numbers fix the
    /// mapping, so a stored 6 casts to control_cct.
    /// </summary>
    public enum control_var_typeEnum : int
    {
        control_lux_idx = 0,
        control_gain = 1,
        control_drc_gain = 2,
        control_exp_time_ratio = 3,
        control_aec_exp_sensitivity_ratio = 4,
        control_exp_gain_ratio = 5,
        control_cct = 6,
        control_total_scale_ratio = 7,
        control_lens_position = 8,
        control_led_idx = 9,
        control_led_sensitivity = 10,
        control_post_scale_ratio = 11,
        control_effective_gain = 12,
        control_lens_zoom = 13,
        control_pre_scale_ratio = 14,
        control_pass = 15,
    }

    /// <summary>
    /// Direction used by hyst_mode: 0 is UPWARD and 1 is DOWNWARD.
    /// </summary>
    public enum hyst_directionEnum : int
    {
        UPWARD = 0,
        DOWNWARD = 1,
    }

    /// <summary>
    /// The numbers do not line up with trigger_passEnum: DS4 is 0 here, but PASS_DC4 is 1 there.
    /// </summary>
    public enum pass_typeEnum : int
    {
        DS4 = 0,
        DS16 = 1,
    }

    public enum trigger_passEnum : int
    {
        PASS_FULL = 0,
        PASS_DC4 = 1,
        PASS_DC16 = 2,
        PASS_DC64 = 3,
    }

    /// <summary>
    /// Subset used by aec_hdr_control, renumbered from 0. control_exp_time_ratio is 0 here but 3 in
    /// control_var_typeEnum, so values cannot be cast across the two enums by number.
    /// </summary>
    public enum tuning_control_aec_hdr_typeEnum : int
    {
        control_exp_time_ratio = 0,
        control_aec_exp_sensitivity_ratio = 1,
        control_exp_gain_ratio = 2,
    }

    /// <summary>
    /// Subset used by aec_exp_control. Its two codes, 0 and 1, match control_var_typeEnum.
    /// </summary>
    public enum tuning_control_aec_typeEnum : int
    {
        control_lux_idx = 0,
        control_gain = 1,
    }
}
