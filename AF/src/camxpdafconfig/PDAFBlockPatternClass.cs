/*
 * Wraps a block-pattern parameter group: a pixel count, horizontal and vertical offsets, a
 * block-dimension subgroup, and an array of pixel-coordinate groups. Scalars pass straight through
 * to the named child's Value. The coordinate array is mirrored by a list of wrappers kept
 * index-aligned with the parameter array by the count setter and the insert and remove methods.
 * The dimension wrapper and the list are rebuilt on every Initialize, and group changes are
 * re-raised as Modified.
 */
using RalnoZa;
using System;
namespace camxpdafconfig
{
    [CLSCompliant(false)]
    public class PDAFBlockPatternClass
    {
        protected Parameter m_parameter = null;
        #region Constructor and Parameter load/fixup

        /// <summary>
        /// Constructor that takes a Parameter object
        /// </summary>
        /// <param name="parameter">The parameter object that this class will be parsing.</param>
        public PDAFBlockPatternClass(Parameter parameter = null)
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
                // Refilling through the count setter creates one coordinate wrapper per existing
                // element; if the child is absent the setter is skipped and the list stays empty.
                PDPixelCoordinatesList = new System.Collections.Generic.List<PDAFPixelCoordinatesClass>();
                if (m_parameter.Find("PDPixelCoordinates") != null) PDPixelCoordinatesCount = (uint)m_parameter.Find("PDPixelCoordinates").Count;
            }
            {
                // Recreated on each Initialize so it refers into the current group rather than the
                // previous one.
                PDBlockDimensions = new camxsensorcommon.DimensionClass(m_parameter.Find("PDBlockDimensions"));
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

        #region PDPixelCount
        /// <summary>
        /// The stored pixel count and the length of the coordinate array are separate values;
        /// nothing in this class keeps them equal.
        /// </summary>
        public Parameter PDPixelCountParameter { get { return m_parameter["PDPixelCount"]; } }
        public uint PDPixelCount
        {
            get { return (uint)PDPixelCountParameter.Value; }
            set { PDPixelCountParameter.Value = value; }
        }
        #endregion PDPixelCount

        #region PDPixelCoordinates Array

        private System.Collections.Generic.List<PDAFPixelCoordinatesClass> PDPixelCoordinatesList = null;
        public uint PDPixelCoordinatesCount
        {
            get
            {
                return (uint)PDPixelCoordinatesList.Count;
            }
            set
            {
                Parameter p = m_parameter["PDPixelCoordinates"];
                // The list is sized to p.Count after this assignment. Example: with two wrappers
                // and value 4, wrappers for p[2] and p[3] are appended; with value 0 the list is
                // emptied.
                p.Count = (int)value;
                while (PDPixelCoordinatesList.Count > p.Count) PDPixelCoordinatesList.RemoveAt(PDPixelCoordinatesList.Count - 1);
                while (PDPixelCoordinatesList.Count < p.Count) PDPixelCoordinatesList.Add(new PDAFPixelCoordinatesClass(p[PDPixelCoordinatesList.Count]));
            }
        }
        public PDAFPixelCoordinatesClass[] PDPixelCoordinates
        {
            get
            {
                // A copy of the list; reordering the returned array does not affect the stored
                // wrappers.
                return PDPixelCoordinatesList.ToArray();
            }
        }
        public void PDPixelCoordinatesInsert(int index)
        {
            Parameter p = m_parameter["PDPixelCoordinates"];
            // Inserting into the parameter first lets p[index] name the new element when its
            // wrapper is created.
            p.Insert(index);
            PDPixelCoordinatesList.Insert(index, new PDAFPixelCoordinatesClass(p[index]));
        }
        public void PDPixelCoordinatesRemoveAt(int index)
        {
            Parameter p = m_parameter["PDPixelCoordinates"];
            // Parameter and list are shortened at the same index to stay aligned.
            p.RemoveAt(index);
            PDPixelCoordinatesList.RemoveAt(index);
        }
        #endregion PDPixelCoordinates Array

        #region PDOffsetHorizontal
        public Parameter PDOffsetHorizontalParameter { get { return m_parameter["PDOffsetHorizontal"]; } }
        public uint PDOffsetHorizontal
        {
            get { return (uint)PDOffsetHorizontalParameter.Value; }
            set { PDOffsetHorizontalParameter.Value = value; }
        }
        #endregion PDOffsetHorizontal

        #region PDOffsetVertical
        public Parameter PDOffsetVerticalParameter { get { return m_parameter["PDOffsetVertical"]; } }
        public uint PDOffsetVertical
        {
            get { return (uint)PDOffsetVerticalParameter.Value; }
            set { PDOffsetVerticalParameter.Value = value; }
        }
        #endregion PDOffsetVertical

        /// <summary>
        /// Public field replaced on each Initialize; a reference taken earlier keeps pointing at
        /// the previous group's child.
        /// </summary>
        public camxsensorcommon.DimensionClass PDBlockDimensions;
    }
}
