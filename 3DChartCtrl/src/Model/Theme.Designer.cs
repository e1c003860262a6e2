using System.Windows.Media;
using System.Windows.Media.Media3D;

namespace _3DChartCtrl.Model
{
    public class Theme
    {
        public Material AxisMaterial { get; private set; }
        public Brush BackgroundBrush { get; private set; }
        public Material BacksideMaterial { get; private set; }
        public Material BacksideWireframeMaterial { get; private set; }
        public Brush LabelsBrush { get; private set; }
        public Material PaintedGridMaterial { get; private set; }
        public Color[] SurfaceColor { get; private set; }
        public Material WireframeMaterial { get; private set; }
        public Brush InputBrush { get; private set;}

        public Theme(Material axisMaterial,
                    Brush backgroundBrush,
                    Material backsideMaterial,
                    Material backsideWireframeMaterial,
                    Brush labelsBrush,
                    Material paintedGridMaterial,
                    Color[] surfaceColor,
                    Material wireframeMaterial,
                    Brush inputBrush)
        {
            AxisMaterial = axisMaterial;
            BackgroundBrush = backgroundBrush;
            BacksideMaterial = backsideMaterial;
            BacksideWireframeMaterial = backsideWireframeMaterial;
            LabelsBrush = labelsBrush;
            PaintedGridMaterial = paintedGridMaterial;
            SurfaceColor = surfaceColor;
            WireframeMaterial = wireframeMaterial;
            InputBrush = inputBrush;
        }

        public enum ThemeType
        {
            Dark,
            Light
        }
    }
}
