/*
 * Dialog that builds its XAML layout, then binds it to a new AnrEdgeSmoothingVM created from the
 * model's AnrVM.
 */
using DataModel;
using DataViewModel.Controls;
using System.Windows;
using System.Windows.Controls;

namespace AnrGui
{
    public partial class AnrEdgeSmoothingView : SingletonDialog
    {

        private readonly AnrEdgeSmoothingVM m_viewModel;

        public AnrEdgeSmoothingView(ANR.ANRModel model)
            : base(SizeToContent.Manual)
        {
            InitializeComponent();
            // Runs after InitializeComponent, so the XAML elements exist before DataContext is
            // assigned and bindings resolve.
            this.m_viewModel = new AnrEdgeSmoothingVM(model.AnrVM);
            DataContext = m_viewModel;
        }
    }
}
