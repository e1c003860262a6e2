/*
 * Binds a set of tuning controls to entries of one Parameter tree, so that each control edits its
 * own sub-parameter. The constructor makes the control its own DataContext. Only when the
 * parameter is non-null does it store it and hand the sub-parameters to the controls declared in
 * XAML.
 */
using RalnoZa;
using System.Windows.Controls;

namespace ChromatixExtension.Modules.FaceAssistAWB
{
    /// <summary>
    /// Interaction logic for BasicTuning.xaml
    /// </summary>
    public partial class BasicTuning : UserControl
    {
        #region Fields

        Parameter m_FaceAssistAWBParameter;

        #endregion

        #region Public Methods

        public BasicTuning(Parameter parameter)
        {
            this.InitializeComponent();
            this.DataContext = this;
            // A null parameter leaves all six controls unbound instead of throwing.
            if (parameter != null)
            {
                m_FaceAssistAWBParameter = parameter;
                this.PopulateControls();
            }
        }


        #endregion

        #region Private Methods

        private void PopulateControls()
        {
            if (m_FaceAssistAWBParameter != null)
            {
                // Lookups go two levels deep. Both ROI scale controls and the face select
                // threshold come from the FaceROICtrl group, the two count thresholds come from
                // faceDetectCtrl, and ConvSpeed sits at the top level.
                xScale.Parameter = m_FaceAssistAWBParameter["FaceROICtrl"]["ROIXScale"];
                yScale.Parameter = m_FaceAssistAWBParameter["FaceROICtrl"]["ROIYScale"];
                faceSelectThreshold.Parameter = m_FaceAssistAWBParameter["FaceROICtrl"]["FaceSelectThreshold"];
                fdCount.Parameter = m_FaceAssistAWBParameter["faceDetectCtrl"]["detectCntThreshold"];
                noFDCount.Parameter = m_FaceAssistAWBParameter["faceDetectCtrl"]["nonDetectCntThreshold"];
                convSpeed.Parameter = m_FaceAssistAWBParameter["ConvSpeed"];
            }
        }

        #endregion
    }
}
