/*
 * Shows an AWB illuminant weight parameter in a trigger grid and plots its CCT curves on a chart.
 * Picking a lux trigger in the grid makes it the tracked trigger, and its value or array-count
 * changes redraw a chart of its CCT trigger points against their data values. The plot button and
 * the adjacent checkbox read a lux index from the text box. An index inside a lux range draws that
 * range's curve. An index between two ranges merges both neighbour curves onto one CCT list and
 * interpolates them at that index. The list of lux ranges is rebuilt whenever the parameter
 * reports a change, keeping its order aligned with the triggerData children.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using RalnoZa;
using ChromatixExtension.TriggerTuning;

namespace ChromatixExtension.Modules
{
    public partial class IlluminantWeight : UserControl
    {
        #region Private Data
        
        /// <summary>
        /// The whole illuminant weight parameter: its "triggerData" children are the lux triggers,
        /// each with a "triggerPt" holding "start" and "end" and its own "triggerData" list of CCT
        /// entries.
        /// </summary>
        private Parameter m_IlluminantWeightParameter;
        /// <summary>
        /// Lux trigger whose curve is plotted; set either by a grid selection, which also hooks its
        /// change events, or by a lux index lookup that falls inside its range.
        /// </summary>
        private Parameter m_SelectedLuxTrigger;
        /// <summary>
        /// Start and end lux index of each lux trigger, in the same order as the triggerData
        /// children, so position i in this list describes child i.
        /// </summary>
        private List<Tuple<int, int>> m_LuxIndexTriggers;
        /// <summary>
        /// Lux index last parsed from the text box; it is the point that interpolation is evaluated
        /// at.
        /// </summary>
        private int m_UserLuxIndex;

        #endregion

        #region Constructors
        
        /// <summary>
        /// With a null parameter nothing is wired, so the lux range list stays null and a later
        /// plot request ends in the error message box.
        /// </summary>
        public IlluminantWeight(Parameter parameter)
        {
            this.InitializeComponent();
            this.DataContext = this;

            if (parameter != null)
            {
                m_IlluminantWeightParameter = parameter;
                m_IlluminantWeightParameter.Modified += IlluminantWeightParameter_Modified;
                // The configuration and the module type are both assigned before Initialize is
                // called on the grid.
                awbTriggerGrid.ConfigurationData = IlluminantWeightConfiguration;
                awbTriggerGrid.AWBModuleType = AWBCommon.AWBModuleType.General;
                awbTriggerGrid.Initialize();
                // Fills the lux range list once up front; the Modified handler refills it
                // afterwards.
                PopulateLuxIndexTriggers();
            }
        }
        #endregion

        /// <summary>
        /// Built anew on every read: the first column list holds only the default trigger column,
        /// the second adds the default data column, and both work over the triggerData child.
        /// </summary>
        private AWBTriggerTreeViewConfiguration IlluminantWeightConfiguration
        {
            get
            {
                AWBTriggerTreeViewConfiguration configuration = new AWBTriggerTreeViewConfiguration
                {
                    Parameter = m_IlluminantWeightParameter.Find("triggerData"),
                    Items = 
                    {
                        new List<AWBTriggerTreeViewControlColumn>
                        {
                            AWBTriggerTreeViewColumnDefaults.Instance.DefaultTrigger,
                        },
                        new List<AWBTriggerTreeViewControlColumn>
                        {
                            AWBTriggerTreeViewColumnDefaults.Instance.DefaultTrigger,
                            AWBTriggerTreeViewColumnDefaults.Instance.DefaultData
                        }
                    }
                };

                return configuration;
            }
        }

        /// <summary>
        /// Acts only on items whose parent array has the lux trigger type name; any other selection
        /// leaves the chart and the subscriptions as they were. Example: picking the third lux
        /// trigger uses ArrayIndex 2 into the parent array's children.
        /// </summary>
        private void awbTriggerGrid_SelectionClick(IAWBTriggerConfigurationData selection)
        {
            if (selection != null && selection.ParentArray != null && "modIlluWVV1LuxTriggerDataType" == selection.ParentArray.TypeName)
            {
                // Remove events from previous trigger
                if (m_SelectedLuxTrigger != null)
                {
                    // Without unhooking, edits to the previously selected trigger would keep
                    // redrawing the chart, which always plots the newly selected trigger.
                    m_SelectedLuxTrigger.ArrayCountChanged -= SelectedLuxTrigger_ArrayCountChanged;
                    m_SelectedLuxTrigger.ValueChanged -= SelectedLuxTrigger_ValueChanged;
                }

                // Update trigger and data view
                m_SelectedLuxTrigger = selection.ParentArray.Children[selection.ArrayIndex];

                // Add events from new trigger
                m_SelectedLuxTrigger.ArrayCountChanged += SelectedLuxTrigger_ArrayCountChanged;
                m_SelectedLuxTrigger.ValueChanged += SelectedLuxTrigger_ValueChanged;

                // Draws the new selection at once instead of waiting for a change event.
                UpdateChart();
            }
        }

        /// <summary>
        /// Both change handlers redraw from m_SelectedLuxTrigger, so a value edit or an added or
        /// removed element of the tracked trigger refreshes the plot.
        /// </summary>
        private void SelectedLuxTrigger_ValueChanged(object sender, Parameter parameter)
        {
            this.UpdateChart();
        }

        private void SelectedLuxTrigger_ArrayCountChanged(object sender, Parameter parameter, int index, bool add)
        {
            this.UpdateChart();
        }

        #region UI event handlers

        private void buttonPlot_Click(object sender, RoutedEventArgs e)
        {
            // Plotting always goes through the parse, so the text box is re-read on each click.
            SanityCheckForUserLuxIndex();
        }

        private void checkboxAdjacent_Checked(object sender, RoutedEventArgs e)
        {
            // Reruns the same parse and plot as the plot button, so the neighbour curves appear
            // when the lux index lies between ranges.
            SanityCheckForUserLuxIndex();
        }

        #endregion

        private void IlluminantWeightParameter_Modified(object sender, EventArgs e)
        {
            // Keeps lux index lookups in step with current start and end values; the chart itself
            // is not redrawn here.
            PopulateLuxIndexTriggers();
        }

        /// <summary>
        /// Private methods
        /// </summary>

        // Plot the GridDataParameter (triggerData) for a given lux trigger.
        private void UpdateChart()
        {
            // Without a tracked lux trigger nothing is cleared or drawn.
            if (m_SelectedLuxTrigger != null)
            {
                List<float> triggers = new List<float>();
                List<float> data = new List<float>();

                // Cleared before plotting so only the tracked trigger's curve remains.
                chart.ClearLines();

                // Every CCT point of an entry is paired with that entry's single data value.
                // Example: points 2000 and 4000 with data 0.5 add (2000, 0.5) and (4000, 0.5), a
                // flat segment.
                foreach (Parameter gridDataParameter in m_SelectedLuxTrigger["triggerData"].Children)
                {
                    Parameter triggerPtsPs = gridDataParameter["triggerPt"];
                    Parameter triggerDataPs = gridDataParameter["triggerData"];

                    // Entries missing either child add no points.
                    if (triggerPtsPs != null && triggerDataPs != null)
                    {
                        foreach (Parameter triggerPt in triggerPtsPs.Children)
                        {
                            triggers.Add(triggerPt.FloatValue);
                            data.Add(triggerDataPs["data"].FloatValue);
                        }
                    }
                }

                ChartLine line = chart.AddLine(
                    LineType.Straight,
                    QCColors.Blue,
                    QCColors.Black,
                    "Plot",
                    MarkerType.None,
                    3,
                    null,
                    false);
                line.YEditable = false;
                chart.YDecimals = 2;
                chart.XMinType = MinMaxType.AutoCalc;
                chart.XMaxType = MinMaxType.AutoCalc;
                chart.YMinType = MinMaxType.AutoCalc;
                chart.YMaxType = MinMaxType.AutoCalc;
                chart.XMin = 0;
                chart.XMax = 15000;
                chart.YMin = 0;
                chart.YMax = 1.1;
                line.AddPoints(null, triggers.ToArray(), data.ToArray(), "CCT", "Data", false, true);
                chart.Zoom100();
            }
        }

        // Overloaded method for plotting an interpolated lux index.
        private void UpdateChart(int luxIndex)
        {
            // Decides using m_UserLuxIndex. When that index lies inside a range, the lookup has
            // already switched m_SelectedLuxTrigger to that range's trigger before the plain
            // redraw.
            if (DoesUserLuxIndexNeedInterpolation())
            {
                UpdateChartForInterpolation();
            }
            else
            {
                UpdateChart();
            }
        }

        // Plot the interpolated value between two lux indices.
        private void UpdateChartForInterpolation()
        {
            // Example: ranges [0,100] and [200,300] with user index 150 give indices (0,1), so low
            // is 100 and high is 200. Equal indices mean no gap held the index; nothing below runs
            // and the chart keeps its previous plot.
            Tuple<int, int> indices = GetInterpolationIndicesOfLuxTriggers(); 

            if (indices.Item1 != indices.Item2)
            {
                List<float> interpolatedDataTriggerData = new List<float>();

                float low = m_LuxIndexTriggers[indices.Item1].Item2;
                float high = m_LuxIndexTriggers[indices.Item2].Item1;

                Tuple<List<float>, List<float>> cctTriggerDataLowLuxIndex = GetCCTTriggersAndDataAtIndex(indices.Item1);
                Tuple<List<float>, List<float>> cctTriggerDataHighLuxIndex = GetCCTTriggersAndDataAtIndex(indices.Item2);

                // Both neighbour curves are sampled at the union of their CCT points, so every
                // output point has a value from each side.
                List<float> cctTriggersForUserLuxIndex = GetCCTTriggersForUserLuxValue(cctTriggerDataLowLuxIndex.Item1, cctTriggerDataHighLuxIndex.Item1);

                // Interpolate new trigger data value for user lux index
                foreach (float cct in cctTriggersForUserLuxIndex)
                {
                    float dataLowLuxIndex = GetTriggerDataAtCCTValue(cctTriggerDataLowLuxIndex, cct);
                    float dataHighLuxIndex = GetTriggerDataAtCCTValue(cctTriggerDataHighLuxIndex, cct);

                    // Interpolates across lux: in the example above the two neighbour values at
                    // this CCT sit at lux 100 and 200 and are evaluated at m_UserLuxIndex.
                    float interpolatedData = AWBCommon.Interpolate(low, dataLowLuxIndex, high, dataHighLuxIndex, m_UserLuxIndex);
                    interpolatedDataTriggerData.Add(interpolatedData);
                }
                
                chart.ClearLines();
                ChartLine line = chart.AddLine(
                    LineType.Straight,
                    QCColors.Blue,
                    QCColors.Blue,
                    m_UserLuxIndex.ToString(),
                    MarkerType.None,
                    3,
                    null,
                    false);
                line.YEditable = false;
                chart.YDecimals = 2;
                chart.XMinType = MinMaxType.AutoCalc;
                chart.XMaxType = MinMaxType.AutoCalc;
                chart.YMinType = MinMaxType.AutoCalc;
                chart.YMaxType = MinMaxType.AutoCalc;
                chart.XMin = 0;
                chart.XMax = 15000;
                chart.YMin = 0;
                chart.YMax = 1.1;
                line.AddPoints(null, cctTriggersForUserLuxIndex.ToArray(), interpolatedDataTriggerData.ToArray(), "CCT", "Data", false, true);

                // IsChecked is a nullable bool, so only an explicit true adds the two neighbour
                // curves, each labelled with its lux boundary value.
                if (checkboxAdjacent.IsChecked == true)
                {
                    ChartLine lowLine = chart.AddLine(LineType.Straight,
                        QCColors.Green, QCColors.Green, low.ToString(), MarkerType.None, 3, null, false);
                    lowLine.YEditable = false;
                    lowLine.AddPoints(null, cctTriggerDataLowLuxIndex.Item1.ToArray(), cctTriggerDataLowLuxIndex.Item2.ToArray(), "CCT", "Data", false, true);

                    ChartLine highLine = chart.AddLine(LineType.Straight,
                        QCColors.Orange, QCColors.Orange, high.ToString(), MarkerType.None, 3, null, false);
                    highLine.YEditable = false;
                    highLine.AddPoints(null, cctTriggerDataHighLuxIndex.Item1.ToArray(), cctTriggerDataHighLuxIndex.Item2.ToArray(), "CCT", "Data", false, true);                
                }

                chart.Zoom100();
            }
        }

        // Check if the user lux index falls in between the defined lux trigger ranges.
        private bool DoesUserLuxIndexNeedInterpolation()
        {
            // Ranges are inclusive at both ends and the first match wins; an empty list reports
            // interpolation. Example: with [0,100] and [200,300], index 100 selects child 0 and
            // returns false, while 150 returns true.
            bool interpolation = true;
            int i = 0;
            foreach (Tuple<int, int> luxIndexTrigger in m_LuxIndexTriggers)
            {
                if (m_UserLuxIndex >= luxIndexTrigger.Item1 && m_UserLuxIndex <= luxIndexTrigger.Item2)
                {
                    interpolation = false;
                    // Relies on list position i matching triggerData child i.
                    m_SelectedLuxTrigger = m_IlluminantWeightParameter["triggerData"].Children[i];
                    break;
                }
                i++;
            }
            return interpolation;
        }

        // Populate a list for the defined lux trigger ranges.
        private void PopulateLuxIndexTriggers()
        {
            // A new list replaces the old one, so removed or reordered triggers leave no stale
            // ranges.
            m_LuxIndexTriggers = new List<Tuple<int, int>>();
            foreach (Parameter luxTrigger in m_IlluminantWeightParameter["triggerData"].Children)
            {
                int start = luxTrigger["triggerPt"]["start"].IntValue;
                int end = luxTrigger["triggerPt"]["end"].IntValue;
                Tuple<int, int> indices = new Tuple<int, int>(start, end);
                m_LuxIndexTriggers.Add(indices);
            }
        }

        // Find the lux index indices where the user lux index fits between.
        private Tuple<int, int> GetInterpolationIndicesOfLuxTriggers() 
        /* Right now, this method only interpolates between a pair of lux indices in the definition. If the user 
         * lux index falls out of bounds of the defined lux indices, the method returns the first index for both. */
        {
            // Only gaps strictly between one range's end and the next range's start count; when
            // several match, the last found wins. An index below the first range or above the last
            // leaves (0,0).
            int indexLow = 0;
            int indexHigh = 0;
            
            for (int i = 1; i < m_LuxIndexTriggers.Count; i++)
            {
                if (m_UserLuxIndex > m_LuxIndexTriggers[i - 1].Item2 && m_UserLuxIndex < m_LuxIndexTriggers[i].Item1)
                {
                    indexLow = i - 1;
                    indexHigh = i;
                }
            }
        
            return new Tuple<int, int>(indexLow, indexHigh);
        }

        // Populates a list of trigger data and corresponding cct triggers at a given lux trigger index
        private Tuple<List<float>, List<float>> GetCCTTriggersAndDataAtIndex(int index)
        {
            List<float> cctTriggers = new List<float>();
            List<float> triggerData = new List<float>();

            // Indexes the parameter directly, so index must be valid for the triggerData children;
            // callers take it from the lux range list, which is built from those same children.
            foreach (Parameter gridDataParameter in m_IlluminantWeightParameter["triggerData"].Children[index]["triggerData"].Children)
            {
                Parameter triggerPointsPs = gridDataParameter["triggerPt"];
                Parameter triggerDataPs = gridDataParameter["triggerData"];

                if (triggerPointsPs != null && triggerDataPs != null)
                {
                    foreach (Parameter triggerPt in triggerPointsPs.Children)
                    {
                        cctTriggers.Add(triggerPt.FloatValue);
                        triggerData.Add(triggerDataPs["data"].FloatValue);
                    }
                }
            }
            return new Tuple<List<float>, List<float>>(cctTriggers, triggerData);
        }

        // Gets a unified list of cct triggers of the defined triggers for the high and low user lux index values.
        private List<float> GetCCTTriggersForUserLuxValue(List<float> low, List<float> high) 
        {
            // Copies the low list, so the sort never reorders the caller's list. High-list CCTs
            // are truncated to whole numbers before the duplicate check and insertion, while
            // low-list values stay as they are. Example: low {2000, 5000} and high {2000, 6500.5}
            // give {2000, 5000, 6500}.
            List<float> cctTriggersForUserLuxIndex = new List<float>(low);
            foreach (float cct in high)
            {
                if (!cctTriggersForUserLuxIndex.Contains((int)cct))
                    cctTriggersForUserLuxIndex.Add((int)cct);
            }
            cctTriggersForUserLuxIndex.Sort();
            return cctTriggersForUserLuxIndex;
        }

        private float GetTriggerDataAtCCTValue(Tuple<List<float>, List<float>> input, float cct) 
        /* This method checks to see if the cct triggers list contains the cct being checked. If the cct value is not defined in the 
         * cct triggers list, it interpolates an appropriate trigger data value between the neighbouring cct trigger values. */
        {
            // An exact match uses the first occurrence of the CCT. Otherwise the last consecutive
            // pair, in list order, that strictly brackets it is used, and a CCT outside every pair
            // yields 0. Example: points {2000, 4000} with data {0.2, 0.6} and CCT 3000 pass (2000,
            // 0.2, 4000, 0.6, 3000) to AWBCommon.Interpolate, while 5000 returns 0.
            float output = 0f;
            if (input.Item1.Contains(cct))
            {
                int i = input.Item1.IndexOf(cct);
                output = input.Item2[i];
            }
            else
            {
                for (int i = 1; i < input.Item1.Count; i++)
                {
                    if (cct > input.Item1[i - 1] && cct < input.Item1[i])
                        output = AWBCommon.Interpolate(input.Item1[i - 1], input.Item2[i - 1], input.Item1[i], input.Item2[i], cct);
                }
            }
            return output;
        }

        private void SanityCheckForUserLuxIndex()
        {
            try
            {
                // Null text goes to the same catch as a parse failure. Convert.ToInt32 throws for
                // empty, non-numeric or out-of-range text. The catch takes every exception,
                // including ones raised while plotting, and shows the single message.
                if (textboxLuxIndex.Text != null)
                {
                    m_UserLuxIndex = Convert.ToInt32(textboxLuxIndex.Text);
                    UpdateChart(m_UserLuxIndex);
                }
                else
                {
                    throw new Exception();
                }
            }
            catch
            {
                MessageBox.Show("Enter a valid integer value for the lux index");
            }
        }
    }
}
