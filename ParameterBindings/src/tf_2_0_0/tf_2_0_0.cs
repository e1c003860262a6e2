/*
 * Wraps a tree of RalnoZa.Parameter nodes in typed classes so callers reach nested settings
 * through fields and indexes instead of child names. Nesting runs from lens_zoom_data down through
 * post-scale, pre-scale, DRC gain, HDR AEC, AEC and CCT lists to per-element pass data. Most
 * levels pair a trigger child with a data child, both found by name in Initialize. List levels
 * keep a private List of wrappers that mirrors the parameter array, and it must be changed only
 * through the Count setter, Insert and RemoveAt so that indices stay aligned. Every class with an
 * Initialize method listens to its own parameter's Modified event and raises its own Modified with
 * itself as sender.
 */
namespace tf_2_0_0
{
using System;
using System.Collections.Generic;
using RalnoZa;

/// <summary>
/// Innermost wrapper for one pass element: it holds region data and a pass_trigger enum that is
/// read and written straight through the parameter.
/// </summary>
public class mod_tf20_pass_dataTypeClass
{
    /// <summary>
    /// Built from whatever Find returns for that name and replaced on every Initialize, so a
    /// reference taken before a Parameter assignment still points at the old tree.
    /// </summary>
    public tf20_rgn_dataTypeClass tf20_rgn_data;
    
    /// <summary>
    /// Null until a parameter arrives through the constructor or the Parameter setter, and every
    /// other member reads through it.
    /// </summary>
    protected RalnoZa.Parameter m_parameter;
    // Constructor
    public mod_tf20_pass_dataTypeClass(RalnoZa.Parameter parameter = null)
    {
        // Passing null leaves the wrapper unbound: no children are built and no handler is
        // attached, so members that read m_parameter must wait until Parameter is set.
        m_parameter = null;
        if (parameter != null) this.Initialize(parameter);
    }
    
    // Property to get/set entire parameter instance
    public RalnoZa.Parameter Parameter
    {
        get { return m_parameter;}
        // Assigning rebinds the wrapper and rebuilds its children. Initialize dereferences the new
        // value, so it must not be null.
        set { this.Initialize(value); }
    }
    
    // ModifiedEvent
    public event EventHandler Modified;
    
    // Initialize class elements
    void Initialize(RalnoZa.Parameter parameter)
    {
        // Detaching before the switch stops the old parameter's later events from reaching this
        // wrapper. Removal matches because delegates for the same target and method compare equal.
        if (m_parameter != null) m_parameter.Modified -= new EventHandler(this.HeaderObject_Modified);
        m_parameter = parameter;
        tf20_rgn_data = new tf20_rgn_dataTypeClass(m_parameter.Find("tf20_rgn_data"));
        // Subscribing only after the children exist means the handler always sees a fully built
        // wrapper.
        m_parameter.Modified += new EventHandler(this.HeaderObject_Modified);
    }
    
    //  Event handler for parameter events
    private void HeaderObject_Modified(object sender, System.EventArgs e)
    {
        // The null check skips raising when there are no subscribers. The new EventArgs carries no
        // data, so subscribers learn only that the bound parameter reported a change.
        if (Modified != null)
        {
            Modified(this, new EventArgs());
        }
    }
    
    // Container elements
    public RalnoZa.Parameter pass_triggerParameter { get {return m_parameter["pass_trigger"];} }
    /// <summary>
    /// Each access looks the child up again by name through pass_triggerParameter. Reads cast Value
    /// to the enum, and writes hand the enum value to Value.
    /// </summary>
    public ispglobalelements.trigger_passEnum pass_trigger { get {return (ispglobalelements.trigger_passEnum)pass_triggerParameter.Value; } set { pass_triggerParameter.Value = value; } }
}

/// <summary>
/// Pairs a CCT trigger with cct_data, whose pass entries are reached by index rather than through a
/// cached wrapper list.
/// </summary>
public class mod_tf20_cct_dataTypeClass
{
    public ispglobalelements.trigger_pt_typeClass cct_trigger;
    /// <summary>
    /// Replaced on each Initialize; a cct_dataClass built from a null Find result stays unbound,
    /// because its constructor skips Initialize.
    /// </summary>
    public cct_dataClass cct_data;
    
    protected RalnoZa.Parameter m_parameter;
    // Constructor
    public mod_tf20_cct_dataTypeClass(RalnoZa.Parameter parameter = null)
    {
        m_parameter = null;
        if (parameter != null) this.Initialize(parameter);
    }
    
    // Property to get/set entire parameter instance
    public RalnoZa.Parameter Parameter
    {
        get { return m_parameter;}
        set { this.Initialize(value); }
    }
    
    // ModifiedEvent
    public event EventHandler Modified;
    
    // Initialize class elements
    void Initialize(RalnoZa.Parameter parameter)
    {
        if (m_parameter != null) m_parameter.Modified -= new EventHandler(this.HeaderObject_Modified);
        m_parameter = parameter;
        cct_trigger = new ispglobalelements.trigger_pt_typeClass(m_parameter.Find("cct_trigger"));
        // Children are located by name each time the parameter changes; nothing is carried over
        // from the previous binding.
        cct_data = new cct_dataClass(m_parameter.Find("cct_data"));
        m_parameter.Modified += new EventHandler(this.HeaderObject_Modified);
    }
    
    //  Event handler for parameter events
    private void HeaderObject_Modified(object sender, System.EventArgs e)
    {
        if (Modified != null)
        {
            Modified(this, new EventArgs());
        }
    }
    
    // Container elements
    public class cct_dataClass
    {
        /// <summary>
        /// An index-only view over the pass array. Unlike the list levels it keeps no wrappers, so
        /// every index read builds a fresh one.
        /// </summary>
        public mod_tf20_pass_dataClass mod_tf20_pass_data;

        protected RalnoZa.Parameter m_parameter;
        // Constructor
        public cct_dataClass(RalnoZa.Parameter parameter = null)
        {
            m_parameter = null;
            if (parameter != null) this.Initialize(parameter);
        }
        
        // Property to get/set entire parameter instance
        public RalnoZa.Parameter Parameter
        {
            get { return m_parameter;}
            set { this.Initialize(value); }
        }
        
        // ModifiedEvent
        public event EventHandler Modified;
        
        // Initialize class elements
        void Initialize(RalnoZa.Parameter parameter)
        {
            if (m_parameter != null) m_parameter.Modified -= new EventHandler(this.HeaderObject_Modified);
            m_parameter = parameter;
            // The constructor stores Find's result as it is, including null when no child of that
            // name exists.
            mod_tf20_pass_data = new mod_tf20_pass_dataClass(m_parameter.Find("mod_tf20_pass_data"));
            m_parameter.Modified += new EventHandler(this.HeaderObject_Modified);
        }
        
        //  Event handler for parameter events
        private void HeaderObject_Modified(object sender, System.EventArgs e)
        {
            if (Modified != null)
            {
                Modified(this, new EventArgs());
            }
        }
        
        /// <summary>
        /// Reads the length live from the parameter array by name, so it reflects changes made
        /// elsewhere, unlike the cached counts of the list levels.
        /// </summary>
        public uint mod_tf20_pass_dataCount { get { return (UInt32)(m_parameter["mod_tf20_pass_data"].Count); } }
        
        /// <summary>
        /// Holds no state except the array parameter, so it never drifts out of step with the
        /// array's contents.
        /// </summary>
        public class mod_tf20_pass_dataClass
        {
            public mod_tf20_pass_dataClass(RalnoZa.Parameter parameter)
            {
                m_parameter = parameter;
            }
            
            protected RalnoZa.Parameter m_parameter;
            public mod_tf20_pass_dataTypeClass this[int index]
            {
                get
                {
                    // Each read returns a new wrapper, and that wrapper subscribes its own handler
                    // to the element's Modified event. Callers that listen for changes should keep
                    // one result rather than index again. Range checking is left to the
                    // parameter's indexer.
                    return new mod_tf20_pass_dataTypeClass(m_parameter[index]);
                }
            }
            
            public RalnoZa.Parameter Parameter {get { return m_parameter;} }
        }
    }
}

/// <summary>
/// Pairs an AEC trigger with aec_data, which keeps a list of CCT wrappers kept in step with the
/// parameter array.
/// </summary>
public class mod_tf20_aec_dataTypeClass
{
    public globalelements.trigger_pt_type_aecClass aec_trigger;
    public aec_dataClass aec_data;
    
    protected RalnoZa.Parameter m_parameter;
    // Constructor
    public mod_tf20_aec_dataTypeClass(RalnoZa.Parameter parameter = null)
    {
        m_parameter = null;
        if (parameter != null) this.Initialize(parameter);
    }
    
    // Property to get/set entire parameter instance
    public RalnoZa.Parameter Parameter
    {
        get { return m_parameter;}
        set { this.Initialize(value); }
    }
    
    // ModifiedEvent
    public event EventHandler Modified;
    
    // Initialize class elements
    void Initialize(RalnoZa.Parameter parameter)
    {
        if (m_parameter != null) m_parameter.Modified -= new EventHandler(this.HeaderObject_Modified);
        m_parameter = parameter;
        aec_trigger = new globalelements.trigger_pt_type_aecClass(m_parameter.Find("aec_trigger"));
        // A missing aec_data child gives aec_dataClass a null parameter, so its list stays
        // uninitialized.
        aec_data = new aec_dataClass(m_parameter.Find("aec_data"));
        m_parameter.Modified += new EventHandler(this.HeaderObject_Modified);
    }
    
    //  Event handler for parameter events
    private void HeaderObject_Modified(object sender, System.EventArgs e)
    {
        if (Modified != null)
        {
            Modified(this, new EventArgs());
        }
    }
    
    // Container elements
    public class aec_dataClass
    {
        // Array accessor workaround
        private List<mod_tf20_cct_dataTypeClass> mod_tf20_cct_dataList;

        /// <summary>
        /// The array child is reached by the name mod_tf20_cct_data on every Count set, Insert and
        /// RemoveAt.
        /// </summary>
        protected RalnoZa.Parameter m_parameter;
        // Constructor
        public aec_dataClass(RalnoZa.Parameter parameter = null)
        {
            m_parameter = null;
            if (parameter != null) this.Initialize(parameter);
        }
        
        // Property to get/set entire parameter instance
        public RalnoZa.Parameter Parameter
        {
            get { return m_parameter;}
            set { this.Initialize(value); }
        }
        
        // ModifiedEvent
        public event EventHandler Modified;
        
        // Initialize class elements
        void Initialize(RalnoZa.Parameter parameter)
        {
            if (m_parameter != null) m_parameter.Modified -= new EventHandler(this.HeaderObject_Modified);
            m_parameter = parameter;
            // Starting with an empty list lets the count assignment below build wrappers from
            // index 0. Reusing the old list would keep wrappers bound to elements of the previous
            // parameter.
            mod_tf20_cct_dataList = new List<mod_tf20_cct_dataTypeClass>();
            // Setting the count property here builds one wrapper per existing element; when the
            // child is absent the count is 0, and the setter, which indexes m_parameter by that
            // name, is skipped.
            if (m_parameter.Find("mod_tf20_cct_data") != null) mod_tf20_cct_dataCount = (uint)m_parameter.Find("mod_tf20_cct_data").Count;
            // Array.Count is assigned during the count step above, and this handler is attached
            // afterwards, so any Modified raised by that assignment is not forwarded.
            m_parameter.Modified += new EventHandler(this.HeaderObject_Modified);
        }
        
        //  Event handler for parameter events
        private void HeaderObject_Modified(object sender, System.EventArgs e)
        {
            if (Modified != null)
            {
                Modified(this, new EventArgs());
            }
        }
        
        /// <summary>
        /// The list length matches the parameter array only while changes go through this setter,
        /// Insert and RemoveAt. The getter reads the cached list, not the parameter.
        /// </summary>
        public uint mod_tf20_cct_dataCount
        {
            get { return (UInt32)mod_tf20_cct_dataList.Count; }
            set
            {
                RalnoZa.Parameter array = m_parameter["mod_tf20_cct_data"];
                // Under the default unchecked conversion, values above int.MaxValue become
                // negative before they reach the parameter.
                array.Count = (int)value;
                // Both loops compare against array.Count read after the assignment, so the list
                // follows the length the parameter holds. Example: with 3 wrappers and a value of
                // 1, the two trailing wrappers are dropped, and the first keeps its binding.
                while (mod_tf20_cct_dataList.Count > array.Count)
                {
                    mod_tf20_cct_dataList.RemoveAt(mod_tf20_cct_dataList.Count - 1);
                }
                while (mod_tf20_cct_dataList.Count < array.Count)
                {
                    // The list's current Count is the next array index. Example: growing from 1 to
                    // 4 appends wrappers for array[1], array[2] and array[3]. Setting the same
                    // count changes nothing.
                    mod_tf20_cct_dataList.Add(new mod_tf20_cct_dataTypeClass(array[mod_tf20_cct_dataList.Count]));
                }
            }
        }
        public mod_tf20_cct_dataTypeClass[] mod_tf20_cct_data
        {
            // ToArray returns a new array on each call. Replacing its slots leaves the list
            // unchanged, but the wrappers inside are the same objects.
            get { return mod_tf20_cct_dataList.ToArray(); }
        }
        public void mod_tf20_cct_dataInsert(int index)
        {
            RalnoZa.Parameter array = m_parameter["mod_tf20_cct_data"];
            // The parameter is inserted first so that array[index] is the new element. Its wrapper
            // then goes to the same index; for example, inserting at 1 into 3 entries moves old
            // entries 1 and 2 to positions 2 and 3 on both sides.
            array.Insert(index);
            mod_tf20_cct_dataList.Insert(index, new mod_tf20_cct_dataTypeClass(array[index]));
        }
        public void mod_tf20_cct_dataRemoveAt(int index)
        {
            // The parameter is removed first, so if that throws, the list is untouched and still
            // matches. The remaining wrappers keep their element bindings and are not rebuilt.
            m_parameter["mod_tf20_cct_data"].RemoveAt(index);
            mod_tf20_cct_dataList.RemoveAt(index);
        }
    }
}

/// <summary>
/// Pairs an HDR AEC trigger with hdr_aec_data, a cached list of AEC-level wrappers.
/// </summary>
public class mod_tf20_hdr_aec_dataTypeClass
{
    public ispglobalelements.trigger_pt_type_aec_hdrClass hdr_aec_trigger;
    public hdr_aec_dataClass hdr_aec_data;
    
    protected RalnoZa.Parameter m_parameter;
    // Constructor
    public mod_tf20_hdr_aec_dataTypeClass(RalnoZa.Parameter parameter = null)
    {
        m_parameter = null;
        if (parameter != null) this.Initialize(parameter);
    }
    
    // Property to get/set entire parameter instance
    public RalnoZa.Parameter Parameter
    {
        get { return m_parameter;}
        set { this.Initialize(value); }
    }
    
    // ModifiedEvent
    public event EventHandler Modified;
    
    // Initialize class elements
    void Initialize(RalnoZa.Parameter parameter)
    {
        if (m_parameter != null) m_parameter.Modified -= new EventHandler(this.HeaderObject_Modified);
        m_parameter = parameter;
        hdr_aec_trigger = new ispglobalelements.trigger_pt_type_aec_hdrClass(m_parameter.Find("hdr_aec_trigger"));
        // Built after the trigger, from the child named hdr_aec_data. A null result leaves that
        // wrapper unbound.
        hdr_aec_data = new hdr_aec_dataClass(m_parameter.Find("hdr_aec_data"));
        m_parameter.Modified += new EventHandler(this.HeaderObject_Modified);
    }
    
    //  Event handler for parameter events
    private void HeaderObject_Modified(object sender, System.EventArgs e)
    {
        if (Modified != null)
        {
            Modified(this, new EventArgs());
        }
    }
    
    // Container elements
    public class hdr_aec_dataClass
    {
        // Array accessor workaround
        private List<mod_tf20_aec_dataTypeClass> mod_tf20_aec_dataList;

        /// <summary>
        /// Reached only through its Parameter property and the list members below; nothing else
        /// reads it.
        /// </summary>
        protected RalnoZa.Parameter m_parameter;
        // Constructor
        public hdr_aec_dataClass(RalnoZa.Parameter parameter = null)
        {
            m_parameter = null;
            if (parameter != null) this.Initialize(parameter);
        }
        
        // Property to get/set entire parameter instance
        public RalnoZa.Parameter Parameter
        {
            get { return m_parameter;}
            set { this.Initialize(value); }
        }
        
        // ModifiedEvent
        public event EventHandler Modified;
        
        // Initialize class elements
        void Initialize(RalnoZa.Parameter parameter)
        {
            if (m_parameter != null) m_parameter.Modified -= new EventHandler(this.HeaderObject_Modified);
            m_parameter = parameter;
            // A rebind discards every cached AEC wrapper and builds new ones. The discarded
            // wrappers remain subscribed to their old elements.
            mod_tf20_aec_dataList = new List<mod_tf20_aec_dataTypeClass>();
            // Find runs twice with the same name. When the child is missing, the setter is skipped
            // and the list stays empty.
            if (m_parameter.Find("mod_tf20_aec_data") != null) mod_tf20_aec_dataCount = (uint)m_parameter.Find("mod_tf20_aec_data").Count;
            m_parameter.Modified += new EventHandler(this.HeaderObject_Modified);
        }
        
        //  Event handler for parameter events
        private void HeaderObject_Modified(object sender, System.EventArgs e)
        {
            if (Modified != null)
            {
                Modified(this, new EventArgs());
            }
        }
        
        /// <summary>
        /// The getter costs no parameter lookup because it reports the cached list's length.
        /// </summary>
        public uint mod_tf20_aec_dataCount
        {
            get { return (UInt32)mod_tf20_aec_dataList.Count; }
            set
            {
                RalnoZa.Parameter array = m_parameter["mod_tf20_aec_data"];
                // Shrinking runs before growing, and at most one of the two loops does any work
                // for a given value.
                array.Count = (int)value;
                while (mod_tf20_aec_dataList.Count > array.Count)
                {
                    mod_tf20_aec_dataList.RemoveAt(mod_tf20_aec_dataList.Count - 1);
                }
                while (mod_tf20_aec_dataList.Count < array.Count)
                {
                    // Each new AEC wrapper builds its own trigger and aec_data children, so
                    // growing this list also builds the CCT lists beneath it.
                    mod_tf20_aec_dataList.Add(new mod_tf20_aec_dataTypeClass(array[mod_tf20_aec_dataList.Count]));
                }
            }
        }
        public mod_tf20_aec_dataTypeClass[] mod_tf20_aec_data
        {
            // Callers get a snapshot; later Count changes, inserts and removals are not reflected
            // in an array already returned.
            get { return mod_tf20_aec_dataList.ToArray(); }
        }
        public void mod_tf20_aec_dataInsert(int index)
        {
            RalnoZa.Parameter array = m_parameter["mod_tf20_aec_data"];
            // The parameter's Insert receives only the position, and the new element is read back
            // through the indexer for the wrapper.
            array.Insert(index);
            mod_tf20_aec_dataList.Insert(index, new mod_tf20_aec_dataTypeClass(array[index]));
        }
        public void mod_tf20_aec_dataRemoveAt(int index)
        {
            // The same index is used on both sides, which holds only while the list and the array
            // are aligned.
            m_parameter["mod_tf20_aec_data"].RemoveAt(index);
            mod_tf20_aec_dataList.RemoveAt(index);
        }
    }
}

// DRC gain settings
public class mod_tf20_drc_gain_dataTypeClass
{
    /// <summary>
    /// Bound to the child named drc_gain_trigger; replaced whenever Parameter is assigned.
    /// </summary>
    public ispglobalelements.trigger_pt_typeClass drc_gain_trigger;
    public drc_gain_dataClass drc_gain_data;
    
    protected RalnoZa.Parameter m_parameter;
    // Constructor
    public mod_tf20_drc_gain_dataTypeClass(RalnoZa.Parameter parameter = null)
    {
        m_parameter = null;
        if (parameter != null) this.Initialize(parameter);
    }
    
    // Property to get/set entire parameter instance
    public RalnoZa.Parameter Parameter
    {
        get { return m_parameter;}
        set { this.Initialize(value); }
    }
    
    // ModifiedEvent
    public event EventHandler Modified;
    
    // Initialize class elements
    void Initialize(RalnoZa.Parameter parameter)
    {
        if (m_parameter != null) m_parameter.Modified -= new EventHandler(this.HeaderObject_Modified);
        m_parameter = parameter;
        drc_gain_trigger = new ispglobalelements.trigger_pt_typeClass(m_parameter.Find("drc_gain_trigger"));
        // drc_gain_data wraps a list of HDR AEC wrappers, so binding here builds the whole HDR
        // AEC, AEC and CCT tree below it.
        drc_gain_data = new drc_gain_dataClass(m_parameter.Find("drc_gain_data"));
        m_parameter.Modified += new EventHandler(this.HeaderObject_Modified);
    }
    
    //  Event handler for parameter events
    private void HeaderObject_Modified(object sender, System.EventArgs e)
    {
        if (Modified != null)
        {
            Modified(this, new EventArgs());
        }
    }
    
    // Container elements
    public class drc_gain_dataClass
    {
        // Array accessor workaround
        private List<mod_tf20_hdr_aec_dataTypeClass> mod_tf20_hdr_aec_dataList;

        /// <summary>
        /// Null when the outer Find found no drc_gain_data child; the list members then have
        /// nothing to index.
        /// </summary>
        protected RalnoZa.Parameter m_parameter;
        // Constructor
        public drc_gain_dataClass(RalnoZa.Parameter parameter = null)
        {
            m_parameter = null;
            if (parameter != null) this.Initialize(parameter);
        }
        
        // Property to get/set entire parameter instance
        public RalnoZa.Parameter Parameter
        {
            get { return m_parameter;}
            set { this.Initialize(value); }
        }
        
        // ModifiedEvent
        public event EventHandler Modified;
        
        // Initialize class elements
        void Initialize(RalnoZa.Parameter parameter)
        {
            if (m_parameter != null) m_parameter.Modified -= new EventHandler(this.HeaderObject_Modified);
            m_parameter = parameter;
            // A fresh list on each Initialize keeps wrappers from a previous binding out of the
            // new one.
            mod_tf20_hdr_aec_dataList = new List<mod_tf20_hdr_aec_dataTypeClass>();
            // The existing element count is copied into the Count setter, which reassigns the same
            // length to the parameter before building wrappers.
            if (m_parameter.Find("mod_tf20_hdr_aec_data") != null) mod_tf20_hdr_aec_dataCount = (uint)m_parameter.Find("mod_tf20_hdr_aec_data").Count;
            m_parameter.Modified += new EventHandler(this.HeaderObject_Modified);
        }
        
        //  Event handler for parameter events
        private void HeaderObject_Modified(object sender, System.EventArgs e)
        {
            if (Modified != null)
            {
                Modified(this, new EventArgs());
            }
        }
        
        /// <summary>
        /// Getter and setter disagree only if the array is resized directly on the parameter
        /// instead of through this class.
        /// </summary>
        public uint mod_tf20_hdr_aec_dataCount
        {
            get { return (UInt32)mod_tf20_hdr_aec_dataList.Count; }
            set
            {
                RalnoZa.Parameter array = m_parameter["mod_tf20_hdr_aec_data"];
                // Example: a value of 0 empties both the parameter array and the list.
                array.Count = (int)value;
                while (mod_tf20_hdr_aec_dataList.Count > array.Count)
                {
                    mod_tf20_hdr_aec_dataList.RemoveAt(mod_tf20_hdr_aec_dataList.Count - 1);
                }
                while (mod_tf20_hdr_aec_dataList.Count < array.Count)
                {
                    // New wrappers are appended in array order, so list position i wraps array[i].
                    mod_tf20_hdr_aec_dataList.Add(new mod_tf20_hdr_aec_dataTypeClass(array[mod_tf20_hdr_aec_dataList.Count]));
                }
            }
        }
        public mod_tf20_hdr_aec_dataTypeClass[] mod_tf20_hdr_aec_data
        {
            // Empty when Initialize found no child of that name.
            get { return mod_tf20_hdr_aec_dataList.ToArray(); }
        }
        public void mod_tf20_hdr_aec_dataInsert(int index)
        {
            RalnoZa.Parameter array = m_parameter["mod_tf20_hdr_aec_data"];
            // Valid positions are those the parameter's Insert accepts; the list insert uses the
            // same index right after.
            array.Insert(index);
            mod_tf20_hdr_aec_dataList.Insert(index, new mod_tf20_hdr_aec_dataTypeClass(array[index]));
        }
        public void mod_tf20_hdr_aec_dataRemoveAt(int index)
        {
            // Only the wrapper at that position is dropped; later wrappers shift down by one
            // alongside their elements.
            m_parameter["mod_tf20_hdr_aec_data"].RemoveAt(index);
            mod_tf20_hdr_aec_dataList.RemoveAt(index);
        }
    }
}

// Pre-scaler ratio dependent settings
public class mod_tf20_pre_scale_ratio_dataTypeClass
{
    /// <summary>
    /// Holds the pre-scale trigger; its type is shared with the DRC gain and lens zoom levels.
    /// </summary>
    public ispglobalelements.trigger_pt_typeClass pre_scale_ratio_trigger;
    public pre_scale_ratio_dataClass pre_scale_ratio_data;
    
    protected RalnoZa.Parameter m_parameter;
    // Constructor
    public mod_tf20_pre_scale_ratio_dataTypeClass(RalnoZa.Parameter parameter = null)
    {
        m_parameter = null;
        if (parameter != null) this.Initialize(parameter);
    }
    
    // Property to get/set entire parameter instance
    public RalnoZa.Parameter Parameter
    {
        get { return m_parameter;}
        set { this.Initialize(value); }
    }
    
    // ModifiedEvent
    public event EventHandler Modified;
    
    // Initialize class elements
    void Initialize(RalnoZa.Parameter parameter)
    {
        if (m_parameter != null) m_parameter.Modified -= new EventHandler(this.HeaderObject_Modified);
        m_parameter = parameter;
        pre_scale_ratio_trigger = new ispglobalelements.trigger_pt_typeClass(m_parameter.Find("pre_scale_ratio_trigger"));
        // pre_scale_ratio_data holds the DRC gain list for this pre-scale entry.
        pre_scale_ratio_data = new pre_scale_ratio_dataClass(m_parameter.Find("pre_scale_ratio_data"));
        m_parameter.Modified += new EventHandler(this.HeaderObject_Modified);
    }
    
    //  Event handler for parameter events
    private void HeaderObject_Modified(object sender, System.EventArgs e)
    {
        if (Modified != null)
        {
            Modified(this, new EventArgs());
        }
    }
    
    // Container elements
    public class pre_scale_ratio_dataClass
    {
        // Array accessor workaround
        private List<mod_tf20_drc_gain_dataTypeClass> mod_tf20_drc_gain_dataList;

        /// <summary>
        /// Stays null if the enclosing wrapper's Find returned null, because the constructor then
        /// skips Initialize.
        /// </summary>
        protected RalnoZa.Parameter m_parameter;
        // Constructor
        public pre_scale_ratio_dataClass(RalnoZa.Parameter parameter = null)
        {
            m_parameter = null;
            if (parameter != null) this.Initialize(parameter);
        }
        
        // Property to get/set entire parameter instance
        public RalnoZa.Parameter Parameter
        {
            get { return m_parameter;}
            set { this.Initialize(value); }
        }
        
        // ModifiedEvent
        public event EventHandler Modified;
        
        // Initialize class elements
        void Initialize(RalnoZa.Parameter parameter)
        {
            if (m_parameter != null) m_parameter.Modified -= new EventHandler(this.HeaderObject_Modified);
            m_parameter = parameter;
            // Old DRC gain wrappers are dropped from the list here but not unsubscribed from their
            // elements.
            mod_tf20_drc_gain_dataList = new List<mod_tf20_drc_gain_dataTypeClass>();
            // Rebuilding through the Count setter means every DRC gain wrapper, and everything it
            // contains, is constructed during this call.
            if (m_parameter.Find("mod_tf20_drc_gain_data") != null) mod_tf20_drc_gain_dataCount = (uint)m_parameter.Find("mod_tf20_drc_gain_data").Count;
            m_parameter.Modified += new EventHandler(this.HeaderObject_Modified);
        }
        
        //  Event handler for parameter events
        private void HeaderObject_Modified(object sender, System.EventArgs e)
        {
            if (Modified != null)
            {
                Modified(this, new EventArgs());
            }
        }
        
        /// <summary>
        /// Reports the cached list length as an unsigned count.
        /// </summary>
        public uint mod_tf20_drc_gain_dataCount
        {
            get { return (UInt32)mod_tf20_drc_gain_dataList.Count; }
            set
            {
                RalnoZa.Parameter array = m_parameter["mod_tf20_drc_gain_data"];
                // The parameter is resized first, and the list follows its resulting Count.
                array.Count = (int)value;
                while (mod_tf20_drc_gain_dataList.Count > array.Count)
                {
                    mod_tf20_drc_gain_dataList.RemoveAt(mod_tf20_drc_gain_dataList.Count - 1);
                }
                while (mod_tf20_drc_gain_dataList.Count < array.Count)
                {
                    // array[list.Count] is the first element that has no wrapper yet.
                    mod_tf20_drc_gain_dataList.Add(new mod_tf20_drc_gain_dataTypeClass(array[mod_tf20_drc_gain_dataList.Count]));
                }
            }
        }
        public mod_tf20_drc_gain_dataTypeClass[] mod_tf20_drc_gain_data
        {
            // Element order matches the parameter array's order.
            get { return mod_tf20_drc_gain_dataList.ToArray(); }
        }
        public void mod_tf20_drc_gain_dataInsert(int index)
        {
            RalnoZa.Parameter array = m_parameter["mod_tf20_drc_gain_data"];
            // After the parameter Insert, array[index] is the new element that gets wrapped.
            array.Insert(index);
            mod_tf20_drc_gain_dataList.Insert(index, new mod_tf20_drc_gain_dataTypeClass(array[index]));
        }
        public void mod_tf20_drc_gain_dataRemoveAt(int index)
        {
            // The order keeps the list unchanged if the parameter removal throws.
            m_parameter["mod_tf20_drc_gain_data"].RemoveAt(index);
            mod_tf20_drc_gain_dataList.RemoveAt(index);
        }
    }
}

// Post-scaler ratio dependent settings
public class mod_tf20_post_scale_ratio_dataTypeClass
{
    /// <summary>
    /// Holds the post-scale trigger; pre-scale entries hang below it through post_scale_ratio_data.
    /// </summary>
    public ispglobalelements.trigger_pt_typeClass post_scale_ratio_trigger;
    public post_scale_ratio_dataClass post_scale_ratio_data;
    
    protected RalnoZa.Parameter m_parameter;
    // Constructor
    public mod_tf20_post_scale_ratio_dataTypeClass(RalnoZa.Parameter parameter = null)
    {
        m_parameter = null;
        if (parameter != null) this.Initialize(parameter);
    }
    
    // Property to get/set entire parameter instance
    public RalnoZa.Parameter Parameter
    {
        get { return m_parameter;}
        set { this.Initialize(value); }
    }
    
    // ModifiedEvent
    public event EventHandler Modified;
    
    // Initialize class elements
    void Initialize(RalnoZa.Parameter parameter)
    {
        if (m_parameter != null) m_parameter.Modified -= new EventHandler(this.HeaderObject_Modified);
        m_parameter = parameter;
        post_scale_ratio_trigger = new ispglobalelements.trigger_pt_typeClass(m_parameter.Find("post_scale_ratio_trigger"));
        // Found by name after the trigger; each post-scale entry owns its own pre-scale list.
        post_scale_ratio_data = new post_scale_ratio_dataClass(m_parameter.Find("post_scale_ratio_data"));
        m_parameter.Modified += new EventHandler(this.HeaderObject_Modified);
    }
    
    //  Event handler for parameter events
    private void HeaderObject_Modified(object sender, System.EventArgs e)
    {
        if (Modified != null)
        {
            Modified(this, new EventArgs());
        }
    }
    
    // Container elements
    public class post_scale_ratio_dataClass
    {
        // Array accessor workaround
        private List<mod_tf20_pre_scale_ratio_dataTypeClass> mod_tf20_pre_scale_ratio_dataList;

        /// <summary>
        /// Bound once per Initialize and read by every list member below.
        /// </summary>
        protected RalnoZa.Parameter m_parameter;
        // Constructor
        public post_scale_ratio_dataClass(RalnoZa.Parameter parameter = null)
        {
            m_parameter = null;
            if (parameter != null) this.Initialize(parameter);
        }
        
        // Property to get/set entire parameter instance
        public RalnoZa.Parameter Parameter
        {
            get { return m_parameter;}
            set { this.Initialize(value); }
        }
        
        // ModifiedEvent
        public event EventHandler Modified;
        
        // Initialize class elements
        void Initialize(RalnoZa.Parameter parameter)
        {
            if (m_parameter != null) m_parameter.Modified -= new EventHandler(this.HeaderObject_Modified);
            m_parameter = parameter;
            // Cleared on rebind so that indices restart at 0 against the new array.
            mod_tf20_pre_scale_ratio_dataList = new List<mod_tf20_pre_scale_ratio_dataTypeClass>();
            // Skips building when no mod_tf20_pre_scale_ratio_data child exists, leaving a count
            // of 0.
            if (m_parameter.Find("mod_tf20_pre_scale_ratio_data") != null) mod_tf20_pre_scale_ratio_dataCount = (uint)m_parameter.Find("mod_tf20_pre_scale_ratio_data").Count;
            m_parameter.Modified += new EventHandler(this.HeaderObject_Modified);
        }
        
        //  Event handler for parameter events
        private void HeaderObject_Modified(object sender, System.EventArgs e)
        {
            if (Modified != null)
            {
                Modified(this, new EventArgs());
            }
        }
        
        /// <summary>
        /// Assigning it resizes the parameter array as well as the wrapper list.
        /// </summary>
        public uint mod_tf20_pre_scale_ratio_dataCount
        {
            get { return (UInt32)mod_tf20_pre_scale_ratio_dataList.Count; }
            set
            {
                RalnoZa.Parameter array = m_parameter["mod_tf20_pre_scale_ratio_data"];
                // The uint value is cast to int before it reaches the parameter's Count.
                array.Count = (int)value;
                while (mod_tf20_pre_scale_ratio_dataList.Count > array.Count)
                {
                    mod_tf20_pre_scale_ratio_dataList.RemoveAt(mod_tf20_pre_scale_ratio_dataList.Count - 1);
                }
                while (mod_tf20_pre_scale_ratio_dataList.Count < array.Count)
                {
                    // Appending continues until the list length equals the array length.
                    mod_tf20_pre_scale_ratio_dataList.Add(new mod_tf20_pre_scale_ratio_dataTypeClass(array[mod_tf20_pre_scale_ratio_dataList.Count]));
                }
            }
        }
        public mod_tf20_pre_scale_ratio_dataTypeClass[] mod_tf20_pre_scale_ratio_data
        {
            // Each call allocates a new array of the current wrappers.
            get { return mod_tf20_pre_scale_ratio_dataList.ToArray(); }
        }
        public void mod_tf20_pre_scale_ratio_dataInsert(int index)
        {
            RalnoZa.Parameter array = m_parameter["mod_tf20_pre_scale_ratio_data"];
            // The parameter side is changed before the wrapper list, so the new element exists
            // when its wrapper is built.
            array.Insert(index);
            mod_tf20_pre_scale_ratio_dataList.Insert(index, new mod_tf20_pre_scale_ratio_dataTypeClass(array[index]));
        }
        public void mod_tf20_pre_scale_ratio_dataRemoveAt(int index)
        {
            // RemoveAt on both sides uses one index, keeping positions paired.
            m_parameter["mod_tf20_pre_scale_ratio_data"].RemoveAt(index);
            mod_tf20_pre_scale_ratio_dataList.RemoveAt(index);
        }
    }
}

// Lens and zoom ratio dependent settings
public class mod_tf20_lens_zoom_dataTypeClass
{
    /// <summary>
    /// Top of this tree: the lens zoom trigger plus a list of post-scale entries.
    /// </summary>
    public ispglobalelements.trigger_pt_typeClass lens_zoom_trigger;
    public lens_zoom_dataClass lens_zoom_data;
    
    protected RalnoZa.Parameter m_parameter;
    // Constructor
    public mod_tf20_lens_zoom_dataTypeClass(RalnoZa.Parameter parameter = null)
    {
        m_parameter = null;
        if (parameter != null) this.Initialize(parameter);
    }
    
    // Property to get/set entire parameter instance
    public RalnoZa.Parameter Parameter
    {
        get { return m_parameter;}
        set { this.Initialize(value); }
    }
    
    // ModifiedEvent
    public event EventHandler Modified;
    
    // Initialize class elements
    void Initialize(RalnoZa.Parameter parameter)
    {
        if (m_parameter != null) m_parameter.Modified -= new EventHandler(this.HeaderObject_Modified);
        m_parameter = parameter;
        lens_zoom_trigger = new ispglobalelements.trigger_pt_typeClass(m_parameter.Find("lens_zoom_trigger"));
        // Binding here builds wrappers for every post-scale, pre-scale, DRC gain, HDR AEC, AEC and
        // CCT entry found beneath it.
        lens_zoom_data = new lens_zoom_dataClass(m_parameter.Find("lens_zoom_data"));
        m_parameter.Modified += new EventHandler(this.HeaderObject_Modified);
    }
    
    //  Event handler for parameter events
    private void HeaderObject_Modified(object sender, System.EventArgs e)
    {
        if (Modified != null)
        {
            Modified(this, new EventArgs());
        }
    }
    
    // Container elements
    public class lens_zoom_dataClass
    {
        // Array accessor workaround
        private List<mod_tf20_post_scale_ratio_dataTypeClass> mod_tf20_post_scale_ratio_dataList;

        /// <summary>
        /// The post-scale array is looked up on it by name in each list member.
        /// </summary>
        protected RalnoZa.Parameter m_parameter;
        // Constructor
        public lens_zoom_dataClass(RalnoZa.Parameter parameter = null)
        {
            m_parameter = null;
            if (parameter != null) this.Initialize(parameter);
        }
        
        // Property to get/set entire parameter instance
        public RalnoZa.Parameter Parameter
        {
            get { return m_parameter;}
            set { this.Initialize(value); }
        }
        
        // ModifiedEvent
        public event EventHandler Modified;
        
        // Initialize class elements
        void Initialize(RalnoZa.Parameter parameter)
        {
            if (m_parameter != null) m_parameter.Modified -= new EventHandler(this.HeaderObject_Modified);
            m_parameter = parameter;
            // A fresh list ensures every post-scale wrapper is built against this parameter.
            mod_tf20_post_scale_ratio_dataList = new List<mod_tf20_post_scale_ratio_dataTypeClass>();
            // The count copied from the existing child drives the Count setter, which creates one
            // wrapper per element.
            if (m_parameter.Find("mod_tf20_post_scale_ratio_data") != null) mod_tf20_post_scale_ratio_dataCount = (uint)m_parameter.Find("mod_tf20_post_scale_ratio_data").Count;
            m_parameter.Modified += new EventHandler(this.HeaderObject_Modified);
        }
        
        //  Event handler for parameter events
        private void HeaderObject_Modified(object sender, System.EventArgs e)
        {
            if (Modified != null)
            {
                Modified(this, new EventArgs());
            }
        }
        
        /// <summary>
        /// Kept equal to the array length by the setter, Insert and RemoveAt.
        /// </summary>
        public uint mod_tf20_post_scale_ratio_dataCount
        {
            get { return (UInt32)mod_tf20_post_scale_ratio_dataList.Count; }
            set
            {
                RalnoZa.Parameter array = m_parameter["mod_tf20_post_scale_ratio_data"];
                // Example: a value of 2 on an array of 5 trims the parameter to 2, and the loop
                // drops three wrappers.
                array.Count = (int)value;
                while (mod_tf20_post_scale_ratio_dataList.Count > array.Count)
                {
                    mod_tf20_post_scale_ratio_dataList.RemoveAt(mod_tf20_post_scale_ratio_dataList.Count - 1);
                }
                while (mod_tf20_post_scale_ratio_dataList.Count < array.Count)
                {
                    // Each post-scale wrapper appended here binds its own pre-scale list in its
                    // constructor.
                    mod_tf20_post_scale_ratio_dataList.Add(new mod_tf20_post_scale_ratio_dataTypeClass(array[mod_tf20_post_scale_ratio_dataList.Count]));
                }
            }
        }
        public mod_tf20_post_scale_ratio_dataTypeClass[] mod_tf20_post_scale_ratio_data
        {
            // A copy of the list, so callers cannot add or remove entries through it.
            get { return mod_tf20_post_scale_ratio_dataList.ToArray(); }
        }
        public void mod_tf20_post_scale_ratio_dataInsert(int index)
        {
            RalnoZa.Parameter array = m_parameter["mod_tf20_post_scale_ratio_data"];
            // The new element is wrapped only after the parameter has created it at that position.
            array.Insert(index);
            mod_tf20_post_scale_ratio_dataList.Insert(index, new mod_tf20_post_scale_ratio_dataTypeClass(array[index]));
        }
        public void mod_tf20_post_scale_ratio_dataRemoveAt(int index)
        {
            // The parameter removal runs first, then the wrapper at the same index is dropped.
            m_parameter["mod_tf20_post_scale_ratio_data"].RemoveAt(index);
            mod_tf20_post_scale_ratio_dataList.RemoveAt(index);
        }
    }
}
}
