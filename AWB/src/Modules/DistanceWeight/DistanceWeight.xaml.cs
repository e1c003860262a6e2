/*
 * Lets the user edit a distance-weight trigger tree through a trigger grid, and plots one of three
 * views: the step curve of a selected CCT trigger, a DistanceWeightVector for a lux index drawn
 * with the AWB reference points, or a weight curve interpolated for a typed lux index and CCT. The
 * constructor subscribes to reference-point edits and to trigger insertions. The grid selection
 * handler stores the selected CCT or lux trigger and subscribes to its ValueChanged, so later
 * edits replot the chart. LuxIndex and DistanceWeightVectorsPlotted are shared between handlers so
 * that reference-point edits only redraw the vector view. DistanceWeightVectorChanged is raised
 * each time a DistanceWeightVector is built.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;

using RalnoZa;
using ChromatixExtension.TriggerTuning;

namespace ChromatixExtension.Modules.DistanceWeight
{
    /// <summary>
    /// Interaction logic for DistanceWeight.xaml
    /// </summary>
    public partial class DistanceWeight : UserControl
    {
        /// <summary>
        /// Signature of DistanceWeightVectorChanged; the argument is the vector just built by
        /// UpdateChartForLuxIndex or UpdateChartForLuxIndexAndCCT.
        /// </summary>
        public delegate void DistanceWeightVectorChangedEventHandler(DistanceWeightVector distanceWeights);

        /// <summary>
        /// The parameter given to the constructor; its Parent is kept in m_AWBParameter.
        /// </summary>
        private Parameter m_DistanceWeightParameter;
        private Parameter m_AWBParameter;
        private Parameter m_DWVTriggerParameter;
        /// <summary>
        /// The "refPtV1" child of the AWB parameter, wrapped in a new ReferencePoints object each
        /// time the chart needs it.
        /// </summary>
        private Parameter m_AWBReferencePoints;
        /// <summary>
        /// The selected trigger fields hold only the grid's latest selection; the handler detaches
        /// the old trigger before storing the new one, so only one trigger per kind is listened to.
        /// </summary>
        private Parameter m_SelectedCCTTrigger;
        private Parameter m_SelectedLuxIndexTrigger;

        /// <summary>
        /// Parsed from the text boxes in buttonPlot_Click.
        /// </summary>
        private int m_UserLuxIndex;
        private int m_UserCCT;

        /// <summary>
        /// With a null parameter, nothing is wired and every parameter field stays null.
        /// </summary>
        public DistanceWeight(Parameter parameter)
        {
            this.InitializeComponent();
            this.DataContext = this;
            if (null != parameter)
            {
                m_DistanceWeightParameter = parameter;
                m_AWBParameter = m_DistanceWeightParameter.Parent;

                m_AWBReferencePoints = m_AWBParameter["refPtV1"];
                // Removing before adding keeps this instance's handler attached once.
                m_AWBReferencePoints.Modified -= AWBReferencePoints_Modified;
                m_AWBReferencePoints.Modified += new EventHandler(AWBReferencePoints_Modified);

                // DWVConfiguration builds a new object on every read, so the parameter here and
                // the grid's configuration at the next lines come from two separate configuration
                // objects over the same "triggerData" parameter.
                m_DWVTriggerParameter = DWVConfiguration.Parameter;
                m_DWVTriggerParameter.ArrayCountChanged += DWVTriggerParameter_ArrayCountChanged;

                DistanceWeightVectorsPlotted = false;
                awbTriggerGrid.ConfigurationData = DWVConfiguration;
                awbTriggerGrid.AWBModuleType = AWBCommon.AWBModuleType.General;
                awbTriggerGrid.Initialize();
            }
        }

        #region Properties

        /// <summary>
        /// Adds three column lists, the last pairing a trigger column with the default data column;
        /// a new configuration is created on every get.
        /// </summary>
        private AWBTriggerTreeViewConfiguration DWVConfiguration
        {
            get
            {
                AWBTriggerTreeViewConfiguration configuration =
                    new AWBTriggerTreeViewConfiguration() { Parameter = m_DistanceWeightParameter.Find("triggerData") };
                configuration.Items.Add(
                    new List<AWBTriggerTreeViewControlColumn>()
                        {
                            AWBTriggerTreeViewColumnDefaults.Instance.DefaultTrigger
                        });
                configuration.Items.Add(
                    new List<AWBTriggerTreeViewControlColumn>()
                        {
                            AWBTriggerTreeViewColumnDefaults.Instance.DefaultTrigger,
                        });

                AWBTriggerTreeViewControlColumn addRemoveTriggersButtonColumn =
                    AWBTriggerTreeViewColumnDefaults.Instance.DefaultTrigger;
                // The override returns false once the trigger count reaches
                // AWBCommon.NUM_OF_DISTANCE_TRIGGERS.
                addRemoveTriggersButtonColumn.Override = AddRemoveTriggersButtonEnabledOverride;
                configuration.Items.Add(
                    new List<AWBTriggerTreeViewControlColumn>()
                        {
                            addRemoveTriggersButtonColumn,
                            AWBTriggerTreeViewColumnDefaults.Instance.DefaultData
                        });
                return configuration;
            }
        }

        [Browsable(true)]
        public event DistanceWeightVectorChangedEventHandler DistanceWeightVectorChanged;

        /// <summary>
        /// Midpoint of the selected lux trigger's start and end; reused by
        /// AWBReferencePoints_Modified when it redraws.
        /// </summary>
        private float LuxIndex { get; set; }
        /// <summary>
        /// True after a vector plot and false after a CCT step plot, so reference-point edits
        /// redraw only the vector view.
        /// </summary>
        private bool DistanceWeightVectorsPlotted { get; set; }

        #endregion
        #region Events

        /// <summary>
        /// The parent array's TypeName picks the kind. A CCT trigger is drawn as a step curve; a
        /// lux trigger is drawn at the midpoint of its range. Other selections are ignored.
        /// </summary>
        void awbTriggerGrid_SelectionClick(IAWBTriggerConfigurationData selection)
        {
            if (null != selection)
            {
                if (null != selection.ParentArray)
                {
                    if ("modDistWVV1CCTTriggerDataType" == selection.ParentArray.TypeName)
                    {
                        if (null != m_SelectedCCTTrigger)
                        {
                            m_SelectedCCTTrigger.ValueChanged -= SelectedCCTTrigger_ValueChanged;
                        }
                        // The selected row is the child at ArrayIndex in its parent array.
                        m_SelectedCCTTrigger = selection.ParentArray.Children[selection.ArrayIndex];
                        m_SelectedCCTTrigger.ValueChanged += SelectedCCTTrigger_ValueChanged;
                        UpdateChartForCCT();
                    }
                    else if ("modDistWVV1LuxTriggerDataType" == selection.ParentArray.TypeName)
                    {
                        if (null != m_SelectedLuxIndexTrigger)
                        {
                            m_SelectedLuxIndexTrigger.ValueChanged -= SelectedLuxIndexTrigger_ValueChanged;
                        }
                        m_SelectedLuxIndexTrigger = selection.ParentArray.Children[selection.ArrayIndex];
                        float triggerStart = m_SelectedLuxIndexTrigger["triggerPt"]["start"].FloatValue;
                        float triggerEnd = m_SelectedLuxIndexTrigger["triggerPt"]["end"].FloatValue;
                        // For example, start 100 and end 201 give 150.5, which
                        // UpdateChartForLuxIndex truncates to 150.
                        LuxIndex = (triggerStart + triggerEnd) / 2;
                        m_SelectedLuxIndexTrigger.ValueChanged += SelectedLuxIndexTrigger_ValueChanged;
                        UpdateChartForLuxIndex(LuxIndex);

                    }
                }
            }
        }

        /// <summary>
        /// Any change under the lux trigger recomputes the midpoint, because start or end may have
        /// moved.
        /// </summary>
        private void SelectedLuxIndexTrigger_ValueChanged(object sender, Parameter parameter)
        {
            float triggerStart = m_SelectedLuxIndexTrigger["triggerPt"]["start"].FloatValue;
            float triggerEnd = m_SelectedLuxIndexTrigger["triggerPt"]["end"].FloatValue;
            LuxIndex = (triggerStart + triggerEnd) / 2;
            UpdateChartForLuxIndex(LuxIndex);
        }

        private void SelectedCCTTrigger_ValueChanged(object sender, Parameter parameter)
        {
            UpdateChartForCCT();
        }

        /// <summary>
        /// Reacts only to insertions. A new CCT entry is padded to at least five distance triggers,
        /// and any new entry is seeded from a neighbour. Index 0 copies from entry 1, the former
        /// first entry; any other index copies from the entry before it. For example, an insert at
        /// 2 copies entry 1.
        /// </summary>
        private void DWVTriggerParameter_ArrayCountChanged(object sender, Parameter parameter, int index, bool add)
        {
            if (add)
            {
                if ("modDistWVV1CCTTriggerDataType" == parameter.TypeName)
                {
                    // Inserts until the count reaches five; an entry that already has five or more
                    // is left as it is.
                    while(5 > parameter[index]["triggerData"].Count)
                    {
                        parameter[index]["triggerData"].Insert(parameter[index]["triggerData"].Count + 1);
                    }

                    // A lone new entry has no neighbour and keeps its own values.
                    if (2 <= parameter.Count)
                    {
                        if(0 == index)
                        {
                            parameter[0].CopyFrom(parameter[1], true, false);
                        }
                        else
                        {
                            parameter[index].CopyFrom(parameter[index - 1], true, false);
                        }
                    }

                    UpdateChartForCCT();
                }
                else if ("modDistWVV1LuxTriggerDataType" == parameter.TypeName)
                {
                    if (2 <= parameter.Count)
                    {
                        if (0 == index)
                        {
                            parameter[0].CopyFrom(parameter[1], true, false);
                        }
                        else
                        {
                            parameter[index].CopyFrom(parameter[index - 1], true, false);
                        }
                    }

                    // Redraws only if a lux trigger has already been selected in the grid.
                    if (null != m_SelectedLuxIndexTrigger)
                    {
                        float triggerStart = m_SelectedLuxIndexTrigger["triggerPt"]["start"].FloatValue;
                        float triggerEnd = m_SelectedLuxIndexTrigger["triggerPt"]["end"].FloatValue;
                        LuxIndex = (triggerStart + triggerEnd) / 2;
                        UpdateChartForLuxIndex(LuxIndex);
                    }
                }
            }
        }
        #endregion

        #region User Events

        /// <summary>
        /// A lux index is required and a CCT is optional; an empty CCT plots the vector view for
        /// the lux index alone.
        /// </summary>
        private void buttonPlot_Click(object sender, RoutedEventArgs e)
        {
            bool isLuxIndexValid = false;
            bool isCCTValid = false;

            #region Parse inputs

            try
            {
                // An empty or non-integer entry makes Convert.ToInt32 throw; the catch shows the
                // error and returns without plotting.
                if (null != textboxLuxIndex.Text)
                {
                    m_UserLuxIndex = Convert.ToInt32(textboxLuxIndex.Text);
                    isLuxIndexValid = true;
                }
                else
                {
                    throw new Exception();
                }
            }
            catch
            {
                MessageBox.Show("Enter a valid integer value for the lux index", "Error");
                return;
            }
            try
            {
                // An empty CCT leaves isCCTValid false; a non-integer CCT shows an error and
                // returns.
                if ("" != textboxCCT.Text)
                {
                    m_UserCCT = Convert.ToInt32(textboxCCT.Text);
                    isCCTValid = true;
                }
            }
            catch
            {
                MessageBox.Show("Enter a valid integer value for the CCT", "Error");
                return;
            }
            #endregion

            #region Update Chart

            // Execution only reaches this point after the lux index has parsed, so the CCT flag
            // alone chooses the plot.
            if (isLuxIndexValid && isCCTValid)
            {
                UpdateChartForLuxIndexAndCCT(m_UserLuxIndex, m_UserCCT);
            }

            else if (isLuxIndexValid && !isCCTValid)
            {
                UpdateChartForLuxIndex(m_UserLuxIndex);
            }
            #endregion


        }

        /// <summary>
        /// Redraws with the stored LuxIndex only while the vector view is on screen.
        /// </summary>
        void AWBReferencePoints_Modified(object sender, EventArgs e)
        {
            if(DistanceWeightVectorsPlotted)
            {
                UpdateChartForLuxIndex(LuxIndex);
            }
        }

        #endregion

        #region Chart Methods

        /// <summary>
        /// Flattens each distance trigger of the selected CCT entry into X points, one per
        /// triggerPt child, and repeats the trigger's data value for each point. This draws a flat
        /// segment per region: for example, start -0.1, end 0.0 and data 0.8 give (-0.1, 0.8) and
        /// (0.0, 0.8). The X axis is fixed to -0.2 through 0.2.
        /// </summary>
        private void UpdateChartForCCT()
        {
            if (null != m_SelectedCCTTrigger)
            {
                List<float> DWVRegionPoints = new List<float>();
                List<float> data = new List<float>();

                chart.ClearLines();

                foreach (Parameter children in m_SelectedCCTTrigger["triggerData"].Children)
                {
                    Parameter triggerParameter = children["triggerPt"];
                    Parameter triggerDataParameter = children["triggerData"];

                    // Children missing either sub-parameter add no points.
                    if (null != triggerParameter && null != triggerDataParameter)
                    {
                        foreach (Parameter triggerChildParameter in triggerParameter.Children)
                        {
                            DWVRegionPoints.Add(triggerChildParameter.FloatValue);
                            data.Add(triggerDataParameter["data"].FloatValue);
                        }
                    }
                }

                ChartLine line = chart.AddLine(LineType.Line, QCColors.Blue, QCColors.None, "Plot", MarkerType.None, 3);
                line.YEditable = false;
                chart.YDecimals = 2;

                chart.XMinType = MinMaxType.Constant;
                chart.XMaxType = MinMaxType.Constant;
                chart.XMin = -0.2;
                chart.XMax = 0.2;

                line.AddPoints(null, DWVRegionPoints.ToArray(), data.ToArray(), "Distance", "Data", false);

                // The step view is not the vector view, so reference-point edits stop redrawing
                // the chart.
                DistanceWeightVectorsPlotted = false;
                chart.Zoom100();
                chart.Zoom(0.75);
            }
        }

        /// <summary>
        /// Does nothing until a lux trigger has been selected in the grid, even when called from
        /// the plot button. It builds the vector at the truncated lux index, raises
        /// DistanceWeightVectorChanged, draws the vector with four colours and overlays the
        /// reference points.
        /// </summary>
        private void UpdateChartForLuxIndex(float luxIndex)
        {
            if (null != m_SelectedLuxIndexTrigger && null != m_AWBReferencePoints)
            {


                chart.ClearLines();
                ReferencePoints referencePoints = new ReferencePoints(m_AWBReferencePoints);
                if (null != referencePoints)
                {
                    DistanceWeightVector distanceWeightVector = new DistanceWeightVector(m_DistanceWeightParameter, referencePoints, (int)luxIndex);
                    if (null != DistanceWeightVectorChanged)
                    {
                        DistanceWeightVectorChanged(distanceWeightVector);

                    }

                    // AutoCalc replaces the fixed range left by the step plots, because vector and
                    // reference-point coordinates are not limited to -0.2 through 0.2.
                    chart.XMinType = MinMaxType.AutoCalc;
                    chart.XMaxType = MinMaxType.AutoCalc;

                    QCColor[] colors = { QCColor.Red, QCColor.Green, QCColor.Blue, QCColor.Purple };
                    chart.AddDistanceWeightVector(distanceWeightVector, colors, "Distance Weight Vector", 3, null);
                    DistanceWeightVectorsPlotted = true;

                    PlotAWBReferencePoints();
                    chart.Zoom100();
                }
            }
        }

        /// <summary>
        /// Walks the lux regions in order, so it relies on ascending ranges. Inside a region, the
        /// CCT curve of that region is used. Below the first region, the first region's curve is
        /// used. Between two regions, both neighbours' curves are sampled on the union of their X
        /// points, and each sample is passed to AWBCommon.Interpolate between the previous end and
        /// the next start. Above the last region, the last region's curve is used. With no regions,
        /// the curve is empty.
        /// </summary>
        private void UpdateChartForLuxIndexAndCCT(int luxIndex, int cct)
        {
            List<float> WeightVector = new List<float>();
            List<float> data = new List<float>();
            for (int luxIndexIndex = 0; luxIndexIndex < m_DistanceWeightParameter["triggerData"].Count; luxIndexIndex++)
            {
                Parameter DWVParameter = m_DistanceWeightParameter["triggerData"][luxIndexIndex];
                int luxIndexStart = DWVParameter["triggerPt"]["start"].IntValue;
                int luxIndexEnd = DWVParameter["triggerPt"]["end"].IntValue;

                if (luxIndex >= luxIndexStart && luxIndex <= luxIndexEnd)
                {
                    Tuple<List<float>, List<float>> cctTriggers = GetCCTTriggers(DWVParameter["triggerData"], cct);
                    data = cctTriggers.Item1;
                    WeightVector = cctTriggers.Item2;
                    break;
                }
                else if (luxIndex < luxIndexStart)
                {
                    if (0 == luxIndexIndex)
                    {
                        Tuple<List<float>, List<float>> cctTriggers = GetCCTTriggers(m_DistanceWeightParameter["triggerData"][0]["triggerData"], cct);
                        data = cctTriggers.Item1;
                        WeightVector = cctTriggers.Item2;
                        break;
                    }
                    // The gap runs from the previous region's end to this region's start, for
                    // example from 100 to 200 for a lux index of 150.
                    float luxIndex1 = m_DistanceWeightParameter["triggerData"][luxIndexIndex - 1]["triggerPt"]["end"].FloatValue;
                    float luxIndex2 = m_DistanceWeightParameter["triggerData"][luxIndexIndex]["triggerPt"]["start"].FloatValue;

                    List<float> cctCurveDataX1 = GetCCTTriggers(m_DistanceWeightParameter["triggerData"][luxIndexIndex - 1]["triggerData"], cct).Item1;
                    List<float> cctCurveDataY1 = GetCCTTriggers(m_DistanceWeightParameter["triggerData"][luxIndexIndex - 1]["triggerData"], cct).Item2;
                    List<float> cctCurveDataX2 = GetCCTTriggers(m_DistanceWeightParameter["triggerData"][luxIndexIndex]["triggerData"], cct).Item1;
                    List<float> cctCurveDataY2 = GetCCTTriggers(m_DistanceWeightParameter["triggerData"][luxIndexIndex]["triggerData"], cct).Item2;

                    data = GetCombinedList(cctCurveDataX1, cctCurveDataX2);
                    foreach (float point in data)
                    {
                        float Y1 = GetYAtX(new Tuple <List<float>, List<float>>(cctCurveDataX1, cctCurveDataY1), point);
                        float Y2 = GetYAtX(new Tuple<List<float>, List<float>>(cctCurveDataX2, cctCurveDataY2), point);

                        float wvout = AWBCommon.Interpolate(luxIndex1, Y1, luxIndex2, Y2, luxIndex);
                        WeightVector.Add(wvout);

                    }
                    break;
                }
                else if (m_DistanceWeightParameter["triggerData"].Count - 1 == luxIndexIndex)
                {
                    if (luxIndex > luxIndexEnd)
                    {

                        Tuple<List<float>, List<float>> lastRegion = GetCCTTriggers(m_DistanceWeightParameter["triggerData"][m_DistanceWeightParameter["triggerData"].Count - 1]["triggerData"], cct);
                        data = lastRegion.Item1;
                        WeightVector = lastRegion.Item2;
                    }
                    break;
                }
            }

            // The event receives a vector built from the same lux index as the drawn curve.
            ReferencePoints referencePoints = new ReferencePoints(m_AWBReferencePoints);
            if (null != referencePoints)
            {
                DistanceWeightVector distanceWeightVector = new DistanceWeightVector(m_DistanceWeightParameter, referencePoints, luxIndex);
                if (null != DistanceWeightVectorChanged)
                {
                    DistanceWeightVectorChanged.Invoke(distanceWeightVector);
                }
            }

            chart.ClearLines();

            // The line is labelled with the lux index typed by the user.
            ChartLine line = chart.AddLine(LineType.Line, QCColors.Blue, QCColors.Blue, m_UserLuxIndex.ToString(), MarkerType.None, 3);
            line.YEditable = false;
            chart.YDecimals = 2;

            chart.XMinType = MinMaxType.Constant;
            chart.XMaxType = MinMaxType.Constant;
            chart.XMin = -0.2;
            chart.XMax = 0.2;

            line.AddPoints(null, data.ToArray(), WeightVector.ToArray(), "Distance Weights", "Data", false);

            chart.Zoom100();
            chart.Zoom(0.75);

        }

        /// <summary>
        /// Selects a CCT entry with the same walk used for lux: inside a range, the entry's own
        /// curve is used; below the first, the first; between two entries, their curves are
        /// interpolated by CCT; above the last, the last. The curve is a step curve: each distance
        /// trigger contributes its start and end as X and its data value twice as Y. For example,
        /// [-0.2, -0.1] = 1.0 and [-0.1, 0] = 0.5 give X -0.2, -0.1, -0.1, 0 and Y 1, 1, 0.5, 0.5.
        /// </summary>
        private Tuple<List<float>, List<float>> GetCCTTriggers(Parameter parameter, int cct)
        {

            List<float> data = new List<float>();
            List<float> WeightVector = new List<float>();
            for (int cctIndex = 0; cctIndex < parameter.Count; cctIndex++)
            {
                Parameter cctParameter = parameter[cctIndex];
                int cctStart = cctParameter["triggerPt"]["start"].IntValue;
                int cctEnd = cctParameter["triggerPt"]["end"].IntValue;

                if (cct >= cctStart && cct <= cctEnd)
                {
                    for (int startEndIndex = 0; startEndIndex < cctParameter["triggerData"].Count; startEndIndex++)
                    {
                        data.Add(cctParameter["triggerData"][startEndIndex]["triggerPt"]["start"].FloatValue);
                        data.Add(cctParameter["triggerData"][startEndIndex]["triggerPt"]["end"].FloatValue);
                        WeightVector.Add(cctParameter["triggerData"][startEndIndex]["triggerData"]["data"].FloatValue);
                        WeightVector.Add(cctParameter["triggerData"][startEndIndex]["triggerData"]["data"].FloatValue);
                    }
                    break;
                }
                else if (cct < cctStart)
                {
                    // A CCT below the first range uses the first entry unchanged.
                    if (0 == cctIndex)
                    {
                        data = GetCCTTriggers(parameter[0]).Item1;
                        WeightVector = GetCCTTriggers(parameter[0]).Item2;
                        break;
                    }
                    // The gap runs from the previous entry's end to this entry's start.
                    float cct1 = parameter[cctIndex - 1]["triggerPt"]["end"].FloatValue;
                    float cct2 = parameter[cctIndex]["triggerPt"]["start"].FloatValue;

                    List<float> cctCurveDataX1 = GetCCTTriggers(parameter[cctIndex - 1]).Item1;
                    List<float> cctCurveDataY1 = GetCCTTriggers(parameter[cctIndex - 1]).Item2;
                    List<float> cctCurveDataX2 = GetCCTTriggers(parameter[cctIndex]).Item1;
                    List<float> cctCurveDataY2 = GetCCTTriggers(parameter[cctIndex]).Item2;

                    data = GetCombinedList(cctCurveDataX1, cctCurveDataX2);
                    foreach (float point in data)
                    {
                        float Y1 = GetYAtX(new Tuple<List<float>, List<float>>(cctCurveDataX1, cctCurveDataY1), point);
                        float Y2 = GetYAtX(new Tuple<List<float>, List<float>>(cctCurveDataX2, cctCurveDataY2), point);
                        float wvout = AWBCommon.Interpolate(cct1, Y1, cct2, Y2, cct);
                        WeightVector.Add(wvout);
                    }
                    break;
                }
                else if (parameter.Count - 1 == cctIndex)
                {
                    if (cct > cctEnd)
                    {
                        data = GetCCTTriggers(parameter[parameter.Count - 1]).Item1;
                        WeightVector = GetCCTTriggers(parameter[parameter.Count - 1]).Item2;
                    }
                    break;
                }
            }
            return new Tuple<List<float>, List<float>>(data, WeightVector);
        }

        /// <summary>
        /// Builds the step curve of one CCT entry with no CCT selection, as described for the
        /// overload above.
        /// </summary>
        private Tuple<List<float>, List<float>> GetCCTTriggers(Parameter parameter)
        {
            List<float> data = new List<float>();
            List<float> WeightVector = new List<float>();
            for (int cctIndex = 0; cctIndex < parameter["triggerData"].Count; cctIndex++)
            {
                data.Add(parameter["triggerData"][cctIndex]["triggerPt"]["start"].FloatValue);
                data.Add(parameter["triggerData"][cctIndex]["triggerPt"]["end"].FloatValue);
                WeightVector.Add(parameter["triggerData"][cctIndex]["triggerData"]["data"].FloatValue);
                WeightVector.Add(parameter["triggerData"][cctIndex]["triggerData"]["data"].FloatValue);
            }
            return new Tuple<List<float>, List<float>>(data, WeightVector);
        }

        /// <summary>
        /// Keeps every point of first, including its repeated boundary X values, adds only the
        /// values of second that are not already present, and sorts ascending. For example, {-0.2,
        /// -0.1, -0.1, 0} and {-0.15, 0} give {-0.2, -0.15, -0.1, -0.1, 0}.
        /// </summary>
        private List<float> GetCombinedList(List<float> first, List<float> second)
        {
            List<float> combined = new List<float>(first);
            foreach (float point in second)
            {
                if (!combined.Contains(point))
                {
                    combined.Add(point);
                }
            }
            combined.Sort();
            return combined;
        }

        /// <summary>
        /// An exact X match returns the Y at the first occurrence, so a shared step boundary takes
        /// the left segment's value. With X -0.2, -0.1, -0.1, 0 and Y 1, 1, 0.5, 0.5, the point
        /// -0.1 gives 1. Other points are interpolated within the pair that brackets them; if
        /// several pairs bracket a point, the last wins. A point outside the curve's range yields
        /// 0.
        /// </summary>
        private float GetYAtX(Tuple<List<float>, List<float>> input, float point)
        {
            float y = 0;
            if (input.Item1.Contains(point))
            {
                int index = input.Item1.IndexOf(point);
                y = input.Item2[index];
            }
            else
            {
                for (int i = 1; i < input.Item1.Count; i++)
                {
                    if (point > input.Item1[i - 1] && point < input.Item1[i])
                    {
                        y = AWBCommon.Interpolate(input.Item1[i - 1], input.Item2[i - 1], input.Item1[i], input.Item2[i], point);
                    }
                }
            }

            return y;
        }

        /// <summary>
        /// Adds the AWB reference points in red on top of the current lines.
        /// </summary>
        private void PlotAWBReferencePoints()
        {
            if (null != m_AWBReferencePoints)
            {
                ReferencePoints referencePoints = new ReferencePoints(m_AWBReferencePoints);
                if (null != referencePoints)
                {
                    chart.AddReferencePoints(referencePoints, QCColor.Red, "Reference Points", 3, null);
                }
            }
        }

        /// <summary>
        /// Returns false only when the count of the argument's parameter's grandparent equals
        /// NUM_OF_DISTANCE_TRIGGERS. For example, with a maximum of 4 and 4 entries, it returns
        /// false. A null anywhere in that chain, or any other count, returns true.
        /// </summary>
        public object AddRemoveTriggersButtonEnabledOverride(object arg)
        {
            bool asBoolean = false;
            int? triggerCount = (arg as IAWBTriggerConfigurationData)?.Parameter?.Parent?.Parent?.Count;
            int maxTriggerCount = AWBCommon.NUM_OF_DISTANCE_TRIGGERS;
            if (!((triggerCount.GetValueOrDefault() == maxTriggerCount) & triggerCount.HasValue))
            {
                asBoolean = true;
            }
            return asBoolean;
        }

        #endregion
    }
}
