// Stand-in for the outside lens shading calibration library LSCCalibrationCPP (a native C++ wrapper
// with no source) that LSC calls for the fisheye flat-field calibration. This stand-in measures
// each channel's level around the nodes of the gain mesh from the lit, unclipped pixels only, and
// gives each node the gain that lifts it to the channel's brightest node.
using System;

namespace LSCCalibrationCPP
{
    /// <summary>
    /// Stands in for the native library's calibration buffer, which the caller hands over by
    /// pointer; this stand-in keeps nothing in it.
    /// </summary>
    public struct CalibrationDataStruct
    {
    }

    public class LSCCalibrationCPP
    {
        // 17 columns, row by row from the top-left corner (221 = 17 x 13 nodes), nodes spread evenly
        // from edge to edge of the image.
        private const int MESH_COLUMNS = 17;

        public float[] r_gainf;
        public float[] gr_gainf;
        public float[] gb_gainf;
        public float[] b_gainf;

        public LSCCalibrationCPP(uint size)
        {
            r_gainf = new float[size];
            gr_gainf = new float[size];
            gb_gainf = new float[size];
            b_gainf = new float[size];
        }

        /// <summary>
        /// Fisheye flat-field calibration. The four planes are the quarter-size channel planes of a
        /// Bayer frame of width by height. A sample counts when it lies above its channel's dark
        /// threshold (below it is outside the lit image circle) and below its saturation threshold
        /// (0: no limit); with useY a 2x2 pattern element counts only when all four of its samples
        /// do. A node whose block holds no counted sample takes the gain of the nearest node that
        /// has one. The planes come already split, so pattern is not needed here; nor are the last
        /// flag and the calibration buffer.
        /// </summary>
        public unsafe void LensCorrectionLib(ushort[] r, ushort[] gr, ushort[] gb, ushort[] b,
            int width, int height, int pattern,
            short darkR, short darkGR, short darkGB, short darkB,
            short saturationR, short saturationGR, short saturationGB, short saturationB,
            bool useY, bool flag, CalibrationDataStruct* calibrationData)
        {
            int planeWidth = width / 2;
            int planeHeight = height / 2;
            ushort[][] planes = { r, gr, gb, b };
            short[] dark = { darkR, darkGR, darkGB, darkB };
            short[] saturation = { saturationR, saturationGR, saturationGB, saturationB };
            float[][] gains = { r_gainf, gr_gainf, gb_gainf, b_gainf };

            int count = planeWidth * planeHeight;
            bool[][] valid = new bool[4][];
            for (int c = 0; c < 4; c++)
            {
                valid[c] = new bool[count];
                for (int k = 0; k < count; k++)
                {
                    int v = planes[c][k];
                    valid[c][k] = v > dark[c] && (saturation[c] <= 0 || v < saturation[c]);
                }
            }
            if (useY)
            {
                for (int k = 0; k < count; k++)
                {
                    bool element = valid[0][k] && valid[1][k] && valid[2][k] && valid[3][k];
                    for (int c = 0; c < 4; c++)
                    {
                        valid[c][k] = element;
                    }
                }
            }

            for (int c = 0; c < 4; c++)
            {
                CalibrateChannel(planes[c], valid[c], gains[c], planeWidth, planeHeight);
            }
        }

        private static void CalibrateChannel(ushort[] plane, bool[] valid, float[] gain, int planeWidth, int planeHeight)
        {
            int columns = MESH_COLUMNS;
            int rows = gain.Length / columns;
            if (rows < 2 || planeWidth <= 0 || planeHeight <= 0)
            {
                return;
            }

            int halfBlockX = (int)Math.Round(planeWidth / (2.0 * (columns - 1)));
            int halfBlockY = (int)Math.Round(planeHeight / (2.0 * (rows - 1)));
            double[] level = new double[rows * columns];
            double brightest = 0;
            for (int i = 0; i < rows; i++)
            {
                for (int j = 0; j < columns; j++)
                {
                    int x = (int)Math.Round(j * (planeWidth - 1) / (double)(columns - 1));
                    int y = (int)Math.Round(i * (planeHeight - 1) / (double)(rows - 1));
                    double sum = 0;
                    int n = 0;
                    for (int yy = Math.Max(0, y - halfBlockY); yy <= Math.Min(planeHeight - 1, y + halfBlockY); yy++)
                    {
                        for (int xx = Math.Max(0, x - halfBlockX); xx <= Math.Min(planeWidth - 1, x + halfBlockX); xx++)
                        {
                            if (valid[yy * planeWidth + xx])
                            {
                                sum += plane[yy * planeWidth + xx];
                                n++;
                            }
                        }
                    }
                    // 0 marks a node with no counted sample.
                    level[i * columns + j] = n > 0 ? sum / n : 0;
                    brightest = Math.Max(brightest, level[i * columns + j]);
                }
            }

            for (int k = 0; k < level.Length; k++)
            {
                int source = k;
                if (level[k] <= 0)
                {
                    // Nearest node (on the mesh) with a level; with none at all the gain stays 1.
                    int best = int.MaxValue;
                    for (int m = 0; m < level.Length; m++)
                    {
                        int di = m / columns - k / columns;
                        int dj = m % columns - k % columns;
                        if (level[m] > 0 && di * di + dj * dj < best)
                        {
                            best = di * di + dj * dj;
                            source = m;
                        }
                    }
                }
                gain[k] = level[source] > 0 ? (float)(brightest / level[source]) : 1.0f;
            }
        }
    }
}
