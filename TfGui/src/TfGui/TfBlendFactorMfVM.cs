/*
 * Measures noise in a user-drawn area of simulated frames and turns it into the luma and chroma
 * constant blending factors of the FULL pass. BlendAll asks for MfNumOfFrames + 1 distinct input
 * files and runs a blend-all TF simulation with ANR and TF switched off and the ghost-detection
 * disable flags cleared. It then checks the fs output, shows the last "final" frame, and runs a
 * second two-frame simulation to get ANR input and output frames. The mouse handlers let the user
 * drag a rectangle on the shown frame; on release CalcAlfa maps it to image pixels, computes
 * windowed standard deviations for the TF, ANR input and ANR output frames, and writes the derived
 * factors to the sliders. The crop arrays filled there feed the SaveCrop helpers.
 */
using RalnoZa;
using ChromatixFrameworkIPE;
using ChromatixFrameworkIPE.SimulatorResults;
using DataModel.ISPCode;
using DataModel.ProjectItems;
using DataModel.Simulator;
using DataModel.Xml;
using DataViewModel;
using DataViewModel.Controls;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using TF;
using TfCore;

namespace TfGui
{
    /// <summary>
    /// View model for the multi-frame blend-factor page: it runs a full blend simulation over the
    /// captured frames, then turns the noise measured in a user-drawn rectangle into luma and
    /// chroma constant blending factors for the FULL pass.
    /// </summary>
    public class TfBlendFactorMfVM : PassesVMTf
    {
        /// <summary>
        /// Shortcut to model.TfCore, used for the trigger key and for per-pass region and reserve
        /// data.
        /// </summary>
        protected readonly TFISPModel m_tfModelIsp;
        /// <summary>
        /// FULL-pass slider that CalcAlfa writes with alfaY scaled by 256; its RangeMax also builds
        /// the OfY label.
        /// </summary>
        public XmlWrapperFix ConstantBlendingFactorYSlider => GetRegion(Pass.FULL).constant_blending_factor_y;
        public XmlWrapperFix ConstantBlendingFactorCSlider => GetRegion(Pass.FULL).constant_blending_factor_c;

        /// <summary>
        /// Label text "/ " followed by the slider's RangeMax, built once in the constructor.
        /// </summary>
        public string OfY { get; private set; }
        public string OfC { get; private set; }
        /// <summary>
        /// Images read from the chosen files; the input to both simulations in BlendAll.
        /// </summary>
        ChromatixYuvImage m_sourceImage;
        /// <summary>
        /// The "final" blend-all result; its YuvInfo gives the widths used for display scaling and
        /// for channel reads.
        /// </summary>
        ChromatixYuvImage m_finalImage;
        /// <summary>
        /// Last frame of the final result: the shown picture and also the TF frame measured in
        /// CalcAlfa.
        /// </summary>
        ChromatixImageData m_finalLastFrame;
        /// <summary>
        /// Crop buffers start empty so bindings and SaveCrop see arrays rather than null before a
        /// rectangle is measured; CalcAlfa replaces them.
        /// </summary>
        ushort[] m_tfChannel0 = new ushort[0];
        ushort[] m_tfChannel1 = new ushort[0];
        ushort[] m_tfChannel2 = new ushort[0];

        /// <summary>
        /// First input frame of the ANR run; it stays null if that run gives no results, which
        /// keeps MouseUpLocation from measuring.
        /// </summary>
        ChromatixImageData m_anrInputFrame;
        ushort[] m_anrInputChannel0 = new ushort[0];
        ushort[] m_anrInputChannel1 = new ushort[0];
        ushort[] m_anrInputChannel2 = new ushort[0];

        ChromatixImageData m_anrOutputFrame;
        ushort[] m_anrOutputChannel0 = new ushort[0];
        ushort[] m_anrOutputChannel1 = new ushort[0];
        ushort[] m_anrOutputChannel2 = new ushort[0];

        private TFModel m_tfModel;
        /// <summary>
        /// True between mouse down and mouse up; only then do mouse moves resize the rectangle.
        /// </summary>
        bool m_draw;

        public TfBlendFactorMfVM(TFModel model) : base(model.TfVM, null)
        {
            m_tfModel = model;
            m_tfModelIsp = model.TfCore;
            OfY = String.Format("/ {0}", ConstantBlendingFactorYSlider.RangeMax);
            OfC = String.Format("/ {0}", ConstantBlendingFactorCSlider.RangeMax);
        }

        /// <summary>
        /// Stores the image and shows its last frame at a fixed display width of 960, with the
        /// height kept to the image aspect; for 1920x1080 the ratio is about 1.778 and the height
        /// 540. CalcAlfa divides the image width by this FrameWidth to map the rectangle back to
        /// pixels.
        /// </summary>
        public void SetFrame(ChromatixYuvImage image)
        {
            m_finalImage = image;

            // The image must be a ChromatixImage; its Last frame is kept both for display and for
            // measuring.
            m_finalLastFrame = (image as ChromatixImage).Last;
            BitmapSource bitmap = m_finalLastFrame.Bitmap;

            double ratio = (double)image.YuvInfo.Width / (double)image.YuvInfo.Height;

            FrameWidth = 960;
            FrameHeight = FrameWidth / ratio;

            FrameBrush = new ImageBrush(bitmap)
            {
                AlignmentX = AlignmentX.Center,
                AlignmentY = AlignmentY.Center,
                Stretch = Stretch.Uniform,
            };
            // Notified after all three are set so the view redraws with matching size and brush.
            OnPropertyChanged("FrameWidth");
            OnPropertyChanged("FrameHeight");
            OnPropertyChanged("FrameBrush");
        }

        public ImageBrush FrameBrush { get; private set; }
        public double FrameWidth { get; set; }
        public double FrameHeight { get; set; }
        /// <summary>
        /// Crop in image pixels, all even after CalcAlfa; Width and Height also go into the
        /// suggested name of saved crop files.
        /// </summary>
        public int X { get; private set; }
        public int Y { get; private set; }
        public int Width { get; private set; }
        public int Height { get; private set; }
        /// <summary>
        /// Rectangle in display coordinates, set by the mouse handlers; width and height go
        /// negative when dragging left or up.
        /// </summary>
        public double RectLeft { get; private set; }
        public double RectTop { get; private set; }
        public double RectWidth { get; private set; }
        public double RectHeight { get; private set; }

        public ushort[] TfChannel0 => m_tfChannel0;
        public ushort[] TfChannel1 => m_tfChannel1;
        public ushort[] TfChannel2 => m_tfChannel2;

        public ushort[] AnrInputChannel0 => m_anrInputChannel0;
        public ushort[] AnrInputChannel1 => m_anrInputChannel1;
        public ushort[] AnrInputChannel2 => m_anrInputChannel2;

        public ushort[] AnrOutputChannel0 => m_anrOutputChannel0;
        public ushort[] AnrOutputChannel1 => m_anrOutputChannel1;
        public ushort[] AnrOutputChannel2 => m_anrOutputChannel2;

        /// <summary>
        /// Mean windowed standard deviations from the last CalcAlfa, for the TF frame, ANR input
        /// and ANR output.
        /// </summary>
        public double TfYStd { get; private set; }
        public double TfCStd { get; private set; }

        public double AnrInputYStd { get; private set; }
        public double AnrInputCStd { get; private set; }

        public double AnrOutputYStd { get; private set; }
        public double AnrOutputCStd { get; private set; }

        /// <summary>
        /// Runs the whole blend-all flow and returns the text to show the user; a null file list
        /// returns empty text. "No ANR Results." is added while the rest still completes. Every
        /// branch sets IsEnabled back to true before returning, unless an exception escapes.
        /// </summary>
        public string BlendAll()
        {
            StringBuilder sb = new StringBuilder();
            ProjectItemModule anrModule = m_tfModelIsp.Scenario.GetPipeline(IspPipelines.IPE).GetModule(IspModules.ANR);
            // ANR must be opened under the same trigger key as TF; otherwise only the expected key
            // is reported.
            if (anrModule.Model.TriggerKey != m_tfModelIsp.TriggerKey)
            {
                sb.AppendLine("Please make sure that "
                + "ANR is open in the same region "
                + Environment.NewLine
                + "The ANR tirigger values should be as follow:"
                + Environment.NewLine
                + Environment.NewLine + m_tfModelIsp.TriggerKey);
                IsEnabled = true;
            }
            else
            {
                // One file more than the MF frame count is needed; for example MfNumOfFrames 5
                // asks for 6 files.
                int inputLength = m_tfModelIsp.MfNumOfFrames + 1;
                FileInfo[] inputFiles = DataViewModel.Controls.MCCControll.GetFiles(new FileInfo[0],
                        String.Format("MFNRBlendAll MCC files = {0}"
                                      , inputLength), false);
                if (inputFiles != null)
                {
                    if (inputFiles.Length != inputLength)
                    {
                        sb.AppendLine(string.Format(
                            "Number of frames should be - {0}", inputLength));
                        IsEnabled = true;
                    }
                    else
                    {
                        // Byte-identical pairs are listed by full path and stop the run.
                        List<KeyValuePair<int, int>> sameFiles = AreFilesDifferents(inputFiles);
                        if (sameFiles.Count > 0)
                        {
                            sb.AppendLine("Files are not differences at:");
                            foreach (KeyValuePair<int, int> pair in sameFiles)
                            {
                                sb.AppendLine(string.Format("{0} = {1}",
                                    inputFiles[pair.Key].FullName, inputFiles[pair.Value].FullName));
                            }
                            IsEnabled = true;
                        }
                        else
                        {
                            var tfModule = m_tfModel.TfCore.Scenario.GetPipeline(IspPipelines.IPE).GetModule(IspModules.TF);
                            ISPBaseModel anrModel = m_tfModel.TfCore.Scenario.GetPipeline(IspPipelines.IPE).GetModule(IspModules.ANR).Model;
                            ISPBaseModel tfModel = m_tfModel.TfCore.Scenario.GetPipeline(IspPipelines.IPE).GetModule(IspModules.TF).Model;

                            bool anrEnabled = anrModel.Enabled;
                            bool tfEnabled = tfModel.Enabled;

                            // ANR and TF are switched off only while the blend-all simulation
                            // runs, and their previous states are restored after it. An exception
                            // in between leaves them disabled.
                            anrModel.Enabled = false;
                            tfModel.Enabled = false;

                            DirectoryInfo targetFolder = m_tfModel.IspCore.CreateSimulationBaseFolder("MFNRBlendAll", null);

                            m_sourceImage = m_tfModel.GetInfo().ReadYUVImage(inputFiles);

                            // Blend-all run; GetBlendAllTfResults makes the temporary parameter
                            // changes around it.
                            ProcessedResults results = GetBlendAllTfResults(m_sourceImage, targetFolder);

                            anrModel.Enabled = anrEnabled;
                            tfModel.Enabled = tfEnabled;

                            if (results == null)
                            {
                                sb.AppendLine("No TF Results.");
                                IsEnabled = true;
                                return sb.ToString();
                            }
                            // True means every fs frame passed its mean check; false stops here
                            // with the displayed image unchanged.
                            bool haveWrongNumOfFs = VerifyBlendAllFsValues(results);
                            if (haveWrongNumOfFs == false)
                            {
                                sb.AppendLine("Fs values are wrongs.");
                                IsEnabled = true;
                                return sb.ToString();
                            }
                            // The "final" result becomes the displayed image and the TF frame for
                            // measuring.
                            SetFrame(results["final"].GetImage(0));


                            // Second run on the same source with numOfFrames 2 and a processed
                            // dump; ANR has its earlier enabled state again here, and its input
                            // and output frames are what the TF frame is measured against.
                            ProcessedResults resultsAnr = m_tfModel
                                 ?.SetupAndRunSimulation(m_sourceImage, DumpType.PROCESSED,
                                                         useDefaults: false,
                                                         numOfFrames: 2,
                                                         targetFolder: targetFolder);
                            if (resultsAnr == null)
                            {
                                sb.AppendLine("No ANR Results.");
                            }

                            // Only the first frame of input and output image 0 is kept; both stay
                            // null when resultsAnr is null.
                            m_anrInputFrame = resultsAnr?.Input.GetImage(0).First;
                            m_anrOutputFrame = resultsAnr?.Output.GetImage(0).First;
                            IsEnabled = true;

                            m_tfModel.TfCore.Save();
                        }
                    }
                }
                else
                {
                    IsEnabled = true;
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// Writes the three planes one after another, Y then U then V, each sample as a 2-byte
        /// little-endian value from BinaryWriter. The suggested name carries the crop size, for
        /// example "TF_200x100.yuv". Nothing is written if the dialog does not return true.
        /// </summary>
        public void SaveCrop(string name, ushort[] y, ushort[] u, ushort[] v)
        {
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Title = "Save File As YUV Planar";
            saveFileDialog.Filter = ChromatixImage.GetImageFormatFilters(ImageFileFormat.YUV_Planar, false);
            saveFileDialog.FileName = string.Format("{0}_{1}x{2}.yuv", name, Width, Height);
            if (saveFileDialog.ShowDialog() == true)
            {
                FileInfo saveFileInfo = new FileInfo(saveFileDialog.FileName);
                using (var stream = saveFileInfo.OpenWrite())
                using (BinaryWriter bw = new BinaryWriter(stream))
                {
                    foreach (var v0 in y)
                    {
                        bw.Write(v0);
                    }
                    foreach (var v1 in u)
                    {
                        bw.Write(v1);
                    }
                    foreach (var v2 in v)
                    {
                        bw.Write(v2);
                    }
                }
            }
        }

        /// <summary>
        /// The three save helpers pass the crop buffers filled by the last CalcAlfa; before any
        /// measurement these are empty arrays, giving an empty file.
        /// </summary>
        public void SaveCropTf()
        {
            SaveCrop("TF", TfChannel0, TfChannel1, TfChannel2);
        }

        public void SaveCropANRInput()
        {
            SaveCrop("AnrInput", AnrInputChannel0, AnrInputChannel1, AnrInputChannel2);
        }

        public void SaveCropANROutput()
        {
            SaveCrop("AnrOutput", AnrOutputChannel0, AnrOutputChannel1, AnrOutputChannel2);
        }

        /// <summary>
        /// Reads every file fully into memory and compares each pair once. It returns index pairs
        /// (i, j) with i &lt; j for identical contents; for example, files 0 and 2 being equal
        /// gives one pair (0, 2). An empty list means all files differ.
        /// </summary>
        private List<KeyValuePair<int, int>> AreFilesDifferents(FileInfo[] files)
        {
            List<KeyValuePair<int, int>> sameFiles = new List<KeyValuePair<int, int>>();
            byte[][] contents = new byte[files.Length][];
            for (int i = 0; i < files.Length; i++)
            {
                contents[i] = File.ReadAllBytes(files[i].FullName);
            }
            for (int i = 0; i < files.Length; i++)
            {
                for (int j = i + 1; j < files.Length; j++)
                {
                    if (contents[i] != null && contents[j] != null)
                    {
                        if (contents[i].SequenceEqual(contents[j]))
                        {
                            sameFiles.Add(new KeyValuePair<int, int>(i, j));
                        }
                    }
                }
            }
            return sameFiles;
        }

        /// <summary>
        /// Before the run it changes every pass: it clears the ghost-detection disable flags, fills
        /// the three noise tables with their range maximum, sets the fs decision values and clears
        /// tr_enable. After the run it puts back the ghost flags, the MF data and frame count, and
        /// the history ID read at the start.
        /// </summary>
        public ProcessedResults GetBlendAllTfResults(ChromatixYuvImage image, DirectoryInfo targetFolder)
        {
            int txnID = m_tfModel.IspCore.GetHistoryID();
            // One slot per Pass value, indexed by its integer value; holds the flags to restore
            // after the run.
            var gho = new long[4];
            var cho = new long[4];
            foreach (Pass pass in Enum.GetValues(typeof(Pass)))//4 pass;0 - min,1 - low,2 - normal,3 - high;
            {
                var reserve = m_tfModelIsp.GetTfReserveData(pass);
                gho[(int)pass] = reserve.disable_luma_ghost_detection.Value;
                cho[(int)pass] = reserve.disable_chroma_ghost_detection.Value;
                reserve.disable_luma_ghost_detection.Value = 0;
                reserve.disable_chroma_ghost_detection.Value = 0;

                var coreData = m_tfModelIsp.GetTfRegionData(pass);

                var noiseYMax = coreData.noise_params_y_ytb_tab_0_noise_params_y_ytb.RangeMaxT;
                var noiseUMax = coreData.noise_params_cb_ytb_tab_0_noise_params_cb_ytb.RangeMaxT;
                var noiseVMax = coreData.noise_params_cr_ytb_tab_0_noise_params_cr_ytb.RangeMaxT;
                var noiseYytbCore = coreData.noise_params_y_ytb_tab_0_noise_params_y_ytb;
                var noiseUbytbCore = coreData.noise_params_cb_ytb_tab_0_noise_params_cb_ytb;
                var noiseVCrytbCore = coreData.noise_params_cr_ytb_tab_0_noise_params_cr_ytb;
                // Every entry of each noise table is set to that table's own maximum.
                for (int i = 0, len = noiseYytbCore.ArrLength; i < len; i++)
                {
                    noiseYytbCore.SetValue(i, noiseYMax);
                }
                for (int i = 0, len = noiseUbytbCore.ArrLength; i < len; i++)
                {
                    noiseUbytbCore.SetValue(i, noiseUMax);
                }
                for (int i = 0, len = noiseVCrytbCore.ArrLength; i < len; i++)
                {
                    noiseVCrytbCore.SetValue(i, noiseVMax);
                }
                coreData.fs_decision_params_oof_c_c1.Value = 16;
                coreData.fs_decision_params_oof_c_c3.Value = 16;
                coreData.fs_decision_params_oof_c_c4.Value = 162;
                coreData.tr_enable.Value = 0;

            }
            var mfnumFrames = m_tfModel.TfCore.MfModel.MfRegionData.top_0_num_of_frames.Value;
            // Backup is taken before changing the frame count; after the run RestoreBackup comes
            // first and the saved count is set after it, so the count ends at its earlier value.
            m_tfModel.TfCore.MfModel.SaveBackup(null);
            m_tfModel.TfCore.MfModel.MfRegionData.top_0_num_of_frames.Value = image.Length;
            // The frame count equals the number of images read; for example, 6 files give 6.
            var results = m_tfModel.SetupAndRunSimulation(image, DumpType.All, false, image.Length, targetFolder);
            m_tfModel.TfCore.MfModel.RestoreBackup();
            m_tfModel.TfCore.MfModel.MfRegionData.top_0_num_of_frames.Value = mfnumFrames;
            m_tfModel.IspCore.SetHistoryID(txnID);

            foreach (Pass pass in Enum.GetValues(typeof(Pass)))//4 pass;0 - min,1 - low,2 - normal,3 - high;
            {
                var reserve = m_tfModelIsp.GetTfReserveData(pass);
                reserve.disable_luma_ghost_detection.Value = gho[(int)pass];
                reserve.disable_chroma_ghost_detection.Value = cho[(int)pass];
            }
            return results;
        }

        /// <summary>
        /// Returns true only when the fs image exists and every frame passes RangeChannel. Frame 0
        /// must be all zero, and each later frame must have a mean between 62.6 and 63.1. A missing
        /// fs image returns false.
        /// </summary>
        public bool VerifyBlendAllFsValues(ProcessedResults results)
        {
            var imgFs = results["fs"].GetImage(0);//get the fs image.
            bool haveWrongNumOfFs = false;
            if (imgFs != null)
            {
                haveWrongNumOfFs = true;
                for (int i = 0; i < imgFs.Length; i++)
                {
                    double min = i == 0 ? 0 : 62.6;
                    double max = i == 0 ? 0 : 63.1;
                    if (!RangeChannel(imgFs[i].Ch0DataNoDecode, min, max))
                    {
                        haveWrongNumOfFs = false;
                        break;
                    }
                }
            }
            return haveWrongNumOfFs;
        }

        /// <summary>
        /// Compares the channel sum with length times min and max, so it checks the mean without
        /// dividing; for example, 1000 samples with min 62.6 and max 63.1 need a sum from 62600 to
        /// 63100. With min and max 0 only an all-zero channel passes, since samples are unsigned.
        /// </summary>
        private bool RangeChannel(ushort[] data, double min, double max)
        {
            long res = 0;
            long mini = (long)(data.Length * min);
            long maxi = (long)(data.Length * max);
            foreach (var d in data)
            {
                res += d;
            }
            return (mini <= res && res <= maxi);
        }

        #region Mouse Events

        /// <summary>
        /// Starts a new rectangle at the press point relative to sender; width and height keep
        /// their last values until the next move.
        /// </summary>
        public void MouseDownLocation(IInputElement sender, MouseEventArgs e)
        {
            Point point = e.GetPosition(sender);
            RectLeft = point.X;
            RectTop = point.Y;
            OnPropertyChanged("RectLeft");
            OnPropertyChanged("RectTop");
            m_draw = true;
        }

        public void MouseMoveLocation(IInputElement sender, MouseEventArgs e)
        {
            if (m_draw)
            {
                Point point = e.GetPosition(sender);
                // Size is the offset from the press point, so a drag left or up gives negative
                // values.
                RectWidth = point.X - RectLeft;
                RectHeight = point.Y - RectTop;
                OnPropertyChanged("RectWidth");
                OnPropertyChanged("RectHeight");
            }
        }

        /// <summary>
        /// Stops drawing and measures only for a rectangle at least one unit wide and high, and
        /// only after BlendAll has set both ANR frames.
        /// </summary>
        public void MouseUpLocation(IInputElement sender, MouseEventArgs e)
        {
            m_draw = false;
            if ((int)RectWidth > 0 && (int)RectHeight > 0
                && m_anrInputFrame != null && m_anrOutputFrame != null)
            {
                CalcAlfa();
            }
        }
        #endregion

        #region Statistics

        /// <summary>
        /// Population standard deviation, dividing by the count and not count - 1; for example,
        /// values 2 and 4 give mean 3 and deviation 1. An empty array makes Average throw.
        /// </summary>
        private static double StandardDeviation(ushort[] list16)
        {
            var list = new double[list16.Length];
            for (int i = 0; i < list.Length; i++)
            {
                list[i] = list16[i];
            }
            var average = list.Average();
            var sum = list.Sum(val => (val - average) * (val - average));
            return Math.Sqrt(sum / list.Length);
        }

        /// <summary>
        /// alfa = (TF std - ANR output std) / (ANR input std - ANR output std), the TF noise
        /// position between ANR output and input. For example, input 10, output 4 and TF 7 give
        /// 0.5, written as 128. Values outside [0, 1) are shown as an error and the sliders stay
        /// unchanged; the std properties are updated and notified in every case.
        /// </summary>
        private void CalcAlfa()
        {
            // Display-to-image scale is taken from width only; height uses the same factor because
            // FrameHeight keeps the image aspect. For example, 1920 / 960 = 2, so RectLeft 101.3
            // gives X = (int)202.7 = 202.
            double ratioWh = (double)m_finalImage.YuvInfo.Width / FrameWidth;

            X = (int)(RectLeft * ratioWh + 0.1);
            Y = (int)(RectTop * ratioWh + 0.1);
            Width = (int)(RectWidth * ratioWh + 0.1);
            Height = (int)(RectHeight * ratioWh + 0.1);

            // An odd start moves left by one and widens by one so the right edge stays put; an odd
            // size then grows by one. For example, X 203 with Width 100 becomes X 202 with Width
            // 101, then 102.
            if ((X & 1) == 1)
            {
                X--;
                Width++;
            }
            if ((Y & 1) == 1)
            {
                Y--;
                Height++;
            }
            if ((Width & 1) == 1)
            {
                Width++;
            }
            if ((Height & 1) == 1)
            {
                Height++;
            }

            double stdY;
            double stdC;
            // The out parameters replace the crop buffers that the SaveCrop helpers and the
            // channel properties read.
            GetYUVVariance(m_finalLastFrame,
                           out stdY,
                           out stdC,
                           out m_tfChannel0,
                           out m_tfChannel1,
                           out m_tfChannel2);
            TfYStd = stdY;
            TfCStd = stdC;

            GetYUVVariance(m_anrInputFrame,
                           out stdY,
                           out stdC,
                           out m_anrInputChannel0,
                           out m_anrInputChannel1,
                           out m_anrInputChannel2);
            AnrInputYStd = stdY;
            AnrInputCStd = stdC;

            GetYUVVariance(m_anrOutputFrame,
                           out stdY,
                           out stdC,
                           out m_anrOutputChannel0,
                           out m_anrOutputChannel1,
                           out m_anrOutputChannel2);
            AnrOutputYStd = stdY;
            AnrOutputCStd = stdC;

            StringBuilder sb = new StringBuilder();

            // Equal ANR input and output deviations would divide by zero; Y is checked first, so
            // only its message shows when both match.
            if (Math.Abs(AnrInputYStd - AnrOutputYStd) < double.Epsilon)
            {
                sb.AppendLine(String.Format("AnrInputYStd - AnrOutputYStd too small{0}AnrInputYStd={1}{2}AnrOutputYStd={3}",
                                            Environment.NewLine,
                                            AnrInputYStd,
                                            Environment.NewLine,
                                            AnrOutputYStd));
            }
            else if (Math.Abs(AnrInputCStd - AnrOutputCStd) < double.Epsilon)
            {
                sb.AppendLine(String.Format("AnrInputCStd - AnrOutputCStd too small{0}AnrInputCStd={1}{2}AnrOutputCStd={3}",
                                            Environment.NewLine,
                                            AnrInputCStd,
                                            Environment.NewLine,
                                            AnrOutputCStd));
            }
            else
            {
                double alfaY = (TfYStd - AnrOutputYStd) / (AnrInputYStd - AnrOutputYStd);
                double alfaC = (TfCStd - AnrOutputCStd) / (AnrInputCStd - AnrOutputCStd);

                if (!(alfaY >= 0 && alfaY < 1 && alfaC >= 0 && alfaC < 1))
                {
                    sb.AppendLine(string.Format(
                        "Alfa values are wrong alfaY={0:F3}, alfaC={1:F3}", alfaY, alfaC));
                }
                else
                {
                    ConstantBlendingFactorYSlider.ValueFractionDouble = alfaY * 256;
                    ConstantBlendingFactorCSlider.ValueFractionDouble = alfaC * 256;
                }
            }
            if (sb.Length > 0)
            {
                MessageBox.Show(sb.ToString());
            }
            OnPropertyChanged("AnrInputYStd");
            OnPropertyChanged("AnrInputCStd");
            OnPropertyChanged("AnrOutputYStd");
            OnPropertyChanged("AnrOutputCStd");
            OnPropertyChanged("TfYStd");
            OnPropertyChanged("TfCStd");
        }
        
        /// <summary>
        /// Averages the standard deviations of overlapping windows stepping 2 pixels both ways from
        /// (X, Y): 9x9 on channel 0, and 7x7 on channels 1 and 2, with cStd the mean over both
        /// chroma channels. Windows start only while w &lt; X + Width - size, so Width 20 gives
        /// luma starts X to X+10, 6 columns. If no window fits, the count is zero and the result is
        /// NaN, which makes the alfa check fail. Finally it reads the whole crop from each channel.
        /// </summary>
        private void GetYUVVariance(ChromatixImageData frame, out double yStd, out double cStd,
            out ushort[] channel0, out ushort[] channel1, out ushort[] channel2)
        {
            int yWidth = m_finalImage.YuvInfo.Width;
            int cWidth = m_finalImage.YuvInfo.ChromaWidth;
            // Scale for chroma variance
            double ratio = (double)cWidth / (double)yWidth;

            int size = 9;
            double std = 0;
            int counter = 0;
            for (int w = X; w < X + Width - size; w += 2)
            {
                for (int h = Y; h < Y + Height - size; h += 2)
                {
                    var d = frame.ReadFromChannel(0, yWidth, w, h, size, size);
                    std += StandardDeviation(d);
                    counter++;
                }
            }
            yStd = std / counter;

            size = 7;
            double sttU = 0;
            double sttV = 0;
            int counter2 = 0;
            for (int w = X; w < X + Width - size; w += 2)
            {
                for (int h = Y; h < Y + Height - size; h += 2)
                {
                    var dU = frame.ReadFromChannel(1, cWidth, w, h, size, size, ratio);
                    sttU += StandardDeviation(dU);
                    var dV = frame.ReadFromChannel(2, cWidth, w, h, size, size, ratio);
                    sttV += StandardDeviation(dV);
                    counter2++;
                }
            }

            cStd = (sttU + sttV) / (2 * counter2);

            channel0 = frame.ReadFromChannel(0, yWidth, X, Y, Width, Height, 1.0);
            channel1 = frame.ReadFromChannel(1, cWidth, X, Y, Width, Height, ratio);
            channel2 = frame.ReadFromChannel(2, cWidth, X, Y, Width, Height, ratio);
        }
        #endregion

    }
}
