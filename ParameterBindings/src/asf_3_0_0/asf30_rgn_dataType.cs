/*
 * Exposes one region's tuning data, held as a tree of Parameter nodes, through typed C# members.
 * The outer class keeps the root node and looks up each scalar setting by name on every access,
 * casting its Value to int, uint or float. Each table is bound once per Initialize to a nested
 * wrapper built from a named child node. Every wrapper, outer and nested, works the same way: the
 * constructor or the Parameter setter calls Initialize, which detaches from the old node, stores
 * the new one, rebuilds its children and subscribes to the node's Modified event. That event is
 * re-raised as the wrapper's own Modified with the wrapper as sender, so listeners never see the
 * underlying node.
 */
namespace asf_3_0_0
{
    using System;
    using System.Xml.Schema;
    using RalnoZa;
/// <summary>asf30_rgn_dataType</summary>
    public class asf30_rgn_dataTypeClass {
       	/// <summary>
       	/// The table wrappers are public fields that each Initialize replaces outright. A caller
       	/// that kept a reference to an earlier wrapper stays bound to the previous subtree and
       	/// still receives that wrapper's events, because nothing unsubscribes it. All of them stay
       	/// null while no Parameter has been assigned.
       	/// </summary>
       	public asf30_rgn_dataTypeClass.layer_1_hpf_symmetric_coeff_tabClass layer_1_hpf_symmetric_coeff_tab;
       	public asf30_rgn_dataTypeClass.layer_1_lpf_symmetric_coeff_tabClass layer_1_lpf_symmetric_coeff_tab;
       	/// <summary>
       	/// Element types differ by table: the layer 1 coefficient tables use int; the
       	/// normalization, modulation and gain tables use float; the soft threshold table uses uint.
       	/// Each nested wrapper fixes its type through the ParameterSimpleTypeArrayHelper type
       	/// argument it chooses.
       	/// </summary>
       	public asf30_rgn_dataTypeClass.layer_1_activity_band_pass_coeff_tabClass layer_1_activity_band_pass_coeff_tab;
       	public asf30_rgn_dataTypeClass.layer_1_activity_normalization_lut_tabClass layer_1_activity_normalization_lut_tab;
       	public asf30_rgn_dataTypeClass.layer_1_weight_modulation_lut_tabClass layer_1_weight_modulation_lut_tab;
       	public asf30_rgn_dataTypeClass.layer_1_soft_threshold_lut_tabClass layer_1_soft_threshold_lut_tab;
       	public asf30_rgn_dataTypeClass.layer_1_gain_positive_lut_tabClass layer_1_gain_positive_lut_tab;
       	public asf30_rgn_dataTypeClass.layer_1_gain_negative_lut_tabClass layer_1_gain_negative_lut_tab;
       	public asf30_rgn_dataTypeClass.layer_1_gain_weight_lut_tabClass layer_1_gain_weight_lut_tab;
       	/// <summary>
       	/// The layer 2 block mirrors the layer 1 block table for table with the same element types,
       	/// but each wrapper is found under its own layer_2 name.
       	/// </summary>
       	public asf30_rgn_dataTypeClass.layer_2_hpf_symmetric_coeff_tabClass layer_2_hpf_symmetric_coeff_tab;
       	public asf30_rgn_dataTypeClass.layer_2_lpf_symmetric_coeff_tabClass layer_2_lpf_symmetric_coeff_tab;
       	public asf30_rgn_dataTypeClass.layer_2_activity_band_pass_coeff_tabClass layer_2_activity_band_pass_coeff_tab;
       	public asf30_rgn_dataTypeClass.layer_2_activity_normalization_lut_tabClass layer_2_activity_normalization_lut_tab;
       	public asf30_rgn_dataTypeClass.layer_2_weight_modulation_lut_tabClass layer_2_weight_modulation_lut_tab;
       	public asf30_rgn_dataTypeClass.layer_2_soft_threshold_lut_tabClass layer_2_soft_threshold_lut_tab;
       	public asf30_rgn_dataTypeClass.layer_2_gain_positive_lut_tabClass layer_2_gain_positive_lut_tab;
       	public asf30_rgn_dataTypeClass.layer_2_gain_negative_lut_tabClass layer_2_gain_negative_lut_tab;
       	public asf30_rgn_dataTypeClass.layer_2_gain_weight_lut_tabClass layer_2_gain_weight_lut_tab;
       	/// <summary>
       	/// The radial, contrast, skin and chroma tables all wrap float arrays.
       	/// </summary>
       	public asf30_rgn_dataTypeClass.radial_activity_adj_tabClass radial_activity_adj_tab;
       	public asf30_rgn_dataTypeClass.radial_gain_adj_tabClass radial_gain_adj_tab;
       	public asf30_rgn_dataTypeClass.gain_contrast_positive_tabClass gain_contrast_positive_tab;
       	public asf30_rgn_dataTypeClass.gain_contrast_negative_tabClass gain_contrast_negative_tab;
       	public asf30_rgn_dataTypeClass.skin_gain_tabClass skin_gain_tab;
       	public asf30_rgn_dataTypeClass.skin_activity_tabClass skin_activity_tab;
       	public asf30_rgn_dataTypeClass.gain_chroma_positive_tabClass gain_chroma_positive_tab;
       	public asf30_rgn_dataTypeClass.gain_chroma_negative_tabClass gain_chroma_negative_tab;
		/// <summary>
		/// Root node of this region, protected so derived classes can reach it. It is null until a
		/// non-null Parameter reaches Initialize, and every scalar accessor below dereferences it,
		/// so a node must be bound before any of them is used.
		/// </summary>
		protected Parameter m_parameter;
	
		///<summary>Constructor</summary>
		public asf30_rgn_dataTypeClass(Parameter parameter = null)
		{
			// Starting from null matters because Initialize unsubscribes only when m_parameter is
			// non-null, so the first binding skips the detach step.
			m_parameter = null;
			// A null argument leaves the object unbound: no tables are built and no subscription
			// is made. The object can be bound later through the Parameter setter.
			if( parameter != null )
			{
				Initialize( parameter );
			}
		}
		
		
		///<_summary>Parameter</summary>
		public Parameter Parameter
		{
			get { return m_parameter; }
			// Assigning rebinds the whole wrapper by running Initialize again, which rebuilds
			// every table wrapper. The value must be non-null, because Initialize calls Find on it
			// without a check, and by then the old subscription has already been removed and the
			// field overwritten.
			set { Initialize( value ); }
		}
		
		/// <summary>
		/// Raised through HeaderObject_Modified whenever the bound root node raises its own
		/// Modified. This class does not listen to the table wrappers' events, so a table edit
		/// reaches subscribers here only if it also surfaces as a Modified on the root node.
		/// </summary>
		public event EventHandler Modified;
		
		/// <summary>
		/// Initialize
		/// </summary>
		private void Initialize( Parameter parameter )
		{
			// Detaching first means that after a rebind, changes in the old tree no longer fire
			// this wrapper's event. Removing a freshly created delegate works because delegates
			// with the same target and method compare equal.
			if( m_parameter != null )
				m_parameter.Modified -= new EventHandler( HeaderObject_Modified );
				
			// The new node must be stored before the lookups below, which all go through
			// m_parameter rather than the argument.
			m_parameter = parameter;
			
		
			// Each table is found by a fixed child name and handed to a new wrapper. If Find
			// yields null for a name, that wrapper's constructor skips Initialize, so the field
			// here is non-null but the wrapper's helper property stays null.
			this.layer_1_hpf_symmetric_coeff_tab = new layer_1_hpf_symmetric_coeff_tabClass( m_parameter.Find( "layer_1_hpf_symmetric_coeff_tab" ));
			this.layer_1_lpf_symmetric_coeff_tab = new layer_1_lpf_symmetric_coeff_tabClass( m_parameter.Find( "layer_1_lpf_symmetric_coeff_tab" ));
			this.layer_1_activity_band_pass_coeff_tab = new layer_1_activity_band_pass_coeff_tabClass( m_parameter.Find( "layer_1_activity_band_pass_coeff_tab" ));
			this.layer_1_activity_normalization_lut_tab = new layer_1_activity_normalization_lut_tabClass( m_parameter.Find( "layer_1_activity_normalization_lut_tab" ));
			this.layer_1_weight_modulation_lut_tab = new layer_1_weight_modulation_lut_tabClass( m_parameter.Find( "layer_1_weight_modulation_lut_tab" ));
			this.layer_1_soft_threshold_lut_tab = new layer_1_soft_threshold_lut_tabClass( m_parameter.Find( "layer_1_soft_threshold_lut_tab" ));
			this.layer_1_gain_positive_lut_tab = new layer_1_gain_positive_lut_tabClass( m_parameter.Find( "layer_1_gain_positive_lut_tab" ));
			this.layer_1_gain_negative_lut_tab = new layer_1_gain_negative_lut_tabClass( m_parameter.Find( "layer_1_gain_negative_lut_tab" ));
			this.layer_1_gain_weight_lut_tab = new layer_1_gain_weight_lut_tabClass( m_parameter.Find( "layer_1_gain_weight_lut_tab" ));
			this.layer_2_hpf_symmetric_coeff_tab = new layer_2_hpf_symmetric_coeff_tabClass( m_parameter.Find( "layer_2_hpf_symmetric_coeff_tab" ));
			this.layer_2_lpf_symmetric_coeff_tab = new layer_2_lpf_symmetric_coeff_tabClass( m_parameter.Find( "layer_2_lpf_symmetric_coeff_tab" ));
			this.layer_2_activity_band_pass_coeff_tab = new layer_2_activity_band_pass_coeff_tabClass( m_parameter.Find( "layer_2_activity_band_pass_coeff_tab" ));
			this.layer_2_activity_normalization_lut_tab = new layer_2_activity_normalization_lut_tabClass( m_parameter.Find( "layer_2_activity_normalization_lut_tab" ));
			this.layer_2_weight_modulation_lut_tab = new layer_2_weight_modulation_lut_tabClass( m_parameter.Find( "layer_2_weight_modulation_lut_tab" ));
			this.layer_2_soft_threshold_lut_tab = new layer_2_soft_threshold_lut_tabClass( m_parameter.Find( "layer_2_soft_threshold_lut_tab" ));
			this.layer_2_gain_positive_lut_tab = new layer_2_gain_positive_lut_tabClass( m_parameter.Find( "layer_2_gain_positive_lut_tab" ));
			this.layer_2_gain_negative_lut_tab = new layer_2_gain_negative_lut_tabClass( m_parameter.Find( "layer_2_gain_negative_lut_tab" ));
			this.layer_2_gain_weight_lut_tab = new layer_2_gain_weight_lut_tabClass( m_parameter.Find( "layer_2_gain_weight_lut_tab" ));
			// These lookups use the same pattern as the layer tables; the order of the calls has
			// no effect on one another, since each reads a different name.
			this.radial_activity_adj_tab = new radial_activity_adj_tabClass( m_parameter.Find( "radial_activity_adj_tab" ));
			this.radial_gain_adj_tab = new radial_gain_adj_tabClass( m_parameter.Find( "radial_gain_adj_tab" ));
			this.gain_contrast_positive_tab = new gain_contrast_positive_tabClass( m_parameter.Find( "gain_contrast_positive_tab" ));
			this.gain_contrast_negative_tab = new gain_contrast_negative_tabClass( m_parameter.Find( "gain_contrast_negative_tab" ));
			this.skin_gain_tab = new skin_gain_tabClass( m_parameter.Find( "skin_gain_tab" ));
			this.skin_activity_tab = new skin_activity_tabClass( m_parameter.Find( "skin_activity_tab" ));
			this.gain_chroma_positive_tab = new gain_chroma_positive_tabClass( m_parameter.Find( "gain_chroma_positive_tab" ));
			this.gain_chroma_negative_tab = new gain_chroma_negative_tabClass( m_parameter.Find( "gain_chroma_negative_tab" ));
			// Subscribing comes last, after every table is rebuilt. If any constructor above
			// throws, this wrapper is left holding the new node with no subscription on it.
			m_parameter.Modified += new EventHandler( HeaderObject_Modified );
		}
		
		/// <summary>
		/// Re-raises the node's change as this wrapper's event. The sender is replaced with this
		/// and the original EventArgs with a fresh empty one, so handlers cannot tell which node
		/// changed or what the change carried.
		/// </summary>
		private void HeaderObject_Modified( object sender, EventArgs e )
		{
			// With no subscribers the event field is null and the change is dropped silently.
			if( Modified != null )
			{
				Modified( this, new EventArgs());
			}
		}
		
		/// <summary>
		/// Scalar settings are not cached: each access indexes the root node by name, so after a
		/// rebind they read the new node at once. Renaming a property must keep the key string
		/// exactly as it stands.
		/// </summary>
		public Parameter layer_1_gamma_corrected_luma_targetParameter
		{ 
			get { return m_parameter["layer_1_gamma_corrected_luma_target"]; }
		}
		
	/// <summary>
	/// Reading casts the node's Value to int, and writing stores the int back through the same
	/// named node. For example, setting 12 looks the entry up by name and assigns 12 to its Value;
	/// the next read returns 12 as long as the node keeps it as an int.
	/// </summary>
	public int layer_1_gamma_corrected_luma_target
	{
			get { return (int)layer_1_gamma_corrected_luma_targetParameter.Value; }
			set { layer_1_gamma_corrected_luma_targetParameter.Value = value; }
	}
		
		public Parameter layer_1_gain_capParameter
		{ 
			get { return m_parameter["layer_1_gain_cap"]; }
		}
		
	/// <summary>
	/// Float setting: the getter casts Value to float, so whatever the node holds must be accepted
	/// by that cast. Writing 1.5f stores 1.5f through the named node.
	/// </summary>
	public float layer_1_gain_cap
	{
			get { return (float)layer_1_gain_capParameter.Value; }
			set { layer_1_gain_capParameter.Value = value; }
	}
		
		public Parameter layer_1_clamp_ulParameter
		{ 
			get { return m_parameter["layer_1_clamp_ul"]; }
		}
		
	/// <summary>
	/// The upper and lower clamp limits are set independently, and no check here keeps the lower
	/// one at or below the upper one.
	/// </summary>
	public int layer_1_clamp_ul
	{
			get { return (int)layer_1_clamp_ulParameter.Value; }
			set { layer_1_clamp_ulParameter.Value = value; }
	}
		
		public Parameter layer_1_clamp_llParameter
		{ 
			get { return m_parameter["layer_1_clamp_ll"]; }
		}
		
	/// <summary>
	/// Writing here does not touch the upper limit; each limit is a separate named node.
	/// </summary>
	public int layer_1_clamp_ll
	{
			get { return (int)layer_1_clamp_llParameter.Value; }
			set { layer_1_clamp_llParameter.Value = value; }
	}
		
		public Parameter layer_1_norm_scaleParameter
		{ 
			get { return m_parameter["layer_1_norm_scale"]; }
		}
		
	/// <summary>
	/// Each property pair performs two lookups per read-modify-write, once for the get and once for
	/// the set, since neither the node nor the value is held between calls.
	/// </summary>
	public float layer_1_norm_scale
	{
			get { return (float)layer_1_norm_scaleParameter.Value; }
			set { layer_1_norm_scaleParameter.Value = value; }
	}
		
		public Parameter layer_1_activity_clamp_thresholdParameter
		{ 
			get { return m_parameter["layer_1_activity_clamp_threshold"]; }
		}
		
	/// <summary>
	/// Stored as int. The property passes any int through unchanged and applies no range check.
	/// </summary>
	public int layer_1_activity_clamp_threshold
	{
			get { return (int)layer_1_activity_clamp_thresholdParameter.Value; }
			set { layer_1_activity_clamp_thresholdParameter.Value = value; }
	}
		
		public Parameter layer_1_l2_norm_enParameter
		{ 
			get { return m_parameter["layer_1_l2_norm_en"]; }
		}
		
	/// <summary>
	/// Exposed as int rather than bool, so any int value is passed through, with no restriction to
	/// 0 or 1 in this wrapper.
	/// </summary>
	public int layer_1_l2_norm_en
	{
			get { return (int)layer_1_l2_norm_enParameter.Value; }
			set { layer_1_l2_norm_enParameter.Value = value; }
	}
		
		public Parameter layer_1_median_blend_upper_offsetParameter
		{ 
			get { return m_parameter["layer_1_median_blend_upper_offset"]; }
		}
		
	/// <summary>
	/// The upper and lower median blend offsets are independent float nodes; nothing here relates
	/// one to the other.
	/// </summary>
	public float layer_1_median_blend_upper_offset
	{
			get { return (float)layer_1_median_blend_upper_offsetParameter.Value; }
			set { layer_1_median_blend_upper_offsetParameter.Value = value; }
	}
		
		public Parameter layer_1_median_blend_lower_offsetParameter
		{ 
			get { return m_parameter["layer_1_median_blend_lower_offset"]; }
		}
		
	public float layer_1_median_blend_lower_offset
	{
			get { return (float)layer_1_median_blend_lower_offsetParameter.Value; }
			set { layer_1_median_blend_lower_offsetParameter.Value = value; }
	}
		
		public Parameter layer_1_spParameter
		{ 
			get { return m_parameter["layer_1_sp"]; }
		}
		
	/// <summary>
	/// Unsigned setting: negative numbers cannot be assigned through this property, and the getter
	/// relies on the cast to uint succeeding on whatever Value holds.
	/// </summary>
	public uint layer_1_sp
	{
			get { return (uint)layer_1_spParameter.Value; }
			set { layer_1_spParameter.Value = value; }
	}
		
		public Parameter layer_2_clamp_ulParameter
		{ 
			get { return m_parameter["layer_2_clamp_ul"]; }
		}
		
	/// <summary>
	/// The layer 2 scalars cover only the clamp, norm scale, activity threshold and l2 enable
	/// settings. The other layer 1 scalars have no layer 2 counterpart in this class.
	/// </summary>
	public int layer_2_clamp_ul
	{
			get { return (int)layer_2_clamp_ulParameter.Value; }
			set { layer_2_clamp_ulParameter.Value = value; }
	}
		
		public Parameter layer_2_clamp_llParameter
		{ 
			get { return m_parameter["layer_2_clamp_ll"]; }
		}
		
	public int layer_2_clamp_ll
	{
			get { return (int)layer_2_clamp_llParameter.Value; }
			set { layer_2_clamp_llParameter.Value = value; }
	}
		
		public Parameter layer_2_norm_scaleParameter
		{ 
			get { return m_parameter["layer_2_norm_scale"]; }
		}
		
	public float layer_2_norm_scale
	{
			get { return (float)layer_2_norm_scaleParameter.Value; }
			set { layer_2_norm_scaleParameter.Value = value; }
	}
		
		public Parameter layer_2_activity_clamp_thresholdParameter
		{ 
			get { return m_parameter["layer_2_activity_clamp_threshold"]; }
		}
		
	/// <summary>
	/// Same int cast and write-through as its layer 1 counterpart, but on the layer_2 key.
	/// </summary>
	public int layer_2_activity_clamp_threshold
	{
			get { return (int)layer_2_activity_clamp_thresholdParameter.Value; }
			set { layer_2_activity_clamp_thresholdParameter.Value = value; }
	}
		
		public Parameter layer_2_l2_norm_enParameter
		{ 
			get { return m_parameter["layer_2_l2_norm_en"]; }
		}
		
	public int layer_2_l2_norm_en
	{
			get { return (int)layer_2_l2_norm_enParameter.Value; }
			set { layer_2_l2_norm_enParameter.Value = value; }
	}
		
		public Parameter skin_hue_minParameter
		{ 
			get { return m_parameter["skin_hue_min"]; }
		}
		
	/// <summary>
	/// The skin hue minimum and maximum are separate floats, and no ordering between them is
	/// enforced here.
	/// </summary>
	public float skin_hue_min
	{
			get { return (float)skin_hue_minParameter.Value; }
			set { skin_hue_minParameter.Value = value; }
	}
		
		public Parameter skin_hue_maxParameter
		{ 
			get { return m_parameter["skin_hue_max"]; }
		}
		
	public float skin_hue_max
	{
			get { return (float)skin_hue_maxParameter.Value; }
			set { skin_hue_maxParameter.Value = value; }
	}
		
		public Parameter skin_y_minParameter
		{ 
			get { return m_parameter["skin_y_min"]; }
		}
		
	/// <summary>
	/// The luma bounds follow the same rule as the hue bounds: each is read and written on its own
	/// named node.
	/// </summary>
	public float skin_y_min
	{
			get { return (float)skin_y_minParameter.Value; }
			set { skin_y_minParameter.Value = value; }
	}
		
		public Parameter skin_y_maxParameter
		{ 
			get { return m_parameter["skin_y_max"]; }
		}
		
	public float skin_y_max
	{
			get { return (float)skin_y_maxParameter.Value; }
			set { skin_y_maxParameter.Value = value; }
	}
		
		public Parameter skin_saturation_min_ymaxParameter
		{ 
			get { return m_parameter["skin_saturation_min_ymax"]; }
		}
		
	/// <summary>
	/// Four saturation limits are kept as separate floats, a minimum and a maximum at each of two
	/// luma ends; the wrapper applies no relation among them.
	/// </summary>
	public float skin_saturation_min_ymax
	{
			get { return (float)skin_saturation_min_ymaxParameter.Value; }
			set { skin_saturation_min_ymaxParameter.Value = value; }
	}
		
		public Parameter skin_saturation_max_ymaxParameter
		{ 
			get { return m_parameter["skin_saturation_max_ymax"]; }
		}
		
	public float skin_saturation_max_ymax
	{
			get { return (float)skin_saturation_max_ymaxParameter.Value; }
			set { skin_saturation_max_ymaxParameter.Value = value; }
	}
		
		public Parameter skin_saturation_min_yminParameter
		{ 
			get { return m_parameter["skin_saturation_min_ymin"]; }
		}
		
	public float skin_saturation_min_ymin
	{
			get { return (float)skin_saturation_min_yminParameter.Value; }
			set { skin_saturation_min_yminParameter.Value = value; }
	}
		
		public Parameter skin_saturation_max_yminParameter
		{ 
			get { return m_parameter["skin_saturation_max_ymin"]; }
		}
		
	public float skin_saturation_max_ymin
	{
			get { return (float)skin_saturation_max_yminParameter.Value; }
			set { skin_saturation_max_yminParameter.Value = value; }
	}
		
		public Parameter skin_boundary_probabilityParameter
		{ 
			get { return m_parameter["skin_boundary_probability"]; }
		}
		
	/// <summary>
	/// Another unsigned setting; the same uint cast rules apply as for layer_1_sp.
	/// </summary>
	public uint skin_boundary_probability
	{
			get { return (uint)skin_boundary_probabilityParameter.Value; }
			set { skin_boundary_probabilityParameter.Value = value; }
	}
		
		public Parameter skin_percentParameter
		{ 
			get { return m_parameter["skin_percent"]; }
		}
		
	/// <summary>
	/// Float value passed through as is; any range the value should have is not checked in this
	/// wrapper.
	/// </summary>
	public float skin_percent
	{
			get { return (float)skin_percentParameter.Value; }
			set { skin_percentParameter.Value = value; }
	}
		
		public Parameter skin_nonskin_to_skin_qratioParameter
		{ 
			get { return m_parameter["skin_nonskin_to_skin_qratio"]; }
		}
		
	public float skin_nonskin_to_skin_qratio
	{
			get { return (float)skin_nonskin_to_skin_qratioParameter.Value; }
			set { skin_nonskin_to_skin_qratioParameter.Value = value; }
	}
		
		public Parameter flat_thresoldParameter
		{ 
			get { return m_parameter["flat_thresold"]; }
		}
		
	/// <summary>
	/// The key string is spelled exactly like the property, so both must stay in step if either
	/// changes.
	/// </summary>
	public int flat_thresold
	{
			get { return (int)flat_thresoldParameter.Value; }
			set { flat_thresoldParameter.Value = value; }
	}
		
		public Parameter max_smoothing_clampParameter
		{ 
			get { return m_parameter["max_smoothing_clamp"]; }
		}
		
	public int max_smoothing_clamp
	{
			get { return (int)max_smoothing_clampParameter.Value; }
			set { max_smoothing_clampParameter.Value = value; }
	}
		
		public Parameter corner_thresholdParameter
		{ 
			get { return m_parameter["corner_threshold"]; }
		}
		
	/// <summary>
	/// Float cast on read, with the value stored unchanged on write.
	/// </summary>
	public float corner_threshold
	{
			get { return (float)corner_thresholdParameter.Value; }
			set { corner_thresholdParameter.Value = value; }
	}
		
		public Parameter smoothing_strengthParameter
		{ 
			get { return m_parameter["smoothing_strength"]; }
		}
		
	public float smoothing_strength
	{
			get { return (float)smoothing_strengthParameter.Value; }
			set { smoothing_strengthParameter.Value = value; }
	}
		
		public Parameter face_boundaryParameter
		{ 
			get { return m_parameter["face_boundary"]; }
		}
		
	/// <summary>
	/// The face boundary and transition are independent float nodes read fresh on every access.
	/// </summary>
	public float face_boundary
	{
			get { return (float)face_boundaryParameter.Value; }
			set { face_boundaryParameter.Value = value; }
	}
		
		public Parameter face_transitionParameter
		{ 
			get { return m_parameter["face_transition"]; }
		}
		
	public float face_transition
	{
			get { return (float)face_transitionParameter.Value; }
			set { face_transitionParameter.Value = value; }
	}
	
/// <summary>
/// Binds the child node for one int coefficient table and exposes it through a typed array helper.
/// It follows the same bind, detach and re-raise pattern as the outer class, only smaller.
/// </summary>
public class layer_1_hpf_symmetric_coeff_tabClass
{
		/// <summary>
		/// Child node found by the outer Initialize under this table's name; null while the wrapper
		/// is unbound.
		/// </summary>
		protected Parameter m_parameter;
		
		///<summary>Constructor</summary>
		public layer_1_hpf_symmetric_coeff_tabClass(Parameter parameter = null)
		{
			m_parameter = null;
			// When the outer class passed the result of a Find that came back null, this check
			// leaves the wrapper unbound and its helper null.
			if( parameter != null )
			{
				Initialize( parameter );
			}
		}
		
		
		///<_summary>Parameter</summary>
		public Parameter Parameter
		{
			get { return m_parameter; }
			// Rebinding replaces the helper instance too, so code holding the old helper keeps
			// reading the old node.
			set { Initialize( value ); }
		}
		
		public event EventHandler Modified;
		
		/// <summary>
		/// Initialize
		/// </summary>
		private void Initialize( Parameter parameter )
		{
			// Only the previous node is detached, which keeps a single forwarding subscription per
			// wrapper across rebinds.
			if( m_parameter != null )
				m_parameter.Modified -= new EventHandler( HeaderObject_Modified );
				
			m_parameter = parameter;
			
		
			// Find is called on this child node, not the root, and the array is looked up under
			// the table's name without the _tab suffix.
			this.layer_1_hpf_symmetric_coeff = new ParameterSimpleTypeArrayHelper<int>( m_parameter.Find( "layer_1_hpf_symmetric_coeff" ));
			// Subscribed after the helper exists, so a forwarded event can already be served
			// through the new helper.
			m_parameter.Modified += new EventHandler( HeaderObject_Modified );
		}
		
		/// <summary>
		/// Forwards with this wrapper as sender; the outer class does not subscribe to it, so only
		/// callers that attach here directly hear it.
		/// </summary>
		private void HeaderObject_Modified( object sender, EventArgs e )
		{
			if( Modified != null )
			{
				Modified( this, new EventArgs());
			}
		}
	/// <summary>
	/// Private set means only Initialize replaces the helper. Read it through this property rather
	/// than caching it, because each rebind creates a new instance.
	/// </summary>
	public ParameterSimpleTypeArrayHelper<int> layer_1_hpf_symmetric_coeff { get; private set; }
}
	
/// <summary>
/// Same structure as the high-pass wrapper, bound to the int low-pass coefficient table.
/// </summary>
public class layer_1_lpf_symmetric_coeff_tabClass
{
		protected Parameter m_parameter;
		
		///<summary>Constructor</summary>
		public layer_1_lpf_symmetric_coeff_tabClass(Parameter parameter = null)
		{
			m_parameter = null;
			if( parameter != null )
			{
				// Binding happens only for a non-null node; otherwise every member except the
				// event stays at its default.
				Initialize( parameter );
			}
		}
		
		
		///<_summary>Parameter</summary>
		public Parameter Parameter
		{
			get { return m_parameter; }
			set { Initialize( value ); }
		}
		
		public event EventHandler Modified;
		
		/// <summary>
		/// Initialize
		/// </summary>
		private void Initialize( Parameter parameter )
		{
			if( m_parameter != null )
				m_parameter.Modified -= new EventHandler( HeaderObject_Modified );
				
			m_parameter = parameter;
			
		
			// The element type int here must match what the node stores, since the helper is typed
			// by this argument.
			this.layer_1_lpf_symmetric_coeff = new ParameterSimpleTypeArrayHelper<int>( m_parameter.Find( "layer_1_lpf_symmetric_coeff" ));
			m_parameter.Modified += new EventHandler( HeaderObject_Modified );
		}
		
		private void HeaderObject_Modified( object sender, EventArgs e )
		{
			if( Modified != null )
			{
				Modified( this, new EventArgs());
			}
		}
	public ParameterSimpleTypeArrayHelper<int> layer_1_lpf_symmetric_coeff { get; private set; }
}
	
/// <summary>
/// Wrapper for the int band-pass activity coefficients, bound and forwarded as in the other table
/// wrappers.
/// </summary>
public class layer_1_activity_band_pass_coeff_tabClass
{
		protected Parameter m_parameter;
		
		///<summary>Constructor</summary>
		public layer_1_activity_band_pass_coeff_tabClass(Parameter parameter = null)
		{
			m_parameter = null;
			if( parameter != null )
			{
				Initialize( parameter );
			}
		}
		
		
		///<_summary>Parameter</summary>
		public Parameter Parameter
		{
			get { return m_parameter; }
			set { Initialize( value ); }
		}
		
		public event EventHandler Modified;
		
		/// <summary>
		/// Initialize
		/// </summary>
		private void Initialize( Parameter parameter )
		{
			// Without this detach, a rebind would leave the old node still calling this wrapper,
			// so changes in either tree would raise Modified.
			if( m_parameter != null )
				m_parameter.Modified -= new EventHandler( HeaderObject_Modified );
				
			m_parameter = parameter;
			
		
			// The helper receives whatever Find returns for the inner name; this code does not
			// check that result.
			this.layer_1_activity_band_pass_coeff = new ParameterSimpleTypeArrayHelper<int>( m_parameter.Find( "layer_1_activity_band_pass_coeff" ));
			m_parameter.Modified += new EventHandler( HeaderObject_Modified );
		}
		
		private void HeaderObject_Modified( object sender, EventArgs e )
		{
			if( Modified != null )
			{
				Modified( this, new EventArgs());
			}
		}
	public ParameterSimpleTypeArrayHelper<int> layer_1_activity_band_pass_coeff { get; private set; }
}
	
/// <summary>
/// Float table wrapper; its helper is typed as float, unlike the int coefficient tables of this
/// layer.
/// </summary>
public class layer_1_activity_normalization_lut_tabClass
{
		protected Parameter m_parameter;
		
		///<summary>Constructor</summary>
		public layer_1_activity_normalization_lut_tabClass(Parameter parameter = null)
		{
			m_parameter = null;
			if( parameter != null )
			{
				Initialize( parameter );
			}
		}
		
		
		///<_summary>Parameter</summary>
		public Parameter Parameter
		{
			get { return m_parameter; }
			set { Initialize( value ); }
		}
		
		public event EventHandler Modified;
		
		/// <summary>
		/// Initialize
		/// </summary>
		private void Initialize( Parameter parameter )
		{
			if( m_parameter != null )
				m_parameter.Modified -= new EventHandler( HeaderObject_Modified );
				
			m_parameter = parameter;
			
		
			// The helper is created fresh on every Initialize, so any helper state is reset on
			// rebind.
			this.layer_1_activity_normalization_lut = new ParameterSimpleTypeArrayHelper<float>( m_parameter.Find( "layer_1_activity_normalization_lut" ));
			m_parameter.Modified += new EventHandler( HeaderObject_Modified );
		}
		
		private void HeaderObject_Modified( object sender, EventArgs e )
		{
			if( Modified != null )
			{
				Modified( this, new EventArgs());
			}
		}
	public ParameterSimpleTypeArrayHelper<float> layer_1_activity_normalization_lut { get; private set; }
}
	
/// <summary>
/// Wraps the float weight modulation table with the same bind and forward steps.
/// </summary>
public class layer_1_weight_modulation_lut_tabClass
{
		protected Parameter m_parameter;
		
		///<summary>Constructor</summary>
		public layer_1_weight_modulation_lut_tabClass(Parameter parameter = null)
		{
			m_parameter = null;
			if( parameter != null )
			{
				Initialize( parameter );
			}
		}
		
		
		///<_summary>Parameter</summary>
		public Parameter Parameter
		{
			get { return m_parameter; }
			// Equivalent to constructing a new wrapper on the value, except that the existing
			// event subscribers are kept.
			set { Initialize( value ); }
		}
		
		public event EventHandler Modified;
		
		/// <summary>
		/// Initialize
		/// </summary>
		private void Initialize( Parameter parameter )
		{
			if( m_parameter != null )
				m_parameter.Modified -= new EventHandler( HeaderObject_Modified );
				
			m_parameter = parameter;
			
		
			this.layer_1_weight_modulation_lut = new ParameterSimpleTypeArrayHelper<float>( m_parameter.Find( "layer_1_weight_modulation_lut" ));
			m_parameter.Modified += new EventHandler( HeaderObject_Modified );
		}
		
		private void HeaderObject_Modified( object sender, EventArgs e )
		{
			if( Modified != null )
			{
				Modified( this, new EventArgs());
			}
		}
	public ParameterSimpleTypeArrayHelper<float> layer_1_weight_modulation_lut { get; private set; }
}
	
/// <summary>
/// Wraps the soft threshold table, the only layer 1 table whose elements are uint.
/// </summary>
public class layer_1_soft_threshold_lut_tabClass
{
		protected Parameter m_parameter;
		
		///<summary>Constructor</summary>
		public layer_1_soft_threshold_lut_tabClass(Parameter parameter = null)
		{
			m_parameter = null;
			if( parameter != null )
			{
				Initialize( parameter );
			}
		}
		
		
		///<_summary>Parameter</summary>
		public Parameter Parameter
		{
			get { return m_parameter; }
			set { Initialize( value ); }
		}
		
		public event EventHandler Modified;
		
		/// <summary>
		/// Initialize
		/// </summary>
		private void Initialize( Parameter parameter )
		{
			if( m_parameter != null )
				m_parameter.Modified -= new EventHandler( HeaderObject_Modified );
				
			m_parameter = parameter;
			
		
			// The uint type argument means the elements are handled as unsigned values through
			// this helper.
			this.layer_1_soft_threshold_lut = new ParameterSimpleTypeArrayHelper<uint>( m_parameter.Find( "layer_1_soft_threshold_lut" ));
			m_parameter.Modified += new EventHandler( HeaderObject_Modified );
		}
		
		private void HeaderObject_Modified( object sender, EventArgs e )
		{
			if( Modified != null )
			{
				Modified( this, new EventArgs());
			}
		}
	public ParameterSimpleTypeArrayHelper<uint> layer_1_soft_threshold_lut { get; private set; }
}
	
/// <summary>
/// Wrapper for the float positive gain table; it pairs by name with the negative gain wrapper, but
/// the two share no state.
/// </summary>
public class layer_1_gain_positive_lut_tabClass
{
		protected Parameter m_parameter;
		
		///<summary>Constructor</summary>
		public layer_1_gain_positive_lut_tabClass(Parameter parameter = null)
		{
			m_parameter = null;
			if( parameter != null )
			{
				Initialize( parameter );
			}
		}
		
		
		///<_summary>Parameter</summary>
		public Parameter Parameter
		{
			get { return m_parameter; }
			set { Initialize( value ); }
		}
		
		public event EventHandler Modified;
		
		/// <summary>
		/// Initialize
		/// </summary>
		private void Initialize( Parameter parameter )
		{
			if( m_parameter != null )
				m_parameter.Modified -= new EventHandler( HeaderObject_Modified );
				
			m_parameter = parameter;
			
		
			// Find on the child node resolves the inner array under the name without the _tab
			// suffix.
			this.layer_1_gain_positive_lut = new ParameterSimpleTypeArrayHelper<float>( m_parameter.Find( "layer_1_gain_positive_lut" ));
			m_parameter.Modified += new EventHandler( HeaderObject_Modified );
		}
		
		private void HeaderObject_Modified( object sender, EventArgs e )
		{
			if( Modified != null )
			{
				Modified( this, new EventArgs());
			}
		}
	public ParameterSimpleTypeArrayHelper<float> layer_1_gain_positive_lut { get; private set; }
}
	
/// <summary>
/// Wrapper for the float negative gain table, built the same way as its positive counterpart.
/// </summary>
public class layer_1_gain_negative_lut_tabClass
{
		protected Parameter m_parameter;
		
		///<summary>Constructor</summary>
		public layer_1_gain_negative_lut_tabClass(Parameter parameter = null)
		{
			m_parameter = null;
			if( parameter != null )
			{
				Initialize( parameter );
			}
		}
		
		
		///<_summary>Parameter</summary>
		public Parameter Parameter
		{
			get { return m_parameter; }
			set { Initialize( value ); }
		}
		
		public event EventHandler Modified;
		
		/// <summary>
		/// Initialize
		/// </summary>
		private void Initialize( Parameter parameter )
		{
			if( m_parameter != null )
				m_parameter.Modified -= new EventHandler( HeaderObject_Modified );
				
			m_parameter = parameter;
			
		
			this.layer_1_gain_negative_lut = new ParameterSimpleTypeArrayHelper<float>( m_parameter.Find( "layer_1_gain_negative_lut" ));
			m_parameter.Modified += new EventHandler( HeaderObject_Modified );
		}
		
		private void HeaderObject_Modified( object sender, EventArgs e )
		{
			// A null event field means nobody listens, and the forwarded change is discarded.
			if( Modified != null )
			{
				Modified( this, new EventArgs());
			}
		}
	public ParameterSimpleTypeArrayHelper<float> layer_1_gain_negative_lut { get; private set; }
}
	
/// <summary>
/// Wraps the float gain weight table of layer 1.
/// </summary>
public class layer_1_gain_weight_lut_tabClass
{
		protected Parameter m_parameter;
		
		///<summary>Constructor</summary>
		public layer_1_gain_weight_lut_tabClass(Parameter parameter = null)
		{
			m_parameter = null;
			if( parameter != null )
			{
				Initialize( parameter );
			}
		}
		
		
		///<_summary>Parameter</summary>
		public Parameter Parameter
		{
			get { return m_parameter; }
			set { Initialize( value ); }
		}
		
		public event EventHandler Modified;
		
		/// <summary>
		/// Initialize
		/// </summary>
		private void Initialize( Parameter parameter )
		{
			if( m_parameter != null )
				m_parameter.Modified -= new EventHandler( HeaderObject_Modified );
				
			m_parameter = parameter;
			
		
			// Like the other helpers, it is replaced rather than updated when the wrapper is
			// rebound.
			this.layer_1_gain_weight_lut = new ParameterSimpleTypeArrayHelper<float>( m_parameter.Find( "layer_1_gain_weight_lut" ));
			m_parameter.Modified += new EventHandler( HeaderObject_Modified );
		}
		
		private void HeaderObject_Modified( object sender, EventArgs e )
		{
			if( Modified != null )
			{
				Modified( this, new EventArgs());
			}
		}
	public ParameterSimpleTypeArrayHelper<float> layer_1_gain_weight_lut { get; private set; }
}
	
/// <summary>
/// First of the layer 2 wrappers; it matches its layer 1 counterpart except for the names it looks
/// up.
/// </summary>
public class layer_2_hpf_symmetric_coeff_tabClass
{
		protected Parameter m_parameter;
		
		///<summary>Constructor</summary>
		public layer_2_hpf_symmetric_coeff_tabClass(Parameter parameter = null)
		{
			m_parameter = null;
			if( parameter != null )
			{
				Initialize( parameter );
			}
		}
		
		
		///<_summary>Parameter</summary>
		public Parameter Parameter
		{
			get { return m_parameter; }
			set { Initialize( value ); }
		}
		
		public event EventHandler Modified;
		
		/// <summary>
		/// Initialize
		/// </summary>
		private void Initialize( Parameter parameter )
		{
			if( m_parameter != null )
				m_parameter.Modified -= new EventHandler( HeaderObject_Modified );
				
			m_parameter = parameter;
			
		
			// Layer 2 reads its own inner name, so editing this helper does not affect the layer 1
			// high-pass table through these wrappers.
			this.layer_2_hpf_symmetric_coeff = new ParameterSimpleTypeArrayHelper<int>( m_parameter.Find( "layer_2_hpf_symmetric_coeff" ));
			m_parameter.Modified += new EventHandler( HeaderObject_Modified );
		}
		
		private void HeaderObject_Modified( object sender, EventArgs e )
		{
			if( Modified != null )
			{
				Modified( this, new EventArgs());
			}
		}
	public ParameterSimpleTypeArrayHelper<int> layer_2_hpf_symmetric_coeff { get; private set; }
}
	
/// <summary>
/// Layer 2 low-pass coefficient wrapper, int elements.
/// </summary>
public class layer_2_lpf_symmetric_coeff_tabClass
{
		protected Parameter m_parameter;
		
		///<summary>Constructor</summary>
		public layer_2_lpf_symmetric_coeff_tabClass(Parameter parameter = null)
		{
			m_parameter = null;
			if( parameter != null )
			{
				Initialize( parameter );
			}
		}
		
		
		///<_summary>Parameter</summary>
		public Parameter Parameter
		{
			get { return m_parameter; }
			set { Initialize( value ); }
		}
		
		public event EventHandler Modified;
		
		/// <summary>
		/// Initialize
		/// </summary>
		private void Initialize( Parameter parameter )
		{
			if( m_parameter != null )
				m_parameter.Modified -= new EventHandler( HeaderObject_Modified );
				
			m_parameter = parameter;
			
		
			this.layer_2_lpf_symmetric_coeff = new ParameterSimpleTypeArrayHelper<int>( m_parameter.Find( "layer_2_lpf_symmetric_coeff" ));
			m_parameter.Modified += new EventHandler( HeaderObject_Modified );
		}
		
		private void HeaderObject_Modified( object sender, EventArgs e )
		{
			if( Modified != null )
			{
				Modified( this, new EventArgs());
			}
		}
	public ParameterSimpleTypeArrayHelper<int> layer_2_lpf_symmetric_coeff { get; private set; }
}
	
/// <summary>
/// Layer 2 band-pass activity coefficient wrapper, int elements.
/// </summary>
public class layer_2_activity_band_pass_coeff_tabClass
{
		protected Parameter m_parameter;
		
		///<summary>Constructor</summary>
		public layer_2_activity_band_pass_coeff_tabClass(Parameter parameter = null)
		{
			m_parameter = null;
			if( parameter != null )
			{
				Initialize( parameter );
			}
		}
		
		
		///<_summary>Parameter</summary>
		public Parameter Parameter
		{
			get { return m_parameter; }
			set { Initialize( value ); }
		}
		
		public event EventHandler Modified;
		
		/// <summary>
		/// Initialize
		/// </summary>
		private void Initialize( Parameter parameter )
		{
			if( m_parameter != null )
				m_parameter.Modified -= new EventHandler( HeaderObject_Modified );
				
			m_parameter = parameter;
			
		
			this.layer_2_activity_band_pass_coeff = new ParameterSimpleTypeArrayHelper<int>( m_parameter.Find( "layer_2_activity_band_pass_coeff" ));
			m_parameter.Modified += new EventHandler( HeaderObject_Modified );
		}
		
		private void HeaderObject_Modified( object sender, EventArgs e )
		{
			if( Modified != null )
			{
				Modified( this, new EventArgs());
			}
		}
	public ParameterSimpleTypeArrayHelper<int> layer_2_activity_band_pass_coeff { get; private set; }
}
	
/// <summary>
/// Layer 2 activity normalization wrapper, float elements.
/// </summary>
public class layer_2_activity_normalization_lut_tabClass
{
		protected Parameter m_parameter;
		
		///<summary>Constructor</summary>
		public layer_2_activity_normalization_lut_tabClass(Parameter parameter = null)
		{
			m_parameter = null;
			if( parameter != null )
			{
				Initialize( parameter );
			}
		}
		
		
		///<_summary>Parameter</summary>
		public Parameter Parameter
		{
			get { return m_parameter; }
			set { Initialize( value ); }
		}
		
		public event EventHandler Modified;
		
		/// <summary>
		/// Initialize
		/// </summary>
		private void Initialize( Parameter parameter )
		{
			// The same detach-before-store order as in every wrapper; reversing it would
			// unsubscribe from the new node instead of the old one.
			if( m_parameter != null )
				m_parameter.Modified -= new EventHandler( HeaderObject_Modified );
				
			m_parameter = parameter;
			
		
			this.layer_2_activity_normalization_lut = new ParameterSimpleTypeArrayHelper<float>( m_parameter.Find( "layer_2_activity_normalization_lut" ));
			m_parameter.Modified += new EventHandler( HeaderObject_Modified );
		}
		
		private void HeaderObject_Modified( object sender, EventArgs e )
		{
			if( Modified != null )
			{
				Modified( this, new EventArgs());
			}
		}
	public ParameterSimpleTypeArrayHelper<float> layer_2_activity_normalization_lut { get; private set; }
}
	
/// <summary>
/// Layer 2 weight modulation wrapper, float elements.
/// </summary>
public class layer_2_weight_modulation_lut_tabClass
{
		protected Parameter m_parameter;
		
		///<summary>Constructor</summary>
		public layer_2_weight_modulation_lut_tabClass(Parameter parameter = null)
		{
			m_parameter = null;
			if( parameter != null )
			{
				Initialize( parameter );
			}
		}
		
		
		///<_summary>Parameter</summary>
		public Parameter Parameter
		{
			get { return m_parameter; }
			set { Initialize( value ); }
		}
		
		public event EventHandler Modified;
		
		/// <summary>
		/// Initialize
		/// </summary>
		private void Initialize( Parameter parameter )
		{
			if( m_parameter != null )
				m_parameter.Modified -= new EventHandler( HeaderObject_Modified );
				
			m_parameter = parameter;
			
		
			this.layer_2_weight_modulation_lut = new ParameterSimpleTypeArrayHelper<float>( m_parameter.Find( "layer_2_weight_modulation_lut" ));
			m_parameter.Modified += new EventHandler( HeaderObject_Modified );
		}
		
		private void HeaderObject_Modified( object sender, EventArgs e )
		{
			if( Modified != null )
			{
				Modified( this, new EventArgs());
			}
		}
	public ParameterSimpleTypeArrayHelper<float> layer_2_weight_modulation_lut { get; private set; }
}
	
/// <summary>
/// Layer 2 soft threshold wrapper, which like layer 1 uses uint elements.
/// </summary>
public class layer_2_soft_threshold_lut_tabClass
{
		protected Parameter m_parameter;
		
		///<summary>Constructor</summary>
		public layer_2_soft_threshold_lut_tabClass(Parameter parameter = null)
		{
			m_parameter = null;
			if( parameter != null )
			{
				Initialize( parameter );
			}
		}
		
		
		///<_summary>Parameter</summary>
		public Parameter Parameter
		{
			get { return m_parameter; }
			set { Initialize( value ); }
		}
		
		public event EventHandler Modified;
		
		/// <summary>
		/// Initialize
		/// </summary>
		private void Initialize( Parameter parameter )
		{
			if( m_parameter != null )
				m_parameter.Modified -= new EventHandler( HeaderObject_Modified );
				
			m_parameter = parameter;
			
		
			this.layer_2_soft_threshold_lut = new ParameterSimpleTypeArrayHelper<uint>( m_parameter.Find( "layer_2_soft_threshold_lut" ));
			m_parameter.Modified += new EventHandler( HeaderObject_Modified );
		}
		
		private void HeaderObject_Modified( object sender, EventArgs e )
		{
			if( Modified != null )
			{
				Modified( this, new EventArgs());
			}
		}
	public ParameterSimpleTypeArrayHelper<uint> layer_2_soft_threshold_lut { get; private set; }
}
	
/// <summary>
/// Layer 2 positive gain wrapper, float elements.
/// </summary>
public class layer_2_gain_positive_lut_tabClass
{
		protected Parameter m_parameter;
		
		///<summary>Constructor</summary>
		public layer_2_gain_positive_lut_tabClass(Parameter parameter = null)
		{
			m_parameter = null;
			if( parameter != null )
			{
				Initialize( parameter );
			}
		}
		
		
		///<_summary>Parameter</summary>
		public Parameter Parameter
		{
			get { return m_parameter; }
			set { Initialize( value ); }
		}
		
		public event EventHandler Modified;
		
		/// <summary>
		/// Initialize
		/// </summary>
		private void Initialize( Parameter parameter )
		{
			if( m_parameter != null )
				m_parameter.Modified -= new EventHandler( HeaderObject_Modified );
				
			m_parameter = parameter;
			
		
			this.layer_2_gain_positive_lut = new ParameterSimpleTypeArrayHelper<float>( m_parameter.Find( "layer_2_gain_positive_lut" ));
			m_parameter.Modified += new EventHandler( HeaderObject_Modified );
		}
		
		private void HeaderObject_Modified( object sender, EventArgs e )
		{
			if( Modified != null )
			{
				Modified( this, new EventArgs());
			}
		}
	public ParameterSimpleTypeArrayHelper<float> layer_2_gain_positive_lut { get; private set; }
}
	
/// <summary>
/// Layer 2 negative gain wrapper, float elements.
/// </summary>
public class layer_2_gain_negative_lut_tabClass
{
		protected Parameter m_parameter;
		
		///<summary>Constructor</summary>
		public layer_2_gain_negative_lut_tabClass(Parameter parameter = null)
		{
			m_parameter = null;
			if( parameter != null )
			{
				Initialize( parameter );
			}
		}
		
		
		///<_summary>Parameter</summary>
		public Parameter Parameter
		{
			get { return m_parameter; }
			set { Initialize( value ); }
		}
		
		public event EventHandler Modified;
		
		/// <summary>
		/// Initialize
		/// </summary>
		private void Initialize( Parameter parameter )
		{
			if( m_parameter != null )
				m_parameter.Modified -= new EventHandler( HeaderObject_Modified );
				
			m_parameter = parameter;
			
		
			this.layer_2_gain_negative_lut = new ParameterSimpleTypeArrayHelper<float>( m_parameter.Find( "layer_2_gain_negative_lut" ));
			m_parameter.Modified += new EventHandler( HeaderObject_Modified );
		}
		
		private void HeaderObject_Modified( object sender, EventArgs e )
		{
			if( Modified != null )
			{
				Modified( this, new EventArgs());
			}
		}
	public ParameterSimpleTypeArrayHelper<float> layer_2_gain_negative_lut { get; private set; }
}
	
/// <summary>
/// Layer 2 gain weight wrapper, float elements.
/// </summary>
public class layer_2_gain_weight_lut_tabClass
{
		protected Parameter m_parameter;
		
		///<summary>Constructor</summary>
		public layer_2_gain_weight_lut_tabClass(Parameter parameter = null)
		{
			m_parameter = null;
			if( parameter != null )
			{
				Initialize( parameter );
			}
		}
		
		
		///<_summary>Parameter</summary>
		public Parameter Parameter
		{
			get { return m_parameter; }
			set { Initialize( value ); }
		}
		
		public event EventHandler Modified;
		
		/// <summary>
		/// Initialize
		/// </summary>
		private void Initialize( Parameter parameter )
		{
			if( m_parameter != null )
				m_parameter.Modified -= new EventHandler( HeaderObject_Modified );
				
			m_parameter = parameter;
			
		
			this.layer_2_gain_weight_lut = new ParameterSimpleTypeArrayHelper<float>( m_parameter.Find( "layer_2_gain_weight_lut" ));
			m_parameter.Modified += new EventHandler( HeaderObject_Modified );
		}
		
		private void HeaderObject_Modified( object sender, EventArgs e )
		{
			if( Modified != null )
			{
				Modified( this, new EventArgs());
			}
		}
	public ParameterSimpleTypeArrayHelper<float> layer_2_gain_weight_lut { get; private set; }
}
	
/// <summary>
/// Wraps the float radial activity adjustment table, which is not tied to either layer by name.
/// </summary>
public class radial_activity_adj_tabClass
{
		protected Parameter m_parameter;
		
		///<summary>Constructor</summary>
		public radial_activity_adj_tabClass(Parameter parameter = null)
		{
			m_parameter = null;
			if( parameter != null )
			{
				Initialize( parameter );
			}
		}
		
		
		///<_summary>Parameter</summary>
		public Parameter Parameter
		{
			get { return m_parameter; }
			set { Initialize( value ); }
		}
		
		public event EventHandler Modified;
		
		/// <summary>
		/// Initialize
		/// </summary>
		private void Initialize( Parameter parameter )
		{
			if( m_parameter != null )
				m_parameter.Modified -= new EventHandler( HeaderObject_Modified );
				
			m_parameter = parameter;
			
		
			this.radial_activity_adj = new ParameterSimpleTypeArrayHelper<float>( m_parameter.Find( "radial_activity_adj" ));
			m_parameter.Modified += new EventHandler( HeaderObject_Modified );
		}
		
		private void HeaderObject_Modified( object sender, EventArgs e )
		{
			if( Modified != null )
			{
				Modified( this, new EventArgs());
			}
		}
	public ParameterSimpleTypeArrayHelper<float> radial_activity_adj { get; private set; }
}
	
/// <summary>
/// Wraps the float radial gain adjustment table.
/// </summary>
public class radial_gain_adj_tabClass
{
		protected Parameter m_parameter;
		
		///<summary>Constructor</summary>
		public radial_gain_adj_tabClass(Parameter parameter = null)
		{
			m_parameter = null;
			if( parameter != null )
			{
				Initialize( parameter );
			}
		}
		
		
		///<_summary>Parameter</summary>
		public Parameter Parameter
		{
			get { return m_parameter; }
			set { Initialize( value ); }
		}
		
		public event EventHandler Modified;
		
		/// <summary>
		/// Initialize
		/// </summary>
		private void Initialize( Parameter parameter )
		{
			if( m_parameter != null )
				m_parameter.Modified -= new EventHandler( HeaderObject_Modified );
				
			m_parameter = parameter;
			
		
			this.radial_gain_adj = new ParameterSimpleTypeArrayHelper<float>( m_parameter.Find( "radial_gain_adj" ));
			m_parameter.Modified += new EventHandler( HeaderObject_Modified );
		}
		
		private void HeaderObject_Modified( object sender, EventArgs e )
		{
			if( Modified != null )
			{
				Modified( this, new EventArgs());
			}
		}
	public ParameterSimpleTypeArrayHelper<float> radial_gain_adj { get; private set; }
}
	
/// <summary>
/// Wraps the float positive contrast gain table.
/// </summary>
public class gain_contrast_positive_tabClass
{
		protected Parameter m_parameter;
		
		///<summary>Constructor</summary>
		public gain_contrast_positive_tabClass(Parameter parameter = null)
		{
			m_parameter = null;
			if( parameter != null )
			{
				Initialize( parameter );
			}
		}
		
		
		///<_summary>Parameter</summary>
		public Parameter Parameter
		{
			get { return m_parameter; }
			set { Initialize( value ); }
		}
		
		public event EventHandler Modified;
		
		/// <summary>
		/// Initialize
		/// </summary>
		private void Initialize( Parameter parameter )
		{
			if( m_parameter != null )
				m_parameter.Modified -= new EventHandler( HeaderObject_Modified );
				
			m_parameter = parameter;
			
		
			this.gain_contrast_positive = new ParameterSimpleTypeArrayHelper<float>( m_parameter.Find( "gain_contrast_positive" ));
			m_parameter.Modified += new EventHandler( HeaderObject_Modified );
		}
		
		private void HeaderObject_Modified( object sender, EventArgs e )
		{
			if( Modified != null )
			{
				Modified( this, new EventArgs());
			}
		}
	public ParameterSimpleTypeArrayHelper<float> gain_contrast_positive { get; private set; }
}
	
/// <summary>
/// Wraps the float negative contrast gain table.
/// </summary>
public class gain_contrast_negative_tabClass
{
		protected Parameter m_parameter;
		
		///<summary>Constructor</summary>
		public gain_contrast_negative_tabClass(Parameter parameter = null)
		{
			m_parameter = null;
			if( parameter != null )
			{
				Initialize( parameter );
			}
		}
		
		
		///<_summary>Parameter</summary>
		public Parameter Parameter
		{
			get { return m_parameter; }
			set { Initialize( value ); }
		}
		
		public event EventHandler Modified;
		
		/// <summary>
		/// Initialize
		/// </summary>
		private void Initialize( Parameter parameter )
		{
			if( m_parameter != null )
				m_parameter.Modified -= new EventHandler( HeaderObject_Modified );
				
			m_parameter = parameter;
			
		
			this.gain_contrast_negative = new ParameterSimpleTypeArrayHelper<float>( m_parameter.Find( "gain_contrast_negative" ));
			m_parameter.Modified += new EventHandler( HeaderObject_Modified );
		}
		
		private void HeaderObject_Modified( object sender, EventArgs e )
		{
			if( Modified != null )
			{
				Modified( this, new EventArgs());
			}
		}
	public ParameterSimpleTypeArrayHelper<float> gain_contrast_negative { get; private set; }
}
	
/// <summary>
/// Wraps the float skin gain table; the scalar skin settings live on the outer class, not here.
/// </summary>
public class skin_gain_tabClass
{
		protected Parameter m_parameter;
		
		///<summary>Constructor</summary>
		public skin_gain_tabClass(Parameter parameter = null)
		{
			m_parameter = null;
			if( parameter != null )
			{
				Initialize( parameter );
			}
		}
		
		
		///<_summary>Parameter</summary>
		public Parameter Parameter
		{
			get { return m_parameter; }
			set { Initialize( value ); }
		}
		
		public event EventHandler Modified;
		
		/// <summary>
		/// Initialize
		/// </summary>
		private void Initialize( Parameter parameter )
		{
			if( m_parameter != null )
				m_parameter.Modified -= new EventHandler( HeaderObject_Modified );
				
			m_parameter = parameter;
			
		
			this.skin_gain = new ParameterSimpleTypeArrayHelper<float>( m_parameter.Find( "skin_gain" ));
			m_parameter.Modified += new EventHandler( HeaderObject_Modified );
		}
		
		private void HeaderObject_Modified( object sender, EventArgs e )
		{
			if( Modified != null )
			{
				Modified( this, new EventArgs());
			}
		}
	public ParameterSimpleTypeArrayHelper<float> skin_gain { get; private set; }
}
	
/// <summary>
/// Wraps the float skin activity table.
/// </summary>
public class skin_activity_tabClass
{
		protected Parameter m_parameter;
		
		///<summary>Constructor</summary>
		public skin_activity_tabClass(Parameter parameter = null)
		{
			m_parameter = null;
			if( parameter != null )
			{
				Initialize( parameter );
			}
		}
		
		
		///<_summary>Parameter</summary>
		public Parameter Parameter
		{
			get { return m_parameter; }
			set { Initialize( value ); }
		}
		
		public event EventHandler Modified;
		
		/// <summary>
		/// Initialize
		/// </summary>
		private void Initialize( Parameter parameter )
		{
			if( m_parameter != null )
				m_parameter.Modified -= new EventHandler( HeaderObject_Modified );
				
			m_parameter = parameter;
			
		
			this.skin_activity = new ParameterSimpleTypeArrayHelper<float>( m_parameter.Find( "skin_activity" ));
			m_parameter.Modified += new EventHandler( HeaderObject_Modified );
		}
		
		private void HeaderObject_Modified( object sender, EventArgs e )
		{
			if( Modified != null )
			{
				Modified( this, new EventArgs());
			}
		}
	public ParameterSimpleTypeArrayHelper<float> skin_activity { get; private set; }
}
	
/// <summary>
/// Wraps the float positive chroma gain table.
/// </summary>
public class gain_chroma_positive_tabClass
{
		protected Parameter m_parameter;
		
		///<summary>Constructor</summary>
		public gain_chroma_positive_tabClass(Parameter parameter = null)
		{
			m_parameter = null;
			if( parameter != null )
			{
				Initialize( parameter );
			}
		}
		
		
		///<_summary>Parameter</summary>
		public Parameter Parameter
		{
			get { return m_parameter; }
			set { Initialize( value ); }
		}
		
		public event EventHandler Modified;
		
		/// <summary>
		/// Initialize
		/// </summary>
		private void Initialize( Parameter parameter )
		{
			if( m_parameter != null )
				m_parameter.Modified -= new EventHandler( HeaderObject_Modified );
				
			m_parameter = parameter;
			
		
			this.gain_chroma_positive = new ParameterSimpleTypeArrayHelper<float>( m_parameter.Find( "gain_chroma_positive" ));
			m_parameter.Modified += new EventHandler( HeaderObject_Modified );
		}
		
		private void HeaderObject_Modified( object sender, EventArgs e )
		{
			if( Modified != null )
			{
				Modified( this, new EventArgs());
			}
		}
	public ParameterSimpleTypeArrayHelper<float> gain_chroma_positive { get; private set; }
}
	
/// <summary>
/// Wraps the float negative chroma gain table, the last table the outer Initialize binds.
/// </summary>
public class gain_chroma_negative_tabClass
{
		protected Parameter m_parameter;
		
		///<summary>Constructor</summary>
		public gain_chroma_negative_tabClass(Parameter parameter = null)
		{
			m_parameter = null;
			if( parameter != null )
			{
				Initialize( parameter );
			}
		}
		
		
		///<_summary>Parameter</summary>
		public Parameter Parameter
		{
			get { return m_parameter; }
			set { Initialize( value ); }
		}
		
		public event EventHandler Modified;
		
		/// <summary>
		/// Initialize
		/// </summary>
		private void Initialize( Parameter parameter )
		{
			if( m_parameter != null )
				m_parameter.Modified -= new EventHandler( HeaderObject_Modified );
				
			m_parameter = parameter;
			
		
			this.gain_chroma_negative = new ParameterSimpleTypeArrayHelper<float>( m_parameter.Find( "gain_chroma_negative" ));
			// As in every wrapper, the subscription goes on the node just stored, never on the one
			// passed earlier.
			m_parameter.Modified += new EventHandler( HeaderObject_Modified );
		}
		
		private void HeaderObject_Modified( object sender, EventArgs e )
		{
			if( Modified != null )
			{
				Modified( this, new EventArgs());
			}
		}
	/// <summary>
	/// Null until a non-null node is bound; afterwards replaced only by Initialize.
	/// </summary>
	public ParameterSimpleTypeArrayHelper<float> gain_chroma_negative { get; private set; }
}
	}
}
