using System;
using System.Collections.Generic;
using System.ComponentModel;

using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

using RalnoZa.Properties;

namespace RalnoZa
{
    /// <summary>
    /// Tab strip whose items are all expected to be QCTabItem: several loops below cast every item
    /// in Items to QCTabItem and throw InvalidCastException on anything else. Closing, pinning,
    /// selection and drag starts reach the host only through the events declared here.
    /// </summary>
    public class QCTabControl : System.Windows.Controls.TabControl
    {
        /// <summary>
        /// None leaves the pin button with no effect. Up and Down toggle into each other.
        /// </summary>
        public enum PinStateValue
        {
            None,
            Up,
            Down,
        }

        public static readonly DependencyProperty PinStateProperty = DependencyProperty.Register(
                "PinState",
                typeof(PinStateValue),
                typeof(QCTabControl),
                new FrameworkPropertyMetadata(PinStateValue.None));

        public PinStateValue PinState
        {
            get { return (PinStateValue)this.GetValue(PinStateProperty); }
            // Only this CLR setter pushes the value to existing tabs. Values set through SetValue,
            // XAML or bindings do not reach them.
            set
            {
                SetValue(PinStateProperty, value);
                foreach (QCTabItem tab in Items)
                {
                    tab.PinState = value;
                }
            }
        }

        public static readonly DependencyProperty ShowContentProperty = DependencyProperty.Register(
                "ShowContent",
                typeof(bool),
                typeof(QCTabControl),
                new FrameworkPropertyMetadata(true));

        [DefaultValue(true)]
        public bool ShowContent
        {
            get { return (bool)this.GetValue(ShowContentProperty); }
            set { this.SetValue(ShowContentProperty, value); }
        }

        public static readonly DependencyProperty ShowHeaderBorderProperty = DependencyProperty.Register(
                "ShowHeaderBorder",
                typeof(bool),
                typeof(QCTabControl),
                new FrameworkPropertyMetadata(true));

        [DefaultValue(true)]
        public bool ShowHeaderBorder
        {
            get { return (bool)this.GetValue(ShowHeaderBorderProperty); }
            set { this.SetValue(ShowHeaderBorderProperty, value); }
        }

        /// <summary>
        /// Tab closed - Raised when a TAB is closed by the user
        /// </summary>
        public event TabEventHandler TabClosed;

        /// <summary>
        /// Tab pin state changed - Raised when a TAB's pin state has changed
        /// </summary>
        public event TabEventHandler TabPinStateChanged;

        /// <summary>
        /// Tab selected - Raised when a TAB is selected by the user
        /// </summary>
        public event TabEventHandler TabSelected;

        /// <summary>
        /// This carries what a host needs to rebuild a dragged-out tab: its title, its content and
        /// whether it may be closed.
        /// </summary>
        public class DragStartEvent
        {
            public DragStartEvent(string title, FrameworkElement content, bool canClose)
            {
                this.Title = title;
                this.Content = content;
                this.CanClose = canClose;
            }

            public string Title { get; private set; }

            public FrameworkElement Content { get; private set; }

            public bool CanClose { get; private set; }
        }

        /// <summary>
        /// Drag start - Raised when a TAB has been dragged out of the control
        /// </summary>
        public event DragStartEventHandler DragStart;

        public delegate void TabEventHandler(object sender, QCTabItem item);

        public delegate void DragStartEventHandler(object sender, DragStartEvent e);

        static QCTabControl()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(QCTabControl), new FrameworkPropertyMetadata(typeof(QCTabControl)));
        }

        /// <summary>
        /// Create a new instance of QCTabControl
        /// </summary>
        public QCTabControl()
        {
            // A value of -1 means no placeholder is shown.
            m_highlightIndex = -1;
            m_highlightTab = new QCHighlightTabItem();

            ShowContent = true;

            // m_selection is kept apart from SelectedItem because Highlight temporarily makes the
            // placeholder the SelectedItem.
            m_selection = null;
        }

        /// <summary>
        /// Apply Template Event - Called when the template for the control has been loaded.
        /// This is where we find the sub controls of the template.
        /// </summary>
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            m_headerPanel = this.GetTemplateChild("HeaderPanel") as WrapPanel;
            m_tabContent = this.GetTemplateChild("PART_SelectedContentHost") as ContentPresenter;
            m_sizeBorder = this.GetTemplateChild("SizeBorder") as Border;

            ShowContent = ShowContent;

            // The template must supply PART_SelectedContentHost as a ContentPresenter and
            // SizeBorder as a Border, otherwise these lines throw. Each template application
            // attaches the handlers again.
            m_tabContent.GotFocus += new RoutedEventHandler(TabContent_GotFocus);
            m_sizeBorder.SizeChanged += new SizeChangedEventHandler(SizeBorder_SizeChanged);
        }

        /// <summary>
        /// Size Changed Event - Called when the sizing border control's size has changed.  Resize the content to match.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SizeBorder_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            // A zero size, for example before layout or while collapsed, is skipped so the content
            // is never pinned to 0 by 0.
            if (ShowContent && (m_tabContent != null) && (m_sizeBorder != null) && (m_sizeBorder.ActualWidth > 0) && (m_sizeBorder.ActualHeight > 0))
            {
                m_tabContent.Width = m_sizeBorder.ActualWidth;
                m_tabContent.Height = m_sizeBorder.ActualHeight;
            }
        }

        /// <summary>
        /// Finds the parent QCTabItem for a control
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        private QCTabItem FindTab(DependencyObject obj)
        {
            QCTabItem tab = null;

            if (obj != null)
            {
                if (obj is QCTabItem)
                {
                    tab = obj as QCTabItem;
                }
                else
                {
                    tab = FindTab(VisualTreeHelper.GetParent(obj));
                }
            }

            return tab;
        }

        /// <summary>
        /// Tab Content Got Focus Event - Called when the tab content has got focus.  The current selection is reported as selected again.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TabContent_GotFocus(object sender, RoutedEventArgs e)
        {
            // GotFocus bubbles, so focus landing anywhere inside the content re-reports the
            // current tab as selected.
            QCTabItem shown = (SelectedItem == m_highlightTab) ? m_selection : SelectedItem as QCTabItem;
            if (shown != null)
            {
                DoTabSelected(shown);
            }
        }

        /// <summary>
        /// Set the current selection
        /// </summary>
        /// <param name="header"></param>
        /// <returns></returns>
        public bool SetSelection(string header)
        {
            bool Success = false;

            QCTabItem item = null;

            foreach (Object ChildItem in Items)
            {
                item = ChildItem as QCTabItem;

                // There is no break, so when headers repeat, the last matching tab ends up
                // selected. The method returns false and leaves the selection unchanged when
                // nothing matches.
                if ((item != null) && (item.Header.ToString() == header))
                {
                    SelectedItem = item;
                    m_selection = item;
                    Success = true;
                }
            }

            return Success;
        }

        /// <summary>
        /// Set the current selection
        /// </summary>
        /// <param name="content"></param>
        /// <returns></returns>
        public bool SetSelection(FrameworkElement content)
        {
            bool Success = false;

            QCTabItem item = null;

            foreach (Object ChildItem in Items)
            {
                item = ChildItem as QCTabItem;

                // Content is compared by reference. As above, the last match wins.
                if ((item != null) && (item.Content == content))
                {
                    SelectedItem = item;
                    m_selection = item;
                    Success = true;
                }
            }

            return Success;
        }

        public void SetTitle(string title, FrameworkElement content)
        {
            QCTabItem item = null;

            foreach (Object ChildItem in Items)
            {
                item = ChildItem as QCTabItem;

                if ((item != null) && (item.Content == content))
                {
                    item.Header = title;
                }
            }
        }

        /// <summary>
        /// Get the index of the tab currently below the mouse
        /// </summary>
        /// <returns></returns>
        public int TabIndexUnderMouse()
        {
            int TabIndex = -1;

            if (m_headerPanel != null)
            {
                Point ActualPoint = WPFUtilities.GetPosition(m_headerPanel);

                // A point outside the header panel leaves the result at -1.
                if ((ActualPoint.X >= 0.0d) && (ActualPoint.Y >= 0.0d) && (ActualPoint.X <= m_headerPanel.ActualWidth) && (ActualPoint.Y <= m_headerPanel.ActualHeight))
                {
                    for (TabIndex = 0; TabIndex < m_headerPanel.Children.Count; TabIndex++)
                    {
                        ActualPoint = WPFUtilities.GetPosition(m_headerPanel.Children[TabIndex] as FrameworkElement);

                        // The loop stops at the first child whose point along the strip direction
                        // (X for Top or Bottom, Y for Left or Right) is 20 or less. If no child
                        // qualifies, the result is Children.Count, one past the last tab. For
                        // example, 3 tabs with none qualifying gives 3.
                        if (!((((TabStripPlacement == System.Windows.Controls.Dock.Left) || (TabStripPlacement == System.Windows.Controls.Dock.Right)) && (ActualPoint.Y > 20.0d)) ||
                              (((TabStripPlacement == System.Windows.Controls.Dock.Top) || (TabStripPlacement == System.Windows.Controls.Dock.Bottom)) && (ActualPoint.X > 20.0d))))
                        {
                            break;
                        }
                    }
                }
            }

            return TabIndex;
        }

        /// <summary>
        /// Highlight a tab
        /// </summary>
        /// <param name="index"></param>
        /// <param name="header"></param>
        public void Highlight(int index, string header)
        {
            // Passing a negative index only removes the placeholder and restores m_selection.
            // While the placeholder is shown, every tab at or after its index sits one position
            // later in Items.
            m_highlightIndex = index;

            if (SelectedItem != m_highlightTab)
            {
                m_selection = SelectedItem as QCTabItem;
            }

            // First remove the tab if it is already there. Sometimes it won't appear if it has not been removed. 
            Items.Remove(m_highlightTab);
            // Reselect the original selection
            SelectedItem = m_selection;

            // If the index is >= 0, then it is a valid index
            if (index >= 0)
            {
                m_highlightTab.Header = header;

                if (index < Items.Count)
                {
                    // An index of Count or more appends the placeholder. For example, index 5 with
                    // 3 tabs puts it at position 3.
                    Items.Insert(index, m_highlightTab);
                }
                else
                {
                    Items.Add(m_highlightTab);
                }

                // Make sure the highlight tab selected.
                SelectedItem = m_highlightTab;
            }
        }
        
        /// <summary>
        /// Add another item to the tab control
        /// </summary>
        /// <param name="item"></param>
        public void Add(QCTabItem item)
        {
            // Unlike the other overloads, this one does not select the added tab.
            item.PinState = PinState;

            Items.Add(item);
        }

        /// <summary>
        /// Add another item to the tab control
        /// </summary>
        /// <param name="header"></param>
        public QCTabItem Add(string header, FrameworkElement content, object tag, bool canClose)
        {
            QCTabItem item = new QCTabItem();

            item.Header = header;
            item.Content = content;
            item.Tag = tag;
            item.CanClose = canClose;
            item.PinState = PinState;

            Items.Add(item);

            SelectedItem = item;

            return item;
        }

        /// <summary>
        /// Insert another item into the tab control
        /// </summary>
        /// <param name="index">index to insert at</param>
        /// <param name="header">header of the TAB</param>
        /// <param name="content">content of the TAB</param>
        /// <param name="tag"></param>
        /// <param name="canClose">Whether or not the TAB can be closed by the user</param>
        public QCTabItem Insert(int index, string header, FrameworkElement content, object tag, bool canClose)
        {
            QCTabItem item = new QCTabItem();

            item.Header = header;
            item.Content = content;
            item.Tag = tag;
            item.CanClose = canClose;
            item.PinState = PinState;

            // An out-of-range index, including a negative one, appends. For example, index 7 with
            // 3 tabs adds the tab at position 3.
            if ((index >= 0) && (index < Items.Count))
            {
                Items.Insert(index, item);
            }
            else
            {
                Items.Add(item);
            }

            SelectedItem = item;

            return item;
        }

        /// <summary>
        /// Remove an item from the tab control
        /// </summary>
        /// <param name="item"></param>
        public void Remove(QCTabItem item)
        {
            // Clearing the selection first means SelectedItem never refers to a tab that is no
            // longer in Items. Unlike DoCloseTab, this removal raises no TabClosed.
            if (m_selection == item)
            {
                SelectedItem = null;
                m_selection = null;
            }

            Items.Remove(item);

            item.Content = null;
        }

        /// <summary>
        /// Remove an item from the tab control
        /// </summary>
        /// <param name="header"></param>
        public bool Remove(string header)
        {
            bool Exists = false;
            
            // The break is required, because changing Items while the foreach is still enumerating
            // would fail on the next step. Only the first match is removed.
            foreach (QCTabItem item in Items)
            {
                if (item.Header.ToString() == header)
                {
                    Exists = true;
                    Remove(item);
                    break;
                }
            }

            return Exists;
        }

        /// <summary>
        /// Remove an item from the tab control
        /// </summary>
        /// <param name="content"></param>
        public bool Remove(FrameworkElement content)
        {
            bool Exists = false;

            foreach (QCTabItem item in Items)
            {
                if (item.Content == content)
                {
                    Exists = true;
                    Remove(item);
                    break;
                }
            }

            return Exists;
        }

        /// <summary>
        /// Remove an item from the tab control
        /// </summary>
        /// <param name="tag"></param>
        public bool Remove(object tag)
        {
            bool Exists = false;

            foreach (QCTabItem item in Items)
            {
                // With object operands, == compares references, so only the identical tag instance
                // matches.
                if (item.Tag == tag)
                {
                    Exists = true;
                    Remove(item);
                    break;
                }
            }

            return Exists;
        }

        /// <summary>
        /// Remove an item from the tab control
        /// </summary>
        /// <param name="index"></param>
        public void RemoveAt(int index)
        {
            // Selection and Content are left as they are. Remove(QCTabItem) is the overload that
            // clears both.
            Items.RemoveAt(index);
        }

        /// <summary>
        /// Find an item in the tab control
        /// </summary>
        /// <param name="content"></param>
        public QCTabItem Find(FrameworkElement content)
        {
            QCTabItem Tab = null;

            foreach (QCTabItem item in Items)
            {
                if (item.Content == content)
                {
                    Tab = item;
                    break;
                }
            }

            return Tab;
        }

        /// <summary>
        /// Find an item in the tab control
        /// </summary>
        /// <param name="header"></param>
        public QCTabItem Find(string header)
        {
            QCTabItem Tab = null;

            foreach (QCTabItem item in Items)
            {
                if (item.Header.ToString() == header)
                {
                    Tab = item;
                    break;
                }
            }

            return Tab;
        }

        /// <summary>
        /// Close all of the tabs that have CanClose == true
        /// </summary>
        public void CloseAll()
        {
            for (int Index = Items.Count - 1; Index > -1; Index--)
            {
                // TabClosed handlers run inside DoCloseTab and may remove further tabs. This check
                // skips indexes that have fallen off the end, and walking backwards keeps the
                // lower indexes valid.
                if (Index < Items.Count)
                {
                    QCTabItem item = Items[Index] as QCTabItem;

                    if (item.CanClose == true)
                    {
                        DoCloseTab(item);
                    }
                }
            }
        }

        /// <summary>
        /// Number of items in the tab control
        /// </summary>
        public int Count
        {
            get { return Items.Count; }
        }

        /// <summary>
        /// Indexer to access items in the tab control
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public object this[int index]
        {
            get { return Items[index]; }
        }

        public void DoCloseTab(QCTabItem tab)
        {
            // Invoke runs synchronously on the application's UI thread, so the tab is gone by the
            // time this returns. The steps are ordered: selection is cleared before removal,
            // handlers see the tab already removed, and Content is cleared only after handlers
            // have had a chance to read it.
            Application.Current.Dispatcher.Invoke(() =>
                    {
                        if (m_selection == tab)
                        {
                            SelectedItem = null;
                            m_selection = null;
                        }

                        Items.Remove(tab);

                        if (TabClosed != null)
                        {
                            TabClosed(this, tab);
                        }

                        // Set the content to null, or we may leak events to the parent control
                        tab.Content = null;
                    });
        }

        public void DoPinStateChanged(QCTabItem tab)
        {
            if (TabPinStateChanged != null)
            {
                TabPinStateChanged(this, tab);
            }
        }

        public void DoDragStart(QCTabItem tab)
        {
            if (DragStart != null)
            {
                // Header must be non-null. Content that is not a FrameworkElement arrives as null.
                // The tab itself stays in the control.
                DragStart(this, new DragStartEvent(tab.Header.ToString(), tab.Content as FrameworkElement, tab.CanClose));
            }
        }

        public void DoTabSelected(QCTabItem tab)
        {
            if (TabSelected != null)
            {
                TabSelected(this, tab);
            }
        }

        private QCHighlightTabItem m_highlightTab;

        private QCTabItem m_selection;

        private WrapPanel m_headerPanel;
        private ContentPresenter m_tabContent;
        private Border m_sizeBorder;

        private int m_highlightIndex;
    }

    /// <summary>
    /// Tab item carrying pin and close state. It reports user actions through its parent
    /// QCTabControl.
    /// </summary>
    public class QCTabItem : System.Windows.Controls.TabItem
    {
        public static readonly DependencyProperty PinStateProperty = DependencyProperty.Register(
                "PinState",
                typeof(QCTabControl.PinStateValue),
                typeof(QCTabItem),
                new FrameworkPropertyMetadata(QCTabControl.PinStateValue.None));

        public static readonly DependencyProperty CanCloseProperty = DependencyProperty.Register(
                "CanClose",
                typeof(bool),
                typeof(QCTabItem),
                new FrameworkPropertyMetadata(true));

        static QCTabItem()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(QCTabItem), new FrameworkPropertyMetadata(typeof(QCTabItem)));
        }

        /// <summary>
        /// Create a new instance of QCTabItem
        /// </summary>
        public QCTabItem()
        {
            CanClose = false;
            PinState = QCTabControl.PinStateValue.None;

            // These are looked up from application-level resources, because the item is not yet in
            // a tree. A missing key throws ResourceNotFoundException.
            this.FontFamily = (FontFamily)FindResource("FontFamily.App.MainFont");
            this.FontSize = (double)FindResource("FontSize.TabControl.Title");
        }

        /// <summary>
        /// Index - Retrieves the index of the tab from the tab control
        /// </summary>
        public int Index
        {
            get
            {
                int Index = -1;

                // Parent is the logical parent, so a tab not hosted directly by a QCTabControl
                // reports -1.
                if (this.Parent is QCTabControl)
                {
                    Index = (this.Parent as QCTabControl).Items.IndexOf(this);
                }

                return Index;
            }
        }

        /// <summary>
        /// Get/set the pin state of the tab
        /// </summary>
        public QCTabControl.PinStateValue PinState
        {
            get { return (QCTabControl.PinStateValue)this.GetValue(PinStateProperty); }
            set { this.SetValue(PinStateProperty, value); }
        }

        /// <summary>
        /// Get/set whether the user can close the tab
        /// </summary>
        public bool CanClose
        {
            get { return (bool)this.GetValue(CanCloseProperty); }
            set { this.SetValue(CanCloseProperty, value); }
        }

        /// <summary>
        /// Called when the template is loaded.  We will need to hook events at this point.
        /// </summary>
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            // grab a reference to the close button, so we can handle the mouse click
            // events.
            Image closeButton = this.GetTemplateChild("CloseButton") as Image;
            if (closeButton != null)
            {
                closeButton.MouseDown += new MouseButtonEventHandler(this.CloseButton_MouseDown);
            }

            // grab a reference to the pin button, so we can handle the mouse click
            // events.
            Image pinButton = this.GetTemplateChild("PinButton") as Image;
            if (pinButton != null)
            {
                pinButton.MouseDown += new MouseButtonEventHandler(this.PinButton_MouseDown);
            }

            // grab a reference to the header text control, so we can handle the mouse events
            ContentPresenter header = this.GetTemplateChild("HeaderContent") as ContentPresenter;
            if (header != null)
            {
                header.MouseMove += new MouseEventHandler(this.Header_MouseMove);
                header.MouseLeftButtonDown += new MouseButtonEventHandler(this.Header_MouseLeftButtonDown);
                header.MouseLeftButtonUp += new MouseButtonEventHandler(this.Header_MouseLeftButtonUp);
                header.MouseLeave += new MouseEventHandler(this.Header_MouseLeave);
            }
        }

        /// <summary>
        /// Header Mouse Leave Event - Called when the mouse leaves the header content
        /// </summary>
        private void Header_MouseLeave(object sender, MouseEventArgs e)
        {
            // Leaving the header cancels the pending press, so neither a drag nor a selection
            // follows from it.
            m_mouseDown = false;
        }

        /// <summary>
        /// Header Mouse Up Event - Called when the left mouse button is released.
        /// </summary>
        private void Header_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Selection is only reported when the press began on this header and no drag or leave
            // cancelled it.
            if (m_mouseDown == true)
            {
                m_mouseDown = false;

                (this.Parent as QCTabControl).DoTabSelected(this);
            }
        }

        /// <summary>
        /// Header Mouse Down Event - Called when the left mouse button is pressed.  This begins drag operations.
        /// </summary>
        private void Header_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            m_mouseDown = true;
            m_mouseDownPos = e.GetPosition(this);
        }

        /// <summary>
        /// Header Mouse Move Event - Called when the mouse moves over the header content.
        /// Used to detect when a drag should start, if the mouse has moved during the drag.  This is checked
        /// using thresholds for X and Y so that a simple click on the header doesn't trigger a drag operation.
        /// </summary>
        private void Header_MouseMove(object sender, MouseEventArgs e)
        {
            if (m_mouseDown == true)
            {
                Point CurPos = e.GetPosition(this);
                Vector delta = m_mouseDownPos - CurPos;

                // The comparison is strict, so moving exactly the system minimum distance does not
                // start a drag.
                if ((Math.Abs(delta.X) > SystemParameters.MinimumHorizontalDragDistance) ||
                    (Math.Abs(delta.Y) > SystemParameters.MinimumVerticalDragDistance))
                {
                    QCTabControl tabControl = this.Parent as QCTabControl;
                    // The flag is cleared before raising so that one press yields at most one
                    // DragStart and no selection on release.
                    m_mouseDown = false;
                    tabControl.DoDragStart(this);
                }
            }
        }

        /// <summary>
        /// Close Button MouseDown Event - Called when the user clicks the close button on the tab.  We should
        /// remove the tab from the tab control and set it's content to null.
        /// </summary>
        private void CloseButton_MouseDown(object sender, MouseButtonEventArgs e)
        {
            QCTabControl tabControl = this.Parent as QCTabControl;

            if (tabControl != null)
            {
                tabControl.DoCloseTab(this);

                // DoCloseTab has already cleared Content synchronously, so this assignment repeats
                // it.
                this.Content = null;
            }
        }

        /// <summary>
        /// Pin Button MouseDown Event - Called when the user clicks the pin button on the tab.  We should
        /// toggle the pin state between up and down.
        /// </summary>
        private void PinButton_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // A tab in None stays in None, but TabPinStateChanged is still raised.
            if (this.PinState == QCTabControl.PinStateValue.Up)
            {
                this.PinState = QCTabControl.PinStateValue.Down;
            }
            else if (this.PinState == QCTabControl.PinStateValue.Down)
            {
                this.PinState = QCTabControl.PinStateValue.Up;
            }

            QCTabControl tabControl = this.Parent as QCTabControl;

            if (tabControl != null)
            {
                tabControl.DoPinStateChanged(this);
            }
        }

        private Point m_mouseDownPos;
        private bool m_mouseDown;
    }

    /// <summary>
    /// Placeholder tab shown by Highlight to mark where a dragged tab would land.
    /// </summary>
    public class QCHighlightTabItem : QCTabItem
    {
        static QCHighlightTabItem()
        {
            // It reuses the QCTabItem default style, so it gets the same template, including
            // HeaderPanel.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(QCHighlightTabItem), new FrameworkPropertyMetadata(typeof(QCTabItem)));
        }

        /// <summary>
        /// Create a new instance of QCHighlightTabItem
        /// </summary>
        public QCHighlightTabItem()
        {
            Border border = new Border();

            // The tint and opacity match the header set in OnApplyTemplate, so the header and
            // content look alike.
            border.Background = new SolidColorBrush(Color.FromRgb(0x00, 0x5D, 0xAA));
            border.Opacity = 0.5;

            this.Content = border;
            // The spaces give the placeholder header some width without visible text.
            this.Header = "          ";
        }

        /// <summary>
        /// Apply Template Event - Called when the template for the control has been loaded.
        /// This is where we find the sub controls of the template.
        /// </summary>
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            // The template must contain a StackPanel named HeaderPanel, otherwise the next line
            // throws.
            m_headerPanel = this.GetTemplateChild("HeaderPanel") as StackPanel;

            // Then override the background
            m_headerPanel.Background = new SolidColorBrush(Color.FromRgb(0x00, 0x5D, 0xAA));
            m_headerPanel.Opacity = 0.5;
        }

        private StackPanel m_headerPanel;
    }
}
