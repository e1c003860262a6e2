using System.Windows;
using System.Windows.Controls;

using RalnoZa;
using ChromatixFramework.ChromatixProject;

namespace ChromatixHost
{
    /// <summary>
    /// View for the pipeline controls.
    /// </summary>
    public partial class PipelineView : UserControl
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public PipelineView()
        {
            // InitializeComponent creates PipelineTree and RPControl from the XAML, so
            // RestorePoints returns null until it has run.
            InitializeComponent();
        }

        /// <summary>
        /// The restore point control that manages restore points.
        /// </summary>
        public RestorePointControl RestorePoints
        {
            get { return RPControl; }
        }

        /// <summary>
        /// Pipeline tree is requesting the application runs the active pipeline.
        /// </summary>
        private void PipelineTree_SimulateEvent(object sender, string pipeline, bool runToEnd)
        {
        }
    }
}
