using System;
using System.Windows;
using System.Windows.Media.Media3D;

namespace _3DChartCtrl
{
    public class Data
    {
        /// <summary>
        /// 3D Points
        /// </summary>
        public Point3D[,] Points { get; set; }

        /// <summary>
        /// X axis
        /// </summary>
        public Axis X { get; set; }

         /// <summary>
        /// Y axis
        /// </summary>
        public Axis Y { get; set; }

         /// <summary>
        /// Z axis
        /// </summary>
        public Axis Z { get; set; }

        /// <summary>
        /// The number of dividers that will be present on the scale.
        /// </summary>
        public double ScaleDividers { get; set; }

        /// <summary>
        /// The number of dividers that will be present on the wireframe.
        /// </summary>
        public double WireframeDividers { get; set; }
        
        /// <summary>
        /// Size of the font for all the labels and numbers in the chart.
        /// </summary>
        public double FontSize { get; set; }

        public Data(Point3D[,] points, string labelX, string labelY, string labelZ)
        {
            Points = points;

            // Upper bound plus one is the length of each dimension.
            int rows = Points.GetUpperBound(0) + 1;
            int columns = Points.GetUpperBound(1) + 1;

            X = new Axis(labelX, Axis.Active.X);
            Y = new Axis(labelY, Axis.Active.Y);
            Z = new Axis(labelZ, Axis.Active.Z);

            //Calculate original maxs and mins
            CalculateOriginalMaxsMins(rows, columns);

            //Normalize data for the chart
            for (int i = 0; i < rows; i++)
            {
                for (int j = 0; j < columns; j++)
                {
                    // NormalizeData reads the raw ranges, so they must be found first. Points are
                    // overwritten in the array that was passed in.
                    Points[i, j] = NormalizeData(Points[i, j].X, Points[i, j].Y, Points[i, j].Z);
                }
            }

            // This runs over the already scaled points, so it records ranges in chart space.
            CalculateNormalizedMaxsMins(rows, columns);
        }

        /// <summary>
        /// 0, 1 and 2 map to X, Y and Z. Any other value returns null.
        /// </summary>
        public Axis GetAxis(int dimension)
        {
            switch (dimension)
            {
                case 0: return X;
                case 1: return Y;
                case 2: return Z;
            }

            return null;
        }

        /// <summary>
        /// Finds original max and min axes for clculating scale dividers.
        /// </summary>
        private void CalculateOriginalMaxsMins(int rows, int columns)
        {
            //Calc mins 
            X.Min = CalculateMaxMin(X.AxisType, false, rows, columns);
            Y.Min = CalculateMaxMin(Y.AxisType, false, rows, columns);
            Z.Min = CalculateMaxMin(Z.AxisType, false, rows, columns);

            //Calc maxs
            X.Max = CalculateMaxMin(X.AxisType, true, rows, columns);
            Y.Max = CalculateMaxMin(Y.AxisType, true, rows, columns);
            Z.Max = CalculateMaxMin(Z.AxisType, true, rows, columns);
        }

        /// <summary>
        /// Finds normalized max and min axes for generating the wireframe with proper scale.
        /// </summary>
        private void CalculateNormalizedMaxsMins(int rows, int columns)
        {
            // Calc mins
            X.NormalizedMin = CalculateMaxMin(X.AxisType, false, rows, columns);
            Y.NormalizedMin = CalculateMaxMin(Y.AxisType, false, rows, columns);
            Z.NormalizedMin = CalculateMaxMin(Z.AxisType, false, rows, columns);

            // Calc maxs
            X.NormalizedMax = CalculateMaxMin(X.AxisType, true, rows, columns);
            Y.NormalizedMax = CalculateMaxMin(Y.AxisType, true, rows, columns);
            Z.NormalizedMax = CalculateMaxMin(Z.AxisType, true, rows, columns);
        }

        /// <summary>
        /// Calculates max or min for a given axis on the data points matrix.
        /// </summary>
        private double CalculateMaxMin(Axis.Active axis, bool isMax, int rows, int columns)
        {
            // Each seed is the opposite extreme, so the first value read replaces it. An empty
            // grid returns the seed unchanged.
            double result = isMax ? Double.MinValue : Double.MaxValue;

            for (int i = 0; i < rows; i++)
            {
                for (int j = 0; j < columns; j++)
                {

                    double value = 0.0;
                    switch (axis)
                    {
                        case Axis.Active.X:
                            value = Points[i, j].X;
                            break;
                        case Axis.Active.Y:
                            value = Points[i, j].Y;
                            break;
                        case Axis.Active.Z:
                            value = Points[i, j].Z;
                            break;
                    }

                    result = isMax ? Math.Max(result, value) : Math.Min(result, value);
                }
            }

            return result;
        }

        /// <summary>
        /// Normalizes data for the chart, interpolating all axis for the correct 
        /// size of the chart.
        /// </summary>
        private Point3D NormalizeData(double x, double y, double z)
        {
            // For example, X.Min 2, X.Max 6 and x 3 give 0.25.
            double normalizedX = (x - X.Min) / (X.Max - X.Min);
            double normalizedY = (y - Y.Min) / (Y.Max - Y.Min);
            // Z is halved, so scaled Z spans 0 to 0.5 while X and Y span 0 to 1. For example,
            // Z.Min 10, Z.Max 30 and z 20 give (10 / 20) / 2 = 0.25.
            double normalizedZ = ((z - Z.Min) / (Z.Max - Z.Min)) / 2;

            // If an axis holds a single value, every point on it gives 0 / 0 = NaN. Closing the
            // dialog then throws, so the constructor reports the error to its caller.
            if (Double.IsNaN(normalizedX) || Double.IsNaN(normalizedY) || Double.IsNaN(normalizedZ))
            {
                if (MessageBox.Show("Max and Min values cannot be the same.",
                                    "Error",
                                    MessageBoxButton.OK,
                                    MessageBoxImage.Error) == MessageBoxResult.OK)
                {
                    throw new ArgumentException("Max and Min values cannot be the same.");
                }
            }

            var point = new Point3D(normalizedX, normalizedY, normalizedZ);

            return point;
        }      
    }
}
