/*
 * Binds a tree of named Parameter nodes to typed wrapper objects, so that tuning data can be read
 * and edited through properties instead of lookups by name. Each wrapper holds one node and builds
 * child wrappers from that node's named children when it is bound. It also re-raises the node's
 * Modified event with itself as the sender. Repeated entries are mirrored by a List kept the same
 * length and order as the node's elements, and each resize, insert or removal changes the node
 * first and the list second. The root type nests its core data four levels deep, from lens
 * position through lens zoom down to aec entries and their region data, and two subclasses bind
 * that root to named entries of a ParameterSet.
 */
using System;
using RalnoZa;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel.Design;

namespace ica_1_0_0
{
/// <summary>
/// Wraps one element of an aec list: a trigger wrapper plus a region-data wrapper, both rebuilt
/// whenever the node is bound.
/// </summary>
public class mod_ica10_aec_dataTypeClass
{
    /// <summary>
    /// Replaced by Initialize on every rebind, so a reference a caller kept from before a Parameter
    /// assignment still points at the previous node's wrapper.
    /// </summary>
    public globalelements.trigger_pt_type_aecClass aec_trigger;
    public ica10_rgn_dataTypeClass ica10_rgn_data;
    /// <summary>
    /// The bound node; null until a non-null parameter is passed to the constructor or assigned
    /// through Parameter.
    /// </summary>
    protected Parameter m_parameter;

    /// <summary>
    /// A null argument leaves the object unbound, with the trigger and region fields null; a later
    /// assignment to Parameter fills them.
    /// </summary>
    public mod_ica10_aec_dataTypeClass( Parameter parameter = null )
    {
        m_parameter = null;
        if ( parameter != null ) Initialize( parameter );
    }

    ///<summary>Returns the Parameter for this Header Object</summary>
    public Parameter Parameter
    {
        get { return m_parameter; }
        // Assigning rebinds completely: every child wrapper is rebuilt from the new node rather
        // than updated in place.
        set { Initialize( value ); }
    }

    ///<summary>Indicates that a change has been made to the Header Object</summary>
    public event EventHandler Modified;

    private void Initialize( Parameter parameter )
    {
        // Detaching from the old node first stops it from raising this object's Modified after the
        // rebind; on the first bind m_parameter is null and there is nothing to detach.
        if ( m_parameter != null ) m_parameter.Modified -= HeaderObject_Modified;
        m_parameter = parameter;
        // Children are looked up by name through Find; if a lookup yields null, the child
        // wrapper's constructor skips its own Initialize and the child stays unbound.
        aec_trigger = new globalelements.trigger_pt_type_aecClass( m_parameter.Find( "aec_trigger" ) );
        ica10_rgn_data = new ica10_rgn_dataTypeClass( m_parameter.Find( "ica10_rgn_data" ) );
        // Subscribing last attaches the handler only after every child wrapper has been built.
        m_parameter.Modified += HeaderObject_Modified;
    }

    private void HeaderObject_Modified(
        Object sender,
        EventArgs e
    )
    {
        // Re-raised with this wrapper as the sender and fresh EventArgs, so subscribers see the
        // wrapper rather than the node; the null check skips the call when nobody has subscribed.
        if ( Modified != null ) Modified( this, new EventArgs() );
    }
}
/// <summary>
/// Wraps one element of a lens-zoom list: a trigger wrapper and a nested container holding a list
/// of aec entries.
/// </summary>
public class mod_ica10_lens_zoom_dataTypeClass
{
    public ispglobalelements.trigger_pt_typeClass lens_zoom_trigger;
    public lens_zoom_dataClass lens_zoom_data;
    /// <summary>
    /// Keeps a List of aec wrappers in step with the elements of the node's "mod_ica10_aec_data"
    /// child.
    /// </summary>
    public class lens_zoom_dataClass
    {
        protected Parameter m_parameter;
        /// <summary>
        /// Holds one wrapper per element, at the same index as that element in the node; Count,
        /// Insert and RemoveAt each change the node and this list together.
        /// </summary>
        private List<mod_ica10_aec_dataTypeClass> mod_ica10_aec_dataList;

        public lens_zoom_dataClass( Parameter parameter = null )
        {
            m_parameter = null;
            if ( parameter != null ) Initialize( parameter );
        }

        ///<summary>Returns the Parameter for this Header Object</summary>
        public Parameter Parameter
        {
            get { return m_parameter; }
            set { Initialize( value ); }
        }

        ///<summary>Indicates that a change has been made to the Header Object</summary>
        public event EventHandler Modified;

        private void Initialize( Parameter parameter )
        {
            if ( m_parameter != null ) m_parameter.Modified -= HeaderObject_Modified;
            m_parameter = parameter;
            // A new empty list is made on each bind, so wrappers for the old node's elements are
            // dropped before the new ones are built.
            mod_ica10_aec_dataList = new List<mod_ica10_aec_dataTypeClass>();
            // Assigning the child's own Count through the setter writes the same length back and
            // fills the list. For example, a child with 3 elements yields wrappers for elements 0,
            // 1 and 2; when the child is absent, the list stays empty.
            if (m_parameter.Find( "mod_ica10_aec_data" ) != null) mod_ica10_aec_dataCount = (uint)m_parameter.Find( "mod_ica10_aec_data" ).Count;
            m_parameter.Modified += HeaderObject_Modified;
        }

        private void HeaderObject_Modified(
            Object sender,
            EventArgs e
        )
        {
            if ( Modified != null ) Modified( this, new EventArgs() );
        }

        /////<summary>Returns the number of mod_ica10_aec_data</summary>
        public uint mod_ica10_aec_dataCount
        {
            // Reports the list length, not the node's, so it reflects only changes made through
            // this object.
            get { return (uint) mod_ica10_aec_dataList.Count; }
            set
            {
                Parameter parameter = m_parameter["mod_ica10_aec_data"];
                // Resizes the node first, so that the loops below compare against its new length
                // and wrap elements that now exist.
                parameter.Count = (int) value;
                // Shrinking trims from the end: going from 5 to 2 removes the wrappers at indexes
                // 4, 3 and 2 and keeps the first two objects as they are.
                while ( mod_ica10_aec_dataList.Count > parameter.Count )
                    mod_ica10_aec_dataList.RemoveAt( mod_ica10_aec_dataList.Count - 1 );
                // Growing appends wrappers for the new trailing elements: going from 2 to 5 wraps
                // parameter[2], parameter[3] and parameter[4], and the existing wrappers are left
                // untouched.
                while ( mod_ica10_aec_dataList.Count < parameter.Count )
                    mod_ica10_aec_dataList.Add( new mod_ica10_aec_dataTypeClass( parameter[mod_ica10_aec_dataList.Count] ) );
            }
        }

        ///<summary>Returns an array of mod_ica10_aec_dataTypeClass objects</summary>
        public mod_ica10_aec_dataTypeClass[] mod_ica10_aec_data
        {
            // ToArray builds a new array on each call, so replacing its entries does not change
            // the list, though the wrapper objects themselves are shared.
            get { return mod_ica10_aec_dataList.ToArray(); }
        }

        /// <summary>
        /// Insert a new mod_ica10_aec_data at the specified array index.
        /// </summary>
        public void mod_ica10_aec_dataInsert(
            int index
        )
        {
            Parameter parameter = m_parameter["mod_ica10_aec_data"];
            // The node gets its new element first, so parameter[index] below already refers to it
            // and the wrapper binds to the new element rather than to its neighbour.
            parameter.Insert( index );
            // Inserting at the same index keeps list positions matched to node positions; elements
            // after index shift up by one in both.
            mod_ica10_aec_dataList.Insert( index, new mod_ica10_aec_dataTypeClass( parameter[index] ) );
        }

        ///<summary>
        /// Remove a mod_ica10_aec_data at the specified array index.
        ///</summary>
        public void mod_ica10_aec_dataRemoveAt(
            int index
        )
        {
            // Removes the element from the node and then its wrapper at the same index, so later
            // entries shift down by one in both and stay paired.
            m_parameter["mod_ica10_aec_data"].RemoveAt( index );
            mod_ica10_aec_dataList.RemoveAt( index );
        }

    }
    protected Parameter m_parameter;

    public mod_ica10_lens_zoom_dataTypeClass( Parameter parameter = null )
    {
        m_parameter = null;
        if ( parameter != null ) Initialize( parameter );
    }

    ///<summary>Returns the Parameter for this Header Object</summary>
    public Parameter Parameter
    {
        get { return m_parameter; }
        set { Initialize( value ); }
    }

    ///<summary>Indicates that a change has been made to the Header Object</summary>
    public event EventHandler Modified;

    private void Initialize( Parameter parameter )
    {
        if ( m_parameter != null ) m_parameter.Modified -= HeaderObject_Modified;
        m_parameter = parameter;
        // Uses the ispglobalelements trigger wrapper, unlike the aec entry, which uses the
        // globalelements one.
        lens_zoom_trigger = new ispglobalelements.trigger_pt_typeClass( m_parameter.Find( "lens_zoom_trigger" ) );
        // The nested container fills its aec list from the "lens_zoom_data" child, so binding a
        // zoom entry builds its whole subtree of aec entries and region data.
        lens_zoom_data = new mod_ica10_lens_zoom_dataTypeClass.lens_zoom_dataClass( m_parameter.Find( "lens_zoom_data" ) );
        m_parameter.Modified += HeaderObject_Modified;
    }

    private void HeaderObject_Modified(
        Object sender,
        EventArgs e
    )
    {
        if ( Modified != null ) Modified( this, new EventArgs() );
    }
}
/// <summary>
/// Wraps one element of the lens-position list: a trigger wrapper and a nested container holding
/// the lens-zoom list.
/// </summary>
public class mod_ica10_lens_posn_dataTypeClass
{
    public ispglobalelements.trigger_pt_typeClass lens_posn_trigger;
    public lens_posn_dataClass lens_posn_data;
    public class lens_posn_dataClass
    {
        protected Parameter m_parameter;
        /// <summary>
        /// Each zoom wrapper in this list owns an aec list of its own, so every element added here
        /// builds two further levels of wrappers.
        /// </summary>
        private List<mod_ica10_lens_zoom_dataTypeClass> mod_ica10_lens_zoom_dataList;

        public lens_posn_dataClass( Parameter parameter = null )
        {
            m_parameter = null;
            if ( parameter != null ) Initialize( parameter );
        }

        ///<summary>Returns the Parameter for this Header Object</summary>
        public Parameter Parameter
        {
            get { return m_parameter; }
            set { Initialize( value ); }
        }

        ///<summary>Indicates that a change has been made to the Header Object</summary>
        public event EventHandler Modified;

        private void Initialize( Parameter parameter )
        {
            if ( m_parameter != null ) m_parameter.Modified -= HeaderObject_Modified;
            m_parameter = parameter;
            mod_ica10_lens_zoom_dataList = new List<mod_ica10_lens_zoom_dataTypeClass>();
            // Fills the list through the count setter, as the other lists do: binding builds a
            // zoom wrapper for every element of "mod_ica10_lens_zoom_data", and each of those
            // builds its aec wrappers.
            if (m_parameter.Find( "mod_ica10_lens_zoom_data" ) != null) mod_ica10_lens_zoom_dataCount = (uint)m_parameter.Find( "mod_ica10_lens_zoom_data" ).Count;
            m_parameter.Modified += HeaderObject_Modified;
        }

        private void HeaderObject_Modified(
            Object sender,
            EventArgs e
        )
        {
            if ( Modified != null ) Modified( this, new EventArgs() );
        }

        /////<summary>Returns the number of mod_ica10_lens_zoom_data</summary>
        public uint mod_ica10_lens_zoom_dataCount
        {
            get { return (uint) mod_ica10_lens_zoom_dataList.Count; }
            set
            {
                Parameter parameter = m_parameter["mod_ica10_lens_zoom_data"];
                parameter.Count = (int) value;
                // Shrinking drops the wrappers for the removed zoom entries along with the aec
                // wrappers nested inside them.
                while ( mod_ica10_lens_zoom_dataList.Count > parameter.Count )
                    mod_ica10_lens_zoom_dataList.RemoveAt( mod_ica10_lens_zoom_dataList.Count - 1 );
                while ( mod_ica10_lens_zoom_dataList.Count < parameter.Count )
                    mod_ica10_lens_zoom_dataList.Add( new mod_ica10_lens_zoom_dataTypeClass( parameter[mod_ica10_lens_zoom_dataList.Count] ) );
            }
        }

        ///<summary>Returns an array of mod_ica10_lens_zoom_dataTypeClass objects</summary>
        public mod_ica10_lens_zoom_dataTypeClass[] mod_ica10_lens_zoom_data
        {
            get { return mod_ica10_lens_zoom_dataList.ToArray(); }
        }

        /// <summary>
        /// Insert a new mod_ica10_lens_zoom_data at the specified array index.
        /// </summary>
        public void mod_ica10_lens_zoom_dataInsert(
            int index
        )
        {
            Parameter parameter = m_parameter["mod_ica10_lens_zoom_data"];
            parameter.Insert( index );
            // The zoom wrapper is built after the node insert, so it reads its trigger and aec
            // list from the newly inserted element.
            mod_ica10_lens_zoom_dataList.Insert( index, new mod_ica10_lens_zoom_dataTypeClass( parameter[index] ) );
        }

        ///<summary>
        /// Remove a mod_ica10_lens_zoom_data at the specified array index.
        ///</summary>
        public void mod_ica10_lens_zoom_dataRemoveAt(
            int index
        )
        {
            m_parameter["mod_ica10_lens_zoom_data"].RemoveAt( index );
            // Node and list lose the same index, keeping each remaining zoom wrapper aligned with
            // its element.
            mod_ica10_lens_zoom_dataList.RemoveAt( index );
        }

    }
    protected Parameter m_parameter;

    public mod_ica10_lens_posn_dataTypeClass( Parameter parameter = null )
    {
        m_parameter = null;
        if ( parameter != null ) Initialize( parameter );
    }

    ///<summary>Returns the Parameter for this Header Object</summary>
    public Parameter Parameter
    {
        get { return m_parameter; }
        set { Initialize( value ); }
    }

    ///<summary>Indicates that a change has been made to the Header Object</summary>
    public event EventHandler Modified;

    private void Initialize( Parameter parameter )
    {
        if ( m_parameter != null ) m_parameter.Modified -= HeaderObject_Modified;
        m_parameter = parameter;
        lens_posn_trigger = new ispglobalelements.trigger_pt_typeClass( m_parameter.Find( "lens_posn_trigger" ) );
        // Binding a lens-position entry builds the full zoom and aec subtree below it through the
        // nested container.
        lens_posn_data = new mod_ica10_lens_posn_dataTypeClass.lens_posn_dataClass( m_parameter.Find( "lens_posn_data" ) );
        m_parameter.Modified += HeaderObject_Modified;
    }

    private void HeaderObject_Modified(
        Object sender,
        EventArgs e
    )
    {
        if ( Modified != null ) Modified( this, new EventArgs() );
    }
}
/// <summary>
/// Holds the top-level list of lens-position entries for the core data, the outermost of the four
/// nested list levels.
/// </summary>
public class chromatix_ica10_coreTypeClass
{
    protected Parameter m_parameter;
    private List<mod_ica10_lens_posn_dataTypeClass> mod_ica10_lens_posn_dataList;

    public chromatix_ica10_coreTypeClass( Parameter parameter = null )
    {
        m_parameter = null;
        if ( parameter != null ) Initialize( parameter );
    }

    ///<summary>Returns the Parameter for this Header Object</summary>
    public Parameter Parameter
    {
        get { return m_parameter; }
        set { Initialize( value ); }
    }

    ///<summary>Indicates that a change has been made to the Header Object</summary>
    public event EventHandler Modified;

    private void Initialize( Parameter parameter )
    {
        if ( m_parameter != null ) m_parameter.Modified -= HeaderObject_Modified;
        m_parameter = parameter;
        mod_ica10_lens_posn_dataList = new List<mod_ica10_lens_posn_dataTypeClass>();
        // Binding fills the list through the setter below; if the node has no
        // "mod_ica10_lens_posn_data" child, the list stays empty and the count reads 0.
        if (m_parameter.Find( "mod_ica10_lens_posn_data" ) != null) mod_ica10_lens_posn_dataCount = (uint)m_parameter.Find( "mod_ica10_lens_posn_data" ).Count;
        m_parameter.Modified += HeaderObject_Modified;
    }

    private void HeaderObject_Modified(
        Object sender,
        EventArgs e
    )
    {
        if ( Modified != null ) Modified( this, new EventArgs() );
    }

    /////<summary>Returns the number of mod_ica10_lens_posn_data</summary>
    public uint mod_ica10_lens_posn_dataCount
    {
        // Counts the wrappers in the list, which the setter, Insert and RemoveAt keep equal to the
        // node's element count.
        get { return (uint) mod_ica10_lens_posn_dataList.Count; }
        set
        {
            Parameter parameter = m_parameter["mod_ica10_lens_posn_data"];
            // Setting 0, for example, empties the node's list, and the loop below then removes
            // every wrapper.
            parameter.Count = (int) value;
            while ( mod_ica10_lens_posn_dataList.Count > parameter.Count )
                mod_ica10_lens_posn_dataList.RemoveAt( mod_ica10_lens_posn_dataList.Count - 1 );
            while ( mod_ica10_lens_posn_dataList.Count < parameter.Count )
                mod_ica10_lens_posn_dataList.Add( new mod_ica10_lens_posn_dataTypeClass( parameter[mod_ica10_lens_posn_dataList.Count] ) );
        }
    }

    ///<summary>Returns an array of mod_ica10_lens_posn_dataTypeClass objects</summary>
    public mod_ica10_lens_posn_dataTypeClass[] mod_ica10_lens_posn_data
    {
        // A snapshot: wrappers inserted or removed later do not show up in an array that was
        // already returned.
        get { return mod_ica10_lens_posn_dataList.ToArray(); }
    }

    /// <summary>
    /// Insert a new mod_ica10_lens_posn_data at the specified array index.
    /// </summary>
    public void mod_ica10_lens_posn_dataInsert(
        int index
    )
    {
        Parameter parameter = m_parameter["mod_ica10_lens_posn_data"];
        // The element must exist in the node before parameter[index] can hand it to the new
        // wrapper.
        parameter.Insert( index );
        mod_ica10_lens_posn_dataList.Insert( index, new mod_ica10_lens_posn_dataTypeClass( parameter[index] ) );
    }

    ///<summary>
    /// Remove a mod_ica10_lens_posn_data at the specified array index.
    ///</summary>
    public void mod_ica10_lens_posn_dataRemoveAt(
        int index
    )
    {
        m_parameter["mod_ica10_lens_posn_data"].RemoveAt( index );
        // Node first, then list, at the same index, so the two stay the same length.
        mod_ica10_lens_posn_dataList.RemoveAt( index );
    }

}
/// <summary>
/// Root wrapper for the module's tuning data: binds the enable, version, control and reserve
/// sections plus the core list from named children of one node.
/// </summary>
public class chromatix_ica10TypeClass
{
    public enable_sectionClass enable_section;
    /// <summary>
    /// Wraps the node holding the grid-enable flag; its value is read through the node on each
    /// access rather than cached.
    /// </summary>
    public class enable_sectionClass
    {
        protected Parameter m_parameter;

        public enable_sectionClass( Parameter parameter = null )
        {
            m_parameter = null;
            if ( parameter != null ) Initialize( parameter );
        }

        ///<summary>Returns the Parameter for this Header Object</summary>
        public Parameter Parameter
        {
            get { return m_parameter; }
            set { Initialize( value ); }
        }

        ///<summary>Indicates that a change has been made to the Header Object</summary>
        public event EventHandler Modified;

        private void Initialize( Parameter parameter )
        {
            if ( m_parameter != null ) m_parameter.Modified -= HeaderObject_Modified;
            m_parameter = parameter;
            // Unlike the list wrappers, this one builds no child wrappers; its values are looked
            // up by name on demand.
            m_parameter.Modified += HeaderObject_Modified;
        }

        private void HeaderObject_Modified(
            Object sender,
            EventArgs e
        )
        {
            if ( Modified != null ) Modified( this, new EventArgs() );
        }

        public Parameter ctc_transform_grid_enableParameter
        {
            // Looked up by name each time, so it always follows the currently bound node.
            get { return m_parameter["ctc_transform_grid_enable"]; }
        }

        public int ctc_transform_grid_enable
        {
            // The unboxing cast needs the stored value to be a boxed int; any other stored type
            // throws InvalidCastException.
            get { return (int) ctc_transform_grid_enableParameter.Value; }
            // Writes straight into the node; if the node raises Modified for the write, it reaches
            // this wrapper's subscribers through HeaderObject_Modified.
            set { ctc_transform_grid_enableParameter.Value = value; }
        }

    }
    public module_versionClass module_version;
    /// <summary>
    /// Wraps three integer revision fields, each stored in its own named child and read or written
    /// through it.
    /// </summary>
    public class module_versionClass
    {
        protected Parameter m_parameter;

        public module_versionClass( Parameter parameter = null )
        {
            m_parameter = null;
            if ( parameter != null ) Initialize( parameter );
        }

        ///<summary>Returns the Parameter for this Header Object</summary>
        public Parameter Parameter
        {
            get { return m_parameter; }
            set { Initialize( value ); }
        }

        ///<summary>Indicates that a change has been made to the Header Object</summary>
        public event EventHandler Modified;

        private void Initialize( Parameter parameter )
        {
            if ( m_parameter != null ) m_parameter.Modified -= HeaderObject_Modified;
            m_parameter = parameter;
            m_parameter.Modified += HeaderObject_Modified;
        }

        private void HeaderObject_Modified(
            Object sender,
            EventArgs e
        )
        {
            if ( Modified != null ) Modified( this, new EventArgs() );
        }

        public Parameter major_revisionParameter
        {
            get { return m_parameter["major_revision"]; }
        }

        public int major_revision
        {
            // Same int unboxing rule as the other integer fields: a value stored as any other type
            // makes this getter throw.
            get { return (int) major_revisionParameter.Value; }
            set { major_revisionParameter.Value = value; }
        }

        public Parameter minor_revisionParameter
        {
            get { return m_parameter["minor_revision"]; }
        }

        public int minor_revision
        {
            get { return (int) minor_revisionParameter.Value; }
            set { minor_revisionParameter.Value = value; }
        }

        public Parameter incr_revisionParameter
        {
            get { return m_parameter["incr_revision"]; }
        }

        public int incr_revision
        {
            get { return (int) incr_revisionParameter.Value; }
            set { incr_revisionParameter.Value = value; }
        }

    }
    public parameter_versionClass parameter_version;
    /// <summary>
    /// Wraps a single string revision field held in the "revision" child.
    /// </summary>
    public class parameter_versionClass
    {
        protected Parameter m_parameter;

        public parameter_versionClass( Parameter parameter = null )
        {
            m_parameter = null;
            if ( parameter != null ) Initialize( parameter );
        }

        ///<summary>Returns the Parameter for this Header Object</summary>
        public Parameter Parameter
        {
            get { return m_parameter; }
            set { Initialize( value ); }
        }

        ///<summary>Indicates that a change has been made to the Header Object</summary>
        public event EventHandler Modified;

        private void Initialize( Parameter parameter )
        {
            if ( m_parameter != null ) m_parameter.Modified -= HeaderObject_Modified;
            m_parameter = parameter;
            m_parameter.Modified += HeaderObject_Modified;
        }

        private void HeaderObject_Modified(
            Object sender,
            EventArgs e
        )
        {
            if ( Modified != null ) Modified( this, new EventArgs() );
        }

        public Parameter revisionParameter
        {
            get { return m_parameter["revision"]; }
        }

        public string revision
        {
            // Casting a null stored value gives null; a stored value that is not a string throws
            // InvalidCastException.
            get { return (string) revisionParameter.Value; }
            set { revisionParameter.Value = value; }
        }

    }
    public control_variablesClass control_variables;
    public class control_variablesClass
    {
        protected Parameter m_parameter;

        public control_variablesClass( Parameter parameter = null )
        {
            m_parameter = null;
            if ( parameter != null ) Initialize( parameter );
        }

        ///<summary>Returns the Parameter for this Header Object</summary>
        public Parameter Parameter
        {
            get { return m_parameter; }
            set { Initialize( value ); }
        }

        ///<summary>Indicates that a change has been made to the Header Object</summary>
        public event EventHandler Modified;

        private void Initialize( Parameter parameter )
        {
            if ( m_parameter != null ) m_parameter.Modified -= HeaderObject_Modified;
            m_parameter = parameter;
            // The helper wraps the "control_var_type" child as an array of Enum values; it is
            // replaced on each bind, and because its setter is private, only binding can change
            // it.
            control_var_type = new ParameterSimpleTypeArrayHelper<Enum>( m_parameter.Find( "control_var_type" ) );
            m_parameter.Modified += HeaderObject_Modified;
        }

        private void HeaderObject_Modified(
            Object sender,
            EventArgs e
        )
        {
            if ( Modified != null ) Modified( this, new EventArgs() );
        }

        ///<summary>
        /// Tuning variable types of the control variables
        ///</summary>
        public ParameterSimpleTypeArrayHelper<Enum> control_var_type { get; private set; }
    }
    public control_methodClass control_method;
    public class control_methodClass
    {
        protected Parameter m_parameter;

        public control_methodClass( Parameter parameter = null )
        {
            m_parameter = null;
            if ( parameter != null ) Initialize( parameter );
        }

        ///<summary>Returns the Parameter for this Header Object</summary>
        public Parameter Parameter
        {
            get { return m_parameter; }
            set { Initialize( value ); }
        }

        ///<summary>Indicates that a change has been made to the Header Object</summary>
        public event EventHandler Modified;

        private void Initialize( Parameter parameter )
        {
            if ( m_parameter != null ) m_parameter.Modified -= HeaderObject_Modified;
            m_parameter = parameter;
            m_parameter.Modified += HeaderObject_Modified;
        }

        private void HeaderObject_Modified(
            Object sender,
            EventArgs e
        )
        {
            if ( Modified != null ) Modified( this, new EventArgs() );
        }

        public Parameter aec_exp_controlParameter
        {
            get { return m_parameter["aec_exp_control"]; }
        }

        /// <summary>
        /// The unboxing cast expects the stored value to box this enum type or its underlying
        /// integer type; anything else throws InvalidCastException.
        /// </summary>
        public ispglobalelements.tuning_control_aec_typeEnum aec_exp_control
        {
            get { return (ispglobalelements.tuning_control_aec_typeEnum) aec_exp_controlParameter.Value; }
            set { aec_exp_controlParameter.Value = value; }
        }

    }
    /// <summary>
    /// Bound from the "chromatix_ica10_reserve" child, like the other sections.
    /// </summary>
    public chromatix_ica10_reserveTypeClass chromatix_ica10_reserve;
    public chromatix_ica10_coreTypeClass chromatix_ica10_core;
    protected Parameter m_parameter;

    public chromatix_ica10TypeClass( Parameter parameter = null )
    {
        m_parameter = null;
        if ( parameter != null ) Initialize( parameter );
    }

    ///<summary>Returns the Parameter for this Header Object</summary>
    public Parameter Parameter
    {
        get { return m_parameter; }
        set { Initialize( value ); }
    }

    ///<summary>Indicates that a change has been made to the Header Object</summary>
    public event EventHandler Modified;

    private void Initialize( Parameter parameter )
    {
        if ( m_parameter != null ) m_parameter.Modified -= HeaderObject_Modified;
        m_parameter = parameter;
        // Each section is bound from the child of the same name, and all of them are built before
        // the root subscribes to its own node's Modified.
        enable_section = new chromatix_ica10TypeClass.enable_sectionClass( m_parameter.Find( "enable_section" ) );
        module_version = new chromatix_ica10TypeClass.module_versionClass( m_parameter.Find( "module_version" ) );
        parameter_version = new chromatix_ica10TypeClass.parameter_versionClass( m_parameter.Find( "parameter_version" ) );
        control_variables = new chromatix_ica10TypeClass.control_variablesClass( m_parameter.Find( "control_variables" ) );
        control_method = new chromatix_ica10TypeClass.control_methodClass( m_parameter.Find( "control_method" ) );
        chromatix_ica10_reserve = new chromatix_ica10_reserveTypeClass( m_parameter.Find( "chromatix_ica10_reserve" ) );
        // Building the core constructs wrappers for every lens-position, zoom and aec element
        // below it.
        chromatix_ica10_core = new chromatix_ica10_coreTypeClass( m_parameter.Find( "chromatix_ica10_core" ) );
        m_parameter.Modified += HeaderObject_Modified;
    }

    private void HeaderObject_Modified(
        Object sender,
        EventArgs e
    )
    {
        // Raised only for the root node's own Modified; the section wrappers raise their own
        // events separately.
        if ( Modified != null ) Modified( this, new EventArgs() );
    }
}
/// <summary>
/// Binds the root type to the "ica10_ipe_module1" entry of a pipeline ParameterSet and reports
/// whether that binding succeeded.
/// </summary>
public class ica10_ipe_module1Class : chromatix_ica10TypeClass
{
    /// <summary>
    /// Compile-time version constants that callers can read without an instance.
    /// </summary>
    public const System.UInt16 MAJOR = 1;
    public const System.UInt16 MINOR = 0;
    public const System.UInt16 PATCH = 0;

    private bool m_valid;

    public ica10_ipe_module1Class( ParameterSet pipeline )
        : base( null )
    {
        // Starts as valid and is cleared only by the catch below.
        m_valid = true;
        try
        {
            // The base constructor got null and left the object unbound, so this assignment does
            // the binding; any exception from the pipeline lookup or from building the sections is
            // caught.
            Parameter = pipeline["ica10_ipe_module1"];
        }
        catch
        {
            // If the lookup throws, the setter never runs and Parameter stays null; if building a
            // section throws, the object may be partly bound. Valid is the only signal in either
            // case.
            m_valid = false;
        }
    }

    /// <summary>
    /// False means sections may be null or missing, so callers check this before reading them.
    /// </summary>
    public bool Valid { get { return m_valid; } }
}
/// <summary>
/// Same binding as the module1 class, but to the "ica10_ipe_module2" entry of the pipeline.
/// </summary>
public class ica10_ipe_module2Class : chromatix_ica10TypeClass
{
    public const System.UInt16 MAJOR = 1;
    public const System.UInt16 MINOR = 0;
    public const System.UInt16 PATCH = 0;

    private bool m_valid;

    public ica10_ipe_module2Class( ParameterSet pipeline )
        : base( null )
    {
        m_valid = true;
        try
        {
            // A failure anywhere in the lookup or in building the sections lands in the catch
            // below.
            Parameter = pipeline["ica10_ipe_module2"];
        }
        catch
        {
            // Parameter may still be null here if the lookup itself threw.
            m_valid = false;
        }
    }

    /// <summary>
    /// Reports only whether construction threw; later rebinds through Parameter do not update it.
    /// </summary>
    public bool Valid { get { return m_valid; } }
}
}
