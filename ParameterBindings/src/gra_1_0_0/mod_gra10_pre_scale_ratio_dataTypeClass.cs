using System;
using System.Collections.Generic;
using System.Linq;

using RalnoZa;

namespace gra_1_0_0
{
    /// <summary>
    /// Wraps one pre-scale ratio entry: a trigger point plus a nested data block holding a
    /// resizable array of AEC entries.
    /// </summary>
    public class mod_gra10_pre_scale_ratio_dataTypeClass
    {

        public ispglobalelements.trigger_pt_typeClass pre_scale_ratio_trigger;
        // class pre_scale_ratio_dataClass
        public class pre_scale_ratio_dataClass
        {
            protected RalnoZa.Parameter m_parameter = null;

            /// <summary>
            /// With a null parameter nothing is bound, so every member stays null until Parameter
            /// is set.
            /// </summary>
            public pre_scale_ratio_dataClass(RalnoZa.Parameter parameter = null)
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
            /// Must be given a non-null parameter; it is dereferenced straight away, and a null
            /// value throws NullReferenceException.
            /// </summary>
            private void Initialize(RalnoZa.Parameter parameter)
            {
                // Unregister handler from any old parameter.
                if (m_parameter != null)
                {
                    // Detaches from the previous node first, so rebinding never leaves the old
                    // tree raising Modified on this object.
                    m_parameter.Modified -= new EventHandler(this.HeaderObject_Modified);
                }
                m_parameter = parameter;

                // Setup the array helpers.
                this.mod_gra10_aec_dataList = new List<mod_gra10_aec_dataTypeClass>();
                // Set the array count to the number of elements present in the header file.
                {
                    // Get array parameter, may be null.
                    RalnoZa.Parameter param = m_parameter.Find("mod_gra10_aec_data");
                    // A missing array node counts as zero; the count setter indexes the node by
                    // name, so it is only used when the node exists.
                    if (param != null) this.mod_gra10_aec_dataCount = (uint)param.Count;
                }

                m_parameter.Modified += new EventHandler(this.HeaderObject_Modified);
            }

            /// <summary>
            /// Re-raises the node's change as this wrapper's own Modified, with this wrapper as
            /// sender.
            /// </summary>
            private void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (Modified != null)
                {
                    Modified.Invoke(this, new EventArgs());
                }
            }
            #region Array helpers and fields for array of mod_gra10_aec_data

            private List<mod_gra10_aec_dataTypeClass> mod_gra10_aec_dataList;
            /// <summary>
            /// Gets or sets the number of available items in the mod_gra10_aec_data array.
            /// </summary>
            public uint mod_gra10_aec_dataCount
            {
                // Get count from parameter array count, and helper list.
                get { return (uint)this.mod_gra10_aec_dataList.Count; }

                // Change the number of elements by adding/removing parameter elements.
                set
                {
                    // The parameter array is resized first; the helper list is then trimmed or
                    // grown until its count equals the array's count, so the two stay in step by
                    // index.
                    RalnoZa.Parameter array = m_parameter["mod_gra10_aec_data"];
                    array.Count = (int)value; // Set parameter array element count.
                    // Trim the helper array if needed.
                    while (this.mod_gra10_aec_dataList.Count > array.Count)
                    {
                        this.mod_gra10_aec_dataList.RemoveAt(this.mod_gra10_aec_dataList.Count - 1);
                    }
                    // Grow the helper array to match the parameter.
                    while (this.mod_gra10_aec_dataList.Count < array.Count)
                    {
                        // Each new helper wraps the array element at the index it will occupy, for
                        // example element 2 when the list holds 2 items.
                        this.mod_gra10_aec_dataList.Add(new mod_gra10_aec_dataTypeClass(array[this.mod_gra10_aec_dataList.Count]));
                    }
                }
            }

            /// <summary>
            /// Gets an array containing the available items.
            /// </summary>
            public mod_gra10_aec_dataTypeClass[] mod_gra10_aec_data
            {
                // Returns a copy, so changing the returned array does not add or remove elements;
                // use the count, insert and remove members instead.
                get { return this.mod_gra10_aec_dataList.ToArray(); }
            }
            /// <summary>
            /// Inserts a new mod_gra10_aec_data element at the specified index.
            /// </summary>
            /// <param name="index">Index of where to insert the new element.</param>
            public void mod_gra10_aec_dataInsert(int index)
            {
                RalnoZa.Parameter array = m_parameter["mod_gra10_aec_data"]; // Get array parameter.
                // The parameter element is inserted before the helper, so array[index] already
                // refers to the new element when the helper is built.
                array.Insert(index); // Insert new parameter array element.
                // Insert a new helper at the same index.
                this.mod_gra10_aec_dataList.Insert(index, new mod_gra10_aec_dataTypeClass(array[index]));
            }
            /// <summary>
            /// Removes the mod_gra10_aec_data element at the specified index.
            /// </summary>
            /// <param name="index">Index of which element to remove.</param>
            public void mod_gra10_aec_dataRemoveAt(int index)
            {
                RalnoZa.Parameter array = m_parameter["mod_gra10_aec_data"]; // Get array parameter.
                // Both removals use the same index, which keeps every helper paired with its
                // element.
                array.RemoveAt(index); // Remove parameter array element.
                // Remove the helper at the same index.
                this.mod_gra10_aec_dataList.RemoveAt(index);
            }
            #endregion // Array helpers and fields for array of mod_gra10_aec_data

        } // class pre_scale_ratio_dataClass

        public pre_scale_ratio_dataClass pre_scale_ratio_data;

        protected RalnoZa.Parameter m_parameter = null;

        public mod_gra10_pre_scale_ratio_dataTypeClass(RalnoZa.Parameter parameter = null)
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
        /// Builds fresh child wrappers on each bind; handlers attached to the earlier children are
        /// not moved across.
        /// </summary>
        private void Initialize(RalnoZa.Parameter parameter)
        {
            // Unregister handler from any old parameter.
            if (m_parameter != null)
            {
                m_parameter.Modified -= new EventHandler(this.HeaderObject_Modified);
            }
            m_parameter = parameter;


            // Setup the inherited structure classes.
            pre_scale_ratio_trigger = new ispglobalelements.trigger_pt_typeClass(m_parameter.Find("pre_scale_ratio_trigger"));
            // Find may return null; the child wrapper then stays unbound and its members are null.
            pre_scale_ratio_data = new pre_scale_ratio_dataClass(m_parameter.Find("pre_scale_ratio_data"));

            // Signal PropertyChanged on header objects.
            m_parameter.Modified += new EventHandler(this.HeaderObject_Modified);
        }

        private void HeaderObject_Modified(object sender, EventArgs e)
        {
            if (Modified != null)
            {
                Modified.Invoke(this, new EventArgs());
            }
        }
    } // class mod_gra10_pre_scale_ratio_dataTypeClass
} // namespace gra_1_0_0
