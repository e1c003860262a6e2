/*
 * Turns a sensor's L/R pixel pattern into settings for a chain of line extractor, pixel separator
 * and resampler stages, and draws the native pattern as a labelled grid of markers. The
 * constructor takes the index 0 native and buffer patterns from the config. Compile runs LeInit,
 * LePanelSetup, PsInit, PsPanelSetup and RsInit in that order, and each stage reads the output
 * fields the previous one filled: first the per-row offsets, then the extracted pixels and block
 * size, then the PS grid size and maps. UpdateHWPatternParameters copies those stored outputs into
 * a PD library parameter, one hardware pattern per enabled resampler stage, so its values reflect
 * the last Compile. SensorPanelOnPaint and the Get methods read the patterns and stage outputs
 * without changing them.
 */
using System;
using System.Collections.Generic;
using RalnoZa;

namespace ChromatixExtension.Modules
{
    /// <summary>
    /// Holds the state of one compile for one config object; each Compile overwrites the stage
    /// outputs kept in the fields below.
    /// </summary>
    public class AFPDLibPatternCompiler
    {
        //Input Data:
        ///<summary>Data source</summary>
        private camxpdafconfig100 m_data;
        /// <summary>Line extractor's x offsets</summary>
        private List<uint> m_leXOffsets;
        /// <summary>
        /// Buffer row of each extracted line, in ascending order; LeInit fills it with the same
        /// length and order as m_leXOffsets and m_leHalfLine.
        /// </summary>
        private List<uint> m_leYOffsets;
        /// <summary>
        /// Holds 1 for a row whose combined L and R pixel count differs from the buffer width, and
        /// 0 otherwise.
        /// </summary>
        private List<uint> m_leHalfLine;
        /// <summary>
        /// Zero turns the main resampler stage off; RsInit handles 1 and -1 as the two ways of
        /// pairing odd columns with a neighbour.
        /// </summary>
        private int m_horiResampleDir;
        /// <summary>
        /// A weight out of 256 that RsInit splits into w / 256 and (256 - w) / 256, so 64 gives
        /// 0.25 and 0.75.
        /// </summary>
        private int m_horiResampleWeight;

        /// <summary>
        /// The config's index 0 native pattern; the paint path, GetSensorPatternValues and PsInit
        /// read their pixel lists and sizes from here.
        /// </summary>
        private NativePattern m_nativePattern;
        /// <summary>
        /// The config's index 0 buffer pattern; LeInit and LePanelSetup take the buffer rows and
        /// pixels from it.
        /// </summary>
        private BufferPattern m_bufferPattern;
        /// <summary>
        /// Only created in the constructor and read by UpdateHWPatternParameters, so the pixel
        /// extractor values written there are the constructor's zeros.
        /// </summary>
        private PeOutput m_peOutput;
        /// <summary>
        /// Filled by LePanelSetup; PsInit, PsPanelSetup and UpdateHWPatternParameters read its
        /// block size, pixel lists and offsets.
        /// </summary>
        private LeOutput m_leOuput;
        /// <summary>
        /// PsInit replaces this with a new object; its Dimension is the separated grid as (columns,
        /// rows).
        /// </summary>
        private PsOutput m_psOuput;
        /// <summary>
        /// Holds NumRsOutput entries at fixed positions: 0 is the main resampler, 1 vertical
        /// smoothing, 2 the statistics merge. RsInit and UpdateHWPatternParameters rely on these
        /// positions.
        /// </summary>
        private List<RsOutput> m_rsOuputList;

        private Parameter m_hardwarePattern;

        #region Marker Constant
        private const int TextMargin = 1; /* Total Text Margin, the text appears 1/2 pixel inside, 1/2 pixel outside */
        /// <summary>
        /// Passed to text markers in the slot where box markers take their height.
        /// </summary>
        private const int TextFontSize = 10;
        /// <summary>
        /// Left and top inset, in image pixels, of the marker grid.
        /// </summary>
        private const int OffsetMargin = 5;
        /// <summary>
        /// Number of resampler stages; it sizes m_rsOuputList and bounds the loop in
        /// UpdateHWPatternParameters.
        /// </summary>
        private const int NumRsOutput = 3;
        #endregion

        /// <summary>
        /// Copies the resample settings as plain ints, so later changes to data are not seen.
        /// LeInit and PsInit use the two patterns without a null check, so Compile needs both of
        /// them to be present.
        /// </summary>
        public AFPDLibPatternCompiler(camxpdafconfig100 data)
        {
            m_data = data;
            m_leXOffsets = new List<uint>();
            m_leYOffsets = new List<uint>();
            m_leHalfLine = new List<uint>();

            m_horiResampleDir = data.HoriResampleDir;
            m_horiResampleWeight = data.HoriResampleWeight;
            m_nativePattern = data.GetNativePattern(0); //Native Pattern
            m_bufferPattern = data.GetBufferPattern(0); //Buffer Pattern

            m_peOutput = new PeOutput();
            m_leOuput = new LeOutput();
            m_psOuput = new PsOutput();
            m_rsOuputList = new List<RsOutput>();
            // One RsOutput per stage, so the fixed indexes 0 to 2 used later always find an entry.
            for (int i = 0; i < NumRsOutput; i++)
            {
                m_rsOuputList.Add(new RsOutput());
            }
        }

        /// <summary>
        /// The order is required. LePanelSetup uses the offsets from LeInit. PsInit maps pixels
        /// through m_leOuput. PsPanelSetup compares both grid sizes. RsInit builds on
        /// m_psOuput.Dimension. Run this before UpdateHWPatternParameters or GetOutputValues so
        /// they see this run's results.
        /// </summary>
        public void Compile()
        {
            LeInit();
            LePanelSetup();

            PsInit();
            PsPanelSetup();

            RsInit();
        }

        /// <summary>
        /// Draws the native pattern over the viewer's bitmap as a grid. Column 0 carries row
        /// numbers 1 to blockCountY, the extra bottom row carries column numbers 1 to blockCountX,
        /// and every other cell is a box for pattern pixel (i - 1, j). Nothing happens for a null
        /// viewer.
        /// </summary>
        public void SensorPanelOnPaint(ImageViewControl ImageViewer)
        {
            if (ImageViewer != null)
            {
                // With no image loaded yet, a bundled background is saved to the temp folder as
                // background.jpg and loaded, so there is a bitmap whose width can set the grid
                // scale.
                if (ImageViewer.ImageData == null)
                {
                    //Prepare background
                    string tempPath = System.IO.Path.GetTempPath();
                    string bgPath = tempPath + "background.jpg";
                    ChromatixExtension.Properties.Resources.background.Save(bgPath);
                    //Load background jpg
                    ChromatixImage newImage = ChromatixImage.Load(bgPath, null, ImageDataFormat.Jpeg, true);
                    // If loading yields nothing, ImageData stays null and the drawing block below
                    // is skipped.
                    if (newImage != null)
                    {
                        ImageViewer.ImageData = newImage.GetFirstChromatixImageData();
                    }
                }

                if (ImageViewer.ImageData != null)
                {
                    ChromatixImageData imageData = ImageViewer.ImageData;
                    // These hold the bitmap's width and height; only the width sets the cell size
                    // below, and the height is used just for the full-image reference box.
                    double boxSizeMax = imageData.Bitmap.Width;
                    double boxSizeMay = imageData.Bitmap.Height;
                    List<CustomMarker> optionalMarker = new List<CustomMarker>();
                    List<CustomMarker> pixelMarker = new List<CustomMarker>();

                    //Add image reference marker, START AT VERY TOP LEFT CORNER POINT (0, 0), this can not be changed
                    CustomMarker SensorMarker = new CustomMarker(CustomMarkerType.SensorRef,
                                                                 0,
                                                                 0,
                                                                 boxSizeMax,
                                                                 boxSizeMay,
                                                                 0,
                                                                 null,
                                                                 QCColors.White,
                                                                 QCColors.White,
                                                                 1.0,
                                                                 1.0,
                                                                 true,
                                                                 null
                                                                 );
                    // The reference box covering the whole bitmap is the first marker in the list.
                    optionalMarker.Add(SensorMarker);

                    //Add pattern marker
                    NativePattern pattern = m_nativePattern;
                    BufferPattern bufferPattern = m_bufferPattern;

                    // Returning here skips the assignment at the end, so the viewer keeps its
                    // earlier markers even after a background load.
                    if (pattern == null || bufferPattern == null) return;

                    uint blockCountX = pattern.BlockDimension.X;
                    uint blockCountY = pattern.BlockDimension.Y;
                    List<PixelData> LPixel = pattern.NativeLPixel;
                    List<PixelData> RPixel = pattern.NativeRPixel;

                    double imgWidth = boxSizeMax;
                    // Both candidates divide the image width: one by the column count plus the
                    // label column, the other by the row count plus the label row. The smaller one
                    // is then scaled by 0.85. For width 640 with 16 by 8 blocks, 640 / 17 + 2 =
                    // 39.6 and 640 / 9 + 2 = 73.1, so boxSize = 39.6 * 0.85 = 33.7.
                    double offsetFullBoxSize = imgWidth / (blockCountX + 1) + 2;
                    double offsetHalfBoxSize = imgWidth / (blockCountY + 1) + 2;
                    double boxSize = Math.Min(offsetFullBoxSize, offsetHalfBoxSize);
                    boxSize *= 0.85;

                    // These starting values are never drawn, because each of the three box
                    // branches sets its own colour and opacity first.
                    QCColors fillColor = QCColors.ColdOrange;
                    double opacity = 0.5;

                    // Here i walks columns and j walks rows. Pattern cells run from i = 1 and j =
                    // 0 up to j = blockCountY - 1, and each cell is checked against pixel (i - 1,
                    // j).
                    for (uint i = 0; i < blockCountX + 1; i++)
                    {
                        for (uint j = 0; j < blockCountY + 1; j++)
                        {
                            bool isSkip = false;
                            // Cell origin from the inset; with boxSize 33.7, cell (2, 1) starts at
                            // (5 + 67.4, 5 + 33.7).
                            double X = OffsetMargin + i * boxSize;
                            double Y = OffsetMargin + j * boxSize;

                            //Skip the bottom left corner
                            if (i == 0 && j == blockCountY)
                            {
                                //nothing to add
                                isSkip = true;
                            }

                            //Add text reference for Vertical axis
                            if (!isSkip)
                            {
                                // Column 0 gets the row label j + 1 everywhere except the skipped
                                // corner. Setting isSkip keeps the later blocks from drawing a box
                                // in that cell.
                                if (i == 0)
                                {
                                    if (j != blockCountY)
                                    {
                                        CustomMarker referenceText_Vertical = new CustomMarker(CustomMarkerType.Text,
                                                                                               X + TextMargin,
                                                                                               Y + TextMargin,
                                                                                               0,
                                                                                               TextFontSize,
                                                                                               0,
                                                                                               (j + 1).ToString(),
                                                                                               QCColors.ColdOrange,
                                                                                               QCColors.ColdOrange,
                                                                                               1.0,
                                                                                               0.0,
                                                                                               false,
                                                                                               null
                                                                                               );
                                        optionalMarker.Add(referenceText_Vertical);
                                        isSkip = true;
                                    }
                                }
                            }

                            //Add text reference for Horizontal axis
                            if (!isSkip)
                            {
                                // The extra bottom row gets the column label i, which stays
                                // 1-based because box column i shows pattern column i - 1.
                                if (j == blockCountY)
                                {
                                    if (i != 0)
                                    {
                                        CustomMarker referenceText_Horizontal = new CustomMarker(CustomMarkerType.Text,
                                                                                             X + TextMargin,
                                                                                             Y + TextMargin,
                                                                                             0,
                                                                                             TextFontSize,
                                                                                             0,
                                                                                             i.ToString(),
                                                                                             QCColors.CyanDonkey,
                                                                                             QCColors.CyanDonkey,
                                                                                             1.0,
                                                                                             0.0,
                                                                                             false,
                                                                                             null
                                                                                             );
                                        optionalMarker.Add(referenceText_Horizontal);
                                        isSkip = true;
                                    }
                                }
                            }

                            //Add Marker for LR
                            if (!isSkip)
                            {
                                // Column 0 holds the row labels, so pattern columns start at
                                // i = 1; pattern rows start at j = 0.
                                uint pixel_x = i - 1;
                                // Pattern row j maps straight to grid row j, since the label row
                                // is added below the pattern rather than above it.
                                uint pixel_y = j;
                                PixelData test = new PixelData(pixel_x, pixel_y);

                                // Every left pixel with these coordinates adds a green box and the
                                // label L followed by its 1-based position in NativeLPixel. The
                                // loop does not stop at the first match, so a coordinate listed
                                // twice adds two marker pairs.
                                for (int k = 0; k < LPixel.Count; k++)
                                {
                                    PixelData pd = LPixel[k];
                                    if (pd.X == pixel_x && pd.Y == pixel_y)
                                    {
                                        fillColor = QCColors.Green;
                                        opacity = 1.0;
                                        CustomMarker referenceText_Pixel = new CustomMarker(CustomMarkerType.SensorRef,
                                                                                             X,
                                                                                             Y,
                                                                                             boxSize,
                                                                                             boxSize,
                                                                                             0,
                                                                                             null,
                                                                                             QCColors.Black,
                                                                                             fillColor,
                                                                                             1.0,
                                                                                             opacity,
                                                                                             true,
                                                                                             null
                                                                                             );
                                        optionalMarker.Add(referenceText_Pixel);

                                        CustomMarker referenceText_Pixel_Text = new CustomMarker(CustomMarkerType.Text,
                                                                                             X + TextMargin,
                                                                                             Y + TextMargin,
                                                                                             0,
                                                                                             TextFontSize,
                                                                                             0,
                                                                                             "L" + (k + 1).ToString(),
                                                                                             QCColors.Black,
                                                                                             QCColors.Black,
                                                                                             1.0,
                                                                                             0.0,
                                                                                             false,
                                                                                             null
                                                                                             );
                                        optionalMarker.Add(referenceText_Pixel_Text);
                                        isSkip = true;
                                    }
                                }
                                //Right Pixels
                                if (!isSkip)
                                {
                                    // This is checked only when no left pixel matched, so a cell
                                    // that is in both lists shows as L. Matches are drawn yellow
                                    // and labelled R followed by the 1-based index.
                                    for (int k = 0; k < RPixel.Count; k++)
                                    {
                                        PixelData pd = RPixel[k];
                                        if (pd.X == pixel_x && pd.Y == pixel_y)
                                        {
                                            fillColor = QCColors.Yellow;
                                            opacity = 1.0;
                                            isSkip = true;

                                            CustomMarker referenceText_Pixel = new CustomMarker(CustomMarkerType.SensorRef,
                                                                                              X,
                                                                                              Y,
                                                                                              boxSize,
                                                                                              boxSize,
                                                                                              0,
                                                                                              null,
                                                                                              QCColors.Black,
                                                                                              fillColor,
                                                                                              1.0,
                                                                                              opacity,
                                                                                              true,
                                                                                              null
                                                                                              );
                                            optionalMarker.Add(referenceText_Pixel);

                                            CustomMarker referenceText_Pixel_Text = new CustomMarker(CustomMarkerType.Text,
                                                                                                 X + TextMargin,
                                                                                                 Y + TextMargin,
                                                                                                 0,
                                                                                                 TextFontSize,
                                                                                                 0,
                                                                                                 "R" + (k + 1).ToString(),
                                                                                                 QCColors.Black,
                                                                                                 QCColors.Black,
                                                                                                 1.0,
                                                                                                 0.0,
                                                                                                 false,
                                                                                                 null
                                                                                                 );
                                            optionalMarker.Add(referenceText_Pixel_Text);
                                        }
                                    }
                                }
                                //Other pixels
                                if (!isSkip)
                                {
                                    // Cells that are neither L nor R are coloured by parity.
                                    // StrongOrange is used where x and y have the same parity,
                                    // SoftFreshPeach for odd rows with even x, and FerrariPink for
                                    // even rows with odd x. So (1, 0) is FerrariPink, (0, 1) is
                                    // SoftFreshPeach, and (1, 1) is StrongOrange.
                                    opacity = 0.8;
                                    fillColor = QCColors.StrongOrange;
                                    if (pixel_y % 2 == 1)
                                    {
                                        if (pixel_x % 2 == 0)
                                        {
                                            fillColor = QCColors.SoftFreshPeach;
                                        }
                                    }
                                    else
                                    {
                                        if (pixel_x % 2 == 1)
                                        {
                                            fillColor = QCColors.FerrariPink;
                                        }
                                    }

                                    CustomMarker referenceText_Pixel = new CustomMarker(CustomMarkerType.SensorRef,
                                                                                        X,
                                                                                        Y,
                                                                                        boxSize,
                                                                                        boxSize,
                                                                                        0,
                                                                                        null,
                                                                                        QCColors.Black,
                                                                                        fillColor,
                                                                                        1.0,
                                                                                        opacity,
                                                                                        true,
                                                                                        null
                                                                                        );
                                    optionalMarker.Add(referenceText_Pixel);
                                }
                            }
                        }
                    }

                    // Switches the viewer to custom markers and hands it the collected list as an
                    // array.
                    ImageViewer.Marker = ImageMarkerType.CustomMarker;
                    ImageViewer.CustomMarkers = optionalMarker.ToArray();
                }
            }
        }

        /// <summary>
        /// Reports the native pattern's image size and block counts, plus the pattern pixels per
        /// block cell: PixelCount divided by the block's area. For example, 32 pixels in a 16 by 16
        /// block gives 32 / 256 = 0.125.
        /// </summary>
        public void GetSensorPatternValues(out uint imageX, out uint imageY, out double pixelDensity, out uint blockCountX, out uint blockCountY)
        {
            NativePattern pattern = m_nativePattern;
            uint blockDimX = pattern.BlockDimension.X;
            uint blockDimY = pattern.BlockDimension.Y;
            uint blockCntX = pattern.BlockCount.X;
            uint blockCntY = pattern.BlockCount.Y;
            uint imageDimX = pattern.ImageDimension.X;
            uint imageDimY = pattern.ImageDimension.Y;
            uint pixelCount = pattern.PixelCount;

            imageX = imageDimX;
            imageY = imageDimY;
            // The area is multiplied in uint and then converted; because the division is in
            // double, a zero area gives Infinity or NaN instead of an exception.
            pixelDensity = pixelCount / (double)(blockDimX * blockDimY);
            blockCountX = blockCntX;
            blockCountY = blockCntY;
        }

        /// <summary>
        /// Works out which buffer rows the line extractor reads and, for each row, its starting X
        /// and whether it is a half line. The results replace m_leXOffsets, m_leYOffsets and
        /// m_leHalfLine as three parallel lists with one entry per row, in ascending row order.
        /// </summary>
        public void LeInit()
        {
            BufferPattern pattern = m_bufferPattern;
            uint bufferWidth = pattern.Width;
            uint bufferHeight = pattern.Height;
            uint pixelCount = pattern.PixelCount;
            List<PixelData> LPixel = pattern.LPixel;
            List<PixelData> RPixel = pattern.RPixel;
            List<uint> lineIndex = new List<uint>();

            // A buffer whose area equals its pixel count is treated as fully populated, so every
            // row from 0 to Height - 1 is used, including a row with no L or R pixel.
            if (bufferWidth * bufferHeight == pixelCount)
            {
                //Simple case: We have full buffer to sample pixels, line index are not affected
                for (uint index = 0; index < bufferHeight; index++)
                {
                    lineIndex.Add(index);
                }
            }
            else
            {
                //Complecated case: We have part of buffer to sample pixels, need to count how many line index will be used.
                HashSet<uint> usedLineIndices = new HashSet<uint>();
                for (var index = 0; index < LPixel.Count; index++)
                {

                    usedLineIndices.Add(LPixel[index].Y);
                    usedLineIndices.Add(RPixel[index].Y);
                }

                foreach (var usedLineIndex in usedLineIndices)
                {
                    lineIndex.Add(usedLineIndex);
                    // HashSet enumeration order is unspecified, so the sort is what makes the rows
                    // ascending; the list is fully ordered once the loop ends.
                    lineIndex.Sort(); //Sorting the line index from smallest to largest
                }
            }

            //Initialize le offset list
            List<uint> leXOffsetsTemp = new List<uint>();
            List<uint> leHalf = new List<uint>();
            //Loop line index, read the pixel data from pd list
            foreach (var index in lineIndex)
            {
                // 100 marks that no pixel was found. A row whose smallest X is 100 or more also
                // keeps 100 here and so records offset 0.
                uint XMinimum = 100;
                uint pixelCountForEachLine = 0;
                foreach (var pd in LPixel)
                {
                    uint current_X = pd.X;
                    uint current_Y = pd.Y;
                    if (current_Y == index)
                    {
                        pixelCountForEachLine++;
                        if (current_X < XMinimum)
                        {
                            XMinimum = current_X;
                        }
                    }
                }

                foreach (var pd in RPixel)
                {
                    uint current_X = pd.X;
                    uint current_Y = pd.Y;
                    if (current_Y == index)
                    {
                        pixelCountForEachLine++;
                        if (current_X < XMinimum)
                        {
                            XMinimum = current_X;
                        }
                    }
                }

                // For example, a row with an L pixel at X 2 and an R pixel at X 6 gets offset 2,
                // and a row with no pixels gets 0.
                if (XMinimum != 100)
                {
                    leXOffsetsTemp.Add(XMinimum);
                }
                else
                {
                    leXOffsetsTemp.Add(0);
                }

                // The count covers L and R pixels together. With an 8-wide buffer, a row holding 4
                // pixels is a half line (1) and a row holding 8 is not (0).
                if (pixelCountForEachLine != bufferWidth) // not a full pattern, which is a half line
                {
                    leHalf.Add(1);
                }
                else
                {
                    leHalf.Add(0);
                }
            }

            // These assignments replace the previous lists rather than appending to them, so
            // repeated calls do not accumulate entries.
            m_leXOffsets = leXOffsetsTemp;
            m_leYOffsets = lineIndex;
            m_leHalfLine = leHalf;
        }

        /// <summary> Shift the buffer pixels of each line by its X offset and store the line extractor output </summary>
        private void LePanelSetup()
        {
            var type = m_data.BufferType;
            // Without a buffer pattern, m_leOuput keeps whatever an earlier run stored.
            if (m_bufferPattern == null)
            {
                return;
            }
            BufferPattern bufferPattern = m_bufferPattern;
            uint blockCountX = bufferPattern.Width;
            uint blockCountY = bufferPattern.Height;
            PixelData pd = m_nativePattern.BlockCount;
            uint X = pd.X;
            uint Y = pd.Y;
            List<PixelData> LPixel = bufferPattern.LPixel;
            List<PixelData> RPixel = bufferPattern.RPixel;

            // Each list must fit within the buffer height, and the three must be the same length.
            // On either failure the method returns without writing m_leOuput, and PsInit then
            // works from its earlier contents.
            uint isLineIndexOk = blockCountY;
            if (!(m_leXOffsets.Count <= isLineIndexOk &&
                m_leYOffsets.Count <= isLineIndexOk &&
                m_leHalfLine.Count <= isLineIndexOk))
            {
                return;
            }

            int lineCount = m_leYOffsets.Count;

            if (lineCount != m_leXOffsets.Count ||
                lineCount != m_leHalfLine.Count)
            {
                return;
            }

            List<PixelData> updateLPixel = new List<PixelData>();
            List<PixelData> updateRPixel = new List<PixelData>();

            for (int lineIndex = 0; lineIndex < lineCount; lineIndex++)
            {

                uint lineYOffset = m_leYOffsets[lineIndex];
                uint lineXOffset = m_leXOffsets[lineIndex];
                // Pixels are shifted so that each row starts at X 0; with offset 2, X 6 becomes 4.
                // Because the offset is the row's smallest X or 0, the uint subtraction cannot
                // wrap for pixels on that row. Output is grouped row by row in m_leYOffsets order,
                // keeps source order within a row, and keeps the original buffer Y.
                foreach (var lp in LPixel)
                {
                    if (lp.Y == lineYOffset)
                    {
                        uint newX = lp.X - lineXOffset;
                        updateLPixel.Add(new PixelData(newX, lp.Y));
                    }
                }

                foreach (var rp in RPixel)
                {
                    if (rp.Y == lineYOffset)
                    {
                        uint newX = rp.X - lineXOffset;
                        updateRPixel.Add(new PixelData(newX, rp.Y));
                    }
                }
            }

            m_leOuput.LPixel = updateLPixel;
            m_leOuput.RPixel = updateRPixel;
            // Width is the full buffer width and height is the number of extracted rows; an 8-wide
            // buffer using 4 rows gives 8 by 4.
            m_leOuput.BlockDimension = new PixelData(blockCountX, (uint)lineCount);
            // The output holds references to the same lists LeInit built.
            m_leOuput.XOffset = m_leXOffsets;
            m_leOuput.YOffset = m_leYOffsets;
            m_leOuput.HalfLine = m_leHalfLine;
        }

        /// <summary>
        /// Orders pixels by X by walking the sorted X values and collecting every pixel with each
        /// value. A repeated X appears once per duplicate, so its pixels are added that many times:
        /// X values 3, 1, 3 yield the X 1 pixel, then both X 3 pixels, then both again. PsInit
        /// passes lists that share one X, so the result begins with the input in its original
        /// order.
        /// </summary>
        private List<PixelData> PixelDataSort(List<PixelData> pixelData)
        {
            List<PixelData> sortedPixelData = new List<PixelData>();
            List<uint> xOrders = new List<uint>();
            foreach (var pd in pixelData)
            {
                xOrders.Add(pd.X);
            }
            xOrders.Sort();
            foreach (var x in xOrders)
            {
                foreach (var pd in pixelData)
                {
                    if (pd.X == x)
                    {
                        sortedPixelData.Add(pd);
                    }
                }
            }
            return sortedPixelData;
        }

        /// <summary>
        /// Builds the pixel separator maps. The grid has SampledPsBlockCount columns, one per
        /// distinct native X, and pixelTypeDensity rows. Each grid slot stores the flat index of
        /// its L and R pixel within the line extractor block. A new PsOutput replaces m_psOuput,
        /// and the method needs m_leOuput from LePanelSetup.
        /// </summary>
        public void PsInit()
        {
            PsOutput output = new PsOutput();
            uint LeBlockDimensionX = m_leOuput.BlockDimension.X;
            uint LeBlockDimensionY = m_leOuput.BlockDimension.Y;
            uint LeBlockDimension = LeBlockDimensionX * LeBlockDimensionY;
            // The separated grid has half as many cells as the line extractor block, one per L/R
            // pair; 8 by 4 gives 16.
            uint PsBlockCount = LeBlockDimension >> 1;
            List<PixelData> nativeLPixel = m_nativePattern.NativeLPixel;
            List<PixelData> nativeRPixel = m_nativePattern.NativeRPixel;
            List<PixelData> leLPixel = m_leOuput.LPixel;
            List<PixelData> leRPixel = m_leOuput.RPixel;

            /* Pixel location in each line */
            HashSet<uint> lPixelCountForEachLine_HashSet = new HashSet<uint>();
            HashSet<uint> rPixelCountForEachLine_HashSet = new HashSet<uint>();
            // Both lists start empty, because they are copied from the sets before any item is
            // added.
            List<uint> lPixelCountForEachLine_List = new List<uint>(lPixelCountForEachLine_HashSet);
            List<uint> rPixelCountForEachLine_List = new List<uint>(rPixelCountForEachLine_HashSet);

            PixelData pd;

            /* Get line pattern */
            foreach (var p in nativeLPixel)
            {
                pd = p;
                lPixelCountForEachLine_List.Add(pd.X);
                lPixelCountForEachLine_HashSet.Add(pd.X);
            }


            foreach (var p in nativeRPixel)
            {
                pd = p;
                rPixelCountForEachLine_List.Add(pd.X);
                rPixelCountForEachLine_HashSet.Add(pd.X);
            }

            // pixelType is the number of distinct L columns, and pixelTypeDensity is the L pixels
            // per column by integer division. For example, 16 L pixels over 8 distinct X give 2,
            // and with 16 PS blocks SampledPsBlockCount is 16 / 2 = 8. An empty NativeLPixel makes
            // pixelType 0 and throws DivideByZeroException.
            int pixelType = lPixelCountForEachLine_HashSet.Count;
            int pixelTypeDensity = lPixelCountForEachLine_List.Count / pixelType;

            int SampledPsBlockCount = (int)(PsBlockCount / pixelTypeDensity);

            //Initialize offset parameters
            List<uint> psLMapping = new List<uint>();
            List<uint> psRMapping = new List<uint>();
            // Every slot starts at 0, and slots the loop below does not reach keep that value.
            for (int i = 0; i < PsBlockCount; i++)
            {
                psLMapping.Add(0);
                psRMapping.Add(0);
            }

            //HashSet can not be sorted, clear and reference PD List to get all the orders.
            lPixelCountForEachLine_List.Clear();
            rPixelCountForEachLine_List.Clear();
            lPixelCountForEachLine_List = new List<uint>(lPixelCountForEachLine_HashSet);
            rPixelCountForEachLine_List = new List<uint>(rPixelCountForEachLine_HashSet);
            // Sorted distinct X values give column PSrow of the grid, so both sides need at least
            // SampledPsBlockCount distinct X values or the index read below throws.
            lPixelCountForEachLine_List.Sort();
            rPixelCountForEachLine_List.Sort();

            List<PixelData> lpdList = new List<PixelData>();
            List<PixelData> rpdList = new List<PixelData>();

            //mapping LE block to PS block
            for (int PSrow = 0; PSrow < SampledPsBlockCount; PSrow++)
            {
                List<PixelData> lpd_tempList = new List<PixelData>();
                List<PixelData> rpd_tempList = new List<PixelData>();
                uint lCurrentX = lPixelCountForEachLine_List[PSrow];
                uint rCurrentX = rPixelCountForEachLine_List[PSrow];

                foreach (PixelData p in nativeLPixel)
                {
                    pd = p;
                    if (pd.X == lCurrentX)
                    {
                        lpd_tempList.Add(pd);
                    }
                }

                foreach (PixelData p in nativeRPixel)
                {
                    pd = p;
                    if (pd.X == rCurrentX)
                    {
                        rpd_tempList.Add(pd);
                    }
                }

                // Each column's pixels come back in source order, and the first pixelTypeDensity
                // of them fill that column's rows; both sides therefore need that many pixels per
                // column.
                List<PixelData> lpdSortedList = PixelDataSort(lpd_tempList);
                List<PixelData> rpdSortedList = PixelDataSort(rpd_tempList);

                for (int rowIndex = 0; rowIndex < pixelTypeDensity; rowIndex++)
                {
                    // The grid is stored row by row with width SampledPsBlockCount, so column 3,
                    // row 1 of an 8-wide grid is slot 3 + 1 * 8 = 11.
                    int PSIndex = PSrow + ((rowIndex) * SampledPsBlockCount);

                    pd = lpdSortedList[rowIndex];
                    // A pixel's position in the native list is used to find its counterpart in the
                    // line extractor list, so the two lists must line up entry by entry.
                    int lpd_LEPixelIndex = nativeLPixel.IndexOf(pd);
                    uint lpd_LELineX = leLPixel[lpd_LEPixelIndex].X;
                    uint lpd_LELineY = leLPixel[lpd_LEPixelIndex].Y;

                    pd = rpdSortedList[rowIndex];
                    int rpd_LEPixelIndex = nativeRPixel.IndexOf(pd);
                    uint rpd_LELineX = leRPixel[rpd_LEPixelIndex].X;
                    uint rpd_LELineY = leRPixel[rpd_LEPixelIndex].Y;

                    // Flat index into the line extractor block is X plus Y times its width; X 3, Y
                    // 1 with width 8 gives 11.
                    uint lInd = lpd_LELineX + lpd_LELineY * LeBlockDimensionX;
                    uint rInd = rpd_LELineX + rpd_LELineY * LeBlockDimensionX;

                    psLMapping[PSIndex] = lInd;
                    psRMapping[PSIndex] = rInd;
                    // Records which native pixel fed each slot, as (slot, native index).
                    lpdList.Add(new PixelData((uint)PSIndex, (uint)lpd_LEPixelIndex));
                    rpdList.Add(new PixelData((uint)PSIndex, (uint)rpd_LEPixelIndex));
                }
            }
            output.LindexMapping = lpdList;
            output.RindexMapping = rpdList;
            output.LMap = psLMapping;
            output.RMap = psRMapping;
            // Width is the number of separated columns; height is the pixels per column.
            output.Dimension = new PixelData((uint)SampledPsBlockCount, (uint)pixelTypeDensity);

            m_psOuput = output;
        }

        public void PsPanelSetup()
        {
            uint LeBlockDimensionX = m_leOuput.BlockDimension.X;
            uint LeBlockDimensionY = m_leOuput.BlockDimension.Y;
            int PsBlockDimensionX = (int)m_psOuput.Dimension.X;
            int PsBlockDimensionY = (int)m_psOuput.Dimension.Y;

            // Confirms that the separated grid holds exactly half the line extractor cells. For PS
            // 8 by 2 and LE 8 by 4, 8 * 2 * 2 = 32 = 8 * 4.
            if ((PsBlockDimensionX * PsBlockDimensionY * 2) !=
                (LeBlockDimensionX * LeBlockDimensionY))
            {
                return;
            }

            List<uint> psLMapping = m_psOuput.LMap;
            List<uint> psRMapping = m_psOuput.RMap;
        }

        /// <summary>
        /// Fills the three resampler stages from the separated grid size. Each cell adds four (x,
        /// y) points to S, 8 ints, and 16 floats to O. UpdateHWPatternParameters later splits S and
        /// O evenly by the stage's output cell count, so every cell must add exactly these lengths.
        /// </summary>
        public void RsInit()
        {
            RsOutput resample = m_rsOuputList[0];
            RsOutput resample_VertSmooth = m_rsOuputList[1];
            RsOutput resample_Stats = m_rsOuputList[2];
            int PsBlockDimensionX = (int)m_psOuput.Dimension.X;
            int PsBlockDimensionY = (int)m_psOuput.Dimension.Y;

            /* To make sure the input dimension and output data is same, clone PS out in initial time  */
            resample.InputDimension = new PixelData(m_psOuput.Dimension);
            int resampleInputBlockCntWidth = (int)resample.InputDimension.X;
            int resampleInputBlockCntHeight = (int)resample.InputDimension.Y;
            int resampleInputBlockCnt = resampleInputBlockCntWidth * resampleInputBlockCntHeight;

            /* Resample parameters */
            float weightLeft = m_horiResampleWeight / 256.0f;
            float weightRight = (256 - m_horiResampleWeight) / 256.0f;

            if (m_horiResampleDir != 0)
            {
                List<int> lMapTemp = new List<int>();
                List<float> indexMappingTemp = new List<float>();

                //Enable resampler
                resample.Enable = 1;
                // The main stage keeps the separated grid size, with one instruction per cell.
                resample.OutputDimension = resample.InputDimension;

                List<int> pointA = new List<int>();
                List<int> pointB = new List<int>();
                float weightPA = 0.0f;
                float weightPB = 0.0f;

                // Cells are visited row by row, which is the order UpdateHWPatternParameters uses
                // when slicing S and O.
                for (int y = 0; y < resampleInputBlockCntHeight; y++)
                {
                    for (int x = 0; x < resampleInputBlockCntWidth; x++)
                    {
                        pointA.Clear();
                        pointB.Clear();
                        //Check direction
                        if (x % 2 == 1)    //Odd pixel
                        {
                            // In direction 1, the last odd column has no right neighbour, so its
                            // B is the cell itself and the weights, which sum to 1, keep its value.
                            if (m_horiResampleDir == 1) //From right to left
                            {
                                // Direction 1 pairs odd column x with x + 1 on its right. With
                                // weight 64 and x = 1, A = (1, y) takes 0.75 and B = (2, y) takes
                                // 0.25.
                                pointA.Add(x);
                                pointA.Add(y);
                                pointB.Add(Math.Min(x + 1, resampleInputBlockCntWidth - 1));
                                pointB.Add(y);
                                weightPA = weightRight;
                                weightPB = weightLeft;
                            }
                            else if (m_horiResampleDir == -1) //From left to right
                            {
                                // Direction -1 pairs odd column x with x - 1 on its left, which
                                // always exists because x is odd. For x = 1 and weight 64, A = (0,
                                // y) takes 0.25 and B = (1, y) takes 0.75.
                                pointA.Add(x - 1);
                                pointA.Add(y);
                                pointB.Add(x);
                                pointB.Add(y);
                                weightPA = weightLeft;
                                weightPB = weightRight;
                            }
                        }
                        else  //Even pixel
                        {
                            // Even columns pass through unchanged: A and B are both the cell
                            // itself, with weights 1 and 0.
                            pointA.Add(x);
                            pointA.Add(y);
                            pointB.Add(x);
                            pointB.Add(y);
                            weightPA = 1.0f;
                            weightPB = 0.0f;
                        }

                        // Each cell adds the points A, B, B, B, eight ints in all.
                        lMapTemp.AddRange(pointA);
                        lMapTemp.AddRange(pointB);

                        /* Satuaration mapping stuctures, constant type */
                        lMapTemp.AddRange(pointB);
                        lMapTemp.AddRange(pointB);

                        // Sixteen floats per cell. The A and B weights sit at positions 8 and 9,
                        // counting from 0, and the rest of the pattern is fixed.
                        indexMappingTemp.Add(1.0f);
                        indexMappingTemp.Add(1.0f);
                        indexMappingTemp.Add(0.0f);
                        indexMappingTemp.Add(0.0f);
                        indexMappingTemp.Add(0.0f);
                        indexMappingTemp.Add(0.0f);
                        indexMappingTemp.Add(0.0f);
                        indexMappingTemp.Add(0.0f);
                        indexMappingTemp.Add(weightPA);
                        indexMappingTemp.Add(weightPB);
                        indexMappingTemp.Add(0.0f);
                        indexMappingTemp.Add(0.0f);
                        indexMappingTemp.Add(0.0f);
                        indexMappingTemp.Add(0.0f);
                        indexMappingTemp.Add(0.0f);
                        indexMappingTemp.Add(0.0f);
                    }
                }
                resample.S = lMapTemp;
                resample.O = indexMappingTemp;
            }
            else
            {
                resample.Enable = 0;
                // Even when disabled, the stage gets an output size, which
                // UpdateHWPatternParameters writes into the hardware pattern.
                resample.OutputDimension = resample.InputDimension;
            }

            /* Vert smooth parameters */
            /* Smoothing step 1: average AF pixels vertically */
            List<int> lMapTempVert = new List<int>();
            List<float> indexMappingTempVert = new List<float>();

            if (PsBlockDimensionY > 2)
            {
                // The halving is integer division done before adding 0.5, and the cast truncates,
                // so the result is height / 2 rounded down: 5 gives 2, 4 gives 2 and 3 gives 1.
                // Heights of 2 or less give one row.
                resampleInputBlockCntHeight = (int)(PsBlockDimensionY / 2 + 0.5);
            }
            else
            {
                resampleInputBlockCntHeight = 1;
            }
            resampleInputBlockCntWidth = PsBlockDimensionX;
            resampleInputBlockCnt = resampleInputBlockCntWidth * resampleInputBlockCntHeight;
            // The stage is enabled only for at most 32 output cells. Above that it is switched
            // off, and its S, O and OutputDimension are not written in this call.
            if (resampleInputBlockCnt > 32)
            {
                resample_VertSmooth.Enable = 0;
            }
            else
            {
                resample_VertSmooth.Enable = 1;
                resample_VertSmooth.OutputDimension = new PixelData((uint)resampleInputBlockCntWidth, (uint)resampleInputBlockCntHeight);
                for (int y = 0; y < resampleInputBlockCntHeight; y++)
                {
                    for (int x = 0; x < resampleInputBlockCntWidth; x++)
                    {
                        List<int> pointA = new List<int>();
                        List<int> pointB = new List<int>();
                        // Output cell (x, y) averages rows y and y + 1 of column x with weight 0.5
                        // each, so row 0 takes rows 0 and 1 and row 1 takes rows 1 and 2.
                        pointA.Add(x);
                        pointA.Add(y);
                        pointB.Add(x);
                        pointB.Add(y + 1);
                        lMapTempVert.AddRange(pointA);
                        lMapTempVert.AddRange(pointB);
                        lMapTempVert.AddRange(pointB);
                        lMapTempVert.AddRange(pointB);
                        indexMappingTempVert.Add(1.0f);
                        indexMappingTempVert.Add(1.0f);
                        indexMappingTempVert.Add(0.0f);
                        indexMappingTempVert.Add(0.0f);
                        indexMappingTempVert.Add(0.0f);
                        indexMappingTempVert.Add(0.0f);
                        indexMappingTempVert.Add(0.0f);
                        indexMappingTempVert.Add(0.0f);
                        indexMappingTempVert.Add(0.5f);
                        indexMappingTempVert.Add(0.5f);
                        indexMappingTempVert.Add(0.0f);
                        indexMappingTempVert.Add(0.0f);
                        indexMappingTempVert.Add(0.0f);
                        indexMappingTempVert.Add(0.0f);
                        indexMappingTempVert.Add(0.0f);
                        indexMappingTempVert.Add(0.0f);
                    }
                }
                resample_VertSmooth.S = lMapTempVert;
                resample_VertSmooth.O = indexMappingTempVert;
            }

            /* Statistical collection */
            /* Merge AF pixels horizontally */
            List<int> lMapTempStats = new List<int>();
            List<float> indexMappingTempStats = new List<float>();

            // For heights above 2 this sets one row. Otherwise the vertical step's height carries
            // over, and it is 1 for those heights, so the statistics output is always one row
            // high.
            if (PsBlockDimensionY > 2)
            {
                resampleInputBlockCntHeight = 1;
            }
            resampleInputBlockCntWidth = PsBlockDimensionX;
            resampleInputBlockCnt = resampleInputBlockCntWidth * resampleInputBlockCntHeight;
            // Switched off past 32 columns, or when the separated grid has fewer than 2 rows.
            if (resampleInputBlockCnt > 32 || PsBlockDimensionY < 2)
            {
                resample_Stats.Enable = 0;
            }
            else
            {
                resample_Stats.Enable = 1;
                resample_Stats.OutputDimension = new PixelData((uint)resampleInputBlockCntWidth, (uint)resampleInputBlockCntHeight);
                for (int x = 0; x < PsBlockDimensionX; x++)
                {
                    /* Add counter for 3 pixels*/
                    lMapTempStats.Add(x);
                    lMapTempStats.Add(0);
                    lMapTempStats.Add(x);
                    lMapTempStats.Add(1);
                    lMapTempStats.Add(x);
                    lMapTempStats.Add(2);
                    lMapTempStats.Add(x);
                    lMapTempStats.Add(2);
                    indexMappingTempStats.Add(1.0f);
                    indexMappingTempStats.Add(1.0f);
                    indexMappingTempStats.Add(1.0f);
                    indexMappingTempStats.Add(1.0f);
                    indexMappingTempStats.Add(0.0f);
                    indexMappingTempStats.Add(0.0f);
                    indexMappingTempStats.Add(0.0f);
                    indexMappingTempStats.Add(0.0f);
                    indexMappingTempStats.Add(0.33f);
                    indexMappingTempStats.Add(0.33f);
                    indexMappingTempStats.Add(0.33f);
                    indexMappingTempStats.Add(0.0f);
                    indexMappingTempStats.Add(0.0f);
                    indexMappingTempStats.Add(0.0f);
                    indexMappingTempStats.Add(0.0f);
                    indexMappingTempStats.Add(0.0f);
                }
                resample_Stats.S = lMapTempStats;
                resample_Stats.O = indexMappingTempStats;
            }
        }

        /// <summary>
        /// Scales the separated grid by the native pattern's block counts; an 8 by 2 grid with 4 by
        /// 3 blocks gives 32 by 6. It reads m_psOuput, so the result reflects the last PsInit.
        /// </summary>
        public void GetOutputValues(out uint width, out uint height)
        {
            uint psBlockCountX = m_psOuput.Dimension.X;
            uint psBlockCountY = m_psOuput.Dimension.Y;
            uint sensorX = 0;
            uint sensorY = 0;
            double unused;
            uint blockCntX = 0;
            uint blockCntY = 0;
            GetSensorPatternValues(out sensorX, out sensorY, out unused, out blockCntX, out blockCntY);
            width = psBlockCountX * blockCntX;
            height = psBlockCountY * blockCntY;
        }

        /// <summary>
        /// Writes the compiled stages into the given parameter as up to three hardware patterns,
        /// packed in stage order. status is never changed, so every call that completes returns
        /// true.
        /// </summary>
        public bool UpdateHWPatternParameters(Parameter pdLibParameter)
        {
            bool status = true;

            afpdlibelements900 pattern = new afpdlibelements900(pdLibParameter);
            if (pattern == null)
            {
                return status;
            }
            afpdlibelements.chromatixPDLibTypeClass PdLib = pattern.PDLibTypeClass;
            //update parameters
            uint hardwarePatternNumber = 1;  //enable always true in default
            uint counter = 0;

            RsOutput resample = m_rsOuputList[0];
            RsOutput resample_VertSmooth = m_rsOuputList[1];
            RsOutput resample_Stats = m_rsOuputList[2];

            // Stage 0 is always counted, and each enabled smoothing or statistics stage adds one,
            // so the count is 1 to 3.
            if (resample_VertSmooth.Enable == 1)
            {
                hardwarePatternNumber++;
            }
            if (resample_Stats.Enable == 1)
            {
                hardwarePatternNumber++;
            }

            PdLib.hardwarePatternCount = hardwarePatternNumber;

            for (int HardwarePatternIndex = 0; HardwarePatternIndex < NumRsOutput; HardwarePatternIndex++)
            {
                //Checked if the pattern is enabled
                int enableFlag = 1;
                RsOutput rsOutput = m_rsOuputList[HardwarePatternIndex];
                // Stage 0 is written whatever its Enable flag says; stages 1 and 2 are written
                // only when enabled.
                if (HardwarePatternIndex == 1 || HardwarePatternIndex == 2)
                {
                    enableFlag = rsOutput.Enable;
                }

                if (enableFlag == 1)
                {
                    // counter picks the next free slot, so a disabled stage leaves no gap. With
                    // smoothing off and statistics on, statistics goes into slot 1.
                    if (counter < PdLib.hardwarePatternCount)
                    {
                        afpdlibelements.chromatixTuningHardwarePatternClass Pattern = PdLib.hardwarePattern[(int)counter];
                        counter++;
                        //Update Pixel Extractor
                        afpdlibelements.chromatixPDAFHardwarePixelExtractorClass PixelExtractorPattern = Pattern.pixelExtractor;
                        // m_peOutput is not changed after the constructor within this class, so
                        // these fields receive its zero defaults.
                        PixelExtractorPattern.enable = (int)m_peOutput.Enable;
                        PixelExtractorPattern.outputWidth = (int)m_peOutput.OutputWidth;
                        PixelExtractorPattern.outputHeight = (int)m_peOutput.OutputHeight;


                        //Update Line Extractor
                        uint lineCount = m_leOuput.BlockDimension.Y;
                        int leBlockWidth = (int)m_leOuput.BlockDimension.X;
                        // The line extractor array needs at least lineCount entries. Each entry
                        // gets its row's X offset, buffer row and half-line flag, with 1 turning
                        // into true.
                        Pattern.lineExtractorCount = lineCount;
                        afpdlibelements.chromatixPDAFHardwareLineExtractorClass[] leList = Pattern.lineExtractor;
                        for (int lineIndex = 0; lineIndex < lineCount; lineIndex++)
                        {
                            leList[lineIndex].XOffset = (int)m_leOuput.XOffset[lineIndex];
                            leList[lineIndex].YOffset = (int)m_leOuput.YOffset[lineIndex];
                            leList[lineIndex].HalfLine = m_leOuput.HalfLine[lineIndex] == 0 ? false : true;
                        }

                        //Update PS
                        afpdlibelements.chromatixPDAFHardwarePixelSeparatorClass psPattern = Pattern.pixelSeparator;
                        // Every hardware pattern gets the same line extractor and separator
                        // settings; only the resampler part differs between stages.
                        psPattern.inputBlockWidth = (int)m_leOuput.BlockDimension.X;
                        psPattern.inputBlockHeight = (int)m_leOuput.BlockDimension.Y;
                        psPattern.outputBlockWidth = (int)m_psOuput.Dimension.X;
                        psPattern.outputBlockHeight = (int)m_psOuput.Dimension.Y;

                        uint psBlockCount = (uint)(psPattern.outputBlockWidth * psPattern.outputBlockHeight);
                        //Update PS index mapping tables
                        List<uint> psLMapping = m_psOuput.LMap;
                        List<uint> psRMapping = m_psOuput.RMap;

                        // The maps are copied only when both are as long as the separated grid;
                        // otherwise L_map and R_map keep their previous contents in the parameter.
                        if (psBlockCount == psLMapping.Count &&
                            psBlockCount == psRMapping.Count)
                        {
                            psPattern.L_map.Count = psBlockCount;
                            psPattern.R_map.Count = psBlockCount;
                            for (int i = 0; i < psBlockCount; i++)
                            {
                                psPattern.L_map[i] = (int)psLMapping[i];
                                psPattern.R_map[i] = (int)psRMapping[i];
                            }
                        }


                        //Update Resampler
                        PixelData resampleInput = resample.InputDimension;
                        PixelData resampleOutput = rsOutput.OutputDimension;
                        int resampleInputWidth = resampleInput == null ? 0 : (int)resampleInput.X;
                        int resampleInputHeight = resampleInput == null ? 0 : (int)resampleInput.Y;
                        int resampleOutputWidth = resampleOutput == null ? 0 : (int)resampleOutput.X;
                        int resampleOutputHeight = resampleOutput == null ? 0 : (int)resampleOutput.Y;
                        //input width, output width, point_s
                        afpdlibelements.chromatixPDAFHardwareResamplerClass resamplerPattern = Pattern.resampler;
                        resamplerPattern.enable = rsOutput.Enable;
                        resamplerPattern.inputBlockWidth = resampleInputWidth;
                        resamplerPattern.inputBlockHeight = resampleInputHeight;
                        resamplerPattern.outputBlockWidth = resampleOutputWidth;
                        resamplerPattern.outputBlockHeight = resampleOutputHeight;

                        uint resamplerCount = 0;
                        uint resamplerMappingCount = 0;
                        uint resamplerIndexCount = 0;

                        if (rsOutput.Enable == 1)
                        {
                            // Per-instruction lengths come from dividing the stage's totals by its
                            // cell count. A 16-cell main stage with 128 S ints and 256 O floats
                            // gives 8 and 16, and instruction j starts at j * 8 in S and j * 16 in
                            // O.
                            resamplerCount = (uint)(resamplerPattern.outputBlockWidth * resamplerPattern.outputBlockHeight);
                            resamplerMappingCount = (uint)(rsOutput.S.Count / resamplerCount);
                            resamplerIndexCount = (uint)(rsOutput.O.Count / resamplerCount);
                            resamplerPattern.instructionsCount = resamplerCount;

                            for (int j = 0; j < resamplerCount; j++)
                            {
                                resamplerPattern.instructions[j].S.Count = resamplerMappingCount;
                                resamplerPattern.instructions[j].O.Count = resamplerIndexCount;

                                for (int t = 0; t < resamplerMappingCount; t++)
                                {
                                    resamplerPattern.instructions[j].S[t] = rsOutput.S[j * (int)resamplerMappingCount + t];
                                }
                                for (int m = 0; m < resamplerIndexCount; m++)
                                {
                                    resamplerPattern.instructions[j].O[m] = rsOutput.O[j * (int)resamplerIndexCount + m];
                                }
                            }
                        }
                        else
                        {
                            // This branch is reached only by a disabled stage 0, since stages 1
                            // and 2 get here only when enabled. It writes one placeholder
                            // instruction with two zero S values and one zero O value.
                            resamplerCount = 1;
                            resamplerMappingCount = 2;
                            resamplerIndexCount = 1;
                            resamplerPattern.instructionsCount = resamplerCount;

                            for (int j = 0; j < resamplerCount; j++)
                            {
                                resamplerPattern.instructions[j].S.Count = resamplerMappingCount;
                                resamplerPattern.instructions[j].O.Count = resamplerIndexCount;

                                for (int t = 0; t < resamplerMappingCount; t++)
                                {
                                    resamplerPattern.instructions[j].S[t] = 0;
                                }
                                for (int m = 0; m < resamplerIndexCount; m++)
                                {
                                    resamplerPattern.instructions[j].O[m] = 0;
                                }
                            }
                        }

                        //Check if it is sensor pattern
                        if (HardwarePatternIndex == 0)
                        {
                            // Stage 0 keeps the sensor grid scale. Other stages scale by output
                            // over input size, so statistics at 8 by 1 from an 8 by 2 grid gives 1
                            // and 0.5. The division is in float, so a zero input size gives
                            // infinity or NaN instead of throwing.
                            Pattern.gridWidthScaleRatio = 1;
                            Pattern.gridHeightScaleRatio = 1;
                        }
                        else
                        {
                            Pattern.gridWidthScaleRatio = (float)resampleOutputWidth / (float)resampleInputWidth;
                            Pattern.gridHeightScaleRatio = (float)resampleOutputHeight / (float)resampleInputHeight;
                        }
                    }
                }
            }
            return status;
        }
    }

    /// <summary>
    /// Pixel extractor settings, an enable flag and an output size, all zero after construction.
    /// </summary>
    public class PeOutput
    {
        public PeOutput()
        {
            Enable = 0;
            OutputWidth = 0;
            OutputHeight = 0;
        }

        public uint Enable
        {
            get;
            set;
        }

        public uint OutputWidth
        {
            get;
            set;
        }

        public uint OutputHeight
        {
            get;
            set;
        }
    }
}
