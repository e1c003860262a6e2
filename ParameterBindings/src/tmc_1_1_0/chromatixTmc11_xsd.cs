/*
 * Maps a settings tree of RalnoZa.Parameter nodes onto nested typed wrappers, with tmc11_swClass
 * as the entry point that binds the pipeline node named tmc11_sw. Every wrapper gets its node
 * through the constructor or the Parameter setter. Initialize then moves the Modified subscription
 * to the new node and rebuilds child wrappers from named children. The tree nests: the root owns
 * section wrappers including a core, which holds a list of drc gain entries. Each drc gain entry
 * holds a trigger and a list of hdr aec entries, and each hdr aec entry holds a trigger and a list
 * of aec entries. Each list wrapper keeps its List aligned index for index with the elements of
 * the matching array node.
 */
namespace tmc_1_1_0 {
    
    using ispglobalelements;
    
    using System;
    
    using System.Collections.Generic;
    
    
    /// <summary>
    /// Binds a node that has a trigger child and an hdr_aec_data child, and builds a new wrapper
    /// for each on every bind.
    /// </summary>
    public class mod_tmc11_hdr_aec_dataTypeClass {
        
        public trigger_pt_type_aec_hdrClass hdr_aec_trigger;
        
        public hdr_aec_dataClass hdr_aec_data;
        
        protected RalnoZa.Parameter m_parameter;
        
        /// <summary>
        /// Passing null, the default, leaves the wrapper unbound, so both child fields stay null
        /// until Parameter is assigned.
        /// </summary>
        public mod_tmc11_hdr_aec_dataTypeClass(RalnoZa.Parameter parameter = null) {
            m_parameter = null;
            if ((parameter != null)) {
                Initialize(parameter);
            }
        }
        public RalnoZa.Parameter Parameter {
            get {
                return m_parameter;
            }
            set {
                // Assigning the same node again still runs Initialize, which unhooks and rehooks
                // the handler and replaces both child wrappers.
                Initialize(value);
            }
        }
        public event EventHandler Modified;
        private void Initialize(RalnoZa.Parameter parameter) {
            if ((m_parameter != null)) {
                m_parameter.Modified -= HeaderObject_Modified;
            }
            m_parameter = parameter;
            this.hdr_aec_trigger = new trigger_pt_type_aec_hdrClass(m_parameter.Find("hdr_aec_trigger"));
            // If Find yields null, hdr_aec_dataClass stays unbound and never creates its list, so
            // its count and array members cannot be used.
            this.hdr_aec_data = new hdr_aec_dataClass(m_parameter.Find("hdr_aec_data"));
            m_parameter.Modified += HeaderObject_Modified;
        }
        private void HeaderObject_Modified(object sender, EventArgs e) {
            if ((Modified != null)) {
                Modified(this, new EventArgs());
            }
        }
        
        /// <summary>
        /// Wraps an array node of mod_tmc11_aec_data elements and mirrors each element with a
        /// wrapper in mod_tmc11_aec_dataList, so list index i is bound to element i of the node.
        /// </summary>
        public class hdr_aec_dataClass {
            
            protected RalnoZa.Parameter m_parameter;
            
            /// <summary>
            /// Created only in Initialize, so it is null while the wrapper is unbound; every member
            /// below that touches it needs a bound wrapper.
            /// </summary>
            private List<mod_tmc11_aec_dataTypeClass> mod_tmc11_aec_dataList;
            
            public hdr_aec_dataClass(RalnoZa.Parameter parameter = null) {
                m_parameter = null;
                if ((parameter != null)) {
                    Initialize(parameter);
                }
            }
            public RalnoZa.Parameter Parameter {
                get {
                    return m_parameter;
                }
                set {
                    Initialize(value);
                }
            }
            public event EventHandler Modified;
            private void Initialize(RalnoZa.Parameter parameter) {
                if ((m_parameter != null)) {
                    m_parameter.Modified -= HeaderObject_Modified;
                }
                m_parameter = parameter;
                // A fresh list is made on each bind, which drops the wrappers for the previous
                // node's elements before the count setter refills it.
                this.mod_tmc11_aec_dataList = new List<mod_tmc11_aec_dataTypeClass>();
                // Find is checked for null so a tree without this array gives zero entries here.
                // The count setter below indexes the same child by name, so it is only used when
                // the node exists.
                if (m_parameter.Find("mod_tmc11_aec_data") != null) mod_tmc11_aec_dataCount = (uint)m_parameter.Find("mod_tmc11_aec_data").Count;
                m_parameter.Modified += HeaderObject_Modified;
            }
            private void HeaderObject_Modified(object sender, EventArgs e) {
                if ((Modified != null)) {
                    Modified(this, new EventArgs());
                }
            }
            /// <summary>
            /// Reports the list length, not the node's, so it matches the node only while changes
            /// go through the members of this class.
            /// </summary>
            public uint mod_tmc11_aec_dataCount {
                get {
                    return (uint)mod_tmc11_aec_dataList.Count;
                }
                set {
                    // The node is resized first, and then the list is brought to the node's
                    // reported Count by trimming from the end or appending wrappers for the new
                    // indexes. For example, going from 3 to 1 removes list entries 2 and then 1,
                    // and going from 3 to 5 adds wrappers bound to elements 3 and 4. Inside
                    // Initialize the list starts empty, so this call fills it with one wrapper per
                    // existing element.
                    RalnoZa.Parameter parameter = m_parameter["mod_tmc11_aec_data"];
                    parameter.Count = (int)value;
                    while ((mod_tmc11_aec_dataList.Count 
                                > parameter.Count)) {
                        mod_tmc11_aec_dataList.RemoveAt((mod_tmc11_aec_dataList.Count - 1));
                    }
                    while ((mod_tmc11_aec_dataList.Count 
                                < parameter.Count)) {
                        // Using the current list length as the index binds each new wrapper to the
                        // next element that has no wrapper yet.
                        mod_tmc11_aec_dataList.Add(new mod_tmc11_aec_dataTypeClass(parameter[mod_tmc11_aec_dataList.Count]));
                    }
                }
            }
            public mod_tmc11_aec_dataTypeClass[] mod_tmc11_aec_data {
                get {
                    // ToArray returns a new array on each call; replacing its slots changes
                    // nothing here, though its elements are the same wrapper objects the list
                    // holds.
                    return mod_tmc11_aec_dataList.ToArray();
                }
            }
            /// <summary>
            /// Inserts a new element into the node and a wrapper at the same list index; wrappers
            /// at that index and above move up by one in the list.
            /// </summary>
            public void mod_tmc11_aec_dataInsert(int index) {
                RalnoZa.Parameter parameter = m_parameter["mod_tmc11_aec_data"];
                parameter.Insert(index);
                // The wrapper is built after the node insert, so parameter[index] yields the newly
                // inserted element rather than the one that was at that position before.
                mod_tmc11_aec_dataList.Insert(index, new mod_tmc11_aec_dataTypeClass(parameter[index]));
            }
            /// <summary>
            /// Removes the element from the node and then the wrapper at the same index, so the two
            /// sequences shrink together.
            /// </summary>
            public void mod_tmc11_aec_dataRemoveAt(int index) {
                m_parameter["mod_tmc11_aec_data"].RemoveAt(index);
                mod_tmc11_aec_dataList.RemoveAt(index);
            }
        }
    }
    
    /// <summary>
    /// Binds a node with a drc_gain_trigger child and a drc_gain_data child; the data child holds
    /// the list of hdr aec entries.
    /// </summary>
    public class mod_tmc11_drc_gain_dataTypeClass {
        
        public trigger_pt_typeClass drc_gain_trigger;
        
        public drc_gain_dataClass drc_gain_data;
        
        protected RalnoZa.Parameter m_parameter;
        
        public mod_tmc11_drc_gain_dataTypeClass(RalnoZa.Parameter parameter = null) {
            m_parameter = null;
            if ((parameter != null)) {
                Initialize(parameter);
            }
        }
        public RalnoZa.Parameter Parameter {
            get {
                return m_parameter;
            }
            set {
                Initialize(value);
            }
        }
        public event EventHandler Modified;
        private void Initialize(RalnoZa.Parameter parameter) {
            if ((m_parameter != null)) {
                m_parameter.Modified -= HeaderObject_Modified;
            }
            m_parameter = parameter;
            this.drc_gain_trigger = new trigger_pt_typeClass(m_parameter.Find("drc_gain_trigger"));
            // Built from Find's result; a null result leaves the data wrapper unbound and its list
            // null.
            this.drc_gain_data = new drc_gain_dataClass(m_parameter.Find("drc_gain_data"));
            m_parameter.Modified += HeaderObject_Modified;
        }
        private void HeaderObject_Modified(object sender, EventArgs e) {
            if ((Modified != null)) {
                Modified(this, new EventArgs());
            }
        }
        
        /// <summary>
        /// Uses the same list mirroring as hdr_aec_dataClass, one level up: each element of the
        /// mod_tmc11_hdr_aec_data array node gets a mod_tmc11_hdr_aec_dataTypeClass at the same
        /// index.
        /// </summary>
        public class drc_gain_dataClass {
            
            protected RalnoZa.Parameter m_parameter;
            
            private List<mod_tmc11_hdr_aec_dataTypeClass> mod_tmc11_hdr_aec_dataList;
            
            public drc_gain_dataClass(RalnoZa.Parameter parameter = null) {
                m_parameter = null;
                if ((parameter != null)) {
                    Initialize(parameter);
                }
            }
            public RalnoZa.Parameter Parameter {
                get {
                    return m_parameter;
                }
                set {
                    Initialize(value);
                }
            }
            public event EventHandler Modified;
            private void Initialize(RalnoZa.Parameter parameter) {
                if ((m_parameter != null)) {
                    m_parameter.Modified -= HeaderObject_Modified;
                }
                m_parameter = parameter;
                this.mod_tmc11_hdr_aec_dataList = new List<mod_tmc11_hdr_aec_dataTypeClass>();
                // Checking Find first lets a node without the array bind with an empty list; when
                // the array is present, setting the count to the size it already reports fills the
                // empty list with one wrapper per element.
                if (m_parameter.Find("mod_tmc11_hdr_aec_data") != null) mod_tmc11_hdr_aec_dataCount = (uint)m_parameter.Find("mod_tmc11_hdr_aec_data").Count;
                m_parameter.Modified += HeaderObject_Modified;
            }
            private void HeaderObject_Modified(object sender, EventArgs e) {
                if ((Modified != null)) {
                    Modified(this, new EventArgs());
                }
            }
            public uint mod_tmc11_hdr_aec_dataCount {
                get {
                    return (uint)mod_tmc11_hdr_aec_dataList.Count;
                }
                set {
                    RalnoZa.Parameter parameter = m_parameter["mod_tmc11_hdr_aec_data"];
                    // The node is resized before the list, so the loops below can read the
                    // resulting size back from it.
                    parameter.Count = (int)value;
                    while ((mod_tmc11_hdr_aec_dataList.Count 
                                > parameter.Count)) {
                        mod_tmc11_hdr_aec_dataList.RemoveAt((mod_tmc11_hdr_aec_dataList.Count - 1));
                    }
                    while ((mod_tmc11_hdr_aec_dataList.Count 
                                < parameter.Count)) {
                        // Each new wrapper is bound to the element at the list's current length,
                        // which is the first element not yet mirrored.
                        mod_tmc11_hdr_aec_dataList.Add(new mod_tmc11_hdr_aec_dataTypeClass(parameter[mod_tmc11_hdr_aec_dataList.Count]));
                    }
                }
            }
            public mod_tmc11_hdr_aec_dataTypeClass[] mod_tmc11_hdr_aec_data {
                get {
                    return mod_tmc11_hdr_aec_dataList.ToArray();
                }
            }
            /// <summary>
            /// List.Insert accepts indexes 0 through the list's Count, where Count appends; the
            /// node's Insert is called first with the same index.
            /// </summary>
            public void mod_tmc11_hdr_aec_dataInsert(int index) {
                RalnoZa.Parameter parameter = m_parameter["mod_tmc11_hdr_aec_data"];
                parameter.Insert(index);
                mod_tmc11_hdr_aec_dataList.Insert(index, new mod_tmc11_hdr_aec_dataTypeClass(parameter[index]));
            }
            /// <summary>
            /// If the node's RemoveAt throws, the list is left untouched, because the list is
            /// updated second.
            /// </summary>
            public void mod_tmc11_hdr_aec_dataRemoveAt(int index) {
                m_parameter["mod_tmc11_hdr_aec_data"].RemoveAt(index);
                mod_tmc11_hdr_aec_dataList.RemoveAt(index);
            }
        }
    }
    
    /// <summary>
    /// Root wrapper for the tmc11 settings: Initialize builds seven section wrappers, each from the
    /// child of the bound node that Find returns for its name.
    /// </summary>
    public class chromatix_tmc11TypeClass {
        
        public enable_sectionClass enable_section;
        
        public module_versionClass module_version;
        
        public parameter_versionClass parameter_version;
        
        public control_variablesClass control_variables;
        
        public control_methodClass control_method;
        
        public chromatix_tmc11_reserveTypeClass chromatix_tmc11_reserve;
        
        public chromatix_tmc11_coreTypeClass chromatix_tmc11_core;
        
        protected RalnoZa.Parameter m_parameter;
        
        /// <summary>
        /// tmc11_swClass calls this with no argument and binds later through Parameter, so all
        /// section fields stay null until then.
        /// </summary>
        public chromatix_tmc11TypeClass(RalnoZa.Parameter parameter = null) {
            m_parameter = null;
            if ((parameter != null)) {
                Initialize(parameter);
            }
        }
        public RalnoZa.Parameter Parameter {
            get {
                return m_parameter;
            }
            set {
                Initialize(value);
            }
        }
        public event EventHandler Modified;
        private void Initialize(RalnoZa.Parameter parameter) {
            if ((m_parameter != null)) {
                m_parameter.Modified -= HeaderObject_Modified;
            }
            m_parameter = parameter;
            // Sections are replaced as a group on every bind; callers that hold a section from
            // before keep a wrapper tied to the old node.
            this.enable_section = new enable_sectionClass(m_parameter.Find("enable_section"));
            this.module_version = new module_versionClass(m_parameter.Find("module_version"));
            this.parameter_version = new parameter_versionClass(m_parameter.Find("parameter_version"));
            this.control_variables = new control_variablesClass(m_parameter.Find("control_variables"));
            this.control_method = new control_methodClass(m_parameter.Find("control_method"));
            this.chromatix_tmc11_reserve = new chromatix_tmc11_reserveTypeClass(m_parameter.Find("chromatix_tmc11_reserve"));
            this.chromatix_tmc11_core = new chromatix_tmc11_coreTypeClass(m_parameter.Find("chromatix_tmc11_core"));
            // Only this node's Modified is relayed; the section wrappers raise their own events
            // and are not hooked here.
            m_parameter.Modified += HeaderObject_Modified;
        }
        private void HeaderObject_Modified(object sender, EventArgs e) {
            if ((Modified != null)) {
                Modified(this, new EventArgs());
            }
        }
        
        /// <summary>
        /// Holds one int, tmc_enable, which is read and written through the child node of that
        /// name.
        /// </summary>
        public class enable_sectionClass {
            
            protected RalnoZa.Parameter m_parameter;
            
            public enable_sectionClass(RalnoZa.Parameter parameter = null) {
                m_parameter = null;
                if ((parameter != null)) {
                    Initialize(parameter);
                }
            }
            public RalnoZa.Parameter Parameter {
                get {
                    return m_parameter;
                }
                set {
                    Initialize(value);
                }
            }
            public event EventHandler Modified;
            private void Initialize(RalnoZa.Parameter parameter) {
                if ((m_parameter != null)) {
                    m_parameter.Modified -= HeaderObject_Modified;
                }
                m_parameter = parameter;
                m_parameter.Modified += HeaderObject_Modified;
            }
            private void HeaderObject_Modified(object sender, EventArgs e) {
                if ((Modified != null)) {
                    Modified(this, new EventArgs());
                }
            }
            
            public RalnoZa.Parameter tmc_enableParameter {
                get {
                    return m_parameter["tmc_enable"];
                }
            }
            /// <summary>
            /// The getter casts Value straight to int, so it expects the node to hold an int.
            /// </summary>
            public int tmc_enable {
                get {
                    return ((int)(tmc_enableParameter.Value));
                }
                set {
                    tmc_enableParameter.Value = value;
                }
            }
        }
        
        /// <summary>
        /// Three int parts, major_revision, minor_revision and incr_revision, each looked up by
        /// name on every access.
        /// </summary>
        public class module_versionClass {
            
            protected RalnoZa.Parameter m_parameter;
            
            public module_versionClass(RalnoZa.Parameter parameter = null) {
                m_parameter = null;
                if ((parameter != null)) {
                    Initialize(parameter);
                }
            }
            public RalnoZa.Parameter Parameter {
                get {
                    return m_parameter;
                }
                set {
                    Initialize(value);
                }
            }
            public event EventHandler Modified;
            private void Initialize(RalnoZa.Parameter parameter) {
                if ((m_parameter != null)) {
                    m_parameter.Modified -= HeaderObject_Modified;
                }
                m_parameter = parameter;
                m_parameter.Modified += HeaderObject_Modified;
            }
            private void HeaderObject_Modified(object sender, EventArgs e) {
                if ((Modified != null)) {
                    Modified(this, new EventArgs());
                }
            }
            
            public RalnoZa.Parameter major_revisionParameter {
                get {
                    return m_parameter["major_revision"];
                }
            }
            public int major_revision {
                get {
                    return ((int)(major_revisionParameter.Value));
                }
                set {
                    major_revisionParameter.Value = value;
                }
            }
            
            public RalnoZa.Parameter minor_revisionParameter {
                get {
                    return m_parameter["minor_revision"];
                }
            }
            public int minor_revision {
                get {
                    return ((int)(minor_revisionParameter.Value));
                }
                set {
                    minor_revisionParameter.Value = value;
                }
            }
            
            public RalnoZa.Parameter incr_revisionParameter {
                get {
                    return m_parameter["incr_revision"];
                }
            }
            public int incr_revision {
                get {
                    return ((int)(incr_revisionParameter.Value));
                }
                set {
                    incr_revisionParameter.Value = value;
                }
            }
        }
        
        /// <summary>
        /// Holds revision as a string; the getter casts Value to string and the setter stores the
        /// string as given.
        /// </summary>
        public class parameter_versionClass {
            
            protected RalnoZa.Parameter m_parameter;
            
            public parameter_versionClass(RalnoZa.Parameter parameter = null) {
                m_parameter = null;
                if ((parameter != null)) {
                    Initialize(parameter);
                }
            }
            public RalnoZa.Parameter Parameter {
                get {
                    return m_parameter;
                }
                set {
                    Initialize(value);
                }
            }
            public event EventHandler Modified;
            private void Initialize(RalnoZa.Parameter parameter) {
                if ((m_parameter != null)) {
                    m_parameter.Modified -= HeaderObject_Modified;
                }
                m_parameter = parameter;
                m_parameter.Modified += HeaderObject_Modified;
            }
            private void HeaderObject_Modified(object sender, EventArgs e) {
                if ((Modified != null)) {
                    Modified(this, new EventArgs());
                }
            }
            
            public RalnoZa.Parameter revisionParameter {
                get {
                    return m_parameter["revision"];
                }
            }
            public string revision {
                get {
                    return ((string)(revisionParameter.Value));
                }
                set {
                    revisionParameter.Value = value;
                }
            }
        }
        
        /// <summary>
        /// Exposes control_var_type as a RalnoZa.ParameterSimpleTypeArrayHelper over Enum values,
        /// created in Initialize from the child found by name.
        /// </summary>
        public class control_variablesClass {
            
            protected RalnoZa.Parameter m_parameter;
            
            public control_variablesClass(RalnoZa.Parameter parameter = null) {
                m_parameter = null;
                if ((parameter != null)) {
                    Initialize(parameter);
                }
            }
            public RalnoZa.Parameter Parameter {
                get {
                    return m_parameter;
                }
                set {
                    Initialize(value);
                }
            }
            public event EventHandler Modified;
            private void Initialize(RalnoZa.Parameter parameter) {
                if ((m_parameter != null)) {
                    m_parameter.Modified -= HeaderObject_Modified;
                }
                m_parameter = parameter;
                // A new helper replaces the old one on each bind, and it receives Find's result as
                // is, including null.
                this.control_var_type = new RalnoZa.ParameterSimpleTypeArrayHelper<Enum>(m_parameter.Find("control_var_type"));
                m_parameter.Modified += HeaderObject_Modified;
            }
            private void HeaderObject_Modified(object sender, EventArgs e) {
                if ((Modified != null)) {
                    Modified(this, new EventArgs());
                }
            }
            
            /// <summary>
            /// The private setter means only Initialize assigns the helper; it stays null while the
            /// wrapper is unbound.
            /// </summary>
            public RalnoZa.ParameterSimpleTypeArrayHelper<Enum> control_var_type {
                get;
                private set;
            }
        }
        
        /// <summary>
        /// Two enum settings: the getters cast Value to tuning_control_aec_typeEnum and
        /// tuning_control_aec_hdr_typeEnum, and the setters store the enum value given.
        /// </summary>
        public class control_methodClass {
            
            protected RalnoZa.Parameter m_parameter;
            
            public control_methodClass(RalnoZa.Parameter parameter = null) {
                m_parameter = null;
                if ((parameter != null)) {
                    Initialize(parameter);
                }
            }
            public RalnoZa.Parameter Parameter {
                get {
                    return m_parameter;
                }
                set {
                    Initialize(value);
                }
            }
            public event EventHandler Modified;
            private void Initialize(RalnoZa.Parameter parameter) {
                if ((m_parameter != null)) {
                    m_parameter.Modified -= HeaderObject_Modified;
                }
                m_parameter = parameter;
                m_parameter.Modified += HeaderObject_Modified;
            }
            private void HeaderObject_Modified(object sender, EventArgs e) {
                if ((Modified != null)) {
                    Modified(this, new EventArgs());
                }
            }
            
            public RalnoZa.Parameter aec_exp_controlParameter {
                get {
                    return m_parameter["aec_exp_control"];
                }
            }
            public tuning_control_aec_typeEnum aec_exp_control {
                get {
                    return ((tuning_control_aec_typeEnum)(aec_exp_controlParameter.Value));
                }
                set {
                    aec_exp_controlParameter.Value = value;
                }
            }
            
            public RalnoZa.Parameter aec_hdr_controlParameter {
                get {
                    return m_parameter["aec_hdr_control"];
                }
            }
            public tuning_control_aec_hdr_typeEnum aec_hdr_control {
                get {
                    return ((tuning_control_aec_hdr_typeEnum)(aec_hdr_controlParameter.Value));
                }
                set {
                    aec_hdr_controlParameter.Value = value;
                }
            }
        }
    }
    
    /// <summary>
    /// Core section: mirrors the mod_tmc11_drc_gain_data array node as a list of
    /// mod_tmc11_drc_gain_dataTypeClass wrappers, the top of the nested entry lists.
    /// </summary>
    public class chromatix_tmc11_coreTypeClass {
        
        protected RalnoZa.Parameter m_parameter;
        
        private List<mod_tmc11_drc_gain_dataTypeClass> mod_tmc11_drc_gain_dataList;
        
        public chromatix_tmc11_coreTypeClass(RalnoZa.Parameter parameter = null) {
            m_parameter = null;
            if ((parameter != null)) {
                Initialize(parameter);
            }
        }
        public RalnoZa.Parameter Parameter {
            get {
                return m_parameter;
            }
            set {
                Initialize(value);
            }
        }
        public event EventHandler Modified;
        private void Initialize(RalnoZa.Parameter parameter) {
            if ((m_parameter != null)) {
                m_parameter.Modified -= HeaderObject_Modified;
            }
            m_parameter = parameter;
            this.mod_tmc11_drc_gain_dataList = new List<mod_tmc11_drc_gain_dataTypeClass>();
            // When the array child is absent, the list stays empty and the count setter, which
            // indexes that child by name, is not called.
            if (m_parameter.Find("mod_tmc11_drc_gain_data") != null) mod_tmc11_drc_gain_dataCount = (uint)m_parameter.Find("mod_tmc11_drc_gain_data").Count;
            m_parameter.Modified += HeaderObject_Modified;
        }
        private void HeaderObject_Modified(object sender, EventArgs e) {
            if ((Modified != null)) {
                Modified(this, new EventArgs());
            }
        }
        public uint mod_tmc11_drc_gain_dataCount {
            get {
                return (uint)mod_tmc11_drc_gain_dataList.Count;
            }
            set {
                RalnoZa.Parameter parameter = m_parameter["mod_tmc11_drc_gain_data"];
                // Resizing example: with 2 wrappers, a value of 4 grows the node and adds wrappers
                // for elements 2 and 3, while a value of 0 removes both wrappers from the end.
                parameter.Count = (int)value;
                while ((mod_tmc11_drc_gain_dataList.Count 
                            > parameter.Count)) {
                    mod_tmc11_drc_gain_dataList.RemoveAt((mod_tmc11_drc_gain_dataList.Count - 1));
                }
                while ((mod_tmc11_drc_gain_dataList.Count 
                            < parameter.Count)) {
                    mod_tmc11_drc_gain_dataList.Add(new mod_tmc11_drc_gain_dataTypeClass(parameter[mod_tmc11_drc_gain_dataList.Count]));
                }
            }
        }
        /// <summary>
        /// Indexes in the returned array match element indexes of the node as long as changes go
        /// through the members of this class.
        /// </summary>
        public mod_tmc11_drc_gain_dataTypeClass[] mod_tmc11_drc_gain_data {
            get {
                return mod_tmc11_drc_gain_dataList.ToArray();
            }
        }
        /// <summary>
        /// An index equal to the current count appends at the end; the node insert runs first, so
        /// parameter[index] refers to the new element.
        /// </summary>
        public void mod_tmc11_drc_gain_dataInsert(int index) {
            RalnoZa.Parameter parameter = m_parameter["mod_tmc11_drc_gain_data"];
            parameter.Insert(index);
            mod_tmc11_drc_gain_dataList.Insert(index, new mod_tmc11_drc_gain_dataTypeClass(parameter[index]));
        }
        /// <summary>
        /// Same order as the insert: the list is changed only after the node call returns.
        /// </summary>
        public void mod_tmc11_drc_gain_dataRemoveAt(int index) {
            m_parameter["mod_tmc11_drc_gain_data"].RemoveAt(index);
            mod_tmc11_drc_gain_dataList.RemoveAt(index);
        }
    }
    
    /// <summary>
    /// Reserve section: four uint settings and six float settings, each exposed as a named child
    /// node plus a typed value property.
    /// </summary>
    public class chromatix_tmc11_reserveTypeClass {
        
        protected RalnoZa.Parameter m_parameter;
        
        public chromatix_tmc11_reserveTypeClass(RalnoZa.Parameter parameter = null) {
            m_parameter = null;
            if ((parameter != null)) {
                Initialize(parameter);
            }
        }
        public RalnoZa.Parameter Parameter {
            get {
                return m_parameter;
            }
            set {
                Initialize(value);
            }
        }
        public event EventHandler Modified;
        private void Initialize(RalnoZa.Parameter parameter) {
            if ((m_parameter != null)) {
                m_parameter.Modified -= HeaderObject_Modified;
            }
            m_parameter = parameter;
            m_parameter.Modified += HeaderObject_Modified;
        }
        private void HeaderObject_Modified(object sender, EventArgs e) {
            if ((Modified != null)) {
                Modified(this, new EventArgs());
            }
        }
        
        public RalnoZa.Parameter use_gtmParameter {
            get {
                return m_parameter["use_gtm"];
            }
        }
        /// <summary>
        /// Read by casting Value to uint, so the node is expected to hold a uint; setting stores
        /// the uint as given.
        /// </summary>
        public uint use_gtm {
            get {
                return ((uint)(use_gtmParameter.Value));
            }
            set {
                use_gtmParameter.Value = value;
            }
        }
        
        public RalnoZa.Parameter use_ltmParameter {
            get {
                return m_parameter["use_ltm"];
            }
        }
        public uint use_ltm {
            get {
                return ((uint)(use_ltmParameter.Value));
            }
            set {
                use_ltmParameter.Value = value;
            }
        }
        
        public RalnoZa.Parameter curve_modelParameter {
            get {
                return m_parameter["curve_model"];
            }
        }
        public uint curve_model {
            get {
                return ((uint)(curve_modelParameter.Value));
            }
            set {
                curve_modelParameter.Value = value;
            }
        }
        
        public RalnoZa.Parameter curve_orderParameter {
            get {
                return m_parameter["curve_order"];
            }
        }
        public uint curve_order {
            get {
                return ((uint)(curve_orderParameter.Value));
            }
            set {
                curve_orderParameter.Value = value;
            }
        }
        
        public RalnoZa.Parameter tone_max_ratioParameter {
            get {
                return m_parameter["tone_max_ratio"];
            }
        }
        /// <summary>
        /// Float values in this section follow the same pattern as the uint ones and are cast to
        /// float on read.
        /// </summary>
        public float tone_max_ratio {
            get {
                return ((float)(tone_max_ratioParameter.Value));
            }
            set {
                tone_max_ratioParameter.Value = value;
            }
        }
        
        public RalnoZa.Parameter reserve_rsv_para1Parameter {
            get {
                return m_parameter["reserve_rsv_para1"];
            }
        }
        public float reserve_rsv_para1 {
            get {
                return ((float)(reserve_rsv_para1Parameter.Value));
            }
            set {
                reserve_rsv_para1Parameter.Value = value;
            }
        }
        
        public RalnoZa.Parameter reserve_rsv_para2Parameter {
            get {
                return m_parameter["reserve_rsv_para2"];
            }
        }
        public float reserve_rsv_para2 {
            get {
                return ((float)(reserve_rsv_para2Parameter.Value));
            }
            set {
                reserve_rsv_para2Parameter.Value = value;
            }
        }
        
        public RalnoZa.Parameter reserve_rsv_para3Parameter {
            get {
                return m_parameter["reserve_rsv_para3"];
            }
        }
        public float reserve_rsv_para3 {
            get {
                return ((float)(reserve_rsv_para3Parameter.Value));
            }
            set {
                reserve_rsv_para3Parameter.Value = value;
            }
        }
        
        public RalnoZa.Parameter reserve_rsv_para4Parameter {
            get {
                return m_parameter["reserve_rsv_para4"];
            }
        }
        public float reserve_rsv_para4 {
            get {
                return ((float)(reserve_rsv_para4Parameter.Value));
            }
            set {
                reserve_rsv_para4Parameter.Value = value;
            }
        }
        
        public RalnoZa.Parameter reserve_rsv_para5Parameter {
            get {
                return m_parameter["reserve_rsv_para5"];
            }
        }
        public float reserve_rsv_para5 {
            get {
                return ((float)(reserve_rsv_para5Parameter.Value));
            }
            set {
                reserve_rsv_para5Parameter.Value = value;
            }
        }
    }

    /// <summary>
    /// Entry point for this settings version: binds the pipeline's tmc11_sw node and records
    /// whether that worked instead of letting the exception escape.
    /// </summary>
    public class tmc11_swClass : chromatix_tmc11TypeClass 
    {
        /// <summary>
        /// MAJOR, MINOR and PATCH are 1, 1 and 0, the same numbers as in the namespace tmc_1_1_0.
        /// </summary>
        public const ushort MAJOR = 1;

        public const ushort MINOR = 1;

        public const ushort PATCH = 0;

        private bool m_valid;

        /// <summary>
        /// Calling base() with no node leaves the wrapper unbound, so the bind can happen inside
        /// the try block below.
        /// </summary>
        public tmc11_swClass(RalnoZa.ParameterSet pipeline)
            : base()
        {
            // Starts as true; only an exception in the try block sets it to false.
            m_valid = true;
            try
            {
                // Assigning Parameter runs Initialize, so an exception from the pipeline lookup or
                // from building any section wrapper reaches the catch.
                Parameter = pipeline["tmc11_sw"];
            }
            catch
            {
                // The exception is discarded and callers learn of it only through Valid; depending
                // on where it failed, the sections may be unset or only partly built.
                m_valid = false;
            }
        }
 
        /// <summary>
        /// Check Valid before using the sections, since false means the bind did not complete.
        /// </summary>
        public bool Valid
        {
            get { return m_valid; }
        }

    }

}
