/*
 * Models one row of a tree shown in a data grid, which is either a module row or a named group
 * row. A module row wraps an ISPBlockModule, shows its parameter, cannot expand and has a null
 * checked state. A group row has no module, can expand and starts unchecked. Assigning Parent
 * derives the row's Level and its starting visibility, so a parent must have its own Level set
 * before its children are built. Callers fill Children themselves, because neither constructor
 * adds rows to it.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using ChromatixFramework;

namespace RalnoZa
{
    public class PipelineTreeDataGridRow
    {
        public PipelineTreeDataGridRow(ISPBlockModule module,PipelineTreeDataGridRow parent)
        {         
            Object = module;
            // The module must be a ChromatixModule, or each of these casts throws
            // InvalidCastException.
            Parameter = ((ChromatixModule)module).ModuleParameter;
            ParameterVisibility = Visibility.Visible;
            ExpandVisibility = Visibility.Collapsed;
            Children = new List<PipelineTreeDataGridRow>();
            ToolTip = ((ChromatixModule)module).Description;
            // Leaving the checked state null makes the IsChecked setter ignore every later write,
            // so a module row stays null.
            m_isChecked = null;
            m_isExpanded = false;
            // Goes through the private setter, which sets Level and IsVisible.
            Parent = parent;
            Name = ((ChromatixModule)module).DisplayName;
        }

        public PipelineTreeDataGridRow(string name, string description, PipelineTreeDataGridRow parent)
        {
            Object = null;
            Parameter = null;
            ParameterVisibility = Visibility.Collapsed;
            ExpandVisibility = Visibility.Visible;
            Children = new List<PipelineTreeDataGridRow>();
            m_isChecked = false;
            m_isExpanded = false;
            Parent = parent;
            Name = name;
            ToolTip = description;
        }

        public string Name
        {
            get; set;
        }

        public string ToolTip
        {
            get; set;
        }

        public Object Object
        {
            get; set;
        }

        public Object Parameter
        {
            get; set;
        }

        public Visibility ParameterVisibility
        {
            get; set;
        }

        public Visibility ExpandVisibility
        {
            get; set;
        }

        private bool m_isExpanded;
        public bool IsExpanded
        {
            get { return m_isExpanded; }
            set { m_isExpanded = value; }
        }

        private bool? m_isChecked;
        public bool? IsChecked
        {
            get { return m_isChecked; }
            // A write is kept only while the current value is non-null. For example, a group row
            // can go from false to true, but once it is set to null, later writes are dropped.
            set { if (m_isChecked != null) { m_isChecked = value; } }
        }

        private PipelineTreeDataGridRow m_parent;
        public PipelineTreeDataGridRow Parent
        {
            get
            {
                return m_parent;
            }

            private set
            {
                m_parent = value;
                if (value == null)
                {
                    IsVisible = true;
                }
                else
                {
                    IsVisible = false;
                }

                if (m_parent != null)
                {
                    // The parent's Level is read only at this moment, so a grandchild of a root
                    // gets Level 2.
                    Level = m_parent.Level + 1;
                }
                else
                {
                    Level = 0;
                }
            }
        }

        public int Level
        {
            get; set;
        }

        public bool IsVisible
        {
            get; set;
        }

        public List<PipelineTreeDataGridRow> Children
        {
            get; private set;
        }

        /// <summary>
        /// Setting Parent to null resets Level to 0 and IsVisible to true. The child rows are only
        /// removed from the list and are not cleared themselves.
        /// </summary>
        public void Clear()
        {
            Parameter = null;
            Parent = null;
            Children.Clear();
        }
    }
}
