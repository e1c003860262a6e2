using DataModel;

namespace ChromatixFrameworkIPE.AutotuneConnection
{
  using System;
  using System.IO;
  using System.Linq;
  using System.Windows;
  using System.Xml.Linq;

  using RalnoZa;

  using DataModel.Modules;

  /// <summary>
  /// Base class for image file sent to Autotune.
  /// </summary>
  public abstract class AutotuneFile
  {
    #region enums

    /// <summary>
    /// An enumerator the autotune image file types.
    /// </summary>
    public enum FileType
    {
      Macbeth,

      Flat,

      Pps
    }

    #endregion

    #region local variables

    /// <summary>
    /// Gets the file type.
    /// </summary>
    private readonly FileType m_fileType;

    /// <summary>
    /// Gets the image type.
    /// </summary>
    private readonly string m_yuvType;

    protected string m_bufferType;

    /// <summary>
    /// Gets the image width.
    /// </summary>
    private readonly int m_width;

    /// <summary>
    /// Gets the image height.
    /// </summary>
    private readonly int m_height;

    /// <summary>
    /// Gets the image bpp.
    /// </summary>
    private readonly int m_bpp;

    /// <summary>
    /// Gets paths to image files.
    /// </summary>
    protected readonly FileInfo[] m_files;

    /// <summary>
    /// Gets the module
    /// </summary>
    protected readonly ISPConfiguration m_config;

    #endregion

    #region construction

    /// <summary>
    /// Constructs a macbeth image file.
    /// </summary>
    /// <param name="image">Image object.</param>
    /// <param name="outputFolder">Path to outputFolder.</param>
    /// <param name="outputPrefix">Output's prefix.</param>
    protected AutotuneFile(ChromatixYuvImage image, ISPConfiguration config, string outputFolder, string outputPrefix, FileType fileType)
      : this(image, config, 0, image.First.BPP, fileType)
    {
      OutputFolder = outputFolder;
      OutputPrefix = outputPrefix;
    }

    private string OutputFolder { get; } = string.Empty;

    private string OutputPrefix { get; } = string.Empty;

    /// <summary>
    /// Constructs a macbeth image file.
    /// </summary>
    protected AutotuneFile(ChromatixYuvImage image, ISPConfiguration config, int numOfFrames, int bpp, FileType fileType)
    {
      m_config = config;
      m_fileType = fileType;
      var info = image.YuvInfo;
      AutotuneBase.GetImageType(info, out m_yuvType, out m_bufferType);
      m_width = info.Width;
      m_height = info.Height;
      m_bpp = bpp;
      // Zero frames means every frame file; otherwise the count is capped at the number available,
      // for example 5 requested from 3 files gives 3.
      numOfFrames = (numOfFrames == 0) ? image.Frames.Files.Length : Math.Min(numOfFrames, image.Frames.Files.Length);
      m_files = new FileInfo[numOfFrames];
      Array.Copy(image.Frames.Files, m_files, numOfFrames);
    }

    #endregion

    #region Methods

    /// <summary>
    /// Frames are written in m_files order with 0-based indexes; OutputFolder and OutputPrefix are
    /// always written, empty when not set.
    /// </summary>
    public virtual XElement Save()
    {
      var xml = new XElement(
        "File",
        new XAttribute("Type", m_fileType.ToString()),
        new XAttribute("YuvType", m_yuvType),
        new XAttribute("BufferType", m_bufferType),
        new XAttribute("Width", m_width),
        new XAttribute("Height", m_height),
        new XAttribute("Bpp", m_bpp));

      for (int i = 0; i < m_files.Length; i++)
      {
        var frame = new XElement(
          "Frame",
          new XAttribute("Index", i),
          new XAttribute("Path", m_files[i].FullName));
        xml.Add(frame);
      }

      xml.Add(new XElement("OutputFolder", OutputFolder));
      xml.Add(new XElement("OutputPrefix", OutputPrefix));

      return xml;
    }

    #endregion
  }

  /// <summary>
  /// Flat image file send to Autotune.
  /// </summary>
  public class AutotuneFileFlat : AutotuneFile
  {
    #region construction

    /// <summary>
    /// Constructs a flat image file.
    /// </summary>
    /// <param name="image">Image object.</param>
    /// <param name="outputFolder">Path to outputFolder.</param>
    /// <param name="outputPrefix">Output's prefix.</param>
    public AutotuneFileFlat(ChromatixYuvImage image, ISPConfiguration config, string outputFolder, string outputPrefix)
      : base(image, config, outputFolder, outputPrefix, FileType.Flat)
    {
    }

    #endregion
  }

  /// <summary>
  /// Macbeth image file send to Autotune.
  /// </summary>
  public class AutotuneFileMacbeth : AutotuneFile
  {
    #region local vars

    /// <summary>
    /// Holds a list of Macbeth values.
    /// </summary>
    private readonly Rect[] m_rects;

    #endregion

    #region construction

    /// <summary>
    /// Constructs a macbeth image file.
    /// </summary>
    /// <param name="image">Image object.</param>
    /// <param name="rects">Rectangles.</param>
    /// <param name="outputFolder">Path to outputFolder.</param>
    /// <param name="outputPrefix">Output's prefix.</param>
    public AutotuneFileMacbeth(ChromatixYuvImage image, Rect[] rects, ISPConfiguration config, string outputFolder, string outputPrefix)
      : base(image, config, outputFolder, outputPrefix, FileType.Macbeth)
    {
      m_rects = rects;
    }

    #endregion

    #region Methods

    public override XElement Save()
    {
      var xml = base.Save();

      foreach (var rect in m_rects)
      {
        // Rect coordinates are cast to int, so fractional parts are dropped, for example X 12.7
        // becomes 12.
        XElement elem = new("Rect", new XAttribute("X", (int)rect.Left), new XAttribute("Y", (int)rect.Top), new XAttribute("Width", (int)rect.Width), new XAttribute("Height", (int)rect.Height));
        xml.Add(elem);
      }

      return xml;
    }

    #endregion
  }

  /// <summary>
  /// Flat image file send to Autotune.
  /// </summary>
  public class AutotuneFileLdc : AutotuneFile
  {
    #region construction

    public AutotuneFileLdc(ChromatixYuvImage image, ISPConfiguration config)
      : base(image, config, string.Empty, string.Empty, FileType.Flat)
    {
    }

    #endregion
  }

  /// <summary>
  /// Flat image file send to Autotune.
  /// </summary>
  public class AutotuneFilePps : AutotuneFile
  {
    private readonly FileInfo m_processedFile;

    #region construction

    /// <summary>
    /// Asks the base for one frame, then swaps it for the chosen frame index; the buffer type from
    /// the image format is replaced by the simulator layout.
    /// </summary>
    public AutotuneFilePps(ChromatixYuvImage image, ISPConfiguration config, int frameIndex, FileInfo processedFile, int bpp, string simulatorBufferType)
      : base(image, config, 1, bpp, FileType.Pps)
    {
      m_files[0] = image.Frames.Files[frameIndex];
      m_bufferType = simulatorBufferType;
      m_processedFile = processedFile;
    }

    #endregion

    #region Methods

    public override XElement Save()
    {
      XElement xml = base.Save();
      XElement elem = xml.Element("Frame");
      if (elem != null)
      {
        // Only the first Frame element receives the processed output path, which is the single
        // frame here.
        elem.Add(new XAttribute("Out", m_processedFile.FullName));
      }

      return xml;
    }

    #endregion
  }
}
