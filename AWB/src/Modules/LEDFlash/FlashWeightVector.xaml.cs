/*
 * Binds a flash weight-vector parameter to an initial-distance control and a list-style trigger
 * grid over its "flashWVIntpRatio" table, then plots that table on two charts. PopulateControls
 * stores the table in m_FlashWVIntRatio, subscribes to its value and array-count events,
 * configures and initializes the grid, and draws both charts. After that, each value edit or array
 * resize redraws both charts from scratch. The mix-ratio chart plots the "red" field against each
 * trigger point. The CCT chart plots "green" and "blue" as two lines over the same points.
 */
using System.Linq;
using System.Collections.Generic;
using System.Windows.Controls;

using RalnoZa;
using ChromatixExtension.TriggerTuning;

namespace ChromatixExtension.Modules.LEDFlash
{
    public partial class FlashWeightVector : UserControl
    {
        //Parameter used throughout this class.
        private Parameter m_FlashWVParameter;

        //Parameters for one array element
        private Parameter m_FlashWVIntRatio;

        public FlashWeightVector(Parameter parameter)
        {
            InitializeComponent();
            DataContext = this;

            // A null parameter leaves both fields null, so no control is bound and both update
            // methods stop at their null checks.
            if (parameter != null)
            {
                m_FlashWVParameter = parameter;
                PopulateControls();
            }
        }

        private AWBTriggerListControlConfiguration FlashWVConfiguration
        {
            get 
            {
                // Built new on each read and reads m_FlashWVIntRatio, so it only works after
                // PopulateControls has set that field.
                AWBTriggerListControlConfiguration config = new AWBTriggerListControlConfiguration();
                config.Parameter = m_FlashWVIntRatio["triggerData"];
                config.FirstColumn.Title = "K2";
                config.SecondColumn.Title = "Data";
                return config;
            }
        }

        private void FlashWVIntRatio_ValueChanged(object sender, Parameter parameter)
        {
            // Both charts read the same trigger table, so any change redraws both.
            UpdateMixRatioChart();
            UpdateCCTChart();
        }

        private void FlashWVIntRatio_ArrayCountChanged(object sender, Parameter parameter, int index, bool add)
        {
            UpdateMixRatioChart();
            UpdateCCTChart();
        }

        private void PopulateControls()
        {
            if (m_FlashWVParameter != null)
            {                
                //Set the paramters for each of the control items, which has the effect of populating the data for the control items. 
                validDistance.Parameter = m_FlashWVParameter["flashInitialDistance"];

                //Parameters for the other parameters that affect parts of the graph, that are not bound directly to the controls
                m_FlashWVIntRatio = m_FlashWVParameter["flashWVIntpRatio"];

                //Event handling for the chart lines.                 
                m_FlashWVIntRatio.ArrayCountChanged -= FlashWVIntRatio_ArrayCountChanged;
                // Removing the handler before adding it keeps repeated PopulateControls calls from
                // stacking duplicate subscriptions.
                m_FlashWVIntRatio.ArrayCountChanged += FlashWVIntRatio_ArrayCountChanged;
                m_FlashWVIntRatio.ValueChanged -= FlashWVIntRatio_ValueChanged;
                m_FlashWVIntRatio.ValueChanged += FlashWVIntRatio_ValueChanged;

                //AWB Trigger Config
                triggerGrid.ConfigurationData = FlashWVConfiguration;
                triggerGrid.Initialize();

                UpdateMixRatioChart();
                UpdateCCTChart();
            }
        }

        private void UpdateMixRatioChart()
        {
            if(m_FlashWVIntRatio != null)
            {
                List<float> keys = new List<float>();
                List<float> datas = new List<float>();
                
                // Clearing first stops each redraw from piling a new line on top of the old ones.
                chartMixRatio.ClearLines();

                foreach (Parameter parameter in m_FlashWVIntRatio["triggerData"].Children)
                {
                    Parameter ptParam = parameter["triggerPt"];
                    Parameter dataParam = parameter["triggerData"];

                    if (ptParam != null && dataParam != null)
                    {
                        // An entry can hold several trigger points, and each one becomes its own X
                        // value paired with that entry's single "red" value. For example, points
                        // 10 and 20 with red 0.4 give (10, 0.4) and (20, 0.4).
                        foreach(Parameter element in ptParam.Children )
                        {
                            keys.Add(element.FloatValue);
                            datas.Add(dataParam["red"].FloatValue);
                        }
                    }
                }

                ChartLine line = chartMixRatio.AddLine(LineType.Line, QCColors.Green, QCColors.Transparent, "Plot", MarkerType.Star, 3, null, false);
                line.YEditable = false;

                //Set up the chart
                chartMixRatio.YDecimals = 2;
                chartMixRatio.XMinType = MinMaxType.AutoCalc;
                chartMixRatio.XMaxType = MinMaxType.AutoCalc;
                chartMixRatio.YMinType = MinMaxType.AutoCalc;
                chartMixRatio.YMaxType = MinMaxType.AutoCalc;

                // With no points the axis limits stay as they were, and the Max call is skipped
                // because it throws on an empty list.
                if (keys.Count > 0)
                {
                    chartMixRatio.XMin = 0;
                    // Last is used as the largest key, so keys are expected in ascending order; a
                    // last key of 200 gives XMax 220.
                    chartMixRatio.XMax = keys.Last() + keys.Last() / 10;
                    //Add a little bit of extra space at the bottom for visual space
                    chartMixRatio.YMin = 0;

                    // Ten percent headroom above the largest red value, for example 0.8 gives
                    // 0.88.
                    chartMixRatio.YMax = datas.Max() + datas.Max() / 10;
                }

                line.AddPoints(null, keys.ToArray(), datas.ToArray(), "K2", "Weight Vector Mix Ratio", false, true);

                //Redraw the chart
                chartMixRatio.Zoom100();
            }
        }

        private void UpdateCCTChart()
        {
            if(m_FlashWVIntRatio != null)
            {
                List<float> keys = new List<float>();
                List<float> datasOne = new List<float>();
                List<float> datasTwo = new List<float>();
                
                chartCCT.ClearLines();

                foreach (Parameter parameter in m_FlashWVIntRatio["triggerData"].Children)
                {
                    Parameter ptParam = parameter["triggerPt"];
                    Parameter dataParam = parameter["triggerData"];

                    if (ptParam != null && dataParam != null)
                    {
                        foreach(Parameter element in ptParam.Children )
                        {
                            keys.Add(element.FloatValue);
                            // Green and blue are read from the same entry for each point, so the
                            // two lists stay the same length as keys.
                            datasOne.Add(dataParam["green"].FloatValue);
                            datasTwo.Add(dataParam["blue"].FloatValue);
                        }
                    }
                }

                // Green values form the start line and blue values the end line, both drawn over
                // the same K2 keys.
                ChartLine line = chartCCT.AddLine(LineType.Line, QCColors.Green, QCColors.Transparent, "Start CCT", MarkerType.Star, 3, null, false);
                ChartLine line2 = chartCCT.AddLine(LineType.Line, QCColors.Red, QCColors.Transparent, "End CCT", MarkerType.Star, 3, null, false);
                line.YEditable = false;
                line2.YEditable = false;

                //Set up the chart
                chartCCT.YDecimals = 2;
                chartCCT.XMinType = MinMaxType.AutoCalc;
                chartCCT.XMaxType = MinMaxType.AutoCalc;
                chartCCT.YMinType = MinMaxType.AutoCalc;
                chartCCT.YMaxType = MinMaxType.AutoCalc;

                if (keys.Count > 0)
                {
                    // The Y range has to fit both lines, so the larger maximum is used. A green
                    // maximum of 5000 and a blue maximum of 6500 give YMAX 6500 and YMax 7150.
                    double YMAX = datasOne.Max() > datasTwo.Max() ? datasOne.Max() : datasTwo.Max();
                    chartCCT.XMin = 0;
                    chartCCT.XMax = keys.Last() + keys.Last() / 10;
                    //Add a little bit of extra space at the bottom for visual space
                    chartCCT.YMin = 0;
                    chartCCT.YMax = YMAX + YMAX / 10;
                }

                // Both lines share one key array, so the green and blue values of a point are
                // drawn at the same X.
                line.AddPoints(null, keys.ToArray(), datasOne.ToArray(), "K2", "Start CCT", false, true);
                line2.AddPoints(null, keys.ToArray(), datasTwo.ToArray(), "K2", "End CCT", false, true);

                //Redraw the chart
                chartCCT.Zoom100();
            }
        }
    }
}
