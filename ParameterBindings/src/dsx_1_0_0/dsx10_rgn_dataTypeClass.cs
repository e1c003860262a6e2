/*
 * Binds one region's set of weight tables: twelve table nodes, four for kernel weights and eight
 * for padding on each side, plus two unsigned enable values read straight from the region's node.
 * Each table is looked up by name and wrapped by its own nested class. Each nested table class
 * holds one ParameterSimpleTypeArrayHelper<int> built from a single named child of its node, so
 * array access goes through that helper. Every level shares the same bind cycle: unhook the old
 * node, store the new one, rebuild the children, rehook. Each level's Modified event relays only
 * its own node's notifications.
 */
using System;
using RalnoZa;
using ispglobalelements;


namespace dsx_1_0_0
{
    /// <summary>
    /// One instance is built per scale-ratio entry by the entry wrapper. Its twelve table fields
    /// are replaced with new objects on every rebind.
    /// </summary>
    public class dsx10_rgn_dataTypeClass
    {
        public dsx10_rgn_dataTypeClass.luma_kernel_weights_unpacked_horiz_tabClass luma_kernel_weights_unpacked_horiz_tab;
        public dsx10_rgn_dataTypeClass.luma_kernel_weights_unpacked_vert_tabClass luma_kernel_weights_unpacked_vert_tab;
        public dsx10_rgn_dataTypeClass.chroma_kernel_weights_unpacked_horiz_tabClass chroma_kernel_weights_unpacked_horiz_tab;
        public dsx10_rgn_dataTypeClass.chroma_kernel_weights_unpacked_vert_tabClass chroma_kernel_weights_unpacked_vert_tab;
        public dsx10_rgn_dataTypeClass.luma_padding_weights_top_tabClass luma_padding_weights_top_tab;
        public dsx10_rgn_dataTypeClass.luma_padding_weights_bot_tabClass luma_padding_weights_bot_tab;
        public dsx10_rgn_dataTypeClass.luma_padding_weights_left_tabClass luma_padding_weights_left_tab;
        public dsx10_rgn_dataTypeClass.luma_padding_weights_right_tabClass luma_padding_weights_right_tab;
        public dsx10_rgn_dataTypeClass.chroma_padding_weights_top_tabClass chroma_padding_weights_top_tab;
        public dsx10_rgn_dataTypeClass.chroma_padding_weights_bot_tabClass chroma_padding_weights_bot_tab;
        public dsx10_rgn_dataTypeClass.chroma_padding_weights_left_tabClass chroma_padding_weights_left_tab;
        public dsx10_rgn_dataTypeClass.chroma_padding_weights_right_tabClass chroma_padding_weights_right_tab;

        /// <summary>
        /// Null while unbound. The two enable accessors index it directly, so reading them before a
        /// node is bound throws a NullReferenceException.
        /// </summary>
        protected Parameter m_parameter;
        public dsx10_rgn_dataTypeClass(Parameter parameter = null)
        {
            m_parameter = null;
            if (parameter != null) Initialize(parameter);
        }

        /// <summary>
        /// The setter reruns the full Initialize. Assigning the same node again rebuilds all twelve
        /// tables but leaves exactly one relay handler on it.
        /// </summary>
        public Parameter Parameter { get { return m_parameter; } set { Initialize(value); } }
        public event EventHandler Modified;

        private void Initialize(Parameter parameter)
        {
            // This must happen before m_parameter changes. Removing the handler after the
            // assignment would target the new node and leave the old one still relaying.
            if (m_parameter != null) m_parameter.Modified -= HeaderObject_Modified;
            m_parameter = parameter;
            // Each table object is always created, but it binds only if Find returns a node.
            // Otherwise it keeps a null Parameter and a null helper property.
            luma_kernel_weights_unpacked_horiz_tab = new dsx10_rgn_dataTypeClass.luma_kernel_weights_unpacked_horiz_tabClass(m_parameter.Find("luma_kernel_weights_unpacked_horiz_tab"));
            luma_kernel_weights_unpacked_vert_tab = new dsx10_rgn_dataTypeClass.luma_kernel_weights_unpacked_vert_tabClass(m_parameter.Find("luma_kernel_weights_unpacked_vert_tab"));
            chroma_kernel_weights_unpacked_horiz_tab = new dsx10_rgn_dataTypeClass.chroma_kernel_weights_unpacked_horiz_tabClass(m_parameter.Find("chroma_kernel_weights_unpacked_horiz_tab"));
            chroma_kernel_weights_unpacked_vert_tab = new dsx10_rgn_dataTypeClass.chroma_kernel_weights_unpacked_vert_tabClass(m_parameter.Find("chroma_kernel_weights_unpacked_vert_tab"));
            // The padding tables follow: top, bottom, left and right for luma, then the same four
            // for chroma. This order affects only the order in which the lookups run.
            luma_padding_weights_top_tab = new dsx10_rgn_dataTypeClass.luma_padding_weights_top_tabClass(m_parameter.Find("luma_padding_weights_top_tab"));
            luma_padding_weights_bot_tab = new dsx10_rgn_dataTypeClass.luma_padding_weights_bot_tabClass(m_parameter.Find("luma_padding_weights_bot_tab"));
            luma_padding_weights_left_tab = new dsx10_rgn_dataTypeClass.luma_padding_weights_left_tabClass(m_parameter.Find("luma_padding_weights_left_tab"));
            luma_padding_weights_right_tab = new dsx10_rgn_dataTypeClass.luma_padding_weights_right_tabClass(m_parameter.Find("luma_padding_weights_right_tab"));
            chroma_padding_weights_top_tab = new dsx10_rgn_dataTypeClass.chroma_padding_weights_top_tabClass(m_parameter.Find("chroma_padding_weights_top_tab"));
            chroma_padding_weights_bot_tab = new dsx10_rgn_dataTypeClass.chroma_padding_weights_bot_tabClass(m_parameter.Find("chroma_padding_weights_bot_tab"));
            chroma_padding_weights_left_tab = new dsx10_rgn_dataTypeClass.chroma_padding_weights_left_tabClass(m_parameter.Find("chroma_padding_weights_left_tab"));
            chroma_padding_weights_right_tab = new dsx10_rgn_dataTypeClass.chroma_padding_weights_right_tabClass(m_parameter.Find("chroma_padding_weights_right_tab"));
            // Hooked only after all twelve table objects exist.
            m_parameter.Modified += HeaderObject_Modified;
        }

        private void HeaderObject_Modified(object sender, EventArgs e)
        {
            // Listeners receive this region wrapper as sender, not the table or node that changed.
            if (Modified != null) Modified(this, new EventArgs());
        }
        #region luma_padding_weights_en Property
        /// <summary>
        /// Unlike the tables, the enable flags are read through the indexer on every access rather
        /// than resolved once with Find, so no null check applies.
        /// </summary>
        public Parameter luma_padding_weights_enParameter { get { return m_parameter["luma_padding_weights_en"]; } }
        /// <summary>
        /// The getter casts Value to UInt32 and the setter stores a UInt32, so writes keep the
        /// unsigned type on the node.
        /// </summary>
        public UInt32 luma_padding_weights_en { get { return (UInt32)luma_padding_weights_enParameter.Value; } set { luma_padding_weights_enParameter.Value = value; } }
        #endregion

        #region chroma_padding_weights_en Property
        public Parameter chroma_padding_weights_enParameter { get { return m_parameter["chroma_padding_weights_en"]; } }
        /// <summary>
        /// Chroma counterpart of the luma flag above, with the same per-access lookup and no
        /// caching.
        /// </summary>
        public UInt32 chroma_padding_weights_en { get { return (UInt32)chroma_padding_weights_enParameter.Value; } set { chroma_padding_weights_enParameter.Value = value; } }
        #endregion
        /// <summary>
        /// Wraps the node holding the luma horizontal kernel table and exposes its integer array
        /// through one helper.
        /// </summary>
        public class luma_kernel_weights_unpacked_horiz_tabClass
        {
            protected Parameter m_parameter;
            public luma_kernel_weights_unpacked_horiz_tabClass(Parameter parameter = null)
            {
                m_parameter = null;
                if (parameter != null) Initialize(parameter);
            }

            public Parameter Parameter { get { return m_parameter; } set { Initialize(value); } }
            public event EventHandler Modified;

            private void Initialize(Parameter parameter)
            {
                // Unhooks from the previous table node so its changes stop reaching this object's
                // listeners.
                if (m_parameter != null) m_parameter.Modified -= HeaderObject_Modified;
                m_parameter = parameter;
                // A new helper replaces the old one on each bind; a helper reference taken earlier
                // stays pointed at the old array node.
                luma_kernel_weights_unpacked_horiz = new ParameterSimpleTypeArrayHelper<int>(m_parameter.Find("luma_kernel_weights_unpacked_horiz"));
                m_parameter.Modified += HeaderObject_Modified;
            }

            private void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (Modified != null) Modified(this, new EventArgs());
            }
            /// <summary>
            /// The private setter means only Initialize replaces the helper. It stays null for an
            /// object built without a node.
            /// </summary>
            public ParameterSimpleTypeArrayHelper<int> luma_kernel_weights_unpacked_horiz { get; private set; }
            // End of supported datatypes for this ParameterDefinition
        }
        /// <summary>
        /// Vertical counterpart of the class above, bound to the child named
        /// luma_kernel_weights_unpacked_vert.
        /// </summary>
        public class luma_kernel_weights_unpacked_vert_tabClass
        {
            protected Parameter m_parameter;
            public luma_kernel_weights_unpacked_vert_tabClass(Parameter parameter = null)
            {
                m_parameter = null;
                if (parameter != null) Initialize(parameter);
            }

            public Parameter Parameter { get { return m_parameter; } set { Initialize(value); } }
            public event EventHandler Modified;

            private void Initialize(Parameter parameter)
            {
                if (m_parameter != null) m_parameter.Modified -= HeaderObject_Modified;
                m_parameter = parameter;
                // Find receives the child's exact name, and whatever it returns goes straight to
                // the helper constructor.
                luma_kernel_weights_unpacked_vert = new ParameterSimpleTypeArrayHelper<int>(m_parameter.Find("luma_kernel_weights_unpacked_vert"));
                m_parameter.Modified += HeaderObject_Modified;
            }

            private void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (Modified != null) Modified(this, new EventArgs());
            }
            /// <summary>
            /// This class offers no typed accessor besides this helper. Element access goes through
            /// it or through the raw Parameter.
            /// </summary>
            public ParameterSimpleTypeArrayHelper<int> luma_kernel_weights_unpacked_vert { get; private set; }
            // End of supported datatypes for this ParameterDefinition
        }
        /// <summary>
        /// Same shape as the luma tables, holding the chroma horizontal kernel child as its single
        /// array.
        /// </summary>
        public class chroma_kernel_weights_unpacked_horiz_tabClass
        {
            protected Parameter m_parameter;
            public chroma_kernel_weights_unpacked_horiz_tabClass(Parameter parameter = null)
            {
                m_parameter = null;
                if (parameter != null) Initialize(parameter);
            }

            public Parameter Parameter { get { return m_parameter; } set { Initialize(value); } }
            public event EventHandler Modified;

            private void Initialize(Parameter parameter)
            {
                // The handler is removed from this table's node, not from the region node, since
                // each level subscribes only to its own node.
                if (m_parameter != null) m_parameter.Modified -= HeaderObject_Modified;
                m_parameter = parameter;
                chroma_kernel_weights_unpacked_horiz = new ParameterSimpleTypeArrayHelper<int>(m_parameter.Find("chroma_kernel_weights_unpacked_horiz"));
                m_parameter.Modified += HeaderObject_Modified;
            }

            private void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (Modified != null) Modified(this, new EventArgs());
            }
            /// <summary>
            /// Rebuilt on every Parameter assignment, like the other table helpers.
            /// </summary>
            public ParameterSimpleTypeArrayHelper<int> chroma_kernel_weights_unpacked_horiz { get; private set; }
            // End of supported datatypes for this ParameterDefinition
        }
        /// <summary>
        /// Last of the four kernel tables, holding the chroma vertical weights.
        /// </summary>
        public class chroma_kernel_weights_unpacked_vert_tabClass
        {
            protected Parameter m_parameter;
            public chroma_kernel_weights_unpacked_vert_tabClass(Parameter parameter = null)
            {
                m_parameter = null;
                if (parameter != null) Initialize(parameter);
            }

            public Parameter Parameter { get { return m_parameter; } set { Initialize(value); } }
            public event EventHandler Modified;

            private void Initialize(Parameter parameter)
            {
                if (m_parameter != null) m_parameter.Modified -= HeaderObject_Modified;
                m_parameter = parameter;
                chroma_kernel_weights_unpacked_vert = new ParameterSimpleTypeArrayHelper<int>(m_parameter.Find("chroma_kernel_weights_unpacked_vert"));
                m_parameter.Modified += HeaderObject_Modified;
            }

            /// <summary>
            /// The region wrapper never subscribes to this event. Region listeners therefore see
            /// only changes reported by the region node itself.
            /// </summary>
            private void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (Modified != null) Modified(this, new EventArgs());
            }
            public ParameterSimpleTypeArrayHelper<int> chroma_kernel_weights_unpacked_vert { get; private set; }
            // End of supported datatypes for this ParameterDefinition
        }
        /// <summary>
        /// First of the eight padding tables, one class per edge and plane; this one binds the luma
        /// top edge.
        /// </summary>
        public class luma_padding_weights_top_tabClass
        {
            protected Parameter m_parameter;
            public luma_padding_weights_top_tabClass(Parameter parameter = null)
            {
                m_parameter = null;
                if (parameter != null) Initialize(parameter);
            }

            public Parameter Parameter { get { return m_parameter; } set { Initialize(value); } }
            public event EventHandler Modified;

            private void Initialize(Parameter parameter)
            {
                if (m_parameter != null) m_parameter.Modified -= HeaderObject_Modified;
                m_parameter = parameter;
                // Built from the child named luma_padding_weights_top inside this table's own
                // node, so the lookup path runs region, then table, then array.
                luma_padding_weights_top = new ParameterSimpleTypeArrayHelper<int>(m_parameter.Find("luma_padding_weights_top"));
                m_parameter.Modified += HeaderObject_Modified;
            }

            private void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (Modified != null) Modified(this, new EventArgs());
            }
            public ParameterSimpleTypeArrayHelper<int> luma_padding_weights_top { get; private set; }
            // End of supported datatypes for this ParameterDefinition
        }
        /// <summary>
        /// Bottom-edge luma padding table, wired exactly like the top edge and differing only in
        /// the child name.
        /// </summary>
        public class luma_padding_weights_bot_tabClass
        {
            protected Parameter m_parameter;
            public luma_padding_weights_bot_tabClass(Parameter parameter = null)
            {
                m_parameter = null;
                if (parameter != null) Initialize(parameter);
            }

            public Parameter Parameter { get { return m_parameter; } set { Initialize(value); } }
            public event EventHandler Modified;

            private void Initialize(Parameter parameter)
            {
                if (m_parameter != null) m_parameter.Modified -= HeaderObject_Modified;
                m_parameter = parameter;
                // If this lookup misses, the helper is constructed from whatever Find returned for
                // the missing name.
                luma_padding_weights_bot = new ParameterSimpleTypeArrayHelper<int>(m_parameter.Find("luma_padding_weights_bot"));
                m_parameter.Modified += HeaderObject_Modified;
            }

            private void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (Modified != null) Modified(this, new EventArgs());
            }
            public ParameterSimpleTypeArrayHelper<int> luma_padding_weights_bot { get; private set; }
            // End of supported datatypes for this ParameterDefinition
        }
        /// <summary>
        /// Left-edge luma padding table.
        /// </summary>
        public class luma_padding_weights_left_tabClass
        {
            protected Parameter m_parameter;
            public luma_padding_weights_left_tabClass(Parameter parameter = null)
            {
                m_parameter = null;
                if (parameter != null) Initialize(parameter);
            }

            public Parameter Parameter { get { return m_parameter; } set { Initialize(value); } }
            public event EventHandler Modified;

            private void Initialize(Parameter parameter)
            {
                if (m_parameter != null) m_parameter.Modified -= HeaderObject_Modified;
                m_parameter = parameter;
                // Replacing the helper here and rehooking just after keeps the table wrapper, its
                // helper and its event tied to the same node.
                luma_padding_weights_left = new ParameterSimpleTypeArrayHelper<int>(m_parameter.Find("luma_padding_weights_left"));
                m_parameter.Modified += HeaderObject_Modified;
            }

            private void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (Modified != null) Modified(this, new EventArgs());
            }
            public ParameterSimpleTypeArrayHelper<int> luma_padding_weights_left { get; private set; }
            // End of supported datatypes for this ParameterDefinition
        }
        /// <summary>
        /// Right-edge luma padding table, the last of the four luma edges.
        /// </summary>
        public class luma_padding_weights_right_tabClass
        {
            protected Parameter m_parameter;
            public luma_padding_weights_right_tabClass(Parameter parameter = null)
            {
                m_parameter = null;
                if (parameter != null) Initialize(parameter);
            }

            public Parameter Parameter { get { return m_parameter; } set { Initialize(value); } }
            public event EventHandler Modified;

            private void Initialize(Parameter parameter)
            {
                if (m_parameter != null) m_parameter.Modified -= HeaderObject_Modified;
                m_parameter = parameter;
                // Like every table in this file, the helper is typed int, so its elements are
                // signed integers.
                luma_padding_weights_right = new ParameterSimpleTypeArrayHelper<int>(m_parameter.Find("luma_padding_weights_right"));
                m_parameter.Modified += HeaderObject_Modified;
            }

            private void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (Modified != null) Modified(this, new EventArgs());
            }
            public ParameterSimpleTypeArrayHelper<int> luma_padding_weights_right { get; private set; }
            // End of supported datatypes for this ParameterDefinition
        }
        /// <summary>
        /// Top-edge chroma padding table, starting the chroma set that mirrors the four luma edges.
        /// </summary>
        public class chroma_padding_weights_top_tabClass
        {
            protected Parameter m_parameter;
            public chroma_padding_weights_top_tabClass(Parameter parameter = null)
            {
                m_parameter = null;
                if (parameter != null) Initialize(parameter);
            }

            public Parameter Parameter { get { return m_parameter; } set { Initialize(value); } }
            public event EventHandler Modified;

            private void Initialize(Parameter parameter)
            {
                if (m_parameter != null) m_parameter.Modified -= HeaderObject_Modified;
                m_parameter = parameter;
                // Built from the child named chroma_padding_weights_top.
                chroma_padding_weights_top = new ParameterSimpleTypeArrayHelper<int>(m_parameter.Find("chroma_padding_weights_top"));
                m_parameter.Modified += HeaderObject_Modified;
            }

            private void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (Modified != null) Modified(this, new EventArgs());
            }
            public ParameterSimpleTypeArrayHelper<int> chroma_padding_weights_top { get; private set; }
            // End of supported datatypes for this ParameterDefinition
        }
        /// <summary>
        /// Bottom-edge chroma padding table.
        /// </summary>
        public class chroma_padding_weights_bot_tabClass
        {
            protected Parameter m_parameter;
            public chroma_padding_weights_bot_tabClass(Parameter parameter = null)
            {
                m_parameter = null;
                if (parameter != null) Initialize(parameter);
            }

            public Parameter Parameter { get { return m_parameter; } set { Initialize(value); } }
            public event EventHandler Modified;

            private void Initialize(Parameter parameter)
            {
                if (m_parameter != null) m_parameter.Modified -= HeaderObject_Modified;
                m_parameter = parameter;
                // A fresh helper on each bind, as in the luma bottom table.
                chroma_padding_weights_bot = new ParameterSimpleTypeArrayHelper<int>(m_parameter.Find("chroma_padding_weights_bot"));
                m_parameter.Modified += HeaderObject_Modified;
            }

            private void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (Modified != null) Modified(this, new EventArgs());
            }
            public ParameterSimpleTypeArrayHelper<int> chroma_padding_weights_bot { get; private set; }
            // End of supported datatypes for this ParameterDefinition
        }
        /// <summary>
        /// Left-edge chroma padding table.
        /// </summary>
        public class chroma_padding_weights_left_tabClass
        {
            protected Parameter m_parameter;
            public chroma_padding_weights_left_tabClass(Parameter parameter = null)
            {
                m_parameter = null;
                if (parameter != null) Initialize(parameter);
            }

            public Parameter Parameter { get { return m_parameter; } set { Initialize(value); } }
            public event EventHandler Modified;

            private void Initialize(Parameter parameter)
            {
                if (m_parameter != null) m_parameter.Modified -= HeaderObject_Modified;
                m_parameter = parameter;
                // Rebinding this table alone, through its Parameter setter, leaves the region
                // wrapper and the other eleven tables untouched.
                chroma_padding_weights_left = new ParameterSimpleTypeArrayHelper<int>(m_parameter.Find("chroma_padding_weights_left"));
                m_parameter.Modified += HeaderObject_Modified;
            }

            private void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (Modified != null) Modified(this, new EventArgs());
            }
            public ParameterSimpleTypeArrayHelper<int> chroma_padding_weights_left { get; private set; }
            // End of supported datatypes for this ParameterDefinition
        }
        /// <summary>
        /// Right-edge chroma padding table, the last of the twelve.
        /// </summary>
        public class chroma_padding_weights_right_tabClass
        {
            protected Parameter m_parameter;
            public chroma_padding_weights_right_tabClass(Parameter parameter = null)
            {
                m_parameter = null;
                if (parameter != null) Initialize(parameter);
            }

            public Parameter Parameter { get { return m_parameter; } set { Initialize(value); } }
            public event EventHandler Modified;

            private void Initialize(Parameter parameter)
            {
                if (m_parameter != null) m_parameter.Modified -= HeaderObject_Modified;
                m_parameter = parameter;
                // After this line the chroma right helper and the node agree; any earlier helper
                // reference belongs to the previous node.
                chroma_padding_weights_right = new ParameterSimpleTypeArrayHelper<int>(m_parameter.Find("chroma_padding_weights_right"));
                m_parameter.Modified += HeaderObject_Modified;
            }

            private void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (Modified != null) Modified(this, new EventArgs());
            }
            /// <summary>
            /// Null until a node is bound, like every other table helper in this file.
            /// </summary>
            public ParameterSimpleTypeArrayHelper<int> chroma_padding_weights_right { get; private set; }
            // End of supported datatypes for this ParameterDefinition
        }
    }
}
