/*
 * Holds one decoded trace as a 2D plane per label, each indexed [y, x]. It offers lookups by label
 * index or name, whole planes, and jet-coloured heatmaps that use the Max and Min extensions
 * below.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using AnrGui.CNR;

namespace AnrGui.Traces
{
    internal class Trace
    {
        private readonly int[][,] m_trace;

        public Trace(string name, int[][,] trace, string[] labels)
        {
            Name = name;
            m_trace = trace;
            Labels = labels;
        }




        public string Name { get; private set; }


        public string[] Labels { get; private set; }
        /// <summary>
        /// Get the value of the given trace in the given label name
        /// </summary>
        /// <param name="element">The element</param>
        /// <param name="x">X index with in m_Trace</param>
        /// <param name="y">Y index with in m_Trace</param>
        public int ValueAt(int element, int x, int y)
        {
            // Callers pass x then y, but planes are stored row first, hence the swapped order.
            return m_trace[element][y, x];
        }
        public int ValueAt(string label, int x, int y)
        {
            // An unknown label gives index -1, so the array access throws
            // IndexOutOfRangeException.
            return ValueAt(Array.IndexOf(Labels, label), x, y);
        }
        public Dictionary<string, int> ValuesAt(int x, int y)
        {
            Dictionary<string, int> res = new Dictionary<string, int>();
            foreach (string label in Labels)
            {
                res[label] = ValueAt(label, x, y);
            }
            return res;
        }

        public int[,] ValuesFor(int element)
        {
            // Returns the stored plane itself, so changes made by the caller show in this trace.
            return m_trace[element];
        }
        public int[,] ValuesFor(string label)
        {
            return ValuesFor(Array.IndexOf(Labels, label));
        }

        public BitmapSource GetHeatmap(int element)
        {
            int[,] data = m_trace[element];
            int width = data.GetLength(1);
            int height = data.GetLength(0);
            byte[] colours = new byte[width * height * 3];
            // Values are scaled so min maps to 0 and max to 1, and that fraction times 255 picks
            // an entry of each jet table. With min 0 and max 40, a value of 20 gives 0.5 and entry
            // 127; a flat plane uses entry 0 everywhere.
            int max = data.Max();
            int min = data.Min();
            int range = max - min;
            for (int y = 0; y < height; y++)
            {
                for (int x = 0; x < width; x++)
                {
                    int value = data[y, x];
                    double val = range == 0 ? 0 : (double)(value - min) / range;
                    colours[(y * width + x) * 3 + 0] = (byte)(ColorMap.JetRed[(int)(val * 255)] * 255);
                    colours[(y * width + x) * 3 + 1] = (byte)(ColorMap.JetGreen[(int)(val * 255)] * 255);
                    colours[(y * width + x) * 3 + 2] = (byte)(ColorMap.JetBlue[(int)(val * 255)] * 255);
                }
            }
            // Three bytes per pixel in red, green, blue order, so the stride is width times 3.
            return BitmapSource.Create(width, height, 96, 96, PixelFormats.Rgb24, null, colours, width * 3);
        }

        public BitmapSource GetHeatmap(string label)
        {
            return GetHeatmap(Array.IndexOf(Labels, label));
        }
    }



    internal static class ArrayExtension
    {
        public static int Max(this int[,] arr)
        {
            // Starts from 0, so the result is never below 0: an array of -5 and -2 gives 0.
            int max = 0;
            for (int i = 0; i < arr.GetLength(0); i++)
            {
                for (int j = 0; j < arr.GetLength(1); j++)
                {
                    if (arr[i, j] > max)
                    {
                        max = arr[i, j];
                    }
                }
            }
            return max;
        }
        public static int Min(this int[,] arr)
        {
            // Likewise never above 0. For values 10 to 30 the heatmap's minimum is therefore 0,
            // and 20 maps to about 0.67.
            int min = 0;
            for (int i = 0; i < arr.GetLength(0); i++)
            {
                for (int j = 0; j < arr.GetLength(1); j++)
                {
                    if (arr[i, j] < min)
                    {
                        min = arr[i, j];
                    }
                }
            }
            return min;
        }
    }

}
