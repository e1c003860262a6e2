using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using ANR;
using AnrGui.Traces;
using AnrGui.CNR;
using DataModel.ISPCode;
using RalnoZa;
using Xunit;

namespace Tests
{
    public class IpeModuleTests
    {
        /// <summary>
        /// The ANR chroma-noise view marks the pixels whose luma lies in the colour's range.
        /// </summary>
        [Fact]
        public void CnrLumaPreviewMarksThePixelsInTheColoursLumaRange()
        {
            YCbCrImageReaderInfo info = new YCbCrImageReaderInfo(ImageDataFormat.YCbCr420, YCbCrImageReaderInfo.LayoutFormat.Semi_Planar, 4, 2, 10);
            ushort[] luma = { 100, 200, 300, 400, 500, 600, 700, 800 };
            ChromatixImageData frame = new ChromatixImageData(null, info, luma, new ushort[] { 512, 512 }, new ushort[] { 512, 512 });
            AnrCnrModel model = new AnrCnrModel(null) { ImageData = new AnrGui.ScalableImage(frame) };
            model.YMin = 250;
            model.YMax = 650;

            CnrMode preview = model[ViewMode.LUMA_BINARY];
            preview.ConvertValidMap();

            // rows are painted in pairs from the even row: 300 and 400 of the first row are in range
            Assert.Equal(new byte[] { 0, 0, 255, 255, 0, 0, 255, 255 }, preview.GrayPixels);
        }

        /// <summary>
        /// In saturation mode the total preview follows the saturation limits: a changed limit
        /// redraws it.
        /// </summary>
        [Fact]
        public void CnrTotalPreviewFollowsTheSaturationLimitsInSaturationMode()
        {
            YCbCrImageReaderInfo info = new YCbCrImageReaderInfo(ImageDataFormat.YCbCr420, YCbCrImageReaderInfo.LayoutFormat.Semi_Planar, 4, 2, 10);
            ushort[] luma = { 100, 200, 300, 400, 500, 600, 700, 800 };
            ChromatixImageData frame = new ChromatixImageData(null, info, luma, new ushort[] { 512, 512 }, new ushort[] { 512, 512 });
            AnrCnrModel model = new AnrCnrModel(null) { IsSatMode = true };
            model.ImageData = new AnrGui.ScalableImage(frame);
            model.YMin = 0;
            model.YMax = 1023;
            model.AngleMin = 0;
            model.AngleMax = 360;
            model.SatMaxYMin = 1;
            model.SatMaxYMax = 1;
            CnrMode total = model[ViewMode.TOTAL_BINARY];
            total.ConvertValidMap();
            Assert.All(total.GrayPixels, pixel => Assert.Equal(255, pixel));   // grey: saturation 0 is in 0..1

            model.SatMinYMin = 0.5;
            model.SatMinYMax = 0.5;
            model.InvalidSat();
            total.ConvertValidMap();

            Assert.All(total.GrayPixels, pixel => Assert.Equal(0, pixel));     // now below the minimum
        }
    
        /// <summary>
        /// A kernel-decision trace of the ANR simulation: per pixel one 16-bit value per label,
        /// found through the trace results as the traces view reads them.
        /// </summary>
        [Fact]
        public void AnrTraceValuesAreParsedPerPixelAndLabel()
        {
            string root = Path.Combine(Path.GetTempPath(), "IpeModuleTests_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(root);
            try
            {
                PixelParser parser = SimulatorResultsAnr.Parsers[ParsePixelType.CYLPF_Y_DERIV_CLOSE_CALC];
                int labels = parser.Labels.Length;
                using (BinaryWriter writer = new BinaryWriter(File.Create(Path.Combine(root, "trace.stripe0.ref"))))
                    for (int pixel = 0; pixel < 4 * 2; pixel++)
                        for (int label = 0; label < labels; label++)
                            writer.Write((short)(pixel * 100 + label));
                XElement saved = new XElement("PixelParserResults",
                    new XAttribute("ParseType", ParsePixelType.CYLPF_Y_DERIV_CLOSE_CALC), new XAttribute("FrameIndex", 0),
                    new XElement("FilesPath", "trace.stripe0.ref"));
                YCbCrDCImageReaderInfo info = new YCbCrDCImageReaderInfo(ImageDataFormat.YCbCr420, YCbCrImageReaderInfo.LayoutFormat.Semi_Planar, 4, 2, 10);

                PixelParserResults traces = new PixelParserResults(info, saved, new SimulatorResultsAnr(), root);

                int index = Array.IndexOf(parser.Labels, "HorD5_dA");
                Assert.Equal(7 * 100 + index, traces.GetDataBuffer(Pass.FULL, 3, 1)[index]);
            }
            finally
            {
                Directory.Delete(root, true);
            }
        }

        /// <summary>
        /// The Y average trace of the traces view holds unsigned bytes, one per 2x2 block.
        /// </summary>
        [Fact]
        public void AnrYAverageTraceReadsBytesAsUnsigned()
        {
            string file = Path.Combine(Path.GetTempPath(), "ipu_cylpf_avg_y_" + Guid.NewGuid().ToString("N"));
            File.WriteAllBytes(file, new byte[] { 10, 200 });
            try
            {
                Type converter = typeof(ElementType).Assembly.GetType("AnrGui.Traces.TraceConverter");
                int[][,] trace = (int[][,])converter.GetMethod("Convert").Invoke(null, new object[] { file, 4, 2, 1, ElementType.UINT8, PackagingType.CHROMA });

                Assert.Equal(new[] { 10, 10, 200, 200 }, new[] { trace[0][0, 0], trace[0][1, 1], trace[0][0, 2], trace[0][1, 3] });
            }
            finally
            {
                File.Delete(file);
            }
        }
    
        /// <summary>
        /// The chroma derivative traces tag the two halves of a chroma kernel u and d, as the base
        /// functions' chroma set and the kernel decisions read them; the luma cells keep a.
        /// </summary>
        [Fact]
        public void ChromaKernelHalvesAreTaggedAsTheChromaDerivativeSetReadsThem()
        {
            PixelParser parser = SimulatorResultsAnr.Parsers[ParsePixelType.CYLPF_U_DERIV_CALC];
            string[] chroma = parser.SetOfDerivativesCLPF().Select(i => parser.Labels[i]).ToArray();
            string[] luma = parser.SetOfDerivativesYLPF().Select(i => parser.Labels[i]).ToArray();

            Assert.Equal(16, chroma.Length);                        // kernels 3 and 5, both halves, four directions
            Assert.Contains(new CellLocation(CellDirection.Hor, 3, CellSimetric.U).Name, chroma);
            Assert.Contains(new CellLocation(CellDirection.Hor, 3, CellSimetric.D).Name, chroma);
            Assert.Equal(8, luma.Length);
            Assert.All(luma, label => Assert.EndsWith("_dA", label));
        }

        class TfSadReader : TF.SimulatorResultItemSad
        {
            public ChromatixFrameworkIPE.SimulatorResults.SimulatorData Read(string folder, DirectoryInfo target, YCbCrDCImageReaderInfo info, int passes, int frames)
            {
                return ProcessResult("TF", folder, "img", target, info, passes, frames);
            }
        }

        /// <summary>
        /// A TF simulation of one pass gives its "sad" dumps of two frames in that pass's folder only.
        /// </summary>
        [Fact]
        public void TfSadDumpsOfASinglePassAreRead()
        {
            string root = Path.Combine(Path.GetTempPath(), "IpeModuleTests_" + Guid.NewGuid().ToString("N"));
            try
            {
                for (int frame = 0; frame < 2; frame++)
                {
                    string dumps = Directory.CreateDirectory(Path.Combine(root, "img" + frame, "Intermediates", "run", "FULL", "TF_DUMPS")).FullName;
                    File.WriteAllBytes(Path.Combine(dumps, "tf_vis_debug__sad_0.yuv"), new byte[] { 0, 7 });
                }
                DirectoryInfo target = Directory.CreateDirectory(Path.Combine(root, "target"));
                YCbCrDCImageReaderInfo info = new YCbCrDCImageReaderInfo(ImageDataFormat.YCbCr420, YCbCrImageReaderInfo.LayoutFormat.Semi_Planar, 4, 2, 10);
                TfSadReader sad = new TfSadReader();

                Assert.Equal(2, sad.Read(root, target, info, 1, 1).Frames);
                Assert.False(sad.Fail);
            }
            finally
            {
                Directory.Delete(root, true);
            }
        }

        [Fact]
        public void EisBlurResultsAreReadPerGyroAxisAndFrame()
        {
            string file = Path.Combine(Path.GetTempPath(), "blur_" + Guid.NewGuid().ToString("N") + ".csv");
            File.WriteAllLines(file, new[] { "5.0, 0.0, 2.5", "4.5, 1.0" });
            try
            {
                EisCore.BlurResults blur = new EisCore.BlurResults(file, 0.03f, 2, 6);

                Assert.Equal(new System.Windows.Point(0, 5.0), blur.GyroPoints1[0]);
                Assert.Equal(new System.Windows.Point(1, 1.0), blur.GyroPoints2[1]);
                Assert.Equal(0.0, blur.GyroPoints3[1].Y);       // a missing column stays zero
            }
            finally
            {
                File.Delete(file);
            }
        }
    }
}
