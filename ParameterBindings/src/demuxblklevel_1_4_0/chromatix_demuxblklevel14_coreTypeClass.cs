using System;
using System.Collections.Generic;
using RalnoZa;
namespace demuxblklevel_1_4_0 {
  /// <summary>
  /// Wraps the core node that holds the repeated DRC gain entries. The wrapper list mirrors the
  /// node's children one to one, by index.
  /// </summary>
  public class chromatix_demuxblklevel14_coreTypeClass
  {
    ///<summary>Internal link to Chromatix parameter</summary>
    protected Parameter m_parameter;
    ///<summary><para>name: mod_demuxblklevel14_drc_gain_data</para><para>type: struct</para><para>file: </para><para>desc: Control for DRC Gain</para></summary>
    private List<mod_demuxblklevel14_drc_gain_dataTypeClass> mod_demuxblklevel14_drc_gain_dataList;
    ///<summary>Constructor with optional parameter</summary>
    public chromatix_demuxblklevel14_coreTypeClass(Parameter parameter = null)
    {
      m_parameter = null;
      if (parameter != null)
      {
        Initialize(parameter);
      }
    }

    ///<summary>Access internal Chromatix parameter</summary>
    public Parameter Parameter
    {
      get { return m_parameter; }
      set { Initialize(value); }
    }

    ///<summary>Notification of change to Chromatix data</summary>
    public event System.EventHandler Modified;

    /// <summary>
    /// Reattaching moves the Modified subscription to the new node, so events from the old node
    /// stop reaching this wrapper. A null argument throws, because it is dereferenced once the old
    /// handler is removed.
    /// </summary>
    private void Initialize(Parameter parameter)
    {
      if (m_parameter != null)
      {
        m_parameter.Modified -= HeaderObject_Modified;
      }
      m_parameter = parameter;
      // The list is rebuilt from scratch on every attach. Wrappers handed out earlier stay bound
      // to the old node.
      mod_demuxblklevel14_drc_gain_dataList = new List<mod_demuxblklevel14_drc_gain_dataTypeClass>();
      // Setting the count through the property builds one wrapper per child node. When the child
      // node is absent, Find returns null and the list stays empty; the setter, which indexes the
      // node by name, is skipped.
      if (m_parameter.Find("mod_demuxblklevel14_drc_gain_data") != null) mod_demuxblklevel14_drc_gain_dataCount = (uint)(m_parameter.Find("mod_demuxblklevel14_drc_gain_data").Count);
      m_parameter.Modified += HeaderObject_Modified;
    }

    /// <summary>
    /// Forwards any change in the underlying node as this wrapper's own Modified event, with this
    /// wrapper as the sender.
    /// </summary>
    private void HeaderObject_Modified(object sender, EventArgs e)
    {
      if (Modified != null)
      {
        Modified(this, new EventArgs());
      }
    }

    ///<summary>Number of repeated elements</summary>
    public uint mod_demuxblklevel14_drc_gain_dataCount
    {
      get { return (uint)mod_demuxblklevel14_drc_gain_dataList.Count; }
      set
      {
        Parameter parameter = m_parameter["mod_demuxblklevel14_drc_gain_data"];
        // The node count is changed first, and the list is then trimmed or grown to match
        // parameter.Count. Example: going from 3 to 1 removes the wrappers at indexes 2 and 1, and
        // going from 1 to 3 adds wrappers for child nodes 1 and 2.
        parameter.Count = (int)value;
        while (mod_demuxblklevel14_drc_gain_dataList.Count > parameter.Count)
        {
          mod_demuxblklevel14_drc_gain_dataList.RemoveAt(mod_demuxblklevel14_drc_gain_dataList.Count - 1);
        }
        while (mod_demuxblklevel14_drc_gain_dataList.Count < parameter.Count)
        {
          // The current list length is the index of the next child node to wrap, which keeps
          // wrapper i bound to child i.
          mod_demuxblklevel14_drc_gain_dataList.Add(new mod_demuxblklevel14_drc_gain_dataTypeClass(parameter[mod_demuxblklevel14_drc_gain_dataList.Count]));
        }
      }
    }

    ///<summary>chromatix_demuxblklevel14_core.mod_demuxblklevel14_drc_gain_data (Control for DRC Gain)</summary>
    public mod_demuxblklevel14_drc_gain_dataTypeClass[] mod_demuxblklevel14_drc_gain_data
    {
      // Returns a copy of the list, so changing the array does not add or remove entries. Use the
      // Count setter, Insert or RemoveAt instead.
      get { return mod_demuxblklevel14_drc_gain_dataList.ToArray(); }
    }
    ///<summary>Insert item at index in list</summary>
    public void mod_demuxblklevel14_drc_gain_dataInsert(int index)
    {
      Parameter parameter = m_parameter["mod_demuxblklevel14_drc_gain_data"];
      // The node is changed before the list, so parameter[index] already refers to the new child
      // when its wrapper is built.
      parameter.Insert(index);
      mod_demuxblklevel14_drc_gain_dataList.Insert(index, new mod_demuxblklevel14_drc_gain_dataTypeClass(parameter[index]));
    }

    ///<summary>Remove item at index in list</summary>
    public void mod_demuxblklevel14_drc_gain_dataRemoveAt(int index)
    {
      // The node and the list are shifted together, which keeps wrapper i bound to child i. If the
      // node rejects the index, the list is left unchanged.
      m_parameter["mod_demuxblklevel14_drc_gain_data"].RemoveAt(index);
      mod_demuxblklevel14_drc_gain_dataList.RemoveAt(index);
    }
  }
}
