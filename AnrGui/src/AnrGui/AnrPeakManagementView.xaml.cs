/*
 * Plots the transfer curve of an AnrPeakManagementVM in a dialog. The constructor hands
 * CalculateGraphs to the view model as its refresh action, then draws once so the graph has
 * content from the start.
 */
using RalnoZa;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace AnrGui
{
    public partial class AnrPeakManagementView : AnrTfGui.PassesDialog
    {
        /// <summary>
        /// Typed view of the base field m_passesVM; the getter uses as, so it gives null if that
        /// field holds another type.
        /// </summary>
        private AnrPeakManagementVM m_viewModel
        {
            get
            {
                return m_passesVM as AnrPeakManagementVM;
            }
            set
            {
                m_passesVM = value;
            }
        }

        public AnrPeakManagementView(ANR.ANRModel model)
        {
            InitializeComponent();
            m_viewModel = new AnrPeakManagementVM(model.AnrVM, CalculateGraphs);
            this.DataContext = m_viewModel;
            CalculateGraphs();
        }

        private void CalculateGraphs()
        {
            // Calculate Transfer Function table
            Graph.ClearLines();
            ChartLine LineD0_64_GQ = Graph.AddLine(LineType.Line, QCColors.Red, QCColors.Red, "", MarkerType.None, 2, null, false);
            for (int i = 0; i < 256; i++)
            {
                // Line offset + slope * i, raised to the low limit and capped at 255; with offset
                // 10, slope 0.5 and limit 20, i = 0 gives 20 and i = 100 gives 60.
                double dy = m_viewModel.SoftDecisionDistFromAvgOffsetSlider.ValueFractionDouble + m_viewModel.SoftDecisionDistFromAvgSlopeSlider.ValueFractionDouble * i;
                dy = Math.Min(255, Math.Max(dy, m_viewModel.SoftDecisionDistFromAvgLowLimitSlider.ValueFractionDouble));
                LineD0_64_GQ.AddPoint("", new PointD((double)i, dy), "", "", true, null, true);
            }
            Graph.Zoom100();
            Graph.YMin = 0;
            Graph.YMax = 256;
        }
    }
}
