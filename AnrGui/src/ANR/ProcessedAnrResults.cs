/*
 * Holds ANR pixel-parser results and gathers simulator dump images pass by pass.
 * ProcessedResultsAnr indexes results by parse type and frame, rebuilds them from a saved result
 * element, and writes them back after the base data. The traces item looks for each pass's dump
 * file in the simulator's intermediates folder and moves it into a per-pass subfolder of the
 * target. It then hands the collected frames to a subclass that wraps them as SimulatorData; the
 * images subclass reads the DUMP_IMAGES folder as planar data.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using System.IO;
using RalnoZa;
using AnrGui.Traces;
using ChromatixFrameworkIPE.SimulatorResults;
using ChromatixFramework;
using DataModel.ISPCode;

namespace ANR
{
    public class ProcessedResultsAnr : ProcessedResults
    {
        /// <summary>
        /// True only when every listed parse type has a result for frame 0; the check stops at the
        /// first type that is missing.
        /// </summary>
        public bool HasTraces
        {
            get
            {
                var neededTypes = new[]
                {
                    ParsePixelType.CYLPF_Y_DERIV_CLOSE_CALC,
                    ParsePixelType.CYLPF_Y_DERIV_FAR_CALC,
                    ParsePixelType.cylpf_y_trsh_y,

                    ParsePixelType.CYLPF_U_DERIV_CALC,
                    ParsePixelType.CYLPF_V_DERIV_CALC,
                    ParsePixelType.cylpf_y_trsh_uv,

                    ParsePixelType.CYLPF_DERIV_SUM_CALC,

                    ParsePixelType.CYLPF_C_TRSH_Y,
                    ParsePixelType.CYLPF_U_DERIV_CALC,
                    ParsePixelType.CYLPF_V_DERIV_CALC,
                    ParsePixelType.CYLPF_C_TRSH_UV
                };
                bool hasTraces = true;
                foreach (var type in neededTypes)
                {
                    if (null == GetResult(type))
                    {
                        hasTraces = false;
                        break;
                    }
                }
                return hasTraces;
            }
        }

        #region Members
        /// <summary>
        /// Maps each parse type to a list indexed by frame number; gaps in the list hold null.
        /// </summary>
        private readonly Dictionary<ParsePixelType, List<PixelParserResults>> m_map = new Dictionary<ParsePixelType, List<PixelParserResults>>();
        #endregion

        #region Constructor
        public ProcessedResultsAnr(DirectoryInfo targetFolder, ISPBaseModel model, string dumpMode) : base(targetFolder, model, dumpMode)
        {
        }

        public ProcessedResultsAnr(DirectoryInfo targetFolder, SimulatorResultsAnr simulatorResults) : base(targetFolder)
        {
            var projectRoot = ChromatixMain.Instance.Project.ProjectRoot;
            // Reads each child of the base-loaded result element named after the
            // PixelParserResults type and stores it by type and frame.
            foreach (var xpixelParserResult in m_xresult.Elements(typeof(PixelParserResults).Name))
            {
                var pixelParserResults = new PixelParserResults(Info, xpixelParserResult, simulatorResults, projectRoot);
                AddResult(pixelParserResults);
            }
        }
        #endregion

        public override XElement Save(XElement xresult, string projectRoot)
        {
            // The base data is written first, then every stored result is appended to the same
            // element, grouped by parse type.
            base.Save(xresult, projectRoot);
            foreach (var list in m_map.Values)
            {
                foreach (var result in list)
                {
                    result.Save(xresult, projectRoot);
                }
            }
            return xresult;
        }

        public void AddResult(PixelParserResults result)
        {
            List<PixelParserResults> array;
            if (!m_map.TryGetValue(result.ParseType, out array))
            {
                array = new List<PixelParserResults>();
                m_map.Add(result.ParseType, array);
            }
            // Pads the list with nulls up to the frame index, so adding frame 2 to an empty list
            // gives [null, null, result]; a repeated type and frame replaces the earlier entry.
            while (array.Count <= result.FrameIndex)
            {
                array.Add(null);
            }
            array[result.FrameIndex] = result;
        }

        public PixelParserResults GetResult(ParsePixelType type, int frameIndex = 0)
        {
            List<PixelParserResults> list;
            m_map.TryGetValue(type, out list);
            // Returns null when the type is unknown. For a known type, a frame past the end of the
            // list throws, and a padded frame returns null.
            return list?[frameIndex];
        }
    }

    public sealed class SimulatorResultItemAnrImages : SimulatorResultItemAnrTraces
    {
        protected override SimulatorData GetSimulatorData(string moduleName, DirectoryInfo targetFolder, YCbCrDCImageReaderInfo info,
            ChromatixImageFrames[] simulatorResult)
        {
            // Frames are always read in planar layout.
            return new ProcessedData(moduleName, Name, info, YCbCrImageReaderInfo.LayoutFormat.Planar, simulatorResult.ToArray(), false, targetFolder);
        }

        public SimulatorResultItemAnrImages(string fileName, string aliasName) : base(fileName, aliasName, "DUMP_IMAGES")
        {
        }
    }

    public abstract class SimulatorResultItemAnrTraces : SimulatorResultItem
    {
        protected readonly string m_fileName;
        protected readonly string m_dumpFolderName;

        protected abstract SimulatorData GetSimulatorData(string moduleName, DirectoryInfo targetFolder, YCbCrDCImageReaderInfo info,
            ChromatixImageFrames[] simulatorResult);

        protected FileInfo GetFile(YCbCrDCImageReaderInfo info, DirectoryInfo targetFolder, int pass)
        {
            var width = info.PassSizes[pass].Width;
            var height = info.PassSizes[pass].Height;
            // The ? wildcard matches any single character between width and height, so a 1920 by
            // 1080 pass finds a name like file_1920x1080.stripe0.yuv. Only the first match is
            // used, or null if there is none.
            var seartchString = m_fileName + $"_{width}?{height}.stripe0.yuv";
            return targetFolder.GetFiles(seartchString).FirstOrDefault();
        }

        /// <summary>
        /// The display name is the alias, or the file name when the alias is null or empty.
        /// </summary>
        protected SimulatorResultItemAnrTraces(string fileName, string aliasName, string dumpFolderName) : base(string.IsNullOrEmpty(aliasName) ? fileName : aliasName, false, false)
        {
            m_fileName = fileName;
            m_dumpFolderName = dumpFolderName;
        }

        protected override SimulatorData ProcessResult(string moduleName, string simulatorFolder, string simulatorPrefix, DirectoryInfo targetFolder, YCbCrDCImageReaderInfo info,
            int numOfPasses, int numOfFrames)
        {
            var list = new List<ChromatixImageFrames>();
            for (var pass = 0; pass < numOfPasses; ++pass)
            {
                // The subfolder is named after the PassP value and is created even when no file is
                // found for that pass.
                var newTarget = targetFolder.CreateSubdirectory(((PassP)pass).ToString());

                var simulatorTarget =
                    new DirectoryInfo(Path.Combine(simulatorFolder, simulatorPrefix + "0", "Intermediates", "0", ((PassP)pass).ToString(), m_dumpFolderName));
                // Tries the prefix0 folder first, then prefix0_PREFILT; if neither exists, this
                // pass and all later passes are skipped.
                if (!simulatorTarget.Exists)
                {
                    simulatorTarget =
                        new DirectoryInfo(Path.Combine(simulatorFolder, simulatorPrefix + "0_PREFILT", "Intermediates", "0", ((PassP)pass).ToString(), m_dumpFolderName));
                    if (!simulatorTarget.Exists)
                        break;
                }

                var file = GetFile(info, simulatorTarget, pass);
                // A pass with no matching file is skipped but later passes are still tried, so the
                // list can be shorter than the pass count and its indices need not match pass
                // numbers.
                if (file == null)
                    continue;

                var fileName = Path.Combine(newTarget.FullName, file.Name);
                // Moving the file removes it from the simulator folder. If the target already
                // holds a file of that name from an earlier run, that copy is used and the source
                // is left in place.
                if (!File.Exists(fileName))
                    file.MoveTo(fileName);
                else
                    file = new FileInfo(fileName);

                // Each found pass adds one frames entry that holds a single file.
                list.Add(new ChromatixImageFrames() { Files = new[] { file } });
            }
            return GetSimulatorData(moduleName, targetFolder, info, list.ToArray());
        }
    }
}
