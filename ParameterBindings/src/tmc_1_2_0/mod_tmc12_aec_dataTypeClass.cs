/*
 * Wraps one parameter node, builds child wrappers from its "aec_trigger" and "tmc12_rgn_data"
 * children, and re-raises the node's Modified event with itself as sender.
 */
namespace tmc_1_2_0
{
  public class mod_tmc12_aec_dataTypeClass
  {
    public globalelements.trigger_pt_type_aecClass aec_trigger;
    public tmc12_rgn_dataTypeClass tmc12_rgn_data;

    protected RalnoZa.Parameter m_parameter;

    public mod_tmc12_aec_dataTypeClass(RalnoZa.Parameter parameter=null)
    {
      m_parameter = null;
      if(parameter != null) {Initialize(parameter);}
    }

    public RalnoZa.Parameter Parameter
    {
      get{return(m_parameter);}
      set{Initialize(value);}
    }

    private void Initialize(RalnoZa.Parameter parameter)
    {
      // Unhooking before the swap stops the old node from raising this wrapper's event, and the
      // child wrappers are rebuilt, so references taken earlier are to the old objects.
      if (m_parameter != null) {m_parameter.Modified-=HeaderObject_Modified;}
      m_parameter = parameter;
      aec_trigger = new globalelements.trigger_pt_type_aecClass(m_parameter.Find("aec_trigger"));
      tmc12_rgn_data = new tmc12_rgn_dataTypeClass(m_parameter.Find("tmc12_rgn_data"));
      m_parameter.Modified+=HeaderObject_Modified;
    }

    public event System.EventHandler Modified;

    private void HeaderObject_Modified(object sender, System.EventArgs e)
    {
      if (Modified!=null) {Modified(this, new System.EventArgs());}
    }


  }
}
