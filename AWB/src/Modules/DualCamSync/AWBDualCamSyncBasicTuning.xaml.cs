/*
 * Edits the basic dual-camera sync settings by binding two controls to the modeSelection and
 * convSpeed children of the given parameter; with a null parameter both stay unbound.
 */
using RalnoZa;
using System.Windows.Controls;

namespace ChromatixExtension.Modules.DualCamSync
{
    /// <summary>
    /// Interaction logic for AWBDualCamSyncBasicTuning.xaml
    /// </summary>
    public partial class AWBDualCamSyncBasicTuning : UserControl
    {
        public AWBDualCamSyncBasicTuning(Parameter parameter)
        {
            InitializeComponent();
            DataContext = this;

            if (parameter != null)
            {
                modeControl.Parameter = parameter["modeSelection"];
                convSpeed.Parameter = parameter["convSpeed"];
            }
        }
    }
}
