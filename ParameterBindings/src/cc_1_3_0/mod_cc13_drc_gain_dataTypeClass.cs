/*
 * Binds one DRC gain entry: a trigger wrapper over "drc_gain_trigger" and a drc_gain_dataClass
 * over "drc_gain_data". drc_gain_dataClass keeps a List of mod_cc13_hdr_aec_dataTypeClass wrappers
 * in step with the "mod_cc13_hdr_aec_data" list child. Binding sizes that list from the node, and
 * resizing, inserting and removing edit the node first and then the wrapper list at the same
 * position. Each level re-raises its own node's Modified with itself as sender.
 */
namespace cc_1_3_0
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using RalnoZa;

    public class mod_cc13_drc_gain_dataTypeClass
    {
        public ispglobalelements.trigger_pt_typeClass drc_gain_trigger;
        public drc_gain_dataClass drc_gain_data;

        protected Parameter m_parameter = null;

        /// <summary>
        /// chromatix_cc13_coreTypeClass calls this with param[i] for each list entry it builds.
        /// </summary>
        public mod_cc13_drc_gain_dataTypeClass(Parameter parameter = null)
        {
            m_parameter = null;
            if (parameter != null)
            {
                Initialize(parameter);
            }
        }

        public Parameter Parameter {
            get
            {
                return this.m_parameter; 
            }
            set
            {
                Initialize(value);
            }
        }

        public event EventHandler Modified;

        private void Initialize(Parameter parameter) 
        {
            if (m_parameter != null)
                m_parameter.Modified -= new EventHandler(HeaderObject_Modified);

            m_parameter = parameter;

            // Both children are replaced on every bind, so earlier references keep pointing at the
            // old children.
            this.drc_gain_trigger = 
                new ispglobalelements.trigger_pt_typeClass(m_parameter.Find("drc_gain_trigger"));
            this.drc_gain_data = 
                new drc_gain_dataClass(m_parameter.Find("drc_gain_data"));

            m_parameter.Modified += new EventHandler(HeaderObject_Modified);
        }

        private void HeaderObject_Modified(object sender, EventArgs e)
        {
            if (Modified != null)
                Modified(this, new EventArgs());
        }

        public class drc_gain_dataClass
        {
            protected Parameter m_parameter = null;
            /// <summary>
            /// Wrapper i is bound to entry i of the list child, and the list is null until the
            /// first bind.
            /// </summary>
            private List<mod_cc13_hdr_aec_dataTypeClass> mod_cc13_hdr_aec_dataList;

        public drc_gain_dataClass(Parameter parameter = null)
        {
            m_parameter = null;
            if (parameter != null)
            {
             Initialize(parameter);
            }
        }

        public Parameter Parameter {
            get
            {
                return this.m_parameter; 
            }
            set
            {
                Initialize(value);
            }
        }

        public event EventHandler Modified;

        private void Initialize(Parameter parameter) 
        {
            if (m_parameter != null)
                m_parameter.Modified -= new EventHandler(HeaderObject_Modified);

            m_parameter = parameter;
                // Starting from an empty list makes the Count setter below create a wrapper for
                // every entry already in the node.
                mod_cc13_hdr_aec_dataList = new List<mod_cc13_hdr_aec_dataTypeClass>();
                // Find runs once here and its result is reused for the count. A missing list child
                // leaves zero wrappers.
                Parameter found = m_parameter.Find("mod_cc13_hdr_aec_data");
                // The count read from the node is passed to the setter, and the setter is what
                // creates the wrappers.
                if (found != null) mod_cc13_hdr_aec_dataCount = (uint)found.Count;

            m_parameter.Modified += new EventHandler(HeaderObject_Modified);
        }

        private void HeaderObject_Modified(object sender, EventArgs e)
        {
            if (Modified != null)
                Modified(this, new EventArgs());
        }
            /// <summary>
            /// Example: with 4 wrappers, setting 2 sets the node count to 2 and removes wrappers 3
            /// and 2 from the end. Setting 6 instead adds wrappers for list[4] and list[5].
            /// Trimming works from the end, so the wrappers that remain keep their indices.
            /// </summary>
            public uint mod_cc13_hdr_aec_dataCount { 
                get
                {
                     return (uint)mod_cc13_hdr_aec_dataList.Count;
                }
                set
                {
                    RalnoZa.Parameter list = m_parameter["mod_cc13_hdr_aec_data"];
                    // In the default unchecked context, a uint above int.MaxValue wraps to a
                    // negative int here.
                    list.Count = (int)value;
                    while (mod_cc13_hdr_aec_dataList.Count > list.Count)
                    {
                        mod_cc13_hdr_aec_dataList.RemoveAt(mod_cc13_hdr_aec_dataList.Count - 1);
                    }
                    while (mod_cc13_hdr_aec_dataList.Count < list.Count)
                    {
                        mod_cc13_hdr_aec_dataList.Add(new mod_cc13_hdr_aec_dataTypeClass(list[mod_cc13_hdr_aec_dataList.Count]));
                    }
                }
            }
            public mod_cc13_hdr_aec_dataTypeClass[] mod_cc13_hdr_aec_data { 
                get
                {
                    // Returns a fresh array on each call, so the array cannot be used to change
                    // the wrapper list.
                    return mod_cc13_hdr_aec_dataList.ToArray();
                }
            } 
            public void mod_cc13_hdr_aec_dataInsert(int index)
            {
                RalnoZa.Parameter list = m_parameter["mod_cc13_hdr_aec_data"];
                // The node gains the entry first so that list[index] exists when its wrapper is
                // created, and the wrapper goes in at the same position.
                list.Insert(index);
                mod_cc13_hdr_aec_dataList.Insert(index, new mod_cc13_hdr_aec_dataTypeClass(list[index]));
            }
            public void mod_cc13_hdr_aec_dataRemoveAt(int index) 
            {
                 // The node entry is removed first, so if that call throws, the wrapper list is
                 // left untouched.
                 m_parameter["mod_cc13_hdr_aec_data"].RemoveAt(index);    
                 mod_cc13_hdr_aec_dataList.RemoveAt(index);
            }
        }

    }
}
