namespace RalnoZa
{
    /// <summary>
    /// How a chart line draws its points (Line Type attribute of a metadata chart line, and the
    /// series kinds of ChartControl).
    /// </summary>
    public enum LineType { Line, Straight, Curve, Scatter, HorizontalScatter, Area, Bar, ColorZoneAWB }

    /// <summary>
    /// The marker drawn at each point of a chart line.
    /// </summary>
    public enum MarkerType { None, Circle, Square, Diamond, Triangle, Cross, Plus, Star, Custom, X = Cross }

    /// <summary>
    /// How a chart axis limit is found: from the data (AutoCalc), a fixed value (Constant) or the
    /// data limit moved by a value (Offset). The metadata display names them Default, Exact and
    /// DefaultRelative.
    /// </summary>
    public enum MinMaxType { AutoCalc, Constant, Offset, Default = AutoCalc, Exact = Constant, DefaultRelative = Offset }
}
