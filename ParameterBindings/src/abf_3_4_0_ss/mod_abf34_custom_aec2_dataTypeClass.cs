/*
 * Binds a node holding a trigger child and an array of entries, each wrapped as
 * mod_abf34_aec_dataTypeClass. Building each entry binds it at once, and the bindings continue
 * through its drc_gain entries and their hdr_aec entries down to region settings. So while each
 * Find along the way succeeds, binding this wrapper builds the whole nested chain of wrappers
 * eagerly. custom_aec2_dataClass keeps its list aligned with the array through the count setter,
 * Insert and RemoveAt.
 */
namespace abf_3_4_0_ss
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using ispglobalelements_ss;
    
    
    public class mod_abf34_custom_aec2_dataTypeClass
    {
        /// <summary>
        /// Trigger wrapper from ispglobalelements_ss, rebuilt from Find on every rebind.
        /// </summary>
        public ispglobalelements_ss.trigger_pt_typeClass custom_aec2_trigger;
        public mod_abf34_custom_aec2_dataTypeClass.custom_aec2_dataClass custom_aec2_data;
        protected RalnoZa.Parameter m_parameter;
        public mod_abf34_custom_aec2_dataTypeClass(RalnoZa.Parameter parameter = null)
        {
            this.m_parameter = null;
            if ((object)parameter != null)
            {
                this.Initialize(parameter);
            }
        }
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
        public event System.EventHandler Modified;
        private void Initialize(RalnoZa.Parameter parameter)
        {
            if ((object)this.m_parameter != null)
            {
                this.m_parameter.Modified -= new System.EventHandler(this.HeaderObject_Modified);
            }
            this.m_parameter = parameter;
            this.custom_aec2_trigger = new ispglobalelements_ss.trigger_pt_typeClass(this.m_parameter.Find("custom_aec2_trigger"));
            this.custom_aec2_data = new mod_abf34_custom_aec2_dataTypeClass.custom_aec2_dataClass(this.m_parameter.Find("custom_aec2_data"));
            this.m_parameter.Modified += new System.EventHandler(this.HeaderObject_Modified);
        }
        private void HeaderObject_Modified(object sender, System.EventArgs e)
        {
            if (this.Modified != null)
            {
                this.Modified((object)this, new System.EventArgs());
            }
        }

        public class custom_aec2_dataClass
        {
            protected RalnoZa.Parameter m_parameter;
            /// <summary>
            /// Holds one wrapper per array element in element order. A new list replaces it on each
            /// Initialize, so wrappers from an earlier bind are dropped from it.
            /// </summary>
            private System.Collections.Generic.List<mod_abf34_aec_dataTypeClass> mod_abf34_aec_dataList;
            public custom_aec2_dataClass(RalnoZa.Parameter parameter = null)
            {
                this.m_parameter = null;
                if ((object)parameter != null)
                {
                    this.Initialize(parameter);
                }
            }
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
            public event System.EventHandler Modified;
            private void Initialize(RalnoZa.Parameter parameter)
            {
                if ((object)this.m_parameter != null)
                {
                    this.m_parameter.Modified -= new System.EventHandler(this.HeaderObject_Modified);
                }
                this.m_parameter = parameter;
                this.mod_abf34_aec_dataList = new System.Collections.Generic.List<mod_abf34_aec_dataTypeClass>();
                // A missing child is treated as zero entries; the count setter, which looks the
                // child up by name, is then skipped.
                if (this.m_parameter.Find("mod_abf34_aec_data") != null) this.mod_abf34_aec_dataCount = (uint)this.m_parameter.Find("mod_abf34_aec_data").Count;
                this.m_parameter.Modified += new System.EventHandler(this.HeaderObject_Modified);
            }
            private void HeaderObject_Modified(object sender, System.EventArgs e)
            {
                if (this.Modified != null)
                {
                    this.Modified((object)this, new System.EventArgs());
                }
            }
            /// <summary>
            /// Reports the list length, which matches the tree only as long as the array is changed
            /// through this wrapper.
            /// </summary>
            public uint mod_abf34_aec_dataCount
            {
                get
                {
                    return (uint)this.mod_abf34_aec_dataList.Count;
                }
                set
                {
                    // The tree count is set before the list is touched, so the appended wrappers
                    // can bind to elements that now exist. Going from 1 to 3 creates wrappers for
                    // parameter[1] and parameter[2] and keeps the one at 0.
                    RalnoZa.Parameter parameter = this.m_parameter["mod_abf34_aec_data"];
                    parameter.Count = (int)value;
                    while ((long)this.mod_abf34_aec_dataList.Count > (long)((ulong)value))
                    {
                        this.mod_abf34_aec_dataList.RemoveAt(this.mod_abf34_aec_dataList.Count - 1);
                    }
                    while ((long)this.mod_abf34_aec_dataList.Count < (long)((ulong)value))
                    {
                        this.mod_abf34_aec_dataList.Add(new mod_abf34_aec_dataTypeClass(parameter[this.mod_abf34_aec_dataList.Count]));
                    }
                }
            }
            /// <summary>
            /// A snapshot copy, so entries inserted or removed later do not appear in an array
            /// already returned.
            /// </summary>
            public mod_abf34_aec_dataTypeClass[] mod_abf34_aec_data
            {
                get
                {
                    return this.mod_abf34_aec_dataList.ToArray();
                }
            }
            /// <summary>
            /// Inserting at the current count appends, and inserting at 0 puts the new wrapper
            /// first and shifts every other wrapper up one.
            /// </summary>
            public void mod_abf34_aec_dataInsert(int index)
            {
                RalnoZa.Parameter parameter = this.m_parameter["mod_abf34_aec_data"];
                parameter.Insert(index);
                this.mod_abf34_aec_dataList.Insert(index, new mod_abf34_aec_dataTypeClass(parameter[index]));
            }
            /// <summary>
            /// Tree removal happens first, and the list then drops the wrapper at the same
            /// position.
            /// </summary>
            public void mod_abf34_aec_dataRemoveAt(int index)
            {
                this.m_parameter["mod_abf34_aec_data"].RemoveAt(index);
                this.mod_abf34_aec_dataList.RemoveAt(index);
            }
        }
    }
}
