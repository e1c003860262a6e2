using System;
using System.Collections.Generic;
using System.Linq;
using globalelements;
using ispglobalelements_ss;
using RalnoZa;

namespace abf_4_0_0_ss
{
	// start of class definition for mod_abf40_aec_dataTypeClass
	/// <summary>
	/// mod_abf40_aec_dataTypeClass
	/// </summary>
	public class mod_abf40_aec_dataTypeClass
	{
		/// <summary>
		/// mod_abf40_aec_dataTypeClass.aec_trigger
		/// </summary>
		public trigger_pt_type_aecClass aec_trigger;
		/// <summary>
		/// mod_abf40_aec_dataTypeClass.aec_data
		/// </summary>
		public aec_dataClass aec_data;
			/// <summary>
		/// mod_abf40_aec_dataTypeClass.aec_dataClass
		/// </summary>
		public class aec_dataClass
		{
			protected Parameter m_parameter;

			private List<mod_abf40_drc_gain_dataTypeClass> mod_abf40_drc_gain_dataList;

			// start of constructors for aec_data in mod_abf40_aec_dataTypeClass
			/// <summary>
			/// Constructor for mod_abf40_aec_dataTypeClass.aec_dataClass.
			/// </summary>
			/// <param name="parameter">The parameter object for this type, or null to create a new one.</param>
			public aec_dataClass(Parameter parameter = null)
			{
				m_parameter = null;	// to ensure correct behaviour for Initialize function, set variable to null before calling
				if (parameter != null)
				{
					Initialize(parameter);
				}
			}
			// end of constructors for aec_data in mod_abf40_aec_dataTypeClass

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

				// A fresh list ensures the count setter wraps every child from index 0.
				mod_abf40_drc_gain_dataList = new List<mod_abf40_drc_gain_dataTypeClass>();
				// The count setter creates one wrapper per existing child; an absent
				// "mod_abf40_drc_gain_data" node yields zero, and the setter, which looks that node
				// up by indexer, is skipped.
				if (m_parameter.Find("mod_abf40_drc_gain_data") != null) mod_abf40_drc_gain_dataCount = (uint)m_parameter.Find("mod_abf40_drc_gain_data").Count;

				m_parameter.Modified += new EventHandler(HeaderObject_Modified);
			}

			private void HeaderObject_Modified(object sender, EventArgs e)
			{
				if (Modified != null)
				{
					Modified(this, new EventArgs());
				}
			}

			#region ArrayOfStructs_Accessors for: mod_abf40_drc_gain_data
			///<summary>
			/// Property for Count of mod_abf40_drc_gain_data.
			///</summary>
			public uint mod_abf40_drc_gain_dataCount
			{
				get { return (uint)mod_abf40_drc_gain_dataList.Count; }
				set
				{
					Parameter p = m_parameter["mod_abf40_drc_gain_data"];
					// The parameter count changes before the wrapper list so the children indexed
					// below already exist.
					p.Count = (int)value;
					// Surplus wrappers are removed from the end, mirroring truncation of the
					// parameter list.
					while (mod_abf40_drc_gain_dataList.Count > value)
					{
						mod_abf40_drc_gain_dataList.RemoveAt(mod_abf40_drc_gain_dataList.Count - 1);
					}
					while (mod_abf40_drc_gain_dataList.Count < value)
					{
						// The next wrapper binds to p at the current list length, for example a
						// count going from 1 to 3 wraps p[1] and p[2].
						mod_abf40_drc_gain_dataList.Add(new mod_abf40_drc_gain_dataTypeClass(p[mod_abf40_drc_gain_dataList.Count]));
					}
				}
			}

			///<summary>
			/// Property for Elements array of mod_abf40_drc_gain_data.
			///</summary>
			public mod_abf40_drc_gain_dataTypeClass[] mod_abf40_drc_gain_data
			{
				// The array is a snapshot; replacing its items has no effect on the parameter
				// tree.
				get { return mod_abf40_drc_gain_dataList.ToArray(); }
			}

			///<summary>
			/// Inserts an element into the mod_abf40_drc_gain_data array.
			///</summary>
			///<param name="index">
			/// Where to insert the element.
			///</param>
			public void mod_abf40_drc_gain_dataInsert(int index)
			{
				Parameter p = m_parameter["mod_abf40_drc_gain_data"];
				// The parameter child is created first so that p[index] is the new element the
				// wrapper binds to.
				p.Insert(index);
				mod_abf40_drc_gain_dataList.Insert(index, new mod_abf40_drc_gain_dataTypeClass(p[index]));
			}

			///<summary>
			/// Removes an element at specified index from mod_abf40_drc_gain_data.
			///</summary>
			///<param name="index">
			/// Which element to remove.
			///</param>
			public void mod_abf40_drc_gain_dataRemoveAt(int index)
			{
				// The parameter tree and the wrapper list are updated together to keep indexes
				// aligned.
				m_parameter["mod_abf40_drc_gain_data"].RemoveAt(index);
				mod_abf40_drc_gain_dataList.RemoveAt(index);
			}
			#endregion ArrayOfStructs_Accessors
		};

		// start of constructors for mod_abf40_aec_dataTypeClass
		/// <summary>
		/// Constructor for mod_abf40_aec_dataTypeClass.
		/// </summary>
		/// <param name="parameter">The parameter object for this type, or null to create a new one.</param>
		public mod_abf40_aec_dataTypeClass(Parameter parameter = null)
		{
			m_parameter = null;	// to ensure correct behaviour for Initialize function, set variable to null before calling
			if (parameter != null)
			{
				Initialize(parameter);
			}
		}
		// end of constructors for mod_abf40_aec_dataTypeClass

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
				// Removes the handler from the previous tree so that only the current tree raises
				// Modified.
				m_parameter.Modified -= new EventHandler(HeaderObject_Modified);
			}

			m_parameter = parameter;

			// Rebuilt on each Initialize; wrappers taken before a Parameter reassignment still
			// refer to the old tree.
			aec_trigger = new trigger_pt_type_aecClass(m_parameter.Find("aec_trigger"));
			aec_data = new aec_dataClass(m_parameter.Find("aec_data"));

			m_parameter.Modified += new EventHandler(HeaderObject_Modified);
		}

		private void HeaderObject_Modified(object sender, EventArgs e)
		{
			if (Modified != null)
			{
				// Raised only for changes on this node itself, not for those in aec_data or its
				// entries.
				Modified(this, new EventArgs());
			}
		}
	}
}
