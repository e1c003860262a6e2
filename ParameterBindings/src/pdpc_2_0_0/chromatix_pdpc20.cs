/*
 * Binds a tree of generic Parameter nodes to typed wrapper classes, so each section of the
 * chromatix_pdpc20 data can be read and written through named properties. The root
 * chromatix_pdpc20TypeClass finds its child nodes by name and builds a wrapper for each one. Its
 * core section holds a list of drc_gain entries, each drc_gain entry holds a list of hdr_aec
 * entries, and each hdr_aec entry holds a list of aec entries that end in
 * pdpc20_rgn_dataTypeClass. No wrapper copies values: every scalar property looks up its node by
 * name and reads or writes Value on each call. Every wrapper subscribes to its own node's Modified
 * event and re-raises it with itself as sender. List wrappers keep a List of child wrappers
 * index-aligned with an array node, so resizing, inserting and removing must go through their
 * Count, Insert and RemoveAt members.
 */
using RalnoZa;
using System;
using System.Collections.Generic;

namespace pdpc_2_0_0
{
    /// <summary>
    /// Leaf wrapper for one region's values. It has no child wrappers, only name-keyed scalar
    /// properties that read and write the bound node directly.
    /// </summary>
    public class pdpc20_rgn_dataTypeClass
    {
        /// <summary>
        /// Node this wrapper is bound to. It stays null until the constructor receives a node or
        /// the Parameter setter is used.
        /// </summary>
        protected Parameter m_parameter;
        /// <summary>
        /// Passing null creates an unbound wrapper and skips Initialize, so no event subscription
        /// is made until a node is assigned through Parameter.
        /// </summary>
        public pdpc20_rgn_dataTypeClass(Parameter parameter = null)
        {
            m_parameter = null;
            if (parameter != null)
            {
                Initialize(parameter);
            }
        }

        public Parameter Parameter
        {
            get { return m_parameter; }
            // Assigning a node rebinds the wrapper through Initialize, moving the Modified
            // subscription from the old node to the new one.
            set { Initialize(value); }
        }

        /// <summary>
        /// Raised with this wrapper as sender whenever the bound node raises its own Modified.
        /// Callers listen here instead of on the node, so they don't need to rewire when the
        /// wrapper is rebound.
        /// </summary>
        public event EventHandler Modified;

        /// <summary>
        /// Unsubscribing from the previous node first matters: otherwise the old node would keep
        /// firing this wrapper's Modified, and reassigning the same node would add the handler
        /// twice.
        /// </summary>
        private void Initialize(Parameter parameter)
        {
            if (m_parameter != null)
                m_parameter.Modified -= HeaderObject_Modified;
            m_parameter = parameter;
            m_parameter.Modified += HeaderObject_Modified;
        }

        /// <summary>
        /// The null check covers the case where nothing has subscribed yet. The original EventArgs
        /// is not passed on; listeners get a fresh empty instance.
        /// </summary>
        void HeaderObject_Modified(object sender, EventArgs e)
        {
            if (Modified != null)
                Modified(this, new EventArgs());
        }



        /// <summary>
        /// Each value is exposed as a pair. The ...Parameter getter indexes the bound node by name
        /// on every call, and the typed property reads or writes that child's Value. Nothing is
        /// cached, so a write lands in the node at once, and both members need m_parameter to be
        /// bound.
        /// </summary>
        public Parameter fmax_pixel_q6Parameter { get { return m_parameter["fmax_pixel_q6"]; } }
        /// <summary>
        /// The getter casts Value straight to float, so it relies on the node holding a value that
        /// converts with that cast. The setter hands the float to the node unchanged.
        /// </summary>
        public float fmax_pixel_q6 { get { return (float)fmax_pixel_q6Parameter.Value; } set { fmax_pixel_q6Parameter.Value = value; } }
        public Parameter fmin_pixel_q6Parameter { get { return m_parameter["fmin_pixel_q6"]; } }
        public float fmin_pixel_q6 { get { return (float)fmin_pixel_q6Parameter.Value; } set { fmin_pixel_q6Parameter.Value = value; } }
        public Parameter hot_pixel_correction_disableParameter { get { return m_parameter["hot_pixel_correction_disable"]; } }
        /// <summary>
        /// Kept as int rather than bool. The wrapper does not limit the value to 0 or 1; whatever
        /// int is assigned is stored.
        /// </summary>
        public int hot_pixel_correction_disable { get { return (int)hot_pixel_correction_disableParameter.Value; } set { hot_pixel_correction_disableParameter.Value = value; } }
        public Parameter cold_pixel_correction_disableParameter { get { return m_parameter["cold_pixel_correction_disable"]; } }
        public int cold_pixel_correction_disable { get { return (int)cold_pixel_correction_disableParameter.Value; } set { cold_pixel_correction_disableParameter.Value = value; } }
        public Parameter bpc_offsetParameter { get { return m_parameter["bpc_offset"]; } }
        /// <summary>
        /// Read with a uint cast, so the node's value has to fit that cast. Any range check is left
        /// to the Parameter itself.
        /// </summary>
        public uint bpc_offset { get { return (uint)bpc_offsetParameter.Value; } set { bpc_offsetParameter.Value = value; } }
        public Parameter bcc_offsetParameter { get { return m_parameter["bcc_offset"]; } }
        public uint bcc_offset { get { return (uint)bcc_offsetParameter.Value; } set { bcc_offsetParameter.Value = value; } }
        public Parameter bpc_offset_t2Parameter { get { return m_parameter["bpc_offset_t2"]; } }
        public uint bpc_offset_t2 { get { return (uint)bpc_offset_t2Parameter.Value; } set { bpc_offset_t2Parameter.Value = value; } }
        public Parameter bcc_offset_t2Parameter { get { return m_parameter["bcc_offset_t2"]; } }
        public uint bcc_offset_t2 { get { return (uint)bcc_offset_t2Parameter.Value; } set { bcc_offset_t2Parameter.Value = value; } }
        public Parameter correction_thresholdParameter { get { return m_parameter["correction_threshold"]; } }
        public uint correction_threshold { get { return (uint)correction_thresholdParameter.Value; } set { correction_thresholdParameter.Value = value; } }
        public Parameter remove_along_edgeParameter { get { return m_parameter["remove_along_edge"]; } }
        public int remove_along_edge { get { return (int)remove_along_edgeParameter.Value; } set { remove_along_edgeParameter.Value = value; } }
        public Parameter using_cross_channelParameter { get { return m_parameter["using_cross_channel"]; } }
        public int using_cross_channel { get { return (int)using_cross_channelParameter.Value; } set { using_cross_channelParameter.Value = value; } }
        public Parameter saturation_thresholdParameter { get { return m_parameter["saturation_threshold"]; } }
        public uint saturation_threshold { get { return (uint)saturation_thresholdParameter.Value; } set { saturation_thresholdParameter.Value = value; } }

    }
    /// <summary>
    /// Innermost list entry. It pairs an aec trigger with the pdpc20_rgn_data values that go with
    /// it.
    /// </summary>
    public class mod_pdpc20_aec_dataTypeClass
    {
        /// <summary>
        /// Public fields are replaced with new wrappers on every Initialize. Code that kept a
        /// reference to an earlier child wrapper still holds the one bound to the old node.
        /// </summary>
        public globalelements.trigger_pt_type_aecClass aec_trigger;
        public pdpc20_rgn_dataTypeClass pdpc20_rgn_data;
        protected Parameter m_parameter;
        public mod_pdpc20_aec_dataTypeClass(Parameter parameter = null)
        {
            m_parameter = null;
            if (parameter != null)
            {
                Initialize(parameter);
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
                m_parameter.Modified -= HeaderObject_Modified;
            m_parameter = parameter;
            // Children are located with Find. If Find gives null for a missing child, the child
            // wrapper is still created but left unbound.
            aec_trigger = new globalelements.trigger_pt_type_aecClass(m_parameter.Find("aec_trigger"));
            pdpc20_rgn_data = new pdpc20_rgn_dataTypeClass(m_parameter.Find("pdpc20_rgn_data"));
            m_parameter.Modified += HeaderObject_Modified;
        }

        void HeaderObject_Modified(object sender, EventArgs e)
        {
            if (Modified != null)
                Modified(this, new EventArgs());
        }

    }
    /// <summary>
    /// Middle list entry. It pairs an hdr_aec trigger with a nested list of aec entries.
    /// </summary>
    public class mod_pdpc20_hdr_aec_dataTypeClass
    {
        public ispglobalelements.trigger_pt_type_aec_hdrClass hdr_aec_trigger;
        /// <summary>
        /// Keeps mod_pdpc20_aec_dataList in step with the mod_pdpc20_aec_data array node of its
        /// bound Parameter.
        /// </summary>
        public class hdr_aec_dataClass
        {

            protected Parameter m_parameter;
            /// <summary>
            /// Invariant: element i wraps p[i] of the mod_pdpc20_aec_data node. The Count setter,
            /// Insert and RemoveAt each change node and list together to keep it.
            /// </summary>
            List<mod_pdpc20_aec_dataTypeClass> mod_pdpc20_aec_dataList;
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
                get { return m_parameter; }
                set { Initialize(value); }
            }

            public event EventHandler Modified;

            private void Initialize(Parameter parameter)
            {
                if (m_parameter != null)
                    m_parameter.Modified -= HeaderObject_Modified;
                m_parameter = parameter;
                // A fresh list is built on every bind, so wrappers made for a previous node are
                // dropped rather than reused.
                mod_pdpc20_aec_dataList = new List<mod_pdpc20_aec_dataTypeClass>();
                // Assigning the node's current count runs the Count setter, which creates one
                // wrapper per existing element. When the array node is absent the guard skips
                // this, and the list stays empty with a count of 0.
                if (m_parameter.Find("mod_pdpc20_aec_data") != null) mod_pdpc20_aec_dataCount = (uint)m_parameter.Find("mod_pdpc20_aec_data").Count;
                // Subscribing only after the list is rebuilt means any Modified raised by the node
                // while the wrappers are created is not forwarded.
                m_parameter.Modified += HeaderObject_Modified;
            }

            void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (Modified != null)
                    Modified(this, new EventArgs());
            }


            /// <summary>
            /// The getter reports the wrapper list's length, not the node's. The two match only
            /// while changes go through these members.
            /// </summary>
            public uint mod_pdpc20_aec_dataCount
            {
                get { return (uint)mod_pdpc20_aec_dataList.Count; }
                set
                {
                    Parameter p = m_parameter["mod_pdpc20_aec_data"];
                    // The node is resized first, then the list follows p.Count as read back.
                    // Example: with 5 wrappers and value 3, the first loop drops wrappers 4 and 3
                    // from the end. With 3 wrappers and value 5, the second loop appends wrappers
                    // for p[3] and p[4].
                    p.Count = (int)value;
                    while (mod_pdpc20_aec_dataList.Count > p.Count) mod_pdpc20_aec_dataList.RemoveAt(mod_pdpc20_aec_dataList.Count - 1);
                    while (mod_pdpc20_aec_dataList.Count < p.Count) mod_pdpc20_aec_dataList.Add(new mod_pdpc20_aec_dataTypeClass(p[mod_pdpc20_aec_dataList.Count]));
                }
            }
            /// <summary>
            /// Returns a new array on each call. Reordering or replacing its slots does not change
            /// the list, though the wrappers in it are the same objects.
            /// </summary>
            public mod_pdpc20_aec_dataTypeClass[] mod_pdpc20_aec_data { get { return mod_pdpc20_aec_dataList.ToArray(); } }
            /// <summary>
            /// The node gets the new element first, so p[index] exists when its wrapper is created.
            /// Example: inserting at 1 into a 3-entry list makes a 4-entry list whose wrapper 1 is
            /// bound to the new p[1].
            /// </summary>
            public void mod_pdpc20_aec_dataInsert(int index)
            {
                Parameter p = m_parameter["mod_pdpc20_aec_data"];
                p.Insert(index);
                mod_pdpc20_aec_dataList.Insert(index, new mod_pdpc20_aec_dataTypeClass(p[index]));
            }
            /// <summary>
            /// Removes from the node, then from the list at the same index. If the node call
            /// throws, the list is left untouched.
            /// </summary>
            public void mod_pdpc20_aec_dataRemoveAt(int index)
            {
                m_parameter["mod_pdpc20_aec_data"].RemoveAt(index);
                mod_pdpc20_aec_dataList.RemoveAt(index);
            }

        }
        /// <summary>
        /// Replaced on every Initialize, along with hdr_aec_trigger.
        /// </summary>
        public hdr_aec_dataClass hdr_aec_data;
        protected Parameter m_parameter;
        public mod_pdpc20_hdr_aec_dataTypeClass(Parameter parameter = null)
        {
            m_parameter = null;
            if (parameter != null)
            {
                Initialize(parameter);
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
                m_parameter.Modified -= HeaderObject_Modified;
            m_parameter = parameter;
            // The trigger and the nested data wrapper are both rebuilt from child nodes found by
            // name. A missing child leaves that wrapper unbound.
            hdr_aec_trigger = new ispglobalelements.trigger_pt_type_aec_hdrClass(m_parameter.Find("hdr_aec_trigger"));
            hdr_aec_data = new hdr_aec_dataClass(m_parameter.Find("hdr_aec_data"));
            m_parameter.Modified += HeaderObject_Modified;
        }

        void HeaderObject_Modified(object sender, EventArgs e)
        {
            if (Modified != null)
                Modified(this, new EventArgs());
        }

    }
    /// <summary>
    /// Outer list entry. It pairs a drc_gain trigger with a nested list of hdr_aec entries.
    /// </summary>
    public class mod_pdpc20_drc_gain_dataTypeClass
    {
        public ispglobalelements.trigger_pt_typeClass drc_gain_trigger;
        /// <summary>
        /// Same pattern as hdr_aec_dataClass, one level up: it keeps wrappers for the
        /// mod_pdpc20_hdr_aec_data array node index-aligned with that node.
        /// </summary>
        public class drc_gain_dataClass
        {

            protected Parameter m_parameter;
            /// <summary>
            /// Element i wraps p[i] of mod_pdpc20_hdr_aec_data. Each element builds its own nested
            /// list of aec entries when created.
            /// </summary>
            List<mod_pdpc20_hdr_aec_dataTypeClass> mod_pdpc20_hdr_aec_dataList;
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
                get { return m_parameter; }
                set { Initialize(value); }
            }

            public event EventHandler Modified;

            private void Initialize(Parameter parameter)
            {
                if (m_parameter != null)
                    m_parameter.Modified -= HeaderObject_Modified;
                m_parameter = parameter;
                mod_pdpc20_hdr_aec_dataList = new List<mod_pdpc20_hdr_aec_dataTypeClass>();
                // Building the wrappers here cascades down the tree: each new hdr_aec entry
                // rebuilds its own aec list in its Initialize.
                if (m_parameter.Find("mod_pdpc20_hdr_aec_data") != null) mod_pdpc20_hdr_aec_dataCount = (uint)m_parameter.Find("mod_pdpc20_hdr_aec_data").Count;
                m_parameter.Modified += HeaderObject_Modified;
            }

            void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (Modified != null)
                    Modified(this, new EventArgs());
            }


            public uint mod_pdpc20_hdr_aec_dataCount
            {
                get { return (uint)mod_pdpc20_hdr_aec_dataList.Count; }
                set
                {
                    Parameter p = m_parameter["mod_pdpc20_hdr_aec_data"];
                    // The node is resized first, then trimmed or extended to match p.Count. Newly
                    // appended entries build their full nested lists at once.
                    p.Count = (int)value;
                    while (mod_pdpc20_hdr_aec_dataList.Count > p.Count) mod_pdpc20_hdr_aec_dataList.RemoveAt(mod_pdpc20_hdr_aec_dataList.Count - 1);
                    while (mod_pdpc20_hdr_aec_dataList.Count < p.Count) mod_pdpc20_hdr_aec_dataList.Add(new mod_pdpc20_hdr_aec_dataTypeClass(p[mod_pdpc20_hdr_aec_dataList.Count]));
                }
            }
            /// <summary>
            /// A snapshot copy; changing the returned array does not affect the list.
            /// </summary>
            public mod_pdpc20_hdr_aec_dataTypeClass[] mod_pdpc20_hdr_aec_data { get { return mod_pdpc20_hdr_aec_dataList.ToArray(); } }
            /// <summary>
            /// Node first, then a wrapper bound to the newly created p[index] at the same position.
            /// </summary>
            public void mod_pdpc20_hdr_aec_dataInsert(int index)
            {
                Parameter p = m_parameter["mod_pdpc20_hdr_aec_data"];
                p.Insert(index);
                mod_pdpc20_hdr_aec_dataList.Insert(index, new mod_pdpc20_hdr_aec_dataTypeClass(p[index]));
            }
            /// <summary>
            /// Node and list are shortened at the same index to keep them aligned.
            /// </summary>
            public void mod_pdpc20_hdr_aec_dataRemoveAt(int index)
            {
                m_parameter["mod_pdpc20_hdr_aec_data"].RemoveAt(index);
                mod_pdpc20_hdr_aec_dataList.RemoveAt(index);
            }

        }
        /// <summary>
        /// Replaced on every Initialize, together with drc_gain_trigger.
        /// </summary>
        public drc_gain_dataClass drc_gain_data;
        protected Parameter m_parameter;
        public mod_pdpc20_drc_gain_dataTypeClass(Parameter parameter = null)
        {
            m_parameter = null;
            if (parameter != null)
            {
                Initialize(parameter);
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
                m_parameter.Modified -= HeaderObject_Modified;
            m_parameter = parameter;
            // Children are found by name. The subscription below is added only after both exist.
            drc_gain_trigger = new ispglobalelements.trigger_pt_typeClass(m_parameter.Find("drc_gain_trigger"));
            drc_gain_data = new drc_gain_dataClass(m_parameter.Find("drc_gain_data"));
            m_parameter.Modified += HeaderObject_Modified;
        }

        void HeaderObject_Modified(object sender, EventArgs e)
        {
            if (Modified != null)
                Modified(this, new EventArgs());
        }

    }
    /// <summary>
    /// Top of the trigger-keyed lists. It holds only the mod_pdpc20_drc_gain_data array and its
    /// wrapper list.
    /// </summary>
    public class chromatix_pdpc20_coreTypeClass
    {

        protected Parameter m_parameter;
        /// <summary>
        /// Index-aligned with the mod_pdpc20_drc_gain_data node. Each element owns the nested
        /// hdr_aec and aec lists below it.
        /// </summary>
        List<mod_pdpc20_drc_gain_dataTypeClass> mod_pdpc20_drc_gain_dataList;
        public chromatix_pdpc20_coreTypeClass(Parameter parameter = null)
        {
            m_parameter = null;
            if (parameter != null)
            {
                Initialize(parameter);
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
                m_parameter.Modified -= HeaderObject_Modified;
            m_parameter = parameter;
            mod_pdpc20_drc_gain_dataList = new List<mod_pdpc20_drc_gain_dataTypeClass>();
            // Binding the core builds the whole nested tree of list wrappers through the Count
            // setter. Without the array node it leaves the list empty.
            if (m_parameter.Find("mod_pdpc20_drc_gain_data") != null) mod_pdpc20_drc_gain_dataCount = (uint)m_parameter.Find("mod_pdpc20_drc_gain_data").Count;
            m_parameter.Modified += HeaderObject_Modified;
        }

        void HeaderObject_Modified(object sender, EventArgs e)
        {
            if (Modified != null)
                Modified(this, new EventArgs());
        }


        /// <summary>
        /// Reports the wrapper list's length. Resizing goes through the setter so both node and
        /// list change.
        /// </summary>
        public uint mod_pdpc20_drc_gain_dataCount
        {
            get { return (uint)mod_pdpc20_drc_gain_dataList.Count; }
            set
            {
                Parameter p = m_parameter["mod_pdpc20_drc_gain_data"];
                // Shrinking removes wrappers from the end. Growing creates wrappers for the new
                // node elements, each of which builds its own nested lists.
                p.Count = (int)value;
                while (mod_pdpc20_drc_gain_dataList.Count > p.Count) mod_pdpc20_drc_gain_dataList.RemoveAt(mod_pdpc20_drc_gain_dataList.Count - 1);
                while (mod_pdpc20_drc_gain_dataList.Count < p.Count) mod_pdpc20_drc_gain_dataList.Add(new mod_pdpc20_drc_gain_dataTypeClass(p[mod_pdpc20_drc_gain_dataList.Count]));
            }
        }
        /// <summary>
        /// Returns a fresh array on each call; the wrappers inside are shared with the list.
        /// </summary>
        public mod_pdpc20_drc_gain_dataTypeClass[] mod_pdpc20_drc_gain_data { get { return mod_pdpc20_drc_gain_dataList.ToArray(); } }
        /// <summary>
        /// The node insert must come first so that p[index] refers to the new element when its
        /// wrapper is made.
        /// </summary>
        public void mod_pdpc20_drc_gain_dataInsert(int index)
        {
            Parameter p = m_parameter["mod_pdpc20_drc_gain_data"];
            p.Insert(index);
            mod_pdpc20_drc_gain_dataList.Insert(index, new mod_pdpc20_drc_gain_dataTypeClass(p[index]));
        }
        /// <summary>
        /// Removal is applied to node and list at the same index; calling the node's RemoveAt
        /// directly would leave the list out of step.
        /// </summary>
        public void mod_pdpc20_drc_gain_dataRemoveAt(int index)
        {
            m_parameter["mod_pdpc20_drc_gain_data"].RemoveAt(index);
            mod_pdpc20_drc_gain_dataList.RemoveAt(index);
        }

    }
    /// <summary>
    /// Root wrapper. It binds one wrapper per named top-level section and forwards its own node's
    /// Modified.
    /// </summary>
    public class chromatix_pdpc20TypeClass
    {
        /// <summary>
        /// Holds the two top-level enable values.
        /// </summary>
        public class enable_sectionClass
        {

            protected Parameter m_parameter;
            public enable_sectionClass(Parameter parameter = null)
            {
                m_parameter = null;
                if (parameter != null)
                {
                    Initialize(parameter);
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
                    m_parameter.Modified -= HeaderObject_Modified;
                m_parameter = parameter;
                m_parameter.Modified += HeaderObject_Modified;
            }

            void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (Modified != null)
                    Modified(this, new EventArgs());
            }



            public Parameter pdpc_enableParameter { get { return m_parameter["pdpc_enable"]; } }
            /// <summary>
            /// Stored as int; any value assigned is written to the node without a range check.
            /// </summary>
            public int pdpc_enable { get { return (int)pdpc_enableParameter.Value; } set { pdpc_enableParameter.Value = value; } }
            public Parameter dsbpc_enableParameter { get { return m_parameter["dsbpc_enable"]; } }
            public int dsbpc_enable { get { return (int)dsbpc_enableParameter.Value; } set { dsbpc_enableParameter.Value = value; } }

        }
        public enable_sectionClass enable_section;
        /// <summary>
        /// Wraps the major, minor and incr revision numbers.
        /// </summary>
        public class module_versionClass
        {

            protected Parameter m_parameter;
            public module_versionClass(Parameter parameter = null)
            {
                m_parameter = null;
                if (parameter != null)
                {
                    Initialize(parameter);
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
                    m_parameter.Modified -= HeaderObject_Modified;
                m_parameter = parameter;
                m_parameter.Modified += HeaderObject_Modified;
            }

            void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (Modified != null)
                    Modified(this, new EventArgs());
            }



            public Parameter major_revisionParameter { get { return m_parameter["major_revision"]; } }
            /// <summary>
            /// Each revision is read with an int cast and written straight to the node.
            /// </summary>
            public int major_revision { get { return (int)major_revisionParameter.Value; } set { major_revisionParameter.Value = value; } }
            public Parameter minor_revisionParameter { get { return m_parameter["minor_revision"]; } }
            public int minor_revision { get { return (int)minor_revisionParameter.Value; } set { minor_revisionParameter.Value = value; } }
            public Parameter incr_revisionParameter { get { return m_parameter["incr_revision"]; } }
            public int incr_revision { get { return (int)incr_revisionParameter.Value; } set { incr_revisionParameter.Value = value; } }

        }
        public module_versionClass module_version;
        /// <summary>
        /// Wraps a single string revision.
        /// </summary>
        public class parameter_versionClass
        {

            protected Parameter m_parameter;
            public parameter_versionClass(Parameter parameter = null)
            {
                m_parameter = null;
                if (parameter != null)
                {
                    Initialize(parameter);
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
                    m_parameter.Modified -= HeaderObject_Modified;
                m_parameter = parameter;
                m_parameter.Modified += HeaderObject_Modified;
            }

            void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (Modified != null)
                    Modified(this, new EventArgs());
            }



            public Parameter revisionParameter { get { return m_parameter["revision"]; } }
            /// <summary>
            /// Cast to string, so the value can come back null if the node holds null.
            /// </summary>
            public string revision { get { return (string)revisionParameter.Value; } set { revisionParameter.Value = value; } }

        }
        public parameter_versionClass parameter_version;
        /// <summary>
        /// Its only member is the control_var_type array helper.
        /// </summary>
        public class control_variablesClass
        {

            protected Parameter m_parameter;
            public control_variablesClass(Parameter parameter = null)
            {
                m_parameter = null;
                if (parameter != null)
                {
                    Initialize(parameter);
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
                    m_parameter.Modified -= HeaderObject_Modified;
                m_parameter = parameter;
                // The helper is rebuilt from the control_var_type node on every bind. If that node
                // is absent, Find's result is passed on as-is.
                control_var_type = new ParameterSimpleTypeArrayHelper<Enum>(m_parameter.Find("control_var_type"));
                m_parameter.Modified += HeaderObject_Modified;
            }

            void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (Modified != null)
                    Modified(this, new EventArgs());
            }


            /// <summary>
            /// The setter is private, so only Initialize replaces the helper.
            /// </summary>
            public ParameterSimpleTypeArrayHelper<Enum> control_var_type { get; private set; }

        }
        public control_variablesClass control_variables;
        /// <summary>
        /// Holds the enum-typed control selections.
        /// </summary>
        public class control_methodClass
        {

            protected Parameter m_parameter;
            public control_methodClass(Parameter parameter = null)
            {
                m_parameter = null;
                if (parameter != null)
                {
                    Initialize(parameter);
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
                    m_parameter.Modified -= HeaderObject_Modified;
                m_parameter = parameter;
                m_parameter.Modified += HeaderObject_Modified;
            }

            void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (Modified != null)
                    Modified(this, new EventArgs());
            }



            public Parameter aec_exp_controlParameter { get { return m_parameter["aec_exp_control"]; } }
            /// <summary>
            /// The getter casts Value to the enum type. The setter stores the enum value itself,
            /// not an int.
            /// </summary>
            public ispglobalelements.tuning_control_aec_typeEnum aec_exp_control { get { return (ispglobalelements.tuning_control_aec_typeEnum)aec_exp_controlParameter.Value; } set { aec_exp_controlParameter.Value = value; } }
            public Parameter aec_hdr_controlParameter { get { return m_parameter["aec_hdr_control"]; } }
            public ispglobalelements.tuning_control_aec_hdr_typeEnum aec_hdr_control { get { return (ispglobalelements.tuning_control_aec_hdr_typeEnum)aec_hdr_controlParameter.Value; } set { aec_hdr_controlParameter.Value = value; } }

        }
        public control_methodClass control_method;
        /// <summary>
        /// Groups dynamic enable triggers; dsbpc_enable is its only one.
        /// </summary>
        public class dynamic_enable_triggersClass
        {
            /// <summary>
            /// Combines an enable value with a hysteresis trigger and its control variable and
            /// mode.
            /// </summary>
            public class dsbpc_enableClass
            {
                /// <summary>
                /// Rebuilt from the hyst_trigger child on every Initialize.
                /// </summary>
                public ispglobalelements.trigger_pt_couplet_typeClass hyst_trigger;
                protected Parameter m_parameter;
                public dsbpc_enableClass(Parameter parameter = null)
                {
                    m_parameter = null;
                    if (parameter != null)
                    {
                        Initialize(parameter);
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
                        m_parameter.Modified -= HeaderObject_Modified;
                    m_parameter = parameter;
                    hyst_trigger = new ispglobalelements.trigger_pt_couplet_typeClass(m_parameter.Find("hyst_trigger"));
                    m_parameter.Modified += HeaderObject_Modified;
                }

                void HeaderObject_Modified(object sender, EventArgs e)
                {
                    if (Modified != null)
                        Modified(this, new EventArgs());
                }



                public Parameter enableParameter { get { return m_parameter["enable"]; } }
                public int enable { get { return (int)enableParameter.Value; } set { enableParameter.Value = value; } }
                public Parameter hyst_control_varParameter { get { return m_parameter["hyst_control_var"]; } }
                /// <summary>
                /// Read with a cast to the control variable enum. Writes store the enum value into
                /// the node.
                /// </summary>
                public ispglobalelements.control_var_typeEnum hyst_control_var { get { return (ispglobalelements.control_var_typeEnum)hyst_control_varParameter.Value; } set { hyst_control_varParameter.Value = value; } }
                public Parameter hyst_modeParameter { get { return m_parameter["hyst_mode"]; } }
                public ispglobalelements.hyst_directionEnum hyst_mode { get { return (ispglobalelements.hyst_directionEnum)hyst_modeParameter.Value; } set { hyst_modeParameter.Value = value; } }

            }
            public dsbpc_enableClass dsbpc_enable;
            protected Parameter m_parameter;
            public dynamic_enable_triggersClass(Parameter parameter = null)
            {
                m_parameter = null;
                if (parameter != null)
                {
                    Initialize(parameter);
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
                    m_parameter.Modified -= HeaderObject_Modified;
                m_parameter = parameter;
                // Bound to the dsbpc_enable child found by name. It is left unbound if that child
                // is missing.
                dsbpc_enable = new dsbpc_enableClass(m_parameter.Find("dsbpc_enable"));
                m_parameter.Modified += HeaderObject_Modified;
            }

            void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (Modified != null)
                    Modified(this, new EventArgs());
            }

        }
        public dynamic_enable_triggersClass dynamic_enable_triggers;
        public chromatix_pdpc20_coreTypeClass chromatix_pdpc20_core;
        protected Parameter m_parameter;
        public chromatix_pdpc20TypeClass(Parameter parameter = null)
        {
            m_parameter = null;
            if (parameter != null)
            {
                Initialize(parameter);
            }
        }

        public Parameter Parameter
        {
            get { return m_parameter; }
            set { Initialize(value); }
        }

        public event EventHandler Modified;

        /// <summary>
        /// Each section wrapper is created from the child node with the matching name.
        /// chromatix_pdpc20_core comes last and builds the whole nested list tree.
        /// </summary>
        private void Initialize(Parameter parameter)
        {
            if (m_parameter != null)
                m_parameter.Modified -= HeaderObject_Modified;
            m_parameter = parameter;
            enable_section = new enable_sectionClass(m_parameter.Find("enable_section"));
            module_version = new module_versionClass(m_parameter.Find("module_version"));
            parameter_version = new parameter_versionClass(m_parameter.Find("parameter_version"));
            control_variables = new control_variablesClass(m_parameter.Find("control_variables"));
            control_method = new control_methodClass(m_parameter.Find("control_method"));
            dynamic_enable_triggers = new dynamic_enable_triggersClass(m_parameter.Find("dynamic_enable_triggers"));
            // Rebinding the root replaces every section wrapper, so references held to previous
            // section objects stay bound to the old nodes.
            chromatix_pdpc20_core = new chromatix_pdpc20_coreTypeClass(m_parameter.Find("chromatix_pdpc20_core"));
            m_parameter.Modified += HeaderObject_Modified;
        }

        /// <summary>
        /// Only the root node's Modified reaches listeners here. Section wrappers raise their own
        /// Modified events separately.
        /// </summary>
        void HeaderObject_Modified(object sender, EventArgs e)
        {
            if (Modified != null)
                Modified(this, new EventArgs());
        }

    }
}
