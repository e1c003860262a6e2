/*
 * Wraps one Parameter node at the bottom of the list chain: it binds the hdr_aec_trigger child to
 * an HDR trigger wrapper and the asf30_rgn_data child to asf30_rgn_dataTypeClass. It holds no list
 * and relays its node's Modified event with itself as sender.
 */
using RalnoZa;
using System;

namespace asf_3_0_0_ss
{
	public class mod_asf30_hdr_aec_dataTypeClass
	{
		public ispglobalelements_ss.trigger_pt_type_aec_hdrClass hdr_aec_trigger;
		public asf30_rgn_dataTypeClass asf30_rgn_data;

		protected Parameter m_parameter;
		/// <summary>
		/// Without a parameter, both child fields stay null until Parameter is set.
		/// </summary>
		public mod_asf30_hdr_aec_dataTypeClass(Parameter parameter = null)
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
			hdr_aec_trigger = new ispglobalelements_ss.trigger_pt_type_aec_hdrClass(m_parameter.Find("hdr_aec_trigger"));
			asf30_rgn_data = new asf30_rgn_dataTypeClass(m_parameter.Find("asf30_rgn_data"));
			m_parameter.Modified += new EventHandler(HeaderObject_Modified);
		}

		private void HeaderObject_Modified(object sender, EventArgs e)
		{
			if (Modified != null)
			{
				Modified(this, new EventArgs());
			}
		}
	}
}
