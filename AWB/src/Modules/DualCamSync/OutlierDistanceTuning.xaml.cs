using static ChromatixExtension.AWBCommon;
using RalnoZa;
using ChromatixExtension.TriggerTuning;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;

namespace ChromatixExtension.Modules.DualCamSync
{
    /// <summary>
    /// Interaction logic for OutlierDistanceTuning.xaml
    /// </summary>
    public partial class OutlierDistanceTuning : UserControl
    {
        /// <summary>
        /// Only one trigger row is subscribed at a time. Its handlers are detached before this
        /// field moves to another row, so edits to earlier rows no longer redraw the chart.
        /// </summary>
        private Parameter m_SelectedTrigger;

        /// <summary>
        /// Create a new instance of the OutlierDistanceTuning.
        /// </summary>
        /// <param name="parameter">the OutlierDistance parameter</param>
        public OutlierDistanceTuning(Parameter parameter)
        {
            InitializeComponent();
            this.DataContext = this;
            // With a null parameter the grid is never configured or initialized, so no selection
            // can arrive and the chart stays empty.
            if (parameter != null)
            {
                // Set before the grid is configured, because OutlierDistanceConfiguration reads
                // TriggerParameter, which dereferences this property.
                this.OutlierDistanceParameter = parameter;
                this.awbTriggerGrid.ConfigurationData = this.OutlierDistanceConfiguration;
                this.awbTriggerGrid.AWBModuleType = AWBModuleType.General;
                this.awbTriggerGrid.Initialize();
            }
        }

        #region DataBind Properties

        /// <summary>
        /// Use this configuration property as a binding source.
        /// </summary>
        private AWBTriggerTreeViewConfiguration OutlierDistanceConfiguration
        {
            get
            {
                // Builds a new configuration on every read. The first column list describes the
                // root rows and the second describes their children, in that order.
                return new AWBTriggerTreeViewConfiguration()
                {
                    Parameter = this.TriggerParameter,
                    Items =
                                {
                                    // root
                                    new List<AWBTriggerTreeViewControlColumn>()
                                    {
                                        AWBTriggerTreeViewColumnDefaults.Instance.DefaultTrigger
                                    },

                                    // children
                                    new List<AWBTriggerTreeViewControlColumn>()
                                    {
                                        AWBTriggerTreeViewColumnDefaults.Instance.DefaultTrigger,       //triggerPt
                                        AWBTriggerTreeViewColumnDefaults.Instance.DefaultData           //data
                                    },
                                }
                };
            }
        }

        /// <summary>
        ///  Gets or sets the OutlierDistance parameter.
        /// </summary>
        private Parameter OutlierDistanceParameter { get; set; }

        /// <summary>
        /// Gets the triggerData parameter.
        /// </summary>
        public Parameter TriggerParameter
        {
            // Looked up by the triggerData name on each access. Find is called on
            // OutlierDistanceParameter, so this must not be read before the constructor assigns
            // it.
            get { return this.OutlierDistanceParameter.Find(ModOutlierDistanceV4TuningTriggerName.triggerData.ToString()); }
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// an event handler for an AWB Trigger Value Click for AWBTuning module.
        /// </summary>
        /// <param name="selection">the tree view control selection</param>
        private void awbTriggerGrid_SelectionClick(IAWBTriggerConfigurationData selection)
        {
            // Only clicks inside an array of the level-2 type select a trigger, and any other
            // click leaves the current selection and chart untouched.
            if (selection != null && selection.ParentArray != null && ModOutlierDistanceV4TuningTriggerName.moddualcamSyncV1Level2Type.ToString() == selection.ParentArray.TypeName)
            {
                // Unsubscribe from the previous row first. Otherwise its events would keep
                // redrawing the chart with the new row's data, and handlers would pile up on
                // repeated clicks.
                if (m_SelectedTrigger != null)
                {
                    m_SelectedTrigger.ArrayCountChanged -= this.SelectedTrigger_ArrayCountChanged;
                    m_SelectedTrigger.ValueChanged -= this.SelectedTrigger_ValueChanged;
                }
                // The clicked row's index into its parent array picks the trigger whose points are
                // plotted.
                m_SelectedTrigger = selection.ParentArray.Children[selection.ArrayIndex];
                m_SelectedTrigger.ArrayCountChanged += this.SelectedTrigger_ArrayCountChanged;
                m_SelectedTrigger.ValueChanged += this.SelectedTrigger_ValueChanged;
                this.UpdateChart();
            }
        }

        /// <summary>
        /// Handler for Value Changed event from trigger parameter
        /// </summary>
        /// <param name="sender">the sender that fired the event</param>
        /// <param name="parameter">the parameter affected</param>
        private void SelectedTrigger_ValueChanged(object sender, Parameter parameter)
        {
            // Any value edit in the selected trigger rebuilds the whole plot.
            UpdateChart();
        }

        /// <summary>
        /// Handler for Array Count Changed event from trigger parameter
        /// </summary>
        /// <param name="sender">the sender that fired the event</param>
        /// <param name="parameter">the parameter affected</param>
        /// <param name="index">the index where the change occurred</param>
        /// <param name="add">true indicates an add</param>
        private void SelectedTrigger_ArrayCountChanged(object sender, Parameter parameter, int index, bool add)
        {
            // Adding or removing trigger points changes the point count, so the line is rebuilt
            // rather than updated in place.
            UpdateChart();
        }

        /// <summary>
        /// Updates the chart with new data points provided
        /// from currently selected trigger
        /// </summary>
        private void UpdateChart()
        {
            if (m_SelectedTrigger != null)
            {
                List<float> triggerX = new List<float>();
                List<float> dataY = new List<float>();

                // Remove the previous line before adding a new one, so only the selected trigger
                // is drawn.
                this.chart.ClearLines();

                // Every point of one entry shares that entry's single data value. For example,
                // triggerPt children 1, 2 and 3 with data 0.5 give the points (1,0.5), (2,0.5) and
                // (3,0.5).
                foreach (Parameter triggerDataParam in m_SelectedTrigger["triggerData"].Children)
                {
                    Parameter triggerPtParameter = triggerDataParam[ModOutlierDistanceV4TuningTriggerDataName.triggerPt.ToString()];
                    Parameter triggerData = triggerDataParam[ModOutlierDistanceV4TuningTriggerDataName.triggerData.ToString()];

                    // Entries missing either child are skipped and add no points.
                    if (triggerPtParameter != null && triggerData != null)
                    {
                        foreach (Parameter singleTriggerPtParameter in triggerPtParameter.Children)
                        {
                            triggerX.Add(singleTriggerPtParameter.FloatValue);
                            dataY.Add(triggerData[ModOutlierDistanceV4TuningTriggerDataName.data.ToString()].FloatValue);
                        }
                    }
                }


                ChartLine distanceWeightPlot = this.chart.AddLine(LineType.Line, QCColors.Blue, QCColors.Black, "Plot", MarkerType.Triangle, 3.0, null, false);
                distanceWeightPlot.YEditable = false;
                this.chart.YDecimals = 2;

                this.chart.XMinType = MinMaxType.Constant;
                this.chart.XMaxType = MinMaxType.Constant;
                this.chart.YMinType = MinMaxType.Constant;
                this.chart.YMaxType = MinMaxType.Constant;

                // The X range runs from the first to the last collected point, so it assumes the
                // points are in ascending order. The ranges are set only when a point was
                // collected.
                if (triggerX.Count > 0)
                {
                    this.chart.XMin = triggerX.First();
                    this.chart.XMax = triggerX.Last();
                }
                this.chart.YMin = 0;
                // For example, a largest data value of 2.0 gives YMax 2.2. YMin is fixed at 0, so
                // negative data would fall below the view.
                if (dataY.Count > 0)
                {
                    this.chart.YMax = dataY.Max() * 1.1f; // Add a buffer so that the data points are not at the edge of the chart.
                }

                // The axes are fixed before the points are added, so the chart does not rescale to
                // them.
                distanceWeightPlot.AddPoints(null, triggerX.ToArray(), dataY.ToArray(), "Trigger", "Data", false, true);

                this.chart.Zoom100();
            }
        }
        #endregion
    }
}
