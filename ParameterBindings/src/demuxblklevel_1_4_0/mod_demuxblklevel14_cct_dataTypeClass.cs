/*
 * Provides a typed view of one entry holding a trigger, built by a class from ispglobalelements,
 * and a demuxblklevel14_rgn_data offsets wrapper. Both are created from children of the bound
 * node, found by name. Rebinding through the Parameter setter replaces both objects and moves the
 * Modified subscription to the new node. This wrapper raises Modified again only for its own node.
 */
using System;
using System.Windows.Forms;
using RalnoZa;

namespace demuxblklevel_1_4_0
{
	public class mod_demuxblklevel14_cct_dataTypeClass
	{
		public ispglobalelements.trigger_pt_typeClass cct_trigger;
		public demuxblklevel14_rgn_dataTypeClass demuxblklevel14_rgn_data;
		
		protected Parameter m_parameter;
		
		public mod_demuxblklevel14_cct_dataTypeClass(Parameter parameter = null)
		{
			m_parameter = null;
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
			if (m_parameter != null)
				m_parameter.Modified -= new EventHandler(HeaderObject_Modified);
			
			m_parameter = parameter;
			cct_trigger = new ispglobalelements.trigger_pt_typeClass(m_parameter.Find("cct_trigger"));
			demuxblklevel14_rgn_data = new demuxblklevel14_rgn_dataTypeClass(m_parameter.Find("demuxblklevel14_rgn_data"));
			m_parameter.Modified += new EventHandler(HeaderObject_Modified);
		}
		
		private void HeaderObject_Modified(object sender, EventArgs e)
		{
			if (Modified != null)
				Modified.Invoke(this, new System.EventArgs());
		}
	}
}
