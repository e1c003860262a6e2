/*
 * Gives typed access to a lens_zoom parameter node: a trigger wrapper and lens_zoom_data, which
 * keeps one mod_tf10_post_scale_ratio_dataTypeClass per element of the node's
 * mod_tf10_post_scale_ratio_data array. Those elements in turn hold pre_scale_ratio, drc_gain,
 * hdr_aec, aec and cct levels, so binding this object builds wrappers level by level down to the
 * cct entries, wherever the arrays exist. Modified is forwarded only from each class's own node,
 * and array edits go through the count, insert and remove members.
 */
namespace tf_1_0_0
{
    public class mod_tf10_lens_zoom_dataTypeClass
    {
        public ispglobalelements.trigger_pt_typeClass lens_zoom_trigger;
        public lens_zoom_dataClass lens_zoom_data;
        protected RalnoZa.Parameter m_parameter;

        public mod_tf10_lens_zoom_dataTypeClass(RalnoZa.Parameter parameter = null)
        {
            // Unset until a node is bound.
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
                // Rebinds to value, replacing both child wrappers; value must not be null.
                Initialize(value);
            }
        }

        public event System.EventHandler Modified;

        private void Initialize(RalnoZa.Parameter parameter)
        {
            if (m_parameter != null)
            {
                // Without this, the old node would keep calling this wrapper's handler after a
                // rebind.
                m_parameter.Modified -= HeaderObject_Modified;
            }
            m_parameter = parameter;
            // Child nodes are found by name and wrapped afresh on every bind.
            lens_zoom_trigger = new ispglobalelements.trigger_pt_typeClass(m_parameter.Find("lens_zoom_trigger"));
            lens_zoom_data = new lens_zoom_dataClass(m_parameter.Find("lens_zoom_data"));
            m_parameter.Modified += HeaderObject_Modified;
        }

        private void HeaderObject_Modified(object sender , System.EventArgs e)
        {
            // Skips raising when nothing is subscribed; the sender is this wrapper, not the node.
            if (Modified != null)
            {
                Modified(this , new System.EventArgs());
            }
        }

        public class lens_zoom_dataClass
        {
            protected RalnoZa.Parameter m_parameter;
            private System.Collections.Generic.List<mod_tf10_post_scale_ratio_dataTypeClass> mod_tf10_post_scale_ratio_dataList;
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

            public event System.EventHandler Modified;

            private void Initialize(RalnoZa.Parameter parameter)
            {
                if (m_parameter != null)
                {
                    m_parameter.Modified -= HeaderObject_Modified;
                }
                m_parameter = parameter;
                // A new list replaces any previous one, so the count starts at 0 before the array
                // is replayed.
                mod_tf10_post_scale_ratio_dataList = new System.Collections.Generic.List<mod_tf10_post_scale_ratio_dataTypeClass>();
                // Setting the count to the array's own length creates one wrapper per element; a
                // node without the array child leaves the count at 0.
                if (m_parameter.Find("mod_tf10_post_scale_ratio_data") != null) mod_tf10_post_scale_ratio_dataCount = (uint)m_parameter.Find("mod_tf10_post_scale_ratio_data").Count;
                m_parameter.Modified += HeaderObject_Modified;
            }

            private void HeaderObject_Modified(object sender , System.EventArgs e)
            {
                if (Modified != null)
                {
                    Modified(this , new System.EventArgs());
                }
            }

            public uint mod_tf10_post_scale_ratio_dataCount
            {
                get
                {
                    return (uint)mod_tf10_post_scale_ratio_dataList.Count;
                }
                set
                {
                    RalnoZa.Parameter arrayParameter = m_parameter["mod_tf10_post_scale_ratio_data"];
                    // Resizes the node's array first; the loops below then follow
                    // arrayParameter.Count, so the list ends the same length as the node's array.
                    arrayParameter.Count = (int)value;
                    while (mod_tf10_post_scale_ratio_dataList.Count > arrayParameter.Count)
                    {
                        mod_tf10_post_scale_ratio_dataList.RemoveAt(mod_tf10_post_scale_ratio_dataList.Count - 1);
                    }
                    while (mod_tf10_post_scale_ratio_dataList.Count < arrayParameter.Count)
                    {
                        // Each new wrapper binds the element at the list's current length; for
                        // example, growing from 1 to 3 wraps elements 1 and 2.
                        mod_tf10_post_scale_ratio_dataList.Add(new mod_tf10_post_scale_ratio_dataTypeClass(arrayParameter[mod_tf10_post_scale_ratio_dataList.Count]));
                    }
                }
            }

            public mod_tf10_post_scale_ratio_dataTypeClass[] mod_tf10_post_scale_ratio_data
            {
                get
                {
                    // Returns a snapshot array; later count changes, inserts or removals do not
                    // alter an array already returned.
                    return mod_tf10_post_scale_ratio_dataList.ToArray();
                }
            }

            public void mod_tf10_post_scale_ratio_dataInsert(int index)
            {
                RalnoZa.Parameter arrayParameter = m_parameter["mod_tf10_post_scale_ratio_data"];
                arrayParameter.Insert(index);
                mod_tf10_post_scale_ratio_dataList.Insert(index , new mod_tf10_post_scale_ratio_dataTypeClass(arrayParameter[index]));
            }

            public void mod_tf10_post_scale_ratio_dataRemoveAt(int index)
            {
                m_parameter["mod_tf10_post_scale_ratio_data"].RemoveAt(index);
                mod_tf10_post_scale_ratio_dataList.RemoveAt(index);
            }
        }
    }
}
