/*
 * Drives a WPF tuning panel that edits one image-filter module's kernel tables, lookup tables
 * (LUTs), clamping levels and radial gains for a selected trigger region. OnCreate binds the model
 * and the trigger-region editor, then Load resets the view; clicking a region in the trigger
 * editor makes it current in the model and fills the kernel grid, the LUT charts, the clamping
 * sliders and the radial text boxes from that region's parameters. The filter-layer combo box sets
 * FilterLayer, and the layer-specific populate and update methods branch on it to pick Layer 1 or
 * Layer 2 tables and stored adjustments. Moving a LUT slider writes its raw value into ModuleData
 * and asks ParameterBase to rebuild the matching table. Region data is kept in step with the
 * trigger parameters by ID and path, and is saved and restored with session restore points.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Shapes;
using System.Diagnostics;

using RalnoZa;
using ChromatixFramework;

using RALNOZA.WPF.Controls;

namespace ASF
{
    /// <summary>
    /// Interaction logic for ASFView.xaml
    /// </summary>
    public partial class ASFView : ChromatixView
    {
        /// <summary>
        /// Set from Model in OnCreate and null until then, which is why several handlers check it
        /// before use.
        /// </summary>
        private ASFModel m_model;
        //// For spline line control
        ChartLine m_splineActivity = null;
        ChartLine m_splineSharpNess = null;
        ChartLine m_splineDetail = null;
        ChartLine m_splineNegativeGain = null;
        ChartLine m_splineHalo = null;
        /// <summary>
        /// Index of the last single point clicked on the activity spline, used by the Delete key
        /// handler; -1 means no point, and it is reset whenever the activity line is discarded so
        /// it never indexes a line that is gone.
        /// </summary>
        int clickPtIdx = -1;
        /// <summary>
        /// Assigned only in PopulateKernelControls from the selected item's Tag; every branch
        /// compares it against the exact strings "Layer 1" and "Layer 2", so a Tag with any other
        /// text makes PopulateKernelControls throw and makes the other layer branches do nothing.
        /// </summary>
        private string FilterLayer { get; set; } // "Layer 1" or "Layer 2"

        /// <summary>
        /// The nine LUT sliders are created in code rather than markup; each is placed in column 1
        /// of row 0, 1 or 2 of its tab's grid.
        /// </summary>
        private ParameterUpDownSlider m_sliderLUTPostiveBase;
        private ParameterUpDownSlider m_sliderLUTPostiveLow;
        private ParameterUpDownSlider m_sliderLUTPostiveHigh;

        private ParameterUpDownSlider m_sliderLUTGainWeightDetail;
        private ParameterUpDownSlider m_sliderLUTGainWeightNoise;
        private ParameterUpDownSlider m_sliderLUTGainWeightHalo;

        private ParameterUpDownSlider m_sliderLUTNegativeBase;
        private ParameterUpDownSlider m_sliderLUTNegativeLow;
        private ParameterUpDownSlider m_sliderLUTNegativeHigh;

        public ASFView()
        {
            // The tab grids and combo boxes used below are created by the markup, so they exist
            // only after this call.
            InitializeComponent(); // Always called first.

            // Base slider runs 2 to 28; the update method divides by 10, so the scaler passed on
            // runs 0.2 to 2.8 (the default 2 gives 0.2).
            m_sliderLUTPostiveBase = new ParameterUpDownSlider();
            m_sliderLUTPostiveBase.Maximum = 28;
            m_sliderLUTPostiveBase.Minimum = 2;
            m_sliderLUTPostiveBase.SmallChange = 2;
            m_sliderLUTPostiveBase.LargeChange = 5;
            m_sliderLUTPostiveBase.Value = 2;
            m_sliderLUTPostiveBase.Margin = new Thickness(0, 3, 0, 3);
            // Value is set before the handler is attached, so the initial values above do not run
            // UpdateSharpnessGainLUTUI.
            m_sliderLUTPostiveBase.ValueChanged += sliderLUTPostiveBase_ValueChanged;
            this.TabPostiveLut.Children.Add(m_sliderLUTPostiveBase);
            Grid.SetRow(m_sliderLUTPostiveBase, 0);
            Grid.SetColumn(m_sliderLUTPostiveBase, 1);

            m_sliderLUTPostiveLow = new ParameterUpDownSlider();
            // Low runs -30 to 30 and high runs 0 to 30, giving scalers of -3.0 to 3.0 and 0 to 3.0
            // after the division by 10.
            m_sliderLUTPostiveLow.Maximum = 30;
            m_sliderLUTPostiveLow.Minimum = -30;
            m_sliderLUTPostiveLow.SmallChange = 2;
            m_sliderLUTPostiveLow.LargeChange = 5;
            m_sliderLUTPostiveLow.Value = 0;
            m_sliderLUTPostiveLow.Margin = new Thickness(0, 3, 0, 3);
            m_sliderLUTPostiveLow.ValueChanged += sliderLUTPostiveLow_ValueChanged;
            this.TabPostiveLut.Children.Add(m_sliderLUTPostiveLow);
            Grid.SetRow(m_sliderLUTPostiveLow, 1);
            Grid.SetColumn(m_sliderLUTPostiveLow, 1);

            m_sliderLUTPostiveHigh = new ParameterUpDownSlider();
            m_sliderLUTPostiveHigh.Maximum = 30;
            m_sliderLUTPostiveHigh.Minimum = 0;
            m_sliderLUTPostiveHigh.SmallChange = 2;
            m_sliderLUTPostiveHigh.LargeChange = 5;
            m_sliderLUTPostiveHigh.Value = 0;
            m_sliderLUTPostiveHigh.Margin = new Thickness(0, 3, 0, 3);
            m_sliderLUTPostiveHigh.ValueChanged += sliderLUTPostiveHigh_ValueChanged;
            this.TabPostiveLut.Children.Add(m_sliderLUTPostiveHigh);
            Grid.SetRow(m_sliderLUTPostiveHigh, 2);
            Grid.SetColumn(m_sliderLUTPostiveHigh, 1);

            // Gain Weight LUT
            m_sliderLUTGainWeightDetail = new ParameterUpDownSlider();
            // Detail weight runs 5 to 80 and is divided by 10 in UpdateDetailUI, so the default 30
            // is passed on as 3.0.
            m_sliderLUTGainWeightDetail.Maximum = 80;
            m_sliderLUTGainWeightDetail.Minimum = 5;
            m_sliderLUTGainWeightDetail.SmallChange = 5;
            m_sliderLUTGainWeightDetail.LargeChange = 10;
            m_sliderLUTGainWeightDetail.Value = 30;
            m_sliderLUTGainWeightDetail.Margin = new Thickness(0, 3, 0, 3);
            m_sliderLUTGainWeightDetail.ValueChanged += sliderLUTGainWeightDetail;
            this.GainWeightLUT.Children.Add(m_sliderLUTGainWeightDetail);
            Grid.SetRow(m_sliderLUTGainWeightDetail, 0);
            Grid.SetColumn(m_sliderLUTGainWeightDetail, 1);

            m_sliderLUTGainWeightNoise = new ParameterUpDownSlider();
            // Noise and halo weights run 0 to 50 but are divided by 100, so the noise default 5 is
            // passed on as 0.05.
            m_sliderLUTGainWeightNoise.Maximum = 50;
            m_sliderLUTGainWeightNoise.Minimum = 0;
            m_sliderLUTGainWeightNoise.SmallChange = 1;
            m_sliderLUTGainWeightNoise.LargeChange = 5;
            m_sliderLUTGainWeightNoise.Value = 5;
            m_sliderLUTGainWeightNoise.Margin = new Thickness(0, 3, 0, 3);
            m_sliderLUTGainWeightNoise.ValueChanged += sliderLUTGainWeightNoise;
            this.GainWeightLUT.Children.Add(m_sliderLUTGainWeightNoise);
            Grid.SetRow(m_sliderLUTGainWeightNoise, 1);
            Grid.SetColumn(m_sliderLUTGainWeightNoise, 1);

            m_sliderLUTGainWeightHalo = new ParameterUpDownSlider();
            m_sliderLUTGainWeightHalo.Maximum = 50;
            m_sliderLUTGainWeightHalo.Minimum = 0;
            m_sliderLUTGainWeightHalo.SmallChange = 1;
            m_sliderLUTGainWeightHalo.LargeChange = 5;
            m_sliderLUTGainWeightHalo.Value = 0;
            m_sliderLUTGainWeightHalo.Margin = new Thickness(0, 3, 0, 3);
            m_sliderLUTGainWeightHalo.ValueChanged += sliderLUTGainWeightHalo;
            this.GainWeightLUT.Children.Add(m_sliderLUTGainWeightHalo);
            Grid.SetRow(m_sliderLUTGainWeightHalo, 2);
            Grid.SetColumn(m_sliderLUTGainWeightHalo, 1);

            // Negative LUT
            m_sliderLUTNegativeBase = new ParameterUpDownSlider();
            // The negative LUT sliders use the same ranges and steps as the positive ones, and the
            // same divide-by-10 scaling in UpdateNegativeGainLUTUI.
            m_sliderLUTNegativeBase.Maximum = 28;
            m_sliderLUTNegativeBase.Minimum = 2;
            m_sliderLUTNegativeBase.SmallChange = 2;
            m_sliderLUTNegativeBase.LargeChange = 5;
            m_sliderLUTNegativeBase.Value = 2;
            m_sliderLUTNegativeBase.Margin = new Thickness(0, 3, 0, 3);
            m_sliderLUTNegativeBase.ValueChanged += sliderLUTNegativeBase_ValueChanged;
            this.NegativeLUT.Children.Add(m_sliderLUTNegativeBase);
            Grid.SetRow(m_sliderLUTNegativeBase, 0);
            Grid.SetColumn(m_sliderLUTNegativeBase, 1);

            m_sliderLUTNegativeLow = new ParameterUpDownSlider();
            m_sliderLUTNegativeLow.Maximum = 30;
            m_sliderLUTNegativeLow.Minimum = -30;
            m_sliderLUTNegativeLow.SmallChange = 2;
            m_sliderLUTNegativeLow.LargeChange = 5;
            m_sliderLUTNegativeLow.Value = 0;
            m_sliderLUTNegativeLow.Margin = new Thickness(0, 3, 0, 3);
            m_sliderLUTNegativeLow.ValueChanged += sliderLUTNegativeLow_ValueChanged;
            this.NegativeLUT.Children.Add(m_sliderLUTNegativeLow);
            Grid.SetRow(m_sliderLUTNegativeLow, 1);
            Grid.SetColumn(m_sliderLUTNegativeLow, 1);

            m_sliderLUTNegativeHigh = new ParameterUpDownSlider();
            m_sliderLUTNegativeHigh.Maximum = 30;
            m_sliderLUTNegativeHigh.Minimum = 0;
            m_sliderLUTNegativeHigh.SmallChange = 2;
            m_sliderLUTNegativeHigh.LargeChange = 5;
            m_sliderLUTNegativeHigh.Value = 0;
            m_sliderLUTNegativeHigh.Margin = new Thickness(0, 3, 0, 3);
            m_sliderLUTNegativeHigh.ValueChanged += sliderLUTNegativeHigh_ValueChanged;
            this.NegativeLUT.Children.Add(m_sliderLUTNegativeHigh);
            Grid.SetRow(m_sliderLUTNegativeHigh, 2);
            Grid.SetColumn(m_sliderLUTNegativeHigh, 1);

            // Until an item is selected and PopulateKernelControls reads its Tag, FilterLayer is
            // null and every layer branch in this class is skipped.
            comboBoxFilterLayer.SelectedIndex = 0; // defaults to Layer 1
        }

        private void Load()
        {
            // The model keeps its own copy of the layer, so it is pushed again here as well as on
            // each filter-layer selection change.
            m_model.FilterLayer = this.FilterLayer;
            // Width 0 hides the LUT column; it is shown again only when a trigger region is
            // clicked, so no LUT editor is visible before a region is current.
            this.Column2.Width = new GridLength(0);
            // Region data must carry the current trigger parameter IDs before any region is
            // selected, so the remap runs before the controls are reset.
            ReMapModuleDataID();

            comboBoxKernels.Items.Clear();
            ComboBoxItem item = null;
            // These Content strings are matched literally by the switch statements in
            // GetLayer1FilterParameter and GetLayer2FilterParameter, so any change here must be
            // made there too.
            item = new ComboBoxItem(); item.Content = "HPF Symmetric Coeff"; comboBoxKernels.Items.Add(item);
            item = new ComboBoxItem(); item.Content = "LPF Symmetric Coeff"; comboBoxKernels.Items.Add(item);
            item = new ComboBoxItem(); item.Content = "Activity Band Pass Coeff"; comboBoxKernels.Items.Add(item);
            comboBoxKernels.SelectedIndex = 0;

            // Clear out the existing plots so they don't exist in memory
            if (this.m_splineActivity != null)
            {
                // Only the activity field is tested, but the other three line fields are cleared
                // too, so after a reload every populate method starts with no previous line to
                // remove.
                this.ChartLUTActivity.RemoveLine(this.m_splineActivity);
                this.ChartLUTSharp.RemoveLine(this.m_splineSharpNess);
                this.m_splineActivity = null;
                clickPtIdx = -1;
                this.m_splineSharpNess = null;

                this.m_splineDetail = null;
                this.m_splineNegativeGain = null;
            }
        }

        public void ReMapModuleDataID()
        {
            // Matches region data to trigger parameters by path and copies each parameter's ID
            // onto the match, the reverse of SyncModuleDataToParameter, which matches by parameter
            // and copies the path.
            Parameter[] triggerRegions = this.Module.ModuleParameter.TriggerRegions;
            RegionData region = null;
            ASFModel model = this.Model as ASFModel;

            foreach (Parameter param in triggerRegions)
            {
                region = model.ModuleData.GetRegionData(param.Path);
                if (region != null)
                {
                    region.ID = param.ID;
                }
                else
                {
                    //Create a new entry and assign the index;
                    model.SetCurrentTriggerParameter(param);
                }
            }
        }

        public void SyncModuleDataToParameter()
        {
            Parameter[] triggerRegions = this.Module.ModuleParameter.TriggerRegions;
            RegionData region = null;
            foreach (Parameter param in triggerRegions)
            {
                //region data already exist, just update the path
                region = m_model.ModuleData.GetRegionData(param);
                if (region != null)
                {
                    region.RegionPath = param.Path;
                }
                else
                {
                    //Create a new entry and assign the index;
                    m_model.SetCurrentTriggerParameter(param);
                }
            }
            //remove invalid region or ID
            List<RegionData> RegionDataList = m_model.ModuleData.RegionDataList;
            // Walks backwards so RemoveAt only shifts entries already checked; for three entries
            // where index 1 is dropped, the old index 2 moves to 1 after it has been visited.
            for (int i = RegionDataList.Count - 1; i >= 0; --i)
            {
                bool bfind = false;
                bfind = Array.Exists(triggerRegions, element => element.ID == RegionDataList[i].ID);
                if (!bfind)
                {
                    RegionDataList.RemoveAt(i);
                }
            }
        }

        public override void OnCreate()
        {
            // Init runs before the trigger root is read, and Load runs last so the reset view sees
            // the initialized model.
            m_model = this.Model as ASFModel;
            m_model.Init();
            if (m_model.TriggerParameterRoot != null)
            {
                this.TriggerPointsEditor.Parameter = m_model.TriggerParameterRoot;
                this.TriggerPointsEditor.IsTuningMode = true;
                // Removing before adding keeps exactly one subscription even if OnCreate runs more
                // than once for the same view.
                TriggerPointsEditor.ButtonClicked -= new RalnoZa.TriggerPointsEditor.ParameterEventHandler(TriggerPointsEditor_ButtonClicked);
                TriggerPointsEditor.ButtonClicked += new RalnoZa.TriggerPointsEditor.ParameterEventHandler(TriggerPointsEditor_ButtonClicked);

                m_model.TriggerParameterRoot.ArrayCountChanged -= new Parameter.ArrayCountChangedEventHandler(TriggerParameterRoot_ArrayCountChanged);
                m_model.TriggerParameterRoot.ArrayCountChanged += new Parameter.ArrayCountChangedEventHandler(TriggerParameterRoot_ArrayCountChanged);
            }
            this.Load();
        }

        private void TriggerParameterRoot_ArrayCountChanged(object sender, Parameter parameter, int index, bool @add)
        {
            // Region data is brought in line with the new trigger list first, then Load runs
            // through Invoke, which waits for the UI thread, because Load touches WPF controls
            // that only their owning thread may use.
            SyncModuleDataToParameter();
            Application.Current.Dispatcher.Invoke(new Action(() =>
                {
                    Load();
                }));
        }

        public override void OnSessionChanged(ChromatixFramework.ISessionService session)
        {
            this.Load();
        }

        public override void OnCreateRestorePoint(IValueStore createPoint)
        {
            var model = Model as ASFModel;
            // Region data is stored under the module's name, and OnLoadRestorePoint reads it back
            // under the same name.
            model.ModuleData.SaveSession(createPoint, this.Module.ModuleName);
        }
        public override void OnLoadRestorePoint(IValueStore loadPoint)
        {
            var model = Model as ASFModel;
            // Restored entries may carry IDs that no longer match the current trigger parameters,
            // so the remap by path runs straight after.
            model.ModuleData.RestoreSession(loadPoint, this.Module.ModuleName); //restore session data
            this.ReMapModuleDataID();                   //restore ID for current
            Application.Current.Dispatcher.Invoke(new Action(() =>
            {
                // The LUT column is collapsed again because the restored data has no region
                // selected in the view; clicking a region reopens it.
                GridLength tempWidth = new GridLength(0);
                Column2.Width = tempWidth;
            }));
        }

        public void ReFreshUI()
        {
        }

        /// <summary>
        /// A null parameter is ignored. Otherwise the region becomes current in the model before
        /// any populate call, because each populate method reads that region's tables through
        /// ParameterBase.
        /// </summary>
        private void TriggerPointsEditor_ButtonClicked(object sender, Parameter p)
        {
            if (p != null)
            {
                this.Column2.Width = GridLength.Auto; // show the Lut area.
                m_model.SetCurrentTriggerParameter(p);
                PopulateKernelControls();
                PopulateLUTs();
                PopulateMisc();

                // Index 0 makes the halo chart show the skin gain LUT for the new region. The
                // index is cleared first so that SelectionChanged fires even if it was already 0.
                this.comboBoxHalo.SelectedIndex = -1;
                this.comboBoxHalo.SelectedIndex = 0;
                // The Loaded handlers are reused to refresh the radial text boxes and sliders for
                // the new region; neither uses its sender or event arguments.
                this.sliderRadialGain_Loaded(this.sliderRadialActivity, null);
                this.sliderRadialActivity_Loaded(this.sliderRadialActivity, null);
            }
        }

        private void buttonLoadImage_Click(object sender, RoutedEventArgs e)
        {
            // Loads a raw reference image for the currently selected trigger region; the model
            // keeps it and the framework displays it with no markers.
            ChromatixImage image = Service.ISP.loadImage(Module, ImageFileFormat.RawReference, ImageType.RES_1080P, m_model.SelectedTriggerParameter, true, false, false, ImageDataFormat.Bayer10LSB);
            if (image != null)
            {
                m_model.SetImage(image);                                
                Service.ShowImage(Module, image, ImageMarkerType.None, true, true);
            }
        }

        private void buttonCalculate_Click(object sender, RoutedEventArgs e)
        {
            // Shows only a success or failure box; any results stay in the model.
            if (this.m_model.CalculateSharpness())
                MessageBox.Show("done");
            else
                MessageBox.Show("fail");
        }

        private void buttonShowData_Click(object sender, RoutedEventArgs e)
        {
            if (m_model.ParameterBase != null)
            {
                // Opens a separate window, not modal, listing the current region's parameter tree;
                // FindResource throws if the brush key is missing from the resources in scope.
                QWindow window = new QWindow();
                ParameterTreeDataGrid dataGrid = new ParameterTreeDataGrid();
                dataGrid.Parameters = new Parameter[] { m_model.ParameterBase.GetParameter() };
                window.Content = dataGrid;
                window.Background = this.FindResource("Brush.ToolbarItem.Normal.Background") as SolidColorBrush;
                window.Title = "Region Data";
                window.Width = 400;
                window.Height = 600;
                window.Show();
            }
        }

        private void buttonSimulate_Click(object sender, RoutedEventArgs e)
        {
            // Simulation needs an image on ParameterBase; without one the user is prompted and
            // nothing runs.
            if (m_model.ParameterBase.Image == null)
            {
                Message.Show("Load image for simulation");
                return;
            }
            ASFBlock block = m_model.Module as ASFBlock;

            // Runs on the module cast to ASFBlock with the current region's trigger parameter.
            block.SetupAndRunSimulation(m_model.ParameterBase.Image, m_model.SelectedTriggerParameter, true);
        }

        private void buttonSigmaLUT_Click(object sender, RoutedEventArgs e)
        {
            if (m_model != null && m_model.ParameterBase != null)
            {
                ASFBlock asfBlock = m_model.Module as ASFBlock;
                // Opens the sigma LUT view with the session's sensor data, the current region's
                // radii and the module, as a separate window, not modal.
                SigmaLUTRNR.SigmaLUTRNRView sigmaView = new SigmaLUTRNR.SigmaLUTRNRView(Service.Session.SensorData, false, m_model.ParameterBase.GetRadii(), m_model.ParameterBase.GetRadiiCount(),
                    (ChromatixFramework.ISPBlockModule)asfBlock, m_model.SelectedTriggerParameter, false);
                sigmaView.Show();
            }
        }

        private void TextBox_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            // Setting Handled to true discards the typed text before it reaches the text box.
            e.Handled = !IsTextAllowed(e.Text);
        }

        private static bool IsTextAllowed(string text)
        {
            // The pattern is not anchored, so text passes if it contains at least one digit or
            // dot: "7" and "." pass, "a" and "-" fail, so a minus sign cannot be typed.
            System.Text.RegularExpressions.Regex regex =
                new System.Text.RegularExpressions.Regex("[\\d.]+");

            return regex.IsMatch(text);
        }

        private void comboBoxKernels_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
        }

        private void comboBoxKernels_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            PopulateKernelControls();
        }

        /// <summary>
        /// PopulateKernelControls must run first because it is the only place FilterLayer is set,
        /// and PopulateLUTs and PopulateMisc read it; the null checks let this run before OnCreate
        /// has set m_model and before the expander field is assigned.
        /// </summary>
        private void comboBoxFilterLayer_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            PopulateKernelControls();
            PopulateLUTs();
            PopulateMisc();
            if (this.expanderLayer != null)
            {
                expanderLayer.Header = FilterLayer + " Tuning";
            }
            if (this.m_model != null)
            {
                this.m_model.FilterLayer = this.FilterLayer;
            }
        }

        private void sliderLUTActivity_ValueChanged(object sender, EventArgs e)
        {
            // Runs when the activity slider moves; the adjustment is stored and the slider is
            // re-ranged around zero.
            this.UpdateActivityLUTUI();
        }

        private void PopulateKernelControls()
        {
            // Every failure here, including an unsupported layer or kernel name, is caught and
            // shown in a message box, so selection handlers never see an exception.
            try
            {
                Parameter filterParameter = null;
                int selectionIndex = comboBoxFilterLayer.SelectedIndex;
                if (selectionIndex >= 0 && this.comboBoxFilterLayer.SelectedItem != null)
                {
                    FilterLayer = (this.comboBoxFilterLayer.SelectedItem as ComboBoxItem).Tag as string;
                    // Hidden by default; only the Layer 1 HPF case turns it back on, so kernel
                    // customization is offered for that table alone.
                    this.buttonCustomizeKernel.Visibility = Visibility.Hidden;
                    switch (this.FilterLayer)
                    {
                        case "Layer 1":
                            filterParameter = GetLayer1FilterParameter();
                            break;
                        case "Layer 2":
                            filterParameter = GetLayer2FilterParameter();
                            break;
                        default:
                            throw new Exception(FilterLayer + " is unsupported at this time");
                    }

                    if (filterParameter != null)
                    {
                        // When no kernel table is found, the grid keeps showing whatever it held
                        // before.
                        this.DataGrid_layer_1_symmetric_coeff_tab.Parameters = new Parameter[] { filterParameter };
                    }
                }
                else
                    throw new Exception("Invalid selection in the 'Filter Layer' combo box");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error");
            }
        }

        private Parameter GetLayer1FilterParameter()
        {
            Parameter filterParameter = null;
            // With no model or no kernel selection this returns null without throwing, while the
            // Layer 2 version throws in the same case.
            ParameterBase parameterbase = this.m_model?.ParameterBase;

            if (parameterbase != null && this.comboBoxKernels.SelectedItem != null)
            {
                var tag = (this.comboBoxKernels.SelectedItem as ComboBoxItem).Content as string;
                switch (tag)
                {
                    case "HPF Symmetric Coeff":
                        filterParameter = parameterbase.GetKernelTables(Kernels.layer_1_hpf_symmetric_coeff_tab);
                        // Kernel customization writes into whatever the grid shows, so the button
                        // is enabled only while the grid holds this table.
                        this.buttonCustomizeKernel.Visibility = Visibility.Visible;
                        break;
                    case "LPF Symmetric Coeff":
                        filterParameter = parameterbase.GetKernelTables(Kernels.layer_1_lpf_symmetric_coeff_tab);
                        break;
                    case "Activity Band Pass Coeff":
                        filterParameter = parameterbase.GetKernelTables(Kernels.layer_1_activity_band_pass_coeff_tab);
                        break;
                    default:
                        throw new Exception(tag + " is unsupported at this time");
                }
            }
            return filterParameter;
        }

        private Parameter GetLayer2FilterParameter()
        {
            Parameter filterParameter = null;
            // A null base or no kernel selection throws here; PopulateKernelControls catches it
            // and shows "Base parameter is null". An unknown kernel name returns null instead.
            ParameterBase parameterbase = this.m_model?.ParameterBase;

            if (parameterbase != null && this.comboBoxKernels.SelectedItem != null)
            {
                var tag = (this.comboBoxKernels.SelectedItem as ComboBoxItem).Content as string;
                switch (tag)
                {
                    case "HPF Symmetric Coeff":
                        filterParameter = parameterbase.GetKernelTables(Kernels.layer_2_hpf_symmetric_coeff_tab);
                        break;
                    case "LPF Symmetric Coeff":
                        filterParameter = parameterbase.GetKernelTables(Kernels.layer_2_lpf_symmetric_coeff_tab);
                        break;
                    case "Activity Band Pass Coeff":
                        filterParameter = parameterbase.GetKernelTables(Kernels.layer_2_activity_band_pass_coeff_tab);
                        break;
                }
            }
            else
                throw new Exception("Base parameter is null");

            return filterParameter;
        }

        /// <summary>
        /// All four populate methods read m_model.ParameterBase without their own check, so this
        /// guard is the only protection when no model is bound.
        /// </summary>
        private void PopulateLUTs()
        {
            if (this.m_model != null)
            {
                this.PopulateActivityLUT();
                this.PopulateGainLUT();
                this.PopulateDetailLUT();
                this.PopulateNegativeGainLUT();
            }
        }

        private void PopulateActivityLUT()
        {
            // The old line is removed and clickPtIdx cleared together so the Delete key cannot act
            // on points of a line that is gone.
            if (this.m_splineActivity != null)
            {
                this.ChartLUTActivity.RemoveLine(this.m_splineActivity);
                this.m_splineActivity = null;
                clickPtIdx = -1;
            }

            ParameterBase parameterbase = m_model.ParameterBase;
            Parameter activityLutTable = null;
            //lut part
            Luts whichLut = Luts.Invalid;
            // With FilterLayer neither value, Luts.Invalid is requested; if that returns null or a
            // non-array, the chart is not rebuilt, but UpdateActivityLUTUI still runs.
            if ("Layer 1" == this.FilterLayer)
            {
                whichLut = Luts.layer_1_activity_normalization_lut;
            }
            else if ("Layer 2" == this.FilterLayer)
            {
                whichLut = Luts.layer_2_activity_normalization_lut;
            }
            activityLutTable = parameterbase.GetLutTables(whichLut);

            if (activityLutTable != null && activityLutTable.IsArray)
            {
                this.ChartLUTActivity.ClearLines();

                // A fixed y-axis of -0.5 to 1.5 leaves margin around 0 to 1 so edited points do
                // not change the scale.
                this.ChartLUTActivity.YMin = -0.5;
                this.ChartLUTActivity.YMax = 1.5;
                this.ChartLUTActivity.YMinType = MinMaxType.Manual;
                this.ChartLUTActivity.YMaxType = MinMaxType.Manual;

                this.m_splineActivity = this.ChartLUTActivity.AddLine(LineType.Spline, QCColors.Blue, QCColors.Black, "Activity Lut", MarkerType.Circle, 2, null, false);
                this.m_splineActivity.AddPoints(null, null, activityLutTable,
                            null, null, false, activityLutTable.Count, true);
                this.m_splineActivity.XEditable = false;
                this.m_splineActivity.YEditable = true;

                int numDataPts = m_splineActivity.Points.Length;
                // Interior points start with Control off, the first and last are left as AddPoints
                // set them; a single click turns Control on for one point and Delete turns it off
                // again.
                for (int i = 1; i < numDataPts - 1; i++)
                {
                    m_splineActivity.Points[i].Control = false;
                }
            }
            this.UpdateActivityLUTUI();
        }

        private void PopulateGainLUT()
        {
            if (this.m_splineSharpNess != null)
            {
                this.ChartLUTActivity.RemoveLine(this.m_splineSharpNess);
                this.m_splineSharpNess = null;
            }

            ParameterBase parameterbase = m_model.ParameterBase;
            Parameter LutTable = null;
            //lut part
            Luts whichLut = Luts.Invalid;
            // Handlers are detached while the sliders are loaded from the stored values; if they
            // stayed attached, setting Base would call UpdateSharpnessGainLUTUI, which writes the
            // still-stale Low and High slider values over the new layer's stored values and
            // rebuilds the LUT before they are loaded.
            m_sliderLUTPostiveBase.ValueChanged -= sliderLUTPostiveBase_ValueChanged;
            m_sliderLUTPostiveLow.ValueChanged -= sliderLUTPostiveLow_ValueChanged;
            m_sliderLUTPostiveHigh.ValueChanged -= sliderLUTPostiveHigh_ValueChanged;
            if ("Layer 1" == this.FilterLayer)
            {
                whichLut = Luts.layer_1_gain_positive_lut;
                m_sliderLUTPostiveBase.Value = this.m_model.ModuleData.layer_1_gain_positive_base_lut_adj;
                m_sliderLUTPostiveLow.Value = this.m_model.ModuleData.layer_1_gain_positive_low_lut_adj;
                m_sliderLUTPostiveHigh.Value = this.m_model.ModuleData.layer_1_gain_positive_high_lut_adj;
            }
            else if ("Layer 2" == this.FilterLayer)
            {
                whichLut = Luts.layer_2_gain_positive_lut;
                m_sliderLUTPostiveBase.Value = this.m_model.ModuleData.layer_2_gain_positive_base_lut_adj;
                m_sliderLUTPostiveLow.Value = this.m_model.ModuleData.layer_2_gain_positive_low_lut_adj;
                m_sliderLUTPostiveHigh.Value = this.m_model.ModuleData.layer_2_gain_positive_high_lut_adj;
            }
            m_sliderLUTPostiveBase.ValueChanged += sliderLUTPostiveBase_ValueChanged;
            m_sliderLUTPostiveLow.ValueChanged += sliderLUTPostiveLow_ValueChanged;
            m_sliderLUTPostiveHigh.ValueChanged += sliderLUTPostiveHigh_ValueChanged;

            // The table is read after the sliders are loaded but is not regenerated from them, so
            // the chart shows the table as ParameterBase holds it.
            LutTable = parameterbase.GetLutTables(whichLut);

            if (LutTable != null && LutTable.IsArray)
            {
                this.ChartLUTSharp.ClearLines();

                // The positive gain chart uses a fixed 0 to 8 y-axis, as does the negative gain
                // chart.
                this.ChartLUTSharp.YMin = 0;
                this.ChartLUTSharp.YMax = 8;
                this.ChartLUTSharp.YMinType = MinMaxType.Manual;
                this.ChartLUTSharp.YMaxType = MinMaxType.Manual;

                this.m_splineSharpNess = this.ChartLUTSharp.AddLine(LineType.Line, QCColors.Blue, QCColors.Black, "Positive Gain Lut", MarkerType.Circle, 2, null, false);
                this.m_splineSharpNess.AddPoints(null, null, LutTable,
                            null, null, false, LutTable.Count, true);
                this.m_splineSharpNess.XEditable = false;
                this.m_splineSharpNess.YEditable = true;
            }
        }

        private void PopulateDetailLUT()
        {
            if (this.m_splineDetail != null)
            {
                this.ChartLUTdetail.RemoveLine(this.m_splineDetail);
                this.m_splineDetail = null;
            }

            ParameterBase parameterbase = m_model.ParameterBase;
            Parameter LutTable = null;
            //lut part
            Luts whichLut = Luts.Invalid;
            // Detached for the same reason as in PopulateGainLUT: a handler run mid-load would
            // store the other two sliders' stale values for the new layer and rebuild the weight
            // LUT.
            m_sliderLUTGainWeightDetail.ValueChanged -= sliderLUTGainWeightDetail;
            m_sliderLUTGainWeightNoise.ValueChanged -= sliderLUTGainWeightNoise;
            m_sliderLUTGainWeightHalo.ValueChanged -= sliderLUTGainWeightHalo;
            if ("Layer 1" == this.FilterLayer)
            {
                whichLut = Luts.layer_1_gain_weight_lut;
                m_sliderLUTGainWeightDetail.Value = this.m_model.ModuleData.layer_1_gain_weight_detail_lut_adj;
                m_sliderLUTGainWeightNoise.Value = this.m_model.ModuleData.layer_1_gain_weight_noise_lut_adj;
                m_sliderLUTGainWeightHalo.Value = this.m_model.ModuleData.layer_1_gain_weight_halo_lut_adj;
            }
            else if ("Layer 2" == this.FilterLayer)
            {
                whichLut = Luts.layer_2_gain_weight_lut;
                m_sliderLUTGainWeightDetail.Value = this.m_model.ModuleData.layer_2_gain_weight_detail_lut_adj;
                m_sliderLUTGainWeightNoise.Value = this.m_model.ModuleData.layer_2_gain_weight_noise_lut_adj;
                m_sliderLUTGainWeightHalo.Value = this.m_model.ModuleData.layer_2_gain_weight_halo_lut_adj;
            }
            m_sliderLUTGainWeightDetail.ValueChanged += sliderLUTGainWeightDetail;
            m_sliderLUTGainWeightNoise.ValueChanged += sliderLUTGainWeightNoise;
            m_sliderLUTGainWeightHalo.ValueChanged += sliderLUTGainWeightHalo;

            LutTable = parameterbase.GetLutTables(whichLut);

            if (LutTable != null && LutTable.IsArray)
            {
                this.ChartLUTdetail.ClearLines();

                // The gain weight chart is fixed at 0 to 1.2.
                this.ChartLUTdetail.YMin = 0;
                this.ChartLUTdetail.YMax = 1.2;
                this.ChartLUTdetail.YMinType = MinMaxType.Manual;
                this.ChartLUTdetail.YMaxType = MinMaxType.Manual;

                this.m_splineDetail = this.ChartLUTdetail.AddLine(LineType.Line,
                    QCColors.Blue, QCColors.Black, "Gain Weight Lut", MarkerType.Circle, 2, null, false);
                this.m_splineDetail.AddPoints(null, null, LutTable,
                            null, null, false, LutTable.Count, true);
                this.m_splineDetail.XEditable = false;
                this.m_splineDetail.YEditable = true;
            }
        }

        private void PopulateNegativeGainLUT()
        {
            if (m_splineNegativeGain != null)
            {
                this.ChartLUTNeg.RemoveLine(this.m_splineNegativeGain);
                this.m_splineNegativeGain = null;
            }

            ParameterBase parameterbase = m_model.ParameterBase;
            Parameter LutTable = null;
            //lut part
            Luts whichLut = Luts.Invalid;
            // Detached for the same reason as in PopulateGainLUT, so loading one stored value
            // cannot overwrite the other two for the new layer.
            m_sliderLUTNegativeBase.ValueChanged -= sliderLUTNegativeBase_ValueChanged;
            m_sliderLUTNegativeLow.ValueChanged -= sliderLUTNegativeLow_ValueChanged;
            m_sliderLUTNegativeHigh.ValueChanged -= sliderLUTNegativeHigh_ValueChanged;
            if ("Layer 1" == this.FilterLayer)
            {
                whichLut = Luts.layer_1_gain_negative_lut;
                // The stored adjustments are floats and are widened to double for the slider.
                m_sliderLUTNegativeBase.Value = (double)this.m_model.ModuleData.layer_1_gain_negative_base_lut_adj;
                m_sliderLUTNegativeLow.Value = (double)this.m_model.ModuleData.layer_1_gain_negative_low_lut_adj;
                m_sliderLUTNegativeHigh.Value = (double)this.m_model.ModuleData.layer_1_gain_negative_high_lut_adj;
            }
            else if ("Layer 2" == this.FilterLayer)
            {
                whichLut = Luts.layer_2_gain_negative_lut;
                m_sliderLUTNegativeBase.Value = (double)this.m_model.ModuleData.layer_2_gain_negative_base_lut_adj;
                m_sliderLUTNegativeLow.Value = (double)this.m_model.ModuleData.layer_2_gain_negative_low_lut_adj;
                m_sliderLUTNegativeHigh.Value = (double)this.m_model.ModuleData.layer_2_gain_negative_high_lut_adj;
            }
            m_sliderLUTNegativeBase.ValueChanged += sliderLUTNegativeBase_ValueChanged;
            m_sliderLUTNegativeLow.ValueChanged += sliderLUTNegativeLow_ValueChanged;
            m_sliderLUTNegativeHigh.ValueChanged += sliderLUTNegativeHigh_ValueChanged;

            LutTable = parameterbase.GetLutTables(whichLut);

            if (LutTable != null && LutTable.IsArray)
            {
                this.ChartLUTNeg.ClearLines();

                this.ChartLUTNeg.YMin = 0;
                this.ChartLUTNeg.YMax = 8;
                this.ChartLUTNeg.YMinType = MinMaxType.Manual;
                this.ChartLUTNeg.YMaxType = MinMaxType.Manual;

                this.m_splineNegativeGain = this.ChartLUTNeg.AddLine(LineType.Line,
                    QCColors.Blue, QCColors.Black, "Negative Gain Lut", MarkerType.Circle, 2, null, false);
                this.m_splineNegativeGain.AddPoints(null, null, LutTable,
                            null, null, false, LutTable.Count, true);
                this.m_splineNegativeGain.XEditable = false;
                this.m_splineNegativeGain.YEditable = true;
            }
        }

        private void PopulateMisc()
        {
            if (this.m_model != null)
            {
                ParameterBase parameterbase = this.m_model.ParameterBase;
                // Stays -1 when FilterLayer is neither layer, and that value is passed on to the
                // clamping lookups unchanged.
                int layer = -1;
                if ("Layer 1" == this.FilterLayer)
                {
                    layer = 1;
                    // The smoothing-percentage control is shown only for Layer 1 but is bound
                    // below for both layers.
                    this.labelSP.Visibility = Visibility.Visible;
                    this.sliderSP.Visibility = Visibility.Visible;
                }
                else if ("Layer 2" == this.FilterLayer)
                {
                    layer = 2;
                    this.labelSP.Visibility = Visibility.Hidden;
                    this.sliderSP.Visibility = Visibility.Hidden;
                }

                this.sliderPositiveClamping.Parameter = parameterbase.GetPositiveSharpeningLevel(layer);
                this.sliderNegativeClamping.Parameter = parameterbase.GetNegativeSharpeningLevel(layer);
                this.sliderSP.Parameter = parameterbase.GetSmoothingPercentage();
            }
        }

        private void UpdateActivityLUTUI()
        {
            // If FilterLayer is neither layer, both bounds stay 0 and the slider is re-ranged to 0
            // to 1.
            float activityLower = 0.0f;
            float activityUpper = 0.0f;
            if ("Layer 1" == this.FilterLayer)
            {
                // The current slider position is stored as the layer's adjustment before
                // CalculateLutTableRange reports the range used to re-range the slider.
                this.m_model.ModuleData.layer_1_activity_normalization_lut_adj = (float)sliderLUTActivity.Value;
                m_model.ParameterBase.CalculateLutTableRange(Luts.layer_1_activity_normalization_lut, ref activityLower, ref activityUpper);
            }
            else if ("Layer 2" == this.FilterLayer)
            {
                this.m_model.ModuleData.layer_2_activity_normalization_lut_adj = (float)sliderLUTActivity.Value;
                m_model.ParameterBase.CalculateLutTableRange(Luts.layer_2_activity_normalization_lut, ref activityLower, ref activityUpper);
            }

            // The slider is returned to 0 and given the offsets that would move the lower bound to
            // 0 or the upper bound to 1; with lower 0.2 and upper 0.7 the range becomes -0.2 to
            // 0.3.
            sliderLUTActivity.Value = 0;
            sliderLUTActivity.Minimum = -activityLower;
            sliderLUTActivity.Maximum = 1.0 - activityUpper;
        }

        public void UpdateSharpnessGainLUTUI()
        {
            // The raw slider values are stored while the scaled values go to the generator; a base
            // slider at 12 is stored as 12 and passed as 1.2, and a low slider at -30 is passed as
            // -3.0.
            double postiveBaseScaler = m_sliderLUTPostiveBase.Value / 10.0;
            double postiveLowScaler = m_sliderLUTPostiveLow.Value / 10.0;
            double postiveHighScaler = m_sliderLUTPostiveHigh.Value / 10.0;
            if ("Layer 1" == this.FilterLayer)
            {
                this.m_model.ModuleData.layer_1_gain_positive_base_lut_adj = (float)m_sliderLUTPostiveBase.Value;
                this.m_model.ModuleData.layer_1_gain_positive_low_lut_adj = (float)m_sliderLUTPostiveLow.Value;
                this.m_model.ModuleData.layer_1_gain_positive_high_lut_adj = (float)m_sliderLUTPostiveHigh.Value;
                this.m_model.ParameterBase.GenerateLayer1GainLut(postiveBaseScaler, postiveLowScaler, postiveHighScaler);
            }
            else if ("Layer 2" == this.FilterLayer)
            {
                this.m_model.ModuleData.layer_2_gain_positive_base_lut_adj = (float)m_sliderLUTPostiveBase.Value;
                this.m_model.ModuleData.layer_2_gain_positive_low_lut_adj = (float)m_sliderLUTPostiveLow.Value;
                this.m_model.ModuleData.layer_2_gain_positive_high_lut_adj = (float)m_sliderLUTPostiveHigh.Value;
                this.m_model.ParameterBase.GenerateLayer2GainLut(postiveBaseScaler, postiveLowScaler, postiveHighScaler);
            }
        }

        public void UpdateDetailUI()
        {
            // Detail is divided by 10 but noise and halo by 100, so sliders at 30, 5 and 0 pass
            // 3.0, 0.05 and 0.0 to the detail update.
            double gainDetailLutAdj = (m_sliderLUTGainWeightDetail.Value / 10.0);
            double gainNoiseLutAdj = (m_sliderLUTGainWeightNoise.Value / 100.0);
            double gainHaloLutAdj = (m_sliderLUTGainWeightHalo.Value / 100.0);

            if ("Layer 1" == this.FilterLayer)
            {
                this.m_model.ModuleData.layer_1_gain_weight_detail_lut_adj = (float)m_sliderLUTGainWeightDetail.Value;
                this.m_model.ModuleData.layer_1_gain_weight_noise_lut_adj = (float)m_sliderLUTGainWeightNoise.Value;
                this.m_model.ModuleData.layer_1_gain_weight_halo_lut_adj = (float)m_sliderLUTGainWeightHalo.Value;
                this.m_model.ParameterBase.UpdateLayer1Detail(gainDetailLutAdj, gainNoiseLutAdj, gainHaloLutAdj);
            }
            else if ("Layer 2" == this.FilterLayer)
            {
                this.m_model.ModuleData.layer_2_gain_weight_detail_lut_adj = (float)m_sliderLUTGainWeightDetail.Value;
                this.m_model.ModuleData.layer_2_gain_weight_noise_lut_adj = (float)m_sliderLUTGainWeightNoise.Value;
                this.m_model.ModuleData.layer_2_gain_weight_halo_lut_adj = (float)m_sliderLUTGainWeightHalo.Value;
                this.m_model.ParameterBase.UpdateLayer2Detail(gainDetailLutAdj, gainNoiseLutAdj, gainHaloLutAdj);
            }
        }

        public void UpdateNegativeGainLUTUI()
        {
            // Same scaling as the positive gain: a base slider at 28 is stored as 28 and passed as
            // 2.8.
            double negativeBaseScaler = m_sliderLUTNegativeBase.Value / 10.0;
            double negativeLowScaler = m_sliderLUTNegativeLow.Value / 10.0;
            double negativeHighScaler = m_sliderLUTNegativeHigh.Value / 10.0;

            if ("Layer 1" == this.FilterLayer)
            {
                this.m_model.ModuleData.layer_1_gain_negative_base_lut_adj = (float)m_sliderLUTNegativeBase.Value;
                this.m_model.ModuleData.layer_1_gain_negative_low_lut_adj = (float)m_sliderLUTNegativeLow.Value;
                this.m_model.ModuleData.layer_1_gain_negative_high_lut_adj = (float)m_sliderLUTNegativeHigh.Value;
                this.m_model.ParameterBase.GenerateLayer1NegativeGainLut(negativeBaseScaler, negativeLowScaler, negativeHighScaler);
            }
            else if ("Layer 2" == this.FilterLayer)
            {
                this.m_model.ModuleData.layer_2_gain_negative_base_lut_adj = (float)m_sliderLUTNegativeBase.Value;
                this.m_model.ModuleData.layer_2_gain_negative_low_lut_adj = (float)m_sliderLUTNegativeLow.Value;
                this.m_model.ModuleData.layer_2_gain_negative_high_lut_adj = (float)m_sliderLUTNegativeHigh.Value;
                this.m_model.ParameterBase.GenerateLayer2NegativeGainLut(negativeBaseScaler, negativeLowScaler, negativeHighScaler);
            }
        }

        #region --

        /// <summary>
        /// The three positive gain sliders share one update, which reads all three sliders again,
        /// so moving any one rebuilds the whole table.
        /// </summary>
        private void sliderLUTPostiveBase_ValueChanged(object sender, EventArgs e)
        {
            this.UpdateSharpnessGainLUTUI();
        }

        private void sliderLUTPostiveLow_ValueChanged(object sender, EventArgs e)
        {
            this.UpdateSharpnessGainLUTUI();
        }

        private void sliderLUTPostiveHigh_ValueChanged(object sender, EventArgs e)
        {
            this.UpdateSharpnessGainLUTUI();
        }

        /// <summary>
        /// Each gain weight handler rebuilds the weight table from all three weight sliders.
        /// </summary>
        private void sliderLUTGainWeightDetail(object sender, EventArgs e)
        {
            this.UpdateDetailUI();
        }

        private void sliderLUTGainWeightNoise(object sender, EventArgs e)
        {
            this.UpdateDetailUI();
        }

        private void sliderLUTGainWeightHalo(object sender, EventArgs e)
        {
            this.UpdateDetailUI();
        }

        /// <summary>
        /// Each negative gain handler rebuilds the negative table from all three negative sliders.
        /// </summary>
        private void sliderLUTNegativeBase_ValueChanged(object sender, EventArgs e)
        {
            this.UpdateNegativeGainLUTUI();
        }

        private void sliderLUTNegativeLow_ValueChanged(object sender, EventArgs e)
        {
            this.UpdateNegativeGainLUTUI();
        }

        private void sliderLUTNegativeHigh_ValueChanged(object sender, EventArgs e)
        {
            this.UpdateNegativeGainLUTUI();
        }

        #endregion

        /// <summary>
        /// Inverse of sliderRadialGain_ValueChanged: that handler sets element n to exp(n * slider
        /// / 100), so element 1 alone recovers the slider as 100 * ln(element 1); element 1 at
        /// 1.105 gives about 10.
        /// </summary>
        private void sliderRadialGain_Loaded(object sender, RoutedEventArgs e)
        {
            if (m_model != null && m_model.ParameterBase != null)
            {
                ParameterBase parameterbase = m_model.ParameterBase;
                Parameter radialGainArrayParameter = null;

                radialGainArrayParameter = parameterbase.GetLutTables(Luts.radial_gain_adj);
                // Fewer than four elements, or a non-array, leaves the text boxes and slider
                // unchanged.
                if (radialGainArrayParameter.IsArray && radialGainArrayParameter.Count >= 4)
                {
                    this.textBoxRadialGain0.Text = ((float)radialGainArrayParameter[0].Value).ToString();
                    this.textBoxRadialGain1.Text = ((float)radialGainArrayParameter[1].Value).ToString();
                    this.textBoxRadialGain2.Text = ((float)radialGainArrayParameter[2].Value).ToString();
                    this.textBoxRadialGain3.Text = ((float)radialGainArrayParameter[3].Value).ToString();

                    float gain = (float)radialGainArrayParameter[1].Value;
                    double logGain = Math.Log(gain);
                    double logRange = logGain * 100.0;
                    this.sliderRadialGain.Value = logRange;
                }
            }
        }

        /// <summary>
        /// Same inverse mapping as sliderRadialGain_Loaded, applied to the radial activity table.
        /// </summary>
        private void sliderRadialActivity_Loaded(object sender, RoutedEventArgs e)
        {
            if (m_model != null && m_model.ParameterBase != null)
            {
                ParameterBase parameterbase = m_model.ParameterBase;
                Parameter activityGainArrayParameter = null;

                activityGainArrayParameter = parameterbase.GetLutTables(Luts.radial_activity_adj);
                if (activityGainArrayParameter.IsArray && activityGainArrayParameter.Count >= 4)
                {
                    this.textRadialActivity0.Text = ((float)activityGainArrayParameter[0].Value).ToString();
                    this.textRadialActivity1.Text = ((float)activityGainArrayParameter[1].Value).ToString();
                    this.textRadialActivity2.Text = ((float)activityGainArrayParameter[2].Value).ToString();
                    this.textRadialActivity3.Text = ((float)activityGainArrayParameter[3].Value).ToString();

                    float gain = (float)activityGainArrayParameter[1].Value;
                    double logGain = Math.Log(gain);
                    double logRange = logGain * 100.0;
                    this.sliderRadialActivity.Value = logRange;
                }
            }
        }

        private void sliderRadialGain_ValueChanged(object sender, EventArgs e)
        {
            if (this.m_model != null && this.m_model.ParameterBase != null)
            {
                ParameterBase parameterbase = m_model.ParameterBase;
                Parameter radialGainArrayParameter = parameterbase.GetLutTables(Luts.radial_gain_adj);
                if (radialGainArrayParameter.IsArray && radialGainArrayParameter.Count >= 4)
                {
                    // The four elements follow a geometric ramp from 1: a slider at 10 gives 0.1
                    // and elements 1.0, about 1.105, 1.221 and 1.350; a negative slider makes them
                    // fall below 1 instead.
                    double gainConst = (double)this.sliderRadialGain.Value / 100.0;
                    for (int n = 0; n < 4; n++)
                    {
                        // Element 0 is always exp(0) = 1, whatever the slider position.
                        radialGainArrayParameter[n].Value = Math.Exp(n * gainConst);
                    }
                    this.textBoxRadialGain0.Text = ((float)radialGainArrayParameter[0].Value).ToString();
                    this.textBoxRadialGain1.Text = ((float)radialGainArrayParameter[1].Value).ToString();
                    this.textBoxRadialGain2.Text = ((float)radialGainArrayParameter[2].Value).ToString();
                    this.textBoxRadialGain3.Text = ((float)radialGainArrayParameter[3].Value).ToString();
                }
            }
        }

        private void sliderRadialActivity_ValueChanged(object sender, EventArgs e)
        {
            if (this.m_model != null && this.m_model.ParameterBase != null)
            {
                ParameterBase parameterbase = m_model.ParameterBase;
                Parameter radialActivityAdjArrayParameter = parameterbase.GetLutTables(Luts.radial_activity_adj);
                if (radialActivityAdjArrayParameter.IsArray && radialActivityAdjArrayParameter.Count >= 4)
                {
                    // Same geometric ramp as the radial gain, written into the radial activity
                    // table.
                    double gainConst = (double)this.sliderRadialActivity.Value / 100.0;
                    for (int n = 0; n < 4; n++)
                    {
                        radialActivityAdjArrayParameter[n].Value = Math.Exp(n * gainConst);
                    }
                    this.textRadialActivity0.Text = ((float)radialActivityAdjArrayParameter[0].Value).ToString();
                    this.textRadialActivity1.Text = ((float)radialActivityAdjArrayParameter[1].Value).ToString();
                    this.textRadialActivity2.Text = ((float)radialActivityAdjArrayParameter[2].Value).ToString();
                    this.textRadialActivity3.Text = ((float)radialActivityAdjArrayParameter[3].Value).ToString();
                }
            }
        }

        private void ChartLUTActivity_PointsSelected(object sender, ChartPoint[] points)
        {
            // Only a selection of exactly one point is acted on; multi-point or empty selections
            // leave clickPtIdx and the Control flags unchanged.
            if (points == null) return;

            if (points.Length == 1)
            {
                // Index1 is used directly as an index into the activity line's points, so this
                // handler assumes the selected point belongs to that line.
                int pointIndex = points[0].Index1;
                clickPtIdx = pointIndex;
                points[0].Highlight = true;

                if (!this.m_splineActivity.Points[pointIndex].Control)
                {
                    this.m_splineActivity.Points[pointIndex].Control = true;
                }
            }
        }

        private void OnKeyDownHandler(object sender, KeyEventArgs e)
        {
            // Spline toolbar key handlers
            if (e.Key == Key.Delete)
            {
                // Delete turns Control off for the last clicked point; clickPtIdx keeps its value,
                // so pressing Delete again has no further effect.
                if (clickPtIdx != -1)
                    this.m_splineActivity.Points[clickPtIdx].Control = false;
            }
        }

        private void expanderLayer_Loaded(object sender, RoutedEventArgs e)
        {
            // FilterLayer can still be null at load time, in which case the header reads "
            // Tuning".
            expanderLayer.Header = FilterLayer + " Tuning";
        }

        private void comboBoxHalo_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // SelectedIndex -1 is skipped, which is why the trigger editor handler can clear the
            // selection and reselect 0 to force this to run again.
            if (comboBoxHalo.SelectedIndex >= 0 && this.m_model != null)
            {
                if (this.m_splineHalo != null)
                {
                    this.ChartLUTActivity.RemoveLine(this.m_splineHalo);
                    this.m_splineHalo = null;
                }

                ParameterBase parameterbase = m_model.ParameterBase;
                Parameter LutTable = null;
                //lut part
                var tag = (comboBoxHalo.SelectedItem as ComboBoxItem).Tag as string;
                if ("Skin Gain" == tag)
                {
                    LutTable = parameterbase.GetLutTables(Luts.skin_gain);
                }
                else if ("Skin Activity" == tag)
                {
                    LutTable = parameterbase.GetLutTables(Luts.skin_activity);
                }
                else if ("Chroma Positive Gain" == tag)
                {
                    LutTable = parameterbase.GetLutTables(Luts.gain_chroma_positive);
                }
                else if ("Chroma Negative Gain" == tag)
                {
                    LutTable = parameterbase.GetLutTables(Luts.gain_chroma_negative);
                }
                else if ("Contrast Positive Gain" == tag)
                {
                    LutTable = parameterbase.GetLutTables(Luts.gain_contrast_positive);
                }
                else if ("Contrast Negative Gain" == tag)
                {
                    LutTable = parameterbase.GetLutTables(Luts.gain_contrast_negative);
                }

                if (LutTable != null && LutTable.IsArray)
                {
                    this.chartHaloReduction.ClearLines();

                    // Same -0.5 to 1.5 y-axis as the activity chart.
                    this.chartHaloReduction.YMin = -0.5;
                    this.chartHaloReduction.YMax = 1.5;
                    this.chartHaloReduction.YMinType = MinMaxType.Manual;
                    this.chartHaloReduction.YMaxType = MinMaxType.Manual;

                    this.m_splineHalo = this.chartHaloReduction.AddLine(LineType.Spline, QCColors.Blue, QCColors.Black, tag,
                        MarkerType.Circle, 2, null, false);
                    this.m_splineHalo.AddPoints(null, null, LutTable,
                                null, null, false, LutTable.Count, true);
                    this.m_splineHalo.XEditable = false;
                    this.m_splineHalo.YEditable = true;
                }
            }
        }

        private void buttonCustomizeKernel_Click(object sender, RoutedEventArgs e)
        {
            // Builds a fixed-size dialog, centred on the main window, that hosts a kernel
            // generator, with a fresh save subscription for each dialog.
            QWindow win = new QWindow();
            win.Width = 240;
            win.Height = 450;
            win.Title = "Customize Kernel";
            win.ResizeMode = ResizeMode.NoResize;
            win.Owner = Application.Current.MainWindow;
            win.WindowStartupLocation = WindowStartupLocation.CenterOwner;
            var generator = new ASFKernelGenerator();
            generator.SaveButtonClicked += ASFKernelGenerator_SaveButtonClicked;
            win.Content = generator;
            // ShowDialog blocks until the dialog closes; the save handler runs while it is open.
            Application.Current.Dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Normal, new Action(delegate()
            {
                win.ShowDialog();
            }));
        }

        private void ASFKernelGenerator_SaveButtonClicked(object sender, EventArgs e)
        {
            // Any event arguments of another type are ignored.
            var evtArg = e as GeneratedKernelValuesEventArgs;
            if (evtArg != null)
            {
                // Writes into the first child of the kernel grid's first parameter, which holds
                // the Layer 1 HPF table whenever the customize button is visible; KernelValues
                // needs at least as many entries as that child has elements, filled in order.
                var filterParameter = this.DataGrid_layer_1_symmetric_coeff_tab.Parameters[0].Children[0];
                int i = 0;
                foreach (var p in filterParameter)
                {
                    p.Value = evtArg.KernelValues[i];
                    i++;
                }
            }
        }
    }
}
