namespace ChromatixFrameworkIPE.AutotuneConnection
{
  using System;
  using System.Collections.Generic;
  using System.Diagnostics;
  using System.IO;
  using System.Linq;
  using System.Reflection;
  using System.Windows;
  using System.Windows.Threading;
  using System.Xml.Linq;

  using RalnoZa;

  using DataModel;
  using DataModel.Autotune;
  using DataModel.ISPCode;

  /// <summary>
  /// Attribute for connection to AutoTune
  /// </summary>
  public class AutotuneAttribute
  {
    #region Properties

    /// <summary>
    /// Gets the owner Autotune connection.
    /// </summary>
    protected readonly AutotuneBase m_type;

    /// <summary>
    /// Target folder to write the file
    /// </summary>
    protected readonly DirectoryInfo m_targetFolder;

    /// <summary>
    /// Attribute path and file name without extension.
    /// </summary>
    protected readonly string m_pathBase;

    /// <summary>
    /// Gets path to the file
    /// </summary>
    protected readonly FileInfo m_path;

    /// <summary>
    /// Holds the attribute name.
    /// </summary>
    protected readonly string m_name;

    /// <summary>
    /// Gets the attribute name.
    /// </summary>
    public string Name { get; }

    /// <summary>
    /// Gets the full path to the file.
    /// </summary>
    public string FullName => m_path.FullName;

    #endregion

    #region Construction

    /// <summary>
    /// Builds the attribute file path as "&lt;targetFolder&gt;/&lt;name&gt;.xml"; m_pathBase keeps
    /// the same path without the extension so derived classes can add suffixes such as "_0.xml".
    /// </summary>
    public AutotuneAttribute(AutotuneBase type, string name, DirectoryInfo targetFolder)
    {
      Name = name;
      m_name = name;
      m_type = type;
      m_targetFolder = targetFolder;
      string t = m_targetFolder.FullName;
      m_pathBase = Path.Combine(t, name);
      m_path = new FileInfo(m_pathBase + ".xml");
    }

    #endregion

    #region Methods

    /// <summary>
    /// Adds a attribute to a <see cref="XElement" />.
    /// </summary>
    /// <param name="xnode">The node to add the attribute.</param>
    public virtual void Save(XElement xnode)
    {
      // Writes only the file name, not the full path, so the tool must resolve it relative to the
      // starter XML folder, which is the same target folder.
      xnode.Add(new XAttribute(Name, m_path.Name));
    }

    public override string ToString()
    {
      return m_path.FullName;
    }

    /// <summary>
    /// Checks if this instance exists.
    /// </summary>
    /// <returns><c>true</c> if the file of this instance exits, otherwise <c>false</c>.</returns>
    public bool Exists()
    {
      return m_path.Exists;
    }

    #endregion
  }

  /// <summary>
  /// Attribute for connection to AutoTune
  /// </summary>
  public class AutotuneAttributeRegion : AutotuneAttribute
  {
    #region Properties

    /// <summary>
    /// Gets AutoTune ref.
    /// </summary>
    protected readonly AutotuneRef m_aRef;

    /// <summary>
    /// Gets the region attribute name.
    /// </summary>
    protected readonly string m_regionName;

    /// <summary>
    /// Gets path to the Autotune file
    /// </summary>
    protected readonly FileInfo m_regionPath;
    #endregion

    #region Construction

    /// <summary>
    /// The region file is named from the owner type and region name, for example type "ANR" with
    /// region "ChromatixInputRegionXml" gives "ANR_ChromatixInputRegionXml.xml" in the target
    /// folder.
    /// </summary>
    public AutotuneAttributeRegion(AutotuneBase type, string name, string regionName, DirectoryInfo targetFolder, AutotuneRef aRef)
      : base(type, name, targetFolder)
    {
      m_regionName = regionName;
      m_aRef = aRef;
      string decoratedName = string.Format("{0}_{1}.xml", type.Name, regionName);
      m_regionPath = new FileInfo(Path.Combine(m_targetFolder.FullName, decoratedName));
    }

    #endregion

    #region Methods

    /// <summary>
    /// Save the Autotune file and adds a attribute to a <see cref="XElement" />.
    /// </summary>
    /// <param name="xnode">The node to add the attribute.</param>
    public override void Save(XElement xnode)
    {
      // Both files are written before their names are added to the node, so the starter XML never
      // names a file that has not been saved yet.
      m_aRef.Save(m_path.FullName, m_regionPath.FullName);
      base.Save(xnode);
      xnode.Add(new XAttribute(m_regionName, m_regionPath.Name));
    }

    #endregion
  }

  /// <summary>
  /// Attribute for connection to AutoTune
  /// </summary>
  public class AutotuneAttributeOutput : AutotuneAttribute
  {
    #region Properties

    /// <summary>
    /// Gets AutoTune ref.
    /// </summary>
    protected readonly AutotuneRef m_aRef;

    #endregion

    #region Construction

    public AutotuneAttributeOutput(AutotuneBase type, string name, DirectoryInfo targetFolder, AutotuneRef aRef)
      : base(type, name, targetFolder)
    {
      m_aRef = aRef;
    }

    #endregion

    #region Methods

    /// <summary>
    /// Reads the result file the C-Sim.
    /// </summary>
    public void ReadOutput(int numPasses)
    {
      // RegionPath is a slash-separated element path; its last segment names the merged region
      // root, and the whole path is walked inside each pass file.
      string[] rPath = m_aRef.Model.RegionPath.Split('/');
      // ReservePath is expected to hold at least two segments; only the first two are used, as
      // outer element and the child that gets copied.
      string[] reserverPath = m_aRef.Model.ReservePath.Split('/');
      var regionDoc = new XDocument(new XElement(rPath[rPath.Length - 1]));
      var reserverDoc = new XDocument(new XElement(reserverPath[0]));
      XElement regionRoot = regionDoc.Root;
      XElement reserverRoot = reserverDoc.Root;
      for (int i = 0; i < numPasses; i++)
      {
        // Each pass is read from "<pathBase>_<i>.xml"; a missing pass is logged and skipped, so
        // the merged documents can hold fewer than numPasses entries.
        var file = new FileInfo($"{m_pathBase}_{i}.xml");
        if (file.Exists)
        {
          XElement node = XDocument.Load(file.FullName).Root;
          // Element returns null for a missing child, so a pass file without the expected layout
          // throws here or in the walk below rather than being skipped.
          reserverRoot.Add(node.Element(reserverPath[0]).Element(reserverPath[1]));

          for (int j = 0; j < rPath.Length; j++)
          {
            node = node.Element(rPath[j]);
          }

          regionRoot.Add(node.Element(m_aRef.Model.RegionModName));
        }
        else
        {
          ModelManager.PrintLog($"Error: {m_name} Fail to read Autotune output file from {file.FullName}!");
        }
      }

      // The merged region and reserve documents are saved first because m_aRef.ReadOutput takes
      // file paths, not in-memory documents.
      string regionFilePath = $"{m_pathBase}_Region_.xml";
      regionDoc.Save(regionFilePath);

      string reserveFilePath = $"{m_pathBase}_Reserve_.xml";
      reserverDoc.Save(reserveFilePath);

      m_aRef.ReadOutput(reserveFilePath, regionFilePath);
    }

    #endregion
  }

  /// <summary>
  /// Base for one tool run: writes Starter.xml, launches the tool, gathers its log entries and
  /// per-pass outputs, and tidies empty folders on Dispose.
  /// </summary>
  public abstract class AutotuneBase : IDisposable
  {
    #region Properties

    /// <summary>
    /// Gets folder for AutoTune results.
    /// </summary>
    public DirectoryInfo TargetFolder { get; }

    /// <summary>
    /// Gets the pre-scale.
    /// </summary>
    public float PreScale { get; }

    /// <summary>
    /// Path to autotune results xml file
    /// </summary>
    public AutotuneAttribute ResultXml { get; }

    /// <summary>
    /// Autotune input Chromatix_region XML file path
    /// </summary>
    protected AutotuneAttributeRegion ChromatixInputXml { get; }

    /// <summary>
    /// Autotune output Chromatix_region XML file path
    /// </summary>
    protected AutotuneAttributeOutput ChromatixOutputXml { get; }

    #endregion

    #region Local vars

    /// <summary>
    /// Holds error messages.
    /// </summary>
    private readonly List<string> m_errors = new();

    /// <summary>
    /// Gets the number of passes.
    /// </summary>
    protected readonly int m_numPasses;

    /// <summary>
    /// All traces within this folder will be cleared when the instance is destroyed.
    /// </summary>
    private readonly List<DirectoryInfo> m_foldersToDelete = new();

    /// <summary>
    /// Autotune XML
    /// </summary>
    private readonly FileInfo m_starterXml;

    #endregion

    #region Construction

    protected AutotuneBase(string name, DirectoryInfo targetFolder, ISPBaseModel model, AutotuneRef aRef, float preScale = 1)
    {
      Name = name;
      Model = model;
      // With no target folder given, a simulation folder named after this type is created under
      // the model's simulation folder.
      targetFolder ??= Model.CreateSimulationBaseFolder(name, Model.Simulation.FullName);
      TargetFolder = targetFolder;
      PreScale = preScale;
      ResultXml = new AutotuneAttribute(this, "Results", targetFolder);
      ChromatixInputXml = new AutotuneAttributeRegion(this, "ChromatixInputXml", "ChromatixInputRegionXml", targetFolder, aRef);
      ChromatixOutputXml = new AutotuneAttributeOutput(this, "ChromatixOutputXml", targetFolder, aRef);
      m_numPasses = model.Configuration.NumOfPasses;

      m_starterXml = new FileInfo(Path.Combine(targetFolder.FullName, "Starter.xml"));
    }

    #endregion

    #region Methods

    /// <summary>
    /// The Format switch fixes the YUV type and a default buffer type; an explicit Planar or
    /// Interleaved layout then overrides the buffer type, while SemiPlanar keeps the format's
    /// Yuv/Yvu order.
    /// </summary>
    internal protected static void GetImageType(YCbCrImageReaderInfo info, out string yuvType, out string bufferType)
    {
      switch (info.Format)
      {
        case ImageDataFormat.YUV444Planar8:
          yuvType = "Yuv444";
          bufferType = "Planar";
          break;
        case ImageDataFormat.YUV444Planar10:
          yuvType = "Yuv444";
          bufferType = "Planar";
          break;
        case ImageDataFormat.YUV422Planar10:
          yuvType = "Yuv422";
          bufferType = "SemiPlanarYuv";
          break;
        case ImageDataFormat.YUV420Planar10:
          yuvType = "Yuv420";
          bufferType = "SemiPlanarYuv";
          break;
        case ImageDataFormat.YVU422Planar10:
          yuvType = "Yuv422";
          bufferType = "SemiPlanarYvu";
          break;
        case ImageDataFormat.YVU420Planar10:
          yuvType = "Yuv420";
          bufferType = "SemiPlanarYvu";
          break;
        case ImageDataFormat.YUV422Plannar12:
          yuvType = "Yuv422";
          bufferType = "SemiPlanarYuv";
          break;
        case ImageDataFormat.YUV420Plannar12:
          yuvType = "Yuv420";
          bufferType = "SemiPlanarYuv";
          break;
        case ImageDataFormat.YVU422Planar12:
          yuvType = "Yuv422";
          bufferType = "SemiPlanarYvu";
          break;
        case ImageDataFormat.YVU420Planar12:
          yuvType = "Yuv420";
          bufferType = "SemiPlanarYvu";
          break;
        // The YUV formats the image readers and the module configurations name (YuvType).
        case ImageDataFormat.YCbCr444:
        case ImageDataFormat.YCrCb444:
          yuvType = "Yuv444";
          bufferType = "Planar";
          break;
        case ImageDataFormat.YCbCr422:
          yuvType = "Yuv422";
          bufferType = "SemiPlanarYuv";
          break;
        case ImageDataFormat.YCrCb422:
          yuvType = "Yuv422";
          bufferType = "SemiPlanarYvu";
          break;
        case ImageDataFormat.YCbCr420:
          yuvType = "Yuv420";
          bufferType = "SemiPlanarYuv";
          break;
        case ImageDataFormat.YCrCb420:
          yuvType = "Yuv420";
          bufferType = "SemiPlanarYvu";
          break;
        default:
          // Any format not listed, including 8-bit 422/420, is rejected rather than guessed.
          throw new Exception($"Wrong image type: {info.Format}");
      }

      if (info.PixelLayoutFormat == YCbCrImageReaderInfo.LayoutFormat.Planar)
      {
        bufferType = "Planar";
      }
      else if (info.PixelLayoutFormat == YCbCrImageReaderInfo.LayoutFormat.Interleaved)
      {
        bufferType = "Interleaved";
      }
    }

    /// <summary>
    /// SemiPlanar always maps to "SemiPlanarYuv" here, since the layout alone carries no Yuv/Yvu
    /// order.
    /// </summary>
    protected static string GetImageType(YCbCrImageReaderInfo.LayoutFormat layoutFormat)
    {
      switch (layoutFormat)
      {
        case YCbCrImageReaderInfo.LayoutFormat.Planar:
          return "Planar";
        case YCbCrImageReaderInfo.LayoutFormat.Semi_Planar:
          return "SemiPlanarYuv";
        case YCbCrImageReaderInfo.LayoutFormat.Interleaved:
          return "Interleaved";
        default:
          throw new Exception($"Wrong image type: {layoutFormat}");
      }
    }

    /// <summary>
    /// Starter layout: a "root" element carrying scenario, module version and pre-scale, with one
    /// child named after this type that derived classes fill through SaveNode.
    /// </summary>
    public void SaveDoc()
    {
      var root = new XElement(
        "root",
        new XAttribute("ScenarioType", Model.Scenario.ScenarioType),
        new XAttribute("VersionMajor", Model.ModuleVersion.Major),
        new XAttribute("VersionMinor", Model.ModuleVersion.Minor),
        new XAttribute("PreScale", PreScale));
      var starter = new XElement(Name, new XAttribute("NumPasses", m_numPasses));
      root.Add(starter);

      SaveNode(starter);

      // FileInfo.Delete does nothing when the file is absent, so a first run does not fail here.
      m_starterXml.Delete();
      var doc = new XDocument(root);
      doc.Save(m_starterXml.FullName);

      ModelManager.PrintLog($"Aurotune running from:{Environment.NewLine}{m_starterXml.FullName}{Environment.NewLine}");
    }

    public void GetResults()
    {
      FileInfo assemblyFile = new FileInfo(Assembly.GetExecutingAssembly().Location);
      string autoTuneExe = Path.Combine(assemblyFile.DirectoryName, "AutoTune.exe");
      // The starter path is passed as the only argument and is quoted, so a path containing
      // spaces arrives at the tool whole.
      var startInfo = new ProcessStartInfo(autoTuneExe, $"\"{m_starterXml.FullName}\"")
      {
        CreateNoWindow = true,
        UseShellExecute = false,
        RedirectStandardOutput = true,
        RedirectStandardError = true
      };
      var process = new Process { StartInfo = startInfo };
      process.Start();

      // Priority can only be set after Start, once the process exists.
      process.PriorityClass = ProcessPriorityClass.BelowNormal;

      // Handlers are attached before BeginOutputReadLine and BeginErrorReadLine so no early lines
      // are lost.
      process.OutputDataReceived += ProcessOutputHandler;
      process.ErrorDataReceived += ProcessOutputHandler;

      process.BeginOutputReadLine();
      process.BeginErrorReadLine();

      // Pumps the UI dispatcher at Background priority while waiting, so the handlers' Invoke
      // calls back to the UI thread can run and the window stays responsive; a plain blocking wait
      // from the UI thread would deadlock them.
      do
      {
        Application.Current.Dispatcher.Invoke(DispatcherPriority.Background, new Action(() => { }));
      }
      while (!process.HasExited);

      process.Close();

      // Errors are rebuilt on each run; every "Log" element of the results file becomes one
      // message prefixed with the target folder.
      m_errors.Clear();
      if (ResultXml.Exists())
      {
        XElement xresult = XDocument.Load(ResultXml.FullName).Root;
        // Get error messages
        foreach (XElement node in xresult.Elements("Log"))
        {
          m_errors.Add($"{this}: {node.Value}");
        }

        GetResults(xresult);
        ReadOutput();
      }
      else
      {
        m_errors.Add($"Error: {Name} Fail to get output from Autotune!");
      }

      foreach (string m_error in m_errors)
      {
        ModelManager.PrintLog(m_error);
      }
    }

    /// <summary>
    /// Data is null once a stream closes, so that final event is ignored; lines reach the log
    /// through the UI dispatcher.
    /// </summary>
    private void ProcessOutputHandler(object sender, DataReceivedEventArgs e)
    {
      if (e?.Data != null)
      {
        Console.WriteLine(e.Data);
        Application.Current.Dispatcher.Invoke(() =>
          {
            ModelManager.PrintLog(e.Data);
          });
      }
    }

    protected abstract void SaveNode(XElement starterRoot);

    protected abstract void GetResults(XElement xresult);

    public void AddFolderToDelete(string simulatorFolder)
    {
      if (!string.IsNullOrWhiteSpace(simulatorFolder) && Directory.Exists(simulatorFolder))
      {
        m_foldersToDelete.Add(new DirectoryInfo(simulatorFolder));
      }
    }

    /// <summary>
    /// Removes a folder only when it holds no files, recursing first so folders left empty by their
    /// children are removed as well; any folder holding a file is kept with its whole path.
    /// </summary>
    private void CleareFolder(DirectoryInfo folder)
    {
      if (folder.GetFiles().Length == 0)
      {
        foreach (DirectoryInfo subfolder in folder.GetDirectories())
        {
          CleareFolder(subfolder);
        }

        if (Directory.GetDirectories(folder.FullName).Length == 0)
        {
          folder.Delete();
        }
      }
    }

    public virtual void Dispose()
    {
      foreach (DirectoryInfo folder in m_foldersToDelete)
      {
        CleareFolder(folder);
      }

      // The target folder is tidied last, after any extra folders registered through
      // AddFolderToDelete.
      CleareFolder(TargetFolder);
    }

    public virtual void ReadOutput()
    {
      ChromatixOutputXml.ReadOutput(m_numPasses);
    }

    public override string ToString()
    {
      return TargetFolder.FullName;
    }

    /// <summary>
    /// Gets the type name.
    /// </summary>
    public string Name { get; }

    /// <summary>
    /// Gets the model.
    /// </summary>
    public ISPBaseModel Model { get; }

    #endregion
  }
}
