using System;
using System.Collections.Generic;
using System.Linq;

using RalnoZa;

namespace gra_1_0_0
{
    /// <summary>
    /// Holds the core pre-scale ratio entries as a list of helpers kept parallel to the parameter
    /// array.
    /// </summary>
    public class chromatix_gra10_coreTypeClass
    {
        protected RalnoZa.Parameter m_parameter = null;

        public chromatix_gra10_coreTypeClass(RalnoZa.Parameter parameter = null)
        {
            if (parameter != null)
            {
                this.Initialize(parameter);
            }
        }

        public RalnoZa.Parameter Parameter
        {
            get { return (RalnoZa.Parameter)m_parameter; }
            set { this.Initialize(value); }
        }
        public event EventHandler Modified;

        /// <summary>
        /// Needs a non-null parameter; the helper list is recreated, so earlier helper objects no
        /// longer track this wrapper.
        /// </summary>
        private void Initialize(RalnoZa.Parameter parameter)
        {
            // Unregister handler from any old parameter.
            if (m_parameter != null)
            {
                m_parameter.Modified -= new EventHandler(this.HeaderObject_Modified);
            }
            m_parameter = parameter;

            // Setup the array helpers.
            this.mod_gra10_pre_scale_ratio_dataList = new List<mod_gra10_pre_scale_ratio_dataTypeClass>();
            // Set the array count to the number of elements present in the header file.
            {
                // Get array parameter, may be null.
                RalnoZa.Parameter param = m_parameter.Find("mod_gra10_pre_scale_ratio_data");
                // Setting the count here fills the helper list to match the existing elements; a
                // missing node gives zero.
                if (param != null) this.mod_gra10_pre_scale_ratio_dataCount = (uint)param.Count;
            }

            m_parameter.Modified += new EventHandler(this.HeaderObject_Modified);
        }

        private void HeaderObject_Modified(object sender, EventArgs e)
        {
            if (Modified != null)
            {
                Modified.Invoke(this, new EventArgs());
            }
        }
        #region Array helpers and fields for array of mod_gra10_pre_scale_ratio_data

        private List<mod_gra10_pre_scale_ratio_dataTypeClass> mod_gra10_pre_scale_ratio_dataList;
        /// <summary>
        /// Gets or sets the number of available items in the mod_gra10_pre_scale_ratio_data array.
        /// </summary>
        public uint mod_gra10_pre_scale_ratio_dataCount
        {
            // Get count from parameter array count, and helper list.
            get { return (uint)this.mod_gra10_pre_scale_ratio_dataList.Count; }

            // Change the number of elements by adding/removing parameter elements.
            set
            {
                // The parameter is resized first and the list then follows it, so after setting,
                // the getter reports array.Count.
                RalnoZa.Parameter array = m_parameter["mod_gra10_pre_scale_ratio_data"];
                array.Count = (int)value; // Set parameter array element count.
                // Trim the helper array if needed.
                while (this.mod_gra10_pre_scale_ratio_dataList.Count > array.Count)
                {
                    this.mod_gra10_pre_scale_ratio_dataList.RemoveAt(this.mod_gra10_pre_scale_ratio_dataList.Count - 1);
                }
                // Grow the helper array to match the parameter.
                while (this.mod_gra10_pre_scale_ratio_dataList.Count < array.Count)
                {
                    // The helper added at position n wraps array[n]; for a count of 3 the helpers
                    // wrap elements 0, 1 and 2.
                    this.mod_gra10_pre_scale_ratio_dataList.Add(new mod_gra10_pre_scale_ratio_dataTypeClass(array[this.mod_gra10_pre_scale_ratio_dataList.Count]));
                }
            }
        }

        /// <summary>
        /// Gets an array containing the available items.
        /// </summary>
        public mod_gra10_pre_scale_ratio_dataTypeClass[] mod_gra10_pre_scale_ratio_data
        {
            // A snapshot copy; later inserts or removals do not show up in an array taken earlier.
            get { return this.mod_gra10_pre_scale_ratio_dataList.ToArray(); }
        }
        /// <summary>
        /// Inserts a new mod_gra10_pre_scale_ratio_data element at the specified index.
        /// </summary>
        /// <param name="index">Index of where to insert the new element.</param>
        public void mod_gra10_pre_scale_ratio_dataInsert(int index)
        {
            RalnoZa.Parameter array = m_parameter["mod_gra10_pre_scale_ratio_data"]; // Get array parameter.
            // The element must exist before the helper is built over array[index].
            array.Insert(index); // Insert new parameter array element.
            // Insert a new helper at the same index.
            this.mod_gra10_pre_scale_ratio_dataList.Insert(index, new mod_gra10_pre_scale_ratio_dataTypeClass(array[index]));
        }
        /// <summary>
        /// Removes the mod_gra10_pre_scale_ratio_data element at the specified index.
        /// </summary>
        /// <param name="index">Index of which element to remove.</param>
        public void mod_gra10_pre_scale_ratio_dataRemoveAt(int index)
        {
            RalnoZa.Parameter array = m_parameter["mod_gra10_pre_scale_ratio_data"]; // Get array parameter.
            // The index must be valid for both the parameter array and the list, since both remove
            // at the same position.
            array.RemoveAt(index); // Remove parameter array element.
            // Remove the helper at the same index.
            this.mod_gra10_pre_scale_ratio_dataList.RemoveAt(index);
        }
        #endregion // Array helpers and fields for array of mod_gra10_pre_scale_ratio_data

    } // class chromatix_gra10_coreTypeClass
} // namespace gra_1_0_0
