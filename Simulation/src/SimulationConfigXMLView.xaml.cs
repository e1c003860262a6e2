/*
 * Side panel showing one parameter in a grid for its parent SimulationView. UpdateParameter swaps
 * the shown parameter, and a grid button click makes the clicked parameter the selection of the
 * parent's last-selected tree, when there is one.
 */
using RalnoZa;
using System.Windows;
using System.Windows.Controls;

namespace ChromatixExtension
{
    /// <summary>
    /// Interaction logic for SimulationConfigXMLView.xaml
    /// </summary>
    public partial class SimulationConfigXMLView : UserControl
    {
        private SimulationView m_ParentView;

        public SimulationConfigXMLView(SimulationView parent)
        {
            m_ParentView = parent;
            this.InitializeComponent();
        }

        public void UpdateParameter(Parameter p)
        {
            parameterDataGrid.Parameter = p;
        }

        private void parameterDataGrid_ButtonClicked(object sender, Parameter parameter)
        {
            if (m_ParentView.m_CurrentTree != null)
                m_ParentView.m_CurrentTree.Selection = parameter;
        }
    }
}
