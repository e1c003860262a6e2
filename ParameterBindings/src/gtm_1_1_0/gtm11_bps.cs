using System;

namespace gtm_1_1_0
{
    /// <summary>
    /// Typed view over the core section of a gtm11 parameter tree. It keeps one wrapper per element
    /// of the mod_gtm11_drc_gain_data array, and the list must stay the same length as that array.
    /// </summary>
    public class chromatix_gtm11_coreTypeClass
    {
        /// <summary>Manages the underlying parameter data for this class</summary>
        protected RalnoZa.Parameter m_parameter;
        /// <summary>
        /// Holds one wrapper per array element, in the same order, so index i here always wraps
        /// element i of the parameter array.
        /// </summary>
        private System.Collections.Generic.List<mod_gtm11_drc_gain_dataTypeClass> mod_gtm11_drc_gain_dataList;
        /// <summary>Constructs a working object and optionally connects it to a parameter</summary>
        public chromatix_gtm11_coreTypeClass(RalnoZa.Parameter parameter = null)
        {
            m_parameter = null;
            if (parameter != null)
                this.Initialize(parameter);
        }

        /// <summary>Manages the underlying parameter instance and provides parameter metadata</summary>
        public RalnoZa.Parameter Parameter
        {
            get { return m_parameter; }
            set { this.Initialize(value); }
        }

        /// <summary>Raised when any child parameter value is modified</summary>
        public event EventHandler Modified;

        /// <summary>
        /// This routine ties the objects in this class to the parameters in a chromatix parameter instance
        /// </summary>
        /// <params name="parameter">the parameter instance to connect these objects to</params>
        private void Initialize(RalnoZa.Parameter parameter)
        {
            // Detaches from the previous parameter before rebinding, so a re-bound object stops
            // forwarding notifications from its old tree.
            if (m_parameter != null)
                m_parameter.Modified -= this.HeaderObject_Modified;
            m_parameter = parameter;
            // The list is rebuilt from empty, which means that wrappers bound to the old tree are
            // dropped rather than reused.
            this.mod_gtm11_drc_gain_dataList = new System.Collections.Generic.List<mod_gtm11_drc_gain_dataTypeClass>();
            // When the array is absent this yields zero without the setter, which indexes
            // m_parameter by name. For example, with an array of 3 elements the setter builds 3
            // wrappers over p[0], p[1] and p[2].
            if (m_parameter.Find("mod_gtm11_drc_gain_data") != null) this.mod_gtm11_drc_gain_dataCount = (uint)m_parameter.Find("mod_gtm11_drc_gain_data").Count;
            // Subscribes last, so that resizing the list while binding happens before this object
            // forwards any change.
            m_parameter.Modified += this.HeaderObject_Modified;
        }
        private void HeaderObject_Modified(object sender, System.EventArgs e)
        {
            if (Modified != null)
                Modified(this, new System.EventArgs());
        }
        /// <summary>
        /// Reads the wrapper list rather than the parameter, so it agrees with the parameter only
        /// while every edit goes through this class.
        /// </summary>
        public uint mod_gtm11_drc_gain_dataCount
        {
            get { return (uint)mod_gtm11_drc_gain_dataList.Count; }
            set
            {
                RalnoZa.Parameter p = m_parameter["mod_gtm11_drc_gain_data"];
                // The parameter array is resized first, and the wrapper list is then trimmed or
                // grown to p.Count. For example, going from 5 to 2 removes wrappers 4 and 3, and
                // going from 2 to 4 adds wrappers for p[2] and p[3].
                p.Count = (int)value;
                // Elements are removed from the end, so the wrappers that remain keep their
                // indices.
                while (mod_gtm11_drc_gain_dataList.Count > p.Count)
                    mod_gtm11_drc_gain_dataList.RemoveAt(mod_gtm11_drc_gain_dataList.Count - 1);
                while (mod_gtm11_drc_gain_dataList.Count < p.Count)
                    mod_gtm11_drc_gain_dataList.Add(new mod_gtm11_drc_gain_dataTypeClass(p[mod_gtm11_drc_gain_dataList.Count]));
            }
        }
        /// <summary>
        /// Returns a copy, so resizing or inserting later does not change an array a caller already
        /// holds.
        /// </summary>
        public mod_gtm11_drc_gain_dataTypeClass[] mod_gtm11_drc_gain_data { get { return mod_gtm11_drc_gain_dataList.ToArray(); } }
        public void mod_gtm11_drc_gain_dataInsert(int index)
        {
            RalnoZa.Parameter p = m_parameter["mod_gtm11_drc_gain_data"];
            // Inserts into the parameter array before building the wrapper, because the wrapper
            // needs p[index] to already be the new element. Both sides shift the same way, which
            // keeps the indices aligned.
            p.Insert(index);
            mod_gtm11_drc_gain_dataList.Insert(index, new mod_gtm11_drc_gain_dataTypeClass(p[index]));
        }
        public void mod_gtm11_drc_gain_dataRemoveAt(int index)
        {
            // Both removals must use the same index. If the parameter removal throws, the wrapper
            // list is left unchanged.
            m_parameter["mod_gtm11_drc_gain_data"].RemoveAt(index);
            mod_gtm11_drc_gain_dataList.RemoveAt(index);
        }
    }

    /// <summary>
    /// Typed view over the reserve section, which holds two integer switches.
    /// </summary>
    public class chromatix_gtm11_reserveTypeClass
    {
        /// <summary>Manages the underlying parameter data for this class</summary>
        protected RalnoZa.Parameter m_parameter;
        /// <summary>Constructs a working object and optionally connects it to a parameter</summary>
        public chromatix_gtm11_reserveTypeClass(RalnoZa.Parameter parameter = null)
        {
            m_parameter = null;
            if (parameter != null)
                this.Initialize(parameter);
        }

        /// <summary>Manages the underlying parameter instance and provides parameter metadata</summary>
        public RalnoZa.Parameter Parameter
        {
            get { return m_parameter; }
            set { this.Initialize(value); }
        }

        /// <summary>Raised when any child parameter value is modified</summary>
        public event EventHandler Modified;

        /// <summary>
        /// This routine ties the objects in this class to the parameters in a chromatix parameter instance
        /// </summary>
        /// <params name="parameter">the parameter instance to connect these objects to</params>
        private void Initialize(RalnoZa.Parameter parameter)
        {
            if (m_parameter != null)
                m_parameter.Modified -= this.HeaderObject_Modified;
            m_parameter = parameter;
            m_parameter.Modified += this.HeaderObject_Modified;
        }
        private void HeaderObject_Modified(object sender, System.EventArgs e)
        {
            if (Modified != null)
                Modified(this, new System.EventArgs());
        }
        /// <summary>
        /// Looks the child up by name on every access. When the object has no parameter,
        /// m_parameter is null, so any access fails.
        /// </summary>
        public RalnoZa.Parameter v2_enableParameter { get { return m_parameter["v2_enable"]; } }
        public int v2_enable
        {
            get { return (int)this.v2_enableParameter.Value; }
            set { this.v2_enableParameter.Value = value; }
        }
        public RalnoZa.Parameter manual_curve_enableParameter { get { return m_parameter["manual_curve_enable"]; } }
        public int manual_curve_enable
        {
            get { return (int)this.manual_curve_enableParameter.Value; }
            set { this.manual_curve_enableParameter.Value = value; }
        }
    }

    /// <summary>
    /// Root wrapper for a gtm11 module. It is built unbound and is bound later through Parameter by
    /// derived classes.
    /// </summary>
    public class chromatix_gtm11TypeClass
    {
        /// <summary>Manages the underlying parameter data for this class</summary>
        protected RalnoZa.Parameter m_parameter;
        public enable_sectionClass enable_section;
        public module_versionClass module_version;
        public parameter_versionClass parameter_version;
        public control_variablesClass control_variables;
        public control_methodClass control_method;
        public chromatix_gtm11_reserveTypeClass chromatix_gtm11_reserve;
        public chromatix_gtm11_coreTypeClass chromatix_gtm11_core;
        /// <summary>Constructs a working object and optionally connects it to a parameter</summary>
        public chromatix_gtm11TypeClass(RalnoZa.Parameter parameter = null)
        {
            m_parameter = null;
            if (parameter != null)
                this.Initialize(parameter);
        }

        /// <summary>Manages the underlying parameter instance and provides parameter metadata</summary>
        public RalnoZa.Parameter Parameter
        {
            get { return m_parameter; }
            set { this.Initialize(value); }
        }

        /// <summary>Raised when any child parameter value is modified</summary>
        public event EventHandler Modified;

        /// <summary>
        /// This routine ties the objects in this class to the parameters in a chromatix parameter instance
        /// </summary>
        /// <params name="parameter">the parameter instance to connect these objects to</params>
        private void Initialize(RalnoZa.Parameter parameter)
        {
            if (m_parameter != null)
                m_parameter.Modified -= this.HeaderObject_Modified;
            m_parameter = parameter;
            // Each section is bound with Find. When Find returns null, that section wrapper stays
            // unbound because its constructor skips Initialize.
            this.enable_section = new enable_sectionClass(m_parameter.Find("enable_section"));
            this.module_version = new module_versionClass(m_parameter.Find("module_version"));
            this.parameter_version = new parameter_versionClass(m_parameter.Find("parameter_version"));
            this.control_variables = new control_variablesClass(m_parameter.Find("control_variables"));
            this.control_method = new control_methodClass(m_parameter.Find("control_method"));
            // Each rebind creates new section objects. Handlers attached to the old ones' Modified
            // events do not move across.
            this.chromatix_gtm11_reserve = new chromatix_gtm11_reserveTypeClass(m_parameter.Find("chromatix_gtm11_reserve"));
            this.chromatix_gtm11_core = new chromatix_gtm11_coreTypeClass(m_parameter.Find("chromatix_gtm11_core"));
            // Subscribes only to this node's Modified event. Section events are not chained here,
            // so a change reaches this handler only if the parameter tree itself raises it on this
            // node.
            m_parameter.Modified += this.HeaderObject_Modified;
        }
        private void HeaderObject_Modified(object sender, System.EventArgs e)
        {
            if (Modified != null)
                Modified(this, new System.EventArgs());
        }

        /// <summary>
        /// Holds the single gtm_enable switch.
        /// </summary>
        public class enable_sectionClass
        {
            /// <summary>Manages the underlying parameter data for this class</summary>
            protected RalnoZa.Parameter m_parameter;
            /// <summary>Constructs a working object and optionally connects it to a parameter</summary>
            public enable_sectionClass(RalnoZa.Parameter parameter = null)
            {
                m_parameter = null;
                if (parameter != null)
                    this.Initialize(parameter);
            }

            /// <summary>Manages the underlying parameter instance and provides parameter metadata</summary>
            public RalnoZa.Parameter Parameter
            {
                get { return m_parameter; }
                set { this.Initialize(value); }
            }

            /// <summary>Raised when any child parameter value is modified</summary>
            public event EventHandler Modified;

            /// <summary>
            /// This routine ties the objects in this class to the parameters in a chromatix parameter instance
            /// </summary>
            /// <params name="parameter">the parameter instance to connect these objects to</params>
            private void Initialize(RalnoZa.Parameter parameter)
            {
                if (m_parameter != null)
                    m_parameter.Modified -= this.HeaderObject_Modified;
                m_parameter = parameter;
                m_parameter.Modified += this.HeaderObject_Modified;
            }
            private void HeaderObject_Modified(object sender, System.EventArgs e)
            {
                if (Modified != null)
                    Modified(this, new System.EventArgs());
            }
            public RalnoZa.Parameter gtm_enableParameter { get { return m_parameter["gtm_enable"]; } }
            public int gtm_enable
            {
                get { return (int)this.gtm_enableParameter.Value; }
                set { this.gtm_enableParameter.Value = value; }
            }
        }
        /// <summary>
        /// Holds three integer revision parts stored in the parameter tree. These are separate from
        /// the MAJOR, MINOR and PATCH constants in derived classes.
        /// </summary>
        public class module_versionClass
        {
            /// <summary>Manages the underlying parameter data for this class</summary>
            protected RalnoZa.Parameter m_parameter;
            /// <summary>Constructs a working object and optionally connects it to a parameter</summary>
            public module_versionClass(RalnoZa.Parameter parameter = null)
            {
                m_parameter = null;
                if (parameter != null)
                    this.Initialize(parameter);
            }

            /// <summary>Manages the underlying parameter instance and provides parameter metadata</summary>
            public RalnoZa.Parameter Parameter
            {
                get { return m_parameter; }
                set { this.Initialize(value); }
            }

            /// <summary>Raised when any child parameter value is modified</summary>
            public event EventHandler Modified;

            /// <summary>
            /// This routine ties the objects in this class to the parameters in a chromatix parameter instance
            /// </summary>
            /// <params name="parameter">the parameter instance to connect these objects to</params>
            private void Initialize(RalnoZa.Parameter parameter)
            {
                if (m_parameter != null)
                    m_parameter.Modified -= this.HeaderObject_Modified;
                m_parameter = parameter;
                m_parameter.Modified += this.HeaderObject_Modified;
            }
            private void HeaderObject_Modified(object sender, System.EventArgs e)
            {
                if (Modified != null)
                    Modified(this, new System.EventArgs());
            }
            public RalnoZa.Parameter major_revisionParameter { get { return m_parameter["major_revision"]; } }
            public int major_revision
            {
                get { return (int)this.major_revisionParameter.Value; }
                set { this.major_revisionParameter.Value = value; }
            }
            public RalnoZa.Parameter minor_revisionParameter { get { return m_parameter["minor_revision"]; } }
            public int minor_revision
            {
                get { return (int)this.minor_revisionParameter.Value; }
                set { this.minor_revisionParameter.Value = value; }
            }
            public RalnoZa.Parameter incr_revisionParameter { get { return m_parameter["incr_revision"]; } }
            public int incr_revision
            {
                get { return (int)this.incr_revisionParameter.Value; }
                set { this.incr_revisionParameter.Value = value; }
            }
        }
        /// <summary>
        /// The revision is stored as a string, and the getter casts it without converting.
        /// </summary>
        public class parameter_versionClass
        {
            /// <summary>Manages the underlying parameter data for this class</summary>
            protected RalnoZa.Parameter m_parameter;
            /// <summary>Constructs a working object and optionally connects it to a parameter</summary>
            public parameter_versionClass(RalnoZa.Parameter parameter = null)
            {
                m_parameter = null;
                if (parameter != null)
                    this.Initialize(parameter);
            }

            /// <summary>Manages the underlying parameter instance and provides parameter metadata</summary>
            public RalnoZa.Parameter Parameter
            {
                get { return m_parameter; }
                set { this.Initialize(value); }
            }

            /// <summary>Raised when any child parameter value is modified</summary>
            public event EventHandler Modified;

            /// <summary>
            /// This routine ties the objects in this class to the parameters in a chromatix parameter instance
            /// </summary>
            /// <params name="parameter">the parameter instance to connect these objects to</params>
            private void Initialize(RalnoZa.Parameter parameter)
            {
                if (m_parameter != null)
                    m_parameter.Modified -= this.HeaderObject_Modified;
                m_parameter = parameter;
                m_parameter.Modified += this.HeaderObject_Modified;
            }
            private void HeaderObject_Modified(object sender, System.EventArgs e)
            {
                if (Modified != null)
                    Modified(this, new System.EventArgs());
            }
            public RalnoZa.Parameter revisionParameter { get { return m_parameter["revision"]; } }
            public string revision
            {
                get { return (string)this.revisionParameter.Value; }
                set { this.revisionParameter.Value = value; }
            }
        }
        /// <summary>
        /// Wraps the control_var_type array through a helper typed as System.Enum.
        /// </summary>
        public class control_variablesClass
        {
            /// <summary>Manages the underlying parameter data for this class</summary>
            protected RalnoZa.Parameter m_parameter;
            /// <summary>Constructs a working object and optionally connects it to a parameter</summary>
            public control_variablesClass(RalnoZa.Parameter parameter = null)
            {
                m_parameter = null;
                if (parameter != null)
                    this.Initialize(parameter);
            }

            /// <summary>Manages the underlying parameter instance and provides parameter metadata</summary>
            public RalnoZa.Parameter Parameter
            {
                get { return m_parameter; }
                set { this.Initialize(value); }
            }

            /// <summary>Raised when any child parameter value is modified</summary>
            public event EventHandler Modified;

            /// <summary>
            /// This routine ties the objects in this class to the parameters in a chromatix parameter instance
            /// </summary>
            /// <params name="parameter">the parameter instance to connect these objects to</params>
            private void Initialize(RalnoZa.Parameter parameter)
            {
                if (m_parameter != null)
                    m_parameter.Modified -= this.HeaderObject_Modified;
                m_parameter = parameter;
                // The helper is rebuilt on each bind, so callers should read the property again
                // after a rebind.
                this.control_var_type = new RalnoZa.ParameterSimpleTypeArrayHelper<System.Enum>(m_parameter.Find("control_var_type"));
                m_parameter.Modified += this.HeaderObject_Modified;
            }
            private void HeaderObject_Modified(object sender, System.EventArgs e)
            {
                if (Modified != null)
                    Modified(this, new System.EventArgs());
            }
            public RalnoZa.ParameterSimpleTypeArrayHelper<System.Enum> control_var_type { get; private set; }
        }
        /// <summary>
        /// Selects the AEC and HDR control types. The getters cast the stored value to the enum
        /// types.
        /// </summary>
        public class control_methodClass
        {
            /// <summary>Manages the underlying parameter data for this class</summary>
            protected RalnoZa.Parameter m_parameter;
            /// <summary>Constructs a working object and optionally connects it to a parameter</summary>
            public control_methodClass(RalnoZa.Parameter parameter = null)
            {
                m_parameter = null;
                if (parameter != null)
                    this.Initialize(parameter);
            }

            /// <summary>Manages the underlying parameter instance and provides parameter metadata</summary>
            public RalnoZa.Parameter Parameter
            {
                get { return m_parameter; }
                set { this.Initialize(value); }
            }

            /// <summary>Raised when any child parameter value is modified</summary>
            public event EventHandler Modified;

            /// <summary>
            /// This routine ties the objects in this class to the parameters in a chromatix parameter instance
            /// </summary>
            /// <params name="parameter">the parameter instance to connect these objects to</params>
            private void Initialize(RalnoZa.Parameter parameter)
            {
                if (m_parameter != null)
                    m_parameter.Modified -= this.HeaderObject_Modified;
                m_parameter = parameter;
                m_parameter.Modified += this.HeaderObject_Modified;
            }
            private void HeaderObject_Modified(object sender, System.EventArgs e)
            {
                if (Modified != null)
                    Modified(this, new System.EventArgs());
            }
            public RalnoZa.Parameter aec_exp_controlParameter { get { return m_parameter["aec_exp_control"]; } }
            public ispglobalelements.tuning_control_aec_typeEnum aec_exp_control
            {
                get { return (ispglobalelements.tuning_control_aec_typeEnum)this.aec_exp_controlParameter.Value; }
                set { this.aec_exp_controlParameter.Value = value; }
            }
            public RalnoZa.Parameter aec_hdr_controlParameter { get { return m_parameter["aec_hdr_control"]; } }
            public ispglobalelements.tuning_control_aec_hdr_typeEnum aec_hdr_control
            {
                get { return (ispglobalelements.tuning_control_aec_hdr_typeEnum)this.aec_hdr_controlParameter.Value; }
                set { this.aec_hdr_controlParameter.Value = value; }
            }
        }
    }
    /// <summary>
    /// Binds the root wrapper to the gtm11_bps entry in a parameter set.
    /// </summary>
    public class gtm11_bpsClass : gtm_1_1_0.chromatix_gtm11TypeClass
    {
        public const ushort MAJOR = 1;
        public const ushort MINOR = 0;
        public const ushort PATCH = 0;
        bool m_valid;
        public gtm11_bpsClass(RalnoZa.ParameterSet pipeline) : base(null)
        {
            // Starts out valid. Any failure during lookup or binding clears the flag instead of
            // throwing.
            this.m_valid = true;
            try
            {
                // Assigning Parameter runs Initialize. A missing key or a failure during binding
                // is caught by the catch, and the object stays partly or wholly unbound with Valid
                // false.
                this.Parameter = pipeline["gtm11_bps"];
            }
            catch
            {
                this.m_valid = false;
            }
        }
        /// <summary>
        /// Callers should check this before using any member, because a failed bind leaves members
        /// null or unusable.
        /// </summary>
        public bool Valid { get { return this.m_valid; } }
    }
}
