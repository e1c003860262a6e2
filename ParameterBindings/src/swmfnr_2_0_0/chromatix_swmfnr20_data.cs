/*
 * Typed wrappers over a tree of Parameter nodes, five list levels deep. The root holds a list of
 * entries; each entry pairs a trigger with a data object that holds the next list, down to
 * regional data whose properties read and write named leaf values. Each wrapper keeps one bound
 * node in m_parameter. Rebinding through the Parameter property detaches the old node's handler,
 * rebuilds the child wrappers and lists from the new node, then attaches the handler. List levels
 * keep a private List index-aligned with a node array, and each wrapper forwards its own node's
 * Modified event with itself as sender.
 */
namespace swmfnr_2_0_0
{

using System;
using System.Collections.Generic;
using RalnoZa;

/// <summary>
/// Innermost level: each property passes through to a named child of the bound node, looked up
/// again on every access, so nothing is cached and a rebind takes effect at once.
/// </summary>
public class swmfnr20_rgn_dataTypeClass
{

    /// <summary>
    /// Null until a node is bound; every accessor below dereferences it, so a wrapper must be bound
    /// before use.
    /// </summary>
    protected Parameter m_parameter;

    /// <summary>
    /// The null check lets callers create an unbound wrapper, which is what the containers do when
    /// Find returns no child node.
    /// </summary>
    public swmfnr20_rgn_dataTypeClass(Parameter parameter = null)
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
        // Rebinding goes through Initialize, so the forwarding handler moves from the old node to
        // the new one.
        set { Initialize(value); }
    }

    /// <summary>
    /// Raised with this wrapper as sender whenever the bound node raises its own Modified.
    /// </summary>
    public event EventHandler Modified;

    void Initialize(Parameter parameter)
    { 
        // Detaching first means a rebind leaves no handler on the old node, and rebinding to the
        // same node does not attach the handler twice.
        if (m_parameter != null)
        {
            m_parameter.Modified -= HeaderObject_Modified;
        }
        m_parameter = parameter;
        m_parameter.Modified += HeaderObject_Modified;
    }

    /// <summary>
    /// Skips raising when nothing has subscribed, and replaces the node as sender with this
    /// wrapper.
    /// </summary>
    void HeaderObject_Modified(object sender, EventArgs e) { if (Modified != null) { Modified(this, new EventArgs()); } }

    /// <summary>
    /// Each ...Parameter accessor exposes the raw node, for callers that need more than its Value.
    /// </summary>
    public Parameter image_registration_descriptor_typeParameter { get { return m_parameter["image_registration_descriptor_type"]; } }
    public System.UInt32 image_registration_descriptor_type
    {
        // This is an unboxing cast, so Value must hold a boxed UInt32 exactly or it throws
        // InvalidCastException; the Single properties below need a boxed Single in the same way.
        get { return (System.UInt32)image_registration_descriptor_typeParameter.Value; }
        // The value is boxed into Value as given; the wrapper applies no range check.
        set { image_registration_descriptor_typeParameter.Value = value; }
    }
    public Parameter image_registration_accuracyParameter { get { return m_parameter["image_registration_accuracy"]; } }
    public System.UInt32 image_registration_accuracy
    {
        get { return (System.UInt32)image_registration_accuracyParameter.Value; }
        set { image_registration_accuracyParameter.Value = value; }
    }
    public Parameter deghosting_strengthParameter { get { return m_parameter["deghosting_strength"]; } }
    public Single deghosting_strength
    {
        get { return (Single)deghosting_strengthParameter.Value; }
        set { deghosting_strengthParameter.Value = value; }
    }
    public Parameter local_motion_smoothing_strengthParameter { get { return m_parameter["local_motion_smoothing_strength"]; } }
    public Single local_motion_smoothing_strength
    {
        get { return (Single)local_motion_smoothing_strengthParameter.Value; }
        set { local_motion_smoothing_strengthParameter.Value = value; }
    }
    public Parameter enable_gyro_refinementParameter { get { return m_parameter["enable_gyro_refinement"]; } }
    public System.UInt32 enable_gyro_refinement
    {
        get { return (System.UInt32)enable_gyro_refinementParameter.Value; }
        set { enable_gyro_refinementParameter.Value = value; }
    }
    public Parameter dtf_Luma_strengthParameter { get { return m_parameter["dtf_Luma_strength"]; } }
    public Single dtf_Luma_strength
    {
        get { return (Single)dtf_Luma_strengthParameter.Value; }
        set { dtf_Luma_strengthParameter.Value = value; }
    }
    public Parameter dtf_Chroma_strengthParameter { get { return m_parameter["dtf_Chroma_strength"]; } }
    public Single dtf_Chroma_strength
    {
        get { return (Single)dtf_Chroma_strengthParameter.Value; }
        set { dtf_Chroma_strengthParameter.Value = value; }
    }
}

/// <summary>
/// Entry of the innermost list: pairs an AEC trigger with the regional data for that trigger point.
/// </summary>
public class mod_swmfnr20_aec_dataTypeClass
{

    /// <summary>
    /// Public fields that each Initialize replaces with new wrappers, so references a caller kept
    /// from before a rebind stay bound to the old nodes.
    /// </summary>
    public globalelements.trigger_pt_type_aecClass aec_trigger;
    public swmfnr20_rgn_dataTypeClass swmfnr20_rgn_data;
    protected Parameter m_parameter;

    public mod_swmfnr20_aec_dataTypeClass(Parameter parameter = null)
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

    void Initialize(Parameter parameter)
    { 
        if (m_parameter != null)
        {
            m_parameter.Modified -= HeaderObject_Modified;
        }
        m_parameter = parameter;

        // Find results go straight to the child constructors. If the regional-data node is
        // missing, that child is left unbound instead of failing here.
        aec_trigger = new globalelements.trigger_pt_type_aecClass(m_parameter.Find("aec_trigger"));
        swmfnr20_rgn_data = new swmfnr20_rgn_dataTypeClass(m_parameter.Find("swmfnr20_rgn_data"));
        // Attached only after the children are built, the same order every wrapper here follows.
        m_parameter.Modified += HeaderObject_Modified;
    }

    void HeaderObject_Modified(object sender, EventArgs e) { if (Modified != null) { Modified(this, new EventArgs()); } }
}

/// <summary>
/// Entry of the HDR AEC level: an HDR AEC trigger plus a nested list of AEC entries.
/// </summary>
public class mod_swmfnr20_hdr_aec_dataTypeClass
{

    /// <summary>
    /// Owns the list of AEC entries and keeps it index-aligned with the node array of the same
    /// name.
    /// </summary>
    public class hdr_aec_dataClass
    {

        protected Parameter m_parameter;
        /// <summary>
        /// Wrapper i is bound to array element i; the Count setter, Insert and RemoveAt all
        /// preserve that pairing.
        /// </summary>
        private List<mod_swmfnr20_aec_dataTypeClass> mod_swmfnr20_aec_dataList;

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

        void Initialize(Parameter parameter)
        { 
            if (m_parameter != null)
            {
                m_parameter.Modified -= HeaderObject_Modified;
            }
            m_parameter = parameter;
            // A fresh list on every bind, so wrappers from a previous bind are dropped, not
            // reused.
            mod_swmfnr20_aec_dataList = new List<mod_swmfnr20_aec_dataTypeClass>();
            // Assigning to the Count property, not the field, is what fills the list. The setter
            // indexes the array with [], so it is only used when the array exists; a missing array
            // gives 0.
            if (m_parameter.Find("mod_swmfnr20_aec_data") != null) mod_swmfnr20_aec_dataCount = (UInt32)m_parameter.Find("mod_swmfnr20_aec_data").Count;
            // Attached last, so any Modified the node raises while the list is filled is not
            // forwarded.
            m_parameter.Modified += HeaderObject_Modified;
        }

        void HeaderObject_Modified(object sender, EventArgs e) { if (Modified != null) { Modified(this, new EventArgs()); } }
        public System.UInt32 mod_swmfnr20_aec_dataCount
        {
            // Reports the mirrored list's length, which matches the array once the setter has run.
            get { return (System.UInt32)mod_swmfnr20_aec_dataList.Count; }
            set
            {
                Parameter array = m_parameter["mod_swmfnr20_aec_data"];
                // The array is resized first, and the loops then compare against array.Count read
                // back from it. The list therefore follows the size the array actually ends up
                // with, not value itself.
                array.Count = (int)value;
                // Shrinking removes from the end, so the surviving wrappers keep their bindings.
                // Example: with 4 entries, setting 1 removes wrappers 3, 2 and 1 in that order.
                while (mod_swmfnr20_aec_dataList.Count > array.Count)
                {
                    mod_swmfnr20_aec_dataList.RemoveAt(mod_swmfnr20_aec_dataList.Count - 1);
                }
                // Growing binds each new wrapper to the element at the list's current length.
                // Example: with 2 entries, setting 4 adds wrappers for array[2] and then array[3].
                while (mod_swmfnr20_aec_dataList.Count < array.Count)
                {
                    mod_swmfnr20_aec_dataList.Add(new mod_swmfnr20_aec_dataTypeClass(array[mod_swmfnr20_aec_dataList.Count]));
                }
            }
        }

        public mod_swmfnr20_aec_dataTypeClass[] mod_swmfnr20_aec_data
        {
            // List.ToArray returns a new array on each call. Replacing its slots changes nothing
            // here, but its elements are the live wrappers.
            get { return mod_swmfnr20_aec_dataList.ToArray(); }
        }

        public void mod_swmfnr20_aec_dataInsert(int index)
        {
            Parameter array = m_parameter["mod_swmfnr20_aec_data"];
            // The array is changed first so that array[index] is the new element when its wrapper
            // is built. Later wrappers keep their own nodes and move up one slot together with
            // them, so alignment holds.
            array.Insert(index);
            mod_swmfnr20_aec_dataList.Insert(index, new mod_swmfnr20_aec_dataTypeClass(array[index]));
        }

        public void mod_swmfnr20_aec_dataRemoveAt(int index)
        {
            // Removes at the same index from the array and then from the list; changing only one
            // would misalign every later wrapper with its element.
            m_parameter["mod_swmfnr20_aec_data"].RemoveAt(index);
            mod_swmfnr20_aec_dataList.RemoveAt(index);
        }
    }

    public ispglobalelements.trigger_pt_type_aec_hdrClass hdr_aec_trigger;
    public mod_swmfnr20_hdr_aec_dataTypeClass.hdr_aec_dataClass hdr_aec_data;
    protected Parameter m_parameter;

    public mod_swmfnr20_hdr_aec_dataTypeClass(Parameter parameter = null)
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

    void Initialize(Parameter parameter)
    { 
        if (m_parameter != null)
        {
            m_parameter.Modified -= HeaderObject_Modified;
        }
        m_parameter = parameter;

        hdr_aec_trigger = new ispglobalelements.trigger_pt_type_aec_hdrClass(m_parameter.Find("hdr_aec_trigger"));
        // Built from Find, so a missing hdr_aec_data node leaves this data object unbound with no
        // list of its own.
        hdr_aec_data = new mod_swmfnr20_hdr_aec_dataTypeClass.hdr_aec_dataClass(m_parameter.Find("hdr_aec_data"));
        m_parameter.Modified += HeaderObject_Modified;
    }

    void HeaderObject_Modified(object sender, EventArgs e) { if (Modified != null) { Modified(this, new EventArgs()); } }
}

/// <summary>
/// Entry of the DRC gain level: a trigger plus a nested list of HDR AEC entries.
/// </summary>
public class mod_swmfnr20_drc_gain_dataTypeClass
{

    /// <summary>
    /// Same array-mirroring list as hdr_aec_dataClass, one level up, holding HDR AEC entries.
    /// </summary>
    public class drc_gain_dataClass
    {

        protected Parameter m_parameter;
        private List<mod_swmfnr20_hdr_aec_dataTypeClass> mod_swmfnr20_hdr_aec_dataList;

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

        void Initialize(Parameter parameter)
        { 
            if (m_parameter != null)
            {
                m_parameter.Modified -= HeaderObject_Modified;
            }
            m_parameter = parameter;
            mod_swmfnr20_hdr_aec_dataList = new List<mod_swmfnr20_hdr_aec_dataTypeClass>();
            // Each entry created here builds its own trigger and nested list in its constructor,
            // so binding this node builds the whole subtree below it.
            if (m_parameter.Find("mod_swmfnr20_hdr_aec_data") != null) mod_swmfnr20_hdr_aec_dataCount = (UInt32)m_parameter.Find("mod_swmfnr20_hdr_aec_data").Count;
            m_parameter.Modified += HeaderObject_Modified;
        }

        void HeaderObject_Modified(object sender, EventArgs e) { if (Modified != null) { Modified(this, new EventArgs()); } }
        public System.UInt32 mod_swmfnr20_hdr_aec_dataCount
        {
            get { return (System.UInt32)mod_swmfnr20_hdr_aec_dataList.Count; }
            set
            {
                Parameter array = m_parameter["mod_swmfnr20_hdr_aec_data"];
                // As at every list level here, the array is resized before the list, and the list
                // then tracks array.Count.
                array.Count = (int)value;
                while (mod_swmfnr20_hdr_aec_dataList.Count > array.Count)
                {
                    mod_swmfnr20_hdr_aec_dataList.RemoveAt(mod_swmfnr20_hdr_aec_dataList.Count - 1);
                }
                while (mod_swmfnr20_hdr_aec_dataList.Count < array.Count)
                {
                    // The new entry binds its trigger and its drc_gain_data children while it is
                    // constructed.
                    mod_swmfnr20_hdr_aec_dataList.Add(new mod_swmfnr20_hdr_aec_dataTypeClass(array[mod_swmfnr20_hdr_aec_dataList.Count]));
                }
            }
        }

        public mod_swmfnr20_hdr_aec_dataTypeClass[] mod_swmfnr20_hdr_aec_data
        {
            get { return mod_swmfnr20_hdr_aec_dataList.ToArray(); }
        }

        public void mod_swmfnr20_hdr_aec_dataInsert(int index)
        {
            Parameter array = m_parameter["mod_swmfnr20_hdr_aec_data"];
            array.Insert(index);
            // The array is changed before the wrapper is built, as in the AEC list, so
            // array[index] is the fresh element.
            mod_swmfnr20_hdr_aec_dataList.Insert(index, new mod_swmfnr20_hdr_aec_dataTypeClass(array[index]));
        }

        public void mod_swmfnr20_hdr_aec_dataRemoveAt(int index)
        {
            m_parameter["mod_swmfnr20_hdr_aec_data"].RemoveAt(index);
            // Array first, then list, at the same index, so the two stay aligned.
            mod_swmfnr20_hdr_aec_dataList.RemoveAt(index);
        }
    }

    public ispglobalelements.trigger_pt_typeClass drc_gain_trigger;
    public mod_swmfnr20_drc_gain_dataTypeClass.drc_gain_dataClass drc_gain_data;
    protected Parameter m_parameter;

    public mod_swmfnr20_drc_gain_dataTypeClass(Parameter parameter = null)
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

    void Initialize(Parameter parameter)
    { 
        if (m_parameter != null)
        {
            m_parameter.Modified -= HeaderObject_Modified;
        }
        m_parameter = parameter;

        drc_gain_trigger = new ispglobalelements.trigger_pt_typeClass(m_parameter.Find("drc_gain_trigger"));
        // A missing drc_gain_data node gives an unbound data object, the same as at the other
        // entry levels.
        drc_gain_data = new mod_swmfnr20_drc_gain_dataTypeClass.drc_gain_dataClass(m_parameter.Find("drc_gain_data"));
        m_parameter.Modified += HeaderObject_Modified;
    }

    void HeaderObject_Modified(object sender, EventArgs e) { if (Modified != null) { Modified(this, new EventArgs()); } }
}

/// <summary>
/// Level above DRC gain: a total scale ratio trigger plus a list of DRC gain entries.
/// </summary>
public class mod_swmfnr20_total_scale_ratio_dataTypeClass
{

    public class total_scale_ratio_dataClass
    {

        protected Parameter m_parameter;
        private List<mod_swmfnr20_drc_gain_dataTypeClass> mod_swmfnr20_drc_gain_dataList;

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
            get { return m_parameter; }
            set { Initialize(value); }
        }

        public event EventHandler Modified;

        void Initialize(Parameter parameter)
        { 
            if (m_parameter != null)
            {
                m_parameter.Modified -= HeaderObject_Modified;
            }
            m_parameter = parameter;
            mod_swmfnr20_drc_gain_dataList = new List<mod_swmfnr20_drc_gain_dataTypeClass>();
            // Filling this list builds DRC gain entries, which in turn build the HDR AEC and AEC
            // levels below them.
            if (m_parameter.Find("mod_swmfnr20_drc_gain_data") != null) mod_swmfnr20_drc_gain_dataCount = (UInt32)m_parameter.Find("mod_swmfnr20_drc_gain_data").Count;
            m_parameter.Modified += HeaderObject_Modified;
        }

        void HeaderObject_Modified(object sender, EventArgs e) { if (Modified != null) { Modified(this, new EventArgs()); } }
        public System.UInt32 mod_swmfnr20_drc_gain_dataCount
        {
            get { return (System.UInt32)mod_swmfnr20_drc_gain_dataList.Count; }
            set
            {
                Parameter array = m_parameter["mod_swmfnr20_drc_gain_data"];
                // The array is resized first and the list then trimmed or extended to array.Count,
                // so the two lengths match afterward.
                array.Count = (int)value;
                while (mod_swmfnr20_drc_gain_dataList.Count > array.Count)
                {
                    mod_swmfnr20_drc_gain_dataList.RemoveAt(mod_swmfnr20_drc_gain_dataList.Count - 1);
                }
                while (mod_swmfnr20_drc_gain_dataList.Count < array.Count)
                {
                    mod_swmfnr20_drc_gain_dataList.Add(new mod_swmfnr20_drc_gain_dataTypeClass(array[mod_swmfnr20_drc_gain_dataList.Count]));
                }
            }
        }

        public mod_swmfnr20_drc_gain_dataTypeClass[] mod_swmfnr20_drc_gain_data
        {
            get { return mod_swmfnr20_drc_gain_dataList.ToArray(); }
        }

        public void mod_swmfnr20_drc_gain_dataInsert(int index)
        {
            Parameter array = m_parameter["mod_swmfnr20_drc_gain_data"];
            array.Insert(index);
            // The new entry wraps array[index] only after Insert has put the element there.
            mod_swmfnr20_drc_gain_dataList.Insert(index, new mod_swmfnr20_drc_gain_dataTypeClass(array[index]));
        }

        public void mod_swmfnr20_drc_gain_dataRemoveAt(int index)
        {
            m_parameter["mod_swmfnr20_drc_gain_data"].RemoveAt(index);
            // The array and the list lose the same index, so later entries stay aligned.
            mod_swmfnr20_drc_gain_dataList.RemoveAt(index);
        }
    }

    public ispglobalelements.trigger_pt_typeClass total_scale_ratio_trigger;
    public mod_swmfnr20_total_scale_ratio_dataTypeClass.total_scale_ratio_dataClass total_scale_ratio_data;
    protected Parameter m_parameter;

    public mod_swmfnr20_total_scale_ratio_dataTypeClass(Parameter parameter = null)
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

    void Initialize(Parameter parameter)
    { 
        if (m_parameter != null)
        {
            m_parameter.Modified -= HeaderObject_Modified;
        }
        m_parameter = parameter;

        total_scale_ratio_trigger = new ispglobalelements.trigger_pt_typeClass(m_parameter.Find("total_scale_ratio_trigger"));
        total_scale_ratio_data = new mod_swmfnr20_total_scale_ratio_dataTypeClass.total_scale_ratio_dataClass(m_parameter.Find("total_scale_ratio_data"));
        m_parameter.Modified += HeaderObject_Modified;
    }

    void HeaderObject_Modified(object sender, EventArgs e) { if (Modified != null) { Modified(this, new EventArgs()); } }
}

/// <summary>
/// Root of the tree: holds only the list of total scale ratio entries, with no trigger of its own.
/// </summary>
public class chromatix_swmfnr20_coreTypeClass
{

    protected Parameter m_parameter;
    private List<mod_swmfnr20_total_scale_ratio_dataTypeClass> mod_swmfnr20_total_scale_ratio_dataList;

    public chromatix_swmfnr20_coreTypeClass(Parameter parameter = null)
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

    void Initialize(Parameter parameter)
    { 
        if (m_parameter != null)
        {
            m_parameter.Modified -= HeaderObject_Modified;
        }
        m_parameter = parameter;
        mod_swmfnr20_total_scale_ratio_dataList = new List<mod_swmfnr20_total_scale_ratio_dataTypeClass>();
        // Binding the root builds wrappers for every level below, because each entry's constructor
        // binds its own children.
        if (m_parameter.Find("mod_swmfnr20_total_scale_ratio_data") != null) mod_swmfnr20_total_scale_ratio_dataCount = (UInt32)m_parameter.Find("mod_swmfnr20_total_scale_ratio_data").Count;
        m_parameter.Modified += HeaderObject_Modified;
    }

    void HeaderObject_Modified(object sender, EventArgs e) { if (Modified != null) { Modified(this, new EventArgs()); } }
    public System.UInt32 mod_swmfnr20_total_scale_ratio_dataCount
    {
        get { return (System.UInt32)mod_swmfnr20_total_scale_ratio_dataList.Count; }
        set
        {
            Parameter array = m_parameter["mod_swmfnr20_total_scale_ratio_data"];
            // Same resize-then-mirror step as the lower levels. Example: setting 0 empties both
            // the array and the list.
            array.Count = (int)value;
            while (mod_swmfnr20_total_scale_ratio_dataList.Count > array.Count)
            {
                mod_swmfnr20_total_scale_ratio_dataList.RemoveAt(mod_swmfnr20_total_scale_ratio_dataList.Count - 1);
            }
            while (mod_swmfnr20_total_scale_ratio_dataList.Count < array.Count)
            {
                mod_swmfnr20_total_scale_ratio_dataList.Add(new mod_swmfnr20_total_scale_ratio_dataTypeClass(array[mod_swmfnr20_total_scale_ratio_dataList.Count]));
            }
        }
    }

    public mod_swmfnr20_total_scale_ratio_dataTypeClass[] mod_swmfnr20_total_scale_ratio_data
    {
        // Returns a new array of the live entry wrappers; replacing its slots does not change this
        // list.
        get { return mod_swmfnr20_total_scale_ratio_dataList.ToArray(); }
    }

    public void mod_swmfnr20_total_scale_ratio_dataInsert(int index)
    {
        Parameter array = m_parameter["mod_swmfnr20_total_scale_ratio_data"];
        array.Insert(index);
        // Inserts into the node array first, then binds the new wrapper to array[index] at the
        // same list position.
        mod_swmfnr20_total_scale_ratio_dataList.Insert(index, new mod_swmfnr20_total_scale_ratio_dataTypeClass(array[index]));
    }

    public void mod_swmfnr20_total_scale_ratio_dataRemoveAt(int index)
    {
        m_parameter["mod_swmfnr20_total_scale_ratio_data"].RemoveAt(index);
        // The node array and the wrapper list are cut at the same index to keep wrapper i bound to
        // element i.
        mod_swmfnr20_total_scale_ratio_dataList.RemoveAt(index);
    }
}

}
