/*
 * Presents a tree of Parameter nodes as typed C# objects. The outer class wraps one node, reads
 * its "pass_trigger" value and builds pass_dataClass from its "pass_data" child. pass_dataClass
 * builds nineteen wrappers from its own named children, and cnrClass builds two more, each
 * exposing one uint array helper. Every wrapper keeps its node in m_parameter, subscribes to that
 * node's Modified event and raises its own Modified with itself as sender. Scalar properties look
 * up their node by key on each access, cast Value on read and write to Value directly, so
 * assigning Parameter at any level rebuilds all wrappers beneath it.
 */
using System;
using RalnoZa;

namespace anr_1_0_0
{
    /// <summary>
    /// Root wrapper. A caller binds it to a node, either through the constructor or the Parameter
    /// setter, and then reaches pass_trigger directly or the nested settings through pass_data.
    /// </summary>
    public class mod_anr10_pass_reserve_dataTypeClass
    {
        /// <summary>
        /// Public field that Initialize replaces with a new pass_dataClass on every binding. Code
        /// that kept the previous pass_data object still reads the old "pass_data" node and stays
        /// subscribed to it.
        /// </summary>
        public pass_dataClass pass_data;
        /// <summary>
        /// Null until Initialize runs. Each property getter indexes this field, so while it is null
        /// any property read or write throws NullReferenceException.
        /// </summary>
        protected Parameter m_parameter = null;

        /// <summary>
        /// A null argument skips Initialize, which leaves pass_data null, m_parameter null and no
        /// Modified subscription. A later Parameter assignment completes the binding; until then
        /// the wrapper holds nothing.
        /// </summary>
        public mod_anr10_pass_reserve_dataTypeClass(Parameter parameter = null)
        {
            if (parameter != null)
            {
                Initialize(parameter);
            }
        }

        /// <summary>
        /// The getter returns the node held now. The setter does not just store the value: it runs
        /// the full Initialize, which moves the event subscription and rebuilds pass_data, even
        /// when the same node is assigned again.
        /// </summary>
        public Parameter Parameter
        {
            get { return m_parameter; }
            set { Initialize(value); }
        }

        /// <summary>
        /// Order matters here. The old subscription is removed while m_parameter still points at
        /// the old node, the field is swapped, the child wrapper is built, and the subscription to
        /// the new node comes last. A null argument reaches m_parameter.Find and throws after the
        /// old subscription is already gone and m_parameter is already null.
        /// </summary>
        private void Initialize(Parameter parameter)
        {
            // Removing through a freshly created delegate works because .NET delegates compare
            // equal when target and method match. Rebinding from node A to node B therefore
            // detaches this wrapper from A, so edits to A no longer raise this.Modified; without
            // this line, changes on A and B would both be forwarded.
            if (m_parameter != null) {m_parameter.Modified -= new EventHandler(HeaderObject_Modified);}
            m_parameter = parameter;
            // The child is looked up by the exact key "pass_data". If Find yields null, the nested
            // wrapper is built unbound and its members throw until its own Parameter is set.
            pass_data = new pass_dataClass(m_parameter.Find("pass_data"));
            // Added after the child is built, so if Find or a child constructor throws, this
            // wrapper is left with no subscription on either node. Assigning the same node twice
            // removes and re-adds the handler, keeping exactly one.
            m_parameter.Modified += new EventHandler(HeaderObject_Modified);
        }

        /// <summary>
        /// Receives the node's Modified event. The node's sender and arguments are dropped, and
        /// subscribers see this wrapper as sender with a new empty EventArgs.
        /// </summary>
        private void HeaderObject_Modified(object sender, EventArgs e)
        {
            // The event field is null when nothing has subscribed, so the check avoids invoking a
            // null delegate.
            if (Modified != null) {Modified(this, new EventArgs());}
        }
        /// <summary>
        /// Raised only when the node held in m_parameter raises Modified. This class does not
        /// subscribe to pass_data.Modified, so changes inside the nested wrappers reach this event
        /// only if the node itself raises Modified for them.
        /// </summary>
        public event EventHandler Modified;

        /// <summary>
        /// Indexes m_parameter by the literal key on every call; nothing is cached, so after
        /// rebinding it resolves against the new node. The key string must match the node's child
        /// name exactly.
        /// </summary>
        public Parameter pass_triggerParameter { get { return m_parameter["pass_trigger"]; } }
        /// <summary>
        /// The getter converts Value to trigger_passEnum with an explicit cast, so a Value that
        /// cannot be cast to that enum throws at run time. The setter hands the enum to Value with
        /// no range or validity check in this code.
        /// </summary>
        public ispglobalelements.trigger_passEnum pass_trigger { get { return (ispglobalelements.trigger_passEnum)pass_triggerParameter.Value; } set { pass_triggerParameter.Value = value; } }

        /// <summary>
        /// Container for the nineteen setting groups under "pass_data". It holds no scalar values
        /// of its own; every setting is reached through one of the public child fields.
        /// </summary>
        public class pass_dataClass
        {
            /// <summary>
            /// These nineteen public fields are assigned only in Initialize, each to a wrapper over
            /// the child node of the same name. A caller may overwrite one, but that does not
            /// rebind it to a different node under m_parameter.
            /// </summary>
            public topClass top;
            public power_controlClass power_control;
            public luma_filter_configClass luma_filter_config;
            public chroma_filter_configClass chroma_filter_config;
            public luma_filter_kernelClass luma_filter_kernel;
            public luma_peak_managementClass luma_peak_management;
            public chroma_peak_managementClass chroma_peak_management;
            public inter_length_output_indicationClass inter_length_output_indication;
            public grey_treatmentClass grey_treatment;
            public chroma_filter_extensionClass chroma_filter_extension;
            public luma_smoothing_treatmentClass luma_smoothing_treatment;
            public chroma_smoothing_treatmentClass chroma_smoothing_treatment;
            public lnrClass lnr;
            public cnrClass cnr;
            public luma_filter_detection_thresholdsClass luma_filter_detection_thresholds;
            public chroma_filter_detection_thresholdsClass chroma_filter_detection_thresholds;
            public dcblend1Class dcblend1;
            public dcblend2Class dcblend2;
            public ditheringClass dithering;
            /// <summary>
            /// Holds the "pass_data" node handed in by the enclosing class; null until Initialize
            /// runs.
            /// </summary>
            protected Parameter m_parameter = null;

            /// <summary>
            /// Called by the outer Initialize with the result of Find("pass_data"). A null argument
            /// leaves every child field null, so code such as pass_data.top.enable_lnr would throw
            /// NullReferenceException on the child field.
            /// </summary>
            public pass_dataClass(Parameter parameter = null)
            {
                if (parameter != null)
                {
                    Initialize(parameter);
                }
            }

            /// <summary>
            /// Assigning here rebinds this group and replaces all nineteen child wrappers. The
            /// outer class's pass_data field still refers to this same object, so the outer wrapper
            /// does not notice the change.
            /// </summary>
            public Parameter Parameter
            {
                get { return m_parameter; }
                set { Initialize(value); }
            }

            /// <summary>
            /// Tears down the old subscription, stores the node, then builds all nineteen child
            /// wrappers in declaration order before subscribing. Siblings read only their own
            /// nodes, so their order among themselves does not affect the result.
            /// </summary>
            private void Initialize(Parameter parameter)
            {
                if (m_parameter != null) {m_parameter.Modified -= new EventHandler(HeaderObject_Modified);}
                m_parameter = parameter;
                // If any Find or child constructor from here down throws, the fields already
                // passed hold new wrappers and the later ones keep wrappers from the previous
                // binding. For example, a throw at the cnr line leaves top through lnr new and cnr
                // through dithering old.
                top = new topClass(m_parameter.Find("top"));
                power_control = new power_controlClass(m_parameter.Find("power_control"));
                luma_filter_config = new luma_filter_configClass(m_parameter.Find("luma_filter_config"));
                chroma_filter_config = new chroma_filter_configClass(m_parameter.Find("chroma_filter_config"));
                luma_filter_kernel = new luma_filter_kernelClass(m_parameter.Find("luma_filter_kernel"));
                luma_peak_management = new luma_peak_managementClass(m_parameter.Find("luma_peak_management"));
                chroma_peak_management = new chroma_peak_managementClass(m_parameter.Find("chroma_peak_management"));
                inter_length_output_indication = new inter_length_output_indicationClass(m_parameter.Find("inter_length_output_indication"));
                grey_treatment = new grey_treatmentClass(m_parameter.Find("grey_treatment"));
                chroma_filter_extension = new chroma_filter_extensionClass(m_parameter.Find("chroma_filter_extension"));
                luma_smoothing_treatment = new luma_smoothing_treatmentClass(m_parameter.Find("luma_smoothing_treatment"));
                chroma_smoothing_treatment = new chroma_smoothing_treatmentClass(m_parameter.Find("chroma_smoothing_treatment"));
                // "lnr" and "cnr" are used as literal keys, so they must match the child names in
                // the node tree exactly.
                lnr = new lnrClass(m_parameter.Find("lnr"));
                // cnrClass builds two further wrappers of its own, so this single line binds three
                // nodes in total: "cnr" and its two table children.
                cnr = new cnrClass(m_parameter.Find("cnr"));
                luma_filter_detection_thresholds = new luma_filter_detection_thresholdsClass(m_parameter.Find("luma_filter_detection_thresholds"));
                chroma_filter_detection_thresholds = new chroma_filter_detection_thresholdsClass(m_parameter.Find("chroma_filter_detection_thresholds"));
                dcblend1 = new dcblend1Class(m_parameter.Find("dcblend1"));
                dcblend2 = new dcblend2Class(m_parameter.Find("dcblend2"));
                // Last child built. Only after every child exists does the group subscribe to its
                // own node.
                dithering = new ditheringClass(m_parameter.Find("dithering"));
                // Added after all children are built, so a throw above leaves the group subscribed
                // to neither the old node nor the new one.
                m_parameter.Modified += new EventHandler(HeaderObject_Modified);
            }

            /// <summary>
            /// Forwards the node's change notice with this group as sender. It does not listen to
            /// the children's Modified events, so a child change surfaces here only if the
            /// "pass_data" node itself raises Modified.
            /// </summary>
            private void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (Modified != null) {Modified(this, new EventArgs());}
            }
            /// <summary>
            /// Subscribers attached here survive rebinding, because only the node-side handler is
            /// moved; handlers attached to the old child wrappers do not carry over to the new
            /// ones.
            /// </summary>
            public event EventHandler Modified;

            /// <summary>
            /// Wraps the "top" node and exposes two uint switches, one for the luma pass and one
            /// for the chroma pass. It has no child wrappers.
            /// </summary>
            public class topClass
            {
                protected Parameter m_parameter = null;

                public topClass(Parameter parameter = null)
                {
                    if (parameter != null)
                    {
                        Initialize(parameter);
                    }
                }

                public Parameter Parameter
                {
                    get { return m_parameter; }
                    set { Initialize(value); }
                }

                /// <summary>
                /// A leaf wrapper: Initialize only moves the Modified subscription. The same
                /// remove, assign, add order as in the outer classes keeps at most one handler on
                /// the current node.
                /// </summary>
                private void Initialize(Parameter parameter)
                {
                    if (m_parameter != null) {m_parameter.Modified -= new EventHandler(HeaderObject_Modified);}
                    m_parameter = parameter;
                    m_parameter.Modified += new EventHandler(HeaderObject_Modified);
                }

                /// <summary>
                /// Re-raises the node's change as this wrapper's Modified, with this object as
                /// sender.
                /// </summary>
                private void HeaderObject_Modified(object sender, EventArgs e)
                {
                    if (Modified != null) {Modified(this, new EventArgs());}
                }
                public event EventHandler Modified;

                /// <summary>
                /// Resolved under the "top" node only. Each read of the uint property below
                /// performs this lookup again.
                /// </summary>
                public Parameter enable_luma_noise_reduction_passParameter { get { return m_parameter["enable_luma_noise_reduction_pass"]; } }
                /// <summary>
                /// Example: setting this to 1 writes 1 to Value of
                /// "enable_luma_noise_reduction_pass" under "top", and the getter then returns
                /// (uint)Value. No range check limits the value to 0 or 1 here; any uint is passed
                /// through.
                /// </summary>
                public uint enable_luma_noise_reduction_pass { get { return (uint)enable_luma_noise_reduction_passParameter.Value; } set { enable_luma_noise_reduction_passParameter.Value = value; } }

                public Parameter enable_chroma_noise_reduction_passParameter { get { return m_parameter["enable_chroma_noise_reduction_pass"]; } }
                /// <summary>
                /// Independent of the luma switch above: each property touches only its own key, so
                /// turning one on does not change the other in this code.
                /// </summary>
                public uint enable_chroma_noise_reduction_pass { get { return (uint)enable_chroma_noise_reduction_passParameter.Value; } set { enable_chroma_noise_reduction_passParameter.Value = value; } }
            }

            /// <summary>
            /// Wraps "power_control" and exposes six uint switches. None of them is tied in code to
            /// the other group wrappers.
            /// </summary>
            public class power_controlClass
            {
                protected Parameter m_parameter = null;

                public power_controlClass(Parameter parameter = null)
                {
                    if (parameter != null)
                    {
                        Initialize(parameter);
                    }
                }

                public Parameter Parameter
                {
                    get { return m_parameter; }
                    set { Initialize(value); }
                }

                /// <summary>
                /// Leaf Initialize, the same as in topClass: it moves the subscription to the new
                /// node and nothing else.
                /// </summary>
                private void Initialize(Parameter parameter)
                {
                    if (m_parameter != null) {m_parameter.Modified -= new EventHandler(HeaderObject_Modified);}
                    m_parameter = parameter;
                    m_parameter.Modified += new EventHandler(HeaderObject_Modified);
                }

                private void HeaderObject_Modified(object sender, EventArgs e)
                {
                    if (Modified != null) {Modified(this, new EventArgs());}
                }
                public event EventHandler Modified;

                /// <summary>
                /// This key is looked up under "power_control". It is separate from the
                /// "chroma_filter_extension" node wrapped by chroma_filter_extensionClass, and
                /// writing one does not touch the other here.
                /// </summary>
                public Parameter enable_chroma_filter_extensionParameter { get { return m_parameter["enable_chroma_filter_extension"]; } }
                public uint enable_chroma_filter_extension { get { return (uint)enable_chroma_filter_extensionParameter.Value; } set { enable_chroma_filter_extensionParameter.Value = value; } }

                /// <summary>
                /// One key covers both the smoothing and the peak treatment for luma; this wrapper
                /// exposes no separate switch for each.
                /// </summary>
                public Parameter enable_luma_smoothing_treatment_and_peak_treatmentParameter { get { return m_parameter["enable_luma_smoothing_treatment_and_peak_treatment"]; } }
                public uint enable_luma_smoothing_treatment_and_peak_treatment { get { return (uint)enable_luma_smoothing_treatment_and_peak_treatmentParameter.Value; } set { enable_luma_smoothing_treatment_and_peak_treatmentParameter.Value = value; } }

                public Parameter enable_chroma_smoothing_treatment_and_peak_treatmentParameter { get { return m_parameter["enable_chroma_smoothing_treatment_and_peak_treatment"]; } }
                public uint enable_chroma_smoothing_treatment_and_peak_treatment { get { return (uint)enable_chroma_smoothing_treatment_and_peak_treatmentParameter.Value; } set { enable_chroma_smoothing_treatment_and_peak_treatmentParameter.Value = value; } }

                /// <summary>
                /// The three threshold switches that follow are three distinct keys. They are read
                /// and written independently, with no check in this code that their combinations
                /// agree.
                /// </summary>
                public Parameter enable_luma_chroma_filter_all_thresholds_per_uvParameter { get { return m_parameter["enable_luma_chroma_filter_all_thresholds_per_uv"]; } }
                public uint enable_luma_chroma_filter_all_thresholds_per_uv { get { return (uint)enable_luma_chroma_filter_all_thresholds_per_uvParameter.Value; } set { enable_luma_chroma_filter_all_thresholds_per_uvParameter.Value = value; } }

                public Parameter enable_luma_chroma_filter_uv_thresholds_per_yuvParameter { get { return m_parameter["enable_luma_chroma_filter_uv_thresholds_per_yuv"]; } }
                public uint enable_luma_chroma_filter_uv_thresholds_per_yuv { get { return (uint)enable_luma_chroma_filter_uv_thresholds_per_yuvParameter.Value; } set { enable_luma_chroma_filter_uv_thresholds_per_yuvParameter.Value = value; } }

                /// <summary>
                /// The last switch of the group. Like the others, it casts Value to uint on read,
                /// so a Value that cannot be cast to uint throws when read.
                /// </summary>
                public Parameter enable_luma_filter_uv_thresholdsParameter { get { return m_parameter["enable_luma_filter_uv_thresholds"]; } }
                public uint enable_luma_filter_uv_thresholds { get { return (uint)enable_luma_filter_uv_thresholdsParameter.Value; } set { enable_luma_filter_uv_thresholdsParameter.Value = value; } }
            }

            /// <summary>
            /// Wraps "luma_filter_config" and exposes five uint values: two decision modes, two
            /// enable flags for external derivatives and one flag for the luma 3x3 path.
            /// </summary>
            public class luma_filter_configClass
            {
                protected Parameter m_parameter = null;

                public luma_filter_configClass(Parameter parameter = null)
                {
                    if (parameter != null)
                    {
                        Initialize(parameter);
                    }
                }

                public Parameter Parameter
                {
                    get { return m_parameter; }
                    set { Initialize(value); }
                }

                /// <summary>
                /// Moves the subscription to the new node. The properties keep no cached child, so
                /// after rebinding they read the new node at once.
                /// </summary>
                private void Initialize(Parameter parameter)
                {
                    if (m_parameter != null) {m_parameter.Modified -= new EventHandler(HeaderObject_Modified);}
                    m_parameter = parameter;
                    m_parameter.Modified += new EventHandler(HeaderObject_Modified);
                }

                private void HeaderObject_Modified(object sender, EventArgs e)
                {
                    if (Modified != null) {Modified(this, new EventArgs());}
                }
                public event EventHandler Modified;

                /// <summary>
                /// The key "filter_decision_mode" also appears in chroma_filter_configClass.
                /// Because the lookup goes through this wrapper's own m_parameter, the two resolve
                /// to different nodes.
                /// </summary>
                public Parameter filter_decision_modeParameter { get { return m_parameter["filter_decision_mode"]; } }
                public uint filter_decision_mode { get { return (uint)filter_decision_modeParameter.Value; } set { filter_decision_modeParameter.Value = value; } }

                public Parameter filter_enable_external_derivativesParameter { get { return m_parameter["filter_enable_external_derivatives"]; } }
                public uint filter_enable_external_derivatives { get { return (uint)filter_enable_external_derivativesParameter.Value; } set { filter_enable_external_derivativesParameter.Value = value; } }

                /// <summary>
                /// As with filter_decision_mode, the value is passed through as a raw uint; this
                /// code does not restrict which mode numbers are allowed.
                /// </summary>
                public Parameter dcind_decision_modeParameter { get { return m_parameter["dcind_decision_mode"]; } }
                public uint dcind_decision_mode { get { return (uint)dcind_decision_modeParameter.Value; } set { dcind_decision_modeParameter.Value = value; } }

                public Parameter dcind_enable_external_derivativesParameter { get { return m_parameter["dcind_enable_external_derivatives"]; } }
                public uint dcind_enable_external_derivatives { get { return (uint)dcind_enable_external_derivativesParameter.Value; } set { dcind_enable_external_derivativesParameter.Value = value; } }

                /// <summary>
                /// Bound only to "luma_filter_config"; chroma_filter_configClass has no counterpart
                /// key.
                /// </summary>
                public Parameter enable_use_second_derivative_for_luma_3x3Parameter { get { return m_parameter["enable_use_second_derivative_for_luma_3x3"]; } }
                public uint enable_use_second_derivative_for_luma_3x3 { get { return (uint)enable_use_second_derivative_for_luma_3x3Parameter.Value; } set { enable_use_second_derivative_for_luma_3x3Parameter.Value = value; } }
            }

            /// <summary>
            /// Wraps "chroma_filter_config" and exposes only the two decision modes. It has no
            /// external-derivative keys, unlike its luma counterpart.
            /// </summary>
            public class chroma_filter_configClass
            {
                protected Parameter m_parameter = null;

                public chroma_filter_configClass(Parameter parameter = null)
                {
                    if (parameter != null)
                    {
                        Initialize(parameter);
                    }
                }

                public Parameter Parameter
                {
                    get { return m_parameter; }
                    set { Initialize(value); }
                }

                /// <summary>
                /// Rebinding swaps the node and the subscription; the two properties below pick up
                /// the new node on their next access.
                /// </summary>
                private void Initialize(Parameter parameter)
                {
                    if (m_parameter != null) {m_parameter.Modified -= new EventHandler(HeaderObject_Modified);}
                    m_parameter = parameter;
                    m_parameter.Modified += new EventHandler(HeaderObject_Modified);
                }

                private void HeaderObject_Modified(object sender, EventArgs e)
                {
                    if (Modified != null) {Modified(this, new EventArgs());}
                }
                public event EventHandler Modified;

                /// <summary>
                /// Looked up in "chroma_filter_config", so writing it leaves the luma group's value
                /// of the same name unchanged.
                /// </summary>
                public Parameter filter_decision_modeParameter { get { return m_parameter["filter_decision_mode"]; } }
                public uint filter_decision_mode { get { return (uint)filter_decision_modeParameter.Value; } set { filter_decision_modeParameter.Value = value; } }

                public Parameter dcind_decision_modeParameter { get { return m_parameter["dcind_decision_mode"]; } }
                public uint dcind_decision_mode { get { return (uint)dcind_decision_modeParameter.Value; } set { dcind_decision_modeParameter.Value = value; } }
            }

            /// <summary>
            /// Wraps "luma_filter_kernel" and exposes three uint mode values: one for the kernel
            /// definition and two for manual kernel complements.
            /// </summary>
            public class luma_filter_kernelClass
            {
                protected Parameter m_parameter = null;

                public luma_filter_kernelClass(Parameter parameter = null)
                {
                    if (parameter != null)
                    {
                        Initialize(parameter);
                    }
                }

                public Parameter Parameter
                {
                    get { return m_parameter; }
                    set { Initialize(value); }
                }

                /// <summary>
                /// Swaps the subscription from the old node to the new one without building any
                /// children.
                /// </summary>
                private void Initialize(Parameter parameter)
                {
                    if (m_parameter != null) {m_parameter.Modified -= new EventHandler(HeaderObject_Modified);}
                    m_parameter = parameter;
                    m_parameter.Modified += new EventHandler(HeaderObject_Modified);
                }

                private void HeaderObject_Modified(object sender, EventArgs e)
                {
                    if (Modified != null) {Modified(this, new EventArgs());}
                }
                public event EventHandler Modified;

                /// <summary>
                /// The mode is a raw uint. Any meaning of its values is held in the node tree, not
                /// checked here.
                /// </summary>
                public Parameter kernel_definition_modeParameter { get { return m_parameter["kernel_definition_mode"]; } }
                public uint kernel_definition_mode { get { return (uint)kernel_definition_modeParameter.Value; } set { kernel_definition_modeParameter.Value = value; } }

                /// <summary>
                /// The edge and flat complement modes are separate keys and can be set
                /// independently.
                /// </summary>
                public Parameter manual_edge_kernel_complement_modeParameter { get { return m_parameter["manual_edge_kernel_complement_mode"]; } }
                public uint manual_edge_kernel_complement_mode { get { return (uint)manual_edge_kernel_complement_modeParameter.Value; } set { manual_edge_kernel_complement_modeParameter.Value = value; } }

                public Parameter manual_flat_kernel_complement_modeParameter { get { return m_parameter["manual_flat_kernel_complement_mode"]; } }
                public uint manual_flat_kernel_complement_mode { get { return (uint)manual_flat_kernel_complement_modeParameter.Value; } set { manual_flat_kernel_complement_modeParameter.Value = value; } }
            }

            /// <summary>
            /// Wraps "luma_peak_management" and holds a single enable value.
            /// </summary>
            public class luma_peak_managementClass
            {
                protected Parameter m_parameter = null;

                public luma_peak_managementClass(Parameter parameter = null)
                {
                    if (parameter != null)
                    {
                        Initialize(parameter);
                    }
                }

                public Parameter Parameter
                {
                    get { return m_parameter; }
                    set { Initialize(value); }
                }

                /// <summary>
                /// Removes the handler from the old node before swapping, so a wrapper that is
                /// rebound repeatedly never holds more than one subscription.
                /// </summary>
                private void Initialize(Parameter parameter)
                {
                    if (m_parameter != null) {m_parameter.Modified -= new EventHandler(HeaderObject_Modified);}
                    m_parameter = parameter;
                    m_parameter.Modified += new EventHandler(HeaderObject_Modified);
                }

                private void HeaderObject_Modified(object sender, EventArgs e)
                {
                    if (Modified != null) {Modified(this, new EventArgs());}
                }
                public event EventHandler Modified;

                /// <summary>
                /// A read looks up the key and casts, and a write assigns Value. Whether that
                /// assignment raises Modified is decided by the node, not by this class.
                /// </summary>
                public Parameter enable_luma_peak_managementParameter { get { return m_parameter["enable_luma_peak_management"]; } }
                public uint enable_luma_peak_management { get { return (uint)enable_luma_peak_managementParameter.Value; } set { enable_luma_peak_managementParameter.Value = value; } }
            }

            /// <summary>
            /// Chroma counterpart of luma_peak_managementClass, bound to its own
            /// "chroma_peak_management" node.
            /// </summary>
            public class chroma_peak_managementClass
            {
                protected Parameter m_parameter = null;

                public chroma_peak_managementClass(Parameter parameter = null)
                {
                    if (parameter != null)
                    {
                        Initialize(parameter);
                    }
                }

                public Parameter Parameter
                {
                    get { return m_parameter; }
                    set { Initialize(value); }
                }

                /// <summary>
                /// Same subscription swap as the luma peak wrapper; the two classes share no state.
                /// </summary>
                private void Initialize(Parameter parameter)
                {
                    if (m_parameter != null) {m_parameter.Modified -= new EventHandler(HeaderObject_Modified);}
                    m_parameter = parameter;
                    m_parameter.Modified += new EventHandler(HeaderObject_Modified);
                }

                private void HeaderObject_Modified(object sender, EventArgs e)
                {
                    if (Modified != null) {Modified(this, new EventArgs());}
                }
                public event EventHandler Modified;

                /// <summary>
                /// Separate key under a separate node, so changing it does not affect
                /// enable_luma_peak_management.
                /// </summary>
                public Parameter enable_chroma_peak_managementParameter { get { return m_parameter["enable_chroma_peak_management"]; } }
                public uint enable_chroma_peak_management { get { return (uint)enable_chroma_peak_managementParameter.Value; } set { enable_chroma_peak_managementParameter.Value = value; } }
            }

            /// <summary>
            /// Wraps "inter_length_output_indication" and exposes two uint enables, one for luma
            /// neighbours and one for chroma neighbours.
            /// </summary>
            public class inter_length_output_indicationClass
            {
                protected Parameter m_parameter = null;

                public inter_length_output_indicationClass(Parameter parameter = null)
                {
                    if (parameter != null)
                    {
                        Initialize(parameter);
                    }
                }

                public Parameter Parameter
                {
                    get { return m_parameter; }
                    set { Initialize(value); }
                }

                /// <summary>
                /// Leaf Initialize; a null argument throws on the subscription line after
                /// m_parameter is already set to null.
                /// </summary>
                private void Initialize(Parameter parameter)
                {
                    if (m_parameter != null) {m_parameter.Modified -= new EventHandler(HeaderObject_Modified);}
                    m_parameter = parameter;
                    m_parameter.Modified += new EventHandler(HeaderObject_Modified);
                }

                private void HeaderObject_Modified(object sender, EventArgs e)
                {
                    if (Modified != null) {Modified(this, new EventArgs());}
                }
                public event EventHandler Modified;

                /// <summary>
                /// The luma and chroma enables are independent keys in the same node.
                /// </summary>
                public Parameter luma_neighbours_impact_enableParameter { get { return m_parameter["luma_neighbours_impact_enable"]; } }
                public uint luma_neighbours_impact_enable { get { return (uint)luma_neighbours_impact_enableParameter.Value; } set { luma_neighbours_impact_enableParameter.Value = value; } }

                public Parameter chroma_neighbours_impact_enableParameter { get { return m_parameter["chroma_neighbours_impact_enable"]; } }
                public uint chroma_neighbours_impact_enable { get { return (uint)chroma_neighbours_impact_enableParameter.Value; } set { chroma_neighbours_impact_enableParameter.Value = value; } }
            }

            /// <summary>
            /// Wraps "grey_treatment" and exposes two uint enables, one for threshold modification
            /// and one for isotropic filter blending.
            /// </summary>
            public class grey_treatmentClass
            {
                protected Parameter m_parameter = null;

                public grey_treatmentClass(Parameter parameter = null)
                {
                    if (parameter != null)
                    {
                        Initialize(parameter);
                    }
                }

                public Parameter Parameter
                {
                    get { return m_parameter; }
                    set { Initialize(value); }
                }

                /// <summary>
                /// Only moves the Modified subscription; the two properties do their lookups on
                /// demand.
                /// </summary>
                private void Initialize(Parameter parameter)
                {
                    if (m_parameter != null) {m_parameter.Modified -= new EventHandler(HeaderObject_Modified);}
                    m_parameter = parameter;
                    m_parameter.Modified += new EventHandler(HeaderObject_Modified);
                }

                private void HeaderObject_Modified(object sender, EventArgs e)
                {
                    if (Modified != null) {Modified(this, new EventArgs());}
                }
                public event EventHandler Modified;

                /// <summary>
                /// Written and read as a raw uint, with no check in this code that the value is
                /// limited to a flag range.
                /// </summary>
                public Parameter enable_grey_treatment_thr_modificationParameter { get { return m_parameter["enable_grey_treatment_thr_modification"]; } }
                public uint enable_grey_treatment_thr_modification { get { return (uint)enable_grey_treatment_thr_modificationParameter.Value; } set { enable_grey_treatment_thr_modificationParameter.Value = value; } }

                public Parameter enable_grey_treatment_isotropic_filter_blendParameter { get { return m_parameter["enable_grey_treatment_isotropic_filter_blend"]; } }
                public uint enable_grey_treatment_isotropic_filter_blend { get { return (uint)enable_grey_treatment_isotropic_filter_blendParameter.Value; } set { enable_grey_treatment_isotropic_filter_blendParameter.Value = value; } }
            }

            /// <summary>
            /// Wraps "chroma_filter_extension" and exposes median and bilateral enables. The master
            /// switch of a similar name lives in power_controlClass, not here.
            /// </summary>
            public class chroma_filter_extensionClass
            {
                protected Parameter m_parameter = null;

                public chroma_filter_extensionClass(Parameter parameter = null)
                {
                    if (parameter != null)
                    {
                        Initialize(parameter);
                    }
                }

                public Parameter Parameter
                {
                    get { return m_parameter; }
                    set { Initialize(value); }
                }

                /// <summary>
                /// Rebinds to a new node; code that has to react to changes should subscribe to
                /// this wrapper's Modified, because the node handler is moved here.
                /// </summary>
                private void Initialize(Parameter parameter)
                {
                    if (m_parameter != null) {m_parameter.Modified -= new EventHandler(HeaderObject_Modified);}
                    m_parameter = parameter;
                    m_parameter.Modified += new EventHandler(HeaderObject_Modified);
                }

                private void HeaderObject_Modified(object sender, EventArgs e)
                {
                    if (Modified != null) {Modified(this, new EventArgs());}
                }
                public event EventHandler Modified;

                /// <summary>
                /// The median and bilateral enables are separate keys. This code allows both to be
                /// set at once and does not enforce any choice between them.
                /// </summary>
                public Parameter enable_chroma_filter_extension_medianParameter { get { return m_parameter["enable_chroma_filter_extension_median"]; } }
                public uint enable_chroma_filter_extension_median { get { return (uint)enable_chroma_filter_extension_medianParameter.Value; } set { enable_chroma_filter_extension_medianParameter.Value = value; } }

                public Parameter enable_chroma_filter_extension_bilateralParameter { get { return m_parameter["enable_chroma_filter_extension_bilateral"]; } }
                public uint enable_chroma_filter_extension_bilateral { get { return (uint)enable_chroma_filter_extension_bilateralParameter.Value; } set { enable_chroma_filter_extension_bilateralParameter.Value = value; } }
            }

            /// <summary>
            /// Wraps "luma_smoothing_treatment" and exposes edge and transition smoothing enables.
            /// </summary>
            public class luma_smoothing_treatmentClass
            {
                protected Parameter m_parameter = null;

                public luma_smoothing_treatmentClass(Parameter parameter = null)
                {
                    if (parameter != null)
                    {
                        Initialize(parameter);
                    }
                }

                public Parameter Parameter
                {
                    get { return m_parameter; }
                    set { Initialize(value); }
                }

                /// <summary>
                /// Same subscription swap as the other leaf wrappers; there is no child to rebuild.
                /// </summary>
                private void Initialize(Parameter parameter)
                {
                    if (m_parameter != null) {m_parameter.Modified -= new EventHandler(HeaderObject_Modified);}
                    m_parameter = parameter;
                    m_parameter.Modified += new EventHandler(HeaderObject_Modified);
                }

                private void HeaderObject_Modified(object sender, EventArgs e)
                {
                    if (Modified != null) {Modified(this, new EventArgs());}
                }
                public event EventHandler Modified;

                /// <summary>
                /// Looked up under "luma_smoothing_treatment". The power_control switch that names
                /// smoothing is a different key and is not linked here.
                /// </summary>
                public Parameter enable_luma_edge_smoothingParameter { get { return m_parameter["enable_luma_edge_smoothing"]; } }
                public uint enable_luma_edge_smoothing { get { return (uint)enable_luma_edge_smoothingParameter.Value; } set { enable_luma_edge_smoothingParameter.Value = value; } }

                public Parameter enable_luma_transition_smoothingParameter { get { return m_parameter["enable_luma_transition_smoothing"]; } }
                public uint enable_luma_transition_smoothing { get { return (uint)enable_luma_transition_smoothingParameter.Value; } set { enable_luma_transition_smoothingParameter.Value = value; } }
            }

            /// <summary>
            /// Chroma counterpart of luma_smoothing_treatmentClass, bound to
            /// "chroma_smoothing_treatment".
            /// </summary>
            public class chroma_smoothing_treatmentClass
            {
                protected Parameter m_parameter = null;

                public chroma_smoothing_treatmentClass(Parameter parameter = null)
                {
                    if (parameter != null)
                    {
                        Initialize(parameter);
                    }
                }

                public Parameter Parameter
                {
                    get { return m_parameter; }
                    set { Initialize(value); }
                }

                /// <summary>
                /// Detaches from the old node first, so changes on a node that is no longer held
                /// stop raising this wrapper's Modified.
                /// </summary>
                private void Initialize(Parameter parameter)
                {
                    if (m_parameter != null) {m_parameter.Modified -= new EventHandler(HeaderObject_Modified);}
                    m_parameter = parameter;
                    m_parameter.Modified += new EventHandler(HeaderObject_Modified);
                }

                private void HeaderObject_Modified(object sender, EventArgs e)
                {
                    if (Modified != null) {Modified(this, new EventArgs());}
                }
                public event EventHandler Modified;

                /// <summary>
                /// The edge and transition enables are independent keys in this node.
                /// </summary>
                public Parameter enable_chroma_edge_smoothingParameter { get { return m_parameter["enable_chroma_edge_smoothing"]; } }
                public uint enable_chroma_edge_smoothing { get { return (uint)enable_chroma_edge_smoothingParameter.Value; } set { enable_chroma_edge_smoothingParameter.Value = value; } }

                public Parameter enable_chroma_transition_smoothingParameter { get { return m_parameter["enable_chroma_transition_smoothing"]; } }
                public uint enable_chroma_transition_smoothing { get { return (uint)enable_chroma_transition_smoothingParameter.Value; } set { enable_chroma_transition_smoothingParameter.Value = value; } }
            }

            /// <summary>
            /// Wraps the "lnr" node and exposes an enable flag and a flag for which LUT
            /// configuration to use.
            /// </summary>
            public class lnrClass
            {
                protected Parameter m_parameter = null;

                public lnrClass(Parameter parameter = null)
                {
                    if (parameter != null)
                    {
                        Initialize(parameter);
                    }
                }

                public Parameter Parameter
                {
                    get { return m_parameter; }
                    set { Initialize(value); }
                }

                /// <summary>
                /// Leaf Initialize that keeps at most one subscription.
                /// </summary>
                private void Initialize(Parameter parameter)
                {
                    if (m_parameter != null) {m_parameter.Modified -= new EventHandler(HeaderObject_Modified);}
                    m_parameter = parameter;
                    m_parameter.Modified += new EventHandler(HeaderObject_Modified);
                }

                private void HeaderObject_Modified(object sender, EventArgs e)
                {
                    if (Modified != null) {Modified(this, new EventArgs());}
                }
                public event EventHandler Modified;

                public Parameter enable_lnrParameter { get { return m_parameter["enable_lnr"]; } }
                public uint enable_lnr { get { return (uint)enable_lnrParameter.Value; } set { enable_lnrParameter.Value = value; } }

                /// <summary>
                /// Only a uint value is stored. Any LUT data is not held or copied by this wrapper.
                /// </summary>
                public Parameter use_luts_from_full_pass_configurationParameter { get { return m_parameter["use_luts_from_full_pass_configuration"]; } }
                public uint use_luts_from_full_pass_configuration { get { return (uint)use_luts_from_full_pass_configurationParameter.Value; } set { use_luts_from_full_pass_configurationParameter.Value = value; } }
            }

            /// <summary>
            /// Wraps "cnr". Besides seven scalar values, it builds two table wrappers, each of
            /// which exposes one uint array helper.
            /// </summary>
            public class cnrClass
            {
                /// <summary>
                /// Public fields assigned on every Initialize. Rebinding cnr replaces both table
                /// wrappers, so references held from earlier keep the old nodes.
                /// </summary>
                public detect_chromaticity_calc_mode_tabClass detect_chromaticity_calc_mode_tab;
                public face_detection_dependency_tabClass face_detection_dependency_tab;
                protected Parameter m_parameter = null;

                public cnrClass(Parameter parameter = null)
                {
                    if (parameter != null)
                    {
                        Initialize(parameter);
                    }
                }

                public Parameter Parameter
                {
                    get { return m_parameter; }
                    set { Initialize(value); }
                }

                /// <summary>
                /// Builds both table wrappers before subscribing, the same order pass_dataClass
                /// uses. If the first table's Find throws, neither the old nor the new node is
                /// subscribed.
                /// </summary>
                private void Initialize(Parameter parameter)
                {
                    if (m_parameter != null) {m_parameter.Modified -= new EventHandler(HeaderObject_Modified);}
                    m_parameter = parameter;
                    // The key "detect_chromaticity_calc_mode_tab" must match the child name
                    // exactly. If Find yields null, that table wrapper stays unbound and its
                    // helper property stays null.
                    detect_chromaticity_calc_mode_tab = new detect_chromaticity_calc_mode_tabClass(m_parameter.Find("detect_chromaticity_calc_mode_tab"));
                    face_detection_dependency_tab = new face_detection_dependency_tabClass(m_parameter.Find("face_detection_dependency_tab"));
                    m_parameter.Modified += new EventHandler(HeaderObject_Modified);
                }

                /// <summary>
                /// Forwards changes on the "cnr" node only. Modified events raised by the two table
                /// wrappers are not forwarded through this class.
                /// </summary>
                private void HeaderObject_Modified(object sender, EventArgs e)
                {
                    if (Modified != null) {Modified(this, new EventArgs());}
                }
                public event EventHandler Modified;

                public Parameter enable_cnrParameter { get { return m_parameter["enable_cnr"]; } }
                public uint enable_cnr { get { return (uint)enable_cnrParameter.Value; } set { enable_cnrParameter.Value = value; } }

                /// <summary>
                /// A raw uint selector; the range of valid inputs is not checked here.
                /// </summary>
                public Parameter input_selectParameter { get { return m_parameter["input_select"]; } }
                public uint input_select { get { return (uint)input_selectParameter.Value; } set { input_selectParameter.Value = value; } }

                /// <summary>
                /// Stored as given. This code does not relate the color count to the size of the
                /// arrays in the table wrappers.
                /// </summary>
                public Parameter number_of_colorsParameter { get { return m_parameter["number_of_colors"]; } }
                public uint number_of_colors { get { return (uint)number_of_colorsParameter.Value; } set { number_of_colorsParameter.Value = value; } }

                public Parameter detect_color0_saturation_modeParameter { get { return m_parameter["detect_color0_saturation_mode"]; } }
                /// <summary>
                /// The name refers to color index 0, and only that index has saturation-mode and
                /// external-enable keys on this wrapper.
                /// </summary>
                public uint detect_color0_saturation_mode { get { return (uint)detect_color0_saturation_modeParameter.Value; } set { detect_color0_saturation_modeParameter.Value = value; } }

                public Parameter detect_color0_external_enableParameter { get { return m_parameter["detect_color0_external_enable"]; } }
                public uint detect_color0_external_enable { get { return (uint)detect_color0_external_enableParameter.Value; } set { detect_color0_external_enableParameter.Value = value; } }

                /// <summary>
                /// The boundary and transition values are separate uint keys, written without
                /// cross-checks between them.
                /// </summary>
                public Parameter face_detection_boundaryParameter { get { return m_parameter["face_detection_boundary"]; } }
                public uint face_detection_boundary { get { return (uint)face_detection_boundaryParameter.Value; } set { face_detection_boundaryParameter.Value = value; } }

                public Parameter face_detection_transitionParameter { get { return m_parameter["face_detection_transition"]; } }
                public uint face_detection_transition { get { return (uint)face_detection_transitionParameter.Value; } set { face_detection_transitionParameter.Value = value; } }

                /// <summary>
                /// Wraps "detect_chromaticity_calc_mode_tab", a node whose only exposed member is a
                /// uint array helper over its "detect_chromaticity_calc_mode" child.
                /// </summary>
                public class detect_chromaticity_calc_mode_tabClass
                {
                    protected Parameter m_parameter = null;

                    public detect_chromaticity_calc_mode_tabClass(Parameter parameter = null)
                    {
                        if (parameter != null)
                        {
                            Initialize(parameter);
                        }
                    }

                    public Parameter Parameter
                    {
                        get { return m_parameter; }
                        set { Initialize(value); }
                    }

                    /// <summary>
                    /// Unlike the leaf wrappers, this Initialize creates a new array helper each
                    /// time, so rebinding swaps the helper object as well as the subscription.
                    /// </summary>
                    private void Initialize(Parameter parameter)
                    {
                        if (m_parameter != null) {m_parameter.Modified -= new EventHandler(HeaderObject_Modified);}
                        m_parameter = parameter;
                        // A new helper is made on every binding, so callers should read the
                        // property again after a rebinding instead of keeping the old helper.
                        detect_chromaticity_calc_mode = new ParameterSimpleTypeArrayHelper<uint>(m_parameter.Find("detect_chromaticity_calc_mode"));
                        m_parameter.Modified += new EventHandler(HeaderObject_Modified);
                    }

                    /// <summary>
                    /// Raised for changes to the table node itself. How element writes through the
                    /// helper notify anyone is up to the helper and the node.
                    /// </summary>
                    private void HeaderObject_Modified(object sender, EventArgs e)
                    {
                        if (Modified != null) {Modified(this, new EventArgs());}
                    }
                    public event EventHandler Modified;

                    /// <summary>
                    /// The private setter means only Initialize assigns it. It stays null while the
                    /// wrapper is unbound.
                    /// </summary>
                    public ParameterSimpleTypeArrayHelper<uint> detect_chromaticity_calc_mode { get; private set; }
                }

                /// <summary>
                /// Wraps "face_detection_dependency_tab" and has the same shape as the chromaticity
                /// table wrapper: one uint array helper over one named child.
                /// </summary>
                public class face_detection_dependency_tabClass
                {
                    protected Parameter m_parameter = null;

                    public face_detection_dependency_tabClass(Parameter parameter = null)
                    {
                        if (parameter != null)
                        {
                            Initialize(parameter);
                        }
                    }

                    public Parameter Parameter
                    {
                        get { return m_parameter; }
                        set { Initialize(value); }
                    }

                    /// <summary>
                    /// Rebuilds the helper from the new node's "face_detection_dependency" child,
                    /// then subscribes, so a throwing Find leaves no subscription.
                    /// </summary>
                    private void Initialize(Parameter parameter)
                    {
                        if (m_parameter != null) {m_parameter.Modified -= new EventHandler(HeaderObject_Modified);}
                        m_parameter = parameter;
                        // The child key is looked up inside this table node, not in "cnr"
                        // directly.
                        face_detection_dependency = new ParameterSimpleTypeArrayHelper<uint>(m_parameter.Find("face_detection_dependency"));
                        m_parameter.Modified += new EventHandler(HeaderObject_Modified);
                    }

                    private void HeaderObject_Modified(object sender, EventArgs e)
                    {
                        if (Modified != null) {Modified(this, new EventArgs());}
                    }
                    public event EventHandler Modified;

                    /// <summary>
                    /// Null until the wrapper is bound. It is replaced on each rebinding, and the
                    /// private setter prevents callers from assigning it.
                    /// </summary>
                    public ParameterSimpleTypeArrayHelper<uint> face_detection_dependency { get; private set; }
                }
            }

            /// <summary>
            /// Wraps "luma_filter_detection_thresholds" and exposes one uint limit.
            /// </summary>
            public class luma_filter_detection_thresholdsClass
            {
                protected Parameter m_parameter = null;

                public luma_filter_detection_thresholdsClass(Parameter parameter = null)
                {
                    if (parameter != null)
                    {
                        Initialize(parameter);
                    }
                }

                public Parameter Parameter
                {
                    get { return m_parameter; }
                    set { Initialize(value); }
                }

                /// <summary>
                /// Leaf Initialize: removes the handler from the old node, stores the new node,
                /// then adds the handler.
                /// </summary>
                private void Initialize(Parameter parameter)
                {
                    if (m_parameter != null) {m_parameter.Modified -= new EventHandler(HeaderObject_Modified);}
                    m_parameter = parameter;
                    m_parameter.Modified += new EventHandler(HeaderObject_Modified);
                }

                private void HeaderObject_Modified(object sender, EventArgs e)
                {
                    if (Modified != null) {Modified(this, new EventArgs());}
                }
                public event EventHandler Modified;

                /// <summary>
                /// The same key exists under "chroma_filter_detection_thresholds". The lookup is
                /// scoped to this node, so the luma and chroma limits stay separate.
                /// </summary>
                public Parameter control_per_uv_limitParameter { get { return m_parameter["control_per_uv_limit"]; } }
                public uint control_per_uv_limit { get { return (uint)control_per_uv_limitParameter.Value; } set { control_per_uv_limitParameter.Value = value; } }
            }

            /// <summary>
            /// Chroma counterpart of the luma threshold wrapper, bound to its own node.
            /// </summary>
            public class chroma_filter_detection_thresholdsClass
            {
                protected Parameter m_parameter = null;

                public chroma_filter_detection_thresholdsClass(Parameter parameter = null)
                {
                    if (parameter != null)
                    {
                        Initialize(parameter);
                    }
                }

                public Parameter Parameter
                {
                    get { return m_parameter; }
                    set { Initialize(value); }
                }

                /// <summary>
                /// Moves the subscription; the limit below is looked up again on every access.
                /// </summary>
                private void Initialize(Parameter parameter)
                {
                    if (m_parameter != null) {m_parameter.Modified -= new EventHandler(HeaderObject_Modified);}
                    m_parameter = parameter;
                    m_parameter.Modified += new EventHandler(HeaderObject_Modified);
                }

                private void HeaderObject_Modified(object sender, EventArgs e)
                {
                    if (Modified != null) {Modified(this, new EventArgs());}
                }
                public event EventHandler Modified;

                /// <summary>
                /// Written as a raw uint with no bound applied in this code.
                /// </summary>
                public Parameter control_per_uv_limitParameter { get { return m_parameter["control_per_uv_limit"]; } }
                public uint control_per_uv_limit { get { return (uint)control_per_uv_limitParameter.Value; } set { control_per_uv_limitParameter.Value = value; } }
            }

            /// <summary>
            /// Wraps "dcblend1", which exposes only a chroma enable; there is no luma key for this
            /// blend in this wrapper.
            /// </summary>
            public class dcblend1Class
            {
                protected Parameter m_parameter = null;

                public dcblend1Class(Parameter parameter = null)
                {
                    if (parameter != null)
                    {
                        Initialize(parameter);
                    }
                }

                public Parameter Parameter
                {
                    get { return m_parameter; }
                    set { Initialize(value); }
                }

                /// <summary>
                /// Only the Modified subscription moves when this wrapper is rebound.
                /// </summary>
                private void Initialize(Parameter parameter)
                {
                    if (m_parameter != null) {m_parameter.Modified -= new EventHandler(HeaderObject_Modified);}
                    m_parameter = parameter;
                    m_parameter.Modified += new EventHandler(HeaderObject_Modified);
                }

                private void HeaderObject_Modified(object sender, EventArgs e)
                {
                    if (Modified != null) {Modified(this, new EventArgs());}
                }
                public event EventHandler Modified;

                /// <summary>
                /// A single uint enable, read with a cast and written directly to Value.
                /// </summary>
                public Parameter enable_dcblend1_chromaParameter { get { return m_parameter["enable_dcblend1_chroma"]; } }
                public uint enable_dcblend1_chroma { get { return (uint)enable_dcblend1_chromaParameter.Value; } set { enable_dcblend1_chromaParameter.Value = value; } }
            }

            /// <summary>
            /// Wraps "dcblend2" and, unlike dcblend1Class, exposes both a luma and a chroma enable.
            /// </summary>
            public class dcblend2Class
            {
                protected Parameter m_parameter = null;

                public dcblend2Class(Parameter parameter = null)
                {
                    if (parameter != null)
                    {
                        Initialize(parameter);
                    }
                }

                public Parameter Parameter
                {
                    get { return m_parameter; }
                    set { Initialize(value); }
                }

                /// <summary>
                /// Same remove, assign, add sequence as every leaf wrapper in this tree.
                /// </summary>
                private void Initialize(Parameter parameter)
                {
                    if (m_parameter != null) {m_parameter.Modified -= new EventHandler(HeaderObject_Modified);}
                    m_parameter = parameter;
                    m_parameter.Modified += new EventHandler(HeaderObject_Modified);
                }

                private void HeaderObject_Modified(object sender, EventArgs e)
                {
                    if (Modified != null) {Modified(this, new EventArgs());}
                }
                public event EventHandler Modified;

                /// <summary>
                /// The luma and chroma enables are independent keys in the "dcblend2" node.
                /// </summary>
                public Parameter enable_dcblend2_lumaParameter { get { return m_parameter["enable_dcblend2_luma"]; } }
                public uint enable_dcblend2_luma { get { return (uint)enable_dcblend2_lumaParameter.Value; } set { enable_dcblend2_lumaParameter.Value = value; } }

                public Parameter enable_dcblend2_chromaParameter { get { return m_parameter["enable_dcblend2_chroma"]; } }
                public uint enable_dcblend2_chroma { get { return (uint)enable_dcblend2_chromaParameter.Value; } set { enable_dcblend2_chromaParameter.Value = value; } }
            }

            /// <summary>
            /// Wraps the "dithering" node and exposes two uint enables named with y and c suffixes.
            /// </summary>
            public class ditheringClass
            {
                protected Parameter m_parameter = null;

                public ditheringClass(Parameter parameter = null)
                {
                    if (parameter != null)
                    {
                        Initialize(parameter);
                    }
                }

                public Parameter Parameter
                {
                    get { return m_parameter; }
                    set { Initialize(value); }
                }

                /// <summary>
                /// Last leaf wrapper built by pass_dataClass; its Initialize only moves the
                /// subscription.
                /// </summary>
                private void Initialize(Parameter parameter)
                {
                    if (m_parameter != null) {m_parameter.Modified -= new EventHandler(HeaderObject_Modified);}
                    m_parameter = parameter;
                    m_parameter.Modified += new EventHandler(HeaderObject_Modified);
                }

                private void HeaderObject_Modified(object sender, EventArgs e)
                {
                    if (Modified != null) {Modified(this, new EventArgs());}
                }
                public event EventHandler Modified;

                /// <summary>
                /// Read with a uint cast on each access, so a Value that cannot be cast to uint
                /// throws when read.
                /// </summary>
                public Parameter dithering_y_enParameter { get { return m_parameter["dithering_y_en"]; } }
                public uint dithering_y_en { get { return (uint)dithering_y_enParameter.Value; } set { dithering_y_enParameter.Value = value; } }

                /// <summary>
                /// A separate key from dithering_y_en; setting one does not change the other.
                /// </summary>
                public Parameter dithering_c_enParameter { get { return m_parameter["dithering_c_en"]; } }
                public uint dithering_c_en { get { return (uint)dithering_c_enParameter.Value; } set { dithering_c_enParameter.Value = value; } }
            }
        }
    }
}
