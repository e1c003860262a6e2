/*
 * Provides the tuning view for the ABF block. It keeps each per-region RegionData in the model's
 * ABFData matched to the module's trigger-region Parameters, both after restore points and
 * whenever the trigger array grows or shrinks. Clicking a trigger point makes that region current,
 * shows the side column and charts the region's parameters and its stored standard deviation.
 * Calculate recomputes the noise profile, runs a simulation, compares per-channel deviations
 * before and after, then stores and draws them. OnCreate or OnSessionChanged must run first,
 * because they assign m_model and hook the editor and parameter events that the rest of the view
 * relies on.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Linq.Expressions;
using System.Reflection;
using RalnoZa;
using ChromatixFramework;
using SigmaLUTRNR;

using System.Windows.Interop;
using System.Runtime.InteropServices;
using System.Windows.Threading;

namespace ABF
{
    /// <summary>
    /// Interaction logic for ABFView.xaml
    /// </summary>
    public partial class ABFView : ChromatixView
    {
        /// <summary>
        /// Assigned only in OnCreate and OnSessionChanged. Restore-point and button handlers
        /// dereference it without a null check, so they depend on one of those having run.
        /// </summary>
        ABFModel m_model;
        public ABFView()
        {
            InitializeComponent();

            // The entry is removed before it is added so the dropdown holds it once, even if the
            // list already contained it.
            ButtonLoadImage.Remove("Open Dialog...");
            ButtonLoadImage.Add("Open Dialog...", null);

            // Each handler is detached before being attached, so it runs once per click even if it
            // was already subscribed.
            ButtonLoadImage.ButtonClick -= ButtonLoadImage_Click;
            ButtonLoadImage.ButtonClick += new RoutedEventHandler(ButtonLoadImage_Click);

            ButtonLoadImage.DropDownItemSelected -= ButtonLoadImage_DropDownItemSelected;
            ButtonLoadImage.DropDownItemSelected += new SplitButton.DropDownItemSelectedEventHandler(ButtonLoadImage_DropDownItemSelected);
        }

        /// <summary>
        /// Collapses Column2 after remapping IDs. The column is widened to Auto only when a trigger
        /// point is clicked, so a reload hides the per-region panel until the user selects a region
        /// again.
        /// </summary>
        private void Load()
        {
            ReMapModuleDataID();

            Column2.Width = new GridLength(0);
        }

        /// <summary>
        /// Matches data to parameters by position. For each trigger parameter, the RegionData with
        /// the same TriggerIndex receives the parameter's ID, so later lookups by ID succeed. Where
        /// no data exists at that index, the parameter is passed to SetCurrentTriggerParameter, the
        /// branch the sync log labels as adding module data.
        /// </summary>
        public void ReMapModuleDataID()
        {
            Parameter[] curr_triggersParameters = Module.ModuleParameter.TriggerRegions;
            RegionData curr_rd = null;
            ABFModel model = Model as ABFModel;

            foreach (Parameter curr_trigger_param in curr_triggersParameters)
            {
                curr_rd = model.ABFData.GetRegionData(curr_trigger_param.TriggerIndex);
                if (curr_rd != null)
                    curr_rd.ID = curr_trigger_param.ID;
                else
                {
                    model.SetCurrentTriggerParameter(curr_trigger_param);
                }
            }
        }
        /// <summary>
        /// Reconciles in the opposite direction to ReMapModuleDataID. RegionData is found by its
        /// Parameter and takes the parameter's current TriggerIndex as RegionIdx, since indices can
        /// shift when triggers are added or removed. Any RegionData whose ID matches no trigger is
        /// then dropped. The region list is logged before and after the sync.
        /// </summary>
        public void SyncModuleDataToParameter()
        {
            ChromatixMain.Log("received SyncModuleDataToParameter.");
            m_model.ABFData.DebugRegionDataList();

            Parameter[] curr_triggersParameters = Module.ModuleParameter.TriggerRegions;
            RegionData curr_rd = null;
            ABFModel model = Model as ABFModel;

            ChromatixMain.Log("sync regions: sync regions with parameter and moduleData");
            foreach (Parameter curr_trigger_param in curr_triggersParameters)
            {
                // This overload looks up by the Parameter rather than by index, so a region whose
                // trigger moved to a new position keeps its data.
                curr_rd = model.ABFData.GetRegionData(curr_trigger_param);
                if (curr_rd != null)
                {
                    curr_rd.RegionIdx = curr_trigger_param.TriggerIndex;
                    ChromatixMain.Log("sync regions: update moduleData, ID=" + curr_rd.RegionIdx);
                }
                else
                {
                    model.SetCurrentTriggerParameter(curr_trigger_param);
                    ChromatixMain.Log("sync regions: add moduleData, ID=" + curr_trigger_param.TriggerIndex);
                }
            }

            List<RegionData> curr_RegionDataList = model.ABFData.RegionDataList;
            ChromatixMain.Log("sync regions: validate " + curr_RegionDataList.Count + " regions with parameter and moduleData");

            ///
            /// sync with parameters ///
            /// 
            for (int idx_R = curr_RegionDataList.Count - 1; idx_R >= 0; idx_R--)
            {

                // Walking backward keeps RemoveAt from skipping entries. With data IDs [a, b, c]
                // and triggers [a, c], index 2 (c) is kept, index 1 (b) is removed, then index 0
                // (a) is checked. A forward walk would shift c into the removed slot and move past
                // it.
                if (Array.Exists(curr_triggersParameters,
                 element => element.ID == curr_RegionDataList[idx_R].ID) == false)
                {
                    ChromatixMain.Log("sync regions: remove moduleData, idx=" + idx_R + ", id=" + curr_RegionDataList[idx_R].ID);
                    curr_RegionDataList.RemoveAt(idx_R);
                }
            }
            ChromatixMain.Log("Ended SyncModuleDataToParameter.");
            m_model.ABFData.DebugRegionDataList();
        }

        #region IChromatixModule Members

        /// <summary>
        /// Detaches the handlers attached in OnCreate or OnSessionChanged, so the editor and the
        /// core parameter stop calling into this view after it is destroyed.
        /// </summary>
        public override void OnDestroy()
        {
            ChromatixMain.Log("received OnDestroy.");
            if (TriggerPointsEditor != null)
            {
                TriggerPointsEditor.ButtonClicked -= TriggerPointsEditor_ButtonClicked;
            }

            if (m_model != null && m_model.CoreParameter != null)
            {
                m_model.CoreParameter.ArrayCountChanged -= TriggerParameterRoot_ArrayCountChanged;
            }

            TriggerPointsEditor.Parameter = null;

            base.OnDestroy();
        }

        /// <summary>
        /// Saves ABFData under the module name. OnLoadRestorePoint reads it back under the same
        /// name. The region list is logged before and after saving.
        /// </summary>
        public override void OnCreateRestorePoint(IValueStore createPoint)
        {
            ChromatixMain.Log("received OnCreateRestorePoint.");
            m_model.ABFData.DebugRegionDataList();
            m_model.ABFData.SaveSession(createPoint, null, Module.ModuleName);
            ChromatixMain.Log("received OnCreateRestorePoint.");
            m_model.ABFData.DebugRegionDataList();
        }

        public override void OnLoadRestorePoint(IValueStore loadPoint)
        {
            ChromatixMain.Log("received OnLoadRestorePoint.");

            // Restored RegionData is then remapped, so that each entry found at a trigger's index
            // carries that trigger parameter's current ID.
            m_model.ABFData.RestoreSession(loadPoint, null, Module.ModuleName);

            ReMapModuleDataID();
            ChromatixMain.Log("received OnCreateRestorePoint.");
            m_model.ABFData.DebugRegionDataList();

            // Dispatcher.Invoke runs the UI changes on the application's UI thread and waits until
            // they finish.
            Application.Current.Dispatcher.Invoke(() =>
            {
                ReFreshUI();
                Column2.Width = new GridLength(0);
            });
        }

        public void ReFreshUI()
        {
        }

        /// <summary>
        /// Binds the editor to the model's CoreParameter in tuning mode and subscribes to its
        /// clicks and array-count changes, then loads. If CoreParameter is null, no events are
        /// hooked and only Load runs.
        /// </summary>
        public override void OnCreate()
        {
            m_model = (this.Model as ABFModel);
            m_model.Init();

            if (m_model.CoreParameter != null)
            {
                TriggerPointsEditor.Parameter = m_model.CoreParameter;
                TriggerPointsEditor.IsTuningMode = true;

                // OnSessionChanged repeats this binding. Detaching first means calling both, or
                // calling either one twice, still leaves a single subscription.
                TriggerPointsEditor.ButtonClicked -= TriggerPointsEditor_ButtonClicked;
                TriggerPointsEditor.ButtonClicked += new TriggerPointsEditor.ParameterEventHandler(TriggerPointsEditor_ButtonClicked);

                m_model.CoreParameter.ArrayCountChanged -= TriggerParameterRoot_ArrayCountChanged;
                m_model.CoreParameter.ArrayCountChanged += new Parameter.ArrayCountChangedEventHandler(TriggerParameterRoot_ArrayCountChanged);
            }

            Load();
        }

        /// <summary>
        /// Repeats OnCreate's setup for the session's model. It reassigns m_model and calls Init
        /// again before rebinding the editor.
        /// </summary>
        public override void OnSessionChanged(ISessionService session)
        {
            m_model = (this.Model as ABFModel);
            m_model.Init();

            if (m_model.CoreParameter != null)
            {
                TriggerPointsEditor.Parameter = m_model.CoreParameter;
                TriggerPointsEditor.IsTuningMode = true;

                TriggerPointsEditor.ButtonClicked -= TriggerPointsEditor_ButtonClicked;
                TriggerPointsEditor.ButtonClicked += new TriggerPointsEditor.ParameterEventHandler(TriggerPointsEditor_ButtonClicked);

                m_model.CoreParameter.ArrayCountChanged -= TriggerParameterRoot_ArrayCountChanged;
                m_model.CoreParameter.ArrayCountChanged += new Parameter.ArrayCountChangedEventHandler(TriggerParameterRoot_ArrayCountChanged);
            }

            Load();
        }

        /// <summary>
        /// Fires when trigger regions are added or removed. The module data is synced first, so
        /// that Load's remapping sees the updated list. The reload then runs on the UI thread.
        /// </summary>
        private void TriggerParameterRoot_ArrayCountChanged(object sender, Parameter parameter, int index, bool add)
        {
            ChromatixMain.Log("received TriggerParameterRoot_ArrayCountChanged.");
            SyncModuleDataToParameter();
            
            Application.Current.Dispatcher.Invoke(() =>
            {
                Load();
            });

        }

        #endregion

        /// <summary>
        /// A null parameter is ignored. Otherwise the side column opens, the clicked trigger
        /// becomes current and its charts are rebuilt.
        /// </summary>
        private void TriggerPointsEditor_ButtonClicked(object sender, Parameter p)
        {
            if (p != null)
            {
                Column2.Width = GridLength.Auto;

                m_model.SetCurrentTriggerParameter(p);
                LoadTriggerData();

                // Draw the SD graph from the SDOld and SDNew stored data
                if (m_model.ABFRegionData != null)
                {
                    RegionData rd = m_model.ABFRegionData;
                    DrawChartSD(rd.SDOldRed, rd.SDOldGreen, rd.SDOldBlue, rd.SDNewRed, rd.SDNewGreen, rd.SDNewBlue);
                }
            }
        }

        /// <summary>
        /// Redraws the charts from the current region's base data. The noise profile chart is
        /// always drawn. The radial, LUT, edge-smooth and PRSV charts are drawn only when the
        /// block's major version is 4, and they are left untouched otherwise.
        /// </summary>
        private void LoadTriggerData()
        {
            ABFBlock block = m_model.Module as ABFBlock;

            // Noise Profile chart
            {
                chartNoise.ClearLines();
                ChartLine line = chartNoise.AddLine(LineType.Line, (QCColors)0x3253DC, QCColors.Transparent, "Noise Profile", MarkerType.None, 0, null, false);
                // The point count is taken from the Parameter itself, so the chart follows however
                // many entries the profile holds.
                line.AddPoints(null, null, m_model.ABFRegionBaseData.GetNoiseProfileParameter(), null, null, false, m_model.ABFRegionBaseData.GetNoiseProfileParameter().Count, true);
            }

            // Radial Noise profile chart
            chartRadialNoisePRSV.ClearLines();
            // LoadNoisePRSV is reached only inside this branch, so the PRSV chart is also limited
            // to major version 4.
            if (block.GetMajorVersion() == 4)
            {
                {
                    ChartLine line = chartRadialNoisePRSV.AddLine(LineType.Line, (QCColors)0x3253DC, QCColors.Transparent, "Radial Noise PRSV", MarkerType.Circle, 2, null, false);
                    // Radii serve as the X values. X is locked and Y is editable, so the user can
                    // change the curve's values but not the radius positions.
                    line.AddPoints(null, m_model.ABFRegionBaseData.GetRadii(), m_model.ABFRegionBaseData.GetRadialNoisePRSV(), null, null, false, m_model.ABFRegionBaseData.GetRadialNoisePRSV().Count, true);
                    line.XEditable = false;
                    line.YEditable = true;
                }

                {
                    chartRadialEdgeSoftness.YMin = 0;
                    chartRadialEdgeSoftness.YMax = 1.0;
                    chartRadialEdgeSoftness.YMinType = RalnoZa.MinMaxType.Constant;
                    chartRadialEdgeSoftness.YMaxType = RalnoZa.MinMaxType.Constant;
                    chartRadialEdgeSoftness.ClearLines();
                    ChartLine line = chartRadialEdgeSoftness.AddLine(LineType.Line, (QCColors)0x3253DC, QCColors.Transparent, "Radial Edge Softness", MarkerType.Circle, 2, null, false);
                    line.AddPoints(null, m_model.ABFRegionBaseData.GetRadii(), m_model.ABFRegionBaseData.GetRadialEdgeSoftness(), null, null, false, m_model.ABFRegionBaseData.GetRadialEdgeSoftness().Count, true);
                    line.XEditable = false;
                    line.YEditable = true;
                }

                {
                    chartRadialEdgeSoftness.YMin = 0;
                    chartRadialEdgeSoftness.YMax = 16;
                    chartRadialEdgeSoftness.YMinType = RalnoZa.MinMaxType.Constant;
                    chartRadialEdgeSoftness.YMaxType = RalnoZa.MinMaxType.Constant;
                    chartNoiseStdLUT.ClearLines();
                    ChartLine line = chartNoiseStdLUT.AddLine(LineType.Line, (QCColors)0x3253DC, QCColors.Transparent, "Noise Std LUT", MarkerType.Circle, 2, null, false);
                    line.AddPoints(null, null, m_model.ABFRegionBaseData.GetNoiseStdLut(), null, null, false, m_model.ABFRegionBaseData.GetNoiseStdLut().Count, true);
                    line.XEditable = false;
                    line.YEditable = true;

                }

                {
                    chartNoiseStdLUT.YMin = 0;
                    chartNoiseStdLUT.YMax = 512;
                    chartNoiseStdLUT.YMinType = RalnoZa.MinMaxType.Constant;
                    chartNoiseStdLUT.YMaxType = RalnoZa.MinMaxType.Constant;
                    chartACTFACLUT.ClearLines();
                    ChartLine line = chartACTFACLUT.AddLine(LineType.Line, (QCColors)0x3253DC, QCColors.Transparent, "ACT FAC LUT", MarkerType.Circle, 2, null, false);
                    line.AddPoints(null, null, m_model.ABFRegionBaseData.GetActFacLut(), null, null, false, m_model.ABFRegionBaseData.GetActFacLut().Count, true);
                    line.XEditable = false;
                    line.YEditable = true;
                }

                {
                    chartACTFACLUT.YMin = 0;
                    chartACTFACLUT.YMax = 256;
                    chartACTFACLUT.YMinType = RalnoZa.MinMaxType.Constant;
                    chartACTFACLUT.YMaxType = RalnoZa.MinMaxType.Constant;
                    chartDarkFACLUT.ClearLines();
                    ChartLine line = chartDarkFACLUT.AddLine(LineType.Line, (QCColors)0x3253DC, QCColors.Transparent, "Dark FAC LUT", MarkerType.Circle, 2, null, false);
                    line.AddPoints(null, null, m_model.ABFRegionBaseData.GetDarkFacLut(), null, null, false, m_model.ABFRegionBaseData.GetDarkFacLut().Count, true);
                    line.XEditable = false;
                    line.YEditable = true;
                }

                {
                    chartDarkFACLUT.YMin = 0;
                    chartDarkFACLUT.YMax = 256;
                    chartDarkFACLUT.YMinType = RalnoZa.MinMaxType.Constant;
                    chartDarkFACLUT.YMaxType = RalnoZa.MinMaxType.Constant;
                    chartEdgeSmoothScaler.ClearLines();
                    ChartLine line = chartEdgeSmoothScaler.AddLine(LineType.Line, (QCColors)0x3253DC, QCColors.Transparent, "Edge Smooth Scaler", MarkerType.Circle, 2, null, false);
                    line.AddPoints(null, null, m_model.ABFRegionBaseData.GetEdgeSmoothScaler(), null, null, false, m_model.ABFRegionBaseData.GetEdgeSmoothScaler().Count, true);
                    line.XEditable = false;
                    line.YEditable = true;
                }

                {
                    chartEdgeSmoothScaler.YMin = 0;
                    chartEdgeSmoothScaler.YMax = 16;
                    chartEdgeSmoothScaler.YMinType = RalnoZa.MinMaxType.Constant;
                    chartEdgeSmoothScaler.YMaxType = RalnoZa.MinMaxType.Constant;
                    LoadNoisePRSV();
                }
            }
        }

        /// <summary>
        /// Splits the base PRSV array into two halves against the anchors. The first anchor.Count
        /// entries are R/G and the next anchor.Count entries are B/G. For example, 4 anchors with 8
        /// base values give R/G from base[0..3] and B/G from base[4..7]. The chart is cleared and
        /// redrawn only when this layout check passes.
        /// </summary>
        private void LoadNoisePRSV()
        {
            Parameter anchor = m_model.ABFRegionBaseData.GetNoisePRSVAnchor();
            Parameter basePRSV = m_model.ABFRegionBaseData.GetNoisePRSVBase();

            // In 3.0, these parameters exist and are null.
            if (anchor != null && basePRSV != null)
            {
                int ValidCount = anchor.Count;
                int CountArrangement = basePRSV.Count;

                // The check uses integer division. With 9 base values, 9 / 2 = 4 matches 4
                // anchors, and base[8] is never read. If the check fails, the previous PRSV lines
                // stay on the chart.
                if (basePRSV.IsArray && anchor.IsArray && ValidCount == CountArrangement / 2)
                {
                    float[] rgval = new float[ValidCount];
                    float[] bgval = new float[ValidCount];
                    float[] anchors = new float[ValidCount];

                    for (int i = 0; i < ValidCount; i++)
                    {
                        anchors[i] = (float)anchor[i].DoubleValue;
                        rgval[i] = (float)basePRSV[i].DoubleValue;
                        bgval[i] = (float)basePRSV[i + ValidCount].DoubleValue;
                    }

                    chartNoisePRSV.ClearLines();
                    // R/G and B/G share the same anchor X values. Only the Y values can be edited.
                    ChartLine lineRG = chartNoisePRSV.AddLine(LineType.Line, (QCColors)0xEE3124, (QCColors)0xEE3124, "Noise PRSV R/G", MarkerType.Square, 2, null, false);
                    lineRG.AddPoints(null, anchors, rgval, null, null, false, true);
                    lineRG.XEditable = false;
                    lineRG.YEditable = true;

                    ChartLine lineBG = chartNoisePRSV.AddLine(LineType.Line, (QCColors)0x3253DC, (QCColors)0x3253DC, "Noise PRSV B/G", MarkerType.Circle, 2, null, false);
                    lineBG.AddPoints(null, anchors, bgval, null, null, false, true);
                    lineBG.XEditable = false;
                    lineBG.YEditable = true;
                }
            }
        }

        /// <summary>
        /// Loads a Bayer image for the current region in 12-bit MIPI application format. When the
        /// load returns an image, it is handed to the model and then displayed. A null result
        /// leaves the model's image unchanged.
        /// </summary>
        private void ButtonLoadImage_Click(object sender, RoutedEventArgs e)
        {
            this.Cursor = Cursors.Wait;

            ChromatixImage image = Service.ISP.loadImage(Module, ImageFileFormat.Auto, ImageType.BAYER, m_model.CurrentRegion, true, false, false, ImageDataFormat.Mipi_Application_12bit);
            if (image != null)
            {
                m_model.SetImage(image);
                Service.ShowImage(Module, image, ImageMarkerType.AutoFocusRegion, true, true);
            }

            this.Cursor = null;
        }

        /// <summary>
        /// Performs the same load as the button click. The dropdown's only entry is the "Open
        /// Dialog..." item that the constructor adds.
        /// </summary>
        private void ButtonLoadImage_DropDownItemSelected(object sender, DropDownItemSelectedEventArgs e)
        {
            this.Cursor = Cursors.Wait;

            ChromatixImage image = Service.ISP.loadImage(Module, ImageFileFormat.Auto, ImageType.BAYER, m_model.CurrentRegion, true, false, false, ImageDataFormat.Mipi_Application_12bit);
            if (image != null)
            {
                m_model.SetImage(image);
                Service.ShowImage(Module, image, ImageMarkerType.AutoFocusRegion, true, true);
            }

            this.Cursor = null;
        }

        /// <summary>
        /// Chart SD is cleared once, then six lines are added: red, green and blue before
        /// simulation, followed by the same three channels after it. Every line is redrawn on each
        /// call.
        /// </summary>
        private void DrawChartSD(float[] rold, float[] gold, float[] bold, float[] rnew, float[] gnew, float[] bnew)
        {
            {
                chartSD.ClearLines();
                ChartLine line = chartSD.AddLine(LineType.Line, (QCColors)0xEE3124, QCColors.Transparent, "Red Before", MarkerType.Diamond, 2, null, false);
                line.AddPoints(null, rold, null, null, false, true);
            }

            {
                ChartLine line = chartSD.AddLine(LineType.Line, (QCColors)0x437116, QCColors.Transparent, "Green Before", MarkerType.Diamond, 2, null, false);
                line.AddPoints(null, gold, null, null, false, true);
            }

            {
                ChartLine line = chartSD.AddLine(LineType.Line, (QCColors)0x3253DC, QCColors.Transparent, "Blue Before", MarkerType.Diamond, 2, null, false);
                line.AddPoints(null, bold, null, null, false, true);
            }

            {
                ChartLine line = chartSD.AddLine(LineType.Line, (QCColors)0x7A4910, QCColors.Transparent, "Red After", MarkerType.Diamond, 2, null, false);
                line.AddPoints(null, rnew, null, null, false, true);
            }

            {
                ChartLine line = chartSD.AddLine(LineType.Line, (QCColors)0x460046, QCColors.Transparent, "Green After", MarkerType.Diamond, 2, null, false);
                line.AddPoints(null, gnew, null, null, false, true);
            }

            {
                ChartLine line = chartSD.AddLine(LineType.Line, (QCColors)0x7BA0FF, QCColors.Transparent, "Blue After", MarkerType.Diamond, 2, null, false);
                line.AddPoints(null, bnew, null, null, false, true);
            }
        }

        /// <summary>
        /// Stops only when region data exists but has no image. A null ABFRegionData passes this
        /// guard. A failed calculation shows a message. A null simulation result returns silently,
        /// with the cursor restored.
        /// </summary>
        private void buttonCalculate_Click(object sender, RoutedEventArgs e)
        {
            this.Cursor = Cursors.Wait;
            if (m_model != null && m_model.ABFRegionData != null && m_model.ABFRegionData.Image == null)
            {
                this.Cursor = null;
                MessageBox.Show("Please load a valid image before running calculation.");
                return;
            }
            
            if (m_model.CalculateNoiseProfileForImage() == true)
            {
                // The charts are reloaded right after a successful calculation, so the new noise
                // profile appears before the simulation runs.
                LoadTriggerData();

                RegionData rd = m_model.ABFRegionData;

                // Run simulation with SD measurement.
                ChromatixImage image_pre = (m_model.Module as ABFBlock).SetupAndRunSimulation(rd.Image, m_model.CurrentRegion, false);
                if (image_pre == null)
                {
                    this.Cursor = null;
                    return;
                }

                // Calculate SD or pre and post sim images.
                double[,] meanbefore;
                double[,] sdbefore;
                // Applied to the source image and to the simulated one, producing matching before
                // and after arrays indexed by row, then by channel 0 to 3.
                ABFModel.CalculateMeanAndStdDevWithWB(rd.Image, out meanbefore, out sdbefore);

                double[,] meanafter;
                double[,] sdafter;
                ABFModel.CalculateMeanAndStdDevWithWB(image_pre, out meanafter, out sdafter);


                float[] rsdold = new float[6];
                float[] gsdold = new float[6];
                float[] bsdold = new float[6];
                float[] rsdnew = new float[6];
                float[] gsdnew = new float[6];
                float[] bsdnew = new float[6];

                // Only rows 18 to 23 are used, and they become chart points 0 to 5. Each entry is
                // square-rooted, and channels 1 and 2 are averaged into a single green value. For
                // example, entries 16 and 25 give (4 + 5) / 2 = 4.5.
                for (int i = 0; i < 6; i++)
                {
                    rsdold[i] = (float)Math.Sqrt(sdbefore[i + 18, 0]);
                    gsdold[i] = (float)(Math.Sqrt(sdbefore[i + 18, 1]) + Math.Sqrt(sdbefore[i + 18, 2])) / 2;
                    bsdold[i] = (float)Math.Sqrt(sdbefore[i + 18, 3]);

                    rsdnew[i] = (float)Math.Sqrt(sdafter[i + 18, 0]);
                    gsdnew[i] = (float)(Math.Sqrt(sdafter[i + 18, 1]) + Math.Sqrt(sdafter[i + 18, 2])) / 2;
                    bsdnew[i] = (float)Math.Sqrt(sdafter[i + 18, 3]);
                }

                // Stores all six arrays in the model. The trigger-click handler later redraws SD
                // from the region's SDOld and SDNew values, so a region keeps its results across
                // selections.
                m_model.SetSDData(rsdold, gsdold, bsdold, rsdnew, gsdnew, bsdnew);

                DrawChartSD(rsdold, gsdold, bsdold, rsdnew, gsdnew, bsdnew);
                this.Cursor = null;
            }
            else
            {
                this.Cursor = null;
                MessageBox.Show("Fail to calculate.");
            }
        }

        /// <summary>
        /// Opens a non-modal 400 by 600 window with a tree grid over the region's root parameter.
        /// Nothing happens when the model or the region base data is null.
        /// </summary>
        private void buttonShowData_Click(object sender, RoutedEventArgs e)
        {
            if (m_model != null && m_model.ABFRegionBaseData != null)
            {
                System.Windows.Window window = new System.Windows.Window();
                ParameterTreeDataGrid dg = new ParameterTreeDataGrid();
                dg.Parameters = new RalnoZa.Parameter[]{m_model.ABFRegionBaseData.GetParameter(),};
                window.Content = dg;
                window.Width = 400;
                window.Height = 600;
                window.Show();
            }
        }

        /// <summary>
        /// Opens the sigma LUT view with the session's sensor data, the region's radii and their
        /// count, the block, and the current region.
        /// </summary>
        private void buttonSigmaLUT_Click(object sender, RoutedEventArgs e)
        {
            if (m_model != null && m_model.ABFRegionBaseData != null)
            {
                ABFBlock block = m_model.Module as ABFBlock;
                SigmaLUTRNRView view = new SigmaLUTRNRView(Service.Session.SensorData, true, m_model.ABFRegionBaseData.GetRadii(), m_model.ABFRegionBaseData.GetRadiiCount(), block, m_model.CurrentRegion, true);
                view.Show();
            }
        }

        /// <summary>
        /// Runs the simulation on the current region's image with the flag set to true, where
        /// Calculate passes false. The returned image is not kept.
        /// </summary>
        private void buttonSimulate_Click(object sender, RoutedEventArgs e)
        {
            (m_model.Module as ABFBlock).SetupAndRunSimulation(m_model.ABFRegionData.Image, m_model.CurrentRegion, true);
        }

        
    }
}
