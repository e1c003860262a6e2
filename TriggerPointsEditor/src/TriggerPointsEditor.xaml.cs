using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Shapes;
using System.Reflection;
using System.Windows.Controls.Primitives;
using System.Windows.Markup;
using System.ComponentModel;

namespace RalnoZa
{
    /// <summary>
    /// Interaction logic for TriggerPointsEditor.xaml
    /// </summary>
    public partial class TriggerPointsEditor : UserControl
    {
        /// <summary>
        /// Count of control-variable layers found by CalculateNumOfColumns; the grids always hold
        /// one more column than this, so index m_NumOfColumns is the region layer.
        /// </summary>
        private int m_NumOfColumns = 0;
        /// <summary>
        /// The control currently highlighted; cleared after add or remove because the rows it
        /// points at are rebuilt by Refresh.
        /// </summary>
        private TriggerPointsControl m_SelectedTriggerNode = null;
        /// <summary>
        /// Snapshot of the selection taken when the popup opens, so Popup_Closed can update that
        /// tile even if the selection changes meanwhile.
        /// </summary>
        private TriggerPointsControl m_DoubleClickedTriggerNode = null;
        private int m_nButtonCount = 0;
        private int m_nTextBlockCount = 0;

        /// <summary>
        /// Each layer shows a module's invidual start and end ponts in one row
        /// i.e. layer 0 shows start and end points of parameter, reference
        /// layer 1 shows start and end points for two variabes say SensorGain and LuxIndex
        /// consider the control variables are arranged in this order
        /// 
        /// Layer 0   SensorGain   luxindex       LastRegion
        ///           1056         100            NoSource
        ///           1068         200            Parameter
        ///           1479         300            Parameter
        ///           2057         --             Parameter
        ///           3452         --             Parameter
        ///           Start        Start
        ///           
        /// Layer 1   SensorGain  1500         LastRegion
        ///           1791        Parameter
        ///           3157        Parameter
        ///           End
        ///           
        /// Layer 2   1056        LastRegion
        ///           1068        Parameter
        ///           1479        Parameter
        ///           2057        Parameter
        ///           
        /// Layer 3   100         LastRegion
        ///           200         Parameter
        ///           300         Parameter
        /// </summary>
        private List<List<TriggerNode>> m_TriggerNodeList = null;
        /// <summary>
        /// The root parameter shown by the editor; Refresh only builds nodes when it is a core
        /// parameter.
        /// </summary>
        private Parameter m_Parameter = null;
        /// <summary>
        /// Source remembered by Ctrl+C; it stays set until the next copy, so Ctrl+V can paste it
        /// repeatedly.
        /// </summary>
        private Parameter m_SourceParameterForCopy = null;

        /// <summary>
        /// increment the number of columns whenever a trigger variable is found
        /// </summary>
        private List<string> m_ControlVariables = null;

        /// <summary>
        /// flag to indicate whether the window is in tuning mode or not
        /// </summary>
        private bool m_IsTuningMode = false;

        /// <summary>
        /// flag to indicate whether the rendition needs to subscribe to the arraycountchanged event or not
        /// </summary>
        private bool m_IsSubscribedToArrayCountChangedEvent = false;

        /// <summary>
        /// flag to indicate whether the parameters that are not under the selected tab is to be shown or not
        /// </summary>
        private bool m_Expanded = false;

        /// <summary>
        /// Resource names looked up under "RalnoZa.Resources." by GetImage.
        /// </summary>
        private const string m_ExpandImage = "expand_right_sm_fff.png";
        private const string m_CollapseImage = "expand_left_sm_fff.png";
        
        /// <summary>
        /// This delegate is used in the TriggerPointsEditor class to provide interface for the ButtonClicked event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="parameter"></param>
        public delegate void ParameterEventHandler(object sender, Parameter parameter);

        /// <summary>
        /// This delegate is used in the TriggerPointsEditor class to provide interface for the ButtonClicked event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="parameter"></param>
        /// <param name="region"></param>
        public delegate void RegionEventHandler(object sender, Parameter parameter, int region);
        
        /// <summary>
        /// Whenever a region button is clicked, this event is fired
        /// </summary>
        [Browsable(true)]
        public event RegionEventHandler RegionSelected;

        /// <summary>
        /// Whenever a region button is clicked, this event is fired
        /// </summary>
        [Browsable(true)]
        public event ParameterEventHandler ButtonClicked;

        /// <summary>
        /// Starts in non-tuning mode with the expand button hidden; it only becomes visible when
        /// IsTuningMode is set to true.
        /// </summary>
        public TriggerPointsEditor()
        {
            InitializeComponent();
            this.m_nButtonCount = 0;
            this.m_nTextBlockCount = 0;
            this.m_ControlVariables = new List<string>();
            this.m_IsTuningMode = false;
            buttonExpand.Visibility = Visibility.Collapsed;
            IsSubscribedToArrayCountChangedEvent = true;
            this.m_Expanded = false;
        }

        /// <summary>
        /// the parameter to which trigger points is attached
        /// </summary>
        public Parameter Parameter
        {
            // May be null until a parameter has been assigned.
            get
            {
                return this.m_Parameter;
            }
            set
            {
                // Handlers are detached before the comparison, so assigning the same parameter
                // again leaves exactly one subscription of each after the re-attach below.
                if (this.m_Parameter != null)
                {
                    this.m_Parameter.ArrayCountChanged -= Parameter_ArrayCountChanged;
                    this.m_Parameter.ValueChanged -= Parameter_ValueChanged;
                }

                // Columns are only recounted and rebuilt when the parameter actually changes;
                // m_NumOfColumns must be reset first because CalculateNumOfColumns only adds to
                // it.
                if (this.m_Parameter != value)
                {

                    this.m_Parameter = value;
                    this.m_ControlVariables.Clear();
                    this.m_NumOfColumns = 0;
                    // Column count must be known before RefreshColumns creates the stack panels
                    // and Refresh fills m_TriggerNodeList, which both index by it.
                    CalculateNumOfColumns(m_Parameter);

                    // A new parameter always starts with the full set of columns, whatever the
                    // tuning mode.
                    RefreshColumns(true);
                    Refresh();
                }

                if (this.m_Parameter != null)
                {
                    this.m_Parameter.ArrayCountChanged += Parameter_ArrayCountChanged;
                    this.m_Parameter.ValueChanged += Parameter_ValueChanged;
                }
            }
        }

        /// <summary>
        /// Flag to indicate that the editor will be used in tuning mode
        /// </summary>
        public bool IsTuningMode
        {
            get
            {
                return this.m_IsTuningMode;
            }
            set
            {

                // Setting the mode rebuilds both the columns and the grid contents, so it can be
                // toggled after the parameter has been assigned.
                this.m_IsTuningMode = value;

                if (this.m_IsTuningMode)
                {
                    // Only tuning mode offers the expand toggle; the layout follows the current
                    // m_Expanded value.
                    buttonExpand.Visibility = Visibility.Visible;
                    imageExpand.Source = GetImage(m_ExpandImage).Source;
                    RefreshColumns(m_Expanded);
                    UpdateGrids(m_Expanded);
                }
                else
                {
                    // Outside tuning mode every layer is always shown.
                    RefreshColumns(true);
                    UpdateGrids(true);
                }
            }
        }

        /// <summary>
        /// Allows the user to subscribe to the array count changed event
        /// This property is used to optimize the rendition in trigger analyzers like DRC gain curve
        /// </summary>
        public bool IsSubscribedToArrayCountChangedEvent
        {
            get
            {
                return m_IsSubscribedToArrayCountChangedEvent;
            }
            set
            {
                m_IsSubscribedToArrayCountChangedEvent = value;
            }
        }

        /// <summary>
        /// Highlights a particular region given as input
        /// </summary>
        /// <param name="region"></param>
        public void SelectRegion(int region)
        {
            // The previous highlight is cleared even when the region index turns out to be out of
            // range, leaving nothing selected.
            if (m_SelectedTriggerNode != null)
            {
                m_SelectedTriggerNode.Highlight = false;
                m_SelectedTriggerNode = null;
            }

            // Regions always live in the last layer, at index m_NumOfColumns.
            int column = this.m_NumOfColumns;

            //check if the given parameter exists
            if (region < 0 || region >= this.m_TriggerNodeList[column].Count)
                return;

            // Assumes the grid has been populated, so every region node has its Control assigned.
            m_SelectedTriggerNode = this.m_TriggerNodeList[column][region].Control as TriggerPointsControl;
            m_SelectedTriggerNode.Highlight = true;

            // A node with trigger points reports them only outside tuning mode; in tuning mode
            // listeners receive null for such a node, while region nodes report their data.
            if( ButtonClicked != null || RegionSelected != null)
            {
                    Parameter parameter = null;
                    if (this.m_TriggerNodeList[column][region].StartAndEndPoints != null)
                    {
                        if (!m_IsTuningMode)
                            parameter = this.m_TriggerNodeList[column][region].StartAndEndPoints;
                    }
                    else
                    {
                        parameter = this.m_TriggerNodeList[column][region].Data;
                    }

                    if (ButtonClicked != null)
                        this.ButtonClicked(this, parameter);

                    if (RegionSelected != null)
                        this.RegionSelected(this, parameter, region);
            }
        }

        /// <summary>
        /// The Add Above option allows the user to add a new element above this element in the tree
        /// The functionality is to add the new element before the selected node
        /// In order to achieve this, we need to find the parent node and remove all the elements from this
        /// parent node starting from the position where the insert needs to take place.
        /// Then perform insert into the parent node and insert the collected elements after the position where 
        /// the insertion has taken place
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AddRegionAbove_Click(object sender, MouseButtonEventArgs e)
        {
            // All three context actions share this pattern: locate the node's index among its
            // parent's children, edit the parameter array two levels up, then rebuild.
            if (sender != null)
            {
                TriggerPointsControl node = sender as TriggerPointsControl;
                // Row and Column are the control's position in the displayed grid; they index
                // m_TriggerNodeList once the collapsed view's column is mapped to the region layer.
                int nRow = node.Row;
                int nColumn = node.Column;

                // When collapsed in tuning mode the grid shows only the region layer in display
                // column 0, so the real layer index must be used for the lookup.
                if (this.m_IsTuningMode && !m_Expanded)
                    nColumn = this.m_NumOfColumns;

                //this is the layer of nodes that are direct children of the trigger
                //Normally, the index of the node will be one less than the index of
                //the node at the root level, as there will be an extra margin
                //but if the node is to the right of any other node that has children
                //then the child index and the current index will differ 
                int childIndex = nRow;
                // Rows are counted across the whole layer, but the insert needs the position
                // inside the parent's own child list; for example row 5 can be child 1 of its
                // parent.
                // A region tile stands for its trigger structure, so the array is edited at the
                // structure's position.
                TriggerNode triggerNode = (m_TriggerNodeList[nColumn])[nRow];
                if (nColumn == this.m_NumOfColumns)
                    triggerNode = triggerNode.ParentNode;
                TriggerNode ParentNode = triggerNode.ParentNode;

                //in case the current node is the root then we wont have the parent node 
                //so check if its not null before finding the child index
                if (ParentNode != null)
                {
                    childIndex = ParentNode.ChildNodes.IndexOf(triggerNode);
                }

                Parameter parameter = (m_TriggerNodeList[nColumn])[nRow].Data;

                // The handler is detached so the insert does not trigger a second Refresh through
                // ArrayCountChanged; the single explicit Refresh below rebuilds the view.
                this.m_Parameter.ArrayCountChanged -= Parameter_ArrayCountChanged;
                // Data is the region parameter; its grandparent is the array that holds the
                // sibling entries, so inserting at the child index places the new entry before the
                // selected one.
                parameter.Parent.Parent.Insert(childIndex);
                Refresh();
                this.m_Parameter.ArrayCountChanged += Parameter_ArrayCountChanged;

                // The old control was discarded by Refresh, so keeping a reference to it would
                // point at a tile that is no longer shown.
                m_SelectedTriggerNode = null;
            }
        }

        /// <summary>
        /// The Add below option allows the user to add a new element below this element in the tree
        /// The functionality is to add the new element after the selected node
        /// In order to achieve this, we need to find the parent node and remove all the elements from this
        /// parent node starting from the position where the insert needs to take place.
        /// Then perform insert into the parent node and insert the collected elements after the position where
        /// the insertion has taken place
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AddRegionBelow_Click(object sender, MouseButtonEventArgs e)
        {
            if (sender != null)
            {
                TriggerPointsControl node = sender as TriggerPointsControl;
                int nRow = node.Row;
                int nColumn = node.Column;

                // When collapsed in tuning mode the grid shows only the region layer in display
                // column 0, so the real layer index must be used for the lookup.
                if (this.m_IsTuningMode && !m_Expanded)
                    nColumn = this.m_NumOfColumns;

                //this is the layer of nodes that are direct children of the trigger
                //Normally, the index of the node will be one less than the index of
                //the node at the root level, as there will be an extra margin
                //but if the node is to the right of any other node that has children
                //then the child index and the current index will differ 
                int childIndex = nRow;
                // A region tile stands for its trigger structure, so the array is edited at the
                // structure's position.
                TriggerNode triggerNode = (m_TriggerNodeList[nColumn])[nRow];
                if (nColumn == this.m_NumOfColumns)
                    triggerNode = triggerNode.ParentNode;
                TriggerNode ParentNode = triggerNode.ParentNode;

                //in case the current node is the root then we wont have the parent node 
                //so check if its not null before finding the child index
                if (ParentNode != null)
                {
                    childIndex = ParentNode.ChildNodes.IndexOf(triggerNode);
                }

                Parameter parameter = (m_TriggerNodeList[nColumn])[nRow].Data;

                this.m_Parameter.ArrayCountChanged -= Parameter_ArrayCountChanged;
                // childIndex + 1 places the new entry directly after the selected one.
                parameter.Parent.Parent.Insert(childIndex + 1);
                Refresh();
                this.m_Parameter.ArrayCountChanged += Parameter_ArrayCountChanged;

                m_SelectedTriggerNode = null;
            }
        }

        /// <summary>
        /// The Remove button performs the remove operation from the selected node from the UX
        /// and also deletes the data from the parameter that corresponds to the selected node
        /// In order to delete the data from the parameter, we need to find the parent node and call
        /// the remove all functionality.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RemoveButton_Click(object sender, MouseButtonEventArgs e)
        {
            if (sender != null)
            {
                TriggerPointsControl node = sender as TriggerPointsControl;
                int nRow = node.Row;
                int nColumn = node.Column;

                // When collapsed in tuning mode the grid shows only the region layer in display
                // column 0, so the real layer index must be used for the lookup.
                if (this.m_IsTuningMode && !m_Expanded)
                    nColumn = this.m_NumOfColumns;

                //this is the layer of nodes that are direct children of the trigger
                //Normally, the index of the node will be one less than the index of
                //the node at the root level, as there will be an extra margin
                //but if the node is to the right of any other node that has children
                //then the child index and the current index will differ 
                int childIndex = nRow;
                // A region tile stands for its trigger structure, so the array is edited at the
                // structure's position.
                TriggerNode triggerNode = (m_TriggerNodeList[nColumn])[nRow];
                if (nColumn == this.m_NumOfColumns)
                    triggerNode = triggerNode.ParentNode;
                TriggerNode ParentNode = triggerNode.ParentNode;

                //in case the current node is the root then we wont have the parent node 
                //so check if its not null before finding the child index
                if (ParentNode != null)
                {
                    childIndex = ParentNode.ChildNodes.IndexOf(triggerNode);
                }

                Parameter parameter = (m_TriggerNodeList[nColumn])[nRow].Data;
                this.m_Parameter.ArrayCountChanged -= Parameter_ArrayCountChanged;
                // Removing at the child index deletes the selected entry from the data; the view
                // is then rebuilt from the parameter tree.
                parameter.Parent.Parent.RemoveAt(childIndex);
                Refresh();

                // Reattached only after Refresh so that the removal itself causes no extra
                // rebuild.
                this.m_Parameter.ArrayCountChanged += Parameter_ArrayCountChanged;
                m_SelectedTriggerNode = null;
            }
        }

        /// <summary>
        /// The "Selected" method.
        /// This event is raised when a trigger point is selected
        /// 
        /// all the trigger point are handled in just one event
        /// rearrange the columns of the trigger points according to the indices
        /// now access the pairs using the indexes like
        /// --[0][0]
        ///    [0][1]
        ///    
        /// --[1][0]
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TriggerPointsGrid_SelectionClick(object sender, RoutedEventArgs e)
        {
            // In tuning mode a click on a region tile goes through SelectRegion, which also raises
            // RegionSelected.
            if (!(sender as TriggerPointsControl).IsTriggerRegion && this.m_IsTuningMode)
            {
                //In the tuning mode we disable the perwindow parameter region selection
                //and we only allow the user to select perwindow parameters
                SelectRegion((sender as TriggerPointsControl).Row);
                return;
            }

            if (this.m_SelectedTriggerNode != null)
            {
                this.m_SelectedTriggerNode.Highlight = false;
            }

            m_SelectedTriggerNode = sender as TriggerPointsControl;
            // Highlight moves from the previous tile to this one, so at most one tile is
            // highlighted at a time.
            m_SelectedTriggerNode.Highlight = true;

            int row = m_SelectedTriggerNode.Row;
            int column = m_SelectedTriggerNode.Column;

            // When collapsed in tuning mode the grid shows only the region layer in display column
            // 0, so the real layer index must be used for the lookup.
            if (this.m_IsTuningMode && !m_Expanded)
                column = this.m_NumOfColumns;

            if (ButtonClicked != null)
            {
                Parameter parameter = null;
                if (this.m_TriggerNodeList[column][row].StartAndEndPoints != null)
                {
                    if (!m_IsTuningMode)
                        parameter = this.m_TriggerNodeList[column][row].StartAndEndPoints;
                }
                else
                {
                    parameter = this.m_TriggerNodeList[column][row].Data;
                }

                this.ButtonClicked(this, parameter);
            }
        }

        /// <summary>
        /// This function will be called when a trigger point is double clicked
        /// This displays a editable table of trigger points that are editable
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TriggerPointsGrid_DoubleClick(object sender, MouseButtonEventArgs e)
        {
            // Editing values is only offered in tuning mode and only on tiles that carry trigger
            // points.
            if (sender != null && this.IsTuningMode)
            {
                TriggerPointsControl node = sender as TriggerPointsControl;
                if (node.IsTriggerRegion)
                {
                    int row = node.Row;
                    int column = node.Column;
                    // Assumes the double click was preceded by a selection click, since the node
                    // recorded for the close handler is the selected one.
                    TriggerPointsValueEditorControl control = new TriggerPointsValueEditorControl(m_TriggerNodeList[column][row].GetTriggerPoints());
                    this.m_DoubleClickedTriggerNode = m_SelectedTriggerNode;

                    Popup pop = new Popup();
                    // The popup is newly created, so these detach calls have nothing to remove;
                    // each handler ends up attached once.
                    pop.Initialized -= Popup_Initialized;
                    pop.Initialized += Popup_Initialized;
                    pop.Closed -= Popup_Closed;
                    pop.Closed += Popup_Closed;
                    pop.MouseLeave -= Popup_MouseLeave;
                    pop.MouseLeave += Popup_MouseLeave;
                    Point absolutePoint = this.PointToScreen(Mouse.GetPosition(this));
                    pop.Placement = PlacementMode.AbsolutePoint;
                    pop.Child = control;

                    //These dimensions work well with DRC gain
                    pop.Width = (double)this.FindResource("PopupWidth");
                    pop.Height = (double)this.FindResource("PopupHeight");
                    // Centres the 270 by 200 popup on the mouse; for a click at screen point (800,
                    // 600) the offsets are (665, 500).
                    pop.HorizontalOffset = absolutePoint.X - (pop.Width / 2);
                    pop.VerticalOffset = absolutePoint.Y - (pop.Height / 2);

                    pop.AllowsTransparency = true;
                    pop.PopupAnimation = PopupAnimation.Fade;
                    // The popup stays open until the mouse leaves it, at which point StaysOpen is
                    // cleared and the next outside click closes it.
                    pop.StaysOpen = true;
                    pop.IsOpen = true;
                }
            }
        }

        private void Popup_MouseLeave(object sender, MouseEventArgs e)
        {
            (sender as Popup).StaysOpen = false;
        }

        private void Popup_Closed(object sender, EventArgs e)
        {
            try
            {
                // Restores the opacity that Popup_Initialized lowered to 0.3 while the popup was
                // open.
                Window.GetWindow(this).Opacity = 1.0;

                if (m_DoubleClickedTriggerNode != null)
                {
                    int row = m_DoubleClickedTriggerNode.Row;
                    int column = m_DoubleClickedTriggerNode.Column;
                    // Reads the tile back from the grid rather than from the stored control, since
                    // the grid may have been rebuilt while the popup was open.
                    TriggerPointsControl node = (((StackPanel)TriggerPointsGrid.Children[column]).Children)[row] as TriggerPointsControl;

                    if (node != null)
                    {
                        // Refreshes the label so edits made in the popup show without a full
                        // rebuild.
                        node.DisplayString = m_TriggerNodeList[column][row].TriggerDisplayName;
                    }
                }
            }
            catch (Exception ex)
            {
                System.Windows.MessageBox.Show(ex.Message);
            }
        }

        private void Popup_Initialized(object sender, EventArgs e)
        {
            Window.GetWindow(this).Opacity = 0.3;
        }

        private void DataWindow_Closing(object sender, CancelEventArgs e)
        {
            Window.GetWindow(this).Opacity = 1.0;
        }

        private void buttonExpand_Click(object sender, RoutedEventArgs e)
        {
            // Toggles between showing only the region layer and showing every layer; the icon
            // switches to match.
            m_Expanded = !m_Expanded;
            if (m_Expanded)
            {
                imageExpand.Source = GetImage(m_CollapseImage).Source;
                RefreshColumns(true);
                UpdateGrids(true);
            }
            else
            {
                imageExpand.Source = GetImage(m_ExpandImage).Source;
                RefreshColumns(false);
                UpdateGrids(false);
            }
        }

        private void HorizontalScrollViewers_ScrollChanged( object sender, ScrollChangedEventArgs e)
        {
            // The title row hides its scrollbar and follows the main grid's horizontal offset, so
            // column headers stay aligned with their columns.
            if (this.TriggerPointsScrollViewer == sender)
            {
                this.TitleGridScrollViewer.ScrollToHorizontalOffset(e.HorizontalOffset);
            }
        }

        private void Parameter_ArrayCountChanged( object sender, Parameter parameter, int index, bool add)
        {
            // Only changes in trees that contain a trigger cause a rebuild, and clients can turn
            // this off through IsSubscribedToArrayCountChangedEvent.
            if (true == parameter?.HasTriggerInTree && this.IsSubscribedToArrayCountChangedEvent == true)
            {
                this.Refresh();
            }
            return;
        }

        private void Parameter_ValueChanged(object sender, Parameter parameter)
        {

            // Refresh builds the node list only for a core parameter; until one has been shown
            // there is no tile to update.
            if (parameter != null && this.m_TriggerNodeList != null)
            {
                //Instead of refreshing the whole tuning menu, only the trigger point
                //that has changed is refreshed.
                Application.Current.Dispatcher.Invoke((System.Action)(() =>
                {
                    int rowIndex = -1;
                    int columnIndex = -1;

                    foreach (List<TriggerNode> list in this.m_TriggerNodeList)
                    {
                        // Stops the outer loop at the first match; the inner break only leaves the
                        // current layer.
                        if (rowIndex != -1 && columnIndex != -1)
                            break;

                        foreach (TriggerNode node in list)
                        {
                            if (node.StartAndEndPoints != null)
                            {
                                // A change to an element inside a trigger is matched through its
                                // parent's path, and a change to the trigger itself through its
                                // own path.
                                if (parameter.Parent.IsTrigger && node.StartAndEndPoints.Path == parameter.Parent.Path)
                                {
                                    rowIndex = list.IndexOf(node);
                                    columnIndex = this.m_TriggerNodeList.IndexOf(list);
                                    break;
                                }
                                else if (parameter.IsTrigger && node.StartAndEndPoints.Path == parameter.Path)
                                {
                                    rowIndex = list.IndexOf(node);
                                    columnIndex = this.m_TriggerNodeList.IndexOf(list);
                                    break;
                                }
                            }
                        }
                    }

                    TriggerPointsControl control = null;            
                    // The indices are checked against the live grid, because a collapsed view has
                    // fewer stack panels than layers.
                    if ( columnIndex >= 0 && rowIndex >= 0 && columnIndex < this.TriggerPointsGrid.Children.Count)
                        {
                        StackPanel stackPanel = this.TriggerPointsGrid.Children[columnIndex] as StackPanel;
                        if (stackPanel != null && rowIndex < stackPanel.Children.Count)
                        {
                            control = stackPanel.Children[rowIndex] as TriggerPointsControl;
                        }
                    }

                    if (control != null)
                    {
                        // When collapsed in tuning mode the grid columns do not line up with the
                        // layers, so the label is left unchanged.
                        if (m_Expanded || !m_IsTuningMode)
                            control.DisplayString = this.m_TriggerNodeList[columnIndex][rowIndex].TriggerDisplayName;

                        // Existing warnings are cleared and then recomputed for the whole grid by
                        // the sanity check below.
                        control.TriggerWarning = TriggerWarning.None;
                    }

                    this.PerformSanityCheckOnTriggerValues();

                }));
            }
        }

        /// <summary>
        /// This function will be called when a key is pressed on the trigger points control
        /// Ctrl+C remembers the parameter of the selected trigger point or region
        /// and Ctrl+V copies it onto the selected one.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TriggerPointsControl_KeyDown(object sender, KeyEventArgs e)
        {
            // Ctrl+C records the selected node's trigger points, or its region data when it has
            // none.
            if (e.Key == Key.C && (Keyboard.Modifiers & ModifierKeys.Control) == ModifierKeys.Control)
            {
                if (this.m_SelectedTriggerNode != null)
                {
                    int row = this.m_SelectedTriggerNode.Row;
                    int column = this.m_SelectedTriggerNode.Column;
                    // When collapsed in tuning mode display column 0 is the region layer.
                    if (this.m_IsTuningMode && !m_Expanded)
                        column = this.m_NumOfColumns;

                    m_SourceParameterForCopy = GetParameterForTriggerNode(this.m_TriggerNodeList[column][row]);
                }
            }
            else if (e.Key == Key.V && (Keyboard.Modifiers & ModifierKeys.Control) == ModifierKeys.Control)
            {
                if (this.m_SourceParameterForCopy != null)
                {
                    if (this.m_SelectedTriggerNode != null)
                    {
                        //get the parameter for the selected trigger node
                        int row = this.m_SelectedTriggerNode.Row;
                        int column = this.m_SelectedTriggerNode.Column;
                        if (this.m_IsTuningMode && !m_Expanded)
                            column = this.m_NumOfColumns;

                        Parameter destinationParameterForCopy = GetParameterForTriggerNode(this.m_TriggerNodeList[column][row]);

                        // Paste only happens between parameters of the same module and type; any
                        // mismatch is silently ignored.
                        if (destinationParameterForCopy?.Module.Name == this.m_SourceParameterForCopy.Module.Name)
                        {
                            string type;
                            type = destinationParameterForCopy?.TypeName;
                            if (type == this.m_SourceParameterForCopy.TypeName)
                            {
                                this.Cursor = Cursors.Wait;

                                //Force the parameter to not fire the ArrayCountChanged event while pasting elements
                                //since we are already refreshing the control here at the end of the copy operation
                                destinationParameterForCopy.BlockACCEvent = true;

                                // A trigger copy replaces the trigger's whole parent structure, so
                                // the destination is first given at least one control-variable
                                // entry to copy into.
                                if (this.m_SourceParameterForCopy.IsTrigger)
                                {
                                    //Check if the destination module has variable in its trigger list allocated
                                    //this is required since we are replacing the entire targetReferenceParent module
                                    //So even the variable that are added in the ZOOM block needs to be pasted
                                    //but since in this case the parameters are empty, before we copy all the elemnts we need to 
                                    //have one item in these hierarchy
                                    //Search for this pattern first -> index like PipelineData[].[].FaceDetect.trigger[]....
                                    //and insert a dummy and populate it
                                    foreach (Parameter streamNode in destinationParameterForCopy)
                                    {
                                        if (streamNode.IsTriggerData && streamNode.Count > 0 && streamNode[0].IsArray)
                                        {
                                            //check if the node doesnt have a variable trigger list
                                            Parameter controlVariable = streamNode[0];
                                            // Inserting and then setting the count to MinCount
                                            // gives an empty list its first entry and trims the
                                            // list back to the minimum.
                                            controlVariable.Insert(0);
                                            controlVariable.Count = controlVariable.MinCount;
                                        }
                                    }

                                    destinationParameterForCopy.Parent.CopyFrom(this.m_SourceParameterForCopy.Parent, true, false);
                                }
                                else if (this.m_SourceParameterForCopy.IsTriggerRegion)
                                {
                                    destinationParameterForCopy.CopyFrom(this.m_SourceParameterForCopy, true, false);
                                }

                                // Restored before Refresh so that later array changes raise events
                                // again; an exception during the copy would leave it blocked.
                                destinationParameterForCopy.BlockACCEvent = false;

                                //Refresh after copy since we have blocked the ACC event on the destination
                                Refresh();

                                this.Cursor = null;
                            }
                        }
                    }
                }
            }


        }

        /// <summary>
        /// overall this is the first function called in the editor
        /// after the editor is created.
        /// this handles the overall flow
        /// No need to parse Reference parameter because the Reference
        /// struct contains everything under the main triggers, hence access the
        /// main trigger parameter directly.
        /// </summary>
        public void Refresh()
        {
            try
            {
                // Runs on the UI thread, so Refresh can be called from any thread; any error is
                // shown in a message box instead of being thrown.
                Application.Current.Dispatcher.Invoke((System.Action)(() =>
                {
                    if (this.m_Parameter != null && this.m_Parameter.IsCoreParameter)
                    {
                        // A new list is built on every refresh, so controls and node indices from
                        // earlier builds become stale.
                        this.m_TriggerNodeList = new List<List<TriggerNode>>();

                        InitializeTriggerNodeList();
                        // Parsing starts from the first element of the root parameter.
                        ParseTriggerData(this.m_Parameter[0]);

                        //If the tuning mode is not set, we display the regions and trigger points in expanded form as default
                        //the client can shrink it by setting tuning mode to true
                        if (IsExpandedViewToBeEnabled())
                            UpdateGrids(true);
                        else
                            UpdateGrids(false);
                    }

                }));
            }
            catch (Exception ex)
            {
                System.Windows.MessageBox.Show(ex.Message);
            }
        }

        private bool IsExpandedViewToBeEnabled()
        {
            bool enable = false;
            // Everything is shown outside tuning mode, and in tuning mode only when expanded.
            if (!m_IsTuningMode || (m_Expanded && m_IsTuningMode))
            {
                enable = true;
            }

            return enable;
        }

        private void RefreshColumns(bool expand)
        {
            //clear any existing elements in the title grid and on
            //trigger points grid
            this.TitleGrid.ColumnDefinitions.Clear();
            this.TitleGrid.Children.Clear();
            this.TriggerPointsGrid.Children.Clear();
            this.TriggerPointsGrid.ColumnDefinitions.Clear();

            //regions always create hexagonal shaped button
            int colWidth = (int)this.TriggerPointsEditorWindow.FindResource("TriggerPointsWidth");
            // The loop bound is inclusive: N layers plus the region layer give N + 1 columns,
            // while collapsing leaves one column.
            int loopLength = this.m_NumOfColumns;

            //In tuning mode we can contract the expanded elements to arrive at a single row
            //of regions aligning to widths of 90
            if (!expand)
            {
                loopLength = 0;
                colWidth = (int)this.TriggerPointsEditorWindow.FindResource("TriggerPointsWidthExpand");
            }

            // Each grid column gets one stack panel, and PopulateTriggerPointsGrid reaches it by
            // the column index.
            for (int nColumn = 0; nColumn <= loopLength; nColumn++)
            {
                ColumnDefinition col = new ColumnDefinition();
                col.Width = new GridLength(colWidth);
                this.TriggerPointsGrid.ColumnDefinitions.Add(col);

                ColumnDefinition titleCol = new ColumnDefinition();
                titleCol.Width = new GridLength(colWidth);
                this.TitleGrid.ColumnDefinitions.Add(titleCol);

                StackPanel grid = new StackPanel();
                Grid.SetRow(grid, 0);
                Grid.SetColumn(grid, nColumn);
                grid.Children.Clear();
                this.TriggerPointsGrid.Children.Add(grid);
            }
        }

        /// <summary>
        /// each element of the outer list element contains the startandendpoint and the regions
        /// here there is only one column/element in the the outer list.
        /// each element represents one column in the trigger points editor window
        /// each column represents one layer of trigger points.
        /// </summary>
        private void InitializeTriggerNodeList()
        {
            // One list per control-variable layer plus one for the regions, matching the inclusive
            // bound in RefreshColumns.
            for (int nColumn = 0; nColumn <= this.m_NumOfColumns; nColumn++)
            {
                List<TriggerNode> childNodes = new List<TriggerNode>();
                m_TriggerNodeList.Add(childNodes);
            }
        }

        /// <summary>
        /// update the last refreshed information onto the grids for titles and nodes 
        /// </summary>
        /// <param name="expand"></param>
        private void UpdateGrids(bool expand)
        {
            ClearGrids();
            PopulateGrids(expand);
        }

        /// <summary>
        /// clears the column tiles and trigger points grids
        /// </summary>
        private void ClearGrids()
        {
            // Assumes every child of the grid is a StackPanel, which RefreshColumns guarantees.
            foreach (StackPanel sp in TriggerPointsGrid.Children)
            {
                sp.Children.Clear();
            }
        }

        /// <summary>
        /// populate the title grid and the trigger points grid
        /// </summary>
        /// <param name="expand"></param>
        private void PopulateGrids(bool expand)
        {
            if (this.m_Parameter != null && this.m_Parameter.IsCoreParameter)
            {
                PopulateTitleGrid(expand);
                PopulateTriggerPointsGrid(expand);
            }
        }

        /// <summary>
        /// Callback for a title's ControlMethodSelectionChanged; it rebuilds the tiles in the
        /// current layout.
        /// </summary>
        private void PopulateTriggerPointsGrid()
        {
            bool expand = IsExpandedViewToBeEnabled();

            PopulateTriggerPointsGrid(expand);
        }

        /// <summary>
        /// populate the trigger points grid.
        /// each control represents one trigger point(one number of trigger startandenpoint/region button)
        /// and they are added to the stackpanel of each column in the trigger point editor window.
        /// </summary>
        private void PopulateTriggerPointsGrid(bool expand)
        {
            // Regions are numbered from 1 in display order; after the loop this counter is one
            // more than the number of regions.
            int regionCount = 1;
            int nColumn = 0;
            int triggerStartIndex = 0;
            int height = (int)this.TriggerPointsGrid.Resources["TriggerPointsControlHeight"];

            //If the tuning mode is set, we display the expanded trigger points only if the left panel is expanded
            //We don't display the regions at all in this case
            if (!expand)
            {
                // When collapsed, only the region layer is drawn, into display column 0.
                triggerStartIndex = this.m_NumOfColumns;
            }

            for ( int i = triggerStartIndex; i <= m_NumOfColumns; i++)
            {
                // nColumn is the display column and i the layer, and the two differ only when the
                // view is collapsed.
                StackPanel sp = (this.TriggerPointsGrid.Children[nColumn] as StackPanel);
                sp.Children.Clear();

                for (int nRow = 0; nRow < this.m_TriggerNodeList[i].Count; nRow++)
                {
                    TriggerPointsControl control = AddTriggerPointsControl();
                    control.Row = nRow;
                    control.Column = nColumn;
                    this.m_TriggerNodeList[i][nRow].Control = control as TriggerPointsControl;

                    //If the node doesn't contain startandendpoint information then it is a region node
                    if (this.m_TriggerNodeList[i][nRow].StartAndEndPoints != null)
                    {
                        control.DisplayString = m_TriggerNodeList[i][nRow].TriggerDisplayName;

                        if (IsTuningMode)
                            control.ToolTip = "Double click to edit";
                    }
                    else
                        control.IsTriggerRegion = false;

                    // In the root layer a tile counts as an only child when it is the single node
                    // in that layer.
                    if (i != 0)
                        control.IsOnlyChild = m_TriggerNodeList[i][nRow].IsOnlyChild;
                    else if (1 == m_TriggerNodeList[i].Count)
                        control.IsOnlyChild = true;

                    //The last layer is the one that has region information, we show region tiles in this layer
                    if (i == m_NumOfColumns)
                    {
                        control.DisplayString = "Region " + regionCount;

                        if (m_TriggerNodeList[i][nRow].Data != null && IsTuningMode)
                        {
                            //the tooltip displays the entire dump of the block
                            TextBlock tip = new TextBlock();
                            tip.FontFamily = new FontFamily("Courier New");
                            tip.Text = m_TriggerNodeList[i][nRow].Data.TooltipText;

                            control.ToolTip = tip;
                        }

                        regionCount++;
                    }

                    //nodeCount represents number of rows at each layer
                    //if there are 2 start and end pairs, then each region will contain 3 nodes
                    //if there are 3 start and end pairs, then each region will contain 4 nodes
                    //all regions will on the last layer will be filled with data
                    //trigger points layers other than the last layer
                    //may not fill its row with data.
                    //so in order to have some structure for trigger points
                    int nodeCount = m_TriggerNodeList[i][nRow].ChildrenCount;

                    // Each tile is as tall as the number of regions under it, so tiles line up
                    // with the region rows; a node spanning 3 regions is 66 pixels tall.
                    control.Height = nodeCount * height;

                    sp.Children.Add(control);
                }

                nColumn++;
            }

            this.PerformSanityCheckOnTriggerValues();
            int count = regionCount - 1;
            // The grid height equals the number of regions times the row height; for example 4
            // regions give 88 pixels.
            this.TriggerPointsGrid.Height = (double)height * count;
            this.m_nButtonCount = 0;
        }

        private void PopulateTitleGrid(bool expand)
        {
            //Remove the previous event handlers
            foreach (TitleGridControl control in TitleGrid.Children)
            {
                // Handlers are removed before the title controls are discarded, so old titles
                // cannot trigger a rebuild.
                control.ControlMethodSelectionChanged -= PopulateTriggerPointsGrid;
            }

            TitleGrid.Children.Clear();

            // When collapsed, only the region layer's title is shown, in display column 0.
            int titleStartIndex = 0;
            if (!expand)
                titleStartIndex = this.m_NumOfColumns;

            for (int nColumn = titleStartIndex; nColumn <= m_NumOfColumns; nColumn++)
            {
                // Each title is built from the first node of its layer, so every layer must
                // contain at least one node.
                TitleGridControl title = new TitleGridControl(m_TriggerNodeList[nColumn][0].StartAndEndPoints);

                Grid.SetRow(title, 0);
                Grid.SetColumn(title, nColumn - titleStartIndex);

                title.ControlMethodSelectionChanged += PopulateTriggerPointsGrid;

                TitleGrid.Children.Add(title);

                m_nTextBlockCount++;
            }
            this.m_nTextBlockCount = 0;
        }

        /// <summary>
        /// No need to parse Reference parameter because the Reference
        /// struct contains everything under the main triggers, hence access the
        /// main trigger parameter directly.
        /// </summary>
        /// <param name="Param"></param>
        private void ParseTriggerData(Parameter Param)
        {
            ParseTriggerData(Param, 0, null);
        }

        /// <summary>
        /// Parse Trigger data and create a list. 
        /// this list is used to get the Trigger points of trigger structures
        /// and startandendpoints in the trigger struct
        /// </summary>
        /// <param name="Param"></param>
        /// <param name="nColumn"></param>
        /// <param name="ParentNode"></param>
        private void ParseTriggerData(Parameter Param, int nColumn, TriggerNode ParentNode)
        {
            if (Param != null)
            {
                if (Param.IsArray)
                {
                    foreach (Parameter param in Param)
                    {
                        ParseTriggerData(param, nColumn, ParentNode);
                    }
                }
                else
                {
                    // A trigger structure becomes one node in the current layer, and its contents
                    // are parsed one layer deeper with that node as their parent.
                    if (Param.IsTriggerStructure)           //we bypass the struct of triggers and get its elements
                    {                                       //if child trigger struct parameters are found enter the if
                        TriggerNode node = new TriggerNode();
                        foreach (Parameter param in Param)
                        {
                            ParseTriggerData(param, nColumn + 1, node);
                        }
                        // The node is added to the layer list only after its children have been
                        // parsed, so the parent comes after its descendants in parse order, while
                        // rows stay in source order within each layer.
                        node.ParentNode = ParentNode;

                        if (ParentNode != null)
                            ParentNode.Add(node);

                        m_TriggerNodeList[nColumn].Add(node);
                    }
                    else if (Param.IsTrigger)                 //each trigger contains start and end points of the control variable
                    {                                           //if its a trigger(i.e sensor gain) enter the if and get startendpoint
                        // A trigger directly inside a structure supplies that structure's trigger
                        // points; a trigger with no enclosing structure is ignored.
                        if (ParentNode != null)
                            ParentNode.StartAndEndPoints = Param;
                    }
                    else if (Param.IsTriggerRegion)         //each region is added to the last layer
                    {
                        TriggerNode region = new TriggerNode();
                        region.ParentNode = ParentNode;
                        region.Data = Param;
                        ParentNode.Add(region);
                        // Regions always go to the last layer, whatever their nesting depth.
                        m_TriggerNodeList[m_NumOfColumns].Add(region);
                        ParentNode.Data = Param;
                    }
                    else if (Param.IsTriggerData)           //each region struct contains one or many other struct to be displayed
                    {                                       //as its Children
                        ParentNode.Data = Param;
                        foreach (Parameter param in Param)
                        {
                            ParseTriggerData(param, nColumn, ParentNode);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// triggers are of two types with respect to trigger editor
        /// the triggers under trigger structure contains the trigger data
        /// which has to be shown in the trigger editor
        /// the triggers which are directly under the selected parameter having
        /// start and end points will be ignored in the trigger editor for display purpose
        /// as their values are shown in the title grid
        /// hence this function calculates the total number of columns and title grids 
        /// depending on the number of triggers with startandendpoint param
        /// </summary>
        /// <param name="Param"></param>
        private void CalculateNumOfColumns(Parameter Param)
        {
            if (Param != null)
            {
                if (Param.IsTrigger)
                {
                    // Counted by distinct name, so the same variable repeated under several
                    // structures adds only one column.
                    if (m_ControlVariables.Find(x => x == Param.Name) == null)
                    {
                        m_NumOfColumns++;
                        m_ControlVariables.Add(Param.Name);
                    }
                }

                // Recurses into every child, so a trigger anywhere in the tree can add a column.
                foreach (Parameter child in Param)
                {
                    CalculateNumOfColumns(child);
                }
            }
        }

        /// <summary>
        /// If 2 or more start and end points pairs are the same then there will
        /// be duplication of trigger points.
        /// hence need to change the width of trigger points depending on duplication
        /// </summary>
        private void PerformSanityCheckOnTriggerValues()
        {
            //In auto mode, the trigger points will show expanded while we trituate the knob inputs
            //we dont want to see these overlaps and warnings, so blocking it in those windows
            if (!m_IsTuningMode || (m_IsTuningMode && m_Expanded))
            {
                // The sanity check covers every layer and marks tiles in TriggerPointsGrid.
                TriggerPointsSanityCheck check = new TriggerPointsSanityCheck(m_TriggerNodeList, TriggerPointsGrid);
                check.PerformSanityCheck();
            }
        }

        /// <summary>
        /// include new trigger node every time the parameter index find a new trigger start and endpoint
        /// </summary>
        private TriggerPointsControl AddTriggerPointsControl()
        {
            TriggerPointsControl control = new TriggerPointsControl();
            // Names and default labels come from a counter that PopulateTriggerPointsGrid resets
            // after each build, so they are unique only within one build.
            control.Name = "TriggerPointsControl" + m_nButtonCount;
            control.DisplayString = "TriggerPointsControl" + m_nButtonCount;
            control.SelectionClick += TriggerPointsGrid_SelectionClick;
            control.DoubleClick += TriggerPointsGrid_DoubleClick;
            control.RemoveNodeClick += RemoveButton_Click;
            control.AddRegionAboveClick += AddRegionAbove_Click;
            control.AddRegionBelowClick += AddRegionBelow_Click;
            control.KeyDown += TriggerPointsControl_KeyDown;
            m_nButtonCount++;
            return control;
        }

        private Parameter GetParameterForTriggerNode(TriggerNode node)
        {
            Parameter triggerNodeParameter = null;

            if (node != null)
            {
                // Prefers the trigger points and falls back to region data; returns null for a
                // null node.
                triggerNodeParameter = node.StartAndEndPoints;

                if (triggerNodeParameter == null)
                    triggerNodeParameter = node.Data;
            }

            return triggerNodeParameter;
        }

        private System.Windows.Controls.Image GetImage(string name)
        {
            Assembly a = Assembly.GetExecutingAssembly();
            BitmapImage bitmap = new BitmapImage();

            Image image = new Image();

            bitmap.BeginInit();
            // Returns a null stream when no embedded resource has this name.
            bitmap.StreamSource = a.GetManifestResourceStream("RalnoZa.Resources." + name);
            bitmap.EndInit();
            image.Source = bitmap;

            return image;
        }
    }
}
