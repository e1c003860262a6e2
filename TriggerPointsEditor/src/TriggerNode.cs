/*
 * A button that is also a node in a tree of trigger regions. Each node holds its children, a
 * parent link, the trigger Parameter it shows (StartAndEndPoints), an extra Data parameter and an
 * associated Control. ChildrenCount counts leaves recursively, while IsOnlyChild asks the parent
 * how many direct children it has. The display text and the trigger point list are rebuilt from
 * StartAndEndPoints on each call, using TriggerControlMethod to find range start and end names.
 * Add and Remove only change the child list; the parent link is set separately through ParentNode.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;

namespace RalnoZa
{
    /// <summary>
    /// a node in the tree of trigger regions
    /// </summary>
    class TriggerNode : Button
    {
        private List<TriggerNode> m_ChildNodes;
        private TriggerNode m_ParentNode;
        /// <summary>
        /// Scratch value that ChildrenCount rewrites on every read; it keeps no state between
        /// reads.
        /// </summary>
        private int m_nNumOfChildren;
        private Parameter m_StartAndEndPoints;
        private Parameter m_TriggerData;
        private string m_TriggerDisplayName;

        public TriggerNode()
        {
            m_nNumOfChildren = 0;
            m_ChildNodes = new List<TriggerNode>();
            m_ParentNode = null;
            m_StartAndEndPoints = null;
            m_TriggerData = null;
            m_TriggerDisplayName = null;
        }

        public TriggerNode ParentNode
        {
            get
            {
                return m_ParentNode;
            }
            set
            {
                m_ParentNode = value;
            }
        }

        public List<TriggerNode> ChildNodes
        {
            get
            {
                return m_ChildNodes;
            }
        }

        /// <summary>
        /// number of leaf nodes below this node (a leaf counts itself)
        /// </summary>
        public int ChildrenCount
        {
            get
            {
                // A node with two children, one a leaf and one holding three leaves, gives 1 + 3 =
                // 4. A node with no children counts as 1.
                m_nNumOfChildren = 0;

                if (0 == m_ChildNodes.Count)
                {
                    m_nNumOfChildren = 1;
                }
                else
                {
                    foreach (TriggerNode child in m_ChildNodes)
                    {
                        m_nNumOfChildren += child.ChildrenCount;
                    }
                }

                return m_nNumOfChildren;
            }
        }

        public Parameter StartAndEndPoints
        {
            get
            {
                return m_StartAndEndPoints;
            }
            set
            {
                m_StartAndEndPoints = value;
            }
        }

        public string TriggerDisplayName
        {
            get
            {
                // Recomputed on every read, so the text follows edits to StartAndEndPoints without
                // a separate refresh call.
                DetermineTriggerDisplay();
                return m_TriggerDisplayName;
            }
        }

        public Parameter Data
        {
            get
            {
                return m_TriggerData;
            }
            set
            {
                m_TriggerData = value;
            }
        }

        public bool IsOnlyChild
        {
            get
            {
                bool bRet = false;

                // A root node has no parent, so it is never an only child.
                if (null != ParentNode)
                {
                    bRet = (1 == ParentNode.ChildCount());
                }

                return bRet;
            }
        }

        public Control Control
        {
            get;
            set;
        }

        public void Add(TriggerNode NewNode)
        {
            if (null != NewNode)
            {
                m_ChildNodes.Add(NewNode);
            }
        }

        public void Remove(TriggerNode NodeToBeRemoved)
        {
            if (null != NodeToBeRemoved)
            {
                // List.Remove takes out only the first matching node and does nothing if the node
                // is absent.
                m_ChildNodes.Remove(NodeToBeRemoved);
            }
        }

        /// <summary>
        /// Counts direct children only, unlike ChildrenCount, which counts leaves through all
        /// levels.
        /// </summary>
        public int ChildCount()
        {
            int count = 0;

            if (null != m_ChildNodes)
            {
                count = m_ChildNodes.Count;
            }

            return count;
        }

        /// <summary>
        /// builds the text shown for this trigger node
        /// </summary>
        public void DetermineTriggerDisplay()
        {
            // This initial text is kept for a non-trigger, for an enum without an underscore, and
            // for a range whose start or end child is missing. StartAndEndPoints must be set
            // before this runs.
            m_TriggerDisplayName = "FIXME";

            if (true == m_StartAndEndPoints.IsTrigger)
            {
                if (true == m_StartAndEndPoints.IsNumeric)
                {
                    m_TriggerDisplayName = m_StartAndEndPoints.Text;
                }
                else if (true == m_StartAndEndPoints.IsEnum)
                {
                    if (m_StartAndEndPoints.Text.Contains('_'))
                    {
                        string[] parts = m_StartAndEndPoints.Text.Split('_');
                        // An enum text such as "mode_auto_low" is shown as "LOW".
                        m_TriggerDisplayName = parts[parts.Length - 1].ToUpper();
                    }
                }
                else
                {
                    // Range child names come from TriggerControlMethod, for example "start" and
                    // "end" for trigger_pt_type, giving text such as "100 - 200".
                    Tuple<string, string> names = TriggerControlMethod.GetTriggerStartAndEndPointNames(m_StartAndEndPoints);
                    Parameter start = m_StartAndEndPoints[names.Item1];
                    Parameter end = m_StartAndEndPoints[names.Item2];

                    if (null != start && null != end)
                    {
                        m_TriggerDisplayName = start.Text + " - " + end.Text;
                    }
                }
            }
        }

        /// <summary>
        /// returns the single trigger value, or the start and end values of a range
        /// </summary>
        public List<Parameter> GetTriggerPoints()
        {
            List<Parameter> points = new List<Parameter>();

            // A non-trigger parameter, or a non-numeric one with fewer than two children, yields
            // an empty list. TriggerPointsSanityCheck leaves that tile unmarked.
            if (true == m_StartAndEndPoints.IsTrigger)
            {
                if (true == m_StartAndEndPoints.IsNumeric)
                {
                    // A numeric trigger is its own single point.
                    points.Add(m_StartAndEndPoints);
                }
                else if (m_StartAndEndPoints.Children.Count() >= 2)
                {
                    // Start is added before end; TriggerPointsSanityCheck reads index 0 as the
                    // start and index 1 as the end.
                    Tuple<string, string> names = TriggerControlMethod.GetTriggerStartAndEndPointNames(m_StartAndEndPoints);
                    points.Add(m_StartAndEndPoints[names.Item1]);
                    points.Add(m_StartAndEndPoints[names.Item2]);
                }
            }

            return points;
        }
    }
}
