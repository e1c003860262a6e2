using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace ChromatixFrameworkIPE.SimulatorResults
{
    /// <summary>
    /// ISP Block Output Simulator result item specific methods
    /// </summary>
    public abstract class SimulatorResultItemIO : SimulatorResultItem
    {
        /// <summary>
        /// IO item base constructor
        /// </summary>
        /// <param name="name">Item type name</param>
        protected SimulatorResultItemIO(string name) : base(name, true, false) { }

        /// <summary>
        /// Get search image pattern
        /// </summary>
        /// <param name="simulatorPrefix">Internal prefix used for Simulator</param>
        /// <param name="frame">Frame index</param>
        /// <param name="moduleName">Module name</param>
        /// <param name="type">Input of Output</param>
        /// <param name="width">Image width</param>
        /// <param name="height">Image height</param>
        /// <param name="pass">Pass index</param>
        /// <returns>Search image pattern</returns>
        public static string GetSearchImage(string simulatorPrefix, int frame, string moduleName, string type, int width, int height, int pass)
        {
            // The asterisk lets one pattern match any token the simulator writes between the frame
            // index and the module name, so callers must take the first match only; the rest of
            // the name fixes frame, type, size and pass.
            return $"{simulatorPrefix}{frame}_*_{moduleName}_{type}_{width}_{height}_PASS{pass}.yuv";
        }

        /// <summary>
        /// Search image and move and if successfull, update values as new moved location
        /// </summary>
        /// <param name="simulatorFolder">Simulator folder full location</param>
        /// <param name="simulatorPrefix">Internal prefix used for Simulator</param>
        /// <param name="type">Input of Output</param>
        /// <param name="targetFolder">Target folder location</param>
        /// <param name="info">Image info</param>
        protected ProcessedData SetImages(string moduleName, DirectoryInfo simulatorFolder, string simulatorPrefix, string type, DirectoryInfo targetFolder, RalnoZa.YCbCrDCImageReaderInfo info, int numOfPasses, int numOfFrames)
        {
            List<FileInfo> fileInfos = new List<FileInfo>();
            List<RalnoZa.ChromatixImageFrames> passes = new List<RalnoZa.ChromatixImageFrames>();
            
            // Go over all passes
            for (int pass = 0; pass < numOfPasses; pass++)
            {
                int width = info.PassSizes[pass].Width;
                int height = info.PassSizes[pass].Height;

                // Go over all frames
                for (int frame = 0; frame < numOfFrames; frame++)
                {
                    // Search image
                    string searchImage = GetSearchImage(simulatorPrefix, frame, moduleName, type, width, height, pass);
                    // FirstOrDefault keeps one file when several names match the wildcard; null
                    // means this frame was not produced.
                    FileInfo fileInfo = simulatorFolder.GetFiles(searchImage).FirstOrDefault();

                    // Break if not found
                    if (fileInfo == null)
                    {
                        // Only the frame loop stops here; the pass is still added, possibly with
                        // no files, so the returned pass count always equals numOfPasses.
                        break;
                    }

                    // Move file
                    string newLocation = Path.Combine(targetFolder.FullName, string.Format("{0}{1}_{2}_{3}x{4}_Pass{5}_Frame_{6}.yuv", simulatorPrefix, moduleName, type, width, height, pass, frame));
                    // Move if exists and target does not
                    if (fileInfo.Exists && !File.Exists(newLocation))
                    {
                        // Moving rather than copying empties the simulator folder, so a later
                        // search with the same pattern cannot pick up this frame again.
                        fileInfo.MoveTo(newLocation);
                    }
                    // Otherwise update target
                    else
                    {
                        // The file was already moved by an earlier call, so the existing target is
                        // reused and not overwritten.
                        fileInfo = new FileInfo(newLocation);
                    }

                    // Add image
                    fileInfos.Add(fileInfo);
                }

                passes.Add(new RalnoZa.ChromatixImageFrames { Files = fileInfos.ToArray() });

                // The list is reused across passes; ToArray above has already taken a copy, so
                // clearing it does not affect the stored pass.
                fileInfos.Clear();
            }

            // Output frames are always tagged NV12, whatever layout the input had.
            return new ProcessedData(moduleName, Name, info, (RalnoZa.YCbCrImageReaderInfo.LayoutFormat) RalnoZa.YCbCrImageReaderInfo.Layout.LAYOUT_FORMAT_NV12, passes.ToArray(), false, targetFolder);
        }
    }
}
