using System.Windows.Controls;
using RalnoZa;

namespace ChromatixExtension.Modules
{
    /// <summary>
    /// The "AF Initial Tuning" panel: the chromatixAF tuning tree on the left and the values of the
    /// selected node on the right, edited in place in the AF parameters of the current scenario.
    /// </summary>
    public partial class AFInitialTuning : UserControl
    {
        public AFInitialTuning(Parameter afParameter)
        {
            InitializeComponent();
            AFTuningTree.Parameters = afParameter.Children;
        }

        /// <summary>
        /// Detaches the panel from the AF parameters, so a closed panel no longer shows or edits
        /// them.
        /// </summary>
        public void clearAFInitialTuning()
        {
            AFTuningGrid.Parameter = null;
            AFTuningTree.Parameters = null;
        }

        private void AFTuningTree_SelectedItemChanged(object sender, Parameter parameter)
        {
            if (parameter != null)
            {
                AFTuningGrid.Parameter = parameter;
            }
        }

        private void AFTuningGrid_ButtonClicked(object sender, Parameter parameter)
        {
            // A structure or array cell of the grid opens that node in the tree.
            AFTuningTree.Selection = parameter;
        }
    }
}
