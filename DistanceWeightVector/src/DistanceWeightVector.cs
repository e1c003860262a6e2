/*
 * Builds, for one lux level, a table of colour-temperature (CCT) trigger values and the 2-D points
 * at which each of up to ten distance values sits beside the chain of lines joining the
 * light-source reference points. Trigger data is read either from a Parameter tree or from
 * metadata objects. The lux level selects one lux band, or two neighbouring bands whose CCT lists
 * are merged and whose distance rows are blended linearly. After that step the reference-line
 * slopes and intercepts are computed and eight fixed CCTs near 4000 and 5000 are inserted. Each
 * row is then turned into points on the perpendicular at its CCT, and points lying past the 4000
 * and 5000 boundary lines are moved onto them. Every constructor runs this whole build, so
 * CCTTriggerValue, CCTTriggerPointNum, DistWVTrgPt and DistanceWeightPoints are filled once
 * construction returns.
 */
using System;

namespace RalnoZa
{
    /// <summary>
    /// Row r of CCTTriggerValue, DistWVTrgPt and DistanceWeightPoints all describe the same CCT
    /// trigger, so any change that inserts or removes a CCT must move the matching distance row
    /// with it.
    /// </summary>
    public class DistanceWeightVector
    {
        /// <summary>
        /// Common constants
        /// </summary>
        public const string DWV_PARAMETER_NAME = "SFDistWVV1";
        /// <summary>
        /// Key used at two levels of the Parameter tree: the list of lux bands under the root, and
        /// the nested list below each band and below each CCT entry.
        /// </summary>
        public const string TRIGGER_DATA_PARAMETER_NAME = "TriggerData";
        /// <summary>
        /// Key of a two-entry node whose [0] is a range start and [1] its end; the same shape is
        /// read at lux, CCT and distance level.
        /// </summary>
        public const string TRIGGER_POINT_PARAMETER_NAME = "triggerPt";
        /// <summary>
        /// Metadata keys read by BuildWeightVectorsMetadata; there the trigger point node holds
        /// named Start and End children instead of indexed entries.
        /// </summary>
        public const string TRIGGER_COUNT_METADATA_NAME = "Trigger Count";
        public const string LUX_TRIG_DATA_METADATA_NAME = "Lux Trigger Data";
        public const string DIST_TRIG_DATA_METADATA_NAME = "Distance Trigger Data";
        public const string CCT_TRIG_DATA_METADATA_NAME = "CCT Trigger Data";
        public const string TRIGGER_POINT_METADATA_NAME = "Trigger Point";
        /// <summary>
        /// Capacity of CCTTriggerValue; only the first CCTTriggerPointNum entries are written by
        /// the build.
        /// </summary>
        public const int MAX_CCT_TRIGGER_POINTS = 100;
        /// <summary>
        /// Row count of DistWVTrgPt and DistanceWeightPoints, one row per CCT trigger value.
        /// </summary>
        public const int MAX_DISTANCE_WEIGHT_CCTS = 50;
        /// <summary>
        /// Column count of both tables; each distance trigger pair fills two adjacent columns, so
        /// five pairs fill a row.
        /// </summary>
        public const int MAX_DISTANCE_WEIGHT_PTS = 10;

        /// <summary>
        /// Extra rows added to the scratch CCT tables in both build methods, giving room for CCTs
        /// merged in from the other lux band beyond the 50 base rows.
        /// </summary>
        private const int MAX_WV_CCTTRIG = 30;
        private const int MAX_WV_DISTTRIG = 5;

        /// <summary>
        /// Parameter tree read by BuildWeightVectorsParameter; null for the two metadata
        /// constructors.
        /// </summary>
        private Parameter m_parameter = null;

        /// <summary>
        /// Indexed by ReferenceLineIndex and filled by ComputeReferenceLineInfo: A is the slope, B
        /// the constant -1, C the intercept and L the length of the line y = A·x + C through two
        /// reference points.
        /// </summary>
        private float[] m_pLineDesA = null;
        private float[] m_pLineDesB = null;
        private float[] m_pLineDesC = null;
        private float[] m_pLineDesL = null;

        /// <summary>
        /// Uses the caller's ReferencePoints and lux index directly; the parameter tree must hold a
        /// TriggerData list with at least one band, because the build reads its last entry without
        /// checking the count.
        /// </summary>
        public DistanceWeightVector(Parameter parameter, ReferencePoints refPoints, int luxIndex)
        {
            this.m_parameter = parameter;
            this.ReferencePoints = refPoints;
            LuxIndex = luxIndex;
            this.CCTTriggerPointNum = 0;
            // All tables are allocated at full size before the build, so rows and columns the
            // trigger data does not reach stay zero.
            this.CCTTriggerValue = new float[MAX_CCT_TRIGGER_POINTS];

            this.DistWVTrgPt = new float[MAX_DISTANCE_WEIGHT_CCTS][];
            for (int i = 0; i < MAX_DISTANCE_WEIGHT_CCTS; i++)
            {
                this.DistWVTrgPt[i] = new float[MAX_DISTANCE_WEIGHT_PTS];
            }

            this.DistanceWeightPoints = new PointD[MAX_DISTANCE_WEIGHT_CCTS][];
            for (int i = 0; i < MAX_DISTANCE_WEIGHT_CCTS; i++)
            {
                this.DistanceWeightPoints[i] = new PointD[MAX_DISTANCE_WEIGHT_PTS];
                for (int j = 0; j < MAX_DISTANCE_WEIGHT_PTS; j++)
                {
                    this.DistanceWeightPoints[i][j] = new PointD();
                }
            }


            // Sized by the integer value of BELOW_LOW, which is 8; only entries 0 to 6, HIGH_D75
            // through H_LOW, are filled.
            m_pLineDesA = new float[(int)ReferenceLineIndex.BELOW_LOW];
            m_pLineDesB = new float[(int)ReferenceLineIndex.BELOW_LOW];
            m_pLineDesC = new float[(int)ReferenceLineIndex.BELOW_LOW];
            m_pLineDesL = new float[(int)ReferenceLineIndex.BELOW_LOW];

            // Must come after every allocation above, since the build writes into all of these
            // arrays.
            BuildWeightVectorsParameter();
        }
        /// <summary>
        /// Builds from metadata; ReferencePoints and the lux index are read inside
        /// BuildWeightVectorsMetadata, so LuxIndex is 0 only until that call sets it.
        /// </summary>
        public DistanceWeightVector(MetadataObject dwv, MetadataObject refPts, MetadataObject lux)
        {
            this.m_parameter = null;
            LuxIndex = 0;
            this.CCTTriggerPointNum = 0;
            this.CCTTriggerValue = new float[MAX_CCT_TRIGGER_POINTS];

            this.DistWVTrgPt = new float[MAX_DISTANCE_WEIGHT_CCTS][];
            for (int i = 0; i < MAX_DISTANCE_WEIGHT_CCTS; i++)
            {
                this.DistWVTrgPt[i] = new float[MAX_DISTANCE_WEIGHT_PTS];
            }

            this.DistanceWeightPoints = new PointD[MAX_DISTANCE_WEIGHT_CCTS][];
            for (int i = 0; i < MAX_DISTANCE_WEIGHT_CCTS; i++)
            {
                this.DistanceWeightPoints[i] = new PointD[MAX_DISTANCE_WEIGHT_PTS];
                for (int j = 0; j < MAX_DISTANCE_WEIGHT_PTS; j++)
                {
                    this.DistanceWeightPoints[i][j] = new PointD();
                }
            }
            m_pLineDesA = new float[(int)ReferenceLineIndex.BELOW_LOW];
            m_pLineDesB = new float[(int)ReferenceLineIndex.BELOW_LOW];
            m_pLineDesC = new float[(int)ReferenceLineIndex.BELOW_LOW];
            m_pLineDesL = new float[(int)ReferenceLineIndex.BELOW_LOW];


            BuildWeightVectorsMetadata(dwv, refPts, lux);
        }
        /// <summary>
        /// Takes the reference-point, distance-weight and lux metadata out of the display object,
        /// then builds exactly as the metadata constructor does.
        /// </summary>
        public DistanceWeightVector(MetadataDisplayObject metadataDV)
        {
            this.m_parameter = null;

            MetadataObject RP = metadataDV.GetMetadataValue(metadataDV.ReferencePoints);
            MetadataObject DWV = metadataDV.GetMetadataValue(metadataDV.DistWeightVect);
            MetadataObject LX = metadataDV.GetMetadataValue(metadataDV.LuxIndex);
            LuxIndex = 0;
            this.CCTTriggerPointNum = 0;
            this.CCTTriggerValue = new float[MAX_CCT_TRIGGER_POINTS];

            this.DistWVTrgPt = new float[MAX_DISTANCE_WEIGHT_CCTS][];
            for (int i = 0; i < MAX_DISTANCE_WEIGHT_CCTS; i++)
            {
                this.DistWVTrgPt[i] = new float[MAX_DISTANCE_WEIGHT_PTS];
            }

            this.DistanceWeightPoints = new PointD[MAX_DISTANCE_WEIGHT_CCTS][];
            for (int i = 0; i < MAX_DISTANCE_WEIGHT_CCTS; i++)
            {
                this.DistanceWeightPoints[i] = new PointD[MAX_DISTANCE_WEIGHT_PTS];
                for (int j = 0; j < MAX_DISTANCE_WEIGHT_PTS; j++)
                {
                    this.DistanceWeightPoints[i][j] = new PointD();
                }
            }
            m_pLineDesA = new float[(int)ReferenceLineIndex.BELOW_LOW];
            m_pLineDesB = new float[(int)ReferenceLineIndex.BELOW_LOW];
            m_pLineDesC = new float[(int)ReferenceLineIndex.BELOW_LOW];
            m_pLineDesL = new float[(int)ReferenceLineIndex.BELOW_LOW];


            BuildWeightVectorsMetadata(DWV, RP, LX);
        }


        public int LuxIndex { get; private set; }

        public ReferencePoints ReferencePoints { get; private set; } = null;
        /// <summary>
        /// One 2-D point per distance column for each CCT row, placed by GetPointCCTLine and then
        /// moved by SetProperDistanceMap.
        /// </summary>
        public PointD[][] DistanceWeightPoints = null;
        /// <summary>
        /// Final CCT trigger values; the insertion routines assume ascending order, so source data
        /// is expected to list CCTs from low to high.
        /// </summary>
        public float[] CCTTriggerValue = null;
        public int CCTTriggerPointNum = 0;
        /// <summary>
        /// Distance values per CCT row and column; row r lines up with CCTTriggerValue[r], and two
        /// columns come from each distance trigger pair.
        /// </summary>
        public float[][] DistWVTrgPt = null;

        /// <summary>
        /// Reads the lux bands from m_parameter, picks or blends bands for LuxIndex, then runs the
        /// shared tail: reference lines, fixed CCT insertion, point placement and boundary
        /// clamping. The band step fills DistWVTrgPt and the local CCTLui list, which the tail then
        /// extends and copies to CCTTriggerValue.
        /// </summary>
        private void BuildWeightVectorsParameter()
        {
            int i, j;
            int numCCTLui = 0, numCCTLti = 0, preNumDLtli = 0, preNumDLlui = 0;
            // Scratch tables with 80 rows; the Lui arrays hold band luxDist, the Lti arrays band
            // luxDist + 1, and the Pre copies receive the other band's CCTs during merging.
            float[] CCTLui = new float[MAX_DISTANCE_WEIGHT_CCTS + MAX_WV_CCTTRIG];
            float[] CCTLti = new float[MAX_DISTANCE_WEIGHT_CCTS + MAX_WV_CCTTRIG];
            float[] PreCCTLui = new float[MAX_DISTANCE_WEIGHT_CCTS + MAX_WV_CCTTRIG];
            float[] PreCCTLti = new float[MAX_DISTANCE_WEIGHT_CCTS + MAX_WV_CCTTRIG];
            float[,] DisLui = new float[MAX_DISTANCE_WEIGHT_CCTS + MAX_WV_CCTTRIG, MAX_DISTANCE_WEIGHT_PTS];
            float[,] DisLti = new float[MAX_DISTANCE_WEIGHT_CCTS + MAX_WV_CCTTRIG, MAX_DISTANCE_WEIGHT_PTS];
            float[,] PreDisLui = new float[MAX_DISTANCE_WEIGHT_CCTS + MAX_WV_CCTTRIG, MAX_DISTANCE_WEIGHT_PTS];
            float[,] PreDisLti = new float[MAX_DISTANCE_WEIGHT_CCTS + MAX_WV_CCTTRIG, MAX_DISTANCE_WEIGHT_PTS];
            float ratio;
            Parameter parameter = null;
            // Get lux index

            Parameter luxTrigData = m_parameter.Find(TRIGGER_DATA_PARAMETER_NAME);
            int luxTriggerDataCount = luxTrigData.Count;

            // The last band's end value decides whether LuxIndex lies above every band.
            Parameter luxIndex = luxTrigData[luxTriggerDataCount - 1].Find(TRIGGER_POINT_PARAMETER_NAME);
            int luxDist = 0;
            // luxDist encodes the choice: 2·i means inside band i, 2·i - 1 the gap between bands
            // i-1 and i. With bands [0,100) and [150,300), lux 400 gives 2 (band 1 alone) and lux
            // 120 gives 1 (gap between bands 0 and 1).
            if (LuxIndex >= luxIndex[1].IntValue)
            {
                luxDist = 2 * (luxTriggerDataCount - 1);
            }
            else
            {

                // A lux value below the first band's start matches neither test, so luxDist stays
                // 0 and band 0 is used alone.
                for (i = 0; i < luxTriggerDataCount; i++)
                {
                    Parameter indexTemp = luxTrigData[i].Find(TRIGGER_POINT_PARAMETER_NAME);
                    if (LuxIndex >= indexTemp[0].IntValue && LuxIndex < indexTemp[1].IntValue)
                    {
                        luxDist = 2 * i;
                        break;
                    }
                    else if (i != 0)
                    {
                        Parameter prvIndexTemp = luxTrigData[i - 1].Find(TRIGGER_POINT_PARAMETER_NAME);
                        // Only reached when LuxIndex is outside band i, so this checks the gap
                        // between the previous band's end and this band's start.
                        if (LuxIndex >= prvIndexTemp[1].IntValue && LuxIndex < indexTemp[0].IntValue)
                        {
                            luxDist = (2 * i) - 1;
                            break;
                        }
                    }
                }
            }

            CCTTriggerPointNum = 0;
            // Even code: a single band is used as it stands, with its distance rows written
            // straight into DistWVTrgPt.
            if ((luxDist % 2) == 0)
            {
                luxDist = luxDist / 2;

                Parameter CCTTrgData = luxTrigData[luxDist].Find(TRIGGER_DATA_PARAMETER_NAME);
                // Each CCT trigger pair becomes two rows, its start and its end, so the row count
                // is twice the entry count.
                CCTTriggerPointNum = CCTTrgData.Count * 2;

                for (i = 0; i < CCTTrgData.Count; i++)
                {
                    parameter = CCTTrgData[i];
                    Parameter indexTemp = parameter.Find(TRIGGER_POINT_PARAMETER_NAME);
                    CCTLui[i * 2] = indexTemp[0].FloatValue;
                    CCTLui[i * 2 + 1] = indexTemp[1].FloatValue;
                    Parameter CCTDisTrgData = parameter.Find(TRIGGER_DATA_PARAMETER_NAME);

                    int size = CCTDisTrgData.Count;
                    for (j = 0; j < size; j++)
                    {
                        Parameter disIndexTemp = CCTDisTrgData[j].Find(TRIGGER_POINT_PARAMETER_NAME);
                        // Both rows of a CCT pair get the same distance values, and distance pair
                        // j fills columns 2·j and 2·j + 1.
                        DistWVTrgPt[i * 2][j * 2] = disIndexTemp[0].FloatValue;
                        DistWVTrgPt[i * 2][j * 2 + 1] = disIndexTemp[1].FloatValue;
                        DistWVTrgPt[i * 2 + 1][j * 2] = disIndexTemp[0].FloatValue;
                        DistWVTrgPt[i * 2 + 1][j * 2 + 1] = disIndexTemp[1].FloatValue;
                    }
                }
            }
            else
            {
                // Odd code: integer division gives the lower band of the gap, and band luxDist + 1
                // is the upper one.
                luxDist = luxDist / 2;
                Parameter lCCTTrgData = luxTrigData[luxDist].Find(TRIGGER_DATA_PARAMETER_NAME);
                numCCTLui = lCCTTrgData.Count * 2;

                for (i = 0; i < lCCTTrgData.Count; i++)
                {
                    parameter = lCCTTrgData[i];
                    Parameter indexTemp = parameter.Find(TRIGGER_POINT_PARAMETER_NAME);
                    CCTLui[i * 2] = indexTemp[0].FloatValue;
                    CCTLui[i * 2 + 1] = indexTemp[1].FloatValue;
                    Parameter CCTDisTrgData = parameter.Find(TRIGGER_DATA_PARAMETER_NAME);

                    int size = CCTDisTrgData.Count;
                    for (j = 0; j < size; j++)
                    {
                        Parameter disIndexTemp = CCTDisTrgData[j].Find(TRIGGER_POINT_PARAMETER_NAME);
                        DisLui[i * 2, j * 2] = disIndexTemp[0].FloatValue;
                        DisLui[i * 2, j * 2 + 1] = disIndexTemp[1].FloatValue;
                        DisLui[i * 2 + 1, j * 2] = disIndexTemp[0].FloatValue;
                        DisLui[i * 2 + 1, j * 2 + 1] = disIndexTemp[1].FloatValue;
                    }

                }
                Parameter uCCTTrgData = luxTrigData[luxDist + 1].Find(TRIGGER_DATA_PARAMETER_NAME);
                numCCTLti = uCCTTrgData.Count * 2;

                for (i = 0; i < uCCTTrgData.Count; i++)
                {
                    parameter = uCCTTrgData[i];
                    Parameter indexTemp = parameter.Find(TRIGGER_POINT_PARAMETER_NAME);
                    CCTLti[i * 2] = indexTemp[0].FloatValue;
                    CCTLti[i * 2 + 1] = indexTemp[1].FloatValue;
                    Parameter CCTDisTrgData = parameter.Find(TRIGGER_DATA_PARAMETER_NAME);

                    int size = CCTDisTrgData.Count;
                    for (j = 0; j < size; j++)
                    {
                        Parameter disIndexTemp = CCTDisTrgData[j].Find(TRIGGER_POINT_PARAMETER_NAME);
                        DisLti[i * 2, j * 2] = disIndexTemp[0].FloatValue;
                        DisLti[i * 2, j * 2 + 1] = disIndexTemp[1].FloatValue;
                        DisLti[i * 2 + 1, j * 2] = disIndexTemp[0].FloatValue;
                        DisLti[i * 2 + 1, j * 2 + 1] = disIndexTemp[1].FloatValue;
                    }
                }

                // Each band's CCT list gets the other band's CCTs, with distance rows interpolated
                // or copied by PrepareDistanceTriggerPoint, so both tables can be blended row by
                // row afterwards.
                preNumDLlui = numCCTLui;
                // Copying into the Pre arrays keeps the source lists unchanged while the other
                // band's list is extended from them.
                Array.Copy(CCTLui, PreCCTLui, CCTLui.Length);
                Array.Copy(DisLui, PreDisLui, DisLui.Length);
                for (i = 0; i < numCCTLti; i++)
                {
                    PrepareDistanceTriggerPoint(CCTLti[i], PreCCTLui, ref preNumDLlui, PreDisLui);///add upper trigger points to lower trigger points
                }

                preNumDLtli = numCCTLti;
                Array.Copy(CCTLti, PreCCTLti, CCTLti.Length);
                Array.Copy(DisLti, PreDisLti, DisLti.Length);
                for (i = 0; i < numCCTLui; i++)
                {
                    PrepareDistanceTriggerPoint(CCTLui[i], PreCCTLti, ref preNumDLtli, PreDisLti);///add lower trigger points to upper trigger points
                }



                // The merged tables replace the originals, so CCTLui now holds the merged CCT list
                // the tail of the method uses.
                Array.Copy(PreCCTLui, CCTLui, PreCCTLui.Length);
                Array.Copy(PreCCTLti, CCTLti, PreCCTLti.Length);
                Array.Copy(PreDisLui, DisLui, PreDisLui.Length);
                Array.Copy(PreDisLti, DisLti, PreDisLti.Length);

                // The count merged into the upper band's list is used as the row count for
                // blending and for the rest of the build.
                CCTTriggerPointNum = preNumDLtli;
                Parameter lowerTriggerPt = luxTrigData[luxDist].Find(TRIGGER_POINT_PARAMETER_NAME);
                Parameter upperTriggerPt = luxTrigData[luxDist + 1].Find(TRIGGER_POINT_PARAMETER_NAME);
                float lowerBandEnd = lowerTriggerPt[1].FloatValue;
                float upperBandStart = upperTriggerPt[0].FloatValue;
                // The ratio weights the lower band: with lowerBandEnd 100, upperBandStart 150 and
                // LuxIndex 120 it is 1 - 20/50 = 0.6, giving 60% lower band and 40% upper.
                ratio = GetInterpolationRatio(LuxIndex, lowerBandEnd, upperBandStart);

                for (i = 0; i < CCTTriggerPointNum; i++)
                {
                    for (j = 0; j < MAX_DISTANCE_WEIGHT_PTS; j++)
                    {
                        // Every column is blended, including unused ones, which are zero in both
                        // tables.
                        DisLui[i, j] = ratio * DisLui[i, j] + (1 - ratio) * DisLti[i, j];
                    }
                }

                for (i = 0; i < CCTTriggerPointNum; i++)
                {
                    for (j = 0; j < MAX_DISTANCE_WEIGHT_PTS; j++)
                    {
                        DistWVTrgPt[i][j] = DisLui[i, j];
                    }
                }
            }

            // Slopes and intercepts must exist before GetPointCCTLine and RemoveInvalidLine read
            // m_pLineDesA and m_pLineDesC.
            ComputeReferenceLineInfo(ReferenceLineIndex.HIGH_D75, AWBLightType.HIGH, AWBLightType.D75);
            ComputeReferenceLineInfo(ReferenceLineIndex.D75_D65, AWBLightType.D75, AWBLightType.D65);
            ComputeReferenceLineInfo(ReferenceLineIndex.D65_D50, AWBLightType.D65, AWBLightType.D50);
            ComputeReferenceLineInfo(ReferenceLineIndex.D50_F, AWBLightType.D50, AWBLightType.F);
            ComputeReferenceLineInfo(ReferenceLineIndex.F_A, AWBLightType.F, AWBLightType.INCA);
            ComputeReferenceLineInfo(ReferenceLineIndex.A_H, AWBLightType.INCA, AWBLightType.H);
            ComputeReferenceLineInfo(ReferenceLineIndex.H_LOW, AWBLightType.H, AWBLightType.LOW);

            // These CCTs put rows just below and above 4000 and 5000, the two boundaries that
            // SetProperDistanceMap clamps against.
            float[] correctCCT = new float[] { 3900, 3999, 4001, 4100, 4900, 4999, 5001, 5100 };
            for (i = 0; i < 8; i++)
            {
                // Each insertion adds a row to CCTLui and DistWVTrgPt together; a CCT above every
                // existing entry or already present is not added.
                AddDistanceTriggerPoint(correctCCT[i], CCTLui, ref CCTTriggerPointNum);
            }

            int numTemp = 0;
            for (i = 0; i < CCTTriggerPointNum; i++)
            {
                // Turns every row's distances into points; numTemp only counts the points placed
                // and is not read afterwards.
                GetPointCCTLine(CCTLui[i], i, ref numTemp);
            }
            SetProperDistanceMap(CCTLui);
            for (i = 0; i < CCTTriggerPointNum; i++)
            {
                // Copies the final CCT list out; DistWVTrgPt and DistanceWeightPoints already hold
                // the matching rows.
                CCTTriggerValue[i] = CCTLui[i];
            }

        }
        /// <summary>
        /// Same band selection, merging, blending and tail as BuildWeightVectorsParameter, reading
        /// named metadata nodes instead. Missing Start, End or count nodes are read as 0, and the
        /// lux, CCT and distance data sit in three parallel trees indexed by band.
        /// </summary>
        private void BuildWeightVectorsMetadata(MetadataObject dwv, MetadataObject refPts, MetadataObject lux)
        {
            int i, j;
            int numCCTLui = 0, numCCTLti = 0, preNumDLtli = 0, preNumDLlui = 0;
            float[] CCTLui = new float[MAX_DISTANCE_WEIGHT_CCTS + MAX_WV_CCTTRIG];
            float[] CCTLti = new float[MAX_DISTANCE_WEIGHT_CCTS + MAX_WV_CCTTRIG];
            float[] PreCCTLui = new float[MAX_DISTANCE_WEIGHT_CCTS + MAX_WV_CCTTRIG];
            float[] PreCCTLti = new float[MAX_DISTANCE_WEIGHT_CCTS + MAX_WV_CCTTRIG];
            float[,] DisLui = new float[MAX_DISTANCE_WEIGHT_CCTS + MAX_WV_CCTTRIG, MAX_DISTANCE_WEIGHT_PTS];
            float[,] DisLti = new float[MAX_DISTANCE_WEIGHT_CCTS + MAX_WV_CCTTRIG, MAX_DISTANCE_WEIGHT_PTS];
            float[,] PreDisLui = new float[MAX_DISTANCE_WEIGHT_CCTS + MAX_WV_CCTTRIG, MAX_DISTANCE_WEIGHT_PTS];
            float[,] PreDisLti = new float[MAX_DISTANCE_WEIGHT_CCTS + MAX_WV_CCTTRIG, MAX_DISTANCE_WEIGHT_PTS];
            float ratio;

            // Any exception inside is discarded by the empty catch below, leaving the object with
            // whatever had been written up to that point.
            try
            {
                ReferencePoints = new ReferencePoints(refPts);

                MetadataObject wvCount = dwv.Find(TRIGGER_COUNT_METADATA_NAME);

                MetadataObject luxTrigData = dwv.Find(LUX_TRIG_DATA_METADATA_NAME);
                MetadataObject distTrigData = dwv.Find(DIST_TRIG_DATA_METADATA_NAME);
                MetadataObject cctTrigData = dwv.Find(CCT_TRIG_DATA_METADATA_NAME);

                // The lux value is truncated toward zero, so 249.7 becomes 249 before it is
                // compared with band limits.
                LuxIndex = (int)lux.FloatValue;
                // Band count comes from the Trigger Count node, not from the list length; 0 when
                // the node is absent.
                int luxTriggerDataCount = (wvCount != null) ? wvCount.IntValue : 0;
                int luxDist = 0;

                MetadataObject luxIndex = luxTrigData[luxTriggerDataCount - 1].Find(TRIGGER_POINT_METADATA_NAME);
                var luxIndexStart = luxIndex?.Find("Start");
                var luxIndexEnd = luxIndex?.Find("End");
                if (luxIndexEnd != null && LuxIndex >= Utilities.ConvertToInt(luxIndexEnd.Value))
                {
                    luxDist = 2 * (luxTriggerDataCount - 1);
                }
                else
                {
                    for (i = 0; i < luxTriggerDataCount; i++)
                    {
                        var indexTrigger = luxTrigData[i].Find(TRIGGER_POINT_METADATA_NAME);
                        var indexTemp = indexTrigger?.Find("Start");
                        var indextEnd = indexTrigger?.Find("End");
                        if (indexTemp != null && indextEnd != null && LuxIndex >= Utilities.ConvertToInt(indexTemp.Value) && LuxIndex < Utilities.ConvertToInt(indextEnd.Value))
                        {
                            luxDist = 2 * i;
                            break;
                        }
                        else if (i != 0)
                        {
                            var prvIndxTrigger = luxTrigData[i - 1].Find(TRIGGER_POINT_METADATA_NAME);
                            var prvIndexEnd = prvIndxTrigger?.Find("End");
                            if (indexTemp != null && prvIndexEnd != null && LuxIndex >= Utilities.ConvertToInt(prvIndexEnd.Value) && LuxIndex < Utilities.ConvertToInt(indexTemp.Value))
                            {
                                luxDist = (2 * i) - 1;
                                break;
                            }
                        }
                    }
                }

                CCTTriggerPointNum = 0;
                if ((luxDist % 2) == 0)
                {
                    luxDist = luxDist / 2;
                    // Each band and each CCT entry carries its own Trigger Data Count, which
                    // bounds the loop below it.
                    MetadataObject CCTTrgDataCount = luxTrigData[luxDist].Find("Trigger Data Count");
                    int cctNameValue = (CCTTrgDataCount != null) ? Utilities.ConvertToInt(CCTTrgDataCount.Value) : 0;
                    CCTTriggerPointNum = cctNameValue * 2;

                    for (i = 0; i < cctNameValue; i++)
                    {
                        // CCT entry i of band luxDist; its distance pairs come from the parallel
                        // distance tree at the same band and entry index.
                        var distTrig = cctTrigData[luxDist][i];
                        var CCTTriggerIndex = distTrig.Find(TRIGGER_POINT_METADATA_NAME);
                        var CCTTriggerStart = CCTTriggerIndex.Find("Start");
                        var CCTTriggerEnd = CCTTriggerIndex.Find("End");
                        CCTLui[i * 2] = (CCTTriggerStart != null) ? Utilities.ConvertToFloat(CCTTriggerStart.Value) : 0;
                        CCTLui[i * 2 + 1] = (CCTTriggerEnd != null) ? Utilities.ConvertToFloat(CCTTriggerEnd.Value) : 0;
                        MetadataObject CCTDisTrgDataCount = distTrig.Find("Trigger Data Count");
                        int distDataCount = (CCTDisTrgDataCount != null) ? Utilities.ConvertToInt(CCTDisTrgDataCount.Value) : 0;
                        // Distance pairs for CCT entry i are found under the AWB Trigger Float
                        // Data node of the same band in the distance tree.
                        MetadataObject CCTDisTrgData = distTrigData[luxDist].FindName("AWB Trigger Float Data")[i];

                        for (j = 0; j < distDataCount; j++)
                        {
                            MetadataObject disIndex1 = CCTDisTrgData[j].Find(TRIGGER_POINT_METADATA_NAME);
                            var index1Start = disIndex1.Find("Start");
                            var index1End = disIndex1.Find("End");
                            // Start and end fill two columns, duplicated into both rows of the CCT
                            // pair, as in the Parameter build.
                            DistWVTrgPt[i * 2][j * 2] = (index1Start != null) ? Utilities.ConvertToFloat(index1Start.Value) : 0;
                            DistWVTrgPt[i * 2][j * 2 + 1] = (index1End != null) ? Utilities.ConvertToFloat(index1End.Value) : 0;
                            DistWVTrgPt[i * 2 + 1][j * 2] = (index1Start != null) ? Utilities.ConvertToFloat(index1Start.Value) : 0;
                            DistWVTrgPt[i * 2 + 1][j * 2 + 1] = (index1End != null) ? Utilities.ConvertToFloat(index1End.Value): 0;

                        }
                    }

                }
                else
                {
                    luxDist = luxDist / 2;
                    MetadataObject lCCTTrgDataCount = luxTrigData[luxDist].Find("Trigger Data Count");
                    int lCctTriggerCount = (lCCTTrgDataCount != null) ? Utilities.ConvertToInt(lCCTTrgDataCount.Value) : 0;
                    numCCTLui = lCctTriggerCount * 2;

                    for (i = 0; i < lCctTriggerCount; i++)
                    {
                        var indexTemp = cctTrigData[luxDist][i];
                        var indexTrigger = indexTemp.Find(TRIGGER_POINT_METADATA_NAME);
                        MetadataObject indexLower = indexTrigger.Find("Start");
                        MetadataObject indexUpper = indexTrigger.Find("End");
                        CCTLui[i * 2] = (indexLower != null) ? Utilities.ConvertToFloat(indexLower.Value) : 0;
                        CCTLui[i * 2 + 1] = (indexUpper != null) ? Utilities.ConvertToFloat(indexUpper.Value) : 0;
                        MetadataObject lCCTDisTrgDataset = indexTemp.Find("Trigger Data Count");
                        int lCCTDistDataCount = (lCCTDisTrgDataset != null) ? Utilities.ConvertToInt(lCCTDisTrgDataset.Value) : 0;
                        MetadataObject lCCTDisTrgData = distTrigData[luxDist].FindName("AWB Trigger Float Data")[i];

                        for (j = 0; j < lCCTDistDataCount; j++)
                        {
                            var trigDataIndex = lCCTDisTrgData[j].Find(TRIGGER_POINT_METADATA_NAME);
                            MetadataObject trigStartData = trigDataIndex.Find("Start");
                            MetadataObject trigEndData = trigDataIndex.Find("End");
                            DisLui[i * 2, j * 2] = (trigStartData != null) ? Utilities.ConvertToFloat(trigStartData.Value) : 0;
                            DisLui[i * 2, j * 2 + 1] = (trigEndData != null) ? Utilities.ConvertToFloat(trigEndData.Value) : 0;
                            DisLui[i * 2 + 1, j * 2] = (trigStartData != null) ? Utilities.ConvertToFloat(trigStartData.Value) : 0;
                            DisLui[i * 2 + 1, j * 2 + 1] = (trigEndData != null) ? Utilities.ConvertToFloat(trigEndData.Value) : 0;
                        }

                    }
                    // Upper band of the gap; its CCT and distance entries are read from index
                    // luxDist + 1 in the parallel trees.
                    MetadataObject uCCTTrgDataCount = luxTrigData[luxDist + 1].Find("Trigger Data Count");
                    int uCCTTrggerInt = (uCCTTrgDataCount != null) ? uCCTTrgDataCount.IntValue : 0;
                    numCCTLti = uCCTTrggerInt * 2;

                    for (i = 0; i < uCCTTrggerInt; i++)
                    {
                        var uCCTTrgData = cctTrigData[luxDist + 1][i];
                        var uCCTTrgData_0 = uCCTTrgData.Find(TRIGGER_POINT_METADATA_NAME);
                        MetadataObject uprtrig_0 = uCCTTrgData_0.Find("Start");
                        MetadataObject uprtrig_1 = uCCTTrgData_0.Find("End");
                        CCTLti[i * 2] = (uprtrig_0 != null) ? Utilities.ConvertToFloat(uprtrig_0.Value) : 0;
                        CCTLti[i * 2 + 1] = (uprtrig_1 != null) ? Utilities.ConvertToFloat(uprtrig_1.Value) : 0;
                        MetadataObject lCCTDisTrgDataCount = uCCTTrgData.Find("Trigger Data Count");
                        int lcctTrig = (lCCTDisTrgDataCount != null) ? Utilities.ConvertToInt(lCCTDisTrgDataCount.Value) : 0;
                        MetadataObject lCCTDisTrgData = distTrigData[luxDist + 1].FindName("AWB Trigger Float Data")[i];

                        for (j = 0; j < lcctTrig; j++)
                        {
                            var cctDisTrigData = lCCTDisTrgData[j].Find(TRIGGER_POINT_METADATA_NAME);
                            MetadataObject cctDisTrigStart = cctDisTrigData.Find("Start");
                            MetadataObject cctDisTrigEnd = cctDisTrigData.Find("End");
                            DisLti[i * 2, j * 2] = (cctDisTrigStart != null) ? cctDisTrigStart.FloatValue : 0;
                            DisLti[i * 2, j * 2 + 1] = (cctDisTrigEnd != null) ? cctDisTrigEnd.FloatValue : 0;
                            DisLti[i * 2 + 1, j * 2] = (cctDisTrigStart != null) ? cctDisTrigStart.FloatValue : 0;
                            DisLti[i * 2 + 1, j * 2 + 1] = (cctDisTrigEnd != null) ? cctDisTrigEnd.FloatValue : 0;
                        }
                    }

                    // From here on the merge, blend and tail steps match
                    // BuildWeightVectorsParameter.
                    preNumDLlui = numCCTLui;
                    Array.Copy(CCTLui, PreCCTLui, CCTLui.Length);
                    Array.Copy(DisLui, PreDisLui, DisLui.Length);
                    for (i = 0; i < numCCTLti; i++)
                    {
                        PrepareDistanceTriggerPoint(CCTLti[i], PreCCTLui, ref preNumDLlui, PreDisLui);///add upper trigger points to lower trigger points
                    }

                    preNumDLtli = numCCTLti;
                    Array.Copy(CCTLti, PreCCTLti, CCTLti.Length);
                    Array.Copy(DisLti, PreDisLti, DisLti.Length);
                    for (i = 0; i < numCCTLui; i++)
                    {
                        PrepareDistanceTriggerPoint(CCTLui[i], PreCCTLti, ref preNumDLtli, PreDisLti);///add lower trigger points to upper trigger points
                    }

                    Array.Copy(PreCCTLui, CCTLui, PreCCTLui.Length);
                    Array.Copy(PreCCTLti, CCTLti, PreCCTLti.Length);
                    Array.Copy(PreDisLui, DisLui, PreDisLui.Length);
                    Array.Copy(PreDisLti, DisLti, PreDisLti.Length);

                    CCTTriggerPointNum = preNumDLtli;
                    var lowerTriggerPt = luxTrigData[luxDist].Find(TRIGGER_POINT_METADATA_NAME);
                    // The blend runs from the lower band's End to the upper band's Start.
                    var upperStart = luxTrigData[luxDist + 1].Find(TRIGGER_POINT_METADATA_NAME).Find("Start");
                    var lowerEnd = lowerTriggerPt.Find("End");
                    float lowerBandEnd =lowerEnd.FloatValue;
                    float  upperBandStart =upperStart.FloatValue;
                    ratio = GetInterpolationRatio(LuxIndex, lowerBandEnd, upperBandStart);

                    for (i = 0; i < CCTTriggerPointNum; i++)
                    {
                        for (j = 0; j < MAX_DISTANCE_WEIGHT_PTS; j++)
                        {
                            DisLui[i, j] = ratio * DisLui[i, j] + (1 - ratio) * DisLti[i, j];
                        }
                    }

                    for (i = 0; i < CCTTriggerPointNum; i++)
                    {
                        for (j = 0; j < MAX_DISTANCE_WEIGHT_PTS; j++)
                        {
                            DistWVTrgPt[i][j] = DisLui[i, j];
                        }
                    }
                }

                ComputeReferenceLineInfo(ReferenceLineIndex.HIGH_D75, AWBLightType.HIGH, AWBLightType.D75);
                ComputeReferenceLineInfo(ReferenceLineIndex.D75_D65, AWBLightType.D75, AWBLightType.D65);
                ComputeReferenceLineInfo(ReferenceLineIndex.D65_D50, AWBLightType.D65, AWBLightType.D50);
                ComputeReferenceLineInfo(ReferenceLineIndex.D50_F, AWBLightType.D50, AWBLightType.F);
                ComputeReferenceLineInfo(ReferenceLineIndex.F_A, AWBLightType.F, AWBLightType.INCA);
                ComputeReferenceLineInfo(ReferenceLineIndex.A_H, AWBLightType.INCA, AWBLightType.H);
                ComputeReferenceLineInfo(ReferenceLineIndex.H_LOW, AWBLightType.H, AWBLightType.LOW);

                float[] correctCCT = new float[] { 3900, 3999, 4001, 4100, 4900, 4999, 5001, 5100 };
                for (i = 0; i < 8; i++)
                {
                    AddDistanceTriggerPoint(correctCCT[i], CCTLui, ref CCTTriggerPointNum);
                }

                int numTemp = 0;
                for (i = 0; i < CCTTriggerPointNum; i++)
                {
                    GetPointCCTLine(CCTLui[i], i, ref numTemp);
                }
                SetProperDistanceMap(CCTLui);
                for (i = 0; i < CCTTriggerPointNum; i++)
                {
                    CCTTriggerValue[i] = CCTLui[i];
                }
            }
            catch
            {
            }
        }


        /// <summary>
        /// Inserts CCT into the ascending list arr and a matching row into DistWVTrgPt, adding one
        /// to CCTTriggerPtNum when an insert happens. The first CCTTriggerPtNum entries of arr and
        /// rows of DistWVTrgPt must be aligned.
        /// </summary>
        private void AddDistanceTriggerPoint(float CCT, float[] arr, ref int CCTTriggerPtNum)
        {
            for (int i = 0; i < CCTTriggerPtNum; i++)
            {
                // The first entry above CCT marks where to insert. If CCT is larger than every
                // entry, nothing is inserted and the count stays the same. If arr[0] is already
                // above CCT, CCT goes in front and keeps the first row's values.
                if (arr[i] > CCT)
                {
                    // A CCT equal to an existing entry is skipped: an equal entry makes arr[i] >
                    // CCT fail, so the next index sees it as arr[i - 1] and stops.
                    if (i > 0 && arr[i - 1] == CCT)
                        break;
                    // Shifting from the end moves each value and row up by one without overwriting
                    // data not yet moved.
                    for (int j = CCTTriggerPtNum; j > i; j--)
                    {
                        arr[j] = arr[j - 1];
                        for (int k = 0; k < MAX_DISTANCE_WEIGHT_PTS; k++)
                        {
                            DistWVTrgPt[j][k] = DistWVTrgPt[j - 1][k];
                        }
                    }
                    arr[i] = CCT;
                    if (i > 0)
                    {
                        // After the shift arr[i + 1] is the old entry at i. With neighbours 3000
                        // and 5000 and CCT 4000, iration is 0.5; with CCT 3500 it is 0.75,
                        // weighting the lower row more.
                        float iration = 1 - ((arr[i] - arr[i - 1]) / (arr[i + 1] - arr[i - 1]));
                        for (int k = 0; k < MAX_DISTANCE_WEIGHT_PTS; k++)
                        {
                            DistWVTrgPt[i][k] = (iration * DistWVTrgPt[i - 1][k]) + ((1 - iration) * DistWVTrgPt[i + 1][k]);
                        }
                    }
                    CCTTriggerPtNum++;
                    break;
                }
            }
        }

        /// <summary>
        /// Same insertion as AddDistanceTriggerPoint, but works on the distance table passed in as
        /// distArr instead of DistWVTrgPt, and a CCT above every entry is appended with a copy of
        /// the last row. It is used to give the two lux bands the same set of CCT
        /// trigger points before they are blended.
        /// </summary>
        private void PrepareDistanceTriggerPoint(float CCT, float[] arr, ref int cntNum, float[,] distArr)
        {
            // Appending copies the last row. With arr {3000, 5000} and CCT 6000, row 2 copies row
            // 1; a list with no entries gains nothing from this call.
            if (cntNum > 0 && CCT > arr[cntNum - 1])
            {
                arr[cntNum] = CCT;
                for (int k = 0; k < MAX_DISTANCE_WEIGHT_PTS; k++)
                {
                    distArr[cntNum, k] = distArr[cntNum - 1, k];
                }
                cntNum++;
                return;
            }
            for (int i = 0; i < cntNum; i++)
            {
                if (arr[i] > CCT)
                {
                    if (i > 0 && arr[i - 1] == CCT)
                        break;
                    // A CCT below every entry goes in at index 0 and keeps the shifted row that
                    // was there, so it takes the values of the next CCT up.
                    for (int j = cntNum; j > i; j--)
                    {
                        arr[j] = arr[j - 1];
                        for (int k = 0; k < MAX_DISTANCE_WEIGHT_PTS; k++)
                        {
                            distArr[j, k] = distArr[j - 1, k];
                        }
                    }
                    arr[i] = CCT;
                    if (i > 0)
                    {
                        // Same linear weighting as AddDistanceTriggerPoint: 4000 between 3000 and
                        // 5000 gives an equal mix of the two neighbouring rows.
                        float iration = 1 - ((arr[i] - arr[i - 1]) / (arr[i + 1] - arr[i - 1]));
                        for (int k = 0; k < MAX_DISTANCE_WEIGHT_PTS; k++)
                        {
                            distArr[i, k] = (iration * distArr[i - 1, k]) + ((1 - iration) * distArr[i + 1, k]);
                        }
                    }
                    cntNum++;
                    break;
                }
            }
        }

        /// <summary>
        /// A point and a line A·x + B·y + C = 0; every writer sets B to -1, so the line reads y =
        /// A·x + C.
        /// </summary>
        private struct lineData
        {
            public PointD point;
            public float interLineA;
            public float interLineB;
            public float interLineC;
        }


        /// <summary>
        /// Clamps the points of each distance column at a boundary line for CCT 4000 or 5000. Below
        /// CCT it looks for the first row whose point lies on the side where A·x - y + C &lt; 0;
        /// from CCT upward it looks for the first row whose point lies where it is &gt; 0. In both
        /// cases it intersects the segment to the neighbouring row with the boundary and moves the
        /// points beyond the crossing onto that intersection.
        /// </summary>
        private void RemoveInvalidLine(float[] arr, float CCT, ref lineData baseineInfo4000k)
        {
            lineData baseineInfo = new lineData();
            lineData newLineInfo = new lineData();
            PointD[] pivotPoint = new PointD[MAX_DISTANCE_WEIGHT_PTS];
            int[] firstPoint = new int[MAX_DISTANCE_WEIGHT_PTS];
            int[] lastPoint = new int[MAX_DISTANCE_WEIGHT_PTS];
            int i;

            for (i = 0; i < MAX_DISTANCE_WEIGHT_PTS; i++)
            {
                // 999 marks a column with no crossing below CCT, so the i >= firstPoint test later
                // matches no row; lastPoint 0 means only row 0 can be moved on the upper side when
                // nothing is found.
                firstPoint[i] = 999;
                lastPoint[i] = 0;
                pivotPoint[i].X = 0;
                pivotPoint[i].Y = 0;
            }
            // The 4000 boundary is the perpendicular to the D50_F line through the F point, and it
            // is also returned through the ref parameter.
            if (CCT == 4000)
            {
                // The perpendicular to the D50_F line through the F point forms the 4000K boundary.
                baseineInfo.point = ReferencePoints[(int)AWBLightType.F];
                baseineInfo.interLineA = -1 / m_pLineDesA[(int)ReferenceLineIndex.D50_F];
                baseineInfo.interLineB = -1;
                baseineInfo.interLineC = (float)baseineInfo.point.Y - baseineInfo.interLineA * (float)baseineInfo.point.X;
                baseineInfo4000k.point = baseineInfo.point;
                baseineInfo4000k.interLineA = baseineInfo.interLineA;
                baseineInfo4000k.interLineB = baseineInfo.interLineB;
                baseineInfo4000k.interLineC = baseineInfo.interLineC;
            }
            else
            {
                // The 5000 boundary is the perpendicular to the D65_D50 line through the D50
                // point.
                baseineInfo.point = ReferencePoints.D50;
                baseineInfo.interLineA = -1 / m_pLineDesA[(int)ReferenceLineIndex.D65_D50];
                baseineInfo.interLineB = -1;
                baseineInfo.interLineC = (float)baseineInfo.point.Y - baseineInfo.interLineA * (float)baseineInfo.point.X;
            }

            for (i = 0; i < CCTTriggerPointNum; i++)
            {
                if (arr[i] < CCT)
                {
                    for (int j = 0; j < MAX_DISTANCE_WEIGHT_PTS; j++)
                    {
                        if (firstPoint[j] == 999 && i != 0)
                        {
                            // Sign of A·x - y + C tells on which side of the boundary the point
                            // lies; row 0 is skipped because the segment needs row i - 1.
                            if ((CCT == 4000f) && ((((baseineInfo.interLineA * (float)DistanceWeightPoints[i][j].X) - ((float)DistanceWeightPoints[i][j].Y)) + baseineInfo.interLineC) < 0))
                            {
                                firstPoint[j] = i;
                                newLineInfo.interLineA = (float)(DistanceWeightPoints[i][j].Y - DistanceWeightPoints[i - 1][j].Y) / (float)(DistanceWeightPoints[i][j].X - DistanceWeightPoints[i - 1][j].X);
                                newLineInfo.interLineB = (float)-1;
                                newLineInfo.interLineC = (float)DistanceWeightPoints[i][j].Y - (newLineInfo.interLineA * (float)DistanceWeightPoints[i][j].X);
                                // Intersection of y = A1·x + C1 with y = A2·x + C2 is x = (C1 -
                                // C2)/(A2 - A1), here with the boundary and the segment between
                                // rows i - 1 and i.
                                pivotPoint[j].X = (baseineInfo.interLineC - newLineInfo.interLineC) / (newLineInfo.interLineA - baseineInfo.interLineA);
                                pivotPoint[j].Y = (newLineInfo.interLineA * pivotPoint[j].X) + newLineInfo.interLineC;
                            }
                            // For 5000 only rows above 4001 are checked, so the rows inserted
                            // around 4000 are not taken as 5000 crossings.
                            if (CCT == 5000 && ((((baseineInfo.interLineA * (float)DistanceWeightPoints[i][j].X) - ((float)DistanceWeightPoints[i][j].Y)) + baseineInfo.interLineC) < 0) && (arr[i] > 4001))
                            {
                                firstPoint[j] = i;
                                // Columns 5 to 9 take their slope from the F reference point to
                                // the previous row's point, with the intercept through row i's
                                // point.
                                if (j > 4)
                                {
                                    newLineInfo.interLineA = (float)(DistanceWeightPoints[i - 1][j].Y - ReferencePoints[(int)AWBLightType.F].Y) / (float)(DistanceWeightPoints[i - 1][j].X - ReferencePoints[(int)AWBLightType.F].X);
                                    newLineInfo.interLineB = (float)-1;
                                    newLineInfo.interLineC = (float)DistanceWeightPoints[i][j].Y - (newLineInfo.interLineA * (float)DistanceWeightPoints[i][j].X);
                                }
                                else
                                {
                                    newLineInfo.interLineA = (float)(DistanceWeightPoints[i][j].Y - DistanceWeightPoints[i - 1][j].Y) / (float)(DistanceWeightPoints[i][j].X - DistanceWeightPoints[i - 1][j].X);
                                    newLineInfo.interLineB = (float)-1;
                                    newLineInfo.interLineC = (float)DistanceWeightPoints[i][j].Y - (newLineInfo.interLineA * (float)DistanceWeightPoints[i][j].X);
                                }
                                pivotPoint[j].X = (baseineInfo.interLineC - newLineInfo.interLineC) / (newLineInfo.interLineA - baseineInfo.interLineA);
                                pivotPoint[j].Y = (newLineInfo.interLineA * pivotPoint[j].X) + newLineInfo.interLineC;
                            }
                        }
                    }
                }
                else
                {
                    for (int j = 0; j < MAX_DISTANCE_WEIGHT_PTS; j++)
                    {
                        if (lastPoint[j] == 0 && ((((baseineInfo.interLineA * (float)DistanceWeightPoints[i][j].X) - ((float)DistanceWeightPoints[i][j].Y)) + baseineInfo.interLineC) > 0))
                        {
                            lastPoint[j] = i;
                            // The segment runs to the next row, so a crossing at row i uses rows i
                            // and i + 1.
                            newLineInfo.interLineA = (float)(DistanceWeightPoints[i + 1][j].Y - DistanceWeightPoints[i][j].Y) / (float)(DistanceWeightPoints[i + 1][j].X - DistanceWeightPoints[i][j].X);
                            newLineInfo.interLineB = (float)-1;
                            newLineInfo.interLineC = (float)DistanceWeightPoints[i + 1][j].Y - (newLineInfo.interLineA * (float)DistanceWeightPoints[i + 1][j].X);
                            pivotPoint[j].X = (baseineInfo.interLineC - newLineInfo.interLineC) / (newLineInfo.interLineA - baseineInfo.interLineA);
                            pivotPoint[j].Y = (newLineInfo.interLineA * pivotPoint[j].X) + newLineInfo.interLineC;
                        }
                    }
                }
            }

            // In column j, rows at or below CCT from firstPoint on, and rows at or above CCT up to
            // lastPoint, all get that column's intersection point.
            for (i = 0; i < CCTTriggerPointNum; i++)
            {
                for (int j = 0; j < MAX_DISTANCE_WEIGHT_PTS; j++)
                {
                    if ((arr[i] <= CCT) && (i >= firstPoint[j]))
                        DistanceWeightPoints[i][j] = pivotPoint[j];

                    if ((arr[i] >= CCT) && (i <= lastPoint[j]))
                        DistanceWeightPoints[i][j] = pivotPoint[j];
                }
            }
        }

        /// <summary>
        /// Clamps at 4000 first and then at 5000; the line returned by the first call is passed to
        /// the second, which does not change it.
        /// </summary>
        private void SetProperDistanceMap(float[] arr)
        {
            lineData baseLineInfo4000k = new lineData();
            RemoveInvalidLine(arr, 4000, ref baseLineInfo4000k);
            RemoveInvalidLine(arr, 5000, ref baseLineInfo4000k);
        }

        /// <summary>
        /// Places the points of row CCTIdx: finds the reference segment containing CCT,
        /// interpolates a point on it, then for each distance d finds where the perpendicular
        /// through that point meets the line parallel to the segment at distance d. Returns the
        /// last point placed, which callers here ignore.
        /// </summary>
        private PointD GetPointCCTLine(float CCT, int CCTIdx, ref int numPoint)
        {
            int i, index;
            float iration, distance, cos;
            float A, B, C;
            PointD ref1 = new PointD();
            PointD point = new PointD();

            // Rows are in the same order as ReferenceLineIndex, so index also selects the matching
            // slope and intercept in m_pLineDesA and m_pLineDesC.
            CCTClass[] CCTRule = new CCTClass[]{
                new CCTClass(AWBLightType.HIGH,  AWBLightType.D75, 12000, 7500),
                new CCTClass(AWBLightType.D75,  AWBLightType.D65, 7500, 6500),
                new CCTClass(AWBLightType.D65,  AWBLightType.D50, 6500, 5000),
                new CCTClass(AWBLightType.D50,  AWBLightType.F, 5000, 4000),
                new CCTClass(AWBLightType.F,    AWBLightType.INCA, 4000, 2850),
                new CCTClass(AWBLightType.INCA, AWBLightType.H, 2850, 2300),
                new CCTClass(AWBLightType.H,    AWBLightType.LOW, 2300, 1500)};

            // CCTs outside 1500 to 12000 are placed as if at the nearest limit.
            if (CCT > 12000) CCT = 12000;
            if (CCT < 1500) CCT = 1500;

            // A CCT matching no row, such as exactly 1500, falls back to the last segment, H to
            // LOW.
            index = 6;
            for (i = 0; i < 7; i++)
            {
                if (CCT <= CCTRule[i].LI1 && CCT > CCTRule[i].LI2)
                {
                    index = i;
                    break;
                }
            }
            // Fraction of the way from LI1 down to LI2: CCT 4500 in the 5000 to 4000 row gives
            // 0.5, so ref1 is the midpoint of the D50 and F points.
            iration = (CCTRule[index].LI1 - CCT) / (CCTRule[index].LI1 - CCTRule[index].LI2);
            ref1.X = (iration * ReferencePoints[(int)CCTRule[index].LT2].X) + ((1 - iration) * ReferencePoints[(int)CCTRule[index].LT1].X);
            ref1.Y = (iration * ReferencePoints[(int)CCTRule[index].LT2].Y) + ((1 - iration) * ReferencePoints[(int)CCTRule[index].LT1].Y);

            // B and C here describe the perpendicular through ref1, with slope -1/A.
            B = -1 / m_pLineDesA[index];
            C = (float)ref1.Y - B * (float)ref1.X;
            A = m_pLineDesA[index];
            for (i = 0; i < MAX_DISTANCE_WEIGHT_PTS; i++)
            {
                distance = DistWVTrgPt[CCTIdx][i];
                // A line parallel to y = A·x + c at perpendicular distance d has intercept c ±
                // d·√(A² + 1); the sign of the slope picks which side the offset goes.
                if (m_pLineDesA[index] >= 0)
                {
                    cos = m_pLineDesC[index] - (float)Math.Sqrt(m_pLineDesA[index] * m_pLineDesA[index] + 1) * distance;
                }
                else
                {
                    cos = m_pLineDesC[index] + (float)Math.Sqrt(m_pLineDesA[index] * m_pLineDesA[index] + 1) * distance;
                }
                // Intersection of the perpendicular y = B·x + C with the offset line y = A·x +
                // cos.
                point.X = (C - cos) / (A - B);
                point.Y = B * point.X + C;

                DistanceWeightPoints[CCTIdx][i] = point;
                numPoint++;
            }
            return point;
        }

        /// <summary>
        /// Linear weight that is 1 at s and 0 at e: with s 100, e 300 and ct 150 it returns 0.75;
        /// values outside s to e give weights outside 0 to 1.
        /// </summary>
        private float GetInterpolationRatio(float ct, float s, float e)
        {
            return 1 - ((ct - s) / (e - s));
        }

        /// <summary>
        /// Integer values index ReferencePoints, so their order matters; CW and TL84 are not used
        /// in any line here, yet they still take values 4 and 6.
        /// </summary>
        private enum AWBLightType
        {
            HIGH,
            D75,
            D65,
            D50,
            CW,
            F,
            TL84,
            INCA,
            H,
            LOW,
            INVALID,
            MAX = INVALID
        };

        /// <summary>
        /// The first seven values index the m_pLineDes arrays and must stay in the same order as
        /// the CCTRule rows in GetPointCCTLine.
        /// </summary>
        private enum ReferenceLineIndex
        {
            HIGH_D75,
            D75_D65,
            D65_D50,
            D50_F,
            F_A,
            A_H,
            H_LOW,
            BEYOND_HIGH,
            BELOW_LOW
        };

        /// <summary>
        /// One reference segment for GetPointCCTLine: LT1 and LT2 are its end light types, LI1 the
        /// CCT at LT1 and LI2 the lower CCT at LT2.
        /// </summary>
        private class CCTClass
        {
            public CCTClass(AWBLightType lt1, AWBLightType lt2, float li1, float li2)
            {
                LT1 = lt1;
                LT2 = lt2;
                LI1 = li1;
                LI2 = li2;
            }

            public AWBLightType LT1 { get; set; }
            public AWBLightType LT2 { get; set; }
            public float LI1 { get; set; }
            public float LI2 { get; set; }
        }

        /// <summary>
        /// Stores the length, slope and intercept of the line through two reference points, with
        /// the intercept taken through the second point; points sharing an X give an infinite or
        /// NaN slope under double division.
        /// </summary>
        private void ComputeReferenceLineInfo(ReferenceLineIndex refIndex, AWBLightType index1, AWBLightType index2)
        {
            m_pLineDesL[(int)refIndex] = GetDistance(ReferencePoints[(int)index1], ReferencePoints[(int)index2]);

            double a = (ReferencePoints[(int)index2].Y - ReferencePoints[(int)index1].Y) / (ReferencePoints[(int)index2].X - ReferencePoints[(int)index1].X);
            double c = ReferencePoints[(int)index2].Y - (a * ReferencePoints[(int)index2].X);

            this.m_pLineDesA[(int)refIndex] = (float)a;
            this.m_pLineDesB[(int)refIndex] = -1;
            this.m_pLineDesC[(int)refIndex] = (float)c;
        }

        /// <summary>
        /// Euclidean distance between two points, narrowed to float.
        /// </summary>
        private float GetDistance(PointD pt1, PointD pt2)
        {
            return (float)Math.Sqrt((pt1.X - pt2.X) * (pt1.X - pt2.X) + (pt1.Y - pt2.Y) * (pt1.Y - pt2.Y));
        }
    }
}
