using System.IO;

using RalnoZa;
using ChromatixFrameworkIPE.SimulatorResults;

using DataModel;

namespace TF
{
    /// <summary>
    /// Simulator result item SAD.
    /// </summary>
    public class SimulatorResultItemSad : SimulatorResultItemTf
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TF.SimulatorResultItemSad"/> class.
        /// </summary>
        public SimulatorResultItemSad()
            : base("sad", false)
        { }

        /// <summary>
        /// Creates the info.
        /// </summary>
        /// <returns>The info.</returns>
        /// <param name="info">Info.</param>
        protected override YCbCrDCImageReaderInfo CreateInfo(YCbCrDCImageReaderInfo info)
        {
            return new YCbCrDCImageReaderInfo(info, 10, 15, 5, 4);
        }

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
            // The base class gathers the "sad" dumps for every pass and frame; this override only
            // adds a check that at least one dump holds data.
            SimulatorData data = base.ProcessResult(moduleName, simulatorFolder, simulatorPrefix, targetFolder, info, numOfPasses, numOfFrames);

            // With one frame or fewer the check is skipped, so Fail keeps whatever value the base
            // left.
            if (data.Frames > 1 && data.SimulatorResult.Length > 1)
            {
                // Assume failure until a non-zero byte is found; the loop exits as soon as Fail
                // turns false.
                base.Fail = true;
                int frame = 0;
                // Only pass index 1 is scanned; the check is skipped if fewer than two passes were
                // collected.
                while (frame < data.SimulatorResult[1].Files.Length && base.Fail == true)
                {
                    FileInfo file = data.SimulatorResult[1].Files[frame];
                    // The base class substitutes a FileInfo for the target path when no dump was
                    // moved, so the file may not exist.
                    if (file.Exists == false)
                    {
                        ++frame;
                        continue;
                    }

                    byte[] sadBytes = File.ReadAllBytes(file.FullName);
                    foreach (byte b in sadBytes)
                    {
                        if (b != 0)
                        {
                            base.Fail = false;
                            break;
                        }
                    }

                    ++frame;
                }
            }

            // An error is reported only when every existing sad file in pass 1 is all zero bytes.
            if (base.Fail == true)
            {
                string message = string.Format("sad files contains nulls only!\n{0}", targetFolder.FullName);
                ModelManager.PrintLog(message, false);
                Message.Show(message, "Error", MessageButtonTypes.OK, MessageType.Error);
            }

            return data;
        }
    }
}
