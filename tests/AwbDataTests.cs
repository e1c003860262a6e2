using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Xml;
using AWBSimulationWrapper;
using DelaunayTriangulator;
using RalnoZa;
using Xunit;
using ITV2 = ChromatixExtension.Modules.InitialTuningV2;

namespace Tests
{
    public class AwbDataTests
    {
        static Parameter LoadAwbTuning()
        {
            ErrorList errors = new ErrorList();
            Parameter[] modules = ParameterFile.LoadXML(null, TestData.Path(Path.Combine("AWB", "XML", "awb.xml")), null, errors, null);
            Assert.Empty(errors);
            return modules[0];
        }

        [Fact]
        public void DistanceWeightVectorPlacesItsPointsAlongTheReferenceLine()
        {
            Parameter awb = LoadAwbTuning();
            ReferencePoints points = new ReferencePoints(awb.Find("refPtV1"));
            Assert.Equal(0.5, points.D65.X, 6);
            Assert.Equal(0.7, points.D65.Y, 6);

            DistanceWeightVector vector = new DistanceWeightVector(awb.Find("SFDistWVV1"), points, 50);

            int row = System.Array.IndexOf(vector.CCTTriggerValue, 6000);
            // A third of the way from D65 to D50, then 0.02 across the line.
            Assert.Equal(0.519191, vector.DistanceWeightPoints[row][0].X, 5);
            Assert.Equal(0.652524, vector.DistanceWeightPoints[row][0].Y, 5);
        }

        [Fact]
        public void DistanceWeightVectorBetweenLuxBandsHoldsTheCCTsOfBothBands()
        {
            Parameter awb = LoadAwbTuning();
            ReferencePoints points = new ReferencePoints(awb.Find("refPtV1"));
            Parameter dwv = awb.Find("SFDistWVV1");
            // The upper lux band (200..400) reaches below and above the lower band's CCTs.
            Parameter upperCCTs = dwv.Find("TriggerData")[1].Find("TriggerData");
            upperCCTs[0].Find("triggerPt")[0].Value = 1800;
            upperCCTs[2].Find("triggerPt")[1].Value = 7500;

            // Lux index 150 lies halfway between the bands (0..100 and 200..400).
            DistanceWeightVector vector = new DistanceWeightVector(dwv, points, 150);

            float[] ccts = vector.CCTTriggerValue.Take(vector.CCTTriggerPointNum).ToArray();
            Assert.Equal(ccts.OrderBy(c => c), ccts);
            Assert.Equal(1800, ccts.First());
            Assert.Equal(7500, ccts.Last());
            // Each band keeps its own end row out to the other band's end CCT, and the two blend
            // half and half: (0.02 + 0.04) / 2 and (0.1 + 0.2) / 2.
            Assert.Equal(-0.03, vector.DistWVTrgPt[0][0], 5);
            Assert.Equal(0.15, vector.DistWVTrgPt[vector.CCTTriggerPointNum - 1][9], 5);
        }

        [Fact]
        public void GrayZoneMeshIsTriangulatedOverTheReferencePoints()
        {
            ReferencePoints points = new ReferencePoints(LoadAwbTuning().Find("refPtV1"));
            AWBTriangleMesh mesh = new AWBTriangleMesh(new GrayZoneData(points), null, null);

            mesh.RegenerateTriangles(points);

            Assert.Equal(32, mesh.Points.Length);
            Assert.Equal(44, mesh.Triangles.Length);
            Assert.True(mesh.FindTriangle(points.D65.X, points.D65.Y - 0.005) >= 0);
        }

        [Fact]
        public void PointsAddedToAndRemovedFromAMeshKeepItsTrianglesValid()
        {
            ReferencePoints points = new ReferencePoints(LoadAwbTuning().Find("refPtV1"));
            AWBTriangleMesh.GainPoint[] corners = {
                new AWBTriangleMesh.GainPoint(null, 0, 0.50, 0.50), new AWBTriangleMesh.GainPoint(null, 1, 0.60, 0.50),
                new AWBTriangleMesh.GainPoint(null, 2, 0.55, 0.60), new AWBTriangleMesh.GainPoint(null, 3, 0.65, 0.60) };
            AWBTriangleMesh mesh = new AWBTriangleMesh(new GrayZoneData(points), corners, new[] { new Triad(0, 1, 2), new Triad(1, 3, 2) });
            mesh.Points[0].Gains[0].RGain = 1.2;
            mesh.Points[1].Gains[0].RGain = 0.9;
            mesh.Points[2].Gains[0].RGain = 1.0;

            AWBTriangleMesh.GainPoint added = mesh.AddPoint(0.55, 0.53);

            Assert.Equal(4, mesh.Triangles.Length);                // (0,1,2) split into three
            Assert.Equal(1.0353, added.Gains[0].RGain, 4);         // inverse-distance average of the corners

            mesh.RemovePoint(added.Index);
            mesh.RemovePoint(0);

            Triad last = Assert.Single(mesh.Triangles);
            Assert.All(new[] { last.a, last.b, last.c }, i => Assert.InRange(i, 0, mesh.Points.Length - 1));
        }

        /// <summary>
        /// A point added below a one-triangle mesh joins only the corners it can reach without
        /// crossing the triangle, also where an edge runs at one RG or one BG.
        /// </summary>
        [Theory]
        [InlineData(0.60, 0.50, 0.55, 0.46)]                    // the crossed edge at one BG, the new edge at one RG
        [InlineData(0.60, 0.50, 0.52, 0.46)]                    // the crossed edge at one BG
        [InlineData(0.60, 0.55, 0.55, 0.46)]                    // the new edge at one RG
        public void PointAddedOutsideAMeshMakesNoOverlappingTriangle(double rg1, double bg1, double rg, double bg)
        {
            ReferencePoints points = new ReferencePoints(LoadAwbTuning().Find("refPtV1"));
            AWBTriangleMesh.GainPoint[] corners = {
                new AWBTriangleMesh.GainPoint(null, 0, 0.50, 0.50), new AWBTriangleMesh.GainPoint(null, 1, rg1, bg1),
                new AWBTriangleMesh.GainPoint(null, 2, 0.55, 0.60) };
            AWBTriangleMesh mesh = new AWBTriangleMesh(new GrayZoneData(points), corners, new[] { new Triad(0, 1, 2) });

            AWBTriangleMesh.GainPoint added = mesh.AddPoint(rg, bg);

            Assert.Equal(2, mesh.Triangles.Length);
            Triad joined = mesh.Triangles[1];
            Assert.Equal(new[] { 0, 1, added.Index }, new[] { joined.a, joined.b, joined.c }.OrderBy(i => i));
        }

        /// <summary>
        /// A triangle gain adjustment with three vertices, each with one region of the given red,
        /// green and blue, loaded from files written to a temporary folder.
        /// </summary>
        static Parameter LoadTriangleGainAdjust(string colours)
        {
            string folder = Path.Combine(Path.GetTempPath(), "AwbDataTests_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(folder, "XSD"));
            Directory.CreateDirectory(Path.Combine(folder, "XML"));
            Func<string, string> floats = names => "<xs:complexType><xs:sequence>" + string.Concat(names.Split(' ').Select(n => "<xs:element name='" + n + "' type='xs:float'/>")) + "</xs:sequence></xs:complexType>";
            File.WriteAllText(Path.Combine(folder, "XSD", "tgl.xsd"), "<xs:schema xmlns:xs='http://www.w3.org/2001/XMLSchema'>" +
                "<xs:simpleType name='int_list'><xs:list itemType='xs:int'/></xs:simpleType>" +
                "<xs:simpleType name='int_list3'><xs:restriction base='int_list'><xs:length value='3'/></xs:restriction></xs:simpleType><xs:element name='tgl'><xs:complexType><xs:sequence>" +
                "<xs:element name='module_version'><xs:complexType><xs:attribute name='major_revision' type='xs:int'/></xs:complexType></xs:element>" +
                "<xs:element name='triglGAV1'><xs:complexType><xs:sequence><xs:element name='triglData' minOccurs='1' maxOccurs='20'><xs:complexType><xs:sequence>" +
                "<xs:element name='vertexIdx' type='int_list3'/><xs:element name='sideIdx' type='int_list3'/></xs:sequence></xs:complexType></xs:element>" +
                "<xs:element name='vertexData' minOccurs='1' maxOccurs='20'><xs:complexType><xs:sequence><xs:element name='vertexPt'>" + floats("rg bg") + "</xs:element>" +
                "<xs:element name='gainAdjData'><xs:complexType><xs:sequence><xs:element name='triggerData' minOccurs='1' maxOccurs='6'><xs:complexType><xs:sequence>" +
                "<xs:element name='triggerPt'>" + floats("start end") + "</xs:element><xs:element name='triggerData'>" + floats("red green blue") + "</xs:element>" +
                "</xs:sequence></xs:complexType></xs:element></xs:sequence></xs:complexType></xs:element></xs:sequence></xs:complexType></xs:element>" +
                "</xs:sequence></xs:complexType></xs:element></xs:sequence></xs:complexType></xs:element></xs:schema>");
            Func<string, string, string> vertex = (rg, bg) => "<vertexData><vertexPt><rg>" + rg + "</rg><bg>" + bg + "</bg></vertexPt><gainAdjData><triggerData><triggerPt><start>0</start><end>100</end></triggerPt>" +
                "<triggerData>" + colours + "</triggerData></triggerData></gainAdjData></vertexData>";
            File.WriteAllText(Path.Combine(folder, "XML", "tgl.xml"), "<tgl xmlns:xsi='http://www.w3.org/2001/XMLSchema-instance' xsi:noNamespaceSchemaLocation='../XSD/tgl.xsd'>" +
                "<module_version major_revision='1'/><triglGAV1><triglData><vertexIdx>0 1 2</vertexIdx><sideIdx>-1 -1 -1</sideIdx></triglData>" +
                vertex("0.50", "0.50") + vertex("0.60", "0.50") + vertex("0.55", "0.60") + "</triglGAV1></tgl>");
            ErrorList errors = new ErrorList();
            Parameter[] modules = ParameterFile.LoadXML(null, Path.Combine(folder, "XML", "tgl.xml"), null, errors, null);
            Directory.Delete(folder, true);
            Assert.Empty(errors);
            return modules[0].Find(AWBTriangleMesh.AWB_TRIANGLE_PARAMETER_NAME);
        }

        /// <summary>
        /// Vertex colours with a green other than 1.0 keep their values when the mesh is loaded,
        /// loaded again and its connections rewritten; the gains are the ratios to green.
        /// </summary>
        [Fact]
        public void TriangleMeshLoadedFromParametersKeepsTheirColours()
        {
            Parameter tgl = LoadTriangleGainAdjust("<red>1.8</red><green>1.2</green><blue>0.9</blue>");
            Parameter colour = tgl.Find("vertexData")[0]["gainAdjData"]["triggerData"][0]["triggerData"];

            new AWBTriangleMesh(tgl);                               // an earlier load of the same tuning
            AWBTriangleMesh mesh = new AWBTriangleMesh(tgl);
            Assert.Equal(1.5, mesh.Points[0].Gains[0].RGain, 5);
            Assert.Equal(0.75, mesh.Points[0].Gains[0].BGain, 5);
            Assert.Equal(1.8, colour["red"].DoubleValue, 5);

            mesh.AddPoint(0.55, 0.53);                              // splits the triangle, rewrites the vertices
            Assert.Equal(1.8, colour["red"].DoubleValue, 5);
            Assert.Equal(0.9, colour["blue"].DoubleValue, 5);
        }

        /// <summary>
        /// Edits in the tuning reach the mesh, also after a point is added, and the other colours of
        /// an edited vertex keep their values.
        /// </summary>
        [Fact]
        public void TriangleMeshFollowsEditsInTheTuning()
        {
            Parameter tgl = LoadTriangleGainAdjust("<red>1.8</red><green>1.2</green><blue>0.9</blue>");
            Parameter colour = tgl.Find("vertexData")[0]["gainAdjData"]["triggerData"][0]["triggerData"];
            AWBTriangleMesh mesh = new AWBTriangleMesh(tgl);

            colour["red"].Value = 2.4;
            Assert.Equal(0.9, colour["blue"].DoubleValue, 5);
            Assert.Equal(2.0, mesh.Points[0].Gains[0].RGain, 5);   // the ratio to green 1.2
            colour["green"].Value = 1.0;
            Assert.Equal(2.4, colour["red"].DoubleValue, 5);
            Assert.Equal(0.9, colour["blue"].DoubleValue, 5);

            mesh.AddPoint(0.55, 0.53);
            tgl.Find("vertexData")[0]["vertexPt"]["rg"].Value = 0.49;
            Assert.Equal(0.49, mesh.Points[0].RG, 5);
        }

        /// <summary>
        /// Gains dragged on the mesh of a tuning take both target ratios, write them to the tuning
        /// as colours, and a single undo brings the vertex back.
        /// </summary>
        [Fact]
        public void TriangleMeshGainsAdjustedOnATuningUndoInOneStep()
        {
            Parameter tgl = LoadTriangleGainAdjust("<red>1.8</red><green>1.2</green><blue>0.9</blue>");
            Parameter colour = tgl.Find("vertexData")[0]["gainAdjData"]["triggerData"][0]["triggerData"];
            AWBTriangleMesh mesh = new AWBTriangleMesh(tgl);

            mesh.AdjustGains(0, 0, 0.4, 0.25, true);                // vertex at rg 0.50, bg 0.50

            Assert.Equal(1.25, mesh.Points[0].Gains[0].RGain, 5);
            Assert.Equal(2.0, mesh.Points[0].Gains[0].BGain, 5);
            Assert.Equal(2.4, colour["blue"].DoubleValue, 5);
            Assert.True(mesh.Undo());
            Assert.False(mesh.CanUndo);
            Assert.Equal(0.75, mesh.Points[0].Gains[0].BGain, 5);
        }

        /// <summary>
        /// A point added with gains of its own to the mesh of a tuning gets one region in the
        /// tuning for each of its gains.
        /// </summary>
        [Fact]
        public void TriangleMeshPointAddedWithGainsKeepsEachRegion()
        {
            Parameter tgl = LoadTriangleGainAdjust("<red>1</red><green>1</green><blue>1</blue>");
            AWBTriangleMesh mesh = new AWBTriangleMesh(tgl);
            AWBTriangleMesh.GainClass[] gains = { new AWBTriangleMesh.GainClass(1.2, 0.8), new AWBTriangleMesh.GainClass(0.9, 1.1) };

            AWBTriangleMesh.GainPoint added = mesh.AddPoint(0.55, 0.53, gains);

            Parameter regions = tgl.Find("vertexData")[3]["gainAdjData"]["triggerData"];
            Assert.Equal(2, regions.Count);
            Assert.Equal(0.9, regions[1]["triggerData"]["red"].DoubleValue, 5);
            Assert.Equal(2, added.Gains.Length);
            Assert.Equal(1.1, added.Gains[1].BGain, 5);
        }

        /// <summary>
        /// The zone types the AWB plot reads from zoneType (0, 1, 2) are the shapes the chart draws
        /// and moves: the CCT zone, the triangle and the rectangle.
        /// </summary>
        [Fact]
        public void ZoneTypesOfTheZoneConfigurationAreTheShapesTheChartDraws()
        {
            Parameter zone = LoadAwbTuning().Find("zone");
            ColorZone cct = new ColorZoneData(zone, null, ColorZone.ZoneType.CIRCULAR).Zones[2];
            ColorZone triangle = new ColorZoneData(zone, null, ColorZone.ZoneType.ELLIPTICAL).Zones[0];
            ColorZoneData rectangles = new ColorZoneData(zone, null, ColorZone.ZoneType.RECTANGULAR);
            ColorZone rectangle = rectangles.Zones[1];

            Assert.Equal(ColorZone.ZoneType.VectorBased, cct.Type);
            Assert.Equal(6500, cct.Point1.BG);                      // the second CCT of the zone
            Assert.Equal(ColorZone.ZoneType.Triangle, triangle.Type);
            Assert.Equal(ColorZone.ZoneType.Rectangle, rectangle.Type);
            Assert.Equal(0.6, rectangle.Point1.RG, 6);              // corners ordered upper left, lower right
            Assert.Equal(0.5, rectangle.Point1.BG, 6);

            rectangles.MovePoint(rectangle, 2, 0.75, 0.45, true);  // the lower right corner

            Parameter corner = zone["triggerData"][1]["triggerData"]["vertex"][1];
            Assert.Equal(0.75, corner["rg"].DoubleValue, 6);
            Assert.Equal(0.45, corner["bg"].DoubleValue, 6);
        }

        /// <summary>
        /// The multi-image off-target simulation's CSV row for a made cool grid (two regions, no
        /// flash, as the framework passes it) from the AWB simulation's debug data: values, not an
        /// error, the LED-off CCT being the frame's own decision.
        /// </summary>
        [Fact]
        public void OffTargetSimulationRowOfAFrameWithoutFlashHoldsItsValues()
        {
            StatsBayerGrid grid = new StatsBayerGrid { bitDepth = 10, channelData = new StatsBayerGridChannelInfo[2] };
            for (uint i = 0; i < 2; i++)
                grid.channelData[i] = new StatsBayerGridChannelInfo { RSum = 4160 * (i + 1), GRSum = 6400 * (i + 1), GBSum = 6400 * (i + 1), BSum = 5280 * (i + 1), RCount = 16, GRCount = 16, GBCount = 16, BCount = 16 };
            var wrapper = AWBSimulationWrapperFactory.CreateAWBSimulationWrapper(TestData.Path(Path.Combine("AWB", "XML", "awb.xml")), null);
            wrapper.SetExposureInformation(new AWBAlgoExposureInformation { luxIndex = 250 });
            wrapper.SetAWBBGStatsInformation(grid);
            wrapper.SetFlashInformation((AWBAlgoFlashType)int.MaxValue, new AWBAlgoFlashInformation(), new AWBAlgoFlashInformation());
            wrapper.SetFlashAWBSimulationInfo(new AWBFlashSimulationInfo());
            Assert.Equal(0u, wrapper.RunAWBSimulation());

            string csv = Path.Combine(Path.GetTempPath(), "AwbOffTarget_" + Guid.NewGuid().ToString("N") + ".csv");
            Type helperType = typeof(ChromatixExtension.AWBModule).Assembly.GetType("ChromatixExtension.AWBCSVHelper");
            object helper = Activator.CreateInstance(helperType, csv);
            helperType.GetProperty("FileName").SetValue(helper, "cool");
            helperType.GetProperty("SimulationOutput").SetValue(helper, wrapper.GetSimulationOutput());
            helperType.GetProperty("AWBDebugData").SetValue(helper, MetadataManager.Instance.Parse(wrapper.GetAWBDebugData()));
            helperType.GetMethod("Close").Invoke(helper, null);

            string[] row = File.ReadAllLines(csv)[2].Split(',');
            Assert.Equal(((float)wrapper.GetSimulationOutput().cct).ToString("0.0000"), row[15]);   // LED OFF CCT
        }

        /// <summary>
        /// Rows of the off-target simulation's CSV keep the header's 23 columns: one written on a
        /// machine whose culture writes decimal commas, and one for a frame with no simulation
        /// output.
        /// </summary>
        [Fact]
        public void OffTargetSimulationRowsKeepTheColumnsOfTheirHeader()
        {
            StatsBayerGrid grid = new StatsBayerGrid { bitDepth = 10, channelData = new StatsBayerGridChannelInfo[2] };
            for (uint i = 0; i < 2; i++)
                grid.channelData[i] = new StatsBayerGridChannelInfo { RSum = 4160 * (i + 1), GRSum = 6400 * (i + 1), GBSum = 6400 * (i + 1), BSum = 5280 * (i + 1), RCount = 16, GRCount = 16, GBCount = 16, BCount = 16 };
            var wrapper = AWBSimulationWrapperFactory.CreateAWBSimulationWrapper(TestData.Path(Path.Combine("AWB", "XML", "awb.xml")), null);
            wrapper.SetExposureInformation(new AWBAlgoExposureInformation { luxIndex = 250 });
            wrapper.SetAWBBGStatsInformation(grid);
            wrapper.SetFlashInformation((AWBAlgoFlashType)int.MaxValue, new AWBAlgoFlashInformation(), new AWBAlgoFlashInformation());
            wrapper.SetFlashAWBSimulationInfo(new AWBFlashSimulationInfo());
            Assert.Equal(0u, wrapper.RunAWBSimulation());

            string csv = Path.Combine(Path.GetTempPath(), "AwbOffTarget_" + Guid.NewGuid().ToString("N") + ".csv");
            Type helperType = typeof(ChromatixExtension.Modules.InitialTuningV2.Constants).Assembly.GetType("ChromatixExtension.AWBCSVHelper");
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                object helper = Activator.CreateInstance(helperType, csv);
                helperType.GetProperty("FileName").SetValue(helper, "cool");
                helperType.GetProperty("SimulationOutput").SetValue(helper, wrapper.GetSimulationOutput());
                helperType.GetProperty("AWBDebugData").SetValue(helper, MetadataManager.Instance.Parse(wrapper.GetAWBDebugData()));
                helperType.GetProperty("SimulationOutput").SetValue(helper, null);
                helperType.GetProperty("AWBDebugData").SetValue(helper, MetadataManager.Instance.Parse(wrapper.GetAWBDebugData()));
                helperType.GetMethod("Close").Invoke(helper, null);
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }

            string[] lines = File.ReadAllLines(csv);
            foreach (string line in new[] { lines[2], lines[3] })
            {
                string[] row = line.Split(',');
                Assert.Equal(23, row.Length);
                Assert.Equal(((float)wrapper.GetSimulationOutput().cct).ToString("0.0000", CultureInfo.InvariantCulture), row[15]);   // LED OFF CCT
                Assert.StartsWith("Success", row[22]);                                                                                // REMARKS
            }
        }

        /// <summary>
        /// Initial tuning run twice in one process checks the triangle gain adjust mesh for flipped
        /// triangles against the chart data of each run: each vertex is carried by one patch.
        /// </summary>
        [Fact]
        public void TriangleOverlapCheckOfEachInitialTuningRunReadsItsOwnImages()
        {
            Parameter tgl = LoadTriangleGainAdjust("<red>1</red><green>1</green><blue>1</blue>");
            ITV2.ConfigDataParserBase config = new ITV2.ConfigDataParserBase(new XmlDocument(), null);
            float[][] vertices = { new[] { 0.50f, 0.50f }, new[] { 0.60f, 0.50f }, new[] { 0.55f, 0.60f } };
            for (int i = 0; i < 3; i++)
                ((List<object>)config.GetPointsConfigData()).Add(new ITV2.PointData { Description = "triglGAV1.vertexData[" + i + "]",
                    IndexPoints = new[] { new ITV2.IndexPoints { IlluminantNum = 0, PatchNum = i }, new ITV2.IndexPoints { IlluminantNum = 0, PatchNum = i }, new ITV2.IndexPoints { IlluminantNum = 0, PatchNum = i } },
                    Point = new ITV2.Point(vertices[i][0], vertices[i][1]) });
            MethodInfo getInstance = typeof(ITV2.ComputationFactory).Assembly.GetType("ChromatixExtension.Modules.InitialTuningV2.TriangleValidation").GetMethod("GetInstance");
            Func<float, int> overlapping = thirdBG =>
            {
                ITV2.ImageData image = new ITV2.ImageData();
                image.AverageRGBG.AddRange(new[] { new ITV2.Point(0.50f, 0.50f), new ITV2.Point(0.60f, 0.50f), new ITV2.Point(0.55f, thirdBG) });
                object validation = getInstance.Invoke(null, new object[] { config, tgl, new[] { image } });
                return ((List<int>)validation.GetType().GetMethod("GetOverlappingTrianglesBeforeUserIntervention").Invoke(validation, null)).Count;
            };

            Assert.Equal(0, overlapping(0.60f));
            Assert.Equal(1, overlapping(0.40f));                   // the third vertex measured below the others: flipped
        }
    }
}
