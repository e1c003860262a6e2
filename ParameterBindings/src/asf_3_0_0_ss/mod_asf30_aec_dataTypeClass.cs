/*
 * Wraps one Parameter node that pairs an AEC trigger with a list of
 * mod_asf30_drc_gain_dataTypeClass entries. Initialize binds the aec_trigger child to a
 * globalelements trigger wrapper and the aec_data child to aec_dataClass. aec_dataClass mirrors
 * its own mod_asf30_drc_gain_data child as a list, kept in step with the node by index. Each level
 * forwards only its own node's Modified event, with itself as sender, and does not listen to the
 * wrappers below it.
 */
using RalnoZa;
using System;
using System.Collections.Generic;
using System.Linq;

namespace asf_3_0_0_ss
{
	public class mod_asf30_aec_dataTypeClass
	{
		public globalelements.trigger_pt_type_aecClass aec_trigger;
		public aec_dataClass aec_data;

		protected Parameter m_parameter;
		public mod_asf30_aec_dataTypeClass(Parameter parameter = null)
		{
			m_parameter = null;
			if (parameter != null)
			{
				Initialize(parameter);
			}
		}

		public Parameter Parameter { get { return m_parameter; } set { Initialize(value); } }

		public event EventHandler Modified;
		/// <summary>
		/// Children are looked up with Find, so a missing aec_data child leaves aec_data unbound,
		/// because its constructor skips Initialize when given null.
		/// </summary>
		private void Initialize(Parameter parameter)
		{
			if (m_parameter != null)
			{
				m_parameter.Modified -= new EventHandler(HeaderObject_Modified);
			}
			m_parameter = parameter;
			aec_trigger = new globalelements.trigger_pt_type_aecClass(m_parameter.Find("aec_trigger"));
			aec_data = new aec_dataClass(m_parameter.Find("aec_data"));
			m_parameter.Modified += new EventHandler(HeaderObject_Modified);
		}

		private void HeaderObject_Modified(object sender, EventArgs e)
		{
			if (Modified != null)
			{
				Modified(this, new EventArgs());
			}
		}

		public class aec_dataClass
		{
			protected Parameter m_parameter;
			private List<mod_asf30_drc_gain_dataTypeClass> mod_asf30_drc_gain_dataList;
			public aec_dataClass(Parameter parameter = null)
			{
				m_parameter = null;
				if (parameter != null)
				{
					Initialize(parameter);
				}
			}

			public Parameter Parameter { get { return m_parameter; } set { Initialize(value); } }

			public event EventHandler Modified;
			private void Initialize(Parameter parameter)
			{
				if (m_parameter != null)
				{
					m_parameter.Modified -= new EventHandler(HeaderObject_Modified);
				}
				m_parameter = parameter;
				mod_asf30_drc_gain_dataList = new List<mod_asf30_drc_gain_dataTypeClass>();
				if (m_parameter.Find("mod_asf30_drc_gain_data") != null) mod_asf30_drc_gain_dataCount = (uint)m_parameter.Find("mod_asf30_drc_gain_data").Count;
				m_parameter.Modified += new EventHandler(HeaderObject_Modified);
			}

			private void HeaderObject_Modified(object sender, EventArgs e)
			{
				if (Modified != null)
				{
					Modified(this, new EventArgs());
				}
			}

			public uint mod_asf30_drc_gain_dataCount
			{
				get { return (uint)mod_asf30_drc_gain_dataList.Count; }
				// Sets the node count, then shrinks or grows the list to match, keeping the
				// wrappers already built for lower indices; going from 2 to 4 wraps parameter[2]
				// and parameter[3].
				set
				{
					Parameter parameter = m_parameter["mod_asf30_drc_gain_data"];
					parameter.Count = (int)value;
					while (mod_asf30_drc_gain_dataList.Count > value)
					{
						mod_asf30_drc_gain_dataList.RemoveAt(mod_asf30_drc_gain_dataList.Count - 1);
					}
					while (mod_asf30_drc_gain_dataList.Count < value)
					{
						mod_asf30_drc_gain_dataList.Add(new mod_asf30_drc_gain_dataTypeClass(parameter[mod_asf30_drc_gain_dataList.Count]));
					}
				}
			}
			/// <summary>
			/// Returns a fresh array on each call, so resizing it changes nothing; use the count
			/// setter, Insert or RemoveAt instead.
			/// </summary>
			public mod_asf30_drc_gain_dataTypeClass[] mod_asf30_drc_gain_data { get { return mod_asf30_drc_gain_dataList.ToArray(); } }
			/// <summary>
			/// The node entry is inserted first, so parameter[index] already names the new entry
			/// when it is wrapped.
			/// </summary>
			public void mod_asf30_drc_gain_dataInsert(int index)
			{
				Parameter parameter = m_parameter["mod_asf30_drc_gain_data"];
				parameter.Insert(index);
				mod_asf30_drc_gain_dataList.Insert(index, new mod_asf30_drc_gain_dataTypeClass(parameter[index]));
			}
			public void mod_asf30_drc_gain_dataRemoveAt(int index)
			{
				m_parameter["mod_asf30_drc_gain_data"].RemoveAt(index);
				mod_asf30_drc_gain_dataList.RemoveAt(index);
			}
		}
	}
}
