using System.IO;

namespace DataModel.Simulator
{
    /// <summary>
    /// View model of one set of simulator results shown by the DC viewer; the results live in
    /// TargetFolder, which also identifies the set.
    /// </summary>
    public abstract class IDCImageVM
    {
        public DirectoryInfo TargetFolder { get; }

        public string ID => TargetFolder.FullName;

        protected IDCImageVM(DirectoryInfo targetFolder)
        {
            TargetFolder = targetFolder;
        }

        /// <summary>
        /// Frees the decoded images; they are read again when shown.
        /// </summary>
        public abstract void ClearImagesMemory();
    }
}
