/*
 * Wraps a tree of RalnoZa.Parameter nodes for the cs 2.0.0 header in typed classes, so callers
 * read and write values through properties instead of looking nodes up by name. Each wrapper binds
 * to one node in Initialize, builds wrappers for its named children with Find, and re-raises its
 * node's Modified event with itself as sender. Array children are mirrored in a List of wrappers
 * that the Count, Insert and RemoveAt members keep in step with the node's own elements, changing
 * the node first. cs20_ipeClass is the entry point: it binds the "cs20_ipe" entry of a
 * ParameterSet and records in Valid whether that threw.
 */
using System;
using System.Collections.Generic;

namespace cs_2_0_0
{
    
    /// <summary>
    /// Pairs a trigger wrapper with a hdr_aec_dataClass that owns an array child, both rebuilt
    /// together whenever the node is rebound.
    /// </summary>
    public class mod_cs20_hdr_aec_dataTypeClass
    {
        /// <summary>
        /// Replaced by a new wrapper on every Initialize, so a reference taken before a rebind
        /// still points at the old node's child.
        /// </summary>
        public ispglobalelements.trigger_pt_type_aec_hdrClass hdr_aec_trigger;
        public hdr_aec_dataClass hdr_aec_data;
        /// <summary>
        /// Null until Initialize runs; every member below that touches the node depends on it being
        /// set.
        /// </summary>
        protected RalnoZa.Parameter m_parameter = null;
        /// <summary>
        /// A null argument leaves the object unbound, with null child fields, until Parameter is
        /// assigned.
        /// </summary>
        public mod_cs20_hdr_aec_dataTypeClass(RalnoZa.Parameter parameter = null)
        {
            m_parameter = null;
            if (parameter!=null)
            {
                this.Initialize(parameter);
            }
        }
        /// <summary>
        /// Assigning rebinds the whole wrapper: child wrappers are rebuilt and the event
        /// subscription moves to the new node.
        /// </summary>
        public RalnoZa.Parameter Parameter
        {
            get
            {
                return m_parameter;
            }
            set
            {
                // The value must not be null, because Initialize calls Find on it straight after
                // storing it.
                this.Initialize(value);
            }
        }
        public event EventHandler Modified;
        /// <summary>
        /// The handler is detached from the old node before m_parameter is replaced; without that
        /// the old node would keep raising this wrapper's Modified after a rebind, and binding the
        /// same node twice would subscribe twice.
        /// </summary>
        void Initialize(RalnoZa.Parameter parameter)
        {
            if (m_parameter!=null)
            {
                m_parameter.Modified -= this.HeaderObject_Modified;
            }
            m_parameter = parameter;
            hdr_aec_trigger = new ispglobalelements.trigger_pt_type_aec_hdrClass(m_parameter.Find("hdr_aec_trigger"));
            hdr_aec_data = new hdr_aec_dataClass(m_parameter.Find("hdr_aec_data"));
            // Subscribed only after the child wrappers are built, so the forwarding handler is
            // attached to the node the children were read from.
            m_parameter.Modified += new EventHandler(this.HeaderObject_Modified);
        }
        /// <summary>
        /// Forwards with this wrapper as sender and a fresh EventArgs; the null check skips raising
        /// when nobody has subscribed.
        /// </summary>
        void HeaderObject_Modified(object sender, EventArgs e)
        {
            if (this.Modified!=null)
            {
                this.Modified(this, new EventArgs());
            }
        }
        /// <summary>
        /// Holds only an array child; its elements live in mod_cs20_aec_dataList, one wrapper per
        /// element of the node's "mod_cs20_aec_data" child.
        /// </summary>
        public class hdr_aec_dataClass
        {
            protected RalnoZa.Parameter m_parameter = null;
            public hdr_aec_dataClass(RalnoZa.Parameter parameter = null)
            {
                m_parameter = null;
                if (parameter!=null)
                {
                    this.Initialize(parameter);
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
                    this.Initialize(value);
                }
            }
            public event EventHandler Modified;
            void Initialize(RalnoZa.Parameter parameter)
            {
                if (m_parameter!=null)
                {
                    m_parameter.Modified -= this.HeaderObject_Modified;
                }
                m_parameter = parameter;
                // A fresh list on every Initialize drops the wrappers bound to the previous node;
                // the Count assignment below then builds one wrapper per element of the new node.
                mod_cs20_aec_dataList = new List<mod_cs20_aec_dataTypeClass>();
                // A missing child array counts as zero. The setter indexes the parameter with the
                // same name, so it is only used when the array exists.
                if (m_parameter.Find("mod_cs20_aec_data") != null) this.mod_cs20_aec_dataCount = (uint)m_parameter.Find("mod_cs20_aec_data").Count;
                m_parameter.Modified += new EventHandler(this.HeaderObject_Modified);
            }
            void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (this.Modified!=null)
                {
                    this.Modified(this, new EventArgs());
                }
            }
            /// <summary>
            /// Index i of this list is bound to element i of the node; Count, Insert and RemoveAt
            /// below keep that pairing.
            /// </summary>
            List<mod_cs20_aec_dataTypeClass> mod_cs20_aec_dataList;
            public uint mod_cs20_aec_dataCount
            {
                // Reports the wrapper list's length, which matches the node only while all
                // resizing goes through this class.
                get
                {
                    return (uint)mod_cs20_aec_dataList.Count;
                }
                set
                {
                    RalnoZa.Parameter p = m_parameter["mod_cs20_aec_data"];
                    // The node is resized first, and both loops compare against p.Count as read
                    // back, so the list follows whatever length the node ends up with; for example
                    // a list of 3 set to 5 gains wrappers for p[3] and p[4], and set to 1 loses
                    // its last two.
                    p.Count = (int)value;
                    while (mod_cs20_aec_dataList.Count > p.Count)
                    {
                        mod_cs20_aec_dataList.RemoveAt(mod_cs20_aec_dataList.Count - 1);
                    }
                    while (mod_cs20_aec_dataList.Count < p.Count)
                    {
                        // The list's current Count is the index of the next element to wrap, so
                        // elements are bound in order.
                        mod_cs20_aec_dataList.Add(new mod_cs20_aec_dataTypeClass(p[mod_cs20_aec_dataList.Count]));
                    }
                }
            }
            public mod_cs20_aec_dataTypeClass[] mod_cs20_aec_data
            {
                get
                {
                    // ToArray returns a new array on each call: changing its slots does not touch
                    // the list, but its elements are the same wrapper objects, so edits made
                    // through them reach the node.
                    return mod_cs20_aec_dataList.ToArray();
                }
            }
            public void mod_cs20_aec_dataInsert(int index)
            {
                RalnoZa.Parameter p = m_parameter["mod_cs20_aec_data"];
                // The node gets the new slot first so that p[index] exists when its wrapper is
                // built; list and node then agree on every index.
                p.Insert(index);
                mod_cs20_aec_dataList.Insert(index, new mod_cs20_aec_dataTypeClass(p[index]));
            }
            public void mod_cs20_aec_dataRemoveAt(int index)
            {
                // Removes at the same index from node and list so the remaining wrappers stay
                // paired with their elements.
                m_parameter["mod_cs20_aec_data"].RemoveAt(index);
                mod_cs20_aec_dataList.RemoveAt(index);
            }
        }
    }
    
    /// <summary>
    /// Same shape as mod_cs20_hdr_aec_dataTypeClass one level up: a trigger wrapper plus a
    /// drc_gain_dataClass whose array elements are themselves mod_cs20_hdr_aec_dataTypeClass
    /// wrappers.
    /// </summary>
    public class mod_cs20_drc_gain_dataTypeClass
    {
        public ispglobalelements.trigger_pt_typeClass drc_gain_trigger;
        public drc_gain_dataClass drc_gain_data;
        protected RalnoZa.Parameter m_parameter = null;
        public mod_cs20_drc_gain_dataTypeClass(RalnoZa.Parameter parameter = null)
        {
            m_parameter = null;
            if (parameter!=null)
            {
                this.Initialize(parameter);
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
                this.Initialize(value);
            }
        }
        public event EventHandler Modified;
        void Initialize(RalnoZa.Parameter parameter)
        {
            if (m_parameter!=null)
            {
                m_parameter.Modified -= this.HeaderObject_Modified;
            }
            m_parameter = parameter;
            drc_gain_trigger = new ispglobalelements.trigger_pt_typeClass(m_parameter.Find("drc_gain_trigger"));
            // Building this wrapper also builds the whole nested hdr aec array beneath it, so
            // Initialize here binds two array levels at once.
            drc_gain_data = new drc_gain_dataClass(m_parameter.Find("drc_gain_data"));
            m_parameter.Modified += new EventHandler(this.HeaderObject_Modified);
        }
        void HeaderObject_Modified(object sender, EventArgs e)
        {
            if (this.Modified!=null)
            {
                this.Modified(this, new EventArgs());
            }
        }
        /// <summary>
        /// Owns the array of mod_cs20_hdr_aec_dataTypeClass wrappers, kept in step with the node's
        /// "mod_cs20_hdr_aec_data" child.
        /// </summary>
        public class drc_gain_dataClass
        {
            protected RalnoZa.Parameter m_parameter = null;
            public drc_gain_dataClass(RalnoZa.Parameter parameter = null)
            {
                m_parameter = null;
                if (parameter!=null)
                {
                    this.Initialize(parameter);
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
                    this.Initialize(value);
                }
            }
            public event EventHandler Modified;
            void Initialize(RalnoZa.Parameter parameter)
            {
                if (m_parameter!=null)
                {
                    m_parameter.Modified -= this.HeaderObject_Modified;
                }
                m_parameter = parameter;
                // Rebinding discards the old element wrappers; any wrapper a caller kept from
                // before stays attached to the previous node.
                mod_cs20_hdr_aec_dataList = new List<mod_cs20_hdr_aec_dataTypeClass>();
                // A missing child array counts as zero, and the Count setter, which needs that
                // child, is skipped.
                if (m_parameter.Find("mod_cs20_hdr_aec_data") != null) this.mod_cs20_hdr_aec_dataCount = (uint)m_parameter.Find("mod_cs20_hdr_aec_data").Count;
                m_parameter.Modified += new EventHandler(this.HeaderObject_Modified);
            }
            void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (this.Modified!=null)
                {
                    this.Modified(this, new EventArgs());
                }
            }
            List<mod_cs20_hdr_aec_dataTypeClass> mod_cs20_hdr_aec_dataList;
            public uint mod_cs20_hdr_aec_dataCount
            {
                get
                {
                    return (uint)mod_cs20_hdr_aec_dataList.Count;
                }
                set
                {
                    RalnoZa.Parameter p = m_parameter["mod_cs20_hdr_aec_data"];
                    // Shrinking removes wrappers from the end and growing appends them, so
                    // surviving wrappers keep their index and binding.
                    p.Count = (int)value;
                    while (mod_cs20_hdr_aec_dataList.Count > p.Count)
                    {
                        mod_cs20_hdr_aec_dataList.RemoveAt(mod_cs20_hdr_aec_dataList.Count - 1);
                    }
                    while (mod_cs20_hdr_aec_dataList.Count < p.Count)
                    {
                        mod_cs20_hdr_aec_dataList.Add(new mod_cs20_hdr_aec_dataTypeClass(p[mod_cs20_hdr_aec_dataList.Count]));
                    }
                }
            }
            public mod_cs20_hdr_aec_dataTypeClass[] mod_cs20_hdr_aec_data
            {
                get
                {
                    // A snapshot copy; later Insert or RemoveAt calls do not change an array
                    // already returned.
                    return mod_cs20_hdr_aec_dataList.ToArray();
                }
            }
            public void mod_cs20_hdr_aec_dataInsert(int index)
            {
                RalnoZa.Parameter p = m_parameter["mod_cs20_hdr_aec_data"];
                // The slot is created in the node before p[index] is read for the new wrapper.
                p.Insert(index);
                mod_cs20_hdr_aec_dataList.Insert(index, new mod_cs20_hdr_aec_dataTypeClass(p[index]));
            }
            public void mod_cs20_hdr_aec_dataRemoveAt(int index)
            {
                // Node first, list second, at the same index, so both hold the same number of
                // elements afterwards.
                m_parameter["mod_cs20_hdr_aec_data"].RemoveAt(index);
                mod_cs20_hdr_aec_dataList.RemoveAt(index);
            }
        }
    }
    
    /// <summary>
    /// Core section of the header: holds the array of drc gain entries, each of which nests the hdr
    /// aec array, so binding it builds the full three-level tree in one pass.
    /// </summary>
    public class chromatix_cs20_coreTypeClass
    {
        protected RalnoZa.Parameter m_parameter = null;
        public chromatix_cs20_coreTypeClass(RalnoZa.Parameter parameter = null)
        {
            m_parameter = null;
            if (parameter!=null)
            {
                this.Initialize(parameter);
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
                this.Initialize(value);
            }
        }
        public event EventHandler Modified;
        void Initialize(RalnoZa.Parameter parameter)
        {
            if (m_parameter!=null)
            {
                m_parameter.Modified -= this.HeaderObject_Modified;
            }
            m_parameter = parameter;
            // Starts empty; the assignment below fills it by growing from zero to the node's
            // element count.
            mod_cs20_drc_gain_dataList = new List<mod_cs20_drc_gain_dataTypeClass>();
            // A missing child array counts as zero, and the Count setter, which needs that child,
            // is skipped.
            if (m_parameter.Find("mod_cs20_drc_gain_data") != null) this.mod_cs20_drc_gain_dataCount = (uint)m_parameter.Find("mod_cs20_drc_gain_data").Count;
            m_parameter.Modified += new EventHandler(this.HeaderObject_Modified);
        }
        void HeaderObject_Modified(object sender, EventArgs e)
        {
            if (this.Modified!=null)
            {
                this.Modified(this, new EventArgs());
            }
        }
        List<mod_cs20_drc_gain_dataTypeClass> mod_cs20_drc_gain_dataList;
        public uint mod_cs20_drc_gain_dataCount
        {
            get
            {
                return (uint)mod_cs20_drc_gain_dataList.Count;
            }
            set
            {
                // Same resize rule as the nested arrays: the node is resized first and the list is
                // trimmed or extended to the count the node then reports.
                RalnoZa.Parameter p = m_parameter["mod_cs20_drc_gain_data"];
                p.Count = (int)value;
                while (mod_cs20_drc_gain_dataList.Count > p.Count)
                {
                    mod_cs20_drc_gain_dataList.RemoveAt(mod_cs20_drc_gain_dataList.Count - 1);
                }
                while (mod_cs20_drc_gain_dataList.Count < p.Count)
                {
                    mod_cs20_drc_gain_dataList.Add(new mod_cs20_drc_gain_dataTypeClass(p[mod_cs20_drc_gain_dataList.Count]));
                }
            }
        }
        public mod_cs20_drc_gain_dataTypeClass[] mod_cs20_drc_gain_data
        {
            get
            {
                return mod_cs20_drc_gain_dataList.ToArray();
            }
        }
        public void mod_cs20_drc_gain_dataInsert(int index)
        {
            RalnoZa.Parameter p = m_parameter["mod_cs20_drc_gain_data"];
            p.Insert(index);
            // Each new element wrapper binds its own trigger and nested array as it is built, so
            // inserting here can create several wrapper objects.
            mod_cs20_drc_gain_dataList.Insert(index, new mod_cs20_drc_gain_dataTypeClass(p[index]));
        }
        public void mod_cs20_drc_gain_dataRemoveAt(int index)
        {
            m_parameter["mod_cs20_drc_gain_data"].RemoveAt(index);
            mod_cs20_drc_gain_dataList.RemoveAt(index);
        }
    }
    
    /// <summary>
    /// Reserve section with two scalar values and no child wrappers, so Initialize only moves the
    /// event subscription.
    /// </summary>
    public class chromatix_cs20_reserveTypeClass
    {
        protected RalnoZa.Parameter m_parameter = null;
        public chromatix_cs20_reserveTypeClass(RalnoZa.Parameter parameter = null)
        {
            m_parameter = null;
            if (parameter!=null)
            {
                this.Initialize(parameter);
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
                this.Initialize(value);
            }
        }
        public event EventHandler Modified;
        void Initialize(RalnoZa.Parameter parameter)
        {
            if (m_parameter!=null)
            {
                m_parameter.Modified -= this.HeaderObject_Modified;
            }
            m_parameter = parameter;
            m_parameter.Modified += new EventHandler(this.HeaderObject_Modified);
        }
        void HeaderObject_Modified(object sender, EventArgs e)
        {
            if (this.Modified!=null)
            {
                this.Modified(this, new EventArgs());
            }
        }
        /// <summary>
        /// The child is looked up by name on every access, so values are always read from the
        /// current node rather than cached.
        /// </summary>
        public RalnoZa.Parameter luma_qParameter
        {
            get
            {
                return m_parameter["luma_q"];
            }
        }
        public uint luma_q
        {
            get
            {
                // The unboxing cast needs Value to hold a boxed uint; a boxed value of another
                // numeric type throws InvalidCastException.
                return (uint)luma_qParameter.Value;
            }
            set
            {
                // Stores the value boxed as uint, the type the getter unboxes.
                luma_qParameter.Value = value;
            }
        }
        public RalnoZa.Parameter chroma_qParameter
        {
            get
            {
                return m_parameter["chroma_q"];
            }
        }
        public uint chroma_q
        {
            get
            {
                // Same unboxing rule as luma_q: the stored object must be a boxed uint.
                return (uint)chroma_qParameter.Value;
            }
            set
            {
                chroma_qParameter.Value = value;
            }
        }
    }
    
    /// <summary>
    /// Root wrapper of the header: binds the section wrappers for enable flags, versions, control
    /// variables and method, reserve and core from one node.
    /// </summary>
    public class chromatix_cs20TypeClass
    {
        public enable_sectionClass enable_section;
        public module_versionClass module_version;
        public parameter_versionClass parameter_version;
        public control_variablesClass control_variables;
        public control_methodClass control_method;
        public chromatix_cs20_reserveTypeClass chromatix_cs20_reserve;
        public chromatix_cs20_coreTypeClass chromatix_cs20_core;
        protected RalnoZa.Parameter m_parameter = null;
        /// <summary>
        /// The parameterless form is what cs20_ipeClass calls through base(), binding later by
        /// assigning Parameter.
        /// </summary>
        public chromatix_cs20TypeClass(RalnoZa.Parameter parameter = null)
        {
            m_parameter = null;
            if (parameter!=null)
            {
                this.Initialize(parameter);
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
                this.Initialize(value);
            }
        }
        public event EventHandler Modified;
        void Initialize(RalnoZa.Parameter parameter)
        {
            if (m_parameter!=null)
            {
                m_parameter.Modified -= this.HeaderObject_Modified;
            }
            m_parameter = parameter;
            // Each section is looked up with Find; for the section classes shown here a null
            // result leaves that section unbound rather than throwing.
            enable_section = new enable_sectionClass(m_parameter.Find("enable_section"));
            module_version = new module_versionClass(m_parameter.Find("module_version"));
            parameter_version = new parameter_versionClass(m_parameter.Find("parameter_version"));
            control_variables = new control_variablesClass(m_parameter.Find("control_variables"));
            control_method = new control_methodClass(m_parameter.Find("control_method"));
            chromatix_cs20_reserve = new chromatix_cs20_reserveTypeClass(m_parameter.Find("chromatix_cs20_reserve"));
            // Built last, and it builds the deepest part of the tree through its array of drc gain
            // entries.
            chromatix_cs20_core = new chromatix_cs20_coreTypeClass(m_parameter.Find("chromatix_cs20_core"));
            m_parameter.Modified += new EventHandler(this.HeaderObject_Modified);
        }
        void HeaderObject_Modified(object sender, EventArgs e)
        {
            if (this.Modified!=null)
            {
                this.Modified(this, new EventArgs());
            }
        }
        
        /// <summary>
        /// Wraps a single flag read and written as a boxed int.
        /// </summary>
        public class enable_sectionClass
        {
            protected RalnoZa.Parameter m_parameter = null;
            public enable_sectionClass(RalnoZa.Parameter parameter = null)
            {
                m_parameter = null;
                if (parameter!=null)
                {
                    this.Initialize(parameter);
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
                    this.Initialize(value);
                }
            }
            public event EventHandler Modified;
            void Initialize(RalnoZa.Parameter parameter)
            {
                if (m_parameter!=null)
                {
                    m_parameter.Modified -= this.HeaderObject_Modified;
                }
                m_parameter = parameter;
                m_parameter.Modified += new EventHandler(this.HeaderObject_Modified);
            }
            void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (this.Modified!=null)
                {
                    this.Modified(this, new EventArgs());
                }
            }
            public RalnoZa.Parameter chroma_suppression_enableParameter
            {
                get
                {
                    return m_parameter["chroma_suppression_enable"];
                }
            }
            public int chroma_suppression_enable
            {
                get
                {
                    // The unboxing cast throws InvalidCastException unless Value holds a boxed
                    // int.
                    return (int)chroma_suppression_enableParameter.Value;
                }
                set
                {
                    chroma_suppression_enableParameter.Value = value;
                }
            }
        }
        
        /// <summary>
        /// Three int revision fields, each read live from its own child node.
        /// </summary>
        public class module_versionClass
        {
            protected RalnoZa.Parameter m_parameter = null;
            public module_versionClass(RalnoZa.Parameter parameter = null)
            {
                m_parameter = null;
                if (parameter!=null)
                {
                    this.Initialize(parameter);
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
                    this.Initialize(value);
                }
            }
            public event EventHandler Modified;
            void Initialize(RalnoZa.Parameter parameter)
            {
                if (m_parameter!=null)
                {
                    m_parameter.Modified -= this.HeaderObject_Modified;
                }
                m_parameter = parameter;
                m_parameter.Modified += new EventHandler(this.HeaderObject_Modified);
            }
            void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (this.Modified!=null)
                {
                    this.Modified(this, new EventArgs());
                }
            }
            public RalnoZa.Parameter major_revisionParameter
            {
                get
                {
                    return m_parameter["major_revision"];
                }
            }
            public int major_revision
            {
                get
                {
                    // Requires a boxed int in the node; the setter stores one, so values written
                    // here read back.
                    return (int)major_revisionParameter.Value;
                }
                set
                {
                    major_revisionParameter.Value = value;
                }
            }
            public RalnoZa.Parameter minor_revisionParameter
            {
                get
                {
                    return m_parameter["minor_revision"];
                }
            }
            public int minor_revision
            {
                get
                {
                    return (int)minor_revisionParameter.Value;
                }
                set
                {
                    minor_revisionParameter.Value = value;
                }
            }
            public RalnoZa.Parameter incr_revisionParameter
            {
                get
                {
                    return m_parameter["incr_revision"];
                }
            }
            public int incr_revision
            {
                get
                {
                    return (int)incr_revisionParameter.Value;
                }
                set
                {
                    incr_revisionParameter.Value = value;
                }
            }
        }
        
        /// <summary>
        /// Holds the revision as a string rather than numeric parts.
        /// </summary>
        public class parameter_versionClass
        {
            protected RalnoZa.Parameter m_parameter = null;
            public parameter_versionClass(RalnoZa.Parameter parameter = null)
            {
                m_parameter = null;
                if (parameter!=null)
                {
                    this.Initialize(parameter);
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
                    this.Initialize(value);
                }
            }
            public event EventHandler Modified;
            void Initialize(RalnoZa.Parameter parameter)
            {
                if (m_parameter!=null)
                {
                    m_parameter.Modified -= this.HeaderObject_Modified;
                }
                m_parameter = parameter;
                m_parameter.Modified += new EventHandler(this.HeaderObject_Modified);
            }
            void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (this.Modified!=null)
                {
                    this.Modified(this, new EventArgs());
                }
            }
            public RalnoZa.Parameter revisionParameter
            {
                get
                {
                    return m_parameter["revision"];
                }
            }
            public string revision
            {
                get
                {
                    // A null Value yields null from this cast; a Value that is not a string throws
                    // InvalidCastException.
                    return (string)revisionParameter.Value;
                }
                set
                {
                    revisionParameter.Value = value;
                }
            }
        }
        
        public class control_variablesClass
        {
            protected RalnoZa.Parameter m_parameter = null;
            public control_variablesClass(RalnoZa.Parameter parameter = null)
            {
                m_parameter = null;
                if (parameter!=null)
                {
                    this.Initialize(parameter);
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
                    this.Initialize(value);
                }
            }
            public event EventHandler Modified;
            void Initialize(RalnoZa.Parameter parameter)
            {
                if (m_parameter!=null)
                {
                    m_parameter.Modified -= this.HeaderObject_Modified;
                }
                m_parameter = parameter;
                // Exposes the array child through a helper typed as System.Enum rather than a
                // particular enum, and it is rebuilt on every rebind.
                control_var_type = new RalnoZa.ParameterSimpleTypeArrayHelper<System.Enum>(m_parameter.Find("control_var_type"));
                m_parameter.Modified += new EventHandler(this.HeaderObject_Modified);
            }
            void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (this.Modified!=null)
                {
                    this.Modified(this, new EventArgs());
                }
            }
            /// <summary>
            /// The private setter means only Initialize replaces the helper; callers change
            /// elements through it.
            /// </summary>
            public RalnoZa.ParameterSimpleTypeArrayHelper<System.Enum> control_var_type { get; private set; }
        }
        
        /// <summary>
        /// Two enum-typed settings, each read from its own child node on every access.
        /// </summary>
        public class control_methodClass
        {
            protected RalnoZa.Parameter m_parameter = null;
            public control_methodClass(RalnoZa.Parameter parameter = null)
            {
                m_parameter = null;
                if (parameter!=null)
                {
                    this.Initialize(parameter);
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
                    this.Initialize(value);
                }
            }
            public event EventHandler Modified;
            void Initialize(RalnoZa.Parameter parameter)
            {
                if (m_parameter!=null)
                {
                    m_parameter.Modified -= this.HeaderObject_Modified;
                }
                m_parameter = parameter;
                m_parameter.Modified += new EventHandler(this.HeaderObject_Modified);
            }
            void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (this.Modified!=null)
                {
                    this.Modified(this, new EventArgs());
                }
            }
            public RalnoZa.Parameter aec_exp_controlParameter
            {
                get
                {
                    return m_parameter["aec_exp_control"];
                }
            }
            public ispglobalelements.tuning_control_aec_typeEnum aec_exp_control
            {
                get
                {
                    // Unboxes Value into the enum; the node must hold a value of that enum or of
                    // its underlying integer type.
                    return (ispglobalelements.tuning_control_aec_typeEnum)aec_exp_controlParameter.Value;
                }
                set
                {
                    // Stores the enum value boxed, which the getter can unbox directly.
                    aec_exp_controlParameter.Value = value;
                }
            }
            public RalnoZa.Parameter aec_hdr_controlParameter
            {
                get
                {
                    return m_parameter["aec_hdr_control"];
                }
            }
            public ispglobalelements.tuning_control_aec_hdr_typeEnum aec_hdr_control
            {
                get
                {
                    // Same unboxing rule as aec_exp_control, for the HDR control enum.
                    return (ispglobalelements.tuning_control_aec_hdr_typeEnum)aec_hdr_controlParameter.Value;
                }
                set
                {
                    aec_hdr_controlParameter.Value = value;
                }
            }
        }
    }
    
    /// <summary>
    /// Class cs20_ipeClass,the warper for accessing cs and cs_reserve chromatix header in cs 2.0.0 with IPE pipeline.
    /// It provide the API to initialize the instance of whole cs and cs_reserve header;
    /// </summary>
    public class cs20_ipeClass : chromatix_cs20TypeClass
    {
        //////////////////version of the CS 2.0.0 module//////////////////
        public const ushort MAJOR = 2;
        public const ushort MINOR = 0;
        public const ushort PATCH = 0;
        /// <summary>
        /// Set only in the constructor, so it reports how the first binding went and does not
        /// change if Parameter is assigned later.
        /// </summary>
        bool m_valid;
        public cs20_ipeClass(RalnoZa.ParameterSet pipeline)
            : base()
        {
		  // Assumed valid until the binding below throws.
		  m_valid = true;
          //Initialize the content of the chromatix header cs20_ipe
          try
          {
            // If the entry lookup throws, nothing is bound; if it returns null, Initialize calls
            // Find on null and throws, which lands in the same catch.
            Parameter = pipeline["cs20_ipe"];
          }
          catch 
          {
            // The catch takes every exception type, so any failure while binding, including one
            // thrown inside a child wrapper, only clears Valid and leaves the object partly bound.
            m_valid = false;
          }
        }
        /// <summary>
        /// Callers should check this before reading the section wrappers, which may be null or
        /// unbound when it is false.
        /// </summary>
        public bool Valid { get { return m_valid; } }
    }
}
