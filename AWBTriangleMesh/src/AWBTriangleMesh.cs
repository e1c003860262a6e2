/*
 * Maintains points in an rg–bg plane, each carrying per-region red and blue gains, together with
 * triangles stored as Triad index triples that also hold links to neighbouring triangles. A mesh
 * is loaded from a Parameter tree, from metadata values or from given arrays. Its triangles are
 * then read as given, built greedily by RecalculateTriangles, or produced by the BoundaryPoints
 * triangulator in RegenerateTriangles. Public edits to points, gains and triangles go through
 * internal methods that push undo records, raise PointModified or TriangleModified and, for a
 * parameter-backed mesh, write into the tree, with UpdateTriangleConnections rewriting links and
 * the whole tree after topology changes. Points are addressed by list position, so each
 * GainPoint.Index and every Triad index must be shifted whenever a point is removed, and a flag
 * set during writes keeps the tree's change handler from feeding edits back in.
 */
using System;
using System.Collections.Generic;
using DelaunayTriangulator;

namespace RalnoZa
{
    /// <summary>
    /// Triangles refer to points only by position in m_points, so any step that adds or removes
    /// points has to keep each GainPoint.Index, the Triad indices and the tree's vertexData entries
    /// aligned with that position.
    /// </summary>
    public class AWBTriangleMesh
    {
        /// <summary>
        /// Record used both for undo entries and for change events: Type says what happened, and
        /// Object carries a GainPoint for point changes, a boxed int triangle index for
        /// TriangleAdded, or the removed Triad for TriangleRemoved.
        /// </summary>
        public class ModifiedData
        {
            /// <summary>
            /// PointMoving is only sent in events while a drag or gain adjustment is still in
            /// progress; Undo has no case for it, and the methods that send it push PointModified
            /// records instead.
            /// </summary>
            public enum ModifyType
            {
                PointAdded,
                PointRemoved,
                PointMoving,
                PointModified,
                TriangleAdded,
                TriangleRemoved
            }

            public ModifiedData(ModifyType type, object obj)
            {
                Type = type;
                Object = obj;
            }

            public ModifyType Type;

            public object Object;
        }
        /// <summary>
        /// Raised after a point is added, removed, moved or has its gains changed; handlers receive
        /// the live point, not the clone kept on the undo stack.
        /// </summary>
        public delegate void PointModifiedEventHandler(object sender, PointModifiedData e);
        public event PointModifiedEventHandler PointModified;

        /// <summary>
        /// Typed view of a point record; Point casts Object back, so it only wraps a GainPoint.
        /// </summary>
        public class PointModifiedData : ModifiedData
        {
            public PointModifiedData(ModifyType type, GainPoint point)
                : base(type, point)
            {
            }

            public GainPoint Point { get { return (GainPoint)Object; } }
        }

        /// <summary>
        /// The int constructor records a TriangleAdded entry holding the index the triangle was
        /// appended at, and the Triad constructor records a TriangleRemoved entry holding the
        /// removed triangle itself; Index unboxes the stored int, so it only applies to records
        /// made by the int constructor.
        /// </summary>
        public class TriangleModifiedData : ModifiedData
        {
            public TriangleModifiedData(int index)
                : base(ModifyType.TriangleAdded, index)
            {
            }

            public TriangleModifiedData(Triad triad)
                : base(ModifyType.TriangleRemoved, triad)
            {
            }

            public int Index { get { return (int)Object; } }
        }

        /// <summary>
        /// Per-region gain data: red and blue kept as ratios to green, plus start and end values.
        /// When built from a Parameter its five parameter fields are bound and each setter writes
        /// the new value through; otherwise the fields stay null and only the cached values change.
        /// </summary>
        public class GainClass
        {
            #region Public Member Variables 

            /// <summary>
            /// Bound only by the Parameter constructor; RParameter, GParameter and BParameter hold
            /// absolute channel values, while RGain and BGain cache red and blue divided by green.
            /// </summary>
            public Parameter RParameter;
            public Parameter GParameter;
            public Parameter BParameter;
            public Parameter StartParameter;
            public Parameter EndParameter;

            #endregion

            #region Private Member Variables

            /// <summary>
            /// Cached values returned by the getters; green has no cached copy and is read from
            /// GParameter each time.
            /// </summary>
            private double m_rGain;
            private double m_bGain;
            private double m_start;
            private double m_end;

            #endregion

            #region Constructors

            /// <summary>
            /// Unity gains with zero start and end; no parameters are bound, so nothing is written
            /// anywhere.
            /// </summary>
            public GainClass()
            {
                RGain = 1.0;
                BGain = 1.0;
                Start = 0.0;
                End = 0.0;
            }

            public GainClass(double r, double b)
            {
                RGain = r;
                BGain = b;
                Start = 0.0;
                End = 0.0;
            }

            /// <summary>
            /// Reads the triggerPt child for start and end and the triggerData child for the three
            /// channels. The ratios go straight into the fields rather than through the setters, so
            /// the parameters keep their absolute values; for example red 2.0 and green 1.6 give
            /// RGain 1.25 while RParameter still holds 2.0. A green of 0 gives 0 for both ratios
            /// instead of a division.
            /// </summary>
            public GainClass(Parameter parameter)
            {
                Parameter startParent = parameter.Find(TRIGGER_PT_NAME);
                Parameter gainParent = parameter.Find(TRIGGER_DATA_NAME);

                RParameter = gainParent.Find("red");
                GParameter = gainParent.Find("green");
                BParameter = gainParent.Find("blue");
                StartParameter = startParent.Find("start");
                EndParameter = startParent.Find("end");

                if (GParameter.DoubleValue == 0)
                {
                    m_rGain = 0.0;
                    m_bGain = 0.0;
                }
                else
                {
                    m_rGain = RParameter.DoubleValue / GParameter.DoubleValue;
                    m_bGain = BParameter.DoubleValue / GParameter.DoubleValue;
                }

                // Start and End go through their setters, which write the values just read back
                // into the same parameters.
                Start = StartParameter.DoubleValue;
                End = EndParameter.DoubleValue;
            }

            #endregion

            #region Public Methods

            /// <summary>
            /// Copies through the setters, so bound parameters of this instance receive rhs's
            /// ratios; green is not copied.
            /// </summary>
            public void CopyFrom(GainClass rhs)
            {
                this.RGain = rhs.RGain;
                this.BGain = rhs.BGain;
                this.Start = rhs.Start;
                this.End = rhs.End;
            }

            #endregion

            #region Public Properties

            /// <summary>
            /// The setter writes the ratio itself into RParameter; where AdjustGains, ModifyGain
            /// and UpdateTriangleConnections set gains, they then overwrite the red and blue
            /// parameters with absolute values.
            /// </summary>
            public double RGain
            {
                get { return m_rGain; }
                set
                {
                    m_rGain = value;
                    if (RParameter != null)
                    {
                        RParameter.Value = value;
                    }
                }
            }

            public double BGain
            {
                get { return m_bGain; }
                set
                {
                    m_bGain = value;
                    if (BParameter != null)
                    {
                        BParameter.Value = value;
                    }
                }
            }

            /// <summary>
            /// Green is read live from GParameter and falls back to 1.0 when unbound, so ratio
            /// times GGain equals the ratio for unbound gains; setting it without a bound parameter
            /// has no effect.
            /// </summary>
            public double GGain
            {
                get
                {
                    double ggain = 1.0;
                    if (GParameter != null)
                    {
                        ggain = GParameter.DoubleValue;
                    }
                    return ggain;
                }
                set
                {
                    if (GParameter != null)
                    {
                        GParameter.Value = value;
                    }
                }
            }

            /// <summary>
            /// Caches the value and mirrors it to the bound parameter, as the gain setters do.
            /// </summary>
            public double Start
            {
                get { return m_start; }
                set
                {
                    m_start = value;
                    if (StartParameter != null)
                    {
                        StartParameter.Value = value;
                    }
                }
            }

            public double End
            {
                get { return m_end; }
                set
                {
                    m_end = value;
                    if (EndParameter != null)
                    {
                        EndParameter.Value = value;
                    }
                }
            }

            #endregion
        }

        /// <summary>
        /// A mesh vertex at (RG, BG) with one GainClass per region. Index is its position in the
        /// owning mesh's point list and is rewritten when earlier points are removed; Parameter is
        /// the vertexData entry it was read from, or null for a point held only in memory.
        /// </summary>
        public class GainPoint : ICloneable
        {
            #region Public Member Variables 

            /// <summary>
            /// Number of regions, normally Gains.Length; constructors without gain data use 6.
            /// </summary>
            public int Regions;
            public int Index;
            public double RG;
            public double BG;
            public GainClass[] Gains;
            public AWBTriangleMesh Parent;
            public Parameter Parameter;

            #endregion

            #region Constructors

            /// <summary>
            /// A non-null gains array becomes the point's Gains as it is, with Regions equal to its
            /// length, so an empty array gives zero regions and null entries are filled with
            /// default gains; a null array gives six default regions.
            /// </summary>
            public GainPoint(AWBTriangleMesh parent, int index, double rg, double bg, GainClass[] gains)
            {
                Regions = gains != null ? gains.Length : 6;
                Parent = parent;
                Index = index;
                RG = rg;
                BG = bg;
                Gains = gains;
                Parameter = null;
                if (Gains == null || Gains.Length < Regions)
                {
                    Gains = new GainClass[Regions];
                }
                for (int i = 0; i < Regions; i++)
                {
                    if (Gains[i] == null)
                    {
                        if (gains != null && i < gains.Length && gains[i] != null)
                        {
                            Gains[i] = gains[i];
                        }
                        else
                        {
                            Gains[i] = new GainClass();
                        }
                    }
                }
            }

            /// <summary>
            /// Six regions of default gains: unity red and blue, zero start and end.
            /// </summary>
            public GainPoint(AWBTriangleMesh parent, int index, double rg, double bg)
            {
                Regions = 6;
                Parent = parent;
                Index = index;
                RG = rg;
                BG = bg;
                Gains = new GainClass[Regions];
                Parameter = null;
                for (int i = 0; i < Regions; i++)
                {
                    Gains[i] = new GainClass();
                }
            }

            public GainPoint(AWBTriangleMesh parent, int index, PointD point)
            {
                Regions = 6;
                Parent = parent;
                Index = index;
                RG = point.X;
                BG = point.Y;
                Gains = new GainClass[Regions];
                Parameter = null;
                for (int i = 0; i < Regions; i++)
                {
                    Gains[i] = new GainClass();
                }
            }

            /// <summary>
            /// Builds a point bound to one vertexData entry: position from vertexPt's rg and bg,
            /// and one bound GainClass per item in gainAdjData's triggerData list, so Regions
            /// follows the stored item count and later gain setter writes go into the tree.
            /// </summary>
            public GainPoint(AWBTriangleMesh parent, int index, Parameter parameter)
            {
                Parent = parent;
                Index = index;
                Parameter = parameter;
                Parameter point = parameter.Find(VERTEX_POINT_NAME);
                Parameter gain = parameter.Find(GAIN_DATA_NAME).Find(TRIGGER_DATA_NAME);

                Parameter rg = point.Find("rg");
                Parameter bg = point.Find("bg");

                RG = rg.FloatValue;
                BG = bg.FloatValue;

                Regions = gain.Count;

                Gains = new GainClass[Regions];

                for (int i = 0; i < Regions; i++)
                {
                    Gains[i] = new GainClass(gain[i]);
                }

            }
            #endregion

            #region Public Methods

            /// <summary>
            /// Copies position and, for the regions both points have, the gains into this point's
            /// existing GainClass objects, so bound parameters receive the values; Index, Parameter
            /// and Regions are kept.
            /// </summary>
            public void CopyFrom(GainPoint rhs)
            {
                this.RG = rhs.RG;
                this.BG = rhs.BG;
                for (int i = 0; i < this.Regions && i < rhs.Regions; i++)
                {
                    this.Gains[i].CopyFrom(rhs.Gains[i]);
                }
            }

            #endregion

            #region ICloneable Members

            /// <summary>
            /// A parameter-backed point is cloned by re-reading its entry, so the copy holds what
            /// the tree holds now and binds to the same parameters. Other points get fresh
            /// GainClass objects carrying only the red and blue ratios, so start and end reset to
            /// 0. MovePoint and AdjustGains take the clone before changing anything, which is what
            /// lets it hold the old state.
            /// </summary>
            public object Clone()
            {
                if (Parameter != null)
                {
                    return new GainPoint(Parent, Index, Parameter);
                }

                GainClass[] gets = new GainClass[Regions];
                for (int i = 0; i < Regions; i++)
                {
                    gets[i] = new GainClass(Gains[i].RGain, Gains[i].BGain);
                }

                return new GainPoint(Parent, Index, RG, BG, gets);
            }

            #endregion

            #region Calculation Functions

            /// <summary>
            /// Straight-line distance in the rg–bg plane; from (0.3, 0.4) to (0.6, 0.8) it is 0.5.
            /// </summary>
            public double Distance(double rg, double bg)
            {
                return Math.Sqrt(Math.Pow(RG - rg, 2) + Math.Pow(BG - bg, 2));
            }

            public double Distance(GainPoint pt)
            {
                return Distance(pt.RG, pt.BG);
            }

            /// <summary>
            /// Angle in degrees at this point between the directions to point1 and point2, from 0
            /// to 180.
            /// </summary>
            public double Angle(GainPoint point1, GainPoint point2)
            {
                return PointAndAngle.CalculateAngle(this, point1, point2); 
            }

            #endregion
        }

        /// <summary>
        /// Pairs a point with its angle around an anchor, measured from a reference point, and
        /// holds the static angle helpers the mesh uses; every angle here is in degrees.
        /// </summary>
        private class PointAndAngle
        {
            #region Constants

            /// <summary>
            /// Side identifiers returned by MaxLen.
            /// </summary>
            private const int SIDE_AB = 0;
            private const int SIDE_BC = 1;
            private const int SIDE_AC = 2;

            #endregion

            #region Public Member Variables 

            public GainPoint Point;
            public double Angle;

            #endregion

            /// <summary>
            /// Angle is the direction from point to the anchor minus the direction from
            /// closestPoint to the anchor, wrapped into 0 to 360, which is the angle swept at the
            /// anchor from closestPoint's direction to point's. For example -90 and 45 give -135,
            /// stored as 225. The point whose Index matches closestPoint gets 0 without any
            /// calculation.
            /// </summary>
            public PointAndAngle(GainPoint point, GainPoint archorPoint, GainPoint closestPoint)
            {
                Point = point;
                if (point.Index == closestPoint.Index)
                {
                    Angle = 0;
                }
                else
                {
                    double rA = CalculateAngleFromHorizontal(point, archorPoint);
                    double rB = CalculateAngleFromHorizontal(closestPoint, archorPoint);
                    Angle = rA - rB;
                    if (Angle < 0)
                    {
                        Angle = Angle + 360;
                    }
                }
            }

            /// <summary>
            /// Returns the side strictly longer than both others, and SIDE_AB when two sides tie
            /// for longest; lengths 3, 5, 4 give SIDE_BC, while 5, 5, 4 give SIDE_AB.
            /// </summary>
            private static int MaxLen(double lenAB, double lenBC, double lenAC)
            {
                int max = SIDE_AB;
                if (lenBC > lenAB && lenBC > lenAC)
                {
                    max = SIDE_BC;
                }
                else if (lenAC > lenAB && lenAC > lenBC)
                {
                    max = SIDE_AC;
                }
                return max;
            }
            
            public static double CalculateAngleFromHorizontal(GainPoint point, GainPoint refPt)
            {
                return CalculateAngleFromHorizontal(point.RG, point.BG, refPt.RG, refPt.BG);
            }

            /// <summary>
            /// Direction in degrees, -180 to 180, of the line from start to end with RG as x and BG
            /// as y; Math.Atan2 takes the y difference first.
            /// </summary>
            public static double CalculateAngleFromHorizontal(double startX, double startY, double endX, double endY)
            {
                return Degrees(Math.Atan2(endY - startY, endX - startX));
            }

            /// <summary>
            /// Takes the absolute difference of the two directions from point to the reference
            /// points, measured the short way round. For example, 10 and 200 degrees give 190,
            /// which becomes 170.
            /// </summary>
            public static double CalculateAngle(GainPoint point, GainPoint refPt1, GainPoint refPt2)
            {
                double a1 = CalculateAngleFromHorizontal(point, refPt1);
                double a2 = Math.Abs(CalculateAngleFromHorizontal(point, refPt2) - a1);
                if (a2 > MAX_ANGLE)
                {
                    a2 = 2 * MAX_ANGLE - a2;
                }
                return a2;
            }

            public static double Degrees(double rad)
            {
                return rad * (180.0 / Math.PI);
            }

            public static double Radians(double deg)
            {
                return deg / (180.0 / Math.PI);
            }

            /// <summary>
            /// Law of sines: the angle opposite shortSide, given largeAngle opposite longSide. For
            /// example 90 degrees, long side 2 and short side 1 give asin(0.5) = 30. Math.Asin
            /// keeps the result at or below 90 degrees.
            /// </summary>
            public static double CalculateSmallAngle(double largeAngle, double longSide, double shortSide)
            {
                return Degrees(Math.Asin(shortSide * Math.Sin(Radians(largeAngle)) / longSide));
            }

            /// <summary>
            /// Law of cosines: the angle opposite longSide. For sides 5, 3 and 4 the cosine is (9 +
            /// 16 - 25) / 24 = 0, giving 90 degrees.
            /// </summary>
            public static double CalculateLargeAngle(double longSide, double shortSide1, double shortSide2)
            {
                double lSq = longSide * longSide;
                double s1Sq = shortSide1 * shortSide1;
                double s2Sq = shortSide2 * shortSide2;
                return Degrees(Math.Acos((s1Sq + s2Sq - lSq) / (2 * shortSide1 * shortSide2)));
            }

        
        }

        #region Public Constants 

        public const string AWB_TRIANGLE_PARAMETER_NAME = "triglGAV1";

        #endregion

        #region Constants

        // name
        private const string TRIANGLE_DATA_NAME = "triglData";
        /// <summary>
        /// Child names in the parameter tree: triglData holds one item per triangle with vertexIdx
        /// and sideIdx lists, and vertexData one item per point with vertexPt (rg, bg) and
        /// gainAdjData, whose triggerData list holds a triggerPt (start, end) and a triggerData
        /// (red, green, blue) per region.
        /// </summary>
        private const string VERTEX_DATA_NAME = "vertexData";
        private const string VERTEX_INDEX_NAME = "vertexIdx";
        private const string SIDE_INDEX_NAME = "sideIdx";
        private const string VERTEX_POINT_NAME = "vertexPt";
        private const string GAIN_DATA_NAME = "gainAdjData";
        private const string TRIGGER_DATA_NAME = "triggerData";
        private const string TRIGGER_PT_NAME = "triggerPt";

        /// <summary>
        /// Positions in each triangle's vertexIdx list (A, B, C) and sideIdx list (AB, BC, AC).
        /// </summary>
        private const int A = 0; //index into Triangle List 
        private const int B = 1;
        private const int C = 2;
        private const int AB = 0;
        private const int BC = 1;
        private const int AC = 2;

        /// <summary>
        /// ValidateTriangle needs every angle above MIN_ANGLE degrees and every side below
        /// MAX_LENGTH; MAX_ANGLE folds angles in CalculateAngle and is the gap limit in
        /// GetConnectionPoints.
        /// </summary>
        private const double MIN_ANGLE = 4.8;
        private const double MAX_ANGLE = 180.0;
        private const double MAX_LENGTH = 0.195;

        #endregion

        #region Private Member Variables 

        /// <summary>
        /// A point's position in this list is its Index and the value triangles use to refer to it.
        /// </summary>
        private List<GainPoint> m_points;
        /// <summary>
        /// Triangles as Triads of point indices; ab, bc and ac hold neighbouring triangle indices,
        /// set by UpdateTriangleConnections.
        /// </summary>
        private List<Triad> m_triangles;
        /// <summary>
        /// Region data handed to the triangulator; null for meshes loaded from parameters or
        /// metadata until RegenerateTriangles is called with reference points.
        /// </summary>
        private GrayZoneData m_grayZone;
        /// <summary>
        /// Most recent change on top; Undo pops one record at a time and replays it without pushing
        /// anything new.
        /// </summary>
        private Stack<ModifiedData> m_undoStack;
        /// <summary>
        /// Clone taken by the first MovePoint or AdjustGains call of a drag and held until a final
        /// call uses it for the undo record or to restore the point.
        /// </summary>
        private GainPoint m_origPoint;
        /// <summary>
        /// Longest triangle side found by the last RegenerateTriangles.
        /// </summary>
        private double m_maxSide;
        /// <summary>
        /// True while this class writes into the parameter tree, so VertexData_ValueChanged ignores
        /// those changes.
        /// </summary>
        private bool m_ignoreValueChanged;
        /// <summary>
        /// Root of the parameter tree; null unless built from a Parameter, and every tree update
        /// checks it first.
        /// </summary>
        private Parameter m_parameter;

        #endregion

        /// <summary>
        /// Uses the given points and triangles as they are, the lists holding the same objects;
        /// without triangles it runs RegenerateTriangles on the gray-zone data and points. Supplied
        /// triangles keep whatever neighbour links they carry, since UpdateTriangleConnections is
        /// not called on that path.
        /// </summary>
        public AWBTriangleMesh(GrayZoneData data, GainPoint[] points, Triad[] triangles)
        {
            m_parameter = null;
            m_undoStack = new Stack<ModifiedData>();
            m_triangles = new List<Triad>();
            m_points = new List<GainPoint>();
            m_grayZone = data;
            if (points != null)
            {
                foreach (GainPoint pts in points)
                {
                    m_points.Add(pts);
                }
            }
            if (triangles != null)
            {
                foreach (Triad triad in triangles)
                {
                    m_triangles.Add(triad);
                }
            }
            else
            {
                RegenerateTriangles();
            }
            m_origPoint = null;
        }

        /// <summary>
        /// Loads triangles and points from the tree and subscribes to vertexData changes. When
        /// triglData is empty no points are read, and RegenerateTriangles runs with no gray zone
        /// and then writes its result into the tree through UpdateTriangleConnections.
        /// </summary>
        public AWBTriangleMesh(Parameter parameter)
        {
            m_parameter = parameter;
            m_undoStack = new Stack<ModifiedData>();
            m_triangles = new List<Triad>();
            m_points = new List<GainPoint>();
            m_grayZone = null;

            Parameter triglData = m_parameter.Find(TRIANGLE_DATA_NAME);
            Parameter vertexData = m_parameter.Find(VERTEX_DATA_NAME);

            int count = triglData.Count;
            if (count > 0)
            {
                // load the triangles
                for (int i = 0; i < count; i++)
                {
                    Parameter vertexIdx = triglData[i].Find(VERTEX_INDEX_NAME);
                    Triad triad = new Triad(vertexIdx[A].IntValue, vertexIdx[B].IntValue, vertexIdx[C].IntValue);
                    // Triangles with any vertex index of 255 are not loaded; 255 is also the value
                    // UpdateTriangleConnections writes for a side with no neighbour.
                    if (triad.a != 255 && triad.b != 255 && triad.c != 255)
                    {
                        m_triangles.Add(triad);
                    }
                }

                // From here on, tree edits not made by this class are passed to
                // VertexData_ValueChanged.
                vertexData.ValueChanged += new Parameter.ParameterEventHandler(VertexData_ValueChanged);
                // load the points
                count = vertexData.Count;
                for (int i = 0; i < count; i++)
                {
                    Parameter vertexPt = vertexData[i].Find(VERTEX_POINT_NAME);
                    // Each point is bound to its entry and takes the entry's position as its
                    // Index.
                    GainPoint point = new GainPoint(this, i, vertexData[i]);
                    m_points.Add(point);
                }
            }
            else
            {
                RegenerateTriangles();
            }
            m_origPoint = null;
        }

        /// <summary>
        /// Builds points from metadata: each mesh entry gives a position from its R/G Ratio and B/G
        /// Ratio values, and the gain entry at the same index gives its regions. With
        /// isMeshVertices the gain entry holds one Red, Green and Blue set, giving one region;
        /// otherwise each child holds Data.Red, Data.Green and Data.Blue, one region each. Sets
        /// lacking any channel are skipped, so a point can end up with fewer regions, or none.
        /// Triangles come from RecalculateTriangles, not the triangulator.
        /// </summary>
        public AWBTriangleMesh(MetadataDisplayValue meshArray, MetadataDisplayValue gainArray, bool isMeshVertices)
        {
            m_parameter = null;
            m_undoStack = new Stack<ModifiedData>();
            m_triangles = new List<Triad>();
            m_points = new List<GainPoint>();
            m_grayZone = null;

            MetadataObject metaMesh = meshArray.GetMetadataObject();
            MetadataObject metaGains = gainArray.GetMetadataObject();

            for (int index = 0; metaMesh != null && index < metaMesh.Count; index++)
            {
                MetadataObject meshPoint = metaMesh[index].Find("R/G Ratio");
                MetadataObject meshPoint2 = metaMesh[index].Find("B/G Ratio");

                List<GainClass> gains = new List<GainClass>();
                if (metaGains != null && index < metaGains.Count)
                {
                    // wb awb 
                    // a/tl84 (in GainsInfo)
                    // region/Data (within sequence)
                    // GainsInfo section has one value called Count that controls the size of this loop
                    if (isMeshVertices)
                    {
                        MetadataObject redObj = metaGains[index].Find("Red");
                        MetadataObject greenObj = metaGains[index].Find("Green");
                        MetadataObject blueObj = metaGains[index].Find("Blue");
                        if (redObj != null && greenObj != null && blueObj != null)
                        {
                            double red = Utilities.ConvertToDouble(redObj.Value);
                            double green = Utilities.ConvertToDouble(greenObj.Value);
                            double blue = Utilities.ConvertToDouble(blueObj.Value);
                            // Stored as ratios to green; red 1.8, green 1.2 and blue 0.6 give 1.5
                            // and 0.5.
                            gains.Add(new GainClass(red / green, blue / green));
                        }
                    }
                    else
                    {
                        for (int i = 0; i < metaGains[index].Count; i++)
                        {
                            MetadataObject redObj = metaGains[index][i].Find("Data.Red");
                            MetadataObject greenObj = metaGains[index][i].Find("Data.Green");
                            MetadataObject blueObj = metaGains[index][i].Find("Data.Blue");
                            if (redObj != null && greenObj != null && blueObj != null)
                            {
                                double red = Utilities.ConvertToDouble(redObj.Value);
                                double green = Utilities.ConvertToDouble(greenObj.Value);
                                double blue = Utilities.ConvertToDouble(blueObj.Value);
                                gains.Add(new GainClass(red / green, blue / green));
                            }
                        }
                    }
                }

                m_points.Add(new GainPoint(this, index,
                        Utilities.ConvertToDouble(meshPoint.Value), Utilities.ConvertToDouble(meshPoint2.Value), gains.ToArray()));

            }
            // Each triangle found is added through AddTriangle, so it also goes onto the undo
            // stack and raises TriangleModified.
            RecalculateTriangles();
        }

        /// <summary>
        /// Inserts a point index based on the distance from a reference point
        /// </summary>
        /// <param name="list">list of indices</param>
        /// <param name="refPt">reference point</param>
        /// <param name="ptIdx">index of point to be inserted into list</param>
        /// <param name="maxPoints">max number of points in list. Removes furthest point if list would overflow.</param>
        private void InsertPointIndexByDistance(ref List<int> list, GainPoint refPt, int ptIdx, int maxPoints)
        {
            int i = 0;
            GainPoint newPt = m_points[ptIdx];
            for (; i < list.Count; i++)
            {
                GainPoint checkPt = m_points[list[i]];
                if (newPt.Distance(refPt) <= checkPt.Distance(refPt))
                {
                    break;
                }
            }
            // Equal distances go before existing entries. A position at or beyond maxPoints means
            // the point is farther than every kept entry and is dropped; otherwise an overflowing
            // entry is cut from the end. For example with maxPoints 5 and five entries, a point
            // that is third closest goes in at 2 and the fifth entry is removed.
            if (i < maxPoints)
            {
                list.Insert(i, ptIdx);
            }
            if (list.Count > maxPoints)
            {
                list.RemoveAt(maxPoints);
            }
        }

        /// <summary>
        /// Greedy triangulation used for metadata meshes. Points are ordered by distance from
        /// FindFirstPoint's point; then, for each point in turn, its five nearest later points are
        /// paired up, and each pair forms a triangle with it when no edge crosses an existing
        /// triangle, the three angle tests pass and no other point lies inside. Because only later
        /// points are paired, each set of three points is tried at most once.
        /// </summary>
        private void RecalculateTriangles()
        {
            List<int> sortedList = new List<int>();

             m_triangles.Clear();
            int firstPt = FindFirstPoint();
            if (firstPt >= 0)
            {
                GainPoint frstPt = m_points[firstPt];

                // sort gain points by distance from the first point
                sortedList.Add(firstPt);
                // Insertion sort from slot 1, so the first point stays at the front; the strict
                // comparison puts a point before others at the same distance. Distances 0.3, 0.1,
                // 0.2 from the first point give the order first, 0.1, 0.2, 0.3.
                for (int i = 0; i < m_points.Count; i++ )
                {
                    if (i != firstPt)
                    {
                        int index = 1;
                        for (; index < sortedList.Count && m_points[i].Distance(frstPt) > m_points[sortedList[index]].Distance(frstPt); index++)
                        {
                        }
                        if (index < sortedList.Count)
                        {
                            sortedList.Insert(index, i);
                        }
                        else
                        {
                            sortedList.Add(i);
                        }
                    }
                }

                // The last two points cannot start a triangle, since each triangle needs two
                // points after its first.
                for (int i = 0; i < sortedList.Count - 2; i++)
                {
                    GainPoint pt1 = m_points[sortedList[i]];
                    List<int> closestPts = new List<int>();
                    for (int j = i + 1; j < sortedList.Count; j++)
                    {
                        InsertPointIndexByDistance(ref closestPts, pt1, sortedList[j], 5);
                    }

                    for (int j = 0; j < closestPts.Count - 1; j++)
                    {
                        for (int k = j + 1; k < closestPts.Count; k++)
                        {
                            GainPoint pt2 = m_points[closestPts[j]];
                            GainPoint pt3 = m_points[closestPts[k]];

                            if (!CrossesAnyTriangle(pt1, pt2) && !CrossesAnyTriangle(pt1, pt3) && !CrossesAnyTriangle(pt2, pt3))
                            {
                                // Directed angles at pt1, pt2 and pt3 in turn, each 0 to 360 as
                                // built by PointAndAngle; all three must exceed 7.
                                PointAndAngle mainPt = new PointAndAngle(pt2, pt1, pt3);
                                PointAndAngle angle2 = new PointAndAngle(pt1, pt2, pt3);
                                PointAndAngle angle3 = new PointAndAngle(pt1, pt3, pt2);
                                if (mainPt.Angle > 7.0 && angle2.Angle > 7.0 && angle3.Angle > 7.0)
                                {
                                    int p1 = closestPts[j];
                                    int p2 = closestPts[k];
                                    int p3 = sortedList[i];

                                    // -1 means no other mesh point lies inside the candidate
                                    // triangle.
                                    if (AnyPointInTriangle(p1, p2, p3) < 0)
                                    {
                                        AddTriangle(p1, p2, p3);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            UpdateTriangleConnections();
        }

        /// <summary>
        /// Index of the point with the largest BG, the earliest one on a tie, or -1 when there are
        /// no points.
        /// </summary>
        public int FindFirstPoint()
        {
            int bottomMostIndex = -1;
            for(int index = 0; index < m_points.Count; index++)
            {
                if (bottomMostIndex == -1)
                {
                    bottomMostIndex = index;
                }
                else if(m_points[index].BG > m_points[bottomMostIndex].BG)
                {
                    bottomMostIndex = index;
                }
            }
            return bottomMostIndex;
        }

        /// <summary>
        /// First point that ReferencePoints.PointCompare judges equal to (rg, bg), or null;
        /// AddPointInternal uses it to reject duplicates.
        /// </summary>
        public GainPoint FindPoint(double rg, double bg)
        {
            GainPoint point = null;
            PointD testPoint = new PointD(rg, bg);
            foreach (GainPoint refPt in m_points)
            {
                PointD pt = new PointD(refPt.RG, refPt.BG);
                if (ReferencePoints.PointCompare(testPoint, pt))
                {
                    point = refPt;
                    break;
                }
            }
            return point;
        }

        /// <summary>
        /// Nearest point strictly within 0.05 of (rg, bg), or null; on equal distances the earlier
        /// point is kept.
        /// </summary>
        public GainPoint FindClosePoint(double rg, double bg)
        {
            GainPoint point = null;
            double small = 0.05;
            foreach (GainPoint pt in m_points)
            {
                double dist = Distance(rg, bg, pt);
                if (dist < small)
                {
                    point = pt;
                    small = dist;
                }
            }
            return point;
        }

        /// <summary>
        /// Index of the first point, other than the three corners, that PointInTriangle places
        /// inside the triangle, or -1.
        /// </summary>
        private int AnyPointInTriangle(int pt1Idx, int pt2Idx, int pt3Idx)
        {
            int anyPt = -1;
            PointD pt1 = new PointD(m_points[pt1Idx].RG, m_points[pt1Idx].BG);
            PointD pt2 = new PointD(m_points[pt2Idx].RG, m_points[pt2Idx].BG);
            PointD pt3 = new PointD(m_points[pt3Idx].RG, m_points[pt3Idx].BG);

            if (m_points != null)
            {
                for (int i = 0; anyPt == -1 && i < m_points.Count; i++)
                {
                    if (i != pt1Idx && i != pt2Idx && i != pt3Idx)
                    {
                        PointD pt = new PointD(m_points[i].RG, m_points[i].BG);
                        if (PointInTriangle(pt, pt1, pt2, pt3))
                        {
                            anyPt = i;
                        }
                    }
                }
            }
            return anyPt;
        }

        /// <summary>
        /// Index of the first triangle containing (rg, bg) by PointInTriangle, or -1 when none does
        /// or there are no triangles.
        /// </summary>
        public int FindTriangle(double rg, double bg)
        {
            int found = -1;
            if (m_triangles != null && m_triangles.Count > 0)
            {
                for (int i = 0; found == -1 && i < m_triangles.Count; i++)
                {
                    Triad triad = m_triangles[i];
                    PointD pt8 = new PointD(rg, bg);
                    PointD pt9 = new PointD(m_points[triad.a].RG, m_points[triad.a].BG);
                    PointD pt10 = new PointD(m_points[triad.b].RG, m_points[triad.b].BG);
                    PointD pt11 = new PointD(m_points[triad.c].RG, m_points[triad.c].BG);

                    if (PointInTriangle(pt8, pt9, pt10, pt11))
                    {
                        found = i;
                    }
                }
            }
            return found;
        }

        /// <summary>
        /// Adds a point with undo; returns null and changes nothing when FindPoint already finds
        /// one at (rg, bg).
        /// </summary>
        public GainPoint AddPoint(double rg, double bg, GainClass[] gains)
        {
            return AddPointInternal(rg, bg, gains, true);
        }

        /// <summary>
        /// Without gains, AddPointInternal interpolates the new point's gains from its triangle
        /// neighbours.
        /// </summary>
        public GainPoint AddPoint(double rg, double bg)
        {
            return AddPointInternal(rg, bg, null, true);
        }

        /// <summary>
        /// For every triangle using the point, the two edges from the new position to that
        /// triangle's other corners must not cross any triangle edge; the scan stops at the first
        /// failure.
        /// </summary>
        private bool MoveIsValid(int index, double rg, double bg)
        {
            bool valid = true;
            for (int i = 0; valid && i < m_triangles.Count; i++)
            {
                Triad triad = m_triangles[i];
                if (index == triad.a)
                {
                    valid = !CrossesAnyTriangle(rg, bg, m_points[triad.b]) && !CrossesAnyTriangle(rg, bg, m_points[triad.c]);
                }
                else if (index == triad.b)
                {
                    valid = !CrossesAnyTriangle(rg, bg, m_points[triad.a]) && !CrossesAnyTriangle(rg, bg, m_points[triad.c]);
                }
                else if (index == triad.c)
                {
                    valid = !CrossesAnyTriangle(rg, bg, m_points[triad.a]) && !CrossesAnyTriangle(rg, bg, m_points[triad.b]);
                }
            }
            return valid;
        }

        /// <summary>
        /// Drag protocol: calls with final false move the point and raise PointMoving, and the
        /// first call of a drag clones the point into m_origPoint. The final call checks the move;
        /// a valid move pushes the clone as the undo record, an invalid one puts the clone into the
        /// list in place of the moved object. Either way m_origPoint is cleared and the resulting
        /// position is written to the tree.
        /// </summary>
        public void MovePoint(int index, double rg, double bg, bool final)
        {
            // While set, VertexData_ValueChanged ignores changes, so the rg and bg writes below do
            // not come back as a ModifyPoint with its own undo record.
            m_ignoreValueChanged = true;
            GainPoint point = m_points[index];
            if (m_origPoint == null)
            {
                m_origPoint = (GainPoint)point.Clone();
            }

            point.RG = rg;
            point.BG = bg;

            if (final)
            {
                if (MoveIsValid(index, rg, bg))
                {
                    m_undoStack.Push(new PointModifiedData(ModifiedData.ModifyType.PointModified, m_origPoint));
                    m_origPoint = null;
                }
                else
                {
                    // The rejected move is undone by swapping in the pre-drag clone; MovePoint
                    // never changes triangles, so nothing else needs restoring.
                    point = m_origPoint;
                    m_points[index] = m_origPoint;
                    m_origPoint = null;
                }
            }

            if (point.Parameter != null)
            {
                Parameter vertex = point.Parameter.Find(AWBTriangleMesh.VERTEX_POINT_NAME);
                Parameter rgParam = vertex.Find("rg");
                Parameter bgParam = vertex.Find("bg");
                rgParam.Value = point.RG;
                bgParam.Value = point.BG;
            }

            if (PointModified != null)
            {
                ModifiedData.ModifyType type = final ? ModifiedData.ModifyType.PointModified : ModifiedData.ModifyType.PointMoving;
                PointModified(this, new PointModifiedData(type, point));
            }

            m_ignoreValueChanged = false;
        }

        /// <summary>
        /// Public form with undo; a null gains array keeps the point's current gains.
        /// </summary>
        public void ModifyPoint(int index, double rg, double bg, GainClass[] gains)
        {
            ModifyPoint(index, rg, bg, gains, true);
        }

        public void RemovePoint(int index)
        {
            RemovePoint(m_points[index]);
        }

        /// <summary>
        /// Removes with undo; the point's triangles go with it.
        /// </summary>
        public void RemovePoint(GainPoint point)
        {
            RemovePointInternal(point, true);
        }

        /// <summary>
        /// Sets one region's gains so the point's position divided by the gains lands on (rg, bg):
        /// for RG 0.6 and a target rg of 0.5, RGain is 1.2. Follows the same drag protocol as
        /// MovePoint and shares m_origPoint with it, but a final call always pushes the record, as
        /// nothing is validated.
        /// </summary>
        public void AdjustGains(int index, int region, double rg, double bg, bool final)
        {
            m_ignoreValueChanged = true;
            GainPoint point = m_points[index];

            if (m_origPoint == null)
            {
                m_origPoint = (GainPoint)point.Clone();
            }

            point.Gains[region].RGain = m_points[index].RG / rg;
            point.Gains[region].BGain = m_points[index].BG / bg;

            if (final)
            {
                m_undoStack.Push(new PointModifiedData(ModifiedData.ModifyType.PointModified, m_origPoint));
                m_origPoint = null;
            }

            // The RGain and BGain setters have just stored the ratios in the bound parameters;
            // these lines replace them with ratio times green so the tree keeps absolute values.
            if (point.Gains[region].RParameter != null)
            {
                point.Gains[region].RParameter.Value = point.Gains[region].RGain * point.Gains[region].GGain;
                point.Gains[region].BParameter.Value = point.Gains[region].BGain * point.Gains[region].GGain;
            }

            if (PointModified != null)
            {
                ModifiedData.ModifyType type = final ? ModifiedData.ModifyType.PointModified : ModifiedData.ModifyType.PointMoving;
                PointModified(this, new PointModifiedData(type, point));
            }

            m_ignoreValueChanged = false;
        }

        /// <summary>
        /// Returns three points for an arrow tip at the gain-adjusted position, the point divided
        /// by the region's gains: one wing, the tip, the other wing. Wings point back at 135
        /// degrees either side of the direction of travel and are min(0.005, 0.66 × distance) long.
        /// For example (0.6, 0.4) with gains 1.2 and 1 gives a tip at (0.5, 0.4), direction 180,
        /// wings at 315 and 45 degrees, about (0.5035, 0.3965) and (0.5035, 0.4035). Returns null
        /// when the gains leave the point in place.
        /// </summary>
        public PointD[] CalculateGainArrowHead(int index, int region)
        {
            // calculate the gain adjusted rg/bg point from the gainPoint
            double rg = m_points[index].RG;
            double bg = m_points[index].BG;
            double adjRg = m_points[index].RG / m_points[index].Gains[region].RGain;
            double adjBg = m_points[index].BG / m_points[index].Gains[region].BGain;
            double dist = Math.Sqrt(Math.Pow(adjBg - bg, 2) + Math.Pow(adjRg - rg, 2));
            if (dist > 0)
            {
                // calculate arrow head points
                List<PointD> arrowHead = new List<PointD>();
                double angle = PointAndAngle.CalculateAngleFromHorizontal(rg, bg, adjRg, adjBg);
                double angle2 = angle + 135;
                double angle3 = angle - 135;
                // The wrap only keeps the angles non-negative; Cos and Sin give the same values
                // either way.
                if (angle2 < 0)
                {
                    angle2 += 360;
                }
                if (angle3 < 0)
                {
                    angle3 += 360;
                }
                double len = Math.Min(0.005, dist * 0.66);
                double x1 = adjRg + len * Math.Cos(PointAndAngle.Radians(angle2));
                double y1 = adjBg + len * Math.Sin(PointAndAngle.Radians(angle2));
                double x2 = adjRg + len * Math.Cos(PointAndAngle.Radians(angle3));
                double y2 = adjBg + len * Math.Sin(PointAndAngle.Radians(angle3));

                arrowHead.Add(new PointD(x1, y1));
                arrowHead.Add(new PointD(adjRg, adjBg));
                arrowHead.Add(new PointD(x2, y2));

                return arrowHead.ToArray();
            }
            return null;
        }

        /// <summary>
        /// Appends the triangle, so its index is the old count; the undo record holds that index,
        /// and Undo removes whatever triangle sits there then.
        /// </summary>
        public int AddTriangle(int pt1, int pt2, int pt3)
        {
            int index = m_triangles.Count;
            AddTriangleInternal(new Triad(pt1, pt2, pt3));
            m_undoStack.Push(new TriangleModifiedData(index));
            UpdateTriangleConnections();
            if (TriangleModified != null)
            {
                TriangleModified(this, new EventArgs());
            }
            return index;
        }

        /// <summary>
        /// Out-of-range indices are ignored. The undo record holds the removed Triad, so Undo
        /// appends it at the end of the list rather than at its old index.
        /// </summary>
        public void RemoveTriangle(int index)
        {
            if (index >= 0 && index < m_triangles.Count)
            {
                Triad orig = m_triangles[index];
                RemoveTriangleInternal(index);
                m_undoStack.Push(new TriangleModifiedData(orig));
                UpdateTriangleConnections();
                if (TriangleModified != null)
                {
                    TriangleModified(this, new EventArgs());
                }
            }
        }

        public bool CanUndo
        {
            get
            {
                return (m_undoStack.Count > 0); 
            }
        }

        /// <summary>
        /// Pops and replays one record with undo disabled, so replaying pushes nothing new. Returns
        /// false when the stack is empty.
        /// </summary>
        public bool Undo()
        {
            bool status = CanUndo;
            if (status)
            {
                ModifiedData modifiedData = m_undoStack.Pop();
                switch (modifiedData.Type)
                {
                    case ModifiedData.ModifyType.PointAdded:
                        {
                            PointModifiedData pt = (PointModifiedData)modifiedData;
                            // The recorded clone keeps the added point's Index, so the point at
                            // that position is removed.
                            RemovePointInternal(pt.Point, false);
                        }
                        break;
                    case ModifiedData.ModifyType.PointRemoved:
                        {
                            PointModifiedData pt = (PointModifiedData)modifiedData;
                            // Goes back in at the end of the list with a new index through the
                            // normal add path, so it may split a triangle or join neighbours
                            // differently from before, and it takes the recorded gains array.
                            AddPointInternal(pt.Point.RG, pt.Point.BG, pt.Point.Gains, false);
                        }
                        break;
                    case ModifiedData.ModifyType.PointModified:
                        {
                            PointModifiedData pt = (PointModifiedData)modifiedData;
                            // Sets the recorded position and the clone's Gains array itself; for a
                            // bound point only rg and bg reach the tree.
                            ModifyPoint(pt.Point.Index, pt.Point.RG, pt.Point.BG, pt.Point.Gains, false);
                        }
                        break;
                    case ModifiedData.ModifyType.TriangleAdded:
                        {
                            // Removes whatever triangle is at the recorded index now.
                            int index = (int)modifiedData.Object;
                            RemoveTriangleInternal(index);
                            UpdateTriangleConnections();
                            if (TriangleModified != null)
                            {
                                TriangleModified(this, new EventArgs());
                            }
                        }
                        break;
                    case ModifiedData.ModifyType.TriangleRemoved:
                        {
                            Triad triad = (Triad)modifiedData.Object;
                            AddTriangleInternal(triad);
                            UpdateTriangleConnections();
                            if (TriangleModified != null)
                            {
                                TriangleModified(this, new EventArgs());
                            }
                        }
                        break;
                }
            }
            return status;
        }

        /// <summary>
        /// Largest Gains length over all points, or 0 for an empty mesh.
        /// </summary>
        public int MaxGainCount
        {
            get
            {
                int max = 0;
                foreach (GainPoint pt in m_points)
                {
                    if (pt.Gains != null && pt.Gains.Length > max)
                    {
                        max = pt.Gains.Length;
                    }
                }
                return max;
            }
        }

        /// <summary>
        /// A new array each call, but holding the live point objects, so changes made to them
        /// change the mesh without undo or events.
        /// </summary>
        public GainPoint[] Points
        {
            get
            {
                return m_points.ToArray();
            }
        }

        /// <summary>
        /// As with Points, the array is new while the Triad objects are the mesh's own.
        /// </summary>
        public Triad[] Triangles
        {
            get
            {
                return m_triangles.ToArray();
            }
        }

        /// <summary>
        /// Rebuilds all triangles with the BoundaryPoints triangulator. Passing reference points
        /// discards every point and rebuilds the gray zone from them. Existing points are handed
        /// over with their first six regions packed as red and blue pairs; when there were none,
        /// points are created from the vertices the triangulator returns, with default gains. Ends
        /// by finding the longest side and rewriting links and the tree.
        /// </summary>
        public void RegenerateTriangles(ReferencePoints refPts = null)
        {
            List<Vertex> verteces = new List<Vertex>();
            m_triangles.Clear();
            if (refPts != null)
            {
                m_points.Clear();
                m_grayZone = new GrayZoneData(refPts);
            }

            // The triangulator is built on m_grayZone, which is null unless set by the first
            // constructor or by reference points above.
            BoundaryPoints triangulator = new BoundaryPoints(m_grayZone);
            BoundaryPoints.GainPoint[] points = null;

            if (m_points.Count > 0)
            {
                int i = 0;
                points = new BoundaryPoints.GainPoint[m_points.Count];
                foreach (GainPoint pt in m_points)
                {
                    BoundaryPoints.GainPoint gpt = new BoundaryPoints.GainPoint(new PointD(pt.RG, pt.BG));
                    // AdjustGain holds the red and blue gains of the point's six regions.
                    for (int j = 0; j < 6; j++)
                    {
                        // Region j fills slots 2j and 2j+1, so region 2 gives AdjustGain[4] for
                        // red and AdjustGain[5] for blue; each point needs at least six regions
                        // here.
                        gpt.AdjustGain[j * 2] = pt.Gains[j].RGain;
                        gpt.AdjustGain[j * 2 + 1] = pt.Gains[j].BGain;
                    }
                    points[i++] = gpt;
                    verteces.Add(new Vertex(pt.RG, pt.BG));
                }
            }
            triangulator.SetBoundaryPts(points);
            triangulator.Triangulate(ref m_triangles, ref verteces);
            // create the gain points based on the generated verteces
            if (m_points.Count == 0)
            {
                foreach (Vertex pt in verteces)
                {
                    // Index is the list position at the time of adding, matching the vertex order.
                    m_points.Add(new GainPoint(this, m_points.Count, pt.x, pt.y));
                }
            }

            // Longest side over all triangles; sides 0.10, 0.12 and 0.15 in the only triangle give
            // 0.15, and no triangles give 0.
            m_maxSide = 0;
            foreach (Triad triad in m_triangles)
            {
                GainPoint pt1 = m_points[triad.a];
                GainPoint pt2 = m_points[triad.b];
                GainPoint pt3 = m_points[triad.c];
                double l12 = Math.Sqrt(Math.Pow(pt1.RG - pt2.RG, 2) + Math.Pow(pt1.BG - pt2.BG, 2));
                double l23 = Math.Sqrt(Math.Pow(pt2.RG - pt3.RG, 2) + Math.Pow(pt2.BG - pt3.BG, 2));
                double l13 = Math.Sqrt(Math.Pow(pt1.RG - pt3.RG, 2) + Math.Pow(pt1.BG - pt3.BG, 2));
                if (l12 > m_maxSide)
                {
                    m_maxSide = l12;
                }
                if (l23 > m_maxSide)
                {
                    m_maxSide = l23;
                }
                if (l13 > m_maxSide)
                {
                    m_maxSide = l13;
                }
            }

            UpdateTriangleConnections();
        }

        /// <summary>
        /// For a parameter-backed mesh, recomputes neighbour links and rewrites the tree from the
        /// current points and triangles; no triangles are regenerated, and nothing happens
        /// otherwise.
        /// </summary>
        public void RegenerateTrianglesAfterInitialTuning()
        {
            if (m_parameter != null)
            {
                UpdateTriangleConnections();
            }
        }

        /// <summary>
        /// Raised by AddTriangle, RemoveTriangle and the undo of either; carries no data.
        /// </summary>
        public event EventHandler TriangleModified;

        #region Helper Functions

        /// <summary>
        /// Handles tree edits not made by this class; grandparent holds the changed parameter's
        /// parent. When it is a vertexPt, the point at that entry is moved to the current rg and
        /// bg. When it is a triggerData, the climb goes region item, trigger list, gainAdjData,
        /// vertex entry, and ModifyGain gets the changed channel from the parameter and the other
        /// two from the bound gain. Both paths push undo records; changes under triggerPt match
        /// neither branch and are ignored.
        /// </summary>
        private void VertexData_ValueChanged(object sender, Parameter parameter)
        {
            if (!m_ignoreValueChanged)
            {
                Parameter grandparent = parameter.Parent;
                if (grandparent != null)
                {
                    if (grandparent.LCName == VERTEX_POINT_NAME.ToLower())
                    {
                        // changed a vertex point, find the point and pass the new values along
                        Parameter vertexParent = grandparent.Parent;
                        Parameter rgParam = grandparent.Find("rg");
                        Parameter bgParam = grandparent.Find("bg");
                        if (vertexParent != null && rgParam != null && bgParam != null)
                        {
                            // vertexParent.Index is the entry's position in vertexData, which is
                            // also the point's index.
                            ModifyPoint(vertexParent.Index, rgParam.DoubleValue, bgParam.DoubleValue, null);
                        }
                    }
                    else if (grandparent.Name.ToLower() == TRIGGER_DATA_NAME.ToLower())
                    {
                        // changed a trigger data
                        Parameter triggerDataParam = grandparent.Parent;
                        if (triggerDataParam != null)
                        {
                            int gainIndex = triggerDataParam.Index;
                            Parameter gainsParentGrandParent = triggerDataParam.Parent;
                            if (gainsParentGrandParent != null && gainIndex >= 0)
                            {
                                Parameter gainsParentGreatGrandParent = gainsParentGrandParent.Parent;
                                if (gainsParentGreatGrandParent != null)
                                {
                                    Parameter gainsParentParent = gainsParentGreatGrandParent.Parent;
                                    if (gainsParentParent != null && gainsParentParent.Index >= 0 && gainsParentParent.Index < m_points.Count)
                                    {
                                        GainPoint point = m_points[gainsParentParent.Index];
                                        if (gainIndex < point.Gains.Length)
                                        {
                                            GainClass gain = point.Gains[gainIndex];
                                            if (parameter.LCName == "red")
                                            {
                                                // Green comes from GGain, which reads the bound
                                                // GParameter.
                                                ModifyGain(gainsParentParent.Index, gainIndex, parameter.DoubleValue, gain.GGain, gain.BParameter.DoubleValue);
                                            }
                                            else if (parameter.LCName == "green")
                                            {
                                                ModifyGain(gainsParentParent.Index, gainIndex, gain.RParameter.DoubleValue, parameter.DoubleValue, gain.BParameter.DoubleValue);
                                            }
                                            else if (parameter.LCName == "blue")
                                            {
                                                ModifyGain(gainsParentParent.Index, gainIndex, gain.RParameter.DoubleValue, gain.GGain, parameter.DoubleValue);
                                            }
                                        }

                                    }
                                }
                            }
                        }

                    }
                }
            }
        }

        /// <summary>
        /// Candidates for joining refPt: every other point whose segment to refPt crosses no
        /// triangle edge and is shorter than MAX_LENGTH, nearest first.
        /// </summary>
        private GainPoint[] GetConnectionPoints(GainPoint refPt)
        {
            List<GainPoint> newPoints = new List<GainPoint>();
            foreach (GainPoint pt in m_points)
            {
                if (pt != refPt)
                {
                    if (!CrossesAnyTriangle(refPt, pt))
                    {
                        if (refPt.Distance(pt) < MAX_LENGTH)
                        {
                            InsertPointByDistance(ref newPoints, refPt, pt);
                        }
                    }
                }
            }
            if (newPoints.Count > 0)
            {
                // Each candidate's angle around refPt, measured from the nearest candidate, which
                // gets 0, is sorted into xList; a gap above MAX_ANGLE between consecutive angles
                // sets ptFrstIdx.
                List<PointAndAngle> xList = new List<PointAndAngle>();
                for (int i = 0; i < newPoints.Count; i++)
                {
                    PointAndAngle pt = new PointAndAngle(newPoints[i], refPt, newPoints[0]);
                    InsertPointByAngle(ref xList, pt);
                }

                int ptFrstIdx = -1;
                for (int i = 1; i < xList.Count; i++)
                {
                    if (ptFrstIdx == -1 && xList[i].Angle - xList[i - 1].Angle > MAX_ANGLE)
                    {
                        ptFrstIdx = newPoints.Count;
                    }
                }

                // ptFrstIdx is set to the candidate count, so the two loops copy newPoints in its
                // existing order and the result stays nearest first.
                if (ptFrstIdx != -1)
                {
                    List<GainPoint> test = new List<GainPoint>();

                    for (int i = ptFrstIdx; i < newPoints.Count; i++)
                    {
                        test.Add(newPoints[i]);
                    }
                    for (int i = 0; i < ptFrstIdx; i++)
                    {
                        test.Add(newPoints[i]);
                    }
                    newPoints = test;
                }
            }
            return newPoints.ToArray();
        }

        /// <summary>
        /// Whether the segment from (rg, bg) to point crosses any edge of any triangle; false when
        /// there are no triangles, and the scan stops at the first crossing.
        /// </summary>
        private bool CrossesAnyTriangle(double rg, double bg, GainPoint point)
        {
            bool crosses = false;
            for (int i = 0; !crosses && i < m_triangles.Count; i++)
            {
                Triad triad = m_triangles[i];
                bool ab = LinesCross(rg, bg,  point, m_points[triad.a], m_points[triad.b]);
                bool bc = LinesCross(rg, bg, point, m_points[triad.b], m_points[triad.c]);
                bool ac = LinesCross(rg, bg, point, m_points[triad.a], m_points[triad.c]);
                crosses = ab || bc || ac;
            }
            return crosses;
        }

        /// <summary>
        /// True when refPt has the smallest or largest RG, or the smallest or largest BG, of all
        /// points; other points with equal values do not count against it.
        /// </summary>
        private bool IsExtremePoint(GainPoint refPt)
        {
            bool isMaxRight, isMaxLeft, isMaxUp, isMaxDown;
            isMaxRight = isMaxLeft = isMaxUp = isMaxDown = true;
            foreach (GainPoint pt in m_points)
            {
                if (pt != refPt)
                {
                    if (pt.RG < refPt.RG)
                    {
                        isMaxLeft = false;
                    }
                    else if (pt.RG > refPt.RG)
                    {
                        isMaxRight = false;
                    }
                    if (pt.BG < refPt.BG)
                    {
                        isMaxDown = false;
                    }
                    else if (pt.BG > refPt.BG)
                    {
                        isMaxUp = false;
                    }
                }
            }
            return isMaxRight || isMaxLeft || isMaxUp || isMaxDown;
        }

        private bool CrossesAnyTriangle(GainPoint point1, GainPoint point2)
        {
            return CrossesAnyTriangle(point1.RG, point1.BG, point2);
        }

        private void GetSlopeAndIntersect(GainPoint point1, GainPoint point2, out double slope, out double intersept)
        {
            GetSlopeAndIntersect(point1.RG, point1.BG, point2, out slope, out intersept);
        }

        /// <summary>
        /// Writes the line as RG = slope × BG + intercept; (0.2, 0.1) to (0.4, 0.3) gives slope 1
        /// and intercept 0.1. Equal BG with different RG makes the slope infinite, which LinesCross
        /// checks for.
        /// </summary>
        private void GetSlopeAndIntersect(double rg, double bg, GainPoint point, out double slope, out double intersept)
        {
            slope = (point.RG - rg) / (point.BG - bg);
            intersept = rg - slope * bg;
        }

        /// <summary>
        /// Tests whether segment (rg,bg)-pt12 strictly crosses segment pt21-pt22. Lines are written
        /// as RG = slope*BG + intercept; a segment whose ends share BG has an infinite slope, and
        /// the crossing then lies at that BG. The 0.00001 margin on every bound keeps segments that
        /// only meet at a shared vertex, such as two edges of adjacent triangles, from counting as
        /// a cross. A segment whose ends share RG or BG has no bound in that value.
        /// </summary>
        private bool LinesCross(double rg, double bg, GainPoint pt12, GainPoint pt21, GainPoint pt22)
        {
            bool cross = false;

            double m1, b1;
            GetSlopeAndIntersect(rg, bg, pt12, out m1, out b1);

            double m2, b2;
            GetSlopeAndIntersect(pt21, pt22, out m2, out b2);

            // Equal slopes never count as crossing, including collinear overlapping segments. For
            // example (0, 0)-(1, 1) against (0, 1)-(1, 0), as (RG, BG), gives slopes 1 and -1 with
            // intercepts 0 and 1, so the crossing is at BG 1 / 2 = 0.5 and RG 0.5, inside both
            // segments.
            if (m1 != m2)
            {
                double crossBG = double.IsInfinity(m1) ? bg : double.IsInfinity(m2) ? pt21.BG : (b2 - b1) / (m1 - m2);
                double crossRG = double.IsInfinity(m1) ? m2 * crossBG + b2 : m1 * crossBG + b1;
                cross =
                    (bg == pt12.BG || crossBG > Math.Min(bg, pt12.BG) + 0.00001 && crossBG < Math.Max(bg, pt12.BG) - 0.00001) &&
                    (rg == pt12.RG || crossRG > Math.Min(rg, pt12.RG) + 0.00001 && crossRG < Math.Max(rg, pt12.RG) - 0.00001) &&
                    (pt21.BG == pt22.BG || crossBG > Math.Min(pt21.BG, pt22.BG) + 0.00001 && crossBG < Math.Max(pt21.BG, pt22.BG) - 0.00001) &&
                    (pt21.RG == pt22.RG || crossRG > Math.Min(pt21.RG, pt22.RG) + 0.00001 && crossRG < Math.Max(pt21.RG, pt22.RG) - 0.00001);
            }

            return cross;
        }

        private double Distance(GainPoint point1, GainPoint point2)
        {
            return Math.Sqrt(Math.Pow(point1.RG - point2.RG, 2) + Math.Pow(point1.BG - point2.BG, 2));
        }

        private double Distance(double rg, double bg, GainPoint point)
        {
            return Math.Sqrt(Math.Pow(point.RG - rg, 2) + Math.Pow(point.BG - bg, 2));
        }

        /// <summary>
        /// Inserts newPt in ascending distance from refPt, before any entry at the same distance;
        /// there is no size limit.
        /// </summary>
        private void InsertPointByDistance(ref List<GainPoint> points, GainPoint refPt, GainPoint newPt)
        {
            double newDist = Distance(refPt, newPt);
            int i = 0;
            for (; i < points.Count; i++)
            {
                GainPoint pt = points[i];
                double dist = Distance(refPt, pt);
                if (newDist <= dist)
                {
                    break;
                }
            }
            points.Insert(i, newPt);
        }

        /// <summary>
        /// Same insertion by Angle, ascending, with ties placed first.
        /// </summary>
        private void InsertPointByAngle(ref List<PointAndAngle> points, PointAndAngle point)
        {
            double newDist = point.Angle;
            int i = 0;
            for (; i < points.Count; i++)
            {
                PointAndAngle pt = points[i];
                double dist = pt.Angle;
                if (newDist <= dist)
                {
                    break;
                }
            }
            points.Insert(i, point);
        }

        /// <summary>
        /// Append only: no undo record, event or link update, so callers run
        /// UpdateTriangleConnections once their changes are done.
        /// </summary>
        private void AddTriangleInternal(Triad triad)
        {
            m_triangles.Add(triad);
        }

        /// <summary>
        /// Out-of-range indices are ignored; later triangles shift down by one.
        /// </summary>
        private void RemoveTriangleInternal(int index)
        {
            if (index >= 0 && index < m_triangles.Count)
            {
                m_triangles.RemoveAt(index);
            }
        }

        /// <summary>
        /// Removes the first entry the list's equality test matches to triad, or nothing when
        /// absent.
        /// </summary>
        private void RemoveTriangleInternal(Triad triad)
        {
            m_triangles.Remove(triad);
        }

        /// <summary>
        /// First sets every side link to 255, then compares each pair of triangles; two shared
        /// vertices mean a shared side, and each triangle stores the other's index in the field for
        /// that side, ab joining a and b, bc joining b and c, ac joining a and c. For example (0,
        /// 1, 2) and (2, 1, 3) share 1 and 2, so the first gets bc and the second ab. A side left
        /// at 255 has no neighbour, and where several triangles share a side the last pair compared
        /// wins.
        /// </summary>
        private void UpdateTriangleConnections()
        {
            for (int i = 0; i < m_triangles.Count; i++)
            {
                m_triangles[i].ab = m_triangles[i].bc = m_triangles[i].ac = 255;
            }

            for (int i = 0; i < m_triangles.Count; i++)
            {
                for (int j = i + 1; j < m_triangles.Count; j++)
                {
                    if (m_triangles[i].a == m_triangles[j].a)
                    {
                        if (m_triangles[i].b == m_triangles[j].b)
                        {
                            m_triangles[i].ab = j;
                            m_triangles[j].ab = i;
                        }
                        else if (m_triangles[i].b == m_triangles[j].c)
                        {
                            m_triangles[i].ab = j;
                            m_triangles[j].ac = i;
                        }
                        else if (m_triangles[i].c == m_triangles[j].b)
                        {
                            m_triangles[i].ac = j;
                            m_triangles[j].ab = i;
                        }
                        else if (m_triangles[i].c == m_triangles[j].c)
                        {
                            m_triangles[i].ac = j;
                            m_triangles[j].ac = i;
                        }
                    }
                    else if (m_triangles[i].a == m_triangles[j].b)
                    {
                        if (m_triangles[i].b == m_triangles[j].a)
                        {
                            m_triangles[i].ab = j;
                            m_triangles[j].ab = i;
                        }
                        else if (m_triangles[i].b == m_triangles[j].c)
                        {
                            m_triangles[i].ab = j;
                            m_triangles[j].bc = i;
                        }
                        else if (m_triangles[i].c == m_triangles[j].a)
                        {
                            m_triangles[i].ac = j;
                            m_triangles[j].ab = i;
                        }
                        else if (m_triangles[i].c == m_triangles[j].c)
                        {
                            m_triangles[i].ac = j;
                            m_triangles[j].bc = i;
                        }
                    }
                    else if (m_triangles[i].a == m_triangles[j].c)
                    {
                        if (m_triangles[i].b == m_triangles[j].a)
                        {
                            m_triangles[i].ab = j;
                            m_triangles[j].ac = i;
                        }
                        else if (m_triangles[i].b == m_triangles[j].b)
                        {
                            m_triangles[i].ab = j;
                            m_triangles[j].bc = i;
                        }
                        else if (m_triangles[i].c == m_triangles[j].a)
                        {
                            m_triangles[i].ac = j;
                            m_triangles[j].ac = i;
                        }
                        else if (m_triangles[i].c == m_triangles[j].b)
                        {
                            m_triangles[i].ac = j;
                            m_triangles[j].bc = i;
                        }
                    }
                    else if (m_triangles[i].b == m_triangles[j].a)
                    {
                        if (m_triangles[i].c == m_triangles[j].b)
                        {
                            m_triangles[i].bc = j;
                            m_triangles[j].ab = i;
                        }
                        else if (m_triangles[i].c == m_triangles[j].c)
                        {
                            m_triangles[i].bc = j;
                            m_triangles[j].ac = i;
                        }
                    }
                    else if (m_triangles[i].b == m_triangles[j].b)
                    {
                        if (m_triangles[i].c == m_triangles[j].a)
                        {
                            m_triangles[i].bc = j;
                            m_triangles[j].ab = i;
                        }
                        else if (m_triangles[i].c == m_triangles[j].c)
                        {
                            m_triangles[i].bc = j;
                            m_triangles[j].bc = i;
                        }
                    }
                    else if (m_triangles[i].b == m_triangles[j].c)
                    {
                        if (m_triangles[i].c == m_triangles[j].a)
                        {
                            m_triangles[i].bc = j;
                            m_triangles[j].ac = i;
                        }
                        else if (m_triangles[i].c == m_triangles[j].b)
                        {
                            m_triangles[i].bc = j;
                            m_triangles[j].bc = i;
                        }
                    }
                }
            }
            if (m_parameter != null)
            {
                Parameter triglData = m_parameter.Find(TRIANGLE_DATA_NAME);
                Parameter vertexData = m_parameter.Find(VERTEX_DATA_NAME);

                // BlockACCEvent is set on both lists for the whole rewrite and cleared at the end.
                triglData.BlockACCEvent = true;
                vertexData.BlockACCEvent = true;
                // With no points the vertex list is still kept at one entry.
                if (m_points.Count == 0)
                {
                    vertexData.Count = 1;
                }
                else
                {
                    vertexData.Count = m_points.Count;
                    for (int i = 0; i < vertexData.Count; i++)
                    {
                        // pt re-reads the entry, so the gain values written below are the entry's
                        // own: red 2.0 with green 1.6 is read as ratio 1.25 and written back as
                        // 1.25 × 1.6 = 2.0, while a green of 0 makes red and blue read as 0 and be
                        // written as 0.
                        GainPoint pt = new GainPoint(this, i, vertexData[i]);
                        Parameter vertexPt = vertexData[i].Find(VERTEX_POINT_NAME);
                        if (vertexPt != null)
                        {
                            Parameter rgParam = vertexPt.Find("rg");
                            Parameter bgParam = vertexPt.Find("bg");
                            if (rgParam != null && bgParam != null)
                            {
                                // Position comes from m_points, not from the entry just read into
                                // pt.
                                rgParam.Value = m_points[i].RG;
                                bgParam.Value = m_points[i].BG;
                            }
                        }
                        Parameter gainAdjData = vertexData[i].Find(GAIN_DATA_NAME);
                        if (gainAdjData != null)
                        {
                            Parameter triggerData = gainAdjData.Find(TRIGGER_DATA_NAME);
                            if (triggerData != null)
                            {
                                for (int j = 0; j < triggerData.Count; j++)
                                {
                                    triggerData[j][TRIGGER_PT_NAME]["start"].Value = pt.Gains[j].Start;
                                    triggerData[j][TRIGGER_PT_NAME]["end"].Value = pt.Gains[j].End;

                                    triggerData[j][TRIGGER_DATA_NAME]["red"].Value = pt.Gains[j].RGain * pt.Gains[j].GGain;
                                    triggerData[j][TRIGGER_DATA_NAME]["green"].Value = pt.Gains[j].GGain;
                                    triggerData[j][TRIGGER_DATA_NAME]["blue"].Value = pt.Gains[j].BGain * pt.Gains[j].GGain;
                                }
                            }
                        }
                    }
                }

                // The triangle list is resized to match and every entry rewritten with vertex and
                // neighbour indices.
                triglData.Count = m_triangles.Count;
                for (int i = 0; i < m_triangles.Count; i++)
                {
                    Parameter vertexIdx = triglData[i].Find(VERTEX_INDEX_NAME);
                    Parameter sideIdx = triglData[i].Find(SIDE_INDEX_NAME);


                    vertexIdx[A].Value = m_triangles[i].a;
                    vertexIdx[B].Value = m_triangles[i].b;
                    vertexIdx[C].Value = m_triangles[i].c;

                    sideIdx[AB].Value = m_triangles[i].ab;
                    sideIdx[BC].Value = m_triangles[i].bc;
                    sideIdx[AC].Value = m_triangles[i].ac;
                }
                triglData.BlockACCEvent = false;
                vertexData.BlockACCEvent = false;
            }
        }

        /// <summary>
        /// Shared path for AddPoint and for undoing a removal. The new point goes at the end of the
        /// list and either splits the triangle it falls in or is joined to nearby candidates; with
        /// no gains given, its gains are interpolated from the points it shares triangles with.
        /// Pushes a clone when allowUndo is set and raises PointAdded; a duplicate position returns
        /// null with nothing changed.
        /// </summary>
        private GainPoint AddPointInternal(double rg, double bg, GainClass[] gains, bool allowUndo)
        {
            m_ignoreValueChanged = true;
            GainPoint point = null;
            if (FindPoint(rg, bg) == null)
            {
                int index = m_points.Count;
                if (m_parameter != null)
                {
                    Parameter vertexData = m_parameter.Find(VERTEX_DATA_NAME);

                    // Grows vertexData by one entry, which is then filled in and read back as a
                    // bound point.
                    vertexData.Count = index + 1;

                    Parameter vertexPt = vertexData[index].Find(VERTEX_POINT_NAME);
                    Parameter gainAdjData = vertexData[index].Find(GAIN_DATA_NAME);

                    Parameter rgParam = vertexPt.Find("rg");
                    Parameter bgParam = vertexPt.Find("bg");

                    rgParam.Value = rg;
                    bgParam.Value = bg;

                    Parameter triggerData = gainAdjData.Find(TRIGGER_DATA_NAME);
                    if (gains != null)
                    {
                        triggerData.Count = gains.Length;
                        for (int i = 0; i < gains.Length; i++)
                        {
                            Parameter gain = triggerData[i].Find(TRIGGER_DATA_NAME);
                            Parameter startEnd = triggerData[i].Find(TRIGGER_PT_NAME);
                            Parameter red = gain.Find("red");
                            Parameter green = gain.Find("green");
                            Parameter blue = gain.Find("blue");
                            Parameter start = startEnd.Find("start");
                            Parameter end = startEnd.Find("end");
                            // Green is written as 1.0, so red and blue hold the given ratios and
                            // read back unchanged.
                            red.Value = gains[i].RGain;
                            green.Value = 1.0;
                            blue.Value = gains[i].BGain;
                            start.Value = gains[i].Start;
                            end.Value = gains[i].End;
                        }
                    }
                    else if (index > 0)
                    {
                        // Without gains, the trigger items are copied from the previous entry and
                        // their channels reset to 1.0; the first point of an empty list gets
                        // neither step.
                        Parameter copyGain = vertexData[index - 1].Find(GAIN_DATA_NAME).Find(TRIGGER_DATA_NAME);
                        triggerData.CopyFrom(copyGain, true, false);
                        for (int i = 0; i < triggerData.Count; i++)
                        {
                            Parameter gain = triggerData[i].Find(TRIGGER_DATA_NAME);
                            Parameter red = gain.Find("red");
                            Parameter green = gain.Find("green");
                            Parameter blue = gain.Find("blue");
                            red.Value = 1.0;
                            green.Value = 1.0;
                            blue.Value = 1.0;

                        }
                    }

                    point = new GainPoint(this, index, vertexData[index]);
                }
                else
                {
                    point = new GainPoint(this, index, rg, bg, gains);
                }

                m_points.Add(point);

                // A point inside a triangle replaces it with three triangles, each joining the new
                // point to one of the old sides.
                int exPoly = FindTriangle(rg, bg);
                if (exPoly >= 0)
                {
                    Triad orig = m_triangles[exPoly];
                    RemoveTriangleInternal(exPoly);
                    AddTriangleInternal(new Triad(orig.a, orig.b, index));
                    AddTriangleInternal(new Triad(orig.b, orig.c, index));
                    AddTriangleInternal(new Triad(orig.a, orig.c, index));
                    UpdateTriangleConnections();
                }
                else
                {
                    // Otherwise candidate pairs are tried with the new point, keeping each
                    // triangle ValidateTriangle accepts; fewer than two candidates add no
                    // triangle.
                    GainPoint[] connPoints = GetConnectionPoints(point);
                    if (connPoints.Length >= 2)
                    {
                        for (int i = 0; i < connPoints.Length - 1; i++)
                        {
                            for (int j = i; j < connPoints.Length; j++)
                            {
                                GainPoint pt1 = connPoints[i];
                                GainPoint pt2 = connPoints[j];
                                Triad triad = new Triad(pt1.Index, pt2.Index, index);
                                if (ValidateTriangle(triad))
                                {
                                    AddTriangleInternal(triad);
                                }
                            }
                        }
                        UpdateTriangleConnections();
                    }
                }

                // setup a default color if needed
                if (gains == null)
                {
                    // Neighbours are the distinct points sharing a triangle with the new point,
                    // each collected once through AddToList.
                    List<GainPoint> triPoints = new List<GainPoint>();
                    foreach (Triad tri in m_triangles)
                    {
                        if (tri.a == point.Index)
                        {
                            AddToList(triPoints, m_points[tri.b]);
                            AddToList(triPoints, m_points[tri.c]);
                        }
                        else if (tri.b == point.Index)
                        {
                            AddToList(triPoints, m_points[tri.a]);
                            AddToList(triPoints, m_points[tri.c]);
                        }
                        else if (tri.c == point.Index)
                        {
                            AddToList(triPoints, m_points[tri.a]);
                            AddToList(triPoints, m_points[tri.b]);
                        }
                    }

                    if (triPoints.Count > 0)
                    {
                        // Inverse-distance weighting per region: neighbours at 0.1 and 0.2 with
                        // RGain 1.2 and 0.9 weigh 10 and 5, giving (12 + 4.5) / 15 = 1.1. With no
                        // neighbours the gains stay as created.
                        for (int region = 0; region < point.Regions; region++)
                        {
                            double totalDist = 0.0;
                            point.Gains[region].RGain = 0.0;
                            point.Gains[region].BGain = 0.0;

                            foreach (GainPoint pt in triPoints)
                            {
                                double dist = 1 / pt.Distance(rg, bg);
                                totalDist += dist;
                                point.Gains[region].RGain += pt.Gains[region].RGain * dist;
                                point.Gains[region].BGain += pt.Gains[region].BGain * dist;
                            }

                            point.Gains[region].RGain = point.Gains[region].RGain / totalDist;
                            point.Gains[region].BGain = point.Gains[region].BGain / totalDist;
                        }
                    }
                }

                if (allowUndo)
                {
                    // The record is a clone carrying the new Index, which Undo uses to remove the
                    // point.
                    m_undoStack.Push(new PointModifiedData(ModifiedData.ModifyType.PointAdded, (GainPoint)point.Clone()));
                }

                if (PointModified != null)
                {
                    PointModified(this, new PointModifiedData(ModifiedData.ModifyType.PointAdded, point));
                }

            }
            m_ignoreValueChanged = false;
            return point;
        }

        /// <summary>
        /// Adds the value only when IndexOf does not already find it, so the list holds no
        /// duplicates.
        /// </summary>
        private void AddToList(List<int> list, int value)
        {
            if (list.IndexOf(value) == -1)
            {
                list.Add(value);
            }
        }

        /// <summary>
        /// Same for points, matched through IndexOf.
        /// </summary>
        private void AddToList(List<GainPoint> list, GainPoint point)
        {
            if (list.IndexOf(point) == -1)
            {
                list.Add(point);
            }
        }

        /// <summary>
        /// Accepts a triangle when none of its sides crosses an existing triangle edge, every
        /// interior angle exceeds MIN_ANGLE and every side is shorter than MAX_LENGTH. For example
        /// a right triangle with legs 0.1 has angles 90, 45 and 45 and a longest side of about
        /// 0.141, so it passes, while legs of 0.15 give about 0.212 and fail.
        /// </summary>
        private bool ValidateTriangle(Triad triad)
        {
            GainPoint pt1 = m_points[triad.a];
            GainPoint pt2 = m_points[triad.b];
            GainPoint pt3 = m_points[triad.c];

            double angle1 = PointAndAngle.CalculateAngle(pt1, pt2, pt3);
            double angle2 = PointAndAngle.CalculateAngle(pt2, pt1, pt3);
            double angle3 = PointAndAngle.CalculateAngle(pt3, pt1, pt2);

            double l12 = Math.Sqrt(Math.Pow(pt1.RG - pt2.RG, 2) + Math.Pow(pt1.BG - pt2.BG, 2));
            double l23 = Math.Sqrt(Math.Pow(pt2.RG - pt3.RG, 2) + Math.Pow(pt2.BG - pt3.BG, 2));
            double l13 = Math.Sqrt(Math.Pow(pt1.RG - pt3.RG, 2) + Math.Pow(pt1.BG - pt3.BG, 2));

            // check if crosses any existing triangle and min angle size
            return !CrossesAnyTriangle(pt1, pt2) && !CrossesAnyTriangle(pt1, pt3) && !CrossesAnyTriangle(pt2, pt3) &&
                   angle1 > MIN_ANGLE && angle2 > MIN_ANGLE && angle3 > MIN_ANGLE &&
                   l12 < MAX_LENGTH && l23 < MAX_LENGTH && l13 < MAX_LENGTH;
        }

        /// <summary>
        /// Moves a point and optionally replaces its gains array, pushing a clone first when
        /// allowUndo is set; writes rg and bg to the bound entry but neither checks the move
        /// against the triangles nor writes gains to the tree.
        /// </summary>
        private void ModifyPoint(int index, double rg, double bg, GainClass[] gains, bool allowUndo)
        {
            m_ignoreValueChanged = true;
            GainPoint point = m_points[index];
            if (allowUndo)
            {
                m_undoStack.Push(new PointModifiedData(ModifiedData.ModifyType.PointModified, (GainPoint)point.Clone()));
            }

            m_points[index].RG = rg;
            m_points[index].BG = bg;
            if (gains != null)
            {
                m_points[index].Gains = gains;
            }
            if (m_points[index].Parameter != null)
            {
                Parameter vertex = m_points[index].Parameter.Find(AWBTriangleMesh.VERTEX_POINT_NAME);
                Parameter rgParam = vertex.Find("rg");
                Parameter bgParam = vertex.Find("bg");
                rgParam.Value = rg;
                bgParam.Value = bg;
            }
            if (PointModified != null)
            {
                PointModified(this, new PointModifiedData(ModifiedData.ModifyType.PointModified, point));
            }
            m_ignoreValueChanged = false;
        }

        public void ModifyGain(int index, int region, double rGain, double gGain, double bGain)
        {
            ModifyGain(index, region, rGain, gGain, bGain, true);
        }

        /// <summary>
        /// Sets absolute red, green and blue for one region; the point keeps red and blue as ratios
        /// to green, as when read from the parameters. Out-of-range index or region does nothing,
        /// and no undo record is pushed.
        /// </summary>
        private void ModifyGain(int index, int region, double rGain, double gGain, double bGain, bool allowUndo)
        {
            // While set, VertexData_ValueChanged ignores changes, so the parameter writes below
            // cannot re-enter ModifyGain.
            m_ignoreValueChanged = true;
            if (index >= 0 && region >= 0 && index < m_points.Count)
            {
                GainPoint point = m_points[index];
                if (region < point.Gains.Length)
                {
                    GainClass gain = point.Gains[region];
                    if (allowUndo)
                    {
                        m_undoStack.Push(new PointModifiedData(ModifiedData.ModifyType.PointModified, (GainPoint)point.Clone()));
                    }
                    // Red 2.0, green 1.6 and blue 1.2 give ratios 1.25 and 0.75; a green of 0
                    // gives 0 for both.
                    gain.RGain = gGain == 0 ? 0.0 : rGain / gGain;
                    gain.GGain = gGain;
                    gain.BGain = gGain == 0 ? 0.0 : bGain / gGain;

                    // The setters above stored ratios in red and blue; this puts the absolute
                    // channel values back, matching what GainClass reads.
                    if (gain.RParameter != null && gain.GParameter != null && gain.BParameter != null)
                    {
                        gain.RParameter.Value = rGain;
                        gain.GParameter.Value = gGain;
                        gain.BParameter.Value = bGain;
                    }

                    if (PointModified != null)
                    {
                        PointModified(this, new PointModifiedData(ModifiedData.ModifyType.PointModified, point));
                    }
                }
            }
            m_ignoreValueChanged = false;
        }

        /// <summary>
        /// Every triangle with the point's Index as a corner, in list order.
        /// </summary>
        private Triad[] GetTriangles(GainPoint point)
        {
            List<Triad> triangles = new List<Triad>();
            foreach (Triad triad in m_triangles)
            {
                if (triad.a == point.Index || triad.b == point.Index || triad.c == point.Index)
                {
                    triangles.Add(triad);
                }
            }
            return triangles.ToArray();
        }

        /// <summary>
        /// Distinct other corners of those triangles, in first-seen order.
        /// </summary>
        private int[] GetConnectedPoints(GainPoint point)
        {
            Triad[] triads  = GetTriangles(point);
            List<int> connPts = new List<int>();
            foreach (Triad triad in triads)
            {
                if (triad.a != point.Index && connPts.IndexOf(triad.a) == -1)
                {
                    connPts.Add(triad.a);
                }
                if (triad.b != point.Index && connPts.IndexOf(triad.b) == -1)
                {
                    connPts.Add(triad.b);
                }
                if (triad.c != point.Index && connPts.IndexOf(triad.c) == -1)
                {
                    connPts.Add(triad.c);
                }
            }
            return connPts.ToArray();
        }

        /// <summary>
        /// Neighbours and triangles are gathered first, while indices still match; then the tree
        /// entry, list entry and triangles go, each remaining point takes its list position as
        /// Index, and triangle and neighbour indices above the removed one drop by one. The hole is
        /// filled with one triangle when exactly three neighbours, or else exactly three candidates
        /// around the old position, give a valid one. Removing a point that split a triangle and
        /// has no other neighbours thus brings that triangle back if it validates.
        /// </summary>
        private void RemovePointInternal(GainPoint point, bool allowUndo)
        {
            if (allowUndo)
            {
                m_undoStack.Push(new PointModifiedData(ModifiedData.ModifyType.PointRemoved, (GainPoint)point.Clone()));
            }

            int[] conns = GetConnectedPoints(point);
            Triad[] triads = GetTriangles(point);

            if (m_parameter != null)
            {
                int index = point.Index;
                Parameter vertexData = m_parameter.Find(VERTEX_DATA_NAME);
                vertexData.RemoveAt(index);
            }
            m_points.RemoveAt(point.Index);

            foreach (Triad triad in triads)
            {
                RemoveTriangleInternal(triad);
            }

            // reindex points and triangles
            int index1 = 0;
            foreach (GainPoint pt in m_points)
            {
                pt.Index = index1++;
            }

            // After removing point 3, triangle (1, 4, 5) becomes (1, 3, 4).
            foreach (Triad triad in m_triangles)
            {
                if (triad.a > point.Index)
                {
                    triad.a--;
                }
                if (triad.b > point.Index)
                {
                    triad.b--;
                }
                if (triad.c > point.Index)
                {
                    triad.c--;
                }
                ++index1;
            }

            for (int i = 0; i < conns.Length; i++)
            {
                if (conns[i] > point.Index)
                {
                    conns[i]--;
                }
            }

            if (conns.Length == 3)
            {
                Triad triangle = new Triad(conns[0], conns[1], conns[2]);
                if (ValidateTriangle(triangle))
                {
                    AddTriangleInternal(triangle);
                }
            }
            else
            {
                // The removed point is no longer in the list, so GetConnectionPoints searches from
                // its old position among the remaining points.
                GainPoint[] points = GetConnectionPoints(point);
                if (points.Length == 3)
                {
                    Triad triangle = new Triad(points[0].Index, points[1].Index, points[2].Index);
                    if (ValidateTriangle(triangle))
                    {
                        AddTriangleInternal(triangle);
                    }
                }
            }

            UpdateTriangleConnections();

            if (PointModified != null)
            {
                PointModified(this, new PointModifiedData(ModifiedData.ModifyType.PointRemoved, point));
            }
        }

        /// <summary>
        /// Twice the signed area of p1, p2, p3; its sign says which side of the line through p3 and
        /// p2 p1 lies on. For (0, 1), (1, 0), (0, 0) it is 0 × 0 - 1 × 1 = -1.
        /// </summary>
        private double PointInTriangleSign(PointD p1, PointD p2, PointD p3)
        {
            return (p1.X - p3.X) * (p2.Y - p3.Y) - (p2.X - p3.X) * (p1.Y - p3.Y);
        }

        /// <summary>
        /// Inside when all three signs agree, which works for either winding order. A point on an
        /// edge gives a 0, counted as not negative, so whether it counts as inside depends on the
        /// winding.
        /// </summary>
        private bool PointInTriangle(PointD ptc, PointD pt0, PointD pt1, PointD pt2)
        {
            bool b1 = PointInTriangleSign(ptc, pt0, pt1) < 0.0;
            bool b2 = PointInTriangleSign(ptc, pt1, pt2) < 0.0;
            bool b3 = PointInTriangleSign(ptc, pt2, pt0) < 0.0;
            return ((b1 == b2) && (b2 == b3));
        }

        /// <summary>
        /// Same value as PointInTriangleSign(pt0, pt1, pt2), with the terms grouped differently.
        /// </summary>
        double GetCross(PointD pt0, PointD pt1, PointD pt2)
        {
            return (pt0.X - pt2.X) * (pt1.Y - pt2.Y) - (pt0.Y - pt2.Y) * (pt1.X - pt2.X);
        }
        #endregion
    }
}
