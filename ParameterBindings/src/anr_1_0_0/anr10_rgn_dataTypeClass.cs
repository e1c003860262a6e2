/*
 * Binds a tree of RalnoZa.Parameter nodes to typed members. The root looks up each named group
 * with Find and wraps it, and groups that hold tables wrap each table node in a
 * ParameterSimpleTypeArrayHelper of uint or int. Scalar members use the node's string indexer on
 * every access and cast Value to uint or int. Every wrapper binds the same way: the constructor
 * binds only a non-null node, the Parameter setter rebinds, and Initialize moves the Modified
 * handler from the old node to the new one. Each wrapper re-raises only its own node's Modified
 * event.
 */
namespace anr_1_0_0
{
    /// <summary>
    /// Root of the wrapper tree. It has one public field per group node, and every group wrapper is
    /// rebuilt each time this object is bound to a node.
    /// </summary>
    public class anr10_rgn_dataTypeClass
    {
        /// <summary>
        /// Group fields stay null until the first bind and receive new instances on every rebind. A
        /// reference copied out of this object keeps pointing at the group wrapper of the node it
        /// came from, not at the current one.
        /// </summary>
        public anr10_rgn_dataTypeClass.luma_chroma_filter_configClass luma_chroma_filter_config;
        public anr10_rgn_dataTypeClass.luma_filter_configClass luma_filter_config;
        public anr10_rgn_dataTypeClass.chroma_filter_configClass chroma_filter_config;
        /// <summary>
        /// luma_filter_kernel carries the most scalar keys of any group here, and every one of them
        /// is uint.
        /// </summary>
        public anr10_rgn_dataTypeClass.luma_filter_kernelClass luma_filter_kernel;
        public anr10_rgn_dataTypeClass.chroma_filter_kernelClass chroma_filter_kernel;
        /// <summary>
        /// The luma and chroma peak groups are distinct types that expose the same ten key names.
        /// Each is bound to its own child node, so writing through one never changes the other.
        /// </summary>
        public anr10_rgn_dataTypeClass.luma_peak_managementClass luma_peak_management;
        public anr10_rgn_dataTypeClass.chroma_peak_managementClass chroma_peak_management;
        /// <summary>
        /// Both inter_length groups hold scalars only: two keys in the modification group and nine
        /// in the output indication group.
        /// </summary>
        public anr10_rgn_dataTypeClass.inter_length_thr_modificationClass inter_length_thr_modification;
        public anr10_rgn_dataTypeClass.inter_length_output_indicationClass inter_length_output_indication;
        /// <summary>
        /// grey_treatment is the only scalar-only group with a signed key,
        /// isotropic_filter_blend_factor_offset. All its other keys are uint.
        /// </summary>
        public anr10_rgn_dataTypeClass.grey_treatmentClass grey_treatment;
        public anr10_rgn_dataTypeClass.chroma_filter_extensionClass chroma_filter_extension;
        /// <summary>
        /// The two smoothing groups share most key names but not all. Only the luma type has
        /// transition_smoothing_filter_size, a 5x5 agreement key and a 5x5 kernel shift, and only
        /// the chroma type has a 1x1 kernel shift.
        /// </summary>
        public anr10_rgn_dataTypeClass.luma_smoothing_treatmentClass luma_smoothing_treatment;
        public anr10_rgn_dataTypeClass.chroma_smoothing_treatmentClass chroma_smoothing_treatment;
        /// <summary>
        /// lnr, cnr, the two detection threshold groups and dcblend2 are the only groups whose
        /// wrappers build further table wrappers inside their own Initialize.
        /// </summary>
        public anr10_rgn_dataTypeClass.lnrClass lnr;
        public anr10_rgn_dataTypeClass.cnrClass cnr;
        /// <summary>
        /// Both detection threshold types declare nested table types with the same simple names,
        /// such as y_threshold_per_y_tabClass. The fully qualified names in these field types keep
        /// the two sets apart.
        /// </summary>
        public anr10_rgn_dataTypeClass.luma_filter_detection_thresholdsClass luma_filter_detection_thresholds;
        public anr10_rgn_dataTypeClass.chroma_filter_detection_thresholdsClass chroma_filter_detection_thresholds;
        /// <summary>
        /// dcblend2 has no scalar keys of its own; all its values sit in two uint tables.
        /// </summary>
        public anr10_rgn_dataTypeClass.dcblend2Class dcblend2;

        /// <summary>
        /// The one node this wrapper is bound to. Every group field is derived from it, and its
        /// Modified event is what drives this class's Modified event.
        /// </summary>
        protected RalnoZa.Parameter m_parameter = null;

        /// <summary>
        /// The optional argument allows an unbound wrapper. In that case every group field stays
        /// null until Parameter is assigned.
        /// </summary>
        public anr10_rgn_dataTypeClass(RalnoZa.Parameter parameter = null)
        {
            // A null argument skips Initialize, so no Find call runs and no handler is attached.
            if (parameter != null)
            {
                Initialize(parameter);
            }
        }

        /// <summary>
        /// Returns whatever node Initialize stored last, or null before the first bind.
        /// </summary>
        public RalnoZa.Parameter Parameter
        {
            get
            {
                return m_parameter;
            }
            // Assigning always rebinds, even to the node already held. Unlike the constructor, the
            // setter makes no null check before calling Initialize, and Initialize dereferences
            // the value.
            set
            {
                Initialize(value);
            }
        }

        #region Init
        /// <summary>
        /// Runs in a fixed order: detach from the old node, store the new one, rebuild every group
        /// wrapper from it, then attach. Binding the same node twice leaves exactly one
        /// subscription, because the first step removes the handler the previous call added.
        /// </summary>
        private void Initialize(RalnoZa.Parameter parameter)
        {
            // On the first bind there is no previous node, and this check keeps the detach step
            // from dereferencing null.
            if (m_parameter != null)
            {
                // Without this step, a wrapper rebound to a new node would keep re-raising
                // Modified for changes on the node it left.
                m_parameter.Modified -= HeaderObject_Modified;
            }
            // Must come before the Find calls below, which all go through m_parameter.
            m_parameter = parameter;

			// Each group node is looked up under a name equal to its field name. If Find yields
			// null, the group constructor skips its own Initialize, so the group is created
			// unbound and fails only when one of its members is first used.
			luma_chroma_filter_config = new anr10_rgn_dataTypeClass.luma_chroma_filter_configClass(m_parameter.Find("luma_chroma_filter_config"));
			luma_filter_config = new anr10_rgn_dataTypeClass.luma_filter_configClass(m_parameter.Find("luma_filter_config"));
			// chroma_filter_config uses the same key names as the first four keys of
			// luma_filter_config, but it is bound to a separate node.
			chroma_filter_config = new anr10_rgn_dataTypeClass.chroma_filter_configClass(m_parameter.Find("chroma_filter_config"));
			luma_filter_kernel = new anr10_rgn_dataTypeClass.luma_filter_kernelClass(m_parameter.Find("luma_filter_kernel"));
			// The chroma kernel group holds a single key, while the luma kernel group above it
			// holds many.
			chroma_filter_kernel = new anr10_rgn_dataTypeClass.chroma_filter_kernelClass(m_parameter.Find("chroma_filter_kernel"));
			luma_peak_management = new anr10_rgn_dataTypeClass.luma_peak_managementClass(m_parameter.Find("luma_peak_management"));
			chroma_peak_management = new anr10_rgn_dataTypeClass.chroma_peak_managementClass(m_parameter.Find("chroma_peak_management"));
			// The two inter_length groups are separate nodes with no key names in common.
			inter_length_thr_modification = new anr10_rgn_dataTypeClass.inter_length_thr_modificationClass(m_parameter.Find("inter_length_thr_modification"));
			inter_length_output_indication = new anr10_rgn_dataTypeClass.inter_length_output_indicationClass(m_parameter.Find("inter_length_output_indication"));
			grey_treatment = new anr10_rgn_dataTypeClass.grey_treatmentClass(m_parameter.Find("grey_treatment"));
			// chroma_filter_extension is a scalar-only group; all eighteen of its keys are uint.
			chroma_filter_extension = new anr10_rgn_dataTypeClass.chroma_filter_extensionClass(m_parameter.Find("chroma_filter_extension"));
			luma_smoothing_treatment = new anr10_rgn_dataTypeClass.luma_smoothing_treatmentClass(m_parameter.Find("luma_smoothing_treatment"));
			chroma_smoothing_treatment = new anr10_rgn_dataTypeClass.chroma_smoothing_treatmentClass(m_parameter.Find("chroma_smoothing_treatment"));
			// lnr and cnr each build their own table wrappers inside their Initialize, so this one
			// call binds a whole subtree of wrappers.
			lnr = new anr10_rgn_dataTypeClass.lnrClass(m_parameter.Find("lnr"));
			cnr = new anr10_rgn_dataTypeClass.cnrClass(m_parameter.Find("cnr"));
			// The luma and chroma detection threshold groups are found under different names. Each
			// builds its nested tables under identical names, relative to its own node.
			luma_filter_detection_thresholds = new anr10_rgn_dataTypeClass.luma_filter_detection_thresholdsClass(m_parameter.Find("luma_filter_detection_thresholds"));
			chroma_filter_detection_thresholds = new anr10_rgn_dataTypeClass.chroma_filter_detection_thresholdsClass(m_parameter.Find("chroma_filter_detection_thresholds"));
			// Last group built. No lookup here depends on an earlier one, because each reads only
			// m_parameter.
			dcblend2 = new anr10_rgn_dataTypeClass.dcblend2Class(m_parameter.Find("dcblend2"));
			
            // The handler is attached only after every group is built. If a Find or a group
            // constructor throws, m_parameter already refers to the new node but no handler is
            // attached to it.
            m_parameter.Modified += HeaderObject_Modified;
        }

        /// <summary>
        /// Raised with this root as sender whenever the bound node raises Modified. Group wrappers
        /// raise their own Modified events, and those are not forwarded here.
        /// </summary>
        public event System.EventHandler Modified;
		/// <summary>
		/// Drops the original sender and arguments and passes this wrapper and a new EventArgs
		/// instead. Listeners can tell which wrapper changed, but not which node raised the event.
		/// </summary>
		private void HeaderObject_Modified(object sender, System.EventArgs e)
		{
			// With no listener the event field is null, and raising is skipped.
			if (Modified != null)
				Modified(this, new System.EventArgs());
		}
		#endregion

        /// <summary>
        /// Wraps a group node that holds one scalar key. It binds like the root but builds no child
        /// wrappers.
        /// </summary>
        public class luma_chroma_filter_configClass
        {
            /// <summary>
            /// Bound node; the single property pair below indexes into it on every access.
            /// </summary>
            protected RalnoZa.Parameter m_parameter = null;

            /// <summary>
            /// Passing null, as the root does when Find yields null, leaves this wrapper unbound.
            /// </summary>
            public luma_chroma_filter_configClass(RalnoZa.Parameter parameter = null)
            {
                if (parameter != null)
                {
                    Initialize(parameter);
                }
            }

            /// <summary>
            /// The getter returns the bound node; the setter rebinds without a null check.
            /// </summary>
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

            #region Init
            /// <summary>
            /// Only moves the Modified subscription and stores the node, since this group has no
            /// children to rebuild.
            /// </summary>
            private void Initialize(RalnoZa.Parameter parameter)
            {
                if (m_parameter != null)
                {
                    // Detaches from the previous node so its later changes no longer reach this
                    // wrapper.
                    m_parameter.Modified -= HeaderObject_Modified;
                }
        		// Stored before subscribing, so the handler and the properties below refer to the
        		// same node.
        		m_parameter = parameter;

                // A repeated bind to the same node removes the handler and then adds it back,
                // which keeps a single subscription.
                m_parameter.Modified += HeaderObject_Modified;
            }

            /// <summary>
            /// Listeners attach here to hear of changes on this group's node; the root's Modified
            /// does not relay them.
            /// </summary>
            public event System.EventHandler Modified;
        	/// <summary>
        	/// Re-raises with this wrapper as sender and a fresh EventArgs.
        	/// </summary>
        	private void HeaderObject_Modified(object sender, System.EventArgs e)
        	{
        		if (Modified != null)
        			Modified(this, new System.EventArgs());
        	}
        	#endregion
        

            
            /// <summary>
            /// Indexes the bound node by key on each call instead of caching the child, so a rebind
            /// takes effect on the next access. The key string equals the property name.
            /// </summary>
            public RalnoZa.Parameter threshold_lut_control_avg_block_sizeParameter
            {
                get
                {
                    return m_parameter["threshold_lut_control_avg_block_size"];
                } 
            }
            /// <summary>
            /// Reading casts the child's Value to uint. Writing stores the given uint with no range
            /// check in this class, so any validation is left to the node.
            /// </summary>
            public uint threshold_lut_control_avg_block_size
            {
                get
                {
                    // Each read performs a fresh lookup through the property above, then the cast.
                    return (uint)(threshold_lut_control_avg_block_sizeParameter.Value);
                }
                set
                {
                    // Writes to the child found by key at the time of the call, not to any earlier
                    // node.
                    threshold_lut_control_avg_block_sizeParameter.Value = value;
                }
            }
        }

        /// <summary>
        /// Wraps a group of six uint keys. Like the other scalar-only groups, it builds no child
        /// wrappers.
        /// </summary>
        public class luma_filter_configClass
        {
            /// <summary>
            /// Bound group node; all six property pairs index into it.
            /// </summary>
            protected RalnoZa.Parameter m_parameter = null;

            /// <summary>
            /// Unbound when created from a null node; its members then need Parameter to be
            /// assigned first.
            /// </summary>
            public luma_filter_configClass(RalnoZa.Parameter parameter = null)
            {
                if (parameter != null)
                {
                    Initialize(parameter);
                }
            }

            /// <summary>
            /// The getter exposes the bound node. The setter rebinds this group alone, not the root
            /// that created it.
            /// </summary>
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

            #region Init
            /// <summary>
            /// Swaps the Modified subscription from the old node to the new one. Nothing is cached,
            /// so the properties follow the new node at once.
            /// </summary>
            private void Initialize(RalnoZa.Parameter parameter)
            {
                if (m_parameter != null)
                {
                    // Leaving the old node's handler attached would let that node keep raising
                    // this wrapper's event.
                    m_parameter.Modified -= HeaderObject_Modified;
                }
        		m_parameter = parameter;

                // Subscribed last, after the node is stored.
                m_parameter.Modified += HeaderObject_Modified;
            }

            /// <summary>
            /// Raised for changes reported by this group's node only.
            /// </summary>
            public event System.EventHandler Modified;
        	/// <summary>
        	/// Forwards the event with this wrapper as sender.
        	/// </summary>
        	private void HeaderObject_Modified(object sender, System.EventArgs e)
        	{
        		if (Modified != null)
        			Modified(this, new System.EventArgs());
        	}
        	#endregion
        

            
            /// <summary>
            /// Key filter_isotropic_min_filter_size. The chroma config group exposes a property of
            /// the same name that is bound to a different node.
            /// </summary>
            public RalnoZa.Parameter filter_isotropic_min_filter_sizeParameter
            {
                get
                {
                    return m_parameter["filter_isotropic_min_filter_size"];
                } 
            }
            /// <summary>
            /// A read casts Value to uint; a write passes the uint through unchanged.
            /// </summary>
            public uint filter_isotropic_min_filter_size
            {
                get
                {
                    return (uint)(filter_isotropic_min_filter_sizeParameter.Value);
                }
                set
                {
                    filter_isotropic_min_filter_sizeParameter.Value = value;
                }
            }
            /// <summary>
            /// Key filter_manual_derivatives_flags. It is stored as a single uint, and this class
            /// does no bit handling on it.
            /// </summary>
            public RalnoZa.Parameter filter_manual_derivatives_flagsParameter
            {
                get
                {
                    return m_parameter["filter_manual_derivatives_flags"];
                } 
            }
            /// <summary>
            /// The getter and the setter each look the node up again through the property above.
            /// </summary>
            public uint filter_manual_derivatives_flags
            {
                get
                {
                    return (uint)(filter_manual_derivatives_flagsParameter.Value);
                }
                set
                {
                    filter_manual_derivatives_flagsParameter.Value = value;
                }
            }
            /// <summary>
            /// Key dcind_isotropic_min_size, which the chroma config group also uses as a key name.
            /// </summary>
            public RalnoZa.Parameter dcind_isotropic_min_sizeParameter
            {
                get
                {
                    return m_parameter["dcind_isotropic_min_size"];
                } 
            }
            /// <summary>
            /// Typed uint, so no negative value can be written through this property.
            /// </summary>
            public uint dcind_isotropic_min_size
            {
                get
                {
                    return (uint)(dcind_isotropic_min_sizeParameter.Value);
                }
                set
                {
                    dcind_isotropic_min_sizeParameter.Value = value;
                }
            }
            /// <summary>
            /// Key dcind_manual_derivatives_flags; like the filter flags, it is held as one uint.
            /// </summary>
            public RalnoZa.Parameter dcind_manual_derivatives_flagsParameter
            {
                get
                {
                    return m_parameter["dcind_manual_derivatives_flags"];
                } 
            }
            /// <summary>
            /// Cast to uint on read and passed straight to Value on write.
            /// </summary>
            public uint dcind_manual_derivatives_flags
            {
                get
                {
                    return (uint)(dcind_manual_derivatives_flagsParameter.Value);
                }
                set
                {
                    dcind_manual_derivatives_flagsParameter.Value = value;
                }
            }
            /// <summary>
            /// Key second_derivative_max_influence_radius_filtering. This key and the next exist
            /// only in the luma config group.
            /// </summary>
            public RalnoZa.Parameter second_derivative_max_influence_radius_filteringParameter
            {
                get
                {
                    return m_parameter["second_derivative_max_influence_radius_filtering"];
                } 
            }
            /// <summary>
            /// uint read and write, with a fresh lookup each time.
            /// </summary>
            public uint second_derivative_max_influence_radius_filtering
            {
                get
                {
                    return (uint)(second_derivative_max_influence_radius_filteringParameter.Value);
                }
                set
                {
                    second_derivative_max_influence_radius_filteringParameter.Value = value;
                }
            }
            /// <summary>
            /// Key second_derivative_max_influence_radius_dc_indication, the last of the six.
            /// </summary>
            public RalnoZa.Parameter second_derivative_max_influence_radius_dc_indicationParameter
            {
                get
                {
                    return m_parameter["second_derivative_max_influence_radius_dc_indication"];
                } 
            }
            /// <summary>
            /// Same access pattern as the other five: look up the node, then cast on read or assign
            /// on write.
            /// </summary>
            public uint second_derivative_max_influence_radius_dc_indication
            {
                get
                {
                    return (uint)(second_derivative_max_influence_radius_dc_indicationParameter.Value);
                }
                set
                {
                    second_derivative_max_influence_radius_dc_indicationParameter.Value = value;
                }
            }
        }

        /// <summary>
        /// Wraps a group with four uint keys. The names match the first four keys of the luma
        /// config group, but the node is separate.
        /// </summary>
        public class chroma_filter_configClass
        {
            /// <summary>
            /// Bound chroma config node, unrelated to the node held by the luma config wrapper.
            /// </summary>
            protected RalnoZa.Parameter m_parameter = null;

            /// <summary>
            /// A null node leaves this wrapper unbound until its Parameter is set.
            /// </summary>
            public chroma_filter_configClass(RalnoZa.Parameter parameter = null)
            {
                if (parameter != null)
                {
                    Initialize(parameter);
                }
            }

            /// <summary>
            /// Setting rebinds this group only; the root's field keeps pointing at this same
            /// instance.
            /// </summary>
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

            #region Init
            /// <summary>
            /// Detaches from the old node, stores the new one and attaches. There are no child
            /// wrappers to rebuild.
            /// </summary>
            private void Initialize(RalnoZa.Parameter parameter)
            {
                if (m_parameter != null)
                {
                    // Stops the old node from raising this wrapper's Modified after a rebind.
                    m_parameter.Modified -= HeaderObject_Modified;
                }
        		m_parameter = parameter;

                // Placed after the store, so the handler is tied to the node the properties read
                // from.
                m_parameter.Modified += HeaderObject_Modified;
            }

            /// <summary>
            /// Fires for this chroma config node only.
            /// </summary>
            public event System.EventHandler Modified;
        	/// <summary>
        	/// Relays with this wrapper as sender and new, empty event data.
        	/// </summary>
        	private void HeaderObject_Modified(object sender, System.EventArgs e)
        	{
        		if (Modified != null)
        			Modified(this, new System.EventArgs());
        	}
        	#endregion
        

            
            /// <summary>
            /// Same key as in the luma config group, but indexed on this group's own node.
            /// </summary>
            public RalnoZa.Parameter filter_isotropic_min_filter_sizeParameter
            {
                get
                {
                    return m_parameter["filter_isotropic_min_filter_size"];
                } 
            }
            /// <summary>
            /// Converted to uint in both directions; no clamping happens here.
            /// </summary>
            public uint filter_isotropic_min_filter_size
            {
                get
                {
                    return (uint)(filter_isotropic_min_filter_sizeParameter.Value);
                }
                set
                {
                    filter_isotropic_min_filter_sizeParameter.Value = value;
                }
            }
            /// <summary>
            /// Flags key, held as one uint value.
            /// </summary>
            public RalnoZa.Parameter filter_manual_derivatives_flagsParameter
            {
                get
                {
                    return m_parameter["filter_manual_derivatives_flags"];
                } 
            }
            /// <summary>
            /// Reads and writes go through the lookup above.
            /// </summary>
            public uint filter_manual_derivatives_flags
            {
                get
                {
                    return (uint)(filter_manual_derivatives_flagsParameter.Value);
                }
                set
                {
                    filter_manual_derivatives_flagsParameter.Value = value;
                }
            }
            /// <summary>
            /// Key dcind_isotropic_min_size, read from the chroma node.
            /// </summary>
            public RalnoZa.Parameter dcind_isotropic_min_sizeParameter
            {
                get
                {
                    return m_parameter["dcind_isotropic_min_size"];
                } 
            }
            /// <summary>
            /// Converted with an explicit uint cast on read.
            /// </summary>
            public uint dcind_isotropic_min_size
            {
                get
                {
                    return (uint)(dcind_isotropic_min_sizeParameter.Value);
                }
                set
                {
                    dcind_isotropic_min_sizeParameter.Value = value;
                }
            }
            /// <summary>
            /// Last of the four keys. The two second_derivative keys of the luma group have no
            /// counterpart here.
            /// </summary>
            public RalnoZa.Parameter dcind_manual_derivatives_flagsParameter
            {
                get
                {
                    return m_parameter["dcind_manual_derivatives_flags"];
                } 
            }
            /// <summary>
            /// Writes the uint to the Value of the node found at the time of the call.
            /// </summary>
            public uint dcind_manual_derivatives_flags
            {
                get
                {
                    return (uint)(dcind_manual_derivatives_flagsParameter.Value);
                }
                set
                {
                    dcind_manual_derivatives_flagsParameter.Value = value;
                }
            }
        }

        /// <summary>
        /// Wraps the largest scalar group. It holds kernel size and granularity keys plus center
        /// coefficients and shifts for an edge set and a flat set, each covering sizes 3x3 through
        /// 9x9. Every key is uint.
        /// </summary>
        public class luma_filter_kernelClass
        {
            /// <summary>
            /// Bound kernel node; each of the many property pairs below indexes into it by key.
            /// </summary>
            protected RalnoZa.Parameter m_parameter = null;

            /// <summary>
            /// A null node leaves this group unbound.
            /// </summary>
            public luma_filter_kernelClass(RalnoZa.Parameter parameter = null)
            {
                if (parameter != null)
                {
                    Initialize(parameter);
                }
            }

            /// <summary>
            /// The setter rebinds without checking for null.
            /// </summary>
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

            #region Init
            /// <summary>
            /// No children to build; only the subscription moves and the node is stored.
            /// </summary>
            private void Initialize(RalnoZa.Parameter parameter)
            {
                if (m_parameter != null)
                {
                    // Stops relaying changes from the node being replaced.
                    m_parameter.Modified -= HeaderObject_Modified;
                }
        		m_parameter = parameter;

                // Attached after storing, so events and reads refer to the same node.
                m_parameter.Modified += HeaderObject_Modified;
            }

            /// <summary>
            /// Event for this kernel node alone.
            /// </summary>
            public event System.EventHandler Modified;
        	/// <summary>
        	/// Relays with this wrapper as sender.
        	/// </summary>
        	private void HeaderObject_Modified(object sender, System.EventArgs e)
        	{
        		if (Modified != null)
        			Modified(this, new System.EventArgs());
        	}
        	#endregion
        

            
            /// <summary>
            /// Key edge_kernel_size. This wrapper ties it to none of the manual shifts below; each
            /// is an independent uint key.
            /// </summary>
            public RalnoZa.Parameter edge_kernel_sizeParameter
            {
                get
                {
                    return m_parameter["edge_kernel_size"];
                } 
            }
            /// <summary>
            /// uint in both directions.
            /// </summary>
            public uint edge_kernel_size
            {
                get
                {
                    return (uint)(edge_kernel_sizeParameter.Value);
                }
                set
                {
                    edge_kernel_sizeParameter.Value = value;
                }
            }
            /// <summary>
            /// Key automatic_definition_granularity.
            /// </summary>
            public RalnoZa.Parameter automatic_definition_granularityParameter
            {
                get
                {
                    return m_parameter["automatic_definition_granularity"];
                } 
            }
            /// <summary>
            /// Read through a fresh lookup and a uint cast.
            /// </summary>
            public uint automatic_definition_granularity
            {
                get
                {
                    return (uint)(automatic_definition_granularityParameter.Value);
                }
                set
                {
                    automatic_definition_granularityParameter.Value = value;
                }
            }
            /// <summary>
            /// Key manual_edge_kernel_1x1_center_coefficient. The flat set has a matching 1x1 key
            /// further down.
            /// </summary>
            public RalnoZa.Parameter manual_edge_kernel_1x1_center_coefficientParameter
            {
                get
                {
                    return m_parameter["manual_edge_kernel_1x1_center_coefficient"];
                } 
            }
            /// <summary>
            /// Stored as uint; this class applies no limits.
            /// </summary>
            public uint manual_edge_kernel_1x1_center_coefficient
            {
                get
                {
                    return (uint)(manual_edge_kernel_1x1_center_coefficientParameter.Value);
                }
                set
                {
                    manual_edge_kernel_1x1_center_coefficientParameter.Value = value;
                }
            }
            /// <summary>
            /// The 3x3 edge entries have only horver and diag shifts. From 5x5 on, each size adds a
            /// complement shift.
            /// </summary>
            public RalnoZa.Parameter manual_edge_kernel_3x3_horver_shiftParameter
            {
                get
                {
                    return m_parameter["manual_edge_kernel_3x3_horver_shift"];
                } 
            }
            /// <summary>
            /// uint property for the 3x3 horver key.
            /// </summary>
            public uint manual_edge_kernel_3x3_horver_shift
            {
                get
                {
                    return (uint)(manual_edge_kernel_3x3_horver_shiftParameter.Value);
                }
                set
                {
                    manual_edge_kernel_3x3_horver_shiftParameter.Value = value;
                }
            }
            /// <summary>
            /// Key manual_edge_kernel_3x3_diag_shift.
            /// </summary>
            public RalnoZa.Parameter manual_edge_kernel_3x3_diag_shiftParameter
            {
                get
                {
                    return m_parameter["manual_edge_kernel_3x3_diag_shift"];
                } 
            }
            /// <summary>
            /// Same lookup and cast as its horver sibling.
            /// </summary>
            public uint manual_edge_kernel_3x3_diag_shift
            {
                get
                {
                    return (uint)(manual_edge_kernel_3x3_diag_shiftParameter.Value);
                }
                set
                {
                    manual_edge_kernel_3x3_diag_shiftParameter.Value = value;
                }
            }
            /// <summary>
            /// First of three 5x5 edge shifts: horver, diag and complement.
            /// </summary>
            public RalnoZa.Parameter manual_edge_kernel_5x5_horver_shiftParameter
            {
                get
                {
                    return m_parameter["manual_edge_kernel_5x5_horver_shift"];
                } 
            }
            /// <summary>
            /// Each read indexes the node again by the 5x5 horver key.
            /// </summary>
            public uint manual_edge_kernel_5x5_horver_shift
            {
                get
                {
                    return (uint)(manual_edge_kernel_5x5_horver_shiftParameter.Value);
                }
                set
                {
                    manual_edge_kernel_5x5_horver_shiftParameter.Value = value;
                }
            }
            /// <summary>
            /// The 5x5 diag shift key.
            /// </summary>
            public RalnoZa.Parameter manual_edge_kernel_5x5_diag_shiftParameter
            {
                get
                {
                    return m_parameter["manual_edge_kernel_5x5_diag_shift"];
                } 
            }
            /// <summary>
            /// uint read and write, like every member of this group.
            /// </summary>
            public uint manual_edge_kernel_5x5_diag_shift
            {
                get
                {
                    return (uint)(manual_edge_kernel_5x5_diag_shiftParameter.Value);
                }
                set
                {
                    manual_edge_kernel_5x5_diag_shiftParameter.Value = value;
                }
            }
            /// <summary>
            /// The 5x5 complement shift; the 3x3 size has no complement key.
            /// </summary>
            public RalnoZa.Parameter manual_edge_kernel_5x5_complement_shiftParameter
            {
                get
                {
                    return m_parameter["manual_edge_kernel_5x5_complement_shift"];
                } 
            }
            /// <summary>
            /// Writes pass the value through with no check.
            /// </summary>
            public uint manual_edge_kernel_5x5_complement_shift
            {
                get
                {
                    return (uint)(manual_edge_kernel_5x5_complement_shiftParameter.Value);
                }
                set
                {
                    manual_edge_kernel_5x5_complement_shiftParameter.Value = value;
                }
            }
            /// <summary>
            /// The 7x7 edge shifts follow the same horver, diag and complement triple.
            /// </summary>
            public RalnoZa.Parameter manual_edge_kernel_7x7_horver_shiftParameter
            {
                get
                {
                    return m_parameter["manual_edge_kernel_7x7_horver_shift"];
                } 
            }
            /// <summary>
            /// Fresh lookup on each access.
            /// </summary>
            public uint manual_edge_kernel_7x7_horver_shift
            {
                get
                {
                    return (uint)(manual_edge_kernel_7x7_horver_shiftParameter.Value);
                }
                set
                {
                    manual_edge_kernel_7x7_horver_shiftParameter.Value = value;
                }
            }
            /// <summary>
            /// The 7x7 diag shift.
            /// </summary>
            public RalnoZa.Parameter manual_edge_kernel_7x7_diag_shiftParameter
            {
                get
                {
                    return m_parameter["manual_edge_kernel_7x7_diag_shift"];
                } 
            }
            /// <summary>
            /// Cast to uint on read.
            /// </summary>
            public uint manual_edge_kernel_7x7_diag_shift
            {
                get
                {
                    return (uint)(manual_edge_kernel_7x7_diag_shiftParameter.Value);
                }
                set
                {
                    manual_edge_kernel_7x7_diag_shiftParameter.Value = value;
                }
            }
            /// <summary>
            /// The 7x7 complement shift.
            /// </summary>
            public RalnoZa.Parameter manual_edge_kernel_7x7_complement_shiftParameter
            {
                get
                {
                    return m_parameter["manual_edge_kernel_7x7_complement_shift"];
                } 
            }
            /// <summary>
            /// Assigned to Value unchanged on write.
            /// </summary>
            public uint manual_edge_kernel_7x7_complement_shift
            {
                get
                {
                    return (uint)(manual_edge_kernel_7x7_complement_shiftParameter.Value);
                }
                set
                {
                    manual_edge_kernel_7x7_complement_shiftParameter.Value = value;
                }
            }
            /// <summary>
            /// 9x9 is the largest size in the edge set, again with three shifts.
            /// </summary>
            public RalnoZa.Parameter manual_edge_kernel_9x9_horver_shiftParameter
            {
                get
                {
                    return m_parameter["manual_edge_kernel_9x9_horver_shift"];
                } 
            }
            /// <summary>
            /// Each get or set looks up the 9x9 horver key again.
            /// </summary>
            public uint manual_edge_kernel_9x9_horver_shift
            {
                get
                {
                    return (uint)(manual_edge_kernel_9x9_horver_shiftParameter.Value);
                }
                set
                {
                    manual_edge_kernel_9x9_horver_shiftParameter.Value = value;
                }
            }
            /// <summary>
            /// The 9x9 diag shift.
            /// </summary>
            public RalnoZa.Parameter manual_edge_kernel_9x9_diag_shiftParameter
            {
                get
                {
                    return m_parameter["manual_edge_kernel_9x9_diag_shift"];
                } 
            }
            /// <summary>
            /// uint in both directions.
            /// </summary>
            public uint manual_edge_kernel_9x9_diag_shift
            {
                get
                {
                    return (uint)(manual_edge_kernel_9x9_diag_shiftParameter.Value);
                }
                set
                {
                    manual_edge_kernel_9x9_diag_shiftParameter.Value = value;
                }
            }
            /// <summary>
            /// The 9x9 complement shift, last of the edge keys.
            /// </summary>
            public RalnoZa.Parameter manual_edge_kernel_9x9_complement_shiftParameter
            {
                get
                {
                    return m_parameter["manual_edge_kernel_9x9_complement_shift"];
                } 
            }
            /// <summary>
            /// Last edge-set property pair.
            /// </summary>
            public uint manual_edge_kernel_9x9_complement_shift
            {
                get
                {
                    return (uint)(manual_edge_kernel_9x9_complement_shiftParameter.Value);
                }
                set
                {
                    manual_edge_kernel_9x9_complement_shiftParameter.Value = value;
                }
            }
            /// <summary>
            /// First of the flat set. A blend weight and a size key come first, then coefficients
            /// and shifts that mirror the edge set name for name.
            /// </summary>
            public RalnoZa.Parameter manual_flat_kernel_blend_weightParameter
            {
                get
                {
                    return m_parameter["manual_flat_kernel_blend_weight"];
                } 
            }
            /// <summary>
            /// The blend weight is a plain uint; this class sets no upper bound.
            /// </summary>
            public uint manual_flat_kernel_blend_weight
            {
                get
                {
                    return (uint)(manual_flat_kernel_blend_weightParameter.Value);
                }
                set
                {
                    manual_flat_kernel_blend_weightParameter.Value = value;
                }
            }
            /// <summary>
            /// manual_flat_kernel_size has no edge counterpart named manual_edge_kernel_size; the
            /// edge size is the edge_kernel_size key near the top.
            /// </summary>
            public RalnoZa.Parameter manual_flat_kernel_sizeParameter
            {
                get
                {
                    return m_parameter["manual_flat_kernel_size"];
                } 
            }
            /// <summary>
            /// Read and written as uint.
            /// </summary>
            public uint manual_flat_kernel_size
            {
                get
                {
                    return (uint)(manual_flat_kernel_sizeParameter.Value);
                }
                set
                {
                    manual_flat_kernel_sizeParameter.Value = value;
                }
            }
            /// <summary>
            /// The flat 1x1 center coefficient, matching the edge 1x1 key.
            /// </summary>
            public RalnoZa.Parameter manual_flat_kernel_1x1_center_coefficientParameter
            {
                get
                {
                    return m_parameter["manual_flat_kernel_1x1_center_coefficient"];
                } 
            }
            /// <summary>
            /// Fresh lookup, then the cast.
            /// </summary>
            public uint manual_flat_kernel_1x1_center_coefficient
            {
                get
                {
                    return (uint)(manual_flat_kernel_1x1_center_coefficientParameter.Value);
                }
                set
                {
                    manual_flat_kernel_1x1_center_coefficientParameter.Value = value;
                }
            }
            /// <summary>
            /// Flat 3x3 shifts: horver and diag only, as in the edge set.
            /// </summary>
            public RalnoZa.Parameter manual_flat_kernel_3x3_horver_shiftParameter
            {
                get
                {
                    return m_parameter["manual_flat_kernel_3x3_horver_shift"];
                } 
            }
            /// <summary>
            /// uint access for the flat 3x3 horver key.
            /// </summary>
            public uint manual_flat_kernel_3x3_horver_shift
            {
                get
                {
                    return (uint)(manual_flat_kernel_3x3_horver_shiftParameter.Value);
                }
                set
                {
                    manual_flat_kernel_3x3_horver_shiftParameter.Value = value;
                }
            }
            /// <summary>
            /// The flat 3x3 diag shift.
            /// </summary>
            public RalnoZa.Parameter manual_flat_kernel_3x3_diag_shiftParameter
            {
                get
                {
                    return m_parameter["manual_flat_kernel_3x3_diag_shift"];
                } 
            }
            public uint manual_flat_kernel_3x3_diag_shift
            {
                get
                {
                    return (uint)(manual_flat_kernel_3x3_diag_shiftParameter.Value);
                }
                set
                {
                    manual_flat_kernel_3x3_diag_shiftParameter.Value = value;
                }
            }
            /// <summary>
            /// The flat 5x5 horver shift, start of another horver, diag and complement triple.
            /// </summary>
            public RalnoZa.Parameter manual_flat_kernel_5x5_horver_shiftParameter
            {
                get
                {
                    return m_parameter["manual_flat_kernel_5x5_horver_shift"];
                } 
            }
            public uint manual_flat_kernel_5x5_horver_shift
            {
                get
                {
                    return (uint)(manual_flat_kernel_5x5_horver_shiftParameter.Value);
                }
                set
                {
                    manual_flat_kernel_5x5_horver_shiftParameter.Value = value;
                }
            }
            /// <summary>
            /// The flat 5x5 diag shift.
            /// </summary>
            public RalnoZa.Parameter manual_flat_kernel_5x5_diag_shiftParameter
            {
                get
                {
                    return m_parameter["manual_flat_kernel_5x5_diag_shift"];
                } 
            }
            public uint manual_flat_kernel_5x5_diag_shift
            {
                get
                {
                    return (uint)(manual_flat_kernel_5x5_diag_shiftParameter.Value);
                }
                set
                {
                    manual_flat_kernel_5x5_diag_shiftParameter.Value = value;
                }
            }
            /// <summary>
            /// The flat 5x5 complement shift.
            /// </summary>
            public RalnoZa.Parameter manual_flat_kernel_5x5_complement_shiftParameter
            {
                get
                {
                    return m_parameter["manual_flat_kernel_5x5_complement_shift"];
                } 
            }
            public uint manual_flat_kernel_5x5_complement_shift
            {
                get
                {
                    return (uint)(manual_flat_kernel_5x5_complement_shiftParameter.Value);
                }
                set
                {
                    manual_flat_kernel_5x5_complement_shiftParameter.Value = value;
                }
            }
            /// <summary>
            /// The flat 7x7 triple begins with its horver shift.
            /// </summary>
            public RalnoZa.Parameter manual_flat_kernel_7x7_horver_shiftParameter
            {
                get
                {
                    return m_parameter["manual_flat_kernel_7x7_horver_shift"];
                } 
            }
            public uint manual_flat_kernel_7x7_horver_shift
            {
                get
                {
                    return (uint)(manual_flat_kernel_7x7_horver_shiftParameter.Value);
                }
                set
                {
                    manual_flat_kernel_7x7_horver_shiftParameter.Value = value;
                }
            }
            /// <summary>
            /// The flat 7x7 diag shift.
            /// </summary>
            public RalnoZa.Parameter manual_flat_kernel_7x7_diag_shiftParameter
            {
                get
                {
                    return m_parameter["manual_flat_kernel_7x7_diag_shift"];
                } 
            }
            public uint manual_flat_kernel_7x7_diag_shift
            {
                get
                {
                    return (uint)(manual_flat_kernel_7x7_diag_shiftParameter.Value);
                }
                set
                {
                    manual_flat_kernel_7x7_diag_shiftParameter.Value = value;
                }
            }
            /// <summary>
            /// The flat 7x7 complement shift.
            /// </summary>
            public RalnoZa.Parameter manual_flat_kernel_7x7_complement_shiftParameter
            {
                get
                {
                    return m_parameter["manual_flat_kernel_7x7_complement_shift"];
                } 
            }
            public uint manual_flat_kernel_7x7_complement_shift
            {
                get
                {
                    return (uint)(manual_flat_kernel_7x7_complement_shiftParameter.Value);
                }
                set
                {
                    manual_flat_kernel_7x7_complement_shiftParameter.Value = value;
                }
            }
            /// <summary>
            /// The flat 9x9 horver shift.
            /// </summary>
            public RalnoZa.Parameter manual_flat_kernel_9x9_horver_shiftParameter
            {
                get
                {
                    return m_parameter["manual_flat_kernel_9x9_horver_shift"];
                } 
            }
            public uint manual_flat_kernel_9x9_horver_shift
            {
                get
                {
                    return (uint)(manual_flat_kernel_9x9_horver_shiftParameter.Value);
                }
                set
                {
                    manual_flat_kernel_9x9_horver_shiftParameter.Value = value;
                }
            }
            /// <summary>
            /// The flat 9x9 diag shift.
            /// </summary>
            public RalnoZa.Parameter manual_flat_kernel_9x9_diag_shiftParameter
            {
                get
                {
                    return m_parameter["manual_flat_kernel_9x9_diag_shift"];
                } 
            }
            public uint manual_flat_kernel_9x9_diag_shift
            {
                get
                {
                    return (uint)(manual_flat_kernel_9x9_diag_shiftParameter.Value);
                }
                set
                {
                    manual_flat_kernel_9x9_diag_shiftParameter.Value = value;
                }
            }
            /// <summary>
            /// The flat 9x9 complement shift, the last key of the kernel group.
            /// </summary>
            public RalnoZa.Parameter manual_flat_kernel_9x9_complement_shiftParameter
            {
                get
                {
                    return m_parameter["manual_flat_kernel_9x9_complement_shift"];
                } 
            }
            /// <summary>
            /// Final property pair of the kernel group, with the same lookup and uint cast as the
            /// rest.
            /// </summary>
            public uint manual_flat_kernel_9x9_complement_shift
            {
                get
                {
                    return (uint)(manual_flat_kernel_9x9_complement_shiftParameter.Value);
                }
                set
                {
                    manual_flat_kernel_9x9_complement_shiftParameter.Value = value;
                }
            }
        }

        /// <summary>
        /// Wraps a group with the single key kernel_size. It shares no key names with the much
        /// larger luma kernel group.
        /// </summary>
        public class chroma_filter_kernelClass
        {
            /// <summary>
            /// Bound node holding the kernel_size child.
            /// </summary>
            protected RalnoZa.Parameter m_parameter = null;

            /// <summary>
            /// Stays unbound when the root's Find yields null.
            /// </summary>
            public chroma_filter_kernelClass(RalnoZa.Parameter parameter = null)
            {
                if (parameter != null)
                {
                    Initialize(parameter);
                }
            }

            /// <summary>
            /// The setter rebinds this small group on its own.
            /// </summary>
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

            #region Init
            /// <summary>
            /// Moves the subscription to the new node; there is nothing else to rebuild.
            /// </summary>
            private void Initialize(RalnoZa.Parameter parameter)
            {
                if (m_parameter != null)
                {
                    // Detaches the handler from the node being left.
                    m_parameter.Modified -= HeaderObject_Modified;
                }
        		m_parameter = parameter;

                // Attaches to the node just stored.
                m_parameter.Modified += HeaderObject_Modified;
            }

            /// <summary>
            /// Raised only for this chroma kernel node.
            /// </summary>
            public event System.EventHandler Modified;
        	/// <summary>
        	/// Forwards with this wrapper as sender.
        	/// </summary>
        	private void HeaderObject_Modified(object sender, System.EventArgs e)
        	{
        		if (Modified != null)
        			Modified(this, new System.EventArgs());
        	}
        	#endregion
        

            
            /// <summary>
            /// Key kernel_size, indexed on each access.
            /// </summary>
            public RalnoZa.Parameter kernel_sizeParameter
            {
                get
                {
                    return m_parameter["kernel_size"];
                } 
            }
            /// <summary>
            /// uint read via cast, uint write passed through.
            /// </summary>
            public uint kernel_size
            {
                get
                {
                    return (uint)(kernel_sizeParameter.Value);
                }
                set
                {
                    kernel_sizeParameter.Value = value;
                }
            }
        }

        /// <summary>
        /// Wraps ten uint keys: seven detect_ settings and three correction_ settings. The chroma
        /// peak group repeats these names on its own node.
        /// </summary>
        public class luma_peak_managementClass
        {
            /// <summary>
            /// Bound luma peak node.
            /// </summary>
            protected RalnoZa.Parameter m_parameter = null;

            /// <summary>
            /// A null node leaves this wrapper without a node until Parameter is set.
            /// </summary>
            public luma_peak_managementClass(RalnoZa.Parameter parameter = null)
            {
                if (parameter != null)
                {
                    Initialize(parameter);
                }
            }

            /// <summary>
            /// The getter returns the node; the setter rebinds through Initialize with no null
            /// guard.
            /// </summary>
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

            #region Init
            /// <summary>
            /// Detach, store, attach. This group has no child wrappers.
            /// </summary>
            private void Initialize(RalnoZa.Parameter parameter)
            {
                if (m_parameter != null)
                {
                    // Ensures changes on the old node stop raising this wrapper's event.
                    m_parameter.Modified -= HeaderObject_Modified;
                }
        		m_parameter = parameter;

                // Subscribed after the node is stored.
                m_parameter.Modified += HeaderObject_Modified;
            }

            /// <summary>
            /// Event for this luma peak node.
            /// </summary>
            public event System.EventHandler Modified;
        	/// <summary>
        	/// Relays with this wrapper as sender and fresh event data.
        	/// </summary>
        	private void HeaderObject_Modified(object sender, System.EventArgs e)
        	{
        		if (Modified != null)
        			Modified(this, new System.EventArgs());
        	}
        	#endregion
        

            
            /// <summary>
            /// Key detect_hard_decision_environment_activity, the first of two hard decision keys.
            /// </summary>
            public RalnoZa.Parameter detect_hard_decision_environment_activityParameter
            {
                get
                {
                    return m_parameter["detect_hard_decision_environment_activity"];
                } 
            }
            /// <summary>
            /// Looked up and cast on each read.
            /// </summary>
            public uint detect_hard_decision_environment_activity
            {
                get
                {
                    return (uint)(detect_hard_decision_environment_activityParameter.Value);
                }
                set
                {
                    detect_hard_decision_environment_activityParameter.Value = value;
                }
            }
            /// <summary>
            /// The second hard decision key.
            /// </summary>
            public RalnoZa.Parameter detect_hard_decision_distance_from_averageParameter
            {
                get
                {
                    return m_parameter["detect_hard_decision_distance_from_average"];
                } 
            }
            /// <summary>
            /// Written as uint with no range check.
            /// </summary>
            public uint detect_hard_decision_distance_from_average
            {
                get
                {
                    return (uint)(detect_hard_decision_distance_from_averageParameter.Value);
                }
                set
                {
                    detect_hard_decision_distance_from_averageParameter.Value = value;
                }
            }
            /// <summary>
            /// Three soft decision keys follow: a lower limit, an offset and a slope, all unsigned.
            /// </summary>
            public RalnoZa.Parameter detect_soft_decision_distance_from_average_lower_limitParameter
            {
                get
                {
                    return m_parameter["detect_soft_decision_distance_from_average_lower_limit"];
                } 
            }
            /// <summary>
            /// uint access for the lower limit.
            /// </summary>
            public uint detect_soft_decision_distance_from_average_lower_limit
            {
                get
                {
                    return (uint)(detect_soft_decision_distance_from_average_lower_limitParameter.Value);
                }
                set
                {
                    detect_soft_decision_distance_from_average_lower_limitParameter.Value = value;
                }
            }
            /// <summary>
            /// The offset is uint here, so it cannot be negative. The *_mod_offset keys of the
            /// detection threshold groups are int instead.
            /// </summary>
            public RalnoZa.Parameter detect_soft_decision_distance_from_average_offsetParameter
            {
                get
                {
                    return m_parameter["detect_soft_decision_distance_from_average_offset"];
                } 
            }
            /// <summary>
            /// A write stores the uint as given.
            /// </summary>
            public uint detect_soft_decision_distance_from_average_offset
            {
                get
                {
                    return (uint)(detect_soft_decision_distance_from_average_offsetParameter.Value);
                }
                set
                {
                    detect_soft_decision_distance_from_average_offsetParameter.Value = value;
                }
            }
            /// <summary>
            /// The slope, last of the soft decision keys.
            /// </summary>
            public RalnoZa.Parameter detect_soft_decision_distance_from_average_slopeParameter
            {
                get
                {
                    return m_parameter["detect_soft_decision_distance_from_average_slope"];
                } 
            }
            /// <summary>
            /// Read through a fresh lookup.
            /// </summary>
            public uint detect_soft_decision_distance_from_average_slope
            {
                get
                {
                    return (uint)(detect_soft_decision_distance_from_average_slopeParameter.Value);
                }
                set
                {
                    detect_soft_decision_distance_from_average_slopeParameter.Value = value;
                }
            }
            /// <summary>
            /// Key detect_extreme_decision_distance_from_maxmin.
            /// </summary>
            public RalnoZa.Parameter detect_extreme_decision_distance_from_maxminParameter
            {
                get
                {
                    return m_parameter["detect_extreme_decision_distance_from_maxmin"];
                } 
            }
            /// <summary>
            /// uint in both directions.
            /// </summary>
            public uint detect_extreme_decision_distance_from_maxmin
            {
                get
                {
                    return (uint)(detect_extreme_decision_distance_from_maxminParameter.Value);
                }
                set
                {
                    detect_extreme_decision_distance_from_maxminParameter.Value = value;
                }
            }
            /// <summary>
            /// Key detect_dcsize_decision_sensitivity, the last detect_ key.
            /// </summary>
            public RalnoZa.Parameter detect_dcsize_decision_sensitivityParameter
            {
                get
                {
                    return m_parameter["detect_dcsize_decision_sensitivity"];
                } 
            }
            /// <summary>
            /// Cast to uint on read.
            /// </summary>
            public uint detect_dcsize_decision_sensitivity
            {
                get
                {
                    return (uint)(detect_dcsize_decision_sensitivityParameter.Value);
                }
                set
                {
                    detect_dcsize_decision_sensitivityParameter.Value = value;
                }
            }
            /// <summary>
            /// correction_mode is a plain uint; this class defines no named values for it.
            /// </summary>
            public RalnoZa.Parameter correction_modeParameter
            {
                get
                {
                    return m_parameter["correction_mode"];
                } 
            }
            /// <summary>
            /// Any uint can be written; nothing here limits it to particular modes.
            /// </summary>
            public uint correction_mode
            {
                get
                {
                    return (uint)(correction_modeParameter.Value);
                }
                set
                {
                    correction_modeParameter.Value = value;
                }
            }
            /// <summary>
            /// Key correction_area_smart_min_inner_distance.
            /// </summary>
            public RalnoZa.Parameter correction_area_smart_min_inner_distanceParameter
            {
                get
                {
                    return m_parameter["correction_area_smart_min_inner_distance"];
                } 
            }
            /// <summary>
            /// Looked up again on each access.
            /// </summary>
            public uint correction_area_smart_min_inner_distance
            {
                get
                {
                    return (uint)(correction_area_smart_min_inner_distanceParameter.Value);
                }
                set
                {
                    correction_area_smart_min_inner_distanceParameter.Value = value;
                }
            }
            /// <summary>
            /// Key correction_isotropic_activity_threshold, the last of the ten.
            /// </summary>
            public RalnoZa.Parameter correction_isotropic_activity_thresholdParameter
            {
                get
                {
                    return m_parameter["correction_isotropic_activity_threshold"];
                } 
            }
            /// <summary>
            /// uint read and write.
            /// </summary>
            public uint correction_isotropic_activity_threshold
            {
                get
                {
                    return (uint)(correction_isotropic_activity_thresholdParameter.Value);
                }
                set
                {
                    correction_isotropic_activity_thresholdParameter.Value = value;
                }
            }
        }

        /// <summary>
        /// Same ten key names as the luma peak group, bound to the chroma peak node. Writes here
        /// leave the luma peak values untouched.
        /// </summary>
        public class chroma_peak_managementClass
        {
            /// <summary>
            /// Bound chroma peak node.
            /// </summary>
            protected RalnoZa.Parameter m_parameter = null;

            /// <summary>
            /// Stays unbound when given null.
            /// </summary>
            public chroma_peak_managementClass(RalnoZa.Parameter parameter = null)
            {
                if (parameter != null)
                {
                    Initialize(parameter);
                }
            }

            /// <summary>
            /// Rebinding this group does not touch the luma peak wrapper.
            /// </summary>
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

            #region Init
            /// <summary>
            /// Detaches from the old node and attaches to the new one; nothing else is built.
            /// </summary>
            private void Initialize(RalnoZa.Parameter parameter)
            {
                if (m_parameter != null)
                {
                    // Removes this wrapper's handler from the node being replaced.
                    m_parameter.Modified -= HeaderObject_Modified;
                }
        		m_parameter = parameter;

                // Attaches after the store.
                m_parameter.Modified += HeaderObject_Modified;
            }

            /// <summary>
            /// Raised for this chroma peak node alone.
            /// </summary>
            public event System.EventHandler Modified;
        	/// <summary>
        	/// Forwards with this wrapper as sender.
        	/// </summary>
        	private void HeaderObject_Modified(object sender, System.EventArgs e)
        	{
        		if (Modified != null)
        			Modified(this, new System.EventArgs());
        	}
        	#endregion
        

            
            /// <summary>
            /// Hard decision activity key, read from the chroma peak node.
            /// </summary>
            public RalnoZa.Parameter detect_hard_decision_environment_activityParameter
            {
                get
                {
                    return m_parameter["detect_hard_decision_environment_activity"];
                } 
            }
            /// <summary>
            /// uint via cast.
            /// </summary>
            public uint detect_hard_decision_environment_activity
            {
                get
                {
                    return (uint)(detect_hard_decision_environment_activityParameter.Value);
                }
                set
                {
                    detect_hard_decision_environment_activityParameter.Value = value;
                }
            }
            /// <summary>
            /// Hard decision distance key.
            /// </summary>
            public RalnoZa.Parameter detect_hard_decision_distance_from_averageParameter
            {
                get
                {
                    return m_parameter["detect_hard_decision_distance_from_average"];
                } 
            }
            /// <summary>
            /// Passed through on write.
            /// </summary>
            public uint detect_hard_decision_distance_from_average
            {
                get
                {
                    return (uint)(detect_hard_decision_distance_from_averageParameter.Value);
                }
                set
                {
                    detect_hard_decision_distance_from_averageParameter.Value = value;
                }
            }
            /// <summary>
            /// Soft decision lower limit.
            /// </summary>
            public RalnoZa.Parameter detect_soft_decision_distance_from_average_lower_limitParameter
            {
                get
                {
                    return m_parameter["detect_soft_decision_distance_from_average_lower_limit"];
                } 
            }
            /// <summary>
            /// Fresh lookup each time.
            /// </summary>
            public uint detect_soft_decision_distance_from_average_lower_limit
            {
                get
                {
                    return (uint)(detect_soft_decision_distance_from_average_lower_limitParameter.Value);
                }
                set
                {
                    detect_soft_decision_distance_from_average_lower_limitParameter.Value = value;
                }
            }
            /// <summary>
            /// Soft decision offset; uint, as in the luma peak group.
            /// </summary>
            public RalnoZa.Parameter detect_soft_decision_distance_from_average_offsetParameter
            {
                get
                {
                    return m_parameter["detect_soft_decision_distance_from_average_offset"];
                } 
            }
            /// <summary>
            /// uint both ways.
            /// </summary>
            public uint detect_soft_decision_distance_from_average_offset
            {
                get
                {
                    return (uint)(detect_soft_decision_distance_from_average_offsetParameter.Value);
                }
                set
                {
                    detect_soft_decision_distance_from_average_offsetParameter.Value = value;
                }
            }
            /// <summary>
            /// Soft decision slope.
            /// </summary>
            public RalnoZa.Parameter detect_soft_decision_distance_from_average_slopeParameter
            {
                get
                {
                    return m_parameter["detect_soft_decision_distance_from_average_slope"];
                } 
            }
            /// <summary>
            /// Cast on read.
            /// </summary>
            public uint detect_soft_decision_distance_from_average_slope
            {
                get
                {
                    return (uint)(detect_soft_decision_distance_from_average_slopeParameter.Value);
                }
                set
                {
                    detect_soft_decision_distance_from_average_slopeParameter.Value = value;
                }
            }
            /// <summary>
            /// Extreme decision key.
            /// </summary>
            public RalnoZa.Parameter detect_extreme_decision_distance_from_maxminParameter
            {
                get
                {
                    return m_parameter["detect_extreme_decision_distance_from_maxmin"];
                } 
            }
            /// <summary>
            /// Written as given.
            /// </summary>
            public uint detect_extreme_decision_distance_from_maxmin
            {
                get
                {
                    return (uint)(detect_extreme_decision_distance_from_maxminParameter.Value);
                }
                set
                {
                    detect_extreme_decision_distance_from_maxminParameter.Value = value;
                }
            }
            /// <summary>
            /// dcsize sensitivity key.
            /// </summary>
            public RalnoZa.Parameter detect_dcsize_decision_sensitivityParameter
            {
                get
                {
                    return m_parameter["detect_dcsize_decision_sensitivity"];
                } 
            }
            /// <summary>
            /// uint access.
            /// </summary>
            public uint detect_dcsize_decision_sensitivity
            {
                get
                {
                    return (uint)(detect_dcsize_decision_sensitivityParameter.Value);
                }
                set
                {
                    detect_dcsize_decision_sensitivityParameter.Value = value;
                }
            }
            /// <summary>
            /// correction_mode for the chroma side, held as a plain uint.
            /// </summary>
            public RalnoZa.Parameter correction_modeParameter
            {
                get
                {
                    return m_parameter["correction_mode"];
                } 
            }
            /// <summary>
            /// Any uint may be written; no check is made here.
            /// </summary>
            public uint correction_mode
            {
                get
                {
                    return (uint)(correction_modeParameter.Value);
                }
                set
                {
                    correction_modeParameter.Value = value;
                }
            }
            /// <summary>
            /// Smart minimum inner distance key.
            /// </summary>
            public RalnoZa.Parameter correction_area_smart_min_inner_distanceParameter
            {
                get
                {
                    return m_parameter["correction_area_smart_min_inner_distance"];
                } 
            }
            /// <summary>
            /// Looked up per access.
            /// </summary>
            public uint correction_area_smart_min_inner_distance
            {
                get
                {
                    return (uint)(correction_area_smart_min_inner_distanceParameter.Value);
                }
                set
                {
                    correction_area_smart_min_inner_distanceParameter.Value = value;
                }
            }
            /// <summary>
            /// Isotropic activity threshold, the last chroma peak key.
            /// </summary>
            public RalnoZa.Parameter correction_isotropic_activity_thresholdParameter
            {
                get
                {
                    return m_parameter["correction_isotropic_activity_threshold"];
                } 
            }
            /// <summary>
            /// uint read and write.
            /// </summary>
            public uint correction_isotropic_activity_threshold
            {
                get
                {
                    return (uint)(correction_isotropic_activity_thresholdParameter.Value);
                }
                set
                {
                    correction_isotropic_activity_thresholdParameter.Value = value;
                }
            }
        }

        /// <summary>
        /// Wraps two uint scale keys, one luma and one chroma. The group has no child wrappers.
        /// </summary>
        public class inter_length_thr_modificationClass
        {
            /// <summary>
            /// Bound node for the two scale keys.
            /// </summary>
            protected RalnoZa.Parameter m_parameter = null;

            /// <summary>
            /// A null node gives an unbound wrapper.
            /// </summary>
            public inter_length_thr_modificationClass(RalnoZa.Parameter parameter = null)
            {
                if (parameter != null)
                {
                    Initialize(parameter);
                }
            }

            /// <summary>
            /// The setter rebinds without a null check.
            /// </summary>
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

            #region Init
            /// <summary>
            /// Moves the subscription only.
            /// </summary>
            private void Initialize(RalnoZa.Parameter parameter)
            {
                if (m_parameter != null)
                {
                    // Drops the handler from the previous node.
                    m_parameter.Modified -= HeaderObject_Modified;
                }
        		m_parameter = parameter;

                // Attaches to the new node last.
                m_parameter.Modified += HeaderObject_Modified;
            }

            /// <summary>
            /// Event for this group's node.
            /// </summary>
            public event System.EventHandler Modified;
        	/// <summary>
        	/// Relays with this wrapper as sender.
        	/// </summary>
        	private void HeaderObject_Modified(object sender, System.EventArgs e)
        	{
        		if (Modified != null)
        			Modified(this, new System.EventArgs());
        	}
        	#endregion
        

            
            /// <summary>
            /// Key luma_input_indication_thr_modification_scale.
            /// </summary>
            public RalnoZa.Parameter luma_input_indication_thr_modification_scaleParameter
            {
                get
                {
                    return m_parameter["luma_input_indication_thr_modification_scale"];
                } 
            }
            /// <summary>
            /// Unsigned, so only non-negative scales can be written.
            /// </summary>
            public uint luma_input_indication_thr_modification_scale
            {
                get
                {
                    return (uint)(luma_input_indication_thr_modification_scaleParameter.Value);
                }
                set
                {
                    luma_input_indication_thr_modification_scaleParameter.Value = value;
                }
            }
            /// <summary>
            /// Key chroma_input_indication_thr_modification_scale, the chroma counterpart.
            /// </summary>
            public RalnoZa.Parameter chroma_input_indication_thr_modification_scaleParameter
            {
                get
                {
                    return m_parameter["chroma_input_indication_thr_modification_scale"];
                } 
            }
            /// <summary>
            /// uint via cast on read.
            /// </summary>
            public uint chroma_input_indication_thr_modification_scale
            {
                get
                {
                    return (uint)(chroma_input_indication_thr_modification_scaleParameter.Value);
                }
                set
                {
                    chroma_input_indication_thr_modification_scaleParameter.Value = value;
                }
            }
        }

        /// <summary>
        /// Wraps nine uint keys: five luma and four chroma. The chroma side has no parallel_dist
        /// key.
        /// </summary>
        public class inter_length_output_indicationClass
        {
            /// <summary>
            /// Bound output indication node.
            /// </summary>
            protected RalnoZa.Parameter m_parameter = null;

            /// <summary>
            /// Unbound when built from null.
            /// </summary>
            public inter_length_output_indicationClass(RalnoZa.Parameter parameter = null)
            {
                if (parameter != null)
                {
                    Initialize(parameter);
                }
            }

            /// <summary>
            /// The getter returns the bound node; the setter rebinds.
            /// </summary>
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

            #region Init
            /// <summary>
            /// Moves the subscription; this group builds no children.
            /// </summary>
            private void Initialize(RalnoZa.Parameter parameter)
            {
                if (m_parameter != null)
                {
                    // Stops relaying from the old node.
                    m_parameter.Modified -= HeaderObject_Modified;
                }
        		m_parameter = parameter;

                // Attached after storing.
                m_parameter.Modified += HeaderObject_Modified;
            }

            /// <summary>
            /// Event for this node only.
            /// </summary>
            public event System.EventHandler Modified;
        	/// <summary>
        	/// Forwards with this wrapper as sender.
        	/// </summary>
        	private void HeaderObject_Modified(object sender, System.EventArgs e)
        	{
        		if (Modified != null)
        			Modified(this, new System.EventArgs());
        	}
        	#endregion
        

            
            /// <summary>
            /// Key luma_center_binarization_minflatval.
            /// </summary>
            public RalnoZa.Parameter luma_center_binarization_minflatvalParameter
            {
                get
                {
                    return m_parameter["luma_center_binarization_minflatval"];
                } 
            }
            /// <summary>
            /// uint access with a fresh lookup.
            /// </summary>
            public uint luma_center_binarization_minflatval
            {
                get
                {
                    return (uint)(luma_center_binarization_minflatvalParameter.Value);
                }
                set
                {
                    luma_center_binarization_minflatvalParameter.Value = value;
                }
            }
            /// <summary>
            /// Key luma_neighbours_binarization_minflatval.
            /// </summary>
            public RalnoZa.Parameter luma_neighbours_binarization_minflatvalParameter
            {
                get
                {
                    return m_parameter["luma_neighbours_binarization_minflatval"];
                } 
            }
            /// <summary>
            /// Cast to uint on read.
            /// </summary>
            public uint luma_neighbours_binarization_minflatval
            {
                get
                {
                    return (uint)(luma_neighbours_binarization_minflatvalParameter.Value);
                }
                set
                {
                    luma_neighbours_binarization_minflatvalParameter.Value = value;
                }
            }
            /// <summary>
            /// Key luma_neighbours_parallel_dist. It has no chroma counterpart in this group.
            /// </summary>
            public RalnoZa.Parameter luma_neighbours_parallel_distParameter
            {
                get
                {
                    return m_parameter["luma_neighbours_parallel_dist"];
                } 
            }
            /// <summary>
            /// Written as given.
            /// </summary>
            public uint luma_neighbours_parallel_dist
            {
                get
                {
                    return (uint)(luma_neighbours_parallel_distParameter.Value);
                }
                set
                {
                    luma_neighbours_parallel_distParameter.Value = value;
                }
            }
            /// <summary>
            /// Key luma_neighbours_perpendicular_dist. A chroma key of the same form follows.
            /// </summary>
            public RalnoZa.Parameter luma_neighbours_perpendicular_distParameter
            {
                get
                {
                    return m_parameter["luma_neighbours_perpendicular_dist"];
                } 
            }
            /// <summary>
            /// uint in both directions.
            /// </summary>
            public uint luma_neighbours_perpendicular_dist
            {
                get
                {
                    return (uint)(luma_neighbours_perpendicular_distParameter.Value);
                }
                set
                {
                    luma_neighbours_perpendicular_distParameter.Value = value;
                }
            }
            /// <summary>
            /// Key luma_neighbours_agreement_sensitivity, the last luma key.
            /// </summary>
            public RalnoZa.Parameter luma_neighbours_agreement_sensitivityParameter
            {
                get
                {
                    return m_parameter["luma_neighbours_agreement_sensitivity"];
                } 
            }
            /// <summary>
            /// Looked up again on each access.
            /// </summary>
            public uint luma_neighbours_agreement_sensitivity
            {
                get
                {
                    return (uint)(luma_neighbours_agreement_sensitivityParameter.Value);
                }
                set
                {
                    luma_neighbours_agreement_sensitivityParameter.Value = value;
                }
            }
            /// <summary>
            /// First chroma key: chroma_center_binarization_minflatval.
            /// </summary>
            public RalnoZa.Parameter chroma_center_binarization_minflatvalParameter
            {
                get
                {
                    return m_parameter["chroma_center_binarization_minflatval"];
                } 
            }
            /// <summary>
            /// uint via cast.
            /// </summary>
            public uint chroma_center_binarization_minflatval
            {
                get
                {
                    return (uint)(chroma_center_binarization_minflatvalParameter.Value);
                }
                set
                {
                    chroma_center_binarization_minflatvalParameter.Value = value;
                }
            }
            /// <summary>
            /// Key chroma_neighbours_binarization_minflatval.
            /// </summary>
            public RalnoZa.Parameter chroma_neighbours_binarization_minflatvalParameter
            {
                get
                {
                    return m_parameter["chroma_neighbours_binarization_minflatval"];
                } 
            }
            /// <summary>
            /// Passed through on write.
            /// </summary>
            public uint chroma_neighbours_binarization_minflatval
            {
                get
                {
                    return (uint)(chroma_neighbours_binarization_minflatvalParameter.Value);
                }
                set
                {
                    chroma_neighbours_binarization_minflatvalParameter.Value = value;
                }
            }
            /// <summary>
            /// Key chroma_neighbours_perpendicular_dist; there is no chroma parallel_dist beside
            /// it.
            /// </summary>
            public RalnoZa.Parameter chroma_neighbours_perpendicular_distParameter
            {
                get
                {
                    return m_parameter["chroma_neighbours_perpendicular_dist"];
                } 
            }
            /// <summary>
            /// uint read and write.
            /// </summary>
            public uint chroma_neighbours_perpendicular_dist
            {
                get
                {
                    return (uint)(chroma_neighbours_perpendicular_distParameter.Value);
                }
                set
                {
                    chroma_neighbours_perpendicular_distParameter.Value = value;
                }
            }
            /// <summary>
            /// Key chroma_neighbours_agreement_sensitivity, the last of the nine.
            /// </summary>
            public RalnoZa.Parameter chroma_neighbours_agreement_sensitivityParameter
            {
                get
                {
                    return m_parameter["chroma_neighbours_agreement_sensitivity"];
                } 
            }
            /// <summary>
            /// Fresh lookup each time.
            /// </summary>
            public uint chroma_neighbours_agreement_sensitivity
            {
                get
                {
                    return (uint)(chroma_neighbours_agreement_sensitivityParameter.Value);
                }
                set
                {
                    chroma_neighbours_agreement_sensitivityParameter.Value = value;
                }
            }
        }

        /// <summary>
        /// Wraps sixteen keys. Fifteen are uint, and isotropic_filter_blend_factor_offset is int,
        /// the only signed key in this group.
        /// </summary>
        public class grey_treatmentClass
        {
            /// <summary>
            /// Bound grey treatment node.
            /// </summary>
            protected RalnoZa.Parameter m_parameter = null;

            /// <summary>
            /// Unbound when given null.
            /// </summary>
            public grey_treatmentClass(RalnoZa.Parameter parameter = null)
            {
                if (parameter != null)
                {
                    Initialize(parameter);
                }
            }

            /// <summary>
            /// The setter rebinds this group alone.
            /// </summary>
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

            #region Init
            /// <summary>
            /// Detach, store, attach; there are no children.
            /// </summary>
            private void Initialize(RalnoZa.Parameter parameter)
            {
                if (m_parameter != null)
                {
                    // Removes the handler from the node being left.
                    m_parameter.Modified -= HeaderObject_Modified;
                }
        		m_parameter = parameter;

                // Subscribed once the node is stored.
                m_parameter.Modified += HeaderObject_Modified;
            }

            /// <summary>
            /// Event for this group's node.
            /// </summary>
            public event System.EventHandler Modified;
        	/// <summary>
        	/// Relays with this wrapper as sender.
        	/// </summary>
        	private void HeaderObject_Modified(object sender, System.EventArgs e)
        	{
        		if (Modified != null)
        			Modified(this, new System.EventArgs());
        	}
        	#endregion
        

            
            /// <summary>
            /// Key enable_grey_treatment_dcblend2_chroma_modification. It is held as a uint, not a
            /// bool, so any uint value can be written.
            /// </summary>
            public RalnoZa.Parameter enable_grey_treatment_dcblend2_chroma_modificationParameter
            {
                get
                {
                    return m_parameter["enable_grey_treatment_dcblend2_chroma_modification"];
                } 
            }
            /// <summary>
            /// Returns the raw uint; this class gives no meaning to non-zero values.
            /// </summary>
            public uint enable_grey_treatment_dcblend2_chroma_modification
            {
                get
                {
                    return (uint)(enable_grey_treatment_dcblend2_chroma_modificationParameter.Value);
                }
                set
                {
                    enable_grey_treatment_dcblend2_chroma_modificationParameter.Value = value;
                }
            }
            /// <summary>
            /// First of three chromaticity keys: radius, thr_low and thr_high.
            /// </summary>
            public RalnoZa.Parameter detect_grey_condition_chromaticity_radiusParameter
            {
                get
                {
                    return m_parameter["detect_grey_condition_chromaticity_radius"];
                } 
            }
            /// <summary>
            /// uint access for the radius.
            /// </summary>
            public uint detect_grey_condition_chromaticity_radius
            {
                get
                {
                    return (uint)(detect_grey_condition_chromaticity_radiusParameter.Value);
                }
                set
                {
                    detect_grey_condition_chromaticity_radiusParameter.Value = value;
                }
            }
            /// <summary>
            /// thr_low. No ordering against thr_high is enforced by this class.
            /// </summary>
            public RalnoZa.Parameter detect_grey_condition_chromaticity_thr_lowParameter
            {
                get
                {
                    return m_parameter["detect_grey_condition_chromaticity_thr_low"];
                } 
            }
            /// <summary>
            /// Cast to uint on read.
            /// </summary>
            public uint detect_grey_condition_chromaticity_thr_low
            {
                get
                {
                    return (uint)(detect_grey_condition_chromaticity_thr_lowParameter.Value);
                }
                set
                {
                    detect_grey_condition_chromaticity_thr_lowParameter.Value = value;
                }
            }
            /// <summary>
            /// thr_high, the pair's upper key.
            /// </summary>
            public RalnoZa.Parameter detect_grey_condition_chromaticity_thr_highParameter
            {
                get
                {
                    return m_parameter["detect_grey_condition_chromaticity_thr_high"];
                } 
            }
            /// <summary>
            /// Written as given.
            /// </summary>
            public uint detect_grey_condition_chromaticity_thr_high
            {
                get
                {
                    return (uint)(detect_grey_condition_chromaticity_thr_highParameter.Value);
                }
                set
                {
                    detect_grey_condition_chromaticity_thr_highParameter.Value = value;
                }
            }
            /// <summary>
            /// The y_max_derivative keys repeat the radius, thr_low and thr_high pattern.
            /// </summary>
            public RalnoZa.Parameter detect_grey_condition_y_max_derivative_radiusParameter
            {
                get
                {
                    return m_parameter["detect_grey_condition_y_max_derivative_radius"];
                } 
            }
            /// <summary>
            /// Fresh lookup per access.
            /// </summary>
            public uint detect_grey_condition_y_max_derivative_radius
            {
                get
                {
                    return (uint)(detect_grey_condition_y_max_derivative_radiusParameter.Value);
                }
                set
                {
                    detect_grey_condition_y_max_derivative_radiusParameter.Value = value;
                }
            }
            /// <summary>
            /// y_max_derivative thr_low.
            /// </summary>
            public RalnoZa.Parameter detect_grey_condition_y_max_derivative_thr_lowParameter
            {
                get
                {
                    return m_parameter["detect_grey_condition_y_max_derivative_thr_low"];
                } 
            }
            /// <summary>
            /// uint via cast.
            /// </summary>
            public uint detect_grey_condition_y_max_derivative_thr_low
            {
                get
                {
                    return (uint)(detect_grey_condition_y_max_derivative_thr_lowParameter.Value);
                }
                set
                {
                    detect_grey_condition_y_max_derivative_thr_lowParameter.Value = value;
                }
            }
            /// <summary>
            /// y_max_derivative thr_high; no check against thr_low is made here.
            /// </summary>
            public RalnoZa.Parameter detect_grey_condition_y_max_derivative_thr_highParameter
            {
                get
                {
                    return m_parameter["detect_grey_condition_y_max_derivative_thr_high"];
                } 
            }
            /// <summary>
            /// uint in both directions.
            /// </summary>
            public uint detect_grey_condition_y_max_derivative_thr_high
            {
                get
                {
                    return (uint)(detect_grey_condition_y_max_derivative_thr_highParameter.Value);
                }
                set
                {
                    detect_grey_condition_y_max_derivative_thr_highParameter.Value = value;
                }
            }
            /// <summary>
            /// Key detect_greydcsize_neighbors_chromaticity_thr.
            /// </summary>
            public RalnoZa.Parameter detect_greydcsize_neighbors_chromaticity_thrParameter
            {
                get
                {
                    return m_parameter["detect_greydcsize_neighbors_chromaticity_thr"];
                } 
            }
            /// <summary>
            /// Read through a fresh lookup.
            /// </summary>
            public uint detect_greydcsize_neighbors_chromaticity_thr
            {
                get
                {
                    return (uint)(detect_greydcsize_neighbors_chromaticity_thrParameter.Value);
                }
                set
                {
                    detect_greydcsize_neighbors_chromaticity_thrParameter.Value = value;
                }
            }
            /// <summary>
            /// Key detect_greydcsize_center_detail_chromaticity_thr.
            /// </summary>
            public RalnoZa.Parameter detect_greydcsize_center_detail_chromaticity_thrParameter
            {
                get
                {
                    return m_parameter["detect_greydcsize_center_detail_chromaticity_thr"];
                } 
            }
            /// <summary>
            /// Passed through on write.
            /// </summary>
            public uint detect_greydcsize_center_detail_chromaticity_thr
            {
                get
                {
                    return (uint)(detect_greydcsize_center_detail_chromaticity_thrParameter.Value);
                }
                set
                {
                    detect_greydcsize_center_detail_chromaticity_thrParameter.Value = value;
                }
            }
            /// <summary>
            /// Three target keys for y, u and v follow, all unsigned.
            /// </summary>
            public RalnoZa.Parameter thr_modification_target_yParameter
            {
                get
                {
                    return m_parameter["thr_modification_target_y"];
                } 
            }
            /// <summary>
            /// uint access for the y target.
            /// </summary>
            public uint thr_modification_target_y
            {
                get
                {
                    return (uint)(thr_modification_target_yParameter.Value);
                }
                set
                {
                    thr_modification_target_yParameter.Value = value;
                }
            }
            /// <summary>
            /// The u target.
            /// </summary>
            public RalnoZa.Parameter thr_modification_target_uParameter
            {
                get
                {
                    return m_parameter["thr_modification_target_u"];
                } 
            }
            /// <summary>
            /// Cast to uint on read.
            /// </summary>
            public uint thr_modification_target_u
            {
                get
                {
                    return (uint)(thr_modification_target_uParameter.Value);
                }
                set
                {
                    thr_modification_target_uParameter.Value = value;
                }
            }
            /// <summary>
            /// The v target.
            /// </summary>
            public RalnoZa.Parameter thr_modification_target_vParameter
            {
                get
                {
                    return m_parameter["thr_modification_target_v"];
                } 
            }
            /// <summary>
            /// uint read and write.
            /// </summary>
            public uint thr_modification_target_v
            {
                get
                {
                    return (uint)(thr_modification_target_vParameter.Value);
                }
                set
                {
                    thr_modification_target_vParameter.Value = value;
                }
            }
            /// <summary>
            /// The blend factor scale is uint; its offset below is int.
            /// </summary>
            public RalnoZa.Parameter isotropic_filter_blend_factor_scaleParameter
            {
                get
                {
                    return m_parameter["isotropic_filter_blend_factor_scale"];
                } 
            }
            /// <summary>
            /// Only non-negative scales are representable.
            /// </summary>
            public uint isotropic_filter_blend_factor_scale
            {
                get
                {
                    return (uint)(isotropic_filter_blend_factor_scaleParameter.Value);
                }
                set
                {
                    isotropic_filter_blend_factor_scaleParameter.Value = value;
                }
            }
            /// <summary>
            /// The offset is indexed like the other keys but typed int.
            /// </summary>
            public RalnoZa.Parameter isotropic_filter_blend_factor_offsetParameter
            {
                get
                {
                    return m_parameter["isotropic_filter_blend_factor_offset"];
                } 
            }
            /// <summary>
            /// Cast to int rather than uint, so a negative value such as -8 can be written and read
            /// back with its sign, while the scale above cannot go below zero.
            /// </summary>
            public int isotropic_filter_blend_factor_offset
            {
                get
                {
                    return (int)(isotropic_filter_blend_factor_offsetParameter.Value);
                }
                set
                {
                    isotropic_filter_blend_factor_offsetParameter.Value = value;
                }
            }
            /// <summary>
            /// Key isotropic_filter_size, the last of the sixteen.
            /// </summary>
            public RalnoZa.Parameter isotropic_filter_sizeParameter
            {
                get
                {
                    return m_parameter["isotropic_filter_size"];
                } 
            }
            /// <summary>
            /// uint via cast.
            /// </summary>
            public uint isotropic_filter_size
            {
                get
                {
                    return (uint)(isotropic_filter_sizeParameter.Value);
                }
                set
                {
                    isotropic_filter_sizeParameter.Value = value;
                }
            }
        }

        /// <summary>
        /// Wraps eighteen uint keys: median detection settings, two bilateral keys, and flat and
        /// grey extension thresholds at 9x9 and 11x11.
        /// </summary>
        public class chroma_filter_extensionClass
        {
            /// <summary>
            /// Bound chroma extension node.
            /// </summary>
            protected RalnoZa.Parameter m_parameter = null;

            /// <summary>
            /// Unbound when given null.
            /// </summary>
            public chroma_filter_extensionClass(RalnoZa.Parameter parameter = null)
            {
                if (parameter != null)
                {
                    Initialize(parameter);
                }
            }

            /// <summary>
            /// The setter rebinds this group without a null check.
            /// </summary>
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

            #region Init
            /// <summary>
            /// Moves the subscription; there are no child wrappers.
            /// </summary>
            private void Initialize(RalnoZa.Parameter parameter)
            {
                if (m_parameter != null)
                {
                    // Detaches from the old node.
                    m_parameter.Modified -= HeaderObject_Modified;
                }
        		m_parameter = parameter;

                // Attaches after the store.
                m_parameter.Modified += HeaderObject_Modified;
            }

            /// <summary>
            /// Raised for this node only.
            /// </summary>
            public event System.EventHandler Modified;
        	/// <summary>
        	/// Relays with this wrapper as sender.
        	/// </summary>
        	private void HeaderObject_Modified(object sender, System.EventArgs e)
        	{
        		if (Modified != null)
        			Modified(this, new System.EventArgs());
        	}
        	#endregion
        

            
            /// <summary>
            /// First of two override detail condition keys, this one for chromaticity.
            /// </summary>
            public RalnoZa.Parameter median_detect_override_detail_condition_chromaticity_thrParameter
            {
                get
                {
                    return m_parameter["median_detect_override_detail_condition_chromaticity_thr"];
                } 
            }
            /// <summary>
            /// uint access with a fresh lookup.
            /// </summary>
            public uint median_detect_override_detail_condition_chromaticity_thr
            {
                get
                {
                    return (uint)(median_detect_override_detail_condition_chromaticity_thrParameter.Value);
                }
                set
                {
                    median_detect_override_detail_condition_chromaticity_thrParameter.Value = value;
                }
            }
            /// <summary>
            /// The override detail condition for y_max_derivative.
            /// </summary>
            public RalnoZa.Parameter median_detect_override_detail_condition_y_max_derivative_thrParameter
            {
                get
                {
                    return m_parameter["median_detect_override_detail_condition_y_max_derivative_thr"];
                } 
            }
            /// <summary>
            /// Cast to uint on read.
            /// </summary>
            public uint median_detect_override_detail_condition_y_max_derivative_thr
            {
                get
                {
                    return (uint)(median_detect_override_detail_condition_y_max_derivative_thrParameter.Value);
                }
                set
                {
                    median_detect_override_detail_condition_y_max_derivative_thrParameter.Value = value;
                }
            }
            /// <summary>
            /// Corner detail sensitivity for y; a uv counterpart follows.
            /// </summary>
            public RalnoZa.Parameter median_detect_corner_detail_sensitivity_yParameter
            {
                get
                {
                    return m_parameter["median_detect_corner_detail_sensitivity_y"];
                } 
            }
            /// <summary>
            /// Written as given.
            /// </summary>
            public uint median_detect_corner_detail_sensitivity_y
            {
                get
                {
                    return (uint)(median_detect_corner_detail_sensitivity_yParameter.Value);
                }
                set
                {
                    median_detect_corner_detail_sensitivity_yParameter.Value = value;
                }
            }
            /// <summary>
            /// Corner detail sensitivity for uv.
            /// </summary>
            public RalnoZa.Parameter median_detect_corner_detail_sensitivity_uvParameter
            {
                get
                {
                    return m_parameter["median_detect_corner_detail_sensitivity_uv"];
                } 
            }
            /// <summary>
            /// uint in both directions.
            /// </summary>
            public uint median_detect_corner_detail_sensitivity_uv
            {
                get
                {
                    return (uint)(median_detect_corner_detail_sensitivity_uvParameter.Value);
                }
                set
                {
                    median_detect_corner_detail_sensitivity_uvParameter.Value = value;
                }
            }
            /// <summary>
            /// Triple chromaticities detail threshold, up_down variant.
            /// </summary>
            public RalnoZa.Parameter median_detect_triple_chromaticities_detail_thr_up_downParameter
            {
                get
                {
                    return m_parameter["median_detect_triple_chromaticities_detail_thr_up_down"];
                } 
            }
            /// <summary>
            /// Fresh lookup per access.
            /// </summary>
            public uint median_detect_triple_chromaticities_detail_thr_up_down
            {
                get
                {
                    return (uint)(median_detect_triple_chromaticities_detail_thr_up_downParameter.Value);
                }
                set
                {
                    median_detect_triple_chromaticities_detail_thr_up_downParameter.Value = value;
                }
            }
            /// <summary>
            /// Triple chromaticities detail threshold, external variant.
            /// </summary>
            public RalnoZa.Parameter median_detect_triple_chromaticities_detail_thr_externalParameter
            {
                get
                {
                    return m_parameter["median_detect_triple_chromaticities_detail_thr_external"];
                } 
            }
            /// <summary>
            /// uint via cast.
            /// </summary>
            public uint median_detect_triple_chromaticities_detail_thr_external
            {
                get
                {
                    return (uint)(median_detect_triple_chromaticities_detail_thr_externalParameter.Value);
                }
                set
                {
                    median_detect_triple_chromaticities_detail_thr_externalParameter.Value = value;
                }
            }
            /// <summary>
            /// Isotropic keys come next: self decision, neighbors sensitivity and its far scale.
            /// The directional keys below repeat the same three.
            /// </summary>
            public RalnoZa.Parameter median_detect_isotropic_self_decision_enforce_detailParameter
            {
                get
                {
                    return m_parameter["median_detect_isotropic_self_decision_enforce_detail"];
                } 
            }
            /// <summary>
            /// Held as a uint; this class gives it no boolean meaning.
            /// </summary>
            public uint median_detect_isotropic_self_decision_enforce_detail
            {
                get
                {
                    return (uint)(median_detect_isotropic_self_decision_enforce_detailParameter.Value);
                }
                set
                {
                    median_detect_isotropic_self_decision_enforce_detailParameter.Value = value;
                }
            }
            /// <summary>
            /// Isotropic neighbors detail sensitivity.
            /// </summary>
            public RalnoZa.Parameter median_detect_isotropic_neighbors_detail_sensitivityParameter
            {
                get
                {
                    return m_parameter["median_detect_isotropic_neighbors_detail_sensitivity"];
                } 
            }
            /// <summary>
            /// Passed through on write.
            /// </summary>
            public uint median_detect_isotropic_neighbors_detail_sensitivity
            {
                get
                {
                    return (uint)(median_detect_isotropic_neighbors_detail_sensitivityParameter.Value);
                }
                set
                {
                    median_detect_isotropic_neighbors_detail_sensitivityParameter.Value = value;
                }
            }
            /// <summary>
            /// Far scale for the isotropic sensitivity.
            /// </summary>
            public RalnoZa.Parameter median_detect_isotropic_neighbors_detail_sensitivity_far_scaleParameter
            {
                get
                {
                    return m_parameter["median_detect_isotropic_neighbors_detail_sensitivity_far_scale"];
                } 
            }
            /// <summary>
            /// uint read and write.
            /// </summary>
            public uint median_detect_isotropic_neighbors_detail_sensitivity_far_scale
            {
                get
                {
                    return (uint)(median_detect_isotropic_neighbors_detail_sensitivity_far_scaleParameter.Value);
                }
                set
                {
                    median_detect_isotropic_neighbors_detail_sensitivity_far_scaleParameter.Value = value;
                }
            }
            /// <summary>
            /// Directional self decision key, matching the isotropic one above.
            /// </summary>
            public RalnoZa.Parameter median_detect_directional_self_decision_enforce_detailParameter
            {
                get
                {
                    return m_parameter["median_detect_directional_self_decision_enforce_detail"];
                } 
            }
            /// <summary>
            /// uint access.
            /// </summary>
            public uint median_detect_directional_self_decision_enforce_detail
            {
                get
                {
                    return (uint)(median_detect_directional_self_decision_enforce_detailParameter.Value);
                }
                set
                {
                    median_detect_directional_self_decision_enforce_detailParameter.Value = value;
                }
            }
            /// <summary>
            /// Directional neighbors detail sensitivity.
            /// </summary>
            public RalnoZa.Parameter median_detect_directional_neighbors_detail_sensitivityParameter
            {
                get
                {
                    return m_parameter["median_detect_directional_neighbors_detail_sensitivity"];
                } 
            }
            /// <summary>
            /// Cast on read.
            /// </summary>
            public uint median_detect_directional_neighbors_detail_sensitivity
            {
                get
                {
                    return (uint)(median_detect_directional_neighbors_detail_sensitivityParameter.Value);
                }
                set
                {
                    median_detect_directional_neighbors_detail_sensitivityParameter.Value = value;
                }
            }
            /// <summary>
            /// Far scale for the directional sensitivity.
            /// </summary>
            public RalnoZa.Parameter median_detect_directional_neighbors_detail_sensitivity_far_scaleParameter
            {
                get
                {
                    return m_parameter["median_detect_directional_neighbors_detail_sensitivity_far_scale"];
                } 
            }
            /// <summary>
            /// Looked up again on each access.
            /// </summary>
            public uint median_detect_directional_neighbors_detail_sensitivity_far_scale
            {
                get
                {
                    return (uint)(median_detect_directional_neighbors_detail_sensitivity_far_scaleParameter.Value);
                }
                set
                {
                    median_detect_directional_neighbors_detail_sensitivity_far_scaleParameter.Value = value;
                }
            }
            /// <summary>
            /// Key bilateral_decision_minimalsize.
            /// </summary>
            public RalnoZa.Parameter bilateral_decision_minimalsizeParameter
            {
                get
                {
                    return m_parameter["bilateral_decision_minimalsize"];
                } 
            }
            /// <summary>
            /// uint via cast.
            /// </summary>
            public uint bilateral_decision_minimalsize
            {
                get
                {
                    return (uint)(bilateral_decision_minimalsizeParameter.Value);
                }
                set
                {
                    bilateral_decision_minimalsizeParameter.Value = value;
                }
            }
            /// <summary>
            /// Key bilateral_filtersize; nothing here relates it to the minimal size above.
            /// </summary>
            public RalnoZa.Parameter bilateral_filtersizeParameter
            {
                get
                {
                    return m_parameter["bilateral_filtersize"];
                } 
            }
            /// <summary>
            /// Written as given.
            /// </summary>
            public uint bilateral_filtersize
            {
                get
                {
                    return (uint)(bilateral_filtersizeParameter.Value);
                }
                set
                {
                    bilateral_filtersizeParameter.Value = value;
                }
            }
            /// <summary>
            /// Flat indication extension threshold at 9x9; an 11x11 key follows.
            /// </summary>
            public RalnoZa.Parameter chroma_flat_indication_extension_threshold_9x9Parameter
            {
                get
                {
                    return m_parameter["chroma_flat_indication_extension_threshold_9x9"];
                } 
            }
            /// <summary>
            /// uint in both directions.
            /// </summary>
            public uint chroma_flat_indication_extension_threshold_9x9
            {
                get
                {
                    return (uint)(chroma_flat_indication_extension_threshold_9x9Parameter.Value);
                }
                set
                {
                    chroma_flat_indication_extension_threshold_9x9Parameter.Value = value;
                }
            }
            /// <summary>
            /// Flat indication extension threshold at 11x11.
            /// </summary>
            public RalnoZa.Parameter chroma_flat_indication_extension_threshold_11x11Parameter
            {
                get
                {
                    return m_parameter["chroma_flat_indication_extension_threshold_11x11"];
                } 
            }
            /// <summary>
            /// Fresh lookup each time.
            /// </summary>
            public uint chroma_flat_indication_extension_threshold_11x11
            {
                get
                {
                    return (uint)(chroma_flat_indication_extension_threshold_11x11Parameter.Value);
                }
                set
                {
                    chroma_flat_indication_extension_threshold_11x11Parameter.Value = value;
                }
            }
            /// <summary>
            /// Grey indication extension threshold at 9x9.
            /// </summary>
            public RalnoZa.Parameter chroma_grey_indication_extension_threshold_9x9Parameter
            {
                get
                {
                    return m_parameter["chroma_grey_indication_extension_threshold_9x9"];
                } 
            }
            /// <summary>
            /// Cast to uint on read.
            /// </summary>
            public uint chroma_grey_indication_extension_threshold_9x9
            {
                get
                {
                    return (uint)(chroma_grey_indication_extension_threshold_9x9Parameter.Value);
                }
                set
                {
                    chroma_grey_indication_extension_threshold_9x9Parameter.Value = value;
                }
            }
            /// <summary>
            /// Grey indication extension threshold at 11x11, the last key of the group.
            /// </summary>
            public RalnoZa.Parameter chroma_grey_indication_extension_threshold_11x11Parameter
            {
                get
                {
                    return m_parameter["chroma_grey_indication_extension_threshold_11x11"];
                } 
            }
            /// <summary>
            /// uint read and write.
            /// </summary>
            public uint chroma_grey_indication_extension_threshold_11x11
            {
                get
                {
                    return (uint)(chroma_grey_indication_extension_threshold_11x11Parameter.Value);
                }
                set
                {
                    chroma_grey_indication_extension_threshold_11x11Parameter.Value = value;
                }
            }
        }

        /// <summary>
        /// Wraps fourteen uint keys for luma smoothing. The chroma smoothing group shares eleven of
        /// these names.
        /// </summary>
        public class luma_smoothing_treatmentClass
        {
            /// <summary>
            /// Bound luma smoothing node.
            /// </summary>
            protected RalnoZa.Parameter m_parameter = null;

            /// <summary>
            /// Unbound when given null.
            /// </summary>
            public luma_smoothing_treatmentClass(RalnoZa.Parameter parameter = null)
            {
                if (parameter != null)
                {
                    Initialize(parameter);
                }
            }

            /// <summary>
            /// The setter rebinds this group alone.
            /// </summary>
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

            #region Init
            /// <summary>
            /// Detach, store, attach; there are no children.
            /// </summary>
            private void Initialize(RalnoZa.Parameter parameter)
            {
                if (m_parameter != null)
                {
                    // Removes the handler from the previous node.
                    m_parameter.Modified -= HeaderObject_Modified;
                }
        		m_parameter = parameter;

                // Subscribed after the store.
                m_parameter.Modified += HeaderObject_Modified;
            }

            /// <summary>
            /// Event for this node.
            /// </summary>
            public event System.EventHandler Modified;
        	/// <summary>
        	/// Relays with this wrapper as sender.
        	/// </summary>
        	private void HeaderObject_Modified(object sender, System.EventArgs e)
        	{
        		if (Modified != null)
        			Modified(this, new System.EventArgs());
        	}
        	#endregion
        

            
            /// <summary>
            /// Edge smoothing minflatval, first of three edge_smoothing keys.
            /// </summary>
            public RalnoZa.Parameter edge_smoothing_binarization_minflatvalParameter
            {
                get
                {
                    return m_parameter["edge_smoothing_binarization_minflatval"];
                } 
            }
            /// <summary>
            /// uint access.
            /// </summary>
            public uint edge_smoothing_binarization_minflatval
            {
                get
                {
                    return (uint)(edge_smoothing_binarization_minflatvalParameter.Value);
                }
                set
                {
                    edge_smoothing_binarization_minflatvalParameter.Value = value;
                }
            }
            /// <summary>
            /// Edge smoothing maxedgeval; no ordering against minflatval is checked here.
            /// </summary>
            public RalnoZa.Parameter edge_smoothing_binarization_maxedgevalParameter
            {
                get
                {
                    return m_parameter["edge_smoothing_binarization_maxedgeval"];
                } 
            }
            /// <summary>
            /// Cast on read.
            /// </summary>
            public uint edge_smoothing_binarization_maxedgeval
            {
                get
                {
                    return (uint)(edge_smoothing_binarization_maxedgevalParameter.Value);
                }
                set
                {
                    edge_smoothing_binarization_maxedgevalParameter.Value = value;
                }
            }
            /// <summary>
            /// Edge smoothing agreement number.
            /// </summary>
            public RalnoZa.Parameter edge_smoothing_agreement_numberParameter
            {
                get
                {
                    return m_parameter["edge_smoothing_agreement_number"];
                } 
            }
            /// <summary>
            /// Written as given.
            /// </summary>
            public uint edge_smoothing_agreement_number
            {
                get
                {
                    return (uint)(edge_smoothing_agreement_numberParameter.Value);
                }
                set
                {
                    edge_smoothing_agreement_numberParameter.Value = value;
                }
            }
            /// <summary>
            /// transition_smoothing_filter_size exists only in the luma smoothing group.
            /// </summary>
            public RalnoZa.Parameter transition_smoothing_filter_sizeParameter
            {
                get
                {
                    return m_parameter["transition_smoothing_filter_size"];
                } 
            }
            /// <summary>
            /// uint in both directions.
            /// </summary>
            public uint transition_smoothing_filter_size
            {
                get
                {
                    return (uint)(transition_smoothing_filter_sizeParameter.Value);
                }
                set
                {
                    transition_smoothing_filter_sizeParameter.Value = value;
                }
            }
            /// <summary>
            /// Five transition_isotropic_neighbours keys follow: minflatval, minedgeval,
            /// maxedgeval, agreement_sensitivity and flat_vs_voters.
            /// </summary>
            public RalnoZa.Parameter transition_isotropic_neighbours_binarization_minflatvalParameter
            {
                get
                {
                    return m_parameter["transition_isotropic_neighbours_binarization_minflatval"];
                } 
            }
            /// <summary>
            /// Fresh lookup per access.
            /// </summary>
            public uint transition_isotropic_neighbours_binarization_minflatval
            {
                get
                {
                    return (uint)(transition_isotropic_neighbours_binarization_minflatvalParameter.Value);
                }
                set
                {
                    transition_isotropic_neighbours_binarization_minflatvalParameter.Value = value;
                }
            }
            /// <summary>
            /// Transition minedgeval.
            /// </summary>
            public RalnoZa.Parameter transition_isotropic_neighbours_binarization_minedgevalParameter
            {
                get
                {
                    return m_parameter["transition_isotropic_neighbours_binarization_minedgeval"];
                } 
            }
            /// <summary>
            /// uint via cast.
            /// </summary>
            public uint transition_isotropic_neighbours_binarization_minedgeval
            {
                get
                {
                    return (uint)(transition_isotropic_neighbours_binarization_minedgevalParameter.Value);
                }
                set
                {
                    transition_isotropic_neighbours_binarization_minedgevalParameter.Value = value;
                }
            }
            /// <summary>
            /// Transition maxedgeval; this class does not compare it with minedgeval.
            /// </summary>
            public RalnoZa.Parameter transition_isotropic_neighbours_binarization_maxedgevalParameter
            {
                get
                {
                    return m_parameter["transition_isotropic_neighbours_binarization_maxedgeval"];
                } 
            }
            /// <summary>
            /// Passed through on write.
            /// </summary>
            public uint transition_isotropic_neighbours_binarization_maxedgeval
            {
                get
                {
                    return (uint)(transition_isotropic_neighbours_binarization_maxedgevalParameter.Value);
                }
                set
                {
                    transition_isotropic_neighbours_binarization_maxedgevalParameter.Value = value;
                }
            }
            /// <summary>
            /// Transition agreement sensitivity.
            /// </summary>
            public RalnoZa.Parameter transition_isotropic_neighbours_agreement_sensitivityParameter
            {
                get
                {
                    return m_parameter["transition_isotropic_neighbours_agreement_sensitivity"];
                } 
            }
            /// <summary>
            /// uint read and write.
            /// </summary>
            public uint transition_isotropic_neighbours_agreement_sensitivity
            {
                get
                {
                    return (uint)(transition_isotropic_neighbours_agreement_sensitivityParameter.Value);
                }
                set
                {
                    transition_isotropic_neighbours_agreement_sensitivityParameter.Value = value;
                }
            }
            /// <summary>
            /// Transition flat_vs_voters, the last transition key.
            /// </summary>
            public RalnoZa.Parameter transition_isotropic_neighbours_agreement_flat_vs_votersParameter
            {
                get
                {
                    return m_parameter["transition_isotropic_neighbours_agreement_flat_vs_voters"];
                } 
            }
            /// <summary>
            /// Cast on read.
            /// </summary>
            public uint transition_isotropic_neighbours_agreement_flat_vs_voters
            {
                get
                {
                    return (uint)(transition_isotropic_neighbours_agreement_flat_vs_votersParameter.Value);
                }
                set
                {
                    transition_isotropic_neighbours_agreement_flat_vs_votersParameter.Value = value;
                }
            }
            /// <summary>
            /// Flat isotropic 3x3 minflatval.
            /// </summary>
            public RalnoZa.Parameter flat_isotropic_3x3_neighbours_binarization_minflatvalParameter
            {
                get
                {
                    return m_parameter["flat_isotropic_3x3_neighbours_binarization_minflatval"];
                } 
            }
            /// <summary>
            /// uint access.
            /// </summary>
            public uint flat_isotropic_3x3_neighbours_binarization_minflatval
            {
                get
                {
                    return (uint)(flat_isotropic_3x3_neighbours_binarization_minflatvalParameter.Value);
                }
                set
                {
                    flat_isotropic_3x3_neighbours_binarization_minflatvalParameter.Value = value;
                }
            }
            /// <summary>
            /// Flat isotropic 3x3 agreement sensitivity.
            /// </summary>
            public RalnoZa.Parameter flat_isotropic_3x3_neighbours_agreement_sensitivityParameter
            {
                get
                {
                    return m_parameter["flat_isotropic_3x3_neighbours_agreement_sensitivity"];
                } 
            }
            /// <summary>
            /// Written as given.
            /// </summary>
            public uint flat_isotropic_3x3_neighbours_agreement_sensitivity
            {
                get
                {
                    return (uint)(flat_isotropic_3x3_neighbours_agreement_sensitivityParameter.Value);
                }
                set
                {
                    flat_isotropic_3x3_neighbours_agreement_sensitivityParameter.Value = value;
                }
            }
            /// <summary>
            /// The flat isotropic 5x5 agreement sensitivity has no chroma counterpart.
            /// </summary>
            public RalnoZa.Parameter flat_isotropic_5x5_neighbours_agreement_sensitivityParameter
            {
                get
                {
                    return m_parameter["flat_isotropic_5x5_neighbours_agreement_sensitivity"];
                } 
            }
            /// <summary>
            /// uint via cast.
            /// </summary>
            public uint flat_isotropic_5x5_neighbours_agreement_sensitivity
            {
                get
                {
                    return (uint)(flat_isotropic_5x5_neighbours_agreement_sensitivityParameter.Value);
                }
                set
                {
                    flat_isotropic_5x5_neighbours_agreement_sensitivityParameter.Value = value;
                }
            }
            /// <summary>
            /// Smoothing kernel 3x3 shift, a name the chroma group also uses.
            /// </summary>
            public RalnoZa.Parameter smoothing_kernel_3x3_shiftParameter
            {
                get
                {
                    return m_parameter["smoothing_kernel_3x3_shift"];
                } 
            }
            /// <summary>
            /// Fresh lookup each time.
            /// </summary>
            public uint smoothing_kernel_3x3_shift
            {
                get
                {
                    return (uint)(smoothing_kernel_3x3_shiftParameter.Value);
                }
                set
                {
                    smoothing_kernel_3x3_shiftParameter.Value = value;
                }
            }
            /// <summary>
            /// Smoothing kernel 5x5 horver shift, present only in the luma group and the last key
            /// here.
            /// </summary>
            public RalnoZa.Parameter smoothing_kernel_5x5_horver_shiftParameter
            {
                get
                {
                    return m_parameter["smoothing_kernel_5x5_horver_shift"];
                } 
            }
            /// <summary>
            /// uint read and write.
            /// </summary>
            public uint smoothing_kernel_5x5_horver_shift
            {
                get
                {
                    return (uint)(smoothing_kernel_5x5_horver_shiftParameter.Value);
                }
                set
                {
                    smoothing_kernel_5x5_horver_shiftParameter.Value = value;
                }
            }
        }

        /// <summary>
        /// Wraps twelve uint keys for chroma smoothing. It lacks the luma group's transition filter
        /// size, 5x5 agreement key and 5x5 shift, and adds a 1x1 kernel shift.
        /// </summary>
        public class chroma_smoothing_treatmentClass
        {
            /// <summary>
            /// Bound chroma smoothing node, separate from the luma one.
            /// </summary>
            protected RalnoZa.Parameter m_parameter = null;

            /// <summary>
            /// Unbound when given null.
            /// </summary>
            public chroma_smoothing_treatmentClass(RalnoZa.Parameter parameter = null)
            {
                if (parameter != null)
                {
                    Initialize(parameter);
                }
            }

            /// <summary>
            /// Rebinding here leaves the luma smoothing wrapper untouched.
            /// </summary>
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

            #region Init
            /// <summary>
            /// Moves the subscription; this group builds nothing else.
            /// </summary>
            private void Initialize(RalnoZa.Parameter parameter)
            {
                if (m_parameter != null)
                {
                    // Detaches from the node being left.
                    m_parameter.Modified -= HeaderObject_Modified;
                }
        		m_parameter = parameter;

                // Attaches to the stored node.
                m_parameter.Modified += HeaderObject_Modified;
            }

            /// <summary>
            /// Event for this chroma smoothing node.
            /// </summary>
            public event System.EventHandler Modified;
        	/// <summary>
        	/// Forwards with this wrapper as sender.
        	/// </summary>
        	private void HeaderObject_Modified(object sender, System.EventArgs e)
        	{
        		if (Modified != null)
        			Modified(this, new System.EventArgs());
        	}
        	#endregion
        

            
            /// <summary>
            /// Edge smoothing minflatval on the chroma node.
            /// </summary>
            public RalnoZa.Parameter edge_smoothing_binarization_minflatvalParameter
            {
                get
                {
                    return m_parameter["edge_smoothing_binarization_minflatval"];
                } 
            }
            /// <summary>
            /// uint via cast.
            /// </summary>
            public uint edge_smoothing_binarization_minflatval
            {
                get
                {
                    return (uint)(edge_smoothing_binarization_minflatvalParameter.Value);
                }
                set
                {
                    edge_smoothing_binarization_minflatvalParameter.Value = value;
                }
            }
            /// <summary>
            /// Edge smoothing maxedgeval.
            /// </summary>
            public RalnoZa.Parameter edge_smoothing_binarization_maxedgevalParameter
            {
                get
                {
                    return m_parameter["edge_smoothing_binarization_maxedgeval"];
                } 
            }
            /// <summary>
            /// Written as given.
            /// </summary>
            public uint edge_smoothing_binarization_maxedgeval
            {
                get
                {
                    return (uint)(edge_smoothing_binarization_maxedgevalParameter.Value);
                }
                set
                {
                    edge_smoothing_binarization_maxedgevalParameter.Value = value;
                }
            }
            /// <summary>
            /// Edge smoothing agreement number.
            /// </summary>
            public RalnoZa.Parameter edge_smoothing_agreement_numberParameter
            {
                get
                {
                    return m_parameter["edge_smoothing_agreement_number"];
                } 
            }
            /// <summary>
            /// uint in both directions.
            /// </summary>
            public uint edge_smoothing_agreement_number
            {
                get
                {
                    return (uint)(edge_smoothing_agreement_numberParameter.Value);
                }
                set
                {
                    edge_smoothing_agreement_numberParameter.Value = value;
                }
            }
            /// <summary>
            /// Transition minflatval. Unlike the luma group, no transition filter size precedes it.
            /// </summary>
            public RalnoZa.Parameter transition_isotropic_neighbours_binarization_minflatvalParameter
            {
                get
                {
                    return m_parameter["transition_isotropic_neighbours_binarization_minflatval"];
                } 
            }
            /// <summary>
            /// Fresh lookup per access.
            /// </summary>
            public uint transition_isotropic_neighbours_binarization_minflatval
            {
                get
                {
                    return (uint)(transition_isotropic_neighbours_binarization_minflatvalParameter.Value);
                }
                set
                {
                    transition_isotropic_neighbours_binarization_minflatvalParameter.Value = value;
                }
            }
            /// <summary>
            /// Transition minedgeval.
            /// </summary>
            public RalnoZa.Parameter transition_isotropic_neighbours_binarization_minedgevalParameter
            {
                get
                {
                    return m_parameter["transition_isotropic_neighbours_binarization_minedgeval"];
                } 
            }
            /// <summary>
            /// Cast on read.
            /// </summary>
            public uint transition_isotropic_neighbours_binarization_minedgeval
            {
                get
                {
                    return (uint)(transition_isotropic_neighbours_binarization_minedgevalParameter.Value);
                }
                set
                {
                    transition_isotropic_neighbours_binarization_minedgevalParameter.Value = value;
                }
            }
            /// <summary>
            /// Transition maxedgeval.
            /// </summary>
            public RalnoZa.Parameter transition_isotropic_neighbours_binarization_maxedgevalParameter
            {
                get
                {
                    return m_parameter["transition_isotropic_neighbours_binarization_maxedgeval"];
                } 
            }
            /// <summary>
            /// uint access.
            /// </summary>
            public uint transition_isotropic_neighbours_binarization_maxedgeval
            {
                get
                {
                    return (uint)(transition_isotropic_neighbours_binarization_maxedgevalParameter.Value);
                }
                set
                {
                    transition_isotropic_neighbours_binarization_maxedgevalParameter.Value = value;
                }
            }
            /// <summary>
            /// Transition agreement sensitivity.
            /// </summary>
            public RalnoZa.Parameter transition_isotropic_neighbours_agreement_sensitivityParameter
            {
                get
                {
                    return m_parameter["transition_isotropic_neighbours_agreement_sensitivity"];
                } 
            }
            /// <summary>
            /// Passed through on write.
            /// </summary>
            public uint transition_isotropic_neighbours_agreement_sensitivity
            {
                get
                {
                    return (uint)(transition_isotropic_neighbours_agreement_sensitivityParameter.Value);
                }
                set
                {
                    transition_isotropic_neighbours_agreement_sensitivityParameter.Value = value;
                }
            }
            /// <summary>
            /// Transition flat_vs_voters.
            /// </summary>
            public RalnoZa.Parameter transition_isotropic_neighbours_agreement_flat_vs_votersParameter
            {
                get
                {
                    return m_parameter["transition_isotropic_neighbours_agreement_flat_vs_voters"];
                } 
            }
            /// <summary>
            /// uint read and write.
            /// </summary>
            public uint transition_isotropic_neighbours_agreement_flat_vs_voters
            {
                get
                {
                    return (uint)(transition_isotropic_neighbours_agreement_flat_vs_votersParameter.Value);
                }
                set
                {
                    transition_isotropic_neighbours_agreement_flat_vs_votersParameter.Value = value;
                }
            }
            /// <summary>
            /// Flat isotropic 3x3 minflatval.
            /// </summary>
            public RalnoZa.Parameter flat_isotropic_3x3_neighbours_binarization_minflatvalParameter
            {
                get
                {
                    return m_parameter["flat_isotropic_3x3_neighbours_binarization_minflatval"];
                } 
            }
            /// <summary>
            /// uint via cast.
            /// </summary>
            public uint flat_isotropic_3x3_neighbours_binarization_minflatval
            {
                get
                {
                    return (uint)(flat_isotropic_3x3_neighbours_binarization_minflatvalParameter.Value);
                }
                set
                {
                    flat_isotropic_3x3_neighbours_binarization_minflatvalParameter.Value = value;
                }
            }
            /// <summary>
            /// Flat isotropic 3x3 agreement sensitivity; there is no 5x5 variant in this group.
            /// </summary>
            public RalnoZa.Parameter flat_isotropic_3x3_neighbours_agreement_sensitivityParameter
            {
                get
                {
                    return m_parameter["flat_isotropic_3x3_neighbours_agreement_sensitivity"];
                } 
            }
            /// <summary>
            /// Fresh lookup each time.
            /// </summary>
            public uint flat_isotropic_3x3_neighbours_agreement_sensitivity
            {
                get
                {
                    return (uint)(flat_isotropic_3x3_neighbours_agreement_sensitivityParameter.Value);
                }
                set
                {
                    flat_isotropic_3x3_neighbours_agreement_sensitivityParameter.Value = value;
                }
            }
            /// <summary>
            /// smoothing_kernel_1x1_shift appears only in the chroma smoothing group.
            /// </summary>
            public RalnoZa.Parameter smoothing_kernel_1x1_shiftParameter
            {
                get
                {
                    return m_parameter["smoothing_kernel_1x1_shift"];
                } 
            }
            /// <summary>
            /// uint access.
            /// </summary>
            public uint smoothing_kernel_1x1_shift
            {
                get
                {
                    return (uint)(smoothing_kernel_1x1_shiftParameter.Value);
                }
                set
                {
                    smoothing_kernel_1x1_shiftParameter.Value = value;
                }
            }
            /// <summary>
            /// Smoothing kernel 3x3 shift, the last key here.
            /// </summary>
            public RalnoZa.Parameter smoothing_kernel_3x3_shiftParameter
            {
                get
                {
                    return m_parameter["smoothing_kernel_3x3_shift"];
                } 
            }
            /// <summary>
            /// Cast on read, passed through on write.
            /// </summary>
            public uint smoothing_kernel_3x3_shift
            {
                get
                {
                    return (uint)(smoothing_kernel_3x3_shiftParameter.Value);
                }
                set
                {
                    smoothing_kernel_3x3_shiftParameter.Value = value;
                }
            }
        }

        /// <summary>
        /// Wraps nine uint scalar keys and five uint tables. Its Initialize builds one wrapper per
        /// table, so rebinding it replaces every table wrapper as well.
        /// </summary>
        public class lnrClass
        {
            /// <summary>
            /// Table wrapper fields follow the same rule as the root's groups: null until bound,
            /// and new instances on each rebind.
            /// </summary>
            public anr10_rgn_dataTypeClass.lnrClass.luma_filter_lut_thr_y_tabClass luma_filter_lut_thr_y_tab;
            public anr10_rgn_dataTypeClass.lnrClass.luma_filter_lut_thr_uv_tabClass luma_filter_lut_thr_uv_tab;
            public anr10_rgn_dataTypeClass.lnrClass.chroma_filter_lut_thr_y_tabClass chroma_filter_lut_thr_y_tab;
            public anr10_rgn_dataTypeClass.lnrClass.chroma_filter_lut_thr_uv_tabClass chroma_filter_lut_thr_uv_tab;
            /// <summary>
            /// strength_modifier_radius_blend_lut_tab is the only table here not split by luma or
            /// chroma.
            /// </summary>
            public anr10_rgn_dataTypeClass.lnrClass.strength_modifier_radius_blend_lut_tabClass strength_modifier_radius_blend_lut_tab;

            /// <summary>
            /// Bound lnr node; the table wrappers are built from its children.
            /// </summary>
            protected RalnoZa.Parameter m_parameter = null;

            /// <summary>
            /// A null node leaves the table fields null as well.
            /// </summary>
            public lnrClass(RalnoZa.Parameter parameter = null)
            {
                if (parameter != null)
                {
                    Initialize(parameter);
                }
            }

            /// <summary>
            /// The setter rebinds and rebuilds all five table wrappers.
            /// </summary>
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

            #region Init
            /// <summary>
            /// Detaches, stores the node, builds the five table wrappers, then attaches, the same
            /// order as the root.
            /// </summary>
            private void Initialize(RalnoZa.Parameter parameter)
            {
                if (m_parameter != null)
                {
                    // Removes this wrapper's handler from the previous node; the old table
                    // wrappers are not detached by this class.
                    m_parameter.Modified -= HeaderObject_Modified;
                }
        		// Stored before the Find calls that depend on it.
        		m_parameter = parameter;

				// Each table node is found under its field name. A null result yields an unbound
				// table wrapper rather than an exception here.
				luma_filter_lut_thr_y_tab = new anr10_rgn_dataTypeClass.lnrClass.luma_filter_lut_thr_y_tabClass(m_parameter.Find("luma_filter_lut_thr_y_tab"));
				luma_filter_lut_thr_uv_tab = new anr10_rgn_dataTypeClass.lnrClass.luma_filter_lut_thr_uv_tabClass(m_parameter.Find("luma_filter_lut_thr_uv_tab"));
				chroma_filter_lut_thr_y_tab = new anr10_rgn_dataTypeClass.lnrClass.chroma_filter_lut_thr_y_tabClass(m_parameter.Find("chroma_filter_lut_thr_y_tab"));
				chroma_filter_lut_thr_uv_tab = new anr10_rgn_dataTypeClass.lnrClass.chroma_filter_lut_thr_uv_tabClass(m_parameter.Find("chroma_filter_lut_thr_uv_tab"));
				// Last table built.
				strength_modifier_radius_blend_lut_tab = new anr10_rgn_dataTypeClass.lnrClass.strength_modifier_radius_blend_lut_tabClass(m_parameter.Find("strength_modifier_radius_blend_lut_tab"));
				
                // Attached only after all five table wrappers exist.
                m_parameter.Modified += HeaderObject_Modified;
            }

            /// <summary>
            /// Raised for the lnr node itself; the table wrappers have their own events.
            /// </summary>
            public event System.EventHandler Modified;
        	/// <summary>
        	/// Relays with this wrapper as sender.
        	/// </summary>
        	private void HeaderObject_Modified(object sender, System.EventArgs e)
        	{
        		if (Modified != null)
        			Modified(this, new System.EventArgs());
        	}
        	#endregion
        

            
            /// <summary>
            /// elliptic_xc, elliptic_yc and elliptic_a are three separate uint keys.
            /// </summary>
            public RalnoZa.Parameter elliptic_xcParameter
            {
                get
                {
                    return m_parameter["elliptic_xc"];
                } 
            }
            /// <summary>
            /// uint access with a fresh lookup.
            /// </summary>
            public uint elliptic_xc
            {
                get
                {
                    return (uint)(elliptic_xcParameter.Value);
                }
                set
                {
                    elliptic_xcParameter.Value = value;
                }
            }
            /// <summary>
            /// Key elliptic_yc.
            /// </summary>
            public RalnoZa.Parameter elliptic_ycParameter
            {
                get
                {
                    return m_parameter["elliptic_yc"];
                } 
            }
            /// <summary>
            /// Cast on read.
            /// </summary>
            public uint elliptic_yc
            {
                get
                {
                    return (uint)(elliptic_ycParameter.Value);
                }
                set
                {
                    elliptic_ycParameter.Value = value;
                }
            }
            /// <summary>
            /// Key elliptic_a; this class pairs it with no second axis key.
            /// </summary>
            public RalnoZa.Parameter elliptic_aParameter
            {
                get
                {
                    return m_parameter["elliptic_a"];
                } 
            }
            /// <summary>
            /// Written as given.
            /// </summary>
            public uint elliptic_a
            {
                get
                {
                    return (uint)(elliptic_aParameter.Value);
                }
                set
                {
                    elliptic_aParameter.Value = value;
                }
            }
            /// <summary>
            /// First of three target factor keys.
            /// </summary>
            public RalnoZa.Parameter luma_lnr_dcblend2_target_factorParameter
            {
                get
                {
                    return m_parameter["luma_lnr_dcblend2_target_factor"];
                } 
            }
            /// <summary>
            /// uint in both directions.
            /// </summary>
            public uint luma_lnr_dcblend2_target_factor
            {
                get
                {
                    return (uint)(luma_lnr_dcblend2_target_factorParameter.Value);
                }
                set
                {
                    luma_lnr_dcblend2_target_factorParameter.Value = value;
                }
            }
            /// <summary>
            /// Flat kernel weight target factor.
            /// </summary>
            public RalnoZa.Parameter luma_lnr_flat_kernel_weight_target_factorParameter
            {
                get
                {
                    return m_parameter["luma_lnr_flat_kernel_weight_target_factor"];
                } 
            }
            /// <summary>
            /// Fresh lookup per access.
            /// </summary>
            public uint luma_lnr_flat_kernel_weight_target_factor
            {
                get
                {
                    return (uint)(luma_lnr_flat_kernel_weight_target_factorParameter.Value);
                }
                set
                {
                    luma_lnr_flat_kernel_weight_target_factorParameter.Value = value;
                }
            }
            /// <summary>
            /// Chroma dcblend2 target factor.
            /// </summary>
            public RalnoZa.Parameter chroma_lnr_cnr_dcblend2_target_factorParameter
            {
                get
                {
                    return m_parameter["chroma_lnr_cnr_dcblend2_target_factor"];
                } 
            }
            /// <summary>
            /// uint via cast.
            /// </summary>
            public uint chroma_lnr_cnr_dcblend2_target_factor
            {
                get
                {
                    return (uint)(chroma_lnr_cnr_dcblend2_target_factorParameter.Value);
                }
                set
                {
                    chroma_lnr_cnr_dcblend2_target_factorParameter.Value = value;
                }
            }
            /// <summary>
            /// Three automatic_influence keys follow, one per table family. This class links none
            /// of them to the table wrappers.
            /// </summary>
            public RalnoZa.Parameter automatic_influence_luma_lutsParameter
            {
                get
                {
                    return m_parameter["automatic_influence_luma_luts"];
                } 
            }
            /// <summary>
            /// Held as uint.
            /// </summary>
            public uint automatic_influence_luma_luts
            {
                get
                {
                    return (uint)(automatic_influence_luma_lutsParameter.Value);
                }
                set
                {
                    automatic_influence_luma_lutsParameter.Value = value;
                }
            }
            /// <summary>
            /// automatic_influence for the chroma tables.
            /// </summary>
            public RalnoZa.Parameter automatic_influence_chroma_lutsParameter
            {
                get
                {
                    return m_parameter["automatic_influence_chroma_luts"];
                } 
            }
            /// <summary>
            /// Cast on read.
            /// </summary>
            public uint automatic_influence_chroma_luts
            {
                get
                {
                    return (uint)(automatic_influence_chroma_lutsParameter.Value);
                }
                set
                {
                    automatic_influence_chroma_lutsParameter.Value = value;
                }
            }
            /// <summary>
            /// automatic_influence for the radius blend table.
            /// </summary>
            public RalnoZa.Parameter automatic_influence_modifier_radius_blend_lutParameter
            {
                get
                {
                    return m_parameter["automatic_influence_modifier_radius_blend_lut"];
                } 
            }
            /// <summary>
            /// uint read and write.
            /// </summary>
            public uint automatic_influence_modifier_radius_blend_lut
            {
                get
                {
                    return (uint)(automatic_influence_modifier_radius_blend_lutParameter.Value);
                }
                set
                {
                    automatic_influence_modifier_radius_blend_lutParameter.Value = value;
                }
            }

        	/// <summary>
        	/// Wraps one table node whose child, luma_filter_lut_thr_y, is exposed through a uint
        	/// array helper.
        	/// </summary>
        	public class luma_filter_lut_thr_y_tabClass
            {
                /// <summary>
                /// Bound table node.
                /// </summary>
                protected RalnoZa.Parameter m_parameter = null;

                /// <summary>
                /// Unbound, with a null helper, when given null.
                /// </summary>
                public luma_filter_lut_thr_y_tabClass(RalnoZa.Parameter parameter = null)
                {
                    if (parameter != null)
                    {
                        Initialize(parameter);
                    }
                }

                /// <summary>
                /// Setting rebinds and creates a new helper.
                /// </summary>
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

                #region Init
                /// <summary>
                /// Detach, store, build the helper from the child found under the table's own name,
                /// then attach.
                /// </summary>
                private void Initialize(RalnoZa.Parameter parameter)
                {
                    if (m_parameter != null)
                    {
                        // Removes the handler from the old table node.
                        m_parameter.Modified -= HeaderObject_Modified;
                    }
            		m_parameter = parameter;

            		// The child name is the wrapper's name without the _tab suffix.
            		luma_filter_lut_thr_y = new RalnoZa.ParameterSimpleTypeArrayHelper<uint>(m_parameter.Find("luma_filter_lut_thr_y"));
            		
                    // Attached after the helper is built.
                    m_parameter.Modified += HeaderObject_Modified;
                }

                /// <summary>
                /// Event for this table node; the lnr wrapper does not relay it.
                /// </summary>
                public event System.EventHandler Modified;
            	/// <summary>
            	/// Relays with this wrapper as sender.
            	/// </summary>
            	private void HeaderObject_Modified(object sender, System.EventArgs e)
            	{
            		if (Modified != null)
            			Modified(this, new System.EventArgs());
            	}
            	#endregion
            

                
                /// <summary>
                /// Private setter: only Initialize replaces the helper, so a caller holding an old
                /// helper keeps the one built for the previous node.
                /// </summary>
                public RalnoZa.ParameterSimpleTypeArrayHelper<uint> luma_filter_lut_thr_y { get; private set;}
        	}

        	/// <summary>
        	/// Table wrapper for luma_filter_lut_thr_uv, also uint.
        	/// </summary>
        	public class luma_filter_lut_thr_uv_tabClass
            {
                /// <summary>
                /// Bound table node.
                /// </summary>
                protected RalnoZa.Parameter m_parameter = null;

                /// <summary>
                /// Unbound when given null.
                /// </summary>
                public luma_filter_lut_thr_uv_tabClass(RalnoZa.Parameter parameter = null)
                {
                    if (parameter != null)
                    {
                        Initialize(parameter);
                    }
                }

                /// <summary>
                /// Rebinding builds a fresh helper.
                /// </summary>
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

                #region Init
                /// <summary>
                /// Moves the subscription and rebuilds the helper from the new node.
                /// </summary>
                private void Initialize(RalnoZa.Parameter parameter)
                {
                    if (m_parameter != null)
                    {
                        // Detaches from the prior table node.
                        m_parameter.Modified -= HeaderObject_Modified;
                    }
            		m_parameter = parameter;

            		// Looks up luma_filter_lut_thr_uv beneath the stored node.
            		luma_filter_lut_thr_uv = new RalnoZa.ParameterSimpleTypeArrayHelper<uint>(m_parameter.Find("luma_filter_lut_thr_uv"));
            		
                    // Subscribed last.
                    m_parameter.Modified += HeaderObject_Modified;
                }

                /// <summary>
                /// Event for this table node.
                /// </summary>
                public event System.EventHandler Modified;
            	/// <summary>
            	/// Forwards with this wrapper as sender.
            	/// </summary>
            	private void HeaderObject_Modified(object sender, System.EventArgs e)
            	{
            		if (Modified != null)
            			Modified(this, new System.EventArgs());
            	}
            	#endregion
            

                
                /// <summary>
                /// Replaced only by Initialize.
                /// </summary>
                public RalnoZa.ParameterSimpleTypeArrayHelper<uint> luma_filter_lut_thr_uv { get; private set;}
        	}

        	/// <summary>
        	/// Table wrapper for chroma_filter_lut_thr_y, element type uint.
        	/// </summary>
        	public class chroma_filter_lut_thr_y_tabClass
            {
                /// <summary>
                /// Bound table node.
                /// </summary>
                protected RalnoZa.Parameter m_parameter = null;

                /// <summary>
                /// Null gives an unbound wrapper.
                /// </summary>
                public chroma_filter_lut_thr_y_tabClass(RalnoZa.Parameter parameter = null)
                {
                    if (parameter != null)
                    {
                        Initialize(parameter);
                    }
                }

                /// <summary>
                /// The setter rebinds.
                /// </summary>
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

                #region Init
                /// <summary>
                /// Same detach, store, build, attach order as the other tables.
                /// </summary>
                private void Initialize(RalnoZa.Parameter parameter)
                {
                    if (m_parameter != null)
                    {
                        // Removes the old handler.
                        m_parameter.Modified -= HeaderObject_Modified;
                    }
            		m_parameter = parameter;

            		// Child found under chroma_filter_lut_thr_y.
            		chroma_filter_lut_thr_y = new RalnoZa.ParameterSimpleTypeArrayHelper<uint>(m_parameter.Find("chroma_filter_lut_thr_y"));
            		
                    // Attaches to the new node.
                    m_parameter.Modified += HeaderObject_Modified;
                }

                /// <summary>
                /// Event for this table.
                /// </summary>
                public event System.EventHandler Modified;
            	/// <summary>
            	/// Relays with this wrapper as sender.
            	/// </summary>
            	private void HeaderObject_Modified(object sender, System.EventArgs e)
            	{
            		if (Modified != null)
            			Modified(this, new System.EventArgs());
            	}
            	#endregion
            

                
                /// <summary>
                /// A new helper instance is created on each bind.
                /// </summary>
                public RalnoZa.ParameterSimpleTypeArrayHelper<uint> chroma_filter_lut_thr_y { get; private set;}
        	}

        	/// <summary>
        	/// Table wrapper for chroma_filter_lut_thr_uv, element type uint.
        	/// </summary>
        	public class chroma_filter_lut_thr_uv_tabClass
            {
                /// <summary>
                /// Bound table node.
                /// </summary>
                protected RalnoZa.Parameter m_parameter = null;

                /// <summary>
                /// Unbound when given null.
                /// </summary>
                public chroma_filter_lut_thr_uv_tabClass(RalnoZa.Parameter parameter = null)
                {
                    if (parameter != null)
                    {
                        Initialize(parameter);
                    }
                }

                /// <summary>
                /// Rebinding replaces the helper.
                /// </summary>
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

                #region Init
                /// <summary>
                /// Detach, store, build the helper, attach.
                /// </summary>
                private void Initialize(RalnoZa.Parameter parameter)
                {
                    if (m_parameter != null)
                    {
                        // Detaches from the previous node.
                        m_parameter.Modified -= HeaderObject_Modified;
                    }
            		m_parameter = parameter;

            		// Child found under chroma_filter_lut_thr_uv.
            		chroma_filter_lut_thr_uv = new RalnoZa.ParameterSimpleTypeArrayHelper<uint>(m_parameter.Find("chroma_filter_lut_thr_uv"));
            		
                    // Subscribed after the helper exists.
                    m_parameter.Modified += HeaderObject_Modified;
                }

                /// <summary>
                /// Event for this table.
                /// </summary>
                public event System.EventHandler Modified;
            	/// <summary>
            	/// Forwards with this wrapper as sender.
            	/// </summary>
            	private void HeaderObject_Modified(object sender, System.EventArgs e)
            	{
            		if (Modified != null)
            			Modified(this, new System.EventArgs());
            	}
            	#endregion
            

                
                /// <summary>
                /// Only Initialize sets this helper.
                /// </summary>
                public RalnoZa.ParameterSimpleTypeArrayHelper<uint> chroma_filter_lut_thr_uv { get; private set;}
        	}

        	/// <summary>
        	/// Table wrapper for strength_modifier_radius_blend_lut, element type uint.
        	/// </summary>
        	public class strength_modifier_radius_blend_lut_tabClass
            {
                /// <summary>
                /// Bound table node.
                /// </summary>
                protected RalnoZa.Parameter m_parameter = null;

                /// <summary>
                /// Unbound when given null.
                /// </summary>
                public strength_modifier_radius_blend_lut_tabClass(RalnoZa.Parameter parameter = null)
                {
                    if (parameter != null)
                    {
                        Initialize(parameter);
                    }
                }

                /// <summary>
                /// The setter rebinds.
                /// </summary>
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

                #region Init
                /// <summary>
                /// Same binding order as the other lnr tables.
                /// </summary>
                private void Initialize(RalnoZa.Parameter parameter)
                {
                    if (m_parameter != null)
                    {
                        // Removes the handler from the old node.
                        m_parameter.Modified -= HeaderObject_Modified;
                    }
            		m_parameter = parameter;

            		// Child found under strength_modifier_radius_blend_lut.
            		strength_modifier_radius_blend_lut = new RalnoZa.ParameterSimpleTypeArrayHelper<uint>(m_parameter.Find("strength_modifier_radius_blend_lut"));
            		
                    // Attached last.
                    m_parameter.Modified += HeaderObject_Modified;
                }

                /// <summary>
                /// Event for this table.
                /// </summary>
                public event System.EventHandler Modified;
            	/// <summary>
            	/// Relays with this wrapper as sender.
            	/// </summary>
            	private void HeaderObject_Modified(object sender, System.EventArgs e)
            	{
            		if (Modified != null)
            			Modified(this, new System.EventArgs());
            	}
            	#endregion
            

                
                /// <summary>
                /// Last lnr table helper, replaced on each bind.
                /// </summary>
                public RalnoZa.ParameterSimpleTypeArrayHelper<uint> strength_modifier_radius_blend_lut { get; private set;}
        	}
        }

        /// <summary>
        /// Wraps nine uint scalar keys and twenty-one tables. The six offset tables use int as the
        /// helper's element type, and the other fifteen use uint.
        /// </summary>
        public class cnrClass
        {
            /// <summary>
            /// The detect_ tables come in start and end pairs for angle, chromaticity and luma.
            /// </summary>
            public anr10_rgn_dataTypeClass.cnrClass.detect_angle_start_tabClass detect_angle_start_tab;
            public anr10_rgn_dataTypeClass.cnrClass.detect_angle_end_tabClass detect_angle_end_tab;
            public anr10_rgn_dataTypeClass.cnrClass.detect_chromaticity_start_tabClass detect_chromaticity_start_tab;
            public anr10_rgn_dataTypeClass.cnrClass.detect_chromaticity_end_tabClass detect_chromaticity_end_tab;
            public anr10_rgn_dataTypeClass.cnrClass.detect_luma_start_tabClass detect_luma_start_tab;
            public anr10_rgn_dataTypeClass.cnrClass.detect_luma_end_tabClass detect_luma_end_tab;
            public anr10_rgn_dataTypeClass.cnrClass.boundary_weight_tabClass boundary_weight_tab;
            public anr10_rgn_dataTypeClass.cnrClass.transition_ratio_tabClass transition_ratio_tab;
            /// <summary>
            /// Threshold scale and offset tables exist separately for the luma and chroma filters,
            /// with scales split by y and uv and offsets split by y, u and v.
            /// </summary>
            public anr10_rgn_dataTypeClass.cnrClass.luma_filter_threshold_scale_y_tabClass luma_filter_threshold_scale_y_tab;
            public anr10_rgn_dataTypeClass.cnrClass.luma_filter_threshold_scale_uv_tabClass luma_filter_threshold_scale_uv_tab;
            public anr10_rgn_dataTypeClass.cnrClass.luma_filter_offset_y_tabClass luma_filter_offset_y_tab;
            public anr10_rgn_dataTypeClass.cnrClass.luma_filter_offset_u_tabClass luma_filter_offset_u_tab;
            public anr10_rgn_dataTypeClass.cnrClass.luma_filter_offset_v_tabClass luma_filter_offset_v_tab;
            public anr10_rgn_dataTypeClass.cnrClass.chroma_filter_threshold_scale_y_tabClass chroma_filter_threshold_scale_y_tab;
            public anr10_rgn_dataTypeClass.cnrClass.chroma_filter_threshold_scale_uv_tabClass chroma_filter_threshold_scale_uv_tab;
            public anr10_rgn_dataTypeClass.cnrClass.chroma_filter_offset_y_tabClass chroma_filter_offset_y_tab;
            public anr10_rgn_dataTypeClass.cnrClass.chroma_filter_offset_u_tabClass chroma_filter_offset_u_tab;
            public anr10_rgn_dataTypeClass.cnrClass.chroma_filter_offset_v_tabClass chroma_filter_offset_v_tab;
            /// <summary>
            /// The last three tables are scale tables for blend weights.
            /// </summary>
            public anr10_rgn_dataTypeClass.cnrClass.luma_dcblend2_weight_scale_tabClass luma_dcblend2_weight_scale_tab;
            public anr10_rgn_dataTypeClass.cnrClass.chroma_dcblend2_weight_restricted_scale_tabClass chroma_dcblend2_weight_restricted_scale_tab;
            public anr10_rgn_dataTypeClass.cnrClass.luma_flat_kernel_blend_weight_scale_tabClass luma_flat_kernel_blend_weight_scale_tab;

            /// <summary>
            /// Bound cnr node; all twenty-one table wrappers are built from its children.
            /// </summary>
            protected RalnoZa.Parameter m_parameter = null;

            /// <summary>
            /// A null node leaves every table field null.
            /// </summary>
            public cnrClass(RalnoZa.Parameter parameter = null)
            {
                if (parameter != null)
                {
                    Initialize(parameter);
                }
            }

            /// <summary>
            /// Setting rebuilds all twenty-one table wrappers.
            /// </summary>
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

            #region Init
            /// <summary>
            /// Detach, store, build every table wrapper, then attach.
            /// </summary>
            private void Initialize(RalnoZa.Parameter parameter)
            {
                if (m_parameter != null)
                {
                    // Removes this wrapper's handler from the previous node; the old table
                    // wrappers are left as they were.
                    m_parameter.Modified -= HeaderObject_Modified;
                }
        		// Stored before the Find calls.
        		m_parameter = parameter;

				// Each table node is found under its field name. A null result gives an unbound
				// table wrapper.
				detect_angle_start_tab = new anr10_rgn_dataTypeClass.cnrClass.detect_angle_start_tabClass(m_parameter.Find("detect_angle_start_tab"));
				detect_angle_end_tab = new anr10_rgn_dataTypeClass.cnrClass.detect_angle_end_tabClass(m_parameter.Find("detect_angle_end_tab"));
				detect_chromaticity_start_tab = new anr10_rgn_dataTypeClass.cnrClass.detect_chromaticity_start_tabClass(m_parameter.Find("detect_chromaticity_start_tab"));
				detect_chromaticity_end_tab = new anr10_rgn_dataTypeClass.cnrClass.detect_chromaticity_end_tabClass(m_parameter.Find("detect_chromaticity_end_tab"));
				detect_luma_start_tab = new anr10_rgn_dataTypeClass.cnrClass.detect_luma_start_tabClass(m_parameter.Find("detect_luma_start_tab"));
				detect_luma_end_tab = new anr10_rgn_dataTypeClass.cnrClass.detect_luma_end_tabClass(m_parameter.Find("detect_luma_end_tab"));
				boundary_weight_tab = new anr10_rgn_dataTypeClass.cnrClass.boundary_weight_tabClass(m_parameter.Find("boundary_weight_tab"));
				transition_ratio_tab = new anr10_rgn_dataTypeClass.cnrClass.transition_ratio_tabClass(m_parameter.Find("transition_ratio_tab"));
				// The luma filter tables start here: two threshold scale tables, then three int
				// offset tables.
				luma_filter_threshold_scale_y_tab = new anr10_rgn_dataTypeClass.cnrClass.luma_filter_threshold_scale_y_tabClass(m_parameter.Find("luma_filter_threshold_scale_y_tab"));
				luma_filter_threshold_scale_uv_tab = new anr10_rgn_dataTypeClass.cnrClass.luma_filter_threshold_scale_uv_tabClass(m_parameter.Find("luma_filter_threshold_scale_uv_tab"));
				luma_filter_offset_y_tab = new anr10_rgn_dataTypeClass.cnrClass.luma_filter_offset_y_tabClass(m_parameter.Find("luma_filter_offset_y_tab"));
				luma_filter_offset_u_tab = new anr10_rgn_dataTypeClass.cnrClass.luma_filter_offset_u_tabClass(m_parameter.Find("luma_filter_offset_u_tab"));
				luma_filter_offset_v_tab = new anr10_rgn_dataTypeClass.cnrClass.luma_filter_offset_v_tabClass(m_parameter.Find("luma_filter_offset_v_tab"));
				// The chroma filter tables mirror the luma set: two uint scales, then three int
				// offsets.
				chroma_filter_threshold_scale_y_tab = new anr10_rgn_dataTypeClass.cnrClass.chroma_filter_threshold_scale_y_tabClass(m_parameter.Find("chroma_filter_threshold_scale_y_tab"));
				chroma_filter_threshold_scale_uv_tab = new anr10_rgn_dataTypeClass.cnrClass.chroma_filter_threshold_scale_uv_tabClass(m_parameter.Find("chroma_filter_threshold_scale_uv_tab"));
				chroma_filter_offset_y_tab = new anr10_rgn_dataTypeClass.cnrClass.chroma_filter_offset_y_tabClass(m_parameter.Find("chroma_filter_offset_y_tab"));
				chroma_filter_offset_u_tab = new anr10_rgn_dataTypeClass.cnrClass.chroma_filter_offset_u_tabClass(m_parameter.Find("chroma_filter_offset_u_tab"));
				chroma_filter_offset_v_tab = new anr10_rgn_dataTypeClass.cnrClass.chroma_filter_offset_v_tabClass(m_parameter.Find("chroma_filter_offset_v_tab"));
				luma_dcblend2_weight_scale_tab = new anr10_rgn_dataTypeClass.cnrClass.luma_dcblend2_weight_scale_tabClass(m_parameter.Find("luma_dcblend2_weight_scale_tab"));
				chroma_dcblend2_weight_restricted_scale_tab = new anr10_rgn_dataTypeClass.cnrClass.chroma_dcblend2_weight_restricted_scale_tabClass(m_parameter.Find("chroma_dcblend2_weight_restricted_scale_tab"));
				// Last table built.
				luma_flat_kernel_blend_weight_scale_tab = new anr10_rgn_dataTypeClass.cnrClass.luma_flat_kernel_blend_weight_scale_tabClass(m_parameter.Find("luma_flat_kernel_blend_weight_scale_tab"));
				
                // Subscribed after every table wrapper exists; a throw above leaves this wrapper
                // detached from the new node.
                m_parameter.Modified += HeaderObject_Modified;
            }

            /// <summary>
            /// Raised for the cnr node only; table events are separate.
            /// </summary>
            public event System.EventHandler Modified;
        	/// <summary>
        	/// Relays with this wrapper as sender.
        	/// </summary>
        	private void HeaderObject_Modified(object sender, System.EventArgs e)
        	{
        		if (Modified != null)
        			Modified(this, new System.EventArgs());
        	}
        	#endregion
        

            
            /// <summary>
            /// The four skin saturation keys cross min and max with y_min and y_max. No ordering
            /// among them is enforced here.
            /// </summary>
            public RalnoZa.Parameter detect_color0_skin_saturation_min_y_minParameter
            {
                get
                {
                    return m_parameter["detect_color0_skin_saturation_min_y_min"];
                } 
            }
            /// <summary>
            /// uint access.
            /// </summary>
            public uint detect_color0_skin_saturation_min_y_min
            {
                get
                {
                    return (uint)(detect_color0_skin_saturation_min_y_minParameter.Value);
                }
                set
                {
                    detect_color0_skin_saturation_min_y_minParameter.Value = value;
                }
            }
            /// <summary>
            /// Saturation max at y_min.
            /// </summary>
            public RalnoZa.Parameter detect_color0_skin_saturation_max_y_minParameter
            {
                get
                {
                    return m_parameter["detect_color0_skin_saturation_max_y_min"];
                } 
            }
            /// <summary>
            /// Cast on read.
            /// </summary>
            public uint detect_color0_skin_saturation_max_y_min
            {
                get
                {
                    return (uint)(detect_color0_skin_saturation_max_y_minParameter.Value);
                }
                set
                {
                    detect_color0_skin_saturation_max_y_minParameter.Value = value;
                }
            }
            /// <summary>
            /// Saturation min at y_max.
            /// </summary>
            public RalnoZa.Parameter detect_color0_skin_saturation_min_y_maxParameter
            {
                get
                {
                    return m_parameter["detect_color0_skin_saturation_min_y_max"];
                } 
            }
            /// <summary>
            /// Written as given.
            /// </summary>
            public uint detect_color0_skin_saturation_min_y_max
            {
                get
                {
                    return (uint)(detect_color0_skin_saturation_min_y_maxParameter.Value);
                }
                set
                {
                    detect_color0_skin_saturation_min_y_maxParameter.Value = value;
                }
            }
            /// <summary>
            /// Saturation max at y_max, the last of the four.
            /// </summary>
            public RalnoZa.Parameter detect_color0_skin_saturation_max_y_maxParameter
            {
                get
                {
                    return m_parameter["detect_color0_skin_saturation_max_y_max"];
                } 
            }
            /// <summary>
            /// uint in both directions.
            /// </summary>
            public uint detect_color0_skin_saturation_max_y_max
            {
                get
                {
                    return (uint)(detect_color0_skin_saturation_max_y_maxParameter.Value);
                }
                set
                {
                    detect_color0_skin_saturation_max_y_maxParameter.Value = value;
                }
            }
            /// <summary>
            /// Key color0_transition_ratio_external. There is also a transition_ratio table; this
            /// class does not link the two.
            /// </summary>
            public RalnoZa.Parameter color0_transition_ratio_externalParameter
            {
                get
                {
                    return m_parameter["color0_transition_ratio_external"];
                } 
            }
            /// <summary>
            /// Fresh lookup per access.
            /// </summary>
            public uint color0_transition_ratio_external
            {
                get
                {
                    return (uint)(color0_transition_ratio_externalParameter.Value);
                }
                set
                {
                    color0_transition_ratio_externalParameter.Value = value;
                }
            }
            /// <summary>
            /// Four base_far_modifier keys follow: luma y and uv, then chroma y and uv.
            /// </summary>
            public RalnoZa.Parameter luma_filter_base_far_modifier_yParameter
            {
                get
                {
                    return m_parameter["luma_filter_base_far_modifier_y"];
                } 
            }
            /// <summary>
            /// uint via cast.
            /// </summary>
            public uint luma_filter_base_far_modifier_y
            {
                get
                {
                    return (uint)(luma_filter_base_far_modifier_yParameter.Value);
                }
                set
                {
                    luma_filter_base_far_modifier_yParameter.Value = value;
                }
            }
            /// <summary>
            /// Luma modifier for uv.
            /// </summary>
            public RalnoZa.Parameter luma_filter_base_far_modifier_uvParameter
            {
                get
                {
                    return m_parameter["luma_filter_base_far_modifier_uv"];
                } 
            }
            /// <summary>
            /// Passed through on write.
            /// </summary>
            public uint luma_filter_base_far_modifier_uv
            {
                get
                {
                    return (uint)(luma_filter_base_far_modifier_uvParameter.Value);
                }
                set
                {
                    luma_filter_base_far_modifier_uvParameter.Value = value;
                }
            }
            /// <summary>
            /// Chroma modifier for y.
            /// </summary>
            public RalnoZa.Parameter chroma_filter_base_far_modifier_yParameter
            {
                get
                {
                    return m_parameter["chroma_filter_base_far_modifier_y"];
                } 
            }
            /// <summary>
            /// uint access.
            /// </summary>
            public uint chroma_filter_base_far_modifier_y
            {
                get
                {
                    return (uint)(chroma_filter_base_far_modifier_yParameter.Value);
                }
                set
                {
                    chroma_filter_base_far_modifier_yParameter.Value = value;
                }
            }
            /// <summary>
            /// Chroma modifier for uv, the last scalar key.
            /// </summary>
            public RalnoZa.Parameter chroma_filter_base_far_modifier_uvParameter
            {
                get
                {
                    return m_parameter["chroma_filter_base_far_modifier_uv"];
                } 
            }
            /// <summary>
            /// Cast on read.
            /// </summary>
            public uint chroma_filter_base_far_modifier_uv
            {
                get
                {
                    return (uint)(chroma_filter_base_far_modifier_uvParameter.Value);
                }
                set
                {
                    chroma_filter_base_far_modifier_uvParameter.Value = value;
                }
            }

        	/// <summary>
        	/// Table wrapper for detect_angle_start, element type uint; its end counterpart
        	/// follows.
        	/// </summary>
        	public class detect_angle_start_tabClass
            {
                /// <summary>
                /// Bound table node.
                /// </summary>
                protected RalnoZa.Parameter m_parameter = null;

                /// <summary>
                /// Unbound when given null.
                /// </summary>
                public detect_angle_start_tabClass(RalnoZa.Parameter parameter = null)
                {
                    if (parameter != null)
                    {
                        Initialize(parameter);
                    }
                }

                /// <summary>
                /// The setter rebinds.
                /// </summary>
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

                #region Init
                /// <summary>
                /// Detach, store, build the helper, attach.
                /// </summary>
                private void Initialize(RalnoZa.Parameter parameter)
                {
                    if (m_parameter != null)
                    {
                        // Removes the handler from the old node.
                        m_parameter.Modified -= HeaderObject_Modified;
                    }
            		m_parameter = parameter;

            		// Child found under detect_angle_start.
            		detect_angle_start = new RalnoZa.ParameterSimpleTypeArrayHelper<uint>(m_parameter.Find("detect_angle_start"));
            		
                    // Attached last.
                    m_parameter.Modified += HeaderObject_Modified;
                }

                /// <summary>
                /// Event for this table.
                /// </summary>
                public event System.EventHandler Modified;
            	/// <summary>
            	/// Relays with this wrapper as sender.
            	/// </summary>
            	private void HeaderObject_Modified(object sender, System.EventArgs e)
            	{
            		if (Modified != null)
            			Modified(this, new System.EventArgs());
            	}
            	#endregion
            

                
                /// <summary>
                /// This wrapper does not check its elements against the end table.
                /// </summary>
                public RalnoZa.ParameterSimpleTypeArrayHelper<uint> detect_angle_start { get; private set;}
        	}

        	/// <summary>
        	/// Table wrapper for detect_angle_end, element type uint.
        	/// </summary>
        	public class detect_angle_end_tabClass
            {
                /// <summary>
                /// Bound table node.
                /// </summary>
                protected RalnoZa.Parameter m_parameter = null;

                /// <summary>
                /// Unbound when given null.
                /// </summary>
                public detect_angle_end_tabClass(RalnoZa.Parameter parameter = null)
                {
                    if (parameter != null)
                    {
                        Initialize(parameter);
                    }
                }

                /// <summary>
                /// Rebinding replaces the helper.
                /// </summary>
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

                #region Init
                /// <summary>
                /// Same binding order as the start table.
                /// </summary>
                private void Initialize(RalnoZa.Parameter parameter)
                {
                    if (m_parameter != null)
                    {
                        // Detaches from the old node.
                        m_parameter.Modified -= HeaderObject_Modified;
                    }
            		m_parameter = parameter;

            		// Child found under detect_angle_end.
            		detect_angle_end = new RalnoZa.ParameterSimpleTypeArrayHelper<uint>(m_parameter.Find("detect_angle_end"));
            		
                    // Subscribed after the helper is built.
                    m_parameter.Modified += HeaderObject_Modified;
                }

                /// <summary>
                /// Event for this table only.
                /// </summary>
                public event System.EventHandler Modified;
            	/// <summary>
            	/// Forwards with this wrapper as sender.
            	/// </summary>
            	private void HeaderObject_Modified(object sender, System.EventArgs e)
            	{
            		if (Modified != null)
            			Modified(this, new System.EventArgs());
            	}
            	#endregion
            

                
                /// <summary>
                /// Only Initialize replaces it.
                /// </summary>
                public RalnoZa.ParameterSimpleTypeArrayHelper<uint> detect_angle_end { get; private set;}
        	}

        	/// <summary>
        	/// Table wrapper for detect_chromaticity_start, element type uint.
        	/// </summary>
        	public class detect_chromaticity_start_tabClass
            {
                /// <summary>
                /// Bound table node.
                /// </summary>
                protected RalnoZa.Parameter m_parameter = null;

                /// <summary>
                /// Unbound when given null.
                /// </summary>
                public detect_chromaticity_start_tabClass(RalnoZa.Parameter parameter = null)
                {
                    if (parameter != null)
                    {
                        Initialize(parameter);
                    }
                }

                /// <summary>
                /// The setter rebinds.
                /// </summary>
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

                #region Init
                /// <summary>
                /// Moves the subscription and rebuilds the helper.
                /// </summary>
                private void Initialize(RalnoZa.Parameter parameter)
                {
                    if (m_parameter != null)
                    {
                        // Removes the old handler.
                        m_parameter.Modified -= HeaderObject_Modified;
                    }
            		m_parameter = parameter;

            		// Child found under detect_chromaticity_start.
            		detect_chromaticity_start = new RalnoZa.ParameterSimpleTypeArrayHelper<uint>(m_parameter.Find("detect_chromaticity_start"));
            		
                    // Attached last.
                    m_parameter.Modified += HeaderObject_Modified;
                }

                /// <summary>
                /// Event for this table.
                /// </summary>
                public event System.EventHandler Modified;
            	/// <summary>
            	/// Relays with this wrapper as sender.
            	/// </summary>
            	private void HeaderObject_Modified(object sender, System.EventArgs e)
            	{
            		if (Modified != null)
            			Modified(this, new System.EventArgs());
            	}
            	#endregion
            

                
                /// <summary>
                /// A fresh helper is built per bind.
                /// </summary>
                public RalnoZa.ParameterSimpleTypeArrayHelper<uint> detect_chromaticity_start { get; private set;}
        	}

        	/// <summary>
        	/// Table wrapper for detect_chromaticity_end, element type uint.
        	/// </summary>
        	public class detect_chromaticity_end_tabClass
            {
                /// <summary>
                /// Bound table node.
                /// </summary>
                protected RalnoZa.Parameter m_parameter = null;

                /// <summary>
                /// Unbound when given null.
                /// </summary>
                public detect_chromaticity_end_tabClass(RalnoZa.Parameter parameter = null)
                {
                    if (parameter != null)
                    {
                        Initialize(parameter);
                    }
                }

                /// <summary>
                /// Rebinding replaces the helper.
                /// </summary>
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

                #region Init
                /// <summary>
                /// Detach, store, build, attach.
                /// </summary>
                private void Initialize(RalnoZa.Parameter parameter)
                {
                    if (m_parameter != null)
                    {
                        // Detaches from the old node.
                        m_parameter.Modified -= HeaderObject_Modified;
                    }
            		m_parameter = parameter;

            		// Child found under detect_chromaticity_end.
            		detect_chromaticity_end = new RalnoZa.ParameterSimpleTypeArrayHelper<uint>(m_parameter.Find("detect_chromaticity_end"));
            		
                    // Subscribed after the build.
                    m_parameter.Modified += HeaderObject_Modified;
                }

                /// <summary>
                /// Event for this table.
                /// </summary>
                public event System.EventHandler Modified;
            	/// <summary>
            	/// Forwards with this wrapper as sender.
            	/// </summary>
            	private void HeaderObject_Modified(object sender, System.EventArgs e)
            	{
            		if (Modified != null)
            			Modified(this, new System.EventArgs());
            	}
            	#endregion
            

                
                /// <summary>
                /// Set only in Initialize.
                /// </summary>
                public RalnoZa.ParameterSimpleTypeArrayHelper<uint> detect_chromaticity_end { get; private set;}
        	}

        	/// <summary>
        	/// Table wrapper for detect_luma_start, element type uint.
        	/// </summary>
        	public class detect_luma_start_tabClass
            {
                /// <summary>
                /// Bound table node.
                /// </summary>
                protected RalnoZa.Parameter m_parameter = null;

                /// <summary>
                /// Unbound when given null.
                /// </summary>
                public detect_luma_start_tabClass(RalnoZa.Parameter parameter = null)
                {
                    if (parameter != null)
                    {
                        Initialize(parameter);
                    }
                }

                /// <summary>
                /// The setter rebinds.
                /// </summary>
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

                #region Init
                /// <summary>
                /// Same binding order as the other cnr tables.
                /// </summary>
                private void Initialize(RalnoZa.Parameter parameter)
                {
                    if (m_parameter != null)
                    {
                        // Removes the old handler.
                        m_parameter.Modified -= HeaderObject_Modified;
                    }
            		m_parameter = parameter;

            		// Child found under detect_luma_start.
            		detect_luma_start = new RalnoZa.ParameterSimpleTypeArrayHelper<uint>(m_parameter.Find("detect_luma_start"));
            		
                    // Attached last.
                    m_parameter.Modified += HeaderObject_Modified;
                }

                /// <summary>
                /// Event for this table.
                /// </summary>
                public event System.EventHandler Modified;
            	/// <summary>
            	/// Relays with this wrapper as sender.
            	/// </summary>
            	private void HeaderObject_Modified(object sender, System.EventArgs e)
            	{
            		if (Modified != null)
            			Modified(this, new System.EventArgs());
            	}
            	#endregion
            

                
                /// <summary>
                /// Replaced on each bind.
                /// </summary>
                public RalnoZa.ParameterSimpleTypeArrayHelper<uint> detect_luma_start { get; private set;}
        	}

        	/// <summary>
        	/// Table wrapper for detect_luma_end, element type uint, closing the three start and
        	/// end pairs.
        	/// </summary>
        	public class detect_luma_end_tabClass
            {
                /// <summary>
                /// Bound table node.
                /// </summary>
                protected RalnoZa.Parameter m_parameter = null;

                /// <summary>
                /// Unbound when given null.
                /// </summary>
                public detect_luma_end_tabClass(RalnoZa.Parameter parameter = null)
                {
                    if (parameter != null)
                    {
                        Initialize(parameter);
                    }
                }

                /// <summary>
                /// Rebinding builds a new helper.
                /// </summary>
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

                #region Init
                /// <summary>
                /// Detach, store, build, attach.
                /// </summary>
                private void Initialize(RalnoZa.Parameter parameter)
                {
                    if (m_parameter != null)
                    {
                        // Detaches from the old node.
                        m_parameter.Modified -= HeaderObject_Modified;
                    }
            		m_parameter = parameter;

            		// Child found under detect_luma_end.
            		detect_luma_end = new RalnoZa.ParameterSimpleTypeArrayHelper<uint>(m_parameter.Find("detect_luma_end"));
            		
                    // Subscribed after the build.
                    m_parameter.Modified += HeaderObject_Modified;
                }

                /// <summary>
                /// Event for this table.
                /// </summary>
                public event System.EventHandler Modified;
            	/// <summary>
            	/// Forwards with this wrapper as sender.
            	/// </summary>
            	private void HeaderObject_Modified(object sender, System.EventArgs e)
            	{
            		if (Modified != null)
            			Modified(this, new System.EventArgs());
            	}
            	#endregion
            

                
                /// <summary>
                /// Only Initialize sets it.
                /// </summary>
                public RalnoZa.ParameterSimpleTypeArrayHelper<uint> detect_luma_end { get; private set;}
        	}

        	/// <summary>
        	/// Table wrapper for boundary_weight, element type uint.
        	/// </summary>
        	public class boundary_weight_tabClass
            {
                /// <summary>
                /// Bound table node.
                /// </summary>
                protected RalnoZa.Parameter m_parameter = null;

                /// <summary>
                /// Unbound when given null.
                /// </summary>
                public boundary_weight_tabClass(RalnoZa.Parameter parameter = null)
                {
                    if (parameter != null)
                    {
                        Initialize(parameter);
                    }
                }

                /// <summary>
                /// The setter rebinds.
                /// </summary>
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

                #region Init
                /// <summary>
                /// Moves the subscription and rebuilds the helper.
                /// </summary>
                private void Initialize(RalnoZa.Parameter parameter)
                {
                    if (m_parameter != null)
                    {
                        // Removes the old handler.
                        m_parameter.Modified -= HeaderObject_Modified;
                    }
            		m_parameter = parameter;

            		// Child found under boundary_weight.
            		boundary_weight = new RalnoZa.ParameterSimpleTypeArrayHelper<uint>(m_parameter.Find("boundary_weight"));
            		
                    // Attached last.
                    m_parameter.Modified += HeaderObject_Modified;
                }

                /// <summary>
                /// Event for this table.
                /// </summary>
                public event System.EventHandler Modified;
            	/// <summary>
            	/// Relays with this wrapper as sender.
            	/// </summary>
            	private void HeaderObject_Modified(object sender, System.EventArgs e)
            	{
            		if (Modified != null)
            			Modified(this, new System.EventArgs());
            	}
            	#endregion
            

                
                /// <summary>
                /// A new helper is built on each bind.
                /// </summary>
                public RalnoZa.ParameterSimpleTypeArrayHelper<uint> boundary_weight { get; private set;}
        	}

        	/// <summary>
        	/// Table wrapper for transition_ratio, element type uint.
        	/// </summary>
        	public class transition_ratio_tabClass
            {
                /// <summary>
                /// Bound table node.
                /// </summary>
                protected RalnoZa.Parameter m_parameter = null;

                /// <summary>
                /// Unbound when given null.
                /// </summary>
                public transition_ratio_tabClass(RalnoZa.Parameter parameter = null)
                {
                    if (parameter != null)
                    {
                        Initialize(parameter);
                    }
                }

                /// <summary>
                /// Rebinding replaces the helper.
                /// </summary>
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

                #region Init
                /// <summary>
                /// Same binding order as the other tables.
                /// </summary>
                private void Initialize(RalnoZa.Parameter parameter)
                {
                    if (m_parameter != null)
                    {
                        // Detaches from the old node.
                        m_parameter.Modified -= HeaderObject_Modified;
                    }
            		m_parameter = parameter;

            		// Child found under transition_ratio.
            		transition_ratio = new RalnoZa.ParameterSimpleTypeArrayHelper<uint>(m_parameter.Find("transition_ratio"));
            		
                    // Subscribed after the build.
                    m_parameter.Modified += HeaderObject_Modified;
                }

                /// <summary>
                /// Event for this table.
                /// </summary>
                public event System.EventHandler Modified;
            	/// <summary>
            	/// Forwards with this wrapper as sender.
            	/// </summary>
            	private void HeaderObject_Modified(object sender, System.EventArgs e)
            	{
            		if (Modified != null)
            			Modified(this, new System.EventArgs());
            	}
            	#endregion
            

                
                /// <summary>
                /// Set only by Initialize.
                /// </summary>
                public RalnoZa.ParameterSimpleTypeArrayHelper<uint> transition_ratio { get; private set;}
        	}

        	/// <summary>
        	/// Table wrapper for luma_filter_threshold_scale_y, element type uint.
        	/// </summary>
        	public class luma_filter_threshold_scale_y_tabClass
            {
                /// <summary>
                /// Bound table node.
                /// </summary>
                protected RalnoZa.Parameter m_parameter = null;

                /// <summary>
                /// Unbound when given null.
                /// </summary>
                public luma_filter_threshold_scale_y_tabClass(RalnoZa.Parameter parameter = null)
                {
                    if (parameter != null)
                    {
                        Initialize(parameter);
                    }
                }

                /// <summary>
                /// The setter rebinds.
                /// </summary>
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

                #region Init
                /// <summary>
                /// Detach, store, build, attach.
                /// </summary>
                private void Initialize(RalnoZa.Parameter parameter)
                {
                    if (m_parameter != null)
                    {
                        // Removes the old handler.
                        m_parameter.Modified -= HeaderObject_Modified;
                    }
            		m_parameter = parameter;

            		// Child found under luma_filter_threshold_scale_y.
            		luma_filter_threshold_scale_y = new RalnoZa.ParameterSimpleTypeArrayHelper<uint>(m_parameter.Find("luma_filter_threshold_scale_y"));
            		
                    // Attached last.
                    m_parameter.Modified += HeaderObject_Modified;
                }

                /// <summary>
                /// Event for this table.
                /// </summary>
                public event System.EventHandler Modified;
            	/// <summary>
            	/// Relays with this wrapper as sender.
            	/// </summary>
            	private void HeaderObject_Modified(object sender, System.EventArgs e)
            	{
            		if (Modified != null)
            			Modified(this, new System.EventArgs());
            	}
            	#endregion
            

                
                /// <summary>
                /// Unsigned elements, unlike the offset tables further on.
                /// </summary>
                public RalnoZa.ParameterSimpleTypeArrayHelper<uint> luma_filter_threshold_scale_y { get; private set;}
        	}

        	/// <summary>
        	/// Table wrapper for luma_filter_threshold_scale_uv, element type uint.
        	/// </summary>
        	public class luma_filter_threshold_scale_uv_tabClass
            {
                /// <summary>
                /// Bound table node.
                /// </summary>
                protected RalnoZa.Parameter m_parameter = null;

                /// <summary>
                /// Unbound when given null.
                /// </summary>
                public luma_filter_threshold_scale_uv_tabClass(RalnoZa.Parameter parameter = null)
                {
                    if (parameter != null)
                    {
                        Initialize(parameter);
                    }
                }

                /// <summary>
                /// Rebinding builds a new helper.
                /// </summary>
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

                #region Init
                /// <summary>
                /// Same order as the y scale table.
                /// </summary>
                private void Initialize(RalnoZa.Parameter parameter)
                {
                    if (m_parameter != null)
                    {
                        // Detaches from the old node.
                        m_parameter.Modified -= HeaderObject_Modified;
                    }
            		m_parameter = parameter;

            		// Child found under luma_filter_threshold_scale_uv.
            		luma_filter_threshold_scale_uv = new RalnoZa.ParameterSimpleTypeArrayHelper<uint>(m_parameter.Find("luma_filter_threshold_scale_uv"));
            		
                    // Subscribed after the build.
                    m_parameter.Modified += HeaderObject_Modified;
                }

                /// <summary>
                /// Event for this table.
                /// </summary>
                public event System.EventHandler Modified;
            	/// <summary>
            	/// Forwards with this wrapper as sender.
            	/// </summary>
            	private void HeaderObject_Modified(object sender, System.EventArgs e)
            	{
            		if (Modified != null)
            			Modified(this, new System.EventArgs());
            	}
            	#endregion
            

                
                /// <summary>
                /// Replaced only on rebind.
                /// </summary>
                public RalnoZa.ParameterSimpleTypeArrayHelper<uint> luma_filter_threshold_scale_uv { get; private set;}
        	}

        	/// <summary>
        	/// Table wrapper for luma_filter_offset_y. Its helper uses int as the element type, so
        	/// signed offsets can be held.
        	/// </summary>
        	public class luma_filter_offset_y_tabClass
            {
                /// <summary>
                /// Bound table node.
                /// </summary>
                protected RalnoZa.Parameter m_parameter = null;

                /// <summary>
                /// Unbound when given null.
                /// </summary>
                public luma_filter_offset_y_tabClass(RalnoZa.Parameter parameter = null)
                {
                    if (parameter != null)
                    {
                        Initialize(parameter);
                    }
                }

                /// <summary>
                /// The setter rebinds.
                /// </summary>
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

                #region Init
                /// <summary>
                /// Detach, store, build the int helper, attach.
                /// </summary>
                private void Initialize(RalnoZa.Parameter parameter)
                {
                    if (m_parameter != null)
                    {
                        // Removes the old handler.
                        m_parameter.Modified -= HeaderObject_Modified;
                    }
            		m_parameter = parameter;

            		// The int type argument here differs from the uint scale tables built beside
            		// it.
            		luma_filter_offset_y = new RalnoZa.ParameterSimpleTypeArrayHelper<int>(m_parameter.Find("luma_filter_offset_y"));
            		
                    // Attached last.
                    m_parameter.Modified += HeaderObject_Modified;
                }

                /// <summary>
                /// Event for this table.
                /// </summary>
                public event System.EventHandler Modified;
            	/// <summary>
            	/// Relays with this wrapper as sender.
            	/// </summary>
            	private void HeaderObject_Modified(object sender, System.EventArgs e)
            	{
            		if (Modified != null)
            			Modified(this, new System.EventArgs());
            	}
            	#endregion
            

                
                /// <summary>
                /// int helper, replaced on each bind.
                /// </summary>
                public RalnoZa.ParameterSimpleTypeArrayHelper<int> luma_filter_offset_y { get; private set;}
        	}

        	/// <summary>
        	/// Table wrapper for luma_filter_offset_u, with an int helper.
        	/// </summary>
        	public class luma_filter_offset_u_tabClass
            {
                /// <summary>
                /// Bound table node.
                /// </summary>
                protected RalnoZa.Parameter m_parameter = null;

                /// <summary>
                /// Unbound when given null.
                /// </summary>
                public luma_filter_offset_u_tabClass(RalnoZa.Parameter parameter = null)
                {
                    if (parameter != null)
                    {
                        Initialize(parameter);
                    }
                }

                /// <summary>
                /// Rebinding builds a new helper.
                /// </summary>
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

                #region Init
                /// <summary>
                /// Same order as the y offset table.
                /// </summary>
                private void Initialize(RalnoZa.Parameter parameter)
                {
                    if (m_parameter != null)
                    {
                        // Detaches from the old node.
                        m_parameter.Modified -= HeaderObject_Modified;
                    }
            		m_parameter = parameter;

            		// Child found under luma_filter_offset_u, wrapped as int.
            		luma_filter_offset_u = new RalnoZa.ParameterSimpleTypeArrayHelper<int>(m_parameter.Find("luma_filter_offset_u"));
            		
                    // Subscribed after the build.
                    m_parameter.Modified += HeaderObject_Modified;
                }

                /// <summary>
                /// Event for this table.
                /// </summary>
                public event System.EventHandler Modified;
            	/// <summary>
            	/// Forwards with this wrapper as sender.
            	/// </summary>
            	private void HeaderObject_Modified(object sender, System.EventArgs e)
            	{
            		if (Modified != null)
            			Modified(this, new System.EventArgs());
            	}
            	#endregion
            

                
                /// <summary>
                /// Signed helper, set only in Initialize.
                /// </summary>
                public RalnoZa.ParameterSimpleTypeArrayHelper<int> luma_filter_offset_u { get; private set;}
        	}

        	/// <summary>
        	/// Table wrapper for luma_filter_offset_v, with an int helper; the last luma offset
        	/// table.
        	/// </summary>
        	public class luma_filter_offset_v_tabClass
            {
                /// <summary>
                /// Bound table node.
                /// </summary>
                protected RalnoZa.Parameter m_parameter = null;

                /// <summary>
                /// Unbound when given null.
                /// </summary>
                public luma_filter_offset_v_tabClass(RalnoZa.Parameter parameter = null)
                {
                    if (parameter != null)
                    {
                        Initialize(parameter);
                    }
                }

                /// <summary>
                /// The setter rebinds.
                /// </summary>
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

                #region Init
                /// <summary>
                /// Detach, store, build, attach.
                /// </summary>
                private void Initialize(RalnoZa.Parameter parameter)
                {
                    if (m_parameter != null)
                    {
                        // Removes the old handler.
                        m_parameter.Modified -= HeaderObject_Modified;
                    }
            		m_parameter = parameter;

            		// Child found under luma_filter_offset_v, wrapped as int.
            		luma_filter_offset_v = new RalnoZa.ParameterSimpleTypeArrayHelper<int>(m_parameter.Find("luma_filter_offset_v"));
            		
                    // Attached last.
                    m_parameter.Modified += HeaderObject_Modified;
                }

                /// <summary>
                /// Event for this table.
                /// </summary>
                public event System.EventHandler Modified;
            	/// <summary>
            	/// Relays with this wrapper as sender.
            	/// </summary>
            	private void HeaderObject_Modified(object sender, System.EventArgs e)
            	{
            		if (Modified != null)
            			Modified(this, new System.EventArgs());
            	}
            	#endregion
            

                
                /// <summary>
                /// int helper, rebuilt per bind.
                /// </summary>
                public RalnoZa.ParameterSimpleTypeArrayHelper<int> luma_filter_offset_v { get; private set;}
        	}

        	/// <summary>
        	/// Table wrapper for chroma_filter_threshold_scale_y, element type uint.
        	/// </summary>
        	public class chroma_filter_threshold_scale_y_tabClass
            {
                /// <summary>
                /// Bound table node.
                /// </summary>
                protected RalnoZa.Parameter m_parameter = null;

                /// <summary>
                /// Unbound when given null.
                /// </summary>
                public chroma_filter_threshold_scale_y_tabClass(RalnoZa.Parameter parameter = null)
                {
                    if (parameter != null)
                    {
                        Initialize(parameter);
                    }
                }

                /// <summary>
                /// Rebinding replaces the helper.
                /// </summary>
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

                #region Init
                /// <summary>
                /// Same binding order as the luma scale tables.
                /// </summary>
                private void Initialize(RalnoZa.Parameter parameter)
                {
                    if (m_parameter != null)
                    {
                        // Detaches from the old node.
                        m_parameter.Modified -= HeaderObject_Modified;
                    }
            		m_parameter = parameter;

            		// Child found under chroma_filter_threshold_scale_y.
            		chroma_filter_threshold_scale_y = new RalnoZa.ParameterSimpleTypeArrayHelper<uint>(m_parameter.Find("chroma_filter_threshold_scale_y"));
            		
                    // Subscribed after the build.
                    m_parameter.Modified += HeaderObject_Modified;
                }

                /// <summary>
                /// Event for this table.
                /// </summary>
                public event System.EventHandler Modified;
            	/// <summary>
            	/// Forwards with this wrapper as sender.
            	/// </summary>
            	private void HeaderObject_Modified(object sender, System.EventArgs e)
            	{
            		if (Modified != null)
            			Modified(this, new System.EventArgs());
            	}
            	#endregion
            

                
                /// <summary>
                /// uint helper, set only here.
                /// </summary>
                public RalnoZa.ParameterSimpleTypeArrayHelper<uint> chroma_filter_threshold_scale_y { get; private set;}
        	}

        	/// <summary>
        	/// Table wrapper for chroma_filter_threshold_scale_uv, element type uint.
        	/// </summary>
        	public class chroma_filter_threshold_scale_uv_tabClass
            {
                /// <summary>
                /// Bound table node.
                /// </summary>
                protected RalnoZa.Parameter m_parameter = null;

                /// <summary>
                /// Unbound when given null.
                /// </summary>
                public chroma_filter_threshold_scale_uv_tabClass(RalnoZa.Parameter parameter = null)
                {
                    if (parameter != null)
                    {
                        Initialize(parameter);
                    }
                }

                /// <summary>
                /// The setter rebinds.
                /// </summary>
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

                #region Init
                /// <summary>
                /// Detach, store, build, attach.
                /// </summary>
                private void Initialize(RalnoZa.Parameter parameter)
                {
                    if (m_parameter != null)
                    {
                        // Removes the old handler.
                        m_parameter.Modified -= HeaderObject_Modified;
                    }
            		m_parameter = parameter;

            		// Child found under chroma_filter_threshold_scale_uv.
            		chroma_filter_threshold_scale_uv = new RalnoZa.ParameterSimpleTypeArrayHelper<uint>(m_parameter.Find("chroma_filter_threshold_scale_uv"));
            		
                    // Attached last.
                    m_parameter.Modified += HeaderObject_Modified;
                }

                /// <summary>
                /// Event for this table.
                /// </summary>
                public event System.EventHandler Modified;
            	/// <summary>
            	/// Relays with this wrapper as sender.
            	/// </summary>
            	private void HeaderObject_Modified(object sender, System.EventArgs e)
            	{
            		if (Modified != null)
            			Modified(this, new System.EventArgs());
            	}
            	#endregion
            

                
                /// <summary>
                /// Replaced on each bind.
                /// </summary>
                public RalnoZa.ParameterSimpleTypeArrayHelper<uint> chroma_filter_threshold_scale_uv { get; private set;}
        	}

        	/// <summary>
        	/// Table wrapper for chroma_filter_offset_y, with an int helper like its luma
        	/// counterpart.
        	/// </summary>
        	public class chroma_filter_offset_y_tabClass
            {
                /// <summary>
                /// Bound table node.
                /// </summary>
                protected RalnoZa.Parameter m_parameter = null;

                /// <summary>
                /// Unbound when given null.
                /// </summary>
                public chroma_filter_offset_y_tabClass(RalnoZa.Parameter parameter = null)
                {
                    if (parameter != null)
                    {
                        Initialize(parameter);
                    }
                }

                /// <summary>
                /// Rebinding builds a new helper.
                /// </summary>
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

                #region Init
                /// <summary>
                /// Same order as the other offset tables.
                /// </summary>
                private void Initialize(RalnoZa.Parameter parameter)
                {
                    if (m_parameter != null)
                    {
                        // Detaches from the old node.
                        m_parameter.Modified -= HeaderObject_Modified;
                    }
            		m_parameter = parameter;

            		// Child found under chroma_filter_offset_y, wrapped as int.
            		chroma_filter_offset_y = new RalnoZa.ParameterSimpleTypeArrayHelper<int>(m_parameter.Find("chroma_filter_offset_y"));
            		
                    // Subscribed after the build.
                    m_parameter.Modified += HeaderObject_Modified;
                }

                /// <summary>
                /// Event for this table.
                /// </summary>
                public event System.EventHandler Modified;
            	/// <summary>
            	/// Forwards with this wrapper as sender.
            	/// </summary>
            	private void HeaderObject_Modified(object sender, System.EventArgs e)
            	{
            		if (Modified != null)
            			Modified(this, new System.EventArgs());
            	}
            	#endregion
            

                
                /// <summary>
                /// Signed helper, set only by Initialize.
                /// </summary>
                public RalnoZa.ParameterSimpleTypeArrayHelper<int> chroma_filter_offset_y { get; private set;}
        	}

        	/// <summary>
        	/// Table wrapper for chroma_filter_offset_u, with an int helper.
        	/// </summary>
        	public class chroma_filter_offset_u_tabClass
            {
                /// <summary>
                /// Bound table node.
                /// </summary>
                protected RalnoZa.Parameter m_parameter = null;

                /// <summary>
                /// Unbound when given null.
                /// </summary>
                public chroma_filter_offset_u_tabClass(RalnoZa.Parameter parameter = null)
                {
                    if (parameter != null)
                    {
                        Initialize(parameter);
                    }
                }

                /// <summary>
                /// The setter rebinds.
                /// </summary>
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

                #region Init
                /// <summary>
                /// Detach, store, build, attach.
                /// </summary>
                private void Initialize(RalnoZa.Parameter parameter)
                {
                    if (m_parameter != null)
                    {
                        // Removes the old handler.
                        m_parameter.Modified -= HeaderObject_Modified;
                    }
            		m_parameter = parameter;

            		// Child found under chroma_filter_offset_u, wrapped as int.
            		chroma_filter_offset_u = new RalnoZa.ParameterSimpleTypeArrayHelper<int>(m_parameter.Find("chroma_filter_offset_u"));
            		
                    // Attached last.
                    m_parameter.Modified += HeaderObject_Modified;
                }

                /// <summary>
                /// Event for this table.
                /// </summary>
                public event System.EventHandler Modified;
            	/// <summary>
            	/// Relays with this wrapper as sender.
            	/// </summary>
            	private void HeaderObject_Modified(object sender, System.EventArgs e)
            	{
            		if (Modified != null)
            			Modified(this, new System.EventArgs());
            	}
            	#endregion
            

                
                /// <summary>
                /// int helper, rebuilt on each bind.
                /// </summary>
                public RalnoZa.ParameterSimpleTypeArrayHelper<int> chroma_filter_offset_u { get; private set;}
        	}

        	/// <summary>
        	/// Table wrapper for chroma_filter_offset_v, with an int helper; the last signed table
        	/// in cnr.
        	/// </summary>
        	public class chroma_filter_offset_v_tabClass
            {
                /// <summary>
                /// Bound table node.
                /// </summary>
                protected RalnoZa.Parameter m_parameter = null;

                /// <summary>
                /// Unbound when given null.
                /// </summary>
                public chroma_filter_offset_v_tabClass(RalnoZa.Parameter parameter = null)
                {
                    if (parameter != null)
                    {
                        Initialize(parameter);
                    }
                }

                /// <summary>
                /// Rebinding replaces the helper.
                /// </summary>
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

                #region Init
                /// <summary>
                /// Same binding order as the other tables.
                /// </summary>
                private void Initialize(RalnoZa.Parameter parameter)
                {
                    if (m_parameter != null)
                    {
                        // Detaches from the old node.
                        m_parameter.Modified -= HeaderObject_Modified;
                    }
            		m_parameter = parameter;

            		// Child found under chroma_filter_offset_v, wrapped as int.
            		chroma_filter_offset_v = new RalnoZa.ParameterSimpleTypeArrayHelper<int>(m_parameter.Find("chroma_filter_offset_v"));
            		
                    // Subscribed after the build.
                    m_parameter.Modified += HeaderObject_Modified;
                }

                /// <summary>
                /// Event for this table.
                /// </summary>
                public event System.EventHandler Modified;
            	/// <summary>
            	/// Forwards with this wrapper as sender.
            	/// </summary>
            	private void HeaderObject_Modified(object sender, System.EventArgs e)
            	{
            		if (Modified != null)
            			Modified(this, new System.EventArgs());
            	}
            	#endregion
            

                
                public RalnoZa.ParameterSimpleTypeArrayHelper<int> chroma_filter_offset_v { get; private set;}
        	}

        	/// <summary>
        	/// Table wrapper for luma_dcblend2_weight_scale, element type uint.
        	/// </summary>
        	public class luma_dcblend2_weight_scale_tabClass
            {
                /// <summary>
                /// Bound table node.
                /// </summary>
                protected RalnoZa.Parameter m_parameter = null;

                /// <summary>
                /// Unbound when given null.
                /// </summary>
                public luma_dcblend2_weight_scale_tabClass(RalnoZa.Parameter parameter = null)
                {
                    if (parameter != null)
                    {
                        Initialize(parameter);
                    }
                }

                /// <summary>
                /// The setter rebinds.
                /// </summary>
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

                #region Init
                /// <summary>
                /// Detach, store, build, attach.
                /// </summary>
                private void Initialize(RalnoZa.Parameter parameter)
                {
                    if (m_parameter != null)
                    {
                        // Removes the old handler.
                        m_parameter.Modified -= HeaderObject_Modified;
                    }
            		m_parameter = parameter;

            		// Child found under luma_dcblend2_weight_scale.
            		luma_dcblend2_weight_scale = new RalnoZa.ParameterSimpleTypeArrayHelper<uint>(m_parameter.Find("luma_dcblend2_weight_scale"));
            		
                    // Attached last.
                    m_parameter.Modified += HeaderObject_Modified;
                }

                /// <summary>
                /// Event for this table.
                /// </summary>
                public event System.EventHandler Modified;
            	/// <summary>
            	/// Relays with this wrapper as sender.
            	/// </summary>
            	private void HeaderObject_Modified(object sender, System.EventArgs e)
            	{
            		if (Modified != null)
            			Modified(this, new System.EventArgs());
            	}
            	#endregion
            

                
                /// <summary>
                /// uint helper, replaced per bind.
                /// </summary>
                public RalnoZa.ParameterSimpleTypeArrayHelper<uint> luma_dcblend2_weight_scale { get; private set;}
        	}

        	/// <summary>
        	/// Table wrapper for chroma_dcblend2_weight_restricted_scale, element type uint.
        	/// </summary>
        	public class chroma_dcblend2_weight_restricted_scale_tabClass
            {
                /// <summary>
                /// Bound table node.
                /// </summary>
                protected RalnoZa.Parameter m_parameter = null;

                /// <summary>
                /// Unbound when given null.
                /// </summary>
                public chroma_dcblend2_weight_restricted_scale_tabClass(RalnoZa.Parameter parameter = null)
                {
                    if (parameter != null)
                    {
                        Initialize(parameter);
                    }
                }

                /// <summary>
                /// Rebinding builds a new helper.
                /// </summary>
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

                #region Init
                /// <summary>
                /// Same order as its luma counterpart.
                /// </summary>
                private void Initialize(RalnoZa.Parameter parameter)
                {
                    if (m_parameter != null)
                    {
                        // Detaches from the old node.
                        m_parameter.Modified -= HeaderObject_Modified;
                    }
            		m_parameter = parameter;

            		// Child found under chroma_dcblend2_weight_restricted_scale.
            		chroma_dcblend2_weight_restricted_scale = new RalnoZa.ParameterSimpleTypeArrayHelper<uint>(m_parameter.Find("chroma_dcblend2_weight_restricted_scale"));
            		
                    // Subscribed after the build.
                    m_parameter.Modified += HeaderObject_Modified;
                }

                /// <summary>
                /// Event for this table.
                /// </summary>
                public event System.EventHandler Modified;
            	/// <summary>
            	/// Forwards with this wrapper as sender.
            	/// </summary>
            	private void HeaderObject_Modified(object sender, System.EventArgs e)
            	{
            		if (Modified != null)
            			Modified(this, new System.EventArgs());
            	}
            	#endregion
            

                
                /// <summary>
                /// Set only by Initialize.
                /// </summary>
                public RalnoZa.ParameterSimpleTypeArrayHelper<uint> chroma_dcblend2_weight_restricted_scale { get; private set;}
        	}

        	/// <summary>
        	/// Table wrapper for luma_flat_kernel_blend_weight_scale, element type uint; the last
        	/// cnr table.
        	/// </summary>
        	public class luma_flat_kernel_blend_weight_scale_tabClass
            {
                /// <summary>
                /// Bound table node.
                /// </summary>
                protected RalnoZa.Parameter m_parameter = null;

                /// <summary>
                /// Unbound when given null.
                /// </summary>
                public luma_flat_kernel_blend_weight_scale_tabClass(RalnoZa.Parameter parameter = null)
                {
                    if (parameter != null)
                    {
                        Initialize(parameter);
                    }
                }

                /// <summary>
                /// The setter rebinds.
                /// </summary>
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

                #region Init
                /// <summary>
                /// Detach, store, build, attach.
                /// </summary>
                private void Initialize(RalnoZa.Parameter parameter)
                {
                    if (m_parameter != null)
                    {
                        // Removes the old handler.
                        m_parameter.Modified -= HeaderObject_Modified;
                    }
            		m_parameter = parameter;

            		// Child found under luma_flat_kernel_blend_weight_scale.
            		luma_flat_kernel_blend_weight_scale = new RalnoZa.ParameterSimpleTypeArrayHelper<uint>(m_parameter.Find("luma_flat_kernel_blend_weight_scale"));
            		
                    // Attached last.
                    m_parameter.Modified += HeaderObject_Modified;
                }

                /// <summary>
                /// Event for this table.
                /// </summary>
                public event System.EventHandler Modified;
            	/// <summary>
            	/// Relays with this wrapper as sender.
            	/// </summary>
            	private void HeaderObject_Modified(object sender, System.EventArgs e)
            	{
            		if (Modified != null)
            			Modified(this, new System.EventArgs());
            	}
            	#endregion
            

                
                /// <summary>
                /// Last cnr helper, rebuilt on each bind.
                /// </summary>
                public RalnoZa.ParameterSimpleTypeArrayHelper<uint> luma_flat_kernel_blend_weight_scale { get; private set;}
        	}
        }

        /// <summary>
        /// Wraps twenty-four scalar keys and six tables. Each *_mod_offset key is int and every
        /// other scalar is uint. The per_y tables use uint and the per_uv tables use int.
        /// </summary>
        public class luma_filter_detection_thresholdsClass
        {
            /// <summary>
            /// Six tables cover y, u and v, each split into per_y and per_uv.
            /// </summary>
            public anr10_rgn_dataTypeClass.luma_filter_detection_thresholdsClass.y_threshold_per_y_tabClass y_threshold_per_y_tab;
            public anr10_rgn_dataTypeClass.luma_filter_detection_thresholdsClass.y_threshold_per_uv_tabClass y_threshold_per_uv_tab;
            public anr10_rgn_dataTypeClass.luma_filter_detection_thresholdsClass.u_threshold_per_y_tabClass u_threshold_per_y_tab;
            public anr10_rgn_dataTypeClass.luma_filter_detection_thresholdsClass.u_threshold_per_uv_tabClass u_threshold_per_uv_tab;
            public anr10_rgn_dataTypeClass.luma_filter_detection_thresholdsClass.v_threshold_per_y_tabClass v_threshold_per_y_tab;
            public anr10_rgn_dataTypeClass.luma_filter_detection_thresholdsClass.v_threshold_per_uv_tabClass v_threshold_per_uv_tab;

            /// <summary>
            /// Bound luma detection node; its six table wrappers are built from its children.
            /// </summary>
            protected RalnoZa.Parameter m_parameter = null;

            /// <summary>
            /// A null node leaves the table fields null.
            /// </summary>
            public luma_filter_detection_thresholdsClass(RalnoZa.Parameter parameter = null)
            {
                if (parameter != null)
                {
                    Initialize(parameter);
                }
            }

            /// <summary>
            /// Setting rebuilds all six table wrappers.
            /// </summary>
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

            #region Init
            /// <summary>
            /// Detach, store, build the six table wrappers, then attach.
            /// </summary>
            private void Initialize(RalnoZa.Parameter parameter)
            {
                if (m_parameter != null)
                {
                    // Removes this wrapper's handler; the old table wrappers keep their own
                    // subscriptions.
                    m_parameter.Modified -= HeaderObject_Modified;
                }
        		// Stored before the Find calls.
        		m_parameter = parameter;

				// Each table is found under its field name beneath this group's node. The chroma
				// detection group uses the same names beneath its own node.
				y_threshold_per_y_tab = new anr10_rgn_dataTypeClass.luma_filter_detection_thresholdsClass.y_threshold_per_y_tabClass(m_parameter.Find("y_threshold_per_y_tab"));
				y_threshold_per_uv_tab = new anr10_rgn_dataTypeClass.luma_filter_detection_thresholdsClass.y_threshold_per_uv_tabClass(m_parameter.Find("y_threshold_per_uv_tab"));
				u_threshold_per_y_tab = new anr10_rgn_dataTypeClass.luma_filter_detection_thresholdsClass.u_threshold_per_y_tabClass(m_parameter.Find("u_threshold_per_y_tab"));
				u_threshold_per_uv_tab = new anr10_rgn_dataTypeClass.luma_filter_detection_thresholdsClass.u_threshold_per_uv_tabClass(m_parameter.Find("u_threshold_per_uv_tab"));
				v_threshold_per_y_tab = new anr10_rgn_dataTypeClass.luma_filter_detection_thresholdsClass.v_threshold_per_y_tabClass(m_parameter.Find("v_threshold_per_y_tab"));
				// Last table built.
				v_threshold_per_uv_tab = new anr10_rgn_dataTypeClass.luma_filter_detection_thresholdsClass.v_threshold_per_uv_tabClass(m_parameter.Find("v_threshold_per_uv_tab"));
				
                // Subscribed after all six tables exist.
                m_parameter.Modified += HeaderObject_Modified;
            }

            /// <summary>
            /// Raised for this group's node only.
            /// </summary>
            public event System.EventHandler Modified;
        	/// <summary>
        	/// Relays with this wrapper as sender.
        	/// </summary>
        	private void HeaderObject_Modified(object sender, System.EventArgs e)
        	{
        		if (Modified != null)
        			Modified(this, new System.EventArgs());
        	}
        	#endregion
        

            
            /// <summary>
            /// y_threshold_top_limit and y_threshold_bottom_limit are separate uint keys; this
            /// class does not check that bottom is at or below top.
            /// </summary>
            public RalnoZa.Parameter y_threshold_top_limitParameter
            {
                get
                {
                    return m_parameter["y_threshold_top_limit"];
                } 
            }
            /// <summary>
            /// uint access.
            /// </summary>
            public uint y_threshold_top_limit
            {
                get
                {
                    return (uint)(y_threshold_top_limitParameter.Value);
                }
                set
                {
                    y_threshold_top_limitParameter.Value = value;
                }
            }
            /// <summary>
            /// The y bottom limit.
            /// </summary>
            public RalnoZa.Parameter y_threshold_bottom_limitParameter
            {
                get
                {
                    return m_parameter["y_threshold_bottom_limit"];
                } 
            }
            /// <summary>
            /// Cast on read.
            /// </summary>
            public uint y_threshold_bottom_limit
            {
                get
                {
                    return (uint)(y_threshold_bottom_limitParameter.Value);
                }
                set
                {
                    y_threshold_bottom_limitParameter.Value = value;
                }
            }
            /// <summary>
            /// Scale and offset keys come in pairs with unsigned scales and signed offsets,
            /// starting with close3.
            /// </summary>
            public RalnoZa.Parameter y_threshold_close3_mod_scaleParameter
            {
                get
                {
                    return m_parameter["y_threshold_close3_mod_scale"];
                } 
            }
            /// <summary>
            /// The scale is uint, so it cannot be negative.
            /// </summary>
            public uint y_threshold_close3_mod_scale
            {
                get
                {
                    return (uint)(y_threshold_close3_mod_scaleParameter.Value);
                }
                set
                {
                    y_threshold_close3_mod_scaleParameter.Value = value;
                }
            }
            /// <summary>
            /// The close3 offset is int.
            /// </summary>
            public RalnoZa.Parameter y_threshold_close3_mod_offsetParameter
            {
                get
                {
                    return m_parameter["y_threshold_close3_mod_offset"];
                } 
            }
            /// <summary>
            /// Cast to int: writing -4 stores a signed value, which the paired uint scale could not
            /// hold.
            /// </summary>
            public int y_threshold_close3_mod_offset
            {
                get
                {
                    return (int)(y_threshold_close3_mod_offsetParameter.Value);
                }
                set
                {
                    y_threshold_close3_mod_offsetParameter.Value = value;
                }
            }
            /// <summary>
            /// The der2_close3 pair, scale first.
            /// </summary>
            public RalnoZa.Parameter y_threshold_der2_close3_mod_scaleParameter
            {
                get
                {
                    return m_parameter["y_threshold_der2_close3_mod_scale"];
                } 
            }
            /// <summary>
            /// uint scale.
            /// </summary>
            public uint y_threshold_der2_close3_mod_scale
            {
                get
                {
                    return (uint)(y_threshold_der2_close3_mod_scaleParameter.Value);
                }
                set
                {
                    y_threshold_der2_close3_mod_scaleParameter.Value = value;
                }
            }
            /// <summary>
            /// The der2_close3 offset.
            /// </summary>
            public RalnoZa.Parameter y_threshold_der2_close3_mod_offsetParameter
            {
                get
                {
                    return m_parameter["y_threshold_der2_close3_mod_offset"];
                } 
            }
            /// <summary>
            /// int in both directions.
            /// </summary>
            public int y_threshold_der2_close3_mod_offset
            {
                get
                {
                    return (int)(y_threshold_der2_close3_mod_offsetParameter.Value);
                }
                set
                {
                    y_threshold_der2_close3_mod_offsetParameter.Value = value;
                }
            }
            /// <summary>
            /// The far pair for y.
            /// </summary>
            public RalnoZa.Parameter y_threshold_far_mod_scaleParameter
            {
                get
                {
                    return m_parameter["y_threshold_far_mod_scale"];
                } 
            }
            /// <summary>
            /// uint scale.
            /// </summary>
            public uint y_threshold_far_mod_scale
            {
                get
                {
                    return (uint)(y_threshold_far_mod_scaleParameter.Value);
                }
                set
                {
                    y_threshold_far_mod_scaleParameter.Value = value;
                }
            }
            /// <summary>
            /// The far offset.
            /// </summary>
            public RalnoZa.Parameter y_threshold_far_mod_offsetParameter
            {
                get
                {
                    return m_parameter["y_threshold_far_mod_offset"];
                } 
            }
            /// <summary>
            /// Signed via the int cast.
            /// </summary>
            public int y_threshold_far_mod_offset
            {
                get
                {
                    return (int)(y_threshold_far_mod_offsetParameter.Value);
                }
                set
                {
                    y_threshold_far_mod_offsetParameter.Value = value;
                }
            }
            /// <summary>
            /// The close_external pair.
            /// </summary>
            public RalnoZa.Parameter y_threshold_close_external_mod_scaleParameter
            {
                get
                {
                    return m_parameter["y_threshold_close_external_mod_scale"];
                } 
            }
            /// <summary>
            /// uint scale.
            /// </summary>
            public uint y_threshold_close_external_mod_scale
            {
                get
                {
                    return (uint)(y_threshold_close_external_mod_scaleParameter.Value);
                }
                set
                {
                    y_threshold_close_external_mod_scaleParameter.Value = value;
                }
            }
            /// <summary>
            /// The close_external offset.
            /// </summary>
            public RalnoZa.Parameter y_threshold_close_external_mod_offsetParameter
            {
                get
                {
                    return m_parameter["y_threshold_close_external_mod_offset"];
                } 
            }
            /// <summary>
            /// int read and write.
            /// </summary>
            public int y_threshold_close_external_mod_offset
            {
                get
                {
                    return (int)(y_threshold_close_external_mod_offsetParameter.Value);
                }
                set
                {
                    y_threshold_close_external_mod_offsetParameter.Value = value;
                }
            }
            /// <summary>
            /// The far_external pair, the last y pair.
            /// </summary>
            public RalnoZa.Parameter y_threshold_far_external_mod_scaleParameter
            {
                get
                {
                    return m_parameter["y_threshold_far_external_mod_scale"];
                } 
            }
            /// <summary>
            /// uint scale.
            /// </summary>
            public uint y_threshold_far_external_mod_scale
            {
                get
                {
                    return (uint)(y_threshold_far_external_mod_scaleParameter.Value);
                }
                set
                {
                    y_threshold_far_external_mod_scaleParameter.Value = value;
                }
            }
            /// <summary>
            /// The far_external offset.
            /// </summary>
            public RalnoZa.Parameter y_threshold_far_external_mod_offsetParameter
            {
                get
                {
                    return m_parameter["y_threshold_far_external_mod_offset"];
                } 
            }
            /// <summary>
            /// int value, the last y key.
            /// </summary>
            public int y_threshold_far_external_mod_offset
            {
                get
                {
                    return (int)(y_threshold_far_external_mod_offsetParameter.Value);
                }
                set
                {
                    y_threshold_far_external_mod_offsetParameter.Value = value;
                }
            }
            /// <summary>
            /// The u keys start. U has only the top and bottom limits and the far and far_external
            /// pairs, with no close3, der2 or close_external keys.
            /// </summary>
            public RalnoZa.Parameter u_threshold_top_limitParameter
            {
                get
                {
                    return m_parameter["u_threshold_top_limit"];
                } 
            }
            /// <summary>
            /// uint access.
            /// </summary>
            public uint u_threshold_top_limit
            {
                get
                {
                    return (uint)(u_threshold_top_limitParameter.Value);
                }
                set
                {
                    u_threshold_top_limitParameter.Value = value;
                }
            }
            /// <summary>
            /// The u bottom limit; no ordering against top is checked.
            /// </summary>
            public RalnoZa.Parameter u_threshold_bottom_limitParameter
            {
                get
                {
                    return m_parameter["u_threshold_bottom_limit"];
                } 
            }
            /// <summary>
            /// Cast on read.
            /// </summary>
            public uint u_threshold_bottom_limit
            {
                get
                {
                    return (uint)(u_threshold_bottom_limitParameter.Value);
                }
                set
                {
                    u_threshold_bottom_limitParameter.Value = value;
                }
            }
            /// <summary>
            /// The u far pair.
            /// </summary>
            public RalnoZa.Parameter u_threshold_far_mod_scaleParameter
            {
                get
                {
                    return m_parameter["u_threshold_far_mod_scale"];
                } 
            }
            /// <summary>
            /// uint scale.
            /// </summary>
            public uint u_threshold_far_mod_scale
            {
                get
                {
                    return (uint)(u_threshold_far_mod_scaleParameter.Value);
                }
                set
                {
                    u_threshold_far_mod_scaleParameter.Value = value;
                }
            }
            /// <summary>
            /// The u far offset.
            /// </summary>
            public RalnoZa.Parameter u_threshold_far_mod_offsetParameter
            {
                get
                {
                    return m_parameter["u_threshold_far_mod_offset"];
                } 
            }
            /// <summary>
            /// int in both directions.
            /// </summary>
            public int u_threshold_far_mod_offset
            {
                get
                {
                    return (int)(u_threshold_far_mod_offsetParameter.Value);
                }
                set
                {
                    u_threshold_far_mod_offsetParameter.Value = value;
                }
            }
            /// <summary>
            /// The u far_external pair.
            /// </summary>
            public RalnoZa.Parameter u_threshold_far_external_mod_scaleParameter
            {
                get
                {
                    return m_parameter["u_threshold_far_external_mod_scale"];
                } 
            }
            /// <summary>
            /// uint scale.
            /// </summary>
            public uint u_threshold_far_external_mod_scale
            {
                get
                {
                    return (uint)(u_threshold_far_external_mod_scaleParameter.Value);
                }
                set
                {
                    u_threshold_far_external_mod_scaleParameter.Value = value;
                }
            }
            /// <summary>
            /// The u far_external offset.
            /// </summary>
            public RalnoZa.Parameter u_threshold_far_external_mod_offsetParameter
            {
                get
                {
                    return m_parameter["u_threshold_far_external_mod_offset"];
                } 
            }
            /// <summary>
            /// Signed value.
            /// </summary>
            public int u_threshold_far_external_mod_offset
            {
                get
                {
                    return (int)(u_threshold_far_external_mod_offsetParameter.Value);
                }
                set
                {
                    u_threshold_far_external_mod_offsetParameter.Value = value;
                }
            }
            /// <summary>
            /// The v keys repeat the u layout exactly.
            /// </summary>
            public RalnoZa.Parameter v_threshold_top_limitParameter
            {
                get
                {
                    return m_parameter["v_threshold_top_limit"];
                } 
            }
            /// <summary>
            /// uint access.
            /// </summary>
            public uint v_threshold_top_limit
            {
                get
                {
                    return (uint)(v_threshold_top_limitParameter.Value);
                }
                set
                {
                    v_threshold_top_limitParameter.Value = value;
                }
            }
            /// <summary>
            /// The v bottom limit.
            /// </summary>
            public RalnoZa.Parameter v_threshold_bottom_limitParameter
            {
                get
                {
                    return m_parameter["v_threshold_bottom_limit"];
                } 
            }
            /// <summary>
            /// Cast on read.
            /// </summary>
            public uint v_threshold_bottom_limit
            {
                get
                {
                    return (uint)(v_threshold_bottom_limitParameter.Value);
                }
                set
                {
                    v_threshold_bottom_limitParameter.Value = value;
                }
            }
            /// <summary>
            /// The v far pair.
            /// </summary>
            public RalnoZa.Parameter v_threshold_far_mod_scaleParameter
            {
                get
                {
                    return m_parameter["v_threshold_far_mod_scale"];
                } 
            }
            /// <summary>
            /// uint scale.
            /// </summary>
            public uint v_threshold_far_mod_scale
            {
                get
                {
                    return (uint)(v_threshold_far_mod_scaleParameter.Value);
                }
                set
                {
                    v_threshold_far_mod_scaleParameter.Value = value;
                }
            }
            /// <summary>
            /// The v far offset.
            /// </summary>
            public RalnoZa.Parameter v_threshold_far_mod_offsetParameter
            {
                get
                {
                    return m_parameter["v_threshold_far_mod_offset"];
                } 
            }
            /// <summary>
            /// int read and write.
            /// </summary>
            public int v_threshold_far_mod_offset
            {
                get
                {
                    return (int)(v_threshold_far_mod_offsetParameter.Value);
                }
                set
                {
                    v_threshold_far_mod_offsetParameter.Value = value;
                }
            }
            /// <summary>
            /// The v far_external pair.
            /// </summary>
            public RalnoZa.Parameter v_threshold_far_external_mod_scaleParameter
            {
                get
                {
                    return m_parameter["v_threshold_far_external_mod_scale"];
                } 
            }
            /// <summary>
            /// uint scale.
            /// </summary>
            public uint v_threshold_far_external_mod_scale
            {
                get
                {
                    return (uint)(v_threshold_far_external_mod_scaleParameter.Value);
                }
                set
                {
                    v_threshold_far_external_mod_scaleParameter.Value = value;
                }
            }
            /// <summary>
            /// The v far_external offset, the last scalar of this group.
            /// </summary>
            public RalnoZa.Parameter v_threshold_far_external_mod_offsetParameter
            {
                get
                {
                    return m_parameter["v_threshold_far_external_mod_offset"];
                } 
            }
            /// <summary>
            /// int value.
            /// </summary>
            public int v_threshold_far_external_mod_offset
            {
                get
                {
                    return (int)(v_threshold_far_external_mod_offsetParameter.Value);
                }
                set
                {
                    v_threshold_far_external_mod_offsetParameter.Value = value;
                }
            }

        	/// <summary>
        	/// Table wrapper for y_threshold_per_y, element type uint. The chroma detection group
        	/// has its own type with this same simple name.
        	/// </summary>
        	public class y_threshold_per_y_tabClass
            {
                /// <summary>
                /// Bound table node.
                /// </summary>
                protected RalnoZa.Parameter m_parameter = null;

                /// <summary>
                /// Unbound when given null.
                /// </summary>
                public y_threshold_per_y_tabClass(RalnoZa.Parameter parameter = null)
                {
                    if (parameter != null)
                    {
                        Initialize(parameter);
                    }
                }

                /// <summary>
                /// The setter rebinds.
                /// </summary>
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

                #region Init
                /// <summary>
                /// Detach, store, build, attach.
                /// </summary>
                private void Initialize(RalnoZa.Parameter parameter)
                {
                    if (m_parameter != null)
                    {
                        // Removes the old handler.
                        m_parameter.Modified -= HeaderObject_Modified;
                    }
            		m_parameter = parameter;

            		// Child found under y_threshold_per_y.
            		y_threshold_per_y = new RalnoZa.ParameterSimpleTypeArrayHelper<uint>(m_parameter.Find("y_threshold_per_y"));
            		
                    // Attached last.
                    m_parameter.Modified += HeaderObject_Modified;
                }

                /// <summary>
                /// Event for this table.
                /// </summary>
                public event System.EventHandler Modified;
            	/// <summary>
            	/// Relays with this wrapper as sender.
            	/// </summary>
            	private void HeaderObject_Modified(object sender, System.EventArgs e)
            	{
            		if (Modified != null)
            			Modified(this, new System.EventArgs());
            	}
            	#endregion
            

                
                /// <summary>
                /// uint helper; the per_uv tables use int instead.
                /// </summary>
                public RalnoZa.ParameterSimpleTypeArrayHelper<uint> y_threshold_per_y { get; private set;}
        	}

        	/// <summary>
        	/// Table wrapper for y_threshold_per_uv, with an int helper.
        	/// </summary>
        	public class y_threshold_per_uv_tabClass
            {
                /// <summary>
                /// Bound table node.
                /// </summary>
                protected RalnoZa.Parameter m_parameter = null;

                /// <summary>
                /// Unbound when given null.
                /// </summary>
                public y_threshold_per_uv_tabClass(RalnoZa.Parameter parameter = null)
                {
                    if (parameter != null)
                    {
                        Initialize(parameter);
                    }
                }

                /// <summary>
                /// Rebinding builds a new helper.
                /// </summary>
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

                #region Init
                /// <summary>
                /// Same order as the per_y table.
                /// </summary>
                private void Initialize(RalnoZa.Parameter parameter)
                {
                    if (m_parameter != null)
                    {
                        // Detaches from the old node.
                        m_parameter.Modified -= HeaderObject_Modified;
                    }
            		m_parameter = parameter;

            		// Wrapped with int as the element type, unlike the per_y table.
            		y_threshold_per_uv = new RalnoZa.ParameterSimpleTypeArrayHelper<int>(m_parameter.Find("y_threshold_per_uv"));
            		
                    // Subscribed after the build.
                    m_parameter.Modified += HeaderObject_Modified;
                }

                /// <summary>
                /// Event for this table.
                /// </summary>
                public event System.EventHandler Modified;
            	/// <summary>
            	/// Forwards with this wrapper as sender.
            	/// </summary>
            	private void HeaderObject_Modified(object sender, System.EventArgs e)
            	{
            		if (Modified != null)
            			Modified(this, new System.EventArgs());
            	}
            	#endregion
            

                
                /// <summary>
                /// Signed helper, set only in Initialize.
                /// </summary>
                public RalnoZa.ParameterSimpleTypeArrayHelper<int> y_threshold_per_uv { get; private set;}
        	}

        	/// <summary>
        	/// Table wrapper for u_threshold_per_y, element type uint.
        	/// </summary>
        	public class u_threshold_per_y_tabClass
            {
                /// <summary>
                /// Bound table node.
                /// </summary>
                protected RalnoZa.Parameter m_parameter = null;

                /// <summary>
                /// Unbound when given null.
                /// </summary>
                public u_threshold_per_y_tabClass(RalnoZa.Parameter parameter = null)
                {
                    if (parameter != null)
                    {
                        Initialize(parameter);
                    }
                }

                /// <summary>
                /// The setter rebinds.
                /// </summary>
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

                #region Init
                /// <summary>
                /// Detach, store, build, attach.
                /// </summary>
                private void Initialize(RalnoZa.Parameter parameter)
                {
                    if (m_parameter != null)
                    {
                        // Removes the old handler.
                        m_parameter.Modified -= HeaderObject_Modified;
                    }
            		m_parameter = parameter;

            		// Child found under u_threshold_per_y.
            		u_threshold_per_y = new RalnoZa.ParameterSimpleTypeArrayHelper<uint>(m_parameter.Find("u_threshold_per_y"));
            		
                    // Attached last.
                    m_parameter.Modified += HeaderObject_Modified;
                }

                /// <summary>
                /// Event for this table.
                /// </summary>
                public event System.EventHandler Modified;
            	/// <summary>
            	/// Relays with this wrapper as sender.
            	/// </summary>
            	private void HeaderObject_Modified(object sender, System.EventArgs e)
            	{
            		if (Modified != null)
            			Modified(this, new System.EventArgs());
            	}
            	#endregion
            

                
                /// <summary>
                /// uint helper.
                /// </summary>
                public RalnoZa.ParameterSimpleTypeArrayHelper<uint> u_threshold_per_y { get; private set;}
        	}

        	/// <summary>
        	/// Table wrapper for u_threshold_per_uv, with an int helper.
        	/// </summary>
        	public class u_threshold_per_uv_tabClass
            {
                /// <summary>
                /// Bound table node.
                /// </summary>
                protected RalnoZa.Parameter m_parameter = null;

                /// <summary>
                /// Unbound when given null.
                /// </summary>
                public u_threshold_per_uv_tabClass(RalnoZa.Parameter parameter = null)
                {
                    if (parameter != null)
                    {
                        Initialize(parameter);
                    }
                }

                /// <summary>
                /// Rebinding replaces the helper.
                /// </summary>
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

                #region Init
                /// <summary>
                /// Same binding order.
                /// </summary>
                private void Initialize(RalnoZa.Parameter parameter)
                {
                    if (m_parameter != null)
                    {
                        // Detaches from the old node.
                        m_parameter.Modified -= HeaderObject_Modified;
                    }
            		m_parameter = parameter;

            		// Child found under u_threshold_per_uv, wrapped as int.
            		u_threshold_per_uv = new RalnoZa.ParameterSimpleTypeArrayHelper<int>(m_parameter.Find("u_threshold_per_uv"));
            		
                    // Subscribed after the build.
                    m_parameter.Modified += HeaderObject_Modified;
                }

                /// <summary>
                /// Event for this table.
                /// </summary>
                public event System.EventHandler Modified;
            	/// <summary>
            	/// Forwards with this wrapper as sender.
            	/// </summary>
            	private void HeaderObject_Modified(object sender, System.EventArgs e)
            	{
            		if (Modified != null)
            			Modified(this, new System.EventArgs());
            	}
            	#endregion
            

                
                /// <summary>
                /// Signed helper.
                /// </summary>
                public RalnoZa.ParameterSimpleTypeArrayHelper<int> u_threshold_per_uv { get; private set;}
        	}

        	/// <summary>
        	/// Table wrapper for v_threshold_per_y, element type uint.
        	/// </summary>
        	public class v_threshold_per_y_tabClass
            {
                /// <summary>
                /// Bound table node.
                /// </summary>
                protected RalnoZa.Parameter m_parameter = null;

                /// <summary>
                /// Unbound when given null.
                /// </summary>
                public v_threshold_per_y_tabClass(RalnoZa.Parameter parameter = null)
                {
                    if (parameter != null)
                    {
                        Initialize(parameter);
                    }
                }

                /// <summary>
                /// The setter rebinds.
                /// </summary>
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

                #region Init
                /// <summary>
                /// Detach, store, build, attach.
                /// </summary>
                private void Initialize(RalnoZa.Parameter parameter)
                {
                    if (m_parameter != null)
                    {
                        // Removes the old handler.
                        m_parameter.Modified -= HeaderObject_Modified;
                    }
            		m_parameter = parameter;

            		// Child found under v_threshold_per_y.
            		v_threshold_per_y = new RalnoZa.ParameterSimpleTypeArrayHelper<uint>(m_parameter.Find("v_threshold_per_y"));
            		
                    // Attached last.
                    m_parameter.Modified += HeaderObject_Modified;
                }

                /// <summary>
                /// Event for this table.
                /// </summary>
                public event System.EventHandler Modified;
            	/// <summary>
            	/// Relays with this wrapper as sender.
            	/// </summary>
            	private void HeaderObject_Modified(object sender, System.EventArgs e)
            	{
            		if (Modified != null)
            			Modified(this, new System.EventArgs());
            	}
            	#endregion
            

                
                /// <summary>
                /// uint helper.
                /// </summary>
                public RalnoZa.ParameterSimpleTypeArrayHelper<uint> v_threshold_per_y { get; private set;}
        	}

        	/// <summary>
        	/// Table wrapper for v_threshold_per_uv, with an int helper; the last luma detection
        	/// table.
        	/// </summary>
        	public class v_threshold_per_uv_tabClass
            {
                /// <summary>
                /// Bound table node.
                /// </summary>
                protected RalnoZa.Parameter m_parameter = null;

                /// <summary>
                /// Unbound when given null.
                /// </summary>
                public v_threshold_per_uv_tabClass(RalnoZa.Parameter parameter = null)
                {
                    if (parameter != null)
                    {
                        Initialize(parameter);
                    }
                }

                /// <summary>
                /// Rebinding replaces the helper.
                /// </summary>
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

                #region Init
                /// <summary>
                /// Same binding order.
                /// </summary>
                private void Initialize(RalnoZa.Parameter parameter)
                {
                    if (m_parameter != null)
                    {
                        // Detaches from the old node.
                        m_parameter.Modified -= HeaderObject_Modified;
                    }
            		m_parameter = parameter;

            		// Child found under v_threshold_per_uv, wrapped as int.
            		v_threshold_per_uv = new RalnoZa.ParameterSimpleTypeArrayHelper<int>(m_parameter.Find("v_threshold_per_uv"));
            		
                    // Subscribed after the build.
                    m_parameter.Modified += HeaderObject_Modified;
                }

                /// <summary>
                /// Event for this table.
                /// </summary>
                public event System.EventHandler Modified;
            	/// <summary>
            	/// Forwards with this wrapper as sender.
            	/// </summary>
            	private void HeaderObject_Modified(object sender, System.EventArgs e)
            	{
            		if (Modified != null)
            			Modified(this, new System.EventArgs());
            	}
            	#endregion
            

                
                /// <summary>
                /// Signed helper, rebuilt on each bind.
                /// </summary>
                public RalnoZa.ParameterSimpleTypeArrayHelper<int> v_threshold_per_uv { get; private set;}
        	}
        }

        /// <summary>
        /// Wraps sixteen scalar keys and six tables with the same names and element types as the
        /// luma detection group. Y has only limits and a far pair, while u and v add a distant
        /// pair.
        /// </summary>
        public class chroma_filter_detection_thresholdsClass
        {
            /// <summary>
            /// These field types are the nested types of this class, not the same-named types of
            /// the luma detection group.
            /// </summary>
            public anr10_rgn_dataTypeClass.chroma_filter_detection_thresholdsClass.y_threshold_per_y_tabClass y_threshold_per_y_tab;
            public anr10_rgn_dataTypeClass.chroma_filter_detection_thresholdsClass.y_threshold_per_uv_tabClass y_threshold_per_uv_tab;
            public anr10_rgn_dataTypeClass.chroma_filter_detection_thresholdsClass.u_threshold_per_y_tabClass u_threshold_per_y_tab;
            public anr10_rgn_dataTypeClass.chroma_filter_detection_thresholdsClass.u_threshold_per_uv_tabClass u_threshold_per_uv_tab;
            public anr10_rgn_dataTypeClass.chroma_filter_detection_thresholdsClass.v_threshold_per_y_tabClass v_threshold_per_y_tab;
            public anr10_rgn_dataTypeClass.chroma_filter_detection_thresholdsClass.v_threshold_per_uv_tabClass v_threshold_per_uv_tab;

            /// <summary>
            /// Bound chroma detection node.
            /// </summary>
            protected RalnoZa.Parameter m_parameter = null;

            /// <summary>
            /// A null node leaves the table fields null.
            /// </summary>
            public chroma_filter_detection_thresholdsClass(RalnoZa.Parameter parameter = null)
            {
                if (parameter != null)
                {
                    Initialize(parameter);
                }
            }

            /// <summary>
            /// Setting rebuilds all six table wrappers.
            /// </summary>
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

            #region Init
            /// <summary>
            /// Detach, store, build the six tables, then attach.
            /// </summary>
            private void Initialize(RalnoZa.Parameter parameter)
            {
                if (m_parameter != null)
                {
                    // Removes this wrapper's handler from the previous node.
                    m_parameter.Modified -= HeaderObject_Modified;
                }
        		// Stored before the Find calls.
        		m_parameter = parameter;

				// Table names match the luma detection group, but the lookups run beneath this
				// group's node.
				y_threshold_per_y_tab = new anr10_rgn_dataTypeClass.chroma_filter_detection_thresholdsClass.y_threshold_per_y_tabClass(m_parameter.Find("y_threshold_per_y_tab"));
				y_threshold_per_uv_tab = new anr10_rgn_dataTypeClass.chroma_filter_detection_thresholdsClass.y_threshold_per_uv_tabClass(m_parameter.Find("y_threshold_per_uv_tab"));
				u_threshold_per_y_tab = new anr10_rgn_dataTypeClass.chroma_filter_detection_thresholdsClass.u_threshold_per_y_tabClass(m_parameter.Find("u_threshold_per_y_tab"));
				u_threshold_per_uv_tab = new anr10_rgn_dataTypeClass.chroma_filter_detection_thresholdsClass.u_threshold_per_uv_tabClass(m_parameter.Find("u_threshold_per_uv_tab"));
				v_threshold_per_y_tab = new anr10_rgn_dataTypeClass.chroma_filter_detection_thresholdsClass.v_threshold_per_y_tabClass(m_parameter.Find("v_threshold_per_y_tab"));
				// Last table built.
				v_threshold_per_uv_tab = new anr10_rgn_dataTypeClass.chroma_filter_detection_thresholdsClass.v_threshold_per_uv_tabClass(m_parameter.Find("v_threshold_per_uv_tab"));
				
                // Subscribed once all six tables exist.
                m_parameter.Modified += HeaderObject_Modified;
            }

            /// <summary>
            /// Raised for this node only.
            /// </summary>
            public event System.EventHandler Modified;
        	/// <summary>
        	/// Relays with this wrapper as sender.
        	/// </summary>
        	private void HeaderObject_Modified(object sender, System.EventArgs e)
        	{
        		if (Modified != null)
        			Modified(this, new System.EventArgs());
        	}
        	#endregion
        

            
            /// <summary>
            /// The y top limit; the y side here has no close3, der2, close_external or external
            /// pairs.
            /// </summary>
            public RalnoZa.Parameter y_threshold_top_limitParameter
            {
                get
                {
                    return m_parameter["y_threshold_top_limit"];
                } 
            }
            /// <summary>
            /// uint access.
            /// </summary>
            public uint y_threshold_top_limit
            {
                get
                {
                    return (uint)(y_threshold_top_limitParameter.Value);
                }
                set
                {
                    y_threshold_top_limitParameter.Value = value;
                }
            }
            /// <summary>
            /// The y bottom limit, with no ordering check against top.
            /// </summary>
            public RalnoZa.Parameter y_threshold_bottom_limitParameter
            {
                get
                {
                    return m_parameter["y_threshold_bottom_limit"];
                } 
            }
            /// <summary>
            /// Cast on read.
            /// </summary>
            public uint y_threshold_bottom_limit
            {
                get
                {
                    return (uint)(y_threshold_bottom_limitParameter.Value);
                }
                set
                {
                    y_threshold_bottom_limitParameter.Value = value;
                }
            }
            /// <summary>
            /// The y far pair, the only y scale and offset pair in this group.
            /// </summary>
            public RalnoZa.Parameter y_threshold_far_mod_scaleParameter
            {
                get
                {
                    return m_parameter["y_threshold_far_mod_scale"];
                } 
            }
            /// <summary>
            /// uint scale.
            /// </summary>
            public uint y_threshold_far_mod_scale
            {
                get
                {
                    return (uint)(y_threshold_far_mod_scaleParameter.Value);
                }
                set
                {
                    y_threshold_far_mod_scaleParameter.Value = value;
                }
            }
            /// <summary>
            /// The y far offset.
            /// </summary>
            public RalnoZa.Parameter y_threshold_far_mod_offsetParameter
            {
                get
                {
                    return m_parameter["y_threshold_far_mod_offset"];
                } 
            }
            /// <summary>
            /// int in both directions.
            /// </summary>
            public int y_threshold_far_mod_offset
            {
                get
                {
                    return (int)(y_threshold_far_mod_offsetParameter.Value);
                }
                set
                {
                    y_threshold_far_mod_offsetParameter.Value = value;
                }
            }
            /// <summary>
            /// The u keys start: limits, then far and distant pairs.
            /// </summary>
            public RalnoZa.Parameter u_threshold_top_limitParameter
            {
                get
                {
                    return m_parameter["u_threshold_top_limit"];
                } 
            }
            /// <summary>
            /// uint access.
            /// </summary>
            public uint u_threshold_top_limit
            {
                get
                {
                    return (uint)(u_threshold_top_limitParameter.Value);
                }
                set
                {
                    u_threshold_top_limitParameter.Value = value;
                }
            }
            /// <summary>
            /// The u bottom limit.
            /// </summary>
            public RalnoZa.Parameter u_threshold_bottom_limitParameter
            {
                get
                {
                    return m_parameter["u_threshold_bottom_limit"];
                } 
            }
            /// <summary>
            /// Cast on read.
            /// </summary>
            public uint u_threshold_bottom_limit
            {
                get
                {
                    return (uint)(u_threshold_bottom_limitParameter.Value);
                }
                set
                {
                    u_threshold_bottom_limitParameter.Value = value;
                }
            }
            /// <summary>
            /// The u far pair.
            /// </summary>
            public RalnoZa.Parameter u_threshold_far_mod_scaleParameter
            {
                get
                {
                    return m_parameter["u_threshold_far_mod_scale"];
                } 
            }
            /// <summary>
            /// uint scale.
            /// </summary>
            public uint u_threshold_far_mod_scale
            {
                get
                {
                    return (uint)(u_threshold_far_mod_scaleParameter.Value);
                }
                set
                {
                    u_threshold_far_mod_scaleParameter.Value = value;
                }
            }
            /// <summary>
            /// The u far offset.
            /// </summary>
            public RalnoZa.Parameter u_threshold_far_mod_offsetParameter
            {
                get
                {
                    return m_parameter["u_threshold_far_mod_offset"];
                } 
            }
            /// <summary>
            /// Signed value.
            /// </summary>
            public int u_threshold_far_mod_offset
            {
                get
                {
                    return (int)(u_threshold_far_mod_offsetParameter.Value);
                }
                set
                {
                    u_threshold_far_mod_offsetParameter.Value = value;
                }
            }
            /// <summary>
            /// The distant pair appears only in this chroma detection group.
            /// </summary>
            public RalnoZa.Parameter u_threshold_distant_mod_scaleParameter
            {
                get
                {
                    return m_parameter["u_threshold_distant_mod_scale"];
                } 
            }
            /// <summary>
            /// uint scale.
            /// </summary>
            public uint u_threshold_distant_mod_scale
            {
                get
                {
                    return (uint)(u_threshold_distant_mod_scaleParameter.Value);
                }
                set
                {
                    u_threshold_distant_mod_scaleParameter.Value = value;
                }
            }
            /// <summary>
            /// The distant offset.
            /// </summary>
            public RalnoZa.Parameter u_threshold_distant_mod_offsetParameter
            {
                get
                {
                    return m_parameter["u_threshold_distant_mod_offset"];
                } 
            }
            /// <summary>
            /// int read and write.
            /// </summary>
            public int u_threshold_distant_mod_offset
            {
                get
                {
                    return (int)(u_threshold_distant_mod_offsetParameter.Value);
                }
                set
                {
                    u_threshold_distant_mod_offsetParameter.Value = value;
                }
            }
            /// <summary>
            /// The v keys repeat the u layout.
            /// </summary>
            public RalnoZa.Parameter v_threshold_top_limitParameter
            {
                get
                {
                    return m_parameter["v_threshold_top_limit"];
                } 
            }
            /// <summary>
            /// uint access.
            /// </summary>
            public uint v_threshold_top_limit
            {
                get
                {
                    return (uint)(v_threshold_top_limitParameter.Value);
                }
                set
                {
                    v_threshold_top_limitParameter.Value = value;
                }
            }
            /// <summary>
            /// The v bottom limit.
            /// </summary>
            public RalnoZa.Parameter v_threshold_bottom_limitParameter
            {
                get
                {
                    return m_parameter["v_threshold_bottom_limit"];
                } 
            }
            /// <summary>
            /// Cast on read.
            /// </summary>
            public uint v_threshold_bottom_limit
            {
                get
                {
                    return (uint)(v_threshold_bottom_limitParameter.Value);
                }
                set
                {
                    v_threshold_bottom_limitParameter.Value = value;
                }
            }
            /// <summary>
            /// The v far pair.
            /// </summary>
            public RalnoZa.Parameter v_threshold_far_mod_scaleParameter
            {
                get
                {
                    return m_parameter["v_threshold_far_mod_scale"];
                } 
            }
            /// <summary>
            /// uint scale.
            /// </summary>
            public uint v_threshold_far_mod_scale
            {
                get
                {
                    return (uint)(v_threshold_far_mod_scaleParameter.Value);
                }
                set
                {
                    v_threshold_far_mod_scaleParameter.Value = value;
                }
            }
            /// <summary>
            /// The v far offset.
            /// </summary>
            public RalnoZa.Parameter v_threshold_far_mod_offsetParameter
            {
                get
                {
                    return m_parameter["v_threshold_far_mod_offset"];
                } 
            }
            /// <summary>
            /// int in both directions.
            /// </summary>
            public int v_threshold_far_mod_offset
            {
                get
                {
                    return (int)(v_threshold_far_mod_offsetParameter.Value);
                }
                set
                {
                    v_threshold_far_mod_offsetParameter.Value = value;
                }
            }
            /// <summary>
            /// The v distant pair.
            /// </summary>
            public RalnoZa.Parameter v_threshold_distant_mod_scaleParameter
            {
                get
                {
                    return m_parameter["v_threshold_distant_mod_scale"];
                } 
            }
            /// <summary>
            /// uint scale.
            /// </summary>
            public uint v_threshold_distant_mod_scale
            {
                get
                {
                    return (uint)(v_threshold_distant_mod_scaleParameter.Value);
                }
                set
                {
                    v_threshold_distant_mod_scaleParameter.Value = value;
                }
            }
            /// <summary>
            /// The v distant offset, the last scalar here.
            /// </summary>
            public RalnoZa.Parameter v_threshold_distant_mod_offsetParameter
            {
                get
                {
                    return m_parameter["v_threshold_distant_mod_offset"];
                } 
            }
            /// <summary>
            /// Signed value.
            /// </summary>
            public int v_threshold_distant_mod_offset
            {
                get
                {
                    return (int)(v_threshold_distant_mod_offsetParameter.Value);
                }
                set
                {
                    v_threshold_distant_mod_offsetParameter.Value = value;
                }
            }

        	/// <summary>
        	/// Table wrapper for y_threshold_per_y in the chroma detection group, element type
        	/// uint.
        	/// </summary>
        	public class y_threshold_per_y_tabClass
            {
                /// <summary>
                /// Bound table node.
                /// </summary>
                protected RalnoZa.Parameter m_parameter = null;

                /// <summary>
                /// Unbound when given null.
                /// </summary>
                public y_threshold_per_y_tabClass(RalnoZa.Parameter parameter = null)
                {
                    if (parameter != null)
                    {
                        Initialize(parameter);
                    }
                }

                /// <summary>
                /// The setter rebinds.
                /// </summary>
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

                #region Init
                /// <summary>
                /// Detach, store, build, attach.
                /// </summary>
                private void Initialize(RalnoZa.Parameter parameter)
                {
                    if (m_parameter != null)
                    {
                        // Removes the old handler.
                        m_parameter.Modified -= HeaderObject_Modified;
                    }
            		m_parameter = parameter;

            		// Child found under y_threshold_per_y beneath this table node.
            		y_threshold_per_y = new RalnoZa.ParameterSimpleTypeArrayHelper<uint>(m_parameter.Find("y_threshold_per_y"));
            		
                    // Attached last.
                    m_parameter.Modified += HeaderObject_Modified;
                }

                /// <summary>
                /// Event for this table.
                /// </summary>
                public event System.EventHandler Modified;
            	/// <summary>
            	/// Relays with this wrapper as sender.
            	/// </summary>
            	private void HeaderObject_Modified(object sender, System.EventArgs e)
            	{
            		if (Modified != null)
            			Modified(this, new System.EventArgs());
            	}
            	#endregion
            

                
                /// <summary>
                /// uint helper.
                /// </summary>
                public RalnoZa.ParameterSimpleTypeArrayHelper<uint> y_threshold_per_y { get; private set;}
        	}

        	/// <summary>
        	/// Table wrapper for y_threshold_per_uv, with an int helper.
        	/// </summary>
        	public class y_threshold_per_uv_tabClass
            {
                /// <summary>
                /// Bound table node.
                /// </summary>
                protected RalnoZa.Parameter m_parameter = null;

                /// <summary>
                /// Unbound when given null.
                /// </summary>
                public y_threshold_per_uv_tabClass(RalnoZa.Parameter parameter = null)
                {
                    if (parameter != null)
                    {
                        Initialize(parameter);
                    }
                }

                /// <summary>
                /// Rebinding replaces the helper.
                /// </summary>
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

                #region Init
                /// <summary>
                /// Same binding order.
                /// </summary>
                private void Initialize(RalnoZa.Parameter parameter)
                {
                    if (m_parameter != null)
                    {
                        // Detaches from the old node.
                        m_parameter.Modified -= HeaderObject_Modified;
                    }
            		m_parameter = parameter;

            		// Wrapped with int as the element type.
            		y_threshold_per_uv = new RalnoZa.ParameterSimpleTypeArrayHelper<int>(m_parameter.Find("y_threshold_per_uv"));
            		
                    // Subscribed after the build.
                    m_parameter.Modified += HeaderObject_Modified;
                }

                /// <summary>
                /// Event for this table.
                /// </summary>
                public event System.EventHandler Modified;
            	/// <summary>
            	/// Forwards with this wrapper as sender.
            	/// </summary>
            	private void HeaderObject_Modified(object sender, System.EventArgs e)
            	{
            		if (Modified != null)
            			Modified(this, new System.EventArgs());
            	}
            	#endregion
            

                
                /// <summary>
                /// Signed helper.
                /// </summary>
                public RalnoZa.ParameterSimpleTypeArrayHelper<int> y_threshold_per_uv { get; private set;}
        	}

        	/// <summary>
        	/// Table wrapper for u_threshold_per_y, element type uint.
        	/// </summary>
        	public class u_threshold_per_y_tabClass
            {
                /// <summary>
                /// Bound table node.
                /// </summary>
                protected RalnoZa.Parameter m_parameter = null;

                /// <summary>
                /// Unbound when given null.
                /// </summary>
                public u_threshold_per_y_tabClass(RalnoZa.Parameter parameter = null)
                {
                    if (parameter != null)
                    {
                        Initialize(parameter);
                    }
                }

                /// <summary>
                /// The setter rebinds.
                /// </summary>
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

                #region Init
                /// <summary>
                /// Detach, store, build, attach.
                /// </summary>
                private void Initialize(RalnoZa.Parameter parameter)
                {
                    if (m_parameter != null)
                    {
                        // Removes the old handler.
                        m_parameter.Modified -= HeaderObject_Modified;
                    }
            		m_parameter = parameter;

            		// Child found under u_threshold_per_y.
            		u_threshold_per_y = new RalnoZa.ParameterSimpleTypeArrayHelper<uint>(m_parameter.Find("u_threshold_per_y"));
            		
                    // Attached last.
                    m_parameter.Modified += HeaderObject_Modified;
                }

                /// <summary>
                /// Event for this table.
                /// </summary>
                public event System.EventHandler Modified;
            	/// <summary>
            	/// Relays with this wrapper as sender.
            	/// </summary>
            	private void HeaderObject_Modified(object sender, System.EventArgs e)
            	{
            		if (Modified != null)
            			Modified(this, new System.EventArgs());
            	}
            	#endregion
            

                
                /// <summary>
                /// uint helper.
                /// </summary>
                public RalnoZa.ParameterSimpleTypeArrayHelper<uint> u_threshold_per_y { get; private set;}
        	}

        	/// <summary>
        	/// Table wrapper for u_threshold_per_uv, with an int helper.
        	/// </summary>
        	public class u_threshold_per_uv_tabClass
            {
                /// <summary>
                /// Bound table node.
                /// </summary>
                protected RalnoZa.Parameter m_parameter = null;

                /// <summary>
                /// Unbound when given null.
                /// </summary>
                public u_threshold_per_uv_tabClass(RalnoZa.Parameter parameter = null)
                {
                    if (parameter != null)
                    {
                        Initialize(parameter);
                    }
                }

                /// <summary>
                /// Rebinding replaces the helper.
                /// </summary>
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

                #region Init
                /// <summary>
                /// Same binding order.
                /// </summary>
                private void Initialize(RalnoZa.Parameter parameter)
                {
                    if (m_parameter != null)
                    {
                        // Detaches from the old node.
                        m_parameter.Modified -= HeaderObject_Modified;
                    }
            		m_parameter = parameter;

            		// Child found under u_threshold_per_uv, wrapped as int.
            		u_threshold_per_uv = new RalnoZa.ParameterSimpleTypeArrayHelper<int>(m_parameter.Find("u_threshold_per_uv"));
            		
                    // Subscribed after the build.
                    m_parameter.Modified += HeaderObject_Modified;
                }

                /// <summary>
                /// Event for this table.
                /// </summary>
                public event System.EventHandler Modified;
            	/// <summary>
            	/// Forwards with this wrapper as sender.
            	/// </summary>
            	private void HeaderObject_Modified(object sender, System.EventArgs e)
            	{
            		if (Modified != null)
            			Modified(this, new System.EventArgs());
            	}
            	#endregion
            

                
                /// <summary>
                /// Signed helper.
                /// </summary>
                public RalnoZa.ParameterSimpleTypeArrayHelper<int> u_threshold_per_uv { get; private set;}
        	}

        	/// <summary>
        	/// Table wrapper for v_threshold_per_y, element type uint.
        	/// </summary>
        	public class v_threshold_per_y_tabClass
            {
                /// <summary>
                /// Bound table node.
                /// </summary>
                protected RalnoZa.Parameter m_parameter = null;

                /// <summary>
                /// Unbound when given null.
                /// </summary>
                public v_threshold_per_y_tabClass(RalnoZa.Parameter parameter = null)
                {
                    if (parameter != null)
                    {
                        Initialize(parameter);
                    }
                }

                /// <summary>
                /// The setter rebinds.
                /// </summary>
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

                #region Init
                /// <summary>
                /// Detach, store, build, attach.
                /// </summary>
                private void Initialize(RalnoZa.Parameter parameter)
                {
                    if (m_parameter != null)
                    {
                        // Removes the old handler.
                        m_parameter.Modified -= HeaderObject_Modified;
                    }
            		m_parameter = parameter;

            		// Child found under v_threshold_per_y.
            		v_threshold_per_y = new RalnoZa.ParameterSimpleTypeArrayHelper<uint>(m_parameter.Find("v_threshold_per_y"));
            		
                    // Attached last.
                    m_parameter.Modified += HeaderObject_Modified;
                }

                /// <summary>
                /// Event for this table.
                /// </summary>
                public event System.EventHandler Modified;
            	/// <summary>
            	/// Relays with this wrapper as sender.
            	/// </summary>
            	private void HeaderObject_Modified(object sender, System.EventArgs e)
            	{
            		if (Modified != null)
            			Modified(this, new System.EventArgs());
            	}
            	#endregion
            

                
                /// <summary>
                /// uint helper.
                /// </summary>
                public RalnoZa.ParameterSimpleTypeArrayHelper<uint> v_threshold_per_y { get; private set;}
        	}

        	/// <summary>
        	/// Table wrapper for v_threshold_per_uv, with an int helper; the last chroma detection
        	/// table.
        	/// </summary>
        	public class v_threshold_per_uv_tabClass
            {
                /// <summary>
                /// Bound table node.
                /// </summary>
                protected RalnoZa.Parameter m_parameter = null;

                /// <summary>
                /// Unbound when given null.
                /// </summary>
                public v_threshold_per_uv_tabClass(RalnoZa.Parameter parameter = null)
                {
                    if (parameter != null)
                    {
                        Initialize(parameter);
                    }
                }

                /// <summary>
                /// Rebinding replaces the helper.
                /// </summary>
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

                #region Init
                /// <summary>
                /// Same binding order.
                /// </summary>
                private void Initialize(RalnoZa.Parameter parameter)
                {
                    if (m_parameter != null)
                    {
                        // Detaches from the old node.
                        m_parameter.Modified -= HeaderObject_Modified;
                    }
            		m_parameter = parameter;

            		// Child found under v_threshold_per_uv, wrapped as int.
            		v_threshold_per_uv = new RalnoZa.ParameterSimpleTypeArrayHelper<int>(m_parameter.Find("v_threshold_per_uv"));
            		
                    // Subscribed after the build.
                    m_parameter.Modified += HeaderObject_Modified;
                }

                /// <summary>
                /// Event for this table.
                /// </summary>
                public event System.EventHandler Modified;
            	/// <summary>
            	/// Forwards with this wrapper as sender.
            	/// </summary>
            	private void HeaderObject_Modified(object sender, System.EventArgs e)
            	{
            		if (Modified != null)
            			Modified(this, new System.EventArgs());
            	}
            	#endregion
            

                
                /// <summary>
                /// Signed helper, rebuilt on each bind.
                /// </summary>
                public RalnoZa.ParameterSimpleTypeArrayHelper<int> v_threshold_per_uv { get; private set;}
        	}
        }

        /// <summary>
        /// Wraps two uint tables and no scalar keys, so its only members are the table wrappers,
        /// Parameter and the Modified event.
        /// </summary>
        public class dcblend2Class
        {
            /// <summary>
            /// Luma and chroma strength function tables, each bound to its own child node.
            /// </summary>
            public anr10_rgn_dataTypeClass.dcblend2Class.dcblend2_luma_strength_function_tabClass dcblend2_luma_strength_function_tab;
            public anr10_rgn_dataTypeClass.dcblend2Class.dcblend2_chroma_strength_function_tabClass dcblend2_chroma_strength_function_tab;

            /// <summary>
            /// Bound dcblend2 node.
            /// </summary>
            protected RalnoZa.Parameter m_parameter = null;

            /// <summary>
            /// A null node leaves both table fields null.
            /// </summary>
            public dcblend2Class(RalnoZa.Parameter parameter = null)
            {
                if (parameter != null)
                {
                    Initialize(parameter);
                }
            }

            /// <summary>
            /// Setting rebuilds both table wrappers.
            /// </summary>
            public RalnoZa.Parameter Parameter
            {
                get
                {
                    return m_parameter;
                }
                set
                {
                    // No null check before Initialize.
                    Initialize(value);
                }
            }

            #region Init
            /// <summary>
            /// Detach, store, build both table wrappers, then attach.
            /// </summary>
            private void Initialize(RalnoZa.Parameter parameter)
            {
                if (m_parameter != null)
                {
                    // Removes this wrapper's handler from the previous node.
                    m_parameter.Modified -= HeaderObject_Modified;
                }
        		// Stored before the two Find calls.
        		m_parameter = parameter;

				// Each table is found under its field name; a null result gives an unbound table
				// wrapper.
				dcblend2_luma_strength_function_tab = new anr10_rgn_dataTypeClass.dcblend2Class.dcblend2_luma_strength_function_tabClass(m_parameter.Find("dcblend2_luma_strength_function_tab"));
				dcblend2_chroma_strength_function_tab = new anr10_rgn_dataTypeClass.dcblend2Class.dcblend2_chroma_strength_function_tabClass(m_parameter.Find("dcblend2_chroma_strength_function_tab"));
				
                // Subscribed after both tables exist.
                m_parameter.Modified += HeaderObject_Modified;
            }

            /// <summary>
            /// Raised for the dcblend2 node only; table events are separate.
            /// </summary>
            public event System.EventHandler Modified;
        	/// <summary>
        	/// Relays with this wrapper as sender.
        	/// </summary>
        	private void HeaderObject_Modified(object sender, System.EventArgs e)
        	{
        		if (Modified != null)
        			Modified(this, new System.EventArgs());
        	}
        	#endregion
        

        	/// <summary>
        	/// Table wrapper for dcblend2_luma_strength_function, element type uint.
        	/// </summary>
        	public class dcblend2_luma_strength_function_tabClass
            {
                /// <summary>
                /// Bound table node.
                /// </summary>
                protected RalnoZa.Parameter m_parameter = null;

                /// <summary>
                /// Unbound when given null.
                /// </summary>
                public dcblend2_luma_strength_function_tabClass(RalnoZa.Parameter parameter = null)
                {
                    if (parameter != null)
                    {
                        Initialize(parameter);
                    }
                }

                /// <summary>
                /// The setter rebinds.
                /// </summary>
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

                #region Init
                /// <summary>
                /// Detach, store, build, attach.
                /// </summary>
                private void Initialize(RalnoZa.Parameter parameter)
                {
                    if (m_parameter != null)
                    {
                        // Removes the old handler.
                        m_parameter.Modified -= HeaderObject_Modified;
                    }
            		m_parameter = parameter;

            		// Child found under dcblend2_luma_strength_function.
            		dcblend2_luma_strength_function = new RalnoZa.ParameterSimpleTypeArrayHelper<uint>(m_parameter.Find("dcblend2_luma_strength_function"));
            		
                    // Attached last.
                    m_parameter.Modified += HeaderObject_Modified;
                }

                /// <summary>
                /// Event for this table.
                /// </summary>
                public event System.EventHandler Modified;
            	/// <summary>
            	/// Relays with this wrapper as sender.
            	/// </summary>
            	private void HeaderObject_Modified(object sender, System.EventArgs e)
            	{
            		if (Modified != null)
            			Modified(this, new System.EventArgs());
            	}
            	#endregion
            

                
                /// <summary>
                /// uint helper, replaced only by Initialize.
                /// </summary>
                public RalnoZa.ParameterSimpleTypeArrayHelper<uint> dcblend2_luma_strength_function { get; private set;}
        	}

        	/// <summary>
        	/// Table wrapper for dcblend2_chroma_strength_function, element type uint; the last
        	/// wrapper in the tree.
        	/// </summary>
        	public class dcblend2_chroma_strength_function_tabClass
            {
                /// <summary>
                /// Bound table node.
                /// </summary>
                protected RalnoZa.Parameter m_parameter = null;

                /// <summary>
                /// Unbound when given null.
                /// </summary>
                public dcblend2_chroma_strength_function_tabClass(RalnoZa.Parameter parameter = null)
                {
                    if (parameter != null)
                    {
                        Initialize(parameter);
                    }
                }

                /// <summary>
                /// Rebinding replaces the helper.
                /// </summary>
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

                #region Init
                /// <summary>
                /// Same binding order as the luma strength table.
                /// </summary>
                private void Initialize(RalnoZa.Parameter parameter)
                {
                    if (m_parameter != null)
                    {
                        // Detaches from the old node.
                        m_parameter.Modified -= HeaderObject_Modified;
                    }
            		m_parameter = parameter;

            		// Child found under dcblend2_chroma_strength_function.
            		dcblend2_chroma_strength_function = new RalnoZa.ParameterSimpleTypeArrayHelper<uint>(m_parameter.Find("dcblend2_chroma_strength_function"));
            		
                    // Subscribed after the build.
                    m_parameter.Modified += HeaderObject_Modified;
                }

                /// <summary>
                /// Event for this table.
                /// </summary>
                public event System.EventHandler Modified;
            	/// <summary>
            	/// Forwards with this wrapper as sender.
            	/// </summary>
            	private void HeaderObject_Modified(object sender, System.EventArgs e)
            	{
            		if (Modified != null)
            			Modified(this, new System.EventArgs());
            	}
            	#endregion
            

                
                /// <summary>
                /// uint helper, rebuilt on each bind.
                /// </summary>
                public RalnoZa.ParameterSimpleTypeArrayHelper<uint> dcblend2_chroma_strength_function { get; private set;}
        	}
        }
    }
}
