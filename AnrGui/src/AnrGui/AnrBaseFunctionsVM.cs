/*
 * Supplies the ANR-specific parts of a base-functions view model. It maps the current pass, filter
 * and threshold to XML-backed threshold tables and scale parameters, read from the model's region
 * data or reserve data. It also decides which of five scale-slider rows are shown or enabled, and
 * sizes the matching rows of a grid. A static path reads six pixel-parser result sets and, for
 * each pass, gathers derivative samples and average thresholds in a window around a point. The
 * scale properties re-resolve on every read, so registration, unregistration and SetPostState all
 * act on whatever state is current when they run.
 */
using AnrTfCore;
using DataModel.ISPCode;
using DataModel.Xml;
using DataViewModel.Modules;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System;
using AnrGui.Traces;
using AnrTfGui;
using AnrCore;

namespace AnrGui
{
    public class AnrBaseFunctionsVM : BaseFunctionsVM
    {
        #region ANR SPECIFIC

        /// <summary>
        /// Nested lookup from pass to filter to threshold to string to POI to StatInfo. The
        /// constructor fills the first three levels for every enum value, so indexing those levels
        /// never throws, while each string-keyed level starts empty.
        /// </summary>
        public readonly Dictionary<Pass, Dictionary<Filter, Dictionary<Threshold, Dictionary<string, Dictionary<POI, StatInfo>>>>> m_stats
            = new Dictionary<Pass, Dictionary<Filter, Dictionary<Threshold, Dictionary<string, Dictionary<POI, StatInfo>>>>>();
        /// <summary>
        /// The `as` cast yields null when m_model is not an ANRISPModel, so the call then throws
        /// NullReferenceException; the same holds for GetAnrRegionData.
        /// </summary>
        protected ANRReserve GetAnrReserveData(Pass pass) { return (m_model as ANRISPModel).GetAnrReserveData(pass); }
        protected ANRCore GetAnrRegionData(Pass pass) { return (m_model as ANRISPModel).GetAnrRegionData(pass); }
        /// <summary>
        /// Keyed by PassesVM.GetStateInt; each value holds five entries in slot order: scale 3, 5,
        /// 7, 9 and 3-derivative.
        /// </summary>
        internal Dictionary<int, SlidersConfigKeys[]> SlidersConfig { get; private set; }
        /// <summary>
        /// SetPostState resizes rows 0 to 3 and row 5 of this grid and never touches row 4.
        /// </summary>
        protected Grid ScaleGrid { get; private set; }

        #region SLIDERS
        /// <summary>
        /// Picks the per-Y threshold table from region data. Any filter other than LUMA takes the
        /// chroma branch, and a threshold outside Y, U and V returns null.
        /// </summary>
        protected override XmlWrapperArrFix GetYSlider(Pass pass, Filter filter, Threshold threshold)
        {
            XmlWrapperArrFix sliderParams = null;
            if (filter == Filter.LUMA)
            {
                switch (threshold)
                {
                    case Threshold.Y:
                        sliderParams = GetAnrRegionData(pass).luma_filter_detection_thresholds_0_y_threshold_per_y_tab_1_y_threshold_per_y;
                        break;
                    case Threshold.U:
                        sliderParams = GetAnrRegionData(pass).luma_filter_detection_thresholds_0_u_threshold_per_y_tab_1_u_threshold_per_y;
                        break;
                    case Threshold.V:
                        sliderParams = GetAnrRegionData(pass).luma_filter_detection_thresholds_0_v_threshold_per_y_tab_1_v_threshold_per_y;
                        break;
                }
            }
            else
            {
                switch (threshold)
                {
                    case Threshold.Y:
                        sliderParams = GetAnrRegionData(pass).chroma_filter_detection_thresholds_0_y_threshold_per_y_tab_1_y_threshold_per_y;
                        break;
                    case Threshold.U:
                        sliderParams = GetAnrRegionData(pass).chroma_filter_detection_thresholds_0_u_threshold_per_y_tab_1_u_threshold_per_y;
                        break;
                    case Threshold.V:
                        sliderParams = GetAnrRegionData(pass).chroma_filter_detection_thresholds_0_v_threshold_per_y_tab_1_v_threshold_per_y;
                        break;
                }
            }

            return sliderParams;
        }

        /// <summary>
        /// Mirrors GetYSlider but returns the per-UV tables, with the same chroma fallback and null
        /// case.
        /// </summary>
        protected override XmlWrapperArrFix GetColorSlider(Pass pass, Filter filter, Threshold threshold)
        {
            XmlWrapperArrFix sliderParams = null;
            if (filter == Filter.LUMA)
            {
                switch (threshold)
                {
                    case Threshold.Y:
                        sliderParams = GetAnrRegionData(pass).luma_filter_detection_thresholds_0_y_threshold_per_uv_tab_1_y_threshold_per_uv;
                        break;
                    case Threshold.U:
                        sliderParams = GetAnrRegionData(pass).luma_filter_detection_thresholds_0_u_threshold_per_uv_tab_1_u_threshold_per_uv;
                        break;
                    case Threshold.V:
                        sliderParams = GetAnrRegionData(pass).luma_filter_detection_thresholds_0_v_threshold_per_uv_tab_1_v_threshold_per_uv;
                        break;
                }
            }
            else
            {
                switch (threshold)
                {
                    case Threshold.Y:
                        sliderParams = GetAnrRegionData(pass).chroma_filter_detection_thresholds_0_y_threshold_per_uv_tab_1_y_threshold_per_uv;
                        break;
                    case Threshold.U:
                        sliderParams = GetAnrRegionData(pass).chroma_filter_detection_thresholds_0_u_threshold_per_uv_tab_1_u_threshold_per_uv;
                        break;
                    case Threshold.V:
                        sliderParams = GetAnrRegionData(pass).chroma_filter_detection_thresholds_0_v_threshold_per_uv_tab_1_v_threshold_per_uv;
                        break;
                }
            }

            return sliderParams;
        }

        #region SCALE
        /// <summary>
        /// Returns a value only for LUMA with threshold Y, matching the single close3 entry in
        /// SlidersConfig; every other combination gives null.
        /// </summary>
        public XmlWrapperFix GetScale3Slider(Pass pass, Filter filter, Threshold threshold)
        {
            return filter == Filter.LUMA && threshold == Threshold.Y ?
              GetAnrRegionData(pass).luma_filter_detection_thresholds_0_y_threshold_close3_mod_scale : null;
        }

        /// <summary>
        /// As with GetScale3Slider, only LUMA/Y has a value; it matches the der2_close3 entry in
        /// slot 4 of the config table.
        /// </summary>
        public XmlWrapperFix GetScale3DerSlider(Pass pass, Filter filter, Threshold threshold)
        {
            return filter == Filter.LUMA && threshold == Threshold.Y ?
              GetAnrRegionData(pass).luma_filter_detection_thresholds_0_y_threshold_der2_close3_mod_scale : null;
        }

        /// <summary>
        /// Returns the U or V far scale for either filter; threshold Y gives null. This matches
        /// slot 1 being far for the U and V rows of the config table.
        /// </summary>
        public XmlWrapperFix GetScale5Slider(Pass pass, Filter filter, Threshold threshold)
        {
            XmlWrapperFix sliderParams = null;
            if (filter == Filter.LUMA)
            {
                switch (threshold)
                {
                    case Threshold.U:
                        sliderParams = GetAnrRegionData(pass).luma_filter_detection_thresholds_0_u_threshold_far_mod_scale;
                        break;
                    case Threshold.V:
                        sliderParams = GetAnrRegionData(pass).luma_filter_detection_thresholds_0_v_threshold_far_mod_scale;
                        break;
                }
            }
            else
            {
                switch (threshold)
                {
                    case Threshold.U:
                        sliderParams = GetAnrRegionData(pass).chroma_filter_detection_thresholds_0_u_threshold_far_mod_scale;
                        break;
                    case Threshold.V:
                        sliderParams = GetAnrRegionData(pass).chroma_filter_detection_thresholds_0_v_threshold_far_mod_scale;
                        break;
                }
            }
            return sliderParams;
        }

        /// <summary>
        /// Y uses the far scale for both filters, and chroma U and V use the distant scale. Luma U
        /// and V give null, matching NONEXIST in slot 2 for those rows.
        /// </summary>
        public XmlWrapperFix GetScale7Slider(Pass pass, Filter filter, Threshold threshold)
        {
            XmlWrapperFix sliderParams = null;
            if (filter == Filter.LUMA)
            {
                switch (threshold)
                {
                    case Threshold.Y:
                        sliderParams = GetAnrRegionData(pass).luma_filter_detection_thresholds_0_y_threshold_far_mod_scale;
                        break;
                }
            }
            else
            {
                switch (threshold)
                {
                    case Threshold.Y:
                        sliderParams = GetAnrRegionData(pass).chroma_filter_detection_thresholds_0_y_threshold_far_mod_scale;
                        break;
                    case Threshold.U:
                        sliderParams = GetAnrRegionData(pass).chroma_filter_detection_thresholds_0_u_threshold_distant_mod_scale;
                        break;
                    case Threshold.V:
                        sliderParams = GetAnrRegionData(pass).chroma_filter_detection_thresholds_0_v_threshold_distant_mod_scale;
                        break;
                }
            }
            return sliderParams;
        }
        #endregion

        #endregion SLIDERS

        /// <summary>
        /// Reads from reserve data rather than region data, and the threshold argument plays no
        /// part in the choice.
        /// </summary>
        public override XmlWrapperFix GetUVLimit(Pass pass, Filter filter, Threshold threshold)
        {
            XmlWrapperFix uvLimit = null;
            if (filter == Filter.LUMA)
                uvLimit = GetAnrReserveData(pass).luma_filter_detection_thresholds_0_control_per_uv_limit;
            else
                uvLimit = GetAnrReserveData(pass).chroma_filter_detection_thresholds_0_control_per_uv_limit;
            return uvLimit;
        }

        #region ANR PROPERTIES
        /// <summary>
        /// Each read resolves again from the current pass, filter and threshold, so the returned
        /// wrapper changes with the selection and is null where that scale does not exist.
        /// </summary>
        public XmlWrapperFix Scale3Values { get { return GetScale3Slider(CurrPass, CurrFilter, CurrThreshold); } }
        public XmlWrapperFix Scale3DerValues { get { return GetScale3DerSlider(CurrPass, CurrFilter, CurrThreshold); } }
        public XmlWrapperFix Scale5Values { get { return GetScale5Slider(CurrPass, CurrFilter, CurrThreshold); } }
        public XmlWrapperFix Scale7Values { get { return GetScale7Slider(CurrPass, CurrFilter, CurrThreshold); } }

        protected override void RegisterUpdateds()
        {
            base.RegisterUpdateds();
            // Hooks one shared handler onto the four scale wrappers that match the current
            // selection, after the base registrations.
            RegisterUpdateds(ScaleValues_ValueUpdated, Scale3Values, Scale3DerValues, Scale5Values, Scale7Values);
        }

        protected override void UnregisterUpdateds()
        {
            base.UnregisterUpdateds();
            // The wrappers are resolved again here, so this detaches the same objects that were
            // registered only if the pass, filter and threshold have not changed since
            // registration.
            UnregisterUpdateds(ScaleValues_ValueUpdated, Scale3Values, Scale3DerValues, Scale5Values, Scale7Values);
        }

        protected void ScaleValues_ValueUpdated(DataModel.Xml.XmlWrapper sender, string oldValue, string newValue) { }
        #endregion
        #region ANR sliders visibility and enable
        /// <summary>
        /// Slot order is 0 = scale 3, 1 = scale 5, 2 = scale 7, 3 = scale 9, 4 = scale
        /// 3-derivative. Before SetPostState runs, the getters return Visibility.Visible (the
        /// enum's zero value) and false.
        /// </summary>
        private Visibility[] m_scaleVisibilitys = new Visibility[5];
        private bool[] m_scaleEnableds = new bool[5];

        public Visibility Scale3Visibility { get { return m_scaleVisibilitys[0]; } }
        public Visibility Scale5Visibility { get { return m_scaleVisibilitys[1]; } }
        public Visibility Scale7Visibility { get { return m_scaleVisibilitys[2]; } }
        public Visibility Scale9Visibility { get { return m_scaleVisibilitys[3]; } }
        public Visibility Scale3DerVisibility { get { return m_scaleVisibilitys[4]; } }

        public bool Scale3Enabled { get { return m_scaleEnableds[0]; } }
        public bool Scale5Enabled { get { return m_scaleEnableds[1]; } }
        public bool Scale7Enabled { get { return m_scaleEnableds[2]; } }
        public bool Scale9Enabled { get { return m_scaleEnableds[3]; } }
        public bool Scale3DerEnabled { get { return m_scaleEnableds[4]; } }
        #endregion
        #endregion

        /// <summary>
        /// Builds the empty statistics scaffold first and then the fixed slider layout table. The
        /// grid passed in is kept for SetPostState to resize.
        /// </summary>
        public AnrBaseFunctionsVM(ANRMainVM vm, System.Action guiRefresh, Grid scaleGrid)
            : base(vm, guiRefresh)
        {
            ScaleGrid = scaleGrid;
            // Enum.GetValues covers every declared pass, filter and threshold, so the three outer
            // dictionary levels are complete.
            foreach (Pass pass in Enum.GetValues(typeof(Pass)))
            {
                m_stats[pass] = new Dictionary<Filter, Dictionary<Threshold, Dictionary<string, Dictionary<POI, StatInfo>>>>();
                foreach (Filter f in Enum.GetValues(typeof(Filter)))
                {
                    m_stats[pass][f] = new Dictionary<Threshold, Dictionary<string, Dictionary<POI, StatInfo>>>();
                    foreach (Threshold th in Enum.GetValues(typeof(Threshold)))
                        m_stats[pass][f][th] = new Dictionary<string, Dictionary<POI, StatInfo>>();
                }
            }

            // Only Pass.FULL with step 0 is used as a key. NONEXIST hides a slot, INACTIVE shows
            // it disabled, and any other key (close3, far, distant, der2_close3) shows it enabled.
            // For example, LUMA/U gives scale 3 visible but disabled, scale 5 enabled, and the
            // remaining three hidden.
            SlidersConfig = new Dictionary<int, SlidersConfigKeys[]>()
            {
                { PassesVM.GetStateInt(Pass.FULL, Filter.LUMA, Threshold.Y, 0), new SlidersConfigKeys[]{ SlidersConfigKeys.close3,SlidersConfigKeys.INACTIVE,SlidersConfigKeys.far,SlidersConfigKeys.INACTIVE,SlidersConfigKeys.der2_close3} },

                { PassesVM.GetStateInt(Pass.FULL, Filter.LUMA, Threshold.U, 0), new SlidersConfigKeys[]{ SlidersConfigKeys.INACTIVE,SlidersConfigKeys.far,SlidersConfigKeys.NONEXIST,SlidersConfigKeys.NONEXIST,SlidersConfigKeys.NONEXIST} },
                { PassesVM.GetStateInt(Pass.FULL, Filter.LUMA, Threshold.V, 0), new SlidersConfigKeys[]{ SlidersConfigKeys.INACTIVE,SlidersConfigKeys.far,SlidersConfigKeys.NONEXIST,SlidersConfigKeys.NONEXIST,SlidersConfigKeys.NONEXIST} },
                
                { PassesVM.GetStateInt(Pass.FULL, Filter.CHROMA, Threshold.Y, 0), new SlidersConfigKeys[]{ SlidersConfigKeys.INACTIVE,SlidersConfigKeys.INACTIVE,SlidersConfigKeys.far,SlidersConfigKeys.INACTIVE,SlidersConfigKeys.NONEXIST} },

                { PassesVM.GetStateInt(Pass.FULL, Filter.CHROMA, Threshold.U, 0), new SlidersConfigKeys[]{ SlidersConfigKeys.INACTIVE,SlidersConfigKeys.far, SlidersConfigKeys.distant,SlidersConfigKeys.NONEXIST,SlidersConfigKeys.NONEXIST} },
                { PassesVM.GetStateInt(Pass.FULL, Filter.CHROMA, Threshold.V, 0), new SlidersConfigKeys[]{ SlidersConfigKeys.INACTIVE,SlidersConfigKeys.far,  SlidersConfigKeys.distant,SlidersConfigKeys.NONEXIST,SlidersConfigKeys.NONEXIST} },
            };
        }

        public override void SetPostState()
        {
            // The lookup key always uses FULL and step 0, so every pass shares the same slider
            // layout for a given filter and threshold. Only the six filter/threshold keys built in
            // the constructor exist; any other combination throws KeyNotFoundException.
            SlidersConfigKeys[] sliderConfigs = SlidersConfig[PassesVM.GetStateInt(Pass.FULL, CurrFilter, CurrThreshold, 0)];

            // Walks the five slots in the same order as the config arrays and the
            // visibility/enabled arrays.
            for (int i = 0; i < 5; i++)
            {
                // A hidden slot keeps its previous enabled flag; only its visibility and row
                // height change.
                if (sliderConfigs[i] == SlidersConfigKeys.NONEXIST)
                {
                    m_scaleVisibilitys[i] = Visibility.Hidden;
                    // Slots 0 to 3 map to grid rows 0 to 3, and slot 4 maps to row 5. A zero
                    // height collapses the hidden row so it takes no space.
                    ScaleGrid.RowDefinitions[i == 4 ? 5 : i].Height = new GridLength(0f);
                }
                else if (sliderConfigs[i] == SlidersConfigKeys.INACTIVE)
                {
                    m_scaleVisibilitys[i] = Visibility.Visible;
                    m_scaleEnableds[i] = false;
                    // Auto height lets the row size itself to its content again after a collapse
                    // from an earlier state.
                    ScaleGrid.RowDefinitions[i == 4 ? 5 : i].Height = new GridLength(1, GridUnitType.Auto);
                }
                else
                {
                    m_scaleVisibilitys[i] = Visibility.Visible;
                    m_scaleEnableds[i] = true;
                    ScaleGrid.RowDefinitions[i == 4 ? 5 : i].Height = new GridLength(1, GridUnitType.Auto);
                }
            }
        }

        #region Custom Implementation
        /// <summary>
        /// Computes the statistics for one pass. The window bounds are inclusive, so Left 10 to
        /// Right 12 covers three columns. Each pixel contributes the selected derivative entries
        /// and one sample to each average.
        /// </summary>
        static AnrBaseFunctionRes BaseFunctionsDialogInfo(PixelParserResults ppAVG_Y_THR, PixelParserResults ppAVG_UV_THR,
            PixelParserResults ppLUMA_Y_DERIV_CLOSE, PixelParserResults ppChroma_Y_DERIV, PixelParserResults ppU_DERIV, PixelParserResults ppV_DERIV
            , Pass pass, POI passWindow)
        {
            AnrBaseFunctionRes functionResults = new AnrBaseFunctionRes(passWindow);
            List<int> lY = new List<int>();
            List<int> lU = new List<int>();
            List<int> lV = new List<int>();
            List<int> cY = new List<int>();
            List<int> cU = new List<int>();
            List<int> cV = new List<int>();

            List<int> yAvgThr = new List<int>();
            List<int> uAvgThr = new List<int>();
            List<int> vAvgThr = new List<int>();
            // Index sets are fetched once and reused for every pixel. The U and V buffers serve
            // both luma and chroma, which differ only in the Y or C index set.
            int[] lumaDieverativIdx = ppLUMA_Y_DERIV_CLOSE.SetOfDerivativesY();
            int[] lumaUDeriv = ppU_DERIV.SetOfDerivativesY();
            int[] lumaVDerivIdx = ppV_DERIV.SetOfDerivativesY();
            int[] chromaDieverativIdx = ppChroma_Y_DERIV.SetOfDerivativesC();
            int[] chromaUDeriv = ppU_DERIV.SetOfDerivativesC();
            int[] chromaVDerivIdx = ppV_DERIV.SetOfDerivativesC();

            for (int rowIdx = passWindow.Top; rowIdx <= passWindow.Bottom; rowIdx++)
            {
                for (int colIdx = passWindow.Left; colIdx <= passWindow.Right; colIdx++)
                {
                    short[] res1_LUMA_Y_DERIV_CLOSE = ppLUMA_Y_DERIV_CLOSE.GetDataBuffer(pass, colIdx, rowIdx);
                    short[] res2_LUMA_U_DERIV = ppU_DERIV.GetDataBuffer(pass, colIdx, rowIdx);
                    short[] res3_LUMA_V_DERIV = ppV_DERIV.GetDataBuffer(pass, colIdx, rowIdx);
                    short[] res4_CHROMA_Y_DERIV = ppChroma_Y_DERIV.GetDataBuffer(pass, colIdx, rowIdx);
                    short[] resYAvgThr = ppAVG_Y_THR.GetDataBuffer(pass, colIdx, rowIdx);
                    short[] resUVAvgThr = ppAVG_UV_THR.GetDataBuffer(pass, colIdx, rowIdx);

                    // Each pixel adds as many values to a list as its index set has entries, so
                    // list length equals pixel count times index count.
                    lY.AddRange(FilterIndices(res1_LUMA_Y_DERIV_CLOSE, lumaDieverativIdx));
                    lU.AddRange(FilterIndices(res2_LUMA_U_DERIV, lumaUDeriv));
                    lV.AddRange(FilterIndices(res3_LUMA_V_DERIV, lumaVDerivIdx));
                    cY.AddRange(FilterIndices(res4_CHROMA_Y_DERIV, chromaDieverativIdx));
                    cU.AddRange(FilterIndices(res2_LUMA_U_DERIV, chromaUDeriv));
                    cV.AddRange(FilterIndices(res3_LUMA_V_DERIV, chromaVDerivIdx));

                    // The Y buffer's first element is its average threshold. In the UV buffer,
                    // element 0 is taken as U and element 1 as V.
                    yAvgThr.Add(resYAvgThr[0]);
                    uAvgThr.Add(resUVAvgThr[0]);
                    vAvgThr.Add(resUVAvgThr[1]);
                }
            }
            functionResults.LumaYDeriv = new StatRes(lY);
            functionResults.LumaUDeriv = new StatRes(lU);
            functionResults.LumaVDeriv = new StatRes(lV);
            functionResults.ChromaYDeriv = new StatRes(cY);
            functionResults.ChromaUDeriv = new StatRes(cU);
            functionResults.ChromaVDeriv = new StatRes(cV);

            // Enumerable.Average throws InvalidOperationException on an empty list, which happens
            // when the window has Top above Bottom or Left above Right.
            functionResults.yAvgThr = (float)yAvgThr.Average();
            functionResults.uAvgThr = (float)uAvgThr.Average();
            functionResults.vAvgThr = (float)vAvgThr.Average();
            return functionResults;
        }


        /// <summary>
        /// Get base functions
        /// </summary>
        public static AnrBaseFunctionRes[] BaseFunctionsDialogInfoForAllPasses(ANR.ProcessedResultsAnr results, POI poi, int[] radius)
        {
            AnrBaseFunctionRes[] outPass = null;
            // All six result sets are read at index 0. If any one is missing, the method returns
            // null instead of a partial array.
            PixelParserResults ppAVG_Y_THR = results.GetResult(ParsePixelType.CYLPF_AVG_Y, 0);
            PixelParserResults ppAVG_UV_THR = results.GetResult(ParsePixelType.CYLPF_AVG_UV, 0);
            PixelParserResults ppLUMA_Y_DERIV_CLOSE = results.GetResult(ParsePixelType.CYLPF_Y_DERIV_CLOSE_CALC, 0);
            PixelParserResults ppChroma_Y_DERIV = results.GetResult(ParsePixelType.CYLPF_DERIV_SUM_CALC, 0);
            PixelParserResults ppU_DERIV = results.GetResult(ParsePixelType.CYLPF_U_DERIV_CALC, 0);
            PixelParserResults ppV_DERIV = results.GetResult(ParsePixelType.CYLPF_V_DERIV_CALC, 0);
            if (ppAVG_Y_THR != null && ppAVG_UV_THR != null && ppLUMA_Y_DERIV_CLOSE != null && ppChroma_Y_DERIV != null && ppU_DERIV != null && ppV_DERIV != null)
            {
                // The pass count comes from the AVG_Y result alone, and radius needs at least that
                // many entries. Entry i is computed as (Pass)i, with a square window of radius[i]
                // around the point.
                outPass = new AnrBaseFunctionRes[ppAVG_Y_THR.NumOfPasses];
                for (int iPass = 0; iPass < ppAVG_Y_THR.NumOfPasses; iPass++)
                {
                    outPass[iPass] = BaseFunctionsDialogInfo(ppAVG_Y_THR, ppAVG_UV_THR, ppLUMA_Y_DERIV_CLOSE, ppChroma_Y_DERIV, ppU_DERIV, ppV_DERIV, (Pass)iPass,
                        poi.GetArea(iPass, radius[iPass], radius[iPass]));
                }
            }
            return outPass;
        }
        #endregion Custom implementations

        #region helper
        /// <summary>
        /// Filter elements
        /// </summary>
        /// <param name="elementList">table of elements</param>
        /// <param name="elementIndices">element indices</param>
        /// <returns>indexed elements list </returns>
        protected static List<int> FilterIndices(short[] elementList, int[] elementIndices)
        {
            // Output keeps the order of the indices and repeats duplicates. For example, elements
            // {5,7,9} with indices {2,0} give [9,5]. An out-of-range index throws
            // IndexOutOfRangeException.
            List<int> outResults = new List<int>();
            for (int i = 0; i < elementIndices.Length; i++)
            {
                outResults.Add(elementList[elementIndices[i]]);
            }
            return outResults;
        }

        #endregion helper

    }

    
}
