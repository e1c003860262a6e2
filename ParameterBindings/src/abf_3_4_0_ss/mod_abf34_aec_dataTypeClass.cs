/*
 * Binds a tree node that has a trigger child and a data child whose array entries are each wrapped
 * as mod_abf34_drc_gain_dataTypeClass. aec_dataClass keeps a list of those wrappers in step with
 * the array. Initialize fills the list from the tree's count, the count setter resizes both the
 * tree and the list, and Insert and RemoveAt change the tree first and then the list at the same
 * index. Modified is relayed per wrapper, one level at a time, and no wrapper subscribes to its
 * children's events.
 */
namespace abf_3_4_0_ss
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using globalelements;
    
    
    public class mod_abf34_aec_dataTypeClass
    {
        /// <summary>
        /// Built from Find like the data wrapper, from a type in globalelements, and rebuilt on
        /// every rebind.
        /// </summary>
        public globalelements.trigger_pt_type_aecClass aec_trigger;
        public mod_abf34_aec_dataTypeClass.aec_dataClass aec_data;
        protected RalnoZa.Parameter m_parameter;
        public mod_abf34_aec_dataTypeClass(RalnoZa.Parameter parameter = null)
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
            this.aec_trigger = new globalelements.trigger_pt_type_aecClass(this.m_parameter.Find("aec_trigger"));
            this.aec_data = new mod_abf34_aec_dataTypeClass.aec_dataClass(this.m_parameter.Find("aec_data"));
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
        /// Owns the list that parallels the array child. Its count getter reports the list's size
        /// rather than the tree's, so changes other code makes to the array node show up only after
        /// this wrapper is rebound.
        /// </summary>
        public class aec_dataClass
        {

            protected RalnoZa.Parameter m_parameter;
            private System.Collections.Generic.List<mod_abf34_drc_gain_dataTypeClass> mod_abf34_drc_gain_dataList;
            public aec_dataClass(RalnoZa.Parameter parameter = null)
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
                this.mod_abf34_drc_gain_dataList = new System.Collections.Generic.List<mod_abf34_drc_gain_dataTypeClass>();
                // A missing child gives zero entries; the setter below indexes the child by name,
                // so it is only used when the child exists.
                if (this.m_parameter.Find("mod_abf34_drc_gain_data") != null) this.mod_abf34_drc_gain_dataCount = (uint)this.m_parameter.Find("mod_abf34_drc_gain_data").Count;
                this.m_parameter.Modified += new System.EventHandler(this.HeaderObject_Modified);
            }
            private void HeaderObject_Modified(object sender, System.EventArgs e)
            {
                if (this.Modified != null)
                {
                    this.Modified((object)this, new System.EventArgs());
                }
            }
            public uint mod_abf34_drc_gain_dataCount
            {
                get
                {
                    return (uint)this.mod_abf34_drc_gain_dataList.Count;
                }
                set
                {
                    // Resizes the tree first and then the list. Shrinking removes wrappers from
                    // the end and growing appends one wrapper per new index: setting 2 on a list
                    // of 4 drops the wrappers at 3 and 2, and setting 4 on a list of 2 adds
                    // wrappers bound to parameter[2] and parameter[3].
                    RalnoZa.Parameter parameter = this.m_parameter["mod_abf34_drc_gain_data"];
                    parameter.Count = (int)value;
                    while ((long)this.mod_abf34_drc_gain_dataList.Count > (long)((ulong)value))
                    {
                        this.mod_abf34_drc_gain_dataList.RemoveAt(this.mod_abf34_drc_gain_dataList.Count - 1);
                    }
                    while ((long)this.mod_abf34_drc_gain_dataList.Count < (long)((ulong)value))
                    {
                        this.mod_abf34_drc_gain_dataList.Add(new mod_abf34_drc_gain_dataTypeClass(parameter[this.mod_abf34_drc_gain_dataList.Count]));
                    }
                }
            }
            /// <summary>
            /// Returns a new array on each call, so reordering it leaves the list untouched, though
            /// the wrapper objects inside are shared.
            /// </summary>
            public mod_abf34_drc_gain_dataTypeClass[] mod_abf34_drc_gain_data
            {
                get
                {
                    return this.mod_abf34_drc_gain_dataList.ToArray();
                }
            }
            /// <summary>
            /// The node is inserted into the tree before parameter[index] is read, so the new
            /// wrapper binds to the new element; later wrappers shift up one and keep their own
            /// nodes.
            /// </summary>
            public void mod_abf34_drc_gain_dataInsert(int index)
            {
                RalnoZa.Parameter parameter = this.m_parameter["mod_abf34_drc_gain_data"];
                parameter.Insert(index);
                this.mod_abf34_drc_gain_dataList.Insert(index, new mod_abf34_drc_gain_dataTypeClass(parameter[index]));
            }
            /// <summary>
            /// Removes at the same index from the tree and then from the list, keeping the two
            /// aligned; each remaining wrapper keeps the node it was built with.
            /// </summary>
            public void mod_abf34_drc_gain_dataRemoveAt(int index)
            {
                this.m_parameter["mod_abf34_drc_gain_data"].RemoveAt(index);
                this.mod_abf34_drc_gain_dataList.RemoveAt(index);
            }
        }
    }
}
