using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Linq;
using RalnoZa;

namespace lsc_3_5_0
{
	/// <summary>
	/// Wraps one lens-position entry: a trigger point plus a nested list of gain blocks. Every
	/// accessor reads the underlying Parameter tree directly, so edits made here land in that tree.
	/// </summary>
	public class mod_lsc35_lens_position_dataTypeClass
	{
		protected Parameter m_parameter = null;
		/// <summary>
		/// A null parameter leaves the wrapper unbound, with m_parameter and the child fields still
		/// null, until Parameter is assigned.
		/// </summary>
		public mod_lsc35_lens_position_dataTypeClass(Parameter parameter = null)
		{
			if (parameter != null)
				Initialize(parameter);
		}
		public Parameter Parameter
		{
			get
			{
				return m_parameter;
			}
			set
			{
				// Assigning rebinds the wrapper: it detaches from the old node, rebuilds every
				// child wrapper and reattaches. Assigning null throws once the old handler is
				// removed, because Initialize dereferences the new value.
				Initialize(value);
			}
		}
		public event EventHandler Modified;
		private void Initialize(Parameter parameter)
		{
			//
			// Remove all event handlers from the old Header
			if (m_parameter != null)
			{
				// Unhooking first keeps a rebound wrapper from raising Modified for a node it no
				// longer represents.
				m_parameter.Modified -= HeaderObject_Modified;
			}
			//
			// Get the new Header object
			m_parameter = parameter;
			//
			// Get the new Component objects
			lens_position_trigger = new ispglobalelements.trigger_pt_typeClass(m_parameter.Find("lens_position_trigger"));
			// Find is used here rather than the indexer, so a missing child gives a child wrapper
			// that stays unbound instead of throwing at this point.
			lens_position_data = new lens_position_dataClass(m_parameter.Find("lens_position_data"));
			//
			// Add event handlers to notify the user of changes to values
			m_parameter.Modified += HeaderObject_Modified;
		}
		/// <summary>
		/// Only changes on this wrapper's own node are forwarded. Whether changes deeper in the
		/// tree reach here depends on how Parameter raises Modified.
		/// </summary>
		private void HeaderObject_Modified(object sender, EventArgs e)
		{
			//
			// Notify the user of changes to values
			if (Modified != null)
				Modified(this, new EventArgs());
		}
		public ispglobalelements.trigger_pt_typeClass lens_position_trigger;
		public lens_position_dataClass lens_position_data;

		/// <summary>
		/// Holds the block list for one lens position. The local list mirrors the children of
		/// "mod_lsc35_drc_gain_data" one to one, and index i wraps p[i].
		/// </summary>
		public class lens_position_dataClass
		{
			protected Parameter m_parameter = null;
			public lens_position_dataClass(Parameter parameter = null)
			{
				if (parameter != null)
					Initialize(parameter);
			}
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
				//
				// Remove all event handlers from the old Header
				if (m_parameter != null)
				{
					m_parameter.Modified -= HeaderObject_Modified;
				}
				//
				// Get the new Header object
				m_parameter = parameter;
				//
				// Get the new Blocks objects
				mod_lsc35_drc_gain_dataList = new List<mod_lsc35_drc_gain_dataTypeClass>();
				// Going through the Count setter is what fills the freshly emptied list. A missing
				// node counts as 0; the setter indexes "mod_lsc35_drc_gain_data", so it is only
				// used when the node exists.
				if (m_parameter.Find("mod_lsc35_drc_gain_data") != null) mod_lsc35_drc_gain_dataCount = (uint)m_parameter.Find("mod_lsc35_drc_gain_data").Count;
				//
				// Add event handlers to notify the user of changes to values
				m_parameter.Modified += HeaderObject_Modified;
			}
			private void HeaderObject_Modified(object sender, EventArgs e)
			{
				//
				// Notify the user of changes to values
				if (Modified != null)
 					Modified(this, new EventArgs());
			}
			/// <summary>
			/// This list must stay the same length as the parameter's children. The Count setter,
			/// Insert and RemoveAt all change both sides together.
			/// </summary>
			private List<mod_lsc35_drc_gain_dataTypeClass> mod_lsc35_drc_gain_dataList;
			public uint mod_lsc35_drc_gain_dataCount
			{
				get { return (uint)mod_lsc35_drc_gain_dataList.Count; }
				// The tree is resized first and the list is then trimmed or grown to match
				// p.Count, not value. If the tree clamps or rejects the size, the list follows
				// what the tree actually holds. Example: going from 2 to 4 wraps p[2] and p[3];
				// going from 4 to 1 drops list entries 3, 2 and 1.
				set
				{
					Parameter p = m_parameter["mod_lsc35_drc_gain_data"];
					// A uint above int.MaxValue wraps to a negative int in this cast.
					p.Count = (int)value;
					while (mod_lsc35_drc_gain_dataList.Count > p.Count)
						mod_lsc35_drc_gain_dataList.RemoveAt(mod_lsc35_drc_gain_dataList.Count - 1);
					while (mod_lsc35_drc_gain_dataList.Count < p.Count)
						mod_lsc35_drc_gain_dataList.Add(new mod_lsc35_drc_gain_dataTypeClass(p[mod_lsc35_drc_gain_dataList.Count]));
				}
			}
			/// <summary>
			/// Returns a copy, so changing the returned array's length does not touch the tree. Use
			/// the Count setter, Insert or RemoveAt for that.
			/// </summary>
			public mod_lsc35_drc_gain_dataTypeClass[] mod_lsc35_drc_gain_data { get { return mod_lsc35_drc_gain_dataList.ToArray(); } }
			public void mod_lsc35_drc_gain_dataInsert(int index)
			{
				Parameter p = m_parameter["mod_lsc35_drc_gain_data"];
				// The tree is changed first so that p[index] already exists when the new wrapper
				// is built. Existing wrappers keep the nodes they had, so their positions line up
				// with the shifted children.
				p.Insert(index);
				mod_lsc35_drc_gain_dataList.Insert(index, new mod_lsc35_drc_gain_dataTypeClass(p[index]));
			}
			public void mod_lsc35_drc_gain_dataRemoveAt(int index)
			{
				// The tree is changed before the list. If the tree call throws, the list is left
				// as it was.
				m_parameter["mod_lsc35_drc_gain_data"].RemoveAt(index);
				mod_lsc35_drc_gain_dataList.RemoveAt(index);
			}
		}
	}

	/// <summary>
	/// Core table: a resizable list of lens-position entries, kept in sync with
	/// "mod_lsc35_lens_position_data" the same way the gain-block list is kept in sync.
	/// </summary>
	public class chromatix_lsc35_coreTypeClass
	{
		protected Parameter m_parameter = null;
		public chromatix_lsc35_coreTypeClass(Parameter parameter = null)
		{
			if (parameter != null)
				Initialize(parameter);
		}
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
			//
			// Remove all event handlers from the old Header
			if (m_parameter != null)
			{
				m_parameter.Modified -= HeaderObject_Modified;
			}
			//
			// Get the new Header object
			m_parameter = parameter;
			//
			// Get the new Blocks objects
			mod_lsc35_lens_position_dataList = new List<mod_lsc35_lens_position_dataTypeClass>();
			// A missing node counts as 0 here, and the setter's indexer is skipped, as in
			// lens_position_dataClass.
			if (m_parameter.Find("mod_lsc35_lens_position_data") != null) mod_lsc35_lens_position_dataCount = (uint)m_parameter.Find("mod_lsc35_lens_position_data").Count;
			//
			// Add event handlers to notify the user of changes to values
			m_parameter.Modified += HeaderObject_Modified;
		}
		private void HeaderObject_Modified(object sender, EventArgs e)
		{
			//
			// Notify the user of changes to values
			if (Modified != null)
 				Modified(this, new EventArgs());
		}
		private List<mod_lsc35_lens_position_dataTypeClass> mod_lsc35_lens_position_dataList;
		public uint mod_lsc35_lens_position_dataCount
		{
			get { return (uint)mod_lsc35_lens_position_dataList.Count; }
			set
			{
				Parameter p = m_parameter["mod_lsc35_lens_position_data"];
				// The list follows p.Count after the resize rather than the requested value.
				// Example: 3 becomes 1 by removing entries 2 and then 1 from the end.
				p.Count = (int)value;
				while (mod_lsc35_lens_position_dataList.Count > p.Count)
					mod_lsc35_lens_position_dataList.RemoveAt(mod_lsc35_lens_position_dataList.Count - 1);
				while (mod_lsc35_lens_position_dataList.Count < p.Count)
					mod_lsc35_lens_position_dataList.Add(new mod_lsc35_lens_position_dataTypeClass(p[mod_lsc35_lens_position_dataList.Count]));
			}
		}
		public mod_lsc35_lens_position_dataTypeClass[] mod_lsc35_lens_position_data { get { return mod_lsc35_lens_position_dataList.ToArray(); } }
		public void mod_lsc35_lens_position_dataInsert(int index)
		{
			Parameter p = m_parameter["mod_lsc35_lens_position_data"];
			p.Insert(index);
			// The wrapper for the new child is built only after p.Insert, because the child does
			// not exist until then.
			mod_lsc35_lens_position_dataList.Insert(index, new mod_lsc35_lens_position_dataTypeClass(p[index]));
		}
		public void mod_lsc35_lens_position_dataRemoveAt(int index)
		{
			m_parameter["mod_lsc35_lens_position_data"].RemoveAt(index);
			// Tree first, then the list, so both drop the same index.
			mod_lsc35_lens_position_dataList.RemoveAt(index);
		}
	}
	/// <summary>
	/// Top-level wrapper for a version 3.5 module. Each section is looked up with Find, so a
	/// missing section gives an unbound wrapper instead of an exception.
	/// </summary>
	public class chromatix_lsc35TypeClass
	{
		protected Parameter m_parameter = null;
		public chromatix_lsc35TypeClass(Parameter parameter = null)
		{
			if (parameter != null)
				Initialize(parameter);
		}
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
			//
			// Remove all event handlers from the old Header
			if (m_parameter != null)
			{
				m_parameter.Modified -= HeaderObject_Modified;
			}
			//
			// Get the new Header object
			m_parameter = parameter;
			//
			// Get the new Component objects
			enable_section = new enable_sectionClass(m_parameter.Find("enable_section"));
			module_version = new module_versionClass(m_parameter.Find("module_version"));
			parameter_version = new parameter_versionClass(m_parameter.Find("parameter_version"));
			control_variables = new control_variablesClass(m_parameter.Find("control_variables"));
			control_method = new control_methodClass(m_parameter.Find("control_method"));
			private_information = new private_informationClass(m_parameter.Find("private_information"));
			chromatix_lsc35_core = new chromatix_lsc35_coreTypeClass(m_parameter.Find("chromatix_lsc35_core"));
			// The golden table is built here from a type that is not declared in this namespace.
			chromatix_lsc35_golden = new chromatix_lsc35_goldenTypeClass(m_parameter.Find("chromatix_lsc35_golden"));
			//
			// Add event handlers to notify the user of changes to values
			m_parameter.Modified += HeaderObject_Modified;
		}
		private void HeaderObject_Modified(object sender, EventArgs e)
		{
			//
			// Notify the user of changes to values
			if (Modified != null)
				Modified(this, new EventArgs());
		}
		public enable_sectionClass enable_section;

		public class enable_sectionClass
		{
			protected Parameter m_parameter = null;
			public enable_sectionClass(Parameter parameter = null)
			{
				if (parameter != null)
					Initialize(parameter);
			}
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
				//
				// Remove all event handlers from the old Header
				if (m_parameter != null)
				{
					m_parameter.Modified -= HeaderObject_Modified;
				}
				//
				// Get the new Header object
				m_parameter = parameter;
				//
				// Add event handlers to notify the user of changes to values
				m_parameter.Modified += HeaderObject_Modified;
			}
			private void HeaderObject_Modified(object sender, EventArgs e)
			{
				//
				// Notify the user of changes to values
				if (Modified != null)
					Modified(this, new EventArgs());
			}
			/// <summary>
			/// Each access goes through the indexer, so it always reflects the current tree. A
			/// missing name fails the way that indexer fails.
			/// </summary>
			public Parameter rolloff_enableParameter { get { return m_parameter["rolloff_enable"]; } }
			public int rolloff_enable
			{
				// The unboxing cast requires the stored Value to be exactly an int. A boxed value
				// of any other numeric type throws InvalidCastException.
				get { return (int)rolloff_enableParameter.Value; }
				set { rolloff_enableParameter.Value = value; }
			}
		}

		public module_versionClass module_version;

		public class module_versionClass
		{
			protected Parameter m_parameter = null;
			public module_versionClass(Parameter parameter = null)
			{
				if (parameter != null)
					Initialize(parameter);
			}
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
				//
				// Remove all event handlers from the old Header
				if (m_parameter != null)
				{
					m_parameter.Modified -= HeaderObject_Modified;
				}
				//
				// Get the new Header object
				m_parameter = parameter;
				//
				// Add event handlers to notify the user of changes to values
				m_parameter.Modified += HeaderObject_Modified;
			}
			private void HeaderObject_Modified(object sender, EventArgs e)
			{
				//
				// Notify the user of changes to values
				if (Modified != null)
					Modified(this, new EventArgs());
			}
			public Parameter major_revisionParameter { get { return m_parameter["major_revision"]; } }
			public int major_revision
			{
				get { return (int)major_revisionParameter.Value; }
				set { major_revisionParameter.Value = value; }
			}
			public Parameter minor_revisionParameter { get { return m_parameter["minor_revision"]; } }
			public int minor_revision
			{
				get { return (int)minor_revisionParameter.Value; }
				set { minor_revisionParameter.Value = value; }
			}
			public Parameter incr_revisionParameter { get { return m_parameter["incr_revision"]; } }
			public int incr_revision
			{
				get { return (int)incr_revisionParameter.Value; }
				set { incr_revisionParameter.Value = value; }
			}
		}

		public parameter_versionClass parameter_version;

		public class parameter_versionClass
		{
			protected Parameter m_parameter = null;
			public parameter_versionClass(Parameter parameter = null)
			{
				if (parameter != null)
					Initialize(parameter);
			}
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
				//
				// Remove all event handlers from the old Header
				if (m_parameter != null)
				{
					m_parameter.Modified -= HeaderObject_Modified;
				}
				//
				// Get the new Header object
				m_parameter = parameter;
				//
				// Add event handlers to notify the user of changes to values
				m_parameter.Modified += HeaderObject_Modified;
			}
			private void HeaderObject_Modified(object sender, EventArgs e)
			{
				//
				// Notify the user of changes to values
				if (Modified != null)
					Modified(this, new EventArgs());
			}
			public Parameter revisionParameter { get { return m_parameter["revision"]; } }
			public string revision
			{
				// The cast throws if Value holds a type other than string. A null Value comes back
				// as null.
				get { return (string)revisionParameter.Value; }
				set { revisionParameter.Value = value; }
			}
		}

		public control_variablesClass control_variables;

		public class control_variablesClass
		{
			protected Parameter m_parameter = null;
			public control_variablesClass(Parameter parameter = null)
			{
				if (parameter != null)
					Initialize(parameter);
			}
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
				//
				// Remove all event handlers from the old Header
				if (m_parameter != null)
				{
					m_parameter.Modified -= HeaderObject_Modified;
				}
				//
				// Get the new Header object
				m_parameter = parameter;
				//
				// Get the new Arrays objects
				control_var_type = new ParameterSimpleTypeArrayHelper<Enum>(m_parameter.Find("control_var_type"));
				//
				// Add event handlers to notify the user of changes to values
				m_parameter.Modified += HeaderObject_Modified;
			}
			private void HeaderObject_Modified(object sender, EventArgs e)
			{
				//
				// Notify the user of changes to values
				if (Modified != null)
					Modified(this, new EventArgs());
			}
			/// <summary>
			/// Typed as the base Enum, so callers must cast each element to the concrete enum they
			/// expect.
			/// </summary>
			public ParameterSimpleTypeArrayHelper<Enum> control_var_type { get; private set; }
		}

		public control_methodClass control_method;

		public class control_methodClass
		{
			protected Parameter m_parameter = null;
			public control_methodClass(Parameter parameter = null)
			{
				if (parameter != null)
					Initialize(parameter);
			}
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
				//
				// Remove all event handlers from the old Header
				if (m_parameter != null)
				{
					m_parameter.Modified -= HeaderObject_Modified;
				}
				//
				// Get the new Header object
				m_parameter = parameter;
				//
				// Add event handlers to notify the user of changes to values
				m_parameter.Modified += HeaderObject_Modified;
			}
			private void HeaderObject_Modified(object sender, EventArgs e)
			{
				//
				// Notify the user of changes to values
				if (Modified != null)
					Modified(this, new EventArgs());
			}
			public Parameter aec_exp_controlParameter { get { return m_parameter["aec_exp_control"]; } }
			public ispglobalelements.tuning_control_aec_typeEnum aec_exp_control
			{
				// Unboxing to the enum works only if Value holds this enum or its underlying
				// integer type.
				get { return (ispglobalelements.tuning_control_aec_typeEnum)aec_exp_controlParameter.Value; }
				set { aec_exp_controlParameter.Value = value; }
			}
			public Parameter aec_hdr_controlParameter { get { return m_parameter["aec_hdr_control"]; } }
			public ispglobalelements.tuning_control_aec_hdr_typeEnum aec_hdr_control
			{
				get { return (ispglobalelements.tuning_control_aec_hdr_typeEnum)aec_hdr_controlParameter.Value; }
				set { aec_hdr_controlParameter.Value = value; }
			}
		}

		public private_informationClass private_information;

		public class private_informationClass
		{
			protected Parameter m_parameter = null;
			public private_informationClass(Parameter parameter = null)
			{
				if (parameter != null)
					Initialize(parameter);
			}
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
				//
				// Remove all event handlers from the old Header
				if (m_parameter != null)
				{
					m_parameter.Modified -= HeaderObject_Modified;
				}
				//
				// Get the new Header object
				m_parameter = parameter;
				//
				// Get the new Component objects
				led_sensitivity_trigger = new ispglobalelements.trigger_pt_typeClass(m_parameter.Find("led_sensitivity_trigger"));
				//
				// Add event handlers to notify the user of changes to values
				m_parameter.Modified += HeaderObject_Modified;
			}
			private void HeaderObject_Modified(object sender, EventArgs e)
			{
				//
				// Notify the user of changes to values
				if (Modified != null)
					Modified(this, new EventArgs());
			}
			public ispglobalelements.trigger_pt_typeClass led_sensitivity_trigger;
		}

		public chromatix_lsc35_coreTypeClass chromatix_lsc35_core;
		public chromatix_lsc35_goldenTypeClass chromatix_lsc35_golden;
	}

	/// <summary>
	/// Binds the version 3.5 wrapper to the "lsc35_tfe" entry of a pipeline parameter set. MAJOR,
	/// MINOR and PATCH give the version this wrapper is built for.
	/// </summary>
	public class lsc35_tfeClass : chromatix_lsc35TypeClass
	{
		public const ushort MAJOR = 3;
		public const ushort MINOR = 5;
		public const ushort PATCH = 0;
		private bool m_valid;

		//
		// Provide a constructor since chromatix modules are derived
		public lsc35_tfeClass(RalnoZa.ParameterSet pipeline)
			: base(null)
		{
			m_valid = true;
			try {
				// Any exception, whether from a missing module or from a child lookup during
				// Initialize, is swallowed and only recorded in Valid.
				this.Parameter = pipeline["lsc35_tfe"];
			}
			catch {
				// When this is false, the wrapper may be unbound or only partly rebuilt, so check
				// Valid before using any member.
				m_valid = false;
			}
		}

		public bool Valid
		{
			get
			{
				return m_valid;
			}
		}
	}
}
