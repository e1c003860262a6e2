/*
 * Wraps a tree of Parameter nodes holding gamma 1.5.0 data in typed classes, nesting from an HDR
 * exposure level down to per-channel integer tables. Each wrapper holds one node, builds its child
 * wrappers from named children found with Find whenever its node is set, and re-raises the node's
 * Modified event with itself as sender. From the top, an HDR wrapper's hdr_aec_data lists LED
 * entries, each LED entry's led_idx_data lists AEC entries, each AEC entry's aec_data lists CCT
 * entries, each CCT entry's cct_data lists channel entries, and each channel entry holds a region
 * wrapper with its table. Repeated entries live in a private List kept index-for-index with the
 * children of one node, so they must be changed through the Count setter, Insert or RemoveAt,
 * which move both sides together.
 */
using RalnoZa;
using System;
using System.Collections.Generic;
using System.Linq;

namespace gamma_1_5_0
{
    /// <summary>
    /// Innermost wrapper, exposing only the integer array found under the child named "table"
    /// through a helper that is rebuilt on each Initialize.
    /// </summary>
    public class gamma15_rgn_dataTypeClass
    {
        protected Parameter m_parameter = null;
        /// <summary>
        /// With a null argument m_parameter stays null and no child wrapper is built until the
        /// Parameter setter runs; every class here follows this pattern.
        /// </summary>
        public gamma15_rgn_dataTypeClass(Parameter parameter = null)
        {
            m_parameter = null;
            if (parameter != null)
            {
                Initialize(parameter);
            }
        }
        /// <summary>
        /// Setting this rebinds the whole wrapper: the event subscription moves to the new node and
        /// every child wrapper is replaced.
        /// </summary>
        public Parameter Parameter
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
        /// <summary>
        /// Listeners attached here survive a rebind, because Initialize moves only the inner
        /// handler from node to node.
        /// </summary>
        public event EventHandler Modified;
        private void Initialize(Parameter parameter)
        {
            // Skipped on the first call while m_parameter is still null; afterwards it detaches
            // from the old node so a node this wrapper no longer holds cannot raise Modified
            // through it.
            if (m_parameter != null)
            {
                m_parameter.Modified -= HeaderObject_Modified;
            }
            m_parameter = parameter;
            // The helper is built from the new node's "table" child, so a reference taken from the
            // previous table property still holds the helper made from the old node.
            table = new ParameterSimpleTypeArrayHelper<int>(m_parameter.Find("table"));
            // Attached only after the child wrappers exist, matching the order used by every
            // Initialize here.
            m_parameter.Modified += HeaderObject_Modified;
        }
        private void HeaderObject_Modified(object sender, EventArgs e)
        {
            // The sender becomes this wrapper rather than the node, and a fresh EventArgs replaces
            // the incoming one; with no listeners nothing is raised.
            if (Modified != null)
                Modified(this, new EventArgs());
        }
        /// <summary>
        /// The private setter means only Initialize replaces the helper; it is null while no node
        /// is bound.
        /// </summary>
        public ParameterSimpleTypeArrayHelper<int> table { get; private set; }
    }
    /// <summary>
    /// One channel entry: a channel_type enum value plus the region wrapper holding that channel's
    /// table.
    /// </summary>
    public class mod_gamma15_channel_dataTypeClass
    {
        /// <summary>
        /// Public and replaced on every Initialize, so a reference kept by a caller goes stale
        /// after a rebind.
        /// </summary>
        public gamma15_rgn_dataTypeClass gamma15_rgn_data;
        protected Parameter m_parameter = null;
        public mod_gamma15_channel_dataTypeClass(Parameter parameter = null)
        {
            m_parameter = null;
            if (parameter != null)
            {
                Initialize(parameter);
            }
        }
        public Parameter Parameter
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
        private void Initialize(Parameter parameter)
        {
            if (m_parameter != null)
            {
                m_parameter.Modified -= HeaderObject_Modified;
            }
            m_parameter = parameter;
            // If Find returns null, the region wrapper is created but left unbound, since its
            // constructor only initializes for a non-null parameter.
            gamma15_rgn_data = new gamma15_rgn_dataTypeClass(m_parameter.Find("gamma15_rgn_data"));
            m_parameter.Modified += HeaderObject_Modified;
        }
        private void HeaderObject_Modified(object sender, EventArgs e)
        {
            if (Modified != null)
                Modified(this, new EventArgs());
        }
        /// <summary>
        /// Resolved through the indexer on every access rather than cached, so it always follows
        /// the current m_parameter.
        /// </summary>
        public Parameter channel_typeParameter
        {
            get
            {
                return m_parameter["channel_type"];
            }
        }
        /// <summary>
        /// The getter casts Value straight to the enum and the setter hands the enum to Value
        /// unchanged; nothing is stored in this wrapper.
        /// </summary>
        public ispglobalelements.channel_rgb_typeEnum channel_type
        {
            get { return (ispglobalelements.channel_rgb_typeEnum)channel_typeParameter.Value; }
            set { channel_typeParameter.Value = value; }
        }
    }
    /// <summary>
    /// One CCT entry: a trigger wrapper plus cct_data, which holds the list of channel entries for
    /// that point.
    /// </summary>
    public class mod_gamma15_cct_dataTypeClass
    {
        public ispglobalelements.trigger_pt_typeClass cct_trigger;
        public cct_dataClass cct_data;
        protected Parameter m_parameter = null;
        public mod_gamma15_cct_dataTypeClass(Parameter parameter = null)
        {
            m_parameter = null;
            if (parameter != null)
            {
                Initialize(parameter);
            }
        }
        public Parameter Parameter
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
        private void Initialize(Parameter parameter)
        {
            if (m_parameter != null)
            {
                m_parameter.Modified -= HeaderObject_Modified;
            }
            m_parameter = parameter;
            cct_trigger = new ispglobalelements.trigger_pt_typeClass(m_parameter.Find("cct_trigger"));
            // cct_data is created even when Find returns null, but is then left unbound because
            // its constructor initializes only for a non-null parameter.
            cct_data = new cct_dataClass(m_parameter.Find("cct_data"));
            m_parameter.Modified += HeaderObject_Modified;
        }
        private void HeaderObject_Modified(object sender, EventArgs e)
        {
            if (Modified != null)
                Modified(this, new EventArgs());
        }
        /// <summary>
        /// Keeps a list of channel wrappers in step with the children of this node's
        /// "mod_gamma15_channel_data" child.
        /// </summary>
        public class cct_dataClass
        {
            protected Parameter m_parameter = null;
            /// <summary>
            /// Position i wraps child i of that node; replaced by an empty list on each Initialize
            /// and refilled by the Count setter.
            /// </summary>
            private List<mod_gamma15_channel_dataTypeClass> mod_gamma15_channel_dataList;
            public cct_dataClass(Parameter parameter = null)
            {
                m_parameter = null;
                if (parameter != null)
                {
                    Initialize(parameter);
                }
            }
            public Parameter Parameter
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
            private void Initialize(Parameter parameter)
            {
                if (m_parameter != null)
                {
                    m_parameter.Modified -= HeaderObject_Modified;
                }
                m_parameter = parameter;
                // Starting from an empty list makes the Count setter below build one fresh wrapper
                // per existing child, instead of reusing wrappers bound to the previous node.
                mod_gamma15_channel_dataList = new List<mod_gamma15_channel_dataTypeClass>();
                // A missing child gives a count of 0, and the setter, which indexes
                // m_parameter["mod_gamma15_channel_data"], is skipped.
                if (m_parameter.Find("mod_gamma15_channel_data") != null) this.mod_gamma15_channel_dataCount = (uint)m_parameter.Find("mod_gamma15_channel_data").Count;
                // Attached after the count is written, so if writing it during Initialize raises
                // Modified on this node, that event is not relayed.
                m_parameter.Modified += HeaderObject_Modified;
            }
            private void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (Modified != null)
                    Modified(this, new EventArgs());
            }
            /// <summary>
            /// The getter counts wrappers in the list, not the node's children, so the two differ
            /// if the node is resized without going through this property.
            /// </summary>
            public uint mod_gamma15_channel_dataCount
            {
                get
                {
                    return (uint)this.mod_gamma15_channel_dataList.Count;
                }
                set
                {
                    // Writes the node's count first, then trims or grows the list to p.Count as
                    // read back, so the list follows whatever count the node ends with. For
                    // example, 3 wrappers and value 1 removes two from the end; 1 wrapper and
                    // value 3 adds wrappers for p[1] and p[2], because each new index is the
                    // list's count before the Add.
                    var p = m_parameter["mod_gamma15_channel_data"];
                    // In the default unchecked context a value above int.MaxValue turns negative
                    // in this cast.
                    p.Count = (int)value;
                    while (this.mod_gamma15_channel_dataList.Count > p.Count)
                    {
                        this.mod_gamma15_channel_dataList.RemoveAt(this.mod_gamma15_channel_dataList.Count - 1);
                    }
                    while (this.mod_gamma15_channel_dataList.Count < p.Count)
                    {
                        this.mod_gamma15_channel_dataList.Add(new mod_gamma15_channel_dataTypeClass(p[this.mod_gamma15_channel_dataList.Count]));
                    }
                }
            }
            /// <summary>
            /// Returns a new array each call: reordering it changes nothing here, but its elements
            /// are the same wrapper objects held in the list.
            /// </summary>
            public mod_gamma15_channel_dataTypeClass[] mod_gamma15_channel_data
            {
                get
                {
                    return this.mod_gamma15_channel_dataList.ToArray();
                }
            }
            /// <summary>
            /// Inserts into the node first, then wraps p[index] at the same list position, keeping
            /// position i bound to child i; if p.Insert throws, the list is left unchanged.
            /// </summary>
            public void mod_gamma15_channel_dataInsert(int index)
            {
                var p = m_parameter["mod_gamma15_channel_data"];
                p.Insert(index);
                this.mod_gamma15_channel_dataList.Insert(index, new mod_gamma15_channel_dataTypeClass(p[index]));
            }
            /// <summary>
            /// The node is updated first and the list second, so if the node call throws the list
            /// keeps its entry.
            /// </summary>
            public void mod_gamma15_channel_dataRemoveAt(int index)
            {
                m_parameter["mod_gamma15_channel_data"].RemoveAt(index);
                this.mod_gamma15_channel_dataList.RemoveAt(index);
            }
        }
    }
    /// <summary>
    /// One AEC entry: an exposure trigger wrapper plus aec_data, which lists the CCT entries for
    /// that exposure point.
    /// </summary>
    public class mod_gamma15_aec_dataTypeClass
    {
        public globalelements.trigger_pt_type_aecClass aec_trigger;
        public aec_dataClass aec_data;
        protected Parameter m_parameter = null;
        public mod_gamma15_aec_dataTypeClass(Parameter parameter = null)
        {
            m_parameter = null;
            if (parameter != null)
            {
                Initialize(parameter);
            }
        }
        public Parameter Parameter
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
        private void Initialize(Parameter parameter)
        {
            if (m_parameter != null)
            {
                m_parameter.Modified -= HeaderObject_Modified;
            }
            m_parameter = parameter;
            aec_trigger = new globalelements.trigger_pt_type_aecClass(m_parameter.Find("aec_trigger"));
            // As with cct_data, a null from Find leaves aec_data created but unbound.
            aec_data = new aec_dataClass(m_parameter.Find("aec_data"));
            m_parameter.Modified += HeaderObject_Modified;
        }
        private void HeaderObject_Modified(object sender, EventArgs e)
        {
            if (Modified != null)
                Modified(this, new EventArgs());
        }
        /// <summary>
        /// Same list-mirroring scheme as cct_dataClass one level up, with CCT wrappers kept in step
        /// with the "mod_gamma15_cct_data" child.
        /// </summary>
        public class aec_dataClass
        {
            protected Parameter m_parameter = null;
            private List<mod_gamma15_cct_dataTypeClass> mod_gamma15_cct_dataList;
            public aec_dataClass(Parameter parameter = null)
            {
                m_parameter = null;
                if (parameter != null)
                {
                    Initialize(parameter);
                }
            }
            public Parameter Parameter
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
            private void Initialize(Parameter parameter)
            {
                if (m_parameter != null)
                {
                    m_parameter.Modified -= HeaderObject_Modified;
                }
                m_parameter = parameter;
                mod_gamma15_cct_dataList = new List<mod_gamma15_cct_dataTypeClass>();
                // A missing child yields 0 entries. The setter, which needs the indexer to resolve
                // the child, is skipped then, as in the channel list.
                if (m_parameter.Find("mod_gamma15_cct_data") != null) this.mod_gamma15_cct_dataCount = (uint)m_parameter.Find("mod_gamma15_cct_data").Count;
                m_parameter.Modified += HeaderObject_Modified;
            }
            private void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (Modified != null)
                    Modified(this, new EventArgs());
            }
            /// <summary>
            /// Each CCT wrapper added here builds its own cct_data and channel list in turn, so
            /// growing this count fills the whole subtree below each new entry when the named
            /// children exist.
            /// </summary>
            public uint mod_gamma15_cct_dataCount
            {
                get
                {
                    return (uint)this.mod_gamma15_cct_dataList.Count;
                }
                set
                {
                    var p = m_parameter["mod_gamma15_cct_data"];
                    p.Count = (int)value;
                    // Shrinking drops wrappers from the end only, so wrappers kept at lower
                    // indices stay the same objects.
                    while (this.mod_gamma15_cct_dataList.Count > p.Count)
                    {
                        this.mod_gamma15_cct_dataList.RemoveAt(this.mod_gamma15_cct_dataList.Count - 1);
                    }
                    while (this.mod_gamma15_cct_dataList.Count < p.Count)
                    {
                        this.mod_gamma15_cct_dataList.Add(new mod_gamma15_cct_dataTypeClass(p[this.mod_gamma15_cct_dataList.Count]));
                    }
                }
            }
            public mod_gamma15_cct_dataTypeClass[] mod_gamma15_cct_data
            {
                get
                {
                    return this.mod_gamma15_cct_dataList.ToArray();
                }
            }
            /// <summary>
            /// Node first, then a wrapper for p[index] at that list index, as in the channel
            /// Insert.
            /// </summary>
            public void mod_gamma15_cct_dataInsert(int index)
            {
                var p = m_parameter["mod_gamma15_cct_data"];
                p.Insert(index);
                this.mod_gamma15_cct_dataList.Insert(index, new mod_gamma15_cct_dataTypeClass(p[index]));
            }
            /// <summary>
            /// Same order as the channel RemoveAt: the node, then the list.
            /// </summary>
            public void mod_gamma15_cct_dataRemoveAt(int index)
            {
                m_parameter["mod_gamma15_cct_data"].RemoveAt(index);
                this.mod_gamma15_cct_dataList.RemoveAt(index);
            }
        }
    }
    /// <summary>
    /// One LED entry: an integer led_idx_trigger plus led_idx_data, which lists AEC entries.
    /// </summary>
    public class mod_gamma15_led_dataTypeClass
    {
        public led_idx_dataClass led_idx_data;
        protected Parameter m_parameter = null;
        public mod_gamma15_led_dataTypeClass(Parameter parameter = null)
        {
            m_parameter = null;
            if (parameter != null)
            {
                Initialize(parameter);
            }
        }
        public Parameter Parameter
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
        private void Initialize(Parameter parameter)
        {
            if (m_parameter != null)
            {
                m_parameter.Modified -= HeaderObject_Modified;
            }
            m_parameter = parameter;
            // led_idx_data is always created; it stays unbound when Find returns null.
            led_idx_data = new led_idx_dataClass(m_parameter.Find("led_idx_data"));
            m_parameter.Modified += HeaderObject_Modified;
        }
        private void HeaderObject_Modified(object sender, EventArgs e)
        {
            if (Modified != null)
                Modified(this, new EventArgs());
        }
        public Parameter led_idx_triggerParameter
        {
            get
            {
                return m_parameter["led_idx_trigger"];
            }
        }
        /// <summary>
        /// No caching: each get and set goes through led_idx_triggerParameter and so through the
        /// indexer on the current node.
        /// </summary>
        public int led_idx_trigger
        {
            get { return (int)led_idx_triggerParameter.Value; }
            set { led_idx_triggerParameter.Value = value; }
        }
        /// <summary>
        /// Mirrors the "mod_gamma15_aec_data" child in a list of AEC wrappers; as in the other list
        /// classes, a missing child leaves the list empty.
        /// </summary>
        public class led_idx_dataClass
        {
            protected Parameter m_parameter = null;
            private List<mod_gamma15_aec_dataTypeClass> mod_gamma15_aec_dataList;
            public led_idx_dataClass(Parameter parameter = null)
            {
                m_parameter = null;
                if (parameter != null)
                {
                    Initialize(parameter);
                }
            }
            public Parameter Parameter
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
            private void Initialize(Parameter parameter)
            {
                if (m_parameter != null)
                {
                    m_parameter.Modified -= HeaderObject_Modified;
                }
                m_parameter = parameter;
                mod_gamma15_aec_dataList = new List<mod_gamma15_aec_dataTypeClass>();
                if (m_parameter.Find("mod_gamma15_aec_data") != null) this.mod_gamma15_aec_dataCount = (uint)m_parameter.Find("mod_gamma15_aec_data").Count;
                m_parameter.Modified += HeaderObject_Modified;
            }
            private void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (Modified != null)
                    Modified(this, new EventArgs());
            }
            public uint mod_gamma15_aec_dataCount
            {
                get
                {
                    return (uint)this.mod_gamma15_aec_dataList.Count;
                }
                set
                {
                    // Each wrapper added here in turn builds its aec_data and the CCT and channel
                    // lists below it.
                    var p = m_parameter["mod_gamma15_aec_data"];
                    p.Count = (int)value;
                    while (this.mod_gamma15_aec_dataList.Count > p.Count)
                    {
                        this.mod_gamma15_aec_dataList.RemoveAt(this.mod_gamma15_aec_dataList.Count - 1);
                    }
                    while (this.mod_gamma15_aec_dataList.Count < p.Count)
                    {
                        this.mod_gamma15_aec_dataList.Add(new mod_gamma15_aec_dataTypeClass(p[this.mod_gamma15_aec_dataList.Count]));
                    }
                }
            }
            public mod_gamma15_aec_dataTypeClass[] mod_gamma15_aec_data
            {
                get
                {
                    return this.mod_gamma15_aec_dataList.ToArray();
                }
            }
            /// <summary>
            /// Node first, then a wrapper for p[index] at the same list position.
            /// </summary>
            public void mod_gamma15_aec_dataInsert(int index)
            {
                var p = m_parameter["mod_gamma15_aec_data"];
                p.Insert(index);
                this.mod_gamma15_aec_dataList.Insert(index, new mod_gamma15_aec_dataTypeClass(p[index]));
            }
            /// <summary>
            /// Node first, then list, keeping later wrappers aligned with their shifted children.
            /// </summary>
            public void mod_gamma15_aec_dataRemoveAt(int index)
            {
                m_parameter["mod_gamma15_aec_data"].RemoveAt(index);
                this.mod_gamma15_aec_dataList.RemoveAt(index);
            }
        }
    }
    /// <summary>
    /// Outermost level of this file: an HDR trigger wrapper plus hdr_aec_data, whose list holds LED
    /// entries.
    /// </summary>
    public class mod_gamma15_hdr_aec_dataTypeClass
    {
        public ispglobalelements.trigger_pt_type_aec_hdrClass hdr_aec_trigger;
        public hdr_aec_dataClass hdr_aec_data;
        protected Parameter m_parameter = null;
        public mod_gamma15_hdr_aec_dataTypeClass(Parameter parameter = null)
        {
            m_parameter = null;
            if (parameter != null)
            {
                Initialize(parameter);
            }
        }
        public Parameter Parameter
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
        private void Initialize(Parameter parameter)
        {
            if (m_parameter != null)
            {
                m_parameter.Modified -= HeaderObject_Modified;
            }
            m_parameter = parameter;
            hdr_aec_trigger = new ispglobalelements.trigger_pt_type_aec_hdrClass(m_parameter.Find("hdr_aec_trigger"));
            hdr_aec_data = new hdr_aec_dataClass(m_parameter.Find("hdr_aec_data"));
            m_parameter.Modified += HeaderObject_Modified;
        }
        private void HeaderObject_Modified(object sender, EventArgs e)
        {
            if (Modified != null)
                Modified(this, new EventArgs());
        }
        /// <summary>
        /// The list and node child are named "mod_gamma15_led_idx_data" but hold
        /// mod_gamma15_led_dataTypeClass wrappers; Initialize, the Count setter, Insert and
        /// RemoveAt all use the same string, which keeps them on one node.
        /// </summary>
        public class hdr_aec_dataClass
        {
            protected Parameter m_parameter = null;
            private List<mod_gamma15_led_dataTypeClass> mod_gamma15_led_idx_dataList;
            public hdr_aec_dataClass(Parameter parameter = null)
            {
                m_parameter = null;
                if (parameter != null)
                {
                    Initialize(parameter);
                }
            }
            public Parameter Parameter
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
            private void Initialize(Parameter parameter)
            {
                if (m_parameter != null)
                {
                    m_parameter.Modified -= HeaderObject_Modified;
                }
                m_parameter = parameter;
                mod_gamma15_led_idx_dataList = new List<mod_gamma15_led_dataTypeClass>();
                if (m_parameter.Find("mod_gamma15_led_idx_data") != null) this.mod_gamma15_led_idx_dataCount = (uint)m_parameter.Find("mod_gamma15_led_idx_data").Count;
                m_parameter.Modified += HeaderObject_Modified;
            }
            private void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (Modified != null)
                    Modified(this, new EventArgs());
            }
            /// <summary>
            /// Setting 0 writes a count of 0 to the node and then the trim loop removes wrappers
            /// until the list is empty; setting a larger count rebuilds the entire nested tree for
            /// each new LED entry.
            /// </summary>
            public uint mod_gamma15_led_idx_dataCount
            {
                get
                {
                    return (uint)this.mod_gamma15_led_idx_dataList.Count;
                }
                set
                {
                    var p = m_parameter["mod_gamma15_led_idx_data"];
                    p.Count = (int)value;
                    while (this.mod_gamma15_led_idx_dataList.Count > p.Count)
                    {
                        this.mod_gamma15_led_idx_dataList.RemoveAt(this.mod_gamma15_led_idx_dataList.Count - 1);
                    }
                    while (this.mod_gamma15_led_idx_dataList.Count < p.Count)
                    {
                        this.mod_gamma15_led_idx_dataList.Add(new mod_gamma15_led_dataTypeClass(p[this.mod_gamma15_led_idx_dataList.Count]));
                    }
                }
            }
            public mod_gamma15_led_dataTypeClass[] mod_gamma15_led_idx_data
            {
                get
                {
                    return this.mod_gamma15_led_idx_dataList.ToArray();
                }
            }
            /// <summary>
            /// Node first, then a wrapper for p[index], so the new LED entry's subtree is built
            /// from whatever children the node gives the inserted child.
            /// </summary>
            public void mod_gamma15_led_idx_dataInsert(int index)
            {
                var p = m_parameter["mod_gamma15_led_idx_data"];
                p.Insert(index);
                this.mod_gamma15_led_idx_dataList.Insert(index, new mod_gamma15_led_dataTypeClass(p[index]));
            }
            /// <summary>
            /// Node first, then list; the removed wrapper and its subtree are simply dropped from
            /// the list.
            /// </summary>
            public void mod_gamma15_led_idx_dataRemoveAt(int index)
            {
                m_parameter["mod_gamma15_led_idx_data"].RemoveAt(index);
                this.mod_gamma15_led_idx_dataList.RemoveAt(index);
            }
        }
    }
}
