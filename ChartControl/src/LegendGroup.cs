using System.Collections.Generic;
using OxyPlot;
using OxyPlot.Series;

namespace RalnoZa
{
    /// <summary>
    /// A named group of chart lines in the legend. Groups nest; a group has its own legend entry
    /// that shows whether all its lines are shown, and it can be opened and closed to show or
    /// hide the entries of its members.
    /// </summary>
    public class LegendGroup
    {
        private List<object> m_children = new List<object>();
        private ScatterSeries m_legendSeries;
        private bool m_open = true;

        /// <summary>
        /// The group's legend entry is added to the legend model at once.
        /// </summary>
        public LegendGroup(PlotModel legendModel, string name)
        {
            Name = name;
            m_legendSeries = new ScatterSeries();
            m_legendSeries.Title = name;
            m_legendSeries.Tag = this;
            legendModel.Series.Add(m_legendSeries);
        }

        public string Name { get; private set; }

        public LegendGroup Parent { get; private set; }

        /// <summary>
        /// The member lines (ChartLine) and groups (LegendGroup) in the order they were added.
        /// </summary>
        public object[] Children
        {
            get { return m_children.ToArray(); }
        }

        public Series LegendSeries
        {
            get { return m_legendSeries; }
        }

        /// <summary>
        /// True when every line in the group and its subgroups is shown. Setting it shows or hides
        /// them all.
        /// </summary>
        public bool ShowState
        {
            get
            {
                foreach (object o in m_children)
                {
                    if ((o is ChartLine && !((ChartLine)o).Show) || (o is LegendGroup && !((LegendGroup)o).ShowState))
                        return false;
                }
                return true;
            }

            set
            {
                foreach (object o in m_children)
                {
                    if (o is ChartLine) ((ChartLine)o).Show = value;
                    else ((LegendGroup)o).ShowState = value;
                }
                UpdateShowState();
            }
        }

        public void AddGroup(LegendGroup group)
        {
            group.Parent = this;
            m_children.Add(group);
            group.SetInLegend(IsOpen);
        }

        public void AddLine(ChartLine line)
        {
            m_children.Add(line);
            line.Legend.RenderInLegend = IsOpen;
            UpdateShowState();
        }

        public void RemoveLine(ChartLine line)
        {
            m_children.Remove(line);
            UpdateShowState();
        }

        /// <summary>
        /// Opens a closed group or closes an open one: the legend entries of its members are shown
        /// or hidden.
        /// </summary>
        public void ToggleOpen()
        {
            m_open = !m_open;
            SetMembersInLegend(IsOpen);
        }

        public void ToggleShow()
        {
            ShowState = !ShowState;
        }

        /// <summary>
        /// The group's legend entry shows its lines' state: drawn as shown only when all are shown.
        /// </summary>
        public void UpdateShowState()
        {
            m_legendSeries.IsVisible = ShowState;
        }

        /// <summary>
        /// A group's members are listed when it and all the groups around it are open.
        /// </summary>
        private bool IsOpen
        {
            get { return m_open && (Parent == null || Parent.IsOpen); }
        }

        private void SetInLegend(bool inLegend)
        {
            m_legendSeries.RenderInLegend = inLegend;
            SetMembersInLegend(inLegend && m_open);
        }

        private void SetMembersInLegend(bool inLegend)
        {
            foreach (object o in m_children)
            {
                if (o is ChartLine) ((ChartLine)o).Legend.RenderInLegend = inLegend;
                else ((LegendGroup)o).SetInLegend(inLegend);
            }
        }
    }
}
