/*
 * A user control that keeps each open image twice: as an ImageHost thumbnail in FilmStrip and as a
 * row of the list view bound to an ImageListDataContext. Each host owns an ImageViewControl that
 * is docked as a tab in the DockingManager only when first selected. Selection runs both ways:
 * clicks on thumbnails or rows set Selected, which marks the host, selects its row and shows its
 * tab. The manager's own SelectionChanged feeds back into Selected, and m_ignoreSelection stops
 * that echo. Thumbnails can be dragged within the strip to reorder them, and list names are
 * renamed with two clicks, which swaps the row template through Edit and
 * NameColumnTemplateSelector.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;

namespace RalnoZa
{
   public partial class ImageDock : UserControl
   {
      /// <summary>
      /// Selected raises SelectionChanged with the ImageHost (or null) as content, while Remove
      /// raises ImageClosed with the ChromatixImageData.
      /// </summary>
      public delegate void ContentEventHandler(Object sender, Object content);
      public event ContentEventHandler SelectionChanged;
      public event ContentEventHandler ImageClosed;

      /// <summary>
      /// InitializeComponent must run first, because FilmStrip, ImageList and the DataContext read
      /// below all come from the markup.
      /// </summary>
      public ImageDock(DockingManager manager)
      {
         InitializeComponent();
         m_ignoreSelection = false;
         // The context comes from the XAML, so it is there from InitializeComponent on, before the
         // list has ever been shown.
         m_context = DataContext as ImageListDataContext;
         // The markup's DataContext must be an ImageListDataContext, or m_context is null here.
         m_context.Parent = ImageList;
         m_manager = manager;
         m_manager.WindowClosed += new DockingManager.ContentEventHandler(Dock_WindowClosed);
         m_manager.SelectionChanged += new DockingManager.ContentEventHandler(Dock_SelectionChanged);
         m_manager.DockingStateChanged += new DockingManager.ContentEventHandler(Dock_DockingStateChanged);
      }

      public ChromatixImageData Selected
      {
         get
         {
            ChromatixImageData data = null;
            if (m_selected != null)
            {
               data = m_selected.ImageData;
            }
            return data;
         }
         // Does nothing while m_ignoreSelection is set. Otherwise it clears the flag on every host
         // and then marks only the host for value. Null or unknown data gives a null host, so
         // everything ends up deselected and SelectionChanged still fires with null.
         set
         {
            if (!m_ignoreSelection)
            {
               ImageHost host = GetHost(value);
               foreach (UIElement e in FilmStrip.Children)
               {
                  ImageHost host2 = e as ImageHost;
                  ChromatixImageData data = host2.ImageData;
                  host2.Selected = false;
               }
               m_selected = host;
               SelectedRow = (m_context.Find(host) as ImageListDataGridRow);
               if (host != null)
               {
                  host.Selected = true;
                  // Setting the manager's Selection inside SelectTab raises the manager's
                  // SelectionChanged, which comes back through Dock_SelectionChanged into this
                  // setter; the flag turns that nested call into a no-op.
                  m_ignoreSelection = true;
                  SelectTab(host);
                  m_ignoreSelection = false;
               }
               if (SelectionChanged != null)
               {
                  SelectionChanged(this, host);
               }
            }
         }
      }

      /// <summary>
      /// Exactly one of the two views is visible at a time; the getter reports the film strip's
      /// visibility.
      /// </summary>
      public bool ShowAsFilmStrip
      {
         get => ScrollWindow.Visibility == Visibility.Visible;
         set 
         {
            ImageList.Visibility = value ? Visibility.Collapsed : Visibility.Visible;
            ScrollWindow.Visibility = value ? Visibility.Visible : Visibility.Collapsed;
            // The list's visibility has just changed, so its column width is recomputed.
            UpdateImageListColumnWidths();
         }
      }

      /// <summary>
      /// A non-null ImageView.Tag means the viewer is already docked, so it only needs to be
      /// selected. Otherwise it is added to the manager, next to the host's Target element if it
      /// has one, else at its DockHost location, and Tag is set. Dock_WindowClosed clears Tag
      /// again, so a closed tab is re-added on the next selection.
      /// </summary>
      private void SelectTab(ImageHost host)
      {
         if (host != null && host.ImageView != null)
         {
            if (host.ImageView.Tag != null)
            {
               m_manager.Selection = host.ImageView;
            }
            else
            {
               if (host.Target != null)
               {
                  m_manager.Add(host.ImageView.ImageData.DisplayName, host.ImageView, true, host.Target, host.RelativeLocation, DockingManager.TAB_POS_END, 50);
               }
               else
               {
                  m_manager.Add(host.ImageView.ImageData.DisplayName, host.ImageView, true, host.DockHost, host.RelativeLocation, DockingManager.TAB_POS_END, 25, double.NaN, double.NaN, true);
               }
               host.ImageView.Tag = true;
               // Force UI layout update.

#pragma warning disable 168
               try { Application.Current.Dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Background, new Action(delegate {  })); } catch { }
#pragma warning restore 168

            }
            m_manager.Selection = host.ImageView;

         }
      }

      /// <summary>
      /// Adds one viewer per data item in image, in enumeration order. A null image gives an empty
      /// array.
      /// </summary>
      public IImageViewer[] Add(ChromatixImage image, ImageMarkerType marker = ImageMarkerType.None,
                                DockingManager.Location? dockHost = DockingManager.Location.Bottom,
                                DockingManager.Location relativeLocation = DockingManager.Location.Bottom)
      {
         List<IImageViewer> images = new List<IImageViewer>();

         if (image != null)
         {
            foreach (ChromatixImageData data in image)
            {
               images.Add(Add(data, marker, dockHost, relativeLocation));
            }
         }
         return images.ToArray();
      }

      /// <summary>
      /// Docks each item next to target; because a dock host is passed, every added item is also
      /// selected in turn.
      /// </summary>
      public IImageViewer[] Add(ChromatixImage image, FrameworkElement target, DockingManager.Location relativeLocation, ImageMarkerType marker = ImageMarkerType.None)
      {
         List<IImageViewer> images = new List<IImageViewer>();

         if (image != null)
         {
            foreach (ChromatixImageData data in image)
            {
               images.Add(Add(data, marker, DockingManager.Location.Bottom, relativeLocation, target));
            }
         }
         return images.ToArray();
      }

      /// <summary>
      /// The thumbnail keeps the bitmap's aspect ratio at the strip's height. For example, a
      /// 640×480 bitmap in a strip 90 high gets a width of 640·90/480 = 120.
      /// </summary>
      public IImageViewer Add(ChromatixImageData data, ImageMarkerType marker = ImageMarkerType.None,
                              DockingManager.Location? dockHost = DockingManager.Location.Bottom,
                              DockingManager.Location relativeLocation = DockingManager.Location.Bottom, FrameworkElement target = null)
      {
         Int32 bpp = data.BPP;

         // A null dockHost gives the host a Top location, but it also skips the auto-selection
         // below unless a target is given.
         DockingManager.Location location = dockHost.HasValue ? dockHost.Value : DockingManager.Location.Top;
         ImageHost host = new ImageHost(this, data, marker, location, relativeLocation, target);
         host.DisplayNameChanged += new EventHandler(Host_DisplayNameChanged);
         host.Margin = new Thickness(3);
         host.Height = FilmStrip.Height;
         host.Width = (data.BitmapWidth * FilmStrip.Height) / (double)data.BitmapHeight;
         host.Target = target;

         // New hosts always go to the end of the strip and are registered with the list context.
         // The scroll to the right end keeps the new thumbnail in view.
         FilmStrip.Children.Add(host);
         m_context.AddHost(host);

         // These handlers give click-to-select and drag-to-reorder.
         host.MouseDown += new MouseButtonEventHandler(Host_MouseDown);
         host.MouseMove += new MouseEventHandler(Host_MouseMove);
         host.MouseUp += new MouseButtonEventHandler(Host_MouseUp);
         ScrollWindow.ScrollToRightEnd();

         // The viewer is created here but not docked; its Tag stays null until SelectTab docks it.
         host.ImageView = new ImageViewControl();
         host.ImageView.ImageDropEvent += new ImageViewControl.ImageDropEventHandler(ImageView_ImageDropEvent);
         host.ImageView.Dock = m_manager;
         host.ImageView.ShowOpenButton = false;
         host.ImageView.ImageData = data;
         host.ImageView.Marker = marker;

         // Selecting the new data runs SelectTab, which docks and shows the viewer immediately.
         if (dockHost != null || target != null)
         {
            Selected = data;
         }
         UpdateImageListColumnWidths();
         return host.ImageView;
      }

      /// <summary>
      /// A file dropped onto a viewer is loaded and docked relative to that viewer (the sender), at
      /// the side the viewer reports.
      /// </summary>
      private void ImageView_ImageDropEvent(Object sender, string file, DockingManager.Location location)
      {
         ChromatixImage image = ChromatixImage.Load(file);
         var l = Add(image, sender as FrameworkElement, location, marker: ImageMarkerType.None);
      }

      /// <summary>
      /// The order follows the list view's items, not FilmStrip.Children; Move reorders only the
      /// latter.
      /// </summary>
      public ChromatixImageData[] GetImageList()
      {
         List<ChromatixImageData> data = new List<ChromatixImageData>();
         foreach (ImageListDataGridRow row in ImageList.Items)
         {
            data.Add(row.Data);
         }
         return data.ToArray();
      }

      /// <summary>
      /// Keeps the docked tab's title in step with a renamed image.
      /// </summary>
      private void Host_DisplayNameChanged(Object sender, EventArgs e)
      {
         ImageHost host = sender as ImageHost;
         m_manager.SetTitle(host.ImageData.DisplayName, host.ImageView);
      }

      /// <summary>
      /// image must not be null; each of its data items is removed in turn.
      /// </summary>
      public void Remove(ChromatixImage image, Boolean closing)
      {
         foreach (ChromatixImageData data in image)
         {
            Remove(data, closing);
         }
      }

      /// <summary>
      /// Removes every host showing data, not just the first. The index advances only on a miss,
      /// because RemoveAt shifts the next child into the same slot. For example, [A,B,A] minus A:
      /// index 0 removes A giving [B,A], B is a miss so the index goes to 1, then A is removed,
      /// leaving [B].
      /// </summary>
      public void Remove(ChromatixImageData data, Boolean closing)
      {
         Int32 count = 0;
         while (count < FilmStrip.Children.Count)
         {
            // Access is through thred that owns it.

            // Unhandled exception : The calling thread cannot access this object because a different thread owns it.
            // at MS.Internal.Threading.DispatcherExceptionFilterHelper.TryCatchWhen(Object source, Delegate method, Object args, Int32 numArgs, Delegate catchHandler) 

#pragma warning disable 168
            Application.Current.Dispatcher.Invoke(new Action(delegate
            {
               ImageHost host = FilmStrip.Children[count] as ImageHost;
               if (host.ImageData == data)
               {
                  m_context.RemoveHost(host);
                  FilmStrip.Children.RemoveAt(count);
                  if (host.ImageView != null)
                  {
                     // Only a viewer whose Tag is set was docked, so only then is it removed from
                     // the manager, with closing passed through.
                     if (host.ImageView.Tag != null)
                     {
                        m_manager.Remove(host.ImageView, closing, true);
                     }
                  }
                  host.Closed();
                  if (ImageClosed != null)
                  {
                     ImageClosed(this, data);
                  }
               }
               else
               {
                  count++;
               }
            }));
#pragma warning restore 168
            
         }
         // Runs whether or not anything matched; it clears the flag on every host and raises
         // SelectionChanged with null.
         Selected = null;
      }

      /// <summary>
      /// Walks backwards so removals do not shift the indices still to be visited.
      /// </summary>
      public void CloseAll()
      {
         // Access is through thred that owns it.

         // Unhandled exception : The calling thread cannot access this object because a different thread owns it.
         // at MS.Internal.Threading.DispatcherExceptionFilterHelper.TryCatchWhen(Object source, Delegate method, Object args, Int32 numArgs, Delegate catchHandler) 

#pragma warning disable 168
         Application.Current.Dispatcher.Invoke(new Action(delegate
         {
            for (Int32 count = FilmStrip.Children.Count - 1; count > -1; count--)
            {
               try
               {
                  ImageHost host = FilmStrip.Children[count] as ImageHost;
                  if (host != null)
                  {
                     // Remove drops every host sharing this data, so a later index can fall past
                     // the shrunken collection. For example, [A,B,A] at index 2 removes both A
                     // hosts, and index 1 then throws and is caught.
                     Remove(host.ImageData, true);
                  }
               }
               catch { }
            }
            // Whatever is still left is dropped without undocking or an ImageClosed event.
            FilmStrip.Children.Clear();
         }));
#pragma warning restore 168

      }

      /// <summary>
      /// index is an insertion slot from 0 to Count meaning "before the child now at index", and
      /// Count means the end. If that child is already host, nothing happens. When host lies before
      /// the slot, the slot moves down by one to allow for its own removal: in [A,B,C,D], moving A
      /// to 3 gives newIndex 2, so [B,C,D] becomes [B,C,A,D]. An unknown host is ignored.
      /// </summary>
      public void Move(ImageHost host, Int32 index)
      {
         if (index >= 0 && index <= FilmStrip.Children.Count)
         {
            ImageHost host2 = null;
            if (index < FilmStrip.Children.Count)
            {
               host2 = FilmStrip.Children[index] as ImageHost;
            }
            if (host2 != host)
            {
               Int32 newIndex = index;
               Int32 hostIndex = IndexOf(host);
               if (hostIndex != -1)
               {
                  if (hostIndex < index)
                  {
                     newIndex = index - 1;
                  }
                  FilmStrip.Children.RemoveAt(hostIndex);
                  FilmStrip.Children.Insert(newIndex, host);
               }
            }
         }
      }

      /// <summary>
      /// Linear search by reference; -1 when host is not in the strip.
      /// </summary>
      private Int32 IndexOf(ImageHost host)
      {
         Int32 index = 0;
         for (; index < FilmStrip.Children.Count; index++)
         {
            if ((FilmStrip.Children[index] as ImageHost) == host)
            {
               break;
            }
         }
         if (index >= FilmStrip.Children.Count)
         {
            index = -1;
         }
         return index;
      }

      /// <summary>
      /// Returns the first host showing data, or -1.
      /// </summary>
      private Int32 IndexOf(ChromatixImageData data)
      {
         Int32 index = 0;
         for (; index < FilmStrip.Children.Count; index++)
         {
            if ((FilmStrip.Children[index] as ImageHost).ImageData == data)
            {
               break;
            }
         }
         if (index >= FilmStrip.Children.Count)
         {
            index = -1;
         }
         return index;
      }

      /// <summary>
      /// Returns the first host showing data; null data or no match gives null.
      /// </summary>
      private ImageHost GetHost(ChromatixImageData data)
      {
         ImageHost result = null;

         if (data != null)
         {
            foreach (UIElement e in FilmStrip.Children)
            {
               ImageHost host = e as ImageHost;
               if (data == host.ImageData)
               {
                  result = host;
                  break;
               }
            }
         }
         return result;
      }

      /// <summary>
      /// A closed tab clears Tag, marking its viewer as undocked, so SelectTab docks it again and
      /// Remove no longer asks the manager to remove it.
      /// </summary>
      private void Dock_WindowClosed(Object sender, Object content)
      {
         ImageViewControl image = content as ImageViewControl;
         if (image != null)
         {
            image.Tag = null;
            image.Desync();
         }
      }

      /// <summary>
      /// After a viewer's docking state changes, it calls Desync. It then climbs the logical tree
      /// to the nearest DockingHost and takes that host's DockingParent. If both halves of that
      /// parent hold ImageViewControls, the first is synced to the second.
      /// </summary>
      private void Dock_DockingStateChanged(Object sender, Object content)
      {
         if (content is ImageViewControl)
         {
            (content as ImageViewControl).Desync();
            DependencyObject pane = content as DependencyObject;
            if (pane != null)
            {
               DependencyObject parent = LogicalTreeHelper.GetParent(pane);
               while (parent != null && !(parent is DockingHost))
               {
                  parent = LogicalTreeHelper.GetParent(parent);
               }
               if (parent != null)
               {
                  DockingHost host = (parent as DockingHost).DockingParent as DockingHost;
                  if (host != null)
                  {
                     DockingHost host1 = host.FirstHost;
                     DockingHost host2 = host.SecondHost;
                     if (host1 != null && host1.DockContent is ImageViewControl &&
                         host2 != null && host2.DockContent is ImageViewControl)
                     {
                        (host1.DockContent as ImageViewControl).Sync(host2.DockContent as ImageViewControl);
                     }
                  }
               }
            }
         }
      }

      /// <summary>
      /// Selecting a tab in the manager selects the matching thumbnail and row.
      /// </summary>
      private void Dock_SelectionChanged(Object sender, Object content)
      {
         ImageViewControl image = content as ImageViewControl;
         if (image != null)
         {
            Selected = image.ImageData;
         }
      }

      /// <summary>
      /// Rescales every thumbnail with the same aspect-ratio formula as Add.
      /// </summary>
      private void FilmStrip_SizeChanged(Object sender, SizeChangedEventArgs e)
      {
         foreach (UIElement element in FilmStrip.Children)
         {
            ImageHost host = element as ImageHost;
            ChromatixImageData data = host.ImageData;
            host.Height = FilmStrip.Height;
            host.Width = (data.BitmapWidth * FilmStrip.Height) / (double)data.BitmapHeight;
         }
      }

      /// <summary>
      /// Press point in FilmStrip coordinates, compared on move to decide when a drag starts.
      /// </summary>
      private Point m_mouseDownPos;
      /// <summary>
      /// Stays true for the whole blocking DoDragDrop call, so the mouse-up that ends a drag does
      /// not also select.
      /// </summary>
      private Boolean m_dragging = false;
      private Boolean m_ignoreSelection = false;
      private ImageHost m_selected = null;
      private DockingManager m_manager = null;
      private ImageListDataContext m_context = null;
      /// <summary>
      /// Row whose name was clicked once; a second click on the same row starts editing.
      /// </summary>
      private ImageListDataGridRow m_textClicked = null;
      private String m_originalName;

      /// <summary>
      /// Records the start point only for a plain left press with no other button held.
      /// </summary>
      private void Host_MouseDown(Object sender, MouseButtonEventArgs e)
      {
         if (Mouse.LeftButton == MouseButtonState.Pressed && Mouse.RightButton == MouseButtonState.Released && Mouse.MiddleButton == MouseButtonState.Released)
         {
            m_mouseDownPos = e.GetPosition(FilmStrip);
         }
      }

      private void Host_MouseMove(Object sender, MouseEventArgs e)
      {
         if (Mouse.LeftButton == MouseButtonState.Pressed && Mouse.RightButton == MouseButtonState.Released && Mouse.MiddleButton == MouseButtonState.Released)
         {
            // No drag starts while the host's name is being edited.
            if (!(sender as ImageHost).EditName)
            {
               if (!m_dragging)
               {
                  Point mouseCurrentPos = e.GetPosition(FilmStrip);
                  Vector mouseDelta = m_mouseDownPos - mouseCurrentPos;
                  // A drag starts once the pointer moves beyond the system minimum drag distance
                  // on either axis.
                  if (Math.Abs(mouseDelta.X) > SystemParameters.MinimumHorizontalDragDistance || Math.Abs(mouseDelta.Y) > SystemParameters.MinimumVerticalDragDistance)
                  {
                     m_dragging = true;
                     ImageHost host = sender as ImageHost;
                     // This format key must match the one checked in FilmStrip_Drop and
                     // FilmStrip_DragOver.
                     DataObject data = new DataObject("RenvozaImageHost", host, false);
#pragma warning disable 168
                     // DoDragDrop returns only after the drop, including FilmStrip_Drop and Move,
                     // has finished. Its exceptions are swallowed so that m_dragging is always
                     // reset.
                     try { DragDrop.DoDragDrop(host, data, DragDropEffects.Move); }
                     catch { }
#pragma warning restore 168
                     m_dragging = false;
                  }
               }
            }
         }
      }

      /// <summary>
      /// A release that did not end a drag selects the clicked thumbnail.
      /// </summary>
      private void Host_MouseUp(Object sender, MouseButtonEventArgs e)
      {
         if (e.LeftButton == MouseButtonState.Released)
         {
            if (!m_dragging)
            {
               ImageHost host = sender as ImageHost;
               Selected = host.ImageData;
            }
         }
      }

      /// <summary>
      /// A release over the strip that hits anything other than an Image, such as empty space,
      /// clears the selection. A null hit leaves it alone. It then ends any pending rename by
      /// copying the data's name onto the host and refreshing, so the template selector runs again.
      /// </summary>
      private void ImageDock_MouseUp(Object sender, MouseButtonEventArgs e)
      {
         if (e.LeftButton == MouseButtonState.Released)
         {
            Point mouseCurrentPos = e.GetPosition(ScrollWindow);
            HitTestResult result = VisualTreeHelper.HitTest(ScrollWindow, mouseCurrentPos);
            if (result != null)
            {
               if (!(result.VisualHit is Image))
               {
                  Selected = null;
               }
            }
         }
         if (m_textClicked != null)
         {
            m_textClicked.Edit = false;
            m_textClicked.Host.DisplayName = m_textClicked.Data.DisplayName;
            CollectionViewSource.GetDefaultView(ImageList.ItemsSource).Refresh();
         }
      }

      /// <summary>
      /// The insertion slot is the number of hosts whose right edge, mapped into ScrollWindow
      /// coordinates, lies left of the pointer. With right edges at 100, 200 and 300 and a drop at
      /// x = 150, the index is 1, before the second host; past all of them it is Count, the end.
      /// </summary>
      private void FilmStrip_Drop(Object sender, DragEventArgs e)
      {
         if (e.Data.GetDataPresent("RenvozaImageHost"))
         {
            ImageHost host = e.Data.GetData("RenvozaImageHost") as ImageHost;
            if (host != null)
            {
               Point mousePos = e.GetPosition(ScrollWindow);
               Int32 index = 0;
               foreach (ImageHost host1 in FilmStrip.Children)
               {
                  Point hostPos = host1.Host.TranslatePoint(new Point(host1.Host.ActualWidth, 0), ScrollWindow);
                  if (mousePos.X <= hostPos.X)
                  {
                     break;
                  }
                  index++;
               }
               Move(host, index);
            }
         }
      }

      /// <summary>
      /// Only a dragged host is accepted, as a move; any other data shows no drop effect.
      /// </summary>
      private void FilmStrip_DragOver(Object sender, DragEventArgs e)
      {
         if (e.Data.GetDataPresent("RenvozaImageHost"))
         {
            e.Effects = DragDropEffects.Move;
            e.Handled = true;
         }
         else
         {
            e.Effects = DragDropEffects.None;
         }
      }

      /// <summary>
      /// A null row is ignored; the image is removed and its tab closed.
      /// </summary>
      private void Close(ImageListDataGridRow row)
      {
         if (row != null)
         {
            Remove(row.Data, true);
         }
      }

      /// <summary>
      /// The close image sits in the row template, so its DataContext is the row.
      /// </summary>
      private void Close_MouseDown(Object sender, MouseButtonEventArgs e)
      {
         Image button = sender as Image;
         Close(button.DataContext as ImageListDataGridRow);
      }

      /// <summary>
      /// Makes the container being cleaned up re-evaluate its ItemsSource value.
      /// </summary>
      private void ImageList_CleanUpVirtualizedItem(Object sender, CleanUpVirtualizedItemEventArgs e)
      {
         ListViewItem item = e.UIElement as ListViewItem;
         if (item != null)
         {
            item.InvalidateProperty(ItemsControl.ItemsSourceProperty);
         }
      }

      /// <summary>
      /// Leaving the editor ends editing; the refresh makes NameColumnTemplateSelector swap back to
      /// the read-only template.
      /// </summary>
      private void TextBox_LostFocus(Object sender, RoutedEventArgs e)
      {
         if (m_textClicked != null)
         {
            m_textClicked.Edit = false;
            m_textClicked.Host.DisplayName = m_textClicked.Data.DisplayName;
            CollectionViewSource.GetDefaultView(ImageList.ItemsSource).Refresh();
         }
      }

      /// <summary>
      /// The first click on a name only remembers the row and ends editing on any other row. A
      /// second click on the same row sets Edit, saves the old name and refreshes, so EditTemplate
      /// is chosen.
      /// </summary>
      private void TextBlock_MouseDown(Object sender, MouseButtonEventArgs e)
      {
         TextBlock block = sender as TextBlock;
         ImageListDataGridRow row = block.DataContext as ImageListDataGridRow;
         if (m_textClicked == row)
         {
            row.Edit = true;
            m_originalName = row.Data.DisplayName;
            CollectionViewSource.GetDefaultView(ImageList.ItemsSource).Refresh();
         }
         else
         {
            if (m_textClicked != null)
            {
               m_textClicked.Edit = false;
               CollectionViewSource.GetDefaultView(ImageList.ItemsSource).Refresh();
            }
            m_textClicked = row;
         }
         e.Handled = true;
      }

      /// <summary>
      /// Return commits the text. Escape first calls Undo once and then commits whatever text
      /// remains, to both the data and the host.
      /// </summary>
      private void TextBox_PreviewKeyDown(Object sender, KeyEventArgs e)
      {
         if (e.Key == Key.Escape || e.Key == Key.Return)
         {
            TextBox block = sender as TextBox;
            ImageListDataGridRow row = block.DataContext as ImageListDataGridRow;
            if (e.Key == Key.Escape)
            {
               block.Undo();
            }

            row.Data.DisplayName = block.Text;
            row.Host.DisplayName = block.Text;
            row.Edit = false;
            CollectionViewSource.GetDefaultView(ImageList.ItemsSource).Refresh();
         }
      }

      /// <summary>
      /// Depth-first search, in child order, for the first visual descendant whose type is exactly
      /// type (subclasses do not match); null when none is found.
      /// </summary>
      private DependencyObject FindChild(DependencyObject parent, Type type)
      {
         DependencyObject childObject = null;

         int childrenCount = VisualTreeHelper.GetChildrenCount(parent);
         for (int i = 0; childObject == null && i < childrenCount; i++)
         {
            DependencyObject child = VisualTreeHelper.GetChild(parent, i);
            if (child.GetType() == type)
            {
               childObject = child;
            }
            else
            {
               childObject = FindChild(child, type);
            }
         }
         return childObject;
      }

      /// <summary>
      /// The first Image in the item is taken as its close button. A press strictly inside its
      /// Width and Height closes the row and skips selection. Without an explicit size these are
      /// NaN, every comparison is false, and the press just selects.
      /// </summary>
      private void ListViewItem_PreviewMouseLeftButtonDown(Object sender, MouseButtonEventArgs e)
      {
         ListViewItem item = sender as ListViewItem;
         if (item != null)
         {
            ImageListDataGridRow row = item.DataContext as ImageListDataGridRow;
            DependencyObject obj = FindChild(item, typeof(Image));
            if (obj != null)
            {
               Image close = obj as Image;
               Point position = e.GetPosition(close);
               if (position.X > 0 && position.X < close.Width && position.Y > 0 && position.Y < close.Height)
               {
                  Close(close.DataContext as ImageListDataGridRow);
                  return;
               }
            }
            Selected = row.Data;
            SelectedRow = row;
         }
      }

      /// <summary>
      /// An index of -1 clears the list selection. Choosing any row other than the pending rename
      /// row drops that pending click, so renaming starts over.
      /// </summary>
      public ImageListDataGridRow SelectedRow
      {
         get => ImageList.SelectedItem as ImageListDataGridRow;

         set 
         { 
            ImageList.SelectedIndex = m_context.ImageList.IndexOf(value);
            if (m_textClicked != value)
            {
               m_textClicked = null;
            }
         }
      }

      public Int32 SelectedIndex
      {
         get => ImageList.SelectedIndex;
         set => ImageList.SelectedIndex = value;
      }

      private void ShowFilmstrip_Click(object sender, RoutedEventArgs e)
      {
         ShowAsFilmStrip = true;
      }

      private void ShowImageList_Click(object sender, RoutedEventArgs e)
      {
         ShowAsFilmStrip = false;
      }

      /// <summary>
      /// Only the first dropped file with a known format is loaded; the others are ignored and e
      /// stays unhandled if none qualifies. It is docked left when the point from
      /// WPFUtilities.GetPosition is in the left half of ActualWidth, else right. For example, x =
      /// 300 on an 800-wide control gives Left.
      /// </summary>
      internal void DoDrop(Object sender, DragEventArgs e)
      {
         if (e.Data.GetDataPresent(DataFormats.FileDrop))
         {
            var array = (string[])e.Data.GetData(DataFormats.FileDrop);
            Point p = WPFUtilities.GetPosition(this);
            DockingManager.Location location = p.X < ActualWidth / 2 ? DockingManager.Location.Left : DockingManager.Location.Right;
            if (array != null)
            {
               foreach (var item in array)
               {
                  if (ChromatixImage.GetFileFormat(item) != ImageFileFormat.Unknown)
                  {
                     e.Handled = true;
                     ChromatixImage image = ChromatixImage.Load(item);
                     var l = Add(image, this, location, marker: ImageMarkerType.None);
                     return;
                  }
               }
            }
         }
      }

      private void ImageList_Loaded(object sender, RoutedEventArgs e)
      {
         UpdateImageListColumnWidths();
      }

      /// <summary>
      /// Depth-first, first match; unlike FindChild this uses "is", so subclasses of ScrollViewer
      /// also match.
      /// </summary>
      public ScrollViewer FindScrollViewer(DependencyObject obj)
      {
         ScrollViewer child = null;
         int childrenCount = VisualTreeHelper.GetChildrenCount(obj);
         for (int i = 0; child == null && i < childrenCount; i++)
         {
            DependencyObject subObj = VisualTreeHelper.GetChild(obj, i);
            if (subObj != null && subObj is ScrollViewer)
            {
               child = subObj as ScrollViewer;
            }
            if (child == null)
            {
               child = FindScrollViewer(subObj);
            }
         }
         return child;
      }

      /// <summary>
      /// The first column fills the list's width minus 24, minus another 10 while the vertical
      /// scrollbar shows, and is clamped at 0. For example, 300 wide gives 266 with the scrollbar
      /// and 276 without. When no ScrollViewer is found yet, the width without the scrollbar is
      /// used.
      /// </summary>
      private void UpdateImageListColumnWidths()
      {
         GridView view = ImageList.View as GridView;
         var child = FindScrollViewer(ImageList);
         if (child != null && child.ComputedVerticalScrollBarVisibility == Visibility.Visible)
         {
            view.Columns[0].Width = Math.Max(0, ImageList.ActualWidth - 24 - 10);
         }
         else
         {
            view.Columns[0].Width = Math.Max(0, ImageList.ActualWidth - 24);
         }
      }

      private void ImageList_SizeChanged(object sender, SizeChangedEventArgs e)
      {
         UpdateImageListColumnWidths();
      }
   }

   /// <summary>
   /// Row model for one host. Name and Data read through Host.ImageData each time, so renames show
   /// at once; Edit decides which name template is used.
   /// </summary>
   public class ImageListDataGridRow
   {
      public ImageListDataGridRow(ListView imageList, ImageHost host)
      {
         ImageListView = imageList;
         Host = host;
         // Object holds the data as it was at construction and does not follow later changes,
         // while Data does; host must not be null here.
         Object = Data;
         Edit = false;
      }

      public String Name 
      {
         get => Host.ImageData.DisplayName;

         set
         {
            Host.ImageData.DisplayName = value;
         }
      }

      public ListView ImageListView
      {
         get; private set;
      }

      public Object Object
      {
         get; set;
      }

      public ImageHost Host
      {
         get; set;
      }

      public Boolean Edit
      {
         get; set;
      }

      public ChromatixImageData Data
      {
         get => Host.ImageData;
      }
   }

   /// <summary>
   /// Picks EditTemplate for a row with Edit set and ReadonlyTemplate otherwise, non-row items
   /// included, looking each up as a resource from the container upwards. It runs again on each
   /// view Refresh.
   /// </summary>
   public class NameColumnTemplateSelector : DataTemplateSelector
   {
      public override DataTemplate SelectTemplate(object item, DependencyObject container)
      {
         ImageListDataGridRow row = item as ImageListDataGridRow;
         FrameworkElement ctrl = container as FrameworkElement;

         DataTemplate dt = ctrl.FindResource("ReadonlyTemplate") as DataTemplate;

         if (row != null)
         {
            if (row.Edit)
            {
               dt = ctrl.FindResource("EditTemplate") as DataTemplate;
            }
         }
         return dt;
      }
   }
}
