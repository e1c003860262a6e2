/*
 * Wraps a tree of RalnoZa.Parameter nodes in typed classes so the tf10 tuning data can be read and
 * edited through properties instead of lookups by name. Each wrapper holds one node, builds
 * wrappers for its named children when it is bound, and relays that node's Modified event with
 * itself as sender. Repeated tables are nested three deep: the core holds lens position entries,
 * each of those holds lens zoom entries, and each of those holds post scale ratio entries. Each
 * table keeps a private list of entry wrappers that is changed together with the tree's element
 * count. tf10_ipeClass binds the whole structure to the "tf10_ipe" entry of a parameter set and
 * records whether that worked.
 */
using System;
using System.Collections.Generic;

namespace tf_1_0_0_ss
{
    /// <summary>
    /// Wraps one lens zoom entry: a trigger point and a table of post scale ratio entries. It is
    /// built by lens_posn_dataClass, one instance per element of that table.
    /// </summary>
    public class mod_tf10_lens_zoom_dataTypeClass
    {
        /// <summary>
        /// Replaced with a new wrapper every time Initialize runs, so a reference kept from before
        /// a rebind still points at the old node.
        /// </summary>
        public ispglobalelements_ss.trigger_pt_typeClass lens_zoom_trigger;
        /// <summary>
        /// Built from a Find result, so when the node has no "lens_zoom_data" child this wrapper
        /// exists but stays unbound, with a null Parameter.
        /// </summary>
        public lens_zoom_dataClass lens_zoom_data;

        /// <summary>
        /// Null until Initialize runs; every accessor that reads a child goes through this node.
        /// </summary>
        protected RalnoZa.Parameter m_parameter;
        /// <summary>
        /// With a null argument Initialize is skipped, so nothing is subscribed and the child
        /// fields stay null until Parameter is set.
        /// </summary>
        public mod_tf10_lens_zoom_dataTypeClass(RalnoZa.Parameter parameter = null)
        {
            m_parameter = null;
            if (parameter != null)
            {
                Initialize(parameter);
            }
        }
        /// <summary>
        /// Setting this rebinds the whole wrapper and rebuilds its child wrappers. The value must
        /// not be null, because Initialize reads Find and Modified from it.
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
        /// Raised only when the bound node raises Modified. The wrapper does not listen to its
        /// child wrappers, so whether edits deeper in the tree reach here depends on the parameter
        /// tree itself.
        /// </summary>
        public event EventHandler Modified;
        /// <summary>
        /// Order matters: the old node is detached before the field changes, the children are
        /// built, and the new node is attached last, so that at most one node's events are relayed
        /// at a time.
        /// </summary>
        private void Initialize(RalnoZa.Parameter parameter)
        {
            if (m_parameter != null)
            {
                // Without this unsubscribe, rebinding would leave the old node still calling this
                // wrapper, and its edits would be reported as if they came from the new one.
                m_parameter.Modified -= HeaderObject_Modified;
            }
            m_parameter = parameter;
            // Find can return null. Whether the trigger wrapper accepts that depends on its own
            // constructor.
            lens_zoom_trigger = new ispglobalelements_ss.trigger_pt_typeClass(m_parameter.Find("lens_zoom_trigger"));
            lens_zoom_data = new lens_zoom_dataClass(m_parameter.Find("lens_zoom_data"));
            // Subscribing happens once per Initialize, after the detach above, so the handler is
            // never attached twice to the same node.
            m_parameter.Modified += HeaderObject_Modified;
        }
        /// <summary>
        /// Replaces the node as sender with this wrapper, so listeners get the typed object. The
        /// null check skips the call when nobody has subscribed.
        /// </summary>
        private void HeaderObject_Modified(object sender, EventArgs e)
        {
            if (Modified != null)
            {
                Modified(this, new EventArgs());
            }
        }
        /// <summary>
        /// Table wrapper whose node's elements are each wrapped as a
        /// mod_tf10_post_scale_ratio_dataTypeClass. The private list is kept the same length as the
        /// node's element count, in the same order.
        /// </summary>
        public class lens_zoom_dataClass
        {
            protected RalnoZa.Parameter m_parameter;
            /// <summary>
            /// Element i of this list wraps element i of the "mod_tf10_post_scale_ratio_data"
            /// child. Only Initialize, the count setter, Insert and RemoveAt change the list, so
            /// edits made to the tree by other code do not show up here.
            /// </summary>
            private List<mod_tf10_post_scale_ratio_dataTypeClass> mod_tf10_post_scale_ratio_dataList;
            public lens_zoom_dataClass(RalnoZa.Parameter parameter = null)
            {
                m_parameter = null;
                if (parameter != null)
                {
                    Initialize(parameter);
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
                    Initialize(value);
                }
            }
            public event EventHandler Modified;
            /// <summary>
            /// Rebinding discards all existing entry wrappers and builds new ones against the new
            /// node.
            /// </summary>
            private void Initialize(RalnoZa.Parameter parameter)
            {
                if (m_parameter != null)
                {
                    m_parameter.Modified -= HeaderObject_Modified;
                }
                m_parameter = parameter;
                mod_tf10_post_scale_ratio_dataList = new List<mod_tf10_post_scale_ratio_dataTypeClass>();
                // The list is rebuilt from empty and then sized through the count setter, so one
                // wrapper is created for each element already in the tree. A missing child gives a
                // count of zero; the setter indexes the child, so it is skipped then.
                if (m_parameter.Find("mod_tf10_post_scale_ratio_data") != null) mod_tf10_post_scale_ratio_dataCount = (uint)m_parameter.Find("mod_tf10_post_scale_ratio_data").Count;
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
            /// The getter reports the wrapper list, not the tree. The setter resizes the tree first
            /// and then brings the list to the same length.
            /// </summary>
            public UInt32 mod_tf10_post_scale_ratio_dataCount
            {
                get
                {
                    return (uint)mod_tf10_post_scale_ratio_dataList.Count;
                }
                set
                {
                    // Uses the indexer rather than Find, so what happens when the child is absent
                    // is up to RalnoZa.Parameter. Initialize only reaches this after Find has
                    // found the child.
                    RalnoZa.Parameter p = m_parameter["mod_tf10_post_scale_ratio_data"];
                    // The tree is resized before the list grows, so that p[i] exists when the new
                    // wrappers below are built.
                    p.Count = (int)value;
                    // Shrinking drops wrappers from the end. For example, a list of 5 set to 3
                    // removes the wrappers at 4 and then 3, and leaves 0 to 2 untouched.
                    while (mod_tf10_post_scale_ratio_dataList.Count > value)
                    {
                        mod_tf10_post_scale_ratio_dataList.RemoveAt(mod_tf10_post_scale_ratio_dataList.Count - 1);
                    }
                    // Growing wraps the next tree element each pass. For example, a list of 2 set
                    // to 4 adds wrappers for p[2] and p[3], because the list count is the index of
                    // the element to wrap.
                    while (mod_tf10_post_scale_ratio_dataList.Count < value)
                    {
                        mod_tf10_post_scale_ratio_dataList.Add(new mod_tf10_post_scale_ratio_dataTypeClass(p[mod_tf10_post_scale_ratio_dataList.Count]));
                    }
                }
            }
            /// <summary>
            /// Returns a new array on each call. Resizing or reordering that array does not touch
            /// the table, but its elements are the same wrapper objects the list holds.
            /// </summary>
            public mod_tf10_post_scale_ratio_dataTypeClass[] mod_tf10_post_scale_ratio_data
            {
                get
                {
                    return mod_tf10_post_scale_ratio_dataList.ToArray();
                }
            }
            /// <summary>
            /// Inserts into the tree first and then wraps the new element at the same index, so the
            /// wrappers after it shift up along with the elements they wrap.
            /// </summary>
            public void mod_tf10_post_scale_ratio_dataInsert(int index)
            {
                RalnoZa.Parameter p = m_parameter["mod_tf10_post_scale_ratio_data"];
                p.Insert(index);
                mod_tf10_post_scale_ratio_dataList.Insert(index, new mod_tf10_post_scale_ratio_dataTypeClass(p[index]));
            }
            /// <summary>
            /// Removes from the tree and then from the list at the same index, which keeps list
            /// position i matched to tree element i.
            /// </summary>
            public void mod_tf10_post_scale_ratio_dataRemoveAt(int index)
            {
                m_parameter["mod_tf10_post_scale_ratio_data"].RemoveAt(index);
                mod_tf10_post_scale_ratio_dataList.RemoveAt(index);
            }
        }
    }
    /// <summary>
    /// Wraps one lens position entry: a trigger point and a table of lens zoom entries. It is built
    /// by chromatix_tf10_coreTypeClass, one per element of its table.
    /// </summary>
    public class mod_tf10_lens_posn_dataTypeClass
    {
        public ispglobalelements_ss.trigger_pt_typeClass lens_posn_trigger;
        public lens_posn_dataClass lens_posn_data;

        protected RalnoZa.Parameter m_parameter;
        public mod_tf10_lens_posn_dataTypeClass(RalnoZa.Parameter parameter = null)
        {
            m_parameter = null;
            if (parameter != null)
            {
                Initialize(parameter);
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
                Initialize(value);
            }
        }
        public event EventHandler Modified;
        private void Initialize(RalnoZa.Parameter parameter)
        {
            if (m_parameter != null)
            {
                m_parameter.Modified -= HeaderObject_Modified;
            }
            m_parameter = parameter;
            // Built fresh on each Initialize from a Find result. A missing child gives whatever
            // the trigger wrapper does with null.
            lens_posn_trigger = new ispglobalelements_ss.trigger_pt_typeClass(m_parameter.Find("lens_posn_trigger"));
            // A missing "lens_posn_data" child gives an unbound lens_posn_dataClass, whose list
            // stays null, so its count and entries cannot be used.
            lens_posn_data = new lens_posn_dataClass(m_parameter.Find("lens_posn_data"));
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
        /// Table wrapper whose elements are lens zoom entries, each built as a
        /// mod_tf10_lens_zoom_dataTypeClass. That type builds its own post scale ratio table, so
        /// sizing this table builds the tables beneath it as well.
        /// </summary>
        public class lens_posn_dataClass
        {
            protected RalnoZa.Parameter m_parameter;
            private List<mod_tf10_lens_zoom_dataTypeClass> mod_tf10_lens_zoom_dataList;
            public lens_posn_dataClass(RalnoZa.Parameter parameter = null)
            {
                m_parameter = null;
                if (parameter != null)
                {
                    Initialize(parameter);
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
                    Initialize(value);
                }
            }
            public event EventHandler Modified;
            private void Initialize(RalnoZa.Parameter parameter)
            {
                if (m_parameter != null)
                {
                    m_parameter.Modified -= HeaderObject_Modified;
                }
                m_parameter = parameter;
                mod_tf10_lens_zoom_dataList = new List<mod_tf10_lens_zoom_dataTypeClass>();
                // Same sizing as the post scale ratio table: start from an empty list, then let
                // the count setter create one wrapper for each element the tree already has. It is
                // skipped when the child is missing.
                if (m_parameter.Find("mod_tf10_lens_zoom_data") != null) mod_tf10_lens_zoom_dataCount = (uint)m_parameter.Find("mod_tf10_lens_zoom_data").Count;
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
            /// Growing this count adds one mod_tf10_lens_zoom_dataTypeClass per new element, and
            /// each of those binds and sizes its own nested table at once.
            /// </summary>
            public UInt32 mod_tf10_lens_zoom_dataCount
            {
                get
                {
                    return (uint)mod_tf10_lens_zoom_dataList.Count;
                }
                set
                {
                    RalnoZa.Parameter p = m_parameter["mod_tf10_lens_zoom_data"];
                    p.Count = (int)value;
                    while (mod_tf10_lens_zoom_dataList.Count > value)
                    {
                        mod_tf10_lens_zoom_dataList.RemoveAt(mod_tf10_lens_zoom_dataList.Count - 1);
                    }
                    while (mod_tf10_lens_zoom_dataList.Count < value)
                    {
                        // New wrappers bind straight away because p[index] is passed to the
                        // constructor, which runs Initialize when that element is not null.
                        mod_tf10_lens_zoom_dataList.Add(new mod_tf10_lens_zoom_dataTypeClass(p[mod_tf10_lens_zoom_dataList.Count]));
                    }
                }
            }
            public mod_tf10_lens_zoom_dataTypeClass[] mod_tf10_lens_zoom_data
            {
                get
                {
                    return mod_tf10_lens_zoom_dataList.ToArray();
                }
            }
            /// <summary>
            /// The new wrapper is bound to p[index] after the tree insert, so it wraps the newly
            /// created element and not the one that used to sit at that position.
            /// </summary>
            public void mod_tf10_lens_zoom_dataInsert(int index)
            {
                RalnoZa.Parameter p = m_parameter["mod_tf10_lens_zoom_data"];
                p.Insert(index);
                mod_tf10_lens_zoom_dataList.Insert(index, new mod_tf10_lens_zoom_dataTypeClass(p[index]));
            }
            public void mod_tf10_lens_zoom_dataRemoveAt(int index)
            {
                m_parameter["mod_tf10_lens_zoom_data"].RemoveAt(index);
                mod_tf10_lens_zoom_dataList.RemoveAt(index);
            }
        }
    }
    /// <summary>
    /// Root of the repeated tables: a list of lens position entries, each of which holds zoom
    /// entries that hold post scale ratio entries. The wrapper tree under it is built in full
    /// whenever this object is bound.
    /// </summary>
    public class chromatix_tf10_coreTypeClass
    {
        protected RalnoZa.Parameter m_parameter;
        private List<mod_tf10_lens_posn_dataTypeClass> mod_tf10_lens_posn_dataList;
        public chromatix_tf10_coreTypeClass(RalnoZa.Parameter parameter = null)
        {
            m_parameter = null;
            if (parameter != null)
            {
                Initialize(parameter);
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
                Initialize(value);
            }
        }
        public event EventHandler Modified;
        private void Initialize(RalnoZa.Parameter parameter)
        {
            if (m_parameter != null)
            {
                m_parameter.Modified -= HeaderObject_Modified;
            }
            m_parameter = parameter;
            mod_tf10_lens_posn_dataList = new List<mod_tf10_lens_posn_dataTypeClass>();
            // A missing "mod_tf10_lens_posn_data" child leaves the list empty, so the count reads
            // zero and no entry wrappers exist.
            if (m_parameter.Find("mod_tf10_lens_posn_data") != null) mod_tf10_lens_posn_dataCount = (uint)m_parameter.Find("mod_tf10_lens_posn_data").Count;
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
        /// The getter counts wrappers. The setter writes the tree count first, so setting 0 empties
        /// both the tree table and the list.
        /// </summary>
        public UInt32 mod_tf10_lens_posn_dataCount
        {
            get
            {
                return (uint)mod_tf10_lens_posn_dataList.Count;
            }
            set
            {
                RalnoZa.Parameter p = m_parameter["mod_tf10_lens_posn_data"];
                p.Count = (int)value;
                while (mod_tf10_lens_posn_dataList.Count > value)
                {
                    mod_tf10_lens_posn_dataList.RemoveAt(mod_tf10_lens_posn_dataList.Count - 1);
                }
                while (mod_tf10_lens_posn_dataList.Count < value)
                {
                    // Each pass wraps the tree element whose index equals the current list length,
                    // filling the gap from the end.
                    mod_tf10_lens_posn_dataList.Add(new mod_tf10_lens_posn_dataTypeClass(p[mod_tf10_lens_posn_dataList.Count]));
                }
            }
        }
        public mod_tf10_lens_posn_dataTypeClass[] mod_tf10_lens_posn_data
        {
            get
            {
                return mod_tf10_lens_posn_dataList.ToArray();
            }
        }
        /// <summary>
        /// The index goes to the tree and to the list unchanged, so it must be valid for both to
        /// keep them aligned.
        /// </summary>
        public void mod_tf10_lens_posn_dataInsert(int index)
        {
            RalnoZa.Parameter p = m_parameter["mod_tf10_lens_posn_data"];
            p.Insert(index);
            mod_tf10_lens_posn_dataList.Insert(index, new mod_tf10_lens_posn_dataTypeClass(p[index]));
        }
        /// <summary>
        /// Entries after the removed one keep their wrappers and move down one place in the list.
        /// </summary>
        public void mod_tf10_lens_posn_dataRemoveAt(int index)
        {
            m_parameter["mod_tf10_lens_posn_data"].RemoveAt(index);
            mod_tf10_lens_posn_dataList.RemoveAt(index);
        }
    }
    /// <summary>
    /// Top-level wrapper for a tf10 block. Its eight named sections are each bound to a child node
    /// found by name, and its Modified event relays only the block node's own event.
    /// </summary>
    public class chromatix_tf10TypeClass
    {
        /// <summary>
        /// Like the other section fields, this is rebuilt on every rebind and is left unbound when
        /// Find finds no child of that name.
        /// </summary>
        public enable_sectionClass enable_section;
        public module_versionClass module_version;
        public parameter_versionClass parameter_version;
        public control_variablesClass control_variables;
        public control_methodClass control_method;
        public dynamic_enable_triggersClass dynamic_enable_triggers;
        public chromatix_tf10_reserveTypeClass chromatix_tf10_reserve;
        public chromatix_tf10_coreTypeClass chromatix_tf10_core;

        protected RalnoZa.Parameter m_parameter;
        public chromatix_tf10TypeClass(RalnoZa.Parameter parameter = null)
        {
            m_parameter = null;
            if (parameter != null)
            {
                Initialize(parameter);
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
                Initialize(value);
            }
        }
        public event EventHandler Modified;
        /// <summary>
        /// Rebinding detaches from the old node, rebuilds all eight section wrappers from the new
        /// one, and attaches last.
        /// </summary>
        private void Initialize(RalnoZa.Parameter parameter)
        {
            if (m_parameter != null)
            {
                m_parameter.Modified -= HeaderObject_Modified;
            }
            m_parameter = parameter;
            // Sections are built in declaration order. A section whose child is missing gets a
            // wrapper built with null, which skips its Initialize.
            enable_section = new enable_sectionClass(m_parameter.Find("enable_section"));
            module_version = new module_versionClass(m_parameter.Find("module_version"));
            parameter_version = new parameter_versionClass(m_parameter.Find("parameter_version"));
            control_variables = new control_variablesClass(m_parameter.Find("control_variables"));
            control_method = new control_methodClass(m_parameter.Find("control_method"));
            dynamic_enable_triggers = new dynamic_enable_triggersClass(m_parameter.Find("dynamic_enable_triggers"));
            // chromatix_tf10_reserveTypeClass is constructed here from the
            // "chromatix_tf10_reserve" child in the same way as the other sections.
            chromatix_tf10_reserve = new chromatix_tf10_reserveTypeClass(m_parameter.Find("chromatix_tf10_reserve"));
            // Building the core builds the whole nested table structure beneath it, so binding
            // this class walks every lens position, zoom and post scale ratio element.
            chromatix_tf10_core = new chromatix_tf10_coreTypeClass(m_parameter.Find("chromatix_tf10_core"));
            // Attached only after all child wrappers exist, so a Modified relay never sees
            // half-built sections.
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
        /// Section holding a single integer flag, read and written through its child parameter on
        /// each access.
        /// </summary>
        public class enable_sectionClass
        {
            protected RalnoZa.Parameter m_parameter;
            public enable_sectionClass(RalnoZa.Parameter parameter = null)
            {
                m_parameter = null;
                if (parameter != null)
                {
                    Initialize(parameter);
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
                    Initialize(value);
                }
            }
            public event EventHandler Modified;
            private void Initialize(RalnoZa.Parameter parameter)
            {
                if (m_parameter != null)
                {
                    m_parameter.Modified -= HeaderObject_Modified;
                }
                m_parameter = parameter;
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
            /// Looks up the child by name on every call instead of caching it, so the value always
            /// comes from the currently bound node.
            /// </summary>
            public RalnoZa.Parameter master_enParameter
            {
                get
                {
                    return m_parameter["master_en"];
                }
            }
            /// <summary>
            /// The getter unboxes Value, so it must hold a boxed int or a type the runtime can
            /// unbox to int. Any other value type throws InvalidCastException.
            /// </summary>
            public int master_en
            {
                get
                {
                    return (int)master_enParameter.Value;
                }
                set
                {
                    master_enParameter.Value = value;
                }
            }
        }
        /// <summary>
        /// Three integer revision fields, each read and written through a child node looked up by
        /// name on each access.
        /// </summary>
        public class module_versionClass
        {
            protected RalnoZa.Parameter m_parameter;
            public module_versionClass(RalnoZa.Parameter parameter = null)
            {
                m_parameter = null;
                if (parameter != null)
                {
                    Initialize(parameter);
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
                    Initialize(value);
                }
            }
            public event EventHandler Modified;
            private void Initialize(RalnoZa.Parameter parameter)
            {
                if (m_parameter != null)
                {
                    m_parameter.Modified -= HeaderObject_Modified;
                }
                m_parameter = parameter;
                m_parameter.Modified += HeaderObject_Modified;
            }
            private void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (Modified != null)
                {
                    Modified(this, new EventArgs());
                }
            }
            public RalnoZa.Parameter major_revisionParameter
            {
                get
                {
                    return m_parameter["major_revision"];
                }
            }
            /// <summary>
            /// The getter unboxes Value to int, and the setter stores the int boxed in Value.
            /// </summary>
            public int major_revision
            {
                get
                {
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
        /// Section holding a single string revision.
        /// </summary>
        public class parameter_versionClass
        {
            protected RalnoZa.Parameter m_parameter;
            public parameter_versionClass(RalnoZa.Parameter parameter = null)
            {
                m_parameter = null;
                if (parameter != null)
                {
                    Initialize(parameter);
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
                    Initialize(value);
                }
            }
            public event EventHandler Modified;
            private void Initialize(RalnoZa.Parameter parameter)
            {
                if (m_parameter != null)
                {
                    m_parameter.Modified -= HeaderObject_Modified;
                }
                m_parameter = parameter;
                m_parameter.Modified += HeaderObject_Modified;
            }
            private void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (Modified != null)
                {
                    Modified(this, new EventArgs());
                }
            }
            public RalnoZa.Parameter revisionParameter
            {
                get
                {
                    return m_parameter["revision"];
                }
            }
            /// <summary>
            /// The cast lets a null Value come back as null, but a non-string Value throws
            /// InvalidCastException.
            /// </summary>
            public string revision
            {
                get
                {
                    return (string)revisionParameter.Value;
                }
                set
                {
                    revisionParameter.Value = value;
                }
            }
        }
        /// <summary>
        /// Section whose "control_var_type" child is an indexed list of enum values. It is exposed
        /// through a small indexer wrapper rather than a typed table.
        /// </summary>
        public class control_variablesClass
        {
            public control_var_typeClass control_var_type;

            protected RalnoZa.Parameter m_parameter;
            public control_variablesClass(RalnoZa.Parameter parameter = null)
            {
                m_parameter = null;
                if (parameter != null)
                {
                    Initialize(parameter);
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
                    Initialize(value);
                }
            }
            public event EventHandler Modified;
            private void Initialize(RalnoZa.Parameter parameter)
            {
                if (m_parameter != null)
                {
                    m_parameter.Modified -= HeaderObject_Modified;
                }
                m_parameter = parameter;
                // The indexer wrapper stores whatever Find returns, including null, with no check.
                control_var_type = new control_var_typeClass(m_parameter.Find("control_var_type"));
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
            /// Unlike the list-backed counts above, this reads the tree's element count directly on
            /// each call and has no setter.
            /// </summary>
            public UInt32 control_var_typeCount
            {
                get
                {
                    return (uint)m_parameter["control_var_type"].Count;
                }
            }
            /// <summary>
            /// Thin view over a list node. It has no event wiring and no cached wrappers; each
            /// index access reads the tree at that moment.
            /// </summary>
            public class control_var_typeClass
            {
                protected RalnoZa.Parameter m_parameter;
                public control_var_typeClass(RalnoZa.Parameter parameter)
                {
                    m_parameter = parameter;
                }
                /// <summary>
                /// The getter casts Value to Enum, so an element holding a non-enum value throws
                /// InvalidCastException, while null comes back as null. The setter accepts any enum
                /// type.
                /// </summary>
                public Enum this[int index]
                {
                    get
                    {
                        return (Enum)m_parameter[index].Value;
                    }
                    set
                    {
                        m_parameter[index].Value = value;
                    }
                }
                public RalnoZa.Parameter Parameter
                {
                    get
                    {
                        return m_parameter;
                    }
                }
            }
        }
        /// <summary>
        /// Section holding two enum selectors, stored in the tree as boxed values.
        /// </summary>
        public class control_methodClass
        {
            protected RalnoZa.Parameter m_parameter;
            public control_methodClass(RalnoZa.Parameter parameter = null)
            {
                m_parameter = null;
                if (parameter != null)
                {
                    Initialize(parameter);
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
                    Initialize(value);
                }
            }
            public event EventHandler Modified;
            private void Initialize(RalnoZa.Parameter parameter)
            {
                if (m_parameter != null)
                {
                    m_parameter.Modified -= HeaderObject_Modified;
                }
                m_parameter = parameter;
                m_parameter.Modified += HeaderObject_Modified;
            }
            private void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (Modified != null)
                {
                    Modified(this, new EventArgs());
                }
            }
            public RalnoZa.Parameter aec_exp_controlParameter
            {
                get
                {
                    return m_parameter["aec_exp_control"];
                }
            }
            /// <summary>
            /// The getter casts the stored object to tuning_control_aec_typeEnum, so Value must
            /// hold a value of a compatible type. The setter stores the enum boxed.
            /// </summary>
            public ispglobalelements_ss.tuning_control_aec_typeEnum aec_exp_control
            {
                get
                {
                    return (ispglobalelements_ss.tuning_control_aec_typeEnum)aec_exp_controlParameter.Value;
                }
                set
                {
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
            /// <summary>
            /// Same pattern as aec_exp_control, with the HDR enum type.
            /// </summary>
            public ispglobalelements_ss.tuning_control_aec_hdr_typeEnum aec_hdr_control
            {
                get
                {
                    return (ispglobalelements_ss.tuning_control_aec_hdr_typeEnum)aec_hdr_controlParameter.Value;
                }
                set
                {
                    aec_hdr_controlParameter.Value = value;
                }
            }
        }
        /// <summary>
        /// Section containing one nested trigger group, master_en, which is wrapped by its own
        /// class.
        /// </summary>
        public class dynamic_enable_triggersClass
        {
            public master_enClass master_en;

            protected RalnoZa.Parameter m_parameter;
            public dynamic_enable_triggersClass(RalnoZa.Parameter parameter = null)
            {
                m_parameter = null;
                if (parameter != null)
                {
                    Initialize(parameter);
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
                    Initialize(value);
                }
            }
            public event EventHandler Modified;
            private void Initialize(RalnoZa.Parameter parameter)
            {
                if (m_parameter != null)
                {
                    m_parameter.Modified -= HeaderObject_Modified;
                }
                m_parameter = parameter;
                // Note that the nested field shares the name "master_en" with the integer in
                // enable_sectionClass, but here it wraps a whole group node.
                master_en = new master_enClass(m_parameter.Find("master_en"));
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
            /// Trigger group: an enable flag, the control variable it follows, a hysteresis
            /// direction, and a pair of trigger points wrapped by hyst_trigger.
            /// </summary>
            public class master_enClass
            {
                public ispglobalelements_ss.trigger_pt_couplet_typeClass hyst_trigger;

                protected RalnoZa.Parameter m_parameter;
                public master_enClass(RalnoZa.Parameter parameter = null)
                {
                    m_parameter = null;
                    if (parameter != null)
                    {
                        Initialize(parameter);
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
                        Initialize(value);
                    }
                }
                public event EventHandler Modified;
                private void Initialize(RalnoZa.Parameter parameter)
                {
                    if (m_parameter != null)
                    {
                        m_parameter.Modified -= HeaderObject_Modified;
                    }
                    m_parameter = parameter;
                    // The couplet wrapper is rebuilt on each Initialize from the "hyst_trigger"
                    // child, which may be missing.
                    hyst_trigger = new ispglobalelements_ss.trigger_pt_couplet_typeClass(m_parameter.Find("hyst_trigger"));
                    m_parameter.Modified += HeaderObject_Modified;
                }
                private void HeaderObject_Modified(object sender, EventArgs e)
                {
                    if (Modified != null)
                    {
                        Modified(this, new EventArgs());
                    }
                }
                public RalnoZa.Parameter enableParameter
                {
                    get
                    {
                        return m_parameter["enable"];
                    }
                }
                /// <summary>
                /// Integer flag read by unboxing Value, so Value must hold an int.
                /// </summary>
                public int enable
                {
                    get
                    {
                        return (int)enableParameter.Value;
                    }
                    set
                    {
                        enableParameter.Value = value;
                    }
                }
                public RalnoZa.Parameter hyst_control_varParameter
                {
                    get
                    {
                        return m_parameter["hyst_control_var"];
                    }
                }
                /// <summary>
                /// Each read casts the stored value to control_var_typeEnum, and writes box the
                /// enum back into Value.
                /// </summary>
                public ispglobalelements_ss.control_var_typeEnum hyst_control_var
                {
                    get
                    {
                        return (ispglobalelements_ss.control_var_typeEnum)hyst_control_varParameter.Value;
                    }
                    set
                    {
                        hyst_control_varParameter.Value = value;
                    }
                }
                public RalnoZa.Parameter hyst_modeParameter
                {
                    get
                    {
                        return m_parameter["hyst_mode"];
                    }
                }
                /// <summary>
                /// Each read casts the stored value to hyst_directionEnum, and writes store the
                /// boxed enum.
                /// </summary>
                public ispglobalelements_ss.hyst_directionEnum hyst_mode
                {
                    get
                    {
                        return (ispglobalelements_ss.hyst_directionEnum)hyst_modeParameter.Value;
                    }
                    set
                    {
                        hyst_modeParameter.Value = value;
                    }
                }
            }
        }
    }
    /// <summary>
    /// Binds the tf10 wrapper tree to the "tf10_ipe" entry of a parameter set and reports through
    /// Valid whether that succeeded.
    /// </summary>
    public class tf10_ipeClass: chromatix_tf10TypeClass
    {
        /// <summary>
        /// Public constants, so their values are compiled into any assembly that reads them.
        /// </summary>
        public const ushort MAJOR = 1;
        public const ushort MINOR = 0;
        public const ushort PATCH = 0;
        /// <summary>
        /// Set only in the constructor; nothing changes it afterwards.
        /// </summary>
        private bool m_valid;

        /// <summary>
        /// base(null) leaves the base unbound, so all binding happens through the Parameter setter
        /// below, inside the try.
        /// </summary>
        public tf10_ipeClass(RalnoZa.ParameterSet pipeline) : base(null)
        {
            m_valid = true;
            try
            {
                // The setter runs the whole Initialize chain, including building every nested
                // table. An exception from the lookup or from any step of that chain ends up in
                // the catch.
                Parameter = pipeline["tf10_ipe"];
            }
            catch
            {
                // Any exception type is caught and only turned into Valid being false. Section
                // fields built before the failure keep whatever they were given.
                m_valid = false;
            }
        }
        /// <summary>
        /// True only when the lookup and the full binding finished without throwing.
        /// </summary>
        public bool Valid
        {
            get
            {
                return m_valid;
            }
        }
    }
}
