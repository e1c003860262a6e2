/*
 * Extends the IPE model for ANRTF with two jobs. After the base XML update, it patches the ISP
 * config file so single-frame pre-scale runs carry a VSR_ZoomFactor element. For MFNR-post runs,
 * it switches the simulator use case to 1. It also loads the Macbeth and flat-field YUV images,
 * shows them with their markers, and then tells the ISP core that its data changed.
 */
namespace ChromatixFrameworkIPE.ANRTF
{
  using System.Collections.Generic;
  using System.IO;
  using System.Windows;
  using System.Xml.Linq;

  using RalnoZa;

  using DataModel;
  using DataModel.ISPCode;
  using DataModel.Xml;

  using Microsoft.Win32;

  using SimulatorResults;

  public abstract class ANRTFModel : ChromatixIPEModel
  {
    #region Properties

    public AnrTfCore.ANRTFISPModel AnrTfCore => IspCore as AnrTfCore.ANRTFISPModel;

    internal AnrTfGui.ANRTFMainVM AnrTfVM => IspVM as AnrTfGui.ANRTFMainVM;

    public ChromatixYuvImage FlatImage { get; set; }

    public List<ChromatixYuvImage> MacbethImages { get; } = new();

    #endregion

    #region Construction

    public ANRTFModel(SimulatorResultsBase resultsGenerator)
      : base(resultsGenerator)
    {
    }

    #endregion

    #region Methods

    public override void XmlsUpdate(SimulatorIO simIO)
    {
      base.XmlsUpdate(simIO);
      // Only non-MF configurations with a pre-scale get the zoom factor. If the root has no IFE
      // element, nothing is inserted, but the file is still saved.
      if (!IspCore.IsMf && IspCore.Configuration.HasPreScale)
      {
        string path = simIO.SimInstance.Isp_configFile.FullName;
        XDocument doc = XDocument.Load(path);
        doc.Root.Element("IFE")?.AddBeforeSelf(new XElement("VSR_ZoomFactor", AnrTfCore.InfoScalar));
        doc.Save(path);
      }

      // MFNR-post runs set the simulator use case to 1 and persist the simulator instance.
      if (IspCore.IsMfnrPost)
      {
        simIO.SimInstance.Spectracamsim.UseCase.Value = 1.ToString();
        simIO.SimInstance.Save();
      }
    }

    public void AddMacbethImage(FileInfo[] files, bool isSingleFile)
    {
      // The list is rebuilt on every call, so earlier Macbeth images are dropped. Files for which
      // ReadImage returns null are skipped.
      MacbethImages.Clear();
      foreach (FileInfo file in files)
      {
        ChromatixYuvImage frameImage = ReadImage(file.FullName, isSingleFile, null, out ProcessedResultsFile _);
        if (frameImage != null)
        {
          frameImage.ShowFirstFrameOnly = true;
          MacbethImages.Add(frameImage);
          Service.ShowImage(Module, frameImage, ImageMarkerType.Macbeth, true);
        }
      }

      // Raised once after the whole batch, even when no file could be read.
      IspCore.OnDataChanged();
    }

    public void SetFlatImage(bool isSingleFile)
    {
      var dialog = new OpenFileDialog()
      {
        Title = "Select a flat-field image lit by",
        Filter =
                                            ChromatixImage.GetImageFormatFilters(
                                              ImageFileFormat.YCbCr,
                                              false)
      };

      bool? result = dialog.ShowDialog();
      // A cancelled or closed dialog yields false or null, which leaves FlatImage unchanged.
      if (result ?? false)
      {
        ChromatixYuvImage image = ReadImage(dialog.FileName, isSingleFile, null, out _);
        // FlatImage is overwritten even when ReadImage returns null. The data-changed call and the
        // display only follow a non-null image.
        FlatImage = image;
        if (image != null)
        {
          image.ShowFirstFrameOnly = true;
          IspCore.OnDataChanged();
          Service.ShowImage(Module, image, ImageMarkerType.Flat, true);
        }
      }
    }

    #endregion
  }
}
