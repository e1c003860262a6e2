/*
 * Binds one region's filter settings to a parameter tree. It has nine unsigned scalars and one
 * float, each read and written by child name on every access, plus six nested table wrappers that
 * each expose an indexed array. Binding happens in Initialize, which is reached from the
 * constructor or the Parameter setter. Initialize unhooks the old tree's Modified event, rebuilds
 * all six tables from the new tree and hooks the new one. Each table wrapper repeats that
 * bind-and-relay pattern one level down, and its inner element class indexes the array child
 * directly.
 */
namespace abf_3_4_0_ss
{
    /// <summary>
    /// Typed view over one region's filter settings held in a RalnoZa.Parameter tree.
    /// Scalars are read and written straight through to child parameters by name, and the six
    /// lookup tables get their own wrappers built from the same tree.
    /// </summary>
    public class abf34_rgn_dataTypeClass
    {
        /// <summary>
        /// The six table wrappers stay null until a tree is bound, and every bind replaces all six
        /// with new objects, so a reference taken before a rebind still points into the old tree.
        /// </summary>
        public abf34_rgn_dataTypeClass.noise_stdlut_level_tabClass noise_stdlut_level_tab;
        public abf34_rgn_dataTypeClass.distance_ker_tabClass distance_ker_tab;
        public abf34_rgn_dataTypeClass.curve_offset_tabClass curve_offset_tab;
        public abf34_rgn_dataTypeClass.noise_prsv_lo_tabClass noise_prsv_lo_tab;
        public abf34_rgn_dataTypeClass.noise_prsv_hi_tabClass noise_prsv_hi_tab;
        public abf34_rgn_dataTypeClass.radial_gain_tabClass radial_gain_tab;
        /// <summary>
        /// The bound tree root. It is null after constructing without an argument, and then every
        /// scalar accessor throws NullReferenceException when it indexes this field.
        /// </summary>
        protected RalnoZa.Parameter m_parameter;
        /// <summary>
        /// With no argument nothing is bound and no event is hooked; assign Parameter before
        /// touching any scalar or table.
        /// </summary>
        public abf34_rgn_dataTypeClass(RalnoZa.Parameter parameter = null)
        {
            this.m_parameter = null;
            if ((object)parameter != null)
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
            // Rebinding runs the full Initialize, so the value must be non-null, because
            // Initialize calls Find on it straight away.
            set
            {
                this.Initialize(value);
            }
        }
        /// <summary>
        /// Raised with this wrapper as sender whenever the bound node raises its own Modified, so
        /// subscribers never see which tree node fired.
        /// </summary>
        public event System.EventHandler Modified;
        /// <summary>
        /// The order matters. The old node is unhooked before the field is overwritten, because
        /// afterwards no reference to it is left to unhook from, and the new node is hooked only
        /// after all tables are built.
        /// </summary>
        private void Initialize(RalnoZa.Parameter parameter)
        {
            if ((object)this.m_parameter != null)
            {
                this.m_parameter.Modified -= new System.EventHandler(this.HeaderObject_Modified);
            }
            this.m_parameter = parameter;
            // Tables are located with Find rather than the name indexer. If Find yields null for a
            // name, that table wrapper is still created but left unbound, with its inner array
            // field null.
            this.noise_stdlut_level_tab = new abf34_rgn_dataTypeClass.noise_stdlut_level_tabClass(this.m_parameter.Find("noise_stdlut_level_tab"));
            this.distance_ker_tab = new abf34_rgn_dataTypeClass.distance_ker_tabClass(this.m_parameter.Find("distance_ker_tab"));
            this.curve_offset_tab = new abf34_rgn_dataTypeClass.curve_offset_tabClass(this.m_parameter.Find("curve_offset_tab"));
            this.noise_prsv_lo_tab = new abf34_rgn_dataTypeClass.noise_prsv_lo_tabClass(this.m_parameter.Find("noise_prsv_lo_tab"));
            this.noise_prsv_hi_tab = new abf34_rgn_dataTypeClass.noise_prsv_hi_tabClass(this.m_parameter.Find("noise_prsv_hi_tab"));
            this.radial_gain_tab = new abf34_rgn_dataTypeClass.radial_gain_tabClass(this.m_parameter.Find("radial_gain_tab"));
            // Hooking a new delegate to the same method lets the -= above remove it on the next
            // rebind, since delegates with the same target and method compare equal.
            this.m_parameter.Modified += new System.EventHandler(this.HeaderObject_Modified);
        }
        /// <summary>
        /// Relays the node's change as this wrapper's own event, replacing the sender and passing
        /// fresh, empty event args; the null check skips the call when nobody is subscribed.
        /// </summary>
        private void HeaderObject_Modified(object sender, System.EventArgs e)
        {
            if (this.Modified != null)
            {
                this.Modified((object)this, new System.EventArgs());
            }
        }
        /// <summary>
        /// Looks the child up by name on each call rather than caching it, so after a rebind it
        /// returns the new tree's node.
        /// </summary>
        public RalnoZa.Parameter bpc_fmaxParameter
        {
            get
            {
                return this.m_parameter["bpc_fmax"];
            }
        }
        public uint bpc_fmax
        {
            get
            {
                // The cast is an unbox, so the stored object must be exactly a boxed uint; a value
                // stored as a boxed int 5 throws InvalidCastException here even though 5 fits in
                // uint.
                return (uint)this.bpc_fmaxParameter.Value;
            }
            set
            {
                // Writing boxes a uint, which is the form the getter's unbox expects.
                this.bpc_fmaxParameter.Value = (object)value;
            }
        }
        public RalnoZa.Parameter bpc_fminParameter
        {
            get
            {
                return this.m_parameter["bpc_fmin"];
            }
        }
        /// <summary>
        /// Same name-lookup pattern as bpc_fmax against the child named bpc_fmin. The name is
        /// resolved only when the property is used, never at bind time, so Initialize does not
        /// check that it exists.
        /// </summary>
        public uint bpc_fmin
        {
            get
            {
                return (uint)this.bpc_fminParameter.Value;
            }
            set
            {
                this.bpc_fminParameter.Value = (object)value;
            }
        }

        public RalnoZa.Parameter bpc_maxshftParameter
        {
            get
            {
                return this.m_parameter["bpc_maxshft"];
            }
        }
        /// <summary>
        /// Both read and write resolve the child through the indexer, and the only copy of the
        /// value is the one held in the tree, not in this wrapper.
        /// </summary>
        public uint bpc_maxshft
        {
            get
            {
                return (uint)this.bpc_maxshftParameter.Value;
            }
            set
            {
                this.bpc_maxshftParameter.Value = (object)value;
            }
        }
        public RalnoZa.Parameter bpc_minshftParameter
        {
            get
            {
                return this.m_parameter["bpc_minshft"];
            }
        }
        public uint bpc_minshft
        {
            get
            {
                return (uint)this.bpc_minshftParameter.Value;
            }
            set
            {
                this.bpc_minshftParameter.Value = (object)value;
            }
        }
        public RalnoZa.Parameter bpc_offsetParameter
        {
            get
            {
                return this.m_parameter["bpc_offset"];
            }
        }
        /// <summary>
        /// Each access costs one name lookup in the tree, so code that reads this in a loop repeats
        /// the lookup every time.
        /// </summary>
        public uint bpc_offset
        {
            get
            {
                return (uint)this.bpc_offsetParameter.Value;
            }
            set
            {
                this.bpc_offsetParameter.Value = (object)value;
            }
        }
        /// <summary>
        /// Exposes the raw node so callers can reach members of the node itself, beyond the unboxed
        /// value the next property offers.
        /// </summary>
        public RalnoZa.Parameter blk_pix_matching_rbParameter
        {
            get
            {
                return this.m_parameter["blk_pix_matching_rb"];
            }
        }
        public uint blk_pix_matching_rb
        {
            get
            {
                return (uint)this.blk_pix_matching_rbParameter.Value;
            }
            set
            {
                this.blk_pix_matching_rbParameter.Value = (object)value;
            }
        }
        public RalnoZa.Parameter blk_pix_matching_gParameter
        {
            get
            {
                return this.m_parameter["blk_pix_matching_g"];
            }
        }
        public uint blk_pix_matching_g
        {
            get
            {
                return (uint)this.blk_pix_matching_gParameter.Value;
            }
            set
            {
                this.blk_pix_matching_gParameter.Value = (object)value;
            }
        }
        public RalnoZa.Parameter noise_prsv_anchor_loParameter
        {
            get
            {
                return this.m_parameter["noise_prsv_anchor_lo"];
            }
        }
        /// <summary>
        /// Nothing in this class relates the lo and hi anchors, and no ordering between them is
        /// enforced here.
        /// </summary>
        public uint noise_prsv_anchor_lo
        {
            get
            {
                return (uint)this.noise_prsv_anchor_loParameter.Value;
            }
            set
            {
                this.noise_prsv_anchor_loParameter.Value = (object)value;
            }
        }
        public RalnoZa.Parameter noise_prsv_anchor_hiParameter
        {
            get
            {
                return this.m_parameter["noise_prsv_anchor_hi"];
            }
        }
        public uint noise_prsv_anchor_hi
        {
            get
            {
                return (uint)this.noise_prsv_anchor_hiParameter.Value;
            }
            set
            {
                this.noise_prsv_anchor_hiParameter.Value = (object)value;
            }
        }
        public RalnoZa.Parameter edge_softnessParameter
        {
            get
            {
                return this.m_parameter["edge_softness"];
            }
        }
        public float edge_softness
        {
            get
            {
                // Unboxes a float, so a boxed double such as 0.5 stored by other code throws
                // InvalidCastException rather than being narrowed.
                return (float)this.edge_softnessParameter.Value;
            }
            set
            {
                // Boxes the float as it is, with no range check or rounding.
                this.edge_softnessParameter.Value = (object)value;
            }
        }
        /// <summary>
        /// Wraps the node that holds the noise_stdlut_level array. It binds and relays Modified
        /// like the outer class and keeps one element wrapper for indexed access, and the outer
        /// class builds it from Find during its own Initialize.
        /// </summary>
        public class noise_stdlut_level_tabClass
        {
            /// <summary>
            /// Element accessor built at bind time from the array child. It is replaced on every
            /// rebind and stays null while this table is unbound.
            /// </summary>
            public abf34_rgn_dataTypeClass.noise_stdlut_level_tabClass.noise_stdlut_levelClass noise_stdlut_level;
            protected RalnoZa.Parameter m_parameter;
            /// <summary>
            /// Passing null, which the outer class does whenever its Find yields null, leaves this
            /// wrapper unbound with no event hooked.
            /// </summary>
            public noise_stdlut_level_tabClass(RalnoZa.Parameter parameter = null)
            {
                this.m_parameter = null;
                if ((object)parameter != null)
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
            /// <summary>
            /// Follows the same unhook, bind, rebuild and hook order as the outer Initialize, but
            /// with a single array child.
            /// </summary>
            private void Initialize(RalnoZa.Parameter parameter)
            {
                if ((object)this.m_parameter != null)
                {
                    this.m_parameter.Modified -= new System.EventHandler(this.HeaderObject_Modified);
                }
                this.m_parameter = parameter;
                // The array child is found here with Find, while noise_stdlut_levelCount reaches
                // it through the name indexer; both resolve the same name.
                this.noise_stdlut_level = new abf34_rgn_dataTypeClass.noise_stdlut_level_tabClass.noise_stdlut_levelClass(this.m_parameter.Find("noise_stdlut_level"));
                this.m_parameter.Modified += new System.EventHandler(this.HeaderObject_Modified);
            }
            private void HeaderObject_Modified(object sender, System.EventArgs e)
            {
                if (this.Modified != null)
                {
                    this.Modified((object)this, new System.EventArgs());
                }
            }

            /// <summary>
            /// Counts the array child looked up afresh by name rather than through the element
            /// wrapper, so it reports the tree's current length, converted to uint.
            /// </summary>
            public uint noise_stdlut_levelCount
            {
                get
                {
                    return (uint)this.m_parameter["noise_stdlut_level"].Count;
                }
            }

            /// <summary>
            /// Thin indexer over one array node fixed at construction. It has no Parameter setter
            /// and no Modified event, so it is rebound only when its owning table wrapper creates a
            /// new one.
            /// </summary>
            public class noise_stdlut_levelClass
            {
                protected RalnoZa.Parameter m_parameter;
                public noise_stdlut_levelClass(RalnoZa.Parameter parameter)
                {
                    this.m_parameter = parameter;
                }
                public float this[int index]
                {
                    get
                    {
                        // The index goes straight to the node's indexer with no bounds check here,
                        // and the element must hold a boxed float; index 2 reads the third
                        // element's Value.
                        return (float)this.m_parameter[index].Value;
                    }
                    set
                    {
                        // Boxes the value as float, matching the getter's unbox.
                        this.m_parameter[index].Value = (object)value;
                    }
                }
                public RalnoZa.Parameter Parameter
                {
                    get
                    {
                        return this.m_parameter;
                    }
                }
            }
        }
        /// <summary>
        /// Same bind-and-relay shape as noise_stdlut_level_tabClass, but its elements are unsigned
        /// integers.
        /// </summary>
        public class distance_ker_tabClass
        {
            public abf34_rgn_dataTypeClass.distance_ker_tabClass.distance_kerClass distance_ker;
            protected RalnoZa.Parameter m_parameter;
            public distance_ker_tabClass(RalnoZa.Parameter parameter = null)
            {
                this.m_parameter = null;
                if ((object)parameter != null)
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
                if ((object)this.m_parameter != null)
                {
                    this.m_parameter.Modified -= new System.EventHandler(this.HeaderObject_Modified);
                }
                this.m_parameter = parameter;
                // If the array child is absent and Find yields null, the element wrapper holds
                // null and its indexer throws NullReferenceException on use.
                this.distance_ker = new abf34_rgn_dataTypeClass.distance_ker_tabClass.distance_kerClass(this.m_parameter.Find("distance_ker"));
                this.m_parameter.Modified += new System.EventHandler(this.HeaderObject_Modified);
            }
            private void HeaderObject_Modified(object sender, System.EventArgs e)
            {
                if (this.Modified != null)
                {
                    this.Modified((object)this, new System.EventArgs());
                }
            }

            /// <summary>
            /// Valid indexes for distance_ker run from zero to this count minus one, so 0 to 4 when
            /// the count is 5.
            /// </summary>
            public uint distance_kerCount
            {
                get
                {
                    return (uint)this.m_parameter["distance_ker"].Count;
                }
            }

            public class distance_kerClass
            {
                protected RalnoZa.Parameter m_parameter;
                public distance_kerClass(RalnoZa.Parameter parameter)
                {
                    this.m_parameter = parameter;
                }
                /// <summary>
                /// Elements unbox as uint, so each must be stored as a boxed uint; the setter keeps
                /// that form.
                /// </summary>
                public uint this[int index]
                {
                    get
                    {
                        return (uint)this.m_parameter[index].Value;
                    }
                    set
                    {
                        this.m_parameter[index].Value = (object)value;
                    }
                }
                public RalnoZa.Parameter Parameter
                {
                    get
                    {
                        return this.m_parameter;
                    }
                }
            }
        }
        /// <summary>
        /// Another single-array table wrapper, whose curve_offset elements are unsigned integers
        /// like those of distance_ker.
        /// </summary>
        public class curve_offset_tabClass
        {
            public abf34_rgn_dataTypeClass.curve_offset_tabClass.curve_offsetClass curve_offset;
            protected RalnoZa.Parameter m_parameter;
            public curve_offset_tabClass(RalnoZa.Parameter parameter = null)
            {
                this.m_parameter = null;
                if ((object)parameter != null)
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
                if ((object)this.m_parameter != null)
                {
                    this.m_parameter.Modified -= new System.EventHandler(this.HeaderObject_Modified);
                }
                this.m_parameter = parameter;
                // Replaced whenever this table is rebound, while element wrappers handed out
                // earlier keep the old array node.
                this.curve_offset = new abf34_rgn_dataTypeClass.curve_offset_tabClass.curve_offsetClass(this.m_parameter.Find("curve_offset"));
                this.m_parameter.Modified += new System.EventHandler(this.HeaderObject_Modified);
            }
            private void HeaderObject_Modified(object sender, System.EventArgs e)
            {
                if (this.Modified != null)
                {
                    this.Modified((object)this, new System.EventArgs());
                }
            }

            public uint curve_offsetCount
            {
                get
                {
                    // Read live through the name indexer on every call.
                    return (uint)this.m_parameter["curve_offset"].Count;
                }
            }

            public class curve_offsetClass
            {
                protected RalnoZa.Parameter m_parameter;
                public curve_offsetClass(RalnoZa.Parameter parameter)
                {
                    this.m_parameter = parameter;
                }
                /// <summary>
                /// Only unboxing is done here, so an element stored as a float or an int throws
                /// InvalidCastException.
                /// </summary>
                public uint this[int index]
                {
                    get
                    {
                        return (uint)this.m_parameter[index].Value;
                    }
                    set
                    {
                        this.m_parameter[index].Value = (object)value;
                    }
                }
                public RalnoZa.Parameter Parameter
                {
                    get
                    {
                        return this.m_parameter;
                    }
                }
            }
        }
        /// <summary>
        /// Table wrapper for the noise_prsv_lo array, with float elements. The outer
        /// noise_prsv_anchor_lo scalar is a separate child, and this code does not tie it to the
        /// table.
        /// </summary>
        public class noise_prsv_lo_tabClass
        {
            public abf34_rgn_dataTypeClass.noise_prsv_lo_tabClass.noise_prsv_loClass noise_prsv_lo;
            protected RalnoZa.Parameter m_parameter;
            public noise_prsv_lo_tabClass(RalnoZa.Parameter parameter = null)
            {
                this.m_parameter = null;
                if ((object)parameter != null)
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
                if ((object)this.m_parameter != null)
                {
                    this.m_parameter.Modified -= new System.EventHandler(this.HeaderObject_Modified);
                }
                this.m_parameter = parameter;
                this.noise_prsv_lo = new abf34_rgn_dataTypeClass.noise_prsv_lo_tabClass.noise_prsv_loClass(this.m_parameter.Find("noise_prsv_lo"));
                this.m_parameter.Modified += new System.EventHandler(this.HeaderObject_Modified);
            }
            private void HeaderObject_Modified(object sender, System.EventArgs e)
            {
                if (this.Modified != null)
                {
                    this.Modified((object)this, new System.EventArgs());
                }
            }

            /// <summary>
            /// Reading this requires the table to be bound, since it indexes m_parameter.
            /// </summary>
            public uint noise_prsv_loCount
            {
                get
                {
                    return (uint)this.m_parameter["noise_prsv_lo"].Count;
                }
            }

            public class noise_prsv_loClass
            {
                protected RalnoZa.Parameter m_parameter;
                public noise_prsv_loClass(RalnoZa.Parameter parameter)
                {
                    this.m_parameter = parameter;
                }
                /// <summary>
                /// Float elements, unboxed on read and boxed on write; the index is not
                /// range-checked here.
                /// </summary>
                public float this[int index]
                {
                    get
                    {
                        return (float)this.m_parameter[index].Value;
                    }
                    set
                    {
                        this.m_parameter[index].Value = (object)value;
                    }
                }
                public RalnoZa.Parameter Parameter
                {
                    get
                    {
                        return this.m_parameter;
                    }
                }
            }
        }
        /// <summary>
        /// Mirror of noise_prsv_lo_tabClass for the noise_prsv_hi array. The two tables are bound
        /// independently, and nothing here requires them to have equal lengths.
        /// </summary>
        public class noise_prsv_hi_tabClass
        {
            public abf34_rgn_dataTypeClass.noise_prsv_hi_tabClass.noise_prsv_hiClass noise_prsv_hi;
            protected RalnoZa.Parameter m_parameter;
            public noise_prsv_hi_tabClass(RalnoZa.Parameter parameter = null)
            {
                this.m_parameter = null;
                if ((object)parameter != null)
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
                if ((object)this.m_parameter != null)
                {
                    this.m_parameter.Modified -= new System.EventHandler(this.HeaderObject_Modified);
                }
                this.m_parameter = parameter;
                this.noise_prsv_hi = new abf34_rgn_dataTypeClass.noise_prsv_hi_tabClass.noise_prsv_hiClass(this.m_parameter.Find("noise_prsv_hi"));
                this.m_parameter.Modified += new System.EventHandler(this.HeaderObject_Modified);
            }
            private void HeaderObject_Modified(object sender, System.EventArgs e)
            {
                if (this.Modified != null)
                {
                    this.Modified((object)this, new System.EventArgs());
                }
            }

            public uint noise_prsv_hiCount
            {
                get
                {
                    return (uint)this.m_parameter["noise_prsv_hi"].Count;
                }
            }

            public class noise_prsv_hiClass
            {
                protected RalnoZa.Parameter m_parameter;
                public noise_prsv_hiClass(RalnoZa.Parameter parameter)
                {
                    this.m_parameter = parameter;
                }
                public float this[int index]
                {
                    get
                    {
                        return (float)this.m_parameter[index].Value;
                    }
                    set
                    {
                        this.m_parameter[index].Value = (object)value;
                    }
                }
                public RalnoZa.Parameter Parameter
                {
                    get
                    {
                        return this.m_parameter;
                    }
                }
            }
        }
        /// <summary>
        /// Last of the six tables, holding float radial_gain elements. Its Modified relays only the
        /// table node's own event.
        /// </summary>
        public class radial_gain_tabClass
        {
            public abf34_rgn_dataTypeClass.radial_gain_tabClass.radial_gainClass radial_gain;
            protected RalnoZa.Parameter m_parameter;
            public radial_gain_tabClass(RalnoZa.Parameter parameter = null)
            {
                this.m_parameter = null;
                if ((object)parameter != null)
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
                if ((object)this.m_parameter != null)
                {
                    this.m_parameter.Modified -= new System.EventHandler(this.HeaderObject_Modified);
                }
                this.m_parameter = parameter;
                this.radial_gain = new abf34_rgn_dataTypeClass.radial_gain_tabClass.radial_gainClass(this.m_parameter.Find("radial_gain"));
                this.m_parameter.Modified += new System.EventHandler(this.HeaderObject_Modified);
            }
            private void HeaderObject_Modified(object sender, System.EventArgs e)
            {
                if (this.Modified != null)
                {
                    this.Modified((object)this, new System.EventArgs());
                }
            }
            /// <summary>
            /// Like the other counts, this throws NullReferenceException when the table wrapper is
            /// unbound, because m_parameter is then null.
            /// </summary>
            public uint radial_gainCount
            {
                get
                {
                    return (uint)this.m_parameter["radial_gain"].Count;
                }
            }

            public class radial_gainClass
            {
                protected RalnoZa.Parameter m_parameter;
                public radial_gainClass(RalnoZa.Parameter parameter)
                {
                    this.m_parameter = parameter;
                }
                /// <summary>
                /// Float elements, with the same unbox rule as the other float tables.
                /// </summary>
                public float this[int index]
                {
                    get
                    {
                        return (float)this.m_parameter[index].Value;
                    }
                    set
                    {
                        this.m_parameter[index].Value = (object)value;
                    }
                }
                /// <summary>
                /// Exposes the bound array node for operations the indexer lacks, such as reading
                /// its Count directly.
                /// </summary>
                public RalnoZa.Parameter Parameter
                {
                    get
                    {
                        return this.m_parameter;
                    }
                }
            }
        }
    }
}
