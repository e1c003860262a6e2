/*
 * Binds a RalnoZa.Parameter node and its four children, looked up as r_gain_tab, gr_gain_tab,
 * gb_gain_tab and b_gain_tab, to typed wrappers. Each child wrapper in turn exposes its own child,
 * named like itself without the _tab suffix, as a ParameterSimpleTypeArrayHelper<float>. Every
 * class binds in Initialize, which is reached from the constructor when a node is given or from
 * the Parameter setter. Initialize detaches from the old node, stores the new one, builds the
 * child wrappers from Find results and then subscribes to the new node. Each wrapper re-raises
 * only its own node's Modified event, with itself as sender.
 */
using System;

namespace lsc_3_4_0
{
    /// <summary>Backing fields and properties for the class lsc34_golden_rgn_dataTypeClass</summary>
    public class lsc34_golden_rgn_dataTypeClass
    {
        /// <summary>
        /// All four child fields are replaced by new instances on every bind, so handlers attached
        /// to an earlier instance's Modified event stay with that old object.
        /// </summary>
        public lsc34_golden_rgn_dataTypeClass.r_gain_tabClass r_gain_tab;
        public lsc34_golden_rgn_dataTypeClass.gr_gain_tabClass gr_gain_tab;
        public lsc34_golden_rgn_dataTypeClass.gb_gain_tabClass gb_gain_tab;
        public lsc34_golden_rgn_dataTypeClass.b_gain_tabClass b_gain_tab;
        protected RalnoZa.Parameter m_parameter;

        /// <summary>
        /// Passing null, the default, skips Initialize, so m_parameter and all four child fields
        /// stay null until Parameter is set.
        /// </summary>
        public lsc34_golden_rgn_dataTypeClass(RalnoZa.Parameter parameter = null)
        {
            m_parameter = null;

            if (parameter != null)
            {
                Initialize(parameter);
            }
        }

        /// <summary>
        /// The setter rebinds unconditionally, even to the same node. It needs a non-null value,
        /// because Initialize calls Find on it at once.
        /// </summary>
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

        /// <summary>
        /// Raised with this wrapper as sender when the bound node raises Modified. Events raised by
        /// the four child wrappers are not forwarded here, since this class subscribes to none of
        /// them.
        /// </summary>
        public event EventHandler Modified;

        private void Initialize(RalnoZa.Parameter parameter)
        {
          // The old subscription must be removed before m_parameter is overwritten; afterwards the
          // old node can no longer be reached and would keep a delegate to this wrapper.
          if (m_parameter != null)
          {
            m_parameter.Modified -= HeaderObject_Modified;
          }
          m_parameter = parameter;
        
          // The Find result goes in unchecked; a null result gives a child wrapper whose
          // constructor skips binding, leaving its Parameter and r_gain null.
          r_gain_tab = new r_gain_tabClass(m_parameter.Find("r_gain_tab"));
          gr_gain_tab = new gr_gain_tabClass(m_parameter.Find("gr_gain_tab"));
          gb_gain_tab = new gb_gain_tabClass(m_parameter.Find("gb_gain_tab"));
          b_gain_tab = new b_gain_tabClass(m_parameter.Find("b_gain_tab"));

          // When the same node is bound again, the handler was removed above and is added back
          // here, so it is attached once.
          m_parameter.Modified += new EventHandler(HeaderObject_Modified);
        }
        
        /// <summary>
        /// Sends a fresh EventArgs and replaces the sender, so listeners see this wrapper rather
        /// than the node; the null check skips the call when nothing is subscribed.
        /// </summary>
        private void HeaderObject_Modified(object sender, EventArgs e)
        {
            if (Modified != null)
            {
                Modified(this, new EventArgs());
            }
        }
        
        /// <summary>
        /// Uses the same binding pattern as the outer class for one child node; its only state is
        /// that node and the helper built from it.
        /// </summary>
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
            
              // A new helper is made on each bind; a reference taken earlier from r_gain is not
              // updated to it.
              r_gain = new RalnoZa.ParameterSimpleTypeArrayHelper<float>(m_parameter.Find("r_gain"));

              m_parameter.Modified += new EventHandler(HeaderObject_Modified);
            }
            
            private void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (Modified != null)
                {
                    Modified(this, new EventArgs());
                }
            }
            
            /// <summary>
            /// Only Initialize assigns this, and it stays null when the wrapper was built without a
            /// node.
            /// </summary>
            public RalnoZa.ParameterSimpleTypeArrayHelper<float> r_gain { get; private set; }
        } // End lsc34_golden_rgn_dataTypeClass.r_gain_tabClass
        
        /// <summary>
        /// Same pattern as r_gain_tabClass, binding the child named gr_gain.
        /// </summary>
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
            
              gr_gain = new RalnoZa.ParameterSimpleTypeArrayHelper<float>(m_parameter.Find("gr_gain"));

              m_parameter.Modified += new EventHandler(HeaderObject_Modified);
            }
            
            private void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (Modified != null)
                {
                    Modified(this, new EventArgs());
                }
            }
            
            public RalnoZa.ParameterSimpleTypeArrayHelper<float> gr_gain { get; private set; }
        } // End lsc34_golden_rgn_dataTypeClass.gr_gain_tabClass
        
        /// <summary>
        /// Same pattern as r_gain_tabClass, binding the child named gb_gain.
        /// </summary>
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
            
              gb_gain = new RalnoZa.ParameterSimpleTypeArrayHelper<float>(m_parameter.Find("gb_gain"));

              m_parameter.Modified += new EventHandler(HeaderObject_Modified);
            }
            
            private void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (Modified != null)
                {
                    Modified(this, new EventArgs());
                }
            }
            
            public RalnoZa.ParameterSimpleTypeArrayHelper<float> gb_gain { get; private set; }
        } // End lsc34_golden_rgn_dataTypeClass.gb_gain_tabClass
        
        /// <summary>
        /// Same pattern as r_gain_tabClass, binding the child named b_gain.
        /// </summary>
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
            
              b_gain = new RalnoZa.ParameterSimpleTypeArrayHelper<float>(m_parameter.Find("b_gain"));

              m_parameter.Modified += new EventHandler(HeaderObject_Modified);
            }
            
            private void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (Modified != null)
                {
                    Modified(this, new EventArgs());
                }
            }
            
            public RalnoZa.ParameterSimpleTypeArrayHelper<float> b_gain { get; private set; }
        } // End lsc34_golden_rgn_dataTypeClass.b_gain_tabClass
        
    } // End lsc34_golden_rgn_dataTypeClass
} // End lsc_3_4_0
