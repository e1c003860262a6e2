/*
 * Binds a region node to four nested table wrappers, one per channel table child, each exposing a
 * single uint array child through ParameterSimpleTypeArrayHelper. Assigning Parameter on the outer
 * class looks up the four tables by name and builds a fresh wrapper for each, replacing any
 * earlier ones; each table wrapper in turn builds its array helper from its own child. Every level
 * detaches from the previous parameter before attaching to the new one, and re-raises that
 * parameter's Modified as its own event. This type is the pedestal13_rgn_data member of
 * mod_pedestal13_cct_dataTypeClass.
 */
using RalnoZa;

namespace pedestal_1_3_0
{
    public class pedestal13_rgn_dataTypeClass
    {
        /// <summary>
        /// The four fields are replaced with new objects on every Parameter assignment, so
        /// references held by callers go stale and their Modified subscriptions are not carried
        /// over.
        /// </summary>
        public pedestal13_rgn_dataTypeClass.channel_black_level_r_tabClass channel_black_level_r_tab;
        public pedestal13_rgn_dataTypeClass.channel_black_level_gr_tabClass channel_black_level_gr_tab;
        public pedestal13_rgn_dataTypeClass.channel_black_level_gb_tabClass channel_black_level_gb_tab;
        public pedestal13_rgn_dataTypeClass.channel_black_level_b_tabClass channel_black_level_b_tab;

        /// <summary>
        /// Holds the region node; each of the four table wrappers holds its own child of it.
        /// </summary>
        protected Parameter m_parameter = null;

        public pedestal13_rgn_dataTypeClass(Parameter parameter = null)
        {
            if(parameter != null) Initialize(parameter);
        }

        public Parameter Parameter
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

        public event System.EventHandler Modified;

        private void Initialize(Parameter parameter)
        {
            // Detaching first keeps the old parameter from raising this wrapper's Modified after a
            // switch.
            if (m_parameter != null) m_parameter.Modified -= HeaderObject_Modified;
            m_parameter = parameter;
            // Find is passed through without a null check; a missing table gives a wrapper whose
            // Parameter and array helper stay null.
            channel_black_level_r_tab = new pedestal13_rgn_dataTypeClass.channel_black_level_r_tabClass(m_parameter.Find("channel_black_level_r_tab"));
            channel_black_level_gr_tab = new pedestal13_rgn_dataTypeClass.channel_black_level_gr_tabClass(m_parameter.Find("channel_black_level_gr_tab"));
            channel_black_level_gb_tab = new pedestal13_rgn_dataTypeClass.channel_black_level_gb_tabClass(m_parameter.Find("channel_black_level_gb_tab"));
            channel_black_level_b_tab = new pedestal13_rgn_dataTypeClass.channel_black_level_b_tabClass(m_parameter.Find("channel_black_level_b_tab"));
            m_parameter.Modified += HeaderObject_Modified;
        }

        private void HeaderObject_Modified(object sender, System.EventArgs e)
        {
            if (Modified != null) Modified(this, new System.EventArgs());
        }
        
        
        /// <summary>
        /// Wraps the r table; its only content is the channel_black_level_r array.
        /// </summary>
        public class channel_black_level_r_tabClass
        {

            protected Parameter m_parameter = null;

            public channel_black_level_r_tabClass(Parameter parameter = null)
            {
                if(parameter != null) Initialize(parameter);
            }

            public Parameter Parameter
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

            public event System.EventHandler Modified;
            /// <summary>
            /// Private setter: replaced only by Initialize, so it tracks the current Parameter; it
            /// is null while no Parameter has been set.
            /// </summary>
            public ParameterSimpleTypeArrayHelper<uint> channel_black_level_r { get; private set; }

            private void Initialize(Parameter parameter)
            {
                if (m_parameter != null) m_parameter.Modified -= HeaderObject_Modified;
                m_parameter = parameter;
                // The helper is built over whatever Find returns, including null when the array
                // child is missing.
                channel_black_level_r = new ParameterSimpleTypeArrayHelper<uint>(m_parameter.Find("channel_black_level_r"));
                m_parameter.Modified += HeaderObject_Modified;
            }

            private void HeaderObject_Modified(object sender, System.EventArgs e)
            {
                if (Modified != null) Modified(this, new System.EventArgs());
            }
            
        }
        
        /// <summary>
        /// Same pattern as the r table, bound to channel_black_level_gr.
        /// </summary>
        public class channel_black_level_gr_tabClass
        {

            protected Parameter m_parameter = null;

            public channel_black_level_gr_tabClass(Parameter parameter = null)
            {
                if(parameter != null) Initialize(parameter);
            }

            public Parameter Parameter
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

            public event System.EventHandler Modified;
            /// <summary>
            /// A new helper is created each time Parameter is assigned, so a helper obtained
            /// earlier keeps pointing at the old array after a reassignment.
            /// </summary>
            public ParameterSimpleTypeArrayHelper<uint> channel_black_level_gr { get; private set; }

            private void Initialize(Parameter parameter)
            {
                if (m_parameter != null) m_parameter.Modified -= HeaderObject_Modified;
                m_parameter = parameter;
                channel_black_level_gr = new ParameterSimpleTypeArrayHelper<uint>(m_parameter.Find("channel_black_level_gr"));
                m_parameter.Modified += HeaderObject_Modified;
            }

            private void HeaderObject_Modified(object sender, System.EventArgs e)
            {
                if (Modified != null) Modified(this, new System.EventArgs());
            }
            
        }
        
        /// <summary>
        /// Same pattern, bound to channel_black_level_gb.
        /// </summary>
        public class channel_black_level_gb_tabClass
        {

            protected Parameter m_parameter = null;

            public channel_black_level_gb_tabClass(Parameter parameter = null)
            {
                if(parameter != null) Initialize(parameter);
            }

            public Parameter Parameter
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

            public event System.EventHandler Modified;
            /// <summary>
            /// Null until Initialize runs.
            /// </summary>
            public ParameterSimpleTypeArrayHelper<uint> channel_black_level_gb { get; private set; }

            private void Initialize(Parameter parameter)
            {
                if (m_parameter != null) m_parameter.Modified -= HeaderObject_Modified;
                m_parameter = parameter;
                channel_black_level_gb = new ParameterSimpleTypeArrayHelper<uint>(m_parameter.Find("channel_black_level_gb"));
                m_parameter.Modified += HeaderObject_Modified;
            }

            private void HeaderObject_Modified(object sender, System.EventArgs e)
            {
                if (Modified != null) Modified(this, new System.EventArgs());
            }
            
        }
        
        /// <summary>
        /// Same pattern, bound to channel_black_level_b.
        /// </summary>
        public class channel_black_level_b_tabClass
        {

            protected Parameter m_parameter = null;

            public channel_black_level_b_tabClass(Parameter parameter = null)
            {
                if(parameter != null) Initialize(parameter);
            }

            public Parameter Parameter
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

            public event System.EventHandler Modified;
            public ParameterSimpleTypeArrayHelper<uint> channel_black_level_b { get; private set; }

            private void Initialize(Parameter parameter)
            {
                if (m_parameter != null) m_parameter.Modified -= HeaderObject_Modified;
                m_parameter = parameter;
                // The uint type argument is shared by all four tables.
                channel_black_level_b = new ParameterSimpleTypeArrayHelper<uint>(m_parameter.Find("channel_black_level_b"));
                m_parameter.Modified += HeaderObject_Modified;
            }

            private void HeaderObject_Modified(object sender, System.EventArgs e)
            {
                // The sender is this table wrapper, so a handler shared across tables can tell
                // them apart by sender.
                if (Modified != null) Modified(this, new System.EventArgs());
            }
            
        }
        
    }
    
}
