/*
 * Typed wrappers over a tree of Parameter nodes for gtm 1.2.0 data, nested as core, then drc gain
 * entries, then hdr aec entries, then aec entries, then region data with its manual yratio table.
 * Each wrapper holds one node and re-raises that node's Modified event with itself as sender.
 * Wrappers with named children build child wrappers from Find when bound, and scalar leaves are
 * read and written by name through casts on Value. List-valued children are mirrored in a List of
 * wrappers that Count, Insert and RemoveAt keep aligned with the node's elements. Assigning
 * Parameter rebinds a wrapper and rebuilds everything under it, so child wrapper references taken
 * earlier still point at the old nodes.
 */
namespace gtm_1_2_0
{
    using System;
    using System.Collections.Generic;
    using RalnoZa;

    /// <summary>
    /// Binds one region data node. Only yratio_base_manual_tab gets a stored child wrapper; every
    /// scalar leaf is looked up by name on each access, so reads reflect the node's current value
    /// and nothing is cached here.
    /// </summary>
    public class gtm12_rgn_dataTypeClass
    {
        /// <summary>
        /// Replaced on every Initialize. A reference taken before Parameter is reassigned keeps
        /// pointing at the previous node's child.
        /// </summary>
        public gtm12_rgn_dataTypeClass.yratio_base_manual_tabClass yratio_base_manual_tab;

        /// <summary>
        /// Stays null when the wrapper is built without a node, and remains so until Parameter is
        /// assigned.
        /// </summary>
        protected Parameter m_parameter = null;

        /// <summary>
        /// Passing null leaves the wrapper unbound: Initialize, and with it child wrapper creation
        /// and event subscription, runs only for a non-null node.
        /// </summary>
        public gtm12_rgn_dataTypeClass(Parameter parameter = null)
        {
            m_parameter = null;

            if (null != parameter)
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

            // Rebinding goes through Initialize, so changes on the old node stop being forwarded
            // once the new node is attached.
            set
            {
                Initialize(value);
            }
        }

        /// <summary>
        /// Raised with this wrapper, not the node, as sender whenever the bound node raises its own
        /// Modified.
        /// </summary>
        public event EventHandler Modified;

        /// <summary>
        /// Order matters: the unsubscribe must read the old m_parameter before the field is
        /// overwritten, and the subscribe comes last so it attaches only to the new node. Without
        /// the removal, a wrapper rebound twice would forward events from both nodes.
        /// </summary>
        private void Initialize(Parameter parameter)
        {
            if (null != m_parameter)
            {
                m_parameter.Modified -= this.HeaderObject_Modified;
            }

            m_parameter = parameter;

            // The nested wrapper receives whatever Find returns for the name; a null result
            // reaches its constructor, which then leaves it unbound.
            yratio_base_manual_tab = new gtm12_rgn_dataTypeClass.yratio_base_manual_tabClass(m_parameter.Find("yratio_base_manual_tab"));

            m_parameter.Modified += this.HeaderObject_Modified;
        }

        /// <summary>
        /// Builds a fresh EventArgs and drops the original sender and arguments, so listeners learn
        /// only that this node reported a change.
        /// </summary>
        private void HeaderObject_Modified(object sender, EventArgs e)
        {
            if (Modified != null)
            {
                Modified(this, new EventArgs());
            }
        }

        /// <summary>
        /// Each xParameter accessor is a new indexer lookup by name. The typed property beside it
        /// casts Value to the declared type on read and assigns the value back on write, and the
        /// same pattern repeats for every scalar in this class.
        /// </summary>
        public Parameter maxval_thParameter
        {
            get
            {
                return m_parameter["maxval_th"];
            }
        }

        /// <summary>
        /// The getter uses an explicit (UInt32) cast, so the stored Value must be compatible with
        /// that cast. The setter passes the UInt32 through unchanged.
        /// </summary>
        public UInt32 maxval_th
        {
            get
            {
                return (UInt32)maxval_thParameter.Value;
            }

            set
            {
                maxval_thParameter.Value = value;
            }
        }

        public Parameter key_min_thParameter
        {
            get
            {
                return m_parameter["key_min_th"];
            }
        }

        /// <summary>
        /// Nothing here keeps key_min_th at or below key_max_th. Each setter writes its own node
        /// independently.
        /// </summary>
        public UInt32 key_min_th
        {
            get
            {
                return (UInt32)key_min_thParameter.Value;
            }

            set
            {
                key_min_thParameter.Value = value;
            }
        }

        public Parameter key_max_thParameter
        {
            get
            {
                return m_parameter["key_max_th"];
            }
        }

        public UInt32 key_max_th
        {
            get
            {
                return (UInt32)key_max_thParameter.Value;
            }

            set
            {
                key_max_thParameter.Value = value;
            }
        }

        public Parameter key_hist_bin_weightParameter
        {
            get
            {
                return m_parameter["key_hist_bin_weight"];
            }
        }

        /// <summary>
        /// Float leaves follow the UInt32 pattern and differ only in the (float) cast and the type
        /// written back.
        /// </summary>
        public float key_hist_bin_weight
        {
            get
            {
                return (float)key_hist_bin_weightParameter.Value;
            }

            set
            {
                key_hist_bin_weightParameter.Value = value;
            }
        }

        public Parameter yout_maxvalParameter
        {
            get
            {
                return m_parameter["yout_maxval"];
            }
        }

        public UInt32 yout_maxval
        {
            get
            {
                return (UInt32)yout_maxvalParameter.Value;
            }

            set
            {
                yout_maxvalParameter.Value = value;
            }
        }

        public Parameter minval_thParameter
        {
            get
            {
                return m_parameter["minval_th"];
            }
        }

        /// <summary>
        /// As with the key thresholds, minval_th and maxval_th are set separately, and no ordering
        /// between them is checked.
        /// </summary>
        public UInt32 minval_th
        {
            get
            {
                return (UInt32)minval_thParameter.Value;
            }

            set
            {
                minval_thParameter.Value = value;
            }
        }

        public Parameter a_middletoneParameter
        {
            get
            {
                return m_parameter["a_middletone"];
            }
        }

        public float a_middletone
        {
            get
            {
                return (float)a_middletoneParameter.Value;
            }

            set
            {
                a_middletoneParameter.Value = value;
            }
        }

        public Parameter middletone_wParameter
        {
            get
            {
                return m_parameter["middletone_w"];
            }
        }

        public float middletone_w
        {
            get
            {
                return (float)middletone_wParameter.Value;
            }

            set
            {
                middletone_wParameter.Value = value;
            }
        }

        public Parameter temporal_wParameter
        {
            get
            {
                return m_parameter["temporal_w"];
            }
        }

        public float temporal_w
        {
            get
            {
                return (float)temporal_wParameter.Value;
            }

            set
            {
                temporal_wParameter.Value = value;
            }
        }

        public Parameter max_percentileParameter
        {
            get
            {
                return m_parameter["max_percentile"];
            }
        }

        public float max_percentile
        {
            get
            {
                return (float)max_percentileParameter.Value;
            }

            set
            {
                max_percentileParameter.Value = value;
            }
        }

        public Parameter min_percentileParameter
        {
            get
            {
                return m_parameter["min_percentile"];
            }
        }

        /// <summary>
        /// min_percentile and max_percentile are independent leaves. Any range or ordering rule has
        /// to come from whatever consumes the node.
        /// </summary>
        public float min_percentile
        {
            get
            {
                return (float)min_percentileParameter.Value;
            }

            set
            {
                min_percentileParameter.Value = value;
            }
        }

        public Parameter reserved_1Parameter
        {
            get
            {
                return m_parameter["reserved_1"];
            }
        }

        /// <summary>
        /// reserved_1 and reserved_2 are read and written like the other float leaves, and nothing
        /// in this class gives them a meaning.
        /// </summary>
        public float reserved_1
        {
            get
            {
                return (float)reserved_1Parameter.Value;
            }

            set
            {
                reserved_1Parameter.Value = value;
            }
        }

        public Parameter reserved_2Parameter
        {
            get
            {
                return m_parameter["reserved_2"];
            }
        }

        public float reserved_2
        {
            get
            {
                return (float)reserved_2Parameter.Value;
            }

            set
            {
                reserved_2Parameter.Value = value;
            }
        }

        public Parameter extra_ratio_factorParameter
        {
            get
            {
                return m_parameter["extra_ratio_factor"];
            }
        }

        public float extra_ratio_factor
        {
            get
            {
                return (float)extra_ratio_factorParameter.Value;
            }

            set
            {
                extra_ratio_factorParameter.Value = value;
            }
        }

        public Parameter dark_index_rangeParameter
        {
            get
            {
                return m_parameter["dark_index_range"];
            }
        }

        public UInt32 dark_index_range
        {
            get
            {
                return (UInt32)dark_index_rangeParameter.Value;
            }

            set
            {
                dark_index_rangeParameter.Value = value;
            }
        }

        public Parameter manual_curve_strengthParameter
        {
            get
            {
                return m_parameter["manual_curve_strength"];
            }
        }

        public float manual_curve_strength
        {
            get
            {
                return (float)manual_curve_strengthParameter.Value;
            }

            set
            {
                manual_curve_strengthParameter.Value = value;
            }
        }

        public Parameter midlight_threshold_lowParameter
        {
            get
            {
                return m_parameter["midlight_threshold_low"];
            }
        }

        /// <summary>
        /// midlight_threshold_low and midlight_threshold_high are separate nodes, and writing one
        /// does not touch or check the other.
        /// </summary>
        public UInt32 midlight_threshold_low
        {
            get
            {
                return (UInt32)midlight_threshold_lowParameter.Value;
            }

            set
            {
                midlight_threshold_lowParameter.Value = value;
            }
        }

        public Parameter midlight_threshold_highParameter
        {
            get
            {
                return m_parameter["midlight_threshold_high"];
            }
        }

        public UInt32 midlight_threshold_high
        {
            get
            {
                return (UInt32)midlight_threshold_highParameter.Value;
            }

            set
            {
                midlight_threshold_highParameter.Value = value;
            }
        }

        public Parameter lowlight_wParameter
        {
            get
            {
                return m_parameter["lowlight_w"];
            }
        }

        public float lowlight_w
        {
            get
            {
                return (float)lowlight_wParameter.Value;
            }

            set
            {
                lowlight_wParameter.Value = value;
            }
        }

        public Parameter highlight_wParameter
        {
            get
            {
                return m_parameter["highlight_w"];
            }
        }

        public float highlight_w
        {
            get
            {
                return (float)highlight_wParameter.Value;
            }

            set
            {
                highlight_wParameter.Value = value;
            }
        }

        public Parameter max_ratioParameter
        {
            get
            {
                return m_parameter["max_ratio"];
            }
        }

        public float max_ratio
        {
            get
            {
                return (float)max_ratioParameter.Value;
            }

            set
            {
                max_ratioParameter.Value = value;
            }
        }

        public Parameter luma_peak_th0Parameter
        {
            get
            {
                return m_parameter["luma_peak_th0"];
            }
        }

        public UInt32 luma_peak_th0
        {
            get
            {
                return (UInt32)luma_peak_th0Parameter.Value;
            }

            set
            {
                luma_peak_th0Parameter.Value = value;
            }
        }

        public Parameter luma_peak_th1Parameter
        {
            get
            {
                return m_parameter["luma_peak_th1"];
            }
        }

        public UInt32 luma_peak_th1
        {
            get
            {
                return (UInt32)luma_peak_th1Parameter.Value;
            }

            set
            {
                luma_peak_th1Parameter.Value = value;
            }
        }

        public Parameter stretch_gain_0Parameter
        {
            get
            {
                return m_parameter["stretch_gain_0"];
            }
        }

        public float stretch_gain_0
        {
            get
            {
                return (float)stretch_gain_0Parameter.Value;
            }

            set
            {
                stretch_gain_0Parameter.Value = value;
            }
        }

        public Parameter stretch_gain_1Parameter
        {
            get
            {
                return m_parameter["stretch_gain_1"];
            }
        }

        public float stretch_gain_1
        {
            get
            {
                return (float)stretch_gain_1Parameter.Value;
            }

            set
            {
                stretch_gain_1Parameter.Value = value;
            }
        }

        /// <summary>
        /// Wraps the node that holds the manual yratio table and exposes its yratio_base_manual
        /// child as a UInt32 array helper.
        /// </summary>
        public class yratio_base_manual_tabClass
        {
            protected Parameter m_parameter = null;

            public yratio_base_manual_tabClass(Parameter parameter = null)
            {
                m_parameter = null;

                if (null != parameter)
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
                if (null != m_parameter)
                {
                    m_parameter.Modified -= this.HeaderObject_Modified;
                }

                m_parameter = parameter;

                // A new helper is created on each Initialize, so a caller still holding the
                // previous helper keeps editing the old node's array.
                yratio_base_manual = new ParameterSimpleTypeArrayHelper<UInt32>(m_parameter.Find("yratio_base_manual"));

                m_parameter.Modified += this.HeaderObject_Modified;
            }

            private void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (Modified != null)
                {
                    Modified(this, new EventArgs());
                }
            }

            /// <summary>
            /// The private setter means only Initialize replaces the helper, so outside code cannot
            /// swap it for one bound to another node.
            /// </summary>
            public ParameterSimpleTypeArrayHelper<UInt32> yratio_base_manual { get; private set; }
        }
    }

    /// <summary>
    /// One entry of the innermost list. It pairs the aec_trigger child, wrapped by a globalelements
    /// type, with the gtm12_rgn_data child.
    /// </summary>
    public class mod_gtm12_aec_dataTypeClass
    {
        public globalelements.trigger_pt_type_aecClass aec_trigger;
        public gtm12_rgn_dataTypeClass gtm12_rgn_data;

        protected Parameter m_parameter = null;

        public mod_gtm12_aec_dataTypeClass(Parameter parameter = null)
        {
            m_parameter = null;

            if (null != parameter)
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
            if (null != m_parameter)
            {
                m_parameter.Modified -= this.HeaderObject_Modified;
            }

            m_parameter = parameter;

            // Both children are rebuilt from Find on each rebind. Neither constructor reads the
            // other, so their order is not significant.
            aec_trigger = new globalelements.trigger_pt_type_aecClass(m_parameter.Find("aec_trigger"));
            gtm12_rgn_data = new gtm12_rgn_dataTypeClass(m_parameter.Find("gtm12_rgn_data"));

            m_parameter.Modified += this.HeaderObject_Modified;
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
    /// One entry of the middle list. It combines the hdr_aec_trigger child, wrapped by an
    /// ispglobalelements type, with hdr_aec_data, which owns the list of aec entries.
    /// </summary>
    public class mod_gtm12_hdr_aec_dataTypeClass
    {
        public ispglobalelements.trigger_pt_type_aec_hdrClass hdr_aec_trigger;
        public mod_gtm12_hdr_aec_dataTypeClass.hdr_aec_dataClass hdr_aec_data;

        protected Parameter m_parameter = null;

        public mod_gtm12_hdr_aec_dataTypeClass(Parameter parameter = null)
        {
            m_parameter = null;

            if (null != parameter)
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
            if (null != m_parameter)
            {
                m_parameter.Modified -= this.HeaderObject_Modified;
            }

            m_parameter = parameter;

            hdr_aec_trigger = new ispglobalelements.trigger_pt_type_aec_hdrClass(m_parameter.Find("hdr_aec_trigger"));
            hdr_aec_data = new mod_gtm12_hdr_aec_dataTypeClass.hdr_aec_dataClass(m_parameter.Find("hdr_aec_data"));

            m_parameter.Modified += this.HeaderObject_Modified;
        }

        private void HeaderObject_Modified(object sender, EventArgs e)
        {
            if (Modified != null)
            {
                Modified(this, new EventArgs());
            }
        }

        /// <summary>
        /// Mirrors the node's mod_gtm12_aec_data elements as a List of wrappers. Count, Insert and
        /// RemoveAt each change the node first and then the list, so the two keep the same length
        /// and order.
        /// </summary>
        public class hdr_aec_dataClass
        {
            protected Parameter m_parameter = null;
            /// <summary>
            /// Index i wraps element i of the mod_gtm12_aec_data node. If other code changes that
            /// node's elements directly, this list is not updated until Parameter is reassigned.
            /// </summary>
            private List<mod_gtm12_aec_dataTypeClass> mod_gtm12_aec_dataList;

            public hdr_aec_dataClass(Parameter parameter = null)
            {
                m_parameter = null;

                if (null != parameter)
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
                if (null != m_parameter)
                {
                    m_parameter.Modified -= this.HeaderObject_Modified;
                }

                m_parameter = parameter;
                // The list is emptied before the count is applied, so the Count setter's append
                // loop builds one fresh wrapper per existing element. For example, a node with 3
                // elements yields wrappers for indices 0, 1 and 2. If Find returns null, the
                // setter is skipped and the list stays empty.
                mod_gtm12_aec_dataList = new List<mod_gtm12_aec_dataTypeClass>();
                if (null != (m_parameter.Find("mod_gtm12_aec_data"))) mod_gtm12_aec_dataCount = (uint)m_parameter.Find("mod_gtm12_aec_data").Count;

                m_parameter.Modified += this.HeaderObject_Modified;
            }

            private void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (Modified != null)
                {
                    Modified(this, new EventArgs());
                }
            }

            public uint mod_gtm12_aec_dataCount
            {
                // Reports the mirrored list's length, not the node's, so it matches the node only
                // while the two are kept in step through this class.
                get
                {
                    return (uint)mod_gtm12_aec_dataList.Count;
                }

                set
                {
                    // The indexer is used here rather than Find, so the child list must already
                    // exist. Initialize only calls this setter when the child is present, and a
                    // later assignment on a tree without it relies on the indexer's behaviour for a
                    // missing name.
                    Parameter paramReference = ((Parameter)m_parameter)["mod_gtm12_aec_data"];
                    // Unless the build enables overflow checking, the (int) cast turns a value
                    // above int.MaxValue negative before it reaches the node.
                    paramReference.Count = (int)value;

                    // Both loops compare against the node's Count read after the assignment, not
                    // the requested value, so the list follows whatever size the node ends up
                    // with. Shrinking drops wrappers from the end; going from 4 to 2 removes index
                    // 3 and then index 2.
                    while (mod_gtm12_aec_dataList.Count > paramReference.Count)
                    {
                        mod_gtm12_aec_dataList.RemoveAt(mod_gtm12_aec_dataList.Count - 1);
                    }

                    // Growing keeps the existing wrappers and appends one per new index. The
                    // list's Count is the next index on each pass, so going from 2 to 4 wraps
                    // paramReference[2] and then paramReference[3].
                    while (mod_gtm12_aec_dataList.Count < paramReference.Count)
                    {
                        mod_gtm12_aec_dataList.Add(new mod_gtm12_aec_dataTypeClass(paramReference[mod_gtm12_aec_dataList.Count]));
                    }
                }
            }

            /// <summary>
            /// ToArray returns a copy, so replacing slots in the returned array never changes the
            /// mirrored list. The wrapper objects inside are shared, so edits made through them
            /// reach the nodes.
            /// </summary>
            public mod_gtm12_aec_dataTypeClass[] mod_gtm12_aec_data
            {
                get
                {
                    return mod_gtm12_aec_dataList.ToArray();
                }
            }

            /// <summary>
            /// The node insert runs first so that paramReference[index] is the new element when its
            /// wrapper is built. The list insert at the same index then shifts later wrappers up by
            /// one to line up with the node's positions again.
            /// </summary>
            public void mod_gtm12_aec_dataInsert(int index)
            {
                Parameter paramReference = ((Parameter)m_parameter)["mod_gtm12_aec_data"];
                paramReference.Insert(index);

                mod_gtm12_aec_dataList.Insert(index, new mod_gtm12_aec_dataTypeClass(paramReference[index]));
            }

            /// <summary>
            /// The node is changed before the list. If the node call throws for a bad index, the
            /// list is left untouched.
            /// </summary>
            public void mod_gtm12_aec_dataRemoveAt(int index)
            {
                ((Parameter)m_parameter)["mod_gtm12_aec_data"].RemoveAt(index);
                mod_gtm12_aec_dataList.RemoveAt(index);
            }
        }
    }

    /// <summary>
    /// One entry of the outer list. It holds the drc_gain_trigger child, wrapped by
    /// ispglobalelements.trigger_pt_typeClass, and drc_gain_data, which owns the list of hdr aec
    /// entries.
    /// </summary>
    public class mod_gtm12_drc_gain_dataTypeClass
    {
        public ispglobalelements.trigger_pt_typeClass drc_gain_trigger;
        public mod_gtm12_drc_gain_dataTypeClass.drc_gain_dataClass drc_gain_data;

        protected Parameter m_parameter = null;

        public mod_gtm12_drc_gain_dataTypeClass(Parameter parameter = null)
        {
            m_parameter = null;

            if (null != parameter)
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
            if (null != m_parameter)
            {
                m_parameter.Modified -= this.HeaderObject_Modified;
            }

            m_parameter = parameter;

            drc_gain_trigger = new ispglobalelements.trigger_pt_typeClass(m_parameter.Find("drc_gain_trigger"));
            drc_gain_data = new mod_gtm12_drc_gain_dataTypeClass.drc_gain_dataClass(m_parameter.Find("drc_gain_data"));

            m_parameter.Modified += this.HeaderObject_Modified;
        }

        private void HeaderObject_Modified(object sender, EventArgs e)
        {
            if (Modified != null)
            {
                Modified(this, new EventArgs());
            }
        }

        /// <summary>
        /// Uses the same mirroring scheme as hdr_aec_dataClass, one level up. Each element of the
        /// node's mod_gtm12_hdr_aec_data child gets a mod_gtm12_hdr_aec_dataTypeClass wrapper, and
        /// that wrapper builds its own subtree when constructed.
        /// </summary>
        public class drc_gain_dataClass
        {
            protected Parameter m_parameter = null;
            private List<mod_gtm12_hdr_aec_dataTypeClass> mod_gtm12_hdr_aec_dataList;

            public drc_gain_dataClass(Parameter parameter = null)
            {
                m_parameter = null;

                if (null != parameter)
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
                if (null != m_parameter)
                {
                    m_parameter.Modified -= this.HeaderObject_Modified;
                }

                m_parameter = parameter;
                mod_gtm12_hdr_aec_dataList = new List<mod_gtm12_hdr_aec_dataTypeClass>();
                // Building a wrapper here constructs the whole nested tree under it. Binding a
                // node with many entries therefore creates wrappers at every level down to the
                // region data.
                if (null != (m_parameter.Find("mod_gtm12_hdr_aec_data"))) mod_gtm12_hdr_aec_dataCount = (uint)m_parameter.Find("mod_gtm12_hdr_aec_data").Count;

                m_parameter.Modified += this.HeaderObject_Modified;
            }

            private void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (Modified != null)
                {
                    Modified(this, new EventArgs());
                }
            }

            public uint mod_gtm12_hdr_aec_dataCount
            {
                get
                {
                    return (uint)mod_gtm12_hdr_aec_dataList.Count;
                }

                // Works like the aec entry count: the node is resized first, then the list is
                // trimmed or extended to the node's resulting count. New entries get wrappers
                // built from the node's new elements, including their nested lists.
                set
                {
                    Parameter paramReference = ((Parameter)m_parameter)["mod_gtm12_hdr_aec_data"];
                    paramReference.Count = (int)value;

                    while (mod_gtm12_hdr_aec_dataList.Count > paramReference.Count)
                    {
                        mod_gtm12_hdr_aec_dataList.RemoveAt(mod_gtm12_hdr_aec_dataList.Count - 1);
                    }

                    while (mod_gtm12_hdr_aec_dataList.Count < paramReference.Count)
                    {
                        mod_gtm12_hdr_aec_dataList.Add(new mod_gtm12_hdr_aec_dataTypeClass(paramReference[mod_gtm12_hdr_aec_dataList.Count]));
                    }
                }
            }

            /// <summary>
            /// Returns a copy; resizing has to go through the Count setter or the Insert and
            /// RemoveAt methods so the list and node stay paired.
            /// </summary>
            public mod_gtm12_hdr_aec_dataTypeClass[] mod_gtm12_hdr_aec_data
            {
                get
                {
                    return mod_gtm12_hdr_aec_dataList.ToArray();
                }
            }

            /// <summary>
            /// Inserts into the node first, so the wrapper for index is built from the newly
            /// inserted element, together with its nested trigger and data wrappers.
            /// </summary>
            public void mod_gtm12_hdr_aec_dataInsert(int index)
            {
                Parameter paramReference = ((Parameter)m_parameter)["mod_gtm12_hdr_aec_data"];
                paramReference.Insert(index);

                mod_gtm12_hdr_aec_dataList.Insert(index, new mod_gtm12_hdr_aec_dataTypeClass(paramReference[index]));
            }

            /// <summary>
            /// Changes the node first, then the list, at the same index. Both must hold at least
            /// index + 1 elements for the call to complete.
            /// </summary>
            public void mod_gtm12_hdr_aec_dataRemoveAt(int index)
            {
                ((Parameter)m_parameter)["mod_gtm12_hdr_aec_data"].RemoveAt(index);
                mod_gtm12_hdr_aec_dataList.RemoveAt(index);
            }
        }
    }

    /// <summary>
    /// Top of the tree. It holds only the list of drc gain entries and uses the same node-first
    /// mirroring as the nested list classes, so constructing it from a node builds wrappers for
    /// every entry and every level beneath.
    /// </summary>
    public class chromatix_gtm12_coreTypeClass
    {
        protected Parameter m_parameter = null;
        /// <summary>
        /// Element i wraps element i of the node's mod_gtm12_drc_gain_data child. The list is
        /// rebuilt from scratch only in Initialize.
        /// </summary>
        private List<mod_gtm12_drc_gain_dataTypeClass> mod_gtm12_drc_gain_dataList;

        public chromatix_gtm12_coreTypeClass(Parameter parameter = null)
        {
            m_parameter = null;

            if (null != parameter)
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
            if (null != m_parameter)
            {
                m_parameter.Modified -= this.HeaderObject_Modified;
            }

            m_parameter = parameter;
            mod_gtm12_drc_gain_dataList = new List<mod_gtm12_drc_gain_dataTypeClass>();
            // Find is the existence check, so a node without this child yields an empty list
            // instead of reaching the Count setter's indexer lookup.
            if (null != (m_parameter.Find("mod_gtm12_drc_gain_data"))) mod_gtm12_drc_gain_dataCount = (uint)m_parameter.Find("mod_gtm12_drc_gain_data").Count;

            m_parameter.Modified += this.HeaderObject_Modified;
        }

        private void HeaderObject_Modified(object sender, EventArgs e)
        {
            if (Modified != null)
            {
                Modified(this, new EventArgs());
            }
        }

        /// <summary>
        /// If building a wrapper throws while the setter is appending, the node has already been
        /// resized and the list stops short of it.
        /// </summary>
        public uint mod_gtm12_drc_gain_dataCount
        {
            get
            {
                return (uint)mod_gtm12_drc_gain_dataList.Count;
            }

            set
            {
                Parameter paramReference = ((Parameter)m_parameter)["mod_gtm12_drc_gain_data"];
                paramReference.Count = (int)value;

                while (mod_gtm12_drc_gain_dataList.Count > paramReference.Count)
                {
                    mod_gtm12_drc_gain_dataList.RemoveAt(mod_gtm12_drc_gain_dataList.Count - 1);
                }

                while (mod_gtm12_drc_gain_dataList.Count < paramReference.Count)
                {
                    mod_gtm12_drc_gain_dataList.Add(new mod_gtm12_drc_gain_dataTypeClass(paramReference[mod_gtm12_drc_gain_dataList.Count]));
                }
            }
        }

        /// <summary>
        /// Each call allocates a new array of the current wrappers, so callers that loop over it
        /// should read it once.
        /// </summary>
        public mod_gtm12_drc_gain_dataTypeClass[] mod_gtm12_drc_gain_data
        {
            get
            {
                return mod_gtm12_drc_gain_dataList.ToArray();
            }
        }

        /// <summary>
        /// The wrapper for the new entry builds its whole subtree from paramReference[index] right
        /// after the node insert.
        /// </summary>
        public void mod_gtm12_drc_gain_dataInsert(int index)
        {
            Parameter paramReference = ((Parameter)m_parameter)["mod_gtm12_drc_gain_data"];
            paramReference.Insert(index);

            mod_gtm12_drc_gain_dataList.Insert(index, new mod_gtm12_drc_gain_dataTypeClass(paramReference[index]));
        }

        /// <summary>
        /// Wrappers after index move down one place and stay bound to the same node objects they
        /// were built with.
        /// </summary>
        public void mod_gtm12_drc_gain_dataRemoveAt(int index)
        {
            ((Parameter)m_parameter)["mod_gtm12_drc_gain_data"].RemoveAt(index);
            mod_gtm12_drc_gain_dataList.RemoveAt(index);
        }
    }

    /// <summary>
    /// Binds a node with two Int32 leaves and no child wrappers, so Initialize only moves the event
    /// subscription between nodes.
    /// </summary>
    public class chromatix_gtm12_reserveTypeClass
    {
        protected Parameter m_parameter = null;

        public chromatix_gtm12_reserveTypeClass(Parameter parameter = null)
        {
            m_parameter = null;

            if (null != parameter)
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
            if (null != m_parameter)
            {
                m_parameter.Modified -= this.HeaderObject_Modified;
            }

            m_parameter = parameter;

            m_parameter.Modified += this.HeaderObject_Modified;
        }

        private void HeaderObject_Modified(object sender, EventArgs e)
        {
            if (Modified != null)
            {
                Modified(this, new EventArgs());
            }
        }

        /// <summary>
        /// Looked up by name on every access, like the region data leaves.
        /// </summary>
        public Parameter v2_enableParameter
        {
            get
            {
                return m_parameter["v2_enable"];
            }
        }

        /// <summary>
        /// Read through an (Int32) cast on Value. The setter writes any Int32 through unchanged, so
        /// nothing here limits it to 0 or 1.
        /// </summary>
        public Int32 v2_enable
        {
            get
            {
                return (Int32)v2_enableParameter.Value;
            }

            set
            {
                v2_enableParameter.Value = value;
            }
        }

        public Parameter manual_curve_enableParameter
        {
            get
            {
                return m_parameter["manual_curve_enable"];
            }
        }

        /// <summary>
        /// Uses the same lookup and cast pattern as v2_enable, and is likewise not checked against
        /// any range.
        /// </summary>
        public Int32 manual_curve_enable
        {
            get
            {
                return (Int32)manual_curve_enableParameter.Value;
            }

            set
            {
                manual_curve_enableParameter.Value = value;
            }
        }
    }
}
