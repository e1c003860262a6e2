/*
 * Binds a parameter node to a list of mod_ltm14_drc_gain_dataTypeClass wrappers, one for each
 * child of the node's "mod_ltm14_drc_gain_data" entry, and re-raises the node's Modified event
 * with this object as sender. Initialize builds the list from that entry's Count. The count
 * setter, Insert and RemoveAt each change the Parameter first and the list second, so wrapper i
 * always wraps child i. Until a node is bound the list is null, so the collection members throw.
 */
using RalnoZa;
using System;

namespace ltm_1_4_0
{
    /// <summary>chromatix_ltm14_coreType</summary>
    public class chromatix_ltm14_coreTypeClass
    {
        /// <summary>mod_ltm14_drc_gain_dataInstanceSet accessor</summary>
        public uint mod_ltm14_drc_gain_dataCount
        {
            // Reads the wrapper list rather than the parameter, so it only matches the node's
            // child count while every change goes through these members.
            get { return (uint)mod_ltm14_drc_gain_dataList.Count; }
            set
            {
                Parameter parameter = m_parameter["mod_ltm14_drc_gain_data"];
                // Under the default unchecked cast, a uint above int.MaxValue becomes a negative
                // int. The list then follows whatever parameter.Count reports back: with 2
                // wrappers and value 4 it wraps parameter[2] and parameter[3]; with value 1 it
                // removes index 1 from the end.
                parameter.Count = (int)value;
                while (mod_ltm14_drc_gain_dataList.Count > parameter.Count) mod_ltm14_drc_gain_dataList.RemoveAt(mod_ltm14_drc_gain_dataList.Count - 1);
                while (mod_ltm14_drc_gain_dataList.Count < parameter.Count) mod_ltm14_drc_gain_dataList.Add(new mod_ltm14_drc_gain_dataTypeClass(parameter[mod_ltm14_drc_gain_dataList.Count]));
            }
        }
        /// <summary>mod_ltm14_drc_gain_dataInstanceSet accessor</summary>
        public mod_ltm14_drc_gain_dataTypeClass[] mod_ltm14_drc_gain_data
        {
            // List.ToArray returns a new array on each call, so resizing or replacing its slots
            // leaves the list untouched, while the wrapper objects themselves are shared.
            get { return mod_ltm14_drc_gain_dataList.ToArray(); }
        }

        /// <summary>mod_ltm14_drc_gain_dataInstance add accessor</summary>
        public void mod_ltm14_drc_gain_dataInsert(int index)
        {
            Parameter parameter = m_parameter["mod_ltm14_drc_gain_data"];
            parameter.Insert(index);
            // Wraps the child just inserted at the same index, so later wrappers shift by one in
            // both collections and stay aligned.
            mod_ltm14_drc_gain_dataList.Insert(index, new mod_ltm14_drc_gain_dataTypeClass(parameter[index]));
        }

        /// <summary>mod_ltm14_drc_gain_dataInstance remove accessor</summary>
        public void mod_ltm14_drc_gain_dataRemoveAt(int index)
        {
            m_parameter["mod_ltm14_drc_gain_data"].RemoveAt(index);
            // The parameter is changed first, so an exception there, for example from a bad index,
            // leaves the list unchanged.
            mod_ltm14_drc_gain_dataList.RemoveAt(index);
        }

        /// <summary>chromatix_ltm14_coreTypeClass constructor</summary>
        public chromatix_ltm14_coreTypeClass(RalnoZa.Parameter parameter = null)
        {
            // A null argument leaves the object unbound until Parameter is assigned.
            m_parameter = null;
            if (parameter != null)
            {
                Initialize(parameter);
            }
        }

        /// <summary>chromatix_ltm14_coreTypeClass parameter</summary>
        public RalnoZa.Parameter Parameter
        {
            set { Initialize(value); }
            get { return m_parameter; }
        }

        /// <summary>Occurs when parameter changes</summary>
        public event EventHandler Modified;

        private void Initialize(RalnoZa.Parameter parameter)
        {
            if (m_parameter != null)
            {
                // A newly created delegate removes the old subscription because delegates compare
                // equal by target and method, so the previous node stops notifying this object.
                m_parameter.Modified -= new EventHandler(HeaderObject_Modified);
            }
            m_parameter = parameter;

            mod_ltm14_drc_gain_dataList = new System.Collections.Generic.List<mod_ltm14_drc_gain_dataTypeClass>();
            // If the child is absent the list stays empty. If it exists, its Count goes through
            // the setter, which applies the same count again and wraps each existing child in
            // index order.
            if (m_parameter.Find("mod_ltm14_drc_gain_data") != null) mod_ltm14_drc_gain_dataCount = (uint)m_parameter.Find("mod_ltm14_drc_gain_data").Count;
            
            // The subscription is made last, so nothing is forwarded while the list is rebuilt;
            // the wrappers' own Modified events are not subscribed.
            m_parameter.Modified += new EventHandler(HeaderObject_Modified);
        }

        private void HeaderObject_Modified(object sender, System.EventArgs e)
        {
            if (Modified != null)
            {
                Modified(this, new System.EventArgs());
            }
        }

        private System.Collections.Generic.List<mod_ltm14_drc_gain_dataTypeClass> mod_ltm14_drc_gain_dataList;
        protected RalnoZa.Parameter m_parameter;
    }
}
