using RalnoZa;
using System;
namespace afpdlibelements
{
    /// <summary>
    /// Wraps the line extractor settings: integer X and Y offsets and a HalfLine flag.
    /// </summary>
    [CLSCompliant(false)]
    public class chromatixPDAFHardwareLineExtractorClass
    {
        protected Parameter m_parameter = null;
        #region Constructor and Parameter load/fixup

        /// <summary>
        /// Constructor that takes a Parameter object
        /// </summary>
        /// <param name="parameter">The parameter object that this class will be parsing.</param>
        public chromatixPDAFHardwareLineExtractorClass(Parameter parameter = null)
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
            // There are no nested wrappers here, so initialization only moves the event
            // subscription to the new parameter.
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

        #region XOffset
        public Parameter XOffsetParameter { get { return m_parameter["XOffset"]; } }
        public int XOffset
        {
            get { return (int)XOffsetParameter.Value; }
            set { XOffsetParameter.Value = value; }
        }
        #endregion XOffset

        #region YOffset
        public Parameter YOffsetParameter { get { return m_parameter["YOffset"]; } }
        public int YOffset
        {
            get { return (int)YOffsetParameter.Value; }
            set { YOffsetParameter.Value = value; }
        }
        #endregion YOffset

        #region HalfLine
        public Parameter HalfLineParameter { get { return m_parameter["HalfLine"]; } }
        public bool HalfLine
        {
            // The unboxing cast requires a boxed bool; a stored integer such as 0 or 1 throws
            // InvalidCastException.
            get { return (bool)HalfLineParameter.Value; }
            set { HalfLineParameter.Value = value; }
        }
        #endregion HalfLine
    }
}
