/*
 * Binds a Parameter node to a typed view with two child views: c_tab, which holds a float array
 * under its child "c", and k_tab, which holds an int array under its child "k". Binding happens in
 * the constructor or the Parameter setter. It unhooks from any earlier node, builds fresh child
 * views from the new node's "c_tab" and "k_tab" children, then subscribes to the node's Modified
 * event. Each view re-raises only its own node's Modified event, with itself as sender. The outer
 * class does not listen to its child views' events.
 */
using RalnoZa;

namespace cc_1_3_0 {

    public class cc13_rgn_dataTypeClass {
        /// <summary>
        /// Replaced by a new object on every rebind, so a reference kept from before a rebind still
        /// points at the old node.
        /// </summary>
        public cc13_rgn_dataTypeClass.c_tabClass c_tab;
        public cc13_rgn_dataTypeClass.k_tabClass k_tab;
        protected Parameter m_parameter;

        /// <summary>
        /// With a null argument nothing is bound and m_parameter stays null, so the child views
        /// stay null until Parameter is set.
        /// </summary>
        public cc13_rgn_dataTypeClass (Parameter parameter = null) {
            m_parameter = null;
            if (parameter != null) {
                Initialize (parameter);
            }
        }

        public Parameter Parameter {
            get {
                return m_parameter;
            }
            // The new node must be non-null, since Initialize dereferences it without a check.
            set {
                Initialize (value);
            }
        }

        public event System.EventHandler Modified;

        private void Initialize (Parameter parameter) {
            // Unhook from current header
            if (m_parameter != null) {
                // Removing the handler before rebinding stops the old node's changes from raising
                // this view's Modified.
                m_parameter.Modified -= new System.EventHandler(HeaderObject_Modified);
            }
            m_parameter = parameter;

            // If Find returns null, the child view is built unbound, because its constructor skips
            // Initialize for null.
            c_tab = new cc13_rgn_dataTypeClass.c_tabClass(m_parameter.Find("c_tab"));
            k_tab = new cc13_rgn_dataTypeClass.k_tabClass(m_parameter.Find("k_tab"));
            // Because the unhook above runs first, rebinding to the same node still leaves a
            // single handler from this object attached.
            m_parameter.Modified += new System.EventHandler(HeaderObject_Modified);
        }

        private void HeaderObject_Modified (object sender, System.EventArgs e) {

            // Notify anyone that is listening that we changed
            if (Modified != null) {
                // The sender is this view, not the node that changed, and the incoming EventArgs
                // are not passed on.
                Modified (this, new System.EventArgs ());
            }
        }

        public class c_tabClass {
            protected Parameter m_parameter;

            public c_tabClass (Parameter parameter = null) {
                m_parameter = null;
                if (parameter != null) {
                    Initialize (parameter);
                }
            }

            public Parameter Parameter {
                get {
                    return m_parameter;
                }
                set {
                    Initialize (value);
                }
            }

            public event System.EventHandler Modified;

            private void Initialize (Parameter parameter) {
                // Unhook from current header
                if (m_parameter != null) {
                    m_parameter.Modified -= new System.EventHandler(HeaderObject_Modified);
                }
                m_parameter = parameter;

                // The helper receives whatever Find returns, including null when the node has no
                // "c" child.
                c = new ParameterSimpleTypeArrayHelper<float>(m_parameter.Find("c"));
                m_parameter.Modified += new System.EventHandler(HeaderObject_Modified);
            }

            private void HeaderObject_Modified (object sender, System.EventArgs e) {

                // Notify anyone that is listening that we changed
                if (Modified != null) {
                    Modified (this, new System.EventArgs ());
                }
            }
            /// <summary>
            /// Set only by Initialize, so it is null until a node is bound.
            /// </summary>
            public ParameterSimpleTypeArrayHelper<float> c { get; private set; }
        }

        public class k_tabClass {
            protected Parameter m_parameter;

            public k_tabClass (Parameter parameter = null) {
                m_parameter = null;
                if (parameter != null) {
                    Initialize (parameter);
                }
            }

            public Parameter Parameter {
                get {
                    return m_parameter;
                }
                set {
                    Initialize (value);
                }
            }

            public event System.EventHandler Modified;

            private void Initialize (Parameter parameter) {
                // Unhook from current header
                if (m_parameter != null) {
                    m_parameter.Modified -= new System.EventHandler(HeaderObject_Modified);
                }
                m_parameter = parameter;

                k = new ParameterSimpleTypeArrayHelper<int>(m_parameter.Find("k"));
                m_parameter.Modified += new System.EventHandler(HeaderObject_Modified);
            }

            private void HeaderObject_Modified (object sender, System.EventArgs e) {

                // Notify anyone that is listening that we changed
                if (Modified != null) {
                    Modified (this, new System.EventArgs ());
                }
            }
            public ParameterSimpleTypeArrayHelper<int> k { get; private set; }
        }
    }
}
