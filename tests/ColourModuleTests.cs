/*
 * Tests three colour tools against outputs known by construction. A 24×16 hue/saturation grid is
 * nudged around one node, an HLG curve is resampled into a 65-entry table, and a CCM optimisation
 * is fed camera readings synthesised from a chosen matrix and white balance. The CCM test turns
 * each reference Lab patch into linear sRGB with LabToLinearSrgb and into camera space with
 * Invert.
 */
using System;
using CPPWrapper;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The class is unsafe because the reference Lab values arrive as a pointer, from which
    /// LabToLinearSrgb reads three entries.
    /// </summary>
    public unsafe class ColourModuleTests
    {
        [Fact]
        public void TwoDLutAdjustMovesThePickedNodeAndLessItsNeighbours()
        {
            int[,] hues = new int[24, 16];
            double[,] sats = new double[24, 16];
            // Row i holds hue i*15 and column j saturation j/15, so node [4,8] sits at hue 60 and
            // saturation 0.5333, the point handed to Adjust.
            for (int i = 0; i < 24; i++)
                for (int j = 0; j < 16; j++)
                {
                    hues[i, j] = i * 15;
                    sats[i, j] = j / 15.0;
                }

            new TwoDLutHelper().Adjust(0.5333, 60, 0.1, 10, 2, 2, 4, 8, sats, hues, 24, 16, true);

            // Traced on the grid: the picked node goes 60→70 and 0.5333→0.6333. A row or column
            // away moves half as far (45→50, 0.6→0.65), the diagonal [3,7] gains 2, and nodes two
            // rows away (30, 90) do not move.
            Assert.Equal(new[] { 70, 50, 45, 30, 90 }, new[] { hues[4, 8], hues[3, 8], hues[3, 7] - 2, hues[2, 8], hues[6, 8] });
            Assert.Equal(0.6333, sats[4, 8], 4);
            Assert.Equal(0.65, sats[4, 9], 4);
        }

        [Fact]
        public void GeneratedHlgCurveIsResampledToTheModulesTableSize()
        {
            GammaCurveModel model = new GammaCurveModel(true);
            int[] table = new int[65];     // a gamma 1.6 table

            model.MakeGammaTable(model.GenerateHLGCurve().DataR, table);

            // Entries 16, 32 and 64 are the quarter, half and end points of the 65-entry table,
            // and the outputs run from 0 to 1023.
            Assert.Equal(new[] { 0, 756, 892, 1023 }, new[] { table[0], table[16], table[32], table[64] });
        }

        static double[] LabToLinearSrgb(double* lab)
        {
            // Inverts CIELAB to XYZ under the D65 white (0.95047, 1, 1.08883), then maps XYZ to
            // linear sRGB with the standard matrix, unclamped. For L=100, a=b=0, fy=1 gives XYZ
            // equal to the white and RGB of about (1, 1, 1).
            double fy = (lab[0] + 16) / 116, fx = fy + lab[1] / 500, fz = fy - lab[2] / 200;
            Func<double, double> f = t => t > 6.0 / 29 ? t * t * t : 3 * (6.0 / 29) * (6.0 / 29) * (t - 4.0 / 29);
            double x = 0.95047 * f(fx), y = f(fy), z = 1.08883 * f(fz);
            return new[] { 3.2404542 * x - 1.5371385 * y - 0.4985314 * z, -0.9692660 * x + 1.8760108 * y + 0.0415560 * z, 0.0556434 * x - 0.2040259 * y + 1.0572252 * z };
        }

        [Fact]
        public void CcmOptimisationRecoversTheCamerasWhiteBalanceAndMatrix()
        {
            double[,] matrix = { { 1.6, -0.4, -0.2 }, { -0.3, 1.5, -0.2 }, { 0.0, -0.6, 1.6 } };
            double[,] inverse = Invert(matrix);
            double[] whiteBalance = { 0.5, 1.0, 0.7 };
            ColorCorrectionSettings settings = new ColorCorrectionSettings(ColorCorrectionSettings.COLOR_COORDINATE_SPACE.OPTIMIZATION_COLOR_COORDINATE_XYZ, (int)Illum.D65, (int)RGBType.SRGB);
            // Each patch's linear sRGB is clamped to [0, 1], taken through the inverse matrix and
            // divided by the white balance. Applying the white balance and then the matrix
            // therefore returns 0.8 of that sRGB.
            for (int i = 0; i < 24; i++)
            {
                double[] srgb = LabToLinearSrgb(settings.m_macbethData.m_RefLab[i]);
                for (int c = 0; c < 3; c++)
                {
                    double camera = 0;
                    for (int k = 0; k < 3; k++)
                        camera += inverse[c, k] * Math.Max(0, Math.Min(1, srgb[k]));
                    settings.m_macbethData.m_RGB[i][c] = camera / whiteBalance[c] * 0.8;
                }
            }
            int[] gamma = new int[257];
            for (int i = 0; i < 257; i++)
            {
                double v = i / 256.0;
                // The sRGB encoding curve in 10 bits over 257 points: i=0 gives 0, and i=256 gives
                // 1.055-0.055=1, so 1023.
                gamma[i] = (int)Math.Round(1023 * (v <= 0.0031308 ? 12.92 * v : 1.055 * Math.Pow(v, 1 / 2.4) - 0.055));
            }
            ColorCorrectionUtils utils = new ColorCorrectionUtils();
            utils.SetGammaTable(gamma, gamma, gamma);

            double deltaE = utils.Optimize(settings, 0);

            Assert.InRange(deltaE, 0, 2);
            // Comparing against the green gain checks the 0.7 ratio even if all gains come back
            // scaled together.
            Assert.Equal(0.7, utils.m_wbGain[2] / utils.m_wbGain[1], 1);
            Assert.Equal(1.6, utils.m_ccm[0][0], 1);
            Assert.Equal(1.5, utils.m_ccm[1][1], 1);
        }

        static double[,] Invert(double[,] m)
        {
            // Adjugate over determinant. For the test matrix, det = 1.6*2.28 - 0.4*0.48 - 0.2*0.18
            // = 3.42.
            double a = m[0, 0], b = m[0, 1], c = m[0, 2], d = m[1, 0], e = m[1, 1], f = m[1, 2], g = m[2, 0], h = m[2, 1], i = m[2, 2];
            double det = a * (e * i - f * h) - b * (d * i - f * g) + c * (d * h - e * g);
            return new double[,] { { (e * i - f * h) / det, (c * h - b * i) / det, (b * f - c * e) / det },
                                   { (f * g - d * i) / det, (a * i - c * g) / det, (c * d - a * f) / det },
                                   { (d * h - e * g) / det, (b * g - a * h) / det, (a * e - b * d) / det } };
        }
    }
}
