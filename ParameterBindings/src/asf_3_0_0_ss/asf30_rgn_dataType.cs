/*
 * Wraps a tree of RalnoZa.Parameter nodes in typed accessors. The outer class binds to one node,
 * exposes its named scalar children as Int32, Single or UInt32 properties, and builds one nested
 * table wrapper per named table child. Each table wrapper holds an indexer object over one named
 * array child and reports that array's Count. Binding happens in Initialize, called from the
 * constructor when a parameter is given or from the Parameter setter; it must run before any
 * scalar or Count is read, since those dereference the stored node. Each level listens to its own
 * node's Modified event and re-raises it as its own Modified, with itself as sender.
 */
using System;

namespace asf_3_0_0_ss
{
	/// <summary>
	/// Top-level binding for one node. All table classes below are declared inside this class, so
	/// outside code names them through it, for example asf30_rgn_dataTypeClass.skin_gain_tabClass,
	/// and their array wrappers one level deeper again.
	/// </summary>
	public class asf30_rgn_dataTypeClass
	{
		/// <summary>
		/// Table wrappers, each created in Initialize from the child found under the same name.
		/// They stay null until a parameter is bound, and every rebind replaces them with new
		/// objects, so a reference a caller kept to an older wrapper still addresses the old tree.
		/// </summary>
		public layer_1_hpf_symmetric_coeff_tabClass layer_1_hpf_symmetric_coeff_tab;
		public layer_1_lpf_symmetric_coeff_tabClass layer_1_lpf_symmetric_coeff_tab;
		public layer_1_activity_band_pass_coeff_tabClass layer_1_activity_band_pass_coeff_tab;
		public layer_1_activity_normalization_lut_tabClass layer_1_activity_normalization_lut_tab;
		public layer_1_weight_modulation_lut_tabClass layer_1_weight_modulation_lut_tab;
		public layer_1_soft_threshold_lut_tabClass layer_1_soft_threshold_lut_tab;
		public layer_1_gain_positive_lut_tabClass layer_1_gain_positive_lut_tab;
		public layer_1_gain_negative_lut_tabClass layer_1_gain_negative_lut_tab;
		public layer_1_gain_weight_lut_tabClass layer_1_gain_weight_lut_tab;
		/// <summary>
		/// The layer_2 tables mirror the layer_1 set name for name and element type for element
		/// type, but each is bound to its own child, and nothing links a layer_1 wrapper to its
		/// layer_2 counterpart.
		/// </summary>
		public layer_2_hpf_symmetric_coeff_tabClass layer_2_hpf_symmetric_coeff_tab;
		public layer_2_lpf_symmetric_coeff_tabClass layer_2_lpf_symmetric_coeff_tab;
		public layer_2_activity_band_pass_coeff_tabClass layer_2_activity_band_pass_coeff_tab;
		public layer_2_activity_normalization_lut_tabClass layer_2_activity_normalization_lut_tab;
		public layer_2_weight_modulation_lut_tabClass layer_2_weight_modulation_lut_tab;
		public layer_2_soft_threshold_lut_tabClass layer_2_soft_threshold_lut_tab;
		public layer_2_gain_positive_lut_tabClass layer_2_gain_positive_lut_tab;
		public layer_2_gain_negative_lut_tabClass layer_2_gain_negative_lut_tab;
		public layer_2_gain_weight_lut_tabClass layer_2_gain_weight_lut_tab;
		/// <summary>
		/// The radial, contrast, skin and chroma tables follow the same one-array-per-table shape
		/// as the layer tables.
		/// </summary>
		public radial_activity_adj_tabClass radial_activity_adj_tab;
		public radial_gain_adj_tabClass radial_gain_adj_tab;
		public gain_contrast_positive_tabClass gain_contrast_positive_tab;
		public gain_contrast_negative_tabClass gain_contrast_negative_tab;
		public skin_gain_tabClass skin_gain_tab;
		public skin_activity_tabClass skin_activity_tab;
		public gain_chroma_positive_tabClass gain_chroma_positive_tab;
		public gain_chroma_negative_tabClass gain_chroma_negative_tab;


		/// <summary>
		/// The bound node, null until Initialize runs. Every scalar property below reads it on each
		/// access, so reading one while it is null throws NullReferenceException.
		/// </summary>
		protected RalnoZa.Parameter m_parameter;

		/// <summary>
		/// Passing null, the default, creates an unbound wrapper whose table fields are all null;
		/// binding can happen later through the Parameter setter.
		/// </summary>
		public asf30_rgn_dataTypeClass(RalnoZa.Parameter parameter = null)
		{
			// Set to null before any binding so the first Initialize finds no previous node and
			// skips the unsubscribe step.
			m_parameter = null;
			if (parameter != null)
				Initialize(parameter);
		}

		/// <summary>
		/// Reading returns the bound node; assigning rebinds the whole wrapper through Initialize
		/// and rebuilds every table wrapper. The assigned value must not be null, because
		/// Initialize calls Find on it at once.
		/// </summary>
		public RalnoZa.Parameter Parameter 
		{
			get { return m_parameter; }
			set { Initialize(value); }
		}

		/// <summary>
		/// Raised whenever the bound node raises its Modified event, with this wrapper as sender.
		/// Table wrappers raise their own separate Modified events, and this class does not
		/// subscribe to them.
		/// </summary>
		public event EventHandler Modified;

		/// <summary>
		/// Binds in three steps: detach the handler from the previous node, build each table
		/// wrapper from its named child, then attach the handler to the new node.
		/// </summary>
		private void Initialize(RalnoZa.Parameter parameter)
		{
			// Without this unsubscribe, edits to a previously bound node would still raise this
			// wrapper's Modified after a rebind. Rebinding to the same node is also handled: the
			// handler is removed and added back once, so notifications are not doubled.
			if (m_parameter != null)
				m_parameter.Modified -= HeaderObject_Modified;
			// Stored before the tables are built because each line below reads the field, not the
			// argument.
			m_parameter = parameter;
			// Tables are looked up once here with Find and cached in fields, unlike the scalars
			// below, which go through the indexer by name on each access and so follow the tree as
			// it is at call time.
			layer_1_hpf_symmetric_coeff_tab = new layer_1_hpf_symmetric_coeff_tabClass(m_parameter.Find("layer_1_hpf_symmetric_coeff_tab"));
			layer_1_lpf_symmetric_coeff_tab = new layer_1_lpf_symmetric_coeff_tabClass(m_parameter.Find("layer_1_lpf_symmetric_coeff_tab"));
			layer_1_activity_band_pass_coeff_tab = new layer_1_activity_band_pass_coeff_tabClass(m_parameter.Find("layer_1_activity_band_pass_coeff_tab"));
			layer_1_activity_normalization_lut_tab = new layer_1_activity_normalization_lut_tabClass(m_parameter.Find("layer_1_activity_normalization_lut_tab"));
			layer_1_weight_modulation_lut_tab = new layer_1_weight_modulation_lut_tabClass(m_parameter.Find("layer_1_weight_modulation_lut_tab"));
			layer_1_soft_threshold_lut_tab = new layer_1_soft_threshold_lut_tabClass(m_parameter.Find("layer_1_soft_threshold_lut_tab"));
			layer_1_gain_positive_lut_tab = new layer_1_gain_positive_lut_tabClass(m_parameter.Find("layer_1_gain_positive_lut_tab"));
			layer_1_gain_negative_lut_tab = new layer_1_gain_negative_lut_tabClass(m_parameter.Find("layer_1_gain_negative_lut_tab"));
			layer_1_gain_weight_lut_tab = new layer_1_gain_weight_lut_tabClass(m_parameter.Find("layer_1_gain_weight_lut_tab"));
			layer_2_hpf_symmetric_coeff_tab = new layer_2_hpf_symmetric_coeff_tabClass(m_parameter.Find("layer_2_hpf_symmetric_coeff_tab"));
			layer_2_lpf_symmetric_coeff_tab = new layer_2_lpf_symmetric_coeff_tabClass(m_parameter.Find("layer_2_lpf_symmetric_coeff_tab"));
			layer_2_activity_band_pass_coeff_tab = new layer_2_activity_band_pass_coeff_tabClass(m_parameter.Find("layer_2_activity_band_pass_coeff_tab"));
			layer_2_activity_normalization_lut_tab = new layer_2_activity_normalization_lut_tabClass(m_parameter.Find("layer_2_activity_normalization_lut_tab"));
			layer_2_weight_modulation_lut_tab = new layer_2_weight_modulation_lut_tabClass(m_parameter.Find("layer_2_weight_modulation_lut_tab"));
			layer_2_soft_threshold_lut_tab = new layer_2_soft_threshold_lut_tabClass(m_parameter.Find("layer_2_soft_threshold_lut_tab"));
			layer_2_gain_positive_lut_tab = new layer_2_gain_positive_lut_tabClass(m_parameter.Find("layer_2_gain_positive_lut_tab"));
			layer_2_gain_negative_lut_tab = new layer_2_gain_negative_lut_tabClass(m_parameter.Find("layer_2_gain_negative_lut_tab"));
			layer_2_gain_weight_lut_tab = new layer_2_gain_weight_lut_tabClass(m_parameter.Find("layer_2_gain_weight_lut_tab"));
			radial_activity_adj_tab = new radial_activity_adj_tabClass(m_parameter.Find("radial_activity_adj_tab"));
			radial_gain_adj_tab = new radial_gain_adj_tabClass(m_parameter.Find("radial_gain_adj_tab"));
			gain_contrast_positive_tab = new gain_contrast_positive_tabClass(m_parameter.Find("gain_contrast_positive_tab"));
			gain_contrast_negative_tab = new gain_contrast_negative_tabClass(m_parameter.Find("gain_contrast_negative_tab"));
			skin_gain_tab = new skin_gain_tabClass(m_parameter.Find("skin_gain_tab"));
			skin_activity_tab = new skin_activity_tabClass(m_parameter.Find("skin_activity_tab"));
			gain_chroma_positive_tab = new gain_chroma_positive_tabClass(m_parameter.Find("gain_chroma_positive_tab"));
			gain_chroma_negative_tab = new gain_chroma_negative_tabClass(m_parameter.Find("gain_chroma_negative_tab"));
			// Subscribed only after all tables are rebuilt, so the new node's Modified reaches
			// this wrapper only once binding is complete.
			m_parameter.Modified += HeaderObject_Modified;
		}

		/// <summary>
		/// Forwards the node's event with this wrapper as sender and a fresh EventArgs, dropping
		/// the original sender and arguments. With no subscribers Modified is null and nothing is
		/// raised.
		/// </summary>
		private void HeaderObject_Modified(object sender, EventArgs e)
		{
			if (Modified != null)
				Modified(this, new EventArgs());
		}

		/// <summary>
		/// Each scalar comes as a pair: the ...Parameter property returns the raw child node found
		/// by name, and the typed property converts its Value. The raw node serves callers that
		/// need more than the value, such as its own Modified event.
		/// </summary>
		public RalnoZa.Parameter layer_1_gamma_corrected_luma_targetParameter 
		{
			get { return m_parameter["layer_1_gamma_corrected_luma_target"]; }
		}

		/// <summary>
		/// The getter casts Value to Int32, so it relies on the node holding a value this explicit
		/// cast accepts; the setter stores the Int32 as given, with no range check in this class.
		/// </summary>
		public Int32 layer_1_gamma_corrected_luma_target 
		{
			get { return (Int32)layer_1_gamma_corrected_luma_targetParameter.Value; }
			set { layer_1_gamma_corrected_luma_targetParameter.Value = value; }
		}


		public RalnoZa.Parameter layer_1_gain_capParameter 
		{
			get { return m_parameter["layer_1_gain_cap"]; }
		}

		/// <summary>
		/// Single pair: the getter casts Value to Single and the setter writes the float unchanged.
		/// </summary>
		public Single layer_1_gain_cap 
		{
			get { return (Single)layer_1_gain_capParameter.Value; }
			set { layer_1_gain_capParameter.Value = value; }
		}


		/// <summary>
		/// Upper and lower clamps are separate nodes written independently; nothing here keeps
		/// layer_1_clamp_ll at or below layer_1_clamp_ul.
		/// </summary>
		public RalnoZa.Parameter layer_1_clamp_ulParameter 
		{
			get { return m_parameter["layer_1_clamp_ul"]; }
		}

		public Int32 layer_1_clamp_ul 
		{
			get { return (Int32)layer_1_clamp_ulParameter.Value; }
			set { layer_1_clamp_ulParameter.Value = value; }
		}


		public RalnoZa.Parameter layer_1_clamp_llParameter 
		{
			get { return m_parameter["layer_1_clamp_ll"]; }
		}

		public Int32 layer_1_clamp_ll 
		{
			get { return (Int32)layer_1_clamp_llParameter.Value; }
			set { layer_1_clamp_llParameter.Value = value; }
		}


		public RalnoZa.Parameter layer_1_norm_scaleParameter 
		{
			get { return m_parameter["layer_1_norm_scale"]; }
		}

		public Single layer_1_norm_scale 
		{
			get { return (Single)layer_1_norm_scaleParameter.Value; }
			set { layer_1_norm_scaleParameter.Value = value; }
		}


		/// <summary>
		/// Int32 pair looked up by exact name; the string here and the node's name in the tree must
		/// match, or the lookup addresses a different node.
		/// </summary>
		public RalnoZa.Parameter layer_1_activity_clamp_thresholdParameter 
		{
			get { return m_parameter["layer_1_activity_clamp_threshold"]; }
		}

		public Int32 layer_1_activity_clamp_threshold 
		{
			get { return (Int32)layer_1_activity_clamp_thresholdParameter.Value; }
			set { layer_1_activity_clamp_thresholdParameter.Value = value; }
		}


		/// <summary>
		/// Stored as Int32, not bool; whatever Int32 the caller writes is passed through unchanged.
		/// </summary>
		public RalnoZa.Parameter layer_1_l2_norm_enParameter 
		{
			get { return m_parameter["layer_1_l2_norm_en"]; }
		}

		public Int32 layer_1_l2_norm_en 
		{
			get { return (Int32)layer_1_l2_norm_enParameter.Value; }
			set { layer_1_l2_norm_enParameter.Value = value; }
		}


		/// <summary>
		/// The upper and lower blend offsets are independent Single nodes, with no ordering
		/// enforced between them.
		/// </summary>
		public RalnoZa.Parameter layer_1_median_blend_upper_offsetParameter 
		{
			get { return m_parameter["layer_1_median_blend_upper_offset"]; }
		}

		public Single layer_1_median_blend_upper_offset 
		{
			get { return (Single)layer_1_median_blend_upper_offsetParameter.Value; }
			set { layer_1_median_blend_upper_offsetParameter.Value = value; }
		}


		public RalnoZa.Parameter layer_1_median_blend_lower_offsetParameter 
		{
			get { return m_parameter["layer_1_median_blend_lower_offset"]; }
		}

		public Single layer_1_median_blend_lower_offset 
		{
			get { return (Single)layer_1_median_blend_lower_offsetParameter.Value; }
			set { layer_1_median_blend_lower_offsetParameter.Value = value; }
		}


		/// <summary>
		/// UInt32 pair. A negative int cannot be assigned without an explicit cast by the caller,
		/// and that cast wraps in an unchecked context, e.g. (UInt32)(-1) becomes 4294967295.
		/// </summary>
		public RalnoZa.Parameter layer_1_spParameter 
		{
			get { return m_parameter["layer_1_sp"]; }
		}

		public UInt32 layer_1_sp 
		{
			get { return (UInt32)layer_1_spParameter.Value; }
			set { layer_1_spParameter.Value = value; }
		}


		/// <summary>
		/// Layer 2 scalars cover the clamps, norm scale, activity clamp threshold and the enable
		/// flag; there are no layer_2 counterparts here for the luma target, gain cap, median blend
		/// offsets or sp.
		/// </summary>
		public RalnoZa.Parameter layer_2_clamp_ulParameter 
		{
			get { return m_parameter["layer_2_clamp_ul"]; }
		}

		public Int32 layer_2_clamp_ul 
		{
			get { return (Int32)layer_2_clamp_ulParameter.Value; }
			set { layer_2_clamp_ulParameter.Value = value; }
		}


		/// <summary>
		/// As with layer 1, the lower clamp is written independently of layer_2_clamp_ul.
		/// </summary>
		public RalnoZa.Parameter layer_2_clamp_llParameter 
		{
			get { return m_parameter["layer_2_clamp_ll"]; }
		}

		public Int32 layer_2_clamp_ll 
		{
			get { return (Int32)layer_2_clamp_llParameter.Value; }
			set { layer_2_clamp_llParameter.Value = value; }
		}


		public RalnoZa.Parameter layer_2_norm_scaleParameter 
		{
			get { return m_parameter["layer_2_norm_scale"]; }
		}

		public Single layer_2_norm_scale 
		{
			get { return (Single)layer_2_norm_scaleParameter.Value; }
			set { layer_2_norm_scaleParameter.Value = value; }
		}


		public RalnoZa.Parameter layer_2_activity_clamp_thresholdParameter 
		{
			get { return m_parameter["layer_2_activity_clamp_threshold"]; }
		}

		public Int32 layer_2_activity_clamp_threshold 
		{
			get { return (Int32)layer_2_activity_clamp_thresholdParameter.Value; }
			set { layer_2_activity_clamp_thresholdParameter.Value = value; }
		}


		public RalnoZa.Parameter layer_2_l2_norm_enParameter 
		{
			get { return m_parameter["layer_2_l2_norm_en"]; }
		}

		public Int32 layer_2_l2_norm_en 
		{
			get { return (Int32)layer_2_l2_norm_enParameter.Value; }
			set { layer_2_l2_norm_enParameter.Value = value; }
		}


		/// <summary>
		/// The hue bounds are separate nodes, and nothing here enforces skin_hue_min &lt;=
		/// skin_hue_max.
		/// </summary>
		public RalnoZa.Parameter skin_hue_minParameter 
		{
			get { return m_parameter["skin_hue_min"]; }
		}

		public Single skin_hue_min 
		{
			get { return (Single)skin_hue_minParameter.Value; }
			set { skin_hue_minParameter.Value = value; }
		}


		public RalnoZa.Parameter skin_hue_maxParameter 
		{
			get { return m_parameter["skin_hue_max"]; }
		}

		public Single skin_hue_max 
		{
			get { return (Single)skin_hue_maxParameter.Value; }
			set { skin_hue_maxParameter.Value = value; }
		}


		/// <summary>
		/// The Y bounds follow the same pattern as the hue bounds: two independent Single nodes
		/// with no ordering check.
		/// </summary>
		public RalnoZa.Parameter skin_y_minParameter 
		{
			get { return m_parameter["skin_y_min"]; }
		}

		public Single skin_y_min 
		{
			get { return (Single)skin_y_minParameter.Value; }
			set { skin_y_minParameter.Value = value; }
		}


		public RalnoZa.Parameter skin_y_maxParameter 
		{
			get { return m_parameter["skin_y_max"]; }
		}

		public Single skin_y_max 
		{
			get { return (Single)skin_y_maxParameter.Value; }
			set { skin_y_maxParameter.Value = value; }
		}


		/// <summary>
		/// Four saturation bounds, a min and max for each of the ymax and ymin cases, are plain
		/// Single pairs with no cross-check between them.
		/// </summary>
		public RalnoZa.Parameter skin_saturation_min_ymaxParameter 
		{
			get { return m_parameter["skin_saturation_min_ymax"]; }
		}

		public Single skin_saturation_min_ymax 
		{
			get { return (Single)skin_saturation_min_ymaxParameter.Value; }
			set { skin_saturation_min_ymaxParameter.Value = value; }
		}


		public RalnoZa.Parameter skin_saturation_max_ymaxParameter 
		{
			get { return m_parameter["skin_saturation_max_ymax"]; }
		}

		public Single skin_saturation_max_ymax 
		{
			get { return (Single)skin_saturation_max_ymaxParameter.Value; }
			set { skin_saturation_max_ymaxParameter.Value = value; }
		}


		public RalnoZa.Parameter skin_saturation_min_yminParameter 
		{
			get { return m_parameter["skin_saturation_min_ymin"]; }
		}

		public Single skin_saturation_min_ymin 
		{
			get { return (Single)skin_saturation_min_yminParameter.Value; }
			set { skin_saturation_min_yminParameter.Value = value; }
		}


		public RalnoZa.Parameter skin_saturation_max_yminParameter 
		{
			get { return m_parameter["skin_saturation_max_ymin"]; }
		}

		public Single skin_saturation_max_ymin 
		{
			get { return (Single)skin_saturation_max_yminParameter.Value; }
			set { skin_saturation_max_yminParameter.Value = value; }
		}


		/// <summary>
		/// UInt32 pair; the getter's cast to UInt32 depends on what the node actually holds.
		/// </summary>
		public RalnoZa.Parameter skin_boundary_probabilityParameter 
		{
			get { return m_parameter["skin_boundary_probability"]; }
		}

		public UInt32 skin_boundary_probability 
		{
			get { return (UInt32)skin_boundary_probabilityParameter.Value; }
			set { skin_boundary_probabilityParameter.Value = value; }
		}


		public RalnoZa.Parameter skin_percentParameter 
		{
			get { return m_parameter["skin_percent"]; }
		}

		public Single skin_percent 
		{
			get { return (Single)skin_percentParameter.Value; }
			set { skin_percentParameter.Value = value; }
		}


		public RalnoZa.Parameter skin_nonskin_to_skin_qratioParameter 
		{
			get { return m_parameter["skin_nonskin_to_skin_qratio"]; }
		}

		public Single skin_nonskin_to_skin_qratio 
		{
			get { return (Single)skin_nonskin_to_skin_qratioParameter.Value; }
			set { skin_nonskin_to_skin_qratioParameter.Value = value; }
		}


		/// <summary>
		/// Looked up by this exact string; renaming the property leaves the lookup unchanged, while
		/// changing the string points it at another node.
		/// </summary>
		public RalnoZa.Parameter flat_thresoldParameter 
		{
			get { return m_parameter["flat_thresold"]; }
		}

		public Int32 flat_thresold 
		{
			get { return (Int32)flat_thresoldParameter.Value; }
			set { flat_thresoldParameter.Value = value; }
		}


		/// <summary>
		/// Int32 pair, read and written by name on each access like the other scalars.
		/// </summary>
		public RalnoZa.Parameter max_smoothing_clampParameter 
		{
			get { return m_parameter["max_smoothing_clamp"]; }
		}

		public Int32 max_smoothing_clamp 
		{
			get { return (Int32)max_smoothing_clampParameter.Value; }
			set { max_smoothing_clampParameter.Value = value; }
		}


		public RalnoZa.Parameter corner_thresholdParameter 
		{
			get { return m_parameter["corner_threshold"]; }
		}

		public Single corner_threshold 
		{
			get { return (Single)corner_thresholdParameter.Value; }
			set { corner_thresholdParameter.Value = value; }
		}


		/// <summary>
		/// Single pair; no range is applied here, so any float, including negative values, is
		/// written as given.
		/// </summary>
		public RalnoZa.Parameter smoothing_strengthParameter 
		{
			get { return m_parameter["smoothing_strength"]; }
		}

		public Single smoothing_strength 
		{
			get { return (Single)smoothing_strengthParameter.Value; }
			set { smoothing_strengthParameter.Value = value; }
		}


		public RalnoZa.Parameter face_boundaryParameter 
		{
			get { return m_parameter["face_boundary"]; }
		}

		public Single face_boundary 
		{
			get { return (Single)face_boundaryParameter.Value; }
			set { face_boundaryParameter.Value = value; }
		}


		/// <summary>
		/// Last scalar of the outer class; the table classes that follow are nested inside it.
		/// </summary>
		public RalnoZa.Parameter face_transitionParameter 
		{
			get { return m_parameter["face_transition"]; }
		}

		public Single face_transition 
		{
			get { return (Single)face_transitionParameter.Value; }
			set { face_transitionParameter.Value = value; }
		}



/// <summary>
/// Wraps one table node holding a single array child named layer_1_hpf_symmetric_coeff, giving
/// Int32 element access through the nested class and the array's length through the Count property.
/// </summary>
public class layer_1_hpf_symmetric_coeff_tabClass
{
	
	/// <summary>
	/// Indexer object over the array child, rebuilt by each Initialize; null while no table node is
	/// bound.
	/// </summary>
	public layer_1_hpf_symmetric_coeffClass layer_1_hpf_symmetric_coeff;


	/// <summary>
	/// The table node itself; the array node is held separately by the nested wrapper.
	/// </summary>
	protected RalnoZa.Parameter m_parameter;

	/// <summary>
	/// The outer Initialize passes in the result of its Find. If that is null, this wrapper stays
	/// unbound, and the problem shows up later as a null field or a NullReferenceException from
	/// Count.
	/// </summary>
	public layer_1_hpf_symmetric_coeff_tabClass(RalnoZa.Parameter parameter = null)
	{
		m_parameter = null;
		if (parameter != null)
			Initialize(parameter);
	}

	/// <summary>
	/// Assigning rebinds through Initialize and replaces the array wrapper with a new one.
	/// </summary>
	public RalnoZa.Parameter Parameter 
	{
		get { return m_parameter; }
		set { Initialize(value); }
	}

	/// <summary>
	/// Raised when the table node raises Modified, with this wrapper as sender; the outer class
	/// does not forward it.
	/// </summary>
	public event EventHandler Modified;

	private void Initialize(RalnoZa.Parameter parameter)
	{
		// Detaches from the previous table node so it no longer reaches this wrapper's Modified.
		if (m_parameter != null)
			m_parameter.Modified -= HeaderObject_Modified;
		m_parameter = parameter;
		// The array is found once per bind and wrapped; the wrapper keeps that node until the next
		// bind.
		layer_1_hpf_symmetric_coeff = new layer_1_hpf_symmetric_coeffClass(m_parameter.Find("layer_1_hpf_symmetric_coeff"));
		m_parameter.Modified += HeaderObject_Modified;
	}

	/// <summary>
	/// Re-raises with this wrapper as sender and new EventArgs; does nothing without subscribers.
	/// </summary>
	private void HeaderObject_Modified(object sender, EventArgs e)
	{
		if (Modified != null)
			Modified(this, new EventArgs());
	}

	/// <summary>
	/// Looks the array up again by name through the indexer on every call instead of using the
	/// cached wrapper, then converts its Count to UInt32; an array of 7 entries gives 7.
	/// </summary>
	public UInt32 layer_1_hpf_symmetric_coeffCount
	{
		get { return (UInt32)m_parameter["layer_1_hpf_symmetric_coeff"].Count; }
	}

	/// <summary>
	/// Holds the array node directly. It has no event and no rebind, so it keeps the node it was
	/// built with.
	/// </summary>
	public class layer_1_hpf_symmetric_coeffClass
	{
		protected RalnoZa.Parameter m_parameter;

		/// <summary>
		/// Stores the node as given, with no null check, so a missing array fails at the first
		/// element access.
		/// </summary>
		public layer_1_hpf_symmetric_coeffClass(RalnoZa.Parameter parameter)
		{ m_parameter = parameter; }

		/// <summary>
		/// Reads or writes entry index as Int32 through the array node's integer indexer. Count is
		/// UInt32, so a loop bounded by it needs a cast, such as i &lt;
		/// (int)layer_1_hpf_symmetric_coeffCount.
		/// </summary>
		public Int32 this[int index]
		{
			get { return (Int32)m_parameter[index].Value; }
			set { m_parameter[index].Value = value; }
		}

		/// <summary>
		/// Exposes the array node itself, read-only, for callers that need the node rather than one
		/// entry.
		/// </summary>
		public RalnoZa.Parameter Parameter
		{ get { return m_parameter; } }
	}


}
/// <summary>
/// Same shape as the hpf table wrapper, bound to an array child named layer_1_lpf_symmetric_coeff
/// whose entries are read as Int32.
/// </summary>
public class layer_1_lpf_symmetric_coeff_tabClass
{
	
	public layer_1_lpf_symmetric_coeffClass layer_1_lpf_symmetric_coeff;


	protected RalnoZa.Parameter m_parameter;

	public layer_1_lpf_symmetric_coeff_tabClass(RalnoZa.Parameter parameter = null)
	{
		m_parameter = null;
		if (parameter != null)
			Initialize(parameter);
	}

	public RalnoZa.Parameter Parameter 
	{
		get { return m_parameter; }
		set { Initialize(value); }
	}

	public event EventHandler Modified;

	private void Initialize(RalnoZa.Parameter parameter)
	{
		// Unsubscribing from the old table node first means that after a rebind through Parameter,
		// only the new node forwards to this wrapper's Modified.
		if (m_parameter != null)
			m_parameter.Modified -= HeaderObject_Modified;
		m_parameter = parameter;
		layer_1_lpf_symmetric_coeff = new layer_1_lpf_symmetric_coeffClass(m_parameter.Find("layer_1_lpf_symmetric_coeff"));
		m_parameter.Modified += HeaderObject_Modified;
	}

	private void HeaderObject_Modified(object sender, EventArgs e)
	{
		if (Modified != null)
			Modified(this, new EventArgs());
	}

	public UInt32 layer_1_lpf_symmetric_coeffCount
	{
		get { return (UInt32)m_parameter["layer_1_lpf_symmetric_coeff"].Count; }
	}

	public class layer_1_lpf_symmetric_coeffClass
	{
		protected RalnoZa.Parameter m_parameter;

		public layer_1_lpf_symmetric_coeffClass(RalnoZa.Parameter parameter)
		{ m_parameter = parameter; }

		/// <summary>
		/// Int32 entries; the setter stores the value as given, and this class checks neither the
		/// index nor the range.
		/// </summary>
		public Int32 this[int index]
		{
			get { return (Int32)m_parameter[index].Value; }
			set { m_parameter[index].Value = value; }
		}

		public RalnoZa.Parameter Parameter
		{ get { return m_parameter; } }
	}


}
/// <summary>
/// Table wrapper for the layer_1_activity_band_pass_coeff array, with Int32 entries like the other
/// coefficient tables.
/// </summary>
public class layer_1_activity_band_pass_coeff_tabClass
{
	
	public layer_1_activity_band_pass_coeffClass layer_1_activity_band_pass_coeff;


	protected RalnoZa.Parameter m_parameter;

	public layer_1_activity_band_pass_coeff_tabClass(RalnoZa.Parameter parameter = null)
	{
		m_parameter = null;
		if (parameter != null)
			Initialize(parameter);
	}

	public RalnoZa.Parameter Parameter 
	{
		get { return m_parameter; }
		set { Initialize(value); }
	}

	public event EventHandler Modified;

	private void Initialize(RalnoZa.Parameter parameter)
	{
		if (m_parameter != null)
			m_parameter.Modified -= HeaderObject_Modified;
		m_parameter = parameter;
		// Rebuilt from Find on each bind, so an indexer object fetched before a rebind keeps
		// addressing the old array.
		layer_1_activity_band_pass_coeff = new layer_1_activity_band_pass_coeffClass(m_parameter.Find("layer_1_activity_band_pass_coeff"));
		m_parameter.Modified += HeaderObject_Modified;
	}

	private void HeaderObject_Modified(object sender, EventArgs e)
	{
		if (Modified != null)
			Modified(this, new EventArgs());
	}

	/// <summary>
	/// Recomputed on each read from the table node, so it reflects the array's current length
	/// rather than its length at bind time.
	/// </summary>
	public UInt32 layer_1_activity_band_pass_coeffCount
	{
		get { return (UInt32)m_parameter["layer_1_activity_band_pass_coeff"].Count; }
	}

	public class layer_1_activity_band_pass_coeffClass
	{
		protected RalnoZa.Parameter m_parameter;

		public layer_1_activity_band_pass_coeffClass(RalnoZa.Parameter parameter)
		{ m_parameter = parameter; }

		public Int32 this[int index]
		{
			get { return (Int32)m_parameter[index].Value; }
			set { m_parameter[index].Value = value; }
		}

		public RalnoZa.Parameter Parameter
		{ get { return m_parameter; } }
	}


}
/// <summary>
/// Table wrapper for layer_1_activity_normalization_lut; unlike the coefficient tables above, its
/// entries are Single.
/// </summary>
public class layer_1_activity_normalization_lut_tabClass
{
	
	public layer_1_activity_normalization_lutClass layer_1_activity_normalization_lut;


	protected RalnoZa.Parameter m_parameter;

	public layer_1_activity_normalization_lut_tabClass(RalnoZa.Parameter parameter = null)
	{
		m_parameter = null;
		if (parameter != null)
			Initialize(parameter);
	}

	public RalnoZa.Parameter Parameter 
	{
		get { return m_parameter; }
		set { Initialize(value); }
	}

	public event EventHandler Modified;

	private void Initialize(RalnoZa.Parameter parameter)
	{
		if (m_parameter != null)
			m_parameter.Modified -= HeaderObject_Modified;
		m_parameter = parameter;
		layer_1_activity_normalization_lut = new layer_1_activity_normalization_lutClass(m_parameter.Find("layer_1_activity_normalization_lut"));
		m_parameter.Modified += HeaderObject_Modified;
	}

	private void HeaderObject_Modified(object sender, EventArgs e)
	{
		if (Modified != null)
			Modified(this, new EventArgs());
	}

	public UInt32 layer_1_activity_normalization_lutCount
	{
		get { return (UInt32)m_parameter["layer_1_activity_normalization_lut"].Count; }
	}

	public class layer_1_activity_normalization_lutClass
	{
		protected RalnoZa.Parameter m_parameter;

		public layer_1_activity_normalization_lutClass(RalnoZa.Parameter parameter)
		{ m_parameter = parameter; }

		/// <summary>
		/// Single entries. Writing an int still compiles because C# converts int to float
		/// implicitly, e.g. 3 becomes 3.0f, but large ints lose precision: 16777217 becomes
		/// 16777216f.
		/// </summary>
		public Single this[int index]
		{
			get { return (Single)m_parameter[index].Value; }
			set { m_parameter[index].Value = value; }
		}

		public RalnoZa.Parameter Parameter
		{ get { return m_parameter; } }
	}


}
/// <summary>
/// Table wrapper for layer_1_weight_modulation_lut, with Single entries.
/// </summary>
public class layer_1_weight_modulation_lut_tabClass
{
	
	public layer_1_weight_modulation_lutClass layer_1_weight_modulation_lut;


	protected RalnoZa.Parameter m_parameter;

	public layer_1_weight_modulation_lut_tabClass(RalnoZa.Parameter parameter = null)
	{
		m_parameter = null;
		if (parameter != null)
			Initialize(parameter);
	}

	public RalnoZa.Parameter Parameter 
	{
		get { return m_parameter; }
		set { Initialize(value); }
	}

	/// <summary>
	/// Separate from the outer class's Modified; a listener on the outer wrapper alone does not
	/// receive this event.
	/// </summary>
	public event EventHandler Modified;

	private void Initialize(RalnoZa.Parameter parameter)
	{
		if (m_parameter != null)
			m_parameter.Modified -= HeaderObject_Modified;
		m_parameter = parameter;
		layer_1_weight_modulation_lut = new layer_1_weight_modulation_lutClass(m_parameter.Find("layer_1_weight_modulation_lut"));
		m_parameter.Modified += HeaderObject_Modified;
	}

	private void HeaderObject_Modified(object sender, EventArgs e)
	{
		if (Modified != null)
			Modified(this, new EventArgs());
	}

	/// <summary>
	/// Cast to UInt32 from the node's Count; the nested indexer still takes int.
	/// </summary>
	public UInt32 layer_1_weight_modulation_lutCount
	{
		get { return (UInt32)m_parameter["layer_1_weight_modulation_lut"].Count; }
	}

	public class layer_1_weight_modulation_lutClass
	{
		protected RalnoZa.Parameter m_parameter;

		public layer_1_weight_modulation_lutClass(RalnoZa.Parameter parameter)
		{ m_parameter = parameter; }

		public Single this[int index]
		{
			get { return (Single)m_parameter[index].Value; }
			set { m_parameter[index].Value = value; }
		}

		public RalnoZa.Parameter Parameter
		{ get { return m_parameter; } }
	}


}
/// <summary>
/// Table wrapper for layer_1_soft_threshold_lut, the only layer_1 table whose entries are UInt32.
/// </summary>
public class layer_1_soft_threshold_lut_tabClass
{
	
	public layer_1_soft_threshold_lutClass layer_1_soft_threshold_lut;


	protected RalnoZa.Parameter m_parameter;

	public layer_1_soft_threshold_lut_tabClass(RalnoZa.Parameter parameter = null)
	{
		m_parameter = null;
		if (parameter != null)
			Initialize(parameter);
	}

	public RalnoZa.Parameter Parameter 
	{
		get { return m_parameter; }
		set { Initialize(value); }
	}

	public event EventHandler Modified;

	private void Initialize(RalnoZa.Parameter parameter)
	{
		if (m_parameter != null)
			m_parameter.Modified -= HeaderObject_Modified;
		m_parameter = parameter;
		// The nested wrapper receives the array node found here; Count below finds it again
		// independently.
		layer_1_soft_threshold_lut = new layer_1_soft_threshold_lutClass(m_parameter.Find("layer_1_soft_threshold_lut"));
		m_parameter.Modified += HeaderObject_Modified;
	}

	private void HeaderObject_Modified(object sender, EventArgs e)
	{
		if (Modified != null)
			Modified(this, new EventArgs());
	}

	public UInt32 layer_1_soft_threshold_lutCount
	{
		get { return (UInt32)m_parameter["layer_1_soft_threshold_lut"].Count; }
	}

	public class layer_1_soft_threshold_lutClass
	{
		protected RalnoZa.Parameter m_parameter;

		public layer_1_soft_threshold_lutClass(RalnoZa.Parameter parameter)
		{ m_parameter = parameter; }

		/// <summary>
		/// UInt32 entries. The getter's cast must match what the node holds, and a caller holding a
		/// negative int must cast it explicitly, which in an unchecked context wraps -1 to
		/// 4294967295.
		/// </summary>
		public UInt32 this[int index]
		{
			get { return (UInt32)m_parameter[index].Value; }
			set { m_parameter[index].Value = value; }
		}

		public RalnoZa.Parameter Parameter
		{ get { return m_parameter; } }
	}


}
/// <summary>
/// Table wrapper for layer_1_gain_positive_lut, with Single entries.
/// </summary>
public class layer_1_gain_positive_lut_tabClass
{
	
	public layer_1_gain_positive_lutClass layer_1_gain_positive_lut;


	protected RalnoZa.Parameter m_parameter;

	public layer_1_gain_positive_lut_tabClass(RalnoZa.Parameter parameter = null)
	{
		m_parameter = null;
		if (parameter != null)
			Initialize(parameter);
	}

	public RalnoZa.Parameter Parameter 
	{
		get { return m_parameter; }
		set { Initialize(value); }
	}

	public event EventHandler Modified;

	private void Initialize(RalnoZa.Parameter parameter)
	{
		if (m_parameter != null)
			m_parameter.Modified -= HeaderObject_Modified;
		m_parameter = parameter;
		// Replaced on each bind; the previous wrapper object is not updated, only superseded.
		layer_1_gain_positive_lut = new layer_1_gain_positive_lutClass(m_parameter.Find("layer_1_gain_positive_lut"));
		m_parameter.Modified += HeaderObject_Modified;
	}

	private void HeaderObject_Modified(object sender, EventArgs e)
	{
		if (Modified != null)
			Modified(this, new EventArgs());
	}

	public UInt32 layer_1_gain_positive_lutCount
	{
		get { return (UInt32)m_parameter["layer_1_gain_positive_lut"].Count; }
	}

	public class layer_1_gain_positive_lutClass
	{
		protected RalnoZa.Parameter m_parameter;

		public layer_1_gain_positive_lutClass(RalnoZa.Parameter parameter)
		{ m_parameter = parameter; }

		/// <summary>
		/// Single entries read and written one index at a time; there is no bulk copy here, so
		/// filling the table means one write per entry.
		/// </summary>
		public Single this[int index]
		{
			get { return (Single)m_parameter[index].Value; }
			set { m_parameter[index].Value = value; }
		}

		public RalnoZa.Parameter Parameter
		{ get { return m_parameter; } }
	}


}
/// <summary>
/// Table wrapper for layer_1_gain_negative_lut, with Single entries and the same bind and event
/// pattern as the positive table.
/// </summary>
public class layer_1_gain_negative_lut_tabClass
{
	
	public layer_1_gain_negative_lutClass layer_1_gain_negative_lut;


	protected RalnoZa.Parameter m_parameter;

	public layer_1_gain_negative_lut_tabClass(RalnoZa.Parameter parameter = null)
	{
		m_parameter = null;
		if (parameter != null)
			Initialize(parameter);
	}

	public RalnoZa.Parameter Parameter 
	{
		get { return m_parameter; }
		set { Initialize(value); }
	}

	public event EventHandler Modified;

	private void Initialize(RalnoZa.Parameter parameter)
	{
		// If no node was bound yet, there is nothing to detach, and the handler is only attached
		// below.
		if (m_parameter != null)
			m_parameter.Modified -= HeaderObject_Modified;
		m_parameter = parameter;
		layer_1_gain_negative_lut = new layer_1_gain_negative_lutClass(m_parameter.Find("layer_1_gain_negative_lut"));
		m_parameter.Modified += HeaderObject_Modified;
	}

	private void HeaderObject_Modified(object sender, EventArgs e)
	{
		if (Modified != null)
			Modified(this, new EventArgs());
	}

	public UInt32 layer_1_gain_negative_lutCount
	{
		get { return (UInt32)m_parameter["layer_1_gain_negative_lut"].Count; }
	}

	public class layer_1_gain_negative_lutClass
	{
		protected RalnoZa.Parameter m_parameter;

		public layer_1_gain_negative_lutClass(RalnoZa.Parameter parameter)
		{ m_parameter = parameter; }

		public Single this[int index]
		{
			get { return (Single)m_parameter[index].Value; }
			set { m_parameter[index].Value = value; }
		}

		public RalnoZa.Parameter Parameter
		{ get { return m_parameter; } }
	}


}
/// <summary>
/// Table wrapper for layer_1_gain_weight_lut, with Single entries.
/// </summary>
public class layer_1_gain_weight_lut_tabClass
{
	
	public layer_1_gain_weight_lutClass layer_1_gain_weight_lut;


	protected RalnoZa.Parameter m_parameter;

	public layer_1_gain_weight_lut_tabClass(RalnoZa.Parameter parameter = null)
	{
		m_parameter = null;
		if (parameter != null)
			Initialize(parameter);
	}

	public RalnoZa.Parameter Parameter 
	{
		get { return m_parameter; }
		set { Initialize(value); }
	}

	public event EventHandler Modified;

	private void Initialize(RalnoZa.Parameter parameter)
	{
		if (m_parameter != null)
			m_parameter.Modified -= HeaderObject_Modified;
		m_parameter = parameter;
		layer_1_gain_weight_lut = new layer_1_gain_weight_lutClass(m_parameter.Find("layer_1_gain_weight_lut"));
		m_parameter.Modified += HeaderObject_Modified;
	}

	private void HeaderObject_Modified(object sender, EventArgs e)
	{
		if (Modified != null)
			Modified(this, new EventArgs());
	}

	/// <summary>
	/// Evaluated against the bound table node, so it throws NullReferenceException while this
	/// wrapper is unbound.
	/// </summary>
	public UInt32 layer_1_gain_weight_lutCount
	{
		get { return (UInt32)m_parameter["layer_1_gain_weight_lut"].Count; }
	}

	public class layer_1_gain_weight_lutClass
	{
		protected RalnoZa.Parameter m_parameter;

		public layer_1_gain_weight_lutClass(RalnoZa.Parameter parameter)
		{ m_parameter = parameter; }

		public Single this[int index]
		{
			get { return (Single)m_parameter[index].Value; }
			set { m_parameter[index].Value = value; }
		}

		public RalnoZa.Parameter Parameter
		{ get { return m_parameter; } }
	}


}
/// <summary>
/// Layer 2 coefficient table wrapper for layer_2_hpf_symmetric_coeff, with Int32 entries; it reads
/// only its own node and shares nothing with the layer_1 wrapper.
/// </summary>
public class layer_2_hpf_symmetric_coeff_tabClass
{
	
	public layer_2_hpf_symmetric_coeffClass layer_2_hpf_symmetric_coeff;


	protected RalnoZa.Parameter m_parameter;

	public layer_2_hpf_symmetric_coeff_tabClass(RalnoZa.Parameter parameter = null)
	{
		m_parameter = null;
		if (parameter != null)
			Initialize(parameter);
	}

	public RalnoZa.Parameter Parameter 
	{
		get { return m_parameter; }
		set { Initialize(value); }
	}

	public event EventHandler Modified;

	private void Initialize(RalnoZa.Parameter parameter)
	{
		if (m_parameter != null)
			m_parameter.Modified -= HeaderObject_Modified;
		m_parameter = parameter;
		layer_2_hpf_symmetric_coeff = new layer_2_hpf_symmetric_coeffClass(m_parameter.Find("layer_2_hpf_symmetric_coeff"));
		m_parameter.Modified += HeaderObject_Modified;
	}

	private void HeaderObject_Modified(object sender, EventArgs e)
	{
		if (Modified != null)
			Modified(this, new EventArgs());
	}

	public UInt32 layer_2_hpf_symmetric_coeffCount
	{
		get { return (UInt32)m_parameter["layer_2_hpf_symmetric_coeff"].Count; }
	}

	public class layer_2_hpf_symmetric_coeffClass
	{
		protected RalnoZa.Parameter m_parameter;

		public layer_2_hpf_symmetric_coeffClass(RalnoZa.Parameter parameter)
		{ m_parameter = parameter; }

		/// <summary>
		/// Int32 entries, as in the layer_1 hpf table.
		/// </summary>
		public Int32 this[int index]
		{
			get { return (Int32)m_parameter[index].Value; }
			set { m_parameter[index].Value = value; }
		}

		public RalnoZa.Parameter Parameter
		{ get { return m_parameter; } }
	}


}
/// <summary>
/// Table wrapper for layer_2_lpf_symmetric_coeff, with Int32 entries.
/// </summary>
public class layer_2_lpf_symmetric_coeff_tabClass
{
	
	public layer_2_lpf_symmetric_coeffClass layer_2_lpf_symmetric_coeff;


	protected RalnoZa.Parameter m_parameter;

	public layer_2_lpf_symmetric_coeff_tabClass(RalnoZa.Parameter parameter = null)
	{
		m_parameter = null;
		if (parameter != null)
			Initialize(parameter);
	}

	public RalnoZa.Parameter Parameter 
	{
		get { return m_parameter; }
		set { Initialize(value); }
	}

	public event EventHandler Modified;

	private void Initialize(RalnoZa.Parameter parameter)
	{
		if (m_parameter != null)
			m_parameter.Modified -= HeaderObject_Modified;
		m_parameter = parameter;
		layer_2_lpf_symmetric_coeff = new layer_2_lpf_symmetric_coeffClass(m_parameter.Find("layer_2_lpf_symmetric_coeff"));
		// Attached after the array wrapper is rebuilt, so the new table node forwards only once
		// this bind is complete.
		m_parameter.Modified += HeaderObject_Modified;
	}

	private void HeaderObject_Modified(object sender, EventArgs e)
	{
		if (Modified != null)
			Modified(this, new EventArgs());
	}

	public UInt32 layer_2_lpf_symmetric_coeffCount
	{
		get { return (UInt32)m_parameter["layer_2_lpf_symmetric_coeff"].Count; }
	}

	public class layer_2_lpf_symmetric_coeffClass
	{
		protected RalnoZa.Parameter m_parameter;

		public layer_2_lpf_symmetric_coeffClass(RalnoZa.Parameter parameter)
		{ m_parameter = parameter; }

		public Int32 this[int index]
		{
			get { return (Int32)m_parameter[index].Value; }
			set { m_parameter[index].Value = value; }
		}

		public RalnoZa.Parameter Parameter
		{ get { return m_parameter; } }
	}


}
/// <summary>
/// Table wrapper for layer_2_activity_band_pass_coeff, with Int32 entries.
/// </summary>
public class layer_2_activity_band_pass_coeff_tabClass
{
	
	public layer_2_activity_band_pass_coeffClass layer_2_activity_band_pass_coeff;


	protected RalnoZa.Parameter m_parameter;

	public layer_2_activity_band_pass_coeff_tabClass(RalnoZa.Parameter parameter = null)
	{
		m_parameter = null;
		if (parameter != null)
			Initialize(parameter);
	}

	public RalnoZa.Parameter Parameter 
	{
		get { return m_parameter; }
		set { Initialize(value); }
	}

	public event EventHandler Modified;

	private void Initialize(RalnoZa.Parameter parameter)
	{
		if (m_parameter != null)
			m_parameter.Modified -= HeaderObject_Modified;
		m_parameter = parameter;
		layer_2_activity_band_pass_coeff = new layer_2_activity_band_pass_coeffClass(m_parameter.Find("layer_2_activity_band_pass_coeff"));
		m_parameter.Modified += HeaderObject_Modified;
	}

	private void HeaderObject_Modified(object sender, EventArgs e)
	{
		if (Modified != null)
			Modified(this, new EventArgs());
	}

	/// <summary>
	/// The array is located by name on each read; a child missing under that name surfaces here on
	/// the first Count call, not at bind time.
	/// </summary>
	public UInt32 layer_2_activity_band_pass_coeffCount
	{
		get { return (UInt32)m_parameter["layer_2_activity_band_pass_coeff"].Count; }
	}

	public class layer_2_activity_band_pass_coeffClass
	{
		protected RalnoZa.Parameter m_parameter;

		public layer_2_activity_band_pass_coeffClass(RalnoZa.Parameter parameter)
		{ m_parameter = parameter; }

		public Int32 this[int index]
		{
			get { return (Int32)m_parameter[index].Value; }
			set { m_parameter[index].Value = value; }
		}

		public RalnoZa.Parameter Parameter
		{ get { return m_parameter; } }
	}


}
/// <summary>
/// Table wrapper for layer_2_activity_normalization_lut, with Single entries.
/// </summary>
public class layer_2_activity_normalization_lut_tabClass
{
	
	public layer_2_activity_normalization_lutClass layer_2_activity_normalization_lut;


	protected RalnoZa.Parameter m_parameter;

	public layer_2_activity_normalization_lut_tabClass(RalnoZa.Parameter parameter = null)
	{
		m_parameter = null;
		if (parameter != null)
			Initialize(parameter);
	}

	public RalnoZa.Parameter Parameter 
	{
		get { return m_parameter; }
		set { Initialize(value); }
	}

	public event EventHandler Modified;

	private void Initialize(RalnoZa.Parameter parameter)
	{
		if (m_parameter != null)
			m_parameter.Modified -= HeaderObject_Modified;
		m_parameter = parameter;
		layer_2_activity_normalization_lut = new layer_2_activity_normalization_lutClass(m_parameter.Find("layer_2_activity_normalization_lut"));
		m_parameter.Modified += HeaderObject_Modified;
	}

	private void HeaderObject_Modified(object sender, EventArgs e)
	{
		if (Modified != null)
			Modified(this, new EventArgs());
	}

	public UInt32 layer_2_activity_normalization_lutCount
	{
		get { return (UInt32)m_parameter["layer_2_activity_normalization_lut"].Count; }
	}

	public class layer_2_activity_normalization_lutClass
	{
		protected RalnoZa.Parameter m_parameter;

		public layer_2_activity_normalization_lutClass(RalnoZa.Parameter parameter)
		{ m_parameter = parameter; }

		/// <summary>
		/// Single entries; the getter's cast requires the stored value to be one that an explicit
		/// cast to Single accepts.
		/// </summary>
		public Single this[int index]
		{
			get { return (Single)m_parameter[index].Value; }
			set { m_parameter[index].Value = value; }
		}

		public RalnoZa.Parameter Parameter
		{ get { return m_parameter; } }
	}


}
/// <summary>
/// Table wrapper for layer_2_weight_modulation_lut, with Single entries.
/// </summary>
public class layer_2_weight_modulation_lut_tabClass
{
	
	public layer_2_weight_modulation_lutClass layer_2_weight_modulation_lut;


	protected RalnoZa.Parameter m_parameter;

	public layer_2_weight_modulation_lut_tabClass(RalnoZa.Parameter parameter = null)
	{
		m_parameter = null;
		if (parameter != null)
			Initialize(parameter);
	}

	public RalnoZa.Parameter Parameter 
	{
		get { return m_parameter; }
		set { Initialize(value); }
	}

	public event EventHandler Modified;

	private void Initialize(RalnoZa.Parameter parameter)
	{
		if (m_parameter != null)
			m_parameter.Modified -= HeaderObject_Modified;
		m_parameter = parameter;
		layer_2_weight_modulation_lut = new layer_2_weight_modulation_lutClass(m_parameter.Find("layer_2_weight_modulation_lut"));
		m_parameter.Modified += HeaderObject_Modified;
	}

	/// <summary>
	/// Forwarding drops the table node as sender; listeners see this wrapper instead.
	/// </summary>
	private void HeaderObject_Modified(object sender, EventArgs e)
	{
		if (Modified != null)
			Modified(this, new EventArgs());
	}

	public UInt32 layer_2_weight_modulation_lutCount
	{
		get { return (UInt32)m_parameter["layer_2_weight_modulation_lut"].Count; }
	}

	public class layer_2_weight_modulation_lutClass
	{
		protected RalnoZa.Parameter m_parameter;

		public layer_2_weight_modulation_lutClass(RalnoZa.Parameter parameter)
		{ m_parameter = parameter; }

		public Single this[int index]
		{
			get { return (Single)m_parameter[index].Value; }
			set { m_parameter[index].Value = value; }
		}

		public RalnoZa.Parameter Parameter
		{ get { return m_parameter; } }
	}


}
/// <summary>
/// Table wrapper for layer_2_soft_threshold_lut, with UInt32 entries like its layer_1 counterpart.
/// </summary>
public class layer_2_soft_threshold_lut_tabClass
{
	
	public layer_2_soft_threshold_lutClass layer_2_soft_threshold_lut;


	protected RalnoZa.Parameter m_parameter;

	public layer_2_soft_threshold_lut_tabClass(RalnoZa.Parameter parameter = null)
	{
		m_parameter = null;
		if (parameter != null)
			Initialize(parameter);
	}

	public RalnoZa.Parameter Parameter 
	{
		get { return m_parameter; }
		set { Initialize(value); }
	}

	public event EventHandler Modified;

	private void Initialize(RalnoZa.Parameter parameter)
	{
		if (m_parameter != null)
			m_parameter.Modified -= HeaderObject_Modified;
		m_parameter = parameter;
		layer_2_soft_threshold_lut = new layer_2_soft_threshold_lutClass(m_parameter.Find("layer_2_soft_threshold_lut"));
		m_parameter.Modified += HeaderObject_Modified;
	}

	private void HeaderObject_Modified(object sender, EventArgs e)
	{
		if (Modified != null)
			Modified(this, new EventArgs());
	}

	public UInt32 layer_2_soft_threshold_lutCount
	{
		get { return (UInt32)m_parameter["layer_2_soft_threshold_lut"].Count; }
	}

	public class layer_2_soft_threshold_lutClass
	{
		protected RalnoZa.Parameter m_parameter;

		public layer_2_soft_threshold_lutClass(RalnoZa.Parameter parameter)
		{ m_parameter = parameter; }

		/// <summary>
		/// UInt32 entries; values above Int32.MaxValue, such as 3000000000, fit here but would not
		/// fit the Int32 coefficient tables.
		/// </summary>
		public UInt32 this[int index]
		{
			get { return (UInt32)m_parameter[index].Value; }
			set { m_parameter[index].Value = value; }
		}

		public RalnoZa.Parameter Parameter
		{ get { return m_parameter; } }
	}


}
/// <summary>
/// Table wrapper for layer_2_gain_positive_lut, with Single entries.
/// </summary>
public class layer_2_gain_positive_lut_tabClass
{
	
	public layer_2_gain_positive_lutClass layer_2_gain_positive_lut;


	protected RalnoZa.Parameter m_parameter;

	public layer_2_gain_positive_lut_tabClass(RalnoZa.Parameter parameter = null)
	{
		m_parameter = null;
		if (parameter != null)
			Initialize(parameter);
	}

	public RalnoZa.Parameter Parameter 
	{
		get { return m_parameter; }
		set { Initialize(value); }
	}

	public event EventHandler Modified;

	private void Initialize(RalnoZa.Parameter parameter)
	{
		if (m_parameter != null)
			m_parameter.Modified -= HeaderObject_Modified;
		m_parameter = parameter;
		layer_2_gain_positive_lut = new layer_2_gain_positive_lutClass(m_parameter.Find("layer_2_gain_positive_lut"));
		m_parameter.Modified += HeaderObject_Modified;
	}

	private void HeaderObject_Modified(object sender, EventArgs e)
	{
		if (Modified != null)
			Modified(this, new EventArgs());
	}

	/// <summary>
	/// Returned as UInt32, so an empty array gives 0 and a loop of the form i &lt; (int)Count then
	/// runs no iterations.
	/// </summary>
	public UInt32 layer_2_gain_positive_lutCount
	{
		get { return (UInt32)m_parameter["layer_2_gain_positive_lut"].Count; }
	}

	public class layer_2_gain_positive_lutClass
	{
		protected RalnoZa.Parameter m_parameter;

		public layer_2_gain_positive_lutClass(RalnoZa.Parameter parameter)
		{ m_parameter = parameter; }

		public Single this[int index]
		{
			get { return (Single)m_parameter[index].Value; }
			set { m_parameter[index].Value = value; }
		}

		public RalnoZa.Parameter Parameter
		{ get { return m_parameter; } }
	}


}
/// <summary>
/// Table wrapper for layer_2_gain_negative_lut, with Single entries.
/// </summary>
public class layer_2_gain_negative_lut_tabClass
{
	
	public layer_2_gain_negative_lutClass layer_2_gain_negative_lut;


	protected RalnoZa.Parameter m_parameter;

	public layer_2_gain_negative_lut_tabClass(RalnoZa.Parameter parameter = null)
	{
		m_parameter = null;
		if (parameter != null)
			Initialize(parameter);
	}

	public RalnoZa.Parameter Parameter 
	{
		get { return m_parameter; }
		set { Initialize(value); }
	}

	public event EventHandler Modified;

	private void Initialize(RalnoZa.Parameter parameter)
	{
		if (m_parameter != null)
			m_parameter.Modified -= HeaderObject_Modified;
		m_parameter = parameter;
		// The child name passed to Find must match the tree exactly; the same string is repeated
		// in the Count property below.
		layer_2_gain_negative_lut = new layer_2_gain_negative_lutClass(m_parameter.Find("layer_2_gain_negative_lut"));
		m_parameter.Modified += HeaderObject_Modified;
	}

	private void HeaderObject_Modified(object sender, EventArgs e)
	{
		if (Modified != null)
			Modified(this, new EventArgs());
	}

	public UInt32 layer_2_gain_negative_lutCount
	{
		get { return (UInt32)m_parameter["layer_2_gain_negative_lut"].Count; }
	}

	public class layer_2_gain_negative_lutClass
	{
		protected RalnoZa.Parameter m_parameter;

		public layer_2_gain_negative_lutClass(RalnoZa.Parameter parameter)
		{ m_parameter = parameter; }

		public Single this[int index]
		{
			get { return (Single)m_parameter[index].Value; }
			set { m_parameter[index].Value = value; }
		}

		public RalnoZa.Parameter Parameter
		{ get { return m_parameter; } }
	}


}
/// <summary>
/// Table wrapper for layer_2_gain_weight_lut, with Single entries.
/// </summary>
public class layer_2_gain_weight_lut_tabClass
{
	
	public layer_2_gain_weight_lutClass layer_2_gain_weight_lut;


	protected RalnoZa.Parameter m_parameter;

	public layer_2_gain_weight_lut_tabClass(RalnoZa.Parameter parameter = null)
	{
		m_parameter = null;
		if (parameter != null)
			Initialize(parameter);
	}

	public RalnoZa.Parameter Parameter 
	{
		get { return m_parameter; }
		set { Initialize(value); }
	}

	public event EventHandler Modified;

	private void Initialize(RalnoZa.Parameter parameter)
	{
		if (m_parameter != null)
			m_parameter.Modified -= HeaderObject_Modified;
		m_parameter = parameter;
		layer_2_gain_weight_lut = new layer_2_gain_weight_lutClass(m_parameter.Find("layer_2_gain_weight_lut"));
		m_parameter.Modified += HeaderObject_Modified;
	}

	private void HeaderObject_Modified(object sender, EventArgs e)
	{
		if (Modified != null)
			Modified(this, new EventArgs());
	}

	public UInt32 layer_2_gain_weight_lutCount
	{
		get { return (UInt32)m_parameter["layer_2_gain_weight_lut"].Count; }
	}

	public class layer_2_gain_weight_lutClass
	{
		protected RalnoZa.Parameter m_parameter;

		public layer_2_gain_weight_lutClass(RalnoZa.Parameter parameter)
		{ m_parameter = parameter; }

		/// <summary>
		/// Single entries, written to the array node one index at a time.
		/// </summary>
		public Single this[int index]
		{
			get { return (Single)m_parameter[index].Value; }
			set { m_parameter[index].Value = value; }
		}

		public RalnoZa.Parameter Parameter
		{ get { return m_parameter; } }
	}


}
/// <summary>
/// Table wrapper for radial_activity_adj, with Single entries; it has no layer prefix and is shared
/// by neither layer's wrappers.
/// </summary>
public class radial_activity_adj_tabClass
{
	
	public radial_activity_adjClass radial_activity_adj;


	protected RalnoZa.Parameter m_parameter;

	public radial_activity_adj_tabClass(RalnoZa.Parameter parameter = null)
	{
		m_parameter = null;
		if (parameter != null)
			Initialize(parameter);
	}

	public RalnoZa.Parameter Parameter 
	{
		get { return m_parameter; }
		set { Initialize(value); }
	}

	public event EventHandler Modified;

	private void Initialize(RalnoZa.Parameter parameter)
	{
		if (m_parameter != null)
			m_parameter.Modified -= HeaderObject_Modified;
		m_parameter = parameter;
		radial_activity_adj = new radial_activity_adjClass(m_parameter.Find("radial_activity_adj"));
		m_parameter.Modified += HeaderObject_Modified;
	}

	private void HeaderObject_Modified(object sender, EventArgs e)
	{
		if (Modified != null)
			Modified(this, new EventArgs());
	}

	/// <summary>
	/// Length of the radial_activity_adj array, found again by name on each read.
	/// </summary>
	public UInt32 radial_activity_adjCount
	{
		get { return (UInt32)m_parameter["radial_activity_adj"].Count; }
	}

	public class radial_activity_adjClass
	{
		protected RalnoZa.Parameter m_parameter;

		public radial_activity_adjClass(RalnoZa.Parameter parameter)
		{ m_parameter = parameter; }

		public Single this[int index]
		{
			get { return (Single)m_parameter[index].Value; }
			set { m_parameter[index].Value = value; }
		}

		public RalnoZa.Parameter Parameter
		{ get { return m_parameter; } }
	}


}
/// <summary>
/// Table wrapper for radial_gain_adj, with Single entries and the same pattern as
/// radial_activity_adj.
/// </summary>
public class radial_gain_adj_tabClass
{
	
	public radial_gain_adjClass radial_gain_adj;


	protected RalnoZa.Parameter m_parameter;

	public radial_gain_adj_tabClass(RalnoZa.Parameter parameter = null)
	{
		m_parameter = null;
		if (parameter != null)
			Initialize(parameter);
	}

	public RalnoZa.Parameter Parameter 
	{
		get { return m_parameter; }
		set { Initialize(value); }
	}

	public event EventHandler Modified;

	private void Initialize(RalnoZa.Parameter parameter)
	{
		if (m_parameter != null)
			m_parameter.Modified -= HeaderObject_Modified;
		m_parameter = parameter;
		radial_gain_adj = new radial_gain_adjClass(m_parameter.Find("radial_gain_adj"));
		m_parameter.Modified += HeaderObject_Modified;
	}

	private void HeaderObject_Modified(object sender, EventArgs e)
	{
		if (Modified != null)
			Modified(this, new EventArgs());
	}

	public UInt32 radial_gain_adjCount
	{
		get { return (UInt32)m_parameter["radial_gain_adj"].Count; }
	}

	public class radial_gain_adjClass
	{
		protected RalnoZa.Parameter m_parameter;

		public radial_gain_adjClass(RalnoZa.Parameter parameter)
		{ m_parameter = parameter; }

		/// <summary>
		/// Single entries; no index or range check happens in this class.
		/// </summary>
		public Single this[int index]
		{
			get { return (Single)m_parameter[index].Value; }
			set { m_parameter[index].Value = value; }
		}

		public RalnoZa.Parameter Parameter
		{ get { return m_parameter; } }
	}


}
/// <summary>
/// Table wrapper for gain_contrast_positive, with Single entries.
/// </summary>
public class gain_contrast_positive_tabClass
{
	
	public gain_contrast_positiveClass gain_contrast_positive;


	protected RalnoZa.Parameter m_parameter;

	public gain_contrast_positive_tabClass(RalnoZa.Parameter parameter = null)
	{
		m_parameter = null;
		if (parameter != null)
			Initialize(parameter);
	}

	public RalnoZa.Parameter Parameter 
	{
		get { return m_parameter; }
		set { Initialize(value); }
	}

	public event EventHandler Modified;

	private void Initialize(RalnoZa.Parameter parameter)
	{
		if (m_parameter != null)
			m_parameter.Modified -= HeaderObject_Modified;
		m_parameter = parameter;
		// Each bind creates a new indexer object; callers holding the old one must fetch the field
		// again to see the new array.
		gain_contrast_positive = new gain_contrast_positiveClass(m_parameter.Find("gain_contrast_positive"));
		m_parameter.Modified += HeaderObject_Modified;
	}

	private void HeaderObject_Modified(object sender, EventArgs e)
	{
		if (Modified != null)
			Modified(this, new EventArgs());
	}

	public UInt32 gain_contrast_positiveCount
	{
		get { return (UInt32)m_parameter["gain_contrast_positive"].Count; }
	}

	public class gain_contrast_positiveClass
	{
		protected RalnoZa.Parameter m_parameter;

		public gain_contrast_positiveClass(RalnoZa.Parameter parameter)
		{ m_parameter = parameter; }

		public Single this[int index]
		{
			get { return (Single)m_parameter[index].Value; }
			set { m_parameter[index].Value = value; }
		}

		public RalnoZa.Parameter Parameter
		{ get { return m_parameter; } }
	}


}
/// <summary>
/// Table wrapper for gain_contrast_negative, paired by name with the positive contrast table but
/// bound independently.
/// </summary>
public class gain_contrast_negative_tabClass
{
	
	public gain_contrast_negativeClass gain_contrast_negative;


	protected RalnoZa.Parameter m_parameter;

	public gain_contrast_negative_tabClass(RalnoZa.Parameter parameter = null)
	{
		m_parameter = null;
		if (parameter != null)
			Initialize(parameter);
	}

	public RalnoZa.Parameter Parameter 
	{
		get { return m_parameter; }
		set { Initialize(value); }
	}

	public event EventHandler Modified;

	private void Initialize(RalnoZa.Parameter parameter)
	{
		if (m_parameter != null)
			m_parameter.Modified -= HeaderObject_Modified;
		m_parameter = parameter;
		gain_contrast_negative = new gain_contrast_negativeClass(m_parameter.Find("gain_contrast_negative"));
		m_parameter.Modified += HeaderObject_Modified;
	}

	private void HeaderObject_Modified(object sender, EventArgs e)
	{
		if (Modified != null)
			Modified(this, new EventArgs());
	}

	public UInt32 gain_contrast_negativeCount
	{
		get { return (UInt32)m_parameter["gain_contrast_negative"].Count; }
	}

	public class gain_contrast_negativeClass
	{
		protected RalnoZa.Parameter m_parameter;

		public gain_contrast_negativeClass(RalnoZa.Parameter parameter)
		{ m_parameter = parameter; }

		/// <summary>
		/// Single entries; nothing ties their count or values to the positive contrast table.
		/// </summary>
		public Single this[int index]
		{
			get { return (Single)m_parameter[index].Value; }
			set { m_parameter[index].Value = value; }
		}

		public RalnoZa.Parameter Parameter
		{ get { return m_parameter; } }
	}


}
/// <summary>
/// Table wrapper for skin_gain, with Single entries.
/// </summary>
public class skin_gain_tabClass
{
	
	public skin_gainClass skin_gain;


	protected RalnoZa.Parameter m_parameter;

	public skin_gain_tabClass(RalnoZa.Parameter parameter = null)
	{
		m_parameter = null;
		if (parameter != null)
			Initialize(parameter);
	}

	public RalnoZa.Parameter Parameter 
	{
		get { return m_parameter; }
		set { Initialize(value); }
	}

	public event EventHandler Modified;

	private void Initialize(RalnoZa.Parameter parameter)
	{
		if (m_parameter != null)
			m_parameter.Modified -= HeaderObject_Modified;
		m_parameter = parameter;
		skin_gain = new skin_gainClass(m_parameter.Find("skin_gain"));
		m_parameter.Modified += HeaderObject_Modified;
	}

	private void HeaderObject_Modified(object sender, EventArgs e)
	{
		if (Modified != null)
			Modified(this, new EventArgs());
	}

	/// <summary>
	/// Length of the skin_gain array converted to UInt32; cast it to int before using it to bound
	/// an index.
	/// </summary>
	public UInt32 skin_gainCount
	{
		get { return (UInt32)m_parameter["skin_gain"].Count; }
	}

	public class skin_gainClass
	{
		protected RalnoZa.Parameter m_parameter;

		public skin_gainClass(RalnoZa.Parameter parameter)
		{ m_parameter = parameter; }

		public Single this[int index]
		{
			get { return (Single)m_parameter[index].Value; }
			set { m_parameter[index].Value = value; }
		}

		public RalnoZa.Parameter Parameter
		{ get { return m_parameter; } }
	}


}
/// <summary>
/// Table wrapper for skin_activity, with Single entries.
/// </summary>
public class skin_activity_tabClass
{
	
	public skin_activityClass skin_activity;


	protected RalnoZa.Parameter m_parameter;

	public skin_activity_tabClass(RalnoZa.Parameter parameter = null)
	{
		m_parameter = null;
		if (parameter != null)
			Initialize(parameter);
	}

	public RalnoZa.Parameter Parameter 
	{
		get { return m_parameter; }
		set { Initialize(value); }
	}

	public event EventHandler Modified;

	private void Initialize(RalnoZa.Parameter parameter)
	{
		if (m_parameter != null)
			m_parameter.Modified -= HeaderObject_Modified;
		m_parameter = parameter;
		skin_activity = new skin_activityClass(m_parameter.Find("skin_activity"));
		m_parameter.Modified += HeaderObject_Modified;
	}

	private void HeaderObject_Modified(object sender, EventArgs e)
	{
		// Raised only if something has subscribed to this wrapper's Modified.
		if (Modified != null)
			Modified(this, new EventArgs());
	}

	public UInt32 skin_activityCount
	{
		get { return (UInt32)m_parameter["skin_activity"].Count; }
	}

	public class skin_activityClass
	{
		protected RalnoZa.Parameter m_parameter;

		public skin_activityClass(RalnoZa.Parameter parameter)
		{ m_parameter = parameter; }

		public Single this[int index]
		{
			get { return (Single)m_parameter[index].Value; }
			set { m_parameter[index].Value = value; }
		}

		public RalnoZa.Parameter Parameter
		{ get { return m_parameter; } }
	}


}
/// <summary>
/// Table wrapper for gain_chroma_positive, with Single entries.
/// </summary>
public class gain_chroma_positive_tabClass
{
	
	public gain_chroma_positiveClass gain_chroma_positive;


	protected RalnoZa.Parameter m_parameter;

	public gain_chroma_positive_tabClass(RalnoZa.Parameter parameter = null)
	{
		m_parameter = null;
		if (parameter != null)
			Initialize(parameter);
	}

	public RalnoZa.Parameter Parameter 
	{
		get { return m_parameter; }
		set { Initialize(value); }
	}

	public event EventHandler Modified;

	private void Initialize(RalnoZa.Parameter parameter)
	{
		if (m_parameter != null)
			m_parameter.Modified -= HeaderObject_Modified;
		m_parameter = parameter;
		gain_chroma_positive = new gain_chroma_positiveClass(m_parameter.Find("gain_chroma_positive"));
		m_parameter.Modified += HeaderObject_Modified;
	}

	private void HeaderObject_Modified(object sender, EventArgs e)
	{
		if (Modified != null)
			Modified(this, new EventArgs());
	}

	public UInt32 gain_chroma_positiveCount
	{
		get { return (UInt32)m_parameter["gain_chroma_positive"].Count; }
	}

	public class gain_chroma_positiveClass
	{
		protected RalnoZa.Parameter m_parameter;

		public gain_chroma_positiveClass(RalnoZa.Parameter parameter)
		{ m_parameter = parameter; }

		/// <summary>
		/// Single entries read through the array node's integer indexer.
		/// </summary>
		public Single this[int index]
		{
			get { return (Single)m_parameter[index].Value; }
			set { m_parameter[index].Value = value; }
		}

		public RalnoZa.Parameter Parameter
		{ get { return m_parameter; } }
	}


}
/// <summary>
/// Table wrapper for gain_chroma_negative, the last nested table; its closing brace is followed by
/// the outer class's closing brace.
/// </summary>
public class gain_chroma_negative_tabClass
{
	
	public gain_chroma_negativeClass gain_chroma_negative;


	protected RalnoZa.Parameter m_parameter;

	public gain_chroma_negative_tabClass(RalnoZa.Parameter parameter = null)
	{
		m_parameter = null;
		if (parameter != null)
			Initialize(parameter);
	}

	public RalnoZa.Parameter Parameter 
	{
		get { return m_parameter; }
		set { Initialize(value); }
	}

	public event EventHandler Modified;

	private void Initialize(RalnoZa.Parameter parameter)
	{
		if (m_parameter != null)
			m_parameter.Modified -= HeaderObject_Modified;
		m_parameter = parameter;
		gain_chroma_negative = new gain_chroma_negativeClass(m_parameter.Find("gain_chroma_negative"));
		m_parameter.Modified += HeaderObject_Modified;
	}

	private void HeaderObject_Modified(object sender, EventArgs e)
	{
		if (Modified != null)
			Modified(this, new EventArgs());
	}

	/// <summary>
	/// Length of the gain_chroma_negative array, looked up by name on each call.
	/// </summary>
	public UInt32 gain_chroma_negativeCount
	{
		get { return (UInt32)m_parameter["gain_chroma_negative"].Count; }
	}

	public class gain_chroma_negativeClass
	{
		protected RalnoZa.Parameter m_parameter;

		public gain_chroma_negativeClass(RalnoZa.Parameter parameter)
		{ m_parameter = parameter; }

		public Single this[int index]
		{
			get { return (Single)m_parameter[index].Value; }
			set { m_parameter[index].Value = value; }
		}

		/// <summary>
		/// Returns the array node this wrapper was constructed with; it does not change when the
		/// enclosing table wrapper rebinds.
		/// </summary>
		public RalnoZa.Parameter Parameter
		{ get { return m_parameter; } }
	}


}
	}
	
}
