/*
 * Wraps a chromatix_HDR23 parameter tree in typed objects. The outer class's Initialize looks up
 * six nested sections and two table sections by name with Find and wraps each in its own class.
 * Leaf values are read and written through properties that index the currently bound node by child
 * name on every access. Each wrapper subscribes to its own node's Modified event and re-raises it
 * as its own Modified event, with itself as sender. Parameter must be set, through the constructor
 * or the setter, before any section field or property is used.
 */
namespace hdr_2_3_0{
    using System;
    using RalnoZa;
    using globalelements;
    using ispglobalelements;
    /// <summary>
    ///&lt;chromatix_HDR23&gt;
    ///
    /// This section defines the Chromatix(tuning) parameter for HDR (high dynamic range) module.
    ///
    /// Extended HDR processing with ghost detection and removal
    /// </summary>
    public class chromatix_hdr23TypeClass{
        /// <summary>
        /// Each section field is null until Initialize runs and gets a new wrapper on every bind,
        /// so a reference taken before Parameter is reassigned still points at the wrapper of the
        /// old node.
        /// </summary>
        public chromatix_hdr23TypeClass.enable_sectionClass enable_section;
        
        public chromatix_hdr23TypeClass.module_versionClass module_version;
        
        public chromatix_hdr23TypeClass.parameter_versionClass parameter_version;
        
        public chromatix_hdr23TypeClass.control_variablesClass control_variables;
        
        public chromatix_hdr23TypeClass.control_methodClass control_method;
        
        public chromatix_hdr23TypeClass.dynamic_enable_triggersClass dynamic_enable_triggers;
        
        /// <summary>
        ///&lt;chromatix_HDR23_reserve&gt;&lt;/chromatix_HDR23_reserve&gt;
        /// PARAMETER CHROMATIX_TABLE
        /// </summary>
        public chromatix_hdr23_reserveTypeClass chromatix_hdr23_reserve;
        
        /// <summary>
        ///&lt;chromatix_HDR23_core&gt;&lt;/chromatix_HDR23_core&gt;
        /// PARAMETER CHROMATIX_TABLE
        /// </summary>
        public chromatix_hdr23_coreTypeClass chromatix_hdr23_core;
        /// <summary>
        /// The bound node, assigned only in Initialize; every section is looked up under it by
        /// child name.
        /// </summary>
        protected Parameter m_parameter;
    
        /// <summary>
        /// A call with no argument, as hdr23_ifeClass makes through base(), binds nothing and
        /// leaves every section null until Parameter is set.
        /// </summary>
        public chromatix_hdr23TypeClass(Parameter parameter = null)
        {
            this.m_parameter = null;
            if ((parameter != null))
            {
                this.Initialize(parameter);
            }
        }
    
        /// <summary>
        ///&lt;chromatix_HDR23&gt;
        ///
        /// This section defines the Chromatix(tuning) parameter for HDR (high dynamic range) module.
        ///
        /// Extended HDR processing with ghost detection and removal
        /// </summary>
        public Parameter Parameter
        {
            get
            {
                return this.m_parameter;
            }
            // Setting runs the full Initialize: the old node is unsubscribed and all eight
            // sections are rebuilt from the new one. The value is dereferenced through Find, so it
            // must not be null.
            set
            {
                this.Initialize(value);
            }
        }
    
        /// <summary>
        /// Raised only for the bound node's own Modified notifications; the section wrappers have
        /// separate Modified events that are not forwarded here.
        /// </summary>
        public event System.EventHandler Modified;

        private void Initialize(Parameter parameter)
        {
            // Detaching before rebinding stops the old node from raising this wrapper's event; on
            // the first bind m_parameter is null and this step is skipped.
            if ((this.m_parameter != null))
            {
                this.m_parameter.Modified -= this.HeaderObject_Modified;
            }
            this.m_parameter = parameter;
            // Find's result is passed on unchecked, and each section constructor binds only a
            // non-null node; if Find yields null, that section stays unbound and its properties
            // throw on access because their m_parameter is null.
            this.enable_section = new enable_sectionClass(this.m_parameter.Find("enable_section"));
            this.module_version = new module_versionClass(this.m_parameter.Find("module_version"));
            this.parameter_version = new parameter_versionClass(this.m_parameter.Find("parameter_version"));
            this.control_variables = new control_variablesClass(this.m_parameter.Find("control_variables"));
            this.control_method = new control_methodClass(this.m_parameter.Find("control_method"));
            this.dynamic_enable_triggers = new dynamic_enable_triggersClass(this.m_parameter.Find("dynamic_enable_triggers"));
            // The reserve table uses the top-level chromatix_hdr23_reserveTypeClass, which follows
            // the same bind and event pattern as the nested sections.
            this.chromatix_hdr23_reserve = new chromatix_hdr23_reserveTypeClass(this.m_parameter.Find("chromatix_hdr23_reserve"));
            this.chromatix_hdr23_core = new chromatix_hdr23_coreTypeClass(this.m_parameter.Find("chromatix_hdr23_core"));
            // Subscribing last means a throw while building any section leaves m_parameter
            // pointing at the new node but with no handler attached to it.
            this.m_parameter.Modified += this.HeaderObject_Modified;
        }

        private void HeaderObject_Modified(object sender, EventArgs e)
        {
            if ((this.Modified != null))
            {
                // Handlers receive this wrapper as sender and a new EventArgs, not the node's
                // sender and arguments; with no subscribers the null check skips the call.
                this.Modified(this, new EventArgs());
            }
        }
        /// <summary>
        ///parent=chromatix_HDR23
        ///&lt;enable_section&gt;
        ///
        /// NA
        ///&lt;/enable_section&gt;
        /// </summary>
        public class enable_sectionClass{
        
            /// <summary>
            ///Update of this section
            ///&lt;hdr_enable&gt;
            ///
            /// To enable modifications for values under this section
            /// 0 - Disable (*enable is in reset state)
            /// 1 - Enable (*enable is in updated state)
            /// &lt;/hdr_enable&gt;
            /// </summary>
            public int hdr_enable{
                get{
                    // Looked up by name on each read, so the value follows whichever node is bound
                    // at that moment; the node's Value is cast to int.
                    return (int)this.hdr_enableParameter.Value;
                }
                set{
                    // The setter raises no event itself; Modified fires here only if the bound
                    // node reports the change through its own Modified event.
                    this.hdr_enableParameter.Value = value;
                }
            }
            /// <summary>
            /// Null until a non-null node is passed to the constructor or to the Parameter setter.
            /// </summary>
            protected Parameter m_parameter;
        
            public enable_sectionClass(Parameter parameter = null)
            {
                this.m_parameter = null;
                if ((parameter != null))
                {
                    // Binding happens only for a non-null node, which is how a section whose
                    // lookup in the parent returned null ends up unbound.
                    this.Initialize(parameter);
                }
            }
        
            /// <summary>
            ///&lt;enable_section&gt;
            ///
            /// NA
            ///&lt;/enable_section&gt;
            /// </summary>
            public Parameter Parameter
            {
                get
                {
                    // Returns the node as bound, or null before any bind.
                    return this.m_parameter;
                }
                set
                {
                    // Rebinding this section alone does not update the parent, whose
                    // enable_section field keeps referring to this same object, now on the new
                    // node.
                    this.Initialize(value);
                }
            }
        
            public event System.EventHandler Modified;

            private void Initialize(Parameter parameter)
            {
                if ((this.m_parameter != null))
                {
                    this.m_parameter.Modified -= this.HeaderObject_Modified;
                }
                this.m_parameter = parameter;
                // This section has no child wrappers to build, so Initialize only swaps the node
                // and moves the subscription.
                this.m_parameter.Modified += this.HeaderObject_Modified;
            }

            private void HeaderObject_Modified(object sender, EventArgs e)
            {
                if ((this.Modified != null))
                {
                    // Re-raised with the section as sender, so a handler can tell which section
                    // changed; the parent wrapper does not receive this event.
                    this.Modified(this, new EventArgs());
                }
            }
            /// <summary>
            /// Gives callers the hdr_enable node itself rather than its Value; the indexer runs
            /// again on every get.
            /// </summary>
            public Parameter hdr_enableParameter{
                get{
                    return this.m_parameter["hdr_enable"];
                }
            }
        }
        /// <summary>
        ///parent=chromatix_HDR23
        ///&lt;module_version&gt;
        ///
        /// Associating C-model version with this calibration parameter file
        ///
        /// Automated value - tools will fill in C-model version at release
        /// &lt;/module_version&gt;
        /// PARAMETER SHARED
        /// </summary>
        public class module_versionClass{
        
            /// <summary>
            ///&lt;major_revision&gt;
            ///
            /// C-Model Major release version associated with this calibration
            /// &lt;/major_revision&gt;
            /// </summary>
            public int major_revision{
                get{
                    // The three revision values are separate nodes read independently; nothing in
                    // this class compares them with each other or with the MAJOR, MINOR and PATCH
                    // constants of hdr23_ifeClass.
                    return (int)this.major_revisionParameter.Value;
                }
                set{
                    this.major_revisionParameter.Value = value;
                }
            }
            
            /// <summary>
            ///&lt;minor_revision&gt;
            ///
            /// C-Model Minor release version associated with this calibration
            /// &lt;/minor_revision&gt;
            /// </summary>
            public int minor_revision{
                get{
                    return (int)this.minor_revisionParameter.Value;
                }
                set{
                    // Writing one revision leaves the other two untouched, since each is stored in
                    // its own child node.
                    this.minor_revisionParameter.Value = value;
                }
            }
            
            /// <summary>
            ///&lt;incr_revision&gt;
            ///
            /// C-Model Incremental release version associated with this calibration
            /// &lt;/incr_revision&gt;
            /// </summary>
            public int incr_revision{
                get{
                    return (int)this.incr_revisionParameter.Value;
                }
                set{
                    // The int value is stored as given; this setter does no range check.
                    this.incr_revisionParameter.Value = value;
                }
            }
            protected Parameter m_parameter;
        
            /// <summary>
            /// Constructed by the parent with the result of Find for module_version; a null
            /// argument leaves the section unbound.
            /// </summary>
            public module_versionClass(Parameter parameter = null)
            {
                this.m_parameter = null;
                if ((parameter != null))
                {
                    this.Initialize(parameter);
                }
            }
        
            /// <summary>
            ///&lt;module_version&gt;
            ///
            /// Associating C-model version with this calibration parameter file
            ///
            /// Automated value - tools will fill in C-model version at release
            /// &lt;/module_version&gt;
            /// PARAMETER SHARED
            /// </summary>
            public Parameter Parameter
            {
                get
                {
                    return this.m_parameter;
                }
                set
                {
                    this.Initialize(value);
                }
            }
        
            public event System.EventHandler Modified;

            private void Initialize(Parameter parameter)
            {
                // Unsubscribing first keeps a rebound section from reacting to its former node.
                if ((this.m_parameter != null))
                {
                    this.m_parameter.Modified -= this.HeaderObject_Modified;
                }
                // Rebinding swaps the node used by all three revision properties at once, since
                // each looks its child up on access.
                this.m_parameter = parameter;
                this.m_parameter.Modified += this.HeaderObject_Modified;
            }

            private void HeaderObject_Modified(object sender, EventArgs e)
            {
                if ((this.Modified != null))
                {
                    this.Modified(this, new EventArgs());
                }
            }
            /// <summary>
            /// Each of these accessors returns the child node named after its property, which the
            /// matching typed property reads and writes through.
            /// </summary>
            public Parameter major_revisionParameter{
                get{
                    return this.m_parameter["major_revision"];
                }
            }
            public Parameter minor_revisionParameter{
                get{
                    return this.m_parameter["minor_revision"];
                }
            }
            public Parameter incr_revisionParameter{
                get{
                    return this.m_parameter["incr_revision"];
                }
            }
        }
        /// <summary>
        ///parent=chromatix_HDR23
        ///&lt;parameter_version&gt;
        ///
        /// Attribute version
        /// REQUIREMENTS_START
        /// MANDATORY_LIST: TUN-10
        /// REQUIREMENTS_END
        /// &lt;/parameter_version&gt;
        /// PARAMETER CHROMATIX
        /// </summary>
        public class parameter_versionClass{
        
            /// <summary>
            ///&lt;revision&gt;
            ///
            /// Sample Revision
            /// &lt;/revision&gt;
            /// </summary>
            public string revision{
                get{
                    // The only string-typed value in this file; the getter casts the node's Value
                    // to string.
                    return (string)this.revisionParameter.Value;
                }
                set{
                    this.revisionParameter.Value = value;
                }
            }
            protected Parameter m_parameter;
        
            /// <summary>
            /// Same rule as the other sections: a null node leaves this section unbound.
            /// </summary>
            public parameter_versionClass(Parameter parameter = null)
            {
                this.m_parameter = null;
                if ((parameter != null))
                {
                    this.Initialize(parameter);
                }
            }
        
            /// <summary>
            ///&lt;parameter_version&gt;
            ///
            /// Attribute version
            /// REQUIREMENTS_START
            /// MANDATORY_LIST: TUN-10
            /// REQUIREMENTS_END
            /// &lt;/parameter_version&gt;
            /// PARAMETER CHROMATIX
            /// </summary>
            public Parameter Parameter
            {
                get
                {
                    return this.m_parameter;
                }
                set
                {
                    this.Initialize(value);
                }
            }
        
            public event System.EventHandler Modified;

            private void Initialize(Parameter parameter)
            {
                if ((this.m_parameter != null))
                {
                    this.m_parameter.Modified -= this.HeaderObject_Modified;
                }
                this.m_parameter = parameter;
                // Subscribes to the parameter_version node only; whether a change to the revision
                // child reaches this handler depends on that node raising Modified for it.
                this.m_parameter.Modified += this.HeaderObject_Modified;
            }

            private void HeaderObject_Modified(object sender, EventArgs e)
            {
                if ((this.Modified != null))
                {
                    this.Modified(this, new EventArgs());
                }
            }
            public Parameter revisionParameter{
                get{
                    // Looked up fresh on each get, so it is never cached across a rebind.
                    return this.m_parameter["revision"];
                }
            }
        }
        /// <summary>
        ///parent=chromatix_HDR23
        ///&lt;control_variables&gt;
        ///
        /// List of control variables used by this module
        /// &lt;/control_variables&gt;
        /// </summary>
        public class control_variablesClass{
            /// <summary>
            /// The only list-valued member here, held through a helper whose private setter lets
            /// only Initialize replace it; it is null until the section is bound.
            /// </summary>
            public ParameterSimpleTypeArrayHelper<System.Enum> control_var_type{
                get;
                private set;
            }
            protected Parameter m_parameter;
        
            public control_variablesClass(Parameter parameter = null)
            {
                this.m_parameter = null;
                if ((parameter != null))
                {
                    this.Initialize(parameter);
                }
            }
        
            /// <summary>
            ///&lt;control_variables&gt;
            ///
            /// List of control variables used by this module
            /// &lt;/control_variables&gt;
            /// </summary>
            public Parameter Parameter
            {
                get
                {
                    return this.m_parameter;
                }
                set
                {
                    // Rebinding this section also replaces control_var_type, since the helper is
                    // rebuilt in Initialize.
                    this.Initialize(value);
                }
            }
        
            public event System.EventHandler Modified;

            private void Initialize(Parameter parameter)
            {
                if ((this.m_parameter != null))
                {
                    this.m_parameter.Modified -= this.HeaderObject_Modified;
                }
                this.m_parameter = parameter;
                // A new helper is built on every bind from the control_var_type child, replacing
                // the previous helper object.
                this.control_var_type = new ParameterSimpleTypeArrayHelper<System.Enum>(this.m_parameter.Find("control_var_type"));
                // Subscription comes after the helper is built, the same order used by the other
                // wrappers with children.
                this.m_parameter.Modified += this.HeaderObject_Modified;
            }

            private void HeaderObject_Modified(object sender, EventArgs e)
            {
                if ((this.Modified != null))
                {
                    this.Modified(this, new EventArgs());
                }
            }
        }
        /// <summary>
        ///parent=chromatix_HDR23
        ///&lt;control_method&gt;
        ///
        /// Control method (applies to all sub sections in chromatix_HDR23)
        /// &lt;/control_method&gt;
        /// </summary>
        public class control_methodClass{
        
            /// <summary>
            ///&lt;aec_exp_control&gt;
            ///
            /// AEC exposure control method for preview
            /// REQUIREMENTS_START
            /// MANADTORY_LIST: TUN-10
            /// REQUIREMENTS_END
            /// &lt;/aec_exp_control&gt;
            /// </summary>
            public ispglobalelements.tuning_control_aec_typeEnum aec_exp_control{
                get{
                    // aec_exp_control and aec_hdr_control are separate child nodes with different
                    // enum types, so setting one does not change the other.
                    return (ispglobalelements.tuning_control_aec_typeEnum)this.aec_exp_controlParameter.Value;
                }
                set{
                    this.aec_exp_controlParameter.Value = value;
                }
            }
            
            /// <summary>
            ///&lt;aec_hdr_control&gt;
            ///
            /// AEC exposure control method for preview
            /// REQUIREMENTS_START
            /// MANADTORY_LIST: TUN-10
            /// REQUIREMENTS_END
            /// &lt;/aec_hdr_control&gt;
            /// </summary>
            public ispglobalelements.tuning_control_aec_hdr_typeEnum aec_hdr_control{
                get{
                    return (ispglobalelements.tuning_control_aec_hdr_typeEnum)this.aec_hdr_controlParameter.Value;
                }
                set{
                    // The enum value is passed to the node's Value as is, with no check here that
                    // it is a named member of tuning_control_aec_hdr_typeEnum.
                    this.aec_hdr_controlParameter.Value = value;
                }
            }
            protected Parameter m_parameter;
        
            /// <summary>
            /// Built by the parent from the control_method child; it stays unbound if given null.
            /// </summary>
            public control_methodClass(Parameter parameter = null)
            {
                this.m_parameter = null;
                if ((parameter != null))
                {
                    this.Initialize(parameter);
                }
            }
        
            /// <summary>
            ///&lt;control_method&gt;
            ///
            /// Control method (applies to all sub sections in chromatix_HDR23)
            /// &lt;/control_method&gt;
            /// </summary>
            public Parameter Parameter
            {
                get
                {
                    return this.m_parameter;
                }
                set
                {
                    this.Initialize(value);
                }
            }
        
            public event System.EventHandler Modified;

            private void Initialize(Parameter parameter)
            {
                if ((this.m_parameter != null))
                {
                    this.m_parameter.Modified -= this.HeaderObject_Modified;
                }
                this.m_parameter = parameter;
                // This section builds no child wrappers; both enum values are read through the
                // node on demand.
                this.m_parameter.Modified += this.HeaderObject_Modified;
            }

            private void HeaderObject_Modified(object sender, EventArgs e)
            {
                if ((this.Modified != null))
                {
                    this.Modified(this, new EventArgs());
                }
            }
            /// <summary>
            /// Both node accessors below index the bound node by the same child names the typed
            /// properties use.
            /// </summary>
            public Parameter aec_exp_controlParameter{
                get{
                    return this.m_parameter["aec_exp_control"];
                }
            }
            public Parameter aec_hdr_controlParameter{
                get{
                    return this.m_parameter["aec_hdr_control"];
                }
            }
        }
        /// <summary>
        ///parent=chromatix_HDR23
        ///&lt;dynamic_enable_triggers&gt;
        ///
        /// Dynamic enabling/Disabling of module based upon control variables
        /// &lt;/dynamic_enable_triggers&gt;
        /// </summary>
        public class dynamic_enable_triggersClass{
            /// <summary>
            /// The recon and MAC triggers have the same members: an enable value, a hysteresis
            /// control variable and direction, and a hyst_trigger couplet, each bound to its own
            /// child node.
            /// </summary>
            public dynamic_enable_triggersClass.hdr_recon_enClass hdr_recon_en;
            
            public dynamic_enable_triggersClass.hdr_mac_enClass hdr_mac_en;
            protected Parameter m_parameter;
        
            /// <summary>
            /// Built by the outer class from the dynamic_enable_triggers child; with null, both
            /// trigger fields stay null.
            /// </summary>
            public dynamic_enable_triggersClass(Parameter parameter = null)
            {
                this.m_parameter = null;
                if ((parameter != null))
                {
                    this.Initialize(parameter);
                }
            }
        
            /// <summary>
            ///&lt;dynamic_enable_triggers&gt;
            ///
            /// Dynamic enabling/Disabling of module based upon control variables
            /// &lt;/dynamic_enable_triggers&gt;
            /// </summary>
            public Parameter Parameter
            {
                get
                {
                    return this.m_parameter;
                }
                set
                {
                    // Rebinding here replaces both trigger wrappers, so references held to the old
                    // hdr_recon_en or hdr_mac_en objects keep pointing at the old nodes.
                    this.Initialize(value);
                }
            }
        
            public event System.EventHandler Modified;

            private void Initialize(Parameter parameter)
            {
                if ((this.m_parameter != null))
                {
                    this.m_parameter.Modified -= this.HeaderObject_Modified;
                }
                this.m_parameter = parameter;
                // Both trigger wrappers are rebuilt on every bind from their named children, in
                // the order the fields are declared.
                this.hdr_recon_en = new hdr_recon_enClass(this.m_parameter.Find("hdr_recon_en"));
                this.hdr_mac_en = new hdr_mac_enClass(this.m_parameter.Find("hdr_mac_en"));
                this.m_parameter.Modified += this.HeaderObject_Modified;
            }

            private void HeaderObject_Modified(object sender, EventArgs e)
            {
                // Like every wrapper here, this forwards only its own node's notifications; the
                // two trigger wrappers raise theirs separately.
                if ((this.Modified != null))
                {
                    this.Modified(this, new EventArgs());
                }
            }
        
            /// <summary>
            ///parent=dynamic_enable_triggers
            ///&lt;hdr_recon_en&gt;
            ///
            /// AEC driven auto manual input info
            /// &lt;/hdr_recon_en&gt;
            /// </summary>
            public class hdr_recon_enClass{
                /// <summary>
                /// A field built once per bind in Initialize, unlike enable, hyst_control_var and
                /// hyst_mode, which look up their child on every access.
                /// </summary>
                public ispglobalelements.trigger_pt_couplet_typeClass hyst_trigger;
                
                /// <summary>
                ///&lt;enable&gt;
                ///
                /// Expression for defining whether the block is enabled: 0-Off, 1-On
                /// &lt;/enable&gt;
                /// </summary>
                public int enable{
                    get{
                        // Stored as a plain int; this class does not restrict it to 0 or 1.
                        return (int)this.enableParameter.Value;
                    }
                    set{
                        this.enableParameter.Value = value;
                    }
                }
                
                /// <summary>
                ///&lt;hyst_control_var&gt;
                ///
                /// Hyst Control Variables
                /// &lt;/hyst_control_var&gt;
                /// </summary>
                public ispglobalelements.control_var_typeEnum hyst_control_var{
                    get{
                        // hyst_control_var and hyst_mode are independent nodes; changing the
                        // control variable leaves the direction as it was.
                        return (ispglobalelements.control_var_typeEnum)this.hyst_control_varParameter.Value;
                    }
                    set{
                        this.hyst_control_varParameter.Value = value;
                    }
                }
                
                /// <summary>
                ///&lt;hyst_mode&gt;
                ///
                /// Hystersis Direction
                /// &lt;/hyst_mode&gt;
                /// </summary>
                public ispglobalelements.hyst_directionEnum hyst_mode{
                    get{
                        return (ispglobalelements.hyst_directionEnum)this.hyst_modeParameter.Value;
                    }
                    set{
                        // Written straight to the node; the setter raises no event itself.
                        this.hyst_modeParameter.Value = value;
                    }
                }
                protected Parameter m_parameter;
            
                /// <summary>
                /// Created by dynamic_enable_triggersClass with the hdr_recon_en child; null leaves
                /// hyst_trigger null and the properties unbound.
                /// </summary>
                public hdr_recon_enClass(Parameter parameter = null)
                {
                    this.m_parameter = null;
                    if ((parameter != null))
                    {
                        this.Initialize(parameter);
                    }
                }
            
                /// <summary>
                ///&lt;hdr_recon_en&gt;
                ///
                /// AEC driven auto manual input info
                /// &lt;/hdr_recon_en&gt;
                /// </summary>
                public Parameter Parameter
                {
                    get
                    {
                        return this.m_parameter;
                    }
                    set
                    {
                        // Rebinding updates all three properties at once and rebuilds
                        // hyst_trigger.
                        this.Initialize(value);
                    }
                }
            
                public event System.EventHandler Modified;

                private void Initialize(Parameter parameter)
                {
                    if ((this.m_parameter != null))
                    {
                        this.m_parameter.Modified -= this.HeaderObject_Modified;
                    }
                    this.m_parameter = parameter;
                    // hyst_trigger gets a fresh couplet wrapper on each bind, built before this
                    // object subscribes to the new node.
                    this.hyst_trigger = new ispglobalelements.trigger_pt_couplet_typeClass(this.m_parameter.Find("hyst_trigger"));
                    this.m_parameter.Modified += this.HeaderObject_Modified;
                }

                private void HeaderObject_Modified(object sender, EventArgs e)
                {
                    if ((this.Modified != null))
                    {
                        // The sender is this trigger wrapper, so a handler can tell the recon
                        // trigger from the MAC trigger even though both classes share a layout.
                        this.Modified(this, new EventArgs());
                    }
                }
                /// <summary>
                /// These three accessors expose the enable, hyst_control_var and hyst_mode nodes
                /// themselves, each found by name on every get.
                /// </summary>
                public Parameter enableParameter{
                    get{
                        return this.m_parameter["enable"];
                    }
                }
                public Parameter hyst_control_varParameter{
                    get{
                        return this.m_parameter["hyst_control_var"];
                    }
                }
                public Parameter hyst_modeParameter{
                    get{
                        return this.m_parameter["hyst_mode"];
                    }
                }
            }
            /// <summary>
            ///parent=dynamic_enable_triggers
            ///&lt;hdr_mac_en&gt;
            ///
            /// AEC driven auto manual input info
            /// &lt;/hdr_mac_en&gt;
            /// </summary>
            public class hdr_mac_enClass{
                /// <summary>
                /// Same layout as hdr_recon_en but a distinct class, bound to the hdr_mac_en child,
                /// so the two triggers can be set independently.
                /// </summary>
                public ispglobalelements.trigger_pt_couplet_typeClass hyst_trigger;
                
                /// <summary>
                ///&lt;enable&gt;
                ///
                /// Expression for defining whether the block is enabled: 0-Off, 1-On
                /// &lt;/enable&gt;
                /// </summary>
                public int enable{
                    get{
                        return (int)this.enableParameter.Value;
                    }
                    set{
                        // Writes only this trigger's enable node; the recon trigger's enable is a
                        // different node.
                        this.enableParameter.Value = value;
                    }
                }
                
                /// <summary>
                ///&lt;hyst_control_var&gt;
                ///
                /// Hyst Control Variables
                /// &lt;/hyst_control_var&gt;
                /// </summary>
                public ispglobalelements.control_var_typeEnum hyst_control_var{
                    get{
                        // Same enum type as the recon trigger's control variable, but stored in
                        // this trigger's own node.
                        return (ispglobalelements.control_var_typeEnum)this.hyst_control_varParameter.Value;
                    }
                    set{
                        this.hyst_control_varParameter.Value = value;
                    }
                }
                
                /// <summary>
                ///&lt;hyst_mode&gt;
                ///
                /// Hystersis Direction
                /// &lt;/hyst_mode&gt;
                /// </summary>
                public ispglobalelements.hyst_directionEnum hyst_mode{
                    get{
                        return (ispglobalelements.hyst_directionEnum)this.hyst_modeParameter.Value;
                    }
                    set{
                        // Sets the hysteresis direction for the MAC trigger alone.
                        this.hyst_modeParameter.Value = value;
                    }
                }
                protected Parameter m_parameter;
            
                /// <summary>
                /// Null leaves this trigger unbound, as for every wrapper in this file.
                /// </summary>
                public hdr_mac_enClass(Parameter parameter = null)
                {
                    this.m_parameter = null;
                    if ((parameter != null))
                    {
                        this.Initialize(parameter);
                    }
                }
            
                /// <summary>
                ///&lt;hdr_mac_en&gt;
                ///
                /// AEC driven auto manual input info
                /// &lt;/hdr_mac_en&gt;
                /// </summary>
                public Parameter Parameter
                {
                    get
                    {
                        return this.m_parameter;
                    }
                    set
                    {
                        // Sets through Initialize, so hyst_trigger is replaced along with the
                        // node.
                        this.Initialize(value);
                    }
                }
            
                public event System.EventHandler Modified;

                private void Initialize(Parameter parameter)
                {
                    if ((this.m_parameter != null))
                    {
                        this.m_parameter.Modified -= this.HeaderObject_Modified;
                    }
                    this.m_parameter = parameter;
                    // Rebuilt on each bind, like the recon trigger's couplet.
                    this.hyst_trigger = new ispglobalelements.trigger_pt_couplet_typeClass(this.m_parameter.Find("hyst_trigger"));
                    this.m_parameter.Modified += this.HeaderObject_Modified;
                }

                private void HeaderObject_Modified(object sender, EventArgs e)
                {
                    if ((this.Modified != null))
                    {
                        // Fires with this MAC trigger as sender and a fresh EventArgs.
                        this.Modified(this, new EventArgs());
                    }
                }
                /// <summary>
                /// Indexed on each call, so after a rebind it returns the new node's enable child.
                /// </summary>
                public Parameter enableParameter{
                    get{
                        return this.m_parameter["enable"];
                    }
                }
                public Parameter hyst_control_varParameter{
                    get{
                        return this.m_parameter["hyst_control_var"];
                    }
                }
                /// <summary>
                /// Like the other accessors, this returns whatever the indexer yields for
                /// hyst_mode, with no null check here.
                /// </summary>
                public Parameter hyst_modeParameter{
                    get{
                        return this.m_parameter["hyst_mode"];
                    }
                }
            }
        }
    }
}
