/*
 * Wraps one element of the DRC-gain array: a trigger wrapper plus a nested drc_gain_dataClass that
 * mirrors an array of HDR-AEC element wrappers. Binding the outer object builds both children from
 * named lookups, and building the nested one in turn builds its list, so a single assignment
 * constructs the whole subtree below it. Each level relays only its own node's change event;
 * events raised by child wrappers are not forwarded upward by this code.
 */
namespace bpcbcc_5_0_0
{
    using RalnoZa;
    using System;
    using System.Collections.Generic;

    public class mod_bpcbcc50_drc_gain_dataTypeClass
    {
        public mod_bpcbcc50_drc_gain_dataTypeClass.drc_gain_dataClass drc_gain_data;
        public ispglobalelements.trigger_pt_typeClass drc_gain_trigger;
        /// <summary>
        /// Null until bound; the constructor and Initialize are the only places that assign it.
        /// </summary>
        protected RalnoZa.Parameter m_parameter;

        public mod_bpcbcc50_drc_gain_dataTypeClass(RalnoZa.Parameter parameter = null)
        {
            this.m_parameter = null;
            if (parameter != null)
            {
                this.Initialize(parameter);
            }
        }

        private void HeaderObject_Modified(object sender, EventArgs e)
        {
            if (this.Modified != null)
            {
                this.Modified(this, new EventArgs());
            }
        }

        private void Initialize(RalnoZa.Parameter parameter)
        {
            if (this.m_parameter != null)
            {
                this.m_parameter.Modified -= new EventHandler(this.HeaderObject_Modified);
            }
            this.m_parameter = parameter;
            // The trigger is built before the data child; both are fresh instances on each
            // binding, replacing any from an earlier node.
            this.drc_gain_trigger = new ispglobalelements.trigger_pt_typeClass((RalnoZa.Parameter) this.m_parameter.Find("drc_gain_trigger"));
            this.drc_gain_data = new mod_bpcbcc50_drc_gain_dataTypeClass.drc_gain_dataClass((RalnoZa.Parameter) this.m_parameter.Find("drc_gain_data"));
            this.m_parameter.Modified += new EventHandler(this.HeaderObject_Modified);
        }

        public event EventHandler Modified;

        public RalnoZa.Parameter Parameter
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

        /// <summary>
        /// Uses the same array-mirroring scheme as the core wrapper, one level down: list entry i
        /// wraps entry i of the mod_bpcbcc50_hdr_aec_data child.
        /// </summary>
        public class drc_gain_dataClass
        {
            protected RalnoZa.Parameter m_parameter;
            private List<mod_bpcbcc50_hdr_aec_dataTypeClass> mod_bpcbcc50_hdr_aec_dataList;

            public drc_gain_dataClass(RalnoZa.Parameter parameter = null)
            {
                this.m_parameter = null;
                if (parameter != null)
                {
                    this.Initialize(parameter);
                }
            }

            private void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (this.Modified != null)
                {
                    this.Modified(this, new EventArgs());
                }
            }

            private void Initialize(RalnoZa.Parameter parameter)
            {
                if (this.m_parameter != null)
                {
                    this.m_parameter.Modified -= new EventHandler(this.HeaderObject_Modified);
                }
                this.m_parameter = parameter;
                this.mod_bpcbcc50_hdr_aec_dataList = new List<mod_bpcbcc50_hdr_aec_dataTypeClass>();
                // The count setter fills the list only when the array child is present; otherwise
                // the list stays empty and the count reads 0.
                if (this.m_parameter.Find("mod_bpcbcc50_hdr_aec_data") != null) this.mod_bpcbcc50_hdr_aec_dataCount = (uint)this.m_parameter.Find("mod_bpcbcc50_hdr_aec_data").Count;
                this.m_parameter.Modified += new EventHandler(this.HeaderObject_Modified);
            }

            /// <summary>
            /// Order matters: the node's Insert runs first, so parameter[index] is the new entry to
            /// wrap; reversing the steps would wrap the entry that was previously at that index.
            /// </summary>
            public void mod_bpcbcc50_hdr_aec_dataInsert(int index)
            {
                RalnoZa.Parameter parameter = this.m_parameter["mod_bpcbcc50_hdr_aec_data"];
                parameter.Insert(index);
                this.mod_bpcbcc50_hdr_aec_dataList.Insert(index, new mod_bpcbcc50_hdr_aec_dataTypeClass(parameter[index]));
            }

            /// <summary>
            /// Removes from the node and then from the list at the same index, keeping positions
            /// aligned; if the node removal throws, the list is left untouched.
            /// </summary>
            public void mod_bpcbcc50_hdr_aec_dataRemoveAt(int index)
            {
                this.m_parameter["mod_bpcbcc50_hdr_aec_data"].RemoveAt(index);
                this.mod_bpcbcc50_hdr_aec_dataList.RemoveAt(index);
            }

            public event EventHandler Modified;

            public RalnoZa.Parameter Parameter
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

            public uint mod_bpcbcc50_hdr_aec_dataCount
            {
                get
                {
                    return (uint) this.mod_bpcbcc50_hdr_aec_dataList.Count;
                }
                // Example: with 4 wrappers, setting 1 shrinks the node and removes list entries 3,
                // 2 and 1 from the end; setting 6 adds wrappers for node entries 4 and 5.
                set
                {
                    RalnoZa.Parameter parameter = this.m_parameter["mod_bpcbcc50_hdr_aec_data"];
                    parameter.Count = (int) value;
                    while (this.mod_bpcbcc50_hdr_aec_dataList.Count > parameter.Count)
                    {
                        this.mod_bpcbcc50_hdr_aec_dataList.RemoveAt(this.mod_bpcbcc50_hdr_aec_dataList.Count - 1);
                    }
                    while (this.mod_bpcbcc50_hdr_aec_dataList.Count < parameter.Count)
                    {
                        this.mod_bpcbcc50_hdr_aec_dataList.Add(new mod_bpcbcc50_hdr_aec_dataTypeClass(parameter[this.mod_bpcbcc50_hdr_aec_dataList.Count]));
                    }
                }
            }

            /// <summary>
            /// This is a snapshot copy, so edits must go through Insert, RemoveAt or the count
            /// rather than through the returned array.
            /// </summary>
            public mod_bpcbcc50_hdr_aec_dataTypeClass[] mod_bpcbcc50_hdr_aec_data
            {
                get
                {
                    return this.mod_bpcbcc50_hdr_aec_dataList.ToArray();
                }
            }
        }
    }
}
