// Stand-in for HelixToolkit.Wpf.BillboardTextVisual3D (HelixToolkit.Wpf is not served): the text is
// drawn on an upright quad (in the X-Z plane, facing -Y) centred at Position, rather than on a
// quad that turns to face the camera; its height follows FontSize at WorldUnitsPerPixel.
using System.Globalization;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Media3D;

namespace HelixToolkit.Wpf
{
    public class BillboardTextVisual3D : ModelVisual3D
    {
        /// <summary>
        /// World size of one font pixel, so a 24 px label is about 0.05 high in a unit-sized scene.
        /// </summary>
        private const double WorldUnitsPerPixel = 0.002;

        private string text;
        private double fontSize = 12;
        private Brush foreground = Brushes.Black;
        private Point3D position;

        public string Text { get { return text; } set { text = value; UpdateModel(); } }
        public double FontSize { get { return fontSize; } set { fontSize = value; UpdateModel(); } }
        public Brush Foreground { get { return foreground; } set { foreground = value; UpdateModel(); } }
        public Point3D Position { get { return position; } set { position = value; UpdateModel(); } }

        private void UpdateModel()
        {
            if (string.IsNullOrEmpty(text))
            {
                Content = null;
                return;
            }

            var formatted = new FormattedText(text, CultureInfo.CurrentCulture, FlowDirection.LeftToRight,
                new Typeface("Segoe UI"), fontSize, foreground, 1.0);

            // A clear box the size of the text keeps the glyphs at their place in the line.
            var drawing = new DrawingGroup();
            drawing.Children.Add(new GeometryDrawing(Brushes.Transparent, null, new RectangleGeometry(new Rect(0, 0, formatted.Width, formatted.Height))));
            drawing.Children.Add(new GeometryDrawing(foreground, null, formatted.BuildGeometry(new Point(0, 0))));

            double halfWidth = formatted.Width * WorldUnitsPerPixel / 2;
            double halfHeight = formatted.Height * WorldUnitsPerPixel / 2;
            var mesh = new MeshGeometry3D
            {
                Positions = new Point3DCollection
                {
                    new Point3D(position.X - halfWidth, position.Y, position.Z - halfHeight),
                    new Point3D(position.X + halfWidth, position.Y, position.Z - halfHeight),
                    new Point3D(position.X + halfWidth, position.Y, position.Z + halfHeight),
                    new Point3D(position.X - halfWidth, position.Y, position.Z + halfHeight)
                },
                TextureCoordinates = new PointCollection { new Point(0, 1), new Point(1, 1), new Point(1, 0), new Point(0, 0) },
                TriangleIndices = new Int32Collection { 0, 1, 2, 2, 3, 0 }
            };

            var material = new DiffuseMaterial(new DrawingBrush(drawing));
            Content = new GeometryModel3D(mesh, material) { BackMaterial = material };
        }
    }
}
