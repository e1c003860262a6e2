/*
 * Hosts the dual-camera AWB sync tuning page. It has a list of tuning sections, filled from
 * AWBCommon.DualCamSyncModules, and a grid that shows the editor for the chosen section. The
 * constructor binds the module ID and enable controls to fields of the given parameter. Each
 * selection change swaps in a newly built editor that works on that same parameter or on one of
 * its children.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using RalnoZa;

namespace ChromatixExtension.Modules.DualCamSync
{
    /// <summary>
    /// Interaction logic for AWBDualCamSync.xaml
    /// </summary>
    public partial class AWBDualCamSync : UserControl
    {
        public AWBDualCamSync(Parameter parameter)
        {
            InitializeComponent();
            DataContext = this;

            // Without a parameter nothing is bound and the list is never filled, so no section can
            // be chosen and DualCamSyncParameter stays null.
            if (parameter != null)
            {
                DualCamSyncParameter = parameter;
                // The module ID control edits the subModuleID nested inside moduleID, not moduleID
                // itself.
                moduleID.Parameter = DualCamSyncParameter["moduleID"]["subModuleID"];
                enable.Parameter = DualCamSyncParameter["enableFlag"];
                PopulateTuningModulesListView();
            }
        }

        private Parameter DualCamSyncParameter { get; set; }

        /// <summary>
        /// Each match clears the grid first, so only one editor shows at a time, and builds a fresh
        /// editor on every selection. A selection that matches none of the four captions, such as
        /// null, leaves the current editor and title in place.
        /// </summary>
        private void listviewTuningModules_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if ("Basic Tuning" == listviewTuningModules.SelectedItem as string)
            {
                gridModule.Children.Clear();
                AWBDualCamSyncBasicTuning basicTuning = new AWBDualCamSyncBasicTuning(DualCamSyncParameter);
                gridModule.Children.Add(basicTuning);
                panelModule.Title = listviewTuningModules.SelectedItem as string;
            }
            else if ("Custom Reference Point" == listviewTuningModules.SelectedItem as string)
            {
                gridModule.Children.Clear();
                CustomReferencePoint customReferencePoint = new CustomReferencePoint(DualCamSyncParameter);
                gridModule.Children.Add(customReferencePoint);
                panelModule.Title = listviewTuningModules.SelectedItem as string;
            }
            else if ("Outlier Distance" == listviewTuningModules.SelectedItem as string)
            {
                gridModule.Children.Clear();
                // Unlike Basic Tuning and Custom Reference Point, which receive the whole sync
                // parameter, this section and Weight FCM get only their own child parameter.
                OutlierDistanceTuning outlierDistance = new OutlierDistanceTuning(DualCamSyncParameter["outlierDistance"]);
                gridModule.Children.Add(outlierDistance);
                panelModule.Title = listviewTuningModules.SelectedItem as string;
            }
            else if ("Weight FCM" == listviewTuningModules.SelectedItem as string)
            {
                gridModule.Children.Clear();
                WeightFCM weightFCM = new WeightFCM(DualCamSyncParameter["weightFCM"]);
                gridModule.Children.Add(weightFCM);
                panelModule.Title = listviewTuningModules.SelectedItem as string;
            }
        }

        private void PopulateTuningModulesListView()
        {
            List<string> ModulesList = AWBCommon.DualCamSyncModules.ToList();
            listviewTuningModules.ItemsSource = ModulesList;
        }
    }
}
