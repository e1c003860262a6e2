/*
 * Tests the noise and shading calibrations on synthetic raw frames. Each test builds an image with
 * known noise, vignetting or contrast, writes it into a temporary folder and loads it through the
 * image loader or a calibration object. It then runs one calibration and checks the result against
 * the values the generator built in. The constructor creates the folder, and Dispose deletes it
 * with its contents; xUnit calls both around every test, so no files carry over between tests.
 */
using System;
using System.IO;
using RalnoZa;
using Xunit;

namespace Tests
{
    public class NoiseAndShadingTests : IDisposable
    {
        readonly string m_folder = Path.Combine(Path.GetTempPath(), "NoiseAndShadingTests_" + Guid.NewGuid().ToString("N"));

        public NoiseAndShadingTests()
        {
            Directory.CreateDirectory(m_folder);
        }

        public void Dispose()
        {
            Directory.Delete(m_folder, true);
        }

        /// <summary>
        /// Buffer.BlockCopy copies each ushort's two bytes in the machine's byte order. The file
        /// then holds the words exactly as unpacked raw data expects them.
        /// </summary>
        string WriteWords(string name, ushort[] words)
        {
            byte[] bytes = new byte[words.Length * 2];
            Buffer.BlockCopy(words, 0, bytes, 0, bytes.Length);
            string file = Path.Combine(m_folder, name);
            File.WriteAllBytes(file, bytes);
            return file;
        }

        [Fact]
        public void AbfNoiseProfileFollowsTheNoiseOfTheChartPatches()
        {
            // 6 x 4 flat 12-bit tiles whose noise variance is 4 + 0.5 * level
            int tile = 32, width = 6 * tile, height = 4 * tile;
            ushort[] pixels = new ushort[width * height];
            Random random = new Random(1);
            for (int y = 0; y < height; y++)
                for (int x = 0; x < width; x++)
                {
                    // The level climbs by 160 per tile, numbered row by row. Tile 0 sits at 100
                    // and tile 23 at 100 + 23 * 160 = 3780, so every tile stays inside the 12-bit
                    // range.
                    double level = 100 + ((y / tile) * 6 + x / tile) * 160;
                    // Box-Muller gives a standard normal sample. Using 1 - NextDouble keeps the
                    // argument of Log in (0, 1], so it never reaches log 0.
                    double gauss = Math.Sqrt(-2 * Math.Log(1 - random.NextDouble())) * Math.Cos(2 * Math.PI * random.NextDouble());
                    // The normal sample is scaled by the square root of the variance 4 + 0.5 *
                    // level, and clamping keeps it a valid 12-bit value.
                    pixels[y * width + x] = (ushort)Math.Max(0, Math.Min(4095, Math.Round(level + Math.Sqrt(4 + 0.5 * level) * gauss)));
                }
            SensorData sensor = new SensorData(false, width, height, 12) { Pattern = BayerPattern.RGGB, Pack = PackFormat.Unpacked };
            ChromatixImage image = ChromatixImage.Load(WriteWords("chart.raw", pixels), sensor, ImageDataFormat.Bayer12bit, false);
            System.Windows.Rect[] patches = new System.Windows.Rect[24];
            for (int t = 0; t < 24; t++)
                patches[t] = new System.Windows.Rect((t % 6) * tile + 4, (t / 6) * tile + 4, tile - 8, tile - 8);
            image.First.Macbeth = patches;
            ABF.RegionData region = new ABF.RegionData { Image = image };

            float[] deviation;
            Assert.True(region.BaseCalculateNoiseProfile(out deviation));

            Assert.Equal(65, deviation.Length);
            // 65 entries at steps of 64 cover levels 0 to 4096. Index 16 is level 1024, where the
            // expected deviation is sqrt(516), about 22.7, compared with no decimals.
            Assert.Equal(Math.Sqrt(4 + 0.5 * 1024), deviation[16], 0);    // one value per 64 levels
            Assert.Equal(Math.Sqrt(4 + 0.5 * 2048), deviation[32], 0);
        }

        [Fact]
        public void HnrCalibrationMeasuresTheDeviationOfAnImageBlock()
        {
            ushort[] words = new ushort[16 * 16];
            for (int y = 0; y < 16; y++)
                for (int x = 0; x < 16; x++)
                    words[y * 16 + x] = (ushort)((((x + y) & 1) == 0 ? 500 : 510) << 6);    // 10-bit data in the top bits
            HNRCalibrationCPP.HNRCalibrationCPP calibration = new HNRCalibrationCPP.HNRCalibrationCPP();

            Assert.Equal((int)HNRCalibrationCPP.ReturnStatus.Success, calibration.SetImage(WriteWords("hnr.raw", words), 16, 16));
            Assert.Equal(40, calibration.GetStandardDeviationOfROI(16, 16, 4, 4));      // deviation 5, in eighths
            Assert.Equal(-1, calibration.GetStandardDeviationOfROI(16, 16, 10, 10));    // the block leaves the image
            calibration.Dispose();
        }

        [Fact]
        public void AsfKernelGeneratorBalancesItsSharpeningKernel()
        {
            int[] kernel = ASF.SharpeningKernel.Instance.Generate(1.0);

            Assert.Equal(new[] { -3, -5, -8, -9, -11, -20, -25, -46, -69, 916 }, kernel);
            int[] weights = { 4, 8, 8, 4, 4, 8, 4, 4, 4, 1 };      // how often each tap stands in the 7 x 7 kernel
            int sum = 0;
            for (int i = 0; i < kernel.Length; i++)
                sum += weights[i] * kernel[i];
            // A zero weighted sum means the full kernel gives zero on a flat area.
            Assert.Equal(0, sum);
        }

        [Fact]
        public void LscOptimisationFlattensAVignettedFlatField()
        {
            int width = 640, height = 480;
            ushort[] pixels = new ushort[width * height];
            double cx = (width - 1) / 2.0, cy = (height - 1) / 2.0, corner = Math.Sqrt(cx * cx + cy * cy);
            for (int y = 0; y < height; y++)
                for (int x = 0; x < width; x++)
                {
                    double d = Math.Sqrt((x - cx) * (x - cx) + (y - cy) * (y - cy)) / corner;
                    // In the RGGB layout, even/even pixels are R at 500 and odd/odd pixels are B
                    // at 375. The rest are green at 750. The falloff 1 - 0.5 * d * d halves every
                    // level at the corners, where d is 1.
                    double level = (x % 2 == 0 && y % 2 == 0) ? 500 : (x % 2 == 1 && y % 2 == 1) ? 375 : 750;
                    pixels[y * width + x] = (ushort)Math.Round(level * (1 - 0.5 * d * d));
                }
            byte[] bytes = new byte[pixels.Length * 2];
            Buffer.BlockCopy(pixels, 0, bytes, 0, bytes.Length);
            SensorData sensor = new SensorData(false, width, height, 10) { Pattern = BayerPattern.RGGB, Pack = PackFormat.Unpacked };
            bool cropped = false;
            LSC.RegionData region = new LSC.RegionData { InputImage = ChromatixImage.FromRawBuffer(bytes, sensor, 1023, false, ref cropped) };

            float[] r, gr, gb, b;
            Assert.True(region.BaseOptimize(out r, out gr, out gb, out b));

            // The gain table is 13 rows by 17 columns. Index 6 * 17 + 8 is its middle row and
            // column, and 6 * 17 starts the middle row at the left edge.
            Assert.Equal(13 * 17, r.Length);
            Assert.Equal(1.0, r[6 * 17 + 8], 2);       // the centre needs no gain
            Assert.InRange(r[0], 1.5, 1.7);            // the corner, limited by the default 90 % radius and correction
            Assert.True(r[0] > r[6 * 17]);            // and more than the middle of the left edge
        }
    }
}
