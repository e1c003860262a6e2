using System.Collections.Generic;
using System.IO;
using System.Linq;
using RalnoZa;
using DataModel.ISPCode;

namespace ChromatixFrameworkIPE.SimulatorResults
{
    /// <summary>
    /// ISP Block Output Simulator result item
    /// </summary>
    public class SimulatorResultItemRaw : SimulatorResultItem
    {
        /// <summary>
        /// Pipeline
        /// </summary>
        public RalnoZa.ParameterConfig.SelectorGroup Pipeline { get; set; }
        /// <summary>
        /// Layout format
        /// </summary>
        public YCbCrImageReaderInfo.LayoutFormat LayoutFormat { get; set; } = (YCbCrImageReaderInfo.LayoutFormat)YCbCrImageReaderInfo.Layout.LAYOUT_FORMAT_INTERLEAVED;

        /// <summary>
        /// Item ctor
        /// </summary>
        public SimulatorResultItemRaw() : base("Raw", true, false) { }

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
            // Files of the current pass; it is emptied after each pass is stored.
            List<FileInfo> fileInfos = new List<FileInfo>();
            List<ChromatixImageFrames> passes = new List<ChromatixImageFrames>();

            // Pipeline output location
            targetFolder = targetFolder.CreateSubdirectory(Pipeline + "_out");

            // Go over all passes
            for (int pass = 0; pass < numOfPasses; pass++)
            {
                // Go over all frames
                for (int frame = 0; frame < numOfFrames; frame++)
                {
                    // Search image
                    string searchImage = string.Format("{0}{1}*_{2}out_{3}_{4}.yuv", simulatorPrefix, frame, Pipeline.ToString().ToLower(), info.Bpp, (Pass)pass);
                    // A frame missing from the simulator folder ends this pass's frame loop.
                    string file = Directory.GetFiles(simulatorFolder, searchImage).FirstOrDefault();

                    // Break if not found
                    if (file == null)
                    {
                        break;
                    }

                    // Move file
                    string newLocation = Path.Combine(targetFolder.FullName, string.Format("{0}_{1}_out_Pass{2}_Frame_{3}.yuv", simulatorPrefix, Pipeline, pass, frame));
                    // File.Move throws if newLocation already exists, so running twice into the
                    // same target folder fails, unlike SetImages which reuses the existing target.
                    File.Move(file, newLocation);

                    // Add image
                    fileInfos.Add(new FileInfo(newLocation));
                }

                // Stop when pass has no images
                if (fileInfos.Count == 0)
                {
                    // Unlike SetImages, an empty pass ends the whole loop, so fewer passes than
                    // numOfPasses may be returned; none at all gives an empty array.
                    break;
                }

                passes.Add(new ChromatixImageFrames { Files = fileInfos.ToArray() });

                // ToArray above copied the files, so clearing for the next pass is safe.
                fileInfos.Clear();
            }

            // The layout comes from LayoutFormat, which defaults to interleaved, not from the
            // simulator files.
            return new ProcessedData(moduleName, Name, info, LayoutFormat, passes.ToArray(), false, targetFolder);
        }
    }
}
