/*
 * Edits one set of gray-world confidence-level triggers in a two-level trigger tree and charts the
 * trigger table of whichever entry is selected. The constructor binds the grid and the two
 * trigger-type selectors to the first element of the parameter's "confidenceLevel" array.
 * Selecting a tree entry whose parent array has the level-2 type name makes that entry the chart's
 * source and moves the change-event subscriptions to it. From then on, any value or array-count
 * change on that entry rebuilds the chart through UpdateChart.
 */
using RalnoZa;
using ChromatixExtension.TriggerTuning;
using System.Collections.Generic;
using System.Windows.Controls;
using System.Linq;
using static ChromatixExtension.AWBCommon;

namespace ChromatixExtension.Modules
{
    /// <summary>
    /// Interaction logic for AdvancedGrayWorld.xaml
    /// </summary>
    public partial class AdvancedGrayWorld : UserControl
    {
        private Parameter m_AdvancedGrayWorldParameter;
        /// <summary>
        /// The entry whose table is charted. It is null until a matching selection is made, so
        /// UpdateChart draws nothing before that.
        /// </summary>
        private Parameter m_SelectedTrigger;

        public AdvancedGrayWorld(Parameter parameter)
            : base()
        {
            InitializeComponent();
            this.DataContext = this;
            if (parameter != null)
            {
                // Only the first element of the "confidenceLevel" array is used, and the
                // configuration and module type are assigned before Initialize is called.
                m_AdvancedGrayWorldParameter = parameter["confidenceLevel"][0];
                awbTriggerGrid.ConfigurationData = AGWConfiguration;
                awbTriggerGrid.AWBModuleType = AWBModuleType.General;
                awbTriggerGrid.Initialize();
                // The two trigger-level selectors edit the first two entries of "triggerType".
                firstTriggerLevel.Parameter = m_AdvancedGrayWorldParameter["commonData"]["triggerType"][0];
                secondTriggerLevel.Parameter = m_AdvancedGrayWorldParameter["commonData"]["triggerType"][1];
            }
        }


        /// <summary>
        /// Supplies two column lists. The first holds only the trigger column, and the second holds
        /// the trigger and data columns.
        /// </summary>
        private AWBTriggerTreeViewConfiguration AGWConfiguration
        {
            get
            {
                AWBTriggerTreeViewConfiguration configuration = new AWBTriggerTreeViewConfiguration();
                configuration.Parameter = m_AdvancedGrayWorldParameter.Find("triggerData");
                configuration.Items.Add(new List<AWBTriggerTreeViewControlColumn>()
                {
                    AWBTriggerTreeViewColumnDefaults.Instance.DefaultTrigger
                });
                configuration.Items.Add(new List<AWBTriggerTreeViewControlColumn>()
                {
                    AWBTriggerTreeViewColumnDefaults.Instance.DefaultTrigger,
                    AWBTriggerTreeViewColumnDefaults.Instance.DefaultData,
                });
                return configuration;
            }
        }

        private void awbTriggerGrid_SelectionClick(IAWBTriggerConfigurationData selection)
        {
            if (selection != null)
            {
                // Only selections whose parent array has the type name "awbSAConfidenceLevel2Type"
                // change the charted entry, and all other selections are ignored.
                if (selection.ParentArray != null && "awbSAConfidenceLevel2Type" == selection.ParentArray.TypeName)
                {
                    // Detaches from the previous entry so that its edits no longer redraw the
                    // chart and the handlers are not attached twice when the same entry is
                    // selected again.
                    if (m_SelectedTrigger != null)
                    {
                        m_SelectedTrigger.ArrayCountChanged -= SelectedTrigger_ArrayCountChanged;
                        m_SelectedTrigger.ValueChanged -= SelectedTrigger_ValueChanged;
                    }
                    m_SelectedTrigger = selection.ParentArray.Children[selection.ArrayIndex];
                    m_SelectedTrigger.ArrayCountChanged += SelectedTrigger_ArrayCountChanged;
                    m_SelectedTrigger.ValueChanged += SelectedTrigger_ValueChanged;
                    UpdateChart();
                }
            }
        }

        void SelectedTrigger_ValueChanged(object sender, Parameter parameter)
        {
            UpdateChart();
        }

        void SelectedTrigger_ArrayCountChanged(object sender, Parameter parameter, int index, bool add)
        {
            UpdateChart();
        }

        private void UpdateChart()
        {
            if (m_SelectedTrigger != null)
            {
                List<float> triggerData = new List<float>();
                List<float> dataData = new List<float>();
                chart.ClearLines();
                    // Collects points as the dynamic frame-skip chart does, repeating each entry's
                    // "data" value once for each of its trigger points.
                    foreach (Parameter data in m_SelectedTrigger["triggerData"].Children)
                    {
                        Parameter triggerPt = data["triggerPt"];
                        Parameter dataPt = data["triggerData"];

                        if (triggerPt != null && dataPt != null)
                        {
                            foreach (Parameter pt in triggerPt.Children)
                            {
                                triggerData.Add(pt.FloatValue);

                                dataData.Add(dataPt["data"].FloatValue);
                            }
                        }
                    }

                    // The line is created even when no points were collected. In that case the X
                    // range is left to autoscale.
                    var line = chart.AddLine(LineType.Line, QCColors.Blue, QCColors.None, "Plot", MarkerType.Circle, 3, null, false);

                line.YEditable = false;

                chart.YDecimals = 2;
                // Reset autoscaling XMin, XMax, YMin and YMax 
                chart.XMinType = MinMaxType.AutoCalc;
                chart.XMaxType = MinMaxType.AutoCalc;
                chart.YMinType = MinMaxType.AutoCalc;
                chart.YMaxType = MinMaxType.AutoCalc;

                // X is fitted exactly to the first and last collected trigger points, with no
                // margin. For example, points from 10 to 50 give an XMin of 10 and an XMax of 50.
                if (triggerData.Count > 0)
                {
                    chart.XMin = triggerData.First();
                    chart.XMax = triggerData.Last();
                }
                chart.YMin = 0;
                // The Y range is fixed at 0 to 1.1 whatever the data, which leaves headroom above
                // 1.0.
                chart.YMax = 1.1;
                line.AddPoints(null, triggerData.ToArray(), dataData.ToArray(), "Trigger", "Data", false, true);
                chart.Zoom100();
            }
        }
    }

    /// <summary>
    /// A plain holder with one settable Name string and no other members.
    /// </summary>
    public class BestShotModeItem
    {
        public string Name
        {
            get;
            set;
        }
    }
}
