/*
 * Binds a tree of Parameter objects for the anr10_rgn_dataType data to typed C# properties, so
 * callers can read and write its settings as uint values. The outer class is bound to a root
 * Parameter. Its Initialize finds each named child section with Find and wraps each one in its own
 * nested class instance. Each nested wrapper holds its section Parameter and resolves single
 * fields by name through the Parameter indexer on every access, casting Value to uint on read.
 * Every wrapper, outer or nested, re-raises its own Parameter's Modified event as its own
 * Modified, so listeners attach to the object for the level they care about.
 */
using System;
using RalnoZa;

namespace anr_1_0_0_ss
{
    // This code is auto-generated from "anr10_rgn_dataType" XSD element.
    public partial class anr10_rgn_dataTypeClass
    {
        /// <summary>
        /// Each section field below is null until Initialize runs. Each re-bind replaces every one
        /// of them with a new wrapper, so a reference taken before a re-bind still points at a
        /// wrapper for the previous root's child.
        /// </summary>
        public anr10_rgn_dataTypeClass.luma_chroma_filter_configClass luma_chroma_filter_config;
        public anr10_rgn_dataTypeClass.luma_filter_configClass luma_filter_config;
        public anr10_rgn_dataTypeClass.chroma_filter_configClass chroma_filter_config;
        public anr10_rgn_dataTypeClass.luma_filter_kernelClass luma_filter_kernel;
        public anr10_rgn_dataTypeClass.chroma_filter_kernelClass chroma_filter_kernel;
        public anr10_rgn_dataTypeClass.luma_peak_managementClass luma_peak_management;
        public anr10_rgn_dataTypeClass.chroma_peak_managementClass chroma_peak_management;
        public anr10_rgn_dataTypeClass.inter_length_thr_modificationClass inter_length_thr_modification;
        public anr10_rgn_dataTypeClass.inter_length_output_indicationClass inter_length_output_indication;
        public anr10_rgn_dataTypeClass.grey_treatmentClass grey_treatment;
        public anr10_rgn_dataTypeClass.chroma_filter_extensionClass chroma_filter_extension;
        public anr10_rgn_dataTypeClass.luma_smoothing_treatmentClass luma_smoothing_treatment;
        public anr10_rgn_dataTypeClass.chroma_smoothing_treatmentClass chroma_smoothing_treatment;
        public anr10_rgn_dataTypeClass.lnrClass lnr;
        public anr10_rgn_dataTypeClass.cnrClass cnr;
        public anr10_rgn_dataTypeClass.luma_filter_detection_thresholdsClass luma_filter_detection_thresholds;
        public anr10_rgn_dataTypeClass.chroma_filter_detection_thresholdsClass chroma_filter_detection_thresholds;
        public anr10_rgn_dataTypeClass.dcblend2Class dcblend2;

        /// <summary>
        /// Root Parameter this object is bound to; null until a non-null value reaches the
        /// constructor or the Parameter setter. Assigning it directly from a subclass would bypass
        /// the unsubscribe and subscribe pair in Initialize and leave the section fields built from
        /// the old root.
        /// </summary>
        protected Parameter m_parameter = null;
        /// <summary>
        /// The argument defaults to null, which skips Initialize and leaves m_parameter and every
        /// section field null; such an object can be bound later through the Parameter setter.
        /// </summary>
        public anr10_rgn_dataTypeClass(Parameter parameter = null)
        {
            if (parameter != null)
            {
                this.Initialize(parameter);
            }
        }

        /// <summary>
        /// The getter hands back the bound root. The setter does a full re-bind through Initialize,
        /// not a plain assignment, so even setting the same instance rebuilds all section wrappers.
        /// It still ends with exactly one subscription, because the old one is removed first.
        /// </summary>
        public Parameter Parameter
        {
            get
            {
                return m_parameter;
            }
            set
            {
                // Initialize dereferences its argument when calling Find, so this setter needs a
                // non-null value. A null throws after m_parameter has already been set to null and
                // the old subscription removed.
                this.Initialize(value);
            }
        }

        /// <summary>
        /// Raised only when the root Parameter raises Modified. The nested wrappers' own Modified
        /// events are not connected to this one, so a listener that needs section-level notices
        /// subscribes to those wrappers directly.
        /// </summary>
        public event System.EventHandler Modified;

        /// <summary>
        /// Unsubscribing from the old root comes first, because otherwise each re-bind would leave
        /// the previous root still calling HeaderObject_Modified and holding a reference to this
        /// object. Example: bind A, then bind B, and one handler remains, attached to B only.
        /// </summary>
        void Initialize(Parameter parameter)
        {
            if (m_parameter != null)
            {
                m_parameter.Modified -= HeaderObject_Modified;
            }

            m_parameter = parameter;

            // Each section is looked up on the new root by its element name and wrapped at once. A
            // section for which Find returns null gets a wrapper whose constructor skips
            // Initialize, and that wrapper's accessors cannot be used until it is bound. The name
            // strings have to match the names used in the Parameter tree.
            this.luma_chroma_filter_config = new anr10_rgn_dataTypeClass.luma_chroma_filter_configClass(this.m_parameter.Find("luma_chroma_filter_config"));
            this.luma_filter_config = new anr10_rgn_dataTypeClass.luma_filter_configClass(this.m_parameter.Find("luma_filter_config"));
            // chroma_filter_config uses the same field names as luma_filter_config. It is found
            // here under its own section name, so the two wrappers index different section
            // Parameters and never share a child.
            this.chroma_filter_config = new anr10_rgn_dataTypeClass.chroma_filter_configClass(this.m_parameter.Find("chroma_filter_config"));
            this.luma_filter_kernel = new anr10_rgn_dataTypeClass.luma_filter_kernelClass(this.m_parameter.Find("luma_filter_kernel"));
            this.chroma_filter_kernel = new anr10_rgn_dataTypeClass.chroma_filter_kernelClass(this.m_parameter.Find("chroma_filter_kernel"));
            this.luma_peak_management = new anr10_rgn_dataTypeClass.luma_peak_managementClass(this.m_parameter.Find("luma_peak_management"));
            this.chroma_peak_management = new anr10_rgn_dataTypeClass.chroma_peak_managementClass(this.m_parameter.Find("chroma_peak_management"));
            this.inter_length_thr_modification = new anr10_rgn_dataTypeClass.inter_length_thr_modificationClass(this.m_parameter.Find("inter_length_thr_modification"));
            this.inter_length_output_indication = new anr10_rgn_dataTypeClass.inter_length_output_indicationClass(this.m_parameter.Find("inter_length_output_indication"));
            this.grey_treatment = new anr10_rgn_dataTypeClass.grey_treatmentClass(this.m_parameter.Find("grey_treatment"));
            this.chroma_filter_extension = new anr10_rgn_dataTypeClass.chroma_filter_extensionClass(this.m_parameter.Find("chroma_filter_extension"));
            this.luma_smoothing_treatment = new anr10_rgn_dataTypeClass.luma_smoothing_treatmentClass(this.m_parameter.Find("luma_smoothing_treatment"));
            this.chroma_smoothing_treatment = new anr10_rgn_dataTypeClass.chroma_smoothing_treatmentClass(this.m_parameter.Find("chroma_smoothing_treatment"));
            // lnr and cnr are wrapped like every other section: a Find on the root by that exact
            // name, passed straight to the nested constructor.
            this.lnr = new anr10_rgn_dataTypeClass.lnrClass(this.m_parameter.Find("lnr"));
            this.cnr = new anr10_rgn_dataTypeClass.cnrClass(this.m_parameter.Find("cnr"));
            this.luma_filter_detection_thresholds = new anr10_rgn_dataTypeClass.luma_filter_detection_thresholdsClass(this.m_parameter.Find("luma_filter_detection_thresholds"));
            this.chroma_filter_detection_thresholds = new anr10_rgn_dataTypeClass.chroma_filter_detection_thresholdsClass(this.m_parameter.Find("chroma_filter_detection_thresholds"));
            // dcblend2 is the last section built. Any exception from Find or from a nested
            // constructor stops Initialize before the subscription below, leaving m_parameter on
            // the new root with no handler attached.
            this.dcblend2 = new anr10_rgn_dataTypeClass.dcblend2Class(this.m_parameter.Find("dcblend2"));

            // Subscription comes after all section wrappers exist, so when Initialize returns
            // normally the root has exactly one handler from this object.
            m_parameter.Modified += HeaderObject_Modified;
        }
        /// <summary>
        /// Re-raises the root's notification with this wrapper as sender and a new EventArgs, so
        /// the original sender and event data are not passed on. With no subscribers, the null
        /// check makes it do nothing.
        /// </summary>
        private void HeaderObject_Modified(object sender, EventArgs e)
        {
            if (this.Modified != null)
            {
                Modified(this, new EventArgs());
            }
        }

        /// <summary>
        /// Wraps the luma_chroma_filter_config section, which exposes a single field. Binding and
        /// event relay follow the outer class's pattern, but there is no child-section lookup.
        /// </summary>
        public class luma_chroma_filter_configClass
        {
            /// <summary>
            /// Section Parameter passed in by the outer Initialize. It stays null when Find
            /// returned null and nothing has bound it since.
            /// </summary>
            protected Parameter m_parameter = null;
            /// <summary>
            /// Called by the outer Initialize with the result of Find. A null result leaves this
            /// wrapper unbound rather than throwing.
            /// </summary>
            public luma_chroma_filter_configClass(Parameter parameter = null)
            {
                if (parameter != null)
                {
                    this.Initialize(parameter);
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
                    // Re-binds through Initialize, so the new section Parameter takes over this
                    // wrapper's Modified relay. A null value throws on the subscribe step.
                    this.Initialize(value);
                }
            }

            public event System.EventHandler Modified;

            /// <summary>
            /// Same unsubscribe-then-assign-then-subscribe order as the outer Initialize, with no
            /// children to build. Because the field is assigned before subscribing, a null argument
            /// leaves m_parameter null when the throw happens.
            /// </summary>
            void Initialize(Parameter parameter)
            {
                if (m_parameter != null)
                {
                    m_parameter.Modified -= HeaderObject_Modified;
                }

                m_parameter = parameter;

                m_parameter.Modified += HeaderObject_Modified;
            }
            /// <summary>
            /// Forwards only this section's own Modified, with this wrapper as sender. The outer
            /// class's Modified is not raised from here.
            /// </summary>
            private void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (this.Modified != null)
                {
                    Modified(this, new EventArgs());
                }
            }

            /// <summary>
            /// Looks the child up by name through the indexer on every call, with no caching, so
            /// after a re-bind it always reads from the current section Parameter. On an unbound
            /// wrapper m_parameter is null and this throws NullReferenceException.
            /// </summary>
            public Parameter threshold_lut_control_avg_block_sizeParameter
            {
                get
                {
                    return this.m_parameter["threshold_lut_control_avg_block_size"];
                }
            }

            /// <summary>
            /// The getter casts Value to uint, so it works only when Value holds something that
            /// cast accepts. The setter takes any uint from 0 to 4294967295. A negative int has to
            /// be cast by the caller: unchecked((uint)-1) stores 4294967295.
            /// </summary>
            public uint threshold_lut_control_avg_block_size
            {
                get
                {
                    return (uint)this.threshold_lut_control_avg_block_sizeParameter.Value;
                }
                set
                {
                    this.threshold_lut_control_avg_block_sizeParameter.Value = value;
                }
            }
        }

        /// <summary>
        /// Wraps the luma_filter_config section with six uint fields. Each field is exposed twice:
        /// a raw Parameter accessor and a typed property that goes through it, so both always reach
        /// the same child.
        /// </summary>
        public class luma_filter_configClass
        {
            protected Parameter m_parameter = null;
            /// <summary>
            /// Called from the outer Initialize with the luma_filter_config lookup result; a null
            /// argument leaves every accessor here unusable until Parameter is set.
            /// </summary>
            public luma_filter_configClass(Parameter parameter = null)
            {
                if (parameter != null)
                {
                    this.Initialize(parameter);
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
                    this.Initialize(value);
                }
            }

            public event System.EventHandler Modified;

            /// <summary>
            /// Detach before reassign, as in every wrapper here, so that the previous section
            /// Parameter stops calling this instance's handler.
            /// </summary>
            void Initialize(Parameter parameter)
            {
                if (m_parameter != null)
                {
                    m_parameter.Modified -= HeaderObject_Modified;
                }

                m_parameter = parameter;

                m_parameter.Modified += HeaderObject_Modified;
            }
            private void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (this.Modified != null)
                {
                    Modified(this, new EventArgs());
                }
            }

            /// <summary>
            /// Raw child for filter_isotropic_min_filter_size, for callers that need the Parameter
            /// object itself, for example to subscribe to it, rather than the uint.
            /// </summary>
            public Parameter filter_isotropic_min_filter_sizeParameter
            {
                get
                {
                    return this.m_parameter["filter_isotropic_min_filter_size"];
                }
            }

            /// <summary>
            /// Reading resolves the child again, then casts. Two reads in a row do two indexer
            /// lookups.
            /// </summary>
            public uint filter_isotropic_min_filter_size
            {
                get
                {
                    return (uint)this.filter_isotropic_min_filter_sizeParameter.Value;
                }
                set
                {
                    this.filter_isotropic_min_filter_sizeParameter.Value = value;
                }
            }

            public Parameter filter_manual_derivatives_flagsParameter
            {
                get
                {
                    return this.m_parameter["filter_manual_derivatives_flags"];
                }
            }

            /// <summary>
            /// Stored as one uint. Nothing here masks or checks bits, so the value set goes to the
            /// child Parameter's Value as is.
            /// </summary>
            public uint filter_manual_derivatives_flags
            {
                get
                {
                    return (uint)this.filter_manual_derivatives_flagsParameter.Value;
                }
                set
                {
                    this.filter_manual_derivatives_flagsParameter.Value = value;
                }
            }

            public Parameter dcind_isotropic_min_sizeParameter
            {
                get
                {
                    return this.m_parameter["dcind_isotropic_min_size"];
                }
            }

            /// <summary>
            /// The dcind fields mirror the filter fields above, one minimum size and one flags
            /// word. They are separate children with their own values, not aliases of the filter
            /// ones.
            /// </summary>
            public uint dcind_isotropic_min_size
            {
                get
                {
                    return (uint)this.dcind_isotropic_min_sizeParameter.Value;
                }
                set
                {
                    this.dcind_isotropic_min_sizeParameter.Value = value;
                }
            }

            public Parameter dcind_manual_derivatives_flagsParameter
            {
                get
                {
                    return this.m_parameter["dcind_manual_derivatives_flags"];
                }
            }

            public uint dcind_manual_derivatives_flags
            {
                get
                {
                    return (uint)this.dcind_manual_derivatives_flagsParameter.Value;
                }
                set
                {
                    this.dcind_manual_derivatives_flagsParameter.Value = value;
                }
            }

            /// <summary>
            /// The two second_derivative fields exist only in the luma section;
            /// chroma_filter_configClass has no accessor for them.
            /// </summary>
            public Parameter second_derivative_max_influence_radius_filteringParameter
            {
                get
                {
                    return this.m_parameter["second_derivative_max_influence_radius_filtering"];
                }
            }

            /// <summary>
            /// Example: luma_filter_config.second_derivative_max_influence_radius_filtering = 2
            /// indexes the luma_filter_config section by this name and assigns 2u to that child's
            /// Value.
            /// </summary>
            public uint second_derivative_max_influence_radius_filtering
            {
                get
                {
                    return (uint)this.second_derivative_max_influence_radius_filteringParameter.Value;
                }
                set
                {
                    this.second_derivative_max_influence_radius_filteringParameter.Value = value;
                }
            }

            public Parameter second_derivative_max_influence_radius_dc_indicationParameter
            {
                get
                {
                    return this.m_parameter["second_derivative_max_influence_radius_dc_indication"];
                }
            }

            public uint second_derivative_max_influence_radius_dc_indication
            {
                get
                {
                    return (uint)this.second_derivative_max_influence_radius_dc_indicationParameter.Value;
                }
                set
                {
                    this.second_derivative_max_influence_radius_dc_indicationParameter.Value = value;
                }
            }
        }

        /// <summary>
        /// Wraps chroma_filter_config with the same four filter and dcind fields as the luma class,
        /// under the same child names. It lacks the two second_derivative fields. Equal names
        /// resolve to different children because each class indexes its own section Parameter.
        /// </summary>
        public class chroma_filter_configClass
        {
            protected Parameter m_parameter = null;
            /// <summary>
            /// Receives the chroma_filter_config lookup result from the outer Initialize.
            /// </summary>
            public chroma_filter_configClass(Parameter parameter = null)
            {
                if (parameter != null)
                {
                    this.Initialize(parameter);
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
                    this.Initialize(value);
                }
            }

            public event System.EventHandler Modified;

            /// <summary>
            /// Same detach-then-attach order as the other wrappers, so re-binding this section
            /// never leaves two Parameters raising its Modified.
            /// </summary>
            void Initialize(Parameter parameter)
            {
                if (m_parameter != null)
                {
                    m_parameter.Modified -= HeaderObject_Modified;
                }

                m_parameter = parameter;

                m_parameter.Modified += HeaderObject_Modified;
            }
            private void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (this.Modified != null)
                {
                    Modified(this, new EventArgs());
                }
            }

            public Parameter filter_isotropic_min_filter_sizeParameter
            {
                get
                {
                    // The name is identical to the luma one, but the lookup runs against the
                    // chroma section Parameter, so the luma value is never read or changed here.
                    return this.m_parameter["filter_isotropic_min_filter_size"];
                }
            }

            public uint filter_isotropic_min_filter_size
            {
                get
                {
                    return (uint)this.filter_isotropic_min_filter_sizeParameter.Value;
                }
                set
                {
                    this.filter_isotropic_min_filter_sizeParameter.Value = value;
                }
            }

            public Parameter filter_manual_derivatives_flagsParameter
            {
                get
                {
                    return this.m_parameter["filter_manual_derivatives_flags"];
                }
            }

            /// <summary>
            /// The uint is passed through without masking or validation, as on the luma side.
            /// </summary>
            public uint filter_manual_derivatives_flags
            {
                get
                {
                    return (uint)this.filter_manual_derivatives_flagsParameter.Value;
                }
                set
                {
                    this.filter_manual_derivatives_flagsParameter.Value = value;
                }
            }

            public Parameter dcind_isotropic_min_sizeParameter
            {
                get
                {
                    return this.m_parameter["dcind_isotropic_min_size"];
                }
            }

            public uint dcind_isotropic_min_size
            {
                get
                {
                    return (uint)this.dcind_isotropic_min_sizeParameter.Value;
                }
                set
                {
                    this.dcind_isotropic_min_sizeParameter.Value = value;
                }
            }

            public Parameter dcind_manual_derivatives_flagsParameter
            {
                get
                {
                    return this.m_parameter["dcind_manual_derivatives_flags"];
                }
            }

            /// <summary>
            /// Reads go through dcind_manual_derivatives_flagsParameter, so the value always comes
            /// from the section Parameter bound at the time of the call.
            /// </summary>
            public uint dcind_manual_derivatives_flags
            {
                get
                {
                    return (uint)this.dcind_manual_derivatives_flagsParameter.Value;
                }
                set
                {
                    this.dcind_manual_derivatives_flagsParameter.Value = value;
                }
            }
        }

        /// <summary>
        /// The largest wrapper in this file, with 28 uint fields: edge_kernel_size and
        /// automatic_definition_granularity, then a manual_edge_kernel set and a manual_flat_kernel
        /// set. Each set has a 1x1 center coefficient, horver and diag shifts for 3x3 through 9x9,
        /// and complement shifts for 5x5 through 9x9. Only the flat set has its own size and blend
        /// weight.
        /// </summary>
        public class luma_filter_kernelClass
        {
            protected Parameter m_parameter = null;
            /// <summary>
            /// Built by the outer Initialize from the luma_filter_kernel lookup. A null argument
            /// leaves all 28 accessors unusable until Parameter is set.
            /// </summary>
            public luma_filter_kernelClass(Parameter parameter = null)
            {
                if (parameter != null)
                {
                    this.Initialize(parameter);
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
                    this.Initialize(value);
                }
            }

            public event System.EventHandler Modified;

            /// <summary>
            /// Re-binding swaps the section for all 28 fields at once, because every accessor below
            /// indexes m_parameter at call time.
            /// </summary>
            void Initialize(Parameter parameter)
            {
                if (m_parameter != null)
                {
                    m_parameter.Modified -= HeaderObject_Modified;
                }

                m_parameter = parameter;

                m_parameter.Modified += HeaderObject_Modified;
            }
            private void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (this.Modified != null)
                {
                    Modified(this, new EventArgs());
                }
            }

            public Parameter edge_kernel_sizeParameter
            {
                get
                {
                    return this.m_parameter["edge_kernel_size"];
                }
            }

            /// <summary>
            /// Each setter here writes only its own child. Nothing checks that edge_kernel_size
            /// agrees with the manual coefficient fields, so keeping related values consistent is
            /// up to the caller or the Parameter layer.
            /// </summary>
            public uint edge_kernel_size
            {
                get
                {
                    return (uint)this.edge_kernel_sizeParameter.Value;
                }
                set
                {
                    this.edge_kernel_sizeParameter.Value = value;
                }
            }

            public Parameter automatic_definition_granularityParameter
            {
                get
                {
                    return this.m_parameter["automatic_definition_granularity"];
                }
            }

            /// <summary>
            /// automatic_definition_granularity is stored independently of the manual fields.
            /// Setting it does not touch any manual_* child here.
            /// </summary>
            public uint automatic_definition_granularity
            {
                get
                {
                    return (uint)this.automatic_definition_granularityParameter.Value;
                }
                set
                {
                    this.automatic_definition_granularityParameter.Value = value;
                }
            }

            public Parameter manual_edge_kernel_1x1_center_coefficientParameter
            {
                get
                {
                    return this.m_parameter["manual_edge_kernel_1x1_center_coefficient"];
                }
            }

            /// <summary>
            /// The 1x1 center coefficient of the edge set; like every field here it is a uint, so
            /// it cannot hold a negative value.
            /// </summary>
            public uint manual_edge_kernel_1x1_center_coefficient
            {
                get
                {
                    return (uint)this.manual_edge_kernel_1x1_center_coefficientParameter.Value;
                }
                set
                {
                    this.manual_edge_kernel_1x1_center_coefficientParameter.Value = value;
                }
            }

            public Parameter manual_edge_kernel_3x3_horver_shiftParameter
            {
                get
                {
                    return this.m_parameter["manual_edge_kernel_3x3_horver_shift"];
                }
            }

            /// <summary>
            /// The horver and diag shifts come in pairs for each size. Each is its own child, and
            /// setting one leaves its partner unchanged.
            /// </summary>
            public uint manual_edge_kernel_3x3_horver_shift
            {
                get
                {
                    return (uint)this.manual_edge_kernel_3x3_horver_shiftParameter.Value;
                }
                set
                {
                    this.manual_edge_kernel_3x3_horver_shiftParameter.Value = value;
                }
            }

            public Parameter manual_edge_kernel_3x3_diag_shiftParameter
            {
                get
                {
                    return this.m_parameter["manual_edge_kernel_3x3_diag_shift"];
                }
            }

            public uint manual_edge_kernel_3x3_diag_shift
            {
                get
                {
                    return (uint)this.manual_edge_kernel_3x3_diag_shiftParameter.Value;
                }
                set
                {
                    this.manual_edge_kernel_3x3_diag_shiftParameter.Value = value;
                }
            }

            public Parameter manual_edge_kernel_5x5_horver_shiftParameter
            {
                get
                {
                    return this.m_parameter["manual_edge_kernel_5x5_horver_shift"];
                }
            }

            public uint manual_edge_kernel_5x5_horver_shift
            {
                get
                {
                    return (uint)this.manual_edge_kernel_5x5_horver_shiftParameter.Value;
                }
                set
                {
                    this.manual_edge_kernel_5x5_horver_shiftParameter.Value = value;
                }
            }

            public Parameter manual_edge_kernel_5x5_diag_shiftParameter
            {
                get
                {
                    return this.m_parameter["manual_edge_kernel_5x5_diag_shift"];
                }
            }

            public uint manual_edge_kernel_5x5_diag_shift
            {
                get
                {
                    return (uint)this.manual_edge_kernel_5x5_diag_shiftParameter.Value;
                }
                set
                {
                    this.manual_edge_kernel_5x5_diag_shiftParameter.Value = value;
                }
            }

            public Parameter manual_edge_kernel_5x5_complement_shiftParameter
            {
                get
                {
                    return this.m_parameter["manual_edge_kernel_5x5_complement_shift"];
                }
            }

            /// <summary>
            /// Complement shifts appear only from 5x5 up, in both the edge and the flat sets; 3x3
            /// has horver and diag shifts only.
            /// </summary>
            public uint manual_edge_kernel_5x5_complement_shift
            {
                get
                {
                    return (uint)this.manual_edge_kernel_5x5_complement_shiftParameter.Value;
                }
                set
                {
                    this.manual_edge_kernel_5x5_complement_shiftParameter.Value = value;
                }
            }

            public Parameter manual_edge_kernel_7x7_horver_shiftParameter
            {
                get
                {
                    return this.m_parameter["manual_edge_kernel_7x7_horver_shift"];
                }
            }

            public uint manual_edge_kernel_7x7_horver_shift
            {
                get
                {
                    return (uint)this.manual_edge_kernel_7x7_horver_shiftParameter.Value;
                }
                set
                {
                    this.manual_edge_kernel_7x7_horver_shiftParameter.Value = value;
                }
            }

            public Parameter manual_edge_kernel_7x7_diag_shiftParameter
            {
                get
                {
                    return this.m_parameter["manual_edge_kernel_7x7_diag_shift"];
                }
            }

            public uint manual_edge_kernel_7x7_diag_shift
            {
                get
                {
                    return (uint)this.manual_edge_kernel_7x7_diag_shiftParameter.Value;
                }
                set
                {
                    this.manual_edge_kernel_7x7_diag_shiftParameter.Value = value;
                }
            }

            public Parameter manual_edge_kernel_7x7_complement_shiftParameter
            {
                get
                {
                    return this.m_parameter["manual_edge_kernel_7x7_complement_shift"];
                }
            }

            /// <summary>
            /// Example: luma_filter_kernel.manual_edge_kernel_7x7_complement_shift = 4 indexes the
            /// luma_filter_kernel section by this name and assigns 4u to that child's Value.
            /// Reading goes through the same lookup and the uint cast.
            /// </summary>
            public uint manual_edge_kernel_7x7_complement_shift
            {
                get
                {
                    return (uint)this.manual_edge_kernel_7x7_complement_shiftParameter.Value;
                }
                set
                {
                    this.manual_edge_kernel_7x7_complement_shiftParameter.Value = value;
                }
            }

            public Parameter manual_edge_kernel_9x9_horver_shiftParameter
            {
                get
                {
                    return this.m_parameter["manual_edge_kernel_9x9_horver_shift"];
                }
            }

            public uint manual_edge_kernel_9x9_horver_shift
            {
                get
                {
                    return (uint)this.manual_edge_kernel_9x9_horver_shiftParameter.Value;
                }
                set
                {
                    this.manual_edge_kernel_9x9_horver_shiftParameter.Value = value;
                }
            }

            public Parameter manual_edge_kernel_9x9_diag_shiftParameter
            {
                get
                {
                    return this.m_parameter["manual_edge_kernel_9x9_diag_shift"];
                }
            }

            public uint manual_edge_kernel_9x9_diag_shift
            {
                get
                {
                    return (uint)this.manual_edge_kernel_9x9_diag_shiftParameter.Value;
                }
                set
                {
                    this.manual_edge_kernel_9x9_diag_shiftParameter.Value = value;
                }
            }

            public Parameter manual_edge_kernel_9x9_complement_shiftParameter
            {
                get
                {
                    return this.m_parameter["manual_edge_kernel_9x9_complement_shift"];
                }
            }

            /// <summary>
            /// Last field of the edge set. The flat set that follows has the same per-size shape,
            /// plus its own size and blend weight fields.
            /// </summary>
            public uint manual_edge_kernel_9x9_complement_shift
            {
                get
                {
                    return (uint)this.manual_edge_kernel_9x9_complement_shiftParameter.Value;
                }
                set
                {
                    this.manual_edge_kernel_9x9_complement_shiftParameter.Value = value;
                }
            }

            /// <summary>
            /// Raw child for the flat set's blend weight. The edge set has no matching blend weight
            /// field in this class.
            /// </summary>
            public Parameter manual_flat_kernel_blend_weightParameter
            {
                get
                {
                    return this.m_parameter["manual_flat_kernel_blend_weight"];
                }
            }

            /// <summary>
            /// The blend weight is a plain uint. No scale or upper bound is applied here, so any
            /// uint passes to the child unchanged.
            /// </summary>
            public uint manual_flat_kernel_blend_weight
            {
                get
                {
                    return (uint)this.manual_flat_kernel_blend_weightParameter.Value;
                }
                set
                {
                    this.manual_flat_kernel_blend_weightParameter.Value = value;
                }
            }

            public Parameter manual_flat_kernel_sizeParameter
            {
                get
                {
                    return this.m_parameter["manual_flat_kernel_size"];
                }
            }

            /// <summary>
            /// A kernel size for the flat set only, stored separately from edge_kernel_size.
            /// Changing one does not update the other.
            /// </summary>
            public uint manual_flat_kernel_size
            {
                get
                {
                    return (uint)this.manual_flat_kernel_sizeParameter.Value;
                }
                set
                {
                    this.manual_flat_kernel_sizeParameter.Value = value;
                }
            }

            public Parameter manual_flat_kernel_1x1_center_coefficientParameter
            {
                get
                {
                    return this.m_parameter["manual_flat_kernel_1x1_center_coefficient"];
                }
            }

            /// <summary>
            /// Same 1x1 center slot as the edge set, but under a manual_flat_kernel name, so it is
            /// a separate child.
            /// </summary>
            public uint manual_flat_kernel_1x1_center_coefficient
            {
                get
                {
                    return (uint)this.manual_flat_kernel_1x1_center_coefficientParameter.Value;
                }
                set
                {
                    this.manual_flat_kernel_1x1_center_coefficientParameter.Value = value;
                }
            }

            public Parameter manual_flat_kernel_3x3_horver_shiftParameter
            {
                get
                {
                    return this.m_parameter["manual_flat_kernel_3x3_horver_shift"];
                }
            }

            public uint manual_flat_kernel_3x3_horver_shift
            {
                get
                {
                    return (uint)this.manual_flat_kernel_3x3_horver_shiftParameter.Value;
                }
                set
                {
                    this.manual_flat_kernel_3x3_horver_shiftParameter.Value = value;
                }
            }

            public Parameter manual_flat_kernel_3x3_diag_shiftParameter
            {
                get
                {
                    return this.m_parameter["manual_flat_kernel_3x3_diag_shift"];
                }
            }

            public uint manual_flat_kernel_3x3_diag_shift
            {
                get
                {
                    return (uint)this.manual_flat_kernel_3x3_diag_shiftParameter.Value;
                }
                set
                {
                    this.manual_flat_kernel_3x3_diag_shiftParameter.Value = value;
                }
            }

            public Parameter manual_flat_kernel_5x5_horver_shiftParameter
            {
                get
                {
                    return this.m_parameter["manual_flat_kernel_5x5_horver_shift"];
                }
            }

            /// <summary>
            /// Flat 5x5 horver shift; as in the edge set, each shift for each size is read and
            /// written on its own.
            /// </summary>
            public uint manual_flat_kernel_5x5_horver_shift
            {
                get
                {
                    return (uint)this.manual_flat_kernel_5x5_horver_shiftParameter.Value;
                }
                set
                {
                    this.manual_flat_kernel_5x5_horver_shiftParameter.Value = value;
                }
            }

            public Parameter manual_flat_kernel_5x5_diag_shiftParameter
            {
                get
                {
                    return this.m_parameter["manual_flat_kernel_5x5_diag_shift"];
                }
            }

            public uint manual_flat_kernel_5x5_diag_shift
            {
                get
                {
                    return (uint)this.manual_flat_kernel_5x5_diag_shiftParameter.Value;
                }
                set
                {
                    this.manual_flat_kernel_5x5_diag_shiftParameter.Value = value;
                }
            }

            public Parameter manual_flat_kernel_5x5_complement_shiftParameter
            {
                get
                {
                    return this.m_parameter["manual_flat_kernel_5x5_complement_shift"];
                }
            }

            public uint manual_flat_kernel_5x5_complement_shift
            {
                get
                {
                    return (uint)this.manual_flat_kernel_5x5_complement_shiftParameter.Value;
                }
                set
                {
                    this.manual_flat_kernel_5x5_complement_shiftParameter.Value = value;
                }
            }

            public Parameter manual_flat_kernel_7x7_horver_shiftParameter
            {
                get
                {
                    return this.m_parameter["manual_flat_kernel_7x7_horver_shift"];
                }
            }

            public uint manual_flat_kernel_7x7_horver_shift
            {
                get
                {
                    return (uint)this.manual_flat_kernel_7x7_horver_shiftParameter.Value;
                }
                set
                {
                    this.manual_flat_kernel_7x7_horver_shiftParameter.Value = value;
                }
            }

            public Parameter manual_flat_kernel_7x7_diag_shiftParameter
            {
                get
                {
                    return this.m_parameter["manual_flat_kernel_7x7_diag_shift"];
                }
            }

            public uint manual_flat_kernel_7x7_diag_shift
            {
                get
                {
                    return (uint)this.manual_flat_kernel_7x7_diag_shiftParameter.Value;
                }
                set
                {
                    this.manual_flat_kernel_7x7_diag_shiftParameter.Value = value;
                }
            }

            public Parameter manual_flat_kernel_7x7_complement_shiftParameter
            {
                get
                {
                    return this.m_parameter["manual_flat_kernel_7x7_complement_shift"];
                }
            }

            /// <summary>
            /// Reads look the child up again on every call; caching the Parameter would miss any
            /// re-bind of this wrapper.
            /// </summary>
            public uint manual_flat_kernel_7x7_complement_shift
            {
                get
                {
                    return (uint)this.manual_flat_kernel_7x7_complement_shiftParameter.Value;
                }
                set
                {
                    this.manual_flat_kernel_7x7_complement_shiftParameter.Value = value;
                }
            }

            public Parameter manual_flat_kernel_9x9_horver_shiftParameter
            {
                get
                {
                    return this.m_parameter["manual_flat_kernel_9x9_horver_shift"];
                }
            }

            public uint manual_flat_kernel_9x9_horver_shift
            {
                get
                {
                    return (uint)this.manual_flat_kernel_9x9_horver_shiftParameter.Value;
                }
                set
                {
                    this.manual_flat_kernel_9x9_horver_shiftParameter.Value = value;
                }
            }

            public Parameter manual_flat_kernel_9x9_diag_shiftParameter
            {
                get
                {
                    return this.m_parameter["manual_flat_kernel_9x9_diag_shift"];
                }
            }

            public uint manual_flat_kernel_9x9_diag_shift
            {
                get
                {
                    return (uint)this.manual_flat_kernel_9x9_diag_shiftParameter.Value;
                }
                set
                {
                    this.manual_flat_kernel_9x9_diag_shiftParameter.Value = value;
                }
            }

            public Parameter manual_flat_kernel_9x9_complement_shiftParameter
            {
                get
                {
                    return this.m_parameter["manual_flat_kernel_9x9_complement_shift"];
                }
            }

            /// <summary>
            /// Last of the 28 fields. Like the others it requires a bound wrapper, and its getter
            /// depends on Value being castable to uint.
            /// </summary>
            public uint manual_flat_kernel_9x9_complement_shift
            {
                get
                {
                    return (uint)this.manual_flat_kernel_9x9_complement_shiftParameter.Value;
                }
                set
                {
                    this.manual_flat_kernel_9x9_complement_shiftParameter.Value = value;
                }
            }
        }

        /// <summary>
        /// Wraps chroma_filter_kernel, which exposes only kernel_size; this wrapper has none of the
        /// manual coefficient fields of luma_filter_kernelClass.
        /// </summary>
        public class chroma_filter_kernelClass
        {
            protected Parameter m_parameter = null;
            /// <summary>
            /// Receives the chroma_filter_kernel lookup result; null leaves kernel_size unusable
            /// until Parameter is set.
            /// </summary>
            public chroma_filter_kernelClass(Parameter parameter = null)
            {
                if (parameter != null)
                {
                    this.Initialize(parameter);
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
                    this.Initialize(value);
                }
            }

            public event System.EventHandler Modified;

            /// <summary>
            /// Same detach-then-attach order as the other wrappers, keeping one subscription per
            /// bound section.
            /// </summary>
            void Initialize(Parameter parameter)
            {
                if (m_parameter != null)
                {
                    m_parameter.Modified -= HeaderObject_Modified;
                }

                m_parameter = parameter;

                m_parameter.Modified += HeaderObject_Modified;
            }
            private void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (this.Modified != null)
                {
                    Modified(this, new EventArgs());
                }
            }

            public Parameter kernel_sizeParameter
            {
                get
                {
                    // The child is named kernel_size here, while the luma class uses
                    // edge_kernel_size and manual_flat_kernel_size; each name is looked up only in
                    // its own section.
                    return this.m_parameter["kernel_size"];
                }
            }

            /// <summary>
            /// Example: chroma_filter_kernel.kernel_size = 3 indexes the chroma_filter_kernel
            /// section by "kernel_size" and assigns 3u to that child's Value.
            /// </summary>
            public uint kernel_size
            {
                get
                {
                    return (uint)this.kernel_sizeParameter.Value;
                }
                set
                {
                    this.kernel_sizeParameter.Value = value;
                }
            }
        }

        public partial class luma_peak_managementClass
        {
            /// <summary>
            /// This nested class is declared partial. Here it holds the binding, the event relay
            /// and the detect_* and correction_mode accessors for the luma_peak_management section.
            /// </summary>
            protected Parameter m_parameter = null;

            /// <summary>
            /// Called by the outer Initialize with the luma_peak_management lookup result; null
            /// leaves every accessor unusable until Parameter is set.
            /// </summary>
            public luma_peak_managementClass(Parameter parameter = null)
            {
                if (parameter != null)
                {
                    this.Initialize(parameter);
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
                    this.Initialize(value);
                }
            }

            public event System.EventHandler Modified;

            /// <summary>
            /// Detaches from the previous section before binding the new one, as in every wrapper
            /// here. A null argument throws on the subscribe step after m_parameter has been set to
            /// null.
            /// </summary>
            void Initialize(Parameter parameter)
            {
                if (m_parameter != null)
                {
                    m_parameter.Modified -= HeaderObject_Modified;
                }

                m_parameter = parameter;

                m_parameter.Modified += HeaderObject_Modified;
            }
            /// <summary>
            /// Relays only this section's Modified, with this wrapper as sender. The outer class's
            /// Modified event is not raised from here.
            /// </summary>
            private void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (this.Modified != null)
                {
                    Modified(this, new EventArgs());
                }
            }

            public Parameter detect_hard_decision_environment_activityParameter
            {
                get
                {
                    return this.m_parameter["detect_hard_decision_environment_activity"];
                }
            }

            /// <summary>
            /// The two hard decision fields are independent uints; nothing here orders or links
            /// them to the soft decision fields.
            /// </summary>
            public uint detect_hard_decision_environment_activity
            {
                get
                {
                    return (uint)this.detect_hard_decision_environment_activityParameter.Value;
                }
                set
                {
                    this.detect_hard_decision_environment_activityParameter.Value = value;
                }
            }

            public Parameter detect_hard_decision_distance_from_averageParameter
            {
                get
                {
                    return this.m_parameter["detect_hard_decision_distance_from_average"];
                }
            }

            public uint detect_hard_decision_distance_from_average
            {
                get
                {
                    return (uint)this.detect_hard_decision_distance_from_averageParameter.Value;
                }
                set
                {
                    this.detect_hard_decision_distance_from_averageParameter.Value = value;
                }
            }

            /// <summary>
            /// The soft decision settings come as three children, lower limit, offset and slope.
            /// Each is written separately, and no relation among them is checked here.
            /// </summary>
            public Parameter detect_soft_decision_distance_from_average_lower_limitParameter
            {
                get
                {
                    return this.m_parameter["detect_soft_decision_distance_from_average_lower_limit"];
                }
            }

            public uint detect_soft_decision_distance_from_average_lower_limit
            {
                get
                {
                    return (uint)this.detect_soft_decision_distance_from_average_lower_limitParameter.Value;
                }
                set
                {
                    this.detect_soft_decision_distance_from_average_lower_limitParameter.Value = value;
                }
            }

            public Parameter detect_soft_decision_distance_from_average_offsetParameter
            {
                get
                {
                    return this.m_parameter["detect_soft_decision_distance_from_average_offset"];
                }
            }

            public uint detect_soft_decision_distance_from_average_offset
            {
                get
                {
                    return (uint)this.detect_soft_decision_distance_from_average_offsetParameter.Value;
                }
                set
                {
                    this.detect_soft_decision_distance_from_average_offsetParameter.Value = value;
                }
            }

            public Parameter detect_soft_decision_distance_from_average_slopeParameter
            {
                get
                {
                    return this.m_parameter["detect_soft_decision_distance_from_average_slope"];
                }
            }

            /// <summary>
            /// Example: luma_peak_management.detect_soft_decision_distance_from_average_slope = 3
            /// indexes the luma_peak_management section by this name and assigns 3u to that child's
            /// Value.
            /// </summary>
            public uint detect_soft_decision_distance_from_average_slope
            {
                get
                {
                    return (uint)this.detect_soft_decision_distance_from_average_slopeParameter.Value;
                }
                set
                {
                    this.detect_soft_decision_distance_from_average_slopeParameter.Value = value;
                }
            }

            public Parameter detect_extreme_decision_distance_from_maxminParameter
            {
                get
                {
                    return this.m_parameter["detect_extreme_decision_distance_from_maxmin"];
                }
            }

            public uint detect_extreme_decision_distance_from_maxmin
            {
                get
                {
                    return (uint)this.detect_extreme_decision_distance_from_maxminParameter.Value;
                }
                set
                {
                    this.detect_extreme_decision_distance_from_maxminParameter.Value = value;
                }
            }

            public Parameter detect_dcsize_decision_sensitivityParameter
            {
                get
                {
                    return this.m_parameter["detect_dcsize_decision_sensitivity"];
                }
            }

            /// <summary>
            /// detect_dcsize_decision_sensitivity follows the same pattern: a name lookup on each
            /// access and a uint cast on read.
            /// </summary>
            public uint detect_dcsize_decision_sensitivity
            {
                get
                {
                    return (uint)this.detect_dcsize_decision_sensitivityParameter.Value;
                }
                set
                {
                    this.detect_dcsize_decision_sensitivityParameter.Value = value;
                }
            }

            /// <summary>
            /// correction_mode is exposed here only as a raw Parameter, with no typed uint
            /// property. Callers read or write its Value directly and choose the type themselves.
            /// </summary>
            public Parameter correction_modeParameter
            {
                get
                {
                    return this.m_parameter["correction_mode"];
                }
            }
        }
    }
}
