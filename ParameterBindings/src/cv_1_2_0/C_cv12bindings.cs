/*
 * Wraps a tree of RalnoZa.Parameter nodes in typed classes, so callers can read and write named
 * values, walk nested sections and resize repeated sections without handling node names. Each
 * wrapper binds one node in Initialize, builds wrappers for its named children from Find, and
 * relays the node's Modified event with itself as sender. Scalar properties look their node up by
 * name on every access and read or write its Value through a cast. Repeated sections keep a list
 * of child wrappers that stays index-aligned with the node only while changes go through the Count
 * setter, Insert and RemoveAt. The two pipeline classes bind a whole section from a ParameterSet
 * by name and record in Valid whether that binding succeeded.
 */
#pragma warning disable
namespace cv_1_2_0
{   
    using System;
    
    
    /// <summary>
    /// Binds one element of a repeated gain section: a trigger point wrapper and a nested data
    /// wrapper, both built from children found by name on the bound node.
    /// </summary>
    public class mod_cv12_drc_gain_dataTypeClass
    {
        /// <summary>
        /// Rebuilt on every Initialize, so a reference held from before a rebinding still points at
        /// the old child node.
        /// </summary>
        public ispglobalelements.trigger_pt_typeClass drc_gain_trigger;
        public mod_cv12_drc_gain_dataTypeClass.drc_gain_dataClass drc_gain_data;
        /// <summary>
        /// Null until a node is bound; it stays null when the constructor receives null, and the
        /// child wrapper fields then stay null as well.
        /// </summary>
        protected RalnoZa.Parameter m_parameter;
        /// <summary>
        /// Passing null leaves the wrapper unbound, which lets parents pass the result of Find
        /// straight in when a child node is absent.
        /// </summary>
        public mod_cv12_drc_gain_dataTypeClass(RalnoZa.Parameter parameter = null)
        {
            m_parameter = null;
            if (parameter != null)
                Initialize(parameter);
        }
        public RalnoZa.Parameter Parameter {
            get { return m_parameter; }
            // Rebinds to another node; Initialize dereferences the value, so it must be non-null.
            set { Initialize(value); }
        }
        public event EventHandler Modified;
        /// <summary>
        /// Unsubscribes from the old node first so events from a node no longer bound are not
        /// relayed; the children are created before the new node is subscribed.
        /// </summary>
        void Initialize(RalnoZa.Parameter parameter)
        {
            if (m_parameter != null)
                m_parameter.Modified -= HeaderObject_Modified;
            m_parameter = parameter;
            drc_gain_trigger = new ispglobalelements.trigger_pt_typeClass(m_parameter.Find("drc_gain_trigger"));
            drc_gain_data = new mod_cv12_drc_gain_dataTypeClass.drc_gain_dataClass(m_parameter.Find("drc_gain_data"));
            m_parameter.Modified += HeaderObject_Modified;
        }
        /// <summary>
        /// Re-raises with this wrapper as sender and empty args, so listeners see the wrapper
        /// rather than the node; with no handler attached nothing is raised.
        /// </summary>
        void HeaderObject_Modified(object sender, EventArgs e)
        {
            if (Modified != null)
                Modified(this, new EventArgs());
        }
        
        /// <summary>
        /// Owns a repeated child section whose elements are wrapped one by one in
        /// mod_cv12_hdr_aec_dataList, the wrapper at index i wrapping node element i.
        /// </summary>
        public class drc_gain_dataClass
        {
            protected RalnoZa.Parameter m_parameter;
            /// <summary>
            /// Mirrors the repeated node; it stays in step only while changes go through the count
            /// setter, Insert and RemoveAt below.
            /// </summary>
            private System.Collections.Generic.List<mod_cv12_hdr_aec_dataTypeClass> mod_cv12_hdr_aec_dataList;
            public drc_gain_dataClass(RalnoZa.Parameter parameter = null)
            {
                m_parameter = null;
                if (parameter != null)
                    Initialize(parameter);
            }
            public RalnoZa.Parameter Parameter {
                get { return m_parameter; }
                set { Initialize(value); }
            }
            public event EventHandler Modified;
            void Initialize(RalnoZa.Parameter parameter)
            {
                if (m_parameter != null)
                    m_parameter.Modified -= HeaderObject_Modified;
                m_parameter = parameter;
                // Discards wrappers from a previous binding before the count assignment below
                // rebuilds them.
                mod_cv12_hdr_aec_dataList = new System.Collections.Generic.List<mod_cv12_hdr_aec_dataTypeClass>();
                // Setting the count to the node's own current count appends one wrapper per
                // existing element, since the list was just emptied; when the node has no such
                // child the list stays empty and the count reads 0.
                if (m_parameter.Find("mod_cv12_hdr_aec_data") != null) mod_cv12_hdr_aec_dataCount = (uint)m_parameter.Find("mod_cv12_hdr_aec_data").Count;
                m_parameter.Modified += HeaderObject_Modified;
            }
            void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (Modified != null)
                    Modified(this, new EventArgs());
            }
            public uint mod_cv12_hdr_aec_dataCount {
                // Reports the wrapper list size, not the node's, so it reflects only changes made
                // through this class.
                get { return (uint)mod_cv12_hdr_aec_dataList.Count; }
                set {
                    RalnoZa.Parameter parameter = m_parameter["mod_cv12_hdr_aec_data"];
                    // The node is resized first and the loops read parameter.Count back, so the
                    // list ends at whatever size the node holds afterwards rather than at value.
                    parameter.Count = (int)value;
                    // Shrinking drops wrappers from the end; going from 5 to 3 removes the
                    // wrappers at index 4 and then index 3.
                    while (mod_cv12_hdr_aec_dataList.Count > parameter.Count) {
                        mod_cv12_hdr_aec_dataList.RemoveAt(mod_cv12_hdr_aec_dataList.Count - 1);
                    }
                    while (mod_cv12_hdr_aec_dataList.Count < parameter.Count) {
                        // Growing wraps node element list.Count before each Add, so going from 3
                        // to 5 wraps element 3 and then element 4, keeping indices aligned.
                        mod_cv12_hdr_aec_dataList.Add(new mod_cv12_hdr_aec_dataTypeClass(parameter[mod_cv12_hdr_aec_dataList.Count]));
                    }
                }
            }
            
            public mod_cv12_hdr_aec_dataTypeClass[] mod_cv12_hdr_aec_data {
                // ToArray returns a new array on each call; changing that array adds or removes
                // nothing, though its entries are the live wrappers.
                get { return mod_cv12_hdr_aec_dataList.ToArray(); }
            }
            
            public void mod_cv12_hdr_aec_dataInsert(int index)
            {
                RalnoZa.Parameter parameter = m_parameter["mod_cv12_hdr_aec_data"];
                // The node gets the new element first so parameter[index] exists when its wrapper
                // is created at the same index.
                parameter.Insert(index);
                mod_cv12_hdr_aec_dataList.Insert(index, new mod_cv12_hdr_aec_dataTypeClass(parameter[index]));
            }
            
            public void mod_cv12_hdr_aec_dataRemoveAt(int index)
            {
                // The same index is removed from the node and from the list, so the elements after
                // it shift down by one in both.
                m_parameter["mod_cv12_hdr_aec_data"].RemoveAt(index);
                mod_cv12_hdr_aec_dataList.RemoveAt(index);
            }
        }
    }
    
    /// <summary>
    /// Top of the core section: holds the repeated gain data elements, each wrapped as
    /// mod_cv12_drc_gain_dataTypeClass, with the same list-and-node pairing as the nested class
    /// above.
    /// </summary>
    public class chromatix_cv12_coreTypeClass
    {
        protected RalnoZa.Parameter m_parameter;
        /// <summary>
        /// The wrapper at index i wraps element i of the mod_cv12_drc_gain_data node; only the
        /// members below keep that alignment.
        /// </summary>
        private System.Collections.Generic.List<mod_cv12_drc_gain_dataTypeClass> mod_cv12_drc_gain_dataList;
        public chromatix_cv12_coreTypeClass(RalnoZa.Parameter parameter = null)
        {
            m_parameter = null;
            if (parameter != null)
                Initialize(parameter);
        }
        public RalnoZa.Parameter Parameter {
            get { return m_parameter; }
            set { Initialize(value); }
        }
        public event EventHandler Modified;
        void Initialize(RalnoZa.Parameter parameter)
        {
            if (m_parameter != null)
                m_parameter.Modified -= HeaderObject_Modified;
            m_parameter = parameter;
            mod_cv12_drc_gain_dataList = new System.Collections.Generic.List<mod_cv12_drc_gain_dataTypeClass>();
            // Rebuilds the wrapper list from the node's existing element count; with no such child
            // the list stays empty.
            if (m_parameter.Find("mod_cv12_drc_gain_data") != null) mod_cv12_drc_gain_dataCount = (uint)m_parameter.Find("mod_cv12_drc_gain_data").Count;
            m_parameter.Modified += HeaderObject_Modified;
        }
        void HeaderObject_Modified(object sender, EventArgs e)
        {
            if (Modified != null)
                Modified(this, new EventArgs());
        }
        public uint mod_cv12_drc_gain_dataCount {
            get { return (uint)mod_cv12_drc_gain_dataList.Count; }
            set {
                RalnoZa.Parameter parameter = m_parameter["mod_cv12_drc_gain_data"];
                // Example: the list holds 2 and value is 4; the node is resized to 4, then
                // wrappers for elements 2 and 3 are appended.
                parameter.Count = (int)value;
                while (mod_cv12_drc_gain_dataList.Count > parameter.Count) {
                    mod_cv12_drc_gain_dataList.RemoveAt(mod_cv12_drc_gain_dataList.Count - 1);
                }
                while (mod_cv12_drc_gain_dataList.Count < parameter.Count) {
                    mod_cv12_drc_gain_dataList.Add(new mod_cv12_drc_gain_dataTypeClass(parameter[mod_cv12_drc_gain_dataList.Count]));
                }
            }
        }
        
        public mod_cv12_drc_gain_dataTypeClass[] mod_cv12_drc_gain_data {
            get { return mod_cv12_drc_gain_dataList.ToArray(); }
        }
        
        public void mod_cv12_drc_gain_dataInsert(int index)
        {
            RalnoZa.Parameter parameter = m_parameter["mod_cv12_drc_gain_data"];
            parameter.Insert(index);
            // Inserting at index 0 with three elements makes the new wrapper first and moves the
            // old ones to indices 1 through 3, matching the node.
            mod_cv12_drc_gain_dataList.Insert(index, new mod_cv12_drc_gain_dataTypeClass(parameter[index]));
        }
        
        public void mod_cv12_drc_gain_dataRemoveAt(int index)
        {
            m_parameter["mod_cv12_drc_gain_data"].RemoveAt(index);
            mod_cv12_drc_gain_dataList.RemoveAt(index);
        }
    }
    
    /// <summary>
    /// Binds a complete module section: enable and version fields, control settings, private
    /// information and the core data, each as a child wrapper created from a named child node.
    /// </summary>
    public class chromatix_cv12TypeClass
    {
        public chromatix_cv12TypeClass.enable_sectionClass enable_section;
        public chromatix_cv12TypeClass.module_versionClass module_version;
        public chromatix_cv12TypeClass.parameter_versionClass parameter_version;
        public chromatix_cv12TypeClass.control_variablesClass control_variables;
        public chromatix_cv12TypeClass.control_methodClass control_method;
        public chromatix_cv12TypeClass.private_informationClass private_information;
        public chromatix_cv12_coreTypeClass chromatix_cv12_core;
        protected RalnoZa.Parameter m_parameter;
        public chromatix_cv12TypeClass(RalnoZa.Parameter parameter = null)
        {
            m_parameter = null;
            if (parameter != null)
                Initialize(parameter);
        }
        public RalnoZa.Parameter Parameter {
            get { return m_parameter; }
            set { Initialize(value); }
        }
        public event EventHandler Modified;
        /// <summary>
        /// Every child wrapper is replaced on rebinding; a child whose name Find does not resolve
        /// to a node is created unbound.
        /// </summary>
        void Initialize(RalnoZa.Parameter parameter)
        {
            if (m_parameter != null)
                m_parameter.Modified -= HeaderObject_Modified;
            m_parameter = parameter;
            enable_section = new chromatix_cv12TypeClass.enable_sectionClass(m_parameter.Find("enable_section"));
            module_version = new chromatix_cv12TypeClass.module_versionClass(m_parameter.Find("module_version"));
            parameter_version = new chromatix_cv12TypeClass.parameter_versionClass(m_parameter.Find("parameter_version"));
            control_variables = new chromatix_cv12TypeClass.control_variablesClass(m_parameter.Find("control_variables"));
            control_method = new chromatix_cv12TypeClass.control_methodClass(m_parameter.Find("control_method"));
            private_information = new chromatix_cv12TypeClass.private_informationClass(m_parameter.Find("private_information"));
            // Builds the whole core tree during this call, including its repeated gain elements
            // and their wrappers.
            chromatix_cv12_core = new chromatix_cv12_coreTypeClass(m_parameter.Find("chromatix_cv12_core"));
            m_parameter.Modified += HeaderObject_Modified;
        }
        void HeaderObject_Modified(object sender, EventArgs e)
        {
            if (Modified != null)
                Modified(this, new EventArgs());
        }
        
        public class enable_sectionClass
        {
            protected RalnoZa.Parameter m_parameter;
            public enable_sectionClass(RalnoZa.Parameter parameter = null)
            {
                m_parameter = null;
                if (parameter != null)
                    Initialize(parameter);
            }
            public RalnoZa.Parameter Parameter {
                get { return m_parameter; }
                set { Initialize(value); }
            }
            public event EventHandler Modified;
            void Initialize(RalnoZa.Parameter parameter)
            {
                if (m_parameter != null)
                    m_parameter.Modified -= HeaderObject_Modified;
                m_parameter = parameter;
                m_parameter.Modified += HeaderObject_Modified;
            }
            void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (Modified != null)
                    Modified(this, new EventArgs());
            }
            /// <summary>
            /// Looked up by name on each access, so it returns the child of whichever node is
            /// currently bound.
            /// </summary>
            public RalnoZa.Parameter cv_enableParameter {
                get { return m_parameter["cv_enable"]; }
            }
            public System.Int32 cv_enable {
                // The getter casts the stored Value to Int32, so it needs the node to hold a value
                // of that type.
                get { return (System.Int32)cv_enableParameter.Value; }
                set { cv_enableParameter.Value = value; }
            }
        }
        
        public class module_versionClass
        {
            protected RalnoZa.Parameter m_parameter;
            public module_versionClass(RalnoZa.Parameter parameter = null)
            {
                m_parameter = null;
                if (parameter != null)
                    Initialize(parameter);
            }
            public RalnoZa.Parameter Parameter {
                get { return m_parameter; }
                set { Initialize(value); }
            }
            public event EventHandler Modified;
            void Initialize(RalnoZa.Parameter parameter)
            {
                if (m_parameter != null)
                    m_parameter.Modified -= HeaderObject_Modified;
                m_parameter = parameter;
                m_parameter.Modified += HeaderObject_Modified;
            }
            void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (Modified != null)
                    Modified(this, new EventArgs());
            }
            public RalnoZa.Parameter major_revisionParameter {
                get { return m_parameter["major_revision"]; }
            }
            public System.Int32 major_revision {
                get { return (System.Int32)major_revisionParameter.Value; }
                set { major_revisionParameter.Value = value; }
            }
            public RalnoZa.Parameter minor_revisionParameter {
                get { return m_parameter["minor_revision"]; }
            }
            public System.Int32 minor_revision {
                get { return (System.Int32)minor_revisionParameter.Value; }
                set { minor_revisionParameter.Value = value; }
            }
            public RalnoZa.Parameter incr_revisionParameter {
                get { return m_parameter["incr_revision"]; }
            }
            public System.Int32 incr_revision {
                get { return (System.Int32)incr_revisionParameter.Value; }
                set { incr_revisionParameter.Value = value; }
            }
        }
        
        public class parameter_versionClass
        {
            protected RalnoZa.Parameter m_parameter;
            public parameter_versionClass(RalnoZa.Parameter parameter = null)
            {
                m_parameter = null;
                if (parameter != null)
                    Initialize(parameter);
            }
            public RalnoZa.Parameter Parameter {
                get { return m_parameter; }
                set { Initialize(value); }
            }
            public event EventHandler Modified;
            void Initialize(RalnoZa.Parameter parameter)
            {
                if (m_parameter != null)
                    m_parameter.Modified -= HeaderObject_Modified;
                m_parameter = parameter;
                m_parameter.Modified += HeaderObject_Modified;
            }
            void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (Modified != null)
                    Modified(this, new EventArgs());
            }
            public RalnoZa.Parameter revisionParameter {
                get { return m_parameter["revision"]; }
            }
            /// <summary>
            /// Read as a string, unlike the integer revision fields of module_versionClass.
            /// </summary>
            public System.String revision {
                get { return (System.String)revisionParameter.Value; }
                set { revisionParameter.Value = value; }
            }
        }
        
        public class control_variablesClass
        {
            protected RalnoZa.Parameter m_parameter;
            public control_variablesClass(RalnoZa.Parameter parameter = null)
            {
                m_parameter = null;
                if (parameter != null)
                    Initialize(parameter);
            }
            public RalnoZa.Parameter Parameter {
                get { return m_parameter; }
                set { Initialize(value); }
            }
            public event EventHandler Modified;
            void Initialize(RalnoZa.Parameter parameter)
            {
                if (m_parameter != null)
                    m_parameter.Modified -= HeaderObject_Modified;
                m_parameter = parameter;
                // A fresh array helper over the control_var_type child is made on every binding,
                // so helpers obtained before a rebinding refer to the old node.
                control_var_type = new RalnoZa.ParameterSimpleTypeArrayHelper<System.Enum>(m_parameter.Find("control_var_type"));
                m_parameter.Modified += HeaderObject_Modified;
            }
            void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (Modified != null)
                    Modified(this, new EventArgs());
            }
            public RalnoZa.ParameterSimpleTypeArrayHelper<System.Enum> control_var_type { get; private set; }
        }
        
        public class control_methodClass
        {
            protected RalnoZa.Parameter m_parameter;
            public control_methodClass(RalnoZa.Parameter parameter = null)
            {
                m_parameter = null;
                if (parameter != null)
                    Initialize(parameter);
            }
            public RalnoZa.Parameter Parameter {
                get { return m_parameter; }
                set { Initialize(value); }
            }
            public event EventHandler Modified;
            void Initialize(RalnoZa.Parameter parameter)
            {
                if (m_parameter != null)
                    m_parameter.Modified -= HeaderObject_Modified;
                m_parameter = parameter;
                m_parameter.Modified += HeaderObject_Modified;
            }
            void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (Modified != null)
                    Modified(this, new EventArgs());
            }
            public RalnoZa.Parameter aec_exp_controlParameter {
                get { return m_parameter["aec_exp_control"]; }
            }
            /// <summary>
            /// Read and written as an enum from ispglobalelements; the getter casts the stored
            /// Value to that enum type.
            /// </summary>
            public ispglobalelements.tuning_control_aec_typeEnum aec_exp_control {
                get { return (ispglobalelements.tuning_control_aec_typeEnum)aec_exp_controlParameter.Value; }
                set { aec_exp_controlParameter.Value = value; }
            }
            public RalnoZa.Parameter aec_hdr_controlParameter {
                get { return m_parameter["aec_hdr_control"]; }
            }
            public ispglobalelements.tuning_control_aec_hdr_typeEnum aec_hdr_control {
                get { return (ispglobalelements.tuning_control_aec_hdr_typeEnum)aec_hdr_controlParameter.Value; }
                set { aec_hdr_controlParameter.Value = value; }
            }
        }
        
        public class private_informationClass
        {
            public ispglobalelements.trigger_pt_typeClass led_sensitivity_trigger;
            protected RalnoZa.Parameter m_parameter;
            public private_informationClass(RalnoZa.Parameter parameter = null)
            {
                m_parameter = null;
                if (parameter != null)
                    Initialize(parameter);
            }
            public RalnoZa.Parameter Parameter {
                get { return m_parameter; }
                set { Initialize(value); }
            }
            public event EventHandler Modified;
            void Initialize(RalnoZa.Parameter parameter)
            {
                if (m_parameter != null)
                    m_parameter.Modified -= HeaderObject_Modified;
                m_parameter = parameter;
                led_sensitivity_trigger = new ispglobalelements.trigger_pt_typeClass(m_parameter.Find("led_sensitivity_trigger"));
                m_parameter.Modified += HeaderObject_Modified;
            }
            void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (Modified != null)
                    Modified(this, new EventArgs());
            }
        }
    }
    
    /// <summary>
    /// Binds the cv12_ipe entry of a pipeline; base(null) leaves the base unbound, and the binding
    /// happens through the Parameter setter below.
    /// </summary>
    public class cv12_ipeClass :chromatix_cv12TypeClass
    {
        public const UInt16 MAJOR = 1;
        public const UInt16 MINOR = 2;
        public const UInt16 PATCH = 0;
        private bool m_valid;
        public cv12_ipeClass(RalnoZa.ParameterSet pipeline) : base(null)
        {
            m_valid = true;
            try {
                // The setter runs Initialize, which builds the whole child tree, so a failure in
                // the lookup or anywhere in that build is caught below.
                Parameter = pipeline["cv12_ipe"];
            }
            catch {
                // Initialize stores the node before building children, so after a failure partway
                // through, part of the tree may already be bound while Valid reads false.
                m_valid = false;
            }
        }
        
        public bool Valid {
            get { return m_valid; }
        }
    }
    
    public class cv12_opeClass :chromatix_cv12TypeClass
    {
        public const UInt16 MAJOR = 1;
        public const UInt16 MINOR = 2;
        public const UInt16 PATCH = 0;
        private bool m_valid;
        /// <summary>
        /// Same as cv12_ipeClass but binds the cv12_ope entry, so both classes offer one set of
        /// typed members over different nodes.
        /// </summary>
        public cv12_opeClass(RalnoZa.ParameterSet pipeline) : base(null)
        {
            m_valid = true;
            try {
                Parameter = pipeline["cv12_ope"];
            }
            catch {
                m_valid = false;
            }
        }
        
        public bool Valid {
            get { return m_valid; }
        }
    }
}
#pragma warning restore
