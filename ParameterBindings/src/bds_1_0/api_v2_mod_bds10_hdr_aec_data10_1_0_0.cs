/*
 * Wraps a tree of RalnoZa.Parameter nodes in typed classes, so callers read and write named
 * children as int properties, float array helpers or lists of nested wrappers instead of looking
 * them up by string. Each wrapper holds one node in m_parameter. Binding it, through the
 * constructor or the Parameter setter, runs Initialize, which builds wrappers for the structured
 * children from Find results and subscribes to the node's Modified event. The typed properties
 * index m_parameter by name on every access, so they always read the node that is bound at that
 * moment. mod_bds10_hdr_aec_dataTypeClass nests hdr_aec_dataClass, whose list of
 * mod_bds10_aec_dataTypeClass wrappers is kept in step with the node's children by the count
 * setter, Insert and RemoveAt.
 */
namespace bds_1_0
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Class representing type 'bds10_rgn_dataType'
    /// </summary>
    public class bds10_rgn_dataTypeClass
    {
        #region Propective Members

        /// <summary>
        /// f0_coeff_tab - 
        /// </summary>
        public f0_coeff_tabClass f0_coeff_tab;

        /// <summary>
        /// f1_coeff_tab - 
        /// </summary>
        public f1_coeff_tabClass f1_coeff_tab;

        /// <summary>
        /// f2_coeff_tab - 
        /// </summary>
        public f2_coeff_tabClass f2_coeff_tab;

        /// <summary>
        /// h_coeff_tab - 
        /// </summary>
        public h_coeff_tabClass h_coeff_tab;

        #endregion

        /// <summary>
        /// Constructor
        /// </summary>
        public bds10_rgn_dataTypeClass(RalnoZa.Parameter parameter = null)
        {
            // The wrapper starts unbound. With a null argument it stays unbound, the four table
            // fields stay null, and every name-indexed property needs a later Parameter assignment
            // before it can be used.
            m_parameter = null;

            // Binding is skipped for null, so a child whose Find result was null still gets a
            // wrapper object, just an unbound one.
            if (parameter != null)
            {
                Initialize(parameter);
            }
        }

        /// <summary>
        /// Parameter
        /// </summary>
        public RalnoZa.Parameter Parameter 
        { 
            // Returns the node bound now, or null if nothing has been bound yet.
            get 
            { 
                return m_parameter; 
            }
            set 
            {
                // Assigning here rebinds the whole wrapper: Initialize detaches from the old node,
                // replaces all four table wrappers with new ones and attaches to the new node. The
                // value must be non-null, because Initialize calls Find on it.
                Initialize(value);
            }
        }

        /// <summary>
        /// Event for modifications to Header
        /// </summary>
        public event EventHandler Modified;

		/// <summary>
		/// Parameter
		/// </summary>
		protected RalnoZa.Parameter m_parameter;

        /// <summary>
        /// Binds this wrapper to parameter. The order matters: the old subscription is removed
        /// before m_parameter is overwritten, because after that the old node can no longer be
        /// reached to unsubscribe from it. The new subscription is added last, once all child
        /// wrappers exist.
        /// </summary>
        private void Initialize(RalnoZa.Parameter parameter)
        {
            if (m_parameter != null)
            {
                // Without this, a wrapper that is rebound several times would keep forwarding
                // Modified from every node it was ever bound to, and each old node would keep a
                // reference to this wrapper through its event.
                m_parameter.Modified -= HeaderObject_Modified;
            }

            m_parameter = parameter;

            // The Find result goes straight to the child constructor, which leaves the child
            // unbound when that result is null. Each rebind creates new child objects, so a caller
            // holding an earlier f0_coeff_tab keeps the old instance, still bound to the old node.
            f0_coeff_tab = new f0_coeff_tabClass(m_parameter.Find("f0_coeff_tab"));

            f1_coeff_tab = new f1_coeff_tabClass(m_parameter.Find("f1_coeff_tab"));

            f2_coeff_tab = new f2_coeff_tabClass(m_parameter.Find("f2_coeff_tab"));

            // The four tables are built independently. Each reads only its own named child, so
            // their order here has no effect on the result.
            h_coeff_tab = new h_coeff_tabClass(m_parameter.Find("h_coeff_tab"));

            // This subscribes only to this node's own Modified event. The table wrappers subscribe
            // to their own nodes, and their Modified events are not forwarded through this class.
            m_parameter.Modified += HeaderObject_Modified;
        }

        /// <summary>
        /// Re-raises the node's change notification with this wrapper as sender and a new empty
        /// EventArgs, so listeners receive the typed object and not the raw RalnoZa.Parameter.
        /// </summary>
        private void HeaderObject_Modified(object sender, EventArgs e)
        {
            // When there are no subscribers the event field is null, and invoking it would throw
            // NullReferenceException.
            if (Modified != null)
            {
                Modified(this, new EventArgs());
            }
        }

        #region type 'bds10_rgn_dataType' members

        /// <summary>
        /// dpc_fmax - 
        /// </summary>
        public RalnoZa.Parameter dpc_fmaxParameter
        {
            get
            {
                // Looks the child up by name on every call, with no caching, so after a rebind
                // this returns the child of the new node.
                return m_parameter["dpc_fmax"];
            }
        }

        /// <summary>
        /// dpc_fmax - 
        /// </summary>
        public int dpc_fmax
        {
            get 
            {
                // Unboxes Value to int. The node must hold a boxed int; unboxing any other type,
                // even a long or a float, throws InvalidCastException.
                return (int)dpc_fmaxParameter.Value;
            }
            set
            {
                // Writes through to the node by boxing the int into Value. If the node raises
                // Modified as a result, listeners get it through HeaderObject_Modified.
                dpc_fmaxParameter.Value = value;
            }
        }

        /// <summary>
        /// dpc_fmin - 
        /// </summary>
        public RalnoZa.Parameter dpc_fminParameter
        {
            get
            {
                return m_parameter["dpc_fmin"];
            }
        }

        /// <summary>
        /// dpc_fmin - 
        /// </summary>
        public int dpc_fmin
        {
            get 
            {
                // Uses the same pattern as dpc_fmax: it reads the dpc_fmin child by int unboxing
                // and writes it back by boxing.
                return (int)dpc_fminParameter.Value;
            }
            set
            {
                dpc_fminParameter.Value = value;
            }
        }

        /// <summary>
        /// dpc_offset - 
        /// </summary>
        public RalnoZa.Parameter dpc_offsetParameter
        {
            get
            {
                return m_parameter["dpc_offset"];
            }
        }

        /// <summary>
        /// dpc_offset - 
        /// </summary>
        public int dpc_offset
        {
            get 
            {
                // Each get or set goes through dpc_offsetParameter, so every access does a fresh
                // lookup by name on m_parameter.
                return (int)dpc_offsetParameter.Value;
            }
            set
            {
                dpc_offsetParameter.Value = value;
            }
        }

        /// <summary>
        /// direction_enable - 
        /// </summary>
        public RalnoZa.Parameter direction_enableParameter
        {
            get
            {
                return m_parameter["direction_enable"];
            }
        }

        /// <summary>
        /// direction_enable - 
        /// </summary>
        public int direction_enable
        {
            get 
            {
                // Typed as int like the other scalars here. Whatever range of values the node
                // accepts is not checked by this property.
                return (int)direction_enableParameter.Value;
            }
            set
            {
                direction_enableParameter.Value = value;
            }
        }

        /// <summary>
        /// direction_offset - 
        /// </summary>
        public RalnoZa.Parameter direction_offsetParameter
        {
            get
            {
                return m_parameter["direction_offset"];
            }
        }

        /// <summary>
        /// direction_offset - 
        /// </summary>
        public int direction_offset
        {
            get 
            {
                // Reads and writes go through the node only. Nothing is cached in the wrapper, so
                // two wrappers bound to the same node see each other's writes.
                return (int)direction_offsetParameter.Value;
            }
            set
            {
                direction_offsetParameter.Value = value;
            }
        }

        /// <summary>
        /// f0_coeff_tab - 
        /// </summary>
        public class f0_coeff_tabClass
        {
            /// <summary>
            /// Constructor
            /// </summary>
            public f0_coeff_tabClass(RalnoZa.Parameter parameter = null)
            {
                // Uses the same binding pattern as the outer class, applied to the f0_coeff_tab
                // node. The f1, f2 and h table classes repeat this shape and differ only in the
                // child name they look up.
                m_parameter = null;

                if (parameter != null)
                {
                    Initialize(parameter);
                }
            }

            /// <summary>
            /// Parameter
            /// </summary>
            public RalnoZa.Parameter Parameter 
            { 
                get 
                { 
                    return m_parameter; 
                }
                set 
                {
                    // Rebinding goes through Initialize, which replaces the f0_coeff helper.
                    Initialize(value);
                }
            }

            /// <summary>
            /// Event for modifications to Header
            /// </summary>
            public event EventHandler Modified;

            /// <summary>
            /// Parameter
            /// </summary>
            protected RalnoZa.Parameter m_parameter;

            /// <summary>
            /// Rebinding replaces the f0_coeff helper, so a helper that a caller obtained earlier
            /// stays attached to the old node's child.
            /// </summary>
            private void Initialize(RalnoZa.Parameter parameter)
            {
                if (m_parameter != null)
                {
                    m_parameter.Modified -= HeaderObject_Modified;
                }

                m_parameter = parameter;

                // Wraps the float array child in a ParameterSimpleTypeArrayHelper<float>, passing
                // it the Find result as is, even when that result is null.
                f0_coeff = new RalnoZa.ParameterSimpleTypeArrayHelper<float>(m_parameter.Find("f0_coeff"));

                // Subscribes only after the helper is built, which matches the outer class's
                // order.
                m_parameter.Modified += HeaderObject_Modified;
            }

            private void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (Modified != null)
                {
                    Modified(this, new EventArgs());
                }
            }

            #region Section members

            /// <summary>
            /// f0_coeff - 
            /// </summary>
            public RalnoZa.ParameterSimpleTypeArrayHelper<float> f0_coeff
            {
                // Set only by Initialize, so it is null until the first binding and is replaced on
                // each rebind.
                get;
                private set;
            }

            #endregion
        }

        /// <summary>
        /// f1_coeff_tab - 
        /// </summary>
        public class f1_coeff_tabClass
        {
            /// <summary>
            /// Constructor
            /// </summary>
            public f1_coeff_tabClass(RalnoZa.Parameter parameter = null)
            {
                m_parameter = null;

                if (parameter != null)
                {
                    Initialize(parameter);
                }
            }

            /// <summary>
            /// Parameter
            /// </summary>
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

            /// <summary>
            /// Event for modifications to Header
            /// </summary>
            public event EventHandler Modified;

            /// <summary>
            /// Parameter
            /// </summary>
            protected RalnoZa.Parameter m_parameter;

            private void Initialize(RalnoZa.Parameter parameter)
            {
                if (m_parameter != null)
                {
                    m_parameter.Modified -= HeaderObject_Modified;
                }

                m_parameter = parameter;

                // Same as f0_coeff, but bound to the f1_coeff child of this table's node.
                f1_coeff = new RalnoZa.ParameterSimpleTypeArrayHelper<float>(m_parameter.Find("f1_coeff"));

                m_parameter.Modified += HeaderObject_Modified;
            }

            private void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (Modified != null)
                {
                    Modified(this, new EventArgs());
                }
            }

            #region Section members

            /// <summary>
            /// f1_coeff - 
            /// </summary>
            public RalnoZa.ParameterSimpleTypeArrayHelper<float> f1_coeff
            {
                get;
                private set;
            }

            #endregion
        }

        /// <summary>
        /// f2_coeff_tab - 
        /// </summary>
        public class f2_coeff_tabClass
        {
            /// <summary>
            /// Constructor
            /// </summary>
            public f2_coeff_tabClass(RalnoZa.Parameter parameter = null)
            {
                m_parameter = null;

                if (parameter != null)
                {
                    Initialize(parameter);
                }
            }

            /// <summary>
            /// Parameter
            /// </summary>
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

            /// <summary>
            /// Event for modifications to Header
            /// </summary>
            public event EventHandler Modified;

            /// <summary>
            /// Parameter
            /// </summary>
            protected RalnoZa.Parameter m_parameter;

            private void Initialize(RalnoZa.Parameter parameter)
            {
                if (m_parameter != null)
                {
                    m_parameter.Modified -= HeaderObject_Modified;
                }

                m_parameter = parameter;

                // Same as f0_coeff, but bound to the f2_coeff child.
                f2_coeff = new RalnoZa.ParameterSimpleTypeArrayHelper<float>(m_parameter.Find("f2_coeff"));

                m_parameter.Modified += HeaderObject_Modified;
            }

            private void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (Modified != null)
                {
                    Modified(this, new EventArgs());
                }
            }

            #region Section members

            /// <summary>
            /// f2_coeff - 
            /// </summary>
            public RalnoZa.ParameterSimpleTypeArrayHelper<float> f2_coeff
            {
                get;
                private set;
            }

            #endregion
        }

        /// <summary>
        /// h_coeff_tab - 
        /// </summary>
        public class h_coeff_tabClass
        {
            /// <summary>
            /// Constructor
            /// </summary>
            public h_coeff_tabClass(RalnoZa.Parameter parameter = null)
            {
                m_parameter = null;

                if (parameter != null)
                {
                    Initialize(parameter);
                }
            }

            /// <summary>
            /// Parameter
            /// </summary>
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

            /// <summary>
            /// Event for modifications to Header
            /// </summary>
            public event EventHandler Modified;

            /// <summary>
            /// Parameter
            /// </summary>
            protected RalnoZa.Parameter m_parameter;

            private void Initialize(RalnoZa.Parameter parameter)
            {
                if (m_parameter != null)
                {
                    m_parameter.Modified -= HeaderObject_Modified;
                }

                m_parameter = parameter;

                // Same as f0_coeff, but bound to the h_coeff child.
                h_coeff = new RalnoZa.ParameterSimpleTypeArrayHelper<float>(m_parameter.Find("h_coeff"));

                m_parameter.Modified += HeaderObject_Modified;
            }

            private void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (Modified != null)
                {
                    Modified(this, new EventArgs());
                }
            }

            #region Section members

            /// <summary>
            /// h_coeff - 
            /// </summary>
            public RalnoZa.ParameterSimpleTypeArrayHelper<float> h_coeff
            {
                get;
                private set;
            }

            #endregion
        }
        #endregion
    }

    /// <summary>
    /// Class representing type 'mod_bds10_aec_dataType'
    /// </summary>
    public class mod_bds10_aec_dataTypeClass
    {
        #region Propective Members

        /// <summary>
        /// aec_trigger - 
        /// </summary>
        public globalelements.trigger_pt_type_aecClass aec_trigger;

        /// <summary>
        /// bds10_rgn_data - 
        /// </summary>
        public bds10_rgn_dataTypeClass bds10_rgn_data;

        #endregion

        /// <summary>
        /// Constructor
        /// </summary>
        public mod_bds10_aec_dataTypeClass(RalnoZa.Parameter parameter = null)
        {
            // hdr_aec_dataClass builds one of these for each list element, passing the element
            // node taken from its child list.
            m_parameter = null;

            if (parameter != null)
            {
                Initialize(parameter);
            }
        }

        /// <summary>
        /// Parameter
        /// </summary>
        public RalnoZa.Parameter Parameter 
        { 
            get 
            { 
                return m_parameter; 
            }
            set 
            {
                // The value must be non-null, because Initialize calls Find on it.
                Initialize(value);
            }
        }

        /// <summary>
        /// Event for modifications to Header
        /// </summary>
        public event EventHandler Modified;

		/// <summary>
		/// Parameter
		/// </summary>
		protected RalnoZa.Parameter m_parameter;

        /// <summary>
        /// Binds aec_trigger and bds10_rgn_data. Building bds10_rgn_data binds its four coefficient
        /// tables as well, so one call here binds the whole subtree.
        /// </summary>
        private void Initialize(RalnoZa.Parameter parameter)
        {
            if (m_parameter != null)
            {
                m_parameter.Modified -= HeaderObject_Modified;
            }

            m_parameter = parameter;

            // The trigger type here comes from globalelements. The hdr trigger in
            // mod_bds10_hdr_aec_dataTypeClass comes from ispglobalelements instead.
            aec_trigger = new globalelements.trigger_pt_type_aecClass(m_parameter.Find("aec_trigger"));

            bds10_rgn_data = new bds10_rgn_dataTypeClass(m_parameter.Find("bds10_rgn_data"));

            // Subscribes to this element's node only. Changes reported by bds10_rgn_data are
            // raised on that wrapper, not on this one.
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
    /// Class representing type 'mod_bds10_hdr_aec_dataType'
    /// </summary>
    public class mod_bds10_hdr_aec_dataTypeClass
    {
        #region Propective Members

        /// <summary>
        /// hdr_aec_trigger - 
        /// </summary>
        public ispglobalelements.trigger_pt_type_aec_hdrClass hdr_aec_trigger;

        /// <summary>
        /// hdr_aec_data - 
        /// </summary>
        public hdr_aec_dataClass hdr_aec_data;

        #endregion

        /// <summary>
        /// Constructor
        /// </summary>
        public mod_bds10_hdr_aec_dataTypeClass(RalnoZa.Parameter parameter = null)
        {
            // Starts unbound. hdr_aec_data and hdr_aec_trigger stay null until a non-null node is
            // bound.
            m_parameter = null;

            if (parameter != null)
            {
                Initialize(parameter);
            }
        }

        /// <summary>
        /// Parameter
        /// </summary>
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

        /// <summary>
        /// Event for modifications to Header
        /// </summary>
        public event EventHandler Modified;

		/// <summary>
		/// Parameter
		/// </summary>
		protected RalnoZa.Parameter m_parameter;

        /// <summary>
        /// Binds the trigger and hdr_aec_data. hdr_aec_data then builds one wrapper for each list
        /// element, so binding here reaches down through the list to every coefficient table.
        /// </summary>
        private void Initialize(RalnoZa.Parameter parameter)
        {
            if (m_parameter != null)
            {
                m_parameter.Modified -= HeaderObject_Modified;
            }

            m_parameter = parameter;

            // If Find gives null, the trigger wrapper is constructed without a node.
            hdr_aec_trigger = new ispglobalelements.trigger_pt_type_aec_hdrClass(m_parameter.Find("hdr_aec_trigger"));

            hdr_aec_data = new hdr_aec_dataClass(m_parameter.Find("hdr_aec_data"));

            // Subscribed last, after the nested list has been filled.
            m_parameter.Modified += HeaderObject_Modified;
        }

        private void HeaderObject_Modified(object sender, EventArgs e)
        {
            if (Modified != null)
            {
                Modified(this, new EventArgs());
            }
        }

        #region type 'mod_bds10_hdr_aec_dataType' members

        /// <summary>
        /// hdr_aec_data - 
        /// </summary>
        public class hdr_aec_dataClass
        {
            /// <summary>
            /// Constructor
            /// </summary>
            public hdr_aec_dataClass(RalnoZa.Parameter parameter = null)
            {
                // With a null argument, mod_bds10_aec_dataList is never created, so the count,
                // array, insert and remove members need a bound node first.
                m_parameter = null;

                if (parameter != null)
                {
                    Initialize(parameter);
                }
            }

            /// <summary>
            /// Parameter
            /// </summary>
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

            /// <summary>
            /// Event for modifications to Header
            /// </summary>
            public event EventHandler Modified;

            /// <summary>
            /// Parameter
            /// </summary>
            protected RalnoZa.Parameter m_parameter;

            #region Section members List

            /// <summary>
            /// Holds one wrapper for each child of the mod_bds10_aec_data node, in the same order:
            /// list entry i wraps parameter[i]. Every member that changes it updates the node first
            /// and the list second, so the two stay aligned.
            /// </summary>
            private List<mod_bds10_aec_dataTypeClass> mod_bds10_aec_dataList;
            #endregion

            /// <summary>
            /// Rebinding throws away the old list and builds a new one. Element wrappers from the
            /// previous node are dropped, not reused.
            /// </summary>
            private void Initialize(RalnoZa.Parameter parameter)
            {
                if (m_parameter != null)
                {
                    m_parameter.Modified -= HeaderObject_Modified;
                }

                m_parameter = parameter;

                // The new list must exist before the count setter below runs, because the setter
                // compares against it and appends to it.
                mod_bds10_aec_dataList = new List<mod_bds10_aec_dataTypeClass>();
                // A missing child list counts as zero, and the setter, which indexes
                // m_parameter["mod_bds10_aec_data"], is skipped. If the child exists, setting the
                // count to its own size leaves the node unchanged and only fills the list.
                if (m_parameter.Find("mod_bds10_aec_data") != null) mod_bds10_aec_dataCount = (uint)m_parameter.Find("mod_bds10_aec_data").Count;

                m_parameter.Modified += HeaderObject_Modified;
            }

            private void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (Modified != null)
                {
                    Modified(this, new EventArgs());
                }
            }

            #region Section members

            /// <summary>
            /// Number of entries for mod_bds10_aec_data.
            /// </summary>
            public uint mod_bds10_aec_dataCount
            {
                get
                {
                    // Reports the list length, not the node's count. A change made to the node
                    // directly, outside these members, is not reflected here until the next
                    // rebind.
                    return (uint)mod_bds10_aec_dataList.Count;
                }
                set
                {
                    // Uses the indexer, not Find, so this setter relies on the child list existing
                    // under m_parameter.
                    RalnoZa.Parameter parameter = m_parameter["mod_bds10_aec_data"];

                    // Resizes the node first. The loops below compare against parameter.Count
                    // rather than value, so the list follows whatever size the node reports after
                    // the assignment.
                    parameter.Count = (int)value;

                    // Shrinking trims wrappers from the end and keeps those for the indices that
                    // remain. For example, with 5 wrappers and value 2, the wrappers at indices 4,
                    // 3 and 2 are removed, in that order.
                    while (mod_bds10_aec_dataList.Count > parameter.Count)
                    {
                        mod_bds10_aec_dataList.RemoveAt(mod_bds10_aec_dataList.Count - 1);
                    }

                    // Growing appends a wrapper for each new index, using the current list length
                    // as that index. For example, with 2 wrappers and value 4, wrappers are added
                    // for parameter[2] and then parameter[3]. When value equals the current
                    // length, neither loop runs.
                    while (mod_bds10_aec_dataList.Count < parameter.Count)
                    {
                        // Each new wrapper binds at once, which builds its trigger and region
                        // tables as well.
                        mod_bds10_aec_dataList.Add(new mod_bds10_aec_dataTypeClass(parameter[mod_bds10_aec_dataList.Count]));
                    }
                }
            }

            /// <summary>
            /// mod_bds10_aec_data
            /// </summary>
            public mod_bds10_aec_dataTypeClass[] mod_bds10_aec_data
            {
                get 
                {
                    // Returns a copy of the list taken at call time. Changing the array's slots
                    // does not change the list, but the element wrappers are the same objects the
                    // list holds.
                    return mod_bds10_aec_dataList.ToArray();
                }
            }

            /// <summary>
            /// Inserts a new mod_bds10_aec_data at the specified index.
            /// </summary>
            public void mod_bds10_aec_dataInsert(int index)
            {
                // Inserts into the node first, so that parameter[index] is the new child when its
                // wrapper is created.
                RalnoZa.Parameter parameter = m_parameter["mod_bds10_aec_data"];

                parameter.Insert(index);

                // The wrapper goes to the same list position, which keeps list entry i aligned
                // with node child i. List<T>.Insert accepts indices from 0 through the current
                // count.
                mod_bds10_aec_dataList.Insert(index, new mod_bds10_aec_dataTypeClass(parameter[index]));
            }

            /// <summary>
            /// Removes the mod_bds10_aec_data at the specified index.
            /// </summary>
            public void mod_bds10_aec_dataRemoveAt(int index)
            {
                // Removes from the node and then from the list at the same index. If the node
                // removal throws, the list is left untouched.
                m_parameter["mod_bds10_aec_data"].RemoveAt(index);

                mod_bds10_aec_dataList.RemoveAt(index);
            }

            #endregion
        }
        #endregion
    }
}
