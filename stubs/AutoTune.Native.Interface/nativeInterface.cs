// Stand-in for the outside native autotune engine's interface class (nativeInterface), which wraps
// the C++ engine: chart patch detection and refinement, the tuning database query and the
// adaptation (database build) run. What it does:
//   detectPatches        lays the chart regions out on a plain grid computed from the image's size
//                        (no chart is looked for);
//   refinePatchMarking   crops the dead-leaves region (on the second pass, the part inside the
//                        marked corners) out of the image;
//   runAdaptation        writes the run's database into the work folder (TuningDatabase.cs): one
//                        capture per delta XML of deltaXMLDir, each the raw image as it is (the
//                        engine's simulation of the delta XMLs is not rebuilt, so the captures
//                        agree in their pictures and metrics), with the patches of patchXML, four
//                        pictures (edg, hct, lct, faces) and simple metrics measured on the
//                        picture; it writes outputXMLFilename and treeXMLName, reports its
//                        progress, and its progress text through native.dll's callback where that
//                        library is loaded; the master database and an existing database to
//                        adapt to are not read;
//   queryNative          returns the captures of the opened database whose node in the query's
//                        state lies below the query's node (all of that state when the query moves
//                        to no later state or names no node), each with every capture of that
//                        state as its scatter points.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;
using System.Xml;

namespace AutoTune.Native.Interface
{
    public class nativeInterface
    {
        private volatile int errorStatus;
        private volatile int adaptationStatus;
        private List<nativeData> nativeDataList = new List<nativeData>();
        private List<List<nativeData>> scatterPoints = new List<List<nativeData>>();
        private TuningDatabase database;
        private queryData query;
        private adaptationInputFromUI_Interface adaptationParam;

        /// <summary>
        /// An empty path opens no database; a given path must be a folder holding a database that
        /// runAdaptation wrote, otherwise getAutotuneErrorStatus reports the failed read.
        /// </summary>
        public nativeInterface(string databasePath)
        {
            if (!string.IsNullOrEmpty(databasePath))
            {
                try
                {
                    database = Directory.Exists(databasePath) ? TuningDatabase.Load(databasePath) : null;
                }
                catch (Exception)
                {
                    database = null;
                }
                if (database == null)
                {
                    errorStatus = -1;
                }
            }
        }

        /// <summary>
        /// 0 when no error occurred, negative otherwise.
        /// </summary>
        public int getAutotuneErrorStatus()
        {
            return errorStatus;
        }

        #region Patch marking
        /// <summary>
        /// Writes the patch-marking XML for the chart image to xmlPath. The regions are laid out on
        /// a 3 by 2 grid of the image: low-contrast dead leaves, star chart and slanted edges on the
        /// top row, visual noise and high-contrast dead leaves on the bottom row. Returns false
        /// when the image cannot be read or the XML cannot be written.
        /// </summary>
        public bool detectPatches(string imagePath, string refImagePath, string xmlPath)
        {
            try
            {
                int width, height;
                using (FileStream stream = File.OpenRead(imagePath))
                using (Image image = Image.FromStream(stream, false, false))
                {
                    width = image.Width;
                    height = image.Height;
                }

                // Side of each chart's square block, and the block's top-left corner in a grid cell.
                int s = Math.Min(width / 3, height / 2) * 3 / 4;
                Func<int, int, Point> cell = (col, row) => new Point(col * width / 3 + (width / 3 - s) / 2, row * height / 2 + (height / 2 - s) / 2);

                Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(xmlPath)));
                XmlWriterSettings settings = new XmlWriterSettings();
                settings.Indent = true;
                using (XmlWriter w = XmlWriter.Create(xmlPath, settings))
                {
                    w.WriteStartDocument();
                    w.WriteStartElement("Patch");
                    w.WriteElementString("Image", imagePath);

                    // Visual noise: four strips of five patches framing a 7 by 7 square of patch
                    // pitch p; each start point sits one pitch in from the frame's corner.
                    Point vn = cell(0, 1);
                    int p = s / 7;
                    w.WriteStartElement("VN");
                    w.WriteStartElement("PatchPos");
                    WritePoint(w, "top", vn.X + p, vn.Y);
                    WritePoint(w, "left", vn.X, vn.Y + p);
                    WritePoint(w, "right", vn.X + 6 * p, vn.Y + p);
                    WritePoint(w, "bottom", vn.X + p, vn.Y + 6 * p);
                    w.WriteEndElement();
                    w.WriteElementString("PatchSize", p.ToString());
                    w.WriteEndElement();

                    // Slanted edges: high contrast on the top row, low contrast below; BL left, TR right.
                    Point edge = cell(2, 0);
                    int h = s / 2;
                    WriteBox(w, "SlantedEdge2", edge.X + h, edge.Y, h);
                    WriteBox(w, "SlantedEdgeBLLC", edge.X, edge.Y + h, h);
                    WriteBox(w, "SlantedEdgeBLHC", edge.X, edge.Y, h);
                    WriteBox(w, "SlantedEdgeTRLC", edge.X + h, edge.Y + h, h);
                    WriteBox(w, "SlantedEdgeTRHC", edge.X + h, edge.Y, h);

                    WriteDeadLeaf(w, "hcDeadLeaf", cell(2, 1), s);
                    WriteDeadLeaf(w, "lcDeadLeaf", cell(0, 0), s);

                    // Star chart: InCenter is relative to startPos, the radii are horizontal distances.
                    Point star = cell(1, 0);
                    w.WriteStartElement("StarChart0");
                    WritePoint(w, "startPos", star.X, star.Y);
                    w.WriteElementString("PatchSize", s.ToString());
                    WritePoint(w, "InCenter", s / 2, s / 2);
                    w.WriteElementString("innerRadius", (s / 16).ToString());
                    w.WriteElementString("outerRadius", (s / 2).ToString());
                    w.WriteEndElement();

                    w.WriteEndElement();
                    w.WriteEndDocument();
                }
                return true;
            }
            catch (Exception)
            {
                // The native call reports failure by its result, not by an exception.
                return false;
            }
        }

        /// <summary>
        /// Writes the refinement image of the dead-leaves chart into outputFolder: mode 0 is low
        /// contrast (img_41.png, then img_40.png), mode 1 high contrast (img_21.png, then
        /// img_20.png). Pass 0 shows the chart's DeadLeafROI; pass 1 the part inside the four
        /// in_centers corners, which are marked on the pass 0 image. Returns false on failure,
        /// leaving no image.
        /// </summary>
        public bool refinePatchMarking(string imagePath, string xmlPath, string outputFolder, int mode, int pass)
        {
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.Load(xmlPath);
                XmlNode chart = doc.DocumentElement[mode == 0 ? "lcDeadLeaf" : "hcDeadLeaf"];

                Point start = ReadPoint(chart["DeadLeafROI"]["startPos"]);
                Point end = ReadPoint(chart["DeadLeafROI"]["endPos"]);
                Rectangle roi = Rectangle.FromLTRB(start.X, start.Y, end.X, end.Y);
                if (pass > 0)
                {
                    int left = int.MaxValue, top = int.MaxValue, right = int.MinValue, bottom = int.MinValue;
                    foreach (XmlNode corner in chart["in_centers"].ChildNodes)
                    {
                        Point c = ReadPoint(corner);
                        left = Math.Min(left, c.X);
                        top = Math.Min(top, c.Y);
                        right = Math.Max(right, c.X + 1);
                        bottom = Math.Max(bottom, c.Y + 1);
                    }
                    roi = Rectangle.FromLTRB(roi.X + left, roi.Y + top, roi.X + right, roi.Y + bottom);
                }

                using (Bitmap image = new Bitmap(imagePath))
                {
                    roi.Intersect(new Rectangle(0, 0, image.Width, image.Height));
                    using (Bitmap crop = image.Clone(roi, image.PixelFormat))
                    {
                        crop.Save(Path.Combine(outputFolder, string.Format("img_{0}{1}.png", mode == 0 ? 4 : 2, 1 - pass)), ImageFormat.Png);
                    }
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        private static void WriteDeadLeaf(XmlWriter w, string name, Point block, int s)
        {
            // The chart takes three quarters of the block; the plain grey patch sits to its right.
            int r = s * 3 / 4;
            w.WriteStartElement(name);
            WriteBox(w, "DeadLeafROI", block.X, block.Y, r);
            WriteBox(w, "NoisePatchROI", block.X + s * 7 / 8, block.Y, s / 8);
            // The chart's corners, relative to DeadLeafROI, until refinement marks them.
            foreach (string subNode in new[] { "in_centers", "in_centers_updated" })
            {
                w.WriteStartElement(subNode);
                WritePoint(w, "top_left", 0, 0);
                WritePoint(w, "top_right", r - 1, 0);
                WritePoint(w, "bottom_right", r - 1, r - 1);
                WritePoint(w, "bottom_left", 0, r - 1);
                w.WriteEndElement();
            }
            w.WriteEndElement();
        }

        private static void WriteBox(XmlWriter w, string name, int x, int y, int size)
        {
            w.WriteStartElement(name);
            WritePoint(w, "startPos", x, y);
            WritePoint(w, "endPos", x + size, y + size);
            w.WriteEndElement();
        }

        private static void WritePoint(XmlWriter w, string name, int x, int y)
        {
            w.WriteElementString(name, string.Format("{0} {1}", x, y));
        }

        private static Point ReadPoint(XmlNode node)
        {
            string[] xy = node.InnerText.Split(' ');
            return new Point(int.Parse(xy[0]), int.Parse(xy[1]));
        }
        #endregion Patch marking

        #region Tuning database
        /// <summary>
        /// Sets the query for the next queryNative.
        /// </summary>
        public void SetQueryData(queryData data)
        {
            query = data;
        }

        /// <summary>
        /// Runs the query: the captures of state currState whose node lies below the query's node
        /// in the tree (their ancestor in state prevState is that node) when the query moves on
        /// from an earlier state with a node chosen; otherwise every capture of currState. Each
        /// capture found gets every capture of currState as its scatter points. Without a database
        /// or for a state it does not hold, nothing is found.
        /// </summary>
        public void queryNative()
        {
            nativeDataList = new List<nativeData>();
            scatterPoints = new List<List<nativeData>>();
            if (database == null || query == null || query.currState < 0 || query.currState >= database.States.Count)
            {
                return;
            }
            List<nativeData> state = database.States[query.currState];
            bool below = query.node >= 0 && query.prevState >= 0 && query.prevState < query.currState;
            foreach (nativeData capture in state)
            {
                long ancestor = capture.node;
                for (int s = query.currState; below && s > query.prevState && ancestor >= 0; s--)
                {
                    long parent;
                    ancestor = database.Parents[s].TryGetValue(ancestor, out parent) ? parent : -1;
                }
                if (!below || ancestor == query.node)
                {
                    nativeDataList.Add(capture);
                    scatterPoints.Add(new List<nativeData>(state));
                }
            }
        }

        /// <summary>
        /// The captures the last query found.
        /// </summary>
        public List<nativeData> GetNativeData()
        {
            return nativeDataList;
        }

        /// <summary>
        /// One list of scatter points per capture of GetNativeData, in the same order.
        /// </summary>
        public List<List<nativeData>> GetScatterPoints()
        {
            return scatterPoints;
        }
        #endregion Tuning database

        #region Adaptation
        /// <summary>
        /// Sets the input of the next adaptation run; the progress and the error status start
        /// again at 0.
        /// </summary>
        public void setAdaptationParam(adaptationInputFromUI_Interface param)
        {
            adaptationParam = param;
            adaptationStatus = 0;
            errorStatus = 0;
        }

        /// <summary>
        /// Runs the adaptation (the caller starts it on a worker thread): writes the database of
        /// the input into its work folder (see TuningDatabase.Build) with a log (logFileName)
        /// of its progress. A failed run sets the progress and the error status to -1.
        /// </summary>
        public void runAdaptation()
        {
            adaptationInputFromUI_Interface param = adaptationParam;
            var log = new List<string>();
            Action<int, string> progress = (percent, text) =>
            {
                log.Add(text);
                Notify(text);
                adaptationStatus = percent;
            };
            try
            {
                progress(0, "Building database in " + param.workDir);
                TuningDatabase.Build(param, progress);
                progress(100, "Database built: " + Path.Combine(param.workDir, param.outputXMLFilename));
            }
            catch (Exception ex)
            {
                log.Add("Error: " + ex.Message);
                Notify("Database build failed: " + ex.Message);
                errorStatus = -1;
                adaptationStatus = -1;
            }
            try
            {
                if (param != null && !string.IsNullOrEmpty(param.logFileName) && Directory.Exists(param.workDir))
                {
                    File.WriteAllLines(Path.Combine(param.workDir, param.logFileName), log);
                }
            }
            catch (IOException)
            {
                // The log is a by-product; the run's result stands without it.
            }
        }

        /// <summary>
        /// Progress of the adaptation run in percent.
        /// </summary>
        public int getAdaptationStatus()
        {
            return adaptationStatus;
        }
        #endregion Adaptation

        #region Progress text
        // native.dll (stubs/native) keeps the callback the Autotune view registers; its
        // NotifyCallback hands a message to it. ENUM_CB_PRINT (2) shows the text as progress.
        [DllImport("native.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern void NotifyCallback(int callbackId, string textToDisplay);

        private static bool s_noNativeLibrary;

        private static void Notify(string text)
        {
            if (s_noNativeLibrary)
            {
                return;
            }
            try
            {
                NotifyCallback(2, text);
            }
            catch (Exception ex) when (ex is DllNotFoundException || ex is EntryPointNotFoundException || ex is BadImageFormatException)
            {
                // Without native.dll there is no callback to report to.
                s_noNativeLibrary = true;
            }
        }
        #endregion Progress text
    }
}
