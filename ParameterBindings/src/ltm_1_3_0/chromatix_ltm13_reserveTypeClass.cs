/*
 * Wraps a reserve parameter node. Fifteen scalar properties read and write named children
 * directly, and four nested wrappers each expose one array child through a typed helper. The
 * scalars resolve their child by name through the indexer on every access and convert
 * Parameter.Value by casting, so they need a bound node but no rebuild when the node changes. The
 * array wrappers are created in Initialize from children found by name and are replaced on every
 * rebind. Every wrapper relays its own node's Modified event under its own sender.
 */
using System;
using RalnoZa;

namespace ltm_1_3_0
{
    public class chromatix_ltm13_reserveTypeClass
    {
        /// <summary>
        /// Each Parameter accessor indexes the bound node by child name at call time; with no node
        /// bound it throws NullReferenceException.
        /// </summary>
        public RalnoZa.Parameter ltm_enParameter { get { return m_parameter["ltm_en"]; } }
        /// <summary>
        /// The uint properties unbox Value as uint, so the child must hold a boxed uint: a boxed
        /// uint 1 reads back as 1, while a boxed int 1 throws InvalidCastException. Assigning 1
        /// stores a boxed uint into Value.
        /// </summary>
        public uint ltm_en { get { return (uint)ltm_enParameter.Value; } set { ltm_enParameter.Value = value; } }
        public RalnoZa.Parameter data_collect_enParameter { get { return m_parameter["data_collect_en"]; } }
        public uint data_collect_en { get { return (uint)data_collect_enParameter.Value; } set { data_collect_enParameter.Value = value; } }
        public RalnoZa.Parameter img_process_enParameter { get { return m_parameter["img_process_en"]; } }
        public uint img_process_en { get { return (uint)img_process_enParameter.Value; } set { img_process_enParameter.Value = value; } }
        public RalnoZa.Parameter igamma_enParameter { get { return m_parameter["igamma_en"]; } }
        public uint igamma_en { get { return (uint)igamma_enParameter.Value; } set { igamma_enParameter.Value = value; } }
        public RalnoZa.Parameter la_enParameter { get { return m_parameter["la_en"]; } }
        public uint la_en { get { return (uint)la_enParameter.Value; } set { la_enParameter.Value = value; } }
        public RalnoZa.Parameter mask_filter_enParameter { get { return m_parameter["mask_filter_en"]; } }
        public uint mask_filter_en { get { return (uint)mask_filter_enParameter.Value; } set { mask_filter_enParameter.Value = value; } }
        public RalnoZa.Parameter ltm_scale_manual_curve_enableParameter { get { return m_parameter["ltm_scale_manual_curve_enable"]; } }
        public uint ltm_scale_manual_curve_enable { get { return (uint)ltm_scale_manual_curve_enableParameter.Value; } set { ltm_scale_manual_curve_enableParameter.Value = value; } }
        public RalnoZa.Parameter la_manual_curve_enableParameter { get { return m_parameter["la_manual_curve_enable"]; } }
        public uint la_manual_curve_enable { get { return (uint)la_manual_curve_enableParameter.Value; } set { la_manual_curve_enableParameter.Value = value; } }
        /// <summary>
        /// The float properties follow the same rule with float: a stored boxed double such as 0.5
        /// throws instead of reading as 0.5f.
        /// </summary>
        public RalnoZa.Parameter c1Parameter { get { return m_parameter["c1"]; } }
        public float c1 { get { return (float)c1Parameter.Value; } set { c1Parameter.Value = value; } }
        public RalnoZa.Parameter c2Parameter { get { return m_parameter["c2"]; } }
        public float c2 { get { return (float)c2Parameter.Value; } set { c2Parameter.Value = value; } }
        public RalnoZa.Parameter c3Parameter { get { return m_parameter["c3"]; } }
        public float c3 { get { return (float)c3Parameter.Value; } set { c3Parameter.Value = value; } }
        public RalnoZa.Parameter c4Parameter { get { return m_parameter["c4"]; } }
        public float c4 { get { return (float)c4Parameter.Value; } set { c4Parameter.Value = value; } }
        /// <summary>
        /// Reads as uint like the enable flags, unlike the float coefficients around it.
        /// </summary>
        public RalnoZa.Parameter lce_thdParameter { get { return m_parameter["lce_thd"]; } }
        public uint lce_thd { get { return (uint)lce_thdParameter.Value; } set { lce_thdParameter.Value = value; } }
        public RalnoZa.Parameter r0Parameter { get { return m_parameter["r0"]; } }
        public float r0 { get { return (float)r0Parameter.Value; } set { r0Parameter.Value = value; } }
        public RalnoZa.Parameter r1Parameter { get { return m_parameter["r1"]; } }
        public float r1 { get { return (float)r1Parameter.Value; } set { r1Parameter.Value = value; } }
        /// <summary>
        /// Wraps the child that holds a uint array. The other three nested wrappers repeat this
        /// shape for mask_filter_kernel (uint), mask_rect_curve (int) and ltm_curve (int).
        /// </summary>
        public class wt_tabClass
        {
            protected RalnoZa.Parameter m_parameter = null;
            public RalnoZa.Parameter Parameter { get { return m_parameter; } set { Initialize(value); } }
            public event EventHandler Modified;
            /// <summary>
            /// With a null argument, as when the outer Find yields null, nothing is bound and wt
            /// stays null.
            /// </summary>
            public wt_tabClass(Parameter parameter = null)
            {
                m_parameter = null;
                if (parameter != null)
                {
                    Initialize(parameter);
                }
            }
            /// <summary>
            /// Detaches from the old node, stores the new one, builds the helper, then subscribes.
            /// The argument is dereferenced, so it must not be null.
            /// </summary>
            void Initialize(RalnoZa.Parameter parameter)
            {
                if (m_parameter != null)
                    m_parameter.Modified -= new System.EventHandler(this.HeaderObject_Modified);
                m_parameter = parameter;
                // Each bind creates a new helper, so one obtained earlier keeps pointing at the
                // previous node's child.
                wt = new ParameterSimpleTypeArrayHelper<uint>(m_parameter.Find("wt"));
                m_parameter.Modified += new System.EventHandler(this.HeaderObject_Modified);
            }
            /// <summary>
            /// Relays the event with this wrapper as sender and a new EventArgs, hiding the
            /// original sender and arguments.
            /// </summary>
            private void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (Modified != null)
                    Modified(this, new EventArgs());
            }
            public ParameterSimpleTypeArrayHelper<uint> wt { get; private set; }
        }
        public wt_tabClass wt_tab;
        public class mask_filter_kernel_tabClass
        {
            protected RalnoZa.Parameter m_parameter = null;
            public RalnoZa.Parameter Parameter { get { return m_parameter; } set { Initialize(value); } }
            public event EventHandler Modified;
            public mask_filter_kernel_tabClass(Parameter parameter = null)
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
                mask_filter_kernel = new ParameterSimpleTypeArrayHelper<uint>(m_parameter.Find("mask_filter_kernel"));
                m_parameter.Modified += new System.EventHandler(this.HeaderObject_Modified);
            }
            private void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (Modified != null)
                    Modified(this, new EventArgs());
            }
            public ParameterSimpleTypeArrayHelper<uint> mask_filter_kernel { get; private set; }
        }
        public mask_filter_kernel_tabClass mask_filter_kernel_tab;
        public class mask_rect_curve_tabClass
        {
            protected RalnoZa.Parameter m_parameter = null;
            public RalnoZa.Parameter Parameter { get { return m_parameter; } set { Initialize(value); } }
            public event EventHandler Modified;
            public mask_rect_curve_tabClass(Parameter parameter = null)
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
                // Typed as int, whereas wt and mask_filter_kernel are typed as uint.
                mask_rect_curve = new ParameterSimpleTypeArrayHelper<int>(m_parameter.Find("mask_rect_curve"));
                m_parameter.Modified += new System.EventHandler(this.HeaderObject_Modified);
            }
            private void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (Modified != null)
                    Modified(this, new EventArgs());
            }
            public ParameterSimpleTypeArrayHelper<int> mask_rect_curve { get; private set; }
        }
        public mask_rect_curve_tabClass mask_rect_curve_tab;
        public class ltm_curve_tabClass
        {
            protected RalnoZa.Parameter m_parameter = null;
            public RalnoZa.Parameter Parameter { get { return m_parameter; } set { Initialize(value); } }
            public event EventHandler Modified;
            public ltm_curve_tabClass(Parameter parameter = null)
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
                ltm_curve = new ParameterSimpleTypeArrayHelper<int>(m_parameter.Find("ltm_curve"));
                m_parameter.Modified += new System.EventHandler(this.HeaderObject_Modified);
            }
            private void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (Modified != null)
                    Modified(this, new EventArgs());
            }
            public ParameterSimpleTypeArrayHelper<int> ltm_curve { get; private set; }
        }
        public ltm_curve_tabClass ltm_curve_tab;
    
        /// <summary>
        /// The scalars and the four table fields all depend on this node. Changing it through the
        /// setter rebuilds the tables, while the scalars pick up the new node on their next access.
        /// </summary>
        protected RalnoZa.Parameter m_parameter;
        public chromatix_ltm13_reserveTypeClass(Parameter parameter = null)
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
        /// Must store the node before the Find calls, since they run against m_parameter. The old
        /// node is unsubscribed first so it no longer raises this object's event, and the new
        /// subscription is added after all four tables are built.
        /// </summary>
        void Initialize(RalnoZa.Parameter parameter)
        {
            if (m_parameter != null)
                m_parameter.Modified -= new System.EventHandler(this.HeaderObject_Modified);
            m_parameter = parameter;
            wt_tab = new wt_tabClass(m_parameter.Find("wt_tab"));
            mask_filter_kernel_tab = new mask_filter_kernel_tabClass(m_parameter.Find("mask_filter_kernel_tab"));
            mask_rect_curve_tab = new mask_rect_curve_tabClass(m_parameter.Find("mask_rect_curve_tab"));
            ltm_curve_tab = new ltm_curve_tabClass(m_parameter.Find("ltm_curve_tab"));
            m_parameter.Modified += new System.EventHandler(this.HeaderObject_Modified);
        }
        /// <summary>
        /// Only the reserve node's own Modified event reaches here; this code does not chain the
        /// nested table wrappers' events into it.
        /// </summary>
        private void HeaderObject_Modified(object sender, EventArgs e)
        {
            if (Modified != null)
                Modified(this, new EventArgs());
        }
    }
}
