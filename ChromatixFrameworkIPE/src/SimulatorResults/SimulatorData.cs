/*
 * Holds one named output of a module's simulation. It keeps a frame file list for each pass, a
 * copy of the image info and YUV images that are read lazily and cached per pass. An optional
 * post-filter file is the last frame of pass 0. It saves to and loads from a SimulatorData XML
 * element.
 */
using System.Collections.Generic;
using System.IO;
using System.Xml.Linq;
using RalnoZa;

namespace ChromatixFrameworkIPE.SimulatorResults
{
    public class SimulatorData : ISaveXml
    {
        #region Data
        protected readonly ChromatixYuvImage[] m_simulatorImages;
        #endregion
        #region Properties
        public string ModuleName { get; }
        public string Name { get; }
        public YCbCrDCImageReaderInfo Info { get; }
        /// <summary>
        /// NumOfPasses and DCCount both count SimulatorResult entries. Only NumOfPasses tolerates a
        /// null array.
        /// </summary>
        public int NumOfPasses => SimulatorResult?.Length ?? 0;
        public ChromatixImageFrames[] SimulatorResult { get; }
        public int DCCount => SimulatorResult.Length;
        public FileInfo PostFilt { get; }
        /// <summary>
        /// Frame count is taken from pass 0 alone. It is 0 when there are no passes.
        /// </summary>
        public int Frames => SimulatorResult.Length == 0 ? 0 : SimulatorResult[0].Files.Length;
        #endregion
        #region Methods
        public bool IsValid()
        {
            return SimulatorResult.Length > 0;
        }
        /// <summary>
        /// Reads all frame files of a pass once, on first call, and caches the image. A pass at or
        /// past the array length gives null. The lock is shared with CleareImages.
        /// </summary>
        public virtual ChromatixYuvImage GetImage(int pass)
        {
            lock(SimulatorResult) { 
                return m_simulatorImages.Length <= pass
                    ? null
                    : m_simulatorImages[pass] ?? (m_simulatorImages[pass] = Info.ActualInfo[pass].ReadYUVImage(SimulatorResult[pass].Files, Info.PixelLayoutFormat));
            }
        }

        /// <summary>
        /// Drops the cached images so the next GetImage reads the files from disk again.
        /// </summary>
        public virtual void CleareImages()
        {
            lock(SimulatorResult) { 
                for (int i = 0; i < m_simulatorImages.Length; i++)
                {
                    m_simulatorImages[i] = null;
                }
            }
        }

        public virtual ChromatixImageData GetProcessedFrame(ChromatixIPEModel model, int pass, int frameIndex)
        {
            return GetImage(pass)[frameIndex];
        }
        public virtual FileInfo[] GetFiles(int pass, bool isProcessed)
        {
            return SimulatorResult[pass].Files;
        }
        #endregion
        #region Construction
        public SimulatorData(string moduleName, string name, YCbCrDCImageReaderInfo info,
            YCbCrImageReaderInfo.LayoutFormat layoutFormat, ChromatixImageFrames[] simulatorResult, bool saveLastFrame)
        {
            ModuleName = moduleName;
            Name = name;
            // Info is copied so the layout override does not change the caller's object. The
            // default enum value means "keep the layout already in info".
            Info = new YCbCrDCImageReaderInfo(info)
            {
                PixelLayoutFormat = layoutFormat != default(YCbCrImageReaderInfo.LayoutFormat) ? layoutFormat : info.PixelLayoutFormat
            };
            SimulatorResult = simulatorResult;
            m_simulatorImages = new ChromatixYuvImage[SimulatorResult.Length];
            // With saveLastFrame and at least one pass, this is the last file of pass 0. Otherwise
            // it is null.
            PostFilt = (saveLastFrame && simulatorResult.Length > 0) ? simulatorResult[0].Files[simulatorResult[0].Files.Length - 1] : null;
        }
        public SimulatorData(XElement xdata, string projectRoot)
        {
            ModuleName = xdata.Attribute("ModuleName").Value;
            Name = xdata.Attribute("Name").Value;
            Info = new YCbCrDCImageReaderInfo(xdata.Element("YuvInfo"));
            // An empty or blank attribute means no post-filter file, matching the empty string
            // Save writes for null.
            string filtName = xdata.Attribute("PostFilt").Value;
            if (!string.IsNullOrWhiteSpace(filtName))
            {
                PostFilt = new FileInfo(filtName);
            }
            List<ChromatixImageFrames> simulatorResult = new List<ChromatixImageFrames>();
            foreach (XElement frames in xdata.Element("SimulatorResult").Elements("Frames"))
            {
                var res = new ChromatixImageFrames(frames, projectRoot);
                // Frame groups with no files are dropped, so a reload can have fewer passes than
                // were saved.
                if (res.Files.Length == 0)
                {
                    continue;
                }
                simulatorResult.Add(res);
            }
            SimulatorResult = simulatorResult.ToArray();
            m_simulatorImages = new ChromatixYuvImage[SimulatorResult.Length];
        }
        #endregion
        #region ImageDataResolver

        /// <summary>
        /// Appends a child element named NodeName to xparent and returns it, so subclasses can add
        /// their own content.
        /// </summary>
        public virtual XElement Save(XElement xparent, string projectRoot)
        {
            XElement xdata = new XElement(NodeName);
            xparent.Add(xdata);
            xdata.Add(new XAttribute("Type", GetType().FullName));
            xdata.Add(new XAttribute("ModuleName", ModuleName));
            xdata.Add(new XAttribute("Name", Name));
            xdata.Add(new XAttribute("PostFilt", PostFilt?.FullName ?? string.Empty));

            Info.Save(xdata);
            XElement xsimulatorResult = new XElement("SimulatorResult");
            xdata.Add(xsimulatorResult);
            foreach (ChromatixImageFrames frames in SimulatorResult)
            {
                frames.Save(xsimulatorResult, projectRoot);
            }
            return xdata;
        }
        #endregion
        #region Object override
        public override string ToString()
        {
            return $"{ModuleName}: {Name}";
        }
        #endregion
        #region IStructIO
        public string NodeName => "SimulatorData";
        #endregion
    }
}
