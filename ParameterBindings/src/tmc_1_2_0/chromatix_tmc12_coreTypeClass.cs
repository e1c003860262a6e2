/*
 * Binds a parameter node to a typed list of entry wrappers, one for each child of its
 * "mod_tmc12_drc_gain_data" node. Initialize unhooks the old node, builds the list through the
 * count setter and then hooks Modified, which is re-raised with this object as sender. The count
 * setter, Insert and RemoveAt each change the node first and the list second, so list positions
 * match node children.
 */
namespace tmc_1_2_0
{
  public class chromatix_tmc12_coreTypeClass
  {
    protected RalnoZa.Parameter m_parameter;
    /// <summary>
    /// Changed only by Initialize, the count setter, Insert and RemoveAt, so edits made straight on
    /// the node do not show up in it or in the count getter.
    /// </summary>
    private System.Collections.Generic.List<mod_tmc12_drc_gain_dataTypeClass> mod_tmc12_drc_gain_dataList;

    public chromatix_tmc12_coreTypeClass(RalnoZa.Parameter parameter=null)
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
      if (m_parameter != null) {m_parameter.Modified-=HeaderObject_Modified;}
      m_parameter = parameter;
      mod_tmc12_drc_gain_dataList = new System.Collections.Generic.List<mod_tmc12_drc_gain_dataTypeClass>();
      // Goes through the count setter: a node with 3 children grows the empty list to 3 wrappers
      // over parameter[0], [1] and [2].
      if (m_parameter.Find("mod_tmc12_drc_gain_data") != null) mod_tmc12_drc_gain_dataCount = (uint)m_parameter.Find("mod_tmc12_drc_gain_data").Count;
      m_parameter.Modified+=HeaderObject_Modified;
    }

    public event System.EventHandler Modified;

    private void HeaderObject_Modified(object sender, System.EventArgs e)
    {
      if (Modified!=null) {Modified(this, new System.EventArgs());}
    }

    public uint mod_tmc12_drc_gain_dataCount
    {
      get{return((uint)mod_tmc12_drc_gain_dataList.Count);}
      set
      {
        RalnoZa.Parameter parameter = m_parameter["mod_tmc12_drc_gain_data"];
        parameter.Count = (int)value;
        while (mod_tmc12_drc_gain_dataList.Count > parameter.Count) {mod_tmc12_drc_gain_dataList.RemoveAt(mod_tmc12_drc_gain_dataList.Count-1);}
        while (mod_tmc12_drc_gain_dataList.Count < parameter.Count) {mod_tmc12_drc_gain_dataList.Add(new mod_tmc12_drc_gain_dataTypeClass(parameter[mod_tmc12_drc_gain_dataList.Count]));}
      }
    }

    public mod_tmc12_drc_gain_dataTypeClass[] mod_tmc12_drc_gain_data {get{return(mod_tmc12_drc_gain_dataList.ToArray());}}

    public void mod_tmc12_drc_gain_dataInsert(int index)
    {
      RalnoZa.Parameter parameter = m_parameter["mod_tmc12_drc_gain_data"];
      parameter.Insert(index);
      mod_tmc12_drc_gain_dataList.Insert(index, new mod_tmc12_drc_gain_dataTypeClass(parameter[index]));
    }

    public void mod_tmc12_drc_gain_dataRemoveAt(int index)
    {
      m_parameter["mod_tmc12_drc_gain_data"].RemoveAt(index);
      mod_tmc12_drc_gain_dataList.RemoveAt(index);
    }

  }
}
