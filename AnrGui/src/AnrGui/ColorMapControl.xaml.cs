/*
 * Renders a square colour plane at one fixed luma and outlines a region on it in white. The five
 * interface properties only store values and draw nothing; redraw must be called to rebuild the
 * canvas from them. Each redraw clears the canvas, fills a bitmap pixel by pixel with a
 * YCbCr-to-RGB conversion, and overlays either two radial lines or two circles.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace AnrGui
{
    /// <summary>
    /// Interaction logic for ColorMapControl.xaml
    /// </summary>
    public partial class ColorMapControl : UserControl, IColorMap
    {
        private byte m_Y = 128;
        private double m_angleStart;
        private double m_angleEnd;
        private double m_radiusStart;
        private double m_radiusEnd;

        public ColorMapControl()
        {
            InitializeComponent();
        }

        #region Set parameters
        private void SetLuma(byte val)
        {
            m_Y = val;
        }

        private void SetAngle(double start, double end)
        {
            m_angleStart = start;
            m_angleEnd = end;
        }

        private void SetRadius(double start, double end)
        {
            m_radiusStart = start;
            m_radiusEnd = end;
        }
        #endregion

        #region Interface implementation
        public byte LUMA
        {
            get { return m_Y; }
            set { SetLuma(value); }
        }

        /// <summary>
        /// Each angle and radius setter passes the other end's current value, so setting one end
        /// never changes the other.
        /// </summary>
        public double ANGLE_START
        {
            get { return m_angleStart; }
            set { SetAngle(value, m_angleEnd); }
        }

        public double ANGLE_END
        {
            get { return m_angleEnd; }
            set { SetAngle(m_angleStart, value); }
        }

        public double RADIUS_START
        {
            get { return m_radiusStart; }
            set { SetRadius(value, m_radiusEnd); }
        }

        public double RADIUS_END
        {
            get { return m_radiusEnd; }
            set { SetRadius(m_radiusStart, value); }
        }
        #endregion
        /// <summary>
        /// Clamps to 0..255 before narrowing, so out-of-range conversion results saturate instead
        /// of wrapping.
        /// </summary>
        private byte clip(int val)
        {
            int num = Math.Min(255, Math.Max(0, val));
            return (byte)num;
        }
        public void redraw()
        {
            // The plane's side is the canvas height divided by 1.2, used for both width and
            // height, and the margins centre it; a 600-pixel-high canvas gives a 500-pixel square
            // with 50 pixels above and below.
            int sz = (int)(MainCanvas.ActualHeight / 1.2);
            int sizeH, sizeW, topMrg, leftMrg;
            double x, y, height, width;

            height = width = sizeH = sizeW = sz;
            topMrg = (int)(MainCanvas.ActualHeight - sizeH) / 2;
            leftMrg = (int)(MainCanvas.ActualWidth - sizeW) / 2;
            y = MainCanvas.ActualHeight / 2;
            x = MainCanvas.ActualWidth / 2;
            MainCanvas.Children.Clear();

            byte[] data = new byte[sizeW * sizeH * 3];
            // redraw colormap
            for (int i = 0; i < sizeH; i++)
                for (int j = 0; j < sizeW; j++)
                {
                    // Rows run cb from 255 at the top toward 0, and columns run cr from 0 at the
                    // left toward 255.
                    byte cb = (byte)((1-((double)i / (double)sizeH)) * 255.0);
                    byte cr = (byte)(((double)j / (double)sizeW)     * 255.0);
                    byte luma = m_Y;
                    int c = luma - 16;
                    int d = cr - 128;
                    int e = cb - 128;

                    // Fixed-point conversion scaled by 256; with luma 128, the top-left pixel (cb
                    // 255, cr 0) gives c 112, d -128, e 127, so R = 85447 >> 8 = 333, clipped to
                    // 255, G = 19888 >> 8 = 77, and B = -32544 >> 8 = -128, clipped to 0.
                    var R = clip((298 * c + 409 * e + 128) >> 8);
                    var G = clip((298 * c - 100 * d - 208 * e + 128) >> 8);
                    var B = clip((298 * c + 516 * d + 128) >> 8);

                    data[i*sizeW*3+j*3] = R;
                    data[i*sizeW*3+j*3+1] = G;
                    data[i*sizeW*3+j*3+2] = B;
                }
            // draw lines
            BitmapSource bitmap = BitmapSource.Create(sizeW, sizeH, 96, 96, PixelFormats.Rgb24, null, data, sizeW * 3);
            DrawingVisual drawingVisual = new DrawingVisual();

            using (DrawingContext drawingContext = drawingVisual.RenderOpen())
            {
                // The clip keeps lines and circles longer than the plane inside its square.
                drawingContext.PushClip(new RectangleGeometry(new Rect(0, 0, sizeW, sizeH)));
                var end = m_angleEnd > m_angleStart ? m_angleEnd : (m_angleEnd + 360);
                // Degrees become radians, and negating them in Cos and Sin flips the y term so
                // angles grow counter-clockwise on screen; 90 degrees with radii 10 and 50 draws a
                // line from 10 to 50 pixels straight above the centre.
                var sA = m_angleStart * Math.PI / 180;
                var eA = m_angleEnd * Math.PI / 180;
                var pen = new Pen(Brushes.White, 1);
                // img
                drawingContext.DrawImage(bitmap, new Rect(0, 0, sizeW, sizeH));
                // Ends equal modulo 360 mean a full turn, so two circles are drawn at the radii
                // instead of two lines; since % keeps the sign, -90 and 270 do not count as equal.
                if (m_angleStart % 360 == m_angleEnd % 360)
                {
                    drawingContext.DrawEllipse(null, pen, new System.Windows.Point(sizeW / 2, sizeH / 2), RADIUS_START, RADIUS_START);
                    drawingContext.DrawEllipse(null, pen, new System.Windows.Point(sizeW / 2, sizeH / 2), RADIUS_END, RADIUS_END);
                }
                else
                {
                    drawingContext.DrawLine(pen, new System.Windows.Point(sizeW / 2 + Math.Cos(-sA) * RADIUS_START, sizeH / 2 + Math.Sin(-sA) * RADIUS_START), new System.Windows.Point(sizeW / 2 + Math.Cos(-sA) * RADIUS_END, sizeH / 2 + Math.Sin(-sA) * RADIUS_END));
                    drawingContext.DrawLine(pen, new System.Windows.Point(sizeW / 2 + Math.Cos(-eA) * RADIUS_START, sizeH / 2 + Math.Sin(-eA) * RADIUS_START), new System.Windows.Point(sizeW / 2 + Math.Cos(-eA) * RADIUS_END, sizeH / 2 + Math.Sin(-eA) * RADIUS_END));
                }
                drawingContext.Pop();
            }

            // img
            var tmp = new System.Windows.Controls.Image();

            tmp.Source = new DrawingImage(drawingVisual.Drawing);

            System.Windows.Controls.Canvas.SetLeft(tmp, leftMrg);
            System.Windows.Controls.Canvas.SetTop(tmp, topMrg);

            MainCanvas.Children.Add(tmp);
        }
    }
}
