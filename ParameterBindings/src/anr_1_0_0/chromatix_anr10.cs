/*
 * Typed wrappers over a tree of Parameter nodes for the ANR10 tuning data. Each class holds one
 * node and exposes its children as fields, typed properties or resizable lists. Constructing with
 * a non-null node, or setting Parameter, runs Initialize. Initialize drops the handler on any
 * earlier node, rebuilds child wrappers from children found by name, and then subscribes to the
 * new node's Modified event. Each wrapper raises its own Modified with itself as sender when its
 * node reports a change. Repeated lists keep a wrapper list index-aligned with the node's
 * elements, so elements should be added or removed through the Count, Insert and RemoveAt members
 * rather than on the node directly.
 */
namespace anr_1_0_0 {
	/// <summary>
	/// ANR10 Noise Reduction Chromatix datatypes.
	/// </summary>
	
	using System;
	using System.Collections.Generic;
	using RalnoZa;
	
	/// <summary>
	/// Binds one lens position entry: a trigger point plus a nested list of zoom entries.
	/// </summary>
	public class mod_anr10_lens_posn_dataTypeClass {
		
		public ispglobalelements.trigger_pt_typeClass lens_posn_trigger;
		
		public mod_anr10_lens_posn_dataTypeClass.lens_posn_dataClass lens_posn_data;
		
		/// <summary>
		/// Bound node. It stays null when the wrapper is constructed with null, and the child
		/// fields then stay null too.
		/// </summary>
		protected Parameter m_parameter;
		
		public mod_anr10_lens_posn_dataTypeClass(Parameter parameter = null) {
			this.m_parameter = null;
			if ((parameter != null)) {
				this.Initialize(parameter);
			}
		}
		
		public Parameter Parameter {
			get {
				return this.m_parameter;
			}
			set {
				this.Initialize(value);
			}
		}
		
		public event System.EventHandler Modified;
		
		/// <summary>
		/// Unsubscribing from the previous node first stops a rebound wrapper from relaying changes
		/// of a node it no longer represents, and from relaying twice if the same node is set
		/// again. Child wrappers are replaced by new objects, so references that callers held to
		/// the old ones stay bound to the old nodes.
		/// </summary>
		private void Initialize(Parameter parameter) {
			if ((this.m_parameter != null)) {
				this.m_parameter.Modified -= HeaderObject_Modified;
			}
			this.m_parameter = parameter;
			// Find can return null here; the child constructor then skips Initialize, which leaves
			// that child unbound.
			this.lens_posn_trigger = new ispglobalelements.trigger_pt_typeClass(this.m_parameter.Find("lens_posn_trigger"));
			this.lens_posn_data = new mod_anr10_lens_posn_dataTypeClass.lens_posn_dataClass(this.m_parameter.Find("lens_posn_data"));
			// Subscribing last means changes raised while the children are still being built are
			// not relayed.
			this.m_parameter.Modified += HeaderObject_Modified;
		}
		
		/// <summary>
		/// Relays a change of the bound node as a new Modified event with this wrapper as sender.
		/// The events of child wrappers are not relayed by the parent.
		/// </summary>
		private void HeaderObject_Modified(object sender, System.EventArgs e) {
			if ((this.Modified != null)) {
				this.Modified(this, new EventArgs());
			}
		}
		
		/// <summary>
		/// Holds the zoom entries of one lens position as a list of wrappers that mirrors the
		/// elements of the "mod_anr10_lens_zoom_data" child node.
		/// </summary>
		public class lens_posn_dataClass {
			
			protected Parameter m_parameter;
			
			/// <summary>
			/// Entry i wraps element i of the child node; the Count, Insert and RemoveAt members
			/// below keep that alignment.
			/// </summary>
			private List<mod_anr10_lens_zoom_dataTypeClass> mod_anr10_lens_zoom_dataList;
			
			public lens_posn_dataClass(Parameter parameter = null) {
				this.m_parameter = null;
				if ((parameter != null)) {
					this.Initialize(parameter);
				}
			}
			
			public Parameter Parameter {
				get {
					return this.m_parameter;
				}
				set {
					this.Initialize(value);
				}
			}
			
			public event System.EventHandler Modified;
			
			private void Initialize(Parameter parameter) {
				if ((this.m_parameter != null)) {
					this.m_parameter.Modified -= HeaderObject_Modified;
				}
				this.m_parameter = parameter;
				// A fresh empty list is needed before the Count setter runs, because that setter
				// grows from the list's current length.
				this.mod_anr10_lens_zoom_dataList = new List<mod_anr10_lens_zoom_dataTypeClass>();
				// Assigning the node's own count re-applies it and builds one wrapper per existing
				// element. For example, 3 elements give wrappers for [0], [1] and [2]. With no
				// such child the list stays empty and Count reads 0.
				if (this.m_parameter.Find("mod_anr10_lens_zoom_data") != null) this.mod_anr10_lens_zoom_dataCount = (uint)this.m_parameter.Find("mod_anr10_lens_zoom_data").Count;
				this.m_parameter.Modified += HeaderObject_Modified;
			}
			
			private void HeaderObject_Modified(object sender, System.EventArgs e) {
				if ((this.Modified != null)) {
					this.Modified(this, new EventArgs());
				}
			}
			
			/// <summary>
			/// Reads the wrapper list length, not the node's count.
			/// </summary>
			public uint mod_anr10_lens_zoom_dataCount {
				get {
					return ((uint)(this.mod_anr10_lens_zoom_dataList.Count));
				}
				// Resizes the node first, then trims wrappers from the end or appends wrappers for
				// the new trailing elements. Growing from 2 to 4 appends wrappers for parameter[2]
				// and parameter[3]; shrinking from 4 to 1 removes the last three wrappers.
				set {
					Parameter parameter = this.m_parameter["mod_anr10_lens_zoom_data"];
					parameter.Count = ((int)(value));
					while ((this.mod_anr10_lens_zoom_dataList.Count > parameter.Count)) {
						this.mod_anr10_lens_zoom_dataList.RemoveAt((this.mod_anr10_lens_zoom_dataList.Count - 1));
					}
					while ((this.mod_anr10_lens_zoom_dataList.Count < parameter.Count)) {
						this.mod_anr10_lens_zoom_dataList.Add(new mod_anr10_lens_zoom_dataTypeClass(parameter[this.mod_anr10_lens_zoom_dataList.Count]));
					}
				}
			}
			
			/// <summary>
			/// ToArray returns a new array on each call, so changing that array does not change the
			/// list.
			/// </summary>
			public mod_anr10_lens_zoom_dataTypeClass[] mod_anr10_lens_zoom_data {
				get {
					return this.mod_anr10_lens_zoom_dataList.ToArray();
				}
			}
			
			/// <summary>
			/// Inserts into the node before wrapping parameter[index], so the new wrapper binds the
			/// inserted element while later wrappers keep matching their shifted elements.
			/// </summary>
			public void mod_anr10_lens_zoom_dataInsert(int index) {
				Parameter parameter = this.m_parameter["mod_anr10_lens_zoom_data"];
				parameter.Insert(index);
				this.mod_anr10_lens_zoom_dataList.Insert(index, new mod_anr10_lens_zoom_dataTypeClass(parameter[index]));
			}
			
			/// <summary>
			/// Removes at the same index from the node and from the list so the two stay aligned.
			/// </summary>
			public void mod_anr10_lens_zoom_dataRemoveAt(int index) {
				this.m_parameter["mod_anr10_lens_zoom_data"].RemoveAt(index);
				this.mod_anr10_lens_zoom_dataList.RemoveAt(index);
			}
		}
	}
	
	/// <summary>
	/// Same list pattern as lens_posn_dataClass, one level up: each element is a lens position
	/// entry with its own trigger and zoom list.
	/// </summary>
	public class chromatix_anr10_coreTypeClass {
		
		protected Parameter m_parameter;
		
		private List<mod_anr10_lens_posn_dataTypeClass> mod_anr10_lens_posn_dataList;
		
		public chromatix_anr10_coreTypeClass(Parameter parameter = null) {
			this.m_parameter = null;
			if ((parameter != null)) {
				this.Initialize(parameter);
			}
		}
		
		public Parameter Parameter {
			get {
				return this.m_parameter;
			}
			set {
				this.Initialize(value);
			}
		}
		
		public event System.EventHandler Modified;
		
		private void Initialize(Parameter parameter) {
			if ((this.m_parameter != null)) {
				this.m_parameter.Modified -= HeaderObject_Modified;
			}
			this.m_parameter = parameter;
			this.mod_anr10_lens_posn_dataList = new List<mod_anr10_lens_posn_dataTypeClass>();
			// Builds one lens position wrapper per existing element, as in lens_posn_dataClass; if
			// the child is missing, the list stays empty.
			if (this.m_parameter.Find("mod_anr10_lens_posn_data") != null) this.mod_anr10_lens_posn_dataCount = (uint)this.m_parameter.Find("mod_anr10_lens_posn_data").Count;
			this.m_parameter.Modified += HeaderObject_Modified;
		}
		
		private void HeaderObject_Modified(object sender, System.EventArgs e) {
			if ((this.Modified != null)) {
				this.Modified(this, new EventArgs());
			}
		}
		
		public uint mod_anr10_lens_posn_dataCount {
			get {
				return ((uint)(this.mod_anr10_lens_posn_dataList.Count));
			}
			set {
				Parameter parameter = this.m_parameter["mod_anr10_lens_posn_data"];
				parameter.Count = ((int)(value));
				while ((this.mod_anr10_lens_posn_dataList.Count > parameter.Count)) {
					this.mod_anr10_lens_posn_dataList.RemoveAt((this.mod_anr10_lens_posn_dataList.Count - 1));
				}
				while ((this.mod_anr10_lens_posn_dataList.Count < parameter.Count)) {
					this.mod_anr10_lens_posn_dataList.Add(new mod_anr10_lens_posn_dataTypeClass(parameter[this.mod_anr10_lens_posn_dataList.Count]));
				}
			}
		}
		
		public mod_anr10_lens_posn_dataTypeClass[] mod_anr10_lens_posn_data {
			get {
				return this.mod_anr10_lens_posn_dataList.ToArray();
			}
		}
		
		public void mod_anr10_lens_posn_dataInsert(int index) {
			Parameter parameter = this.m_parameter["mod_anr10_lens_posn_data"];
			parameter.Insert(index);
			this.mod_anr10_lens_posn_dataList.Insert(index, new mod_anr10_lens_posn_dataTypeClass(parameter[index]));
		}
		
		public void mod_anr10_lens_posn_dataRemoveAt(int index) {
			this.m_parameter["mod_anr10_lens_posn_data"].RemoveAt(index);
			this.mod_anr10_lens_posn_dataList.RemoveAt(index);
		}
	}
	
	/// <summary>
	/// Root wrapper for one ANR10 block, and the base of anr10_ipeClass. It binds the enable,
	/// version, control, reserve and core sections, each found by name under its node.
	/// </summary>
	public class chromatix_anr10TypeClass {
		
		public chromatix_anr10TypeClass.enable_sectionClass enable_section;
		
		public chromatix_anr10TypeClass.module_versionClass module_version;
		
		public chromatix_anr10TypeClass.parameter_versionClass parameter_version;
		
		public chromatix_anr10TypeClass.control_variablesClass control_variables;
		
		public chromatix_anr10TypeClass.control_methodClass control_method;
		
		public chromatix_anr10_reserveTypeClass chromatix_anr10_reserve;
		
		public chromatix_anr10_coreTypeClass chromatix_anr10_core;
		
		protected Parameter m_parameter;
		
		public chromatix_anr10TypeClass(Parameter parameter = null) {
			this.m_parameter = null;
			if ((parameter != null)) {
				this.Initialize(parameter);
			}
		}
		
		public Parameter Parameter {
			get {
				return this.m_parameter;
			}
			set {
				this.Initialize(value);
			}
		}
		
		public event System.EventHandler Modified;
		
		private void Initialize(Parameter parameter) {
			if ((this.m_parameter != null)) {
				this.m_parameter.Modified -= HeaderObject_Modified;
			}
			this.m_parameter = parameter;
			// Each section is looked up with Find. A missing section yields a wrapper whose node
			// is null, and accessing that wrapper's typed properties then has no node to read.
			this.enable_section = new chromatix_anr10TypeClass.enable_sectionClass(this.m_parameter.Find("enable_section"));
			this.module_version = new chromatix_anr10TypeClass.module_versionClass(this.m_parameter.Find("module_version"));
			this.parameter_version = new chromatix_anr10TypeClass.parameter_versionClass(this.m_parameter.Find("parameter_version"));
			this.control_variables = new chromatix_anr10TypeClass.control_variablesClass(this.m_parameter.Find("control_variables"));
			this.control_method = new chromatix_anr10TypeClass.control_methodClass(this.m_parameter.Find("control_method"));
			this.chromatix_anr10_reserve = new chromatix_anr10_reserveTypeClass(this.m_parameter.Find("chromatix_anr10_reserve"));
			this.chromatix_anr10_core = new chromatix_anr10_coreTypeClass(this.m_parameter.Find("chromatix_anr10_core"));
			this.m_parameter.Modified += HeaderObject_Modified;
		}
		
		private void HeaderObject_Modified(object sender, System.EventArgs e) {
			if ((this.Modified != null)) {
				this.Modified(this, new EventArgs());
			}
		}
		
		/// <summary>
		/// Exposes the luma and chroma noise reduction enable switches as int values, read from and
		/// written to same-named child nodes.
		/// </summary>
		public class enable_sectionClass {
			
			protected Parameter m_parameter;
			
			public enable_sectionClass(Parameter parameter = null) {
				this.m_parameter = null;
				if ((parameter != null)) {
					this.Initialize(parameter);
				}
			}
			
			public Parameter Parameter {
				get {
					return this.m_parameter;
				}
				set {
					this.Initialize(value);
				}
			}
			
			public event System.EventHandler Modified;
			
			private void Initialize(Parameter parameter) {
				if ((this.m_parameter != null)) {
					this.m_parameter.Modified -= HeaderObject_Modified;
				}
				this.m_parameter = parameter;
				this.m_parameter.Modified += HeaderObject_Modified;
			}
			
			private void HeaderObject_Modified(object sender, System.EventArgs e) {
				if ((this.Modified != null)) {
					this.Modified(this, new EventArgs());
				}
			}
			
			/// <summary>
			/// Looked up by name on every access, so nothing is cached and the current child node
			/// is always used.
			/// </summary>
			public Parameter enable_luma_noise_reductionParameter {
				get {
					return this.m_parameter["enable_luma_noise_reduction"];
				}
			}
			
			/// <summary>
			/// The getter casts the node's Value to int; the setter stores the int back into Value.
			/// </summary>
			public int enable_luma_noise_reduction {
				get {
					return ((int)(this.enable_luma_noise_reductionParameter.Value));
				}
				set {
					this.enable_luma_noise_reductionParameter.Value = value;
				}
			}
			
			public Parameter enable_chroma_noise_reductionParameter {
				get {
					return this.m_parameter["enable_chroma_noise_reduction"];
				}
			}
			
			public int enable_chroma_noise_reduction {
				get {
					return ((int)(this.enable_chroma_noise_reductionParameter.Value));
				}
				set {
					this.enable_chroma_noise_reductionParameter.Value = value;
				}
			}
		}
		
		/// <summary>
		/// Three int revision fields, each read from and written to a same-named child node of the
		/// section.
		/// </summary>
		public class module_versionClass {
			
			protected Parameter m_parameter;
			
			public module_versionClass(Parameter parameter = null) {
				this.m_parameter = null;
				if ((parameter != null)) {
					this.Initialize(parameter);
				}
			}
			
			public Parameter Parameter {
				get {
					return this.m_parameter;
				}
				set {
					this.Initialize(value);
				}
			}
			
			public event System.EventHandler Modified;
			
			private void Initialize(Parameter parameter) {
				if ((this.m_parameter != null)) {
					this.m_parameter.Modified -= HeaderObject_Modified;
				}
				this.m_parameter = parameter;
				this.m_parameter.Modified += HeaderObject_Modified;
			}
			
			private void HeaderObject_Modified(object sender, System.EventArgs e) {
				if ((this.Modified != null)) {
					this.Modified(this, new EventArgs());
				}
			}
			
			public Parameter major_revisionParameter {
				get {
					return this.m_parameter["major_revision"];
				}
			}
			
			public int major_revision {
				get {
					return ((int)(this.major_revisionParameter.Value));
				}
				set {
					this.major_revisionParameter.Value = value;
				}
			}
			
			public Parameter minor_revisionParameter {
				get {
					return this.m_parameter["minor_revision"];
				}
			}
			
			public int minor_revision {
				get {
					return ((int)(this.minor_revisionParameter.Value));
				}
				set {
					this.minor_revisionParameter.Value = value;
				}
			}
			
			public Parameter incr_revisionParameter {
				get {
					return this.m_parameter["incr_revision"];
				}
			}
			
			public int incr_revision {
				get {
					return ((int)(this.incr_revisionParameter.Value));
				}
				set {
					this.incr_revisionParameter.Value = value;
				}
			}
		}
		
		/// <summary>
		/// Unlike module_version, this section holds its revision as a string cast directly from
		/// the node's Value.
		/// </summary>
		public class parameter_versionClass {
			
			protected Parameter m_parameter;
			
			public parameter_versionClass(Parameter parameter = null) {
				this.m_parameter = null;
				if ((parameter != null)) {
					this.Initialize(parameter);
				}
			}
			
			public Parameter Parameter {
				get {
					return this.m_parameter;
				}
				set {
					this.Initialize(value);
				}
			}
			
			public event System.EventHandler Modified;
			
			private void Initialize(Parameter parameter) {
				if ((this.m_parameter != null)) {
					this.m_parameter.Modified -= HeaderObject_Modified;
				}
				this.m_parameter = parameter;
				this.m_parameter.Modified += HeaderObject_Modified;
			}
			
			private void HeaderObject_Modified(object sender, System.EventArgs e) {
				if ((this.Modified != null)) {
					this.Modified(this, new EventArgs());
				}
			}
			
			public Parameter revisionParameter {
				get {
					return this.m_parameter["revision"];
				}
			}
			
			public string revision {
				get {
					return ((string)(this.revisionParameter.Value));
				}
				set {
					this.revisionParameter.Value = value;
				}
			}
		}
		
		/// <summary>
		/// Exposes control_var_type as an array helper over the child node of that name.
		/// </summary>
		public class control_variablesClass {
			
			protected Parameter m_parameter;
			
			public control_variablesClass(Parameter parameter = null) {
				this.m_parameter = null;
				if ((parameter != null)) {
					this.Initialize(parameter);
				}
			}
			
			public Parameter Parameter {
				get {
					return this.m_parameter;
				}
				set {
					this.Initialize(value);
				}
			}
			
			public event System.EventHandler Modified;
			
			private void Initialize(Parameter parameter) {
				if ((this.m_parameter != null)) {
					this.m_parameter.Modified -= HeaderObject_Modified;
				}
				this.m_parameter = parameter;
				// The helper is rebuilt on every Initialize, and its setter is private, so only
				// rebinding replaces it. Find may pass null here when the child is absent.
				this.control_var_type = new ParameterSimpleTypeArrayHelper<Enum>(this.m_parameter.Find("control_var_type"));
				this.m_parameter.Modified += HeaderObject_Modified;
			}
			
			private void HeaderObject_Modified(object sender, System.EventArgs e) {
				if ((this.Modified != null)) {
					this.Modified(this, new EventArgs());
				}
			}
			
			public ParameterSimpleTypeArrayHelper<Enum> control_var_type {
				get;
				private set;
			}
		}
		
		/// <summary>
		/// Exposes the AEC exposure and HDR control selections as ispglobalelements enum values.
		/// </summary>
		public class control_methodClass {
			
			protected Parameter m_parameter;
			
			public control_methodClass(Parameter parameter = null) {
				this.m_parameter = null;
				if ((parameter != null)) {
					this.Initialize(parameter);
				}
			}
			
			public Parameter Parameter {
				get {
					return this.m_parameter;
				}
				set {
					this.Initialize(value);
				}
			}
			
			public event System.EventHandler Modified;
			
			private void Initialize(Parameter parameter) {
				if ((this.m_parameter != null)) {
					this.m_parameter.Modified -= HeaderObject_Modified;
				}
				this.m_parameter = parameter;
				this.m_parameter.Modified += HeaderObject_Modified;
			}
			
			private void HeaderObject_Modified(object sender, System.EventArgs e) {
				if ((this.Modified != null)) {
					this.Modified(this, new EventArgs());
				}
			}
			
			public Parameter aec_exp_controlParameter {
				get {
					return this.m_parameter["aec_exp_control"];
				}
			}
			
			public ispglobalelements.tuning_control_aec_typeEnum aec_exp_control {
				get {
					// Value is cast to the enum type on read; the setter stores the enum value
					// itself into Value.
					return ((ispglobalelements.tuning_control_aec_typeEnum)(this.aec_exp_controlParameter.Value));
				}
				set {
					this.aec_exp_controlParameter.Value = value;
				}
			}
			
			public Parameter aec_hdr_controlParameter {
				get {
					return this.m_parameter["aec_hdr_control"];
				}
			}
			
			public ispglobalelements.tuning_control_aec_hdr_typeEnum aec_hdr_control {
				get {
					return ((ispglobalelements.tuning_control_aec_hdr_typeEnum)(this.aec_hdr_controlParameter.Value));
				}
				set {
					this.aec_hdr_controlParameter.Value = value;
				}
			}
		}
	}
}
