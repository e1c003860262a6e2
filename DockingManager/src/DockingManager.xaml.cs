/*
 * Hosts a WPF docking layout with a central RootHost, four collapsible side hosts in HostGrid, two
 * pin strips (LeftPin, RightPin) whose tabs open as flyouts in PinContent, and floating
 * DockingWindow instances tracked in m_windows. Add, Remove, Find and SetSelection search these
 * places in fixed orders, keep one current selection in m_selection and raise the
 * ContentEventHandler events. Dragging a floating window calls DoDragOver and DoDrop. These find
 * the target through GetDragLocation, highlight it with SetDragOver and place marker windows that
 * UserControl_Loaded must create first. Several methods use Dispatcher.Invoke to run synchronously
 * on the UI thread.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;

namespace RalnoZa
{
	public partial class DockingManager : UserControl
	{
		/// <summary>
		/// Handlers receive the content element involved. SelectionChanged passes null when the
		/// selection is cleared.
		/// </summary>
		public delegate void ContentEventHandler(object sender, object content);
		public event ContentEventHandler SelectionChanged;
		public event ContentEventHandler WindowClosed;
		public event ContentEventHandler WindowAdded;
		public event ContentEventHandler WindowModified;
		public event ContentEventHandler DockingStateChanged;

		/// <summary>
		/// Tab positions for Add and the pin strips. TAB_POS_END (-1) appends after the last tab,
		/// and a value of 0 or more inserts at that index.
		/// </summary>
		public const int TAB_POS_START = 0;
		public const int TAB_POS_END = -1;

		/// <summary>
		/// Floating windows, front-most first. AddWindow and BringToFront insert at index 0, and
		/// FindUnderMouse hit-tests in this order.
		/// </summary>
		private List<DockingWindow> m_windows;
		/// <summary>
		/// Central drop-marker window shown over the host under the mouse. It and the four edge
		/// markers below stay null until UserControl_Loaded creates them.
		/// </summary>
		private DockingPosition m_dockingPosition;
		/// <summary>
		/// Edge-marker windows placed at the sides of RootHost during a drag. Each is shown only
		/// while its side host is collapsed.
		/// </summary>
		private ManagerPosition m_managerLeft;
		private ManagerPosition m_managerRight;
		private ManagerPosition m_managerTop;
		private ManagerPosition m_managerBottom;
		/// <summary>
		/// Element currently highlighted as the drop target, kept so SetDragOver can clear its
		/// highlight when the target changes.
		/// </summary>
		private FrameworkElement m_dragOver;
		/// <summary>
		/// Last result of SetSelection. Its Title and Element back SelectedTitle and Selection.
		/// </summary>
		private DockingElement m_selection;
		private Dock m_tabLocation = Dock.Top;

		/// <summary>
		/// Drop and docking positions. Tab and Window share Center's value and Float shares
		/// Floating's, so a switch case on Tab also matches Center and Window.
		/// </summary>
		public enum Location
		{
			Unknown,
			Floating,
			Center,
			Tab = Center,
			Left,
			Right,
			Top,
			Bottom,
			/// <summary>
			/// Outer positions. Add sends FarLeft/FarRight/Above/Below to the same side host as
			/// Left/Right/Top/Bottom. GetDragLocation turns them into Left/Right/Top/Bottom against
			/// the parent of the host under the mouse.
			/// </summary>
			FarLeft,
			FarRight,
			Above,
			Below,
			/// <summary>
			/// Targets for Add that put content into LeftPin or RightPin instead of a docking host.
			/// </summary>
			LeftPinTab,
			RightPinTab,
			/// <summary>
			/// Reported by GetDragLocation when the mouse is over a host's title bar or over a
			/// floating window's frame.
			/// </summary>
			TitleBar,
			// The host's names: a floating window, and a tab of the main window
			Float = Floating,
			Window = Tab
		}

		public DockingManager()
		{
			InitializeComponent();

			m_windows = new List<DockingWindow>();
			m_dockingPosition = null;
			m_managerLeft = null;
			m_managerRight = null;
			m_managerTop = null;
			m_managerBottom = null;
			m_dragOver = null;

			m_selection = null;
			m_tabLocation = Dock.Top;

			// DoPinStateChanged reads PinLocation to choose whether a host's pinned content goes
			// to LeftPin or RightPin.
			LeftHost.PinLocation = DockingHost.PinLocationValue.Left;
			RightHost.PinLocation = DockingHost.PinLocationValue.Right;

			// Each built-in host gets this manager as its Manager. Hosts created later for
			// floating windows and flyouts are given it the same way.
			LeftHost.Manager = this;
			RightHost.Manager = this;
			TopHost.Manager = this;
			BottomHost.Manager = this;
			RootHost.Manager = this;
		}

		public string SelectedTitle
		{
			// Null when nothing is selected. Setting it searches by title through
			// SetSelection(string).
			get 
			{
				if (m_selection == null)
				{
					return null;
				}
				return m_selection.Title; 
			}
			set 
			{
				SetSelection(value); 
			}
		}

		/// <summary>
		/// Selects the first element whose title matches, searching RootHost, then each floating
		/// window's root host, then LeftPin, RightPin and the four side hosts. The work runs
		/// synchronously on the UI thread, so the returned m_selection already reflects it. A miss
		/// makes the selection null.
		/// </summary>
		public DockingElement SetSelection(string title)
		{
			Application.Current.Dispatcher.Invoke(new Action(
				delegate
				{
					DockingElement element = RootHost.SetSelection(title);
					if (element == null)
					{
						foreach (DockingWindow window in m_windows)
						{
							if (window.RootHost != null)
							{
								element = window.RootHost.SetSelection(title);
								if (element != null)
								{
									// A floating window holding the match is shown, restored from
									// minimized and activated.
									if (!window.IsVisible)
									{
										window.Show();
									}
									if (window.WindowState == WindowState.Minimized)
									{
										window.WindowState = WindowState.Normal;
									}
									window.Activate();
									// Setting Topmost true and then false raises the window above
									// others without leaving it pinned on top.
									window.Topmost = true;
									window.Topmost = false;
									window.Focus();
									break;
								}
							}
						}
					}
					if (element == null)
					{
						QCTabItem tabItem = LeftPin.Find(title);
						if (tabItem != null)
						{
							// The content is read first because Pin_TabSelected removes the tab
							// from the strip, clears its Content and re-hosts the element in a
							// flyout DockingHost.
							FrameworkElement pinnedContent = tabItem.Content as FrameworkElement;
							Pin_TabSelected(LeftPin, tabItem);
							LeftPin.SetSelection(tabItem.Content as FrameworkElement);
							element = new DockingElement(title, pinnedContent, tabItem.CanClose);
						}
					}
					if (element == null)
					{
						QCTabItem tabItem = RightPin.Find(title);
						if (tabItem != null)
						{
							FrameworkElement pinnedContent = tabItem.Content as FrameworkElement;
							Pin_TabSelected(RightPin, tabItem);
							RightPin.SelectedItem = tabItem;
							element = new DockingElement(title, pinnedContent, tabItem.CanClose);
						}
					}
					if(element == null)
					{
						element = LeftHost.SetSelection(title);
					}
					if(element == null)
					{
						element = RightHost.SetSelection(title);
					}
					if(element == null)
					{
						element = TopHost.SetSelection(title);
					}
					if(element == null)
					{
						element = BottomHost.SetSelection(title);
					}
					// SelectionChanged fires when the selection goes from none to some, from some
					// to none, or to a different title. Re-selecting the same title raises
					// nothing, and so does a miss while nothing is selected.
					if ((m_selection==null && element != null) || (m_selection!=null && element==null) || (m_selection != null && m_selection.Title!= title))
					{
						m_selection = element;
						if (SelectionChanged != null)
						{
							SelectionChanged(this, element == null ? null : element.Element);
						}
					}
				}
				));
			return m_selection;
		}

		/// <summary>
		/// Same search as the title overload, but matched by element reference. Pinned content is
		/// only selected in its strip, not opened as a flyout.
		/// </summary>
		public DockingElement SetSelection(FrameworkElement value)
		{
			Application.Current.Dispatcher.Invoke(new Action(
				delegate
				{
					DockingElement element = RootHost.SetSelection(value);
					if (element == null)
					{
						foreach (DockingWindow window in m_windows)
						{
							if (window.RootHost != null)
							{
								element = window.RootHost.SetSelection(value);
								if (element != null)
								{
									if (!window.IsVisible)
									{
										window.Show();
									}
									if (window.WindowState == WindowState.Minimized)
									{
										window.WindowState = WindowState.Normal;
									}
									// If the matched element is already the current selection, the
									// window is only shown and restored, not activated or focused
									// again.
									if ((m_selection == null && element == null) || (m_selection != null && element != null && m_selection.Element == element.Element))
									{
										break;
									}
									window.Activate();
									window.Topmost = true;
									window.Topmost = false;
									window.Focus();
									break;
								}
							}
						}
					}
					if (element == null)
					{
						QCTabItem tabItem = LeftPin.Find(value);
						if (tabItem != null)
						{
							LeftPin.SetSelection(tabItem.Content as FrameworkElement);
							// Pinned content has no DockingElement of its own, so one is built
							// from the tab's header text and CanClose flag.
							element = new DockingElement(tabItem.Header.ToString(), value, tabItem.CanClose);
						}
					}
					if (element == null)
					{
						QCTabItem tabItem = RightPin.Find(value);
						if (tabItem != null)
						{
							RightPin.SelectedItem = tabItem;
							element = new DockingElement(tabItem.Header.ToString(), value, tabItem.CanClose);
						}
					}
					if (element == null)
					{
						element = LeftHost.SetSelection(value);
					}
					if (element == null)
					{
						element = RightHost.SetSelection(value);
					}
					if (element == null)
					{
						element = TopHost.SetSelection(value);
					}
					if (element == null)
					{
						element = BottomHost.SetSelection(value);
					}
					// Nothing changes when old and new selection are both null or the same element
					// is found again. Otherwise m_selection is replaced, focus moves upward from
					// the new element, and SelectionChanged is raised.
					if (m_selection != null || element!= null)
					{
						if (m_selection == null && element!=null || m_selection != null && element == null || m_selection.Element != element.Element)
						{
							m_selection = element;
							if (element!=null && element.Element != null)
							{
								element.Element.MoveFocus(new TraversalRequest(FocusNavigationDirection.Up));
							}
							if (SelectionChanged != null)
							{
								SelectionChanged(this, element == null ? null : element.Element);
							}
						}
					}
				}
			));
			return m_selection;
		}

		public FrameworkElement Selection
		{
			get
			{
				if (m_selection == null)
				{
					return null;
				}
				return m_selection.Element;
			}
			set
			{
				// Remove sets this to null after every removal attempt.
				SetSelection(value);
			}
		}

        /// <summary>
        /// Only RootHost's tab strip follows this setting. The side hosts and floating windows are
        /// not updated here.
        /// </summary>
        public Dock TabLocation
        {
            get { return m_tabLocation; }
            set 
            { 
                m_tabLocation = value;
                RootHost.TabLocation = value;
            }
        }

		/// <summary>
		/// Snapshot of every element in the layout, gathered on the UI thread from RootHost,
		/// floating windows, both pin strips and the side hosts, then sorted with DockingElement's
		/// default comparison.
		/// </summary>
		public DockingElement[] Items
		{
			get
			{
				List<DockingElement> items = new List<DockingElement>();

				Application.Current.Dispatcher.Invoke(new Action(
					delegate
					{
						items.AddRange(RootHost.Items);
						foreach (DockingWindow window in m_windows)
						{
							if (window.RootHost != null)
							{
								items.AddRange(window.RootHost.Items);
							}
						}
						// Pin strip tabs are wrapped in new DockingElement objects built from
						// header, content and CanClose.
						foreach (QCTabItem tabItem in LeftPin.Items)
						{
							items.Add(new DockingElement(tabItem.Header.ToString(), tabItem.Content as FrameworkElement, tabItem.CanClose));
						}
						foreach (QCTabItem tabItem in RightPin.Items)
						{
							items.Add(new DockingElement(tabItem.Header.ToString(), tabItem.Content as FrameworkElement, tabItem.CanClose));
						}
						items.AddRange(LeftHost.Items);
						items.AddRange(RightHost.Items);
						items.AddRange(TopHost.Items);
						items.AddRange(BottomHost.Items);
					}
				));
				items.Sort();
				return items.ToArray();
			}
		}

		/// <summary>
		/// Returns the host containing the content, checking floating windows first, then RootHost
		/// and the side hosts. Pin strips are not searched, which is why Exists checks them
		/// separately. Unlike the title overload, this runs on the calling thread without
		/// Dispatcher.Invoke.
		/// </summary>
		internal DockingHost Find(FrameworkElement content)
		{
			DockingHost host = null;
			foreach (DockingWindow window in m_windows)
			{
				DockingHost parent = window.Content as DockingHost;
				if (parent != null)
				{
					host = parent.Find(content);
					if (host != null)
					{
						break;
					}
				}
			}
			if(host == null)
			{
				host = RootHost.Find(content);
			}
			if(host == null)
			{
				host = LeftHost.Find(content);
			}
			if(host == null)
			{
				host = RightHost.Find(content);
			}
			if(host == null)
			{
				host = TopHost.Find(content);
			}
			if(host == null)
			{
				host = BottomHost.Find(content);
			}
			return host;
		}

		public bool Exists(FrameworkElement content)
		{
			bool exists = Find(content) != null;
			if (!exists)
			{
				exists = LeftPin.Find(content) != null;
			}
			if (!exists)
			{
				exists = RightPin.Find(content) != null;
			}
			return exists;
		}

		/// <summary>
		/// Returns the element with the given title, or null. Unlike SetSelection(string), floating
		/// windows are searched before RootHost, and the pin strips come last.
		/// </summary>
		public FrameworkElement Find(string title)
		{
			FrameworkElement element = null;

			Application.Current.Dispatcher.Invoke(new Action(
				delegate
				{
					foreach (DockingWindow window in m_windows)
					{
						DockingHost parent = window.Content as DockingHost;
						if (parent != null)
						{
							element = parent.Find(title);
							if (element != null)
							{
								break;
							}
						}
					}
					if (element == null)
					{
						element = RootHost.Find(title);
					}
					if (element == null)
					{
						element = LeftHost.Find(title);
					}
					if (element == null)
					{
						element = RightHost.Find(title);
					}
					if (element == null)
					{
						element = TopHost.Find(title);
					}
					if (element == null)
					{
						element = BottomHost.Find(title);
					}
					if (element == null)
					{
						QCTabItem tabItem = LeftPin.Find(title);
						if (tabItem != null)
						{
							element = tabItem.Content as FrameworkElement;
						}
					}
					if (element == null)
					{
						QCTabItem tabItem = RightPin.Find(title);
						if (tabItem != null)
						{
							element = tabItem.Content as FrameworkElement;
						}
					}
				}
			));
			return element;
		}

		/// <summary>
		/// Returns the other child of the split host that holds relativeTo's host. Returns null
		/// when the content is not found or its host has no DockingHost parent.
		/// </summary>
		public DockingHost GetSiblingHost(FrameworkElement relativeTo)
		{
			DockingHost sibling = null;
			DockingHost host = Find(relativeTo);
			if (host != null)
			{
				DockingHost parent = host.DockingParent as DockingHost;
				if (parent != null)
				{
					if (host == parent.SecondHost)
					{
						sibling = parent.FirstHost;
					}
					else
					{
						sibling = parent.SecondHost;
					}
				}
			}
			return sibling;
		}

		/// <summary>
		/// Makes a collapsed side host and its splitter visible and sizes its grid row or column.
		/// Hosts already visible, and RootHost, are left unchanged.
		/// </summary>
		public void ShowHost(DockingHost host, int size, bool percent=true)
		{
			if (host.Visibility == Visibility.Collapsed)
			{
				if (host == TopHost)
				{
					TopHost.Visibility = Visibility.Visible;
					TopSplitter.Visibility = Visibility.Visible;
					if(percent)
					{
						// With percent, size is a share of the grid: size 25 on a 400-pixel-high
						// grid gives a 100-pixel row. Before layout, when ActualHeight is 0, the
						// same number becomes a star weight instead.
						if (HostGrid.ActualHeight > 0)
						{
							double pnct = ((double)size) / 100.0;
							HostGrid.RowDefinitions[0].Height = new GridLength(HostGrid.ActualHeight*pnct);
						}
						else
						{
							HostGrid.RowDefinitions[0].Height = new GridLength(size, GridUnitType.Star);
						}
					}
					else
					{
						HostGrid.RowDefinitions[0].Height = new GridLength(size, GridUnitType.Pixel);
					}
				}
				else if (host == BottomHost)
				{
					BottomHost.Visibility = Visibility.Visible;
					BottomSplitter.Visibility = Visibility.Visible;
					if(percent)
					{
						if (HostGrid.ActualHeight > 0)
						{
							double pnct = ((double)size) / 100.0;
							HostGrid.RowDefinitions[4].Height = new GridLength(HostGrid.ActualHeight*pnct);
						}
						else
						{
							HostGrid.RowDefinitions[4].Height = new GridLength(size, GridUnitType.Star);
						}
					}
					else
					{
						HostGrid.RowDefinitions[4].Height = new GridLength(size, GridUnitType.Pixel);
					}
				}
				else if (host == LeftHost)
				{
					LeftHost.Visibility = Visibility.Visible;
					LeftSplitter.Visibility = Visibility.Visible;
					if(percent)
					{
						// Widths follow the same rule against HostGrid.ActualWidth. Columns 0 and
						// 4 hold the left and right hosts, as rows 0 and 4 hold top and bottom.
						if (HostGrid.ActualWidth > 0)
						{
							double pnct = ((double)size) / 100.0;
							HostGrid.ColumnDefinitions[0].Width = new GridLength(HostGrid.ActualWidth * pnct);
						}
						else
						{
							HostGrid.ColumnDefinitions[0].Width = new GridLength(size, GridUnitType.Star);
						}
					}
					else
					{
						HostGrid.ColumnDefinitions[0].Width = new GridLength(size, GridUnitType.Pixel);
					}
				}
				else if (host == RightHost)
				{
					RightHost.Visibility = Visibility.Visible;
					RightSplitter.Visibility = Visibility.Visible;
					if(percent)
					{
						if (HostGrid.ActualWidth > 0)
						{
							double pnct = ((double)size) / 100.0;
							HostGrid.ColumnDefinitions[4].Width = new GridLength(HostGrid.ActualWidth * pnct);
						}
						else
						{
							HostGrid.ColumnDefinitions[4].Width = new GridLength(size, GridUnitType.Star);
						}
					}
					else
					{
						HostGrid.ColumnDefinitions[4].Width = new GridLength(size, GridUnitType.Pixel);
					}
				}
			}
		}

		/// <summary>
		/// Adds content unless it already exists anywhere, pin strips included. dockHost picks a
		/// floating window, a pin strip or a docking host, and relativePosition is passed to that
		/// host. WindowAdded fires only for a real add, but non-pin content is selected either way.
		/// The returned host is whatever Find reported before the add.
		/// </summary>
		public DockingHost Add(string title, FrameworkElement content, bool canClose, Location dockHost = Location.Tab, Location relativePosition = Location.Tab, int tabPosition = TAB_POS_END, int size= 25, double width=Double.NaN, double height=Double.NaN, bool percent=true)
		{
			DockingHost host = Find(content);
			if (!Exists(content))
			{
				if (dockHost == Location.Floating)
				{
					// Floating content gets a fresh DockingHost wrapped in a new DockingWindow.
					// Its title bar state is refreshed once the window is shown.
					DockingHost newHost = new DockingHost();
					newHost.Manager = this;
					newHost.Add(title, content, canClose, Location.Tab, TAB_POS_END, -1, true);
					DockingWindow window = new DockingWindow(newHost, width, height, false);
					window.Show();
					newHost.UpdateTitleBarState();
				}
				else if (dockHost == Location.LeftPinTab || dockHost == Location.RightPinTab)
				{
					QCTabControl tabControl = dockHost == Location.LeftPinTab ? LeftPin : RightPin;
					if (tabPosition == TAB_POS_END)
					{
						tabControl.Add(title, content, null, canClose);
					}
					else
					{
						tabControl.Insert(tabPosition, title, content, null, canClose);
					}
					tabControl.Visibility = Visibility.Visible;
				}
				else
				{
					// Tab, Center and any value not listed fall through to RootHost. The
					// Far/Above/Below variants share a side host with their plain counterparts.
					DockingHost hostForDocking = RootHost;
					switch (dockHost)
					{
						case Location.Left:
						case Location.FarLeft:
							hostForDocking = LeftHost;
							break;
						case Location.Right:
						case Location.FarRight:
							hostForDocking = RightHost;
							break;
						case Location.Top:
						case Location.Above:
							hostForDocking = TopHost;
							break;
						case Location.Bottom:
						case Location.Below:
							hostForDocking = BottomHost;
							break;
					}
					hostForDocking.Add(title, content, canClose, relativePosition, tabPosition, size, percent);
					// Add's size and percent flag are both passed on to ShowHost.
					ShowHost(hostForDocking, size, percent);
				}
				if (WindowAdded != null)
				{
					WindowAdded(this, content);
				}
			}
			if (dockHost != Location.LeftPinTab && dockHost != Location.RightPinTab)
			{
				SetSelection(content);
			}
			return host;
		}

		/// <summary>
		/// Adds content next to target, which may be a DockingHost itself or content found in one.
		/// When target is not found, the content goes into RootHost. percent is passed as a
		/// percentage size both to the host's Add and to ShowHost.
		/// </summary>
		public DockingHost Add(string title, FrameworkElement content, bool canClose, FrameworkElement target, Location relativePosition = Location.Tab, int tabPosition=TAB_POS_END, int percent= 25)
		{
			DockingHost host = Find(content);
			if (!Exists(content))
			{
				DockingHost relativeTo = target is DockingHost ? target as DockingHost : Find(target);
				if (relativeTo != null)
				{
					DockingHost newHost = relativeTo.Add(title, content, canClose, relativePosition, tabPosition, percent, true);
					ShowHost(newHost, percent);
				}
				else
				{
					relativeTo = RootHost.Add(title, content, canClose, relativePosition, tabPosition, percent, true);
					ShowHost(relativeTo, percent);
				}
				if (WindowAdded != null)
				{
					WindowAdded(this, content);
				}
			}
			SetSelection(content);
			return host;
		}

		/// <summary>
		/// Moves an existing DockingHost, such as one dropped from a floating window, into a new
		/// floating window, or into a side host or RootHost chosen as in the first Add overload.
		/// WindowAdded reports the host's DockContent.
		/// </summary>
		public void Add(DockingHost host, Location dockHost = Location.Tab, Location relativePosition = Location.Tab, int tabPosition = TAB_POS_END, int percent = 25)
		{
			if (dockHost == Location.Floating)
			{
				DockingWindow window = new DockingWindow(host, Double.NaN, Double.NaN, false);
				window.Show();
				host.UpdateTitleBarState();
				if (WindowAdded != null)
				{
					WindowAdded(this, host.DockContent);
				}
			}
			else
			{
				DockingHost hostForDocking = RootHost;
				switch (dockHost)
				{
					case Location.Left:
					case Location.FarLeft:
						hostForDocking = LeftHost;
						break;
					case Location.Right:
					case Location.FarRight:
						hostForDocking = RightHost;
						break;
					case Location.Top:
					case Location.Above:
						hostForDocking = TopHost;
						break;
					case Location.Bottom:
					case Location.Below:
						hostForDocking = BottomHost;
						break;
				}
				hostForDocking.Add(host, relativePosition, tabPosition);
				ShowHost(hostForDocking, percent);
				if (WindowAdded != null)
				{
					WindowAdded(this, host.DockContent);
				}
			}
		}

		/// <summary>
		/// Retitles the content wherever it lives, on the UI thread. An exception from any host is
		/// swallowed, and WindowModified is raised regardless.
		/// </summary>
		public void SetTitle(string title, FrameworkElement content)
		{
			Application.Current.Dispatcher.Invoke(new Action(
				delegate
				{
					try
					{
						LeftHost.SetTitle(title, content);
						RightHost.SetTitle(title, content);
						TopHost.SetTitle(title, content);
						BottomHost.SetTitle(title, content);
						RootHost.SetTitle(title, content);
						LeftPin.SetTitle(title, content);
						RightPin.SetTitle(title, content);
						foreach (DockingWindow window in m_windows)
						{
							window.SetTitle(title, content);
						}
					}
					catch
					{
					}
					if (WindowModified != null)
					{
						WindowModified(this, content);
					}
				}
			));
		}

		public void SendCloseEvent(FrameworkElement control)
		{
			if (WindowClosed != null)
			{
				WindowClosed(this, control);
			}
		}

		public void SendDockingStateChangedEvent(FrameworkElement control)
		{
			if (DockingStateChanged != null)
			{
				DockingStateChanged(this, control);
			}
		}

		/// <summary>
		/// Removes the host with closing set, then calls the host's own Close.
		/// </summary>
		public void Close(DockingHost host, bool closeDockingWindow = true)
		{
			Remove(host, true, closeDockingWindow);
			host.Close();
		}

		/// <summary>
		/// Collapses any open pin flyout first, then closes content in every host, both strips and
		/// every floating window.
		/// </summary>
		public void CloseAll()
		{
			Application.Current.Dispatcher.Invoke(new Action(
				delegate
				{
					CloseActivePins();
					RootHost.CloseAll();
					LeftHost.CloseAll();
					RightHost.CloseAll();
					TopHost.CloseAll();
					BottomHost.CloseAll();
					LeftPin.CloseAll();
					RightPin.CloseAll();
					// Walks backwards so indexes stay valid even if a window's CloseAll removes it
					// from m_windows.
					for (int index = m_windows.Count - 1; index > -1; index--)
					{
						m_windows[index].CloseAll();
					}
				}
			));
		}

		public void SelectedEvent(string header, FrameworkElement content)
		{
			Selection = content;
		}

		/// <summary>
		/// Removes a host from the flyout area, a docked host or a floating window, and returns
		/// whether it was found. A side host left empty is collapsed with its splitter, and its row
		/// or column is set to zero. The selection is cleared afterwards whether or not anything
		/// was removed.
		/// </summary>
		public bool Remove(DockingHost host, bool closing, bool closeDockingWindow = true)
		{
			bool bret = false;
			// A flyout host is in PinContent only while open, so removing it also hides the area.
			if (PinContent.Visibility == Visibility.Visible && PinContent.Children.Contains(host))
			{
				PinContent.Children.Remove(host);
				PinContent.Visibility = Visibility.Collapsed;
				bret = true;
			}
			else
			if (RootHost.Remove(host, closing))
			{
				bret = true;
			}
			else if (TopHost.Remove(host, closing))
			{
				if (TopHost.ContentGrid.Children.Count == 0)
				{
					TopHost.Visibility = Visibility.Collapsed;
					TopSplitter.Visibility = Visibility.Collapsed;
					HostGrid.RowDefinitions[0].Height = new GridLength(0);
				}
				bret = true;
			}
			else if (BottomHost.Remove(host, closing))
			{
				if (BottomHost.ContentGrid.Children.Count == 0)
				{
					BottomHost.Visibility = Visibility.Collapsed;
					BottomSplitter.Visibility = Visibility.Collapsed;
					HostGrid.RowDefinitions[4].Height = new GridLength(0);
				}
				bret = true;
			}
			else if (LeftHost.Remove(host, closing))
			{
				if (LeftHost.ContentGrid.Children.Count == 0)
				{
					LeftHost.Visibility = Visibility.Collapsed;
					LeftSplitter.Visibility = Visibility.Collapsed;
					HostGrid.ColumnDefinitions[0].Width = new GridLength(0);
				}
				bret = true;
			}
			else if (RightHost.Remove(host, closing))
			{
				if (RightHost.ContentGrid.Children.Count == 0)
				{
					RightHost.Visibility = Visibility.Collapsed;
					RightSplitter.Visibility = Visibility.Collapsed;
					HostGrid.ColumnDefinitions[4].Width = new GridLength(0);
				}
				bret = true;
			}
			else
			{
				// If the host is a floating window's root, the window's content is detached, the
				// host is closed when closing is set, and the window is closed when
				// closeDockingWindow is set. Otherwise each window's root host is asked to remove
				// it from inside.
				foreach (DockingWindow window in m_windows)
				{
					DockingHost parent = window.Content as DockingHost;
					if (parent == host)
					{
						window.Content = null;
						if (closing)
						{
							host.Close();
						}
						if (closeDockingWindow)
						{
							window.Close();
						}
						bret = true;
						break;
					}
					else if (parent != null)
					{
						if (parent.Remove(host, closing))
						{
							bret = true;
							break;
						}
					}
				}
			}
			Selection = null;
			return bret;
		}

		/// <summary>
		/// Removes content by reference, checking the pin strips first and then the same hosts as
		/// the host overload. closing is passed to the hosts but not to the pin strips. The
		/// selection is cleared afterwards.
		/// </summary>
		public bool Remove(FrameworkElement content, bool closing, bool closeDockingWindow=true)
		{
			bool bret = false;
			if (LeftPin.Remove(content))
			{
				bret = true;
			}
			else if (RightPin.Remove(content))
			{
				bret = true;
			}
			else if (RootHost.Remove(content, closing))
			{
				bret = true;
			}
			else if (TopHost.Remove(content, closing))
			{
				if (TopHost.ContentGrid.Children.Count == 0)
				{
					TopHost.Visibility = Visibility.Collapsed;
					TopSplitter.Visibility = Visibility.Collapsed;
					HostGrid.RowDefinitions[0].Height = new GridLength(0);
				}
				bret = true;
			}
			else if (BottomHost.Remove(content, closing))
			{
				if (BottomHost.ContentGrid.Children.Count == 0)
				{
					BottomHost.Visibility = Visibility.Collapsed;
					BottomSplitter.Visibility = Visibility.Collapsed;
					HostGrid.RowDefinitions[4].Height = new GridLength(0);
				}
				bret = true;
			}
			else if (LeftHost.Remove(content, closing))
			{
				if (LeftHost.ContentGrid.Children.Count == 0)
				{
					LeftHost.Visibility = Visibility.Collapsed;
					LeftSplitter.Visibility = Visibility.Collapsed;
					HostGrid.ColumnDefinitions[0].Width = new GridLength(0);
				}
				bret = true;
			}
			else if (RightHost.Remove(content, closing))
			{
				if (RightHost.ContentGrid.Children.Count == 0)
				{
					RightHost.Visibility = Visibility.Collapsed;
					RightSplitter.Visibility = Visibility.Collapsed;
					HostGrid.ColumnDefinitions[4].Width = new GridLength(0);
				}
				bret = true;
			}
			else
			{
				foreach (DockingWindow window in m_windows)
				{
					DockingHost parent = window.Content as DockingHost;
					if (parent != null)
					{
						// A floating window is detached, and closed if closeDockingWindow is set,
						// once the removal leaves its root host empty.
						if (parent.Remove(content, closing))
						{
							if (parent.IsEmpty)
							{
								window.Content = null;
								if (closeDockingWindow)
								{
									window.Close();
								}
								bret = true;
								break;
							}
						}
					}
				}
			}
			Selection = null;
			return bret;
		}

		/// <summary>
		/// Drag highlight over the manager itself. The setter takes outer positions and the getter
		/// reports inner ones: setting FarLeft shows LeftHighlight, which the getter reads back as
		/// Left. Tab shows AllHighlight, and any other value hides all five overlays.
		/// </summary>
		internal Location Highlight
		{
			get
			{
				Location location = Location.Unknown;
				if (LeftHighlight.Visibility == Visibility.Visible)
				{
					location = Location.Left;
				}
				else if (RightHighlight.Visibility == Visibility.Visible)
				{
					location = Location.Right;
				}
				else if (TopHighlight.Visibility == Visibility.Visible)
				{
					location = Location.Top;
				}
				else if (BottomHighlight.Visibility == Visibility.Visible)
				{
					location = Location.Bottom;
				}
				else if (AllHighlight.Visibility == Visibility.Visible)
				{
					location = Location.Tab;
				}
				return location;
			}
			set
			{
				if(value == Location.FarLeft)
				{
					LeftHighlight.Visibility = Visibility.Visible;
				}
				else
				{
					LeftHighlight.Visibility = Visibility.Collapsed;
				}
				if (value == Location.FarRight)
				{
					RightHighlight.Visibility = Visibility.Visible;
				}
				else
				{
					RightHighlight.Visibility = Visibility.Collapsed;
				}
				if(value == Location.Above)
				{
					TopHighlight.Visibility = Visibility.Visible;
				}
				else
				{
					TopHighlight.Visibility = Visibility.Collapsed;
				}
				if (value == Location.Below)
				{
					BottomHighlight.Visibility = Visibility.Visible;
				}
				else
				{
					BottomHighlight.Visibility = Visibility.Collapsed;
				}
				if (value == Location.Tab)
				{
					AllHighlight.Visibility = Visibility.Visible;
				}
				else
				{
					AllHighlight.Visibility = Visibility.Collapsed;
				}
			}
		}

		/// <summary>
		/// Hit-tests floating windows front to back, skipping ignore, then RootHost and the side
		/// hosts. Inside a window's content grid the host resolves the element under the mouse and
		/// the search stops. Over the host outside its grid, the host is returned. Within the part
		/// of the window beyond the host's height, the window is returned.
		/// </summary>
		internal FrameworkElement FindUnderMouse(DockingHost ignore)
		{
			FrameworkElement control = null;
			foreach (DockingWindow window in m_windows)
			{
				DockingHost host = window.Content as DockingHost;
				if (host != null)
				{
					if (ignore == null || host != ignore)
					{
						Point pt = WPFUtilities.GetPosition(host.ContentGrid);
						if (pt.X >= 0 && pt.Y >= 0 && pt.X < host.ContentGrid.ActualWidth && pt.Y < host.ContentGrid.ActualHeight)
						{
							control = host.FindUnderMouse();
							break;
						}
						else
						{
							pt = WPFUtilities.GetPosition(host);
							if (pt.X >= 0 && pt.Y >= 0 && pt.X < host.ActualWidth && pt.Y < host.ActualHeight)
							{
								control = host;
							}
							else
							{
								pt = WPFUtilities.GetPosition(window);
								if (pt.X >= 0 && pt.Y >= 0 && pt.X < window.ActualWidth && pt.Y < window.ActualHeight - host.ActualHeight)
								{
									control = window;
								}
							}
						}
					}
				}
			}
			if (control == null)
			{
				control = RootHost.FindUnderMouse();
			}
			if (control == null)
			{
				control = LeftHost.FindUnderMouse();
			}
			if (control == null)
			{
				control = RightHost.FindUnderMouse();
			}
			if (control == null)
			{
				control = TopHost.FindUnderMouse();
			}
			if (control == null)
			{
				control = BottomHost.FindUnderMouse();
			}
			return control;
		}

		/// <summary>
		/// Handles a pin-state change on a tab. The tab's host is found by walking the logical tree
		/// upward. Only PinStateValue.Down acts: it moves the tab's content out of the layout and
		/// into the strip on the host's PinLocation side.
		/// </summary>
		internal void DoPinStateChanged(QCTabControl tab, QCTabItem item)
		{
			DependencyObject parent = LogicalTreeHelper.GetParent(tab);
			while (parent != null && !(parent is DockingHost))
			{
				parent = LogicalTreeHelper.GetParent(parent);
			}
			DockingHost host = parent as DockingHost;
			if (host != null && item.PinState == QCTabControl.PinStateValue.Down)
			{
				FrameworkElement element = item.Content as FrameworkElement;
				// closing is false so the content is kept alive for re-adding to the strip.
				Remove(element, false);

				if (host.PinLocation == DockingHost.PinLocationValue.Right)
				{
					RightPin.Add(item.Header.ToString(), element, null, item.CanClose);
					RightPin.Visibility = Visibility.Visible;
				}
				else
				{
					LeftPin.Add(item.Header.ToString(), element, null, item.CanClose);
					LeftPin.Visibility = Visibility.Visible;
				}

				host.UpdateTitleBarState();
				UpdateTitleBarState();
				SendDockingStateChangedEvent(element);
			}
		}

		/// <summary>
		/// Handles a pin toggle on a whole host. Up removes the host from the layout and moves its
		/// first child to the strip on its PinLocation side. Down takes the host out of the flyout
		/// area and docks it right when it sat in a column above 0 (Pin_TabSelected uses column 2
		/// for RightPin), otherwise left.
		/// </summary>
		internal void DoPinStateChanged(DockingHost host)
		{
			if (host.PinState == DockingHost.PinStateValue.Up)
			{
				DockingHost.PinLocationValue pinLocation = host.PinLocation;
				FrameworkElement element = host.ContentGrid.Children[0] as FrameworkElement;
				Remove(host, false);

				// The children are cleared before re-adding so the element has no WPF parent when
				// the strip takes it.
				host.ContentGrid.Children.Clear();
				if (pinLocation == DockingHost.PinLocationValue.Right)
				{
					RightPin.Add(host.Title, element, null, host.CanClose);
					RightPin.Visibility = Visibility.Visible;
				}
				else
				{
					LeftPin.Add(host.Title, element, null, host.CanClose);
					LeftPin.Visibility = Visibility.Visible;
				}
			}
			else if (host.PinState == DockingHost.PinStateValue.Down)
			{
				int col = Grid.GetColumn(host);
				PinContent.Children.Remove(host);
				PinContent.Visibility = Visibility.Collapsed;

				if (col > 0)
				{
					Add(host, Location.FarRight);
				}
				else
				{
					Add(host, Location.FarLeft);
				}
			}


			host.UpdateTitleBarState();
			UpdateTitleBarState();
		}

		/// <summary>
		/// Closes an open flyout by putting its content back into the strip it came from at
		/// host.Index, the position saved when the tab was opened, then raises DockingStateChanged.
		/// </summary>
		internal void ClosePinWindow(DockingHost host)
		{
			int col = Grid.GetColumn(host);


			FrameworkElement element = host.ContentGrid.Children[0] as FrameworkElement;
			host.ContentGrid.Children.Clear();
			PinContent.Children.Remove(host);
			PinContent.Visibility = Visibility.Collapsed;
			if (col > 0)
			{
				RightPin.Insert(host.Index, host.Title, element, null, host.CanClose);
				RightPin.Visibility = Visibility.Visible;
			}
			else
			{
				LeftPin.Insert(host.Index, host.Title, element, null, host.CanClose);
				LeftPin.Visibility = Visibility.Visible;
			}



			UpdateTitleBarState();
			SendDockingStateChangedEvent(element);
		}

		/// <summary>
		/// Refreshes title bars of the docked hosts only. Floating windows are not included.
		/// </summary>
		void UpdateTitleBarState()
		{
			RootHost.UpdateTitleBarState();
			LeftHost.UpdateTitleBarState();
			RightHost.UpdateTitleBarState();
			TopHost.UpdateTitleBarState();
			BottomHost.UpdateTitleBarState();
		}

		/// <summary>
		/// Moves the drag highlight to control. When the target changes, the previous target's
		/// highlight is cleared according to its type. The new target is then highlighted: a
		/// DockingHost at TitleBar or Tab gets a tab insertion mark and elsewhere an area
		/// highlight, the manager its overlay, and a pin strip a tab mark at index. Passing null
		/// only clears.
		/// </summary>
		private void SetDragOver(FrameworkElement control, Location location, int index = TAB_POS_END, string title=null)
		{
			if (m_dragOver != null)
			{
				if (m_dragOver != control)
				{
					if (m_dragOver is DockingHost)
					{
						(m_dragOver as DockingHost).Highlight = Location.Unknown;
						(m_dragOver as DockingHost).HighlightTab(TAB_POS_END, null);
					}
					else if (m_dragOver is DockingManager)
					{
						Highlight = Location.Unknown;
					}
					else if (m_dragOver is QCTabControl)
					{
						(m_dragOver as QCTabControl).Highlight(TAB_POS_END, null);
					}
				}
				else
				{
					if (m_dragOver is DockingHost)
					{
						DockingHost host = m_dragOver as DockingHost;
						if (location != Location.Tab && host.ContentGrid.Children.Count == 1 && host.ContentGrid.Children[0] is QCTabControl)
						{
							(host).HighlightTab(TAB_POS_END, title);
						}
					}
				}
			}
			m_dragOver = control;
			if (m_dragOver != null)
			{
				if (m_dragOver is DockingHost)
				{
					DockingHost host = m_dragOver as DockingHost;
					if (location == Location.TitleBar || location == Location.Tab)
					{
						// A negative index defaults to 1. TAB_POS_END on a host holding just a tab
						// control instead means after the last tab, so with 3 tabs the mark goes
						// at index 3.
						int index2 = index >= 0 ? index : 1;
						if (index == TAB_POS_END && host.ContentGrid.Children.Count == 1 && host.ContentGrid.Children[0] is QCTabControl)
						{
							index2 = ((host).ContentGrid.Children[0] as QCTabControl).Count;
						}
						host.HighlightTab(index2, title);
					}
					else if (location == Location.Tab && host.ContentGrid.Children.Count == 1 && host.ContentGrid.Children[0] is QCTabControl)
					{
						host.HighlightTab(index, title);
					}
					else
					{
						host.Highlight = location;
					}
				}
				else if (m_dragOver is DockingManager)
				{
					Highlight = location;
				}
				else if (m_dragOver is QCTabControl)
				{
					(m_dragOver as QCTabControl).Highlight(index, title);
				}
			}
		}

		/// <summary>
		/// Decides where a dragged window would land. Priority goes to a tab in LeftPin or RightPin
		/// under the mouse, then an edge marker while the mouse is inside HostGrid, then whatever
		/// FindUnderMouse finds apart from the dragged host. control stays null and location
		/// Unknown when nothing applies, and index stays TAB_POS_END unless a tab position is
		/// found.
		/// </summary>
		internal void GetDragLocation(DockingHost dragHost, out FrameworkElement control, out Location location, out int index)
		{
			control = null;
			location = Location.Unknown;
			index = TAB_POS_END;

			int leftIndex = LeftPin.TabIndexUnderMouse();
			int rightIndex = RightPin.TabIndexUnderMouse();
			if (leftIndex >= 0)
			{
				control = LeftPin;
				index = leftIndex;
				return;
			}
			else if (rightIndex >= 0)
			{
				control = RightPin;
				index = rightIndex;
				return;
			}

			location = Location.Unknown;
			Point pt = WPFUtilities.GetPosition(HostGrid);
			if (pt.X >= 0 && pt.Y >= 0 && pt.X <= HostGrid.ActualWidth && pt.Y <= HostGrid.ActualHeight)
			{
				// When several edge markers report a position, the last one checked wins, in the
				// order left, right, top, bottom. These windows must exist, so this only works
				// after UserControl_Loaded.
				Location newLoc = m_managerLeft.MouseOver();
				if (newLoc != Location.Unknown)
				{
					location = newLoc;
				}
				newLoc = m_managerRight.MouseOver();
				if (newLoc != Location.Unknown)
				{
					location = newLoc;
				}
				newLoc = m_managerTop.MouseOver();
				if (newLoc != Location.Unknown)
				{
					location = newLoc;
				}
				newLoc = m_managerBottom.MouseOver();
				if (newLoc != Location.Unknown)
				{
					location = newLoc;
				}
			}
			if (location != Location.Unknown)
			{
				control = this;
			}
			else
			{
				FrameworkElement found = FindUnderMouse(dragHost);
				if (found != null)
				{
					if (found is DockingHost)
					{
						DockingHost host = found as DockingHost;
						location = Location.Unknown;
						// Outer marker positions dock beside the parent of the host under the
						// mouse, so FarLeft becomes Left relative to DockingParent. host is null
						// if that parent is not a DockingHost.
						if (m_dockingPosition != null)
						{
							location = m_dockingPosition.MouseOver();
							if (location == Location.FarLeft)
							{
								host = host.DockingParent as DockingHost;
								location = Location.Left;
							}
							else if (location == Location.FarRight)
							{
								host = host.DockingParent as DockingHost;
								location = Location.Right;
							}
							else if (location == Location.Above)
							{
								host = host.DockingParent as DockingHost;
								location = Location.Top;
							}
							else if (location == Location.Below)
							{
								host = host.DockingParent as DockingHost;
								location = Location.Bottom;
							}
							
						}
						index = TAB_POS_END;
						// With no marker hit, a tab under the mouse gives Tab with its index, and
						// the title bar gives TitleBar with the index from MouseTabIndex.
						if (location == Location.Unknown)
						{
							index = host.TabIndexUnderMouse();
							if (index >= 0)
							{
								location = Location.Tab;
							}
							else if (host.MouseInTitleBar())
							{
								location = Location.TitleBar;
								index = host.MouseTabIndex();
							}
						}
						control = host;
					}
					else if (found is DockingManager)
					{
						control = this;
						location = m_dockingPosition.MouseOver();
					}
					else if (found is DockingWindow)
					{
						// Over a floating window's frame, the target is that window's root host,
						// treated as a title-bar drop.
						control = (found as DockingWindow).Content as DockingHost;
						location = Location.TitleBar;
					}
				}
			}
		}

		/// <summary>
		/// Called while a floating window is dragged. It finds and highlights the target, then
		/// shows and places the marker windows. When there is no target, all markers are hidden and
		/// the highlight is cleared.
		/// </summary>
		internal void DoDragOver(DockingWindow window)
		{
			Point pt;
			DockingHost dragHost = window.Content as DockingHost;
			if (dragHost != null)
			{
				FrameworkElement control;
				Location location;
				int index;
				GetDragLocation(dragHost, out control, out location, out index);
				SetDragOver(control, location, index, dragHost.Title);

				if (control != null)
				{
					// TransformToDevice gives the screen scale. At 150% M11 is 1.5, so a
					// PointToScreen X of 300 becomes a window Left of 200 in WPF units.
					System.Windows.PresentationSource mainWindowPresentationSource = System.Windows.PresentationSource.FromVisual(control);
					System.Windows.Media.Matrix m = mainWindowPresentationSource.CompositionTarget.TransformToDevice;
					double DpiWidthFactor = m.M11;
					double DpiHeightFactor = m.M22;

					// hostDeepUnder is the target's grandparent host. Outer markers are offered
					// only when it exists, since they redirect the drop to the target's parent.
					DockingHost hostDeepUnder = null;
					if (control is DockingHost)
					{
						DockingHost parent = (control as DockingHost).DockingParent as DockingHost;
						if (parent != null)
						{
							hostDeepUnder = parent.DockingParent as DockingHost;
						}
					}

					if (LeftHost.Visibility == Visibility.Collapsed)
					{
						m_managerLeft.Show();
						m_managerLeft.WindowState = WindowState.Normal;
					}
					if (RightHost.Visibility == Visibility.Collapsed)
					{
						m_managerRight.Show();
						m_managerRight.WindowState = WindowState.Normal;
					}
					if (TopHost.Visibility == Visibility.Collapsed)
					{
						m_managerTop.Show();
						m_managerTop.WindowState = WindowState.Normal;
					}
					if (BottomHost.Visibility == Visibility.Collapsed)
					{
						m_managerBottom.Show();
						m_managerBottom.WindowState = WindowState.Normal;
					}

					if (!(control is QCTabControl))
					{
						if (control is DockingHost)
						{
							// The four inner arrows require a target with children. The marker
							// window is then centred over the target in WPF units.
							m_dockingPosition.LeftVisible = control is DockingHost && (control as DockingHost).ContentGrid.Children.Count > 0;
							m_dockingPosition.RightVisible = control is DockingHost && (control as DockingHost).ContentGrid.Children.Count > 0;
							m_dockingPosition.TopVisible = control is DockingHost && (control as DockingHost).ContentGrid.Children.Count > 0;
							m_dockingPosition.BottomVisible = control is DockingHost && (control as DockingHost).ContentGrid.Children.Count > 0;
							m_dockingPosition.AboveVisible = hostDeepUnder != null;
							m_dockingPosition.BelowVisible = hostDeepUnder != null;
							m_dockingPosition.FarLeftVisible = hostDeepUnder != null;
							m_dockingPosition.FarRightVisible = hostDeepUnder != null;

							m_dockingPosition.Show();
							m_dockingPosition.WindowState = WindowState.Normal;
							pt = control.PointToScreen(new Point(0, 0));
							m_dockingPosition.Left = (pt.X / DpiWidthFactor) + control.ActualWidth / 2 - m_dockingPosition.ActualWidth / 2;
							m_dockingPosition.Top = (pt.Y / DpiHeightFactor) + control.ActualHeight / 2 - m_dockingPosition.ActualHeight / 2;
						}
						else
						{
							m_dockingPosition.Hide();
						}
					}
					else
					{
						m_dockingPosition.Hide();
					}

					// Edge markers sit just inside RootHost's edges: left and right vertically
					// centred, top and bottom horizontally centred.
					pt = RootHost.PointToScreen(new Point(0, 0));
					System.Windows.PresentationSource mainWindowPresentationSource2 = System.Windows.PresentationSource.FromVisual(RootHost);
					System.Windows.Media.Matrix m2 = mainWindowPresentationSource2.CompositionTarget.TransformToDevice;
					DpiWidthFactor = m2.M11;
					DpiHeightFactor = m2.M22;

					m_managerLeft.Left = (pt.X / DpiWidthFactor);
					m_managerLeft.Top = (pt.Y / DpiHeightFactor) + RootHost.ActualHeight /2 - m_managerLeft.ActualHeight/2;
					m_managerRight.Left = (pt.X/DpiWidthFactor) + RootHost.ActualWidth - m_managerRight.ActualWidth;
					m_managerRight.Top = m_managerLeft.Top;
					m_managerTop.Left = (pt.X/DpiWidthFactor) + RootHost.ActualWidth / 2 - m_managerTop.ActualWidth/2;
					m_managerTop.Top = pt.Y/DpiHeightFactor;
					m_managerBottom.Left =  m_managerTop.Left;
					m_managerBottom.Top = pt.Y/DpiHeightFactor + RootHost.ActualHeight - m_managerBottom.ActualHeight;
				}
				else
				{
					m_dockingPosition.Hide();
					m_managerLeft.Hide();
					m_managerRight.Hide();
					m_managerTop.Hide();
					m_managerBottom.Hide();
					if (m_dragOver is DockingHost)
					{
						(m_dragOver as DockingHost).Highlight = Location.Unknown;
					}
					else if (m_dragOver is DockingManager)
					{
						Highlight = Location.Unknown;
					}
					m_dragOver = null;
				}
			}
		}

		/// <summary>
		/// Finishes a drag. The highlight is cleared and DoEvents lets the UI process that before
		/// hit-testing again. A pin-strip target takes the dragged content as a new tab at index,
		/// while the manager or a host takes the whole dragged host at location. With no valid
		/// target the window stays floating. Marker windows are hidden in every case.
		/// </summary>
		internal void DoDrop(DockingWindow window)
		{
			SetDragOver(null, Location.Unknown);
			WPFUtilities.DoEvents();

			DockingHost dragHost = window.Content as DockingHost;
			if (dragHost != null)
			{
				FrameworkElement control;
				Location location;
				int index;
				GetDragLocation(dragHost, out control, out location, out index);
				if (control is QCTabControl)
				{
					// The element leaves the dragged host and the window closes before the strip
					// inserts it, so it has a single parent.
					FrameworkElement element = dragHost.ContentGrid.Children[0] as FrameworkElement;
					dragHost.ContentGrid.Children.Clear();
					RemoveWindow(window);
					window.Content = null;
					window.Close();
					(control as QCTabControl).Insert(index, dragHost.Title, element, null, dragHost.CanClose);
					SendDockingStateChangedEvent(element);
				}
				else if (location != Location.Unknown)
				{
					if (control is DockingManager)
					{
						// The window leaves m_windows and drops its content before closing, so the
						// host survives to be re-docked.
						RemoveWindow(window);
						window.Content = null;
						window.Close();
						Add(dragHost, location);
					}
					else if (control is DockingHost)
					{
						RemoveWindow(window);
						window.Content = null;
						window.Close();
						(control as DockingHost).Add(dragHost, location, index);
					}
				}
			}
			m_dockingPosition.Hide();
			m_managerLeft.Hide();
			m_managerRight.Hide();
			m_managerTop.Hide();
			m_managerBottom.Hide();
		}

		/// <summary>
		/// Moves a tracked window to index 0 so FindUnderMouse tests it first. Untracked windows
		/// are ignored.
		/// </summary>
		internal void BringToFront(DockingWindow window)
		{
			DockingWindow target = m_windows.Find(x => x == window);
			if (target != null)
			{
				RemoveWindow(window);
				AddWindow(window);
			}
		}

		internal void AddWindow(DockingWindow window)
		{
			m_windows.Insert(0, window);
		}

		internal void RemoveWindow(DockingWindow window)
		{
			m_windows.Remove(window);
		}

		/// <summary>
		/// Marker windows stay on top and off the taskbar. Shown once minimized and hidden again,
		/// they exist out of sight until a drag shows them with WindowState Normal.
		/// </summary>
		private void SpawnWindow(Window window)
		{
			window.Topmost = true;
			window.ShowInTaskbar = false;
			window.WindowState = WindowState.Minimized;
			window.Show();
			window.Hide();
		}

		/// <summary>
		/// Creates the five marker windows, giving each edge marker its outer Location. It then
		/// fixes the first visible side host, checked top, bottom, left, right, at its current
		/// pixel size.
		/// </summary>
		private void UserControl_Loaded(object sender, RoutedEventArgs e)
		{
			m_dockingPosition = new DockingPosition();
			SpawnWindow(m_dockingPosition);
			m_managerLeft = new ManagerPosition();
			m_managerLeft.Location = Location.FarLeft;
			SpawnWindow(m_managerLeft);
			m_managerRight = new ManagerPosition();
			m_managerRight.Location = Location.FarRight;
			SpawnWindow(m_managerRight);
			m_managerTop = new ManagerPosition();
			m_managerTop.Location = Location.Above;
			SpawnWindow(m_managerTop);
			m_managerBottom = new ManagerPosition();
			m_managerBottom.Location = Location.Below;
			SpawnWindow(m_managerBottom);

			if(TopHost.Visibility == Visibility.Visible)
			{
				HostGrid.RowDefinitions[0].Height = new GridLength(TopHost.ActualHeight);
			}
			else if (BottomHost.Visibility == Visibility.Visible)
			{
				HostGrid.RowDefinitions[4].Height = new GridLength(BottomHost.ActualHeight);
			}
			else if (LeftHost.Visibility == Visibility.Visible)
			{
				HostGrid.ColumnDefinitions[0].Width = new GridLength(LeftHost.ActualWidth);
			}
			else if(RightHost.Visibility == Visibility.Visible)
			{
				HostGrid.ColumnDefinitions[4].Width = new GridLength(RightHost.ActualWidth);
			}
		}
		/// <summary>
		/// Closes the marker windows created in UserControl_Loaded.
		/// </summary>
		private void UserControl_Unloaded(object sender, RoutedEventArgs e)
		{
			m_dockingPosition.Close();
			m_managerLeft.Close();
			m_managerRight.Close();
			m_managerTop.Close();
			m_managerBottom.Close();
		}

		/// <summary>
		/// Opens a pinned tab as a flyout. Any open flyout is closed, the tab is removed from its
		/// strip, and its content moves into a new DockingHost in PinContent, column 2 for RightPin
		/// and 0 for LeftPin. host.Index records the tab position so ClosePinWindow can put it
		/// back.
		/// </summary>
		private void Pin_TabSelected(object sender, QCTabItem item)
		{
			QCTabControl tabControl = sender as QCTabControl;
			if (item != null)
			{
				CloseActivePins();
				int index = item.Index;
				FrameworkElement element = item.Content as FrameworkElement;
				tabControl.Remove(item);
				
				// Clearing Content detaches the element from the tab item so the new host can take
				// it.
				item.Content = null;
				if (tabControl.Items.Count == 0)
				{
					tabControl.Visibility = Visibility.Collapsed;

					try
					{
						// An empty call at Background priority returns only after work queued at
						// higher priority, such as layout for the collapsed strip, has run.
						// Failures are ignored.
						Application.Current.Dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Background, new Action(delegate 
						{ 
						}));
					}
					catch
					{
					}
				}

				DockingHost host = new DockingHost();
				host.Manager = this;
				host.Add(item.Header.ToString(), element, item.CanClose, Location.Tab, TAB_POS_END, -1, true);
				host.PinState = RalnoZa.DockingHost.PinStateValue.Up;
				host.Index = index;
				if (tabControl == RightPin)
				{
					Grid.SetColumn(host, 2);
					host.PinLocation = DockingHost.PinLocationValue.Right;
				}
				else
				{
					Grid.SetColumn(host, 0);
					host.PinLocation = DockingHost.PinLocationValue.Left;
				}
				PinContent.Children.Add(host);
				PinContent.Visibility = Visibility.Visible;
			}
		}

		/// <summary>
		/// Collapses the strip when it holds a single tab, and reports the closed content through
		/// WindowClosed.
		/// </summary>
		private void Pin_TabClosed(object sender, QCTabItem item)
		{
			QCTabControl tabControl = sender as QCTabControl;
			if (tabControl != null)
			{
				if (tabControl.Count == 1)
				{
					tabControl.Visibility = Visibility.Collapsed;
				}
			}
			SendCloseEvent(item.Content as FrameworkElement);
		}

		/// <summary>
		/// Tears a pinned tab off into a new floating window half as wide as HostGrid and as tall.
		/// The content is removed from the strip first so the new host can take it.
		/// </summary>
		private void Pin_DragStart(object sender, QCTabControl.DragStartEvent e)
		{
			QCTabControl pin = sender as QCTabControl;
			double width = HostGrid.ActualWidth / 2.0;
			double height = HostGrid.ActualHeight;
			pin.Remove(e.Content);
			if (pin != null)
			{
				if (pin.Count == 0)
				{
					pin.Visibility = Visibility.Collapsed;
				}
			}
			DockingHost newHost = new DockingHost();
			newHost.Manager = this;
			DockingWindow window = new DockingWindow(newHost, width, height, true);
			newHost.Add(e.Title, e.Content, e.CanClose, Location.Tab, TAB_POS_END, 1, true);
			window.Show();
			newHost.UpdateTitleBarState();
		}

		public void CloseActivePins()
		{
			CloseActivePins(null);
		}

		/// <summary>
		/// With mouse arguments, the flyout closes only when the click falls outside every
		/// PinContent child. Called without them, it always closes. The last DockingHost in
		/// PinContent is the one closed.
		/// </summary>
		private void CloseActivePins(MouseButtonEventArgs mouseArgs)
		{
			if (PinContent.Visibility == Visibility.Visible)
			{
				bool mouseInControl = false;
				DockingHost host = null;
				foreach(FrameworkElement frameworkElement in PinContent.Children)
				{
					FrameworkElement control = frameworkElement;
					if (mouseArgs != null)
					{
						Point pt = mouseArgs.GetPosition(control);
						if (pt.X >= 0 && pt.Y >= 0 && pt.X <= control.ActualWidth && pt.Y <= control.ActualHeight)
						{
							mouseInControl = true;
						}
					}
					if(frameworkElement is DockingHost)
					{
						host = frameworkElement as DockingHost;
					}
				}
				if (host != null)
				{
					if (!mouseInControl)
					{
						ClosePinWindow(host);
					}
				}
			}
		}

		/// <summary>
		/// A left click reaching this handler outside an open flyout closes it.
		/// </summary>
		private void UserControl_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
		{
			CloseActivePins(e);
		}
	}
}
