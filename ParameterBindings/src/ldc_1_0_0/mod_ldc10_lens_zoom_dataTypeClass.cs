/*
 * Binds a node holding a lens zoom trigger and a zoom data block. The block keeps a list of
 * mod_ldc10_aec_dataTypeClass wrappers that mirrors a child array node, and each of those wrappers
 * binds its own aec_trigger and region grids. On bind, the block resets the list and sizes it to
 * the array's element count. Count changes, Insert and RemoveAt update the array node before the
 * list, so each wrapper stays bound to the element at its own index. Every wrapper re-raises its
 * node's Modified as its own, with itself as sender.
 */
namespace ldc_1_0_0
{
    using System;
    using System.Collections.Generic;

    public class mod_ldc10_lens_zoom_dataTypeClass 
    {
        protected RalnoZa.Parameter m_parameter;

        public mod_ldc10_lens_zoom_dataTypeClass(RalnoZa.Parameter parameter = null) 
        {
            m_parameter = null;
            if (parameter != null)
            {
                Initialize(parameter);
            }
        }
        
        public RalnoZa.Parameter Parameter
        {
            get 
            {
                return m_parameter;
            }
            set
            {
                Initialize(value);
            }
        }
        
        public event EventHandler Modified;

        private void Initialize(RalnoZa.Parameter parameter)
        {
            if (m_parameter != null)
            {
                m_parameter.Modified -= HeaderObject_Modified;
            }
            m_parameter = parameter;
            // Both fields are replaced with new wrappers on each bind; references taken earlier
            // keep pointing at the old ones.
            lens_zoom_trigger = new ispglobalelements.trigger_pt_typeClass(m_parameter.Find("lens_zoom_trigger"));
            lens_zoom_data = new lens_zoom_dataClass(m_parameter.Find("lens_zoom_data"));
            m_parameter.Modified += HeaderObject_Modified;
        }
        
        public ispglobalelements.trigger_pt_typeClass lens_zoom_trigger;

        public lens_zoom_dataClass lens_zoom_data;
        
        private void HeaderObject_Modified(object sender, EventArgs e)
        {
            if (Modified != null)
            {
                Modified(this, new EventArgs());
            }
        }
        
        public class lens_zoom_dataClass 
        {
            protected RalnoZa.Parameter m_parameter;

            public lens_zoom_dataClass(RalnoZa.Parameter parameter = null) 
            {
                m_parameter = null;
                if (parameter != null)
                {
                    Initialize(parameter);
                }
            }
            
            public RalnoZa.Parameter Parameter
            {
                get 
                {
                    return m_parameter;
                }
                set
                {
                    Initialize(value);
                }
            }
            
            public event EventHandler Modified;

            private void Initialize(RalnoZa.Parameter parameter)
            {
                if (m_parameter != null)
                {
                    m_parameter.Modified -= HeaderObject_Modified;
                }
                m_parameter = parameter;
                // Resetting the list means no wrapper from a previously bound node survives a
                // rebind.
                mod_ldc10_aec_dataList = new List<mod_ldc10_aec_dataTypeClass>();
                // Counting through the setter builds a wrapper for every existing element. A
                // missing array counts as 0 and does not reach the indexer.
                if (m_parameter.Find("mod_ldc10_aec_data") != null) mod_ldc10_aec_dataCount = (uint)m_parameter.Find("mod_ldc10_aec_data").Count;
                m_parameter.Modified += HeaderObject_Modified;
            }
            
            private void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (Modified != null)
                {
                    Modified(this, new EventArgs());
                }
            }
            
            /// <summary>
            /// This list is changed only through the members below, so it can lag behind an array
            /// node that is resized elsewhere.
            /// </summary>
            private List<mod_ldc10_aec_dataTypeClass> mod_ldc10_aec_dataList;
            
            public uint mod_ldc10_aec_dataCount
            {
                get
                {
                    return (uint)mod_ldc10_aec_dataList.Count;
                }
                set
                {
                    RalnoZa.Parameter p = m_parameter["mod_ldc10_aec_data"];
                    // The cast to int turns counts above int.MaxValue negative in the default
                    // unchecked context.
                    p.Count = (int)value;
                    // Shrinks from the end, and grows by wrapping p[Count] on each pass: with 2
                    // wrappers, a value of 4 adds wrappers for p[2] and p[3], and a value of 0
                    // removes both.
                    while (mod_ldc10_aec_dataList.Count > p.Count)
                    {
                        mod_ldc10_aec_dataList.RemoveAt(mod_ldc10_aec_dataList.Count - 1);
                    }
                    while (mod_ldc10_aec_dataList.Count < p.Count)
                    {
                        mod_ldc10_aec_dataList.Add(new mod_ldc10_aec_dataTypeClass(p[mod_ldc10_aec_dataList.Count]));
                    }
                }
            }
            
            public mod_ldc10_aec_dataTypeClass[] mod_ldc10_aec_data
            {
                get
                {
                    // Returns a copy of the list; changes to the returned array do not reach the
                    // list.
                    return mod_ldc10_aec_dataList.ToArray();
                }
            }
            
            public void mod_ldc10_aec_dataInsert(int index)
            {
                RalnoZa.Parameter p = m_parameter["mod_ldc10_aec_data"];
                // Inserting into the node first makes p[index] the new element, so the wrapper
                // binds to it and not to the element that moved up.
                p.Insert(index);
                mod_ldc10_aec_dataList.Insert(index, new mod_ldc10_aec_dataTypeClass(p[index]));
            }
            
            public void mod_ldc10_aec_dataRemoveAt(int index)
            {
                // If removal from the node throws, the list is left as it was.
                m_parameter["mod_ldc10_aec_data"].RemoveAt(index);
                mod_ldc10_aec_dataList.RemoveAt(index);
            }
        }
    }
}
