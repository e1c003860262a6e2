/*
 * Opens the passes dialog for the TF option settings. The constructor creates a TfOptionsVM from
 * the model's view model and makes it the binding source. It then gives six image labels the same
 * reserved-parameters icon, converted from a bitmap resource into an image source.
 */
using DataModel.ISPCode;
using AnrTfGui;
using DataViewModel.Modules;
using DataModel.Xml;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using AnrTfCore;
using ChromatixFramework;
using TF;
using TfCore;

namespace TfGui
{
    /// <summary>
    /// Interaction logic for TfOptionsView.xaml
    /// </summary>
    public partial class TfOptionsView : PassesDialog
    {
        public TfOptionsView(TFModel model)
        {
            InitializeComponent();
            // The view model goes straight into the base class field m_passesVM, which holds the
            // view model for the base dialog, not into a typed property as in the other dialogs.
            m_passesVM = new TfOptionsVM(model.TfVM);
            DataContext = m_passesVM;

            ImageLabelLumaGhostDetectionRP.Source = RalnoZa.WPFUtilities.SourceFromBitmap(TF.Properties.Resources.reserved_params_icon);
            ImageLabelChromaGhostDetectionRP.Source = RalnoZa.WPFUtilities.SourceFromBitmap(TF.Properties.Resources.reserved_params_icon);
            ImageLabelPaddingByReflectionRP.Source = RalnoZa.WPFUtilities.SourceFromBitmap(TF.Properties.Resources.reserved_params_icon);
            ImageLabelPaddingByReflectionOverrideRP.Source = RalnoZa.WPFUtilities.SourceFromBitmap(TF.Properties.Resources.reserved_params_icon);
            ImageLabelUseANRDecisionYRP.Source = RalnoZa.WPFUtilities.SourceFromBitmap(TF.Properties.Resources.reserved_params_icon);
            ImageLabelUseANRDecisionCRP.Source = RalnoZa.WPFUtilities.SourceFromBitmap(TF.Properties.Resources.reserved_params_icon);
        }
    }
}
