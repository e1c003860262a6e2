namespace lsc_4_0_0
{
    using RalnoZa;
    using System;

    /// <summary>
    /// Generated class for the mod_lsc40_lens_position_dataType type.
    /// </summary>
    public class mod_lsc40_lens_position_dataTypeClass
    {
        /// <summary>Create an instance of the mod_lsc40_lens_position_dataTypeClass class.</summary>
        /// <param name="parameter">RalnoZa.Parameter to create the object around.</param>
        public mod_lsc40_lens_position_dataTypeClass(Parameter parameter = null)
        {
            // The wrapper starts unbound. With no Parameter, Initialize is skipped, so the
            // children stay null and nothing is subscribed until Parameter is set.
            m_parameter = null;

            if (parameter != null)
            {
                // Binding here is the same path as the Parameter setter, so a wrapper built empty
                // and bound later ends up in the same state.
                Initialize(parameter);
            } // if
        } // mod_lsc40_lens_position_dataTypeClass()

        /// <summary>Get/set the underlying Parameter of the mod_lsc40_lens_position_dataTypeClass object.</summary>
        public Parameter Parameter
        {
            get
            {
                return m_parameter;
            } // get
            set
            {
                // Every assignment rebinds, even to the same Parameter. It unsubscribes from the
                // old node and builds new child wrappers, so references to the earlier children go
                // stale.
                Initialize(value);
            } // set
        } // Parameter

        /// <summary>
        /// Rebuilt on every rebind. Callers that keep this reference must read it again after
        /// Parameter is reassigned.
        /// </summary>
        public ispglobalelements.trigger_pt_typeClass lens_position_trigger;

        public lens_position_dataClass lens_position_data;

        /// <summary>The underlying Parameter the class was built around.</summary>
        protected Parameter m_parameter;

        /// <summary>Fired after the Parameter is modified by something other than the class.</summary>
        public event EventHandler Modified;

        /// <summary>Configures the object around the specified Parameter.</summary>
        private void Initialize(Parameter parameter)
        {
            // The handler is detached from the previous node first. Otherwise a rebound wrapper
            // would keep raising Modified for a tree it no longer wraps.
            if (m_parameter != null)
            {
                m_parameter.Modified -= HeaderObject_Modified;
            } // if

            // Initialize dereferences the new value without checking it, so assigning null through
            // the Parameter setter throws here. The old handler has already been detached by then.
            m_parameter = parameter;
            // Find is used rather than the indexer, so a missing child is passed on as null and
            // the child wrapper stays unbound instead of failing here.
            lens_position_trigger = new ispglobalelements.trigger_pt_typeClass(m_parameter.Find("lens_position_trigger")); // Child
            lens_position_data = new lens_position_dataClass(m_parameter.Find("lens_position_data")); // Child

            // The subscription is added last, after the children exist. Events therefore cannot
            // reach a half-built wrapper.
            m_parameter.Modified += new EventHandler(HeaderObject_Modified);
        } // Initialize()

        /// <summary>Passes the Modified event to any other objects initialized around it.</summary>
        private void HeaderObject_Modified(object sender, EventArgs e)
        {
            // If anyone's listening...
            if (Modified != null)
            {
                // The sender is rewritten to this wrapper, so listeners never see the underlying
                // Parameter as the source.
                Modified(this, new EventArgs());
            } // if
        } // HeaderObject_Modified()

        /// <summary>Generated class for the lens_position_dataType type.</summary>
        public class lens_position_dataClass
        {
            /// <summary>Create an instance of the lens_position_dataClass class.</summary>
            /// <param name="parameter">RalnoZa.Parameter to create the object around.</param>
            public lens_position_dataClass(Parameter parameter = null)
            {
                // As in the outer class, no Parameter means no list. Reading the count or items
                // before binding dereferences a null list.
                m_parameter = null;

                if (parameter != null)
                {
                    Initialize(parameter);
                } // if
            } // lens_position_dataClass()

            /// <summary>Get/set the underlying Parameter of the lens_position_dataClass object.</summary>
            public Parameter Parameter
            {
                get
                {
                    return m_parameter;
                } // get
                set
                {
                    Initialize(value);
                } // set
            } // Parameter

            /// <summary>The underlying Parameter the class was built around.</summary>
            protected Parameter m_parameter;

            /// <summary>Fired after the Parameter is modified by something other than the class.</summary>
            public event EventHandler Modified;

            /// <summary>Configures the object around the specified Parameter.</summary>
            private void Initialize(Parameter parameter)
            {
                // Detaching first keeps one wrapper from forwarding events for two nodes after a
                // rebind.
                if (m_parameter != null)
                {
                    m_parameter.Modified -= HeaderObject_Modified;
                } // if

                m_parameter = parameter;

                // The list is recreated empty before the count is assigned. The count setter then
                // fills it from index 0, so it mirrors the node exactly.
                mod_lsc40_drc_gain_dataList = new System.Collections.Generic.List<mod_lsc40_drc_gain_dataTypeClass>();
                // The count goes through the setter, which uses the indexer, not Find. If the child
                // array is missing, the count is 0 and the setter is skipped.
                if (m_parameter.Find("mod_lsc40_drc_gain_data") != null) this.mod_lsc40_drc_gain_dataCount = (uint)m_parameter.Find("mod_lsc40_drc_gain_data").Count;

                // Subscribed after the list is filled, so the count assignment above raises no
                // forwarded event through this wrapper.
                m_parameter.Modified += new EventHandler(HeaderObject_Modified);
            } // Initialize()

            /// <summary>Passes the Modified event to any other objects initialized around it.</summary>
            private void HeaderObject_Modified(object sender, EventArgs e)
            {
                // If anyone's listening...
                if (Modified != null)
                {
                    Modified(this, new EventArgs());
                } // if
            } // HeaderObject_Modified()

            /// <summary>The number of mod_lsc40_drc_gain_data items that exist within this parameter.</summary>
            public uint mod_lsc40_drc_gain_dataCount
            {
                get
                {
                    // The count comes from the wrapper list, not the node. It only matches the
                    // node while all resizing goes through this class.
                    return (uint)mod_lsc40_drc_gain_dataList.Count;
                } // get
                set
                {
                    Parameter array = m_parameter["mod_lsc40_drc_gain_data"];

                    // The node is resized first, and the list then follows it. Comparing against
                    // array.Count rather than value means any clamping the node applies is
                    // honoured.
                    array.Count = (int)value;

                    // Shrinking drops wrappers from the end only. The surviving elements keep
                    // their existing wrapper objects.
                    while (mod_lsc40_drc_gain_dataList.Count > array.Count)
                    {
                        mod_lsc40_drc_gain_dataList.RemoveAt(mod_lsc40_drc_gain_dataList.Count - 1);
                    } // while

                    // Growing wraps array[list.Count], the next unwrapped element. For example,
                    // going from 2 to 5 wraps indices 2, 3 and 4.
                    while (mod_lsc40_drc_gain_dataList.Count < array.Count)
                    {
                        mod_lsc40_drc_gain_dataList.Add(new mod_lsc40_drc_gain_dataTypeClass(array[mod_lsc40_drc_gain_dataList.Count]));
                    } // while
                } // set
            } // mod_lsc40_drc_gain_dataCount

            /// <summary>The mod_lsc40_drc_gain_data items that exist within this parameter.</summary>
            public mod_lsc40_drc_gain_dataTypeClass[] mod_lsc40_drc_gain_data
            {
                get
                {
                    // A copy is returned, so resizing or reordering the returned array does not
                    // change the list. The elements are the live wrappers.
                    return mod_lsc40_drc_gain_dataList.ToArray();
                } // get
            } // mod_lsc40_drc_gain_data

            /// <summary>Insert a mod_lsc40_drc_gain_data item after a particular index and fill it with the default value.</summary>
            public void mod_lsc40_drc_gain_dataInsert(int index)
            {
                Parameter array = m_parameter["mod_lsc40_drc_gain_data"];

                // The node is changed before the list. If the node rejects the index, the list is
                // left as it was.
                array.Insert(index);
                // The new wrapper is built around array[index], the element the node just
                // inserted, so list order stays aligned with node order.
                mod_lsc40_drc_gain_dataList.Insert(index, new mod_lsc40_drc_gain_dataTypeClass(array[index]));
            } // mod_lsc40_drc_gain_dataInsert()

            /// <summary>Remove the mod_lsc40_drc_gain_data item at a specific index.</summary>
            public void mod_lsc40_drc_gain_dataRemoveAt(int index)
            {
                // The node is removed first. An index the node rejects leaves both sides
                // unchanged.
                m_parameter["mod_lsc40_drc_gain_data"].RemoveAt(index);
                mod_lsc40_drc_gain_dataList.RemoveAt(index);
            } // mod_lsc40_drc_gain_dataRemoveAt()

            /// <summary>A list of the mod_lsc40_drc_gain_data child objects.</summary>
            private System.Collections.Generic.List<mod_lsc40_drc_gain_dataTypeClass> mod_lsc40_drc_gain_dataList;

        } // lens_position_dataClass
    } // mod_lsc40_lens_position_dataTypeClass
} // namespace
