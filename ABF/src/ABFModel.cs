/*
 * Holds the data model of an ABF module. It wraps an ABFData object whose RegionData carries the
 * current region, image and SD arrays, and exposes them through null-tolerant properties and
 * setters that quietly do nothing when that chain is incomplete. Init pulls version numbers and
 * core and reserve parameters from the owning block's module parameter. OnDestroy drops the data
 * and current region, after which the region accessors return null or false. A static helper
 * measures per-channel mean and spread over 24 chart patches of a Bayer image: it first derives
 * gains from one reference patch, then applies them to every patch.
 */
using System.Windows;
using System;
using System.Linq;
using RalnoZa;
using ChromatixFramework;

namespace ABF
{
    public class ABFModel : ChromatixModel
    {
        #region Member Variables

        /// <summary>
        /// Root of all region state. The region properties and setters walk m_data.RegionData and
        /// treat any null link as nothing to read or write, so nulling this in OnDestroy disables
        /// them.
        /// </summary>
        protected ABFData m_data;

        ///Define your variables here

        private Parameter m_CoreParameter;
        /// <summary>
        /// Both this and m_CoreParameter are copied from the module parameter in Init and stay null
        /// if Init finds none; only the core one is reachable through a property.
        /// </summary>
        private Parameter m_ReserveParameter;

        /// <summary>
        /// Parameter most recently given to SetCurrentTriggerParameter or the CurrentRegion setter;
        /// null after construction and after OnDestroy.
        /// </summary>
        protected Parameter m_pCurrentRegion;
        #endregion

        /// <summary>
        /// Version triple of the owning block; stays 0.0.0 until Init runs with a non-null module
        /// parameter.
        /// </summary>
        protected ushort m_Major;
        protected ushort m_Minor;
        protected ushort m_Patch;

        public ABFModel( )
            : base( )
        {
            m_Major = 0;
            m_Minor = 0;
            m_Patch = 0;
            m_pCurrentRegion = null;
            // Created eagerly so the region accessors can work before Init; they still guard
            // against a null RegionData inside it.
            m_data = new ABFData( );
        }

        public override void Init( )
        {
            // The owning module is read as an ABFBlock, which supplies both the module parameter
            // and the version numbers.
            ABFBlock block = Module as ABFBlock;
            Parameter p = block.ModuleParameter;

            // Without a module parameter Init returns before touching anything, so versions stay 0
            // and both parameters stay unset rather than being partly filled.
            if ( null == p )
            {
                return;
            }

            m_Major = block.GetMajorVersion( );
            m_Minor = block.GetMinorVersion( );
            m_Patch = block.GetPatchVersion( );
            m_CoreParameter = p.CoreParameter;
            m_ReserveParameter = p.ReserveParameter;
        }

        public override void OnDestroy( )
        {
            // Base teardown runs first, then the model's own references are dropped. After this
            // ABFRegionBaseData and ABFRegionData return null, CalculateNoiseProfileForImage
            // returns false, and SetImage and SetSDData do nothing.
            base.OnDestroy( );
            m_data = null;
            ///Add additional events to deallocate within your data model.
            m_pCurrentRegion = null;
        }

        #region Properties
        //Used to propagate binary values to ui
        public ABFBase ABFRegionBaseData
        {
            // Returns null when the model, its RegionData or the region is missing, so callers
            // must check for null.
            get
            {
                if ( ( null == m_data ) ||
                     ( null == m_data.RegionData ) ||
                     ( null == m_data.RegionData.Region ) )
                {
                    return null;
                }
                return m_data.RegionData.Region;
            }
            // Replaces the region only when one already exists; assigning while Region is null is
            // ignored, so this setter cannot install a first region.
            set
            {
                if ( ( null == m_data ) ||
                     ( null == m_data.RegionData ) ||
                     ( null == m_data.RegionData.Region ) )
                {
                    return;
                }
                m_data.RegionData.Region = value;
            }
        }

        //region related elements
        public RegionData ABFRegionData
        {
            get
            {
                if ( ( null == m_data ) || ( null == m_data.RegionData ) )
                {
                    return null;
                }
                return m_data.RegionData;
            }
            // Likewise swaps RegionData only when one is already present; with no current
            // RegionData the assignment is a no-op.
            set
            {
                if ( ( null == m_data ) || ( null == m_data.RegionData ) )
                {
                    return;
                }
                m_data.RegionData = value;
            }
        }
        public ABFData ABFData
        {
            get
            {
                return m_data;
            }
            // Unlike the other setters this one has no guard, so assigning null here affects the
            // region accessors the same way OnDestroy does.
            set
            {
                m_data = value;
            }
        }
        public Parameter CoreParameter
        {
            get
            {
                return m_CoreParameter;
            }
            set
            {
                m_CoreParameter = value;
            }
        }
        #endregion

        #region ABF Features with WB LUT
        /// <summary>
        /// Fills 24x4 arrays indexed [zone, channel]. Zone = row*6 + column over a 4x6 grid of
        /// chart patches, and channels are 0=G, 1=R, 2=O, 3=B by accumulator name; the variance
        /// array holds square roots. Returns false on a null image, image data or rectangle list,
        /// or on any exception. The arrays are allocated before those checks, so callers always
        /// receive them, possibly unfilled.
        /// </summary>
        public static bool CalculateMeanAndStdDevWithWB( ChromatixImage image, out double[,] mean, out double[,] variance )
{
    int numOfPatches = 4;
    // 8*4*3/4 = 24 zones, and 24/4 = 6 per row. The expression numOfPatches*3/2 used below also
    // evaluates to 6, so it acts as the column count.
    int numberOfZones = 8*numOfPatches*3/4;
    int numberOfSubPatches = numberOfZones / numOfPatches; 
    mean = new double[numberOfZones, numOfPatches];
    variance = new double[numberOfZones, numOfPatches];
    // Reference patch selector: 21/6 = 3 picks row 3 (rects 18..23) and 21%6 = 3 picks column 3
    // within it.
    ushort averagingNumber = (ushort)( 7 * 3 );

    double baseSignalGGain = 0.0;
    double baseSignalBGain = 0.0;
    double baseSignalRGain = 0.0;
    double baseSignalOGain = 0.0;
    ulong baseMeanGSample = 0;
    ulong baseMeanRSample = 0;
    ulong baseMeanBSample = 0;
    ulong baseMeanOSample = 0;
    // Gains default to 1.0, which leaves samples unscaled.
    double GRatio = 1.0;
    double BRatio = 1.0;
    double RRatio = 1.0;

    try
    {
        if ( null == image )
        {
            return false;
        }
        // Only the first image data of the image is measured.
        ChromatixImageData data = image.GetFirstChromatixImageData( );
        if ( null == data )
        {
            return false;
        }
        // Expected to hold at least 24 rectangles, in rows of six at indices 0-5, 6-11, 12-17 and
        // 18-23. Fewer throws IndexOutOfRangeException, which the catch turns into false.
        Rect[] rects = data.ChannelMacbeth;
        if ( null == rects )
        {
            return false;
        }
        // Every measured window uses the size of the first rectangle; only the X and Y of the
        // others are read.
        int patchWidth = (int)Math.Abs( rects[0].Left - rects[0].Right );
        int patchHeight = (int)Math.Abs( rects[0].Top - rects[0].Bottom );
        // fullWidth is the row stride of Ch0Data: pixel (x, y) sits at y*fullWidth + x.
        int fullWidth = data.ChannelCropWidth;
        int fullHeight = data.ChannelCropHeight;
        int[] startX = new int[4];
        int[] startY = new int[4];
        int[] endX = new int[4];
        int[] endY = new int[4];
        // Each row starts at its first rectangle and ends at its sixth; inner column positions are
        // interpolated between them.
        startX[0] = (int)rects[0].X;
        startY[0] = (int)rects[0].Y;
        startX[1] = (int)rects[6].X;
        startY[1] = (int)rects[6].Y;
        startX[2] = (int)rects[12].X;
        startY[2] = (int)rects[12].Y;
        startX[3] = (int)rects[18].X;
        startY[3] = (int)rects[18].Y;
        endX[0] = (int)rects[5].X;
        endY[0] = (int)rects[5].Y;
        endX[1] = (int)rects[11].X;
        endY[1] = (int)rects[11].Y;
        endX[2] = (int)rects[17].X;
        endY[2] = (int)rects[17].Y;
        endX[3] = (int)rects[23].X;
        endY[3] = (int)rects[23].Y;
        // With averagingNumber 21 this is (endX[3] - startX[3]) / 5, and actualX = startX[3] +
        // 3*incrementX. For example, start 100 and end 600 give increment 100 and actualX 400.
        // Integer division drops remainders, so interpolated positions can fall a few pixels
        // short.
        int incrementX = ( endX[averagingNumber / (numOfPatches*3/2)] - startX[averagingNumber / (numOfPatches*3/2)] ) / (numOfPatches*3/2-1);
        int incrementY = ( endY[averagingNumber / (numOfPatches*3/2)] - startY[averagingNumber / (numOfPatches*3/2)] ) / (numOfPatches*3/2 -1);
        int actualX = startX[averagingNumber / (numOfPatches*3/2)] + incrementX * ( averagingNumber % (numOfPatches*3/2) );
        int actualY = startY[averagingNumber / (numOfPatches*3/2)] + incrementY * ( averagingNumber % (numOfPatches*3/2) );

        // Makes actualY - patchHeight even by moving one row down, then back two if that passes
        // fullWidth. For example, actualY 101 with patchHeight 40 gives 61, which is odd, so
        // actualY becomes 102. A negative odd difference has remainder -1 in C# and is left
        // unchanged.
        if ( 1 == ( actualY - patchHeight ) % 2 )
        {
            actualY++;
            if ( actualY > fullWidth )
            {
                actualY -= 2;
            }
        }
        if ( 1 == ( actualX - patchWidth ) % 2 )
        {
            actualX++;
            if ( actualX > fullHeight )
            {
                actualX -= 2;
            }
        }
        // Samples are right-shifted to an 8-bit scale: 14-bit data by 6 (16383 >> 6 = 255),
        // anything else by 4. This matches the 255 clamp applied after gains.
        int shift = 4;
        if ( 14 == data.SensorData.BPP )
        {
            shift = 6;
        }
        BayerPattern bayerpattern = data.SensorData.Pattern;

        for ( int yScan = actualY ; yScan < actualY + patchHeight ; yScan++ )
        {
            for ( int xScan = actualX ; xScan < actualX + patchWidth ; xScan++ )
            {
                // Pixels past the end of Ch0Data are skipped, so a window hanging off the bottom
                // averages fewer samples.
                if ( yScan * fullWidth + xScan >= data.Ch0Data.Length )
                {
                    continue;
                }
                int sample = ( (data.Ch0Data )[yScan * fullWidth + xScan] ) >> shift;
                // The pixel's position in its 2x2 cell picks an accumulator from the pattern. R
                // and O receive the two sites where the pattern name places G, and G and B receive
                // the other two. For RGGB, (0,0) feeds G, (1,0) R, (0,1) O and (1,1) B. Patterns
                // other than the four listed are ignored.
                if ( ( xScan % 2 == 0 ) && ( yScan % 2 == 0 ) )
                {
                    switch ( bayerpattern )
                    {
                        case BayerPattern.RGGB : baseSignalGGain += sample; baseMeanGSample++; break;
                        case BayerPattern.BGGR : baseSignalBGain += sample; baseMeanBSample++; break;
                        case BayerPattern.GRBG :
                        case BayerPattern.GBRG : baseSignalRGain += sample; baseMeanRSample++; break;
                        default : break;
                    }
                }
                else if ( ( xScan % 2 == 1 ) && ( yScan % 2 == 0 ) )
                {
                    switch ( bayerpattern )
                    {
                        case BayerPattern.RGGB :
                        case BayerPattern.BGGR : baseSignalRGain += sample; baseMeanRSample++; break;
                        case BayerPattern.GBRG : baseSignalBGain += sample; baseMeanBSample++; break;
                        case BayerPattern.GRBG : baseSignalGGain += sample; baseMeanGSample++; break;
                        default : break;
                    }
                }
                else if ( ( xScan % 2 == 0 ) && ( yScan % 2 == 1 ) )
                {
                    switch ( bayerpattern )
                    {
                        case BayerPattern.RGGB :
                        case BayerPattern.BGGR : baseSignalOGain += sample; baseMeanOSample++; break;
                        case BayerPattern.GBRG : baseSignalGGain += sample; baseMeanGSample++; break;
                        case BayerPattern.GRBG : baseSignalBGain += sample; baseMeanBSample++; break;
                        default : break;
                    }
                }
                else if ( ( xScan % 2 == 1 ) && ( yScan % 2 == 1 ) )
                {
                    switch ( bayerpattern )
                    {
                        case BayerPattern.RGGB : baseSignalBGain += sample; baseMeanBSample++; break;
                        case BayerPattern.BGGR : baseSignalGGain += sample; baseMeanGSample++; break;
                        case BayerPattern.GRBG :
                        case BayerPattern.GBRG : baseSignalOGain += sample; baseMeanOSample++; break;
                        default : break;
                    }
                }
            }
        }

        //Get base signal with gain
        double calibBaseG = baseSignalGGain / baseMeanGSample;
        // A channel with no samples divides 0.0 by 0 and yields NaN rather than throwing, and that
        // NaN passes the zero checks below.
        double calibBaseB = baseSignalBGain / baseMeanBSample;
        double calibBaseR = baseSignalRGain / baseMeanRSample;
        double calibBaseO = baseSignalOGain / baseMeanOSample;

        //Get gain
        if ( calibBaseG == 0 )
        {
            GRatio = 1.0;
        }
        else
        {
            // The gains bring the G and B means up to the average of R and O. For example, R 100,
            // O 104 and G 51 give GRatio 102/51 = 2.0. A zero mean keeps the gain at 1.0.
            GRatio = ( calibBaseR + calibBaseO ) / 2.0 / calibBaseG;
        }
        // R and O serve as the reference, so BRatio, the gain applied to them, stays 1.0.
        BRatio = 1.0;
        if ( calibBaseB == 0 )
        {
            RRatio = 1.0;
        }
        else
        {
            RRatio = ( calibBaseR + calibBaseO ) / 2.0 / calibBaseB;
        }

        //Calculate Mean and Variance based on the gain we just got
        for ( int i = 0 ; i < numOfPatches ; i++ )
        {
            // Within a row, columns are spaced (end - start)/5 apart, so j = 0..5 runs from the
            // first rectangle to the last.
            incrementX = ( endX[i] - startX[i] ) / (numOfPatches*3/2-1);
            incrementY = ( endY[i] - startY[i] ) / (numOfPatches*3/2 -1);

            for ( int j = 0 ; j < numberOfSubPatches ; j++ )
            {
                actualX = startX[i] + incrementX * j;
                actualY = startY[i] + incrementY * j;

                // The accumulators are reused from the reference pass and must be reset for each
                // window, or sums would carry over between zones.
                baseSignalBGain = baseSignalGGain = baseSignalRGain = baseSignalOGain = 0.0;
                baseMeanBSample = baseMeanGSample = baseMeanRSample = baseMeanOSample = 0;

                // The same parity step as for the reference window, applied to each zone start.
                if ( 1 == ( actualY - patchHeight ) % 2 )
                {
                    actualY++;
                    if ( actualY > fullWidth )
                    {
                        actualY -= 2;
                    }
                }
                if ( 1 == ( actualX - patchWidth ) % 2 )
                {
                    actualX++;
                    if ( actualX > fullHeight )
                    {
                        actualX -= 2;
                    }
                }

                for ( int yScan = actualY ; yScan < actualY + patchHeight ; yScan++ )
                {
                    for ( int xScan = actualX ; xScan < actualX + patchWidth ; xScan++ )
                    {
                        //Get Base signal with gain
                        if ( yScan * fullWidth + xScan < data.Ch0Data.Length )
                        {
                            int sample = ( (data.Ch0Data )[yScan * fullWidth + xScan] ) >> shift;
                            if ( ( xScan % 2 == 0 ) && ( yScan % 2 == 0 ) )
                            {
                                switch ( bayerpattern )
                                {
                                    // The gain is applied per sample and clamped at 255 before
                                    // summing, so a sample of 200 with GRatio 1.5 adds 255, not
                                    // 300. The conditional binds before +=, so only the added term
                                    // is clamped. G sums use GRatio, B sums RRatio, and R and O
                                    // sums BRatio.
                                    case BayerPattern.RGGB : baseSignalGGain += sample * GRatio > 255 ? 255 : sample * GRatio; baseMeanGSample++; break;
                                    case BayerPattern.BGGR : baseSignalBGain += sample * RRatio > 255 ? 255 : sample * RRatio; baseMeanBSample++; break;
                                    case BayerPattern.GRBG :
                                    case BayerPattern.GBRG : baseSignalRGain += sample * BRatio > 255 ? 255 : sample * BRatio; baseMeanRSample++; break;
                                    default : break;
                                }
                            }
                            else if ( ( xScan % 2 == 1 ) && ( yScan % 2 == 0 ) )
                            {
                                switch ( bayerpattern )
                                {
                                    case BayerPattern.RGGB :
                                    case BayerPattern.BGGR : baseSignalRGain += sample * BRatio > 255 ? 255 : sample * BRatio; baseMeanRSample++; break;
                                    case BayerPattern.GBRG : baseSignalBGain += sample * RRatio > 255 ? 255 : sample * RRatio; baseMeanBSample++; break;
                                    case BayerPattern.GRBG : baseSignalGGain += sample * GRatio > 255 ? 255 : sample * GRatio; baseMeanGSample++; break;
                                    default : break;
                                }
                            }
                            else if ( ( xScan % 2 == 0 ) && ( yScan % 2 == 1 ) )
                            {
                                switch ( bayerpattern )
                                {
                                    case BayerPattern.RGGB :
                                    case BayerPattern.BGGR : baseSignalOGain += sample * BRatio > 255 ? 255 : sample * BRatio; baseMeanOSample++; break;
                                    case BayerPattern.GBRG : baseSignalGGain += sample * GRatio > 255 ? 255 : sample * GRatio; baseMeanGSample++; break;
                                    case BayerPattern.GRBG : baseSignalBGain += sample * RRatio > 255 ? 255 : sample * RRatio; baseMeanBSample++; break;
                                    default : break;
                                }
                            }
                            else if ( ( xScan % 2 == 1 ) && ( yScan % 2 == 1 ) )
                            {
                                switch ( bayerpattern )
                                {
                                    case BayerPattern.RGGB : baseSignalBGain += sample * RRatio > 255 ? 255 : sample * RRatio; baseMeanBSample++; break;
                                    case BayerPattern.BGGR : baseSignalGGain += sample * GRatio > 255 ? 255 : sample * GRatio; baseMeanGSample++; break;
                                    case BayerPattern.GRBG :
                                    case BayerPattern.GBRG : baseSignalOGain += sample * BRatio > 255 ? 255 : sample * BRatio; baseMeanOSample++; break;
                                    default : break;
                                }
                            }
                        }
                    }
                }

                // Gained means of this zone; they serve as the centres for the deviation pass
                // below.
                calibBaseG = baseSignalGGain / baseMeanGSample;
                calibBaseB = baseSignalBGain / baseMeanBSample;
                calibBaseR = baseSignalRGain / baseMeanRSample;
                calibBaseO = baseSignalOGain / baseMeanOSample;

                double varR = 0.0;
                double varB = 0.0;
                double varG = 0.0;
                double varO = 0.0;

                // A second walk over the same window recomputes each gained, clamped value and
                // sums its squared distance from its channel mean.
                for ( int yScan = actualY ; yScan < actualY + patchHeight ; yScan++ )
                {
                    for ( int xScan = actualX ; xScan < actualX + patchWidth ; xScan++ )
                    {
                        // A negative start is moved to 0 by rewriting the loop variable, so the
                        // walk resumes from row or column 0.
                        if ( yScan < 0 )
                        {
                            yScan = 0;
                        }
                        if ( xScan < 0 )
                        {
                            xScan = 0;
                        }

                        //Get variance
                        if ( yScan * fullWidth + xScan < data.Ch0Data.Length )
                        {
                            double D = ( data.Ch0Data )[yScan * fullWidth + xScan] >> shift;
                            if ( ( xScan % 2 == 0 ) && ( yScan % 2 == 0 ) )
                            {
                                switch ( bayerpattern )
                                {
                                    case BayerPattern.RGGB : D = D * GRatio > 255 ? 255 : D * GRatio; varG += ( D - calibBaseG ) * ( D - calibBaseG ); break;
                                    case BayerPattern.BGGR : D = D * RRatio > 255 ? 255 : D * RRatio; varB += ( D - calibBaseB ) * ( D - calibBaseB ); break;
                                    case BayerPattern.GRBG :
                                    case BayerPattern.GBRG : D = D * BRatio > 255 ? 255 : D * BRatio; varR += ( D - calibBaseR ) * ( D - calibBaseR ); break;
                                    default : break;
                                }
                            }
                            else if ( ( xScan % 2 == 1 ) && ( yScan % 2 == 0 ) )
                            {
                                switch ( bayerpattern )
                                {
                                    case BayerPattern.RGGB :
                                    case BayerPattern.BGGR : D = D * BRatio > 255 ? 255 : D * BRatio; varR += ( D - calibBaseR ) * ( D - calibBaseR ); break;
                                    case BayerPattern.GBRG : D = D * RRatio > 255 ? 255 : D * RRatio; varB += ( D - calibBaseB ) * ( D - calibBaseB ); break;
                                    case BayerPattern.GRBG : D = D * GRatio > 255 ? 255 : D * GRatio; varG += ( D - calibBaseG ) * ( D - calibBaseG ); break;
                                    default : break;
                                }
                            }
                            else if ( ( xScan % 2 == 0 ) && ( yScan % 2 == 1 ) )
                            {
                                switch ( bayerpattern )
                                {
                                    case BayerPattern.RGGB :
                                    case BayerPattern.BGGR : D = D * BRatio > 255 ? 255 : D * BRatio; varO += ( D - calibBaseO ) * ( D - calibBaseO ); break;
                                    case BayerPattern.GBRG : D = D * GRatio > 255 ? 255 : D * GRatio; varG += ( D - calibBaseG ) * ( D - calibBaseG ); break;
                                    case BayerPattern.GRBG : D = D * RRatio > 255 ? 255 : D * RRatio; varB += ( D - calibBaseB ) * ( D - calibBaseB ); break;
                                    default : break;
                                }
                            }
                            else if ( ( xScan % 2 == 1 ) && ( yScan % 2 == 1 ) )
                            {
                                switch ( bayerpattern )
                                {
                                    case BayerPattern.RGGB : D = D * RRatio > 255 ? 255 : D * RRatio; varB += ( D - calibBaseB ) * ( D - calibBaseB ); break;
                                    case BayerPattern.BGGR : D = D * GRatio > 255 ? 255 : D * GRatio; varG += ( D - calibBaseG ) * ( D - calibBaseG ); break;
                                    case BayerPattern.GRBG :
                                    case BayerPattern.GBRG : D = D * BRatio > 255 ? 255 : D * BRatio; varO += ( D - calibBaseO ) * ( D - calibBaseO ); break;
                                    default : break;
                                }
                            }
                        }
                    }
                }//end of calculating variance

                // The zone index is row*6 + column, so row 2, column 4 writes zone 16; the channel
                // columns are G, R, O, B.
                mean[i * numberOfSubPatches + j, 0] = calibBaseG;
                mean[i * numberOfSubPatches + j, 1] = calibBaseR;
                mean[i * numberOfSubPatches + j, 2] = calibBaseO;
                mean[i * numberOfSubPatches + j, 3] = calibBaseB;

                // Stored values are sample standard deviations, sqrt(sum / (n - 1)), using the
                // counts from the mean pass. For example, squared deviations summing to 400 over
                // 101 samples give sqrt(4) = 2.
                variance[i * numberOfSubPatches + j, 0] = Math.Sqrt( varG / ( baseMeanGSample - 1 ) );
                variance[i * numberOfSubPatches + j, 1] = Math.Sqrt( varR / ( baseMeanRSample - 1 ) );
                variance[i * numberOfSubPatches + j, 2] = Math.Sqrt( varO / ( baseMeanOSample - 1 ) );
                variance[i * numberOfSubPatches + j, 3] = Math.Sqrt( varB / ( baseMeanBSample - 1 ) );
            }
        }
    }
    catch ( Exception )
    {
        // Any failure, such as too few rectangles or missing sensor data, ends in false with the
        // out arrays possibly partly filled.
        return false;
    }
    return true;
}
        #endregion

        #region Methods
        public bool CalculateNoiseProfileForImage( )
        {
            // Requires a region; otherwise it reports false without calling into it.
            if ( ( null == m_data ) ||
                 ( null == m_data.RegionData ) ||
                 ( null == m_data.RegionData.Region ) )
            {
                return false;
            }

            //Propagate the values from chromatix and image to c++
            return m_data.RegionData.Region.CalculateNoiseProfile( );
        }

        public void SetImage(ChromatixImage image)
        {
            // Quietly ignored while RegionData is absent, for example after OnDestroy.
            if ( ( null == m_data ) || ( null == m_data.RegionData ) )
            {
                return;
            }
            m_data.RegionData.Image = image;
        }

        public void SetCurrentTriggerParameter(Parameter p)
        {
            // A null parameter is ignored and leaves CurrentRegion unchanged. Otherwise
            // CurrentRegion is updated first, then the data object receives the parameter together
            // with the module name.
            if (null != p)
            {
                CurrentRegion = p;
                m_data.SetCurrentTriggerParameter(p, Module.ModuleName);
            }
        }

        public void SetSDData( float[] rold, float[] gold, float[] bold, float[] rnew, float[] gnew, float[] bnew )
        {
            // All six arrays are stored as given, including nulls; nothing is stored when
            // RegionData is absent.
            if ( ( null == m_data ) || ( null == m_data.RegionData ) )
            {
                return;
            }
            RegionData d = m_data.RegionData;
            d.SDOldRed = rold;
            d.SDOldGreen = gold;
            d.SDOldBlue = bold;
            d.SDNewRed = rnew;
            d.SDNewGreen = gnew;
            d.SDNewBlue = bnew;
        }

        #endregion

        #region Accessors
        /// <summary>
        /// Direct access to m_pCurrentRegion. SetCurrentTriggerParameter also writes it, but this
        /// setter does not pass the parameter on to m_data.
        /// </summary>
        public Parameter CurrentRegion
        {
            get
            {
                return m_pCurrentRegion;
            }
            set
            {
                m_pCurrentRegion = value;
            }
        }
        #endregion
    }//End ABFModel
}//End namespace ABF
