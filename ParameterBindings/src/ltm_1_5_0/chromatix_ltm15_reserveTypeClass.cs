/*
 * Wraps a reserved-parameter node: a set of unsigned flags, float coefficients and thresholds read
 * and written by child name, plus three table sections that each expose one array helper. Binding
 * a node detaches from the previous one, rebuilds the three table wrappers from Find results and
 * subscribes to the new node's Modified event, which is relayed with this object as sender. Scalar
 * properties keep no copies; every get and set goes to the bound node, so they reflect changes
 * made through other references to the same node.
 */
namespace ltm_1_5_0 {
    using System;
    using RalnoZa;

    public class chromatix_ltm15_reserveTypeClass
    {
        /// <summary>
        /// Table wrappers are replaced on every rebind; a reference taken before a rebind keeps
        /// pointing at the old node's table.
        /// </summary>
        public wt_tabClass wt_tab;
        public mask_rect_curve_tabClass mask_rect_curve_tab;
        public ltm_curve_tabClass ltm_curve_tab;
        /// <summary>
        /// Null until a node is bound; every scalar property below indexes into it.
        /// </summary>
        protected RalnoZa.Parameter m_parameter;
        /// <summary>
        /// A null argument leaves the tables null and attaches no handler.
        /// </summary>
        public chromatix_ltm15_reserveTypeClass(RalnoZa.Parameter parameter = null)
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
                // Rebinding rebuilds the tables but keeps this object's Modified subscribers,
                // since the event belongs to the wrapper.
                Initialize(value);
            }
        }

        public event System.EventHandler Modified;

        /// <summary>
        /// Detach, replace, rebuild, then subscribe: detaching first is the only point at which the
        /// old node is still reachable, and subscribing last means a relayed change finds the
        /// tables already pointing at the new node.
        /// </summary>
        private void Initialize(RalnoZa.Parameter parameter)
        {
            if (m_parameter != null)
            {
                m_parameter.Modified -= new System.EventHandler(HeaderObject_Modified);
            }
            m_parameter = parameter;
            // Each table is located with Find; when the result is null the table wrapper is still
            // created but left unbound, because its constructor skips Initialize for null.
            this.wt_tab = new chromatix_ltm15_reserveTypeClass.wt_tabClass(m_parameter.Find("wt_tab"));
            this.mask_rect_curve_tab = new chromatix_ltm15_reserveTypeClass.mask_rect_curve_tabClass(m_parameter.Find("mask_rect_curve_tab"));
            this.ltm_curve_tab = new chromatix_ltm15_reserveTypeClass.ltm_curve_tabClass(m_parameter.Find("ltm_curve_tab"));
            m_parameter.Modified += new System.EventHandler(HeaderObject_Modified);
        }

        /// <summary>
        /// Sends a new EventArgs, so subscribers learn only that something under this node changed,
        /// not which field.
        /// </summary>
        private void HeaderObject_Modified(object sender, System.EventArgs e)
        {
            if (Modified != null)
            {
                Modified(this, new System.EventArgs());
            }
        }

        /// <summary>
        /// Each ...Parameter property returns the raw child node so callers can reach more than its
        /// value; the plain property of the same name casts that node's Value.
        /// </summary>
        public RalnoZa.Parameter ltm_enParameter
        {
            get
            {
                return m_parameter["ltm_en"];
            }
        }
        /// <summary>
        /// Flags here are typed uint, so the setter takes any unsigned number; nothing in this
        /// class limits them to 0 or 1.
        /// </summary>
        public uint ltm_en
        {
            get
            {
                return (uint)ltm_enParameter.Value;
            }
            set
            {
                ltm_enParameter.Value = value;
            }
        }
        public RalnoZa.Parameter data_collect_enParameter
        {
            get
            {
                return m_parameter["data_collect_en"];
            }
        }
        /// <summary>
        /// Read afresh from the node at each access, like every scalar here, so no value is held
        /// between calls.
        /// </summary>
        public uint data_collect_en
        {
            get
            {
                return (uint)data_collect_enParameter.Value;
            }
            set
            {
                data_collect_enParameter.Value = value;
            }
        }
        public RalnoZa.Parameter img_process_enParameter
        {
            get
            {
                return m_parameter["img_process_en"];
            }
        }
        /// <summary>
        /// Another flag under the same rules: uint, fetched by name on each access, no check on the
        /// written value.
        /// </summary>
        public uint img_process_en
        {
            get
            {
                return (uint)img_process_enParameter.Value;
            }
            set
            {
                img_process_enParameter.Value = value;
            }
        }
        public RalnoZa.Parameter gamma_enParameter
        {
            get
            {
                return m_parameter["gamma_en"];
            }
        }
        /// <summary>
        /// gamma_en and igamma_en are separate children, so setting one leaves the other unchanged.
        /// </summary>
        public uint gamma_en
        {
            get
            {
                return (uint)gamma_enParameter.Value;
            }
            set
            {
                gamma_enParameter.Value = value;
            }
        }
        public RalnoZa.Parameter igamma_enParameter
        {
            get
            {
                return m_parameter["igamma_en"];
            }
        }
        public uint igamma_en
        {
            get
            {
                return (uint)igamma_enParameter.Value;
            }
            set
            {
                igamma_enParameter.Value = value;
            }
        }
        public RalnoZa.Parameter ltm_scale_manual_curve_enableParameter
        {
            get
            {
                return m_parameter["ltm_scale_manual_curve_enable"];
            }
        }
        /// <summary>
        /// Stored as uint like the enable flags above and handled the same way.
        /// </summary>
        public uint ltm_scale_manual_curve_enable
        {
            get
            {
                return (uint)ltm_scale_manual_curve_enableParameter.Value;
            }
            set
            {
                ltm_scale_manual_curve_enableParameter.Value = value;
            }
        }
        public RalnoZa.Parameter c1Parameter
        {
            get
            {
                return m_parameter["c1"];
            }
        }
        /// <summary>
        /// The four coefficients c1 to c4 are floats; the getter casts Value to float and the
        /// setter writes the float as given, with no range check here.
        /// </summary>
        public float c1
        {
            get
            {
                return (float)c1Parameter.Value;
            }
            set
            {
                c1Parameter.Value = value;
            }
        }
        public RalnoZa.Parameter c2Parameter
        {
            get
            {
                return m_parameter["c2"];
            }
        }
        public float c2
        {
            get
            {
                return (float)c2Parameter.Value;
            }
            set
            {
                c2Parameter.Value = value;
            }
        }
        public RalnoZa.Parameter c3Parameter
        {
            get
            {
                return m_parameter["c3"];
            }
        }
        public float c3
        {
            get
            {
                return (float)c3Parameter.Value;
            }
            set
            {
                c3Parameter.Value = value;
            }
        }
        public RalnoZa.Parameter c4Parameter
        {
            get
            {
                return m_parameter["c4"];
            }
        }
        public float c4
        {
            get
            {
                return (float)c4Parameter.Value;
            }
            set
            {
                c4Parameter.Value = value;
            }
        }
        public RalnoZa.Parameter lce_thdParameter
        {
            get
            {
                return m_parameter["lce_thd"];
            }
        }
        /// <summary>
        /// Unlike the float properties around it, this threshold is typed uint.
        /// </summary>
        public uint lce_thd
        {
            get
            {
                return (uint)lce_thdParameter.Value;
            }
            set
            {
                lce_thdParameter.Value = value;
            }
        }
        public RalnoZa.Parameter r0Parameter
        {
            get
            {
                return m_parameter["r0"];
            }
        }
        /// <summary>
        /// r0 and r1 are floats handled like c1 to c4.
        /// </summary>
        public float r0
        {
            get
            {
                return (float)r0Parameter.Value;
            }
            set
            {
                r0Parameter.Value = value;
            }
        }
        public RalnoZa.Parameter r1Parameter
        {
            get
            {
                return m_parameter["r1"];
            }
        }
        public float r1
        {
            get
            {
                return (float)r1Parameter.Value;
            }
            set
            {
                r1Parameter.Value = value;
            }
        }
        /// <summary>
        /// Weight table: one uint array helper over the wt child, rebuilt on each bind.
        /// </summary>
        public class wt_tabClass
        {
            protected RalnoZa.Parameter m_parameter;
            public wt_tabClass(RalnoZa.Parameter parameter = null)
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

            public event System.EventHandler Modified;

            private void Initialize(RalnoZa.Parameter parameter)
            {
                if (m_parameter != null)
                {
                    m_parameter.Modified -= new System.EventHandler(HeaderObject_Modified);
                }
                m_parameter = parameter;
                // The helper receives the Find result as is, with no null check in this class.
                this.wt = new ParameterSimpleTypeArrayHelper<uint>(m_parameter.Find("wt"));
                m_parameter.Modified += new System.EventHandler(HeaderObject_Modified);
            }

            private void HeaderObject_Modified(object sender, System.EventArgs e)
            {
                if (Modified != null)
                {
                    Modified(this, new System.EventArgs());
                }
            }

            /// <summary>
            /// Private setter: only Initialize replaces the helper, so a caller's reference goes
            /// stale after a rebind.
            /// </summary>
            public ParameterSimpleTypeArrayHelper<uint> wt { get; private set; }
        }
        /// <summary>
        /// Same shape as wt_tabClass but over int elements from the mask_rect_curve child.
        /// </summary>
        public class mask_rect_curve_tabClass
        {
            protected RalnoZa.Parameter m_parameter;
            public mask_rect_curve_tabClass(RalnoZa.Parameter parameter = null)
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

            public event System.EventHandler Modified;

            private void Initialize(RalnoZa.Parameter parameter)
            {
                if (m_parameter != null)
                {
                    m_parameter.Modified -= new System.EventHandler(HeaderObject_Modified);
                }
                m_parameter = parameter;
                this.mask_rect_curve = new ParameterSimpleTypeArrayHelper<int>(m_parameter.Find("mask_rect_curve"));
                m_parameter.Modified += new System.EventHandler(HeaderObject_Modified);
            }

            private void HeaderObject_Modified(object sender, System.EventArgs e)
            {
                if (Modified != null)
                {
                    Modified(this, new System.EventArgs());
                }
            }

            public ParameterSimpleTypeArrayHelper<int> mask_rect_curve { get; private set; }
        }
        /// <summary>
        /// Same shape again, with int elements from the ltm_curve child.
        /// </summary>
        public class ltm_curve_tabClass
        {
            protected RalnoZa.Parameter m_parameter;
            public ltm_curve_tabClass(RalnoZa.Parameter parameter = null)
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

            public event System.EventHandler Modified;

            private void Initialize(RalnoZa.Parameter parameter)
            {
                if (m_parameter != null)
                {
                    m_parameter.Modified -= new System.EventHandler(HeaderObject_Modified);
                }
                m_parameter = parameter;
                this.ltm_curve = new ParameterSimpleTypeArrayHelper<int>(m_parameter.Find("ltm_curve"));
                m_parameter.Modified += new System.EventHandler(HeaderObject_Modified);
            }

            private void HeaderObject_Modified(object sender, System.EventArgs e)
            {
                if (Modified != null)
                {
                    Modified(this, new System.EventArgs());
                }
            }

            /// <summary>
            /// Replaced along with the node on every rebind, like the other two table helpers.
            /// </summary>
            public ParameterSimpleTypeArrayHelper<int> ltm_curve { get; private set; }
        }
    }
}
