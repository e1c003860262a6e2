/*
 * Wraps a region-data node and four channel tables beneath it. Each table class wraps one
 * float-array child through ParameterSimpleTypeArrayHelper<float>, and the four classes differ
 * only in the child name they look up. Initialize finds each table by name and builds its wrapper.
 * Each level re-raises only its own node's Modified event, with itself as sender. The other part
 * of this partial class adds integer settings read from the same m_parameter.
 */
namespace lsc_4_0_0
{
    public partial class lsc40_rgn_dataTypeClass
    {
        /// <summary>
        /// These public fields are replaced with new wrappers each time Initialize runs. References
        /// kept from before a switch still point at the old tables.
        /// </summary>
        public r_gain_tabClass r_gain_tab;
        public gr_gain_tabClass gr_gain_tab;
        public gb_gain_tabClass gb_gain_tab;
        public b_gain_tabClass b_gain_tab;
        protected RalnoZa.Parameter m_parameter;
        /// <summary>
        /// A null node skips Initialize, so the four tables and m_parameter stay null until
        /// Parameter is set.
        /// </summary>
        public lsc40_rgn_dataTypeClass(RalnoZa.Parameter parameter = null)
        {
            m_parameter = null;
            if (parameter != null)
            {
                Initialize(parameter);
            }
        }
        public RalnoZa.Parameter Parameter { get { return m_parameter; } set { Initialize(value); } }
        public event System.EventHandler Modified;
        /// <summary>
        /// Unhooking before reassigning keeps the wrapper listening to one node at a time. Without
        /// it, calling Initialize again with the same node would subscribe twice and raise Modified
        /// twice for each change.
        /// </summary>
        private void Initialize(RalnoZa.Parameter parameter)
        {
            if (m_parameter != null)
            {
                m_parameter.Modified -= HeaderObject_Modified;
            }
            m_parameter = parameter;
            // Find is used here, not the indexer, and its result goes straight to each table
            // constructor. A missing child gives null, so that table skips its own Initialize and
            // its helper stays null.
            r_gain_tab = new r_gain_tabClass(m_parameter.Find("r_gain_tab"));
            gr_gain_tab = new gr_gain_tabClass(m_parameter.Find("gr_gain_tab"));
            gb_gain_tab = new gb_gain_tabClass(m_parameter.Find("gb_gain_tab"));
            b_gain_tab = new b_gain_tabClass(m_parameter.Find("b_gain_tab"));
            // The subscription comes last, after all four tables exist.
            m_parameter.Modified += HeaderObject_Modified;
        }
        /// <summary>
        /// The tables' own Modified events are not chained into this one. Only this node's event is
        /// forwarded.
        /// </summary>
        private void HeaderObject_Modified(object sender, System.EventArgs e)
        {
            if (Modified != null)
            {
                Modified(this, new System.EventArgs());
            }
        }

        public class r_gain_tabClass
        {
            protected RalnoZa.Parameter m_parameter;
            public r_gain_tabClass(RalnoZa.Parameter parameter = null)
            {
                m_parameter = null;
                if (parameter != null)
                {
                    Initialize(parameter);
                }
            }
            public RalnoZa.Parameter Parameter { get { return m_parameter; } set { Initialize(value); } }
            public event System.EventHandler Modified;
            /// <summary>
            /// Re-running Initialize through Parameter builds a new r_gain helper over the new
            /// node's child. The old helper is dropped, not retargeted.
            /// </summary>
            private void Initialize(RalnoZa.Parameter parameter)
            {
                if (m_parameter != null)
                {
                    m_parameter.Modified -= HeaderObject_Modified;
                }
                m_parameter = parameter;
                r_gain = new RalnoZa.ParameterSimpleTypeArrayHelper<float>(m_parameter.Find("r_gain"));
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
            /// Only Initialize sets this helper, through the private setter. It is null until a
            /// node is given.
            /// </summary>
            public RalnoZa.ParameterSimpleTypeArrayHelper<float> r_gain { get; private set; }
        }
        public class gr_gain_tabClass
        {
            protected RalnoZa.Parameter m_parameter;
            public gr_gain_tabClass(RalnoZa.Parameter parameter = null)
            {
                m_parameter = null;
                if (parameter != null)
                {
                    Initialize(parameter);
                }
            }
            public RalnoZa.Parameter Parameter { get { return m_parameter; } set { Initialize(value); } }
            public event System.EventHandler Modified;
            private void Initialize(RalnoZa.Parameter parameter)
            {
                if (m_parameter != null)
                {
                    m_parameter.Modified -= HeaderObject_Modified;
                }
                m_parameter = parameter;
                gr_gain = new RalnoZa.ParameterSimpleTypeArrayHelper<float>(m_parameter.Find("gr_gain"));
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
            /// Same as r_gain: it is set only by Initialize and stays null when the constructor got
            /// no node.
            /// </summary>
            public RalnoZa.ParameterSimpleTypeArrayHelper<float> gr_gain { get; private set; }
        }
        public class gb_gain_tabClass
        {
            protected RalnoZa.Parameter m_parameter;
            public gb_gain_tabClass(RalnoZa.Parameter parameter = null)
            {
                m_parameter = null;
                if (parameter != null)
                {
                    Initialize(parameter);
                }
            }
            public RalnoZa.Parameter Parameter { get { return m_parameter; } set { Initialize(value); } }
            public event System.EventHandler Modified;
            private void Initialize(RalnoZa.Parameter parameter)
            {
                if (m_parameter != null)
                {
                    m_parameter.Modified -= HeaderObject_Modified;
                }
                m_parameter = parameter;
                // The helper receives Find's result unchecked, so it is built over null when
                // gb_gain is absent.
                gb_gain = new RalnoZa.ParameterSimpleTypeArrayHelper<float>(m_parameter.Find("gb_gain"));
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
        public class b_gain_tabClass
        {
            protected RalnoZa.Parameter m_parameter;
            public b_gain_tabClass(RalnoZa.Parameter parameter = null)
            {
                m_parameter = null;
                if (parameter != null)
                {
                    Initialize(parameter);
                }
            }
            public RalnoZa.Parameter Parameter { get { return m_parameter; } set { Initialize(value); } }
            public event System.EventHandler Modified;
            private void Initialize(RalnoZa.Parameter parameter)
            {
                if (m_parameter != null)
                {
                    m_parameter.Modified -= HeaderObject_Modified;
                }
                m_parameter = parameter;
                // As in the other tables, the helper is built from Find on the new node each time
                // Parameter is assigned.
                b_gain = new RalnoZa.ParameterSimpleTypeArrayHelper<float>(m_parameter.Find("b_gain"));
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
            /// This property stays null for a b_gain_tabClass created without a node.
            /// </summary>
            public RalnoZa.ParameterSimpleTypeArrayHelper<float> b_gain { get; private set; }
        }
    }
}
