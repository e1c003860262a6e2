/*
 * Wraps one HDR AEC entry: a trigger built from "hdr_aec_trigger" and an hdr_aec_dataClass built
 * from "hdr_aec_data", both replaced whenever a node is bound. hdr_aec_dataClass keeps a list of
 * mod_ltm14_aec_dataTypeClass wrappers, one for each child of its "mod_ltm14_aec_data" entry and
 * kept at the same index. Every change to that list goes through the parameter first and the list
 * second. Each class re-raises only its own node's Modified event, with itself as sender.
 */
using RalnoZa;
using System;

namespace ltm_1_4_0
{
    /// <summary>mod_ltm14_hdr_aec_dataType</summary>
    public class mod_ltm14_hdr_aec_dataTypeClass
    {
        /// <summary>hdr_aec_triggerType</summary>
        public ispglobalelements.trigger_pt_type_aec_hdrClass hdr_aec_trigger;
        /// <summary>hdr_aec_dataType</summary>
        public mod_ltm14_hdr_aec_dataTypeClass.hdr_aec_dataClass hdr_aec_data;

        /// <summary>mod_ltm14_hdr_aec_dataTypeClass constructor</summary>
        public mod_ltm14_hdr_aec_dataTypeClass(RalnoZa.Parameter parameter = null)
        {
            // A null argument leaves both child fields null until Parameter is assigned.
            m_parameter = null;
            if (parameter != null)
            {
                Initialize(parameter);
            }
        }

        /// <summary>mod_ltm14_hdr_aec_dataTypeClass parameter</summary>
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

            hdr_aec_trigger = new ispglobalelements.trigger_pt_type_aec_hdrClass(m_parameter.Find("hdr_aec_trigger"));     // trigger_pt_type_aec_hdrType
            // An absent hdr_aec_data child still yields a wrapper, but an unbound one whose count
            // and array members throw.
            hdr_aec_data = new mod_ltm14_hdr_aec_dataTypeClass.hdr_aec_dataClass(m_parameter.Find("hdr_aec_data"));     // hdr_aec_dataType
            
            // The subscription is made last; changes inside the two children are not forwarded
            // through this class.
            m_parameter.Modified += new EventHandler(HeaderObject_Modified);
        }

        private void HeaderObject_Modified(object sender, System.EventArgs e)
        {
            if (Modified != null)
            {
                Modified(this, new System.EventArgs());
            }
        }

        /// <summary>hdr_aec_dataType</summary>
        public class hdr_aec_dataClass
        {
            /// <summary>mod_ltm14_aec_dataInstanceSet accessor</summary>
            public uint mod_ltm14_aec_dataCount
            {
                // Counts the wrappers rather than reading the parameter, so it stays correct only
                // while every change goes through these members.
                get { return (uint)mod_ltm14_aec_dataList.Count; }
                set
                {
                    Parameter parameter = m_parameter["mod_ltm14_aec_data"];
                    // Under the unchecked cast, a uint above int.MaxValue becomes negative. Growth
                    // wraps parameter[list.Count] each pass: from 1 wrapper to value 3, it wraps
                    // parameter[1] and then parameter[2].
                    parameter.Count = (int)value;
                    while (mod_ltm14_aec_dataList.Count > parameter.Count) mod_ltm14_aec_dataList.RemoveAt(mod_ltm14_aec_dataList.Count - 1);
                    while (mod_ltm14_aec_dataList.Count < parameter.Count) mod_ltm14_aec_dataList.Add(new mod_ltm14_aec_dataTypeClass(parameter[mod_ltm14_aec_dataList.Count]));
                }
            }
            /// <summary>mod_ltm14_aec_dataInstanceSet accessor</summary>
            public mod_ltm14_aec_dataTypeClass[] mod_ltm14_aec_data
            {
                // Returns a new array each call, so changing the array does not change the list.
                get { return mod_ltm14_aec_dataList.ToArray(); }
            }

            /// <summary>mod_ltm14_aec_dataInstance add accessor</summary>
            public void mod_ltm14_aec_dataInsert(int index)
            {
                Parameter parameter = m_parameter["mod_ltm14_aec_data"];
                parameter.Insert(index);
                // Inserting into the parameter before wrapping parameter[index] keeps wrapper i
                // bound to child i after the shift.
                mod_ltm14_aec_dataList.Insert(index, new mod_ltm14_aec_dataTypeClass(parameter[index]));
            }

            /// <summary>mod_ltm14_aec_dataInstance remove accessor</summary>
            public void mod_ltm14_aec_dataRemoveAt(int index)
            {
                m_parameter["mod_ltm14_aec_data"].RemoveAt(index);
                // The parameter goes first, so a failure there leaves the list unchanged.
                mod_ltm14_aec_dataList.RemoveAt(index);
            }

            /// <summary>hdr_aec_dataClass constructor</summary>
            public hdr_aec_dataClass(RalnoZa.Parameter parameter = null)
            {
                // A null argument leaves the list null until Parameter is assigned.
                m_parameter = null;
                if (parameter != null)
                {
                    Initialize(parameter);
                }
            }

            /// <summary>hdr_aec_dataClass parameter</summary>
            public RalnoZa.Parameter Parameter
            {
                set { Initialize(value); }
                get { return m_parameter; }
            }

            /// <summary>Occurs when parameter changes</summary>
            public event EventHandler Modified;

            /// <summary>
            /// Requires a non-null node; the old subscription is removed before the node is
            /// replaced.
            /// </summary>
            private void Initialize(RalnoZa.Parameter parameter)
            {
                if (m_parameter != null)
                {
                    m_parameter.Modified -= new EventHandler(HeaderObject_Modified);
                }
                m_parameter = parameter;

                mod_ltm14_aec_dataList = new System.Collections.Generic.List<mod_ltm14_aec_dataTypeClass>();
                // Without that child the list stays empty. With it, the setter applies the same
                // count again and wraps every existing child.
                if (m_parameter.Find("mod_ltm14_aec_data") != null) mod_ltm14_aec_dataCount = (uint)m_parameter.Find("mod_ltm14_aec_data").Count;
                
                m_parameter.Modified += new EventHandler(HeaderObject_Modified);
            }

            private void HeaderObject_Modified(object sender, System.EventArgs e)
            {
                if (Modified != null)
                {
                    // Raised with the hdr_aec_dataClass as sender; the enclosing class does not
                    // subscribe to this event.
                    Modified(this, new System.EventArgs());
                }
            }

            private System.Collections.Generic.List<mod_ltm14_aec_dataTypeClass> mod_ltm14_aec_dataList;
            protected RalnoZa.Parameter m_parameter;
        }

        protected RalnoZa.Parameter m_parameter;
    }
}
