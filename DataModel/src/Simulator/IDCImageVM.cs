using System.Collections.Generic;
using System.IO;
using DataModel.ISPCode;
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

        /// <summary>
        /// The model whose results are shown.
        /// </summary>
        protected readonly ISPBaseModel m_ispModel;

        /// <summary>
        /// The marked points of interest, in base-image pixels.
        /// </summary>
        protected readonly List<POI> m_dcRects = new List<POI>();

        protected IDCImageVM(DirectoryInfo targetFolder)
        {
            TargetFolder = targetFolder;
        }

        protected IDCImageVM(DirectoryInfo targetFolder, ISPBaseModel model)
            : this(targetFolder)
        {
            m_ispModel = model;
        }

        /// <summary>
        /// Index of the shown result set.
        /// </summary>
        public abstract int DataIndex { get; set; }

        /// <summary>
        /// Index of the shown frame.
        /// </summary>
        public abstract int FrameIndex { get; set; }

        /// <summary>
        /// Number of frames of the shown result.
        /// </summary>
        public abstract int FramesLength { get; }

        /// <summary>
        /// Reloads the frame list and the shown image.
        /// </summary>
        public abstract void UpdateView();

        /// <summary>
        /// Tells the model's listeners that the shown frame changed.
        /// </summary>
        public abstract void OnFrameIndexChanged();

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
