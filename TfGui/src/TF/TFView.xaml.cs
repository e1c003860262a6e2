/*
 * Code-behind for the temporal-filter view. Both OnCreate and OnSessionChanged run Load. Load
 * initialises the cores of the TF, ANR and, for MFNR blend, MF blocks, and sets the ISP view model
 * as the data context of the view and its panels. It then gives the TF reference this view and
 * subscribes to changes of the DC image view model so the embedded viewer always shows the current
 * item.
 */
using System.Windows;

using static RalnoZa.ParameterConfig;

using ChromatixFramework;

using ChromatixFrameworkIPE.DCImages;

using DataModel.Autotune;
using DataModel.Simulator;

using DataViewModel;
using DataViewModel.Controls;
using DataViewModel.Modules;

using TfGui;

namespace TF
{
    /// <summary>
    /// Inteaction logic for TfView.
    /// </summary>
    public partial class TFView : ChromatixView
    {
        /// <summary>
        /// Null whenever the assigned model is not a TFModel, and then Load does nothing.
        /// </summary>
        private TFModel m_model;

        /// <summary>
        /// Initializes a new instance of the <see cref="TF.TFView"/> class.
        /// </summary>
        public TFView()
        {
            this.InitializeComponent();
        }

        private void Load()
        {
            this.m_model = base.Model as TFModel;
            if (this.m_model != null)
            {
                this.m_model.InitCore();
                (((this.m_model.Block.GetISPBlock(this.m_model.Block.Pipeline, ISPBlockID.ANR))?.Model as ChromatixFrameworkIPE.ANRTF.ANRTFModel))?.InitCore();
                if (this.m_model.IspCore.IsMfnrBlend)
                {
                    ((this.m_model.Block.GetISPBlock(SelectorGroup.SW_CONTROL, ISPBlockID.MF))?.Model as ChromatixFrameworkIPE.ChromatixIPEModel)?.InitCore();
                }

                ISPViewModel ispVM = this.m_model.IspVM;
                this.Config.DataContext = ispVM;
                this.Data.DataContext = ispVM;
                this.TfConfig.DataContext = ispVM;
                this.DCViewerHeader.DataContext = ispVM;

                this.m_model.TfRef.Init(this);
                base.DataContext = ispVM;
                // Removing the handler first keeps repeated loads from subscribing twice.
                this.m_model.IspCore.DCData.DCImageVMChanged -= IspCore_DCImageVMChanged;
                this.m_model.IspCore.DCData.DCImageVMChanged += IspCore_DCImageVMChanged;
                // Pushes the current item at once instead of waiting for the next change.
                IspCore_DCImageVMChanged(this.m_model.IspCore.DCData.DCViewerItem);
            }
        }

        private void IspCore_DCImageVMChanged(IDCImageVM obj)
        {
            DCImageViewer.SetDCImageVM(obj);
        }

        /// <summary>
        /// Raises the create event.
        /// </summary>
        public override void OnCreate()
        {
            // Called when the view is created.
            this.Load();
        }

        /// <summary>
        /// Raises the session changed event.
        /// </summary>
        /// <param name="session">Session.</param>
        public override void OnSessionChanged(ISessionService session)
        {
            // A new session reloads everything, including the cores and bindings.
            this.Load();
        }
    }
}
