/*
 * Gathers temporal-filter debug dumps from a simulator output tree and turns them into simulator
 * result data. ProcessResult walks every pass and, within each pass, frames 0 through numOfFrames.
 * For each frame it finds the frame folder, then the pass dump folder, then the dump file whose
 * name contains this item's Name. It moves that file into the target folder under a canonical name
 * and groups the files of each pass into one ChromatixImageFrames entry. The result is either
 * ProcessedData or plain SimulatorData, depending on the toProcessData flag given to the
 * constructor.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;

using RalnoZa;
using ChromatixFrameworkIPE.SimulatorResults;

namespace TF
{
    /// <summary>
    /// Simulator result item TF.
    /// </summary>
    public abstract class SimulatorResultItemTf : SimulatorResultItem
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TF.SimulatorResultItemTf"/> class.
        /// </summary>
        /// <param name="name">Name.</param>
        /// <param name="toProcessData">If set to <c>true</c> to process data.</param>
        /// <param name="saveLastFrame">If set to <c>true</c> to save the last frame.</param>
        protected SimulatorResultItemTf(string name, bool toProcessData = true, bool saveLastFrame = false)
            : base(name, toProcessData, saveLastFrame)
        { }
        
        /// <summary>
        /// Processes the result.
        /// </summary>
        /// <returns>The result.</returns>
        /// <param name="moduleName">Module name.</param>
        /// <param name="simulatorFolder">Simulator folder.</param>
        /// <param name="simulatorPrefix">Simulator prefix.</param>
        /// <param name="targetFolder">Target folder.</param>
        /// <param name="info">Info.</param>
        /// <param name="numOfPasses">Number of passes.</param>
        /// <param name="numOfFrames">Number of frames.</param>
        protected override SimulatorData ProcessResult(string moduleName, string simulatorFolder, string simulatorPrefix, DirectoryInfo targetFolder, YCbCrDCImageReaderInfo info, int numOfPasses, int numOfFrames)
        {
            // Reused for every pass; it is cleared after each pass's files are copied into an
            // array.
            List<FileInfo> filesForFrame = new List<FileInfo>();
            List<ChromatixImageFrames> simulatorResultList = new List<ChromatixImageFrames>();
            bool hasLastFrame = false;
            for (int i = 0; i < numOfPasses; i++)
            {
                // The bound is inclusive, so numOfFrames = 2 visits frames 0, 1 and 2, giving up
                // to three files per pass.
                for (int j = 0; j <= numOfFrames; j++)
                {
                    string filter = string.Format("tf_vis_debug__{0}_*.yuv", this.Name);

                    string debugDumpSubFolder = Path.Combine(simulatorFolder, string.Format("{0}{1}", simulatorPrefix, j), "Intermediates");
                    if (!Directory.Exists(debugDumpSubFolder))
                    {
                        // If the plain folder is missing, frame 0 is looked up with the _PREFILT
                        // suffix and later frames with the _BLEND suffix. If neither exists, the
                        // frame loop for this pass stops, so frames after a gap are never visited.
                        string suffix = (j == 0) ? "_PREFILT" : "_BLEND";
                        debugDumpSubFolder = Path.Combine(simulatorFolder, string.Format("{0}{1}{2}", simulatorPrefix, j, suffix), "Intermediates");
                        if (!Directory.Exists(debugDumpSubFolder))
                        {
                            break;
                        }

                        // A last frame is only reported when a suffixed folder was used and the
                        // item was built with saveLastFrame.
                        if (m_saveLastFrame)
                        {
                            hasLastFrame = true;
                        }
                    }

                    // Takes the first subfolder under Intermediates, so that folder needs at least
                    // one subfolder or the indexing throws. The PassP name of the pass index then
                    // selects the dump folder.
                    debugDumpSubFolder = Path.Combine(Directory.GetDirectories(debugDumpSubFolder)[0], ((PassP)i).ToString(), "TF_DUMPS");
                    if (!Directory.Exists(debugDumpSubFolder))
                    {
                        break;
                    }

                    string debugDump = Directory.GetFiles(debugDumpSubFolder, filter).FirstOrDefault();
                    FileInfo fileInfo = (debugDump == null) ? null : new FileInfo(debugDump);
                    // With prefix "sim_", module "TF", name "sad", pass 1 and frame 2, the
                    // destination is "sim_TF_sad_Pass1_Frame_2.yuv".
                    string dstPath = Path.Combine(targetFolder.FullName, string.Format("{0}{1}_{2}_Pass{3}_Frame_{4}.yuv", simulatorPrefix, moduleName, this.Name, i, j));
                    // The dump is moved only if it exists and nothing is at the destination yet.
                    // Otherwise the entry points at the destination path, which may or may not
                    // exist; SimulatorResultItemSad skips such missing files.
                    if (fileInfo != null && fileInfo.Exists && !(File.Exists(dstPath)))
                    {
                        fileInfo.MoveTo(dstPath);
                    }
                    else
                    {
                        fileInfo = new FileInfo(dstPath);
                    }

                    filesForFrame.Add(fileInfo);
                }
                // Passes that produced no files add no entry, so an array index matches the pass
                // number only while every earlier pass produced files.
                if (filesForFrame.Count > 0)
                {
                    simulatorResultList.Add(new ChromatixImageFrames() { Files = filesForFrame.ToArray() });
                    filesForFrame.Clear();
                }
            }

            // ProcessedData also receives the target folder; SimulatorData does not.
            return m_toProcessData ?
                new ProcessedData(moduleName, this.Name, info, YCbCrImageReaderInfo.LayoutFormat.Planar, simulatorResultList.ToArray(), hasLastFrame, targetFolder) :
                new SimulatorData(moduleName, this.Name, info, YCbCrImageReaderInfo.LayoutFormat.Planar, simulatorResultList.ToArray(), hasLastFrame);
        }
    }
}
