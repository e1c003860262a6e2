/*
 * Wraps one element of the HDR-AEC array: an HDR trigger wrapper plus a nested hdr_aec_dataClass
 * that mirrors an array of AEC element wrappers, each carrying a trigger and a region-data
 * wrapper. Binding runs top-down, so assigning Parameter here rebuilds the trigger, the nested
 * wrapper, its list and every element wrapper under it. At each level only the directly bound
 * node's Modified is relayed.
 */
namespace bpcbcc_5_0_0
{
    using RalnoZa;
    using System;
    using System.Collections.Generic;

    public class mod_bpcbcc50_hdr_aec_dataTypeClass
    {
        public mod_bpcbcc50_hdr_aec_dataTypeClass.hdr_aec_dataClass hdr_aec_data;
        public ispglobalelements.trigger_pt_type_aec_hdrClass hdr_aec_trigger;
        protected RalnoZa.Parameter m_parameter;

        public mod_bpcbcc50_hdr_aec_dataTypeClass(RalnoZa.Parameter parameter = null)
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
            // Children are looked up by name with Find and cast to Parameter, and a fresh wrapper
            // replaces each one on every binding, so callers should re-read these fields after
            // assigning Parameter.
            this.hdr_aec_trigger = new ispglobalelements.trigger_pt_type_aec_hdrClass((RalnoZa.Parameter) this.m_parameter.Find("hdr_aec_trigger"));
            this.hdr_aec_data = new mod_bpcbcc50_hdr_aec_dataTypeClass.hdr_aec_dataClass((RalnoZa.Parameter) this.m_parameter.Find("hdr_aec_data"));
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
        /// Mirrors the mod_bpcbcc50_aec_data array child; the count getter reads only the list, so
        /// it reports the wrappers held rather than a fresh read of the node.
        /// </summary>
        public class hdr_aec_dataClass
        {
            protected RalnoZa.Parameter m_parameter;
            private List<mod_bpcbcc50_aec_dataTypeClass> mod_bpcbcc50_aec_dataList;

            public hdr_aec_dataClass(RalnoZa.Parameter parameter = null)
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
                // Created before the count assignment, which reads and extends it; without a
                // present array child, no wrappers are built.
                this.mod_bpcbcc50_aec_dataList = new List<mod_bpcbcc50_aec_dataTypeClass>();
                if (this.m_parameter.Find("mod_bpcbcc50_aec_data") != null) this.mod_bpcbcc50_aec_dataCount = (uint)this.m_parameter.Find("mod_bpcbcc50_aec_data").Count;
                this.m_parameter.Modified += new EventHandler(this.HeaderObject_Modified);
            }

            /// <summary>
            /// The list accepts indices from 0 through its current count, where an index equal to
            /// the count appends; the node's own Insert runs first and receives the index
            /// unchanged.
            /// </summary>
            public void mod_bpcbcc50_aec_dataInsert(int index)
            {
                RalnoZa.Parameter parameter = this.m_parameter["mod_bpcbcc50_aec_data"];
                parameter.Insert(index);
                this.mod_bpcbcc50_aec_dataList.Insert(index, new mod_bpcbcc50_aec_dataTypeClass(parameter[index]));
            }

            /// <summary>
            /// Node first, list second; if the node rejects the index by throwing, the list is not
            /// touched.
            /// </summary>
            public void mod_bpcbcc50_aec_dataRemoveAt(int index)
            {
                this.m_parameter["mod_bpcbcc50_aec_data"].RemoveAt(index);
                this.mod_bpcbcc50_aec_dataList.RemoveAt(index);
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

            public uint mod_bpcbcc50_aec_dataCount
            {
                get
                {
                    return (uint) this.mod_bpcbcc50_aec_dataList.Count;
                }
                // Shrinks from the end and grows by wrapping entries at the list's current length,
                // so wrappers for kept indices survive a resize: resizing from 3 to 5 keeps
                // wrappers 0 to 2 and adds wrappers 3 and 4.
                set
                {
                    RalnoZa.Parameter parameter = this.m_parameter["mod_bpcbcc50_aec_data"];
                    parameter.Count = (int) value;
                    while (this.mod_bpcbcc50_aec_dataList.Count > parameter.Count)
                    {
                        this.mod_bpcbcc50_aec_dataList.RemoveAt(this.mod_bpcbcc50_aec_dataList.Count - 1);
                    }
                    while (this.mod_bpcbcc50_aec_dataList.Count < parameter.Count)
                    {
                        this.mod_bpcbcc50_aec_dataList.Add(new mod_bpcbcc50_aec_dataTypeClass(parameter[this.mod_bpcbcc50_aec_dataList.Count]));
                    }
                }
            }

            /// <summary>
            /// Returns a new array on each call, so repeated calls inside a loop copy the list each
            /// time.
            /// </summary>
            public mod_bpcbcc50_aec_dataTypeClass[] mod_bpcbcc50_aec_data
            {
                get
                {
                    return this.mod_bpcbcc50_aec_dataList.ToArray();
                }
            }
        }
    }
}
