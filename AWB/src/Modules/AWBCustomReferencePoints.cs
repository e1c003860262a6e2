using RalnoZa;
using ChromatixExtension.TriggerTuning;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace ChromatixExtension.Modules
{
    /// <summary>
    /// Interaction logic for AWBCustomReferencePoints.xaml
    /// </summary>
    public partial class AWBCustomReferencePoints : UserControl, INotifyPropertyChanged
    {
        private Parameter m_Parameter;
        /// <summary>
        /// -1 means no zone is selected.
        /// </summary>
        private int m_ListViewIndex = -1;
        private Parameter m_CustRefPt;
        private Parameter m_DWV;
        private Parameter m_InterpolationWithNormalDWV;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="parameter"></param>
        public AWBCustomReferencePoints(Parameter parameter)
        {
            InitializeComponent();

            DataContext = this;

            if (parameter != null)
            {
                m_Parameter = parameter;

                // -1 means nothing has been copied, so Paste stays disabled.
                CustomReferencePointForCopy = -1;
                CustRefPt = m_Parameter.Find("CustRefPt");

                PopulateListView();
            }

        }

        /// <summary>
        /// The handler of the <see cref="INotifyPropertyChanged.PropertyChanged"/> event.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises <see cref="PropertyChanged"/> event.
        /// </summary>
        /// <param name="prop">
        /// The name of the property whose value changed.
        /// </param>
        private void OnPropertyChanged(string prop)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(prop));
            }
        }

        /// <summary>
        /// Selected zone index; every zone lookup in this control indexes CustRefPt with it.
        /// </summary>
        public int ListViewIndex
        {
            get
            {
                return m_ListViewIndex;
            }
            set
            {
                m_ListViewIndex = value;
                OnPropertyChanged("ListViewIndex");
            }
        }

        public Parameter CustRefPt
        {
            get
            {
                return m_CustRefPt;
            }
            set
            {
                m_CustRefPt = value;
                if (m_CustRefPt != null)
                {
                    // Removing before adding keeps one handler when the same parameter is assigned
                    // again.
                    m_CustRefPt.ArrayCountChanged -= CustRefPt_ArrayCountChanged;
                    m_CustRefPt.ArrayCountChanged += CustRefPt_ArrayCountChanged;
                }
                OnPropertyChanged("CustRefPt");
            }
        }

        /// <summary>
        /// Zone index captured by Copy, or -1 when there is none.
        /// </summary>
        private int CustomReferencePointForCopy
        {
            get;
            set;
        }

        /// <summary>
        /// Distance weight vector configuration is built dynamically based on the size.
        /// Note: Complete binding is not possible as few fields are having range dependent values
        /// </summary>
        private AWBTriggerListControlConfiguration DistWVConfiguration
        {
            // Built afresh on each read from the current ListViewIndex, so it needs a valid
            // selection.
            get
            {
                return new AWBTriggerListControlConfiguration
                {
                    Parameter            = CustRefPt[ListViewIndex]["DistWV"]["triggerData"],
                    FirstColumn  = { Title = "Distance" },
                    SecondColumn = { Title = "Data" }
                };
            }
        }


        /// <summary>
        /// Interpolation with normal DWV configuration is built dynamically based on the size.
        /// Note: Complete binding is not possible as few fields are having range dependent values
        /// </summary>
        private AWBTriggerListControlConfiguration WeightAdjConfiguration
        {
            get
            {
                return new AWBTriggerListControlConfiguration
                {
                    Parameter = CustRefPt[ListViewIndex]["weightAdj"]["triggerData"],
                    FirstColumn = { Title = "Lux Index" },
                    SecondColumn = { Title = "Data" }
                };
            }
        }


        /// <summary>
        /// Handles listview selection change event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void listviewReferencePoints_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // UnselectAll also raises this event and yields -1, which skips the rebinding below.
            ListViewIndex = listviewReferencePoints.SelectedIndex;
            if (ListViewIndex >= 0)
            {
                PopulateControls();

                // Paste is offered only when a source exists and differs from the selected zone.
                if (CustomReferencePointForCopy != -1 && ListViewIndex != CustomReferencePointForCopy)
                {
                    buttonPaste.IsEnabled = true;
                }
                else
                {
                    buttonPaste.IsEnabled = false;
                }
            }
        }

        /// <summary>
        /// Handles Interpolation with normal DWV value change event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="parameter"></param>
        private void InterpolationWithNormalDWV_ValueChanged(object sender, Parameter parameter)
        {
            UpdateInterpolationChart();
        }

        /// <summary>
        /// Handles Interpolation with normal DWV value change count event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="parameter"></param>
        /// <param name="index"></param>
        /// <param name="add"></param>
        private void InterpolationWithNormalDWV_ArrayCountChanged(object sender, Parameter parameter, int index, bool add)
        {
            UpdateInterpolationChart();
        }

        /// <summary>
        /// Handles distance weight vector value change event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="parameter"></param>
        private void DWV_ValueChanged(object sender, Parameter parameter)
        {
            UpdateDWVChart();
        }

        /// <summary>
        /// Handles distance weight vector value change count event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="parameter"></param>
        /// <param name="index"></param>
        /// <param name="add"></param>
        private void DWV_ArrayCountChanged(object sender, Parameter parameter, int index, bool add)
        {
            UpdateDWVChart();
        }

        /// <summary>
        /// Handles custom reference point change count event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="parameter"></param>
        /// <param name="index"></param>
        /// <param name="add"></param>
        private void CustRefPt_ArrayCountChanged(object sender, Parameter parameter, int index, bool add)
        {
            // A changed zone count makes existing indices stale, so the list is rebuilt and the
            // selection cleared.
            PopulateListView();
            listviewReferencePoints.UnselectAll();
            ListViewIndex = -1;
            CustomReferencePointForCopy = -1;
            buttonPaste.IsEnabled = false;
        }

        /// <summary>
        /// Handles Copy button click event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonCopy_Click(object sender, RoutedEventArgs e)
        {
            // Copy does nothing while no zone is selected.
            if (ListViewIndex >= 0)
            {
                CustomReferencePointForCopy = ListViewIndex;
            }
        }

        /// <summary>
        /// Handles Paste button click event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonPaste_Click(object sender, RoutedEventArgs e)
        {
            MessageBoxResult r = MessageBox.Show("This will replace all the data in the selected item. Do you want to continue?", "Warning", MessageBoxButton.YesNo, MessageBoxImage.Exclamation);

            if (MessageBoxResult.Yes == r)
            {
                // Overwrites the selected zone with the copy source. The controls are then rebound
                // and the grids refreshed to show the copied values.
                CustRefPt[ListViewIndex].CopyFrom(CustRefPt[CustomReferencePointForCopy], true, false);
                PopulateControls();
                triggerGridDWV.Refresh();
                triggerGridInterpolation.Refresh();
            }
            // The copy source is dropped whether or not the user confirmed, so each Copy allows at
            // most one Paste.
            CustomReferencePointForCopy = -1;
            buttonPaste.IsEnabled = false;
            listviewReferencePoints.UnselectAll();
            ListViewIndex = -1;
        }

        /// <summary>
        /// Populates ListView
        /// </summary>
        private void PopulateListView()
        {
            if (CustRefPt != null)
            {
                // The list is rebuilt from scratch. Child i is labelled "Zone i+1", so the first
                // child is "Zone 1".
                listviewReferencePoints.Items.Clear();
                int count = 1;
                foreach (Parameter singleChildParam in CustRefPt.Children)
                {
                    string strZone = "Zone " + count;
                    listviewReferencePoints.Items.Add(strZone);
                    count++;
                }
            }
        }

        /// <summary>
        /// Populates Controls
        /// </summary>
        private void PopulateControls()
        {
            if (CustRefPt != null)
            {
                // Callers only reach here with ListViewIndex >= 0.
                Parameter zone = CustRefPt[ListViewIndex];
                if (zone != null)
                {
                    checkBoxEnable.Parameter = zone["enableFlag"];
                    RG.Parameter = zone["RefPt"]["rg"];
                    BG.Parameter = zone["RefPt"]["bg"];

                    m_DWV = zone["DistWV"];
                    m_InterpolationWithNormalDWV = zone["weightAdj"];

                    // Remove-then-add prevents duplicate handlers when the same zone is selected
                    // again.
                    m_DWV.ValueChanged -= DWV_ValueChanged;
                    m_DWV.ValueChanged += DWV_ValueChanged;
                    m_DWV.ArrayCountChanged -= DWV_ArrayCountChanged;
                    m_DWV.ArrayCountChanged += DWV_ArrayCountChanged;

                    m_InterpolationWithNormalDWV.ValueChanged -= InterpolationWithNormalDWV_ValueChanged;
                    m_InterpolationWithNormalDWV.ValueChanged += InterpolationWithNormalDWV_ValueChanged;
                    m_InterpolationWithNormalDWV.ArrayCountChanged -= InterpolationWithNormalDWV_ArrayCountChanged;
                    m_InterpolationWithNormalDWV.ArrayCountChanged += InterpolationWithNormalDWV_ArrayCountChanged;

                    // Both configurations read ListViewIndex, so they must be assigned after the
                    // selection is stored.
                    this.triggerGridDWV.ConfigurationData           = DistWVConfiguration;
                    this.triggerGridInterpolation.ConfigurationData = WeightAdjConfiguration;

                    // Initialize runs after ConfigurationData is set so the grids are built from
                    // the selected zone.
                    this.triggerGridDWV.Initialize();
                    this.triggerGridInterpolation.Initialize();

                    UpdateDWVChart();
                    UpdateInterpolationChart();
                }
            }
        }

        private void UpdateDWVChart()
        {
            if (m_DWV != null)
            {
                List<float> xValues = new List<float>();
                List<float> yValues = new List<float>();

                // Clearing first stops repeated redraws from stacking lines on the chart.
                chartDWV.ClearLines();

                // Each child contributes one point per triggerPt entry, and all of them share that
                // child's single "data" value as y.
                foreach (Parameter child in m_DWV["triggerData"].Children)
                {
                    Parameter triggerPt = child["triggerPt"];
                    Parameter triggerData = child["triggerData"];

                    if (triggerPt != null && triggerData != null)
                    {
                        foreach (Parameter childnode in triggerPt.Children)
                        {
                            xValues.Add(childnode.FloatValue);
                            yValues.Add(triggerData["data"].FloatValue);
                        }
                    }
                }
                // Y is read-only on the chart; values are edited through the trigger grid.
                ChartLine line = chartDWV.AddLine(LineType.Curve, QCColors.Blue, QCColors.None, "Plot", MarkerType.Square, 3, null, false);
                line.YEditable = false;

                chartDWV.YDecimals = 2;
                chartDWV.XMinType = MinMaxType.AutoCalc;
                chartDWV.XMaxType = MinMaxType.AutoCalc;
                chartDWV.YMinType = MinMaxType.AutoCalc;
                chartDWV.YMaxType = MinMaxType.AutoCalc;

                chartDWV.XMin = 0;
                // Left as they are with no points, since Last and Max throw on an empty list. The
                // axis ends a tenth past the last x: last 200 gives 220. Y uses the largest value:
                // max 1.5 gives 1.65.
                if (xValues.Count > 0) chartDWV.XMax = (xValues.Last() + (xValues.Last() / 10));
                chartDWV.YMin = 0;
                if (yValues.Count > 0) chartDWV.YMax = (yValues.Max() + (yValues.Max() / 10));

                line.AddPoints(null, xValues.ToArray(), yValues.ToArray(), "Distance", "Data", false, true);

                // Applied after the points are added so the view fits them.
                chartDWV.Zoom100();
            }
        }

        private void UpdateInterpolationChart()
        {
            if (m_InterpolationWithNormalDWV != null)
            {
                List<float> xValues = new List<float>();
                List<float> yValues = new List<float>();

                chartInterpolation.ClearLines();

                // Same layout as the distance-weight chart: one point per triggerPt entry, with y
                // taken from that child's "data".
                foreach (Parameter child in m_InterpolationWithNormalDWV["triggerData"].Children)
                {
                    Parameter triggerPt = child["triggerPt"];
                    Parameter triggerData = child["triggerData"];

                    if (triggerPt != null && triggerData != null)
                    {
                        foreach (Parameter childnode in triggerPt.Children)
                        {
                            xValues.Add(childnode.FloatValue);
                            yValues.Add(triggerData["data"].FloatValue);
                        }
                    }
                }
                ChartLine line = chartInterpolation.AddLine(LineType.Curve, QCColors.Blue, QCColors.None, "Plot", MarkerType.Square, 3, null, false);
                line.YEditable = false;

                chartInterpolation.YDecimals = 2;
                chartInterpolation.XMinType = MinMaxType.AutoCalc;
                chartInterpolation.XMaxType = MinMaxType.AutoCalc;
                chartInterpolation.YMinType = MinMaxType.AutoCalc;
                chartInterpolation.YMaxType = MinMaxType.AutoCalc;

                chartInterpolation.XMin = 0;
                // Left as they are with no points. Last x 400 gives an axis end of 440; max y 2.0
                // gives 2.2.
                if (xValues.Count > 0) chartInterpolation.XMax = (xValues.Last() + (xValues.Last() / 10));
                chartInterpolation.YMin = 0;
                if (yValues.Count > 0) chartInterpolation.YMax = (yValues.Max() + (yValues.Max() / 10));

                line.AddPoints(null, xValues.ToArray(), yValues.ToArray(), "Lux Index", "Data", false, true);

                chartInterpolation.Zoom100();
            }
        }
    }
}
