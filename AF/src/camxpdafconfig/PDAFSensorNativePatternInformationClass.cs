/*
 * Wraps a sensor-native pattern information group: horizontal and vertical block counts,
 * horizontal and vertical downscale factors, a native buffer-format enum, a crop-region subgroup,
 * and an optional single block-pattern subgroup. The optional pattern is a parameter array of
 * length zero or one, mirrored through the Exists flag by a list of at most one wrapper. Scalars
 * pass straight through to the named child's Value. The crop-region wrapper is rebuilt on each
 * Initialize, and group changes are re-raised as Modified.
 */
using RalnoZa;
using System;
namespace camxpdafconfig
{
    [CLSCompliant(false)]
    public class PDAFSensorNativePatternInformationClass
    {
        protected Parameter m_parameter = null;
        #region Constructor and Parameter load/fixup

        /// <summary>
        /// Constructor that takes a Parameter object
        /// </summary>
        /// <param name="parameter">The parameter object that this class will be parsing.</param>
        public PDAFSensorNativePatternInformationClass(Parameter parameter = null)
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
            if (m_parameter != null) m_parameter.Modified -= HeaderObject_Modified;
            m_parameter = parameter;
            {
                PDBlockPatternList = new System.Collections.Generic.List<PDAFBlockPatternClass>();
                // An array with more than one element is cut to one here, because a true flag sets
                // the count to 1.
                PDBlockPatternExists = m_parameter.Find("PDBlockPattern") != null && (uint)m_parameter.Find("PDBlockPattern").Count > 0;
            }
            {
                // Rebuilt so it refers to the current group's crop-region child.
                PDCropRegion = new camxsensorcommon.FrameDimensionClass(m_parameter.Find("PDCropRegion"));
            }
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

        #region PDBlockCountHorizontal
        public Parameter PDBlockCountHorizontalParameter { get { return m_parameter["PDBlockCountHorizontal"]; } }
        /// <summary>
        /// Block counts are stored apart from the pattern; nothing here ties them to the pattern's
        /// content.
        /// </summary>
        public uint PDBlockCountHorizontal
        {
            get { return (uint)PDBlockCountHorizontalParameter.Value; }
            set { PDBlockCountHorizontalParameter.Value = value; }
        }
        #endregion PDBlockCountHorizontal

        #region PDBlockCountVertical
        public Parameter PDBlockCountVerticalParameter { get { return m_parameter["PDBlockCountVertical"]; } }
        public uint PDBlockCountVertical
        {
            get { return (uint)PDBlockCountVerticalParameter.Value; }
            set { PDBlockCountVerticalParameter.Value = value; }
        }
        #endregion PDBlockCountVertical

        #region PDBlockPattern Array
        private System.Collections.Generic.List<PDAFBlockPatternClass> PDBlockPatternList = null;
        public bool PDBlockPatternExists
        {
            get
            {
                // Reads the list, not the parameter, so it reflects the last Initialize or setter
                // call.
                return PDBlockPatternList.Count > 0;
            }
            set
            {
                Parameter p = m_parameter["PDBlockPattern"];
                // For example, setting true on an absent pattern makes one element and wraps p[0];
                // setting false removes both.
                p.Count = value ? 1 : 0;
                while (PDBlockPatternList.Count > p.Count) PDBlockPatternList.RemoveAt(PDBlockPatternList.Count - 1);
                while (PDBlockPatternList.Count < p.Count) PDBlockPatternList.Add(new PDAFBlockPatternClass(p[PDBlockPatternList.Count]));
            }
        }
        public PDAFBlockPatternClass[] PDBlockPattern
        {
            get
            {
                // A copy holding zero or one wrapper.
                return PDBlockPatternList.ToArray();
            }
        }
        #endregion PDBlockPattern Array

        #region PDDownscaleFactorHorizontal
        public Parameter PDDownscaleFactorHorizontalParameter { get { return m_parameter["PDDownscaleFactorHorizontal"]; } }
        public float PDDownscaleFactorHorizontal
        {
            // Unboxing as float requires the stored object to be a float; a boxed double or int
            // throws InvalidCastException.
            get { return (float)PDDownscaleFactorHorizontalParameter.Value; }
            set { PDDownscaleFactorHorizontalParameter.Value = value; }
        }
        #endregion PDDownscaleFactorHorizontal

        #region PDDownscaleFactorVertical
        public Parameter PDDownscaleFactorVerticalParameter { get { return m_parameter["PDDownscaleFactorVertical"]; } }
        public float PDDownscaleFactorVertical
        {
            get { return (float)PDDownscaleFactorVerticalParameter.Value; }
            set { PDDownscaleFactorVerticalParameter.Value = value; }
        }
        #endregion PDDownscaleFactorVertical

        #region PDNativeBufferFormat
        public Parameter PDNativeBufferFormatParameter { get { return m_parameter["PDNativeBufferFormat"]; } }
        public PDAFBufferDataFormatEnum PDNativeBufferFormat
        {
            get { return (PDAFBufferDataFormatEnum)PDNativeBufferFormatParameter.Value; }
            set { PDNativeBufferFormatParameter.Value = value; }
        }
        #endregion PDNativeBufferFormat

        /// <summary>
        /// Public field replaced on each Initialize; earlier references keep the previous group's
        /// child.
        /// </summary>
        public camxsensorcommon.FrameDimensionClass PDCropRegion;
    }
}
