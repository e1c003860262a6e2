/*
 * Binds a node holding a trigger child and an array whose entries are each wrapped as
 * mod_abf34_hdr_aec_dataTypeClass. drc_gain_dataClass mirrors that array with a list of wrappers.
 * Initialize builds one wrapper per existing element, the count setter grows or trims both sides,
 * and Insert and RemoveAt edit the tree and then the list at one index. Each level relays only its
 * own node's Modified event.
 */
namespace abf_3_4_0_ss
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using ispglobalelements_ss;
    
    
    public class mod_abf34_drc_gain_dataTypeClass
    {
        /// <summary>
        /// Built from Find and replaced on every rebind; the type comes from ispglobalelements_ss.
        /// </summary>
        public ispglobalelements_ss.trigger_pt_typeClass drc_gain_trigger;
        public mod_abf34_drc_gain_dataTypeClass.drc_gain_dataClass drc_gain_data;

        /// <summary>
        /// Null until bound, and Initialize dereferences it as soon as it is assigned, so a null
        /// passed to the Parameter setter throws there.
        /// </summary>
        protected RalnoZa.Parameter m_parameter;
        public mod_abf34_drc_gain_dataTypeClass(RalnoZa.Parameter parameter = null)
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
            this.drc_gain_trigger = new ispglobalelements_ss.trigger_pt_typeClass(this.m_parameter.Find("drc_gain_trigger"));
            this.drc_gain_data = new mod_abf34_drc_gain_dataTypeClass.drc_gain_dataClass(this.m_parameter.Find("drc_gain_data"));
            this.m_parameter.Modified += new System.EventHandler(this.HeaderObject_Modified);
        }

        private void HeaderObject_Modified(object sender, System.EventArgs e)
        {
            if (this.Modified != null)
            {
                this.Modified((object)this, new System.EventArgs());
            }
        }

        public class drc_gain_dataClass
        {
            protected RalnoZa.Parameter m_parameter;
            /// <summary>
            /// Parallel list of element wrappers. Its order follows the array because every change
            /// goes through the count setter, Insert or RemoveAt at matching positions.
            /// </summary>
            private System.Collections.Generic.List<mod_abf34_hdr_aec_dataTypeClass> mod_abf34_hdr_aec_dataList;
            public drc_gain_dataClass(RalnoZa.Parameter parameter = null)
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
                this.mod_abf34_hdr_aec_dataList = new System.Collections.Generic.List<mod_abf34_hdr_aec_dataTypeClass>();
                // A missing array child counts as zero; the count setter indexes the child, so it
                // is skipped then.
                if (this.m_parameter.Find("mod_abf34_hdr_aec_data") != null) this.mod_abf34_hdr_aec_dataCount = (uint)this.m_parameter.Find("mod_abf34_hdr_aec_data").Count;
                this.m_parameter.Modified += new System.EventHandler(this.HeaderObject_Modified);
            }
            private void HeaderObject_Modified(object sender, System.EventArgs e)
            {
                if (this.Modified != null)
                {
                    this.Modified((object)this, new System.EventArgs());
                }
            }

            public uint mod_abf34_hdr_aec_dataCount
            {
                get
                {
                    // Counts wrappers rather than tree elements, so direct edits to the array node
                    // are not seen here until this wrapper is rebound.
                    return (uint)this.mod_abf34_hdr_aec_dataList.Count;
                }
                set
                {
                    // The child is resolved by name on every call and resized before the list is.
                    // With value 0, every wrapper is removed and the second loop does nothing.
                    RalnoZa.Parameter parameter = this.m_parameter["mod_abf34_hdr_aec_data"];
                    parameter.Count = (int)value;
                    // Both sides are widened to long, so the int list count and the uint value
                    // compare without sign trouble.
                    while ((long)this.mod_abf34_hdr_aec_dataList.Count > (long)((ulong)value))
                    {
                        this.mod_abf34_hdr_aec_dataList.RemoveAt(this.mod_abf34_hdr_aec_dataList.Count - 1);
                    }
                    while ((long)this.mod_abf34_hdr_aec_dataList.Count < (long)((ulong)value))
                    {
                        this.mod_abf34_hdr_aec_dataList.Add(new mod_abf34_hdr_aec_dataTypeClass(parameter[this.mod_abf34_hdr_aec_dataList.Count]));
                    }
                }
            }
            /// <summary>
            /// Returns a fresh array, and the wrapper objects in it are the same ones the list
            /// holds.
            /// </summary>
            public mod_abf34_hdr_aec_dataTypeClass[] mod_abf34_hdr_aec_data
            {
                get
                {
                    return this.mod_abf34_hdr_aec_dataList.ToArray();
                }
            }
            /// <summary>
            /// The tree gets the new node before parameter[index] is read, so the wrapper built
            /// here binds to the inserted element.
            /// </summary>
            public void mod_abf34_hdr_aec_dataInsert(int index)
            {
                RalnoZa.Parameter parameter = this.m_parameter["mod_abf34_hdr_aec_data"];
                parameter.Insert(index);
                this.mod_abf34_hdr_aec_dataList.Insert(index, new mod_abf34_hdr_aec_dataTypeClass(parameter[index]));
            }
            /// <summary>
            /// The same index is removed from the tree and then from the list, so positions in both
            /// stay matched.
            /// </summary>
            public void mod_abf34_hdr_aec_dataRemoveAt(int index)
            {
                this.m_parameter["mod_abf34_hdr_aec_data"].RemoveAt(index);
                this.mod_abf34_hdr_aec_dataList.RemoveAt(index);
            }
        }
    }
}
