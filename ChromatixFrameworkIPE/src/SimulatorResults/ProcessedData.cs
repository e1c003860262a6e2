/*
 * Adds a second set of per-pass frame files to SimulatorData, the PPS-processed copies stored in a
 * target folder. Processed frames are loaded one at a time on request. When a processed file is
 * missing, AutotuneConnectionPps first creates it from the raw pass image. The processed file
 * lists are saved in a SimulatorProcessedResult element that ProcessedResults uses to rebuild this
 * type.
 */
using RalnoZa;
using System.Collections.Generic;
using System.IO;
using System.Xml.Linq;
using ChromatixFrameworkIPE.AutotuneConnection;

namespace ChromatixFrameworkIPE.SimulatorResults
{
    public class ProcessedData : SimulatorData
    {
        #region Data
        /// <summary>
        /// One container per pass that fills frame by frame. An entry can be null after
        /// CleareImages or loading from XML, and it is recreated on demand.
        /// </summary>
        protected readonly ChromatixYuvImage[] m_simulatorProcessedImages;
        #endregion Data
        #region Properties
        public ChromatixImageFrames[] SimulatorProcessedResult { get; }
        #endregion Properties
        #region Methods
        /// <summary>
        /// Access is locked on SimulatorProcessedResult, which CleareImages also locks, so a frame
        /// is never produced while the cache is being cleared.
        /// </summary>
        public override ChromatixImageData GetProcessedFrame(ChromatixIPEModel model, int pass, int frameIndex)
        {
            lock(SimulatorProcessedResult) {
                ChromatixImageData data = m_simulatorProcessedImages[pass]?[frameIndex];
                if (data == null)
                {   // fail safe in case the AP did not process the files, or we are loading exist
                    ChromatixYuvImage image = m_simulatorProcessedImages[pass];
                    FileInfo file = SimulatorProcessedResult[pass].Files[frameIndex];
                    var pps = Info.ActualInfo[pass];
                    if (image == null)
                    {
                        image = new ChromatixYuvImage(pps, Info.PixelLayoutFormat);
                        m_simulatorProcessedImages[pass] = image;
                    }
                    // The processed file is made only when it is absent on disk. An existing file
                    // is read as it is.
                    if (!File.Exists(file.FullName))
                    {
                        using (AutotuneConnectionPps autotune = new AutotuneConnectionPps(
                            file.Directory, model.IspCore, new DataModel.Autotune.AutotuneRef(model.IspCore), GetImage(pass), frameIndex, file, Info.PixelLayoutFormat, pps))
                        {
                            autotune.SaveDoc();
                            autotune.GetResults();
                        }
                    }
                    // The frame is cached in the pass's container, so the next call for the same
                    // pass and frame returns it without reading the file.
                    data = image.AddFrame(pps, file, frameIndex);
                }
                return data;
            }
        }

        public override void CleareImages()
        {
            base.CleareImages();
            lock(SimulatorProcessedResult) { 
                for (int i = 0; i < m_simulatorProcessedImages.Length; i++)
                {
                    m_simulatorProcessedImages[i] = null;
                }
            }
        }

        /// <summary>
        /// isProcessed picks the PPS file list over the raw simulator list for the same pass.
        /// </summary>
        public override FileInfo[] GetFiles(int pass, bool isProcessed)
        {
            return (isProcessed ? SimulatorProcessedResult : SimulatorResult)[pass].Files;
        }

        #endregion Methods
        #region Construction
        public ProcessedData(string moduleName, string name, YCbCrDCImageReaderInfo info,
            YCbCrImageReaderInfo.LayoutFormat layoutFormat, ChromatixImageFrames[] simulatorResult, bool saveLastFrame, DirectoryInfo targetFolder)
            : base (moduleName, name, info, layoutFormat, simulatorResult, saveLastFrame)
        {
            SimulatorProcessedResult = new ChromatixImageFrames[SimulatorResult.Length];
            m_simulatorProcessedImages = new ChromatixYuvImage[SimulatorResult.Length];
            // Processed file names are fixed up front so GetProcessedFrame can later check and
            // write them. For example, module "Mod", name "Out 1", PPS size 640x480, pass 1 and
            // frame 3 give "Mod_Out_1_640x480_PPS_Pass1_Frame_3.yuv". Backslashes, slashes and
            // spaces become underscores.
            for (int j = SimulatorResult.Length - 1; j >= 0; j--)
            {
                var filesProcess = new FileInfo[SimulatorResult[j].Files.Length];
                var pps = Info.ActualInfo[j];
                for (int i = SimulatorResult[j].Files.Length - 1; i >= 0; i--)
                {
                    string filename = string.Format("{0}_{1}_{2}x{3}_PPS_Pass{4}_Frame_{5}.yuv",
                        moduleName, name, pps.Width, pps.Height, j, i).Replace('\\', '_').Replace('/', '_').Replace(' ', '_');
                    filesProcess[i] = new FileInfo(Path.Combine(targetFolder.FullName, filename));
                }

                SimulatorProcessedResult[j] = new ChromatixImageFrames { Files = filesProcess };
                m_simulatorProcessedImages[j] = new ChromatixYuvImage(Info.ActualInfo[j], Info.PixelLayoutFormat);
            }
        }
        /// <summary>
        /// The image array is sized from the base's SimulatorResult and left all null, so images
        /// are built lazily. The processed lists are read back as saved.
        /// </summary>
        public ProcessedData(XElement xdata, string projectRoot)
            : base(xdata, projectRoot)
        {
            m_simulatorProcessedImages = new ChromatixYuvImage[SimulatorResult.Length];
            var simulatorProcessedResult = new List<ChromatixImageFrames>();
            foreach (var xframesProcess in xdata.Element("SimulatorProcessedResult").Elements("Frames"))
            {
                var resProcess = new ChromatixImageFrames(xframesProcess, projectRoot);


                simulatorProcessedResult.Add(resProcess);
            }
            SimulatorProcessedResult = simulatorProcessedResult.ToArray();
        }
        #endregion Construction
        #region Save
        /// <summary>
        /// Writes the processed lists inside the element the base creates, after the base's own
        /// content.
        /// </summary>
        public override XElement Save(XElement xparent, string projectRoot)
        {
            var xdata = base.Save(xparent, projectRoot);
            var xsimulatorProcessedResult = new XElement("SimulatorProcessedResult");
            xdata.Add(xsimulatorProcessedResult);
            foreach (var frames in SimulatorProcessedResult)
            {
                frames.Save(xsimulatorProcessedResult, projectRoot);
            }
            return xdata;
        }
        #endregion
    }
}
