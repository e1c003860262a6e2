// Circle: the WPF-unit (double) form of RalnoZa.CircleF, the largest circle that fits a
// rectangle, centred in it.
using System;
using System.Windows;

namespace RalnoZa
{
    public struct Circle
    {
        public double X;
        public double Y;
        public double Radius;

        public Circle(Rect rect)
        {
            X = rect.X + rect.Width / 2;
            Y = rect.Y + rect.Height / 2;
            Radius = Math.Min(rect.Width, rect.Height) / 2;
        }
    }
}
