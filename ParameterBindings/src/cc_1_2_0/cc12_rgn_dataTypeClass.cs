/*
 * Wraps a RalnoZa Parameter node that holds two tables and exposes them as typed members: c_tab
 * gives a float array helper over its child "c", and k_tab gives an int array helper over its
 * child "k". All three classes share one pattern. Binding a node, through the constructor or the
 * Parameter setter, rebuilds the child wrappers from named children and moves the Modified
 * subscription to that node. The node's change notifications are then re-raised with the wrapper
 * as sender.
 */
namespace cc_1_2_0
{
    using System;
    using RalnoZa;

    public class cc12_rgn_dataTypeClass
    {
        public c_tabClass c_tab;
        public k_tabClass k_tab;

        /// <summary>
        /// Null until a node is bound, and while it is null, c_tab and k_tab stay null too.
        /// </summary>
        protected Parameter m_parameter = null;

        /// <summary>
        /// A null argument leaves the wrapper unbound, because Initialize is skipped.
        /// </summary>
        public cc12_rgn_dataTypeClass(Parameter parameter = null)
        {
            m_parameter = null;
            if (parameter != null)
            {
                Initialize(parameter);
            }
        }

        public Parameter Parameter {
            get
            {
                return this.m_parameter; 
            }
            set
            {
                // The value must not be null, because Initialize calls Find on it and subscribes
                // to it.
                Initialize(value);
            }
        }

        public event EventHandler Modified;

        private void Initialize(Parameter parameter) 
        {
            // Detaching from the previous node stops that node from raising this wrapper's
            // Modified after a rebind. The removal matches because delegates compare equal by
            // target and method.
            if (m_parameter != null)
                m_parameter.Modified -= new EventHandler(HeaderObject_Modified);

            m_parameter = parameter;

            // Every rebind makes fresh child wrappers, so references taken earlier from c_tab or
            // k_tab stay tied to the old node's children.
            this.c_tab = 
                new c_tabClass(m_parameter.Find("c_tab"));
            this.k_tab = 
                new k_tabClass(m_parameter.Find("k_tab"));

            m_parameter.Modified += new EventHandler(HeaderObject_Modified);
        }

        private void HeaderObject_Modified(object sender, EventArgs e)
        {
            // The sender becomes this wrapper, not the node, and the EventArgs carry no data.
            if (Modified != null)
                Modified(this, new EventArgs());
        }

        public class c_tabClass
        {
            protected Parameter m_parameter = null;

        public c_tabClass(Parameter parameter = null)
        {
            m_parameter = null;
            if (parameter != null)
            {
             Initialize(parameter);
            }
        }

        public Parameter Parameter {
            get
            {
                return this.m_parameter; 
            }
            set
            {
                Initialize(value);
            }
        }

        public event EventHandler Modified;

        private void Initialize(Parameter parameter) 
        {
            if (m_parameter != null)
                m_parameter.Modified -= new EventHandler(HeaderObject_Modified);

            m_parameter = parameter;
                // The helper is built from whatever Find returns for "c", and no null check is
                // made here.
                this.c = new ParameterSimpleTypeArrayHelper<float>(m_parameter.Find("c"));

            m_parameter.Modified += new EventHandler(HeaderObject_Modified);
        }

        private void HeaderObject_Modified(object sender, EventArgs e)
        {
            if (Modified != null)
                Modified(this, new EventArgs());
        }

                public ParameterSimpleTypeArrayHelper<float> c { get; private set; } 
        }
        public class k_tabClass
        {
            protected Parameter m_parameter = null;

        public k_tabClass(Parameter parameter = null)
        {
            m_parameter = null;
            if (parameter != null)
            {
             Initialize(parameter);
            }
        }

        public Parameter Parameter {
            get
            {
                return this.m_parameter; 
            }
            set
            {
                Initialize(value);
            }
        }

        public event EventHandler Modified;

        private void Initialize(Parameter parameter) 
        {
            if (m_parameter != null)
                m_parameter.Modified -= new EventHandler(HeaderObject_Modified);

            m_parameter = parameter;
                // Same as c_tab, but typed int over the child "k".
                this.k = new ParameterSimpleTypeArrayHelper<int>(m_parameter.Find("k"));

            m_parameter.Modified += new EventHandler(HeaderObject_Modified);
        }

        private void HeaderObject_Modified(object sender, EventArgs e)
        {
            if (Modified != null)
                Modified(this, new EventArgs());
        }

                public ParameterSimpleTypeArrayHelper<int> k { get; private set; } 
        }

    }
}
