/*
 * Dialog for LDC settings and the distortion-correction image viewer. The view model is set as the
 * data context of the dialog and its named parts. The viewer is kept in step with the model's
 * current DC image.
 */
using ChromatixFrameworkIPE.LDC7;
using DataViewModel.Controls;
using System.Windows;
using EIS;

namespace EisGui
{
    public partial class LdcView : SingletonDialog
    {
        public LdcView(EISMainVM vm) : base(SizeToContent.Manual)
        {
            InitializeComponent();
            Config.DataContext = vm;
            LDCConfig.DataContext = vm;
            DCViewerHeader.DataContext = vm;
            DCImageViewer.DataContext = vm;
            DataContext = vm;

            // Removing the handler before adding it keeps it attached only once. The direct call
            // shows the item that is current before any change event fires.
            vm.Model.DCData.DCImageVMChanged -= IspCore_DCImageVMChanged;
            vm.Model.DCData.DCImageVMChanged += IspCore_DCImageVMChanged;
            IspCore_DCImageVMChanged(vm.Model.DCData.DCViewerItem);
        }

        private void IspCore_DCImageVMChanged(DataModel.Simulator.IDCImageVM obj)
        {
            DCImageViewer.SetDCImageVM(obj);
        }
    }
}
