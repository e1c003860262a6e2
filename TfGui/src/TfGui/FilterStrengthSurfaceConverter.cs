using System;
using System.Globalization;
using System.Windows.Data;
using System.Windows.Media;
using System.Windows.Media.Media3D;

namespace TfGui
{
    /// <summary>
    /// The filter strength graph (TfFilterStrengthVM.Points) as the surface the view's camera looks
    /// at: the luma and chroma table indexes scaled to 0..1, the threshold scaled to 0..1 of its
    /// largest value, each square of the grid drawn as two triangles.
    /// </summary>
    public class FilterStrengthSurfaceConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            Point3D[,] points = value as Point3D[,] ?? new Point3D[0, 0];
            int rows = points.GetLength(0);
            int columns = points.GetLength(1);
            double top = 0;
            foreach (Point3D point in points)
            {
                top = Math.Max(top, point.Z);
            }

            // The array is enumerated row by row, so point [i, j] is position i * columns + j.
            MeshGeometry3D mesh = new MeshGeometry3D();
            foreach (Point3D point in points)
            {
                mesh.Positions.Add(new Point3D(Scale(point.X, rows - 1), Scale(point.Y, columns - 1), Scale(point.Z, top)));
            }
            for (int i = 0; i + 1 < rows; i++)
            {
                for (int j = 0; j + 1 < columns; j++)
                {
                    int corner = i * columns + j;
                    foreach (int index in new[] { corner, corner + columns, corner + 1, corner + 1, corner + columns, corner + columns + 1 })
                    {
                        mesh.TriangleIndices.Add(index);
                    }
                }
            }

            Material material = new DiffuseMaterial(Brushes.LightYellow);
            return new GeometryModel3D(mesh, material) { BackMaterial = material };
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }

        private static double Scale(double value, double max)
        {
            return max > 0 ? value / max : 0;
        }
    }
}
