/*
 * Hosts the ANR page. Load runs on creation and on every session change. It fetches the ANRModel
 * and initialises its core, the TF core in the same pipeline and, for MFNR blend, the MF core. It
 * then points every named panel at the model's ISP view model and keeps the DC image viewer in
 * sync.
 */
namespace ANR
{
    using static RalnoZa.ParameterConfig;
    using ChromatixFramework;
    using ChromatixFrameworkIPE;
    using ChromatixFrameworkIPE.ANRTF;
    using ChromatixFrameworkIPE.DCImages;
    using DataModel.Modules;
    using DataModel.Simulator;
    using DataViewModel.Modules;
    using System.Windows.Controls;

    public partial class ANRView : ChromatixView
    {
        ANRModel m_model;

        public ANRView()
        {
            InitializeComponent();
        }

        private void Load()
        {
            m_model = Model as ANRModel;
            // If Model is not an ANRModel, the view is left untouched.
            if (m_model != null)
            {
                m_model.InitCore();
                (m_model.Block.GetISPBlock(m_model.Block.Pipeline, ISPBlockID.TF).Model as ANRTFModel).InitCore();
                // The MF block is looked up under SW_CONTROL and skipped quietly if absent.
                if (m_model.IspCore.IsMfnrBlend)
                {
                    (m_model.Block.GetISPBlock(SelectorGroup.SW_CONTROL, ISPBlockID.MF)?.Model as ChromatixIPEModel)?.InitCore();
                }
                ISPViewModel vm = m_model.IspVM;
                Config.DataContext = vm;
                Data.DataContext = vm;
                AnrConfig.DataContext = vm;
                DCViewerHeader.DataContext = vm;
                m_model.AnrRef.Init(this);
                DataContext = vm;
                // Removing before adding keeps a single subscription even though Load runs again
                // on each session change; the direct call then shows the current viewer item at
                // once.
                m_model.IspCore.DCData.DCImageVMChanged -= IspCore_DCImageVMChanged;
                m_model.IspCore.DCData.DCImageVMChanged += IspCore_DCImageVMChanged;
                IspCore_DCImageVMChanged(m_model.IspCore.DCData.DCViewerItem);
            }
        }

        private void IspCore_DCImageVMChanged(IDCImageVM obj)
        {
            DCImageViewer.SetDCImageVM(obj);
        }

        public override void OnCreate()
        {
            Load();
        }
        public override void OnSessionChanged(ChromatixFramework.ISessionService session)
        {
            Load();
        }
    }
}
