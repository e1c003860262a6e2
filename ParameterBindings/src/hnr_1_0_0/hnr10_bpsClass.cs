/*
 * Wraps a tree of RalnoZa.Parameter nodes for the HNR10 block in typed classes, so callers read
 * and write tuning values through properties rather than name lookups. Binding a wrapper, by
 * constructor or Parameter setter, runs Initialize, which builds child wrappers from named
 * children and re-raises its parameter's Modified event as its own. Repeated blocks are lists of
 * wrappers parallel to the model's instances. Count, Insert and RemoveAt change the model first
 * and then the list at the same positions. Scalar values are never cached: each get or set
 * resolves the child by name. hnr10_bpsClass binds the whole tree from a pipeline entry.
 */
using ispglobalelements;

namespace hnr_1_0_0 {
    /// <summary>
    /// One instance of the innermost repeated level: a trigger point plus a drc_gain_data child
    /// that in turn lists mod_hnr10_hdr_aec_dataTypeClass wrappers. total_scale_ratio_dataClass
    /// creates one of these per model instance.
    /// </summary>
    public class mod_hnr10_drc_gain_dataTypeClass {
        /// <summary>
        /// Replaced with a new wrapper on every Initialize, so a reference copied out before a
        /// rebind keeps pointing at the old child.
        /// </summary>
        public ispglobalelements.trigger_pt_typeClass drc_gain_trigger;
        public drc_gain_dataClass drc_gain_data;
        /// <summary>
        /// Stays null when the constructor gets null, and the public fields above are then null too
        /// until Parameter is assigned.
        /// </summary>
        protected RalnoZa.Parameter m_parameter;

        /// <summary>
        /// Passing null skips Initialize: no children are built and no handler is attached, so the
        /// object stays unbound until Parameter is set. Wrappers here are built from Find results,
        /// so a missing child yields such an unbound wrapper.
        /// </summary>
        public mod_hnr10_drc_gain_dataTypeClass(RalnoZa.Parameter parameter = null) {
            this.m_parameter = null;
            if (parameter != null) {
                this.Initialize(parameter);
            }
        }

        /// <summary>
        /// Reading returns the bound node. Assigning rebinds this wrapper and rebuilds every child
        /// wrapper beneath it, because Initialize creates them anew.
        /// </summary>
        public RalnoZa.Parameter Parameter {
            get {
                return this.m_parameter;
            }
            // Initialize calls Find and subscribes on the new value, so it needs a non-null
            // parameter.
            set {
                this.Initialize(value);
            }
        }

        /// <summary>
        /// Raised with this wrapper as sender whenever the bound parameter raises Modified. Child
        /// wrappers' events are not forwarded here, since only the wrapper's own parameter is
        /// subscribed.
        /// </summary>
        public event System.EventHandler Modified;

        /// <summary>
        /// Order matters: unsubscribe from the old node, switch m_parameter, build children from
        /// the new node, then subscribe.
        /// </summary>
        private void Initialize(RalnoZa.Parameter parameter) {
            if ((this.m_parameter != null)) {
                // Without this, a rebound wrapper would still react to the old node's Modified and
                // raise its own event for a tree it no longer represents. On first bind
                // m_parameter is null and this is skipped.
                this.m_parameter.Modified -= this.HeaderObject_Modified;
            }
            this.m_parameter = parameter;
            this.drc_gain_trigger = new ispglobalelements.trigger_pt_typeClass(this.m_parameter.Find("drc_gain_trigger"));
            // If Find returns null, drc_gain_dataClass receives null and stays unbound, with its
            // list never created.
            this.drc_gain_data = new drc_gain_dataClass(this.m_parameter.Find("drc_gain_data"));
            // Each bind adds exactly one subscription, matched by the removal above, so rebinding,
            // even to the same node, does not stack handlers.
            this.m_parameter.Modified += new System.EventHandler(this.HeaderObject_Modified);
        }

        /// <summary>
        /// Forwards the node's notification with this wrapper as sender and a fresh EventArgs; the
        /// original sender and arguments are dropped. With no subscribers nothing happens.
        /// </summary>
        private void HeaderObject_Modified(object sender, System.EventArgs e) {
            if ((this.Modified != null)) {
                this.Modified(this, new System.EventArgs());
            }
        }

        /// <summary>
        /// Holds the repeated mod_hnr10_hdr_aec_data instances of one drc_gain_data node as a list
        /// of wrappers kept index-aligned with the model.
        /// </summary>
        public class drc_gain_dataClass {
            protected RalnoZa.Parameter m_parameter;
            /// <summary>
            /// Invariant: element i wraps instance i of the mod_hnr10_hdr_aec_data child. Only
            /// Initialize, the Count setter, Insert and RemoveAt change it; the Modified handler
            /// does not resync it.
            /// </summary>
            private System.Collections.Generic.List<mod_hnr10_hdr_aec_dataTypeClass> mod_hnr10_hdr_aec_dataList;

            public drc_gain_dataClass(RalnoZa.Parameter parameter = null) {
                this.m_parameter = null;
                if (parameter != null) {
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
                if ((this.m_parameter != null)) {
                    this.m_parameter.Modified -= this.HeaderObject_Modified;
                }
                this.m_parameter = parameter;
                // A new list on every bind, so wrappers from a previous binding are dropped rather
                // than reused.
                this.mod_hnr10_hdr_aec_dataList = new System.Collections.Generic.List<mod_hnr10_hdr_aec_dataTypeClass>();
                // When the child is missing the count is 0. The setter indexes
                // m_parameter["mod_hnr10_hdr_aec_data"], so it is only used when Find located it.
                // With 3 stored instances the list ends with 3 wrappers over instances 0, 1 and 2.
                if (this.m_parameter.Find("mod_hnr10_hdr_aec_data") != null)
                    this.mod_hnr10_hdr_aec_dataCount = (uint)this.m_parameter.Find("mod_hnr10_hdr_aec_data").Count;
                // The handler is attached after the count sync above, so this wrapper is not yet
                // listening to the new node while that sync runs.
                this.m_parameter.Modified += new System.EventHandler(this.HeaderObject_Modified);
            }

            private void HeaderObject_Modified(object sender, System.EventArgs e) {
                if ((this.Modified != null)) {
                    this.Modified(this, new System.EventArgs());
                }
            }

            /// <summary>
            /// Reports the wrapper list's length rather than a fresh read of the model, so a count
            /// changed directly on the model shows here only after the next rebind.
            /// </summary>
            public uint mod_hnr10_hdr_aec_dataCount {
                get {
                    return ((uint)(this.mod_hnr10_hdr_aec_dataList.Count));
                }
                set {
                    // Resolved on every call, so it always targets the currently bound node.
                    RalnoZa.Parameter instances = this.m_parameter["mod_hnr10_hdr_aec_data"];
                    // The model is resized first, and the loops below compare against
                    // instances.Count rather than value, so the list follows whatever count the
                    // model ends up holding.
                    instances.Count = ((int)(value));
                    // Shrinks from the end and surviving wrappers keep their positions. Example:
                    // list of 4, model now 2, so index 3 and then index 2 are removed.
                    while ((this.mod_hnr10_hdr_aec_dataList.Count > instances.Count)) {
                        this.mod_hnr10_hdr_aec_dataList.RemoveAt((this.mod_hnr10_hdr_aec_dataList.Count - 1));
                    }
                    // Grows by wrapping the next model index, which equals the current list
                    // length. Example: list of 2, model now 5, so wrappers over instances[2], [3]
                    // and [4] are appended.
                    while ((this.mod_hnr10_hdr_aec_dataList.Count < instances.Count)) {
                        this.mod_hnr10_hdr_aec_dataList.Add(
                            new mod_hnr10_hdr_aec_dataTypeClass(instances[this.mod_hnr10_hdr_aec_dataList.Count]));
                    }
                }
            }

            /// <summary>
            /// Returns a new array on each call: reordering or replacing its elements does not
            /// change the list, though the wrapper objects themselves are shared.
            /// </summary>
            public mod_hnr10_hdr_aec_dataTypeClass[] mod_hnr10_hdr_aec_data {
                get {
                    return this.mod_hnr10_hdr_aec_dataList.ToArray();
                }
            }

            /// <summary>
            /// Inserts a new model instance at index and a wrapper over it at the same list
            /// position, so later entries shift together. Example: with [A, B], Insert(1) gives [A,
            /// new, B].
            /// </summary>
            public void mod_hnr10_hdr_aec_dataInsert(int index) {
                RalnoZa.Parameter instance = this.m_parameter["mod_hnr10_hdr_aec_data"];
                // Done before the wrapper is created, so that instance[index] refers to the
                // freshly inserted node.
                instance.Insert(index);
                this.mod_hnr10_hdr_aec_dataList.Insert(index,
                    new mod_hnr10_hdr_aec_dataTypeClass(instance[index]));
            }

            /// <summary>
            /// Removes the same position from the model and then from the list; if the model call
            /// throws, the list is left unchanged.
            /// </summary>
            public void mod_hnr10_hdr_aec_dataRemoveAt(int index) {
                this.m_parameter["mod_hnr10_hdr_aec_data"].RemoveAt(index);
                this.mod_hnr10_hdr_aec_dataList.RemoveAt(index);
            }
        }
    }

    /// <summary>
    /// One instance of the middle repeated level: a total_scale_ratio trigger plus a child listing
    /// drc gain blocks. chromatix_hnr10_coreTypeClass creates one of these per model instance.
    /// </summary>
    public class mod_hnr10_total_scale_ratio_dataTypeClass {
        public ispglobalelements.trigger_pt_typeClass total_scale_ratio_trigger;
        public total_scale_ratio_dataClass total_scale_ratio_data;
        protected RalnoZa.Parameter m_parameter;

        public mod_hnr10_total_scale_ratio_dataTypeClass(RalnoZa.Parameter parameter = null) {
            this.m_parameter = null;
            if (parameter != null) {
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
            if ((this.m_parameter != null)) {
                this.m_parameter.Modified -= this.HeaderObject_Modified;
            }
            this.m_parameter = parameter;
            this.total_scale_ratio_trigger =
                new ispglobalelements.trigger_pt_typeClass(this.m_parameter.Find("total_scale_ratio_trigger"));
            // A null Find result leaves total_scale_ratio_data unbound, with its list never
            // created.
            this.total_scale_ratio_data = new total_scale_ratio_dataClass(this.m_parameter.Find("total_scale_ratio_data"));
            this.m_parameter.Modified += new System.EventHandler(this.HeaderObject_Modified);
        }

        private void HeaderObject_Modified(object sender, System.EventArgs e) {
            if ((this.Modified != null)) {
                this.Modified(this, new System.EventArgs());
            }
        }

        /// <summary>
        /// Same list mechanics as drc_gain_dataClass, one level up. Element i wraps instance i of
        /// mod_hnr10_drc_gain_data, and each of those builds its own nested list on construction.
        /// </summary>
        public class total_scale_ratio_dataClass {
            protected RalnoZa.Parameter m_parameter;
            private System.Collections.Generic.List<mod_hnr10_drc_gain_dataTypeClass> mod_hnr10_drc_gain_dataList;

            public total_scale_ratio_dataClass(RalnoZa.Parameter parameter = null) {
                this.m_parameter = null;
                if (parameter != null) {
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
                if ((this.m_parameter != null)) {
                    this.m_parameter.Modified -= this.HeaderObject_Modified;
                }
                this.m_parameter = parameter;
                // Replaced on every bind. The count sync below then rebuilds the whole subtree
                // beneath, since each new mod_hnr10_drc_gain_dataTypeClass runs its own
                // Initialize.
                this.mod_hnr10_drc_gain_dataList = new System.Collections.Generic.List<mod_hnr10_drc_gain_dataTypeClass>();
                // A missing child gives a count of 0; the setter resolves the child through the
                // indexer, so it is skipped then.
                if (this.m_parameter.Find("mod_hnr10_drc_gain_data") != null)
                    this.mod_hnr10_drc_gain_dataCount = (uint)this.m_parameter.Find("mod_hnr10_drc_gain_data").Count;
                this.m_parameter.Modified += new System.EventHandler(this.HeaderObject_Modified);
            }

            private void HeaderObject_Modified(object sender, System.EventArgs e) {
                if ((this.Modified != null)) {
                    this.Modified(this, new System.EventArgs());
                }
            }

            /// <summary>
            /// Length of the wrapper list as last synced, not a live model read.
            /// </summary>
            public uint mod_hnr10_drc_gain_dataCount {
                get {
                    return ((uint)(this.mod_hnr10_drc_gain_dataList.Count));
                }
                set {
                    RalnoZa.Parameter instances = this.m_parameter["mod_hnr10_drc_gain_data"];
                    // The model is set first and the loops then follow instances.Count. Example:
                    // list of 3, value 3, so neither loop runs and the existing wrappers are kept.
                    instances.Count = ((int)(value));
                    while ((this.mod_hnr10_drc_gain_dataList.Count > instances.Count)) {
                        this.mod_hnr10_drc_gain_dataList.RemoveAt((this.mod_hnr10_drc_gain_dataList.Count - 1));
                    }
                    while ((this.mod_hnr10_drc_gain_dataList.Count < instances.Count)) {
                        // Each appended wrapper binds at once and builds its trigger and
                        // drc_gain_data children, including the innermost list.
                        this.mod_hnr10_drc_gain_dataList.Add(
                            new mod_hnr10_drc_gain_dataTypeClass(instances[this.mod_hnr10_drc_gain_dataList.Count]));
                    }
                }
            }

            /// <summary>
            /// A copy of the list on each call.
            /// </summary>
            public mod_hnr10_drc_gain_dataTypeClass[] mod_hnr10_drc_gain_data {
                get {
                    return this.mod_hnr10_drc_gain_dataList.ToArray();
                }
            }

            /// <summary>
            /// The model insert precedes wrapping, so instance[index] is the new node. The list
            /// then shifts later wrappers by one, which keeps positions aligned.
            /// </summary>
            public void mod_hnr10_drc_gain_dataInsert(int index) {
                RalnoZa.Parameter instance = this.m_parameter["mod_hnr10_drc_gain_data"];
                instance.Insert(index);
                this.mod_hnr10_drc_gain_dataList.Insert(index,
                    new mod_hnr10_drc_gain_dataTypeClass(instance[index]));
            }

            /// <summary>
            /// Model first, list second, at the same index.
            /// </summary>
            public void mod_hnr10_drc_gain_dataRemoveAt(int index) {
                this.m_parameter["mod_hnr10_drc_gain_data"].RemoveAt(index);
                this.mod_hnr10_drc_gain_dataList.RemoveAt(index);
            }
        }
    }

    /// <summary>
    /// Root of the repeated hierarchy: a list of total scale ratio blocks, each holding drc gain
    /// blocks, each holding mod_hnr10_hdr_aec_data blocks. Binding one instance therefore binds all
    /// three levels.
    /// </summary>
    public class chromatix_hnr10_coreTypeClass {
        protected RalnoZa.Parameter m_parameter;
        /// <summary>
        /// Index-aligned with the model's mod_hnr10_total_scale_ratio_data instances; rebuilt only
        /// on bind and through the members below.
        /// </summary>
        private System.Collections.Generic.List<mod_hnr10_total_scale_ratio_dataTypeClass>
            mod_hnr10_total_scale_ratio_dataList;

        public chromatix_hnr10_coreTypeClass(RalnoZa.Parameter parameter = null) {
            this.m_parameter = null;
            if (parameter != null) {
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
            if ((this.m_parameter != null)) {
                this.m_parameter.Modified -= this.HeaderObject_Modified;
            }
            this.m_parameter = parameter;
            this.mod_hnr10_total_scale_ratio_dataList = new System.Collections.Generic.List<mod_hnr10_total_scale_ratio_dataTypeClass>();
            // Setting the count to the model's own count makes the setter's model resize keep the
            // same size, while its grow loop fills the empty list with one wrapper per existing
            // instance.
            if (this.m_parameter.Find("mod_hnr10_total_scale_ratio_data") != null)
                this.mod_hnr10_total_scale_ratio_dataCount = (uint)this.m_parameter.Find("mod_hnr10_total_scale_ratio_data").Count;
            this.m_parameter.Modified += new System.EventHandler(this.HeaderObject_Modified);
        }

        private void HeaderObject_Modified(object sender, System.EventArgs e) {
            if ((this.Modified != null)) {
                this.Modified(this, new System.EventArgs());
            }
        }

        /// <summary>
        /// The list length, which matches the model only as of the last bind or the last change
        /// made through this class.
        /// </summary>
        public uint mod_hnr10_total_scale_ratio_dataCount {
            get {
                return ((uint)(this.mod_hnr10_total_scale_ratio_dataList.Count));
            }
            set {
                RalnoZa.Parameter instances = this.m_parameter["mod_hnr10_total_scale_ratio_data"];
                // Example: list of 1, value 0. The model is set to 0 instances and the single
                // wrapper is removed, leaving an empty list.
                instances.Count = ((int)(value));
                while ((this.mod_hnr10_total_scale_ratio_dataList.Count > instances.Count)) {
                    this.mod_hnr10_total_scale_ratio_dataList.RemoveAt((this.mod_hnr10_total_scale_ratio_dataList.Count - 1));
                }
                while ((this.mod_hnr10_total_scale_ratio_dataList.Count < instances.Count)) {
                    this.mod_hnr10_total_scale_ratio_dataList.Add(
                        new mod_hnr10_total_scale_ratio_dataTypeClass(
                            instances[this.mod_hnr10_total_scale_ratio_dataList.Count]));
                }
            }
        }

        public mod_hnr10_total_scale_ratio_dataTypeClass[] mod_hnr10_total_scale_ratio_data {
            get {
                return this.mod_hnr10_total_scale_ratio_dataList.ToArray();
            }
        }

        /// <summary>
        /// Example: with three instances, Insert(0) adds a model node at 0 and puts its wrapper
        /// first; former wrappers 0 to 2 become 1 to 3.
        /// </summary>
        public void mod_hnr10_total_scale_ratio_dataInsert(int index) {
            RalnoZa.Parameter instance = this.m_parameter["mod_hnr10_total_scale_ratio_data"];
            instance.Insert(index);
            this.mod_hnr10_total_scale_ratio_dataList.Insert(index,
                new mod_hnr10_total_scale_ratio_dataTypeClass(instance[index]));
        }

        /// <summary>
        /// Model first, so an index the model rejects leaves the list untouched.
        /// </summary>
        public void mod_hnr10_total_scale_ratio_dataRemoveAt(int index) {
            this.m_parameter["mod_hnr10_total_scale_ratio_data"].RemoveAt(index);
            this.mod_hnr10_total_scale_ratio_dataList.RemoveAt(index);
        }
    }

    /// <summary>
    /// Reserve section: per-stage enable flags read straight from the model, plus a
    /// radial_anchor_tab child holding a float array.
    /// </summary>
    public class chromatix_hnr10_reserveTypeClass {
        public radial_anchor_tabClass radial_anchor_tab;
        protected RalnoZa.Parameter m_parameter;

        public chromatix_hnr10_reserveTypeClass(RalnoZa.Parameter parameter = null) {
            this.m_parameter = null;
            if (parameter != null) {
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
            if ((this.m_parameter != null)) {
                this.m_parameter.Modified -= this.HeaderObject_Modified;
            }
            this.m_parameter = parameter;
            // A null Find result gives radial_anchor_tabClass null, leaving it unbound and its
            // radial_anchor helper unset.
            this.radial_anchor_tab = new radial_anchor_tabClass(this.m_parameter.Find("radial_anchor_tab"));
            this.m_parameter.Modified += new System.EventHandler(this.HeaderObject_Modified);
        }

        private void HeaderObject_Modified(object sender, System.EventArgs e) {
            if ((this.Modified != null)) {
                this.Modified(this, new System.EventArgs());
            }
        }

        /// <summary>
        /// Looked up by name on each access and never cached, so after a rebind this reflects the
        /// new node.
        /// </summary>
        public RalnoZa.Parameter lnr_enParameter {
            get {
                return this.m_parameter["lnr_en"];
            }
        }

        /// <summary>
        /// The getter casts the child's Value to int and the setter stores the boxed int back.
        /// Every flag below follows the same read-through pattern with its own child name.
        /// </summary>
        public int lnr_en {
            get {
                return ((int)(this.lnr_enParameter.Value));
            }
            set {
                this.lnr_enParameter.Value = value;
            }
        }

        public RalnoZa.Parameter rnr_enParameter {
            get {
                return this.m_parameter["rnr_en"];
            }
        }

        public int rnr_en {
            get {
                return ((int)(this.rnr_enParameter.Value));
            }
            set {
                this.rnr_enParameter.Value = value;
            }
        }

        public RalnoZa.Parameter cnr_enParameter {
            get {
                return this.m_parameter["cnr_en"];
            }
        }

        public int cnr_en {
            get {
                return ((int)(this.cnr_enParameter.Value));
            }
            set {
                this.cnr_enParameter.Value = value;
            }
        }

        public RalnoZa.Parameter snr_enParameter {
            get {
                return this.m_parameter["snr_en"];
            }
        }

        public int snr_en {
            get {
                return ((int)(this.snr_enParameter.Value));
            }
            set {
                this.snr_enParameter.Value = value;
            }
        }

        public RalnoZa.Parameter fd_snr_enParameter {
            get {
                return this.m_parameter["fd_snr_en"];
            }
        }

        public int fd_snr_en {
            get {
                return ((int)(this.fd_snr_enParameter.Value));
            }
            set {
                this.fd_snr_enParameter.Value = value;
            }
        }

        public RalnoZa.Parameter fnr_enParameter {
            get {
                return this.m_parameter["fnr_en"];
            }
        }

        public int fnr_en {
            get {
                return ((int)(this.fnr_enParameter.Value));
            }
            set {
                this.fnr_enParameter.Value = value;
            }
        }

        public RalnoZa.Parameter lpf3_enParameter {
            get {
                return this.m_parameter["lpf3_en"];
            }
        }

        public int lpf3_en {
            get {
                return ((int)(this.lpf3_enParameter.Value));
            }
            set {
                this.lpf3_enParameter.Value = value;
            }
        }

        public RalnoZa.Parameter blend_cnr_enParameter {
            get {
                return this.m_parameter["blend_cnr_en"];
            }
        }

        public int blend_cnr_en {
            get {
                return ((int)(this.blend_cnr_enParameter.Value));
            }
            set {
                this.blend_cnr_enParameter.Value = value;
            }
        }

        public RalnoZa.Parameter blend_snr_enParameter {
            get {
                return this.m_parameter["blend_snr_en"];
            }
        }

        public int blend_snr_en {
            get {
                return ((int)(this.blend_snr_enParameter.Value));
            }
            set {
                this.blend_snr_enParameter.Value = value;
            }
        }

        /// <summary>
        /// Binds the radial_anchor array through ParameterSimpleTypeArrayHelper&lt;float&gt;; it
        /// has no scalar members.
        /// </summary>
        public class radial_anchor_tabClass {
            protected RalnoZa.Parameter m_parameter;

            public radial_anchor_tabClass(RalnoZa.Parameter parameter = null) {
                this.m_parameter = null;
                if (parameter != null) {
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
                if ((this.m_parameter != null)) {
                    this.m_parameter.Modified -= this.HeaderObject_Modified;
                }
                this.m_parameter = parameter;
                // A new helper on each bind, over whatever Find returns for radial_anchor.
                this.radial_anchor = new RalnoZa.ParameterSimpleTypeArrayHelper<float>(
                    this.m_parameter.Find("radial_anchor"));
                this.m_parameter.Modified += new System.EventHandler(this.HeaderObject_Modified);
            }

            private void HeaderObject_Modified(object sender, System.EventArgs e) {
                if ((this.Modified != null)) {
                    this.Modified(this, new System.EventArgs());
                }
            }

            /// <summary>
            /// Private setter, so only Initialize replaces it; null until the first bind.
            /// </summary>
            public RalnoZa.ParameterSimpleTypeArrayHelper<float> radial_anchor {
                get;
                private set;
            }
        }
    }

    /// <summary>
    /// Top-level HNR10 section: eight child wrappers covering enables, versions, control inputs,
    /// dynamic triggers, reserve and core. Both hnr10_bpsClass and hnr10_ipeClass derive from it.
    /// </summary>
    public class chromatix_hnr10TypeClass {
        public enable_sectionClass enable_section;
        public module_versionClass module_version;
        public parameter_versionClass parameter_version;
        public control_variablesClass control_variables;
        public control_methodClass control_method;
        public dynamic_enable_triggersClass dynamic_enable_triggers;
        public chromatix_hnr10_reserveTypeClass chromatix_hnr10_reserve;
        public chromatix_hnr10_coreTypeClass chromatix_hnr10_core;
        protected RalnoZa.Parameter m_parameter;

        /// <summary>
        /// Derived classes pass null here and bind later through Parameter, so they can catch
        /// failures from both the lookup and Initialize.
        /// </summary>
        public chromatix_hnr10TypeClass(RalnoZa.Parameter parameter = null) {
            this.m_parameter = null;
            if (parameter != null) {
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
        /// Builds all eight children from named children of the new node. Each of these child
        /// wrapper types, if given a null Find result, stays unbound rather than failing here.
        /// </summary>
        private void Initialize(RalnoZa.Parameter parameter) {
            if ((this.m_parameter != null)) {
                this.m_parameter.Modified -= this.HeaderObject_Modified;
            }
            this.m_parameter = parameter;
            this.enable_section = new enable_sectionClass(this.m_parameter.Find("enable_section"));
            this.module_version = new module_versionClass(this.m_parameter.Find("module_version"));
            this.parameter_version = new parameter_versionClass(this.m_parameter.Find("parameter_version"));
            this.control_variables = new control_variablesClass(this.m_parameter.Find("control_variables"));
            this.control_method = new control_methodClass(this.m_parameter.Find("control_method"));
            this.dynamic_enable_triggers = new dynamic_enable_triggersClass(this.m_parameter.Find("dynamic_enable_triggers"));
            this.chromatix_hnr10_reserve = new chromatix_hnr10_reserveTypeClass(this.m_parameter.Find("chromatix_hnr10_reserve"));
            this.chromatix_hnr10_core = new chromatix_hnr10_coreTypeClass(this.m_parameter.Find("chromatix_hnr10_core"));
            // Subscribes to this node alone; events from child wrappers are not forwarded by this
            // class.
            this.m_parameter.Modified += new System.EventHandler(this.HeaderObject_Modified);
        }

        private void HeaderObject_Modified(object sender, System.EventArgs e) {
            if ((this.Modified != null)) {
                this.Modified(this, new System.EventArgs());
            }
        }

        /// <summary>
        /// Two top-level switches read through from the model; no child wrappers are built.
        /// </summary>
        public class enable_sectionClass {
            protected RalnoZa.Parameter m_parameter;

            public enable_sectionClass(RalnoZa.Parameter parameter = null) {
                this.m_parameter = null;
                if (parameter != null) {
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
                if ((this.m_parameter != null)) {
                    this.m_parameter.Modified -= this.HeaderObject_Modified;
                }
                this.m_parameter = parameter;
                this.m_parameter.Modified += new System.EventHandler(this.HeaderObject_Modified);
            }

            private void HeaderObject_Modified(object sender, System.EventArgs e) {
                if ((this.Modified != null)) {
                    this.Modified(this, new System.EventArgs());
                }
            }

            public RalnoZa.Parameter hnr_nr_enableParameter {
                get {
                    return this.m_parameter["hnr_nr_enable"];
                }
            }

            /// <summary>
            /// Cast to int on read and stored as a boxed int on write; resolved by name each time.
            /// </summary>
            public int hnr_nr_enable {
                get {
                    return ((int)(this.hnr_nr_enableParameter.Value));
                }
                set {
                    this.hnr_nr_enableParameter.Value = value;
                }
            }

            public RalnoZa.Parameter hnr_blend_enableParameter {
                get {
                    return this.m_parameter["hnr_blend_enable"];
                }
            }

            public int hnr_blend_enable {
                get {
                    return ((int)(this.hnr_blend_enableParameter.Value));
                }
                set {
                    this.hnr_blend_enableParameter.Value = value;
                }
            }
        }

        /// <summary>
        /// Three integer revision numbers read from the model. Nothing in this file compares them
        /// with the MAJOR, MINOR and PATCH constants of hnr10_bpsClass.
        /// </summary>
        public class module_versionClass {
            protected RalnoZa.Parameter m_parameter;

            public module_versionClass(RalnoZa.Parameter parameter = null) {
                this.m_parameter = null;
                if (parameter != null) {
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
                if ((this.m_parameter != null)) {
                    this.m_parameter.Modified -= this.HeaderObject_Modified;
                }
                this.m_parameter = parameter;
                this.m_parameter.Modified += new System.EventHandler(this.HeaderObject_Modified);
            }

            private void HeaderObject_Modified(object sender, System.EventArgs e) {
                if ((this.Modified != null)) {
                    this.Modified(this, new System.EventArgs());
                }
            }

            public RalnoZa.Parameter major_revisionParameter {
                get {
                    return this.m_parameter["major_revision"];
                }
            }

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
        /// Holds a single string revision; no children are built.
        /// </summary>
        public class parameter_versionClass {
            protected RalnoZa.Parameter m_parameter;

            public parameter_versionClass(RalnoZa.Parameter parameter = null) {
                this.m_parameter = null;
                if (parameter != null) {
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
                if ((this.m_parameter != null)) {
                    this.m_parameter.Modified -= this.HeaderObject_Modified;
                }
                this.m_parameter = parameter;
                this.m_parameter.Modified += new System.EventHandler(this.HeaderObject_Modified);
            }

            private void HeaderObject_Modified(object sender, System.EventArgs e) {
                if ((this.Modified != null)) {
                    this.Modified(this, new System.EventArgs());
                }
            }

            public RalnoZa.Parameter revisionParameter {
                get {
                    return this.m_parameter["revision"];
                }
            }

            /// <summary>
            /// Cast to string on read, so a null Value reads as null.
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

        /// <summary>
        /// Exposes control_var_type as an array helper typed System.Enum, rebuilt from Find on each
        /// bind.
        /// </summary>
        public class control_variablesClass {
            protected RalnoZa.Parameter m_parameter;

            public control_variablesClass(RalnoZa.Parameter parameter = null) {
                this.m_parameter = null;
                if (parameter != null) {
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
                if ((this.m_parameter != null)) {
                    this.m_parameter.Modified -= this.HeaderObject_Modified;
                }
                this.m_parameter = parameter;
                this.control_var_type =
                    new RalnoZa.ParameterSimpleTypeArrayHelper<System.Enum>(
                        this.m_parameter.Find("control_var_type"));
                this.m_parameter.Modified += new System.EventHandler(this.HeaderObject_Modified);
            }

            private void HeaderObject_Modified(object sender, System.EventArgs e) {
                if ((this.Modified != null)) {
                    this.Modified(this, new System.EventArgs());
                }
            }

            /// <summary>
            /// Private setter, set only in Initialize; null before the first bind.
            /// </summary>
            public RalnoZa.ParameterSimpleTypeArrayHelper<System.Enum> control_var_type {
                get;
                private set;
            }
        }

        /// <summary>
        /// Two enum-typed values read through from the model; no child wrappers.
        /// </summary>
        public class control_methodClass {
            protected RalnoZa.Parameter m_parameter;

            public control_methodClass(RalnoZa.Parameter parameter = null) {
                this.m_parameter = null;
                if (parameter != null) {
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
                if ((this.m_parameter != null)) {
                    this.m_parameter.Modified -= this.HeaderObject_Modified;
                }
                this.m_parameter = parameter;
                this.m_parameter.Modified += new System.EventHandler(this.HeaderObject_Modified);
            }

            private void HeaderObject_Modified(object sender, System.EventArgs e) {
                if ((this.Modified != null)) {
                    this.Modified(this, new System.EventArgs());
                }
            }
            public RalnoZa.Parameter aec_exp_controlParameter {
                get {
                    return this.m_parameter["aec_exp_control"];
                }
            }

            /// <summary>
            /// The getter casts Value to tuning_control_aec_typeEnum, and the setter stores the
            /// enum value itself, boxed.
            /// </summary>
            public tuning_control_aec_typeEnum aec_exp_control {
                get {
                    return ((tuning_control_aec_typeEnum)(this.aec_exp_controlParameter.Value));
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

            public tuning_control_aec_hdr_typeEnum aec_hdr_control {
                get {
                    return ((tuning_control_aec_hdr_typeEnum)(this.aec_hdr_controlParameter.Value));
                }
                set {
                    this.aec_hdr_controlParameter.Value = value;
                }
            }
        }

        /// <summary>
        /// Wraps the dynamic trigger for hnr_nr_enable and has no scalar members of its own.
        /// </summary>
        public class dynamic_enable_triggersClass {
            public hnr_nr_enableClass hnr_nr_enable;
            protected RalnoZa.Parameter m_parameter;

            public dynamic_enable_triggersClass(RalnoZa.Parameter parameter = null) {
                this.m_parameter = null;
                if (parameter != null) {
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
                if ((this.m_parameter != null)) {
                    this.m_parameter.Modified -= this.HeaderObject_Modified;
                }
                this.m_parameter = parameter;
                // Not the same node as enable_section's hnr_nr_enable flag: this one is found
                // under dynamic_enable_triggers and carries hysteresis settings.
                this.hnr_nr_enable = new hnr_nr_enableClass(this.m_parameter.Find("hnr_nr_enable"));
                this.m_parameter.Modified += new System.EventHandler(this.HeaderObject_Modified);
            }

            private void HeaderObject_Modified(object sender, System.EventArgs e) {
                if ((this.Modified != null)) {
                    this.Modified(this, new System.EventArgs());
                }
            }

            /// <summary>
            /// Holds an enable flag, a hyst_trigger couplet child and two enum settings,
            /// hyst_control_var and hyst_mode, all read through from this node.
            /// </summary>
            public class hnr_nr_enableClass {
                public ispglobalelements.trigger_pt_couplet_typeClass hyst_trigger;
                protected RalnoZa.Parameter m_parameter;

                public hnr_nr_enableClass(RalnoZa.Parameter parameter = null) {
                    this.m_parameter = null;
                    if (parameter != null) {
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
                    if ((this.m_parameter != null)) {
                        this.m_parameter.Modified -= this.HeaderObject_Modified;
                    }
                    this.m_parameter = parameter;
                    // Rebuilt on each bind from Find's result.
                    this.hyst_trigger =
                        new ispglobalelements.trigger_pt_couplet_typeClass(this.m_parameter.Find("hyst_trigger"));
                    this.m_parameter.Modified += new System.EventHandler(this.HeaderObject_Modified);
                }

                private void HeaderObject_Modified(object sender, System.EventArgs e) {
                    if ((this.Modified != null)) {
                        this.Modified(this, new System.EventArgs());
                    }
                }

                public RalnoZa.Parameter enableParameter {
                    get {
                        return this.m_parameter["enable"];
                    }
                }

                public int enable {
                    get {
                        return ((int)(this.enableParameter.Value));
                    }
                    set {
                        this.enableParameter.Value = value;
                    }
                }

                public RalnoZa.Parameter hyst_control_varParameter {
                    get {
                        return this.m_parameter["hyst_control_var"];
                    }
                }

                /// <summary>
                /// Cast to control_var_typeEnum on read; stored as the boxed enum on write.
                /// </summary>
                public control_var_typeEnum hyst_control_var {
                    get {
                        return ((control_var_typeEnum)(this.hyst_control_varParameter.Value));
                    }
                    set {
                        this.hyst_control_varParameter.Value = value;
                    }
                }

                public RalnoZa.Parameter hyst_modeParameter {
                    get {
                        return this.m_parameter["hyst_mode"];
                    }
                }

                /// <summary>
                /// Same pattern, with hyst_directionEnum.
                /// </summary>
                public hyst_directionEnum hyst_mode {
                    get {
                        return ((hyst_directionEnum)(this.hyst_modeParameter.Value));
                    }
                    set {
                        this.hyst_modeParameter.Value = value;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Binds the HNR10 section stored under hnr10_bps in a pipeline parameter set, and records
    /// whether binding succeeded.
    /// </summary>
    public class hnr10_bpsClass : chromatix_hnr10TypeClass {

        /// <summary>
        /// Compile-time constants for this binding's version; the class does not check them against
        /// the model's module_version.
        /// </summary>
        public const ushort MAJOR = 1;

        public const ushort MINOR = 0;

        public const ushort PATCH = 0;

        /// <summary>
        /// True unless the constructor's binding threw.
        /// </summary>
        private bool m_valid;

        /// <summary>
        /// base(null) leaves the object unbound, so the real bind happens inside the try below.
        /// </summary>
        public hnr10_bpsClass(RalnoZa.ParameterSet pipeline) : base(null) {
            // Set before the try, so it stays true when the assignment completes.
            this.m_valid = true;
            try {
                // The set runs Initialize, which builds the full tree. An exception from the
                // lookup or from anywhere in that build is caught below.
                this.Parameter = pipeline["hnr10_bps"];
            } catch {
                // Fields bound before the exception keep their values, so an invalid object can be
                // partly bound. Check Valid before use.
                this.m_valid = false;
            }
        }

        /// <summary>
        /// Reflects only the constructor's bind; assigning Parameter later does not update it.
        /// </summary>
        public bool Valid {
            get {
                return this.m_valid;
            }
        }
    }
}
