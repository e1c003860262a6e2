/*
 * View model over a list of processed result sets for one base image: DataIndex picks a set,
 * ResultsIndex a simulator data entry in it, DCIndex a pass and FrameIndex a frame. Index setters
 * store their value and end in UpdateView, which rebuilds the frame list, draws the chosen frame
 * with its ROI rectangles into the image viewer and raises notifications for every bound property.
 * POIs are kept in full base-image coordinates and converted to pass and frame size for drawing
 * and back when the viewer edits them. State, POIs and the first result set are written to
 * DCViewer.xml, which the file constructor reads back.
 */
#pragma warning disable 1591
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Input;
using System.Xml.Linq;
using RalnoZa;
using ChromatixFramework;
using ChromatixFrameworkIPE.SimulatorResults;
using DataModel.ISPCode;
using DataModel.Simulator;
using DataModel.Utils;
using Microsoft.Win32;
using Rainbow;

namespace ChromatixFrameworkIPE.DCImages
{
    public sealed class DCImageVM : IDCImageVM
    {
        public string Name { get { return BaseImage.Frames.Location.Name; } }
        /// <summary>
        /// Null when there are no result sets; otherwise the entries of the set at DataIndex.
        /// </summary>
        public List<SimulatorData> SimulatorDataList { get { return (ProcessedResultsList.Count == 0) ? null : ProcessedResultsList[DataIndex].List; } }

        private int m_dataIndex = 0;
        private int m_resultsIndex = 0;
        private int m_dcIndex = 0;

        /// <summary>
        /// Both arrays start with one empty entry so FramesLength is 1 before the first SetFrames;
        /// they stay parallel, names in one and full paths in the other.
        /// </summary>
        string[] m_frames = { string.Empty };
        string[] m_framesPathes = { string.Empty };
        private int m_lastFrame;

        public string[] Frames { get { return m_frames; } }
        public override int FramesLength { get { return (m_frames == null) ? 0 : m_frames.Length; } }
        public bool IsSingleFrame { get { return FramesLength <= 1; } }
        public Visibility ShowFrames { get { return IsSingleFrame ? Visibility.Collapsed : Visibility.Visible; } }

        private void SetFrames()
        {
            FileInfo[] files = CurrentSimulatorData?.GetFiles(DCIndex, m_postProc);
            // The frame count is the smaller of the files found for this pass and the model's
            // limit (MfNumOfFrames when blending, else NumOfFramesMax): 8 files with a limit of 5
            // list only the first 5. No simulator data gives empty arrays.
            int length = Math.Min(files == null ? 0 : files.Length, m_ispModel.IsMfnrBlend ? m_ispModel.MfNumOfFrames : m_ispModel.NumOfFramesMax);
            m_frames = new string[length];
            m_framesPathes = new string[length];
            for (int i = 0; i < length; i++)
            {
                m_frames[i] = files[i].Name;
                m_framesPathes[i] = files[i].FullName;
            }
        }

        public ProcessedResults CurrentProcessedResults { get; private set; }
        /// <summary>
        /// Falls back to the base image when there is no current set or it has no input image.
        /// </summary>
        public ChromatixYuvImage ProcessImage { get { return CurrentProcessedResults?.Input?.GetImage(0) ?? BaseImage; } }
        public string ProcessedResultsDescription { get { return CurrentProcessedResults?.Description; } }

        public SimulatorData CurrentSimulatorData { get; private set; }

        /// <summary>
        /// Walks every result set, not only the selected one.
        /// </summary>
        public override void ClearImagesMemory()
        {
            foreach (var results in ProcessedResultsList)
            {
                foreach (var data in results.List)
                {
                    data.CleareImages();
                }
            }
        }

        // Indexes Changed, UpdateView
        private void OnIndexChanged()
        {
            OnPropertyChanged("DataIndex");
            OnPropertyChanged("CurrentProcessedResults");
            OnPropertyChanged("ProcessedResultsDescription");
            OnPropertyChanged("SimulatorDataList");
            OnPropertyChanged("ResultsIndex");
            OnPropertyChanged("CurrentSimulatorData");
            OnPropertyChanged("ShowSaveAsVideoYUV");
            OnPropertyChanged("ShowSaveForPost");
            OnPropertyChanged("DCList");
            OnPropertyChanged("DCIndex");
            OnPropertyChanged("DCItem");
            OnPropertyChanged("Frames");
            OnPropertyChanged("IsSingleFrame");
            OnPropertyChanged("ShowFrames");
            OnPropertyChanged("FrameIndex");
            OnPropertyChanged("FrameItem");
            OnPropertyChanged("FramePath");
            OnPropertyChanged("PostProc");
            // After the notifications, the frame commands re-query CanExecute so Prev and Next
            // follow the new frame count and index.
            PrevCommand.OnCanExecuteChanged();
            NextCommand.OnCanExecuteChanged();
        }

        public override int DataIndex
        {
            get { return m_dataIndex; }
            set
            {
                // Negative values are ignored; a value past the end is stored but leaves
                // CurrentProcessedResults null.
                if (value >= 0)
                {
                    m_dataIndex = value;
                    CurrentProcessedResults = (ProcessedResultsList.Count <= m_dataIndex) ? null : ProcessedResultsList[m_dataIndex];
                    m_ispModel.OnDataChanged();
                    // Re-applying the stored results index picks the entry in the new set and,
                    // through that setter, reaches UpdateView; when CurrentProcessedResults is
                    // null that setter does nothing, so the view is not refreshed.
                    ResultsIndex = m_resultsIndex;
                }
            }
        }

        public int ResultsIndex
        {
            get
            {
                int length = CurrentProcessedResults == null ? 0 : CurrentProcessedResults.Length;
                // Reads the stored index clamped to the current set: stored 4 with 3 entries reads
                // 2, and with no set it reads -1. The stored value is kept, so returning to a
                // larger set restores it.
                return m_resultsIndex < length ? m_resultsIndex : length - 1;
            }
            set
            {
                if (CurrentProcessedResults != null && value >= 0)
                {
                    m_resultsIndex = value;
                    CurrentSimulatorData = CurrentProcessedResults[ResultsIndex];
                    // The pass count is the smaller of DCCount and NumOfPasses, or 1 with no data;
                    // the pass list is rebuilt only when this count changes, e.g. 3 gives passes
                    // 0, 1 and 2.
                    var DCCount = Math.Min(CurrentSimulatorData == null ? 1 : CurrentSimulatorData.DCCount, CurrentSimulatorData == null ? 1 : CurrentSimulatorData.NumOfPasses);
                    if (DCCount != DCList.Count)
                    {
                        var list = new List<Pass>();
                        for (int i = 0; i < DCCount; i++)
                        {
                            // list.Count equals i here, so each pass value matches its position.
                            list.Add((Pass)list.Count);
                        }
                        DCList = list;
                    }
                    UpdateView();
                }
            }
        }

        public int DCIndex
        {
            // Clamped like ResultsIndex against the number of simulator results, reading -1 when
            // there are none.
            get { return m_dcIndex < (CurrentSimulatorData?.SimulatorResult?.Length ?? 0) ? m_dcIndex : (CurrentSimulatorData?.SimulatorResult?.Length ?? 0) - 1; }
            set
            {
                // An unchanged value returns early without notifying the model or redrawing.
                if (CurrentSimulatorData?.SimulatorResult != null && value >= 0 && m_dcIndex != value)
                {
                    m_dcIndex = value;
                    m_ispModel.OnDataChanged();
                    UpdateView();
                }
            }
        }

        public Pass DCItem { get { return (Pass)DCIndex; } }

        public override int FrameIndex
        {
            get
            {
                int length = FramesLength;
                // Clamped to the current frame list; the stored value is kept so moving to a set
                // with more frames restores it.
                return m_lastFrame < length ? m_lastFrame : length - 1;
            }
            set
            {
                if (Frames != null && value >= 0 && m_lastFrame != value)
                {
                    m_lastFrame = value;
                    // The model's DC data is told about the new frame before the redraw.
                    OnFrameIndexChanged();
                    UpdateView();
                }
            }
        }
        public override int InputFrames { get { return BaseImage.Length; } }

        /// <summary>
        /// SetFrames must run first because SetImage reads FrameIndex, which is clamped against the
        /// list it builds; notifications go out only after the image is set.
        /// </summary>
        public override void UpdateView()
        {
            SetFrames();
            SetImage();
            OnIndexChanged();
        }

        /// <summary>
        /// Both read null when the frame list is empty and FrameIndex reads -1.
        /// </summary>
        public string FrameItem { get { return FrameIndex < 0 ? null : Frames?[FrameIndex]; } }
        public string FramePath { get { return FrameIndex < 0 ? null : m_framesPathes?[FrameIndex]; } }

        /// <summary>
        /// Derives a sequence name from the first frame: digits after the last underscore, the
        /// underscores before them and a trailing "Frame" are removed and the extension is kept, so
        /// "clipFrame_003.yuv" gives "clip.yuv". A name with no underscore, or with one only at
        /// position 0, is unchanged.
        /// </summary>
        public FileInfo GetVideoFile()
        {
            var file = new FileInfo(m_framesPathes[0]);
            var name = file.Name.Remove(file.Name.Length - file.Extension.Length);

            var index = name.LastIndexOf('_');
            if (index > 0)
            {
                var i = name.Length - 1;
                for (; i > index; i--)
                {
                    if (name[i] > '9' || name[i] < '0') { break; }
                }
                while (name[i] == '_') { i--; }
                name = name.Remove(i + 1);
                if (name.EndsWith("Frame"))
                {
                    name = name.Remove(name.Length - 5);
                }
            }
            return new FileInfo(Path.Combine(file.DirectoryName, name + file.Extension));
        }

        /// <summary>
        /// Frames are joined in list order, and the whole sequence is held in memory before the
        /// single write.
        /// </summary>
        public void SaveVideoFile(string path)
        {
            List<byte> lb = new List<byte>();
            foreach (var file in m_framesPathes)
            {
                lb.AddRange(File.ReadAllBytes(file));
            }
            File.WriteAllBytes(path, lb.ToArray());
        }

        /// <summary>
        /// Shown only when the model allows it and there is more than one frame.
        /// </summary>
        public Visibility ShowSaveAsVideoYUV { get { return (Model.ShowSaveAsVideoYUV && FramesLength > 1) ? Visibility.Visible : Visibility.Collapsed; } }

        public Visibility ShowSaveForPost { get { return (Model.ShowSaveForPost && CurrentSimulatorData?.PostFilt != null) ? Visibility.Visible : Visibility.Collapsed; } }

        public string SaveForPostFolder { get; internal set; }

        private bool m_postProc;
        private bool m_roi;

        /// <summary>
        /// Null and false both turn post-processing off; every set redraws, even with an unchanged
        /// value.
        /// </summary>
        public bool? PostProc { get { return m_postProc; } set { m_postProc = (value == true); UpdateView(); } }

        public bool? ROI
        {
            get { return m_roi; }
            set
            {
                // A value equal to the current flag is ignored; null is not equal to false, so it
                // still passes and stores off.
                if(value != m_roi)
                {
                    m_roi = (value == true);
                    ImageViewer.Marker = m_roi ? ImageMarkerType.ROI : ImageMarkerType.NONE;
                    OnPropertyChanged("ROI");
                }
            }
        }

        int m_showThresholdIndex;
        private int m_numFramesTest;

        /// <summary>
        /// ShowThresholdIndex is a position in this list, and the selected entry decides which YUV
        /// channels SetImage keeps.
        /// </summary>
        public List<Threshold> ShowThresholdList { get; private set; } = new List<Threshold>() { Threshold.All, Threshold.Y, Threshold.U, Threshold.V };

        public int ShowThresholdIndex
        {
            get { return m_showThresholdIndex; }
            set
            {
                if (value != m_showThresholdIndex)
                {
                    m_showThresholdIndex = value;
                    SetImage();
                    OnPropertyChanged("ShowThresholdIndex");
                    OnPropertyChanged("ShowThresholdItem");
                }
            }
        }
        public Threshold ShowThresholdItem { get { return ShowThresholdList[ShowThresholdIndex]; } }
        public Threshold Show { get { return ShowThresholdItem; } }

        public ChromatixImageData FullFrame { get; private set; }
        public ChromatixImageData CurrentFrame { get; private set; }
        public ushort[] CurrentYuvDataC0 { get; private set; }
        public ushort[] CurrentYuvDataC1 { get; private set; }
        public ushort[] CurrentYuvDataC2 { get; private set; }

        public int DCRectsLength { get { return m_dcRects.Count; } }

        /// <summary>
        /// Returns null for an index out of range. A POI stored for another image width is scaled
        /// to info.Width: stored width 4000 and info width 1000 give ratio 4, so X 2000 becomes 500
        /// and a radius of 80 becomes 20.
        /// </summary>
        public POI GetDCRect(int index, YCbCrImageReaderInfo info)
        {
            POI poi = null;
            if (index >= 0 && index < m_dcRects.Count)
            {
                poi = m_dcRects[index];
                if (info.Width != poi.ImageWidth)
                {
                    var ratio = ((double)poi.ImageWidth) / info.Width;
                    poi = new POI((int)(poi.X / ratio), (int)(poi.Y / ratio), (int)(poi.ImageWidth / ratio), (int)(poi.ImageHeight / ratio), (int)(poi.RadiusX / ratio), (int)(poi.RadiusY / ratio), poi.Name, poi.Description);
                }
            }
            return poi;
        }

        public void DCRectUpdate(POI poi, int index)
        {
            // CurrentFrame must already be set, since the rectangles of all POIs are rebuilt on
            // it.
            if (index < m_dcRects.Count)
            {
                m_dcRects[index] = poi;
                CurrentFrame.ROIs = GetRects();
                ImageViewer.Marker = m_roi ? ImageMarkerType.ROI : ImageMarkerType.NONE;
            }
        }

        public bool PoiExsist { get { return m_dcRects.Count > 0; } }

        public FrameCommand PrevCommand { get; }
        public FrameCommand NextCommand { get; }
        public ICommand PageUpCommand { get; }
        public ICommand PageDownCommand { get; }
        public SaveAsVideoYUVCommand SaveAsVideoYUV { get; }
        public SaveForPOSTCommand SaveForPostCommand { get; }

        /// <summary>
        /// In multi-frame mode the model's frame count is returned instead of the stored one; a
        /// stored value below zero or above the base length resets to the full length, e.g. 12 with
        /// 10 base frames stores 10.
        /// </summary>
        public int NumFramesTestInt { get { return (m_ispModel.IsMf ? m_ispModel.MfNumOfFrames : m_numFramesTest); } set { m_numFramesTest = ((value < 0) || (value > BaseImage.Length)) ? BaseImage.Length : value; OnPropertyChanged("NumFramesTest"); } }
        /// <summary>
        /// Only all-digit text is parsed; other text leaves the count as it was, and the
        /// notification makes the box show the current count again.
        /// </summary>
        public override string NumFramesTest { get { return NumFramesTestInt.ToString(); } set { Regex regex = new Regex("^[0-9]+$"); if(regex.IsMatch(value)){ NumFramesTestInt = int.Parse(value); }  OnPropertyChanged("NumFramesTest"); } }

        public ImageViewControl ImageViewer { get; set; }
        public ChromatixIPEModel Model { get; }
        public List<Pass> DCList { get; private set; } = new List<Pass>();
        /// <summary>
        /// The base image comes from the first result set, which both public constructors add first
        /// (the file constructor only when its saved result has entries).
        /// </summary>
        public ChromatixYuvImage BaseImage { get { return ProcessedResultsList[0].BaseImage; } }
        public ObservableCollection<ProcessedResults> ProcessedResultsList { get; } = new ObservableCollection<ProcessedResults>();

        // Create Object
        private DCImageVM(ChromatixIPEModel model, DirectoryInfo targetFolder)
            : base(targetFolder, model.IspCore)
        {
            Model = model;

            // The two frame commands are linked as each other's sibling.
            PrevCommand                 = new FramePrevCommand(this);
            NextCommand                 = new FrameNextCommand(this);
            PrevCommand.Sibling         = NextCommand;
            NextCommand.Sibling         = PrevCommand;
            PageUpCommand               = new PageUpCommand(this);
            PageDownCommand             = new PageDownCommand(this);
            SaveAsVideoYUV              = new SaveAsVideoYUVCommand(this);
            SaveForPostCommand          = new SaveForPOSTCommand(this);
        }

        public DCImageVM(ChromatixIPEModel model, DirectoryInfo targetFolder, ProcessedResultsFile result)
            :this(model, targetFolder)
        {
            ProcessedResultsList.Add(result);
            // The tested frame count starts as every base frame.
            m_numFramesTest = BaseImage.Length;

            // DCViewer.xml is written at once, so this folder can be reopened through the file
            // constructor.
            Save();
        }

        public DCImageVM(ChromatixIPEModel model, FileInfo targetFile)
            :this(model, targetFile.Directory)
        {
            var xDoc = XDocument.Load(targetFile.FullName);
            var xdcViewer = xDoc.Root;
            // NumFramesTest must be present and numeric; SaveForPostFolder is optional and
            // defaults to empty.
            m_numFramesTest = int.Parse(xdcViewer.Attribute("NumFramesTest").Value);

            SaveForPostFolder = xdcViewer.Attribute("SaveForPostFolder")?.Value ?? string.Empty;

            foreach (var item in xdcViewer.Elements("POI"))
            {
                m_dcRects.Add(new POI(item));
            }
            var processedFile = new ProcessedResultsFile(xdcViewer.Element("Result"));
            // Later result folders are loaded only when the saved base result has entries;
            // otherwise the list stays empty.
            if (processedFile.List.Count > 0)
            {
                ProcessedResultsList.Add(processedFile);

                // Subfolders follow the base result in name order; a subfolder without
                // ProcessedResults.xml is passed to IOUtils.DeleteRecursive instead of being
                // loaded.
                var processedResultsList = new List<DirectoryInfo>(TargetFolder.GetDirectories());
                processedResultsList.Sort((d1, d2) => d1.Name.CompareTo(d2.Name));
                foreach (DirectoryInfo folder in processedResultsList)
                {
                    if (folder.GetFiles("ProcessedResults.xml").Length == 0) // not simulated.
                    {
                        IOUtils.DeleteRecursive(folder);
                    }
                    else
                        ProcessedResultsList.Add(Model.CreateProcessedResults(folder));
                }
            }
        }

        private void Save()
        {
            var xdcViewer = new XElement("DCImageVM");
            var xDoc = new XDocument(xdcViewer);

            Save(xdcViewer);

            xDoc.Save(Path.Combine(TargetFolder.FullName, "DCViewer.xml"));
        }

        private void Save(XElement xdcViewer)
        {
            // Writes what the file constructor reads back: the frame count, the folder, one Result
            // element and one element per POI.
            xdcViewer.Add(new XAttribute("NumFramesTest", m_numFramesTest));
            xdcViewer.Add(new XAttribute("SaveForPostFolder", SaveForPostFolder ?? string.Empty));

            var xResult = new XElement("Result");
            xdcViewer.Add(xResult);

            // Only the base result set is written; the others are found again as subfolders on
            // load.
            ProcessedResultsList[0].Save(xResult, ChromatixMain.Instance.Project.ProjectRoot);

            foreach (var poi in m_dcRects)
            {
                poi.Save(xdcViewer);
            }
        }

        // Change Data
        public void AddImage(ProcessedResults results)
        {
            ProcessedResultsList.Add(results);

            // Selection goes through DataIndex, which refreshes the view when the new set is not
            // null.
            DataIndex = ProcessedResultsList.Count - 1;
        }

        // UpdateView, CurrentFrame, Redraw View Image Data
        private void SetImage()
        {
            // The lock is on the type, so redraws of all DCImageVM instances run one at a time.
            lock (typeof(DCImageVM))
            {
                // Cleared first so a missing frame leaves nothing shown rather than the previous
                // image.
                FullFrame = null;
                CurrentFrame = null;
                CurrentYuvDataC0 = null;
                CurrentYuvDataC1 = null;
                CurrentYuvDataC2 = null;

                if (CurrentSimulatorData != null)
                {
                    var index = FrameIndex;
                    // FullFrame always comes from pass 0 at the same frame index; its width is the
                    // reference for rectangle scaling in GetRects and the ROI handler.
                    FullFrame = CurrentSimulatorData.GetImage(0)?[index];
                    var originalImage = CurrentSimulatorData.GetImage(DCIndex);
                    // With post-processing on, the model builds the frame; otherwise it is taken
                    // from the pass image.
                    var frame = (!m_postProc ? originalImage?[index] : CurrentSimulatorData.GetProcessedFrame(Model, DCIndex, index));

                    if (frame != null)
                    {
                        // Luma shows for All or Y; the two chroma channels show for All, UV or
                        // their own channel.
                        frame.FilterYUV(Show == Threshold.All || Show == Threshold.Y,
                                        Show == Threshold.All || Show == Threshold.U || Show == Threshold.UV,
                                        Show == Threshold.All || Show == Threshold.V || Show == Threshold.UV);
                        CurrentFrame = frame;
                        // The pass image's own frame index follows the displayed frame, or 0 when
                        // post-processing is on.
                        originalImage.FrameIndex = m_postProc ? 0 : index;

                        CurrentFrame.ROIs = GetRects();
                    }

                    // The wait cursor stays while the viewer is updated and is reset after the
                    // notification.
                    System.Windows.Input.Mouse.OverrideCursor = System.Windows.Input.Cursors.Wait;
                    if (ImageViewer != null)
                    {
                        ImageViewer.ImageData = CurrentFrame;
                        ImageViewer.DrawMarkers(true);
                    }
                    // Channel arrays are kept for pixel readout and stay null when there is no
                    // frame.
                    CurrentYuvDataC0 = frame?.Ch0Data;
                    CurrentYuvDataC1 = frame?.Ch1Data;
                    CurrentYuvDataC2 = frame?.Ch2Data;

                    OnPropertyChanged("CurrentFrame");
                    System.Windows.Input.Mouse.OverrideCursor = null;
                }
            }
        }

        /// <summary>
        /// Values are divided by 2 to the power BPPQ (luma) or BPPQCBCR (chroma): with BPPQ 10, a
        /// sample of 512 reads 0.5. For width 1920, height 1080 and a 960 by 540 chroma plane,
        /// point (100,50) gives luma index 1920*50+100 and chroma index 960*25+50. Missing channel
        /// data reads 0.
        /// </summary>
        public void ImageViewer_PixelUpdate(Point point, out double y, out double cb, out double cr, out string extraData1, out string extraData2)
        {
            if (CurrentSimulatorData != null)
            {
                var info = CurrentSimulatorData.Info.ActualInfo[DCIndex];
                int x = (int)point.X * info.Width / info.Width;
                int Y = (int)point.Y * info.Height / info.Height;
                int X = x * info.ChromaWidth / info.Width;
                int CY = Y * info.ChromaHeight / info.Height;
                int indexY = info.Width * Y + x;
                int indexC = info.ChromaWidth * CY + X;

                y = ((double?)CurrentYuvDataC0?[indexY] / (1 << CurrentSimulatorData.Info.BPPQ))  ?? 0;
                cb = ((double?)CurrentYuvDataC1?[indexC] / (1 << CurrentSimulatorData.Info.BPPQCBCR))  ?? 0;
                cr = ((double?)CurrentYuvDataC2?[indexC] / (1 << CurrentSimulatorData.Info.BPPQCBCR))  ?? 0;

                extraData1 = Model.GetExtraData1(CurrentProcessedResults, indexY, indexC, DCIndex, FrameIndex);
                extraData2 = Model.GetExtraData2(CurrentProcessedResults, indexY, indexC, DCIndex, FrameIndex);
            }
            else
            {
                y = default(double);
                cb = default(double);
                cr = default(double);
                extraData1 = string.Empty;
                extraData2 = string.Empty;
            }
        }

        /// <summary>
        /// Matches the viewer's rectangles back to POIs: rectangles are first scaled from frame
        /// size to base size, each POI that CheckSet finds in them is kept and its rectangle
        /// marked, and each unmarked rectangle becomes a new POI at its centre. POIs with no
        /// matching rectangle are dropped.
        /// </summary>
        public void DCImageViewer_ROIMarkersChanged()
        {
            if(CurrentFrame != null)
            {
                Rect[] rects = CurrentFrame.ROIs == null ? new Rect[0] : CurrentFrame.ROIs;

                if (FullFrame.ChannelWidth != BaseImage.YuvInfo.Width)
                {
                    var newRects = new Rect[rects.Length];
                    var ratio = ((double)FullFrame.ChannelWidth) / BaseImage.YuvInfo.Width;
                    for (int i = 0; i < rects.Length; i++)
                    {
                        newRects[i] = new Rect(rects[i].X / ratio, 
                                            rects[i].Y / ratio, 
                                            rects[i].Width / ratio, 
                                            rects[i].Height / ratio);
                    }
                    rects = newRects;
                }

                var newPOIs = new List<POI>();
                var unchangeds = new bool[rects.Length];
                foreach (var poi in m_dcRects)
                {
                    if (POIExtension.CheckSet(poi, rects, DCIndex, out var setIndex))
                    {
                        newPOIs.Add(poi);
                        unchangeds[setIndex] = true;
                    }
                }

                m_dcRects.Clear();
                m_dcRects.AddRange(newPOIs);

                // SetPOI
                for (int i = 0; i < unchangeds.Length; i++)
                {
                    if (!unchangeds[i])
                    {
                        int x = (int)(rects[i].X + rects[i].Size.Width / 2);
                        int y = (int)(rects[i].Y + rects[i].Size.Height / 2);
                        // Shifting by 2*DCIndex scales up to base resolution, by 4 for pass 1 and
                        // 16 for pass 2, the reverse of the shift in GetRects.
                        x <<= (DCIndex << 1);
                        y <<= (DCIndex << 1);
                        // The new radius is a thirty-second of width plus height: 4000 by 3000
                        // gives 218. Only POIs reporting IsValid are kept.
                        int r = (BaseImage.YuvInfo.Width + BaseImage.YuvInfo.Height) >> 5;
                        var poi2 = new POI(x, y, BaseImage.YuvInfo.Width, BaseImage.YuvInfo.Height, r, 0, null, null);
                        if (poi2.IsValid)
                        {
                            m_dcRects.Add(poi2);
                        }
                    }
                }

                // Update ROIs.
                CurrentFrame.ROIs = GetRects();
                ImageViewer.DrawMarkers();
            }

            // The model is notified and the state saved even when no frame is shown.
            m_ispModel.OnDataChanged();
            Save();
        }

        /// <summary>
        /// Each POI is shifted down by 2*DCIndex and centred, with the shifted radius as the side:
        /// in pass 1 a POI at (800,400) with radius 80 gives a 20-wide box at (190,90). The boxes
        /// are then scaled to FullFrame's width, so FullFrame must be set.
        /// </summary>
        public Rect[] GetRects()
        {
            int pow = DCIndex << 1;
            var rects = new Rect[m_dcRects.Count];
            for (int i = 0; i < rects.Length; i++)
            {
                var poi = m_dcRects[i];
                var r1 = poi.RadiusX >> pow;
                var r2 = poi.RadiusY >> pow;
                rects[i] = new Rect(new Point((poi.X >> pow) - r1 / 2, (poi.Y >> pow) - r2 / 2), new Size(r1, r2));
            }

            if (FullFrame.ChannelWidth != BaseImage.YuvInfo.Width)
            {
                var ratio = ((double)FullFrame.ChannelWidth) / BaseImage.YuvInfo.Width;
                for (int i = 0; i < rects.Length; i++)
                {
                    rects[i] = new Rect(rects[i].X * ratio,
                        rects[i].Y * ratio,
                        rects[i].Width * ratio,
                        rects[i].Height * ratio);
                }
            }

            return rects;
        }

        public override void OnFrameIndexChanged()
        {
           m_ispModel.DCData.OnFrameIndexChanged();
        }

        public override string ToString()
        {
            return BaseImage.Frames.Location.FullName;
        }


        /// <summary>
        /// Hash and equality both use ID, so two view models with the same ID count as the same
        /// item.
        /// </summary>
        public override int GetHashCode()
        {
            return ID.GetHashCode();
        }

        public override bool Equals(object obj)
        {
            var other = obj as DCImageVM;
            return (other != null && other.ID == ID);
        }
    }
}
#pragma warning restore 1591
