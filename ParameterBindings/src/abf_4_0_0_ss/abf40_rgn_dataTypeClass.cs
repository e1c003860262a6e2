/*
 * Presents a tree of RalnoZa.Parameter nodes as typed C# members. The outer class holds one node
 * and, under it, reaches thirteen named child tables and a set of scalar settings, casting each
 * value to UInt32, int or float on read. Initialize calls Find for each table name and hands the
 * result to a table wrapper. That wrapper calls Find for its single array child and wraps it in an
 * indexer class. Scalar properties and the table Count accessors cache nothing and look the child
 * up by name on every access. Each wrapper level listens to its own node's Modified event and
 * raises its own Modified with itself as sender.
 */
namespace abf_4_0_0_ss
{
	using System;

	/// <summary>
	/// Top-level wrapper. Its nested classes repeat one two-level pattern: a table wrapper around a
	/// node, and an array class around that table's single child. The copies differ only in the
	/// child name and the element type used in the cast.
	/// </summary>
	public class abf40_rgn_dataTypeClass
	{

		/// <summary>
		/// Table wrapper for the blkpix_lev_tab node. The twelve table classes after it use the
		/// same code with a different child name and element type, so editing one copy does not
		/// change the others.
		/// </summary>
		public new class blkpix_lev_tabClass {
			/// <summary>
			/// Array view over one child node. It keeps no copy of the values, so every read and
			/// write goes straight to the node.
			/// </summary>
			public new class blkpix_levClass {
				/// <summary>
				/// Set only by the constructor and exposed read-only, so re-initializing the
				/// enclosing table builds a new array object rather than re-pointing this one.
				/// </summary>
				protected RalnoZa.Parameter m_parameter;

				/// <summary>
				/// Stores the node exactly as given, with no check, so any problem with it first
				/// shows up when the indexer is used.
				/// </summary>
				public blkpix_levClass(RalnoZa.Parameter parameter) {
					m_parameter = parameter;
				}

				/// <summary>
				/// The position is passed unchanged to the node's integer indexer, and no bounds
				/// check happens here. The enclosing table's blkpix_levCount reports how many
				/// elements the child holds.
				/// </summary>
				public UInt32 this[int index] { 
					get { return ((UInt32)m_parameter[index].Value); }
					set { m_parameter[index].Value = value; }
				}

				/// <summary>
				/// Read-only handle to the raw node, for callers that need members this array view
				/// does not expose.
				/// </summary>
				public RalnoZa.Parameter Parameter {
					get { return m_parameter; }
				}	// ParameterElement
			}	// Array

			/// <summary>
			/// Null until a node has been supplied, because the constructor skips Initialize for a
			/// null argument. It is replaced with a new object on every Initialize.
			/// </summary>
			public blkpix_lev_tabClass.blkpix_levClass blkpix_lev;
			
			/// <summary>
			/// The table's node. The Modified handler is attached to it and detached from it again
			/// when a different node is set.
			/// </summary>
			protected RalnoZa.Parameter m_parameter;

			/// <summary>
			/// With the default null argument, m_parameter and blkpix_lev stay null and no handler
			/// is attached. A node must then be assigned through Parameter before blkpix_levCount
			/// or the array field can be used.
			/// </summary>
			public blkpix_lev_tabClass(RalnoZa.Parameter parameter = null) {
				m_parameter = null;
				if (parameter != null)
					Initialize(parameter);
			}

			/// <summary>
			/// Setting runs the full Initialize: it swaps the event subscription and builds a new
			/// array view. The setter does not check for null. Initialize dereferences its
			/// argument, so a null value throws NullReferenceException after the old handler has
			/// already been removed.
			/// </summary>
			public RalnoZa.Parameter Parameter {
				set { Initialize(value); }
				get { return m_parameter; }
			}

			/// <summary>
			/// Raised with this table as sender whenever the wrapped node raises its own Modified.
			/// The node's sender and event arguments are not passed on.
			/// </summary>
			public event System.EventHandler Modified;

			/// <summary>
			/// The order matters. The old handler is removed while m_parameter still refers to the
			/// old node. Then the field is replaced and the array view rebuilt, and only then is
			/// the handler attached to the new node, so one instance is not left listening to two
			/// nodes.
			/// </summary>
			void Initialize(RalnoZa.Parameter parameter) {
				// Skipped on the first call, when no node is held yet. A freshly created delegate
				// still removes the earlier one, because delegates for the same method on the same
				// instance compare equal.
				if (m_parameter != null)
					m_parameter.Modified -= new System.EventHandler(HeaderObject_Modified);
				m_parameter = parameter;
				// The array child is found by name under the new node and wrapped as returned.
				blkpix_lev = new blkpix_levClass(m_parameter.Find("blkpix_lev"));
				// Attached after the array view is rebuilt, so listeners reacting to Modified
				// already see the new blkpix_lev.
				m_parameter.Modified += new System.EventHandler(HeaderObject_Modified);
			}

			/// <summary>
			/// Forwards the node's notification. The null check skips raising the event when no
			/// listener has subscribed.
			/// </summary>
			void HeaderObject_Modified(object sender, System.EventArgs e) {
				if (Modified != null)
					Modified(this, new System.EventArgs());
			}
		
			
			// Array size accessors
			public UInt32 blkpix_levCount {
				// Looks the child up again through the node's string indexer on every call instead
				// of using blkpix_lev, then converts its Count to UInt32. It throws
				// NullReferenceException if no node has been set.
				get { return ((UInt32)m_parameter["blkpix_lev"].Count); }
			}
			
		}	// HeaderObject
		/// <summary>
		/// Same pattern as blkpix_lev_tabClass, applied to noise_std_lut_tab, with elements read
		/// and written as float.
		/// </summary>
		public new class noise_std_lut_tabClass {
			public new class noise_std_lutClass {
				protected RalnoZa.Parameter m_parameter;

				public noise_std_lutClass(RalnoZa.Parameter parameter) {
					m_parameter = parameter;
				}

				public float this[int index] { 
					get { return ((float)m_parameter[index].Value); }
					set { m_parameter[index].Value = value; }
				}

				public RalnoZa.Parameter Parameter {
					get { return m_parameter; }
				}	// ParameterElement
			}	// Array

			public noise_std_lut_tabClass.noise_std_lutClass noise_std_lut;
			
			protected RalnoZa.Parameter m_parameter;

			public noise_std_lut_tabClass(RalnoZa.Parameter parameter = null) {
				m_parameter = null;
				if (parameter != null)
					Initialize(parameter);
			}

			public RalnoZa.Parameter Parameter {
				set { Initialize(value); }
				get { return m_parameter; }
			}

			public event System.EventHandler Modified;

			void Initialize(RalnoZa.Parameter parameter) {
				if (m_parameter != null)
					m_parameter.Modified -= new System.EventHandler(HeaderObject_Modified);
				m_parameter = parameter;
				noise_std_lut = new noise_std_lutClass(m_parameter.Find("noise_std_lut"));
				m_parameter.Modified += new System.EventHandler(HeaderObject_Modified);
			}

			void HeaderObject_Modified(object sender, System.EventArgs e) {
				if (Modified != null)
					Modified(this, new System.EventArgs());
			}
		
			
			// Array size accessors
			public UInt32 noise_std_lutCount {
				get { return ((UInt32)m_parameter["noise_std_lut"].Count); }
			}
			
		}	// HeaderObject
		/// <summary>
		/// Wrapper for curve_offset_tab, with the same structure and UInt32 elements.
		/// </summary>
		public new class curve_offset_tabClass {
			public new class curve_offsetClass {
				protected RalnoZa.Parameter m_parameter;

				public curve_offsetClass(RalnoZa.Parameter parameter) {
					m_parameter = parameter;
				}

				public UInt32 this[int index] { 
					get { return ((UInt32)m_parameter[index].Value); }
					set { m_parameter[index].Value = value; }
				}

				public RalnoZa.Parameter Parameter {
					get { return m_parameter; }
				}	// ParameterElement
			}	// Array

			public curve_offset_tabClass.curve_offsetClass curve_offset;
			
			protected RalnoZa.Parameter m_parameter;

			public curve_offset_tabClass(RalnoZa.Parameter parameter = null) {
				m_parameter = null;
				if (parameter != null)
					Initialize(parameter);
			}

			public RalnoZa.Parameter Parameter {
				set { Initialize(value); }
				get { return m_parameter; }
			}

			public event System.EventHandler Modified;

			void Initialize(RalnoZa.Parameter parameter) {
				if (m_parameter != null)
					m_parameter.Modified -= new System.EventHandler(HeaderObject_Modified);
				m_parameter = parameter;
				curve_offset = new curve_offsetClass(m_parameter.Find("curve_offset"));
				m_parameter.Modified += new System.EventHandler(HeaderObject_Modified);
			}

			void HeaderObject_Modified(object sender, System.EventArgs e) {
				if (Modified != null)
					Modified(this, new System.EventArgs());
			}
		
			
			// Array size accessors
			public UInt32 curve_offsetCount {
				get { return ((UInt32)m_parameter["curve_offset"].Count); }
			}
			
		}	// HeaderObject
		/// <summary>
		/// Wrapper for dist_ker_tab. Unlike most tables here, its elements are signed int, so
		/// negative values pass through the indexer.
		/// </summary>
		public new class dist_ker_tabClass {
			public new class dist_kerClass {
				protected RalnoZa.Parameter m_parameter;

				public dist_kerClass(RalnoZa.Parameter parameter) {
					m_parameter = parameter;
				}

				/// <summary>
				/// Reads cast Value to int rather than UInt32, the one table indexer in this class
				/// that does so.
				/// </summary>
				public int this[int index] { 
					get { return ((int)m_parameter[index].Value); }
					set { m_parameter[index].Value = value; }
				}

				public RalnoZa.Parameter Parameter {
					get { return m_parameter; }
				}	// ParameterElement
			}	// Array

			public dist_ker_tabClass.dist_kerClass dist_ker;
			
			protected RalnoZa.Parameter m_parameter;

			public dist_ker_tabClass(RalnoZa.Parameter parameter = null) {
				m_parameter = null;
				if (parameter != null)
					Initialize(parameter);
			}

			public RalnoZa.Parameter Parameter {
				set { Initialize(value); }
				get { return m_parameter; }
			}

			public event System.EventHandler Modified;

			void Initialize(RalnoZa.Parameter parameter) {
				if (m_parameter != null)
					m_parameter.Modified -= new System.EventHandler(HeaderObject_Modified);
				m_parameter = parameter;
				dist_ker = new dist_kerClass(m_parameter.Find("dist_ker"));
				m_parameter.Modified += new System.EventHandler(HeaderObject_Modified);
			}

			void HeaderObject_Modified(object sender, System.EventArgs e) {
				if (Modified != null)
					Modified(this, new System.EventArgs());
			}
		
			
			// Array size accessors
			public UInt32 dist_kerCount {
				get { return ((UInt32)m_parameter["dist_ker"].Count); }
			}
			
		}	// HeaderObject
		/// <summary>
		/// Wrapper for edge_softness_tab, with float elements.
		/// </summary>
		public new class edge_softness_tabClass {
			public new class edge_softnessClass {
				protected RalnoZa.Parameter m_parameter;

				public edge_softnessClass(RalnoZa.Parameter parameter) {
					m_parameter = parameter;
				}

				public float this[int index] { 
					get { return ((float)m_parameter[index].Value); }
					set { m_parameter[index].Value = value; }
				}

				public RalnoZa.Parameter Parameter {
					get { return m_parameter; }
				}	// ParameterElement
			}	// Array

			public edge_softness_tabClass.edge_softnessClass edge_softness;
			
			protected RalnoZa.Parameter m_parameter;

			public edge_softness_tabClass(RalnoZa.Parameter parameter = null) {
				m_parameter = null;
				if (parameter != null)
					Initialize(parameter);
			}

			public RalnoZa.Parameter Parameter {
				set { Initialize(value); }
				get { return m_parameter; }
			}

			public event System.EventHandler Modified;

			void Initialize(RalnoZa.Parameter parameter) {
				if (m_parameter != null)
					m_parameter.Modified -= new System.EventHandler(HeaderObject_Modified);
				m_parameter = parameter;
				edge_softness = new edge_softnessClass(m_parameter.Find("edge_softness"));
				m_parameter.Modified += new System.EventHandler(HeaderObject_Modified);
			}

			void HeaderObject_Modified(object sender, System.EventArgs e) {
				if (Modified != null)
					Modified(this, new System.EventArgs());
			}
		
			
			// Array size accessors
			public UInt32 edge_softnessCount {
				get { return ((UInt32)m_parameter["edge_softness"].Count); }
			}
			
		}	// HeaderObject
		/// <summary>
		/// Wrapper for denoise_strength_tab, with float elements.
		/// </summary>
		public new class denoise_strength_tabClass {
			public new class denoise_strengthClass {
				protected RalnoZa.Parameter m_parameter;

				public denoise_strengthClass(RalnoZa.Parameter parameter) {
					m_parameter = parameter;
				}

				public float this[int index] { 
					get { return ((float)m_parameter[index].Value); }
					set { m_parameter[index].Value = value; }
				}

				public RalnoZa.Parameter Parameter {
					get { return m_parameter; }
				}	// ParameterElement
			}	// Array

			public denoise_strength_tabClass.denoise_strengthClass denoise_strength;
			
			protected RalnoZa.Parameter m_parameter;

			public denoise_strength_tabClass(RalnoZa.Parameter parameter = null) {
				m_parameter = null;
				if (parameter != null)
					Initialize(parameter);
			}

			public RalnoZa.Parameter Parameter {
				set { Initialize(value); }
				get { return m_parameter; }
			}

			public event System.EventHandler Modified;

			void Initialize(RalnoZa.Parameter parameter) {
				if (m_parameter != null)
					m_parameter.Modified -= new System.EventHandler(HeaderObject_Modified);
				m_parameter = parameter;
				denoise_strength = new denoise_strengthClass(m_parameter.Find("denoise_strength"));
				m_parameter.Modified += new System.EventHandler(HeaderObject_Modified);
			}

			void HeaderObject_Modified(object sender, System.EventArgs e) {
				if (Modified != null)
					Modified(this, new System.EventArgs());
			}
		
			
			// Array size accessors
			public UInt32 denoise_strengthCount {
				get { return ((UInt32)m_parameter["denoise_strength"].Count); }
			}
			
		}	// HeaderObject
		/// <summary>
		/// Wrapper for noise_prsv_anchor_tab, with float elements. It is a separate node and class
		/// from the noise_prsv_base table that follows.
		/// </summary>
		public new class noise_prsv_anchor_tabClass {
			public new class noise_prsv_anchorClass {
				protected RalnoZa.Parameter m_parameter;

				public noise_prsv_anchorClass(RalnoZa.Parameter parameter) {
					m_parameter = parameter;
				}

				public float this[int index] { 
					get { return ((float)m_parameter[index].Value); }
					set { m_parameter[index].Value = value; }
				}

				public RalnoZa.Parameter Parameter {
					get { return m_parameter; }
				}	// ParameterElement
			}	// Array

			public noise_prsv_anchor_tabClass.noise_prsv_anchorClass noise_prsv_anchor;
			
			protected RalnoZa.Parameter m_parameter;

			public noise_prsv_anchor_tabClass(RalnoZa.Parameter parameter = null) {
				m_parameter = null;
				if (parameter != null)
					Initialize(parameter);
			}

			public RalnoZa.Parameter Parameter {
				set { Initialize(value); }
				get { return m_parameter; }
			}

			public event System.EventHandler Modified;

			void Initialize(RalnoZa.Parameter parameter) {
				if (m_parameter != null)
					m_parameter.Modified -= new System.EventHandler(HeaderObject_Modified);
				m_parameter = parameter;
				noise_prsv_anchor = new noise_prsv_anchorClass(m_parameter.Find("noise_prsv_anchor"));
				m_parameter.Modified += new System.EventHandler(HeaderObject_Modified);
			}

			void HeaderObject_Modified(object sender, System.EventArgs e) {
				if (Modified != null)
					Modified(this, new System.EventArgs());
			}
		
			
			// Array size accessors
			public UInt32 noise_prsv_anchorCount {
				get { return ((UInt32)m_parameter["noise_prsv_anchor"].Count); }
			}
			
		}	// HeaderObject
		/// <summary>
		/// Wrapper for noise_prsv_base_tab, with float elements.
		/// </summary>
		public new class noise_prsv_base_tabClass {
			public new class noise_prsv_baseClass {
				protected RalnoZa.Parameter m_parameter;

				public noise_prsv_baseClass(RalnoZa.Parameter parameter) {
					m_parameter = parameter;
				}

				public float this[int index] { 
					get { return ((float)m_parameter[index].Value); }
					set { m_parameter[index].Value = value; }
				}

				public RalnoZa.Parameter Parameter {
					get { return m_parameter; }
				}	// ParameterElement
			}	// Array

			public noise_prsv_base_tabClass.noise_prsv_baseClass noise_prsv_base;
			
			protected RalnoZa.Parameter m_parameter;

			public noise_prsv_base_tabClass(RalnoZa.Parameter parameter = null) {
				m_parameter = null;
				if (parameter != null)
					Initialize(parameter);
			}

			public RalnoZa.Parameter Parameter {
				set { Initialize(value); }
				get { return m_parameter; }
			}

			public event System.EventHandler Modified;

			void Initialize(RalnoZa.Parameter parameter) {
				if (m_parameter != null)
					m_parameter.Modified -= new System.EventHandler(HeaderObject_Modified);
				m_parameter = parameter;
				noise_prsv_base = new noise_prsv_baseClass(m_parameter.Find("noise_prsv_base"));
				m_parameter.Modified += new System.EventHandler(HeaderObject_Modified);
			}

			void HeaderObject_Modified(object sender, System.EventArgs e) {
				if (Modified != null)
					Modified(this, new System.EventArgs());
			}
		
			
			// Array size accessors
			public UInt32 noise_prsv_baseCount {
				get { return ((UInt32)m_parameter["noise_prsv_base"].Count); }
			}
			
		}	// HeaderObject
		/// <summary>
		/// Wrapper for radial_edge_softness_adj_tab, with float elements.
		/// </summary>
		public new class radial_edge_softness_adj_tabClass {
			public new class radial_edge_softness_adjClass {
				protected RalnoZa.Parameter m_parameter;

				public radial_edge_softness_adjClass(RalnoZa.Parameter parameter) {
					m_parameter = parameter;
				}

				public float this[int index] { 
					get { return ((float)m_parameter[index].Value); }
					set { m_parameter[index].Value = value; }
				}

				public RalnoZa.Parameter Parameter {
					get { return m_parameter; }
				}	// ParameterElement
			}	// Array

			public radial_edge_softness_adj_tabClass.radial_edge_softness_adjClass radial_edge_softness_adj;
			
			protected RalnoZa.Parameter m_parameter;

			public radial_edge_softness_adj_tabClass(RalnoZa.Parameter parameter = null) {
				m_parameter = null;
				if (parameter != null)
					Initialize(parameter);
			}

			public RalnoZa.Parameter Parameter {
				set { Initialize(value); }
				get { return m_parameter; }
			}

			public event System.EventHandler Modified;

			void Initialize(RalnoZa.Parameter parameter) {
				if (m_parameter != null)
					m_parameter.Modified -= new System.EventHandler(HeaderObject_Modified);
				m_parameter = parameter;
				radial_edge_softness_adj = new radial_edge_softness_adjClass(m_parameter.Find("radial_edge_softness_adj"));
				m_parameter.Modified += new System.EventHandler(HeaderObject_Modified);
			}

			void HeaderObject_Modified(object sender, System.EventArgs e) {
				if (Modified != null)
					Modified(this, new System.EventArgs());
			}
		
			
			// Array size accessors
			public UInt32 radial_edge_softness_adjCount {
				get { return ((UInt32)m_parameter["radial_edge_softness_adj"].Count); }
			}
			
		}	// HeaderObject
		/// <summary>
		/// Wrapper for radial_noise_prsv_adj_tab, with float elements.
		/// </summary>
		public new class radial_noise_prsv_adj_tabClass {
			public new class radial_noise_prsv_adjClass {
				protected RalnoZa.Parameter m_parameter;

				public radial_noise_prsv_adjClass(RalnoZa.Parameter parameter) {
					m_parameter = parameter;
				}

				public float this[int index] { 
					get { return ((float)m_parameter[index].Value); }
					set { m_parameter[index].Value = value; }
				}

				public RalnoZa.Parameter Parameter {
					get { return m_parameter; }
				}	// ParameterElement
			}	// Array

			public radial_noise_prsv_adj_tabClass.radial_noise_prsv_adjClass radial_noise_prsv_adj;
			
			protected RalnoZa.Parameter m_parameter;

			public radial_noise_prsv_adj_tabClass(RalnoZa.Parameter parameter = null) {
				m_parameter = null;
				if (parameter != null)
					Initialize(parameter);
			}

			public RalnoZa.Parameter Parameter {
				set { Initialize(value); }
				get { return m_parameter; }
			}

			public event System.EventHandler Modified;

			void Initialize(RalnoZa.Parameter parameter) {
				if (m_parameter != null)
					m_parameter.Modified -= new System.EventHandler(HeaderObject_Modified);
				m_parameter = parameter;
				radial_noise_prsv_adj = new radial_noise_prsv_adjClass(m_parameter.Find("radial_noise_prsv_adj"));
				m_parameter.Modified += new System.EventHandler(HeaderObject_Modified);
			}

			void HeaderObject_Modified(object sender, System.EventArgs e) {
				if (Modified != null)
					Modified(this, new System.EventArgs());
			}
		
			
			// Array size accessors
			public UInt32 radial_noise_prsv_adjCount {
				get { return ((UInt32)m_parameter["radial_noise_prsv_adj"].Count); }
			}
			
		}	// HeaderObject
		/// <summary>
		/// Wrapper for act_fac_lut_tab, with UInt32 elements.
		/// </summary>
		public new class act_fac_lut_tabClass {
			public new class act_fac_lutClass {
				protected RalnoZa.Parameter m_parameter;

				public act_fac_lutClass(RalnoZa.Parameter parameter) {
					m_parameter = parameter;
				}

				public UInt32 this[int index] { 
					get { return ((UInt32)m_parameter[index].Value); }
					set { m_parameter[index].Value = value; }
				}

				public RalnoZa.Parameter Parameter {
					get { return m_parameter; }
				}	// ParameterElement
			}	// Array

			public act_fac_lut_tabClass.act_fac_lutClass act_fac_lut;
			
			protected RalnoZa.Parameter m_parameter;

			public act_fac_lut_tabClass(RalnoZa.Parameter parameter = null) {
				m_parameter = null;
				if (parameter != null)
					Initialize(parameter);
			}

			public RalnoZa.Parameter Parameter {
				set { Initialize(value); }
				get { return m_parameter; }
			}

			public event System.EventHandler Modified;

			void Initialize(RalnoZa.Parameter parameter) {
				if (m_parameter != null)
					m_parameter.Modified -= new System.EventHandler(HeaderObject_Modified);
				m_parameter = parameter;
				act_fac_lut = new act_fac_lutClass(m_parameter.Find("act_fac_lut"));
				m_parameter.Modified += new System.EventHandler(HeaderObject_Modified);
			}

			void HeaderObject_Modified(object sender, System.EventArgs e) {
				if (Modified != null)
					Modified(this, new System.EventArgs());
			}
		
			
			// Array size accessors
			public UInt32 act_fac_lutCount {
				get { return ((UInt32)m_parameter["act_fac_lut"].Count); }
			}
			
		}	// HeaderObject
		/// <summary>
		/// Wrapper for dark_fac_lut_tab, with UInt32 elements.
		/// </summary>
		public new class dark_fac_lut_tabClass {
			public new class dark_fac_lutClass {
				protected RalnoZa.Parameter m_parameter;

				public dark_fac_lutClass(RalnoZa.Parameter parameter) {
					m_parameter = parameter;
				}

				public UInt32 this[int index] { 
					get { return ((UInt32)m_parameter[index].Value); }
					set { m_parameter[index].Value = value; }
				}

				public RalnoZa.Parameter Parameter {
					get { return m_parameter; }
				}	// ParameterElement
			}	// Array

			public dark_fac_lut_tabClass.dark_fac_lutClass dark_fac_lut;
			
			protected RalnoZa.Parameter m_parameter;

			public dark_fac_lut_tabClass(RalnoZa.Parameter parameter = null) {
				m_parameter = null;
				if (parameter != null)
					Initialize(parameter);
			}

			public RalnoZa.Parameter Parameter {
				set { Initialize(value); }
				get { return m_parameter; }
			}

			public event System.EventHandler Modified;

			void Initialize(RalnoZa.Parameter parameter) {
				if (m_parameter != null)
					m_parameter.Modified -= new System.EventHandler(HeaderObject_Modified);
				m_parameter = parameter;
				dark_fac_lut = new dark_fac_lutClass(m_parameter.Find("dark_fac_lut"));
				m_parameter.Modified += new System.EventHandler(HeaderObject_Modified);
			}

			void HeaderObject_Modified(object sender, System.EventArgs e) {
				if (Modified != null)
					Modified(this, new System.EventArgs());
			}
		
			
			// Array size accessors
			public UInt32 dark_fac_lutCount {
				get { return ((UInt32)m_parameter["dark_fac_lut"].Count); }
			}
			
		}	// HeaderObject
		/// <summary>
		/// Wrapper for edge_smooth_scaler_tab, the last table, with float elements.
		/// </summary>
		public new class edge_smooth_scaler_tabClass {
			public new class edge_smooth_scalerClass {
				protected RalnoZa.Parameter m_parameter;

				public edge_smooth_scalerClass(RalnoZa.Parameter parameter) {
					m_parameter = parameter;
				}

				public float this[int index] { 
					get { return ((float)m_parameter[index].Value); }
					set { m_parameter[index].Value = value; }
				}

				public RalnoZa.Parameter Parameter {
					get { return m_parameter; }
				}	// ParameterElement
			}	// Array

			public edge_smooth_scaler_tabClass.edge_smooth_scalerClass edge_smooth_scaler;
			
			protected RalnoZa.Parameter m_parameter;

			public edge_smooth_scaler_tabClass(RalnoZa.Parameter parameter = null) {
				m_parameter = null;
				if (parameter != null)
					Initialize(parameter);
			}

			public RalnoZa.Parameter Parameter {
				set { Initialize(value); }
				get { return m_parameter; }
			}

			public event System.EventHandler Modified;

			void Initialize(RalnoZa.Parameter parameter) {
				if (m_parameter != null)
					m_parameter.Modified -= new System.EventHandler(HeaderObject_Modified);
				m_parameter = parameter;
				edge_smooth_scaler = new edge_smooth_scalerClass(m_parameter.Find("edge_smooth_scaler"));
				m_parameter.Modified += new System.EventHandler(HeaderObject_Modified);
			}

			void HeaderObject_Modified(object sender, System.EventArgs e) {
				if (Modified != null)
					Modified(this, new System.EventArgs());
			}
		
			
			// Array size accessors
			public UInt32 edge_smooth_scalerCount {
				get { return ((UInt32)m_parameter["edge_smooth_scaler"].Count); }
			}
			
		}	// HeaderObject

	/// <summary>
	/// The table fields are all null until a node is supplied, and each Initialize replaces them
	/// with new objects. References taken earlier keep pointing at the previous node's tables.
	/// </summary>
	public blkpix_lev_tabClass blkpix_lev_tab;

	public noise_std_lut_tabClass noise_std_lut_tab;

	public curve_offset_tabClass curve_offset_tab;

	public dist_ker_tabClass dist_ker_tab;

	public edge_softness_tabClass edge_softness_tab;

	public denoise_strength_tabClass denoise_strength_tab;

	public noise_prsv_anchor_tabClass noise_prsv_anchor_tab;

	public noise_prsv_base_tabClass noise_prsv_base_tab;

	public radial_edge_softness_adj_tabClass radial_edge_softness_adj_tab;

	public radial_noise_prsv_adj_tabClass radial_noise_prsv_adj_tab;

	public act_fac_lut_tabClass act_fac_lut_tab;

	public dark_fac_lut_tabClass dark_fac_lut_tab;

	public edge_smooth_scaler_tabClass edge_smooth_scaler_tab;

	/// <summary>
	/// The top node. Every scalar property below reads from it by name on each access.
	/// </summary>
	protected RalnoZa.Parameter m_parameter;

	/// <summary>
	/// With no argument, nothing is looked up and no handler is attached, so all thirteen table
	/// fields stay null.
	/// </summary>
	public abf40_rgn_dataTypeClass(RalnoZa.Parameter parameter = null) {
		m_parameter = null;
		if (parameter != null)
			Initialize(parameter);
	}

	/// <summary>
	/// Assigning a node re-runs Initialize, which rebuilds all thirteen table wrappers from the new
	/// node.
	/// </summary>
	public RalnoZa.Parameter Parameter {
		set { Initialize(value); }
		get { return m_parameter; }
	}

	/// <summary>
	/// Fires only for the top node's own Modified. The table wrappers' Modified events are not
	/// subscribed here, so a listener that wants per-table notices must attach to each table
	/// object.
	/// </summary>
	public event System.EventHandler Modified;

	/// <summary>
	/// Follows the same order as the table classes: detach from the old node, swap, build the
	/// children, then attach to the new node.
	/// </summary>
	void Initialize(RalnoZa.Parameter parameter) {
		if (m_parameter != null)
			m_parameter.Modified -= new System.EventHandler(HeaderObject_Modified);
		m_parameter = parameter;
		// Each table is found by name under the top node and passed to its wrapper. A wrapper
		// calls its own Initialize only for a non-null node, so if Find yields null for a name,
		// that wrapper is built with null members instead of failing here.
		blkpix_lev_tab = new blkpix_lev_tabClass(m_parameter.Find("blkpix_lev_tab"));
		noise_std_lut_tab = new noise_std_lut_tabClass(m_parameter.Find("noise_std_lut_tab"));
		curve_offset_tab = new curve_offset_tabClass(m_parameter.Find("curve_offset_tab"));
		dist_ker_tab = new dist_ker_tabClass(m_parameter.Find("dist_ker_tab"));
		edge_softness_tab = new edge_softness_tabClass(m_parameter.Find("edge_softness_tab"));
		denoise_strength_tab = new denoise_strength_tabClass(m_parameter.Find("denoise_strength_tab"));
		noise_prsv_anchor_tab = new noise_prsv_anchor_tabClass(m_parameter.Find("noise_prsv_anchor_tab"));
		noise_prsv_base_tab = new noise_prsv_base_tabClass(m_parameter.Find("noise_prsv_base_tab"));
		radial_edge_softness_adj_tab = new radial_edge_softness_adj_tabClass(m_parameter.Find("radial_edge_softness_adj_tab"));
		radial_noise_prsv_adj_tab = new radial_noise_prsv_adj_tabClass(m_parameter.Find("radial_noise_prsv_adj_tab"));
		act_fac_lut_tab = new act_fac_lut_tabClass(m_parameter.Find("act_fac_lut_tab"));
		dark_fac_lut_tab = new dark_fac_lut_tabClass(m_parameter.Find("dark_fac_lut_tab"));
		edge_smooth_scaler_tab = new edge_smooth_scaler_tabClass(m_parameter.Find("edge_smooth_scaler_tab"));
		// Attached last, once all thirteen wrappers exist.
		m_parameter.Modified += new System.EventHandler(HeaderObject_Modified);
	}

	/// <summary>
	/// Re-raises the event with this object as sender and fresh empty arguments.
	/// </summary>
	void HeaderObject_Modified(object sender, System.EventArgs e) {
		if (Modified != null)
			Modified(this, new System.EventArgs());
	}


	/// <summary>
	/// Looks the child up through the string indexer on every call. Nothing is cached, so a newly
	/// assigned top node is picked up at once.
	/// </summary>
	public RalnoZa.Parameter minmax_maxshftParameter {
		get { return m_parameter["minmax_maxshft"]; }
	}

	/// <summary>
	/// The setter stores the UInt32 on the child node with no range check in this class, and the
	/// getter casts Value back to UInt32.
	/// </summary>
	public UInt32 minmax_maxshft {
		set { minmax_maxshftParameter.Value = value; }
		get { return ((UInt32)minmax_maxshftParameter.Value); }
	}

	public RalnoZa.Parameter minmax_minshftParameter {
		get { return m_parameter["minmax_minshft"]; }
	}

	public UInt32 minmax_minshft {
		set { minmax_minshftParameter.Value = value; }
		get { return ((UInt32)minmax_minshftParameter.Value); }
	}

	public RalnoZa.Parameter minmax_offsetParameter {
		get { return m_parameter["minmax_offset"]; }
	}

	public UInt32 minmax_offset {
		set { minmax_offsetParameter.Value = value; }
		get { return ((UInt32)minmax_offsetParameter.Value); }
	}

	public RalnoZa.Parameter minmax_blsParameter {
		get { return m_parameter["minmax_bls"]; }
	}

	/// <summary>
	/// The only minmax setting typed as signed int; the other three are UInt32.
	/// </summary>
	public int minmax_bls {
		set { minmax_blsParameter.Value = value; }
		get { return ((int)minmax_blsParameter.Value); }
	}

	/// <summary>
	/// act_fac0 and act_fac1, like the act_thd and act_smth_thd pairs after them, are separate
	/// children looked up by their full numbered names.
	/// </summary>
	public RalnoZa.Parameter act_fac0Parameter {
		get { return m_parameter["act_fac0"]; }
	}

	public UInt32 act_fac0 {
		set { act_fac0Parameter.Value = value; }
		get { return ((UInt32)act_fac0Parameter.Value); }
	}

	public RalnoZa.Parameter act_fac1Parameter {
		get { return m_parameter["act_fac1"]; }
	}

	public UInt32 act_fac1 {
		set { act_fac1Parameter.Value = value; }
		get { return ((UInt32)act_fac1Parameter.Value); }
	}

	public RalnoZa.Parameter act_thd0Parameter {
		get { return m_parameter["act_thd0"]; }
	}

	public UInt32 act_thd0 {
		set { act_thd0Parameter.Value = value; }
		get { return ((UInt32)act_thd0Parameter.Value); }
	}

	public RalnoZa.Parameter act_thd1Parameter {
		get { return m_parameter["act_thd1"]; }
	}

	public UInt32 act_thd1 {
		set { act_thd1Parameter.Value = value; }
		get { return ((UInt32)act_thd1Parameter.Value); }
	}

	public RalnoZa.Parameter act_smth_thd0Parameter {
		get { return m_parameter["act_smth_thd0"]; }
	}

	public UInt32 act_smth_thd0 {
		set { act_smth_thd0Parameter.Value = value; }
		get { return ((UInt32)act_smth_thd0Parameter.Value); }
	}

	public RalnoZa.Parameter act_smth_thd1Parameter {
		get { return m_parameter["act_smth_thd1"]; }
	}

	public UInt32 act_smth_thd1 {
		set { act_smth_thd1Parameter.Value = value; }
		get { return ((UInt32)act_smth_thd1Parameter.Value); }
	}

	/// <summary>
	/// Scalar settings from here on follow the same pattern: a Parameter accessor that looks the
	/// node up by name, paired with a typed value property.
	/// </summary>
	public RalnoZa.Parameter dark_thdParameter {
		get { return m_parameter["dark_thd"]; }
	}

	public UInt32 dark_thd {
		set { dark_thdParameter.Value = value; }
		get { return ((UInt32)dark_thdParameter.Value); }
	}

	public RalnoZa.Parameter edge_detect_thdParameter {
		get { return m_parameter["edge_detect_thd"]; }
	}

	public UInt32 edge_detect_thd {
		set { edge_detect_thdParameter.Value = value; }
		get { return ((UInt32)edge_detect_thdParameter.Value); }
	}

	public RalnoZa.Parameter edge_count_lowParameter {
		get { return m_parameter["edge_count_low"]; }
	}

	public UInt32 edge_count_low {
		set { edge_count_lowParameter.Value = value; }
		get { return ((UInt32)edge_count_lowParameter.Value); }
	}

	public RalnoZa.Parameter edge_detect_noise_scalerParameter {
		get { return m_parameter["edge_detect_noise_scaler"]; }
	}

	/// <summary>
	/// This and edge_smooth_strength are the only scalar settings read and written as float rather
	/// than as an integer.
	/// </summary>
	public float edge_detect_noise_scaler {
		set { edge_detect_noise_scalerParameter.Value = value; }
		get { return ((float)edge_detect_noise_scalerParameter.Value); }
	}

	public RalnoZa.Parameter edge_smooth_strengthParameter {
		get { return m_parameter["edge_smooth_strength"]; }
	}

	/// <summary>
	/// The last scalar. Like the others, it throws NullReferenceException if read or written before
	/// a node has been set.
	/// </summary>
	public float edge_smooth_strength {
		set { edge_smooth_strengthParameter.Value = value; }
		get { return ((float)edge_smooth_strengthParameter.Value); }
	}

	}	// HeaderObject
}
