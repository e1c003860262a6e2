/*
 * Binds a Parameter node whose mod_cvp10_pre_scale_ratio_data child is an array, and keeps a list
 * of element wrappers in step with it. Initialize builds the list by assigning the existing
 * element count to the Count property, whose setter resizes both the node and the list. Insert and
 * RemoveAt change the node first and then the list at the same index, so list position i stays
 * bound to element i.
 */
using RalnoZa;
using System;
using System.Collections.Generic;
using System.Linq;

namespace cvp_1_0_0
{
    public class chromatix_cvp10_coreTypeClass
    {
        protected Parameter m_parameter;
        /// <summary>
        /// Runs parallel to the array child: entry i wraps that child's element i.
        /// </summary>
        private List<mod_cvp10_pre_scale_ratio_dataTypeClass> mod_cvp10_pre_scale_ratio_dataList;

        public chromatix_cvp10_coreTypeClass(Parameter parameter = null)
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
            this.mod_cvp10_pre_scale_ratio_dataList = new List<mod_cvp10_pre_scale_ratio_dataTypeClass>();
            // When the child is absent the list stays empty and the count reads 0. Otherwise,
            // assigning the current count, say 3, grows the empty list to three wrappers for
            // elements 0, 1 and 2.
            if (this.m_parameter.Find("mod_cvp10_pre_scale_ratio_data") != null) this.mod_cvp10_pre_scale_ratio_dataCount = (uint)this.m_parameter.Find("mod_cvp10_pre_scale_ratio_data").Count;
            this.m_parameter.Modified += new EventHandler(this.HeaderObject_Modified);
        }

        private void HeaderObject_Modified(object sender, EventArgs e)
        {
            if (this.Modified == null)
                return;
            this.Modified((object)this, new EventArgs());
        }

        public uint mod_cvp10_pre_scale_ratio_dataCount
        {
            get
            {
                return (uint)this.mod_cvp10_pre_scale_ratio_dataList.Count;
            }
            set
            {
                Parameter parameter = this.m_parameter["mod_cvp10_pre_scale_ratio_data"];
                parameter.Count = (int)value;
                // The loops compare against the node's count as read back after the assignment,
                // not against value; shrinking from 3 to 1 removes list items 2 and then 1.
                while (this.mod_cvp10_pre_scale_ratio_dataList.Count > parameter.Count)
                    this.mod_cvp10_pre_scale_ratio_dataList.RemoveAt(this.mod_cvp10_pre_scale_ratio_dataList.Count - 1);
                while (this.mod_cvp10_pre_scale_ratio_dataList.Count < parameter.Count)
                    this.mod_cvp10_pre_scale_ratio_dataList.Add(new mod_cvp10_pre_scale_ratio_dataTypeClass(parameter[this.mod_cvp10_pre_scale_ratio_dataList.Count]));
            }
        }

        public mod_cvp10_pre_scale_ratio_dataTypeClass[] mod_cvp10_pre_scale_ratio_data
        {
            get
            {
                // Returns a new array on each call, so changing its slots leaves the list alone,
                // though the wrappers inside are shared.
                return this.mod_cvp10_pre_scale_ratio_dataList.ToArray();
            }
        }

        public void mod_cvp10_pre_scale_ratio_dataInsert(int index)
        {
            Parameter parameter = this.m_parameter["mod_cvp10_pre_scale_ratio_data"];
            parameter.Insert(index);
            this.mod_cvp10_pre_scale_ratio_dataList.Insert(index, new mod_cvp10_pre_scale_ratio_dataTypeClass(parameter[index]));
        }

        public void mod_cvp10_pre_scale_ratio_dataRemoveAt(int index)
        {
            this.m_parameter["mod_cvp10_pre_scale_ratio_data"].RemoveAt(index);
            this.mod_cvp10_pre_scale_ratio_dataList.RemoveAt(index);
        }
    }
}
