/*
 * Collects WPF and GDI+ helpers: file-overwrite prompts, bitmap drawing of a hue wheel and of a
 * YCbCr colour plane, and handing GDI+ bitmaps to WPF as BitmapSource. It also holds small
 * geometry helpers and conversions among QCColor, System.Drawing.Color, WPF Color and HSVColor.
 * OverwriteCheck implements IOverwriteCheck by normalising the button set and delegating to
 * OkToWriteFile, which prompts through Message.Show. DrawColorWheel combines GetCircle,
 * HSVColorToPointF, HSVColorToDrawingColor and GetRectangle into one picture.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.IO;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Media;
using System.Windows.Interop;
using System.Windows.Media.Imaging;
using System.Runtime.InteropServices;

namespace RalnoZa
{
    public class WPFUtilities : IOverwriteCheck
    {
        /// <summary>
        /// Only OKCancel and YesNo pass through unchanged, so a request for a plain OK button
        /// becomes YesNoCancel.
        /// </summary>
        public MessageResultType OverwriteCheck(string file, MessageButtonTypes type)
        {
            MessageButtonTypes msgType = MessageButtonTypes.YesNoCancel;

            switch (type)
            {
                case MessageButtonTypes.OKCancel:
                    msgType = MessageButtonTypes.OKCancel;
                    break;
                case MessageButtonTypes.YesNo:
                    msgType = MessageButtonTypes.YesNo;
                    break;
                default:
                    msgType = MessageButtonTypes.YesNoCancel;
                    break;
            }

            MessageResultType overwrite;

            // Any answer other than OK, Yes or No is reported as Cancel.
            switch(OkToWriteFile(file, msgType))
            {
                case MessageResultType.OK:
                    overwrite = MessageResultType.OK;
                    break;
                case MessageResultType.Yes:
                    overwrite = MessageResultType.Yes;
                    break;
                case MessageResultType.No:
                    overwrite = MessageResultType.No;
                    break;
                default:
                    overwrite = MessageResultType.Cancel;
                    break;
            }

            return overwrite;
        }
        /// <summary>
        /// Returns Yes without asking when the file does not exist, so callers can treat Yes or OK
        /// as permission to write.
        /// </summary>
        public static MessageResultType OkToWriteFile(string file, MessageButtonTypes type)
        {
            MessageResultType value = MessageResultType.Yes;


            if (File.Exists(file))
                value = RalnoZa.Message.Show("The file " + file + " exists, ovewrite?", "File exists", type, MessageType.Warning);

            return value;
        }

        const float ZEROPLUS = 1e-8f;            /* A small positive number (just above zero) to prevent results just at zero becoming zero later */
        const float ONEMINUS = 1.0F - 1e-8F;


        /// <summary>
        /// Samples 120 hues in 3-degree steps at full saturation and value, placed on a circle
        /// inset 12 pixels from the bitmap edges. A PathGradientBrush blends those edge colours
        /// toward white at the circle's centre. The disc is filled inside GetRectangle's square,
        /// whose side is min(width, height) and which is grown by inflate on every side. With
        /// hollowCircleSize above zero, an inner disc shrunk by that many pixels on each side is
        /// painted over in the background colour.
        /// </summary>
        public static Bitmap DrawColorWheel(int width, int height, int inflate, int hollowCircleSize = 0, System.Windows.Media.Brush background=null)
        {
            Bitmap buffer = new Bitmap(width, height);
            Graphics g = Graphics.FromImage(buffer);
            // Create a screen-size circle in the center of the screen
            CircleF circle = GetCircle(width, height);

            
            List<PointF> points = new List<PointF>();
            List<System.Drawing.Color> colors = new List<System.Drawing.Color>();
            for (double hue = 0; hue < 360.0d; hue += 3.0d)
            {
                HSVColor hsv = new HSVColor(hue, 1.0d, 1.0d, true);    

                // A fresh circle is passed on each call, so the radius scaling inside
                // HSVColorToPointF never touches the circle used for the centre point.
                points.Add(HSVColorToPointF(hsv, GetCircle(width, height)));
                colors.Add(HSVColorToDrawingColor(hsv));
            }

            if (points.Count > 0 && colors.Count > 0)
            {
                System.Drawing.Rectangle rect = GetRectangle(width, height, inflate, inflate);
                
                PathGradientBrush pathBrush = new PathGradientBrush(points.ToArray());
                pathBrush.CenterColor = System.Drawing.Color.White;
                pathBrush.CenterPoint = new PointF(circle.X, circle.Y);

                pathBrush.SurroundColors = colors.ToArray();


                g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.None;
                // A pie sweeping the full 360 degrees draws a complete filled disc bounded by
                // rect.
                g.FillPie(pathBrush, rect, 0, 360.0F);
                g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                System.Drawing.Pen pen = new System.Drawing.Pen(System.Drawing.Color.Transparent, 3.0f);

                g.DrawEllipse(pen, rect);

                if (hollowCircleSize > 0)
                {
                    // Negative inflation shrinks the rectangle on every side, e.g. a 200x200
                    // square at the origin with 30 becomes 140x140 at (30,30).
                    rect.Inflate(-1 * hollowCircleSize, -1 * hollowCircleSize);

                    System.Drawing.Color bkgrnd = System.Drawing.SystemColors.Control;

                    if((background is SolidColorBrush))
                    {
                        SolidColorBrush back = background as SolidColorBrush;
                        // Only RGB is copied, so the hollow centre is painted opaque even if the
                        // brush is translucent. Brushes that are not solid keep the system control
                        // colour.
                        bkgrnd = System.Drawing.Color.FromArgb(back.Color.R, back.Color.G, back.Color.B);
                    }

                    SolidBrush backgroundColor = new SolidBrush(bkgrnd);
                    g.FillEllipse(backgroundColor, rect);
                   
                }
            }

            return buffer;
        }

        /// <summary>
        /// Clamps value into [min, max] in place.
        /// </summary>
        private static void Cap(ref double value, double min, double max)
        {
            if (value < min)
                value = min;

            if (value > max)
                value = max;
        }

        /// <summary>
        /// A row-major 3x3 matrix, one row each for R, G and B, with columns that multiply Y,
        /// Cb-128 and Cr-128. The coefficients are the full-range JPEG-style YCbCr-to-RGB ones.
        /// </summary>
        private static double[] YCbCr2RGBMatrix = new double[] { 1.0,        0.0,      1.402,
                                                              1.0,    -0.34414, -0.71414,
                                                              1.0,      1.772,      0.0    
    																	};

        /// <summary>
        /// Example: y=128, cb=128, cr=255 gives r=128+1.402*127≈306, capped to 255,
        /// g≈128-0.71414*127≈37.3, and b=128.
        /// </summary>
        public static void YCbCr2RGB(double y, double cb, double cr, out double r, out double g, out double b)
        {            
            // Elements 1 and 8 are zero, so the unused Cb term for R and Cr term for B are left
            // out of the sums.
            b = YCbCr2RGBMatrix[6] * y + YCbCr2RGBMatrix[7] * (cb - 128.0);
            g = YCbCr2RGBMatrix[3] * y + YCbCr2RGBMatrix[4] * (cb - 128.0) + YCbCr2RGBMatrix[5] * (cr - 128.0);
            r = YCbCr2RGBMatrix[0] * y + YCbCr2RGBMatrix[2] * (cr - 128.0);

            Cap(ref b, 0, 255.0);
            Cap(ref g, 0, 255.0);
            Cap(ref r, 0, 255.0);
        }

        /// <summary>
        /// Draws the Cb-Cr plane at a fixed luma, with Cb rising up the bitmap and Cr rising to the
        /// right. Steps are 256 divided by the size, so a height of 256 covers Cb values 0 through
        /// 255.
        /// </summary>
        public static Bitmap DrawColorRectangle(int width, int height, byte luma, bool drawAxis)    
        {
            Bitmap buffer = new Bitmap(width, height);
            Graphics g = Graphics.FromImage(buffer);
            double cbStep = ((double)(256.0)) / height;
            double crStep = ((double)(256.0)) / width;

            for (int i = 0; i < height; i++)
            {
                for (int j = 0; j < width; j++)
                {
                    double r, g1, b1;
                    YCbCr2RGB(luma, (double)(i * cbStep), (double)(j * crStep), out r, out g1, out b1);
                    // Rows are flipped so that i=0, the lowest Cb, lands on the bottom row.
                    // Clamping in YCbCr2RGB keeps the truncated channels within the 0 to 255 range
                    // FromArgb accepts.
                    buffer.SetPixel(j, height - 1 - i, System.Drawing.Color.FromArgb((int)r, (int)g1, (int)b1));
                }
            }

            // The axes are two pixels thick, at height/2-1 and height/2 and at width/2-1 and
            // width/2. For even sizes they straddle the neutral lines Cb=128 and Cr=128.
            if (drawAxis)
            {
                //Draw the axis
                for (int j = 0; j < width; j++)
                {
                    buffer.SetPixel(j, height / 2, System.Drawing.Color.Black);
                    buffer.SetPixel(j, (height / 2) - 1, System.Drawing.Color.Black);
                }

                for (int i = 0; i < height; i++)
                {
                    buffer.SetPixel(width / 2, i, System.Drawing.Color.Black);
                    buffer.SetPixel((width / 2) - 1, i, System.Drawing.Color.Black);
                }
            }
            return buffer;
        }


        public static BitmapSource SourceFromBitmap(System.Drawing.Bitmap bitmap)
        {
            // GetHbitmap hands the caller a GDI handle. The finally block deletes it once WPF has
            // copied the pixels, even if the copy throws.
            IntPtr handle = bitmap.GetHbitmap();
            try
            {
                BitmapSizeOptions sizeOptions = BitmapSizeOptions.FromEmptyOptions();

                return Imaging.CreateBitmapSourceFromHBitmap(handle, IntPtr.Zero, Int32Rect.Empty, sizeOptions);
            }
            finally
            {
                DeleteObject(handle);
            }
        }

        /// <summary>
        /// GDI's DeleteObject, used to free the HBITMAP made in SourceFromBitmap.
        /// </summary>
        [DllImport("gdi32.dll")]
        [return: MarshalAs(UnmanagedType.Bool)]
        private static extern bool DeleteObject(IntPtr hObject);
       

        public static System.Windows.Point GetPosition(UIElement control)
        {
            System.Windows.Point position = new System.Windows.Point(-1, -1);
            try
            {
                // Converts the hook's screen position into control-local coordinates. Failures,
                // such as a control not attached to a presentation source, leave the (-1,-1)
                // sentinel.
                position = control.PointFromScreen(GlobalMouseHook.Position);
           
            }
            catch
            {
            }
            return position;                    
        }

        /// <summary>
        /// Hue is measured counterclockwise from the +X axis, and Y is subtracted because screen Y
        /// grows downward. Example: hue 90 at saturation 1 lands straight above the centre at
        /// distance Radius.
        /// </summary>
        public static System.Drawing.PointF HSVColorToPointF(HSVColor color, CircleF circle)
        {            
            double f = Utilities.ToRadians(color.Hue);
            circle.Radius *= (float)color.Saturation;
            return new System.Drawing.PointF((float)(circle.X + (Math.Cos(f) * circle.Radius)), (float)(circle.Y - (Math.Sin(f) * circle.Radius)));
        }
        public static System.Drawing.PointF HSVColorToPointF(HSVColor color, RectangleF rect)
        {
            double f = Utilities.ToRadians(color.Hue);
            System.Drawing.PointF centerPoint = new System.Drawing.PointF(rect.X + (rect.Width / 2.0f), rect.Y + (rect.Height / 2.0f));
            float radiusWidth = rect.Width / 2.0f;
            float radiusHeight = rect.Height / 2.0f;
            // The radius is the half-diagonal, so full-saturation points lie outside the
            // rectangle, e.g. about 70.7 for a 100x100 rectangle.
            float maxRadius = (float)Math.Sqrt((radiusWidth * radiusWidth) + (radiusHeight * radiusHeight));
            // Reduces the size of the radius in accordance with the saturation of the color
            maxRadius *= (float)color.Saturation;
            return new System.Drawing.PointF((float)(centerPoint.X + (Math.Cos(f) * maxRadius)), (float)(centerPoint.Y - (Math.Sin(f) * maxRadius)));
        }

        public static System.Drawing.Rectangle ToRectangle(RectangleF rf)
        {
            // Each float is truncated toward zero, not rounded.
            return new System.Drawing.Rectangle((int)rf.X, (int)rf.Y, (int)rf.Width, (int)rf.Height);
            
        }

        public static System.Drawing.Rectangle PointToRect(System.Drawing.PointF point, int inflate)
        {
            // A zero-size rectangle grown by inflate becomes a square of side 2*inflate centred on
            // the truncated point, e.g. (10.7,5) with 3 gives (7,2,6,6).
            System.Drawing.Rectangle rect = new System.Drawing.Rectangle((int)point.X, (int)point.Y, 0, 0);
            rect.Inflate(inflate, inflate);
            return rect;

        }
        public static System.Windows.Rect PointToRect(System.Windows.Point point, double inflate)
        {
            System.Windows.Rect rect = new System.Windows.Rect(point.X, point.Y, 0, 0);
            rect.Inflate(inflate, inflate);
            return rect;

        }
        public static RectangleF PointToRectF(System.Drawing.PointF point, int inflate)
        {
            RectangleF rect = new RectangleF(point.X, point.Y, 0, 0);
            rect.Inflate(inflate, inflate);
            return rect;            
        }

        public static float Distance(System.Drawing.PointF pt1, System.Drawing.PointF pt2)
        {
            return (float)Math.Sqrt(Math.Pow((pt1.X - pt2.X), 2) + Math.Pow((pt1.Y - pt2.Y), 2));
        }
        public static float Distance(float x1, float y1,  System.Drawing.PointF pt2)
        {
            return (float)Math.Sqrt(Math.Pow((x1 - pt2.X), 2) + Math.Pow((y1 - pt2.Y), 2));
        }
        public static double Distance(System.Windows.Point pt1, System.Windows.Point pt2)
        {
            return Math.Sqrt(Math.Pow((pt1.X - pt2.X), 2) + Math.Pow((pt1.Y - pt2.Y), 2));
        }
        public static double Distance(double x1, double y1, System.Windows.Point pt2)
        {
            return Math.Sqrt(Math.Pow((x1 - pt2.X), 2) + Math.Pow((y1 - pt2.Y), 2));
        }
        public static CircleF GetCircle(int width, int height)
        {            
            RectangleF monitorSize = new RectangleF(0, 0, width, height);
            // Insets 12 pixels on every side, e.g. 200x100 becomes a RectangleF at (12,12) of size
            // 176x76.
            monitorSize.Inflate(-12, -12);
            return new CircleF(monitorSize);            
        }

        /// <summary>
        /// Returns a square of side min(width, height) anchored at the origin, not centred.
        /// Inflation applies only when either amount is positive, e.g. 300x200 with 5 gives
        /// (-5,-5,210,210).
        /// </summary>
        public static System.Drawing.Rectangle GetRectangle(int width, int height, int inflateW = 0, int inflateH = 0)
        {
            System.Drawing.Rectangle monitorSize = new System.Drawing.Rectangle(0, 0, width, height);

            int min = Math.Min(monitorSize.Width, monitorSize.Height);

            monitorSize.Width = min;
            monitorSize.Height = min;

            if ((inflateW > 0) || (inflateH > 0))
                monitorSize.Inflate(inflateW, inflateH);

            return monitorSize;
        }

        /// <summary>
        /// These four conversions copy alpha and the three channels one-to-one.
        /// </summary>
        public static System.Drawing.Color QCColorToDrawingColor(QCColor color)
        {            
            return System.Drawing.Color.FromArgb(color.A, color.R, color.G, color.B);
        }
        public static QCColor DrawingColorToQCColor(System.Drawing.Color color)
        {
            return new QCColor(color.A, color.R, color.G, color.B);
        }
        public static System.Windows.Media.Color QCColorToMediaColor(QCColor color)
        {
            return System.Windows.Media.Color.FromArgb(color.A, color.R, color.G, color.B);
        }
        public static QCColor MediaColorToQCColor(System.Windows.Media.Color color)
        {
            return new QCColor(color.A, color.R, color.G, color.B);
        }

        /// <summary>
        /// Uses the standard six-sector HSV-to-RGB method. Example: hue 90, s=1, v=1 gives h=1.5,
        /// i=1, f=0.5, p=0, q=0.5, so r=0.5, g=1, b=0, which becomes (127,255,0).
        /// </summary>
        public static System.Drawing.Color HSVColorToDrawingColor(HSVColor hsv)
        {
            double h = hsv.Hue / 60;            /* h is now in [0,6] */
            double s = hsv.Saturation;
            double v = hsv.Value;
            // Saturation below ZEROPLUS is treated as grey, so hue is ignored.
            if (s < ZEROPLUS)
            {
 				//Greyscale
                int v_int = (int)(v * 255);
                return System.Drawing.Color.FromArgb(255,v_int, v_int,v_int);
            }
            else
            {
                int i = (int)h;
                double f = h - i;           /* f is fractional part of h */
                double p = v * (1.0f - s);
                double q = v * (1.0f - s * f);
                double t = v * (1.0f - s * (1.0f - f));

                double r = 0.0d, g = 0.0d, b = 0.0d;
                switch (i)
                {
                    case 0:
                    // Sector 6 occurs only for a hue of exactly 360 and is treated like 0.
                    case 6:
                        r = v;
                        g = t;
                        b = p;
                        break;
                    case 1:
                        r = q;
                        g = v;
                        b = p;
                        break;
                    case 2: 
                        r = p;
                        g = v;
                        b = t;
                        break;
                    case 3: 
                        r = p;
                        g = q;
                        b = v;
                        break;
                    case 4: 
                        r = t;
                        g = p;
                        b = v;
                        break;
                    case 5: 
                        r = v;
                        g = p;
                        b = q;
                        break;
                }

                // Channels are truncated, not rounded, so round trips through HSV can drift down
                // by one.
                return System.Drawing.Color.FromArgb(255,(int)(r*255), (int)(g*255), (int)(b*255));
            }
        }
        public static HSVColor DrawingColorToHSVColor(System.Drawing.Color color)
        {
            double r = ((double)color.R) / 255.0;	/* RGB are each on [0, 1] */
            double g = ((double)color.G) / 255.0;
            double b = ((double)color.B) / 255.0;
            // Despite its name, max holds the smallest component and max2 the largest.
            double max = Math.Min(Math.Min(r, g), b);
            double max2 = Math.Max(Math.Max(r, g), b);		/* maximum RGB component */
            double h = 0.0, s = 0.0, v = max2;	/* Value is maximum RGB component */
            double diff = max2 - max;
            // Black or grey input keeps hue and saturation at zero.
            if ((max2 > ZEROPLUS) && (diff >= ZEROPLUS))
            {	/* if not black and colour saturated */
                s = (diff) / (max2);
                if (r == max2)
                { /* between yellow & magenta */
                    // Example: (255,128,0) gives diff=1, s=1 and h≈0.502, which becomes about 30.1
                    // degrees once scaled by 60.
                    h = (g - b) / (diff);
                }
                else if (g == max2)
                {/* between cyan & yellow */
                    h = 2.0 + (b - r) / (diff);
                }
                else
                {
                    /* between magneta & cyan */
                    h = 4.0f + (r - g) / (diff);
                }

                h *= 60; /* angle in degrees */
                // When the red sector has b>g the hue is negative and is wrapped, e.g. (255,0,128)
                // gives about -30.1, which becomes 329.9.
                if (h < 0.0)
                    h += (360.0);
            }
            return new HSVColor(h, s, v, true);
        }
        public static QCColor HSVColorToQCColor(HSVColor hsv)
        {
            // Goes through System.Drawing.Color, so the truncation in HSVColorToDrawingColor
            // applies.
            return DrawingColorToQCColor(HSVColorToDrawingColor(hsv));
        }
        public static HSVColor QCColorToHSVColor(QCColor qcColor)
        {
            return DrawingColorToHSVColor(QCColorToDrawingColor(qcColor));
        }
        
        public static void DoEvents()
        {
            try
            {
                // A synchronous Invoke at Background priority returns only after the dispatcher
                // has handled queued work of higher priority, such as input and rendering. Any
                // failure, including a missing Application.Current, is ignored.
                Application.Current.Dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Background, new System.Action(() => { }));
            }
            catch
            {

            }
        }
    }
}
