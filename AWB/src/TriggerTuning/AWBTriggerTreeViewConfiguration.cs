/*
 * Defines the data shapes behind the trigger tree view. AWBTriggerTreeViewControlColumn describes
 * one column. AWBTriggerTreeViewConfiguration pairs a Parameter with rows of such columns.
 * NodeExpansionStatus nests itself to record which nodes are open. A single shared
 * AWBTriggerTreeViewColumnDefaults instance hands out preset columns. Each preset getter builds a
 * new column on every access, so a caller can overwrite its properties without changing what the
 * next caller receives.
 */
using System.Collections.Generic;
using RalnoZa;
using static ChromatixExtension.AWBCommon;

namespace ChromatixExtension.TriggerTuning
{
    // Default columns class used to instantiate columns to be added to tree. The object properties will be overwritten after instantiation based on each individual caller
    public class AWBTriggerTreeViewControlColumn
    {
        public AWBTriggerTreeViewControlColumn() { }

        public string Parameter { get; set; }
        public string Title { get; set; }
        public TitleUpdate TitleUpdate { get; set; }
        public AWBNodeType AWBNodeType { get; set; }
        public Parameter AWBZoneType { get; set; }
        /// <summary>
        /// May be null, as DefaultData leaves it, so readers must check before iterating.
        /// </summary>
        public List<string> ChildNames { get; set; }
        public OverrideCallback Override { get; set; }
    }

    // Configuration class that holds all necessary data, key being Parameter object
    public class AWBTriggerTreeViewConfiguration
    {
        public AWBTriggerTreeViewConfiguration()
        {
            // Starts empty rather than null, so callers can append inner column lists at once.
            Items = new List<List<AWBTriggerTreeViewControlColumn>>();
        }

        public Parameter Parameter { get; set; }
        public List<List<AWBTriggerTreeViewControlColumn>> Items { get; set; }
    }

    // Class to manage expanded status of all nodes
    public class NodeExpansionStatus
    {
        public NodeExpansionStatus()
        {
            // A new node starts collapsed with no children; nested List entries mirror the tree's
            // depth one level at a time.
            IsExpanded = false;
            List = new List<NodeExpansionStatus>();
        }

        public bool IsExpanded { get; set; }
        public List<NodeExpansionStatus> List { get; set; }
    }

    // Column holder class that defines all columns in this control
    public class AWBTriggerTreeViewColumnDefaults
    {
        private AWBTriggerTreeViewColumnDefaults() { } // Singleton.
        /// <summary>
        /// Created eagerly when the class is first used; the private constructor means this is the
        /// only instance.
        /// </summary>
        static AWBTriggerTreeViewColumnDefaults m_Defaults = new AWBTriggerTreeViewColumnDefaults();
        public static AWBTriggerTreeViewColumnDefaults Instance
        {
            get { return m_Defaults; }
        }

        public AWBTriggerTreeViewControlColumn DefaultTrigger
        {
            get
            {
                // A fresh object on every get, so edits to the returned column never leak into
                // later defaults.
                return new AWBTriggerTreeViewControlColumn()
                {
                    Parameter = "triggerPt",
                    Title = "Trigger",
                    TitleUpdate = null,
                    AWBNodeType = AWBNodeType.Trigger,
                    AWBZoneType = null,
                    ChildNames = new List<string> { { "start" }, { "end" } },
                    Override = null
                };
            }
        }

        public AWBTriggerTreeViewControlColumn DefaultData
        {
            get
            {
                return new AWBTriggerTreeViewControlColumn()
                {
                    Parameter = "triggerData",
                    Title = "Data",
                    TitleUpdate = null,
                    AWBNodeType = AWBNodeType.Data,
                    AWBZoneType = null,
                    ChildNames = null,
                    Override = null
                };
            }
        }

        public AWBTriggerTreeViewControlColumn DefaultVertex
        {
            get
            {
                // Shares the "triggerData" Parameter string with DefaultData and differs only in
                // title, node type and child names.
                return new AWBTriggerTreeViewControlColumn()
                {
                    Parameter = "triggerData",
                    Title = "Vertex",
                    TitleUpdate = null,
                    AWBNodeType = AWBNodeType.Vertex,
                    AWBZoneType = null,
                    ChildNames = new List<string> { { "Vertex" } },
                    Override = null
                };
            }
        }
    }
}
