/*
 * Builds the AWB convergence view from a parameter tree. The constructor binds the control to
 * itself and stores the parameter only when it is non-null, then fills contentControl. If any
 * child's name contains "awbSceneChangeConverge", two tabs are shown: temporal convergence built
 * from "tmpConvV1" and scene-change convergence built from "awbSceneChangeConvergeV1". Otherwise
 * only the temporal view is shown.
 */
using RalnoZa;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Controls;

namespace ChromatixExtension.Modules.AWBConvergence
{
    /// <summary>
    /// Interaction logic for AWBConvergence.xaml
    /// </summary>
    public partial class AWBConvergence : UserControl
    {
        public AWBConvergence(Parameter parameter)
        {
            InitializeComponent();
            this.DataContext = this;
            // With a null parameter nothing is populated, so contentControl is left unset by this
            // code.
            if (null != parameter)
            {
                AWBParameter = parameter;
                PopulateConvergenceUI();
            }
        }

        private Parameter AWBParameter { get; set; }

        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0", Justification = "Parameter obtained from above function always exists")]
        private void PopulateConvergenceUI()
        {
            // This is a substring match, so the first child in Children order whose name contains
            // the text counts; Find returns null when none does.
            Parameter awbSceneChangeConverge = System.Array.Find(AWBParameter.Children, x => x.Name.Contains("awbSceneChangeConverge"));
            if (null != awbSceneChangeConverge)
            {
                QCTabItem temporalConvergenceTab  = new QCTabItem
                {
                    Header = "Temporal Convergence",
                    Content = new AWBTemporalConvergence(AWBParameter["tmpConvV1"])
                };
                QCTabItem sceneChangeConvergenceTab = new QCTabItem
                {
                    Header = "Scene Change Based Dynamic Convergence",
                    Content = new AWBSceneChangeConvergence(AWBParameter["awbSceneChangeConvergeV1"])
                };
                QCTabControl baseTab = new QCTabControl();
                baseTab.Add(temporalConvergenceTab);
                baseTab.Add(sceneChangeConvergenceTab);
                contentControl.Content = baseTab;
            }
            else
            {
                // Without scene-change data the temporal view fills the control directly, with no
                // tab control around it.
                contentControl.Content = new AWBTemporalConvergence(AWBParameter["tmpConvV1"]);
            }
        }
    }
}
