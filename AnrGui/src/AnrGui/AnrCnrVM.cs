using System;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using AnrGui.CNR;
using DataModel.ISPCode;
using DataModel.Xml;

namespace AnrGui
{
    /// <summary>
    /// View model of the CNR dialog: the colour detection settings of the current pass, one table
    /// entry per colour, copied into the preview model, and the preview image of its current view
    /// mode. The three colour maps show the current colour's angle and radius range at its
    /// minimum, middle and maximum luma.
    /// </summary>
    public class AnrCnrVM : PassesVMAnr
    {
        private readonly IColorMap[] m_colorMaps;
        private ColorIndex m_currColor;

        public AnrCnrModel CnrModel { get; }

        public ColorIndex CurrColor
        {
            get { return m_currColor; }
            set
            {
                m_currColor = value;
                LoadColors();
                OnPropertyChanged(nameof(CurrColor));
            }
        }

        public int Index => (int)CurrColor;

        #region Settings of the current pass

        public XmlWrapperFix number_of_colors => GetReserve(CurrPass).cnr_0_number_of_colors;

        public XmlWrapperFix input_select => GetReserve(CurrPass).cnr_0_input_select;

        /// <summary>
        /// Colour 0 is detected by its skin saturation limits instead of its chroma range.
        /// </summary>
        public bool IsSatMode => GetReserve(CurrPass).cnr_0_detect_color0_saturation_mode.ValueBool;

        public XmlWrapperArrFix transition_ratio => GetRegion(CurrPass).cnr_0_transition_ratio_tab_1_transition_ratio;

        public XmlWrapperArrFix boundary_weight => GetRegion(CurrPass).cnr_0_boundary_weight_tab_1_boundary_weight;

        #endregion

        public BitmapSource CnrImage { get; private set; }

        public bool IsUseHeatMaps
        {
            get { return CnrModel.IsUseHeatMaps; }
            set
            {
                CnrModel.IsUseHeatMaps = value;
                ShowImage();
            }
        }

        public AnrCnrVM(ANRMainVM vm, IColorMap minColorMap, IColorMap avgColorMap, IColorMap maxColorMap) : base(vm, null)
        {
            m_colorMaps = new[] { minColorMap, avgColorMap, maxColorMap };
            CnrModel = new AnrCnrModel(this);
            // The previews are computed on a pool thread; the image is made on the UI thread when
            // a run ends or the view mode changes.
            CnrModel.RunEvent += isRun => { if (!isRun) { AnrCnrModel.Invoke(ShowImage); } };
            CnrModel.ViewModeUpdate += mode => AnrCnrModel.Invoke(ShowImage);
        }

        public void Init()
        {
            LoadColors();
        }

        /// <summary>
        /// Copies the luma, angle and chromaticity ranges of every colour, and colour 0's skin
        /// saturation limits, into the model; the radius mode is the current colour's chromaticity
        /// calculation mode (not 0: radius, 0: |U|+|V|).
        /// </summary>
        private void LoadColors()
        {
            ANRCore region = GetRegion(CurrPass);
            ANRReserve reserve = GetReserve(CurrPass);
            XmlWrapperArrFix lumaStart = region.cnr_0_detect_luma_start_tab_1_detect_luma_start;
            int colors = Math.Min(Enum.GetValues(typeof(ColorIndex)).Length, lumaStart.ArrLength);
            for (int k = 0; k < colors; k++)
            {
                CnrModel.CurrColor = (ColorIndex)k;
                CnrModel.YMin = lumaStart.GetValueFractionDouble(k);
                CnrModel.YMax = region.cnr_0_detect_luma_end_tab_1_detect_luma_end.GetValueFractionDouble(k);
                CnrModel.AngleMin = region.cnr_0_detect_angle_start_tab_1_detect_angle_start.GetValueFractionDouble(k);
                CnrModel.AngleMax = region.cnr_0_detect_angle_end_tab_1_detect_angle_end.GetValueFractionDouble(k);
                CnrModel.RadiusMin = region.cnr_0_detect_chromaticity_start_tab_1_detect_chromaticity_start.GetValueFractionDouble(k);
                CnrModel.RadiusMax = region.cnr_0_detect_chromaticity_end_tab_1_detect_chromaticity_end.GetValueFractionDouble(k);
                if (k == 0)
                {
                    CnrModel.SatMinYMin = region.cnr_0_detect_color0_skin_saturation_min_y_min.ValueFractionDouble;
                    CnrModel.SatMaxYMin = region.cnr_0_detect_color0_skin_saturation_max_y_min.ValueFractionDouble;
                    CnrModel.SatMinYMax = region.cnr_0_detect_color0_skin_saturation_min_y_max.ValueFractionDouble;
                    CnrModel.SatMaxYMax = region.cnr_0_detect_color0_skin_saturation_max_y_max.ValueFractionDouble;
                }
            }
            CnrModel.CurrColor = CurrColor;
            XmlWrapperArrFix calcMode = reserve.cnr_0_detect_chromaticity_calc_mode_tab_1_detect_chromaticity_calc_mode;
            CnrModel.RadiusMode = Index < calcMode.ArrLength && calcMode.GetValue(Index) != 0;
            CnrModel.InvalidAll();
            DrawColorMaps();
        }

        /// <summary>
        /// The maps take 8-bit luma and radius, so 10-bit settings are divided by 4.
        /// </summary>
        private void DrawColorMaps()
        {
            double scale = 1 << ((CnrModel.ImageData?.Frame.BPP ?? 10) - 8);
            double[] lumas = { CnrModel.YMin, (CnrModel.YMin + CnrModel.YMax) / 2, CnrModel.YMax };
            for (int i = 0; i < m_colorMaps.Length; i++)
            {
                IColorMap map = m_colorMaps[i];
                map.LUMA = CNR.CnrMode.clipToByte(lumas[i] / scale);
                map.ANGLE_START = CnrModel.AngleMin;
                map.ANGLE_END = CnrModel.AngleMax;
                map.RADIUS_START = CnrModel.RadiusMin / scale;
                map.RADIUS_END = CnrModel.RadiusMax / scale;
                map.redraw();
            }
        }

        /// <summary>
        /// Heat maps show the jet colours, otherwise grey; the RGB mode always shows the image.
        /// </summary>
        private void ShowImage()
        {
            CnrMode mode = CnrModel.CurrMode;
            if (mode.Pixels == null)
            {
                return;
            }
            CnrImage = IsUseHeatMaps || mode.Mode == ViewMode.RGB
                ? BitmapSource.Create(mode.Width, mode.Height, 96, 96, PixelFormats.Rgb24, null, mode.Pixels, mode.Width * 3)
                : BitmapSource.Create(mode.Width, mode.Height, 96, 96, PixelFormats.Gray8, null, mode.GrayPixels, mode.Width);
            OnPropertyChanged(nameof(CnrImage));
        }

        /// <summary>
        /// Settings edited elsewhere reach the previews and colour maps.
        /// </summary>
        protected override void ModuleData_ValueUpdated(XmlWrapperData sender, string oldValue, object newValue)
        {
            LoadColors();
        }
    }
}
