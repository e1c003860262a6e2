/*
 * Manually sized singleton dialog that builds an AnrBasicLevelVM from the model's AnrVM and binds
 * it as DataContext after the XAML components are initialized.
 */
using System.Windows;
using System.Windows.Controls;
using DataViewModel.Controls;
using ANR;
using AnrGui;
using DataModel.ISPCode;
using DataModel.Xml;
using AnrCore;

namespace AnrGui
{
    public partial class AnrBasicLevelView : SingletonDialog
    {
        private readonly AnrBasicLevelVM m_viewModel;

        public AnrBasicLevelView(ANR.ANRModel model)
            : base(SizeToContent.Manual)
        {
            InitializeComponent();

            m_viewModel = new AnrBasicLevelVM(model.AnrVM);
            this.DataContext = m_viewModel;
        }
    }
}
