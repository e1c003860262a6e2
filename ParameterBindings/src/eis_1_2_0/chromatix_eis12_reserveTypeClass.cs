/*
 * Presents a tree of RalnoZa.Parameter nodes as typed C# objects. The root wrapper binds to one
 * parameter, finds its children by fixed names with Find, and builds one nested wrapper for each
 * group child; the group wrappers do the same for their table children. Scalar values are not
 * cached: each typed property goes through the string indexer of the currently bound parameter and
 * casts or boxes Value on every get or set. Each wrapper, at any level, subscribes to its own
 * parameter's Modified event and raises that event again as its own Modified, with itself as
 * sender. The constructor and the Parameter setter both call the same private Initialize, so
 * binding either way creates new child wrapper objects below that level.
 */
using System;
using RalnoZa;
namespace eis_1_2_0
{
    /// <summary>
    /// Root of the wrapper tree. It owns one wrapper for each group field and one subscription on
    /// the bound parameter. Callers listen to its Modified event, or to a group's own Modified
    /// event, to learn about changes reported by the matching RalnoZa.Parameter.
    /// </summary>
    public class chromatix_eis12_reserveTypeClass
    {
        /// <summary>
        /// Group wrappers are public fields, not properties, so outside code can replace them.
        /// Initialize overwrites all five on every bind. Any handler attached to an earlier group
        /// object's Modified event stays on that old object and does not move to the new one.
        /// </summary>
        public chromatix_eis12_reserveTypeClass.topClass top;
        public chromatix_eis12_reserveTypeClass.generalClass general;
        public chromatix_eis12_reserveTypeClass.timingClass timing;
        public chromatix_eis12_reserveTypeClass.blur_maskingClass blur_masking;
        public chromatix_eis12_reserveTypeClass.lens_distortion_correctionClass lens_distortion_correction;
        /// <summary>
        /// The parameter this wrapper is bound to, or null until a non-null parameter is given.
        /// Initialize reads it to know which parameter to detach from. Each nested class has its
        /// own copy of this field for its level.
        /// </summary>
        protected RalnoZa.Parameter m_parameter;

        /// <summary>
        /// Passing null, the default, builds an unbound wrapper whose group fields stay null;
        /// binding must then happen later through the Parameter setter. Passing a parameter binds
        /// at once, so constructing with p gives the same result as constructing empty and then
        /// assigning Parameter = p.
        /// </summary>
        public chromatix_eis12_reserveTypeClass(RalnoZa.Parameter parameter= null )
        {
            // Initialize tests this field before detaching, so on a fresh object it reads as null
            // and the first bind has nothing to unsubscribe.
            m_parameter= null ;

            // Only the constructor guards against null here; the Parameter setter calls Initialize
            // with no such check.
            if (parameter!= null )
            {
                Initialize(parameter);
            }
        }
        /// <summary>
        /// Reading returns the bound parameter or null. Writing rebinds the whole subtree: the old
        /// subscription is dropped, new group wrappers are built from the new parameter's children,
        /// and a new subscription is added. The setter needs a non-null value. With null,
        /// Initialize first sets m_parameter to null and then calls Find on it, which throws
        /// NullReferenceException.
        /// </summary>
        public RalnoZa.Parameter Parameter
        {
            get { return m_parameter; }
            set { Initialize(value); }
        }
        /// <summary>
        /// Raised by HeaderObject_Modified each time the bound parameter raises its own Modified
        /// event. The sender is this wrapper, not the parameter, and the arguments are always a
        /// new, empty EventArgs.
        /// </summary>
        public event System.EventHandler Modified;
        /// <summary>
        /// Shared by the constructor and the Parameter setter. The steps run in a fixed order:
        /// detach from the old parameter, store the new one, build child wrappers from its named
        /// children, then attach. Because attaching comes last, a bind that throws while building
        /// children leaves no handler on the new parameter.
        /// </summary>
        private void Initialize(RalnoZa.Parameter parameter)
        {
            if (m_parameter!= null )
            {
                // Removing with a newly created delegate works because C# delegates compare equal
                // when they target the same method on the same object. Without this step, every
                // rebind would leave the old parameter calling into this wrapper. Changes to a
                // parameter that is no longer bound would still raise Modified here, and the old
                // parameter's event would keep a reference to this wrapper.
                m_parameter.Modified -= new System.EventHandler(HeaderObject_Modified);
            }

            m_parameter= parameter;
            // Each group is found by its exact child name. Find's result goes straight into the
            // group constructor, whose null check decides whether that group binds or stays empty
            // with m_parameter null.
            top =new  chromatix_eis12_reserveTypeClass.topClass(m_parameter.Find("top"));
            general =new  chromatix_eis12_reserveTypeClass.generalClass(m_parameter.Find("general"));
            timing =new  chromatix_eis12_reserveTypeClass.timingClass(m_parameter.Find("timing"));
            blur_masking =new  chromatix_eis12_reserveTypeClass.blur_maskingClass(m_parameter.Find("blur_masking"));
            // A misspelled name string here would not be caught by the compiler, because the
            // lookup happens at run time.
            lens_distortion_correction =new  chromatix_eis12_reserveTypeClass.lens_distortion_correctionClass(m_parameter.Find("lens_distortion_correction"));

            // The -= above and this += together leave one handler from this wrapper on the current
            // parameter. For example, assigning the same parameter twice first removes the handler
            // and then adds it back, so Modified still fires once per change rather than twice.
            m_parameter.Modified += new System.EventHandler(HeaderObject_Modified);
        }

        /// <summary>
        /// Passes on a change notification from the bound parameter. The original sender and
        /// arguments are dropped, so a listener learns only that this wrapper's parameter reported
        /// a change, not which value changed.
        /// </summary>
        private void HeaderObject_Modified(System.Object sender, System.EventArgs e)
        {
            // The null test skips raising when nobody has subscribed; invoking a null event field
            // directly would throw NullReferenceException.
            if (Modified != null)
                Modified(this, new System.EventArgs());
        }

        /// <summary>
        /// Wraps the child named top. It holds two groups of nine values each, named with the
        /// suffixes fhd, 4k and 8k combined with 30, 60 and 120. It also holds a
        /// minimal_total_margin, four frequency values, and one table wrapper for res_lut_param_0.
        /// </summary>
        public class topClass
        {
            /// <summary>
            /// Replaced with a new object on every Initialize of this class. A caller that kept the
            /// previous instance keeps its old binding and its old event handlers.
            /// </summary>
            public chromatix_eis12_reserveTypeClass.topClass.res_lut_param_0_tabClass res_lut_param_0_tab;
            /// <summary>
            /// Every accessor below indexes into this field, so it must be non-null before any
            /// value is read or written.
            /// </summary>
            protected RalnoZa.Parameter m_parameter;

            /// <summary>
            /// Called by the root's Initialize with the result of Find("top"). A null result leaves
            /// this object unbound and res_lut_param_0_tab null.
            /// </summary>
            public topClass(RalnoZa.Parameter parameter= null )
            {
                m_parameter= null ;

                if (parameter!= null )
                {
                    Initialize(parameter);
                }
            }
            /// <summary>
            /// Assigning rebinds only this group and its table wrapper. The root keeps this same
            /// topClass object in its field and is not notified, and the root's subscription stays
            /// on the root parameter.
            /// </summary>
            public RalnoZa.Parameter Parameter
            {
                get { return m_parameter; }
                set { Initialize(value); }
            }
            public event System.EventHandler Modified;
            /// <summary>
            /// Runs the same detach, store, rebuild, attach sequence as the root's Initialize, one
            /// level down. The subscription here is on the top parameter, so this class's Modified
            /// reports changes raised by that parameter, separately from the root's event.
            /// </summary>
            private void Initialize(RalnoZa.Parameter parameter)
            {
                if (m_parameter!= null )
                {
                    // Detaches only this class's handler; the root's handler on the root parameter
                    // is untouched.
                    m_parameter.Modified -= new System.EventHandler(HeaderObject_Modified);
                }

                m_parameter= parameter;
                // The table is looked up as a child of top, not of the root, so
                // res_lut_param_0_tab must exist under top for the table wrapper to bind.
                res_lut_param_0_tab =new  chromatix_eis12_reserveTypeClass.topClass.res_lut_param_0_tabClass(m_parameter.Find("res_lut_param_0_tab"));

                // Attached after the table wrapper exists, so a lookup or construction that throws
                // above leaves this wrapper without a handler on the new parameter.
                m_parameter.Modified += new System.EventHandler(HeaderObject_Modified);
            }

            /// <summary>
            /// Raises Modified with this topClass as sender. Only this class's event is raised
            /// here; root handlers are not called from this method.
            /// </summary>
            private void HeaderObject_Modified(System.Object sender, System.EventArgs e)
            {
                if (Modified != null)
                    Modified(this, new System.EventArgs());
            }

            /// <summary>
            /// Looks the child up by name on each read instead of caching it, so after a rebind the
            /// property reflects the new parameter at once. Every typed value in this class follows
            /// this pattern: an XParameter property for the raw node and an X property that
            /// converts its Value.
            /// </summary>
            public RalnoZa.Parameter minimal_total_marginParameter
            {
                get { return m_parameter["minimal_total_margin"]; }
            }
            /// <summary>
            /// The getter unboxes Value with a (float) cast, which in C# succeeds only when Value
            /// holds a boxed float. A boxed double such as 0.5 would throw InvalidCastException,
            /// even though it converts numerically. The setter boxes the float, so writing 0.5f and
            /// reading it back returns 0.5f.
            /// </summary>
            public float minimal_total_margin
            {
                get { return (float)minimal_total_marginParameter.Value; }
                set { minimal_total_marginParameter.Value = value; }
            }
            /// <summary>
            /// First of nine margin entries that differ only in their name suffix. Each reads and
            /// writes its own child by exact name, and each uses the same float unboxing as
            /// minimal_total_margin.
            /// </summary>
            public RalnoZa.Parameter requested_total_margins_y_fhd_30Parameter
            {
                get { return m_parameter["requested_total_margins_y_fhd_30"]; }
            }
            /// <summary>
            /// The setter stores a boxed float with no range check in this class; any validation is
            /// up to RalnoZa.Parameter.
            /// </summary>
            public float requested_total_margins_y_fhd_30
            {
                get { return (float)requested_total_margins_y_fhd_30Parameter.Value; }
                set { requested_total_margins_y_fhd_30Parameter.Value = value; }
            }
            public RalnoZa.Parameter requested_total_margins_y_fhd_60Parameter
            {
                get { return m_parameter["requested_total_margins_y_fhd_60"]; }
            }
            public float requested_total_margins_y_fhd_60
            {
                get { return (float)requested_total_margins_y_fhd_60Parameter.Value; }
                set { requested_total_margins_y_fhd_60Parameter.Value = value; }
            }
            public RalnoZa.Parameter requested_total_margins_y_fhd_120Parameter
            {
                get { return m_parameter["requested_total_margins_y_fhd_120"]; }
            }
            public float requested_total_margins_y_fhd_120
            {
                get { return (float)requested_total_margins_y_fhd_120Parameter.Value; }
                set { requested_total_margins_y_fhd_120Parameter.Value = value; }
            }
            /// <summary>
            /// The 4k entries follow the same float pattern. Setting one touches only its own child
            /// and leaves the other eight margins unchanged.
            /// </summary>
            public RalnoZa.Parameter requested_total_margins_y_4k_30Parameter
            {
                get { return m_parameter["requested_total_margins_y_4k_30"]; }
            }
            public float requested_total_margins_y_4k_30
            {
                get { return (float)requested_total_margins_y_4k_30Parameter.Value; }
                set { requested_total_margins_y_4k_30Parameter.Value = value; }
            }
            public RalnoZa.Parameter requested_total_margins_y_4k_60Parameter
            {
                get { return m_parameter["requested_total_margins_y_4k_60"]; }
            }
            public float requested_total_margins_y_4k_60
            {
                get { return (float)requested_total_margins_y_4k_60Parameter.Value; }
                set { requested_total_margins_y_4k_60Parameter.Value = value; }
            }
            public RalnoZa.Parameter requested_total_margins_y_4k_120Parameter
            {
                get { return m_parameter["requested_total_margins_y_4k_120"]; }
            }
            public float requested_total_margins_y_4k_120
            {
                get { return (float)requested_total_margins_y_4k_120Parameter.Value; }
                set { requested_total_margins_y_4k_120Parameter.Value = value; }
            }
            /// <summary>
            /// The 8k entries complete the nine margins. Because they use the same float cast, any
            /// value stored into these children by some other path must also be a boxed float to be
            /// read here.
            /// </summary>
            public RalnoZa.Parameter requested_total_margins_y_8k_30Parameter
            {
                get { return m_parameter["requested_total_margins_y_8k_30"]; }
            }
            public float requested_total_margins_y_8k_30
            {
                get { return (float)requested_total_margins_y_8k_30Parameter.Value; }
                set { requested_total_margins_y_8k_30Parameter.Value = value; }
            }
            public RalnoZa.Parameter requested_total_margins_y_8k_60Parameter
            {
                get { return m_parameter["requested_total_margins_y_8k_60"]; }
            }
            public float requested_total_margins_y_8k_60
            {
                get { return (float)requested_total_margins_y_8k_60Parameter.Value; }
                set { requested_total_margins_y_8k_60Parameter.Value = value; }
            }
            public RalnoZa.Parameter requested_total_margins_y_8k_120Parameter
            {
                get { return m_parameter["requested_total_margins_y_8k_120"]; }
            }
            public float requested_total_margins_y_8k_120
            {
                get { return (float)requested_total_margins_y_8k_120Parameter.Value; }
                set { requested_total_margins_y_8k_120Parameter.Value = value; }
            }
            /// <summary>
            /// First of the nine buffer-size entries, which use uint instead of float. Unboxing to
            /// uint needs exactly a boxed uint: a boxed int 8, for example, would throw
            /// InvalidCastException at (uint), even though 8 fits.
            /// </summary>
            public RalnoZa.Parameter future_buffer_size_fhd_30Parameter
            {
                get { return m_parameter["future_buffer_size_fhd_30"]; }
            }
            public uint future_buffer_size_fhd_30
            {
                // The setter boxes a uint, so values written through this property read back
                // without trouble. The cast fails only for values placed into Value elsewhere with
                // another type.
                get { return (uint)future_buffer_size_fhd_30Parameter.Value; }
                set { future_buffer_size_fhd_30Parameter.Value = value; }
            }
            public RalnoZa.Parameter future_buffer_size_fhd_60Parameter
            {
                get { return m_parameter["future_buffer_size_fhd_60"]; }
            }
            public uint future_buffer_size_fhd_60
            {
                get { return (uint)future_buffer_size_fhd_60Parameter.Value; }
                set { future_buffer_size_fhd_60Parameter.Value = value; }
            }
            public RalnoZa.Parameter future_buffer_size_fhd_120Parameter
            {
                get { return m_parameter["future_buffer_size_fhd_120"]; }
            }
            public uint future_buffer_size_fhd_120
            {
                get { return (uint)future_buffer_size_fhd_120Parameter.Value; }
                set { future_buffer_size_fhd_120Parameter.Value = value; }
            }
            /// <summary>
            /// Same uint pattern for each suffix. Each entry is a separate child, so writing
            /// future_buffer_size_4k_30 does not change any other buffer size.
            /// </summary>
            public RalnoZa.Parameter future_buffer_size_4k_30Parameter
            {
                get { return m_parameter["future_buffer_size_4k_30"]; }
            }
            public uint future_buffer_size_4k_30
            {
                get { return (uint)future_buffer_size_4k_30Parameter.Value; }
                set { future_buffer_size_4k_30Parameter.Value = value; }
            }
            public RalnoZa.Parameter future_buffer_size_4k_60Parameter
            {
                get { return m_parameter["future_buffer_size_4k_60"]; }
            }
            public uint future_buffer_size_4k_60
            {
                get { return (uint)future_buffer_size_4k_60Parameter.Value; }
                set { future_buffer_size_4k_60Parameter.Value = value; }
            }
            public RalnoZa.Parameter future_buffer_size_4k_120Parameter
            {
                get { return m_parameter["future_buffer_size_4k_120"]; }
            }
            public uint future_buffer_size_4k_120
            {
                get { return (uint)future_buffer_size_4k_120Parameter.Value; }
                set { future_buffer_size_4k_120Parameter.Value = value; }
            }
            public RalnoZa.Parameter future_buffer_size_8k_30Parameter
            {
                get { return m_parameter["future_buffer_size_8k_30"]; }
            }
            public uint future_buffer_size_8k_30
            {
                get { return (uint)future_buffer_size_8k_30Parameter.Value; }
                set { future_buffer_size_8k_30Parameter.Value = value; }
            }
            public RalnoZa.Parameter future_buffer_size_8k_60Parameter
            {
                get { return m_parameter["future_buffer_size_8k_60"]; }
            }
            public uint future_buffer_size_8k_60
            {
                get { return (uint)future_buffer_size_8k_60Parameter.Value; }
                set { future_buffer_size_8k_60Parameter.Value = value; }
            }
            public RalnoZa.Parameter future_buffer_size_8k_120Parameter
            {
                get { return m_parameter["future_buffer_size_8k_120"]; }
            }
            public uint future_buffer_size_8k_120
            {
                get { return (uint)future_buffer_size_8k_120Parameter.Value; }
                set { future_buffer_size_8k_120Parameter.Value = value; }
            }
            /// <summary>
            /// Four frequency values, also uint. As with every accessor here, reading one on an
            /// unbound topClass dereferences the null m_parameter and throws
            /// NullReferenceException.
            /// </summary>
            public RalnoZa.Parameter gyro_frequencyParameter
            {
                get { return m_parameter["gyro_frequency"]; }
            }
            public uint gyro_frequency
            {
                get { return (uint)gyro_frequencyParameter.Value; }
                set { gyro_frequencyParameter.Value = value; }
            }
            public RalnoZa.Parameter ois_frequencyParameter
            {
                get { return m_parameter["ois_frequency"]; }
            }
            public uint ois_frequency
            {
                get { return (uint)ois_frequencyParameter.Value; }
                set { ois_frequencyParameter.Value = value; }
            }
            public RalnoZa.Parameter acc_frequencyParameter
            {
                get { return m_parameter["acc_frequency"]; }
            }
            public uint acc_frequency
            {
                get { return (uint)acc_frequencyParameter.Value; }
                set { acc_frequencyParameter.Value = value; }
            }
            public RalnoZa.Parameter mag_frequencyParameter
            {
                get { return m_parameter["mag_frequency"]; }
            }
            public uint mag_frequency
            {
                get { return (uint)mag_frequencyParameter.Value; }
                set { mag_frequencyParameter.Value = value; }
            }

            /// <summary>
            /// Table wrapper nested in topClass. Unlike the group classes it has no scalar
            /// accessors; its only member is an array helper over the res_lut_param_0 child, typed
            /// with float elements.
            /// </summary>
            public class res_lut_param_0_tabClass
            {
                protected RalnoZa.Parameter m_parameter;

                /// <summary>
                /// Built by topClass.Initialize from Find("res_lut_param_0_tab"). When that returns
                /// null, res_lut_param_0 keeps its default of null.
                /// </summary>
                public res_lut_param_0_tabClass(RalnoZa.Parameter parameter= null )
                {
                    m_parameter= null ;

                    if (parameter!= null )
                    {
                        Initialize(parameter);
                    }
                }
                /// <summary>
                /// Assigning replaces the helper with one built from the new parameter. Code still
                /// holding the old helper object holds one built from the old parameter.
                /// </summary>
                public RalnoZa.Parameter Parameter
                {
                    get { return m_parameter; }
                    set { Initialize(value); }
                }
                public event System.EventHandler Modified;
                /// <summary>
                /// Rebinding builds a new array helper from the new parameter's res_lut_param_0
                /// child, and the previous helper object is replaced in the property.
                /// </summary>
                private void Initialize(RalnoZa.Parameter parameter)
                {
                    if (m_parameter!= null )
                    {
                        m_parameter.Modified -= new System.EventHandler(HeaderObject_Modified);
                    }

                    m_parameter= parameter;
                    // The helper receives Find's result as it is, with no null check here, so a
                    // missing res_lut_param_0 child is passed straight into the helper
                    // constructor.
                    res_lut_param_0 =new  ParameterSimpleTypeArrayHelper<float>(m_parameter.Find("res_lut_param_0"));

                    m_parameter.Modified += new System.EventHandler(HeaderObject_Modified);
                }

                /// <summary>
                /// Raised only for the table's own parameter; the enclosing topClass is not called
                /// by this wrapper.
                /// </summary>
                private void HeaderObject_Modified(System.Object sender, System.EventArgs e)
                {
                    if (Modified != null)
                        Modified(this, new System.EventArgs());
                }

                /// <summary>
                /// The private setter means only Initialize replaces the helper. Outside code can
                /// read and use it but cannot swap in a helper bound elsewhere.
                /// </summary>
                public RalnoZa.ParameterSimpleTypeArrayHelper<float> res_lut_param_0 { get; private set; }
            }

        }
        /// <summary>
        /// Wraps the child named general. It holds a uint focal_length, four float noise floors, a
        /// uint output_grid_precision, ten float res_param entries and three table wrappers. Its
        /// Modified event passes on only the general parameter's own notifications.
        /// </summary>
        public class generalClass
        {
            /// <summary>
            /// The three table fields are rebuilt together in one Initialize; the only thing they
            /// share is the parent parameter they are found under.
            /// </summary>
            public chromatix_eis12_reserveTypeClass.generalClass.res_lut_param_1_tabClass res_lut_param_1_tab;
            public chromatix_eis12_reserveTypeClass.generalClass.res_lut_param_2_tabClass res_lut_param_2_tab;
            public chromatix_eis12_reserveTypeClass.generalClass.res_lut_param_3_tabClass res_lut_param_3_tab;
            protected RalnoZa.Parameter m_parameter;

            /// <summary>
            /// A null result from the root's Find("general") leaves all three table fields null,
            /// and every accessor fails until Parameter is assigned.
            /// </summary>
            public generalClass(RalnoZa.Parameter parameter= null )
            {
                m_parameter= null ;

                if (parameter!= null )
                {
                    Initialize(parameter);
                }
            }
            public RalnoZa.Parameter Parameter
            {
                get { return m_parameter; }
                set { Initialize(value); }
            }
            public event System.EventHandler Modified;
            /// <summary>
            /// Builds tables 1, 2 and 3 in that order before attaching. If building table 2 throws,
            /// table 1 has already been replaced, tables 2 and 3 still hold their earlier objects,
            /// and no handler is on the new parameter.
            /// </summary>
            private void Initialize(RalnoZa.Parameter parameter)
            {
                if (m_parameter!= null )
                {
                    m_parameter.Modified -= new System.EventHandler(HeaderObject_Modified);
                }

                m_parameter= parameter;
                res_lut_param_1_tab =new  chromatix_eis12_reserveTypeClass.generalClass.res_lut_param_1_tabClass(m_parameter.Find("res_lut_param_1_tab"));
                res_lut_param_2_tab =new  chromatix_eis12_reserveTypeClass.generalClass.res_lut_param_2_tabClass(m_parameter.Find("res_lut_param_2_tab"));
                // res_lut_param_3_tab differs from the other two in element type: its helper is
                // uint, while tables 1 and 2 are float.
                res_lut_param_3_tab =new  chromatix_eis12_reserveTypeClass.generalClass.res_lut_param_3_tabClass(m_parameter.Find("res_lut_param_3_tab"));

                m_parameter.Modified += new System.EventHandler(HeaderObject_Modified);
            }

            private void HeaderObject_Modified(System.Object sender, System.EventArgs e)
            {
                if (Modified != null)
                    Modified(this, new System.EventArgs());
            }

            /// <summary>
            /// focal_length here is uint, while lens_distortion_correctionClass keeps
            /// focal_length_x and focal_length_y as float. Copying one into the other therefore
            /// needs an explicit C# conversion; for example, (uint)4.7f truncates to 4.
            /// </summary>
            public RalnoZa.Parameter focal_lengthParameter
            {
                get { return m_parameter["focal_length"]; }
            }
            public uint focal_length
            {
                get { return (uint)focal_lengthParameter.Value; }
                set { focal_lengthParameter.Value = value; }
            }
            /// <summary>
            /// The four noise floors follow the same float unboxing rule as the margins in
            /// topClass, and each is a separate child under general.
            /// </summary>
            public RalnoZa.Parameter gyro_noise_floorParameter
            {
                get { return m_parameter["gyro_noise_floor"]; }
            }
            public float gyro_noise_floor
            {
                get { return (float)gyro_noise_floorParameter.Value; }
                set { gyro_noise_floorParameter.Value = value; }
            }
            public RalnoZa.Parameter ois_noise_floorParameter
            {
                get { return m_parameter["ois_noise_floor"]; }
            }
            public float ois_noise_floor
            {
                get { return (float)ois_noise_floorParameter.Value; }
                set { ois_noise_floorParameter.Value = value; }
            }
            public RalnoZa.Parameter acc_noise_floorParameter
            {
                get { return m_parameter["acc_noise_floor"]; }
            }
            public float acc_noise_floor
            {
                get { return (float)acc_noise_floorParameter.Value; }
                set { acc_noise_floorParameter.Value = value; }
            }
            public RalnoZa.Parameter mag_noise_floorParameter
            {
                get { return m_parameter["mag_noise_floor"]; }
            }
            public float mag_noise_floor
            {
                get { return (float)mag_noise_floorParameter.Value; }
                set { mag_noise_floorParameter.Value = value; }
            }
            /// <summary>
            /// uint, like focal_length. A float value needs an explicit cast before it can be
            /// assigned, and the cast truncates any fraction.
            /// </summary>
            public RalnoZa.Parameter output_grid_precisionParameter
            {
                get { return m_parameter["output_grid_precision"]; }
            }
            public uint output_grid_precision
            {
                get { return (uint)output_grid_precisionParameter.Value; }
                set { output_grid_precisionParameter.Value = value; }
            }
            /// <summary>
            /// First of ten float entries, res_param_1 through res_param_10. Each maps one to one
            /// onto a child of the same name under general.
            /// </summary>
            public RalnoZa.Parameter res_param_1Parameter
            {
                get { return m_parameter["res_param_1"]; }
            }
            public float res_param_1
            {
                get { return (float)res_param_1Parameter.Value; }
                set { res_param_1Parameter.Value = value; }
            }
            public RalnoZa.Parameter res_param_2Parameter
            {
                get { return m_parameter["res_param_2"]; }
            }
            public float res_param_2
            {
                get { return (float)res_param_2Parameter.Value; }
                set { res_param_2Parameter.Value = value; }
            }
            public RalnoZa.Parameter res_param_3Parameter
            {
                get { return m_parameter["res_param_3"]; }
            }
            public float res_param_3
            {
                get { return (float)res_param_3Parameter.Value; }
                set { res_param_3Parameter.Value = value; }
            }
            public RalnoZa.Parameter res_param_4Parameter
            {
                get { return m_parameter["res_param_4"]; }
            }
            public float res_param_4
            {
                get { return (float)res_param_4Parameter.Value; }
                set { res_param_4Parameter.Value = value; }
            }
            public RalnoZa.Parameter res_param_5Parameter
            {
                get { return m_parameter["res_param_5"]; }
            }
            public float res_param_5
            {
                get { return (float)res_param_5Parameter.Value; }
                set { res_param_5Parameter.Value = value; }
            }
            public RalnoZa.Parameter res_param_6Parameter
            {
                get { return m_parameter["res_param_6"]; }
            }
            public float res_param_6
            {
                get { return (float)res_param_6Parameter.Value; }
                set { res_param_6Parameter.Value = value; }
            }
            public RalnoZa.Parameter res_param_7Parameter
            {
                get { return m_parameter["res_param_7"]; }
            }
            public float res_param_7
            {
                get { return (float)res_param_7Parameter.Value; }
                set { res_param_7Parameter.Value = value; }
            }
            public RalnoZa.Parameter res_param_8Parameter
            {
                get { return m_parameter["res_param_8"]; }
            }
            public float res_param_8
            {
                get { return (float)res_param_8Parameter.Value; }
                set { res_param_8Parameter.Value = value; }
            }
            public RalnoZa.Parameter res_param_9Parameter
            {
                get { return m_parameter["res_param_9"]; }
            }
            public float res_param_9
            {
                get { return (float)res_param_9Parameter.Value; }
                set { res_param_9Parameter.Value = value; }
            }
            /// <summary>
            /// Last of the ten. No member here reads or writes them as a group, so each one is set
            /// on its own.
            /// </summary>
            public RalnoZa.Parameter res_param_10Parameter
            {
                get { return m_parameter["res_param_10"]; }
            }
            public float res_param_10
            {
                get { return (float)res_param_10Parameter.Value; }
                set { res_param_10Parameter.Value = value; }
            }

            /// <summary>
            /// Table wrapper for the res_lut_param_1 array under general, with float elements; its
            /// structure matches the table class in topClass.
            /// </summary>
            public class res_lut_param_1_tabClass
            {
                protected RalnoZa.Parameter m_parameter;

                public res_lut_param_1_tabClass(RalnoZa.Parameter parameter= null )
                {
                    m_parameter= null ;

                    if (parameter!= null )
                    {
                        Initialize(parameter);
                    }
                }
                public RalnoZa.Parameter Parameter
                {
                    get { return m_parameter; }
                    set { Initialize(value); }
                }
                public event System.EventHandler Modified;
                private void Initialize(RalnoZa.Parameter parameter)
                {
                    if (m_parameter!= null )
                    {
                        m_parameter.Modified -= new System.EventHandler(HeaderObject_Modified);
                    }

                    m_parameter= parameter;
                    // Looked up under res_lut_param_1_tab, so the array sits two levels below
                    // general: general, then res_lut_param_1_tab, then res_lut_param_1.
                    res_lut_param_1 =new  ParameterSimpleTypeArrayHelper<float>(m_parameter.Find("res_lut_param_1"));

                    // Attached after the helper is built, so exactly one handler from this wrapper
                    // stays on the current table parameter.
                    m_parameter.Modified += new System.EventHandler(HeaderObject_Modified);
                }

                private void HeaderObject_Modified(System.Object sender, System.EventArgs e)
                {
                    if (Modified != null)
                        Modified(this, new System.EventArgs());
                }

                /// <summary>
                /// Replaced on each Initialize; outside code can only read it.
                /// </summary>
                public RalnoZa.ParameterSimpleTypeArrayHelper<float> res_lut_param_1 { get; private set; }
            }

            /// <summary>
            /// Float table for res_lut_param_2. It behaves the same as the res_lut_param_1 wrapper
            /// apart from the child names it looks up.
            /// </summary>
            public class res_lut_param_2_tabClass
            {
                protected RalnoZa.Parameter m_parameter;

                public res_lut_param_2_tabClass(RalnoZa.Parameter parameter= null )
                {
                    m_parameter= null ;

                    if (parameter!= null )
                    {
                        Initialize(parameter);
                    }
                }
                public RalnoZa.Parameter Parameter
                {
                    get { return m_parameter; }
                    set { Initialize(value); }
                }
                public event System.EventHandler Modified;
                private void Initialize(RalnoZa.Parameter parameter)
                {
                    if (m_parameter!= null )
                    {
                        m_parameter.Modified -= new System.EventHandler(HeaderObject_Modified);
                    }

                    m_parameter= parameter;
                    // The path here is general, then res_lut_param_2_tab, then res_lut_param_2;
                    // Find is called on the table's parameter, not on general's.
                    res_lut_param_2 =new  ParameterSimpleTypeArrayHelper<float>(m_parameter.Find("res_lut_param_2"));

                    m_parameter.Modified += new System.EventHandler(HeaderObject_Modified);
                }

                private void HeaderObject_Modified(System.Object sender, System.EventArgs e)
                {
                    if (Modified != null)
                        Modified(this, new System.EventArgs());
                }

                public RalnoZa.ParameterSimpleTypeArrayHelper<float> res_lut_param_2 { get; private set; }
            }

            /// <summary>
            /// Same table pattern, but the helper is ParameterSimpleTypeArrayHelper&lt;uint&gt;, so
            /// code using it works with uint instead of float.
            /// </summary>
            public class res_lut_param_3_tabClass
            {
                protected RalnoZa.Parameter m_parameter;

                public res_lut_param_3_tabClass(RalnoZa.Parameter parameter= null )
                {
                    m_parameter= null ;

                    if (parameter!= null )
                    {
                        Initialize(parameter);
                    }
                }
                public RalnoZa.Parameter Parameter
                {
                    get { return m_parameter; }
                    set { Initialize(value); }
                }
                public event System.EventHandler Modified;
                private void Initialize(RalnoZa.Parameter parameter)
                {
                    if (m_parameter!= null )
                    {
                        m_parameter.Modified -= new System.EventHandler(HeaderObject_Modified);
                    }

                    m_parameter= parameter;
                    // The uint type argument must agree with the uint type of the res_lut_param_3
                    // property below, because the property's type fixes what can be assigned here.
                    res_lut_param_3 =new  ParameterSimpleTypeArrayHelper<uint>(m_parameter.Find("res_lut_param_3"));

                    m_parameter.Modified += new System.EventHandler(HeaderObject_Modified);
                }

                private void HeaderObject_Modified(System.Object sender, System.EventArgs e)
                {
                    if (Modified != null)
                        Modified(this, new System.EventArgs());
                }

                /// <summary>
                /// Typed uint where the sibling tables use float; code moving values between these
                /// tables needs conversions.
                /// </summary>
                public RalnoZa.ParameterSimpleTypeArrayHelper<uint> res_lut_param_3 { get; private set; }
            }

        }
        /// <summary>
        /// Wraps the child named timing. It holds four int offsets and no table children, so its
        /// Initialize only stores the parameter and swaps the event subscription.
        /// </summary>
        public class timingClass
        {
            protected RalnoZa.Parameter m_parameter;

            public timingClass(RalnoZa.Parameter parameter= null )
            {
                m_parameter= null ;

                if (parameter!= null )
                {
                    Initialize(parameter);
                }
            }
            public RalnoZa.Parameter Parameter
            {
                get { return m_parameter; }
                set { Initialize(value); }
            }
            public event System.EventHandler Modified;
            /// <summary>
            /// With no child wrappers, rebinding is just detach, store, attach. The typed accessors
            /// pick up the new parameter on their next call because they index m_parameter each
            /// time.
            /// </summary>
            private void Initialize(RalnoZa.Parameter parameter)
            {
                if (m_parameter!= null )
                {
                    m_parameter.Modified -= new System.EventHandler(HeaderObject_Modified);
                }

                m_parameter= parameter;

                m_parameter.Modified += new System.EventHandler(HeaderObject_Modified);
            }

            private void HeaderObject_Modified(System.Object sender, System.EventArgs e)
            {
                if (Modified != null)
                    Modified(this, new System.EventArgs());
            }

            /// <summary>
            /// The only int scalars in this file. Because int allows negative values, writing
            /// s3d_offset = -3 stores a boxed int -3, which reads back as -3.
            /// </summary>
            public RalnoZa.Parameter s3d_offsetParameter
            {
                get { return m_parameter["s3d_offset"]; }
            }
            /// <summary>
            /// (int) unboxing needs a boxed int; a boxed uint or long in Value would throw
            /// InvalidCastException.
            /// </summary>
            public int s3d_offset
            {
                get { return (int)s3d_offsetParameter.Value; }
                set { s3d_offsetParameter.Value = value; }
            }
            public RalnoZa.Parameter ois_offsetParameter
            {
                get { return m_parameter["ois_offset"]; }
            }
            public int ois_offset
            {
                get { return (int)ois_offsetParameter.Value; }
                set { ois_offsetParameter.Value = value; }
            }
            public RalnoZa.Parameter acc_offsetParameter
            {
                get { return m_parameter["acc_offset"]; }
            }
            public int acc_offset
            {
                get { return (int)acc_offsetParameter.Value; }
                set { acc_offsetParameter.Value = value; }
            }
            public RalnoZa.Parameter mag_offsetParameter
            {
                get { return m_parameter["mag_offset"]; }
            }
            public int mag_offset
            {
                get { return (int)mag_offsetParameter.Value; }
                set { mag_offsetParameter.Value = value; }
            }
        }
        /// <summary>
        /// Wraps the child named blur_masking. It holds a uint enable value and eight float values,
        /// with no table children.
        /// </summary>
        public class blur_maskingClass
        {
            protected RalnoZa.Parameter m_parameter;

            public blur_maskingClass(RalnoZa.Parameter parameter= null )
            {
                m_parameter= null ;

                if (parameter!= null )
                {
                    Initialize(parameter);
                }
            }
            public RalnoZa.Parameter Parameter
            {
                get { return m_parameter; }
                set { Initialize(value); }
            }
            public event System.EventHandler Modified;
            /// <summary>
            /// Only swaps the subscription and stores the parameter. Like timingClass, nothing is
            /// rebuilt, because every value is read through the indexer.
            /// </summary>
            private void Initialize(RalnoZa.Parameter parameter)
            {
                if (m_parameter!= null )
                {
                    m_parameter.Modified -= new System.EventHandler(HeaderObject_Modified);
                }

                m_parameter= parameter;

                m_parameter.Modified += new System.EventHandler(HeaderObject_Modified);
            }

            private void HeaderObject_Modified(System.Object sender, System.EventArgs e)
            {
                if (Modified != null)
                    Modified(this, new System.EventArgs());
            }

            /// <summary>
            /// enable is typed uint, not bool, so callers write 0u or 1u. Setting it through this
            /// property boxes a uint. Writing enableParameter.Value = 1 directly would box an int,
            /// and the next read of enable would throw InvalidCastException at the uint cast.
            /// </summary>
            public RalnoZa.Parameter enableParameter
            {
                get { return m_parameter["enable"]; }
            }
            public uint enable
            {
                get { return (uint)enableParameter.Value; }
                set { enableParameter.Value = value; }
            }
            public RalnoZa.Parameter min_strengthParameter
            {
                get { return m_parameter["min_strength"]; }
            }
            /// <summary>
            /// min_strength and the float values after it are stored as given; this class does no
            /// clamping or cross-checking between them.
            /// </summary>
            public float min_strength
            {
                get { return (float)min_strengthParameter.Value; }
                set { min_strengthParameter.Value = value; }
            }
            public RalnoZa.Parameter exposure_time_thParameter
            {
                get { return m_parameter["exposure_time_th"]; }
            }
            public float exposure_time_th
            {
                get { return (float)exposure_time_thParameter.Value; }
                set { exposure_time_thParameter.Value = value; }
            }
            /// <summary>
            /// start_decrease_at_blur and end_decrease_at_blur are two separate children. Setting
            /// one neither updates nor checks the other, so any relation between them is not
            /// enforced here.
            /// </summary>
            public RalnoZa.Parameter start_decrease_at_blurParameter
            {
                get { return m_parameter["start_decrease_at_blur"]; }
            }
            public float start_decrease_at_blur
            {
                get { return (float)start_decrease_at_blurParameter.Value; }
                set { start_decrease_at_blurParameter.Value = value; }
            }
            public RalnoZa.Parameter end_decrease_at_blurParameter
            {
                get { return m_parameter["end_decrease_at_blur"]; }
            }
            public float end_decrease_at_blur
            {
                get { return (float)end_decrease_at_blurParameter.Value; }
                set { end_decrease_at_blurParameter.Value = value; }
            }
            /// <summary>
            /// The same holds for pan_min_threshold and pan_max_threshold: two separate float
            /// children with no ordering check between them.
            /// </summary>
            public RalnoZa.Parameter pan_min_thresholdParameter
            {
                get { return m_parameter["pan_min_threshold"]; }
            }
            public float pan_min_threshold
            {
                get { return (float)pan_min_thresholdParameter.Value; }
                set { pan_min_thresholdParameter.Value = value; }
            }
            public RalnoZa.Parameter pan_max_thresholdParameter
            {
                get { return m_parameter["pan_max_threshold"]; }
            }
            public float pan_max_threshold
            {
                get { return (float)pan_max_thresholdParameter.Value; }
                set { pan_max_thresholdParameter.Value = value; }
            }
            /// <summary>
            /// The two float entries blur_masking_res1 and blur_masking_res2 follow the same
            /// pattern as the other blur_masking values.
            /// </summary>
            public RalnoZa.Parameter blur_masking_res1Parameter
            {
                get { return m_parameter["blur_masking_res1"]; }
            }
            public float blur_masking_res1
            {
                get { return (float)blur_masking_res1Parameter.Value; }
                set { blur_masking_res1Parameter.Value = value; }
            }
            public RalnoZa.Parameter blur_masking_res2Parameter
            {
                get { return m_parameter["blur_masking_res2"]; }
            }
            public float blur_masking_res2
            {
                get { return (float)blur_masking_res2Parameter.Value; }
                set { blur_masking_res2Parameter.Value = value; }
            }
        }
        /// <summary>
        /// Wraps the child named lens_distortion_correction. It holds six uint settings, four float
        /// focal length and optical center values, four uint image sizes, four int grid tables and
        /// one float table of model parameters.
        /// </summary>
        public class lens_distortion_correctionClass
        {
            /// <summary>
            /// Each of the five table fields is built from a child with the same name as the field.
            /// </summary>
            public chromatix_eis12_reserveTypeClass.lens_distortion_correctionClass.distorted_input_to_undistorted_ldc_grid_x_tabClass distorted_input_to_undistorted_ldc_grid_x_tab;
            public chromatix_eis12_reserveTypeClass.lens_distortion_correctionClass.distorted_input_to_undistorted_ldc_grid_y_tabClass distorted_input_to_undistorted_ldc_grid_y_tab;
            public chromatix_eis12_reserveTypeClass.lens_distortion_correctionClass.undistorted_to_distorted_input_ldc_grid_x_tabClass undistorted_to_distorted_input_ldc_grid_x_tab;
            public chromatix_eis12_reserveTypeClass.lens_distortion_correctionClass.undistorted_to_distorted_input_ldc_grid_y_tabClass undistorted_to_distorted_input_ldc_grid_y_tab;
            public chromatix_eis12_reserveTypeClass.lens_distortion_correctionClass.model_parameters_tabClass model_parameters_tab;
            protected RalnoZa.Parameter m_parameter;

            /// <summary>
            /// A null result from the root's Find leaves all five table fields null until Parameter
            /// is assigned.
            /// </summary>
            public lens_distortion_correctionClass(RalnoZa.Parameter parameter= null )
            {
                m_parameter= null ;

                if (parameter!= null )
                {
                    Initialize(parameter);
                }
            }
            public RalnoZa.Parameter Parameter
            {
                get { return m_parameter; }
                set { Initialize(value); }
            }
            public event System.EventHandler Modified;
            /// <summary>
            /// Builds the five tables in declaration order before attaching. As in generalClass, an
            /// exception while building one leaves the earlier tables replaced, the later ones
            /// unchanged, and no handler on the new parameter.
            /// </summary>
            private void Initialize(RalnoZa.Parameter parameter)
            {
                if (m_parameter!= null )
                {
                    m_parameter.Modified -= new System.EventHandler(HeaderObject_Modified);
                }

                m_parameter= parameter;
                // The grid tables come in x and y pairs for each direction, and each pair is two
                // separate children. Nothing here checks that the x and y arrays have matching
                // lengths.
                distorted_input_to_undistorted_ldc_grid_x_tab =new  chromatix_eis12_reserveTypeClass.lens_distortion_correctionClass.distorted_input_to_undistorted_ldc_grid_x_tabClass(m_parameter.Find("distorted_input_to_undistorted_ldc_grid_x_tab"));
                distorted_input_to_undistorted_ldc_grid_y_tab =new  chromatix_eis12_reserveTypeClass.lens_distortion_correctionClass.distorted_input_to_undistorted_ldc_grid_y_tabClass(m_parameter.Find("distorted_input_to_undistorted_ldc_grid_y_tab"));
                undistorted_to_distorted_input_ldc_grid_x_tab =new  chromatix_eis12_reserveTypeClass.lens_distortion_correctionClass.undistorted_to_distorted_input_ldc_grid_x_tabClass(m_parameter.Find("undistorted_to_distorted_input_ldc_grid_x_tab"));
                undistorted_to_distorted_input_ldc_grid_y_tab =new  chromatix_eis12_reserveTypeClass.lens_distortion_correctionClass.undistorted_to_distorted_input_ldc_grid_y_tabClass(m_parameter.Find("undistorted_to_distorted_input_ldc_grid_y_tab"));
                model_parameters_tab =new  chromatix_eis12_reserveTypeClass.lens_distortion_correctionClass.model_parameters_tabClass(m_parameter.Find("model_parameters_tab"));

                // Subscribes on the lens_distortion_correction parameter itself; the five table
                // wrappers each hold their own subscription on their own child.
                m_parameter.Modified += new System.EventHandler(HeaderObject_Modified);
            }

            private void HeaderObject_Modified(System.Object sender, System.EventArgs e)
            {
                if (Modified != null)
                    Modified(this, new System.EventArgs());
            }

            /// <summary>
            /// uint settings. This class gives them no numeric meaning; it only stores and returns
            /// the boxed uint.
            /// </summary>
            public RalnoZa.Parameter ldc_grid_sourceParameter
            {
                get { return m_parameter["ldc_grid_source"]; }
            }
            public uint ldc_grid_source
            {
                get { return (uint)ldc_grid_sourceParameter.Value; }
                set { ldc_grid_sourceParameter.Value = value; }
            }
            public RalnoZa.Parameter ldc_grid_enableParameter
            {
                get { return m_parameter["ldc_grid_enable"]; }
            }
            public uint ldc_grid_enable
            {
                get { return (uint)ldc_grid_enableParameter.Value; }
                set { ldc_grid_enableParameter.Value = value; }
            }
            public RalnoZa.Parameter ldc_calib_domainParameter
            {
                get { return m_parameter["ldc_calib_domain"]; }
            }
            public uint ldc_calib_domain
            {
                get { return (uint)ldc_calib_domainParameter.Value; }
                set { ldc_calib_domainParameter.Value = value; }
            }
            /// <summary>
            /// The geometry value for each grid direction is a separate uint child, matching the
            /// two directions of the grid tables above.
            /// </summary>
            public RalnoZa.Parameter distorted_input_to_undistorted_ldc_grid_geometryParameter
            {
                get { return m_parameter["distorted_input_to_undistorted_ldc_grid_geometry"]; }
            }
            public uint distorted_input_to_undistorted_ldc_grid_geometry
            {
                get { return (uint)distorted_input_to_undistorted_ldc_grid_geometryParameter.Value; }
                set { distorted_input_to_undistorted_ldc_grid_geometryParameter.Value = value; }
            }
            public RalnoZa.Parameter undistorted_to_distorted_input_ldc_grid_geometryParameter
            {
                get { return m_parameter["undistorted_to_distorted_input_ldc_grid_geometry"]; }
            }
            public uint undistorted_to_distorted_input_ldc_grid_geometry
            {
                get { return (uint)undistorted_to_distorted_input_ldc_grid_geometryParameter.Value; }
                set { undistorted_to_distorted_input_ldc_grid_geometryParameter.Value = value; }
            }
            public RalnoZa.Parameter ldc_model_typeParameter
            {
                get { return m_parameter["ldc_model_type"]; }
            }
            public uint ldc_model_type
            {
                get { return (uint)ldc_model_typeParameter.Value; }
                set { ldc_model_typeParameter.Value = value; }
            }
            /// <summary>
            /// float, unlike generalClass.focal_length, which is uint. The getter unboxes as float,
            /// so a boxed uint stored in this child would throw InvalidCastException.
            /// </summary>
            public RalnoZa.Parameter focal_length_xParameter
            {
                get { return m_parameter["focal_length_x"]; }
            }
            public float focal_length_x
            {
                get { return (float)focal_length_xParameter.Value; }
                set { focal_length_xParameter.Value = value; }
            }
            public RalnoZa.Parameter focal_length_yParameter
            {
                get { return m_parameter["focal_length_y"]; }
            }
            public float focal_length_y
            {
                get { return (float)focal_length_yParameter.Value; }
                set { focal_length_yParameter.Value = value; }
            }
            /// <summary>
            /// The optical center coordinates are float, read and written like the focal lengths.
            /// </summary>
            public RalnoZa.Parameter optical_center_xParameter
            {
                get { return m_parameter["optical_center_x"]; }
            }
            public float optical_center_x
            {
                get { return (float)optical_center_xParameter.Value; }
                set { optical_center_xParameter.Value = value; }
            }
            public RalnoZa.Parameter optical_center_yParameter
            {
                get { return m_parameter["optical_center_y"]; }
            }
            public float optical_center_y
            {
                get { return (float)optical_center_yParameter.Value; }
                set { optical_center_yParameter.Value = value; }
            }
            /// <summary>
            /// Image sizes are uint. The distorted and undistorted pairs are separate children, so
            /// changing a size here does not resize any grid table.
            /// </summary>
            public RalnoZa.Parameter image_size_distorted_xParameter
            {
                get { return m_parameter["image_size_distorted_x"]; }
            }
            public uint image_size_distorted_x
            {
                get { return (uint)image_size_distorted_xParameter.Value; }
                set { image_size_distorted_xParameter.Value = value; }
            }
            public RalnoZa.Parameter image_size_distorted_yParameter
            {
                get { return m_parameter["image_size_distorted_y"]; }
            }
            public uint image_size_distorted_y
            {
                get { return (uint)image_size_distorted_yParameter.Value; }
                set { image_size_distorted_yParameter.Value = value; }
            }
            public RalnoZa.Parameter image_size_undistorted_xParameter
            {
                get { return m_parameter["image_size_undistorted_x"]; }
            }
            public uint image_size_undistorted_x
            {
                get { return (uint)image_size_undistorted_xParameter.Value; }
                set { image_size_undistorted_xParameter.Value = value; }
            }
            public RalnoZa.Parameter image_size_undistorted_yParameter
            {
                get { return m_parameter["image_size_undistorted_y"]; }
            }
            public uint image_size_undistorted_y
            {
                get { return (uint)image_size_undistorted_yParameter.Value; }
                set { image_size_undistorted_yParameter.Value = value; }
            }

            /// <summary>
            /// Table wrapper over an int array. The four grid wrappers behave the same apart from
            /// the child names they look up.
            /// </summary>
            public class distorted_input_to_undistorted_ldc_grid_x_tabClass
            {
                protected RalnoZa.Parameter m_parameter;

                public distorted_input_to_undistorted_ldc_grid_x_tabClass(RalnoZa.Parameter parameter= null )
                {
                    m_parameter= null ;

                    if (parameter!= null )
                    {
                        Initialize(parameter);
                    }
                }
                public RalnoZa.Parameter Parameter
                {
                    get { return m_parameter; }
                    set { Initialize(value); }
                }
                public event System.EventHandler Modified;
                private void Initialize(RalnoZa.Parameter parameter)
                {
                    if (m_parameter!= null )
                    {
                        m_parameter.Modified -= new System.EventHandler(HeaderObject_Modified);
                    }

                    m_parameter= parameter;
                    // The int type argument matches the property below. Find's result, null
                    // included, goes straight to the helper.
                    distorted_input_to_undistorted_ldc_grid_x =new  ParameterSimpleTypeArrayHelper<int>(m_parameter.Find("distorted_input_to_undistorted_ldc_grid_x"));

                    m_parameter.Modified += new System.EventHandler(HeaderObject_Modified);
                }

                private void HeaderObject_Modified(System.Object sender, System.EventArgs e)
                {
                    if (Modified != null)
                        Modified(this, new System.EventArgs());
                }

                /// <summary>
                /// Read-only from outside; replaced only when this table wrapper is rebound.
                /// </summary>
                public RalnoZa.ParameterSimpleTypeArrayHelper<int> distorted_input_to_undistorted_ldc_grid_x { get; private set; }
            }

            /// <summary>
            /// Partner of the x table for the same direction, bound to a separate child, so
            /// rebinding one does not rebind the other.
            /// </summary>
            public class distorted_input_to_undistorted_ldc_grid_y_tabClass
            {
                protected RalnoZa.Parameter m_parameter;

                public distorted_input_to_undistorted_ldc_grid_y_tabClass(RalnoZa.Parameter parameter= null )
                {
                    m_parameter= null ;

                    if (parameter!= null )
                    {
                        Initialize(parameter);
                    }
                }
                public RalnoZa.Parameter Parameter
                {
                    get { return m_parameter; }
                    set { Initialize(value); }
                }
                public event System.EventHandler Modified;
                private void Initialize(RalnoZa.Parameter parameter)
                {
                    if (m_parameter!= null )
                    {
                        m_parameter.Modified -= new System.EventHandler(HeaderObject_Modified);
                    }

                    m_parameter= parameter;
                    // Looked up under distorted_input_to_undistorted_ldc_grid_y_tab, not under the
                    // x table's parameter.
                    distorted_input_to_undistorted_ldc_grid_y =new  ParameterSimpleTypeArrayHelper<int>(m_parameter.Find("distorted_input_to_undistorted_ldc_grid_y"));

                    m_parameter.Modified += new System.EventHandler(HeaderObject_Modified);
                }

                private void HeaderObject_Modified(System.Object sender, System.EventArgs e)
                {
                    if (Modified != null)
                        Modified(this, new System.EventArgs());
                }

                public RalnoZa.ParameterSimpleTypeArrayHelper<int> distorted_input_to_undistorted_ldc_grid_y { get; private set; }
            }

            /// <summary>
            /// Grid table for the opposite direction, x component, with the same int element type.
            /// </summary>
            public class undistorted_to_distorted_input_ldc_grid_x_tabClass
            {
                protected RalnoZa.Parameter m_parameter;

                public undistorted_to_distorted_input_ldc_grid_x_tabClass(RalnoZa.Parameter parameter= null )
                {
                    m_parameter= null ;

                    if (parameter!= null )
                    {
                        Initialize(parameter);
                    }
                }
                public RalnoZa.Parameter Parameter
                {
                    get { return m_parameter; }
                    set { Initialize(value); }
                }
                public event System.EventHandler Modified;
                private void Initialize(RalnoZa.Parameter parameter)
                {
                    if (m_parameter!= null )
                    {
                        m_parameter.Modified -= new System.EventHandler(HeaderObject_Modified);
                    }

                    m_parameter= parameter;
                    // A new helper is created on every Initialize; code holding the earlier helper
                    // keeps that object.
                    undistorted_to_distorted_input_ldc_grid_x =new  ParameterSimpleTypeArrayHelper<int>(m_parameter.Find("undistorted_to_distorted_input_ldc_grid_x"));

                    m_parameter.Modified += new System.EventHandler(HeaderObject_Modified);
                }

                private void HeaderObject_Modified(System.Object sender, System.EventArgs e)
                {
                    if (Modified != null)
                        Modified(this, new System.EventArgs());
                }

                public RalnoZa.ParameterSimpleTypeArrayHelper<int> undistorted_to_distorted_input_ldc_grid_x { get; private set; }
            }

            /// <summary>
            /// y component for the undistorted-to-distorted direction.
            /// </summary>
            public class undistorted_to_distorted_input_ldc_grid_y_tabClass
            {
                protected RalnoZa.Parameter m_parameter;

                public undistorted_to_distorted_input_ldc_grid_y_tabClass(RalnoZa.Parameter parameter= null )
                {
                    m_parameter= null ;

                    if (parameter!= null )
                    {
                        Initialize(parameter);
                    }
                }
                public RalnoZa.Parameter Parameter
                {
                    get { return m_parameter; }
                    set { Initialize(value); }
                }
                public event System.EventHandler Modified;
                private void Initialize(RalnoZa.Parameter parameter)
                {
                    if (m_parameter!= null )
                    {
                        m_parameter.Modified -= new System.EventHandler(HeaderObject_Modified);
                    }

                    m_parameter= parameter;
                    // Attaching after this line means a lookup or helper construction that throws
                    // leaves no handler on the new table parameter.
                    undistorted_to_distorted_input_ldc_grid_y =new  ParameterSimpleTypeArrayHelper<int>(m_parameter.Find("undistorted_to_distorted_input_ldc_grid_y"));

                    m_parameter.Modified += new System.EventHandler(HeaderObject_Modified);
                }

                private void HeaderObject_Modified(System.Object sender, System.EventArgs e)
                {
                    if (Modified != null)
                        Modified(this, new System.EventArgs());
                }

                /// <summary>
                /// Exposed the same way as the other grid helpers, with a private setter.
                /// </summary>
                public RalnoZa.ParameterSimpleTypeArrayHelper<int> undistorted_to_distorted_input_ldc_grid_y { get; private set; }
            }

            /// <summary>
            /// The only table under lens_distortion_correction with float elements; the four grid
            /// tables use int.
            /// </summary>
            public class model_parameters_tabClass
            {
                protected RalnoZa.Parameter m_parameter;

                public model_parameters_tabClass(RalnoZa.Parameter parameter= null )
                {
                    m_parameter= null ;

                    if (parameter!= null )
                    {
                        Initialize(parameter);
                    }
                }
                public RalnoZa.Parameter Parameter
                {
                    get { return m_parameter; }
                    set { Initialize(value); }
                }
                public event System.EventHandler Modified;
                private void Initialize(RalnoZa.Parameter parameter)
                {
                    if (m_parameter!= null )
                    {
                        m_parameter.Modified -= new System.EventHandler(HeaderObject_Modified);
                    }

                    m_parameter= parameter;
                    // The float type argument has to agree with the float type of model_parameters
                    // below.
                    model_parameters =new  ParameterSimpleTypeArrayHelper<float>(m_parameter.Find("model_parameters"));

                    m_parameter.Modified += new System.EventHandler(HeaderObject_Modified);
                }

                private void HeaderObject_Modified(System.Object sender, System.EventArgs e)
                {
                    if (Modified != null)
                        Modified(this, new System.EventArgs());
                }

                /// <summary>
                /// Replaced only by this wrapper's Initialize; readers get whichever helper the
                /// latest bind created.
                /// </summary>
                public RalnoZa.ParameterSimpleTypeArrayHelper<float> model_parameters { get; private set; }
            }

        }

    }
}
