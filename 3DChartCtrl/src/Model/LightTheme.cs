/*
 * Fixes one set of light materials and brushes for the chart by passing them straight to the Theme
 * base constructor.
 */
using System.Windows.Media;
using System.Windows.Media.Media3D;
using HelixToolkit.Wpf;
using _3DChartCtrl.Controller;

namespace _3DChartCtrl.Model
{
    public class LightTheme : Theme
    {
        /// <summary>
        /// Axis and backside wireframe get materials built from the same hex string; the surface
        /// colors run cyan, yellow, orange-red.
        /// </summary>
        public LightTheme()
            : base(ThemeHelper.GetMaterialFromHex("#FFAEAEAE"),
                   ThemeHelper.GetColorFromHex("#FFEEEEEE"),
                   Materials.LightGray,
                   ThemeHelper.GetMaterialFromHex("#FFAEAEAE"),
                   Brushes.Black,
                   Materials.LightGray,
                   new[] { Colors.Cyan, Colors.Yellow, Colors.OrangeRed },
                   Materials.Black,
                   Brushes.Black)
        { }
    }
}
