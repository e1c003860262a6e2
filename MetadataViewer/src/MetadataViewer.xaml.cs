/*
 * Builds a WPF user control that shows an IMetadata object as docked tabs: a data tree tab, one
 * generated tab per MetadataDisplay, and an Annotations tab when the "AWB Info" display holds a
 * chart. Assigning Metadata drives all of it: the dock is cleared, GenerateDisplay walks each
 * display's object tree, and AddPanel, AddGrid and AddRow recurse into leaf builders (AddValue,
 * AddCheck, AddChart, AddCCTColorMap). Every built control is placed through AddToParent, which
 * grows WPF Grid column and row definitions as cells arrive. Charts are filled by AddLine, which
 * picks a renderer for each special line kind or plots ordinary points through AddPoint. The
 * current metadata is kept in m_metadata, which the chart builders and the export handlers read
 * after the setter has stored it. SelectTab and GetControl let callers find tabs by title and
 * controls by their TagInfo title or title label.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using Microsoft.Win32;

namespace RalnoZa
{
    public partial class MetadataViewer : System.Windows.Controls.UserControl
    {
        /// <summary>
        /// Stays null until a value is assigned through Metadata; Export_MouseDown does nothing
        /// while it is null, and AddGrayZone reads it without a null check.
        /// </summary>
        private IMetadata m_metadata;
        /// <summary>
        /// One tree instance per viewer; each Metadata assignment re-docks this same object and
        /// only swaps its Metadata, so the tree is never recreated.
        /// </summary>
        private MetadataTreeView m_dataTree;

        /// <summary>
        /// Nothing is docked here; the dock stays empty until Metadata is assigned, and the version
        /// and validation labels keep whatever the XAML gives them.
        /// </summary>
        public MetadataViewer()
        {
            InitializeComponent();
            m_metadata = null;
            m_dataTree = new MetadataTreeView();
        }

        /// <summary>
        /// The tree must exist before Metadata is assigned, because the setter docks m_dataTree and
        /// sets its Metadata; swapping these two statements would make the setter dereference a
        /// null tree.
        /// </summary>
        public MetadataViewer(IMetadata metadata)
        {
            InitializeComponent();

            m_dataTree = new MetadataTreeView();
            Metadata = metadata;
        }

        /// <summary>
        /// The setter rebuilds the whole view on every assignment, including a repeat of the same
        /// object, so assigning is costly and discards all generated tabs and any state in them.
        /// </summary>
        public IMetadata Metadata
        {
            get { return m_metadata; }
            set
            {
                // Closing every tab first keeps tabs from an earlier metadata object from piling
                // up; the Data tab is then added before any display tab, and it is added even when
                // the new value is null.
                Dock.CloseAll();

                Dock.Add("Data", m_dataTree, false, DockingManager.Location.Left, DockingManager.Location.Left);

                // m_metadata is stored before any display is generated, because builders reached
                // from GenerateDisplay (AddGrayZone and the misleading-colour branch of AddLine)
                // read m_metadata rather than taking it as an argument.
                m_metadata = value;
                // Keeps the Export button in step with the null guard in Export_MouseDown, so the
                // button is live only when there is something to export.
                Export.IsEnabled = m_metadata != null;
                m_dataTree.Metadata = value;

                // Holds the first ChartControl found in a display titled "AWB Info"; it stays null
                // when no such display or chart exists, and then no Annotations tab is made.
                ChartControl AWBChart = null;
                if(m_metadata != null)
                {
                    // A null or empty Displays array skips tab generation but still fills the
                    // version and validation labels below.
                    MetadataDisplay[] displays = m_metadata.Displays;

                    if(displays != null && displays.Length > 0)
                    {
                        foreach(MetadataDisplay display in displays)
                        {
                            QCTabItem item = new QCTabItem();
                            item.Header = display.Title;
                            item.Tag = new TagInfo(display.Title, MetadataDisplayObject.PanelTypes.Invalid);

                            // Each display gets its own element; GenerateDisplay catches
                            // exceptions per top-level child and shows them in a message box, so
                            // one bad child does not stop the tab from being added.
                            FrameworkElement element = GenerateDisplay(display);
                            Dock.Add(display.Title, element, false, DockingManager.Location.Left, DockingManager.Location.Left);

                            // Exact, case-sensitive title match; a display titled "AWB info" would
                            // not be searched for a chart.
                            if(display.Title == "AWB Info")
                            {
                                // The search looks only two levels down: direct visual children of
                                // the element and, for each child that is a Grid, that grid's
                                // direct Children. A chart nested deeper is not found. The loop
                                // condition stops once AWBChart is set, and the inner break leaves
                                // the current grid early.
                                for(int i = 0; i < VisualTreeHelper.GetChildrenCount(element) && AWBChart == null; ++i)
                                {
                                    DependencyObject child = VisualTreeHelper.GetChild(element, i);
                                    if(child is System.Windows.Controls.Grid)
                                    {
                                        foreach(UIElement childElement in ((System.Windows.Controls.Grid)child).Children)
                                        {
                                            if(childElement is ChartControl)
                                            {
                                                AWBChart = childElement as ChartControl;
                                                break;
                                            }
                                        }
                                    }
                                }
                            }
                        }

                        // The Annotations tab is added once, after all display tabs, and is bound
                        // to the single chart found above.
                        if(AWBChart != null)
                        {
                            ChartAnnotations annotations = new ChartAnnotations();
                            annotations.Chart = AWBChart;
                            Dock.Add("Annotations", annotations, false, DockingManager.Location.Left, DockingManager.Location.Left);
                        }
                    }

                    // Builds dotted version strings; for example Major 5, Minor 2 and Patch 1 give
                    // "5.2.1". The software version below follows the same pattern from the SW
                    // fields.
                    MetadataVersion.Content = "" + m_metadata.Major + "." + m_metadata.Minor + "." + m_metadata.Patch;
                    SoftwareVersion.Content = "" + m_metadata.SWMajor + "." + m_metadata.SWMinor + "." + m_metadata.SWPatch;
                    // The message is cleared only when Valid is true and Error is false; either
                    // flag failing shows the hint to export the diagnostic log, which the Export
                    // dialog offers as CSV only for the Spectra format.
                    if(m_metadata.Valid && !m_metadata.Error)
                    {
                        ValidationMessage.Content = "";
                    }
                    else
                    {
                        ValidationMessage.Content = "Validation failed.  Export Diagnostic Log to troubleshoot";
                    }
                }
                else
                {
                    // With no metadata all three labels are blanked, so nothing from an earlier
                    // object remains on screen.
                    MetadataVersion.Content = "";
                    SoftwareVersion.Content = "";
                    ValidationMessage.Content = "";
                }
            }
        }


        /// <summary>
        /// Returns true when the dock found and selected a tab with this exact title, false when
        /// Dock.SetSelection returned null.
        /// </summary>
        public bool SelectTab(string title)
        {
            return Dock.SetSelection(title) != null;
        }

        /// <summary>
        /// Finds the tab content by page title, then, when controlName is given, searches inside it
        /// depth-first. A missing page gives null without searching, because the private overload
        /// returns null for a null element. A null controlName returns the page itself.
        /// </summary>
        public FrameworkElement GetControl(string metadataPage, string controlName)
        {
            FrameworkElement page = Dock.Find(metadataPage);
            if(controlName != null)
            {
                page = GetControl(page, controlName);
            }
            return page;
        }

        /// <summary>
        /// Depth-first search for a control by title. An element matches when its Tag is a Label
        /// whose string Content equals the title, or a TagInfo whose Title equals it; the first
        /// match in child order wins and a matching element is not searched further. The search
        /// descends only through ContentControl.Content and Panel.Children, so expanders, scroll
        /// viewers and grids are all crossed.
        /// </summary>
        private FrameworkElement GetControl(FrameworkElement element, string title)
        {
            FrameworkElement control = null;

            if(element != null)
            {
                Panel panel = element as Panel;
                ContentControl contentControl = element as ContentControl;
                // Only grids built by AddGrid carry a Label in Tag. That label shows the
                // upper-cased title, so such grids match only the upper-cased form; with an
                // underlined title the Content is a TextBlock, the "as string" test yields null
                // and the grid is never matched by its label.
                Label elementLabel = element.Tag as Label;
                TagInfo tag = element.Tag as TagInfo;
                if(elementLabel != null && (elementLabel.Content as string == title))
                {
                    control = element;
                }
                else if(tag != null && tag.Title == title)
                {
                    control = element;
                }
                else if(contentControl != null)
                {
                    // Covers Expander and ScrollViewer wrappers made by AddPanel; content that is
                    // not a FrameworkElement becomes null and ends this branch with no match.
                    control = GetControl(contentControl.Content as FrameworkElement, title);
                }
                else if(panel != null)
                {
                    // Children are tried in insertion order, which is the order the builders added
                    // them, so for duplicate titles the earliest added control wins.
                    foreach(UIElement child in panel.Children)
                    {
                        control = GetControl(child as FrameworkElement, title);
                        if(control != null)
                        {
                            break;
                        }
                    }
                }
            }

            return control;
        }

        /// <summary>
        /// Adds a tree node for a group name only when no sibling already has that header, compared
        /// case-insensitively, so "Gains" and "GAINS" share one node. Every item in parentNodes
        /// must be a TreeViewItem with a string header; any other item makes the header test fail
        /// with a null reference.
        /// </summary>
        private void AddGroup(string group, ItemCollection parentNodes)
        {
            bool groupNotFound = true;
            foreach(object parent in parentNodes)
            {
                if(((parent as TreeViewItem).Header as string).ToLower() == group.ToLower())
                {
                    groupNotFound = false;
                    break;
                }
            }

            if(groupNotFound)
            {
                TreeViewItem header = new TreeViewItem();
                // FindResource throws when the key is missing from the resource scope, so the
                // "QTreeViewItemDark" style must be reachable from this control.
                header.Style = FindResource("QTreeViewItemDark") as System.Windows.Style;
                header.Header = group;
                header.Tag = group;
                parentNodes.Add(header);
            }
        }

        /// <summary>
        /// Adds one node for the structure and, under it, one node per distinct Group among its
        /// values; values whose Group is null add nothing, and repeated groups are merged by
        /// AddGroup.
        /// </summary>
        private void AddStructure(MetadataStructure structure, ItemCollection parentNodes)
        {
            TreeViewItem header = new TreeViewItem();
            header.Style = FindResource("QTreeViewItemDark") as System.Windows.Style;
            header.Header = structure.Name;
            parentNodes.Add(header);

            foreach(MetadataValue value in structure)
            {
                if(value.Group != null)
                {
                    AddGroup(value.Group, header.Items);
                }
            }
        }

        /// <summary>
        /// Adds a section node with one child node per structure, each built by AddStructure, so
        /// the tree runs section, structure, group.
        /// </summary>
        private void AddSection(MetadataObject section, ItemCollection parentNodes)
        {
            TreeViewItem header = new TreeViewItem();
            header.Style = FindResource("QTreeViewItemDark") as System.Windows.Style;
            header.Header = section.Name;
            parentNodes.Add(header);

            foreach(MetadataStructure structure in section)
            {
                AddStructure(structure, header.Items);
            }
        }

        /// <summary>
        /// Central placement routine used by every builder. The child is attached to a Panel's
        /// Children or set as a ContentControl's Content, and a Grid parent also gets column and
        /// row definitions. Column -1 means "stack vertically": the child goes into column 0 of a
        /// new row. Any other column places the child in that column with the given span on the
        /// current last row. height and heightType describe the new row and matter only in the
        /// stacking case.
        /// </summary>
        private void AddToParent(FrameworkElement parent, int column, int span, FrameworkElement child, double height = 0, GridUnitType heightType = GridUnitType.Auto)
        {
            if(parent != null)
            {
                Panel parentPanel = parent as Panel;
                ContentControl parentContent = parent as ContentControl;
                // A parent that is neither Panel nor ContentControl leaves the child unattached; a
                // null parent skips everything, which is how AddPanel builds top-level panels
                // without a container.
                if(parentPanel != null)
                {
                    parentPanel.Children.Add(child);
                    // The exact type is compared, so only a plain StackPanel (not a subclass) gets
                    // its children pinned to the top.
                    if(parentPanel.GetType() == typeof(StackPanel))
                    {
                        child.VerticalAlignment = System.Windows.VerticalAlignment.Top;
                    }
                }
                else if(parentContent != null)
                {
                    parentContent.Content = child;
                }

                // DebugWrite has an empty body, so this trace text is built and discarded.
                DebugWrite(parent.GetType().ToString() + " + " + child.GetType().ToString());

                if(parent is System.Windows.Controls.Grid)
                {
                    System.Windows.Controls.Grid grid = parent as System.Windows.Controls.Grid;
                    // Stacking mode makes sure at least one star column exists so the child can
                    // fill the width, then appends a row; the row is created after the child is
                    // attached, and the SetRow step below then picks this new last row.
                    if(column == -1)
                    {
                        if(grid.ColumnDefinitions.Count == 0)
                        {
                            AddGridColumn(grid, 1, GridUnitType.Star);
                        }
                        System.Windows.Controls.Grid.SetColumn(child, 0);

                        AddGridRow(grid, height, heightType);
                    }
                    else
                    {
                        // Make sure everything has either a column or span of at least 1.
                        if(span < 1)
                        {
                            // A span below 1 is treated as 1, so a zero or negative span from the
                            // display still occupies one column.
                            span = 1;
                        }

                        // Make sure there are enough columns.
                        while(grid.ColumnDefinitions.Count <= column + span)
                        {
                            // The loop stops once the column count exceeds column plus span, so it
                            // always leaves at least one column past the child. Example: column 2,
                            // span 1 on a grid with no columns adds Auto columns until there are
                            // 4.
                            AddGridColumn(grid);
                        }

                        System.Windows.Controls.Grid.SetColumn(child, column);
                        System.Windows.Controls.Grid.SetColumnSpan(child, span);

                        // AddGrid stores its title label in Tag; re-spanning it to all columns but
                        // the last after every cell keeps the title across the widening grid.
                        // Example: with 4 columns the label spans 3.
                        if(grid.Tag != null)
                        {
                            System.Windows.Controls.Grid.SetColumnSpan((grid.Tag as FrameworkElement), grid.ColumnDefinitions.Count - 1);
                        }
                    }

                    // Column-mode cells land on the current last row, so callers such as AddRow
                    // and AddArrayRow must add the row before placing cells. A grid with no row
                    // definitions leaves the child in the default row 0.
                    if(grid.RowDefinitions.Count > 0)
                    {
                        System.Windows.Controls.Grid.SetRow(child, grid.RowDefinitions.Count - 1);
                    }
                }
            }
        }

        private void DebugWrite(string str)
        {
        }

        /// <summary>
        /// Builds the WPF structure for one panel and returns the element that received the panel's
        /// children: usually a new Grid, the parent itself for a splitter child, or null when
        /// Condition is false. GenerateDisplay uses the return value as tab content; nested calls
        /// ignore it. The panel type selects a splitter grid, a scroll viewer, an expander, a
        /// plain, Resize or Fixed grid.
        /// </summary>
        private FrameworkElement AddPanel(FrameworkElement parent, int column, int span, MetadataPanel display)
        {
            // element is what children are added to; expander and grid are set only by the
            // branches that create them, and fill records whether the contrast background is used
            // so children pick light-background styling.
            FrameworkElement element = null;
            System.Windows.Controls.Expander expander = null;
            System.Windows.Controls.Grid grid = null;
            bool fill = false;

            if(display.Condition)
            {
                MetadataDisplayObject.PanelTypes type = display.PanelType;
                string title = display.Title;

                // We don't want to add expands in the middle, so ignore the title and type after the first.
                if(column > 0)
                {
                    // A panel placed past the first column of a row is forced to Fixed with no
                    // title, so expanders, splitters and scroll panels can only appear in column
                    // -1 or 0.
                    type = MetadataDisplayObject.PanelTypes.Fixed;
                    title = null;
                }

                // Open and Closed panels become expanders; a title on any other type also makes
                // one, unless the type is Splitter or Scroll, which are tested first.
                bool minType = (type == MetadataDisplayObject.PanelTypes.Closed) || (type == MetadataDisplayObject.PanelTypes.Open);

                // Is this a splitter panel child without a type.
                bool splitterChild = (display.Parent.Type == MetadataDisplayObject.NodeTypes.Panel) && (((MetadataPanel)display.Parent).PanelType == MetadataDisplayObject.PanelTypes.Splitter);

                // A splitter child's own children go straight into the splitter's Grid as new
                // rows, so no wrapper is built. Any type other than Closed shows the message, but
                // the child is still rendered.
                if(splitterChild)
                {
                    if(type != MetadataDisplayObject.PanelTypes.Closed)
                    {
                        Message.Show("Invalid Splitter Panel child panel. A Splitter Panel must contain exactly two child Panel's without a Type attribute.");
                    }
                    element = parent;
                }
                else if(type == MetadataDisplayObject.PanelTypes.Splitter)
                {
                    // Exactly two Panel children are required; the exception leaves this panel's
                    // grid already attached if AddToParent ran before, and GenerateDisplay catches
                    // it and shows the message.
                    if(display.Count != 2 || display[0].Type != MetadataDisplayObject.NodeTypes.Panel || display[1].Type != MetadataDisplayObject.NodeTypes.Panel)
                    {
                        throw new Exception("Splitter Panel must have exactly 2 child panel objects");
                    }
                    // The splitter is a Grid whose rows hold the first child, the GridSplitter and
                    // the second child in that order.
                    element = new System.Windows.Controls.Grid();
                    GridSplitter gridSplitter = new GridSplitter();
                    gridSplitter.Background = (SolidColorBrush)FindResource("Brush.ScrollBar.Dark.Border");
                    gridSplitter.HorizontalAlignment = HorizontalAlignment.Stretch;
                    // A fixed 5-pixel bar stretched across the width; it resizes rows because it
                    // sits in a row of its own.
                    gridSplitter.Height = 5;

                    // The TagInfo keeps the panel type so GetControl can find the splitter by
                    // title and AddChart can read the type of a chart's parent.
                    element.Tag = new TagInfo(display.Title, display.PanelType);
                    AddToParent(parent, column, span, (System.Windows.Controls.Grid)element);
                    // The order of these three calls sets the row order that the height
                    // assignments just below rely on: row 0 and row 2 share the space as star rows
                    // and row 1, the bar, is sized to its content. That holds when each child
                    // panel adds a single row.
                    AddPanel(element, -1, 1, (MetadataPanel)display[0]);
                    AddToParent(element, -1, 1, gridSplitter);
                    AddPanel(element, -1, 1, (MetadataPanel)display[1]);

                    ((System.Windows.Controls.Grid)element).RowDefinitions[0].Height = new GridLength(1, GridUnitType.Star);
                    ((System.Windows.Controls.Grid)element).RowDefinitions[1].Height = new GridLength(1, GridUnitType.Auto);
                    ((System.Windows.Controls.Grid)element).RowDefinitions[2].Height = new GridLength(1, GridUnitType.Star);
                }
                else if(type == MetadataDisplayObject.PanelTypes.Scroll)
                {
                    // The ScrollViewer is what joins the parent, while a Grid inside it receives
                    // the children; the SizeChanged handler lets charts in the grid narrow when
                    // the viewer narrows.
                    ScrollViewer scrollViewer = new ScrollViewer();
                    scrollViewer.Style = FindResource("QScrollViewerDark") as Style;

                    element = new System.Windows.Controls.Grid();
                    // Both scroll bars are always shown rather than appearing on demand, so the
                    // viewport width does not jump as content changes.
                    scrollViewer.SizeChanged += new SizeChangedEventHandler(Scroll_SizeChanged);
                    scrollViewer.VerticalScrollBarVisibility = ScrollBarVisibility.Visible;
                    scrollViewer.HorizontalScrollBarVisibility = ScrollBarVisibility.Visible;
                    element.Tag = new TagInfo(display.Title, display.PanelType);
                    // With a null parent (a top-level panel from GenerateDisplay) the viewer is
                    // not attached anywhere and the returned element is the inner grid.
                    AddToParent(parent, column, span, scrollViewer);
                    AddToParent(scrollViewer, -1, 1, element);
                }
                else if(minType || title != null)
                {
                    // The Expander wraps a Grid that receives the children; IsExpanded is set only
                    // at the end, after the children have been added.
                    element = new System.Windows.Controls.Grid();

                    expander = new System.Windows.Controls.Expander();
                    expander.Style = FindResource("QExpander") as Style;
                    // The header shows the title upper-cased, or stays empty for an untitled Open
                    // or Closed panel; the Tag keeps the unchanged title so GetControl finds the
                    // expander by it.
                    expander.Header = title != null ? title.ToUpper() : "";
                    expander.Tag = new TagInfo(display.Title, display.PanelType);

                    AddToParent(parent, column, span, expander);
                    AddToParent(expander, -1, 1, element);
                }
                else
                {
                    // Plain panels are a Grid; any defined Background is replaced by the one
                    // contrast brush, not by the requested colour, and fill turns on
                    // light-background styling for the children.
                    element = new System.Windows.Controls.Grid();

                    if(!display.Background.IsUndefined)
                    {
                        ((System.Windows.Controls.Grid)element).Background = (SolidColorBrush)FindResource("Brush.Panel.Contrast.Background");
                        fill = true;
                    }

                    // A Resize panel gets one star column and the contrast brush; AddChart sees
                    // PanelType Resize in this Tag and gives its charts star-height rows, so
                    // charts stretch with the panel.
                    if(type == MetadataDisplayObject.PanelTypes.Resize)
                    {
                        AddGridColumn((System.Windows.Controls.Grid)element, 1, GridUnitType.Star);
                        ((System.Windows.Controls.Grid)element).Background = (SolidColorBrush)FindResource("Brush.Panel.Contrast.Background");
                        element.Tag = new TagInfo(display.Title, display.PanelType);
                        AddToParent(parent, column, span, element, 0, GridUnitType.Auto);
                    }
                    else if(type == MetadataDisplayObject.PanelTypes.Fixed)
                    {
                        // Fixed panels nest three grids: titleGrid (an Auto and a star column)
                        // holds grid (contrast background), which holds element. Children go into
                        // element; fill is forced on so they use light styling.
                        grid = new System.Windows.Controls.Grid();
                        grid.Background = (SolidColorBrush)FindResource("Brush.Panel.Contrast.Background");
                        fill = true;

                        System.Windows.Controls.Grid titleGrid = new System.Windows.Controls.Grid();
                        AddGridColumn(titleGrid);
                        AddGridColumn(titleGrid, 1, GridUnitType.Star);

                        element.Tag = new TagInfo(display.Title, display.PanelType);
                        AddToParent(parent, column, span, titleGrid, 0, GridUnitType.Auto);
                        AddToParent(titleGrid, -1, 1, grid);
                        AddToParent(grid, -1, 1, element);

                        // parent now names the middle grid; after this branch parent is read only
                        // by the splitter-child height code, which a Fixed panel never reaches
                        // because splitter children take an earlier branch.
                        parent = grid;
                    }
                    else
                    {
                        // Any other type without a title is a bare Grid added as a new auto-height
                        // row of the parent.
                        AddToParent(parent, column, span, element, 0, GridUnitType.Auto);
                    }
                }

                // Splitter children were already built above, so the general child loop is skipped
                // for splitters.
                if(type != MetadataDisplayObject.PanelTypes.Splitter)
                {
                    // Each child is stacked in its own row of element (column -1). Grids get
                    // lightBackground from fill, so they and values use contrast colours on a
                    // contrast background.
                    foreach(MetadataDisplayObject child in display)
                    {
                        switch(child.Type)
                        {
                            case MetadataDisplayObject.NodeTypes.Panel:
                                AddPanel(element, -1, 1, (MetadataPanel)child);
                                break;
                            case MetadataDisplayObject.NodeTypes.Chart:
                                AddChart(element, -1, 1, (MetadataChart)child);
                                break;
                            case MetadataDisplayObject.NodeTypes.Grid:
                                AddGrid(element, -1, 1, (MetadataGrid)child, grid != null, fill);
                                break;
                            case MetadataDisplayObject.NodeTypes.Value:
                                AddValue(element, -1, 1, (MetadataDisplayValue)child, fill, false);
                                break;
                            case MetadataDisplayObject.NodeTypes.Check:
                                AddCheck(element, -1, 1, (MetadataCheck)child, fill);
                                break;
                            case MetadataDisplayObject.NodeTypes.CCTColorMap:
                                AddCCTColorMap(element, -1, 1, (MetadataCCTColorMap)child, fill);
                                break;
                            default:
                                // An unknown child type throws after earlier siblings were added;
                                // GenerateDisplay catches it, so the tab shows the part built so
                                // far.
                                throw new Exception("Panel has an invalid child object: " + child.Type);
                        }
                    }
                }

                // Height is applied only for splitter children; for other panels the Height value
                // is not used here.
                if(display.Height > 0)
                {
                    if(splitterChild)
                    {
                        // For a splitter child, parent is the splitter Grid, so this cast always
                        // succeeds.
                        System.Windows.Controls.Grid grid1 = (System.Windows.Controls.Grid)parent;

                        // Grid.GetRow reads the splitter grid's own row inside its container, not
                        // the row of this child within the splitter.
                        if(System.Windows.Controls.Grid.GetRow(grid1) == 0)
                        {
                            // The grid is raised to the height plus 50 only when it is smaller.
                            // Example: Height 200 and a grid Height of 180 make the grid 250 and
                            // row 0 200 pixels. An unset grid Height is NaN, the comparison is
                            // false and the grid height is left alone.
                            if(display.Height + 50 > grid1.Height)
                            {
                                grid1.Height = display.Height + 50;
                            }
                            grid1.RowDefinitions[0].Height = new GridLength(display.Height);
                        }
                        else
                        {
                            // Here element is the splitter grid itself, since a splitter child's
                            // element is its parent, so the whole splitter takes this height.
                            element.Height = display.Height;
                        }
                    }
                }

                if(expander != null)
                {
                    // Only Open starts expanded; Closed panels and titled panels of other types
                    // start collapsed.
                    expander.IsExpanded = type == MetadataDisplayObject.PanelTypes.Open;
                }
            }

            return element;
        }

        /// <summary>
        /// Passes the ScrollViewer and its old and new sizes to ShrinkChartWidth, which walks the
        /// viewer's content looking for charts.
        /// </summary>
        void Scroll_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            ShrinkChartWidth(sender as FrameworkElement, e.PreviousSize, e.NewSize);
        }

        /// <summary>
        /// Keeps charts inside a scroll viewer in step with its width. The first layout pass, whose
        /// previous size has a zero dimension, is skipped. When the viewer grows, Width is reset to
        /// NaN so the chart sizes itself again; when it shrinks, the chart narrows by the same
        /// amount. Example: viewer 800 to 700 wide with a chart 760 wide sets the chart to 660.
        /// </summary>
        private void ShrinkChartWidth(FrameworkElement element, Size prev, Size curr)
        {
            try
            {
                if(prev.Width> 0 && prev.Height > 0 && element != null)
                {
                    if(element is ChartControl)
                    {
                        // A chart not yet measured has ActualWidth 0 and is left alone, which
                        // keeps its width from being set from 0 plus a negative change.
                        if(element.ActualWidth > 0)
                        {
                            if(prev.Width < curr.Width)
                            {
                                element.Width = double.NaN;
                            }
                            else
                            {
                                element.Width = element.ActualWidth + (curr.Width - prev.Width);
                            }
                        }
                    }
                    else
                    {
                        // Non-chart elements are searched through Panel children and
                        // ContentControl content, the same routes GetControl uses.
                        Panel panel = element as Panel;
                        ContentControl contentControl = element as ContentControl;
                        if(panel != null)
                        {
                            // The foreach casts each child to FrameworkElement; a child that is
                            // not one throws, and the empty catch then ends the walk for the
                            // remaining elements.
                            foreach(FrameworkElement child in panel.Children)
                            {
                                ShrinkChartWidth(child, prev, curr);
                            }
                        }
                        else if(contentControl != null)
                        {
                            ShrinkChartWidth(contentControl.Content as FrameworkElement, prev, curr);
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Widens a min/max range outward to a given number of decimal places. For places 0 or
        /// more, half a unit at that place is moved outward before rounding: places 1, min 1.23
        /// becomes round(1.18) = 1.2 and max 1.27 becomes round(1.32) = 1.3. Math.Round defaults to
        /// rounding midpoints to even, which decides exact halves.
        /// </summary>
        private void AdjustMinMax(ref double min, ref double max, int places)
        {
            if(places < 0)
            {
                // Negative places round to tens, hundreds and so on: places -2 gives mult 0.01, so
                // min 1234 becomes round(11.84) / 0.01 = 1200 and max 1234 becomes round(12.84) /
                // 0.01 = 1300.
                double mult = Math.Pow(10, places);
                min = Math.Round(min * mult - 0.5, 0) / mult;
                max = Math.Round(max * mult + 0.5, 0) / mult;
            }
            else
            {
                double delta = 0.5 / Math.Pow(10, places);
                min = Math.Round(min - delta, places);
                max = Math.Round(max + delta, places);
            }
        }

        /// <summary>
        /// Builds a chart from a chart display and adds it to the parent. Every child must be a
        /// Line; a non-line throws after the chart is already placed and earlier lines drawn.
        /// IntegerValues starts true, and AddPoint switches it off when it meets floating-point X
        /// data.
        /// </summary>
        private void AddChart(FrameworkElement parent, int column, int span, MetadataChart display)
        {
            if(display.Condition)
            {
                ChartControl chartControl = new ChartControl();
                chartControl.Tag = new TagInfo(display.Title, MetadataDisplayObject.PanelTypes.Invalid);

                // Despite their names these are the height and unit of the new grid row passed to
                // AddToParent: a star row of weight 1 inside a Resize panel, otherwise an Auto
                // row.
                double width = 0;
                GridUnitType sizeType = GridUnitType.Auto;
                // Only a direct parent with a Resize TagInfo counts; a chart inside a plain grid
                // within a Resize panel still gets an Auto row.
                if(parent.Tag is TagInfo && (parent.Tag as TagInfo).PanelType == MetadataDisplayObject.PanelTypes.Resize)
                {
                    width = 1;
                    sizeType = GridUnitType.Star;
                }

                AddToParent(parent, column, span, chartControl, width, sizeType);

                // Axis and title settings are copied after the chart is placed but before any line
                // is added, so lines see the final axis configuration.
                chartControl.TopDown = display.TopDown; 

                chartControl.Title = display.Name;
                chartControl.Title = display.Title;
                chartControl.XTitle = display.XTitle;
                chartControl.YTitle = display.YTitle;
                chartControl.FixedDim = display.FixedDimensions;

                chartControl.XDecimals = display.XDecimalPlaces;
                chartControl.XMinType = display.XMinType;
                chartControl.XMin = display.XMin;
                chartControl.XMaxType = display.XMaxType;
                chartControl.XMax = display.XMax;

                chartControl.YDecimals = display.YDecimalPlaces;
                chartControl.YMinType = display.YMinType;
                chartControl.YMin = display.YMin;
                chartControl.YMaxType = display.YMaxType;
                chartControl.YMax = display.YMax;

                chartControl.IntegerValues = true;

                // Lines are drawn in display order; later lines draw over earlier ones only as far
                // as ChartControl draws them in insertion order.
                foreach(MetadataDisplayObject child in display)
                {
                    if(child.Type != MetadataDisplayObject.NodeTypes.Line)
                    {
                        throw new Exception("Chart has an invalid child object: " + child.Type);
                    }
                    AddLine(chartControl, (MetadataLine)child);
                }

                // A positive Height fixes the chart height and pins it to the top of its cell;
                // otherwise the row and chart size decide it.
                if(display.Height > 0)
                {
                    chartControl.Height = display.Height;
                    chartControl.VerticalAlignment = System.Windows.VerticalAlignment.Top;
                }
            }
        }

        /// <summary>
        /// Copies 2-D R/G and B/G values of the line's first point into a PointD grid and hands
        /// them to the chart together with optional decision and outlier maps and their colour
        /// tables. Each value passes through float, so precision beyond float is dropped.
        /// </summary>
        private void AddGridStats(ChartControl parent, MetadataLine display)
        {
            // Only the first child is read; the line must have at least one point child and it
            // must be a MetadataPoint.
            MetadataPoint point = (MetadataPoint)display[0];
            // Grid size comes from the Y array, so X must be at least as large in both dimensions.
            // Example: Y of 64 by 48 reads X at every (x, y) with x below 64 and y below 48.
            int dimX = point.Y.Dim1;
            int dimY = point.Y.Dim2;
            PointD[,] points = new PointD[dimX, dimY];
            int[,] decisionMap = null;
            int[,] outlierMap = null;

            // Extract the values from the objects.
            QCColor[] decisionColors = display.DecisionColors;
            QCColor[] outlierColors = display.OutlierColors;

            for(int x = 0; x < dimX; ++x)
            {
                for(int y = 0; y < dimY; ++y)
                {
                    float rg = (float)point.X.GetValue(x, y);
                    float bg = (float)point.Y.GetValue(x, y);
                    points[x, y] = new PointD(rg, bg);
                }
            }

            // The maps are copied with their own dimensions, which may differ from the point grid;
            // a null map stays null and is passed to the chart as null.
            if(display.OutlierMap != null)
            {
                dimX = display.OutlierMap.Dim1;
                dimY = display.OutlierMap.Dim2;
                outlierMap = new int[dimX, dimY];
                for(int x = 0; x < dimX; ++x)
                {
                    for(int y = 0; y < dimY; ++y)
                    {
                        outlierMap[x, y] = (int)display.OutlierMap.GetValue(x, y);
                    }
                }
            }

            if(display.DecisionMap != null)
            {
                dimX = display.DecisionMap.Dim1;
                dimY = display.DecisionMap.Dim2;
                decisionMap = new int[dimX, dimY];
                for(int x = 0; x < dimX; ++x)
                {
                    for(int y = 0; y < dimY; ++y)
                    {
                        decisionMap[x, y] = (int)display.DecisionMap.GetValue(x, y);
                    }
                }
            }

            // All arrays are indexed [first dimension, second dimension], matching the GetValue
            // argument order used above.
            parent.AddGridStats(display.Color, display.Title, points, decisionMap, outlierMap, decisionColors, outlierColors, display.LegendGroup);
        }

        /// <summary>
        /// Builds per-cell AWB statistics for a chart. Both StatsCount and StatsData must resolve
        /// to metadata objects or nothing is drawn. Cells are read in row-major order, so the cell
        /// at x, y uses entry y times gridX plus x; with gridX 64, cell x 3, y 2 is entry 131.
        /// StatsData must hold at least gridX times gridY entries.
        /// </summary>
        private void AddSpectraGridStats(ChartControl parent, MetadataLine display)
        {
            MetadataDisplayValue statsCountValue = display.StatsCount;
            MetadataDisplayValue statsDataValue = display.StatsData;
            if(statsCountValue != null && statsDataValue != null)
            {
                MetadataObject statsCountObject = statsCountValue.GetMetadataObject();
                MetadataObject statsDataObject = statsDataValue.GetMetadataObject();

                if(statsCountObject != null && statsDataObject != null)
                {
                    // Get the grid dimensions, if they are available.
                    MetadataObject bayerGridStatsObject = display.Metadata.Find("AWB Bayer Grid Stats");
                    // These 64 by 48 defaults are used unless "AWB Bayer Grid Stats" supplies both
                    // region counts; one count alone is ignored.
                    int gridX = 64;
                    int gridY = 48;
                    if(bayerGridStatsObject != null)
                    {
                        MetadataObject horValue = bayerGridStatsObject.Find("Horizontal Region Count");
                        MetadataObject verValue = bayerGridStatsObject.Find("Vertical Region Count");
                        if(horValue != null && verValue != null)
                        {
                            gridX = horValue.IntValue;
                            gridY = verValue.IntValue;
                        }
                    }

                    // Build a list of stats.
                    List<ChartControl.GridStats> stats = new List<ChartControl.GridStats>();

                    // Get the count value.  Not used though.
                    int count = Utilities.ConvertToInt(statsCountObject.Value);

                    // Add the stats values.
                    int index = 0;
                    for(int y = 0; y < gridY; ++y)
                    {
                        for(int x = 0; x < gridX; ++x)
                        {
                            // Each entry is a structure; fields are looked up by name, and missing
                            // optional fields below default to 0.
                            MetadataObject statsValue = statsDataObject[index];

                            // Get the stats values we need for detrmining color.
                            MetadataObject validFlagValue = statsValue.Find("Valid Stat Flag");
                            MetadataObject sbflag = statsValue.Find("Subsample Flag");
                            MetadataObject dflag = statsValue.Find("Dark Flag");
                            MetadataObject satflag = statsValue.Find("Saturation Flag");
                            MetadataObject distanceValue = statsValue.Find("Distance");
                            MetadataObject cctValue = statsValue.Find("CCT");
                            MetadataObject liValue = statsValue.Find("Illuminant WV");
                            MetadataObject dwvValue = statsValue.Find("Distance WV");
                            MetadataObject twvValue = statsValue.Find("Total WV");

                            // A cell is plotted only when it is subsampled (flag 1), not dark and
                            // not saturated; a missing flag fails the test. Failing cells get a
                            // black placeholder at (0, 0) with their grid position.
                            if(sbflag != null && Utilities.ConvertToInt(sbflag.Value) == 1 && dflag != null && Utilities.ConvertToInt(dflag.Value) == 0 && satflag != null && Utilities.ConvertToInt(satflag.Value) == 0)
                            {
                                MetadataObject rgRatio = statsValue.Find("Stats Point.R/G Ratio");
                                MetadataObject bgRatio = statsValue.Find("Stats Point.B/G Ratio");

                                // A cell that passes the flags but lacks either ratio gets no
                                // entry at all, so the list can be shorter than the grid; only
                                // flag-failing cells get placeholders.
                                if(rgRatio != null && bgRatio != null)
                                {
                                    double distance = distanceValue != null ? Utilities.ConvertToDouble(distanceValue.Value) : 0;
                                    int cct = cctValue != null ? Utilities.ConvertToInt(cctValue.Value) : 0;
                                    double li = liValue != null ? Utilities.ConvertToDouble(liValue.Value) : 0;
                                    double dwv = dwvValue != null ? Utilities.ConvertToDouble(dwvValue.Value) : 0;
                                    double twv = twvValue != null ? Utilities.ConvertToDouble(twvValue.Value) : 0;
                                    // The point colour comes from AWBDecisionMap using the whole
                                    // cell structure.
                                    QCColor color = AWBDecisionMap.GetSpectraColor(statsValue);
                                    double rg = Utilities.ConvertToDouble(rgRatio.Value);
                                    double bg = Utilities.ConvertToDouble(bgRatio.Value);
                                    stats.Add(new ChartControl.GridStats(rg, bg, color, distance, cct, li, dwv, twv, x, y));
                                }
                            }
                            else
                            {
                                stats.Add(new ChartControl.GridStats(0, 0, QCColor.Black, 0, 0, 0, 0, 0, x, y));
                            }
                            ++index;
                        }
                    }

                    // The chart receives the grid size with the list, so positions come from each
                    // entry's x and y rather than from list order.
                    if(stats.Count > 0)
                    {
                        parent.AddGridStats(display.Title, stats.ToArray(), gridX, gridY, display.LegendGroup);
                    }
                }
            }
        }

        /// <summary>
        /// Same walk as AddSpectraGridStats, but the cell must also carry a true Valid Stat Flag,
        /// and depth, confidence and AF selection are added for the depth-map view. No title is
        /// passed to the chart.
        /// </summary>
        private void AddSpectraGridStatsDepthMap(ChartControl parent, MetadataLine display)
        {
            MetadataDisplayValue statsCountValue = display.StatsCount;
            MetadataDisplayValue statsDataValue = display.StatsData;
            if(statsCountValue != null && statsDataValue != null)
            {
                MetadataObject statsCountObject = statsCountValue.GetMetadataObject();
                MetadataObject statsDataObject = statsDataValue.GetMetadataObject();

                if(statsCountObject != null && statsDataObject != null)
                {
                    // Get the grid dimensions, if they are available.
                    MetadataObject bayerGridStatsObject = display.Metadata.Find("AWB Bayer Grid Stats");
                    // Same 64 by 48 fallback as the other stats builders, replaced only when both
                    // region counts exist.
                    int gridX = 64;
                    int gridY = 48;
                    if(bayerGridStatsObject != null)
                    {
                        MetadataObject horValue = bayerGridStatsObject.Find("Horizontal Region Count");
                        MetadataObject verValue = bayerGridStatsObject.Find("Vertical Region Count");
                        if(horValue != null && verValue != null)
                        {
                            gridX = horValue.IntValue;
                            gridY = verValue.IntValue;
                        }
                    }

                    // Build a list of stats.
                    List<ChartControl.GridStats> stats = new List<ChartControl.GridStats>();

                    // Get the count value.  Not used though.
                    int count = Utilities.ConvertToInt(statsCountObject.Value);

                    // Add the stats values.
                    int index = 0;

                    for(int y = 0; y < gridY; ++y)
                    {
                        for(int x = 0; x < gridX; ++x)
                        {
                            // Entry y times gridX plus x again; the data object must hold a full
                            // grid of entries.
                            MetadataObject statsValue = statsDataObject[index];

                            // Get the stats values we need for detrmining color.
                            MetadataObject sbflag = statsValue.Find("Subsample Flag");
                            MetadataObject dflag = statsValue.Find("Dark Flag");
                            MetadataObject satflag = statsValue.Find("Saturation Flag");
                            MetadataObject distanceValue = statsValue.Find("Distance");
                            MetadataObject cctValue = statsValue.Find("CCT");
                            MetadataObject liValue = statsValue.Find("Illuminant WV");
                            MetadataObject dwvValue = statsValue.Find("Distance WV");
                            MetadataObject twvValue = statsValue.Find("Total WV");
                            MetadataObject depth = statsValue.Find("Depth");
                            MetadataObject confidence = statsValue.Find("Confidence");
                            MetadataObject afselection = statsValue.Find("AFSelection");
                            MetadataObject valid = statsValue.Find("Valid Stat Flag");
                            // The && order means Valid Stat Flag is read only after the other
                            // three flags pass; that field is read without a null check, so every
                            // cell passing them must carry it.
                            if(sbflag != null && Utilities.ConvertToInt(sbflag.Value) == 1 && dflag != null && Utilities.ConvertToInt(dflag.Value) == 0 && satflag != null && Utilities.ConvertToInt(satflag.Value) == 0 && Utilities.ConvertToBool(valid.Value))
                            {
                                MetadataObject rgRatio = statsValue.Find("Stats Point.R/G Ratio");
                                MetadataObject bgRatio = statsValue.Find("Stats Point.B/G Ratio");

                                if(rgRatio != null && bgRatio != null)
                                {
                                    double distance = distanceValue != null ? Utilities.ConvertToDouble(distanceValue.Value) : 0;
                                    int cct = cctValue != null ? Utilities.ConvertToInt(cctValue.Value) : 0;
                                    double li = liValue != null ? Utilities.ConvertToDouble(liValue.Value) : 0;
                                    double dwv = dwvValue != null ? Utilities.ConvertToDouble(dwvValue.Value) : 0;
                                    double twv = twvValue != null ? Utilities.ConvertToDouble(twvValue.Value) : 0;
                                    // The colour rule here is the depth-map variant from
                                    // AWBDecisionMap, not the one used by AddSpectraGridStats.
                                    QCColor color = AWBDecisionMap.GetSpectraColorForDepthMapInfo(statsValue);
                                    double rg = Utilities.ConvertToDouble(rgRatio.Value);
                                    double bg = Utilities.ConvertToDouble(bgRatio.Value);
                                    // Depth, Confidence and AFSelection are read without null
                                    // checks, so every plotted cell must have all three fields.
                                    double depthValue = Utilities.ConvertToDouble(depth.Value);
                                    int confidenceValue = Utilities.ConvertToInt(confidence.Value);
                                    int afValue = Utilities.ConvertToInt(afselection.Value);
                                    stats.Add(new ChartControl.GridStats(rg, bg, color, distance, cct, li, dwv, twv, depthValue, confidenceValue, afValue, x, y));
                                }
                            }
                            else
                            {
                                // Failing cells keep their grid position as a black placeholder at
                                // (0, 0), with depth fields left at the constructor defaults.
                                stats.Add(new ChartControl.GridStats(0, 0, QCColor.Black, 0, 0, 0, 0, 0, x, y));
                            }
                            ++index;
                        }
                    }

                    if(stats.Count > 0)
                    {
                        // The stats go to the depth-map entry point of the chart.
                        parent.AddGridStatsForDepthMap(stats.ToArray(), gridX, gridY, display.LegendGroup);
                    }
                }
            }
        }

        /// <summary>
        /// Builds a CCTColorMapControl from per-cell stats: for each cell it takes the field named
        /// by display.Value and a tooltip, and adds the control to the parent. Nothing is built
        /// unless StatsCount and StatsData both resolve.
        /// </summary>
        private void AddCCTColorMap(FrameworkElement parent, int column, int span, MetadataCCTColorMap display, bool lightBackground)
        {
            MetadataDisplayValue statsCountValue = display.StatsCount;
            MetadataDisplayValue statsDataValue = display.StatsData;
            if(statsCountValue != null && statsDataValue != null)
            {
                MetadataObject statsCountObject = statsCountValue.GetMetadataObject();
                MetadataObject statsDataObject = statsDataValue.GetMetadataObject();

                if(statsCountObject != null && statsDataObject != null)
                {
                    // Get the grid dimensions, if they are available.
                    MetadataObject bayerGridStatsObject = display.Metadata.Find("AWB Bayer Grid Stats");
                    // Same 64 by 48 fallback as the other stats builders, replaced only when both
                    // region counts exist.
                    int gridX = 64;
                    int gridY = 48;
                    if(bayerGridStatsObject != null)
                    {
                        MetadataObject horValue = bayerGridStatsObject.Find("Horizontal Region Count");
                        MetadataObject verValue = bayerGridStatsObject.Find("Vertical Region Count");
                        if(horValue != null && verValue != null)
                        {
                            gridX = horValue.IntValue;
                            gridY = verValue.IntValue;
                        }
                    }

                    // Build a list of stats.
                    List<ChartControl.GridStats> stats = new List<ChartControl.GridStats>();

                    // Get the count value.  Not used though.
                    int count = Utilities.ConvertToInt(statsCountObject.Value);

                    // The map is indexed [row y, column x], the reverse of the stats arrays used
                    // for charts.
                    CCTColorMapControl.Data[,] map = new CCTColorMapControl.Data[gridY, gridX];
                    for(int y = 0; y < gridY; ++y)
                    {
                        // color is reset to black at the start of each row and then follows the
                        // last valid cell in that row.
                        Color color = Colors.Black;
                        for(int x = 0; x < gridX; ++x)
                        {
                            // Row-major index: with gridX 64 the cell x 10, y 1 is entry 74.
                            MetadataObject statsValue = statsDataObject[(y * gridX) + x];

                            MetadataObject valid = statsValue.Find("Valid Stat Flag");
                            MetadataObject dark = statsValue.Find("Dark Flag");
                            MetadataObject sat = statsValue.Find("Saturation Flag");
                            MetadataObject sub = statsValue.Find("Subsample Flag");
                            MetadataObject displayValue = statsValue.Find(display.Value);

                            // Missing flags default to valid, not dark, not saturated and
                            // subsampled, and a missing value field to 0. Only validity affects
                            // the colour; the other flags appear only in the tooltip.
                            bool isValid = valid != null ? Utilities.ConvertToBool(valid.Value) : true;
                            int isDark = dark != null ? Utilities.ConvertToInt(dark.Value) : 0;
                            int isSaturated = sat != null ? Utilities.ConvertToInt(sat.Value) : 0;
                            int isSub = sub != null ? Utilities.ConvertToInt(sub.Value) : 1;
                            float value = displayValue != null ? Utilities.ConvertToFloat(displayValue.Value) : 0;

                            // Example tooltip start for cell x 3, y 2 in a 64-wide grid: "Index:
                            // 131; H: 3; V: 2;" followed by the value name and number and the four
                            // flags.
                            string tooltip = String.Format("Index: {0}; H: {1}; V: {2}; {3}: {4}; Valid: {5}; Subsample: {6} Dark: {7}; Saturation: {8};",
                                (y * gridX) + x, x, y, display.Value, value, isValid, isSub, isDark, isSaturated);

                            if(isValid)
                            {
                                // A null colour lets the Data object choose it; that colour is
                                // read back so invalid cells to the right can reuse it.
                                map[y, x] = new CCTColorMapControl.Data(value, null, tooltip);
                                color = map[y, x].Color;
                            }
                            else
                            {
                                // Invalid cells take the colour of the nearest valid cell to their
                                // left in the same row, or black when none came before. Example:
                                // valid, invalid, invalid gives the first cell's colour three
                                // times.
                                map[y, x] = new CCTColorMapControl.Data(value, color, tooltip);
                            }

                        }
                    }

                    CCTColorMapControl control = new CCTColorMapControl();
                    control.Title = display.Title;
                    // A non-positive Height leaves the height to layout (NaN); width always
                    // follows the layout.
                    control.Height = display.Height > 0 ? display.Height : double.NaN;
                    control.Width = double.NaN;
                    control.CCTColorMap = map;

                    // Placed last, after the map is built, so the control never appears
                    // half-filled.
                    AddToParent(parent, column, span, control);
                }
            }
        }

        /// <summary>
        /// Builds gray-zone data from the line's point children and adds it to the chart. Any
        /// exception, such as too few points, a non-point child or a failed conversion, drops the
        /// zone silently. It reads m_metadata, which the Metadata setter assigns before generating
        /// displays.
        /// </summary>
        private void AddGrayZone(ChartControl parent, MetadataLine display)
        {
            // display.Size sets the reference array length; the loop writes one entry per child,
            // so Size must be at least the child count.
            ReferencePoints refPoints = new ReferencePoints(display.Size);
            try
            {
                GrayZoneData grzdata;
                for(int i = 0; i < display.Count; ++i)
                {
                    MetadataPoint gpoint = (MetadataPoint)display[i];
                    refPoints[i] = new PointD((float)(gpoint.X.Value), (float)(gpoint.Y.Value));
                }
                // The base distance is taken from point 1, so at least two points are needed.
                float dis = Utilities.ConvertToFloat((display[1] as MetadataPoint).Distance.Value);
                // For metadata version 5 and later, extra edge and corner distances are read from
                // points 1, 4, 7 and 8, so such lines need at least nine points.
                if(m_metadata.Major >= 5)
                {
                    float top = Utilities.ConvertToFloat((display[4] as MetadataPoint).Distance.Value);
                    float bottom = Utilities.ConvertToFloat((display[7] as MetadataPoint).Distance.Value);
                    float right = Utilities.ConvertToFloat((display[8] as MetadataPoint).Distance.Value);
                    float topleft = Utilities.ConvertToFloat((display[1] as MetadataPoint).DistanceLeft.Value);
                    float topright = Utilities.ConvertToFloat((display[1] as MetadataPoint).DistanceTop.Value);
                    float bottomleft = Utilities.ConvertToFloat((display[7] as MetadataPoint).DistanceLeft.Value);
                    grzdata = new GrayZoneData(refPoints, dis, top, bottom, right, topleft, topright, bottomleft);
                }
                else
                {
                    // Earlier versions use only the reference points and the single distance.
                    grzdata = new GrayZoneData(refPoints, dis);
                }
                parent.AddGrayZone(grzdata, display.Title, display.LegendGroup);
            }
            catch
            { }
        }
        /// <summary>
        /// Packs the green-zone limits and boundary values from the line into GreenZoneData; any
        /// exception drops the zone without a message.
        /// </summary>
        private void AddGreenZone(ChartControl parent, MetadataLine display)
        {
            try
            {
                GreenZoneData data = new GreenZoneData((float)display.Min, (float)display.Max, display.Delta, display.Left, display.Top, display.RightUpper, display.RightLower, display.BottomUpper, display.BottomLower, display.YInterceptUpper, display.YInterceptLower, display.Slope);
                parent.AddGreenZone(data, display.Color, display.Title, display.LegendGroup);
            }
            catch
            { }
        }
        /// <summary>
        /// Builds a distance weight vector from the whole line and adds it with a null second
        /// argument; failures drop it silently.
        /// </summary>
        private void AddDistWeightVect(ChartControl parent, MetadataLine display)
        {
            try
            {
                DistanceWeightVector vector = new DistanceWeightVector(display);
                parent.AddDistanceWeightVector(vector, null, display.Title, display.MarkerSize, display.LegendGroup);
            }
            catch
            { }
        }

        /// <summary>
        /// Draws one line display onto a chart, choosing a renderer by the first matching kind
        /// flag; the flags are tested in a fixed order, so a line marked as two kinds is drawn only
        /// as the earlier one. Refresh runs even when Condition is false.
        /// </summary>
        private void AddLine(ChartControl parent, MetadataLine display)
        {
            if(display.Condition)
            {
                if(display.IsGridStats)
                {
                    AddGridStats(parent, display);
                }
                else if(display.IsSpectraGrid)
                {
                    AddSpectraGridStats(parent, display);
                }
                else if(display.IsSpectraGridDepthMap)
                {
                    AddSpectraGridStatsDepthMap(parent, display);
                }
                else if(display.IsGrayZone)
                {
                    AddGrayZone(parent, display);
                }
                else if(display.IsMisleadingColorZone)
                {
                    // A user value "AWBOutput" takes precedence over the arrays in the display;
                    // when present it must be an sbyte array, because the cast throws for any
                    // other type.
                    sbyte[] outputValue = (sbyte[])m_metadata.GetUserValue("AWBOutput");
                    if(outputValue != null)
                    {
                        parent.AddMisleadingColor(new MisleadingColorZone(display.Delta, outputValue), display.Color, display.Title, (float)display.Min, (float)display.Max, display.Size, display.LegendGroup);
                    }
                    else if(display.RGCenter.Dim1 > 1 && display.RGCenter.Dim1 == display.BGCenter.Dim1 && display.RGCenter.Dim1 == display.WidthArray.Dim1 && display.RGCenter.Dim1 == display.HeightArray.Dim1)
                    {
                        // The four arrays must share a first dimension greater than 1; the zone is
                        // added only when at least one index has all four values positive.
                        // Example: centres and sizes of zero at every index but 2 still draw the
                        // zone.
                        bool hasData = false;
                        int[] rgCenters = new int[display.RGCenter.Dim1];
                        int[] bgCenters = new int[display.RGCenter.Dim1];
                        int[] widths = new int[display.WidthArray.Dim1];
                        int[] heights = new int[display.HeightArray.Dim1];

                        for(int i = 0; i < display.RGCenter.Dim1; ++i)
                        {
                            rgCenters[i] = (int)display.RGCenter.GetValue(i, 0);
                            bgCenters[i] = (int)display.BGCenter.GetValue(i, 0);
                            widths[i] = (int)display.WidthArray.GetValue(i, 0);
                            heights[i] = (int)display.HeightArray.GetValue(i, 0);
                            if(rgCenters[i] > 0 && bgCenters[i] > 0 && widths[i] > 0 && heights[i] > 0)
                            {
                                hasData = true;
                            }
                        }

                        if(hasData)
                        {
                            parent.AddMisleadingColor(new MisleadingColorZone(display.Delta, (float)display.Min, rgCenters, bgCenters, widths, heights), display.Color, display.Title, (float)display.Min, (float)display.Max, display.Size, display.LegendGroup);
                        }
                    }
                }
                else if(display.IsColorZone || display.IsSAInfo)
                {
                    // One weight vector, built from the referenced weights, reference points and
                    // lux index, is shared by every zone this line adds.
                    MetadataObject distWeightVectors = display.GetMetadataValue(display.DistWeightVect);
                    MetadataObject referencePoints = display.GetMetadataValue(display.ReferencePoints);
                    MetadataObject luxIndex = display.GetMetadataValue(display.LuxIndex);
                    DistanceWeightVector distWeightVector = new DistanceWeightVector(distWeightVectors, referencePoints, luxIndex);

                    if(display.Array != null)
                    {
                        // Iteration starts at the ArrayStart value (its IntValue, 0 when absent)
                        // and runs to the array's first dimension.
                        int start = 0;
                        if(display.ArrayStart != null)
                        {
                            MetadataObject startObject = display.GetMetadataValue(display.ArrayStart);
                            if(startObject != null)
                            {
                                start = startObject.IntValue;
                            }
                        }

                        MetadataObject arrayObject = display.GetMetadataValue(display.Array);
                        // A missing array object ends the loop at once, drawing nothing.
                        for(int i = start; arrayObject != null && i < arrayObject.Dim1; ++i)
                        {
                            MetadataObject arrayValue = arrayObject[i];
                            // ZoneArray and ZoneCount fields are used without null checks, so
                            // every element must contain both.
                            MetadataObject zoneArray = arrayValue.Find(display.ZoneArray.MetadataName);
                            MetadataObject zoneCount = arrayValue.Find(display.ZoneCount.MetadataName);
                            MetadataObject name = arrayValue.Find(display.Title);

                            // Zones are added only when the count is positive and the zone array
                            // is non-empty.
                            if(zoneCount.IntValue > 0 && zoneArray.Dim1 > 0)
                            {
                                string legendGroup = display.LegendGroup;
                                // The element's field named by display.Title supplies the zone
                                // title when present; otherwise the display title is used.
                                string title = name != null ? name.Value.ToString() : display.Title;

                                if(display.IsSAInfo)
                                {
                                    // For SA info the legend group gets the element's title
                                    // appended after ">", so each element's zone and target points
                                    // share a legend subgroup.
                                    legendGroup = legendGroup + ">" + title;
                                    title = "Detection Zone";

                                    // Two single-point lines mark the tuning target and the
                                    // calibrated target; each line is added even when its ratios
                                    // are missing, and then stays empty.
                                    ChartLine targetLine = parent.AddLine(LineType.HorizontalScatter, QCColor.MediumBlue, QCColor.MediumBlue, "Target point (by tuning data)", MarkerType.Circle, display.MarkerSize, legendGroup, false);
                                    MetadataObject targetRN = arrayValue.Find("Target Point.Point.R/G ratio");
                                    MetadataObject targetBN = arrayValue.Find("Target Point.Point.B/G ratio");
                                    if(targetRN != null && targetBN != null)
                                        targetLine.AddPoint(null, new PointD(targetRN.DoubleValue, targetBN.DoubleValue), null, null);

                                    targetLine = parent.AddLine(LineType.HorizontalScatter, QCColor.Burgundy, QCColor.Burgundy, "Target point (calibrated)", MarkerType.Circle, display.MarkerSize, legendGroup, false);
                                    targetRN = arrayValue.Find("Final Target Point.R/G ratio");
                                    targetBN = arrayValue.Find("Final Target Point.B/G ratio");
                                    if(targetRN != null && targetBN != null)
                                        targetLine.AddPoint(null, new PointD(targetRN.DoubleValue, targetBN.DoubleValue), null, null);
                                }

                                parent.AddColorZone(new ColorZoneData(zoneCount.IntValue, zoneArray, distWeightVector), display.Color, title, legendGroup);
                            }
                        }
                    }
                    else if(display.ZoneCount.Value != null && ((int)display.ZoneCount.Value > 0 && display.ZoneArray.Dim1 > 0))
                    {
                        // Without an array the display's own ZoneCount value is cast to int
                        // directly, so it must hold a boxed int.
                        parent.AddColorZone(new ColorZoneData((int)display.ZoneCount.Value, display.ZoneArray, distWeightVector), display.Color, display.Title, display.LegendGroup);
                    }
                }
                else if(display.IsTriangleMesh)
                {
                    if(display.VertexArray.Dim1 > 0)
                    {
                        // Mesh and vertex views use the same AWBTriangleMesh; the last constructor
                        // flag and the second colour (green here, cyan for vertices) are what
                        // differ.
                        parent.AddTriangleMesh(new AWBTriangleMesh(display.VertexArray, display.GainArray, false), display.Color, QCColor.Green, display.Title, display.LegendGroup);
                    }
                }
                else if(display.IsMeshVertices)
                {
                    if(display.VertexArray.Dim1 > 0)
                    {
                        parent.AddTriangleMesh(new AWBTriangleMesh(display.VertexArray, display.GainArray, true), display.Color, QCColor.Cyan, display.Title, display.LegendGroup);
                    }
                }
                else if(display.IsGreenZone)
                {
                    AddGreenZone(parent, display);
                }
                else if(display.IsDistWeightVect)
                {
                    AddDistWeightVect(parent, display);
                }
                else
                {
                    // Ordinary lines are built point by point; a non-point child throws after the
                    // earlier points were added.
                    ChartLine chartLine = parent.AddLine(display.LineType, display.Color, display.Color, display.Title, display.Marker, display.MarkerSize, display.LegendGroup);

                    foreach(MetadataDisplayObject child in display)
                    {
                        if(child.Type != MetadataDisplayObject.NodeTypes.Point)
                        {
                            throw new Exception("Line has an invalid child object: " + child.Type);
                        }
                        AddPoint(parent, chartLine, (MetadataPoint)child, display.IgnoreZeros, display.TrailingZeros);
                    }
                }
            }
            // Refresh is called after every line, even when the line's Condition is false.
            parent.Refresh();
        }

        /// <summary>
        /// Fills a Windows Forms chart series from the first point's 2-D X and Y arrays, using the
        /// Y dimensions. Cells where both X and Y are zero are skipped; each kept point is coloured
        /// by the line's grid-stats colour for its cell.
        /// </summary>
        private void AddGridStatsPoints(System.Windows.Forms.DataVisualization.Charting.Series series, MetadataLine line)
        {
            MetadataPoint pointDisplayObject = (MetadataPoint)line[0];

            if(pointDisplayObject.Condition)
            {
                MetadataDisplayValue yValue = pointDisplayObject.Y;
                MetadataDisplayValue xValue = pointDisplayObject.X;
                int xDim = yValue.Dim1;
                int yDim = yValue.Dim2;
                for(int x = 0; x < xDim; ++x)
                {
                    for(int y = 0; y < yDim; ++y)
                    {
                        double xVal = xValue.GetValue(x, y);
                        double yVal = yValue.GetValue(x, y);
                        if(xVal != 0 || yVal != 0)
                        {
                            System.Windows.Forms.DataVisualization.Charting.DataPoint dataPoint = new System.Windows.Forms.DataVisualization.Charting.DataPoint(xVal, yVal);
                            dataPoint.Color = WPFUtilities.QCColorToDrawingColor(line.GridStatsColor(x, y));
                            // The Tag keeps the source point, the grid size and the cell indices,
                            // so a chart event can map a data point back to its cell.
                            dataPoint.Tag = new MetadataPointInfo(pointDisplayObject, yValue.Dim1, yValue.Dim2, x, y);
                            series.Points.Add(dataPoint);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Adds one array element's X/Y pair to a line. A null Y adds an empty point; a
        /// multi-element Y adds a whole PointD grid; a scalar Y is added only when X is present.
        /// Floating X values switch the chart off integer axes.
        /// </summary>
        private void AddPoint(ChartControl chart, ChartLine line, MetadataObject xValue, MetadataObject yValue, bool ignoreZeros, bool trailingZeros, string title, string xTitle, string yTitle)
        {
            if(yValue == null)
            {
                line.AddEmptyPoint();
            }
            else
            {
                if(xValue != null && (xValue.Type == MetadataObject.ObjectType.Float || xValue.Type == MetadataObject.ObjectType.Double))
                {
                    chart.IntegerValues = false;
                }
                // Multi-element Y values are drawn as a series of points rather than a single
                // point.
                if(yValue.Dim1 > 1)
                {
                    int dim1 = yValue.Dim1;
                    int dim2 = yValue.Dim2;

                    bool trailingZerosFound = false;
                    // Unless trailing zeros are wanted, dim1 is cut to the last non-zero row plus
                    // one zero. Example: rows 5, 0, 0, 3, 0, 0 give dim1 5; all-zero rows give
                    // dim1 1.
                    if(!trailingZeros)
                    {
                        for(int y = 0; y < yValue.Dim1; ++y)
                        {
                            if(yValue[y].DoubleValue != 0)
                            {
                                dim1 = y + 1;
                                trailingZerosFound = false;
                            }
                            else if(!trailingZerosFound)
                            {
                                dim1 = y + 1;
                                trailingZerosFound = true;
                            }
                        }
                    }
                    // With X present each point pairs X and Y at the same indices, so X must have
                    // at least the kept shape of Y.
                    if(xValue != null)
                    {
                        PointD[,] points = new PointD[dim1, dim2];
                        for(int x = 0; x < dim1; ++x)
                        {
                            for(int y = 0; y < dim2; ++y)
                            {
                                points[x, y].X = xValue[x][y].DoubleValue;
                                points[x, y].Y = yValue[x][y].DoubleValue;
                            }
                        }
                        line.AddPoints(title, points, xTitle, yTitle, ignoreZeros, true);
                    }
                    else
                    {
                        PointD[,] points = new PointD[dim1, dim2];
                        for(int x = 0; x < dim1; ++x)
                        {
                            for(int y = 0; y < dim2; ++y)
                            {
                                // Without X the points are numbered column by column: with dim1 5,
                                // the point at x 1, y 1 gets X 6.
                                points[x, y].X = x + (y * dim1);
                                points[x, y].Y = yValue[x][y].DoubleValue;
                            }
                        }
                        line.AddPoints(title, points, xTitle, yTitle, ignoreZeros, false);
                    }
                }
                else if(xValue != null)
                {
                    // A scalar pair becomes one point; with X missing the scalar Y is not drawn.
                    double xVal = xValue.DoubleValue;
                    double yVal = yValue.DoubleValue;
                    line.AddPoint(title, new PointD(xVal, yVal), xTitle, yTitle, ignoreZeros);
                }
            }
        }

        /// <summary>
        /// Adds a point display to a line. With Array set, each element from ArrayStart onward
        /// supplies X and Y fields by their MetadataName and goes through the object-based
        /// overload. Otherwise the display's own values are used with the same trimming and
        /// numbering rules, each value passing through float. The chart is refreshed after each
        /// point display.
        /// </summary>
        private void AddPoint(ChartControl chart, ChartLine line, MetadataPoint display, bool ignoreZeros, bool trailingZeros)
        {
            if(display.Condition)
            {
                if(display.Array != null)
                {
                    int start = 0;
                    if(display.ArrayStart != null)
                    {
                        MetadataObject startObject = display.GetMetadataValue(display.ArrayStart);
                        if(startObject != null)
                        {
                            // ArrayStart gives an integer starting index here; a missing start
                            // object starts at 0.
                            start = startObject.IntValue;
                        }
                    }

                    MetadataObject arrayObject = display.GetMetadataValue(display.Array);

                    // A missing array draws nothing.
                    for(int i = start; arrayObject != null && i < arrayObject.Dim1; ++i)
                    {
                        // A missing X field gives null, which the object overload treats as "no
                        // X"; a missing Y field adds an empty point.
                        MetadataObject xValue = arrayObject[i].Find(display.X.MetadataName);
                        MetadataObject yValue = arrayObject[i].Find(display.Y.MetadataName);
                        AddPoint(chart, line, xValue, yValue, ignoreZeros, trailingZeros, display.Title, display.XTitle, display.YTitle);
                    }
                }
                else
                {
                    MetadataDisplayValue xValue = display.X;
                    MetadataDisplayValue yValue = display.Y;
                    // A null Y value leaves a gap in the line through an empty point.
                    if(yValue.Value == null)
                    {
                        line.AddEmptyPoint();
                    }
                    else
                    {
                        // The type of X decides integer axes even when the X value itself is null.
                        if(xValue.ValueType == MetadataDisplayValue.MetadataValueType.FloatingPoint)
                        {
                            chart.IntegerValues = false;
                        }

                        if(yValue.Dim1 > 1)
                        {
                            int dim1 = yValue.Dim1;
                            int dim2 = yValue.Dim2;

                            bool trailingZerosFound = false;
                            // The trim tests only column 0 of each row. Example: column-0 values
                            // 4, 0, 0 give dim1 2, keeping one zero after the last non-zero row.
                            if(!trailingZeros)
                            {
                                for(int y = 0; y < yValue.Dim1; ++y)
                                {
                                    if(yValue.GetValue(y, 0) != 0)
                                    {
                                        dim1 = y + 1;
                                        trailingZerosFound = false;
                                    }
                                    else if(!trailingZerosFound)
                                    {
                                        dim1 = y + 1;
                                        trailingZerosFound = true;
                                    }
                                }
                            }

                            if(xValue.Value != null)
                            {
                                PointD[,] points = new PointD[dim1, dim2];
                                for(int x = 0; x < dim1; ++x)
                                {
                                    for(int y = 0; y < dim2; ++y)
                                    {
                                        // Values pass through float before becoming double, so
                                        // they carry only float precision.
                                        points[x, y].X = (double)(float)xValue.GetValue(x, y);
                                        points[x, y].Y = (double)(float)yValue.GetValue(x, y);
                                    }
                                }
                                line.AddPoints(display.Title, points, display.XTitle, display.YTitle, ignoreZeros, true);
                            }
                            else
                            {
                                PointD[,] points = new PointD[dim1, dim2];
                                for(int x = 0; x < dim1; ++x)
                                {
                                    for(int y = 0; y < dim2; ++y)
                                    {
                                        // Without X the points are numbered column by column, as
                                        // in the object overload: dim1 5 makes x 2, y 1 become X
                                        // 7.
                                        points[x, y].X = x + (y * dim1);
                                        points[x, y].Y = (double)(float)yValue.GetValue(x, y);
                                    }
                                }
                                line.AddPoints(display.Title, points, display.XTitle, display.YTitle, ignoreZeros, false);
                            }
                        }
                        else if(xValue.Value != null)
                        {
                            // Scalar X and Y are converted with Convert<double> and a fallback
                            // argument of 0, then narrowed to float.
                            float x = (float)(Utilities.Convert<double>(xValue.Value, 0));
                            float y = (float)(Utilities.Convert<double>(yValue.Value, 0));
                            line.AddPoint(display.Title, new PointD(x, y), display.XTitle, display.YTitle, ignoreZeros);
                        }
                    }
                }
                // Refreshes after each point display, so a line with many points redraws many
                // times.
                chart.Refresh();
            }
        }

        /// <summary>
        /// Adds one column; the default Auto width ignores the value 1, since an Auto GridLength
        /// has no size.
        /// </summary>
        private void AddGridColumn(System.Windows.Controls.Grid grid, double width = 1, GridUnitType widthType = GridUnitType.Auto)
        {
            ColumnDefinition def = new ColumnDefinition();
            def.Width = new GridLength(width, widthType);
            grid.ColumnDefinitions.Add(def);
        }

        /// <summary>
        /// Adds a row. When an Auto row is added to a grid that already has at least two rows and
        /// whose last row is Star, the two swap: the old last row becomes Auto and the new row
        /// becomes Star with the requested height as its weight.
        /// </summary>
        private void AddGridRow(System.Windows.Controls.Grid grid, double height = 1, GridUnitType heightType = GridUnitType.Auto)
        {
            RowDefinition def = new RowDefinition();

            // A single star row at index 0 is never converted, because at least two existing rows
            // are required.
            if(heightType == GridUnitType.Auto && grid.RowDefinitions.Count > 1)
            {
                // Star and Auto don't work together.  Change auto to star adjust the change the last one to auto.
                if(grid.RowDefinitions[grid.RowDefinitions.Count - 1].Height.IsStar)
                {
                    grid.RowDefinitions[grid.RowDefinitions.Count - 1].Height = new GridLength(grid.RowDefinitions[grid.RowDefinitions.Count - 1].Height.Value, GridUnitType.Auto);
                    // Example: rows Auto, Auto, Star 1 plus an Auto 0 row become Auto, Auto, Auto
                    // 1, Star 0, so the star row is always the newest one.
                    heightType = GridUnitType.Star;
                }
            }

            def.Height = new GridLength(height, heightType);
            grid.RowDefinitions.Add(def);
        }

        /// <summary>
        /// Builds a nested Grid for a grid display: an optional title label in its own first row,
        /// then one call to AddRow per Row child. The separator column list is shared by all rows
        /// of this grid, so a vertical separator added in one row keeps its column free in later
        /// rows.
        /// </summary>
        private void AddGrid(FrameworkElement parent, int column, int span, MetadataGrid display, bool fill, bool lightBackground)
        {
            if(display.Condition)
            {
                List<int> separatorColumns = new List<int>();

                System.Windows.Controls.Label label = null;
                // The grid is placed in the parent before it gets content, so it takes its row
                // there even if a child later throws.
                System.Windows.Controls.Grid grid = new System.Windows.Controls.Grid();

                AddToParent(parent, column, span, grid);

                if(display.Title != null)
                {
                    label = new System.Windows.Controls.Label();
                    label.Style = FindResource("QLabel") as Style;
                    label.Margin = new Thickness(3, 1, 3, 1);
                    // Light backgrounds use the contrast foreground so the title stays readable on
                    // the contrast panel brush.
                    if(lightBackground)
                    {
                        label.Foreground = FindResource("Brush.Panel.Contrast.Forground") as Brush;
                    }
                    else
                    {
                        label.Foreground = FindResource("Brush.Panel.Forground") as Brush;
                    }

                    label.VerticalAlignment = System.Windows.VerticalAlignment.Top;
                    // The label shows the title upper-cased; GetControl therefore matches this
                    // grid only by the upper-cased title.
                    label.Content = display.Title.ToUpper();
                    if(display.Bold)
                    {
                        label.FontWeight = FontWeights.Bold;
                    }
                    if(display.Underline)
                    {
                        // With Underline the label content becomes a TextBlock, which also means
                        // GetControl cannot match this grid by its label.
                        TextBlock textBlock = new TextBlock();
                        textBlock.Style = FindResource("QTextBlockDark") as Style;
                        textBlock.Text = display.Title.ToUpper();
                        textBlock.TextDecorations.Add(new System.Windows.TextDecoration());
                        label.Content = textBlock;
                    }
                    label.HorizontalContentAlignment = System.Windows.HorizontalAlignment.Center;
                    label.VerticalContentAlignment = System.Windows.VerticalAlignment.Center;
                    // Storing the label in Tag lets AddToParent re-span it across the columns and
                    // lets GetControl find the grid.
                    grid.Tag = label;
                    AddGridRow(grid);
                    // Column 0 with span 1 makes AddToParent create two columns, and the title
                    // label then spans one.
                    AddToParent(grid, 0, 1, label);
                }

                // row counts every Row child, including those whose Condition is false, so only
                // the first child in display order can be taken as a header row.
                int row = 0;
                foreach(MetadataDisplayObject child in display)
                {
                    // A child that is not a Row throws after earlier rows were built.
                    if(child.Type != MetadataDisplayObject.NodeTypes.Row)
                    {
                        throw new Exception("Grid has an invalid child object: " + child.Type);
                    }
                    AddRow(grid, (MetadataRow)child, lightBackground, row++, separatorColumns);
                }
            }
        }

        /// <summary>
        /// Builds one row display into a grid. An array row expands into one grid row per array
        /// element; a separator row draws a horizontal line; any other row places its children side
        /// by side, skipping columns taken by vertical separators.
        /// </summary>
        private void AddRow(System.Windows.Controls.Grid parent, MetadataRow display, bool lightBackground, int rowIndex, List<int> separatorColumns)
        {
            if(display.Condition)
            {
                if(display.Array != null)
                {
                    // A reference that resolves to nothing draws no rows.
                    MetadataObject array = display.GetMetadataValue(display.Array);
                    if(array != null)
                    {
                        int start = 0;
                        if(display.ArrayStart != null)
                        {
                            MetadataObject startObject = display.GetMetadataValue(display.ArrayStart);
                            if(startObject != null)
                            {
                                // ArrayStart here supplies the referenced object's Index, not its
                                // value.
                                start = startObject.Index;
                            }
                        }
                        // The row count defaults to the array's element count; a converted
                        // ArrayCount value replaces it and must not exceed the element count,
                        // since array[i] is read for each index.
                        int count = array.Count;
                        if(display.ArrayCount != null)
                        {
                            MetadataObject countObject = display.GetMetadataValue(display.ArrayCount);
                            if(countObject != null)
                            {
                                count = Utilities.ConvertToInt(countObject.Value);
                            }
                        }
                        for(int i = start; i < count; ++i)
                        {
                            MetadataCondition condition = null;
                            if(display.ArrayCondition != null)
                            {
                                // The condition path is the element's Path, a dot and
                                // ArrayCondition, so each element is tested against its own field.
                                condition = new MetadataCondition(display, array[i].Path + "." + display.ArrayCondition);
                            }

                            // Elements whose condition is false are skipped inside AddArrayRow and
                            // add no grid row.
                            AddArrayRow(parent, i, array[i], lightBackground, display.Columns, condition, display.ShowIndex, separatorColumns);
                        }
                    }
                }
                else
                {
                    // A separator row adds its own grid row and nothing else.
                    if(display.IsSeparator)
                    {
                        AddHorizontalSeparator(parent, display.Size, display.DisplayLine);
                        return;
                    }

                    // Find out if this is the header row.
                    bool headerRow = false;
                    // Row 0 is a header when every visible child is a Value that is bold or has a
                    // blank value string; any other visible child type or a plain non-blank value
                    // makes it a normal row.
                    if(rowIndex == 0)
                    {
                        headerRow = true;
                        foreach(MetadataDisplayObject child in display)
                        {
                            if(child.Condition)
                            {
                                // The cast is safe only because || short-circuits: it runs only
                                // when the child is a Value.
                                if(child.Type != MetadataDisplayObject.NodeTypes.Value || (!child.Bold && !string.IsNullOrWhiteSpace((child as MetadataDisplayValue).ValueString)))
                                {
                                    headerRow = false;
                                    break;
                                }
                            }
                        }
                    }

                    // One grid row is added before placing cells, so AddToParent puts each cell on
                    // this new last row.
                    AddGridRow(parent);
                    int column = 0;
                    foreach(MetadataDisplayObject child in display)
                    {
                        // Span is clamped to at least 1 so every cell advances the column.
                        int span = child.Span;
                        if(span < 1)
                        {
                            span = 1;
                        }
                        // Columns taken by vertical separators in earlier rows are skipped, so the
                        // cells line up.
                        while(separatorColumns.Contains(column))
                        {
                            ++column;
                        }
                        // Hidden children take no column, so later cells move left into the space.
                        if(child.Condition)
                        {
                            switch(child.Type)
                            {
                                case MetadataDisplayObject.NodeTypes.Panel:
                                    AddPanel(parent, column, span, (MetadataPanel)child);
                                    break;
                                case MetadataDisplayObject.NodeTypes.Chart:
                                    AddChart(parent, column, span, (MetadataChart)child);
                                    break;
                                case MetadataDisplayObject.NodeTypes.Grid:
                                    AddGrid(parent, column, span, (MetadataGrid)child, true, lightBackground);
                                    break;
                                case MetadataDisplayObject.NodeTypes.Value:
                                    // A separator value becomes a vertical line in this column,
                                    // and the column is recorded so later rows skip it too.
                                    if((child as MetadataDisplayValue).IsSeparator)
                                    {
                                        AddVerticalSeparator(parent, column, child.Size, child.DisplayLine);
                                        separatorColumns.Add(column);
                                    }
                                    else
                                    {
                                        AddValue(parent, column, span, (MetadataDisplayValue)child, lightBackground, headerRow);
                                    }
                                    break;
                                case MetadataDisplayObject.NodeTypes.Check:
                                    AddCheck(parent, column, span, (MetadataCheck)child, lightBackground);
                                    break;
                                case MetadataDisplayObject.NodeTypes.CCTColorMap:
                                    AddCCTColorMap(parent, column, span, (MetadataCCTColorMap)child, lightBackground);
                                    break;
                                default:
                                    throw new Exception("Grid Row has an invalid child object: " + child.Type);
                            }
                            // The column advances by the span, which for a separator is at least
                            // 1.
                            column += span;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Adds a vertical line in the given column of a Grid, running from the current last row
        /// downward. Non-Grid parents are ignored.
        /// </summary>
        private void AddVerticalSeparator(FrameworkElement parent, int column, int size, bool line)
        {
            if((parent != null) && (parent is System.Windows.Controls.Grid))
            {
                Border border = new Border();
                if(line)
                {
                    border.BorderBrush = FindResource("Brush.ListView.Dark.Row.Divider") as SolidColorBrush;
                }
                else
                {
                    border.BorderBrush = new SolidColorBrush(Colors.Transparent);
                }

                border.BorderThickness = new Thickness(1, 0, 0, 0);
                border.VerticalAlignment = System.Windows.VerticalAlignment.Stretch;
                border.HorizontalAlignment = System.Windows.HorizontalAlignment.Center;
                // A line value of false keeps the border hidden; a hidden element still takes
                // layout space, so the column gap remains.
                border.Visibility = line ? Visibility.Visible : Visibility.Hidden;
                if(size > 1)
                {
                    // The size becomes side margins by integer division: size 6 gives 3 on each
                    // side, size 5 gives 2.
                    border.Margin = new Thickness(size / 2, 0, size / 2, 0);
                }
                System.Windows.Controls.Grid grid = parent as System.Windows.Controls.Grid;
                // Every separator appends one Auto column at the end of the grid, whatever its
                // column index.
                AddGridColumn(grid);
                System.Windows.Controls.Grid.SetColumn(border, column);
                // A row span of 1000 is clamped by the Grid to the rows it has, so the line
                // reaches the last row.
                System.Windows.Controls.Grid.SetRowSpan(border, 1000);
                grid.Children.Add(border);

                // The line starts at the current last row, so rows above it are not crossed.
                if(grid.RowDefinitions.Count > 0)
                {
                    System.Windows.Controls.Grid.SetRow(border, grid.RowDefinitions.Count - 1);
                }
            }
        }

        /// <summary>
        /// Adds a horizontal line as a new row of a Grid; non-Grid parents are ignored.
        /// </summary>
        private void AddHorizontalSeparator(FrameworkElement parent, int size, bool line)
        {
            if((parent != null) && (parent is System.Windows.Controls.Grid))
            {
                // The row is added first, so AddToParent places the border on it.
                AddGridRow(parent as System.Windows.Controls.Grid);
                Border border = new Border();

                if(line)
                {
                    border.BorderBrush = FindResource("Brush.ListView.Dark.Row.Divider") as SolidColorBrush;
                }
                else
                {
                    border.BorderBrush = new SolidColorBrush(Colors.Transparent);
                }

                border.BorderThickness = new Thickness(0, 1, 0, 0);
                border.VerticalAlignment = System.Windows.VerticalAlignment.Center;
                border.HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch;
                // Hidden borders still reserve the row and the margin, leaving blank space.
                border.Visibility = line ? Visibility.Visible : Visibility.Hidden;
                if(size > 1)
                {
                    border.Margin = new Thickness(0, size / 2, 0, size / 2);
                }
                // Span 1000 makes AddToParent add Auto columns until the grid has 1001, so the
                // line crosses every column.
                AddToParent(parent, 0, 1000, border);
            }
        }

        /// <summary>
        /// Adds one grid row for an array element when it has no condition or its condition is
        /// true. An optional index cell comes first; a structure gives one cell per listed column
        /// name or per field, and a scalar gives a single cell.
        /// </summary>
        private void AddArrayRow(System.Windows.Controls.Grid parent, int index, MetadataObject mo, bool lightBackground, string columns, MetadataCondition condition, bool showIndex, List<int> separatorColumns)
        {
            if((condition == null) || condition.Evaluate)
            {
                // The row is added before any cell, since AddToParent places cells on the last
                // row.
                AddGridRow(parent);

                int column = 0;

                // The index cell takes column 0 without checking separator columns.
                if(showIndex)
                {
                    AddValue(parent, column++, 1, index.ToString(), lightBackground, false, false, MetadataDisplayObject.AlignmentTypes.Left, mo);
                }

                if(mo.IsStructure)
                {
                    if(columns != null)
                    {
                        // Names are comma-separated and trimmed, so "Gain, Offset" finds both
                        // fields; a name with no match leaves its cell empty but still takes a
                        // column.
                        string[] names = columns.Split(',');
                        foreach(string name in names)
                        {
                            string entry = null;
                            MetadataObject find = mo.Find(name.Trim());
                            if(find != null)
                            {
                                entry = find.Text;
                            }
                            while(separatorColumns.Contains(column))
                            {
                                ++column;
                            }
                            AddValue(parent, column++, 1, entry, lightBackground, false, false, MetadataDisplayObject.AlignmentTypes.Left, mo);
                        }
                    }
                    else
                    {
                        // Without a column list every field becomes a cell in field order.
                        foreach(MetadataObject child in mo)
                        {
                            while(separatorColumns.Contains(column))
                            {
                                ++column;
                            }
                            AddValue(parent, column++, 1, child.Text, lightBackground, false, false, MetadataDisplayObject.AlignmentTypes.Left, child);
                        }
                    }
                }
                else
                {
                    // A scalar element gives one cell holding its text.
                    while(separatorColumns.Contains(column))
                    {
                        ++column;
                    }
                    AddValue(parent, column, 1, mo.Text, lightBackground, false, false, MetadataDisplayObject.AlignmentTypes.Left, mo);
                }
            }
        }

        /// <summary>
        /// Creates a styled Label with the given text and adds it to the parent. Right and Center
        /// alignment set the content alignment; Left leaves the style's default. The Tag holds
        /// whatever the caller passes, a display value or a metadata object, which GetControl does
        /// not match.
        /// </summary>
        private void AddValue(FrameworkElement parent, int column, int span, string value, bool lightBackground, bool upperCase, bool bold, MetadataDisplayObject.AlignmentTypes alignment, object tag)
        {
            System.Windows.Controls.Label label = new System.Windows.Controls.Label();
            label.Style = FindResource("QLabel") as Style;
            label.Margin = new Thickness(3, 1, 3, 1);
            // Light backgrounds get the contrast foreground so text stays readable on the contrast
            // panel brush.
            if(lightBackground)
            {
                label.Foreground = FindResource("Brush.Panel.Contrast.Forground") as Brush;
            }
            else
            {
                label.Foreground = FindResource("Brush.Panel.Forground") as Brush;
            }

            label.VerticalAlignment = System.Windows.VerticalAlignment.Top;
            if(bold)
            {
                label.FontWeight = FontWeights.Bold;
            }
            // A null value gives an empty label.
            label.Content = value;

            if(alignment == MetadataDisplayObject.AlignmentTypes.Right)
            {
                label.HorizontalContentAlignment = System.Windows.HorizontalAlignment.Right;
                label.VerticalContentAlignment = System.Windows.VerticalAlignment.Top;
            }
            else if(alignment == MetadataDisplayObject.AlignmentTypes.Center)
            {
                label.HorizontalContentAlignment = System.Windows.HorizontalAlignment.Center;
                label.VerticalContentAlignment = System.Windows.VerticalAlignment.Top;
            }

            label.Tag = tag;
            AddToParent(parent, column, span, label);
        }

        /// <summary>
        /// Formats a display value as text and passes it to the label overload. A 2-D value becomes
        /// comma-separated rows each ending with ",\n", so 1, 2 over 3, 4 gives "1,2,\n3,4,\n". A
        /// 1-D value gives "1,2,3". A scalar gives its value string; a null scalar gives an empty
        /// label.
        /// </summary>
        private void AddValue(FrameworkElement parent, int column, int span, MetadataDisplayValue display, bool lightBackground, bool upperCase)
        {
            string ret = "";
            if(display.Dim1 > 1)
            {
                string temp = "";
                if(display.Dim2 > 1)
                {
                    for(int i = 0; i < display.Dim1; ++i)
                    {
                        for(int j = 0; j < display.Dim2; ++j)
                        {
                            if(j > 0)
                            {
                                temp += ",";
                            }
                            temp += display.GetValue(i, j);
                        }
                        temp += ",\n";
                    }
                }
                else
                {
                    for(int i = 0; i < display.Dim1; ++i)
                    {
                        if(i > 0)
                        {
                            temp += ",";
                        }
                        temp += display.GetValue(i, 0);
                    }
                }
                ret = temp;
            }
            else if(display.Value != null)
            {
                // Upper-casing happens only when the value is bold and the caller asked for it,
                // which AddRow does for header rows.
                if(display.Bold & upperCase)
                {
                    ret = display.ValueString.ToUpper();
                }
                else
                {
                    ret = display.ValueString;
                }
            }
            // The display object becomes the label's Tag.
            AddValue(parent, column, span, ret, lightBackground, upperCase, display.Bold, display.Alignment, display);
        }

        /// <summary>
        /// Adds a read-only check box showing a boolean value with the display title as its text.
        /// The Value must be a boxed bool; null or another type makes the cast throw.
        /// </summary>
        private void AddCheck(FrameworkElement parent, int column, int span, MetadataCheck display, bool lightBackground)
        {
            System.Windows.Controls.CheckBox check = new System.Windows.Controls.CheckBox();
            if(lightBackground)
            {
                check.Style = FindResource("QCheckBoxLight") as Style;
            }
            else
            {
                check.Style = FindResource("QCheckBoxDark") as Style;
            }

            check.Style = FindResource("QCheckBoxDark") as Style;
            check.IsChecked = (bool)display.Value;
            check.VerticalAlignment = System.Windows.VerticalAlignment.Top;
            check.Content = display.Title;
            // Disabling the box means the user cannot change the shown value.
            check.IsEnabled = false;
            if(display.Bold)
            {
                check.FontWeight = FontWeights.Bold;
            }

            if(display.Alignment == MetadataDisplayObject.AlignmentTypes.Right)
            {
                check.HorizontalContentAlignment = System.Windows.HorizontalAlignment.Right;
                check.VerticalContentAlignment = System.Windows.VerticalAlignment.Top;
            }
            else if(display.Alignment == MetadataDisplayObject.AlignmentTypes.Center)
            {
                check.HorizontalContentAlignment = System.Windows.HorizontalAlignment.Center;
                check.VerticalContentAlignment = System.Windows.VerticalAlignment.Top;
            }

            // The TagInfo title lets GetControl find this check box by its unchanged title.
            check.Tag = new TagInfo(display.Title, MetadataDisplayObject.PanelTypes.Invalid);
            AddToParent(parent, column, span, check);
        }

        private void MetadataViewer_Loaded(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// Builds a tab's content from a display's top-level children. It starts with an empty
        /// Grid; a Panel child replaces that element with the panel AddPanel returns, and other
        /// kinds are added to the current element. Each child's exception is shown in a message box
        /// and the loop goes on to the next child.
        /// </summary>
        private FrameworkElement GenerateDisplay(MetadataDisplay display)
        {
            FrameworkElement element = new System.Windows.Controls.Grid();
            // The wait cursor covers the whole build and is restored when the using block disposes
            // it.
            using(WaitCursor cursor = new WaitCursor())
            {
                foreach(MetadataDisplayObject child in display)
                {
                    try
                    {
                        switch(child.Type)
                        {
                            case MetadataDisplayObject.NodeTypes.Panel:
                                // The parent is null, so the panel is not attached here; its
                                // returned element becomes the tab content. With several top-level
                                // panels only the last one remains, and a panel whose Condition is
                                // false leaves element null.
                                element = AddPanel(null, -1, 1, (MetadataPanel)child);
                                break;
                            case MetadataDisplayObject.NodeTypes.Chart:
                                // Non-panel children go into the current element, which after a
                                // Panel child is that panel's element.
                                AddChart(element, -1, 1, (MetadataChart)child);
                                break;
                            case MetadataDisplayObject.NodeTypes.Grid:
                                AddGrid(element, -1, 1, (MetadataGrid)child, false, false);
                                break;
                            case MetadataDisplayObject.NodeTypes.Value:
                                AddValue(element, -1, 1, (MetadataDisplayValue)child, false, false);
                                break;
                            case MetadataDisplayObject.NodeTypes.Check:
                                AddCheck(element, -1, 1, (MetadataCheck)child, false);
                                break;
                            case MetadataDisplayObject.NodeTypes.CCTColorMap:
                                AddCCTColorMap(element, -1, 1, (MetadataCCTColorMap)child, false);
                                break;
                            default:
                                throw new Exception("Display has an invalid child object: " + child.Type);
                        }
                    }
                    catch(Exception ex)
                    {
                        // The message shows only the exception text, and building continues with
                        // the next child.
                        Message.Show(ex.Message);
                    }
                }
            }

            return element;
        }

        /// <summary>
        /// Forces a DataGrid to re-measure its non-star columns: they are set to 0, laid out, then
        /// set to Auto and laid out again, so Auto can shrink to the current content. Star columns
        /// are left unchanged.
        /// </summary>
        private void ResizeColumns(DataGrid grid)
        {
            for(int c = 0; c < grid.Columns.Count; ++c)
            {
                DataGridColumn col = grid.Columns[c];
                if(!col.Width.IsStar)
                {
                    col.Width = 0;
                }
            }
            // The layout pass between the two settings is needed; without it the change from 0 to
            // Auto would not force a new measure.
            grid.UpdateLayout();
            for(int c = 0; c < grid.Columns.Count; ++c)
            {
                DataGridColumn col = grid.Columns[c];
                if(!col.Width.IsStar)
                {
                    col.Width = DataGridLength.Auto;
                }
            }
            grid.UpdateLayout();
        }

        /// <summary>
        /// Shows a save dialog and exports the metadata by chosen extension: ".mtd" binary, ".csv"
        /// diagnostic log, anything else text.
        /// </summary>
        private void Export_MouseDown(object sender, MouseButtonEventArgs e)
        {
            if(m_metadata == null)
            {
                return;
            }
            SaveFileDialog d = new SaveFileDialog();
            d.Title = "Export to text or binary file";
            // The diagnostic log option is offered only for the Spectra format.
            if(m_metadata.Format == MetadataFormat.Spectra)
            {
                d.Filter = "Text File (*.txt)|*.txt|Binary File (*.mtd)|*.mtd|Diagnostic Log (*.csv)|*.csv";
            }
            else
            {
                d.Filter = "Text File (*.txt)|*.txt|Binary File (*.mtd)|*.mtd";
            }
            // ShowDialog returns a nullable bool; only an explicit true goes on to export.
            bool? result = d.ShowDialog();

            if(result == true)
            {
                // The extension test is case-sensitive, so a name typed as ".MTD" or ".CSV" falls
                // through to text export.
                if(Path.GetExtension(d.FileName) == ".mtd")
                {
                    m_metadata.ExportBinary(d.FileName);
                }
                else if(Path.GetExtension(d.FileName) == ".csv")
                {
                    m_metadata.ExportLog(d.FileName);
                }
                else
                {
                    m_metadata.ExportText(d.FileName);
                }
            }
        }

        private void Panel1Grid_AutoGeneratingColumn(object sender, DataGridAutoGeneratingColumnEventArgs e)
        {
            if(e.Column.Header.ToString() == "Tag")
            {
                e.Cancel = true;
            }
        }

        private void StructureInfoDataGrid_TargetUpdated(object sender, DataTransferEventArgs e)
        {
        }

        /// <summary>
        /// Saves the diagnostic log as CSV with an overwrite prompt; it reads m_metadata without a
        /// check, so Metadata must be set before this runs.
        /// </summary>
        private void SaveLog_Click(object sender, RoutedEventArgs e)
        {
            SaveFileDialog d = new SaveFileDialog();
            d.Filter = "CSV files (*.csv)|*.csv";
            d.OverwritePrompt = true;

            bool? result = d.ShowDialog();
            if(result == true)
            {
                m_metadata.ExportLog(d.FileName);
            }
        }

        /// <summary>
        /// Sets Mouse.OverrideCursor on construction and puts back the earlier cursor in its
        /// finalizer, so the old cursor returns only when the garbage collector finalizes the
        /// instance, not at a fixed point.
        /// </summary>
        private class SetCursor
        {
            /// <summary>
            /// The cursor that was overriding before this instance was made, possibly null.
            /// </summary>
            private Cursor m_original;

            public SetCursor(Cursor cursor)
            {
                // The previous cursor is captured before replacement, so nested instances restore
                // in the order they are finalized.
                m_original = Mouse.OverrideCursor;
                Mouse.OverrideCursor = cursor;
            }

            /// <summary>
            /// The finalizer runs on the garbage collector's schedule, so the restore time depends
            /// on when collection happens.
            /// </summary>
            ~SetCursor()
            {
                Mouse.OverrideCursor = m_original;
            }
        }
    }
}
