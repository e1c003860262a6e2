/*
 * Binds a tree of RalnoZa.Parameter nodes to typed wrapper objects, one class per node. Each
 * wrapper holds its node in m_parameter, builds wrappers or array helpers for the named children
 * it knows, and re-raises the node's Modified event as its own with itself as sender.
 * mod_linearization33_cct_dataTypeClass sits at the top and binds a cct_trigger node and a
 * linearization33_rgn_data node. linearization33_rgn_dataTypeClass binds eight tab nodes, and each
 * tab wrapper exposes one uint array helper. Rebinding through the Parameter setter rebuilds every
 * child object from the new node.
 */
namespace linearization_3_3_0 {
    using System;
    using RalnoZa;
    
    /// <summary>
    /// Wraps the region node and builds one nested wrapper for each of its eight tab children;
    /// these come in p/base pairs for the r, gr, gb and b prefixes.
    /// </summary>
    public class linearization33_rgn_dataTypeClass {
        /// <summary>
        /// Each Initialize call assigns a new object to these public fields, so a reference taken
        /// before a rebind still points at the wrapper of the earlier node.
        /// </summary>
        public linearization33_rgn_dataTypeClass.r_lut_p_tabClass r_lut_p_tab;
        public linearization33_rgn_dataTypeClass.r_lut_base_tabClass r_lut_base_tab;
        public linearization33_rgn_dataTypeClass.gr_lut_p_tabClass gr_lut_p_tab;
        public linearization33_rgn_dataTypeClass.gr_lut_base_tabClass gr_lut_base_tab;
        public linearization33_rgn_dataTypeClass.gb_lut_p_tabClass gb_lut_p_tab;
        public linearization33_rgn_dataTypeClass.gb_lut_base_tabClass gb_lut_base_tab;
        public linearization33_rgn_dataTypeClass.b_lut_p_tabClass b_lut_p_tab;
        public linearization33_rgn_dataTypeClass.b_lut_base_tabClass b_lut_base_tab;
        /// <summary>
        /// Stays null when the wrapper is built without a node; in that state every child field
        /// below is also null.
        /// </summary>
        protected RalnoZa.Parameter m_parameter;
        /// <summary>
        /// A null argument skips Initialize, so the object exists unbound until the Parameter
        /// setter is given a node.
        /// </summary>
        public linearization33_rgn_dataTypeClass(RalnoZa.Parameter parameter = null) {
            this.m_parameter = null;
            if ((parameter != null)) {
                this.Initialize(parameter);
            }
        }
        /// <summary>
        /// The setter rebinds through Initialize, which calls Find on the value, so the value must
        /// be a non-null node.
        /// </summary>
        public RalnoZa.Parameter Parameter {
            get {
                return this.m_parameter;
            }
            set {
                this.Initialize(value);
            }
        }
        /// <summary>
        /// Listeners receive this wrapper as sender, not the node. The nested tab wrappers' own
        /// Modified events are not forwarded here; only this node's event is.
        /// </summary>
        public event EventHandler Modified;
        /// <summary>
        /// The order is fixed: unhook from the old node, store the new one, rebuild the children,
        /// then hook the new node, so the handler is attached only once every field refers to the
        /// new tree.
        /// </summary>
        private void Initialize(RalnoZa.Parameter parameter) {
            if ((this.m_parameter != null)) {
                // Removing a freshly created delegate works because delegates with the same target
                // and method compare equal. Without this step, a node replaced by a rebind would
                // keep raising this wrapper's Modified event.
                this.m_parameter.Modified -= new System.EventHandler(this.HeaderObject_Modified);
            }
            this.m_parameter = parameter;
            // If Find returns null for a tab name, that tab wrapper's constructor skips its own
            // Initialize and stays unbound, with a null m_parameter and a null helper property.
            this.r_lut_p_tab = new linearization33_rgn_dataTypeClass.r_lut_p_tabClass(this.m_parameter.Find("r_lut_p_tab"));
            this.r_lut_base_tab = new linearization33_rgn_dataTypeClass.r_lut_base_tabClass(this.m_parameter.Find("r_lut_base_tab"));
            this.gr_lut_p_tab = new linearization33_rgn_dataTypeClass.gr_lut_p_tabClass(this.m_parameter.Find("gr_lut_p_tab"));
            this.gr_lut_base_tab = new linearization33_rgn_dataTypeClass.gr_lut_base_tabClass(this.m_parameter.Find("gr_lut_base_tab"));
            this.gb_lut_p_tab = new linearization33_rgn_dataTypeClass.gb_lut_p_tabClass(this.m_parameter.Find("gb_lut_p_tab"));
            this.gb_lut_base_tab = new linearization33_rgn_dataTypeClass.gb_lut_base_tabClass(this.m_parameter.Find("gb_lut_base_tab"));
            this.b_lut_p_tab = new linearization33_rgn_dataTypeClass.b_lut_p_tabClass(this.m_parameter.Find("b_lut_p_tab"));
            this.b_lut_base_tab = new linearization33_rgn_dataTypeClass.b_lut_base_tabClass(this.m_parameter.Find("b_lut_base_tab"));
            this.m_parameter.Modified += new System.EventHandler(this.HeaderObject_Modified);
        }
        /// <summary>
        /// The null check skips the call when nothing is subscribed; otherwise a fresh EventArgs is
        /// sent with this wrapper as sender.
        /// </summary>
        private void HeaderObject_Modified(object sender, EventArgs e) {
            if ((this.Modified != null)) {
                this.Modified.Invoke(this, new EventArgs());
            }
        }
        
        /// <summary>
        /// Binds one tab node and exposes its r_lut_p child as a uint array helper; the class has
        /// no fields beyond that helper and the node.
        /// </summary>
        public class r_lut_p_tabClass {
            protected RalnoZa.Parameter m_parameter;
            /// <summary>
            /// A null node leaves r_lut_p null as well, because the helper is created only inside
            /// Initialize.
            /// </summary>
            public r_lut_p_tabClass(RalnoZa.Parameter parameter = null) {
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
            /// Same unhook, store, rebuild, rehook order as the outer wrapper, here with a single
            /// child.
            /// </summary>
            private void Initialize(RalnoZa.Parameter parameter) {
                if ((this.m_parameter != null)) {
                    this.m_parameter.Modified -= new System.EventHandler(this.HeaderObject_Modified);
                }
                this.m_parameter = parameter;
                // A new helper is built on every rebind, so a caller must read r_lut_p again after
                // setting Parameter.
                this.r_lut_p = new RalnoZa.ParameterSimpleTypeArrayHelper<uint>(this.m_parameter.Find("r_lut_p"));
                this.m_parameter.Modified += new System.EventHandler(this.HeaderObject_Modified);
            }
            private void HeaderObject_Modified(object sender, EventArgs e) {
                if ((this.Modified != null)) {
                    this.Modified.Invoke(this, new EventArgs());
                }
            }
            /// <summary>
            /// The private setter means only Initialize replaces the helper.
            /// </summary>
            public RalnoZa.ParameterSimpleTypeArrayHelper<uint> r_lut_p {
                get;
                private set;
            }
        }
        
        /// <summary>
        /// Same single-child binding as r_lut_p_tabClass, applied to the r_lut_base child node.
        /// </summary>
        public class r_lut_base_tabClass {
            protected RalnoZa.Parameter m_parameter;
            public r_lut_base_tabClass(RalnoZa.Parameter parameter = null) {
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
                // Rebuilt on each Initialize, so a helper fetched earlier stays tied to the
                // previous node.
                this.r_lut_base = new RalnoZa.ParameterSimpleTypeArrayHelper<uint>(this.m_parameter.Find("r_lut_base"));
                this.m_parameter.Modified += new System.EventHandler(this.HeaderObject_Modified);
            }
            private void HeaderObject_Modified(object sender, EventArgs e) {
                if ((this.Modified != null)) {
                    this.Modified.Invoke(this, new EventArgs());
                }
            }
            public RalnoZa.ParameterSimpleTypeArrayHelper<uint> r_lut_base {
                get;
                private set;
            }
        }
        
        /// <summary>
        /// Same single-child binding, applied to the gr_lut_p child node.
        /// </summary>
        public class gr_lut_p_tabClass {
            protected RalnoZa.Parameter m_parameter;
            public gr_lut_p_tabClass(RalnoZa.Parameter parameter = null) {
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
                // Rebuilt on each Initialize, so a helper fetched earlier stays tied to the
                // previous node.
                this.gr_lut_p = new RalnoZa.ParameterSimpleTypeArrayHelper<uint>(this.m_parameter.Find("gr_lut_p"));
                this.m_parameter.Modified += new System.EventHandler(this.HeaderObject_Modified);
            }
            private void HeaderObject_Modified(object sender, EventArgs e) {
                if ((this.Modified != null)) {
                    this.Modified.Invoke(this, new EventArgs());
                }
            }
            public RalnoZa.ParameterSimpleTypeArrayHelper<uint> gr_lut_p {
                get;
                private set;
            }
        }
        
        /// <summary>
        /// Same single-child binding, applied to the gr_lut_base child node.
        /// </summary>
        public class gr_lut_base_tabClass {
            protected RalnoZa.Parameter m_parameter;
            public gr_lut_base_tabClass(RalnoZa.Parameter parameter = null) {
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
                // Rebuilt on each Initialize, so a helper fetched earlier stays tied to the
                // previous node.
                this.gr_lut_base = new RalnoZa.ParameterSimpleTypeArrayHelper<uint>(this.m_parameter.Find("gr_lut_base"));
                this.m_parameter.Modified += new System.EventHandler(this.HeaderObject_Modified);
            }
            private void HeaderObject_Modified(object sender, EventArgs e) {
                if ((this.Modified != null)) {
                    this.Modified.Invoke(this, new EventArgs());
                }
            }
            public RalnoZa.ParameterSimpleTypeArrayHelper<uint> gr_lut_base {
                get;
                private set;
            }
        }
        
        /// <summary>
        /// Same single-child binding, applied to the gb_lut_p child node.
        /// </summary>
        public class gb_lut_p_tabClass {
            protected RalnoZa.Parameter m_parameter;
            public gb_lut_p_tabClass(RalnoZa.Parameter parameter = null) {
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
                // Rebuilt on each Initialize, so a helper fetched earlier stays tied to the
                // previous node.
                this.gb_lut_p = new RalnoZa.ParameterSimpleTypeArrayHelper<uint>(this.m_parameter.Find("gb_lut_p"));
                this.m_parameter.Modified += new System.EventHandler(this.HeaderObject_Modified);
            }
            private void HeaderObject_Modified(object sender, EventArgs e) {
                if ((this.Modified != null)) {
                    this.Modified.Invoke(this, new EventArgs());
                }
            }
            public RalnoZa.ParameterSimpleTypeArrayHelper<uint> gb_lut_p {
                get;
                private set;
            }
        }
        
        /// <summary>
        /// Same single-child binding, applied to the gb_lut_base child node.
        /// </summary>
        public class gb_lut_base_tabClass {
            protected RalnoZa.Parameter m_parameter;
            public gb_lut_base_tabClass(RalnoZa.Parameter parameter = null) {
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
                // Rebuilt on each Initialize, so a helper fetched earlier stays tied to the
                // previous node.
                this.gb_lut_base = new RalnoZa.ParameterSimpleTypeArrayHelper<uint>(this.m_parameter.Find("gb_lut_base"));
                this.m_parameter.Modified += new System.EventHandler(this.HeaderObject_Modified);
            }
            private void HeaderObject_Modified(object sender, EventArgs e) {
                if ((this.Modified != null)) {
                    this.Modified.Invoke(this, new EventArgs());
                }
            }
            public RalnoZa.ParameterSimpleTypeArrayHelper<uint> gb_lut_base {
                get;
                private set;
            }
        }
        
        /// <summary>
        /// Same single-child binding, applied to the b_lut_p child node.
        /// </summary>
        public class b_lut_p_tabClass {
            protected RalnoZa.Parameter m_parameter;
            public b_lut_p_tabClass(RalnoZa.Parameter parameter = null) {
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
                // Rebuilt on each Initialize, so a helper fetched earlier stays tied to the
                // previous node.
                this.b_lut_p = new RalnoZa.ParameterSimpleTypeArrayHelper<uint>(this.m_parameter.Find("b_lut_p"));
                this.m_parameter.Modified += new System.EventHandler(this.HeaderObject_Modified);
            }
            private void HeaderObject_Modified(object sender, EventArgs e) {
                if ((this.Modified != null)) {
                    this.Modified.Invoke(this, new EventArgs());
                }
            }
            public RalnoZa.ParameterSimpleTypeArrayHelper<uint> b_lut_p {
                get;
                private set;
            }
        }
        
        /// <summary>
        /// Same single-child binding, applied to the b_lut_base child node.
        /// </summary>
        public class b_lut_base_tabClass {
            protected RalnoZa.Parameter m_parameter;
            public b_lut_base_tabClass(RalnoZa.Parameter parameter = null) {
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
                // Rebuilt on each Initialize, so a helper fetched earlier stays tied to the
                // previous node.
                this.b_lut_base = new RalnoZa.ParameterSimpleTypeArrayHelper<uint>(this.m_parameter.Find("b_lut_base"));
                this.m_parameter.Modified += new System.EventHandler(this.HeaderObject_Modified);
            }
            private void HeaderObject_Modified(object sender, EventArgs e) {
                if ((this.Modified != null)) {
                    this.Modified.Invoke(this, new EventArgs());
                }
            }
            public RalnoZa.ParameterSimpleTypeArrayHelper<uint> b_lut_base {
                get;
                private set;
            }
        }
    }
    
    /// <summary>
    /// Wraps one entry node and binds two children: a trigger and the region tables defined above.
    /// </summary>
    public class mod_linearization33_cct_dataTypeClass {
        /// <summary>
        /// Rebuilt on every Initialize, so both public fields must be read again after a rebind.
        /// </summary>
        public ispglobalelements.trigger_pt_typeClass cct_trigger;
        public linearization33_rgn_dataTypeClass linearization33_rgn_data;
        protected RalnoZa.Parameter m_parameter;
        /// <summary>
        /// A null node leaves both child fields null until the Parameter setter is used.
        /// </summary>
        public mod_linearization33_cct_dataTypeClass(RalnoZa.Parameter parameter = null) {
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
        /// Builds the children before subscribing, so the first relayed Modified event comes only
        /// after both fields point at the new node's children.
        /// </summary>
        private void Initialize(RalnoZa.Parameter parameter) {
            if ((this.m_parameter != null)) {
                this.m_parameter.Modified -= new System.EventHandler(this.HeaderObject_Modified);
            }
            this.m_parameter = parameter;
            // Bound to whatever Find returns for the name cct_trigger.
            this.cct_trigger = new ispglobalelements.trigger_pt_typeClass(this.m_parameter.Find("cct_trigger"));
            // The region wrapper raises its own Modified event, but this class does not subscribe
            // to it; listeners here see only this node's events.
            this.linearization33_rgn_data = new linearization33_rgn_dataTypeClass(this.m_parameter.Find("linearization33_rgn_data"));
            this.m_parameter.Modified += new System.EventHandler(this.HeaderObject_Modified);
        }
        /// <summary>
        /// Relays this node's Modified event with this wrapper as sender, skipping the call when
        /// there are no subscribers.
        /// </summary>
        private void HeaderObject_Modified(object sender, EventArgs e) {
            if ((this.Modified != null)) {
                this.Modified.Invoke(this, new EventArgs());
            }
        }
    }
}
