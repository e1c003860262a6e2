using System.IO;
using RalnoZa;
using DataModel;

namespace ChromatixFrameworkIPE.SimulatorResults
{
    /// <summary>
    /// ISP input Yuv Simulator result item
    /// </summary>
    public class SimulatorResultItemYuv : SimulatorResultItem
    {
        /// <summary>
        /// Chromatix Frames
        /// </summary>
        private readonly ChromatixImageFrames m_frames;
        /// <summary>
        /// Layout format
        /// </summary>
        private readonly YCbCrImageReaderInfo.LayoutFormat m_layoutFormat;
        /// <summary>
        /// Indicates if created ProcessedResult or SimulatorResult
        /// </summary>
        private readonly bool m_usePps;

        /// <summary>
        /// Item ctor
        /// </summary>
        public SimulatorResultItemYuv(ChromatixYuvImage image, YCbCrImageReaderInfo.LayoutFormat layoutFormat, bool usePps) : base("Yuv Source", true, false)
        {
            // The frames of the given image are used as they are; no simulator folder is searched.
            m_frames = image.Frames;
            m_layoutFormat = layoutFormat;
            m_usePps = usePps;
        }

        /// <summary>
        /// Process results
        /// </summary>
        /// <param name="moduleName">Module name</param>
        /// <param name="simulatorFolder">Simulator folder full location</param>
        /// <param name="simulatorPrefix">Internal prefix used for Simulator</param>
        /// <param name="targetFolder">Target folder location</param>
        /// <param name="info">Image info</param>
        /// <param name="numOfPasses">Number of passes</param>
        /// <param name="numOfFrames">Number of frames</param>
        /// <returns>Simulator data</returns>
        protected override SimulatorData ProcessResult(string moduleName, string simulatorFolder, string simulatorPrefix, DirectoryInfo targetFolder, YCbCrDCImageReaderInfo info, int numOfPasses, int numOfFrames)
        {
            // The result is always a single pass holding the given frames; the simulator folder,
            // prefix and counts are ignored, and targetFolder is used only for ProcessedData.
            return m_usePps ? new ProcessedData(moduleName, Name, info, m_layoutFormat, new[] { m_frames }, false, targetFolder) : new SimulatorData(moduleName, Name, info, m_layoutFormat, new[] { m_frames }, false);
        }
    }
}
