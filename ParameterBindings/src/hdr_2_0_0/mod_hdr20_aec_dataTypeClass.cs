/*
 * Wraps one entry of the list kept by hdr_aec_dataClass. Initialize binds the entry's
 * RalnoZa.Parameter, builds a trigger wrapper from its "aec_trigger" child and an
 * hdr20_rgn_dataTypeClass from its "hdr20_rgn_data" child, and forwards the entry's Modified event
 * with this object as sender.
 */
using System;

namespace hdr_2_0_0
{

// This file defines the C# class for the mod_hdr20_aec_dataType type


public class mod_hdr20_aec_dataTypeClass
{
    protected RalnoZa.Parameter m_parameter;

    public globalelements.trigger_pt_type_aecClass aec_trigger;
    public hdr20_rgn_dataTypeClass hdr20_rgn_data;


    public mod_hdr20_aec_dataTypeClass(RalnoZa.Parameter parameter = null)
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
        if (m_parameter != null)
            m_parameter.Modified -= new System.EventHandler(HeaderObject_Modified);
        m_parameter = parameter;
        // Both child wrappers are rebuilt on every rebind, so references taken from the old fields
        // no longer follow this object.
        aec_trigger = new globalelements.trigger_pt_type_aecClass(m_parameter.Find("aec_trigger"));
        hdr20_rgn_data = new hdr20_rgn_dataTypeClass(m_parameter.Find("hdr20_rgn_data"));
        m_parameter.Modified += new System.EventHandler(HeaderObject_Modified);
    }

    void HeaderObject_Modified(object sender, EventArgs e)
    {
        if (Modified != null)
            Modified(this, new EventArgs());
    }

}
}
