/*
 * Typed wrappers over a tree of RalnoZa Parameter nodes; each wrapper holds one node and reads or
 * writes named children of it. The data nests in levels: a total scale ratio block holds a list of
 * DRC gain entries, each DRC gain entry holds a list of HDR AEC entries, each HDR AEC entry holds
 * a list of AEC entries, and each AEC entry ends in a region block of four tuning values, with a
 * trigger field beside the data at every entry level. Every wrapper binds through Initialize,
 * which detaches from the old node, builds child wrappers from Find and then subscribes to the new
 * node's Modified event, re-raising it with itself as sender. The list wrappers keep a List of
 * child wrappers in step with the node's element array through their Count setter, Insert and
 * RemoveAt.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RalnoZa;

namespace swmctf_1_0_0
{
    /// <summary>
    /// Leaf of the nesting: the four tuning values are read and written straight on named children
    /// of the bound node, so nothing is cached and each access repeats the lookup by name.
    /// </summary>
    public class swmctf10_rgn_dataTypeClass
    {
        /// <summary>
        /// Null until Initialize runs, and every property below dereferences it, so an instance
        /// built without a node can be used only after the Parameter setter has been assigned.
        /// </summary>
        protected Parameter m_parameter = null;
        public swmctf10_rgn_dataTypeClass(Parameter parameter = null)
        {
            m_parameter = null;
            if (parameter != null)
            {
                Initialize(parameter);
            }
        }
        /// <summary>
        /// Assigning rebinds through Initialize rather than just storing the node, so the Modified
        /// subscription moves to the new node with it.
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
        /// Raised with this wrapper as sender whenever the bound node raises its own Modified, so
        /// listeners see the wrapper, not the node.
        /// </summary>
        public event EventHandler Modified;
        void Initialize(Parameter parameter)
        {
            // Detaching first stops the old node from still raising this wrapper's Modified after
            // a rebind; removing a freshly made delegate works because delegates with the same
            // target and method compare equal.
            if (m_parameter != null)
            {
                m_parameter.Modified -= new EventHandler(HeaderObject_Modified);
            }
            m_parameter = parameter;
            m_parameter.Modified += new EventHandler(HeaderObject_Modified);
        }
        void HeaderObject_Modified (object sender, EventArgs e)
        {
            // The null check skips raising when nobody has subscribed, since invoking a null
            // delegate would throw.
            if (Modified != null)
            {
                Modified(this, new EventArgs());
            }
        }
        public Parameter tnr_intensityParameter
        {
            get
            {
                return m_parameter["tnr_intensity"];
            }
        }
        public float tnr_intensity
        {
            get
            {
                // The getter casts Value to float and the setter stores a float, so the node under
                // this name is expected to hold a float.
                return (float)tnr_intensityParameter.Value;
            }
            set
            {
                tnr_intensityParameter.Value = (float)value;
            }
        }
        public Parameter motion_detection_sensitivityParameter
        {
            get
            {
                return m_parameter["motion_detection_sensitivity"];
            }
        }
        public float motion_detection_sensitivity
        {
            get
            {
                return (float)motion_detection_sensitivityParameter.Value;
            }
            set
            {
                motion_detection_sensitivityParameter.Value = (float)value;
            }
        }
        public Parameter enable_gyro_refinementParameter
        {
            get
            {
                return m_parameter["enable_gyro_refinement"];
            }
        }
        /// <summary>
        /// Stored and returned as uint, unlike the float values around it.
        /// </summary>
        public uint enable_gyro_refinement
        {
            get
            {
                return (uint)enable_gyro_refinementParameter.Value;
            }
            set
            {
                enable_gyro_refinementParameter.Value = (uint)value;
            }
        }
        public Parameter spatial_denoising_strengthParameter
        {
            get
            {
                return m_parameter["spatial_denoising_strength"];
            }
        }
        public float spatial_denoising_strength
        {
            get
            {
                return (float)spatial_denoising_strengthParameter.Value;
            }
            set
            {
                spatial_denoising_strengthParameter.Value = (float)value;
            }
        }
    }
    public class mod_swmctf10_aec_dataTypeClass
    {
        /// <summary>
        /// Rebuilt from Find on every Initialize, so a reference kept from before a rebind still
        /// points at the wrapper for the old node.
        /// </summary>
        public globalelements.trigger_pt_type_aecClass aec_trigger;
        /// <summary>
        /// If Find gives null, the region wrapper is still created but left unbound, and its value
        /// properties cannot be read until it is given a node.
        /// </summary>
        public swmctf10_rgn_dataTypeClass swmctf10_rgn_data;
        protected Parameter m_parameter = null;
        public mod_swmctf10_aec_dataTypeClass(Parameter parameter = null)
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
        void Initialize(Parameter parameter)
        {
            if (m_parameter != null)
            {
                m_parameter.Modified -= new EventHandler(HeaderObject_Modified);
            }
            // m_parameter is switched before the children are built, so an exception in a child
            // constructor leaves this wrapper pointing at the new node without the subscription
            // below.
            m_parameter = parameter;
            aec_trigger = new globalelements.trigger_pt_type_aecClass(m_parameter.Find("aec_trigger"));
            swmctf10_rgn_data = new swmctf10_rgn_dataTypeClass(m_parameter.Find("swmctf10_rgn_data"));
            m_parameter.Modified += new EventHandler(HeaderObject_Modified); 
        }
        void HeaderObject_Modified (object sender, EventArgs e)
        {
            if (Modified != null)
            {
                Modified(this, new EventArgs());
            }
        }
    }
    /// <summary>
    /// Middle level: pairs an HDR AEC trigger with hdr_aec_data, whose nested class manages a
    /// resizable list of whole AEC entries.
    /// </summary>
    public class mod_swmctf10_hdr_aec_dataTypeClass
    {
        public ispglobalelements.trigger_pt_type_aec_hdrClass hdr_aec_trigger;
        public mod_swmctf10_hdr_aec_dataTypeClass.hdr_aec_dataClass hdr_aec_data;
        protected Parameter m_parameter = null;
        public mod_swmctf10_hdr_aec_dataTypeClass(Parameter parameter = null)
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
        void Initialize(Parameter parameter)
        {
            if (m_parameter != null)
            {
                m_parameter.Modified -= new EventHandler(HeaderObject_Modified);
            }
            m_parameter = parameter;
            hdr_aec_trigger = new ispglobalelements.trigger_pt_type_aec_hdrClass(m_parameter.Find("hdr_aec_trigger"));
            hdr_aec_data = new mod_swmctf10_hdr_aec_dataTypeClass.hdr_aec_dataClass(m_parameter.Find("hdr_aec_data"));
            m_parameter.Modified += new EventHandler(HeaderObject_Modified); 
        }
        void HeaderObject_Modified (object sender, EventArgs e)
        {
            if (Modified != null)
            {
                Modified(this, new EventArgs());
            }
        }
        /// <summary>
        /// Keeps mod_swmctf10_aec_dataList parallel to the node's mod_swmctf10_aec_data array, so
        /// entry i of the list wraps element i of that array.
        /// </summary>
        public class hdr_aec_dataClass
        {
            protected Parameter m_parameter = null;
            /// <summary>
            /// Private, so only the Count setter, Insert, RemoveAt and Initialize change it; that
            /// is what keeps it the same length as the node's array.
            /// </summary>
            private List<mod_swmctf10_aec_dataTypeClass> mod_swmctf10_aec_dataList;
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
            void Initialize(Parameter parameter)
            {
                if (m_parameter != null)
                {
                    m_parameter.Modified -= new EventHandler(HeaderObject_Modified);
                }
                m_parameter = parameter;
                // Replaced rather than cleared, so wrappers handed out before a rebind keep their
                // references to the old node's elements and are not reused.
                mod_swmctf10_aec_dataList = new List<mod_swmctf10_aec_dataTypeClass>();
                // An absent array gives 0. The setter below indexes the node, so it is only used
                // when the node exists.
                if (m_parameter.Find("mod_swmctf10_aec_data") != null) mod_swmctf10_aec_dataCount = (uint)m_parameter.Find("mod_swmctf10_aec_data").Count;
                m_parameter.Modified += new EventHandler(HeaderObject_Modified); 
            }
            void HeaderObject_Modified (object sender, EventArgs e)
            {
                if (Modified != null)
                {
                    Modified(this, new EventArgs());
                }
            }
            public uint mod_swmctf10_aec_dataCount
            {
                get
                {
                    // Reports the length of the wrapper list, not of the node; the two agree only
                    // while the array is resized through this class.
                    return (uint)mod_swmctf10_aec_dataList.Count;
                }
                set
                {
                    // The node's count is set first and the list then follows command.Count as
                    // read back, trimming from the end and appending wrappers for new indices.
                    // Example: with 3 wrappers and value 5, wrappers are added for command[3] and
                    // command[4]; setting 1 afterwards removes the wrappers at 4, 3, 2 and 1 in
                    // that order. Wrappers at surviving indices are kept, not rebuilt.
                    Parameter command = m_parameter["mod_swmctf10_aec_data"];
                    command.Count = (int)value;
                    while (mod_swmctf10_aec_dataList.Count > command.Count)
                    {
                        mod_swmctf10_aec_dataList.RemoveAt(mod_swmctf10_aec_dataList.Count - 1);
                    }
                    while (mod_swmctf10_aec_dataList.Count < command.Count)
                    {
                        // command[list.Count] is the first element without a wrapper, so each pass
                        // wraps exactly the index at which Add places it.
                        mod_swmctf10_aec_dataList.Add(new mod_swmctf10_aec_dataTypeClass(command[mod_swmctf10_aec_dataList.Count]));
                    }
                }
            }
            public mod_swmctf10_aec_dataTypeClass[] mod_swmctf10_aec_data
            {
                get
                {
                    // ToArray makes a new array on each call, so changing its slots does not touch
                    // the list, though the wrappers in it are the live ones.
                    return mod_swmctf10_aec_dataList.ToArray();
                }
            }
            public void mod_swmctf10_aec_dataInsert(int index)
            {
                // The node gets its new element before the wrapper is made, so command[index] is
                // the inserted element and the list entry lands at the same index; later list
                // entries shift up by one.
                Parameter command = m_parameter["mod_swmctf10_aec_data"];
                command.Insert(index);
                mod_swmctf10_aec_dataList.Insert(index, new mod_swmctf10_aec_dataTypeClass(command[index]));
            }
            public void mod_swmctf10_aec_dataRemoveAt(int index)
            {
                // Removal goes to the node first; if that throws, the list is left unchanged and
                // still matches the node.
                m_parameter["mod_swmctf10_aec_data"].RemoveAt(index);
                mod_swmctf10_aec_dataList.RemoveAt(index);
            }
        }
    }
    /// <summary>
    /// Pairs a DRC gain trigger with drc_gain_data, whose list holds whole HDR AEC entries, so each
    /// DRC gain entry carries the HDR AEC and AEC levels beneath it.
    /// </summary>
    public class mod_swmctf10_drc_gain_dataTypeClass
    {
        public ispglobalelements.trigger_pt_typeClass drc_gain_trigger;
        public mod_swmctf10_drc_gain_dataTypeClass.drc_gain_dataClass drc_gain_data;
        protected Parameter m_parameter = null;
        public mod_swmctf10_drc_gain_dataTypeClass(Parameter parameter = null)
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
        void Initialize(Parameter parameter)
        {
            if (m_parameter != null)
            {
                m_parameter.Modified -= new EventHandler(HeaderObject_Modified);
            }
            m_parameter = parameter;
            drc_gain_trigger = new ispglobalelements.trigger_pt_typeClass(m_parameter.Find("drc_gain_trigger"));
            drc_gain_data = new mod_swmctf10_drc_gain_dataTypeClass.drc_gain_dataClass(m_parameter.Find("drc_gain_data"));
            m_parameter.Modified += new EventHandler(HeaderObject_Modified); 
        }
        void HeaderObject_Modified (object sender, EventArgs e)
        {
            if (Modified != null)
            {
                Modified(this, new EventArgs());
            }
        }
        public class drc_gain_dataClass
        {
            protected Parameter m_parameter = null;
            /// <summary>
            /// Parallel to the node's mod_swmctf10_hdr_aec_data array in the same way as the AEC
            /// list one level down.
            /// </summary>
            private List<mod_swmctf10_hdr_aec_dataTypeClass> mod_swmctf10_hdr_aec_dataList;
            public drc_gain_dataClass(Parameter parameter = null)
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
            void Initialize(Parameter parameter)
            {
                if (m_parameter != null)
                {
                    m_parameter.Modified -= new EventHandler(HeaderObject_Modified);
                }
                m_parameter = parameter;
                // A new list on every bind, so rebinding never mixes wrappers of the old node with
                // those of the new one.
                mod_swmctf10_hdr_aec_dataList = new List<mod_swmctf10_hdr_aec_dataTypeClass>();
                // Runs the Count setter only when the array node exists, building one HDR AEC
                // wrapper per existing element; otherwise the list stays empty.
                if (m_parameter.Find("mod_swmctf10_hdr_aec_data") != null) mod_swmctf10_hdr_aec_dataCount = (uint)m_parameter.Find("mod_swmctf10_hdr_aec_data").Count;
                m_parameter.Modified += new EventHandler(HeaderObject_Modified); 
            }
            void HeaderObject_Modified (object sender, EventArgs e)
            {
                if (Modified != null)
                {
                    Modified(this, new EventArgs());
                }
            }
            public uint mod_swmctf10_hdr_aec_dataCount
            {
                get
                {
                    return (uint)mod_swmctf10_hdr_aec_dataList.Count;
                }
                set
                {
                    // Same resize rule as the AEC list: set the node's count, then trim or extend
                    // the list to the count the node reports. Setting 0 empties the list after the
                    // node is set to 0.
                    Parameter command = m_parameter["mod_swmctf10_hdr_aec_data"];
                    command.Count = (int)value;
                    while (mod_swmctf10_hdr_aec_dataList.Count > command.Count)
                    {
                        mod_swmctf10_hdr_aec_dataList.RemoveAt(mod_swmctf10_hdr_aec_dataList.Count - 1);
                    }
                    while (mod_swmctf10_hdr_aec_dataList.Count < command.Count)
                    {
                        // Each new HDR AEC wrapper builds its own trigger and AEC list from the
                        // element, so growing this list also builds every level below it.
                        mod_swmctf10_hdr_aec_dataList.Add(new mod_swmctf10_hdr_aec_dataTypeClass(command[mod_swmctf10_hdr_aec_dataList.Count]));
                    }
                }
            }
            public mod_swmctf10_hdr_aec_dataTypeClass[] mod_swmctf10_hdr_aec_data
            {
                get
                {
                    // A fresh array each call; the HDR AEC wrappers inside are the same objects
                    // the list holds.
                    return mod_swmctf10_hdr_aec_dataList.ToArray();
                }
            }
            public void mod_swmctf10_hdr_aec_dataInsert(int index)
            {
                Parameter command = m_parameter["mod_swmctf10_hdr_aec_data"];
                // Inserting into the node before wrapping keeps index positions the same in node
                // and list.
                command.Insert(index);
                mod_swmctf10_hdr_aec_dataList.Insert(index, new mod_swmctf10_hdr_aec_dataTypeClass(command[index]));
            }
            public void mod_swmctf10_hdr_aec_dataRemoveAt(int index)
            {
                // Node first, list second, so a throwing removal leaves the list as it was.
                m_parameter["mod_swmctf10_hdr_aec_data"].RemoveAt(index);
                mod_swmctf10_hdr_aec_dataList.RemoveAt(index);
            }
        }
    }
    /// <summary>
    /// Top level of the nesting: a total scale ratio trigger paired with a list of DRC gain
    /// entries.
    /// </summary>
    public class mod_swmctf10_total_scale_ratio_dataTypeClass
    {
        public ispglobalelements.trigger_pt_typeClass total_scale_ratio_trigger;
        /// <summary>
        /// Rebuilt on every Initialize from whatever Find returns for total_scale_ratio_data; a
        /// null result leaves this wrapper unbound.
        /// </summary>
        public mod_swmctf10_total_scale_ratio_dataTypeClass.total_scale_ratio_dataClass total_scale_ratio_data;
        protected Parameter m_parameter = null;
        public mod_swmctf10_total_scale_ratio_dataTypeClass(Parameter parameter = null)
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
        void Initialize(Parameter parameter)
        {
            if (m_parameter != null)
            {
                m_parameter.Modified -= new EventHandler(HeaderObject_Modified);
            }
            m_parameter = parameter;
            total_scale_ratio_trigger = new ispglobalelements.trigger_pt_typeClass(m_parameter.Find("total_scale_ratio_trigger"));
            total_scale_ratio_data = new mod_swmctf10_total_scale_ratio_dataTypeClass.total_scale_ratio_dataClass(m_parameter.Find("total_scale_ratio_data"));
            m_parameter.Modified += new EventHandler(HeaderObject_Modified); 
        }
        void HeaderObject_Modified (object sender, EventArgs e)
        {
            if (Modified != null)
            {
                Modified(this, new EventArgs());
            }
        }
        public class total_scale_ratio_dataClass
        {
            protected Parameter m_parameter = null;
            /// <summary>
            /// Each element wraps a whole DRC gain entry, so this list is the root of the three
            /// nested lists.
            /// </summary>
            private List<mod_swmctf10_drc_gain_dataTypeClass> mod_swmctf10_drc_gain_dataList;
            public total_scale_ratio_dataClass(Parameter parameter = null)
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
            void Initialize(Parameter parameter)
            {
                if (m_parameter != null)
                {
                    m_parameter.Modified -= new EventHandler(HeaderObject_Modified);
                }
                m_parameter = parameter;
                // Replaced on rebind; wrappers from the old list keep referring to the old node's
                // elements.
                mod_swmctf10_drc_gain_dataList = new List<mod_swmctf10_drc_gain_dataTypeClass>();
                // Only an existing array node triggers the Count setter, which here builds DRC
                // gain wrappers and, through them, the HDR AEC and AEC lists of every element.
                if (m_parameter.Find("mod_swmctf10_drc_gain_data") != null) mod_swmctf10_drc_gain_dataCount = (uint)m_parameter.Find("mod_swmctf10_drc_gain_data").Count;
                m_parameter.Modified += new EventHandler(HeaderObject_Modified); 
            }
            void HeaderObject_Modified (object sender, EventArgs e)
            {
                if (Modified != null)
                {
                    Modified(this, new EventArgs());
                }
            }
            public uint mod_swmctf10_drc_gain_dataCount
            {
                get
                {
                    // Counts wrappers, which matches the node only while the array is changed
                    // through this class.
                    return (uint)mod_swmctf10_drc_gain_dataList.Count;
                }
                set
                {
                    // Resizes the node, then brings the list to command.Count: with 2 wrappers and
                    // value 4, wrappers for command[2] and command[3] are added; with value 0,
                    // both are removed from the end.
                    Parameter command = m_parameter["mod_swmctf10_drc_gain_data"];
                    command.Count = (int)value;
                    while (mod_swmctf10_drc_gain_dataList.Count > command.Count)
                    {
                        mod_swmctf10_drc_gain_dataList.RemoveAt(mod_swmctf10_drc_gain_dataList.Count - 1);
                    }
                    while (mod_swmctf10_drc_gain_dataList.Count < command.Count)
                    {
                        mod_swmctf10_drc_gain_dataList.Add(new mod_swmctf10_drc_gain_dataTypeClass(command[mod_swmctf10_drc_gain_dataList.Count]));
                    }
                }
            }
            public mod_swmctf10_drc_gain_dataTypeClass[] mod_swmctf10_drc_gain_data
            {
                get
                {
                    // Returns a copy of the list; replacing slots in it does not change which
                    // wrappers the list holds.
                    return mod_swmctf10_drc_gain_dataList.ToArray();
                }
            }
            public void mod_swmctf10_drc_gain_dataInsert(int index)
            {
                // The node element is inserted before the wrapper is built, so command[index] is
                // the new element.
                Parameter command = m_parameter["mod_swmctf10_drc_gain_data"];
                command.Insert(index);
                mod_swmctf10_drc_gain_dataList.Insert(index, new mod_swmctf10_drc_gain_dataTypeClass(command[index]));
            }
            public void mod_swmctf10_drc_gain_dataRemoveAt(int index)
            {
                // Removes from the node before the list, so a failing node removal leaves both
                // unchanged.
                m_parameter["mod_swmctf10_drc_gain_data"].RemoveAt(index);
                mod_swmctf10_drc_gain_dataList.RemoveAt(index);
            }
        }
    }
}
