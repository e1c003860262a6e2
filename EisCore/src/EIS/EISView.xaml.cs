/*
 * Hosts the EIS module view: on creation and again on every session change it re-reads the model,
 * initialises it and its ICA block's model, and hands the model's EisVM to MainView.
 */
using System.Windows;
using ChromatixFramework;
using ChromatixFrameworkIPE;

namespace EIS
{
    /// <summary>
    /// Interaction logic for ISPModuleView.xaml
    /// </summary>
    public partial class EISView : ChromatixView
    {
        private EISModel m_model;

        public EISView()
        {
            InitializeComponent();
        }
        private void Load()
        {
            // If Model is not an EISModel, the as-cast yields null and nothing is initialised or
            // bound.
            m_model = Model as EISModel;

            if (m_model != null)
            {
                m_model.InitCore();

                (m_model.IcaBlock?.Model as ChromatixIPEModel)?.InitCore();

                MainView.Init(m_model.EisVM);
            }
        }

        public override void OnCreate()
        {
            Load();
        }

        public override void OnSessionChanged(ISessionService session)
        {
            Load();
        }
    }
}
