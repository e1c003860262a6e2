/*
 * Result item keyed "fs" with both base flags false. It rebuilds the reader info it is given,
 * adding the arguments 6, 8, 0, 0.
 */
using RalnoZa;

namespace TF
{
    public class SimulatorResultItemFs : SimulatorResultItemTf
    {
        /// <summary>
        /// debug_fs_tf
        /// </summary>
        public SimulatorResultItemFs() : base("fs", false, false) { }

        protected override YCbCrDCImageReaderInfo CreateInfo(YCbCrDCImageReaderInfo info) =>
            new YCbCrDCImageReaderInfo(info, 6, 8, 0, 0);
    }
}
