/*
 * Exposes the "mod_anr10_pass_reserve_data" child of a parameter node as indexed typed entries,
 * and re-raises the node's change notifications as this object's Modified event. Initialize binds
 * the node, builds the child wrapper and moves the event subscription, and setting Parameter runs
 * it again.
 */
using System;

namespace anr_1_0_0_ss
{
  public class chromatix_anr10_reserveTypeClass
  {
    public chromatix_anr10_reserveTypeClass.mod_anr10_pass_reserve_dataClass mod_anr10_pass_reserve_data;

    protected RalnoZa.Parameter m_parameter;

    public chromatix_anr10_reserveTypeClass(RalnoZa.Parameter parameter = null)
    {
      m_parameter = null;
      if (parameter != null)
          Initialize(parameter);
    }
    
    public RalnoZa.Parameter Parameter
    {
      get { return m_parameter; }
      set { Initialize(value); }
    }

    public event EventHandler Modified;

    private void Initialize(RalnoZa.Parameter parameter)
    {
      // Unhooks the previous node first, so its later changes no longer raise Modified here.
      if (m_parameter != null)
          m_parameter.Modified -= HeaderObject_Modified;
      m_parameter = parameter;
      // Replaced on every rebind, so wrappers taken earlier still refer to the old node's child.
      mod_anr10_pass_reserve_data = new chromatix_anr10_reserveTypeClass.mod_anr10_pass_reserve_dataClass(m_parameter.Find("mod_anr10_pass_reserve_data"));
      m_parameter.Modified += HeaderObject_Modified;
    }

    private void HeaderObject_Modified(object sender, EventArgs e)
    {
      if (Modified != null)
          Modified(this, new EventArgs());
    }

    public uint mod_anr10_pass_reserve_dataCount
    {
      get
      {
        // Looked up on the current node at each read rather than through the cached child wrapper.
        return (uint) m_parameter["mod_anr10_pass_reserve_data"].Count;
      }
    }

    public class mod_anr10_pass_reserve_dataClass
    {
      protected RalnoZa.Parameter m_parameter;

      public mod_anr10_pass_reserve_dataClass(RalnoZa.Parameter parameter)
      {
        m_parameter = parameter;
      }
      
      public mod_anr10_pass_reserve_dataTypeClass this[int index]
      {
        get
        {
          // Builds a new wrapper on every access, so two reads of one index give distinct objects.
          return new mod_anr10_pass_reserve_dataTypeClass(m_parameter[index]);
        }
      }

      public RalnoZa.Parameter Parameter
      {
        get
        {
          return m_parameter;
        }
      }
    }
  }
}
