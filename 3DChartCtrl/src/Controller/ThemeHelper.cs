/*
 * Reads and writes the theme choice in application settings, and turns hex color strings into
 * brushes and materials.
 */
using _3DChartCtrl.Model;
using System.Windows.Media;
using System.Windows.Media.Media3D;
using HelixToolkit.Wpf;

namespace _3DChartCtrl.Controller
{
    public class ThemeHelper
    {
        public static Theme GetSelectedTheme()
        {
            var selectedTheme = Properties.Settings.Default.Theme;
            // Only Light maps to LightTheme; any other stored value gives DarkTheme.
            switch (selectedTheme)
            {
                case Theme.ThemeType.Light:
                    return new LightTheme();
                default:
                    return new DarkTheme();  
            }
        }

        public static void SetSelectedTheme(Theme.ThemeType themeType)
        {
            // Changes the in-memory setting only, without saving it; ChartControllers already
            // built keep the theme they loaded.
            Properties.Settings.Default.Theme = themeType;
        }

        /// <summary>
        /// BrushConverter parses color strings such as "#FF8800" and throws when it cannot parse
        /// one.
        /// </summary>
        public static Brush GetColorFromHex(string hexColor)
        {
            return (Brush)new BrushConverter().ConvertFromString(hexColor);
        }

        public static Material GetMaterialFromHex(string hexColor)
        {
            return MaterialHelper.CreateMaterial(GetColorFromHex(hexColor), 100, 255, true);
        }

    }
}
