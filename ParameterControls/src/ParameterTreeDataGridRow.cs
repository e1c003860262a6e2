using System;
using System.Collections.Generic;

namespace RalnoZa
{
    // Class for a flattened tree of parameters, used for data binding
    public class ParameterTreeDataGridRow
    {
        // Private fields
        private bool m_isExpanded;
        private bool? m_isChecked;
        private ParameterTreeDataGridRow m_parent;
        private string m_name;

        // Special constructor that build a row from an actual parameter
        public ParameterTreeDataGridRow(Parameter parameter, ParameterTreeDataGridRow parent)
        {
            Object = parameter;
            Children = new List<ParameterTreeDataGridRow>();

            // Can be expanded if it is a structure or array
            if (parameter.IsStructure || parameter.IsArray)
            {
                // IsChecked holds three states: false means the row can be expanded, true means it
                // is expanded, and null means it is a leaf. The setter never changes a null value,
                // so a leaf stays a leaf.
                m_isChecked = false;
            }
            else
            {
                m_isChecked = null;
            }

            m_isExpanded = false;
            Parent = parent;
            m_name = null;
        }

        // Constructor that just a simple object with a name, used to form the pseudo group nodes
        public ParameterTreeDataGridRow(string name, ParameterTreeDataGridRow parent)
        {
            Object = null;
            Children = new List<ParameterTreeDataGridRow>();
            // Group nodes can always be expanded.
            m_isChecked = false;
            m_isExpanded = false;
            Parent = parent;
            m_name = name;
        }

        // Special constructor that build a row from a paramter scenario
        public ParameterTreeDataGridRow(ParameterScenario scenario, ParameterTreeDataGridRow parent)
        {
            Object = scenario;
            Children = new List<ParameterTreeDataGridRow>();

            // Can be expanded if it has child nodes
            if (scenario.Children.Length > 0)
            {
                m_isChecked = false;
            }
            else
            {
                m_isChecked = null;
            }

            m_isExpanded = false;
            Parent = parent;
            m_name = scenario.Name;

            // Add extra information to the names 
            if (scenario.Type == ParameterScenario.ScenarioType.Node)
            {
                m_name += " Scenario";
            }
            else
            {
                // For a scenario that is not a definition, a null LinkedNode is shown in the name
                // as a missing link error rather than thrown.
                if (scenario.LinkedNode == null)
                {
                    m_name += " [Missing Link Error: " + scenario.SimpleNodePath + "]";
                }
                else
                {
                    m_name += " [" + scenario.SimpleNodePath + "]";
                }
            }           
        }

        // Public fields
        // Name property, complicated by parameters having a different naming structure to normal
        public string Name
        {
            get
            {
                // The name is resolved once and cached on first read. Array elements use Name,
                // while other parameters use DisplayName.
                if ((m_name == null) && (Object != null) && (Object is Parameter))
                {
                    Parameter parameter = Object as Parameter;
                    if (parameter.IsArrayElement)
                    {
                        m_name = parameter.Name;
                    }
                    else
                    {
                        m_name = parameter.DisplayName;
                    }
                }
                return m_name;
            }

            set
            {
                m_name = value;
            }
        }

        public Object Object { get; set; } // Underlying model data (Parameter or ParameterScenario)

        public bool IsExpanded 
        { 
            get
            {
                return m_isExpanded;
            }

            set
            {
                m_isExpanded = value;
            }
        }

        public bool? IsChecked 
        { 
            get
            {
                return m_isChecked;
            }

            set
            {
                // Assignments to a leaf, where the value is null, are ignored. Assigning null to
                // an expandable row turns it into a leaf for good.
                if (m_isChecked.HasValue == true)
                {
                    m_isChecked = value;
                }
            }
        }

        public ParameterTreeDataGridRow Parent // The parent in the tree structure - as we are manually flattening the tree
        {                                      // we have to maintain this
            get
            {
                return m_parent;
            }

            // When set, also set the visibility state of the row to true or false depending on whether it has a parent
            // and set the level value to allow the GUI to determine indentation
            private set
            {
                m_parent = value;
                // Root rows start visible and every child starts hidden until its parent is
                // expanded.
                IsVisible = (value == null);
                if (m_parent != null)
                {
                    // The parent must already exist when the child is created, and Level is not
                    // updated later if the parent's Level changes. For example, a root has level
                    // 0, its child 1 and its grandchild 2.
                    Level = m_parent.Level + 1; 
                }
                else
                {
                    Level = 0;
                }
            }
        }

        public int Level { get; set; } // Level in the tree definition

        public bool IsVisible { get; set; } // Visiblity flag

        public List<ParameterTreeDataGridRow> Children { get; private set; } // A list of children, also a means of propogating changes to visibility and expansion of 
                                                                             // the parent to the children
    }
}
