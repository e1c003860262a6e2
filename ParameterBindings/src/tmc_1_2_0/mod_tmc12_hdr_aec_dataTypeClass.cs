/*
 * Wraps one hdr aec entry: an hdr trigger wrapper and a nested hdr_aec_dataClass that holds
 * wrappers over each child of "mod_tmc12_aec_data". Each wrapper binds to its node in Initialize,
 * moves its Modified hook from the old node to the new one, and re-raises the event as itself.
 * List edits are applied to the node first and to the wrapper list second, at the same index.
 */
namespace tmc_1_2_0
{
  public class mod_tmc12_hdr_aec_dataTypeClass
  {
    public ispglobalelements.trigger_pt_type_aec_hdrClass hdr_aec_trigger;
    public hdr_aec_dataClass hdr_aec_data;

    protected RalnoZa.Parameter m_parameter;

    public mod_tmc12_hdr_aec_dataTypeClass(RalnoZa.Parameter parameter=null)
    {
      m_parameter = null;
      if(parameter != null) {Initialize(parameter);}
    }

    public RalnoZa.Parameter Parameter
    {
      get{return(m_parameter);}
      // Needs a non-null node, because Initialize calls Find on it straight away.
      set{Initialize(value);}
    }

    private void Initialize(RalnoZa.Parameter parameter)
    {
      if (m_parameter != null) {m_parameter.Modified-=HeaderObject_Modified;}
      m_parameter = parameter;
      hdr_aec_trigger = new ispglobalelements.trigger_pt_type_aec_hdrClass(m_parameter.Find("hdr_aec_trigger"));
      hdr_aec_data = new hdr_aec_dataClass(m_parameter.Find("hdr_aec_data"));
      m_parameter.Modified+=HeaderObject_Modified;
    }

    public event System.EventHandler Modified;

    private void HeaderObject_Modified(object sender, System.EventArgs e)
    {
      if (Modified!=null) {Modified(this, new System.EventArgs());}
    }


    public class hdr_aec_dataClass
    {
      protected RalnoZa.Parameter m_parameter;
      /// <summary>
      /// The getter below reports this list's length, so it tracks only edits made through this
      /// class.
      /// </summary>
      private System.Collections.Generic.List<mod_tmc12_aec_dataTypeClass> mod_tmc12_aec_dataList;

      public hdr_aec_dataClass(RalnoZa.Parameter parameter=null)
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
        mod_tmc12_aec_dataList = new System.Collections.Generic.List<mod_tmc12_aec_dataTypeClass>();
        // A missing node gives 0. The setter indexes the node by name, so it is only used when the
        // node exists.
        if (m_parameter.Find("mod_tmc12_aec_data") != null) mod_tmc12_aec_dataCount = (uint)m_parameter.Find("mod_tmc12_aec_data").Count;
        m_parameter.Modified+=HeaderObject_Modified;
      }

      public event System.EventHandler Modified;

      private void HeaderObject_Modified(object sender, System.EventArgs e)
      {
        if (Modified!=null) {Modified(this, new System.EventArgs());}
      }

      public uint mod_tmc12_aec_dataCount
      {
        get{return((uint)mod_tmc12_aec_dataList.Count);}
        set
        {
          RalnoZa.Parameter parameter = m_parameter["mod_tmc12_aec_data"];
          // Casting from uint turns values above int.MaxValue into negative numbers in an
          // unchecked context.
          parameter.Count = (int)value;
          while (mod_tmc12_aec_dataList.Count > parameter.Count) {mod_tmc12_aec_dataList.RemoveAt(mod_tmc12_aec_dataList.Count-1);}
          // Each new wrapper takes the child at the list's current length, so wrappers are bound
          // in order: the third one added over an empty list wraps parameter[2].
          while (mod_tmc12_aec_dataList.Count < parameter.Count) {mod_tmc12_aec_dataList.Add(new mod_tmc12_aec_dataTypeClass(parameter[mod_tmc12_aec_dataList.Count]));}
        }
      }

      public mod_tmc12_aec_dataTypeClass[] mod_tmc12_aec_data {get{return(mod_tmc12_aec_dataList.ToArray());}}

      public void mod_tmc12_aec_dataInsert(int index)
      {
        RalnoZa.Parameter parameter = m_parameter["mod_tmc12_aec_data"];
        parameter.Insert(index);
        mod_tmc12_aec_dataList.Insert(index, new mod_tmc12_aec_dataTypeClass(parameter[index]));
      }

      public void mod_tmc12_aec_dataRemoveAt(int index)
      {
        // If the node rejects the index and throws, the next line is never reached and the list
        // keeps its length.
        m_parameter["mod_tmc12_aec_data"].RemoveAt(index);
        mod_tmc12_aec_dataList.RemoveAt(index);
      }

    }


  }
}
