using System;
using System.Collections.Generic;
using System.Linq;

namespace ChromatixExtension.Modules.InitialTuningV2
{
    /// <summary>
    /// Version of a configuration data file, for example 1.0.
    /// </summary>
    public class Version
    {
        public int Major { get; set; }
        public int Minor { get; set; }
    }

    /// <summary>
    /// Parsed configuration data file. The Get methods return the parsed sections as objects so
    /// that later file versions can bring their own section types.
    /// </summary>
    public interface IAWBInitialTuningV2Config
    {
        Version GetVersion();
        object GetSourceData();
        object GetProjectPath();
        object GetDistanceConfigData();
        object GetLuxConfigData();
        object GetPointsConfigData();
        object GetPlottablePointsConfigData();
        void ParseConfigDataFile();
        float GetBaseLuxIndex();
        bool AreIndexPointsValid();
        void ValidateConfigDataFile();
    }

    /// <summary>
    /// The initial tuning steps, run in this order by AWBInitialTuningV2 once SetDependencies has
    /// handed over the measured chart data.
    /// </summary>
    public interface IAWBInitialTuningV2Computation
    {
        void SetDependencies(int numOfArgs, List<Object> args);
        void TransformPoints();
        void TransformGains();
        void StoreAWBReferencePoints();
        void UpdateTriangleGainAdjustData();
        void StoreDistanceWeightVectorTriggers();
        void UpdateDualCamSyncData();
        void CalculateLuxIndexTriggers();
        List<int> GetOverlappingTriangles();
    }

    /// <summary>
    /// Writes the sections of a configuration data file on disk.
    /// </summary>
    public interface IAWBInitialTuningV2ConfigDataGenerator
    {
        Version GetVersion();
        void UpdateProjectPath(object input);
        void GenerateSourceData(object input);
        void GenerateDistanceData(object input);
        void GenerateLuxConfigData(object input);
        void GeneratePointConfigData(object input);
        void UpdatePointConfigData(object input);
        void UpdateBaseLuxIndex(object input);
    }

    /// <summary>
    /// Lux indices of the reference (configuration data) and of the target sensor; their
    /// difference shifts every lux trigger.
    /// </summary>
    public class Sensitivity
    {
        public int Reference { get; set; }
        public int Target { get; set; }
    }

    /// <summary>
    /// A chart point in ratio space (R/G, B/G).
    /// </summary>
    public class Point
    {
        public Point()
        {
        }

        public Point(float rg, float bg)
        {
            RG = rg;
            BG = bg;
        }

        public float RG { get; set; }
        public float BG { get; set; }

        /// <summary>
        /// Equal when both ratios agree after rounding to the given number of decimals.
        /// </summary>
        public bool IsEqualTo(float rg, float bg, int decimals)
        {
            return Math.Round(RG, decimals) == Math.Round(rg, decimals) && Math.Round(BG, decimals) == Math.Round(bg, decimals);
        }

        public override string ToString()
        {
            return RG + ", " + BG;
        }
    }

    /// <summary>
    /// Average channel values of a patch.
    /// </summary>
    public class ChannelData
    {
        public ChannelData()
        {
        }

        public ChannelData(int red, int green, int blue)
        {
            Red = red;
            Green = green;
            Blue = blue;
        }

        public int Red { get; set; }
        public int Green { get; set; }
        public int Blue { get; set; }
    }

    public class Gain
    {
        public float Red { get; set; }
        public float Green { get; set; }
        public float Blue { get; set; }

        public bool IsEqualTo(Gain rhs, int decimals)
        {
            return rhs != null && Math.Round(Red, decimals) == Math.Round(rhs.Red, decimals)
                && Math.Round(Green, decimals) == Math.Round(rhs.Green, decimals)
                && Math.Round(Blue, decimals) == Math.Round(rhs.Blue, decimals);
        }

        public override string ToString()
        {
            return Red + ", " + Green + ", " + Blue;
        }
    }

    public class PatchData
    {
        public Point Point { get; set; } = new Point();
        public ChannelData ChannelData { get; set; } = new ChannelData();
    }

    public class Illuminant
    {
        public List<PatchData> Patch { get; set; } = new List<PatchData>();
    }

    /// <summary>
    /// Reference chart measurements: one entry per light source (in Constants.SGCharts order), each
    /// with one entry per valid chart patch.
    /// </summary>
    public class SourceData
    {
        public List<Illuminant> Illuminant { get; set; } = new List<Illuminant>();
    }

    public class TriggerPoint
    {
        public float Start { get; set; }
        public float End { get; set; }
    }

    public class DistanceData
    {
        public string Description { get; set; }
        public TriggerPoint[] Point { get; set; } = new TriggerPoint[5];
    }

    public class DistanceConfigData
    {
        public float Delta { get; set; }
        public List<DistanceData> DistanceData { get; set; } = new List<DistanceData>();
    }

    public class LuxData
    {
        public string Description { get; set; }
        public TriggerPoint LuxTriggerPoint { get; set; } = new TriggerPoint();
    }

    public class LuxLevel
    {
        public string Description { get; set; }
        public int LuxIndex { get; set; }
    }

    public class LuxConfigData
    {
        public float BaseLuxIndex { get; set; }
        public List<LuxData> LuxData { get; set; } = new List<LuxData>();
        public List<LuxLevel> LuxLevel { get; set; } = new List<LuxLevel>();
    }

    /// <summary>
    /// A source patch: light source number and patch number. -1 marks an index not chosen yet.
    /// </summary>
    public class IndexPoints
    {
        public int IlluminantNum { get; set; } = -1;
        public int PatchNum { get; set; } = -1;

        public bool IsValid()
        {
            return IlluminantNum >= 0 && PatchNum >= 0;
        }

        public override string ToString()
        {
            return IlluminantNum + ", " + PatchNum;
        }
    }

    /// <summary>
    /// A tuned point (Description is its parameter path) and the three source patches whose
    /// triangle carries it into sensor space.
    /// </summary>
    public class PointData
    {
        public string Description { get; set; }
        public IndexPoints[] IndexPoints { get; set; } = { new IndexPoints(), new IndexPoints(), new IndexPoints() };
        public Point Point { get; set; } = new Point();

        /// <summary>
        /// A point is usable when both ratios are positive.
        /// </summary>
        public bool IsPointValid()
        {
            return Point.RG > 0.0f && Point.BG > 0.0f;
        }

        /// <summary>
        /// "description, ill, patch, ill, patch, ill, patch, rg, bg"; the editor reads the index
        /// values and the trailing ratios back from this text.
        /// </summary>
        public override string ToString()
        {
            return string.Join(", ", new[] { Description }.Concat(IndexPoints.Select(x => x.ToString()))) + ", " + Point;
        }
    }

    /// <summary>
    /// A tuned white balance gain (Description is its parameter path) and its three source
    /// patches.
    /// </summary>
    public class GainData
    {
        public string Description { get; set; }
        public IndexPoints[] IndexPoints { get; set; } = { new IndexPoints(), new IndexPoints(), new IndexPoints() };
        public Gain Gain { get; set; } = new Gain();

        /// <summary>
        /// Gains are usable when all three are positive.
        /// </summary>
        public bool AreGainsValid()
        {
            return Gain.Red > 0.0f && Gain.Green > 0.0f && Gain.Blue > 0.0f;
        }

        public override string ToString()
        {
            return string.Join(", ", new[] { Description }.Concat(IndexPoints.Select(x => x.ToString()))) + ", " + Gain;
        }
    }

    /// <summary>
    /// Patch averages measured on one chart image, in valid marker order.
    /// </summary>
    public class ImageData
    {
        public string Description { get; set; }
        public List<Point> AverageRGBG { get; set; } = new List<Point>();
        public List<ChannelData> ChannelData { get; set; } = new List<ChannelData>();
    }

    public struct vector2d
    {
        public float x;
        public float y;
    }
}
