/*
 * Declares nested helper types for the image view control: a class that precomputes indices of key
 * cells in a grid, delegates for the drop, pixel-stats and image-loaded events, and an enum of
 * mouse-drag modes.
 */
using Microsoft.Win32;
using RALNOZA.WPF.Controls;
using System.Windows;
using System.Windows.Controls;

namespace RalnoZa
{
    /// <summary>
    /// Interaction logic for ImageViewControl.xaml
    /// </summary>
    public partial class ImageViewControl : UserControl, IImageViewer
    {
        /// <summary>
        /// Stores row-major indices (row * Width + column) of the four corners, the two middle
        /// cells of each edge and the four center cells of a Width by Height grid.
        /// </summary>
        private class MacbethMovePoints
        {
            public int Width;
            public int Height;
            public int Count;
            public int UL;
            public int UR;
            public int LR;
            public int LL;
            public int T1;
            public int T2;
            public int L1;
            public int L2;
            public int R1;
            public int R2;
            public int B1;
            public int B2;
            public int C1;
            public int C2;
            public int C3;
            public int C4;

            public MacbethMovePoints(int width, int height)
            {
                Width = width;
                Height = height;
                Count = width * height;
                int l = width - 1;
                int h = height - 1;
                UL = 0;
                UR = l;
                LL = h * width;
                LR = Count - 1;
                // T1 and T2 are the two middle columns; for width 6 they are 2 and 3, and for odd
                // width 5 they are 1 and 2.
                T1 = width / 2 - 1;
                T2 = T1 + 1;
                L1 = (height / 2 - 1) * width;
                L2 = L1 + width;
                R1 = L1 + l;
                R2 = L2 + l;
                B1 = LL + T1;
                B2 = B1 + 1;
                // For a 6 by 4 grid, L1 is 6 and L2 is 12, so C1 to C4 are 8, 9, 14 and 15.
                C1 = L1 + T1;
                C2 = C1 + 1;
                C3 = L2 + T1;
                C4 = C3 + 1;
            }
        }

        public delegate void ImageDropEventHandler(object sender, string file, DockingManager.Location locaiton);

        /// <summary>
        /// The handler receives a point and must assign the Y, Cb and Cr values and both extra
        /// strings.
        /// </summary>
        public delegate void ShowPixelStatsEventHandler(System.Windows.Point point, out double y, out double cb, out double cr, out string extraData1, out string extraData2);
        public delegate void ImageLoadedEventHandler(object sender);

        private enum MouseMoveAction
        {
            None,
            Panning,
            Changing,
            Selecting,
            Adding,
            Cropping,
            CroppingResize,
            CroppingMove
        }
    }
}
