/*
 * Exposes one bound parameter tree as typed members: fifteen scalar values that are read and
 * written through named children of the bound node, and thirteen nested table wrappers that each
 * bind one named child and expose its single array through a typed helper. Binding happens in
 * Initialize, which runs from the constructor or from the Parameter setter. Scalar accessors look
 * their child up by name on every access, while the table wrappers are built once per binding.
 * Every wrapper, outer and nested, re-raises its own node's Modified event as its own Modified
 * event, and unhooks the previous node when it is rebound.
 */
using System;

namespace abf_4_0_0
{
    public class abf40_rgn_dataTypeClass
    {
        /// <summary>
        /// Each scalar property goes through the matching ...Parameter accessor below, so every
        /// read or write looks the child up by name on the current binding and nothing is cached
        /// here. Setting minmax_maxshft to 12 stores 12 into the Value of the child named
        /// minmax_maxshft, and reading casts that Value back to uint. On an instance built without
        /// a parameter, any access dereferences a null m_parameter and throws
        /// NullReferenceException.
        /// </summary>
        public uint minmax_maxshft { get { return (uint)minmax_maxshftParameter.Value; } set { minmax_maxshftParameter.Value = value; } }
        public uint minmax_minshft { get { return (uint)minmax_minshftParameter.Value; } set { minmax_minshftParameter.Value = value; } }
        public uint minmax_offset { get { return (uint)minmax_offsetParameter.Value; } set { minmax_offsetParameter.Value = value; } }
        /// <summary>
        /// minmax_bls is the only scalar typed int; its getter casts Value to int, whereas the
        /// neighbouring minmax and act values use uint.
        /// </summary>
        public int minmax_bls { get { return (int)minmax_blsParameter.Value; } set { minmax_blsParameter.Value = value; } }
        public uint act_fac0 { get { return (uint)act_fac0Parameter.Value; } set { act_fac0Parameter.Value = value; } }
        public uint act_fac1 { get { return (uint)act_fac1Parameter.Value; } set { act_fac1Parameter.Value = value; } }
        public uint act_thd0 { get { return (uint)act_thd0Parameter.Value; } set { act_thd0Parameter.Value = value; } }
        public uint act_thd1 { get { return (uint)act_thd1Parameter.Value; } set { act_thd1Parameter.Value = value; } }
        public uint act_smth_thd0 { get { return (uint)act_smth_thd0Parameter.Value; } set { act_smth_thd0Parameter.Value = value; } }
        public uint act_smth_thd1 { get { return (uint)act_smth_thd1Parameter.Value; } set { act_smth_thd1Parameter.Value = value; } }
        public uint dark_thd { get { return (uint)dark_thdParameter.Value; } set { dark_thdParameter.Value = value; } }
        public uint edge_detect_thd { get { return (uint)edge_detect_thdParameter.Value; } set { edge_detect_thdParameter.Value = value; } }
        public uint edge_count_low { get { return (uint)edge_count_lowParameter.Value; } set { edge_count_lowParameter.Value = value; } }
        /// <summary>
        /// These two scalars are float; together with minmax_bls they are the only scalars not
        /// exposed as uint.
        /// </summary>
        public float edge_detect_noise_scaler { get { return (float)edge_detect_noise_scalerParameter.Value; } set { edge_detect_noise_scalerParameter.Value = value; } }
        public float edge_smooth_strength { get { return (float)edge_smooth_strengthParameter.Value; } set { edge_smooth_strengthParameter.Value = value; } }
        /// <summary>
        /// The table wrapper fields are public and stay null until a binding occurs. Initialize
        /// replaces every one of them with a new wrapper on each rebinding, so a reference a caller
        /// kept from an earlier binding is not the object exposed afterwards.
        /// </summary>
        public blkpix_lev_tabClass blkpix_lev_tab;
        public noise_std_lut_tabClass noise_std_lut_tab;
        public curve_offset_tabClass curve_offset_tab;
        public dist_ker_tabClass dist_ker_tab;
        public edge_softness_tabClass edge_softness_tab;
        public denoise_strength_tabClass denoise_strength_tab;
        public noise_prsv_anchor_tabClass noise_prsv_anchor_tab;
        public noise_prsv_base_tabClass noise_prsv_base_tab;
        public radial_edge_softness_adj_tabClass radial_edge_softness_adj_tab;
        public radial_noise_prsv_adj_tabClass radial_noise_prsv_adj_tab;
        public act_fac_lut_tabClass act_fac_lut_tab;
        public dark_fac_lut_tabClass dark_fac_lut_tab;
        public edge_smooth_scaler_tabClass edge_smooth_scaler_tab;
        
        /// <summary>
        /// Holds the bound node, which stays null until Initialize runs; every scalar accessor,
        /// table lookup and event subscription depends on it.
        /// </summary>
        protected RalnoZa.Parameter m_parameter;
        
        /// <summary>
        /// Passing null, the default, leaves the object unbound: m_parameter and all table fields
        /// stay null and no event is hooked, so the members must not be used until Parameter is
        /// assigned.
        /// </summary>
        public abf40_rgn_dataTypeClass(RalnoZa.Parameter parameter = null)
        {
            m_parameter = null;
            if (parameter != null)
                Initialize(parameter);
        }
        
        /// <summary>
        /// Assigning runs the full rebinding in Initialize rather than just storing the reference;
        /// the value must be non-null, because Initialize calls Find on it right away.
        /// </summary>
        public RalnoZa.Parameter Parameter
        {
            get => m_parameter;
            set => Initialize(value);
        }
        
        /// <summary>
        /// Raised whenever the bound node raises Modified. The nested table wrappers' own Modified
        /// events are not subscribed to here.
        /// </summary>
        public event EventHandler Modified;
        
        /// <summary>
        /// Rebinds in a fixed order: it detaches from the old node, stores the new one, builds all
        /// thirteen table wrappers from Find results, and then attaches to the new node. Because
        /// attaching comes last, the handler is not hooked to the new node while the wrappers are
        /// being rebuilt.
        /// </summary>
        private void Initialize(RalnoZa.Parameter parameter)
        {
            // Without this unhook, a rebound object would keep receiving the previous node's
            // Modified events and re-raise them as its own. The removal works because a delegate
            // built from the same method on the same instance compares equal to the one added
            // earlier.
            if (m_parameter != null)
                m_parameter.Modified -= HeaderObject_Modified;
            // Must be stored before the Find calls below, since they all go through m_parameter.
            m_parameter = parameter;
            // Unlike the scalars, the tables are resolved by Find only once per binding. When Find
            // returns null for a name, the nested constructor skips its Initialize, so that table
            // wrapper still exists but is unbound, with a null Parameter and a null array helper.
            blkpix_lev_tab = new blkpix_lev_tabClass(m_parameter.Find("blkpix_lev_tab"));
            noise_std_lut_tab = new noise_std_lut_tabClass(m_parameter.Find("noise_std_lut_tab"));
            curve_offset_tab = new curve_offset_tabClass(m_parameter.Find("curve_offset_tab"));
            dist_ker_tab = new dist_ker_tabClass(m_parameter.Find("dist_ker_tab"));
            edge_softness_tab = new edge_softness_tabClass(m_parameter.Find("edge_softness_tab"));
            denoise_strength_tab = new denoise_strength_tabClass(m_parameter.Find("denoise_strength_tab"));
            noise_prsv_anchor_tab = new noise_prsv_anchor_tabClass(m_parameter.Find("noise_prsv_anchor_tab"));
            noise_prsv_base_tab = new noise_prsv_base_tabClass(m_parameter.Find("noise_prsv_base_tab"));
            radial_edge_softness_adj_tab = new radial_edge_softness_adj_tabClass(m_parameter.Find("radial_edge_softness_adj_tab"));
            radial_noise_prsv_adj_tab = new radial_noise_prsv_adj_tabClass(m_parameter.Find("radial_noise_prsv_adj_tab"));
            act_fac_lut_tab = new act_fac_lut_tabClass(m_parameter.Find("act_fac_lut_tab"));
            dark_fac_lut_tab = new dark_fac_lut_tabClass(m_parameter.Find("dark_fac_lut_tab"));
            edge_smooth_scaler_tab = new edge_smooth_scaler_tabClass(m_parameter.Find("edge_smooth_scaler_tab"));
            // Subscribed last, so that only the current binding feeds this object's Modified
            // event.
            m_parameter.Modified += new System.EventHandler(HeaderObject_Modified);
        }
        private void HeaderObject_Modified(object sender, EventArgs e)
        {
            // Invoking an event that has no subscribers would dereference a null delegate, hence
            // the check. Listeners receive this wrapper as the sender, not the underlying node,
            // and get a fresh EventArgs each time.
            if (Modified != null)
                Modified(this, new EventArgs());
        }
        
        /// <summary>
        /// These accessors index m_parameter on every read, so they follow whatever node is
        /// currently bound. The scalar properties above are built on them and hold no state of
        /// their own.
        /// </summary>
        public RalnoZa.Parameter minmax_maxshftParameter => m_parameter["minmax_maxshft"];
        public RalnoZa.Parameter minmax_minshftParameter => m_parameter["minmax_minshft"];
        public RalnoZa.Parameter minmax_offsetParameter => m_parameter["minmax_offset"];
        public RalnoZa.Parameter minmax_blsParameter => m_parameter["minmax_bls"];
        public RalnoZa.Parameter act_fac0Parameter => m_parameter["act_fac0"];
        public RalnoZa.Parameter act_fac1Parameter => m_parameter["act_fac1"];
        public RalnoZa.Parameter act_thd0Parameter => m_parameter["act_thd0"];
        public RalnoZa.Parameter act_thd1Parameter => m_parameter["act_thd1"];
        public RalnoZa.Parameter act_smth_thd0Parameter => m_parameter["act_smth_thd0"];
        public RalnoZa.Parameter act_smth_thd1Parameter => m_parameter["act_smth_thd1"];
        public RalnoZa.Parameter dark_thdParameter => m_parameter["dark_thd"];
        public RalnoZa.Parameter edge_detect_thdParameter => m_parameter["edge_detect_thd"];
        public RalnoZa.Parameter edge_count_lowParameter => m_parameter["edge_count_low"];
        public RalnoZa.Parameter edge_detect_noise_scalerParameter => m_parameter["edge_detect_noise_scaler"];
        public RalnoZa.Parameter edge_smooth_strengthParameter => m_parameter["edge_smooth_strength"];
        
        /// <summary>
        /// Binds the child named blkpix_lev_tab and exposes its blkpix_lev array with uint
        /// elements. Every nested table class below repeats this structure: a bound node, a
        /// rebinding Initialize, a forwarded Modified event and one helper property with a private
        /// setter.
        /// </summary>
        public class blkpix_lev_tabClass
        {
            /// <summary>
            /// Stays null when the outer class passes a null Find result to the constructor.
            /// </summary>
            protected RalnoZa.Parameter m_parameter;
            
            /// <summary>
            /// The outer Initialize calls this with whatever Find returned; a null argument skips
            /// binding entirely, so blkpix_lev also stays null.
            /// </summary>
            public blkpix_lev_tabClass(RalnoZa.Parameter parameter = null)
            {
                m_parameter = null;
                if (parameter != null)
                    Initialize(parameter);
            }
            
            /// <summary>
            /// Assigning rebinds this table to another node; the value must be non-null, because
            /// Initialize calls Find on it.
            /// </summary>
            public RalnoZa.Parameter Parameter
            {
                get => m_parameter;
                set => Initialize(value);
            }
            
            /// <summary>
            /// Re-raised with this table wrapper as the sender whenever its bound node raises
            /// Modified; the outer class does not listen to it.
            /// </summary>
            public event EventHandler Modified;
            
            /// <summary>
            /// Follows the same order as the outer Initialize: unhook the old node, store the new
            /// one, rebuild the helper from Find, then hook the new node.
            /// </summary>
            private void Initialize(RalnoZa.Parameter parameter)
            {
                if (m_parameter != null)
                    m_parameter.Modified -= HeaderObject_Modified;
                m_parameter = parameter;
                // A new helper replaces the previous one on every rebinding, so code should read
                // blkpix_lev again after Parameter changes rather than keep an old helper.
                blkpix_lev = new RalnoZa.ParameterSimpleTypeArrayHelper<uint>(m_parameter.Find("blkpix_lev"));
                m_parameter.Modified += new System.EventHandler(HeaderObject_Modified);
            }
            private void HeaderObject_Modified(object sender, EventArgs e)
            {
                // The null check covers the case where nobody is listening.
                if (Modified != null)
                    Modified(this, new EventArgs());
            }
            
            /// <summary>
            /// Set only inside Initialize, and null while the wrapper is unbound.
            /// </summary>
            public RalnoZa.ParameterSimpleTypeArrayHelper<uint> blkpix_lev {get; private set;}
        }
        
        /// <summary>
        /// Wraps the child named noise_stdut_tab in the same way as blkpix_lev_tabClass, but its
        /// single array, noise_std_lut, is read with float elements.
        /// </summary>
        public class noise_std_lut_tabClass
        {
            protected RalnoZa.Parameter m_parameter;
            
            public noise_std_lut_tabClass(RalnoZa.Parameter parameter = null)
            {
                m_parameter = null;
                if (parameter != null)
                    Initialize(parameter);
            }
            
            public RalnoZa.Parameter Parameter
            {
                get => m_parameter;
                set => Initialize(value);
            }
            
            public event EventHandler Modified;
            
            private void Initialize(RalnoZa.Parameter parameter)
            {
                if (m_parameter != null)
                    m_parameter.Modified -= HeaderObject_Modified;
                m_parameter = parameter;
                noise_std_lut = new RalnoZa.ParameterSimpleTypeArrayHelper<float>(m_parameter.Find("noise_std_lut"));
                m_parameter.Modified += new System.EventHandler(HeaderObject_Modified);
            }
            private void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (Modified != null)
                    Modified(this, new EventArgs());
            }
            
            public RalnoZa.ParameterSimpleTypeArrayHelper<float> noise_std_lut {get; private set;}
        }
        
        /// <summary>
        /// Same layout for curve_offset_tab; the curve_offset elements are uint, like blkpix_lev.
        /// </summary>
        public class curve_offset_tabClass
        {
            protected RalnoZa.Parameter m_parameter;
            
            public curve_offset_tabClass(RalnoZa.Parameter parameter = null)
            {
                m_parameter = null;
                if (parameter != null)
                    Initialize(parameter);
            }
            
            public RalnoZa.Parameter Parameter
            {
                get => m_parameter;
                set => Initialize(value);
            }
            
            public event EventHandler Modified;
            
            private void Initialize(RalnoZa.Parameter parameter)
            {
                if (m_parameter != null)
                    m_parameter.Modified -= HeaderObject_Modified;
                m_parameter = parameter;
                curve_offset = new RalnoZa.ParameterSimpleTypeArrayHelper<uint>(m_parameter.Find("curve_offset"));
                m_parameter.Modified += new System.EventHandler(HeaderObject_Modified);
            }
            private void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (Modified != null)
                    Modified(this, new EventArgs());
            }
            
            public RalnoZa.ParameterSimpleTypeArrayHelper<uint> curve_offset {get; private set;}
        }
        
        /// <summary>
        /// Wraps dist_ker_tab. dist_ker is the only table whose elements are int, so its helper is
        /// typed with int rather than uint or float.
        /// </summary>
        public class dist_ker_tabClass
        {
            protected RalnoZa.Parameter m_parameter;
            
            public dist_ker_tabClass(RalnoZa.Parameter parameter = null)
            {
                m_parameter = null;
                if (parameter != null)
                    Initialize(parameter);
            }
            
            public RalnoZa.Parameter Parameter
            {
                get => m_parameter;
                set => Initialize(value);
            }
            
            public event EventHandler Modified;
            
            private void Initialize(RalnoZa.Parameter parameter)
            {
                // Unhooking the old node keeps a rebound dist_ker_tab wrapper from re-raising that
                // node's changes.
                if (m_parameter != null)
                    m_parameter.Modified -= HeaderObject_Modified;
                m_parameter = parameter;
                dist_ker = new RalnoZa.ParameterSimpleTypeArrayHelper<int>(m_parameter.Find("dist_ker"));
                m_parameter.Modified += new System.EventHandler(HeaderObject_Modified);
            }
            private void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (Modified != null)
                    Modified(this, new EventArgs());
            }
            
            public RalnoZa.ParameterSimpleTypeArrayHelper<int> dist_ker {get; private set;}
        }
        
        /// <summary>
        /// Wraps edge_softness_tab, which exposes the float array edge_softness through the same
        /// bind-and-forward pattern.
        /// </summary>
        public class edge_softness_tabClass
        {
            protected RalnoZa.Parameter m_parameter;
            
            public edge_softness_tabClass(RalnoZa.Parameter parameter = null)
            {
                m_parameter = null;
                if (parameter != null)
                    Initialize(parameter);
            }
            
            public RalnoZa.Parameter Parameter
            {
                get => m_parameter;
                set => Initialize(value);
            }
            
            public event EventHandler Modified;
            
            private void Initialize(RalnoZa.Parameter parameter)
            {
                if (m_parameter != null)
                    m_parameter.Modified -= HeaderObject_Modified;
                m_parameter = parameter;
                edge_softness = new RalnoZa.ParameterSimpleTypeArrayHelper<float>(m_parameter.Find("edge_softness"));
                m_parameter.Modified += new System.EventHandler(HeaderObject_Modified);
            }
            private void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (Modified != null)
                    Modified(this, new EventArgs());
            }
            
            public RalnoZa.ParameterSimpleTypeArrayHelper<float> edge_softness {get; private set;}
        }
        
        /// <summary>
        /// Wraps denoise_strength_tab; its denoise_strength array has float elements.
        /// </summary>
        public class denoise_strength_tabClass
        {
            protected RalnoZa.Parameter m_parameter;
            
            public denoise_strength_tabClass(RalnoZa.Parameter parameter = null)
            {
                m_parameter = null;
                if (parameter != null)
                    Initialize(parameter);
            }
            
            public RalnoZa.Parameter Parameter
            {
                get => m_parameter;
                set => Initialize(value);
            }
            
            public event EventHandler Modified;
            
            private void Initialize(RalnoZa.Parameter parameter)
            {
                if (m_parameter != null)
                    m_parameter.Modified -= HeaderObject_Modified;
                m_parameter = parameter;
                denoise_strength = new RalnoZa.ParameterSimpleTypeArrayHelper<float>(m_parameter.Find("denoise_strength"));
                m_parameter.Modified += new System.EventHandler(HeaderObject_Modified);
            }
            private void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (Modified != null)
                    Modified(this, new EventArgs());
            }
            
            public RalnoZa.ParameterSimpleTypeArrayHelper<float> denoise_strength {get; private set;}
        }
        
        /// <summary>
        /// Wraps noise_prsv_anchor_tab; its noise_prsv_anchor array has float elements.
        /// </summary>
        public class noise_prsv_anchor_tabClass
        {
            protected RalnoZa.Parameter m_parameter;
            
            public noise_prsv_anchor_tabClass(RalnoZa.Parameter parameter = null)
            {
                m_parameter = null;
                if (parameter != null)
                    Initialize(parameter);
            }
            
            public RalnoZa.Parameter Parameter
            {
                get => m_parameter;
                set => Initialize(value);
            }
            
            public event EventHandler Modified;
            
            private void Initialize(RalnoZa.Parameter parameter)
            {
                if (m_parameter != null)
                    m_parameter.Modified -= HeaderObject_Modified;
                m_parameter = parameter;
                noise_prsv_anchor = new RalnoZa.ParameterSimpleTypeArrayHelper<float>(m_parameter.Find("noise_prsv_anchor"));
                m_parameter.Modified += new System.EventHandler(HeaderObject_Modified);
            }
            private void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (Modified != null)
                    Modified(this, new EventArgs());
            }
            
            public RalnoZa.ParameterSimpleTypeArrayHelper<float> noise_prsv_anchor {get; private set;}
        }
        
        /// <summary>
        /// Wraps noise_prsv_base_tab; its noise_prsv_base array has float elements, like the anchor
        /// table above.
        /// </summary>
        public class noise_prsv_base_tabClass
        {
            protected RalnoZa.Parameter m_parameter;
            
            public noise_prsv_base_tabClass(RalnoZa.Parameter parameter = null)
            {
                m_parameter = null;
                if (parameter != null)
                    Initialize(parameter);
            }
            
            public RalnoZa.Parameter Parameter
            {
                get => m_parameter;
                set => Initialize(value);
            }
            
            public event EventHandler Modified;
            
            private void Initialize(RalnoZa.Parameter parameter)
            {
                if (m_parameter != null)
                    m_parameter.Modified -= HeaderObject_Modified;
                m_parameter = parameter;
                noise_prsv_base = new RalnoZa.ParameterSimpleTypeArrayHelper<float>(m_parameter.Find("noise_prsv_base"));
                m_parameter.Modified += new System.EventHandler(HeaderObject_Modified);
            }
            private void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (Modified != null)
                    Modified(this, new EventArgs());
            }
            
            public RalnoZa.ParameterSimpleTypeArrayHelper<float> noise_prsv_base {get; private set;}
        }
        
        /// <summary>
        /// Wraps radial_edge_softness_adj_tab; its radial_edge_softness_adj array has float
        /// elements.
        /// </summary>
        public class radial_edge_softness_adj_tabClass
        {
            protected RalnoZa.Parameter m_parameter;
            
            public radial_edge_softness_adj_tabClass(RalnoZa.Parameter parameter = null)
            {
                m_parameter = null;
                if (parameter != null)
                    Initialize(parameter);
            }
            
            public RalnoZa.Parameter Parameter
            {
                get => m_parameter;
                set => Initialize(value);
            }
            
            public event EventHandler Modified;
            
            private void Initialize(RalnoZa.Parameter parameter)
            {
                if (m_parameter != null)
                    m_parameter.Modified -= HeaderObject_Modified;
                m_parameter = parameter;
                radial_edge_softness_adj = new RalnoZa.ParameterSimpleTypeArrayHelper<float>(m_parameter.Find("radial_edge_softness_adj"));
                m_parameter.Modified += new System.EventHandler(HeaderObject_Modified);
            }
            private void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (Modified != null)
                    Modified(this, new EventArgs());
            }
            
            public RalnoZa.ParameterSimpleTypeArrayHelper<float> radial_edge_softness_adj {get; private set;}
        }
        
        /// <summary>
        /// Wraps radial_noise_prsv_adj_tab; its radial_noise_prsv_adj array has float elements.
        /// </summary>
        public class radial_noise_prsv_adj_tabClass
        {
            protected RalnoZa.Parameter m_parameter;
            
            public radial_noise_prsv_adj_tabClass(RalnoZa.Parameter parameter = null)
            {
                m_parameter = null;
                if (parameter != null)
                    Initialize(parameter);
            }
            
            public RalnoZa.Parameter Parameter
            {
                get => m_parameter;
                set => Initialize(value);
            }
            
            public event EventHandler Modified;
            
            private void Initialize(RalnoZa.Parameter parameter)
            {
                if (m_parameter != null)
                    m_parameter.Modified -= HeaderObject_Modified;
                m_parameter = parameter;
                radial_noise_prsv_adj = new RalnoZa.ParameterSimpleTypeArrayHelper<float>(m_parameter.Find("radial_noise_prsv_adj"));
                m_parameter.Modified += new System.EventHandler(HeaderObject_Modified);
            }
            private void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (Modified != null)
                    Modified(this, new EventArgs());
            }
            
            public RalnoZa.ParameterSimpleTypeArrayHelper<float> radial_noise_prsv_adj {get; private set;}
        }
        
        /// <summary>
        /// Wraps act_fac_lut_tab; its act_fac_lut array is one of the four tables with uint
        /// elements.
        /// </summary>
        public class act_fac_lut_tabClass
        {
            protected RalnoZa.Parameter m_parameter;
            
            public act_fac_lut_tabClass(RalnoZa.Parameter parameter = null)
            {
                m_parameter = null;
                if (parameter != null)
                    Initialize(parameter);
            }
            
            public RalnoZa.Parameter Parameter
            {
                get => m_parameter;
                set => Initialize(value);
            }
            
            public event EventHandler Modified;
            
            private void Initialize(RalnoZa.Parameter parameter)
            {
                if (m_parameter != null)
                    m_parameter.Modified -= HeaderObject_Modified;
                m_parameter = parameter;
                act_fac_lut = new RalnoZa.ParameterSimpleTypeArrayHelper<uint>(m_parameter.Find("act_fac_lut"));
                m_parameter.Modified += new System.EventHandler(HeaderObject_Modified);
            }
            private void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (Modified != null)
                    Modified(this, new EventArgs());
            }
            
            public RalnoZa.ParameterSimpleTypeArrayHelper<uint> act_fac_lut {get; private set;}
        }
        
        /// <summary>
        /// Wraps dark_fac_lut_tab; its dark_fac_lut array has uint elements, like act_fac_lut.
        /// </summary>
        public class dark_fac_lut_tabClass
        {
            protected RalnoZa.Parameter m_parameter;
            
            public dark_fac_lut_tabClass(RalnoZa.Parameter parameter = null)
            {
                m_parameter = null;
                if (parameter != null)
                    Initialize(parameter);
            }
            
            public RalnoZa.Parameter Parameter
            {
                get => m_parameter;
                set => Initialize(value);
            }
            
            public event EventHandler Modified;
            
            private void Initialize(RalnoZa.Parameter parameter)
            {
                if (m_parameter != null)
                    m_parameter.Modified -= HeaderObject_Modified;
                m_parameter = parameter;
                dark_fac_lut = new RalnoZa.ParameterSimpleTypeArrayHelper<uint>(m_parameter.Find("dark_fac_lut"));
                m_parameter.Modified += new System.EventHandler(HeaderObject_Modified);
            }
            private void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (Modified != null)
                    Modified(this, new EventArgs());
            }
            
            public RalnoZa.ParameterSimpleTypeArrayHelper<uint> dark_fac_lut {get; private set;}
        }
        
        /// <summary>
        /// Wraps edge_smooth_scaler_tab, the last of the thirteen tables built by the outer
        /// Initialize; its edge_smooth_scaler array has float elements.
        /// </summary>
        public class edge_smooth_scaler_tabClass
        {
            protected RalnoZa.Parameter m_parameter;
            
            public edge_smooth_scaler_tabClass(RalnoZa.Parameter parameter = null)
            {
                m_parameter = null;
                if (parameter != null)
                    Initialize(parameter);
            }
            
            public RalnoZa.Parameter Parameter
            {
                get => m_parameter;
                set => Initialize(value);
            }
            
            public event EventHandler Modified;
            
            private void Initialize(RalnoZa.Parameter parameter)
            {
                if (m_parameter != null)
                    m_parameter.Modified -= HeaderObject_Modified;
                m_parameter = parameter;
                edge_smooth_scaler = new RalnoZa.ParameterSimpleTypeArrayHelper<float>(m_parameter.Find("edge_smooth_scaler"));
                // Hooked only after the helper exists, matching every other wrapper's order.
                m_parameter.Modified += new System.EventHandler(HeaderObject_Modified);
            }
            private void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (Modified != null)
                    Modified(this, new EventArgs());
            }
            
            public RalnoZa.ParameterSimpleTypeArrayHelper<float> edge_smooth_scaler {get; private set;}
        }
    }
}
