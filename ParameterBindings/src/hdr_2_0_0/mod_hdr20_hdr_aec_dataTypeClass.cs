/*
 * Wraps one entry of the list kept by chromatix_hdr20_coreTypeClass and, through the nested
 * hdr_aec_dataClass, a second level of list entries below it. Initialize binds the entry's
 * RalnoZa.Parameter, builds a trigger wrapper from "hdr_aec_trigger" and an hdr_aec_dataClass from
 * "hdr_aec_data", and forwards Modified with this object as sender. hdr_aec_dataClass keeps
 * mod_hdr20_aec_dataTypeClass wrappers index-aligned with the "mod_hdr20_aec_data" children by
 * changing the node before the list in its count setter, Insert and RemoveAt.
 */
using System;
using System.Collections.Generic;

namespace hdr_2_0_0
{

// This file defines the C# class for the mod_hdr20_hdr_aec_dataType type


public class mod_hdr20_hdr_aec_dataTypeClass
{
    protected RalnoZa.Parameter m_parameter;

    /// <summary>
    /// These public fields are replaced each time Initialize runs, and callers holding the old
    /// objects keep the old bindings.
    /// </summary>
    public ispglobalelements.trigger_pt_type_aec_hdrClass hdr_aec_trigger;
    public hdr_aec_dataClass hdr_aec_data;

    public mod_hdr20_hdr_aec_dataTypeClass(RalnoZa.Parameter parameter = null)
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
        hdr_aec_trigger = new ispglobalelements.trigger_pt_type_aec_hdrClass(m_parameter.Find("hdr_aec_trigger"));
        hdr_aec_data = new hdr_aec_dataClass(m_parameter.Find("hdr_aec_data"));
        m_parameter.Modified += new System.EventHandler(HeaderObject_Modified);
    }

    void HeaderObject_Modified(object sender, EventArgs e)
    {
        if (Modified != null)
            Modified(this, new EventArgs());
    }

    /// <summary>
    /// When Find yields null for "hdr_aec_data", the constructor receives null and leaves this
    /// wrapper unbound.
    /// </summary>
    public class hdr_aec_dataClass
    {
        protected RalnoZa.Parameter m_parameter;
        public hdr_aec_dataClass(RalnoZa.Parameter parameter = null)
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

        /// <summary>
        /// The list must exist before the count assignment below, because the setter reads the list
        /// and appends to it.
        /// </summary>
        private void Initialize(RalnoZa.Parameter parameter)
        {
            if (m_parameter != null)
                m_parameter.Modified -= new System.EventHandler(HeaderObject_Modified);
            m_parameter = parameter;
            mod_hdr20_aec_dataList = new List<mod_hdr20_aec_dataTypeClass>();
            // Assigning the count fills the wrapper list from the node, e.g. 3 children give 3
            // wrappers; a missing child gives 0 and the setter, which indexes the node, is skipped.
            if ((m_parameter.Find("mod_hdr20_aec_data")) != null) mod_hdr20_aec_dataCount = (uint)m_parameter.Find("mod_hdr20_aec_data").Count;
            m_parameter.Modified += new System.EventHandler(HeaderObject_Modified);
        }

        void HeaderObject_Modified(object sender, EventArgs e)
        {
            if (Modified != null)
                Modified(this, new EventArgs());
        }

        List<mod_hdr20_aec_dataTypeClass> mod_hdr20_aec_dataList;

        public uint mod_hdr20_aec_dataCount
        {
            get { return (uint)mod_hdr20_aec_dataList.Count; }
            set
            {
                RalnoZa.Parameter tp = m_parameter["mod_hdr20_aec_data"];
                // The list follows tp.Count as read back rather than value: with 4 wrappers, value
                // 2 removes wrappers 3 and 2 from the end and keeps 0 and 1.
                tp.Count = (int)value;
                while (mod_hdr20_aec_dataList.Count > tp.Count)
                    mod_hdr20_aec_dataList.RemoveAt(mod_hdr20_aec_dataList.Count - 1);
                while (mod_hdr20_aec_dataList.Count < tp.Count)
                    mod_hdr20_aec_dataList.Add(new mod_hdr20_aec_dataTypeClass(tp[mod_hdr20_aec_dataList.Count]));
            }
        }

        public mod_hdr20_aec_dataTypeClass[] mod_hdr20_aec_data 
        { 
            // Returns a new array on each call, and the wrappers inside it are shared with the
            // list.
            get { return mod_hdr20_aec_dataList.ToArray(); }
        }

        public void mod_hdr20_aec_dataInsert(int index)
        {
            RalnoZa.Parameter tp = m_parameter["mod_hdr20_aec_data"];
            tp.Insert(index);
            // Built from tp[index] after tp.Insert so the wrapper binds the new child, and the
            // entries after it shift up by one in both the node and the list.
            mod_hdr20_aec_dataList.Insert(index, new mod_hdr20_aec_dataTypeClass(tp[index]));
        }        

        public void mod_hdr20_aec_dataRemoveAt(int index)
        {
            // Removing from the node and then from the list at the same index keeps position i of
            // the list wrapping child i.
            m_parameter["mod_hdr20_aec_data"].RemoveAt(index);
            mod_hdr20_aec_dataList.RemoveAt(index);
        }

    }
}
}
