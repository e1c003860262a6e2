/*
 * Wraps a parameter node and keeps a typed list of wrappers in step with the children of its
 * mod_ltm13_drc_gain_data node. Initialize binds the node, rebuilds the list through the count
 * setter, and then re-raises the node's Modified event as this object's own. Insert, RemoveAt and
 * the count setter each change the node first and the list second, so list position i wraps node
 * child i.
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
    public class chromatix_ltm13_coreTypeClass
    {
        /// <summary>
        /// Null until a parameter reaches the constructor or the Parameter setter; the members
        /// below dereference it without a check.
        /// </summary>
        protected Parameter m_parameter = null;
        private List<mod_ltm13_drc_gain_dataTypeClass> mod_ltm13_drc_gain_dataList = null;
        public chromatix_ltm13_coreTypeClass(Parameter parameter = null)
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
            // Unhooks the previous node first, so a rebind leaves one subscription and events from
            // the old node stop reaching Modified.
            if (this.m_parameter != null) this.m_parameter.Modified -= this.HeaderObject_Modified;
            this.m_parameter = parameter;
            this.mod_ltm13_drc_gain_dataList = new List<mod_ltm13_drc_gain_dataTypeClass>();
            // A missing node gives a count of 0, and the setter's lookup by name is skipped.
            if (this.m_parameter.Find("mod_ltm13_drc_gain_data") != null) this.mod_ltm13_drc_gain_dataCount = (uint)this.m_parameter.Find("mod_ltm13_drc_gain_data").Count;
            this.m_parameter.Modified += this.HeaderObject_Modified;
        }
        private void HeaderObject_Modified(object sender, EventArgs e)
        {
            if (this.Modified != null) this.Modified(this, new EventArgs());
        }
        public uint mod_ltm13_drc_gain_dataCount
        {
            get
            {
                return (uint)this.mod_ltm13_drc_gain_dataList.Count;
            }
            // Resizes the node first, then trims or extends the list against the count read back
            // from the node. With 2 wrappers and a value of 4, wrappers are added for children 2
            // and 3. A value of 1 drops only the last wrapper, and the wrappers that stay are
            // reused.
            set
            {
                Parameter parameter = this.m_parameter["mod_ltm13_drc_gain_data"];
                parameter.Count = (int)value;
                while (this.mod_ltm13_drc_gain_dataList.Count > parameter.Count) this.mod_ltm13_drc_gain_dataList.RemoveAt(this.mod_ltm13_drc_gain_dataList.Count - 1);
                while (this.mod_ltm13_drc_gain_dataList.Count < parameter.Count) this.mod_ltm13_drc_gain_dataList.Add(new mod_ltm13_drc_gain_dataTypeClass(parameter[this.mod_ltm13_drc_gain_dataList.Count]));
            }
        }
        public mod_ltm13_drc_gain_dataTypeClass[] mod_ltm13_drc_gain_data
        {
            get
            {
                // Returns a copy, so later inserts or removals don't change an array already
                // handed out.
                return this.mod_ltm13_drc_gain_dataList.ToArray();
            }
        }
        public void mod_ltm13_drc_gain_dataInsert(int index)
        {
            Parameter parameter = this.m_parameter["mod_ltm13_drc_gain_data"];
            parameter.Insert(index);
            this.mod_ltm13_drc_gain_dataList.Insert(index, new mod_ltm13_drc_gain_dataTypeClass(parameter[index]));
        }

        public void mod_ltm13_drc_gain_dataRemoveAt(int index)
        {
            this.m_parameter["mod_ltm13_drc_gain_data"].RemoveAt(index);
            this.mod_ltm13_drc_gain_dataList.RemoveAt(index);
        }
    }
}
