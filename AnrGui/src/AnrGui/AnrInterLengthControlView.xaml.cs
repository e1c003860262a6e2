/*
 * Inter-length control dialog, sized manually, whose controls bind to an AnrInterLengthControlVM
 * created from the model's AnrVM and set as DataContext.
 */
namespace AnrGui
{
    using ANR;
    using DataViewModel.Controls;
    using System.Windows;

    public partial class AnrInterLengthControlView : SingletonDialog
    {
        private readonly AnrInterLengthControlVM m_viewModel;

        public AnrInterLengthControlView(ANRModel model)
            : base(SizeToContent.Manual)
        {
            InitializeComponent();
            m_viewModel = new AnrInterLengthControlVM(model.AnrVM);
            DataContext = m_viewModel;
        }
    }
}
