// Stand-in for the outside autotune program (AutoTune.exe) that ChromatixFrameworkIPE starts as
//   AutoTune <Starter.xml>
// It reads the starter's first child (named after the connection) and writes the files the
// framework then reads: the results file (its Results attribute) always, and
//   PPS                               each Frame's Out file: the frame itself (no post processing)
//   LDC_OpenCVFindCOI/LDC_InnerFindCOI one Frame per image frame with the centres of the dark dots
//                                     of a dot chart (a chessboard is not looked for)
//   LDC_OpenCVCalcMatrix              the camera matrix and coefficients as given (no calibration)
//   LDC_GridCalc                      GridX/GridY: the undistorted-to-input grid of the camera model
//   LDC_GridReverse                   GridX/GridY: the inverse of the given grid
//   others (ANR, TF ...)              ChromatixOutputXml_<pass>.xml: the input values unchanged,
//                                     one file per pass (no tuning); ANR also gives LumaTrigger
//                                     and ChromaTrigger: the standard deviation of the luma and
//                                     of the chroma samples of the flat image's first frame, and,
//                                     when the starter names a TF input (still models),
//                                     ChromatixTfOutputXml_<pass>.xml from it the same way
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace AutoTuneStandIn
{
    internal static class Program
    {
        private static string s_folder;

        private static int Main(string[] args)
        {
            if (args.Length < 1 || !File.Exists(args[0]))
            {
                Console.WriteLine("Usage: AutoTune <Starter.xml>");
                return 1;
            }
            s_folder = Path.GetDirectoryName(Path.GetFullPath(args[0]));
            XElement node = XDocument.Load(args[0]).Root.Elements().First();
            var results = new XElement("Results");
            try
            {
                switch (node.Name.LocalName)
                {
                    case "PPS": PostProcess(node); break;
                    case "LDC_OpenCVFindCOI":
                    case "LDC_InnerFindCOI": FindCOI(node, results); break;
                    case "LDC_OpenCVCalcMatrix": CalcMatrix(node, results); break;
                    case "LDC_GridCalc": GridCalc(node, results); break;
                    case "LDC_GridReverse": GridReverse(node, results); break;
                    case "ANR": EchoChromatix(node, "Chromatix"); EchoChromatix(node, "ChromatixTf"); Triggers(node, results); break;
                    default: EchoChromatix(node, "Chromatix"); break;
                }
            }
            catch (Exception ex)
            {
                results.Add(new XElement("Log", $"Error: {ex.Message}"));
            }
            string resultsName = (string)node.Attribute("Results");
            if (resultsName != null)
            {
                results.Save(InFolder(resultsName));
            }
            Console.WriteLine($"{node.Name.LocalName} done");
            return 0;
        }

        private static string InFolder(string name) => Path.Combine(s_folder, name);

        private static double[] Numbers(string text) =>
            (text ?? string.Empty).Split(new[] { ' ', '\t', '\r', '\n', ',' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(s => double.Parse(s, CultureInfo.InvariantCulture)).ToArray();

        private static string Text(IEnumerable<long> values) => string.Join(" ", values);

        #region PPS and Chromatix output

        private static void PostProcess(XElement node)
        {
            foreach (XElement frame in node.Element("File").Elements("Frame").Where(f => f.Attribute("Out") != null))
            {
                File.Copy((string)frame.Attribute("Path"), (string)frame.Attribute("Out"), true);
            }
        }

        /// <summary>
        /// The input module XML with the current region put in its place; in every element that
        /// holds four passes (each a pass_trigger and a *_data child) pass file i keeps pass i only.
        /// The files are named by the attributes &lt;prefix&gt;InputXml, &lt;prefix&gt;InputRegionXml
        /// and &lt;prefix&gt;OutputXml.
        /// </summary>
        private static void EchoChromatix(XElement node, string prefix)
        {
            string input = (string)node.Attribute(prefix + "InputXml");
            string output = (string)node.Attribute(prefix + "OutputXml");
            if (input == null || output == null || !File.Exists(InFolder(input)))
            {
                return;
            }
            XDocument doc = XDocument.Load(InFolder(input));
            string regionFile = (string)node.Attribute(prefix + "InputRegionXml");
            if (regionFile != null && File.Exists(InFolder(regionFile)))
            {
                XElement region = XDocument.Load(InFolder(regionFile)).Root;
                doc.Root.Descendants(region.Name).FirstOrDefault()?.ReplaceWith(region);
            }
            int numPasses = (int?)node.Attribute("NumPasses") ?? 1;
            string outputBase = InFolder(Path.GetFileNameWithoutExtension(output));
            for (int i = 0; i < numPasses; i++)
            {
                var pass = new XDocument(doc);
                foreach (XElement passes in pass.Descendants().Where(IsPasses).ToList())
                {
                    XElement keep = passes.Elements().ElementAt(Math.Min(i, 3));
                    passes.Elements().Where(e => e != keep).Remove();
                }
                pass.Save($"{outputBase}_{i}.xml");
            }
        }

        private static bool IsPasses(XElement e)
        {
            List<XElement> children = e.Elements().ToList();
            return children.Count == 4 && children.All(c => c.Elements().Count() == 2
                && c.Elements().First().Name.LocalName == "pass_trigger" && c.Elements().Last().Name.LocalName.EndsWith("_data"));
        }

        /// <summary>
        /// The flat frame holds the luma plane, then the chroma samples: interleaved CbCr
        /// (SemiPlanar) or the Cb plane then the Cr plane (Planar); Cb and Cr are taken apart and
        /// their deviations averaged.
        /// </summary>
        private static void Triggers(XElement node, XElement results)
        {
            XElement flat = node.Elements("File").FirstOrDefault(f => (string)f.Attribute("Type") == "Flat");
            XElement frame = flat?.Element("Frame");
            if (frame == null)
            {
                results.Add(new XElement("Log", "Error: no flat image for the ANR triggers."));
                return;
            }
            int width = (int)flat.Attribute("Width"), height = (int)flat.Attribute("Height");
            int size = (int)flat.Attribute("Bpp") > 8 ? 2 : 1;
            byte[] bytes = File.ReadAllBytes((string)frame.Attribute("Path"));
            double[] samples = Enumerable.Range(0, bytes.Length / size).Select(i => (double)(size == 2 ? BitConverter.ToUInt16(bytes, i * 2) : bytes[i])).ToArray();
            int luma = Math.Min(width * height, samples.Length);
            double[] chroma = samples.Skip(luma).ToArray();
            bool planar = (string)flat.Attribute("BufferType") == "Planar";
            double[] cb = planar ? chroma.Take(chroma.Length / 2).ToArray() : chroma.Where((v, i) => i % 2 == 0).ToArray();
            double[] cr = planar ? chroma.Skip(chroma.Length / 2).ToArray() : chroma.Where((v, i) => i % 2 == 1).ToArray();
            results.Add(new XAttribute("LumaTrigger", Deviation(samples.Take(luma).ToArray())));
            results.Add(new XAttribute("ChromaTrigger", (Deviation(cb) + Deviation(cr)) / 2));
        }

        private static double Deviation(double[] values)
        {
            if (values.Length == 0) { return 0; }
            double mean = values.Average();
            return Math.Sqrt(values.Sum(v => (v - mean) * (v - mean)) / values.Length);
        }

        #endregion

        #region LDC points

        /// <summary>
        /// Luma samples of a frame: 16-bit samples above 8 bpp, every other sample when interleaved.
        /// </summary>
        private static double[] ReadLuma(string path, int width, int height, int bpp, string bufferType)
        {
            byte[] bytes = File.ReadAllBytes(path);
            int size = bpp > 8 ? 2 : 1;
            int step = size * (bufferType == "Interleaved" ? 2 : 1);
            var luma = new double[width * height];
            for (int i = 0; i < luma.Length && (i * step + size) <= bytes.Length; i++)
            {
                luma[i] = size == 2 ? BitConverter.ToUInt16(bytes, i * step) : bytes[i * step];
            }
            return luma;
        }

        private static void FindCOI(XElement node, XElement results)
        {
            XElement file = node.Element("File");
            XElement pattern = node.Element("Pattern");
            int width = (int)file.Attribute("Width");
            int height = (int)file.Attribute("Height");
            int expected = (int)pattern.Attribute("BoardWidth") * (int)pattern.Attribute("BoardHeight");
            bool dots = (string)pattern.Attribute("Type") != "CHESSBOARD";
            if (!dots)
            {
                results.Add(new XElement("Log", "The autotune stand-in finds dot charts only, not chessboard corners."));
            }
            foreach (XElement frame in file.Elements("Frame"))
            {
                List<double[]> points = dots
                    ? FindDots(ReadLuma((string)frame.Attribute("Path"), width, height, (int)file.Attribute("Bpp"), (string)file.Attribute("BufferType")), width, height)
                    : new List<double[]>();
                bool success = points.Count == expected;
                var xframe = new XElement("Frame", new XAttribute("Index", (int)frame.Attribute("Index")), new XAttribute("Success", success));
                if (success)
                {
                    // Row by row: sorted by Y into rows of BoardWidth points, each row by X.
                    int rowLength = (int)pattern.Attribute("BoardWidth");
                    points = points.OrderBy(p => p[1]).Select((p, i) => new { p, row = i / rowLength })
                        .GroupBy(x => x.row).SelectMany(g => g.Select(x => x.p).OrderBy(p => p[0])).ToList();
                }
                foreach (double[] p in points)
                {
                    xframe.Add(new XElement("Point", new XAttribute("X", p[0]), new XAttribute("Y", p[1])));
                }
                results.Add(xframe);
            }
        }

        /// <summary>
        /// Centres of the dark blobs (below the mid level) that do not touch the border and whose
        /// size is within four times the median blob size.
        /// </summary>
        private static List<double[]> FindDots(double[] luma, int width, int height)
        {
            double threshold = (luma.Min() + luma.Max()) / 2;
            var seen = new bool[luma.Length];
            var blobs = new List<double[]>();
            var stack = new Stack<int>();
            for (int start = 0; start < luma.Length; start++)
            {
                if (seen[start] || luma[start] >= threshold) { continue; }
                double sx = 0, sy = 0, count = 0;
                bool border = false;
                seen[start] = true;
                stack.Push(start);
                while (stack.Count > 0)
                {
                    int k = stack.Pop();
                    int x = k % width, y = k / width;
                    sx += x; sy += y; count++;
                    border |= x == 0 || y == 0 || x == width - 1 || y == height - 1;
                    foreach (int n in new[] { x > 0 ? k - 1 : -1, x < width - 1 ? k + 1 : -1, y > 0 ? k - width : -1, y < height - 1 ? k + width : -1 })
                    {
                        if (n >= 0 && !seen[n] && luma[n] < threshold) { seen[n] = true; stack.Push(n); }
                    }
                }
                if (!border && count >= 3) { blobs.Add(new[] { sx / count, sy / count, count }); }
            }
            if (blobs.Count == 0) { return blobs; }
            double median = blobs.Select(b => b[2]).OrderBy(a => a).ElementAt(blobs.Count / 2);
            return blobs.Where(b => b[2] >= median / 4 && b[2] <= median * 4).ToList();
        }

        private static void CalcMatrix(XElement node, XElement results)
        {
            results.Add(new XElement("Log", "The autotune stand-in does no camera calibration; the camera matrix and coefficients are kept."));
            results.Add(new XAttribute("Rms", 0));
            results.Add(new XElement(node.Element("CameraMatrix")));
            results.Add(new XElement(node.Element("DistortionCoeffs")));
            results.Add(new XElement(node.Element("ExtrinsicParameters")));
        }

        #endregion

        #region LDC grids

        /// <summary>
        /// Grid layout: nodes every 1/(4*2^Precision) of the width and 1/(3*2^Precision) of the
        /// height, with one more node outside each edge for ExtrapolateType 2. A node value is the
        /// position relative to the image centre, in units of 2^(Bits-1) per width and
        /// 3*2^(Bits-3) per height.
        /// </summary>
        private sealed class Grid
        {
            public readonly int Columns, Rows, Extra, Width, Height;
            public readonly double CellsX, CellsY, ScaleX, ScaleY, Limit;

            public Grid(XElement xgrid)
            {
                int precision = (int)xgrid.Attribute("Precision");
                int bits = (int)xgrid.Attribute("Bits");
                Columns = (int)xgrid.Attribute("GridWidth");
                Rows = (int)xgrid.Attribute("GridHeight");
                Extra = (int)xgrid.Attribute("ExtrapolateType") == 2 ? 1 : 0;
                Width = (int)xgrid.Attribute("Width");
                Height = (int)xgrid.Attribute("Height");
                CellsX = 4 << precision;
                CellsY = 3 << precision;
                ScaleX = Math.Pow(2, bits - 1);
                ScaleY = 3 * Math.Pow(2, bits - 3);
                Limit = Math.Pow(2, bits - 1);
            }

            /// <summary>Node position as a share of the image size.</summary>
            public double NodeX(int column) => (column - Extra) / CellsX;
            public double NodeY(int row) => (row - Extra) / CellsY;

            public long EncodeX(double x) => (long)Math.Round(Math.Max(-Limit, Math.Min(Limit - 1, (x - 0.5) * ScaleX)));
            public long EncodeY(double y) => (long)Math.Round(Math.Max(-Limit, Math.Min(Limit - 1, (y - 0.5) * ScaleY)));
            public double DecodeX(double value) => value / ScaleX + 0.5;
            public double DecodeY(double value) => value / ScaleY + 0.5;
        }

        /// <summary>
        /// For every undistorted node, the input pixel it is seen at: the pinhole camera (fx 0 cx
        /// 0 fy cy 0 0 1) with the radial and tangential coefficients k1 k2 p1 p2 k3 k4 k5 k6.
        /// </summary>
        private static void GridCalc(XElement node, XElement results)
        {
            var grid = new Grid(node.Element("Grid"));
            double[] m = Numbers((string)node.Element("CameraMatrix"));
            double[] k = new double[8];
            double[] coeffs = Numbers((string)node.Element("DistortionCoeffs"));
            Array.Copy(coeffs, k, Math.Min(coeffs.Length, k.Length));
            double fx = m[0], cx = m[2], fy = m[4], cy = m[5];
            var gridX = new List<long>();
            var gridY = new List<long>();
            for (int row = 0; row < grid.Rows; row++)
            {
                for (int column = 0; column < grid.Columns; column++)
                {
                    double x = (grid.NodeX(column) * grid.Width - cx) / fx;
                    double y = (grid.NodeY(row) * grid.Height - cy) / fy;
                    double r2 = x * x + y * y;
                    double radial = (1 + r2 * (k[0] + r2 * (k[1] + r2 * k[4]))) / (1 + r2 * (k[5] + r2 * (k[6] + r2 * k[7])));
                    double xd = x * radial + 2 * k[2] * x * y + k[3] * (r2 + 2 * x * x);
                    double yd = y * radial + k[2] * (r2 + 2 * y * y) + 2 * k[3] * x * y;
                    gridX.Add(grid.EncodeX((fx * xd + cx) / grid.Width));
                    gridY.Add(grid.EncodeY((fy * yd + cy) / grid.Height));
                }
            }
            results.Add(new XElement("GridX", Text(gridX)), new XElement("GridY", Text(gridY)));
        }

        /// <summary>
        /// For every input node, the undistorted position the given grid maps onto it, found by
        /// fixed-point steps on the bilinear interpolation of the grid.
        /// </summary>
        private static void GridReverse(XElement node, XElement results)
        {
            var grid = new Grid(node.Element("Grid"));
            double[] valuesX = Numbers((string)node.Element("GridX"));
            double[] valuesY = Numbers((string)node.Element("GridY"));
            if (valuesX.Length < grid.Columns * grid.Rows || valuesY.Length < grid.Columns * grid.Rows)
            {
                results.Add(new XElement("Log", "Error: the grid to reverse is smaller than its layout."));
                return;
            }
            var gridX = new List<long>();
            var gridY = new List<long>();
            for (int row = 0; row < grid.Rows; row++)
            {
                for (int column = 0; column < grid.Columns; column++)
                {
                    double px = grid.NodeX(column), py = grid.NodeY(row);
                    double qx = px, qy = py;
                    for (int step = 0; step < 50; step++)
                    {
                        Interpolate(grid, valuesX, valuesY, qx, qy, out double fx, out double fy);
                        qx += px - fx;
                        qy += py - fy;
                    }
                    gridX.Add(grid.EncodeX(qx));
                    gridY.Add(grid.EncodeY(qy));
                }
            }
            results.Add(new XElement("GridX", Text(gridX)), new XElement("GridY", Text(gridY)));
        }

        private static void Interpolate(Grid grid, double[] valuesX, double[] valuesY, double x, double y, out double fx, out double fy)
        {
            double u = Math.Max(0, Math.Min(grid.Columns - 1.000001, x * grid.CellsX + grid.Extra));
            double v = Math.Max(0, Math.Min(grid.Rows - 1.000001, y * grid.CellsY + grid.Extra));
            int c = (int)u, r = (int)v;
            double a = u - c, b = v - r;
            int i00 = r * grid.Columns + c, i01 = i00 + 1, i10 = i00 + grid.Columns, i11 = i10 + 1;
            fx = grid.DecodeX((1 - b) * ((1 - a) * valuesX[i00] + a * valuesX[i01]) + b * ((1 - a) * valuesX[i10] + a * valuesX[i11]));
            fy = grid.DecodeY((1 - b) * ((1 - a) * valuesY[i00] + a * valuesY[i01]) + b * ((1 - a) * valuesY[i10] + a * valuesY[i11]));
        }

        #endregion
    }
}
