/*
 * Binds the version 3.4.0 configuration tree of RalnoZa.Parameter nodes to typed wrappers, and
 * adds two entry classes that look up their root in a ParameterSet by a fixed key.
 * chromatix_linearization34TypeClass binds six header sections and a core wrapper. The core
 * wrapper keeps a list of element wrappers aligned index-for-index with a variable-length child
 * node. Every wrapper uses the same pattern: it stores its node, rebuilds its children in
 * Initialize and re-raises the node's Modified event with itself as sender. Leaf values are not
 * cached; each read or write goes to the named child node through the indexer.
 */
namespace linearization_3_4_0 {
    using System;
    using System.Collections.Generic;
    using RalnoZa;
    
    /// <summary>
    /// Keeps a variable-length sequence of element wrappers in step with the children of the node
    /// named mod_linearization34_drc_gain_data.
    /// </summary>
    public class chromatix_linearization34_coreTypeClass {
        protected RalnoZa.Parameter m_parameter;
        /// <summary>
        /// Entry i wraps child i of the node; the count setter, Insert and RemoveAt all change the
        /// node and this list together so the indices stay aligned.
        /// </summary>
        private System.Collections.Generic.List<mod_linearization34_drc_gain_dataTypeClass> mod_linearization34_drc_gain_dataList;
        /// <summary>
        /// A null node skips Initialize and leaves the list null, so the count, array, insert and
        /// remove members all need a bound node first.
        /// </summary>
        public chromatix_linearization34_coreTypeClass(RalnoZa.Parameter parameter = null) {
            this.m_parameter = null;
            if ((parameter != null)) {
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
        public event EventHandler Modified;
        private void Initialize(RalnoZa.Parameter parameter) {
            if ((this.m_parameter != null)) {
                this.m_parameter.Modified -= new System.EventHandler(this.HeaderObject_Modified);
            }
            this.m_parameter = parameter;
            // A new list is created on each rebind, and it is filled from index 0 because the
            // count setter compares against this empty list.
            this.mod_linearization34_drc_gain_dataList = new System.Collections.Generic.List<mod_linearization34_drc_gain_dataTypeClass>();
            // An absent child node yields a count of 0; the setter indexes the node by name, so it
            // is only used when this check finds the node.
            if (this.m_parameter.Find("mod_linearization34_drc_gain_data") != null)
                this.mod_linearization34_drc_gain_dataCount = (uint)this.m_parameter.Find("mod_linearization34_drc_gain_data").Count;
            // Subscribed only after the list is rebuilt, so the relayed event never sees a
            // half-filled list.
            this.m_parameter.Modified += new System.EventHandler(this.HeaderObject_Modified);
        }
        private void HeaderObject_Modified(object sender, EventArgs e) {
            if ((this.Modified != null)) {
                this.Modified.Invoke(this, new EventArgs());
            }
        }
        /// <summary>
        /// The getter reports the list length, not the node's count, so the two could differ only
        /// after a change to the node that bypasses these members.
        /// </summary>
        public uint mod_linearization34_drc_gain_dataCount {
            get {
                return ((uint)(this.mod_linearization34_drc_gain_dataList.Count));
            }
            // Example: going from 3 entries to 1 sets the node count to 1, then removes list
            // entries 2 and 1 from the end. Going from 3 to 5 appends wrappers for parameter[3]
            // and parameter[4].
            set {
                RalnoZa.Parameter parameter = this.m_parameter["mod_linearization34_drc_gain_data"];
                // The default unchecked cast turns values above int.MaxValue into negative
                // numbers. Both loops compare against parameter.Count read back from the node, not
                // against value, so the list matches whatever count the node ends up holding.
                parameter.Count = ((int)(value));
                // Trims from the end so the remaining wrappers keep their indices.
                for (
                ; (this.mod_linearization34_drc_gain_dataList.Count > parameter.Count); 
                ) {
                    this.mod_linearization34_drc_gain_dataList.RemoveAt((this.mod_linearization34_drc_gain_dataList.Count - 1));
                }
                // Each new wrapper binds the child whose index equals the current list length,
                // which is the next free slot.
                for (
                ; (this.mod_linearization34_drc_gain_dataList.Count < parameter.Count); 
                ) {
                    this.mod_linearization34_drc_gain_dataList.Add(new mod_linearization34_drc_gain_dataTypeClass(parameter[this.mod_linearization34_drc_gain_dataList.Count]));
                }
            }
        }
        /// <summary>
        /// ToArray returns a copy, so changing the array does not change the list, but the elements
        /// are the same wrapper objects.
        /// </summary>
        public mod_linearization34_drc_gain_dataTypeClass[] mod_linearization34_drc_gain_data {
            get {
                return this.mod_linearization34_drc_gain_dataList.ToArray();
            }
        }
        /// <summary>
        /// The node is changed first because the new wrapper must bind parameter[index], which
        /// exists only after the node's Insert.
        /// </summary>
        public void mod_linearization34_drc_gain_dataInsert(int index) {
            RalnoZa.Parameter parameter = this.m_parameter["mod_linearization34_drc_gain_data"];
            parameter.Insert(index);
            this.mod_linearization34_drc_gain_dataList.Insert(index, new mod_linearization34_drc_gain_dataTypeClass(parameter[index]));
        }
        /// <summary>
        /// The node is changed first; if it throws, the list is not touched and the two stay
        /// aligned.
        /// </summary>
        public void mod_linearization34_drc_gain_dataRemoveAt(int index) {
            this.m_parameter["mod_linearization34_drc_gain_data"].RemoveAt(index);
            this.mod_linearization34_drc_gain_dataList.RemoveAt(index);
        }
    }
    
    /// <summary>
    /// Root wrapper for the version 3.4 tree: six header sections and the core are bound by name in
    /// Initialize.
    /// </summary>
    public class chromatix_linearization34TypeClass {
        public chromatix_linearization34TypeClass.enable_sectionClass enable_section;
        public chromatix_linearization34TypeClass.module_versionClass module_version;
        public chromatix_linearization34TypeClass.parameter_versionClass parameter_version;
        public chromatix_linearization34TypeClass.control_variablesClass control_variables;
        public chromatix_linearization34TypeClass.control_methodClass control_method;
        public chromatix_linearization34TypeClass.private_informationClass private_information;
        public chromatix_linearization34_coreTypeClass chromatix_linearization34_core;
        protected RalnoZa.Parameter m_parameter;
        /// <summary>
        /// Passing null leaves every section field null; the derived entry classes below rely on
        /// this and bind later through the Parameter setter.
        /// </summary>
        public chromatix_linearization34TypeClass(RalnoZa.Parameter parameter = null) {
            this.m_parameter = null;
            if ((parameter != null)) {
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
        public event EventHandler Modified;
        /// <summary>
        /// Builds the seven sections in declaration order before subscribing. An exception from a
        /// lookup part-way through leaves the earlier fields bound to the new node and the later
        /// ones holding their old values.
        /// </summary>
        private void Initialize(RalnoZa.Parameter parameter) {
            if ((this.m_parameter != null)) {
                this.m_parameter.Modified -= new System.EventHandler(this.HeaderObject_Modified);
            }
            this.m_parameter = parameter;
            this.enable_section = new chromatix_linearization34TypeClass.enable_sectionClass(this.m_parameter.Find("enable_section"));
            this.module_version = new chromatix_linearization34TypeClass.module_versionClass(this.m_parameter.Find("module_version"));
            this.parameter_version = new chromatix_linearization34TypeClass.parameter_versionClass(this.m_parameter.Find("parameter_version"));
            this.control_variables = new chromatix_linearization34TypeClass.control_variablesClass(this.m_parameter.Find("control_variables"));
            this.control_method = new chromatix_linearization34TypeClass.control_methodClass(this.m_parameter.Find("control_method"));
            this.private_information = new chromatix_linearization34TypeClass.private_informationClass(this.m_parameter.Find("private_information"));
            // The core's list is filled during its own Initialize, so its element wrappers exist
            // as soon as this line returns.
            this.chromatix_linearization34_core = new chromatix_linearization34_coreTypeClass(this.m_parameter.Find("chromatix_linearization34_core"));
            this.m_parameter.Modified += new System.EventHandler(this.HeaderObject_Modified);
        }
        private void HeaderObject_Modified(object sender, EventArgs e) {
            if ((this.Modified != null)) {
                this.Modified.Invoke(this, new EventArgs());
            }
        }
        
        /// <summary>
        /// Has no cached children; its one value is read straight from the node on each access.
        /// </summary>
        public class enable_sectionClass {
            protected RalnoZa.Parameter m_parameter;
            public enable_sectionClass(RalnoZa.Parameter parameter = null) {
                this.m_parameter = null;
                if ((parameter != null)) {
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
            public event EventHandler Modified;
            private void Initialize(RalnoZa.Parameter parameter) {
                if ((this.m_parameter != null)) {
                    this.m_parameter.Modified -= new System.EventHandler(this.HeaderObject_Modified);
                }
                this.m_parameter = parameter;
                this.m_parameter.Modified += new System.EventHandler(this.HeaderObject_Modified);
            }
            private void HeaderObject_Modified(object sender, EventArgs e) {
                if ((this.Modified != null)) {
                    this.Modified.Invoke(this, new EventArgs());
                }
            }
            /// <summary>
            /// Looked up by name on every access, so a rebind takes effect at once with nothing to
            /// refresh.
            /// </summary>
            public RalnoZa.Parameter linearization_enableParameter {
                get {
                    return this.m_parameter["linearization_enable"];
                }
            }
            /// <summary>
            /// The getter casts the node's Value to int, and the setter stores the int back into
            /// the same child node.
            /// </summary>
            public int linearization_enable {
                get {
                    return ((int)(this.linearization_enableParameter.Value));
                }
                set {
                    this.linearization_enableParameter.Value = value;
                }
            }
        }
        
        /// <summary>
        /// Exposes three integer revision fields, each read and written through its named child
        /// node.
        /// </summary>
        public class module_versionClass {
            protected RalnoZa.Parameter m_parameter;
            public module_versionClass(RalnoZa.Parameter parameter = null) {
                this.m_parameter = null;
                if ((parameter != null)) {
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
            public event EventHandler Modified;
            private void Initialize(RalnoZa.Parameter parameter) {
                if ((this.m_parameter != null)) {
                    this.m_parameter.Modified -= new System.EventHandler(this.HeaderObject_Modified);
                }
                this.m_parameter = parameter;
                this.m_parameter.Modified += new System.EventHandler(this.HeaderObject_Modified);
            }
            private void HeaderObject_Modified(object sender, EventArgs e) {
                if ((this.Modified != null)) {
                    this.Modified.Invoke(this, new EventArgs());
                }
            }
            public RalnoZa.Parameter major_revisionParameter {
                get {
                    return this.m_parameter["major_revision"];
                }
            }
            /// <summary>
            /// Like the other revision properties, reads cast Value to int and writes go directly
            /// to the child node.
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
        
        /// <summary>
        /// The only value here is the revision string, cast from the node's Value on each read.
        /// </summary>
        public class parameter_versionClass {
            protected RalnoZa.Parameter m_parameter;
            public parameter_versionClass(RalnoZa.Parameter parameter = null) {
                this.m_parameter = null;
                if ((parameter != null)) {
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
            public event EventHandler Modified;
            private void Initialize(RalnoZa.Parameter parameter) {
                if ((this.m_parameter != null)) {
                    this.m_parameter.Modified -= new System.EventHandler(this.HeaderObject_Modified);
                }
                this.m_parameter = parameter;
                this.m_parameter.Modified += new System.EventHandler(this.HeaderObject_Modified);
            }
            private void HeaderObject_Modified(object sender, EventArgs e) {
                if ((this.Modified != null)) {
                    this.Modified.Invoke(this, new EventArgs());
                }
            }
            public RalnoZa.Parameter revisionParameter {
                get {
                    return this.m_parameter["revision"];
                }
            }
            public string revision {
                get {
                    return ((string)(this.revisionParameter.Value));
                }
                set {
                    this.revisionParameter.Value = value;
                }
            }
        }
        
        /// <summary>
        /// Exposes the control_var_type child as an array helper whose element type is System.Enum.
        /// </summary>
        public class control_variablesClass {
            protected RalnoZa.Parameter m_parameter;
            public control_variablesClass(RalnoZa.Parameter parameter = null) {
                this.m_parameter = null;
                if ((parameter != null)) {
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
            public event EventHandler Modified;
            private void Initialize(RalnoZa.Parameter parameter) {
                if ((this.m_parameter != null)) {
                    this.m_parameter.Modified -= new System.EventHandler(this.HeaderObject_Modified);
                }
                this.m_parameter = parameter;
                // Built on each Initialize, so a helper read before a rebind stays tied to the
                // previous node.
                this.control_var_type = new RalnoZa.ParameterSimpleTypeArrayHelper<System.Enum>(this.m_parameter.Find("control_var_type"));
                this.m_parameter.Modified += new System.EventHandler(this.HeaderObject_Modified);
            }
            private void HeaderObject_Modified(object sender, EventArgs e) {
                if ((this.Modified != null)) {
                    this.Modified.Invoke(this, new EventArgs());
                }
            }
            public RalnoZa.ParameterSimpleTypeArrayHelper<System.Enum> control_var_type {
                get;
                private set;
            }
        }
        
        /// <summary>
        /// Two enum-typed settings, each read by casting the child node's Value to its
        /// ispglobalelements enum type.
        /// </summary>
        public class control_methodClass {
            protected RalnoZa.Parameter m_parameter;
            public control_methodClass(RalnoZa.Parameter parameter = null) {
                this.m_parameter = null;
                if ((parameter != null)) {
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
            public event EventHandler Modified;
            private void Initialize(RalnoZa.Parameter parameter) {
                if ((this.m_parameter != null)) {
                    this.m_parameter.Modified -= new System.EventHandler(this.HeaderObject_Modified);
                }
                this.m_parameter = parameter;
                this.m_parameter.Modified += new System.EventHandler(this.HeaderObject_Modified);
            }
            private void HeaderObject_Modified(object sender, EventArgs e) {
                if ((this.Modified != null)) {
                    this.Modified.Invoke(this, new EventArgs());
                }
            }
            public RalnoZa.Parameter aec_exp_controlParameter {
                get {
                    return this.m_parameter["aec_exp_control"];
                }
            }
            /// <summary>
            /// The setter stores the enum value itself in Value, and the getter casts it back to
            /// the same enum type.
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
            public ispglobalelements.tuning_control_aec_hdr_typeEnum aec_hdr_control {
                get {
                    return ((ispglobalelements.tuning_control_aec_hdr_typeEnum)(this.aec_hdr_controlParameter.Value));
                }
                set {
                    this.aec_hdr_controlParameter.Value = value;
                }
            }
        }
        
        /// <summary>
        /// Binds only the led_sensitivity_trigger child; no leaf values are read here directly.
        /// </summary>
        public class private_informationClass {
            public ispglobalelements.trigger_pt_typeClass led_sensitivity_trigger;
            protected RalnoZa.Parameter m_parameter;
            public private_informationClass(RalnoZa.Parameter parameter = null) {
                this.m_parameter = null;
                if ((parameter != null)) {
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
            public event EventHandler Modified;
            private void Initialize(RalnoZa.Parameter parameter) {
                if ((this.m_parameter != null)) {
                    this.m_parameter.Modified -= new System.EventHandler(this.HeaderObject_Modified);
                }
                this.m_parameter = parameter;
                // Rebuilt on each Initialize, so a trigger wrapper read before a rebind stays
                // bound to the earlier node.
                this.led_sensitivity_trigger = new ispglobalelements.trigger_pt_typeClass(this.m_parameter.Find("led_sensitivity_trigger"));
                this.m_parameter.Modified += new System.EventHandler(this.HeaderObject_Modified);
            }
            private void HeaderObject_Modified(object sender, EventArgs e) {
                if ((this.Modified != null)) {
                    this.Modified.Invoke(this, new EventArgs());
                }
            }
        }
    }
    
    /// <summary>
    /// Entry point that binds the root class to the pipeline entry keyed linearization34_bps and
    /// reports through Valid whether that succeeded.
    /// </summary>
    public class linearization34_bpsClass : chromatix_linearization34TypeClass {
        /// <summary>
        /// Public const values are copied into calling code when it is compiled.
        /// </summary>
        public const ushort MAJOR = 3;
        public const ushort MINOR = 4;
        public const ushort PATCH = 0;
        private bool m_valid;
        /// <summary>
        /// base(null) leaves the object unbound, and the try block then binds it through the
        /// Parameter setter, so a failed lookup cannot escape the constructor.
        /// </summary>
        public linearization34_bpsClass(ParameterSet pipeline) : 
                base(null) {
            this.m_valid = true;
            try {
                // The ParameterSet lookup and the whole Initialize chain run inside this try
                // block.
                this.Parameter = pipeline["linearization34_bps"];
            }
            catch {
                // Catches any exception from the lookup or from Initialize. A failure part-way
                // through can leave some section fields already bound, so callers should check
                // Valid before use.
                this.m_valid = false;
            }
        }
        /// <summary>
        /// True only when the lookup and the whole Initialize chain finished without throwing.
        /// </summary>
        public bool Valid {
            get {
                return this.m_valid;
            }
        }
    }
    
    /// <summary>
    /// Same entry pattern as linearization34_bpsClass; only the ParameterSet key differs.
    /// </summary>
    public class linearization34_ifeClass : chromatix_linearization34TypeClass {
        public const ushort MAJOR = 3;
        public const ushort MINOR = 4;
        public const ushort PATCH = 0;
        private bool m_valid;
        public linearization34_ifeClass(ParameterSet pipeline) : 
                base(null) {
            this.m_valid = true;
            try {
                // An exception from this key lookup or from Initialize sets Valid to false instead
                // of propagating to the caller.
                this.Parameter = pipeline["linearization34_ife"];
            }
            catch {
                this.m_valid = false;
            }
        }
        public bool Valid {
            get {
                return this.m_valid;
            }
        }
    }
}
