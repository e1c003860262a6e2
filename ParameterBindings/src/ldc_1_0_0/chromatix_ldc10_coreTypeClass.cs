/*
 * Wraps a node that holds the array child mod_ldc10_lens_posn_data and keeps a list of element
 * wrappers aligned index for index with that array. Initialize fills the list by routing the
 * array's current size through the count setter. The count setter and the insert and remove
 * methods each change the node first and then mirror that change in the list.
 */
namespace ldc_1_0_0
{
    using RalnoZa;
    using System;
    using System.Collections.Generic;

    public class chromatix_ldc10_coreTypeClass
    {
        protected Parameter m_parameter;

        public chromatix_ldc10_coreTypeClass(Parameter parameter = null)
        {
            this.m_parameter = null;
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
            if (this.m_parameter != null)
            {
                this.m_parameter.Modified -= new EventHandler(this.HeaderObject_Modified);
            }
            this.m_parameter = parameter;
            // The list is recreated empty on each bind and filled through the count setter. For
            // example, a child with 3 elements sets the count to 3, which appends wrappers for
            // elements 0, 1 and 2; with no such child the list stays empty and the count reads 0.
            this.mod_ldc10_lens_posn_dataList = new List<mod_ldc10_lens_posn_dataTypeClass>();
            if (this.m_parameter.Find("mod_ldc10_lens_posn_data") != null) this.mod_ldc10_lens_posn_dataCount = (uint)this.m_parameter.Find("mod_ldc10_lens_posn_data").Count;
            this.m_parameter.Modified += new EventHandler(this.HeaderObject_Modified);
        }

        private void HeaderObject_Modified(object sender, EventArgs e)
        {
            if (this.Modified != null)
            {
                this.Modified(this, new EventArgs());
            }
        }

        public uint mod_ldc10_lens_posn_dataCount
        {
            get
            {
                return (uint)this.mod_ldc10_lens_posn_dataList.Count;
            }
            set
            {
                Parameter parameter = this.m_parameter["mod_ldc10_lens_posn_data"];
                // The uint is narrowed to int unchecked, so values above int.MaxValue become
                // negative. The loops then compare against parameter.Count as read back from the
                // node, so the list follows whatever count the node ends up with.
                parameter.Count = (int)value;
                while (this.mod_ldc10_lens_posn_dataList.Count > parameter.Count)
                {
                    this.mod_ldc10_lens_posn_dataList.RemoveAt(this.mod_ldc10_lens_posn_dataList.Count - 1);
                }
                while (this.mod_ldc10_lens_posn_dataList.Count < parameter.Count)
                {
                    // Each new wrapper takes the element at the current list length, which keeps
                    // wrapper i bound to element i.
                    this.mod_ldc10_lens_posn_dataList.Add(new mod_ldc10_lens_posn_dataTypeClass(parameter[this.mod_ldc10_lens_posn_dataList.Count]));
                }
            }
        }

        public mod_ldc10_lens_posn_dataTypeClass[] mod_ldc10_lens_posn_data
        {
            get
            {
                // Returns a copy of the list, so later inserts or removals do not change an array
                // already handed out.
                return this.mod_ldc10_lens_posn_dataList.ToArray();
            }
        }

        public void mod_ldc10_lens_posn_dataInsert(int index)
        {
            Parameter parameter = this.m_parameter["mod_ldc10_lens_posn_data"];
            parameter.Insert(index);
            this.mod_ldc10_lens_posn_dataList.Insert(index, new mod_ldc10_lens_posn_dataTypeClass(parameter[index]));
        }

        public void mod_ldc10_lens_posn_dataRemoveAt(int index)
        {
            // The node is changed first, so if removal at that index fails there, the list is left
            // as it was.
            this.m_parameter["mod_ldc10_lens_posn_data"].RemoveAt(index);
            this.mod_ldc10_lens_posn_dataList.RemoveAt(index);
        }

        private List<mod_ldc10_lens_posn_dataTypeClass> mod_ldc10_lens_posn_dataList;
    }
}
