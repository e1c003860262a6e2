/*
 * Wraps a Parameter node holding four float tables and exposes each as a nested wrapper whose
 * array helper is built from a child found by name under that node. A node is bound either by the
 * constructor, when it is given a non-null one, or later through the Parameter setter. Both paths
 * go through Initialize, which rebuilds all four table wrappers from the current node. Every
 * wrapper, outer and nested, subscribes to its own node's Modified event and re-raises it as its
 * own Modified event with itself as sender. Rebinding replaces the table wrapper objects, so
 * handlers attached to an earlier table wrapper stay on the discarded instance.
 */
using System;
using RalnoZa;

namespace lsc_4_0_0
{
    public class lsc40_golden_rgn_dataTypeClass
    {
        /// <summary>
        /// Binds the child node that holds the r_gain array. The gr_gain, gb_gain and b_gain
        /// wrappers below repeat this pattern and differ only in the child name they look up.
        /// </summary>
        public class r_gain_tabClass
        {
            /// <summary>
            /// Null until Initialize runs; while it is null, r_gain is also null and the Parameter
            /// getter returns null.
            /// </summary>
            protected RalnoZa.Parameter m_parameter = null;
            public RalnoZa.Parameter Parameter { get { return m_parameter; } set { Initialize(value); } }
            public event EventHandler Modified;
            /// <summary>
            /// Passing null, which happens when the outer Find yields null, leaves the wrapper
            /// unbound, with no subscription and no helper.
            /// </summary>
            public r_gain_tabClass(Parameter parameter = null)
            {
                m_parameter = null;
                if (parameter != null)
                {
                    Initialize(parameter);
                }
            }
            /// <summary>
            /// Detaches from the previously bound node first so that node can no longer raise this
            /// wrapper's event, then stores the new node, builds the helper from it and subscribes
            /// last. The argument must not be null because it is dereferenced, and the Parameter
            /// setter passes its value straight here.
            /// </summary>
            void Initialize(RalnoZa.Parameter parameter)
            {
                if (m_parameter != null)
                    m_parameter.Modified -= new System.EventHandler(this.HeaderObject_Modified);
                m_parameter = parameter;
                // Each call replaces any earlier helper, so callers still holding the old helper
                // keep reading the old node's child.
                r_gain = new ParameterSimpleTypeArrayHelper<float>(m_parameter.Find("r_gain"));
                m_parameter.Modified += new System.EventHandler(this.HeaderObject_Modified);
            }
            /// <summary>
            /// Relays the event with this wrapper as sender and a fresh EventArgs, so listeners
            /// never see the underlying Parameter or the original arguments.
            /// </summary>
            private void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (Modified != null)
                    Modified(this, new EventArgs());
            }
            public ParameterSimpleTypeArrayHelper<float> r_gain { get; private set; }
        }
        /// <summary>
        /// Null until the outer Initialize runs, and reassigned on every rebind.
        /// </summary>
        public r_gain_tabClass r_gain_tab;
        public class gr_gain_tabClass
        {
            protected RalnoZa.Parameter m_parameter = null;
            public RalnoZa.Parameter Parameter { get { return m_parameter; } set { Initialize(value); } }
            public event EventHandler Modified;
            public gr_gain_tabClass(Parameter parameter = null)
            {
                m_parameter = null;
                if (parameter != null)
                {
                    Initialize(parameter);
                }
            }
            void Initialize(RalnoZa.Parameter parameter)
            {
                if (m_parameter != null)
                    m_parameter.Modified -= new System.EventHandler(this.HeaderObject_Modified);
                m_parameter = parameter;
                gr_gain = new ParameterSimpleTypeArrayHelper<float>(m_parameter.Find("gr_gain"));
                m_parameter.Modified += new System.EventHandler(this.HeaderObject_Modified);
            }
            private void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (Modified != null)
                    Modified(this, new EventArgs());
            }
            public ParameterSimpleTypeArrayHelper<float> gr_gain { get; private set; }
        }
        public gr_gain_tabClass gr_gain_tab;
        public class gb_gain_tabClass
        {
            protected RalnoZa.Parameter m_parameter = null;
            public RalnoZa.Parameter Parameter { get { return m_parameter; } set { Initialize(value); } }
            public event EventHandler Modified;
            public gb_gain_tabClass(Parameter parameter = null)
            {
                m_parameter = null;
                if (parameter != null)
                {
                    Initialize(parameter);
                }
            }
            void Initialize(RalnoZa.Parameter parameter)
            {
                if (m_parameter != null)
                    m_parameter.Modified -= new System.EventHandler(this.HeaderObject_Modified);
                m_parameter = parameter;
                gb_gain = new ParameterSimpleTypeArrayHelper<float>(m_parameter.Find("gb_gain"));
                m_parameter.Modified += new System.EventHandler(this.HeaderObject_Modified);
            }
            private void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (Modified != null)
                    Modified(this, new EventArgs());
            }
            public ParameterSimpleTypeArrayHelper<float> gb_gain { get; private set; }
        }
        public gb_gain_tabClass gb_gain_tab;
        public class b_gain_tabClass
        {
            protected RalnoZa.Parameter m_parameter = null;
            public RalnoZa.Parameter Parameter { get { return m_parameter; } set { Initialize(value); } }
            public event EventHandler Modified;
            public b_gain_tabClass(Parameter parameter = null)
            {
                m_parameter = null;
                if (parameter != null)
                {
                    Initialize(parameter);
                }
            }
            void Initialize(RalnoZa.Parameter parameter)
            {
                if (m_parameter != null)
                    m_parameter.Modified -= new System.EventHandler(this.HeaderObject_Modified);
                m_parameter = parameter;
                b_gain = new ParameterSimpleTypeArrayHelper<float>(m_parameter.Find("b_gain"));
                m_parameter.Modified += new System.EventHandler(this.HeaderObject_Modified);
            }
            private void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (Modified != null)
                    Modified(this, new EventArgs());
            }
            public ParameterSimpleTypeArrayHelper<float> b_gain { get; private set; }
        }
        public b_gain_tabClass b_gain_tab;
    
        /// <summary>
        /// Outer bound node; the four table fields are derived from it and are rebuilt whenever it
        /// changes.
        /// </summary>
        protected RalnoZa.Parameter m_parameter;
        public lsc40_golden_rgn_dataTypeClass(Parameter parameter = null)
        {
            m_parameter = null;
            if (parameter != null)
            {
                Initialize(parameter);
            }
        }
        public RalnoZa.Parameter Parameter { get { return m_parameter; } set { Initialize(value); } }
        public event EventHandler Modified;
        /// <summary>
        /// Stores the node before the Find calls because each lookup runs against m_parameter. The
        /// subscription is added only after the children are built, so the outer event is attached
        /// last.
        /// </summary>
        void Initialize(RalnoZa.Parameter parameter)
        {
            if (m_parameter != null)
                m_parameter.Modified -= new System.EventHandler(this.HeaderObject_Modified);
            m_parameter = parameter;
            r_gain_tab = new r_gain_tabClass(m_parameter.Find("r_gain_tab"));
            gr_gain_tab = new gr_gain_tabClass(m_parameter.Find("gr_gain_tab"));
            gb_gain_tab = new gb_gain_tabClass(m_parameter.Find("gb_gain_tab"));
            b_gain_tab = new b_gain_tabClass(m_parameter.Find("b_gain_tab"));
            m_parameter.Modified += new System.EventHandler(this.HeaderObject_Modified);
        }
        /// <summary>
        /// Only changes reported by the outer node reach this event; this code does not connect the
        /// four table wrappers' Modified events to it.
        /// </summary>
        private void HeaderObject_Modified(object sender, EventArgs e)
        {
            if (Modified != null)
                Modified(this, new EventArgs());
        }
    }
}
