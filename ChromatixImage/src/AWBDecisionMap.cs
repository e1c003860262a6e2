/*
 * Builds a grid of colored, tooltip-bearing rectangles laid over an image, one per white-balance
 * statistics region, from the image's metadata. The constructor picks one of two metadata layouts.
 * The legacy layout (major version 5 or later) combines decision and outlier index arrays with
 * Bayer channel sums and counts. The Spectra layout reads a flat per-region stats array and colors
 * each kept region with GetSpectraColor. When metadata is missing or fails its checks, Markers
 * stays an empty 0x0 array. GetSelectedRGBG later averages the R/G and B/G ratios of whichever
 * markers have their Selected flag set.
 */
namespace RalnoZa
{
    using System;
    using System.Linq;
    using System.Windows;
    using Bitmap = System.Windows.Media.Imaging.BitmapSource;
    using BitmapImage = System.Windows.Media.Imaging.BitmapImage;
    using Rectangle = System.Windows.Rect;
    using WriteableBitmap = System.Windows.Media.Imaging.WriteableBitmap;

    public class AWBDecisionMap
    {
        /// <summary>
        /// One grid cell: its rectangle in bitmap pixels, display color, the cell's R/G and B/G
        /// ratios and tooltip text. Selected starts false and is read back by GetSelectedRGBG.
        /// </summary>
        public class Marker
        {
            public Rectangle Rectangle;
            public QCColor   Color;
            public Boolean   Selected;
            public Double    RG;
            public Double    BG;
            public String    Tooltip;

            public Marker(Rectangle rect,
                QCColor color, 
                Double rg, Double bg, 
                String tooltip)
            {
                Rectangle    = rect;
                Color        = color;
                Selected     = false;
                RG           = rg;
                BG           = bg;
                Tooltip      = tooltip;
            }
        }

        /// <summary>
        /// Indexed [row, column]. It starts as a 0x0 array, and in the Spectra path entries for
        /// rejected regions stay null.
        /// </summary>
        private Marker[,] m_markers;

        /// <summary>
        /// These section and structure names are joined with "." to form the lookup paths used by
        /// the legacy layout.
        /// </summary>
        private const String Section         = "AWB Debug Info";
        private const String Structure       = "Stats Arrays";
        private const String BayerSection    = "3A Stats Info";
        private const String BayerStructure  = "Bayer Grid Stats Data";

        private const String DecisionMap     = "Decision map array";
        private const String OutlierMap      = "Outlier and green zone map array";

        /// <summary>
        /// Legacy decision-map palette with sixteen entries, indexed by the cell's decision value.
        /// Values outside 0..15, or a null value, give Magenta instead.
        /// </summary>
        private QCColor[] m_decisionColor = new QCColor[] {  
                QCColor.Blue,   QCColor.Blue,   QCColor.Blue, QCColor.Blue,
                QCColor.Yellow, QCColor.Yellow,
                QCColor.Red,    QCColor.Red,    QCColor.Yellow, QCColor.Blue,
                QCColor.Red,    QCColor.Red,    QCColor.Blue,   QCColor.Blue,
                QCColor.Yellow, QCColor.Yellow
        };
        /// <summary>
        /// Outlier palette: only index 2 (Aqua) and index 4 (Lime) produce a color. Any other index
        /// leaves the cell Undefined, so the decision map picks its color.
        /// </summary>
        private QCColor[] m_outlierColor = new QCColor[] { 
                QCColor.Undefined, QCColor.Undefined, QCColor.Aqua, QCColor.Undefined, QCColor.Lime
        };

        /// <summary>
        /// Defaults are set before any check, so an early return leaves the counts at -1, the
        /// offset at 1 and no markers.
        /// </summary>
        public AWBDecisionMap(ChromatixImageData imageData)
        {
            HorizontalCount  = -1;
            HorizontalOffset = 1;
            VerticalCount    = -1;
            m_markers        = new Marker[0, 0];
            if (imageData == null || imageData.Metadata == null)
            {
                return;
            }
            // Legacy metadata below major version 5 matches neither branch and keeps the defaults.
            if (imageData.Metadata.Format == MetadataFormat.Legacy && imageData.Metadata.Major >= 5)
            {
                MetadataObject decisionMap = imageData.Metadata.Find(Section + "." + Structure + "." + DecisionMap);
                MetadataObject outlierMap  = imageData.Metadata.Find(Section + "." + Structure + "." + OutlierMap);

                // Both maps must be non-empty arrays whose row count and first-row column count
                // agree, so a [y][x] index that is valid in one is used in the other.
                if (decisionMap != null && outlierMap != null && decisionMap.IsArray && outlierMap.IsArray && 
                    decisionMap.Count > 0 && decisionMap[0].Count > 0 && 
                    decisionMap.Count == outlierMap.Count && decisionMap[0].Count == outlierMap[0].Count)
                {
                    // Clearing the lowest bit rounds a value down to an even number, e.g. 4033 &
                    // mask = 4032.
                    UInt32 mask = 0xFFFFFFFE;

                    Rect  surface = new Rect(0, 0, imageData.BitmapWidth & mask, imageData.BitmapHeight & mask);

                    // Cell size is the integer quotient of bitmap size by grid size, rounded down
                    // to even. For example, width 4032 over 64 columns gives 63, which becomes 62.
                    Size  size = new Size(
                        (double)((imageData.BitmapWidth  / decisionMap[0].Count) & mask),
                        (double)((imageData.BitmapHeight / decisionMap.Count) & mask));

                    // Offsets are the pixels left over after tiling. With the numbers above, 4032
                    // - 62 * 64 = 64.
                    int offsetH = (int)(surface.Width - (size.Width * decisionMap[0].Count));
                    int offsetV = (int)(surface.Height - (size.Height * decisionMap.Count));

                    // Half the leftover, rounded to even, shifts the grid so it is centered: 64 /
                    // 2 gives X = 32.
                    surface.X = (double)((Int32)(surface.X + (offsetH / 2)) & mask);
                    surface.Y = (double)((Int32)(surface.Y + (offsetV / 2)) & mask);

                    m_markers = new Marker[decisionMap.Count, decisionMap[0].Count];

                    // The Bayer stats are optional. If any lookup is null, indexing it inside the
                    // try block below throws, and that cell keeps rg and bg at 0.0.
                    MetadataObject bayerMap   = imageData.Metadata.Find(BayerSection + "." + BayerStructure);

                    MetadataObject redsum     = (bayerMap != null) ? bayerMap.Find("Red channel sum") : null;
                    MetadataObject redcount   = (bayerMap != null) ? bayerMap.Find("Red channel counts") : null;
                    
                    MetadataObject gr_sum     = (bayerMap != null) ? bayerMap.Find("Gr channel sum") : null;
                    MetadataObject gr_count   = (bayerMap != null) ? bayerMap.Find("Gr channel counts") : null;

                    MetadataObject gb_sum     = (bayerMap != null) ? bayerMap.Find("Gb channel sum") : null;
                    MetadataObject gb_count   = (bayerMap != null) ? bayerMap.Find("Gb channel counts") : null;

                    MetadataObject bluesum    = (bayerMap != null) ? bayerMap.Find("Blue channel sum") : null;
                    MetadataObject bluecount  = (bayerMap != null) ? bayerMap.Find("Blue channel counts") : null;

                    

                    for (int y = 0; y < decisionMap.Count; y++)
                    {
                        for (int x = 0; x < decisionMap[0].Count; x++)
                        {
                            QCColor color    = QCColor.Undefined;

                            // A null value maps to -1, which fails the range check and leaves the
                            // color Undefined.
                            int idx = ((outlierMap[y][x].Value != null) ? Utilities.ConvertToInt(outlierMap[y][x].Value) : -1);

                            if (idx >= 0 && idx < m_outlierColor.Length)
                            {
                                color = m_outlierColor[idx];
                            }

                            // An outlier color takes priority. The decision map is consulted only
                            // when the outlier map gave no color.
                            if (color.IsUndefined)
                            {
                                idx = ((decisionMap[y][x].Value != null) ? Utilities.ConvertToInt(decisionMap[y][x].Value) : -1);
                                if (idx >= 0 && idx < m_decisionColor.Length)
                                {
                                    color = m_decisionColor[idx];
                                }
                                else
                                {
                                    color = QCColor.Magenta;
                                }
                            }

                            double rg = 0.0;
                            double bg = 0.0;

                            try
                            {

                                // Each channel mean is its sum divided by its count. R/G is red
                                // mean over Gr mean, and B/G is blue mean over Gb mean.
                                var rgr = Utilities.ConvertToDouble(redsum[y][x].Value) / Utilities.ConvertToDouble(redcount[y][x].Value);
                                var rgg = Utilities.ConvertToDouble(gr_sum[y][x].Value) / Utilities.ConvertToDouble(gr_count[y][x].Value); ;

                                var bgr = Utilities.ConvertToDouble(gb_sum[y][x].Value) / Utilities.ConvertToDouble(gb_count[y][x].Value); ;
                                var bgb = Utilities.ConvertToDouble(bluesum[y][x].Value) / Utilities.ConvertToDouble(bluecount[y][x].Value); ;

                                rg = rgr / rgg;
                                bg = bgb / bgr;

                            }
                            catch
                            {

                            }

                            // The tooltip gives row, column and both ratios with five decimals;
                            // the "n5" format also adds culture-specific group separators.
                            var tt = "V: " + y + ", H: " + x + "; R/G: " + rg.ToString("n5") + ", B/G: " + bg.ToString("n5");

                            // Each cell sits at the centered origin plus whole cell steps, so the
                            // cells tile without gaps.
                            m_markers[y, x] = new Marker(
                                new Rect(
                                    surface.X + (size.Width * x),
                                    surface.Y + (size.Height * y),
                                    size.Width,
                                    size.Height),
                                color, rg, bg, tt);
                        }
                    }
                }
            }
            else if (imageData.Metadata.Format == MetadataFormat.Spectra)
            {
                // The 64 x 48 grid is the fallback when AWB Bayer Grid Stats or either of its
                // counts is missing.
                HorizontalCount = 64;
                VerticalCount = 48;
                bool unsubsampled = false;
                MetadataObject awbBayerStats = imageData.Metadata.Find("AWB Bayer Grid Stats");
                if (awbBayerStats != null)
                {
                    MetadataObject hCountObj = awbBayerStats.Find("Horizontal Region Count");
                    MetadataObject vCountObj = awbBayerStats.Find("Vertical Region Count");

                    if (hCountObj != null && vCountObj != null)
                    {
                        HorizontalCount = Utilities.ConvertToInt(hCountObj.Value);
                        VerticalCount = Utilities.ConvertToInt(vCountObj.Value);
                    }
                }

                    // Markers are built only when Stats Count equals HorizontalCount *
                    // VerticalCount, which keeps the row-major index y * HorizontalCount + x
                    // inside the count reported for the array.
                    MetadataObject statsInfo = imageData.Metadata.Find("AWB StatsInfo");
                if (statsInfo != null) // Tuning 3.0
                {
                    MetadataObject statsCountObj = statsInfo.Find("Stats Count");
                    MetadataObject statsArray = statsInfo.Find("Stats Data");
                    if (statsCountObj != null)
                    {
                        int statsCount = Utilities.ConvertToInt(statsCountObj.Value);
                        if (statsCount == HorizontalCount * VerticalCount)
                        {
                            MetadataObject awbSubsampled = imageData.Metadata.Find("AWB SubSampleData");
                            if (awbSubsampled != null)
                            {
                                MetadataObject subsampledHCountObj = awbSubsampled.Find("Subsampled Stats Count");
                                if (subsampledHCountObj != null)
                                {
                                    // The offset is the full stats count over the subsampled
                                    // count. For example, 3072 / 1536 = 2, so only every second
                                    // column is drawn.
                                    HorizontalOffset = Utilities.ConvertToInt(statsCountObj.Value) / Utilities.ConvertToInt(subsampledHCountObj.Value);
                                }
                            }
                            try
                            {
                                // Cell sizes here are fractional and the grid starts at 0,0
                                // without centering, unlike the legacy path. For example, 4032 /
                                // 64 = 63.0.
                                double hSize = ((double)imageData.BitmapWidth) / (double)HorizontalCount;
                                double vSize = ((double)imageData.BitmapHeight) / (double)VerticalCount;

                                double subsampleHSize = unsubsampled ? hSize * HorizontalOffset : hSize;
                                // The column count is HorizontalCount / HorizontalOffset, e.g. 64
                                // / 2 = 32. Region x is stored in column x / HorizontalOffset.
                                m_markers = new Marker[VerticalCount, HorizontalCount / HorizontalOffset];

                                for (int y = 0; y < VerticalCount; y++)
                                {
                                    for (int x = 0; x < HorizontalCount; x += HorizontalOffset)
                                    {
                                        double x_pixel = x * hSize;
                                        double y_pixel = y * vSize;
                                        // Row-major flat index into the stats array. A null
                                        // statsArray throws here, and the catch below then leaves
                                        // the markers null.
                                        MetadataObject metaobj = statsArray[(y * HorizontalCount) + x];

                                        Rect rect = new Rect(
                                            x_pixel,
                                            y_pixel,
                                            subsampleHSize,
                                            vSize);

                                        MetadataObject subsampleFlag = metaobj.Find("Subsample Flag");
                                        MetadataObject darkFlag = metaobj.Find("Dark Flag");
                                        MetadataObject saturationFlag = metaobj.Find("Saturation Flag");

                                        // A region gets a marker only when its subsample flag is 1
                                        // and its dark and saturation flags are 0. Other regions
                                        // are stored as null, so readers of Markers must skip
                                        // nulls.
                                        if (subsampleFlag != null && Utilities.ConvertToInt(subsampleFlag.Value) == 1 &&
                                            darkFlag != null && Utilities.ConvertToInt(darkFlag.Value) == 0 &&
                                            saturationFlag != null && Utilities.ConvertToInt(saturationFlag.Value) == 0)
                                        {

                                            QCColor color = GetSpectraColor(metaobj);
                                            double rg = 0.0;
                                            double bg = 0.0;

                                            // If either ratio entry is missing, .Value on a null
                                            // reference throws. The catch then ends both loops,
                                            // and every cell not yet visited stays null.
                                            rg = Utilities.ConvertToDouble(metaobj.Find("Stats Point.R/G Ratio").Value);
                                            bg = Utilities.ConvertToDouble(metaobj.Find("Stats Point.B/G Ratio").Value);

                                            string tt = "V: " + y + ", H: " + x + "; R/G: " + rg.ToString("n5") + ", B/G: " + bg.ToString("n5");

                                            m_markers[y, x / HorizontalOffset] =
                                                new Marker( rect, color, rg, bg, tt);
                                        }
                                        else 
                                        {
                                            m_markers[y, x / HorizontalOffset] = null;
                                        }
                                    }
                                }
                            }
                            catch
                            {

                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns MedGray unless all six entries are found. Otherwise flags are checked in
        /// priority order: valid, saturation, dark, MLC, then zero total weight. A valid region is
        /// colored by CCT: 4500 to under 12000 gives Blue, 3426 to 4499 gives Yellow, and 3425 or
        /// below gives Red. A valid region at 12000 or above stays MedGray. For example, CCT 4000
        /// gives Yellow and CCT 4500 gives Blue.
        /// </summary>
        public static QCColor GetSpectraColor(MetadataObject statsInfo)
        {
            QCColor color = QCColor.MedGray;                        
            if (statsInfo != null)
            {
                MetadataObject vsf_obj = statsInfo.Find("Valid Stat Flag");
                MetadataObject x_cct_obj = statsInfo.Find("CCT");
                MetadataObject saturation_flag_obj = statsInfo.Find("Saturation Flag");
                MetadataObject scene_obj = statsInfo.Find("Dark Flag");
                MetadataObject mlc_obj = statsInfo.Find("MLC Flag");
                MetadataObject tw_obj = statsInfo.Find("Total WV");

                if ((vsf_obj != null) && (x_cct_obj != null) &&
                    (saturation_flag_obj != null) && (scene_obj != null) &&
                    (mlc_obj != null) && (tw_obj != null))
                {
                    bool vsf = Utilities.ConvertToBool(vsf_obj.Value);
                    int x_cct = Utilities.ConvertToInt(x_cct_obj.Value);
                    bool saturation_flag = Utilities.ConvertToBool(saturation_flag_obj.Value);
                    bool scene = Utilities.ConvertToBool(scene_obj.Value);
                    bool mlc = Utilities.ConvertToBool(mlc_obj.Value);
                    float tw = Utilities.ConvertToFloat(tw_obj.Value);

                    if (vsf)
                    {
                        if ((x_cct >= 4500) && (x_cct < 12000))
                        {
                            color = QCColor.Blue;
                        }
                        else if ((x_cct > 3425) && (x_cct < 4500))
                        {
                            color = QCColor.Yellow;
                        }
                        else if (x_cct <= 3425)
                        {
                            color = QCColor.Red;
                        }
                    }
                    else if (saturation_flag)
                    {
                        color = QCColor.Green;
                    }
                    else if (scene)
                    {
                        color = QCColor.BodyText;
                    }
                    else if (mlc)
                    {
                        color = QCColor.Cyan;
                    }
                    else if (tw == 0)
                    {
                        color = QCColor.Magenta;
                    }
                }
            }
            return color;
        }

        /// <summary>
        /// Colors a region by its Depth entry: 0 to 200 gives Blue, above 200 up to 1000 gives
        /// Yellow, and above 1000 gives Magenta. A negative or NaN depth, or a missing entry, stays
        /// MedGray. For example, 200 gives Blue and 200.5 gives Yellow.
        /// </summary>
        public static QCColor GetSpectraColorForDepthMapInfo(MetadataObject statsInfo)
        {
            QCColor color = QCColor.MedGray;
            if (statsInfo != null)
            {
                MetadataObject depth = statsInfo.Find("Depth");
                if (depth != null)
                {
                    float stats = Utilities.ConvertToFloat(depth.Value);
                    if (stats <= 200.0 && stats >= 0.0)
                    {
                        color = QCColor.Blue;
                    }
                    else if ((stats <=1000) && (stats > 200.0))
                    {
                        color = QCColor.Yellow;
                    }
                    else if (stats > 1000.0)
                    {
                        color = QCColor.Magenta;
                    }
                }
            }
            return color;
        }
        /// <summary>
        /// Averages R/G and B/G over the selected, non-null markers. If nothing is selected, it
        /// returns false and leaves rg and bg untouched. For example, two selected markers with R/G
        /// 0.5 and 0.7 give rg = 0.6.
        /// </summary>
        public bool GetSelectedRGBG(ref double rg, ref double bg)
        {
            if (Markers != null)
            {
                int n = 0;
                double r = 0.0;
                double b = 0.0;

                // For the empty 0x0 array, the upper bounds are -1, so the loops run zero times
                // and the method returns false.
                var end_i = Markers.GetUpperBound(0);
                var end_j = Markers.GetUpperBound(1);

                for (int i = Markers.GetLowerBound(0); i <= end_i; i++)
                {
                    for (int j = Markers.GetLowerBound(1); j <= end_j; j++)
                    {
                        Marker m = Markers[i, j];
                        if (m != null && m.Selected)
                        {
                            r += m.RG;
                            b += m.BG;
                            n++;
                        }
                    }
                }
                if (n > 0)
                {
                    rg = (r / n);
                    bg = (b / n);
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Returns the internal array itself, so Selected flags set through it are the ones
        /// GetSelectedRGBG reads.
        /// </summary>
        public Marker[,] Markers
        {
            get { return m_markers; }
        }
        /// <summary>
        /// Stays -1 outside the Spectra path. It counts all regions, not the marker columns, which
        /// number HorizontalCount / HorizontalOffset.
        /// </summary>
        public int HorizontalCount
        {
            get; private set;
        }
        /// <summary>
        /// Column step for the Spectra grid. It stays 1 unless a subsampled stats count is found.
        /// </summary>
        public int HorizontalOffset
        {
            get; private set;
        }
        /// <summary>
        /// Stays -1 outside the Spectra path. Otherwise it is the marker row count.
        /// </summary>
        public int VerticalCount
        {
            get; private set;
        }
    }
}
