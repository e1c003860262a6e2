namespace lsc_4_0_0
{
    using RalnoZa;
    using System;

    /// <summary>
    /// Generated class for the chromatix_lsc40_coreType type.
    /// </summary>
    public class chromatix_lsc40_coreTypeClass
    {
        /// <summary>Create an instance of the chromatix_lsc40_coreTypeClass class.</summary>
        /// <param name="parameter">RalnoZa.Parameter to create the object around.</param>
        public chromatix_lsc40_coreTypeClass(Parameter parameter = null)
        {
            // Unbound until a Parameter is supplied. The list stays null until then.
            m_parameter = null;

            if (parameter != null)
            {
                Initialize(parameter);
            } // if
        } // chromatix_lsc40_coreTypeClass()

        /// <summary>Get/set the underlying Parameter of the chromatix_lsc40_coreTypeClass object.</summary>
        public Parameter Parameter
        {
            get
            {
                return m_parameter;
            } // get
            set
            {
                // Reassignment rebuilds every lens-position wrapper, so previously returned items
                // no longer follow this object.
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
            if (m_parameter != null)
            {
                // Unsubscribing from the old node prevents duplicate or stale Modified events
                // after a rebind.
                m_parameter.Modified -= HeaderObject_Modified;
            } // if

            m_parameter = parameter;

            // Reset before the count assignment, so the setter rebuilds all wrappers from index 0
            // of the new node.
            mod_lsc40_lens_position_dataList = new System.Collections.Generic.List<mod_lsc40_lens_position_dataTypeClass>();
            // A missing child gives 0 here; the setter reads the array through the indexer, so it
            // is skipped then.
            if (m_parameter.Find("mod_lsc40_lens_position_data") != null) this.mod_lsc40_lens_position_dataCount = (uint)m_parameter.Find("mod_lsc40_lens_position_data").Count;

            // Attached after the wrappers are built, so construction itself raises no forwarded
            // event here.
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

        /// <summary>The number of mod_lsc40_lens_position_data items that exist within this parameter.</summary>
        public uint mod_lsc40_lens_position_dataCount
        {
            get
            {
                // The count reflects the wrapper list. It stays equal to the node count only while
                // changes go through these members.
                return (uint)mod_lsc40_lens_position_dataList.Count;
            } // get
            set
            {
                Parameter array = m_parameter["mod_lsc40_lens_position_data"];

                // The node is resized before the list is adjusted. The loops then track
                // array.Count, not the requested value.
                array.Count = (int)value;

                while (mod_lsc40_lens_position_dataList.Count > array.Count)
                {
                    mod_lsc40_lens_position_dataList.RemoveAt(mod_lsc40_lens_position_dataList.Count - 1);
                } // while

                while (mod_lsc40_lens_position_dataList.Count < array.Count)
                {
                    // Each new wrapper binds to the next node element by position, for example
                    // indices 3 and 4 when growing from 3 to 5.
                    mod_lsc40_lens_position_dataList.Add(new mod_lsc40_lens_position_dataTypeClass(array[mod_lsc40_lens_position_dataList.Count]));
                } // while
            } // set
        } // mod_lsc40_lens_position_dataCount

        /// <summary>The mod_lsc40_lens_position_data items that exist within this parameter.</summary>
        public mod_lsc40_lens_position_dataTypeClass[] mod_lsc40_lens_position_data
        {
            get
            {
                // A snapshot array of the live wrappers. Later inserts and removals do not show up
                // in an array already returned.
                return mod_lsc40_lens_position_dataList.ToArray();
            } // get
        } // mod_lsc40_lens_position_data

        /// <summary>Insert a mod_lsc40_lens_position_data item after a particular index and fill it with the default value.</summary>
        public void mod_lsc40_lens_position_dataInsert(int index)
        {
            Parameter array = m_parameter["mod_lsc40_lens_position_data"];

            // The node insert comes first, so a rejected index does not desynchronise the list.
            array.Insert(index);
            mod_lsc40_lens_position_dataList.Insert(index, new mod_lsc40_lens_position_dataTypeClass(array[index]));
        } // mod_lsc40_lens_position_dataInsert()

        /// <summary>Remove the mod_lsc40_lens_position_data item at a specific index.</summary>
        public void mod_lsc40_lens_position_dataRemoveAt(int index)
        {
            // The node is removed before the list, keeping both aligned by index.
            m_parameter["mod_lsc40_lens_position_data"].RemoveAt(index);
            mod_lsc40_lens_position_dataList.RemoveAt(index);
        } // mod_lsc40_lens_position_dataRemoveAt()

        /// <summary>A list of the mod_lsc40_lens_position_data child objects.</summary>
        private System.Collections.Generic.List<mod_lsc40_lens_position_dataTypeClass> mod_lsc40_lens_position_dataList;
    } // chromatix_lsc40_coreTypeClass
} // namespace
