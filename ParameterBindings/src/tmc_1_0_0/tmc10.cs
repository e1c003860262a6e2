/*
 * Provides typed wrappers over RalnoZa Parameter nodes for the tmc10 settings. Each class binds
 * one node, moves its Modified subscription on Initialize, and exposes named children as
 * properties that cast Value. chromatix_tmc10TypeClass builds the enable, version, control,
 * reserve and core section wrappers from named children of its node. chromatix_tmc10_coreTypeClass
 * keeps a wrapper list in step with an AEC array node. tmc10_swClass binds the root by looking up
 * "tmc10_sw" in a ParameterSet and records whether that succeeded.
 */
using System;
using RalnoZa;
using System.Collections.Generic;
namespace tmc_1_0_0
{
	/// <summary>
	/// Holds the "mod_tmc10_aec_data" array as a list of wrappers, where entry i wraps node element
	/// i as long as changes go through these members.
	/// </summary>
	public class chromatix_tmc10_coreTypeClass {
		protected Parameter m_parameter;
		List<mod_tmc10_aec_dataTypeClass> mod_tmc10_aec_dataList;
		public chromatix_tmc10_coreTypeClass(Parameter parameter = null) {
			m_parameter = null;
			if (parameter != null) {
				Initialize(parameter);
			}
		}
		public Parameter Parameter { get { return m_parameter; } set { Initialize(value); } }
		public event System.EventHandler Modified;
		/// <summary>
		/// Rebinding unhooks the previous node and starts a fresh list, so wrappers for the old
		/// node's elements are dropped.
		/// </summary>
		void Initialize(Parameter parameter) {
			if (m_parameter != null) {
				m_parameter.Modified -= HeaderObject_Modified;
			}
			m_parameter = parameter;
			mod_tmc10_aec_dataList = new List<mod_tmc10_aec_dataTypeClass>();
			// Find is used here because the array may be absent; absent gives a count of zero. The
			// count setter indexes the node, so it is only used when the node exists.
			if (m_parameter.Find("mod_tmc10_aec_data") != null) mod_tmc10_aec_dataCount = (uint)m_parameter.Find("mod_tmc10_aec_data").Count;
			m_parameter.Modified += HeaderObject_Modified;
		}
		void HeaderObject_Modified(object sender, EventArgs e) {
			if (Modified != null) {
				Modified(this, new EventArgs());
			}
		}
		/// <summary>
		/// The getter reports the list length. The setter resizes both the node and the list.
		/// </summary>
		public uint mod_tmc10_aec_dataCount {
			get { return (uint)mod_tmc10_aec_dataList.Count; }
			set {
				Parameter aecParam = m_parameter["mod_tmc10_aec_data"];
				// The node's Count is set first, and both loops then use the node's Count as their
				// target, so the list ends at whatever length the node holds. For example, 4
				// wrappers and value 2 removes entries 3 and 2.
				aecParam.Count = (int)value;
				while (mod_tmc10_aec_dataList.Count > aecParam.Count) {
					mod_tmc10_aec_dataList.RemoveAt(mod_tmc10_aec_dataList.Count - 1);
				}
				while (mod_tmc10_aec_dataList.Count < aecParam.Count) {
					// For example, growing from 1 to 3 wraps node elements 1 and 2, in that order.
					mod_tmc10_aec_dataList.Add(new mod_tmc10_aec_dataTypeClass(aecParam[mod_tmc10_aec_dataList.Count]));
				}
			}
		}
		/// <summary>
		/// Returns a snapshot copy; use the Insert and RemoveAt methods to change the array.
		/// </summary>
		public mod_tmc10_aec_dataTypeClass[] mod_tmc10_aec_data { get { return mod_tmc10_aec_dataList.ToArray(); } }
		public void mod_tmc10_aec_dataInsert(int index) {
			Parameter aecParam = m_parameter["mod_tmc10_aec_data"];
			// The node insert comes first, so aecParam[index] is the new element when its wrapper
			// is built. Later wrappers move up one index along with their node elements.
			aecParam.Insert(index);
			mod_tmc10_aec_dataList.Insert(index, new mod_tmc10_aec_dataTypeClass(aecParam[index]));
		}
		public void mod_tmc10_aec_dataRemoveAt(int index) {
			// The same index is removed from the node and the list, so the pairing stays aligned.
			m_parameter["mod_tmc10_aec_data"].RemoveAt(index);
			mod_tmc10_aec_dataList.RemoveAt(index);
		}
	}
}
namespace tmc_1_0_0
{
	/// <summary>
	/// Wraps a flat group of four uint switches and five float reserve values. It has no child
	/// wrappers, so Initialize only moves the Modified subscription.
	/// </summary>
	public class chromatix_tmc10_reserveTypeClass {
		protected Parameter m_parameter;
		public chromatix_tmc10_reserveTypeClass(Parameter parameter = null) {
			m_parameter = null;
			if (parameter != null) {
				Initialize(parameter);
			}
		}
		public Parameter Parameter { get { return m_parameter; } set { Initialize(value); } }
		public event System.EventHandler Modified;
		void Initialize(Parameter parameter) {
			if (m_parameter != null) {
				m_parameter.Modified -= HeaderObject_Modified;
			}
			m_parameter = parameter;
			m_parameter.Modified += HeaderObject_Modified;
		}
		void HeaderObject_Modified(object sender, EventArgs e) {
			if (Modified != null) {
				Modified(this, new EventArgs());
			}
		}
		/// <summary>
		/// Each property looks up its child by name on every access. Nothing is cached, so a rebind
		/// is seen at once.
		/// </summary>
		public Parameter use_gtmParameter { get { return m_parameter["use_gtm"]; } }
		public uint use_gtm { get { return (uint)use_gtmParameter.Value; } set { use_gtmParameter.Value = value; } }
		public Parameter use_ltmParameter { get { return m_parameter["use_ltm"]; } }
		public uint use_ltm { get { return (uint)use_ltmParameter.Value; } set { use_ltmParameter.Value = value; } }
		public Parameter use_laParameter { get { return m_parameter["use_la"]; } }
		public uint use_la { get { return (uint)use_laParameter.Value; } set { use_laParameter.Value = value; } }
		public Parameter use_gammaParameter { get { return m_parameter["use_gamma"]; } }
		public uint use_gamma { get { return (uint)use_gammaParameter.Value; } set { use_gammaParameter.Value = value; } }
		public Parameter reserve_rsv_para1Parameter { get { return m_parameter["reserve_rsv_para1"]; } }
		public float reserve_rsv_para1 { get { return (float)reserve_rsv_para1Parameter.Value; } set { reserve_rsv_para1Parameter.Value = value; } }
		public Parameter reserve_rsv_para2Parameter { get { return m_parameter["reserve_rsv_para2"]; } }
		public float reserve_rsv_para2 { get { return (float)reserve_rsv_para2Parameter.Value; } set { reserve_rsv_para2Parameter.Value = value; } }
		public Parameter reserve_rsv_para3Parameter { get { return m_parameter["reserve_rsv_para3"]; } }
		public float reserve_rsv_para3 { get { return (float)reserve_rsv_para3Parameter.Value; } set { reserve_rsv_para3Parameter.Value = value; } }
		public Parameter reserve_rsv_para4Parameter { get { return m_parameter["reserve_rsv_para4"]; } }
		public float reserve_rsv_para4 { get { return (float)reserve_rsv_para4Parameter.Value; } set { reserve_rsv_para4Parameter.Value = value; } }
		public Parameter reserve_rsv_para5Parameter { get { return m_parameter["reserve_rsv_para5"]; } }
		public float reserve_rsv_para5 { get { return (float)reserve_rsv_para5Parameter.Value; } set { reserve_rsv_para5Parameter.Value = value; } }
	}
}
namespace tmc_1_0_0
{
	/// <summary>
	/// Root wrapper for the module: a set of nested section classes, each bound to one named child
	/// of this node, plus the reserve and core groups.
	/// </summary>
	public class chromatix_tmc10TypeClass {
		public enable_sectionClass enable_section;
		/// <summary>
		/// Holds one int switch, which is read from the node on each access.
		/// </summary>
		public class enable_sectionClass {
			protected Parameter m_parameter;
			public enable_sectionClass(Parameter parameter = null) {
				m_parameter = null;
				if (parameter != null) {
					Initialize(parameter);
				}
			}
			public Parameter Parameter { get { return m_parameter; } set { Initialize(value); } }
			public event System.EventHandler Modified;
			void Initialize(Parameter parameter) {
				if (m_parameter != null) {
					m_parameter.Modified -= HeaderObject_Modified;
				}
				m_parameter = parameter;
				m_parameter.Modified += HeaderObject_Modified;
			}
			void HeaderObject_Modified(object sender, EventArgs e) {
				if (Modified != null) {
					Modified(this, new EventArgs());
				}
			}
			public Parameter adrc_isp_enableParameter { get { return m_parameter["adrc_isp_enable"]; } }
			public int adrc_isp_enable { get { return (int)adrc_isp_enableParameter.Value; } set { adrc_isp_enableParameter.Value = value; } }
		}
		/// <summary>
		/// Three int revision fields, read and written through the node by name.
		/// </summary>
		public module_versionClass module_version;
		public class module_versionClass {
			protected Parameter m_parameter;
			public module_versionClass(Parameter parameter = null) {
				m_parameter = null;
				if (parameter != null) {
					Initialize(parameter);
				}
			}
			public Parameter Parameter { get { return m_parameter; } set { Initialize(value); } }
			public event System.EventHandler Modified;
			void Initialize(Parameter parameter) {
				if (m_parameter != null) {
					m_parameter.Modified -= HeaderObject_Modified;
				}
				m_parameter = parameter;
				m_parameter.Modified += HeaderObject_Modified;
			}
			void HeaderObject_Modified(object sender, EventArgs e) {
				if (Modified != null) {
					Modified(this, new EventArgs());
				}
			}
			public Parameter major_revisionParameter { get { return m_parameter["major_revision"]; } }
			public int major_revision { get { return (int)major_revisionParameter.Value; } set { major_revisionParameter.Value = value; } }
			public Parameter minor_revisionParameter { get { return m_parameter["minor_revision"]; } }
			public int minor_revision { get { return (int)minor_revisionParameter.Value; } set { minor_revisionParameter.Value = value; } }
			public Parameter incr_revisionParameter { get { return m_parameter["incr_revision"]; } }
			public int incr_revision { get { return (int)incr_revisionParameter.Value; } set { incr_revisionParameter.Value = value; } }
		}
		public parameter_versionClass parameter_version;
		/// <summary>
		/// The revision here is a string held by the node, unlike the int fields of
		/// module_versionClass.
		/// </summary>
		public class parameter_versionClass {
			protected Parameter m_parameter;
			public parameter_versionClass(Parameter parameter = null) {
				m_parameter = null;
				if (parameter != null) {
					Initialize(parameter);
				}
			}
			public Parameter Parameter { get { return m_parameter; } set { Initialize(value); } }
			public event System.EventHandler Modified;
			void Initialize(Parameter parameter) {
				if (m_parameter != null) {
					m_parameter.Modified -= HeaderObject_Modified;
				}
				m_parameter = parameter;
				m_parameter.Modified += HeaderObject_Modified;
			}
			void HeaderObject_Modified(object sender, EventArgs e) {
				if (Modified != null) {
					Modified(this, new EventArgs());
				}
			}
			public Parameter revisionParameter { get { return m_parameter["revision"]; } }
			public string revision { get { return (string)revisionParameter.Value; } set { revisionParameter.Value = value; } }
		}
		public control_variablesClass control_variables;
		/// <summary>
		/// Has no value properties; it only carries the control_var_typeEnum type and forwards
		/// Modified.
		/// </summary>
		public class control_variablesClass {
			protected Parameter m_parameter;
			public control_variablesClass(Parameter parameter = null) {
				m_parameter = null;
				if (parameter != null) {
					Initialize(parameter);
				}
			}
			public Parameter Parameter { get { return m_parameter; } set { Initialize(value); } }
			public event System.EventHandler Modified;
			void Initialize(Parameter parameter) {
				if (m_parameter != null) {
					m_parameter.Modified -= HeaderObject_Modified;
				}
				m_parameter = parameter;
				m_parameter.Modified += HeaderObject_Modified;
			}
			void HeaderObject_Modified(object sender, EventArgs e) {
				if (Modified != null) {
					Modified(this, new EventArgs());
				}
			}
			/// <summary>
			/// The members take the default values 0 and 1 in the order listed.
			/// </summary>
			public enum control_var_typeEnum {
				control_lux_idx,
				control_gain,
			}
		}
		public control_methodClass control_method;
		/// <summary>
		/// A single property typed with an enum from ispglobalelements. The getter casts the node's
		/// Value to that enum.
		/// </summary>
		public class control_methodClass {
			protected Parameter m_parameter;
			public control_methodClass(Parameter parameter = null) {
				m_parameter = null;
				if (parameter != null) {
					Initialize(parameter);
				}
			}
			public Parameter Parameter { get { return m_parameter; } set { Initialize(value); } }
			public event System.EventHandler Modified;
			void Initialize(Parameter parameter) {
				if (m_parameter != null) {
					m_parameter.Modified -= HeaderObject_Modified;
				}
				m_parameter = parameter;
				m_parameter.Modified += HeaderObject_Modified;
			}
			void HeaderObject_Modified(object sender, EventArgs e) {
				if (Modified != null) {
					Modified(this, new EventArgs());
				}
			}
			public Parameter aec_exp_controlParameter { get { return m_parameter["aec_exp_control"]; } }
			public ispglobalelements.tuning_control_aec_typeEnum aec_exp_control { get { return (ispglobalelements.tuning_control_aec_typeEnum)aec_exp_controlParameter.Value; } set { aec_exp_controlParameter.Value = value; } }
		}
		public chromatix_tmc10_reserveTypeClass chromatix_tmc10_reserve;
		public chromatix_tmc10_coreTypeClass chromatix_tmc10_core;
		protected Parameter m_parameter;
		public chromatix_tmc10TypeClass(Parameter parameter = null) {
			m_parameter = null;
			if (parameter != null) {
				Initialize(parameter);
			}
		}
		public Parameter Parameter { get { return m_parameter; } set { Initialize(value); } }
		public event System.EventHandler Modified;
		/// <summary>
		/// Each section wrapper is created from Find on its own name. When Find gives null, that
		/// wrapper's constructor skips Initialize and leaves it unbound.
		/// </summary>
		void Initialize(Parameter parameter) {
			if (m_parameter != null) {
				m_parameter.Modified -= HeaderObject_Modified;
			}
			m_parameter = parameter;
			enable_section = new enable_sectionClass(m_parameter.Find("enable_section"));
			module_version = new module_versionClass(m_parameter.Find("module_version"));
			parameter_version = new parameter_versionClass(m_parameter.Find("parameter_version"));
			control_variables = new control_variablesClass(m_parameter.Find("control_variables"));
			control_method = new control_methodClass(m_parameter.Find("control_method"));
			chromatix_tmc10_reserve = new chromatix_tmc10_reserveTypeClass(m_parameter.Find("chromatix_tmc10_reserve"));
			// Built last. The core wrapper builds its own list from the array under its child
			// node.
			chromatix_tmc10_core = new chromatix_tmc10_coreTypeClass(m_parameter.Find("chromatix_tmc10_core"));
			m_parameter.Modified += HeaderObject_Modified;
		}
		void HeaderObject_Modified(object sender, EventArgs e) {
			if (Modified != null) {
				Modified(this, new EventArgs());
			}
		}
	}
}
namespace tmc_1_0_0
{
	/// <summary>
	/// Binds the root wrapper to the "tmc10_sw" entry of a ParameterSet and reports whether that
	/// worked.
	/// </summary>
	public class tmc10_swClass : chromatix_tmc10TypeClass {
		/// <summary>
		/// The version numbers of this binding, 1.0.0, exposed as constants.
		/// </summary>
		public const ushort MAJOR = 1;
		public const ushort MINOR = 0;
		public const ushort PATCH = 0;
		bool m_valid;
		/// <summary>
		/// base() is called without a node, so the base wrapper starts unbound, and the Parameter
		/// setter below does the binding through Initialize.
		/// </summary>
		public tmc10_swClass(RalnoZa.ParameterSet pipeline) : base() {
			m_valid = true;
			// Any exception from the lookup or from building the section wrappers ends up here. It
			// marks the object invalid, and the sections may be left partly or wholly unset.
			try { Parameter = pipeline["tmc10_sw"]; }
			catch { m_valid = false; }
		}
		/// <summary>
		/// Check this before using the sections, since a failed lookup leaves them unset.
		/// </summary>
		public bool Valid { get { return m_valid; } }
	}
}
