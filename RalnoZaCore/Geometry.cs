using System;
using System.Drawing;

namespace RalnoZa
{
    /// <summary>
    /// A point with double coordinates (for example an R/G, B/G pair).
    /// </summary>
    [Serializable]
    public struct PointD
    {
        public double X;
        public double Y;

        public PointD(double x, double y)
        {
            X = x;
            Y = y;
        }

        public PointD(System.Windows.Point point) : this(point.X, point.Y) { }

        public override string ToString()
        {
            return "(" + X + ", " + Y + ")";
        }
    }

    /// <summary>
    /// The largest circle that fits a rectangle, centred in it.
    /// </summary>
    [Serializable]
    public struct CircleF
    {
        public float X;
        public float Y;
        public float Radius;

        public CircleF(float x, float y, float radius)
        {
            X = x;
            Y = y;
            Radius = radius;
        }

        public CircleF(RectangleF rect)
            : this(rect.X + rect.Width / 2f, rect.Y + rect.Height / 2f, Math.Min(rect.Width, rect.Height) / 2f) { }
    }
}
