/*
 * Edits one scene analyzer parameter tree in a WPF control: simple fields are bound straight to
 * named child parameters, and the detection zone and confidence level arrays are shown as numbered
 * lists. Selecting a zone, level or target point puts a matching editor into gridTuning and clears
 * the other two selections, so only one editor is shown at a time. Copy buttons remember a source
 * index, and paste overwrites the selected item from it after a confirmation. The constructor
 * needs a non-null parameter to populate anything, and Clear detaches the array parameters and
 * tells the hosted editors to release theirs.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using RalnoZa;
using ChromatixExtension.Modules.SceneAnalyzer;

namespace ChromatixExtension.Modules
{
    public partial class AWBSceneAnalyzer :UserControl, INotifyPropertyChanged
    {
        #region Handlers

        /// <summary>
        /// Raised from description_TextChanged with the box text, or "Unnamed" when the box is
        /// empty.
        /// </summary>
        public delegate void DescriptionChangedEventHandler(string description);

        [Browsable(true)]
        public event DescriptionChangedEventHandler DescriptionChanged;

        /// <summary>
        /// Raised with the selected zone index each time a zone editor is shown, and again whenever
        /// that editor reports a zone type change.
        /// </summary>
        public delegate void SADetectionZoneIndexChangedEventHandler(int index);

        [Browsable(true)]
        public event SADetectionZoneIndexChangedEventHandler SADetectionZoneIndexChanged;

        /// <summary>
        /// Raised with the target point list's selected index when the target adjustment editor is
        /// shown.
        /// </summary>
        public delegate void SATargetPointIndexChangedEventHandler(int index);

        [Browsable(true)]
        public event SATargetPointIndexChangedEventHandler SATargetPointIndexChanged;

        #endregion

        #region Local Parameters

        /// <summary>
        /// Root of the edited tree; all other parameters are looked up from it by key. It stays
        /// null when the constructor gets null, and again after Clear.
        /// </summary>
        Parameter m_SceneAnalyzerParameter = null;
        Parameter m_DetectionZonesParameter = null;
        Parameter m_ConfidenceLevelsParameter = null;

        /// <summary>
        /// Display labels such as "Zone 1"; a new list is built on every repopulate instead of
        /// editing the old one.
        /// </summary>
        List<string> m_DetectionZones = null;
        List<string> m_ConfidenceLevels = null;

        /// <summary>
        /// -1 means no row is selected; the paste handlers use these as the target index.
        /// </summary>
        private int m_DetectionZonesListViewIndex = -1;
        private int m_ConfidenceLevelsListViewIndex = -1;

        #endregion

        #region Properties

        /// <summary>
        /// 1 selects the "detectionZone" array and the SADetectionZone editor; 2 selects
        /// "detectionZoneV2" and SADetectionZoneV2.
        /// </summary>
        private int SceneAnalyzerActiveVersion { get; set; }

        public Parameter DetectionZonesParameter 
        {
            get
            {
                return m_DetectionZonesParameter;
            }
            set
            {
                // Repopulating assigns this property again, often with the same parameter.
                // Removing the handler before adding it keeps exactly one subscription; without it
                // each repopulate would add another, and one count change would rebuild the list
                // several times.
                if (m_DetectionZonesParameter != null)
                {
                    m_DetectionZonesParameter.ArrayCountChanged -= DetectionZonesParameter_ArrayCountChanged;
                }

                m_DetectionZonesParameter = value;

                if (m_DetectionZonesParameter != null)
                {
                    m_DetectionZonesParameter.ArrayCountChanged += DetectionZonesParameter_ArrayCountChanged;
                }

                OnPropertyChanged("DetectionZonesParameter");

            }
        }

        public Parameter ConfidenceLevelsParameter
        {
            get
            {
                return m_ConfidenceLevelsParameter;
            }
            set
            {
                // Same detach-then-attach rule as DetectionZonesParameter, so each repopulate
                // leaves one ArrayCountChanged subscription.
                if (m_ConfidenceLevelsParameter != null)
                {
                    m_ConfidenceLevelsParameter.ArrayCountChanged -= ConfidenceLevelsParameter_ArrayCountChanged;
                }

                m_ConfidenceLevelsParameter = value;

                if (m_ConfidenceLevelsParameter != null)
                {
                    m_ConfidenceLevelsParameter.ArrayCountChanged += ConfidenceLevelsParameter_ArrayCountChanged;
                }

                OnPropertyChanged("ConfidenceLevelsParameter");

            }
        }

        public int DetectionZonesListViewIndex
        {
            get
            {
                return m_DetectionZonesListViewIndex;
            }
            set
            {
                // PropertyChanged is raised on every set, even when the value does not change.
                m_DetectionZonesListViewIndex = value;
                OnPropertyChanged("DetectionZonesListViewIndex");
            }
        }

        public int ConfidenceLevelsListViewIndex
        {
            get
            {
                return m_ConfidenceLevelsListViewIndex;
            }
            set
            {
                m_ConfidenceLevelsListViewIndex = value;
                OnPropertyChanged("ConfidenceLevelsListViewIndex");
            }
        }

        /// <summary>
        /// Source index for paste; -1 means nothing has been copied. Set by the copy buttons and
        /// reset after any paste or any change in the array's count.
        /// </summary>
        private int DetectionZoneForCopy { get; set; }
        private int ConfidenceLevelForCopy { get; set; }

        #endregion

        #region Methods

        /// <summary>
        /// Occurs when a property value changes.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Called when wpf value changes.
        /// </summary>
        /// <param name="prop"></param>
        private void OnPropertyChanged(string prop)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(prop));
            }
        }

        #endregion

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="parameter">scene analyzer parameter</param>
        /// <param name="version">scene analyzer version</param>
        public AWBSceneAnalyzer(Parameter parameter, int version)
        {
            InitializeComponent();
            // Binding the control to itself lets XAML bindings reach properties such as
            // DetectionZonesListViewIndex.
            this.DataContext = this;

            if (parameter != null)
            {
                m_SceneAnalyzerParameter = parameter;
                SceneAnalyzerActiveVersion = version;

                // Copy sources start at -1 so no paste button can be enabled before a copy.
                DetectionZoneForCopy = -1;
                ConfidenceLevelForCopy = -1;
                PopulateControls();
            }
        }

        private void description_TextChanged(object sender, TextChangedEventArgs e)
        {
            // An empty box is reported as "Unnamed", so listeners never get an empty description.
            string descriptionText = "" == description.Text ? "Unnamed" : description.Text;

            if (DescriptionChanged != null)
            {
                DescriptionChanged(descriptionText);
            }
        }

        private void DetectionZonesParameter_ArrayCountChanged(object sender, RalnoZa.Parameter parameter, int index, bool add)
        {
            // A changed count can shift indices, so the list is rebuilt and the selection and copy
            // source are dropped. Otherwise a stored index such as 3 could point past the end
            // after a removal.
            PopulateDetectionZonesListView();

            listViewDetectionZones.UnselectAll();
            DetectionZonesListViewIndex = -1;
            DetectionZoneForCopy = -1;
        }

        private void ConfidenceLevelsParameter_ArrayCountChanged(object sender, RalnoZa.Parameter parameter, int index, bool add)
        {
            PopulateConfidenceLevelsListView();

            listViewConfidenceLevels.UnselectAll();
            ConfidenceLevelsListViewIndex = -1;
            ConfidenceLevelForCopy = -1;
        }

        /// <summary>
        /// SelectionChanged event handler for listViewDetectionZones. Populates the tuning parameters UI accroding to the selected list view item.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void listViewDetectionZones_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // A cleared selection gives -1, which skips the editor and disables paste.
            DetectionZonesListViewIndex = listViewDetectionZones.SelectedIndex;

            if (DetectionZonesListViewIndex >= 0)
            {
                PopulateDetectionZonesControls();

                //Check if it's a valid paste destination
                if (DetectionZoneForCopy != -1 && DetectionZonesListViewIndex != DetectionZoneForCopy)
                {
                    // Paste needs a copy source that is not the target; for example, copying zone
                    // 2 and then selecting zone 2 leaves paste disabled, and selecting zone 4
                    // enables it.
                    buttonPasteDetectionZone.IsEnabled = true;
                }
                else
                {
                    buttonPasteDetectionZone.IsEnabled = false;
                }
            }
            else
            {
                buttonPasteDetectionZone.IsEnabled = false;
            }
        }

        /// <summary>
        /// SelectionChanged event handler for listViewConfidenceLevels. Populates the tuning parameters UI accroding to the selected list view item.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void listViewConfidenceLevels_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ConfidenceLevelsListViewIndex = listViewConfidenceLevels.SelectedIndex;

            if (ConfidenceLevelsListViewIndex >= 0)
            {
                PopulateConfidenceLevelsControls();

                // Same rule as for zones: paste is enabled only when a source exists and differs
                // from the selected level.
                if (ConfidenceLevelForCopy != -1 && ConfidenceLevelsListViewIndex != ConfidenceLevelForCopy)
                {
                    buttonPasteConfidenceLevel.IsEnabled = true;
                }
                else
                {
                    buttonPasteConfidenceLevel.IsEnabled = false;
                }
            }
            else
            {
                buttonPasteConfidenceLevel.IsEnabled = false;
            }
        }

        private void listViewTargetPoint_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (listViewTargetPoint.SelectedIndex >= 0)
            {
                // A new editor is built on each selection from the root's "targetAdjustment"
                // child.
                SATargetAdjustment saTargetAdjustment = new SATargetAdjustment(m_SceneAnalyzerParameter["targetAdjustment"]);

                if (SATargetPointIndexChanged != null)
                {
                    SATargetPointIndexChanged(listViewTargetPoint.SelectedIndex);
                }

                gridTuning.Children.Clear();
                gridTuning.Children.Add(saTargetAdjustment);

                panelTuning.Title = "Target Point:   Parameter Tuning";

                // Clearing the other lists makes their SelectionChanged handlers run with -1,
                // which also disables both paste buttons.
                listViewDetectionZones.SelectedIndex = -1;
                DetectionZonesListViewIndex = -1;

                listViewConfidenceLevels.SelectedIndex = -1;
                ConfidenceLevelsListViewIndex = -1;
            }
        }

        private void buttonCopyConfidenceLevel_Click(object sender, RoutedEventArgs e)
        {
            if (ConfidenceLevelsListViewIndex >= 0)
            {
                // Only the index is stored; no data moves until paste, so edits to the source made
                // in between are included.
                ConfidenceLevelForCopy = ConfidenceLevelsListViewIndex;
            }
        }

        private void buttonPasteConfidenceLevel_Click(object sender, RoutedEventArgs e)
        {
            // The dialog is shown before anything is checked; the paste button is only enabled
            // when a valid source and target exist.
            MessageBoxResult msgBoxRes = MessageBox.Show("This will replace all the data in the selected item. Do you want to continue?", "Warning", MessageBoxButton.YesNo, MessageBoxImage.Warning);

            if (msgBoxRes == MessageBoxResult.Yes)
            {
                // Overwrites the selected level with the stored one, with notification on and
                // without an undo record.
                this.ConfidenceLevelsParameter[ConfidenceLevelsListViewIndex].CopyFrom(this.ConfidenceLevelsParameter[ConfidenceLevelForCopy], true /* do notify */, false /* don't do undo/redo */);

                PopulateConfidenceLevelsControls();
            }

            // These resets run whether or not the user confirmed, so each copy can be pasted once,
            // and a new copy is needed after every paste attempt.
            ConfidenceLevelForCopy = -1;
            this.listViewConfidenceLevels.UnselectAll();
            this.ConfidenceLevelsListViewIndex = -1;
            buttonPasteConfidenceLevel.IsEnabled = false;
        }

        private void buttonCopyDetectionZone_Click(object sender, RoutedEventArgs e)
        {
            if (DetectionZonesListViewIndex >= 0)
            {
                // Records the selected zone as the paste source; with no selection the earlier
                // source is kept.
                DetectionZoneForCopy = DetectionZonesListViewIndex;
            }
        }

        private void buttonPasteDetectionZone_Click(object sender, RoutedEventArgs e)
        {
            MessageBoxResult msgBoxRes = MessageBox.Show("This will replace all the data in the selected item. Do you want to continue?", "Warning", MessageBoxButton.YesNo, MessageBoxImage.Warning);

            if (msgBoxRes == MessageBoxResult.Yes)
            {
                // Overwrites the selected zone with the stored one, with notification on and no
                // undo record.
                this.DetectionZonesParameter[DetectionZonesListViewIndex].CopyFrom(this.DetectionZonesParameter[DetectionZoneForCopy], true /* do notify */, false /* don't do undo/redo */);

                PopulateDetectionZonesControls();
            }

            // Reset runs on both Yes and No, clearing the source and selection and disabling
            // paste.
            DetectionZoneForCopy = -1;
            this.listViewDetectionZones.UnselectAll();
            this.DetectionZonesListViewIndex = -1;
            buttonPasteDetectionZone.IsEnabled = false;
        }

        private void PopulateControls()
        {
            if (m_SceneAnalyzerParameter != null)
            {
                description.Parameter = m_SceneAnalyzerParameter["Description"];
                // The module ID editor is bound one level down, to "subModuleID" inside
                // "moduleID".
                moduleID.Parameter = m_SceneAnalyzerParameter["moduleID"]["subModuleID"];
                enable.Parameter = m_SceneAnalyzerParameter["enableFlag"];
                weight.Parameter = m_SceneAnalyzerParameter["Weight"];
                confidenceCmpt.Parameter = m_SceneAnalyzerParameter["configenceCmpt"];

                // Each list populate also reassigns its array property, which is what subscribes
                // to ArrayCountChanged.
                PopulateDetectionZonesListView();
                PopulateConfidenceLevelsListView();
            }
        }

        private void PopulateDetectionZonesListView()
        {
            if (m_SceneAnalyzerParameter != null)
            {
                m_DetectionZones = new List<string>();

                // The version picks which array the list shows; for other values the property
                // keeps its earlier value.
                if (1 == SceneAnalyzerActiveVersion)
                {
                    DetectionZonesParameter = m_SceneAnalyzerParameter["detectionZone"];
                }
                else if (2 == SceneAnalyzerActiveVersion)
                {
                    DetectionZonesParameter = m_SceneAnalyzerParameter["detectionZoneV2"];
                }

                // Labels are 1-based and only count children; a three-child array gives "Zone 1",
                // "Zone 2", "Zone 3".
                int i = 1;

                foreach (Parameter detectionZone in DetectionZonesParameter.Children)
                {
                    string detectionZoneStr = "Zone " + i.ToString();

                    m_DetectionZones.Add(detectionZoneStr);
                    i++;
                }

                // Assigning a new list resets the view's items and selection, since List<string>
                // gives no change notifications.
                listViewDetectionZones.ItemsSource = m_DetectionZones;
            }
        }

        private void PopulateConfidenceLevelsListView()
        {
            if (m_SceneAnalyzerParameter != null)
            {
                m_ConfidenceLevels = new List<string>();
                // Unlike zones, levels come from one array for every version.
                ConfidenceLevelsParameter = m_SceneAnalyzerParameter["confidenceLevel"];

                int i = 1;

                foreach (Parameter confidenceLevel in ConfidenceLevelsParameter.Children)
                {
                    string confidenceLevelStr = "Level " + i.ToString();

                    m_ConfidenceLevels.Add(confidenceLevelStr);
                    i++;
                }

                listViewConfidenceLevels.ItemsSource = m_ConfidenceLevels;
            }
        }

        private void PopulateConfidenceLevelsControls()
        {
            // The level is read from the root by key and the current index, so the index must be 0
            // or more here; the selection handler calls this only then.
            SAConfidenceLevel saConfidenceLevel = new SAConfidenceLevel(m_SceneAnalyzerParameter["confidenceLevel"][ConfidenceLevelsListViewIndex]);

            gridTuning.Children.Clear();
            gridTuning.Children.Add(saConfidenceLevel);

            // The title shows the 1-based number: index 0 gives "Confidence Level 1".
            panelTuning.Title = "Confidence Level " + (ConfidenceLevelsListViewIndex + 1).ToString() + ":   Parameter Tuning";
            // Clearing the zone and target lists runs their selection handlers, which leaves one
            // editor and disables the zone paste button.
            listViewDetectionZones.SelectedIndex = -1;
            DetectionZonesListViewIndex = -1;
            listViewTargetPoint.SelectedIndex = -1;
        }

        private void PopulateDetectionZonesControls()
        {
            UIElement detectionZonesUIElement = null;

            if (1 == SceneAnalyzerActiveVersion)
            {
                // The handler attached below reads DetectionZonesListViewIndex when the zone type
                // changes, not when the editor is made, so it reports whatever index is selected
                // at that time.
                detectionZonesUIElement = new SADetectionZone(DetectionZonesParameter[DetectionZonesListViewIndex]);

                (detectionZonesUIElement as SADetectionZone).AWBZoneTypeChanged += () => 
                {
                    if (SADetectionZoneIndexChanged != null)
                    {
                        SADetectionZoneIndexChanged(DetectionZonesListViewIndex);
                    }
                };
            }
            else if (2 == SceneAnalyzerActiveVersion)
            {
                detectionZonesUIElement = new SADetectionZoneV2(DetectionZonesParameter[DetectionZonesListViewIndex]);

                (detectionZonesUIElement as SADetectionZoneV2).AWBZoneTypeChanged += () => 
                {
                    if (SADetectionZoneIndexChanged != null)
                    {
                        SADetectionZoneIndexChanged(DetectionZonesListViewIndex);
                    }
                };
            }

            // Raised once when the editor is shown, separate from the later zone type change
            // events.
            if (SADetectionZoneIndexChanged != null)
            {
                SADetectionZoneIndexChanged(DetectionZonesListViewIndex);
            }

            // The old editor is removed before the new one is added, so gridTuning holds a single
            // editor.
            gridTuning.Children.Clear();
            gridTuning.Children.Add(detectionZonesUIElement);

            // The title uses the 1-based zone number: index 2 gives "Detection Zone 3".
            panelTuning.Title = "Detection Zone " + (DetectionZonesListViewIndex + 1).ToString() + ":   Parameter Tuning";
            listViewConfidenceLevels.SelectedIndex = -1;
            ConfidenceLevelsListViewIndex = -1;
            listViewTargetPoint.SelectedIndex = -1;
        }

        public void Clear()
        {
            // Going through the property setters removes the ArrayCountChanged handlers from both
            // arrays.
            DetectionZonesParameter = null;
            ConfidenceLevelsParameter = null;


            description.Parameter = null;
            moduleID.Parameter = null;
            enable.Parameter = null;
            weight.Parameter = null;
            confidenceCmpt.Parameter = null;

            // With the root gone the Populate methods return without doing anything until a new
            // control is built.
            m_SceneAnalyzerParameter = null;

            // Children of these three editor types get their own Clear before all children are
            // removed below.
            foreach (FrameworkElement item in gridTuning.Children)
            {
                if (item is SADetectionZone)
                {
                    (item as SADetectionZone).Clear();
                }
                else if (item is SAConfidenceLevel)
                {
                    (item as SAConfidenceLevel).Clear();
                }
                else if (item is SATargetAdjustment)
                {
                    (item as SATargetAdjustment).Clear();
                }
            }

            // After this the tuning area is empty, and the list views keep their last ItemsSource.
            gridTuning.Children.Clear();
        }
    }
}
