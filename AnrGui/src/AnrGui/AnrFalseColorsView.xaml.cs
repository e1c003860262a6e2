/*
 * Hosts the false-colours dialog: the constructor builds an AnrFalseColorsVM from the model's
 * AnrVM, stores it in the base PassesDialog's m_passesVM and binds it as DataContext.
 */
using System.Windows;

using ANR;

using AnrTfGui;

namespace AnrGui
{
    public partial class AnrFalseColorsView : PassesDialog
    {
        private AnrFalseColorsVM m_viewModel
        {
            get { return m_passesVM as AnrFalseColorsVM; }
            set { m_passesVM = value; }
        }

        public AnrFalseColorsView(ANRModel model)
        {
            InitializeComponent();
            m_viewModel = new AnrFalseColorsVM(model.AnrVM);
            m_viewModel.AdvancedChanged += ViewModel_AdvancedChanged;
            DataContext = m_viewModel;
        }
        private void ViewModel_AdvancedChanged(bool obj)
        {
            // An advanced-settings change makes the window size its height to content again.
            SizeToContent = SizeToContent.Height;
        }
    }
}
