using System;

namespace RolloffCPP
{
    public class RolloffCPP : IDisposable
    {
        public float[] r_gainf;
        public float[] gr_gainf;
        public float[] gb_gainf;
        public float[] b_gainf;
        /// <summary>
        /// All four tables share one length; size zero gives empty tables.
        /// </summary>
        public RolloffCPP(uint size)
        {
            r_gainf = new float[size];
            gr_gainf = new float[size];
            gb_gainf = new float[size];
            b_gainf = new float[size];
        }

        /// <summary>
        /// The gain tables are a mesh of 17 columns (221 = 17 x 13 nodes for the LSC tables), row by
        /// row from the top-left corner, with the nodes spread evenly from edge to edge of the image.
        /// </summary>
        private const int MESH_COLUMNS = 17;

        /// <summary>
        /// Flat-field rolloff calibration. The four planes are the quarter-size channel planes of a
        /// Bayer frame of width by height (each plane width / 2 by height / 2). A node's level is
        /// the mean of the block around it, and its full gain is the channel's brightest node level
        /// over its own level, so gains are at least 1. Beyond radiusPercentage of the
        /// centre-to-corner distance the level is read at that radius on the same ray, so gains
        /// stop rising there; correctionPercentage scales the correction:
        /// gain = 1 + (full gain - 1) * correctionPercentage / 100.
        /// </summary>
        public void rollOffOptimization(ushort[] r, ushort[] gr, ushort[] gb, ushort[] b, int width, int height, int radiusPercentage, int correctionPercentage)
        {
            double radius = radiusPercentage / 100.0;
            double correction = correctionPercentage / 100.0;

            OptimizeChannel(r, r_gainf, width / 2, height / 2, radius, correction);
            OptimizeChannel(gr, gr_gainf, width / 2, height / 2, radius, correction);
            OptimizeChannel(gb, gb_gainf, width / 2, height / 2, radius, correction);
            OptimizeChannel(b, b_gainf, width / 2, height / 2, radius, correction);
        }

        private static void OptimizeChannel(ushort[] plane, float[] gain, int planeWidth, int planeHeight, double radius, double correction)
        {
            int columns = MESH_COLUMNS;
            int rows = gain.Length / columns;
            if (rows < 2 || planeWidth <= 0 || planeHeight <= 0)
            {
                return;
            }

            double cx = (planeWidth - 1) / 2.0;
            double cy = (planeHeight - 1) / 2.0;
            double cornerDistance = Math.Sqrt(cx * cx + cy * cy);
            double halfBlockX = planeWidth / (2.0 * (columns - 1));
            double halfBlockY = planeHeight / (2.0 * (rows - 1));

            double[] level = new double[rows * columns];
            double brightest = 0;
            for (int i = 0; i < rows; i++)
            {
                for (int j = 0; j < columns; j++)
                {
                    double x = j * (planeWidth - 1) / (double)(columns - 1);
                    double y = i * (planeHeight - 1) / (double)(rows - 1);
                    double d = cornerDistance > 0 ? Math.Sqrt((x - cx) * (x - cx) + (y - cy) * (y - cy)) / cornerDistance : 0;
                    if (d > radius)
                    {
                        x = cx + (x - cx) * radius / d;
                        y = cy + (y - cy) * radius / d;
                    }

                    // At least one code value, so a black block gives a large gain, not infinity.
                    double mean = Math.Max(1.0, BlockMean(plane, planeWidth, planeHeight, x, y, halfBlockX, halfBlockY));
                    level[i * columns + j] = mean;
                    brightest = Math.Max(brightest, mean);
                }
            }

            for (int k = 0; k < level.Length; k++)
            {
                gain[k] = (float)(1.0 + (brightest / level[k] - 1.0) * correction);
            }
        }

        private static double BlockMean(ushort[] plane, int planeWidth, int planeHeight, double x, double y, double halfBlockX, double halfBlockY)
        {
            int x0 = Math.Max(0, (int)Math.Round(x - halfBlockX));
            int x1 = Math.Min(planeWidth - 1, (int)Math.Round(x + halfBlockX));
            int y0 = Math.Max(0, (int)Math.Round(y - halfBlockY));
            int y1 = Math.Min(planeHeight - 1, (int)Math.Round(y + halfBlockY));

            double sum = 0;
            for (int yy = y0; yy <= y1; yy++)
            {
                for (int xx = x0; xx <= x1; xx++)
                {
                    sum += plane[yy * planeWidth + xx];
                }
            }
            return sum / ((x1 - x0 + 1) * (y1 - y0 + 1));
        }

        private void ReleaseTables()
        {
            // After disposal all four tables are null, so later element access throws
            // NullReferenceException.
            r_gainf = null;
            gr_gainf = null;
            gb_gainf = null;
            b_gainf = null;
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                ReleaseTables();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
