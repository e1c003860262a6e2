using RalnoZa;
using System;
namespace afpdlibelements
{
    /// <summary>
    /// Wraps one resampler instruction, which exposes an integer array S and a float array O.
    /// </summary>
    [CLSCompliant(false)]
    public class chromatixPDAFHardwareResamplerInstructionClass
    {
        protected Parameter m_parameter = null;
        #region Constructor and Parameter load/fixup

        /// <summary>
        /// Constructor that takes a Parameter object
        /// </summary>
        /// <param name="parameter">The parameter object that this class will be parsing.</param>
        public chromatixPDAFHardwareResamplerInstructionClass(Parameter parameter = null)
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
            // Both helpers are built from Find, so a missing child is handed to the helper as
            // whatever Find returns.
            S = new ParameterSimpleTypeArrayHelper<int>(m_parameter.Find("S"));
            O = new ParameterSimpleTypeArrayHelper<float>(m_parameter.Find("O"));
            // Subscribed after the helpers are created; this class re-raises only the parameter's
            // own Modified event.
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

        public ParameterSimpleTypeArrayHelper<int> S { get; private set; }
        public ParameterSimpleTypeArrayHelper<float> O { get; private set; }
    }
}
