/*
 * Binds one entry of the drc gain list: a trigger wrapper for its drc_gain_trigger child and a
 * nested drc_gain_dataClass for its drc_gain_data child. The nested class keeps a list of
 * mod_ltm13_hdr_aec_dataTypeClass wrappers aligned with the children of its mod_ltm13_hdr_aec_data
 * node. Each gain entry therefore holds hdr aec entries, and each of those holds aec entries. Both
 * classes forward their own node's Modified event with themselves as sender.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Design;
using System.Linq;
using System.Timers;
using System.Windows.Forms;
using System.Xml.Serialization;

using RalnoZa;
using ispglobalelements;
using globalelements;

namespace ltm_1_3_0
{
    public class mod_ltm13_drc_gain_dataTypeClass
    {
        public ispglobalelements.trigger_pt_typeClass drc_gain_trigger;
        public mod_ltm13_drc_gain_dataTypeClass.drc_gain_dataClass drc_gain_data;
        protected Parameter m_parameter = null;
        public mod_ltm13_drc_gain_dataTypeClass(Parameter parameter = null)
        {
            if (parameter != null)
            {
                this.Initialize(parameter);
            }
        }
        public Parameter Parameter
        {
            get
            {
                return this.m_parameter;
            }
            set
            {
                this.Initialize(value);
            }
        }
        public event EventHandler Modified;
        private void Initialize(Parameter parameter)
        {
            // Unhooking before rebinding keeps a single subscription, so this object never
            // forwards events from a node it no longer wraps.
            if (this.m_parameter != null) this.m_parameter.Modified -= this.HeaderObject_Modified;
            this.m_parameter = parameter;
            this.drc_gain_trigger = new ispglobalelements.trigger_pt_typeClass(this.m_parameter.Find("drc_gain_trigger"));
            // Replaced on every rebind, so references taken earlier to the old drc_gain_data
            // object keep pointing at the old node.
            this.drc_gain_data = new mod_ltm13_drc_gain_dataTypeClass.drc_gain_dataClass(this.m_parameter.Find("drc_gain_data"));
            this.m_parameter.Modified += this.HeaderObject_Modified;
        }
        private void HeaderObject_Modified(object sender, EventArgs e)
        {
            if (this.Modified != null) this.Modified(this, new EventArgs());
        }
        public class drc_gain_dataClass
        {
            protected Parameter m_parameter = null;
            private List<mod_ltm13_hdr_aec_dataTypeClass> mod_ltm13_hdr_aec_dataList = null;
            public drc_gain_dataClass(Parameter parameter = null)
            {
                if (parameter != null)
                {
                    this.Initialize(parameter);
                }
            }
            public Parameter Parameter
            {
                get
                {
                    return this.m_parameter;
                }
                set
                {
                    this.Initialize(value);
                }
            }
            public event EventHandler Modified;
            private void Initialize(Parameter parameter)
            {
                if (this.m_parameter != null) this.m_parameter.Modified -= this.HeaderObject_Modified;
                this.m_parameter = parameter;
                // Starts empty so that the count setter below builds a wrapper for every existing
                // child, from index 0 up.
                this.mod_ltm13_hdr_aec_dataList = new List<mod_ltm13_hdr_aec_dataTypeClass>();
                // Reassigns the node's current count to it and relies on the setter to fill the
                // list. For a node with 3 children, wrappers for children 0, 1 and 2 are added.
                if (this.m_parameter.Find("mod_ltm13_hdr_aec_data") != null) this.mod_ltm13_hdr_aec_dataCount = (uint)this.m_parameter.Find("mod_ltm13_hdr_aec_data").Count;
                this.m_parameter.Modified += this.HeaderObject_Modified;
            }
            private void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (this.Modified != null) this.Modified(this, new EventArgs());
            }
            public uint mod_ltm13_hdr_aec_dataCount
            {
                get
                {
                    return (uint)this.mod_ltm13_hdr_aec_dataList.Count;
                }
                // The loops compare against parameter.Count read back after the assignment, not
                // against value, so the list ends up matching whatever size the node reports.
                set
                {
                    Parameter parameter = this.m_parameter["mod_ltm13_hdr_aec_data"];
                    parameter.Count = (int)value;
                    while (this.mod_ltm13_hdr_aec_dataList.Count > parameter.Count) this.mod_ltm13_hdr_aec_dataList.RemoveAt(this.mod_ltm13_hdr_aec_dataList.Count - 1);
                    while (this.mod_ltm13_hdr_aec_dataList.Count < parameter.Count) this.mod_ltm13_hdr_aec_dataList.Add(new mod_ltm13_hdr_aec_dataTypeClass(parameter[this.mod_ltm13_hdr_aec_dataList.Count]));
                }
            }
            public mod_ltm13_hdr_aec_dataTypeClass[] mod_ltm13_hdr_aec_data
            {
                get
                {
                    return this.mod_ltm13_hdr_aec_dataList.ToArray();
                }
            }
            /// <summary>
            /// Inserts into the node before wrapping parameter[index], so the new wrapper is built
            /// from the freshly inserted child at the same position.
            /// </summary>
            public void mod_ltm13_hdr_aec_dataInsert(int index)
            {
                Parameter parameter = this.m_parameter["mod_ltm13_hdr_aec_data"];
                parameter.Insert(index);
                this.mod_ltm13_hdr_aec_dataList.Insert(index, new mod_ltm13_hdr_aec_dataTypeClass(parameter[index]));
            }

            /// <summary>
            /// The list is changed second, so if the node's RemoveAt throws, the list is left
            /// untouched.
            /// </summary>
            public void mod_ltm13_hdr_aec_dataRemoveAt(int index)
            {
                this.m_parameter["mod_ltm13_hdr_aec_data"].RemoveAt(index);
                this.mod_ltm13_hdr_aec_dataList.RemoveAt(index);
            }
        }
    }
}
