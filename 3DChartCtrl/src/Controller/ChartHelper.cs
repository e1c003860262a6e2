/*
 * Static geometry helpers: one turns surface heights into texture coordinates, the other samples a
 * point grid at fractional indices so wireframe lines can follow the surface between samples.
 */
using System.Windows;
using System.Windows.Media.Media3D;
using _3DChartCtrl.Model;
using HelixToolkit.Wpf;

namespace _3DChartCtrl.Controller
{
    public class ChartHelper
    {
        public static Point[,] GenerateTextureCoordinates(Data data, int rows, int columns)
        {
            var textureCoordinates = new Point[rows, columns];

            for (int i = 0; i < rows; i++)
            {
                for (int j = 0; j < columns; j++)
                {
                    // Height as a 0..1 fraction of the normalized Z range, used for both
                    // coordinates; a flat Z range divides by zero and gives NaN or infinity.
                    var normalizedHeight = (data.Points[i, j].Z - data.Z.NormalizedMin) / (data.Z.NormalizedMax - data.Z.NormalizedMin);
                    textureCoordinates[i, j] = new Point(normalizedHeight, normalizedHeight);
                }
            }

            return textureCoordinates;
        }


        /// <summary>
        /// Blends the four samples around (i, j); the grid needs at least two rows and two columns.
        /// </summary>
        public static Point3D BilinearInterpolation(Point3D[,] p, double i, double j)
        {
            int m = p.GetUpperBound(0) + 1;
            int n = p.GetUpperBound(1) + 1;

            int row = (int)i;
            int column = (int)j;

            // Clamping to the last cell keeps final indices valid: with 5 rows and i = 4, row
            // becomes 3 and a becomes 1, returning the last row exactly.
            if (row + 1 >= m) row = m - 2;
            if (column + 1 >= n) column = n - 2;

            i = i < 0 ? 0 : i;
            j = j < 0 ? 0 : j;

            var a = i - row;
            var b = j - column;

            Vector3D p00 = (p[row, column]).ToVector3D();
            Vector3D p01 = (p[row, column + 1]).ToVector3D();
            Vector3D p10 = (p[row + 1, column]).ToVector3D();
            Vector3D p11 = (p[row + 1, column + 1]).ToVector3D();

            var pA = p00 * (1 - a) + p10 * a;
            var pB = p01 * (1 - a) + p11 * a;

            var interpolatedPoint = pA * (1 - b) + pB * b;


            return (interpolatedPoint).ToPoint3D();
        }
    }
}
