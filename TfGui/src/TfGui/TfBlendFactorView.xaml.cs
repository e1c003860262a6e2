/*
 * Dialog that draws three charts of TfBlendFactorVM slider values and redraws them on demand. The
 * constructor creates the view model with SetGuiParams as its callback, binds it as DataContext
 * and draws once. The reset buttons reset the high- or low-frequency values in the view model,
 * then redraw all three charts.
 */
using System;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using AnrTfGui;
using RalnoZa;
using TF;
using DataModel.ISPCode;
using ChromatixFrameworkIPE.SimulatorResults;
using DataModel.Xml;
using DataViewModel;
using DataModel.Simulator;
using DataModel.ProjectItems;
using System.Windows.Markup;
using DataViewModel.Controls;

namespace TfGui
{
    /// <summary>
    /// Interaction logic for TfBlendFactorView.xaml
    /// </summary>
    public partial class TfBlendFactorView : PassesDialog, IComponentConnector
    {
        /// <summary>
        /// Typed view of the base m_passesVM field; returns null if that field holds another type.
        /// </summary>
        private TfBlendFactorVM m_viewModel
        {
            get { return m_passesVM as TfBlendFactorVM; }
            set { m_passesVM = value; }
        }
        public TfBlendFactorView(TFModel model)
        {
            InitializeComponent();

            // The view model gets SetGuiParams as a callback.
            m_viewModel = new TfBlendFactorVM(model.TfVM, SetGuiParams);

            DataContext = m_viewModel;

            SetGuiParams();
        }

        /// <summary>
        /// Redraws all three charts, not only the one whose values changed.
        /// </summary>
        private void SetGuiParams()
        {
            RedrawA2Chart();
            RecalculateChartHF();
            RecalculateChartLF();
        }

        /// <summary>
        /// Each chart is rebuilt the same way: clear its lines, add the values as a line with
        /// circle markers, add a straight black line through (0, 0), then call Zoom100.
        /// </summary>
        private void RedrawA2Chart()
        {
            var pts = m_viewModel.Get2ChartSlidersValues();
            A2FsChart.ClearLines();
            var tfA2 = A2FsChart.AddLine(LineType.Line, QCColors.LightYellow, QCColors.LightYellow, string.Empty, MarkerType.Circle, 2.0, null);
            tfA2.AddPoints(string.Empty, pts, String.Empty, String.Empty, false, true);

            var baseLine0 = A2FsChart.AddLine(LineType.Straight, QCColor.Black, QCColor.Black, string.Empty,
                                           MarkerType.None, 1, null);
            baseLine0.AddPoint(string.Empty, new PointD(0, 0), string.Empty, string.Empty, false, null, true);
            A2FsChart.Zoom100();
        }

        private void RecalculateChartHF()
        {
            var data = m_viewModel.GetHFSlidersValues();
            ChartHF.ClearLines();

            var tf = ChartHF.AddLine(LineType.Line, QCColors.LightYellow, QCColors.LightYellow, string.Empty,
                                          MarkerType.Circle, 2.0, null);
            tf.AddPoints(string.Empty, data, string.Empty, string.Empty, false, true);

            var baseLine0 = ChartHF.AddLine(LineType.Straight, QCColor.Black, QCColor.Black, string.Empty,
                                            MarkerType.None, 1, null);
            baseLine0.AddPoint(string.Empty, new PointD(0, 0), string.Empty, string.Empty, false, null, true);
            ChartHF.Zoom100();
        }

        private void RecalculateChartLF()
        {
            var data = m_viewModel.GetLFSlidersValues();
            ChartLF.ClearLines();

            var tf = ChartLF.AddLine(LineType.Line, QCColors.LightYellow, QCColors.LightYellow, string.Empty,
                                          MarkerType.Circle, 2.0, null);
            tf.AddPoints(string.Empty, data, string.Empty, string.Empty, false, true);

            var baseLine0 = ChartLF.AddLine(LineType.Straight, QCColor.Black, QCColor.Black, string.Empty,
                                            MarkerType.None, 1, null);
            baseLine0.AddPoint(string.Empty, new PointD(0, 0), string.Empty, string.Empty, false, null, true);
            ChartLF.Zoom100();
        }

        /// <summary>
        /// Resets first, then redraws so the charts show the reset values.
        /// </summary>
        private void ResetHighFreq_Click(object sender, RoutedEventArgs e)
        {
            m_viewModel.ResetHFFreq();
            SetGuiParams();
        }

        private void ResetLowFreq_Click(object sender, RoutedEventArgs e)
        {
            m_viewModel.ResetLFFreq();
            SetGuiParams();
        }
    }
}
