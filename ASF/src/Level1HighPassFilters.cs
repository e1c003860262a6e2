/*
 * Supplies three fixed ten-value kernels that the kernel generator loads into its sliders when
 * Thin, Mid or Thick is chosen. Each getter builds a new array on every read, so a caller can
 * change the returned values without affecting later reads or the other kernels.
 */
namespace ASF
{

    internal static class Level1HighPassFilters
    {
        /// <summary>
        /// Level1 Thin Kernel values
        /// </summary>
        public static int[] ThinKernel
        {
            get
            {
                // Ten entries, one per slider in kernel0 to kernel9 order. Here only the last
                // entry is positive, while Mid and Thick also have a positive ninth entry.
                return new int[]
                {
                    0, 
                    0, 
                    0, 
                    -1, 
                    -2, 
                    -25, 
                    -86, 
                    -173, 
                    -180, 
                    1968,
                };
            }
        }

        /// <summary>
        /// Level1 Mid Kernel values
        /// </summary>
        public static int[] MidKernel
        {
            get
            {
                // Returned fresh on every read, like the other two kernels, so a caller's edits
                // never leak back.
                return new int[]
                {
                    0,
                    0,
                    -3,
                    -5,
                    -10,
                    -57,
                    -106,
                    -132,
                    65,
                    1232,
                };
            }
        }

        /// <summary>
        /// Level1 Thick Kernel values
        /// </summary>
        public static int[] ThickKernel
        {
            get
            {
                // The last entry is the smallest of the three kernels' final values, and the
                // earlier entries spread further from zero.
                return new int[]
                {
                    0,
                    -2,
                    -9,
                    -15,
                    -22,
                    -67,
                    -89,
                    -46,
                    144,
                    736,
                };
            }
        }
    }
}
