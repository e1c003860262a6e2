/*
 * Exposes named groups of RalnoZa.Parameter children as typed C# properties, with one nested
 * wrapper class per group inside the partial anr10_rgn_dataTypeClass. Each wrapper binds one group
 * Parameter and reaches a child by indexing it with a fixed string key. A read casts the child's
 * Value to uint, or to int for the single signed field; a write stores the given number in Value
 * unchanged. Modified events from the bound Parameter are re-raised through the wrapper's own
 * Modified event, with the wrapper as sender. A wrapper must be bound, through its constructor or
 * its Parameter setter, before any typed property is used, because every accessor goes through
 * that Parameter.
 */
namespace anr_1_0_0_ss
{
    using System;
    using RalnoZa;


    public partial class anr10_rgn_dataTypeClass
    {

        public partial class luma_peak_managementClass
        {
            /// <include file='IncludeDocumentation.xml' path='luma_peak_management/correction_mode/*' />
            public uint correction_mode
            {
                // Looks up the child through correction_modeParameter on every call and casts its
                // Value to uint. Nothing is cached here, so a change made directly on the child
                // shows up on the next read.
                get {return (uint)this.correction_modeParameter.Value; }
                // Hands the uint straight to the child's Value. This layer checks no range and
                // does not compare the value with any other child.
                set { this.correction_modeParameter.Value = value; }
            }

            /// <summary>
            /// Returns the child Parameter object itself, not only its value, so callers can work
            /// with it directly. The key string must match the child's name exactly, and the
            /// compiler does not check that string.
            /// </summary>
            public RalnoZa.Parameter correction_area_smart_min_inner_distanceParameter { get { return Parameter["correction_area_smart_min_inner_distance"]; } }
        
            /// <include file='IncludeDocumentation.xml' path='luma_peak_management/correction_area_smart_min_inner_distance/*' />
            public uint correction_area_smart_min_inner_distance
            {
                // Each get and each set does its own indexer lookup through
                // correction_area_smart_min_inner_distanceParameter. A read followed by a write
                // therefore looks the child up twice.
                get {return (uint)this.correction_area_smart_min_inner_distanceParameter.Value; }
                set { this.correction_area_smart_min_inner_distanceParameter.Value = value; }
            }

            /// <summary>
            /// Uses the same string-keyed lookup as the other children of this group. If the
            /// property or the key is renamed, the other has to be renamed to match.
            /// </summary>
            public RalnoZa.Parameter correction_isotropic_activity_thresholdParameter { get { return Parameter["correction_isotropic_activity_threshold"]; } }
        
            /// <include file='IncludeDocumentation.xml' path='luma_peak_management/correction_isotropic_activity_threshold/*' />
            public uint correction_isotropic_activity_threshold
            {
                // Narrows the child's current Value to uint by a cast. The result depends only on
                // what the child holds at the moment of the call.
                get {return (uint)this.correction_isotropic_activity_thresholdParameter.Value; }
                set { this.correction_isotropic_activity_thresholdParameter.Value = value; }
            }

        }

        /// <summary>
        /// Wraps the chroma_peak_management group. It binds one group Parameter and exposes ten of
        /// its children, each as a pair: a ...Parameter property that returns the child object, and
        /// a uint property that reads and writes the child's Value.
        /// </summary>
        public class chroma_peak_managementClass
        {
            /// <summary>
            /// The bound group Parameter that every child lookup below indexes into. It is null
            /// until Initialize runs, and it is protected so derived classes can reach it.
            /// </summary>
            protected RalnoZa.Parameter m_parameter;
        
            /// <summary>
            /// The argument defaults to null. A wrapper built that way is unbound, and the
            /// Parameter setter must be assigned before any typed property is read or written.
            /// </summary>
            public chroma_peak_managementClass(RalnoZa.Parameter parameter = null)
            {
                // Clearing the field first means that Initialize finds no previous Parameter and
                // skips its unsubscribe step on this first bind.
                this.m_parameter = null;
                // Initialize is called only for a non-null argument, because it subscribes to the
                // argument's Modified event and would otherwise dereference null.
                if (parameter != null)
                {
                    this.Initialize(parameter);
                }
            }
        
            /// <include file='IncludeDocumentation.xml' path='ChromatixNode/Parameter/*' />
            public RalnoZa.Parameter Parameter
            {
                // Returns the currently bound group Parameter, or null if the constructor got none
                // and the setter has not been used yet.
                get { return this.m_parameter; }
                // Rebinds through Initialize instead of writing the field directly, so the
                // Modified subscription moves along with the Parameter. Initialize subscribes to
                // the value it receives, so the value passed here must be non-null.
                set { this.Initialize(value); }
            }
            
            /// <include file='IncludeDocumentation.xml' path='ChromatixNode/Event/*' />
            public event System.EventHandler Modified;
            
            /// <include file='IncludeDocumentation.xml' path='ChromatixNode/Initialize/*' />
            private void Initialize(RalnoZa.Parameter parameter)
            {
                // Detaches from the previous Parameter before switching. Without this step, the
                // old Parameter would keep raising this wrapper's Modified event after a rebind.
                if (this.m_parameter != null)
                {
                    // A newly created delegate can remove the earlier subscription because C#
                    // delegate equality compares the target and the method, not the delegate
                    // instance.
                    this.m_parameter.Modified -= new System.EventHandler(this.HeaderObject_Modified);
                }
                // The field is replaced before subscribing, so HeaderObject_Modified and the
                // property accessors see the new Parameter from this point on.
                this.m_parameter = parameter;
                // Example: binding A and then B leaves one handler on B and none on A. Assigning A
                // again while A is bound removes the handler and adds it back, so A still has
                // exactly one handler, not two.
                this.m_parameter.Modified += new System.EventHandler(this.HeaderObject_Modified);
            }
            
            /// <include file='IncludeDocumentation.xml' path='ChromatixNode/HeaderObject_Modified/*' />
            private void HeaderObject_Modified(object sender, System.EventArgs e)
            {
                // Skips forwarding when no listener has subscribed to this wrapper's Modified
                // event, because invoking a null event delegate would throw.
                if ((this.Modified != null))
                {
                    // Re-raises the event with this wrapper as sender and a new, empty EventArgs.
                    // Listeners see the wrapper rather than the Parameter, and whatever the
                    // incoming EventArgs carried is not passed on. If two listeners are attached,
                    // a single Modified from the Parameter produces one call to each of them.
                    this.Modified(this, new System.EventArgs());
                }
            }

            /// <summary>
            /// Fetches the child under the key detect_hard_decision_environment_activity from the
            /// bound group Parameter, looking it up again on every access.
            /// </summary>
            public RalnoZa.Parameter detect_hard_decision_environment_activityParameter { get { return Parameter["detect_hard_decision_environment_activity"]; } }
        
            /// <include file='IncludeDocumentation.xml' path='chroma_peak_management/detect_hard_decision_environment_activity/*' />
            public uint detect_hard_decision_environment_activity
            {
                // Goes through Parameter, so using this property while no group Parameter is bound
                // throws NullReferenceException.
                get {return (uint)this.detect_hard_decision_environment_activityParameter.Value; }
                set { this.detect_hard_decision_environment_activityParameter.Value = value; }
            }

            /// <summary>
            /// The key passed to the indexer is what selects the child; the property name only
            /// mirrors it.
            /// </summary>
            public RalnoZa.Parameter detect_hard_decision_distance_from_averageParameter { get { return Parameter["detect_hard_decision_distance_from_average"]; } }
        
            /// <include file='IncludeDocumentation.xml' path='chroma_peak_management/detect_hard_decision_distance_from_average/*' />
            public uint detect_hard_decision_distance_from_average
            {
                // Casts the child's Value to uint on read and assigns the given uint on write,
                // with no other conversion in between.
                get {return (uint)this.detect_hard_decision_distance_from_averageParameter.Value; }
                set { this.detect_hard_decision_distance_from_averageParameter.Value = value; }
            }

            /// <summary>
            /// lower_limit, offset and slope of detect_soft_decision_distance_from_average are
            /// three separate keys. Each one is fetched and written on its own, so setting one of
            /// them here never changes the other two.
            /// </summary>
            public RalnoZa.Parameter detect_soft_decision_distance_from_average_lower_limitParameter { get { return Parameter["detect_soft_decision_distance_from_average_lower_limit"]; } }
        
            /// <include file='IncludeDocumentation.xml' path='chroma_peak_management/detect_soft_decision_distance_from_average_lower_limit/*' />
            public uint detect_soft_decision_distance_from_average_lower_limit
            {
                // Nothing at this layer keeps this lower limit consistent with the offset and
                // slope children; each value is stored exactly as given.
                get {return (uint)this.detect_soft_decision_distance_from_average_lower_limitParameter.Value; }
                set { this.detect_soft_decision_distance_from_average_lower_limitParameter.Value = value; }
            }

            /// <summary>
            /// Looks up the offset child of the soft-decision set by its own key.
            /// </summary>
            public RalnoZa.Parameter detect_soft_decision_distance_from_average_offsetParameter { get { return Parameter["detect_soft_decision_distance_from_average_offset"]; } }
        
            /// <include file='IncludeDocumentation.xml' path='chroma_peak_management/detect_soft_decision_distance_from_average_offset/*' />
            public uint detect_soft_decision_distance_from_average_offset
            {
                // Reads and writes the offset independently of the lower limit and the slope.
                get {return (uint)this.detect_soft_decision_distance_from_average_offsetParameter.Value; }
                set { this.detect_soft_decision_distance_from_average_offsetParameter.Value = value; }
            }

            /// <summary>
            /// Looks up the slope child, the third key of the soft-decision set.
            /// </summary>
            public RalnoZa.Parameter detect_soft_decision_distance_from_average_slopeParameter { get { return Parameter["detect_soft_decision_distance_from_average_slope"]; } }
        
            /// <include file='IncludeDocumentation.xml' path='chroma_peak_management/detect_soft_decision_distance_from_average_slope/*' />
            public uint detect_soft_decision_distance_from_average_slope
            {
                // The slope is stored as a uint like its two siblings, so a value below zero
                // cannot be expressed through this property.
                get {return (uint)this.detect_soft_decision_distance_from_average_slopeParameter.Value; }
                set { this.detect_soft_decision_distance_from_average_slopeParameter.Value = value; }
            }

            /// <summary>
            /// Looks up the extreme-decision child by the key
            /// detect_extreme_decision_distance_from_maxmin.
            /// </summary>
            public RalnoZa.Parameter detect_extreme_decision_distance_from_maxminParameter { get { return Parameter["detect_extreme_decision_distance_from_maxmin"]; } }
        
            /// <include file='IncludeDocumentation.xml' path='chroma_peak_management/detect_extreme_decision_distance_from_maxmin/*' />
            public uint detect_extreme_decision_distance_from_maxmin
            {
                // Each read and each write performs its own lookup; nothing from an earlier call
                // is reused.
                get {return (uint)this.detect_extreme_decision_distance_from_maxminParameter.Value; }
                set { this.detect_extreme_decision_distance_from_maxminParameter.Value = value; }
            }

            /// <summary>
            /// Looks up the child under detect_dcsize_decision_sensitivity; the key is used exactly
            /// as written here.
            /// </summary>
            public RalnoZa.Parameter detect_dcsize_decision_sensitivityParameter { get { return Parameter["detect_dcsize_decision_sensitivity"]; } }
        
            /// <include file='IncludeDocumentation.xml' path='chroma_peak_management/detect_dcsize_decision_sensitivity/*' />
            public uint detect_dcsize_decision_sensitivity
            {
                // Reads are cast to uint and writes are passed through unchanged, with no range
                // check in this wrapper.
                get {return (uint)this.detect_dcsize_decision_sensitivityParameter.Value; }
                set { this.detect_dcsize_decision_sensitivityParameter.Value = value; }
            }

            /// <summary>
            /// correction_mode, correction_area_smart_min_inner_distance and
            /// correction_isotropic_activity_threshold use the same key strings as in
            /// luma_peak_managementClass. They are resolved against this wrapper's own bound
            /// Parameter, so the two groups hold separate values.
            /// </summary>
            public RalnoZa.Parameter correction_modeParameter { get { return Parameter["correction_mode"]; } }
        
            /// <include file='IncludeDocumentation.xml' path='chroma_peak_management/correction_mode/*' />
            public uint correction_mode
            {
                // Setting correction_mode here changes only the child of the chroma group
                // Parameter. The luma group's correction_mode is left untouched.
                get {return (uint)this.correction_modeParameter.Value; }
                set { this.correction_modeParameter.Value = value; }
            }

            /// <summary>
            /// Looks up the key again on each call, so the result follows whatever child the bound
            /// Parameter returns for that name at that moment.
            /// </summary>
            public RalnoZa.Parameter correction_area_smart_min_inner_distanceParameter { get { return Parameter["correction_area_smart_min_inner_distance"]; } }
        
            /// <include file='IncludeDocumentation.xml' path='chroma_peak_management/correction_area_smart_min_inner_distance/*' />
            public uint correction_area_smart_min_inner_distance
            {
                get {return (uint)this.correction_area_smart_min_inner_distanceParameter.Value; }
                set { this.correction_area_smart_min_inner_distanceParameter.Value = value; }
            }

            /// <summary>
            /// This is the last of the ten children in this group. Adding another one means adding
            /// both a ...Parameter lookup and a typed property that goes through it.
            /// </summary>
            public RalnoZa.Parameter correction_isotropic_activity_thresholdParameter { get { return Parameter["correction_isotropic_activity_threshold"]; } }
        
            /// <include file='IncludeDocumentation.xml' path='chroma_peak_management/correction_isotropic_activity_threshold/*' />
            public uint correction_isotropic_activity_threshold
            {
                // Casts to uint on read, matching the nine other typed properties of this wrapper.
                get {return (uint)this.correction_isotropic_activity_thresholdParameter.Value; }
                set { this.correction_isotropic_activity_thresholdParameter.Value = value; }
            }

        }

        /// <summary>
        /// Wraps the inter_length_thr_modification group and exposes two uint children, one under a
        /// luma_ key and one under a chroma_ key. Binding and event forwarding work as in
        /// chroma_peak_managementClass.
        /// </summary>
        public class inter_length_thr_modificationClass
        {
            /// <summary>
            /// Holds the bound group Parameter. It stays null until a non-null Parameter reaches
            /// Initialize.
            /// </summary>
            protected RalnoZa.Parameter m_parameter;
        
            /// <summary>
            /// Binds right away when a Parameter is given. Otherwise the instance stays unbound
            /// until the Parameter setter is used.
            /// </summary>
            public inter_length_thr_modificationClass(RalnoZa.Parameter parameter = null)
            {
                // Starting from null lets the first call to Initialize skip detaching a handler,
                // since nothing has been subscribed yet.
                this.m_parameter = null;
                // A null argument leaves the instance unbound and without any subscription instead
                // of failing.
                if (parameter != null)
                {
                    this.Initialize(parameter);
                }
            }
        
            /// <include file='IncludeDocumentation.xml' path='ChromatixNode/Parameter/*' />
            public RalnoZa.Parameter Parameter
            {
                // Returns null while the wrapper is unbound.
                get { return this.m_parameter; }
                // Every assignment goes through Initialize, so the old subscription is dropped and
                // a new one is attached to the value assigned here.
                set { this.Initialize(value); }
            }
            
            /// <include file='IncludeDocumentation.xml' path='ChromatixNode/Event/*' />
            public event System.EventHandler Modified;
            
            /// <include file='IncludeDocumentation.xml' path='ChromatixNode/Initialize/*' />
            private void Initialize(RalnoZa.Parameter parameter)
            {
                // The removal runs only when something was bound before; on the first bind there
                // is nothing to detach.
                if (this.m_parameter != null)
                {
                    // Removes exactly the handler that was added for this instance, matched by
                    // target and method.
                    this.m_parameter.Modified -= new System.EventHandler(this.HeaderObject_Modified);
                }
                // The new Parameter becomes the source for both child lookups and event
                // forwarding.
                this.m_parameter = parameter;
                // After this subscription, changes raised by the bound Parameter reach
                // HeaderObject_Modified, which re-raises them to this wrapper's listeners.
                this.m_parameter.Modified += new System.EventHandler(this.HeaderObject_Modified);
            }
            
            /// <include file='IncludeDocumentation.xml' path='ChromatixNode/HeaderObject_Modified/*' />
            private void HeaderObject_Modified(object sender, System.EventArgs e)
            {
                // When Modified has no subscribers, the incoming event is dropped.
                if ((this.Modified != null))
                {
                    // The sender is this wrapper, so a listener attached to several wrappers can
                    // tell which group changed.
                    this.Modified(this, new System.EventArgs());
                }
            }

            /// <summary>
            /// Looks up the luma-side scale child of this group by its exact key.
            /// </summary>
            public RalnoZa.Parameter luma_input_indication_thr_modification_scaleParameter { get { return Parameter["luma_input_indication_thr_modification_scale"]; } }
        
            /// <include file='IncludeDocumentation.xml' path='inter_length_thr_modification/luma_input_indication_thr_modification_scale/*' />
            public uint luma_input_indication_thr_modification_scale
            {
                // Reads are cast to uint and writes are stored as given; no check is made against
                // the chroma-side scale.
                get {return (uint)this.luma_input_indication_thr_modification_scaleParameter.Value; }
                set { this.luma_input_indication_thr_modification_scaleParameter.Value = value; }
            }

            /// <summary>
            /// The chroma-side scale is a separate child with its own key, so it is read and
            /// written independently of the luma-side one.
            /// </summary>
            public RalnoZa.Parameter chroma_input_indication_thr_modification_scaleParameter { get { return Parameter["chroma_input_indication_thr_modification_scale"]; } }
        
            /// <include file='IncludeDocumentation.xml' path='inter_length_thr_modification/chroma_input_indication_thr_modification_scale/*' />
            public uint chroma_input_indication_thr_modification_scale
            {
                // Each access looks up the child again under
                // chroma_input_indication_thr_modification_scale.
                get {return (uint)this.chroma_input_indication_thr_modification_scaleParameter.Value; }
                set { this.chroma_input_indication_thr_modification_scaleParameter.Value = value; }
            }

        }

        /// <summary>
        /// Wraps the inter_length_output_indication group and exposes nine uint children: five
        /// under luma_ keys and four under chroma_ keys. Binding and event forwarding follow the
        /// same pattern as the other wrappers in this file.
        /// </summary>
        public class inter_length_output_indicationClass
        {
            /// <summary>
            /// The bound group Parameter; all nine lookups index into it.
            /// </summary>
            protected RalnoZa.Parameter m_parameter;
        
            /// <summary>
            /// Accepts an optional Parameter and binds only if it is non-null.
            /// </summary>
            public inter_length_output_indicationClass(RalnoZa.Parameter parameter = null)
            {
                // Explicitly null before the optional bind, so Initialize treats this as a first
                // bind.
                this.m_parameter = null;
                // Prevents Initialize from subscribing to a null Parameter.
                if (parameter != null)
                {
                    this.Initialize(parameter);
                }
            }
        
            /// <include file='IncludeDocumentation.xml' path='ChromatixNode/Parameter/*' />
            public RalnoZa.Parameter Parameter
            {
                // Gives callers the bound group Parameter itself, which the typed properties below
                // index by key.
                get { return this.m_parameter; }
                // Rebinding here also moves the Modified subscription from the old Parameter to
                // the new one.
                set { this.Initialize(value); }
            }
            
            /// <include file='IncludeDocumentation.xml' path='ChromatixNode/Event/*' />
            public event System.EventHandler Modified;
            
            /// <include file='IncludeDocumentation.xml' path='ChromatixNode/Initialize/*' />
            private void Initialize(RalnoZa.Parameter parameter)
            {
                // Unsubscribes from the previous Parameter, if any, so this wrapper forwards
                // events from one source only.
                if (this.m_parameter != null)
                {
                    // Removal with a new delegate works because it compares equal to the one that
                    // was added.
                    this.m_parameter.Modified -= new System.EventHandler(this.HeaderObject_Modified);
                }
                // From here on, every child lookup resolves against the new Parameter.
                this.m_parameter = parameter;
                // Exactly one handler is attached to the new Parameter, whether or not it was
                // already bound before.
                this.m_parameter.Modified += new System.EventHandler(this.HeaderObject_Modified);
            }
            
            /// <include file='IncludeDocumentation.xml' path='ChromatixNode/HeaderObject_Modified/*' />
            private void HeaderObject_Modified(object sender, System.EventArgs e)
            {
                // Forwards only when at least one listener is attached.
                if ((this.Modified != null))
                {
                    // The original sender and arguments are replaced by this wrapper and an empty
                    // EventArgs.
                    this.Modified(this, new System.EventArgs());
                }
            }

            /// <summary>
            /// Looks up the luma center child by the key luma_center_binarization_minflatval.
            /// </summary>
            public RalnoZa.Parameter luma_center_binarization_minflatvalParameter { get { return Parameter["luma_center_binarization_minflatval"]; } }
        
            /// <include file='IncludeDocumentation.xml' path='inter_length_output_indication/luma_center_binarization_minflatval/*' />
            public uint luma_center_binarization_minflatval
            {
                // Stored and returned as uint; there is no link to the matching chroma_center
                // child.
                get {return (uint)this.luma_center_binarization_minflatvalParameter.Value; }
                set { this.luma_center_binarization_minflatvalParameter.Value = value; }
            }

            /// <summary>
            /// The luma neighbours child is a separate key from the luma center one, so the two are
            /// read and written independently.
            /// </summary>
            public RalnoZa.Parameter luma_neighbours_binarization_minflatvalParameter { get { return Parameter["luma_neighbours_binarization_minflatval"]; } }
        
            /// <include file='IncludeDocumentation.xml' path='inter_length_output_indication/luma_neighbours_binarization_minflatval/*' />
            public uint luma_neighbours_binarization_minflatval
            {
                get {return (uint)this.luma_neighbours_binarization_minflatvalParameter.Value; }
                set { this.luma_neighbours_binarization_minflatvalParameter.Value = value; }
            }

            /// <summary>
            /// This group has a parallel_dist key on the luma side only; no
            /// chroma_neighbours_parallel_dist accessor exists in this wrapper.
            /// </summary>
            public RalnoZa.Parameter luma_neighbours_parallel_distParameter { get { return Parameter["luma_neighbours_parallel_dist"]; } }
        
            /// <include file='IncludeDocumentation.xml' path='inter_length_output_indication/luma_neighbours_parallel_dist/*' />
            public uint luma_neighbours_parallel_dist
            {
                get {return (uint)this.luma_neighbours_parallel_distParameter.Value; }
                set { this.luma_neighbours_parallel_distParameter.Value = value; }
            }

            /// <summary>
            /// luma_neighbours_perpendicular_dist is looked up under its own key, separate from the
            /// parallel distance.
            /// </summary>
            public RalnoZa.Parameter luma_neighbours_perpendicular_distParameter { get { return Parameter["luma_neighbours_perpendicular_dist"]; } }
        
            /// <include file='IncludeDocumentation.xml' path='inter_length_output_indication/luma_neighbours_perpendicular_dist/*' />
            public uint luma_neighbours_perpendicular_dist
            {
                get {return (uint)this.luma_neighbours_perpendicular_distParameter.Value; }
                set { this.luma_neighbours_perpendicular_distParameter.Value = value; }
            }

            /// <summary>
            /// Looks up the luma agreement sensitivity child on each access.
            /// </summary>
            public RalnoZa.Parameter luma_neighbours_agreement_sensitivityParameter { get { return Parameter["luma_neighbours_agreement_sensitivity"]; } }
        
            /// <include file='IncludeDocumentation.xml' path='inter_length_output_indication/luma_neighbours_agreement_sensitivity/*' />
            public uint luma_neighbours_agreement_sensitivity
            {
                get {return (uint)this.luma_neighbours_agreement_sensitivityParameter.Value; }
                set { this.luma_neighbours_agreement_sensitivityParameter.Value = value; }
            }

            /// <summary>
            /// First of the four chroma_ children, each looked up under its own key in the same
            /// group Parameter as the luma ones.
            /// </summary>
            public RalnoZa.Parameter chroma_center_binarization_minflatvalParameter { get { return Parameter["chroma_center_binarization_minflatval"]; } }
        
            /// <include file='IncludeDocumentation.xml' path='inter_length_output_indication/chroma_center_binarization_minflatval/*' />
            public uint chroma_center_binarization_minflatval
            {
                get {return (uint)this.chroma_center_binarization_minflatvalParameter.Value; }
                set { this.chroma_center_binarization_minflatvalParameter.Value = value; }
            }

            /// <summary>
            /// The chroma neighbours minflatval is independent of
            /// chroma_center_binarization_minflatval; setting one does not change the other.
            /// </summary>
            public RalnoZa.Parameter chroma_neighbours_binarization_minflatvalParameter { get { return Parameter["chroma_neighbours_binarization_minflatval"]; } }
        
            /// <include file='IncludeDocumentation.xml' path='inter_length_output_indication/chroma_neighbours_binarization_minflatval/*' />
            public uint chroma_neighbours_binarization_minflatval
            {
                get {return (uint)this.chroma_neighbours_binarization_minflatvalParameter.Value; }
                set { this.chroma_neighbours_binarization_minflatvalParameter.Value = value; }
            }

            /// <summary>
            /// Looks up the chroma perpendicular distance, which has no parallel-distance
            /// counterpart on the chroma side here.
            /// </summary>
            public RalnoZa.Parameter chroma_neighbours_perpendicular_distParameter { get { return Parameter["chroma_neighbours_perpendicular_dist"]; } }
        
            /// <include file='IncludeDocumentation.xml' path='inter_length_output_indication/chroma_neighbours_perpendicular_dist/*' />
            public uint chroma_neighbours_perpendicular_dist
            {
                get {return (uint)this.chroma_neighbours_perpendicular_distParameter.Value; }
                set { this.chroma_neighbours_perpendicular_distParameter.Value = value; }
            }

            /// <summary>
            /// Last child of this group, looked up by the key
            /// chroma_neighbours_agreement_sensitivity.
            /// </summary>
            public RalnoZa.Parameter chroma_neighbours_agreement_sensitivityParameter { get { return Parameter["chroma_neighbours_agreement_sensitivity"]; } }
        
            /// <include file='IncludeDocumentation.xml' path='inter_length_output_indication/chroma_neighbours_agreement_sensitivity/*' />
            public uint chroma_neighbours_agreement_sensitivity
            {
                // Cast to uint on read and assigned unchanged on write, like the other eight
                // children.
                get {return (uint)this.chroma_neighbours_agreement_sensitivityParameter.Value; }
                set { this.chroma_neighbours_agreement_sensitivityParameter.Value = value; }
            }

        }

        /// <summary>
        /// Wraps the grey_treatment group and exposes fifteen children. Fourteen are uint, and
        /// isotropic_filter_blend_factor_offset is an int, the only signed property in this file.
        /// Binding and event forwarding work as in the other wrappers.
        /// </summary>
        public class grey_treatmentClass
        {
            /// <summary>
            /// The bound group Parameter for all fifteen lookups.
            /// </summary>
            protected RalnoZa.Parameter m_parameter;
        
            /// <summary>
            /// Binds immediately only when a non-null Parameter is passed in.
            /// </summary>
            public grey_treatmentClass(RalnoZa.Parameter parameter = null)
            {
                // Explicit null start, so the first Initialize skips the unsubscribe step.
                this.m_parameter = null;
                // A null argument skips binding and subscribing altogether.
                if (parameter != null)
                {
                    this.Initialize(parameter);
                }
            }
        
            /// <include file='IncludeDocumentation.xml' path='ChromatixNode/Parameter/*' />
            public RalnoZa.Parameter Parameter
            {
                // Returns the bound group Parameter, or null while unbound.
                get { return this.m_parameter; }
                // Rebinds through Initialize so that the event handler moves to the new Parameter.
                set { this.Initialize(value); }
            }
            
            /// <include file='IncludeDocumentation.xml' path='ChromatixNode/Event/*' />
            public event System.EventHandler Modified;
            
            /// <include file='IncludeDocumentation.xml' path='ChromatixNode/Initialize/*' />
            private void Initialize(RalnoZa.Parameter parameter)
            {
                // Detaches only when a previous Parameter exists.
                if (this.m_parameter != null)
                {
                    // Drops the old subscription before the field is overwritten; after the
                    // overwrite the old reference would no longer be reachable here.
                    this.m_parameter.Modified -= new System.EventHandler(this.HeaderObject_Modified);
                }
                // The new Parameter now backs all fifteen accessors.
                this.m_parameter = parameter;
                // Subscribes exactly one forwarding handler to the new Parameter.
                this.m_parameter.Modified += new System.EventHandler(this.HeaderObject_Modified);
            }
            
            /// <include file='IncludeDocumentation.xml' path='ChromatixNode/HeaderObject_Modified/*' />
            private void HeaderObject_Modified(object sender, System.EventArgs e)
            {
                // Nothing is raised when no listener is attached.
                if ((this.Modified != null))
                {
                    // Listeners receive this wrapper as sender and an empty EventArgs.
                    this.Modified(this, new System.EventArgs());
                }
            }

            /// <summary>
            /// Looks up the child under enable_grey_treatment_dcblend2_chroma_modification. Like
            /// the others it is exposed as a uint, not a bool.
            /// </summary>
            public RalnoZa.Parameter enable_grey_treatment_dcblend2_chroma_modificationParameter { get { return Parameter["enable_grey_treatment_dcblend2_chroma_modification"]; } }
        
            /// <include file='IncludeDocumentation.xml' path='grey_treatment/enable_grey_treatment_dcblend2_chroma_modification/*' />
            public uint enable_grey_treatment_dcblend2_chroma_modification
            {
                get {return (uint)this.enable_grey_treatment_dcblend2_chroma_modificationParameter.Value; }
                set { this.enable_grey_treatment_dcblend2_chroma_modificationParameter.Value = value; }
            }

            /// <summary>
            /// The detect_grey_condition_chromaticity_* children (radius, thr_low, thr_high) are
            /// three separate keys, each with its own lookup.
            /// </summary>
            public RalnoZa.Parameter detect_grey_condition_chromaticity_radiusParameter { get { return Parameter["detect_grey_condition_chromaticity_radius"]; } }
        
            /// <include file='IncludeDocumentation.xml' path='grey_treatment/detect_grey_condition_chromaticity_radius/*' />
            public uint detect_grey_condition_chromaticity_radius
            {
                get {return (uint)this.detect_grey_condition_chromaticity_radiusParameter.Value; }
                set { this.detect_grey_condition_chromaticity_radiusParameter.Value = value; }
            }

            /// <summary>
            /// Nothing here requires thr_low to stay at or below thr_high; each threshold is
            /// written as given.
            /// </summary>
            public RalnoZa.Parameter detect_grey_condition_chromaticity_thr_lowParameter { get { return Parameter["detect_grey_condition_chromaticity_thr_low"]; } }
        
            /// <include file='IncludeDocumentation.xml' path='grey_treatment/detect_grey_condition_chromaticity_thr_low/*' />
            public uint detect_grey_condition_chromaticity_thr_low
            {
                get {return (uint)this.detect_grey_condition_chromaticity_thr_lowParameter.Value; }
                set { this.detect_grey_condition_chromaticity_thr_lowParameter.Value = value; }
            }

            /// <summary>
            /// Looks up the high chromaticity threshold independently of the low one.
            /// </summary>
            public RalnoZa.Parameter detect_grey_condition_chromaticity_thr_highParameter { get { return Parameter["detect_grey_condition_chromaticity_thr_high"]; } }
        
            /// <include file='IncludeDocumentation.xml' path='grey_treatment/detect_grey_condition_chromaticity_thr_high/*' />
            public uint detect_grey_condition_chromaticity_thr_high
            {
                get {return (uint)this.detect_grey_condition_chromaticity_thr_highParameter.Value; }
                set { this.detect_grey_condition_chromaticity_thr_highParameter.Value = value; }
            }

            /// <summary>
            /// The y_max_derivative set (radius, thr_low, thr_high) follows the same three-key
            /// layout as the chromaticity set above.
            /// </summary>
            public RalnoZa.Parameter detect_grey_condition_y_max_derivative_radiusParameter { get { return Parameter["detect_grey_condition_y_max_derivative_radius"]; } }
        
            /// <include file='IncludeDocumentation.xml' path='grey_treatment/detect_grey_condition_y_max_derivative_radius/*' />
            public uint detect_grey_condition_y_max_derivative_radius
            {
                get {return (uint)this.detect_grey_condition_y_max_derivative_radiusParameter.Value; }
                set { this.detect_grey_condition_y_max_derivative_radiusParameter.Value = value; }
            }

            /// <summary>
            /// Looks up the low y_max_derivative threshold; it is not checked against the high one.
            /// </summary>
            public RalnoZa.Parameter detect_grey_condition_y_max_derivative_thr_lowParameter { get { return Parameter["detect_grey_condition_y_max_derivative_thr_low"]; } }
        
            /// <include file='IncludeDocumentation.xml' path='grey_treatment/detect_grey_condition_y_max_derivative_thr_low/*' />
            public uint detect_grey_condition_y_max_derivative_thr_low
            {
                get {return (uint)this.detect_grey_condition_y_max_derivative_thr_lowParameter.Value; }
                set { this.detect_grey_condition_y_max_derivative_thr_lowParameter.Value = value; }
            }

            /// <summary>
            /// Looks up the high y_max_derivative threshold under its own key.
            /// </summary>
            public RalnoZa.Parameter detect_grey_condition_y_max_derivative_thr_highParameter { get { return Parameter["detect_grey_condition_y_max_derivative_thr_high"]; } }
        
            /// <include file='IncludeDocumentation.xml' path='grey_treatment/detect_grey_condition_y_max_derivative_thr_high/*' />
            public uint detect_grey_condition_y_max_derivative_thr_high
            {
                get {return (uint)this.detect_grey_condition_y_max_derivative_thr_highParameter.Value; }
                set { this.detect_grey_condition_y_max_derivative_thr_highParameter.Value = value; }
            }

            /// <summary>
            /// Looks up the greydcsize neighbours threshold, a different key from the center-detail
            /// one below.
            /// </summary>
            public RalnoZa.Parameter detect_greydcsize_neighbors_chromaticity_thrParameter { get { return Parameter["detect_greydcsize_neighbors_chromaticity_thr"]; } }
        
            /// <include file='IncludeDocumentation.xml' path='grey_treatment/detect_greydcsize_neighbors_chromaticity_thr/*' />
            public uint detect_greydcsize_neighbors_chromaticity_thr
            {
                get {return (uint)this.detect_greydcsize_neighbors_chromaticity_thrParameter.Value; }
                set { this.detect_greydcsize_neighbors_chromaticity_thrParameter.Value = value; }
            }

            /// <summary>
            /// Looks up the center-detail threshold by its own key.
            /// </summary>
            public RalnoZa.Parameter detect_greydcsize_center_detail_chromaticity_thrParameter { get { return Parameter["detect_greydcsize_center_detail_chromaticity_thr"]; } }
        
            /// <include file='IncludeDocumentation.xml' path='grey_treatment/detect_greydcsize_center_detail_chromaticity_thr/*' />
            public uint detect_greydcsize_center_detail_chromaticity_thr
            {
                get {return (uint)this.detect_greydcsize_center_detail_chromaticity_thrParameter.Value; }
                set { this.detect_greydcsize_center_detail_chromaticity_thrParameter.Value = value; }
            }

            /// <summary>
            /// thr_modification_target_y, _u and _v are three independent keys, so each target is
            /// read and written separately.
            /// </summary>
            public RalnoZa.Parameter thr_modification_target_yParameter { get { return Parameter["thr_modification_target_y"]; } }
        
            /// <include file='IncludeDocumentation.xml' path='grey_treatment/thr_modification_target_y/*' />
            public uint thr_modification_target_y
            {
                get {return (uint)this.thr_modification_target_yParameter.Value; }
                set { this.thr_modification_target_yParameter.Value = value; }
            }

            /// <summary>
            /// Looks up the u target under its own key.
            /// </summary>
            public RalnoZa.Parameter thr_modification_target_uParameter { get { return Parameter["thr_modification_target_u"]; } }
        
            /// <include file='IncludeDocumentation.xml' path='grey_treatment/thr_modification_target_u/*' />
            public uint thr_modification_target_u
            {
                get {return (uint)this.thr_modification_target_uParameter.Value; }
                set { this.thr_modification_target_uParameter.Value = value; }
            }

            /// <summary>
            /// Looks up the v target, the last of the three targets.
            /// </summary>
            public RalnoZa.Parameter thr_modification_target_vParameter { get { return Parameter["thr_modification_target_v"]; } }
        
            /// <include file='IncludeDocumentation.xml' path='grey_treatment/thr_modification_target_v/*' />
            public uint thr_modification_target_v
            {
                get {return (uint)this.thr_modification_target_vParameter.Value; }
                set { this.thr_modification_target_vParameter.Value = value; }
            }

            /// <summary>
            /// Looks up the blend factor scale, which is stored unsigned unlike its offset sibling.
            /// </summary>
            public RalnoZa.Parameter isotropic_filter_blend_factor_scaleParameter { get { return Parameter["isotropic_filter_blend_factor_scale"]; } }
        
            /// <include file='IncludeDocumentation.xml' path='grey_treatment/isotropic_filter_blend_factor_scale/*' />
            public uint isotropic_filter_blend_factor_scale
            {
                get {return (uint)this.isotropic_filter_blend_factor_scaleParameter.Value; }
                set { this.isotropic_filter_blend_factor_scaleParameter.Value = value; }
            }

            /// <summary>
            /// Looks up the blend factor offset child by its exact key.
            /// </summary>
            public RalnoZa.Parameter isotropic_filter_blend_factor_offsetParameter { get { return Parameter["isotropic_filter_blend_factor_offset"]; } }
        
            /// <include file='IncludeDocumentation.xml' path='grey_treatment/isotropic_filter_blend_factor_offset/*' />
            public int isotropic_filter_blend_factor_offset
            {
                // Cast to int rather than uint, so this is the one accessor in this file whose
                // property type can represent a negative number.
                get {return (int)this.isotropic_filter_blend_factor_offsetParameter.Value; }
                set { this.isotropic_filter_blend_factor_offsetParameter.Value = value; }
            }

            /// <summary>
            /// Looks up isotropic_filter_size, the last child of this group.
            /// </summary>
            public RalnoZa.Parameter isotropic_filter_sizeParameter { get { return Parameter["isotropic_filter_size"]; } }
        
            /// <include file='IncludeDocumentation.xml' path='grey_treatment/isotropic_filter_size/*' />
            public uint isotropic_filter_size
            {
                // Reads and writes the size as uint, with no range check at this layer.
                get {return (uint)this.isotropic_filter_sizeParameter.Value; }
                set { this.isotropic_filter_sizeParameter.Value = value; }
            }

        }

        /// <summary>
        /// Wraps the chroma_filter_extension group and exposes eighteen uint children, most of them
        /// median_detect_* thresholds and sensitivities, plus bilateral sizes and 9x9 and 11x11
        /// extension thresholds. Binding and event forwarding follow the same pattern as the other
        /// wrappers.
        /// </summary>
        public class chroma_filter_extensionClass
        {
            /// <summary>
            /// The bound group Parameter; all eighteen lookups index into it.
            /// </summary>
            protected RalnoZa.Parameter m_parameter;
        
            /// <summary>
            /// Binds at construction when a non-null Parameter is supplied.
            /// </summary>
            public chroma_filter_extensionClass(RalnoZa.Parameter parameter = null)
            {
                // Starts null so that the first Initialize has nothing to detach.
                this.m_parameter = null;
                // Skips binding for a null argument, leaving the wrapper unbound.
                if (parameter != null)
                {
                    this.Initialize(parameter);
                }
            }
        
            /// <include file='IncludeDocumentation.xml' path='ChromatixNode/Parameter/*' />
            public RalnoZa.Parameter Parameter
            {
                // Returns the bound group Parameter, or null before any bind.
                get { return this.m_parameter; }
                // Assignment rebinds and moves the Modified subscription along with it.
                set { this.Initialize(value); }
            }
            
            /// <include file='IncludeDocumentation.xml' path='ChromatixNode/Event/*' />
            public event System.EventHandler Modified;
            
            /// <include file='IncludeDocumentation.xml' path='ChromatixNode/Initialize/*' />
            private void Initialize(RalnoZa.Parameter parameter)
            {
                // Detaches from the earlier Parameter so that only the current one forwards
                // events.
                if (this.m_parameter != null)
                {
                    // The newly created delegate matches the earlier one by target and method, so
                    // removal succeeds.
                    this.m_parameter.Modified -= new System.EventHandler(this.HeaderObject_Modified);
                }
                // All later child lookups resolve against this Parameter.
                this.m_parameter = parameter;
                // Attaches the single forwarding handler.
                this.m_parameter.Modified += new System.EventHandler(this.HeaderObject_Modified);
            }
            
            /// <include file='IncludeDocumentation.xml' path='ChromatixNode/HeaderObject_Modified/*' />
            private void HeaderObject_Modified(object sender, System.EventArgs e)
            {
                // Forwards only if at least one subscriber is attached.
                if ((this.Modified != null))
                {
                    // Re-raised with this wrapper as sender, so listeners see which group changed.
                    this.Modified(this, new System.EventArgs());
                }
            }

            /// <summary>
            /// Looks up the first median_detect_override threshold by its exact key.
            /// </summary>
            public RalnoZa.Parameter median_detect_override_detail_condition_chromaticity_thrParameter { get { return Parameter["median_detect_override_detail_condition_chromaticity_thr"]; } }
        
            /// <include file='IncludeDocumentation.xml' path='chroma_filter_extension/median_detect_override_detail_condition_chromaticity_thr/*' />
            public uint median_detect_override_detail_condition_chromaticity_thr
            {
                get {return (uint)this.median_detect_override_detail_condition_chromaticity_thrParameter.Value; }
                set { this.median_detect_override_detail_condition_chromaticity_thrParameter.Value = value; }
            }

            /// <summary>
            /// The y_max_derivative override threshold is a separate key from the chromaticity one
            /// above.
            /// </summary>
            public RalnoZa.Parameter median_detect_override_detail_condition_y_max_derivative_thrParameter { get { return Parameter["median_detect_override_detail_condition_y_max_derivative_thr"]; } }
        
            /// <include file='IncludeDocumentation.xml' path='chroma_filter_extension/median_detect_override_detail_condition_y_max_derivative_thr/*' />
            public uint median_detect_override_detail_condition_y_max_derivative_thr
            {
                get {return (uint)this.median_detect_override_detail_condition_y_max_derivative_thrParameter.Value; }
                set { this.median_detect_override_detail_condition_y_max_derivative_thrParameter.Value = value; }
            }

            /// <summary>
            /// The corner detail sensitivities have separate _y and _uv keys, each written
            /// independently.
            /// </summary>
            public RalnoZa.Parameter median_detect_corner_detail_sensitivity_yParameter { get { return Parameter["median_detect_corner_detail_sensitivity_y"]; } }
        
            /// <include file='IncludeDocumentation.xml' path='chroma_filter_extension/median_detect_corner_detail_sensitivity_y/*' />
            public uint median_detect_corner_detail_sensitivity_y
            {
                get {return (uint)this.median_detect_corner_detail_sensitivity_yParameter.Value; }
                set { this.median_detect_corner_detail_sensitivity_yParameter.Value = value; }
            }

            /// <summary>
            /// Looks up the _uv corner sensitivity under its own key.
            /// </summary>
            public RalnoZa.Parameter median_detect_corner_detail_sensitivity_uvParameter { get { return Parameter["median_detect_corner_detail_sensitivity_uv"]; } }
        
            /// <include file='IncludeDocumentation.xml' path='chroma_filter_extension/median_detect_corner_detail_sensitivity_uv/*' />
            public uint median_detect_corner_detail_sensitivity_uv
            {
                get {return (uint)this.median_detect_corner_detail_sensitivity_uvParameter.Value; }
                set { this.median_detect_corner_detail_sensitivity_uvParameter.Value = value; }
            }

            /// <summary>
            /// The two triple_chromaticities thresholds (up_down and external) are independent
            /// keys.
            /// </summary>
            public RalnoZa.Parameter median_detect_triple_chromaticities_detail_thr_up_downParameter { get { return Parameter["median_detect_triple_chromaticities_detail_thr_up_down"]; } }
        
            /// <include file='IncludeDocumentation.xml' path='chroma_filter_extension/median_detect_triple_chromaticities_detail_thr_up_down/*' />
            public uint median_detect_triple_chromaticities_detail_thr_up_down
            {
                get {return (uint)this.median_detect_triple_chromaticities_detail_thr_up_downParameter.Value; }
                set { this.median_detect_triple_chromaticities_detail_thr_up_downParameter.Value = value; }
            }

            /// <summary>
            /// Looks up the external threshold separately from the up_down one.
            /// </summary>
            public RalnoZa.Parameter median_detect_triple_chromaticities_detail_thr_externalParameter { get { return Parameter["median_detect_triple_chromaticities_detail_thr_external"]; } }
        
            /// <include file='IncludeDocumentation.xml' path='chroma_filter_extension/median_detect_triple_chromaticities_detail_thr_external/*' />
            public uint median_detect_triple_chromaticities_detail_thr_external
            {
                get {return (uint)this.median_detect_triple_chromaticities_detail_thr_externalParameter.Value; }
                set { this.median_detect_triple_chromaticities_detail_thr_externalParameter.Value = value; }
            }

            /// <summary>
            /// Looks up the isotropic self-decision child under its own key.
            /// </summary>
            public RalnoZa.Parameter median_detect_isotropic_self_decision_enforce_detailParameter { get { return Parameter["median_detect_isotropic_self_decision_enforce_detail"]; } }
        
            /// <include file='IncludeDocumentation.xml' path='chroma_filter_extension/median_detect_isotropic_self_decision_enforce_detail/*' />
            public uint median_detect_isotropic_self_decision_enforce_detail
            {
                get {return (uint)this.median_detect_isotropic_self_decision_enforce_detailParameter.Value; }
                set { this.median_detect_isotropic_self_decision_enforce_detailParameter.Value = value; }
            }

            /// <summary>
            /// The isotropic neighbours sensitivity and its far_scale are two separate children;
            /// neither one is derived from the other here.
            /// </summary>
            public RalnoZa.Parameter median_detect_isotropic_neighbors_detail_sensitivityParameter { get { return Parameter["median_detect_isotropic_neighbors_detail_sensitivity"]; } }
        
            /// <include file='IncludeDocumentation.xml' path='chroma_filter_extension/median_detect_isotropic_neighbors_detail_sensitivity/*' />
            public uint median_detect_isotropic_neighbors_detail_sensitivity
            {
                get {return (uint)this.median_detect_isotropic_neighbors_detail_sensitivityParameter.Value; }
                set { this.median_detect_isotropic_neighbors_detail_sensitivityParameter.Value = value; }
            }

            /// <summary>
            /// Looks up the far_scale child of the isotropic neighbours sensitivity.
            /// </summary>
            public RalnoZa.Parameter median_detect_isotropic_neighbors_detail_sensitivity_far_scaleParameter { get { return Parameter["median_detect_isotropic_neighbors_detail_sensitivity_far_scale"]; } }
        
            /// <include file='IncludeDocumentation.xml' path='chroma_filter_extension/median_detect_isotropic_neighbors_detail_sensitivity_far_scale/*' />
            public uint median_detect_isotropic_neighbors_detail_sensitivity_far_scale
            {
                get {return (uint)this.median_detect_isotropic_neighbors_detail_sensitivity_far_scaleParameter.Value; }
                set { this.median_detect_isotropic_neighbors_detail_sensitivity_far_scaleParameter.Value = value; }
            }

            /// <summary>
            /// The directional children mirror the isotropic ones (self_decision, sensitivity,
            /// far_scale), each under its own key.
            /// </summary>
            public RalnoZa.Parameter median_detect_directional_self_decision_enforce_detailParameter { get { return Parameter["median_detect_directional_self_decision_enforce_detail"]; } }
        
            /// <include file='IncludeDocumentation.xml' path='chroma_filter_extension/median_detect_directional_self_decision_enforce_detail/*' />
            public uint median_detect_directional_self_decision_enforce_detail
            {
                get {return (uint)this.median_detect_directional_self_decision_enforce_detailParameter.Value; }
                set { this.median_detect_directional_self_decision_enforce_detailParameter.Value = value; }
            }

            /// <summary>
            /// Looks up the directional neighbours sensitivity.
            /// </summary>
            public RalnoZa.Parameter median_detect_directional_neighbors_detail_sensitivityParameter { get { return Parameter["median_detect_directional_neighbors_detail_sensitivity"]; } }
        
            /// <include file='IncludeDocumentation.xml' path='chroma_filter_extension/median_detect_directional_neighbors_detail_sensitivity/*' />
            public uint median_detect_directional_neighbors_detail_sensitivity
            {
                get {return (uint)this.median_detect_directional_neighbors_detail_sensitivityParameter.Value; }
                set { this.median_detect_directional_neighbors_detail_sensitivityParameter.Value = value; }
            }

            /// <summary>
            /// Looks up the directional far_scale child independently of the directional
            /// sensitivity.
            /// </summary>
            public RalnoZa.Parameter median_detect_directional_neighbors_detail_sensitivity_far_scaleParameter { get { return Parameter["median_detect_directional_neighbors_detail_sensitivity_far_scale"]; } }
        
            /// <include file='IncludeDocumentation.xml' path='chroma_filter_extension/median_detect_directional_neighbors_detail_sensitivity_far_scale/*' />
            public uint median_detect_directional_neighbors_detail_sensitivity_far_scale
            {
                get {return (uint)this.median_detect_directional_neighbors_detail_sensitivity_far_scaleParameter.Value; }
                set { this.median_detect_directional_neighbors_detail_sensitivity_far_scaleParameter.Value = value; }
            }

            /// <summary>
            /// Looks up bilateral_decision_minimalsize; nothing here compares it with
            /// bilateral_filtersize.
            /// </summary>
            public RalnoZa.Parameter bilateral_decision_minimalsizeParameter { get { return Parameter["bilateral_decision_minimalsize"]; } }
        
            /// <include file='IncludeDocumentation.xml' path='chroma_filter_extension/bilateral_decision_minimalsize/*' />
            public uint bilateral_decision_minimalsize
            {
                get {return (uint)this.bilateral_decision_minimalsizeParameter.Value; }
                set { this.bilateral_decision_minimalsizeParameter.Value = value; }
            }

            /// <summary>
            /// Looks up the bilateral filter size under its own key.
            /// </summary>
            public RalnoZa.Parameter bilateral_filtersizeParameter { get { return Parameter["bilateral_filtersize"]; } }
        
            /// <include file='IncludeDocumentation.xml' path='chroma_filter_extension/bilateral_filtersize/*' />
            public uint bilateral_filtersize
            {
                get {return (uint)this.bilateral_filtersizeParameter.Value; }
                set { this.bilateral_filtersizeParameter.Value = value; }
            }

            /// <summary>
            /// The 9x9 and 11x11 flat-indication thresholds are separate keys, so changing one
            /// leaves the other as it was.
            /// </summary>
            public RalnoZa.Parameter chroma_flat_indication_extension_threshold_9x9Parameter { get { return Parameter["chroma_flat_indication_extension_threshold_9x9"]; } }
        
            /// <include file='IncludeDocumentation.xml' path='chroma_filter_extension/chroma_flat_indication_extension_threshold_9x9/*' />
            public uint chroma_flat_indication_extension_threshold_9x9
            {
                get {return (uint)this.chroma_flat_indication_extension_threshold_9x9Parameter.Value; }
                set { this.chroma_flat_indication_extension_threshold_9x9Parameter.Value = value; }
            }

            /// <summary>
            /// Looks up the 11x11 flat-indication threshold.
            /// </summary>
            public RalnoZa.Parameter chroma_flat_indication_extension_threshold_11x11Parameter { get { return Parameter["chroma_flat_indication_extension_threshold_11x11"]; } }
        
            /// <include file='IncludeDocumentation.xml' path='chroma_filter_extension/chroma_flat_indication_extension_threshold_11x11/*' />
            public uint chroma_flat_indication_extension_threshold_11x11
            {
                get {return (uint)this.chroma_flat_indication_extension_threshold_11x11Parameter.Value; }
                set { this.chroma_flat_indication_extension_threshold_11x11Parameter.Value = value; }
            }

            /// <summary>
            /// The grey-indication thresholds follow the same 9x9 and 11x11 split as the
            /// flat-indication ones.
            /// </summary>
            public RalnoZa.Parameter chroma_grey_indication_extension_threshold_9x9Parameter { get { return Parameter["chroma_grey_indication_extension_threshold_9x9"]; } }
        
            /// <include file='IncludeDocumentation.xml' path='chroma_filter_extension/chroma_grey_indication_extension_threshold_9x9/*' />
            public uint chroma_grey_indication_extension_threshold_9x9
            {
                get {return (uint)this.chroma_grey_indication_extension_threshold_9x9Parameter.Value; }
                set { this.chroma_grey_indication_extension_threshold_9x9Parameter.Value = value; }
            }

            /// <summary>
            /// Last child of this group, looked up under
            /// chroma_grey_indication_extension_threshold_11x11.
            /// </summary>
            public RalnoZa.Parameter chroma_grey_indication_extension_threshold_11x11Parameter { get { return Parameter["chroma_grey_indication_extension_threshold_11x11"]; } }
        
            /// <include file='IncludeDocumentation.xml' path='chroma_filter_extension/chroma_grey_indication_extension_threshold_11x11/*' />
            public uint chroma_grey_indication_extension_threshold_11x11
            {
                // Read with a uint cast and written unchanged, like the other seventeen children.
                get {return (uint)this.chroma_grey_indication_extension_threshold_11x11Parameter.Value; }
                set { this.chroma_grey_indication_extension_threshold_11x11Parameter.Value = value; }
            }

        }

        public partial class luma_smoothing_treatmentClass
        {
            /// <summary>
            /// The bound group Parameter; both smoothing children are looked up in it.
            /// </summary>
            protected RalnoZa.Parameter m_parameter;
        
            /// <summary>
            /// Binds only when a non-null Parameter is given; otherwise the setter must be used
            /// before the typed properties.
            /// </summary>
            public luma_smoothing_treatmentClass(RalnoZa.Parameter parameter = null)
            {
                // Null start so that a first Initialize skips the unsubscribe branch.
                this.m_parameter = null;
                // Keeps a null argument away from Initialize, which subscribes to its argument.
                if (parameter != null)
                {
                    this.Initialize(parameter);
                }
            }
        
            /// <include file='IncludeDocumentation.xml' path='ChromatixNode/Parameter/*' />
            public RalnoZa.Parameter Parameter
            {
                // Returns the bound group Parameter, or null while unbound.
                get { return this.m_parameter; }
                // Rebinding goes through Initialize so that event forwarding follows the new
                // Parameter.
                set { this.Initialize(value); }
            }
            
            /// <include file='IncludeDocumentation.xml' path='ChromatixNode/Event/*' />
            public event System.EventHandler Modified;
            
            /// <include file='IncludeDocumentation.xml' path='ChromatixNode/Initialize/*' />
            private void Initialize(RalnoZa.Parameter parameter)
            {
                // Only a previously bound Parameter needs its handler removed.
                if (this.m_parameter != null)
                {
                    // Removes the forwarding handler from the old Parameter before it is replaced.
                    this.m_parameter.Modified -= new System.EventHandler(this.HeaderObject_Modified);
                }
                // The new Parameter now backs both edge_smoothing accessors.
                this.m_parameter = parameter;
                // Adds one forwarding handler to the newly bound Parameter.
                this.m_parameter.Modified += new System.EventHandler(this.HeaderObject_Modified);
            }
            
            /// <include file='IncludeDocumentation.xml' path='ChromatixNode/HeaderObject_Modified/*' />
            private void HeaderObject_Modified(object sender, System.EventArgs e)
            {
                // Listener check; with no listeners the event is not re-raised.
                if ((this.Modified != null))
                {
                    // Listeners get this wrapper as sender and an empty EventArgs.
                    this.Modified(this, new System.EventArgs());
                }
            }

            /// <summary>
            /// Looks up the minflatval child by its exact key.
            /// </summary>
            public RalnoZa.Parameter edge_smoothing_binarization_minflatvalParameter { get { return Parameter["edge_smoothing_binarization_minflatval"]; } }
        
            /// <include file='IncludeDocumentation.xml' path='luma_smoothing_treatment/edge_smoothing_binarization_minflatval/*' />
            public uint edge_smoothing_binarization_minflatval
            {
                // Nothing at this layer keeps minflatval consistent with maxedgeval; each value is
                // stored as given.
                get {return (uint)this.edge_smoothing_binarization_minflatvalParameter.Value; }
                set { this.edge_smoothing_binarization_minflatvalParameter.Value = value; }
            }

            /// <summary>
            /// Looks up the maxedgeval child, the second and last key of this group.
            /// </summary>
            public RalnoZa.Parameter edge_smoothing_binarization_maxedgevalParameter { get { return Parameter["edge_smoothing_binarization_maxedgeval"]; } }
        
            /// <include file='IncludeDocumentation.xml' path='luma_smoothing_treatment/edge_smoothing_binarization_maxedgeval/*' />
            public uint edge_smoothing_binarization_maxedgeval
            {
                // Cast to uint on read and passed through unchanged on write.
                get {return (uint)this.edge_smoothing_binarization_maxedgevalParameter.Value; }
                set { this.edge_smoothing_binarization_maxedgevalParameter.Value = value; }
            }

        }
    }
}
