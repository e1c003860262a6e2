/*
 * Hosts the main view, binding its named sub-panels to one view model and passing Reset and Save
 * clicks to the model, once Init has run.
 */
using System.Windows;
using System.Windows.Controls;
using DataModel.Xml;
using IcaCore;

namespace IcaGui
{
    /// <summary>
    /// Interaction logic for IcaMainView.xaml
    /// </summary>
    public partial class IcaMainView : UserControl
    {
        private ICAISPModel m_icaCore;
        private ICAMainVM m_vm;

        public IcaMainView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Must be called after construction, because until then the button handlers see a null
        /// model and do nothing.
        /// </summary>
        internal void Init(ICAMainVM vm)
        {
            // If Model is not an ICAISPModel, this is null and both buttons do nothing.
            m_icaCore = vm.Model as ICAISPModel;
            m_vm = vm;
            Config.DataContext = vm;
            Data.DataContext = vm;
            LDCConfig.DataContext = vm;
            DCViewerHeader.DataContext = vm;
            DataContext = vm;
        }

        private void ButtonReset_Click(object sender, RoutedEventArgs e)
        {
            // Does nothing if ModuleData is null.
            m_icaCore?.ModuleData?.Node.Reset();
        }

        private void ButtonSave_Click(object sender, RoutedEventArgs e)
        {
            m_icaCore?.Save();
        }
    }
}
