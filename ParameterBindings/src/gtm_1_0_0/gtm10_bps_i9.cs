/*
 * Binds typed C# properties to a tree of RalnoZa.Parameter nodes. Each wrapper class holds one
 * node in m_parameter and builds its child wrappers from Find lookups inside Initialize. It
 * re-raises only its own node's Modified event, with itself as sender; it does not subscribe to
 * its children's wrapper events. Scalar properties go through the node's string indexer on every
 * access, so only child wrappers and the array element list are cached. Binding must happen first,
 * through a non-null constructor argument or the Parameter setter, before any property is used.
 * Wrappers nest from mod_gtm10_hdr_aec_dataTypeClass through hdr_aec_dataClass and
 * mod_gtm10_aec_dataTypeClass down to gtm10_rgn_dataTypeClass and yratio_base_manual_tabClass.
 */
using System;

namespace gtm_1_0_0
{
    /// <summary>
    /// Wraps one region node. Its scalar properties look up their named child afresh on each call,
    /// so a read reflects the node's current value. The only cached child is
    /// yratio_base_manual_tab, which is rebuilt on every Initialize.
    /// </summary>
    public class gtm10_rgn_dataTypeClass
    {
        /// <summary>Manages the underlying parameter data for this class</summary>
        protected RalnoZa.Parameter m_parameter;
        /// <summary>
        /// Initialize replaces this field on every rebind. A reference taken earlier keeps pointing
        /// at the old wrapper, which is still tied to the previous node.
        /// </summary>
        public yratio_base_manual_tabClass yratio_base_manual_tab;
        /// <summary>Constructs a working object and optionally connects it to a parameter</summary>
        public gtm10_rgn_dataTypeClass(RalnoZa.Parameter parameter = null)
        {
            // Clearing first matters because Initialize tests m_parameter to decide whether there
            // is an old subscription to remove.
            m_parameter = null;
            // A null argument leaves the object unbound and its Modified event silent until the
            // Parameter setter binds a node.
            if (parameter != null)
                this.Initialize(parameter);
        }

        /// <summary>Manages the underlying parameter instance and provides parameter metadata</summary>
        public RalnoZa.Parameter Parameter
        {
            get { return m_parameter; }
            // Assigning a node rebinds the whole object and rebuilds the child table wrapper. The
            // value goes straight into Initialize, which dereferences it with no null check.
            set { this.Initialize(value); }
        }

        /// <summary>Raised when any child parameter value is modified</summary>
        public event EventHandler Modified;

        /// <summary>
        /// This routine ties the objects in this class to the parameters in a chromatix parameter instance
        /// </summary>
        /// <params name="parameter">the parameter instance to connect these objects to</params>
        private void Initialize(RalnoZa.Parameter parameter)
        {
            // Detaching from the previous node stops a rebound object from still raising Modified
            // for edits to a node it no longer wraps.
            if (m_parameter != null)
                m_parameter.Modified -= this.HeaderObject_Modified;
            m_parameter = parameter;
            // Find's result goes to the child constructor, which skips binding when it gets null,
            // so a missing table leaves the child wrapper unbound instead of failing here.
            this.yratio_base_manual_tab = new yratio_base_manual_tabClass(m_parameter.Find("yratio_base_manual_tab"));
            // Subscribing comes last, after the child wrapper exists.
            m_parameter.Modified += this.HeaderObject_Modified;
        }
        private void HeaderObject_Modified(object sender, System.EventArgs e)
        {
            // The event field is null when nothing has subscribed, hence the check. The event
            // carries this wrapper as sender rather than the node that changed, and a fresh
            // EventArgs.
            if (Modified != null)
                Modified(this, new System.EventArgs());
        }
        /// <summary>
        /// Each ...Parameter property indexes m_parameter by name on every call and returns the
        /// node itself, so callers can reach its metadata as well as its value.
        /// </summary>
        public RalnoZa.Parameter maxval_thParameter { get { return m_parameter["maxval_th"]; } }
        public uint maxval_th
        {
            // This is an unboxing cast, so the stored Value must be a boxed uint exactly; a boxed
            // int or long throws InvalidCastException instead of converting.
            get { return (uint)this.maxval_thParameter.Value; }
            // The uint is boxed and stored as is. Whatever range or type checks the node applies
            // happen inside its Value setter.
            set { this.maxval_thParameter.Value = value; }
        }
        public RalnoZa.Parameter key_min_thParameter { get { return m_parameter["key_min_th"]; } }
        public uint key_min_th
        {
            get { return (uint)this.key_min_thParameter.Value; }
            set { this.key_min_thParameter.Value = value; }
        }
        public RalnoZa.Parameter key_max_thParameter { get { return m_parameter["key_max_th"]; } }
        public uint key_max_th
        {
            get { return (uint)this.key_max_thParameter.Value; }
            set { this.key_max_thParameter.Value = value; }
        }
        public RalnoZa.Parameter key_hist_bin_weightParameter { get { return m_parameter["key_hist_bin_weight"]; } }
        public float key_hist_bin_weight
        {
            // Unboxing to float needs a boxed float; a boxed double held in Value would throw here
            // rather than narrow.
            get { return (float)this.key_hist_bin_weightParameter.Value; }
            set { this.key_hist_bin_weightParameter.Value = value; }
        }
        public RalnoZa.Parameter yout_maxvalParameter { get { return m_parameter["yout_maxval"]; } }
        public uint yout_maxval
        {
            get { return (uint)this.yout_maxvalParameter.Value; }
            set { this.yout_maxvalParameter.Value = value; }
        }
        public RalnoZa.Parameter minval_thParameter { get { return m_parameter["minval_th"]; } }
        public uint minval_th
        {
            get { return (uint)this.minval_thParameter.Value; }
            set { this.minval_thParameter.Value = value; }
        }
        public RalnoZa.Parameter a_middletoneParameter { get { return m_parameter["a_middletone"]; } }
        public float a_middletone
        {
            get { return (float)this.a_middletoneParameter.Value; }
            set { this.a_middletoneParameter.Value = value; }
        }
        public RalnoZa.Parameter middletone_wParameter { get { return m_parameter["middletone_w"]; } }
        public float middletone_w
        {
            get { return (float)this.middletone_wParameter.Value; }
            set { this.middletone_wParameter.Value = value; }
        }
        public RalnoZa.Parameter temporal_wParameter { get { return m_parameter["temporal_w"]; } }
        public float temporal_w
        {
            get { return (float)this.temporal_wParameter.Value; }
            set { this.temporal_wParameter.Value = value; }
        }
        /// <summary>
        /// The percentile pair, like the other float and uint properties, has no range or ordering
        /// check here; min and max are written independently.
        /// </summary>
        public RalnoZa.Parameter max_percentileParameter { get { return m_parameter["max_percentile"]; } }
        public float max_percentile
        {
            get { return (float)this.max_percentileParameter.Value; }
            set { this.max_percentileParameter.Value = value; }
        }
        public RalnoZa.Parameter min_percentileParameter { get { return m_parameter["min_percentile"]; } }
        public float min_percentile
        {
            get { return (float)this.min_percentileParameter.Value; }
            set { this.min_percentileParameter.Value = value; }
        }
        public RalnoZa.Parameter reserved_1Parameter { get { return m_parameter["reserved_1"]; } }
        public float reserved_1
        {
            get { return (float)this.reserved_1Parameter.Value; }
            set { this.reserved_1Parameter.Value = value; }
        }
        public RalnoZa.Parameter reserved_2Parameter { get { return m_parameter["reserved_2"]; } }
        public float reserved_2
        {
            get { return (float)this.reserved_2Parameter.Value; }
            set { this.reserved_2Parameter.Value = value; }
        }
        public RalnoZa.Parameter extra_ratio_factorParameter { get { return m_parameter["extra_ratio_factor"]; } }
        public float extra_ratio_factor
        {
            get { return (float)this.extra_ratio_factorParameter.Value; }
            set { this.extra_ratio_factorParameter.Value = value; }
        }
        public RalnoZa.Parameter dark_index_rangeParameter { get { return m_parameter["dark_index_range"]; } }
        /// <summary>
        /// Read and written as uint like the thresholds above, with the same exact-type unboxing
        /// rule.
        /// </summary>
        public uint dark_index_range
        {
            get { return (uint)this.dark_index_rangeParameter.Value; }
            set { this.dark_index_rangeParameter.Value = value; }
        }
        public RalnoZa.Parameter manual_curve_strengthParameter { get { return m_parameter["manual_curve_strength"]; } }
        public float manual_curve_strength
        {
            get { return (float)this.manual_curve_strengthParameter.Value; }
            set { this.manual_curve_strengthParameter.Value = value; }
        }
        public RalnoZa.Parameter midlight_threshold_lowParameter { get { return m_parameter["midlight_threshold_low"]; } }
        /// <summary>
        /// The low and high midlight thresholds are separate properties, and nothing here keeps low
        /// below high.
        /// </summary>
        public uint midlight_threshold_low
        {
            get { return (uint)this.midlight_threshold_lowParameter.Value; }
            set { this.midlight_threshold_lowParameter.Value = value; }
        }
        public RalnoZa.Parameter midlight_threshold_highParameter { get { return m_parameter["midlight_threshold_high"]; } }
        public uint midlight_threshold_high
        {
            get { return (uint)this.midlight_threshold_highParameter.Value; }
            set { this.midlight_threshold_highParameter.Value = value; }
        }
        public RalnoZa.Parameter lowlight_wParameter { get { return m_parameter["lowlight_w"]; } }
        public float lowlight_w
        {
            get { return (float)this.lowlight_wParameter.Value; }
            set { this.lowlight_wParameter.Value = value; }
        }
        public RalnoZa.Parameter highlight_wParameter { get { return m_parameter["highlight_w"]; } }
        public float highlight_w
        {
            get { return (float)this.highlight_wParameter.Value; }
            set { this.highlight_wParameter.Value = value; }
        }
        public RalnoZa.Parameter max_ratioParameter { get { return m_parameter["max_ratio"]; } }
        public float max_ratio
        {
            get { return (float)this.max_ratioParameter.Value; }
            set { this.max_ratioParameter.Value = value; }
        }
        public RalnoZa.Parameter luma_peak_th0Parameter { get { return m_parameter["luma_peak_th0"]; } }
        /// <summary>
        /// The two luma peak thresholds are resolved by their own names, so each access is an
        /// independent indexer lookup.
        /// </summary>
        public uint luma_peak_th0
        {
            get { return (uint)this.luma_peak_th0Parameter.Value; }
            set { this.luma_peak_th0Parameter.Value = value; }
        }
        public RalnoZa.Parameter luma_peak_th1Parameter { get { return m_parameter["luma_peak_th1"]; } }
        public uint luma_peak_th1
        {
            get { return (uint)this.luma_peak_th1Parameter.Value; }
            set { this.luma_peak_th1Parameter.Value = value; }
        }
        public RalnoZa.Parameter stretch_gain_0Parameter { get { return m_parameter["stretch_gain_0"]; } }
        /// <summary>
        /// The stretch gains are floats, so the float unboxing rule applies to both.
        /// </summary>
        public float stretch_gain_0
        {
            get { return (float)this.stretch_gain_0Parameter.Value; }
            set { this.stretch_gain_0Parameter.Value = value; }
        }
        public RalnoZa.Parameter stretch_gain_1Parameter { get { return m_parameter["stretch_gain_1"]; } }
        public float stretch_gain_1
        {
            get { return (float)this.stretch_gain_1Parameter.Value; }
            set { this.stretch_gain_1Parameter.Value = value; }
        }

        /// <summary>
        /// Wraps the node that holds only the yratio_base_manual array. It is exposed through a
        /// typed helper instead of scalar properties.
        /// </summary>
        public class yratio_base_manual_tabClass
        {
            /// <summary>Manages the underlying parameter data for this class</summary>
            protected RalnoZa.Parameter m_parameter;
            /// <summary>Constructs a working object and optionally connects it to a parameter</summary>
            public yratio_base_manual_tabClass(RalnoZa.Parameter parameter = null)
            {
                // Same pattern as the outer class: unbound until a non-null node arrives through
                // the constructor or the Parameter setter.
                m_parameter = null;
                if (parameter != null)
                    this.Initialize(parameter);
            }

            /// <summary>Manages the underlying parameter instance and provides parameter metadata</summary>
            public RalnoZa.Parameter Parameter
            {
                get { return m_parameter; }
                // Rebinding replaces the yratio_base_manual helper, so a helper reference taken
                // before the rebind still refers to the old array node.
                set { this.Initialize(value); }
            }

            /// <summary>Raised when any child parameter value is modified</summary>
            public event EventHandler Modified;

            /// <summary>
            /// This routine ties the objects in this class to the parameters in a chromatix parameter instance
            /// </summary>
            /// <params name="parameter">the parameter instance to connect these objects to</params>
            private void Initialize(RalnoZa.Parameter parameter)
            {
                // Removes the handler from the old node so this wrapper follows only the node it
                // is currently bound to.
                if (m_parameter != null)
                    m_parameter.Modified -= this.HeaderObject_Modified;
                m_parameter = parameter;
                // The helper is built from Find's result, so it is created even when the array
                // child is absent.
                this.yratio_base_manual = new RalnoZa.ParameterSimpleTypeArrayHelper<uint>(m_parameter.Find("yratio_base_manual"));
                m_parameter.Modified += this.HeaderObject_Modified;
            }
            private void HeaderObject_Modified(object sender, System.EventArgs e)
            {
                // Sender is this table wrapper; the outer region wrapper does not hear this event
                // unless someone subscribes to it directly.
                if (Modified != null)
                    Modified(this, new System.EventArgs());
            }
            /// <summary>
            /// The setter is private, so only Initialize can replace the helper.
            /// </summary>
            public RalnoZa.ParameterSimpleTypeArrayHelper<uint> yratio_base_manual { get; private set; }
        }
    }
    
    /// <summary>
    /// Wraps one element of the hdr_aec_data array. Initialize builds an AEC trigger wrapper and a
    /// region data wrapper from child nodes found by name.
    /// </summary>
    public class mod_gtm10_aec_dataTypeClass
    {
        /// <summary>Manages the underlying parameter data for this class</summary>
        protected RalnoZa.Parameter m_parameter;
        /// <summary>
        /// Replaced on each Initialize, like gtm10_rgn_data below, so references held elsewhere go
        /// stale after a rebind.
        /// </summary>
        public globalelements.trigger_pt_type_aecClass aec_trigger;
        public gtm10_rgn_dataTypeClass gtm10_rgn_data;
        /// <summary>Constructs a working object and optionally connects it to a parameter</summary>
        public mod_gtm10_aec_dataTypeClass(RalnoZa.Parameter parameter = null)
        {
            // Instances made by hdr_aec_dataClass always get a node here, because that class
            // passes p[i] or p[index].
            m_parameter = null;
            if (parameter != null)
                this.Initialize(parameter);
        }

        /// <summary>Manages the underlying parameter instance and provides parameter metadata</summary>
        public RalnoZa.Parameter Parameter
        {
            get { return m_parameter; }
            set { this.Initialize(value); }
        }

        /// <summary>Raised when any child parameter value is modified</summary>
        public event EventHandler Modified;

        /// <summary>
        /// This routine ties the objects in this class to the parameters in a chromatix parameter instance
        /// </summary>
        /// <params name="parameter">the parameter instance to connect these objects to</params>
        private void Initialize(RalnoZa.Parameter parameter)
        {
            // Detaches from the previous node before taking the new one.
            if (m_parameter != null)
                m_parameter.Modified -= this.HeaderObject_Modified;
            m_parameter = parameter;
            // Both children are built before the subscription, each from Find's result. A child
            // whose node is absent ends up unbound, because its constructor skips Initialize on
            // null.
            this.aec_trigger = new globalelements.trigger_pt_type_aecClass(m_parameter.Find("aec_trigger"));
            this.gtm10_rgn_data = new gtm10_rgn_dataTypeClass(m_parameter.Find("gtm10_rgn_data"));
            m_parameter.Modified += this.HeaderObject_Modified;
        }
        private void HeaderObject_Modified(object sender, System.EventArgs e)
        {
            // Edits under aec_trigger or gtm10_rgn_data reach this event only if they also raise
            // Modified on this element's own node.
            if (Modified != null)
                Modified(this, new System.EventArgs());
        }
    }

    /// <summary>
    /// Top-level wrapper for the HDR AEC block. It pairs an HDR trigger wrapper with
    /// hdr_aec_dataClass, which manages the array of per-element wrappers.
    /// </summary>
    public class mod_gtm10_hdr_aec_dataTypeClass
    {
        /// <summary>Manages the underlying parameter data for this class</summary>
        protected RalnoZa.Parameter m_parameter;
        /// <summary>
        /// The HDR trigger wrapper type comes from ispglobalelements, while the per-element AEC
        /// trigger comes from globalelements.
        /// </summary>
        public ispglobalelements.trigger_pt_type_aec_hdrClass hdr_aec_trigger;
        public hdr_aec_dataClass hdr_aec_data;
        /// <summary>Constructs a working object and optionally connects it to a parameter</summary>
        public mod_gtm10_hdr_aec_dataTypeClass(RalnoZa.Parameter parameter = null)
        {
            // An unbound instance has null child fields until the Parameter setter runs
            // Initialize.
            m_parameter = null;
            if (parameter != null)
                this.Initialize(parameter);
        }

        /// <summary>Manages the underlying parameter instance and provides parameter metadata</summary>
        public RalnoZa.Parameter Parameter
        {
            get { return m_parameter; }
            // Rebinding rebuilds both children. For hdr_aec_data that also discards every element
            // wrapper built under the previous node.
            set { this.Initialize(value); }
        }

        /// <summary>Raised when any child parameter value is modified</summary>
        public event EventHandler Modified;

        /// <summary>
        /// This routine ties the objects in this class to the parameters in a chromatix parameter instance
        /// </summary>
        /// <params name="parameter">the parameter instance to connect these objects to</params>
        private void Initialize(RalnoZa.Parameter parameter)
        {
            if (m_parameter != null)
                m_parameter.Modified -= this.HeaderObject_Modified;
            m_parameter = parameter;
            // Children are looked up with Find, so an absent child yields an unbound wrapper
            // rather than an exception at this point.
            this.hdr_aec_trigger = new ispglobalelements.trigger_pt_type_aec_hdrClass(m_parameter.Find("hdr_aec_trigger"));
            this.hdr_aec_data = new hdr_aec_dataClass(m_parameter.Find("hdr_aec_data"));
            m_parameter.Modified += this.HeaderObject_Modified;
        }
        private void HeaderObject_Modified(object sender, System.EventArgs e)
        {
            // Raised with this wrapper as sender, so subscribers cannot tell which child changed.
            if (Modified != null)
                Modified(this, new System.EventArgs());
        }

        /// <summary>
        /// Keeps mod_gtm10_aec_dataList in step with the mod_gtm10_aec_data array parameter. After
        /// any change made through this class, wrapper i wraps element p[i].
        /// </summary>
        public class hdr_aec_dataClass
        {
            /// <summary>Manages the underlying parameter data for this class</summary>
            protected RalnoZa.Parameter m_parameter;
            /// <summary>
            /// Holds one wrapper per array element, in the array's order. It is rebuilt on
            /// Initialize and then changed only by the count setter, Insert and RemoveAt.
            /// </summary>
            private System.Collections.Generic.List<mod_gtm10_aec_dataTypeClass> mod_gtm10_aec_dataList;
            /// <summary>Constructs a working object and optionally connects it to a parameter</summary>
            public hdr_aec_dataClass(RalnoZa.Parameter parameter = null)
            {
                // An unbound instance has a null list, so its count getter would dereference null.
                m_parameter = null;
                if (parameter != null)
                    this.Initialize(parameter);
            }

            /// <summary>Manages the underlying parameter instance and provides parameter metadata</summary>
            public RalnoZa.Parameter Parameter
            {
                get { return m_parameter; }
                // Rebinding drops all existing element wrappers and builds a fresh set from the
                // new node's array.
                set { this.Initialize(value); }
            }

            /// <summary>Raised when any child parameter value is modified</summary>
            public event EventHandler Modified;

            /// <summary>
            /// This routine ties the objects in this class to the parameters in a chromatix parameter instance
            /// </summary>
            /// <params name="parameter">the parameter instance to connect these objects to</params>
            private void Initialize(RalnoZa.Parameter parameter)
            {
                if (m_parameter != null)
                    m_parameter.Modified -= this.HeaderObject_Modified;
                m_parameter = parameter;
                // The list starts empty so the count setter below can grow it from zero, creating
                // one wrapper per existing element.
                this.mod_gtm10_aec_dataList = new System.Collections.Generic.List<mod_gtm10_aec_dataTypeClass>();
                // A missing array gives a count of zero; the setter indexes m_parameter by name, so
                // it is skipped then.
                if (m_parameter.Find("mod_gtm10_aec_data") != null) this.mod_gtm10_aec_dataCount = (uint)m_parameter.Find("mod_gtm10_aec_data").Count;
                // Subscribes only after the element wrappers exist, as in the other classes.
                m_parameter.Modified += this.HeaderObject_Modified;
            }
            private void HeaderObject_Modified(object sender, System.EventArgs e)
            {
                if (Modified != null)
                    Modified(this, new System.EventArgs());
            }
            public uint mod_gtm10_aec_dataCount
            {
                // Reports the list size, not the parameter's. The two match after changes made
                // here, but elements added or removed on the parameter directly are not seen until
                // a rebind.
                get { return (uint)mod_gtm10_aec_dataList.Count; }
                set
                {
                    // Uses the name indexer rather than Find, so the array child must exist for a
                    // resize to work.
                    RalnoZa.Parameter p = m_parameter["mod_gtm10_aec_data"];
                    // Resizes the parameter first. Both loops then compare against p.Count instead
                    // of value, so the list follows whatever count the parameter ends up with. The
                    // unchecked cast turns values above int.MaxValue negative.
                    p.Count = (int)value;
                    // Trims from the end, so the wrappers that remain keep their indices. For
                    // example, going from 5 to 3 removes the wrappers at 4 and then 3.
                    while (mod_gtm10_aec_dataList.Count > p.Count)
                        mod_gtm10_aec_dataList.RemoveAt(mod_gtm10_aec_dataList.Count - 1);
                    // Each pass wraps the element at the current list length. Growing from 1 to 3
                    // creates wrappers over p[1] and p[2] and keeps the wrapper already at index
                    // 0.
                    while (mod_gtm10_aec_dataList.Count < p.Count)
                        mod_gtm10_aec_dataList.Add(new mod_gtm10_aec_dataTypeClass(p[mod_gtm10_aec_dataList.Count]));
                }
            }
            /// <summary>
            /// Returns a new array on each call. Reordering or replacing its entries does not
            /// affect the list, though the wrappers inside are the same objects.
            /// </summary>
            public mod_gtm10_aec_dataTypeClass[] mod_gtm10_aec_data { get { return mod_gtm10_aec_dataList.ToArray(); } }
            public void mod_gtm10_aec_dataInsert(int index)
            {
                RalnoZa.Parameter p = m_parameter["mod_gtm10_aec_data"];
                // Inserts into the parameter before wrapping p[index], so the new wrapper is bound
                // to the new element. For example, inserting at 1 in a list of 3 moves the old
                // wrappers at 1 and 2 up to 2 and 3.
                p.Insert(index);
                mod_gtm10_aec_dataList.Insert(index, new mod_gtm10_aec_dataTypeClass(p[index]));
            }
            public void mod_gtm10_aec_dataRemoveAt(int index)
            {
                // Removes from the parameter, then the wrapper at the same index, so later
                // wrappers shift down by one and positions stay aligned.
                m_parameter["mod_gtm10_aec_data"].RemoveAt(index);
                mod_gtm10_aec_dataList.RemoveAt(index);
            }
        }
    }
}
