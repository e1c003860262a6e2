/*
 * Wraps a single pass element by binding an anr10_rgn_dataTypeClass to the node's anr10_rgn_data
 * child. It exposes pass_trigger as a typed enum over the node's value and forwards the node's
 * Modified event under its own sender.
 */
using RalnoZa;
using System;

namespace anr_1_0_0
{
public class mod_anr10_pass_dataTypeClass
{
    public anr10_rgn_dataTypeClass anr10_rgn_data;

    protected Parameter m_parameter;
    public mod_anr10_pass_dataTypeClass(Parameter parameter = null)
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
      anr10_rgn_data = new anr10_rgn_dataTypeClass(m_parameter.Find("anr10_rgn_data"));
      m_parameter.Modified += HeaderObject_Modified;
    }
    void HeaderObject_Modified(object sender, EventArgs e)
    {
      if (Modified != null)
        Modified(this, new EventArgs());
    }
    public Parameter pass_triggerParameter { get { return m_parameter["pass_trigger"]; } }
    /// <summary>
    /// The getter casts the node's Value straight to the enum, and the setter boxes the enum back
    /// into Value. The child node is looked up by name on every access.
    /// </summary>
    public ispglobalelements. trigger_passEnum pass_trigger { get { return (ispglobalelements. trigger_passEnum )pass_triggerParameter.Value; } set { pass_triggerParameter.Value=(object)value; } }
}


}
