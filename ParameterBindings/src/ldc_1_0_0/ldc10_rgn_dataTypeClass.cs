/*
 * Exposes a parameter node holding four integer grid tables as a tree of typed wrappers. Binding a
 * node, from the constructor or the Parameter setter, looks up four children by name, builds a new
 * nested wrapper around each, and then subscribes to the node's Modified event. Every wrapper,
 * outer or nested, re-raises its own node's Modified as its own Modified, with itself as sender.
 * Each nested class repeats the same bind-and-forward pattern around one child array, which it
 * exposes through an int array helper.
 */
namespace ldc_1_0_0
{
    using System;

    public class ldc10_rgn_dataTypeClass 
    {
        /// <summary>
        /// The currently bound node, or null until one is assigned; the table fields below are set
        /// only while a node is bound.
        /// </summary>
        protected RalnoZa.Parameter m_parameter;

        public ldc10_rgn_dataTypeClass(RalnoZa.Parameter parameter = null) 
        {
            m_parameter = null;
            // A null argument leaves the wrapper unbound: Initialize is skipped, so the four table
            // fields stay null and no handler is attached to any node.
            if (parameter != null)
            {
                Initialize(parameter);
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
                // Assigning rebinds the whole wrapper and replaces every table field with new
                // objects; the value must be non-null, because Initialize calls Find on it.
                Initialize(value);
            }
        }
        
        public event EventHandler Modified;

        private void Initialize(RalnoZa.Parameter parameter)
        {
            // Detaching from the previous node first stops its changes from raising this wrapper's
            // Modified, and keeps a rebind to the same node from attaching the handler twice.
            if (m_parameter != null)
            {
                m_parameter.Modified -= HeaderObject_Modified;
            }
            m_parameter = parameter;
            // Each table is located by name; when Find yields null, the table wrapper is created
            // unbound, since its constructor skips Initialize for null.
            ctc_grid_x_tab = new ctc_grid_x_tabClass(m_parameter.Find("ctc_grid_x_tab"));
            ctc_grid_y_tab = new ctc_grid_y_tabClass(m_parameter.Find("ctc_grid_y_tab"));
            ld_i2u_grid_x_tab = new ld_i2u_grid_x_tabClass(m_parameter.Find("ld_i2u_grid_x_tab"));
            ld_i2u_grid_y_tab = new ld_i2u_grid_y_tabClass(m_parameter.Find("ld_i2u_grid_y_tab"));
            // Because the handler is attached last, a Modified raised on this node while the
            // tables are being rebuilt is not forwarded.
            m_parameter.Modified += HeaderObject_Modified;
        }
        
        /// <summary>
        /// These public fields are replaced wholesale on each rebind, so references taken earlier
        /// keep pointing at the old wrappers and their old child nodes.
        /// </summary>
        public ctc_grid_x_tabClass ctc_grid_x_tab;

        public ctc_grid_y_tabClass ctc_grid_y_tab;

        public ld_i2u_grid_x_tabClass ld_i2u_grid_x_tab;

        public ld_i2u_grid_y_tabClass ld_i2u_grid_y_tab;
        
        private void HeaderObject_Modified(object sender, EventArgs e)
        {
            // Nothing is raised when there are no listeners; listeners receive this wrapper as
            // sender, not the node that changed, along with a fresh EventArgs.
            if (Modified != null)
            {
                Modified(this, new EventArgs());
            }
        }
        
        /// <summary>
        /// Same bind-and-forward shape as the outer class, bound to the node that holds the
        /// ctc_grid_x array.
        /// </summary>
        public class ctc_grid_x_tabClass 
        {
            protected RalnoZa.Parameter m_parameter;

            public ctc_grid_x_tabClass(RalnoZa.Parameter parameter = null) 
            {
                m_parameter = null;
                if (parameter != null)
                {
                    Initialize(parameter);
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
                    Initialize(value);
                }
            }
            
            public event EventHandler Modified;

            private void Initialize(RalnoZa.Parameter parameter)
            {
                if (m_parameter != null)
                {
                    // Detaching first keeps events from a replaced node out of this wrapper, and
                    // avoids a duplicate handler when the same node is bound again.
                    m_parameter.Modified -= HeaderObject_Modified;
                }
                m_parameter = parameter;
                // A new helper is built on every bind, so a helper held across a Parameter
                // assignment still refers to the previous array.
                ctc_grid_x = new RalnoZa.ParameterSimpleTypeArrayHelper<int>(m_parameter.Find("ctc_grid_x"));
                m_parameter.Modified += HeaderObject_Modified;
            }
            
            private void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (Modified != null)
                {
                    Modified(this, new EventArgs());
                }
            }
            
            /// <summary>
            /// Only Initialize assigns this property, and it stays null while the wrapper is
            /// unbound.
            /// </summary>
            public RalnoZa.ParameterSimpleTypeArrayHelper<int> ctc_grid_x
            {
                get;
                private set;
            }
        }
        
        /// <summary>
        /// Identical in shape to ctc_grid_x_tabClass, bound to the node holding the ctc_grid_y
        /// array.
        /// </summary>
        public class ctc_grid_y_tabClass 
        {
            protected RalnoZa.Parameter m_parameter;

            public ctc_grid_y_tabClass(RalnoZa.Parameter parameter = null) 
            {
                m_parameter = null;
                if (parameter != null)
                {
                    Initialize(parameter);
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
                    Initialize(value);
                }
            }
            
            public event EventHandler Modified;

            private void Initialize(RalnoZa.Parameter parameter)
            {
                if (m_parameter != null)
                {
                    m_parameter.Modified -= HeaderObject_Modified;
                }
                m_parameter = parameter;
                ctc_grid_y = new RalnoZa.ParameterSimpleTypeArrayHelper<int>(m_parameter.Find("ctc_grid_y"));
                m_parameter.Modified += HeaderObject_Modified;
            }
            
            private void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (Modified != null)
                {
                    Modified(this, new EventArgs());
                }
            }
            
            public RalnoZa.ParameterSimpleTypeArrayHelper<int> ctc_grid_y
            {
                get;
                private set;
            }
        }
        
        /// <summary>
        /// Same pattern again, for the node holding the ld_i2u_grid_x array.
        /// </summary>
        public class ld_i2u_grid_x_tabClass 
        {
            protected RalnoZa.Parameter m_parameter;

            public ld_i2u_grid_x_tabClass(RalnoZa.Parameter parameter = null) 
            {
                m_parameter = null;
                if (parameter != null)
                {
                    Initialize(parameter);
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
                    Initialize(value);
                }
            }
            
            public event EventHandler Modified;

            private void Initialize(RalnoZa.Parameter parameter)
            {
                if (m_parameter != null)
                {
                    m_parameter.Modified -= HeaderObject_Modified;
                }
                m_parameter = parameter;
                ld_i2u_grid_x = new RalnoZa.ParameterSimpleTypeArrayHelper<int>(m_parameter.Find("ld_i2u_grid_x"));
                m_parameter.Modified += HeaderObject_Modified;
            }
            
            private void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (Modified != null)
                {
                    Modified(this, new EventArgs());
                }
            }
            
            public RalnoZa.ParameterSimpleTypeArrayHelper<int> ld_i2u_grid_x
            {
                get;
                private set;
            }
        }
        
        /// <summary>
        /// Same pattern again, for the node holding the ld_i2u_grid_y array.
        /// </summary>
        public class ld_i2u_grid_y_tabClass 
        {
            protected RalnoZa.Parameter m_parameter;

            public ld_i2u_grid_y_tabClass(RalnoZa.Parameter parameter = null) 
            {
                m_parameter = null;
                if (parameter != null)
                {
                    Initialize(parameter);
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
                    Initialize(value);
                }
            }
            
            public event EventHandler Modified;

            private void Initialize(RalnoZa.Parameter parameter)
            {
                if (m_parameter != null)
                {
                    m_parameter.Modified -= HeaderObject_Modified;
                }
                m_parameter = parameter;
                ld_i2u_grid_y = new RalnoZa.ParameterSimpleTypeArrayHelper<int>(m_parameter.Find("ld_i2u_grid_y"));
                m_parameter.Modified += HeaderObject_Modified;
            }
            
            private void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (Modified != null)
                {
                    Modified(this, new EventArgs());
                }
            }
            
            public RalnoZa.ParameterSimpleTypeArrayHelper<int> ld_i2u_grid_y
            {
                get;
                private set;
            }
        }
    }
}
