/*
 * Wraps a buffer block-pattern information group: a stride, a buffer-format enum, and an optional
 * single block-pattern subgroup. The optional subgroup is modeled as a parameter array of length
 * zero or one, mirrored by a list of at most one wrapper. The Exists flag sets that length and the
 * array property exposes the wrapper. Group changes are re-raised as Modified.
 */
using RalnoZa;
using System;
namespace camxpdafconfig
{
    [CLSCompliant(false)]
    public class PDAFBlockPatternInformationClass
    {
        protected Parameter m_parameter = null;
        #region Constructor and Parameter load/fixup

        /// <summary>
        /// Constructor that takes a Parameter object
        /// </summary>
        /// <param name="parameter">The parameter object that this class will be parsing.</param>
        public PDAFBlockPatternInformationClass(Parameter parameter = null)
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
                // True only when the child exists and holds at least one element; assigning it
                // runs the setter, which resizes the array to one element, so a longer array is
                // cut to one here.
                PDBlockPatternExists = m_parameter.Find("PDBlockPattern") != null && (uint)m_parameter.Find("PDBlockPattern").Count > 0;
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

        #region PDStride
        public Parameter PDStrideParameter { get { return m_parameter["PDStride"]; } }
        public uint PDStride
        {
            get { return (uint)PDStrideParameter.Value; }
            set { PDStrideParameter.Value = value; }
        }
        #endregion PDStride

        #region PDBufferFormat
        public Parameter PDBufferFormatParameter { get { return m_parameter["PDBufferFormat"]; } }
        public PDAFBufferDataFormatEnum PDBufferFormat
        {
            // Unboxing to the enum requires the stored object to be that enum or its underlying
            // integer type; anything else throws InvalidCastException.
            get { return (PDAFBufferDataFormatEnum)PDBufferFormatParameter.Value; }
            set { PDBufferFormatParameter.Value = value; }
        }
        #endregion PDBufferFormat

        #region PDBlockPattern Array
        private System.Collections.Generic.List<PDAFBlockPatternClass> PDBlockPatternList = null;
        public bool PDBlockPatternExists
        {
            get
            {
                // Reads the wrapper list, not the parameter, so it reflects the last Initialize or
                // setter call.
                return PDBlockPatternList.Count > 0;
            }
            set
            {
                Parameter p = m_parameter["PDBlockPattern"];
                // True yields one element and false none; for example, setting false on a present
                // pattern removes both the element and its wrapper.
                p.Count = value ? 1 : 0;
                while (PDBlockPatternList.Count > p.Count) PDBlockPatternList.RemoveAt(PDBlockPatternList.Count - 1);
                while (PDBlockPatternList.Count < p.Count) PDBlockPatternList.Add(new PDAFBlockPatternClass(p[PDBlockPatternList.Count]));
            }
        }
        public PDAFBlockPatternClass[] PDBlockPattern
        {
            get
            {
                // Returns a copy holding zero or one wrapper.
                return PDBlockPatternList.ToArray();
            }
        }
        #endregion PDBlockPattern Array
    }
}
