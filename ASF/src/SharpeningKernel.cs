/*
 * Turns a single sigma into a ten-value integer sharpening kernel. It first builds a 7x7 grid of
 * weights that fall off with distance from the centre, then makes the grid sum to zero with a
 * positive centre. Two fixed tables reduce the grid to a response total, which sets the scale
 * together with the centre value. The grid is then rounded to integers, the centre is corrected so
 * the integer sum is zero again, and ten values are kept that describe the whole grid by its
 * symmetry. A single shared, stateless instance serves all callers.
 */
namespace ASF
{
    #region Using Directives

    using System;

    #endregion

    /// <summary>
    /// This class abstarcts the kernel
    /// generation functionality
    /// </summary>
    public sealed class SharpeningKernel
    {
        /// <summary>
        /// Created once when the type is first used. Generate keeps no state, so sharing it is
        /// harmless.
        /// </summary>
        static SharpeningKernel m_SharpenKernel = new SharpeningKernel();

        /// <summary>
        /// Disable constructor
        /// </summary>
        private SharpeningKernel()
        {
        }

        public static SharpeningKernel Instance
        {
            get
            {
                return m_SharpenKernel;
            }
        }

        /// <summary>
        /// This function generates custom sharpening kernel
        /// </summary>
        /// <param name="sigma">Standard deviation parameter</param>
        public int[] Generate(double sigma)
        {
            // Row-major 7x7 grid: index = row*7 + col, so index 24 is the centre (row 3, col 3).
            double[] fltKernel = new double[49];
            for (int Line = -3; Line < 4; Line++)
            {
                for (int Pixel = -3; Pixel < 4; Pixel++)
                {
                    // The weight is exp(-distance/sigma). With sigma = 1, the centre gets 1, a
                    // direct neighbour exp(-1) ≈ 0.368, and a corner (distance √18 ≈ 4.24) about
                    // 0.014. A larger sigma flattens the falloff. A sigma of 0 makes the centre
                    // exp(NaN), which carries NaN into every later sum.
                    fltKernel[(Line + 3) * 7 + Pixel + 3] = Math.Exp((-Math.Sqrt(Line * Line + Pixel * Pixel) / sigma));
                }
            }

            double sum = 0;
            for (int Line = 0; Line < 7; Line++)
            {
                for (int Pixel = 0; Pixel < 7; Pixel++)
                {
                    sum += fltKernel[Line * 7 + Pixel];
                }
            }

            for (int Line = 0; Line < 7; Line++)
            {
                for (int Pixel = 0; Pixel < 7; Pixel++)
                {
                    // Dividing by the sum and negating makes the 49 weights add up to exactly -1.
                    fltKernel[Line * 7 + Pixel] = -fltKernel[Line * 7 + Pixel] / sum;
                }
            }

            // Adding 1 at the centre raises the total from -1 to 0, so the grid passes no flat
            // signal. The centre becomes 1 minus its own share, which is positive.
            fltKernel[24] = 1 + fltKernel[24];

            double[] lumaTbl = new double[] { 1.0, 0.6235, -0.2225, -0.901, -0.901, -0.2225, 0.6235 };
            double[] chromaTbl = new double[] { 0.0, -0.7818, -0.9749, -0.4339,  0.4339,  0.9749,  0.7818 };

            double[] fltLumaWeights = new double[7];

            for (int Pixel = 0; Pixel < 7; Pixel++)
            {
                for (int Line = 0; Line < 7; Line++)
                {
                    // Column sums weighted by lumaTbl along the rows. Weighting them again by
                    // lumaTbl along the columns below gives Σ kernel[r,c]·lumaTbl[r]·lumaTbl[c].
                    fltLumaWeights[Pixel] += fltKernel[Line * 7 + Pixel] * lumaTbl[Line];
                }
            }

            double[] fltChromaWeights = new double[7];

            for (int Pixel = 0; Pixel < 7; Pixel++)
            {
                for (int Line = 0; Line < 7; Line++)
                {
                    // The same row-then-column weighting as for luma, using chromaTbl on both
                    // axes.
                    fltChromaWeights[Pixel] += fltKernel[Line * 7 + Pixel] * chromaTbl[Line];
                }
            }

            double fLumaTot = 0;
            for (int Pixel = 0; Pixel < 7; Pixel++)
            {
                fLumaTot += fltLumaWeights[Pixel] * lumaTbl[Pixel];
            }

            double fChromaTot = 0;
            for (int Pixel = 0; Pixel < 7; Pixel++)
            {
                fChromaTot += fltChromaWeights[Pixel] * chromaTbl[Pixel];
            }

            // The branch below picks the smaller of A = 768/(fLumaTot + fChromaTot) and B =
            // 2000/centre. For example, with A = 1000 and B = 1500, fDenom is -500, so fNumer
            // becomes 1000.
            double fDenom = 768 / (fLumaTot + fChromaTot) - 2000 / fltKernel[24];

            double fNumer = 0;
            if (fDenom >= 0)
            {
                fNumer = 2000 / fltKernel[24];
            }
            else
            {
                fNumer = 768 / (fLumaTot + fChromaTot);
            }


            for (int Line = 0; Line < 7; Line++)
            {
                for (int Pixel = 0; Pixel < 7; Pixel++)
                {
                    // Every weight is scaled by the same factor, so the zero sum and the symmetry
                    // are kept.
                    fltKernel[Line * 7 + Pixel] = fltKernel[Line * 7 + Pixel] * fNumer;
                }
            }

            int[] intKernel = new int[49];
            for (int Line = 0; Line < 7; Line++)
            {
                for (int Pixel = 0; Pixel < 7; Pixel++)
                {
                    if (fltKernel[Line * 7 + Pixel] >= 0)
                    {
                        // Rounds half away from zero: 2.5 becomes 3 and -2.5 becomes -3, so the
                        // mirror-image entries round alike.
                        intKernel[Line * 7 + Pixel] = (int)(fltKernel[Line * 7 + Pixel] + 0.5);
                    }
                    else
                    {
                        intKernel[Line * 7 + Pixel] = (int)(fltKernel[Line * 7 + Pixel] - 0.5);
                    }
                }
            }

            int nTot = 0;
            for (int Line = 0; Line < 7; Line++)
            {
                for (int Pixel = 0; Pixel < 7; Pixel++)
                {
                    nTot += intKernel[Line * 7 + Pixel];
                }
            }

            // Rounding can leave a non-zero integer total. Subtracting that total from the centre
            // restores a sum of 0; for example, a total of +3 lowers the centre by 3.
            intKernel[24] = intKernel[24] - nTot;

            // Weights depend only on distance, so the grid is symmetric under flips and
            // transposition. These ten positions (row r, col c with r ≤ c ≤ 3: row 0 cols 0–3, row
            // 1 cols 1–3, row 2 cols 2–3, and the centre) cover every distinct value. The centre
            // comes last.
            int[] KernelValues = new int[] 
            {
                intKernel[0],
                intKernel[1],
                intKernel[2],
                intKernel[3],
                intKernel[8],
                intKernel[9],
                intKernel[10],
                intKernel[16],
                intKernel[17],
                intKernel[24],
            };

            return KernelValues;
        }
    }
}
