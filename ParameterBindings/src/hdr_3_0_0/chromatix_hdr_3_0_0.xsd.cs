/*
 * Wraps a tree of RalnoZa.Parameter nodes in typed classes that read and write HDR tuning values.
 * Each class binds to one node through Initialize. Initialize moves the Modified subscription from
 * the previous node to the new one, and container classes also build child wrappers over sub-nodes
 * they look up by name. Leaf values are read and written by indexing the bound node with a fixed
 * child name and casting to or from uint. Repeated elements are mirrored by a List of wrappers
 * that a Count setter, Insert and RemoveAt keep in step with the node's element count.
 */
namespace hdr_3_0_0 {
	/// <summary>
	/// Typed view over one region-data node: every property pair exposes a named child node and
	/// that child's value as uint, with no state beyond the bound node.
	/// </summary>
	public class  hdr30_rgn_dataTypeClass
	{
		/// <summary>
		/// Null until Initialize runs; every accessor below indexes it, so reading or writing a
		/// property on an unbound wrapper throws NullReferenceException.
		/// </summary>
		protected RalnoZa.Parameter m_parameter;

		/// <summary>
		/// With the null default the wrapper stays unbound and Initialize is skipped; it can be
		/// bound later through the Parameter setter.
		/// </summary>
		public hdr30_rgn_dataTypeClass(RalnoZa.Parameter parameter = null)
		{
			this.m_parameter = null;
			if (parameter != null)
			{
				this.Initialize(parameter);
			}
		}

		public RalnoZa.Parameter Parameter
		{
			set
			{
				// Rebinding goes through Initialize every time, even for the node already bound.
				// That is harmless, because the handler is removed before it is added again. The
				// value must be non-null, since Initialize dereferences it to subscribe.
				this.Initialize(value);
			}
			get
			{
				return this.m_parameter;
			}
		}
		
		/// <summary>
		/// Order matters here. The old node's handler is detached before m_parameter is replaced,
		/// so a rebound wrapper stops relaying the old node's changes. Detaching after the
		/// assignment would remove the handler from the wrong node.
		/// </summary>
		private void Initialize(RalnoZa.Parameter parameter)
		{
			if (this.m_parameter != null)
			{
				this.m_parameter.Modified -= this.HeaderObject_Modified;
			}
			this.m_parameter = parameter;
			this.m_parameter.Modified += this.HeaderObject_Modified;
		}

		/// <summary>
		/// Relays the bound node's change with this wrapper as sender and fresh EventArgs, so
		/// subscribers never see the original sender or arguments. The null check skips raising
		/// when nobody is subscribed.
		/// </summary>
		private void HeaderObject_Modified(object sender, System.EventArgs e)
		{
			if (this.Modified != null)
			{
				this.Modified(this, new System.EventArgs());
			}
		}

		public event System.EventHandler Modified;

		/// <summary>
		/// The child is looked up by name on every call and never cached, so after the Parameter
		/// setter rebinds the wrapper, the next access already reads the new node.
		/// </summary>
		public RalnoZa.Parameter hdr_mac_static_th2Parameter
		{
			get
			{
				return m_parameter["hdr_mac_static_th2"];
			}
		}
		public uint hdr_mac_static_th2
		{
			get
			{
				// The getter casts the child's Value to uint, and the setter stores a uint. A
				// value written here therefore reads back as the same number through this getter.
				return (uint)this.hdr_mac_static_th2Parameter.Value;
			}
			set
			{
				this.hdr_mac_static_th2Parameter.Value = value;
			}
		}

		public RalnoZa.Parameter hdr_mac_static_dth_log2Parameter
		{
			get
			{
				return m_parameter["hdr_mac_static_dth_log2"];
			}
		}
		public uint hdr_mac_static_dth_log2
		{
			get
			{
				return (uint)this.hdr_mac_static_dth_log2Parameter.Value;
			}
			set
			{
				this.hdr_mac_static_dth_log2Parameter.Value = value;
			}
		}

		public RalnoZa.Parameter hdr_mac_lowlight_strengthParameter
		{
			get
			{
				return m_parameter["hdr_mac_lowlight_strength"];
			}
		}
		public uint hdr_mac_lowlight_strength
		{
			get
			{
				return (uint)this.hdr_mac_lowlight_strengthParameter.Value;
			}
			set
			{
				this.hdr_mac_lowlight_strengthParameter.Value = value;
			}
		}

		public RalnoZa.Parameter hdr_mac_dark_th2Parameter
		{
			get
			{
				return m_parameter["hdr_mac_dark_th2"];
			}
		}
		public uint hdr_mac_dark_th2
		{
			get
			{
				return (uint)this.hdr_mac_dark_th2Parameter.Value;
			}
			set
			{
				this.hdr_mac_dark_th2Parameter.Value = value;
			}
		}

		public RalnoZa.Parameter hdr_mac_lowlight_dth_log2Parameter
		{
			get
			{
				return m_parameter["hdr_mac_lowlight_dth_log2"];
			}
		}
		public uint hdr_mac_lowlight_dth_log2
		{
			get
			{
				return (uint)this.hdr_mac_lowlight_dth_log2Parameter.Value;
			}
			set
			{
				this.hdr_mac_lowlight_dth_log2Parameter.Value = value;
			}
		}

		public RalnoZa.Parameter hdr_mac_motion_strictnessParameter
		{
			get
			{
				return m_parameter["hdr_mac_motion_strictness"];
			}
		}
		public uint hdr_mac_motion_strictness
		{
			get
			{
				return (uint)this.hdr_mac_motion_strictnessParameter.Value;
			}
			set
			{
				this.hdr_mac_motion_strictnessParameter.Value = value;
			}
		}

		/// <summary>
		/// From here the accessor pairs repeat the lookup-and-cast pattern with other child names.
		/// The string literal is the only link to the node's child, so the property name and the
		/// literal must be changed together.
		/// </summary>
		public RalnoZa.Parameter hdr_rec_hl_detail_positive_wParameter
		{
			get
			{
				return m_parameter["hdr_rec_hl_detail_positive_w"];
			}
		}
		public uint hdr_rec_hl_detail_positive_w
		{
			get
			{
				return (uint)this.hdr_rec_hl_detail_positive_wParameter.Value;
			}
			set
			{
				this.hdr_rec_hl_detail_positive_wParameter.Value = value;
			}
		}

		public RalnoZa.Parameter hdr_rec_hl_detail_negative_wParameter
		{
			get
			{
				return m_parameter["hdr_rec_hl_detail_negative_w"];
			}
		}
		public uint hdr_rec_hl_detail_negative_w
		{
			get
			{
				return (uint)this.hdr_rec_hl_detail_negative_wParameter.Value;
			}
			set
			{
				this.hdr_rec_hl_detail_negative_wParameter.Value = value;
			}
		}

		public RalnoZa.Parameter hdr_rec_hl_detail_th_wParameter
		{
			get
			{
				return m_parameter["hdr_rec_hl_detail_th_w"];
			}
		}
		public uint hdr_rec_hl_detail_th_w
		{
			get
			{
				return (uint)this.hdr_rec_hl_detail_th_wParameter.Value;
			}
			set
			{
				this.hdr_rec_hl_detail_th_wParameter.Value = value;
			}
		}

		public RalnoZa.Parameter hdr_rec_hl_motion_th_log2Parameter
		{
			get
			{
				return m_parameter["hdr_rec_hl_motion_th_log2"];
			}
		}
		public uint hdr_rec_hl_motion_th_log2
		{
			get
			{
				return (uint)this.hdr_rec_hl_motion_th_log2Parameter.Value;
			}
			set
			{
				this.hdr_rec_hl_motion_th_log2Parameter.Value = value;
			}
		}

		public RalnoZa.Parameter hdr_rec_detail_th_wParameter
		{
			get
			{
				return m_parameter["hdr_rec_detail_th_w"];
			}
		}
		public uint hdr_rec_detail_th_w
		{
			get
			{
				return (uint)this.hdr_rec_detail_th_wParameter.Value;
			}
			set
			{
				this.hdr_rec_detail_th_wParameter.Value = value;
			}
		}

		public RalnoZa.Parameter hdr_rec_detail_coring_strengthParameter
		{
			get
			{
				return m_parameter["hdr_rec_detail_coring_strength"];
			}
		}
		public uint hdr_rec_detail_coring_strength
		{
			get
			{
				return (uint)this.hdr_rec_detail_coring_strengthParameter.Value;
			}
			set
			{
				this.hdr_rec_detail_coring_strengthParameter.Value = value;
			}
		}

		public RalnoZa.Parameter hdr_rec_detail_coring_th2Parameter
		{
			get
			{
				return m_parameter["hdr_rec_detail_coring_th2"];
			}
		}
		public uint hdr_rec_detail_coring_th2
		{
			get
			{
				return (uint)this.hdr_rec_detail_coring_th2Parameter.Value;
			}
			set
			{
				this.hdr_rec_detail_coring_th2Parameter.Value = value;
			}
		}

		public RalnoZa.Parameter hdr_rec_detail_coring_dth_log2Parameter
		{
			get
			{
				return m_parameter["hdr_rec_detail_coring_dth_log2"];
			}
		}
		public uint hdr_rec_detail_coring_dth_log2
		{
			get
			{
				return (uint)this.hdr_rec_detail_coring_dth_log2Parameter.Value;
			}
			set
			{
				this.hdr_rec_detail_coring_dth_log2Parameter.Value = value;
			}
		}

		public RalnoZa.Parameter hdr_mac_motion_dt0Parameter
		{
			get
			{
				return m_parameter["hdr_mac_motion_dt0"];
			}
		}
		public uint hdr_mac_motion_dt0
		{
			get
			{
				return (uint)this.hdr_mac_motion_dt0Parameter.Value;
			}
			set
			{
				this.hdr_mac_motion_dt0Parameter.Value = value;
			}
		}

		/// <summary>
		/// Nothing checks these names when the wrapper is bound; a child that is missing from the
		/// node is first met when its property is read or written.
		/// </summary>
		public RalnoZa.Parameter hdr_rec_edge_scaleParameter
		{
			get
			{
				return m_parameter["hdr_rec_edge_scale"];
			}
		}
		public uint hdr_rec_edge_scale
		{
			get
			{
				return (uint)this.hdr_rec_edge_scaleParameter.Value;
			}
			set
			{
				this.hdr_rec_edge_scaleParameter.Value = value;
			}
		}

		public RalnoZa.Parameter hdr_rec_edge_short_exp_wParameter
		{
			get
			{
				return m_parameter["hdr_rec_edge_short_exp_w"];
			}
		}
		public uint hdr_rec_edge_short_exp_w
		{
			get
			{
				return (uint)this.hdr_rec_edge_short_exp_wParameter.Value;
			}
			set
			{
				this.hdr_rec_edge_short_exp_wParameter.Value = value;
			}
		}

		public RalnoZa.Parameter hdr_rec_edge_th1Parameter
		{
			get
			{
				return m_parameter["hdr_rec_edge_th1"];
			}
		}
		public uint hdr_rec_edge_th1
		{
			get
			{
				return (uint)this.hdr_rec_edge_th1Parameter.Value;
			}
			set
			{
				this.hdr_rec_edge_th1Parameter.Value = value;
			}
		}

		public RalnoZa.Parameter hdr_rec_edge_dth_log2Parameter
		{
			get
			{
				return m_parameter["hdr_rec_edge_dth_log2"];
			}
		}
		public uint hdr_rec_edge_dth_log2
		{
			get
			{
				return (uint)this.hdr_rec_edge_dth_log2Parameter.Value;
			}
			set
			{
				this.hdr_rec_edge_dth_log2Parameter.Value = value;
			}
		}

		public RalnoZa.Parameter hdr_rec_blending_w_minParameter
		{
			get
			{
				return m_parameter["hdr_rec_blending_w_min"];
			}
		}
		public uint hdr_rec_blending_w_min
		{
			get
			{
				return (uint)this.hdr_rec_blending_w_minParameter.Value;
			}
			set
			{
				this.hdr_rec_blending_w_minParameter.Value = value;
			}
		}

		public RalnoZa.Parameter hdr_rec_blending_w_maxParameter
		{
			get
			{
				return m_parameter["hdr_rec_blending_w_max"];
			}
		}
		public uint hdr_rec_blending_w_max
		{
			get
			{
				return (uint)this.hdr_rec_blending_w_maxParameter.Value;
			}
			set
			{
				this.hdr_rec_blending_w_maxParameter.Value = value;
			}
		}

		public RalnoZa.Parameter hdr_mac_highlight_strengthParameter
		{
			get
			{
				return m_parameter["hdr_mac_highlight_strength"];
			}
		}
		public uint hdr_mac_highlight_strength
		{
			get
			{
				return (uint)this.hdr_mac_highlight_strengthParameter.Value;
			}
			set
			{
				this.hdr_mac_highlight_strengthParameter.Value = value;
			}
		}

		public RalnoZa.Parameter hdr_mac_highlight_dth_log2Parameter
		{
			get
			{
				return m_parameter["hdr_mac_highlight_dth_log2"];
			}
		}
		public uint hdr_mac_highlight_dth_log2
		{
			get
			{
				return (uint)this.hdr_mac_highlight_dth_log2Parameter.Value;
			}
			set
			{
				this.hdr_mac_highlight_dth_log2Parameter.Value = value;
			}
		}

		public RalnoZa.Parameter hdr_mac_dilationParameter
		{
			get
			{
				return m_parameter["hdr_mac_dilation"];
			}
		}
		public uint hdr_mac_dilation
		{
			get
			{
				return (uint)this.hdr_mac_dilationParameter.Value;
			}
			set
			{
				this.hdr_mac_dilationParameter.Value = value;
			}
		}
	}
	
	/// <summary>
	/// Composite wrapper: holds no leaf values of its own and exposes two child wrappers built over
	/// named sub-nodes.
	/// </summary>
	public class  mod_hdr30_aec_dataTypeClass
	{
		/// <summary>
		/// Public fields that Initialize replaces with new objects on every rebind. A caller that
		/// keeps a reference to an earlier child wrapper still holds the wrapper of the old
		/// sub-node.
		/// </summary>
		public globalelements.trigger_pt_type_aecClass  aec_trigger;
		public hdr30_rgn_dataTypeClass hdr30_rgn_data;
		protected RalnoZa.Parameter m_parameter;

		public mod_hdr30_aec_dataTypeClass(RalnoZa.Parameter parameter = null)
		{
			this.m_parameter = null;
			if (parameter != null)
			{
				this.Initialize(parameter);
			}
		}

		public RalnoZa.Parameter Parameter
		{
			set
			{
				this.Initialize(value);
			}
			get
			{
				return this.m_parameter;
			}
		}
		
		private void Initialize(RalnoZa.Parameter parameter)
		{
			if (this.m_parameter != null)
			{
				this.m_parameter.Modified -= this.HeaderObject_Modified;
			}
			this.m_parameter = parameter;
			// Children are fetched with Find rather than the indexer. If Find yields null for
			// hdr30_rgn_data, that child is built unbound, because its constructor only
			// initializes on a non-null parameter.
			aec_trigger = new globalelements.trigger_pt_type_aecClass(this.m_parameter.Find("aec_trigger"));
			hdr30_rgn_data = new hdr30_rgn_dataTypeClass(this.m_parameter.Find("hdr30_rgn_data"));
			// Only this node's Modified is relayed. Changes raised by the child wrappers go to
			// their own Modified events and are not forwarded through this class.
			this.m_parameter.Modified += this.HeaderObject_Modified;
		}

		private void HeaderObject_Modified(object sender, System.EventArgs e)
		{
			if (this.Modified != null)
			{
				this.Modified(this, new System.EventArgs());
			}
		}

		public event System.EventHandler Modified;
	}

	/// <summary>
	/// Pairs a trigger wrapper with a nested list container. Both are rebuilt over named sub-nodes
	/// whenever this wrapper is rebound.
	/// </summary>
	public class  mod_hdr30_hdr_aec_dataTypeClass {

		public ispglobalelements.trigger_pt_type_aec_hdrClass  hdr_aec_trigger;

		/// <summary>
		/// Container for a repeated child element: keeps one mod_hdr30_aec_dataTypeClass wrapper
		/// for each element of the "mod_hdr30_aec_data" node.
		/// </summary>
		public class  hdr_aec_dataClass {

			/// <summary>
			/// Invariant: entry i wraps element i of m_parameter["mod_hdr30_aec_data"]. The Count
			/// setter, Insert and RemoveAt each change the node first and then this list, so the
			/// two stay aligned.
			/// </summary>
			private System.Collections.Generic.List<mod_hdr30_aec_dataTypeClass> mod_hdr30_aec_dataList;
			protected RalnoZa.Parameter m_parameter;

			public hdr_aec_dataClass(RalnoZa.Parameter parameter = null)
			{
				this.m_parameter = null;
				if (parameter != null)
				{
					this.Initialize(parameter);
				}
			}

			public RalnoZa.Parameter Parameter
			{
				set
				{
					this.Initialize(value);
				}
				get
				{
					return this.m_parameter;
				}
			}
			
			private void Initialize(RalnoZa.Parameter parameter)
			{
				if (this.m_parameter != null)
				{
					this.m_parameter.Modified -= this.HeaderObject_Modified;
				}
				this.m_parameter = parameter;
				// The list is recreated before re-syncing, so wrappers over the previous node's
				// elements are dropped on rebind. The Count setter then rebuilds one wrapper per
				// element, starting from an empty list.
				this.mod_hdr30_aec_dataList = new System.Collections.Generic.List<hdr_3_0_0.mod_hdr30_aec_dataTypeClass>();
				// When the list element is absent the count is 0; the setter indexes
				// m_parameter["mod_hdr30_aec_data"], so it is skipped then.
				if (this.m_parameter.Find("mod_hdr30_aec_data") != null) this.mod_hdr30_aec_dataCount = (uint)this.m_parameter.Find("mod_hdr30_aec_data").Count;
				this.m_parameter.Modified += this.HeaderObject_Modified;
			}

			private void HeaderObject_Modified(object sender, System.EventArgs e)
			{
				if (this.Modified != null)
				{
					this.Modified(this, new System.EventArgs());
				}
			}

			public event System.EventHandler Modified;
			/// <summary>
			/// The getter reports the wrapper list's length, which matches the node's element count
			/// as long as changes go only through this class.
			/// </summary>
			public uint mod_hdr30_aec_dataCount
			{
				get
				{
					return (uint)this.mod_hdr30_aec_dataList.Count;
				}
				set
				{
					RalnoZa.Parameter parameter = this.m_parameter["mod_hdr30_aec_data"];
					// The loops compare against parameter.Count read back after the assignment, so
					// the list follows whatever count the node actually took. Example: list 3,
					// value 1 removes entries 2 and 1 from the end; list 3, value 5 adds wrappers
					// over parameter[3] and parameter[4].
					parameter.Count = (int)value;
					while (this.mod_hdr30_aec_dataList.Count > parameter.Count)
					{
						this.mod_hdr30_aec_dataList.RemoveAt(this.mod_hdr30_aec_dataList.Count - 1);
					}
					while (this.mod_hdr30_aec_dataList.Count < parameter.Count)
					{
						this.mod_hdr30_aec_dataList.Add(new mod_hdr30_aec_dataTypeClass(parameter[this.mod_hdr30_aec_dataList.Count]));
					}
				}
			}
			/// <summary>
			/// ToArray returns a new array on each read. Reordering or replacing entries in that
			/// array leaves the internal list untouched, but its elements are the same wrapper
			/// objects.
			/// </summary>
			public mod_hdr30_aec_dataTypeClass[] mod_hdr30_aec_data
			{
				get
				{
					return this.mod_hdr30_aec_dataList.ToArray();
				}
			}
			/// <summary>
			/// The node gets the new element first, so parameter[index] exists when its wrapper is
			/// built. The index must fall in 0..Count for List.Insert.
			/// </summary>
			public void  mod_hdr30_aec_dataInsert(int index)
			{
				RalnoZa.Parameter parameter = this.m_parameter["mod_hdr30_aec_data"];
				parameter.Insert(index);
				this.mod_hdr30_aec_dataList.Insert(index, new mod_hdr30_aec_dataTypeClass(parameter[index]));
			}
			/// <summary>
			/// Removes the element from the node and then its wrapper at the same position, which
			/// keeps the index invariant. The index must fall in 0..Count-1.
			/// </summary>
			public void  mod_hdr30_aec_dataRemoveAt(int index)
			{
				this.m_parameter["mod_hdr30_aec_data"].RemoveAt(index);
				this.mod_hdr30_aec_dataList.RemoveAt(index);
			}
		}
		/// <summary>
		/// Rebuilt on every Initialize from Find("hdr_aec_data"). If Find yields null, the
		/// container is unbound and its list is never created.
		/// </summary>
		public hdr_aec_dataClass  hdr_aec_data;
		protected RalnoZa.Parameter m_parameter;

		public mod_hdr30_hdr_aec_dataTypeClass(RalnoZa.Parameter parameter = null)
		{
			this.m_parameter = null;
			if (parameter != null)
			{
				this.Initialize(parameter);
			}
		}

		public RalnoZa.Parameter Parameter
		{
			set
			{
				this.Initialize(value);
			}
			get
			{
				return this.m_parameter;
			}
		}
		
		private void Initialize(RalnoZa.Parameter parameter)
		{
			if (this.m_parameter != null)
			{
				this.m_parameter.Modified -= this.HeaderObject_Modified;
			}
			this.m_parameter = parameter;
			// Both children are created over sub-nodes found by name. Each child subscribes only
			// to its own sub-node.
			hdr_aec_trigger = new ispglobalelements.trigger_pt_type_aec_hdrClass(this.m_parameter.Find("hdr_aec_trigger"));
			hdr_aec_data = new hdr_aec_dataClass(this.m_parameter.Find("hdr_aec_data"));
			// The subscription is attached after the children exist, matching the order the other
			// classes use.
			this.m_parameter.Modified += this.HeaderObject_Modified;
		}

		private void HeaderObject_Modified(object sender, System.EventArgs e)
		{
			if (this.Modified != null)
			{
				this.Modified(this, new System.EventArgs());
			}
		}

		public event System.EventHandler Modified;
	}

	/// <summary>
	/// Top-level container for the repeated "mod_hdr30_hdr_aec_data" element. Its list, count and
	/// edit members follow the same scheme as hdr_aec_dataClass, one level up.
	/// </summary>
	public class  chromatix_hdr30_coreTypeClass
	{

		/// <summary>
		/// Entry i wraps element i of m_parameter["mod_hdr30_hdr_aec_data"]; every edit goes to the
		/// node first and then to this list.
		/// </summary>
		private System.Collections.Generic.List<mod_hdr30_hdr_aec_dataTypeClass> mod_hdr30_hdr_aec_dataList;
		protected RalnoZa.Parameter m_parameter;

		public chromatix_hdr30_coreTypeClass(RalnoZa.Parameter parameter = null)
		{
			this.m_parameter = null;
			if (parameter != null)
			{
				this.Initialize(parameter);
			}
		}

		public RalnoZa.Parameter Parameter
		{
			set
			{
				this.Initialize(value);
			}
			get
			{
				return this.m_parameter;
			}
		}
		
		private void Initialize(RalnoZa.Parameter parameter)
		{
			if (this.m_parameter != null)
			{
				this.m_parameter.Modified -= this.HeaderObject_Modified;
			}
			this.m_parameter = parameter;
			// Recreating the list on rebind discards wrappers built over the previous node's
			// elements.
			this.mod_hdr30_hdr_aec_dataList = new System.Collections.Generic.List<hdr_3_0_0.mod_hdr30_hdr_aec_dataTypeClass>();
			// An absent "mod_hdr30_hdr_aec_data" element yields a count of 0 without running the
			// setter below.
			if (this.m_parameter.Find("mod_hdr30_hdr_aec_data") != null) this.mod_hdr30_hdr_aec_dataCount = (uint)this.m_parameter.Find("mod_hdr30_hdr_aec_data").Count;
			this.m_parameter.Modified += this.HeaderObject_Modified;
		}

		private void HeaderObject_Modified(object sender, System.EventArgs e)
		{
			if (this.Modified != null)
			{
				this.Modified(this, new System.EventArgs());
			}
		}

		public event System.EventHandler Modified;
		/// <summary>
		/// Count reflects the wrapper list, not a fresh read of the node.
		/// </summary>
		public uint mod_hdr30_hdr_aec_dataCount
		{
			get
			{
				return (uint)this.mod_hdr30_hdr_aec_dataList.Count;
			}
			set
			{
				RalnoZa.Parameter parameter = this.m_parameter["mod_hdr30_hdr_aec_data"];
				// Example: with 2 wrappers and value 4, the node is resized to 4 and wrappers for
				// parameter[2] and parameter[3] are appended. With value 0, both existing wrappers
				// are removed from the end.
				parameter.Count = (int)value;
				while (this.mod_hdr30_hdr_aec_dataList.Count > parameter.Count)
				{
					this.mod_hdr30_hdr_aec_dataList.RemoveAt(this.mod_hdr30_hdr_aec_dataList.Count - 1);
				}
				while (this.mod_hdr30_hdr_aec_dataList.Count < parameter.Count)
				{
					this.mod_hdr30_hdr_aec_dataList.Add(new mod_hdr30_hdr_aec_dataTypeClass(parameter[this.mod_hdr30_hdr_aec_dataList.Count]));
				}
			}
		}
		/// <summary>
		/// Returns a new array on each call, so code that iterates and edits it at the same time
		/// cannot disturb the internal list.
		/// </summary>
		public mod_hdr30_hdr_aec_dataTypeClass[] mod_hdr30_hdr_aec_data
		{
			get
			{
				return this.mod_hdr30_hdr_aec_dataList.ToArray();
			}
		}
		/// <summary>
		/// The parameter element is inserted before its wrapper is constructed, because the wrapper
		/// binds to parameter[index] at construction.
		/// </summary>
		public void  mod_hdr30_hdr_aec_dataInsert(int index)
		{
			RalnoZa.Parameter parameter = this.m_parameter["mod_hdr30_hdr_aec_data"];
			parameter.Insert(index);
			this.mod_hdr30_hdr_aec_dataList.Insert(index, new mod_hdr30_hdr_aec_dataTypeClass(parameter[index]));
		}
		/// <summary>
		/// Same order as the nested container: the node element is removed first, then the wrapper
		/// at the same index.
		/// </summary>
		public void  mod_hdr30_hdr_aec_dataRemoveAt(int index)
		{
			this.m_parameter["mod_hdr30_hdr_aec_data"].RemoveAt(index);
			this.mod_hdr30_hdr_aec_dataList.RemoveAt(index);
		}
	}

	/// <summary>
	/// Flat leaf wrapper like hdr30_rgn_dataTypeClass: it has no child wrappers or lists, only
	/// named uint accessors over the bound node.
	/// </summary>
	public class  chromatix_hdr30_reserveTypeClass
	{
		protected RalnoZa.Parameter m_parameter;

		public chromatix_hdr30_reserveTypeClass(RalnoZa.Parameter parameter = null)
		{
			this.m_parameter = null;
			if (parameter != null)
			{
				this.Initialize(parameter);
			}
		}

		public RalnoZa.Parameter Parameter
		{
			set
			{
				this.Initialize(value);
			}
			get
			{
				return this.m_parameter;
			}
		}
		
		private void Initialize(RalnoZa.Parameter parameter)
		{
			if (this.m_parameter != null)
			{
				this.m_parameter.Modified -= this.HeaderObject_Modified;
			}
			this.m_parameter = parameter;
			this.m_parameter.Modified += this.HeaderObject_Modified;
		}

		private void HeaderObject_Modified(object sender, System.EventArgs e)
		{
			if (this.Modified != null)
			{
				this.Modified(this, new System.EventArgs());
			}
		}

		public event System.EventHandler Modified;

		/// <summary>
		/// The same lookup-by-name pattern applies. Each access indexes m_parameter afresh, so
		/// these properties follow a rebind at once.
		/// </summary>
		public RalnoZa.Parameter hdr_linear_modeParameter
		{
			get
			{
				return m_parameter["hdr_linear_mode"];
			}
		}
		public uint hdr_linear_mode
		{
			get
			{
				return (uint)this.hdr_linear_modeParameter.Value;
			}
			set
			{
				this.hdr_linear_modeParameter.Value = value;
			}
		}

		public RalnoZa.Parameter hdr_lsb_alignParameter
		{
			get
			{
				return m_parameter["hdr_lsb_align"];
			}
		}
		public uint hdr_lsb_align
		{
			get
			{
				return (uint)this.hdr_lsb_alignParameter.Value;
			}
			set
			{
				this.hdr_lsb_alignParameter.Value = value;
			}
		}

		public RalnoZa.Parameter hdr_mac_motion_scaleParameter
		{
			get
			{
				return m_parameter["hdr_mac_motion_scale"];
			}
		}
		public uint hdr_mac_motion_scale
		{
			get
			{
				return (uint)this.hdr_mac_motion_scaleParameter.Value;
			}
			set
			{
				this.hdr_mac_motion_scaleParameter.Value = value;
			}
		}

		public RalnoZa.Parameter hdr_mac_motion_th1Parameter
		{
			get
			{
				return m_parameter["hdr_mac_motion_th1"];
			}
		}
		public uint hdr_mac_motion_th1
		{
			get
			{
				return (uint)this.hdr_mac_motion_th1Parameter.Value;
			}
			set
			{
				this.hdr_mac_motion_th1Parameter.Value = value;
			}
		}

		public RalnoZa.Parameter hdr_mac_motion_dth_log2Parameter
		{
			get
			{
				return m_parameter["hdr_mac_motion_dth_log2"];
			}
		}
		public uint hdr_mac_motion_dth_log2
		{
			get
			{
				return (uint)this.hdr_mac_motion_dth_log2Parameter.Value;
			}
			set
			{
				this.hdr_mac_motion_dth_log2Parameter.Value = value;
			}
		}

		public RalnoZa.Parameter hdr_mac_motion_g2_w_minParameter
		{
			get
			{
				return m_parameter["hdr_mac_motion_g2_w_min"];
			}
		}
		public uint hdr_mac_motion_g2_w_min
		{
			get
			{
				return (uint)this.hdr_mac_motion_g2_w_minParameter.Value;
			}
			set
			{
				this.hdr_mac_motion_g2_w_minParameter.Value = value;
			}
		}

		public RalnoZa.Parameter hdr_mac_motion_g2_w_maxParameter
		{
			get
			{
				return m_parameter["hdr_mac_motion_g2_w_max"];
			}
		}
		public uint hdr_mac_motion_g2_w_max
		{
			get
			{
				return (uint)this.hdr_mac_motion_g2_w_maxParameter.Value;
			}
			set
			{
				this.hdr_mac_motion_g2_w_maxParameter.Value = value;
			}
		}

		public RalnoZa.Parameter hdr_mac_hfs_act_weightParameter
		{
			get
			{
				return m_parameter["hdr_mac_hfs_act_weight"];
			}
		}
		public uint hdr_mac_hfs_act_weight
		{
			get
			{
				return (uint)this.hdr_mac_hfs_act_weightParameter.Value;
			}
			set
			{
				this.hdr_mac_hfs_act_weightParameter.Value = value;
			}
		}

		public RalnoZa.Parameter hdr_mac_hfs_act_th2Parameter
		{
			get
			{
				return m_parameter["hdr_mac_hfs_act_th2"];
			}
		}
		public uint hdr_mac_hfs_act_th2
		{
			get
			{
				return (uint)this.hdr_mac_hfs_act_th2Parameter.Value;
			}
			set
			{
				this.hdr_mac_hfs_act_th2Parameter.Value = value;
			}
		}

		public RalnoZa.Parameter hdr_mac_hfs_act_dth_log2Parameter
		{
			get
			{
				return m_parameter["hdr_mac_hfs_act_dth_log2"];
			}
		}
		public uint hdr_mac_hfs_act_dth_log2
		{
			get
			{
				return (uint)this.hdr_mac_hfs_act_dth_log2Parameter.Value;
			}
			set
			{
				this.hdr_mac_hfs_act_dth_log2Parameter.Value = value;
			}
		}

		/// <summary>
		/// The grad accessors below read and write separate children. Writing one never changes
		/// another, because each pair targets its own name.
		/// </summary>
		public RalnoZa.Parameter hdr_rec_g_grad_th1Parameter
		{
			get
			{
				return m_parameter["hdr_rec_g_grad_th1"];
			}
		}
		public uint hdr_rec_g_grad_th1
		{
			get
			{
				return (uint)this.hdr_rec_g_grad_th1Parameter.Value;
			}
			set
			{
				this.hdr_rec_g_grad_th1Parameter.Value = value;
			}
		}

		public RalnoZa.Parameter hdr_rec_g_grad_dth_log2Parameter
		{
			get
			{
				return m_parameter["hdr_rec_g_grad_dth_log2"];
			}
		}
		public uint hdr_rec_g_grad_dth_log2
		{
			get
			{
				return (uint)this.hdr_rec_g_grad_dth_log2Parameter.Value;
			}
			set
			{
				this.hdr_rec_g_grad_dth_log2Parameter.Value = value;
			}
		}

		public RalnoZa.Parameter hdr_rec_rb_grad_th1Parameter
		{
			get
			{
				return m_parameter["hdr_rec_rb_grad_th1"];
			}
		}
		public uint hdr_rec_rb_grad_th1
		{
			get
			{
				return (uint)this.hdr_rec_rb_grad_th1Parameter.Value;
			}
			set
			{
				this.hdr_rec_rb_grad_th1Parameter.Value = value;
			}
		}

		public RalnoZa.Parameter hdr_rec_rb_grad_dth_log2Parameter
		{
			get
			{
				return m_parameter["hdr_rec_rb_grad_dth_log2"];
			}
		}
		/// <summary>
		/// The last pair works like the rest. Its getter casts the child's Value to uint, and its
		/// setter stores a uint into the same child.
		/// </summary>
		public uint hdr_rec_rb_grad_dth_log2
		{
			get
			{
				return (uint)this.hdr_rec_rb_grad_dth_log2Parameter.Value;
			}
			set
			{
				this.hdr_rec_rb_grad_dth_log2Parameter.Value = value;
			}
		}
	}
}
