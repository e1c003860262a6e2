/*
 * A WPF tuning view for the HNR module that binds to itself as data context and works over an
 * HNRModel fetched from the base view's Model. Load runs on create, on session change and whenever
 * trigger points are added or removed; it initialises the model and wires the trigger-point
 * editor. Clicking a trigger point points the model at it, reveals the detail column and refreshes
 * the data grid, the chart and the region text boxes. Two combo boxes pick which gain array is
 * shown and whether it appears as a plot or a grid, and the two value converters turn that choice
 * into visibility. Calibration measures noise in a selected area of a loaded image with the
 * HNRCalibrationCPP helper, writes a new filtering NR gain curve into the current region, then
 * switches the display to plot it.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Data;
using System.Globalization;
using RalnoZa;
using ChromatixFramework;
using SigmaLUTRNR;
using HNRCalibrationCPP;
using System.Reflection;

namespace HNR
{
    public partial class HNRView : ChromatixView, INotifyPropertyChanged
    {
        /// <summary>
        /// Set by Load from the base view's Model; until OnCreate runs it is null, which is why
        /// several handlers test it before use.
        /// </summary>
        HNRModel m_HNRModel;
        /// <summary>
        /// Index into ParameterStrings.values; UpdateDataGrid and UpdateChart switch on the string
        /// at this index, so it must stay within that array.
        /// </summary>
        int m_ParameterSelectionIndex = 0;
        /// <summary>
        /// Index into DisplayTypeStrings.values; both value converters read it to decide whether
        /// the grid or the chart is visible.
        /// </summary>
        int m_DisplayTypeSelectionIndex = 0;
        const int m_AbsoluteAmplitudeShift = 1;

        public HNRView()
        {
            InitializeComponent();
            // Binding to the view itself lets the XAML reach the collections and selection indices
            // declared here without a separate view model.
            this.DataContext = this;
        }

        #region IChromatixView methods

        /// <summary>
        /// Detaches the handlers that Load attached and clears the editor's parameter, so the root
        /// parameter and the editor stop calling into a view that is being torn down.
        /// </summary>
        public override void OnDestroy()
        {
            if (m_HNRModel != null && m_HNRModel.TriggerParameterRoot != null)
            {
                m_HNRModel.TriggerParameterRoot.ArrayCountChanged -= new Parameter.ArrayCountChangedEventHandler(TriggerParameterRoot_ArrayCountChanged);
            }

            if (TriggerPointsEditor != null)
            {
                TriggerPointsEditor.ButtonClicked -= TriggerPointsEditor_ButtonClicked;
                TriggerPointsEditor.Parameter = null;
            }
        }

        /// <summary>
        /// Saves the model's data under the module name; OnLoadRestorePoint reads it back with the
        /// same key.
        /// </summary>
        public override void OnCreateRestorePoint(IValueStore createPoint)
        {
            HNRData data = (this.Model as HNRModel).Data;
            data.SaveSession(createPoint, Module.ModuleName);
        }

        /// <summary>
        /// After restoring the data, region IDs are re-linked to the current trigger parameters.
        /// The detail column is then collapsed on the UI thread, and it stays hidden until a
        /// trigger point is clicked again.
        /// </summary>
        public override void OnLoadRestorePoint(IValueStore loadPoint)
        {
            HNRData data = (this.Model as HNRModel).Data;
            data.RestoreSession(loadPoint, Module.ModuleName);

            ReMapModuleDataID();
            Application.Current.Dispatcher.Invoke(new Action(() =>
            {
                GridLength gridLength = new GridLength(0);
                Column2.Width = gridLength;
            }));
        }
        #endregion

        #region IComboBoxBindingMethods
        /// <summary>
        /// The setter raises PropertyChanged, so the bindings that go through the two visibility
        /// converters re-evaluate when the display type changes.
        /// </summary>
        public int DisplayTypeSelectionIndex
        {
            get
            {
                return m_DisplayTypeSelectionIndex;
            }
            set
            {
                m_DisplayTypeSelectionIndex = value;
                OnPropertyChanged("DisplayTypeSelectionIndex");
            }
        }

        public int ParameterSelectionIndex
        {
            get
            {
                return m_ParameterSelectionIndex;
            }
            set
            {
                m_ParameterSelectionIndex = value;
                OnPropertyChanged("ParameterSelectionIndex");
            }
        }

        /// <summary>
        /// Each get builds a new collection from the static array, so the combo box items keep the
        /// same order as the indices used elsewhere.
        /// </summary>
        public ObservableCollection<string> DisplayTypeCollection
        {
            get
            {
                return new ObservableCollection<string>(DisplayTypeStrings.values);
            }
        }

        public ObservableCollection<string> ParameterCollection
        {
            get
            {
                return new ObservableCollection<string>(ParameterStrings.values);
            }
        }

        #endregion

        /// <summary>
        /// Raises the event only when a handler is attached; with no subscriber nothing happens.
        /// </summary>
        private void OnPropertyChanged(String prop)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(prop));
            }
        }

        #region ButtonClickedEvents

        /// <summary>
        /// Opens the current region's parameters in a separate, non-modal 400 by 600 window; it
        /// does nothing when no region is selected.
        /// </summary>
        private void buttonRegionData_Click(object sender, RoutedEventArgs e)
        {
            if (m_HNRModel.CurrentRegion != null)
            {
                Window wnd = new Window();
                ParameterTreeDataGrid pt = new ParameterTreeDataGrid();
                pt.Parameters = new Parameter[]{ m_HNRModel.CurrentRegion }; 
                wnd.Content = pt;
                wnd.Width = 400;
                wnd.Height = 600;
                wnd.Show();
            }
        }

        /// <summary>
        /// Opens a SigmaLUTRNRView for the region's radial anchor, passing the anchor's child count
        /// as the number of points. Nothing opens when the model, its data or the anchor is
        /// missing.
        /// </summary>
        private void buttonRadialAnchorData_Click(object sender, RoutedEventArgs e)
        {
            if (m_HNRModel != null && m_HNRModel.Data != null)
            {
                HNRBlock hnrBlock = m_HNRModel.Module as HNRBlock;
                Parameter radialAnchor = m_HNRModel.Data.Region.GetRadialAnchor();
                if (radialAnchor != null)
                {
                    int nPointsCount = radialAnchor.Children.Count();
                    SigmaLUTRNRView sigmaLUTRNRView = new SigmaLUTRNRView(Service.Session.SensorData, false, m_HNRModel.Data.Region.GetRadialAnchor(), (uint)nPointsCount, hnrBlock, m_HNRModel.CurrentRegion, true);
                    sigmaLUTRNRView.Show();
                }
            }
        }

        /// <summary>
        /// Fired when trigger points are added or removed; Load is run through the dispatcher so
        /// the editor is rebound on the UI thread.
        /// </summary>
        private void TriggerParameterRoot_ArrayCountChanged(object sender, Parameter parameter, int index, bool add)
        {
            Application.Current.Dispatcher.Invoke(new Action(() =>
            {
                Load();
            }));
        }

        /// <summary>
        /// The model is pointed at the clicked trigger point before the grid, the chart and the
        /// text boxes are refreshed, so they all reflect that point. The detail column, which Load
        /// and OnLoadRestorePoint collapse, is widened to Auto here.
        /// </summary>
        private void TriggerPointsEditor_ButtonClicked(object sender, Parameter p)
        {
            if (p != null)
            {
                Column2.Width = GridLength.Auto;
                m_HNRModel.SetCurrentTriggerParameter(p);
                UpdateDataGrid(ParameterSelectionIndex);
                UpdateChart(ParameterSelectionIndex);

                // The null-conditional operator means that with no current region every box is
                // given a null parameter instead of throwing.
                textboxLowThrdU.Parameter = m_HNRModel.Data.Region?.GetParameter("cnr_low_thrd_u");
                textboxLowGapU.Parameter = m_HNRModel.Data.Region?.GetParameter("cnr_low_gap_u");
                textboxLowThrdV.Parameter = m_HNRModel.Data.Region?.GetParameter("cnr_low_thrd_v");
                textboxLowGapV.Parameter = m_HNRModel.Data.Region?.GetParameter("cnr_low_gap_v");
                textboxAdjGain.Parameter = m_HNRModel.Data.Region?.GetParameter("cnr_adj_gain");
                textboxBlendCNRAdjGain.Parameter = m_HNRModel.Data.Region?.GetParameter("blend_cnr_adj_gain");
                textboxFaceBoundary.Parameter = m_HNRModel.Data.Region?.GetParameter("face_boundary");
                textboxFaceTransition.Parameter = m_HNRModel.Data.Region?.GetParameter("face_transition");
                textboxLPF3Percent.Parameter = m_HNRModel.Data.Region?.GetParameter("lpf3_percent");
                // Sigma scale and slope are plain text rather than parameter-bound. Setting Text
                // raises the TextChanged handlers, which parse the value and write it back into
                // the model.
                textboxSigmaScale.Text = m_HNRModel.GetSigmaScale().ToString();
                textboxSlope.Text = m_HNRModel.GetSlope().ToString();
            }
        }

        private void ComboBoxParameterSelection_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Both the grid and the chart are rebuilt whatever the display type, so switching
            // display type later shows the current selection.
            ParameterSelectionIndex = ComboBoxParameterSelection.SelectedIndex;
            this.UpdateDataGrid(ParameterSelectionIndex);
            this.UpdateChart(ParameterSelectionIndex);
        }

        private void ComboBoxDisplayType_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            DisplayTypeSelectionIndex = ComboBoxDisplayType.SelectedIndex;
            this.UpdateDataGrid(ParameterSelectionIndex);
            this.UpdateChart(ParameterSelectionIndex);
        }

        /// <summary>
        /// Loads a raw Bayer image for the current region, shows it and keeps it in the model for
        /// Simulate and Calibrate. A null result leaves the stored image unchanged, and the wait
        /// cursor is cleared in either case.
        /// </summary>
        private void buttonLoadImage_Click(object sender, RoutedEventArgs e)
        {
            Cursor = Cursors.Wait;
            RalnoZa.ChromatixImage image = Service.ISP.loadImage(Module, ImageFileFormat.BayerRawImage, ImageType.LumaBeforeNRImage, m_HNRModel.CurrentRegion, true, false, false, ImageDataFormat.BayerRGGB_UpperBits10);
            if (image != null)
            {
                Service.ShowImage(Module, image, ImageMarkerType.None, true, true);
                m_HNRModel.Image = image;
            }
            Cursor = null;
        }

        /// <summary>
        /// Runs the HNR simulation on the stored image for the current region. Any exception is
        /// shown with its message as text and its inner message, or "Error", as the caption.
        /// </summary>
        private void buttonSimulate_Click(object sender, RoutedEventArgs e)
        {
            try 
            { 
                HNRBlock hnrBlock = m_HNRModel.Module as HNRBlock;
                hnrBlock.SetupAndRunSimulation(m_HNRModel.Image, m_HNRModel.CurrentRegion, true);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, ex.InnerException != null ? ex.InnerException.Message : "Error");
                return;
            }
        }

        /// <summary>
        /// Calibration needs a loaded image and a selected channel rectangle at least 16 by 16. It
        /// validates the text boxes, measures the rectangle's noise, rebuilds the filtering NR gain
        /// array from it and then selects the plot of that array. Every failure is thrown as an
        /// exception and reported in the catch block's message box.
        /// </summary>
        private void buttonCalibrate_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (m_HNRModel.Image == null)
                {
                    throw new Exception("Load an image for calibration using the 'Load Image' button", new Exception("Error"));
                }
                else
                {
                    ChromatixImageData chromatixImageData = m_HNRModel.Image.GetFirstChromatixImageData();
                    if(chromatixImageData != null)
                    { 
                        Rect rectangle = chromatixImageData.ChannelRectangle;
                        // Rejects selections narrower or shorter than 16 pixels;
                        // GetStandardDeviation samples blocks around the rectangle's centre.
                        if (rectangle.Width < 16 || rectangle.Height < 16)
                        {
                            throw new Exception("Rectangle is too small to be used for calibration. Select a larger area on the image", new Exception("Error"));
                        }
                        else
                        {
                            Point point = rectangle.TopLeft;
                            // Throws before any image work if the sigma scale or slope text is
                            // invalid, so the values read from the model below come from valid
                            // input.
                            PerformSanityCheckOnTextBoxInputs();

                            int stdDev = GetStandardDeviation(chromatixImageData.ChannelCropWidth, chromatixImageData.ChannelCropHeight, (int)point.X, (int)point.Y, (int)rectangle.Width, (int)rectangle.Height);
                            if (-1 != stdDev)
                            {
                                float hnrSlope = m_HNRModel.GetSlope();
                                float hnrSigmaScale = m_HNRModel.GetSigmaScale();
                                // The measured deviation is divided by 8 (2 to the power 3) and
                                // multiplied by the sigma scale. For example, a deviation of 40
                                // with a scale of 1.0 gives 5.
                                float sigmaLUT = ((float)stdDev / (float)Math.Pow(2, 3)) * hnrSigmaScale;
                                Parameter filteringNRGain = m_HNRModel.Data.Region.GetFilteringNRGain();
                                if (filteringNRGain != null)
                                {
                                    // Entry n is (8n − sigmaLUT) × 128 × slope / max(8n, 1),
                                    // rounded, capped at 128 and set to 0 when 8n is below
                                    // sigmaLUT. With sigmaLUT 5 and slope 1 this gives 0, then
                                    // 3×128/8 = 48, then 11×128/16 = 88, then 19×128/24 ≈ 101.
                                    for (int nIndex = 0; nIndex < filteringNRGain.Children.Count(); nIndex++)
                                    {
                                        filteringNRGain.Children[nIndex].Value = ((nIndex * 8 - sigmaLUT) < 0.0f)? 0.0f: Math.Min(Math.Round((nIndex * 8 - sigmaLUT) * 128.0f * hnrSlope / Math.Max(nIndex * 8, 1)), 128.0f);
                                    }
                                }

                                // Setting SelectedIndex raises the combo boxes' SelectionChanged
                                // handlers, which update the indices and redraw the grid and chart
                                // with the new gains. If a label is missing from its array, that
                                // selection is left unchanged.
                                int index = Array.IndexOf(DisplayTypeStrings.values, "Plot");
                                if (index >= 0)
                                {
                                    ComboBoxDisplayType.SelectedIndex = index;
                                }

                                index = Array.IndexOf(ParameterStrings.values, "Filtering NR gain");
                                if (index >= 0)
                                {
                                    ComboBoxParameterSelection.SelectedIndex = index;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, ex.InnerException != null ? ex.InnerException.Message : "Error");
                return;
            }
        }

        /// <summary>
        /// Only text that parses as a float reaches the model. Other text stays in the box while
        /// the model keeps its previous value, until PerformSanityCheckOnTextBoxInputs restores it
        /// during calibration.
        /// </summary>
        private void textboxSigmaScale_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (m_HNRModel != null)
            {
                float sigmaScaleValue = 0.0f;
                if (Single.TryParse(textboxSigmaScale.Text, out sigmaScaleValue))
                {
                    m_HNRModel.SetSigmaScale(sigmaScaleValue);
                }
            }
        }

        /// <summary>
        /// Same pattern as the sigma scale box: only text that parses as a float is pushed to the
        /// model with SetSlope.
        /// </summary>
        private void textboxSlope_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (m_HNRModel != null)
            {
                float slopeValue = 0.0f;
                if (Single.TryParse(textboxSlope.Text, out slopeValue))
                {
                    m_HNRModel.SetSlope(slopeValue);
                }
            }
        }
        #endregion

        #region PrivateMethods
        /// <summary>
        /// Points PrimaryDataGrid at the region array named by the selected label. A parameter that
        /// is not an array leaves the grid showing its previous array, and nothing happens without
        /// a model or a region.
        /// </summary>
        private void UpdateDataGrid(int nSelection)
        {
            if (m_HNRModel != null && m_HNRModel.Data.Region != null)
            { 
                // Cases are matched by string, so every entry in ParameterStrings.values needs a
                // matching case here and in UpdateChart to be displayed.
                switch (ParameterStrings.values[nSelection])
                {
                    case "Filtering NR gain":
                    {
                        Parameter filteringNRGain = m_HNRModel.Data.Region.GetFilteringNRGain();
                        if (filteringNRGain.IsArray)
                        {
                            PrimaryDataGrid.Parameter = filteringNRGain;
                        }
                        break;
                    }
                    case "LNR gain":
                    {
                        Parameter LNRGain = m_HNRModel.Data.Region.GetLNRGain();
                        if (LNRGain.IsArray)
                        {
                            PrimaryDataGrid.Parameter = LNRGain;
                        }
                        break;
                    }
                    case "RNR gain": //RNR gain is RadialNoisePrsvAdj
                    {
                        Parameter RNRGain = m_HNRModel.Data.Region.GetRadialNoisePrsvAdj();
                        if (RNRGain.IsArray)
                        {
                            PrimaryDataGrid.Parameter = RNRGain;
                        }
                        break;
                    }
                    case "Blend LNR gain":
                    {
                        Parameter blendLNRGain = m_HNRModel.Data.Region.GetBlendLNRGain();
                        if (blendLNRGain.IsArray)
                        {
                            PrimaryDataGrid.Parameter = blendLNRGain;
                        }
                        break;
                    }
                    case "CNR gain":
                    {
                        Parameter CNRGain = m_HNRModel.Data.Region.GetCNRGain();
                        if (CNRGain.IsArray)
                        {
                            PrimaryDataGrid.Parameter = CNRGain;
                        }
                        break;
                    }
                    case "SNR gain":
                    {
                        Parameter SNRGain = m_HNRModel.Data.Region.GetSNRGain();
                        if (SNRGain.IsArray)
                        {
                            PrimaryDataGrid.Parameter = SNRGain;
                        }
                        break;
                    }
                    case "FNR gain":
                    {
                        Parameter FNRGain = m_HNRModel.Data.Region.GetFNRGain();
                        if (FNRGain.IsArray)
                        {
                            PrimaryDataGrid.Parameter = FNRGain;
                        }
                        break;
                    }
                    case "Blend SNR gain":
                    {
                        Parameter blendSNRGain = m_HNRModel.Data.Region.GetBlendSNRGain();
                        if (blendSNRGain.IsArray)
                        {
                            PrimaryDataGrid.Parameter = blendSNRGain;
                        }
                        break;
                    }
                }
            }
        }

        private void UpdateChart(int nSelection)
        {
            // The chart is cleared and its zoom reset on every call, even when no region is
            // selected, so an old curve never stays on screen.
            ChartHNR.ClearLines();
            ChartHNR.Zoom100();

            if (m_HNRModel != null && m_HNRModel.Data.Region != null)
            { 
                switch (ParameterStrings.values[nSelection])
                {
                    case "Filtering NR gain":
                    {
                        Parameter filteringNRGain = m_HNRModel.Data.Region.GetFilteringNRGain();
                        if (filteringNRGain.IsArray)
                        {
                            // Each case adds one blue, square-marked line whose Y values can be
                            // edited on the chart and that is labelled with the selected string.
                            ChartLine lineLoad = ChartHNR.AddLine(LineType.Line, QCColors.Blue, QCColors.Transparent, ParameterStrings.values[nSelection],
                            MarkerType.Square, 3, null, false);
                            lineLoad.YEditable = true;
                            // Integer-typed arrays get 0 Y decimals; other types get -1 from
                            // YDecimals.
                            ChartHNR.YDecimals = YDecimals(filteringNRGain);
                            // With no X parameter, the points are plotted against their array
                            // index.
                            lineLoad.AddPoints(null, null, filteringNRGain, null, null, false, filteringNRGain.Count, true);
                        }
                        break;
                    }
                    case "LNR gain":
                    {
                        Parameter LNRGain = m_HNRModel.Data.Region.GetLNRGain();
                        if (LNRGain.IsArray)
                        {
                            ChartLine lineLoad = ChartHNR.AddLine(LineType.Line, QCColors.Blue, QCColors.Transparent, ParameterStrings.values[nSelection],
                            MarkerType.Square, 3, null, false);
                            lineLoad.YEditable = true;
                            ChartHNR.YDecimals = YDecimals(LNRGain);
                            lineLoad.AddPoints(null, null, LNRGain, null, null, false, LNRGain.Count, true);
                        }
                        break;
                    }
                    case "RNR gain": //RNR gain is RadialNoisePrsvAdj
                    {
                        Parameter RNRGain = m_HNRModel.Data.Region.GetRadialNoisePrsvAdj();
                        Parameter RadialAnchor = m_HNRModel.Data.Region.GetRadialAnchor();
                        // RNR gain is drawn only when the radial anchor and the gain are arrays of
                        // the same length, because each anchor entry supplies the X value for one
                        // gain entry.
                        if (RNRGain.IsArray && RadialAnchor.IsArray && (RadialAnchor.Count == RNRGain.Count))
                        {
                            ChartLine lineLoad = ChartHNR.AddLine(LineType.Line, QCColors.Blue, QCColors.Transparent, ParameterStrings.values[nSelection],
                            MarkerType.Square, 3, null, false);
                            lineLoad.YEditable = true;
                            ChartHNR.YDecimals = YDecimals(RNRGain);
                            // Unlike the other cases, this passes the radial anchor as the X
                            // source, so the curve is plotted against anchor positions.
                            lineLoad.AddPoints(null, RadialAnchor, RNRGain, null, null, false, RadialAnchor.Count, true);
                        }
                        break;
                    }
                    case "Blend LNR gain":
                    {
                        Parameter blendLNRGain = m_HNRModel.Data.Region.GetBlendLNRGain();
                        if (blendLNRGain.IsArray)
                        {
                            ChartLine lineLoad = ChartHNR.AddLine(LineType.Line, QCColors.Blue, QCColors.Transparent, ParameterStrings.values[nSelection],
                            MarkerType.Square, 3, null, false);
                            lineLoad.YEditable = true;
                            ChartHNR.YDecimals = YDecimals(blendLNRGain);
                            lineLoad.AddPoints(null, null, blendLNRGain, null, null, false, blendLNRGain.Count, true);
                        }
                        break;
                    }
                    case "CNR gain":
                    {
                        Parameter CNRGain = m_HNRModel.Data.Region.GetCNRGain();
                        if (CNRGain.IsArray)
                        {
                            ChartLine lineLoad = ChartHNR.AddLine(LineType.Line, QCColors.Blue, QCColors.Transparent, ParameterStrings.values[nSelection],
                            MarkerType.Square, 3, null, false);
                            lineLoad.YEditable = true;
                            ChartHNR.YDecimals = YDecimals(CNRGain);
                            lineLoad.AddPoints(null, null, CNRGain, null, null, false, CNRGain.Count, true);
                        }
                        break;
                    }
                    case "SNR gain":
                    {
                        Parameter SNRGain = m_HNRModel.Data.Region.GetSNRGain();
                        if (SNRGain.IsArray)
                        {
                            ChartLine lineLoad = ChartHNR.AddLine(LineType.Line, QCColors.Blue, QCColors.Transparent, ParameterStrings.values[nSelection],
                            MarkerType.Square, 3, null, false);
                            lineLoad.YEditable = true;
                            ChartHNR.YDecimals = YDecimals(SNRGain);
                            lineLoad.AddPoints(null, null, SNRGain, null, null, false, SNRGain.Count, true);
                        }
                        break;
                    }
                    case "FNR gain":
                    {
                        Parameter FNRGain = m_HNRModel.Data.Region.GetFNRGain();
                        if (FNRGain.IsArray)
                        {
                            ChartLine lineLoad = ChartHNR.AddLine(LineType.Line, QCColors.Blue, QCColors.Transparent, ParameterStrings.values[nSelection],
                            MarkerType.Square, 3, null, false);
                            lineLoad.YEditable = true;
                            ChartHNR.YDecimals = YDecimals(FNRGain);
                            lineLoad.AddPoints(null, null, FNRGain, null, null, false, FNRGain.Count, true);
                        }
                        break;
                    }
                    case "Blend SNR gain":
                    {
                        Parameter blendSNRGain = m_HNRModel.Data.Region.GetBlendSNRGain();
                        if (blendSNRGain.IsArray)
                        {
                            ChartLine lineLoad = ChartHNR.AddLine(LineType.Line, QCColors.Blue, QCColors.Transparent, ParameterStrings.values[nSelection],
                            MarkerType.Square, 3, null, false);
                            lineLoad.YEditable = true;
                            ChartHNR.YDecimals = YDecimals(blendSNRGain);
                            lineLoad.AddPoints(null, null, blendSNRGain, null, null, false, blendSNRGain.Count, true);
                        }
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Returns 0 decimals for integer parameters, and -1 for everything else, including null.
        /// </summary>
        private int YDecimals(Parameter parameter)
        {
            int nYDecimals = -1;
            if (parameter != null)
            {
                if (ParameterData.ObjectType.Int == parameter.Type ||
                    ParameterData.ObjectType.UInt == parameter.Type)
                {
                    nYDecimals = 0;
                }
            }
            return nYDecimals;
        }

        /// <summary>
        /// Load can run several times on the same view: on create, on session change and after
        /// trigger-point count changes. Each handler is removed before it is added, so repeated
        /// calls never stack duplicate subscriptions. The detail column is collapsed until a
        /// trigger point is clicked.
        /// </summary>
        private void Load()
        {
            m_HNRModel = this.Model as HNRModel;
            m_HNRModel.Init();

            GridLength gridLength = new GridLength(0);
            Column2.Width = gridLength;

            if (m_HNRModel.TriggerParameterRoot != null)
            {
                TriggerPointsEditor.Parameter = m_HNRModel.TriggerParameterRoot;
                TriggerPointsEditor.IsTuningMode = true;
                TriggerPointsEditor.ButtonClicked -= TriggerPointsEditor_ButtonClicked;
                TriggerPointsEditor.ButtonClicked += TriggerPointsEditor_ButtonClicked;
                m_HNRModel.TriggerParameterRoot.ArrayCountChanged -= new Parameter.ArrayCountChangedEventHandler(TriggerParameterRoot_ArrayCountChanged);
                m_HNRModel.TriggerParameterRoot.ArrayCountChanged += new Parameter.ArrayCountChangedEventHandler(TriggerParameterRoot_ArrayCountChanged);
            }
        }
        /// <summary>
        /// For each invalid value the box text is reset to the model's current value before
        /// throwing, so the user sees the last accepted number. The sigma scale must parse and be
        /// non-zero; the slope only has to parse.
        /// </summary>
        private void PerformSanityCheckOnTextBoxInputs()
        { 
            float sigmaScale = 0.0f;
            if (false == Single.TryParse(textboxSigmaScale.Text, out sigmaScale))
            {
                textboxSigmaScale.Text = m_HNRModel.GetSigmaScale().ToString();
                throw new Exception("Enter a valid floating point value for the sigma scale", new Exception("Error"));
            }
            else if (Single.TryParse(textboxSigmaScale.Text, out sigmaScale) && (0.0f == sigmaScale))
            {
                textboxSigmaScale.Text = m_HNRModel.GetSigmaScale().ToString();
                throw new Exception("Zero is not a valid floating point value for the sigma scale", new Exception("Error"));
            }

            float slope = 0.0f;
            if (false == Single.TryParse(textboxSlope.Text, out slope))
            {
                textboxSlope.Text = m_HNRModel.GetSlope().ToString();
                throw new Exception("Enter a valid floating point value for the slope", new Exception("Error"));
            }
        }
        /// <summary>
        /// Returns the average noise deviation reported by the native helper over 25 blocks of its
        /// own block size, centred on the rectangle's centre. For a rectangle at x 100 with width
        /// 64 and a block size of 16, the centre is 132 and the block's left edge is 124. A failed
        /// SetImage is thrown as an exception.
        /// </summary>
        private int GetStandardDeviation(int width, int height, int roiX, int roiY, int roiWidth, int roiHeight)
        {
            int standardDeviation;
            HNRCalibrationCPP.HNRCalibrationCPP HNRCalibrationCPP = new HNRCalibrationCPP.HNRCalibrationCPP();
            int blockSize = HNRCalibrationCPP.GetBlockSize();
            int roiCenterX = roiX + (roiWidth / 2);
            int roiCenterY = roiY + (roiHeight / 2);
            int blockRoiX = roiCenterX - (blockSize / 2);
            int blockRoiY = roiCenterY - (blockSize / 2);
            List<int> resultList = new List<int>();

            Cursor = Cursors.Wait;
            if (HNRCalibrationCPP.SetImage(m_HNRModel.Image.ModuleFilePath, width, height) != (int)ReturnStatus.Success)
            {
                throw new Exception("Error encountered while processing the image", new Exception("Error"));
            }
            else
            { 
                // Offsets −4, −2, 0, 2 and 4 on each axis give a 5 by 5 grid of block positions,
                // which smooths the estimate against a single noisy block.
                for (int i = -4; i <= 4; i += 2)
                { 
                    for (int j = -4; j <= 4; j += 2)
                    {
                        int tempStandardDeviation = HNRCalibrationCPP.GetStandardDeviationOfROI(width, height, blockRoiX + i, blockRoiY + j);
                        resultList.Add(tempStandardDeviation);
                    }
                }
            }
            // The native helper is disposed once sampling is done, and the wait cursor set above
            // is cleared.
            HNRCalibrationCPP.Dispose();
            Cursor = null;

            // The double average is truncated toward zero when cast to int, so 12.9 becomes 12.
            standardDeviation = (int)resultList.Average();
            return standardDeviation;
        }

        #endregion

        public override void OnCreate()
        {
            Load();
        }

        public override void OnSessionChanged(ISessionService session)
        {
            Load();
        }

        /// <summary>
        /// For each trigger region of the module, the matching region data found by TriggerIndex
        /// takes that parameter's ID. When no region data matches, the trigger parameter is passed
        /// to SetCurrentTriggerParameter instead.
        /// </summary>
        public void ReMapModuleDataID()
        {
            Parameter[] triggerParameterCollection = this.Module.ModuleParameter.TriggerRegions;
            RegionData regionData = null;

            HNRModel hnrModel = this.Model as HNRModel;

            foreach (Parameter triggerParameter in triggerParameterCollection)
            {
                regionData = hnrModel.Data.GetRegionData(triggerParameter.TriggerIndex);
                if (regionData != null)
                {
                    regionData.ID = triggerParameter.ID;
                }
                else
                {
                    hnrModel.SetCurrentTriggerParameter(triggerParameter);
                }
            }
        }
        public event PropertyChangedEventHandler PropertyChanged;
    }

    /// <summary>
    /// The order of these labels defines the indices held by DisplayTypeSelectionIndex and read by
    /// both converters.
    /// </summary>
    public static class DisplayTypeStrings
    {
        public readonly static String[] values = new String[]
    { 
		"Plot",
		"Grid"
	};
    }

    /// <summary>
    /// These labels fill the parameter combo box and must match the case strings in UpdateDataGrid
    /// and UpdateChart exactly.
    /// </summary>
    public static class ParameterStrings
    {
        public readonly static String[] values = new String[]
    { 
		"Filtering NR gain",
		"LNR gain",
		"RNR gain",
		"Blend LNR gain",
        "CNR gain",
        "SNR gain",
        "FNR gain",
        "Blend SNR gain"
	};
    }

    /// <summary>
    /// Shows the data grid only when the bound display-type index names "Grid"; a null or non-int
    /// value collapses it. Conversion is one-way, so ConvertBack throws.
    /// </summary>
    public class PrimaryDataGridValueConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            Visibility visibility = Visibility.Collapsed;

            if (value != null)
            {
                if (value is int)
                {
                    int index = (int)value;
                    string datagridType = DisplayTypeStrings.values[index];
                    if ("Grid" == datagridType)
                    {
                        visibility = Visibility.Visible;
                    }
                }
            }
            return visibility;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }

    /// <summary>
    /// Mirror of PrimaryDataGridValueConverter for the chart: visible only when the bound index
    /// names "Plot", otherwise collapsed. ConvertBack likewise throws.
    /// </summary>
    public class HNRChartValueConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            Visibility visibility = Visibility.Collapsed;

            if (value != null)
            {
                if (value is int)
                {
                    int index = (int)value;
                    string datagridType = DisplayTypeStrings.values[index];
                    if ("Plot" == datagridType)
                    {
                        visibility = Visibility.Visible;
                    }
                }
            }
            return visibility;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
