/*
 * Implements one node of a recursive docking layout. The node's ContentGrid holds nothing, a
 * single element under the host's own title bar, a QCTabControl of tabs, or a two-way split made
 * of a head host, a GridSplitter and an added host in a three-track grid. Docking at Left/Right or
 * Top/Bottom moves the current contents into a fresh head host with Move and puts the new host
 * beside it. Removing a child collapses the split by moving the survivor's contents back up, and
 * CloseTab unwraps a tab control left with one tab. Lookups, selection, titles and closing recurse
 * through nested hosts and tab controls, and Manager receives close, selection, pin and
 * docking-state notifications. Layout changes such as Add, Remove and CloseTab end in
 * UpdateTitleBarState, which refreshes title bars and pin state down the tree.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace RalnoZa
{
    /// <summary>
    /// Interaction logic for DockingHost.xaml
    /// </summary>
    public partial class DockingHost : UserControl
    {
        /// <summary>
        /// Default title-bar height, applied by the constructor through TitleBarHeight.
        /// </summary>
        public const double TITLEBAR_HEIGHT = 23;

        /// <summary>
        /// Result of the State property: Docked or Floating depending on the nearest docking
        /// ancestor in the visual tree, and Unknown when none is found, for example for a host not
        /// yet placed in any tree.
        /// </summary>
        public enum StateValue
        {
            Unknown,
            Docked,
            Floating
        }

        /// <summary>
        /// Result of the Layout property, derived from ContentGrid's children: Tabbed for a lone
        /// QCTabControl, Horizontal for a split with row definitions, Vertical for a split without
        /// them, and Any for an empty grid or a single plain element.
        /// </summary>
        public enum LayoutValue
        {
            Any,            // used as an uninitialized value
            Tabbed,
            Horizontal,
            Vertical
        }

        /// <summary>
        /// Side the host is pinned to; it is passed on to every host created inside this one, and
        /// UpdateTitleBarState turns any value other than None into PinState Down.
        /// </summary>
        public enum PinLocationValue
        {
            None,
            Left,
            Right
        }

        /// <summary>
        /// Pin button state; the PinState setter mirrors it into a lone QCTabControl, and
        /// PinButton_MouseDown toggles only between Up and Down.
        /// </summary>
        public enum PinStateValue
        {
            None,
            Up,
            Down,
        }

        private Point m_mouseDownPos;           // last mouse position location
        private bool m_mouseDown;               // true if we're tracking mouse click and move on title bar
        private Dock m_tabLocation;             // location for a docked tab
        /// <summary>
        /// Written by both SetSelection overloads and Tab_Selected and copied by Move; it holds the
        /// selected content element, not the tab item that wraps it.
        /// </summary>
        private FrameworkElement m_selected;    // current selected item, either tab or panel

        /// <summary>
        /// default constructor
        /// </summary>
        public DockingHost()
        {
            // Creates the named XAML parts (ContentGrid, TitleBar, TitleLabel, the buttons and the
            // highlight overlays) that the property setters below read and write, so it has to run
            // first.
            InitializeComponent();
            // The manager is assigned later, either by the code that creates the host or by
            // DockingHost_Loaded when it climbs the docking parents.
            Manager = null;

            // Tab controls created later in AddTab take their strip placement from this field.
            m_tabLocation = Dock.Top;
            m_selected = null;

            TitleBarHeight = DockingHost.TITLEBAR_HEIGHT;
            // ContentGrid is still empty here, so the PinState setter only stores the dependency
            // property and mirrors nothing.
            PinState = PinStateValue.None;
            PinLocation = PinLocationValue.None;
        }

        /// <summary>
        /// our index into the parent's list
        /// </summary>
        public int Index { get; set; }

        /// <summary>
        /// true if in a floating window
        /// </summary>
        public bool IsFloating
        {
            // Floating means a DockingWindow exists anywhere up the logical tree, unlike State,
            // which stops at the nearest docking ancestor in the visual tree.
            get => DockingWindow != null;
        }

        /// <summary>
        /// our or our child docking host layout orientation
        /// </summary>
        internal LayoutValue Layout
        {
            get
            {
                // Only the child count and the row definitions are inspected. After AddRow the
                // grid holds head, added host and splitter with three row definitions, which gives
                // Horizontal. After AddColumn it holds three children and no row definitions,
                // which gives Vertical.
                var result = LayoutValue.Any;

                if ((ContentGrid.Children.Count == 1) &&
                    (ContentGrid.Children[0] is QCTabControl))
                {
                    result = LayoutValue.Tabbed;
                }
                else if (ContentGrid.Children.Count > 1)
                {
                    if (ContentGrid.RowDefinitions.Count > 1)
                    {
                        result = LayoutValue.Horizontal;
                    }
                    else
                    {
                        result = LayoutValue.Vertical;
                    }
                }

                return result;
            }
        }

        /// <summary>
        /// left top most docking host
        /// </summary>
        public DockingHost FirstHost
        {
            get
            {
                // Picks the child in column 0, or in row 0 when the split is by rows. In a tabbed
                // host the lone child is a QCTabControl, so the result is null. Which host sits in
                // track 0 depends on the side used when splitting: after AddColumn with Left the
                // added host is in column 0, while with Right the head holding the old contents
                // is.
                DockingHost result = null;

                foreach (var item in ContentGrid.Children)
                {
                    if (((Layout != LayoutValue.Horizontal) && (Grid.GetColumn((UIElement)item) == 0)) ||
                        ((Layout == LayoutValue.Horizontal) && (Grid.GetRow((UIElement)item) == 0)))
                    {
                        result = item as DockingHost;
                        break;
                    }
                }

                return result;
            }
        }

        /// <summary>
        /// right bottom most docking host
        /// </summary>
        public DockingHost SecondHost
        {
            get
            {
                // Mirror of FirstHost for track 2, the far side of the splitter that sits in track
                // 1.
                DockingHost result = null;

                foreach (var item in ContentGrid.Children)
                {
                    if (((Layout != LayoutValue.Horizontal) && (Grid.GetColumn((UIElement)item) == 2)) ||
                        ((Layout == LayoutValue.Horizontal) && (Grid.GetRow((UIElement)item) == 2)))
                    {
                        result = item as DockingHost;
                        break;
                    }
                }

                return result;
            }
        }

        /// <summary>
        /// gets a reference to our content
        /// </summary>
        public FrameworkElement DockContent
        {
            get
            {
                // Returns the lone child whatever its type, so for a tabbed host it is the
                // QCTabControl itself; a split host with three children gives null.
                FrameworkElement result = null;

                if (ContentGrid.Children.Count == 1)
                {
                    result = ContentGrid.Children[0] as FrameworkElement;
                }

                return result;
            }
        }

        /// <summary>
        /// gets or sets our DockingManager
        /// </summary>
        internal DockingManager Manager { get; set; }

        public static readonly DependencyProperty PinStateProperty = DependencyProperty.Register("PinState",
            typeof(PinStateValue), typeof(DockingHost), new FrameworkPropertyMetadata(PinStateValue.None));

        public PinStateValue PinState
        {
            get => (PinStateValue)GetValue(PinStateProperty);

            set
            {
                // The dependency property is stored first, so the getter reflects the new value
                // even when no tab control exists to mirror it into.
                SetValue(PinStateProperty, value);

                // The pin state is mirrored into the tab control only when this host is tabbed.
                if ((ContentGrid.Children.Count == 1) &&
                    (ContentGrid.Children[0] is QCTabControl))
                {
                    // Maps this class's PinStateValue onto the tab control's enum with the same
                    // names; any other value leaves the tab control unchanged.
                    switch (value)
                    {
                        case PinStateValue.None: (ContentGrid.Children[0] as QCTabControl).PinState = QCTabControl.PinStateValue.None; break;
                        case PinStateValue.Up: (ContentGrid.Children[0] as QCTabControl).PinState = QCTabControl.PinStateValue.Up; break;
                        case PinStateValue.Down: (ContentGrid.Children[0] as QCTabControl).PinState = QCTabControl.PinStateValue.Down; break;
                    }
                }
            }
        }

        /// <summary>
        /// pinned window location
        /// </summary>
        internal PinLocationValue PinLocation { get; set; }

        /// <summary>
        /// gets a refence to the parent docking host
        /// </summary>
        public FrameworkElement DockingParent
        {
            get
            {
                // Walks the logical tree from this host and stops at the first DockingHost,
                // DockingManager or DockingWindow, skipping intermediate panels; the result is
                // null when none of the three is found.
                DependencyObject parent = LogicalTreeHelper.GetParent((DependencyObject)this);

                while (parent != null)
                {
                    if ((parent is DockingHost) ||
                        (parent is DockingManager) ||
                        (parent is DockingWindow))
                    {
                        break;
                    }

                    parent = LogicalTreeHelper.GetParent(parent);
                }

                return parent as FrameworkElement;
            }
        }

        /// <summary>
        /// get the floating window for this host
        /// </summary>
        internal FrameworkElement DockingWindow
        {
            get
            {
                // Unlike DockingParent, nested hosts are passed over, so a host at any depth
                // inside a floating window finds that window.
                DependencyObject parent = LogicalTreeHelper.GetParent((DependencyObject)this);

                while (parent != null)
                {
                    if (parent is DockingWindow)
                    {
                        break;
                    }

                    parent = LogicalTreeHelper.GetParent(parent);
                }

                return parent as FrameworkElement;
            }
        }

        /// <summary>
        /// determine if we're floating or docked
        /// </summary>
        internal StateValue State
        {
            get
            {
                // Walks the visual tree, not the logical one, and stops at the nearest docking
                // ancestor. A DockingManager or a parent DockingHost gives Docked, and a
                // DockingWindow gives Floating. A host nested in another host therefore reports
                // Docked even inside a floating window, and a host outside any visual tree reports
                // Unknown.
                StateValue state = StateValue.Unknown;

                DependencyObject parent = VisualTreeHelper.GetParent(this);
                while ((state == StateValue.Unknown) && (parent != null))
                {
                    if (parent is DockingManager)
                    {
                        state = StateValue.Docked;
                    }
                    else if (parent is DockingWindow)
                    {
                        state = StateValue.Floating;
                    }
                    else if (parent is DockingHost)
                    {
                        state = StateValue.Docked;
                    }

                    parent = VisualTreeHelper.GetParent(parent);
                }

                return state;
            }
        }

        /// <summary>
        /// determine if we're empty
        /// </summary>
        internal bool IsEmpty
        {
            get
            {
                // Starts as true, so a grid with no children is empty. The first nested host
                // decides and ends the scan: if it is empty the result stays true without looking
                // at later children, otherwise it is false. Tab controls with no tabs are skipped,
                // and any other child, a GridSplitter included, makes the host non-empty.
                bool result = true;

                foreach (var item in ContentGrid.Children)
                {
                    if(item is DockingHost)
                    {
                        if((item as DockingHost).IsEmpty)
                        {
                            break;
                        }
                        result = false;
                        break;
                    }
                    else if (item is QCTabControl)
                    {
                        if((item as QCTabControl).Count > 0)
                        {
                            result = false;
                            break;
                        }

                        continue;
                    }
                    else
                    {
                        result = false;
                        break;
                    }
                }

                return result;
            }
        }

        /// <summary>
        /// sets the container title by content
        /// </summary>
        /// <param name="title">title to use</param>
        /// <param name="content">content to set title by</param>
        public void SetTitle(string title, FrameworkElement content)
        {
            // Every child is visited. Nested hosts and tab controls retitle the content
            // themselves, and when content is this host's own element the title label changes.
            foreach (var item in ContentGrid.Children)
            {
                if (item is DockingHost)
                {
                    (item as DockingHost).SetTitle(title, content);
                }
                else if (item is QCTabControl)
                {
                    (item as QCTabControl).SetTitle(title, content);
                }
                else if (item == content)
                {
                    Title = title;
                    // Only the nearest docking parent is checked, so a host nested inside another
                    // host does not reach the DockingWindow's title.
                    if (DockingParent is DockingWindow)
                    {
                        (DockingParent as DockingWindow).Title = title;
                    }
                }
            }
        }

        /// <summary>
        /// sets the selection to the specifiec element
        /// </summary>
        /// <param name="content">element to set selection by</param>
        /// <returns>title of selected content or null if not found</returns>
        internal DockingElement SetSelection(FrameworkElement content)
        {
            // Stops at the first child that yields a match. For a tab control, the returned
            // element takes its title from the tab header and its close flag from the tab, and
            // that tab is selected. A match found in a nested host is recorded as the selection
            // both there and here.
            DockingElement selected = null;

            foreach (var item in ContentGrid.Children)
            {
                if (item is DockingHost)
                {
                    selected = (item as DockingHost).SetSelection(content);
                }
                else if (item is QCTabControl)
                {
                    QCTabItem found = (item as QCTabControl).Find(content);
                    if (found != null)
                    {
                        selected = new DockingElement((found as QCTabItem).Header.ToString(), found.Content as FrameworkElement, found.CanClose);
                        (item as QCTabControl).SetSelection(found.Content as FrameworkElement);
                    }
                }
                else if (item == content)
                {
                    // The host's own element matches by reference; the result uses the host's
                    // Title and CanClose because a plain element has no tab to carry them.
                    selected = new DockingElement(Title, content, CanClose);
                }

                if (selected != null)
                {
                    break;
                }
            }

            if (selected != null)
            {
                m_selected = selected.Element;
            }

            return selected;
        }

        /// <summary>
        /// sets the selection to the specified title
        /// </summary>
        /// <param name="title">title to set selection by</param>
        /// <returns>content for the selected title or null if not found</returns>
        internal DockingElement SetSelection(string title)
        {
            // Same search as the content overload, but matching by title. The tab control's own
            // SetSelection(title) must return true before the tab is looked up, and a child that
            // is neither host nor tab control matches only when this host's Title equals title.
            DockingElement result = null;

            foreach (FrameworkElement item in ContentGrid.Children)
            {
                if (item is DockingHost)
                {
                    result = (item as DockingHost).SetSelection(title);
                }
                else if ((item is QCTabControl) &&
                         ((item as QCTabControl).SetSelection(title) == true))
                {
                    QCTabItem found = (item as QCTabControl).Find(title);
                    if (found != null)
                    {
                        result = new DockingElement((found as QCTabItem).Header.ToString(), found.Content as FrameworkElement, found.CanClose);
                        (item as QCTabControl).SetSelection(found.Content as FrameworkElement);
                    }
                }
                else if (item != null)
                {
                    if (Title == title)
                    {
                        result = new DockingElement(Title, item, CanClose);
                    }
                }

                if (result != null)
                {
                    break;
                }
            }

            if (result != null)
            {
                m_selected = result.Element;
            }

            return result;
        }

        #region highlights
        // dock tab is being dragged under mouse and we should draw a highlight
        // to indicate where we will drop a tab - left, right, top, bottom, tab within this docking host's
        // tab stack, or not in a docking host at all
        internal void HighlightTab(int index, string header)
        {
            // Acts only on a host with a single child; split hosts are left to their nested hosts.
            if(ContentGrid.Children.Count == 1)
            {
                if (ContentGrid.Children[0] is QCTabControl)
                {
                    (ContentGrid.Children[0] as QCTabControl).Highlight(index, header);

                    // if we have just one tab remaining and it's being dragged, remove the parent container
                    if(index == DockingManager.TAB_POS_END)
                    {
                        if((ContentGrid.Children[0] as QCTabControl).Count == 1)
                        {
                            CloseTab();
                        }
                    }
                }
                else if(index >= 0)
                {
                    // A single plain element is first wrapped into a new tab control. AddTab with
                    // null content takes the Layout Any branch, which moves the element into a tab
                    // and adds nothing else. The recursive call then takes the tab-control branch.
                    // A negative index never converts the host, which lets ClearHighlights pass
                    // -1.
                    AddTab(null, null, false, DockingManager.Location.Tab, index);
                    UpdateTitleBarState();
                    HighlightTab(index, header);
                }
            }
        }
        #endregion

        #region variables

        // returns the location of the mouse against a defined region of this docking host
        internal DockingManager.Location Highlight
        {
            get
            {
                // Reports the first visible overlay in the order Left, Right, Top, Bottom, All, or
                // Unknown when all are hidden.
                var result = DockingManager.Location.Unknown;

                if (LeftHighlight.Visibility == Visibility.Visible)
                {
                    result = DockingManager.Location.Left;
                }
                else if (RightHighlight.Visibility == Visibility.Visible)
                {
                    result = DockingManager.Location.Right;
                }
                else if (TopHighlight.Visibility == Visibility.Visible)
                {
                    result = DockingManager.Location.Top;
                }
                else if (BottomHighlight.Visibility == Visibility.Visible)
                {
                    result = DockingManager.Location.Bottom;
                }
                else if (AllHighlight.Visibility == Visibility.Visible)
                {
                    result = DockingManager.Location.Tab;
                }

                return result;
            }

            set
            {
                // Each overlay is set on its own, so the one matching value is shown and the other
                // four are hidden. Unknown, or a location without an overlay such as TitleBar,
                // hides all five.
                if (value == DockingManager.Location.Left)
                {
                    LeftHighlight.Visibility = Visibility.Visible;
                }
                else
                {
                    LeftHighlight.Visibility = Visibility.Hidden;
                }

                if (value == DockingManager.Location.Right)
                {
                    RightHighlight.Visibility = Visibility.Visible;
                }
                else
                {
                    RightHighlight.Visibility = Visibility.Hidden;
                }

                if (value == DockingManager.Location.Top)
                {
                    TopHighlight.Visibility = Visibility.Visible;
                }
                else
                {
                    TopHighlight.Visibility = Visibility.Hidden;
                }

                if (value == DockingManager.Location.Bottom)
                {
                    BottomHighlight.Visibility = Visibility.Visible;
                }
                else
                {
                    BottomHighlight.Visibility = Visibility.Hidden;
                }

                if (value == DockingManager.Location.Tab)
                {
                    AllHighlight.Visibility = Visibility.Visible;
                }
                else
                {
                    AllHighlight.Visibility = Visibility.Hidden;
                }
            }
        }

        /// <summary>
        /// titlebar height
        /// </summary>
        internal double TitleBarHeight
        {
            // The getter reads the laid-out ActualHeight, which is 0 until WPF's first layout
            // pass, while the setter writes the requested Height, so reading right after setting
            // can return a different value.
            get => TitleBar.ActualHeight;

            set => TitleBar.Height = value;
        }

        /// <summary>
        /// surrounding tab location
        /// </summary>
        public Dock TabLocation
        {
            get => m_tabLocation;

            set
            {
                // The field is always stored so that a tab control created later by AddTab uses
                // it; an existing tab control is updated only while the host is tabbed.
                m_tabLocation = value;

                if (Layout == LayoutValue.Tabbed)
                {
                    var control = ContentGrid.Children[0] as QCTabControl;
                    if (control != null)
                    {
                        control.TabStripPlacement = value;
                    }
                }
            }
        }

        /// <summary>
        /// our title
        /// </summary>
        public string Title
        {
            // The title lives only in TitleLabel's content; Move copies it from host to host when
            // contents are moved.
            get => TitleLabel.Content.ToString();

            private set => TitleLabel.Content = value;
        }

        /// <summary>
        /// sets the close button width and height
        /// </summary>
        public double CloseButtonSize
        {
            get => CloseButton.Width;

            // Width and height are set together so the button stays square; the getter reads the
            // width alone.
            set
            {
                CloseButton.Width = value;
                CloseButton.Height = value;
            }
        }
        /// <summary>
        /// gets the items stored in this docking host
        /// </summary>
        public DockingElement[] Items
        {
            get
            {
                // Runs on the application's dispatcher so it can be read from another thread; the
                // nested hosts' own Invoke calls then run directly on that thread. A tabbed host
                // yields one element per tab. A split host gathers its child hosts' items in child
                // order and skips the splitter. A single element yields this host's title and
                // close flag.
                var itemList = new List<DockingElement>();

                Application.Current.Dispatcher.Invoke(() =>
                {
                    if (ContentGrid.Children.Count > 0)
                    {
                        if (ContentGrid.Children[0] is QCTabControl)
                        {
                            foreach (QCTabItem item in (ContentGrid.Children[0] as QCTabControl).Items)
                            {
                                itemList.Add(new DockingElement(item.Header.ToString(), item.Content as FrameworkElement, item.CanClose));
                            }
                        }
                        else if (ContentGrid.Children[0] is DockingHost)
                        {
                            // The split test looks only at the first child, and AddColumn and
                            // AddRow add the head host first.
                            foreach (FrameworkElement item in ContentGrid.Children)
                            {
                                var host = item as DockingHost;
                                if (host != null)
                                {
                                    itemList.AddRange(host.Items);
                                }
                            }
                        }
                        else
                        {
                            itemList.Add(new DockingElement(Title, ContentGrid.Children[0] as FrameworkElement, CanClose));
                        }
                    }
                });

                return itemList.ToArray();
            }
        }

        /// <summary>
        /// clear all drag highlights
        /// </summary>
        internal void ClearHighlights()
        {
            // Unknown hides all five overlays, and HighlightTab with -1 clears a tab control's
            // highlight without converting a plain host into tabs. Nested hosts are cleared
            // recursively, so a call on the top host clears the whole tree.
            Highlight = DockingManager.Location.Unknown;
            HighlightTab(-1, null);

            foreach (var item in ContentGrid.Children)
            {
                if (item is DockingHost)
                {
                    (item as DockingHost).ClearHighlights();
                }
            }
        }
        #endregion

        #region public interface
        internal int TabIndexUnderMouse()
        {
            // -1 means the host is not tabbed; otherwise the tab control's own answer is returned.
            int result = -1;

            if ((ContentGrid.Children.Count == 1) &&
                (ContentGrid.Children[0] is QCTabControl))
            {
                result = (ContentGrid.Children[0] as QCTabControl).TabIndexUnderMouse();
            }

            return result;
        }

        internal bool MouseInTitleBar()
        {
            bool result = false;

            // Tabbed hosts never report a hit here. The title-bar strip is the part of the host
            // above ContentGrid: with ActualHeight 300 and ContentGrid.ActualHeight 277, Y must
            // lie from 0 up to but not including 23.
            if ((ContentGrid.Children.Count != 1) ||
                !(ContentGrid.Children[0] is QCTabControl))
            {
                var pos = WPFUtilities.GetPosition(this);
                if ((pos.X >= 0) &&
                    (pos.Y >= 0) &&
                    (pos.X < ActualWidth) &&
                    (pos.Y < ActualHeight - ContentGrid.ActualHeight))
                {
                    result = true;
                }
            }

            return result;
        }

        // determine if mouse is in left or right column (zero is left, one is right, -1 is unknown)
        internal int MouseTabIndex()
        {
            // Defaults to 1. For a non-tabbed host with the mouse in the title-bar strip, an X
            // below 50 gives 0 and anything else 1. For a tabbed host, the tab under the mouse is
            // written to Index as a side effect and 1 is still returned.
            int result = 1;

            if ((ContentGrid.Children.Count != 1) ||
                !(ContentGrid.Children[0] is QCTabControl))
            {
                var pos = WPFUtilities.GetPosition(this);
                if ((pos.X >= 0) &&
                    (pos.Y >= 0) &&
                    (pos.X < ActualWidth) &&
                    (pos.Y < ActualHeight - ContentGrid.ActualHeight))
                {
                    result = pos.X < 50.0 ? 0 : 1;
                }
            }
            else if ((ContentGrid.Children.Count == 1) &&
                     (ContentGrid.Children[0] is QCTabControl))
            {
                Index = TabIndexUnderMouse(); ;
            }

            return result;
        }

        // move a host into this host at a specific location
        internal bool Add(DockingHost host, DockingManager.Location location, int pos)
        {
            bool result = false;

            // When this host is empty, Move carries the whole of the other host in, leaving that
            // host's grid empty.
            if (ContentGrid.Children.Count == 0)
            {
                Move(this, host);
                result = true;
            }
            else
            {
                // Tab and TitleBar both merge the host's tabs or element into this host's tabs,
                // while AddTab places a split host as a column instead. Width -1 keeps the equal
                // star split in AddColumn and AddRow. Any other location leaves result false, but
                // both title bars are still refreshed.
                if ((location == DockingManager.Location.Tab) ||
                    (location == DockingManager.Location.TitleBar))
                {
                    AddTab(host, location, pos);
                    result = true;
                }
                else if ((location == DockingManager.Location.Left) ||
                         (location == DockingManager.Location.Right))
                {
                    AddColumn(host, location, -1);
                    result = true;
                }
                else if ((location == DockingManager.Location.Top) ||
                         (location == DockingManager.Location.Bottom))
                {
                    AddRow(host, location, -1);
                    result = true;
                }

                host.UpdateTitleBarState();
            }

            UpdateTitleBarState();
            return result;
        }

        // adds a new element to this docking host at a specified location
        public DockingHost Add(string title, FrameworkElement content, bool canClose, DockingManager.Location location, int pos, int size, bool percent = true)
        {
            var result = (DockingHost)null;

            // Returns the host that ends up holding content, or null if location is none of the
            // handled values or no host takes the tab. For Tab on a split host the request goes
            // down through FirstHost until a tabbed or single-element host is reached.
            if (location == DockingManager.Location.Tab)
            {
                if ((Layout == LayoutValue.Any) ||
                    (Layout == LayoutValue.Tabbed))
                {
                    AddTab(title, content, canClose, location, pos);
                    result = this;
                }
                else if (FirstHost != null)
                {
                    result = FirstHost.Add(title, content, canClose, location, pos, size, percent);
                }
            }
            else if ((location == DockingManager.Location.Left) ||
                     (location == DockingManager.Location.Right))
            {
                // The content gets its own new host beside this host's current contents, and that
                // new host is returned; pos only matters for tab placement and is not used for
                // rows.
                result = AddColumn(title, content, canClose, location, pos, size, percent);
            }
            else if ((location == DockingManager.Location.Top) ||
                     (location == DockingManager.Location.Bottom))
            {
                result = AddRow(title, content, canClose, location, size, percent);
            }

            UpdateTitleBarState();

            return result;
        }

        // removes a docking host from this host or one of its children
        public bool Remove(DockingHost host, bool closing)
        {
            // The loop breaks as soon as result is true, so only the first matching branch acts,
            // and enumeration does not continue over the collection that was just changed.
            bool result = false;

            if (ContentGrid.Children.Count > 0)
            {
                foreach (FrameworkElement item in ContentGrid.Children)
                {
                    var child = item as DockingHost;
                    if (child != null)
                    {
                        // A direct child is removed together with the first GridSplitter found,
                        // and the track definitions are dropped. If the remaining child is a host,
                        // its contents are moved up into this host so the split collapses into one
                        // node. For example, with head and added host side by side, removing the
                        // added host makes head's tabs or element this host's own.
                        if (child == host)
                        {
                            result = true;
                            ContentGrid.Children.Remove(host);

                            foreach (FrameworkElement element in ContentGrid.Children)
                            {
                                if (element is GridSplitter)
                                {
                                    ContentGrid.Children.Remove(element);
                                    break;
                                }
                            }

                            ContentGrid.ColumnDefinitions.Clear();
                            ContentGrid.RowDefinitions.Clear();

                            child = ContentGrid.Children[0] as DockingHost;
                            if (child != null)
                            {
                                ContentGrid.Children.Clear();
                                Move(this, child);
                            }
                        }
                        else
                        {
                            result = child.Remove(host, closing);
                        }
                    }
                    else if (host.ContentGrid.Children.Count == 1)
                    {
                        // For a child that is not a host, the host is matched by its single
                        // element, which is removed through the content overload.
                        result = Remove(host.ContentGrid.Children[0] as FrameworkElement, closing);
                    }

                    if (result)
                    {
                        // hosts that can't be closed are put back as a tab
                        if (closing && !host.CanClose)
                        {
                            // The content is detached from the host before Manager.Add reinserts
                            // it as a non-closable tab at the end position.
                            var content = host.Content as FrameworkElement;
                            host.Content = null;
                            Manager.Add(host.Title, content, false, DockingManager.Location.Tab, DockingManager.Location.Tab, DockingManager.TAB_POS_END, 25, double.NaN, double.NaN, true);
                        }

                        break;
                    }
                }
            }

            UpdateTitleBarState();
            return result;
        }

        // closes all documents (asynchonously because our document may call close in the document closed event causing
        // visual studio to crash)
        public void CloseAll()
        {
            // Repeats at most 10 passes while children remain, because count++ < 10 fails on the
            // eleventh test. Each pass walks the children from last to first and re-checks the
            // index, since closing a nested host or tab control can shrink the collection
            // mid-pass. A closable plain element closes the whole host through Manager.Close and
            // sets count to 10, ending the loop after this pass. An element that can't be closed
            // stays, and the loop ends after the tenth pass.
            Application.Current.Dispatcher.Invoke(() =>
            {
                int count = 0;

                while ((ContentGrid.Children.Count > 0) && count++ < 10)
                {
                    for (var index = ContentGrid.Children.Count - 1; index > -1; --index)
                    {
                        if (index < ContentGrid.Children.Count)
                        {
                            if (ContentGrid.Children[index] is DockingHost)
                            {
                                (ContentGrid.Children[index] as DockingHost).CloseAll();

                            }
                            else if (ContentGrid.Children[index] is QCTabControl)
                            {
                                (ContentGrid.Children[index] as QCTabControl).CloseAll();

                            }
                            else if (!(ContentGrid.Children[index] is GridSplitter))
                            {
                                if (CanClose)
                                {
                                    Manager.Close(this, true);
                                    count = 10;
                                }
                            }
                        }
                    }
                }
            });
        }

        // removes an element from this host or one of its children
        public bool Remove(FrameworkElement content, bool closing)
        {
            // Three cases by first child. The element itself is removed, with a close event only
            // when closing. A tab control drops the tab, and CloseTab unwraps it if one tab
            // remains. Otherwise each nested host is searched.
            bool result = false;

            if (ContentGrid.Children.Count > 0)
            {
                if ((ContentGrid.Children[0] as FrameworkElement) == content)
                {
                    ContentGrid.Children.RemoveAt(0);
                    if (closing)
                    {
                        Manager.SendCloseEvent(content);
                    }

                    result = true;
                }
                else if (ContentGrid.Children[0] is QCTabControl)
                {
                    result = (ContentGrid.Children[0] as QCTabControl).Remove(content);
                    CloseTab();
                }
                else
                {
                    foreach (FrameworkElement item in ContentGrid.Children)
                    {
                        var host = item as DockingHost;
                        if (host != null)
                        {
                            result = host.Remove(content, closing);
                            // A nested host emptied by the removal is taken out with the first
                            // splitter, and the split collapses into the surviving host as in the
                            // host overload.
                            if (result && host.IsEmpty)
                            {
                                ContentGrid.Children.Remove(host);

                                foreach (FrameworkElement element in ContentGrid.Children)
                                {
                                    if (element is GridSplitter)
                                    {
                                        ContentGrid.Children.Remove(element);
                                        break;
                                    }
                                }

                                ContentGrid.ColumnDefinitions.Clear();
                                ContentGrid.RowDefinitions.Clear();

                                host = ContentGrid.Children[0] as DockingHost;
                                if (host != null)
                                {
                                    ContentGrid.Children.Clear();
                                    Move(this, host);
                                }
                            }
                        }

                        if (result)
                        {
                            break;
                        }
                    }
                }
            }

            UpdateTitleBarState();
            return result;
        }

        // finds the docking host holding the specified content
        public DockingHost Find(FrameworkElement content)
        {
            // Returns the innermost host that holds content directly or in its tab control,
            // searching nested hosts depth first, or null; it runs on the dispatcher like Items.
            DockingHost result = null;

            Application.Current.Dispatcher.Invoke(() =>
            {
                if (ContentGrid.Children.Count > 0)
                {
                    if ((ContentGrid.Children[0] as FrameworkElement) == content)
                    {
                        result = this;
                    }
                    else if (ContentGrid.Children[0] is QCTabControl)
                    {
                        if ((ContentGrid.Children[0] as QCTabControl).Find(content) != null)
                        {
                            result = this;
                        }
                    }
                    else
                    {
                        foreach (FrameworkElement item in ContentGrid.Children)
                        {
                            var host = item as DockingHost;
                            if (host != null)
                            {
                                result = host.Find(content);
                                if (result != null)
                                {
                                    break;
                                }
                            }
                        }
                    }
                }
            });

            return result;
        }

        // finds the content with the specified title
        public FrameworkElement Find(string title)
        {
            // Finds the host by title, then the element: a tab's content in a tabbed host,
            // otherwise the host's lone child through DockContent, which is null for a split host.
            FrameworkElement result = null;

            var host = FindHost(title);
            if (host != null)
            {
                if ((host.ContentGrid.Children.Count > 0) &&
                    (host.ContentGrid.Children[0] is QCTabControl))
                {
                    QCTabItem found = (host.ContentGrid.Children[0] as QCTabControl).Find(title);
                    if (found != null)
                    {
                        result = found.Content as FrameworkElement;
                    }
                }
                else
                {
                    result = host.DockContent;
                }
            }

            return result;
        }

        // finds the docking host holding the specified title
        public DockingHost FindHost(string title)
        {
            // This host's own Title is checked before its children, so a matching parent wins over
            // a nested host or tab with the same title. Move copies the title into head hosts, so
            // a split parent and its head can share one title.
            DockingHost result = null;

            Application.Current.Dispatcher.Invoke(() =>
            {
                if (Title == title)
                {
                    result = this;
                }
                else if (ContentGrid.Children.Count > 0)
                {
                    if (ContentGrid.Children[0] is QCTabControl)
                    {
                        if ((ContentGrid.Children[0] as QCTabControl).Find(title) != null)
                        {
                            result = this;
                        }
                    }
                    else
                    {
                        foreach (FrameworkElement item in ContentGrid.Children)
                        {
                            var host = item as DockingHost;
                            if (host != null)
                            {
                                result = host.FindHost(title);
                                if (result != null)
                                {
                                    break;
                                }
                            }
                        }
                    }
                }
            });

            return result;
        }

        /// <summary>
        /// true if the close button is shown
        /// </summary>
        public bool CanClose
        {
            // False collapses the button rather than hiding it, so it takes no room in the title
            // bar, and the getter reads that visibility back.
            get => CloseButton.Visibility == Visibility.Visible;

            set => CloseButton.Visibility = value ? Visibility.Visible : Visibility.Collapsed;
        }
        #endregion

        #region private methods

        // adds a tab to this host at a specific location
        private void AddTab(string title, FrameworkElement content, bool canClose, DockingManager.Location location, int pos)
        {
            // An empty host takes the element directly with its title and close flag, showing it
            // under the host's own title bar rather than in a tab.
            if (ContentGrid.Children.Count == 0)
            {
                Title = title;
                CanClose = canClose;
                ContentGrid.Children.Add(content);
            }
            else
            {
                QCTabControl control;

                // Layout Any at this point means exactly one plain child, which has to become the
                // first tab before a second one can be added.
                if (Layout == LayoutValue.Any)
                {
                    // move current content into a new tab control
                    var element = ContentGrid.Children[0] as FrameworkElement;
                    ContentGrid.Children.Clear();

                    control = new QCTabControl();
                    control.TabStripPlacement = m_tabLocation;
                    control.Add(Title, element, null, CanClose);

                    ContentGrid.Children.Add(control);
                    AddTabControlEvents(control);

                    // Once tabs exist the host's close button is hidden, and the former element's
                    // close flag now travels with its tab.
                    CanClose = false;
                    // Reassigning PinState reruns its setter, which now finds the new tab control
                    // and copies the pin state into it.
                    PinState = PinState;
                }
                else
                {
                    control = ContentGrid.Children[0] as QCTabControl;
                }

                // Null content, as passed by HighlightTab, only performs the conversion above.
                if (content != null)
                {
                    if (control != null)
                    {
                        // A non-negative pos inserts at that tab index; otherwise the tab is
                        // appended.
                        if (pos >= 0)
                        {
                            control.Insert(pos, title, content, null, canClose);
                        }
                        else
                        {
                            control.Add(title, content, null, canClose);
                        }
                    }
                    else if (((location == DockingManager.Location.Right) ||
                              (location == DockingManager.Location.Bottom)) &&
                             (SecondHost != null))
                    {
                        // A split host has no tab control, so Right and Bottom forward the same
                        // location to the host in track 2, and any other location goes to the host
                        // in track 0, each with size -1.
                        SecondHost.Add(title, content, canClose, location, pos, -1, true);
                    }
                    else if (FirstHost != null)
                    {
                        FirstHost.Add(title, content, canClose, location, pos, -1, true);
                    }
                }
            }
        }

        // sets the close and mouse drag event handlers
        private void AddTabControlEvents(QCTabControl control)
        {
            // Must be paired with RemoveTabControlEvents. Move unhooks a control from the host it
            // leaves and hooks it to the one it joins, so drag, close, pin and selection events
            // reach the host that now holds it.
            control.DragStart += Tab_DragStart;
            control.TabClosed += Tab_TabClosed;
            control.TabPinStateChanged += Tab_TabPinStateChanged;
            control.TabSelected += Tab_Selected;
        }

        // removes the close and mouse drag event handlers
        private void RemoveTabControlEvents(QCTabControl control)
        {
            control.DragStart -= Tab_DragStart;
            control.TabClosed -= Tab_TabClosed;
            control.TabPinStateChanged -= Tab_TabPinStateChanged;
            control.TabSelected -= Tab_Selected;
        }

        // called after UI is drawn, grabs the manager
        private void DockingHost_Loaded(object sender, RoutedEventArgs e)
        {
            // Only when no manager was assigned, climbs the chain of docking parents until a
            // DockingManager is found.
            if (Manager == null)
            {
                for (FrameworkElement parent = DockingParent; parent != null; parent = (parent as DockingHost).DockingParent)
                {
                    if (parent is DockingManager)
                    {
                        Manager = parent as DockingManager;
                        break;
                    }
                }
            }
        }

        // called when a tab item is dragged away from it's parent
        private void Tab_DragStart(object sender, QCTabControl.DragStartEvent e)
        {
            // The tab control's size is read before the tab is removed, so the floating window
            // opens at the size the tabs had. After removal, CloseTab unwraps the control if one
            // tab is left. The dragged content gets a new host sharing this host's manager and pin
            // side, shown in a new DockingWindow, and the title bar is refreshed once the window
            // is shown.
            var control = sender as QCTabControl;
            var width = control.ActualWidth;
            var height = control.ActualHeight;

            (sender as QCTabControl).Remove(e.Content);
            CloseTab();

            var host = new DockingHost { Manager = Manager, PinLocation = PinLocation };
            host.Add(e.Title, e.Content, e.CanClose, DockingManager.Location.Tab, DockingManager.TAB_POS_END, -1, true);

            var win = new DockingWindow(host, width, height, true);
            win.Show();
            host.UpdateTitleBarState();
        }

        // close the tab control and just display the child when only one child remains
        private void CloseTab()
        {
            // Unwraps a tab control that holds exactly one tab. The tab's title, content and close
            // flag are saved and the tab is removed. After the grid is emptied, Add places the
            // element directly through AddTab's empty-grid branch. In any other state nothing
            // moves, but the title bar is still refreshed.
            if (ContentGrid.Children.Count > 0)
            {
                var control = ContentGrid.Children[0] as QCTabControl;
                if ((control != null) &&
                    (control.Count == 1))
                {
                    var child = (control.Items[0]) as QCTabItem;
                    if (child != null)
                    {
                        var title = child.Header.ToString();
                        var content = child.Content as FrameworkElement;
                        var canClose = child.CanClose;

                        control.Remove(child);
                        // A WPF element can have only one logical parent, so it is released from
                        // the tab item before being added to ContentGrid.
                        child.Content = null;

                        ContentGrid.Children.Clear();
                        Add(title, content, canClose, DockingManager.Location.Tab, DockingManager.TAB_POS_END, -1, true);
                    }
                }
            }

            UpdateTitleBarState();
        }

        // called when a tab control item is pinned or unpinned
        private void Tab_TabPinStateChanged(object sender, QCTabItem item)
        {
            // Forwards the tab control together with the tab whose pin changed to
            // Manager.DoPinStateChanged.
            Manager.DoPinStateChanged(sender as QCTabControl, item);
        }

        // called when the close button is pressed
        private void Tab_TabClosed(object sender, QCTabItem item)
        {
            // When the control reports one tab, the host is unwrapped into a plain element before
            // the manager is told about the closed tab's content.
            var control = sender as QCTabControl;
            if ((control != null) &&
                (control.Count == 1))
            {
                CloseTab();
            }

            Manager.SendCloseEvent(item.Content as FrameworkElement);
        }

        // closes this host only
        internal void Close()
        {
            // Always handles child 0 and then removes it until the grid is empty. Nested hosts
            // close recursively, every tab's content gets a close event and is detached, and plain
            // elements get a close event. Splitters are just dropped, and neither track
            // definitions nor the title bar are touched.
            while (ContentGrid.Children.Count > 0)
            {
                var element = ContentGrid.Children[0] as FrameworkElement;

                if (element is DockingHost)
                {
                    (element as DockingHost).Close();
                }
                else if (element is QCTabControl)
                {
                    foreach (QCTabItem item in (element as QCTabControl).Items)
                    {
                        Manager.SendCloseEvent(item.Content as FrameworkElement);
                        item.Content = null;
                    }
                }
                else if (!(element is GridSplitter))
                {
                    Manager.SendCloseEvent(element);
                }

                ContentGrid.Children.RemoveAt(0);
            }
        }

        // move a host into this host at a specific location
        private void AddTab(DockingHost host, DockingManager.Location location, int pos)
        {
            // A single-child host is merged into this one and left empty. For a tab control, tabs
            // are taken from index 0 until none remain, each content detached and re-added here
            // with its own header and close flag at the same pos. A single plain element is added
            // under the donor host's title and close flag.
            if (host.ContentGrid.Children.Count == 1)
            {
                var content = host.ContentGrid.Children[0] as FrameworkElement;
                host.ContentGrid.Children.RemoveAt(0);

                if (content is QCTabControl)
                {
                    var control = content as QCTabControl;
                    while (control.Items.Count > 0)
                    {
                        var item = control.Items[0] as QCTabItem;
                        control.Items.RemoveAt(0);

                        var element = item.Content as FrameworkElement;
                        item.Content = null;

                        AddTab(item.Header.ToString(), element, item.CanClose, location, pos);
                    }
                }
                else
                {
                    AddTab(host.Title, content, host.CanClose, location, pos);
                }
            }
            else
            {
                // A split host can't be turned into tabs, so it is placed as a column; Tab or
                // TitleBar is not Right, so AddColumn puts it on the left.
                AddColumn(host, location, -1);
            }
        }

        // adds a column for a docking host
        private void AddColumn(DockingHost host, DockingManager.Location location, int width, bool percent = true)
        {
            // Splits this host into two columns. Move hands the current contents, definitions and
            // settings to a new head host. The grid is then reset to star, auto and star columns,
            // and head, the added host and a 5-unit splitter in the middle column are put in.
            int left, right;
            var splitter = new GridSplitter();

            splitter.VerticalAlignment = VerticalAlignment.Stretch;
            splitter.HorizontalAlignment = HorizontalAlignment.Center;
            splitter.Height = double.NaN;
            splitter.Width = 5;
            splitter.Background = new SolidColorBrush(Color.FromRgb(65, 68, 69));

            var head = new DockingHost();
            head.Manager = Manager;
            head.PinLocation = PinLocation;

            // Move has to come before the clears below; otherwise the current children would be
            // dropped instead of ending up in head.
            Move(head, this);

            ContentGrid.ColumnDefinitions.Clear();
            ContentGrid.RowDefinitions.Clear();
            ContentGrid.Children.Clear();

            var headCol = new ColumnDefinition();
            var centerCold = new ColumnDefinition();
            var tailCol = new ColumnDefinition();
            headCol.Width = new GridLength(1.0, GridUnitType.Star);
            centerCold.Width = new GridLength(1.0, GridUnitType.Auto);
            tailCol.Width = new GridLength(1.0, GridUnitType.Star);

            // right is the splitter's column and left the added host's column. With Right the host
            // goes to column 2 and head to 0; with Left, the reverse.
            right = 1;
            if (location == DockingManager.Location.Right)
            {
                left = 2;
                Grid.SetColumn(head, 0);

                // width sizes the added host's column. With Right and 30 percent, head's column 0
                // gets 70* and the host's column 2 gets 30*, while Left swaps them. In pixels only
                // the host's column is fixed, for example 200 px, and the other stays 1*. A
                // negative width keeps 1* and 1*.
                if (width >= 0)
                {
                    if (percent == true)
                    {
                        headCol.Width = new GridLength((double)(100 - width), GridUnitType.Star);
                        tailCol.Width = new GridLength((double)width, GridUnitType.Star);
                    }
                    else
                    {
                        tailCol.Width = new GridLength((double)width, GridUnitType.Pixel);
                    }
                }
            }
            else
            {
                left = 0;
                Grid.SetColumn(head, 2);

                if (width >= 0)
                {
                    if (percent == true)
                    {
                        headCol.Width = new GridLength((double)width, GridUnitType.Star);
                        tailCol.Width = new GridLength((double)(100 - width), GridUnitType.Star);
                    }
                    else
                    {
                        headCol.Width = new GridLength((double)width, GridUnitType.Pixel);
                    }
                }
            }

            ContentGrid.ColumnDefinitions.Add(headCol);
            ContentGrid.ColumnDefinitions.Add(centerCold);
            ContentGrid.ColumnDefinitions.Add(tailCol);

            ContentGrid.Children.Add(head);
            Grid.SetColumn(host, left);
            Grid.SetColumn(splitter, right);
            ContentGrid.Children.Add(host);
            ContentGrid.Children.Add(splitter);

            // The added host takes this host's pin side. Head's title bar is refreshed here, while
            // the callers refresh this host and the added one.
            host.PinLocation = PinLocation;
            head.UpdateTitleBarState();
        }

        internal void SendDockingStateChangedEvent()
        {
            // Recurses into nested hosts and reports to the manager each tab item that is a
            // Control and every plain element; splitters are skipped.
            foreach (FrameworkElement item in ContentGrid.Children)
            {
                if(item is DockingHost)
                {
                    (item as DockingHost).SendDockingStateChangedEvent();
                }
                else if (item is QCTabControl)
                {
                    foreach(var tabItem in (item as QCTabControl).Items)
                    {
                        var element = tabItem as Control;
                        if (element != null)
                        {
                            Manager.SendDockingStateChangedEvent(element);
                        }
                    }
                }
                else if (!(item is GridSplitter))
                {
                    Manager.SendDockingStateChangedEvent(item);
                }
            }
        }

        /// <summary>
        /// updates title bar open and close button states based on current state
        /// </summary>
        internal void UpdateTitleBarState()
        {
            bool inFloatingWindow = false;

            if(State == StateValue.Floating)
            {
                for (DependencyObject parent = LogicalTreeHelper.GetParent(this); !inFloatingWindow && !(parent is DockingWindow); )
                {
                    inFloatingWindow = parent is DockingHost;
                    parent = VisualTreeHelper.GetParent(parent);
                }
            }

            // The title bar shows only for a non-floating host whose grid holds one plain element.
            // Floating, empty, tabbed and split hosts hide it, and Hidden keeps its space in the
            // layout.
            if (State == StateValue.Floating)
            {
                TitleBar.Visibility = Visibility.Hidden;
            }
            else if (ContentGrid.Children.Count == 0)
            {
                TitleBar.Visibility = Visibility.Hidden;
            }
            else if (ContentGrid.Children.Count == 1)
            {
                if (!(ContentGrid.Children[0] is QCTabControl))
                {
                    TitleBar.Visibility = Visibility.Visible;
                }
                else
                {
                    TitleBar.Visibility = Visibility.Hidden;
                }
            }
            else if (ContentGrid.Children.Count > 1)
            {
                TitleBar.Visibility = Visibility.Hidden;
            }
            else if (inFloatingWindow)
            {
                TitleBar.Visibility = Visibility.Visible;
            }


            // Pin state is recomputed from PinLocation on every refresh: Down when pinned to a
            // side, else None, so an Up set by the pin button is replaced at the next refresh.
            PinStateValue state = PinStateValue.None;
            if (PinLocation != PinLocationValue.None)
            {
                state = PinStateValue.Down;
            }

            PinState = state;


            // Nested hosts refresh themselves first, then docking-state events go out for this
            // subtree.
            foreach (var child in ContentGrid.Children)
            {
                var host = child as DockingHost;
                if (host != null)
                {
                    host.UpdateTitleBarState();
                }
            }

            SendDockingStateChangedEvent();
        }


        /// <summary>
        /// used to add a docking host with their initial tab
        /// </summary>
        private DockingHost AddColumn(string title, FrameworkElement content, bool canClose, DockingManager.Location location, int pos, int width, bool percent = true)
        {
            // build the new docking host
            var host = new DockingHost();
            // The new host first receives content as its single element through Add with Tab, then
            // is placed as a column; it is returned so callers reach the host holding the content.
            host.Manager = Manager;
            host.PinLocation = PinLocation;
            host.Add(title, content, canClose, DockingManager.Location.Tab, DockingManager.TAB_POS_END, -1, true);

            AddColumn(host, location, width, percent);
            host.UpdateTitleBarState();

            return host;
        }

        // move the contents of one host into another
        private static void Move(DockingHost lhs, DockingHost rhs)
        {
            // Transfers everything from rhs into lhs, appending to whatever lhs already holds.
            // Column and row definitions are moved first, then children one at a time so each
            // element leaves rhs before joining lhs.
            while (rhs.ContentGrid.ColumnDefinitions.Count > 0)
            {
                var column = rhs.ContentGrid.ColumnDefinitions[0];
                rhs.ContentGrid.ColumnDefinitions.RemoveAt(0);
                lhs.ContentGrid.ColumnDefinitions.Add(column);
            }

            while (rhs.ContentGrid.RowDefinitions.Count > 0)
            {
                var row = rhs.ContentGrid.RowDefinitions[0];
                rhs.ContentGrid.RowDefinitions.RemoveAt(0);
                lhs.ContentGrid.RowDefinitions.Add(row);
            }


            while (rhs.ContentGrid.Children.Count > 0)
            {
                var child = rhs.ContentGrid.Children[0] as FrameworkElement;
                rhs.ContentGrid.Children.RemoveAt(0);

                var control = child as QCTabControl;
                if (control != null)
                {
                    // Tab control events are unhooked from rhs before the move and hooked to lhs
                    // after it, so the handlers of the host that now holds the control receive
                    // them.
                    rhs.RemoveTabControlEvents(control);
                }

                lhs.ContentGrid.Children.Add(child);

                if (control != null)
                {
                    lhs.AddTabControlEvents(control);
                }
            }

            // Title, close flag, selection and tab placement follow the contents, so lhs shows the
            // moved element's title and close button.
            lhs.Title = rhs.Title;
            lhs.CanClose = rhs.CanClose;
            lhs.m_selected = rhs.m_selected;
            lhs.m_tabLocation = rhs.m_tabLocation;
        }

        // adds a row to this docking host
        private void AddRow(DockingHost host, DockingManager.Location location, int height, bool percent = true)
        {
            // Row counterpart of AddColumn: head takes the current contents, and height sizes the
            // added host's row. With Top and 30 percent the host's row 0 gets 30* and head's row 2
            // gets 70*. With Bottom the host is in row 2 and the split is 70* and 30*. Pixel mode
            // fixes only the host's row.
            int left, right;
            // build a new splitter
            var splitter = new GridSplitter();

            splitter.VerticalAlignment = VerticalAlignment.Center;
            splitter.HorizontalAlignment = HorizontalAlignment.Stretch;
            splitter.Height = 5;
            splitter.Width = double.NaN;
            splitter.Background = new SolidColorBrush(Color.FromRgb(65, 68, 69));

            var head = new DockingHost();
            head.Manager = Manager;
            head.PinLocation = PinLocation;

            Move(head, this);

            ContentGrid.ColumnDefinitions.Clear();
            ContentGrid.RowDefinitions.Clear();
            ContentGrid.Children.Clear();

            var headRow = new RowDefinition();
            var centerRow = new RowDefinition();
            var tailRow = new RowDefinition();
            headRow.Height = new GridLength(1.0, GridUnitType.Star);
            centerRow.Height = new GridLength(1.0, GridUnitType.Auto);
            tailRow.Height = new GridLength(1.0, GridUnitType.Star);

            // left is the added host's row and right the splitter's, as in AddColumn.
            right = 1;
            if (location == DockingManager.Location.Top)
            {
                left = 0;
                Grid.SetRow(head, 2);

                if (height >= 0)
                {
                    if (percent == true)
                    {
                        headRow.Height = new GridLength((double)height, GridUnitType.Star);
                        tailRow.Height = new GridLength((double)(100 - height), GridUnitType.Star);
                    }
                    else
                    {
                        headRow.Height = new GridLength((double)height, GridUnitType.Pixel);
                    }
                }
            }
            else
            {
                left = 2;
                Grid.SetRow(head, 0);

                if (height >= 0)
                {
                    if (percent == true)
                    {
                        headRow.Height = new GridLength((double)(100 - height), GridUnitType.Star);
                        tailRow.Height = new GridLength((double)height, GridUnitType.Star);
                    }
                    else
                    {
                        tailRow.Height = new GridLength((double)height, GridUnitType.Pixel);
                    }
                }
            }

            ContentGrid.ColumnDefinitions.Clear();
            ContentGrid.RowDefinitions.Clear();

            ContentGrid.RowDefinitions.Add(headRow);
            ContentGrid.RowDefinitions.Add(centerRow);
            ContentGrid.RowDefinitions.Add(tailRow);

            ContentGrid.Children.Add(head);
            Grid.SetRow(splitter, right);
            Grid.SetRow(host, left);
            ContentGrid.Children.Add(host);
            ContentGrid.Children.Add(splitter);

            host.PinLocation = PinLocation;
            head.UpdateTitleBarState();
        }


        // used to add a docking host row with its initial tab
        private DockingHost AddRow(string title, FrameworkElement content, bool canClose, DockingManager.Location location, int height, bool percent = true)
        {
            // build the new docking host
            var host = new DockingHost();
            // Built like the column overload, but without a tab position, since the content is the
            // new host's only element.
            host.Manager = Manager;
            host.PinLocation = PinLocation;
            host.Add(title, content, canClose, DockingManager.Location.Tab, DockingManager.TAB_POS_END, -1, true);

            AddRow(host, location, height, percent);
            host.UpdateTitleBarState();

            return host;
        }

        /// <summary>
        /// finds the lowest docking host under the mouse cursor
        /// </summary>
        internal DockingHost FindUnderMouse()
        {
            // Returns null when the mouse is outside this host. A split host asks its child hosts
            // in order and returns the first hit, so the deepest host under the mouse is found.
            // Any other layout answers with itself, title bar included.
            DockingHost result = null;

            var pos = WPFUtilities.GetPosition(this);
            if ((pos.X >= 0) &&
                (pos.Y >= 0) &&
                (pos.X < ActualWidth) &&
                (pos.Y < ActualHeight))
            {
                if ((Layout == LayoutValue.Horizontal) || (Layout == LayoutValue.Vertical))
                {
                    foreach (var item in ContentGrid.Children)
                    {
                        var host = item as DockingHost;
                        if (host != null)
                        {
                            result = host.FindUnderMouse();
                            if (result != null)
                            {
                                break;
                            }
                        }
                    }
                }
                else
                {
                    result = this;
                }
            }

            return result;
        }

        // called when the close button is pressed
        private void CloseButton_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // Closing goes through the manager with the closing flag set rather than removing the
            // host here.
            Manager.Close(this, true);
        }

        // called when the pin button is pressed
        private void PinButton_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // Toggles between Up and Down and notifies the manager after the new state is set;
            // with None the click does nothing.
            if (PinState == PinStateValue.Up)
            {
                PinState = PinStateValue.Down;
                Manager.DoPinStateChanged(this);
            }
            else if (PinState == PinStateValue.Down)
            {
                PinState = PinStateValue.Up;
                Manager.DoPinStateChanged(this);
            }
        }

        // called when a tab selection is changed
        private void Tab_Selected(object sender, QCTabItem item)
        {
            // Reports the host's Title, not the tab header, together with the selected tab's
            // content.
            if ((sender is QCTabControl) && (item != null))
            {
                m_selected = item.Content as FrameworkElement;
                Manager.SelectedEvent(Title, m_selected);
            }
        }

        // called when we gain focus
        private void DockingHost_GotFocus(object sender, RoutedEventArgs e)
        {
            // Only a host showing one plain element reports itself here; tabbed hosts report
            // through Tab_Selected.
            if ((ContentGrid.Children.Count == 1) && !(ContentGrid.Children[0] is QCTabControl))
            {
                Manager.SelectedEvent(Title, ContentGrid.Children[0] as FrameworkElement);
            }
        }

        // start tracking mouse position to see if we can start a drag operation
        private void TitleBar_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Records the press point in this host's coordinates for TitleBar_MouseMove and
            // reports the lone child as selected.
            m_mouseDown = true;
            m_mouseDownPos = e.GetPosition(this);

            if (ContentGrid.Children.Count == 1)
            {
                Manager.SelectedEvent(Title, ContentGrid.Children[0] as FrameworkElement);
            }
        }

        // stop tracking mouse postiion to see if we can start a drag operation
        private void TitleBar_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Releasing the button ends tracking, so a later move without a press can't start a
            // drag.
            m_mouseDown = false;
        }

        // called on title bar mouse move (to detect drag operations)
        private void TitleBar_MouseMove(object sender, MouseEventArgs e)
        {
            // A drag starts once the pointer moves farther than the system minimum drag distance
            // on either axis; m_mouseDown is cleared first, so one press tears off at most once.
            if (m_mouseDown)
            {
                var newPos = e.GetPosition(this);
                var diff = m_mouseDownPos - newPos;

                if ((System.Math.Abs(diff.X) > SystemParameters.MinimumHorizontalDragDistance) ||
                    (System.Math.Abs(diff.Y) > SystemParameters.MinimumVerticalDragDistance))
                {
                    m_mouseDown = false;

                    if (ContentGrid.Children.Count > 0)    // can't have an empty control
                    {
                        // Size is read before removal so the new window matches the docked size.
                        var width = ActualWidth;
                        var height = ActualHeight;

                        PointToScreen(Mouse.GetPosition(this));

                        // The element is captured before the host leaves the layout. Only when
                        // Manager.Remove succeeds is the grid cleared, which releases the element
                        // so the new host can parent it.
                        var item = ContentGrid.Children[0] as FrameworkElement;
                        if (Manager.Remove(this, false, true))
                        {
                            ContentGrid.Children.Clear();

                            var host = new DockingHost { Manager = Manager, PinLocation = PinLocation };
                            // With location Tab, Add does not use the size argument, so 25 here
                            // and -1 in Tab_DragStart behave alike.
                            host.Add(Title, item, CanClose, DockingManager.Location.Tab, DockingManager.TAB_POS_END, 25, true);

                            var win = new DockingWindow(host, width, height, true);
                            win.Show();
                            host.UpdateTitleBarState();
                        }
                    }
                }
            }
        }

        // terminate tracking on mouse leave
        private void TitleBar_MouseLeave(object sender, MouseEventArgs e)
        {
            // Leaving the title bar also ends tracking, so a press that started here can't tear
            // off the host after the pointer has left.
            m_mouseDown = false;
        }
        #endregion
    }
}
