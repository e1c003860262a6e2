// Stand-in for HelixToolkit.Wpf.MaterialHelper and HelixToolkit.Wpf.Materials (HelixToolkit.Wpf is
// not served): a material is a diffuse layer of the brush, lit by the given ambient grey, with a
// white specular layer on top.
using System.Windows.Media;
using System.Windows.Media.Media3D;

namespace HelixToolkit.Wpf
{
    public static class MaterialHelper
    {
        public static Material CreateMaterial(Brush brush, double specularPower = 100, byte ambient = 255, bool freeze = true)
        {
            var material = new MaterialGroup();
            material.Children.Add(new DiffuseMaterial(brush) { AmbientColor = Color.FromRgb(ambient, ambient, ambient) });
            if (specularPower > 0)
                material.Children.Add(new SpecularMaterial(Brushes.White, specularPower));
            if (freeze)
                material.Freeze();
            return material;
        }
    }

    public static class Materials
    {
        public static readonly Material Black = MaterialHelper.CreateMaterial(Brushes.Black);
        public static readonly Material Gray = MaterialHelper.CreateMaterial(Brushes.Gray);
        public static readonly Material LightGray = MaterialHelper.CreateMaterial(Brushes.LightGray);
    }
}
