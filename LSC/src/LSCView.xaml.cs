/*
 * Runs the editing screen for a module whose data is held per trigger region, using itself as the
 * binding source and forwarding every bound property to the model's image data. OnCreate and
 * OnSessionChanged fetch and initialise the model, attach to the trigger points editor and the
 * trigger parameter root, then call Load. A change in the root's array count prunes and re-keys
 * the region data, and restore points save or reload that data. Picking a region fills the
 * sliders, draws the input and output channel curves, and draws a four-point chart whose points
 * the user drags. The m_isControlValueChanged flag is shared between the drag handlers and
 * RefreshALSCGraph, and decides whether that chart is rebuilt or only has its points moved.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;

using ChromatixFramework;
using RalnoZa;


namespace LSC
{
    /// <summary>
    /// Interaction logic for LSCView.xaml
    /// </summary>
    public partial class LSCView : ChromatixView, INotifyPropertyChanged
    {
        #region Definition region
        /// <summary>
        /// Raised by the property setters below; because DataContext is this view, the XAML
        /// bindings re-read the named property when it fires.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        // Notify UI when a property changed
        protected void OnPropertyChanged(string propertyName = null)
        {
            // With no subscribers the event is null, so nothing is raised.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion

        #region Constructor
        public LSCView()
        {
            // Creates the named controls (ButtonLoadImage, charts, sliders, Column2) that the rest
            // of the constructor and the class use, so it has to run first.
            this.InitializeComponent();

            // Removing the caption before adding it keeps the drop-down from listing "Open
            // Dialog..." twice.
            ButtonLoadImage.Remove("Open Dialog...");
            ButtonLoadImage.Add("Open Dialog...", null);

            // The -= then += pattern recurs throughout the class; it leaves exactly one
            // subscription even if the attaching code runs more than once.
            ButtonLoadImage.ButtonClick -= new RoutedEventHandler(ButtonLoadImage_Click);
            ButtonLoadImage.ButtonClick += new RoutedEventHandler(ButtonLoadImage_Click);

            ButtonLoadImage.DropDownItemSelected -= new SplitButton.DropDownItemSelectedEventHandler(ButtonLoadImage_DropDownItemSelected);
            ButtonLoadImage.DropDownItemSelected += new SplitButton.DropDownItemSelectedEventHandler(ButtonLoadImage_DropDownItemSelected);

            // Binding paths in the XAML therefore resolve against the properties of this class,
            // such as FishEye, ALSCEnable and the threshold and gain values.
            this.DataContext = this;

            // No chart line exists until DrawALSCGraph creates one, and ReDrawALSCLine does
            // nothing while this is null.
            m_alscChartLine = null;
            m_isControlValueChanged = false;
        }
        #endregion

        #region Member variables
        /// <summary>
        /// Assigned in OnCreate and OnSessionChanged; most methods use it without a null check, so
        /// they rely on one of those having run.
        /// </summary>
        private LSCModel m_model;
        /// <summary>
        /// Straight line joining the four chart points in the order gain low, threshold low,
        /// threshold high, gain high; ReDrawALSCLine updates its points by those indexes 0 to 3.
        /// </summary>
        private ChartLine m_alscChartLine;
        /// <summary>
        /// True only while a drag handler is running. The setters it calls invoke RefreshALSCGraph,
        /// and with the flag set that call moves the existing points instead of clearing and
        /// rebuilding the chart under the point being dragged.
        /// </summary>
        private bool m_isControlValueChanged;
        #endregion

        #region Methods
        /// <summary>
        /// Load default UI
        /// </summary>
        private void Load()
        {
            // Brings each region's ID up to date from the current trigger parameters before the
            // view is reset.
            ReMapModuleDataID();

            // A zero width hides the second column; TriggerPointsEditor_ButtonClicked sets it back
            // to Auto when a region is picked.
            GridLength col2Width = new GridLength(0);
            Column2.Width = col2Width;

            // Only a drawn chart needs resetting. Clearing the reference and the flag makes the
            // next RefreshALSCGraph do a full draw or clear.
            if (m_alscChartLine != null)
            {
                chartALSC.ClearLines();
                m_alscChartLine = null;
                m_isControlValueChanged = false;
            }
        }

        /// <summary>
        /// Map moduleData with ModuleID
        /// </summary>
        public void ReMapModuleDataID()
        {
            // In the flow here, m_model was assigned from Model as LSCModel, so m_model and model
            // normally name the same object.
            Parameter[] Regions = m_model.GetCoreTriggerRegions();
            RegionData currRegionData = null;
            LSCModel model = Model as LSCModel;

            foreach (Parameter p in Regions)
            {
                // Region data is looked up by trigger index. When it is found, the parameter's ID
                // is copied onto it. When none exists, the parameter goes to
                // SetCurrentTriggerParameter, which SyncModuleDataToParameter also uses for
                // regions without data.
                currRegionData = model.LSCData.GetRegionData(p.TriggerIndex);
                if (currRegionData != null)
                {
                    currRegionData.ID = p.ID;
                }
                else
                {
                    model.SetCurrentTriggerParameter(p);
                }
            }

            // The property returns -1 when the model or its image data is missing, as well as when
            // the model reports -1. In that case the tab named tabItemALSCView is collapsed.
            if (IsALSCEnable == -1)
            {
                foreach (TabItem item in this.tabControlViewSelection.Items)
                {
                    if (item.Name == "tabItemALSCView")
                    {
                        item.Visibility = System.Windows.Visibility.Collapsed;
                    }
                }
            }
        }

        /// <summary>
        /// Insert/remove dependent data in parameter
        /// </summary>
        public void SyncModuleDataToParameter()
        {
            ChromatixMain.Log("received SyncModuleDataToParameter.");
            m_model.LSCData.DebugRegionDataList();

            // Two passes follow. The first matches each parameter to its data and updates it or
            // adds it. The second removes data whose ID no longer belongs to any parameter.
            Parameter[] Regions = m_model.GetCoreTriggerRegions();
            RegionData currRegionData = null;
            LSCModel model = Model as LSCModel;

            // sync regions with parameter and moduleData
            ChromatixMain.Log("sync regions: sync regions with parameter and moduleData");
            // Unlike ReMapModuleDataID, this looks data up by the parameter itself and then
            // rewrites RegionIdx. For example, if a parameter's TriggerIndex is now 1 where its
            // data held 2, the data's RegionIdx becomes 1.
            foreach (Parameter p in Regions)
            {
                currRegionData = model.LSCData.GetRegionData(p);
                if (currRegionData != null)
                {
                    // update moduleData
                    currRegionData.RegionIdx = p.TriggerIndex;
                    ChromatixMain.Log("sync regions: update moduleData, ID=" + currRegionData.RegionIdx.ToString());
                }
                else
                {
                    // appended moduleData
                    model.SetCurrentTriggerParameter(p);
                    ChromatixMain.Log("sync regions: add moduleData, ID=" + p.TriggerIndex.ToString());
                }
            }

            // Any RemoveAt below acts on the list object returned by RegionDataList.
            List<RegionData> RegionDataList = model.LSCData.RegionDataList;
            ChromatixMain.Log("sync regions: validate " + RegionDataList.Count + " regions with parameter and moduleData");
            // The loop walks backwards so that RemoveAt(i) only shifts entries already checked.
            // With 3 entries and index 1 removed, index 0 is still visited next.
            for (int i = RegionDataList.Count - 1; i >= 0; --i)
            {
                bool isExistParameter = false;
                // Matching is by ID, so it depends on IDs having been set from the parameters, as
                // ReMapModuleDataID does.
                isExistParameter = Array.Exists(Regions, element => element.ID == RegionDataList[i].ID);
                if (isExistParameter == false)
                {
                    //remove moduleData
                    ChromatixMain.Log("sync regions: remove moduleData, idx=" + i + ", id=" + RegionDataList[i].ID);
                    RegionDataList.RemoveAt(i);
                }
            }

            ChromatixMain.Log("Ended SyncModuleDataToParameter.");
            m_model.LSCData.DebugRegionDataList();
        }

        /// <summary>
        /// Unregister module event handlers
        /// </summary>
        public override void OnDestroy()
        {
            ChromatixMain.Log("received OnDestroy.");

            // Detaches the editor's click handler and clears its parameter, so the editor no
            // longer calls into this view or holds the root.
            if (TriggerPointsEditor != null)
            {
                TriggerPointsEditor.ButtonClicked -= new TriggerPointsEditor.ParameterEventHandler(TriggerPointsEditor_ButtonClicked);
                TriggerPointsEditor.Parameter = null;
            }

            // Guarded because OnCreate may not have assigned a model or the model may have no
            // trigger root.
            if ((m_model != null) && (m_model.TriggerParameterRoot != null))
            {
                m_model.TriggerParameterRoot.ArrayCountChanged -= new Parameter.ArrayCountChangedEventHandler(TriggerParameterRoot_ArrayCountChanged);
            }

            // The base teardown runs last, after this view's own handlers are removed.
            base.OnDestroy();
        }

        /// <summary>
        /// Create a mew data instant
        /// </summary>
        /// <param name="createPoint">Restore point's data channel</param>
        public override void OnCreateRestorePoint(IValueStore createPoint)
        {
            ChromatixMain.Log("received OnCreateRestorePoint.");
            // Logs the region list before and after saving, so the saved state can be compared in
            // the log.
            m_model.LSCData.DebugRegionDataList();

            // Save module data (all regions info) to createPoint
            m_model.LSCData.SaveSession(createPoint, null, Module.ModuleName);

            ChromatixMain.Log("received OnCreateRestorePoint.");
            m_model.LSCData.DebugRegionDataList();
        }

        /// <summary>
        /// Load dependent data to a specific data instant
        /// </summary>
        /// <param name="loadPoint">Restore point's data channel</param>
        public override void OnLoadRestorePoint(IValueStore loadPoint)
        {
            ChromatixMain.Log("received OnLoadRestorePoint.");

            // Restore module data (all regions info) from session data
            m_model.LSCData.RestoreSession(loadPoint, null, Module.ModuleName);
            // Restored region data gets its IDs rewritten from the current trigger parameters,
            // which the ID-based removal in SyncModuleDataToParameter later relies on.
            ReMapModuleDataID();

            ChromatixMain.Log("received OnCreateRestorePoint.");
            m_model.LSCData.DebugRegionDataList();

            // Column2 is a WPF element and may only be touched on the UI thread. Dispatcher.Invoke
            // runs the delegate there and waits for it to finish.
            Application.Current.Dispatcher.Invoke(delegate
            {
                ReFreshUI();

                GridLength col2Width = new GridLength(0);
                Column2.Width = col2Width;
            });
        }

        public void ReFreshUI()
        {
        }

        /// <summary>
        /// Register module event handlers
        /// </summary>
        public override void OnCreate()
        {
            // Init runs before TriggerParameterRoot is read, so the root checked below is the one
            // Init leaves in place.
            m_model = Model as LSCModel;
            m_model.Init();

            // Without a trigger root, the editor is not wired. TriggerPointsEditor_ButtonClicked
            // is the only place that widens Column2, so the settings column then stays hidden.
            if (m_model.TriggerParameterRoot != null)
            {
                TriggerPointsEditor.Parameter = m_model.TriggerParameterRoot;
                // Tuning mode is set only here and is not repeated in OnSessionChanged.
                TriggerPointsEditor.IsTuningMode = true;

                TriggerPointsEditor.ButtonClicked -= new TriggerPointsEditor.ParameterEventHandler(TriggerPointsEditor_ButtonClicked);
                TriggerPointsEditor.ButtonClicked += new TriggerPointsEditor.ParameterEventHandler(TriggerPointsEditor_ButtonClicked);

                m_model.TriggerParameterRoot.ArrayCountChanged -= new Parameter.ArrayCountChangedEventHandler(TriggerParameterRoot_ArrayCountChanged);
                m_model.TriggerParameterRoot.ArrayCountChanged += new Parameter.ArrayCountChangedEventHandler(TriggerParameterRoot_ArrayCountChanged);
            }

            // Load runs after the handlers are attached so that it works on the freshly
            // initialised model.
            Load();
        }

        /// <summary>
        /// Register module event handlers when switch session
        /// </summary>
        /// <param name="session">the session object</param>
        public override void OnSessionChanged(ISessionService session)
        {
            // Detaches from the old model's root before m_model is replaced; otherwise the old
            // root would keep calling TriggerParameterRoot_ArrayCountChanged.
            if ((m_model != null) && (m_model.TriggerParameterRoot != null))
            {
                m_model.TriggerParameterRoot.ArrayCountChanged -= new Parameter.ArrayCountChangedEventHandler(TriggerParameterRoot_ArrayCountChanged);
            }

            m_model = Model as LSCModel;
            // The new session's model is initialised the same way OnCreate does it.
            m_model.Init();

            if (m_model.TriggerParameterRoot != null)
            {
                // The editor's ButtonClicked subscription from OnCreate stays in place, so only
                // the parameter it edits is swapped.
                TriggerPointsEditor.Parameter = m_model.TriggerParameterRoot;

                m_model.TriggerParameterRoot.ArrayCountChanged -= new Parameter.ArrayCountChangedEventHandler(TriggerParameterRoot_ArrayCountChanged);
                m_model.TriggerParameterRoot.ArrayCountChanged += new Parameter.ArrayCountChangedEventHandler(TriggerParameterRoot_ArrayCountChanged);
            }

            Load();
        }

        /// <summary>
        /// Runs when regions are added to or removed from the trigger root; index and add are not
        /// used here.
        /// </summary>
        private void TriggerParameterRoot_ArrayCountChanged(object sender, Parameter parameter, int index, bool add)
        {
            ChromatixMain.Log("received TriggerParameterRoot_ArrayCountChanged.");

            // The sync runs on the calling thread before Load, so the ReMapModuleDataID call
            // inside Load sees the already pruned region list.
            SyncModuleDataToParameter();

            // Load touches WPF controls, so it is marshalled to the UI thread and waited for.
            Application.Current.Dispatcher.Invoke(delegate
            {
                Load();
            });
        }

        /// <summary>
        /// Region selecting event handler
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="p"></param>
        private void TriggerPointsEditor_ButtonClicked(object sender, Parameter p)
        {
            // A click without a parameter leaves the view unchanged.
            if (p != null)
            {
                // Auto width makes the settings column visible, which Load had collapsed to zero.
                GridLength col2Width = GridLength.Auto;
                Column2.Width = col2Width;

                // Ensure data correctness
                m_model.SetCurrentTriggerParameter(p);

                // Golden module data
                Parameter goldenParameter = (Model as LSCModel).GetGoldenParameter();
                // While no golden parameter is found, every region click shows this warning again
                // and disables the golden table button.
                if (goldenParameter == null)
                {
                    Message.Show("Golden module not found in XSDs, disabling support.", "Warning", MessageButtonTypes.OK, MessageType.Warning);
                    this.buttonGoldenModule.IsEnabled = false;
                }

                // Both charts are cleared first, so a region without images ends with an empty
                // input chart. The output chart may still be refilled from saved curves by
                // DrawChannelCurves.
                chartInput.ClearLines();
                chartOutput.ClearLines();

                // 1. Grid data
                if (m_model?.LSCRegionData != null)
                {
                    // All values below come from the selected region's data, which
                    // SetCurrentTriggerParameter has just made current.
                    RegionData curRegionData = m_model.LSCRegionData;

                    // 2. Settings data
                    sliderRadius.Value = curRegionData.RadiusPercentage;
                    sliderCorrection.Value = curRegionData.CorrectionPercentage;
                    FishEyeCheckBox.IsChecked = curRegionData.FishEye;
                    sliderthr.Value = curRegionData.Th_r;
                    sliderthb.Value = curRegionData.Th_b;
                    sliderthgb.Value = curRegionData.Th_gb;
                    sliderthgr.Value = curRegionData.Th_gr;
                    UseYCheckBox.IsChecked = curRegionData.Use_y;

                    // 3. ALSC data
                    ALSCCheckBox.IsChecked = ALSCEnable;
                    sliderThresholdHighlight.Value = curRegionData.ThresholdHighlight;
                    sliderThresholdLowlight.Value = curRegionData.ThresholdLowlight;
                    sliderAdaptiveGainHigh.Value = curRegionData.AdaptiveGainHigh;
                    sliderAdaptiveGainLow.Value = curRegionData.AdaptiveGainLow;
                    sliderHighlightGainStrength.Value = curRegionData.HighlightGainStrength;
                    sliderLowlightGainStrength.Value = curRegionData.LowlightGainStrength;

                    // 4. Drawing data
                    RefreshALSCGraph();
                    DrawChannelCurves(curRegionData.InputImage, chartInput);
                    DrawChannelCurves(curRegionData.OutputImage, chartOutput);
                }

            }
        }

        /// <summary>
        /// Show image from dialog
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ButtonLoadImage_Click(object sender, RoutedEventArgs e)
        {
            // The wait cursor is reset to the default at the end whether or not an image was
            // returned.
            this.Cursor = Cursors.Wait;

            // Ask for image
            ChromatixImage image = Service.ISP.loadImage(Module,
                ImageFileFormat.Unpacked,
                ImageType.Bayer,
                m_model.LSCRegionData.RegionParameter,
                true, true, false, ImageDataFormat.unpacked);
            // Identical to the drop-down handler except that the sixth argument to loadImage is
            // true here. A null image changes nothing.
            if (image != null)
            {
                // Both charts are cleared because an output drawn for the previous input no longer
                // matches the new one.
                chartInput.ClearLines();
                chartOutput.ClearLines();

                // Show image
                m_model.SetInputImage(image);

                // The image is stored in the model before it is shown, and only the input chart is
                // redrawn; the output chart stays empty until Optimize runs.
                Service.ShowImage(Module,
                        image,
                        ImageMarkerType.Pixel,
                    true, true);

                DrawChannelCurves(image, chartInput);
            }

            this.Cursor = null;
        }

        /// <summary>
        /// Show image from preset (dropdown)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ButtonLoadImage_DropDownItemSelected(object sender, DropDownItemSelectedEventArgs e)
        {
            // Same steps as ButtonLoadImage_Click, with the sixth argument to loadImage passed as
            // false.
            this.Cursor = Cursors.Wait;

            // Ask for image
            ChromatixImage image = Service.ISP.loadImage(Module,
                ImageFileFormat.Unpacked,
                ImageType.Bayer,
                m_model.LSCRegionData.RegionParameter,
                true, false, false, ImageDataFormat.unpacked);
            // A null image leaves the charts and the model unchanged.
            if (image != null)
            {
                chartInput.ClearLines();
                chartOutput.ClearLines();

                // Show image
                m_model.SetInputImage(image);

                Service.ShowImage(Module,
                        image,
                        ImageMarkerType.Pixel,
                    true, true);

                DrawChannelCurves(image, chartInput);
            }

            this.Cursor = null;
        }

        /// <summary>
        /// Optimize button click and drawing output channel grid curves on chart.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonOptimize_Click(object sender, RoutedEventArgs e)
        {
            // Radius and correction are read from the sliders and truncated to int. A false result
            // from Optimize only shows a message and leaves the output chart as it was.
            this.Cursor = Cursors.Wait;

            // Run optimization algorithm
            if (m_model.Optimize((int)sliderRadius.Value, (int)sliderCorrection.Value))
            {
                // The output is rebuilt from the region's stored input image. If simulation
                // returns null, the output chart stays cleared and no output image is stored.
                chartOutput.ClearLines();

                ChromatixImage image = Simulate(m_model.LSCRegionData.InputImage,
                    m_model.LSCRegionData.RegionParameter);
                if (image != null)
                {
                    m_model.SetOutputImage(image);
                    DrawChannelCurves(image, this.chartOutput);
                }

                this.Cursor = null;
            }
            else
            {
                this.Cursor = null;
                // Show message
                MessageBox.Show("Please select a valid image.");
            }
        }

        /// <summary>
        /// Runs the module's simulation on the given image with the given region's parameters; the
        /// third argument is passed as true.
        /// </summary>
        public ChromatixImage Simulate(ChromatixImage imageInput, Parameter region)
        {
            // The cast assumes the model's Module is an LSCBlock.
            LSCBlock block = m_model.Module as LSCBlock;
            return block.SetupAndRunSimulation(imageInput, region, true);
        }

        private void buttonShowData_Click(object sender, RoutedEventArgs e)
        {
            // The table window gets the shared model and opens without blocking, so several
            // windows can be open at once.
            GainTableView gainTableView = new GainTableView(m_model);
            gainTableView.Show();
        }

        private void buttonGoldenModule_Click(object sender, RoutedEventArgs e)
        {
            // This button is disabled by TriggerPointsEditor_ButtonClicked when no golden
            // parameter exists.
            GoldenTableView goldenTableView = new GoldenTableView(m_model);
            goldenTableView.Show();
        }

        /// <summary>
        /// Draw ALSC graph
        /// </summary>
        private void RefreshALSCGraph()
        {
            // During a drag, the existing line is only moved. Otherwise the enable state decides
            // between a full rebuild and a clear. The four threshold and gain setters and the
            // ALSCEnable setter all end up here.
            if (m_isControlValueChanged)
            {
                ReDrawALSCLine();
            }
            else
            {
                // Uses the model's current enable value, so unchecking the box clears the chart
                // right away through the ALSCEnable setter.
                if (ALSCEnable)
                {
                    DrawALSCGraph();
                }
                else
                {
                    ClearALSCGraph();
                }
            }
        }

        /// <summary>
        /// Clear ALSC graph
        /// </summary>
        private void ClearALSCGraph()
        {
            chartALSC.ClearLines();
        }

        /// <summary>
        /// Re-Draw ALSC line
        /// </summary>
        private void ReDrawALSCLine()
        {
            ChartControl alscChart = chartALSC;

            // Nothing happens until DrawALSCGraph has created the line.
            if (chartALSC != null && m_alscChartLine != null)
            {
                // The point indexes follow the order used in DrawALSCGraph, and the coordinates
                // are recomputed from the current model values through the *Point properties.
                m_alscChartLine.Points[0].Update(AdaptiveGainLowPoint.X, AdaptiveGainLowPoint.Y, double.NaN, true);
                m_alscChartLine.Points[1].Update(ThresholdLowlightPoint.X, ThresholdLowlightPoint.Y, double.NaN, true);
                m_alscChartLine.Points[2].Update(ThresholdHighlightPoint.X, ThresholdHighlightPoint.Y, double.NaN, true);
                m_alscChartLine.Points[3].Update(AdaptiveGainHighPoint.X, AdaptiveGainHighPoint.Y, double.NaN, true);
                chartALSC.Refresh();
            }
        }

        /// <summary>
        /// Draw ALSC graph with 4 interactive points
        /// </summary>
        private void DrawALSCGraph()
        {
            // Any earlier lines and point handlers go away with the cleared chart, and the old
            // line reference is dropped before a new one is made.
            ChartControl alscChart = this.chartALSC;
            this.ClearALSCGraph();
            this.m_alscChartLine = null;

            // 1. Setup the chart, Y from -0.5 to 2.5, X from -3000 to 20000
            alscChart.YMin = -0.5;
            // Constant min and max types fix the axes at these values instead of following the
            // data. Thresholds range from 0 to 16383 and the normalised gains from 0 to 2, so
            // every point fits inside.
            alscChart.YMax = 2.5;
            alscChart.XMin = -3000;
            alscChart.XMax = 20000;
            // Axis limits are fixed before any line is added.
            alscChart.YMinType = MinMaxType.Constant;
            alscChart.YMaxType = MinMaxType.Constant;
            alscChart.XMinType = MinMaxType.Constant;
            alscChart.XMaxType = MinMaxType.Constant;

            // 2. Continuous line use to connect 4 points
            m_alscChartLine = alscChart.AddLine(LineType.Straight,
                QCColors.DarkGray, QCColors.DimGray,
                null, MarkerType.Circle, 0f, null, false);
            // Example: gain low 1024 gives (0, 1.0), thresholds 2000 and 8000 give (2000, 1) and
            // (8000, 1), and gain high 512 gives (16383, 0.5). The line joins these points in that
            // order.
            PointD[] values = new PointD[4];
            values[0] = AdaptiveGainLowPoint;
            values[1] = ThresholdLowlightPoint;
            values[2] = ThresholdHighlightPoint;
            values[3] = AdaptiveGainHighPoint;
            m_alscChartLine.AddPoints("", values, "Y grid", "Grid Gain", false, true);

            // 3. Define middle 2 points: Threshold Lowlight & Threshold Highlight
            ChartLine tmpLine = alscChart.AddLine(LineType.Scatter,
                QCColors.DarkGray, QCColors.DimGray,
                null, MarkerType.Circle, 0f, null, false);
            // The two threshold handles sit on their own scatter line with only X editable, at a
            // fixed Y of 1.
            tmpLine.XEditable = true;
            // Each point is created new on every draw, so its ValueChanged handler is attached to
            // a fresh object.
            ChartPoint point = tmpLine.AddPoint(m_titleThresholdLowlight, ThresholdLowlightPoint, null, null, false, null, true);
            point.Control = true;
            point.ValueChanged -= new ChartPoint.ValueChangeEventHandler(ThresholdLowlightPointValue_Changed);
            point.ValueChanged += new ChartPoint.ValueChangeEventHandler(ThresholdLowlightPointValue_Changed);
            point = tmpLine.AddPoint(m_titleThresholdHighlight, ThresholdHighlightPoint, null, null, false, null, true);
            point.Control = true;
            point.ValueChanged -= new ChartPoint.ValueChangeEventHandler(ThresholdHighlightPointValue_Changed);
            point.ValueChanged += new ChartPoint.ValueChangeEventHandler(ThresholdHighlightPointValue_Changed);

            // 4. Define border 2 points: AdaptiveGainLow & AdaptiveGainHigh
            ChartLine tmpLine2 = alscChart.AddLine(LineType.Scatter,
                QCColors.DarkGray, QCColors.DimGray,
                null, MarkerType.Circle, 0f, null, false);
            // The two gain handles sit at the chart's left and right ends with only Y editable.
            tmpLine2.YEditable = true;
            point = tmpLine2.AddPoint(m_titleAdaptiveGainLow, AdaptiveGainLowPoint, null, null, false, null, true);
            point.Control = true;
            point.ValueChanged -= new ChartPoint.ValueChangeEventHandler(AdaptiveGainLowPointValue_Changed);
            point.ValueChanged += new ChartPoint.ValueChangeEventHandler(AdaptiveGainLowPointValue_Changed);
            point = tmpLine2.AddPoint(m_titleAdaptiveGainHigh, AdaptiveGainHighPoint, null, null, false, null, true);
            point.Control = true;
            point.ValueChanged -= new ChartPoint.ValueChangeEventHandler(AdaptiveGainHighPointValue_Changed);
            point.ValueChanged += new ChartPoint.ValueChangeEventHandler(AdaptiveGainHighPointValue_Changed);

            // Refresh makes the newly added lines and handles appear.
            alscChart.Refresh();
        }

        // Set limitation and update value
        private void AdaptiveGainLowPointValue_Changed(object sender, ChartPoint.ValueChangeEventData e)
        {
            // The stored gain is computed from the sender's current Y.
            ChartPoint adaptiveGainLowPoint = sender as ChartPoint;

            // Check valid
            this.m_isControlValueChanged = true;

            // Y between 1 and 2 is stored as Y × 1024, rounded to two places and then truncated to
            // int. For example, 1.5 gives 1536 and 1.2345 gives 1264.13 and then 1264.
            if (e.NewValue.Y >= 1.0 && e.NewValue.Y <= 2.0)
            {
                AdaptiveGainLow = (int)Math.Round(adaptiveGainLowPoint.Y *
                    m_adaptiveGainNormalizedFactor, 2);
            }
            else if (e.NewValue.Y < 1.0)
            {
                // Below range, the proposed position is replaced by (0, 1) and the gain becomes
                // 1024. Above range, it becomes (0, 2) and 2048. X stays at the minimum threshold,
                // 0.
                e.NewValue = new PointD(0, 1);
                AdaptiveGainLow = m_adaptiveGainNormalizedFactor;
            }
            else
            {
                e.NewValue = new PointD(0, 2);
                AdaptiveGainLow = m_adaptiveGainNormalizedFactor * 2;
            }

            // Reset so that later changes made outside a drag rebuild the chart fully.
            this.m_isControlValueChanged = false;
        }
        private void AdaptiveGainHighPointValue_Changed(object sender, ChartPoint.ValueChangeEventData e)
        {
            // Same scheme as the low gain, but the allowed range is 0 to 1 and the point is pinned
            // at X = 16383.
            ChartPoint adaptiveGainHighPoint = sender as ChartPoint;

            // Check valid
            this.m_isControlValueChanged = true;

            // Example: Y = 0.25 gives 0.25 × 1024 = 256.
            if (e.NewValue.Y >= 0.0 && e.NewValue.Y <= 1.0)
            {
                AdaptiveGainHigh = (int)Math.Round(adaptiveGainHighPoint.Y *
                    m_adaptiveGainNormalizedFactor, 2);
            }
            else if (e.NewValue.Y < 0.0)
            {
                // Below 0, the point snaps to (16383, 0) with gain 0. Above 1, it snaps to (16383,
                // 1) with gain 1024.
                e.NewValue = new PointD(m_thresholdMax, 0);
                AdaptiveGainHigh = 0;
            }
            else
            {
                e.NewValue = new PointD(m_thresholdMax, 1);
                AdaptiveGainHigh = m_adaptiveGainNormalizedFactor;
            }

            // Cleared as soon as the setters have run.
            this.m_isControlValueChanged = false;
        }
        private void ThresholdLowlightPointValue_Changed(object sender, ChartPoint.ValueChangeEventData e)
        {
            // The threshold is taken from the sender's X and truncated to int.
            ChartPoint thresholdLowlightPoint = sender as ChartPoint;

            // Check valid
            this.m_isControlValueChanged = true;

            // Accepted X ranges from 0 up to and including the current high threshold.
            if (e.NewValue.X >= 0.0 && e.NewValue.X <= ThresholdHighlight)
            {
                ThresholdLowlight = (int)thresholdLowlightPoint.X;
            }
            else if (e.NewValue.X < 0.0)
            {
                e.NewValue = new PointD(0, 1);
                ThresholdLowlight = 0;
            }
            else
            {
                // Past the high threshold, the low threshold is set one below it. For example,
                // with a high threshold of 8000, dragging to 9000 gives 7999.
                e.NewValue = new PointD(ThresholdHighlight - 1, 1);
                ThresholdLowlight = ThresholdHighlight - 1;
            }

            this.m_isControlValueChanged = false;
        }
        private void ThresholdHighlightPointValue_Changed(object sender, ChartPoint.ValueChangeEventData e)
        {
            // Mirror of the low threshold handler, with the bounds taken from the low threshold
            // and m_thresholdMax.
            ChartPoint thresholdHighlightPoint = sender as ChartPoint;

            // Check valid
            this.m_isControlValueChanged = true;

            // The upper bound is 16382, which keeps this handle one step left of the gain-high
            // point at X = 16383.
            if (e.NewValue.X >= ThresholdLowlight && e.NewValue.X <= m_thresholdMax - 1)
            {
                ThresholdHighlight = (int)thresholdHighlightPoint.X;
            }
            else if (e.NewValue.X < ThresholdLowlight)
            {
                // Below the low threshold, the value becomes the low threshold + 1. For example, a
                // low threshold of 2000 gives 2001.
                e.NewValue = new PointD(ThresholdLowlight + 1, 1);
                ThresholdHighlight = ThresholdLowlight + 1;
            }
            else
            {
                // Past the upper bound, the value is clamped to 16382.
                e.NewValue = new PointD(m_thresholdMax - 1, 1);
                ThresholdHighlight = m_thresholdMax - 1;
            }

            this.m_isControlValueChanged = false;
        }

        /// <summary>
        /// Drawing image chart curves
        /// </summary>
        /// <param name="image">image data</param>
        /// <param name="chart">need drawing chart graph</param>
        private void DrawChannelCurves(ChromatixImage image, ChartControl chart)
        {
            float[] rChannel;
            float[] grChannel;
            float[] gbChannel;
            float[] bChannel;

            // GetChannelCurves fills the four per-channel arrays. A false result sends the call to
            // the fallback branch.
            if (m_model.GetChannelCurves(image, out rChannel, out grChannel, out gbChannel, out bChannel))
            {
                // Save output chart curves for valid cases
                if (chart == chartOutput)
                {
                    // Only output curves are saved, as lists on the image data, so a later call
                    // that cannot compute them can redraw the last result.
                    m_model.LSCImageData.R_OutputChartPoints = rChannel.ToList();
                    m_model.LSCImageData.GR_OutputChartPoints = grChannel.ToList();
                    m_model.LSCImageData.GB_OutputChartPoints = gbChannel.ToList();
                    m_model.LSCImageData.B_OutputChartPoints = bChannel.ToList();
                }

                // Draw R,GR,GB,B combination curves accroding to model data
                chart.YMin = 0;
                // Y is fixed at 0 to 256, while X is left for the chart to decide. Zoom100 follows
                // ClearLines so the view is reset before the lines are added.
                chart.YMax = 256;
                chart.YMinType = MinMaxType.Constant;
                chart.YMaxType = MinMaxType.Constant;
                chart.ClearLines();
                chart.Zoom100();

                // One straight line per channel, always in the order R, GR, GB, B, each with its
                // own colour and legend name.
                ChartLine lineCurve = chart.AddLine(LineType.Straight,
                    QCColors.PaleVioletRed, QCColors.PaleVioletRed,
                    "R", MarkerType.Circle, 0f, null, false);
                lineCurve.AddPoints(null, rChannel, null, null, false, true);

                lineCurve = chart.AddLine(LineType.Straight,
                    QCColors.DarkGray, QCColors.DarkGray,
                    "GR", MarkerType.Circle, 0f, null, false);
                lineCurve.AddPoints(null, grChannel, null, null, false, true);

                lineCurve = chart.AddLine(LineType.Straight,
                    QCColors.DarkSeaGreen, QCColors.DarkSeaGreen,
                    "GB", MarkerType.Circle, 0f, null, false);
                lineCurve.AddPoints(null, gbChannel, null, null, false, true);

                lineCurve = chart.AddLine(LineType.Straight,
                    QCColors.DimGray, QCColors.DimGray,
                    "B", MarkerType.Circle, 0f, null, false);
                lineCurve.AddPoints(null, bChannel, null, null, false, true);
            }
            else
            {
                // Fake process to recovery last Output Chart R|GR|GB|B curves
                if (chart == chartOutput &&
                    m_model.LSCImageData.R_OutputChartPoints != null &&
                    m_model.LSCImageData.GR_OutputChartPoints != null &&
                    m_model.LSCImageData.GB_OutputChartPoints != null &&
                    m_model.LSCImageData.B_OutputChartPoints != null)
                {
                    // This branch only acts on the output chart, and only when all four saved
                    // lists exist. It does not set the Y limits, so the chart keeps its previous
                    // ones. An input chart without curves is left as the caller cleared it.
                    chart.ClearLines();
                    chart.Zoom100();

                    ChartLine lineCurve = chart.AddLine(LineType.Straight,
                        QCColors.PaleVioletRed, QCColors.PaleVioletRed,
                        "R", MarkerType.Circle, 0f, null, false);
                    lineCurve.AddPoints(null, m_model.LSCImageData.R_OutputChartPoints.ToArray(), null, null, false, true);

                    lineCurve = chart.AddLine(LineType.Straight,
                        QCColors.DarkGray, QCColors.DarkGray,
                        "GR", MarkerType.Circle, 0f, null, false);
                    lineCurve.AddPoints(null, m_model.LSCImageData.GR_OutputChartPoints.ToArray(), null, null, false, true);

                    lineCurve = chart.AddLine(LineType.Straight,
                        QCColors.DarkSeaGreen, QCColors.DarkSeaGreen,
                        "GB", MarkerType.Circle, 0f, null, false);
                    lineCurve.AddPoints(null, m_model.LSCImageData.GB_OutputChartPoints.ToArray(), null, null, false, true);

                    lineCurve = chart.AddLine(LineType.Straight,
                        QCColors.DimGray, QCColors.DimGray,
                        "B", MarkerType.Circle, 0f, null, false);
                    lineCurve.AddPoints(null, m_model.LSCImageData.B_OutputChartPoints.ToArray(), null, null, false, true);
                }
            }

            // Refresh runs even when nothing was drawn, so the cleared state becomes visible.
            chart.Refresh();
        }
        #endregion

        #region Properties
        /// <summary>
        /// The properties below share one pattern. A setter writes to m_model.LSCImageData and
        /// raises PropertyChanged only when the model and its image data exist, and is ignored
        /// otherwise. A getter returns false, 0 or -1 in that case.
        /// </summary>
        public bool FishEye
        {
            // Notification happens only when the value was actually stored, so bindings are not
            // told of a change that was dropped.
            set
            {
                if (m_model != null && m_model.LSCImageData != null)
                {
                    m_model.LSCImageData.FishEye = value;

                    OnPropertyChanged("FishEye");
                }
            }
            // Returns false before OnCreate has assigned a model or when image data is missing.
            get
            {
                if (m_model != null && m_model.LSCImageData != null)
                {
                    return m_model.LSCImageData.FishEye;
                }

                return false;
            }
        }

        /// <summary>
        /// Unsigned 16-bit, so a bound control can only store values from 0 to 65535.
        /// </summary>
        public ushort Th_r
        {
            set
            {
                if (m_model != null && m_model.LSCImageData != null)
                {
                    m_model.LSCImageData.Th_r = value;

                    OnPropertyChanged("Th_r");
                }
            }
            get
            {
                if (m_model != null && m_model.LSCImageData != null)
                {
                    return m_model.LSCImageData.Th_r;
                }

                return 0;
            }
        }

        public ushort Th_b
        {
            set
            {
                if (m_model != null && m_model.LSCImageData != null)
                {
                    m_model.LSCImageData.Th_b = value;

                    OnPropertyChanged("Th_b");
                }
            }
            get
            {
                if (m_model != null && m_model.LSCImageData != null)
                {
                    return m_model.LSCImageData.Th_b;
                }

                return 0;
            }
        }

        public ushort Th_gr
        {
            set
            {
                if (m_model != null && m_model.LSCImageData != null)
                {
                    m_model.LSCImageData.Th_gr = value;

                    OnPropertyChanged("Th_gr");
                }
            }
            get
            {
                if (m_model != null && m_model.LSCImageData != null)
                {
                    return m_model.LSCImageData.Th_gr;
                }

                return 0;
            }
        }

        public ushort Th_gb
        {
            set
            {
                if (m_model != null && m_model.LSCImageData != null)
                {
                    m_model.LSCImageData.Th_gb = value;

                    OnPropertyChanged("Th_gb");
                }
            }
            get
            {
                if (m_model != null && m_model.LSCImageData != null)
                {
                    return m_model.LSCImageData.Th_gb;
                }

                return 0;
            }
        }

        // Parameter by bool & ushort are not match for XML value  (0/1) = (F/T)
        public bool UseY
        {
            // The notification name is UseY, matching this property, although the value is stored
            // as Use_y.
            set
            {
                if (m_model != null && m_model.LSCImageData != null)
                {
                    m_model.LSCImageData.Use_y = value;

                    OnPropertyChanged("UseY");
                }
            }
            get
            {
                if (m_model != null && m_model.LSCImageData != null)
                {
                    return m_model.LSCImageData.Use_y;
                }

                return false;
            }
        }

        private void FishEyeCheckBox_Checked(object sender, RoutedEventArgs e)
        {
            // Checking the fish-eye box forces UseY on, and its PropertyChanged updates anything
            // bound to UseY. This handler only turns it on, never off.
            UseY = true;
        }

        private void sliderRadius_ValueChanged(object sender, EventArgs e)
        {
            // The slider value is truncated to int and written straight to the image data.
            // buttonOptimize_Click reads the sliders themselves, not this stored copy.
            if (m_model != null && m_model.LSCImageData != null)
            {
                m_model.LSCImageData.RadiusPercentage = (int)sliderRadius.Value;
            }
        }

        private void sliderCorrection_ValueChanged(object sender, EventArgs e)
        {
            if (m_model != null && m_model.LSCImageData != null)
            {
                m_model.LSCImageData.CorrectionPercentage = (int)sliderCorrection.Value;
            }
        }

        private void ALSCCheckBox_Checked(object sender, RoutedEventArgs e)
        {
        }
        
        // ALSC enable or not
        public int IsALSCEnable
        {
            // Tri-state integer read and written directly on the model. Unlike ALSCEnable, the
            // setter raises no PropertyChanged and does not refresh the chart.
            set
            {
                if (m_model != null && m_model.LSCImageData != null)
                {
                    m_model.IsALSCEnable = value;
                }
            }
            get
            {
                if (m_model != null && m_model.LSCImageData != null)
                {
                    return m_model.IsALSCEnable;
                }

                return -1;
            }
        }

        /// <summary>
        /// ALSCEnable is used for CheckBox binding ("m" for model).
        /// m_IsALSCEnable = 1 (enalbe) | 0 (disable) | -1 (Not exits)
        /// </summary>
        public bool ALSCEnable
        {
            // Checked maps to 1 and unchecked to 0, so checking the box turns a -1 into 1. The
            // chart is then redrawn or cleared to match.
            set
            {
                if (m_model != null && m_model.LSCImageData != null)
                {
                    if (value == true)
                    {
                        // checked
                        m_model.IsALSCEnable = 1;
                    }
                    else
                    {
                        // unchecked
                        m_model.IsALSCEnable = 0;
                    }

                    OnPropertyChanged("ALSCEnable");
                    RefreshALSCGraph();
                }
            }
            // Only a model value of 1 reads as true; 0, -1 and a missing model all read as false.
            get
            {
                bool boolEnable = false;
                if (m_model != null && m_model.LSCImageData != null)
                {
                    if (m_model.IsALSCEnable == 1)
                    {
                        // Active
                        boolEnable = true;
                    }
                    else
                    {
                        // Inactive (m_model.IsALSCEnable == -1 or 0)
                        boolEnable = false;
                    }
                }

                return boolEnable;
            }
        }

        public int ThresholdHighlight
        {
            // Setting a threshold or an adaptive gain also calls RefreshALSCGraph. During a drag
            // that only moves the points; from any other source it rebuilds or clears the chart.
            set
            {
                if (m_model != null && m_model.LSCImageData != null)
                {
                    m_model.LSCImageData.ThresholdHighlight = value;
                    OnPropertyChanged("ThresholdHighlight");
                    RefreshALSCGraph();
                }
            }
            get
            {
                if (m_model != null && m_model.LSCImageData != null)
                {
                    return m_model.LSCImageData.ThresholdHighlight;
                }

                return 0;
            }
        }

        public PointD ThresholdHighlightPoint
        {
            get
            {
                // Threshold handles always sit at Y = 1, and their X is the raw threshold value.
                return new PointD() { X = ThresholdHighlight, Y = 1 };
            }
        }

        public int ThresholdLowlight
        {
            set
            {
                if (m_model != null && m_model.LSCImageData != null)
                {
                    m_model.LSCImageData.ThresholdLowlight = value;
                    OnPropertyChanged("ThresholdLowlight");
                    RefreshALSCGraph();
                }
            }
            get
            {
                if (m_model != null && m_model.LSCImageData != null)
                {
                    return m_model.LSCImageData.ThresholdLowlight;
                }

                return 0;
            }
        }

        public PointD ThresholdLowlightPoint
        {
            get
            {
                // Same shape as ThresholdHighlightPoint; ReDrawALSCLine puts this at index 1 and
                // the high threshold at index 2.
                return new PointD() { X = ThresholdLowlight, Y = 1 };
            }
        }

        public int AdaptiveGainHigh
        {
            set
            {
                if (m_model != null && m_model.LSCImageData != null)
                {
                    m_model.LSCImageData.AdaptiveGainHigh = value;
                    OnPropertyChanged("AdaptiveGainHigh");
                    RefreshALSCGraph();
                }
            }
            get
            {
                if (m_model != null && m_model.LSCImageData != null)
                {
                    return m_model.LSCImageData.AdaptiveGainHigh;
                }

                return 0;
            }
        }

        public PointD AdaptiveGainHighPoint
        {
            get
            {
                // The stored gain is divided by 1024 as a double, so 768 plots at 0.75; integer
                // division would give 0.
                return new PointD() { X = m_thresholdMax, Y = AdaptiveGainHigh / (double)m_adaptiveGainNormalizedFactor };
            }
        }

        public int AdaptiveGainLow
        {
            set
            {
                if (m_model != null && m_model.LSCImageData != null)
                {
                    m_model.LSCImageData.AdaptiveGainLow = value;
                    OnPropertyChanged("AdaptiveGainLow");
                    RefreshALSCGraph();
                }
            }
            get
            {
                if (m_model != null && m_model.LSCImageData != null)
                {
                    return m_model.LSCImageData.AdaptiveGainLow;
                }

                return 0;
            }
        }

        public PointD AdaptiveGainLowPoint
        {
            get
            {
                // Pinned at X = 0, the left end of the line; a stored 1536 plots at Y = 1.5.
                return new PointD() { X = m_thresholdMin, Y = AdaptiveGainLow / (double)m_adaptiveGainNormalizedFactor };
            }
        }

        public int HighlightGainStrength
        {
            // Unlike the thresholds and adaptive gains, the two strength values are not drawn, so
            // their setters do not refresh the chart.
            set
            {
                if (m_model != null && m_model.LSCImageData != null)
                {
                    m_model.LSCImageData.HighlightGainStrength = value;
                    OnPropertyChanged("HighlightGainStrength");
                }
            }
            get
            {
                if (m_model != null && m_model.LSCImageData != null)
                {
                    return m_model.LSCImageData.HighlightGainStrength;
                }

                return 0;
            }
        }

        public int LowlightGainStrength
        {
            set
            {
                if (m_model != null && m_model.LSCImageData != null)
                {
                    m_model.LSCImageData.LowlightGainStrength = value;
                    OnPropertyChanged("LowlightGainStrength");
                }
            }
            get
            {
                if (m_model != null && m_model.LSCImageData != null)
                {
                    return m_model.LSCImageData.LowlightGainStrength;
                }

                return 0;
            }
        }
        #endregion

        #region Static
        /// <summary>
        /// Labels given to the four draggable points in DrawALSCGraph.
        /// </summary>
        private const string m_titleAdaptiveGainLow = "Adaptive Gain Low";
        private const string m_titleAdaptiveGainHigh = "Adaptive Gain High";
        private const string m_titleThresholdLowlight = "Threshold Lowlight";
        private const string m_titleThresholdHighlight = "Threshold Highlight";
        /// <summary>
        /// X of the gain-high point and the ceiling for the high threshold, which is held one below
        /// it; the gain-low point sits at m_thresholdMin.
        /// </summary>
        private const int m_thresholdMax = 16383;
        private const int m_thresholdMin = 0;
        /// <summary>
        /// A stored gain equals chart Y × 1024, so 1024 plots at 1.0 and 2048 at 2.0.
        /// </summary>
        private const int m_adaptiveGainNormalizedFactor = 1024;
        #endregion
    }
}
