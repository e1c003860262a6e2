/*
 * Wraps a node whose two children get their own wrappers, a trigger and a cv12_rgn_dataTypeClass,
 * both rebuilt from Find on every Initialize; this object's Modified follows only its own node.
 */
using System;
using RalnoZa;

namespace cv_1_2_0
{
    public class mod_cv12_cct_dataTypeClass
    {
        public ispglobalelements.trigger_pt_typeClass cct_trigger;
        public cv12_rgn_dataTypeClass cv12_rgn_data;
      	protected Parameter m_parameter;

      	public mod_cv12_cct_dataTypeClass(Parameter parameter = null)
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
      	public event EventHandler Modified;

      	private void Initialize(Parameter parameter)
      	{
      		if (m_parameter != null)
      		{
      			m_parameter.Modified -= HeaderObject_Modified;
      		}
            m_parameter = parameter;
      		cct_trigger = new ispglobalelements.trigger_pt_typeClass(m_parameter.Find("cct_trigger"));
      		// If Find yields null here, the region wrapper stays detached and its float properties
      		// throw until a node is attached to it.
      		cv12_rgn_data = new cv12_rgn_dataTypeClass(m_parameter.Find("cv12_rgn_data"));
      		m_parameter.Modified += HeaderObject_Modified;
      	}

      	private void HeaderObject_Modified(object sender, EventArgs e)
      	{
      		if (Modified != null)
      			Modified(this, new EventArgs());
      	}
      
    }
}
