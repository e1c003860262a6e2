using System.Windows.Media;

namespace _3DChartCtrl
{
    /// <summary>
    /// Holds one axis's label, colours and two ranges. Data fills in the ranges: first the range of
    /// the raw values, then the range after scaling.
    /// </summary>
    public class Axis
    {
        /// <summary>
        /// Axis label
        /// </summary>
        public string Label { get; set; }
        
        /// <summary>
        /// Label text and line color
        /// </summary>
        public SolidColorBrush LabelColor { get; set; }

        /// <summary>
        /// Ticks color
        /// </summary>
        public SolidColorBrush TicksColor { get; set; }
        
        /// <summary>
        /// Original axis min value
        /// </summary>
        public double Min { get; set; }

        /// <summary>
        /// Original axis max value
        /// </summary>
        public double Max { get; set; }
        
        /// <summary>
        /// Normalized axis min value
        /// </summary>
        public double NormalizedMin { get; set; }

        /// <summary>
        /// Normalized axis max value
        /// </summary>
        public double NormalizedMax { get; set; }

        public enum Active
        {
            X,
            Y,
            Z
        };
        public Active AxisType { get; private set; }

        /// <summary>
        /// The axis type is fixed here. Label and tick colours default to white, and every range
        /// stays zero until Data computes it.
        /// </summary>
        public Axis(string label, Active axisType)
        {
            Label = label;
            LabelColor = Brushes.White;
            TicksColor = Brushes.White;

            AxisType = axisType;
        }
    }
}
