using System.Collections.Generic;
using System.IO;
using System.Linq;
using AnrGui.Traces;
using RalnoZa;
using ChromatixFrameworkIPE;
using ChromatixFrameworkIPE.SimulatorResults;

namespace ANR
{
    /// <summary>
    /// ANR simulator results: the module input and output, and the tuning traces the simulator
    /// dumps per pass into "&lt;prefix&gt;0\Intermediates\0\&lt;pass&gt;\TRACES" (or the "_PREFILT" run
    /// folder), one file per trace and frame, "&lt;name&gt;*.stripe&lt;frame&gt;.ref".
    /// </summary>
    public class SimulatorResultsAnr : SimulatorResultsBase
    {
        private const string TracesFolder = "TRACES";

        /// <summary>
        /// The trace files the kernel decision, base function and trace views read. A trace holds,
        /// per pixel, one 16-bit value per label (8-bit for the averages), the labels named as the
        /// kernel cells look them up (CellLocation.Name, e.g. "VerD3_dA"); the files of chroma
        /// traces have the chroma plane size. Each label's filtering index
        /// "format_source_scaling_kernel_channel_dtl" gives its kernel length and channel
        /// (the cell side) for the base-function derivative sets: a for the luma cells, u and d
        /// for the two halves of a chroma kernel.
        /// </summary>
        public static Dictionary<ParsePixelType, PixelParser> Parsers { get; } = new[]
        {
            Parser(ParsePixelType.CYLPF_Y_DERIV_CLOSE_CALC, false, Cells(null, null, new[] { 3, 5 }, CellSimetric.A)),
            Parser(ParsePixelType.CYLPF_Y_DERIV_FAR_CALC, false, Cells(null, null, new[] { 7, 9 }, CellSimetric.A)),
            Parser(ParsePixelType.cylpf_y_trsh_y, false, Cells(null, null, new[] { 3, 5, 7 }, CellSimetric.A)),
            Parser(ParsePixelType.CYLPF_U_DERIV_CALC, true, Cells(null, null, new[] { 3, 5, 7 }, CellSimetric.A, CellSimetric.U, CellSimetric.D)),
            Parser(ParsePixelType.CYLPF_V_DERIV_CALC, true, Cells(null, null, new[] { 3, 5, 7 }, CellSimetric.A, CellSimetric.U, CellSimetric.D)),
            Parser(ParsePixelType.cylpf_y_trsh_uv, true, Cells("_YUT", null, new[] { 3, 5 }, CellSimetric.A).Concat(Cells("_YVT", null, new[] { 3, 5 }, CellSimetric.A)).ToArray()),
            Parser(ParsePixelType.CYLPF_DERIV_SUM_CALC, true, Cells(null, "[0]", new[] { 3, 5 }, CellSimetric.U, CellSimetric.D).Concat(Cells(null, null, new[] { 7, 9 }, CellSimetric.U, CellSimetric.D)).ToArray()),
            Parser(ParsePixelType.CYLPF_C_TRSH_Y, true, Cells(null, null, new[] { 3, 5, 7, 9 }, CellSimetric.A)),
            Parser(ParsePixelType.CYLPF_C_TRSH_UV, true, Cells("_CUT", null, new[] { 3, 5, 7 }, CellSimetric.A).Concat(Cells("_CVT", null, new[] { 3, 5, 7 }, CellSimetric.A)).ToArray()),
            new PixelParser(ParsePixelType.CYLPF_AVG_Y, "ipu_cylpf_avg_y", 1, 8, null, true, "YAvgThr") { DataType = typeof(byte) },
            new PixelParser(ParsePixelType.CYLPF_AVG_UV, "ipu_cylpf_avg_uv", 2, 8, null, true, "UAvgThr", "VAvgThr") { DataType = typeof(sbyte) },
        }.ToDictionary(parser => parser.ParseType);

        public PixelParser this[ParsePixelType type] => Parsers[type];

        public SimulatorResultsAnr() : base(new SimulatorResultItemInput(0), new SimulatorResultItemOutput()) { }

        /// <summary>
        /// The traces of each frame are moved to "&lt;target&gt;\&lt;pass&gt;\TRACES"; a trace counts when
        /// its full-size pass has a file.
        /// </summary>
        public override ProcessedResults ProcessResults(ChromatixIPEModel model, YCbCrDCImageReaderInfo info, DirectoryInfo targetFolder, string simulatorFolder, string simulatorPrefix, string dumpMode, int numOfFrames)
        {
            ProcessedResults results = base.ProcessResults(model, info, targetFolder, simulatorFolder, simulatorPrefix, dumpMode, numOfFrames);
            if (results is ProcessedResultsAnr anrResults)
            {
                var sources = new DirectoryInfo[anrResults.NumOfPasses];
                var targets = new string[anrResults.NumOfPasses];
                for (int pass = 0; pass < sources.Length; pass++)
                {
                    string passName = ((PassP)pass).ToString();
                    sources[pass] = new[] { "0", "0_PREFILT" }
                        .Select(run => new DirectoryInfo(Path.Combine(simulatorFolder, simulatorPrefix + run, "Intermediates", "0", passName, TracesFolder)))
                        .FirstOrDefault(folder => folder.Exists);
                    targets[pass] = Path.Combine(anrResults.TargetFolder.FullName, passName, TracesFolder);
                    Directory.CreateDirectory(targets[pass]);
                }
                for (int frame = 0; frame < numOfFrames; frame++)
                {
                    foreach (PixelParser parser in Parsers.Values)
                    {
                        var parserResults = new PixelParserResults(info, parser, sources, parser.Extension, targets, frame);
                        if (parserResults.IsValid)
                        {
                            anrResults.AddResult(parserResults);
                        }
                    }
                }
            }
            return results;
        }

        private static CellLocation[] Cells(string prefix, string postfix, int[] lengths, params CellSimetric[] simetrics)
        {
            var directions = new[] { CellDirection.Ver, CellDirection.Hor, CellDirection.Dg1, CellDirection.Dg2 };
            return (from length in lengths
                    from simetric in simetrics
                    from direction in directions
                    select new CellLocation(direction, length, simetric, prefix, postfix)).ToArray();
        }

        /// <summary>
        /// A 16-bit signed trace named "ipu_&lt;type&gt;" with one label per cell.
        /// </summary>
        private static PixelParser Parser(ParsePixelType type, bool isChromaSize, CellLocation[] cells)
        {
            return new PixelParser(type, "ipu_" + type.ToString().ToLower(), cells.Length, 16, null, isChromaSize, cells.Select(cell => cell.Name).ToArray())
            {
                DataType = typeof(short),
                FilteringIndex = cells.Select(cell => $"0_0_0_{cell.Distance}_{cell.Simetric.ToString().ToLower()}_0").ToArray()
            };
        }
    }
}
