/*
 * Wraps one Parameter node in typed accessors: eighteen table members, each an object of a nested
 * class that binds one child node holding a single typed array, plus thirteen scalar properties
 * that read and write named values straight through the node's indexer. Initialize builds every
 * table wrapper from the node's children by name and then subscribes to the node's Modified event.
 * The node must therefore be set, through the constructor or the Parameter setter, before any
 * member is used. Changes the node reports come out of the outer Modified event with this wrapper
 * as sender, and each nested table class repeats the same bind, subscribe and forward pattern for
 * its own child node.
 */
namespace lenr_1_0_0
{
	using RalnoZa;
  using System;
	
	/// <summary>
	/// Holds no values of its own. The table fields hold wrapper objects that are rebuilt on every
	/// bind, and the scalar properties look up their Parameter again on each access, so the bound
	/// node stays the only place the data lives.
	/// </summary>
	public class lenr10_rgn_dataTypeClass
	{
		/// <summary>
		/// Table wrappers, all reassigned together by Initialize and null while no Parameter has
		/// been bound. Fourteen of them wrap uint arrays, the two clamp tables wrap int arrays and
		/// the two rnr tables wrap float arrays.
		/// </summary>
		public lenr_dn4_8_16_bltr_th_tabClass lenr_dn4_8_16_bltr_th_tab;
		public lenr_dn4_8_16_bltr_gap_tabClass lenr_dn4_8_16_bltr_gap_tab;
		public lenr_dn4_8_16_bltr_ctrl_th_tabClass lenr_dn4_8_16_bltr_ctrl_th_tab;
		public lenr_dn4_8_16_bltr_ctrl_w_tabClass lenr_dn4_8_16_bltr_ctrl_w_tab;
		public lenr_dn4_bltr_snr_gain_arr_tabClass lenr_dn4_bltr_snr_gain_arr_tab;
		public lenr_dn8_bltr_snr_gain_arr_tabClass lenr_dn8_bltr_snr_gain_arr_tab;
		public lenr_dn16_bltr_snr_gain_arr_tabClass lenr_dn16_bltr_snr_gain_arr_tab;
		public bltr_rnr_gain_arr_tabClass bltr_rnr_gain_arr_tab;
		public lenr_dn4_8_16_lce_core_p_tabClass lenr_dn4_8_16_lce_core_p_tab;
		public lenr_dn4_8_16_lce_core_n_tabClass lenr_dn4_8_16_lce_core_n_tab;
		public lenr_dn4_8_16_lce_scale_p_tabClass lenr_dn4_8_16_lce_scale_p_tab;
		public lenr_dn4_8_16_lce_scale_n_tabClass lenr_dn4_8_16_lce_scale_n_tab;
		public lenr_dn4_8_16_lce_clamp_p_tabClass lenr_dn4_8_16_lce_clamp_p_tab;
		public lenr_dn4_8_16_lce_clamp_n_tabClass lenr_dn4_8_16_lce_clamp_n_tab;
		public lenr_dn4_lce_snr_gain_arr_tabClass lenr_dn4_lce_snr_gain_arr_tab;
		public lenr_dn8_lce_snr_gain_arr_tabClass lenr_dn8_lce_snr_gain_arr_tab;
		public lenr_dn16_lce_snr_gain_arr_tabClass lenr_dn16_lce_snr_gain_arr_tab;
		public lce_rnr_gain_arr_tabClass lce_rnr_gain_arr_tab;
		
		/// <summary>
		/// Passing null, the default, leaves the object unbound: every table field stays null, and
		/// any scalar property access throws NullReferenceException until Parameter is assigned.
		/// </summary>
		public lenr10_rgn_dataTypeClass(Parameter parameter = null)
		{
			// Initialize treats a non-null m_parameter as an earlier binding to detach from.
			// Starting at null means the first bind only subscribes.
			m_parameter = null;
			
			if (parameter != null)
			{
				Initialize(parameter);
			}
		}
		
		/// <summary>
		/// The bound node. Within this class it is replaced only through Initialize, and it is null
		/// until the first bind.
		/// </summary>
		protected Parameter m_parameter;
		/// <summary>
		/// Reading returns the node last bound, or null if there is none. Assigning a node rebinds
		/// the whole object.
		/// </summary>
		public Parameter Parameter
		{
			get
			{
				return m_parameter;
			}
			set
			{
				// Rebinding replaces all eighteen table wrapper objects. Code that kept references
				// to the old wrappers, or subscribed to their Modified events, must pick up the
				// new ones. Assigning null throws NullReferenceException at the first Find, after
				// the old subscription has been removed and m_parameter has already been set to
				// null.
				Initialize(value);
			}
		}
		
		/// <summary>
		/// Raised with this object as sender and empty EventArgs whenever the bound node raises its
		/// own Modified. This class does not forward the tables' own Modified events here.
		/// </summary>
		public event EventHandler Modified;
		
		/// <summary>
		/// The order matters: detach from the old node, store the new one, build the table wrappers
		/// from it, then attach. Binding the same node twice leaves exactly one handler, because
		/// the first step removes the handler the previous bind added.
		/// </summary>
		private void Initialize(Parameter parameter)
		{
			if (m_parameter != null)
			{
				// Without this removal, the old node would keep raising this object's Modified
				// after a rebind.
				m_parameter.Modified -= HeaderObject_Modified;;
			}
			// Stored before the lookups below, because each Find is called on m_parameter rather
			// than on the argument.
			m_parameter = parameter;
			// Each table sits under a child whose name ends in _tab. That child is handed to the
			// nested wrapper, which then looks up the array child named without the suffix. If
			// Find yields null for a name, the wrapper's constructor skips binding and its array
			// property stays null.
			lenr_dn4_8_16_bltr_th_tab = new lenr_dn4_8_16_bltr_th_tabClass(m_parameter.Find("lenr_dn4_8_16_bltr_th_tab")); 
			
			lenr_dn4_8_16_bltr_gap_tab = new lenr_dn4_8_16_bltr_gap_tabClass(m_parameter.Find("lenr_dn4_8_16_bltr_gap_tab")); 
			
			lenr_dn4_8_16_bltr_ctrl_th_tab = new lenr_dn4_8_16_bltr_ctrl_th_tabClass(m_parameter.Find("lenr_dn4_8_16_bltr_ctrl_th_tab")); 
			
			lenr_dn4_8_16_bltr_ctrl_w_tab = new lenr_dn4_8_16_bltr_ctrl_w_tabClass(m_parameter.Find("lenr_dn4_8_16_bltr_ctrl_w_tab")); 
			
			lenr_dn4_bltr_snr_gain_arr_tab = new lenr_dn4_bltr_snr_gain_arr_tabClass(m_parameter.Find("lenr_dn4_bltr_snr_gain_arr_tab")); 
			
			lenr_dn8_bltr_snr_gain_arr_tab = new lenr_dn8_bltr_snr_gain_arr_tabClass(m_parameter.Find("lenr_dn8_bltr_snr_gain_arr_tab")); 
			
			lenr_dn16_bltr_snr_gain_arr_tab = new lenr_dn16_bltr_snr_gain_arr_tabClass(m_parameter.Find("lenr_dn16_bltr_snr_gain_arr_tab")); 
			
			bltr_rnr_gain_arr_tab = new bltr_rnr_gain_arr_tabClass(m_parameter.Find("bltr_rnr_gain_arr_tab")); 
			
			lenr_dn4_8_16_lce_core_p_tab = new lenr_dn4_8_16_lce_core_p_tabClass(m_parameter.Find("lenr_dn4_8_16_lce_core_p_tab")); 
			
			lenr_dn4_8_16_lce_core_n_tab = new lenr_dn4_8_16_lce_core_n_tabClass(m_parameter.Find("lenr_dn4_8_16_lce_core_n_tab")); 
			
			lenr_dn4_8_16_lce_scale_p_tab = new lenr_dn4_8_16_lce_scale_p_tabClass(m_parameter.Find("lenr_dn4_8_16_lce_scale_p_tab")); 
			
			lenr_dn4_8_16_lce_scale_n_tab = new lenr_dn4_8_16_lce_scale_n_tabClass(m_parameter.Find("lenr_dn4_8_16_lce_scale_n_tab")); 
			
			lenr_dn4_8_16_lce_clamp_p_tab = new lenr_dn4_8_16_lce_clamp_p_tabClass(m_parameter.Find("lenr_dn4_8_16_lce_clamp_p_tab")); 
			
			lenr_dn4_8_16_lce_clamp_n_tab = new lenr_dn4_8_16_lce_clamp_n_tabClass(m_parameter.Find("lenr_dn4_8_16_lce_clamp_n_tab")); 
			
			lenr_dn4_lce_snr_gain_arr_tab = new lenr_dn4_lce_snr_gain_arr_tabClass(m_parameter.Find("lenr_dn4_lce_snr_gain_arr_tab")); 
			
			lenr_dn8_lce_snr_gain_arr_tab = new lenr_dn8_lce_snr_gain_arr_tabClass(m_parameter.Find("lenr_dn8_lce_snr_gain_arr_tab")); 
			
			lenr_dn16_lce_snr_gain_arr_tab = new lenr_dn16_lce_snr_gain_arr_tabClass(m_parameter.Find("lenr_dn16_lce_snr_gain_arr_tab")); 
			
			// This is the last of the eighteen lookups; the order here has no effect on the
			// others, since each uses its own name.
			lce_rnr_gain_arr_tab = new lce_rnr_gain_arr_tabClass(m_parameter.Find("lce_rnr_gain_arr_tab")); 
			
			// Attached only after every table field points at the new node's children.
			m_parameter.Modified += new System.EventHandler(HeaderObject_Modified);
		}
		
		/// <summary>
		/// Forwards the node's event with this object as sender. The original sender and arguments
		/// are not passed on.
		/// </summary>
		private void HeaderObject_Modified(object sender, EventArgs e)
		{
			// Modified is null while nobody has subscribed, so raising it without this check would
			// throw.
			if (Modified != null)
			{
				Modified(this, new EventArgs());
			}
		}
		
		/// <summary>
		/// Looked up through the node's indexer on each access rather than cached, so after a
		/// rebind it reflects the new node at once. It throws NullReferenceException while the
		/// object is unbound.
		/// </summary>
		public Parameter skin_hue_minParameter { get { return m_parameter["skin_hue_min"]; } }
		/// <summary>
		/// Both the getter and the setter go through skin_hue_minParameter, so each access costs
		/// one indexer lookup and no copy of the value is kept here.
		/// </summary>
		public float skin_hue_min
		{
			get
			{
				return (float)skin_hue_minParameter.Value;
			}
			set
			{
				skin_hue_minParameter.Value = value;
			}
		}
		
		public Parameter skin_hue_maxParameter { get { return m_parameter["skin_hue_max"]; } }
		/// <summary>
		/// Same pass-through pattern as skin_hue_min, under the key skin_hue_max. Nothing here
		/// checks the min and max against each other.
		/// </summary>
		public float skin_hue_max
		{
			get
			{
				return (float)skin_hue_maxParameter.Value;
			}
			set
			{
				skin_hue_maxParameter.Value = value;
			}
		}
		
		public Parameter skin_y_minParameter { get { return m_parameter["skin_y_min"]; } }
		/// <summary>
		/// Luma-style lower bound stored under skin_y_min; read and written on each access with no
		/// local state.
		/// </summary>
		public float skin_y_min
		{
			get
			{
				return (float)skin_y_minParameter.Value;
			}
			set
			{
				skin_y_minParameter.Value = value;
			}
		}
		
		public Parameter skin_y_maxParameter { get { return m_parameter["skin_y_max"]; } }
		/// <summary>
		/// Pairs with skin_y_min by name only. This code enforces no ordering between the two.
		/// </summary>
		public float skin_y_max
		{
			get
			{
				return (float)skin_y_maxParameter.Value;
			}
			set
			{
				skin_y_maxParameter.Value = value;
			}
		}
		
		/// <summary>
		/// The four saturation properties map one to one to node keys that combine min or max with
		/// y_max or y_min. Each is independent, and none of them is checked against another here.
		/// </summary>
		public Parameter skin_saturation_min_y_maxParameter { get { return m_parameter["skin_saturation_min_y_max"]; } }
		public float skin_saturation_min_y_max
		{
			get
			{
				return (float)skin_saturation_min_y_maxParameter.Value;
			}
			set
			{
				skin_saturation_min_y_maxParameter.Value = value;
			}
		}
		
		public Parameter skin_saturation_max_y_maxParameter { get { return m_parameter["skin_saturation_max_y_max"]; } }
		public float skin_saturation_max_y_max
		{
			get
			{
				return (float)skin_saturation_max_y_maxParameter.Value;
			}
			set
			{
				skin_saturation_max_y_maxParameter.Value = value;
			}
		}
		
		public Parameter skin_saturation_min_y_minParameter { get { return m_parameter["skin_saturation_min_y_min"]; } }
		public float skin_saturation_min_y_min
		{
			get
			{
				return (float)skin_saturation_min_y_minParameter.Value;
			}
			set
			{
				skin_saturation_min_y_minParameter.Value = value;
			}
		}
		
		public Parameter skin_saturation_max_y_minParameter { get { return m_parameter["skin_saturation_max_y_min"]; } }
		public float skin_saturation_max_y_min
		{
			get
			{
				return (float)skin_saturation_max_y_minParameter.Value;
			}
			set
			{
				skin_saturation_max_y_minParameter.Value = value;
			}
		}
		
		public Parameter skin_boundary_probabilityParameter { get { return m_parameter["skin_boundary_probability"]; } }
		/// <summary>
		/// Of the thirteen scalar properties, this is the only one typed uint; the other twelve are
		/// float.
		/// </summary>
		public uint skin_boundary_probability
		{
			get
			{
				return (uint)skin_boundary_probabilityParameter.Value;
			}
			set
			{
				skin_boundary_probabilityParameter.Value = value;
			}
		}
		
		public Parameter skin_percentParameter { get { return m_parameter["skin_percent"]; } }
		/// <summary>
		/// Float pass-through under the key skin_percent; the value is not scaled or range-checked
		/// in this class.
		/// </summary>
		public float skin_percent
		{
			get
			{
				return (float)skin_percentParameter.Value;
			}
			set
			{
				skin_percentParameter.Value = value;
			}
		}
		
		public Parameter skin_non_skin_to_skin_q_ratioParameter { get { return m_parameter["skin_non_skin_to_skin_q_ratio"]; } }
		/// <summary>
		/// Float pass-through under skin_non_skin_to_skin_q_ratio, handled exactly like the other
		/// float scalars.
		/// </summary>
		public float skin_non_skin_to_skin_q_ratio
		{
			get
			{
				return (float)skin_non_skin_to_skin_q_ratioParameter.Value;
			}
			set
			{
				skin_non_skin_to_skin_q_ratioParameter.Value = value;
			}
		}
		
		public Parameter face_boundaryParameter { get { return m_parameter["face_boundary"]; } }
		/// <summary>
		/// The face_boundary and face_transition properties are the two scalars whose keys do not
		/// start with skin_. They behave the same way as the others.
		/// </summary>
		public float face_boundary
		{
			get
			{
				return (float)face_boundaryParameter.Value;
			}
			set
			{
				face_boundaryParameter.Value = value;
			}
		}
		
		public Parameter face_transitionParameter { get { return m_parameter["face_transition"]; } }
		public float face_transition
		{
			get
			{
				return (float)face_transitionParameter.Value;
			}
			set
			{
				face_transitionParameter.Value = value;
			}
		}
		
		/// <summary>
		/// Binds the child node named lenr_dn4_8_16_bltr_th_tab and exposes its array child through
		/// a uint helper. The seventeen classes after this one repeat the same structure and differ
		/// only in the child name and the element type.
		/// </summary>
		public class lenr_dn4_8_16_bltr_th_tabClass
		{
			/// <summary>
			/// The setter is private, so only Initialize replaces the helper, creating a new one on
			/// every bind. It is null while the wrapper is unbound.
			/// </summary>
			public ParameterSimpleTypeArrayHelper<uint> lenr_dn4_8_16_bltr_th { get; private set; }
			
			/// <summary>
			/// A null argument leaves the wrapper unbound, which is the state the outer Initialize
			/// produces when Find yields null for this table's name.
			/// </summary>
			public lenr_dn4_8_16_bltr_th_tabClass(Parameter parameter = null)
			{
				m_parameter = null;
				
				if (parameter != null)
				{
					Initialize(parameter);
				}
			}
			
			protected Parameter m_parameter;
			public Parameter Parameter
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
			
			public event EventHandler Modified;
			
			/// <summary>
			/// Same order as the outer Initialize: detach, store, rebuild the helper, attach.
			/// </summary>
			private void Initialize(Parameter parameter)
			{
				if (m_parameter != null)
				{
					// Detaches from the previous child, so a rebind leaves exactly one handler,
					// and it sits on the current child.
					m_parameter.Modified -= HeaderObject_Modified;;
				}
				m_parameter = parameter;
				// The array is expected under the child name without the _tab suffix. The helper
				// receives whatever Find returns.
				lenr_dn4_8_16_bltr_th = new ParameterSimpleTypeArrayHelper<uint>(m_parameter.Find("lenr_dn4_8_16_bltr_th"));
				m_parameter.Modified += new System.EventHandler(HeaderObject_Modified);
			}
			
			/// <summary>
			/// Only holders of this wrapper see the event it raises. The outer class does not
			/// subscribe to it, so outer listeners hear about changes only when the outer bound
			/// node raises Modified itself.
			/// </summary>
			private void HeaderObject_Modified(object sender, EventArgs e)
			{
				if (Modified != null)
				{
					Modified(this, new EventArgs());
				}
			}
		}
		
		/// <summary>
		/// Same binding pattern as the bltr_th table, for the child lenr_dn4_8_16_bltr_gap_tab,
		/// with uint elements.
		/// </summary>
		public class lenr_dn4_8_16_bltr_gap_tabClass
		{
			public ParameterSimpleTypeArrayHelper<uint> lenr_dn4_8_16_bltr_gap { get; private set; }
			
			public lenr_dn4_8_16_bltr_gap_tabClass(Parameter parameter = null)
			{
				m_parameter = null;
				
				if (parameter != null)
				{
					Initialize(parameter);
				}
			}
			
			protected Parameter m_parameter;
			public Parameter Parameter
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
			
			public event EventHandler Modified;
			
			private void Initialize(Parameter parameter)
			{
				if (m_parameter != null)
				{
					m_parameter.Modified -= HeaderObject_Modified;;
				}
				m_parameter = parameter;
				// Rebuilt on each bind, so a helper obtained before Parameter was reassigned is
				// not the one this property returns afterwards.
				lenr_dn4_8_16_bltr_gap = new ParameterSimpleTypeArrayHelper<uint>(m_parameter.Find("lenr_dn4_8_16_bltr_gap"));
				m_parameter.Modified += new System.EventHandler(HeaderObject_Modified);
			}
			
			private void HeaderObject_Modified(object sender, EventArgs e)
			{
				if (Modified != null)
				{
					Modified(this, new EventArgs());
				}
			}
		}
		
		/// <summary>
		/// Same pattern for the child lenr_dn4_8_16_bltr_ctrl_th_tab, with uint elements.
		/// </summary>
		public class lenr_dn4_8_16_bltr_ctrl_th_tabClass
		{
			public ParameterSimpleTypeArrayHelper<uint> lenr_dn4_8_16_bltr_ctrl_th { get; private set; }
			
			public lenr_dn4_8_16_bltr_ctrl_th_tabClass(Parameter parameter = null)
			{
				m_parameter = null;
				
				if (parameter != null)
				{
					Initialize(parameter);
				}
			}
			
			protected Parameter m_parameter;
			public Parameter Parameter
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
			
			public event EventHandler Modified;
			
			private void Initialize(Parameter parameter)
			{
				if (m_parameter != null)
				{
					m_parameter.Modified -= HeaderObject_Modified;;
				}
				m_parameter = parameter;
				lenr_dn4_8_16_bltr_ctrl_th = new ParameterSimpleTypeArrayHelper<uint>(m_parameter.Find("lenr_dn4_8_16_bltr_ctrl_th"));
				m_parameter.Modified += new System.EventHandler(HeaderObject_Modified);
			}
			
			private void HeaderObject_Modified(object sender, EventArgs e)
			{
				if (Modified != null)
				{
					Modified(this, new EventArgs());
				}
			}
		}
		
		/// <summary>
		/// Same pattern for the child lenr_dn4_8_16_bltr_ctrl_w_tab, with uint elements.
		/// </summary>
		public class lenr_dn4_8_16_bltr_ctrl_w_tabClass
		{
			public ParameterSimpleTypeArrayHelper<uint> lenr_dn4_8_16_bltr_ctrl_w { get; private set; }
			
			public lenr_dn4_8_16_bltr_ctrl_w_tabClass(Parameter parameter = null)
			{
				m_parameter = null;
				
				if (parameter != null)
				{
					Initialize(parameter);
				}
			}
			
			protected Parameter m_parameter;
			public Parameter Parameter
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
			
			public event EventHandler Modified;
			
			private void Initialize(Parameter parameter)
			{
				if (m_parameter != null)
				{
					m_parameter.Modified -= HeaderObject_Modified;;
				}
				m_parameter = parameter;
				// Assigning Parameter to this wrapper directly rebinds only this table; the outer
				// object's other tables are unaffected.
				lenr_dn4_8_16_bltr_ctrl_w = new ParameterSimpleTypeArrayHelper<uint>(m_parameter.Find("lenr_dn4_8_16_bltr_ctrl_w"));
				m_parameter.Modified += new System.EventHandler(HeaderObject_Modified);
			}
			
			private void HeaderObject_Modified(object sender, EventArgs e)
			{
				if (Modified != null)
				{
					Modified(this, new EventArgs());
				}
			}
		}
		
		/// <summary>
		/// First of three bltr snr gain tables, one each for dn4, dn8 and dn16. Each binds its own
		/// child with uint elements, and the lce group further down has a matching set of three.
		/// </summary>
		public class lenr_dn4_bltr_snr_gain_arr_tabClass
		{
			public ParameterSimpleTypeArrayHelper<uint> lenr_dn4_bltr_snr_gain_arr { get; private set; }
			
			public lenr_dn4_bltr_snr_gain_arr_tabClass(Parameter parameter = null)
			{
				m_parameter = null;
				
				if (parameter != null)
				{
					Initialize(parameter);
				}
			}
			
			protected Parameter m_parameter;
			public Parameter Parameter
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
			
			public event EventHandler Modified;
			
			private void Initialize(Parameter parameter)
			{
				if (m_parameter != null)
				{
					m_parameter.Modified -= HeaderObject_Modified;;
				}
				m_parameter = parameter;
				lenr_dn4_bltr_snr_gain_arr = new ParameterSimpleTypeArrayHelper<uint>(m_parameter.Find("lenr_dn4_bltr_snr_gain_arr"));
				m_parameter.Modified += new System.EventHandler(HeaderObject_Modified);
			}
			
			private void HeaderObject_Modified(object sender, EventArgs e)
			{
				if (Modified != null)
				{
					Modified(this, new EventArgs());
				}
			}
		}
		
		/// <summary>
		/// The dn8 member of the bltr snr gain set; same binding steps as the dn4 table.
		/// </summary>
		public class lenr_dn8_bltr_snr_gain_arr_tabClass
		{
			public ParameterSimpleTypeArrayHelper<uint> lenr_dn8_bltr_snr_gain_arr { get; private set; }
			
			public lenr_dn8_bltr_snr_gain_arr_tabClass(Parameter parameter = null)
			{
				m_parameter = null;
				
				if (parameter != null)
				{
					Initialize(parameter);
				}
			}
			
			protected Parameter m_parameter;
			public Parameter Parameter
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
			
			public event EventHandler Modified;
			
			private void Initialize(Parameter parameter)
			{
				if (m_parameter != null)
				{
					m_parameter.Modified -= HeaderObject_Modified;;
				}
				m_parameter = parameter;
				lenr_dn8_bltr_snr_gain_arr = new ParameterSimpleTypeArrayHelper<uint>(m_parameter.Find("lenr_dn8_bltr_snr_gain_arr"));
				m_parameter.Modified += new System.EventHandler(HeaderObject_Modified);
			}
			
			private void HeaderObject_Modified(object sender, EventArgs e)
			{
				if (Modified != null)
				{
					Modified(this, new EventArgs());
				}
			}
		}
		
		/// <summary>
		/// The dn16 member of the bltr snr gain set; same binding steps as the dn4 table.
		/// </summary>
		public class lenr_dn16_bltr_snr_gain_arr_tabClass
		{
			public ParameterSimpleTypeArrayHelper<uint> lenr_dn16_bltr_snr_gain_arr { get; private set; }
			
			public lenr_dn16_bltr_snr_gain_arr_tabClass(Parameter parameter = null)
			{
				m_parameter = null;
				
				if (parameter != null)
				{
					Initialize(parameter);
				}
			}
			
			protected Parameter m_parameter;
			public Parameter Parameter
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
			
			public event EventHandler Modified;
			
			private void Initialize(Parameter parameter)
			{
				if (m_parameter != null)
				{
					m_parameter.Modified -= HeaderObject_Modified;;
				}
				m_parameter = parameter;
				lenr_dn16_bltr_snr_gain_arr = new ParameterSimpleTypeArrayHelper<uint>(m_parameter.Find("lenr_dn16_bltr_snr_gain_arr"));
				m_parameter.Modified += new System.EventHandler(HeaderObject_Modified);
			}
			
			private void HeaderObject_Modified(object sender, EventArgs e)
			{
				if (Modified != null)
				{
					Modified(this, new EventArgs());
				}
			}
		}
		
		/// <summary>
		/// One of the two float-typed tables; its counterpart lce_rnr_gain_arr_tab also uses float.
		/// </summary>
		public class bltr_rnr_gain_arr_tabClass
		{
			public ParameterSimpleTypeArrayHelper<float> bltr_rnr_gain_arr { get; private set; }
			
			public bltr_rnr_gain_arr_tabClass(Parameter parameter = null)
			{
				m_parameter = null;
				
				if (parameter != null)
				{
					Initialize(parameter);
				}
			}
			
			protected Parameter m_parameter;
			public Parameter Parameter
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
			
			public event EventHandler Modified;
			
			private void Initialize(Parameter parameter)
			{
				if (m_parameter != null)
				{
					m_parameter.Modified -= HeaderObject_Modified;;
				}
				m_parameter = parameter;
				// Unlike the bltr tables before it, this helper is built with float elements
				// rather than uint.
				bltr_rnr_gain_arr = new ParameterSimpleTypeArrayHelper<float>(m_parameter.Find("bltr_rnr_gain_arr"));
				m_parameter.Modified += new System.EventHandler(HeaderObject_Modified);
			}
			
			private void HeaderObject_Modified(object sender, EventArgs e)
			{
				if (Modified != null)
				{
					Modified(this, new EventArgs());
				}
			}
		}
		
		/// <summary>
		/// First of four lce core and scale tables, a p and an n variant of each, all with uint
		/// elements and the same binding steps.
		/// </summary>
		public class lenr_dn4_8_16_lce_core_p_tabClass
		{
			public ParameterSimpleTypeArrayHelper<uint> lenr_dn4_8_16_lce_core_p { get; private set; }
			
			public lenr_dn4_8_16_lce_core_p_tabClass(Parameter parameter = null)
			{
				m_parameter = null;
				
				if (parameter != null)
				{
					Initialize(parameter);
				}
			}
			
			protected Parameter m_parameter;
			public Parameter Parameter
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
			
			public event EventHandler Modified;
			
			private void Initialize(Parameter parameter)
			{
				if (m_parameter != null)
				{
					m_parameter.Modified -= HeaderObject_Modified;;
				}
				m_parameter = parameter;
				lenr_dn4_8_16_lce_core_p = new ParameterSimpleTypeArrayHelper<uint>(m_parameter.Find("lenr_dn4_8_16_lce_core_p"));
				m_parameter.Modified += new System.EventHandler(HeaderObject_Modified);
			}
			
			private void HeaderObject_Modified(object sender, EventArgs e)
			{
				if (Modified != null)
				{
					Modified(this, new EventArgs());
				}
			}
		}
		
		/// <summary>
		/// The n counterpart of the core_p table, bound to its own child node.
		/// </summary>
		public class lenr_dn4_8_16_lce_core_n_tabClass
		{
			public ParameterSimpleTypeArrayHelper<uint> lenr_dn4_8_16_lce_core_n { get; private set; }
			
			public lenr_dn4_8_16_lce_core_n_tabClass(Parameter parameter = null)
			{
				m_parameter = null;
				
				if (parameter != null)
				{
					Initialize(parameter);
				}
			}
			
			protected Parameter m_parameter;
			public Parameter Parameter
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
			
			public event EventHandler Modified;
			
			private void Initialize(Parameter parameter)
			{
				if (m_parameter != null)
				{
					m_parameter.Modified -= HeaderObject_Modified;;
				}
				m_parameter = parameter;
				lenr_dn4_8_16_lce_core_n = new ParameterSimpleTypeArrayHelper<uint>(m_parameter.Find("lenr_dn4_8_16_lce_core_n"));
				m_parameter.Modified += new System.EventHandler(HeaderObject_Modified);
			}
			
			private void HeaderObject_Modified(object sender, EventArgs e)
			{
				if (Modified != null)
				{
					Modified(this, new EventArgs());
				}
			}
		}
		
		/// <summary>
		/// Scale table, p variant, with uint elements.
		/// </summary>
		public class lenr_dn4_8_16_lce_scale_p_tabClass
		{
			public ParameterSimpleTypeArrayHelper<uint> lenr_dn4_8_16_lce_scale_p { get; private set; }
			
			public lenr_dn4_8_16_lce_scale_p_tabClass(Parameter parameter = null)
			{
				m_parameter = null;
				
				if (parameter != null)
				{
					Initialize(parameter);
				}
			}
			
			protected Parameter m_parameter;
			public Parameter Parameter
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
			
			public event EventHandler Modified;
			
			private void Initialize(Parameter parameter)
			{
				if (m_parameter != null)
				{
					m_parameter.Modified -= HeaderObject_Modified;;
				}
				m_parameter = parameter;
				lenr_dn4_8_16_lce_scale_p = new ParameterSimpleTypeArrayHelper<uint>(m_parameter.Find("lenr_dn4_8_16_lce_scale_p"));
				m_parameter.Modified += new System.EventHandler(HeaderObject_Modified);
			}
			
			private void HeaderObject_Modified(object sender, EventArgs e)
			{
				if (Modified != null)
				{
					Modified(this, new EventArgs());
				}
			}
		}
		
		/// <summary>
		/// Scale table, n variant, with uint elements.
		/// </summary>
		public class lenr_dn4_8_16_lce_scale_n_tabClass
		{
			public ParameterSimpleTypeArrayHelper<uint> lenr_dn4_8_16_lce_scale_n { get; private set; }
			
			public lenr_dn4_8_16_lce_scale_n_tabClass(Parameter parameter = null)
			{
				m_parameter = null;
				
				if (parameter != null)
				{
					Initialize(parameter);
				}
			}
			
			protected Parameter m_parameter;
			public Parameter Parameter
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
			
			public event EventHandler Modified;
			
			private void Initialize(Parameter parameter)
			{
				if (m_parameter != null)
				{
					m_parameter.Modified -= HeaderObject_Modified;;
				}
				m_parameter = parameter;
				lenr_dn4_8_16_lce_scale_n = new ParameterSimpleTypeArrayHelper<uint>(m_parameter.Find("lenr_dn4_8_16_lce_scale_n"));
				m_parameter.Modified += new System.EventHandler(HeaderObject_Modified);
			}
			
			private void HeaderObject_Modified(object sender, EventArgs e)
			{
				if (Modified != null)
				{
					Modified(this, new EventArgs());
				}
			}
		}
		
		/// <summary>
		/// Uses signed int elements, unlike the uint core and scale tables. Only
		/// lenr_dn4_8_16_lce_clamp_n_tab shares this element type.
		/// </summary>
		public class lenr_dn4_8_16_lce_clamp_p_tabClass
		{
			public ParameterSimpleTypeArrayHelper<int> lenr_dn4_8_16_lce_clamp_p { get; private set; }
			
			public lenr_dn4_8_16_lce_clamp_p_tabClass(Parameter parameter = null)
			{
				m_parameter = null;
				
				if (parameter != null)
				{
					Initialize(parameter);
				}
			}
			
			protected Parameter m_parameter;
			public Parameter Parameter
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
			
			public event EventHandler Modified;
			
			private void Initialize(Parameter parameter)
			{
				if (m_parameter != null)
				{
					m_parameter.Modified -= HeaderObject_Modified;;
				}
				m_parameter = parameter;
				// The int type argument is the only thing that sets this wrapper apart from the
				// uint tables.
				lenr_dn4_8_16_lce_clamp_p = new ParameterSimpleTypeArrayHelper<int>(m_parameter.Find("lenr_dn4_8_16_lce_clamp_p"));
				m_parameter.Modified += new System.EventHandler(HeaderObject_Modified);
			}
			
			private void HeaderObject_Modified(object sender, EventArgs e)
			{
				if (Modified != null)
				{
					Modified(this, new EventArgs());
				}
			}
		}
		
		/// <summary>
		/// The n counterpart of the clamp_p table, also with int elements.
		/// </summary>
		public class lenr_dn4_8_16_lce_clamp_n_tabClass
		{
			public ParameterSimpleTypeArrayHelper<int> lenr_dn4_8_16_lce_clamp_n { get; private set; }
			
			public lenr_dn4_8_16_lce_clamp_n_tabClass(Parameter parameter = null)
			{
				m_parameter = null;
				
				if (parameter != null)
				{
					Initialize(parameter);
				}
			}
			
			protected Parameter m_parameter;
			public Parameter Parameter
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
			
			public event EventHandler Modified;
			
			private void Initialize(Parameter parameter)
			{
				if (m_parameter != null)
				{
					m_parameter.Modified -= HeaderObject_Modified;;
				}
				m_parameter = parameter;
				lenr_dn4_8_16_lce_clamp_n = new ParameterSimpleTypeArrayHelper<int>(m_parameter.Find("lenr_dn4_8_16_lce_clamp_n"));
				m_parameter.Modified += new System.EventHandler(HeaderObject_Modified);
			}
			
			private void HeaderObject_Modified(object sender, EventArgs e)
			{
				if (Modified != null)
				{
					Modified(this, new EventArgs());
				}
			}
		}
		
		/// <summary>
		/// dn4 member of the lce snr gain set, mirroring the bltr snr gain set with uint elements.
		/// </summary>
		public class lenr_dn4_lce_snr_gain_arr_tabClass
		{
			public ParameterSimpleTypeArrayHelper<uint> lenr_dn4_lce_snr_gain_arr { get; private set; }
			
			public lenr_dn4_lce_snr_gain_arr_tabClass(Parameter parameter = null)
			{
				m_parameter = null;
				
				if (parameter != null)
				{
					Initialize(parameter);
				}
			}
			
			protected Parameter m_parameter;
			public Parameter Parameter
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
			
			public event EventHandler Modified;
			
			private void Initialize(Parameter parameter)
			{
				if (m_parameter != null)
				{
					m_parameter.Modified -= HeaderObject_Modified;;
				}
				m_parameter = parameter;
				lenr_dn4_lce_snr_gain_arr = new ParameterSimpleTypeArrayHelper<uint>(m_parameter.Find("lenr_dn4_lce_snr_gain_arr"));
				m_parameter.Modified += new System.EventHandler(HeaderObject_Modified);
			}
			
			private void HeaderObject_Modified(object sender, EventArgs e)
			{
				if (Modified != null)
				{
					Modified(this, new EventArgs());
				}
			}
		}
		
		/// <summary>
		/// dn8 member of the lce snr gain set.
		/// </summary>
		public class lenr_dn8_lce_snr_gain_arr_tabClass
		{
			public ParameterSimpleTypeArrayHelper<uint> lenr_dn8_lce_snr_gain_arr { get; private set; }
			
			public lenr_dn8_lce_snr_gain_arr_tabClass(Parameter parameter = null)
			{
				m_parameter = null;
				
				if (parameter != null)
				{
					Initialize(parameter);
				}
			}
			
			protected Parameter m_parameter;
			public Parameter Parameter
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
			
			public event EventHandler Modified;
			
			private void Initialize(Parameter parameter)
			{
				if (m_parameter != null)
				{
					m_parameter.Modified -= HeaderObject_Modified;;
				}
				m_parameter = parameter;
				lenr_dn8_lce_snr_gain_arr = new ParameterSimpleTypeArrayHelper<uint>(m_parameter.Find("lenr_dn8_lce_snr_gain_arr"));
				m_parameter.Modified += new System.EventHandler(HeaderObject_Modified);
			}
			
			private void HeaderObject_Modified(object sender, EventArgs e)
			{
				if (Modified != null)
				{
					Modified(this, new EventArgs());
				}
			}
		}
		
		/// <summary>
		/// dn16 member of the lce snr gain set.
		/// </summary>
		public class lenr_dn16_lce_snr_gain_arr_tabClass
		{
			public ParameterSimpleTypeArrayHelper<uint> lenr_dn16_lce_snr_gain_arr { get; private set; }
			
			public lenr_dn16_lce_snr_gain_arr_tabClass(Parameter parameter = null)
			{
				m_parameter = null;
				
				if (parameter != null)
				{
					Initialize(parameter);
				}
			}
			
			protected Parameter m_parameter;
			public Parameter Parameter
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
			
			public event EventHandler Modified;
			
			private void Initialize(Parameter parameter)
			{
				if (m_parameter != null)
				{
					m_parameter.Modified -= HeaderObject_Modified;;
				}
				m_parameter = parameter;
				lenr_dn16_lce_snr_gain_arr = new ParameterSimpleTypeArrayHelper<uint>(m_parameter.Find("lenr_dn16_lce_snr_gain_arr"));
				m_parameter.Modified += new System.EventHandler(HeaderObject_Modified);
			}
			
			private void HeaderObject_Modified(object sender, EventArgs e)
			{
				if (Modified != null)
				{
					Modified(this, new EventArgs());
				}
			}
		}
		
		/// <summary>
		/// Second float-typed table, matching bltr_rnr_gain_arr_tab in element type and binding
		/// steps.
		/// </summary>
		public class lce_rnr_gain_arr_tabClass
		{
			public ParameterSimpleTypeArrayHelper<float> lce_rnr_gain_arr { get; private set; }
			
			public lce_rnr_gain_arr_tabClass(Parameter parameter = null)
			{
				m_parameter = null;
				
				if (parameter != null)
				{
					Initialize(parameter);
				}
			}
			
			protected Parameter m_parameter;
			public Parameter Parameter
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
			
			public event EventHandler Modified;
			
			private void Initialize(Parameter parameter)
			{
				if (m_parameter != null)
				{
					m_parameter.Modified -= HeaderObject_Modified;;
				}
				m_parameter = parameter;
				lce_rnr_gain_arr = new ParameterSimpleTypeArrayHelper<float>(m_parameter.Find("lce_rnr_gain_arr"));
				// Subscribed after the helper is rebuilt, as in every table class. This completes
				// the last of the eighteen bindings made by the outer Initialize.
				m_parameter.Modified += new System.EventHandler(HeaderObject_Modified);
			}
			
			private void HeaderObject_Modified(object sender, EventArgs e)
			{
				if (Modified != null)
				{
					Modified(this, new EventArgs());
				}
			}
		}
	}
}
