/*
 * Autotune connection named "PPS" that builds its starter node for a single frame. The node gets a
 * pps_params.xml extracted from an embedded resource, a file element naming the input frame and
 * its processed output, and the Results attribute. GetResults, ReadOutput and Dispose are empty
 * here. No Autotune output is parsed, and the target folder is not cleared.
 */
namespace ChromatixFrameworkIPE.AutotuneConnection
{
  using System.IO;
  using System.Xml.Linq;

  using RalnoZa;

  using DataModel.Autotune;
  using DataModel.ISPCode;

  public class AutotuneConnectionPps : AutotuneBase
  {
    #region Construction

    public AutotuneConnectionPps(DirectoryInfo targetFolder, ISPBaseModel model, AutotuneRef aRef, ChromatixYuvImage inImage, int frameIndex, FileInfo file, YCbCrImageReaderInfo.LayoutFormat layoutFormat, YCbCrImageReaderInfo actualInfo)
      : base("PPS", targetFolder, model, aRef)
    {
      m_inImage = inImage;
      m_frameIndex = frameIndex;
      m_file = file;
      m_layoutFormat = layoutFormat;
      // Only the bit depth is taken from actualInfo. It becomes the Bpp attribute of the file
      // element.
      m_bpp = actualInfo.Bpp;
    }

    #endregion

    #region Methods

    protected override void SaveNode(XElement xpps)
    {
      // The buffer type comes from the caller's layout format, not the image's own format.
      // AutotuneFilePps uses it in place of the type derived from the image.
      string imageType = GetImageType(m_layoutFormat);

      var ppsParams = new FileInfo(Path.Combine(TargetFolder.FullName, "pps_params.xml"));
      ppsParams.Delete();
      File.WriteAllText(ppsParams.FullName, ChromatixIPEModel.CopyResourceToString("ChromatixFrameworkIPE.Resources.pps_params.xml"));
      // The attribute stores only the file name, not the full path.
      xpps.Add(new XAttribute("pps_params", ppsParams.Name));

      var xfile = new AutotuneFilePps(m_inImage, Model.Configuration, m_frameIndex, m_file, m_bpp, imageType);
      XElement xfileElem = xfile.Save();
      xpps.Add(xfileElem);

      // Adds the Results attribute that the base GetResults looks for once the Autotune process
      // exits.
      ResultXml.Save(xpps);
    }

    protected override void GetResults(XElement xresult)
    {
    }

    public override void ReadOutput()
    {
    }

    /// <summary>
    /// Overriding with an empty body skips the base folder cleanup, so the files written to
    /// TargetFolder remain.
    /// </summary>
    public override void Dispose()
    {
    }

    #endregion

    #region Local vars

    private readonly ChromatixYuvImage m_inImage;

    private readonly FileInfo m_file;

    private readonly YCbCrImageReaderInfo.LayoutFormat m_layoutFormat;

    private readonly int m_bpp;

    private readonly int m_frameIndex;

    #endregion
  }
}
