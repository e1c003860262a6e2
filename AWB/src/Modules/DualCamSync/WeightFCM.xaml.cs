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
    /// Interaction logic for WeightFCM.xaml
    /// </summary>
    public partial class WeightFCM : UserControl
    {
        /// <summary>
        /// Only one trigger row is subscribed at a time. Its handlers are removed before this field
        /// moves to another row.
        /// </summary>
        private Parameter m_SelectedTrigger;

        /// <summary>
        /// Create a new instance of the WeightFCM.
        /// </summary>
        /// <param name="parameter">the WeightFCM parameter</param>
        public WeightFCM(Parameter parameter)
        {
            InitializeComponent();
            this.DataContext = this;
            // A null parameter leaves the grid unconfigured, so selections and chart updates never
            // happen.
            if (parameter != null)
            {
                // Must be assigned before the configuration is built, because
                // WeightFCMConfiguration reads TriggerParameter, which uses this property.
                this.WeightFCMParameter = parameter;
                this.awbTriggerGrid.ConfigurationData = this.WeightFCMConfiguration;
                this.awbTriggerGrid.AWBModuleType = AWBModuleType.General;
                this.awbTriggerGrid.Initialize();
            }
        }

        #region DataBind Properties

        /// <summary>
        /// Use this configuration property as a binding source.
        /// </summary>
        private AWBTriggerTreeViewConfiguration WeightFCMConfiguration
        {
            get
            {
                // A new configuration is built on every read. The three column lists map in order
                // to the root, child and grandchild levels of the tree, and only the grandchild
                // level shows trigger points and data.
                return new AWBTriggerTreeViewConfiguration()
                {
                    Parameter = this.TriggerParameter,
                    Items =
                    {
                        // root
                        new List<AWBTriggerTreeViewControlColumn>()
                                    {
                                        AWBTriggerTreeViewColumnDefaults.Instance.DefaultTrigger        //triggerData
                                    },

                        // children
                        new List<AWBTriggerTreeViewControlColumn>()
                                    {
                                        AWBTriggerTreeViewColumnDefaults.Instance.DefaultTrigger        //triggerData
                                    },

                        // grand children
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
        ///  Gets or sets the FCM parameter.
        /// </summary>
        private Parameter WeightFCMParameter { get; set; }

        /// <summary>
        /// Gets the triggerData parameter.
        /// </summary>
        public Parameter TriggerParameter
        {
            // The lookup uses the triggerData name from the outlier-distance enum, so this
            // tuning's parameter tree must use that same node name.
            get { return this.WeightFCMParameter.Find(ModOutlierDistanceV4TuningTriggerName.triggerData.ToString()); }
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// an event handler for an AWB Trigger Value Click for AWBTuning module.
        /// </summary>
        /// <param name="selection">the tree view control selection</param>
        private void awbTriggerGrid_SelectionClick(IAWBTriggerConfigurationData selection)
        {
            // Selection is accepted only from arrays whose type name matches the level-2 type in
            // the outlier-distance enum. Clicks anywhere else keep the current trigger.
            if (selection != null && selection.ParentArray != null && ModOutlierDistanceV4TuningTriggerName.moddualcamSyncV1Level2Type.ToString() == selection.ParentArray.TypeName)
            {
                // Detach from the old row before switching. Otherwise stale rows keep firing
                // redraws, and repeated clicks stack duplicate handlers.
                if (m_SelectedTrigger != null)
                {
                    m_SelectedTrigger.ArrayCountChanged -= this.SelectedTrigger_ArrayCountChanged;
                    m_SelectedTrigger.ValueChanged -= this.SelectedTrigger_ValueChanged;
                }
                // Resolves the clicked element by its index in the parent array.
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
            // Any value change within the selected trigger redraws everything.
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
            // A change in point count requires rebuilding the line.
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

                // Clear the old line so each redraw shows only the current trigger.
                this.chart.ClearLines();

                // Each triggerData entry contributes one point per triggerPt child, all at that
                // entry's data value. For example, points 10 and 20 with data 0.8 give (10,0.8)
                // and (20,0.8).
                foreach (Parameter triggerDataParam in m_SelectedTrigger["triggerData"].Children)
                {
                    Parameter triggerPtParameter = triggerDataParam[ModOutlierDistanceV4TuningTriggerDataName.triggerPt.ToString()];
                    Parameter triggerData = triggerDataParam[ModOutlierDistanceV4TuningTriggerDataName.triggerData.ToString()];

                    // Entries lacking triggerPt or triggerData are silently skipped.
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

                // The X limits come from the first and last points, so this relies on ascending
                // trigger points. The limits are set only when a point was collected.
                if (triggerX.Count > 0)
                {
                    this.chart.XMin = triggerX.First();
                    this.chart.XMax = triggerX.Last();
                }
                this.chart.YMin = 0;
                // For example, a largest data value of 1.0 gives a top of 1.1. The bottom is
                // pinned at 0, so negative values would be clipped.
                if (dataY.Count > 0)
                {
                    this.chart.YMax = dataY.Max() * 1.1f; // Add a buffer so that the data points are not at the edge of the chart.
                }

                // The fixed limits set above are not changed by adding these points.
                distanceWeightPlot.AddPoints(null, triggerX.ToArray(), dataY.ToArray(), "Trigger", "Data", false, true);

                this.chart.Zoom100();
            }
        }
        #endregion
    }
}
