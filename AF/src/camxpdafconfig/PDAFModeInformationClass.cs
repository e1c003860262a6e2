/*
 * Wraps one sensor-mode group of the configuration: its type, sensor mode, library name, four
 * typed value arrays, and two optional subgroups for sensor-native pattern and buffer
 * block-pattern information. Each optional subgroup is a parameter array of length zero or one,
 * mirrored by a list of at most one wrapper and driven by its Exists flag. The typed arrays sit in
 * helper objects rebuilt from the current group on each Initialize, while scalars pass straight to
 * the child's Value. Changes in the group surface as Modified.
 */
using RalnoZa;
using System;
namespace camxpdafconfig
{
    [CLSCompliant(false)]
    public class PDAFModeInformationClass
    {
        protected Parameter m_parameter = null;
        #region Constructor and Parameter load/fixup

        /// <summary>
        /// Constructor that takes a Parameter object
        /// </summary>
        /// <param name="parameter">The parameter object that this class will be parsing.</param>
        public PDAFModeInformationClass(Parameter parameter = null)
        {
            if (parameter != null)
                Initialize(parameter);
        }

        /// <summary>
        /// The parameter associated with this group
        /// </summary>
        public Parameter Parameter
        {
            get { return m_parameter; }
            set { Initialize(value); }
        }

        public event EventHandler Modified = null;

        /// <summary>
        /// Initializes the class once the caller has set the pointer for protected variable 'm_parameter'
        /// </summary>
        private void Initialize(Parameter parameter)
        {
            // Detach first so a replaced group no longer raises Modified on this wrapper.
            if (m_parameter != null) m_parameter.Modified -= HeaderObject_Modified;
            m_parameter = parameter;
            {
                PDSensorNativePatternInfoList = new System.Collections.Generic.List<PDAFSensorNativePatternInformationClass>();
                // A child present with one or more elements counts as present; assigning true then
                // resizes the array to exactly one element and wraps it.
                PDSensorNativePatternInfoExists = m_parameter.Find("PDSensorNativePatternInfo") != null && (uint)m_parameter.Find("PDSensorNativePatternInfo").Count > 0;
            }
            {
                PDBufferBlockPatternInfoList = new System.Collections.Generic.List<PDAFBlockPatternInformationClass>();
                // The same rule applies to the buffer block-pattern subgroup, decided
                // independently of the native one.
                PDBufferBlockPatternInfoExists = m_parameter.Find("PDBufferBlockPatternInfo") != null && (uint)m_parameter.Find("PDBufferBlockPatternInfo").Count > 0;
            }
            // The helpers are replaced, not updated, when the group changes, so helper references
            // taken earlier keep the old children.
            PDSensorPDStatsFormat = new ParameterSimpleTypeArrayHelper<SensorPDStatsFormatEnum>(m_parameter.Find("PDSensorPDStatsFormat"));
            lcrPDOffsetCorrection = new ParameterSimpleTypeArrayHelper<float>(m_parameter.Find("lcrPDOffsetCorrection"));
            PDPixelOrderType = new ParameterSimpleTypeArrayHelper<PDAFPixelOrderTypeEnum>(m_parameter.Find("PDPixelOrderType"));
            PDOffsetCorrection = new ParameterSimpleTypeArrayHelper<float>(m_parameter.Find("PDOffsetCorrection"));
            // Attached last, after every child wrapper and helper exists.
            m_parameter.Modified += HeaderObject_Modified;
        }

        /// <summary>
        /// Re-broadcasts the modified event to a local event handler
        /// </summary>
        private void HeaderObject_Modified(object sender, EventArgs e)
        {
            if (Modified != null) Modified(this, new EventArgs());
        }
        #endregion Constructor and Parameter load/fixup

        #region PDSensorNativePatternInfo Array

        private System.Collections.Generic.List<PDAFSensorNativePatternInformationClass> PDSensorNativePatternInfoList = null;
        public bool PDSensorNativePatternInfoExists
        {
            get
            {
                // Reflects the wrapper list, which the setter keeps at the same length as the
                // parameter array.
                return PDSensorNativePatternInfoList.Count > 0;
            }
            set
            {
                Parameter p = m_parameter["PDSensorNativePatternInfo"];
                // A bool maps to length 1 or 0; setting false drops the wrapper, and setting true
                // when absent builds one for p[0].
                p.Count = value ? 1 : 0;
                while (PDSensorNativePatternInfoList.Count > p.Count) PDSensorNativePatternInfoList.RemoveAt(PDSensorNativePatternInfoList.Count - 1);
                while (PDSensorNativePatternInfoList.Count < p.Count) PDSensorNativePatternInfoList.Add(new PDAFSensorNativePatternInformationClass(p[PDSensorNativePatternInfoList.Count]));
            }
        }
        public PDAFSensorNativePatternInformationClass[] PDSensorNativePatternInfo
        {
            get
            {
                // A copy holding zero or one wrapper.
                return PDSensorNativePatternInfoList.ToArray();
            }
        }
        #endregion PDSensorNativePatternInfo Array

        #region PDBufferBlockPatternInfo Array

        private System.Collections.Generic.List<PDAFBlockPatternInformationClass> PDBufferBlockPatternInfoList = null;
        public bool PDBufferBlockPatternInfoExists
        {
            get
            {
                // Same pattern as the native info flag: list length stands for presence.
                return PDBufferBlockPatternInfoList.Count > 0;
            }
            set
            {
                Parameter p = m_parameter["PDBufferBlockPatternInfo"];
                p.Count = value ? 1 : 0;
                while (PDBufferBlockPatternInfoList.Count > p.Count) PDBufferBlockPatternInfoList.RemoveAt(PDBufferBlockPatternInfoList.Count - 1);
                while (PDBufferBlockPatternInfoList.Count < p.Count) PDBufferBlockPatternInfoList.Add(new PDAFBlockPatternInformationClass(p[PDBufferBlockPatternInfoList.Count]));
            }
        }
        public PDAFBlockPatternInformationClass[] PDBufferBlockPatternInfo
        {
            get
            {
                return PDBufferBlockPatternInfoList.ToArray();
            }
        }
        #endregion PDBufferBlockPatternInfo Array

        #region PDType
        public Parameter PDTypeParameter { get { return m_parameter["PDType"]; } }
        public PDAFTypeEnum PDType
        {
            // Unboxing to the enum requires the stored object to be that enum or its underlying
            // type; otherwise it throws.
            get { return (PDAFTypeEnum)PDTypeParameter.Value; }
            set { PDTypeParameter.Value = value; }
        }
        #endregion PDType

        #region PDSensorMode
        public Parameter PDSensorModeParameter { get { return m_parameter["PDSensorMode"]; } }
        public uint PDSensorMode
        {
            get { return (uint)PDSensorModeParameter.Value; }
            set { PDSensorModeParameter.Value = value; }
        }
        #endregion PDSensorMode

        #region PDAFLibraryName
        public Parameter PDAFLibraryNameParameter { get { return m_parameter["PDAFLibraryName"]; } }
        public string PDAFLibraryName
        {
            // A plain cast: a null Value gives null and any non-string Value throws
            // InvalidCastException.
            get { return (string)PDAFLibraryNameParameter.Value; }
            set { PDAFLibraryNameParameter.Value = value; }
        }
        #endregion PDAFLibraryName
        /// <summary>
        /// The private setters mean only Initialize replaces these helpers.
        /// </summary>
        public ParameterSimpleTypeArrayHelper<SensorPDStatsFormatEnum> PDSensorPDStatsFormat { get; private set; }
        public ParameterSimpleTypeArrayHelper<float> lcrPDOffsetCorrection { get; private set; }
        public ParameterSimpleTypeArrayHelper<PDAFPixelOrderTypeEnum> PDPixelOrderType { get; private set; }
        public ParameterSimpleTypeArrayHelper<float> PDOffsetCorrection { get; private set; }
    }
}
