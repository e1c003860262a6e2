/*
 * Lets the user edit a confidence-level parameter and plots the trigger element picked in the tree
 * grid. The constructor stores the parameter and builds the grid configuration from its
 * "triggerData" subtree. It then initializes the grid and binds three editors to entries under
 * "commonData". When the grid reports a selection inside an "awbSAConfidenceLevel2Type" array, the
 * control follows that single element's value and array-count events and redraws the chart on
 * each. Clear detaches those handlers and unbinds the editors.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;

using RalnoZa;
using static ChromatixExtension.AWBCommon;
using ChromatixExtension.TriggerTuning;

namespace ChromatixExtension.Modules.SceneAnalyzer
{
    public partial class SAConfidenceLevel : UserControl
    {
        /// <summary>
        /// Root parameter this control edits; stays null when the constructor receives null, and
        /// Clear sets it back to null.
        /// </summary>
        private Parameter m_ConfidenceLevelParameter;
        /// <summary>
        /// The one array element whose change events are currently subscribed; replaced on each
        /// matching selection and reset by Clear.
        /// </summary>
        private Parameter m_SelectedTrigger;

        public SAConfidenceLevel(Parameter parameter)
        {
                InitializeComponent();
                DataContext = this;

                if (parameter != null)
                {
                    // Must be stored before the next line, because the configuration getter reads
                    // TriggerParameter, which dereferences this field.
                    m_ConfidenceLevelParameter = parameter;
                    awbTriggerGrid.ConfigurationData = ConfidenceLevelConfiguration;
                    awbTriggerGrid.AWBModuleType = AWBModuleType.General; 
                    awbTriggerGrid.Initialize();
                    PopulateControls();
                }
        }

        /// <summary>
        /// Builds a new configuration object on every read. The nested initializer calls Add on the
        /// existing Items collection, giving two column layouts: trigger only, then trigger plus
        /// data.
        /// </summary>
        private AWBTriggerTreeViewConfiguration ConfidenceLevelConfiguration
        {
            get
            {
                return new AWBTriggerTreeViewConfiguration()
                {
                    Parameter = TriggerParameter,
                    Items =
                    {
                        new List<AWBTriggerTreeViewControlColumn>
                        {
                            AWBTriggerTreeViewColumnDefaults.Instance.DefaultTrigger
                        },
                        new List<AWBTriggerTreeViewControlColumn>
                        {
                            AWBTriggerTreeViewColumnDefaults.Instance.DefaultTrigger,
                            AWBTriggerTreeViewColumnDefaults.Instance.DefaultData
                        }
                    }
                };
            }
        }
        
        public Parameter TriggerParameter
        {
            get { return m_ConfidenceLevelParameter.Find("triggerData"); }
        }

        private void awbTriggerGrid_SelectionClick(IAWBTriggerConfigurationData selection)
        {
            // Selections outside a confidence-level array are ignored, so the chart keeps showing
            // the previous element.
            if(selection != null && selection.ParentArray != null && selection.ParentArray.TypeName == "awbSAConfidenceLevel2Type")
            {
                // Detach from the previous element first so its edits no longer redraw the chart
                // and handlers do not pile up; reselecting the same element ends with exactly one
                // subscription.
                if(m_SelectedTrigger != null)
                {
                    m_SelectedTrigger.ArrayCountChanged -= SelectedTrigger_ArrayCountChanged;
                    m_SelectedTrigger.ValueChanged -= SelectedTrigger_ValueChanged;
                }

                // ArrayIndex picks the selected element out of its parent array's children.
                m_SelectedTrigger = selection.ParentArray.Children[selection.ArrayIndex];
                m_SelectedTrigger.ArrayCountChanged += SelectedTrigger_ArrayCountChanged;
                m_SelectedTrigger.ValueChanged += SelectedTrigger_ValueChanged;

                UpdateChart();
            }
        }

        private void SelectedTrigger_ValueChanged(object sender, Parameter parameter)
        {
            UpdateChart();
        }

        private void SelectedTrigger_ArrayCountChanged(object sender, Parameter parameter, int index, bool add)
        {
            UpdateChart();
        }
       
        private void PopulateControls()
        {
            confidenceWeight.Parameter = m_ConfidenceLevelParameter["commonData"]["attribute"];
            firstTriggerLevel.Parameter = m_ConfidenceLevelParameter["commonData"]["triggerType"][0];
            secondTriggerLevel.Parameter = m_ConfidenceLevelParameter["commonData"]["triggerType"][1];
        }

        /// <summary>
        /// Does nothing until a trigger has been selected. Each "triggerData" child adds one point
        /// per triggerPt value, all sharing that child's single "data" value as y. For example,
        /// points 2.0 and 5.0 with data 0.8 plot (2.0, 0.8) and (5.0, 0.8). Children lacking either
        /// entry are skipped.
        /// </summary>
        private void UpdateChart()
        {
            if (m_SelectedTrigger != null)
            {
                List<float> xVal = new List<float>();
                List<float> yVal = new List<float>();

                // Clearing first keeps a single line on the chart across repeated redraws.
                chart.ClearLines();
                foreach (Parameter child in m_SelectedTrigger["triggerData"].Children)
                {
                    Parameter triggerPt = child["triggerPt"];
                    Parameter triggerData = child["triggerData"];
                    
                    if (triggerPt != null && triggerData != null)
                    {
                        foreach (Parameter triggerPoint in triggerPt.Children)
                        {
                            xVal.Add(triggerPoint.FloatValue);
                            yVal.Add(triggerData["data"].FloatValue);
                        }
                    }
                }

                ChartLine line = chart.AddLine(LineType.Line, (QCColor)QCColors.LightGreen, (QCColor)QCColors.Transparent, "Plot", MarkerType.Circle, 3, null, false);
                line.YEditable = false;

                chart.YDecimals = 2;
                chart.XMinType = MinMaxType.AutoCalc;
                chart.XMaxType = MinMaxType.AutoCalc;
                chart.YMinType = MinMaxType.AutoCalc;
                chart.YMaxType = MinMaxType.AutoCalc;

                // The x range is set only when a point was collected, and the axis range follows
                // list order, not the smallest and largest x.
                if (xVal.Count > 0)
                {
                    chart.XMin = xVal.First();
                    chart.XMax = xVal.Last();
                }
                // Y is fixed to 0–1.1 and overrides the auto settings above; with no points
                // collected, an empty line is still added.
                chart.YMin = 0;
                chart.YMax = 1.1;
               
                line.AddPoints(null, xVal.ToArray(), yVal.ToArray(), null, "Data", false, true);
                chart.Zoom100();
            }
        }

        /// <summary>
        /// After this, UpdateChart is a no-op because the selected trigger is null.
        /// </summary>
        public void Clear()
        {
            if (m_SelectedTrigger != null)
            {
                m_SelectedTrigger.ArrayCountChanged -= SelectedTrigger_ArrayCountChanged;
                m_SelectedTrigger.ValueChanged -= SelectedTrigger_ValueChanged;
            }

            m_ConfidenceLevelParameter = null;
            m_SelectedTrigger = null;
            confidenceWeight.Parameter = null;
            firstTriggerLevel.Parameter = null;
            secondTriggerLevel.Parameter = null;
        }
    }
}
