/*
 * Binds an aec section Parameter into two children: a trigger wrapper built from "aec_trigger" and
 * an aec_dataClass built from "aec_data". aec_dataClass keeps a list of
 * mod_gra10_cct_dataTypeClass wrappers parallel to the "mod_gra10_cct_data" array parameter. Every
 * change to that list goes through members that first resize, insert into or remove from the
 * parameter, then mirror the change in the list. Each level re-raises only its own parameter's
 * Modified event, with itself as sender.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Design;
using System.Linq;
using RalnoZa;

namespace gra_1_0_0
{
    public class mod_gra10_aec_dataTypeClass
    {

        public globalelements.trigger_pt_type_aecClass aec_trigger;
        public aec_dataClass aec_data;


        public mod_gra10_aec_dataTypeClass(Parameter parameter = null)
        {
            m_parameter = null;
            if (parameter != null)
                Initialize(parameter);
        }

        public Parameter Parameter
        {
            get { return m_parameter; }
            set { Initialize(value); }
        }

        private void Initialize(Parameter parameter)
        {
            if (m_parameter != null)
                m_parameter.Modified -= HeaderObject_Modified;
            m_parameter = parameter;
            // Both children are rebuilt on each bind. A missing section reaches the child
            // constructor as null.
            aec_trigger = new globalelements.trigger_pt_type_aecClass(m_parameter.Find("aec_trigger"));
            aec_data = new aec_dataClass(m_parameter.Find("aec_data"));
            m_parameter.Modified += HeaderObject_Modified;
        }

        public event EventHandler Modified;
        private void HeaderObject_Modified(object sender, EventArgs e)
        {
            if (Modified != null)
                Modified(this, new EventArgs());
        }


        protected Parameter m_parameter;

        public class aec_dataClass
        {
        
            /// <summary>
            /// Holds one wrapper per element of the array parameter, at the same index. The count,
            /// insert and remove members write to it, and they keep both sides in step as long as
            /// the array is changed only through them.
            /// </summary>
            private List<mod_gra10_cct_dataTypeClass> mod_gra10_cct_dataList;


            public aec_dataClass(Parameter parameter = null)
            {
                m_parameter = null;
                if (parameter != null)
                    Initialize(parameter);
            }

            public Parameter Parameter
            {
                get { return m_parameter; }
                set { Initialize(value); }
            }

            private void Initialize(Parameter parameter)
            {
                if (m_parameter != null)
                    m_parameter.Modified -= HeaderObject_Modified;
                m_parameter = parameter;
                mod_gra10_cct_dataList = new List<mod_gra10_cct_dataTypeClass>();
                // Seeding the count from the parameter's current length runs the Count setter,
                // which wraps each existing element. An absent array leaves the list empty.
                var cct_data = m_parameter.Find("mod_gra10_cct_data");
                if (cct_data != null)
                    mod_gra10_cct_dataCount = (uint)cct_data.Count;
                m_parameter.Modified += HeaderObject_Modified;
            }

            public event EventHandler Modified;
            private void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (Modified != null)
                    Modified(this, new EventArgs());
            }


            protected Parameter m_parameter;


            public uint mod_gra10_cct_dataCount
            {
                // Reports the wrapper list's length, not the parameter's, so it matches what
                // mod_gra10_cct_data returns.
                get { return (uint)mod_gra10_cct_dataList.Count; }
                set
                {
                    // Resizes the parameter, then trims or extends the list to the count read back
                    // from it. Example: with 3 wrappers and value 5, wrappers for p[3] and p[4]
                    // are appended. With value 1, the last two wrappers are dropped and the first
                    // stays bound.
                    RalnoZa.Parameter p = m_parameter["mod_gra10_cct_data"];
                    p.Count = (int)value;
                    while (mod_gra10_cct_dataList.Count > p.Count)
                        mod_gra10_cct_dataList.RemoveAt(mod_gra10_cct_dataList.Count - 1);
                    while (mod_gra10_cct_dataList.Count < p.Count)
                        mod_gra10_cct_dataList.Add(new mod_gra10_cct_dataTypeClass(p[mod_gra10_cct_dataList.Count]));
                }
            }

            /// <summary>
            /// Returns a new array on each read, so changing that array resizes nothing. Its
            /// elements are the list's own wrappers.
            /// </summary>
            public mod_gra10_cct_dataTypeClass[] mod_gra10_cct_data
            {
                get { return mod_gra10_cct_dataList.ToArray(); }
            }

            public void mod_gra10_cct_dataInsert(int index)
            {
                RalnoZa.Parameter p = m_parameter["mod_gra10_cct_data"];
                // The parameter gains its element before the wrapper is built, so p[index] is the
                // new element, and list indices shift together with the parameter's.
                p.Insert(index);
                mod_gra10_cct_dataList.Insert(index, new mod_gra10_cct_dataTypeClass(p[index]));
            }

            public void mod_gra10_cct_dataRemoveAt(int index)
            {
                // Removes from the parameter first and the list second, at the same index, so each
                // remaining wrapper stays aligned with its element.
                m_parameter["mod_gra10_cct_data"].RemoveAt(index);
                mod_gra10_cct_dataList.RemoveAt(index);
            }

        }
    }
}
