/*
 * Binds a node holding hdr_aec_trigger and hdr_aec_data, where hdr_aec_dataClass caches one
 * mod_anr10_aec_dataTypeClass per element of the node's mod_anr10_aec_data child. At construction
 * the node tree is read and wrapped. From then on the cached list changes only through this
 * class's count setter, insert and remove members, each of which edits the node before the list.
 * Modified events are forwarded one level, so the node's event reaches this wrapper's subscribers
 * with the wrapper as sender.
 */
using RalnoZa;
using System;
using System.Collections.Generic;
using System.Linq;

namespace anr_1_0_0
{
public class mod_anr10_hdr_aec_dataTypeClass
{
    public ispglobalelements. trigger_pt_type_aec_hdrClass hdr_aec_trigger;
    public hdr_aec_dataClass hdr_aec_data;

    protected Parameter m_parameter;
    public mod_anr10_hdr_aec_dataTypeClass(Parameter parameter = null)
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
      hdr_aec_trigger = new ispglobalelements. trigger_pt_type_aec_hdrClass(m_parameter.Find("hdr_aec_trigger"));
      hdr_aec_data = new hdr_aec_dataClass(m_parameter.Find("hdr_aec_data"));
      m_parameter.Modified += HeaderObject_Modified;
    }
    void HeaderObject_Modified(object sender, EventArgs e)
    {
      if (Modified != null)
        Modified(this, new EventArgs());
    }
    public class hdr_aec_dataClass
    {
        protected Parameter m_parameter;
        List <mod_anr10_aec_dataTypeClass> mod_anr10_aec_dataList;
        public hdr_aec_dataClass(Parameter parameter = null)
        {
          // Clearing m_parameter first lets Initialize skip its unsubscribe step on the first
          // bind.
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
          mod_anr10_aec_dataList = new List<mod_anr10_aec_dataTypeClass>();
          // A missing child list counts as zero. The setter below indexes the node by name, so it
          // is only used when the node exists.
          if (m_parameter.Find("mod_anr10_aec_data") != null) mod_anr10_aec_dataCount = (uint)m_parameter.Find("mod_anr10_aec_data").Count;

          m_parameter.Modified += HeaderObject_Modified;
        }
        void HeaderObject_Modified(object sender, EventArgs e)
        {
          if (Modified != null)
            Modified(this, new EventArgs());
        }
        public uint mod_anr10_aec_dataCount
        {
          get { return (uint)mod_anr10_aec_dataList.Count; }
          set
          {
            var parameter = m_parameter["mod_anr10_aec_data"];
            // The loops compare against parameter.Count after the assignment, so the list follows
            // whatever count the node ends up with rather than the requested value.
            parameter.Count = (int)value;
            while (mod_anr10_aec_dataList.Count > parameter.Count)
                mod_anr10_aec_dataList.RemoveAt(mod_anr10_aec_dataList.Count - 1);
            while (mod_anr10_aec_dataList.Count < parameter.Count)
                mod_anr10_aec_dataList.Add(new mod_anr10_aec_dataTypeClass(parameter[mod_anr10_aec_dataList.Count]));
          }
        }
        /// <summary>
        /// ToArray returns a new array on each call. The wrappers inside are the cached ones, so
        /// edits through them reach the node, but replacing array slots changes nothing here.
        /// </summary>
        public mod_anr10_aec_dataTypeClass [] mod_anr10_aec_data { get { return mod_anr10_aec_dataList.ToArray(); } }
        public void mod_anr10_aec_dataInsert(int index)
        {
          var parameter = m_parameter["mod_anr10_aec_data"];
            parameter.Insert(index);
          mod_anr10_aec_dataList.Insert(index,new mod_anr10_aec_dataTypeClass(parameter[index]));

        }
        public void mod_anr10_aec_dataRemoveAt(int index)
        {
            m_parameter["mod_anr10_aec_data"].RemoveAt(index);
          mod_anr10_aec_dataList.RemoveAt(index);

        }
    }
}


}
