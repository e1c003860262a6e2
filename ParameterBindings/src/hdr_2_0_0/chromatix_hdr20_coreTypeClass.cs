/*
 * Keeps a list of mod_hdr20_hdr_aec_dataTypeClass wrappers index-aligned with the children of the
 * "mod_hdr20_hdr_aec_data" node under a RalnoZa.Parameter, and forwards that parameter's Modified
 * event as its own. Initialize binds the parameter and fills the list. The count setter, Insert
 * and RemoveAt change the node first and the list second, while the count getter and the array
 * read only the list.
 */
using System;
using System.Collections.Generic;

namespace hdr_2_0_0
{

// This file defines the C# class for the chromatix_hdr20_coreType type


public class chromatix_hdr20_coreTypeClass
{
    protected RalnoZa.Parameter m_parameter;

    public chromatix_hdr20_coreTypeClass(RalnoZa.Parameter parameter = null)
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
        // A freshly created delegate still unsubscribes the old one, since delegates compare by
        // target and method, so rebinding leaves only one subscription.
        if (m_parameter != null)
            m_parameter.Modified -= new System.EventHandler(HeaderObject_Modified);
        m_parameter = parameter;
        mod_hdr20_hdr_aec_dataList = new List<mod_hdr20_hdr_aec_dataTypeClass>();
        // Loads existing entries, e.g. 2 node children give 2 wrappers; absent node means 0, and
        // the setter, which indexes the name, is skipped.
        if ((m_parameter.Find("mod_hdr20_hdr_aec_data")) != null) mod_hdr20_hdr_aec_dataCount = (uint)m_parameter.Find("mod_hdr20_hdr_aec_data").Count;
        m_parameter.Modified += new System.EventHandler(HeaderObject_Modified);
    }

    void HeaderObject_Modified(object sender, EventArgs e)
    {
        if (Modified != null)
            Modified(this, new EventArgs());
    }

    List<mod_hdr20_hdr_aec_dataTypeClass> mod_hdr20_hdr_aec_dataList;

    public uint mod_hdr20_hdr_aec_dataCount
    {
        get { return (uint)mod_hdr20_hdr_aec_dataList.Count; }
        set
        {
            RalnoZa.Parameter tp = m_parameter["mod_hdr20_hdr_aec_data"];
            // Resizes the node, then trims or grows the list to the count read back from tp: with
            // 3 wrappers, value 1 drops the last two, and value 5 adds wrappers for tp[3] and
            // tp[4].
            tp.Count = (int)value;
            while (mod_hdr20_hdr_aec_dataList.Count > tp.Count)
                mod_hdr20_hdr_aec_dataList.RemoveAt(mod_hdr20_hdr_aec_dataList.Count - 1);
            while (mod_hdr20_hdr_aec_dataList.Count < tp.Count)
                mod_hdr20_hdr_aec_dataList.Add(new mod_hdr20_hdr_aec_dataTypeClass(tp[mod_hdr20_hdr_aec_dataList.Count]));
        }
    }

    public mod_hdr20_hdr_aec_dataTypeClass[] mod_hdr20_hdr_aec_data 
    { 
        get { return mod_hdr20_hdr_aec_dataList.ToArray(); }
    }

    public void mod_hdr20_hdr_aec_dataInsert(int index)
    {
        RalnoZa.Parameter tp = m_parameter["mod_hdr20_hdr_aec_data"];
        // Inserting into the node first lets tp[index] name the new child when the wrapper is
        // built.
        tp.Insert(index);
        mod_hdr20_hdr_aec_dataList.Insert(index, new mod_hdr20_hdr_aec_dataTypeClass(tp[index]));
    }        

    public void mod_hdr20_hdr_aec_dataRemoveAt(int index)
    {
        m_parameter["mod_hdr20_hdr_aec_data"].RemoveAt(index);
        mod_hdr20_hdr_aec_dataList.RemoveAt(index);
    }
}
}
