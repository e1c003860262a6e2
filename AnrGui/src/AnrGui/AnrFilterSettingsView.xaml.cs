/*
 * Filter settings dialog that binds an AnrFilterSettingsVM built from the model's AnrVM, and keeps
 * the model so its luma-kernel button can open the kernel editor.
 */
using ANR;

using DataViewModel.Controls;

using System.Windows;

namespace AnrGui
{
    public partial class AnrFilterSettingsView : SingletonDialog
    {
        private readonly ANRModel m_model;
        private readonly AnrFilterSettingsVM m_viewModel;

        public AnrFilterSettingsView( ANRModel model )
            : base( SizeToContent.Manual )
        {
            m_model = model;

            InitializeComponent();
            m_viewModel = new AnrFilterSettingsVM( model.AnrVM );
            DataContext = m_viewModel;
        }

        private void FullLumaFilterKernelButton_Click( object sender, RoutedEventArgs e )
        {
            // The editor is created through IspVM and handed this same model.
            m_model.IspVM.CreateDialog<AnrLumaFilterKernelEditorView>( m_model );
        }
    }
}
