/*
 * Base for ANRTF Autotune connections. It hands the model's PreScale to the base and keeps the
 * Macbeth rectangles, converting them to full-scale coordinates when the configuration needs it.
 */
namespace ChromatixFrameworkIPE.ANRTF
{
  using System.IO;
  using System.Windows;

  using AnrTfCore;

  using AutotuneConnection;

  using DataModel.Autotune;
  using DataModel.ISPCode;

  public abstract class AutotuneAnrTf : AutotuneBase
  {
    #region Local vars

    /// <summary>
    /// Rectangles where the macbeth is found.
    /// </summary>
    protected readonly Rect[] m_rects;

    #endregion

    #region Construction

    public AutotuneAnrTf(string name, DirectoryInfo targetFolder, ANRTFISPModel model, AutotuneRef aRef, Rect[] rects)
      : base(name, targetFolder, model, aRef, model.PreScale)
    {
      // A null rects argument leaves m_rects null.
      if (rects != null)
      {
        var config = model.Configuration;
        if (config.HasPreScale && !model.IsMfnrPost)
        {
          m_rects = new Rect[rects.Length];
          // Only MF runs with a pre-scale and without MFNR-post convert the rectangles. Each
          // coordinate is truncated to int before GetFullScale. Every other case keeps the
          // caller's array itself, not a copy.
          if (model.IsMf)
          {
            for (int i = 0; i < rects.Length; i++)
            {
              Rect rect = rects[i];
              m_rects[i] = new Rect(
                config.GetFullScale((int)rect.X),
                config.GetFullScale((int)rect.Y),
                config.GetFullScale((int)rect.Width),
                config.GetFullScale((int)rect.Height));
            }
          }
          else
          {
            m_rects = rects;
          }
        }
        else
        {
          m_rects = rects;
        }
      }
    }

    #endregion
  }
}
