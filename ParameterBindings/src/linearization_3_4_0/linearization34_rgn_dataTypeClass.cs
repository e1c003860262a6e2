/*
 * Binds one parameter node to eight table wrappers, each reading a single named uint array through
 * ParameterSimpleTypeArrayHelper. The outer class and every nested class follow the same steps.
 * The constructor calls Initialize only for a non-null node. Initialize detaches from any earlier
 * node, stores the new one, rebuilds its child objects from children looked up with Find, and then
 * subscribes to the node's Modified event. That event is raised again as the wrapper's own
 * Modified, with the wrapper as sender. Until Initialize has run, m_parameter and every child
 * field stay null.
 */
namespace linearization_3_4_0
{
    using RalnoZa;

    public class linearization34_rgn_dataTypeClass
    {
        /// <summary>
        /// Wraps the child node holding the "r_lut_p" array. The other seven nested classes differ
        /// from it only in the child name they look up and the property that exposes it.
        /// </summary>
        public class r_lut_p_tabClass
        {
            /// <summary>
            /// Stays null until a non-null node is passed to the constructor or to the Parameter
            /// setter. Initialize reads it both to find the array child and to know which node to
            /// unsubscribe from when it is replaced.
            /// </summary>
            protected Parameter m_parameter = null;

            /// <summary>
            /// With no argument the object is left unbound, and r_lut_p stays null until Parameter
            /// is assigned.
            /// </summary>
            public r_lut_p_tabClass(Parameter parameter = null)
            {
                if (parameter != null)
                {
                    Initialize(parameter);
                }
            }

            public Parameter Parameter
            {
                get { return m_parameter; }
                // Assigning rebinds the whole wrapper. The old node loses this handler and r_lut_p
                // is replaced by a new helper, so a helper fetched earlier is not the one this
                // property returns afterwards. The value must be non-null, because Initialize
                // calls Find on it right after storing it.
                set { Initialize(value); }
            }

            public event System.EventHandler Modified;

            private void Initialize(Parameter parameter)
            {
                // Unsubscribing before the field is overwritten stops change notices from the
                // previous node from reaching this wrapper. The null check skips this on the first
                // binding.
                if (m_parameter != null)
                {
                    m_parameter.Modified -= HeaderObject_Modified;
                }

                m_parameter = parameter;

                // The helper is built on whatever Find returns for this child name; this class
                // makes no check of its own that the child exists.
                r_lut_p = new ParameterSimpleTypeArrayHelper<uint>(m_parameter.Find("r_lut_p"));

                // Subscribing last, after the helper has been replaced, means any Modified raised
                // through this wrapper from now on finds r_lut_p already bound to the new node.
                m_parameter.Modified += HeaderObject_Modified;
            }

            /// <summary>
            /// Forwards the node's change notice with this wrapper as sender and fresh empty
            /// EventArgs; when nothing has subscribed it does nothing.
            /// </summary>
            private void HeaderObject_Modified(object sender, System.EventArgs e)
            {
                if (Modified != null)
                {
                    Modified(this, new System.EventArgs());
                }
            }

            /// <summary>
            /// The setter is private, so only Initialize replaces the helper, once per binding.
            /// </summary>
            public ParameterSimpleTypeArrayHelper<uint> r_lut_p
            {
                get;
                private set;
            }
        }

        /// <summary>
        /// Same binding steps as r_lut_p_tabClass, over the child named "r_lut_base".
        /// </summary>
        public class r_lut_base_tabClass
        {
            protected Parameter m_parameter = null;

            public r_lut_base_tabClass(Parameter parameter = null)
            {
                if (parameter != null)
                {
                    Initialize(parameter);
                }
            }

            public Parameter Parameter
            {
                get { return m_parameter; }
                set { Initialize(value); }
            }

            public event System.EventHandler Modified;

            private void Initialize(Parameter parameter)
            {
                if (m_parameter != null)
                {
                    m_parameter.Modified -= HeaderObject_Modified;
                }

                m_parameter = parameter;

                // A new helper on every rebinding; code that kept the previous one still holds the
                // helper built for the old node.
                r_lut_base = new ParameterSimpleTypeArrayHelper<uint>(m_parameter.Find("r_lut_base"));

                m_parameter.Modified += HeaderObject_Modified;
            }

            private void HeaderObject_Modified(object sender, System.EventArgs e)
            {
                if (Modified != null)
                {
                    Modified(this, new System.EventArgs());
                }
            }

            public ParameterSimpleTypeArrayHelper<uint> r_lut_base
            {
                get;
                private set;
            }
        }

        /// <summary>
        /// Same binding steps, over the child named "gr_lut_p".
        /// </summary>
        public class gr_lut_p_tabClass
        {
            protected Parameter m_parameter = null;

            /// <summary>
            /// An unbound instance can be bound later through Parameter, which runs the same
            /// Initialize.
            /// </summary>
            public gr_lut_p_tabClass(Parameter parameter = null)
            {
                if (parameter != null)
                {
                    Initialize(parameter);
                }
            }

            public Parameter Parameter
            {
                get { return m_parameter; }
                set { Initialize(value); }
            }

            public event System.EventHandler Modified;

            private void Initialize(Parameter parameter)
            {
                if (m_parameter != null)
                {
                    m_parameter.Modified -= HeaderObject_Modified;
                }

                m_parameter = parameter;

                gr_lut_p = new ParameterSimpleTypeArrayHelper<uint>(m_parameter.Find("gr_lut_p"));

                m_parameter.Modified += HeaderObject_Modified;
            }

            private void HeaderObject_Modified(object sender, System.EventArgs e)
            {
                if (Modified != null)
                {
                    Modified(this, new System.EventArgs());
                }
            }

            public ParameterSimpleTypeArrayHelper<uint> gr_lut_p
            {
                get;
                private set;
            }
        }

        /// <summary>
        /// Same binding steps, over the child named "gr_lut_base".
        /// </summary>
        public class gr_lut_base_tabClass
        {
            protected Parameter m_parameter = null;

            public gr_lut_base_tabClass(Parameter parameter = null)
            {
                if (parameter != null)
                {
                    Initialize(parameter);
                }
            }

            public Parameter Parameter
            {
                get { return m_parameter; }
                set { Initialize(value); }
            }

            public event System.EventHandler Modified;

            private void Initialize(Parameter parameter)
            {
                if (m_parameter != null)
                {
                    m_parameter.Modified -= HeaderObject_Modified;
                }

                m_parameter = parameter;

                gr_lut_base = new ParameterSimpleTypeArrayHelper<uint>(m_parameter.Find("gr_lut_base"));

                m_parameter.Modified += HeaderObject_Modified;
            }

            private void HeaderObject_Modified(object sender, System.EventArgs e)
            {
                if (Modified != null)
                {
                    Modified(this, new System.EventArgs());
                }
            }

            public ParameterSimpleTypeArrayHelper<uint> gr_lut_base
            {
                get;
                private set;
            }
        }

        /// <summary>
        /// Same binding steps, over the child named "gb_lut_p".
        /// </summary>
        public class gb_lut_p_tabClass
        {
            protected Parameter m_parameter = null;

            public gb_lut_p_tabClass(Parameter parameter = null)
            {
                if (parameter != null)
                {
                    Initialize(parameter);
                }
            }

            public Parameter Parameter
            {
                get { return m_parameter; }
                set { Initialize(value); }
            }

            public event System.EventHandler Modified;

            private void Initialize(Parameter parameter)
            {
                if (m_parameter != null)
                {
                    m_parameter.Modified -= HeaderObject_Modified;
                }

                m_parameter = parameter;

                gb_lut_p = new ParameterSimpleTypeArrayHelper<uint>(m_parameter.Find("gb_lut_p"));

                m_parameter.Modified += HeaderObject_Modified;
            }

            private void HeaderObject_Modified(object sender, System.EventArgs e)
            {
                if (Modified != null)
                {
                    Modified(this, new System.EventArgs());
                }
            }

            public ParameterSimpleTypeArrayHelper<uint> gb_lut_p
            {
                get;
                private set;
            }
        }

        /// <summary>
        /// Same binding steps, over the child named "gb_lut_base".
        /// </summary>
        public class gb_lut_base_tabClass
        {
            protected Parameter m_parameter = null;

            public gb_lut_base_tabClass(Parameter parameter = null)
            {
                if (parameter != null)
                {
                    Initialize(parameter);
                }
            }

            public Parameter Parameter
            {
                get { return m_parameter; }
                set { Initialize(value); }
            }

            public event System.EventHandler Modified;

            private void Initialize(Parameter parameter)
            {
                if (m_parameter != null)
                {
                    m_parameter.Modified -= HeaderObject_Modified;
                }

                m_parameter = parameter;

                gb_lut_base = new ParameterSimpleTypeArrayHelper<uint>(m_parameter.Find("gb_lut_base"));

                m_parameter.Modified += HeaderObject_Modified;
            }

            private void HeaderObject_Modified(object sender, System.EventArgs e)
            {
                if (Modified != null)
                {
                    Modified(this, new System.EventArgs());
                }
            }

            public ParameterSimpleTypeArrayHelper<uint> gb_lut_base
            {
                get;
                private set;
            }
        }

        /// <summary>
        /// Same binding steps, over the child named "b_lut_p".
        /// </summary>
        public class b_lut_p_tabClass
        {
            protected Parameter m_parameter = null;

            public b_lut_p_tabClass(Parameter parameter = null)
            {
                if (parameter != null)
                {
                    Initialize(parameter);
                }
            }

            public Parameter Parameter
            {
                get { return m_parameter; }
                set { Initialize(value); }
            }

            public event System.EventHandler Modified;

            private void Initialize(Parameter parameter)
            {
                if (m_parameter != null)
                {
                    m_parameter.Modified -= HeaderObject_Modified;
                }

                m_parameter = parameter;

                b_lut_p = new ParameterSimpleTypeArrayHelper<uint>(m_parameter.Find("b_lut_p"));

                m_parameter.Modified += HeaderObject_Modified;
            }

            private void HeaderObject_Modified(object sender, System.EventArgs e)
            {
                if (Modified != null)
                {
                    Modified(this, new System.EventArgs());
                }
            }

            public ParameterSimpleTypeArrayHelper<uint> b_lut_p
            {
                get;
                private set;
            }
        }

        /// <summary>
        /// Same binding steps, over the child named "b_lut_base".
        /// </summary>
        public class b_lut_base_tabClass
        {
            protected Parameter m_parameter = null;

            public b_lut_base_tabClass(Parameter parameter = null)
            {
                if (parameter != null)
                {
                    Initialize(parameter);
                }
            }

            public Parameter Parameter
            {
                get { return m_parameter; }
                set { Initialize(value); }
            }

            public event System.EventHandler Modified;

            private void Initialize(Parameter parameter)
            {
                if (m_parameter != null)
                {
                    m_parameter.Modified -= HeaderObject_Modified;
                }

                m_parameter = parameter;

                b_lut_base = new ParameterSimpleTypeArrayHelper<uint>(m_parameter.Find("b_lut_base"));

                m_parameter.Modified += HeaderObject_Modified;
            }

            private void HeaderObject_Modified(object sender, System.EventArgs e)
            {
                if (Modified != null)
                {
                    Modified(this, new System.EventArgs());
                }
            }

            public ParameterSimpleTypeArrayHelper<uint> b_lut_base
            {
                get;
                private set;
            }
        }

        /// <summary>
        /// Public fields that only Initialize fills. All eight are null while the object is
        /// unbound, and each is replaced by a new object on every rebinding.
        /// </summary>
        public r_lut_p_tabClass r_lut_p_tab;
        public r_lut_base_tabClass r_lut_base_tab;
        public gr_lut_p_tabClass gr_lut_p_tab;
        public gr_lut_base_tabClass gr_lut_base_tab;
        public gb_lut_p_tabClass gb_lut_p_tab;
        public gb_lut_base_tabClass gb_lut_base_tab;
        public b_lut_p_tabClass b_lut_p_tab;
        public b_lut_base_tabClass b_lut_base_tab;

        /// <summary>
        /// The node whose named children feed the eight table wrappers and whose Modified event
        /// this object forwards.
        /// </summary>
        protected Parameter m_parameter = null;

        /// <summary>
        /// Without a node nothing is built, and the eight table fields stay null.
        /// </summary>
        public linearization34_rgn_dataTypeClass(Parameter parameter = null)
        {
            if (parameter != null)
            {
                Initialize(parameter);
            }
        }

        public Parameter Parameter
        {
            get { return m_parameter; }
            // Rebinding rebuilds all eight table wrappers from the new node.
            set { Initialize(value); }
        }

        public event System.EventHandler Modified;

        private void Initialize(Parameter parameter)
        {
            if (m_parameter != null)
            {
                m_parameter.Modified -= HeaderObject_Modified;
            }

            m_parameter = parameter;

            // Each table wrapper receives the Find result as it is. When that is null, its
            // constructor skips Initialize, so that table stays unbound instead of failing here.
            r_lut_p_tab = new r_lut_p_tabClass(m_parameter.Find("r_lut_p_tab"));
            r_lut_base_tab = new r_lut_base_tabClass(m_parameter.Find("r_lut_base_tab"));
            gr_lut_p_tab = new gr_lut_p_tabClass(m_parameter.Find("gr_lut_p_tab"));
            gr_lut_base_tab = new gr_lut_base_tabClass(m_parameter.Find("gr_lut_base_tab"));
            gb_lut_p_tab = new gb_lut_p_tabClass(m_parameter.Find("gb_lut_p_tab"));
            gb_lut_base_tab = new gb_lut_base_tabClass(m_parameter.Find("gb_lut_base_tab"));
            b_lut_p_tab = new b_lut_p_tabClass(m_parameter.Find("b_lut_p_tab"));
            b_lut_base_tab = new b_lut_base_tabClass(m_parameter.Find("b_lut_base_tab"));

            // Only the object's own node is subscribed, not the eight table wrappers' Modified
            // events, so this object raises Modified only when its own node does.
            m_parameter.Modified += HeaderObject_Modified;
        }

        /// <summary>
        /// Raises Modified again with this object as sender; when nothing has subscribed it does
        /// nothing.
        /// </summary>
        private void HeaderObject_Modified(object sender, System.EventArgs e)
        {
            if (Modified != null)
            {
                Modified(this, new System.EventArgs());
            }
        }
    }
}
