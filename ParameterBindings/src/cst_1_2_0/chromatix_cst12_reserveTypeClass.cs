/*
 * Binds the reserve section of the cst 1.2.0 header to typed wrappers over a RalnoZa.Parameter
 * node. The top class creates five table wrappers from its node's named children with Find, and
 * each table exposes one array child through a ParameterSimpleTypeArrayHelper of a fixed element
 * type: uint for c_x0 and c_x1, float for m, and int for o and s. Every wrapper detaches its
 * handler from the old node before rebinding and re-raises its node's Modified event with itself
 * as sender.
 */
using System;

namespace cst_1_2_0
{
    
    /// <summary>
    /// Holds no values itself; all data is reached through the five table fields.
    /// </summary>
    public class chromatix_cst12_reserveTypeClass
    {
        /// <summary>
        /// All five fields are replaced on each Initialize, so references taken before a rebind
        /// keep the old node's tables.
        /// </summary>
        public c_x0_tabClass c_x0_tab;
        public c_x1_tabClass c_x1_tab;
        public m_tabClass m_tab;
        public o_tabClass o_tab;
        public s_tabClass s_tab;
        /// <summary>
        /// Null until a node is bound; the table fields stay null until then too.
        /// </summary>
        protected RalnoZa.Parameter m_parameter = null;
        /// <summary>
        /// A null argument skips Initialize, leaving the object unbound until Parameter is assigned
        /// a non-null node.
        /// </summary>
        public chromatix_cst12_reserveTypeClass(RalnoZa.Parameter parameter = null)
        {
            m_parameter = null;
            if (parameter!=null)
            {
                this.Initialize(parameter);
            }
        }
        public RalnoZa.Parameter Parameter
        {
            get
            {
                return m_parameter;
            }
            set
            {
                this.Initialize(value);
            }
        }
        public event EventHandler Modified;
        /// <summary>
        /// The handler comes off the old node first, so rebinding, even to the same node, leaves
        /// exactly one subscription.
        /// </summary>
        void Initialize(RalnoZa.Parameter parameter)
        {
            if (m_parameter!=null)
            {
                m_parameter.Modified -= this.HeaderObject_Modified;
            }
            m_parameter = parameter;
            // A missing child makes Find's result null, and the table wrapper is then created
            // unbound instead of throwing.
            c_x0_tab = new c_x0_tabClass(m_parameter.Find("c_x0_tab"));
            c_x1_tab = new c_x1_tabClass(m_parameter.Find("c_x1_tab"));
            m_tab = new m_tabClass(m_parameter.Find("m_tab"));
            o_tab = new o_tabClass(m_parameter.Find("o_tab"));
            s_tab = new s_tabClass(m_parameter.Find("s_tab"));
            // Subscribed after the tables are built, so the handler is attached to the node the
            // tables were read from.
            m_parameter.Modified += new EventHandler(this.HeaderObject_Modified);
        }
        /// <summary>
        /// Forwards only this node's Modified; table wrappers raise their own events, which are not
        /// relayed here.
        /// </summary>
        void HeaderObject_Modified(object sender, EventArgs e)
        {
            if (this.Modified!=null)
            {
                this.Modified(this, new EventArgs());
            }
        }
        
        /// <summary>
        /// Minimal wrapper: its one member is the uint array helper for the "c_x0" child.
        /// </summary>
        public class c_x0_tabClass
        {
            protected RalnoZa.Parameter m_parameter = null;
            public c_x0_tabClass(RalnoZa.Parameter parameter = null)
            {
                m_parameter = null;
                if (parameter!=null)
                {
                    this.Initialize(parameter);
                }
            }
            public RalnoZa.Parameter Parameter
            {
                get
                {
                    return m_parameter;
                }
                set
                {
                    this.Initialize(value);
                }
            }
            public event EventHandler Modified;
            void Initialize(RalnoZa.Parameter parameter)
            {
                if (m_parameter!=null)
                {
                    m_parameter.Modified -= this.HeaderObject_Modified;
                }
                m_parameter = parameter;
                // The helper receives whatever Find returns, including null when the child is
                // missing.
                c_x0 = new RalnoZa.ParameterSimpleTypeArrayHelper<uint>(m_parameter.Find("c_x0"));
                m_parameter.Modified += new EventHandler(this.HeaderObject_Modified);
            }
            void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (this.Modified!=null)
                {
                    this.Modified(this, new EventArgs());
                }
            }
            /// <summary>
            /// Rebuilt on every rebind; the private setter keeps callers from swapping it out.
            /// </summary>
            public RalnoZa.ParameterSimpleTypeArrayHelper<uint> c_x0 { get; private set; }
        }
        
        public class c_x1_tabClass
        {
            protected RalnoZa.Parameter m_parameter = null;
            public c_x1_tabClass(RalnoZa.Parameter parameter = null)
            {
                m_parameter = null;
                if (parameter!=null)
                {
                    this.Initialize(parameter);
                }
            }
            public RalnoZa.Parameter Parameter
            {
                get
                {
                    return m_parameter;
                }
                set
                {
                    this.Initialize(value);
                }
            }
            public event EventHandler Modified;
            void Initialize(RalnoZa.Parameter parameter)
            {
                if (m_parameter!=null)
                {
                    m_parameter.Modified -= this.HeaderObject_Modified;
                }
                m_parameter = parameter;
                c_x1 = new RalnoZa.ParameterSimpleTypeArrayHelper<uint>(m_parameter.Find("c_x1"));
                m_parameter.Modified += new EventHandler(this.HeaderObject_Modified);
            }
            void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (this.Modified!=null)
                {
                    this.Modified(this, new EventArgs());
                }
            }
            /// <summary>
            /// Same pattern as c_x0, also with uint elements, for the "c_x1" child.
            /// </summary>
            public RalnoZa.ParameterSimpleTypeArrayHelper<uint> c_x1 { get; private set; }
        }
        
        public class m_tabClass
        {
            protected RalnoZa.Parameter m_parameter = null;
            public m_tabClass(RalnoZa.Parameter parameter = null)
            {
                m_parameter = null;
                if (parameter!=null)
                {
                    this.Initialize(parameter);
                }
            }
            public RalnoZa.Parameter Parameter
            {
                get
                {
                    return m_parameter;
                }
                set
                {
                    this.Initialize(value);
                }
            }
            public event EventHandler Modified;
            void Initialize(RalnoZa.Parameter parameter)
            {
                if (m_parameter!=null)
                {
                    m_parameter.Modified -= this.HeaderObject_Modified;
                }
                m_parameter = parameter;
                // Unlike the other tables, this one's elements are typed float.
                m = new RalnoZa.ParameterSimpleTypeArrayHelper<float>(m_parameter.Find("m"));
                m_parameter.Modified += new EventHandler(this.HeaderObject_Modified);
            }
            void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (this.Modified!=null)
                {
                    this.Modified(this, new EventArgs());
                }
            }
            public RalnoZa.ParameterSimpleTypeArrayHelper<float> m { get; private set; }
        }
        
        public class o_tabClass
        {
            protected RalnoZa.Parameter m_parameter = null;
            public o_tabClass(RalnoZa.Parameter parameter = null)
            {
                m_parameter = null;
                if (parameter!=null)
                {
                    this.Initialize(parameter);
                }
            }
            public RalnoZa.Parameter Parameter
            {
                get
                {
                    return m_parameter;
                }
                set
                {
                    this.Initialize(value);
                }
            }
            public event EventHandler Modified;
            void Initialize(RalnoZa.Parameter parameter)
            {
                if (m_parameter!=null)
                {
                    m_parameter.Modified -= this.HeaderObject_Modified;
                }
                m_parameter = parameter;
                // Elements are typed int here, as in s_tabClass.
                o = new RalnoZa.ParameterSimpleTypeArrayHelper<int>(m_parameter.Find("o"));
                m_parameter.Modified += new EventHandler(this.HeaderObject_Modified);
            }
            void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (this.Modified!=null)
                {
                    this.Modified(this, new EventArgs());
                }
            }
            public RalnoZa.ParameterSimpleTypeArrayHelper<int> o { get; private set; }
        }
        
        public class s_tabClass
        {
            protected RalnoZa.Parameter m_parameter = null;
            public s_tabClass(RalnoZa.Parameter parameter = null)
            {
                m_parameter = null;
                if (parameter!=null)
                {
                    this.Initialize(parameter);
                }
            }
            public RalnoZa.Parameter Parameter
            {
                get
                {
                    return m_parameter;
                }
                set
                {
                    this.Initialize(value);
                }
            }
            public event EventHandler Modified;
            void Initialize(RalnoZa.Parameter parameter)
            {
                if (m_parameter!=null)
                {
                    m_parameter.Modified -= this.HeaderObject_Modified;
                }
                m_parameter = parameter;
                // Built like o_tabClass, from the child named "s", with int elements.
                s = new RalnoZa.ParameterSimpleTypeArrayHelper<int>(m_parameter.Find("s"));
                m_parameter.Modified += new EventHandler(this.HeaderObject_Modified);
            }
            void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (this.Modified!=null)
                {
                    this.Modified(this, new EventArgs());
                }
            }
            public RalnoZa.ParameterSimpleTypeArrayHelper<int> s { get; private set; }
        }
    }
}
