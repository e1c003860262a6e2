/*
 * Edits the dark-skin white-balance targets used by face-assisted AWB. It shows a two-level
 * trigger tree over the triggerData parameter, two combo boxes for the trigger type of each level,
 * and a chart of the chosen target. Clicking a second-level tree entry makes it the selected
 * trigger, hooks its change events and redraws the chart, so later edits to that trigger redraw it
 * again. The chart plots R/G and B/G against CCT, holding each target value flat across its
 * trigger range.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using RalnoZa;
using ChromatixExtension.TriggerTuning;

namespace ChromatixExtension.Modules.FaceAssistAWB
{
    /// <summary>
    /// Interaction logic for DarkSkinWBTarget.xaml
    /// </summary>
    public partial class DarkSkinWBTarget : UserControl
    {
        /// <summary>
        /// Root parameter from the constructor; it stays null when the constructor gets null, and
        /// then nothing is populated.
        /// </summary>
        private Parameter m_DarkSkinWBTargetParameter = null;
        /// <summary>
        /// Element of the second-level array that the chart currently shows; null until the first
        /// matching tree click.
        /// </summary>
        private Parameter m_SelectedTrigger = null;

        public DarkSkinWBTarget(Parameter parameter)
        {
            InitializeComponent();
            DataContext = this;

            if (parameter != null)
            {
                m_DarkSkinWBTargetParameter = parameter;
                PopulateControls();
            }
        }

        /// <summary>
        /// Builds a new configuration on each read. The tree works on the triggerData found under
        /// the root, with a first level showing only the trigger column and a second level showing
        /// trigger and data columns.
        /// </summary>
        private AWBTriggerTreeViewConfiguration DarkSkinWBConfiguration
        {
            get
            {
                return new AWBTriggerTreeViewConfiguration()
                {
                    Parameter = m_DarkSkinWBTargetParameter.Find("triggerData"),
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
            // Only clicks on elements of an awbSATargetLevel2Type array change the chart; any
            // other click keeps the current selection.
            if (selection != null && selection.ParentArray != null && "awbSATargetLevel2Type" == selection.ParentArray.TypeName)
            {
                // Handlers come off the old trigger before switching, so only the trigger on
                // screen keeps this control subscribed and redrawing.
                if (m_SelectedTrigger != null)
                {
                    m_SelectedTrigger.ArrayCountChanged -= SelectedTrigger_ArrayCountChanged;
                    m_SelectedTrigger.ValueChanged -= SelectedTrigger_ValueChanged;
                }

                // ArrayIndex picks the clicked element out of its parent array.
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
            if (m_DarkSkinWBTargetParameter != null)
            {
                triggerGrid.ConfigurationData = DarkSkinWBConfiguration;
                triggerGrid.Initialize();

                // The first two triggerType entries back the combo boxes for the first and second
                // trigger levels.
                combobox1stTriggerLevel.Parameter = m_DarkSkinWBTargetParameter["triggerType"][0];
                combobox2ndTriggerLevel.Parameter = m_DarkSkinWBTargetParameter["triggerType"][1];
            }
        }

        /// <summary>
        /// Rebuilds the chart from scratch on each call, so it can safely run on every value or
        /// array-count change.
        /// </summary>
        private void UpdateChart()
        {
            if (m_SelectedTrigger != null)
            {
                chart.ClearLines();
                List<Parameter> triggerPoints = new List<Parameter>();
                List<Parameter> dataPoints = new List<Parameter>();
                List<float> x = new List<float>();
                List<float> y1 = new List<float>();
                List<float> y2 = new List<float>();

                // Trigger points and data points are gathered separately. The x and y lists line
                // up only when there is one data point per trigger point, found in the same order.
                AWBCommon.FindArrayElements(m_SelectedTrigger, "awbTriggerDataPointType", triggerPoints);
                AWBCommon.Find(m_SelectedTrigger, "awbPointDataType", dataPoints);
                // Each trigger point adds both its start and its end, so x holds two values per
                // range.
                foreach (Parameter triggerPointsParam in triggerPoints)
                {
                    x.Add(triggerPointsParam["triggerPt"]["start"].FloatValue);
                    x.Add(triggerPointsParam["triggerPt"]["end"].FloatValue);
                }

                // Each value is added twice so it is drawn at both ends of its range as a flat
                // step. For example, a range of 3000 to 4000 with R/G 0.6 and B/G 0.5 gives (3000,
                // 0.6), (4000, 0.6) on one line and (3000, 0.5), (4000, 0.5) on the other.
                foreach (Parameter dataPointsParam in dataPoints)
                {
                    // Child 0 feeds the R/G line and child 1 feeds the B/G line.
                    y1.Add(dataPointsParam.Children[0].FloatValue);
                    y1.Add(dataPointsParam.Children[0].FloatValue);
                    y2.Add(dataPointsParam.Children[1].FloatValue);
                    y2.Add(dataPointsParam.Children[1].FloatValue);
                }
                
                ChartLine line1 = chart.AddLine(LineType.Line, QCColors.Coral, QCColors.Transparent, "R\\G", MarkerType.Circle, 3, null, false);
                ChartLine line2 = chart.AddLine(LineType.Line, QCColors.DodgerBlue, QCColors.Transparent, "B\\G", MarkerType.Circle, 3, null, false);
                // Points can't be moved vertically on the chart, so the plotted targets can't be
                // changed from here.
                line1.YEditable = false;
                line2.YEditable = false;

                chart.XDecimals = 2;
                chart.YDecimals = 2;
                // Constant limits stop the axes from scaling on their own; the values are set just
                // below.
                chart.XMinType = MinMaxType.Constant;
                chart.XMaxType = MinMaxType.Constant;
                chart.YMinType = MinMaxType.Constant;
                chart.YMaxType = MinMaxType.Constant;
                chart.XMin = 0;
                // Axes start at zero and run 10% past the largest value. For example, a largest
                // CCT of 7500 gives an x limit of 8250. They stay at zero if no points were found.
                chart.XMax = x.DefaultIfEmpty().Max() * 1.1;
                chart.YMin = 0;
                // The y limit comes from whichever line has the larger peak; for example, R/G
                // peaking at 0.8 and B/G at 0.6 gives 0.88.
                chart.YMax = (y2.DefaultIfEmpty().Max() > y1.DefaultIfEmpty().Max()) ? y2.DefaultIfEmpty().Max() * 1.1 : y1.DefaultIfEmpty().Max() * 1.1;
                line1.AddPoints(null, x.ToArray(), y1.ToArray(), "CCT", "R\\G", false, true);
                line2.AddPoints(null, x.ToArray(), y2.ToArray(), "CCT", "B\\G", false, true);
                chart.Zoom100();
            }
        }
    }
}
