/*
 * Wraps a RalnoZa.Parameter node and keeps a list of mod_lsc34_golden_custom_aec1_dataTypeClass
 * wrappers aligned by index with the node's mod_lsc34_golden_custom_aec1_data child array.
 * Initialize builds that list from the child count, then subscribes to the node's Modified event,
 * which is re-raised with this object as sender. The Count setter, Insert and RemoveAt each change
 * the node before the list, so each change keeps list entry i bound to child i.
 */
using System;
using System.Collections.Generic;

namespace lsc_3_4_0_ss
{
    public class chromatix_lsc34_goldenTypeClass
    {
        /// <summary>
        /// Null until Initialize runs; the constructor leaves it null when it is given null.
        /// </summary>
        protected RalnoZa.Parameter m_parameter;

        public chromatix_lsc34_goldenTypeClass(RalnoZa.Parameter parameter = null)
        {
            m_parameter = null;
            if (parameter != null) Initialize(parameter);
        }

        public RalnoZa.Parameter Parameter
        {
            get { return m_parameter; }
            // Rebinding through this setter rebuilds the list from the new node and moves the
            // event subscription to it.
            set { Initialize(value); }
        }

        public event EventHandler Modified;
        void Initialize(RalnoZa.Parameter parameter)
        {
            // Detaches from the previous node so a rebind does not keep re-raising that node's
            // changes; on the first bind m_parameter is null and this is skipped.
            if (m_parameter != null) m_parameter.Modified -= HeaderObject_Modified;
            m_parameter = parameter;
            // A fresh list drops wrappers bound to the old node; the Count assignment below then
            // refills it against the new one.
            mod_lsc34_golden_custom_aec1_dataList = new List<mod_lsc34_golden_custom_aec1_dataTypeClass>();
            // Sets the list size through the Count setter; a missing node yields 0 and the setter,
            // which indexes it, is skipped.
            if (m_parameter.Find("mod_lsc34_golden_custom_aec1_data") != null) mod_lsc34_golden_custom_aec1_dataCount = (uint)m_parameter.Find("mod_lsc34_golden_custom_aec1_data").Count;
            m_parameter.Modified += new EventHandler(HeaderObject_Modified);
        }

        void HeaderObject_Modified(object sender, EventArgs e)
        {
            // Forwards with this wrapper as sender and a new empty EventArgs, so the original
            // sender is not passed on.
            if (Modified != null) Modified(this, new EventArgs());
        }
        /// <summary>
        /// Wrappers in the same order as the node's children; kept in step only by the members
        /// below, not by the node's Modified event.
        /// </summary>
        List<mod_lsc34_golden_custom_aec1_dataTypeClass> mod_lsc34_golden_custom_aec1_dataList;
        /// <summary>
        /// The getter reports the list size, not the node's. The setter resizes the node, then the
        /// list: from 3 wrappers, setting 1 removes the last two; setting 5 keeps the first three
        /// and adds wrappers for children 3 and 4, since the list's Count is the next child index.
        /// </summary>
        public uint mod_lsc34_golden_custom_aec1_dataCount
        {
            get { return (uint)mod_lsc34_golden_custom_aec1_dataList.Count; }
            set
            {
                RalnoZa.Parameter param = m_parameter["mod_lsc34_golden_custom_aec1_data"];
                param.Count = (int)value;
                while (mod_lsc34_golden_custom_aec1_dataList.Count > (uint)value) mod_lsc34_golden_custom_aec1_dataList.RemoveAt(mod_lsc34_golden_custom_aec1_dataList.Count - 1);
                while (mod_lsc34_golden_custom_aec1_dataList.Count < (uint)value) mod_lsc34_golden_custom_aec1_dataList.Add(new mod_lsc34_golden_custom_aec1_dataTypeClass(param[mod_lsc34_golden_custom_aec1_dataList.Count]));
            }
        }

        /// <summary>
        /// ToArray returns a new array on each call, so adding or removing entries in it leaves the
        /// list alone; its elements are the same wrapper objects.
        /// </summary>
        public mod_lsc34_golden_custom_aec1_dataTypeClass[] mod_lsc34_golden_custom_aec1_data
        {
            get { return mod_lsc34_golden_custom_aec1_dataList.ToArray(); }
        }

        /// <summary>
        /// The node is changed first so param[index] already refers to the new child when its
        /// wrapper is inserted at the same position.
        /// </summary>
        public void mod_lsc34_golden_custom_aec1_dataInsert(int index)
        {
            RalnoZa.Parameter param = m_parameter["mod_lsc34_golden_custom_aec1_data"];
            param.Insert(index);
            mod_lsc34_golden_custom_aec1_dataList.Insert(index, new mod_lsc34_golden_custom_aec1_dataTypeClass(param[index]));
        }

        /// <summary>
        /// Removes from the node and then from the list at the same index so positions stay
        /// matched.
        /// </summary>
        public void mod_lsc34_golden_custom_aec1_dataRemoveAt(int index)
        {
            m_parameter["mod_lsc34_golden_custom_aec1_data"].RemoveAt(index);
            mod_lsc34_golden_custom_aec1_dataList.RemoveAt(index);
        }
    }
}
