using System;
using System.Collections.Generic;
using System.Linq;
using globalelements;
using ispglobalelements_ss;
using RalnoZa;

namespace abf_4_0_0_ss
{
	// start of class definition for chromatix_abf40_coreTypeClass
	/// <summary>
	/// chromatix_abf40_coreTypeClass
	/// </summary>
	public class chromatix_abf40_coreTypeClass
	{


		private List<mod_abf40_custom_aec2_dataTypeClass> mod_abf40_custom_aec2_dataList;

		// start of constructors for chromatix_abf40_coreTypeClass
		/// <summary>
		/// Constructor for chromatix_abf40_coreTypeClass.
		/// </summary>
		/// <param name="parameter">The parameter object for this type, or null to create a new one.</param>
		public chromatix_abf40_coreTypeClass(Parameter parameter = null)
		{
			m_parameter = null;	// to ensure correct behaviour for Initialize function, set variable to null before calling
			if (parameter != null)
			{
				Initialize(parameter);
			}
		}
		// end of constructors for chromatix_abf40_coreTypeClass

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
				// Detaching from the old tree stops duplicate notifications after reassignment.
				m_parameter.Modified -= new EventHandler(HeaderObject_Modified);
			}

			m_parameter = parameter;

			// The list is recreated so that all children are wrapped anew against the current
			// tree.
			mod_abf40_custom_aec2_dataList = new List<mod_abf40_custom_aec2_dataTypeClass>();
			// Builds one wrapper per existing child; a missing "mod_abf40_custom_aec2_data" node
			// gives zero, and the setter, which indexes that node, is skipped.
			if (m_parameter.Find("mod_abf40_custom_aec2_data") != null) mod_abf40_custom_aec2_dataCount = (uint)m_parameter.Find("mod_abf40_custom_aec2_data").Count;

			m_parameter.Modified += new EventHandler(HeaderObject_Modified);
		}

		private void HeaderObject_Modified(object sender, EventArgs e)
		{
			if (Modified != null)
			{
				Modified(this, new EventArgs());
			}
		}

		#region ArrayOfStructs_Accessors for: mod_abf40_custom_aec2_data
		///<summary>
		/// Property for Count of mod_abf40_custom_aec2_data.
		///</summary>
		public uint mod_abf40_custom_aec2_dataCount
		{
			get { return (uint)mod_abf40_custom_aec2_dataList.Count; }
			set
			{
				Parameter p = m_parameter["mod_abf40_custom_aec2_data"];
				// The parameter tree is resized before wrapping so that p[index] exists.
				p.Count = (int)value;
				// Excess wrappers are removed from the end, in line with the parameter list.
				while (mod_abf40_custom_aec2_dataList.Count > value)
				{
					mod_abf40_custom_aec2_dataList.RemoveAt(mod_abf40_custom_aec2_dataList.Count - 1);
				}
				while (mod_abf40_custom_aec2_dataList.Count < value)
				{
					// Wraps p at the current length, so a count going from 3 to 5 wraps p[3] and
					// p[4].
					mod_abf40_custom_aec2_dataList.Add(new mod_abf40_custom_aec2_dataTypeClass(p[mod_abf40_custom_aec2_dataList.Count]));
				}
			}
		}

		///<summary>
		/// Property for Elements array of mod_abf40_custom_aec2_data.
		///</summary>
		public mod_abf40_custom_aec2_dataTypeClass[] mod_abf40_custom_aec2_data
		{
			// A snapshot copy; changing it does not touch the parameter tree.
			get { return mod_abf40_custom_aec2_dataList.ToArray(); }
		}

		///<summary>
		/// Inserts an element into the mod_abf40_custom_aec2_data array.
		///</summary>
		///<param name="index">
		/// Where to insert the element.
		///</param>
		public void mod_abf40_custom_aec2_dataInsert(int index)
		{
			Parameter p = m_parameter["mod_abf40_custom_aec2_data"];
			// The parameter is inserted first so the wrapper binds to the new child at index.
			p.Insert(index);
			mod_abf40_custom_aec2_dataList.Insert(index, new mod_abf40_custom_aec2_dataTypeClass(p[index]));
		}

		///<summary>
		/// Removes an element at specified index from mod_abf40_custom_aec2_data.
		///</summary>
		///<param name="index">
		/// Which element to remove.
		///</param>
		public void mod_abf40_custom_aec2_dataRemoveAt(int index)
		{
			// Keeps the parameter list and the wrapper list aligned by removing the same index
			// from both.
			m_parameter["mod_abf40_custom_aec2_data"].RemoveAt(index);
			mod_abf40_custom_aec2_dataList.RemoveAt(index);
		}
		#endregion ArrayOfStructs_Accessors
	}
}
