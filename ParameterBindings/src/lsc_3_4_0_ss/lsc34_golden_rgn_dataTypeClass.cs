/*
 * Wraps a node holding four colour gain tables, each reached through a nested class for the table
 * and a further nested indexer class for its values. Initialize looks up the r, gr, gb and b table
 * children with Find and hands each result to its table wrapper, which in turn finds its single
 * gain array and wraps it. Values are read and written through the node on each index access, so
 * nothing is cached below the table level. Each level with an Initialize subscribes to its own
 * node's Modified event and re-raises it with itself as sender; the gain array wrappers have no
 * event.
 */
using System;

namespace lsc_3_4_0_ss
{
    public class lsc34_golden_rgn_dataTypeClass
    {
        public lsc34_golden_rgn_dataTypeClass.r_gain_tabClass r_gain_tab;
        public lsc34_golden_rgn_dataTypeClass.gr_gain_tabClass gr_gain_tab;
        public lsc34_golden_rgn_dataTypeClass.gb_gain_tabClass gb_gain_tab;
        public lsc34_golden_rgn_dataTypeClass.b_gain_tabClass b_gain_tab;
        /// <summary>
        /// Null until Initialize runs; the constructor leaves it null when it is given null.
        /// </summary>
        protected RalnoZa.Parameter m_parameter;

        public lsc34_golden_rgn_dataTypeClass(RalnoZa.Parameter parameter = null)
        {
            m_parameter = null;
            if (parameter != null) Initialize(parameter);
        }

        public RalnoZa.Parameter Parameter
        {
            get { return m_parameter; }
            set { Initialize(value); }
        }

        public event EventHandler Modified;
        void Initialize(RalnoZa.Parameter parameter)
        {
            // Skipped on the first bind; on a rebind it stops forwarding the old node's changes.
            if (m_parameter != null) m_parameter.Modified -= HeaderObject_Modified;
            m_parameter = parameter;
            // Find's result goes straight in; the table constructors skip Initialize for a null
            // argument, so a missing table child yields a wrapper whose Parameter and gain field
            // stay null.
            r_gain_tab = new lsc34_golden_rgn_dataTypeClass.r_gain_tabClass(m_parameter.Find("r_gain_tab"));
            gr_gain_tab = new lsc34_golden_rgn_dataTypeClass.gr_gain_tabClass(m_parameter.Find("gr_gain_tab"));
            gb_gain_tab = new lsc34_golden_rgn_dataTypeClass.gb_gain_tabClass(m_parameter.Find("gb_gain_tab"));
            b_gain_tab = new lsc34_golden_rgn_dataTypeClass.b_gain_tabClass(m_parameter.Find("b_gain_tab"));
            // Only this node is subscribed; the four table wrappers' own Modified events are not
            // listened to here.
            m_parameter.Modified += new EventHandler(HeaderObject_Modified);
        }

        void HeaderObject_Modified(object sender, EventArgs e)
        {
            if (Modified != null) Modified(this, new EventArgs());
        }

        /// <summary>
        /// Wrapper for the red table node; the gr, gb and b classes below repeat this shape with
        /// their own child names.
        /// </summary>
        public class r_gain_tabClass
        {
            public lsc34_golden_rgn_dataTypeClass.r_gain_tabClass.r_gainClass r_gain;
            protected RalnoZa.Parameter m_parameter;

            public r_gain_tabClass(RalnoZa.Parameter parameter = null)
            {
                m_parameter = null;
                if (parameter != null) Initialize(parameter);
            }

            public RalnoZa.Parameter Parameter
            {
                get { return m_parameter; }
                set { Initialize(value); }
            }

            public event EventHandler Modified;
            void Initialize(RalnoZa.Parameter parameter)
            {
                if (m_parameter != null) m_parameter.Modified -= HeaderObject_Modified;
                m_parameter = parameter;
                // The r_gain child from Find is passed as is, even when null, since r_gainClass
                // stores whatever it receives.
                r_gain = new lsc34_golden_rgn_dataTypeClass.r_gain_tabClass.r_gainClass(m_parameter.Find("r_gain"));
                m_parameter.Modified += new EventHandler(HeaderObject_Modified);
            }

            void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (Modified != null) Modified(this, new EventArgs());
            }
            /// <summary>
            /// Fetches the child by name through the indexer, not Find, and reads its count on
            /// every call, keeping no copy.
            /// </summary>
            public uint r_gainCount
            {
                get { return (uint)m_parameter["r_gain"].Count; }
            }
            /// <summary>
            /// Thin indexer over the r_gain array node with no Initialize or event; the index is
            /// passed straight to the node.
            /// </summary>
            public class r_gainClass
            {
                protected RalnoZa.Parameter m_parameter;

                public r_gainClass(RalnoZa.Parameter parameter)
                {
                    m_parameter = parameter;
                }
                /// <summary>
                /// Each get casts the child's Value to float; each set stores the float into that
                /// child.
                /// </summary>
                public float this[int index]
                {
                    get { return (float)m_parameter[index].Value; }
                    set { m_parameter[index].Value = value; }
                }
                public RalnoZa.Parameter Parameter
                {
                    get { return m_parameter; }
                }
            }
        }

        /// <summary>
        /// Same layout as r_gain_tabClass, bound to the gr_gain child.
        /// </summary>
        public class gr_gain_tabClass
        {
            public lsc34_golden_rgn_dataTypeClass.gr_gain_tabClass.gr_gainClass gr_gain;
            protected RalnoZa.Parameter m_parameter;

            public gr_gain_tabClass(RalnoZa.Parameter parameter = null)
            {
                m_parameter = null;
                if (parameter != null) Initialize(parameter);
            }

            public RalnoZa.Parameter Parameter
            {
                get { return m_parameter; }
                set { Initialize(value); }
            }

            public event EventHandler Modified;
            void Initialize(RalnoZa.Parameter parameter)
            {
                if (m_parameter != null) m_parameter.Modified -= HeaderObject_Modified;
                m_parameter = parameter;
                gr_gain = new lsc34_golden_rgn_dataTypeClass.gr_gain_tabClass.gr_gainClass(m_parameter.Find("gr_gain"));
                m_parameter.Modified += new EventHandler(HeaderObject_Modified);
            }

            void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (Modified != null) Modified(this, new EventArgs());
            }
            /// <summary>
            /// Live child count of gr_gain, fetched by name on each call.
            /// </summary>
            public uint gr_gainCount
            {
                get { return (uint)m_parameter["gr_gain"].Count; }
            }
            public class gr_gainClass
            {
                protected RalnoZa.Parameter m_parameter;

                public gr_gainClass(RalnoZa.Parameter parameter)
                {
                    m_parameter = parameter;
                }
                /// <summary>
                /// Get casts the child's Value to float; set writes the value into that child.
                /// </summary>
                public float this[int index]
                {
                    get { return (float)m_parameter[index].Value; }
                    set { m_parameter[index].Value = value; }
                }
                public RalnoZa.Parameter Parameter
                {
                    get { return m_parameter; }
                }
            }
        }

        /// <summary>
        /// Same layout as the red table, bound to gb_gain.
        /// </summary>
        public class gb_gain_tabClass
        {
            public lsc34_golden_rgn_dataTypeClass.gb_gain_tabClass.gb_gainClass gb_gain;
            protected RalnoZa.Parameter m_parameter;

            public gb_gain_tabClass(RalnoZa.Parameter parameter = null)
            {
                m_parameter = null;
                if (parameter != null) Initialize(parameter);
            }

            public RalnoZa.Parameter Parameter
            {
                get { return m_parameter; }
                set { Initialize(value); }
            }

            public event EventHandler Modified;
            void Initialize(RalnoZa.Parameter parameter)
            {
                if (m_parameter != null) m_parameter.Modified -= HeaderObject_Modified;
                m_parameter = parameter;
                gb_gain = new lsc34_golden_rgn_dataTypeClass.gb_gain_tabClass.gb_gainClass(m_parameter.Find("gb_gain"));
                m_parameter.Modified += new EventHandler(HeaderObject_Modified);
            }

            void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (Modified != null) Modified(this, new EventArgs());
            }
            public uint gb_gainCount
            {
                // Live count of gb_gain, read from the node on each call.
                get { return (uint)m_parameter["gb_gain"].Count; }
            }
            public class gb_gainClass
            {
                protected RalnoZa.Parameter m_parameter;

                public gb_gainClass(RalnoZa.Parameter parameter)
                {
                    m_parameter = parameter;
                }
                public float this[int index]
                {
                    get { return (float)m_parameter[index].Value; }
                    set { m_parameter[index].Value = value; }
                }
                public RalnoZa.Parameter Parameter
                {
                    get { return m_parameter; }
                }
            }
        }

        /// <summary>
        /// Same layout as the red table, bound to b_gain.
        /// </summary>
        public class b_gain_tabClass
        {
            public lsc34_golden_rgn_dataTypeClass.b_gain_tabClass.b_gainClass b_gain;
            protected RalnoZa.Parameter m_parameter;

            public b_gain_tabClass(RalnoZa.Parameter parameter = null)
            {
                m_parameter = null;
                if (parameter != null) Initialize(parameter);
            }

            public RalnoZa.Parameter Parameter
            {
                get { return m_parameter; }
                set { Initialize(value); }
            }

            public event EventHandler Modified;
            void Initialize(RalnoZa.Parameter parameter)
            {
                if (m_parameter != null) m_parameter.Modified -= HeaderObject_Modified;
                m_parameter = parameter;
                // b_gain gets a null node when Find finds no such child; the wrapper is still
                // created.
                b_gain = new lsc34_golden_rgn_dataTypeClass.b_gain_tabClass.b_gainClass(m_parameter.Find("b_gain"));
                m_parameter.Modified += new EventHandler(HeaderObject_Modified);
            }

            void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (Modified != null) Modified(this, new EventArgs());
            }
            public uint b_gainCount
            {
                // Live count of b_gain, read from the node on each call.
                get { return (uint)m_parameter["b_gain"].Count; }
            }
            public class b_gainClass
            {
                protected RalnoZa.Parameter m_parameter;

                public b_gainClass(RalnoZa.Parameter parameter)
                {
                    m_parameter = parameter;
                }
                /// <summary>
                /// Float cast on get, direct store on set; the index goes straight to the node.
                /// </summary>
                public float this[int index]
                {
                    get { return (float)m_parameter[index].Value; }
                    set { m_parameter[index].Value = value; }
                }
                public RalnoZa.Parameter Parameter
                {
                    get { return m_parameter; }
                }
            }
        }
    }
}
