/*
 * Gives typed read and write access to the named children of one parameter-tree node. Each setting
 * appears twice: once as the raw child node, found by name, and once as a uint or float taken from
 * and written to that child's Value. Binding happens in Initialize, which the constructor or the
 * Parameter setter calls; it swaps the node, builds the nested yratio_base_manual_tab wrapper, and
 * moves the Modified subscription to the new node. Nothing is cached, so each typed property looks
 * its child up again in the currently bound node on every access.
 */
using System;

namespace gtm_1_1_0
{
    public class gtm11_rgn_dataTypeClass
    {
        /// <summary>
        /// The node that every property reads through. It is null until a non-null node has been
        /// bound, and until then any property that indexes it dereferences null.
        /// </summary>
        protected RalnoZa.Parameter m_parameter;

        /// <summary>
        /// Passing null skips Initialize and leaves the object unbound, so a wrapper can be created
        /// first and bound later through Parameter.
        /// </summary>
        public gtm11_rgn_dataTypeClass(RalnoZa.Parameter parameter = null)
        {
            m_parameter = null;
            if (parameter != null)
                Initialize(parameter);
        }

        /// <summary>
        /// Setting rebinds the whole wrapper, not just this field: Initialize runs again, the
        /// nested table wrapper is replaced, and the event subscription moves. The value must be
        /// non-null, because Initialize dereferences it at once.
        /// </summary>
        public RalnoZa.Parameter Parameter
        {
            get { return m_parameter; }
            set { Initialize(value); }
        }

        /// <summary>
        /// Raised, with this wrapper as sender, whenever the bound node raises its own Modified.
        /// This class does not subscribe to the nested table wrapper's event, so changes reported
        /// only there do not come through here.
        /// </summary>
        public event System.EventHandler Modified;

        private void Initialize(RalnoZa.Parameter parameter)
        {
            // Detaching from the previous node first means a rebound wrapper stops relaying that
            // node's changes. A new delegate over the same instance method compares equal, so this
            // removes the handler added on the earlier bind.
            if (m_parameter != null)
                m_parameter.Modified -= new System.EventHandler(HeaderObject_Modified);

            // Assigned before the child lookup so that Find below searches the new node rather
            // than the old one.
            m_parameter = parameter;

            // Find is used rather than the indexer, and if it yields null the nested wrapper's
            // constructor skips binding and stays unbound. A fresh instance is made on every bind,
            // so callers holding the earlier instance keep a wrapper tied to the previous node.
            yratio_base_manual_tab = new yratio_base_manual_tabClass(m_parameter.Find("yratio_base_manual_tab"));
            
            // Attached last, so if building the nested wrapper throws, no handler is left on the
            // new node.
            m_parameter.Modified += new System.EventHandler(HeaderObject_Modified);
        }

        /// <summary>
        /// Drops the original sender and event data and re-raises with this wrapper as sender. With
        /// no subscribers, the null check turns this into a no-op.
        /// </summary>
        private void HeaderObject_Modified(object sender, System.EventArgs e)
        {
            if (Modified != null)
                Modified(this, new System.EventArgs());
        }

        /// <summary>
        /// Looks the child up through the indexer on each access. Every setting below follows the
        /// same pair of a node property and a typed value property.
        /// </summary>
        public RalnoZa.Parameter maxval_thParameter
        {
            get { return m_parameter["maxval_th"]; }
        }
        /// <summary>
        /// The getter casts Value to uint, and the setter writes the uint back unchanged. No
        /// clamping or range check happens anywhere in this class.
        /// </summary>
        public uint maxval_th
        {
            get { return (uint)maxval_thParameter.Value; }
            set { maxval_thParameter.Value = value; }
        }

        public RalnoZa.Parameter key_min_thParameter
        {
            get { return m_parameter["key_min_th"]; }
        }
        public uint key_min_th
        {
            get { return (uint)key_min_thParameter.Value; }
            set { key_min_thParameter.Value = value; }
        }

        public RalnoZa.Parameter key_max_thParameter
        {
            get { return m_parameter["key_max_th"]; }
        }
        public uint key_max_th
        {
            get { return (uint)key_max_thParameter.Value; }
            set { key_max_thParameter.Value = value; }
        }

        public RalnoZa.Parameter key_hist_bin_weightParameter
        {
            get { return m_parameter["key_hist_bin_weight"]; }
        }
        /// <summary>
        /// The settings switch between float and uint. The cast in each getter is the only place
        /// this class fixes a setting's type.
        /// </summary>
        public float key_hist_bin_weight
        {
            get { return (float)key_hist_bin_weightParameter.Value; }
            set { key_hist_bin_weightParameter.Value = value; }
        }

        public RalnoZa.Parameter yout_maxvalParameter
        {
            get { return m_parameter["yout_maxval"]; }
        }
        public uint yout_maxval
        {
            get { return (uint)yout_maxvalParameter.Value; }
            set { yout_maxvalParameter.Value = value; }
        }

        public RalnoZa.Parameter minval_thParameter
        {
            get { return m_parameter["minval_th"]; }
        }
        public uint minval_th
        {
            get { return (uint)minval_thParameter.Value; }
            set { minval_thParameter.Value = value; }
        }

        public RalnoZa.Parameter a_middletoneParameter
        {
            get { return m_parameter["a_middletone"]; }
        }
        public float a_middletone
        {
            get { return (float)a_middletoneParameter.Value; }
            set { a_middletoneParameter.Value = value; }
        }

        public RalnoZa.Parameter middletone_wParameter
        {
            get { return m_parameter["middletone_w"]; }
        }
        public float middletone_w
        {
            get { return (float)middletone_wParameter.Value; }
            set { middletone_wParameter.Value = value; }
        }

        public RalnoZa.Parameter temporal_wParameter
        {
            get { return m_parameter["temporal_w"]; }
        }
        public float temporal_w
        {
            get { return (float)temporal_wParameter.Value; }
            set { temporal_wParameter.Value = value; }
        }

        public RalnoZa.Parameter max_percentileParameter
        {
            get { return m_parameter["max_percentile"]; }
        }
        public float max_percentile
        {
            get { return (float)max_percentileParameter.Value; }
            set { max_percentileParameter.Value = value; }
        }

        public RalnoZa.Parameter min_percentileParameter
        {
            get { return m_parameter["min_percentile"]; }
        }
        public float min_percentile
        {
            get { return (float)min_percentileParameter.Value; }
            set { min_percentileParameter.Value = value; }
        }

        public RalnoZa.Parameter reserved_1Parameter
        {
            get { return m_parameter["reserved_1"]; }
        }
        public float reserved_1
        {
            get { return (float)reserved_1Parameter.Value; }
            set { reserved_1Parameter.Value = value; }
        }

        public RalnoZa.Parameter reserved_2Parameter
        {
            get { return m_parameter["reserved_2"]; }
        }
        public float reserved_2
        {
            get { return (float)reserved_2Parameter.Value; }
            set { reserved_2Parameter.Value = value; }
        }

        public RalnoZa.Parameter extra_ratio_factorParameter
        {
            get { return m_parameter["extra_ratio_factor"]; }
        }
        public float extra_ratio_factor
        {
            get { return (float)extra_ratio_factorParameter.Value; }
            set { extra_ratio_factorParameter.Value = value; }
        }

        public RalnoZa.Parameter dark_index_rangeParameter
        {
            get { return m_parameter["dark_index_range"]; }
        }
        public uint dark_index_range
        {
            get { return (uint)dark_index_rangeParameter.Value; }
            set { dark_index_rangeParameter.Value = value; }
        }

        public RalnoZa.Parameter manual_curve_strengthParameter
        {
            get { return m_parameter["manual_curve_strength"]; }
        }
        public float manual_curve_strength
        {
            get { return (float)manual_curve_strengthParameter.Value; }
            set { manual_curve_strengthParameter.Value = value; }
        }

        /// <summary>
        /// Public field that Initialize replaces on every bind. It is null while the outer wrapper
        /// has never been bound.
        /// </summary>
        public yratio_base_manual_tabClass yratio_base_manual_tab;

        /// <summary>
        /// Uses the same bind-and-relay pattern as the outer class, around the child node that
        /// holds the yratio_base_manual array.
        /// </summary>
        public class yratio_base_manual_tabClass
        {
            protected RalnoZa.Parameter m_parameter;

            public yratio_base_manual_tabClass(RalnoZa.Parameter parameter = null)
            {
                m_parameter = null;
                if (parameter != null)
                    Initialize(parameter);
            }

            public RalnoZa.Parameter Parameter
            {
                get { return m_parameter; }
                set { Initialize(value); }
            }

            public event System.EventHandler Modified;

            private void Initialize(RalnoZa.Parameter parameter)
            {
                if (m_parameter != null)
                    m_parameter.Modified -= new System.EventHandler(HeaderObject_Modified);

                m_parameter = parameter;

                // Rebuilt on every bind around whatever Find returns for yratio_base_manual, which
                // may be null when that child is absent.
                yratio_base_manual = new RalnoZa.ParameterSimpleTypeArrayHelper<uint>(m_parameter.Find("yratio_base_manual"));

                m_parameter.Modified += new System.EventHandler(HeaderObject_Modified);
            }

            private void HeaderObject_Modified(object sender, System.EventArgs e)
            {
                if (Modified != null)
                    Modified(this, new System.EventArgs());
            }

            /// <summary>
            /// The setter is private, so only Initialize can replace the helper and outside code
            /// cannot swap it for another.
            /// </summary>
            public RalnoZa.ParameterSimpleTypeArrayHelper<uint> yratio_base_manual { get; private set; }
        }

        public RalnoZa.Parameter lowlight_wParameter
        {
            get { return m_parameter["lowlight_w"]; }
        }
        /// <summary>
        /// Another float pass-through, read from the bound node on every access.
        /// </summary>
        public float lowlight_w
        {
            get { return (float)lowlight_wParameter.Value; }
            set { lowlight_wParameter.Value = value; }
        }

        public RalnoZa.Parameter highlight_wParameter
        {
            get { return m_parameter["highlight_w"]; }
        }
        public float highlight_w
        {
            get { return (float)highlight_wParameter.Value; }
            set { highlight_wParameter.Value = value; }
        }

        public RalnoZa.Parameter midlight_threshold_lowParameter
        {
            get { return m_parameter["midlight_threshold_low"]; }
        }
        /// <summary>
        /// The low and high midlight thresholds are independent uint properties, and nothing here
        /// checks that low stays below high.
        /// </summary>
        public uint midlight_threshold_low
        {
            get { return (uint)midlight_threshold_lowParameter.Value; }
            set { midlight_threshold_lowParameter.Value = value; }
        }

        public RalnoZa.Parameter midlight_threshold_highParameter
        {
            get { return m_parameter["midlight_threshold_high"]; }
        }
        public uint midlight_threshold_high
        {
            get { return (uint)midlight_threshold_highParameter.Value; }
            set { midlight_threshold_highParameter.Value = value; }
        }

        public RalnoZa.Parameter max_ratioParameter
        {
            get { return m_parameter["max_ratio"]; }
        }
        public float max_ratio
        {
            get { return (float)max_ratioParameter.Value; }
            set { max_ratioParameter.Value = value; }
        }

        public RalnoZa.Parameter luma_peak_th0Parameter
        {
            get { return m_parameter["luma_peak_th0"]; }
        }
        /// <summary>
        /// The two luma peak thresholds are likewise stored separately, with no cross-check between
        /// them.
        /// </summary>
        public uint luma_peak_th0
        {
            get { return (uint)luma_peak_th0Parameter.Value; }
            set { luma_peak_th0Parameter.Value = value; }
        }

        public RalnoZa.Parameter luma_peak_th1Parameter
        {
            get { return m_parameter["luma_peak_th1"]; }
        }
        public uint luma_peak_th1
        {
            get { return (uint)luma_peak_th1Parameter.Value; }
            set { luma_peak_th1Parameter.Value = value; }
        }

        public RalnoZa.Parameter stretch_gain_0Parameter
        {
            get { return m_parameter["stretch_gain_0"]; }
        }
        /// <summary>
        /// The two stretch gains are plain float pass-throughs, like the weights above.
        /// </summary>
        public float stretch_gain_0
        {
            get { return (float)stretch_gain_0Parameter.Value; }
            set { stretch_gain_0Parameter.Value = value; }
        }

        public RalnoZa.Parameter stretch_gain_1Parameter
        {
            get { return m_parameter["stretch_gain_1"]; }
        }
        public float stretch_gain_1
        {
            get { return (float)stretch_gain_1Parameter.Value; }
            set { stretch_gain_1Parameter.Value = value; }
        }
    }
}
