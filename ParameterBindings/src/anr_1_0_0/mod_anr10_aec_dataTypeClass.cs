/*
 * Binds a parameter-tree node to typed fields: the outer class exposes a trigger wrapper and an
 * aec_dataClass, and the nested class keeps a list of mod_anr10_cct_dataTypeClass wrappers, one
 * per element of the node's mod_anr10_cct_data child. Initialize looks up each child by name,
 * builds its wrapper, and moves the Modified subscription from the old node to the new one. The
 * wrapper's own Modified event then re-raises the node's event with the wrapper as sender. The
 * list is filled once in Initialize. After that it stays in step with the node only through the
 * Count setter, Insert and RemoveAt, which change the node first and the list second.
 */
using RalnoZa;
using System;
using System.Collections.Generic;
using System.Linq;

namespace anr_1_0_0
{
public class mod_anr10_aec_dataTypeClass
{
    public globalelements. trigger_pt_type_aecClass aec_trigger;
    public aec_dataClass aec_data;

    protected Parameter m_parameter;
    public mod_anr10_aec_dataTypeClass(Parameter parameter = null)
    {
      m_parameter = null;
      if (parameter != null)
        Initialize(parameter);
    }
    public Parameter Parameter { get { return m_parameter; } set { Initialize(value); } }
    public event EventHandler Modified;
    /// <summary>
    /// Unsubscribing before m_parameter is replaced stops the previous node from still raising this
    /// wrapper's event. Rebinding to the same node detaches and reattaches, so the handler stays
    /// attached once. The argument is dereferenced, so the Parameter setter needs a non-null node.
    /// </summary>
    void Initialize(Parameter parameter)
    {
        if (m_parameter != null)
        m_parameter.Modified -= HeaderObject_Modified;
      m_parameter = parameter;
      aec_trigger = new globalelements. trigger_pt_type_aecClass(m_parameter.Find("aec_trigger"));
      aec_data = new aec_dataClass(m_parameter.Find("aec_data"));
      m_parameter.Modified += HeaderObject_Modified;
    }
    void HeaderObject_Modified(object sender, EventArgs e)
    {
      if (Modified != null)
        Modified(this, new EventArgs());
    }
    public class aec_dataClass
    {
        protected Parameter m_parameter;
        List <mod_anr10_cct_dataTypeClass> mod_anr10_cct_dataList;
        public aec_dataClass(Parameter parameter = null)
        {
          m_parameter = null;
          if (parameter != null)
            Initialize(parameter);
        }
        public Parameter Parameter { get { return m_parameter; } set { Initialize(value); } }
        public event EventHandler Modified;
        void Initialize(Parameter parameter)
        {
            if (m_parameter != null)
            m_parameter.Modified -= HeaderObject_Modified;
          m_parameter = parameter;
          mod_anr10_cct_dataList = new List<mod_anr10_cct_dataTypeClass>();
          // A missing child list counts as zero. The setter below indexes the node by name, so it
          // is only used when the node exists.
          if (m_parameter.Find("mod_anr10_cct_data") != null) mod_anr10_cct_dataCount = (uint)m_parameter.Find("mod_anr10_cct_data").Count;

          m_parameter.Modified += HeaderObject_Modified;
        }
        void HeaderObject_Modified(object sender, EventArgs e)
        {
          if (Modified != null)
            Modified(this, new EventArgs());
        }
        /// <summary>
        /// Reading returns the cached list's length, not the node's. Setting resizes the node, then
        /// trims from the end or appends wrappers until the list matches the node's resulting
        /// Count. For example, with 2 cached, a value of 5 appends wrappers for elements 2, 3 and
        /// 4, while a value of 1 drops element 1; wrappers for surviving indices are kept.
        /// </summary>
        public uint mod_anr10_cct_dataCount
        {
          get { return (uint)mod_anr10_cct_dataList.Count; }
          set
          {
            var parameter = m_parameter["mod_anr10_cct_data"];
            parameter.Count = (int)value;
            while (mod_anr10_cct_dataList.Count > parameter.Count)
                mod_anr10_cct_dataList.RemoveAt(mod_anr10_cct_dataList.Count - 1);
            while (mod_anr10_cct_dataList.Count < parameter.Count)
                mod_anr10_cct_dataList.Add(new mod_anr10_cct_dataTypeClass(parameter[mod_anr10_cct_dataList.Count]));
          }
        }
        public mod_anr10_cct_dataTypeClass [] mod_anr10_cct_data { get { return mod_anr10_cct_dataList.ToArray(); } }
        public void mod_anr10_cct_dataInsert(int index)
        {
          var parameter = m_parameter["mod_anr10_cct_data"];
            parameter.Insert(index);
          mod_anr10_cct_dataList.Insert(index,new mod_anr10_cct_dataTypeClass(parameter[index]));

        }
        public void mod_anr10_cct_dataRemoveAt(int index)
        {
            m_parameter["mod_anr10_cct_data"].RemoveAt(index);
          mod_anr10_cct_dataList.RemoveAt(index);

        }
    }
}


}
