/*
 * Gives typed access to a tree of `Parameter` nodes, with one wrapper class per node shape. Each
 * wrapper follows the same life cycle: `Initialize` detaches from the previous node, stores the
 * new one, builds child wrappers from named children found with `Find`, and then subscribes to the
 * node's `Modified` event so it can raise its own `Modified` with itself as the sender. Scalar
 * fields are not cached; each accessor reads or writes the named child node on every call.
 * List-shaped children are mirrored by a private `List` of wrappers that `Count`, `Insert` and
 * `RemoveAt` keep in step with the underlying parameter list. The nesting runs from
 * `chromatix_abf34_coreTypeClass` through drc gain, hdr aec and aec entries down to
 * `abf34_rgn_dataTypeClass`.
 */
using System;
using System.Collections.Generic;
using RalnoZa;

namespace abf_3_4_0
{
    /// <summary>
    /// Wraps one region-data node: six array tables held as nested wrapper objects, plus a set of
    /// scalar values read and written straight through the node's named children.
    /// </summary>
    public class abf34_rgn_dataTypeClass
    {
        /// <summary>
        /// Binds the `noise_stdlut_level` array child of a table node; the other five table classes
        /// below repeat this shape with only the child name and element type changed.
        /// </summary>
        public class noise_stdlut_level_tabClass
        {
            /// <summary>
            /// Replaced with a new helper on every `Initialize`, so a helper reference held by a
            /// caller stays bound to the previous node after the `Parameter` is reassigned.
            /// </summary>
            public ParameterSimpleTypeArrayHelper<Single> noise_stdlut_level { get; private set;}

            /// <summary>
            /// Stays null until a non-null node is given to the constructor or the `Parameter`
            /// setter; every member that reads the tree dereferences it.
            /// </summary>
            protected Parameter m_parameter = null;

            /// <summary>
            /// Assigning goes through `Initialize`, so the value must be non-null: `Initialize`
            /// calls `Find` on it right after storing it.
            /// </summary>
            public Parameter Parameter { get { return m_parameter; } set { Initialize(value); } }

            /// <summary>
            /// A null argument leaves the object unbound, with `noise_stdlut_level` unset, until
            /// `Parameter` is assigned.
            /// </summary>
            public noise_stdlut_level_tabClass(Parameter parameter = null)
            {
                m_parameter = null;

                if (parameter != null)
                    Initialize(parameter);
            }

            /// <summary>
            /// Raised only when the bound node's own `Modified` event fires.
            /// </summary>
            public event EventHandler Modified;

            private void Initialize(Parameter parameter)
            {
                // Detaching first means that rebinding to a new node never leaves this object
                // subscribed to two nodes. A fresh delegate built from the same instance method
                // compares equal to the one added earlier, so the removal matches it.
                if (m_parameter != null) m_parameter.Modified -= new EventHandler(HeaderObject_Modified);

                m_parameter = parameter;

                // The result of `Find` is passed on unchecked. Other classes in this file test
                // `Find` for null, so a missing child can reach the helper as null.
                noise_stdlut_level = new ParameterSimpleTypeArrayHelper<Single>(m_parameter.Find("noise_stdlut_level"));

                // Subscribing last means a `Modified` fired while the helper is still being built
                // does not reach this object's listeners.
                m_parameter.Modified += new EventHandler(HeaderObject_Modified);
            }
            private void HeaderObject_Modified(object sender, EventArgs e)
            {
                // The event is re-raised with this wrapper as the sender rather than the node, and
                // the null test skips the call when nothing is subscribed.
                if (Modified != null) Modified(this, new EventArgs());
            }
        }
        /// <summary>
        /// Same binding pattern as above for the `distance_ker` child, with `UInt32` elements.
        /// </summary>
        public class distance_ker_tabClass
        {
            public ParameterSimpleTypeArrayHelper<UInt32> distance_ker { get; private set;}

            protected Parameter m_parameter = null;

            public Parameter Parameter { get { return m_parameter; } set { Initialize(value); } }

            public distance_ker_tabClass(Parameter parameter = null)
            {
                m_parameter = null;

                if (parameter != null)
                    Initialize(parameter);
            }

            public event EventHandler Modified;

            private void Initialize(Parameter parameter)
            {
                if (m_parameter != null) m_parameter.Modified -= new EventHandler(HeaderObject_Modified);

                m_parameter = parameter;

                distance_ker = new ParameterSimpleTypeArrayHelper<UInt32>(m_parameter.Find("distance_ker"));

                m_parameter.Modified += new EventHandler(HeaderObject_Modified);
            }
            private void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (Modified != null) Modified(this, new EventArgs());
            }
        }
        /// <summary>
        /// Same binding pattern for the `curve_offset` child, with `UInt32` elements.
        /// </summary>
        public class curve_offset_tabClass
        {
            public ParameterSimpleTypeArrayHelper<UInt32> curve_offset { get; private set;}

            protected Parameter m_parameter = null;

            public Parameter Parameter { get { return m_parameter; } set { Initialize(value); } }

            public curve_offset_tabClass(Parameter parameter = null)
            {
                m_parameter = null;

                if (parameter != null)
                    Initialize(parameter);
            }

            public event EventHandler Modified;

            private void Initialize(Parameter parameter)
            {
                if (m_parameter != null) m_parameter.Modified -= new EventHandler(HeaderObject_Modified);

                m_parameter = parameter;

                curve_offset = new ParameterSimpleTypeArrayHelper<UInt32>(m_parameter.Find("curve_offset"));

                m_parameter.Modified += new EventHandler(HeaderObject_Modified);
            }
            private void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (Modified != null) Modified(this, new EventArgs());
            }
        }
        /// <summary>
        /// Same binding pattern for the `noise_prsv_lo` child, with `Single` elements.
        /// </summary>
        public class noise_prsv_lo_tabClass
        {
            public ParameterSimpleTypeArrayHelper<Single> noise_prsv_lo { get; private set;}

            protected Parameter m_parameter = null;

            public Parameter Parameter { get { return m_parameter; } set { Initialize(value); } }

            public noise_prsv_lo_tabClass(Parameter parameter = null)
            {
                m_parameter = null;

                if (parameter != null)
                    Initialize(parameter);
            }

            public event EventHandler Modified;

            private void Initialize(Parameter parameter)
            {
                if (m_parameter != null) m_parameter.Modified -= new EventHandler(HeaderObject_Modified);

                m_parameter = parameter;

                noise_prsv_lo = new ParameterSimpleTypeArrayHelper<Single>(m_parameter.Find("noise_prsv_lo"));

                m_parameter.Modified += new EventHandler(HeaderObject_Modified);
            }
            private void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (Modified != null) Modified(this, new EventArgs());
            }
        }
        /// <summary>
        /// Same binding pattern for the `noise_prsv_hi` child, with `Single` elements.
        /// </summary>
        public class noise_prsv_hi_tabClass
        {
            public ParameterSimpleTypeArrayHelper<Single> noise_prsv_hi { get; private set;}

            protected Parameter m_parameter = null;

            public Parameter Parameter { get { return m_parameter; } set { Initialize(value); } }

            public noise_prsv_hi_tabClass(Parameter parameter = null)
            {
                m_parameter = null;

                if (parameter != null)
                    Initialize(parameter);
            }

            public event EventHandler Modified;

            private void Initialize(Parameter parameter)
            {
                if (m_parameter != null) m_parameter.Modified -= new EventHandler(HeaderObject_Modified);

                m_parameter = parameter;

                noise_prsv_hi = new ParameterSimpleTypeArrayHelper<Single>(m_parameter.Find("noise_prsv_hi"));

                m_parameter.Modified += new EventHandler(HeaderObject_Modified);
            }
            private void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (Modified != null) Modified(this, new EventArgs());
            }
        }
        /// <summary>
        /// Same binding pattern for the `radial_gain` child, with `Single` elements.
        /// </summary>
        public class radial_gain_tabClass
        {
            public ParameterSimpleTypeArrayHelper<Single> radial_gain { get; private set;}

            protected Parameter m_parameter = null;

            public Parameter Parameter { get { return m_parameter; } set { Initialize(value); } }

            public radial_gain_tabClass(Parameter parameter = null)
            {
                m_parameter = null;

                if (parameter != null)
                    Initialize(parameter);
            }

            public event EventHandler Modified;

            private void Initialize(Parameter parameter)
            {
                if (m_parameter != null) m_parameter.Modified -= new EventHandler(HeaderObject_Modified);

                m_parameter = parameter;

                radial_gain = new ParameterSimpleTypeArrayHelper<Single>(m_parameter.Find("radial_gain"));

                m_parameter.Modified += new EventHandler(HeaderObject_Modified);
            }
            private void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (Modified != null) Modified(this, new EventArgs());
            }
        }

        /// <summary>
        /// These public fields are overwritten with new wrapper objects on every `Initialize`. Code
        /// that keeps a reference to an old table wrapper, or to its `Modified` event, stays tied
        /// to the previous node.
        /// </summary>
        public noise_stdlut_level_tabClass noise_stdlut_level_tab;
        public distance_ker_tabClass distance_ker_tab;
        public curve_offset_tabClass curve_offset_tab;
        public noise_prsv_lo_tabClass noise_prsv_lo_tab;
        public noise_prsv_hi_tabClass noise_prsv_hi_tab;
        public radial_gain_tabClass radial_gain_tab;

        protected Parameter m_parameter = null;

        /// <summary>
        /// As in the nested classes, the assigned node must be non-null.
        /// </summary>
        public Parameter Parameter { get { return m_parameter; } set { Initialize(value); } }

        /// <summary>
        /// With a null argument the table fields stay null and every scalar accessor below would
        /// dereference a null `m_parameter`.
        /// </summary>
        public abf34_rgn_dataTypeClass(Parameter parameter = null)
        {
            m_parameter = null;

            if (parameter != null)
                Initialize(parameter);
        }

        public event EventHandler Modified;

        /// <summary>
        /// Rebinds this wrapper and rebuilds all six table wrappers from the new node's named
        /// children. Only this node's own `Modified` is relayed; the table wrappers' `Modified`
        /// events are not hooked here.
        /// </summary>
        void Initialize(Parameter parameter)
        {
            if (m_parameter != null) m_parameter.Modified -= new EventHandler(HeaderObject_Modified);

            m_parameter = parameter;

            // A child missing from the node makes `Find` return null, and the table wrapper's
            // constructor then leaves that table unbound instead of failing.
            noise_stdlut_level_tab = new noise_stdlut_level_tabClass(m_parameter.Find("noise_stdlut_level_tab"));
            distance_ker_tab = new distance_ker_tabClass(m_parameter.Find("distance_ker_tab"));
            curve_offset_tab = new curve_offset_tabClass(m_parameter.Find("curve_offset_tab"));
            noise_prsv_lo_tab = new noise_prsv_lo_tabClass(m_parameter.Find("noise_prsv_lo_tab"));
            noise_prsv_hi_tab = new noise_prsv_hi_tabClass(m_parameter.Find("noise_prsv_hi_tab"));
            radial_gain_tab = new radial_gain_tabClass(m_parameter.Find("radial_gain_tab"));

            m_parameter.Modified += new EventHandler(HeaderObject_Modified);
        }
        void HeaderObject_Modified(object sender, EventArgs e)
        {
            if (Modified != null) Modified(this, new EventArgs());
        }

        /// <summary>
        /// Looks the child up by name on every call, so it always reflects the currently bound node
        /// rather than a cached reference.
        /// </summary>
        public Parameter bpc_fmaxParameter { get { return m_parameter["bpc_fmax"]; } }
        /// <summary>
        /// The cast assumes the node stores a `UInt32`; the setter stores the value as given, so
        /// what is written here keeps that type.
        /// </summary>
        public UInt32 bpc_fmax { get { return (UInt32)bpc_fmaxParameter.Value; } set { bpc_fmaxParameter.Value = value; } }

        public Parameter bpc_fminParameter { get { return m_parameter["bpc_fmin"]; } }
        public UInt32 bpc_fmin { get { return (UInt32)bpc_fminParameter.Value; } set { bpc_fminParameter.Value = value; } }

        public Parameter bpc_maxshftParameter { get { return m_parameter["bpc_maxshft"]; } }
        public UInt32 bpc_maxshft { get { return (UInt32)bpc_maxshftParameter.Value; } set { bpc_maxshftParameter.Value = value; } }

        public Parameter bpc_minshftParameter { get { return m_parameter["bpc_minshft"]; } }
        public UInt32 bpc_minshft { get { return (UInt32)bpc_minshftParameter.Value; } set { bpc_minshftParameter.Value = value; } }

        public Parameter bpc_offsetParameter { get { return m_parameter["bpc_offset"]; } }
        public UInt32 bpc_offset { get { return (UInt32)bpc_offsetParameter.Value; } set { bpc_offsetParameter.Value = value; } }

        public Parameter blk_pix_matching_rbParameter { get { return m_parameter["blk_pix_matching_rb"]; } }
        public UInt32 blk_pix_matching_rb { get { return (UInt32)blk_pix_matching_rbParameter.Value; } set { blk_pix_matching_rbParameter.Value = value; } }

        public Parameter blk_pix_matching_gParameter { get { return m_parameter["blk_pix_matching_g"]; } }
        public UInt32 blk_pix_matching_g { get { return (UInt32)blk_pix_matching_gParameter.Value; } set { blk_pix_matching_gParameter.Value = value; } }

        public Parameter noise_prsv_anchor_loParameter { get { return m_parameter["noise_prsv_anchor_lo"]; } }
        public UInt32 noise_prsv_anchor_lo { get { return (UInt32)noise_prsv_anchor_loParameter.Value; } set { noise_prsv_anchor_loParameter.Value = value; } }

        public Parameter noise_prsv_anchor_hiParameter { get { return m_parameter["noise_prsv_anchor_hi"]; } }
        public UInt32 noise_prsv_anchor_hi { get { return (UInt32)noise_prsv_anchor_hiParameter.Value; } set { noise_prsv_anchor_hiParameter.Value = value; } }

        public Parameter edge_softnessParameter { get { return m_parameter["edge_softness"]; } }
        /// <summary>
        /// Unlike the other scalars here, this one is stored and read as a `Single`, so the value
        /// must not be written elsewhere as an integer.
        /// </summary>
        public Single edge_softness { get { return (Single)edge_softnessParameter.Value; } set { edge_softnessParameter.Value = value; } }
    }

    /// <summary>
    /// Pairs one aec trigger with one region-data block; this is the element type of the innermost
    /// list in the core hierarchy.
    /// </summary>
    public class mod_abf34_aec_dataTypeClass
    {
        public globalelements.trigger_pt_type_aecClass aec_trigger;
        public abf34_rgn_dataTypeClass abf34_rgn_data;

        protected Parameter m_parameter = null;

        public Parameter Parameter { get { return m_parameter; } set { Initialize(value); } }

        public mod_abf34_aec_dataTypeClass(Parameter parameter = null)
        {
            m_parameter = null;

            if (parameter != null)
                Initialize(parameter);
        }

        public event EventHandler Modified;

        void Initialize(Parameter parameter)
        {
            if (m_parameter != null) m_parameter.Modified -= new EventHandler(HeaderObject_Modified);

            m_parameter = parameter;

            // Both children are rebuilt on each `Initialize`, in the same way as the table
            // wrappers of the region-data class.
            aec_trigger = new globalelements.trigger_pt_type_aecClass(m_parameter.Find("aec_trigger"));
            abf34_rgn_data = new abf34_rgn_dataTypeClass(m_parameter.Find("abf34_rgn_data"));

            m_parameter.Modified += new EventHandler(HeaderObject_Modified);
        }
        void HeaderObject_Modified(object sender, EventArgs e)
        {
            if (Modified != null) Modified(this, new EventArgs());
        }
    }

    /// <summary>
    /// Pairs an hdr aec trigger with a list of aec entries, and is itself the element type of the
    /// list in `drc_gain_dataClass`.
    /// </summary>
    public class mod_abf34_hdr_aec_dataTypeClass
    {
        public class hdr_aec_dataClass
        {
            /// <summary>
            /// Holds one wrapper per element of the `mod_abf34_aec_data` parameter list, index for
            /// index. It is valid only while every change to that list goes through the members
            /// below.
            /// </summary>
            List<mod_abf34_aec_dataTypeClass> mod_abf34_aec_dataList;
            /// <summary>
            /// The setter resizes the parameter list first and then compares the wrapper list with
            /// `plist.Count` as read back, so the wrappers follow whatever count the list actually
            /// took. For example, going from 3 to 5 adds wrappers for `plist[3]` and `plist[4]`,
            /// and going from 3 to 1 removes the wrappers at 2 and then 1. Wrappers for indices
            /// that are kept are reused, not rebuilt.
            /// </summary>
            public UInt32 mod_abf34_aec_dataCount { get { return (UInt32)mod_abf34_aec_dataList.Count; } set { Parameter plist = m_parameter["mod_abf34_aec_data"]; plist.Count = (int)value; while(mod_abf34_aec_dataList.Count > plist.Count) mod_abf34_aec_dataList.RemoveAt(mod_abf34_aec_dataList.Count - 1); while(mod_abf34_aec_dataList.Count < plist.Count) mod_abf34_aec_dataList.Add(new mod_abf34_aec_dataTypeClass(plist[mod_abf34_aec_dataList.Count]));}}
            /// <summary>
            /// Returns a copy, so adding to or removing from the array does not change the wrapper
            /// list or the parameter list.
            /// </summary>
            public mod_abf34_aec_dataTypeClass[] mod_abf34_aec_data { get { return mod_abf34_aec_dataList.ToArray(); } }
            /// <summary>
            /// The parameter list is grown first, so that `plist[index]` is the newly inserted node
            /// when its wrapper is created. `List.Insert` shifts the later wrappers up one,
            /// matching the shift in the parameter list.
            /// </summary>
            public void mod_abf34_aec_dataInsert(int index) { Parameter plist = m_parameter["mod_abf34_aec_data"]; plist.Insert(index); mod_abf34_aec_dataList.Insert(index, new mod_abf34_aec_dataTypeClass(plist[index])); }
            /// <summary>
            /// The parameter element is removed before its wrapper. If the parameter list throws on
            /// a bad index, the wrapper list is left unchanged and the two stay in step.
            /// </summary>
            public void mod_abf34_aec_dataRemoveAt(int index) { m_parameter["mod_abf34_aec_data"].RemoveAt(index); mod_abf34_aec_dataList.RemoveAt(index);}

            protected Parameter m_parameter = null;

            public Parameter Parameter { get { return m_parameter; } set { Initialize(value); } }

            public hdr_aec_dataClass(Parameter parameter = null)
            {
                m_parameter = null;

                if (parameter != null)
                    Initialize(parameter);
            }

            public event EventHandler Modified;

            void Initialize(Parameter parameter)
            {
                if (m_parameter != null) m_parameter.Modified -= new EventHandler(HeaderObject_Modified);

                m_parameter = parameter;

                mod_abf34_aec_dataList = new List<mod_abf34_aec_dataTypeClass>();
                // The wrapper list must be recreated before the count is assigned, because the
                // Count setter compares against it. When the child list is absent, the setter is
                // skipped and the list stays empty.
                if (m_parameter.Find("mod_abf34_aec_data") != null) mod_abf34_aec_dataCount = (UInt32)m_parameter.Find("mod_abf34_aec_data").Count;

                // Only this node's `Modified` is relayed; the per-element wrappers' events are not
                // forwarded.
                m_parameter.Modified += new EventHandler(HeaderObject_Modified);
            }
            void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (Modified != null) Modified(this, new EventArgs());
            }
        }

        /// <summary>
        /// Built from the `hdr_aec_trigger` child on each `Initialize`; its class is defined
        /// outside this file.
        /// </summary>
        public ispglobalelements.trigger_pt_type_aec_hdrClass hdr_aec_trigger;
        public mod_abf34_hdr_aec_dataTypeClass.hdr_aec_dataClass hdr_aec_data;

        protected Parameter m_parameter = null;

        public Parameter Parameter { get { return m_parameter; } set { Initialize(value); } }

        public mod_abf34_hdr_aec_dataTypeClass(Parameter parameter = null)
        {
            m_parameter = null;

            if (parameter != null)
                Initialize(parameter);
        }

        public event EventHandler Modified;

        void Initialize(Parameter parameter)
        {
            if (m_parameter != null) m_parameter.Modified -= new EventHandler(HeaderObject_Modified);

            m_parameter = parameter;

            hdr_aec_trigger = new ispglobalelements.trigger_pt_type_aec_hdrClass(m_parameter.Find("hdr_aec_trigger"));
            // Through this field the hdr aec data wrapper loads its element list during its own
            // `Initialize`, so the whole subtree is built when this object is constructed.
            hdr_aec_data = new hdr_aec_dataClass(m_parameter.Find("hdr_aec_data"));

            m_parameter.Modified += new EventHandler(HeaderObject_Modified);
        }
        void HeaderObject_Modified(object sender, EventArgs e)
        {
            if (Modified != null) Modified(this, new EventArgs());
        }
    }

    /// <summary>
    /// Pairs a drc gain trigger with a list of hdr aec entries, and is the element type of the
    /// top-level list in `chromatix_abf34_coreTypeClass`.
    /// </summary>
    public class mod_abf34_drc_gain_dataTypeClass
    {
        public class drc_gain_dataClass
        {
            List<mod_abf34_hdr_aec_dataTypeClass> mod_abf34_hdr_aec_dataList;
            /// <summary>
            /// Same resize rule as the aec list: the parameter list is resized first, then wrappers
            /// are trimmed from the end or appended for `plist[i]` until the two counts match.
            /// </summary>
            public UInt32 mod_abf34_hdr_aec_dataCount { get { return (UInt32)mod_abf34_hdr_aec_dataList.Count; } set { Parameter plist = m_parameter["mod_abf34_hdr_aec_data"]; plist.Count = (int)value; while(mod_abf34_hdr_aec_dataList.Count > plist.Count) mod_abf34_hdr_aec_dataList.RemoveAt(mod_abf34_hdr_aec_dataList.Count - 1); while(mod_abf34_hdr_aec_dataList.Count < plist.Count) mod_abf34_hdr_aec_dataList.Add(new mod_abf34_hdr_aec_dataTypeClass(plist[mod_abf34_hdr_aec_dataList.Count]));}}
            public mod_abf34_hdr_aec_dataTypeClass[] mod_abf34_hdr_aec_data { get { return mod_abf34_hdr_aec_dataList.ToArray(); } }
            /// <summary>
            /// The parameter node is inserted before the wrapper that reads `plist[index]`, so the
            /// wrapper binds to the new node.
            /// </summary>
            public void mod_abf34_hdr_aec_dataInsert(int index) { Parameter plist = m_parameter["mod_abf34_hdr_aec_data"]; plist.Insert(index); mod_abf34_hdr_aec_dataList.Insert(index, new mod_abf34_hdr_aec_dataTypeClass(plist[index])); }
            /// <summary>
            /// The order is parameter first, then wrapper, so a failure in the parameter list
            /// leaves the wrapper list as it was.
            /// </summary>
            public void mod_abf34_hdr_aec_dataRemoveAt(int index) { m_parameter["mod_abf34_hdr_aec_data"].RemoveAt(index); mod_abf34_hdr_aec_dataList.RemoveAt(index);}

            protected Parameter m_parameter = null;

            public Parameter Parameter { get { return m_parameter; } set { Initialize(value); } }

            public drc_gain_dataClass(Parameter parameter = null)
            {
                m_parameter = null;

                if (parameter != null)
                    Initialize(parameter);
            }

            public event EventHandler Modified;

            void Initialize(Parameter parameter)
            {
                if (m_parameter != null) m_parameter.Modified -= new EventHandler(HeaderObject_Modified);

                m_parameter = parameter;

                // The wrapper list is recreated before the count is assigned, because the `Count`
                // setter compares against it.
                mod_abf34_hdr_aec_dataList = new List<mod_abf34_hdr_aec_dataTypeClass>();
                // When the child list is absent, the count is never set and the wrapper list stays
                // empty. When it is present, assigning its own count back drives the setter's
                // append loop, which wraps every existing element.
                if (m_parameter.Find("mod_abf34_hdr_aec_data") != null) mod_abf34_hdr_aec_dataCount = (UInt32)m_parameter.Find("mod_abf34_hdr_aec_data").Count;

                m_parameter.Modified += new EventHandler(HeaderObject_Modified);
            }
            void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (Modified != null) Modified(this, new EventArgs());
            }
        }

        public ispglobalelements.trigger_pt_typeClass drc_gain_trigger;
        public mod_abf34_drc_gain_dataTypeClass.drc_gain_dataClass drc_gain_data;

        protected Parameter m_parameter = null;

        public Parameter Parameter { get { return m_parameter; } set { Initialize(value); } }

        public mod_abf34_drc_gain_dataTypeClass(Parameter parameter = null)
        {
            m_parameter = null;

            if (parameter != null)
                Initialize(parameter);
        }

        public event EventHandler Modified;

        void Initialize(Parameter parameter)
        {
            if (m_parameter != null) m_parameter.Modified -= new EventHandler(HeaderObject_Modified);

            m_parameter = parameter;

            drc_gain_trigger = new ispglobalelements.trigger_pt_typeClass(m_parameter.Find("drc_gain_trigger"));
            drc_gain_data = new drc_gain_dataClass(m_parameter.Find("drc_gain_data"));

            m_parameter.Modified += new EventHandler(HeaderObject_Modified);
        }
        void HeaderObject_Modified(object sender, EventArgs e)
        {
            if (Modified != null) Modified(this, new EventArgs());
        }
    }

    /// <summary>
    /// Root of the core hierarchy: a list of drc gain entries, each holding hdr aec entries, each
    /// holding aec entries with region data.
    /// </summary>
    public class chromatix_abf34_coreTypeClass
    {
        List<mod_abf34_drc_gain_dataTypeClass> mod_abf34_drc_gain_dataList;
        /// <summary>
        /// The `UInt32` is cast to `int` for `plist.Count`; in an unchecked context, values above
        /// `Int32.MaxValue` wrap to negative numbers before they reach the parameter list.
        /// </summary>
        public UInt32 mod_abf34_drc_gain_dataCount { get { return (UInt32)mod_abf34_drc_gain_dataList.Count; } set { Parameter plist = m_parameter["mod_abf34_drc_gain_data"]; plist.Count = (int)value; while(mod_abf34_drc_gain_dataList.Count > plist.Count) mod_abf34_drc_gain_dataList.RemoveAt(mod_abf34_drc_gain_dataList.Count - 1); while(mod_abf34_drc_gain_dataList.Count < plist.Count) mod_abf34_drc_gain_dataList.Add(new mod_abf34_drc_gain_dataTypeClass(plist[mod_abf34_drc_gain_dataList.Count]));}}
        /// <summary>
        /// Like the other list accessors, returns a snapshot copy taken at the time of the call.
        /// </summary>
        public mod_abf34_drc_gain_dataTypeClass[] mod_abf34_drc_gain_data { get { return mod_abf34_drc_gain_dataList.ToArray(); } }
        /// <summary>
        /// Inserting at `index` equal to the current count appends at the end, because
        /// `List.Insert` accepts that index.
        /// </summary>
        public void mod_abf34_drc_gain_dataInsert(int index) { Parameter plist = m_parameter["mod_abf34_drc_gain_data"]; plist.Insert(index); mod_abf34_drc_gain_dataList.Insert(index, new mod_abf34_drc_gain_dataTypeClass(plist[index])); }
        /// <summary>
        /// Removes from the parameter list first, then from the wrapper list, so both shift their
        /// later elements down in the same way.
        /// </summary>
        public void mod_abf34_drc_gain_dataRemoveAt(int index) { m_parameter["mod_abf34_drc_gain_data"].RemoveAt(index); mod_abf34_drc_gain_dataList.RemoveAt(index);}

        protected Parameter m_parameter = null;

        public Parameter Parameter { get { return m_parameter; } set { Initialize(value); } }

        public chromatix_abf34_coreTypeClass(Parameter parameter = null)
        {
            m_parameter = null;

            if (parameter != null)
                Initialize(parameter);
        }

        public event EventHandler Modified;

        void Initialize(Parameter parameter)
        {
            if (m_parameter != null) m_parameter.Modified -= new EventHandler(HeaderObject_Modified);

            m_parameter = parameter;

            mod_abf34_drc_gain_dataList = new List<mod_abf34_drc_gain_dataTypeClass>();
            // `Find` is called twice, once for the test and once for the count; both calls go to
            // the same freshly stored node.
            if (m_parameter.Find("mod_abf34_drc_gain_data") != null) mod_abf34_drc_gain_dataCount = (UInt32)m_parameter.Find("mod_abf34_drc_gain_data").Count;

            m_parameter.Modified += new EventHandler(HeaderObject_Modified);
        }
        void HeaderObject_Modified(object sender, EventArgs e)
        {
            if (Modified != null) Modified(this, new EventArgs());
        }
    }

    /// <summary>
    /// Wraps a separate node holding one radial anchor table and one scalar flag; it is not part of
    /// the core hierarchy.
    /// </summary>
    public class chromatix_abf34_reserveTypeClass
    {
        public class radial_anchor_tabClass
        {
            public ParameterSimpleTypeArrayHelper<Single> radial_anchor { get; private set;}

            protected Parameter m_parameter = null;

            public Parameter Parameter { get { return m_parameter; } set { Initialize(value); } }

            public radial_anchor_tabClass(Parameter parameter = null)
            {
                m_parameter = null;

                if (parameter != null)
                    Initialize(parameter);
            }

            public event EventHandler Modified;

            private void Initialize(Parameter parameter)
            {
                if (m_parameter != null) m_parameter.Modified -= new EventHandler(HeaderObject_Modified);

                m_parameter = parameter;

                // As with the other tables, a missing `radial_anchor` child reaches the helper as
                // whatever `Find` returns.
                radial_anchor = new ParameterSimpleTypeArrayHelper<Single>(m_parameter.Find("radial_anchor"));

                m_parameter.Modified += new EventHandler(HeaderObject_Modified);
            }
            private void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (Modified != null) Modified(this, new EventArgs());
            }
        }

        public radial_anchor_tabClass radial_anchor_tab;

        protected Parameter m_parameter = null;

        public Parameter Parameter { get { return m_parameter; } set { Initialize(value); } }

        public chromatix_abf34_reserveTypeClass(Parameter parameter = null)
        {
            m_parameter = null;

            if (parameter != null)
                Initialize(parameter);
        }

        public event EventHandler Modified;

        void Initialize(Parameter parameter)
        {
            if (m_parameter != null) m_parameter.Modified -= new EventHandler(HeaderObject_Modified);

            m_parameter = parameter;

            // Rebuilt on each `Initialize`, so any earlier reference to `radial_anchor_tab` stays
            // bound to the old node.
            radial_anchor_tab = new radial_anchor_tabClass(m_parameter.Find("radial_anchor_tab"));

            m_parameter.Modified += new EventHandler(HeaderObject_Modified);
        }
        void HeaderObject_Modified(object sender, EventArgs e)
        {
            if (Modified != null) Modified(this, new EventArgs());
        }

        public Parameter cross_plane_enParameter { get { return m_parameter["cross_plane_en"]; } }
        /// <summary>
        /// Read as a `UInt32` through a by-name lookup on each call, so it must be stored in the
        /// node with that type.
        /// </summary>
        public UInt32 cross_plane_en { get { return (UInt32)cross_plane_enParameter.Value; } set { cross_plane_enParameter.Value = value; } }
    }
}
