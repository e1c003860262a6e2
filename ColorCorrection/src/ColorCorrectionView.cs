/*
 * Runs the color correction tuning view. It keeps per-trigger-region data in the model's cc_data
 * in step with the module's trigger parameters. It binds the current region's white balance gains,
 * noise weight, saturation and 3x3 CCM cells to controls, and drives image loading, CCM
 * optimization, preview and simulation. OnCreate or OnSessionChanged takes the model, subscribes
 * to trigger edits and calls Load. Clicking a trigger point selects that region, rebuilds the
 * gamma region list and rebinds the controls, while trigger count changes resync region data and
 * rerun Load on the UI thread. ProcessImage applies the WB gains, the CCM and the selected gamma
 * table in software for preview and simulation.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using System.Windows.Data;

using RalnoZa;

using ChromatixFramework;
using Gamma;

using SplitButton = RalnoZa.SplitButton;
using WhiteBalanceGain = ChromatixFramework.WhiteBalanceGain;

namespace ColorCorrection
{
    public partial class ColorCorrectionView : ChromatixView, IComponentConnector
    {
        /// <summary>
        /// Assigned from Model by OnCreate and OnSessionChanged. The handlers below dereference it
        /// without a null check, so they rely on one of those having run first.
        /// </summary>
        private ColorCorrectionModel m_model;

        // initialize all entities and all event handles.
        public ColorCorrectionView()
        {
            // Builds the named controls declared in markup; everything below touches those
            // controls, so this has to come first.
            InitializeComponent();

            // Starts with the view itself as the data context; BindingControls later replaces it
            // with cc_data once a trigger region has been chosen.
            DataContext = this;
            // Removing before adding leaves exactly one "Open Dialog..." entry in the drop-down,
            // however often this setup runs.
            ButtonLoadImage.Remove("Open Dialog...");
            ButtonLoadImage.Add("Open Dialog...", null);
            // Detaching before attaching keeps at most one subscription, so one click never runs
            // the load handler twice.
            ButtonLoadImage.ButtonClick -= ButtonLoadImage_Click;
            ButtonLoadImage.ButtonClick += ButtonLoadImage_Click;

            // The drop-down path always reloads. It passes false as the sixth argument to
            // loadImage, where the plain button click passes true.
            ButtonLoadImage.DropDownItemSelected -= ButtonLoadImage_DropDownItemSelected;
            ButtonLoadImage.DropDownItemSelected += ButtonLoadImage_DropDownItemSelected;

            // The flat-field button is wired the same way as the input image button, but its
            // handlers store into FFImage instead of InputImage.
            ButtonLoadFlatImage.Remove("Open Dialog...");
            ButtonLoadFlatImage.Add("Open Dialog...", null);
            ButtonLoadFlatImage.ButtonClick -= ButtonLoadFlatImage_Loaded;
            ButtonLoadFlatImage.ButtonClick += ButtonLoadFlatImage_Loaded;

            ButtonLoadFlatImage.DropDownItemSelected -= ButtonLoadFlatImage_DropDownItemSelected;
            ButtonLoadFlatImage.DropDownItemSelected += ButtonLoadFlatImage_DropDownItemSelected;
        }

        // hide gamma region advance tuning clum.
        private void Load()
        {
            // Collapses the advanced column to zero width. TriggerPointsEditor_ButtonClicked
            // widens it to Auto once a region is picked, and OnLoadRestorePoint collapses it
            // again.
            Column2.Width = new GridLength(0);

            ChromatixMain.Log("received Load.");

            // sync datamodule ID with trigger parameter
            ReMapModuleDataID();

            // init all combox list
            comboBoxCCTSelection.Items.Clear();
            // Clearing before refilling matters because Load runs again on every trigger count
            // change and session change; without it the items would pile up. comboBoxGamma is
            // emptied here and is refilled only by SyncGammaRegions.
            comboBoxTransformType.Items.Clear();
            comboBoxGamma.Items.Clear();

            ComboBoxItem item = null;

            // Each CCT item stores an Illum in Tag, and GetCCTSelectionIndex and GetSelectedCCT
            // cast Tag back to Illum. The insertion order fixes the combo index: D75=0, D65=1,
            // H=2, TL84=3, A=4.
            item = new ComboBoxItem();
            item.Content = "D75";
            item.Tag = Illum.D75;
            comboBoxCCTSelection.Items.Add(item);

            item = new ComboBoxItem();
            item.Content = "D65";
            item.Tag = Illum.D65;
            comboBoxCCTSelection.Items.Add(item);

            item = new ComboBoxItem();
            item.Content = "H";
            item.Tag = Illum.H;
            comboBoxCCTSelection.Items.Add(item);

            item = new ComboBoxItem();
            item.Content = "TL84";
            item.Tag = Illum.TL84;
            comboBoxCCTSelection.Items.Add(item);

            item = new ComboBoxItem();
            item.Content = "A";
            item.Tag = Illum.A;
            comboBoxCCTSelection.Items.Add(item);

            // Transform items store an RGBType in Tag. GetTransFormType unboxes it as int, and
            // comboBoxTransformType_DropDownClosed compares it against RGBType.CUSTOM.
            item = new ComboBoxItem();
            item.Content = "SRGB";
            item.Tag = RGBType.SRGB;
            comboBoxTransformType.Items.Add(item);

            item = new ComboBoxItem();
            item.Content = "AdobeRGB";
            item.Tag = RGBType.ADOBE_RGB;
            comboBoxTransformType.Items.Add(item);

            item = new ComboBoxItem();
            item.Content = "BT2020";
            item.Tag = RGBType.BT2020;
            comboBoxTransformType.Items.Add(item);

            item = new ComboBoxItem();
            item.Content = "Custom";
            item.Tag = RGBType.CUSTOM;
            comboBoxTransformType.Items.Add(item);

            // With nothing selected, GetSelectedCCT returns Illum.Invalid and the load handlers
            // refuse to load until the user picks an illuminant. ReFreshUI and BindingControls
            // later select the stored values.
            comboBoxCCTSelection.SelectedIndex = -1;
            comboBoxTransformType.SelectedIndex = -1;

            ChromatixMain.Log("Ended Load.");
            // Logs the current region list so each Load can be traced against the trigger
            // parameters.
            m_model.cc_data.DebugRegionDataList();
        }

        // remap trigger ID, trigger index may be changed by export/import/sort.
        public void ReMapModuleDataID()
        {
            // Pairs region data with trigger parameters by TriggerIndex and copies the parameter's
            // ID into the matching entry, so later lookups by parameter find it. For example,
            // after a sort puts the parameter with ID 7 at TriggerIndex 0, the region data held
            // for index 0 takes ID 7. An index with no region data gets an entry created through
            // SetCurrentTriggerParameter.
            Parameter[] regions = Module.ModuleParameter.TriggerRegions;
            RegionData xChild = null;
            ColorCorrectionModel cc_model = Module.Model as ColorCorrectionModel;

            // step1: Loop all region parameter
            // sync RegionID with TriggerParameter
            foreach (Parameter region in regions)
            {
                xChild = cc_model.cc_data.GetRegionData(region.TriggerIndex);
                if (xChild != null)
                {
                    xChild.ID = region.ID;
                }
                else
                {
                    cc_model.SetCurrentTriggerParameter(region); // create region in moduleData
                }
            }
        }

        // Sync Parameter To ModuleData
        public void SyncModuleDataToParameter()
        {
            // Works in the opposite direction to ReMapModuleDataID. It first matches region data
            // by parameter and rewrites its RegionIdx, then drops region data whose ID no longer
            // belongs to any trigger parameter.
            ChromatixMain.Log("received SyncModuleDataToParameter.");
            m_model.cc_data.DebugRegionDataList();

            Parameter[] regions = Module.ModuleParameter.TriggerRegions;
            RegionData xChild = null;
            ColorCorrectionModel cc_model = Module.Model as ColorCorrectionModel;

            // step1: Loop all region parameter
            // sync Index and ID in case of sort/import/export
            ChromatixMain.Log("sync regions: sync regions with parameter and moduleData");
            foreach (Parameter region in regions)
            {
                // This overload looks the entry up by parameter rather than by index. The found
                // entry takes the parameter's current TriggerIndex, so a re-sorted parameter keeps
                // its data.
                xChild = cc_model.cc_data.GetRegionData(region);
                if (xChild != null)
                {
                    xChild.RegionIdx = region.TriggerIndex;
                    ChromatixMain.Log("sync regions: update moduleData, ID=" + xChild.RegionIdx);
                }
                else
                {
                    cc_model.SetCurrentTriggerParameter(region); // create region in moduleData
                    ChromatixMain.Log("sync regions: add moduleData, ID=" + region.TriggerIndex);
                }
            }

            // step2: validate all region data structure
            List<RegionData> RegionDataList = cc_model.cc_data.RegionDataList;
            ChromatixMain.Log("sync regions: validate " + RegionDataList.Count + " regions with parameter and moduleData");
            // Walks backwards so RemoveAt(i) only shifts entries already visited. For three
            // entries with index 1 stale: i=2 is kept, i=1 is removed, and i=0 is still checked at
            // its original position.
            for (int i = RegionDataList.Count - 1; i >= 0; i--)
            {
                bool exists = false;

                // An entry survives only if some trigger parameter carries the same ID; entries
                // added in step 1 match by construction.
                exists = Array.Exists(regions, element => element.ID == RegionDataList[i].ID);

                if (exists == false)
                {
                    ChromatixMain.Log("sync regions: remove moduleData, idx=" + i + ", id=" + RegionDataList[i].ID);
                    RegionDataList.RemoveAt(i);
                }
            }

            ChromatixMain.Log("Ended SyncModuleDataToParameter.");
            m_model.cc_data.DebugRegionDataList();
        }

        /// <summary>
        /// Called when this module view is being destroyed.
        /// </summary>
        public override void OnDestroy()
        {
            ChromatixMain.Log("received OnDestroy.");

            // Detaches the handlers that OnCreate and OnSessionChanged attached, so a destroyed
            // view stops reacting to trigger clicks and count changes. Clearing Parameter drops
            // the editor's link to the trigger root.
            if (TriggerPointsEditor != null)
            {
                TriggerPointsEditor.ButtonClicked -= TriggerPointsEditor_ButtonClicked;
                TriggerPointsEditor.Parameter = null;
            }

            if (m_model != null)
            {
                if (m_model.TriggerParameterRoot != null)
                {
                    // Removing through a new delegate instance works because delegate equality
                    // compares target object and method.
                    m_model.TriggerParameterRoot.ArrayCountChanged -= new Parameter.ArrayCountChangedEventHandler(TriggerParameterRoot_ArrayCountChanged);
                }
            }

            base.OnDestroy();
        }

        /// <summary>
        /// Called to create a restore point.
        /// </summary>
        /// <param name="createPoint">The restore point object.</param>
        public override void OnCreateRestorePoint(IValueStore createPoint)
        {

            ChromatixMain.Log("received OnCreateRestorePoint.");
            m_model.cc_data.DebugRegionDataList();
            // Stores cc_data under the module name; OnLoadRestorePoint reads it back with the same
            // key.
            m_model.cc_data.SaveSession(createPoint, Module.ModuleName);

            ChromatixMain.Log("received OnCreateRestorePoint.");
            m_model.cc_data.DebugRegionDataList();
        }

        /// <summary>
        /// Called to load a restore point.
        /// </summary>
        /// <param name="loadPoint">The load point object.</param>
        public override void OnLoadRestorePoint(IValueStore loadPoint)
        {
            ChromatixMain.Log("received OnLoadRestorePoint.");
            // After the restore, ReMapModuleDataID re-pairs the restored region data with the
            // current trigger parameters by trigger index, so IDs follow the parameters that exist
            // now.
            m_model.cc_data.RestoreSession(loadPoint, Module.ModuleName);
            ReMapModuleDataID();

            ChromatixMain.Log("received OnCreateRestorePoint.");
            m_model.cc_data.DebugRegionDataList();

            // Invoke runs the control updates on the UI thread and blocks until they finish. The
            // column is collapsed again just as Load does, because no trigger point is selected
            // after a restore.
            Application.Current.Dispatcher.Invoke(new Action(() => {
                ReFreshUI();
                Column2.Width = new GridLength(0);
            }));
        }

        // refresh control on UI thread.
        public void ReFreshUI()
        {
            // Maps the stored values back to combo indices; a value with no matching item gives
            // -1, which clears that combo. The gamma lookup only finds something after
            // SyncGammaRegions has filled the gamma list.
            comboBoxCCTSelection.SelectedIndex = GetCCTSelectionIndex(m_model.cc_data.CCT);
            comboBoxTransformType.SelectedIndex = GetRGBTypeSelectionIndex(m_model.cc_data.RGBTransformType);
            comboBoxGamma.SelectedIndex = GetGammaSelectionIndex(m_model.cc_data.RegionData.GammaIndex);
        }

        /// <summary>
        /// The first click loads a raw image and keeps it in InputImage; later clicks only
        /// redisplay the kept image. A different image is loaded through the drop-down entry.
        /// </summary>
        private void ButtonLoadImage_Click(Object sender, RoutedEventArgs e)
        {
            // Call API to Load Bayer Raw data
            ColorCorrectionBlock cc_Block = this.Module as ColorCorrectionBlock;
            ColorCorrectionModel cc_model = this.Model as ColorCorrectionModel;

            if (cc_model.InputImage == null)
            {
                Illum CCT = GetSelectedCCT();
                if (CCT == Illum.Invalid)
                {
                    MessageBox.Show("please select CCT for input image.");
                    return;
                }

                // here to set it as R=G=B=1 is just a refuse way to avoid preview in debian issue (not notice the order is RGB )
                WhiteBalanceGain.WhiteBalance xWB = ChromatixMain.Instance.WB;
                // The current gains are saved here and written back after the load, so forcing
                // them to 1.0 affects only this load.
                float xR = xWB.R;
                float xG = xWB.G;
                float xB = xWB.B;
                xWB.R = 1.0f;
                xWB.G = 1.0f;
                xWB.B = 1.0f;
                ChromatixImage xImageOut = Service.ISP.loadImage(Module, ImageFileFormat.RAW, ImageType.Raw, m_model.CurrentRegion, true, true, false, ImageDataFormat.RGGB);


                if (xImageOut != null && cc_model != null)
                {
                    // The transform type is read from the combo as an int (0 when none is
                    // selected) and passed with the CCT to InitOptimization.
                    int xTransformType = GetTransFormType();

                    // make sure loaded image is demosaic image
                    ushort bpp = (ushort)cc_Block.InputBpp;
                    // Converts the loaded image to the block's InputBpp, so optimization and
                    // display work at the bit depth the block expects.
                    xImageOut.ConvertToBPP(bpp);
                    cc_model.InputImage = xImageOut;
                    // This path records the CCT on the model; the drop-down path sets InputImage
                    // and calls InitOptimization without setting cc_model.CCT.
                    cc_model.CCT = CCT;
                    m_model.InitOptimization((int)CCT, xTransformType);
                    Service.ShowImage(Module, xImageOut, ImageMarkerType.Clear, true, true);
                }

                xWB.R = xR;
                xWB.G = xG;
                xWB.B = xB;
            }
            else
            {
                // A cached image is shown again without reloading, and the CCT and optimization
                // setup from the first load stay as they were.
                Service.ShowImage(cc_Block, cc_model.InputImage, ImageMarkerType.Clear, true, true);
            }
        }

        /// <summary>
        /// Always reloads and replaces InputImage, whether or not an image is already held, and
        /// reinitializes the optimization with the currently selected CCT and transform type.
        /// </summary>
        private void ButtonLoadImage_DropDownItemSelected(object sender, DropDownItemSelectedEventArgs e)
        {
            Illum CCT = GetSelectedCCT();
            if (CCT == Illum.Invalid)
            {
                MessageBox.Show("please select CCT for input image.");
                return;
            }

            WhiteBalanceGain.WhiteBalance xWB = ChromatixMain.Instance.WB;
            float xR = xWB.R;
            float xG = xWB.G;
            float xB = xWB.B;
            xWB.R = 1.0f;
            xWB.G = 1.0f;
            xWB.B = 1.0f;

            ChromatixImage ImageOut = Service.ISP.loadImage(Module, ImageFileFormat.RAW, ImageType.Raw, m_model.CurrentRegion, true, false, false, ImageDataFormat.RGGB);
            ColorCorrectionModel cc_model = this.Model as ColorCorrectionModel;
            if (ImageOut != null && cc_model != null)
            {
                int xTransformType = GetTransFormType();
                // make sure loaded image is demosaic image
                ColorCorrectionBlock cc_Block = this.Module as ColorCorrectionBlock;
                ushort bpp = (ushort)cc_Block.InputBpp;
                ImageOut.ConvertToBPP(bpp);
                cc_model.InputImage = ImageOut;
                m_model.InitOptimization((int)CCT, xTransformType);
                Service.ShowImage(Module, ImageOut, ImageMarkerType.Clear, true, true);
            }

            xWB.R = xR;
            xWB.G = xG;
            xWB.B = xB;
        }

        /// <summary>
        /// Follows the same caching pattern as the input image button but stores the result in
        /// FFImage. The CCT must be selected, yet it is neither stored nor passed to
        /// InitOptimization.
        /// </summary>
        private void ButtonLoadFlatImage_Loaded(Object sender, RoutedEventArgs e)
        {
            // Call API to Load Bayer Raw data
            ColorCorrectionBlock cc_Block = this.Module as ColorCorrectionBlock;
            ColorCorrectionModel cc_model = this.Model as ColorCorrectionModel;

            if (cc_model.FFImage == null)
            {
                Illum CCT = GetSelectedCCT();
                if (CCT == Illum.Invalid)
                {
                    MessageBox.Show("please select CCT for input image.");
                    return;
                }

                // here to set it as R=G=B=1 is just a refuse way to avoid preview in debian issue (not notice the order is RGB )
                WhiteBalanceGain.WhiteBalance xWB = ChromatixMain.Instance.WB;
                float xR = xWB.R;
                float xG = xWB.G;
                float xB = xWB.B;
                xWB.R = 1.0f;
                xWB.G = 1.0f;
                xWB.B = 1.0f;
                ChromatixImage xImageOut = Service.ISP.loadImage(Module, ImageFileFormat.RAW, ImageType.Flat, m_model.CurrentRegion, true, true, false, ImageDataFormat.RGGB);
                if (xImageOut != null && cc_model != null)
                {
                    // make sure loaded image is demosaic image
                    ushort bpp = (ushort)cc_Block.InputBpp;
                    xImageOut.ConvertToBPP(bpp);
                    cc_model.FFImage = xImageOut;
                    Service.ShowImage(Module, xImageOut, ImageMarkerType.Clear, true, true);
                }

                xWB.R = xR;
                xWB.G = xG;
                xWB.B = xB;
            }
            else
            {
                Service.ShowImage(cc_Block, cc_model.FFImage, ImageMarkerType.Clear, true, true);
            }

        }

        /// <summary>
        /// Always reloads the flat-field image and replaces FFImage, with the gains temporarily
        /// forced to 1.0 as in the other load handlers.
        /// </summary>
        private void ButtonLoadFlatImage_DropDownItemSelected(object sender, DropDownItemSelectedEventArgs e)
        {
            ColorCorrectionBlock cc_Block = this.Module as ColorCorrectionBlock;

            Illum CCT = GetSelectedCCT();
            if (CCT == Illum.Invalid)
            {
                MessageBox.Show("please select CCT for input image.");
                return;
            }

            WhiteBalanceGain.WhiteBalance xWB = ChromatixMain.Instance.WB;
            float xR = xWB.R;
            float xG = xWB.G;
            float xB = xWB.B;
            xWB.R = 1.0f;
            xWB.G = 1.0f;
            xWB.B = 1.0f;
            ChromatixImage ImageOut = Service.ISP.loadImage(Module, ImageFileFormat.RAW, ImageType.Flat, m_model.CurrentRegion, true, false, false, ImageDataFormat.RGGB);
            ColorCorrectionModel cc_model = this.Model as ColorCorrectionModel;
            if (ImageOut != null && cc_model != null)
            {
                // make sure loaded image is demosaic image
                ushort bpp = (ushort)cc_Block.InputBpp;
                ImageOut.ConvertToBPP(bpp);
                cc_model.FFImage = ImageOut;

                Service.ShowImage(Module, ImageOut, ImageMarkerType.Clear, true, true);
            }

            xWB.R = xR;
            xWB.G = xG;
            xWB.B = xB;
        }

        // Invoke when trigger parameter has changed, sync moduleData if triggerParameter changed.
        private void TriggerParameterRoot_ArrayCountChanged(object sender, Parameter parameter, int index, bool add)
        {
            // Fires when trigger regions are added or removed. Region data is resynced first, then
            // Load rebuilds the combos on the UI thread, which leaves their selections at -1.
            ChromatixMain.Log("received TriggerParameterRoot_ArrayCountChanged.");

            SyncModuleDataToParameter();

            // refresh DataGridTreeview on UI thread
            Application.Current.Dispatcher.Invoke(new Action(() => { Load(); }));
        }

        // invoked when user click on trigger parameter dots.
        private void TriggerPointsEditor_ButtonClicked(object sender, Parameter p)
        {
            // A null parameter skips region selection and only refreshes the combos. Order matters
            // for a real point: SetCurrentTriggerParameter must come before BindingControls,
            // because the bindings and CCM cells read the current region in cc_data.
            if(p!=null)
            { 
                ChromatixMain.Log("received TriggerPointsEditor_ButtonClicked.");
                m_model.cc_data.DebugRegionDataList();

                Column2.Width = GridLength.Auto;
                m_model.SetCurrentTriggerParameter(p);
                SyncGammaRegions();
                BindingControls();

                // for presetting lightbox data.
                m_model.cc_data.WBGainR = Service.Session.CurrentProjectScenario.WB.R;
                m_model.cc_data.WBGainG = Service.Session.CurrentProjectScenario.WB.G;
                m_model.cc_data.WBGainB = Service.Session.CurrentProjectScenario.WB.B;
            }

            // BindingControls cleared the gamma selection. This call selects the region's stored
            // GammaIndex in the freshly rebuilt list, along with the CCT and transform type.
            ReFreshUI();
        }

        // Bind all controls with cc_data of currentRegion.
        public void BindingControls()
        {
            // set Global data context  
            DataContext = m_model.cc_data;

            // Each binding names its Source explicitly, so it does not depend on DataContext.
            // TwoWay with PropertyChanged pushes every keystroke into cc_data rather than waiting
            // for focus loss.
            Binding binding = new Binding("WBGainR");
            binding.Source = m_model.cc_data;
            binding.Mode = BindingMode.TwoWay;
            binding.UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged;
            parameterTextboxGainR.SetBinding(TextBox.TextProperty, binding);

            binding = new Binding("WBGainG");
            binding.Source = m_model.cc_data;
            binding.Mode = BindingMode.TwoWay;
            binding.UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged;
            parameterTextboxGainG.SetBinding(TextBox.TextProperty, binding);

            binding = new Binding("WBGainB");
            binding.Source = m_model.cc_data;
            binding.Mode = BindingMode.TwoWay;
            binding.UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged;
            parameterTextboxGainB.SetBinding(TextBox.TextProperty, binding);

            // The slider and checkbox bindings leave UpdateSourceTrigger at the property's
            // default.
            binding = new Binding("NoiseRate");
            binding.Source = m_model.cc_data;
            binding.Mode = BindingMode.TwoWay;
            sliderNoiseWeight.SetBinding(ParameterUpDownSlider.CurrentValueProperty, binding);

            binding = new Binding("Saturation");
            binding.Source = m_model.cc_data;
            binding.Mode = BindingMode.TwoWay;
            sliderSaturation.SetBinding(ParameterUpDownSlider.CurrentValueProperty, binding);

            binding = new Binding("SaturationEnable");
            binding.Source = m_model.cc_data;
            binding.Mode = BindingMode.TwoWay;
            checkBoxTargetSaturation.SetBinding(CheckBox.IsCheckedProperty, binding);

            comboBoxCCTSelection.SelectedIndex = GetCCTSelectionIndex(m_model.cc_data.CCT);
            comboBoxTransformType.SelectedIndex = GetRGBTypeSelectionIndex(m_model.cc_data.RGBTransformType);
            // The gamma selection is cleared here; the click handler's ReFreshUI call then selects
            // the stored gamma region.
            comboBoxGamma.SelectedIndex = -1;

            // The slider is disabled only when IsChecked is exactly false, so an indeterminate
            // (null) checkbox leaves it enabled. The Checked and Unchecked handlers apply the same
            // rule.
            if (checkBoxTargetSaturation.IsChecked == false)
            {
                sliderSaturation.IsEnabled = false;
            }
            else
            {
                sliderSaturation.IsEnabled = true;
            }

            // The CCM cells are laid out row-major, with parameter index = row*3 + column;
            // parameterTextbox12, for example, gets index 1*3+2 = 5.
            parameterTextbox00.Parameter = m_model.cc_data.Region.GetCCMParameter(0);
            parameterTextbox01.Parameter = m_model.cc_data.Region.GetCCMParameter(1);
            parameterTextbox02.Parameter = m_model.cc_data.Region.GetCCMParameter(2);

            parameterTextbox10.Parameter = m_model.cc_data.Region.GetCCMParameter(3);
            parameterTextbox11.Parameter = m_model.cc_data.Region.GetCCMParameter(4);
            parameterTextbox12.Parameter = m_model.cc_data.Region.GetCCMParameter(5);

            parameterTextbox20.Parameter = m_model.cc_data.Region.GetCCMParameter(6);
            parameterTextbox21.Parameter = m_model.cc_data.Region.GetCCMParameter(7);
            parameterTextbox22.Parameter = m_model.cc_data.Region.GetCCMParameter(8);
        }

        // invoked when trigger regions of some module changed.
        public void GammaTriggerRegionChanged(object sender, Parameter parameter, int index, bool add)
        {
            // Rebuilds the gamma region list whenever the gamma block's trigger count changes,
            // which also clears the gamma selection.
            SyncGammaRegions();
        }

        // sync combox gamma data model with gamma block trigger.
        public void SyncGammaRegions()
        {
            int iGammaTriggerCnt = 0;
            ComboBoxItem item = null;

            // get consumer gamma block
            ColorCorrectionBlock cc_Block = m_model.Module as ColorCorrectionBlock;
            // The gamma region list comes from the gamma block of this block's own pipeline, the one GetGammaTable reads.
            ISPBlockModule gamma_isp = cc_Block.GetISPBlock(cc_Block.Pipeline, ISPBlockID.Gamma);
            // The list is cleared first so it always mirrors the gamma block. Without a gamma
            // block it stays empty, and GetGammaSelectionIndex then returns -1.
            comboBoxGamma.Items.Clear();
            if (gamma_isp != null)
            {
                GammaModel gamma_model = gamma_isp.Model as GammaModel;
                // SyncGammaRegions runs on every trigger click and every gamma count change;
                // detaching first keeps a single subscription.
                gamma_isp.ModuleParameter.ArrayCountChanged -= new Parameter.ArrayCountChangedEventHandler(GammaTriggerRegionChanged);
                gamma_isp.ModuleParameter.ArrayCountChanged += new Parameter.ArrayCountChangedEventHandler(GammaTriggerRegionChanged);

                Parameter[] regions = gamma_isp.ModuleParameter.TriggerRegions;
                foreach (Parameter region in regions)
                {
                    // Labels count from 1 while Tag holds the region's TriggerIndex, which is the
                    // value stored as GammaIndex. Regions with TriggerIndex 0 and 1 show as
                    // "Region 1" and "Region 2".
                    iGammaTriggerCnt++;
                    item = new ComboBoxItem();
                    item.Content = "Region " + iGammaTriggerCnt;
                    item.Tag = region.TriggerIndex;
                    comboBoxGamma.Items.Add(item);
                }
                comboBoxGamma.SelectedIndex = -1;
            }
        }

        /// <summary>
        /// A linear search returns the position of the first item whose tag equals cct, or -1 when
        /// none does. The cast assumes every tag is an Illum, as Load sets up.
        /// </summary>
        public int GetCCTSelectionIndex(Illum cct)
        {
            int iIndex = 0;

            foreach (ComboBoxItem item in comboBoxCCTSelection.Items)
            {
                if ((Illum)item.Tag == cct)
                    return iIndex;
                iIndex++;
            }

            return -1;
        }

        /// <summary>
        /// Same search over the transform combo, whose tags Load fills with RGBType values.
        /// </summary>
        public int GetRGBTypeSelectionIndex(RGBType type)
        {
            int iIndex = 0;

            foreach (ComboBoxItem item in comboBoxTransformType.Items)
            {
                if ((RGBType)item.Tag == type)
                    return iIndex;
                iIndex++;
            }

            return -1;
        }

        /// <summary>
        /// Compares against the int TriggerIndex tags set by SyncGammaRegions. Before that list is
        /// built the result is -1.
        /// </summary>
        public int GetGammaSelectionIndex(int gammaRegionIdx)
        {
            int iIndex = 0;

            foreach (ComboBoxItem item in comboBoxGamma.Items)
            {
                if (gammaRegionIdx == (int)item.Tag)
                {
                    return iIndex;
                }
                iIndex++;
            }

            return -1;
        }

        // Called when this module view is being created.
        public override void OnCreate()
        {
            // m_model has to be set before Load, which reads m_model.cc_data. Without a trigger
            // root the editor is not wired, so no region can be selected by clicking.
            m_model = Model as ColorCorrectionModel;
            m_model.Init();

            if (m_model.TriggerParameterRoot != null)
            {
                TriggerPointsEditor.Parameter = m_model.TriggerParameterRoot;
                TriggerPointsEditor.IsTuningMode = true;
                TriggerPointsEditor.ButtonClicked -= TriggerPointsEditor_ButtonClicked;
                TriggerPointsEditor.ButtonClicked += TriggerPointsEditor_ButtonClicked;
                m_model.TriggerParameterRoot.ArrayCountChanged -= new Parameter.ArrayCountChangedEventHandler(TriggerParameterRoot_ArrayCountChanged);
                m_model.TriggerParameterRoot.ArrayCountChanged += new Parameter.ArrayCountChangedEventHandler(TriggerParameterRoot_ArrayCountChanged);
            }
            Load();
        }

        /// <summary>
        /// Called when this module view has a session changed event.
        /// </summary>
        public override void OnSessionChanged(ISessionService session)
        {
            // Repeats the OnCreate setup for the new session's model. Detaching first avoids
            // double handlers when the same trigger root carries over.
            m_model = Model as ColorCorrectionModel;
            m_model.Init();

            if (m_model.TriggerParameterRoot != null)
            {
                TriggerPointsEditor.Parameter = m_model.TriggerParameterRoot;
                TriggerPointsEditor.IsTuningMode = true;
                TriggerPointsEditor.ButtonClicked -= TriggerPointsEditor_ButtonClicked;
                TriggerPointsEditor.ButtonClicked += TriggerPointsEditor_ButtonClicked;
                m_model.TriggerParameterRoot.ArrayCountChanged -= new Parameter.ArrayCountChangedEventHandler(TriggerParameterRoot_ArrayCountChanged);
                m_model.TriggerParameterRoot.ArrayCountChanged += new Parameter.ArrayCountChangedEventHandler(TriggerParameterRoot_ArrayCountChanged);
            }

            Load();
        }

        private void buttonOptimize_Click(object sender, RoutedEventArgs e)
        {
            // Runs the optimization on the model; this handler only logs afterwards and refreshes
            // no controls.
            m_model.CalculateRGB();
            ChromatixMain.Log("finished optimizing CCM.");
        }

        public Illum GetSelectedCCT()
        {
            // Returns Illum.Invalid when nothing is selected; every load handler checks for this
            // before loading.
            if (comboBoxCCTSelection.SelectedIndex != -1 && comboBoxCCTSelection.SelectedItem != null)
            {
                ComboBoxItem cmbItem = comboBoxCCTSelection.SelectedItem as ComboBoxItem;
                return (Illum)cmbItem.Tag;
            }
            return Illum.Invalid;
        }

        public int GetTransFormType()
        {
            // Returns the selected transform tag unboxed as its int value, or 0 when there is no
            // selection.
            if (comboBoxTransformType.SelectedIndex != -1 && comboBoxCCTSelection.SelectedItem != null)
            {
                ComboBoxItem cmbItem = comboBoxTransformType.SelectedItem as ComboBoxItem;
                return (int)cmbItem.Tag;
            }
            return 0;
        }

        /// <summary>
        /// Asks for a BMP, JPG or YUV file and picks the loader format from the lower-cased
        /// extension. It shows the original, then shows the ProcessImage result with WB and CCM
        /// applied. Cancelling the dialog returns without processing.
        /// </summary>
        private void buttonPreview_Click(object sender, RoutedEventArgs e)
        {
            ChromatixImage imageIn = null;
            double[,] ccm_matrix = new double[3, 3];
            ColorCorrectionModel cc_model = this.Model as ColorCorrectionModel;
            cc_model.cc_data.RegionData.GetCCM(ccm_matrix);

            if(imageIn ==null)
            { 
                // Load .yuv / .jpg 
                Microsoft.Win32.OpenFileDialog dlg = new Microsoft.Win32.OpenFileDialog();
                dlg.Multiselect = false;
                dlg.Title = "Select Color Correction Input Image";
                dlg.Filter = "CC input file  (*.jpg;*.bmp;*.yuv)|*.jpg;*.bmp;*.yuv";

                // Display open file dialog box
                if (dlg.ShowDialog() == true)
                {
                    // Get extension
                    string extension = Path.GetExtension(dlg.FileName).ToLower();

                    // Create image object
                    if (extension == ".bmp")
                    {
                        imageIn = Service.ISP.LoadImageByFilename(Module, ImageFileFormat.BMP, ImageType.DarkRef, m_model.CurrentRegion, dlg.FileName);
                    }
                    else if (extension == ".jpg")
                    {
                        imageIn = Service.ISP.LoadImageByFilename(Module, ImageFileFormat.JPG, ImageType.DarkRef, m_model.CurrentRegion, dlg.FileName);
                    }
                    else if (extension == ".yuv")
                    {
                        imageIn = Service.ISP.LoadImageByFilename(Module, ImageFileFormat.YUV, ImageType.DarkRef, m_model.CurrentRegion, dlg.FileName);
                    }
                    else
                    {
                        // The filter can be bypassed by typing a name, so any other extension is
                        // rejected here.
                        MessageBox.Show("format is not supported as input for preview.");
                        return;
                    }

                    if (imageIn != null)
                    {
                        Service.ShowImage(Module, imageIn, ImageMarkerType.Clear, null);
                    }
                }
                else
                {
                    return;
                }

                // ProcessImage returns null when no gamma table matches the region's GammaIndex or
                // when no image was loaded.
                ChromatixImage imageOut = ProcessImage(imageIn);
                ModuleManager.Instance.ShowImage(null, imageOut, ImageMarkerType.Clear, true, true);
            }
        }

        /// <summary>
        /// Copies the first image data's channels 0, 1, 2 as R, G, B into doubles. Unless bApplyCCM
        /// is false it applies the WB gains and the 3x3 CCM, then maps the result through the
        /// region's gamma table at the source bit depth. The output image is named after the input
        /// with "_cc_preview_" and a time string added.
        /// </summary>
        private ChromatixImage ProcessImage(ChromatixImage image, bool bApplyCCM = true )
        {
            ChromatixImage imageOut = null;

            double[,] ccm_matrix = new double[3, 3];
            ColorCorrectionModel cc_model = this.Model as ColorCorrectionModel;
            cc_model.cc_data.RegionData.GetCCM(ccm_matrix);

            if (image != null)
            {
                int sh_bits = 0;

                ushort[] r_data = null;
                ushort[] g_data = null;
                ushort[] b_data = null;

                ushort[] outr = null;
                ushort[] outg = null;
                ushort[] outb = null;

                double[] r2 = null;
                double[] gg2 = null;
                double[] b2 = null;

                double r = 0;
                double gg = 0;
                double b = 0;

                // Every branch below assigns out_bpp, so this starting value never reaches
                // AddImage.
                int out_bpp = ((int)ImageFileFormat.YUV | 8);

                // Only the first image data is used. The output arrays are sized from the channel
                // length, while the copy loops cover the crop area.
                ChromatixImageData firstChannel = image.GetFirstChromatixImageData();
                r_data = firstChannel.Ch0Data;
                g_data = firstChannel.Ch1Data;
                b_data = firstChannel.Ch2Data;

                r2 = new double[r_data.Length];
                gg2 = new double[g_data.Length];
                b2 = new double[b_data.Length];
                outr = new ushort[r_data.Length];
                outg = new ushort[g_data.Length];
                outb = new ushort[b_data.Length];

                // Process
                for (int i = 0; i < firstChannel.ChannelCropWidth * firstChannel.ChannelCropHeight; i++)
                {
                    // Copies the first width*height samples; if the channel arrays are longer, the
                    // extra entries stay 0.
                    r2[i] = r_data[i];
                    gg2[i] = g_data[i];
                    b2[i] = b_data[i];
                }

                if (bApplyCCM)
                {
                    // WB Correction
                    ColorUtils.RGBData wbGain = new ColorUtils.RGBData();
                    // The gains come from the current region's data, not from the scenario white
                    // balance used elsewhere.
                    wbGain.R = cc_model.cc_data.RegionData.WBGainR;
                    wbGain.G = cc_model.cc_data.RegionData.WBGainG;
                    wbGain.B = cc_model.cc_data.RegionData.WBGainB;

                    for (int i = 0; i < r_data.Length; i++)
                    {
                        ColorUtils.ApplyWB(ref r2[i], ref gg2[i], ref b2[i], wbGain, false);
                    }
                    ChromatixMain.Log("finished Apply WB");

                    for (int i = 0; i < r2.Length; i++)
                    {
                        r = r2[i];
                        gg = gg2[i];
                        b = b2[i];

                        // Each output channel is one matrix row dotted with the original (r, gg,
                        // b). The originals are held in locals so later rows don't use
                        // already-updated values. Example: row (1.5, -0.3, -0.2) on (100, 200, 50)
                        // gives 150-60-10 = 80. Negative results are clamped to 0, which keeps the
                        // later table indices non-negative.
                        r2[i] = Math.Max(r * ccm_matrix[0, 0] + gg * ccm_matrix[0, 1] + b * ccm_matrix[0, 2], 0);
                        gg2[i] = Math.Max(r * ccm_matrix[1, 0] + gg * ccm_matrix[1, 1] + b * ccm_matrix[1, 2], 0);
                        b2[i] = Math.Max(r * ccm_matrix[2, 0] + gg * ccm_matrix[2, 1] + b * ccm_matrix[2, 2], 0);
                    }
                    ChromatixMain.Log("finished Apply CCM");
                }

                int[] r_table = null;
                int[] g_table = null;
                int[] b_table = null;

                // The table is chosen by the region's GammaIndex. If any channel table is missing,
                // processing stops with a message and returns null.
                bool ret = cc_model.GetGammaTable(cc_model.cc_data.RegionData.GammaIndex, ref r_table, ref g_table, ref b_table);
                if (!(ret && r_table != null && g_table != null && b_table != null))
                {
                    Message.Show("can not find matching gamma table");
                    return null;
                }

                // For 12-bit input, sh_bits = 12-10 = 2, so every table value is multiplied by 4,
                // which lifts outputs treated as 10-bit to the 12-bit range.
                if (firstChannel.BPP == 12)
                {
                    sh_bits = firstChannel.BPP - 10;
                    if (sh_bits > 0)
                    {
                        for (int i = 0; i < r_table.Length; i++)
                        {
                            r_table[i] = r_table[i] << sh_bits;
                            g_table[i] = g_table[i] << sh_bits;
                            b_table[i] = b_table[i] << sh_bits;
                        }
                    }
                    else
                    {
                        sh_bits = Math.Abs(sh_bits);
                        for (int i = 0; i < r_table.Length; i++)
                        {
                            r_table[i] = r_table[i] >> sh_bits;
                            g_table[i] = g_table[i] >> sh_bits;
                            b_table[i] = b_table[i] >> sh_bits;
                        }
                    }

                    int[] new_r_table = null;
                    int[] new_g_table = null;
                    int[] new_b_table = null;

                    // With 15 points between entries, a 256-entry table expands to 256*15+256 =
                    // 4096 entries, one for every 12-bit value from 0 to 4095.
                    InterpolateGamma(r_table, ref new_r_table, 15);
                    InterpolateGamma(g_table, ref new_g_table, 15);
                    InterpolateGamma(b_table, ref new_b_table, 15);

                    for (int i = 0; i < r2.Length; i++)
                    {
                        // Clamping to 4095 keeps (int)r2[i] inside the 4096-entry lookup table.
                        if (r2[i] > 4095.0)
                        {
                            r2[i] = 4095.0;
                        }
                        if (gg2[i] > 4095.0)
                        {
                            gg2[i] = 4095.0;
                        }
                        if (b2[i] > 4095.0)
                        {
                            b2[i] = 4095.0;
                        }

                        // The cast truncates toward zero, so 1023.9 looks up entry 1023.
                        outr[i] = (UInt16)new_r_table[(int)r2[i]];
                        outg[i] = (UInt16)new_g_table[(int)gg2[i]];
                        outb[i] = (UInt16)new_b_table[(int)b2[i]];
                    }

                    out_bpp = firstChannel.BPP;
                }
                else if (firstChannel.BPP == 14)
                {
                    // For 14-bit input, sh_bits = 4 (a factor of 16) and 63 points give 256*64 =
                    // 16384 entries, one for each value from 0 to 16383.
                    sh_bits = firstChannel.BPP - 10;
                    if (sh_bits > 0)
                    {
                        for (int i = 0; i < r_table.Length; i++)
                        {
                            r_table[i] = r_table[i] << sh_bits;
                            g_table[i] = g_table[i] << sh_bits;
                            b_table[i] = b_table[i] << sh_bits;
                        }
                    }
                    else
                    {
                        sh_bits = Math.Abs(sh_bits);
                        for (int i = 0; i < r_table.Length; i++)
                        {
                            r_table[i] = r_table[i] >> sh_bits;
                            g_table[i] = g_table[i] >> sh_bits;
                            b_table[i] = b_table[i] >> sh_bits;
                        }
                    }

                    int[] new_r_table = null;
                    int[] new_g_table = null;
                    int[] new_b_table = null;

                    InterpolateGamma(r_table, ref new_r_table, 63);
                    InterpolateGamma(g_table, ref new_g_table, 63);
                    InterpolateGamma(b_table, ref new_b_table, 63);

                    for (int i = 0; i < r2.Length; i++)
                    {
                        if (r2[i] > 16383.0)
                        {
                            r2[i] = 16383.0;
                        }
                        if (gg2[i] > 16383.0)
                        {
                            gg2[i] = 16383.0;
                        }
                        if (b2[i] > 16383.0)
                        {
                            b2[i] = 16383.0;
                        }

                        outr[i] = (UInt16)new_r_table[(int)r2[i]];
                        outg[i] = (UInt16)new_g_table[(int)gg2[i]];
                        outb[i] = (UInt16)new_b_table[(int)b2[i]];
                    }

                    out_bpp = firstChannel.BPP;
                }
                else
                {
                    // Other depths are brought down to 8 bits by shifting right by BPP-8; 10-bit
                    // input shifts by 2 and 8-bit by 0. Below 8 bits the shift step is skipped and
                    // the output arrays keep their zeros.
                    sh_bits = firstChannel.BPP - 8;
                    if (sh_bits >= 0)
                    {
                        for (int i = 0; i < firstChannel.ChannelCropWidth * firstChannel.ChannelCropHeight; i++)
                        {
                            outr[i] = (ushort)((ushort)r2[i] >> sh_bits);
                            outg[i] = (ushort)((ushort)gg2[i] >> sh_bits);
                            outb[i] = (ushort)((ushort)b2[i] >> sh_bits);
                        }
                    }

                    for (int i = 0; i < r2.Length; i++)
                    {
                        // Clamping to 255 keeps each index within the first 256 table entries.
                        if (outr[i] > 255)
                        {
                            outr[i] = 255;
                        }
                        if (outg[i] > 255)
                        {
                            outg[i] = 255;
                        }
                        if (outb[i] > 255)
                        {
                            outb[i] = 255;
                        }

                        // Table values are treated as 10-bit, as in the branches above, so >>2
                        // maps them to 8 bits; 1020 becomes 255.
                        outr[i] = (UInt16)(r_table[outr[i]] >> 2);
                        outg[i] = (UInt16)(g_table[outg[i]] >> 2);
                        outb[i] = (UInt16)(b_table[outb[i]] >> 2);
                    }
                    out_bpp = 8;
                }

                // Create image object
                string filename = Path.Combine(Path.GetDirectoryName(image.FilePath), Path.GetFileNameWithoutExtension(image.FilePath));
                // The preview name combines the input's directory, name, "_cc_preview_", a time
                // string and the original extension, so "shot.jpg" becomes
                // "shot_cc_preview_<time>.jpg" next to the input.
                filename = filename + "_cc_preview_" + ChromatixMain.GetCurrentTimeString("_") + Path.GetExtension(image.FilePath);

                // The R, G and B arrays are stored as the three channels of a YUV444 image at
                // out_bpp, and the image is tagged with an invalid color temperature.
                imageOut = new ChromatixImage(ImageFileFormat.JPG, ColorTemperature.Invalid);
                imageOut.AddImage(firstChannel.ChannelCropWidth, firstChannel.ChannelCropHeight, out_bpp, ImageDataFormat.YUV444, outr, outg, outb);
                imageOut.FilePath = filename;
            }

            return imageOut;
        }

        //<summary>
        //Do linear interpolation from each region points to points*(n+1)
        //</summary>
        private void InterpolateGamma(int[] input, ref int[] output, int pts)
        {
            // Each input entry becomes pts+1 outputs: the entry itself plus pts points stepping
            // linearly toward the next entry. Example with pts=15: 100 followed by 116 gives step
            // 16/16 = 1 and outputs 100, 101, …, 115; the next block starts at 116.
            int x = input.Length;
            int regions = pts + 1;
            int n = 0, k = 0;
            double step;
            int out1_size = 0, diff;

            // A 257-entry table is read as 256 entries, so the output length is exactly
            // 256*(pts+1) and the 257th value is never used.
            if (x == 257)
            {
                x = 256;
            }

            // out1_size = x*(pts+1), the index range that the 12- and 14-bit branches look up.
            out1_size = x * pts + x;

            output = new int[out1_size];

            for (int i = 0; i < x && n < out1_size; i++)
            {
                // The last entry has no successor, so it is used as its own endpoint and its block
                // stays flat at that value.
                if (i < x - 1)
                    diff = input[i + 1];
                else
                    diff = input[i];

                // Adding 0.5 before the int cast rounds positive steps to nearest. For a falling
                // table, step*k is negative and the cast truncates toward zero instead.
                step = (diff - input[i]) / (double)(regions);
                output[n++] = input[i];

                for (k = 1; k < regions && n < out1_size; k++)
                {
                    output[n++] = input[i] + (int)(step * k + 0.5);
                }
            }
        }

        /// <summary>
        /// Runs the block's simulation on InputImage for the current region. Only the IPE and BPS
        /// pipelines show a result, and ProcessImage is called with bApplyCCM false, so that image
        /// gets just the gamma lookup and bit-depth conversion.
        /// </summary>
        private void buttonSimulate_Click(object sender, RoutedEventArgs e)
        {
            ColorCorrectionModel cc_model = this.Model as ColorCorrectionModel;
            ColorCorrectionBlock cc_Block = m_model.Module as ColorCorrectionBlock;
            ChromatixImage imageIn = cc_Block.SetupAndRunSimulation(cc_model.InputImage, m_model.CurrentRegion, true);

            if (cc_Block.Pipeline == ParameterConfig.SelectorGroup.IPE ||
                cc_Block.Pipeline == ParameterConfig.SelectorGroup.BPS)
            {
                ChromatixImage outImage = ProcessImage(imageIn, false);
                ModuleManager.Instance.ShowImage(null, outImage, ImageMarkerType.Clear, true, true);
            }
        }

        /// <summary>
        /// Formats that fall between Ch0Ch1Ch2 and YUV444 in enum order are read as three planar
        /// channels. Any other format goes through ChromatixImage.Load with the current sensor and
        /// an RGGB layout.
        /// </summary>
        public ChromatixImage LoadFromRawBuffer(string filename, int Width, int Height, int Bpp, ImageDataFormat Format)
        {
            ChromatixImage image;
            if ((Format >= ImageDataFormat.Ch0Ch1Ch2) && (Format <= ImageDataFormat.YUV444))
            {
                // Output doesn't have a demosaic plates, so manually split the buffer
                ushort[] chanData0 = new ushort[Height * Width];
                ushort[] chanData1 = new ushort[Height * Width];
                ushort[] chanData2 = new ushort[Height * Width];
                ushort[] data = ChromatixImage.ReadFileUShort(filename);
                // ReadChannelData fills its ch0, ch1, ch2 from consecutive planes. Because the
                // arguments are passed as chanData1, chanData2, chanData0, the first plane lands
                // in chanData1, the second in chanData2 and the third in chanData0, and AddImage
                // receives them in 0, 1, 2 order.
                ReadChannelData(data, Bpp, Width, Height, ref chanData1, ref chanData2, ref chanData0);
                image = new ChromatixImage(ImageFileFormat.BMP, ColorTemperature.Invalid);
                image.AddImage(Width, Height, Bpp, Format, chanData0, chanData1, chanData2);
                image.FilePath = filename;
            }
            else
            {
                // The null-conditional gives a null sensor when no ChromatixMain instance exists,
                // and that null is passed on to Load.
                SensorData sensor = ChromatixMain.Instance?.GetCurrentSensor();
                image = ChromatixImage.Load(filename, sensor, ImageDataFormat.RGGB);
            }
            return image;
        }

        ///<summary>
        /// Read file as ushort. 
        /// Buffer ordering is CH0, CH1, CH2    
        ///</summary>
        public static bool ReadChannelData(ushort[] buffer, int bpp, int w, int h, ref ushort[] ch0, ref ushort[] ch1, ref ushort[] ch2)
        {
            // Reads three consecutive planes of w*h samples each from the buffer, so it needs at
            // least 3*w*h values. Any exception, such as a short buffer or small channel arrays,
            // returns false and leaves the channels partly filled.
            try
            {
                int pos = 0;
                int i = 0;
                // Keeps only the low bpp bits of each sample; bpp=10 gives mask 1023, so 0xFFFF
                // reads as 1023.
                ushort mask = (ushort)((1 << bpp) - 1);

                for (i = 0; i < h * w; i++)
                {
                    ch0[i] = (ushort)(buffer[pos++] & mask);
                }

                for (i = 0; i < h * w; i++)
                {
                    ch1[i] = (ushort)(buffer[pos++] & mask);
                }

                for (i = 0; i < h * w; i++)
                {
                    ch2[i] = (ushort)(buffer[pos++] & mask);
                }

                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Reads IsChecked instead of assuming it from the event, so this and the Unchecked handler
        /// share the rule used in BindingControls.
        /// </summary>
        private void checkBoxTargetSaturation_Checked(object sender, RoutedEventArgs e)
        {
            if (checkBoxTargetSaturation.IsChecked == false)
            {
                sliderSaturation.IsEnabled = false;
            }
            else
            {
                sliderSaturation.IsEnabled = true;
            }
        }

        private void checkBoxTargetSaturation_Unchecked(object sender, RoutedEventArgs e)
        {
            if (checkBoxTargetSaturation.IsChecked == false)
            {
                sliderSaturation.IsEnabled = false;
            }
            else
            {
                sliderSaturation.IsEnabled = true;
            }
        }

        private void comboBoxCCTSelection_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ComboBox combo = sender as ComboBox;
            // Load and ReFreshUI can leave SelectedIndex at -1; the guard keeps those changes from
            // writing into cc_data.
            if (combo.SelectedIndex >= 0 && combo.SelectedItem != null)
            {
                ComboBoxItem cmbItem = combo.SelectedItem as ComboBoxItem;
                m_model.cc_data.CCT = (Illum)cmbItem.Tag;
            }
        }

        private void comboBoxGamma_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ComboBox combo_box = sender as ComboBox;
            // Stores the chosen gamma region's TriggerIndex as the current region's GammaIndex,
            // which ProcessImage then uses to fetch the gamma table.
            if (combo_box.SelectedIndex >= 0 && combo_box.SelectedItem != null)
            {
                ComboBoxItem selected_item = combo_box.SelectedItem as ComboBoxItem;
                int gammaRegionIdx = (int)selected_item.Tag;
                m_model.cc_data.RegionData.GammaIndex = gammaRegionIdx;
            }
        }

        private void comboBoxTransformType_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
        }

        private void buttonRegionData_Click(object sender, RoutedEventArgs e)
        {
            // Shows the current trigger region's parameter tree in a separate modeless 800x600
            // window; nothing opens before a region is selected.
            if (m_model.CurrentRegion != null)
            {
                Window window = new Window();
                ParameterTreeDataGrid dataGrid = new ParameterTreeDataGrid();
                dataGrid.Parameters = new Parameter[1] { m_model.CurrentRegion };
                window.Content = dataGrid;
                window.Width = 800;
                window.Height = 600;
                window.Show();
            }
        }

        private void buttonEditGamma_Click(object sender, RoutedEventArgs e)
        {
            // get consumer gamma block
            ColorCorrectionBlock cc_Block = m_model.Module as ColorCorrectionBlock;
            IChromatixModule gamma_isp = cc_Block.GetISPBlock(cc_Block.Pipeline, ISPBlockID.Gamma);
            if (gamma_isp != null)
            {
                // Opens the gamma block's first view. The gamma block of this block's pipeline is
                // the same one that supplies the gamma region list.
                ModuleManager.Instance.ShowView((ChromatixModule)gamma_isp, gamma_isp.Views[0]);
            }
        }

        private unsafe void comboBoxTransformType_DropDownClosed(object sender, EventArgs e)
        {
            ComboBox comboBox = sender as ComboBox;
            // Queued at Background priority, this runs after the higher-priority dispatcher work
            // already pending when the drop-down closes.
            Application.Current.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Background, 
                new Action(() =>
            {
                if (comboBox.SelectedIndex >= 0 && comboBox.SelectedItem != null)
                {
                    ComboBoxItem cmbItem = comboBox.SelectedItem as ComboBoxItem;
                    if ((RGBType)cmbItem.Tag == RGBType.CUSTOM)
                    {
                        // in_xyz2rgb is filled from m_CustRGB2XYZ and in_rgb2xyz from
                        // m_CustXYZ2sRGB, and the copy-back below uses the same pairing, so each
                        // settings matrix returns to itself. Values pass through float on the way
                        // in, so the editor starts from float precision.
                        ColorCorrectionSettings settings = m_model.CCSettings;

                        double[,] in_xyz2rgb = new double[3, 3];
                        double[,] in_rgb2xyz = new double[3, 3];

                        in_xyz2rgb[0, 0] = (float)settings.m_CustRGB2XYZ[0][0];
                        in_xyz2rgb[0, 1] = (float)settings.m_CustRGB2XYZ[0][1];
                        in_xyz2rgb[0, 2] = (float)settings.m_CustRGB2XYZ[0][2];
                        in_xyz2rgb[1, 0] = (float)settings.m_CustRGB2XYZ[1][0];
                        in_xyz2rgb[1, 1] = (float)settings.m_CustRGB2XYZ[1][1];
                        in_xyz2rgb[1, 2] = (float)settings.m_CustRGB2XYZ[1][2];
                        in_xyz2rgb[2, 0] = (float)settings.m_CustRGB2XYZ[2][0];
                        in_xyz2rgb[2, 1] = (float)settings.m_CustRGB2XYZ[2][1];
                        in_xyz2rgb[2, 2] = (float)settings.m_CustRGB2XYZ[2][2];

                        in_rgb2xyz[0, 0] = (float)settings.m_CustXYZ2sRGB[0][0];
                        in_rgb2xyz[0, 1] = (float)settings.m_CustXYZ2sRGB[0][1];
                        in_rgb2xyz[0, 2] = (float)settings.m_CustXYZ2sRGB[0][2];
                        in_rgb2xyz[1, 0] = (float)settings.m_CustXYZ2sRGB[1][0];
                        in_rgb2xyz[1, 1] = (float)settings.m_CustXYZ2sRGB[1][1];
                        in_rgb2xyz[1, 2] = (float)settings.m_CustXYZ2sRGB[1][2];
                        in_rgb2xyz[2, 0] = (float)settings.m_CustXYZ2sRGB[2][0];
                        in_rgb2xyz[2, 1] = (float)settings.m_CustXYZ2sRGB[2][1];
                        in_rgb2xyz[2, 2] = (float)settings.m_CustXYZ2sRGB[2][2];

                        CustomerTrasnformView cust_view = new CustomerTrasnformView(in_xyz2rgb, in_rgb2xyz);
                        cust_view.Owner = Application.Current.MainWindow;
                        // ShowDialog is modal, and GetData runs once the window closes, whatever
                        // ShowDialog returned. The matrices are then written back into the
                        // settings.
                        cust_view.ShowDialog();
                        cust_view.GetData(in_xyz2rgb, in_rgb2xyz);

                        settings.m_CustRGB2XYZ[0][0] = in_xyz2rgb[0, 0];
                        settings.m_CustRGB2XYZ[0][1] = in_xyz2rgb[0, 1];
                        settings.m_CustRGB2XYZ[0][2] = in_xyz2rgb[0, 2];
                        settings.m_CustRGB2XYZ[1][0] = in_xyz2rgb[1, 0];
                        settings.m_CustRGB2XYZ[1][1] = in_xyz2rgb[1, 1];
                        settings.m_CustRGB2XYZ[1][2] = in_xyz2rgb[1, 2];
                        settings.m_CustRGB2XYZ[2][0] = in_xyz2rgb[2, 0];
                        settings.m_CustRGB2XYZ[2][1] = in_xyz2rgb[2, 1];
                        settings.m_CustRGB2XYZ[2][2] = in_xyz2rgb[2, 2];

                        settings.m_CustXYZ2sRGB[0][0] = in_rgb2xyz[0, 0];
                        settings.m_CustXYZ2sRGB[0][1] = in_rgb2xyz[0, 1];
                        settings.m_CustXYZ2sRGB[0][2] = in_rgb2xyz[0, 2];
                        settings.m_CustXYZ2sRGB[1][0] = in_rgb2xyz[1, 0];
                        settings.m_CustXYZ2sRGB[1][1] = in_rgb2xyz[1, 1];
                        settings.m_CustXYZ2sRGB[1][2] = in_rgb2xyz[1, 2];
                        settings.m_CustXYZ2sRGB[2][0] = in_rgb2xyz[2, 0];
                        settings.m_CustXYZ2sRGB[2][1] = in_rgb2xyz[2, 1];
                        settings.m_CustXYZ2sRGB[2][2] = in_rgb2xyz[2, 2];
                    }

                    // The transform type is stored for every selection, built-in or custom, after
                    // any custom matrix edits are written back.
                    m_model.cc_data.RGBTransformType = (RGBType)cmbItem.Tag;
                    ChromatixMain.Log("Set CC transform type: " + cmbItem.Content);
                }
            }));
        }
    }
}
