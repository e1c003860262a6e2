/*
 * Describes one calibration pattern for selection lists: its enum value, name, display label and
 * embedded image, the last two taken from caller arrays by the enum's numeric value.
 */
using LdcBaseCore;
using Rainbow;
using System.Windows.Media.Imaging;
using System.Drawing;
using System.Reflection;

namespace LdcBaseGui
{
  public class LdcPatternView
  {
    public string Name { get; }
    public LdcPattern ID { get; }
    public string Display { get; }
    public BitmapSource ImagePath { get; }

    public LdcPatternView(LdcPattern id, string[] calibratePatternArr, string[] imagesNames, string resourcesPrefix)
    {
      this.ID = id;
      this.Name = id.ToString();
      this.Display = calibratePatternArr[(int)id];
      Bitmap image = RainbowImage.CopyResourceToImage(resourcesPrefix + imagesNames[(int)id], GetType().Assembly);
      this.ImagePath = RainbowImage.SourceFromBitmap(image);
    }

    public override string ToString()
    {
      return Display;
    }

    /// <summary>
    /// A string equal to Display or Name counts as equal; null compares as an empty string.
    /// </summary>
    public override bool Equals(object obj)
    {
      string text = obj?.ToString() ?? string.Empty;
      return Display == text || Name == text;
    }

    public override int GetHashCode()
    {
      return (int)ID;
    }
  }
}
