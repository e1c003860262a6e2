using System;
using System.Collections.Generic;
using System.Linq;

namespace afpdlibelements
{
/*******************************************************************************
 * chromatixTuningPostProcessClass
 *   This includes all the tuning parameters for post-processing. These parameters 
 *   affect the output of the result (defocus) from the PDAF algorithm.
 ******************************************************************************/
public class chromatixTuningPostProcessClass
{
    /* Public sub-classes */
    public chromatixTemporalFilterTriggerClass temporalFilterTrigger;

    /* Protected variables */
    protected RalnoZa.Parameter m_parameter;

    /* Class constructor */
    public chromatixTuningPostProcessClass(RalnoZa.Parameter parameter = null)
    {
        m_parameter = null;
        if (parameter != null)
            Initialize(parameter);
    }
    
    /* Common functions and properties to all classes */
    
    //  Property: Parameter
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
    
    /*******************************************************************************
     *  Function: Initialize
     *  Description: Initialized class using header object.
     *  Parameters:
     *    Parameter struct.
     *  Return:
     *    None.
     ******************************************************************************/
    private void Initialize (RalnoZa.Parameter parameter)
    {
        // Detaches from the old node first, so replacing Parameter does not leave a handler that
        // fires for an old node.
        if (m_parameter != null)
            m_parameter.Modified -= HeaderObject_Modified;

        m_parameter = parameter;
        // The child wrapper is rebuilt whenever Parameter changes. If the child node is missing,
        // the wrapper stays unbound.
        temporalFilterTrigger = new chromatixTemporalFilterTriggerClass(m_parameter.Find("temporalFilterTrigger"));
        m_parameter.Modified += HeaderObject_Modified;
    }
    
    private void HeaderObject_Modified(object sender, EventArgs e)
    {
        // Re-raises a change to the node as a Modified event from this wrapper, with this wrapper
        // as the sender.
        if (Modified != null)
            Modified(this, new EventArgs());
    }

    /* Chromatix Parameter: biasVectorStrength
     * Property */
    public RalnoZa.Parameter biasVectorStrengthParameter
    {
        get
        {
            return m_parameter["biasVectorStrength"];
        }
    }
    //  Property: biasVectorStrength
    public float biasVectorStrength
    {
        get
        {
            // The stored value is unboxed straight to float, so a value of any other boxed type
            // throws InvalidCastException.
            return (float)m_parameter["biasVectorStrength"].Value;
        }
        set
        {
            m_parameter["biasVectorStrength"].Value = value;
        }
    }

    /* Chromatix Parameter: temporalFilterStaticWeight
     * Property */
    public RalnoZa.Parameter temporalFilterStaticWeightParameter
    {
        get
        {
            return m_parameter["temporalFilterStaticWeight"];
        }
    }
    //  Property: temporalFilterStaticWeight
    public float temporalFilterStaticWeight
    {
        get
        {
            return (float)m_parameter["temporalFilterStaticWeight"].Value;
        }
        set
        {
            m_parameter["temporalFilterStaticWeight"].Value = value;
        }
    }

    /* Chromatix Parameter: temporalFilterDynamicWeight
     * Property */
    public RalnoZa.Parameter temporalFilterDynamicWeightParameter
    {
        get
        {
            return m_parameter["temporalFilterDynamicWeight"];
        }
    }
    //  Property: temporalFilterDynamicWeight
    public float temporalFilterDynamicWeight
    {
        get
        {
            return (float)m_parameter["temporalFilterDynamicWeight"].Value;
        }
        set
        {
            m_parameter["temporalFilterDynamicWeight"].Value = value;
        }
    }

    /* Chromatix Parameter: enableGridOverlap
     * Property */
    public RalnoZa.Parameter enableGridOverlapParameter
    {
        get
        {
            return m_parameter["enableGridOverlap"];
        }
    }
    //  Property: enableGridOverlap
    public int enableGridOverlap
    {
        get
        {
            return (int)m_parameter["enableGridOverlap"].Value;
        }
        set
        {
            m_parameter["enableGridOverlap"].Value = value;
        }
    }

    /* Chromatix Parameter: confIntegralWidth
     * Property */
    public RalnoZa.Parameter confIntegralWidthParameter
    {
        get
        {
            return m_parameter["confIntegralWidth"];
        }
    }
    //  Property: confIntegralWidth
    public int confIntegralWidth
    {
        get
        {
            return (int)m_parameter["confIntegralWidth"].Value;
        }
        set
        {
            m_parameter["confIntegralWidth"].Value = value;
        }
    }
};

/*******************************************************************************
 * chromatixPDRangeClass
 *   Search Range of Depth value
 ******************************************************************************/
public class chromatixPDRangeClass
{
    /* Protected variables */
    protected RalnoZa.Parameter m_parameter;

    /* Class constructor */
    public chromatixPDRangeClass(RalnoZa.Parameter parameter = null)
    {
        m_parameter = null;
        if (parameter != null)
            Initialize(parameter);
    }
    
    /* Common functions and properties to all classes */
    
    //  Property: Parameter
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
    
    /*******************************************************************************
     *  Function: Initialize
     *  Description: Initialized class using header object.
     *  Parameters:
     *    Parameter struct.
     *  Return:
     *    None.
     ******************************************************************************/
    private void Initialize (RalnoZa.Parameter parameter)
    {
        // Unhooks from the old node before rebinding.
        if (m_parameter != null)
            m_parameter.Modified -= HeaderObject_Modified;

        m_parameter = parameter;
        m_parameter.Modified += HeaderObject_Modified;
    }
    
    private void HeaderObject_Modified(object sender, EventArgs e)
    {
        if (Modified != null)
            Modified(this, new EventArgs());
    }

    /* Chromatix Parameter: from
     * Property */
    public RalnoZa.Parameter fromParameter
    {
        get
        {
            return m_parameter["from"];
        }
    }
    //  Property: from
    public int from
    {
        get
        {
            return (int)m_parameter["from"].Value;
        }
        set
        {
            m_parameter["from"].Value = value;
        }
    }

    /* Chromatix Parameter: to
     * Property */
    public RalnoZa.Parameter toParameter
    {
        get
        {
            return m_parameter["to"];
        }
    }
    //  Property: to
    public int to
    {
        get
        {
            return (int)m_parameter["to"].Value;
        }
        set
        {
            m_parameter["to"].Value = value;
        }
    }
};

/*******************************************************************************
 * chromatixTuningCorrelationClass
 *   This includes all the tuning parameters adjusting the correlation between
 *   a pair of PD input. These parameters will only affect the inner algorithm 
 *   of the PDAF lib.
 ******************************************************************************/
public class chromatixTuningCorrelationClass
{
    /* Public sub-classes */
    public chromatixPDRangeClass searchRange;
    public chromatixPDRangeClass lcrSearchRange;

    /* Protected variables */
    protected RalnoZa.Parameter m_parameter;

    /* Class constructor */
    public chromatixTuningCorrelationClass(RalnoZa.Parameter parameter = null)
    {
        m_parameter = null;
        if (parameter != null)
            Initialize(parameter);
    }
    
    /* Common functions and properties to all classes */
    
    //  Property: Parameter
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
    
    /*******************************************************************************
     *  Function: Initialize
     *  Description: Initialized class using header object.
     *  Parameters:
     *    Parameter struct.
     *  Return:
     *    None.
     ******************************************************************************/
    private void Initialize (RalnoZa.Parameter parameter)
    {
        if (m_parameter != null)
            m_parameter.Modified -= HeaderObject_Modified;

        m_parameter = parameter;
        // Both ranges are bound to their own child nodes, which are located by name.
        searchRange = new chromatixPDRangeClass(m_parameter.Find("searchRange"));
        lcrSearchRange = new chromatixPDRangeClass(m_parameter.Find("lcrSearchRange"));
        m_parameter.Modified += HeaderObject_Modified;
    }
    
    private void HeaderObject_Modified(object sender, EventArgs e)
    {
        if (Modified != null)
            Modified(this, new EventArgs());
    }

    /* Chromatix Parameter: minimumConfidenceLevel
     * Property */
    public RalnoZa.Parameter minimumConfidenceLevelParameter
    {
        get
        {
            return m_parameter["minimumConfidenceLevel"];
        }
    }
    //  Property: minimumConfidenceLevel
    public float minimumConfidenceLevel
    {
        get
        {
            return (float)m_parameter["minimumConfidenceLevel"].Value;
        }
        set
        {
            m_parameter["minimumConfidenceLevel"].Value = value;
        }
    }

    /* Chromatix Parameter: defocusConfidenceThreshold
     * Property */
    public RalnoZa.Parameter defocusConfidenceThresholdParameter
    {
        get
        {
            return m_parameter["defocusConfidenceThreshold"];
        }
    }
    //  Property: defocusConfidenceThreshold
    public float defocusConfidenceThreshold
    {
        get
        {
            return (float)m_parameter["defocusConfidenceThreshold"].Value;
        }
        set
        {
            m_parameter["defocusConfidenceThreshold"].Value = value;
        }
    }

    /* Chromatix Parameter: PDRangeControl
     * Property */
    public RalnoZa.Parameter PDRangeControlParameter
    {
        get
        {
            return m_parameter["PDRangeControl"];
        }
    }
    //  Property: PDRangeControl
    public float PDRangeControl
    {
        get
        {
            return (float)m_parameter["PDRangeControl"].Value;
        }
        set
        {
            m_parameter["PDRangeControl"].Value = value;
        }
    }
};

/*******************************************************************************
 * chromatixPDLIBPreprocessingFilterSettingsClass
 *   This includes settings of anti-aliasing filters. The window length of the 
 *   filter is represented by a series of weights, where sum of weights should 
 *   be equal to 1.
 ******************************************************************************/
public class chromatixPDLIBPreprocessingFilterSettingsClass
{
    /* Public sub-classes */
    public globalelements.trigger_pt_type_aecClass AECTrigger;

    /* Protected variables */
    protected RalnoZa.Parameter m_parameter;

    /* Class constructor */
    public chromatixPDLIBPreprocessingFilterSettingsClass(RalnoZa.Parameter parameter = null)
    {
        m_parameter = null;
        if (parameter != null)
            Initialize(parameter);
    }
    
    /* Common functions and properties to all classes */
    
    //  Property: Parameter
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
    
    /*******************************************************************************
     *  Function: Initialize
     *  Description: Initialized class using header object.
     *  Parameters:
     *    Parameter struct.
     *  Return:
     *    None.
     ******************************************************************************/
    private void Initialize (RalnoZa.Parameter parameter)
    {
        if (m_parameter != null)
            m_parameter.Modified -= HeaderObject_Modified;

        m_parameter = parameter;
        // The trigger wrapper is rebuilt every time Parameter is set.
        AECTrigger = new globalelements.trigger_pt_type_aecClass(m_parameter.Find("AECTrigger"));
        m_parameter.Modified += HeaderObject_Modified;
    }
    
    private void HeaderObject_Modified(object sender, EventArgs e)
    {
        if (Modified != null)
            Modified(this, new EventArgs());
    }

    /* Chromatix Parameter: verticalMode
     * Property */
    public RalnoZa.Parameter verticalModeParameter
    {
        get
        {
            return m_parameter["verticalMode"];
        }
    }
    //  Property: verticalMode
    public int verticalMode
    {
        get
        {
            return (int)m_parameter["verticalMode"].Value;
        }
        set
        {
            m_parameter["verticalMode"].Value = value;
        }
    }

    /* Chromatix Parameter: horizontalMode
     * Property */
    public RalnoZa.Parameter horizontalModeParameter
    {
        get
        {
            return m_parameter["horizontalMode"];
        }
    }
    //  Property: horizontalMode
    public int horizontalMode
    {
        get
        {
            return (int)m_parameter["horizontalMode"].Value;
        }
        set
        {
            m_parameter["horizontalMode"].Value = value;
        }
    }

    /* Chromatix Parameter: boxFilterLength
     * Property */
    public RalnoZa.Parameter boxFilterLengthParameter
    {
        get
        {
            return m_parameter["boxFilterLength"];
        }
    }
    //  Property: boxFilterLength
    public int boxFilterLength
    {
        get
        {
            return (int)m_parameter["boxFilterLength"].Value;
        }
        set
        {
            m_parameter["boxFilterLength"].Value = value;
        }
    }

    /* Chromatix Parameter: antiAliasFilterThreshold
     * Property */
    public RalnoZa.Parameter antiAliasFilterThresholdParameter
    {
        get
        {
            return m_parameter["antiAliasFilterThreshold"];
        }
    }
    //  Property: antiAliasFilterThreshold
    public int antiAliasFilterThreshold
    {
        get
        {
            return (int)m_parameter["antiAliasFilterThreshold"].Value;
        }
        set
        {
            m_parameter["antiAliasFilterThreshold"].Value = value;
        }
    }
};

/*******************************************************************************
 * chromatixLCRFilterTriggerClass
 *   This contains a list of parameters that determines what filter settings PD
 *   API uses under certain scene condition. Only one filter set will be 
 *   selected at each frame. The selection decision is made by the nearest 
 *   neighbor method. The filter set that has the smallest Euclidean distance 
 *   between its center and the current scene luminance will be selected.
 ******************************************************************************/
public class chromatixLCRFilterTriggerClass
{
    /* Public sub-classes */
    public filterSetClass filterSet;

    public class filterSetClass
    {
        /* Protected variables */
        protected RalnoZa.Parameter m_parameter;

        /* Class constructor */
        public filterSetClass(RalnoZa.Parameter parameter)
        {
            m_parameter = parameter;
        }

        /* Array access */
        public chromatixPDLIBPreprocessingFilterSettingsClass this[int index]
        {
            get
            {
                // Makes a new wrapper on every access, so events subscribed on one returned object
                // are not shared with later calls.
                return new chromatixPDLIBPreprocessingFilterSettingsClass(m_parameter[index]);
            }
        }
        // Parameter
        public RalnoZa.Parameter Parameter
        {
            get
            {
                return m_parameter;
            }
        }
    }

    /* Protected variables */
    protected RalnoZa.Parameter m_parameter;

    /* Class constructor */
    public chromatixLCRFilterTriggerClass(RalnoZa.Parameter parameter = null)
    {
        m_parameter = null;
        if (parameter != null)
            Initialize(parameter);
    }
    
    /* Common functions and properties to all classes */
    
    //  Property: Parameter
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
    
    /*******************************************************************************
     *  Function: Initialize
     *  Description: Initialized class using header object.
     *  Parameters:
     *    Parameter struct.
     *  Return:
     *    None.
     ******************************************************************************/
    private void Initialize (RalnoZa.Parameter parameter)
    {
        if (m_parameter != null)
            m_parameter.Modified -= HeaderObject_Modified;

        m_parameter = parameter;
        // filterSet keeps the node found here. The constructor does no null check.
        filterSet = new filterSetClass(m_parameter.Find("filterSet"));
        m_parameter.Modified += HeaderObject_Modified;
    }
    
    private void HeaderObject_Modified(object sender, EventArgs e)
    {
        if (Modified != null)
            Modified(this, new EventArgs());
    }
    //  Property: filterSetCount
    public uint filterSetCount
    {
        get
        {
            // Counts the "filterSet" children directly, so it reflects the header even when no
            // wrapper has been created.
            return (uint)m_parameter["filterSet"].Count;
        }
    }
};

/*******************************************************************************
 * chromatixDPDFilterTriggerClass
 *   This contains a list of parameters that determines what filter settings PD
 *   API uses under certain scene condition. Only one filter set will be 
 *   selected at each frame. The selection decision is made by the nearest 
 *   neighbor method. The filter set that has the smallest Euclidean distance 
 *   between its center and the current scene luminance will be selected.
 ******************************************************************************/
public class chromatixDPDFilterTriggerClass
{
    /* Public sub-classes */
    public filterSetClass filterSet;

    public class filterSetClass
    {
        /* Protected variables */
        protected RalnoZa.Parameter m_parameter;

        /* Class constructor */
        public filterSetClass(RalnoZa.Parameter parameter)
        {
            m_parameter = parameter;
        }

        /* Array access */
        public chromatixPDLIBPreprocessingFilterSettingsClass this[int index]
        {
            get
            {
                // Makes a new wrapper on every access, bound to the indexed filter set.
                return new chromatixPDLIBPreprocessingFilterSettingsClass(m_parameter[index]);
            }
        }
        // Parameter
        public RalnoZa.Parameter Parameter
        {
            get
            {
                return m_parameter;
            }
        }
    }

    /* Protected variables */
    protected RalnoZa.Parameter m_parameter;

    /* Class constructor */
    public chromatixDPDFilterTriggerClass(RalnoZa.Parameter parameter = null)
    {
        m_parameter = null;
        if (parameter != null)
            Initialize(parameter);
    }
    
    /* Common functions and properties to all classes */
    
    //  Property: Parameter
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
    
    /*******************************************************************************
     *  Function: Initialize
     *  Description: Initialized class using header object.
     *  Parameters:
     *    Parameter struct.
     *  Return:
     *    None.
     ******************************************************************************/
    private void Initialize (RalnoZa.Parameter parameter)
    {
        if (m_parameter != null)
            m_parameter.Modified -= HeaderObject_Modified;

        m_parameter = parameter;
        // filterSet keeps the node found here, with no null check.
        filterSet = new filterSetClass(m_parameter.Find("filterSet"));
        m_parameter.Modified += HeaderObject_Modified;
    }
    
    private void HeaderObject_Modified(object sender, EventArgs e)
    {
        if (Modified != null)
            Modified(this, new EventArgs());
    }
    //  Property: filterSetCount
    public uint filterSetCount
    {
        get
        {
            // Reads the live count from the header node.
            return (uint)m_parameter["filterSet"].Count;
        }
    }
};

/*******************************************************************************
 * chromatixTuningHDRCfgClass
 * This includes all the parameters used for HDR Configuration.
 ******************************************************************************/
public class chromatixTuningHDRCfgClass
{
    /* Protected variables */
    protected RalnoZa.Parameter m_parameter;

    /* Class constructor */
    public chromatixTuningHDRCfgClass(RalnoZa.Parameter parameter = null)
    {
        m_parameter = null;
        if (parameter != null)
            Initialize(parameter);
    }
    
    /* Common functions and properties to all classes */
    
    //  Property: Parameter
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
    
    /*******************************************************************************
     *  Function: Initialize
     *  Description: Initialized class using header object.
     *  Parameters:
     *    Parameter struct.
     *  Return:
     *    None.
     ******************************************************************************/
    private void Initialize (RalnoZa.Parameter parameter)
    {
        if (m_parameter != null)
            m_parameter.Modified -= HeaderObject_Modified;

        m_parameter = parameter;
        m_parameter.Modified += HeaderObject_Modified;
    }
    
    private void HeaderObject_Modified(object sender, EventArgs e)
    {
        if (Modified != null)
            Modified(this, new EventArgs());
    }

    /* Chromatix Parameter: channelSelection
     * Property */
    public RalnoZa.Parameter channelSelectionParameter
    {
        get
        {
            return m_parameter["channelSelection"];
        }
    }
    //  Property: channelSelection
    public chromatixHDRChannelSelectionEnum channelSelection
    {
        get
        {
            // Casts the stored value to the enum. The stored value has to be boxed as that enum or
            // as its underlying type.
            return (chromatixHDRChannelSelectionEnum)m_parameter["channelSelection"].Value;
        }
        set
        {
            m_parameter["channelSelection"].Value = value;
        }
    }

    /* Chromatix Parameter: longThreshold
     * Property */
    public RalnoZa.Parameter longThresholdParameter
    {
        get
        {
            return m_parameter["longThreshold"];
        }
    }
    //  Property: longThreshold
    public int longThreshold
    {
        get
        {
            return (int)m_parameter["longThreshold"].Value;
        }
        set
        {
            m_parameter["longThreshold"].Value = value;
        }
    }
};

/*******************************************************************************
 * chromatixTuningPreProcessClass
 *   This includes all the tuning parameters for pre-process, which will happen 
 *   after receiving frame and previous to executing PD algorithm. These 
 *   parameters control how the frame data can be used to undergo input 
 *   processing.
 ******************************************************************************/
public class chromatixTuningPreProcessClass
{
    /* Public sub-classes */
    public chromatixTuningHDRCfgClass HDR;
    public chromatixDPDFilterTriggerClass filterTrigger;
    public chromatixLCRFilterTriggerClass lcrFilterTrigger;

    /* Protected variables */
    protected RalnoZa.Parameter m_parameter;

    /* Class constructor */
    public chromatixTuningPreProcessClass(RalnoZa.Parameter parameter = null)
    {
        m_parameter = null;
        if (parameter != null)
            Initialize(parameter);
    }
    
    /* Common functions and properties to all classes */
    
    //  Property: Parameter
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
    
    /*******************************************************************************
     *  Function: Initialize
     *  Description: Initialized class using header object.
     *  Parameters:
     *    Parameter struct.
     *  Return:
     *    None.
     ******************************************************************************/
    private void Initialize (RalnoZa.Parameter parameter)
    {
        if (m_parameter != null)
            m_parameter.Modified -= HeaderObject_Modified;

        m_parameter = parameter;
        // All three child wrappers are rebuilt whenever Parameter is set.
        HDR = new chromatixTuningHDRCfgClass(m_parameter.Find("HDR"));
        filterTrigger = new chromatixDPDFilterTriggerClass(m_parameter.Find("filterTrigger"));
        lcrFilterTrigger = new chromatixLCRFilterTriggerClass(m_parameter.Find("lcrFilterTrigger"));
        m_parameter.Modified += HeaderObject_Modified;
    }
    
    private void HeaderObject_Modified(object sender, EventArgs e)
    {
        if (Modified != null)
            Modified(this, new EventArgs());
    }

    /* Chromatix Parameter: sparseProcessingMode
     * Property */
    public RalnoZa.Parameter sparseProcessingModeParameter
    {
        get
        {
            return m_parameter["sparseProcessingMode"];
        }
    }
    //  Property: sparseProcessingMode
    public chromatixSparsePDProcModeEnum sparseProcessingMode
    {
        get
        {
            return (chromatixSparsePDProcModeEnum)m_parameter["sparseProcessingMode"].Value;
        }
        set
        {
            m_parameter["sparseProcessingMode"].Value = value;
        }
    }

    /* Chromatix Parameter: boxFilterLength
     * Property */
    public RalnoZa.Parameter boxFilterLengthParameter
    {
        get
        {
            return m_parameter["boxFilterLength"];
        }
    }
    //  Property: boxFilterLength
    public int boxFilterLength
    {
        get
        {
            return (int)m_parameter["boxFilterLength"].Value;
        }
        set
        {
            m_parameter["boxFilterLength"].Value = value;
        }
    }

    /* Chromatix Parameter: antiAliasFilterThreshold
     * Property */
    public RalnoZa.Parameter antiAliasFilterThresholdParameter
    {
        get
        {
            return m_parameter["antiAliasFilterThreshold"];
        }
    }
    //  Property: antiAliasFilterThreshold
    public int antiAliasFilterThreshold
    {
        get
        {
            return (int)m_parameter["antiAliasFilterThreshold"].Value;
        }
        set
        {
            m_parameter["antiAliasFilterThreshold"].Value = value;
        }
    }

    /* Chromatix Parameter: saturationThreshold
     * Property */
    public RalnoZa.Parameter saturationThresholdParameter
    {
        get
        {
            return m_parameter["saturationThreshold"];
        }
    }
    //  Property: saturationThreshold
    public int saturationThreshold
    {
        get
        {
            return (int)m_parameter["saturationThreshold"].Value;
        }
        set
        {
            m_parameter["saturationThreshold"].Value = value;
        }
    }

    /* Chromatix Parameter: lcrChannel
     * Property */
    public RalnoZa.Parameter lcrChannelParameter
    {
        get
        {
            return m_parameter["lcrChannel"];
        }
    }
    //  Property: lcrChannel
    public chromatixLCRChannelEnum lcrChannel
    {
        get
        {
            return (chromatixLCRChannelEnum)m_parameter["lcrChannel"].Value;
        }
        set
        {
            m_parameter["lcrChannel"].Value = value;
        }
    }

    /* Chromatix Parameter: lcrBinningMode
     * Property */
    public RalnoZa.Parameter lcrBinningModeParameter
    {
        get
        {
            return m_parameter["lcrBinningMode"];
        }
    }
    //  Property: lcrBinningMode
    public chromatixLCRBinningModeEnum lcrBinningMode
    {
        get
        {
            return (chromatixLCRBinningModeEnum)m_parameter["lcrBinningMode"].Value;
        }
        set
        {
            m_parameter["lcrBinningMode"].Value = value;
        }
    }

    /* Chromatix Parameter: lcrRawType
     * Property */
    public RalnoZa.Parameter lcrRawTypeParameter
    {
        get
        {
            return m_parameter["lcrRawType"];
        }
    }
    //  Property: lcrRawType
    public chromatixLCRRawTypeEnum lcrRawType
    {
        get
        {
            return (chromatixLCRRawTypeEnum)m_parameter["lcrRawType"].Value;
        }
        set
        {
            m_parameter["lcrRawType"].Value = value;
        }
    }

    /* Chromatix Parameter: lcrMaxBinningNum
     * Property */
    public RalnoZa.Parameter lcrMaxBinningNumParameter
    {
        get
        {
            return m_parameter["lcrMaxBinningNum"];
        }
    }
    //  Property: lcrMaxBinningNum
    public int lcrMaxBinningNum
    {
        get
        {
            return (int)m_parameter["lcrMaxBinningNum"].Value;
        }
        set
        {
            m_parameter["lcrMaxBinningNum"].Value = value;
        }
    }

    /* Chromatix Parameter: lcrChannelSeparated
     * Property */
    public RalnoZa.Parameter lcrChannelSeparatedParameter
    {
        get
        {
            return m_parameter["lcrChannelSeparated"];
        }
    }
    //  Property: lcrChannelSeparated
    public bool lcrChannelSeparated
    {
        get
        {
            // Unboxes directly to bool.
            return (bool)m_parameter["lcrChannelSeparated"].Value;
        }
        set
        {
            m_parameter["lcrChannelSeparated"].Value = value;
        }
    }
};

/*******************************************************************************
 * chromatixPDLibTypeClass
 ******************************************************************************/
public class chromatixPDLibTypeClass
{
    /* Public sub-classes */
    public module_versionClass module_version;
    public parameter_versionClass parameter_version;
    public chromatixTuningPreProcessClass preProcess;
    public chromatixTuningPreProcessClass preProcessVertical;
    public chromatixTuningCorrelationClass correlation;
    public chromatixTuningCorrelationClass correlationVertical;
    public chromatixTuningPostProcessClass postProcess;
    public chromatixTuningPostProcessClass postProcessVertical;
    public chromatixTuningAdaptiveKClass adaptiveK;
    public chromatixTuningProcessLevelClass singleWindowProcessingLevel;
    public chromatixTuningProcessLevelClass singleWindowProcessingLevelVertical;
    public chromatixTuningProcessLevelClass gridProcessingLevel;
    public chromatixTuningProcessLevelClass gridProcessingLevelVertical;
    public chromatixTuningProcessLevelClass PeripheralProcessing;
    public chromatixTuningProcessLevelClass PeripheralProcessingVertical;
    public chromatixHVControlClass HVControl;
    public chromatixTuningSkipControlClass skipControl;
    public chromatixTuningHardwareGeometryClass hardwareGeometry;

    /* Protected variables */
    protected RalnoZa.Parameter m_parameter;

    /* Private sub-lists */
    private List<chromatixTuningHardwarePatternClass> hardwarePatternList;
    private List<statsglobalelements.statsExtensionParamTypeClass> extensionParamList;

    /* Class constructor */
    public chromatixPDLibTypeClass(RalnoZa.Parameter parameter = null)
    {
        m_parameter = null;
        if (parameter != null)
            Initialize(parameter);
    }
    
    /* Common functions and properties to all classes */
    
    //  Property: Parameter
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
    
    /*******************************************************************************
     *  Function: Initialize
     *  Description: Initialized class using header object.
     *  Parameters:
     *    Parameter struct.
     *  Return:
     *    None.
     ******************************************************************************/
    private void Initialize (RalnoZa.Parameter parameter)
    {
        // Unhooks from the previous node before switching, so edits to an old node no longer raise
        // Modified here.
        if (m_parameter != null)
            m_parameter.Modified -= HeaderObject_Modified;

        // Every child wrapper is rebuilt from the new node. References to the old children that
        // callers still hold stay bound to the old node.
        m_parameter = parameter;
        module_version = new module_versionClass(m_parameter.Find("module_version"));
        parameter_version = new parameter_versionClass(m_parameter.Find("parameter_version"));
        preProcess = new chromatixTuningPreProcessClass(m_parameter.Find("preProcess"));
        preProcessVertical = new chromatixTuningPreProcessClass(m_parameter.Find("preProcessVertical"));
        correlation = new chromatixTuningCorrelationClass(m_parameter.Find("correlation"));
        correlationVertical = new chromatixTuningCorrelationClass(m_parameter.Find("correlationVertical"));
        postProcess = new chromatixTuningPostProcessClass(m_parameter.Find("postProcess"));
        postProcessVertical = new chromatixTuningPostProcessClass(m_parameter.Find("postProcessVertical"));
        adaptiveK = new chromatixTuningAdaptiveKClass(m_parameter.Find("adaptiveK"));
        singleWindowProcessingLevel = new chromatixTuningProcessLevelClass(m_parameter.Find("singleWindowProcessingLevel"));
        singleWindowProcessingLevelVertical = new chromatixTuningProcessLevelClass(m_parameter.Find("singleWindowProcessingLevelVertical"));
        gridProcessingLevel = new chromatixTuningProcessLevelClass(m_parameter.Find("gridProcessingLevel"));
        gridProcessingLevelVertical = new chromatixTuningProcessLevelClass(m_parameter.Find("gridProcessingLevelVertical"));
        PeripheralProcessing = new chromatixTuningProcessLevelClass(m_parameter.Find("PeripheralProcessing"));
        PeripheralProcessingVertical = new chromatixTuningProcessLevelClass(m_parameter.Find("PeripheralProcessingVertical"));
        HVControl = new chromatixHVControlClass(m_parameter.Find("HVControl"));
        skipControl = new chromatixTuningSkipControlClass(m_parameter.Find("skipControl"));
        hardwareGeometry = new chromatixTuningHardwareGeometryClass(m_parameter.Find("hardwareGeometry"));

        hardwarePatternList = new List<chromatixTuningHardwarePatternClass>();
        // Counts the existing entries by assigning hardwarePatternCount, so the setter below fills
        // hardwarePatternList with one wrapper per entry. The list must already exist, because the
        // setter reads it. If the node is absent, the setter is skipped and the list stays empty.
        if (m_parameter.Find("hardwarePattern") != null) hardwarePatternCount = (uint)m_parameter.Find("hardwarePattern").Count;

        extensionParamList = new List<statsglobalelements.statsExtensionParamTypeClass>();
        // Fills extensionParamList the same way, by assigning extensionParamCount. The empty list
        // made on the line before has to exist first.
        if (m_parameter.Find("extensionParam") != null) extensionParamCount = (uint)m_parameter.Find("extensionParam").Count;

        m_parameter.Modified += HeaderObject_Modified;
    }
    
    private void HeaderObject_Modified(object sender, EventArgs e)
    {
        if (Modified != null)
            Modified(this, new EventArgs());
    }

    /* Chromatix Parameter: enablePeripheralWindows
     * Property */
    public int enablePeripheralWindows
    {
        get
        {
            return (int)m_parameter["enablePeripheralWindows"].Value;
        }
        set
        {
            m_parameter["enablePeripheralWindows"].Value = value;
        }
    }
    //  Property: hardwarePatternCount
    public uint hardwarePatternCount
    {
        get
        {
            // Reports the wrapper list size, not the header array size. The two stay equal only
            // while all changes go through this class.
            return (uint)hardwarePatternList.Count;
        }
        set
        {
            // The header array is resized first, and the wrapper list is then trimmed or grown
            // until it matches. For example, going from 3 to 5 appends wrappers for entries 3 and
            // 4. Going from 5 to 2 drops the last three wrappers.
            RalnoZa.Parameter patterns = m_parameter["hardwarePattern"];
            patterns.Count = (int)value;
            // Wrappers are removed from the end only, so the wrappers that remain still line up
            // index for index with the header entries.
            while (hardwarePatternList.Count > patterns.Count)
                hardwarePatternList.RemoveAt(hardwarePatternList.Count - 1);
            // Each new wrapper binds to the entry at the current list length, so it attaches to
            // the next unwrapped header entry in order.
            while (hardwarePatternList.Count < patterns.Count)
                hardwarePatternList.Add(new chromatixTuningHardwarePatternClass(patterns[hardwarePatternList.Count]));
        }
    }
    //  Property: hardwarePattern
    public chromatixTuningHardwarePatternClass[] hardwarePattern
    {
        get
        {
            // Returns a copy of the list. Adding to or removing from the returned array has no
            // effect here, though the wrappers inside it are still live.
            return hardwarePatternList.ToArray();
        }
    }
    //  Function: hardwarePatternInsert
    public void hardwarePatternInsert(int index)
    {
        RalnoZa.Parameter patterns = m_parameter["hardwarePattern"];
        // The header entry is inserted before its wrapper is made, because the wrapper binds to
        // patterns[index] and that entry must already be the new one.
        patterns.Insert(index);
        hardwarePatternList.Insert(index, new chromatixTuningHardwarePatternClass(patterns[index]));
    }
    //  Function: hardwarePatternRemoveAt
    public void hardwarePatternRemoveAt(int index)
    {
        RalnoZa.Parameter patterns = m_parameter["hardwarePattern"];
        // The header entry and the wrapper are removed at the same index, which keeps the two
        // sequences aligned.
        patterns.RemoveAt(index);
        hardwarePatternList.RemoveAt(index);
    }

    /* Chromatix Parameter: enableFocusMaps
     * Property */
    public int enableFocusMaps
    {
        get
        {
            return (int)m_parameter["enableFocusMaps"].Value;
        }
        set
        {
            m_parameter["enableFocusMaps"].Value = value;
        }
    }
    //  Property: extensionParamCount
    public uint extensionParamCount
    {
        get
        {
            return (uint)extensionParamList.Count;
        }
        set
        {
            // Works the same way as hardwarePatternCount. The header array is resized first, then
            // the wrapper list is trimmed from the end or grown to match.
            RalnoZa.Parameter extensions = m_parameter["extensionParam"];
            extensions.Count = (int)value;
            while (extensionParamList.Count > extensions.Count)
                extensionParamList.RemoveAt(extensionParamList.Count - 1);
            while (extensionParamList.Count < extensions.Count)
                extensionParamList.Add(new statsglobalelements.statsExtensionParamTypeClass(extensions[extensionParamList.Count]));
        }
    }
    //  Property: extensionParam
    public statsglobalelements.statsExtensionParamTypeClass[] extensionParam
    {
        get
        {
            // Returns a copy of the list, so changes to the array do not reach this object.
            return extensionParamList.ToArray();
        }
    }
    //  Function: extensionParamInsert
    public void extensionParamInsert(int index)
    {
        RalnoZa.Parameter extensions = m_parameter["extensionParam"];
        // The header entry is inserted first, so the wrapper binds to the newly created entry.
        extensions.Insert(index);
        extensionParamList.Insert(index, new statsglobalelements.statsExtensionParamTypeClass(extensions[index]));
    }
    //  Function: extensionParamRemoveAt
    public void extensionParamRemoveAt(int index)
    {
        RalnoZa.Parameter extensions = m_parameter["extensionParam"];
        // Removal happens in the header and in the list at the same index, which keeps the two
        // aligned.
        extensions.RemoveAt(index);
        extensionParamList.RemoveAt(index);
    }

    /* Sub-Class: module_versionClass */
    public class module_versionClass
    {
        /* Protected variables */
        protected RalnoZa.Parameter m_parameter;

        /* Class constructor */
        public module_versionClass(RalnoZa.Parameter parameter = null)
        {
            m_parameter = null;
            if (parameter != null)
                Initialize(parameter);
        }
        
        /* Common functions and properties to all classes */
        
        //  Property: Parameter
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
        
        /*******************************************************************************
         *  Function: Initialize
         *  Description: Initialized class using header object.
         *  Parameters:
         *    Parameter struct.
         *  Return:
         *    None.
         ******************************************************************************/
        private void Initialize (RalnoZa.Parameter parameter)
        {
            if (m_parameter != null)
                m_parameter.Modified -= HeaderObject_Modified;

            m_parameter = parameter;
            m_parameter.Modified += HeaderObject_Modified;
        }
        
        private void HeaderObject_Modified(object sender, EventArgs e)
        {
            if (Modified != null)
                Modified(this, new EventArgs());
        }

        /* Chromatix Parameter: major_revision
         * Property */
        public RalnoZa.Parameter major_revisionParameter
        {
            get
            {
                return m_parameter["major_revision"];
            }
        }
        //  Property: major_revision
        public int major_revision
        {
            get
            {
                return (int)m_parameter["major_revision"].Value;
            }
            set
            {
                m_parameter["major_revision"].Value = value;
            }
        }

        /* Chromatix Parameter: minor_revision
         * Property */
        public RalnoZa.Parameter minor_revisionParameter
        {
            get
            {
                return m_parameter["minor_revision"];
            }
        }
        //  Property: minor_revision
        public int minor_revision
        {
            get
            {
                return (int)m_parameter["minor_revision"].Value;
            }
            set
            {
                m_parameter["minor_revision"].Value = value;
            }
        }

        /* Chromatix Parameter: incr_revision
         * Property */
        public RalnoZa.Parameter incr_revisionParameter
        {
            get
            {
                return m_parameter["incr_revision"];
            }
        }
        //  Property: incr_revision
        public int incr_revision
        {
            get
            {
                return (int)m_parameter["incr_revision"].Value;
            }
            set
            {
                m_parameter["incr_revision"].Value = value;
            }
        }
    };

    /* Sub-Class: parameter_versionClass */
    public class parameter_versionClass
    {
        /* Protected variables */
        protected RalnoZa.Parameter m_parameter;

        /* Class constructor */
        public parameter_versionClass(RalnoZa.Parameter parameter = null)
        {
            m_parameter = null;
            if (parameter != null)
                Initialize(parameter);
        }
        
        /* Common functions and properties to all classes */
        
        //  Property: Parameter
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
        
        /*******************************************************************************
         *  Function: Initialize
         *  Description: Initialized class using header object.
         *  Parameters:
         *    Parameter struct.
         *  Return:
         *    None.
         ******************************************************************************/
        private void Initialize (RalnoZa.Parameter parameter)
        {
            if (m_parameter != null)
                m_parameter.Modified -= HeaderObject_Modified;

            m_parameter = parameter;
            m_parameter.Modified += HeaderObject_Modified;
        }
        
        private void HeaderObject_Modified(object sender, EventArgs e)
        {
            if (Modified != null)
                Modified(this, new EventArgs());
        }

        /* Chromatix Parameter: revision
         * Property */
        public RalnoZa.Parameter revisionParameter
        {
            get
            {
                return m_parameter["revision"];
            }
        }
        //  Property: revision
        public string revision
        {
            get
            {
                // The revision is stored as a string, not as a number.
                return (string)m_parameter["revision"].Value;
            }
            set
            {
                m_parameter["revision"].Value = value;
            }
        }
    };
};

/*******************************************************************************
 * chromatixPDLibClass
 * Pass this to the model's Define method in order to model the chromatix pd lib 
 * module setup
 * 
 * Instantiate the chromatix pd lib class if you ever intend to model it
 ******************************************************************************/
public class chromatixPDLibClass : chromatixPDLibTypeClass
{
    /// <summary>
    /// Version numbers of this wrapper definition.
    /// </summary>
    public const UInt16 MAJOR = 9;
    public const UInt16 MINOR = 0;
    public const UInt16 PATCH = 0;

    private Boolean m_valid;

    // Passing pipeline only works if the pipeline has header based parameter access
    public chromatixPDLibClass(RalnoZa.ParameterSet pipeline) : base(null)
    {
        // Starts as valid, and is cleared only when the lookup or initialization below throws.
        m_valid = true;
        // Initialize the master header object associated with this pipeline.
        try
        {
            // the chromatixPDLib is accessible this way because the Pipeline Element definition for this pipeline includes the explicit reference to this header object.
            Parameter = pipeline["chromatixPDLib"];
        }
        catch
        {
            // Any exception in the lookup or in Initialize marks this instance unusable. Callers
            // should check Valid before reading any property.
            m_valid = false;
        }
    }

    // Check if instance of chromatixPDLibClass is valid or not.
    public Boolean Valid
    {
        get
        {
            return m_valid;
        }
    }
};
} // afpdlibelements
