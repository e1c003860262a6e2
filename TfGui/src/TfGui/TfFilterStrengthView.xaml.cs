/*
 * Dialog code-behind that builds a filter-strength view model with a graph-refresh callback, draws
 * the graph once, binds the view model, and forwards mouse-wheel input as camera movement.
 */
using System.Windows;
using System.Windows.Input;
using TF;

namespace TfGui
{
	public partial class TfFilterStrengthView : AnrTfGui.PassesDialog
	{
		private TfFilterStrengthVM m_viewModel
		{
			get => m_passesVM as TfFilterStrengthVM;
			set => m_passesVM = value;
		}

		public TfFilterStrengthView(TFModel model)
		{
			InitializeComponent();
			m_viewModel = new TfFilterStrengthVM(model.TfVM, UpdateGraph);
			m_viewModel.UpdateGraph();
			DataContext = m_viewModel;
		}

		private void UpdateGraph()
		{
			m_viewModel.UpdateGraph();
		}

		private void UIElement_OnMouseWheel(object sender, MouseWheelEventArgs e)
		{
			// A typical wheel notch of 120 becomes a camera step of -1.2, so the sign is inverted.
			m_viewModel.SetCameraPosition(e.Delta / -100.0);
		}
	}
}
