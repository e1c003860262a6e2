/*
 * Tests the calibration math of the Linearization and Pedestal region classes against synthetic
 * dark raw frames. DarkFrame writes a 16-bit word for each pixel to a temporary file and loads it
 * as a 10-bit unpacked RGGB image. Rggb chooses each pixel's level from its place in the 2x2 Bayer
 * cell. The nested subclasses stub their abstract members so only the computing path of each base
 * class runs. The pedestal test reads a non-public average through reflection.
 */
using System;
using System.IO;
using System.Reflection;
using RalnoZa;
using Xunit;

namespace Tests
{
    public class RawModuleTests : IDisposable
    {
        /// <summary>
        /// A Guid in "N" format is 32 hex digits without hyphens, giving each instance its own
        /// folder.
        /// </summary>
        readonly string m_folder = Path.Combine(Path.GetTempPath(), "RawModuleTests_" + Guid.NewGuid().ToString("N"));

        public RawModuleTests()
        {
            Directory.CreateDirectory(m_folder);
        }

        public void Dispose()
        {
            Directory.Delete(m_folder, true);
        }

        /// <summary>
        /// A dark RGGB frame of 10-bit words, loaded as the modules load their calibration images.
        /// </summary>
        ChromatixImage DarkFrame(int width, int height, Func<int, int, ushort> pixel)
        {
            // Two bytes per pixel, e.g. 32 bytes for a 4x4 frame.
            byte[] bytes = new byte[width * height * 2];
            for (int y = 0; y < height; y++)
                for (int x = 0; x < width; x++)
                    BitConverter.GetBytes(pixel(x, y)).CopyTo(bytes, (y * width + x) * 2);
            // A unique name per frame, so several frames in one test do not overwrite each other.
            string file = Path.Combine(m_folder, Guid.NewGuid().ToString("N") + ".raw");
            File.WriteAllBytes(file, bytes);
            // Unpacked matches the one 16-bit word per pixel written above.
            SensorData sensor = new SensorData(false, width, height, 10) { Pattern = BayerPattern.RGGB, Pack = PackFormat.Unpacked };
            return ChromatixImage.Load(file, sensor, ImageDataFormat.RGGB_Interleaved10, false);
        }

        static ushort Rggb(int x, int y, ushort r, ushort gr, ushort gb, ushort b)
        {
            // Even rows alternate R, GR and odd rows GB, B; e.g. (1,0) gives gr and (0,1) gives
            // gb.
            return (y & 1) == 0 ? ((x & 1) == 0 ? r : gr) : ((x & 1) == 0 ? gb : b);
        }

        class LinearizationRegion : Linearization.LinearizationRegionBase
        {
            /// <summary>
            /// BaseCalculate fills these arrays, eight table entries and nine base entries for each
            /// channel, and the test reads them back.
            /// </summary>
            public uint[] R = new uint[8], RBase = new uint[9], GR = new uint[8], GRBase = new uint[9];
            public uint[] GB = new uint[8], GBBase = new uint[9], B = new uint[8], BBase = new uint[9];
            public override Parameter GetR() { return null; }
            public override Parameter GetGR() { return null; }
            public override Parameter GetGB() { return null; }
            public override Parameter GetB() { return null; }
            /// <summary>
            /// m_bpp comes from the base class, set from the images added.
            /// </summary>
            public override void Calculate(bool isBLS) { BaseCalculate(m_bpp, R, RBase, GR, GRBase, GB, GBBase, B, BBase, isBLS); }
            /// <summary>
            /// Left empty because the test drives only Calculate.
            /// </summary>
            public override void CalculateUserInput(bool isBLS, double r, double gr, double gb, double b) { }
        }

        [Fact]
        public void LinearizationCalibratesTheBlackLevelOfEachChannelFromADarkFrame()
        {
            LinearizationRegion region = new LinearizationRegion();
            // The four channel levels differ, so a swapped channel would show in the results.
            region.AddImage(DarkFrame(4, 4, (x, y) => Rggb(x, y, 64, 70, 72, 80)));

            region.Calculate(false);

            // 10-bit levels taken to the 14-bit table, which rises evenly from its black level
            Assert.Equal(new uint[] { 1024, 1120, 1152, 1280 }, new[] { region.R[0], region.GR[0], region.GB[0], region.B[0] });
            // R climbs by 1919 per step from 1024, e.g. 1024 + 7 * 1919 = 14457.
            Assert.Equal(new uint[] { 1024, 2943, 4862, 6781, 8700, 10619, 12538, 14457 }, region.R);
            // After two zeros the base entries climb by the same 1919, reaching 7 * 1919 = 13433.
            Assert.Equal(new uint[] { 0, 0, 1919, 3838, 5757, 7676, 9595, 11514, 13433 }, region.RBase);
        }

        /// <summary>
        /// Only AddImage's averaging is tested, so Calculate and the getters are stubs.
        /// </summary>
        class PedestalRegion : Pedestal.PedestalRegionBase
        {
            public override Parameter GetR() { return null; }
            public override Parameter GetGR() { return null; }
            public override Parameter GetGB() { return null; }
            public override Parameter GetB() { return null; }
            public override Parameter[] GetParametersForDisplay() { return null; }
            public override void Calculate(bool isBLS, uint[] r, uint[] gr, uint[] gb, uint[] b, uint stddev) { }
        }

        [Fact]
        public void PedestalAveragesEachChannelOverItsMesh()
        {
            PedestalRegion region = new PedestalRegion();

            // A 68x52 frame, large enough to fill a mesh of at least 101 cells.
            region.AddImage(DarkFrame(68, 52, (x, y) => Rggb(x, y, 64, 66, 68, 70)));

            // Reflection through the base type reaches the non-public property. GetProperty
            // returns null if it is renamed, and the test then throws.
            object average = typeof(Pedestal.PedestalRegionBase).GetProperty("ImageDataAvg", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(region);
            uint[] red = (uint[])average.GetType().GetProperty("R").GetValue(average);
            uint[] blue = (uint[])average.GetType().GetProperty("B").GetValue(average);
            // 64 at 10 bits is 64 * 16 = 1024 at 14 bits.
            Assert.Equal(1024u, red[0]);
            // Blue 70 * 16 = 1120. The frame is flat, so every mesh cell, here index 100, holds
            // the same value.
            Assert.Equal(1120u, blue[100]);
        }
    }
}
