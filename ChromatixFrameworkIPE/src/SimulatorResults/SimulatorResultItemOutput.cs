using System.IO;
using RalnoZa;
using DataModel;

namespace ChromatixFrameworkIPE.SimulatorResults
{
    /// <summary>
    /// ISP Block Output Simulator result item
    /// </summary>
    public class SimulatorResultItemOutput : SimulatorResultItemIO
    {
        /// <summary>
        /// Item type name
        /// </summary>
        private const string Output = "Output";

        /// <summary>
        /// Item ctor
        /// </summary>
        public SimulatorResultItemOutput() : base(Output) { }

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
            // This passes Output as the type token, so only files named with "_Output_" are
            // collected.
            return SetImages(moduleName, new DirectoryInfo(simulatorFolder), simulatorPrefix, Output, targetFolder, info, numOfPasses, numOfFrames);
        }
    }
}
