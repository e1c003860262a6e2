/*
 * Wraps an inner ParameterTree control and exposes its settings and selection as this control's
 * own. Every property holds no state here: each get and set goes straight to the inner tree.
 * Selection changes arrive through ParameterTree_SelectedItemChanged and are raised again as this
 * control's SelectedItemChanged event.
 */
using System;
using System.Windows.Controls;
using System.Windows.Threading;
using RALNOZA.WPF.Controls;

namespace RalnoZa
{
    public partial class ParameterTreeView : UserControl
    {
        public ParameterTreeView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The DefaultValue attribute only informs designers. The real starting value comes from
        /// the inner tree.
        /// </summary>
        [System.ComponentModel.Browsable(true), System.ComponentModel.DefaultValue(false)]
        public bool ShowScenarioTree
        {
            get { return ParameterTree.ShowScenarioTree; }
            set { ParameterTree.ShowScenarioTree = value; }
        }

        public ParameterScenario Scenario
        {
            get { return ParameterTree.Scenario; }
            set { ParameterTree.Scenario = value; }
        }

        public Parameter[] Parameters
        {
            get { return ParameterTree.Parameters; }
            set { ParameterTree.Parameters = value; }
        }

        public ParameterData.TuningLevel TuningLevelFilter
        {
            get { return ParameterTree.TuningLevelFilter; }
            set { ParameterTree.TuningLevelFilter = value; }
        }

        public delegate void ParameterEventHandler(System.Object sender, Parameter parameter);
        public event ParameterEventHandler SelectedItemChanged;

        public Parameter Selection
        {
            get { return ParameterTree.Selection; }
            set { ParameterTree.Selection = value; }
        }

        private void ParameterTree_SelectedItemChanged(object sender, Parameter parameter)
        {
            // The null check makes the call a no-op when nothing has subscribed.
            if (SelectedItemChanged != null)
            {
                // The inner tree's sender is replaced by this, so subscribers see the wrapper
                // rather than its child.
                SelectedItemChanged(this, parameter);
            }
        }
    }
}
