using System.IO;
using RalnoZa;
using DataModel.Xml;
using DataModel.Simulator;
using DataModel.ISPCode;

namespace ChromatixFrameworkIPE.SimulatorResults
{
    /// <summary>
    /// Simulator base results
    /// </summary>
    public abstract class SimulatorResultsBase
    {
        /// <summary>
        /// Simulator Result Items
        /// </summary>
        protected readonly SimulatorResultItem[] m_items;

        /// <summary>
        /// ctor
        /// </summary>
        /// <param name="items">Simulator items to process</param>
        protected SimulatorResultsBase(params SimulatorResultItem[] items)
        {
            // Items run in this order, so results are added in the order they are passed in.
            m_items = items;
        }

        /// <summary>
        /// Generate Processed results
        /// </summary>
        /// <param name="model">ISP model</param>
        /// <param name="info">Image info</param>
        /// <param name="targetFolder">Target folder</param>
        /// <param name="simulatorFolder">Simulator results folder</param>
        /// <param name="simulatorPrefix">Simulator prefix</param>
        /// <param name="dumpMode">Dump mode</param>
        /// <param name="numOfFrames">Number of frames</param>
        /// <returns>Processed results</returns>
        public virtual ProcessedResults ProcessResults(ChromatixIPEModel model, YCbCrDCImageReaderInfo info, DirectoryInfo targetFolder, string simulatorFolder, string simulatorPrefix, string dumpMode, int numOfFrames)
        {
            // Prepare target location and default processed results
            ProcessedResults processedResults = model.CreateProcessedResults(targetFolder, dumpMode);

            // Process simulator results
            foreach (SimulatorResultItem item in m_items)
            {
                // Every item gets the target folder and pass count of processedResults, not the
                // arguments of this method.
                processedResults.AddResult(item.ProcessResult(model, info, simulatorFolder, simulatorPrefix, processedResults.TargetFolder, processedResults.NumOfPasses, numOfFrames));
            }

            return processedResults;
        }
    }
}
