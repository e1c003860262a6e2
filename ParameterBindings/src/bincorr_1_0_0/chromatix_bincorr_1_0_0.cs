/*
 * Wraps a tree of Parameter nodes in typed accessor classes: a core object holds a resizable list
 * of post-scale entries, each post-scale entry holds a trigger and a data block, that block holds
 * a resizable list of pre-scale entries, and each pre-scale entry holds a trigger and four Int32
 * weights. Every wrapper binds to one node through Initialize, which detaches its handler from any
 * previous node, builds child wrappers from children found by name, and then subscribes to the
 * node's Modified event. The list wrappers keep a helper list aligned index for index with the
 * elements of a child node, changing the node first and the helpers second.
 */
namespace bincorr_1_0_0
{
    using System;
    using System.Collections.Generic;
    using System.Xml.Serialization;
    using RalnoZa;
    using ispglobalelements;

    /// <summary>
    /// Typed view over one region node that stores no values itself, so each read and write goes
    /// straight to the named child of the bound node.
    /// </summary>
    public class bincorr10_rgn_dataTypeClass
    {
        // Parameter object and modified event support
        protected Parameter m_parameter;
        /// <summary>
        /// With a null argument the object stays unbound until Parameter is assigned; the named
        /// properties need a bound node because they index m_parameter.
        /// </summary>
        public bincorr10_rgn_dataTypeClass(Parameter parameter = null)
        {
            m_parameter = null;
            if (parameter != null)
            {
                this.Initialize(parameter);
            }
        }

        public Parameter Parameter
        {
            get { return m_parameter; }
            // Assigning rebinds through Initialize rather than only storing the reference, so the
            // event subscription moves to the new node.
            set { Initialize(value); }
        }

        public event EventHandler Modified;

        private void Initialize(Parameter parameter)
        {
            // Unsubscribing from the previous node first stops that node's changes from still
            // raising this wrapper's Modified after a rebind.
            if (m_parameter != null)
            {
                m_parameter.Modified -= HeaderObject_Modified;
            }

            m_parameter = parameter;

            m_parameter.Modified += HeaderObject_Modified;
        }

        /// <summary>
        /// Forwards node changes to this wrapper's subscribers with the wrapper, not the node, as
        /// sender; the null check skips the call when nobody is subscribed.
        /// </summary>
        private void HeaderObject_Modified(object sender, EventArgs e)
        {
            if (Modified != null)
            {
                Modified(this, new EventArgs());
            }
        }

        /// <summary>
        /// The child is looked up by name on every access, so it always comes from the currently
        /// bound node.
        /// </summary>
        public Parameter ver_bin_corr_w1Parameter
        {
            get { return m_parameter["ver_bin_corr_w1"]; }
        }

        public Int32 ver_bin_corr_w1
        {
            // The cast unboxes Value and assumes the node stores an Int32; the other three weight
            // properties follow the same pattern with their own child names.
            get { return (Int32)ver_bin_corr_w1Parameter.Value; }
            set { ver_bin_corr_w1Parameter.Value = value; }
        }

        public Parameter ver_bin_corr_w2Parameter
        {
            get { return m_parameter["ver_bin_corr_w2"]; }
        }

        public Int32 ver_bin_corr_w2
        {
            get { return (Int32)ver_bin_corr_w2Parameter.Value; }
            set { ver_bin_corr_w2Parameter.Value = value; }
        }

        public Parameter hor_bin_corr_w1Parameter
        {
            get { return m_parameter["hor_bin_corr_w1"]; }
        }

        public Int32 hor_bin_corr_w1
        {
            get { return (Int32)hor_bin_corr_w1Parameter.Value; }
            set { hor_bin_corr_w1Parameter.Value = value; }
        }

        public Parameter hor_bin_corr_w2Parameter
        {
            get { return m_parameter["hor_bin_corr_w2"]; }
        }

        public Int32 hor_bin_corr_w2
        {
            get { return (Int32)hor_bin_corr_w2Parameter.Value; }
            set { hor_bin_corr_w2Parameter.Value = value; }
        }
    }

    /// <summary>
    /// Binds one pre-scale entry: a trigger and a region data block, each wrapped around the
    /// same-named child of the entry node.
    /// </summary>
    public class mod_bincorr10_pre_scale_ratio_dataTypeClass
    {
        public trigger_pt_typeClass pre_scale_ratio_trigger;
        public bincorr10_rgn_dataTypeClass bincorr10_rgn_data;

        // Parameter object and modified event support
        protected Parameter m_parameter;
        public mod_bincorr10_pre_scale_ratio_dataTypeClass(Parameter parameter = null)
        {
            m_parameter = null;
            if (parameter != null)
            {
                this.Initialize(parameter);
            }
        }

        public Parameter Parameter
        {
            get { return m_parameter; }
            set { Initialize(value); }
        }

        public event EventHandler Modified;

        private void Initialize(Parameter parameter)
        {
            if (m_parameter != null)
            {
                m_parameter.Modified -= HeaderObject_Modified;
            }

            m_parameter = parameter;
            // Child wrappers are rebuilt on each Initialize, so handlers attached to the earlier
            // pre_scale_ratio_trigger or bincorr10_rgn_data instances stay on the replaced
            // objects. If Find returns null for a name, the child wrapper is still created but
            // left unbound.
            pre_scale_ratio_trigger = new trigger_pt_typeClass(m_parameter.Find("pre_scale_ratio_trigger"));
            bincorr10_rgn_data = new bincorr10_rgn_dataTypeClass(m_parameter.Find("bincorr10_rgn_data"));
            m_parameter.Modified += HeaderObject_Modified;
        }

        private void HeaderObject_Modified(object sender, EventArgs e)
        {
            if (Modified != null)
            {
                Modified(this, new EventArgs());
            }
        }

    }

    /// <summary>
    /// Binds one post-scale entry: its trigger plus a data block that owns the nested list of
    /// pre-scale entries.
    /// </summary>
    public class mod_bincorr10_post_scale_ratio_dataTypeClass
    {
        public trigger_pt_typeClass post_scale_ratio_trigger;
        public post_scale_ratio_dataClass post_scale_ratio_data;




        // Parameter object and modified event support
        protected Parameter m_parameter;
        public mod_bincorr10_post_scale_ratio_dataTypeClass(Parameter parameter = null)
        {
            m_parameter = null;
            if (parameter != null)
            {
                this.Initialize(parameter);
            }
        }

        public Parameter Parameter
        {
            get { return m_parameter; }
            set { Initialize(value); }
        }

        public event EventHandler Modified;

        private void Initialize(Parameter parameter)
        {
            if (m_parameter != null)
            {
                m_parameter.Modified -= HeaderObject_Modified;
            }

            m_parameter = parameter;
            post_scale_ratio_trigger = new trigger_pt_typeClass(m_parameter.Find("post_scale_ratio_trigger"));
            post_scale_ratio_data = new post_scale_ratio_dataClass(m_parameter.Find("post_scale_ratio_data"));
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
        /// Holds the pre-scale entries of one post-scale entry as a helper list whose item i wraps
        /// element i of the child node named mod_bincorr10_pre_scale_ratio_data.
        /// </summary>
        public class post_scale_ratio_dataClass
        {
            // Parameter object and modified event support
            protected Parameter m_parameter;
            private List<mod_bincorr10_pre_scale_ratio_dataTypeClass> mod_bincorr10_pre_scale_ratio_dataList;
            public post_scale_ratio_dataClass(Parameter parameter = null)
            {
                m_parameter = null;
                if (parameter != null)
                {
                    this.Initialize(parameter);
                }
            }

            public Parameter Parameter
            {
                get { return m_parameter; }
                set { Initialize(value); }
            }

            public event EventHandler Modified;

            private void Initialize(Parameter parameter)
            {
                if (m_parameter != null)
                {
                    m_parameter.Modified -= HeaderObject_Modified;
                }

                m_parameter = parameter;

                // A fresh list is needed on every bind because old helpers wrap elements of the
                // previous node; the count assignment that follows fills it, e.g. a node with 4
                // elements sets the count to 4 and the setter appends helpers for indexes 0 to 3.
                mod_bincorr10_pre_scale_ratio_dataList = new List<mod_bincorr10_pre_scale_ratio_dataTypeClass>();
                // When the child node is absent the count is 0. The setter below indexes
                // m_parameter by that name, so it is only used when the node exists.
                if (m_parameter.Find("mod_bincorr10_pre_scale_ratio_data") != null) mod_bincorr10_pre_scale_ratio_dataCount = (UInt32)m_parameter.Find("mod_bincorr10_pre_scale_ratio_data").Count;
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
            /// The getter reports the helper list's length, which matches the node only while every
            /// change goes through this class.
            /// </summary>
            public UInt32 mod_bincorr10_pre_scale_ratio_dataCount
            {
                get { return (UInt32)mod_bincorr10_pre_scale_ratio_dataList.Count; }
                set
                {
                    // The node is resized before the helpers, and both loops compare against
                    // parameter.Count afterwards, so the list follows whatever length the node
                    // reports. Example: with 3 helpers, a value of 5 appends helpers for indexes 3
                    // and 4, while a value of 1 drops the last two and leaves helper 0 on element
                    // 0. In the default unchecked context the Int32 cast turns values above
                    // Int32.MaxValue negative.
                    Parameter parameter = m_parameter["mod_bincorr10_pre_scale_ratio_data"];

                    // resize parameter
                    parameter.Count = (Int32)value;

                    // remove extra helpers as necessary
                    while (mod_bincorr10_pre_scale_ratio_dataList.Count > parameter.Count)
                    {
                        mod_bincorr10_pre_scale_ratio_dataList.RemoveAt(mod_bincorr10_pre_scale_ratio_dataList.Count - 1);
                    }

                    // add missing helpers
                    while (mod_bincorr10_pre_scale_ratio_dataList.Count < parameter.Count)
                    {
                        // The current list length is the index of the next element to wrap, which
                        // keeps helper i bound to element i.
                        mod_bincorr10_pre_scale_ratio_dataList.Add(new mod_bincorr10_pre_scale_ratio_dataTypeClass(parameter[mod_bincorr10_pre_scale_ratio_dataList.Count]));
                    }
                }
            }

            /// <summary>
            /// Returns a new array on each call, so changing the array does not change the list,
            /// though its items are the same helper objects.
            /// </summary>
            public mod_bincorr10_pre_scale_ratio_dataTypeClass[] mod_bincorr10_pre_scale_ratio_data
            {
                get { return mod_bincorr10_pre_scale_ratio_dataList.ToArray(); }
            }

            /// <summary>
            /// Inserts into the node first and then wraps the new element at the same index, so
            /// later helpers shift along with the elements they wrap.
            /// </summary>
            public void mod_bincorr10_pre_scale_ratio_dataInsert(int index)
            {
                Parameter parameter = m_parameter["mod_bincorr10_pre_scale_ratio_data"];
                parameter.Insert(index);
                mod_bincorr10_pre_scale_ratio_dataList.Insert(index, new mod_bincorr10_pre_scale_ratio_dataTypeClass(parameter[index]));
            }

            /// <summary>
            /// The node element goes before the helper; if the node call throws, the list is
            /// untouched and still matches the node.
            /// </summary>
            public void mod_bincorr10_pre_scale_ratio_dataRemoveAt(int index)
            {
                m_parameter["mod_bincorr10_pre_scale_ratio_data"].RemoveAt(index);
                mod_bincorr10_pre_scale_ratio_dataList.RemoveAt(index);
            }

        }

    }

    /// <summary>
    /// Root of the tree: holds the post-scale entries as helpers aligned with the child node
    /// mod_bincorr10_post_scale_ratio_data, following the same bind, resize, insert and remove
    /// order as the pre-scale list.
    /// </summary>
    public class chromatix_bincorr10_coreTypeClass
    {
        // Parameter object and modified event support
        protected Parameter m_parameter;
        private List<mod_bincorr10_post_scale_ratio_dataTypeClass> mod_bincorr10_post_scale_ratio_dataList;
        public chromatix_bincorr10_coreTypeClass(Parameter parameter = null)
        {
            m_parameter = null;
            if (parameter != null)
            {
                this.Initialize(parameter);
            }
        }

        public Parameter Parameter
        {
            get { return m_parameter; }
            set { Initialize(value); }
        }

        public event EventHandler Modified;

        private void Initialize(Parameter parameter)
        {
            if (m_parameter != null)
            {
                m_parameter.Modified -= HeaderObject_Modified;
            }

            m_parameter = parameter;

            // Rebuilt on each bind; the count assignment below then wraps every existing element,
            // so a node with 2 elements yields helpers for indexes 0 and 1, and each of those
            // builds its own nested pre-scale list.
            mod_bincorr10_post_scale_ratio_dataList = new List<mod_bincorr10_post_scale_ratio_dataTypeClass>();
            // A missing child node gives a count of 0; the setter indexes by name, so it is only
            // used when the node exists.
            if (m_parameter.Find("mod_bincorr10_post_scale_ratio_data") != null) mod_bincorr10_post_scale_ratio_dataCount = (UInt32)m_parameter.Find("mod_bincorr10_post_scale_ratio_data").Count;
            m_parameter.Modified += HeaderObject_Modified;
        }

        private void HeaderObject_Modified(object sender, EventArgs e)
        {
            if (Modified != null)
            {
                Modified(this, new EventArgs());
            }
        }


        public UInt32 mod_bincorr10_post_scale_ratio_dataCount
        {
            get { return (UInt32)mod_bincorr10_post_scale_ratio_dataList.Count; }
            set
            {
                // Same order as the pre-scale setter: resize the node, drop helpers from the end,
                // then append helpers for the new tail indexes; shrinking from 3 to 2 discards
                // only the helper for index 2.
                Parameter parameter = m_parameter["mod_bincorr10_post_scale_ratio_data"];

                // resize parameter
                parameter.Count = (Int32)value;

                // remove extra helpers as necessary
                while (mod_bincorr10_post_scale_ratio_dataList.Count > parameter.Count)
                {
                    mod_bincorr10_post_scale_ratio_dataList.RemoveAt(mod_bincorr10_post_scale_ratio_dataList.Count - 1);
                }

                // add missing helpers
                while (mod_bincorr10_post_scale_ratio_dataList.Count < parameter.Count)
                {
                    mod_bincorr10_post_scale_ratio_dataList.Add(new mod_bincorr10_post_scale_ratio_dataTypeClass(parameter[mod_bincorr10_post_scale_ratio_dataList.Count]));
                }
            }
        }

        public mod_bincorr10_post_scale_ratio_dataTypeClass[] mod_bincorr10_post_scale_ratio_data
        {
            get { return mod_bincorr10_post_scale_ratio_dataList.ToArray(); }
        }

        /// <summary>
        /// Node first, then helper, so helper i keeps wrapping element i after the shift.
        /// </summary>
        public void mod_bincorr10_post_scale_ratio_dataInsert(int index)
        {
            Parameter parameter = m_parameter["mod_bincorr10_post_scale_ratio_data"];
            parameter.Insert(index);
            mod_bincorr10_post_scale_ratio_dataList.Insert(index, new mod_bincorr10_post_scale_ratio_dataTypeClass(parameter[index]));
        }

        /// <summary>
        /// Removing at the same index in both sequences keeps them aligned; the index has to be
        /// valid for both.
        /// </summary>
        public void mod_bincorr10_post_scale_ratio_dataRemoveAt(int index)
        {
            m_parameter["mod_bincorr10_post_scale_ratio_data"].RemoveAt(index);
            mod_bincorr10_post_scale_ratio_dataList.RemoveAt(index);
        }

    }
}
