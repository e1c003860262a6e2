/*
 * Wraps one DRC-gain entry: a trigger built from "drc_gain_trigger" and a drc_gain_dataClass built
 * from "drc_gain_data", both replaced whenever a node is bound. drc_gain_dataClass in turn keeps a
 * list of mod_ltm14_hdr_aec_dataTypeClass wrappers aligned by index with the children of its
 * "mod_ltm14_hdr_aec_data" entry. Each wrapper in that list goes on to hold its own AEC entries,
 * so a DRC-gain entry leads to HDR AEC entries and then to AEC entries. Each class forwards only
 * its own node's Modified event, with itself as sender.
 */
using RalnoZa;
using System;

namespace ltm_1_4_0
{
    /// <summary>mod_ltm14_drc_gain_dataType</summary>
    public class mod_ltm14_drc_gain_dataTypeClass
    {
        /// <summary>drc_gain_triggerType</summary>
        public ispglobalelements.trigger_pt_typeClass drc_gain_trigger;
        /// <summary>drc_gain_dataType</summary>
        public mod_ltm14_drc_gain_dataTypeClass.drc_gain_dataClass drc_gain_data;

        /// <summary>mod_ltm14_drc_gain_dataTypeClass constructor</summary>
        public mod_ltm14_drc_gain_dataTypeClass(RalnoZa.Parameter parameter = null)
        {
            // A null argument leaves both child fields null until Parameter is assigned.
            m_parameter = null;
            if (parameter != null)
            {
                Initialize(parameter);
            }
        }

        /// <summary>mod_ltm14_drc_gain_dataTypeClass parameter</summary>
        public RalnoZa.Parameter Parameter
        {
            set { Initialize(value); }
            get { return m_parameter; }
        }

        /// <summary>Occurs when parameter changes</summary>
        public event EventHandler Modified;

        private void Initialize(RalnoZa.Parameter parameter)
        {
            if (m_parameter != null)
            {
                m_parameter.Modified -= new EventHandler(HeaderObject_Modified);
            }
            m_parameter = parameter;

            drc_gain_trigger = new ispglobalelements.trigger_pt_typeClass(m_parameter.Find("drc_gain_trigger"));     // trigger_pt_typeType
            // A null result from Find gives an unbound drc_gain_dataClass, whose list stays null,
            // so its count and array members throw.
            drc_gain_data = new mod_ltm14_drc_gain_dataTypeClass.drc_gain_dataClass(m_parameter.Find("drc_gain_data"));     // drc_gain_dataType
            
            // The subscription is made last, and the two children's Modified events are not
            // subscribed here.
            m_parameter.Modified += new EventHandler(HeaderObject_Modified);
        }

        private void HeaderObject_Modified(object sender, System.EventArgs e)
        {
            if (Modified != null)
            {
                Modified(this, new System.EventArgs());
            }
        }

        /// <summary>drc_gain_dataType</summary>
        public class drc_gain_dataClass
        {
            /// <summary>mod_ltm14_hdr_aec_dataInstanceSet accessor</summary>
            public uint mod_ltm14_hdr_aec_dataCount
            {
                // Counts the wrappers, which Initialize and the setter keep equal to the child
                // count the parameter reports.
                get { return (uint)mod_ltm14_hdr_aec_dataList.Count; }
                set
                {
                    Parameter parameter = m_parameter["mod_ltm14_hdr_aec_data"];
                    // A uint above int.MaxValue becomes negative under the unchecked cast. The
                    // list then follows parameter.Count: with 3 wrappers and value 1, the wrappers
                    // at index 2 and then index 1 are removed.
                    parameter.Count = (int)value;
                    while (mod_ltm14_hdr_aec_dataList.Count > parameter.Count) mod_ltm14_hdr_aec_dataList.RemoveAt(mod_ltm14_hdr_aec_dataList.Count - 1);
                    while (mod_ltm14_hdr_aec_dataList.Count < parameter.Count) mod_ltm14_hdr_aec_dataList.Add(new mod_ltm14_hdr_aec_dataTypeClass(parameter[mod_ltm14_hdr_aec_dataList.Count]));
                }
            }
            /// <summary>mod_ltm14_hdr_aec_dataInstanceSet accessor</summary>
            public mod_ltm14_hdr_aec_dataTypeClass[] mod_ltm14_hdr_aec_data
            {
                // Returns a new array on each call; the wrapper objects in it are the same ones
                // the list holds.
                get { return mod_ltm14_hdr_aec_dataList.ToArray(); }
            }

            /// <summary>mod_ltm14_hdr_aec_dataInstance add accessor</summary>
            public void mod_ltm14_hdr_aec_dataInsert(int index)
            {
                Parameter parameter = m_parameter["mod_ltm14_hdr_aec_data"];
                parameter.Insert(index);
                // The parameter is changed first and the list second, so the new wrapper sits at
                // the same index as the inserted child, and later entries shift by one in both.
                mod_ltm14_hdr_aec_dataList.Insert(index, new mod_ltm14_hdr_aec_dataTypeClass(parameter[index]));
            }

            /// <summary>mod_ltm14_hdr_aec_dataInstance remove accessor</summary>
            public void mod_ltm14_hdr_aec_dataRemoveAt(int index)
            {
                // If the parameter's RemoveAt throws, the list keeps its old entries and stays
                // aligned with the parameter.
                m_parameter["mod_ltm14_hdr_aec_data"].RemoveAt(index);
                mod_ltm14_hdr_aec_dataList.RemoveAt(index);
            }

            /// <summary>drc_gain_dataClass constructor</summary>
            public drc_gain_dataClass(RalnoZa.Parameter parameter = null)
            {
                // A null argument leaves the list null, so the count and array members throw until
                // Parameter is assigned.
                m_parameter = null;
                if (parameter != null)
                {
                    Initialize(parameter);
                }
            }

            /// <summary>drc_gain_dataClass parameter</summary>
            public RalnoZa.Parameter Parameter
            {
                set { Initialize(value); }
                get { return m_parameter; }
            }

            /// <summary>Occurs when parameter changes</summary>
            public event EventHandler Modified;

            /// <summary>
            /// Requires a non-null node, because the Find calls dereference it.
            /// </summary>
            private void Initialize(RalnoZa.Parameter parameter)
            {
                if (m_parameter != null)
                {
                    m_parameter.Modified -= new EventHandler(HeaderObject_Modified);
                }
                m_parameter = parameter;

                // A new list replaces the old one on each bind, so wrappers from the previous node
                // are dropped, not reused.
                mod_ltm14_hdr_aec_dataList = new System.Collections.Generic.List<mod_ltm14_hdr_aec_dataTypeClass>();
                // Without that child the list stays empty. With it, the found Count goes through
                // the setter, which wraps children 0 to Count-1 in order.
                if (m_parameter.Find("mod_ltm14_hdr_aec_data") != null) mod_ltm14_hdr_aec_dataCount = (uint)m_parameter.Find("mod_ltm14_hdr_aec_data").Count;
                
                m_parameter.Modified += new EventHandler(HeaderObject_Modified);
            }

            private void HeaderObject_Modified(object sender, System.EventArgs e)
            {
                if (Modified != null)
                {
                    // Raised with the drc_gain_dataClass as sender; the enclosing class does not
                    // subscribe to it.
                    Modified(this, new System.EventArgs());
                }
            }

            private System.Collections.Generic.List<mod_ltm14_hdr_aec_dataTypeClass> mod_ltm14_hdr_aec_dataList;
            protected RalnoZa.Parameter m_parameter;
        }

        protected RalnoZa.Parameter m_parameter;
    }
}
