/*
 * Wraps a tree of RalnoZa.Parameter nodes in typed classes, so callers can read and write named
 * settings as uint properties, handle repeated sub-tables as lists of wrappers, and listen to one
 * Modified event per wrapper. Each class is bound to a node through its constructor or its
 * Parameter setter. Initialize unhooks the old node, stores the new one, builds child wrappers
 * from named children found with Find, then hooks the new node's Modified event and re-raises it
 * with the wrapper as sender. The types nest: post-scale entries hold pre-scale entries, which
 * hold DRC gain, then HDR AEC, AEC and CCT entries, each pairing a trigger with data, down to the
 * region settings. The array holders keep their wrapper list index-aligned with the node's
 * elements through Count, Insert and RemoveAt.
 */
using System;
using System.Collections.Generic;
namespace mf_1_1_0
{
    /// <summary>
    /// Binds one region-data node and exposes its two named children as the top and anchor_picking
    /// wrappers. Both fields are rebuilt on every Initialize, so references taken before a rebind
    /// still point at wrappers over the old nodes, and handlers attached to those old wrappers are
    /// not carried over.
    /// </summary>
    public class mf11_rgn_dataTypeClass
    {
    	/// <summary>
    	/// Null until a node is bound. After binding it wraps whatever Find("top") returned; if
    	/// that was null, the nested wrapper stays unbound and reading its properties throws
    	/// NullReferenceException.
    	/// </summary>
    	public  topClass top;
    	public  anchor_pickingClass anchor_picking;
    	/// <summary>
    	/// The bound node; it is replaced only through Initialize, which moves the Modified
    	/// subscription along with it.
    	/// </summary>
    	protected RalnoZa.Parameter m_parameter;

    	/// <summary>
    	/// With no argument or null, the wrapper stays unbound and both child fields stay null.
    	/// Binding can follow later through the Parameter setter.
    	/// </summary>
    	public mf11_rgn_dataTypeClass(RalnoZa.Parameter parameter = null)
    	{
    		// Starting from null makes Initialize skip the unsubscribe step on the first bind.
    		m_parameter = null;
    		if (parameter != null) {
    			Initialize(parameter);
    		}
    	}
    	/// <summary>
    	/// Reading returns the bound node. Assigning rebinds the wrapper and rebuilds its children,
    	/// even when the same node is assigned again; the unsubscribe-then-subscribe order leaves
    	/// that node with one handler from this wrapper, not two.
    	/// </summary>
    	public RalnoZa.Parameter Parameter {
    		get {
    			return m_parameter;
    		}
    		// A null value is not screened. Initialize removes the old handler, stores null and
    		// then calls Find on it, which throws NullReferenceException and leaves m_parameter
    		// null.
    		set {
    			Initialize(value);
    		}
    	}
    	/// <summary>
    	/// Raised with this wrapper as sender and fresh EventArgs whenever the bound node raises
    	/// its own Modified event. Only that node is watched; the events of top and anchor_picking
    	/// are not forwarded here.
    	/// </summary>
    	public event EventHandler Modified;
    	/// <summary>
    	/// The old subscription is dropped before the field is overwritten, because afterwards the
    	/// old node can no longer be reached to unhook it. The new subscription is added last,
    	/// after both child wrappers exist.
    	/// </summary>
    	void Initialize(RalnoZa.Parameter parameter)
    	{
    		if (m_parameter != null) {
    			m_parameter.Modified -= HeaderObject_Modified;
    		}
    		m_parameter = parameter;
			// The result of Find is passed straight to the constructor, so if Find returns null
			// the topClass is created unbound instead of failing here.
			top = new topClass(m_parameter.Find("top"));
			anchor_picking = new anchor_pickingClass(m_parameter.Find("anchor_picking"));
    		m_parameter.Modified += HeaderObject_Modified;
    	}
    	/// <summary>
    	/// Forwards the node's notification under this wrapper's identity; the original sender and
    	/// event arguments are not passed on.
    	/// </summary>
    	void HeaderObject_Modified(object sender, EventArgs e)
    	{
    		// With no subscribers the delegate is null and nothing is raised.
    		if(Modified != null)
    		{
    			Modified(this, new EventArgs());
    		}
    	}
    	
        /// <summary>
        /// Leaf wrapper over the top node with no child wrappers. Each property looks up its named
        /// child through the indexer on every access, so nothing is cached and a rebind takes
        /// effect on the next read.
        /// </summary>
        public class topClass
        {
        	protected RalnoZa.Parameter m_parameter;
        
        	public topClass(RalnoZa.Parameter parameter = null)
        	{
        		m_parameter = null;
        		if (parameter != null) {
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
        	/// <summary>
        	/// Same rebind sequence as the outer class, but without building children. A null
        	/// argument throws on the subscribe line after m_parameter has already been set to
        	/// null.
        	/// </summary>
        	void Initialize(RalnoZa.Parameter parameter)
        	{
        		if (m_parameter != null) {
        			m_parameter.Modified -= HeaderObject_Modified;
        		}
        		m_parameter = parameter;
        		m_parameter.Modified += HeaderObject_Modified;
        	}
        	void HeaderObject_Modified(object sender, EventArgs e)
        	{
        		if(Modified != null)
        		{
        			Modified(this, new EventArgs());
        		}
        	}
            /// <summary>
            /// Exposes the raw child node for callers that need more than its value. The lookup
            /// uses the indexer rather than Find, so a missing name is handled by whatever that
            /// indexer does.
            /// </summary>
            public RalnoZa.Parameter enable_mfsrParameter {
        		get {
                    return m_parameter["enable_mfsr"];
        		}
            }
            /// <summary>
            /// The getter applies a uint cast to the child's Value on each read. The setter writes
            /// the uint straight back to Value, with no range check in this wrapper.
            /// </summary>
            public uint enable_mfsr {
        		get {
                    return (uint)enable_mfsrParameter.Value;
        		}
                set
                {
                    enable_mfsrParameter.Value = value;
                }
            }
            public RalnoZa.Parameter num_of_framesParameter {
        		get {
                    return m_parameter["num_of_frames"];
        		}
            }
            /// <summary>
            /// A plain uint count; this wrapper places no lower or upper limit on it.
            /// </summary>
            public uint num_of_frames {
        		get {
                    return (uint)num_of_framesParameter.Value;
        		}
                set
                {
                    num_of_framesParameter.Value = value;
                }
            }
            /// <summary>
            /// The luma and chroma strengths are separate children. Each is read and written on its
            /// own, so changing both takes two writes.
            /// </summary>
            public RalnoZa.Parameter pre_filtering_strength_lumaParameter {
        		get {
                    return m_parameter["pre_filtering_strength_luma"];
        		}
            }
            public uint pre_filtering_strength_luma {
        		get {
                    return (uint)pre_filtering_strength_lumaParameter.Value;
        		}
                set
                {
                    pre_filtering_strength_lumaParameter.Value = value;
                }
            }
            public RalnoZa.Parameter pre_filtering_strength_chromaParameter {
        		get {
                    return m_parameter["pre_filtering_strength_chroma"];
        		}
            }
            public uint pre_filtering_strength_chroma {
        		get {
                    return (uint)pre_filtering_strength_chromaParameter.Value;
        		}
                set
                {
                    pre_filtering_strength_chromaParameter.Value = value;
                }
            }
        }
        /// <summary>
        /// Leaf wrapper over the anchor_picking node with six uint settings, bound in the same way
        /// as topClass.
        /// </summary>
        public class anchor_pickingClass
        {
        	protected RalnoZa.Parameter m_parameter;
        
        	public anchor_pickingClass(RalnoZa.Parameter parameter = null)
        	{
        		m_parameter = null;
        		if (parameter != null) {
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
        	void Initialize(RalnoZa.Parameter parameter)
        	{
        		if (m_parameter != null) {
        			m_parameter.Modified -= HeaderObject_Modified;
        		}
        		m_parameter = parameter;
        		m_parameter.Modified += HeaderObject_Modified;
        	}
        	void HeaderObject_Modified(object sender, EventArgs e)
        	{
        		if(Modified != null)
        		{
        			Modified(this, new EventArgs());
        		}
        	}
            /// <summary>
            /// Exposed as a raw uint; this wrapper does not restrict mode to any set of values.
            /// </summary>
            public RalnoZa.Parameter modeParameter {
        		get {
                    return m_parameter["mode"];
        		}
            }
            public uint mode {
        		get {
                    return (uint)modeParameter.Value;
        		}
                set
                {
                    modeParameter.Value = value;
                }
            }
            public RalnoZa.Parameter anchor_time_rangeParameter {
        		get {
                    return m_parameter["anchor_time_range"];
        		}
            }
            public uint anchor_time_range {
        		get {
                    return (uint)anchor_time_rangeParameter.Value;
        		}
                set
                {
                    anchor_time_rangeParameter.Value = value;
                }
            }
            public RalnoZa.Parameter brightness_toleranceParameter {
        		get {
                    return m_parameter["brightness_tolerance"];
        		}
            }
            public uint brightness_tolerance {
        		get {
                    return (uint)brightness_toleranceParameter.Value;
        		}
                set
                {
                    brightness_toleranceParameter.Value = value;
                }
            }
            public RalnoZa.Parameter remove_expected_bad_imagesParameter {
        		get {
                    return m_parameter["remove_expected_bad_images"];
        		}
            }
            public uint remove_expected_bad_images {
        		get {
                    return (uint)remove_expected_bad_imagesParameter.Value;
        		}
                set
                {
                    remove_expected_bad_imagesParameter.Value = value;
                }
            }
            /// <summary>
            /// min_histogram_bin and max_histogram_bin are written independently, and no ordering
            /// between them is enforced here.
            /// </summary>
            public RalnoZa.Parameter min_histogram_binParameter {
        		get {
                    return m_parameter["min_histogram_bin"];
        		}
            }
            public uint min_histogram_bin {
        		get {
                    return (uint)min_histogram_binParameter.Value;
        		}
                set
                {
                    min_histogram_binParameter.Value = value;
                }
            }
            public RalnoZa.Parameter max_histogram_binParameter {
        		get {
                    return m_parameter["max_histogram_bin"];
        		}
            }
            public uint max_histogram_bin {
        		get {
                    return (uint)max_histogram_binParameter.Value;
        		}
                set
                {
                    max_histogram_binParameter.Value = value;
                }
            }
        }
    }
    /// <summary>
    /// One CCT-table entry that pairs a trigger wrapper with a region-data wrapper, both built from
    /// same-named children of the entry node. aec_dataClass creates one instance per element of its
    /// mod_mf11_cct_data array.
    /// </summary>
    public class mod_mf11_cct_dataTypeClass
    {
    	/// <summary>
    	/// Built from Find's result like mf11_rgn_data, and replaced with a new instance on every
    	/// rebind.
    	/// </summary>
    	public  ispglobalelements.trigger_pt_typeClass cct_trigger;
    	public  mf11_rgn_dataTypeClass mf11_rgn_data;
    	protected RalnoZa.Parameter m_parameter;

    	public mod_mf11_cct_dataTypeClass(RalnoZa.Parameter parameter = null)
    	{
    		m_parameter = null;
    		if (parameter != null) {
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
    	/// <summary>
    	/// Follows the same sequence as the region class: unhook the old node, store the new one,
    	/// build cct_trigger and then mf11_rgn_data, and hook the new node.
    	/// </summary>
    	void Initialize(RalnoZa.Parameter parameter)
    	{
    		if (m_parameter != null) {
    			m_parameter.Modified -= HeaderObject_Modified;
    		}
    		m_parameter = parameter;
			cct_trigger = new ispglobalelements.trigger_pt_typeClass(m_parameter.Find("cct_trigger"));
			mf11_rgn_data = new mf11_rgn_dataTypeClass(m_parameter.Find("mf11_rgn_data"));
    		m_parameter.Modified += HeaderObject_Modified;
    	}
    	void HeaderObject_Modified(object sender, EventArgs e)
    	{
    		if(Modified != null)
    		{
    			Modified(this, new EventArgs());
    		}
    	}
    	
    }
    /// <summary>
    /// One AEC-table entry. Its aec_data holds a variable-length list of CCT entries, which places
    /// this type one level above mod_mf11_cct_dataTypeClass.
    /// </summary>
    public class mod_mf11_aec_dataTypeClass
    {
    	/// <summary>
    	/// Unlike the other trigger fields here, this one comes from the globalelements namespace's
    	/// AEC trigger type.
    	/// </summary>
    	public  globalelements.trigger_pt_type_aecClass aec_trigger;
    	public  aec_dataClass aec_data;
    	protected RalnoZa.Parameter m_parameter;

    	public mod_mf11_aec_dataTypeClass(RalnoZa.Parameter parameter = null)
    	{
    		m_parameter = null;
    		if (parameter != null) {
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
    	void Initialize(RalnoZa.Parameter parameter)
    	{
    		if (m_parameter != null) {
    			m_parameter.Modified -= HeaderObject_Modified;
    		}
    		m_parameter = parameter;
			aec_trigger = new globalelements.trigger_pt_type_aecClass(m_parameter.Find("aec_trigger"));
			aec_data = new aec_dataClass(m_parameter.Find("aec_data"));
    		m_parameter.Modified += HeaderObject_Modified;
    	}
    	void HeaderObject_Modified(object sender, EventArgs e)
    	{
    		if(Modified != null)
    		{
    			Modified(this, new EventArgs());
    		}
    	}
    	
        /// <summary>
        /// Holder for the repeated child mod_mf11_cct_data. It keeps mod_mf11_cct_dataList
        /// index-aligned with that array, so list entry i wraps element i of the node.
        /// </summary>
        public class aec_dataClass
        {
        	protected RalnoZa.Parameter m_parameter;
            /// <summary>
            /// Replaced by Initialize and otherwise changed only by the Count setter, Insert and
            /// RemoveAt, each of which changes the node array alongside it. Edits made any other
            /// way would break the index alignment these members rely on.
            /// </summary>
            List<mod_mf11_cct_dataTypeClass> mod_mf11_cct_dataList;
        
        	public aec_dataClass(RalnoZa.Parameter parameter = null)
        	{
        		m_parameter = null;
        		if (parameter != null) {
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
        	void Initialize(RalnoZa.Parameter parameter)
        	{
        		if (m_parameter != null) {
        			m_parameter.Modified -= HeaderObject_Modified;
        		}
        		m_parameter = parameter;
                // A fresh list is created on every bind, so wrappers over the previous node's
                // elements are dropped rather than reused.
                mod_mf11_cct_dataList = new List<mod_mf11_cct_dataTypeClass>();
                // A missing array is treated as zero entries. The count setter, which looks up the
                // array by name, is not called in that case.
                if (m_parameter.Find("mod_mf11_cct_data") != null) mod_mf11_cct_dataCount = (uint)m_parameter.Find("mod_mf11_cct_data").Count;
        		m_parameter.Modified += HeaderObject_Modified;
        	}
        	void HeaderObject_Modified(object sender, EventArgs e)
        	{
        		if(Modified != null)
        		{
        			Modified(this, new EventArgs());
        		}
        	}
            /// <summary>
            /// The getter reads the wrapper list, not the node. Elements added to or removed from
            /// the array node without going through this class are not reflected until the next
            /// bind.
            /// </summary>
            public uint mod_mf11_cct_dataCount {
                get {
                    return (uint)mod_mf11_cct_dataList.Count;
                }
                set {
                    // The indexer is used here, so unlike Initialize this setter does not guard
                    // against a missing array child.
                    RalnoZa.Parameter parameter = m_parameter["mod_mf11_cct_data"];
                    // The node is resized first, and both loops then compare against
                    // parameter.Count as read back, so the list matches whatever count the node
                    // ends up with. The uint is cast to int; in an unchecked context a value above
                    // int.MaxValue becomes negative.
                    parameter.Count = (int)value;
                    // Shrinking trims wrappers from the end. For example, 4 wrappers and a new
                    // count of 2 removes indices 3 and 2 and keeps the wrappers for elements 0 and
                    // 1 unchanged.
                    while (mod_mf11_cct_dataList.Count > parameter.Count)
                    {
                        mod_mf11_cct_dataList.RemoveAt(mod_mf11_cct_dataList.Count - 1);
                    }
                    while (mod_mf11_cct_dataList.Count < parameter.Count)
                    {
                        // The list's current count is the index of the next element to wrap. For
                        // example, growing from 2 to 5 adds wrappers for parameter[2],
                        // parameter[3] and parameter[4]. During Initialize the list starts empty,
                        // so this loop builds one wrapper for each existing element.
                        mod_mf11_cct_dataList.Add(new mod_mf11_cct_dataTypeClass(parameter[mod_mf11_cct_dataList.Count]));
                    }
                }
            }
            /// <summary>
            /// Returns a new array copied from the list on each read. Replacing items in that array
            /// does not touch the list, but the items are the same wrapper objects, so setting
            /// their properties writes to the node.
            /// </summary>
            public mod_mf11_cct_dataTypeClass[] mod_mf11_cct_data
            {
                get
                {
                    return mod_mf11_cct_dataList.ToArray();
                }
            }
            /// <summary>
            /// The node array is changed first, so parameter[index] already holds the new element
            /// when its wrapper is created. The wrapper goes into the same list slot, shifting
            /// later wrappers up together with their elements.
            /// </summary>
            public void mod_mf11_cct_dataInsert(int index)
            {
                RalnoZa.Parameter parameter = m_parameter["mod_mf11_cct_data"];
                parameter.Insert(index);
                mod_mf11_cct_dataList.Insert(index, new mod_mf11_cct_dataTypeClass(parameter[index]));
            }
            /// <summary>
            /// The node element is removed before the wrapper, so if the node call throws, the list
            /// is left as it was. After both removals, later wrappers shift down one slot in step
            /// with the array.
            /// </summary>
            public void mod_mf11_cct_dataRemoveAt(int index)
            {
                m_parameter["mod_mf11_cct_data"].RemoveAt(index);
                mod_mf11_cct_dataList.RemoveAt(index);
            }
        }
    }
    /// <summary>
    /// HDR AEC-table entry: a trigger plus hdr_aec_data, whose list holds
    /// mod_mf11_aec_dataTypeClass entries.
    /// </summary>
    public class mod_mf11_hdr_aec_dataTypeClass
    {
    	public  ispglobalelements.trigger_pt_type_aec_hdrClass hdr_aec_trigger;
    	public  hdr_aec_dataClass hdr_aec_data;
    	protected RalnoZa.Parameter m_parameter;

    	public mod_mf11_hdr_aec_dataTypeClass(RalnoZa.Parameter parameter = null)
    	{
    		m_parameter = null;
    		if (parameter != null) {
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
    	void Initialize(RalnoZa.Parameter parameter)
    	{
    		if (m_parameter != null) {
    			m_parameter.Modified -= HeaderObject_Modified;
    		}
    		m_parameter = parameter;
			hdr_aec_trigger = new ispglobalelements.trigger_pt_type_aec_hdrClass(m_parameter.Find("hdr_aec_trigger"));
			hdr_aec_data = new hdr_aec_dataClass(m_parameter.Find("hdr_aec_data"));
    		m_parameter.Modified += HeaderObject_Modified;
    	}
    	void HeaderObject_Modified(object sender, EventArgs e)
    	{
    		if(Modified != null)
    		{
    			Modified(this, new EventArgs());
    		}
    	}
    	
        /// <summary>
        /// Array holder over the mod_mf11_aec_data child. Its Count setter, array getter, Insert
        /// and RemoveAt keep the list and the node aligned by the same rules as aec_dataClass.
        /// </summary>
        public class hdr_aec_dataClass
        {
        	protected RalnoZa.Parameter m_parameter;
            List<mod_mf11_aec_dataTypeClass> mod_mf11_aec_dataList;
        
        	public hdr_aec_dataClass(RalnoZa.Parameter parameter = null)
        	{
        		m_parameter = null;
        		if (parameter != null) {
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
        	void Initialize(RalnoZa.Parameter parameter)
        	{
        		if (m_parameter != null) {
        			m_parameter.Modified -= HeaderObject_Modified;
        		}
        		m_parameter = parameter;
                mod_mf11_aec_dataList = new List<mod_mf11_aec_dataTypeClass>();
                // If the child is absent, the count stays zero and the indexer-based setter is not
                // reached. If it is present, the setter writes the same count back and then wraps
                // each element.
                if (m_parameter.Find("mod_mf11_aec_data") != null) mod_mf11_aec_dataCount = (uint)m_parameter.Find("mod_mf11_aec_data").Count;
        		m_parameter.Modified += HeaderObject_Modified;
        	}
        	void HeaderObject_Modified(object sender, EventArgs e)
        	{
        		if(Modified != null)
        		{
        			Modified(this, new EventArgs());
        		}
        	}
            /// <summary>
            /// For example, binding a node whose array has 3 elements gives a count of 3 and three
            /// AEC wrappers. Each of those then builds its own CCT list, so one bind constructs the
            /// whole subtree below it.
            /// </summary>
            public uint mod_mf11_aec_dataCount {
                get {
                    return (uint)mod_mf11_aec_dataList.Count;
                }
                set {
                    RalnoZa.Parameter parameter = m_parameter["mod_mf11_aec_data"];
                    parameter.Count = (int)value;
                    while (mod_mf11_aec_dataList.Count > parameter.Count)
                    {
                        mod_mf11_aec_dataList.RemoveAt(mod_mf11_aec_dataList.Count - 1);
                    }
                    while (mod_mf11_aec_dataList.Count < parameter.Count)
                    {
                        mod_mf11_aec_dataList.Add(new mod_mf11_aec_dataTypeClass(parameter[mod_mf11_aec_dataList.Count]));
                    }
                }
            }
            public mod_mf11_aec_dataTypeClass[] mod_mf11_aec_data
            {
                get
                {
                    return mod_mf11_aec_dataList.ToArray();
                }
            }
            public void mod_mf11_aec_dataInsert(int index)
            {
                RalnoZa.Parameter parameter = m_parameter["mod_mf11_aec_data"];
                parameter.Insert(index);
                mod_mf11_aec_dataList.Insert(index, new mod_mf11_aec_dataTypeClass(parameter[index]));
            }
            public void mod_mf11_aec_dataRemoveAt(int index)
            {
                m_parameter["mod_mf11_aec_data"].RemoveAt(index);
                mod_mf11_aec_dataList.RemoveAt(index);
            }
        }
    }
    /// <summary>
    /// DRC gain entry: a trigger plus drc_gain_data, whose list holds HDR AEC entries.
    /// </summary>
    public class mod_mf11_drc_gain_dataTypeClass
    {
    	public  ispglobalelements.trigger_pt_typeClass drc_gain_trigger;
    	public  drc_gain_dataClass drc_gain_data;
    	protected RalnoZa.Parameter m_parameter;

    	public mod_mf11_drc_gain_dataTypeClass(RalnoZa.Parameter parameter = null)
    	{
    		m_parameter = null;
    		if (parameter != null) {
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
    	void Initialize(RalnoZa.Parameter parameter)
    	{
    		if (m_parameter != null) {
    			m_parameter.Modified -= HeaderObject_Modified;
    		}
    		m_parameter = parameter;
			drc_gain_trigger = new ispglobalelements.trigger_pt_typeClass(m_parameter.Find("drc_gain_trigger"));
			drc_gain_data = new drc_gain_dataClass(m_parameter.Find("drc_gain_data"));
    		m_parameter.Modified += HeaderObject_Modified;
    	}
    	void HeaderObject_Modified(object sender, EventArgs e)
    	{
    		if(Modified != null)
    		{
    			Modified(this, new EventArgs());
    		}
    	}
    	
        /// <summary>
        /// Array holder over the mod_mf11_hdr_aec_data child, following the same Count, Insert and
        /// RemoveAt rules as the other holders.
        /// </summary>
        public class drc_gain_dataClass
        {
        	protected RalnoZa.Parameter m_parameter;
            List<mod_mf11_hdr_aec_dataTypeClass> mod_mf11_hdr_aec_dataList;
        
        	public drc_gain_dataClass(RalnoZa.Parameter parameter = null)
        	{
        		m_parameter = null;
        		if (parameter != null) {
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
        	void Initialize(RalnoZa.Parameter parameter)
        	{
        		if (m_parameter != null) {
        			m_parameter.Modified -= HeaderObject_Modified;
        		}
        		m_parameter = parameter;
                mod_mf11_hdr_aec_dataList = new List<mod_mf11_hdr_aec_dataTypeClass>();
                if (m_parameter.Find("mod_mf11_hdr_aec_data") != null) mod_mf11_hdr_aec_dataCount = (uint)m_parameter.Find("mod_mf11_hdr_aec_data").Count;
        		m_parameter.Modified += HeaderObject_Modified;
        	}
        	void HeaderObject_Modified(object sender, EventArgs e)
        	{
        		if(Modified != null)
        		{
        			Modified(this, new EventArgs());
        		}
        	}
            /// <summary>
            /// Growing this count builds new HDR AEC wrappers. Each of those builds its AEC list
            /// and, below that, CCT lists, so the work done by one resize depends on how much
            /// nested content the new elements hold.
            /// </summary>
            public uint mod_mf11_hdr_aec_dataCount {
                get {
                    return (uint)mod_mf11_hdr_aec_dataList.Count;
                }
                set {
                    RalnoZa.Parameter parameter = m_parameter["mod_mf11_hdr_aec_data"];
                    parameter.Count = (int)value;
                    while (mod_mf11_hdr_aec_dataList.Count > parameter.Count)
                    {
                        mod_mf11_hdr_aec_dataList.RemoveAt(mod_mf11_hdr_aec_dataList.Count - 1);
                    }
                    while (mod_mf11_hdr_aec_dataList.Count < parameter.Count)
                    {
                        mod_mf11_hdr_aec_dataList.Add(new mod_mf11_hdr_aec_dataTypeClass(parameter[mod_mf11_hdr_aec_dataList.Count]));
                    }
                }
            }
            public mod_mf11_hdr_aec_dataTypeClass[] mod_mf11_hdr_aec_data
            {
                get
                {
                    return mod_mf11_hdr_aec_dataList.ToArray();
                }
            }
            public void mod_mf11_hdr_aec_dataInsert(int index)
            {
                RalnoZa.Parameter parameter = m_parameter["mod_mf11_hdr_aec_data"];
                parameter.Insert(index);
                mod_mf11_hdr_aec_dataList.Insert(index, new mod_mf11_hdr_aec_dataTypeClass(parameter[index]));
            }
            public void mod_mf11_hdr_aec_dataRemoveAt(int index)
            {
                m_parameter["mod_mf11_hdr_aec_data"].RemoveAt(index);
                mod_mf11_hdr_aec_dataList.RemoveAt(index);
            }
        }
    }
    /// <summary>
    /// Pre-scale ratio entry: a trigger plus pre_scale_ratio_data, whose list holds DRC gain
    /// entries.
    /// </summary>
    public class mod_mf11_pre_scale_ratio_dataTypeClass
    {
    	public  ispglobalelements.trigger_pt_typeClass pre_scale_ratio_trigger;
    	public  pre_scale_ratio_dataClass pre_scale_ratio_data;
    	protected RalnoZa.Parameter m_parameter;

    	public mod_mf11_pre_scale_ratio_dataTypeClass(RalnoZa.Parameter parameter = null)
    	{
    		m_parameter = null;
    		if (parameter != null) {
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
    	void Initialize(RalnoZa.Parameter parameter)
    	{
    		if (m_parameter != null) {
    			m_parameter.Modified -= HeaderObject_Modified;
    		}
    		m_parameter = parameter;
			pre_scale_ratio_trigger = new ispglobalelements.trigger_pt_typeClass(m_parameter.Find("pre_scale_ratio_trigger"));
			pre_scale_ratio_data = new pre_scale_ratio_dataClass(m_parameter.Find("pre_scale_ratio_data"));
    		m_parameter.Modified += HeaderObject_Modified;
    	}
    	void HeaderObject_Modified(object sender, EventArgs e)
    	{
    		if(Modified != null)
    		{
    			Modified(this, new EventArgs());
    		}
    	}
    	
        /// <summary>
        /// Array holder over the mod_mf11_drc_gain_data child, with the same alignment rules
        /// between the list and the node array.
        /// </summary>
        public class pre_scale_ratio_dataClass
        {
        	protected RalnoZa.Parameter m_parameter;
            List<mod_mf11_drc_gain_dataTypeClass> mod_mf11_drc_gain_dataList;
        
        	public pre_scale_ratio_dataClass(RalnoZa.Parameter parameter = null)
        	{
        		m_parameter = null;
        		if (parameter != null) {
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
        	void Initialize(RalnoZa.Parameter parameter)
        	{
        		if (m_parameter != null) {
        			m_parameter.Modified -= HeaderObject_Modified;
        		}
        		m_parameter = parameter;
                mod_mf11_drc_gain_dataList = new List<mod_mf11_drc_gain_dataTypeClass>();
                if (m_parameter.Find("mod_mf11_drc_gain_data") != null) mod_mf11_drc_gain_dataCount = (uint)m_parameter.Find("mod_mf11_drc_gain_data").Count;
        		m_parameter.Modified += HeaderObject_Modified;
        	}
        	void HeaderObject_Modified(object sender, EventArgs e)
        	{
        		if(Modified != null)
        		{
        			Modified(this, new EventArgs());
        		}
        	}
            /// <summary>
            /// For example, on a holder with 1 wrapper, setting 0 resizes the node array to zero
            /// and removes that wrapper; setting it back to 1 wraps parameter[0] with a new
            /// instance rather than the earlier one.
            /// </summary>
            public uint mod_mf11_drc_gain_dataCount {
                get {
                    return (uint)mod_mf11_drc_gain_dataList.Count;
                }
                set {
                    RalnoZa.Parameter parameter = m_parameter["mod_mf11_drc_gain_data"];
                    parameter.Count = (int)value;
                    while (mod_mf11_drc_gain_dataList.Count > parameter.Count)
                    {
                        mod_mf11_drc_gain_dataList.RemoveAt(mod_mf11_drc_gain_dataList.Count - 1);
                    }
                    while (mod_mf11_drc_gain_dataList.Count < parameter.Count)
                    {
                        mod_mf11_drc_gain_dataList.Add(new mod_mf11_drc_gain_dataTypeClass(parameter[mod_mf11_drc_gain_dataList.Count]));
                    }
                }
            }
            public mod_mf11_drc_gain_dataTypeClass[] mod_mf11_drc_gain_data
            {
                get
                {
                    return mod_mf11_drc_gain_dataList.ToArray();
                }
            }
            public void mod_mf11_drc_gain_dataInsert(int index)
            {
                RalnoZa.Parameter parameter = m_parameter["mod_mf11_drc_gain_data"];
                parameter.Insert(index);
                mod_mf11_drc_gain_dataList.Insert(index, new mod_mf11_drc_gain_dataTypeClass(parameter[index]));
            }
            public void mod_mf11_drc_gain_dataRemoveAt(int index)
            {
                m_parameter["mod_mf11_drc_gain_data"].RemoveAt(index);
                mod_mf11_drc_gain_dataList.RemoveAt(index);
            }
        }
    }
    /// <summary>
    /// Post-scale ratio entry and the outermost type here. Its post_scale_ratio_data lists
    /// pre-scale entries, so binding one node of this type wraps the full nested table down to the
    /// region settings.
    /// </summary>
    public class mod_mf11_post_scale_ratio_dataTypeClass
    {
    	public  ispglobalelements.trigger_pt_typeClass post_scale_ratio_trigger;
    	public  post_scale_ratio_dataClass post_scale_ratio_data;
    	protected RalnoZa.Parameter m_parameter;

    	public mod_mf11_post_scale_ratio_dataTypeClass(RalnoZa.Parameter parameter = null)
    	{
    		m_parameter = null;
    		if (parameter != null) {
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
    	void Initialize(RalnoZa.Parameter parameter)
    	{
    		if (m_parameter != null) {
    			m_parameter.Modified -= HeaderObject_Modified;
    		}
    		m_parameter = parameter;
			// Like the other trigger fields, it is rebuilt on each rebind, so callers that keep a
			// reference to it must fetch it again after the Parameter setter runs.
			post_scale_ratio_trigger = new ispglobalelements.trigger_pt_typeClass(m_parameter.Find("post_scale_ratio_trigger"));
			post_scale_ratio_data = new post_scale_ratio_dataClass(m_parameter.Find("post_scale_ratio_data"));
    		m_parameter.Modified += HeaderObject_Modified;
    	}
    	void HeaderObject_Modified(object sender, EventArgs e)
    	{
    		if(Modified != null)
    		{
    			Modified(this, new EventArgs());
    		}
    	}
    	
        /// <summary>
        /// Array holder over the mod_mf11_pre_scale_ratio_data child, with the same alignment rules
        /// as the other holders.
        /// </summary>
        public class post_scale_ratio_dataClass
        {
        	protected RalnoZa.Parameter m_parameter;
            List<mod_mf11_pre_scale_ratio_dataTypeClass> mod_mf11_pre_scale_ratio_dataList;
        
        	public post_scale_ratio_dataClass(RalnoZa.Parameter parameter = null)
        	{
        		m_parameter = null;
        		if (parameter != null) {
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
        	void Initialize(RalnoZa.Parameter parameter)
        	{
        		if (m_parameter != null) {
        			m_parameter.Modified -= HeaderObject_Modified;
        		}
        		m_parameter = parameter;
                mod_mf11_pre_scale_ratio_dataList = new List<mod_mf11_pre_scale_ratio_dataTypeClass>();
                if (m_parameter.Find("mod_mf11_pre_scale_ratio_data") != null) mod_mf11_pre_scale_ratio_dataCount = (uint)m_parameter.Find("mod_mf11_pre_scale_ratio_data").Count;
        		m_parameter.Modified += HeaderObject_Modified;
        	}
        	void HeaderObject_Modified(object sender, EventArgs e)
        	{
        		if(Modified != null)
        		{
        			Modified(this, new EventArgs());
        		}
        	}
            /// <summary>
            /// Setting the same count the node already has still reassigns parameter.Count, but
            /// both loops do nothing, so the existing wrappers are kept.
            /// </summary>
            public uint mod_mf11_pre_scale_ratio_dataCount {
                get {
                    return (uint)mod_mf11_pre_scale_ratio_dataList.Count;
                }
                set {
                    RalnoZa.Parameter parameter = m_parameter["mod_mf11_pre_scale_ratio_data"];
                    parameter.Count = (int)value;
                    while (mod_mf11_pre_scale_ratio_dataList.Count > parameter.Count)
                    {
                        mod_mf11_pre_scale_ratio_dataList.RemoveAt(mod_mf11_pre_scale_ratio_dataList.Count - 1);
                    }
                    while (mod_mf11_pre_scale_ratio_dataList.Count < parameter.Count)
                    {
                        mod_mf11_pre_scale_ratio_dataList.Add(new mod_mf11_pre_scale_ratio_dataTypeClass(parameter[mod_mf11_pre_scale_ratio_dataList.Count]));
                    }
                }
            }
            public mod_mf11_pre_scale_ratio_dataTypeClass[] mod_mf11_pre_scale_ratio_data
            {
                get
                {
                    return mod_mf11_pre_scale_ratio_dataList.ToArray();
                }
            }
            /// <summary>
            /// The new wrapper builds its nested lists from the inserted element at construction,
            /// so any content that element has is wrapped at once.
            /// </summary>
            public void mod_mf11_pre_scale_ratio_dataInsert(int index)
            {
                RalnoZa.Parameter parameter = m_parameter["mod_mf11_pre_scale_ratio_data"];
                parameter.Insert(index);
                mod_mf11_pre_scale_ratio_dataList.Insert(index, new mod_mf11_pre_scale_ratio_dataTypeClass(parameter[index]));
            }
            /// <summary>
            /// index must be valid for both the node array and the list, since the two are removed
            /// one after the other at the same position.
            /// </summary>
            public void mod_mf11_pre_scale_ratio_dataRemoveAt(int index)
            {
                m_parameter["mod_mf11_pre_scale_ratio_data"].RemoveAt(index);
                mod_mf11_pre_scale_ratio_dataList.RemoveAt(index);
            }
        }
    }
}
