using System.Collections.Generic;
using System.IO;
using RalnoZa;

namespace ChromatixFrameworkIPE.SimulatorResults
{
    /// <summary>
    /// LDC simulator results: the module input and output. LDC runs the simulator once per frame,
    /// so the results of one set come from several simulator folders, one frame each.
    /// </summary>
    public class SimulatorResultsLdc : SimulatorResultsBase
    {
        /// <summary>
        /// ctor
        /// </summary>
        public SimulatorResultsLdc() : base(new SimulatorResultItemInput(0), new SimulatorResultItemOutput()) { }

        /// <summary>
        /// Generate Processed results from one simulator run per frame
        /// </summary>
        /// <param name="model">ISP model</param>
        /// <param name="info">Image info</param>
        /// <param name="targetFolder">Target folder</param>
        /// <param name="dumpMode">Dump mode</param>
        /// <param name="simulatorFolders">Simulator results folder of each frame</param>
        /// <param name="simulatorPrefixes">Simulator prefix of each frame</param>
        /// <param name="numOfFrames">Number of frames</param>
        /// <returns>Processed results</returns>
        public ProcessedResults ProcessResults(ChromatixIPEModel model, YCbCrDCImageReaderInfo info, DirectoryInfo targetFolder, string dumpMode, string[] simulatorFolders, string[] simulatorPrefixes, int numOfFrames)
        {
            ProcessedResults processedResults = model.CreateProcessedResults(targetFolder, dumpMode);
            int runs = System.Math.Min(numOfFrames, System.Math.Min(simulatorFolders.Length, simulatorPrefixes.Length));

            foreach (SimulatorResultItem item in m_items)
            {
                // Frame i of every pass comes from run i; a run without the file ends that pass.
                var passes = new List<FileInfo>[processedResults.NumOfPasses];
                SimulatorData first = null;
                for (int i = 0; i < runs; i++)
                {
                    SimulatorData data = item.ProcessResult(model, info, simulatorFolders[i], simulatorPrefixes[i], processedResults.TargetFolder, processedResults.NumOfPasses, 1);
                    first = first ?? data;
                    for (int pass = 0; pass < passes.Length; pass++)
                    {
                        passes[pass] = passes[pass] ?? new List<FileInfo>();
                        if (pass < data.NumOfPasses && data.SimulatorResult[pass].Files.Length > 0 && passes[pass].Count == i)
                        {
                            passes[pass].Add(data.SimulatorResult[pass].Files[0]);
                        }
                    }
                }
                if (first == null)
                {
                    continue;
                }

                var frames = new List<ChromatixImageFrames>();
                foreach (List<FileInfo> files in passes)
                {
                    frames.Add(new ChromatixImageFrames { Files = files.ToArray() });
                }
                processedResults.AddResult(new ProcessedData(first.ModuleName, first.Name, first.Info, first.Info.PixelLayoutFormat, frames.ToArray(), false, processedResults.TargetFolder));
            }

            return processedResults;
        }
    }
}
