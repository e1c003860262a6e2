/*
 * A WPF user control for browsing two lists of zones taken from a Parameter tree: detection zones
 * and misleading-colour zones. The user edits the selected zone's configuration and trigger data,
 * and can copy one zone's data onto another zone of the same list. The constructor looks up both
 * zone arrays, fills each list view with "Zone N" labels and initializes the trigger grid.
 * Selecting a zone in one list clears the other list's selection and index. It then rebinds the
 * editor controls and the trigger grid that both lists share, and raises that list's index-changed
 * event. Copy stores a source index. Paste copies that zone onto the selected one and then resets
 * both the selection and the copy state.
 */
using RalnoZa;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.ComponentModel;
using ChromatixExtension.TriggerTuning;
using TriggerTuning = ChromatixExtension.TriggerTuning;

namespace ChromatixExtension.Modules
{
    /// <summary>
    /// Interaction logic for MisleadingColourZone.xaml
    /// </summary>
    public partial class MisleadingColourZone : UserControl, INotifyPropertyChanged
    {
        /// <summary>
        /// Root parameter passed to the constructor; both zone arrays are looked up beneath it.
        /// </summary>
        private Parameter m_Parameter;
        private Parameter m_MisleadingColourZoneParameter;
        private Parameter m_DetectionZoneParameter;
        /// <summary>
        /// The zoneConfigData node of whichever zone is currently shown, from either list.
        /// </summary>
        private Parameter m_ZoneConfigData;
        /// <summary>
        /// Both event delegates carry the zero-based index of the newly shown zone.
        /// </summary>
        public delegate void DetectionZoneIndexChangedEventHandler(int index);
        public delegate void MisleadingColorZoneIndexChangedEventHandler(int index);
        /// <summary>
        /// Both list indices use -1 for "nothing selected"; the selection and paste logic tests for
        /// values of 0 or more.
        /// </summary>
        private int m_DetectionZoneListViewIndex = -1;
        private int m_MLCZonesListViewIndex = -1;

        /// <summary>
        /// With a null parameter the control is only initialized and bound to itself, and both
        /// lists stay empty.
        /// </summary>
        public MisleadingColourZone(Parameter parameter)
        {
            InitializeComponent();
            // Makes this control's properties the binding source for its XAML.
            DataContext = this;
            if (parameter != null)
            {
                m_Parameter = parameter;
                // A copy marker of -1 means nothing has been copied, which keeps both paste
                // buttons disabled.
                MisleadingColourZoneForCopy = -1;
                DetectionZoneForCopy = -1;
                // Assigning through the properties rather than the fields attaches the
                // ArrayCountChanged handlers before the lists are first filled.
                MisleadingColourZoneParameter = m_Parameter.Find("MLCZ");
                DetectionZoneParameter = m_Parameter.Find("detectionZone");

                PopulateDetectionZoneListView();
                PopulateMLCZoneListView();

                mlczTriggerGrid.Initialize();
            }
        }

        public Parameter MisleadingColourZoneParameter
        {
            get
            {
                return m_MisleadingColourZoneParameter;
            }
            set
            {
                m_MisleadingColourZoneParameter = value;
                if (m_MisleadingColourZoneParameter != null)
                {
                    // Detaching before attaching means that assigning the same Parameter again
                    // leaves exactly one subscription.
                    m_MisleadingColourZoneParameter.ArrayCountChanged -= MLCZoneParameter_ArrayCountChanged;
                    m_MisleadingColourZoneParameter.ArrayCountChanged += MLCZoneParameter_ArrayCountChanged;
                }
                OnPropertyChanged("MisleadingColourZoneParameter");
            }
        }

        public Parameter DetectionZoneParameter
        {
            get
            {
                return m_DetectionZoneParameter;
            }
            set
            {
                m_DetectionZoneParameter = value;
                if (m_DetectionZoneParameter != null)
                {
                    m_DetectionZoneParameter.ArrayCountChanged -= DetectionZoneParameter_ArrayCountChanged;
                    m_DetectionZoneParameter.ArrayCountChanged += DetectionZoneParameter_ArrayCountChanged;
                }
                OnPropertyChanged("DetectionZoneParameter");
            }
        }

        /// <summary>
        /// Index of the zone chosen by the Copy button in the matching list, or -1 when none is
        /// pending.
        /// </summary>
        private int MisleadingColourZoneForCopy { get; set; }
        private int DetectionZoneForCopy { get; set; }

        /// <summary>
        /// Recomputed on every read from the current detection-zone parameter through
        /// AWBCommon.Find.
        /// </summary>
        public Parameter TriggerParameter
        {
            get
            {
                return AWBCommon.Find(DetectionZoneParameter, "triggerData");
            }
        }

        public int DetectionZoneListViewIndex
        {
            get
            {
                return m_DetectionZoneListViewIndex;
            }

            set
            {
                m_DetectionZoneListViewIndex = value;
                OnPropertyChanged("DetectionZoneListViewIndex");
            }
        }

        public int MLCZonesListViewIndex
        {
            get
            {
                return m_MLCZonesListViewIndex;
            }

            set
            {
                m_MLCZonesListViewIndex = value;
                OnPropertyChanged("MLCZonesListViewIndex");
            }
        }

        /// <summary>
        /// Built fresh on each read from the selected detection zone, so it needs
        /// DetectionZoneListViewIndex to be a valid index. The first column's title follows the
        /// first trigger level combobox. The second column lists "vertex" children according to the
        /// zone's zoneType.
        /// </summary>
        private AWBTriggerListControlConfiguration DetectionZoneConfiguration
        {
            get
            {
                return new AWBTriggerListControlConfiguration
                {
                    Parameter = DetectionZoneParameter[DetectionZoneListViewIndex]["triggerData"],
                    FirstColumn =
                    {
                        TitleUpdate = new TitleUpdate(DetectionZoneParameter[DetectionZoneListViewIndex]["zoneConfigData"]["triggerCtrlType"][0], combobox1stTriggerLevel)
                    },
                    SecondColumn =
                    {
                        AWBNodeType = AWBCommon.AWBNodeType.Vertex,
                        AWBZoneType = DetectionZoneParameter[DetectionZoneListViewIndex]["zoneConfigData"]["zoneType"],
                        ChildNames = new List<string> { "vertex" },
                        TitleUpdate = new TitleUpdate(DetectionZoneParameter[DetectionZoneListViewIndex]["zoneConfigData"]["zoneType"], null)
                    }
                };
            }
        }

        /// <summary>
        /// Triggered if the Misleading Color zone detection index is changed
        /// </summary>
        [Browsable(true)]
        public event MisleadingColorZoneIndexChangedEventHandler MisleadingColorZoneIndexChanged;

        /// <summary>
        /// Triggered if the Zones detection index is changed
        /// </summary>
        [Browsable(true)]
        public event DetectionZoneIndexChangedEventHandler DetectionZoneIndexChanged;

        /// <summary>
        /// Rebuilds the list with one label per child, numbered from 1. For example, three children
        /// give "Zone 1", "Zone 2" and "Zone 3", so a list position equals the child index.
        /// </summary>
        private void PopulateDetectionZoneListView()
        {
            if (DetectionZoneParameter != null)
            {
                listviewDetectionZones.Items.Clear();

                int index = 1;
                foreach (Parameter param in DetectionZoneParameter.Children)
                {
                    string name = "Zone " + index;
                    listviewDetectionZones.Items.Add(name);
                    index++;
                }
            }
        }

        /// <summary>
        /// Same numbering as the detection list, so list position N maps to misleading-colour child
        /// N.
        /// </summary>
        private void PopulateMLCZoneListView()
        {
            if (MisleadingColourZoneParameter != null)
            {
                listviewMLCZones.Items.Clear();

                int index = 1;
                foreach (Parameter param in MisleadingColourZoneParameter.Children)
                {
                    string name = "Zone " + index;
                    listviewMLCZones.Items.Add(name);
                    index++;
                }
            }
        }

        /// <summary>
        /// Callers must first set MLCZonesListViewIndex to a valid index, because it indexes
        /// Children directly. The index-changed event is raised before any control is rebound.
        /// </summary>
        private void PopulateMLCZControls()
        {
            var mlczZoneIndex = MLCZonesListViewIndex;
            if (MisleadingColorZoneIndexChanged != null)
            {
                MisleadingColorZoneIndexChanged(MLCZonesListViewIndex);
            }
            Parameter zone = MisleadingColourZoneParameter.Children[mlczZoneIndex];
            if (zone != null)
            {
                // The title shows a one-based number: index 2 gives "Misleading Color Zone 3".
                panelParameterTuning.Title = "Misleading Color Zone " + (mlczZoneIndex + 1) + ":   Parameter Tuning";
                panelTriggerTuning.Title = "Misleading Color Zone " + (mlczZoneIndex + 1) + ":   Trigger Tuning";

                mlczTriggerGrid.ConfigurationData = GetMLCZConfigurationData(zone);

                // Zone configuration controls
                m_ZoneConfigData = zone["zoneConfigData"];
                if (m_ZoneConfigData != null)
                {
                    textboxZoneDescription.Parameter = m_ZoneConfigData["Description"];
                    zoneGroup.Parameter = m_ZoneConfigData["groupID"];
                    comboboxZoneType.Parameter = m_ZoneConfigData["zoneType"];
                    combobox1stTriggerLevel.Parameter = m_ZoneConfigData["triggerCtrlType"][0];
                    // Misleading-colour zones expose all three trigger levels. The second level is
                    // re-enabled because detection zones disable it. The third level is forced to
                    // "Flash Sensitivity" and locked.
                    combobox2ndTriggerLevel.IsEnabled = true;
                    combobox2ndTriggerLevel.Parameter = m_ZoneConfigData["triggerCtrlType"][1];
                    combobox3rdTriggerLevel.Parameter = m_ZoneConfigData["triggerCtrlType"][2];
                    combobox3rdTriggerLevel.SelectedItem = "Flash Sensitivity";
                    combobox3rdTriggerLevel.IsEnabled = false;
                }

                // Reinitializes the grid after its ConfigurationData has been replaced.
                mlczTriggerGrid.Initialize();

                // Paste is offered only when a source exists and differs from the target. With
                // source 1, selecting zone 1 disables paste and selecting zone 2 enables it.
                if (MisleadingColourZoneForCopy != -1 && MLCZonesListViewIndex != MisleadingColourZoneForCopy)
                {
                    buttonPasteMLCZ.IsEnabled = true;
                }
                else
                {
                    buttonPasteMLCZ.IsEnabled = false;
                }
            }
        }

        /// <summary>
        /// Mirrors PopulateMLCZControls for detection zones. Here only the first trigger level is
        /// rebound, and the second and third levels are disabled.
        /// </summary>
        private void PopulateDetectionZoneControls()
        {
            var detectionZoneIndex = DetectionZoneListViewIndex;
            if (DetectionZoneIndexChanged != null)
            {
                DetectionZoneIndexChanged(DetectionZoneListViewIndex);
            }

            Parameter zone = DetectionZoneParameter.Children[detectionZoneIndex];
            if (zone != null)
            {
                panelParameterTuning.Title = "Detection Zone " + (detectionZoneIndex + 1) + ":   Parameter Tuning";
                panelTriggerTuning.Title = "Detection Zone " + (detectionZoneIndex + 1) + ":   Trigger Tuning";

                // Reads the DetectionZoneConfiguration property, which is built from the index set
                // just before this call.
                mlczTriggerGrid.ConfigurationData = DetectionZoneConfiguration;

                // Zone configuration controls
                m_ZoneConfigData = zone["zoneConfigData"];
                if (m_ZoneConfigData != null)
                {
                    textboxZoneDescription.Parameter = m_ZoneConfigData["Description"];
                    zoneGroup.Parameter = m_ZoneConfigData["groupID"];
                    comboboxZoneType.Parameter = m_ZoneConfigData["zoneType"];
                    combobox1stTriggerLevel.Parameter = m_ZoneConfigData["triggerCtrlType"][0];
                    combobox2ndTriggerLevel.IsEnabled = false;
                    combobox3rdTriggerLevel.IsEnabled = false;
                }

                mlczTriggerGrid.Initialize();

                // Same rule as the misleading-colour paste button, using the detection-zone copy
                // marker.
                if (DetectionZoneForCopy != -1 && DetectionZoneListViewIndex != DetectionZoneForCopy)
                {
                    buttonPasteDetectionZone.IsEnabled = true;
                }
                else
                {
                    buttonPasteDetectionZone.IsEnabled = false;
                }
            }
        }

        /// <summary>
        /// Builds three tree levels of columns. The first two levels hold only the default trigger
        /// column. The third adds a vertex column that reads the zone's zoneType and lists its
        /// "vertex" children.
        /// </summary>
        private AWBTriggerTreeViewConfiguration GetMLCZConfigurationData(Parameter parameter)
        {
            var config = new AWBTriggerTreeViewConfiguration();
            var vertexColumn = AWBTriggerTreeViewColumnDefaults.Instance.DefaultVertex;
            vertexColumn.AWBZoneType = parameter["zoneConfigData"]["zoneType"];
            vertexColumn.ChildNames = new List<string> { "vertex" };
            config.Parameter = parameter["triggerData"];
            config.Items.Add(new List<AWBTriggerTreeViewControlColumn> { AWBTriggerTreeViewColumnDefaults.Instance.DefaultTrigger });
            config.Items.Add(new List<AWBTriggerTreeViewControlColumn> { AWBTriggerTreeViewColumnDefaults.Instance.DefaultTrigger });
            config.Items.Add(new List<AWBTriggerTreeViewControlColumn> { AWBTriggerTreeViewColumnDefaults.Instance.DefaultTrigger, vertexColumn });

            return config;
        }

        #region INotifyPropertyChanged Members
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises PropertyChanged only when something is subscribed, so setters work before any
        /// binding exists.
        /// </summary>
        private void OnPropertyChanged(string prop)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(prop));
            }
        }
        #endregion

        /// <summary>
        /// A deselection (-1) only records the index. UnselectAll on the other list may raise that
        /// list's handler with -1, which likewise only records it, so no controls get repopulated
        /// twice.
        /// </summary>
        private void listviewDetectionZones_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            DetectionZoneListViewIndex = listviewDetectionZones.SelectedIndex;

            if (DetectionZoneListViewIndex >= 0)
            {
                listviewMLCZones.UnselectAll();
                // Clears the other list's index explicitly, so the zone type handler treats this
                // list as the active one.
                MLCZonesListViewIndex = -1;
                buttonPasteMLCZ.IsEnabled = false;
                PopulateDetectionZoneControls();
            }
        }

        private void listviewMLCZones_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            MLCZonesListViewIndex = listviewMLCZones.SelectedIndex;

            if (MLCZonesListViewIndex >= 0)
            {
                listviewDetectionZones.UnselectAll();
                DetectionZoneListViewIndex = -1;
                buttonPasteDetectionZone.IsEnabled = false;
                PopulateMLCZControls();
            }
        }

        /// <summary>
        /// Adding or removing zones can shift positions. The list is therefore rebuilt, and both
        /// the selection and the pending copy source are dropped so neither points at a different
        /// or missing zone.
        /// </summary>
        private void DetectionZoneParameter_ArrayCountChanged(object sender, Parameter parameter, int index, bool add)
        {
            PopulateDetectionZoneListView();
            listviewDetectionZones.UnselectAll();
            DetectionZoneListViewIndex = -1;
            DetectionZoneForCopy = -1;
            buttonPasteDetectionZone.IsEnabled = false;
        }

        /// <summary>
        /// Same reset as for detection zones, applied to the misleading-colour list and its copy
        /// marker.
        /// </summary>
        private void MLCZoneParameter_ArrayCountChanged(object sender, Parameter parameter, int index, bool add)
        {
            PopulateMLCZoneListView();
            listviewMLCZones.UnselectAll();
            MLCZonesListViewIndex = -1;
            MisleadingColourZoneForCopy = -1;
            buttonPasteMLCZ.IsEnabled = false;
        }

        /// <summary>
        /// A zone type change re-raises the index-changed event for whichever list holds the
        /// selection, so listeners can refresh. Detection zones are checked first.
        /// </summary>
        private void comboboxZoneType_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var selectedItem = comboboxZoneType.SelectedItem;
            if (DetectionZoneListViewIndex >= 0)
            {
                if (DetectionZoneIndexChanged != null)
                {
                    DetectionZoneIndexChanged(DetectionZoneListViewIndex);
                }
            }
            else if (MLCZonesListViewIndex >= 0)
            {
                if (MisleadingColorZoneIndexChanged != null)
                {
                    MisleadingColorZoneIndexChanged(MLCZonesListViewIndex);
                }
            }
        }

        /// <summary>
        /// Only records the source index. The paste button becomes enabled when a different zone is
        /// selected next.
        /// </summary>
        private void buttonCopyMLCZ_Click(object sender, RoutedEventArgs e)
        {
            if (MLCZonesListViewIndex >= 0)
            {
                MisleadingColourZoneForCopy = MLCZonesListViewIndex;
            }
        }

        /// <summary>
        /// Whether the user answers Yes or No, the copy marker and the selection are cleared
        /// afterwards.
        /// </summary>
        private void buttonPasteMLCZ_Click(object sender, RoutedEventArgs e)
        {
            if (MessageBoxResult.Yes ==
                MessageBox.Show("This will replace all the data in the selected item. Do you want to continue?", "Warning", MessageBoxButton.YesNo, MessageBoxImage.Warning))
            {
                // Copies the stored source zone onto the selected one. Both indices must be valid,
                // which the paste button's enabling rule ensures.
                MisleadingColourZoneParameter[MLCZonesListViewIndex].CopyFrom(MisleadingColourZoneParameter[MisleadingColourZoneForCopy], true, false);
                // Refreshes the controls while the target index is still set, before the cleanup
                // below resets it to -1.
                PopulateMLCZControls();
            }

            // Cleanup
            MisleadingColourZoneForCopy = -1;
            // After cleanup the list shows no selection, although the editor controls still show
            // the zone just pasted into.
            listviewMLCZones.UnselectAll();
            MLCZonesListViewIndex = -1;
            buttonPasteMLCZ.IsEnabled = false;
        }

        /// <summary>
        /// Records the selected detection zone as the paste source; with no selection nothing
        /// changes.
        /// </summary>
        private void buttonCopyDetectionZone_Click(object sender, RoutedEventArgs e)
        {
            if (DetectionZoneListViewIndex >= 0)
            {
                DetectionZoneForCopy = DetectionZoneListViewIndex;
            }
        }

        private void buttonPasteDetectionZone_Click(object sender, RoutedEventArgs e)
        {
            if (MessageBoxResult.Yes ==
                MessageBox.Show("This will replace all the data in the selected item. Do you want to continue?", "Warning", MessageBoxButton.YesNo, MessageBoxImage.Warning))
            {
                // Same copy as for misleading-colour zones, within the detection-zone array.
                DetectionZoneParameter[DetectionZoneListViewIndex].CopyFrom(DetectionZoneParameter[DetectionZoneForCopy], true, false);
                PopulateDetectionZoneControls();
            }

            // Cleanup
            DetectionZoneForCopy = -1;
            // Resetting the selection means a new zone must be chosen before another paste.
            listviewDetectionZones.UnselectAll();
            DetectionZoneListViewIndex = -1;
            buttonPasteDetectionZone.IsEnabled = false;
        }
    }
}
