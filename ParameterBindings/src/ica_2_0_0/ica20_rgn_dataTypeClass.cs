/*
 * Binds one region node of the parameter tree. Its nine table fields each wrap a named child, and
 * y_interpolation_type reads and writes a leaf through the node's indexer. Setting Parameter looks
 * up every child again and replaces all nine table wrappers. Each nested table class follows one
 * pattern: it holds a single Int32 array helper, rebuilds that helper when rebound, and passes on
 * its own node's Modified event. Nothing links the nested wrappers' events to this class's event;
 * each source raises its own.
 */
namespace ica_2_0_0
{
    public class ica20_rgn_dataTypeClass
    {
        /// <summary>
        /// All nine fields stay null while no parameter has been set, because only Initialize
        /// assigns them.
        /// </summary>
        public ica20_rgn_dataTypeClass.ctc_grid_x_tabClass ctc_grid_x_tab;
        public ica20_rgn_dataTypeClass.ctc_grid_y_tabClass ctc_grid_y_tab;
        public ica20_rgn_dataTypeClass.opg_interpolation_lut_0_tabClass opg_interpolation_lut_0_tab;
        public ica20_rgn_dataTypeClass.opg_interpolation_lut_1_tabClass opg_interpolation_lut_1_tab;
        public ica20_rgn_dataTypeClass.opg_interpolation_lut_2_tabClass opg_interpolation_lut_2_tab;
        public ica20_rgn_dataTypeClass.distorted_input_to_undistorted_ldc_grid_x_tabClass distorted_input_to_undistorted_ldc_grid_x_tab;
        public ica20_rgn_dataTypeClass.distorted_input_to_undistorted_ldc_grid_y_tabClass distorted_input_to_undistorted_ldc_grid_y_tab;
        public ica20_rgn_dataTypeClass.undistorted_to_lens_distorted_output_ld_grid_x_tabClass undistorted_to_lens_distorted_output_ld_grid_x_tab;
        public ica20_rgn_dataTypeClass.undistorted_to_lens_distorted_output_ld_grid_y_tabClass undistorted_to_lens_distorted_output_ld_grid_y_tab;
        protected RalnoZa.Parameter m_parameter = null;

        public ica20_rgn_dataTypeClass(RalnoZa.Parameter parameter = null)
        {
            if (parameter != null)
            {
                this.Initialize(parameter);
            }
        }

        public RalnoZa.Parameter Parameter
        {
            get
            {
                return this.m_parameter;
            }

            set
            {
                this.Initialize(value);
            }
        }

        public event System.EventHandler Modified;

        private void Initialize(RalnoZa.Parameter parameter)
        {
            if (this.m_parameter != null)
            {
                // Detaching from the previous node first means a rebound wrapper passes on changes
                // only from the node it now holds. It also means repeated assignments never stack
                // handlers.
                this.m_parameter.Modified -= new System.EventHandler(this.HeaderObject_Modified);
            }

            // Stored before the lookups, because each Find below runs on the new node. A null
            // value fails at the first Find.
            this.m_parameter = parameter;
            // When a child is missing, Find gives null. The nested constructor then skips
            // Initialize, so the table wrapper exists but has a null Parameter and a null helper.
            this.ctc_grid_x_tab = new ica20_rgn_dataTypeClass.ctc_grid_x_tabClass(this.m_parameter.Find("ctc_grid_x_tab"));
            this.ctc_grid_y_tab = new ica20_rgn_dataTypeClass.ctc_grid_y_tabClass(this.m_parameter.Find("ctc_grid_y_tab"));
            this.opg_interpolation_lut_0_tab = new ica20_rgn_dataTypeClass.opg_interpolation_lut_0_tabClass(this.m_parameter.Find("opg_interpolation_lut_0_tab"));
            this.opg_interpolation_lut_1_tab = new ica20_rgn_dataTypeClass.opg_interpolation_lut_1_tabClass(this.m_parameter.Find("opg_interpolation_lut_1_tab"));
            this.opg_interpolation_lut_2_tab = new ica20_rgn_dataTypeClass.opg_interpolation_lut_2_tabClass(this.m_parameter.Find("opg_interpolation_lut_2_tab"));
            this.distorted_input_to_undistorted_ldc_grid_x_tab = new ica20_rgn_dataTypeClass.distorted_input_to_undistorted_ldc_grid_x_tabClass(this.m_parameter.Find("distorted_input_to_undistorted_ldc_grid_x_tab"));
            this.distorted_input_to_undistorted_ldc_grid_y_tab = new ica20_rgn_dataTypeClass.distorted_input_to_undistorted_ldc_grid_y_tabClass(this.m_parameter.Find("distorted_input_to_undistorted_ldc_grid_y_tab"));
            this.undistorted_to_lens_distorted_output_ld_grid_x_tab = new ica20_rgn_dataTypeClass.undistorted_to_lens_distorted_output_ld_grid_x_tabClass(this.m_parameter.Find("undistorted_to_lens_distorted_output_ld_grid_x_tab"));
            this.undistorted_to_lens_distorted_output_ld_grid_y_tab = new ica20_rgn_dataTypeClass.undistorted_to_lens_distorted_output_ld_grid_y_tabClass(this.m_parameter.Find("undistorted_to_lens_distorted_output_ld_grid_y_tab"));
            // Only this node's own Modified is passed on here. The nine table wrappers raise
            // separate events that this class does not subscribe to.
            this.m_parameter.Modified += new System.EventHandler(this.HeaderObject_Modified);
        }

        private void HeaderObject_Modified(object sender, System.EventArgs e)
        {
            if (this.Modified != null)
            {
                // Raised with this wrapper as sender and a new, empty EventArgs, so subscribers
                // never see the parameter object or the original arguments.
                this.Modified(this, new System.EventArgs());
            }
        }

        public RalnoZa.Parameter y_interpolation_typeParameter
        {
            get
            {
                // Looked up on each access with no cached reference, so after Parameter is
                // reassigned it reads the leaf of the new node.
                return this.m_parameter["y_interpolation_type"];
            }
        }

        public uint y_interpolation_type
        {
            get
            {
                // Reads and writes go straight to the parameter's Value; this class keeps no copy
                // of the number.
                return (uint)this.y_interpolation_typeParameter.Value;
            }

            set
            {
                this.y_interpolation_typeParameter.Value = value;
            }
        }

        /// <summary>
        /// Wraps the ctc_grid_x_tab child and exposes its ctc_grid_x entry as an Int32 array
        /// helper. The eight nested classes after it repeat this shape, each with its own child
        /// name.
        /// </summary>
        public class ctc_grid_x_tabClass
        {
            /// <summary>
            /// Stays null when the constructor gets null, and Initialize then never runs, so
            /// ctc_grid_x is null too.
            /// </summary>
            protected RalnoZa.Parameter m_parameter = null;

            public ctc_grid_x_tabClass(RalnoZa.Parameter parameter = null)
            {
                if (parameter != null)
                {
                    this.Initialize(parameter);
                }
            }

            public RalnoZa.Parameter Parameter
            {
                get
                {
                    return this.m_parameter;
                }

                set
                {
                    // Assigning rebinds the whole wrapper. A new helper replaces the old one, and
                    // any reference a caller kept to the old helper still points at the old node's
                    // child.
                    this.Initialize(value);
                }
            }

            public event System.EventHandler Modified;

            private void Initialize(RalnoZa.Parameter parameter)
            {
                if (this.m_parameter != null)
                {
                    this.m_parameter.Modified -= new System.EventHandler(this.HeaderObject_Modified);
                }

                this.m_parameter = parameter;
                // If the ctc_grid_x child is missing, Find returns null and that null is handed to
                // the helper as is; this class adds no check of its own.
                this.ctc_grid_x = new RalnoZa.ParameterSimpleTypeArrayHelper<System.Int32>(this.m_parameter.Find("ctc_grid_x"));
                this.m_parameter.Modified += new System.EventHandler(this.HeaderObject_Modified);
            }

            private void HeaderObject_Modified(object sender, System.EventArgs e)
            {
                if (this.Modified != null)
                {
                    // Subscribers receive this table wrapper as sender, not the parameter whose
                    // event fired.
                    this.Modified(this, new System.EventArgs());
                }
            }

            /// <summary>
            /// The private setter means only Initialize can replace the helper, so the helper
            /// always belongs to the node held in m_parameter.
            /// </summary>
            public RalnoZa.ParameterSimpleTypeArrayHelper<System.Int32> ctc_grid_x { get; private set; }
        }

        /// <summary>
        /// Same binding as ctc_grid_x_tabClass, for the ctc_grid_y_tab child and its ctc_grid_y
        /// entry.
        /// </summary>
        public class ctc_grid_y_tabClass
        {
            protected RalnoZa.Parameter m_parameter = null;

            public ctc_grid_y_tabClass(RalnoZa.Parameter parameter = null)
            {
                if (parameter != null)
                {
                    this.Initialize(parameter);
                }
            }

            public RalnoZa.Parameter Parameter
            {
                get
                {
                    return this.m_parameter;
                }

                set
                {
                    // Rebinding detaches from the old node, then replaces ctc_grid_y with a helper
                    // over the new node's child.
                    this.Initialize(value);
                }
            }

            public event System.EventHandler Modified;

            private void Initialize(RalnoZa.Parameter parameter)
            {
                if (this.m_parameter != null)
                {
                    this.m_parameter.Modified -= new System.EventHandler(this.HeaderObject_Modified);
                }

                this.m_parameter = parameter;
                // A missing ctc_grid_y child is passed on to the helper as null.
                this.ctc_grid_y = new RalnoZa.ParameterSimpleTypeArrayHelper<System.Int32>(this.m_parameter.Find("ctc_grid_y"));
                this.m_parameter.Modified += new System.EventHandler(this.HeaderObject_Modified);
            }

            private void HeaderObject_Modified(object sender, System.EventArgs e)
            {
                if (this.Modified != null)
                {
                    this.Modified(this, new System.EventArgs());
                }
            }

            /// <summary>
            /// Replaced only in Initialize, so it is null while no parameter has been given.
            /// </summary>
            public RalnoZa.ParameterSimpleTypeArrayHelper<System.Int32> ctc_grid_y { get; private set; }
        }

        /// <summary>
        /// Binds the opg_interpolation_lut_0_tab child and exposes its opg_interpolation_lut_0
        /// entry as an Int32 array helper.
        /// </summary>
        public class opg_interpolation_lut_0_tabClass
        {
            protected RalnoZa.Parameter m_parameter = null;

            public opg_interpolation_lut_0_tabClass(RalnoZa.Parameter parameter = null)
            {
                if (parameter != null)
                {
                    this.Initialize(parameter);
                }
            }

            public RalnoZa.Parameter Parameter
            {
                get
                {
                    return this.m_parameter;
                }

                set
                {
                    this.Initialize(value);
                }
            }

            public event System.EventHandler Modified;

            private void Initialize(RalnoZa.Parameter parameter)
            {
                if (this.m_parameter != null)
                {
                    // Removed before m_parameter changes, so the old node no longer reaches this
                    // wrapper's Modified event.
                    this.m_parameter.Modified -= new System.EventHandler(this.HeaderObject_Modified);
                }

                this.m_parameter = parameter;
                // The entry name passed to Find differs from the node name by its _tab suffix;
                // both names must match the tree exactly, or the helper gets null.
                this.opg_interpolation_lut_0 = new RalnoZa.ParameterSimpleTypeArrayHelper<System.Int32>(this.m_parameter.Find("opg_interpolation_lut_0"));
                this.m_parameter.Modified += new System.EventHandler(this.HeaderObject_Modified);
            }

            private void HeaderObject_Modified(object sender, System.EventArgs e)
            {
                if (this.Modified != null)
                {
                    this.Modified(this, new System.EventArgs());
                }
            }

            /// <summary>
            /// A new helper object after every rebind, so callers should read this property again
            /// rather than keep the old reference.
            /// </summary>
            public RalnoZa.ParameterSimpleTypeArrayHelper<System.Int32> opg_interpolation_lut_0 { get; private set; }
        }

        /// <summary>
        /// Binds the opg_interpolation_lut_1_tab child to an Int32 array helper over its
        /// opg_interpolation_lut_1 entry, with the same rebind and event rules as the other tables.
        /// </summary>
        public class opg_interpolation_lut_1_tabClass
        {
            protected RalnoZa.Parameter m_parameter = null;

            public opg_interpolation_lut_1_tabClass(RalnoZa.Parameter parameter = null)
            {
                if (parameter != null)
                {
                    this.Initialize(parameter);
                }
            }

            public RalnoZa.Parameter Parameter
            {
                get
                {
                    return this.m_parameter;
                }

                set
                {
                    this.Initialize(value);
                }
            }

            public event System.EventHandler Modified;

            private void Initialize(RalnoZa.Parameter parameter)
            {
                if (this.m_parameter != null)
                {
                    this.m_parameter.Modified -= new System.EventHandler(this.HeaderObject_Modified);
                }

                this.m_parameter = parameter;
                // Looked up on the node just stored, so the helper always belongs to the current
                // m_parameter.
                this.opg_interpolation_lut_1 = new RalnoZa.ParameterSimpleTypeArrayHelper<System.Int32>(this.m_parameter.Find("opg_interpolation_lut_1"));
                this.m_parameter.Modified += new System.EventHandler(this.HeaderObject_Modified);
            }

            private void HeaderObject_Modified(object sender, System.EventArgs e)
            {
                if (this.Modified != null)
                {
                    this.Modified(this, new System.EventArgs());
                }
            }

            /// <summary>
            /// Null until a non-null parameter is given through the constructor or the Parameter
            /// setter.
            /// </summary>
            public RalnoZa.ParameterSimpleTypeArrayHelper<System.Int32> opg_interpolation_lut_1 { get; private set; }
        }

        /// <summary>
        /// Binds the opg_interpolation_lut_2_tab child in the same way, exposing
        /// opg_interpolation_lut_2 as an Int32 array helper.
        /// </summary>
        public class opg_interpolation_lut_2_tabClass
        {
            protected RalnoZa.Parameter m_parameter = null;

            public opg_interpolation_lut_2_tabClass(RalnoZa.Parameter parameter = null)
            {
                if (parameter != null)
                {
                    this.Initialize(parameter);
                }
            }

            public RalnoZa.Parameter Parameter
            {
                get
                {
                    return this.m_parameter;
                }

                set
                {
                    this.Initialize(value);
                }
            }

            public event System.EventHandler Modified;

            private void Initialize(RalnoZa.Parameter parameter)
            {
                if (this.m_parameter != null)
                {
                    this.m_parameter.Modified -= new System.EventHandler(this.HeaderObject_Modified);
                }

                this.m_parameter = parameter;
                // A missing opg_interpolation_lut_2 child reaches the helper as null rather than
                // stopping the rebind here.
                this.opg_interpolation_lut_2 = new RalnoZa.ParameterSimpleTypeArrayHelper<System.Int32>(this.m_parameter.Find("opg_interpolation_lut_2"));
                this.m_parameter.Modified += new System.EventHandler(this.HeaderObject_Modified);
            }

            /// <summary>
            /// Passes on only this table node's changes; the outer region wrapper raises its own
            /// event separately.
            /// </summary>
            private void HeaderObject_Modified(object sender, System.EventArgs e)
            {
                if (this.Modified != null)
                {
                    this.Modified(this, new System.EventArgs());
                }
            }

            public RalnoZa.ParameterSimpleTypeArrayHelper<System.Int32> opg_interpolation_lut_2 { get; private set; }
        }

        /// <summary>
        /// Binds the distorted_input_to_undistorted_ldc_grid_x_tab child, exposing its grid entry
        /// as an Int32 array helper.
        /// </summary>
        public class distorted_input_to_undistorted_ldc_grid_x_tabClass
        {
            protected RalnoZa.Parameter m_parameter = null;

            public distorted_input_to_undistorted_ldc_grid_x_tabClass(RalnoZa.Parameter parameter = null)
            {
                if (parameter != null)
                {
                    this.Initialize(parameter);
                }
            }

            public RalnoZa.Parameter Parameter
            {
                get
                {
                    return this.m_parameter;
                }

                set
                {
                    this.Initialize(value);
                }
            }

            public event System.EventHandler Modified;

            private void Initialize(RalnoZa.Parameter parameter)
            {
                if (this.m_parameter != null)
                {
                    this.m_parameter.Modified -= new System.EventHandler(this.HeaderObject_Modified);
                }

                this.m_parameter = parameter;
                // The helper is rebuilt on every rebind, so it never refers to a node this wrapper
                // has left.
                this.distorted_input_to_undistorted_ldc_grid_x = new RalnoZa.ParameterSimpleTypeArrayHelper<System.Int32>(this.m_parameter.Find("distorted_input_to_undistorted_ldc_grid_x"));
                this.m_parameter.Modified += new System.EventHandler(this.HeaderObject_Modified);
            }

            private void HeaderObject_Modified(object sender, System.EventArgs e)
            {
                if (this.Modified != null)
                {
                    this.Modified(this, new System.EventArgs());
                }
            }

            /// <summary>
            /// Only Initialize writes this property, so it stays in step with m_parameter.
            /// </summary>
            public RalnoZa.ParameterSimpleTypeArrayHelper<System.Int32> distorted_input_to_undistorted_ldc_grid_x { get; private set; }
        }

        /// <summary>
        /// Binds the distorted_input_to_undistorted_ldc_grid_y_tab child in the same way as its x
        /// counterpart above.
        /// </summary>
        public class distorted_input_to_undistorted_ldc_grid_y_tabClass
        {
            protected RalnoZa.Parameter m_parameter = null;

            public distorted_input_to_undistorted_ldc_grid_y_tabClass(RalnoZa.Parameter parameter = null)
            {
                if (parameter != null)
                {
                    this.Initialize(parameter);
                }
            }

            public RalnoZa.Parameter Parameter
            {
                get
                {
                    return this.m_parameter;
                }

                set
                {
                    this.Initialize(value);
                }
            }

            public event System.EventHandler Modified;

            private void Initialize(RalnoZa.Parameter parameter)
            {
                if (this.m_parameter != null)
                {
                    // Unhooking by a new delegate works because delegate equality compares target
                    // and method, not instances.
                    this.m_parameter.Modified -= new System.EventHandler(this.HeaderObject_Modified);
                }

                this.m_parameter = parameter;
                // A name mismatch here gives Find a null result, which the helper receives
                // unchanged.
                this.distorted_input_to_undistorted_ldc_grid_y = new RalnoZa.ParameterSimpleTypeArrayHelper<System.Int32>(this.m_parameter.Find("distorted_input_to_undistorted_ldc_grid_y"));
                this.m_parameter.Modified += new System.EventHandler(this.HeaderObject_Modified);
            }

            private void HeaderObject_Modified(object sender, System.EventArgs e)
            {
                if (this.Modified != null)
                {
                    this.Modified(this, new System.EventArgs());
                }
            }

            public RalnoZa.ParameterSimpleTypeArrayHelper<System.Int32> distorted_input_to_undistorted_ldc_grid_y { get; private set; }
        }

        /// <summary>
        /// Binds the undistorted_to_lens_distorted_output_ld_grid_x_tab child and exposes its grid
        /// entry as an Int32 array helper.
        /// </summary>
        public class undistorted_to_lens_distorted_output_ld_grid_x_tabClass
        {
            protected RalnoZa.Parameter m_parameter = null;

            public undistorted_to_lens_distorted_output_ld_grid_x_tabClass(RalnoZa.Parameter parameter = null)
            {
                if (parameter != null)
                {
                    this.Initialize(parameter);
                }
            }

            public RalnoZa.Parameter Parameter
            {
                get
                {
                    return this.m_parameter;
                }

                set
                {
                    // Rebinding to null fails in Initialize at the Find call, after the old node
                    // has already been detached.
                    this.Initialize(value);
                }
            }

            public event System.EventHandler Modified;

            private void Initialize(RalnoZa.Parameter parameter)
            {
                if (this.m_parameter != null)
                {
                    this.m_parameter.Modified -= new System.EventHandler(this.HeaderObject_Modified);
                }

                this.m_parameter = parameter;
                // Rebuilt from the node just stored, so earlier helper references keep the
                // previous node.
                this.undistorted_to_lens_distorted_output_ld_grid_x = new RalnoZa.ParameterSimpleTypeArrayHelper<System.Int32>(this.m_parameter.Find("undistorted_to_lens_distorted_output_ld_grid_x"));
                this.m_parameter.Modified += new System.EventHandler(this.HeaderObject_Modified);
            }

            private void HeaderObject_Modified(object sender, System.EventArgs e)
            {
                if (this.Modified != null)
                {
                    this.Modified(this, new System.EventArgs());
                }
            }

            public RalnoZa.ParameterSimpleTypeArrayHelper<System.Int32> undistorted_to_lens_distorted_output_ld_grid_x { get; private set; }
        }

        /// <summary>
        /// Binds the undistorted_to_lens_distorted_output_ld_grid_y_tab child, following the same
        /// pattern as the x table above.
        /// </summary>
        public class undistorted_to_lens_distorted_output_ld_grid_y_tabClass
        {
            protected RalnoZa.Parameter m_parameter = null;

            public undistorted_to_lens_distorted_output_ld_grid_y_tabClass(RalnoZa.Parameter parameter = null)
            {
                if (parameter != null)
                {
                    this.Initialize(parameter);
                }
            }

            public RalnoZa.Parameter Parameter
            {
                get
                {
                    return this.m_parameter;
                }

                set
                {
                    this.Initialize(value);
                }
            }

            public event System.EventHandler Modified;

            private void Initialize(RalnoZa.Parameter parameter)
            {
                if (this.m_parameter != null)
                {
                    this.m_parameter.Modified -= new System.EventHandler(this.HeaderObject_Modified);
                }

                this.m_parameter = parameter;
                // As with every table here, a missing child is passed to the helper as null.
                this.undistorted_to_lens_distorted_output_ld_grid_y = new RalnoZa.ParameterSimpleTypeArrayHelper<System.Int32>(this.m_parameter.Find("undistorted_to_lens_distorted_output_ld_grid_y"));
                this.m_parameter.Modified += new System.EventHandler(this.HeaderObject_Modified);
            }

            private void HeaderObject_Modified(object sender, System.EventArgs e)
            {
                if (this.Modified != null)
                {
                    // The sender is this table wrapper, so one handler can tell the nine tables
                    // apart by sender.
                    this.Modified(this, new System.EventArgs());
                }
            }

            public RalnoZa.ParameterSimpleTypeArrayHelper<System.Int32> undistorted_to_lens_distorted_output_ld_grid_y { get; private set; }
        }
    }
}
