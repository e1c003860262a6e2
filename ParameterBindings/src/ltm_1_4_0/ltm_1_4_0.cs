/*
 * Wraps a tree of Parameter nodes for the LTM 1.4 tuning block in typed C# objects. ltm14_ipeClass
 * looks up the "ltm14_ipe" node and binds it to chromatix_ltm14TypeClass. That class's Initialize
 * builds one wrapper per named child section, and chromatix_ltm14_reserveTypeClass does the same
 * for its four table children. Every wrapper keeps its node in m_parameter and re-raises that
 * node's Modified event with itself as sender. Scalar fields are read or written by name on each
 * property access, and array children go through ParameterSimpleTypeArrayHelper instances rebuilt
 * on each Initialize.
 */
using System;
using RalnoZa;

namespace ltm_1_4_0
{
	/// <summary>
	/// Holds the reserve section: four table wrappers built from named child nodes, plus scalar
	/// flags and float coefficients read straight from m_parameter by name.
	/// </summary>
	public class chromatix_ltm14_reserveTypeClass
	{
		/// <summary>
		/// Binds one child node and exposes its "wt" member as an unsigned array helper. The three
		/// table classes below repeat this pattern and differ only in member name and element type:
		/// uint here and for the mask filter kernel, int for the two curves.
		/// </summary>
		public class wt_tabClass
		{
			public ParameterSimpleTypeArrayHelper<uint> wt { get; private set; }

			protected Parameter m_parameter;

			/// <summary>
			/// With the default null argument the wrapper stays empty: m_parameter and wt stay null
			/// and no event is hooked until the Parameter setter runs.
			/// </summary>
			public wt_tabClass(Parameter parameter = null)
			{
				m_parameter = null;
				if (parameter != null)
					Initialize(parameter);
			}
			public Parameter Parameter
			{
				get { return m_parameter; }
				// Assigning rebinds the wrapper. Initialize detaches from the old node and builds
				// a fresh wt helper, so a helper reference taken earlier still points at the old
				// node's array. The value must be non-null because Initialize calls Find on it.
				set { Initialize(value); }
			}
			private void Initialize(Parameter parameter)
			{
				// Detaching before reassigning keeps exactly one subscription, to the new node;
				// without it the old node would go on raising this wrapper's Modified.
				if (m_parameter != null)
					m_parameter.Modified -= HeaderObject_Modified;
				m_parameter = parameter;

				// The Find result is handed to the helper unchecked; a new helper object replaces
				// the previous one on every Initialize call.
				wt = new ParameterSimpleTypeArrayHelper<uint>(m_parameter.Find("wt"));

				m_parameter.Modified += HeaderObject_Modified;
			}
			/// <summary>
			/// Forwards the node's change notice with this wrapper as sender and a fresh EventArgs,
			/// so listeners get the wrapper rather than the raw node.
			/// </summary>
			private void HeaderObject_Modified(object sender, System.EventArgs e)
			{
				if (Modified != null)
					Modified(this, new EventArgs());
			}
			public event System.EventHandler Modified;
		}
		/// <summary>
		/// Replaced by a new instance each time the enclosing class runs Initialize; handlers
		/// attached to an older instance's Modified do not carry over.
		/// </summary>
		public wt_tabClass wt_tab;

		public class mask_filter_kernel_tabClass
		{
			public ParameterSimpleTypeArrayHelper<uint> mask_filter_kernel { get; private set; }

			protected Parameter m_parameter;

			public mask_filter_kernel_tabClass(Parameter parameter = null)
			{
				m_parameter = null;
				if (parameter != null)
					Initialize(parameter);
			}
			public Parameter Parameter
			{
				get { return m_parameter; }
				set { Initialize(value); }
			}
			private void Initialize(Parameter parameter)
			{
				if (m_parameter != null)
					m_parameter.Modified -= HeaderObject_Modified;
				m_parameter = parameter;

				// Same pattern as wt, bound to the "mask_filter_kernel" member with uint elements.
				mask_filter_kernel = new ParameterSimpleTypeArrayHelper<uint>(m_parameter.Find("mask_filter_kernel"));

				m_parameter.Modified += HeaderObject_Modified;
			}
			private void HeaderObject_Modified(object sender, System.EventArgs e)
			{
				if (Modified != null)
					Modified(this, new EventArgs());
			}
			public event System.EventHandler Modified;
		}
		public mask_filter_kernel_tabClass mask_filter_kernel_tab;

		public class mask_rect_curve_tabClass
		{
			public ParameterSimpleTypeArrayHelper<int> mask_rect_curve { get; private set; }

			protected Parameter m_parameter;

			public mask_rect_curve_tabClass(Parameter parameter = null)
			{
				m_parameter = null;
				if (parameter != null)
					Initialize(parameter);
			}
			public Parameter Parameter
			{
				get { return m_parameter; }
				set { Initialize(value); }
			}
			private void Initialize(Parameter parameter)
			{
				if (m_parameter != null)
					m_parameter.Modified -= HeaderObject_Modified;
				m_parameter = parameter;

				// Signed elements here, unlike the two unsigned tables above; values outside the
				// int range cannot be held by this helper type.
				mask_rect_curve = new ParameterSimpleTypeArrayHelper<int>(m_parameter.Find("mask_rect_curve"));

				m_parameter.Modified += HeaderObject_Modified;
			}
			private void HeaderObject_Modified(object sender, System.EventArgs e)
			{
				if (Modified != null)
					Modified(this, new EventArgs());
			}
			public event System.EventHandler Modified;
		}
		public mask_rect_curve_tabClass mask_rect_curve_tab;

		public class ltm_curve_tabClass
		{
			public ParameterSimpleTypeArrayHelper<int> ltm_curve { get; private set; }

			protected Parameter m_parameter;

			public ltm_curve_tabClass(Parameter parameter = null)
			{
				m_parameter = null;
				if (parameter != null)
					Initialize(parameter);
			}
			public Parameter Parameter
			{
				get { return m_parameter; }
				set { Initialize(value); }
			}
			private void Initialize(Parameter parameter)
			{
				if (m_parameter != null)
					m_parameter.Modified -= HeaderObject_Modified;
				m_parameter = parameter;

				ltm_curve = new ParameterSimpleTypeArrayHelper<int>(m_parameter.Find("ltm_curve"));

				m_parameter.Modified += HeaderObject_Modified;
			}
			private void HeaderObject_Modified(object sender, System.EventArgs e)
			{
				if (Modified != null)
					Modified(this, new EventArgs());
			}
			public event System.EventHandler Modified;
		}
		public ltm_curve_tabClass ltm_curve_tab;

		protected Parameter m_parameter;

		/// <summary>
		/// A null argument leaves all four table fields null, since they are created only inside
		/// Initialize.
		/// </summary>
		public chromatix_ltm14_reserveTypeClass(Parameter parameter = null)
		{
			m_parameter = null;
			if (parameter != null)
				Initialize(parameter);
		}
		public Parameter Parameter
		{
			get { return m_parameter; }
			set { Initialize(value); }
		}
		public event System.EventHandler Modified;
		private void Initialize(Parameter parameter)
		{
			if (m_parameter != null)
				m_parameter.Modified -= HeaderObject_Modified;

			m_parameter = parameter;
			// If Find yields null for a table name, that wrapper's constructor skips Initialize,
			// so the table object exists but its array helper stays null instead of throwing here.
			wt_tab = new wt_tabClass(m_parameter.Find("wt_tab"));
			mask_filter_kernel_tab = new mask_filter_kernel_tabClass(m_parameter.Find("mask_filter_kernel_tab"));
			mask_rect_curve_tab = new mask_rect_curve_tabClass(m_parameter.Find("mask_rect_curve_tab"));
			ltm_curve_tab = new ltm_curve_tabClass(m_parameter.Find("ltm_curve_tab"));

			// Hooked after the children are built. The parent forwards only its own node's
			// Modified, not the table wrappers' events, so a listener on both gets separate
			// notices.
			m_parameter.Modified += HeaderObject_Modified;
		}
		private void HeaderObject_Modified(object sender, System.EventArgs e)
		{
			if (Modified != null)
				Modified(this, new EventArgs());
		}
		// uint16, None
		public Parameter ltm_enParameter
		{
			// Looked up by name on every access with nothing cached, so after rebinding it reads
			// from the new node.
			get { return m_parameter["ltm_en"]; }
		}
		public uint ltm_en
		{
			// Value is unboxed, so the getter works only when the stored object is a boxed uint; a
			// boxed ushort or int makes the cast throw InvalidCastException. The setter stores a
			// boxed uint.
			get { return (uint)ltm_enParameter.Value; }
			set { ltm_enParameter.Value = value; }
		}

		// uint16, None
		public Parameter data_collect_enParameter
		{
			get { return m_parameter["data_collect_en"]; }
		}
		public uint data_collect_en
		{
			get { return (uint)data_collect_enParameter.Value; }
			set { data_collect_enParameter.Value = value; }
		}

		// uint16, None
		public Parameter img_process_enParameter
		{
			get { return m_parameter["img_process_en"]; }
		}
		public uint img_process_en
		{
			get { return (uint)img_process_enParameter.Value; }
			set { img_process_enParameter.Value = value; }
		}

		// uint16, None
		public Parameter igamma_enParameter
		{
			get { return m_parameter["igamma_en"]; }
		}
		public uint igamma_en
		{
			get { return (uint)igamma_enParameter.Value; }
			set { igamma_enParameter.Value = value; }
		}

		// uint16, None
		public Parameter la_enParameter
		{
			get { return m_parameter["la_en"]; }
		}
		public uint la_en
		{
			get { return (uint)la_enParameter.Value; }
			set { la_enParameter.Value = value; }
		}

		// uint16, None
		public Parameter mask_filter_enParameter
		{
			get { return m_parameter["mask_filter_en"]; }
		}
		public uint mask_filter_en
		{
			get { return (uint)mask_filter_enParameter.Value; }
			set { mask_filter_enParameter.Value = value; }
		}

		// uint16, None
		public Parameter ltm_scale_manual_curve_enableParameter
		{
			get { return m_parameter["ltm_scale_manual_curve_enable"]; }
		}
		public uint ltm_scale_manual_curve_enable
		{
			get { return (uint)ltm_scale_manual_curve_enableParameter.Value; }
			set { ltm_scale_manual_curve_enableParameter.Value = value; }
		}

		// uint16, None
		public Parameter la_manual_curve_enableParameter
		{
			get { return m_parameter["la_manual_curve_enable"]; }
		}
		public uint la_manual_curve_enable
		{
			get { return (uint)la_manual_curve_enableParameter.Value; }
			set { la_manual_curve_enableParameter.Value = value; }
		}

		// float, None
		public Parameter c1Parameter
		{
			get { return m_parameter["c1"]; }
		}
		public float c1
		{
			// Same unboxing rule for float: a stored double or int makes this cast throw instead
			// of converting.
			get { return (float)c1Parameter.Value; }
			set { c1Parameter.Value = value; }
		}

		// float, None
		public Parameter c2Parameter
		{
			get { return m_parameter["c2"]; }
		}
		public float c2
		{
			get { return (float)c2Parameter.Value; }
			set { c2Parameter.Value = value; }
		}

		// float, None
		public Parameter c3Parameter
		{
			get { return m_parameter["c3"]; }
		}
		public float c3
		{
			get { return (float)c3Parameter.Value; }
			set { c3Parameter.Value = value; }
		}

		// float, None
		public Parameter c4Parameter
		{
			get { return m_parameter["c4"]; }
		}
		public float c4
		{
			get { return (float)c4Parameter.Value; }
			set { c4Parameter.Value = value; }
		}

		// uint16, None
		public Parameter lce_thdParameter
		{
			get { return m_parameter["lce_thd"]; }
		}
		/// <summary>
		/// Like the enable flags above, exposed as uint and subject to the same exact-type
		/// unboxing.
		/// </summary>
		public uint lce_thd
		{
			get { return (uint)lce_thdParameter.Value; }
			set { lce_thdParameter.Value = value; }
		}

		// float, None
		public Parameter r0Parameter
		{
			get { return m_parameter["r0"]; }
		}
		public float r0
		{
			get { return (float)r0Parameter.Value; }
			set { r0Parameter.Value = value; }
		}

		// float, None
		public Parameter r1Parameter
		{
			get { return m_parameter["r1"]; }
		}
		public float r1
		{
			get { return (float)r1Parameter.Value; }
			set { r1Parameter.Value = value; }
		}

	}
}
namespace ltm_1_4_0
{
	/// <summary>
	/// Top-level LTM 1.4 wrapper. It holds five small header and control sections plus the reserve
	/// and core sections, each built from a named child of the bound node.
	/// </summary>
	public class chromatix_ltm14TypeClass
	{
		public class enable_sectionClass
		{
			protected Parameter m_parameter;

			public enable_sectionClass(Parameter parameter = null)
			{
				m_parameter = null;
				if (parameter != null)
					Initialize(parameter);
			}
			public Parameter Parameter
			{
				get { return m_parameter; }
				set { Initialize(value); }
			}
			public event System.EventHandler Modified;
			/// <summary>
			/// This section has no array members, so Initialize only swaps the node and moves the
			/// event subscription.
			/// </summary>
			private void Initialize(Parameter parameter)
			{
				if (m_parameter != null)
					m_parameter.Modified -= HeaderObject_Modified;
				m_parameter = parameter;

				m_parameter.Modified += HeaderObject_Modified;
			}
			private void HeaderObject_Modified(object sender, System.EventArgs e)
			{
				if (Modified != null)
					Modified(this, new EventArgs());
			}

			// int32, None
			public Parameter ltm_enableParameter
			{
				get { return m_parameter["ltm_enable"]; }
			}
			public int ltm_enable
			{
				// Unboxes to int; a stored value of any other numeric type throws on read.
				get { return (int)ltm_enableParameter.Value; }
				set { ltm_enableParameter.Value = value; }
			}
		}
		public enable_sectionClass enable_section;

		public class module_versionClass
		{
			protected Parameter m_parameter;

			public module_versionClass(Parameter parameter = null)
			{
				m_parameter = null;
				if (parameter != null)
					Initialize(parameter);
			}
			public Parameter Parameter
			{
				get { return m_parameter; }
				set { Initialize(value); }
			}
			public event System.EventHandler Modified;
			/// <summary>
			/// Same rebind-and-rehook sequence as enable_section; the three revision numbers are
			/// read live from the node by name.
			/// </summary>
			private void Initialize(Parameter parameter)
			{
				if (m_parameter != null)
					m_parameter.Modified -= HeaderObject_Modified;
				m_parameter = parameter;

				m_parameter.Modified += HeaderObject_Modified;
			}
			private void HeaderObject_Modified(object sender, System.EventArgs e)
			{
				if (Modified != null)
					Modified(this, new EventArgs());
			}

			// int32, None
			public Parameter major_revisionParameter
			{
				get { return m_parameter["major_revision"]; }
			}
			public int major_revision
			{
				get { return (int)major_revisionParameter.Value; }
				set { major_revisionParameter.Value = value; }
			}

			// int32, None
			public Parameter minor_revisionParameter
			{
				get { return m_parameter["minor_revision"]; }
			}
			public int minor_revision
			{
				get { return (int)minor_revisionParameter.Value; }
				set { minor_revisionParameter.Value = value; }
			}

			// int32, None
			public Parameter incr_revisionParameter
			{
				get { return m_parameter["incr_revision"]; }
			}
			public int incr_revision
			{
				get { return (int)incr_revisionParameter.Value; }
				set { incr_revisionParameter.Value = value; }
			}
		}
		public module_versionClass module_version;

		public class parameter_versionClass
		{
			protected Parameter m_parameter;

			public parameter_versionClass(Parameter parameter = null)
			{
				m_parameter = null;
				if (parameter != null)
					Initialize(parameter);
			}
			public Parameter Parameter
			{
				get { return m_parameter; }
				set { Initialize(value); }
			}
			public event System.EventHandler Modified;
			private void Initialize(Parameter parameter)
			{
				if (m_parameter != null)
					m_parameter.Modified -= HeaderObject_Modified;
				m_parameter = parameter;

				m_parameter.Modified += HeaderObject_Modified;
			}
			private void HeaderObject_Modified(object sender, System.EventArgs e)
			{
				if (Modified != null)
					Modified(this, new EventArgs());
			}

			// string, None
			public Parameter revisionParameter
			{
				get { return m_parameter["revision"]; }
			}
			/// <summary>
			/// A cast to string is a reference conversion, so a null Value gives null rather than
			/// throwing; a non-string object throws InvalidCastException.
			/// </summary>
			public string revision
			{
				get { return (string)revisionParameter.Value; }
				set { revisionParameter.Value = value; }
			}
		}
		public parameter_versionClass parameter_version;

		public class control_variablesClass
		{
			/// <summary>
			/// Elements are typed as the base System.Enum, so no single concrete enumeration type
			/// is fixed by this helper.
			/// </summary>
			public ParameterSimpleTypeArrayHelper<Enum> control_var_type { get; private set; }

			protected Parameter m_parameter;

			public control_variablesClass(Parameter parameter = null)
			{
				m_parameter = null;
				if (parameter != null)
					Initialize(parameter);
			}
			public Parameter Parameter
			{
				get { return m_parameter; }
				set { Initialize(value); }
			}
			private void Initialize(Parameter parameter)
			{
				if (m_parameter != null)
					m_parameter.Modified -= HeaderObject_Modified;
				m_parameter = parameter;

				control_var_type = new ParameterSimpleTypeArrayHelper<Enum>(m_parameter.Find("control_var_type"));

				m_parameter.Modified += HeaderObject_Modified;
			}
			private void HeaderObject_Modified(object sender, System.EventArgs e)
			{
				if (Modified != null)
					Modified(this, new EventArgs());
			}
			public event System.EventHandler Modified;
		}
		public control_variablesClass control_variables;

		public class control_methodClass
		{
			protected Parameter m_parameter;

			public control_methodClass(Parameter parameter = null)
			{
				m_parameter = null;
				if (parameter != null)
					Initialize(parameter);
			}
			public Parameter Parameter
			{
				get { return m_parameter; }
				set { Initialize(value); }
			}
			public event System.EventHandler Modified;
			private void Initialize(Parameter parameter)
			{
				if (m_parameter != null)
					m_parameter.Modified -= HeaderObject_Modified;
				m_parameter = parameter;

				m_parameter.Modified += HeaderObject_Modified;
			}
			private void HeaderObject_Modified(object sender, System.EventArgs e)
			{
				if (Modified != null)
					Modified(this, new EventArgs());
			}

			// tuning_control_aec_typeEnum, None
			// Type: tuning_control_aec_typeEnum
			public Parameter aec_exp_controlParameter
			{
				get { return m_parameter["aec_exp_control"]; }
			}
			public ispglobalelements.tuning_control_aec_typeEnum aec_exp_control
			{
				// Unboxes to the enum type. The runtime also accepts a boxed value of the enum's
				// underlying integer type here, but a boxed value of another integer type throws.
				get { return (ispglobalelements.tuning_control_aec_typeEnum)aec_exp_controlParameter.Value; }
				set { aec_exp_controlParameter.Value = value; }
			}

			// tuning_control_aec_hdr_typeEnum, None
			// Type: tuning_control_aec_hdr_typeEnum
			public Parameter aec_hdr_controlParameter
			{
				get { return m_parameter["aec_hdr_control"]; }
			}
			public ispglobalelements.tuning_control_aec_hdr_typeEnum aec_hdr_control
			{
				get { return (ispglobalelements.tuning_control_aec_hdr_typeEnum)aec_hdr_controlParameter.Value; }
				set { aec_hdr_controlParameter.Value = value; }
			}
		}
		public control_methodClass control_method;

		public chromatix_ltm14_reserveTypeClass chromatix_ltm14_reserve;
		public chromatix_ltm14_coreTypeClass chromatix_ltm14_core;

		protected Parameter m_parameter;

		public chromatix_ltm14TypeClass(Parameter parameter = null)
		{
			m_parameter = null;
			if (parameter != null)
				Initialize(parameter);
		}
		public Parameter Parameter
		{
			get { return m_parameter; }
			set { Initialize(value); }
		}
		public event System.EventHandler Modified;
		/// <summary>
		/// Rebinding here replaces all seven section objects, not just this object's node. Wrappers
		/// that callers obtained earlier stay bound to the old children.
		/// </summary>
		private void Initialize(Parameter parameter)
		{
			if (m_parameter != null)
				m_parameter.Modified -= HeaderObject_Modified;

			m_parameter = parameter;
			enable_section = new enable_sectionClass(m_parameter.Find("enable_section"));
			module_version = new module_versionClass(m_parameter.Find("module_version"));
			parameter_version = new parameter_versionClass(m_parameter.Find("parameter_version"));
			control_variables = new control_variablesClass(m_parameter.Find("control_variables"));
			control_method = new control_methodClass(m_parameter.Find("control_method"));
			// The reserve wrapper receives its child node through the constructor, so a null Find
			// result leaves its tables and fields unset instead of failing at this line.
			chromatix_ltm14_reserve = new chromatix_ltm14_reserveTypeClass(m_parameter.Find("chromatix_ltm14_reserve"));
			// Built last. Each section touches only its own child node, so the construction order
			// carries no dependency between sections.
			chromatix_ltm14_core = new chromatix_ltm14_coreTypeClass(m_parameter.Find("chromatix_ltm14_core"));

			// Subscribed only after all sections exist, so a Modified raised by this wrapper
			// always finds every section field assigned.
			m_parameter.Modified += HeaderObject_Modified;
		}
		private void HeaderObject_Modified(object sender, System.EventArgs e)
		{
			if (Modified != null)
				Modified(this, new EventArgs());
		}
	}
}
namespace ltm_1_4_0
{
	public class ltm14_ipeClass : chromatix_ltm14TypeClass
	{
		/// <summary>
		/// Fixed at 1, 4 and 0. The module_version fields are read from the node separately and are
		/// not compared with these constants here.
		/// </summary>
		public const ushort MAJOR = 1, MINOR = 4, PATCH = 0;
		private bool m_valid;

		/// <summary>
		/// base() passes null, so every section starts null. The Parameter setter then binds the
		/// "ltm14_ipe" node and runs the whole Initialize chain down through the reserve tables.
		/// </summary>
		public ltm14_ipeClass(ParameterSet pipeline) : base()
		{
			m_valid = true;
			// The bare catch takes any exception, from the lookup or from any section's
			// Initialize, and records it only as m_valid = false. Fields assigned before the throw
			// keep their values, so an invalid instance can be partly built.
			try { Parameter = pipeline["ltm14_ipe"]; }
			catch { m_valid = false; }
		}
		/// <summary>
		/// Reflects only the constructor's outcome; rebinding later through Parameter does not
		/// update it.
		/// </summary>
		public bool Valid { get { return this.m_valid; } }
	}
}
