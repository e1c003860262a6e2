/*
 * Reads simulator input images for one input channel. The static method copies the source image's
 * YUV info and overrides its layout and size. It then searches the output folder frame by frame,
 * collecting one file per frame, and reads the collected files as one YUV image. The override
 * hands the base SetImages a tag of "Input" plus the channel number, so channel 0 gives "Input0".
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using RalnoZa;

namespace ChromatixFrameworkIPE.SimulatorResults
{
    public class SimulatorResultItemInput : SimulatorResultItemIO
    {
        #region Constants
        private const string Input = "Input";
        #endregion
        #region Data
        /// <summary>
        /// Appended to "Input" to form this item's file tag in ProcessResult.
        /// </summary>
        protected readonly int m_inputChannel;
        #endregion
        #region Construction
        public SimulatorResultItemInput(int inputChannel) : base(Input)
        {
            m_inputChannel = inputChannel;
        }
        #endregion Construction
        #region Methods
        /// <summary>
        /// Collects one file per frame for the given input channel. The scan stops at the first
        /// missing frame, after logging to buffer. When several files match, one whose name starts
        /// with the blend prefix is preferred and the scan stops after that frame. Returns null if
        /// nothing is found.
        /// </summary>
        public static ChromatixYuvImage GetMfsrInputImage(ChromatixYuvImage image, string outputFolder, string outputPrefix
            , string moduleName, int inputChannel, int width, int height, YCbCrImageReaderInfo.LayoutFormat layout, StringBuilder buffer) {
            // Other format settings come unchanged from the source image's YuvInfo.
            YCbCrDCImageReaderInfo info = new YCbCrDCImageReaderInfo(image.YuvInfo)
            {
                PixelLayoutFormat = layout,
                Width = width,
                Height = height
            };
            List<FileInfo> files = new List<FileInfo>();
            for (int frame = 0; frame < image.Length; frame++)
            {
                // For inputChannel 1, the tag passed here is "Input1".
                string search = GetSearchImage(outputPrefix, frame, moduleName, Input + inputChannel, width, height, 0);

                string[] founds = Directory.GetFiles(outputFolder, search);
                if (founds.Length == 0)
                {
                    buffer.AppendLine($"File in format {search} is missing at:{Environment.NewLine}{outputFolder}");
                    break;
                }
                // A single match is taken as is and the scan continues to the next frame.
                if (founds.Length == 1)
                {
                    files.Add(new FileInfo(founds[0]));
                } else
                {
                    var flist = new List<string>(founds);
                    flist.Sort((f1, f2) => new FileInfo(f1).Name.StartsWith($"{outputPrefix}{frame}_BLEND_") ? -1 : 1);
                    files.Add(new FileInfo(flist[0]));
                    break;
                }
            }
            // Files stay in frame order. If frames 0 and 1 are found and frame 2 is missing, two
            // files are read. If frame 0 is missing, the result is null.
            return files.Count == 0 ? null : info.ReadYUVImage(files.ToArray(), layout);
        }

        protected override SimulatorData ProcessResult(string moduleName, string simulatorFolder, string simulatorPrefix, DirectoryInfo targetFolder,
            YCbCrDCImageReaderInfo info, int numOfPasses, int numOfFrames)
        {
            return SetImages(moduleName, new DirectoryInfo(simulatorFolder), simulatorPrefix,
                Input + m_inputChannel, targetFolder, info, numOfPasses, numOfFrames);
        }
        #endregion Methods

    }
}
