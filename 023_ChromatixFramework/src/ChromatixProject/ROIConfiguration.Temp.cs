// TEMPORARY: ROIConfiguration.xaml(.cs) stays out of the build until 055_RalnoZa (ImageViewControl,
// which its XAML uses) builds; ChromatixMain and the host only create it and dock it. This empty
// control takes its place meanwhile: once 055 builds, delete this file, drop the two Remove lines
// in ChromatixFramework.csproj and reference ../055_RalnoZa/ImageViewControl.csproj.
namespace ChromatixFramework.ChromatixProject
{
    public class ROIConfiguration : System.Windows.Controls.UserControl
    {
    }
}
