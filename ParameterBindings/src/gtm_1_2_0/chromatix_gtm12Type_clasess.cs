/*
 * Binds the root node of a gtm12 block into a tree of typed wrappers. Initialize looks up seven
 * named children with Find and builds one wrapper for each: an enable flag, two sets of version
 * fields, an enum array, two enum control settings, and reserve and core wrappers of their own
 * types. Each wrapper relays only its own node's Modified event, re-raised with itself as sender.
 * gtm12_opeClass is the entry point: it binds this tree to the gtm12_ope entry of a pipeline set
 * and records whether that bind threw.
 */
using System;

namespace gtm_1_2_0
{
    public class chromatix_gtm12TypeClass
    {
        protected RalnoZa.Parameter m_parameter;

        public chromatix_gtm12TypeClass(RalnoZa.Parameter parameter = null)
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

        public event System.EventHandler Modified;

        private void Initialize(RalnoZa.Parameter parameter)
        {
            if (m_parameter != null)
                m_parameter.Modified -= new System.EventHandler(HeaderObject_Modified);

            // Set before the children are looked up, so each Find below searches the new node. If
            // a later child constructor throws, this field already points at the new node while
            // the remaining child fields keep their earlier values, which are null on a first
            // bind.
            m_parameter = parameter;

            // A nested wrapper from this file that gets null from Find skips its Initialize and
            // keeps a null Parameter, so reading any of its values then dereferences null.
            enable_section = new enable_sectionClass(m_parameter.Find("enable_section"));
            module_version = new module_versionClass(m_parameter.Find("module_version"));
            parameter_version = new parameter_versionClass(m_parameter.Find("parameter_version"));
            control_variables = new control_variablesClass(m_parameter.Find("control_variables"));
            control_method = new control_methodClass(m_parameter.Find("control_method"));
            chromatix_gtm12_reserve = new chromatix_gtm12_reserveTypeClass(m_parameter.Find("chromatix_gtm12_reserve"));
            chromatix_gtm12_core = new chromatix_gtm12_coreTypeClass(m_parameter.Find("chromatix_gtm12_core"));            

            // Added only after all seven children are built, so a bind that throws partway leaves
            // no relay on the new node.
            m_parameter.Modified += new System.EventHandler(HeaderObject_Modified);
        }

        private void HeaderObject_Modified(object sender, System.EventArgs e)
        {
            if (Modified != null)
                Modified(this, new System.EventArgs());
        }

        /// <summary>
        /// Replaced on each bind, like the other six child fields, so references taken before a
        /// rebind stay on the old node.
        /// </summary>
        public enable_sectionClass enable_section;

        /// <summary>
        /// Has no children to build, so its Initialize only swaps the node and the subscription.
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
            
            public RalnoZa.Parameter gtm_enableParameter
            {
                get { return m_parameter["gtm_enable"]; }
            }
            /// <summary>
            /// Typed as int, not bool, so any integer can be written, and nothing in this class
            /// limits it to two values.
            /// </summary>
            public int gtm_enable
            {
                get { return (int)gtm_enableParameter.Value; }
                set { gtm_enableParameter.Value = value; }
            }
        }

        public module_versionClass module_version;

        /// <summary>
        /// Three int revision fields, read and written independently; nothing here orders them or
        /// combines them into one version.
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

        public parameter_versionClass parameter_version;

        /// <summary>
        /// A single string revision, cast from Value on read. The setter does no parsing or
        /// checking of the text.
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
                get { return m_parameter["revision"]; }
            }
            public string revision
            {
                get { return (string)revisionParameter.Value; }
                set { revisionParameter.Value = value; }
            }
        }

        public control_variablesClass control_variables;

        /// <summary>
        /// Holds one array helper built around the control_var_type child.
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
            
            public event System.EventHandler Modified;
            
            private void Initialize(RalnoZa.Parameter parameter)
            {
                if (m_parameter != null)
                    m_parameter.Modified -= new System.EventHandler(HeaderObject_Modified);

                m_parameter = parameter;
                
                // Like the other lookups here, Find may yield null, and the helper is built around
                // whatever it returns.
                control_var_type = new RalnoZa.ParameterSimpleTypeArrayHelper<System.Enum>(m_parameter.Find("control_var_type"));
                
                m_parameter.Modified += new System.EventHandler(HeaderObject_Modified);
            }
            
            private void HeaderObject_Modified(object sender, System.EventArgs e)
            {
                if (Modified != null)
                    Modified(this, new System.EventArgs());
            }
            
            /// <summary>
            /// Only Initialize can replace this helper, and it does so on every bind.
            /// </summary>
            public RalnoZa.ParameterSimpleTypeArrayHelper<System.Enum> control_var_type { get; private set; }
        }

        public control_methodClass control_method;

        /// <summary>
        /// Two enum settings typed by ispglobalelements. Each getter casts Value to its enum type,
        /// and each setter stores the enum as given.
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
                get { return m_parameter["aec_exp_control"]; }
            }
            public ispglobalelements.tuning_control_aec_typeEnum aec_exp_control
            {
                get { return (ispglobalelements.tuning_control_aec_typeEnum)aec_exp_controlParameter.Value; }
                set { aec_exp_controlParameter.Value = value; }
            }

            public RalnoZa.Parameter aec_hdr_controlParameter
            {
                get { return m_parameter["aec_hdr_control"]; }
            }
            public ispglobalelements.tuning_control_aec_hdr_typeEnum aec_hdr_control
            {
                get { return (ispglobalelements.tuning_control_aec_hdr_typeEnum)aec_hdr_controlParameter.Value; }
                set { aec_hdr_controlParameter.Value = value; }
            }
        }

        /// <summary>
        /// The reserve and core wrappers are built in Initialize from the children found under
        /// these names; this class only holds the instances.
        /// </summary>
        public chromatix_gtm12_reserveTypeClass chromatix_gtm12_reserve;
        
        public chromatix_gtm12_coreTypeClass chromatix_gtm12_core;

    }

    /// <summary>
    /// Binds itself to a pipeline's gtm12_ope entry and keeps a flag saying whether that worked,
    /// instead of letting the constructor throw.
    /// </summary>
    public class gtm12_opeClass : chromatix_gtm12TypeClass
    {
        /// <summary>
        /// Public constants are copied into calling assemblies at compile time, so changing them
        /// requires those callers to be rebuilt.
        /// </summary>
        public const ushort MAJOR = 1;
        public const ushort MINOR = 2;
        public const ushort PATCH = 0;
        /// <summary>
        /// True unless the bind in the constructor threw. Later assignments to the inherited
        /// Parameter do not update it.
        /// </summary>
        private bool m_valid;

        /// <summary>
        /// base(null) makes the base constructor skip Initialize, so binding happens only once,
        /// below, through the Parameter setter.
        /// </summary>
        public gtm12_opeClass(RalnoZa.ParameterSet pipeline)
            : base(null)
        {
            // Set before the attempt, so only a caught exception can clear it.
            this.m_valid = true;
            try
            {
                // The try covers both the lookup in the pipeline set and the full Initialize of
                // every child, so an exception from either is caught.
                this.Parameter = pipeline["gtm12_ope"];
            }
            catch
            {
                // The exception is discarded, and the object may be left with no node at all or
                // with a node bound and only some children built; check Valid before using it.
                this.m_valid = false;
            }
        }

        /// <summary>
        /// Read-only access to the flag; it cannot be reset from outside.
        /// </summary>
        public bool Valid
        {
            get { return this.m_valid; }
        }
    }
}
