/*
 * Wraps one drc gain entry: a trigger wrapper plus a nested drc_gain_dataClass that keeps a list
 * of wrappers over the "mod_tmc12_hdr_aec_data" children. Both classes hook their own node's
 * Modified event and re-raise it with themselves as sender. Neither listens to the events of its
 * child wrappers. In the nested class, each list edit changes the node before the list, so a
 * wrapper at position n wraps the node's child n.
 */
namespace tmc_1_2_0
{
  public class mod_tmc12_drc_gain_dataTypeClass
  {
    public ispglobalelements.trigger_pt_typeClass drc_gain_trigger;
    public drc_gain_dataClass drc_gain_data;

    protected RalnoZa.Parameter m_parameter;

    public mod_tmc12_drc_gain_dataTypeClass(RalnoZa.Parameter parameter=null)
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
      drc_gain_trigger = new ispglobalelements.trigger_pt_typeClass(m_parameter.Find("drc_gain_trigger"));
      // If Find returns null, the nested constructor skips Initialize, so its list is never
      // created and the count members throw a NullReferenceException when used.
      drc_gain_data = new drc_gain_dataClass(m_parameter.Find("drc_gain_data"));
      m_parameter.Modified+=HeaderObject_Modified;
    }

    public event System.EventHandler Modified;

    private void HeaderObject_Modified(object sender, System.EventArgs e)
    {
      if (Modified!=null) {Modified(this, new System.EventArgs());}
    }


    public class drc_gain_dataClass
    {
      protected RalnoZa.Parameter m_parameter;
      private System.Collections.Generic.List<mod_tmc12_hdr_aec_dataTypeClass> mod_tmc12_hdr_aec_dataList;

      public drc_gain_dataClass(RalnoZa.Parameter parameter=null)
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
        mod_tmc12_hdr_aec_dataList = new System.Collections.Generic.List<mod_tmc12_hdr_aec_dataTypeClass>();
        if (m_parameter.Find("mod_tmc12_hdr_aec_data") != null) mod_tmc12_hdr_aec_dataCount = (uint)m_parameter.Find("mod_tmc12_hdr_aec_data").Count;
        m_parameter.Modified+=HeaderObject_Modified;
      }

      public event System.EventHandler Modified;

      private void HeaderObject_Modified(object sender, System.EventArgs e)
      {
        if (Modified!=null) {Modified(this, new System.EventArgs());}
      }

      public uint mod_tmc12_hdr_aec_dataCount
      {
        get{return((uint)mod_tmc12_hdr_aec_dataList.Count);}
        set
        {
          RalnoZa.Parameter parameter = m_parameter["mod_tmc12_hdr_aec_data"];
          // The loops below compare against parameter.Count as read back from the node, not
          // against value, so the list follows the count the node ends up with. Example: with a
          // list of 2, value 5 appends wrappers over parameter[2], [3] and [4], and value 1
          // removes the last one.
          parameter.Count = (int)value;
          while (mod_tmc12_hdr_aec_dataList.Count > parameter.Count) {mod_tmc12_hdr_aec_dataList.RemoveAt(mod_tmc12_hdr_aec_dataList.Count-1);}
          while (mod_tmc12_hdr_aec_dataList.Count < parameter.Count) {mod_tmc12_hdr_aec_dataList.Add(new mod_tmc12_hdr_aec_dataTypeClass(parameter[mod_tmc12_hdr_aec_dataList.Count]));}
        }
      }

      /// <summary>
      /// Builds a new array on each call, so reordering it leaves the list alone, but its elements
      /// are the same wrapper objects.
      /// </summary>
      public mod_tmc12_hdr_aec_dataTypeClass[] mod_tmc12_hdr_aec_data {get{return(mod_tmc12_hdr_aec_dataList.ToArray());}}

      public void mod_tmc12_hdr_aec_dataInsert(int index)
      {
        RalnoZa.Parameter parameter = m_parameter["mod_tmc12_hdr_aec_data"];
        // The node gets its new child first, so parameter[index] exists and can be wrapped at the
        // same list position.
        parameter.Insert(index);
        mod_tmc12_hdr_aec_dataList.Insert(index, new mod_tmc12_hdr_aec_dataTypeClass(parameter[index]));
      }

      public void mod_tmc12_hdr_aec_dataRemoveAt(int index)
      {
        m_parameter["mod_tmc12_hdr_aec_data"].RemoveAt(index);
        mod_tmc12_hdr_aec_dataList.RemoveAt(index);
      }

    }


  }
}
