/*
 * Shows the detection zones and misleading-colour zones found under a supplied parameter tree in
 * two list views, and points one shared set of tuning widgets at whichever zone is selected. The
 * constructor looks up the two zone arrays, fills both lists and initialises the trigger grid. A
 * selection in one list clears the other list's selection, raises the matching index-changed event
 * and rebinds the panel titles, the trigger grid and the zone configuration controls. Adding or
 * removing zones in either array rebuilds that list and drops its selection and any pending copy.
 * Copy stores a source index, and paste, once confirmed, overwrites the selected zone with that
 * source zone.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.ComponentModel;
using RalnoZa;
using ChromatixExtension.TriggerTuning;

namespace ChromatixExtension.Modules
{
    /// <summary>
    /// Interaction logic for AWBMisleadingColourZoneV2.xaml
    /// </summary>
    public partial class AWBMisleadingColourZoneV2 : UserControl, INotifyPropertyChanged
    {
        #region Private Members

        /// <summary>
        /// Root parameter passed to the constructor; it is used only as the root for finding the
        /// two zone arrays.
        /// </summary>
        private RalnoZa.Parameter m_Parameter;

        private RalnoZa.Parameter m_MisleadingColourZoneParameter;
        private RalnoZa.Parameter m_DetectionZoneParameter;
        /// <summary>
        /// zoneConfigData child of the zone most recently shown; both populate methods replace it
        /// on each selection.
        /// </summary>
        private RalnoZa.Parameter m_ZoneConfigData;

        /// <summary>
        /// Mirrors the list view's SelectedIndex, and -1 means no detection zone is selected; copy
        /// and the zone-type handler check this value before acting.
        /// </summary>
        private int m_DetectionZoneListViewIndex = -1;
        private int m_MLCZonesListViewIndex = -1;

        #endregion

        /// <summary>
        /// AWBMisleadingColourZoneV2 constructor
        /// </summary>
        /// <param name="parameter"></param>
        public AWBMisleadingColourZoneV2(RalnoZa.Parameter parameter)
        {
            // Must run first so the named controls exist before the populate methods touch them.
            this.InitializeComponent();

            // XAML bindings resolve against this control's own properties.
            this.DataContext = this;

            // With a null parameter both zone arrays stay null and the lists stay empty.
            if (parameter != null)
            {
                m_Parameter = parameter;

                // -1 marks that no copy is pending; the populate methods compare against it before
                // enabling the paste buttons.
                MisleadingColourZoneForCopy = -1;
                DetectionZoneForCopy = -1;

                // Assigned through the properties rather than the fields so the ArrayCountChanged
                // handlers are attached and PropertyChanged is raised; if Find returns null the
                // matching list is left empty.
                MisleadingColourZoneParameter = m_Parameter.Find("MLCZV2");
                DetectionZoneParameter        = m_Parameter.Find("detectionZoneV2");

                // Runs after both properties are set because the populate methods read them.
                PopulateDetectionZoneListView();
                PopulateMLCZoneListView();

                // The grid has no ConfigurationData yet; each zone selection supplies one and
                // initialises the grid again.
                mlczTriggerGrid.Initialize();
            }
        }

        #region Public Property

        public RalnoZa.Parameter MisleadingColourZoneParameter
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
                    // Removing before adding keeps one subscription when the same parameter object
                    // is assigned twice, so the handler does not run twice per change.
                    m_MisleadingColourZoneParameter.ArrayCountChanged -= new RalnoZa.Parameter.ArrayCountChangedEventHandler(MLCZoneParameter_ArrayCountChanged);
                    m_MisleadingColourZoneParameter.ArrayCountChanged += new RalnoZa.Parameter.ArrayCountChangedEventHandler(MLCZoneParameter_ArrayCountChanged);
                }

                OnPropertyChanged("MisleadingColourZoneParameter");
            }
        }

        public RalnoZa.Parameter DetectionZoneParameter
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
                    m_DetectionZoneParameter.ArrayCountChanged -= new RalnoZa.Parameter.ArrayCountChangedEventHandler(DetectionZoneParameter_ArrayCountChanged);
                    m_DetectionZoneParameter.ArrayCountChanged += new RalnoZa.Parameter.ArrayCountChangedEventHandler(DetectionZoneParameter_ArrayCountChanged);
                }

                OnPropertyChanged("DetectionZoneParameter");
            }
        }

        /// <summary>
        /// Looked up on every read from the current DetectionZoneParameter, and no PropertyChanged
        /// is raised for it.
        /// </summary>
        public RalnoZa.Parameter TriggerParameter
        {
            get
            {
                return AWBCommon.Find(this.DetectionZoneParameter, "triggerData");
            }
        }


        /// <summary>
        /// PropertyChanged is raised on every set, even when the value does not change.
        /// </summary>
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
        #endregion

        #region Private Handlers
        /// <summary>
        /// Rebuilds one label per child in child order, so a list position equals the child index
        /// that PopulateDetectionZoneControls reads. For example, three children give "Zone 1",
        /// "Zone 2", "Zone 3", and picking "Zone 2" gives SelectedIndex 1, which reads Children[1].
        /// </summary>
        private void PopulateDetectionZoneListView()
        {
            if (DetectionZoneParameter != null)
            {
                listviewDetectionZones.Items.Clear();

                int zoneNumber = 1;
                string labelString;

                foreach (Parameter childParameter in DetectionZoneParameter.Children)
                {
                    labelString = "Zone " + zoneNumber.ToString();
                    listviewDetectionZones.Items.Add(labelString);

                    zoneNumber++;
                }
            }
        }

        /// <summary>
        /// Same positional labelling as the detection list, applied to the misleading-colour zone
        /// array.
        /// </summary>
        private void PopulateMLCZoneListView()
        {
            if (MisleadingColourZoneParameter != null)
            {
                listviewMLCZones.Items.Clear();

                int MLCZoneNumber = 1;
                string labelString;

                foreach (Parameter childParameter in MisleadingColourZoneParameter.Children)
                {
                    labelString = "Zone " + MLCZoneNumber.ToString();
                    listviewMLCZones.Items.Add(labelString);

                    MLCZoneNumber++;
                }
            }
        }

        /// <summary>
        /// Expects MLCZonesListViewIndex to be a valid child index; both callers check that it is
        /// at least 0 before calling. Listeners get the index-changed event before the controls are
        /// rebound.
        /// </summary>
        private void PopulateMLCZControls()
        {
            int i = MLCZonesListViewIndex;

            if (MisleadingColorZoneIndexChanged != null)
            {
                MisleadingColorZoneIndexChanged(this.MLCZonesListViewIndex);
            }

            // The list and the child array stay the same length because every array-count change
            // rebuilds the list.
            Parameter parameter = MisleadingColourZoneParameter.Children[i];
            if (parameter != null)
            {
                // Set title
                panelParameterTuning.Title = "Misleading Color Zone " + (i + 1).ToString() + ":   Parameter Tuning";
                // Titles add 1 to match the 1-based list labels, so index 0 gives "Misleading
                // Color Zone 1".
                panelTriggerTuning.Title = "Misleading Color Zone " + (i + 1).ToString() + ":   Trigger Tuning";

                // TriggerGrid
                this.mlczTriggerGrid.ConfigurationData = GetMLCZConfigurationData(parameter);

                // Parameter zoneConfigData
                m_ZoneConfigData = parameter["zoneConfigData"];

                // If zoneConfigData is missing, the description, group, type and trigger combos
                // keep their bindings from the zone shown before.
                if (m_ZoneConfigData != null)
                {
                    this.textboxZoneDescription.Parameter = m_ZoneConfigData["Description"];
                    this.zoneGroup.Parameter = m_ZoneConfigData["groupID"];
                    this.comboboxZoneType.Parameter = m_ZoneConfigData["zoneType"];

                    // Parameter triggerCtrlType
                    this.combobox1stTriggerLevel.Parameter = m_ZoneConfigData["triggerCtrlType"][0];
                    // For misleading-colour zones the first two trigger levels can be edited, and
                    // this re-enables them after a detection zone has disabled them.
                    this.combobox1stTriggerLevel.IsEnabled = true;

                    this.combobox2ndTriggerLevel.Parameter = m_ZoneConfigData["triggerCtrlType"][1];
                    this.combobox2ndTriggerLevel.IsEnabled = true;

                    this.combobox3rdTriggerLevel.Parameter = m_ZoneConfigData["triggerCtrlType"][2];
                    // The third level is set to "Depth" after its binding is assigned, and its
                    // IsEnabled is left unchanged.
                    this.combobox3rdTriggerLevel.SelectedItem = "Depth";
                }

                // Re-initialised after ConfigurationData is replaced, so the grid uses the
                // selected zone's triggerData.
                this.mlczTriggerGrid.Initialize();

                // Paste is offered only when a copy is pending and the target differs from the
                // source. With a copy from index 2, selecting 2 disables paste and selecting 0
                // enables it.
                if ((MisleadingColourZoneForCopy != -1) && (MLCZonesListViewIndex != MisleadingColourZoneForCopy))
                {
                    this.buttonPasteMLCZ.IsEnabled = true;
                }
                else
                {
                    this.buttonPasteMLCZ.IsEnabled = false;
                }
            }
        }

        /// <summary>
        /// Detection-zone counterpart of PopulateMLCZControls, with the same index precondition and
        /// the same order of event, titles, grid and bindings.
        /// </summary>
        private void PopulateDetectionZoneControls()
        {
            int i = DetectionZoneListViewIndex;

            if (DetectionZoneIndexChanged != null)
            {
                DetectionZoneIndexChanged(this.DetectionZoneListViewIndex);
            }

            Parameter parameter = DetectionZoneParameter.Children[i];
            if (parameter != null)
            {
                // Set title
                panelParameterTuning.Title = "Detection Zone " + (i + 1).ToString() + ":   Parameter Tuning";
                panelTriggerTuning.Title = "Detection Zone " + (i + 1).ToString() + ":   Trigger Tuning";

                // TriggerGrid
                this.mlczTriggerGrid.ConfigurationData = GetDetectionZoneConfigurationData(parameter);

                // Parameter zoneConfigData
                m_ZoneConfigData = parameter["zoneConfigData"];

                if (m_ZoneConfigData != null)
                {
                    this.textboxZoneDescription.Parameter = m_ZoneConfigData["Description"];
                    this.zoneGroup.Parameter = m_ZoneConfigData["groupID"];
                    this.comboboxZoneType.Parameter = m_ZoneConfigData["zoneType"];

                    // Parameter triggerCtrlType
                    this.combobox1stTriggerLevel.Parameter = m_ZoneConfigData["triggerCtrlType"][0];
                    // Detection zones set their first two trigger levels to "Lux Idx" and disable
                    // them. They stay disabled until a misleading-colour zone is selected.
                    this.combobox1stTriggerLevel.SelectedItem = "Lux Idx";
                    this.combobox1stTriggerLevel.IsEnabled = false;

                    this.combobox2ndTriggerLevel.Parameter = m_ZoneConfigData["triggerCtrlType"][1];
                    this.combobox2ndTriggerLevel.SelectedItem = "Lux Idx";
                    this.combobox2ndTriggerLevel.IsEnabled = false;

                    this.combobox3rdTriggerLevel.Parameter = m_ZoneConfigData["triggerCtrlType"][2];
                    this.combobox3rdTriggerLevel.SelectedItem = "Depth";
                }

                this.mlczTriggerGrid.Initialize();

                if ((DetectionZoneForCopy != -1) && (DetectionZoneListViewIndex != DetectionZoneForCopy))
                {
                    this.buttonPasteDetectionZone.IsEnabled = true;
                }
                else
                {
                    this.buttonPasteDetectionZone.IsEnabled = false;
                }
            }
        }

        /// <summary>
        /// Builds three trigger levels. The first two have a single trigger column, and the third
        /// adds a vertex column tied to the zone's zoneType plus a data column limited to the
        /// "Weight" child. It reads zoneConfigData and zoneType without checking for null.
        /// </summary>
        private AWBTriggerTreeViewConfiguration GetMLCZConfigurationData(RalnoZa.Parameter parameter)
        {
            AWBTriggerTreeViewConfiguration configData = new AWBTriggerTreeViewConfiguration();

            AWBTriggerTreeViewControlColumn vertex = AWBTriggerTreeViewColumnDefaults.Instance.DefaultVertex;
            vertex.AWBZoneType = parameter["zoneConfigData"]["zoneType"];

            // -- Weight uses TriggerBase but is not a trigger that we want to display
            AWBTriggerTreeViewControlColumn data = AWBTriggerTreeViewColumnDefaults.Instance.DefaultData;
            data.ChildNames = new List<String>() { "Weight" };

            configData.Parameter = parameter["triggerData"];
            configData.Items.Add(new List<AWBTriggerTreeViewControlColumn>() { AWBTriggerTreeViewColumnDefaults.Instance.DefaultTrigger });
            configData.Items.Add(new List<AWBTriggerTreeViewControlColumn>() { AWBTriggerTreeViewColumnDefaults.Instance.DefaultTrigger });
            configData.Items.Add(new List<AWBTriggerTreeViewControlColumn>() { AWBTriggerTreeViewColumnDefaults.Instance.DefaultTrigger, vertex, data });

            return configData;
        }

        /// <summary>
        /// Builds the same three-level layout as GetMLCZConfigurationData, bound to the detection
        /// zone's triggerData.
        /// </summary>
        private AWBTriggerTreeViewConfiguration GetDetectionZoneConfigurationData(RalnoZa.Parameter parameter)
        {
            AWBTriggerTreeViewConfiguration configData = new AWBTriggerTreeViewConfiguration();

            AWBTriggerTreeViewControlColumn vertex = AWBTriggerTreeViewColumnDefaults.Instance.DefaultVertex;
            vertex.AWBZoneType = parameter["zoneConfigData"]["zoneType"];

            // -- Weight uses TriggerBase but is not a trigger that we want to display
            AWBTriggerTreeViewControlColumn data = AWBTriggerTreeViewColumnDefaults.Instance.DefaultData;
            data.ChildNames = new List<String>() { "Weight" };

            configData.Parameter = parameter["triggerData"];
            configData.Items.Add(new List<AWBTriggerTreeViewControlColumn>() { AWBTriggerTreeViewColumnDefaults.Instance.DefaultTrigger });
            configData.Items.Add(new List<AWBTriggerTreeViewControlColumn>() { AWBTriggerTreeViewColumnDefaults.Instance.DefaultTrigger });
            configData.Items.Add(new List<AWBTriggerTreeViewControlColumn>() { AWBTriggerTreeViewColumnDefaults.Instance.DefaultTrigger, vertex, data });

            return configData;
        }

        #endregion

        /// <summary>
        /// DetectionZoneIndexChanged
        /// </summary>
        [Browsable(true)]
        public event DetectionZoneIndexChangedEventHandler DetectionZoneIndexChanged;

        /// <summary>
        /// MisleadingColorZoneIndexChanged
        /// </summary>
        [Browsable(true)]
        public event MisleadingColorZoneIndexChangedEventHandler MisleadingColorZoneIndexChanged;

        /// <summary>
        /// Both delegates receive the zero-based list index.
        /// </summary>
        public delegate void DetectionZoneIndexChangedEventHandler(int index);
        public delegate void MisleadingColorZoneIndexChangedEventHandler(int index);

        /// <summary>
        /// handles the detection zone listview selection changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void listviewDetectionZones_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // A negative index comes from deselection, including UnselectAll called by the other
            // list's handler. That case stops here, so the two handlers do not keep triggering
            // each other.
            this.DetectionZoneListViewIndex = this.listviewDetectionZones.SelectedIndex;

            if (this.DetectionZoneListViewIndex >= 0)
            {
                this.listviewMLCZones.UnselectAll();
                // Set explicitly so the state is correct even if UnselectAll raises no
                // SelectionChanged, for example when nothing was selected.
                this.MLCZonesListViewIndex = -1;

                PopulateDetectionZoneControls();
            }
        }

        /// <summary>
        /// handles the mlc zones listview selection changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void listviewMLCZones_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            this.MLCZonesListViewIndex = this.listviewMLCZones.SelectedIndex;

            if (this.MLCZonesListViewIndex >= 0)
            {
                this.listviewDetectionZones.UnselectAll();
                this.DetectionZoneListViewIndex = -1;

                PopulateMLCZControls();
            }
        }

        /// <summary>
        /// Handles DetectionZoneParameter changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="parameter"></param>
        /// <param name="index"></param>
        /// <param name="add"></param>
        private void DetectionZoneParameter_ArrayCountChanged(object sender, Parameter parameter, int index, bool add)
        {
            // Re-populate list
            PopulateDetectionZoneListView();

            // Unselect last selected ListView Item
            this.listviewDetectionZones.UnselectAll();
            // After an add or remove, a stored source index may point to a different zone or to
            // none, so the copy is dropped and paste is disabled. Panel titles and the bound
            // controls are not reset here.
            DetectionZoneForCopy = -1;
            this.buttonPasteDetectionZone.IsEnabled = false;
            this.DetectionZoneListViewIndex = -1;
        }

        /// <summary>
        /// Handles MLCZoneParameter changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="parameter"></param>
        /// <param name="index"></param>
        /// <param name="add"></param>
        private void MLCZoneParameter_ArrayCountChanged(object sender, Parameter parameter, int index, bool add)
        {
            // Re-populate list
            PopulateMLCZoneListView();

            // Unselect last selected ListView Item
            this.listviewMLCZones.UnselectAll();
            // Same reset as for detection zones: a pending misleading-colour copy index becomes
            // invalid once the array changes size.
            MisleadingColourZoneForCopy = -1;
            this.buttonPasteMLCZ.IsEnabled = false;
            this.MLCZonesListViewIndex = -1;
        }

        /// <summary>
        /// handles the Zone type selection changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboboxZoneType_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Re-raises the active list's index-changed event so listeners refresh after the zone
            // type changes. The detection index is checked first, and neither event is raised when
            // both indices are -1.
            if (DetectionZoneListViewIndex >= 0)
            {
                if (DetectionZoneIndexChanged != null)
                {
                    DetectionZoneIndexChanged(this.DetectionZoneListViewIndex);
                }
            }
            else if (MLCZonesListViewIndex >= 0)
            {
                if (MisleadingColorZoneIndexChanged != null)
                {
                    MisleadingColorZoneIndexChanged(this.MLCZonesListViewIndex);
                }
            }
        }

        #region Bonus feature- Copy & Paste

        /// <summary>
        /// Source position for a paste into the misleading-colour array, and -1 when none is
        /// pending.
        /// </summary>
        private int MisleadingColourZoneForCopy
        {
            get;
            set;
        }

        /// <summary>
        /// Source position for a paste into the detection-zone array, and -1 when none is pending.
        /// </summary>
        private int DetectionZoneForCopy
        {
            get;
            set;
        }

        /// <summary>
        /// Copy only records the index and reads no data. The paste button becomes enabled when a
        /// different zone is selected next.
        /// </summary>
        private void buttonCopyMLCZ_Click(object sender, RoutedEventArgs e)
        {
            if (this.MLCZonesListViewIndex >= 0)
            {
                MisleadingColourZoneForCopy = this.MLCZonesListViewIndex;
            }
        }

        private void buttonPasteMLCZ_Click(object sender, RoutedEventArgs e)
        {
            // Whether the user answers yes or no, the copy and the selection are cleared
            // afterward, so each copy serves at most one paste.
            MessageBoxResult result = MessageBox.Show("This will replace all the data in the selected item. Do you want to continue?", "Warning", MessageBoxButton.YesNo, MessageBoxImage.Warning);

            if (MessageBoxResult.Yes == result && MLCZonesListViewIndex >= 0)
            {
                // Overwrites the selected zone with the source zone by array position, then
                // rebuilds the controls so they show the new values.
                this.MisleadingColourZoneParameter[MLCZonesListViewIndex].CopyFrom(this.MisleadingColourZoneParameter[MisleadingColourZoneForCopy], true, false);
                PopulateMLCZControls();
            }

            MisleadingColourZoneForCopy = -1; //reset

            this.listviewMLCZones.UnselectAll();
            // Set explicitly in case UnselectAll raises no SelectionChanged, so no zone counts as
            // selected after a paste attempt.
            this.MLCZonesListViewIndex = -1;

            this.buttonPasteMLCZ.IsEnabled = false;
        }

        /// <summary>
        /// Records the selected detection zone as the paste source and reads no data.
        /// </summary>
        private void buttonCopyDetectionZone_Click(object sender, RoutedEventArgs e)
        {
            if (this.DetectionZoneListViewIndex >= 0)
            {
                DetectionZoneForCopy = this.DetectionZoneListViewIndex;
            }
        }

        private void buttonPasteDetectionZone_Click(object sender, RoutedEventArgs e)
        {
            // Detection-zone paste follows the same steps as the misleading-colour version:
            // confirm, copy by position, refresh, then clear the copy and the selection.
            MessageBoxResult result = MessageBox.Show("This will replace all the data in the selected item. Do you want to continue?", "Warning", MessageBoxButton.YesNo, MessageBoxImage.Warning);

            if (MessageBoxResult.Yes == result && DetectionZoneListViewIndex >= 0)
            {
                // The target and the source are positions in the detection-zone array, read from
                // the current selection and the stored copy index.
                this.DetectionZoneParameter[DetectionZoneListViewIndex].CopyFrom(this.DetectionZoneParameter[DetectionZoneForCopy], true, false);
                PopulateDetectionZoneControls();
            }

            DetectionZoneForCopy = -1; //reset

            this.listviewDetectionZones.UnselectAll();
            this.DetectionZoneListViewIndex = -1;

            this.buttonPasteDetectionZone.IsEnabled = false;
        }

        #endregion

        #region INotifyPropertyChanged Members

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises PropertyChanged when a handler is attached, so the XAML bindings on this
        /// DataContext update.
        /// </summary>
        private void OnPropertyChanged(string prop)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(prop));
            }
        }

        #endregion
    }
}
