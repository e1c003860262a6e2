/*
 * Walks the trigger grid column by column and sets a warning on each region tile. Column i pairs
 * the grid's i-th child, a StackPanel of TriggerPointsControl tiles, with TriggerNodeList[i], and
 * tiles are matched to nodes by position. A range (two points) must have start <= end, and the
 * next sibling range must neither lie wholly below its start nor overlap it. Scalars (one point)
 * are grouped by value per parent to flag duplicates. The loop stores the tile pair, their points
 * and whether they share a parent in properties that the private check methods read, so these
 * properties must be set before each check is called.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;

namespace RalnoZa
{
    /// <summary>
    /// class that performs the sanity check for trigger nodes
    /// </summary>
    class TriggerPointsSanityCheck
    {
        /// <summary>
        /// constructor for TriggerPointsSanityCheck
        /// </summary>
        public TriggerPointsSanityCheck(List<List<TriggerNode>> triggerNodeList, Grid triggerPointsGrid)
        {
            TriggerNodeList = triggerNodeList;
            TriggerPointsGrid = triggerPointsGrid;
        }

        private List<List<TriggerNode>> TriggerNodeList
        {
            get;
            set;
        }

        private Grid TriggerPointsGrid
        {
            get;
            set;
        }

        /// <summary>
        /// The tile being checked. Next is null at the end of a column, and NextTriggerPts is null
        /// there as well.
        /// </summary>
        private TriggerPointsControl Current
        {
            get;
            set;
        }

        private TriggerPointsControl Next
        {
            get;
            set;
        }

        private List<Parameter> CurrentTriggerPts
        {
            get;
            set;
        }

        private List<Parameter> NextTriggerPts
        {
            get;
            set;
        }

        /// <summary>
        /// True only when the current node and the one after it have the same ParentNode; the pair
        /// checks do nothing otherwise.
        /// </summary>
        private bool AreParentTriggerNodesTheSame
        {
            get;
            set;
        }

        /// <summary>
        /// method that performs the sanity check for all trigger nodes
        /// </summary>
        public void PerformSanityCheck()
        {
            for (int index = 0; index < TriggerNodeList.Count; index++)
            {
                // Assumes the grid's children come in the same order as TriggerNodeList; a child
                // that is not a StackPanel skips that column.
                StackPanel panel = TriggerPointsGrid.Children[index] as StackPanel;

                if (panel != null)
                {
                    /*
                     * key   - (double) value of the trigger point
                     * value - list of TriggerPointsControl
                     */
                    Dictionary<double, List<TriggerPointsControl>> dict = new Dictionary<double, List<TriggerPointsControl>>();
                    // The first node's parent seeds the open duplicate group, so each inner list
                    // needs at least one node.
                    TriggerNode parent = TriggerNodeList[index][0].ParentNode;

                    /*
                     * do some sanity checks on the current stack panel
                     */
                    for (int innerIndex = 0; innerIndex < TriggerNodeList[index].Count; innerIndex++)
                    {
                        // A child that is not a TriggerPointsControl becomes null and is skipped
                        // by the null-conditional test below.
                        Current = panel.Children[innerIndex] as TriggerPointsControl;

                        // The bound here is the panel's child count, not the node list's, so the
                        // two must have the same length for tiles and nodes to line up.
                        if (innerIndex + 1 < panel.Children.Count)
                        {
                            Next = panel.Children[innerIndex + 1] as TriggerPointsControl;
                        }
                        else
                        {
                            Next = null;
                        }

                        /*
                         * proceed with the sanity check only if it is a trigger region
                         */
                        if (true == Current?.IsTriggerRegion)
                        {
                            CurrentTriggerPts = TriggerNodeList[index][innerIndex].GetTriggerPoints();

                            if (innerIndex + 1 < panel.Children.Count)
                            {
                                NextTriggerPts = TriggerNodeList[index][innerIndex + 1].GetTriggerPoints();
                            }
                            else
                            {
                                NextTriggerPts = null;
                            }

                            // With nodes A1 and A2 under A and B1 under B, the pair A1/A2 is
                            // compared but A2/B1 is not.
                            if (innerIndex + 1 < panel.Children.Count)
                            {
                                AreParentTriggerNodesTheSame = TriggerNodeList[index][innerIndex].ParentNode == TriggerNodeList[index][innerIndex + 1].ParentNode;
                            }
                            else
                            {
                                AreParentTriggerNodesTheSame = false;
                            }

                            /*
                             * it is a range
                             */
                            if (2 == CurrentTriggerPts?.Count)
                            {
                                // With the same parent: current 10–20 and next 5–8 fail
                                // monotonicity (5 < 10 and 8 < 10), so both get Monotonicity. Next
                                // 15–30 passes that check, but 20 > 15 marks both Overlap. Next
                                // 20–30 leaves both None.
                                if (AreStartAndEndPointsSane(CurrentTriggerPts))
                                {
                                    // Warnings written to Next here can be replaced when that tile
                                    // becomes Current on the following pass and its own checks set
                                    // it again.
                                    if (DoesMonotonicitySanityCheckPass())
                                    {
                                        PerformOverlapCheck();
                                    }
                                }
                                else
                                {
                                    // Only Current is marked here; Next is left as it is.
                                    Current.TriggerWarning = TriggerWarning.StartAndEndMismatch;
                                }
                            }
                            /*
                             * it is a scalar
                             */
                            else if (1 == CurrentTriggerPts?.Count)
                            {
                                // Cleared first, so an earlier warning on this tile is dropped
                                // unless the duplicate scan marks it again.
                                Current.TriggerWarning = TriggerWarning.None;

                                /*
                                 * if this scalar TriggerNode belongs to the same GUI parent
                                 * then it comes under dup check
                                 */
                                if (parent == TriggerNodeList[index][innerIndex].ParentNode)
                                {
                                    // Keys are compared as exact doubles, so 5.0 and 5.0000001
                                    // fall into different groups.
                                    double startAndEnd = TriggerNodeList[index][innerIndex].StartAndEndPoints.DoubleValue;

                                    if (dict.ContainsKey(startAndEnd))
                                    {
                                        dict[startAndEnd].Add(Current);
                                    }
                                    else
                                    {
                                        dict.Add(startAndEnd, new List<TriggerPointsControl> { Current });
                                    }
                                }
                                else
                                {
                                    // Marks the finished group before a new one is started.
                                    MarkDuplicateEntries(dict);
                                    parent = TriggerNodeList[index][innerIndex].ParentNode;
                                    dict = new Dictionary<double, List<TriggerPointsControl>>();
                                    double startAndEnd = TriggerNodeList[index][innerIndex].StartAndEndPoints.DoubleValue; ;
                                    dict.Add(startAndEnd, new List<TriggerPointsControl> { Current });
                                }
                            }
                            /*
                             * no points, for example a non-numeric trigger with fewer than two children
                             */
                            else if (0 == CurrentTriggerPts?.Count)
                            {
                                Current.TriggerWarning = TriggerWarning.None;
                            }
                            else
                            {
                                // Reached when GetTriggerPoints returns null or more than two
                                // points.
                                throw new Exception("Unhandled case for number of trigger regions");
                            }
                        }
                    }

                    // Marks the group still open when the column ends.
                    MarkDuplicateEntries(dict);
                }
            }
        }

        /// <summary>
        /// check if the start point is less than the end point
        /// </summary>
        private bool AreStartAndEndPointsSane(List<Parameter> triggerPts)
        {
            bool bRet = true;
            Parameter param1, param2;

            param1 = triggerPts[0];
            param2 = triggerPts[1];

            // Equal values pass; start 30 with end 20 fails.
            if (param1.DoubleValue > param2.DoubleValue)
            {
                bRet = false;
            }

            return bRet;
        }

        /// <summary>
        /// check that there is no overlap between triggers
        /// </summary>
        private void PerformOverlapCheck()
        {
            if (null != Next && AreParentTriggerNodesTheSame)
            {
                double currentStart = CurrentTriggerPts[0].DoubleValue;
                double currentEnd = CurrentTriggerPts[1].DoubleValue;
                double nextStart = NextTriggerPts[0].DoubleValue;
                double nextEnd = NextTriggerPts[1].DoubleValue;

                // The comparison is strict, so a range ending at 20 followed by one starting at 20
                // is not an overlap.
                if (currentEnd > nextStart)
                {
                    Current.TriggerWarning = TriggerWarning.Overlap;
                    Next.TriggerWarning = TriggerWarning.Overlap;
                }
                else
                {
                    Current.TriggerWarning = TriggerWarning.None;
                    Next.TriggerWarning = TriggerWarning.None;
                }
            }
        }

        /// <summary>
        /// check that the triggers are monotonically increasing
        /// </summary>
        private bool DoesMonotonicitySanityCheckPass()
        {
            bool bRet = true;
            double currentStart;
            double currentEnd;
            double nextStart;
            double nextEnd;

            // Compares only when a next tile exists and shares the parent; otherwise warnings are
            // left unchanged and the method returns true.
            if (null != Next && AreParentTriggerNodesTheSame)
            {
                currentStart = CurrentTriggerPts[0].DoubleValue;
                currentEnd = CurrentTriggerPts[1].DoubleValue;
                nextStart = NextTriggerPts[0].DoubleValue;
                nextEnd = NextTriggerPts[1].DoubleValue;

                // Fails only when the next range lies wholly below the current start. A partial
                // step back, such as 5–15 after 10–20, passes here, and the overlap check then
                // flags it because 20 > 5.
                if ((nextStart < currentStart) && (nextEnd < currentStart))
                {
                    Current.TriggerWarning = TriggerWarning.Monotonicity;
                    Next.TriggerWarning = TriggerWarning.Monotonicity;
                    bRet = false;
                }
                else
                {
                    Current.TriggerWarning = TriggerWarning.None;
                    Next.TriggerWarning = TriggerWarning.None;
                }
            }

            return bRet;
        }

        /// <summary>
        /// adds an image and tooltip indicating duplicate entries for a single trigger value
        /// </summary>
        private void MarkDuplicateEntries(Dictionary<double, List<TriggerPointsControl>> dict)
        {
            foreach (double key in dict.Keys)
            {
                List<TriggerPointsControl> list = dict[key];

                // A value seen only once keeps the None set on the scalar path.
                if (list.Count > 1)
                {
                    foreach (TriggerPointsControl ctrl in list)
                    {
                        ctrl.TriggerWarning = TriggerWarning.Duplicate;
                    }
                }
            }
        }
    }
}
