/*
 * Provides a WPF editor for the triangle gain adjust settings of an AWB parameter tree. It lists
 * the valid mesh triangles in a combo box and shows the per-vertex gain triggers and the CCT-based
 * gain triggers in two trigger grids. One chart draws the reference points and the triangle mesh,
 * and a second chart plots red and blue gain against CCT. The constructor builds everything from
 * one module parameter, treats that parameter's parent as the AWB root, and subscribes to
 * parameter and mesh events only after the first population. Combo box, chart and grid selections
 * are kept in step through the triglData index written into each combo label. Four reset buttons
 * parse red, green and blue gains from text boxes and write them into per-vertex or CCT trigger
 * entries, reporting any failure in a message box.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using RalnoZa;
using static ChromatixExtension.AWBCommon;
using ChromatixFramework;
using ChromatixExtension.TriggerTuning;
using System.Linq;

namespace ChromatixExtension.Modules
{
    /// <summary>
    /// Interaction logic for Triangle Gain Adjust.xaml
    /// </summary>
    public partial class TriangleGainAdjust : UserControl, INotifyPropertyChanged
    {
        #region Constructor
        /// <summary>
        /// Constructor for the user control
        /// </summary>
        /// <param name="parameter">Module Library parameter for this module</param>
        public TriangleGainAdjust(Parameter parameter)
        {
            // InitializeComponent must run first, because the grids, charts, combo box and buttons
            // used below exist only after it creates them.
            InitializeComponent();

            // Binding to the control itself lets XAML bindings resolve against properties such as
            // TriangleVertices.
            this.DataContext = this;

            #region Initialization
            // With a null parameter the control keeps its XAML defaults and has no subscriptions;
            // later code such as TriangleTriggerParameter and PopulateTriangleSelectionComboBox
            // dereferences m_TrglGainAdjustParameter without a check.
            if (null != parameter)
            {
                if (null != m_TrglGainAdjustParameter)
                {
                    m_TrglGainAdjustParameter.ArrayCountChanged -= new Parameter.ArrayCountChangedEventHandler(TrglGainAdjustParameter_ArrayCountChanged);
                }
                m_TrglGainAdjustParameter = parameter;
                // Reference points are read from this parent, not from the module parameter
                // itself.
                m_AWBParameter = m_TrglGainAdjustParameter.Parent;
                // The mesh is built from the same parameter that the combo box and the reset
                // handlers read.
                m_AWBTriangleMesh = new AWBTriangleMesh(m_TrglGainAdjustParameter);

                // Combo items must exist before SelectedIndex is set to 0 further down.
                PopulateTriangleSelectionComboBox();

                // Each grid needs its ConfigurationData, and the vertex grid also needs its module
                // type, before Initialize is called on it.
                awbTriggerGrid.ConfigurationData  = TrianglesConfiguration;
                cctGainsTriggerGrid.ConfigurationData = CCTGainsConfiguration;
                awbTriggerGrid.AWBModuleType = AWBModuleType.TriangleGainAdjust;
                awbTriggerGrid.Initialize();
                cctGainsTriggerGrid.Initialize();
                RefreshChart();
                // Selecting the first item makes that triangle the current one; setting Selection
                // to null afterwards disables buttonReset until a CCT grid row is clicked.
                comboboxTrglSelection.SelectedIndex = 0;
                Selection = null;

                // These subscriptions are made last, after the combo box, grids and chart are
                // filled, so the setup calls above never reach these handlers.
                m_TrglGainAdjustParameter.ArrayCountChanged += new Parameter.ArrayCountChangedEventHandler(TrglGainAdjustParameter_ArrayCountChanged);
                m_AWBTriangleMesh.PointModified += new AWBTriangleMesh.PointModifiedEventHandler(AWBTriangleMesh_PointModified);
                m_AWBTriangleMesh.TriangleModified += new EventHandler(AWBTriangleMesh_TriangleModified);
                
            }
            #endregion
        }
        #endregion

        #region Public Properties
        /// <summary>
        /// Builds a new two-column layout on each read. The first column holds one data column
        /// whose Parameter is set to "vertexPt", and the second column pairs a trigger column with
        /// a data column. The layout is rooted at TriangleTriggerParameter.
        /// </summary>
        private AWBTriggerTreeViewConfiguration TrianglesConfiguration
        {
            get
            {
                AWBTriggerTreeViewConfiguration triangleGainConfiguration = new AWBTriggerTreeViewConfiguration();
                AWBTriggerTreeViewControlColumn vertexPointControlColumn = AWBTriggerTreeViewColumnDefaults.Instance.DefaultData;
                vertexPointControlColumn.Parameter = "vertexPt";
                triangleGainConfiguration.Parameter = TriangleTriggerParameter;
                triangleGainConfiguration.Items.Add(new List<AWBTriggerTreeViewControlColumn>() { vertexPointControlColumn });
                triangleGainConfiguration.Items.Add(new List<AWBTriggerTreeViewControlColumn>() { AWBTriggerTreeViewColumnDefaults.Instance.DefaultTrigger, AWBTriggerTreeViewColumnDefaults.Instance.DefaultData });
                return triangleGainConfiguration;
            }
        }

        /// <summary>
        /// Builds a new layout rooted at the CCT trigger array. The first column shows only a
        /// trigger, and the second pairs a trigger with its data.
        /// </summary>
        private AWBTriggerTreeViewConfiguration CCTGainsConfiguration
        {
            get
            {
                AWBTriggerTreeViewConfiguration gainsCCTConfiguration = new AWBTriggerTreeViewConfiguration()
                {
                    Parameter = CCTGainsTriggerParameter,
                    Items = 
                    {
                        new List<AWBTriggerTreeViewControlColumn>(){AWBTriggerTreeViewColumnDefaults.Instance.DefaultTrigger}, // Column 1
                        new List<AWBTriggerTreeViewControlColumn>(){AWBTriggerTreeViewColumnDefaults.Instance.DefaultTrigger, AWBTriggerTreeViewColumnDefaults.Instance.DefaultData} //Column 2
                    }
                };
                return gainsCCTConfiguration;
            }
        }

        /// <summary>
        /// Gets triangle trigger parameter
        /// </summary>
        public Parameter TriangleTriggerParameter
        {
            get 
            { 
               // Per-vertex gain triggers; both triangle reset handlers index this array by the
               // vertex numbers stored in triglData vertexIdx.
               return m_TrglGainAdjustParameter.Find("vertexData");
            }
        }

        /// <summary>
        /// Gets CCT gains trigger parameter
        /// </summary>
        public Parameter CCTGainsTriggerParameter
        {
            get
            {
                // CCT trigger array. Each child holds a triggerData array of entries with
                // triggerPt and triggerData red/green/blue, as read by
                // UpdateCCTBasedAdjustGainChart and the CCT reset handlers.
                return m_TrglGainAdjustParameter.Find("cctAdjGainData").Find("triggerData");
            }
        }

        /// <summary>
        /// Gets the triangle vertices
        /// </summary>
        public List<string> TriangleVertices
        {
            get
            {
                return m_TriangleVertices;
            }
            // The setter raises PropertyChanged. PopulateTriangleSelectionComboBox bypasses it: it
            // writes the backing field and hands the list to the combo box through ItemsSource.
            set
            {
                m_TriangleVertices = value;
                OnPropertyChanged("TriangleVertices");
            }
        }

        /// <summary>
        /// Holds the triglData position of the chosen triangle and is read by
        /// buttonResetTriangle_Click. It keeps its last value when the combo selection becomes
        /// negative.
        /// </summary>
        private int SelectedTriangleIndex { get; set; }

        /// <summary>
        /// Gets the current selection data
        /// </summary>
        private IAWBTriggerConfigurationData Selection
        {
            get { return m_Selection; }
            // Every assignment also toggles buttonReset, so that button is enabled only while the
            // stored selection is non-null.
            set
            {
                m_Selection = value;

                buttonReset.IsEnabled = (null != Selection);
            }
        }
        #endregion

        #region Private Variables

        /// <summary>
        /// Module parameter that holds triglData, vertexData and cctAdjGainData; everything else in
        /// the control is derived from it.
        /// </summary>
        private Parameter m_TrglGainAdjustParameter; // Module Library parameter for this module
        private Parameter m_AWBParameter; // Root AWB parameter
        /// <summary>
        /// Trigger whose ArrayCountChanged and ValueChanged events redraw chartGains; it is
        /// replaced only in cctGainsTriggerGrid_SelectionClick.
        /// </summary>
        private Parameter m_SelectedCCTTrigger; // Current Selected CCT Trigger
        /// <summary>
        /// Last row clicked in the CCT grid; buttonReset_Click writes the CCT text box gains into
        /// it.
        /// </summary>
        private IAWBTriggerConfigurationData m_Selection;

        /// <summary>
        /// Rebuilt on every PopulateTriangleSelectionComboBox call; one label per valid triangle.
        /// </summary>
        private List<string> m_TriangleVertices;

        /// <summary>
        /// Created once in the constructor; the chart draws it and its events trigger a rebuild of
        /// the combo labels.
        /// </summary>
        private AWBTriangleMesh m_AWBTriangleMesh;

        #endregion

        #region Public Events
        public event PropertyChangedEventHandler PropertyChanged;
        #endregion


        #region Private Methods

        /// <summary>
        /// Raise the PropertyChanged event
        /// </summary>
        /// <param name="prop"></param>
        private void OnPropertyChanged(String prop)
        {
            // The check skips raising the event when nothing has subscribed.
            if (null != PropertyChanged)
            {
                PropertyChanged.Invoke(this, new PropertyChangedEventArgs(prop));
            }
        }

        /// <summary>
        /// Triangle selection changed event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboboxTrglSelection_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // A negative index means no item is chosen. Otherwise the label prefix gives the
            // triglData index: "2 - {4, 7, 9}" yields 2.
            if (0 <= comboboxTrglSelection.SelectedIndex)
            {
                // Skipped triangles make the combo box position differ from the triglData
                // index, which the item's label carries before " - ".
                SelectedTriangleIndex = int.Parse(((string)comboboxTrglSelection.SelectedItem).Split(' ')[0]);
                // The vertex grid receives the triglData index, while the chart call below
                // receives the combo box position.
                awbTriggerGrid.SelectedIndex = SelectedTriangleIndex;
                // The chart handler is detached around SelectTriangle so that this programmatic
                // selection does not call chart_TriangleSelected and set the combo index again.
                chart.TriangleSelected -= new ChartControl.SelectedEventHandler(chart_TriangleSelected);
                chart.SelectTriangle(comboboxTrglSelection.SelectedIndex, 0, 0);
                chart.TriangleSelected += new ChartControl.SelectedEventHandler(chart_TriangleSelected);

                buttonResetTriangle.IsEnabled = true;
                // Caption and tooltip show the triglData index, for example "Reset #2", not the
                // combo position.
                buttonResetTriangle.Content = "Reset #" + SelectedTriangleIndex.ToString();
                buttonResetTriangle.ToolTip = "Reset the gain adjust values inside triangle #" + SelectedTriangleIndex.ToString();
            }
            else
            {
                // With nothing selected, the per-triangle reset cannot run and its caption loses
                // the number.
                buttonResetTriangle.IsEnabled = false;
                buttonResetTriangle.Content = "Reset";
            }
        }

        /// <summary>
        /// Chart triangle selected event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="triangleData"></param>
        private void chart_TriangleSelected(object sender, ChartControl.SelectedData triangleData)
        {
            // The chart index is applied as a combo box position, which runs
            // comboboxTrglSelection_SelectionChanged; negative indices are ignored.
            if (0 <= triangleData.Index)
            {
                comboboxTrglSelection.SelectedIndex = triangleData.Index;
            }
        }

        /// <summary>
        /// Parameter array count changed event
        /// </summary>
        /// <param name="parameter"></param>
        /// <param name="index"></param>
        /// <param name="add"></param>
        private void TrglGainAdjustParameter_ArrayCountChanged(object sender, Parameter parameter, int index, bool add)
        {
            // Update the combobox items and set the index to 0
            PopulateTriangleSelectionComboBox();
            // After a triangle is added or removed, the grid is refreshed and the first item is
            // reselected, since the earlier position may no longer match the same triangle.
            awbTriggerGrid.Refresh();
            comboboxTrglSelection.SelectedIndex = 0;
        }

        /// <summary>
        /// Point modifed event. occurs when mouse down or drag
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void AWBTriangleMesh_PointModified(object sender, AWBTriangleMesh.PointModifiedData e)
        {
            // Only the labels are rebuilt here; unlike the array-count handler, no selection index
            // is set afterwards.
            PopulateTriangleSelectionComboBox();
        }

        /// <summary>
        /// Triangle modified event. occurs when appending / removing a triangle
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void AWBTriangleMesh_TriangleModified(object sender, EventArgs e)
        {
            // Same rebuild as for point edits, so appended or removed triangles appear in or leave
            // the combo box.
            PopulateTriangleSelectionComboBox();
        }

        /// <summary>
        /// CCT Grid Trigger selection changed event
        /// </summary>
        /// <param name="selection"></param>
        private void cctGainsTriggerGrid_SelectionClick(IAWBTriggerConfigurationData selection)
        {
            // Any click, including a null selection, updates Selection and so buttonReset. Only a
            // whole CCT trigger row, whose parent type is "modTriglAdjV1CCTAdjGainType", replaces
            // the charted trigger. Clicks on sub-entries leave chartGains showing the last
            // trigger.
            Selection = selection;
            
            if (null != selection && null != selection.ParentArray && "modTriglAdjV1CCTAdjGainType" == selection.ParentArray.TypeName)
            {
                // Handlers are removed from the previous trigger first, so its later edits no
                // longer redraw the chart and repeated clicks do not stack subscriptions.
                if (null != m_SelectedCCTTrigger)
                {
                    m_SelectedCCTTrigger.ArrayCountChanged -= new Parameter.ArrayCountChangedEventHandler(SelectedTrigger_ArrayCountChanged);
                    m_SelectedCCTTrigger.ValueChanged -= new Parameter.ParameterEventHandler(SelectedTrigger_ValueChanged);
                }
                // The clicked row is resolved to its Parameter through ArrayIndex in the parent
                // array's children.
                m_SelectedCCTTrigger = selection.ParentArray.Children[selection.ArrayIndex];
                m_SelectedCCTTrigger.ArrayCountChanged += new Parameter.ArrayCountChangedEventHandler(SelectedTrigger_ArrayCountChanged);
                m_SelectedCCTTrigger.ValueChanged += new Parameter.ParameterEventHandler(SelectedTrigger_ValueChanged);
                // The chart is drawn immediately; after that it is redrawn only by the two
                // handlers below.
                UpdateCCTBasedAdjustGainChart();
            }
        }

        /// <summary>
        /// CCT trigger array count changed event. Occurs when removing or adding a sub CCT trigger 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="parameter"></param>
        /// <param name="index"></param>
        /// <param name="add"></param>
        void SelectedTrigger_ArrayCountChanged(object sender, Parameter parameter, int index, bool add)
        {
            // Adding or removing an entry inside the selected trigger redraws the gain chart from
            // scratch.
            UpdateCCTBasedAdjustGainChart();
        }

        /// <summary>
        /// CCT trigger param changed event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="parameter"></param>
        void SelectedTrigger_ValueChanged(object sender, Parameter parameter)
        {
            // Any value edit inside the selected trigger, such as a gain or a trigger point,
            // redraws the whole gain chart.
            UpdateCCTBasedAdjustGainChart();
        }

        /// <summary>
        /// Reset triangle button click event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonResetTriangle_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // All three values are parsed before any write, so a bad entry in any box aborts
                // the reset with nothing changed. The 1.0 initial values are never used, because
                // TryParse always assigns its out argument.
                float resetRedGain = 1.0f, resetGreenGain = 1.0f, resetBlueGain = 1.0f;
                // float.TryParse without a format provider uses the current culture, so the
                // decimal separator follows the system settings.
                if (!float.TryParse(textBoxRed.Text, out resetRedGain))
                {
                    throw new Exception("Please enter a valid floating point number for the 'Red' value");
                }
                if (!float.TryParse(textBoxGreen.Text, out resetGreenGain))
                {
                    throw new Exception("Please enter a valid floating point number for the 'Green' value");
                }
                if (!float.TryParse(textBoxBlue.Text, out resetBlueGain))
                {
                    throw new Exception("Please enter a valid floating point number for the 'Blue' value");
                }

                // SelectedTriangleIndex starts at 0 and is only assigned the triglData index of a
                // listed triangle.
                if (0 <= SelectedTriangleIndex)
                {
                    // For a triangle with vertexIdx {4, 7, 9}, this writes every gain entry of
                    // vertexData[4], [7] and [9]. Because gains are stored per vertex, other
                    // triangles that share those vertices change as well.
                    foreach (Parameter vertexIndexParam in m_TrglGainAdjustParameter["triglData"][SelectedTriangleIndex]["vertexIdx"])
                    {
                        foreach (Parameter gainParameter in TriangleTriggerParameter[vertexIndexParam.IntValue]["gainAdjData"]["triggerData"])
                        {
                            gainParameter["triggerData"]["red"].Value = resetRedGain;
                            gainParameter["triggerData"]["green"].Value = resetGreenGain;
                            gainParameter["triggerData"]["blue"].Value = resetBlueGain;
                        }
                    }

                    // The log entry is written only after both loops finish. An exception part way
                    // through goes to the catch, and the writes already made are kept.
                    ChromatixMain.Log("Triangle Gain Adjust - 'Reset' done");
                }
            }
            catch (Exception ex)
            {
                // Parse errors and any exception raised by the parameter writes are shown as
                // message box text and are not rethrown.
                MessageBox.Show(ex.Message, "Error");
            }
        }

        /// <summary>
        /// Reset all triangles button click event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonResetAll_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                float resetRedGain = 1.0f, resetGreenGain = 1.0f, resetBlueGain = 1.0f;
                if (!float.TryParse(textBoxRed.Text, out resetRedGain))
                {
                    throw new Exception("Please enter a valid floating point number for the 'Red' value");
                }
                if (!float.TryParse(textBoxGreen.Text, out resetGreenGain))
                {
                    throw new Exception("Please enter a valid floating point number for the 'Green' value");
                }
                if (!float.TryParse(textBoxBlue.Text, out resetBlueGain))
                {
                    throw new Exception("Please enter a valid floating point number for the 'Blue' value");
                }

                // Confirmation is asked only after all three values parse, so declining leaves
                // every gain untouched.
                MessageBoxResult mbr = MessageBox.Show("This will reset all the gain adjust values in all the triangles. Do you want to continue?", "Warning", MessageBoxButton.YesNo, MessageBoxImage.Exclamation);
                if (MessageBoxResult.Yes == mbr)
                {
                    // Covers every vertex in vertexData, whichever triangles are listed in the
                    // combo box.
                    foreach (Parameter triangle in TriangleTriggerParameter)
                    {
                        foreach (Parameter gainParameter in triangle["gainAdjData"]["triggerData"])
                        {
                            gainParameter["triggerData"]["red"].Value = resetRedGain;
                            gainParameter["triggerData"]["green"].Value = resetGreenGain;
                            gainParameter["triggerData"]["blue"].Value = resetBlueGain;
                        }
                    }

                    ChromatixMain.Log("Triangle Gain Adjust - 'Reset All' done");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error");
            }
        }

        /// <summary>
        /// Reset button click event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonReset_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                float resetRedGain = 1.0f, resetGreenGain = 1.0f, resetBlueGain = 1.0f;
                // This handler uses the CCT text boxes, not the triangle ones used by the two
                // handlers above.
                if (!float.TryParse(textBoxRedCCT.Text, out resetRedGain))
                {
                    throw new Exception("Please enter a valid floating point number for the 'Red' value");
                }
                if (!float.TryParse(textBoxGreenCCT.Text, out resetGreenGain))
                {
                    throw new Exception("Please enter a valid floating point number for the 'Green' value");
                }
                if (!float.TryParse(textBoxBlueCCT.Text, out resetBlueGain))
                {
                    throw new Exception("Please enter a valid floating point number for the 'Blue' value");
                }
                
                // buttonReset is disabled while Selection is null, so this check matters only if
                // the handler runs some other way.
                if (null != Selection)
                {
                    // A single gain entry ("awbTriggerDataRGBType") gets only its own red, green
                    // and blue values. A whole CCT trigger ("modTriglAdjV1CCTAdjGainType") gets
                    // every entry of its triggerData array. For any other type nothing is written,
                    // but the log line below still runs.
                    if ("awbTriggerDataRGBType" == Selection.ParentArray.TypeName)
                    {
                        Selection.ParentArray[Selection.ArrayIndex]["triggerData"]["red"].Value = resetRedGain;
                        Selection.ParentArray[Selection.ArrayIndex]["triggerData"]["green"].Value = resetGreenGain;
                        Selection.ParentArray[Selection.ArrayIndex]["triggerData"]["blue"].Value = resetBlueGain;
                    }
                    else if ("modTriglAdjV1CCTAdjGainType" == Selection.ParentArray.TypeName)
                    {
                        foreach (Parameter gainParameter in Selection.ParentArray[Selection.ArrayIndex]["triggerData"])
                        {
                            gainParameter["triggerData"]["red"].Value = resetRedGain;
                            gainParameter["triggerData"]["green"].Value = resetGreenGain;
                            gainParameter["triggerData"]["blue"].Value = resetBlueGain;
                        }
                    }

                    ChromatixMain.Log("Triangle Gain Adjust - 'Reset' done");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error");
            }
        }

        /// <summary>
        /// Reset all button click event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonResetAllCCT_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                float resetRedGain = 1.0f, resetGreenGain = 1.0f, resetBlueGain = 1.0f;
                if (!float.TryParse(textBoxRedCCT.Text, out resetRedGain))
                {
                    throw new Exception("Please enter a valid floating point number for the 'Red' value");
                }
                if (!float.TryParse(textBoxGreenCCT.Text, out resetGreenGain))
                {
                    throw new Exception("Please enter a valid floating point number for the 'Green' value");
                }
                if (!float.TryParse(textBoxBlueCCT.Text, out resetBlueGain))
                {
                    throw new Exception("Please enter a valid floating point number for the 'Blue' value");
                }

                // As with the triangle Reset All, the dialog appears only after the three CCT text
                // boxes parse.
                MessageBoxResult mbr = MessageBox.Show("This will reset all the gain adjust values. Do you want to continue?", "Warning", MessageBoxButton.YesNo, MessageBoxImage.Exclamation);
                if (MessageBoxResult.Yes == mbr)
                {
                    // Walks every CCT trigger and every gain entry inside it, not just the
                    // selected one.
                    foreach (Parameter cctTrigger in CCTGainsTriggerParameter)
                    {
                        foreach (Parameter gainParameter in cctTrigger["triggerData"])
                        {
                            gainParameter["triggerData"]["red"].Value = resetRedGain;
                            gainParameter["triggerData"]["green"].Value = resetGreenGain;
                            gainParameter["triggerData"]["blue"].Value = resetBlueGain;
                        }
                    }

                    ChromatixMain.Log("Triangle Gain Adjust - 'Reset All' done");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error");
            }
        }


        /// <summary>
        /// Refresh / plot AWB Reference points and triangle mesh
        /// </summary>
        private void RefreshChart()
        {
            chart.ClearLines();
            PlotAWBReferencePoints();
            PlotAWBTriangleMesh();
        }

        /// <summary>
        /// Clear and plot the gain adjust chart for current selected CCT trigger
        /// </summary>
        private void UpdateCCTBasedAdjustGainChart()
        {
            // Nothing is drawn until a CCT trigger row has been clicked.
            if (null != m_SelectedCCTTrigger)
            {
                List<float> triggerPointsCCT = new List<float>();
                List<float> triggerPointsRedGain = new List<float>();
                List<float> triggerPointsBlueGain = new List<float>();
                // Clearing first keeps repeated redraws from stacking lines on the chart.
                chartGains.ClearLines();
                foreach (Parameter parameter in m_SelectedCCTTrigger["triggerData"].Children)
                {
                    Parameter triggerPoint = parameter["triggerPt"];
                    Parameter triggerData = parameter["triggerData"];

                    // Entries that lack triggerPt or triggerData add no points.
                    if ((null != triggerPoint) &&
                        (null != triggerData))
                    {
                        // Each triggerPt child adds one point carrying the entry's red and blue
                        // gain. An entry with triggerPt {3000, 4000} and red 1.2 gives (3000, 1.2)
                        // and (4000, 1.2), a flat segment. Green is not plotted.
                        foreach (Parameter point in triggerPoint.Children)
                        {
                            triggerPointsCCT.Add(point.FloatValue);
                            triggerPointsRedGain.Add(triggerData["red"].FloatValue);
                            triggerPointsBlueGain.Add(triggerData["blue"].FloatValue);
                        }
                    }
                }

                // Both lines are drawn against the same CCT array, so the red and blue points
                // share X positions.
                ChartLine redLine = chartGains.AddLine(LineType.Line, (QCColor)QCColors.OrangeTwo, (QCColor)QCColors.Black, "Red Gain", MarkerType.Diamond, 3, null, false);
                ChartLine blueLine = chartGains.AddLine(LineType.Line, (QCColor)QCColors.PurpleFive, (QCColor)QCColors.Black, "Blue Gain", MarkerType.Diamond, 3, null, false);
                redLine.YEditable = false;
                blueLine.YEditable = false;
                chartGains.YDecimals = 2;
                chartGains.XMinType = MinMaxType.AutoCalc;
                chartGains.XMaxType = MinMaxType.AutoCalc;
                chartGains.YMinType = MinMaxType.AutoCalc;
                chartGains.YMaxType = MinMaxType.AutoCalc;
                chartGains.XMin = 0;
                // The axis ends 10% past the largest CCT: 5000 gives 5500. It stays at zero when
                // no entry holds both triggerPt and triggerData.
                chartGains.XMax = (double)triggerPointsCCT.DefaultIfEmpty().Max() * 1.1;
                chartGains.YMin = 0;
                // The Y axis top is 10% above the larger of the red and blue maxima: red max 1.5
                // and blue max 2.0 give 2.2. With no points, both maxima default to 0.
                chartGains.YMax = ((double)triggerPointsBlueGain.DefaultIfEmpty().Max() > (double)triggerPointsRedGain.DefaultIfEmpty().Max()) ?
                    (double)triggerPointsBlueGain.DefaultIfEmpty().Max() * 1.1 : (double)triggerPointsRedGain.DefaultIfEmpty().Max() * 1.1;
                redLine.AddPoints(null, triggerPointsCCT.ToArray(), triggerPointsRedGain.ToArray(), "CCT", "Red Gain", false, true);
                blueLine.AddPoints(null, triggerPointsCCT.ToArray(), triggerPointsBlueGain.ToArray(), "CCT", "Blue Gain", false, true);
                chartGains.Zoom100();
            }
        }

        /// <summary>
        /// Plots the AWB Reference points
        /// </summary>
        private void PlotAWBReferencePoints()
        {
            if (null != m_AWBParameter)
            {
                // Reference points come from the AWB root's "refPtV1" child, not from the module
                // parameter.
                ReferencePoints refPoints = new ReferencePoints(m_AWBParameter["refPtV1"]);
                if (null != refPoints)
                {
                    chart.AddReferencePoints(refPoints, QCColor.Red, "Reference Points", 3, null);
                }
            }
        }

        /// <summary>
        /// Plots the AWB Triangle mesh
        /// </summary>
        private void PlotAWBTriangleMesh()
        {
            if (null != m_TrglGainAdjustParameter)
            {
                // Uses the mesh instance built in the constructor, whose PointModified and
                // TriangleModified events are handled above.
                chart.AddTriangleMesh(m_AWBTriangleMesh, QCColor.Orange, QCColor.Black, "Triangle Mesh", null);
            }
        }

        /// <summary>
        /// Populates the triangle vertices and assigns it as ItemSource for combobox
        /// </summary>
        private void PopulateTriangleSelectionComboBox()
        {
            // A new list is created on every call, so the combo box receives a new ItemsSource
            // reference. If triglData is null, the field is emptied but ItemsSource keeps the
            // previous list.
            m_TriangleVertices = new List<string>();

            Parameter triangles = m_TrglGainAdjustParameter["triglData"];
            if (null != triangles)
            {
                // The index counts every triangle, including skipped ones, so each label carries
                // its triglData position. With triangles 0 and 2 valid and 1 invalid, the items
                // are "0 - …" and "2 - …" at combo positions 0 and 1.
                int index = 0;
                foreach (Parameter triangle in triangles.Children)
                {
                    Parameter vertexIndex = triangle["vertexIdx"];
                    if ((null != vertexIndex) && IsValidTriangle(vertexIndex))
                    {
                        // The label format "index - {v0, v1, v2}", for example "2 - {4, 7, 9}", is
                        // parsed back in comboboxTrglSelection_SelectionChanged by taking the text
                        // before the first space. Only the first three vertex children are read.
                        string vertexText = index.ToString() + " - " + "{" + vertexIndex.Children[0].IntValue.ToString() + ", " + vertexIndex.Children[1].IntValue.ToString() + ", " + vertexIndex.Children[2].IntValue.ToString() + "}";
                        TriangleVertices.Add(vertexText);
                    }
                    index++;
                }
                comboboxTrglSelection.ItemsSource = TriangleVertices;
            }
        }

        /// <summary>
        /// Returns true only when the parameter is non-null and none of its first three children
        /// equals 255; {3, 255, 7} gives false. The byte cast widens to int, so the comparison is
        /// numeric. At least three children are expected.
        /// </summary>
        private bool IsValidTriangle(Parameter vertex)
        {
            bool retVal = false;
            if ((null != vertex) &&
                ((Byte)255 != vertex.Children[0].IntValue) &&
                ((Byte)255 != vertex.Children[1].IntValue) &&
                ((Byte)255 != vertex.Children[2].IntValue))
            {
                retVal = true;
            }
            return retVal;
        }

        #endregion
    }
}
