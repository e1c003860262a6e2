/*
 * Connects the ANR module's GUI commands to its model. It loads Macbeth chart and flat-field
 * inputs, runs the auto-tune steps and opens one dialog per parameter group, all working on the
 * same ANRModel. The model arrives at construction, and its AnrCore goes to the base class, while
 * the view is supplied later through Init. Calibrate refuses to run until MCC images and a flat
 * image are present, so LoadMCCImage and LoadFlatImage come first. Outcomes are reported through
 * message boxes and the ModelManager log.
 */
using System.IO;
using System.Windows;
using AnrGui;
using DataModel;
using DataViewModel;
using DataViewModel.Controls;
using AnrCore;
using RalnoZa;
using ChromatixFramework;
using ChromatixFrameworkIPE;
using ChromatixFrameworkIPE.DCImages;
using AnrGui.Traces;


namespace ANR
{
    public class ANRRefC7 : ANRRef
    {
        /// <summary>
        /// The same object whose AnrCore was handed to the base constructor; every dialog and
        /// tuning call below works on it.
        /// </summary>
        private readonly ANRModel m_anrModel;
        /// <summary>
        /// Stays null until Init is called.
        /// </summary>
        private ChromatixView m_anrView;

        public ANRRefC7(ANRModel model) : base(model.AnrCore)
        {
            m_anrModel = model;
        }

        /// <summary>This function must be called after the creation of the View class for each module.</summary>
        public void Init(ChromatixView anrView)
        {
            m_anrView = anrView;
        }
        
        /// <summary>
        /// True only when the DC viewer item is a DCImageVM, its current processed results are ANR
        /// results carrying traces, and viewer.PoiExsist is set; any missing link gives false.
        /// </summary>
        internal override bool TracesEnabled
        {
            get
            {
                var viewer = (m_model.DCData.DCViewerItem) as DCImageVM;
                var camsimRes = viewer?.CurrentProcessedResults as ProcessedResultsAnr;
                return camsimRes != null && camsimRes.HasTraces && viewer.PoiExsist;
            }
        }

        public override void LoadMCCImage()
        {


            // The file dialog starts from the locations of the Macbeth images already loaded; a
            // null result stops the method after a message.
            FileInfo[] files = MCCControll.GetFiles(m_anrModel.MacbethImages.ConvertAll(image => image.Frames.Location), "Get MCC file", false);
            if (files == null)
            {
                MessageBox.Show(string.Format("Failed to load files for MCC in {0}", m_model.ModuleName));
                return;
            }
            ChromatixImageFrames chromaFrames = new ChromatixImageFrames();
            var inputFiles = new System.Collections.Generic.List<FileInfo>();
            foreach (FileInfo file in files)
            {
                // One ChromatixImageFrames object is reused and each chosen file becomes its
                // Location, so Files lists the frames found there. A file is kept only if that
                // count reaches NumFramesCalibrateMin, so with a minimum of 4, a location with 3
                // frames is dropped.
                chromaFrames.Location = file;
                
                if ((chromaFrames.Files.Length >= m_anrTfCore.NumFramesCalibrateMin))
                {
                    inputFiles.Add(file);
                    
                }

            }
            if (inputFiles.Count > 0)
            {
                m_anrModel.AddMacbethImage(inputFiles.ToArray(), false);
            }
            else
            {
                MessageBox.Show(string.Format("Failed to load multiple files ({0}) for MCC in {1}", m_anrTfCore.NumFramesCalibrateMin, m_model.ModuleName));
            }

            // Logged whether or not any file qualified.
            ModelManager.PrintLog(string.Format("{0} Load MCC Images finished", m_model.ModuleName));

        }
        public override void LoadFlatImage()
        {
            m_anrModel.SetFlatImage(true);
        }

        public override void Calibrate()
        {
            // Both inputs are required; without either, no tuning is attempted.
            if (m_anrModel.MacbethImages.Count == 0)
            {
                MessageBox.Show("please load MCC image.");
                return;
            }
            if (m_anrModel.FlatImage == null)
            {
                MessageBox.Show("please load flat field image.");
                return;
            }

            // A non-blank return is an error text; it is logged and the finished message still
            // follows.
            string errMessag = m_anrModel.AutotuneModel();
            if (!string.IsNullOrWhiteSpace(errMessag))
            {
                ModelManager.PrintLog(string.Format("Error: {0}", errMessag));
            }
            ModelManager.PrintLog("ANR auto tune finished");
        }
        public override void CalibrateLnr()
        {
            m_anrModel.LnrModel();
            ModelManager.PrintLog("ANR LNR auto tune finished");
        }

        public override void BasicLevel()
        {
            // Each of these dialog methods passes its view type and the shared model to
            // CreateDialog.
            m_vm.CreateDialog<AnrBasicLevelView>(m_anrModel);
        }
        public override void BaseFunctions()
        {
            m_vm.CreateDialog<AnrBaseFunctionsView>(m_anrModel);
        }
        public override void FilterSettings()
        {
            m_vm.CreateDialog<AnrFilterSettingsView>(m_anrModel);
        }
        public override void FalseColors()
        {
            m_vm.CreateDialog<AnrFalseColorsView>(m_anrModel);
        }
        public override void Lnr()
        {
            m_vm.CreateDialog<AnrLnrView>(m_anrModel);
        }
        public override void Cnr()
        {
            m_vm.CreateDialog <AnrCnrView>(m_anrModel);
        }
        public override void InterLengthControl()
        {
            m_vm.CreateDialog<AnrInterLengthControlView>(m_anrModel);
        }
        public override void EdgeSmoothing()
        {
            m_vm.CreateDialog<AnrEdgeSmoothingView>(m_anrModel);
        }
        public override void PeakManagement()
        {
            m_vm.CreateDialog<AnrPeakManagementView>(m_anrModel);
        }

        public override void KernelDecisions()
        {
            m_vm.CreateDialog<AnrKernelDecisionsView>(m_anrModel);
        }
        public override void TP10ToPlaner()
        {
            m_anrModel.TP10ToPlaner();
        }

        public override void Traces()
        {
            m_vm.CreateDialog<AnrTracesView>(m_anrModel);
        }
    }
}
