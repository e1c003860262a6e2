/*
 * Code-behind for a two-dimensional hue/saturation lookup table editor. It maps trigger-region
 * parameters to per-region data and shows the current region's 1D and 2D LUTs as tables and as an
 * interactive hue/saturation plot, writing plot edits back to the LUTs. The 2D hue and saturation
 * LUTs hold deltas in row-major order (hue row times saturation count plus saturation column),
 * while the plot holds absolute values equal to reference plus delta, so each transfer between
 * them adds or removes the reference. OnCreate has to run first because it sets m_model, which
 * most other methods dereference; the editing column stays collapsed until a trigger point is
 * clicked, which selects the region, binds controls and refreshes every tab. Colour picks from two
 * image viewers feed the adjust step around one original/target hue-saturation pair, and the
 * preview path runs the resulting LUT configuration over a loaded image at 10 bits.
 */
using System;
using System.Windows;
using System.Windows.Input;
using System.Collections.Generic;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Threading;
using RalnoZa;
using ChromatixFramework;
using System.IO;

namespace _2DLut
{
    public partial class _2DLutView : ChromatixView
    {
        /// <summary>
        /// Viewer for the original image; set when one is opened and read by its MarkersChanged
        /// handler, which returns early while it is null.
        /// </summary>
        IImageViewer m_ImageViewerOrg=null;
        /// <summary>
        /// Viewer for the target image, used the same way by the target MarkersChanged handler.
        /// </summary>
        IImageViewer m_ImageViewerTarget=null;

        /// <summary>
        /// Set in OnCreate from the view's Model; later methods dereference it without a null
        /// check, so they need OnCreate to have run.
        /// </summary>
        _2DLutModel m_model;
        /// <summary>
        /// True only while the constructor runs, so the node-count TextChanged handlers ignore text
        /// events raised during InitializeComponent.
        /// </summary>
        bool m_bInit;

        public _2DLutView()
        {
            m_bInit = true;
            InitializeComponent();
            m_ImageViewerOrg=null;
            m_ImageViewerTarget=null;

            // Removing before adding keeps a single "Open Dialog..." drop-down entry, and the same
            // remove-then-add on each event avoids a duplicate subscription of its handler.
            buttoPreview.Remove("Open Dialog...");
            buttoPreview.Add("Open Dialog...", null);
            buttoPreview.ButtonClick -= new System.Windows.RoutedEventHandler(buttonPreview_Click);
            buttoPreview.ButtonClick += new System.Windows.RoutedEventHandler(buttonPreview_Click);
            buttoPreview.DropDownItemSelected -= new SplitButton.DropDownItemSelectedEventHandler(buttonPreview_DropDownItemSelected);
            buttoPreview.DropDownItemSelected += new SplitButton.DropDownItemSelectedEventHandler(buttonPreview_DropDownItemSelected);

            // Same single-entry, single-subscription pattern for the simulate button.
            buttonSimulate.Remove("Open Dialog...");
            buttonSimulate.Add("Open Dialog...", null);
            buttonSimulate.ButtonClick -= new System.Windows.RoutedEventHandler(buttonSimulate_Click);
            buttonSimulate.ButtonClick += new System.Windows.RoutedEventHandler(buttonSimulate_Click);
            buttonSimulate.DropDownItemSelected -= new SplitButton.DropDownItemSelectedEventHandler(buttonSimulate_DropDownItemSelected);
            buttonSimulate.DropDownItemSelected += new SplitButton.DropDownItemSelectedEventHandler(buttonSimulate_DropDownItemSelected);
            // From here on, edits in the node-count boxes are parsed and pushed to the plot.
            m_bInit = false;
        }

        ~_2DLutView()
        {
        }

        #region View overrides
        /// <summary>
        /// Caches the model and wires the trigger-point editor to the model's trigger parameter
        /// root when there is one. It then runs Load to collapse the editing column and re-key
        /// region data to trigger IDs.
        /// </summary>
        public override void OnCreate()
        {
            m_model = this.Model as _2DLutModel;

            #region Trigger list logic
            if (m_model.TriggerParameterRoot != null)
            {
                // In tuning mode the editor's clicks select the region to edit, and array-count
                // changes on the root resync region data.
                TriggerPointsEditor.Parameter = m_model.TriggerParameterRoot;
                TriggerPointsEditor.IsTuningMode = true;

                TriggerPointsEditor.ButtonClicked -= new TriggerPointsEditor.ParameterEventHandler(TriggerPointsEditor_ButtonClicked);
                TriggerPointsEditor.ButtonClicked += new TriggerPointsEditor.ParameterEventHandler(TriggerPointsEditor_ButtonClicked);

                // Detaching first keeps a repeated OnCreate on the same root from stacking a
                // second subscription.
                m_model.TriggerParameterRoot.ArrayCountChanged -= new Parameter.ArrayCountChangedEventHandler(TriggerParameterRoot_ArrayCountChanged);
                m_model.TriggerParameterRoot.ArrayCountChanged += new Parameter.ArrayCountChangedEventHandler(TriggerParameterRoot_ArrayCountChanged);
            }
            #endregion

            Load();
        }

        /// <summary>
        /// Detaches what OnCreate attached, so neither the editor nor the parameter root calls into
        /// this view after it is destroyed; base.OnDestroy runs last.
        /// </summary>
        public override void OnDestroy()
        {
            if (TriggerPointsEditor != null)
            {
                TriggerPointsEditor.ButtonClicked -= new TriggerPointsEditor.ParameterEventHandler(TriggerPointsEditor_ButtonClicked);
                // Clearing Parameter drops the editor's reference to the model's trigger tree.
                TriggerPointsEditor.Parameter = null;
            }

            if (m_model != null && m_model.TriggerParameterRoot != null)
            {
                m_model.TriggerParameterRoot.ArrayCountChanged -= new Parameter.ArrayCountChangedEventHandler(TriggerParameterRoot_ArrayCountChanged);
            }
            
            base.OnDestroy();
        }

        /// <summary>
        /// Saves the model data into the restore point under this module's name; OnLoadRestorePoint
        /// reads it back under the same key.
        /// </summary>
        public override void OnCreateRestorePoint(IValueStore createPoint)
        {
            (Model as _2DLutModel).Data.SaveSession(createPoint, this.Module.ModuleName);
        }

        /// <summary>
        /// Restores the session data, then re-keys the restored region data to the IDs of the
        /// current trigger parameters through ReMapModuleDataID.
        /// </summary>
        public override void OnLoadRestorePoint(IValueStore loadPoint)
        {
            (Model as _2DLutModel).Data.RestoreSession(loadPoint, this.Module.ModuleName);

            ReMapModuleDataID();

            // The column is collapsed through the application dispatcher so the layout change runs
            // on the UI thread; it reopens when a trigger point is clicked.
            Application.Current.Dispatcher.Invoke((Action)(() =>
            {
                GridLength gridLength = new GridLength(0);
                Column2.Width = gridLength; 
            }));
        }

        /// <summary>
        /// Rebuilds every tab from the current region's LUTs. InitHueSatPlot runs before
        /// UpdateHueStaPlotDataFrom2dLutTable: the first loads the 1D hue and saturation axes into
        /// the plot, and the second then sets the plot nodes to reference plus 2D delta.
        /// </summary>
        public void ReFreshUI()
        {
            Update1DLutTab();
            UpdateSatLutTab();
            UpdateHueLutTab();
            UpdateSimulationTab();
            InitHueSatPlot();
            UpdateHueStaPlotDataFrom2dLutTable();
        }

        #endregion View overrides

        #region Logic

        /// <summary>
        /// Collapses the editing column and re-keys region data. It runs from OnCreate and, on the
        /// dispatcher, after each change in the trigger array's size.
        /// </summary>
        private void Load()
        {
            GridLength gridLength = new GridLength(0);
            Column2.Width = gridLength; 

            ReMapModuleDataID();
        }

        /// <summary>
        /// Walks the module's trigger regions. For each one whose trigger index already has region
        /// data, it copies the parameter ID onto that data so later lookups by parameter find it. A
        /// trigger index with no data is passed to the model's SetCurrentTriggerParameter instead,
        /// and no ID is written in that branch.
        /// </summary>
        public void ReMapModuleDataID()
        {
            // re-map module to module data
            Parameter[] parameters = this.Module.ModuleParameter.TriggerRegions;
            RegionData regionData = null;
            _2DLutModel model = this.Model as _2DLutModel;

            foreach (Parameter p in parameters)
            {
                // Lookup here is by trigger index, the reverse of SyncModuleDataToParameter, which
                // looks up by parameter and rewrites the index.
                regionData = model.Data.GetRegionData((uint)p.TriggerIndex);
                if (regionData != null)
                {
                    // update ID
                    regionData.ID = p.ID;
                }
                else
                {
                    model.SetCurrentTriggerParameter(p);
                }
            }
        }

        /// <summary>
        /// Runs after the trigger array grows or shrinks. Region data found for a parameter take
        /// that parameter's current trigger index, parameters without data go to
        /// SetCurrentTriggerParameter, and every region data whose ID matches no trigger parameter
        /// is removed. Example: with triggers of IDs 5 and 9 and region data of IDs 5, 7 and 9, the
        /// entry with ID 7 is dropped and the other two keep their updated indices.
        /// </summary>
        public void SyncModuleDataToParameter()
        {
            // re-map module data to parameter
            Parameter[] parameters = this.Module.ModuleParameter.TriggerRegions;
            RegionData regionData = null;
            _2DLutModel model = this.Model as _2DLutModel;

            foreach (Parameter p in parameters)
            {
                regionData = model.Data.GetRegionData(p);
                if (regionData != null)
                {
                    // update region index
                    regionData.RegionIdx = p.TriggerIndex;
                }
                else
                {
                    model.SetCurrentTriggerParameter(p);
                }
            }

            List<RegionData> RegionDataList = model.Data.RegionDataList;

            // The list is walked from the end so that RemoveAt does not shift entries not yet
            // checked; a forward walk would skip the element after each removal.
            for (int i = (RegionDataList.Count - 1); i >= 0; i--)
            {
                bool bExist = false;

                bExist = Array.Exists(parameters, element => element.ID == RegionDataList[i].ID);

                if (bExist == false)
                {
                    RegionDataList.RemoveAt(i);
                }
            }
            ChromatixMain.Log("Ended SyncModuleDataToParameter.");
            m_model.Data.DebugRegionDataList();
        }

        /// <summary>
        /// Rebuilds the plot axes from the current region's 1D LUTs. After Init and after the
        /// neighbor counts are taken from the model, each hue LUT value becomes a hue node and each
        /// saturation LUT value a saturation node, in LUT order.
        /// </summary>
        public void InitHueSatPlot()
        {
            uint hlutNum = m_model.Data.RegionData.ParameterBase.GetLutCount(hue_sat_lut_type.hue_1d);
            uint slutNum = m_model.Data.RegionData.ParameterBase.GetLutCount(hue_sat_lut_type.sat_1d);
            Parameter ph = m_model.Data.RegionData.ParameterBase.GetLut(hue_sat_lut_type.hue_1d);
            Parameter ps = m_model.Data.RegionData.ParameterBase.GetLut(hue_sat_lut_type.sat_1d);

            HuePlotControl.Init();

            // The neighbor counts come from the model's node ranges, the same properties bound
            // two-way to the node text boxes.
            HuePlotControl.MoveHueNeighbors = m_model.Data.HueNodeRange;
            HuePlotControl.MoveSaturationNeighbors = m_model.Data.SatNodeRange;

            for (int i = 0; i < hlutNum; i++)
            {
                // Hue values are narrowed through float to int, so an entry of 37.8 becomes hue
                // 37; saturation keeps its float value.
                float fValue = (float)ph[i].Value;
                HuePlotControl.AddHue((int)fValue);
            }
            for (int i=0; i<slutNum; i++)
            {
                float fValue = (float)ps[i].Value;
                HuePlotControl.AddSaturation(fValue);
            }
        }

        /// <summary>
        /// Selecting a trigger point opens the editing column and makes that trigger the model's
        /// current one. It then hooks the plot events, binds the controls to the model data and
        /// refreshes every tab. A null parameter leaves the view unchanged.
        /// </summary>
        private void TriggerPointsEditor_ButtonClicked(object sender, Parameter p)
        {
            if (p != null)
            {
                Column2.Width = GridLength.Auto;
                m_model.SetCurrentTriggerParameter(p);

                // Each plot handler is removed before it is added, so repeated clicks leave one
                // subscription each.
                HuePlotControl.SelectionChanged -= new HueSaturationEditor.HSVEventHandler(HSVEventHandlerSelectionChanged);
                HuePlotControl.SelectionChanged += new HueSaturationEditor.HSVEventHandler(HSVEventHandlerSelectionChanged);
                HuePlotControl.Moving -= new HueSaturationEditor.HSVEventHandler(HSVEventHandlerMoving);
                HuePlotControl.Moving += new HueSaturationEditor.HSVEventHandler(HSVEventHandlerMoving);
                HuePlotControl.Moved -= new HueSaturationEditor.HSVEventHandler(HSVEventHandlerMoved);
                HuePlotControl.Moved += new HueSaturationEditor.HSVEventHandler(HSVEventHandlerMoved);

                BindingControls();

                ReFreshUI();
            }
        }

        /// <summary>
        /// Points the view's DataContext at the model data and binds eight controls two-way to its
        /// properties. The node-count text boxes push every keystroke to the source because of
        /// UpdateSourceTrigger.PropertyChanged.
        /// </summary>
        public void BindingControls()
        {
            this.DataContext = m_model.Data;

            Binding binding = new System.Windows.Data.Binding("HueNodeRange");
            binding.Source = m_model.Data;
            binding.Mode = BindingMode.TwoWay;
            binding.UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged;
            textBoxHueNodes.SetBinding(TextBox.TextProperty, binding);

            binding = new System.Windows.Data.Binding("SatNodeRange");
            binding.Source = m_model.Data;
            binding.Mode = BindingMode.TwoWay;
            binding.UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged;
            textBoxSatNodes.SetBinding(TextBox.TextProperty, binding);

            // The six RGB sliders bind their CurrentValue property, not text, to the source and
            // target colour components, using the property's default update trigger.
            binding = new System.Windows.Data.Binding("SourceR");
            binding.Source = m_model.Data;
            binding.Mode = BindingMode.TwoWay;
            textBoxOrgR.SetBinding(ParameterUpDownSlider.CurrentValueProperty, binding);

            binding = new System.Windows.Data.Binding("SourceG");
            binding.Source = m_model.Data;
            binding.Mode = BindingMode.TwoWay;
            textBoxOrgG.SetBinding(ParameterUpDownSlider.CurrentValueProperty, binding);

            binding = new System.Windows.Data.Binding("SourceB");
            binding.Source = m_model.Data;
            binding.Mode = BindingMode.TwoWay;
            textBoxOrgB.SetBinding(ParameterUpDownSlider.CurrentValueProperty, binding);

            binding = new System.Windows.Data.Binding("TargetR");
            binding.Source = m_model.Data;
            binding.Mode = BindingMode.TwoWay;
            textBoxTargetR.SetBinding(ParameterUpDownSlider.CurrentValueProperty, binding);

            binding = new System.Windows.Data.Binding("TargetG");
            binding.Source = m_model.Data;
            binding.Mode = BindingMode.TwoWay;
            textBoxTargetG.SetBinding(ParameterUpDownSlider.CurrentValueProperty, binding);

            binding = new System.Windows.Data.Binding("TargetB");
            binding.Source = m_model.Data;
            binding.Mode = BindingMode.TwoWay;
            textBoxTargetB.SetBinding(ParameterUpDownSlider.CurrentValueProperty, binding);
        }

        /// <summary>
        /// Copies the 2D LUTs into the plot. For node j in hue row i, the flat LUT index is i times
        /// the row length plus j, and the node gets hue = reference hue + LUT delta and saturation
        /// = reference saturation + LUT delta. Example: with 16 nodes per row, row 2 node 3 reads
        /// entry 35. The index matches the LUT layout only when each plot row holds as many nodes
        /// as the saturation LUT has entries.
        /// </summary>
        public void UpdateHueStaPlotDataFrom2dLutTable()
        {
            HueSaturation hueSatData = null;
            List<Hue> huelist = null;

            // The wait cursor covers the whole copy and is cleared at the end.
            this.Cursor = Cursors.Wait;

            Parameter ph = m_model.Data.RegionData.ParameterBase.GetLut(hue_sat_lut_type.hue_2d);
            Parameter ps = m_model.Data.RegionData.ParameterBase.GetLut(hue_sat_lut_type.sat_2d);

            // Refresh is suspended during the bulk write so the plot is not redrawn after every
            // node, then re-enabled once all nodes are set.
            HuePlotControl.SuspendRefresh = true;

            hueSatData = HuePlotControl.HueSatData;
            huelist = hueSatData.HueList;

            for (int i = 0; i < huelist.Count; i++)
            {
                List<HueSaturationValue> li = huelist[i].HueSaturationList;
                for (int j = 0; j < li.Count; j++)
                {
                    HueSaturationValue hsv = li[j];
                    // The cast through float to int truncates before the reference is added, so a
                    // delta of -4.7 on reference hue 120 gives 116.
                    hsv.Hue = (int)(float)ph[i * li.Count + j].Value + hsv.ReferenceHue;
                    hsv.Saturation = (float)ps[i * li.Count + j].Value + hsv.ReferenceSaturation;
                }
            }
            HuePlotControl.SuspendRefresh = false;
            this.Cursor = null;
        }

        /// <summary>
        /// Reverse of UpdateHueStaPlotDataFrom2dLutTable. Each node's DeltaHue and DeltaSaturation
        /// are written to the 2D hue and saturation LUT entries at the same row-major index, so the
        /// LUTs hold offsets from the references, not absolute values.
        /// </summary>
        public void Update2DlutFromHueSatPlot()
        {
            HueSaturation hueSatData = null;
            List<Hue> huelist = null;

            this.Cursor = Cursors.Wait;

            Parameter ph = m_model.Data.RegionData.ParameterBase.GetLut(hue_sat_lut_type.hue_2d);
            Parameter ps = m_model.Data.RegionData.ParameterBase.GetLut(hue_sat_lut_type.sat_2d);

            HuePlotControl.SuspendRefresh = true;

            hueSatData = HuePlotControl.HueSatData;
            huelist = hueSatData.HueList;

            for (int i = 0; i < huelist.Count; i++)
            {
                List<HueSaturationValue> li = huelist[i].HueSaturationList;
                for (int j = 0; j < li.Count; j++)
                {
                    HueSaturationValue hsv = li[j];
                    ph[i * li.Count + j].Value = (float)hsv.DeltaHue;
                    ps[i * li.Count + j].Value = hsv.DeltaSaturation;
                }
            }

            hueSatData = HuePlotControl.HueSatData;
            huelist = hueSatData.HueList;
            for (int i = 0; i < huelist.Count; i++)
            {
                List<HueSaturationValue> li = huelist[i].HueSaturationList;
                for (int j = 0; j < li.Count; j++)
                {
                    HueSaturationValue hsv = li[j];
                    ph[i * li.Count + j].Value = (float)hsv.DeltaHue;
                    ps[i * li.Count + j].Value = hsv.DeltaSaturation;
                }
            }
            HuePlotControl.SuspendRefresh = false;
            this.Cursor = null;
        }

        /// <summary>
        /// Points the 1D LUT editors at the current region's hue and saturation parameters, which
        /// are those of whichever region SetCurrentTriggerParameter last selected.
        /// </summary>
        public void Update1DLutTab()
        {
            Parameter h_LUT = m_model.Data.RegionData.ParameterBase.GetLut(hue_sat_lut_type.hue_1d);
            Parameter s_LUT = m_model.Data.RegionData.ParameterBase.GetLut(hue_sat_lut_type.sat_1d);

            Hue1DLut.Parameter = h_LUT;
            Sat1DLut.Parameter = s_LUT;
        }

        /// <summary>
        /// Unpacks the flat 2D saturation LUT into a [hue count, saturation count] matrix for the
        /// table. Entry (i, j) comes from index i times the saturation count plus j; with 16
        /// saturation entries, hue row 3 starts at index 48.
        /// </summary>
        public void UpdateSatLutTab()
        {
            this.Cursor = Cursors.Wait;
            uint nHue1DLutCount = m_model.Data.RegionData.ParameterBase.GetLutCount(hue_sat_lut_type.hue_1d);
            uint nSat1DLutCount = m_model.Data.RegionData.ParameterBase.GetLutCount(hue_sat_lut_type.sat_1d);
            Parameter SatParam = m_model.Data.RegionData.ParameterBase.GetLut(hue_sat_lut_type.sat_2d);
            float[,] SatValues = new float[nHue1DLutCount, nSat1DLutCount];

            for (uint i = 0; i < nHue1DLutCount; i++)
                for (int j = 0; j < nSat1DLutCount; j++)
                    SatValues[i, j] = (float)SatParam[(int)(i * nSat1DLutCount + j)].Value;

            SatLut.CreateDataTable(SatValues, 36, 22, TextAlignment.Center);
            this.Cursor = null;
        }

        /// <summary>
        /// Same unpacking as UpdateSatLutTab, from the 2D hue LUT into the hue table.
        /// </summary>
        public void UpdateHueLutTab()
        {
            this.Cursor = Cursors.Wait;
            uint nHue1DLutCount = m_model.Data.RegionData.ParameterBase.GetLutCount(hue_sat_lut_type.hue_1d);
            uint nSat1DLutCount = m_model.Data.RegionData.ParameterBase.GetLutCount(hue_sat_lut_type.sat_1d);
            Parameter HueParam = m_model.Data.RegionData.ParameterBase.GetLut(hue_sat_lut_type.hue_2d);
            float[,] HueValues = new float[nHue1DLutCount, nSat1DLutCount];

            for (uint i = 0; i < nHue1DLutCount; i++)
                for (int j = 0; j < nSat1DLutCount; j++)
                    HueValues[i, j] = (float)HueParam[(int)(i * nSat1DLutCount + j)].Value;

            HueLut.CreateDataTable(HueValues, 36, 22, TextAlignment.Center);
            this.Cursor = null;
        }

        /// <summary>
        /// Binds the simulation-tab editors to the region's L start/end A and B parameters and its
        /// Y blend factor; GetLutConfig reads the same five parameters when it builds a preview
        /// configuration.
        /// </summary>
        public void UpdateSimulationTab()
        {
            LStartA.Parameter = m_model.Data.RegionData.ParameterBase.LStartA();
            LEndA.Parameter = m_model.Data.RegionData.ParameterBase.LEndA();
            LStartB.Parameter = m_model.Data.RegionData.ParameterBase.LStartB();
            LEndB.Parameter = m_model.Data.RegionData.ParameterBase.LEndB();
            YOffsetWeight.Parameter = m_model.Data.RegionData.ParameterBase.YBlendFactor();
        }

        public void HSVEventHandlerSelectionChanged(object sender, HueSaturationValue hsv)
        {
        }

        public void HSVEventHandlerMoving(object sender, HueSaturationValue hsv)
        {
        }

        /// <summary>
        /// After a node is dropped, writes the whole plot back into the 2D LUTs and rebuilds both
        /// tables. A null node does nothing.
        /// </summary>
        public void HSVEventHandlerMoved(object sender, HueSaturationValue hsv)
        {
            if (hsv != null)
            {
                // fill 2dLut parameter from HueSatPlot
                Update2DlutFromHueSatPlot();

                UpdateSatLutTab();
                UpdateHueLutTab();
            }
        }

        /// <summary>
        /// When trigger points are added or removed, region data are resynced first. Load then runs
        /// on the dispatcher to collapse the editing column and re-key region data on the UI
        /// thread.
        /// </summary>
        private void TriggerParameterRoot_ArrayCountChanged(object sender, Parameter parameter, int index, bool add)
        {
            SyncModuleDataToParameter();

            Application.Current.Dispatcher.Invoke((Action)(() =>
            {
                Load();
            }));
        }

        public override void OnSessionChanged(ISessionService session)
        {
        }

        /// <summary>
        /// Shows the current region's parameters in a separate window holding a parameter grid. If
        /// a window is still open the click does nothing; a new 300 by 600 window is created and
        /// stored in DataWindow only when there is none or the old one is disposed.
        /// </summary>
        private void buttonRegionData_Click(object sender, RoutedEventArgs e)
        {
            bool windowClosed = true;
            if (m_model.Data.RegionData.DataWindow != null)
            {
                // IsDisposed is non-public on WPF's Window, so it is read through reflection to
                // tell a closed window apart from an open one.
                System.Reflection.PropertyInfo prop = typeof(Window).GetProperty("IsDisposed", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
                windowClosed = (bool)prop.GetValue(m_model.Data.RegionData.DataWindow);

            }
            if(m_model.Data.RegionData.DataWindow == null || windowClosed)
            {
                Window w = new Window();
                m_model.Data.RegionData.DataWindow = w;
                ParameterTreeDataGrid dg = new ParameterTreeDataGrid();
                dg.Parameters = new Parameter[] { m_model.Data.RegionData.RegionParameter };
                w.Content = dg;
                w.Width = 300;
                w.Height = 600;
                w.Show();
            }
        }

        /// <summary>
        /// Moves the LUT around one colour. It reads the original and target hue and saturation
        /// from the text boxes and the neighbor counts from the node boxes, then computes the
        /// nearest LUT node indices and the hue and saturation deltas. The plot's absolute values
        /// go to TwoDLutHelper.Adjust, and the adjusted values go back to the plot and, as deltas,
        /// to the 2D LUTs.
        /// </summary>
        private void buttonAdjustLut_Click(object sender, RoutedEventArgs e)
        {
            TwoDLutHelper mylut = new TwoDLutHelper();
            double hue_org = 0;
            double sat_org = 0;
            double hue_target = 0;
            double sat_target = 0;
            int nHueNodes = 0;
            int nSatNodes = 0;

            hue_org = textBoxOrgHue.Value;
            sat_org = textBoxOrgSat.Value;
            hue_target = textBoxTargetHue.Value;
            sat_target = textBoxTargetSat.Value;

            uint nHue1DLutCount = m_model.Data.RegionData.ParameterBase.GetLutCount(hue_sat_lut_type.hue_1d);
            uint nSat1DLutCount = m_model.Data.RegionData.ParameterBase.GetLutCount(hue_sat_lut_type.sat_1d);

            // If parsing fails, the message is shown and execution continues; a count left
            // unparsed stays 0 and is raised to 1 further down.
            try
            {
                nHueNodes = Convert.ToInt32(textBoxHueNodes.Text);
                nSatNodes = Convert.ToInt32(textBoxSatNodes.Text);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            this.Cursor = Cursors.Wait;

            double sat = sat_org;

            int hue = (int)(hue_org + 0.5);
            // 360 / nHue1DLutCount is unsigned integer division giving the hue step, and adding
            // 0.5 before the int cast rounds to the nearest node. Example: 24 hue entries give a
            // step of 15, so hue 100 gives 6.67 + 0.5, index 7. Saturation is spread over count -
            // 1 steps from 0 to 1: with 16 entries, saturation 0.5 gives 7.5 + 0.5, index 8.
            int hueIndex = (int)(hue_org / (360 / nHue1DLutCount) + 0.5);
            int satIndex = (int)(sat_org / (1.0 / (nSat1DLutCount - 1)) + 0.5);

            string org_pos = "Original H = " + hue_org.ToString() + ", S = " + sat_org.ToString();
            string target_pos = "Target H = " + hue_target.ToString() + ", S = " + sat_target.ToString();
            ChromatixMain.Log(org_pos);
            ChromatixMain.Log(target_pos);

            double satDelta = sat_target - sat_org;
            // Adding 0.5 before the int cast rounds positive deltas to the nearest integer: 10.4
            // becomes 10 and 10.6 becomes 11.
            int nHueDelta = (int)(hue_target - hue_org + 0.5);

            // A delta beyond ±180 is taken the short way round the circle. Original 350 and target
            // 10 give -339; since the original is above 180 it becomes 10 - (-10) + 0.5, so 20.
            // Original 10 and target 350 give 340; since the target is above 180 it becomes 350 -
            // 360 - 10 + 0.5 = -19.5, truncated to -19. If neither hue is above 180, the step
            // stops with a message.
            if (nHueDelta > 180 || nHueDelta < -180)
            {
                if (hue_org > 180)
                    nHueDelta = (int)(hue_target - (hue_org - 360) + 0.5);
                else if (hue_target > 180)
                    nHueDelta = (int)(hue_target - 360 - hue + 0.5);
                else
                {
                    // The wait cursor set above is cleared before each early exit.
                    this.Cursor = null;
                    string strErr = "Hue is out of range: H = " + hue_org.ToString() + ", H1 = " + hue_target.ToString();
                    MessageBox.Show(strErr);
                    return;
                }
            }

            // Both deltas near zero (saturation within ±0.001 and hue 0) would move nothing, so
            // only a message is shown and the LUT stays as it is.
            if (satDelta < 0.001 && satDelta > -0.001 && nHueDelta == 0)
            {
                this.Cursor = null;
                string strErr = "Hue or Saturation delta is out of range: deltaH = " + nHueDelta.ToString() + ", deltaS = " + satDelta.ToString();
                MessageBox.Show(strErr);
            }
            else
            {
                // Adjust always receives at least one node in each direction.
                if (nSatNodes == 0) nSatNodes = 1;
                if (nHueNodes == 0) nHueNodes = 1;
                // Both work arrays are sized [hue count, saturation count] from the 1D LUT counts
                // and filled with the plot's absolute values, so the plot may not have more rows
                // or row entries than those counts.
                double[,] rgfSats = new double[nHue1DLutCount, nSat1DLutCount];
                int[,] ragnHues = new int[nHue1DLutCount, nSat1DLutCount];
                HueSaturation hueSatData = null;
                List<Hue> huelist = null;

                hueSatData = HuePlotControl.HueSatData;
                huelist = hueSatData.HueList;

                #region Collect data

                for (int i = 0; i < huelist.Count; i++)
                {
                    List<HueSaturationValue> li = huelist[i].HueSaturationList;
                    for (int j = 0; j < li.Count; j++)
                    {
                        HueSaturationValue hsv = li[j];

                        ragnHues[i, j] = hsv.ReferenceHue + hsv.DeltaHue;
                        rgfSats[i, j] = hsv.ReferenceSaturation + hsv.DeltaSaturation;
                    }
                }
                #endregion

                // Call Adjust func
                mylut.Adjust(sat, hue, satDelta, nHueDelta, nSatNodes, nHueNodes,
                    hueIndex, satIndex, rgfSats, ragnHues, (int)nHue1DLutCount, (int)nSat1DLutCount, true);

#region Fill parameters
                // Adjust changes rgfSats and ragnHues in place; this loop reads the results back
                // from those arrays, narrowing saturation to float, so the plot nodes hold the new
                // absolute values.
                for (int i = 0; i < huelist.Count; i++)
                {
                    List<HueSaturationValue> li = huelist[i].HueSaturationList;
                    for (int j = 0; j < li.Count; j++)
                    {
                        HueSaturationValue hsv = li[j];

                        hsv.Hue = ragnHues[i, j];
                        hsv.Saturation = (float)rgfSats[i, j];
                    }
                }
#endregion

                // Update ...
                Update2DlutFromHueSatPlot();
                // The call above has already stored the nodes as deltas in the LUTs; both tables
                // are rebuilt from them.
                UpdateSatLutTab();
                UpdateHueLutTab();

                this.Cursor = null;
            }
        }

        /// <summary>
        /// Same adjustment as buttonAdjustLut_Click, driven by arguments: s and h are the original
        /// saturation and hue, s1 and h1 the target. The neighbor counts are not read from the UI
        /// here, so Adjust always receives 1 for both.
        /// </summary>
        public void MoveHSVPt(double s, double h, double s1, double h1)
        {
            int nHueNodes = 0;
            int nSatNodes = 0;

            uint nHue1DLutCount = m_model.Data.RegionData.ParameterBase.GetLutCount(hue_sat_lut_type.hue_1d);
            uint nSat1DLutCount = m_model.Data.RegionData.ParameterBase.GetLutCount(hue_sat_lut_type.sat_1d);

            TwoDLutHelper mylut = new TwoDLutHelper();
            double sat = s;

            int hue = (int)(h + 0.5);
            double satDelta = s1 - s;
            int nHueDelta = (int)(h1 - h + 0.5);
            // Index rounding as in buttonAdjustLut_Click: with 24 hue entries, h = 46 gives 46 /
            // 15 + 0.5 = 3.57, so node 3.
            int hueIndex = (int)(h / (360 / nHue1DLutCount) + 0.5);
            int satIndex = (int)(s / (1.0 / (nSat1DLutCount - 1)) + 0.5);

            string org_pos = "Original H = " + h.ToString() + ", S = " + s.ToString();
            string target_pos = "Target H = " + h1.ToString() + ", S = " + s1.ToString();
            ChromatixFramework.ChromatixMain.Log(org_pos);
            ChromatixFramework.ChromatixMain.Log(target_pos);

            // Same short-way wrap of the hue delta; a pair it cannot wrap shows a message and
            // returns without touching the plot.
            if (nHueDelta > 180 || nHueDelta < -180)
            {
                if (h > 180)
                    nHueDelta = (int)(h1 - (h - 360) + 0.5);
                else if (h1 > 180)
                    nHueDelta = (int)(h1 - 360 - hue + 0.5);
                else
                {
                    this.Cursor = null;
                    string strErr = "Hue is out of range: H = " + h.ToString() + ", H1 = " + h1.ToString();
                    MessageBox.Show(strErr);
                    return;
                }
            }
            // A move too small in both hue and saturation only reports the deltas and leaves the
            // plot and LUTs unchanged.
            if (satDelta < 0.001 && satDelta > -0.001 && nHueDelta == 0)
            {
                this.Cursor = null;
                string strErr = "Hue or Saturation delta is out of range: deltaH = " + nHueDelta.ToString() + ", deltaS = " + satDelta.ToString();
                MessageBox.Show(strErr);
            }
            else
            {
                if (nSatNodes == 0) nSatNodes = 1;
                if (nHueNodes == 0) nHueNodes = 1;
                double[,] rgfSats = new double[nHue1DLutCount, nSat1DLutCount];
                int[,] ragnHues = new int[nHue1DLutCount, nSat1DLutCount];
                HueSaturation hueSatData = null;
                List<Hue> huelist = null;

                hueSatData = HuePlotControl.HueSatData;
                huelist = hueSatData.HueList;

                #region Collect data

                for (int i = 0; i < huelist.Count; i++)
                {
                    List<HueSaturationValue> li = huelist[i].HueSaturationList;
                    for (int j = 0; j < li.Count; j++)
                    {
                        HueSaturationValue hsv = li[j];

                        ragnHues[i, j] = hsv.ReferenceHue + hsv.DeltaHue;
                        rgfSats[i, j] = hsv.ReferenceSaturation + hsv.DeltaSaturation;
                    }
                }
                #endregion

                // Call Adjust func
                mylut.Adjust(sat, hue, satDelta, nHueDelta, nSatNodes, nHueNodes,
                    hueIndex, satIndex, rgfSats, ragnHues, (int)nHue1DLutCount, (int)nSat1DLutCount, true);

                #region Fill parameters
                // The results come back in the arrays passed to Adjust and overwrite the plot's
                // absolute values.
                for (int i = 0; i < huelist.Count; i++)
                {
                    List<HueSaturationValue> li = huelist[i].HueSaturationList;
                    for (int j = 0; j < li.Count; j++)
                    {
                        HueSaturationValue hsv = li[j];

                        hsv.Hue = ragnHues[i, j];
                        hsv.Saturation = (float)rgfSats[i, j];
                    }
                }
                #endregion

                // Update ...
                Update2DlutFromHueSatPlot();
                UpdateSatLutTab();
                UpdateHueLutTab();
            }
        }

        /// <summary>
        /// Each edit of the hue node box is parsed and sent to the plot as its hue neighbor count,
        /// except while the constructor runs. Text that is not an integer, including an empty box
        /// while typing, throws; the message is shown and the plot keeps its old count.
        /// </summary>
        private void textBoxHueNodes_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (!m_bInit)
            {
                TextBox tb = sender as TextBox;

                try
                {
                    int nHueNeighbors = Convert.ToInt32(tb.Text);
                    HuePlotControl.MoveHueNeighbors = nHueNeighbors;
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
        }

        /// <summary>
        /// Same handling for the saturation neighbor count.
        /// </summary>
        private void textBoxSatNodes_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (!m_bInit)
            {
                TextBox tb = sender as TextBox;

                try
                {
                    int nSatNeighbors = Convert.ToInt32(tb.Text);
                    HuePlotControl.MoveSaturationNeighbors = nSatNeighbors;
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
        }

        /// <summary>
        /// Sets every entry of both 2D LUTs to 0 over a hue-count by saturation-count grid, so all
        /// deltas vanish and each plot node equals its reference. Example: 12 hue and 8 saturation
        /// entries clear indices 0 to 95.
        /// </summary>
        public void Reset2DLut()
        {
            uint nHueNeighbors = m_model.Data.RegionData.ParameterBase.GetLutCount(hue_sat_lut_type.hue_1d);
            uint nSatNeighbors = m_model.Data.RegionData.ParameterBase.GetLutCount(hue_sat_lut_type.sat_1d);
            Parameter ph = m_model.Data.RegionData.ParameterBase.GetLut(hue_sat_lut_type.hue_2d);
            Parameter ps = m_model.Data.RegionData.ParameterBase.GetLut(hue_sat_lut_type.sat_2d);

            for (int i = 0; i < nHueNeighbors; i++)
                for (int j = 0; j < nSatNeighbors; j++)
                {
                    ph[(int)(i * nSatNeighbors + j)].Value = 0.0;
                    ps[(int)(i * nSatNeighbors + j)].Value = 0.0;
                }
        }

        /// <summary>
        /// Clears the 2D LUTs, then rebuilds the tables, the simulation tab and the plot axes under
        /// a wait cursor.
        /// </summary>
        private void buttonReset_Click(object sender, RoutedEventArgs e)
        {
            this.Cursor = Cursors.Wait;
            Reset2DLut();
            UpdateSatLutTab();
            UpdateHueLutTab();
            UpdateSimulationTab();
            InitHueSatPlot();

            this.Cursor = null;
        }


        /// <summary>
        /// Fills a TwoDLutHelper config from the current region: the four L boundaries and the Y
        /// blend factor, then the 1D and 2D LUT values as floats. The hue 1D copy always takes
        /// entries 0 to 24. The saturation 1D copy stops at 16 or at the saturation count,
        /// whichever comes first. The 2D copy stops at 384 or at the 2D saturation LUT count, and
        /// that count also bounds the 2D hue copy.
        /// </summary>
        public void GetLutConfig(TwoDLutHelper.Lut2DConfig config)
        {
            uint nHueNeighbors = m_model.Data.RegionData.ParameterBase.GetLutCount(hue_sat_lut_type.hue_1d);
            uint nSatNeighbors = m_model.Data.RegionData.ParameterBase.GetLutCount(hue_sat_lut_type.sat_1d);
            uint lut_2d_size = m_model.Data.RegionData.ParameterBase.GetLutCount(hue_sat_lut_type.sat_2d);

            Parameter ph = m_model.Data.RegionData.ParameterBase.GetLut(hue_sat_lut_type.hue_1d);
            Parameter ps = m_model.Data.RegionData.ParameterBase.GetLut(hue_sat_lut_type.sat_1d);
            Parameter ph2 = m_model.Data.RegionData.ParameterBase.GetLut(hue_sat_lut_type.hue_2d);
            Parameter ps2 = m_model.Data.RegionData.ParameterBase.GetLut(hue_sat_lut_type.sat_2d);

            config.l_boundary_start_a = (float)m_model.Data.RegionData.ParameterBase.LStartA().Value;
            config.l_boundary_start_b = (float)m_model.Data.RegionData.ParameterBase.LStartB().Value;
            config.l_boundary_end_b = (float)m_model.Data.RegionData.ParameterBase.LEndB().Value;
            config.l_boundary_end_a = (float)m_model.Data.RegionData.ParameterBase.LEndA().Value;
            config.y_blend_factor = (float)m_model.Data.RegionData.ParameterBase.YBlendFactor().Value;

            for (int i = 0; i < 25; i++)
            {
                config.lut_1d_h[i] = (float)ph[i].Value;
            }
            for (int i = 0; i < 16 && i < nSatNeighbors; i++)
            {
                config.lut_1d_s[i] = (float)ps[i].Value;
            }
            for (int i = 0; i < 384 && i < lut_2d_size; i++)
            {
                config.lut_2d_h[i] = (float)ph2[i].Value;
                config.lut_2d_s[i] = (float)ps2[i].Value;
            }
        }

        /// <summary>
        /// Runs the current LUT configuration over one image. Channels are rescaled to 10 bits, the
        /// helper is configured with inverse flag 0 and enabled 1, and the image is processed. The
        /// 10-bit arrays are then wrapped in a new JPEG RGB image at 6500 K and shown. A null image
        /// does nothing.
        /// </summary>
        private void PreviewProcess(ChromatixImage image)
        {
            if (image != null)
            {
                ChromatixImageData data = image.GetFirstChromatixImageData();
                ushort[] pCh0 = data.Ch0Data;
                ushort[] pCh1 = data.Ch1Data;
                ushort[] pCh2 = data.Ch2Data;
                ushort[] pCh0_bpp10 = new ushort[pCh0.Length];
                ushort[] pCh1_bpp10 = new ushort[pCh1.Length];
                ushort[] pCh2_bpp10 = new ushort[pCh2.Length];
                int bpp = data.BPP;
                int _shiftBits = 0;

                TwoDLutHelper m_lut = new TwoDLutHelper();
                TwoDLutHelper.Lut2DConfig config = new TwoDLutHelper.Lut2DConfig();
                GetLutConfig(config);
                config.inverse_flag = 0;
                config.enabled = 1;

                // The shift brings samples to 10 bits: 8-bit data shift left by 2 (255 becomes
                // 1020), 12-bit data shift right by 2 (4095 becomes 1023), and 10-bit data are
                // copied unchanged. Only the first crop width times crop height samples are
                // converted; any further entries of the new arrays stay 0.
                _shiftBits = 10 - data.BPP;
                if (_shiftBits >= 0)
                {
                    for (int i = 0; i < (data.ChannelCropWidth * data.ChannelCropHeight); i++)
                    {
                        pCh0_bpp10[i] = (ushort)(pCh0[i] << _shiftBits);
                        pCh1_bpp10[i] = (ushort)(pCh1[i] << _shiftBits);
                        pCh2_bpp10[i] = (ushort)(pCh2[i] << _shiftBits);
                    }
                }
                else if (_shiftBits < 0)
                {
                    _shiftBits = Math.Abs(_shiftBits);
                    for (int i = 0; i < (data.ChannelCropWidth * data.ChannelCropHeight); i++)
                    {
                        pCh0_bpp10[i] = (ushort)(pCh0[i] >> _shiftBits);
                        pCh1_bpp10[i] = (ushort)(pCh1[i] >> _shiftBits);
                        pCh2_bpp10[i] = (ushort)(pCh2[i] >> _shiftBits);
                    }
                }
                // The helper is configured before the inverse configuration is computed and before
                // processing. The output image is built from the arrays handed to ProcessImage, so
                // the processed values are taken from them.
                m_lut.SetConfig(config);
                m_lut.CalInverseLut2dCfg();
                m_lut.ProcessImage(pCh0_bpp10, pCh1_bpp10, pCh2_bpp10, data.ChannelCropWidth, data.ChannelCropHeight, 10);
                m_lut = null;
                ChromatixMain.Log("finished Apply 2DLut");

                // The output name keeps the input's folder and extension and inserts
                // "_2dlut_preview_" plus the current time string, so a.jpg becomes
                // a_2dlut_preview_ followed by the time and .jpg. It is only set as the image
                // path; the image is shown here, not written.
                string filenameOut = Path.Combine(Path.GetDirectoryName(image.FilePath), Path.GetFileNameWithoutExtension(image.FilePath));
                filenameOut = filenameOut + "_2dlut_preview_" + ChromatixMain.GetCurrentTimeString("_") + Path.GetExtension(image.FilePath);
                ChromatixImage save_image = new ChromatixImage(ImageFileFormat.JPEG_RGB, ColorTemperature.ColorTemperature_6500K);
                save_image.AddImage(data.ChannelCropWidth, data.ChannelCropHeight, 10, ImageDataFormat.Auto, pCh0_bpp10, pCh1_bpp10, pCh2_bpp10);
                save_image.FilePath = filenameOut;
                ModuleManager.Instance.ShowImage(Module, save_image, ImageMarkerType.PointOfInterest, true, true);
            }
        }

        /// <summary>
        /// Reuses the cached preview image when there is one; otherwise it opens the file dialog,
        /// whose handler loads an image and runs the preview itself.
        /// </summary>
        private void buttonPreview_Click(object sender, RoutedEventArgs e)
        {
            if (m_model.Data.RegionData.PreviewImage == null)
            {
                buttonPreview_DropDownItemSelected(this, null);
            }
            else
            {
                PreviewProcess(m_model.Data.RegionData.PreviewImage);
            }
        }

        /// <summary>
        /// Asks for an input image and loads it through the ISP service by extension, compared in
        /// lower case so .JPG works too. It caches the image as both the region's image and its
        /// preview image, shows it, and runs PreviewProcess. Cancel or an unsupported extension
        /// returns without processing; a failed load leaves a null image, which PreviewProcess
        /// ignores.
        /// </summary>
        private void buttonPreview_DropDownItemSelected(object sender, DropDownItemSelectedEventArgs e)
        {
            Microsoft.Win32.OpenFileDialog dlg = new Microsoft.Win32.OpenFileDialog();
            dlg.Multiselect = false;
            dlg.Title = "Select 2DLut Input Image";
            dlg.Filter = "Lut2D input file  (*.jpg;*.bmp;*.yuv)|*.jpg;*.bmp;*.yuv";

            if (dlg.ShowDialog() == true)
            {
                string filename = Path.GetExtension(dlg.FileName).ToLower();
                if (filename == ".bmp")
                {
                    m_model.Data.RegionData.Image = Service.ISP.LoadImageByFilename(Module, ImageFileFormat.BMP, ImageType.PreviewImage, m_model.Data.RegionData.RegionParameter, dlg.FileName);
                }
                else if (filename == ".jpg")
                {
                    m_model.Data.RegionData.Image = Service.ISP.LoadImageByFilename(Module, ImageFileFormat.JPEG_RGB, ImageType.PreviewImage, m_model.Data.RegionData.RegionParameter, dlg.FileName);
                }
                else if (filename == ".yuv")
                {
                    m_model.Data.RegionData.Image = Service.ISP.LoadImageByFilename(Module, ImageFileFormat.RAW_YUV_8, ImageType.PreviewImage, m_model.Data.RegionData.RegionParameter, dlg.FileName);
                }
                else
                {
                    MessageBox.Show("format is not supported as input for preview.");
                    return;
                }

                if (m_model.Data.RegionData.Image != null)
                {
                    m_model.Data.RegionData.PreviewImage = m_model.Data.RegionData.Image;
                    Service.ShowImage(Module, m_model.Data.RegionData.Image, ImageMarkerType.PointOfInterest, null, true);
                }
            }
            else
            {
                return;
            }
        
            PreviewProcess(m_model.Data.RegionData.Image);
        }

        /// <summary>
        /// Loads a simulation input through the ISP service in the FLAT_10 format with
        /// FlatYuv420NV21 data, converts it to the block's input bit depth and stores it as the
        /// region image. Nothing changes if the load returns null or the module is not a
        /// _2DLutBlock.
        /// </summary>
        private void buttonSimulate_Click(object sender, RoutedEventArgs e)
        {
            _2DLutBlock block = this.Module as _2DLutBlock;
            ChromatixImage image = Service.ISP.loadImage(Module, ImageFileFormat.FLAT_10, ImageType.PreviewImage,
                m_model.Data.RegionData.RegionParameter, true, true, true, ImageDataFormat.FlatYuv420NV21) as ChromatixImage;

            if (image != null && block != null)
            {
                ushort nBpp = (ushort)(block.InputBpp);
                image.ConvertToBPP(nBpp);

                m_model.Data.RegionData.Image = image;
            }
        }

        /// <summary>
        /// Same as buttonSimulate_Click except for the sixth loadImage argument, false here and
        /// true there.
        /// </summary>
        private void buttonSimulate_DropDownItemSelected(object sender, DropDownItemSelectedEventArgs e)
        {
            _2DLutBlock block = this.Module as _2DLutBlock;
            ChromatixImage image = Service.ISP.loadImage(Module, ImageFileFormat.FLAT_10, ImageType.PreviewImage,
                m_model.Data.RegionData.RegionParameter, true, false, true, ImageDataFormat.FlatYuv420NV21) as ChromatixImage;

            if (image != null && block != null)
            {
                ushort nBpp = (ushort)(block.InputBpp);
                image.ConvertToBPP(nBpp);

                m_model.Data.RegionData.Image = image;
            }
        }

        /// <summary>
        /// Opens an image, shows it with the Adaptometry marker, and keeps the first returned
        /// viewer as the source of the original colour. Synchronization is turned off for that
        /// viewer, and its MarkersChanged event fills the original RGB, hue and saturation boxes.
        /// </summary>
        private void buttonOriginalImage_Click(object sender, RoutedEventArgs e)
        {
            SensorData sensorData = ChromatixMain.Instance?.Project?.CurrentProjectScenario?.SensorData;
            ChromatixImage image = openImage();
            if (image !=null)
            {
                IImageViewer[] imageViewers = ModuleManager.Instance.ShowImage(this.Module, image, ImageMarkerType.Adaptometry, true, false);
                this.m_ImageViewerOrg = imageViewers[0];
                this.m_ImageViewerOrg.AllowSyncronization = false;
                this.m_ImageViewerOrg.MarkersChanged -= new EventHandler(this.ImageView_MarkersChangedOrg);
                this.m_ImageViewerOrg.MarkersChanged += new EventHandler(this.ImageView_MarkersChangedOrg);
            }
        }

        /// <summary>
        /// When a marker is placed on the original image, the pixel at the first point of interest
        /// fills the original R, G and B boxes. Its hue and saturation from RGB2HSV fill the boxes
        /// that buttonAdjustLut_Click reads. Nothing happens for other marker types or when there
        /// are no points.
        /// </summary>
        private void ImageView_MarkersChangedOrg(object sender, EventArgs e)
        {
            if (null == m_ImageViewerOrg)
                return;
            ChromatixImageData vision = m_ImageViewerOrg.ImageData;
            if (vision != null && ImageMarkerType.Adaptometry == m_ImageViewerOrg.Marker)
            {
                System.Windows.Point[] poi = vision.ChannelPOIs;
                if (poi != null && poi.Length > 0)
                {
                    // The point's coordinates are truncated to int before the pixel lookup.
                    PixelData pixelData = vision.GetPixel((int)poi[0].X, (int)poi[0].Y, false);

                    textBoxOrgR.Value =pixelData.R;
                    textBoxOrgG.Value = pixelData.G;
                    textBoxOrgB.Value = pixelData.B;
                    double h = 0, s = 0, l = 0;

                    RGB2HSV(pixelData.R, pixelData.G, pixelData.B, ref h, ref s, ref l);
                    textBoxOrgHue.Value = h;
                    textBoxOrgSat.Value = s;
                }
            }
        }

        /// <summary>
        /// Mirror of buttonOriginalImage_Click, keeping the viewer as the source of the target
        /// colour.
        /// </summary>
        private void buttonTargetImage_Click(object sender, RoutedEventArgs e)
        {
            SensorData sensorData = ChromatixMain.Instance?.Project?.CurrentProjectScenario?.SensorData;
            ChromatixImage image = openImage();
            if (image != null)
            {
                IImageViewer[] imageViewers = ModuleManager.Instance.ShowImage(this.Module, image, ImageMarkerType.Adaptometry, true, false);
                this.m_ImageViewerTarget = imageViewers[0];
                this.m_ImageViewerTarget.AllowSyncronization = false;
                this.m_ImageViewerTarget.MarkersChanged -= new EventHandler(this.ImageView_MarkersChangedTarget);
                this.m_ImageViewerTarget.MarkersChanged += new EventHandler(this.ImageView_MarkersChangedTarget);
            }
        }

        /// <summary>
        /// Mirror of the original-marker handler, filling the target RGB, hue and saturation boxes
        /// instead.
        /// </summary>
        private void ImageView_MarkersChangedTarget(object sender, EventArgs e)
        {
            if (null == m_ImageViewerTarget)
                return;
            ChromatixImageData vision = m_ImageViewerTarget.ImageData;
            if (vision != null && ImageMarkerType.Adaptometry == m_ImageViewerTarget.Marker)
            {
                System.Windows.Point[] poi = vision.ChannelPOIs;
                if (poi != null && poi.Length > 0)
                {
                    PixelData pixelData = vision.GetPixel((int)poi[0].X, (int)poi[0].Y, false);

                    textBoxTargetR.Value = pixelData.R;
                    textBoxTargetG.Value = pixelData.G;
                    textBoxTargetB.Value = pixelData.B;
                    double h = 0, s = 0, l = 0;

                    RGB2HSV(pixelData.R, pixelData.G, pixelData.B, ref h, ref s, ref l);
                    textBoxTargetHue.Value = h;
                    textBoxTargetSat.Value = s;
                }
            }
        }

        /// <summary>
        /// Shows an open-file dialog and loads the chosen file in the data format that matches its
        /// lower-cased extension. Returns null when the dialog is cancelled, or, after a message,
        /// when the extension is not .bmp, .jpg or .yuv.
        /// </summary>
        private ChromatixImage openImage()
        {
            ChromatixImage image = null;
            Microsoft.Win32.OpenFileDialog dlg = new Microsoft.Win32.OpenFileDialog();
            dlg.Multiselect = false;
            dlg.Filter = "image file  (*.jpg;*.bmp;*.yuv)|*.jpg;*.bmp;*.yuv";

            if (dlg.ShowDialog() == true)
            {
                string filename = Path.GetExtension(dlg.FileName).ToLower();
                if (filename == ".bmp")
                {
                    image = ChromatixImage.Load(dlg.FileName, null, ImageDataFormat.Rgb, true);
                }
                else if (filename == ".jpg")
                {
                    image = ChromatixImage.Load(dlg.FileName, null, ImageDataFormat.Jpeg_RGB, true);
                }
                else if (filename == ".yuv")
                {
                    image = ChromatixImage.Load(dlg.FileName, null, ImageDataFormat.FlatYuv420NV21, true);
                }
                else
                {
                    MessageBox.Show("format is not supported.");
                    return null;
                }
            }
            return image;
        }

        /// <summary>
        /// Recomputes the original hue and saturation from the three original RGB values; lightness
        /// is discarded.
        /// </summary>
        private void RecalculateHSLOrg()
        {
            double h = 0, s = 0, l = 0;

            RGB2HSV(textBoxOrgR.Value, textBoxOrgG.Value, textBoxOrgB.Value, ref h, ref s, ref l);

            textBoxOrgHue.Value = h;
            textBoxOrgSat.Value = s;
        }

        /// <summary>
        /// Same recomputation for the target boxes.
        /// </summary>
        private void RecalculateHSLTarget()
        {
            double h = 0, s = 0, l = 0;

            RGB2HSV(textBoxTargetR.Value, textBoxTargetG.Value, textBoxTargetB.Value, ref h, ref s, ref l);

            textBoxTargetHue.Value = h;
            textBoxTargetSat.Value = s;
        }

        /// <summary>
        /// Scales each 0..255 component to 0..1 before calling the helper's RGBtoHLS, which returns
        /// the results through the ref arguments. Example: (255, 128, 0) becomes (1.0, 0.502, 0).
        /// The adjust code reads the hue as degrees out of 360 and the saturation as a 0..1
        /// fraction.
        /// </summary>
        private void RGB2HSV(double r, double g, double b, ref double h, ref double s, ref double l)
        {
            TwoDLutHelper m_lut = new TwoDLutHelper();

            double _r = r / 255;
            double _g = g / 255;
            double _b = b / 255;

            m_lut.RGBtoHLS(_r, _g, _b, ref h, ref s, ref l);
        }

        /// <summary>
        /// A change to any original RGB slider recomputes the original hue and saturation; the
        /// target handlers below do the same for the target boxes.
        /// </summary>
        private void textBoxOrgR_ValueChanged(object sender, EventArgs e)
        {
            RecalculateHSLOrg();
        }

        private void textBoxOrgG_ValueChanged(object sender, EventArgs e)
        {
            RecalculateHSLOrg();
        }

        private void textBoxOrgB_ValueChanged(object sender, EventArgs e)
        {
            RecalculateHSLOrg();
        }

        private void textBoxTargetR_ValueChanged(object sender, EventArgs e)
        {
            RecalculateHSLTarget();
        }

        private void textBoxTargetG_ValueChanged(object sender, EventArgs e)
        {
            RecalculateHSLTarget();
        }

        private void textBoxTargetB_ValueChanged(object sender, EventArgs e)
        {
            RecalculateHSLTarget();
        }

#endregion
    }
}
