/*
 * Plugs the ANR block into the Chromatix framework. EntryPoint hands out an ANRBlock, which pairs
 * a new ANRModel with an ANRView. The model drives calibration: it runs the simulator on each
 * Macbeth image and on the flat image, then passes those outputs to an autotune connection, which
 * writes results back into the ANR core and, when one exists, the TF model. It also rewrites
 * simulator XML so that pass_data and cct_data come from an embedded defaults resource, and after
 * MFNR post updates it prunes leaf modules. PostInit must run before AnrRef is used.
 */
namespace ANR
{
    using RalnoZa;
    using ChromatixFramework;
    using ChromatixFrameworkIPE;
    using ChromatixFrameworkIPE.ANRTF;
    using ChromatixFrameworkIPE.AutotuneConnection;
    using ChromatixFrameworkIPE.SimulatorResults;
    using DataModel.Autotune;
    using DataModel.ISPCode;
    using DataModel.Modules;
    using DataModel.Simulator;
    using DataViewModel.Modules;
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using System.Text;
    using System.Windows;
    using System.Xml.Linq;

    /// <summary>
    /// Binds the ANR block ID and display name to a fresh ANRModel; the framework gets the page
    /// through CreateView.
    /// </summary>
    public class ANRBlock : ISPIPEBlockModule
    {
        public ANRBlock() : base(ISPBlockID.ANR, new ANRModel(), "Advanced Noise Reduction")
        {
        }
        protected override ChromatixView CreateView()
        {
            return new ANRView();
        }
    }
    public class EntryPoint
    {
        /// <summary>
        /// Each call builds a new ANRBlock, so every caller gets its own model.
        /// </summary>
        public IChromatixModule GetModule()
        {
            return new ANRBlock();
        }
    }
    public class ANRModel : ANRTFModel
    {
        /// <summary>
        /// These three accessors cast with as, so each yields null when the underlying object has
        /// another type; AnrRef stays null until PostInit installs an ANRRefC7.
        /// </summary>
        public AnrCore.ANRISPModel AnrCore => IspCore as AnrCore.ANRISPModel;
        internal AnrGui.ANRMainVM AnrVM => IspVM as AnrGui.ANRMainVM;
        internal ANRRefC7 AnrRef => IspVM.IspRef as ANRRefC7;
        public ANRModel()
            : base(new SimulatorResultsAnr())
        {
            m_isSingleFile = true;
        }
        public override void PostInit()
        {
            // Must run before AnrRef or the view's Load is used, since both read IspVM.IspRef;
            // InitBase then binds the new reference to that same view model.
            IspVM.IspRef = new ANRRefC7(this);
            (IspVM.IspRef).InitBase(IspVM);
        }
        public override void XmlsUpdate(SimulatorIO simIO)
        {
            base.XmlsUpdate(simIO);
            // For MFNR post, the ANR core is backed up first. Then every leaf module in
            // AnrTfCore's region data is deleted except the one whose ID matches the region's
            // parent. The TF core is saved so the pruning persists.
            if (IspCore.IsMfnrPost)
            {
                AnrCore.SaveBackup();
                var parent = AnrTfCore.ModuleData.Core.RegionData.ParentMod;
                foreach (var mod in AnrTfCore.ModuleData.Core.GetLeafMods())
                {
                    if (parent.ID == mod.ID)
                        continue;
                    mod.Delete(true);
                }
                AnrTfCore.Save();
            }
        }
        /// <summary>
        /// dumpMode goes straight to ProcessedResultsAnr along with the ISP core; the overload
        /// below builds from the results generator instead.
        /// </summary>
        public override ProcessedResults CreateProcessedResults(DirectoryInfo targetFolder, string dumpMode)
        {
            return new ProcessedResultsAnr(targetFolder, IspCore, dumpMode);
        }
        public override ProcessedResults CreateProcessedResults(DirectoryInfo targetFolder)
        {
            return new ProcessedResultsAnr(targetFolder, ResultsGenerator as SimulatorResultsAnr);
        }
        public void LnrModel()
        {
            // Without a flat-field image the user is told, and nothing runs.
            if (FlatImage == null)
            {
                System.Windows.MessageBox.Show("please load flat field image.");
                return;
            }
            YCbCrDCImageReaderInfo info = new YCbCrDCImageReaderInfo(FlatImage.YuvInfo);
            // The connection calls SaveDoc, then GetResults, and is disposed by the using block
            // right after.
            using (AutotuneBase ac = new AutotuneConnectionAnrLnr(AnrCore, new AutotuneRef(IspCore), FlatImage))
            {
                ac.SaveDoc();
                ac.GetResults();
            }
        }
        public string AutotuneModel()
        {
            StringBuilder res = new StringBuilder();
            // With four passes in MFNR blend the user must confirm; answering No returns the
            // dialog title text at once.
            if (IspCore.Configuration.NumOfPasses == 4 && IspCore.IsMfnrBlend)
            {
                res.AppendLine("Number of passes is set to 4 in MFNR Blend.");
                res.AppendLine("As a mitigation to prevent failure in TF auto calibration, lowest pass won’t be calibrated and manual thresholds tuning might be required.");
                res.AppendLine("Also, in TF DC64 high threshold values should be set currently (~30) after the calibration to enable TF operation (won’t create ghosts as long as finer passes are good)");
                res.AppendLine("Continue?");
                if (MessageBox.Show(res.ToString(), "Wrong number of passes", MessageBoxButton.YesNo) == MessageBoxResult.No) 
                    return "Wrong number of passes";
            }

            // A disabled block only adds a message, so the non-empty result tells the caller that
            // nothing ran.
            if (Block.Enabled != true)
            {
                res.AppendLine($"Module {Block.ModuleName} is disabled.");
            }
            else
            {
                var outputFolders = new List<string>();
                var outputPrefixes = new List<string>();
                var macbethImages = new List<ChromatixYuvImage>();


                ChromatixYuvImage flatImageSim = FlatImage;

                // MFSR blend dumps downscaled gamma output, so the input image can be rebuilt from
                // it below; otherwise the final pre-stats image is dumped.
                DumpType mode = (AnrTfCore.IsMfsrBlend ? DumpType.Downscale | DumpType.Gamma : DumpType.FinalImagePreStats);
                // Each Macbeth image gets its own simulator run. OutputFolder and OutputPrefix are
                // read right after that run, so the folder and prefix lists stay index-aligned
                // with macbethImages.
                for (int i = 0; i < MacbethImages.Count; i++)
                {
                    ChromatixYuvImage macbethImageSim = MacbethImages[i];
                    SetupAndRunSimulation(macbethImageSim, mode, true, GetNumOfFrames(IspCore.NumOfFramesMax), null);
                    outputFolders.Add(OutputFolder);
                    outputPrefixes.Add(OutputPrefix);
                    if (AnrTfCore.IsMfsrBlend)
                    {
                        // Replaces the image with one rebuilt from this run's output at full-scale
                        // width and height in planar layout; res is passed along too.
                        macbethImageSim = SimulatorResultItemInput.GetMfsrInputImage(macbethImageSim, OutputFolder, OutputPrefix, IspCore.ModuleName, 1,
                                                                            IspCore.Configuration.GetFullScale(macbethImageSim.YuvInfo.Width),
                                                                            IspCore.Configuration.GetFullScale(macbethImageSim.YuvInfo.Height),
                                                                            YCbCrImageReaderInfo.LayoutFormat.Planar, res);
                    }
                    macbethImages.Add(macbethImageSim);
                }
                // The flat image runs last, so the OutputFolder and OutputPrefix given to the
                // connection below belong to the flat run.
                SetupAndRunSimulation(FlatImage, mode, true, GetNumOfFrames(IspCore.NumOfFramesMax), null);
                if (AnrTfCore.IsMfsrBlend)
                {
                    flatImageSim = SimulatorResultItemInput.GetMfsrInputImage(flatImageSim, OutputFolder, OutputPrefix, IspCore.ModuleName, 1,
                                                                            IspCore.Configuration.GetFullScale(flatImageSim.YuvInfo.Width),
                                                                            IspCore.Configuration.GetFullScale(flatImageSim.YuvInfo.Height),
                                                                            YCbCrImageReaderInfo.LayoutFormat.Planar, res);
                }
                // The autotune connection is only created while res is still empty.
                if (res.Length == 0)
                {
                    using (AutotuneConnectionAnr connection = new AutotuneConnectionAnr(
                             AnrCore,
                             new AutotuneRef(IspCore),
                             this.AnrCore.TfModel == null ? null: new AutotuneRef(this.AnrCore.TfModel),
                             AnrCore.TfModule.Version,
                             macbethImages.ToArray(),
                             outputFolders.ToArray(),
                             outputPrefixes.ToArray(),
                             flatImageSim,
                             OutputFolder,
                             OutputPrefix,
                             ((ChromatixImage)MacbethImages[0]).First.Macbeth))
                    {
                        connection.SaveDoc();
                        connection.GetResults();
                        // After the results arrive, Dcblend2 is reset. The trigger values found by
                        // the connection are then copied into the TF model when one exists, and
                        // the ANR core is saved last.
                        AnrCore.ResetDcblend2();
                        if (this.AnrCore.TfModel != null)
                        {
                            this.AnrCore.TfModel.LumaTrigger = connection.LumaTrigger;
                            this.AnrCore.TfModel.ChromaTrigger = connection.ChromaTrigger;
                        }
                        AnrCore.Save();
                    }
                }
            }
            return res.ToString();
        }
        public override void XmlsDefaultsUpdate(SimulatorIO simIO)
        {
            base.XmlsDefaultsUpdate(simIO);
            // From simulator major version 4 up, the module file itself is backed up and patched
            // in place, and the older config lookup below is skipped.
            if (simIO.SimInstance.Version.Major >= 4)
            {
                IspCore.SaveBackup();
                XDocument doc = XDocument.Load(IspCore.Module.FullPath);
                SetDerivativesOnly(doc.Root);
                doc.Save(IspCore.Module.FullPath);
                return;
            }
            string dataFile = simIO.Config.TopConfig.GetFileName();
            XDocument doc1 = XDocument.Load(dataFile);
            var data1 = doc1.Root;
            // Older versions name the data file in the top config's IPEDataFile element; a missing
            // element leaves dataFile null.
            dataFile = data1.Element("IPEDataFile")?.Value;
            if (dataFile == null)
            {
                // With no IPEDataFile, the pipeline-named XML is patched in the instance XML
                // folder and in the post folder, each only when its path is set.
                if (simIO.SimInstance.XML.FullName != null)
                {
                    SetDerivativesOnly(Path.Combine(simIO.SimInstance.XML.FullName, $"{AnrCore.PipelineName}.xml"));
                }
                if (simIO.XMLPostFolder != null)
                {
                    SetDerivativesOnly(Path.Combine(simIO.XMLPostFolder, $"{AnrCore.PipelineName}.xml"));
                }
                return;
            }
            else
            {
                // A relative path starting with a dot is rebuilt on the base folder. It takes the
                // base's first token plus a backslash, then base tokens up to the one equal to the
                // path's first segment after the dot, then every path segment after the dot. For
                // .\Data\ipe.xml and base C:\Sim\Data\run this gives C:\Sim, stops at Data, and
                // ends as C:\Sim\Data\ipe.xml.
                if (dataFile.StartsWith("."))
                {
                    string[] tokens1 = dataFile.Split(new[] { '\\', '/' }, StringSplitOptions.RemoveEmptyEntries);
                    string[] tokens2 = simIO.SimInstance.BaseFolder.FullName.Split(new[] { '\\', '/' }, StringSplitOptions.RemoveEmptyEntries);
                    dataFile = tokens2[0] + "\\";
                    for (int i = 1; i < tokens2.Length; i++)
                    {
                        if (tokens1[1] == tokens2[i])
                            break;
                        dataFile = Path.Combine(dataFile, tokens2[i]);
                    }
                    for (int i = 1; i < tokens1.Length; i++)
                        dataFile = Path.Combine(dataFile, tokens1[i]);
                }
                SetDerivativesOnly(dataFile);
            }
        }
        private void SetDerivativesOnly(string dataFile)
        {
            // A missing file is skipped without error. Otherwise the element named after the
            // module data node is patched and the file is saved back.
            if (!File.Exists(dataFile))
                return;
            XDocument doc = XDocument.Load(dataFile);
            var xanr = doc.Root.Element(IspCore.ModuleData.Node.Name);
            SetDerivativesOnly(xanr);
            doc.Save(dataFile);
        }
        private void SetDerivativesOnly(XElement xanr)
        {
            // The defaults come from a resource embedded in this assembly.
            string resstr = CopyResourceToString("ANR.Resources.chromatix_anr_defaults_for_getting_derivatives_only.xml", GetType().Assembly);
            XDocument defDoc = XDocument.Parse(resstr);
            Dictionary<string, XElement> dictPass = new Dictionary<string, XElement>();
            // Keys are pass_trigger values; a duplicate trigger in the defaults makes
            // Dictionary.Add throw.
            foreach (var e in defDoc.Root.Element(IspCore.ModuleData.Reserve.Name).Elements())
            {
                var pt = e.Element("pass_trigger").Value;
                dictPass.Add(pt, e.Element("pass_data"));
            }
            // Each pass in the target swaps its pass_data for the default with the same trigger,
            // and a trigger absent from the defaults throws KeyNotFoundException. LINQ to XML
            // clones an added element that already has a parent, so the defaults document stays
            // intact.
            foreach (var e in xanr.Element(IspCore.ModuleData.Reserve.Name).Elements())
            {
                var pt = e.Element("pass_trigger").Value;
                e.Element("pass_data").Remove();
                e.Add(dictPass[pt]);
            }
            var defCct = defDoc.Descendants("cct_data").First();
            // The matches are copied into a list first, so removing nodes does not interfere with
            // the lazy Descendants query. Each cct_data is replaced by a clone of the first
            // default cct_data, appended at the end of its parent.
            var cct = new List<XElement>(xanr.Descendants("cct_data"));
            foreach (var x in cct)
            {
                var parent = x.Parent;
                x.Remove();
                parent.Add(defCct);
            }
        }

        /// <summary>
        /// Video input is counted as one frame here, whatever the frames object holds.
        /// </summary>
        protected override int GetVideoNumFrames(ChromatixImageFrames frames) => 1;
    }
}
