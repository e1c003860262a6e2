/*
 * Presents three AWB decision-aggregation weights (SA confidence, SA ranking and AGW versus SA),
 * each as a trigger-list grid paired with a line chart. For each weight the constructor looks up a
 * child of the given parameter, then configures and initializes its grid from the weight's
 * triggerData. It also subscribes to the weight's ValueChanged and ArrayCountChanged events and
 * draws the chart once. Either event redraws the matching chart from scratch. Each chart plots
 * every trigger point as x against its entry's data value as y, with both axes fixed at 0 to 1.1,
 * except that the ranking chart sizes its x axis from its data.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using RalnoZa;

namespace ChromatixExtension.Modules
{
    /// <summary>
    /// Interaction logic for DecisionAggregator.xaml
    /// </summary>
    public partial class DecisionAggregator : UserControl
    {
        /// <summary>
        /// Root weight parameter; the three fields below are its children and stay null when their
        /// key is absent, which makes the matching populate and update methods do nothing.
        /// </summary>
        private Parameter m_DecisionAggregatorParameter = null;

        private Parameter m_WeightSAConfidence = null;

        private Parameter m_WeightSARanking = null;

        private Parameter m_WeightAGWvsSA = null;

        public DecisionAggregator(Parameter parameter)
        {
            this.InitializeComponent();
            DataContext = this;

            if (parameter != null)
            {
                m_DecisionAggregatorParameter = parameter;
                PopulateConfidenceValueControls();
                PopulateConfidenceRankingControls();
                PopulateAGWControls();
            }
        }

        /// <summary>
        /// Each of these three properties builds a new configuration per read; a weight's grid and
        /// its chart read the same triggerData subtree.
        /// </summary>
        private ChromatixExtension.TriggerTuning.AWBTriggerListControlConfiguration SAConfidenceConfiguration
        {
            get
            {
                ChromatixExtension.TriggerTuning.AWBTriggerListControlConfiguration configurator = new ChromatixExtension.TriggerTuning.AWBTriggerListControlConfiguration
                {
                    Parameter = m_WeightSAConfidence["triggerData"]
                };
                return configurator;
            }
        }

        private ChromatixExtension.TriggerTuning.AWBTriggerListControlConfiguration SARankingConfiguration
        {
            get
            {
                ChromatixExtension.TriggerTuning.AWBTriggerListControlConfiguration configurator = new ChromatixExtension.TriggerTuning.AWBTriggerListControlConfiguration
                {
                    Parameter = m_WeightSARanking["triggerData"]
                };
                return configurator;
            }
        }

        private ChromatixExtension.TriggerTuning.AWBTriggerListControlConfiguration AGWvsSAConfiguration
        {
            get
            {
                ChromatixExtension.TriggerTuning.AWBTriggerListControlConfiguration configurator = new ChromatixExtension.TriggerTuning.AWBTriggerListControlConfiguration
                {
                    Parameter = m_WeightAGWvsSA["triggerData"]
                };
                return configurator;
            }
        }

        /// <summary>
        /// These handlers ignore their arguments, including the index and add flag of
        /// ArrayCountChanged, and redraw the whole chart, so a single value edit rebuilds every
        /// point.
        /// </summary>
        private void WeightSARanking_ValueChanged(object sender, Parameter parameter)
        {
            UpdateSARankingChart();
        }

        private void WeightSARanking_ArrayCountChanged(object sender, Parameter parameter, int index, bool add)
        {
            UpdateSARankingChart();
        }

        private void WeightSAConfidence_ValueChanged(object sender, Parameter parameter)
        {
            UpdateSAConfidenceChart();
        }

        private void WeightSAConfidence_ArrayCountChanged(object sender, Parameter parameter, int index, bool add)
        {
            UpdateSAConfidenceChart();
        }

        private void WeightAGWvsSA_ValueChanged(object sender, Parameter parameter)
        {
            UpdateSAvsAGWChart();
        }

        private void WeightAGWvsSA_ArrayCountChanged(object sender, Parameter parameter, int index, bool add)
        {
            UpdateSAvsAGWChart();
        }

        /// <summary>
        /// Order per weight: assign the configuration, initialize the grid, subscribe, then draw;
        /// the chart is drawn directly at the end because the handlers only run on later changes.
        /// </summary>
        private void PopulateConfidenceValueControls()
        {
            if (m_DecisionAggregatorParameter != null)
            {
                m_WeightSAConfidence = m_DecisionAggregatorParameter["weightSAConfidnece"];
                if (m_WeightSAConfidence != null)
                {
                    triggerGridSAConfidence.ConfigurationData = SAConfidenceConfiguration;
                    triggerGridSAConfidence.Initialize();
                    
                    m_WeightSAConfidence.ArrayCountChanged += new Parameter.ArrayCountChangedEventHandler(WeightSAConfidence_ArrayCountChanged);
                    m_WeightSAConfidence.ValueChanged += new Parameter.ParameterEventHandler(WeightSAConfidence_ValueChanged);
                    UpdateSAConfidenceChart();
                }
            }
        }

        /// <summary>
        /// Same steps as for SA confidence, applied to the weightSARanking child and the ranking
        /// grid and chart.
        /// </summary>
        private void PopulateConfidenceRankingControls()
        {
            if (m_DecisionAggregatorParameter != null)
            {
                m_WeightSARanking = m_DecisionAggregatorParameter["weightSARanking"];
                if (m_WeightSARanking != null)
                {
                    triggerGridSARanking.ConfigurationData = SARankingConfiguration;
                    triggerGridSARanking.Initialize();

                    m_WeightSARanking.ArrayCountChanged += new Parameter.ArrayCountChangedEventHandler(WeightSARanking_ArrayCountChanged);
                    m_WeightSARanking.ValueChanged += new Parameter.ParameterEventHandler(WeightSARanking_ValueChanged);
                    UpdateSARankingChart();
                }
            }
        }

        /// <summary>
        /// Same steps again for weightAGWvsSA, feeding the grid and chart named SAvsAGW.
        /// </summary>
        private void PopulateAGWControls()
        {
            if (m_DecisionAggregatorParameter != null)
            {
                m_WeightAGWvsSA = m_DecisionAggregatorParameter["weightAGWvsSA"];
                if (m_WeightAGWvsSA != null)
                {
                    triggerGridSAvsAGW.ConfigurationData = AGWvsSAConfiguration;
                    triggerGridSAvsAGW.Initialize();

                    m_WeightAGWvsSA.ArrayCountChanged += new Parameter.ArrayCountChangedEventHandler(WeightAGWvsSA_ArrayCountChanged);
                    m_WeightAGWvsSA.ValueChanged += new Parameter.ParameterEventHandler(WeightAGWvsSA_ValueChanged);
                    UpdateSAvsAGWChart();
                }
            }
        }

        private void UpdateSAConfidenceChart()
        {
            if (m_WeightSAConfidence != null)
            {
                List<float> x = new List<float>();
                List<float> y = new List<float>();
                // Existing lines are cleared first so each redraw replaces the plot instead of
                // stacking another line on top.
                chartSAConfidence.ClearLines();
                // Each trigger entry adds one point per triggerPt child, all sharing the entry's
                // data value; for example, trigger points 0.2 and 0.5 with data 0.8 add (0.2, 0.8)
                // and (0.5, 0.8). Entries lacking triggerPt or triggerData are skipped, and if
                // none qualify the line has no points.
                foreach (Parameter tree in m_WeightSAConfidence["triggerData"].Children)
                {
                    var triggerPt = tree["triggerPt"];
                    var triggerData = tree["triggerData"];
                    if (triggerPt != null && triggerData != null)
                    {
                        foreach (Parameter param in triggerPt.Children)
                        {
                            x.Add(param.FloatValue);
                            y.Add(triggerData["data"].FloatValue);
                        }
                    }
                }

                // A single blue, circle-marked line is created per redraw; its Y values are marked
                // non-editable, and the chart shows Y with two decimals.
                ChartLine axesConnectingLines = chartSAConfidence.AddLine(LineType.Line, QCColors.Blue, QCColors.Transparent, "Plot", MarkerType.Circle, 3.0, null, false);
                axesConnectingLines.YEditable = false;
                chartSAConfidence.YDecimals = 2;

                //Setting X and Y min/max
                chartSAConfidence.XMinType = MinMaxType.Constant;
                // Constant min/max types make the limits assigned below the axis range, instead of
                // a range taken from the points.
                chartSAConfidence.XMaxType = MinMaxType.Constant;
                chartSAConfidence.YMinType = MinMaxType.Constant;
                chartSAConfidence.YMaxType = MinMaxType.Constant;
                chartSAConfidence.XMin = 0.0;
                chartSAConfidence.XMax = 1.1;
                chartSAConfidence.YMin = 0.0;
                chartSAConfidence.YMax = 1.1;

                // Points are added after the axis limits are set, and Zoom100 runs last, once
                // limits and points are in place.
                axesConnectingLines.AddPoints(null, x.ToArray(), y.ToArray(), "Trigger", "Data", false, true);
                chartSAConfidence.Zoom100();
            }
        }

        /// <summary>
        /// Same collection and drawing as the confidence chart; only the x axis maximum differs.
        /// </summary>
        private void UpdateSARankingChart()
        {
            if (m_WeightSARanking != null)
            {
                List<float> x = new List<float>();
                List<float> y = new List<float>();
                chartSARanking.ClearLines();
                // Points stay in traversal order, so x.Last() below is the final trigger point of
                // the final qualifying entry.
                foreach (Parameter tree in m_WeightSARanking["triggerData"].Children)
                {
                    var triggerPt = tree["triggerPt"];
                    var triggerData = tree["triggerData"];
                    if (triggerPt != null && triggerData != null)
                    {
                        foreach (Parameter param in triggerPt.Children)
                        {
                            x.Add(param.FloatValue);
                            y.Add(triggerData["data"].FloatValue);
                        }
                    }
                }

                ChartLine axesConnectingLines = chartSARanking.AddLine(LineType.Line, QCColors.Blue, QCColors.Transparent, "Plot", MarkerType.Circle, 3.0, null, false);
                axesConnectingLines.YEditable = false;
                chartSARanking.YDecimals = 2;

                //Setting X and Y min/max
                chartSARanking.XMinType = MinMaxType.Constant;
                chartSARanking.XMaxType = MinMaxType.Constant;
                chartSARanking.YMinType = MinMaxType.Constant;
                chartSARanking.YMaxType = MinMaxType.Constant;
                chartSARanking.XMin = 0.0;
                // The x axis runs to 10% past the last trigger point, which is the last one added,
                // not necessarily the largest. For example, a last x of 50 gives an XMax of 55.
                // When no points were collected, XMax keeps its current value.
                if (x.Count > 0)
                {
                    chartSARanking.XMax = x.Last() + x.Last() / 10.0f;
                }
                chartSARanking.YMin = 0.0;
                chartSARanking.YMax = 1.1;

                axesConnectingLines.AddPoints(null, x.ToArray(), y.ToArray(), "Trigger", "Data", false, true);
                chartSARanking.Zoom100();
            }
        }

        /// <summary>
        /// Same collection and drawing as the confidence chart, for weightAGWvsSA.
        /// </summary>
        private void UpdateSAvsAGWChart()
        {
            if (m_WeightAGWvsSA != null)
            {
                List<float> x = new List<float>();
                List<float> y = new List<float>();
                chartSAvsAGW.ClearLines();
                foreach (Parameter tree in m_WeightAGWvsSA["triggerData"].Children)
                {
                    var triggerPt = tree["triggerPt"];
                    var triggerData = tree["triggerData"];
                    if (triggerPt != null && triggerData != null)
                    {
                        foreach (Parameter param in triggerPt.Children)
                        {
                            x.Add(param.FloatValue);
                            y.Add(triggerData["data"].FloatValue);
                        }
                    }
                }

                ChartLine axesConnectingLines = chartSAvsAGW.AddLine(LineType.Line, QCColors.Blue, QCColors.Transparent, "Plot", MarkerType.Circle, 3.0, null, false);
                axesConnectingLines.YEditable = false;
                chartSAvsAGW.YDecimals = 2;

                //Setting X and Y min/max
                chartSAvsAGW.XMinType = MinMaxType.Constant;
                chartSAvsAGW.XMaxType = MinMaxType.Constant;
                chartSAvsAGW.YMinType = MinMaxType.Constant;
                chartSAvsAGW.YMaxType = MinMaxType.Constant;
                chartSAvsAGW.XMin = 0.0;
                // Both axes run from 0 to 1.1, leaving a 0.1 margin above 1.0.
                chartSAvsAGW.XMax = 1.1;
                chartSAvsAGW.YMin = 0.0;
                chartSAvsAGW.YMax = 1.1;

                axesConnectingLines.AddPoints(null, x.ToArray(), y.ToArray(), "Trigger", "Data", false, true);
                chartSAvsAGW.Zoom100();
            }
        }
    }
}
