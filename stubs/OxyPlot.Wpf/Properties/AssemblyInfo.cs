// Stand-in for OxyPlot.Wpf: the XAML namespace the views use for it (xmlns:oxy="http://oxyplot.org/wpf").
using System.Windows.Markup;

[assembly: XmlnsDefinition("http://oxyplot.org/wpf", "OxyPlot.Wpf")]
