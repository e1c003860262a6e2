/*
 * Binds a Parameter node with a trigger child and an hdr_aec_data child, and relays the node's
 * Modified event with this object as sender. The nested hdr_aec_dataClass keeps a list of
 * mod_cvp10_aec_dataTypeClass wrappers aligned with its mod_cvp10_aec_data array child. Its Count
 * setter resizes the node and then trims or extends the list, and Initialize reuses that setter to
 * build wrappers for the existing elements. Insert and RemoveAt change the node before the list,
 * at the same index.
 */
using RalnoZa;
using ispglobalelements;
using System;
using System.Collections.Generic;
using System.Linq;

namespace cvp_1_0_0
{
    public class mod_cvp10_hdr_aec_dataTypeClass
    {
        public trigger_pt_type_aec_hdrClass hdr_aec_trigger;
        /// <summary>
        /// Replaced with a new wrapper each time the Parameter setter runs.
        /// </summary>
        public mod_cvp10_hdr_aec_dataTypeClass.hdr_aec_dataClass hdr_aec_data;
        protected Parameter m_parameter;

        public mod_cvp10_hdr_aec_dataTypeClass(Parameter parameter = null)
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
            this.hdr_aec_trigger = new trigger_pt_type_aec_hdrClass(this.m_parameter.Find("hdr_aec_trigger"));
            // A null result from Find leaves hdr_aec_data unbound, because its constructor returns
            // early on null.
            this.hdr_aec_data = new mod_cvp10_hdr_aec_dataTypeClass.hdr_aec_dataClass(this.m_parameter.Find("hdr_aec_data"));
            this.m_parameter.Modified += new EventHandler(this.HeaderObject_Modified);
        }

        private void HeaderObject_Modified(object sender, EventArgs e)
        {
            if (this.Modified == null)
                return;
            this.Modified((object)this, new EventArgs());
        }

        public class hdr_aec_dataClass
        {
            protected Parameter m_parameter;
            /// <summary>
            /// Entry i wraps element i of the mod_cvp10_aec_data child; the list is recreated empty
            /// on each bind.
            /// </summary>
            private List<mod_cvp10_aec_dataTypeClass> mod_cvp10_aec_dataList;

            public hdr_aec_dataClass(Parameter parameter = null)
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
                this.mod_cvp10_aec_dataList = new List<mod_cvp10_aec_dataTypeClass>();
                // Without the child, the list stays empty and the count is 0; with four existing
                // elements, the setter adds wrappers for indices 0 through 3.
                if (this.m_parameter.Find("mod_cvp10_aec_data") != null) this.mod_cvp10_aec_dataCount = (uint)this.m_parameter.Find("mod_cvp10_aec_data").Count;
                this.m_parameter.Modified += new EventHandler(this.HeaderObject_Modified);
            }

            private void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (this.Modified == null)
                    return;
                this.Modified((object)this, new EventArgs());
            }

            public uint mod_cvp10_aec_dataCount
            {
                get
                {
                    return (uint)this.mod_cvp10_aec_dataList.Count;
                }
                set
                {
                    Parameter parameter = this.m_parameter["mod_cvp10_aec_data"];
                    // Growing from 2 to 4 first resizes the node, then the second loop wraps
                    // parameter[2] and parameter[3]; both loops follow the node's count after the
                    // assignment.
                    parameter.Count = (int)value;
                    while (this.mod_cvp10_aec_dataList.Count > parameter.Count)
                        this.mod_cvp10_aec_dataList.RemoveAt(this.mod_cvp10_aec_dataList.Count - 1);
                    while (this.mod_cvp10_aec_dataList.Count < parameter.Count)
                        this.mod_cvp10_aec_dataList.Add(new mod_cvp10_aec_dataTypeClass(parameter[this.mod_cvp10_aec_dataList.Count]));
                }
            }

            public mod_cvp10_aec_dataTypeClass[] mod_cvp10_aec_data
            {
                get
                {
                    // Returns a fresh copy of the list on each call; the wrapper objects are
                    // shared.
                    return this.mod_cvp10_aec_dataList.ToArray();
                }
            }

            public void mod_cvp10_aec_dataInsert(int index)
            {
                Parameter parameter = this.m_parameter["mod_cvp10_aec_data"];
                // The node is changed first so that parameter[index] exists when the new wrapper
                // binds to it.
                parameter.Insert(index);
                this.mod_cvp10_aec_dataList.Insert(index, new mod_cvp10_aec_dataTypeClass(parameter[index]));
            }

            public void mod_cvp10_aec_dataRemoveAt(int index)
            {
                // Removing from both at the same index keeps list positions matched to element
                // positions.
                this.m_parameter["mod_cvp10_aec_data"].RemoveAt(index);
                this.mod_cvp10_aec_dataList.RemoveAt(index);
            }
        }
    }
}
