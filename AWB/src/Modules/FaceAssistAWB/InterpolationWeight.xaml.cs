/*
 * Binds a trigger grid and two level combo boxes to one parameter and charts whichever
 * confidence-level entry is picked in the grid. The constructor stores the parameter and calls
 * PopulateControls, which hands the grid a configuration and initializes it. A grid click selects
 * a child of the clicked row's parent array, moves the change handlers onto it and redraws. Every
 * later value or count change on that child rebuilds the chart from scratch through UpdateChart,
 * so m_SelectedTrigger is the only state the handlers share.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using RalnoZa;
using ChromatixExtension.TriggerTuning;

namespace ChromatixExtension.Modules.FaceAssistAWB
{
    /// <summary>
    /// Interaction logic for InterpolationWeight.xaml
    /// </summary>
    public partial class InterpolationWeight : UserControl
    {
        /// <summary>
        /// Set only by the constructor; while it is null the grid and combo boxes stay unbound.
        /// </summary>
        private Parameter m_InterpolationWeightParameter = null;
        /// <summary>
        /// The entry being charted; only this entry has handlers from this control attached.
        /// </summary>
        private Parameter m_SelectedTrigger = null;

        public InterpolationWeight(Parameter parameter)
        {
            InitializeComponent();
            DataContext = this;

            if (parameter != null)
            {
                m_InterpolationWeightParameter = parameter;
                PopulateControls();
            }
        }

        /// <summary>
        /// Builds a new configuration on every read and dereferences the stored parameter, so it
        /// may only be read once that parameter is set, as PopulateControls ensures.
        /// </summary>
        private AWBTriggerTreeViewConfiguration InterpolationWeightConfiguration
        {
            get
            {
                return new AWBTriggerTreeViewConfiguration()
                {
                    Parameter = m_InterpolationWeightParameter.Find("triggerData"),
                    Items =
                    {
                        { new List<AWBTriggerTreeViewControlColumn>(){ AWBTriggerTreeViewColumnDefaults.Instance.DefaultTrigger } },
                        { new List<AWBTriggerTreeViewControlColumn>(){ AWBTriggerTreeViewColumnDefaults.Instance.DefaultTrigger, AWBTriggerTreeViewColumnDefaults.Instance.DefaultData} },
                    }
                };
            }
        }

        private void triggerGrid_SelectionClick(IAWBTriggerConfigurationData selection)
        {
            // Only rows whose parent array holds confidence levels are charted; other clicks keep
            // the current chart.
            if (selection != null && selection.ParentArray != null && "awbSAConfidenceLevel2Type" == selection.ParentArray.TypeName)
            {
                // Handlers on the previous selection are removed first so it no longer redraws
                // this chart.
                if (m_SelectedTrigger != null)
                {
                    m_SelectedTrigger.ArrayCountChanged -= SelectedTrigger_ArrayCountChanged;
                    m_SelectedTrigger.ValueChanged -= SelectedTrigger_ValueChanged;
                }

                // ArrayIndex is used as a position within the parent array's children.
                m_SelectedTrigger = selection.ParentArray.Children[selection.ArrayIndex];
                m_SelectedTrigger.ArrayCountChanged += SelectedTrigger_ArrayCountChanged;
                m_SelectedTrigger.ValueChanged += SelectedTrigger_ValueChanged;
                // Redraws at once so the chart shows the new selection before any edit happens.
                UpdateChart();
            }
        }

        private void SelectedTrigger_ValueChanged(object sender, Parameter parameter)
        {
            UpdateChart();
        }

        /// <summary>
        /// The index and add flag are ignored because the whole chart is rebuilt on any count
        /// change.
        /// </summary>
        private void SelectedTrigger_ArrayCountChanged(object sender, Parameter parameter, int index, bool add)
        {
            UpdateChart();
        }

        private void PopulateControls()
        {
            if (m_InterpolationWeightParameter != null)
            {
                triggerGrid.ConfigurationData = InterpolationWeightConfiguration;
                // Initialize runs after ConfigurationData is assigned so the grid builds from this
                // configuration.
                triggerGrid.Initialize();

                // The two combo boxes bind to the first and second elements of the triggerType
                // array.
                combobox1stLevel.Parameter = m_InterpolationWeightParameter["triggerType"][0];
                combobox2ndLevel.Parameter = m_InterpolationWeightParameter["triggerType"][1];
            }
        }

        /// <summary>
        /// Every trigger value in an entry is plotted against that entry's single data value. For
        /// example, an entry with trigger values 10 and 20 and data 0.5 gives (10, 0.5) and (20,
        /// 0.5).
        /// </summary>
        private void UpdateChart()
        {
            if (m_SelectedTrigger != null)
            {
                List<float> x = new List<float>();
                List<float> y = new List<float>();

                // Lines are cleared first so each redraw replaces the old line instead of adding
                // another.
                chart.ClearLines();
                foreach (Parameter triggerData in m_SelectedTrigger["triggerData"].Children)
                {
                    Parameter triggerPointsParam = triggerData["triggerPt"];
                    Parameter dataPointParam = triggerData["triggerData"];
                    // Entries without a trigger or data child are skipped rather than plotted.
                    if (triggerPointsParam != null && dataPointParam != null)
                    {
                        foreach (Parameter triggerPointParam in triggerPointsParam.Children)
                        {
                            x.Add(triggerPointParam.FloatValue);
                            // One y value is added per trigger value, which keeps x and y the same
                            // length for AddPoints.
                            y.Add(dataPointParam["data"].FloatValue);
                        }
                    }
                }

                ChartLine line1 = chart.AddLine(LineType.Line, QCColors.DodgerBlue, QCColors.Transparent, "Plot", MarkerType.Circle, 3, null, false);
                // The chart only displays values; edits are made through the grid.
                line1.YEditable = false;

                // Only the y axis decimals are set here; the x axis keeps the chart's own setting.
                chart.YDecimals = 2;
                chart.XMinType = MinMaxType.Constant;
                chart.XMaxType = MinMaxType.Constant;
                chart.YMinType = MinMaxType.Constant;
                chart.YMaxType = MinMaxType.Constant;
                chart.XMin = 0;
                // Axes start at zero and run 10% past the largest value. They stay at zero when no
                // entry supplied a point.
                chart.XMax = x.DefaultIfEmpty().Max() * 1.1;
                chart.YMin = 0;
                // For example, a largest data value of 0.8 gives a y limit of 0.88.
                chart.YMax = y.DefaultIfEmpty().Max() * 1.1;
                line1.AddPoints(null, x.ToArray(), y.ToArray(), "Trigger", "Data", false, true);
                // Zoom runs after the limits and points are in place so it uses the new ranges.
                chart.Zoom100();
            }
        }
    }
}
