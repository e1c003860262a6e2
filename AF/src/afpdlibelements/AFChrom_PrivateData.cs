/*
 * Wraps named nodes of a Parameter tree in typed classes, one per settings group, so callers read
 * and write int, float and enum fields instead of boxed objects. Each class binds to one node
 * through Initialize and relays that node's Modified event as its own, with itself as sender. No
 * values are cached: every property access goes through the node's string indexer, so the tree is
 * the only store. Groups with nested groups build child wrappers from Find lookups during
 * Initialize. Repeated groups either keep a list of wrappers aligned index by index with an array
 * node, changed through a count setter, Insert and RemoveAt, or build an element wrapper fresh on
 * each indexer access.
 */
using RalnoZa;
using System;
using System.Collections.Generic;
using System.Linq;

namespace afpdlibelements
{
    /// <summary>
    /// Binds one node and exposes three int fields by child name. Built without a node, m_parameter
    /// stays null and every field accessor throws NullReferenceException until a node is assigned
    /// through Parameter.
    /// </summary>
    public class chromatixPDAFHardwarePixelExtractorClass
    {
        /// <summary>
        /// The bound node, null only while unbound. Accessors index it by child name on every call,
        /// so this wrapper and any other holder of the node see the same values.
        /// </summary>
        protected Parameter m_parameter;

        /// <summary>
        /// The default null lets a wrapper exist before its node does. Passing a node runs
        /// Initialize at once, so the Modified relay is wired before the constructor returns.
        /// </summary>
        public chromatixPDAFHardwarePixelExtractorClass( Parameter parameter = null )
        {
            // Cleared before Initialize so that it finds no earlier node to detach from.
            m_parameter = null;
            if( parameter != null )
                Initialize( parameter );
        }

        /// <summary>
        /// Setting rebinds rather than copies: Initialize detaches the relay from the old node and
        /// attaches it to the new one, so events from the old node stop reaching this wrapper's
        /// subscribers.
        /// </summary>
        public Parameter Parameter { get { return m_parameter; } set { Initialize( value ); } }

        /// <summary>
        /// Subscribers attached here stay attached across a rebind through Parameter, because only
        /// the handler on the node side is moved.
        /// </summary>
        public event EventHandler Modified;

        /// <summary>
        /// The unsubscribe must come before the reassignment. Once m_parameter is overwritten, the
        /// old node can no longer be reached to detach the handler, and it would keep raising this
        /// wrapper's Modified.
        /// </summary>
        private void Initialize( Parameter parameter )
        {
            if( m_parameter != null ) { m_parameter.Modified -= HeaderObject_Modified; }
            m_parameter = parameter;
            m_parameter.Modified += HeaderObject_Modified;
        }

        /// <summary>
        /// The null check skips raising when nobody has subscribed, because invoking a null
        /// delegate would throw. The node's sender and args are dropped and replaced by this
        /// wrapper and a fresh EventArgs.
        /// </summary>
        private void HeaderObject_Modified( object sender, EventArgs e )
        {
            if( Modified != null )
                Modified( this, new EventArgs() );
        }//HeaderObject_Modified

        /// <summary>
        /// Returns the live child node for callers that need more than its value, for example to
        /// subscribe to it. The lookup runs on every access and is not cached.
        /// </summary>
        public Parameter enableParameter
        {
            get
            {
                return m_parameter[ "enable" ];
            }
        }//enableParameter

        /// <summary>
        /// The getter unboxes the node's object Value, which succeeds only when it holds a boxed
        /// int; a boxed long or float throws InvalidCastException. The setter boxes the int before
        /// storing it.
        /// </summary>
        public int enable
        {
            get
            {
                return (int)enableParameter.Value;
            }
            set
            {
                // No comparison with the current value is made here; every assignment is passed to
                // the node.
                enableParameter.Value = (object)value;
            }
        }

        public Parameter outputWidthParameter
        {
            get
            {
                return m_parameter[ "outputWidth" ];
            }
        }//outputWidthParameter

        /// <summary>
        /// Uses the same unboxing rule as enable. No range check is applied, so zero or negative
        /// widths go straight to the node.
        /// </summary>
        public int outputWidth
        {
            get
            {
                return (int)outputWidthParameter.Value;
            }
            set
            {
                outputWidthParameter.Value = (object)value;
            }
        }

        public Parameter outputHeightParameter
        {
            get
            {
                return m_parameter[ "outputHeight" ];
            }
        }//outputHeightParameter

        /// <summary>
        /// Stored as a separate child from outputWidth; the two are not checked against each other
        /// here.
        /// </summary>
        public int outputHeight
        {
            get
            {
                return (int)outputHeightParameter.Value;
            }
            set
            {
                outputHeightParameter.Value = (object)value;
            }
        }

    }//chromatixPDAFHardwarePixelExtractorClass

    /// <summary>
    /// Composite group: besides its two float fields it owns three single child wrappers and a
    /// variable-length list of line extractor wrappers, all built from children of the bound node
    /// during Initialize.
    /// </summary>
    public class chromatixTuningHardwarePatternClass
    {
        /// <summary>
        /// Rebuilt on every Initialize from Find("pixelExtractor"); when Find yields null the
        /// wrapper is created unbound. Because this is a public field, replacing it changes only
        /// this object, not the tree.
        /// </summary>
        public chromatixPDAFHardwarePixelExtractorClass pixelExtractor;
        public  chromatixPDAFHardwarePixelSeparatorClass pixelSeparator;
        public  chromatixPDAFHardwareResamplerClass resampler;
        protected Parameter m_parameter;
        /// <summary>
        /// Parallel to the array node "lineExtractor": element i wraps param[i]. Only the count
        /// setter, lineExtractorInsert and lineExtractorRemoveAt keep that alignment.
        /// </summary>
        private List<chromatixPDAFHardwareLineExtractorClass> lineExtractorList;

        /// <summary>
        /// With a null parameter the list is never created, so lineExtractorCount and lineExtractor
        /// throw NullReferenceException until a node is assigned.
        /// </summary>
        public chromatixTuningHardwarePatternClass( Parameter parameter = null )
        {
            m_parameter = null;
            if( parameter != null )
                Initialize( parameter );
        }

        public Parameter Parameter { get { return m_parameter; } set { Initialize( value ); } }

        public event EventHandler Modified;

        /// <summary>
        /// m_parameter is set before the children because every child lookup goes through it. A
        /// fresh list replaces the old one, so wrappers bound to a previous node are not carried
        /// over. The relay is attached last.
        /// </summary>
        private void Initialize( Parameter parameter )
        {
            if( m_parameter != null ) { m_parameter.Modified -= HeaderObject_Modified; }
            m_parameter = parameter;
            pixelExtractor = new chromatixPDAFHardwarePixelExtractorClass( m_parameter.Find( "pixelExtractor" ) );
            lineExtractorList = new List<chromatixPDAFHardwareLineExtractorClass>();
            // Assigning through the count setter fills the wrapper list from whatever elements the
            // tree already holds. A missing node leaves the list empty; the setter reads
            // m_parameter[ "lineExtractor" ] directly, so it is only run when Find located the
            // node.
            if (m_parameter.Find( "lineExtractor" ) != null) lineExtractorCount = (uint)m_parameter.Find( "lineExtractor" ).Count;
            // These two receive Find's result unchanged, including null when the child is missing.
            pixelSeparator = new chromatixPDAFHardwarePixelSeparatorClass( m_parameter.Find( "pixelSeparator" ) );
            resampler = new chromatixPDAFHardwareResamplerClass( m_parameter.Find( "resampler" ) );
            m_parameter.Modified += HeaderObject_Modified;
        }

        /// <summary>
        /// Relays only events raised on the group node itself. The child wrappers' own Modified
        /// events are not subscribed here, so listeners on this class hear child edits only if the
        /// tree raises them on this node.
        /// </summary>
        private void HeaderObject_Modified( object sender, EventArgs e )
        {
            if( Modified != null )
                Modified( this, new EventArgs() );
        }//HeaderObject_Modified

        /// <summary>
        /// The getter reports the wrapper list, not the tree. An element count changed on the node
        /// by other code is picked up only when this setter or Initialize runs again.
        /// </summary>
        public uint lineExtractorCount
        {
            get
            {return (uint)lineExtractorList.Count;}
    set {
                // Resizes the tree first, then trims or grows the list to match. Example: with a
                // list of 3, setting 1 makes param.Count 1 and drops the two trailing wrappers.
                // Setting 4 then appends wrappers for param[1], param[2] and param[3], in that
                // order.
                Parameter param = m_parameter[ "lineExtractor" ];
                param.Count = (int)value;
                // Both loops compare against param.Count read back from the node, not against
                // value, so the list follows whatever count the node actually holds after the
                // assignment.
                while( lineExtractorList.Count > param.Count )
                {
                    lineExtractorList.RemoveAt( lineExtractorList.Count - 1);
                }
                while( lineExtractorList.Count < param.Count )
                {
                    // param[list.Count] is read before Add, so each new wrapper binds the element
                    // at the position it will occupy.
                    lineExtractorList.Add( new chromatixPDAFHardwareLineExtractorClass( param[ lineExtractorList.Count ] ) );
                }
            }
        }

        /// <summary>
        /// Returns a new array on each call. Replacing an element of the array does not touch the
        /// list, but the wrappers inside are the same objects, so setting their properties writes
        /// to the tree.
        /// </summary>
        public chromatixPDAFHardwareLineExtractorClass[] lineExtractor
        {
            get
            {return lineExtractorList.ToArray();}
        }

        /// <summary>
        /// Inserts into the tree first so that param[index] exists, then places its wrapper at the
        /// same index, shifting later wrappers along with their nodes. If param.Insert throws, the
        /// list is left unchanged.
        /// </summary>
        public void lineExtractorInsert( int index )
        {
            Parameter param = m_parameter[ "lineExtractor" ];
            param.Insert( index );
            lineExtractorList.Insert( index, new chromatixPDAFHardwareLineExtractorClass( param[ index ] ) );
        }

        /// <summary>
        /// Removes from the tree, then from the list at the same index, keeping the pairs aligned.
        /// If the tree removal throws, the list is not touched.
        /// </summary>
        public void lineExtractorRemoveAt( int index )
        {
            Parameter param = m_parameter[ "lineExtractor" ];
            param.RemoveAt( index );
            lineExtractorList.RemoveAt( index );
        }

        public Parameter gridWidthScaleRatioParameter
        {
            get
            {
                return m_parameter[ "gridWidthScaleRatio" ];
            }
        }//gridWidthScaleRatioParameter

        /// <summary>
        /// Float fields unbox to float, so the node must hold a boxed float; a boxed double or int
        /// throws InvalidCastException rather than converting.
        /// </summary>
        public float gridWidthScaleRatio
        {
            get
            {
                return (float)gridWidthScaleRatioParameter.Value;
            }
            set
            {
                gridWidthScaleRatioParameter.Value = (object)value;
            }
        }

        public Parameter gridHeightScaleRatioParameter
        {
            get
            {
                return m_parameter[ "gridHeightScaleRatio" ];
            }
        }//gridHeightScaleRatioParameter

        /// <summary>
        /// Its own child, separate from gridWidthScaleRatio; no relation between the two is
        /// enforced.
        /// </summary>
        public float gridHeightScaleRatio
        {
            get
            {
                return (float)gridHeightScaleRatioParameter.Value;
            }
            set
            {
                gridHeightScaleRatioParameter.Value = (object)value;
            }
        }

    }//chromatixTuningHardwarePatternClass

    /// <summary>
    /// Flat group of int fields with no child wrappers or lists, so Initialize only moves the
    /// relay. Related counts such as numOfHoriGrids and horiNumOfRGNInGridUnit are independent
    /// children; nothing here derives one from another or checks them together.
    /// </summary>
    public class chromatixTuningHardwareGeometryClass
    {
        protected Parameter m_parameter;

        public chromatixTuningHardwareGeometryClass( Parameter parameter = null )
        {
            m_parameter = null;
            if( parameter != null )
                Initialize( parameter );
        }

        public Parameter Parameter { get { return m_parameter; } set { Initialize( value ); } }

        public event EventHandler Modified;

        private void Initialize( Parameter parameter )
        {
            if( m_parameter != null ) { m_parameter.Modified -= HeaderObject_Modified; }
            m_parameter = parameter;
            m_parameter.Modified += HeaderObject_Modified;
        }

        private void HeaderObject_Modified( object sender, EventArgs e )
        {
            if( Modified != null )
                Modified( this, new EventArgs() );
        }//HeaderObject_Modified

        /// <summary>
        /// The child is looked up by this exact string key. Renaming the property must keep the
        /// key, or the lookup will target a different child.
        /// </summary>
        public Parameter enabldHardwarePDModuleParameter
        {
            get
            {
                return m_parameter[ "enabldHardwarePDModule" ];
            }
        }//enabldHardwarePDModuleParameter

        public int enabldHardwarePDModule
        {
            get
            {
                return (int)enabldHardwarePDModuleParameter.Value;
            }
            set
            {
                enabldHardwarePDModuleParameter.Value = (object)value;
            }
        }

        public Parameter enableOverlapParameter
        {
            get
            {
                return m_parameter[ "enableOverlap" ];
            }
        }//enableOverlapParameter

        public int enableOverlap
        {
            get
            {
                return (int)enableOverlapParameter.Value;
            }
            set
            {
                enableOverlapParameter.Value = (object)value;
            }
        }

        public Parameter numOfHoriGridsParameter
        {
            get
            {
                return m_parameter[ "numOfHoriGrids" ];
            }
        }//numOfHoriGridsParameter

        public int numOfHoriGrids
        {
            get
            {
                return (int)numOfHoriGridsParameter.Value;
            }
            set
            {
                numOfHoriGridsParameter.Value = (object)value;
            }
        }

        public Parameter numOfVertGridsParameter
        {
            get
            {
                return m_parameter[ "numOfVertGrids" ];
            }
        }//numOfVertGridsParameter

        public int numOfVertGrids
        {
            get
            {
                return (int)numOfVertGridsParameter.Value;
            }
            set
            {
                numOfVertGridsParameter.Value = (object)value;
            }
        }

        public Parameter horiNumOfRGNInGridUnitParameter
        {
            get
            {
                return m_parameter[ "horiNumOfRGNInGridUnit" ];
            }
        }//horiNumOfRGNInGridUnitParameter

        public int horiNumOfRGNInGridUnit
        {
            get
            {
                return (int)horiNumOfRGNInGridUnitParameter.Value;
            }
            set
            {
                horiNumOfRGNInGridUnitParameter.Value = (object)value;
            }
        }

        public Parameter vertNumOfRGNInGridUnitParameter
        {
            get
            {
                return m_parameter[ "vertNumOfRGNInGridUnit" ];
            }
        }//vertNumOfRGNInGridUnitParameter

        public int vertNumOfRGNInGridUnit
        {
            get
            {
                return (int)vertNumOfRGNInGridUnitParameter.Value;
            }
            set
            {
                vertNumOfRGNInGridUnitParameter.Value = (object)value;
            }
        }

        public Parameter horiRegionOffsetParameter
        {
            get
            {
                return m_parameter[ "horiRegionOffset" ];
            }
        }//horiRegionOffsetParameter

        /// <summary>
        /// Offsets and region sizes pass through as raw ints, with no check on sign or on how
        /// offset and size relate.
        /// </summary>
        public int horiRegionOffset
        {
            get
            {
                return (int)horiRegionOffsetParameter.Value;
            }
            set
            {
                horiRegionOffsetParameter.Value = (object)value;
            }
        }

        public Parameter vertRegionOffsetParameter
        {
            get
            {
                return m_parameter[ "vertRegionOffset" ];
            }
        }//vertRegionOffsetParameter

        public int vertRegionOffset
        {
            get
            {
                return (int)vertRegionOffsetParameter.Value;
            }
            set
            {
                vertRegionOffsetParameter.Value = (object)value;
            }
        }

        public Parameter widhtOfRegionParameter
        {
            get
            {
                return m_parameter[ "widhtOfRegion" ];
            }
        }//widhtOfRegionParameter

        public int widhtOfRegion
        {
            get
            {
                return (int)widhtOfRegionParameter.Value;
            }
            set
            {
                widhtOfRegionParameter.Value = (object)value;
            }
        }

        public Parameter heightOfRegionParameter
        {
            get
            {
                return m_parameter[ "heightOfRegion" ];
            }
        }//heightOfRegionParameter

        public int heightOfRegion
        {
            get
            {
                return (int)heightOfRegionParameter.Value;
            }
            set
            {
                heightOfRegionParameter.Value = (object)value;
            }
        }


        public Parameter horiNumOfRegionParameter
        {
            get
            {
                return m_parameter[ "horiNumOfRegion" ];
            }
        }//horiNumOfRegionParameter

        /// <summary>
        /// Stored apart from numOfHoriGrids and horiNumOfRGNInGridUnit; no product or consistency
        /// between them is computed here.
        /// </summary>
        public int horiNumOfRegion
        {
            get
            {
                return (int)horiNumOfRegionParameter.Value;
            }
            set
            {
                horiNumOfRegionParameter.Value = (object)value;
            }
        }

        public Parameter vertNumOfRegionParameter
        {
            get
            {
                return m_parameter[ "vertNumOfRegion" ];
            }
        }//vertNumOfRegionParameter

        public int vertNumOfRegion
        {
            get
            {
                return (int)vertNumOfRegionParameter.Value;
            }
            set
            {
                vertNumOfRegionParameter.Value = (object)value;
            }
        }

    }//chromatixTuningHardwareGeometryClass

    /// <summary>
    /// Two int thresholds bound by child name. Since nothing is cached, a change made to the node
    /// elsewhere shows up on the next read.
    /// </summary>
    public class chromatixTuningSkipControlClass
    {
        protected Parameter m_parameter;

        public chromatixTuningSkipControlClass( Parameter parameter = null )
        {
            m_parameter = null;
            if( parameter != null )
                Initialize( parameter );
        }

        public Parameter Parameter { get { return m_parameter; } set { Initialize( value ); } }

        public event EventHandler Modified;

        private void Initialize( Parameter parameter )
        {
            if( m_parameter != null ) { m_parameter.Modified -= HeaderObject_Modified; }
            m_parameter = parameter;
            m_parameter.Modified += HeaderObject_Modified;
        }

        private void HeaderObject_Modified( object sender, EventArgs e )
        {
            if( Modified != null )
                Modified( this, new EventArgs() );
        }//HeaderObject_Modified

        public Parameter staticFrameCountThresParameter
        {
            get
            {
                return m_parameter[ "staticFrameCountThres" ];
            }
        }//staticFrameCountThresParameter

        public int staticFrameCountThres
        {
            get
            {
                return (int)staticFrameCountThresParameter.Value;
            }
            set
            {
                staticFrameCountThresParameter.Value = (object)value;
            }
        }

        public Parameter maxFrameRateParameter
        {
            get
            {
                return m_parameter[ "maxFrameRate" ];
            }
        }//maxFrameRateParameter

        /// <summary>
        /// A plain int, so a fractional rate cannot be stored through this property, and a node
        /// holding a boxed float fails the unbox.
        /// </summary>
        public int maxFrameRate
        {
            get
            {
                return (int)maxFrameRateParameter.Value;
            }
            set
            {
                maxFrameRateParameter.Value = (object)value;
            }
        }

    }//chromatixTuningSkipControlClass

    /// <summary>
    /// Element type of both lists in chromatixHVControlClass; each instance wraps one array element
    /// node. It mixes a float weight with an int threshold, so its two getters need differently
    /// boxed values.
    /// </summary>
    public class chromatixHVConfWeightClass
    {
        protected Parameter m_parameter;

        public chromatixHVConfWeightClass( Parameter parameter = null )
        {
            m_parameter = null;
            if( parameter != null )
                Initialize( parameter );
        }

        public Parameter Parameter { get { return m_parameter; } set { Initialize( value ); } }

        public event EventHandler Modified;

        private void Initialize( Parameter parameter )
        {
            if( m_parameter != null ) { m_parameter.Modified -= HeaderObject_Modified; }
            m_parameter = parameter;
            m_parameter.Modified += HeaderObject_Modified;
        }

        private void HeaderObject_Modified( object sender, EventArgs e )
        {
            if( Modified != null )
                Modified( this, new EventArgs() );
        }//HeaderObject_Modified

        public Parameter weightParameter
        {
            get
            {
                return m_parameter[ "weight" ];
            }
        }//weightParameter

        public float weight
        {
            get
            {
                return (float)weightParameter.Value;
            }
            set
            {
                weightParameter.Value = (object)value;
            }
        }

        public Parameter confThresholdParameter
        {
            get
            {
                return m_parameter[ "confThreshold" ];
            }
        }//confThresholdParameter

        public int confThreshold
        {
            get
            {
                return (int)confThresholdParameter.Value;
            }
            set
            {
                confThresholdParameter.Value = (object)value;
            }
        }

    }//chromatixHVConfWeightClass

    /// <summary>
    /// Holds two independent lists of chromatixHVConfWeightClass, one per axis, each aligned with
    /// its own array child, plus an enum field. The lists share no state, so resizing or editing
    /// one never touches the other.
    /// </summary>
    public class chromatixHVControlClass
    {
        protected Parameter m_parameter;
        /// <summary>
        /// Element i wraps param[i] of horizontalConfWeightTuning. Only the count setter, Insert
        /// and RemoveAt below keep that alignment.
        /// </summary>
        private List<chromatixHVConfWeightClass> horizontalConfWeightTuningList;
        private List<chromatixHVConfWeightClass> verticalConfWeightTuningList;

        public chromatixHVControlClass( Parameter parameter = null )
        {
            m_parameter = null;
            if( parameter != null )
                Initialize( parameter );
        }

        public Parameter Parameter { get { return m_parameter; } set { Initialize( value ); } }

        public event EventHandler Modified;

        /// <summary>
        /// Both lists are recreated before being refilled, so a rebind drops the wrappers of the
        /// old node. A missing array child leaves its list empty rather than failing, because Find
        /// is checked before the count setter runs.
        /// </summary>
        private void Initialize( Parameter parameter )
        {
            if( m_parameter != null ) { m_parameter.Modified -= HeaderObject_Modified; }
            m_parameter = parameter;
            horizontalConfWeightTuningList = new List<chromatixHVConfWeightClass>();
            if (m_parameter.Find( "horizontalConfWeightTuning" ) != null) horizontalConfWeightTuningCount = (uint)m_parameter.Find( "horizontalConfWeightTuning" ).Count;
            verticalConfWeightTuningList = new List<chromatixHVConfWeightClass>();
            if (m_parameter.Find( "verticalConfWeightTuning" ) != null) verticalConfWeightTuningCount = (uint)m_parameter.Find( "verticalConfWeightTuning" ).Count;
            m_parameter.Modified += HeaderObject_Modified;
        }

        private void HeaderObject_Modified( object sender, EventArgs e )
        {
            if( Modified != null )
                Modified( this, new EventArgs() );
        }//HeaderObject_Modified

        public Parameter PDProcessingAxisParameter
        {
            get
            {
                return m_parameter[ "PDProcessingAxis" ];
            }
        }//PDProcessingAxisParameter

        /// <summary>
        /// Unboxes the stored object straight to the enum. C# enum casts do not check that the
        /// number matches a declared member, so an undeclared value comes back as a bare number.
        /// </summary>
        public chromatixPDAxisControlEnum PDProcessingAxis
        {
            get
            {
                return (chromatixPDAxisControlEnum)PDProcessingAxisParameter.Value;
            }
            set
            {
                PDProcessingAxisParameter.Value = (object)value;
            }
        }

        /// <summary>
        /// Follows the same resize rule as lineExtractorCount: the tree changes first, then the
        /// list is trimmed from the end or grown with wrappers for param[list.Count]. Example:
        /// going from 2 to 0 removes both wrappers; going from 0 to 2 adds wrappers for elements 0
        /// and 1.
        /// </summary>
        public uint horizontalConfWeightTuningCount
        {
            get
            {return (uint)horizontalConfWeightTuningList.Count;}
    set {
                Parameter param = m_parameter[ "horizontalConfWeightTuning" ];
                param.Count = (int)value;
                while( horizontalConfWeightTuningList.Count > param.Count )
                {
                    horizontalConfWeightTuningList.RemoveAt( horizontalConfWeightTuningList.Count - 1);
                }
                while( horizontalConfWeightTuningList.Count < param.Count )
                {
                    horizontalConfWeightTuningList.Add( new chromatixHVConfWeightClass( param[ horizontalConfWeightTuningList.Count ] ) );
                }
            }
        }

        /// <summary>
        /// A snapshot array of shared wrappers: two calls return different arrays holding the same
        /// objects.
        /// </summary>
        public chromatixHVConfWeightClass[] horizontalConfWeightTuning
        {
            get
            {return horizontalConfWeightTuningList.ToArray();}
        }

        /// <summary>
        /// Index 0 puts a new element in front. The tree and the list both shift the old entries up
        /// by one, so the former wrapper 0 still wraps the same node, now at position 1.
        /// </summary>
        public void horizontalConfWeightTuningInsert( int index )
        {
            Parameter param = m_parameter[ "horizontalConfWeightTuning" ];
            param.Insert( index );
            horizontalConfWeightTuningList.Insert( index, new chromatixHVConfWeightClass( param[ index ] ) );
        }

        /// <summary>
        /// Removing at index i shifts later tree elements and later wrappers down together, so each
        /// remaining wrapper still wraps the node it held before.
        /// </summary>
        public void horizontalConfWeightTuningRemoveAt( int index )
        {
            Parameter param = m_parameter[ "horizontalConfWeightTuning" ];
            param.RemoveAt( index );
            horizontalConfWeightTuningList.RemoveAt( index );
        }

        /// <summary>
        /// Independent of the horizontal count; this code lets the two axes hold different numbers
        /// of entries.
        /// </summary>
        public uint verticalConfWeightTuningCount
        {
            get
            {return (uint)verticalConfWeightTuningList.Count;}
    set {
                Parameter param = m_parameter[ "verticalConfWeightTuning" ];
                param.Count = (int)value;
                while( verticalConfWeightTuningList.Count > param.Count )
                {
                    verticalConfWeightTuningList.RemoveAt( verticalConfWeightTuningList.Count - 1);
                }
                while( verticalConfWeightTuningList.Count < param.Count )
                {
                    verticalConfWeightTuningList.Add( new chromatixHVConfWeightClass( param[ verticalConfWeightTuningList.Count ] ) );
                }
            }
        }

        public chromatixHVConfWeightClass[] verticalConfWeightTuning
        {
            get
            {return verticalConfWeightTuningList.ToArray();}
        }

        /// <summary>
        /// Mirrors horizontalConfWeightTuningInsert against the vertical child; the horizontal list
        /// is untouched.
        /// </summary>
        public void verticalConfWeightTuningInsert( int index )
        {
            Parameter param = m_parameter[ "verticalConfWeightTuning" ];
            param.Insert( index );
            verticalConfWeightTuningList.Insert( index, new chromatixHVConfWeightClass( param[ index ] ) );
        }

        public void verticalConfWeightTuningRemoveAt( int index )
        {
            Parameter param = m_parameter[ "verticalConfWeightTuning" ];
            param.RemoveAt( index );
            verticalConfWeightTuningList.RemoveAt( index );
        }

    }//chromatixHVControlClass

    /// <summary>
    /// An enum mode plus two int levels. The code does not tie which level applies to
    /// processingMode; it only stores all three.
    /// </summary>
    public class chromatixTuningProcessLevelClass
    {
        protected Parameter m_parameter;

        public chromatixTuningProcessLevelClass( Parameter parameter = null )
        {
            m_parameter = null;
            if( parameter != null )
                Initialize( parameter );
        }

        public Parameter Parameter { get { return m_parameter; } set { Initialize( value ); } }

        public event EventHandler Modified;

        private void Initialize( Parameter parameter )
        {
            if( m_parameter != null ) { m_parameter.Modified -= HeaderObject_Modified; }
            m_parameter = parameter;
            m_parameter.Modified += HeaderObject_Modified;
        }

        private void HeaderObject_Modified( object sender, EventArgs e )
        {
            if( Modified != null )
                Modified( this, new EventArgs() );
        }//HeaderObject_Modified

        public Parameter processingModeParameter
        {
            get
            {
                return m_parameter[ "processingMode" ];
            }
        }//processingModeParameter

        /// <summary>
        /// Follows the same unboxing rule as PDProcessingAxis; an undeclared mode number passes
        /// through unchanged.
        /// </summary>
        public chromatixPDProcessingModeEnum processingMode
        {
            get
            {
                return (chromatixPDProcessingModeEnum)processingModeParameter.Value;
            }
            set
            {
                processingModeParameter.Value = (object)value;
            }
        }

        public Parameter dynamicLevelParameter
        {
            get
            {
                return m_parameter[ "dynamicLevel" ];
            }
        }//dynamicLevelParameter

        public int dynamicLevel
        {
            get
            {
                return (int)dynamicLevelParameter.Value;
            }
            set
            {
                dynamicLevelParameter.Value = (object)value;
            }
        }

        public Parameter staticLevelParameter
        {
            get
            {
                return m_parameter[ "staticLevel" ];
            }
        }//staticLevelParameter

        public int staticLevel
        {
            get
            {
                return (int)staticLevelParameter.Value;
            }
            set
            {
                staticLevelParameter.Value = (object)value;
            }
        }
    }//chromatixTuningProcessLevelClass

    /// <summary>
    /// The largest flat group here: int counts and thresholds mixed with float phase-difference and
    /// tolerance bounds, each getter unboxing to its own type. Upper and lower bounds are separate
    /// children, and nothing checks that lower is not above upper.
    /// </summary>
    public class chromatixTuningAdaptiveKClass
    {
        protected Parameter m_parameter;

        public chromatixTuningAdaptiveKClass( Parameter parameter = null )
        {
            m_parameter = null;
            if( parameter != null )
                Initialize( parameter );
        }

        public Parameter Parameter { get { return m_parameter; } set { Initialize( value ); } }

        public event EventHandler Modified;

        private void Initialize( Parameter parameter )
        {
            if( m_parameter != null ) { m_parameter.Modified -= HeaderObject_Modified; }
            m_parameter = parameter;
            m_parameter.Modified += HeaderObject_Modified;
        }

        private void HeaderObject_Modified( object sender, EventArgs e )
        {
            if( Modified != null )
                Modified( this, new EventArgs() );
        }//HeaderObject_Modified

        public Parameter enableParameter
        {
            get
            {
                return m_parameter[ "enable" ];
            }
        }//enableParameter

        /// <summary>
        /// An int flag, not a bool. Any int is passed through, so values other than 0 and 1 are
        /// stored as given.
        /// </summary>
        public int enable
        {
            get
            {
                return (int)enableParameter.Value;
            }
            set
            {
                enableParameter.Value = (object)value;
            }
        }

        public Parameter timeoutFrameCntThresParameter
        {
            get
            {
                return m_parameter[ "timeoutFrameCntThres" ];
            }
        }//timeoutFrameCntThresParameter

        public int timeoutFrameCntThres
        {
            get
            {
                return (int)timeoutFrameCntThresParameter.Value;
            }
            set
            {
                timeoutFrameCntThresParameter.Value = (object)value;
            }
        }

        public Parameter filterSizeParameter
        {
            get
            {
                return m_parameter[ "filterSize" ];
            }
        }//filterSizeParameter

        public int filterSize
        {
            get
            {
                return (int)filterSizeParameter.Value;
            }
            set
            {
                filterSizeParameter.Value = (object)value;
            }
        }

        public Parameter state0StableCntThresParameter
        {
            get
            {
                return m_parameter[ "state0StableCntThres" ];
            }
        }//state0StableCntThresParameter

        /// <summary>
        /// The state0 and state1 values come in pairs for count, confidence and phase-difference
        /// thresholds. Each of the six is its own child and can be set independently.
        /// </summary>
        public int state0StableCntThres
        {
            get
            {
                return (int)state0StableCntThresParameter.Value;
            }
            set
            {
                state0StableCntThresParameter.Value = (object)value;
            }
        }

        public Parameter state1StableCntThresParameter
        {
            get
            {
                return m_parameter[ "state1StableCntThres" ];
            }
        }//state1StableCntThresParameter

        public int state1StableCntThres
        {
            get
            {
                return (int)state1StableCntThresParameter.Value;
            }
            set
            {
                state1StableCntThresParameter.Value = (object)value;
            }
        }

        public Parameter minimumLensPosDeltaParameter
        {
            get
            {
                return m_parameter[ "minimumLensPosDelta" ];
            }
        }//minimumLensPosDeltaParameter

        public int minimumLensPosDelta
        {
            get
            {
                return (int)minimumLensPosDeltaParameter.Value;
            }
            set
            {
                minimumLensPosDeltaParameter.Value = (object)value;
            }
        }

        public Parameter state0ConfThresParameter
        {
            get
            {
                return m_parameter[ "state0ConfThres" ];
            }
        }//state0ConfThresParameter

        public int state0ConfThres
        {
            get
            {
                return (int)state0ConfThresParameter.Value;
            }
            set
            {
                state0ConfThresParameter.Value = (object)value;
            }
        }

        public Parameter state1ConfThresParameter
        {
            get
            {
                return m_parameter[ "state1ConfThres" ];
            }
        }//state1ConfThresParameter

        public int state1ConfThres
        {
            get
            {
                return (int)state1ConfThresParameter.Value;
            }
            set
            {
                state1ConfThresParameter.Value = (object)value;
            }
        }

        public Parameter state0PhaseDiffThresParameter
        {
            get
            {
                return m_parameter[ "state0PhaseDiffThres" ];
            }
        }//state0PhaseDiffThresParameter

        /// <summary>
        /// A float, unlike the int confidence thresholds above. Assigning an int expression still
        /// compiles, because the int converts to float before boxing, so the node receives a float.
        /// </summary>
        public float state0PhaseDiffThres
        {
            get
            {
                return (float)state0PhaseDiffThresParameter.Value;
            }
            set
            {
                state0PhaseDiffThresParameter.Value = (object)value;
            }
        }

        public Parameter state1PhaseDiffThresParameter
        {
            get
            {
                return m_parameter[ "state1PhaseDiffThres" ];
            }
        }//state1PhaseDiffThresParameter

        public float state1PhaseDiffThres
        {
            get
            {
                return (float)state1PhaseDiffThresParameter.Value;
            }
            set
            {
                state1PhaseDiffThresParameter.Value = (object)value;
            }
        }

        public Parameter tolNearTargetUpperBoundParameter
        {
            get
            {
                return m_parameter[ "tolNearTargetUpperBound" ];
            }
        }//tolNearTargetUpperBoundParameter

        /// <summary>
        /// One of four independent floats; the near and far bounds are neither ordered nor compared
        /// by this code.
        /// </summary>
        public float tolNearTargetUpperBound
        {
            get
            {
                return (float)tolNearTargetUpperBoundParameter.Value;
            }
            set
            {
                tolNearTargetUpperBoundParameter.Value = (object)value;
            }
        }

        public Parameter tolNearTargetLowerBoundParameter
        {
            get
            {
                return m_parameter[ "tolNearTargetLowerBound" ];
            }
        }//tolNearTargetLowerBoundParameter

        public float tolNearTargetLowerBound
        {
            get
            {
                return (float)tolNearTargetLowerBoundParameter.Value;
            }
            set
            {
                tolNearTargetLowerBoundParameter.Value = (object)value;
            }
        }

        public Parameter tolFarTargetUpperBoundParameter
        {
            get
            {
                return m_parameter[ "tolFarTargetUpperBound" ];
            }
        }//tolFarTargetUpperBoundParameter

        public float tolFarTargetUpperBound
        {
            get
            {
                return (float)tolFarTargetUpperBoundParameter.Value;
            }
            set
            {
                tolFarTargetUpperBoundParameter.Value = (object)value;
            }
        }

        public Parameter tolFarTargetLowerBoundParameter
        {
            get
            {
                return m_parameter[ "tolFarTargetLowerBound" ];
            }
        }//tolFarTargetLowerBoundParameter

        public float tolFarTargetLowerBound
        {
            get
            {
                return (float)tolFarTargetLowerBoundParameter.Value;
            }
            set
            {
                tolFarTargetLowerBoundParameter.Value = (object)value;
            }
        }

    }//chromatixTuningAdaptiveKClass

    /// <summary>
    /// Wraps one element of the temporalFilterSet array, with two float weights. Each instance also
    /// owns an AECTrigger wrapper, of a class from globalelements, built during Initialize.
    /// </summary>
    public class chromatixPDLIBPostprocessingTemporalFilterSettingClass
    {
        /// <summary>
        /// Rebuilt on each Initialize, so a reference taken before a rebind still points at the old
        /// node's child.
        /// </summary>
        public globalelements.trigger_pt_type_aecClass AECTrigger;
        protected Parameter m_parameter;

        public chromatixPDLIBPostprocessingTemporalFilterSettingClass( Parameter parameter = null )
        {
            m_parameter = null;
            if( parameter != null )
                Initialize( parameter );
        }

        public Parameter Parameter { get { return m_parameter; } set { Initialize( value ); } }

        public event EventHandler Modified;

        private void Initialize( Parameter parameter )
        {
            if( m_parameter != null ) { m_parameter.Modified -= HeaderObject_Modified; }
            m_parameter = parameter;
            // Receives Find's result unchanged, which is null when the node has no AECTrigger
            // child.
            AECTrigger = new globalelements.trigger_pt_type_aecClass( m_parameter.Find( "AECTrigger" ) );
            m_parameter.Modified += HeaderObject_Modified;
        }

        private void HeaderObject_Modified( object sender, EventArgs e )
        {
            if( Modified != null )
                Modified( this, new EventArgs() );
        }//HeaderObject_Modified

        public Parameter dynamicWeightParameter
        {
            get
            {
                return m_parameter[ "dynamicWeight" ];
            }
        }//dynamicWeightParameter

        /// <summary>
        /// Stored independently of staticWeight; the two are not normalised against each other
        /// here.
        /// </summary>
        public float dynamicWeight
        {
            get
            {
                return (float)dynamicWeightParameter.Value;
            }
            set
            {
                dynamicWeightParameter.Value = (object)value;
            }
        }

        public Parameter staticWeightParameter
        {
            get
            {
                return m_parameter[ "staticWeight" ];
            }
        }//staticWeightParameter

        public float staticWeight
        {
            get
            {
                return (float)staticWeightParameter.Value;
            }
            set
            {
                staticWeightParameter.Value = (object)value;
            }
        }
    }//chromatixPDLIBPostprocessingTemporalFilterSettingClass

    /// <summary>
    /// Unlike the list-backed groups, keeps no wrapper cache: the nested indexer class builds
    /// element wrappers on demand, and the count is read from the tree each time, so it always
    /// matches the node. Elements can be read and edited, but no member here inserts, removes or
    /// resizes them.
    /// </summary>
    public class chromatixTemporalFilterTriggerClass
    {
    /// <summary>
    /// A thin indexer over the temporalFilterSet array node. It subscribes to nothing and has no
    /// Modified event; edits made through the wrappers it returns are reported by those wrappers.
    /// </summary>
    public class temporalFilterSetClass
    {
        protected Parameter m_parameter;

        /// <summary>
        /// Stores the node as given, including a null from Find; indexing then throws
        /// NullReferenceException.
        /// </summary>
        public temporalFilterSetClass( Parameter parameter )
        {
            m_parameter = parameter;
        }

        /// <summary>
        /// Each access constructs a new wrapper around m_parameter[index], so two reads of the same
        /// index give different objects. Handlers added to one are not on the other, though both
        /// edit the same node. Out-of-range behaviour comes from the Parameter indexer.
        /// </summary>
        public chromatixPDLIBPostprocessingTemporalFilterSettingClass this[ int index ]
        {get {
                return new chromatixPDLIBPostprocessingTemporalFilterSettingClass( m_parameter[ index ] );
            }
        }

        public Parameter Parameter { get { return m_parameter; } }
    
    }//temporalFilterSetClass

        /// <summary>
        /// Replaced on each Initialize, so a reference taken earlier keeps indexing the old node.
        /// </summary>
        public temporalFilterSetClass temporalFilterSet;
        protected Parameter m_parameter;

        public chromatixTemporalFilterTriggerClass( Parameter parameter = null )
        {
            m_parameter = null;
            if( parameter != null )
                Initialize( parameter );
        }

        public Parameter Parameter { get { return m_parameter; } set { Initialize( value ); } }

        public event EventHandler Modified;

        private void Initialize( Parameter parameter )
        {
            if( m_parameter != null ) { m_parameter.Modified -= HeaderObject_Modified; }
            m_parameter = parameter;
            // temporalFilterSetCount reaches this child through the string indexer rather than
            // through the node stored here.
            temporalFilterSet = new temporalFilterSetClass( m_parameter.Find( "temporalFilterSet" ) );
            m_parameter.Modified += HeaderObject_Modified;
        }

        private void HeaderObject_Modified( object sender, EventArgs e )
        {
            if( Modified != null )
                Modified( this, new EventArgs() );
        }//HeaderObject_Modified

        /// <summary>
        /// Computed from the tree on every read rather than from a list. There is no setter, so the
        /// size cannot be changed through this class.
        /// </summary>
        public uint temporalFilterSetCount
        {
            get
            {
                return (uint)m_parameter[ "temporalFilterSet" ].Count;
            }
        }//temporalFilterSetCount
    }//chromatixTemporalFilterTriggerClass
}
