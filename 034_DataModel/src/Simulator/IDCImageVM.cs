using System.IO;
using DataModel.Utils;

namespace DataModel.Simulator
{
    /// <summary>
    /// View model of one set of simulator results shown by the DC viewer; the results live in
    /// TargetFolder, which also identifies the set.
    /// </summary>
    public abstract class IDCImageVM : BaseViewModel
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

        /// <summary>
        /// Number of input frames of the loaded image.
        /// </summary>
        public abstract int InputFrames { get; }

        /// <summary>
        /// Number of frames the test simulation runs on, as text for the edit box.
        /// </summary>
        public abstract string NumFramesTest { get; set; }
    }
}
