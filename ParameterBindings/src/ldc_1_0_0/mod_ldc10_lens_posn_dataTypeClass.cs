/*
 * Binds a node holding a lens position trigger and a lens position block; the block keeps a list
 * of zoom-data wrappers that mirrors a child array node. On bind, the block starts an empty list
 * and fills it from the array's current element count. The count setter, Insert and RemoveAt
 * change the array node and the list together, so list index i stays bound to array element i.
 * Each wrapper re-raises its node's Modified event with itself as sender.
 */
namespace ldc_1_0_0
{
    using System;
    using System.Collections.Generic;

    public class mod_ldc10_lens_posn_dataTypeClass 
    {
        protected RalnoZa.Parameter m_parameter;

        public mod_ldc10_lens_posn_dataTypeClass(RalnoZa.Parameter parameter = null) 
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
            lens_posn_trigger = new ispglobalelements.trigger_pt_typeClass(m_parameter.Find("lens_posn_trigger"));
            lens_posn_data = new lens_posn_dataClass(m_parameter.Find("lens_posn_data"));
            m_parameter.Modified += HeaderObject_Modified;
        }
        
        public ispglobalelements.trigger_pt_typeClass lens_posn_trigger;

        public lens_posn_dataClass lens_posn_data;
        
        private void HeaderObject_Modified(object sender, EventArgs e)
        {
            if (Modified != null)
            {
                Modified(this, new EventArgs());
            }
        }
        
        public class lens_posn_dataClass 
        {
            protected RalnoZa.Parameter m_parameter;

            public lens_posn_dataClass(RalnoZa.Parameter parameter = null) 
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
                // A fresh empty list is made on each bind, so wrappers for the previous node's
                // elements are dropped and the count assignment starts wrapping from index 0.
                mod_ldc10_lens_zoom_dataList = new List<mod_ldc10_lens_zoom_dataTypeClass>();
                // An absent child array gives a count of 0 without going through the setter's
                // indexer, which needs the key.
                if (m_parameter.Find("mod_ldc10_lens_zoom_data") != null) mod_ldc10_lens_zoom_dataCount = (uint)m_parameter.Find("mod_ldc10_lens_zoom_data").Count;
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
            /// This list is kept in step with the array node only through the members below;
            /// resizing the node directly leaves the list at its old length, and the count getter
            /// reports the list's length.
            /// </summary>
            private List<mod_ldc10_lens_zoom_dataTypeClass> mod_ldc10_lens_zoom_dataList;
            
            public uint mod_ldc10_lens_zoom_dataCount
            {
                get
                {
                    return (uint)mod_ldc10_lens_zoom_dataList.Count;
                }
                set
                {
                    RalnoZa.Parameter p = m_parameter["mod_ldc10_lens_zoom_data"];
                    // The uint is cast to int, so values above int.MaxValue turn negative in the
                    // default unchecked context.
                    p.Count = (int)value;
                    // The loops compare with p.Count after the assignment, so the list follows
                    // whatever count the node holds. Example: with 3 wrappers and a value of 1,
                    // the wrappers at 2 and then 1 are dropped; with a value of 5, wrappers for
                    // p[3] and p[4] are appended and the first three are kept.
                    while (mod_ldc10_lens_zoom_dataList.Count > p.Count)
                    {
                        mod_ldc10_lens_zoom_dataList.RemoveAt(mod_ldc10_lens_zoom_dataList.Count - 1);
                    }
                    while (mod_ldc10_lens_zoom_dataList.Count < p.Count)
                    {
                        mod_ldc10_lens_zoom_dataList.Add(new mod_ldc10_lens_zoom_dataTypeClass(p[mod_ldc10_lens_zoom_dataList.Count]));
                    }
                }
            }
            
            public mod_ldc10_lens_zoom_dataTypeClass[] mod_ldc10_lens_zoom_data
            {
                get
                {
                    // Returns a copy, so writing into the array leaves the list alone, and later
                    // inserts or removals do not show up in it.
                    return mod_ldc10_lens_zoom_dataList.ToArray();
                }
            }
            
            public void mod_ldc10_lens_zoom_dataInsert(int index)
            {
                RalnoZa.Parameter p = m_parameter["mod_ldc10_lens_zoom_data"];
                // The node gains the element first so that p[index] exists when the wrapper is
                // built; both collections then hold it at the same index.
                p.Insert(index);
                mod_ldc10_lens_zoom_dataList.Insert(index, new mod_ldc10_lens_zoom_dataTypeClass(p[index]));
            }
            
            public void mod_ldc10_lens_zoom_dataRemoveAt(int index)
            {
                // Removes from the node first, then from the list, at the same index; later
                // wrappers shift down by one in both, which keeps index i paired with element i.
                m_parameter["mod_ldc10_lens_zoom_data"].RemoveAt(index);
                mod_ldc10_lens_zoom_dataList.RemoveAt(index);
            }
        }
    }
}
