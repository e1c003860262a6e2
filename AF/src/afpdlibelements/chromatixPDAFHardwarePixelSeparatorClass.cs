/*
 * Wraps one parameter group and exposes its four block-size integers and two integer maps as typed
 * properties. The scalar getters and setters read and write the named child's Value on every
 * access, so nothing is cached except the two map helpers. Initialize rebuilds those helpers
 * whenever the group is replaced. Changes inside the group are re-raised as this object's Modified
 * event.
 */
using RalnoZa;
using System;
namespace afpdlibelements
{
    [CLSCompliant(false)]
    public class chromatixPDAFHardwarePixelSeparatorClass
    {
        /// <summary>
        /// Stays null when the constructor gets no parameter; every accessor below indexes into it,
        /// so Parameter must be assigned before any of them is used.
        /// </summary>
        protected Parameter m_parameter = null;
        #region Constructor and Parameter load/fixup

        /// <summary>
        /// Constructor that takes a Parameter object
        /// </summary>
        /// <param name="parameter">The parameter object that this class will be parsing.</param>
        public chromatixPDAFHardwarePixelSeparatorClass(Parameter parameter = null)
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
            // Detaching from the previous group first means a replaced group stops raising
            // Modified here; the handler is attached to the new group only after the map helpers
            // are rebuilt.
            if (m_parameter != null) m_parameter.Modified -= HeaderObject_Modified;
            m_parameter = parameter;
            // The map helpers are bound to children of the current group, so they are recreated on
            // every reassignment rather than left pointing into the old group.
            L_map = new ParameterSimpleTypeArrayHelper<int>(m_parameter.Find("L_map"));
            R_map = new ParameterSimpleTypeArrayHelper<int>(m_parameter.Find("R_map"));
            m_parameter.Modified += HeaderObject_Modified;
        }

        /// <summary>
        /// Re-broadcasts the modified event to a local event handler
        /// </summary>
        private void HeaderObject_Modified(object sender, EventArgs e)
        {
            // Re-raised with this wrapper as sender and fresh EventArgs, so listeners see the
            // wrapper rather than the underlying group.
            if (Modified != null) Modified(this, new EventArgs());
        }
        #endregion Constructor and Parameter load/fixup

        #region inputBlockWidth
        /// <summary>
        /// The child is looked up by name on each access rather than held, so it always comes from
        /// the group currently assigned.
        /// </summary>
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
        public ParameterSimpleTypeArrayHelper<int> L_map { get; private set; }
        public ParameterSimpleTypeArrayHelper<int> R_map { get; private set; }
    }
}
