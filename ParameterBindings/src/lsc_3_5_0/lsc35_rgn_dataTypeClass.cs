/*
 * Binds one parameter node to four typed gain tables, looked up by name as the children
 * "r_gain_tab", "gr_gain_tab", "gb_gain_tab" and "b_gain_tab". Each table class wraps its node in
 * the same way and exposes one float array helper over its own named child. Binding runs
 * Initialize at every level, and Initialize builds new sub-objects each time, so references held
 * from an earlier binding go stale. Each level re-raises only its own node's Modified event, with
 * itself as sender. The four tables' events are not chained to this wrapper's event.
 */
namespace lsc_3_5_0
{

    public class lsc35_rgn_dataTypeClass
    {
        /// <summary>
        /// Replaced with a new instance on every binding. If Find returns null, the table's
        /// constructor skips Initialize and leaves both its node and its array helper null.
        /// </summary>
        public r_gain_tabClass r_gain_tab;
        public gr_gain_tabClass gr_gain_tab;
        public gb_gain_tabClass gb_gain_tab;
        public b_gain_tabClass b_gain_tab;

        /// <summary>
        /// Null until bound; the constructor with no argument leaves the four table fields null.
        /// </summary>
        protected RalnoZa.Parameter m_parameter = null;
        public lsc35_rgn_dataTypeClass(RalnoZa.Parameter parameter = null)
        {
            if (parameter != null)
            {
                Initialize(parameter);
            }
        }
        public RalnoZa.Parameter Parameter
        {
            get { return m_parameter; }
            set { Initialize(value); }
        }

        public event System.EventHandler Modified;

        private void Initialize(RalnoZa.Parameter parameter)
        {

            // Removing the handler before the node is replaced keeps this wrapper from firing for
            // two nodes after it is rebound.
            if (m_parameter != null)
            {
                m_parameter.Modified -= HeaderObject_Modified;
            }

            // Each table looks up its child by name with Find, so a missing child produces an
            // unbound table instead of a failure at this level.
            m_parameter = parameter;r_gain_tab = new r_gain_tabClass(m_parameter.Find("r_gain_tab"));
gr_gain_tab = new gr_gain_tabClass(m_parameter.Find("gr_gain_tab"));
gb_gain_tab = new gb_gain_tabClass(m_parameter.Find("gb_gain_tab"));
b_gain_tab = new b_gain_tabClass(m_parameter.Find("b_gain_tab"));



            m_parameter.Modified += HeaderObject_Modified;


        }

        /// <summary>
        /// Relays the change with this object as sender, so subscribers get the wrapper rather than
        /// the raw node.
        /// </summary>
        private void HeaderObject_Modified(object sender, System.EventArgs e)
        {
            if (Modified != null)
            {
                Modified(this, new System.EventArgs());
            }
        }
        /// <summary>
        /// Table for the "r_gain" float array. The other three classes follow the same pattern for
        /// their own child names.
        /// </summary>
        public class r_gain_tabClass
        {
            protected RalnoZa.Parameter m_parameter = null;
            public r_gain_tabClass(RalnoZa.Parameter parameter = null)
            {
                if (parameter != null)
                {
                    Initialize(parameter);
                }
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
                {
                    m_parameter.Modified -= HeaderObject_Modified;
                }

                // A new helper is built on each binding, so a helper obtained before rebinding
                // still points at the old node.
                m_parameter = parameter;r_gain = new RalnoZa.ParameterSimpleTypeArrayHelper<float>(m_parameter.Find("r_gain"));



                // Subscribing after the fields are assigned means a relayed change never finds
                // r_gain half set up.
                m_parameter.Modified += HeaderObject_Modified;


            }

            private void HeaderObject_Modified(object sender, System.EventArgs e)
            {
                if (Modified != null)
                {
                    Modified(this, new System.EventArgs());
                }
            }
            /// <summary>
            /// Only Initialize assigns this, which is why the setter is private.
            /// </summary>
            public RalnoZa.ParameterSimpleTypeArrayHelper<float> r_gain { get; private set; }
        }
        /// <summary>
        /// Same binding pattern as r_gain_tabClass, over the "gr_gain" child.
        /// </summary>
        public class gr_gain_tabClass
        {
            protected RalnoZa.Parameter m_parameter = null;
            public gr_gain_tabClass(RalnoZa.Parameter parameter = null)
            {
                if (parameter != null)
                {
                    Initialize(parameter);
                }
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
                {
                    m_parameter.Modified -= HeaderObject_Modified;
                }

                m_parameter = parameter;gr_gain = new RalnoZa.ParameterSimpleTypeArrayHelper<float>(m_parameter.Find("gr_gain"));



                m_parameter.Modified += HeaderObject_Modified;


            }

            private void HeaderObject_Modified(object sender, System.EventArgs e)
            {
                if (Modified != null)
                {
                    Modified(this, new System.EventArgs());
                }
            }
            public RalnoZa.ParameterSimpleTypeArrayHelper<float> gr_gain { get; private set; }
        }
        /// <summary>
        /// Same binding pattern as r_gain_tabClass, over the "gb_gain" child.
        /// </summary>
        public class gb_gain_tabClass
        {
            protected RalnoZa.Parameter m_parameter = null;
            public gb_gain_tabClass(RalnoZa.Parameter parameter = null)
            {
                if (parameter != null)
                {
                    Initialize(parameter);
                }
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
                {
                    m_parameter.Modified -= HeaderObject_Modified;
                }

                // Find may return null here; the result goes straight to the helper's constructor.
                m_parameter = parameter;gb_gain = new RalnoZa.ParameterSimpleTypeArrayHelper<float>(m_parameter.Find("gb_gain"));



                m_parameter.Modified += HeaderObject_Modified;


            }

            private void HeaderObject_Modified(object sender, System.EventArgs e)
            {
                if (Modified != null)
                {
                    Modified(this, new System.EventArgs());
                }
            }
            public RalnoZa.ParameterSimpleTypeArrayHelper<float> gb_gain { get; private set; }
        }
        /// <summary>
        /// Same binding pattern as r_gain_tabClass, over the "b_gain" child.
        /// </summary>
        public class b_gain_tabClass
        {
            protected RalnoZa.Parameter m_parameter = null;
            public b_gain_tabClass(RalnoZa.Parameter parameter = null)
            {
                if (parameter != null)
                {
                    Initialize(parameter);
                }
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
                {
                    m_parameter.Modified -= HeaderObject_Modified;
                }

                m_parameter = parameter;b_gain = new RalnoZa.ParameterSimpleTypeArrayHelper<float>(m_parameter.Find("b_gain"));



                m_parameter.Modified += HeaderObject_Modified;


            }

            /// <summary>
            /// Changes inside the b_gain array reach this event only if the node raises Modified
            /// for them.
            /// </summary>
            private void HeaderObject_Modified(object sender, System.EventArgs e)
            {
                if (Modified != null)
                {
                    Modified(this, new System.EventArgs());
                }
            }
            public RalnoZa.ParameterSimpleTypeArrayHelper<float> b_gain { get; private set; }
        }
    }
}
