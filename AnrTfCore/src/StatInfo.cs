/*
 * Holds statistics results. StatInfo stores small- and large-window min, max and median, the Y, U
 * and V averages, an enabled flag and a POI. StatRes computes min, max, median and average, either
 * from a list of ints or from a window of pixels in a channel with the window's center pixel left
 * out. StatResYUV groups three StatRes.
 */
using DataModel.ISPCode;
using System;
using System.Collections.Generic;
using System.Linq;

namespace AnrTfCore
{
    public class StatInfo
    {

        public float MinSmall { get; }
        public float MaxSmall { get; }
        public float MedianSmall { get; }

        public float MinLarge { get; }
        public float MaxLarge { get; }
        public float MedianLarge { get; }

        public float YAverage { get; }
        public float UAverage { get; }
        public float VAverage { get; }

        public bool Enabled { get; set; }
        public POI Poi { get; }

        public StatInfo(float minSmall, float maxSmall, float medianSmall, float minLarge, float maxLarge, float medianLarge, float yAverage, float uAverage, float vAverage, bool enabled, POI poi)
        {
            MinSmall = minSmall;
            MaxSmall = maxSmall;
            MedianSmall = medianSmall;

            MinLarge = minLarge;
            MaxLarge = maxLarge;
            MedianLarge = medianLarge;

            YAverage = yAverage;
            UAverage = uAverage;
            VAverage = vAverage;

            Enabled = enabled;
            Poi = poi;
        }

        /// <summary>
        /// A field value of -1 means unset. The result is valid when any of the nine fields differs
        /// from -1.
        /// </summary>
        public bool IsValid { get { return MinSmall != -1 || MaxSmall != -1 || MedianSmall != -1 || MinLarge != -1 || MaxLarge != -1 || MedianLarge != -1 || YAverage != -1 || UAverage != -1 || VAverage !=-1; } }

        public override string ToString()
        {
            return "{ MinSmall: " + MinSmall + ", MaxSmall: " + MaxSmall + ", MedianSmall: " + MedianSmall + ", MinLarge: " + MinLarge + ", MaxLarge: " + MaxLarge + 
                ", MedianLarge: " + MedianLarge  + ", YAVG: " + YAverage + ", UAVG: " + UAverage + ", VAVG: " + VAverage + ", Enabled: " + Enabled + ", " + Poi + "}";
        }
    }

    public class StatRes
    {
        public int Min { get; }
        public int Max { get; }
        public int Median { get; }
        public int Avg { get; }

        /// <summary>
        /// Sorts the caller's list in place. An empty list throws. An odd count assigns Median and
        /// then throws, so only even counts finish. Median is the integer mean of the two middle
        /// items, so [1,3,4,8] gives (3+4)/2 = 3, and Avg copies Median.
        /// </summary>
        public StatRes(List<int> filteredList)
        {
            int count = filteredList.Count;
            if (count == 0)
                throw new Exception("CalcStatistcs: filteredList is empty");
            filteredList.Sort();
            Min = filteredList[0];
            Max = filteredList.Last();
            if (count % 2 == 1)
            {
                Median = filteredList[count / 2];
                throw new Exception("CalcStatistcs: num of indeces should be even");
            }
            else
            {
                int lowerMiddle = filteredList[(count / 2) - 1];
                int upperMiddle = filteredList[count / 2];
                Median = (lowerMiddle + upperMiddle) / 2;
            }
            Avg = Median;
        }

        /// <summary>
        /// Walks rows Top to Bottom and columns Left to Right, both inclusive, with l holding the
        /// row start i*width. The pixel at (window.X, window.Y) is skipped. A window holding only
        /// that pixel leaves the list empty, so list[0] throws.
        /// </summary>
        public StatRes(ushort[] channel, POI window, int width)
        {
            List<short> list = new List<short>();
            int sum = 0;

            for (int i = window.Top, l = window.Top * width; i <= window.Bottom; i++, l += width)
            {
                for (int j = window.Left; j <= window.Right; j++)
                {
                    if (j != window.X || i != window.Y)
                    {
                        int ind = l + j;
                        short pixel = (short)channel[ind];
                        list.Add(pixel);
                        sum += pixel;
                    }
                }
            }

            list.Sort();
            Min = list[0];
            Max = list[list.Count - 1];
            // Takes the lower-middle element: a 3x3 window without its center has 8 values, so
            // this reads index 3, the fourth smallest. Avg uses integer division, so the remainder
            // is dropped.
            Median = list[(list.Count / 2) - 1];
            Avg = sum / list.Count;
        }

        public override string ToString()
        {
            // Ends with a newline so consecutive results print one per line.
            return string.Format("Min: {0}, Max: {1}, Median: {2}, Avg: {3}\n", Min, Max, Median, Avg);
        }
    }

    /// <summary>
    /// The three fields start as null and must be assigned by the caller.
    /// </summary>
    public class StatResYUV
    {
        public StatRes YDeriv;
        public StatRes UDeriv;
        public StatRes VDeriv;
    }
}
