/*
 * Binds a tree of RalnoZa Parameter nodes to typed wrapper classes, so callers can read and write
 * upscale tuning values through properties instead of string keys. upscale20_ipeClass looks up the
 * upscale20_ipe node in a ParameterSet and hands it to chromatix_upscale20TypeClass. Its
 * Initialize builds one wrapper for each named child node, and those wrappers in turn build their
 * own children or lists of element wrappers. Every wrapper keeps its bound node in m_parameter,
 * subscribes to that node's Modified event and raises its own Modified with itself as sender.
 * Array wrappers keep a List of element wrappers in step with the node's Count, so resizing,
 * inserting and removing must go through the wrapper members to keep indices aligned.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RalnoZa;

namespace upscale_2_0_0
{
    /// <summary>
    /// Wraps one entry of the core's total-scale-ratio array. It binds a trigger object and a data
    /// object to the children that carry the same names.
    /// </summary>
    public class mod_upscale20_total_scale_ratio_dataTypeClass
    {

        //  Constructor
        public mod_upscale20_total_scale_ratio_dataTypeClass(Parameter parameter = null)
        {
            // Cleared first so that Initialize sees no previous node and skips the unsubscribe
            // step.
            this.m_parameter = null;

            // A null argument leaves the wrapper unbound until something assigns the Parameter
            // property. Nested Find results that are null take this path.
            if (parameter != null)
                Initialize(parameter);
        }

        //  Attributes
        protected Parameter m_parameter;
        public Parameter Parameter
        {
            get { return m_parameter; }
            // Assigning rebinds the wrapper: Initialize drops the old subscription and builds new
            // child objects. Child references read before the assignment stay tied to the previous
            // node.
            set { Initialize(value); }
        }

        //  Objects

        public ispglobalelements.trigger_pt_typeClass total_scale_ratio_trigger;
        public total_scale_ratio_dataClass total_scale_ratio_data;

        //  Events
        public event EventHandler Modified;

        private void Initialize(Parameter parameter)
        {
            // Removing with a freshly created delegate works because delegate equality compares
            // target and method. Without this step, a rebound wrapper would go on raising Modified
            // for changes to its old node.
            if (m_parameter != null) m_parameter.Modified -= new System.EventHandler(HeaderObject_Modified);

            m_parameter = parameter;

            // Objects

            total_scale_ratio_trigger = new ispglobalelements.trigger_pt_typeClass(m_parameter.Find("total_scale_ratio_trigger"));
            // Children are located with Find by name. The data class constructor skips binding
            // when it is handed null, so a missing child still yields an object.
            total_scale_ratio_data = new total_scale_ratio_dataClass(m_parameter.Find("total_scale_ratio_data"));

            // The subscription is made only after the children are rebuilt. Modified is therefore
            // never forwarded while children are still bound to the previous node.
            m_parameter.Modified += new System.EventHandler(HeaderObject_Modified);
        }

        private void HeaderObject_Modified(object sender, EventArgs e)
        {
            // The null check covers an event with no subscribers. The sender passed on is this
            // wrapper, not the underlying Parameter node.
            if (Modified != null)
                Modified(this, new EventArgs());
        }

        //  Nested Class
        public class total_scale_ratio_dataClass
        {
            /// <summary>
            /// The node whose mod_upscale20_aec_data child holds the array that the list below
            /// mirrors.
            /// </summary>
            protected Parameter m_parameter;

            //  Constructor
            public total_scale_ratio_dataClass(Parameter parameter = null)
            {
                this.m_parameter = null;

                if (parameter != null)
                    Initialize(parameter);
            }

            //  Attributes
            public Parameter Parameter
            {
                get { return m_parameter; }
                set { Initialize(value); }
            }

            //  Arrays

            public uint mod_upscale20_aec_dataCount
            {
                // Reports the wrapper list's length, which Initialize and the setter keep equal to
                // the array node's Count.
                get { return (uint)mod_upscale20_aec_dataList.Count; }
                set
                {
                    Parameter parameter = m_parameter["mod_upscale20_aec_data"];
                    // The loops size the list to parameter.Count as read back, not to value. For
                    // example, with 2 wrappers and value 5, wrappers for elements 2, 3 and 4 are
                    // appended; with value 1, wrappers are removed from the end until one remains.
                    // Wrappers that survive keep their indices.
                    parameter.Count = (Int32)value;
                    while (mod_upscale20_aec_dataList.Count > parameter.Count) mod_upscale20_aec_dataList.RemoveAt(mod_upscale20_aec_dataList.Count - 1);
                    while (mod_upscale20_aec_dataList.Count < parameter.Count) mod_upscale20_aec_dataList.Add(new mod_upscale20_aec_dataTypeClass(parameter[mod_upscale20_aec_dataList.Count]));
                }
            }
            /// <summary>
            /// Returns a fresh array on each call, so replacing its slots does not change the
            /// wrapper's list. The element objects themselves are shared with the list.
            /// </summary>
            public mod_upscale20_aec_dataTypeClass[] mod_upscale20_aec_data { get { return mod_upscale20_aec_dataList.ToArray(); } }
            /// <summary>
            /// The node is inserted into first, so parameter[index] is already the new element when
            /// its wrapper is built. The wrapper then goes into the list at the same index;
            /// inserting at 1 into [a, b] gives [a, new, b] on both sides.
            /// </summary>
            public void mod_upscale20_aec_dataInsert(int index)
            {
                Parameter parameter = m_parameter["mod_upscale20_aec_data"];
                parameter.Insert(index);
                mod_upscale20_aec_dataList.Insert(index, new mod_upscale20_aec_dataTypeClass(parameter[index]));
            }

            /// <summary>
            /// Removes from the node first and then from the list, so both shrink together. If the
            /// node's RemoveAt throws, the list is left unchanged.
            /// </summary>
            public void mod_upscale20_aec_dataRemoveAt(int index)
            {
                m_parameter["mod_upscale20_aec_data"].RemoveAt(index);
                mod_upscale20_aec_dataList.RemoveAt(index);
            }

            /// <summary>
            /// Invariant: entry i wraps child i of the mod_upscale20_aec_data node. Only the Count
            /// setter, Insert and RemoveAt change it.
            /// </summary>
            private List<mod_upscale20_aec_dataTypeClass> mod_upscale20_aec_dataList;

            //  Events
            public event EventHandler Modified;

            private void Initialize(Parameter parameter)
            {
                if (m_parameter != null) m_parameter.Modified -= new System.EventHandler(HeaderObject_Modified);

                m_parameter = parameter;

                // Arrays

                mod_upscale20_aec_dataList = new List<mod_upscale20_aec_dataTypeClass>();
                // A fresh list is filled by routing the node's existing count through the Count
                // setter, which writes the same count back and adds a wrapper for each element. If
                // Find returns null, the list stays empty.
                if (m_parameter.Find("mod_upscale20_aec_data") != null) mod_upscale20_aec_dataCount = (uint)m_parameter.Find("mod_upscale20_aec_data").Count;

                m_parameter.Modified += new System.EventHandler(HeaderObject_Modified);
            }

            private void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (Modified != null)
                    Modified(this, new EventArgs());
            }
        }

    }

    /// <summary>
    /// Wraps the node holding the mod_upscale20_total_scale_ratio_data array. Each element is a
    /// mod_upscale20_total_scale_ratio_dataTypeClass kept at the same index as its child node.
    /// </summary>
    public class chromatix_upscale20_coreTypeClass
    {

        //  Constructor
        public chromatix_upscale20_coreTypeClass(Parameter parameter = null)
        {
            this.m_parameter = null;

            if (parameter != null)
                Initialize(parameter);
        }

        //  Attributes
        protected Parameter m_parameter;
        public Parameter Parameter
        {
            get { return m_parameter; }
            set { Initialize(value); }
        }


        //  Arrays

        public uint mod_upscale20_total_scale_ratio_dataCount
        {
            // Reads the list rather than the node, so the result stays correct only while changes
            // go through these members.
            get { return (uint)mod_upscale20_total_scale_ratio_dataList.Count; }
            set
            {
                Parameter parameter = m_parameter["mod_upscale20_total_scale_ratio_data"];
                // The loops then trim or extend the list to the Count the node reports. For
                // example, going from 3 entries to 0 removes all three wrappers; going back up
                // builds new wrappers for parameter[0] onward.
                parameter.Count = (Int32)value;
                while (mod_upscale20_total_scale_ratio_dataList.Count > parameter.Count) mod_upscale20_total_scale_ratio_dataList.RemoveAt(mod_upscale20_total_scale_ratio_dataList.Count - 1);
                while (mod_upscale20_total_scale_ratio_dataList.Count < parameter.Count) mod_upscale20_total_scale_ratio_dataList.Add(new mod_upscale20_total_scale_ratio_dataTypeClass(parameter[mod_upscale20_total_scale_ratio_dataList.Count]));
            }
        }
        /// <summary>
        /// Returns a snapshot array. Later resizes through the Count setter or Insert do not show
        /// up in an array already returned.
        /// </summary>
        public mod_upscale20_total_scale_ratio_dataTypeClass[] mod_upscale20_total_scale_ratio_data { get { return mod_upscale20_total_scale_ratio_dataList.ToArray(); } }
        public void mod_upscale20_total_scale_ratio_dataInsert(int index)
        {
            Parameter parameter = m_parameter["mod_upscale20_total_scale_ratio_data"];
            parameter.Insert(index);
            // The wrapper is built after parameter.Insert, so it binds to the newly inserted
            // child. Later list entries shift up one index, matching the node.
            mod_upscale20_total_scale_ratio_dataList.Insert(index, new mod_upscale20_total_scale_ratio_dataTypeClass(parameter[index]));
        }

        public void mod_upscale20_total_scale_ratio_dataRemoveAt(int index)
        {
            // Order keeps the node and the list the same length. Both calls use the same index, so
            // the wrappers after it stay aligned with their children.
            m_parameter["mod_upscale20_total_scale_ratio_data"].RemoveAt(index);
            mod_upscale20_total_scale_ratio_dataList.RemoveAt(index);
        }

        private List<mod_upscale20_total_scale_ratio_dataTypeClass> mod_upscale20_total_scale_ratio_dataList;

        //  Events
        public event EventHandler Modified;

        private void Initialize(Parameter parameter)
        {
            if (m_parameter != null) m_parameter.Modified -= new System.EventHandler(HeaderObject_Modified);

            m_parameter = parameter;

            // Arrays

            mod_upscale20_total_scale_ratio_dataList = new List<mod_upscale20_total_scale_ratio_dataTypeClass>();
            // The list is replaced on every Initialize, so a rebind discards old element wrappers
            // and builds new ones from the new node's current count.
            if (m_parameter.Find("mod_upscale20_total_scale_ratio_data") != null) mod_upscale20_total_scale_ratio_dataCount = (uint)m_parameter.Find("mod_upscale20_total_scale_ratio_data").Count;

            m_parameter.Modified += new System.EventHandler(HeaderObject_Modified);
        }

        private void HeaderObject_Modified(object sender, EventArgs e)
        {
            if (Modified != null)
                Modified(this, new EventArgs());
        }

    }

    /// <summary>
    /// Exposes twelve integer settings. Each property looks up its child by key on every get and
    /// set instead of caching it, so Initialize only has to manage the subscription.
    /// </summary>
    public class chromatix_upscale20_reserveTypeClass
    {

        //  Constructor
        public chromatix_upscale20_reserveTypeClass(Parameter parameter = null)
        {
            this.m_parameter = null;

            if (parameter != null)
                Initialize(parameter);
        }

        //  Attributes
        protected Parameter m_parameter;
        public Parameter Parameter
        {
            get { return m_parameter; }
            set { Initialize(value); }
        }

        //  Parameters

        public int enable { get { return (int)enableParameter.Value; } set { enableParameter.Value = value; } }
        public int de_clip_shift { get { return (int)de_clip_shiftParameter.Value; } set { de_clip_shiftParameter.Value = value; } }
        public int sharpening_strength1 { get { return (int)sharpening_strength1Parameter.Value; } set { sharpening_strength1Parameter.Value = value; } }
        public int sharpening_strength2 { get { return (int)sharpening_strength2Parameter.Value; } set { sharpening_strength2Parameter.Value = value; } }
        public int tquiet { get { return (int)tquietParameter.Value; } set { tquietParameter.Value = value; } }
        public int decurvet1 { get { return (int)decurvet1Parameter.Value; } set { decurvet1Parameter.Value = value; } }
        public int decurvet2 { get { return (int)decurvet2Parameter.Value; } set { decurvet2Parameter.Value = value; } }
        public int curverange { get { return (int)curverangeParameter.Value; } set { curverangeParameter.Value = value; } }
        public int delimiter { get { return (int)delimiterParameter.Value; } set { delimiterParameter.Value = value; } }
        public int blend_filter { get { return (int)blend_filterParameter.Value; } set { blend_filterParameter.Value = value; } }
        public int comp0_filter_method { get { return (int)comp0_filter_methodParameter.Value; } set { comp0_filter_methodParameter.Value = value; } }
        public int comp1_2_filter_method { get { return (int)comp1_2_filter_methodParameter.Value; } set { comp1_2_filter_methodParameter.Value = value; } }

        /// <summary>
        /// These accessors go through the indexer on each call. After a rebind they already refer
        /// to the new node's children, with nothing to rebuild.
        /// </summary>
        public Parameter enableParameter { get { return m_parameter["enable"]; } }
        public Parameter de_clip_shiftParameter { get { return m_parameter["de_clip_shift"]; } }
        public Parameter sharpening_strength1Parameter { get { return m_parameter["sharpening_strength1"]; } }
        public Parameter sharpening_strength2Parameter { get { return m_parameter["sharpening_strength2"]; } }
        public Parameter tquietParameter { get { return m_parameter["tquiet"]; } }
        public Parameter decurvet1Parameter { get { return m_parameter["decurvet1"]; } }
        public Parameter decurvet2Parameter { get { return m_parameter["decurvet2"]; } }
        public Parameter curverangeParameter { get { return m_parameter["curverange"]; } }
        public Parameter delimiterParameter { get { return m_parameter["delimiter"]; } }
        public Parameter blend_filterParameter { get { return m_parameter["blend_filter"]; } }
        public Parameter comp0_filter_methodParameter { get { return m_parameter["comp0_filter_method"]; } }
        public Parameter comp1_2_filter_methodParameter { get { return m_parameter["comp1_2_filter_method"]; } }

        //  Events
        public event EventHandler Modified;

        /// <summary>
        /// There are no child objects here to rebuild, because all values are fetched by key when
        /// accessed.
        /// </summary>
        private void Initialize(Parameter parameter)
        {
            if (m_parameter != null) m_parameter.Modified -= new System.EventHandler(HeaderObject_Modified);

            m_parameter = parameter;


            m_parameter.Modified += new System.EventHandler(HeaderObject_Modified);
        }

        private void HeaderObject_Modified(object sender, EventArgs e)
        {
            if (Modified != null)
                Modified(this, new EventArgs());
        }

    }

    /// <summary>
    /// Root wrapper for the upscale tuning block. Initialize builds the seven section objects below
    /// from the bound node's children.
    /// </summary>
    public class chromatix_upscale20TypeClass
    {

        //  Constructor
        public chromatix_upscale20TypeClass(Parameter parameter = null)
        {
            this.m_parameter = null;

            if (parameter != null)
                Initialize(parameter);
        }

        //  Attributes
        protected Parameter m_parameter;
        public Parameter Parameter
        {
            get { return m_parameter; }
            set { Initialize(value); }
        }

        //  Nested Class
        public class enable_sectionClass
        {

            //  Constructor
            public enable_sectionClass(Parameter parameter = null)
            {
                this.m_parameter = null;

                if (parameter != null)
                    Initialize(parameter);
            }

            //  Attributes
            protected Parameter m_parameter;
            public Parameter Parameter
            {
                get { return m_parameter; }
                set { Initialize(value); }
            }

            //  Parameters

            public int upscale_enable { get { return (int)upscale_enableParameter.Value; } set { upscale_enableParameter.Value = value; } }

            /// <summary>
            /// The only value in this section, read from the upscale_enable child each time it is
            /// accessed.
            /// </summary>
            public Parameter upscale_enableParameter { get { return m_parameter["upscale_enable"]; } }

            //  Events
            public event EventHandler Modified;

            private void Initialize(Parameter parameter)
            {
                if (m_parameter != null) m_parameter.Modified -= new System.EventHandler(HeaderObject_Modified);

                m_parameter = parameter;


                m_parameter.Modified += new System.EventHandler(HeaderObject_Modified);
            }

            private void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (Modified != null)
                    Modified(this, new EventArgs());
            }

        }

        /// <summary>
        /// Three integer revision fields, each read from the child node of the same name on every
        /// access.
        /// </summary>
        public class module_versionClass
        {

            //  Constructor
            public module_versionClass(Parameter parameter = null)
            {
                this.m_parameter = null;

                if (parameter != null)
                    Initialize(parameter);
            }

            //  Attributes
            protected Parameter m_parameter;
            public Parameter Parameter
            {
                get { return m_parameter; }
                set { Initialize(value); }
            }

            //  Parameters

            public int major_revision { get { return (int)major_revisionParameter.Value; } set { major_revisionParameter.Value = value; } }
            public int minor_revision { get { return (int)minor_revisionParameter.Value; } set { minor_revisionParameter.Value = value; } }
            public int incr_revision { get { return (int)incr_revisionParameter.Value; } set { incr_revisionParameter.Value = value; } }

            public Parameter major_revisionParameter { get { return m_parameter["major_revision"]; } }
            public Parameter minor_revisionParameter { get { return m_parameter["minor_revision"]; } }
            public Parameter incr_revisionParameter { get { return m_parameter["incr_revision"]; } }

            //  Events
            public event EventHandler Modified;

            /// <summary>
            /// As in the other leaf sections, binding only swaps the event subscription; the
            /// properties find their children by key.
            /// </summary>
            private void Initialize(Parameter parameter)
            {
                if (m_parameter != null) m_parameter.Modified -= new System.EventHandler(HeaderObject_Modified);

                m_parameter = parameter;


                m_parameter.Modified += new System.EventHandler(HeaderObject_Modified);
            }

            private void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (Modified != null)
                    Modified(this, new EventArgs());
            }

        }

        /// <summary>
        /// Holds the one string-valued setting in this tree. Its getter casts Value to string.
        /// </summary>
        public class parameter_versionClass
        {

            //  Constructor
            public parameter_versionClass(Parameter parameter = null)
            {
                this.m_parameter = null;

                if (parameter != null)
                    Initialize(parameter);
            }

            //  Attributes
            protected Parameter m_parameter;
            public Parameter Parameter
            {
                get { return m_parameter; }
                set { Initialize(value); }
            }

            //  Parameters

            public string revision { get { return (string)revisionParameter.Value; } set { revisionParameter.Value = value; } }

            /// <summary>
            /// Looked up on each access, like the integer accessors in the sibling sections.
            /// </summary>
            public Parameter revisionParameter { get { return m_parameter["revision"]; } }

            //  Events
            public event EventHandler Modified;

            private void Initialize(Parameter parameter)
            {
                if (m_parameter != null) m_parameter.Modified -= new System.EventHandler(HeaderObject_Modified);

                m_parameter = parameter;


                m_parameter.Modified += new System.EventHandler(HeaderObject_Modified);
            }

            private void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (Modified != null)
                    Modified(this, new EventArgs());
            }

        }

        /// <summary>
        /// Exposes control_var_type through a ParameterSimpleTypeArrayHelper instead of a list of
        /// wrapper objects.
        /// </summary>
        public class control_variablesClass
        {

            //  Constructor
            public control_variablesClass(Parameter parameter = null)
            {
                this.m_parameter = null;

                if (parameter != null)
                    Initialize(parameter);
            }

            //  Attributes
            protected Parameter m_parameter;
            public Parameter Parameter
            {
                get { return m_parameter; }
                set { Initialize(value); }
            }


            //  Arrays
            public ParameterSimpleTypeArrayHelper<Enum> control_var_type { get; private set; }

            //  Events

            public event EventHandler Modified;

            private void Initialize(Parameter parameter)
            {
                if (m_parameter != null) m_parameter.Modified -= new System.EventHandler(HeaderObject_Modified);

                m_parameter = parameter;

                // Arrays
                control_var_type = new ParameterSimpleTypeArrayHelper<Enum>(m_parameter.Find("control_var_type"));
                // The helper is rebuilt from the Find result on every Initialize, so a rebind
                // replaces the helper instance that callers see.
                m_parameter.Modified += new System.EventHandler(HeaderObject_Modified);
            }


            private void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (Modified != null)
                    Modified(this, new EventArgs());
            }

        }

        /// <summary>
        /// Exposes one enumerated setting whose getter casts Value to
        /// ispglobalelements.tuning_control_aec_typeEnum.
        /// </summary>
        public class control_methodClass
        {

            //  Constructor
            public control_methodClass(Parameter parameter = null)
            {
                this.m_parameter = null;

                if (parameter != null)
                    Initialize(parameter);
            }

            //  Attributes
            protected Parameter m_parameter;
            public Parameter Parameter
            {
                get { return m_parameter; }
                set { Initialize(value); }
            }

            //  Parameters

            public ispglobalelements.tuning_control_aec_typeEnum aec_exp_control { get { return (ispglobalelements.tuning_control_aec_typeEnum)aec_exp_controlParameter.Value; } set { aec_exp_controlParameter.Value = value; } }

            /// <summary>
            /// The setter stores the enum value itself into Value. The getter casts it back on each
            /// read.
            /// </summary>
            public Parameter aec_exp_controlParameter { get { return m_parameter["aec_exp_control"]; } }

            //  Events
            public event EventHandler Modified;

            private void Initialize(Parameter parameter)
            {
                if (m_parameter != null) m_parameter.Modified -= new System.EventHandler(HeaderObject_Modified);

                m_parameter = parameter;


                m_parameter.Modified += new System.EventHandler(HeaderObject_Modified);
            }

            private void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (Modified != null)
                    Modified(this, new EventArgs());
            }

        }


        //  Objects

        public enable_sectionClass enable_section;
        /// <summary>
        /// These section objects are all replaced on each Initialize. Events subscribed on an
        /// earlier instance are not moved to the new one.
        /// </summary>
        public module_versionClass module_version;
        public parameter_versionClass parameter_version;
        public control_variablesClass control_variables;
        public control_methodClass control_method;
        public chromatix_upscale20_reserveTypeClass chromatix_upscale20_reserve;
        public chromatix_upscale20_coreTypeClass chromatix_upscale20_core;

        //  Events
        public event EventHandler Modified;

        private void Initialize(Parameter parameter)
        {
            if (m_parameter != null) m_parameter.Modified -= new System.EventHandler(HeaderObject_Modified);

            m_parameter = parameter;

            // Objects

            enable_section = new enable_sectionClass(m_parameter.Find("enable_section"));
            // Each section is matched by name with Find. The section constructors skip binding
            // when given null, so a missing section still produces an unbound object.
            module_version = new module_versionClass(m_parameter.Find("module_version"));
            parameter_version = new parameter_versionClass(m_parameter.Find("parameter_version"));
            control_variables = new control_variablesClass(m_parameter.Find("control_variables"));
            control_method = new control_methodClass(m_parameter.Find("control_method"));
            chromatix_upscale20_reserve = new chromatix_upscale20_reserveTypeClass(m_parameter.Find("chromatix_upscale20_reserve"));
            chromatix_upscale20_core = new chromatix_upscale20_coreTypeClass(m_parameter.Find("chromatix_upscale20_core"));

            // Only the root node's Modified is forwarded here. Each section object forwards its
            // own node's event separately.
            m_parameter.Modified += new System.EventHandler(HeaderObject_Modified);
        }

        private void HeaderObject_Modified(object sender, EventArgs e)
        {
            if (Modified != null)
                Modified(this, new EventArgs());
        }
    };

    /// <summary>
    /// Entry point that binds the root wrapper to the upscale20_ipe node of a pipeline and records
    /// whether binding succeeded.
    /// </summary>
    public class upscale20_ipeClass : chromatix_upscale20TypeClass
    {
        //  Constructor
        public upscale20_ipeClass(ParameterSet pipeline) : base()
        {
            // Valid starts true and turns false only if the lookup or the binding below throws.
            this.m_valid = true;

            try
            {
                // The setter runs Initialize, so an exception from building any section wrapper
                // lands in the same catch as a failed lookup of upscale20_ipe.
                Parameter = pipeline["upscale20_ipe"];
            }
            catch
            {
                // The exception is discarded, so Valid is the only sign of the failure. Sections
                // built before the throw may remain assigned.
                m_valid = false;
            }
        }

        //  Attributes
        public bool Valid { get { return m_valid; } }

        //  Members
        public const UInt16 MAJOR = 2;
        public const UInt16 MINOR = 0;
        public const UInt16 PATCH = 0;
        /// <summary>
        /// Set once by the constructor and exposed read-only through Valid.
        /// </summary>
        private bool m_valid;
    }
}
