/*
 * Derives phase-detection pixel layouts from sensor configuration data. camxpdafconfig100 reads
 * the mode list from a pipeline parameter set, and PatternUpdate turns one mode into three
 * results: block-relative left and right pixel lists from its native pattern, a horizontal
 * resample direction and weight, and a buffer layout. For PDType3 modes the buffer layout is
 * computed by packing the native pixels; for every other type it is read from the configured
 * buffer block pattern. NativePattern, BufferPattern and PixelData hold the results, and
 * PatternUpdate also records the mode's PD type, which BufferType then returns. The remaining
 * classes are holders whose constructors start every list empty and every dimension at zero.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

using RalnoZa;
using parameter = RalnoZa.Parameter;

namespace ChromatixExtension.Modules
{
    /// <summary>
    /// Holder whose constructor gives every list an empty value and the block dimension (0, 0), so
    /// callers can add entries without null checks.
    /// </summary>
    public class LeOutput
    {
        public LeOutput()
        {
            LPixel = new List<PixelData>();
            RPixel = new List<PixelData>();
            BlockDimension = new PixelData();
            XOffset = new List<uint>();
            YOffset = new List<uint>();
            HalfLine = new List<uint>();
        }
        public List<PixelData> LPixel { get; set; }
        public List<PixelData> RPixel { get; set; }
        public PixelData BlockDimension { get; set; }
        public List<uint> XOffset { get; set; }
        public List<uint> YOffset { get; set; }
        public List<uint> HalfLine { get; set; }
    }

    /// <summary>
    /// Same pattern as LeOutput: the mapping lists and maps start empty and Dimension starts at (0,
    /// 0).
    /// </summary>
    public class PsOutput
    {
        public PsOutput()
        {
            LindexMapping = new List<PixelData>();
            RindexMapping = new List<PixelData>();
            LMap = new List<uint>();
            RMap = new List<uint>();
            Dimension = new PixelData();
        }
        public List<PixelData> LindexMapping { get; set; }
        public List<PixelData> RindexMapping { get; set; }
        public List<uint> LMap { get; set; }
        public List<uint> RMap { get; set; }
        public PixelData Dimension { get; set; }
    }

    /// <summary>
    /// Both dimensions start at (0, 0), Enable starts at 0 and both lists start empty.
    /// </summary>
    public class RsOutput
    {
        public RsOutput()
        {
            InputDimension = new PixelData();
            OutputDimension = new PixelData();
            Enable = 0;
            S = new List<int>();
            O = new List<float>();
        }
        public PixelData InputDimension { get; set; }
        public PixelData OutputDimension { get; set; }
        public int Enable { get; set; }
        public List<int> S { get; set; }
        public List<float> O { get; set; }
    }

    /// <summary>
    /// Keeps the parameter node it was built from next to the type class constructed from that same
    /// node.
    /// </summary>
    public class afpdlibelements900
    {
        #region Private Member Variables
        private RalnoZa.Parameter m_root;
        #endregion

        #region public Properties
        public afpdlibelements.chromatixPDLibTypeClass PDLibTypeClass { get; }
        #endregion


        #region Constructor
        public afpdlibelements900(parameter chromatixPDLib)
        {
            PDLibTypeClass = new afpdlibelements.chromatixPDLibTypeClass(chromatixPDLib);
            m_root = chromatixPDLib;
        }
        #endregion
    }

    public class camxpdafconfig100
    {
        #region Private member variables
        private camxpdafconfig.PDAFConfigurationDataClass m_pdafConfigData;
        /// <summary>
        /// Mode list taken from the configuration data; PatternUpdate indexes it and fails when the
        /// index is past its end.
        /// </summary>
        private camxpdafconfig.PDAFModeInformationClass[] m_pdafModeInformation;
        /// <summary>
        /// PD type of the mode last handled successfully by PatternUpdate; it keeps its default
        /// until then.
        /// </summary>
        private camxpdafconfig.PDAFTypeEnum m_bufferFormat;
        /// <summary>
        /// Each list holds at most one entry, added by the constructor only when mode 0 exists.
        /// </summary>
        private List<NativePattern> m_nativePatternList;
        private List<BufferPattern> m_bufferPatternList;
        #endregion

        #region public Properties
        /// <summary>
        /// Resample results for mode 0; both stay 0 when the mode list is empty.
        /// </summary>
        public int HoriResampleDir { get; set; }
        public int HoriResampleWeight { get; set; }
        #endregion

        #region constructor
        /// <summary>
        /// Runs PatternUpdate for mode 0 only. When there is no mode 0 the pattern lists stay empty
        /// and the Get methods return null. The PeOutput it produces is discarded.
        /// </summary>
        public camxpdafconfig100(RalnoZa.ParameterSet pipeline)
        {
            m_pdafConfigData = new camxpdafconfig.PDConfigDataClass(pipeline);
            m_pdafModeInformation = m_pdafConfigData.PDModeInfo;
            m_nativePatternList = new List<NativePattern>();
            m_bufferPatternList = new List<BufferPattern>();
            NativePattern nativePattern = null;
            BufferPattern bufferPattern = null;
            PeOutput peOutput = new PeOutput();
            int horiResampleDir = 0;
            int horiResampleWeight = 0;
            bool result = PatternUpdate(0, out nativePattern, out bufferPattern, out peOutput, out horiResampleDir, out horiResampleWeight);
            if (result)
            {
                m_nativePatternList.Add(nativePattern);
                m_bufferPatternList.Add(bufferPattern);
                HoriResampleDir = horiResampleDir;
                HoriResampleWeight = horiResampleWeight;
            }
        }
        #endregion

        #region Properties
        public camxpdafconfig.PDAFTypeEnum BufferType
        {
            get { return m_bufferFormat; }
        }

        #endregion

        #region Methods
        /// <summary>
        /// Builds the patterns for one entry of the mode list. When index is not below the mode
        /// count it returns false, with both patterns null, zero resample values and a disabled
        /// PeOutput; otherwise it returns true. Only element 0 of each mode's native and buffer
        /// pattern arrays is read, and only element 0 of each block-pattern array.
        /// </summary>
        public bool PatternUpdate(int index, out NativePattern nativePattern, out BufferPattern bufferPattern, out PeOutput peOutput, out int horiResampleDir, out int horiResampleWeight)
        {
            bool IsAvailable = true;
            nativePattern = null;
            bufferPattern = null;
            peOutput = new PeOutput();
            peOutput.Enable = 0;
            peOutput.OutputWidth = 0;
            peOutput.OutputHeight = 0;

            if (m_pdafModeInformation.Count() > index)
            {
                nativePattern = new NativePattern(m_pdafModeInformation[index].PDSensorNativePatternInfo[0]);
                bufferPattern = new BufferPattern(m_pdafModeInformation[index].PDBufferBlockPatternInfo[0]);
                // Stored before any pattern is processed, because the later choice between the
                // packed and the configured buffer layout depends on it.
                m_bufferFormat = m_pdafModeInformation[index].PDType;
            }
            else
            {
                horiResampleDir = 0;
                horiResampleWeight = 0;
                return false;
            }

            // Native Format
            camxpdafconfig.PDAFSensorNativePatternInformationClass nativePatternClass = nativePattern.NativePatternClass;
            uint blockCountH = nativePatternClass.PDBlockCountHorizontal;
            uint blockCountV = nativePatternClass.PDBlockCountVertical;
            camxpdafconfig.PDAFBlockPatternClass[] blockPatternInformationClass = nativePatternClass.PDBlockPattern;
            camxpdafconfig.PDAFBlockPatternClass blockPattern = blockPatternInformationClass[0];
            uint pixelCount = blockPattern.PDPixelCount;
            uint nPDBlockWidth = blockPattern.PDBlockDimensions.width;
            uint nPDBlockHeight = blockPattern.PDBlockDimensions.height;
            uint horizontalOffset = blockPattern.PDOffsetHorizontal;
            uint verticalOffset = blockPattern.PDOffsetVertical;
            nativePattern.PixelCount = pixelCount;
            nativePattern.NativeBlockWidth = nPDBlockWidth;
            nativePattern.NativeBlockHeight = nPDBlockHeight;
            nativePattern.HOffset = horizontalOffset;
            nativePattern.VOffset = verticalOffset;

            HashSet<uint> differentColumnList = new HashSet<uint>();

            List<PixelData> leftList = new List<PixelData>();
            List<PixelData> rightList = new List<PixelData>();

            foreach (camxpdafconfig.PDAFPixelCoordinatesClass info in blockPattern.PDPixelCoordinates)
            {
                uint xPixel = info.PDXCoordinate;
                uint yPixel = info.PDYCoordinate;
                // Subtracting the block offsets makes each coordinate relative to the block
                // origin, which the PDType3 scan and the column-gap logic below rely on.
                xPixel = xPixel - horizontalOffset;
                yPixel = yPixel - verticalOffset;
                // LEFTDIODE and RIGHTSHIELDED go to the left list, and RIGHTDIODE and LEFTSHIELDED
                // go to the right list; these four cases cover every value of the enum.
                switch (info.PDPixelShieldInformation)
                {
                    case camxpdafconfig.PDAFPixelShieldInformationEnum.LEFTDIODE:
                    case camxpdafconfig.PDAFPixelShieldInformationEnum.RIGHTSHIELDED:
                        {
                            PixelData pixelData = new PixelData(xPixel, yPixel);
                            leftList.Add(pixelData);
                            // Only left pixels contribute columns, and the set keeps each column
                            // once however many rows use it.
                            differentColumnList.Add(xPixel);
                        }
                        break;
                    case camxpdafconfig.PDAFPixelShieldInformationEnum.RIGHTDIODE:
                    case camxpdafconfig.PDAFPixelShieldInformationEnum.LEFTSHIELDED:
                        {
                            PixelData pixelData = new PixelData(xPixel, yPixel);
                            rightList.Add(pixelData);
                        }
                        break;
                }
            }

            nativePattern.NativeLPixel = leftList;
            nativePattern.NativeRPixel = rightList;
            nativePattern.BlockDimension = new PixelData(nPDBlockWidth, nPDBlockHeight);
            nativePattern.BlockCount = new PixelData(blockCountH, blockCountV);
            // Full image size in pixels: for example, 4 blocks of width 16 across gives a width of
            // 64.
            nativePattern.ImageDimension = new PixelData(blockCountH * nPDBlockWidth, blockCountV * nPDBlockHeight);
            // Fixed at 10 regardless of the configuration data.
            nativePattern.PixelDepth = 10;

            List<uint> columnIndexList = differentColumnList.ToList();
            // Sorted ascending so the gaps below are taken between neighbouring columns.
            columnIndexList.Sort();
            long firstSeparationDistance = 0;
            long secondSeparationDistance = 0;
            // With three or more columns only the first two gaps are compared, and later columns
            // are ignored. With fewer than two columns both gaps stay 0, which yields direction 0
            // and weight 0.
            if (columnIndexList.Count > 2)
            {
                // The uint difference is cast to int before Math.Abs, so a negative gap comes back
                // as its magnitude.
                firstSeparationDistance = Math.Abs((int)(columnIndexList[0] - columnIndexList[1]));
                secondSeparationDistance = Math.Abs((int)(columnIndexList[1] - columnIndexList[2]));
            }
            else if (columnIndexList.Count == 2)
            {
                firstSeparationDistance = Math.Abs((int)(columnIndexList[0] - columnIndexList[1]));
                // With exactly two columns the second gap wraps into the next block. For block
                // width 16 and columns 2 and 6, the gaps are 4 and |6 − 18| = 12.
                secondSeparationDistance = Math.Abs((int)(columnIndexList[1] - (columnIndexList[0] + nPDBlockWidth)));
            }

            horiResampleDir = 0;
            horiResampleWeight = 0;
            // Direction is 1 when the second gap is larger and -1 when the first is. The weight is
            // the smaller gap over the larger in 1/256 units, so it stays below 256: gaps 4 and 12
            // give direction 1 and weight 4 * 256 / 12 = 85. Equal gaps leave both at 0.
            if (secondSeparationDistance > firstSeparationDistance)
            {
                horiResampleDir = 1;
                horiResampleWeight = (int)(firstSeparationDistance * 256 / secondSeparationDistance);
            }
            else if (firstSeparationDistance > secondSeparationDistance)
            {
                horiResampleDir = -1;
                horiResampleWeight = (int)(secondSeparationDistance * 256 / firstSeparationDistance);
            }
            else
            {
                //Nothing.
            }

            //Buffer Pattern.
            camxpdafconfig.PDAFBlockPatternInformationClass bufferPatternClass = bufferPattern.BufferPatternClass;
            uint bufferStride = bufferPatternClass.PDStride;
            // PDType3 derives the buffer layout from the native pixels instead of reading the
            // configured buffer block pattern.
            if (m_bufferFormat == camxpdafconfig.PDAFTypeEnum.PDType3)
            {
                List<PixelData> bufferLeftList = new List<PixelData>();
                List<PixelData> bufferRightList = new List<PixelData>();
                int max = 0;
                int X = 0;
                int Y = 0;
                int hasValue = 0;
                bool perfectMatched = false;
                // Scans the native block row by row, left to right, and packs every PD pixel found
                // into a dense grid. X counts the PD pixels already placed in the current row, and
                // Y counts the earlier rows that held any. A row with a left pixel at x=2 and a
                // right pixel at x=6 yields left (0, Y) and right (1, Y).
                for (int yIndex = 0; yIndex < nPDBlockHeight; yIndex++)
                {
                    X = 0;
                    hasValue = 0;
                    for (int xIndex = 0; xIndex < nPDBlockWidth; xIndex++)
                    {
                        perfectMatched = false;
                        // A coordinate listed more than once in the left list adds one entry per
                        // listing and advances X each time.
                        foreach (PixelData pixel in leftList)
                        {
                            if (pixel.X == xIndex && pixel.Y == yIndex)
                            {
                                bufferLeftList.Add(new PixelData((uint)X, (uint)Y));
                                perfectMatched = true;
                                X++;
                                hasValue = 1;
                            }
                        }
                        // Right pixels are checked only when no left pixel sits at this position,
                        // so a position found in both lists is placed as left only.
                        if (!perfectMatched)
                        {
                            foreach (PixelData pixel in rightList)
                            {
                                if (pixel.X == xIndex && pixel.Y == yIndex)
                                {
                                    bufferRightList.Add(new PixelData((uint)X, (uint)Y));
                                    perfectMatched = true;
                                    X++;
                                    hasValue = 1;
                                }
                            }
                        }
                        // max ends as the largest PD-pixel count of any row and becomes the buffer
                        // width.
                        if (max < X)
                        {
                            max = X;
                        }
                    }
                    // Rows without PD pixels are skipped, so Height counts only the rows that held
                    // one.
                    if (hasValue == 1)
                    {
                        Y++;
                    }
                }
                bufferPattern.BufferFormat = 0;
                bufferPattern.LPixel = bufferLeftList;
                bufferPattern.RPixel = bufferRightList;
                bufferPattern.Width = (uint)max;
                bufferPattern.Height = (uint)Y;
                // Stride spans one packed row across every block horizontally: a width of 2 with 4
                // blocks across gives 8.
                bufferPattern.Stride = ((uint)max) * blockCountH;
                bufferPattern.PixelCount = pixelCount;

                // Only this branch enables PeOutput, passing the packed width and height.
                peOutput.Enable = 1;
                peOutput.OutputWidth = (uint)max;
                peOutput.OutputHeight = (uint)Y;
            }
            else
            {
                // Non-PDType3 types take the layout from the first configured buffer block
                // pattern, with the same offset removal and left/right classification as the
                // native loop.
                camxpdafconfig.PDAFBlockPatternClass[] bufferBlockPatternList = bufferPatternClass.PDBlockPattern;
                camxpdafconfig.PDAFBlockPatternClass bufferBlockPattern = bufferBlockPatternList[0];
                uint bufferPixelCount = bufferBlockPattern.PDPixelCount;
                uint bufferBlockWidth = bufferBlockPattern.PDBlockDimensions.width;
                uint bufferBlockHeight = bufferBlockPattern.PDBlockDimensions.height;
                uint bufferHorizontalOffset = bufferBlockPattern.PDOffsetHorizontal;
                uint bufferVerticalOffset = bufferBlockPattern.PDOffsetVertical;

                List<PixelData> bufferLeftList = new List<PixelData>();
                List<PixelData> bufferRightList = new List<PixelData>();
                foreach (camxpdafconfig.PDAFPixelCoordinatesClass info in bufferBlockPattern.PDPixelCoordinates)
                {
                    uint xPixel = info.PDXCoordinate;
                    uint yPixel = info.PDYCoordinate;
                    xPixel = xPixel - bufferHorizontalOffset;
                    yPixel = yPixel - bufferVerticalOffset;
                    switch (info.PDPixelShieldInformation)
                    {
                        case camxpdafconfig.PDAFPixelShieldInformationEnum.LEFTDIODE:
                        case camxpdafconfig.PDAFPixelShieldInformationEnum.RIGHTSHIELDED:
                            {
                                PixelData pixelData = new PixelData(xPixel, yPixel);
                                bufferLeftList.Add(pixelData);
                            }
                            break;
                        case camxpdafconfig.PDAFPixelShieldInformationEnum.RIGHTDIODE:
                        case camxpdafconfig.PDAFPixelShieldInformationEnum.LEFTSHIELDED:
                            {
                                PixelData pixelData = new PixelData(xPixel, yPixel);
                                bufferRightList.Add(pixelData);
                            }
                            break;
                    }
                }

                bufferPattern.BufferFormat = 0;
                bufferPattern.LPixel = bufferLeftList;
                bufferPattern.RPixel = bufferRightList;
                bufferPattern.Width = bufferBlockWidth;
                bufferPattern.Height = bufferBlockHeight;
                // The stride comes from the configuration as given rather than being derived from
                // the width.
                bufferPattern.Stride = bufferStride;
                bufferPattern.PixelCount = bufferPixelCount;

                peOutput.Enable = 0;
                peOutput.OutputWidth = 0;
                peOutput.OutputHeight = 0;
            }
            return IsAvailable;
        }

        /// <summary>
        /// Returns null for any index not below the stored count; since the constructor adds at
        /// most one entry, only index 0 can return a pattern.
        /// </summary>
        public NativePattern GetNativePattern(int index)
        {
            if (index < m_nativePatternList.Count)
            {
                return m_nativePatternList[index];
            }
            else
                return null;
        }

        /// <summary>
        /// Works like GetNativePattern on the buffer list, which the constructor fills in step with
        /// the native list.
        /// </summary>
        public BufferPattern GetBufferPattern(int index)
        {
            if (index < m_bufferPatternList.Count)
            {
                return m_bufferPatternList[index];
            }
            else
                return null;
        }
        #endregion
    }

    public class NativePattern
    {
        #region Constructor
        /// <summary>
        /// Keeps only the configuration object; the derived fields stay null or zero until
        /// PatternUpdate fills them.
        /// </summary>
        public NativePattern(camxpdafconfig.PDAFSensorNativePatternInformationClass nativePatternClass)
        {
            NativePatternClass = nativePatternClass;
        }
        #endregion

        #region Properties
        public camxpdafconfig.PDAFSensorNativePatternInformationClass NativePatternClass { get; set; }
        public uint PixelCount { get; set; }
        public List<PixelData> NativeLPixel { get; set; }
        public List<PixelData> NativeRPixel { get; set; }
        public PixelData BlockDimension { get; set; }
        public PixelData BlockCount { get; set; }
        public PixelData ImageDimension { get; set; }
        public uint PixelDepth { get; set; }
        public uint NativeBlockWidth { get; set; }
        public uint NativeBlockHeight { get; set; }
        public uint HOffset { get; set; }
        public uint VOffset { get; set; }
        #endregion
    }

    public class BufferPattern
    {
        #region Constructor
        /// <summary>
        /// As with NativePattern, only the configuration object is set here, and PatternUpdate
        /// fills the rest.
        /// </summary>
        public BufferPattern(camxpdafconfig.PDAFBlockPatternInformationClass bufferPatternClass)
        {
            BufferPatternClass = bufferPatternClass;
        }
        #endregion

        #region Properties
        public camxpdafconfig.PDAFBlockPatternInformationClass BufferPatternClass { get; set; }
        public List<PixelData> LPixel { get; set; }
        public List<PixelData> RPixel { get; set; }
        /// <summary>
        /// Set to 0 by both branches of PatternUpdate.
        /// </summary>
        public uint BufferFormat { get; set; }
        public uint Width { get; set; }
        public uint Height { get; set; }
        public uint Stride { get; set; }
        public uint PixelCount { get; set; }
        #endregion
    }

    /// <summary>
    /// Unsigned pair used for pixel positions, block sizes, block counts and image sizes.
    /// </summary>
    public class PixelData
    {
        #region Constructor
        public PixelData()
        {
            X = 0;
            Y = 0;
        }

        public PixelData(uint x, uint y)
        {
            X = x;
            Y = y;
        }

        /// <summary>
        /// Copies both values into a new object, so later changes to either object do not affect
        /// the other.
        /// </summary>
        public PixelData(PixelData data)
        {
            X = data.X;
            Y = data.Y;
        }
        #endregion

        #region Properties
        public uint X { get; set; }
        public uint Y { get; set; }
        #endregion
    }
}
