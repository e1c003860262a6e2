/*
 * Typed views over a RalnoZa.Parameter subtree of region tuning data: bpcabf41_rgn_dataTypeClass
 * exposes scalar entries as uint, int and float properties plus six nested table wrappers, and
 * mod_bpcabf41_aec_dataTypeClass pairs one such region block with an AEC trigger. Every class
 * follows the same pattern: Initialize stores the parameter, builds child wrappers from named
 * sub-parameters through Find, then subscribes to the parameter's Modified event and re-raises it
 * as its own Modified with the wrapper as sender. Scalar properties keep no copy of their values;
 * each get or set goes through the parameter's string indexer on every access. A wrapper built
 * without a parameter must have Parameter assigned before any property or child field is used.
 */
using System;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Xml.XPath;
using RalnoZa;


namespace bpcabf_4_1_0
{
    /// <summary>
    /// Wraps one region data block; the six table fields are replaced by new wrapper objects
    /// whenever Initialize runs, so a caller holding an old table object keeps seeing the previous
    /// subtree.
    /// </summary>
    public class bpcabf41_rgn_dataTypeClass
    {
        /// <summary>
        /// Each table field below is bound to the sub-parameter of the same name by Initialize and
        /// stays null until a parameter has been given.
        /// </summary>
        public bpcabf41_rgn_dataTypeClass.noise_stdlut_level_tabClass noise_stdlut_level_tab;
        public bpcabf41_rgn_dataTypeClass.distance_ker_tabClass distance_ker_tab;
        public bpcabf41_rgn_dataTypeClass.curve_offset_tabClass curve_offset_tab;
        public bpcabf41_rgn_dataTypeClass.noise_prsv_lo_tabClass noise_prsv_lo_tab;
        public bpcabf41_rgn_dataTypeClass.noise_prsv_hi_tabClass noise_prsv_hi_tab;
        public bpcabf41_rgn_dataTypeClass.radial_gain_tabClass radial_gain_tab;
        /// <summary>
        /// The bound parameter; it is also the event source this wrapper listens to, so it must
        /// only be replaced through Initialize to keep the subscription consistent.
        /// </summary>
        protected RalnoZa.Parameter m_parameter = null;

        /// <summary>
        /// With the default null argument Initialize is skipped, leaving every field null until the
        /// Parameter setter is used.
        /// </summary>
        public bpcabf41_rgn_dataTypeClass(RalnoZa.Parameter parameter = null)
        {
            if (parameter != null) Initialize(parameter);
        }

        /// <summary>
        /// The getter returns the bound parameter as is; the setter rebinds the whole wrapper,
        /// rebuilding all six tables and moving the event subscription.
        /// </summary>
        public RalnoZa.Parameter Parameter
        {
            get { return m_parameter; }
            set { Initialize(value); }
        }

        // Notification that underlying ParameterBlocks-based structure has changed
        public event System.EventHandler Modified;

        /// <summary>
        /// Order matters here: the handler is detached from the old parameter before m_parameter is
        /// overwritten, otherwise the old parameter would keep raising this wrapper's Modified
        /// after a rebind.
        /// </summary>
        private void Initialize(RalnoZa.Parameter parameter)
        {
            // Removing a freshly created delegate works because delegates compare equal by target
            // and method, so this removes the one added on the previous Initialize.
            if (m_parameter != null)
                m_parameter.Modified -= new System.EventHandler(HeaderObject_Modified);

            m_parameter = parameter;
            // Tables are looked up by their exact schema names; the resulting Parameter is passed
            // straight to each table constructor, whose null check decides whether that table
            // initializes itself.
            noise_stdlut_level_tab = new noise_stdlut_level_tabClass(m_parameter.Find("noise_stdlut_level_tab"));
            distance_ker_tab = new distance_ker_tabClass(m_parameter.Find("distance_ker_tab"));
            curve_offset_tab = new curve_offset_tabClass(m_parameter.Find("curve_offset_tab"));
            noise_prsv_lo_tab = new noise_prsv_lo_tabClass(m_parameter.Find("noise_prsv_lo_tab"));
            noise_prsv_hi_tab = new noise_prsv_hi_tabClass(m_parameter.Find("noise_prsv_hi_tab"));
            radial_gain_tab = new radial_gain_tabClass(m_parameter.Find("radial_gain_tab"));
            // Subscribing last means the handler is attached only after all six tables were built;
            // an exception in any Find or table constructor above leaves this parameter
            // unsubscribed.
            m_parameter.Modified += new System.EventHandler(HeaderObject_Modified);
        }

        /// <summary>
        /// Relays a change on the bound parameter only; the tables' own Modified events are not
        /// chained into this one, so a listener that cares about a table must subscribe to it
        /// separately.
        /// </summary>
        private void HeaderObject_Modified(object sender, System.EventArgs e)
        {
            // The sender passed on is this wrapper rather than the parameter that changed, so
            // handlers can tell which typed view raised it.
            if (Modified != null)
                Modified(this, new System.EventArgs());
        }

        /// <summary>
        /// Looks the entry up by name on every call instead of caching it, so the result follows
        /// the currently bound parameter after a rebind.
        /// </summary>
        public RalnoZa.Parameter sbpc_fmaxParameter
        {
            get
            {
                return (m_parameter["sbpc_fmax"]);
            }
        }

        /// <summary>
        /// Unboxes Value as uint, which only succeeds if the stored object is a boxed uint; for
        /// example a boxed int 5 makes this getter throw InvalidCastException even though 5 fits.
        /// </summary>
        public uint sbpc_fmax
        {
            get { return (uint)sbpc_fmaxParameter.Value; }
            // The uint is boxed before being stored, so writing through this property keeps the
            // stored type matching what the getter unboxes.
            set { sbpc_fmaxParameter.Value = value; }
        }

        public RalnoZa.Parameter sbpc_fminParameter
        {
            get
            {
                return (m_parameter["sbpc_fmin"]);
            }
        }

        public uint sbpc_fmin
        {
            get { return (uint)sbpc_fminParameter.Value; }
            set { sbpc_fminParameter.Value = value; }
        }

        public RalnoZa.Parameter sbpc_maxshftParameter
        {
            get
            {
                return (m_parameter["sbpc_maxshft"]);
            }
        }

        public uint sbpc_maxshft
        {
            get { return (uint)sbpc_maxshftParameter.Value; }
            set { sbpc_maxshftParameter.Value = value; }
        }

        public RalnoZa.Parameter sbpc_minshftParameter
        {
            get
            {
                return (m_parameter["sbpc_minshft"]);
            }
        }

        public uint sbpc_minshft
        {
            get { return (uint)sbpc_minshftParameter.Value; }
            set { sbpc_minshftParameter.Value = value; }
        }

        public RalnoZa.Parameter sbpc_offsetParameter
        {
            get
            {
                return (m_parameter["sbpc_offset"]);
            }
        }

        public uint sbpc_offset
        {
            get { return (uint)sbpc_offsetParameter.Value; }
            set { sbpc_offsetParameter.Value = value; }
        }

        public RalnoZa.Parameter blk_pix_matching_rbParameter
        {
            get
            {
                return (m_parameter["blk_pix_matching_rb"]);
            }
        }

        public uint blk_pix_matching_rb
        {
            get { return (uint)blk_pix_matching_rbParameter.Value; }
            set { blk_pix_matching_rbParameter.Value = value; }
        }

        public RalnoZa.Parameter blk_pix_matching_gParameter
        {
            get
            {
                return (m_parameter["blk_pix_matching_g"]);
            }
        }

        public uint blk_pix_matching_g
        {
            get { return (uint)blk_pix_matching_gParameter.Value; }
            set { blk_pix_matching_gParameter.Value = value; }
        }

        public RalnoZa.Parameter noise_prsv_anchor_loParameter
        {
            get
            {
                return (m_parameter["noise_prsv_anchor_lo"]);
            }
        }

        public uint noise_prsv_anchor_lo
        {
            get { return (uint)noise_prsv_anchor_loParameter.Value; }
            set { noise_prsv_anchor_loParameter.Value = value; }
        }

        public RalnoZa.Parameter noise_prsv_anchor_hiParameter
        {
            get
            {
                return (m_parameter["noise_prsv_anchor_hi"]);
            }
        }

        public uint noise_prsv_anchor_hi
        {
            get { return (uint)noise_prsv_anchor_hiParameter.Value; }
            set { noise_prsv_anchor_hiParameter.Value = value; }
        }

        public RalnoZa.Parameter edge_softnessParameter
        {
            get
            {
                return (m_parameter["edge_softness"]);
            }
        }

        /// <summary>
        /// Unboxing as float requires a boxed float; a boxed double holding 0.5 would fail the cast
        /// rather than convert.
        /// </summary>
        public float edge_softness
        {
            get { return (float)edge_softnessParameter.Value; }
            set { edge_softnessParameter.Value = value; }
        }

        public RalnoZa.Parameter hot_pixel_correction_disableParameter
        {
            get
            {
                return (m_parameter["hot_pixel_correction_disable"]);
            }
        }

        /// <summary>
        /// Stored and read as a boxed int rather than a bool, so the setter accepts any int and the
        /// getter never narrows it.
        /// </summary>
        public int hot_pixel_correction_disable
        {
            get { return (int)hot_pixel_correction_disableParameter.Value; }
            set { hot_pixel_correction_disableParameter.Value = value; }
        }

        public RalnoZa.Parameter cold_pixel_correction_disableParameter
        {
            get
            {
                return (m_parameter["cold_pixel_correction_disable"]);
            }
        }

        public int cold_pixel_correction_disable
        {
            get { return (int)cold_pixel_correction_disableParameter.Value; }
            set { cold_pixel_correction_disableParameter.Value = value; }
        }

        public RalnoZa.Parameter same_channel_recoveryParameter
        {
            get
            {
                return (m_parameter["same_channel_recovery"]);
            }
        }

        public int same_channel_recovery
        {
            get { return (int)same_channel_recoveryParameter.Value; }
            set { same_channel_recoveryParameter.Value = value; }
        }

        public RalnoZa.Parameter fmaxParameter
        {
            get
            {
                return (m_parameter["fmax"]);
            }
        }

        /// <summary>
        /// This int fmax is a separate entry from the uint sbpc_fmax above, with its own name in
        /// the tree and its own value type.
        /// </summary>
        public int fmax
        {
            get { return (int)fmaxParameter.Value; }
            set { fmaxParameter.Value = value; }
        }

        public RalnoZa.Parameter fminParameter
        {
            get
            {
                return (m_parameter["fmin"]);
            }
        }

        public int fmin
        {
            get { return (int)fminParameter.Value; }
            set { fminParameter.Value = value; }
        }

        public RalnoZa.Parameter bpc_offsetParameter
        {
            get
            {
                return (m_parameter["bpc_offset"]);
            }
        }

        public int bpc_offset
        {
            get { return (int)bpc_offsetParameter.Value; }
            set { bpc_offsetParameter.Value = value; }
        }

        public RalnoZa.Parameter bcc_offsetParameter
        {
            get
            {
                return (m_parameter["bcc_offset"]);
            }
        }

        public int bcc_offset
        {
            get { return (int)bcc_offsetParameter.Value; }
            set { bcc_offsetParameter.Value = value; }
        }

        public RalnoZa.Parameter correction_thresholdParameter
        {
            get
            {
                return (m_parameter["correction_threshold"]);
            }
        }

        public int correction_threshold
        {
            get { return (int)correction_thresholdParameter.Value; }
            set { correction_thresholdParameter.Value = value; }
        }

        /// <summary>
        /// Holds the single float array of this table; the array helper is recreated on every
        /// Initialize, like the table wrappers in the outer class.
        /// </summary>
        public class noise_stdlut_level_tabClass
        {
            public ParameterSimpleTypeArrayHelper<float> noise_stdlut_level { get; private set; }
            protected RalnoZa.Parameter m_parameter = null;

            /// <summary>
            /// As in the outer class, a null argument leaves noise_stdlut_level unset until
            /// Parameter is assigned.
            /// </summary>
            public noise_stdlut_level_tabClass(RalnoZa.Parameter parameter = null)
            {
                if (parameter != null) Initialize(parameter);
            }

            public RalnoZa.Parameter Parameter
            {
                get { return m_parameter; }
                set { Initialize(value); }
            }

            // Notification that underlying ParameterBlocks-based structure has changed
            public event System.EventHandler Modified;

            private void Initialize(RalnoZa.Parameter parameter)
            {
                if (m_parameter != null)
                    m_parameter.Modified -= new System.EventHandler(HeaderObject_Modified);

                m_parameter = parameter;
                // The element type float here must match what the helper finds in the tree, since
                // the helper is typed by this argument.
                noise_stdlut_level = new ParameterSimpleTypeArrayHelper<float>(m_parameter.Find("noise_stdlut_level"));
                m_parameter.Modified += new System.EventHandler(HeaderObject_Modified);
            }

            /// <summary>
            /// Re-raises with this table wrapper as sender; the outer class does not listen to it.
            /// </summary>
            private void HeaderObject_Modified(object sender, System.EventArgs e)
            {
                if (Modified != null)
                    Modified(this, new System.EventArgs());
            }

        }

        /// <summary>
        /// Same shape as the other table wrappers, but its array is read as uint elements.
        /// </summary>
        public class distance_ker_tabClass
        {
            public ParameterSimpleTypeArrayHelper<uint> distance_ker { get; private set; }
            protected RalnoZa.Parameter m_parameter = null;

            public distance_ker_tabClass(RalnoZa.Parameter parameter = null)
            {
                if (parameter != null) Initialize(parameter);
            }

            public RalnoZa.Parameter Parameter
            {
                get { return m_parameter; }
                set { Initialize(value); }
            }

            // Notification that underlying ParameterBlocks-based structure has changed
            public event System.EventHandler Modified;

            private void Initialize(RalnoZa.Parameter parameter)
            {
                if (m_parameter != null)
                    m_parameter.Modified -= new System.EventHandler(HeaderObject_Modified);

                m_parameter = parameter;
                distance_ker = new ParameterSimpleTypeArrayHelper<uint>(m_parameter.Find("distance_ker"));
                m_parameter.Modified += new System.EventHandler(HeaderObject_Modified);
            }

            private void HeaderObject_Modified(object sender, System.EventArgs e)
            {
                if (Modified != null)
                    Modified(this, new System.EventArgs());
            }

        }

        /// <summary>
        /// Table wrapper whose single array is read as uint elements.
        /// </summary>
        public class curve_offset_tabClass
        {
            public ParameterSimpleTypeArrayHelper<uint> curve_offset { get; private set; }
            protected RalnoZa.Parameter m_parameter = null;

            public curve_offset_tabClass(RalnoZa.Parameter parameter = null)
            {
                if (parameter != null) Initialize(parameter);
            }

            public RalnoZa.Parameter Parameter
            {
                get { return m_parameter; }
                set { Initialize(value); }
            }

            // Notification that underlying ParameterBlocks-based structure has changed
            public event System.EventHandler Modified;

            private void Initialize(RalnoZa.Parameter parameter)
            {
                if (m_parameter != null)
                    m_parameter.Modified -= new System.EventHandler(HeaderObject_Modified);

                m_parameter = parameter;
                curve_offset = new ParameterSimpleTypeArrayHelper<uint>(m_parameter.Find("curve_offset"));
                m_parameter.Modified += new System.EventHandler(HeaderObject_Modified);
            }

            private void HeaderObject_Modified(object sender, System.EventArgs e)
            {
                if (Modified != null)
                    Modified(this, new System.EventArgs());
            }

        }

        /// <summary>
        /// Table wrapper whose single array is read as float elements; its counterpart for the high
        /// side follows.
        /// </summary>
        public class noise_prsv_lo_tabClass
        {
            public ParameterSimpleTypeArrayHelper<float> noise_prsv_lo { get; private set; }
            protected RalnoZa.Parameter m_parameter = null;

            public noise_prsv_lo_tabClass(RalnoZa.Parameter parameter = null)
            {
                if (parameter != null) Initialize(parameter);
            }

            public RalnoZa.Parameter Parameter
            {
                get { return m_parameter; }
                set { Initialize(value); }
            }

            // Notification that underlying ParameterBlocks-based structure has changed
            public event System.EventHandler Modified;

            private void Initialize(RalnoZa.Parameter parameter)
            {
                if (m_parameter != null)
                    m_parameter.Modified -= new System.EventHandler(HeaderObject_Modified);

                m_parameter = parameter;
                noise_prsv_lo = new ParameterSimpleTypeArrayHelper<float>(m_parameter.Find("noise_prsv_lo"));
                m_parameter.Modified += new System.EventHandler(HeaderObject_Modified);
            }

            private void HeaderObject_Modified(object sender, System.EventArgs e)
            {
                if (Modified != null)
                    Modified(this, new System.EventArgs());
            }

        }

        /// <summary>
        /// Mirrors noise_prsv_lo_tabClass with the noise_prsv_hi array, also typed as float.
        /// </summary>
        public class noise_prsv_hi_tabClass
        {
            public ParameterSimpleTypeArrayHelper<float> noise_prsv_hi { get; private set; }
            protected RalnoZa.Parameter m_parameter = null;

            public noise_prsv_hi_tabClass(RalnoZa.Parameter parameter = null)
            {
                if (parameter != null) Initialize(parameter);
            }

            public RalnoZa.Parameter Parameter
            {
                get { return m_parameter; }
                set { Initialize(value); }
            }

            // Notification that underlying ParameterBlocks-based structure has changed
            public event System.EventHandler Modified;

            private void Initialize(RalnoZa.Parameter parameter)
            {
                if (m_parameter != null)
                    m_parameter.Modified -= new System.EventHandler(HeaderObject_Modified);

                m_parameter = parameter;
                noise_prsv_hi = new ParameterSimpleTypeArrayHelper<float>(m_parameter.Find("noise_prsv_hi"));
                m_parameter.Modified += new System.EventHandler(HeaderObject_Modified);
            }

            private void HeaderObject_Modified(object sender, System.EventArgs e)
            {
                if (Modified != null)
                    Modified(this, new System.EventArgs());
            }

        }

        /// <summary>
        /// Last of the six table wrappers; its single array is typed as float.
        /// </summary>
        public class radial_gain_tabClass
        {
            public ParameterSimpleTypeArrayHelper<float> radial_gain { get; private set; }
            protected RalnoZa.Parameter m_parameter = null;

            public radial_gain_tabClass(RalnoZa.Parameter parameter = null)
            {
                if (parameter != null) Initialize(parameter);
            }

            public RalnoZa.Parameter Parameter
            {
                get { return m_parameter; }
                set { Initialize(value); }
            }

            // Notification that underlying ParameterBlocks-based structure has changed
            public event System.EventHandler Modified;

            private void Initialize(RalnoZa.Parameter parameter)
            {
                if (m_parameter != null)
                    m_parameter.Modified -= new System.EventHandler(HeaderObject_Modified);

                m_parameter = parameter;
                // The private setter on radial_gain means callers can only change the array
                // through the helper, not swap the helper itself.
                radial_gain = new ParameterSimpleTypeArrayHelper<float>(m_parameter.Find("radial_gain"));
                m_parameter.Modified += new System.EventHandler(HeaderObject_Modified);
            }

            private void HeaderObject_Modified(object sender, System.EventArgs e)
            {
                if (Modified != null)
                    Modified(this, new System.EventArgs());
            }

        }

    }

    /// <summary>
    /// Binds a parameter that holds an AEC trigger and one region block, building one wrapper of
    /// each from its named children.
    /// </summary>
    public class mod_bpcabf41_aec_dataTypeClass
    {

        /// <summary>
        /// Bound to the aec_trigger child by Initialize; its class comes from the globalelements
        /// namespace.
        /// </summary>
        public globalelements.trigger_pt_type_aecClass aec_trigger;

        /// <summary>
        /// Region block wrapper built from the bpcabf41_rgn_data child, so its six tables and
        /// scalars resolve against that child, not against this parameter.
        /// </summary>
        public bpcabf41_rgn_dataTypeClass bpcabf41_rgn_data;
        protected RalnoZa.Parameter m_parameter = null;

        public mod_bpcabf41_aec_dataTypeClass(RalnoZa.Parameter parameter = null)
        {
            if (parameter != null) Initialize(parameter);
        }

        public RalnoZa.Parameter Parameter
        {
            get { return m_parameter; }
            set { Initialize(value); }
        }

        // Notification that underlying ParameterBlocks-based structure has changed
        public event System.EventHandler Modified;

        /// <summary>
        /// Same detach, rebind, rebuild and attach order as in the region class; rebinding replaces
        /// both child wrappers with new objects.
        /// </summary>
        private void Initialize(RalnoZa.Parameter parameter)
        {
            if (m_parameter != null)
                m_parameter.Modified -= new System.EventHandler(HeaderObject_Modified);

            m_parameter = parameter;
            aec_trigger = new globalelements.trigger_pt_type_aecClass(m_parameter.Find("aec_trigger"));
            // The child wrapper subscribes to its own sub-parameter, while this class subscribes
            // only to m_parameter below, so the two Modified events are raised independently.
            bpcabf41_rgn_data = new bpcabf41_rgn_dataTypeClass(m_parameter.Find("bpcabf41_rgn_data"));
            m_parameter.Modified += new System.EventHandler(HeaderObject_Modified);
        }

        private void HeaderObject_Modified(object sender, System.EventArgs e)
        {
            if (Modified != null)
                Modified(this, new System.EventArgs());
        }
    }

}
