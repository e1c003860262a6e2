/*
 * Two autotune connections that write TF settings into an XML node, the "TF" and "TF_LNR" nodes
 * passed to their base constructors. AutotuneConnectionTf first writes a presets file into the
 * target folder. It then adds the FishEye flag, the input, output and result XML, the presets file
 * name and both trigger values. Last, it adds one Macbeth image element for each input image that
 * has a matching output folder and prefix. AddInputImages and AddOutput must be called before
 * SaveNode, because images and outputs are paired by index. AutotuneConnectionTfLnr writes the
 * same common parts plus one flat-image element.
 */
using System.IO;
using System.Linq;
using System.Xml.Linq;
using System.Xml.XPath;
using RalnoZa;
using ChromatixFramework;
using ChromatixFrameworkIPE;
using ChromatixFrameworkIPE.AutotuneConnection;
using DataModel.Autotune;
using System.Windows;
using DataModel;
using System.Collections.Generic;
using ChromatixFrameworkIPE.ANRTF;
using TfCore;

namespace TF
{
    public class AutotuneConnectionTf : AutotuneAnrTf
    {
        /// <summary>
        /// Trigger values are fixed at construction and written as the LumaTrigger and
        /// ChromaTrigger attributes.
        /// </summary>
        private readonly double m_lumaTrigger;
        private readonly double m_chromaTrigger;
        private readonly FileInfo m_presetsXml;
        private readonly TFISPModel m_model;
        public List<string> MacbethTargetPaths { get; }
        private readonly List<ChromatixYuvImage> m_inputImages = new List<ChromatixYuvImage>();
        private readonly List<string> m_outputFolders = new List<string>();
        private readonly List<string> m_outputPrefixes = new List<string>();

        public AutotuneConnectionTf(TFISPModel model, AutotuneRef aRef, Rect[] rects, double lumaTrigger, double chromaTrigger) : base("TF", null, model, aRef, rects)
        {
            m_model = model;
            MacbethTargetPaths = new List<string>();
            m_lumaTrigger = lumaTrigger;
            m_chromaTrigger = chromaTrigger;
            // The presets file lives directly in the base class's target folder.
            m_presetsXml = new FileInfo(Path.Combine(TargetFolder.FullName, "AutoTunePresets.xml"));
        }

        public void AddInputImages(List<ChromatixYuvImage> inputImages) => m_inputImages.AddRange(inputImages);

        protected override void SaveNode(XElement xtf)
        {
            // The presets file is rewritten from the embedded resource on every save, so any edits
            // made on disk are overwritten.
            File.WriteAllText(m_presetsXml.FullName, ChromatixIPEModel.CopyResourceToString("ChromatixFrameworkIPE.Resources.AutoTunePresets.xml"));
            xtf.Add(new XAttribute("FishEye", m_model.TfConfig.FishEye.Value));
            ChromatixInputXml.Save(xtf);
            ChromatixOutputXml.Save(xtf);
            // Only the file name is stored, not the full path. It resolves because the file was
            // just written into the target folder.
            xtf.Add(new XAttribute("PresetsPath", m_presetsXml.Name));
            ResultXml.Save(xtf);
            xtf.Add(new XAttribute("LumaTrigger", m_lumaTrigger));
            xtf.Add(new XAttribute("ChromaTrigger", m_chromaTrigger));
            
            // Images and outputs are paired by position, and the shorter list sets the count. For
            // example, 3 images and 2 AddOutput calls give n = 2, so the third image is not
            // written.
            var n = System.Math.Min(m_inputImages.Count, m_outputPrefixes.Count);
            for (int i = 0; i < n; i++)
            {
                var ci = m_inputImages[i];
                // Each element uses the base class's rectangles and configuration, plus the folder
                // and prefix at the same index.
                AutotuneFile imageFile = new AutotuneFileMacbeth(ci, m_rects, Model.Configuration, m_outputFolders[i], m_outputPrefixes[i]);
                XElement ci_xml = imageFile.Save();
                xtf.Add(ci_xml);
            }
        }

        /// <summary>
        /// Folder and prefix are appended together, so both lists keep equal length and index i in
        /// each refers to the same output.
        /// </summary>
        public void AddOutput(string outputFolder, string outputPrefix)
        {
            m_outputFolders.Add(outputFolder);
            m_outputPrefixes.Add(outputPrefix);
        }

        /// <summary>
        /// The result node is ignored by both connections.
        /// </summary>
        protected override void GetResults(XElement xresult) { }


    }

    public class AutotuneConnectionTfLnr : AutotuneAnrTf
    {
        private readonly ChromatixYuvImage m_flatImage;
        private readonly TFISPModel m_model;

        /// <summary>
        /// No rectangles are passed to the base; only the flat image is exported.
        /// </summary>
        public AutotuneConnectionTfLnr(TFISPModel model, AutotuneRef aRef, ChromatixYuvImage flatImage) : base("TF_LNR", null, model, aRef, null)
        {
            m_model = model;
            m_flatImage = flatImage;
        }

        protected override void SaveNode(XElement xtfLnr)
        {
            xtfLnr.Add(new XAttribute("FishEye", m_model.TfConfig.FishEye.Value));
            ChromatixInputXml.Save(xtfLnr);
            ChromatixOutputXml.Save(xtfLnr);
            ResultXml.Save(xtfLnr);
            // The flat image is written with empty folder and prefix strings.
            AutotuneFile flatFile = new AutotuneFileFlat(m_flatImage, Model.Configuration, string.Empty, string.Empty);
            XElement el_flat = flatFile.Save();
            xtfLnr.Add(el_flat);
        }

        protected override void GetResults(XElement xresult) { }
    }
}
