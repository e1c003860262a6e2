/*
 * Wraps a resampler parameter group: an enable value, input and output block sizes, and an array
 * of instruction groups. Scalars are read and written straight through the named child's Value.
 * The instruction array is mirrored by a list holding one instruction wrapper per element, kept
 * index-aligned with the parameter array by the count setter and the insert and remove methods.
 * Changes in the group surface as this object's Modified event.
 */
using RalnoZa;
using System;
namespace afpdlibelements
{
    [CLSCompliant(false)]
    public class chromatixPDAFHardwareResamplerClass
    {
        protected Parameter m_parameter = null;
        #region Constructor and Parameter load/fixup

        /// <summary>
        /// Constructor that takes a Parameter object
        /// </summary>
        /// <param name="parameter">The parameter object that this class will be parsing.</param>
        public chromatixPDAFHardwareResamplerClass(Parameter parameter = null)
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
            // Detach before switching so the old group no longer raises Modified on this wrapper.
            if (m_parameter != null) m_parameter.Modified -= HeaderObject_Modified;
            m_parameter = parameter;
            {
                // The list is recreated empty and then refilled through the count setter, which
                // builds a wrapper for each existing element; a group without an "instructions"
                // child skips the setter and leaves the list empty.
                instructionsList = new System.Collections.Generic.List<chromatixPDAFHardwareResamplerInstructionClass>();
                if (m_parameter.Find("instructions") != null) instructionsCount = (uint)m_parameter.Find("instructions").Count;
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

        #region enable
        public Parameter enableParameter { get { return m_parameter["enable"]; } }
        public int enable
        {
            get { return (int)enableParameter.Value; }
            set { enableParameter.Value = value; }
        }
        #endregion enable

        #region inputBlockWidth
        public Parameter inputBlockWidthParameter { get { return m_parameter["inputBlockWidth"]; } }
        public int inputBlockWidth
        {
            get { return (int)inputBlockWidthParameter.Value; }
            set { inputBlockWidthParameter.Value = value; }
        }
        #endregion inputBlockWidth

        #region inputBlockHeight
        public Parameter inputBlockHeightParameter { get { return m_parameter["inputBlockHeight"]; } }
        public int inputBlockHeight
        {
            get { return (int)inputBlockHeightParameter.Value; }
            set { inputBlockHeightParameter.Value = value; }
        }
        #endregion inputBlockHeight

        #region outputBlockWidth
        public Parameter outputBlockWidthParameter { get { return m_parameter["outputBlockWidth"]; } }
        public int outputBlockWidth
        {
            get { return (int)outputBlockWidthParameter.Value; }
            set { outputBlockWidthParameter.Value = value; }
        }
        #endregion outputBlockWidth

        #region outputBlockHeight
        public Parameter outputBlockHeightParameter { get { return m_parameter["outputBlockHeight"]; } }
        public int outputBlockHeight
        {
            get { return (int)outputBlockHeightParameter.Value; }
            set { outputBlockHeightParameter.Value = value; }
        }
        #endregion outputBlockHeight

        #region instructions Array

        /// <summary>
        /// Holds one wrapper per parameter element, in the same order; it is null until Initialize
        /// runs.
        /// </summary>
        private System.Collections.Generic.List<chromatixPDAFHardwareResamplerInstructionClass> instructionsList = null;
        public uint instructionsCount
        {
            get
            {
                return (uint)instructionsList.Count;
            }
            set
            {
                // The parameter count is set first, and the list is then trimmed or grown to
                // p.Count rather than to value, so it follows the count the parameter ends up
                // with. For example, with three wrappers and value 1 the last two are removed;
                // with value 5 wrappers for p[3] and p[4] are appended.
                Parameter p = m_parameter["instructions"];
                p.Count = (int)value;
                while (instructionsList.Count > p.Count) instructionsList.RemoveAt(instructionsList.Count - 1);
                while (instructionsList.Count < p.Count) instructionsList.Add(new chromatixPDAFHardwareResamplerInstructionClass(p[instructionsList.Count]));
            }
        }
        public chromatixPDAFHardwareResamplerInstructionClass[] instructions
        {
            get
            {
                // Returns a copy of the list, so changing the array does not change the list,
                // though the wrappers inside are the same objects.
                return instructionsList.ToArray();
            }
        }
        public void instructionsInsert(int index)
        {
            Parameter p = m_parameter["instructions"];
            // The parameter element is inserted first so that p[index] names the new element when
            // its wrapper is built and placed at the same list position.
            p.Insert(index);
            instructionsList.Insert(index, new chromatixPDAFHardwareResamplerInstructionClass(p[index]));
        }
        public void instructionsRemoveAt(int index)
        {
            Parameter p = m_parameter["instructions"];
            // Removing at the same index from both keeps the list aligned with the parameter
            // array.
            p.RemoveAt(index);
            instructionsList.RemoveAt(index);
        }
        #endregion instructions Array
    }
}
