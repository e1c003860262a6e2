/*
 * Shows a tree of confidence-level triggers and plots the data of whichever trigger is selected.
 * PopulateControls gives the tree a configuration built from triggerData and binds two combo boxes
 * to the first two triggerType entries. A selection click swaps the tracked trigger and moves the
 * value-change and array-count-change subscriptions to it. Each of those events then rebuilds the
 * chart from scratch through UpdateChart.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using RalnoZa;
using ChromatixExtension.TriggerTuning;

namespace ChromatixExtension.Modules.FaceAssistAWB
{
    /// <summary>
    /// Interaction logic for ConfidenceLevels.xaml
    /// </summary>
    public partial class ConfidenceLevels : UserControl
    {
        #region Fields

        Parameter m_ConfidenceLevelParameter;
        /// <summary>
        /// This is the trigger being plotted. Handlers stay attached to it only while it is the
        /// current selection.
        /// </summary>
        Parameter m_SelectedTrigger;

        #endregion

        #region Public Methods

        public ConfidenceLevels(Parameter parameter)
        {
            this.InitializeComponent();
            this.DataContext = this;
            if (parameter != null)
            {
                m_ConfidenceLevelParameter = parameter;
                this.PopulateControls();
            }
        }

        #endregion

        #region Properties

        /// <summary>
        /// Builds a new configuration on each get and reads m_ConfidenceLevelParameter without a
        /// null check. It is read only from PopulateControls, after that method's own null check.
        /// </summary>
        private AWBTriggerTreeViewConfiguration ConfidenceLevelConfiguration
        {
            get
            {
                AWBTriggerTreeViewConfiguration configuration = new AWBTriggerTreeViewConfiguration()
                {
                    Parameter = m_ConfidenceLevelParameter.Find("triggerData"),
                    Items =
                {
                    // Configure left-hand side.
                    new List<AWBTriggerTreeViewControlColumn>()
                    {
                        // The left column list holds only the default trigger column, while the
                        // right list adds the default data column.
                        AWBTriggerTreeViewColumnDefaults.Instance.DefaultTrigger
                    },
                    // Configure right-hand side.
                    new List<AWBTriggerTreeViewControlColumn>()
                    {
                        AWBTriggerTreeViewColumnDefaults.Instance.DefaultTrigger,
                        AWBTriggerTreeViewColumnDefaults.Instance.DefaultData
                    }
                }
                };
                return configuration;
            }
        }

        #endregion

        #region Private Methods
        #region Event Handlers
        /// <summary>
        /// Only selections whose parent array is typed awbSAConfidenceLevel2Type change the plot. A
        /// null selection or any other click keeps the current trigger and chart.
        /// </summary>
        private void triggerGrid_SelectionClick(IAWBTriggerConfigurationData selection)
        {
            if (selection != null)
            {
                if (selection.ParentArray != null && "awbSAConfidenceLevel2Type" == selection.ParentArray.TypeName)
                {
                    // Detaching from the previous trigger stops it from redrawing the chart after
                    // the selection moves on. It also prevents duplicate handlers when the same
                    // trigger is clicked again.
                    if (m_SelectedTrigger != null)
                    {
                        m_SelectedTrigger.ArrayCountChanged -= SelectedTrigger_ArrayCountChanged;
                        m_SelectedTrigger.ValueChanged -= SelectedTrigger_ValueChanged;
                    }

                    // ArrayIndex picks the selected element out of the parent array's children,
                    // and that element is what gets tracked.
                    m_SelectedTrigger = selection.ParentArray.Children[selection.ArrayIndex];
                    m_SelectedTrigger.ArrayCountChanged += SelectedTrigger_ArrayCountChanged;
                    m_SelectedTrigger.ValueChanged += SelectedTrigger_ValueChanged;
                    UpdateChart();
                }
            }
        }

        private void SelectedTrigger_ValueChanged(object sender, Parameter parameter)
        {
            UpdateChart();
        }

        /// <summary>
        /// Adding or removing an element changes the set of points, so the chart is rebuilt the
        /// same way as for a value change.
        /// </summary>
        private void SelectedTrigger_ArrayCountChanged(object sender, Parameter parameter, int index, bool add)
        {
            UpdateChart();
        }
        #endregion

        private void PopulateControls()
        {
            if (m_ConfidenceLevelParameter != null)
            {
                // Set the configuration data for the grid frame. Normally done in XAML, but FAAWB has some custom behavior
                triggerGrid.ConfigurationData = this.ConfidenceLevelConfiguration;

                // Initialize the control.
                triggerGrid.Initialize();
                combobox1stLevel.Parameter = m_ConfidenceLevelParameter["triggerType"][0]; // Level 1.
                combobox2ndLevel.Parameter = m_ConfidenceLevelParameter["triggerType"][1];
              }
        }

        private void UpdateChart()
        {
            if (m_SelectedTrigger != null)
            {
                List<float> xValues = new List<float>();
                List<float> yValues = new List<float>();
                // Old lines are cleared first so that each rebuild shows only the current
                // trigger's plot.
                chart.ClearLines();
                foreach (Parameter confidenceParam in m_SelectedTrigger["triggerData"].Children)
                {
                    Parameter trigger = confidenceParam["triggerPt"];
                    Parameter data = confidenceParam["triggerData"];
                    if (trigger != null && data != null)
                    {
                        // Each trigger point becomes an x value paired with the entry's single
                        // data value. For example, points 10 and 20 with data 0.5 give (10, 0.5)
                        // and (20, 0.5).
                        foreach(Parameter value in trigger.Children)
                        {
                            xValues.Add(value.FloatValue);
                            // Values are added in pairs, so xValues and yValues stay the same
                            // length for AddPoints.
                            yValues.Add(data["data"].FloatValue);
                        }
                    }
                }
                var line = chart.AddLine(LineType.Line, QCColors.Red, QCColors.Black, "Plot", MarkerType.Diamond, 3, null, false);
                line.YEditable = false;
                chart.YDecimals = 2;

                // Scale
                chart.XMinType = MinMaxType.Constant;
                chart.XMaxType = MinMaxType.Constant;
                chart.YMinType = MinMaxType.Constant;
                chart.YMaxType = MinMaxType.Constant;
                chart.XMin = 0;
                // Max throws on an empty sequence, so a selection with no trigger points falls
                // back to 0 here. The 10% headroom keeps the last point off the edge; for example, a
                // largest x of 50 gives an axis maximum of 55.
                chart.XMax = xValues.DefaultIfEmpty().Max() * 1.1;
                chart.YMin = 0;
                // The y axis follows the same rule: a largest data value of 0.8 gives a maximum of
                // 0.88, and an empty list gives 0.
                chart.YMax = yValues.DefaultIfEmpty().Max() * 1.1;

                // Add points to chart
                line.AddPoints(null, xValues.ToArray(), yValues.ToArray(), "Trigger", "Data", false, true);
                chart.Zoom100();
            }
        }
        #endregion
    }
}
