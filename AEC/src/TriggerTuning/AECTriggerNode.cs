/*
 * Wraps a Parameter as a tree node and builds the node's Name once, in the constructor, from the
 * parameter's float values. ParentArray, Type and Index start as defaults and are set by callers
 * afterwards; nothing in the class derives them. Name is not recomputed, so later changes to the
 * parameter's values show only if a caller assigns Name again.
 */
#region Namespace Declarations

#region system level namespaces
using System;
using System.Windows;
using RalnoZa;
#endregion

#endregion

namespace ChromatixExtension.TriggerTuning
{
    #region Class AECTriggerNode

    /// <summary>
    /// Class representing a node of the AEC trigger data
    /// </summary>
    public class AECTriggerNode
    {
        #region Properties
        private Parameter m_Parameter = null;
        private Parameter m_ParentArray = null;
        private AECCommon.AECNodeType m_Type;
        private int m_Index;
        private string m_Name = null;
        #endregion

        #region Constructors

        /// <summary>
        /// Constructor
        /// </summary>
        public AECTriggerNode(Parameter parameter)
        {

            // With a null parameter both Parameter and Name stay null.
            if (parameter != null)
            {
                m_Parameter = parameter;
                Name = GetDisplayString();
            }
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Picks a format from the child count: one child gives "(x)", two give "{a, b}" in braces,
        /// three give "(a, b, c)", and a leaf with no children gives its own value as "(x)". Four
        /// or more children match no case and return null. For example, two children holding 1.5
        /// and 2 give "{1.5, 2}".
        /// </summary>
        private string GetDisplayString()
        {
            string displayString = null;
            if (null != Parameter && Parameter.Count > 0)
            {
                switch (Parameter.Count)
                {
                    case 1:
                        // A single child that is itself three pairs is printed as all three pairs
                        // rather than as that child's own value.
                        if (IsSpecialCase(Parameter[0]))
                        {
                            var array = Parameter[0];
                            // Reads each pair's two children, so three pairs 0,1 / 2,3 / 4,5 give
                            // "(0, 1) (2, 3) (4, 5) " with a trailing space.
                            displayString = "(" + array[0][0].FloatValue + ", " + array[0][1].FloatValue + ") (" + array[1][0].FloatValue + ", " + array[1][1].FloatValue + ") (" + array[2][0].FloatValue + ", " + array[2][1].FloatValue + ") ";
                        }
                        else
                        {
                            displayString = "(" + Parameter[0].FloatValue + ")";
                        }

                        break;
                    case 2:
                        displayString = "{" + Parameter[0].FloatValue + ", " + Parameter[1].FloatValue + "}";
                        break;
                    case 3:
                        displayString = "(" + Parameter[0].FloatValue + ", " + Parameter[1].FloatValue + ", " + Parameter[2].FloatValue + ")";
                        break;
                }
            }

            // Runs after the switch, but only when the count is zero, so it never overwrites a
            // value set above.
            if (null != Parameter && 0 == Parameter.Count)
            {
                if (Parameter.FloatValue.ToString() != null)
                {
                    displayString = "(" + Parameter.FloatValue.ToString() + ")";
                }
            }

            return displayString;
        }

        /// <summary>
        /// True only for a parameter with exactly three children that each have exactly two
        /// children. GetDisplayString checks this before it indexes array[2][1], so that indexing
        /// stays within those children.
        /// </summary>
        private bool IsSpecialCase(Parameter parameter)
        {
            bool ret = false;
            if (parameter != null)
            {
                if (3 == parameter.Count)
                {
                    if (2 == parameter[0].Count && 2 == parameter[1].Count && 2 == parameter[2].Count)
                    {
                        ret = true;
                    }
                }
            }

            return ret;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Parameter representing the node
        /// </summary>
        public Parameter Parameter
        {
            get
            {
                return m_Parameter;
            }
        }

        /// <summary>
        /// Point to the parent Array if this node is an element in an Array
        /// </summary>
        public Parameter ParentArray
        {
            get
            {
                return m_ParentArray;
            }
            set
            {
                m_ParentArray = value;
            }
        }

        /// <summary>
        /// Name of the node
        /// </summary>
        public string Name
        {
            get
            {
                return m_Name;
            }
            set
            {
                m_Name = value;
            }
        }

        /// <summary>
        /// Returns the type of AEC Node
        /// </summary>
        public AECCommon.AECNodeType Type
        {
            get
            {
                return m_Type;
            }
            set
            {
                m_Type = value;
            }
        }

        /// <summary>
        /// Returns the Index of the Node in case of Node element in an Array
        /// </summary>
        public int Index
        {
            get
            {
                return m_Index;
            }
            set
            {
                m_Index = value;
            }
        }
        #endregion

    }

    #endregion
}
