namespace RalnoZa
{
    /// <summary>
    /// Shape of a custom marker: a box, an ellipse, a line, a text, or the reference box that
    /// marks the sensor area.
    /// </summary>
    public enum CustomMarkerType
    {
        Box,
        Ellipse,
        Line,
        Text,
        SensorRef
    }

    /// <summary>
    /// A marker that a module draws over an image, in image pixels. A box or a sensor reference
    /// spans X, Y, Width, Height; an ellipse is centred on X, Y; a line runs from X, Y to X2, Y2
    /// (X + Width, Y + Height); a text starts at X, Y with Height as its font size, turned by
    /// Angle degrees.
    /// </summary>
    public class CustomMarker
    {
        public CustomMarker(CustomMarkerType type, double x, double y, double width, double height, double angle,
                            string text, QCColor lineColor, QCColor subColor, double lineOpacity, double subOpacity,
                            bool fill, string tooltip)
        {
            Type = type;
            X = x;
            Y = y;
            Width = width;
            Height = height;
            Angle = angle;
            Text = text;
            LineColor = lineColor;
            SubColor = subColor;
            LineOpacity = lineOpacity;
            SubOpacity = subOpacity;
            Fill = fill;
            Tooltip = tooltip;
        }

        public CustomMarkerType Type { get; }

        public double X { get; }

        public double Y { get; }

        public double Width { get; }

        public double Height { get; }

        public double X2 { get { return X + Width; } }

        public double Y2 { get { return Y + Height; } }

        public double Angle { get; }

        public string Text { get; }

        public QCColor LineColor { get; }

        /// <summary>
        /// Fill colour of a box or an ellipse.
        /// </summary>
        public QCColor SubColor { get; }

        public double LineOpacity { get; }

        public double SubOpacity { get; }

        public bool Fill { get; }

        public string Tooltip { get; }
    }
}
