/*
 * Pipeline block for ICA that pairs its block ID with a fresh ICAModel and a display name, and
 * creates ICAView as its view.
 */
using ChromatixFramework;
using ChromatixFrameworkIPE;

namespace ICA
{
  public class ICABlock : ISPIPEBlockModule
  {
    public ICABlock()
      : base(ISPBlockID.ICA, (ChromatixIPEModel) new ICAModel(), "Image Correction and Adjustment")
    {
    }

    protected override ChromatixView CreateView()
    {
      return (ChromatixView) new ICAView();
    }
  }
}
