using System;
using System.Collections.Generic;
using System.Linq;
using globalelements;
using ispglobalelements_ss;
using RalnoZa;

namespace abf_4_0_0_ss
{
	// start of class definition for mod_abf40_drc_gain_dataTypeClass
	/// <summary>
	/// mod_abf40_drc_gain_dataTypeClass
	/// </summary>
	public class mod_abf40_drc_gain_dataTypeClass
	{
		/// <summary>
		/// mod_abf40_drc_gain_dataTypeClass.drc_gain_trigger
		/// </summary>
		public trigger_pt_typeClass drc_gain_trigger;
		/// <summary>
		/// mod_abf40_drc_gain_dataTypeClass.drc_gain_data
		/// </summary>
		public drc_gain_dataClass drc_gain_data;
			/// <summary>
		/// mod_abf40_drc_gain_dataTypeClass.drc_gain_dataClass
		/// </summary>
		public class drc_gain_dataClass
		{
			protected Parameter m_parameter;

			private List<mod_abf40_hdr_aec_dataTypeClass> mod_abf40_hdr_aec_dataList;

			// start of constructors for drc_gain_data in mod_abf40_drc_gain_dataTypeClass
			/// <summary>
			/// Constructor for mod_abf40_drc_gain_dataTypeClass.drc_gain_dataClass.
			/// </summary>
			/// <param name="parameter">The parameter object for this type, or null to create a new one.</param>
			public drc_gain_dataClass(Parameter parameter = null)
			{
				m_parameter = null;	// to ensure correct behaviour for Initialize function, set variable to null before calling
				if (parameter != null)
				{
					Initialize(parameter);
				}
			}
			// end of constructors for drc_gain_data in mod_abf40_drc_gain_dataTypeClass

			/// <summary>
			/// Parameter object that provides communication layer access.
			/// </summary>
			public Parameter Parameter
			{
				get { return m_parameter; }
				set { Initialize(value); }
			}

			public event EventHandler Modified;



			// this function is not supposed to be modified
			private void Initialize(Parameter parameter)
			{
				if (m_parameter != null)
				{
					m_parameter.Modified -= new EventHandler(HeaderObject_Modified);
				}

				m_parameter = parameter;

				// The list is replaced before the count is set, so the count setter always starts
				// from empty and wraps every child afresh.
				mod_abf40_hdr_aec_dataList = new List<mod_abf40_hdr_aec_dataTypeClass>();
				// Setting the count through the property builds one wrapper per existing child; a
				// missing "mod_abf40_hdr_aec_data" node gives zero, and the setter, which indexes
				// m_parameter and requires that node, is skipped.
				if (m_parameter.Find("mod_abf40_hdr_aec_data") != null) mod_abf40_hdr_aec_dataCount = (uint)m_parameter.Find("mod_abf40_hdr_aec_data").Count;

				m_parameter.Modified += new EventHandler(HeaderObject_Modified);
			}

			private void HeaderObject_Modified(object sender, EventArgs e)
			{
				if (Modified != null)
				{
					Modified(this, new EventArgs());
				}
			}

			#region ArrayOfStructs_Accessors for: mod_abf40_hdr_aec_data
			///<summary>
			/// Property for Count of mod_abf40_hdr_aec_data.
			///</summary>
			public uint mod_abf40_hdr_aec_dataCount
			{
				get { return (uint)mod_abf40_hdr_aec_dataList.Count; }
				set
				{
					Parameter p = m_parameter["mod_abf40_hdr_aec_data"];
					// The parameter tree is resized first so that p[index] exists when wrappers
					// are added below.
					p.Count = (int)value;
					// Shrinking drops wrappers from the end, matching a parameter list that is
					// truncated from the end.
					while (mod_abf40_hdr_aec_dataList.Count > value)
					{
						mod_abf40_hdr_aec_dataList.RemoveAt(mod_abf40_hdr_aec_dataList.Count - 1);
					}
					while (mod_abf40_hdr_aec_dataList.Count < value)
					{
						// Each new wrapper binds to the child at the list's current length, so for
						// a count going from 2 to 4 it wraps p[2] then p[3].
						mod_abf40_hdr_aec_dataList.Add(new mod_abf40_hdr_aec_dataTypeClass(p[mod_abf40_hdr_aec_dataList.Count]));
					}
				}
			}

			///<summary>
			/// Property for Elements array of mod_abf40_hdr_aec_data.
			///</summary>
			public mod_abf40_hdr_aec_dataTypeClass[] mod_abf40_hdr_aec_data
			{
				// Returns a copy, so changing the array does not add or remove entries; use the
				// count, insert and remove members instead.
				get { return mod_abf40_hdr_aec_dataList.ToArray(); }
			}

			///<summary>
			/// Inserts an element into the mod_abf40_hdr_aec_data array.
			///</summary>
			///<param name="index">
			/// Where to insert the element.
			///</param>
			public void mod_abf40_hdr_aec_dataInsert(int index)
			{
				Parameter p = m_parameter["mod_abf40_hdr_aec_data"];
				// The parameter is inserted before the wrapper so that p[index] refers to the new
				// child and later wrappers stay aligned with their children.
				p.Insert(index);
				mod_abf40_hdr_aec_dataList.Insert(index, new mod_abf40_hdr_aec_dataTypeClass(p[index]));
			}

			///<summary>
			/// Removes an element at specified index from mod_abf40_hdr_aec_data.
			///</summary>
			///<param name="index">
			/// Which element to remove.
			///</param>
			public void mod_abf40_hdr_aec_dataRemoveAt(int index)
			{
				// Both lists must stay in step; an out-of-range index that throws here leaves
				// neither one changed.
				m_parameter["mod_abf40_hdr_aec_data"].RemoveAt(index);
				mod_abf40_hdr_aec_dataList.RemoveAt(index);
			}
			#endregion ArrayOfStructs_Accessors
		};

		// start of constructors for mod_abf40_drc_gain_dataTypeClass
		/// <summary>
		/// Constructor for mod_abf40_drc_gain_dataTypeClass.
		/// </summary>
		/// <param name="parameter">The parameter object for this type, or null to create a new one.</param>
		public mod_abf40_drc_gain_dataTypeClass(Parameter parameter = null)
		{
			m_parameter = null;	// to ensure correct behaviour for Initialize function, set variable to null before calling
			if (parameter != null)
			{
				Initialize(parameter);
			}
		}
		// end of constructors for mod_abf40_drc_gain_dataTypeClass

		/// <summary>
		/// Parameter object that provides communication layer access.
		/// </summary>
		public Parameter Parameter
		{
			get { return m_parameter; }
			set { Initialize(value); }
		}

		public event EventHandler Modified;

		protected Parameter m_parameter;

		// this function is not supposed to be modified
		private void Initialize(Parameter parameter)
		{
			// Detaching from the previous tree stops stale change notifications after
			// reassignment.
			if (m_parameter != null)
			{
				m_parameter.Modified -= new EventHandler(HeaderObject_Modified);
			}

			m_parameter = parameter;

			// Both child wrappers are rebuilt whenever Parameter is assigned, dropping any
			// handlers attached to the old ones.
			drc_gain_trigger = new trigger_pt_typeClass(m_parameter.Find("drc_gain_trigger"));
			drc_gain_data = new drc_gain_dataClass(m_parameter.Find("drc_gain_data"));

			m_parameter.Modified += new EventHandler(HeaderObject_Modified);
		}

		private void HeaderObject_Modified(object sender, EventArgs e)
		{
			if (Modified != null)
			{
				// Only changes on this node are relayed, not those raised by the nested wrappers.
				Modified(this, new EventArgs());
			}
		}
	}
}
