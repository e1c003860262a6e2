/*
 * Exposes one region's tuning values, held in a tree of RalnoZa.Parameter nodes, as typed C#
 * members. The outer class keeps one bound node and stores no values of its own: each float
 * property looks up its child by name on every get or set. Three nested classes wrap named child
 * nodes that hold integer tables and expose them through array helpers. Binding happens in
 * Initialize, which is reached from the constructor or the Parameter setter. It rebuilds the
 * nested wrappers and moves the Modified subscription to the new node, and each wrapper then
 * re-raises its node's Modified with itself as sender.
 */
namespace ltm_1_5_0 {
    using System;

    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("XSD", "4.6.1055.0")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.talvavan.com/chromatix/chromatix_ltm1_5_0.xsd")]
    public class ltm15_rgn_dataTypeClass {

        /// <summary>
        /// These three table fields are rebuilt on every bind from the children of the same names.
        /// A reference taken before a rebind keeps pointing at the wrapper for the old node, and
        /// all three stay null while the outer wrapper is unbound.
        /// </summary>
        public ltm15_rgn_dataTypeClass.ltm_scale_tabClass ltm_scale_tab;
        public ltm15_rgn_dataTypeClass.lce_scale_pos_tabClass lce_scale_pos_tab;
        public ltm15_rgn_dataTypeClass.lce_scale_neg_tabClass lce_scale_neg_tab;

        /// <summary>
        /// This is the node that every element property reads and writes through its string
        /// indexer. XmlIgnore keeps it out of XML serialization, and it stays null until a non-null
        /// node is bound.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        protected RalnoZa.Parameter m_parameter;
        /// <summary>
        /// A null argument leaves the wrapper unbound: the table fields stay null, and any element
        /// property throws NullReferenceException because it indexes m_parameter.
        /// </summary>
        public ltm15_rgn_dataTypeClass(RalnoZa.Parameter parameter = null) {
            m_parameter = null;
            if (parameter != null)
                Initialize(parameter);
        }

        /// <summary>
        /// Returns the bound node, or null while unbound.
        /// </summary>
        public RalnoZa.Parameter Parameter {
            get {
                return m_parameter;
            }
            // Rebinds to another node. The value must be non-null, because Initialize stores it
            // and then calls Find on it.
            set {
                Initialize(value);
            }
        }

        /// <summary>
        /// Raised with this wrapper as sender whenever the bound node raises Modified. The nested
        /// table wrappers raise their own Modified events, and those are not forwarded here.
        /// </summary>
        public event EventHandler Modified;

        private void Initialize(RalnoZa.Parameter parameter) {
            // Detach from the previous node first. Otherwise, after a rebind, the old node would
            // keep invoking this wrapper's handler, and changes from both nodes would be relayed.
            if (m_parameter != null)
                m_parameter.Modified -= HeaderObject_Modified;
            m_parameter = parameter;

            // If Find returns null for a child, the nested constructor skips Initialize, and that
            // table wrapper's helper property stays null.
            ltm_scale_tab = new ltm15_rgn_dataTypeClass.ltm_scale_tabClass(m_parameter.Find("ltm_scale_tab"));
            lce_scale_pos_tab = new ltm15_rgn_dataTypeClass.lce_scale_pos_tabClass(m_parameter.Find("lce_scale_pos_tab"));
            lce_scale_neg_tab = new ltm15_rgn_dataTypeClass.lce_scale_neg_tabClass(m_parameter.Find("lce_scale_neg_tab"));
            // Subscribing last means that if a Find call or a nested constructor throws, the
            // wrapper holds the new node but has no handler on it.
            m_parameter.Modified += HeaderObject_Modified;
        }

        /// <summary>
        /// Re-raises with this wrapper as sender and fresh EventArgs, dropping the node's own
        /// sender and arguments. The null check covers the case where nobody is subscribed.
        /// </summary>
        private void HeaderObject_Modified(object sender, EventArgs e) {
            if (Modified != null)
                Modified(this, new EventArgs());
        }

        //Element Instances
        public RalnoZa.Parameter y_ratio_maxParameter {
            get {
                return m_parameter["y_ratio_max"];
            }
        }
        /// <summary>
        /// Each get indexes the child "y_ratio_max" again and unboxes its Value. A cast from object
        /// to float succeeds only if Value boxes exactly a float, so a boxed double or int throws
        /// InvalidCastException. The setter boxes the float into Value. The other float properties
        /// below follow the same pattern with their own child names.
        /// </summary>
        public float y_ratio_max {
            get {
                return (float)y_ratio_maxParameter.Value;
            }
            set {
                y_ratio_maxParameter.Value = value;
            }
        }


        public RalnoZa.Parameter ltm_strengthParameter {
            get {
                return m_parameter["ltm_strength"];
            }
        }
        public float ltm_strength {
            get {
                return (float)ltm_strengthParameter.Value;
            }
            set {
                ltm_strengthParameter.Value = value;
            }
        }


        public RalnoZa.Parameter exp_atten_startParameter {
            get {
                return m_parameter["exp_atten_start"];
            }
        }
        /// <summary>
        /// Nothing here compares exp_atten_start with exp_atten_end. Each value is passed to its
        /// own node without any check on the pair.
        /// </summary>
        public float exp_atten_start {
            get {
                return (float)exp_atten_startParameter.Value;
            }
            set {
                exp_atten_startParameter.Value = value;
            }
        }


        public RalnoZa.Parameter exp_atten_endParameter {
            get {
                return m_parameter["exp_atten_end"];
            }
        }
        public float exp_atten_end {
            get {
                return (float)exp_atten_endParameter.Value;
            }
            set {
                exp_atten_endParameter.Value = value;
            }
        }


        public RalnoZa.Parameter dark_boostParameter {
            get {
                return m_parameter["dark_boost"];
            }
        }
        public float dark_boost {
            get {
                return (float)dark_boostParameter.Value;
            }
            set {
                dark_boostParameter.Value = value;
            }
        }


        public RalnoZa.Parameter bright_suppressParameter {
            get {
                return m_parameter["bright_suppress"];
            }
        }
        public float bright_suppress {
            get {
                return (float)bright_suppressParameter.Value;
            }
            set {
                bright_suppressParameter.Value = value;
            }
        }


        public RalnoZa.Parameter lce_strengthParameter {
            get {
                return m_parameter["lce_strength"];
            }
        }
        public float lce_strength {
            get {
                return (float)lce_strengthParameter.Value;
            }
            set {
                lce_strengthParameter.Value = value;
            }
        }


        public RalnoZa.Parameter p0Parameter {
            get {
                return m_parameter["p0"];
            }
        }
        /// <summary>
        /// p0 and p1 are read and written like every other float here. The wrapper enforces no
        /// range on them and no relation between them.
        /// </summary>
        public float p0 {
            get {
                return (float)p0Parameter.Value;
            }
            set {
                p0Parameter.Value = value;
            }
        }


        public RalnoZa.Parameter p1Parameter {
            get {
                return m_parameter["p1"];
            }
        }
        public float p1 {
            get {
                return (float)p1Parameter.Value;
            }
            set {
                p1Parameter.Value = value;
            }
        }


        public RalnoZa.Parameter dark_rangeParameter {
            get {
                return m_parameter["dark_range"];
            }
        }
        public float dark_range {
            get {
                return (float)dark_rangeParameter.Value;
            }
            set {
                dark_rangeParameter.Value = value;
            }
        }


        public RalnoZa.Parameter bright_rangeParameter {
            get {
                return m_parameter["bright_range"];
            }
        }
        public float bright_range {
            get {
                return (float)bright_rangeParameter.Value;
            }
            set {
                bright_rangeParameter.Value = value;
            }
        }


        public RalnoZa.Parameter dark_maxParameter {
            get {
                return m_parameter["dark_max"];
            }
        }
        /// <summary>
        /// No check ties dark_max to dark_range or dark_boost, and the wrapper itself applies no
        /// clamping before setting Value.
        /// </summary>
        public float dark_max {
            get {
                return (float)dark_maxParameter.Value;
            }
            set {
                dark_maxParameter.Value = value;
            }
        }


        public RalnoZa.Parameter bright_maxParameter {
            get {
                return m_parameter["bright_max"];
            }
        }
        public float bright_max {
            get {
                return (float)bright_maxParameter.Value;
            }
            set {
                bright_maxParameter.Value = value;
            }
        }


        public RalnoZa.Parameter dark_gammaParameter {
            get {
                return m_parameter["dark_gamma"];
            }
        }
        public float dark_gamma {
            get {
                return (float)dark_gammaParameter.Value;
            }
            set {
                dark_gammaParameter.Value = value;
            }
        }


        public RalnoZa.Parameter bright_gammaParameter {
            get {
                return m_parameter["bright_gamma"];
            }
        }
        public float bright_gamma {
            get {
                return (float)bright_gammaParameter.Value;
            }
            set {
                bright_gammaParameter.Value = value;
            }
        }


        /// <summary>
        /// Wraps the child node holding the ltm_scale table and exposes it as an Int32 array
        /// helper. Binding, rebinding and event relay follow the same steps as the outer class.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("XSD", "4.6.1055.0")]
        [global::System.SerializableAttribute()]
        [global::System.Diagnostics.DebuggerStepThroughAttribute()]
        [global::System.ComponentModel.DesignerCategoryAttribute("code")]
        [global::System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.talvavan.com/chromatix/chromatix_ltm1_5_0.xsd")]
        public class ltm_scale_tabClass {

            [global::System.Xml.Serialization.XmlIgnoreAttribute()]
            protected RalnoZa.Parameter m_parameter;
            public ltm_scale_tabClass(RalnoZa.Parameter parameter = null) {
                m_parameter = null;
                if (parameter != null)
                    Initialize(parameter);
            }

            public RalnoZa.Parameter Parameter {
                get {
                    return m_parameter;
                }
                set {
                    Initialize(value);
                }
            }

            public event EventHandler Modified;

            private void Initialize(RalnoZa.Parameter parameter) {
                if (m_parameter != null)
                    m_parameter.Modified -= HeaderObject_Modified;
                m_parameter = parameter;
                // A new helper replaces the old one on every bind, so callers holding the previous
                // helper keep working on the old node's child.
                ltm_scale = new RalnoZa.ParameterSimpleTypeArrayHelper<Int32>(m_parameter.Find("ltm_scale"));
                m_parameter.Modified += HeaderObject_Modified;
            }

            private void HeaderObject_Modified(object sender, EventArgs e) {
                if (Modified != null)
                    Modified(this, new EventArgs());
            }

            //Element Instances
            public RalnoZa.ParameterSimpleTypeArrayHelper<Int32> ltm_scale {
                // Private setter: only Initialize assigns the helper. It stays null on a wrapper
                // that was constructed without a node.
                get; private set;
            }

        }

        /// <summary>
        /// Same shape as ltm_scale_tabClass, bound to the "lce_scale_pos" child of its node.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("XSD", "4.6.1055.0")]
        [global::System.SerializableAttribute()]
        [global::System.Diagnostics.DebuggerStepThroughAttribute()]
        [global::System.ComponentModel.DesignerCategoryAttribute("code")]
        [global::System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.talvavan.com/chromatix/chromatix_ltm1_5_0.xsd")]
        public class lce_scale_pos_tabClass {

            [global::System.Xml.Serialization.XmlIgnoreAttribute()]
            protected RalnoZa.Parameter m_parameter;
            public lce_scale_pos_tabClass(RalnoZa.Parameter parameter = null) {
                m_parameter = null;
                if (parameter != null)
                    Initialize(parameter);
            }

            public RalnoZa.Parameter Parameter {
                get {
                    return m_parameter;
                }
                set {
                    Initialize(value);
                }
            }

            public event EventHandler Modified;

            private void Initialize(RalnoZa.Parameter parameter) {
                if (m_parameter != null)
                    m_parameter.Modified -= HeaderObject_Modified;
                m_parameter = parameter;
                lce_scale_pos = new RalnoZa.ParameterSimpleTypeArrayHelper<Int32>(m_parameter.Find("lce_scale_pos"));
                m_parameter.Modified += HeaderObject_Modified;
            }

            private void HeaderObject_Modified(object sender, EventArgs e) {
                if (Modified != null)
                    Modified(this, new EventArgs());
            }

            //Element Instances
            public RalnoZa.ParameterSimpleTypeArrayHelper<Int32> lce_scale_pos {
                get; private set;
            }

        }

        /// <summary>
        /// Same shape as ltm_scale_tabClass, for the "lce_scale_neg" child. The outer class keeps
        /// this table and the positive one as separate wrappers, each with its own Modified event.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("XSD", "4.6.1055.0")]
        [global::System.SerializableAttribute()]
        [global::System.Diagnostics.DebuggerStepThroughAttribute()]
        [global::System.ComponentModel.DesignerCategoryAttribute("code")]
        [global::System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.talvavan.com/chromatix/chromatix_ltm1_5_0.xsd")]
        public class lce_scale_neg_tabClass {

            [global::System.Xml.Serialization.XmlIgnoreAttribute()]
            protected RalnoZa.Parameter m_parameter;
            public lce_scale_neg_tabClass(RalnoZa.Parameter parameter = null) {
                m_parameter = null;
                if (parameter != null)
                    Initialize(parameter);
            }

            public RalnoZa.Parameter Parameter {
                get {
                    return m_parameter;
                }
                set {
                    Initialize(value);
                }
            }

            public event EventHandler Modified;

            private void Initialize(RalnoZa.Parameter parameter) {
                if (m_parameter != null)
                    m_parameter.Modified -= HeaderObject_Modified;
                m_parameter = parameter;
                lce_scale_neg = new RalnoZa.ParameterSimpleTypeArrayHelper<Int32>(m_parameter.Find("lce_scale_neg"));
                m_parameter.Modified += HeaderObject_Modified;
            }

            private void HeaderObject_Modified(object sender, EventArgs e) {
                if (Modified != null)
                    Modified(this, new EventArgs());
            }

            //Element Instances
            public RalnoZa.ParameterSimpleTypeArrayHelper<Int32> lce_scale_neg {
                get; private set;
            }

        }
    }
}
