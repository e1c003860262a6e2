/*
 * Wraps a RalnoZa.Parameter node in typed accessors. The outer class looks up twenty-two named
 * children of its parameter and hands each one to a nested wrapper class. Each nested wrapper then
 * looks up one further child by name and exposes it as a ParameterSimpleTypeArrayHelper of uint or
 * float. Binding happens only in Initialize, which runs from a constructor given a non-null
 * parameter or from the Parameter setter, and it rebuilds every wrapper from scratch. Each level
 * relays its own parameter's Modified event as its own Modified event; the outer object does not
 * listen to the nested wrappers' events.
 */
namespace wnr_2_4_0
{
	/// <summary>
	/// Nine of the nested wrappers carry uint helpers and thirteen carry float helpers. Each
	/// wrapper is bound to the child node whose name matches its field.
	/// </summary>
	public class wnr24_rgn_dataTypeClass
	{
		/// <summary>
		/// Each of these public fields is null until Initialize runs, and every later Initialize
		/// replaces all of them with new wrappers. A reference copied out earlier keeps pointing at
		/// the wrapper over the previously bound node.
		/// </summary>
		public luma_layer_enable_tabClass luma_layer_enable_tab;
		public noise_profile_y_tabClass noise_profile_y_tab;
		public denoise_edge_softness_y_tabClass denoise_edge_softness_y_tab;
		public denoise_scale_y_tabClass denoise_scale_y_tab;
		public denoise_weight_y_tabClass denoise_weight_y_tab;
		public chroma_layer_enable_tabClass chroma_layer_enable_tab;
		public noise_profile_cb_tabClass noise_profile_cb_tab;
		public noise_profile_cr_tabClass noise_profile_cr_tab;
		public denoise_edge_softness_chroma_tabClass denoise_edge_softness_chroma_tab;
		public denoise_scale_chroma_tabClass denoise_scale_chroma_tab;
		public denoise_weight_chroma_tabClass denoise_weight_chroma_tab;
		public chroma_padding_mode_tabClass chroma_padding_mode_tab;
		public luma_radial_enable_tabClass luma_radial_enable_tab;
		public luma_radial_bilateral_enable_tabClass luma_radial_bilateral_enable_tab;
		public luma_radial_bilateral_scale_adj_factor_tabClass luma_radial_bilateral_scale_adj_factor_tab;
		public luma_radial_weight_enable_tabClass luma_radial_weight_enable_tab;
		public luma_radial_weight_adj_factor_tabClass luma_radial_weight_adj_factor_tab;
		public chroma_radial_enable_tabClass chroma_radial_enable_tab;
		public chroma_radial_weight_enable_tabClass chroma_radial_weight_enable_tab;
		public chroma_radial_weight_adj_factor_tabClass chroma_radial_weight_adj_factor_tab;
		public chroma_radial_bilateral_enable_tabClass chroma_radial_bilateral_enable_tab;
		public chroma_radial_bilateral_scale_adj_factor_tabClass chroma_radial_bilateral_scale_adj_factor_tab;
		
		/// <summary>
		/// The node currently bound and the only object whose Modified event this instance listens
		/// to. Only Initialize writes it.
		/// </summary>
		protected RalnoZa.Parameter m_parameter = null;
		
		/// <summary>
		/// A null argument skips Initialize. m_parameter and all twenty-two fields then stay null
		/// and there is no subscription until the Parameter setter is used.
		/// </summary>
		public wnr24_rgn_dataTypeClass(RalnoZa.Parameter parameter = null)
		{
			if (parameter != null)
			{
				Initialize(parameter);
			}
		}
		
		/// <summary>
		/// Setting this rebinds the whole object, not just the stored reference. Every nested
		/// wrapper is rebuilt, even when the same parameter is assigned again.
		/// </summary>
		public RalnoZa.Parameter Parameter
		{
			get
			{
				return m_parameter;
			}
			// Null is not filtered here. Initialize would drop the old subscription, store null
			// and then throw a NullReferenceException at the first Find call.
			set
			{
				Initialize(value);
			}
		}
		
		/// <summary>
		/// Raised with this object as sender whenever the bound parameter raises Modified.
		/// Notifications raised only by the nested wrappers' own Modified events do not pass
		/// through it.
		/// </summary>
		public event System.EventHandler Modified;
		
		/// <summary>
		/// The order matters: unsubscribe from the old node, store the new one, build all wrappers
		/// from it, then subscribe. If any Find or wrapper constructor throws partway, the earlier
		/// fields already point at the new node, the later ones still hold old wrappers, and no
		/// subscription is left.
		/// </summary>
		private void Initialize(RalnoZa.Parameter parameter)
		{
			// Removing the handler first keeps at most one subscription alive. For example,
			// assigning the same parameter twice removes and re-adds the handler, so each change
			// still raises Modified once.
			if (m_parameter != null)
			{
				m_parameter.Modified -= HeaderObject_Modified;
			}
			
			// Stored before the lookups because every Find below is called on m_parameter rather
			// than on the argument.
			m_parameter = parameter;
			
			// Each child is looked up by a name equal to its field name. If Find yields null, the
			// nested constructor skips its own Initialize and that wrapper stays unbound.
			luma_layer_enable_tab = new luma_layer_enable_tabClass(m_parameter.Find("luma_layer_enable_tab"));
			noise_profile_y_tab = new noise_profile_y_tabClass(m_parameter.Find("noise_profile_y_tab"));
			denoise_edge_softness_y_tab = new denoise_edge_softness_y_tabClass(m_parameter.Find("denoise_edge_softness_y_tab"));
			denoise_scale_y_tab = new denoise_scale_y_tabClass(m_parameter.Find("denoise_scale_y_tab"));
			denoise_weight_y_tab = new denoise_weight_y_tabClass(m_parameter.Find("denoise_weight_y_tab"));
			chroma_layer_enable_tab = new chroma_layer_enable_tabClass(m_parameter.Find("chroma_layer_enable_tab"));
			noise_profile_cb_tab = new noise_profile_cb_tabClass(m_parameter.Find("noise_profile_cb_tab"));
			noise_profile_cr_tab = new noise_profile_cr_tabClass(m_parameter.Find("noise_profile_cr_tab"));
			denoise_edge_softness_chroma_tab = new denoise_edge_softness_chroma_tabClass(m_parameter.Find("denoise_edge_softness_chroma_tab"));
			denoise_scale_chroma_tab = new denoise_scale_chroma_tabClass(m_parameter.Find("denoise_scale_chroma_tab"));
			denoise_weight_chroma_tab = new denoise_weight_chroma_tabClass(m_parameter.Find("denoise_weight_chroma_tab"));
			chroma_padding_mode_tab = new chroma_padding_mode_tabClass(m_parameter.Find("chroma_padding_mode_tab"));
			luma_radial_enable_tab = new luma_radial_enable_tabClass(m_parameter.Find("luma_radial_enable_tab"));
			luma_radial_bilateral_enable_tab = new luma_radial_bilateral_enable_tabClass(m_parameter.Find("luma_radial_bilateral_enable_tab"));
			luma_radial_bilateral_scale_adj_factor_tab = new luma_radial_bilateral_scale_adj_factor_tabClass(m_parameter.Find("luma_radial_bilateral_scale_adj_factor_tab"));
			luma_radial_weight_enable_tab = new luma_radial_weight_enable_tabClass(m_parameter.Find("luma_radial_weight_enable_tab"));
			luma_radial_weight_adj_factor_tab = new luma_radial_weight_adj_factor_tabClass(m_parameter.Find("luma_radial_weight_adj_factor_tab"));
			chroma_radial_enable_tab = new chroma_radial_enable_tabClass(m_parameter.Find("chroma_radial_enable_tab"));
			chroma_radial_weight_enable_tab = new chroma_radial_weight_enable_tabClass(m_parameter.Find("chroma_radial_weight_enable_tab"));
			chroma_radial_weight_adj_factor_tab = new chroma_radial_weight_adj_factor_tabClass(m_parameter.Find("chroma_radial_weight_adj_factor_tab"));
			chroma_radial_bilateral_enable_tab = new chroma_radial_bilateral_enable_tabClass(m_parameter.Find("chroma_radial_bilateral_enable_tab"));
			chroma_radial_bilateral_scale_adj_factor_tab = new chroma_radial_bilateral_scale_adj_factor_tabClass(m_parameter.Find("chroma_radial_bilateral_scale_adj_factor_tab"));
			
			// Subscribing only after all twenty-two wrappers exist means a relayed Modified always
			// finds the full new set of fields. A change the parameter raises while the helpers
			// are being built is not relayed.
			m_parameter.Modified += HeaderObject_Modified;
		}
		
		/// <summary>
		/// Replaces the original sender and arguments with this object and a fresh empty EventArgs.
		/// Subscribers therefore cannot tell from the event which node changed.
		/// </summary>
		private void HeaderObject_Modified(object sender, System.EventArgs e)
		{
			// With no subscribers the notification is simply dropped.
			if (Modified != null)
			{
				Modified(this, new System.EventArgs());
			}
		}
		/// <summary>
		/// Binds the node found under luma_layer_enable_tab and exposes that node's
		/// luma_layer_enable child as a uint array helper. It follows the same bind, relay and
		/// rebuild rules as the outer class, one level down.
		/// </summary>
		public class luma_layer_enable_tabClass
		{
			protected RalnoZa.Parameter m_parameter = null;
			
			/// <summary>
			/// Receives whatever the outer Find returned. A null argument leaves luma_layer_enable
			/// null and the wrapper unsubscribed.
			/// </summary>
			public luma_layer_enable_tabClass(RalnoZa.Parameter parameter = null)
			{
				if (parameter != null)
				{
					Initialize(parameter);
				}
			}
			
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
			
			public event System.EventHandler Modified;
			
			/// <summary>
			/// Removing the old handler before storing the new node keeps this wrapper subscribed
			/// to one parameter at a time.
			/// </summary>
			private void Initialize(RalnoZa.Parameter parameter)
			{
				if (m_parameter != null)
				{
					m_parameter.Modified -= HeaderObject_Modified;
				}
				
				m_parameter = parameter;
				
				// A new helper object is created on each bind, so callers holding the previous
				// helper keep reading the old node.
				luma_layer_enable = new RalnoZa.ParameterSimpleTypeArrayHelper<uint>(m_parameter.Find("luma_layer_enable"));
				
				m_parameter.Modified += HeaderObject_Modified;
			}
			
			private void HeaderObject_Modified(object sender, System.EventArgs e)
			{
				if (Modified != null)
				{
					Modified(this, new System.EventArgs());
				}
			}
			
			/// <summary>
			/// Written only by Initialize; it is null until a non-null parameter has been bound.
			/// </summary>
			public RalnoZa.ParameterSimpleTypeArrayHelper<uint> luma_layer_enable
			{
				get;
				private set;
			}
		}
		/// <summary>
		/// Wraps the noise_profile_y_tab node and exposes its noise_profile_y child as a float
		/// array helper.
		/// </summary>
		public class noise_profile_y_tabClass
		{
			protected RalnoZa.Parameter m_parameter = null;
			
			public noise_profile_y_tabClass(RalnoZa.Parameter parameter = null)
			{
				if (parameter != null)
				{
					Initialize(parameter);
				}
			}
			
			public RalnoZa.Parameter Parameter
			{
				get
				{
					return m_parameter;
				}
				// Assigning null throws at the Find call after the old handler has already been
				// removed, which leaves this wrapper unsubscribed.
				set
				{
					Initialize(value);
				}
			}
			
			public event System.EventHandler Modified;
			
			private void Initialize(RalnoZa.Parameter parameter)
			{
				if (m_parameter != null)
				{
					m_parameter.Modified -= HeaderObject_Modified;
				}
				
				m_parameter = parameter;
				
				noise_profile_y = new RalnoZa.ParameterSimpleTypeArrayHelper<float>(m_parameter.Find("noise_profile_y"));
				
				m_parameter.Modified += HeaderObject_Modified;
			}
			
			private void HeaderObject_Modified(object sender, System.EventArgs e)
			{
				if (Modified != null)
				{
					// Subscribers see this wrapper as the sender, not the RalnoZa.Parameter that
					// actually changed.
					Modified(this, new System.EventArgs());
				}
			}
			
			public RalnoZa.ParameterSimpleTypeArrayHelper<float> noise_profile_y
			{
				get;
				private set;
			}
		}
		/// <summary>
		/// Exposes the float array child denoise_edge_softness_y of the node the outer Initialize
		/// hands over.
		/// </summary>
		public class denoise_edge_softness_y_tabClass
		{
			protected RalnoZa.Parameter m_parameter = null;
			
			public denoise_edge_softness_y_tabClass(RalnoZa.Parameter parameter = null)
			{
				if (parameter != null)
				{
					Initialize(parameter);
				}
			}
			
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
			
			public event System.EventHandler Modified;
			
			private void Initialize(RalnoZa.Parameter parameter)
			{
				if (m_parameter != null)
				{
					m_parameter.Modified -= HeaderObject_Modified;
				}
				
				// Must come before the Find call below, which reads from m_parameter and not from
				// the argument.
				m_parameter = parameter;
				
				denoise_edge_softness_y = new RalnoZa.ParameterSimpleTypeArrayHelper<float>(m_parameter.Find("denoise_edge_softness_y"));
				
				m_parameter.Modified += HeaderObject_Modified;
			}
			
			private void HeaderObject_Modified(object sender, System.EventArgs e)
			{
				if (Modified != null)
				{
					Modified(this, new System.EventArgs());
				}
			}
			
			/// <summary>
			/// Replaced on every rebind and never changed in place by this class.
			/// </summary>
			public RalnoZa.ParameterSimpleTypeArrayHelper<float> denoise_edge_softness_y
			{
				get;
				private set;
			}
		}
		/// <summary>
		/// Float array wrapper for denoise_scale_y. The outer class does not subscribe to its
		/// Modified event, so listeners have to attach here directly.
		/// </summary>
		public class denoise_scale_y_tabClass
		{
			protected RalnoZa.Parameter m_parameter = null;
			
			public denoise_scale_y_tabClass(RalnoZa.Parameter parameter = null)
			{
				if (parameter != null)
				{
					Initialize(parameter);
				}
			}
			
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
			
			public event System.EventHandler Modified;
			
			private void Initialize(RalnoZa.Parameter parameter)
			{
				if (m_parameter != null)
				{
					m_parameter.Modified -= HeaderObject_Modified;
				}
				
				m_parameter = parameter;
				
				denoise_scale_y = new RalnoZa.ParameterSimpleTypeArrayHelper<float>(m_parameter.Find("denoise_scale_y"));
				
				// Attached after the helper is built, so a relay from this wrapper never refers to
				// the previous helper.
				m_parameter.Modified += HeaderObject_Modified;
			}
			
			private void HeaderObject_Modified(object sender, System.EventArgs e)
			{
				if (Modified != null)
				{
					Modified(this, new System.EventArgs());
				}
			}
			
			public RalnoZa.ParameterSimpleTypeArrayHelper<float> denoise_scale_y
			{
				get;
				private set;
			}
		}
		/// <summary>
		/// Exposes denoise_weight_y as a float array helper through the same rebind-on-set pattern
		/// as its siblings.
		/// </summary>
		public class denoise_weight_y_tabClass
		{
			protected RalnoZa.Parameter m_parameter = null;
			
			/// <summary>
			/// When the outer Find yields null, this constructor does nothing, and the wrapper has
			/// no node or helper until Parameter is set.
			/// </summary>
			public denoise_weight_y_tabClass(RalnoZa.Parameter parameter = null)
			{
				if (parameter != null)
				{
					Initialize(parameter);
				}
			}
			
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
			
			public event System.EventHandler Modified;
			
			private void Initialize(RalnoZa.Parameter parameter)
			{
				if (m_parameter != null)
				{
					m_parameter.Modified -= HeaderObject_Modified;
				}
				
				m_parameter = parameter;
				
				denoise_weight_y = new RalnoZa.ParameterSimpleTypeArrayHelper<float>(m_parameter.Find("denoise_weight_y"));
				
				m_parameter.Modified += HeaderObject_Modified;
			}
			
			private void HeaderObject_Modified(object sender, System.EventArgs e)
			{
				if (Modified != null)
				{
					Modified(this, new System.EventArgs());
				}
			}
			
			public RalnoZa.ParameterSimpleTypeArrayHelper<float> denoise_weight_y
			{
				get;
				private set;
			}
		}
		/// <summary>
		/// Uint array wrapper for chroma_layer_enable, bound the same way as
		/// luma_layer_enable_tabClass.
		/// </summary>
		public class chroma_layer_enable_tabClass
		{
			protected RalnoZa.Parameter m_parameter = null;
			
			public chroma_layer_enable_tabClass(RalnoZa.Parameter parameter = null)
			{
				if (parameter != null)
				{
					Initialize(parameter);
				}
			}
			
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
			
			public event System.EventHandler Modified;
			
			private void Initialize(RalnoZa.Parameter parameter)
			{
				if (m_parameter != null)
				{
					m_parameter.Modified -= HeaderObject_Modified;
				}
				
				m_parameter = parameter;
				
				// Looked up by name on the node stored just above. If a Find or helper constructor
				// throws here, the old handler is already gone and no new one gets attached.
				chroma_layer_enable = new RalnoZa.ParameterSimpleTypeArrayHelper<uint>(m_parameter.Find("chroma_layer_enable"));
				
				m_parameter.Modified += HeaderObject_Modified;
			}
			
			private void HeaderObject_Modified(object sender, System.EventArgs e)
			{
				if (Modified != null)
				{
					Modified(this, new System.EventArgs());
				}
			}
			
			public RalnoZa.ParameterSimpleTypeArrayHelper<uint> chroma_layer_enable
			{
				get;
				private set;
			}
		}
		/// <summary>
		/// Float array wrapper for noise_profile_cb, one of two sibling wrappers alongside
		/// noise_profile_cr_tabClass.
		/// </summary>
		public class noise_profile_cb_tabClass
		{
			protected RalnoZa.Parameter m_parameter = null;
			
			public noise_profile_cb_tabClass(RalnoZa.Parameter parameter = null)
			{
				if (parameter != null)
				{
					Initialize(parameter);
				}
			}
			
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
			
			public event System.EventHandler Modified;
			
			private void Initialize(RalnoZa.Parameter parameter)
			{
				if (m_parameter != null)
				{
					// Detaching uses the same method group that was attached, so the old node
					// stops invoking this wrapper.
					m_parameter.Modified -= HeaderObject_Modified;
				}
				
				m_parameter = parameter;
				
				noise_profile_cb = new RalnoZa.ParameterSimpleTypeArrayHelper<float>(m_parameter.Find("noise_profile_cb"));
				
				m_parameter.Modified += HeaderObject_Modified;
			}
			
			private void HeaderObject_Modified(object sender, System.EventArgs e)
			{
				if (Modified != null)
				{
					Modified(this, new System.EventArgs());
				}
			}
			
			public RalnoZa.ParameterSimpleTypeArrayHelper<float> noise_profile_cb
			{
				get;
				private set;
			}
		}
		/// <summary>
		/// Float array wrapper for noise_profile_cr. Its binding is independent of the cb wrapper,
		/// so each can be rebound separately through its own Parameter property.
		/// </summary>
		public class noise_profile_cr_tabClass
		{
			protected RalnoZa.Parameter m_parameter = null;
			
			public noise_profile_cr_tabClass(RalnoZa.Parameter parameter = null)
			{
				if (parameter != null)
				{
					Initialize(parameter);
				}
			}
			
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
			
			public event System.EventHandler Modified;
			
			private void Initialize(RalnoZa.Parameter parameter)
			{
				if (m_parameter != null)
				{
					m_parameter.Modified -= HeaderObject_Modified;
				}
				
				m_parameter = parameter;
				
				// Rebinding this wrapper alone leaves the outer object's field pointing at the
				// same wrapper, now reading the new node.
				noise_profile_cr = new RalnoZa.ParameterSimpleTypeArrayHelper<float>(m_parameter.Find("noise_profile_cr"));
				
				m_parameter.Modified += HeaderObject_Modified;
			}
			
			private void HeaderObject_Modified(object sender, System.EventArgs e)
			{
				if (Modified != null)
				{
					Modified(this, new System.EventArgs());
				}
			}
			
			public RalnoZa.ParameterSimpleTypeArrayHelper<float> noise_profile_cr
			{
				get;
				private set;
			}
		}
		/// <summary>
		/// Exposes denoise_edge_softness_chroma as a float array helper.
		/// </summary>
		public class denoise_edge_softness_chroma_tabClass
		{
			protected RalnoZa.Parameter m_parameter = null;
			
			public denoise_edge_softness_chroma_tabClass(RalnoZa.Parameter parameter = null)
			{
				if (parameter != null)
				{
					Initialize(parameter);
				}
			}
			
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
			
			public event System.EventHandler Modified;
			
			private void Initialize(RalnoZa.Parameter parameter)
			{
				if (m_parameter != null)
				{
					m_parameter.Modified -= HeaderObject_Modified;
				}
				
				m_parameter = parameter;
				
				denoise_edge_softness_chroma = new RalnoZa.ParameterSimpleTypeArrayHelper<float>(m_parameter.Find("denoise_edge_softness_chroma"));
				
				m_parameter.Modified += HeaderObject_Modified;
			}
			
			private void HeaderObject_Modified(object sender, System.EventArgs e)
			{
				// The event field is checked for subscribers before it is invoked, so a change
				// with no listeners is silently ignored.
				if (Modified != null)
				{
					Modified(this, new System.EventArgs());
				}
			}
			
			public RalnoZa.ParameterSimpleTypeArrayHelper<float> denoise_edge_softness_chroma
			{
				get;
				private set;
			}
		}
		/// <summary>
		/// Exposes denoise_scale_chroma as a float array helper.
		/// </summary>
		public class denoise_scale_chroma_tabClass
		{
			protected RalnoZa.Parameter m_parameter = null;
			
			public denoise_scale_chroma_tabClass(RalnoZa.Parameter parameter = null)
			{
				if (parameter != null)
				{
					Initialize(parameter);
				}
			}
			
			public RalnoZa.Parameter Parameter
			{
				get
				{
					return m_parameter;
				}
				// Setting this always rebuilds the helper, even when the same node is assigned
				// again.
				set
				{
					Initialize(value);
				}
			}
			
			public event System.EventHandler Modified;
			
			private void Initialize(RalnoZa.Parameter parameter)
			{
				if (m_parameter != null)
				{
					m_parameter.Modified -= HeaderObject_Modified;
				}
				
				m_parameter = parameter;
				
				denoise_scale_chroma = new RalnoZa.ParameterSimpleTypeArrayHelper<float>(m_parameter.Find("denoise_scale_chroma"));
				
				m_parameter.Modified += HeaderObject_Modified;
			}
			
			private void HeaderObject_Modified(object sender, System.EventArgs e)
			{
				if (Modified != null)
				{
					Modified(this, new System.EventArgs());
				}
			}
			
			public RalnoZa.ParameterSimpleTypeArrayHelper<float> denoise_scale_chroma
			{
				get;
				private set;
			}
		}
		/// <summary>
		/// Exposes denoise_weight_chroma as a float array helper.
		/// </summary>
		public class denoise_weight_chroma_tabClass
		{
			protected RalnoZa.Parameter m_parameter = null;
			
			public denoise_weight_chroma_tabClass(RalnoZa.Parameter parameter = null)
			{
				if (parameter != null)
				{
					Initialize(parameter);
				}
			}
			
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
			
			public event System.EventHandler Modified;
			
			private void Initialize(RalnoZa.Parameter parameter)
			{
				if (m_parameter != null)
				{
					m_parameter.Modified -= HeaderObject_Modified;
				}
				
				m_parameter = parameter;
				
				denoise_weight_chroma = new RalnoZa.ParameterSimpleTypeArrayHelper<float>(m_parameter.Find("denoise_weight_chroma"));
				
				m_parameter.Modified += HeaderObject_Modified;
			}
			
			private void HeaderObject_Modified(object sender, System.EventArgs e)
			{
				if (Modified != null)
				{
					// A new empty EventArgs is created per notification; nothing from the source
					// event is passed on.
					Modified(this, new System.EventArgs());
				}
			}
			
			public RalnoZa.ParameterSimpleTypeArrayHelper<float> denoise_weight_chroma
			{
				get;
				private set;
			}
		}
		/// <summary>
		/// Uint array wrapper for chroma_padding_mode.
		/// </summary>
		public class chroma_padding_mode_tabClass
		{
			protected RalnoZa.Parameter m_parameter = null;
			
			public chroma_padding_mode_tabClass(RalnoZa.Parameter parameter = null)
			{
				if (parameter != null)
				{
					Initialize(parameter);
				}
			}
			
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
			
			public event System.EventHandler Modified;
			
			private void Initialize(RalnoZa.Parameter parameter)
			{
				if (m_parameter != null)
				{
					m_parameter.Modified -= HeaderObject_Modified;
				}
				
				m_parameter = parameter;
				
				// The helper is built over the child node, not over the node passed in, so the
				// lookup name must match a child of that node.
				chroma_padding_mode = new RalnoZa.ParameterSimpleTypeArrayHelper<uint>(m_parameter.Find("chroma_padding_mode"));
				
				m_parameter.Modified += HeaderObject_Modified;
			}
			
			private void HeaderObject_Modified(object sender, System.EventArgs e)
			{
				if (Modified != null)
				{
					Modified(this, new System.EventArgs());
				}
			}
			
			public RalnoZa.ParameterSimpleTypeArrayHelper<uint> chroma_padding_mode
			{
				get;
				private set;
			}
		}
		/// <summary>
		/// Uint array wrapper for luma_radial_enable.
		/// </summary>
		public class luma_radial_enable_tabClass
		{
			protected RalnoZa.Parameter m_parameter = null;
			
			public luma_radial_enable_tabClass(RalnoZa.Parameter parameter = null)
			{
				if (parameter != null)
				{
					Initialize(parameter);
				}
			}
			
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
			
			public event System.EventHandler Modified;
			
			private void Initialize(RalnoZa.Parameter parameter)
			{
				if (m_parameter != null)
				{
					// Without this removal, every rebind would add one more subscription on the
					// old node and raise Modified for changes to a node no longer bound.
					m_parameter.Modified -= HeaderObject_Modified;
				}
				
				m_parameter = parameter;
				
				luma_radial_enable = new RalnoZa.ParameterSimpleTypeArrayHelper<uint>(m_parameter.Find("luma_radial_enable"));
				
				m_parameter.Modified += HeaderObject_Modified;
			}
			
			private void HeaderObject_Modified(object sender, System.EventArgs e)
			{
				if (Modified != null)
				{
					Modified(this, new System.EventArgs());
				}
			}
			
			public RalnoZa.ParameterSimpleTypeArrayHelper<uint> luma_radial_enable
			{
				get;
				private set;
			}
		}
		/// <summary>
		/// Uint array wrapper for luma_radial_bilateral_enable.
		/// </summary>
		public class luma_radial_bilateral_enable_tabClass
		{
			protected RalnoZa.Parameter m_parameter = null;
			
			public luma_radial_bilateral_enable_tabClass(RalnoZa.Parameter parameter = null)
			{
				if (parameter != null)
				{
					Initialize(parameter);
				}
			}
			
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
			
			public event System.EventHandler Modified;
			
			private void Initialize(RalnoZa.Parameter parameter)
			{
				if (m_parameter != null)
				{
					m_parameter.Modified -= HeaderObject_Modified;
				}
				
				m_parameter = parameter;
				
				luma_radial_bilateral_enable = new RalnoZa.ParameterSimpleTypeArrayHelper<uint>(m_parameter.Find("luma_radial_bilateral_enable"));
				
				m_parameter.Modified += HeaderObject_Modified;
			}
			
			private void HeaderObject_Modified(object sender, System.EventArgs e)
			{
				if (Modified != null)
				{
					Modified(this, new System.EventArgs());
				}
			}
			
			/// <summary>
			/// Replaced rather than updated when Parameter is set; only Initialize can write it.
			/// </summary>
			public RalnoZa.ParameterSimpleTypeArrayHelper<uint> luma_radial_bilateral_enable
			{
				get;
				private set;
			}
		}
		/// <summary>
		/// Float array wrapper for luma_radial_bilateral_scale_adj_factor.
		/// </summary>
		public class luma_radial_bilateral_scale_adj_factor_tabClass
		{
			protected RalnoZa.Parameter m_parameter = null;
			
			public luma_radial_bilateral_scale_adj_factor_tabClass(RalnoZa.Parameter parameter = null)
			{
				if (parameter != null)
				{
					Initialize(parameter);
				}
			}
			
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
			
			public event System.EventHandler Modified;
			
			private void Initialize(RalnoZa.Parameter parameter)
			{
				if (m_parameter != null)
				{
					m_parameter.Modified -= HeaderObject_Modified;
				}
				
				m_parameter = parameter;
				
				luma_radial_bilateral_scale_adj_factor = new RalnoZa.ParameterSimpleTypeArrayHelper<float>(m_parameter.Find("luma_radial_bilateral_scale_adj_factor"));
				
				// Subscription comes last, after the new helper is in place.
				m_parameter.Modified += HeaderObject_Modified;
			}
			
			private void HeaderObject_Modified(object sender, System.EventArgs e)
			{
				if (Modified != null)
				{
					Modified(this, new System.EventArgs());
				}
			}
			
			public RalnoZa.ParameterSimpleTypeArrayHelper<float> luma_radial_bilateral_scale_adj_factor
			{
				get;
				private set;
			}
		}
		/// <summary>
		/// Uint array wrapper for luma_radial_weight_enable.
		/// </summary>
		public class luma_radial_weight_enable_tabClass
		{
			protected RalnoZa.Parameter m_parameter = null;
			
			public luma_radial_weight_enable_tabClass(RalnoZa.Parameter parameter = null)
			{
				if (parameter != null)
				{
					Initialize(parameter);
				}
			}
			
			public RalnoZa.Parameter Parameter
			{
				get
				{
					return m_parameter;
				}
				// Same null rule as the outer setter: a null value throws at Find after
				// unsubscribing.
				set
				{
					Initialize(value);
				}
			}
			
			public event System.EventHandler Modified;
			
			private void Initialize(RalnoZa.Parameter parameter)
			{
				if (m_parameter != null)
				{
					m_parameter.Modified -= HeaderObject_Modified;
				}
				
				m_parameter = parameter;
				
				luma_radial_weight_enable = new RalnoZa.ParameterSimpleTypeArrayHelper<uint>(m_parameter.Find("luma_radial_weight_enable"));
				
				m_parameter.Modified += HeaderObject_Modified;
			}
			
			private void HeaderObject_Modified(object sender, System.EventArgs e)
			{
				if (Modified != null)
				{
					Modified(this, new System.EventArgs());
				}
			}
			
			public RalnoZa.ParameterSimpleTypeArrayHelper<uint> luma_radial_weight_enable
			{
				get;
				private set;
			}
		}
		/// <summary>
		/// Float array wrapper for luma_radial_weight_adj_factor.
		/// </summary>
		public class luma_radial_weight_adj_factor_tabClass
		{
			protected RalnoZa.Parameter m_parameter = null;
			
			public luma_radial_weight_adj_factor_tabClass(RalnoZa.Parameter parameter = null)
			{
				if (parameter != null)
				{
					Initialize(parameter);
				}
			}
			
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
			
			public event System.EventHandler Modified;
			
			private void Initialize(RalnoZa.Parameter parameter)
			{
				if (m_parameter != null)
				{
					m_parameter.Modified -= HeaderObject_Modified;
				}
				
				m_parameter = parameter;
				
				// Creates a fresh helper on every bind. Values are read through the helper over
				// the child node named luma_radial_weight_adj_factor.
				luma_radial_weight_adj_factor = new RalnoZa.ParameterSimpleTypeArrayHelper<float>(m_parameter.Find("luma_radial_weight_adj_factor"));
				
				m_parameter.Modified += HeaderObject_Modified;
			}
			
			private void HeaderObject_Modified(object sender, System.EventArgs e)
			{
				if (Modified != null)
				{
					Modified(this, new System.EventArgs());
				}
			}
			
			public RalnoZa.ParameterSimpleTypeArrayHelper<float> luma_radial_weight_adj_factor
			{
				get;
				private set;
			}
		}
		/// <summary>
		/// Uint array wrapper for chroma_radial_enable.
		/// </summary>
		public class chroma_radial_enable_tabClass
		{
			protected RalnoZa.Parameter m_parameter = null;
			
			public chroma_radial_enable_tabClass(RalnoZa.Parameter parameter = null)
			{
				if (parameter != null)
				{
					Initialize(parameter);
				}
			}
			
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
			
			public event System.EventHandler Modified;
			
			private void Initialize(RalnoZa.Parameter parameter)
			{
				if (m_parameter != null)
				{
					m_parameter.Modified -= HeaderObject_Modified;
				}
				
				m_parameter = parameter;
				
				chroma_radial_enable = new RalnoZa.ParameterSimpleTypeArrayHelper<uint>(m_parameter.Find("chroma_radial_enable"));
				
				m_parameter.Modified += HeaderObject_Modified;
			}
			
			private void HeaderObject_Modified(object sender, System.EventArgs e)
			{
				if (Modified != null)
				{
					// Relayed with this wrapper as sender, matching the pattern of every other
					// wrapper here.
					Modified(this, new System.EventArgs());
				}
			}
			
			public RalnoZa.ParameterSimpleTypeArrayHelper<uint> chroma_radial_enable
			{
				get;
				private set;
			}
		}
		/// <summary>
		/// Uint array wrapper for chroma_radial_weight_enable.
		/// </summary>
		public class chroma_radial_weight_enable_tabClass
		{
			protected RalnoZa.Parameter m_parameter = null;
			
			public chroma_radial_weight_enable_tabClass(RalnoZa.Parameter parameter = null)
			{
				if (parameter != null)
				{
					Initialize(parameter);
				}
			}
			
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
			
			public event System.EventHandler Modified;
			
			private void Initialize(RalnoZa.Parameter parameter)
			{
				if (m_parameter != null)
				{
					m_parameter.Modified -= HeaderObject_Modified;
				}
				
				m_parameter = parameter;
				
				// Looked up on m_parameter, which was assigned just above.
				chroma_radial_weight_enable = new RalnoZa.ParameterSimpleTypeArrayHelper<uint>(m_parameter.Find("chroma_radial_weight_enable"));
				
				m_parameter.Modified += HeaderObject_Modified;
			}
			
			private void HeaderObject_Modified(object sender, System.EventArgs e)
			{
				if (Modified != null)
				{
					Modified(this, new System.EventArgs());
				}
			}
			
			public RalnoZa.ParameterSimpleTypeArrayHelper<uint> chroma_radial_weight_enable
			{
				get;
				private set;
			}
		}
		/// <summary>
		/// Float array wrapper for chroma_radial_weight_adj_factor.
		/// </summary>
		public class chroma_radial_weight_adj_factor_tabClass
		{
			protected RalnoZa.Parameter m_parameter = null;
			
			public chroma_radial_weight_adj_factor_tabClass(RalnoZa.Parameter parameter = null)
			{
				if (parameter != null)
				{
					Initialize(parameter);
				}
			}
			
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
			
			public event System.EventHandler Modified;
			
			private void Initialize(RalnoZa.Parameter parameter)
			{
				if (m_parameter != null)
				{
					m_parameter.Modified -= HeaderObject_Modified;
				}
				
				m_parameter = parameter;
				
				chroma_radial_weight_adj_factor = new RalnoZa.ParameterSimpleTypeArrayHelper<float>(m_parameter.Find("chroma_radial_weight_adj_factor"));
				
				m_parameter.Modified += HeaderObject_Modified;
			}
			
			private void HeaderObject_Modified(object sender, System.EventArgs e)
			{
				if (Modified != null)
				{
					Modified(this, new System.EventArgs());
				}
			}
			
			/// <summary>
			/// Null until Initialize has run with a non-null node.
			/// </summary>
			public RalnoZa.ParameterSimpleTypeArrayHelper<float> chroma_radial_weight_adj_factor
			{
				get;
				private set;
			}
		}
		/// <summary>
		/// Uint array wrapper for chroma_radial_bilateral_enable.
		/// </summary>
		public class chroma_radial_bilateral_enable_tabClass
		{
			protected RalnoZa.Parameter m_parameter = null;
			
			public chroma_radial_bilateral_enable_tabClass(RalnoZa.Parameter parameter = null)
			{
				if (parameter != null)
				{
					Initialize(parameter);
				}
			}
			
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
			
			public event System.EventHandler Modified;
			
			private void Initialize(RalnoZa.Parameter parameter)
			{
				if (m_parameter != null)
				{
					m_parameter.Modified -= HeaderObject_Modified;
				}
				
				m_parameter = parameter;
				
				// Each rebind replaces this helper, so any reference to the earlier helper still
				// points at the previous node.
				chroma_radial_bilateral_enable = new RalnoZa.ParameterSimpleTypeArrayHelper<uint>(m_parameter.Find("chroma_radial_bilateral_enable"));
				
				m_parameter.Modified += HeaderObject_Modified;
			}
			
			private void HeaderObject_Modified(object sender, System.EventArgs e)
			{
				if (Modified != null)
				{
					Modified(this, new System.EventArgs());
				}
			}
			
			public RalnoZa.ParameterSimpleTypeArrayHelper<uint> chroma_radial_bilateral_enable
			{
				get;
				private set;
			}
		}
		/// <summary>
		/// Float array wrapper for chroma_radial_bilateral_scale_adj_factor, the last of the outer
		/// class's twenty-two fields.
		/// </summary>
		public class chroma_radial_bilateral_scale_adj_factor_tabClass
		{
			protected RalnoZa.Parameter m_parameter = null;
			
			public chroma_radial_bilateral_scale_adj_factor_tabClass(RalnoZa.Parameter parameter = null)
			{
				if (parameter != null)
				{
					Initialize(parameter);
				}
			}
			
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
			
			public event System.EventHandler Modified;
			
			private void Initialize(RalnoZa.Parameter parameter)
			{
				if (m_parameter != null)
				{
					m_parameter.Modified -= HeaderObject_Modified;
				}
				
				m_parameter = parameter;
				
				// Built over the child named chroma_radial_bilateral_scale_adj_factor of the node
				// handed in by the outer Initialize.
				chroma_radial_bilateral_scale_adj_factor = new RalnoZa.ParameterSimpleTypeArrayHelper<float>(m_parameter.Find("chroma_radial_bilateral_scale_adj_factor"));
				
				m_parameter.Modified += HeaderObject_Modified;
			}
			
			private void HeaderObject_Modified(object sender, System.EventArgs e)
			{
				if (Modified != null)
				{
					Modified(this, new System.EventArgs());
				}
			}
			
			/// <summary>
			/// Only Initialize sets this; it is null if the wrapper was constructed with a null
			/// parameter and never rebound.
			/// </summary>
			public RalnoZa.ParameterSimpleTypeArrayHelper<float> chroma_radial_bilateral_scale_adj_factor
			{
				get;
				private set;
			}
		}
	}
}
