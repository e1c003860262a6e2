/*
 * A WPF user control whose four child controls are each bound to a named sub-parameter of one AWB
 * convergence parameter when the control is constructed.
 */
using RalnoZa;
using System.Windows.Controls;

namespace ChromatixExtension.Modules.AWBConvergence
{
    public partial class AWBTemporalConvergence : UserControl
    {
        #region <--- Private Constants and Fields --->

        /// <summary>
        /// Stays null when the constructor receives null, leaving every child control unbound.
        /// </summary>
        private Parameter m_AWBConvergenceParameter = null;

        #endregion <--- End of Private Constants and Fields --->

        #region <--- Constructor --->

        public AWBTemporalConvergence(Parameter parameter)
        {
            InitializeComponent();
            // XAML bindings resolve against this control instance.
            DataContext = this;

            if (null != parameter)
            {
                m_AWBConvergenceParameter = parameter;
                // Must follow InitializeComponent, because the named child controls exist only
                // after it runs.
                PopulateAWBConvergenceControls();
            }
        }

        #endregion <--- End of Constructor --->

        #region <--- Private Methods --->

        private void PopulateAWBConvergenceControls()
        {
            if (null != m_AWBConvergenceParameter)
            {
                // Each string key selects a sub-parameter through the parameter's indexer.
                this.enable.Parameter = m_AWBConvergenceParameter["enableFlag"];
                this.normalConvSpeed.Parameter = m_AWBConvergenceParameter["normalConvSpeed"];
                this.startConvSpeed.Parameter = m_AWBConvergenceParameter["camStartConvSpeed"];
                this.startFrameCount.Parameter = m_AWBConvergenceParameter["camStartFrameCnt"];
            }
        }

        #endregion <--- End of Private Methods --->
    }
}
