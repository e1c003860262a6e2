/*
 * Shows tuning results as a photo list, a zoomable preview image and three scatter plots, all
 * filled from a native query interface opened on the database path. A tab change records the
 * previous and current state and runs UpdateState, which sends the selected node and both states
 * to the native side, fills Photos and builds one set of scatter points per returned photo.
 * Clicking a photo picks that photo's point sets, redraws the plots and highlights its node;
 * clicking a chart point does the reverse, highlighting the node on every plot and showing the
 * matching photo. selectedIndex remembers the chosen list position per tab, and each tab after the
 * first is enabled only while the tab before it has a selection. OnClosing closes the compare,
 * help and cart windows, and Save loads the displayed photo's delta XML files into the current
 * project scenario.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;

using System.IO;


using AutoTune;
using System.Windows.Markup;
using System.ComponentModel;
using RalnoZa;

using AutoTune.Native.Interface;
using System.Windows.Threading;
using ChromatixFramework;

namespace AutoTune
{
    public partial class MainWindow : UserControl
    {
        ///
        ///  MainWindow - Constructor
        ///
        public MainWindow(String DatabasePath)
        {
            // InitializeComponent has to run first, because the next line sizes selectedIndex from
            // the tab items it creates.
            InitializeComponent();
            // One slot per tab holding the chosen position in PhotosListBox; -1 means nothing is
            // chosen on that tab, which EnableTabs reads to disable the next tab.
            selectedIndex = new int[TuningTypeTabControl.Items.Count];
            for (int i = 0; i < selectedIndex.Length; i++)
            {
                selectedIndex[i] = -1;
            }
            // Both collections are the data behind ObjectDataProvider resources, so adding to them
            // updates the bound lists; the as casts give null if a resource holds another type.
            Photos = ((this.Resources["Photos"] as ObjectDataProvider).Data as PhotoCollection);
            Photos_list = ((this.Resources["Photos_list"] as ObjectDataProvider).Data as PhotoCollection);
            // The cart is opened on the same database path, and its grid is taken from the cart's
            // own resources in the same way.
            myCart = new ImageCart(DatabasePath);
            myCart.MyImageGrid = ((myCart.Resources["MyImageGrid"] as ObjectDataProvider).Data as ImageGrid);
            if (_nativInterface == null)
            {
                _nativInterface = new AutoTune.Native.Interface.nativeInterface(DatabasePath);
                // A negative status from the native side means the database read failed.
                int aStatus = _nativInterface.getAutotuneErrorStatus();

                if (aStatus < 0)
                {
                    // X2 formats the status as hex with at least two digits, so a negative int
                    // prints as its full 32-bit two's complement, for example -5 gives FFFFFFFB.
                    System.Windows.Forms.MessageBox.Show("Error Occured during database read : 0x " + aStatus.ToString("X2") + ", @ " + DatabasePath, "Autotune Error",
                         System.Windows.Forms.MessageBoxButtons.OK,
                         System.Windows.Forms.MessageBoxIcon.Error);
                    // On failure the interface is dropped and the constructor returns before the
                    // chart lines exist, so scatterLine1 to 3 stay null and UpdateState skips its
                    // native query.
                    _nativInterface = null;
                    return;
                }//end if
            }

            // Each chart gets one scatter line of green circle markers of size 5; its points are
            // added later by ResetPlot.
            scatterLine1 = scatterPlot1Chart.AddLine(LineType.Scatter, QCColor.Green, QCColor.Green, null, MarkerType.Circle, 5, null, false);
            scatterLine2 = scatterPlot2Chart.AddLine(LineType.Scatter, QCColor.Green, QCColor.Green, null, MarkerType.Circle, 5, null, false);
            scatterLine3 = scatterPlot3Chart.AddLine(LineType.Scatter, QCColor.Green, QCColor.Green, null, MarkerType.Circle, 5, null, false);
            // Highlighted points are drawn in red, which is how the selected node stands out on
            // each plot.
            scatterPlot1Chart.HighlightColor = QCColor.Red;
            scatterPlot2Chart.HighlightColor = QCColor.Red;
            scatterPlot3Chart.HighlightColor = QCColor.Red;
        }
        /// <summary>
        /// Indexed by currState to choose the image type of the displayed photo, one entry per tab
        /// state 0 to 3.
        /// </summary>
        string[] stateString = new string[4] { "edg", "hct", "lct", "faces" };
        /// <summary>
        /// Node of the photo last clicked in the list; UpdateState sends it with the query.
        /// </summary>
        long selectedNode = -1;
        /// <summary>
        /// prevState and currState are tab indices; they are shifted in
        /// TuningTypeTabControl_SelectionChanged and reset in ResetState.
        /// </summary>
        int prevState = 0;
        int currState = 0;
        public PhotoCollection Photos;
        public PhotoCollection Photos_list;
        /// <summary>
        /// Static, so it is shared by all instances; it holds one Photo per scatter point so
        /// PointsSelected can find the photo for a clicked node.
        /// </summary>
        public static List<Photo> Photos_ScatterPoints_list = new List<Photo>();
        private ImageCompare imgCmpr = null;
        private const int EDGE = 0;
        private const int HIGH_DL = 1;
        private const int LOW_DL = 2;
        private const int NOISE = 3;

        public string databasePath;


        /// <summary>
        /// Non-null only while the preview is being panned with the left button held down.
        /// </summary>
        Point? lastMousePoint = null;
        AutoTune.Native.Interface.nativeInterface _nativInterface = null;
        /// <summary>
        /// One inner list per photo returned by the last query, in the same order as the photo
        /// list, so a list position indexes the matching point set.
        /// </summary>
        List<List<PointStore>> dataPointsList1 = new List<List<PointStore>>();
        List<List<PointStore>> dataPointsList2 = new List<List<PointStore>>();
        List<List<PointStore>> dataPointsList3 = new List<List<PointStore>>();
        /// <summary>
        /// The point sets of the currently clicked photo; ResetPlot iterates them, so they must be
        /// chosen before ResetPlot runs on existing lines.
        /// </summary>
        List<PointStore> dataPointsToShowList1; //points added to the ScatterPlot chart
        List<PointStore> dataPointsToShowList2;
        List<PointStore> dataPointsToShowList3;

        /// <summary>
        /// Mouse position at button press, used to decide when a drag has moved far enough to
        /// start.
        /// </summary>
        Point startPoint;

        /// <summary>
        /// Set while the plots are refilled and highlighted, so a PointsSelected call arriving in
        /// that window does not start another update.
        /// </summary>
        bool ignorePointSelected = false;
        Photo currPhotoFromLeft;
        Photo selectedPhoto = null;
        Photo currentPhotoDisplayed = null;

        int[] selectedIndex;

        /// <summary>
        /// Set while code itself changes PhotosListBox.SelectedIndex, so OnPhotoClick keeps the
        /// stored selections of later tabs.
        /// </summary>
        bool m_ignoreSelectionChanged = false;
        ModuleHelpTip helpTip;

        public ImageCart myCart;
        public ChartLine scatterLine1;
        public ChartLine scatterLine2;
        public ChartLine scatterLine3;
        /// <summary>
        /// One plot point with its marker size and node ID; it is stored in ChartPoint.Tag so a
        /// clicked point leads back to its node.
        /// </summary>
        class PointStore
        {
            public PointStore(PointD point, double size, long id)
            {
                Point = point;
                Size = size;
                ID = id;
            }

            public PointStore(double x, double y, double size, long id)
            {
                Point = new PointD(x, y);
                Size = size;
                ID = id;
            }

            public PointD Point;
            public double Size;
            public long ID;
        }

        //
        //  ClearScatterPoints
        //
        private void ClearScatterPoints()
        {
                // Passing null clears the highlights on each of the three lines.
                scatterLine1.HighlightPoints(null, false);
                scatterLine2.HighlightPoints(null, false);
                scatterLine3.HighlightPoints(null, false);
        }
        //
        //  UpdateScatterPoints -  long nodeId - node Id whose points are highlighted on all three plots
        private void UpdateScatterPoints(long nodeId)
        {

            ignorePointSelected = true;
            // ResetPlot clears and refills the lines, so it runs while ignorePointSelected is
            // set and before the points are highlighted.
            ResetPlot();
                // Every point whose stored ID equals nodeId is highlighted; the cast relies on
                // every point's Tag being a PointStore, as ResetPlot sets it.
                foreach (ChartPoint srp in scatterLine1.Points)
                {
                    if (nodeId == (srp.Tag as PointStore).ID)
                    {
                        scatterLine1.HighlightPoints(new ChartPoint[] { srp }, false, false);
                    }
                }
                foreach (ChartPoint srp in scatterLine2.Points)
                {
                    if (nodeId == (srp.Tag as PointStore).ID)
                    {
                        scatterLine2.HighlightPoints(new ChartPoint[] { srp }, false, false);
                    }
                }
                foreach (ChartPoint srp in scatterLine3.Points)
                {
                    if (nodeId == (srp.Tag as PointStore).ID)
                    {
                        scatterLine3.HighlightPoints(new ChartPoint[] { srp }, false, false);
                    }
                }
            

            // Shows the highlighted node ID in the NodeID label.
            NodeID.Content = nodeId.ToString();

            ignorePointSelected = false;
        }


        #region common code

        //
        //  EnableTabs - 
        private void EnableTabs()
        {
            // Tab i follows tab i-1: with selectedIndex {3, -1, -1, -1} only tab 1 becomes
            // enabled, and tab 0 is never changed here.
            for (int i = 1; i < TuningTypeTabControl.Items.Count; i++)
            {
                (TuningTypeTabControl.Items[i] as QCTabItem).IsEnabled = (selectedIndex[i - 1] >= 0);
            }
        }
        //
        //  OnPhotoClick - selection changed
        private void OnPhotoClick(object sender, RoutedEventArgs e)
        {
            ListView lb = sender as ListView;
            // The selection is read from PhotosListBox, while the sender is used for the item
            // count and the match below.
            selectedPhoto = (Photo)this.PhotosListBox.SelectedItem;
            currPhotoFromLeft = selectedPhoto;
            if (selectedPhoto != null)
            {
                // Remembers this photo's list position for the current tab so a later tab switch
                // can restore it.
                selectedIndex[TuningTypeTabControl.SelectedIndex] = PhotosListBox.SelectedIndex;
                // A user click clears the stored selections of all later tabs, which EnableTabs
                // then disables; a selection set by code leaves them in place.
                if (!m_ignoreSelectionChanged)
                {
                    for (int i = TuningTypeTabControl.SelectedIndex + 1; i < TuningTypeTabControl.Items.Count; i++)
                    {
                        selectedIndex[i] = -1;
                    }
                }
                EnableTabs();
                SelectedPhoto.Source = selectedPhoto.Image;
                // The clicked photo's node becomes the query node for the next UpdateState.
                selectedNode = selectedPhoto.Node;
                currentPhotoDisplayed = selectedPhoto;
                // The displayed image type follows the current tab state through stateString.
                currentPhotoDisplayed.SetImageType(this.stateString[currState]);
                System.Diagnostics.Debug.WriteLine( string.Format("[Photo Click] Number of Items in pane {0}",lb.Items.Count));

            
                // index counts list positions until the selected item is met; it indexes
                // dataPointsList1 to 3, which relies on the list order matching the order
                // UpdateState built them in.
                int index = 0;
                foreach (Photo i in lb.Items)
                {
                    if (i == lb.SelectedItem)
                    {
                        System.Diagnostics.Debug.WriteLine(string.Format("[Photo Click] Images selected in Pane {0}",i.Source));
                        SelectScatterPointsOfSelectedPhoto(index);
                        // The plot is redrawn from the newly chosen sets, and UpdateScatterPoints
                        // then redraws once more and highlights the photo's node.
                        ResetPlot();
                        UpdateScatterPoints(i.Node);
                    }
                    index++;
                }

                // These buttons are enabled only once a photo has been shown, since adding to the
                // cart uses currentPhotoDisplayed.
                buttonAddToCart.IsEnabled = true;
                buttonResetPlot.IsEnabled = true;
            }
        }//End of OnPhotoClick

        /// <summary>
        /// index has to be within the lists UpdateState built; it picks one point set per plot.
        /// </summary>
        private void SelectScatterPointsOfSelectedPhoto(int index)
        {
            dataPointsToShowList1 = dataPointsList1[index];
            dataPointsToShowList2 = dataPointsList2[index];
            dataPointsToShowList3 = dataPointsList3[index];
        }


        //
        //  OnImagesDirChangeClick - 
        private void OnImagesDirChangeClick(object sender, RoutedEventArgs e)
        {
        }

        //This function handles the compare images in the photo list for dual mode.
        private void CompareImages(ListBox selectedPane)
        {
            int windowLayout = 4;  //This is to be used for different layout support in the grig

            // Logs the source of every selected photo before the compare window is filled.
            foreach (Photo i in selectedPane.SelectedItems)
            {
                System.Diagnostics.Debug.WriteLine(string.Format("[Photo Click] Images selected in Pane {0}",i.Source));
            }

            // A new compare window is created on every call, and the field then refers to the
            // newest one.
            imgCmpr = new ImageCompare();

            List<Photo> itemsToCompare = new List<Photo>();

            // Copies the selected items in selection order into a plain list for the compare
            // window.
            for(int i = 0; i < selectedPane.SelectedItems.Count; i++)
            {
                itemsToCompare.Insert(i, (Photo)selectedPane.SelectedItems[i]);
            }

            // The window is shown only when the update reports success; otherwise the user is told
            // to select images first.
            if(imgCmpr.ImageCompare_UpdateImages(itemsToCompare, windowLayout))
            {
                imgCmpr.Show();
            }
            else
            {
                System.Windows.MessageBox.Show("Some thing went wrong, Please select the images before compare");
            }
        }
        //
        //  compareImagesLeft - 
        private void compareImagesLeft(object sender, RoutedEventArgs e)
        {
            CompareImages(PhotosListBox);
        }


        //this is called in the windows of Image_Browser is being closed.
        //we should close all the child open menus.
        public void OnClosing()
        {
            
                // Each open child window is closed; the help tip and cart get setCloseWindow(true)
                // before Close.
                if (imgCmpr != null)
                {
                    imgCmpr.Close();
                }

                if (helpTip != null)
                {
                    helpTip.setCloseWindow(true);
                    helpTip.Close();
                }
                
                if (myCart != null)
                {
                    myCart.setCloseWindow(true);
                    myCart.Close();
                }

                // Drops the reference to the compare window once it has been closed.
                imgCmpr = null;

                System.Diagnostics.Debug.WriteLine("Closing Main window");
            
        }



        //
        //  MainWindow_OnMouseMove
        private void MainWindow_OnMouseMove(object sender, MouseEventArgs e)
        {
            // Pans the preview by the mouse movement since the last point: from (100,50) to
            // (110,45) gives moveX 10 and moveY -5, so the horizontal offset drops by 10 and the
            // vertical offset grows by 5, and the content follows the cursor.
            ScrollViewer viewer = (ScrollViewer)sender;
            if (lastMousePoint != null)
            {
                Point point = e.GetPosition((IInputElement)viewer);
                double moveX = (point.X - ((Point)lastMousePoint).X);
                double moveY = (point.Y - ((Point)lastMousePoint).Y);
                lastMousePoint = point;
                previewScrollViewer.ScrollToHorizontalOffset(previewScrollViewer.HorizontalOffset - moveX);
                previewScrollViewer.ScrollToVerticalOffset(previewScrollViewer.VerticalOffset - moveY);
            }
        }
        //
        //  MainWindow_OnMouseLeftButtonDown
        private void MainWindow_OnMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            ScrollViewer viewer = (ScrollViewer)sender;
            Point point = e.GetPosition((IInputElement)viewer);
            // Panning starts only when the press lands inside the viewport area, not on the scroll
            // bars beyond it.
            if (point.X <= viewer.ViewportWidth && point.Y < viewer.ViewportHeight)
            {
                viewer.Cursor = Cursors.SizeAll;
                this.lastMousePoint = point;
                // Capturing the mouse keeps move and up events arriving even when the cursor
                // leaves the viewer.
                Mouse.Capture((IInputElement)viewer);
            }
        }
        //
        //  MainWindow_OnMouseLeftButtonUp
        //
        private void MainWindow_OnMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            ScrollViewer viewer = (ScrollViewer)sender;
            viewer.Cursor = Cursors.Arrow;
            viewer.ReleaseMouseCapture();
            // Setting the point back to null stops panning in MainWindow_OnMouseMove.
            this.lastMousePoint = new Point?();
        }
        //
        //  MainWindow_OnMouseWheel
        private void MainWindow_OnMouseWheel(object sender, MouseWheelEventArgs e)
        {
            ScrollViewer sv = (ScrollViewer)sender;
            Grid viewerGrid = (Grid)sv.Content;
            // Each wheel step up grows both scales by a tenth: 1.0 becomes 1.1, then 1.21.
            if (e.Delta > 0)
            {
                double deltaX = previewScaleTransform.ScaleX / 10;
                previewScaleTransform.ScaleX += deltaX;
                previewScaleTransform.ScaleY += previewScaleTransform.ScaleY / 10;
            }
            // Each wheel step down shrinks both scales by a tenth, 1.0 to 0.9, and stops once
            // either scale reaches 0.01 or less.
            if (e.Delta < 0 && previewScaleTransform.ScaleX > 0.01 && previewScaleTransform.ScaleY > 0.01)
            {
                double deltaX = previewScaleTransform.ScaleX / 10;
                previewScaleTransform.ScaleX -= deltaX;
                previewScaleTransform.ScaleY -= previewScaleTransform.ScaleY / 10;
            }
            // Marking the event handled keeps the scroll viewer from also scrolling on the wheel.
            e.Handled = true;
        }
        //
        //  SelectState - 
        private void SelectState(object sender, RoutedEventArgs e)
        {
        }

        
        #endregion

        #region Drag and Drop
        //
        //  FindAnchestor
        //
        static T FindAnchestor<T>(DependencyObject current)
            where T : DependencyObject
        {
            // Walks up the visual tree starting with current itself and returns the first element
            // of type T, or null once the root is passed.
            do
            {
                if (current is T)
                {
                    return (T)current;
                }
                current = VisualTreeHelper.GetParent(current);
            }
            while (current != null);
            return null;
        }
        //
        //  OnListBoxMouseDown
        private void OnListBoxMouseDown(object sender, MouseButtonEventArgs e)
        {
            // Recorded relative to the window (null), the same reference OnListBoxMouseMove uses
            // for its distance.
            startPoint = e.GetPosition(null);
        }
        //
        //  OnListBoxMouseMove
        private void OnListBoxMouseMove(object sender, MouseEventArgs e)
        {
            Point mousePos = e.GetPosition(null);
            Vector diff = startPoint - mousePos;

            // A drag starts only with the left button down and movement beyond the system's
            // minimum drag distance on either axis.
            if (e.LeftButton == MouseButtonState.Pressed &&
                (Math.Abs(diff.X) > SystemParameters.MinimumHorizontalDragDistance ||
                Math.Abs(diff.Y) > SystemParameters.MinimumVerticalDragDistance))
            {
                ListView listView = sender as ListView;
                ListViewItem listViewItem =
                    FindAnchestor<ListViewItem>((DependencyObject)e.OriginalSource);
                // Moves that do not start on a list item begin no drag.
                if (listViewItem == null)
                {
                    return;
                }

                // Maps the item container back to the Photo it shows.
                Photo photo = (Photo)listView.ItemContainerGenerator.ItemFromContainer(listViewItem);

                // The custom format name myFormat carries the Photo; DropList_DragEnter and
                // DropList_Drop look for the same name.
                DataObject dragData = new DataObject("myFormat", photo);
                DragDrop.DoDragDrop(listViewItem, dragData, DragDropEffects.Move);
            }
        }
        //
        //  DropList_Drop - 
        private void DropList_Drop(object sender, DragEventArgs e)
        {

            // A drop is taken only when it carries myFormat and sender differs from e.Source;
            // anything else is refused with no effect.
            if (e.Data.GetDataPresent("myFormat") && sender != e.Source)
            {
                Photo data = e.Data.GetData("myFormat") as Photo;
                ListView target = sender as ListView;
                // When the list is bound to a PhotoCollection the photo goes into the collection,
                // since WPF does not allow Items to be changed while ItemsSource is set.
                if (target.ItemsSource is PhotoCollection)
                {
                    (target.ItemsSource as PhotoCollection).Add(data);
                }
                else
                {
                    target.Items.Add(data);
                }
            }
            else
            {
                e.Effects = DragDropEffects.None;
            }

        }
        //
        //  DropList_DragEnter - 
        private void DropList_DragEnter(object sender, DragEventArgs e)
        {
            // Shows the move effect only for data in myFormat; other data keeps the effect it came
            // with.
            if (e.Data.GetDataPresent("myFormat"))
            {
                e.Effects = DragDropEffects.Move;
            }
        }

        //
        //  AddToList_Click - 
        private void AddToList_Click(object sender, RoutedEventArgs e)
        {

            // Copies the selected photo into Photos_list unless a photo with the same _node is
            // already there.
            if (this.PhotosListBox.SelectedItem != null)
            {
                Photo photo = (Photo)this.PhotosListBox.SelectedItem;

                if (photo != null)
                {
                    bool duplicate = false;
                    foreach (Photo i in Photos_list)
                    {
                        if (i._node == photo._node)
                        {
                            duplicate = true;
                        }
                    }
                    if (!duplicate)
                    {
                        Photos_list.Add(photo);
                    }
                }
            }
        }
        #endregion Drag and Drop

        //
        //  Compare_Click - 
        private void Compare_Click(object sender, RoutedEventArgs e)
        {
        }
        //
        //  UpdateState - 
        private void UpdateState()
        {
            // Wait cursor for the whole query; setting Cursor to null at the end returns to the
            // inherited cursor.
            Cursor = Cursors.Wait;
            // The help tip is closed and recreated on every state change and starts hidden.
            if (helpTip != null)
            {
                helpTip.setCloseWindow(true);
                helpTip.Close();
                helpTip = null;
            }
            helpTip = new ModuleHelpTip();
            helpTip.Topmost = true;
            helpTip.ModuleHelpTip_setHelpTip("Help","Some text");
            helpTip.Hide();
            // Both lists are cleared first, so they stay empty when there is no native interface.
            Photos_list.Clear();
            Photos_ScatterPoints_list.Clear();

            System.Diagnostics.Debug.WriteLine(string.Format("[State Selection] Prev State {0} Curr State {1}", prevState, currState));

            if (_nativInterface != null)
            {
                // The query data is set, then queryNative runs, then the results are read; the
                // calls work only in this order.
                queryData aQueryData = new queryData();
                aQueryData.node = selectedNode;
                aQueryData.prevState = prevState;
                aQueryData.currState = currState;
                _nativInterface.SetQueryData(aQueryData);
                _nativInterface.queryNative();
                List<nativeData> photoPaths = _nativInterface.GetNativeData();
                if (photoPaths.Count > 0) System.Diagnostics.Debug.WriteLine(string.Format("Value from Native {0}  {1}", photoPaths[0]._imgPath, photoPaths[0].node));
                dataPointsList1.Clear();
                dataPointsList2.Clear();
                dataPointsList3.Clear();
                
                // One point set per photo, walked in step with photoPaths through ii, so
                // photoPaths needs an entry for each set.
                List<List<nativeData>> scatterPoints = _nativInterface.GetScatterPoints();

                // Marker size is edgeRoughness divided by 6: a roughness of 30 gives size 5.
                float metric = 1.0f / 6.0f;
                int ii = 0;
                foreach (List<nativeData> dataSet in scatterPoints)
                {
                    List<PointStore> data1 = new List<PointStore>(); //Edge MTF
                    List<PointStore> data2 = new List<PointStore>(); //High Contrast MTF
                    List<PointStore> data3 = new List<PointStore>(); //Low Contrast MTF
                    bool found = false;
                    foreach (nativeData ndata in dataSet)
                    {
                        float roughnessNoram = ndata.edgeRoughness * metric;
                        // Each plot uses a different MTF value on x against Noise on y, with the
                        // same size and node ID on all three.
                        data1.Add(new PointStore(ndata.edgeMTF, ndata.Noise, roughnessNoram, ndata.node));
                        data2.Add(new PointStore(ndata.HighContrastMTF, ndata.Noise, roughnessNoram, ndata.node));
                        data3.Add(new PointStore(ndata.LowContrastMTF, ndata.Noise, roughnessNoram, ndata.node));
                        // Every scatter point also gets a Photo, so a clicked chart point can be
                        // shown in the preview.
                        Photos_ScatterPoints_list.Add(new Photo(ndata, databasePath));
                        // found notes whether the set already holds the photo's own entry; if not,
                        // that entry is appended below so the photo's own point is plotted.
                        if (photoPaths[ii] == ndata)
                        {
                            found = true;
                        }
                    }

                    if (!found)
                    {
                        float roughnessNoram = photoPaths[ii].edgeRoughness * metric;
                        data1.Add(new PointStore(photoPaths[ii].edgeMTF, photoPaths[ii].Noise, roughnessNoram, photoPaths[ii].node));
                        data2.Add(new PointStore(photoPaths[ii].HighContrastMTF, photoPaths[ii].Noise, roughnessNoram, photoPaths[ii].node));
                        data3.Add(new PointStore(photoPaths[ii].LowContrastMTF, photoPaths[ii].Noise, roughnessNoram, photoPaths[ii].node));
                        Photos_ScatterPoints_list.Add(new Photo(photoPaths[ii], databasePath));
                    }
                    ii++;

                    // Sets are appended in photoPaths order, which is what lets a list position
                    // from OnPhotoClick pick the right sets.
                    dataPointsList1.Add(data1);
                    dataPointsList2.Add(data2);
                    dataPointsList3.Add(data3);
                }

                        // The flag is held while item 0 is selected, so any OnPhotoClick it raises
                        // keeps the stored selections of later tabs.
                        m_ignoreSelectionChanged = true;
                        Photos.UpdateImages(photoPaths, databasePath);
                        PhotosListBox.SelectedIndex = 0;
                        m_ignoreSelectionChanged = false;
            }
            Cursor = null;
        }
        public void ResetState()
        {
            // With tab 0 already selected currState becomes 0 without a query; otherwise currState
            // is -1 and selecting tab 0 raises the tab SelectionChanged handler, which sets
            // prevState to -1 and runs UpdateState.
            this.prevState = -1;

            if (this.TuningTypeTabControl.SelectedIndex == 0)
            {
                currState = 0;
            }
            else
            {
                this.currState = -1;
                this.TuningTypeTabControl.SelectedIndex = 0;
            }
        }
        private void Image_Browser_Loaded(object sender, RoutedEventArgs e)
        {
            ResetState();
        }
        //
        //  ShowCart_Click
        private void ShowCart_Click(object sender, RoutedEventArgs e)
        {
            // Activate after Show brings the cart to the front if it was already open.
            myCart.Show();
            myCart.Activate();
        }

        private void AddToCart_Click(object sender, RoutedEventArgs e)
        {
            // Adds whichever photo is displayed, which may come from a list click or from a chart
            // point.
            myCart.AddImage2Cart(currentPhotoDisplayed);
        }

        private void Help_Click(object sender, RoutedEventArgs e)
        {
        }

        private void Save_Click(object sender, RoutedEventArgs e)
        {
            // Delta files are loaded into the scenario that is current when Save is clicked.
            ChromatixFramework.ChromatixProject.ProjectScenario scenario = ChromatixMain.Instance.GetCurrentProjectScenario();
            string outFile = scenario.FSPath;
            List<string> xmlList = new List<string>();
            // Each delta XML name of the displayed photo is taken as relative to databasePath.
            foreach (string st in currentPhotoDisplayed._deltaXmls)
            {
                xmlList.Add(System.IO.Path.Combine(databasePath, st));
            }
            ErrorList el = new ErrorList();
            foreach (string f in xmlList)
            {
                // A listed file that does not exist is skipped without an error entry.
                if (File.Exists(f))
                {
                    bool loaded = false;
                    // A file counts as loaded if any parameter module accepts it; errors gather in
                    // el and are shown in place of the completion message.
                    foreach (ParameterSet m in scenario.ParameterScenario)
                    {
                        // Every parameter set in the scenario is offered the file through its
                        // Selector, so one file may load into more than one module.
                        if (scenario.ParameterScenario.LoadXMLData(m.Selector, f, el, false))
                        {
                            loaded = true;
                        }
                    }
                    if(!loaded)
                        el.Add(f, ErrorEntry.ErrorType.Error, "Failed to load", "XML file does not match any existing modules.");
                }
            }
            // Each error entry is joined on its own line in the message.
            if (el.Count > 0)
                System.Windows.MessageBox.Show("Autotune Save finished with errors:\n" + string.Join("\n", el));
            else
                System.Windows.MessageBox.Show("Autotune Save Completed ... ");
        }

        private void ResetPlot_Click(object sender, RoutedEventArgs e)
        {
            ResetPlot();
        }
        //
        //  ResetPlot - 
        private void ResetPlot()
        {
            // Each plot is refilled only if its line exists, with its chosen point set, and then
            // zoomed to 100% to fit the new points.
            if (scatterLine1 != null)
            {
                scatterLine1.Clear();
                foreach (var point in dataPointsToShowList1)
                {
                    // The PointStore goes into the new point's Tag and its Size is passed to both
                    // size arguments.
                    scatterLine1.AddPoint(null, point.Point, null, null, false, null, true, point.Size, point.Size).Tag = point;
                }
                scatterPlot1Chart.Zoom100();
            }
            if (scatterLine2 != null)
            {
                scatterLine2.Clear();
                foreach (var point in dataPointsToShowList2)
                {
                    scatterLine2.AddPoint(null, point.Point, null, null, false, null, true, point.Size, point.Size).Tag = point;
                }
                scatterPlot2Chart.Zoom100();
            }
            if (scatterLine3 != null)
            {
                scatterLine3.Clear();
                foreach (var point in dataPointsToShowList3)
                {
                    scatterLine3.AddPoint(null, point.Point, null, null, false, null, true, point.Size, point.Size).Tag = point;
                }
                scatterPlot3Chart.Zoom100();
            }
        }
        #region ChartControlEvents
        //
        //  PointsSelected - 
        private void PointsSelected(ChartPoint[] points)
        {
            // A null selection clears the highlights; an empty array or a point without a Tag
            // changes nothing.
            if (points == null)
            {
                ClearScatterPoints();
            }
            else if (points.Length > 0 && !ignorePointSelected && points[0] != null && points[0].Tag != null)
            {
                // Highlights the node on all plots, then shows each scatter Photo with the same
                // node; when several match, the last one is displayed.
                UpdateScatterPoints((points[0].Tag as PointStore).ID);
                foreach (Photo i in Photos_ScatterPoints_list)
                {
                    if ((points[0].Tag as PointStore).ID == i._node)
                    {
                        SelectedPhoto.Source = i.Image;
                        currentPhotoDisplayed = i;
                        currentPhotoDisplayed.SetImageType(this.stateString[currState]);
                    }
                }
            }
        }
        private void scatterPlotChart_PointsSelected(object sender, ChartPoint[] points)
        {
            PointsSelected(points);
        }

        private void TuningTypeTabControl_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // prevState takes the old state before currState takes the new tab index; an index of
            // -1 skips restoring the list selection.
            prevState = currState;
            currState = TuningTypeTabControl.SelectedIndex;
            if (currState >= 0)
            {
                m_ignoreSelectionChanged = true;
                // Restores this tab's remembered list position; -1 clears the list selection.
                PhotosListBox.SelectedIndex = selectedIndex[currState];
                m_ignoreSelectionChanged = false;
            }
            // The query runs after the selection is restored, sending the new pair of states with
            // selectedNode.
            UpdateState();
        }          
        #endregion ChartControlEvents
    }
}
