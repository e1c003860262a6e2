/*
 * Exposes a lens-shading tuning tree as typed wrappers over RalnoZa parameter nodes, from two
 * pipeline headers down to per-lens-position arrays. lsc34_bpsClass and lsc34_ifeClass fetch their
 * node from a ParameterSet by key. They pass it to chromatix_lsc34TypeClass, whose Initialize
 * wraps each section and the core and golden data. Arrays of structured entries are mirrored by a
 * private list of wrappers kept index-aligned with the node's array. Count, Insert and RemoveAt
 * change the node first and the list second. Every wrapper forwards only its own node's Modified
 * event, with itself as sender.
 */
namespace lsc_3_4_0 {
    using globalelements;
    
    
    /// <summary>
    /// Pairs the trigger for one lens position with the data for that position; both fields are
    /// rebuilt from child nodes found by name whenever a node is assigned.
    /// </summary>
    public class mod_lsc34_lens_position_dataTypeClass {
        
        public ispglobalelements.trigger_pt_typeClass lens_position_trigger;
        
        /// <summary>
        /// Public and replaced on each Initialize, so a reference held from before a node swap
        /// keeps the old wrapper and its old list of drc gain entries.
        /// </summary>
        public mod_lsc34_lens_position_dataTypeClass.lens_position_dataClass lens_position_data;
        
        protected RalnoZa.Parameter m_parameter;
        
        public mod_lsc34_lens_position_dataTypeClass(RalnoZa.Parameter parameter = null) {
            this.m_parameter = null;
            if ((null != parameter)) {
                this.Initialize(parameter);
            }
        }
        
        public RalnoZa.Parameter Parameter {
            get {
                return this.m_parameter;
            }
            set {
                this.Initialize(value);
            }
        }
        
        public event System.EventHandler Modified;
        
        private void Initialize(RalnoZa.Parameter parameter) {
            if ((null != this.m_parameter)) {
                this.m_parameter.Modified -= new System.EventHandler(this.HeaderObject_Modified);
            }
            this.m_parameter = parameter;
            // Both children are built before the handler is attached, so the change event of the
            // new node is not forwarded while they are being created.
            this.lens_position_trigger = new ispglobalelements.trigger_pt_typeClass(this.m_parameter.Find("lens_position_trigger"));
            this.lens_position_data = new mod_lsc34_lens_position_dataTypeClass.lens_position_dataClass(this.m_parameter.Find("lens_position_data"));
            this.m_parameter.Modified += new System.EventHandler(this.HeaderObject_Modified);
        }
        
        private void HeaderObject_Modified(object sender, System.EventArgs e) {
            if ((null != this.Modified)) {
                this.Modified(this, new System.EventArgs());
            }
        }
        
        // class definition of lens_position_data
        public class lens_position_dataClass {
            
            /// <summary>
            /// The node whose child array mod_lsc34_drc_gain_data this class mirrors with the
            /// private list below.
            /// </summary>
            protected RalnoZa.Parameter m_parameter;
            
            // declare array definition
            private System.Collections.Generic.List<mod_lsc34_drc_gain_dataTypeClass> mod_lsc34_drc_gain_dataList;
            
            /// <summary>
            /// With a null argument the list is never created, so the Count getter and the array
            /// property need a node assigned before use.
            /// </summary>
            public lens_position_dataClass(RalnoZa.Parameter parameter = null) {
                this.m_parameter = null;
                if ((null != parameter)) {
                    this.Initialize(parameter);
                }
            }
            
            public RalnoZa.Parameter Parameter {
                get {
                    return this.m_parameter;
                }
                set {
                    this.Initialize(value);
                }
            }
            
            public event System.EventHandler Modified;
            
            private void Initialize(RalnoZa.Parameter parameter) {
                if ((null != this.m_parameter)) {
                    this.m_parameter.Modified -= new System.EventHandler(this.HeaderObject_Modified);
                }
                // The node is stored before the list is rebuilt, because the Count setter called
                // next reads the array from m_parameter.
                this.m_parameter = parameter;
                // init array definition
                this.mod_lsc34_drc_gain_dataList = new System.Collections.Generic.List<mod_lsc34_drc_gain_dataTypeClass>();
                // A missing array counts as zero; setting the count indexes the node by name, so it
                // is only done when the node exists.
                if (null != this.m_parameter.Find("mod_lsc34_drc_gain_data"))
                    this.mod_lsc34_drc_gain_dataCount = (uint)(this.m_parameter.Find("mod_lsc34_drc_gain_data").Count);
                // Attached after the list is filled, so any Modified the node raises while its
                // Count is written during setup is not forwarded.
                this.m_parameter.Modified += new System.EventHandler(this.HeaderObject_Modified);
            }
            
            private void HeaderObject_Modified(object sender, System.EventArgs e) {
                if ((null != this.Modified)) {
                    this.Modified(this, new System.EventArgs());
                }
            }
            
            /// <summary>
            /// The getter reports the wrapper list's length, not the node's; the two stay equal
            /// only while the array is resized through this class. In Initialize the list starts
            /// empty, so a node holding 3 entries makes the setter add wrappers for entries 0, 1
            /// and 2.
            /// </summary>
            public uint mod_lsc34_drc_gain_dataCount {
                // param array Count accessor
                get {
                    return ((uint)(this.mod_lsc34_drc_gain_dataList.Count));
                }
                // param array Count mutator
                set {
                    RalnoZa.Parameter array_param = this.m_parameter["mod_lsc34_drc_gain_data"];
                    // In the default unchecked context a uint above int.MaxValue wraps to a
                    // negative int here; for example, 4294967295 becomes -1.
                    array_param.Count = ((int)(value));
                    // ensure list is the same size, array Count has changed
                    while ((this.mod_lsc34_drc_gain_dataList.Count > array_param.Count)) {
                        this.mod_lsc34_drc_gain_dataList.RemoveAt((this.mod_lsc34_drc_gain_dataList.Count - 1));
                    }
                    // The list's current length is the index of the next element to wrap: growing
                    // from 2 to 4 wraps array_param[2] and then array_param[3].
                    while ((this.mod_lsc34_drc_gain_dataList.Count < array_param.Count)) {
                        this.mod_lsc34_drc_gain_dataList.Add(new mod_lsc34_drc_gain_dataTypeClass(array_param[this.mod_lsc34_drc_gain_dataList.Count]));
                    }
                }
            }
            
            // declare array definition
            public mod_lsc34_drc_gain_dataTypeClass[] mod_lsc34_drc_gain_data {
                get {
                    // Builds a new array on each call; replacing its slots does not touch the
                    // list, but its elements are the same wrapper objects the list holds.
                    return this.mod_lsc34_drc_gain_dataList.ToArray();
                }
            }
            
            /// <summary>
            /// Inserts into the node first and then wraps whatever element the node holds at that
            /// index after the insert, putting the wrapper at the same index in the list.
            /// </summary>
            public void mod_lsc34_drc_gain_dataInsert(int index) {
                RalnoZa.Parameter array_param = this.m_parameter["mod_lsc34_drc_gain_data"];
                array_param.Insert(index);
                this.mod_lsc34_drc_gain_dataList.Insert(index, new mod_lsc34_drc_gain_dataTypeClass(array_param[index]));
            }
            
            /// <summary>
            /// The node is changed before the list; if the node call throws, the list is left as it
            /// was.
            /// </summary>
            public void mod_lsc34_drc_gain_dataRemoveAt(int index) {
                RalnoZa.Parameter array_param = this.m_parameter["mod_lsc34_drc_gain_data"];
                array_param.RemoveAt(index);
                this.mod_lsc34_drc_gain_dataList.RemoveAt(index);
            }
        }
    }
    
    /// <summary>
    /// Root of the core data. It mirrors the array of per-lens-position entries with wrappers kept
    /// in step with the node, using the same Count, Insert and RemoveAt scheme as
    /// lens_position_dataClass.
    /// </summary>
    public class chromatix_lsc34_coreTypeClass {
        
        protected RalnoZa.Parameter m_parameter;
        
        // declare array definition
        private System.Collections.Generic.List<mod_lsc34_lens_position_dataTypeClass> mod_lsc34_lens_position_dataList;
        
        public chromatix_lsc34_coreTypeClass(RalnoZa.Parameter parameter = null) {
            this.m_parameter = null;
            if ((null != parameter)) {
                this.Initialize(parameter);
            }
        }
        
        public RalnoZa.Parameter Parameter {
            get {
                return this.m_parameter;
            }
            set {
                this.Initialize(value);
            }
        }
        
        public event System.EventHandler Modified;
        
        /// <summary>
        /// Runs from the constructor and from the Parameter setter; each run discards the previous
        /// list and builds a fresh one, including every nested wrapper below it.
        /// </summary>
        private void Initialize(RalnoZa.Parameter parameter) {
            if ((null != this.m_parameter)) {
                this.m_parameter.Modified -= new System.EventHandler(this.HeaderObject_Modified);
            }
            this.m_parameter = parameter;
            // init array definition
            this.mod_lsc34_lens_position_dataList = new System.Collections.Generic.List<mod_lsc34_lens_position_dataTypeClass>();
            // As with the nested class, an absent array yields zero, and the setter, which looks
            // the array up by name, is skipped.
            if (null != this.m_parameter.Find("mod_lsc34_lens_position_data"))
                this.mod_lsc34_lens_position_dataCount = (uint)(this.m_parameter.Find("mod_lsc34_lens_position_data").Count);
            // Attached only once every lens position and its drc gain entries have been wrapped.
            this.m_parameter.Modified += new System.EventHandler(this.HeaderObject_Modified);
        }
        
        private void HeaderObject_Modified(object sender, System.EventArgs e) {
            if ((null != this.Modified)) {
                this.Modified(this, new System.EventArgs());
            }
        }
        
        /// <summary>
        /// Entries past the new size lose their wrappers. Each new entry gets a
        /// mod_lsc34_lens_position_dataTypeClass, whose own Initialize wraps its trigger and its
        /// drc gain array.
        /// </summary>
        public uint mod_lsc34_lens_position_dataCount {
            // param array Count accessor
            get {
                return ((uint)(this.mod_lsc34_lens_position_dataList.Count));
            }
            // param array Count mutator
            set {
                RalnoZa.Parameter array_param = this.m_parameter["mod_lsc34_lens_position_data"];
                // The same unchecked uint to int cast as in the drc gain setter applies here.
                array_param.Count = ((int)(value));
                // ensure list is the same size, array Count has changed
                while ((this.mod_lsc34_lens_position_dataList.Count > array_param.Count)) {
                    this.mod_lsc34_lens_position_dataList.RemoveAt((this.mod_lsc34_lens_position_dataList.Count - 1));
                }
                while ((this.mod_lsc34_lens_position_dataList.Count < array_param.Count)) {
                    // Because each new wrapper initializes itself at construction, growing this
                    // array also wraps every drc gain entry of the added positions.
                    this.mod_lsc34_lens_position_dataList.Add(new mod_lsc34_lens_position_dataTypeClass(array_param[this.mod_lsc34_lens_position_dataList.Count]));
                }
            }
        }
        
        // declare array definition
        public mod_lsc34_lens_position_dataTypeClass[] mod_lsc34_lens_position_data {
            get {
                // The copy holds the same wrapper objects, so changing values through an element
                // of the returned array writes into the node.
                return this.mod_lsc34_lens_position_dataList.ToArray();
            }
        }
        
        /// <summary>
        /// The new wrapper is built from the element the node holds at index after the insert, so
        /// it reads whatever contents that element starts with.
        /// </summary>
        public void mod_lsc34_lens_position_dataInsert(int index) {
            RalnoZa.Parameter array_param = this.m_parameter["mod_lsc34_lens_position_data"];
            array_param.Insert(index);
            this.mod_lsc34_lens_position_dataList.Insert(index, new mod_lsc34_lens_position_dataTypeClass(array_param[index]));
        }
        
        /// <summary>
        /// Drops the node entry before the wrapper; a failure in the node call leaves both the node
        /// array and the list at their old length.
        /// </summary>
        public void mod_lsc34_lens_position_dataRemoveAt(int index) {
            RalnoZa.Parameter array_param = this.m_parameter["mod_lsc34_lens_position_data"];
            array_param.RemoveAt(index);
            this.mod_lsc34_lens_position_dataList.RemoveAt(index);
        }
    }
    
    /// <summary>
    /// Wraps a whole LSC34 node: six nested section classes, plus the core and golden data
    /// wrappers. All eight are recreated on each node assignment, so fields read before a swap
    /// refer to the previous node's wrappers.
    /// </summary>
    public class chromatix_lsc34TypeClass {
        
        // class definition of enable_section
        public chromatix_lsc34TypeClass.enable_sectionClass enable_section;
        
        // class definition of module_version
        public chromatix_lsc34TypeClass.module_versionClass module_version;
        
        // class definition of parameter_version
        public chromatix_lsc34TypeClass.parameter_versionClass parameter_version;
        
        // class definition of control_variables
        public chromatix_lsc34TypeClass.control_variablesClass control_variables;
        
        // class definition of control_method
        public chromatix_lsc34TypeClass.control_methodClass control_method;
        
        // class definition of private_information
        public chromatix_lsc34TypeClass.private_informationClass private_information;
        
        /// <summary>
        /// Holds the per-lens-position array; built from the child node named chromatix_lsc34_core.
        /// </summary>
        public chromatix_lsc34_coreTypeClass chromatix_lsc34_core;
        
        public chromatix_lsc34_goldenTypeClass chromatix_lsc34_golden;
        
        /// <summary>
        /// Stays null when the constructor gets null; the header classes rely on this and assign
        /// the node afterwards.
        /// </summary>
        protected RalnoZa.Parameter m_parameter;
        
        /// <summary>
        /// Passing null here is how the pipeline header classes defer setup until they have looked
        /// up their own node.
        /// </summary>
        public chromatix_lsc34TypeClass(RalnoZa.Parameter parameter = null) {
            this.m_parameter = null;
            if ((null != parameter)) {
                this.Initialize(parameter);
            }
        }
        
        public RalnoZa.Parameter Parameter {
            get {
                return this.m_parameter;
            }
            set {
                this.Initialize(value);
            }
        }
        
        public event System.EventHandler Modified;
        
        private void Initialize(RalnoZa.Parameter parameter) {
            if ((null != this.m_parameter)) {
                this.m_parameter.Modified -= new System.EventHandler(this.HeaderObject_Modified);
            }
            this.m_parameter = parameter;
            // Each section is found by name and wrapped in a fixed order. This class forwards only
            // its own node's Modified event, not the events of these section wrappers.
            this.enable_section = new chromatix_lsc34TypeClass.enable_sectionClass(this.m_parameter.Find("enable_section"));
            this.module_version = new chromatix_lsc34TypeClass.module_versionClass(this.m_parameter.Find("module_version"));
            this.parameter_version = new chromatix_lsc34TypeClass.parameter_versionClass(this.m_parameter.Find("parameter_version"));
            this.control_variables = new chromatix_lsc34TypeClass.control_variablesClass(this.m_parameter.Find("control_variables"));
            this.control_method = new chromatix_lsc34TypeClass.control_methodClass(this.m_parameter.Find("control_method"));
            this.private_information = new chromatix_lsc34TypeClass.private_informationClass(this.m_parameter.Find("private_information"));
            this.chromatix_lsc34_core = new chromatix_lsc34_coreTypeClass(this.m_parameter.Find("chromatix_lsc34_core"));
            this.chromatix_lsc34_golden = new chromatix_lsc34_goldenTypeClass(this.m_parameter.Find("chromatix_lsc34_golden"));
            // Attached after all eight child wrappers exist, so the forwarded event never fires
            // while some fields still point at wrappers of the old node.
            this.m_parameter.Modified += new System.EventHandler(this.HeaderObject_Modified);
        }
        
        private void HeaderObject_Modified(object sender, System.EventArgs e) {
            if ((null != this.Modified)) {
                this.Modified(this, new System.EventArgs());
            }
        }
        
        // class definition of enable_section
        public class enable_sectionClass {
            
            /// <summary>
            /// Node of the enable section; its one value is read by name on each access.
            /// </summary>
            protected RalnoZa.Parameter m_parameter;
            
            public enable_sectionClass(RalnoZa.Parameter parameter = null) {
                this.m_parameter = null;
                if ((null != parameter)) {
                    this.Initialize(parameter);
                }
            }
            
            public RalnoZa.Parameter Parameter {
                get {
                    return this.m_parameter;
                }
                set {
                    this.Initialize(value);
                }
            }
            
            public event System.EventHandler Modified;
            
            private void Initialize(RalnoZa.Parameter parameter) {
                if ((null != this.m_parameter)) {
                    this.m_parameter.Modified -= new System.EventHandler(this.HeaderObject_Modified);
                }
                this.m_parameter = parameter;
                this.m_parameter.Modified += new System.EventHandler(this.HeaderObject_Modified);
            }
            
            private void HeaderObject_Modified(object sender, System.EventArgs e) {
                if ((null != this.Modified)) {
                    this.Modified(this, new System.EventArgs());
                }
            }
            
            public RalnoZa.Parameter rolloff_enableParameter {
                get {
                    return this.m_parameter["rolloff_enable"];
                }
            }
            
            /// <summary>
            /// Stored as a signed int, unlike the unsigned values of the core data; the getter
            /// casts the node value to int on every read.
            /// </summary>
            public int rolloff_enable {
                get {
                    return ((int)(this.rolloff_enableParameter.Value));
                }
                set {
                    this.rolloff_enableParameter.Value = value;
                }
            }
        }
        
        // class definition of module_version
        public class module_versionClass {
            
            protected RalnoZa.Parameter m_parameter;
            
            public module_versionClass(RalnoZa.Parameter parameter = null) {
                this.m_parameter = null;
                if ((null != parameter)) {
                    this.Initialize(parameter);
                }
            }
            
            public RalnoZa.Parameter Parameter {
                get {
                    return this.m_parameter;
                }
                set {
                    this.Initialize(value);
                }
            }
            
            public event System.EventHandler Modified;
            
            /// <summary>
            /// Like every section wrapper, this only swaps the node and the subscription; the three
            /// revision numbers below are read live from the node.
            /// </summary>
            private void Initialize(RalnoZa.Parameter parameter) {
                if ((null != this.m_parameter)) {
                    this.m_parameter.Modified -= new System.EventHandler(this.HeaderObject_Modified);
                }
                this.m_parameter = parameter;
                this.m_parameter.Modified += new System.EventHandler(this.HeaderObject_Modified);
            }
            
            private void HeaderObject_Modified(object sender, System.EventArgs e) {
                if ((null != this.Modified)) {
                    this.Modified(this, new System.EventArgs());
                }
            }
            
            public RalnoZa.Parameter major_revisionParameter {
                get {
                    return this.m_parameter["major_revision"];
                }
            }
            
            /// <summary>
            /// The three revision numbers are separate values in the node; the header constants
            /// MAJOR, MINOR and PATCH are not compared against them in these classes.
            /// </summary>
            public int major_revision {
                get {
                    return ((int)(this.major_revisionParameter.Value));
                }
                set {
                    this.major_revisionParameter.Value = value;
                }
            }
            
            public RalnoZa.Parameter minor_revisionParameter {
                get {
                    return this.m_parameter["minor_revision"];
                }
            }
            
            public int minor_revision {
                get {
                    return ((int)(this.minor_revisionParameter.Value));
                }
                set {
                    this.minor_revisionParameter.Value = value;
                }
            }
            
            public RalnoZa.Parameter incr_revisionParameter {
                get {
                    return this.m_parameter["incr_revision"];
                }
            }
            
            public int incr_revision {
                get {
                    return ((int)(this.incr_revisionParameter.Value));
                }
                set {
                    this.incr_revisionParameter.Value = value;
                }
            }
        }
        
        // class definition of parameter_version
        public class parameter_versionClass {
            
            protected RalnoZa.Parameter m_parameter;
            
            public parameter_versionClass(RalnoZa.Parameter parameter = null) {
                this.m_parameter = null;
                if ((null != parameter)) {
                    this.Initialize(parameter);
                }
            }
            
            public RalnoZa.Parameter Parameter {
                get {
                    return this.m_parameter;
                }
                set {
                    this.Initialize(value);
                }
            }
            
            public event System.EventHandler Modified;
            
            private void Initialize(RalnoZa.Parameter parameter) {
                if ((null != this.m_parameter)) {
                    this.m_parameter.Modified -= new System.EventHandler(this.HeaderObject_Modified);
                }
                this.m_parameter = parameter;
                this.m_parameter.Modified += new System.EventHandler(this.HeaderObject_Modified);
            }
            
            private void HeaderObject_Modified(object sender, System.EventArgs e) {
                if ((null != this.Modified)) {
                    this.Modified(this, new System.EventArgs());
                }
            }
            
            public RalnoZa.Parameter revisionParameter {
                get {
                    return this.m_parameter["revision"];
                }
            }
            
            /// <summary>
            /// The only text value among these sections; the getter casts the node value to string
            /// and the setter stores the given string.
            /// </summary>
            public string revision {
                get {
                    return ((string)(this.revisionParameter.Value));
                }
                set {
                    this.revisionParameter.Value = value;
                }
            }
        }
        
        // class definition of control_variables
        public class control_variablesClass {
            
            protected RalnoZa.Parameter m_parameter;
            
            public control_variablesClass(RalnoZa.Parameter parameter = null) {
                this.m_parameter = null;
                if ((null != parameter)) {
                    this.Initialize(parameter);
                }
            }
            
            public RalnoZa.Parameter Parameter {
                get {
                    return this.m_parameter;
                }
                set {
                    this.Initialize(value);
                }
            }
            
            public event System.EventHandler Modified;
            
            private void Initialize(RalnoZa.Parameter parameter) {
                if ((null != this.m_parameter)) {
                    this.m_parameter.Modified -= new System.EventHandler(this.HeaderObject_Modified);
                }
                this.m_parameter = parameter;
                // The enum array helper is rebuilt with the node and has a private setter, so it
                // can only change through Initialize.
                this.control_var_type = new RalnoZa.ParameterSimpleTypeArrayHelper<System.Enum>(this.m_parameter.Find("control_var_type"));
                this.m_parameter.Modified += new System.EventHandler(this.HeaderObject_Modified);
            }
            
            private void HeaderObject_Modified(object sender, System.EventArgs e) {
                if ((null != this.Modified)) {
                    this.Modified(this, new System.EventArgs());
                }
            }
            
            public RalnoZa.ParameterSimpleTypeArrayHelper<System.Enum> control_var_type {
                get;
                private set;
            }
        }
        
        // class definition of control_method
        public class control_methodClass {
            
            protected RalnoZa.Parameter m_parameter;
            
            public control_methodClass(RalnoZa.Parameter parameter = null) {
                this.m_parameter = null;
                if ((null != parameter)) {
                    this.Initialize(parameter);
                }
            }
            
            public RalnoZa.Parameter Parameter {
                get {
                    return this.m_parameter;
                }
                set {
                    this.Initialize(value);
                }
            }
            
            public event System.EventHandler Modified;
            
            private void Initialize(RalnoZa.Parameter parameter) {
                if ((null != this.m_parameter)) {
                    this.m_parameter.Modified -= new System.EventHandler(this.HeaderObject_Modified);
                }
                this.m_parameter = parameter;
                this.m_parameter.Modified += new System.EventHandler(this.HeaderObject_Modified);
            }
            
            private void HeaderObject_Modified(object sender, System.EventArgs e) {
                if ((null != this.Modified)) {
                    this.Modified(this, new System.EventArgs());
                }
            }
            
            public RalnoZa.Parameter aec_exp_controlParameter {
                get {
                    return this.m_parameter["aec_exp_control"];
                }
            }
            
            /// <summary>
            /// The getter casts the node value to the tuning_control_aec_typeEnum of
            /// ispglobalelements; the setter stores the enum value as given.
            /// </summary>
            public ispglobalelements.tuning_control_aec_typeEnum aec_exp_control {
                get {
                    return ((ispglobalelements.tuning_control_aec_typeEnum)(this.aec_exp_controlParameter.Value));
                }
                set {
                    this.aec_exp_controlParameter.Value = value;
                }
            }
            
            public RalnoZa.Parameter aec_hdr_controlParameter {
                get {
                    return this.m_parameter["aec_hdr_control"];
                }
            }
            
            /// <summary>
            /// Same pattern with the HDR control enum; both control values are read live by name,
            /// so they follow any node swap at once.
            /// </summary>
            public ispglobalelements.tuning_control_aec_hdr_typeEnum aec_hdr_control {
                get {
                    return ((ispglobalelements.tuning_control_aec_hdr_typeEnum)(this.aec_hdr_controlParameter.Value));
                }
                set {
                    this.aec_hdr_controlParameter.Value = value;
                }
            }
        }
        
        // class definition of private_information
        public class private_informationClass {
            
            // class definition of led_sensitivity_trigger
            public ispglobalelements.trigger_pt_typeClass led_sensitivity_trigger;
            
            protected RalnoZa.Parameter m_parameter;
            
            public private_informationClass(RalnoZa.Parameter parameter = null) {
                this.m_parameter = null;
                if ((null != parameter)) {
                    this.Initialize(parameter);
                }
            }
            
            public RalnoZa.Parameter Parameter {
                get {
                    return this.m_parameter;
                }
                set {
                    this.Initialize(value);
                }
            }
            
            public event System.EventHandler Modified;
            
            private void Initialize(RalnoZa.Parameter parameter) {
                if ((null != this.m_parameter)) {
                    this.m_parameter.Modified -= new System.EventHandler(this.HeaderObject_Modified);
                }
                this.m_parameter = parameter;
                // The trigger wrapper comes from ispglobalelements and is built from the child
                // node of that name before the subscription.
                this.led_sensitivity_trigger = new ispglobalelements.trigger_pt_typeClass(this.m_parameter.Find("led_sensitivity_trigger"));
                this.m_parameter.Modified += new System.EventHandler(this.HeaderObject_Modified);
            }
            
            private void HeaderObject_Modified(object sender, System.EventArgs e) {
                if ((null != this.Modified)) {
                    this.Modified(this, new System.EventArgs());
                }
            }
        }
    }
    
    // header structure for tuning mode LSC34_BPS
    public class lsc34_bpsClass : chromatix_lsc34TypeClass {
        
        /// <summary>
        /// Version of this header as compile-time constants; the constructor does not compare them
        /// with the node's module_version values.
        /// </summary>
        public const System.UInt16 MAJOR = 3;
        
        public const System.UInt16 MINOR = 4;
        
        public const System.UInt16 PATCH = 1;
        
        // tuning mode header exists
        private bool m_valid;
        
        /// <summary>
        /// base(null) leaves the base detached; the Parameter setter then runs Initialize with the
        /// node stored under lsc34_bps. Any exception, from the lookup or from building the section
        /// wrappers, sets m_valid to false instead of escaping. If the lookup succeeded but a
        /// wrapper failed, Parameter already returns the new node even though Valid is false.
        /// </summary>
        public lsc34_bpsClass(RalnoZa.ParameterSet pipeline) : 
                base(null) {
            // Assumed true until the assignment below throws.
            this.m_valid = true;
            try {
                this.Parameter = pipeline["lsc34_bps"];
            }
            catch (System.Exception) {
                this.m_valid = false;
            }
        }
        
        // check to see if tuning mode header exists
        public bool Valid {
            // Reports only whether construction threw; it is not recomputed if Parameter is
            // reassigned later.
            get {
                return this.m_valid;
            }
        }
    }
    
    // header structure for tuning mode LSC34_IFE
    public class lsc34_ifeClass : chromatix_lsc34TypeClass {
        
        public const System.UInt16 MAJOR = 3;
        
        public const System.UInt16 MINOR = 4;
        
        public const System.UInt16 PATCH = 1;
        
        // tuning mode header exists
        private bool m_valid;
        
        /// <summary>
        /// Works like the BPS header except that the node is taken from the pipeline under the key
        /// lsc34_ife.
        /// </summary>
        public lsc34_ifeClass(RalnoZa.ParameterSet pipeline) : 
                base(null) {
            this.m_valid = true;
            try {
                this.Parameter = pipeline["lsc34_ife"];
            }
            catch (System.Exception) {
                this.m_valid = false;
            }
        }
        
        // check to see if tuning mode header exists
        public bool Valid {
            // As with the BPS header, false means construction threw, not necessarily that the key
            // is absent.
            get {
                return this.m_valid;
            }
        }
    }
}
