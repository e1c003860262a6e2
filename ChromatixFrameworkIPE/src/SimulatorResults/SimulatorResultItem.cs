/*
 * Base for items that turn a simulator's output files into a SimulatorData. The public
 * ProcessResult passes the image info through the CreateInfo hook, then hands it with the model's
 * module name to the subclass's abstract overload. The flags given at construction are stored for
 * subclasses to use.
 */
using RalnoZa;
using System;
using System.IO;

namespace ChromatixFrameworkIPE.SimulatorResults
{
    public abstract class SimulatorResultItem
    {
        protected readonly bool m_toProcessData;
        protected readonly bool m_saveLastFrame;
        #region Properties
        public string Name { get; }
        /// <summary>
        /// Only subclasses can set this flag.
        /// </summary>
        public bool Fail { get; protected set; }
        protected SimulatorResultItem(string name, bool toProcessData, bool saveLastFrame = false)
        {
            Name = name;
            m_toProcessData = toProcessData;
            m_saveLastFrame = saveLastFrame;
        }
        #endregion
        #region Methods
        /// <summary>
        /// By default returns a copy, so a subclass can change the info without touching the
        /// caller's object. Override it to adjust the info before processing.
        /// </summary>
        protected virtual YCbCrDCImageReaderInfo CreateInfo(YCbCrDCImageReaderInfo info)
        {
            return new YCbCrDCImageReaderInfo(info);
        }

        protected abstract SimulatorData ProcessResult(string moduleName, string simulatorFolder, string simulatorPrefix, DirectoryInfo targetFolder, YCbCrDCImageReaderInfo info, int numOfPasses, int numOfFrames);

        public SimulatorData ProcessResult(ChromatixIPEModel model, YCbCrDCImageReaderInfo info, string simulatorFolder, string
            simulatorPrefix, DirectoryInfo targetFolder, int numOfPasses, int numOfFrames)
        {
            info = CreateInfo(info);
            return ProcessResult(model.Module.ModuleName, simulatorFolder, simulatorPrefix, targetFolder, info, numOfPasses, numOfFrames);
        }
        #endregion Methods
        #region Object override
        public override string ToString()
        {
            return Name;
        }
        #endregion Object override
    }
}
