/*
 * Shows a passes dialog that lists only the parameters whose names start with "lmc_", one row each
 * in a stack panel. The constructor builds the view model, fills the panel, selects the FULL pass,
 * fits the window height to the content and subscribes to pass changes. After the first fill, each
 * pass change and each search edit goes back to the same view model to refill or filter the rows.
 */
using System;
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
	/// Interaction logic for TfLMCView.xaml
	/// </summary>
	public partial class TfLMCView : PassesDialog
	{
		/// <summary>
		/// Hides the base m_viewModel and stores into the shared m_passesVM field; the getter gives
		/// null if that field holds some other view-model type.
		/// </summary>
		new TfLMCVM m_viewModel
		{
			get { return m_passesVM as TfLMCVM; }

			set { m_passesVM = value; }
		}

		public TfLMCView(TFModel model)
		{
			InitializeComponent();
			m_viewModel = new TfLMCVM(model.TfVM);
			m_viewModel.InitVMData(PassesStackPanel);
			DataContext = m_viewModel;
			m_viewModel.CurrPass = DataModel.ISPCode.Pass.FULL;
			SizeToContent = SizeToContent.Height;
			m_viewModel.PassChanged += ViewModel_PassChanged;
		}

		private void ViewModel_PassChanged(DataModel.ISPCode.Pass pass)
		{
			// The rows are rebuilt from the new pass's parameters, filtered by the search text.
			PassesStackPanel.Children.Clear();
			m_viewModel.InitVMData(PassesStackPanel);
			m_viewModel.Search(SearchTextBox.Text);
			SizeToContent = SizeToContent.Height;
		}

		private void SearchTextBox_TextChanged(object sender, TextChangedEventArgs e)
		{
			m_viewModel.Search(SearchTextBox.Text);
		}
	}

	public class TfLMCVM : RegionReservedParamsBaseVM
	{
		internal TfLMCVM(TFMainVM vm) : base(vm, true)
		{

		}

		protected override bool IsValid(DataModel.Xml.XmlWrapperData param)
		{
			// The name is lower-cased first, so "LMC_Gain" and "lmc_gain" are both kept.
			return param.Name.ToLower().StartsWith("lmc_");
		}
	}
}
