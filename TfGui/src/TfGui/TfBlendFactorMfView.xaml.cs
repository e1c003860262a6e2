/*
 * Hosts the blend-factor dialog, wiring its controls to a TfBlendFactorMfVM that is built from the
 * model and used as the DataContext. The Blend All handler locks both this dialog's view model and
 * the main TF view model while blending, reports failures in a message box and unlocks in every
 * case. The other button and mouse handlers forward straight to the view model.
 */
using ChromatixFramework;
using DataViewModel.Controls;
using TF;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace TfGui
{
    /// <summary>
    /// Interaction logic for TFBlendFactorMfView.xaml
    /// </summary>
    public partial class TfBlendFactorMfView : SingletonDialog
    {
        private readonly TfBlendFactorMfVM m_viewModel;
        private readonly TFMainVM m_tfVM;
        public TfBlendFactorMfView(TFModel model) : base(SizeToContent.Manual)
        {
            this.InitializeComponent();
            this.m_viewModel = new TfBlendFactorMfVM(model);
            DataContext = m_viewModel;
            // The main view model is kept so that Blend All can disable the whole TF window, not
            // just this dialog, during the operation.
            m_tfVM = model.TfVM;
        }

        private void BlendAll_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Both view models are disabled before blending so no edits happen mid-run, and
                // the finally block re-enables them even when BlendAll throws.
                m_viewModel.IsEnabled = false;
                m_tfVM.IsEnabled = false;
                string errMessage = m_viewModel.BlendAll();
                // An empty string means success; any other text from BlendAll is shown as an
                // error, yet the finish message below is still posted.
                if (errMessage.Length > 0)
                {
                    MessageBox.Show(errMessage, "Blend All Error", MessageBoxButton.OK, MessageBoxImage.Error);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Blend All Error", MessageBoxButton.OK, MessageBoxImage.Error);
                // Returning here skips the status update, but the finally block still runs first
                // and restores IsEnabled.
                return;
            }
            finally
            {
                m_viewModel.IsEnabled = true;
                m_tfVM.IsEnabled = true;
            }
            ChromatixMain.Instance.UpdateMessage("TF MFNRBlendAll finished");
        }

        private void SaveCropTf_Click(object sender, RoutedEventArgs e)
        {
            m_viewModel.SaveCropTf();
        }

        private void SaveCropANRInput_Click(object sender, RoutedEventArgs e)
        {
            m_viewModel.SaveCropANRInput();
        }

        private void SaveCropANROutput_Click(object sender, RoutedEventArgs e)
        {
            m_viewModel.SaveCropANROutput();
        }

        private void UIElement_OnMouseDown(object sender, MouseButtonEventArgs e)
        {
            // Each mouse handler casts the sender to IInputElement, which yields null for other
            // types, and leaves all location handling to the view model.
            m_viewModel.MouseDownLocation(sender as IInputElement, e);
        }
        private void UIElement_OnMouseMove(object sender, MouseEventArgs e)
        {
            m_viewModel.MouseMoveLocation(sender as IInputElement, e);
        }
        private void UIElement_OnMouseUp(object sender, MouseButtonEventArgs e)
        {
            m_viewModel.MouseUpLocation(sender as IInputElement, e);
        }
    }
}
