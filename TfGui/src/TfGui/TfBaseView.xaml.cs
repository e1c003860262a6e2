/*
 * Code-behind for a dialog that creates a TfBaseVM from the model's TfVM and sets it as the
 * DataContext for bindings.
 */
using System.Windows;
using System.Windows.Controls;
using AnrTfCore;
using AnrTfGui;
using DataViewModel.Controls;
using TF;

namespace TfGui
{
    public partial class TfBaseView : SingletonDialog
    {
        private readonly TfBaseVM m_viewModel;

        public TfBaseView(TFModel model)
            : base(SizeToContent.Manual)
        {
            InitializeComponent();

            m_viewModel = new TfBaseVM(model.TfVM);
            DataContext = m_viewModel;
        }
    }
}
