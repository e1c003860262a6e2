/*
 * Binds a Parameter node with a pre_scale_ratio_trigger child and a pre_scale_ratio_data child,
 * and relays the node's Modified event with this object as sender. The nested
 * pre_scale_ratio_dataClass mirrors its mod_cvp10_hdr_aec_data array child with a list of
 * mod_cvp10_hdr_aec_dataTypeClass wrappers, so the tree continues one level deeper: each of those
 * wraps its own hdr_aec_data with its own list. Rebinding any level rebuilds that level's wrappers
 * and list from scratch.
 */
using RalnoZa;
using ispglobalelements;
using System;
using System.Collections.Generic;
using System.Linq;

namespace cvp_1_0_0
{
    public class mod_cvp10_pre_scale_ratio_dataTypeClass
    {
        public trigger_pt_typeClass pre_scale_ratio_trigger;
        /// <summary>
        /// Recreated on every rebind, so references held from before point at the previous node.
        /// </summary>
        public mod_cvp10_pre_scale_ratio_dataTypeClass.pre_scale_ratio_dataClass pre_scale_ratio_data;
        protected Parameter m_parameter;

        public mod_cvp10_pre_scale_ratio_dataTypeClass(Parameter parameter = null)
        {
            this.m_parameter = (Parameter)null;
            if (parameter == null)
                return;
            this.Initialize(parameter);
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
            if (this.m_parameter != null)
                this.m_parameter.Modified -= new EventHandler(this.HeaderObject_Modified);
            this.m_parameter = parameter;
            this.pre_scale_ratio_trigger = new trigger_pt_typeClass(this.m_parameter.Find("pre_scale_ratio_trigger"));
            // If Find returns no child, this wrapper's constructor gets null and leaves it
            // unbound.
            this.pre_scale_ratio_data = new mod_cvp10_pre_scale_ratio_dataTypeClass.pre_scale_ratio_dataClass(this.m_parameter.Find("pre_scale_ratio_data"));
            this.m_parameter.Modified += new EventHandler(this.HeaderObject_Modified);
        }

        private void HeaderObject_Modified(object sender, EventArgs e)
        {
            if (this.Modified == null)
                return;
            this.Modified((object)this, new EventArgs());
        }

        public class pre_scale_ratio_dataClass
        {
            protected Parameter m_parameter;
            /// <summary>
            /// Position i wraps element i of the mod_cvp10_hdr_aec_data child.
            /// </summary>
            private List<mod_cvp10_hdr_aec_dataTypeClass> mod_cvp10_hdr_aec_dataList;

            public pre_scale_ratio_dataClass(Parameter parameter = null)
            {
                this.m_parameter = (Parameter)null;
                if (parameter == null)
                    return;
                this.Initialize(parameter);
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
                if (this.m_parameter != null)
                    this.m_parameter.Modified -= new EventHandler(this.HeaderObject_Modified);
                this.m_parameter = parameter;
                this.mod_cvp10_hdr_aec_dataList = new List<mod_cvp10_hdr_aec_dataTypeClass>();
                // Assigning the existing count to the empty list is how wrappers for the current
                // elements get built; for example, two elements yield wrappers for parameter[0]
                // and parameter[1]. An absent child leaves the count at 0.
                if (this.m_parameter.Find("mod_cvp10_hdr_aec_data") != null) this.mod_cvp10_hdr_aec_dataCount = (uint)this.m_parameter.Find("mod_cvp10_hdr_aec_data").Count;
                this.m_parameter.Modified += new EventHandler(this.HeaderObject_Modified);
            }

            private void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (this.Modified == null)
                    return;
                // Nothing is raised when there are no subscribers.
                this.Modified((object)this, new EventArgs());
            }

            public uint mod_cvp10_hdr_aec_dataCount
            {
                get
                {
                    // Reads the list length, not the node's count.
                    return (uint)this.mod_cvp10_hdr_aec_dataList.Count;
                }
                set
                {
                    Parameter parameter = this.m_parameter["mod_cvp10_hdr_aec_data"];
                    // Resizes the node first; the loops then follow its reported count, trimming
                    // from the end or wrapping each new element.
                    parameter.Count = (int)value;
                    while (this.mod_cvp10_hdr_aec_dataList.Count > parameter.Count)
                        this.mod_cvp10_hdr_aec_dataList.RemoveAt(this.mod_cvp10_hdr_aec_dataList.Count - 1);
                    while (this.mod_cvp10_hdr_aec_dataList.Count < parameter.Count)
                        this.mod_cvp10_hdr_aec_dataList.Add(new mod_cvp10_hdr_aec_dataTypeClass(parameter[this.mod_cvp10_hdr_aec_dataList.Count]));
                }
            }

            public mod_cvp10_hdr_aec_dataTypeClass[] mod_cvp10_hdr_aec_data
            {
                get
                {
                    // Returns a copy of the list; replacing slots in it does not change this
                    // object.
                    return this.mod_cvp10_hdr_aec_dataList.ToArray();
                }
            }

            public void mod_cvp10_hdr_aec_dataInsert(int index)
            {
                Parameter parameter = this.m_parameter["mod_cvp10_hdr_aec_data"];
                // The node gains the element before the wrapper binds to parameter[index].
                parameter.Insert(index);
                this.mod_cvp10_hdr_aec_dataList.Insert(index, new mod_cvp10_hdr_aec_dataTypeClass(parameter[index]));
            }

            public void mod_cvp10_hdr_aec_dataRemoveAt(int index)
            {
                // Node first, then list, at the same index, so positions stay aligned.
                this.m_parameter["mod_cvp10_hdr_aec_data"].RemoveAt(index);
                this.mod_cvp10_hdr_aec_dataList.RemoveAt(index);
            }
        }
    }
}
