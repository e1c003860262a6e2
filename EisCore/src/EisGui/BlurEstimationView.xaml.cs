/*
 * Shows one blur estimation run as a chart dialog. The three gyro point arrays become red, green
 * and blue curves of blur by frame, and each of the two decrease levels becomes a black horizontal
 * line. A text line above the chart gives the exposure time threshold and both blur levels.
 */
using System.Windows;
using DataViewModel.Controls;
using EisCore;
using RalnoZa;

namespace EisGui
{
  /// <summary>
  /// Plots the three columns of the blur estimation by frame, with the blur levels where the
  /// masking starts and ends to decrease.
  /// </summary>
  public partial class BlurEstimationView : SingletonDialog
  {
    public BlurEstimationView(BlurResults results) : base(SizeToContent.Manual)
    {
      InitializeComponent();
      ThresholdsText.Text = $"Exposure time threshold: {results.ExposureTimeThreshold}   Start decrease at blur: {results.StartDecreaseAtBlur}   End decrease at blur: {results.EndDecreaseAtBlur}";

      QCColor[] colors = { QCColors.Red, QCColors.Green, QCColors.Blue };
      Point[][] curves = { results.GyroPoints1, results.GyroPoints2, results.GyroPoints3 };
      for (int i = 0; i < curves.Length; i++)
      {
        ChartLine line = BlurChart.AddLine(LineType.Line, colors[i], colors[i], $"Column {i + 1}", MarkerType.None, 1);
        line.AddPoints(string.Empty, curves[i], "Frame", "Blur", false);
      }

      // The level lines span the frames of the first column only: with 300 points they run from x
      // = 0 to x = 299.
      double last = results.GyroPoints1.Length - 1;
      foreach (var level in new[] { results.StartDecreaseAtBlur, results.EndDecreaseAtBlur })
      {
        ChartLine line = BlurChart.AddLine(LineType.Line, QCColors.Black, QCColors.Black, $"Blur {level}", MarkerType.None, 1);
        line.AddPoints(string.Empty, new[] { new Point(0, level), new Point(last, level) }, "Frame", "Blur", false);
      }
      BlurChart.Zoom100();
    }
  }
}
