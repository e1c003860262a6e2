// Stand-in for the outside pedestal calibration library PedestalCPP (a native C++ wrapper with no
// source) that Pedestal calls on dark images. This stand-in measures each channel's black
// level around the nodes of an NX x NY mesh: a node's level is the rounded mean of the block of
// samples around it. The mesh is the project's own mesh layout (17 x 13 nodes, as the LSC
// tables and RolloffCPP), since the real library's grid is not in the source.
using System;

namespace PedestalCPP
{
    public class PedestalCPP
    {
        // Columns and rows of the mesh; the tables hold NX * NY nodes, row by row from the
        // top-left corner, spread evenly from edge to edge of the image.
        public const int NX = 17;
        public const int NY = 13;

        public ushort[] r_data;
        public ushort[] gr_data;
        public ushort[] gb_data;
        public ushort[] b_data;

        public PedestalCPP()
        {
            r_data = new ushort[NX * NY];
            gr_data = new ushort[NX * NY];
            gb_data = new ushort[NX * NY];
            b_data = new ushort[NX * NY];
        }

        /// <summary>
        /// The four planes are the quarter-size channel planes of a Bayer frame of width by height
        /// (each plane width / 2 by height / 2).
        /// </summary>
        public void Calculate_Pedestal(ushort[] r, ushort[] gr, ushort[] gb, ushort[] b, int width, int height)
        {
            MeasureChannel(r, r_data, width / 2, height / 2);
            MeasureChannel(gr, gr_data, width / 2, height / 2);
            MeasureChannel(gb, gb_data, width / 2, height / 2);
            MeasureChannel(b, b_data, width / 2, height / 2);
        }

        private static void MeasureChannel(ushort[] plane, ushort[] level, int planeWidth, int planeHeight)
        {
            if (plane == null || planeWidth <= 0 || planeHeight <= 0 || plane.Length < planeWidth * planeHeight)
            {
                return;
            }

            double halfBlockX = planeWidth / (2.0 * (NX - 1));
            double halfBlockY = planeHeight / (2.0 * (NY - 1));

            for (int i = 0; i < NY; i++)
            {
                for (int j = 0; j < NX; j++)
                {
                    double x = j * (planeWidth - 1) / (double)(NX - 1);
                    double y = i * (planeHeight - 1) / (double)(NY - 1);

                    int x0 = Math.Max(0, (int)Math.Floor(x - halfBlockX));
                    int x1 = Math.Min(planeWidth - 1, (int)Math.Ceiling(x + halfBlockX));
                    int y0 = Math.Max(0, (int)Math.Floor(y - halfBlockY));
                    int y1 = Math.Min(planeHeight - 1, (int)Math.Ceiling(y + halfBlockY));

                    double sum = 0;
                    long count = 0;
                    for (int py = y0; py <= y1; py++)
                    {
                        for (int px = x0; px <= x1; px++)
                        {
                            sum += plane[py * planeWidth + px];
                            count++;
                        }
                    }

                    level[i * NX + j] = (ushort)Math.Round(sum / count);
                }
            }
        }
    }
}
