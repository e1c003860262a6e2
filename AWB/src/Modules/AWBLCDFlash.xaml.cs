/*
 * Edits LCD flash settings: it binds the reference-point rg/bg editors and the convergence-speed
 * editor, and shows the "illuSpecWV" and "illuSpecWVInterp" trigger tables in grids, each with a
 * chart. The constructor keeps the parameter and calls PopulateControls. That method stores both
 * tables in fields, subscribes to their value and row-count events, sets up the grids and draws
 * both charts. After that, any edit or row change in a table makes its handler rebuild that
 * table's chart from scratch.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using RalnoZa;
using ChromatixExtension.TriggerTuning;

namespace ChromatixExtension.Modules
{
    /// <summary>
    /// Interaction logic for AWBLCDFlash.xaml
    /// </summary>
    public partial class AWBLCDFlash : UserControl
    {
        /// <summary>
        /// The parameter passed to the constructor; PopulateControls reads every binding from it.
        /// </summary>
        private Parameter m_LCDFlashParameter;
        /// <summary>
        /// Set in PopulateControls and read by UpdateWVChart, which does nothing while this is
        /// null.
        /// </summary>
        private Parameter m_WV;
        private Parameter m_WVInterpolation;

        public AWBLCDFlash(Parameter parameter)
        {
            InitializeComponent();
            DataContext = this;

            if (parameter != null)
            {
                m_LCDFlashParameter = parameter;

                PopulateControls();
            }
        }

        /// <summary>
        /// Builds a new configuration on each read, pointing a grid at the WV table's trigger rows
        /// with a first column titled "Distance".
        /// </summary>
        private AWBTriggerListControlConfiguration WVConfiguration
        {
            get
            {
                return new AWBTriggerListControlConfiguration()
                {
                    Parameter = m_LCDFlashParameter["illuSpecWV"]["triggerData"],
                    FirstColumn = { Title = "Distance" }
                };
            }
        }

        private AWBTriggerListControlConfiguration WVInterpConfiguration
        {
            get
            {
                return new AWBTriggerListControlConfiguration()
                {
                    Parameter = m_LCDFlashParameter["illuSpecWVInterp"]["triggerData"],
                    FirstColumn = { Title = "Lux Index" }
                };
            }
        }

        /// <summary>
        /// The handlers ignore their arguments and redraw the whole chart, whatever value or row
        /// changed.
        /// </summary>
        private void WV_ValueChanged(object sender, Parameter parameter)
        {
            UpdateWVChart();
        }

        private void WVInterpolation_ValueChanged(object sender, Parameter parameter)
        {
            UpdateWVInterpolationChart();
        }

        private void WV_ArrayCountChanged(object sender, Parameter parameter, int index, bool add)
        {
            UpdateWVChart();
        }

        private void WVInterpolation_ArrayCountChanged(object sender, Parameter parameter, int index, bool add)
        {
            UpdateWVInterpolationChart();
        }

        private void PopulateControls()
        {
            if (m_LCDFlashParameter != null)
            {
                RG.Parameter = m_LCDFlashParameter["illuSpecRefpoint"]["rg"];
                BG.Parameter = m_LCDFlashParameter["illuSpecRefpoint"]["bg"];
                convergenceSpeed.Parameter = m_LCDFlashParameter["convergence_speed"];

                m_WV = m_LCDFlashParameter["illuSpecWV"];
                m_WVInterpolation = m_LCDFlashParameter["illuSpecWVInterp"];

                // Removing each handler before adding it keeps a single subscription if
                // PopulateControls runs more than once.
                m_WV.ValueChanged -= WV_ValueChanged;
                m_WV.ValueChanged += WV_ValueChanged;
                m_WV.ArrayCountChanged -= WV_ArrayCountChanged;
                m_WV.ArrayCountChanged += WV_ArrayCountChanged;
                m_WVInterpolation.ValueChanged -= WVInterpolation_ValueChanged;
                m_WVInterpolation.ValueChanged += WVInterpolation_ValueChanged;
                m_WVInterpolation.ArrayCountChanged -= WVInterpolation_ArrayCountChanged;
                m_WVInterpolation.ArrayCountChanged += WVInterpolation_ArrayCountChanged;

                // Each grid gets its configuration before Initialize is called on it.
                triggerGridWV.ConfigurationData = WVConfiguration;
                triggerGridWVInt.ConfigurationData = WVInterpConfiguration;

                triggerGridWV.Initialize();
                triggerGridWVInt.Initialize();

                UpdateWVChart();
                UpdateWVInterpolationChart();
            }
        }

        /// <summary>
        /// Each trigger row adds one point per entry in its "triggerPt" list, all sharing the row's
        /// single "data" value. For example, points 10 and 20 with data 0.5 give (10, 0.5) and (20,
        /// 0.5).
        /// </summary>
        private void UpdateWVChart()
        {
            if (m_WV != null)
            {
                List<float> x = new List<float>();
                List<float> y = new List<float>();
                // Old lines are cleared first so that a redraw replaces the plot instead of
                // stacking a new line on it.
                chartWV.ClearLines();

                foreach (Parameter child in m_WV["triggerData"].Children)
                {
                    Parameter triggerPt = child["triggerPt"];
                    Parameter triggerData = child["triggerData"];

                    // Rows lacking either "triggerPt" or "triggerData" are skipped. A row that has
                    // both must also have a "data" entry.
                    if (triggerPt != null && triggerData != null)
                    {
                        foreach (Parameter currPt in triggerPt.Children)
                        {
                            x.Add(currPt.FloatValue);
                            y.Add(triggerData["data"].FloatValue);
                        }
                    }
                }

                // The line is display-only, so values are changed in the grid and not by dragging
                // the chart.
                ChartLine line = chartWV.AddLine(LineType.Line, QCColors.Blue, QCColors.Transparent, "Plot", MarkerType.None, 0);
                line.YEditable = false;
                chartWV.YDecimals = 2;

                chartWV.XMinType = MinMaxType.AutoCalc;
                chartWV.XMaxType = MinMaxType.AutoCalc;
                chartWV.YMinType = MinMaxType.AutoCalc;
                chartWV.YMaxType = MinMaxType.AutoCalc;

                chartWV.XMin = 0;
                // The axes get 10% headroom; a last x of 50 gives XMax 55. X uses the last point
                // rather than the largest, so rows are expected in ascending order. With no points
                // the maxima are left as they are, because Last and Max throw on an empty list.
                if (x.Count > 0) chartWV.XMax = x.Last() + x.Last() / 10;
                chartWV.YMin = 0;
                if (y.Count > 0) chartWV.YMax = y.Max() + y.Max() / 10;
                // Points are added after the axis limits are set, and Zoom100 then fits the view.
                line.AddPoints(null, x.ToArray(), y.ToArray(), "Distance", "Data", false, true);

                chartWV.Zoom100();
            }
        }

        /// <summary>
        /// Works the same way as UpdateWVChart, but for the interpolation table, whose x values are
        /// lux indexes.
        /// </summary>
        private void UpdateWVInterpolationChart()
        {
            if (m_WVInterpolation != null)
            {
                List<float> x = new List<float>();
                List<float> y = new List<float>();
                chartWVInt.ClearLines();

                foreach (Parameter child in m_WVInterpolation["triggerData"].Children)
                {
                    Parameter triggerPt = child["triggerPt"];
                    Parameter triggerData = child["triggerData"];

                    if (triggerPt != null && triggerData != null)
                    {
                        foreach (Parameter currPt in triggerPt.Children)
                        {
                            x.Add(currPt.FloatValue);
                            y.Add(triggerData["data"].FloatValue);
                        }
                    }
                }

                ChartLine line = chartWVInt.AddLine(LineType.Line, QCColors.Blue, QCColors.Transparent, "Plot", MarkerType.None, 0);
                line.YEditable = false;
                chartWVInt.YDecimals = 2;

                chartWVInt.XMinType = MinMaxType.AutoCalc;
                chartWVInt.XMaxType = MinMaxType.AutoCalc;
                chartWVInt.YMinType = MinMaxType.AutoCalc;
                chartWVInt.YMaxType = MinMaxType.AutoCalc;

                chartWVInt.XMin = 0;
                // There is the same 10% headroom here: a last lux index of 200 gives XMax 220, and
                // empty lists leave the maxima unchanged.
                if (x.Count > 0) chartWVInt.XMax = x.Last() + x.Last() / 10;
                chartWVInt.YMin = 0;
                if (y.Count > 0) chartWVInt.YMax = y.Max() + y.Max() / 10;
                line.AddPoints(null, x.ToArray(), y.ToArray(), "Lux Index", "Data", false, true);

                chartWVInt.Zoom100();
            }
        }
    }
}
