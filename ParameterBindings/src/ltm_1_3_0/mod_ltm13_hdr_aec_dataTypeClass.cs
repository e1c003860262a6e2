/*
 * Binds one entry of the hdr aec list: a trigger wrapper for its hdr_aec_trigger child and a
 * nested hdr_aec_dataClass for its hdr_aec_data child. The nested class keeps one
 * mod_ltm13_aec_dataTypeClass per child of its mod_ltm13_aec_data node, in node order. Each of
 * those holds region data, so this level sits between the gain entries and the region tables. Both
 * classes re-raise their node's Modified event with themselves as sender.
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
    public class mod_ltm13_hdr_aec_dataTypeClass
    {
        public ispglobalelements.trigger_pt_type_aec_hdrClass hdr_aec_trigger;
        public mod_ltm13_hdr_aec_dataTypeClass.hdr_aec_dataClass hdr_aec_data;
        protected Parameter m_parameter = null;
        /// <summary>
        /// Without a parameter the object stays unbound and its fields stay null until Parameter is
        /// set. That setter must not be given null, because Initialize dereferences it.
        /// </summary>
        public mod_ltm13_hdr_aec_dataTypeClass(Parameter parameter = null)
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
            // Both fields are rebuilt from the new node on each bind, so wrappers obtained from
            // the old ones no longer follow this object.
            this.hdr_aec_trigger = new ispglobalelements.trigger_pt_type_aec_hdrClass(this.m_parameter.Find("hdr_aec_trigger"));
            this.hdr_aec_data = new mod_ltm13_hdr_aec_dataTypeClass.hdr_aec_dataClass(this.m_parameter.Find("hdr_aec_data"));
            this.m_parameter.Modified += this.HeaderObject_Modified;
        }
        private void HeaderObject_Modified(object sender, EventArgs e)
        {
            if (this.Modified != null) this.Modified(this, new EventArgs());
        }
        public class hdr_aec_dataClass
        {
            protected Parameter m_parameter = null;
            /// <summary>
            /// Index i wraps child i of the mod_ltm13_aec_data node. Insert, RemoveAt and the count
            /// setter change the node first and the list right after to keep this alignment.
            /// </summary>
            private List<mod_ltm13_aec_dataTypeClass> mod_ltm13_aec_dataList = null;
            public hdr_aec_dataClass(Parameter parameter = null)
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
                this.mod_ltm13_aec_dataList = new List<mod_ltm13_aec_dataTypeClass>();
                // When the child node is missing, the count is 0. The setter indexes the node, so
                // it is skipped then.
                if (this.m_parameter.Find("mod_ltm13_aec_data") != null) this.mod_ltm13_aec_dataCount = (uint)this.m_parameter.Find("mod_ltm13_aec_data").Count;
                this.m_parameter.Modified += this.HeaderObject_Modified;
            }
            private void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (this.Modified != null) this.Modified(this, new EventArgs());
            }
            public uint mod_ltm13_aec_dataCount
            {
                get
                {
                    return (uint)this.mod_ltm13_aec_dataList.Count;
                }
                // Shrinking drops wrappers from the end and growing wraps only the new children.
                // Going from 4 to 2 removes wrappers 3 and 2, and going back to 3 wraps child 2
                // again with a new object.
                set
                {
                    Parameter parameter = this.m_parameter["mod_ltm13_aec_data"];
                    parameter.Count = (int)value;
                    while (this.mod_ltm13_aec_dataList.Count > parameter.Count) this.mod_ltm13_aec_dataList.RemoveAt(this.mod_ltm13_aec_dataList.Count - 1);
                    while (this.mod_ltm13_aec_dataList.Count < parameter.Count) this.mod_ltm13_aec_dataList.Add(new mod_ltm13_aec_dataTypeClass(parameter[this.mod_ltm13_aec_dataList.Count]));
                }
            }
            public mod_ltm13_aec_dataTypeClass[] mod_ltm13_aec_data
            {
                get
                {
                    // A snapshot array: the wrappers are shared, but the array does not track
                    // later list changes.
                    return this.mod_ltm13_aec_dataList.ToArray();
                }
            }
            /// <summary>
            /// List.Insert accepts an index from 0 up to the list's count, so index has to fit that
            /// range as well as the node's.
            /// </summary>
            public void mod_ltm13_aec_dataInsert(int index)
            {
                Parameter parameter = this.m_parameter["mod_ltm13_aec_data"];
                parameter.Insert(index);
                this.mod_ltm13_aec_dataList.Insert(index, new mod_ltm13_aec_dataTypeClass(parameter[index]));
            }

            /// <summary>
            /// Removes the node child and its wrapper at the same index, keeping them aligned;
            /// List.RemoveAt throws when index is not below the count.
            /// </summary>
            public void mod_ltm13_aec_dataRemoveAt(int index)
            {
                this.m_parameter["mod_ltm13_aec_data"].RemoveAt(index);
                this.mod_ltm13_aec_dataList.RemoveAt(index);
            }
        }
    }
}
