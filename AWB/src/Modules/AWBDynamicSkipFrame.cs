/*
 * Shows one parameter's trigger table in a trigger-list grid and plots the same table as a
 * read-only line chart. The constructor stores the parameter and calls PopulateControls, which
 * configures the grid, subscribes to the parameter's change events and draws the chart once. Each
 * later value or array-count change on that parameter redraws the chart from scratch through
 * UpdateSAConfidenceChart. When the constructor receives null, the grid is never configured and
 * the chart is never drawn.
 */
using RalnoZa;
using ChromatixExtension.TriggerTuning;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;

namespace ChromatixExtension.Modules
{
    /// <summary>
    /// Interaction logic for AWBDynamicSkipFrame.xaml
    /// </summary>
    public partial class AWBDynamicSkipFrame : UserControl
    {
        /// <summary>
        /// Source for both the grid and the chart. It stays null when the constructor gets null,
        /// and both PopulateControls and UpdateSAConfidenceChart then do nothing.
        /// </summary>
        private Parameter m_DynamicFrameSkipParameter;
        public AWBDynamicSkipFrame(Parameter parameter)
            : base()
        {
            InitializeComponent();
            // Makes the control its own binding source, so XAML bindings resolve against this
            // class's members.
            this.DataContext = this;
            if (parameter != null)
            {
                m_DynamicFrameSkipParameter = parameter;
                PopulateControls();
            }
        }

        /// <summary>
        /// Each read builds a new configuration that points the grid at the parameter's
        /// "triggerData" child.
        /// </summary>
        private AWBTriggerListControlConfiguration FrameSkipConfiguration
        {
            get
            {
                AWBTriggerListControlConfiguration configuration = new AWBTriggerListControlConfiguration();
                configuration.Parameter = m_DynamicFrameSkipParameter["triggerData"];
                return configuration;
            }
        }

        private void DynamicFrameSkip_ValueChanged(object sender, Parameter parameter)
        {
            UpdateSAConfidenceChart();
        }

        private void DynamicFrameSkip_ArrayCountChanged(object sender, Parameter parameter, int index, bool add)
        {
            UpdateSAConfidenceChart();
        }

        private void PopulateControls()
        {
            if (m_DynamicFrameSkipParameter != null)
            {
                triggerGridFrameSkip.ConfigurationData = FrameSkipConfiguration;
                triggerGridFrameSkip.Initialize();
                // The handlers are attached after the grid is initialized, so later edits and
                // added or removed array entries redraw the chart; the call that follows draws the
                // initial state.
                m_DynamicFrameSkipParameter.ArrayCountChanged += DynamicFrameSkip_ArrayCountChanged;
                m_DynamicFrameSkipParameter.ValueChanged += DynamicFrameSkip_ValueChanged;
                UpdateSAConfidenceChart();
            }
        }

        /// <summary>
        /// Rebuilds the chart by flattening every "triggerData" entry into parallel X (trigger
        /// point) and Y (data) lists. Entries lacking either child are skipped.
        /// </summary>
        private void UpdateSAConfidenceChart()
        {
            if (m_DynamicFrameSkipParameter != null)
            {
                List<float> triggerData = new List<float>();
                List<float> dataData = new List<float>();
                // Removes the previous line so that each redraw replaces the plot rather than
                // stacking a new line on top of it.
                chartDynamicSkipFrame.ClearLines();
                    foreach (Parameter data in m_DynamicFrameSkipParameter["triggerData"].Children)
                    {
                        Parameter triggerPt = data["triggerPt"];
                        Parameter dataPt = data["triggerData"];

                        if (triggerPt != null && dataPt != null)
                        {
                            foreach (Parameter pt in triggerPt.Children)
                            {
                                triggerData.Add(pt.FloatValue);

                                // An entry's single "data" value is repeated for each of its
                                // trigger points. For example, trigger points 10 and 20 with data
                                // 0.5 give the points (10, 0.5) and (20, 0.5).
                                dataData.Add(dataPt["data"].FloatValue);
                            }
                        }
                    }

                    var line = chartDynamicSkipFrame.AddLine(LineType.Line, QCColors.Blue, QCColors.None, "Plot", MarkerType.Circle, 3, null, false);

                line.YEditable = false;

                chartDynamicSkipFrame.YDecimals = 2;
                // Reset autoscaling XMin, XMax, YMin and YMax 
                chartDynamicSkipFrame.XMinType = MinMaxType.AutoCalc;
                chartDynamicSkipFrame.XMaxType = MinMaxType.AutoCalc;
                chartDynamicSkipFrame.YMinType = MinMaxType.AutoCalc;
                chartDynamicSkipFrame.YMaxType = MinMaxType.AutoCalc;
                chartDynamicSkipFrame.XMin = 0;
                // Adds 10% margin past the last trigger point. For example, a last point of 200
                // gives an XMax of 220. The X axis always starts at 0. With no collected points
                // the maxima are left as they are.
                if (triggerData.Count > 0) chartDynamicSkipFrame.XMax = triggerData.Last() + (triggerData.Last() / 10);
                chartDynamicSkipFrame.YMin = 0;
                // The Y maximum sits 10% above the largest data value, so a maximum of 0.8 gives a
                // YMax of 0.88, and Y always starts at 0.
                if (dataData.Count > 0) chartDynamicSkipFrame.YMax = dataData.Max() + (dataData.Max() / 10);
                line.AddPoints(null, triggerData.ToArray(), dataData.ToArray(), "Trigger", "Data", false, true);
                chartDynamicSkipFrame.Zoom100();
            }
        }
    }
}
