/*
 * Copies a frame's three ushort channel buffers into double grids of the cropped size and keeps
 * the frame itself. The first channel is read at full resolution. The second and third are read at
 * half resolution in both directions, so each of their samples fills a 2×2 block of the grid. For
 * formats not listed in the switch, all three grids stay zero.
 */
using RalnoZa;
using System;
using System.Diagnostics;

namespace AnrGui
{
  public class ScalableImage
  {
    public ChromatixImageData Frame { get; }

    public ScalableImage(ChromatixImageData frame)
    {
      var stopWatch = Stopwatch.StartNew();
      this.Frame = frame;

      ImageDataFormat format = frame.Format;
      int width = frame.ChannelCropWidth;
      int height = frame.ChannelCropHeight;
      double[,] channel1 = new double[height, width];
      double[,] channel2 = new double[height, width];
      double[,] channel3 = new double[height, width];
      ushort[] ch0Data = frame.Ch0Data;
      ushort[] ch1Data = frame.Ch1Data;
      ushort[] ch2Data = frame.Ch2Data;

      switch (format)
      {
        case ImageDataFormat.RGB888:
        case ImageDataFormat.Bayer10bit:
        case ImageDataFormat.Bayer12bit:
        case ImageDataFormat.YCbCr420_10bit:
        case ImageDataFormat.YCbCr420:
          // Example with width 8: pixel (row 5, col 7) reads ch0 index 5*8+7=47 and chroma index
          // 2*4+3=11. That chroma sample is shared by rows 4–5 and cols 6–7. Each cell is written
          // independently, so the reverse loop order does not change the result.
          for (int row = height - 1; row >= 0; row--)
          {
            for (int col = width - 1; col >= 0; col--)
            {
              channel1[row, col] = ch0Data[row * width + col];
              channel2[row, col] = ch1Data[(row / 2) * (width / 2) + (col / 2)];
              channel3[row, col] = ch2Data[(row / 2) * (width / 2) + (col / 2)];
            }
          }

          break;
      }

      stopWatch.Stop();
      Console.WriteLine($"From chromatix image time: {stopWatch.ElapsedMilliseconds}");

      this.Channel1 = channel1;
      this.Channel2 = channel2;
      this.Channel3 = channel3;
    }

    public double[,] Channel1 { get; }

    public double[,] Channel2 { get; }

    public double[,] Channel3 { get; }
  }
}
