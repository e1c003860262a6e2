/*
 * Binds one entry of the per-exposure array. It pairs an exposure trigger wrapper from
 * globalelements with a gic30_rgn_dataTypeClass for that entry's region data, and both are rebuilt
 * from named children on every bind. Like the other wrappers, it relays only its own node's
 * Modified event, re-raised with itself as sender.
 */
using System;
using RalnoZa;

namespace gic_3_0_0
{
	public class mod_gic30_aec_dataTypeClass
	{
		public globalelements.trigger_pt_type_aecClass aec_trigger;
		public gic30_rgn_dataTypeClass gic30_rgn_data;

		protected Parameter m_parameter;
		public mod_gic30_aec_dataTypeClass(Parameter parameter = null)
		{
			m_parameter = null;
			if (parameter != null)
			{
				Initialize(parameter);
			}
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
		public event System.EventHandler Modified;
		private void Initialize(Parameter parameter)
		{
			if (m_parameter != null)
			{
				m_parameter.Modified -= new System.EventHandler(this.HeaderObject_Modified);
			}
			m_parameter = parameter;
			aec_trigger = new globalelements.trigger_pt_type_aecClass(m_parameter.Find("aec_trigger"));
			gic30_rgn_data = new gic30_rgn_dataTypeClass(m_parameter.Find("gic30_rgn_data"));
			m_parameter.Modified += new System.EventHandler(this.HeaderObject_Modified);
		}
		private void HeaderObject_Modified(object sender, System.EventArgs e)
		{
			if (Modified != null)
			{
				Modified.Invoke(this, new System.EventArgs());
			}
		}
	}
}
