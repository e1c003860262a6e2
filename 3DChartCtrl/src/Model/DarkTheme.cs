/*
 * Fixes one set of dark materials and brushes for the chart by passing them straight to the Theme
 * base constructor.
 */
using System.Windows.Media;
using System.Windows.Media.Media3D;
using HelixToolkit.Wpf;
using _3DChartCtrl.Controller;

namespace _3DChartCtrl.Model
{
    public class DarkTheme : Theme
    {
        /// <summary>
        /// Arguments follow Theme's parameter order, so the three-color array becomes SurfaceColor
        /// as blue, green, red.
        /// </summary>
        public DarkTheme()
            : base(ThemeHelper.GetMaterialFromHex("#FF4E4E4E"),
                   ThemeHelper.GetColorFromHex("#FF1E1E1E"),
                   Materials.Gray,
                   Materials.Black,                   
                   Brushes.LightGray,
                   Materials.Black,
                   new[] { Colors.Blue, Colors.Green, Colors.Red },
                   Materials.Black,
                   Brushes.White)
        { }
    }
}
