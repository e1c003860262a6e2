/*
 * Exposes one region-data parameter node as typed members: four nested wrappers that each hold a
 * float array helper for one table, and a set of float scalars read and written by key. A caller
 * binds a node through the constructor or Parameter. Initialize then builds the table wrappers
 * from named children and subscribes to the node, so its Modified notifications are re-raised by
 * this object. The scalar properties hold no copies: each access looks its entry up again on the
 * bound node, so they follow whatever node is currently bound and need one to be bound.
 */
namespace tmc_1_1_0
{
    #region Parameter version record classes
    // TYPE: tmc11_rgn_dataTypeClass
    // DERIVED: 
    // PATH_PARENT: 
    // PATH: 
    // PATH_INDEXES: 
    public class tmc11_rgn_dataTypeClass
    {
        /// <summary>
        /// Table wrappers created in Initialize; they stay null until a node is bound and are
        /// replaced, not updated, on every rebind.
        /// </summary>
        public tmc11_rgn_dataTypeClass.tone_target_tabClass tone_target_tab;
        public tmc11_rgn_dataTypeClass.tone_anchors_tabClass tone_anchors_tab;
        public tmc11_rgn_dataTypeClass.hist_conv_kernel_tabClass hist_conv_kernel_tab;
        public tmc11_rgn_dataTypeClass.hist_enhance_ratio_tabClass hist_enhance_ratio_tab;

        #region Private data members
        /// <summary>
        /// The bound node; null until the constructor or the Parameter setter binds one, and every
        /// scalar and table lookup goes through it.
        /// </summary>
        protected RalnoZa.Parameter m_parameter;

        #endregion

        #region Constructors
        /// <summary>
        /// Passing null, the default, gives an unbound object whose tables are null and whose
        /// scalar properties cannot be used until Parameter is set.
        /// </summary>
        public tmc11_rgn_dataTypeClass(RalnoZa.Parameter parameter = null)
        {
            m_parameter = null;

            // This check keeps construction without a node from reaching Initialize, which would
            // dereference null.
            if (parameter != null)
                Initialize(parameter);
        }

        #endregion

        #region Parameter field properties
        /// <summary>
        /// Reading returns the bound node as stored, or null if nothing has been bound yet.
        /// </summary>
        public RalnoZa.Parameter Parameter
        {
            get
            {
                return m_parameter;
            }

            // Setting runs the full Initialize, so the value must not be null: Initialize
            // dereferences it to find the tables and to subscribe.
            set
            {
                Initialize(value);
            }
        }

        #endregion

        #region Events
        /// <summary>
        /// Raised with this object as sender whenever the bound node reports a change; handlers
        /// stay attached across rebinds because the event belongs to this object, not to the node.
        /// </summary>
        public event System.EventHandler Modified;

        #endregion

        #region Event handlers
        private void Initialize(RalnoZa.Parameter parameter)
        {
            // Detach from the previous node first so that after a rebind only the new node
            // triggers Modified; rebinding the same node removes and re-adds the handler, leaving
            // a single subscription.
            if (m_parameter != null)
                m_parameter.Modified -= this.HeaderObject_Modified;

            m_parameter = parameter;

            // Each table wrapper gets the child found under its own key; if Find yields null, the
            // wrapper's constructor skips binding and leaves it unbound. New wrappers are created
            // each time, so listeners attached to an earlier wrapper's Modified are not carried
            // over.
            tone_target_tab = new tmc11_rgn_dataTypeClass.tone_target_tabClass(m_parameter.Find("tone_target_tab"));
            tone_anchors_tab = new tmc11_rgn_dataTypeClass.tone_anchors_tabClass(m_parameter.Find("tone_anchors_tab"));
            hist_conv_kernel_tab = new tmc11_rgn_dataTypeClass.hist_conv_kernel_tabClass(m_parameter.Find("hist_conv_kernel_tab"));
            hist_enhance_ratio_tab = new tmc11_rgn_dataTypeClass.hist_enhance_ratio_tabClass(m_parameter.Find("hist_enhance_ratio_tab"));

            // Subscribing after the tables are rebuilt means listeners are notified only once the
            // table members point at the new node.
            m_parameter.Modified += this.HeaderObject_Modified;
        }

        private void HeaderObject_Modified(object sender, System.EventArgs e)
        {
            // With no subscribers nothing is raised; otherwise listeners receive this wrapper as
            // sender and a new empty EventArgs instead of the node's own arguments.
            if (this.Modified != null)
                this.Modified(this, new System.EventArgs());
        }

        #endregion

        #region Helper functions

        #endregion

        #region Parameter properties
        public RalnoZa.Parameter gtm_percentageParameter
        {
            get
            {
                // The entry is looked up by key on every call rather than cached, so it always
                // follows the currently bound node; the key string, not the property name, selects
                // the entry.
                return m_parameter["gtm_percentage"];
            }
        }

        // GTM
        public float gtm_percentage
        {
            get
            {
                // Reads go straight to the entry's Value with a float cast; no copy of the value
                // is held in this class.
                return (float)gtm_percentageParameter.Value;
            }

            set
            {
                // Writes go straight to the entry; this class applies no range check, so any
                // float, including negative or NaN values, is passed on.
                gtm_percentageParameter.Value = value;
            }
        }

        public RalnoZa.Parameter ltm_percentageParameter
        {
            get
            {
                return m_parameter["ltm_percentage"];
            }
        }

        // LTM
        public float ltm_percentage
        {
            get
            {
                // Same keyed lookup and float cast as gtm_percentage; the two percentages are
                // separate entries, and nothing here makes them add up to any total.
                return (float)ltm_percentageParameter.Value;
            }

            set
            {
                ltm_percentageParameter.Value = value;
            }
        }

        public RalnoZa.Parameter dark_boost_ratioParameter
        {
            get
            {
                return m_parameter["dark_boost_ratio"];
            }
        }

        // Dark boost ration
        public float dark_boost_ratio
        {
            get
            {
                // With no node bound, m_parameter is null and the lookup in
                // dark_boost_ratioParameter throws a NullReferenceException before any cast
                // happens.
                return (float)dark_boost_ratioParameter.Value;
            }

            set
            {
                dark_boost_ratioParameter.Value = value;
            }
        }

        public RalnoZa.Parameter tone_bright_adjParameter
        {
            get
            {
                return m_parameter["tone_bright_adj"];
            }
        }

        // Brightness adjustment ration based on bright pixels
        public float tone_bright_adj
        {
            get
            {
                // The bright and dark adjustments are independent entries; changing one does not
                // touch the other.
                return (float)tone_bright_adjParameter.Value;
            }

            set
            {
                tone_bright_adjParameter.Value = value;
            }
        }

        public RalnoZa.Parameter tone_dark_adjParameter
        {
            get
            {
                return m_parameter["tone_dark_adj"];
            }
        }

        // Brightness adjustment ration based on dark pixels
        public float tone_dark_adj
        {
            get
            {
                return (float)tone_dark_adjParameter.Value;
            }

            set
            {
                // Writes go to the tone_dark_adj entry only, and the value is passed on without
                // clamping.
                tone_dark_adjParameter.Value = value;
            }
        }

        public RalnoZa.Parameter stretch_bright_strParameter
        {
            get
            {
                return m_parameter["stretch_bright_str"];
            }
        }

        // Bright Strength
        public float stretch_bright_str
        {
            get
            {
                return (float)stretch_bright_strParameter.Value;
            }

            set
            {
                stretch_bright_strParameter.Value = value;
            }
        }

        public RalnoZa.Parameter stretch_dark_strParameter
        {
            get
            {
                return m_parameter["stretch_dark_str"];
            }
        }

        // Dark Strength
        public float stretch_dark_str
        {
            get
            {
                // Read afresh from the node each time, separately from stretch_bright_str; the two
                // strengths are not tied together here.
                return (float)stretch_dark_strParameter.Value;
            }

            set
            {
                stretch_dark_strParameter.Value = value;
            }
        }

        public RalnoZa.Parameter hist_supr_range_startParameter
        {
            get
            {
                return m_parameter["hist_supr_range_start"];
            }
        }

        // Y start range for suppression
        public float hist_supr_range_start
        {
            get
            {
                // Nothing here keeps this start at or below hist_supr_range_end; each bound is
                // read and written on its own, so an inverted pair is passed through unchanged.
                return (float)hist_supr_range_startParameter.Value;
            }

            set
            {
                hist_supr_range_startParameter.Value = value;
            }
        }

        public RalnoZa.Parameter hist_supr_range_endParameter
        {
            get
            {
                return m_parameter["hist_supr_range_end"];
            }
        }

        // Y end range for suppression
        public float hist_supr_range_end
        {
            get
            {
                return (float)hist_supr_range_endParameter.Value;
            }

            set
            {
                hist_supr_range_endParameter.Value = value;
            }
        }

        public RalnoZa.Parameter hist_boost_range_startParameter
        {
            get
            {
                return m_parameter["hist_boost_range_start"];
            }
        }

        // Y start range for boost
        public float hist_boost_range_start
        {
            get
            {
                // The boost range has the same independent start and end entries as the
                // suppression range, with no ordering check between them.
                return (float)hist_boost_range_startParameter.Value;
            }

            set
            {
                hist_boost_range_startParameter.Value = value;
            }
        }

        public RalnoZa.Parameter hist_boost_range_endParameter
        {
            get
            {
                return m_parameter["hist_boost_range_end"];
            }
        }

        // Y end range for boost
        public float hist_boost_range_end
        {
            get
            {
                return (float)hist_boost_range_endParameter.Value;
            }

            set
            {
                hist_boost_range_endParameter.Value = value;
            }
        }

        public RalnoZa.Parameter hist_avg_range_startParameter
        {
            get
            {
                return m_parameter["hist_avg_range_start"];
            }
        }

        // Y start range for avg curve
        public float hist_avg_range_start
        {
            get
            {
                // Same pattern for the average-curve range: two float entries, with no check that
                // the start precedes the end.
                return (float)hist_avg_range_startParameter.Value;
            }

            set
            {
                hist_avg_range_startParameter.Value = value;
            }
        }

        public RalnoZa.Parameter hist_avg_range_endParameter
        {
            get
            {
                return m_parameter["hist_avg_range_end"];
            }
        }

        // Y end range for avg curve
        public float hist_avg_range_end
        {
            get
            {
                return (float)hist_avg_range_endParameter.Value;
            }

            set
            {
                hist_avg_range_endParameter.Value = value;
            }
        }

        public RalnoZa.Parameter hist_clip_slopeParameter
        {
            get
            {
                return m_parameter["hist_clip_slope"];
            }
        }

        // Slope of clipping  
        public float hist_clip_slope
        {
            get
            {
                // Stored and returned as a plain float; a zero or negative slope is not rejected
                // here.
                return (float)hist_clip_slopeParameter.Value;
            }

            set
            {
                hist_clip_slopeParameter.Value = value;
            }
        }

        public RalnoZa.Parameter hist_enhance_clampParameter
        {
            get
            {
                return m_parameter["hist_enhance_clamp"];
            }
        }

        // Histogram balacne enhance clamping
        public float hist_enhance_clamp
        {
            get
            {
                // The clamp is only stored here; this class does not apply it to
                // hist_enhance_ratio_tab or to any other value.
                return (float)hist_enhance_clampParameter.Value;
            }

            set
            {
                hist_enhance_clampParameter.Value = value;
            }
        }

        public RalnoZa.Parameter contrast_bright_clipParameter
        {
            get
            {
                return m_parameter["contrast_bright_clip"];
            }
        }

        // Bright clip
        public float contrast_bright_clip
        {
            get
            {
                return (float)contrast_bright_clipParameter.Value;
            }

            set
            {
                contrast_bright_clipParameter.Value = value;
            }
        }

        public RalnoZa.Parameter contrast_dark_adjParameter
        {
            get
            {
                return m_parameter["contrast_dark_adj"];
            }
        }

        // Dark clip
        public float contrast_dark_adj
        {
            get
            {
                return (float)contrast_dark_adjParameter.Value;
            }

            set
            {
                contrast_dark_adjParameter.Value = value;
            }
        }

        public RalnoZa.Parameter contrast_he_brightParameter
        {
            get
            {
                return m_parameter["contrast_he_bright"];
            }
        }

        // Bright Ratio
        public float contrast_he_bright
        {
            get
            {
                // contrast_he_bright and contrast_he_dark are read and written independently;
                // nothing here relates one ratio to the other.
                return (float)contrast_he_brightParameter.Value;
            }

            set
            {
                contrast_he_brightParameter.Value = value;
            }
        }

        public RalnoZa.Parameter contrast_he_darkParameter
        {
            get
            {
                return m_parameter["contrast_he_dark"];
            }
        }

        // Dark Ratio
        public float contrast_he_dark
        {
            get
            {
                return (float)contrast_he_darkParameter.Value;
            }

            set
            {
                contrast_he_darkParameter.Value = value;
            }
        }

        public RalnoZa.Parameter core_rsv_para1Parameter
        {
            get
            {
                return m_parameter["core_rsv_para1"];
            }
        }

        // NONE
        public float core_rsv_para1
        {
            get
            {
                // The five core_rsv_para entries share this shape and differ only in the key they
                // look up.
                return (float)core_rsv_para1Parameter.Value;
            }

            set
            {
                core_rsv_para1Parameter.Value = value;
            }
        }

        public RalnoZa.Parameter core_rsv_para2Parameter
        {
            get
            {
                return m_parameter["core_rsv_para2"];
            }
        }

        // NONE
        public float core_rsv_para2
        {
            get
            {
                return (float)core_rsv_para2Parameter.Value;
            }

            set
            {
                core_rsv_para2Parameter.Value = value;
            }
        }

        public RalnoZa.Parameter core_rsv_para3Parameter
        {
            get
            {
                return m_parameter["core_rsv_para3"];
            }
        }

        // NONE
        public float core_rsv_para3
        {
            get
            {
                return (float)core_rsv_para3Parameter.Value;
            }

            set
            {
                core_rsv_para3Parameter.Value = value;
            }
        }

        public RalnoZa.Parameter core_rsv_para4Parameter
        {
            get
            {
                return m_parameter["core_rsv_para4"];
            }
        }

        // NONE
        public float core_rsv_para4
        {
            get
            {
                return (float)core_rsv_para4Parameter.Value;
            }

            set
            {
                core_rsv_para4Parameter.Value = value;
            }
        }

        public RalnoZa.Parameter core_rsv_para5Parameter
        {
            get
            {
                return m_parameter["core_rsv_para5"];
            }
        }

        // NONE
        public float core_rsv_para5
        {
            get
            {
                return (float)core_rsv_para5Parameter.Value;
            }

            set
            {
                core_rsv_para5Parameter.Value = value;
            }
        }
        #endregion
        /// <summary>
        /// Wraps the node that holds the tone target table and exposes it as a float array helper;
        /// binding, rebinding and Modified forwarding follow the same steps as the outer class.
        /// </summary>
        public class tone_target_tabClass
        {
            #region Private data members
            protected RalnoZa.Parameter m_parameter;

            #endregion

            #region Constructors
            /// <summary>
            /// Constructed by the outer Initialize with the result of Find; a null result leaves
            /// this wrapper unbound and tone_target null.
            /// </summary>
            public tone_target_tabClass(RalnoZa.Parameter parameter = null)
            {
                m_parameter = null;

                if (parameter != null)
                    Initialize(parameter);
            }

            #endregion

            #region Parameter field properties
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

            #endregion

            #region Events
            public event System.EventHandler Modified;

            #endregion

            #region Event handlers
            /// <summary>
            /// Follows the outer Initialize order: detach from the old node, store the new one,
            /// rebuild the helper, then subscribe.
            /// </summary>
            private void Initialize(RalnoZa.Parameter parameter)
            {
                if (m_parameter != null)
                    m_parameter.Modified -= this.HeaderObject_Modified;

                m_parameter = parameter;

                // The helper is created from the child found under tone_target inside this table
                // node, giving a two-level lookup from the region node: tone_target_tab, then
                // tone_target.
                tone_target = new RalnoZa.ParameterSimpleTypeArrayHelper<float>(m_parameter.Find("tone_target"));

                m_parameter.Modified += this.HeaderObject_Modified;
            }

            private void HeaderObject_Modified(object sender, System.EventArgs e)
            {
                // Listeners of this table wrapper see it as sender. The outer class does not
                // subscribe to this event, so a table change reaches the outer listeners only if
                // the outer node itself reports it.
                if (this.Modified != null)
                    this.Modified(this, new System.EventArgs());
            }

            #endregion

            #region Helper functions

            #endregion

            #region Parameter properties
            /// <summary>
            /// The setter is private, so only Initialize replaces the helper and outside code
            /// cannot swap it; it is null while the wrapper is unbound.
            /// </summary>
            public RalnoZa.ParameterSimpleTypeArrayHelper<float> tone_target
            {
                get;
                private set;
            }
            #endregion
        }

        /// <summary>
        /// Same wrapper shape as tone_target_tabClass, bound to the anchors table and exposing
        /// tone_anchors.
        /// </summary>
        public class tone_anchors_tabClass
        {
            #region Private data members
            protected RalnoZa.Parameter m_parameter;

            #endregion

            #region Constructors
            public tone_anchors_tabClass(RalnoZa.Parameter parameter = null)
            {
                m_parameter = null;

                if (parameter != null)
                    Initialize(parameter);
            }

            #endregion

            #region Parameter field properties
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

            #endregion

            #region Events
            public event System.EventHandler Modified;

            #endregion

            #region Event handlers
            private void Initialize(RalnoZa.Parameter parameter)
            {
                if (m_parameter != null)
                    m_parameter.Modified -= this.HeaderObject_Modified;

                m_parameter = parameter;

                // Another two-level lookup: tone_anchors_tab on the region node, then tone_anchors
                // inside it; each rebind creates a new helper.
                tone_anchors = new RalnoZa.ParameterSimpleTypeArrayHelper<float>(m_parameter.Find("tone_anchors"));

                m_parameter.Modified += this.HeaderObject_Modified;
            }

            private void HeaderObject_Modified(object sender, System.EventArgs e)
            {
                if (this.Modified != null)
                    this.Modified(this, new System.EventArgs());
            }

            #endregion

            #region Helper functions

            #endregion

            #region Parameter properties
            public RalnoZa.ParameterSimpleTypeArrayHelper<float> tone_anchors
            {
                get;
                private set;
            }
            #endregion
        }

        /// <summary>
        /// Wrapper for the histogram convolution kernel table; its only content is the
        /// hist_conv_kernel float array helper.
        /// </summary>
        public class hist_conv_kernel_tabClass
        {
            #region Private data members
            protected RalnoZa.Parameter m_parameter;

            #endregion

            #region Constructors
            public hist_conv_kernel_tabClass(RalnoZa.Parameter parameter = null)
            {
                m_parameter = null;

                if (parameter != null)
                    Initialize(parameter);
            }

            #endregion

            #region Parameter field properties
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

            #endregion

            #region Events
            public event System.EventHandler Modified;

            #endregion

            #region Event handlers
            private void Initialize(RalnoZa.Parameter parameter)
            {
                if (m_parameter != null)
                    m_parameter.Modified -= this.HeaderObject_Modified;

                m_parameter = parameter;

                // The helper gets whatever Find returns for hist_conv_kernel; this class does not
                // check the kernel's length or values.
                hist_conv_kernel = new RalnoZa.ParameterSimpleTypeArrayHelper<float>(m_parameter.Find("hist_conv_kernel"));

                m_parameter.Modified += this.HeaderObject_Modified;
            }

            private void HeaderObject_Modified(object sender, System.EventArgs e)
            {
                if (this.Modified != null)
                    this.Modified(this, new System.EventArgs());
            }

            #endregion

            #region Helper functions

            #endregion

            #region Parameter properties
            public RalnoZa.ParameterSimpleTypeArrayHelper<float> hist_conv_kernel
            {
                get;
                private set;
            }
            #endregion
        }

        /// <summary>
        /// Wrapper for the histogram enhance ratio table, built the same way as the other three
        /// table classes.
        /// </summary>
        public class hist_enhance_ratio_tabClass
        {
            #region Private data members
            protected RalnoZa.Parameter m_parameter;

            #endregion

            #region Constructors
            public hist_enhance_ratio_tabClass(RalnoZa.Parameter parameter = null)
            {
                m_parameter = null;

                if (parameter != null)
                    Initialize(parameter);
            }

            #endregion

            #region Parameter field properties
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

            #endregion

            #region Events
            public event System.EventHandler Modified;

            #endregion

            #region Event handlers
            private void Initialize(RalnoZa.Parameter parameter)
            {
                if (m_parameter != null)
                    m_parameter.Modified -= this.HeaderObject_Modified;

                m_parameter = parameter;

                // As with the other tables, the helper is rebuilt on each bind, and this wrapper
                // subscribes to its own node only after the helper exists.
                hist_enhance_ratio = new RalnoZa.ParameterSimpleTypeArrayHelper<float>(m_parameter.Find("hist_enhance_ratio"));

                m_parameter.Modified += this.HeaderObject_Modified;
            }

            private void HeaderObject_Modified(object sender, System.EventArgs e)
            {
                if (this.Modified != null)
                    this.Modified(this, new System.EventArgs());
            }

            #endregion

            #region Helper functions

            #endregion

            #region Parameter properties
            /// <summary>
            /// Null until a node is bound, and replaced only by Initialize.
            /// </summary>
            public RalnoZa.ParameterSimpleTypeArrayHelper<float> hist_enhance_ratio
            {
                get;
                private set;
            }
            #endregion
        }
    }
    #endregion
}
