// Part of the stand-in for the outside native autotune engine (see nativeInterface.cs): the tuning
// database that its adaptation run writes into the work folder and that the tune window reads.
// The engine's image simulation and image-quality measurement are not rebuilt: every capture is
// the raw image as it is (no delta XML is applied to it), shown by a plain 2x2 demosaic, and its
// metrics are simple measures on that picture, so the captures of one run agree in their metrics.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Xml.Linq;

namespace AutoTune.Native.Interface
{
    /// <summary>
    /// The database in a folder: the database file (outputXMLFilename) lists the captures, one
    /// per delta XML, with their metrics, patches and delta XML (copied to xml/&lt;node&gt;/); the
    /// tree file (treeXMLName) places each capture's node in every tuning state (edge, high
    /// contrast, low contrast, faces), each node below the same capture's node of the state
    /// before; images/ holds the capture's picture of each state, named capture_&lt;node&gt;_&lt;type&gt;.png
    /// by the state's type (edg, hct, lct, faces). Paths in the files are relative to the folder.
    /// </summary>
    internal sealed class TuningDatabase
    {
        internal static readonly string[] StateTypes = { "edg", "hct", "lct", "faces" };

        /// <summary>The capture records of each state, in database order.</summary>
        internal readonly List<List<nativeData>> States = new List<List<nativeData>>();

        /// <summary>For each state, the parent node (in the state before) of each node.</summary>
        internal readonly List<Dictionary<long, long>> Parents = new List<Dictionary<long, long>>();

        #region Reading

        /// <summary>
        /// Reads the database of a folder: the file whose root is AutotuneDatabase, and the tree
        /// it names. Null when the folder holds none.
        /// </summary>
        internal static TuningDatabase Load(string folder)
        {
            XElement database = null;
            foreach (string file in Directory.GetFiles(folder))
            {
                try
                {
                    XElement root = XDocument.Load(file).Root;
                    if (root.Name == "AutotuneDatabase")
                    {
                        database = root;
                        break;
                    }
                }
                catch (Exception)
                {
                    // Not an XML file: not the database.
                }
            }
            if (database == null)
            {
                return null;
            }

            var captures = database.Elements("Capture").ToDictionary(c => (long)c.Attribute("Node"));
            XElement tree = XDocument.Load(Path.Combine(folder, (string)database.Attribute("Tree"))).Root;
            var result = new TuningDatabase();
            foreach (XElement state in tree.Elements("State").OrderBy(s => (int)s.Attribute("Id")))
            {
                int stateIndex = (int)state.Attribute("Id");
                var records = new List<nativeData>();
                var parents = new Dictionary<long, long>();
                foreach (XElement node in state.Elements("Node"))
                {
                    long id = (long)node.Attribute("Id");
                    parents[id] = (long)node.Attribute("Parent");
                    XElement capture = captures[id];
                    var record = new nativeData
                    {
                        node = id,
                        _imgPath = (string)capture.Elements("Image").First(i => (int)i.Attribute("State") == stateIndex),
                        // The tune window joins this to the folder path without a separator.
                        _xmlPath = Path.DirectorySeparatorChar + (string)capture.Attribute("DeltaXml"),
                        edgeMTF = (float)capture.Attribute("EdgeMTF"),
                        HighContrastMTF = (float)capture.Attribute("HighContrastMTF"),
                        LowContrastMTF = (float)capture.Attribute("LowContrastMTF"),
                        Noise = (float)capture.Attribute("Noise"),
                        edgeRoughness = (float)capture.Attribute("EdgeRoughness"),
                    };
                    record._deltaXmls.Add((string)capture.Attribute("DeltaXml"));
                    record._patches.AddRange(capture.Elements("Patch").Select(p => p.Value));
                    records.Add(record);
                }
                result.States.Add(records);
                result.Parents.Add(parents);
            }
            return result;
        }

        #endregion Reading

        #region Building

        /// <summary>
        /// Builds the database of one adaptation run into input.workDir. progress gets the percent
        /// done and a line of text after each step. Throws when an input cannot be read.
        /// </summary>
        internal static void Build(adaptationInputFromUI_Interface input, Action<int, string> progress)
        {
            Directory.CreateDirectory(input.workDir);
            string[] deltaXmls = Directory.GetFiles(input.deltaXMLDir, "*.xml", SearchOption.AllDirectories);
            Array.Sort(deltaXmls, StringComparer.OrdinalIgnoreCase);
            if (deltaXmls.Length == 0)
            {
                throw new InvalidDataException("No delta XML in " + input.deltaXMLDir);
            }

            XElement stream = XDocument.Load(input.streamConfigXML).Root;
            int width = (int)Number(stream, "Width", 0), height = (int)Number(stream, "Height", 0);
            if (width < 2 || height < 2)
            {
                throw new InvalidDataException("The stream configuration gives no image size: " + input.streamConfigXML);
            }
            byte[] rgb = Render(File.ReadAllBytes(input.rawImage), width, height, (int)Number(stream, "BitsPerPixel", 10),
                                (int)Number(stream, "BayerPattern", 0), (int)Number(stream, "PackedType", 0));
            double[] luma = new double[width * height];
            for (int i = 0; i < luma.Length; i++)
            {
                luma[i] = 0.299 * rgb[3 * i + 2] + 0.587 * rgb[3 * i + 1] + 0.114 * rgb[3 * i];
            }
            progress(5, "Read " + input.rawImage);

            // The patches of the chart, in the picture's pixels.
            XElement patches = XDocument.Load(input.patchXML).Root;
            var bounds = new Rectangle(0, 0, width, height);
            List<Rectangle> edges = patches.Elements().Where(e => e.Name.LocalName.StartsWith("SlantedEdge"))
                                           .Select(e => Box(e, bounds)).ToList();
            if (edges.Count == 0)
            {
                throw new InvalidDataException("The patch marking XML has no slanted edge: " + input.patchXML);
            }
            Rectangle hc = Box(Child(patches, "hcDeadLeaf", "DeadLeafROI"), bounds);
            Rectangle lc = Box(Child(patches, "lcDeadLeaf", "DeadLeafROI"), bounds);
            Rectangle[] flats = { Box(Child(patches, "hcDeadLeaf", "NoisePatchROI"), bounds), Box(Child(patches, "lcDeadLeaf", "NoisePatchROI"), bounds) };
            Rectangle edge = edges.Aggregate(Rectangle.Union);
            // The faces of the chart are not marked: the faces picture is the whole capture.
            Rectangle[] stateAreas = { edge, hc, lc, bounds };

            double roughness;
            double edgeMtf = EdgeMtf(luma, width, edges, out roughness);
            double hcMtf = Texture(luma, width, hc);
            double lcMtf = Texture(luma, width, lc);
            double noise = flats.Average(r => Deviation(Values(luma, width, r)));
            string[] patchNames = patches.Elements().Select(e => e.Name.LocalName).Where(n => n != "Image").ToArray();

            var database = new XElement("AutotuneDatabase",
                new XAttribute("Tree", input.treeXMLName), new XAttribute("Prefix", input.prefixForSimulation ?? ""),
                new XAttribute("RawImage", input.rawImage), new XAttribute("PatchXml", input.patchXML),
                new XAttribute("SensorID", input.sensorID), new XAttribute("LightConditionID", input.lightConditionID));
            var tree = new XElement("AutotuneTree", new XAttribute("Database", input.outputXMLFilename));
            for (int s = 0; s < StateTypes.Length; s++)
            {
                tree.Add(new XElement("State", new XAttribute("Id", s), new XAttribute("Type", StateTypes[s])));
            }

            using (Bitmap picture = ToBitmap(rgb, width, height))
            {
                for (int i = 0; i < deltaXmls.Length; i++)
                {
                    long node = i + 1;
                    string deltaXml = Path.Combine("xml", node.ToString(), Path.GetFileName(deltaXmls[i]));
                    Directory.CreateDirectory(Path.Combine(input.workDir, "xml", node.ToString()));
                    File.Copy(deltaXmls[i], Path.Combine(input.workDir, deltaXml), true);
                    var capture = new XElement("Capture", new XAttribute("Node", node), new XAttribute("DeltaXml", deltaXml),
                        new XAttribute("EdgeMTF", edgeMtf), new XAttribute("HighContrastMTF", hcMtf), new XAttribute("LowContrastMTF", lcMtf),
                        new XAttribute("Noise", noise), new XAttribute("EdgeRoughness", roughness));
                    Directory.CreateDirectory(Path.Combine(input.workDir, "images"));
                    for (int s = 0; s < StateTypes.Length; s++)
                    {
                        string image = Path.Combine("images", string.Format("capture_{0}_{1}.png", node, StateTypes[s]));
                        using (Bitmap crop = picture.Clone(stateAreas[s], picture.PixelFormat))
                        {
                            crop.Save(Path.Combine(input.workDir, image), ImageFormat.Png);
                        }
                        capture.Add(new XElement("Image", new XAttribute("State", s), image));
                        tree.Elements("State").ElementAt(s).Add(new XElement("Node", new XAttribute("Id", node), new XAttribute("Parent", s == 0 ? -1 : node)));
                    }
                    capture.Add(patchNames.Select(n => new XElement("Patch", n)));
                    database.Add(capture);
                    progress(5 + 90 * (i + 1) / deltaXmls.Length, "Capture " + node + ": " + deltaXmls[i]);
                }
            }
            database.Save(Path.Combine(input.workDir, input.outputXMLFilename));
            tree.Save(Path.Combine(input.workDir, input.treeXMLName));
        }

        private static double Number(XElement root, string name, double fallback)
        {
            XElement e = root.DescendantsAndSelf().FirstOrDefault(x => !x.HasElements && string.Equals(x.Name.LocalName, name, StringComparison.OrdinalIgnoreCase));
            double value;
            return e != null && double.TryParse(e.Value.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out value) ? value : fallback;
        }

        private static XElement Child(XElement patches, string chart, string box)
        {
            XElement e = patches.Element(chart)?.Element(box);
            if (e == null)
            {
                throw new InvalidDataException("The patch marking XML has no " + chart + "/" + box);
            }
            return e;
        }

        /// <summary>
        /// The box between startPos and endPos ("x y"), which must lie in the picture.
        /// </summary>
        private static Rectangle Box(XElement box, Rectangle bounds)
        {
            Func<string, int[]> point = n => box.Element(n).Value.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries)
                                                .Select(v => (int)double.Parse(v, CultureInfo.InvariantCulture)).ToArray();
            int[] start = point("startPos"), end = point("endPos");
            Rectangle r = Rectangle.FromLTRB(Math.Min(start[0], end[0]), Math.Min(start[1], end[1]), Math.Max(start[0], end[0]), Math.Max(start[1], end[1]));
            r.Intersect(bounds);
            if (r.Width < 2 || r.Height < 2)
            {
                throw new InvalidDataException("The patch " + box.Name.LocalName + " lies outside the " + bounds.Width + "x" + bounds.Height + " image");
            }
            return r;
        }

        #endregion Building

        #region Picture

        /// <summary>
        /// The Bayer frame as 8-bit BGR: samples are 16-bit little-endian words above 8 bits
        /// (bytes up to 8), or MIPI packed (4 in 5 bytes at 10 bits, 2 in 3 at 12) when
        /// PackedType is set; rows may be padded. Each 2x2 cell gives one colour (greens averaged,
        /// gamma 1/2.2) to its four pixels.
        /// </summary>
        private static byte[] Render(byte[] data, int width, int height, int bpp, int pattern, int pack)
        {
            int stride = data.Length / height;
            Func<int, int, int> sample = (x, y) =>
            {
                int row = y * stride;
                if (pack != 0 && bpp == 10)
                {
                    int g = row + (x / 4) * 5;
                    return (data[g + x % 4] << 2) | ((data[g + 4] >> (2 * (x % 4))) & 3);
                }
                if (pack != 0 && bpp == 12)
                {
                    int g = row + (x / 2) * 3;
                    return (data[g + x % 2] << 4) | ((data[g + 2] >> (4 * (x % 2))) & 0xF);
                }
                return bpp > 8 ? BitConverter.ToUInt16(data, row + 2 * x) : data[row + x];
            };
            // Position of red in the cell for RGGB, GRBG, BGGR, GBRG.
            int rx = (pattern == 1 || pattern == 2) ? 1 : 0, ry = (pattern == 2 || pattern == 3) ? 1 : 0;
            double max = (1 << Math.Min(bpp, 16)) - 1;
            var bgr = new byte[width * height * 3];
            for (int cy = 0; cy + 1 < height; cy += 2)
            {
                for (int cx = 0; cx + 1 < width; cx += 2)
                {
                    double r = sample(cx + rx, cy + ry), b = sample(cx + 1 - rx, cy + 1 - ry);
                    double g = (sample(cx + 1 - rx, cy + ry) + sample(cx + rx, cy + 1 - ry)) / 2.0;
                    byte[] colour = { Encode(b / max), Encode(g / max), Encode(r / max) };
                    // An odd last row or column takes the colour of the cell before it.
                    for (int y = cy; y < (cy + 3 >= height ? height : cy + 2); y++)
                    {
                        for (int x = cx; x < (cx + 3 >= width ? width : cx + 2); x++)
                        {
                            Buffer.BlockCopy(colour, 0, bgr, 3 * (y * width + x), 3);
                        }
                    }
                }
            }
            return bgr;
        }

        private static byte Encode(double linear)
        {
            return (byte)Math.Round(255 * Math.Pow(Math.Max(0, Math.Min(1, linear)), 1 / 2.2));
        }

        private static Bitmap ToBitmap(byte[] bgr, int width, int height)
        {
            var bitmap = new Bitmap(width, height, PixelFormat.Format24bppRgb);
            BitmapData bits = bitmap.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.WriteOnly, PixelFormat.Format24bppRgb);
            for (int y = 0; y < height; y++)
            {
                Marshal.Copy(bgr, y * width * 3, bits.Scan0 + y * bits.Stride, width * 3);
            }
            bitmap.UnlockBits(bits);
            return bitmap;
        }

        #endregion Picture

        #region Metrics

        private static double[] Values(double[] luma, int width, Rectangle r)
        {
            var values = new double[r.Width * r.Height];
            for (int y = 0; y < r.Height; y++)
            {
                Array.Copy(luma, (r.Y + y) * width + r.X, values, y * r.Width, r.Width);
            }
            return values;
        }

        private static double Deviation(IList<double> values)
        {
            double mean = values.Average();
            return Math.Sqrt(values.Sum(v => (v - mean) * (v - mean)) / values.Count);
        }

        /// <summary>
        /// Edge sharpness: along each line across the edge (rows or columns of the box, whichever
        /// spans the larger range), the largest step between neighbours over the line's range,
        /// averaged over the lines of every box; 1 for a step edge. Roughness: the RMS distance,
        /// in pixels, of the step positions from the straight line fitted through them in each box.
        /// </summary>
        private static double EdgeMtf(double[] luma, int width, List<Rectangle> boxes, out double roughness)
        {
            var ratios = new List<double>();
            double squares = 0;
            int count = 0;
            foreach (Rectangle box in boxes)
            {
                List<double[]> rows = Enumerable.Range(box.Y, box.Height).Select(y => Enumerable.Range(box.X, box.Width).Select(x => luma[y * width + x]).ToArray()).ToList();
                List<double[]> columns = Enumerable.Range(box.X, box.Width).Select(x => Enumerable.Range(box.Y, box.Height).Select(y => luma[y * width + x]).ToArray()).ToList();
                List<double[]> lines = rows.Average(l => l.Max() - l.Min()) >= columns.Average(l => l.Max() - l.Min()) ? rows : columns;
                var positions = new List<double[]>();
                for (int i = 0; i < lines.Count; i++)
                {
                    double[] line = lines[i];
                    double range = line.Max() - line.Min();
                    if (range < 1)
                    {
                        continue;
                    }
                    int at = 0;
                    for (int k = 1; k + 1 < line.Length; k++)
                    {
                        if (Math.Abs(line[k + 1] - line[k]) > Math.Abs(line[at + 1] - line[at])) { at = k; }
                    }
                    ratios.Add(Math.Abs(line[at + 1] - line[at]) / range);
                    positions.Add(new double[] { i, at });
                }
                if (positions.Count > 1)
                {
                    double mi = positions.Average(p => p[0]), mp = positions.Average(p => p[1]);
                    double sxx = positions.Sum(p => (p[0] - mi) * (p[0] - mi));
                    double slope = sxx > 0 ? positions.Sum(p => (p[0] - mi) * (p[1] - mp)) / sxx : 0;
                    squares += positions.Sum(p => Math.Pow(p[1] - (mp + slope * (p[0] - mi)), 2));
                    count += positions.Count;
                }
            }
            roughness = count > 0 ? Math.Sqrt(squares / count) : 0;
            return ratios.Count > 0 ? ratios.Average() : 0;
        }

        /// <summary>
        /// Texture detail of a dead-leaves chart: the deviation of the steps between horizontal
        /// neighbours over sqrt(2) times the deviation of the values; 1 for detail down to single
        /// pixels, towards 0 as the chart is smoothed.
        /// </summary>
        private static double Texture(double[] luma, int width, Rectangle r)
        {
            var steps = new List<double>();
            for (int y = r.Top; y < r.Bottom; y++)
            {
                for (int x = r.Left; x + 1 < r.Right; x++)
                {
                    steps.Add(luma[y * width + x + 1] - luma[y * width + x]);
                }
            }
            double deviation = Deviation(Values(luma, width, r));
            return deviation > 0 ? Deviation(steps) / (Math.Sqrt(2) * deviation) : 0;
        }

        #endregion Metrics
    }
}
