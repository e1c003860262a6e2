/*
 * Wraps the "chromatix_abf40_reserve" node. Five int options are read and written by name on that
 * node, and the radial_anchor_tab sub-section exposes a float array through
 * ParameterSimpleTypeArrayHelper. Binding goes from the constructor or the Parameter setter into
 * Initialize, which rebuilds radial_anchor_tab and moves the Modified subscription to the new
 * node. The node's Modified event is re-raised with this object as sender, and the sub-section
 * raises its own Modified event separately.
 */
using System;

using RalnoZa;

namespace abf_4_0_0
{
    public class chromatix_abf40_reserveTypeClass
    {
        /// <summary>
        /// Has no scalar properties. Its only member is the "radial_anchor" float array helper,
        /// rebuilt whenever the tab is bound.
        /// </summary>
        public class radial_anchor_tabClass
        {
            /// <summary>
            /// Replaced on each Initialize, so code holding the previous helper keeps working on
            /// the old node's array. The private setter stops outside code from swapping it.
            /// </summary>
            public ParameterSimpleTypeArrayHelper<float> radial_anchor { get; private set; }

            protected Parameter m_parameter = null;

            /// <summary>
            /// A null argument leaves the tab unbound. This happens when the parent's Find finds no
            /// "radial_anchor_tab" child.
            /// </summary>
            public radial_anchor_tabClass(Parameter parameter = null)
            {
                m_parameter = null;

                if (parameter != null)
                {
                    Initialize(parameter);
                }
            }

            public Parameter Parameter 
            {
                get
                {
                    return m_parameter;
                }
                // Assigning null detaches from the old node and then throws when Initialize
                // subscribes to the null node.
                set
                {
                    Initialize(value);
                }
            }

            public event EventHandler Modified;

            private void Initialize(Parameter parameter)
            {
                if (m_parameter != null)
                {
                    m_parameter.Modified -= HeaderObject_Modified;
                }

                m_parameter = parameter;
                // The result of Find is passed straight in, so a missing "radial_anchor" child
                // reaches the helper as null.
                radial_anchor = new ParameterSimpleTypeArrayHelper<float>(m_parameter.Find("radial_anchor"));
                m_parameter.Modified += HeaderObject_Modified;
            }

            private void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (Modified != null)
                {
                    Modified(this, new EventArgs());
                }
            }
        }

        /// <summary>
        /// Each int property below goes through its matching Parameter property. Every get or set
        /// therefore repeats the by-name lookup and throws NullReferenceException while this object
        /// is unbound.
        /// </summary>
        public Parameter cross_plane_enParameter
        {
            get
            {
                return m_parameter["cross_plane_en"];
            }
        }

        public int cross_plane_en
        {
            get
            {
                return (int)cross_plane_enParameter.Value;
            }
            set
            {
                cross_plane_enParameter.Value = value;
            }
        }

        public Parameter dark_desat_enParameter
        {
            get
            {
                return m_parameter["dark_desat_en"];
            }
        }

        public int dark_desat_en
        {
            get
            {
                return (int)dark_desat_enParameter.Value;
            }
            set
            {
                dark_desat_enParameter.Value = value;
            }
        }

        public Parameter dark_smooth_enParameter
        {
            get
            {
                return m_parameter["dark_smooth_en"];
            }
        }

        public int dark_smooth_en
        {
            get
            {
                return (int)dark_smooth_enParameter.Value;
            }
            set
            {
                dark_smooth_enParameter.Value = value;
            }
        }

        public Parameter act_adj_enParameter
        {
            get
            {
                return m_parameter["act_adj_en"];
            }
        }

        public int act_adj_en
        {
            get
            {
                return (int)act_adj_enParameter.Value;
            }
            set
            {
                act_adj_enParameter.Value = value;
            }
        }

        public Parameter blk_optParameter
        {
            get
            {
                return m_parameter["blk_opt"];
            }
        }

        public int blk_opt
        {
            get
            {
                return (int)blk_optParameter.Value;
            }
            set
            {
                blk_optParameter.Value = value;
            }
        }

        /// <summary>
        /// Null until a node is bound. After binding it always holds an object, but that object is
        /// unbound if the "radial_anchor_tab" child is missing.
        /// </summary>
        public radial_anchor_tabClass radial_anchor_tab;

        protected Parameter m_parameter = null;

        /// <summary>
        /// With no argument the object stays unbound until the Parameter setter is used.
        /// </summary>
        public chromatix_abf40_reserveTypeClass(Parameter parameter = null)
        {
            m_parameter = null;

            if (parameter != null)
            {
                Initialize(parameter);
            }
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

        public event EventHandler Modified;

        private void Initialize(Parameter parameter)
        {
            // Detaching first stops forwarding of the old node's changes after a rebind, and
            // prevents a double subscription when the same node is bound again.
            if (m_parameter != null)
            {
                m_parameter.Modified -= HeaderObject_Modified;
            }

            m_parameter = parameter;
            radial_anchor_tab = new radial_anchor_tabClass(m_parameter.Find("radial_anchor_tab"));
            m_parameter.Modified += HeaderObject_Modified;
        }

        /// <summary>
        /// Only this node's own Modified event is forwarded. The tab's Modified event is not
        /// chained into this class.
        /// </summary>
        private void HeaderObject_Modified(object sender, EventArgs e)
        {
            if (Modified != null)
            {
                Modified(this, new EventArgs());
            }
        }
    }
}
