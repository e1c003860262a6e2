using System;
using System.Collections.Generic;
using System.Linq;
using globalelements;
using ispglobalelements_ss;
using RalnoZa;

namespace abf_4_0_0_ss
{
	// start of class definition for mod_abf40_custom_aec2_dataTypeClass
	/// <summary>
	/// mod_abf40_custom_aec2_dataTypeClass
	/// </summary>
	public class mod_abf40_custom_aec2_dataTypeClass
	{
		/// <summary>
		/// mod_abf40_custom_aec2_dataTypeClass.custom_aec2_trigger
		/// </summary>
		public trigger_pt_typeClass custom_aec2_trigger;
		/// <summary>
		/// mod_abf40_custom_aec2_dataTypeClass.custom_aec2_data
		/// </summary>
		public custom_aec2_dataClass custom_aec2_data;
			/// <summary>
		/// mod_abf40_custom_aec2_dataTypeClass.custom_aec2_dataClass
		/// </summary>
		public class custom_aec2_dataClass
		{
			protected Parameter m_parameter;

			private List<mod_abf40_aec_dataTypeClass> mod_abf40_aec_dataList;

			// start of constructors for custom_aec2_data in mod_abf40_custom_aec2_dataTypeClass
			/// <summary>
			/// Constructor for mod_abf40_custom_aec2_dataTypeClass.custom_aec2_dataClass.
			/// </summary>
			/// <param name="parameter">The parameter object for this type, or null to create a new one.</param>
			public custom_aec2_dataClass(Parameter parameter = null)
			{
				m_parameter = null;	// to ensure correct behaviour for Initialize function, set variable to null before calling
				if (parameter != null)
				{
					Initialize(parameter);
				}
			}
			// end of constructors for custom_aec2_data in mod_abf40_custom_aec2_dataTypeClass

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

				// A new list ensures every child is wrapped again from index 0.
				mod_abf40_aec_dataList = new List<mod_abf40_aec_dataTypeClass>();
				// An absent "mod_abf40_aec_data" node gives a count of zero; the count setter
				// requires that node through the indexer, so it is skipped then.
				if (m_parameter.Find("mod_abf40_aec_data") != null) mod_abf40_aec_dataCount = (uint)m_parameter.Find("mod_abf40_aec_data").Count;

				m_parameter.Modified += new EventHandler(HeaderObject_Modified);
			}

			private void HeaderObject_Modified(object sender, EventArgs e)
			{
				if (Modified != null)
				{
					Modified(this, new EventArgs());
				}
			}

			#region ArrayOfStructs_Accessors for: mod_abf40_aec_data
			///<summary>
			/// Property for Count of mod_abf40_aec_data.
			///</summary>
			public uint mod_abf40_aec_dataCount
			{
				get { return (uint)mod_abf40_aec_dataList.Count; }
				set
				{
					Parameter p = m_parameter["mod_abf40_aec_data"];
					// The parameter is resized before wrappers are created so that p[index] is
					// valid.
					p.Count = (int)value;
					// Shrinking trims wrappers from the end to match the truncated parameter list.
					while (mod_abf40_aec_dataList.Count > value)
					{
						mod_abf40_aec_dataList.RemoveAt(mod_abf40_aec_dataList.Count - 1);
					}
					while (mod_abf40_aec_dataList.Count < value)
					{
						// For a count going from 0 to 2, this wraps p[0] then p[1].
						mod_abf40_aec_dataList.Add(new mod_abf40_aec_dataTypeClass(p[mod_abf40_aec_dataList.Count]));
					}
				}
			}

			///<summary>
			/// Property for Elements array of mod_abf40_aec_data.
			///</summary>
			public mod_abf40_aec_dataTypeClass[] mod_abf40_aec_data
			{
				// Returns a copy; structural edits must go through the count, insert and remove
				// members.
				get { return mod_abf40_aec_dataList.ToArray(); }
			}

			///<summary>
			/// Inserts an element into the mod_abf40_aec_data array.
			///</summary>
			///<param name="index">
			/// Where to insert the element.
			///</param>
			public void mod_abf40_aec_dataInsert(int index)
			{
				Parameter p = m_parameter["mod_abf40_aec_data"];
				// The new parameter child must exist before a wrapper can bind to p[index].
				p.Insert(index);
				mod_abf40_aec_dataList.Insert(index, new mod_abf40_aec_dataTypeClass(p[index]));
			}

			///<summary>
			/// Removes an element at specified index from mod_abf40_aec_data.
			///</summary>
			///<param name="index">
			/// Which element to remove.
			///</param>
			public void mod_abf40_aec_dataRemoveAt(int index)
			{
				// Parameter removal happens first; if it throws, the wrapper list stays unchanged.
				m_parameter["mod_abf40_aec_data"].RemoveAt(index);
				mod_abf40_aec_dataList.RemoveAt(index);
			}
			#endregion ArrayOfStructs_Accessors
		};

		// start of constructors for mod_abf40_custom_aec2_dataTypeClass
		/// <summary>
		/// Constructor for mod_abf40_custom_aec2_dataTypeClass.
		/// </summary>
		/// <param name="parameter">The parameter object for this type, or null to create a new one.</param>
		public mod_abf40_custom_aec2_dataTypeClass(Parameter parameter = null)
		{
			m_parameter = null;	// to ensure correct behaviour for Initialize function, set variable to null before calling
			if (parameter != null)
			{
				Initialize(parameter);
			}
		}
		// end of constructors for mod_abf40_custom_aec2_dataTypeClass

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
			if (m_parameter != null)
			{
				// Prevents a reassigned wrapper from still reacting to the old tree.
				m_parameter.Modified -= new EventHandler(HeaderObject_Modified);
			}

			m_parameter = parameter;

			// Children are rebuilt on reassignment, so handlers attached to the old child wrappers
			// are no longer reached.
			custom_aec2_trigger = new trigger_pt_typeClass(m_parameter.Find("custom_aec2_trigger"));
			custom_aec2_data = new custom_aec2_dataClass(m_parameter.Find("custom_aec2_data"));

			m_parameter.Modified += new EventHandler(HeaderObject_Modified);
		}

		private void HeaderObject_Modified(object sender, EventArgs e)
		{
			if (Modified != null)
			{
				// Only this node's own change notifications are forwarded.
				Modified(this, new EventArgs());
			}
		}
	}
}
