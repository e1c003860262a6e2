/*
 * Holds a cart of image rows that can be compared and saved. AddImage2Cart turns one photo into a
 * row of four variants (edg, hct, lct, faces) by rewriting its path and type, skips any ImageID
 * already listed, then shows the window. Menu items and a button gather photos from the chosen
 * rows and columns and pass them to an ImageCompare window. Save_Click loads the XML files of one
 * selected row into the current project scenario's parameter sets, and Remove_Click drops the
 * selected rows from MyImageGrid. Closing only hides the cart until setCloseWindow(true) has been
 * called; after that, closing also closes the latest compare window.
 */
using ChromatixFramework;
using RalnoZa;

using Microsoft.Win32;
using RALNOZA.WPF.Controls;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Windows;
using System.Windows.Controls;

namespace AutoTune
{
    /// <summary>
    /// Interaction logic for ImageCart.xaml
    /// </summary>
    public partial class ImageCart : QWindow
    {
        /// <summary>
        /// AddImage2Cart and Remove_Click change this collection, while the duplicate checks and
        /// selections read ImageGridXaml.
        /// </summary>
        public ImageGrid MyImageGrid;
        /// <summary>
        /// While this is false, onClosing cancels the close and hides the window instead.
        /// </summary>
        private bool closeWindow;

        /// <summary>
        /// Latest comparison window. Each compare request replaces it, and it is closed along with
        /// the cart once a real close is allowed.
        /// </summary>
        ImageCompare imgCmpr;
        /// <summary>
        /// Folder that Save_Click joins with each row's XML file names.
        /// </summary>
        public string databasePath;

        public ImageCart(string DatabasePath) 
        {

            InitializeComponent();
            MyImageGrid = new ImageGrid();
            databasePath = DatabasePath;

        }
        public void setCloseWindow(bool _closeWindow)
        {
            closeWindow = _closeWindow;
        }

        
        public void AddImage2Cart(Photo _ph)
        {
            // This flag is set if any existing row has the same ImageID, so a photo is added at
            // most once per ImageID.
            Boolean _containsImageID = false;
            foreach (var item in ImageGridXaml.Items)
            {
                PhotoCollection temp = (PhotoCollection)item;
                if (temp.ImageID == _ph.ImageID)
                {
                    _containsImageID = true;
                }
            }

            if (_containsImageID == false) // Loading the row that does not exists 
            {
                PhotoCollection tempPhotoCollection = new PhotoCollection();
                // Replace swaps every occurrence of the type text in the source path. For example,
                // with type "jpg", "shots/img1.jpg" becomes "shots/img1.edg". Each variant starts
                // from a clone of the passed photo and then gets its own path and type.
                String _temp_image = _ph.Source;
                String type = _ph.GetImageType();
                
                string path = _temp_image.Replace(type, "edg");
                Photo _edg_ph = (Photo)_ph.Clone();
                _edg_ph.UpdatePhotoPath(path);
                _edg_ph.SetImageType("edg");
                tempPhotoCollection.Add(_edg_ph);

                path = _temp_image.Replace(type, "hct");
                Photo _hct_ph = (Photo)_ph.Clone();
                _hct_ph.UpdatePhotoPath(path);
                _hct_ph.SetImageType("hct");
                tempPhotoCollection.Add(_hct_ph);

                path = _temp_image.Replace(type, "lct");
                Photo _lct_ph = (Photo)_ph.Clone();
                _lct_ph.UpdatePhotoPath(path);
                _lct_ph.SetImageType("lct");
                tempPhotoCollection.Add(_lct_ph);

                path = _temp_image.Replace(type, "faces");
                Photo _faces_ph = (Photo)_ph.Clone();
                _faces_ph.UpdatePhotoPath(path);
                _faces_ph.SetImageType("faces");
                tempPhotoCollection.Add(_faces_ph);

            

                // The four variants form one row, in the order edg, hct, lct, faces.
                MyImageGrid.Add(tempPhotoCollection);
            }
            
            // Runs for duplicates as well, so adding a photo always brings back a hidden cart.
            Show();
        }

        private void OnPhotoClick(object sender, SelectionChangedEventArgs e)
        {

        }

        private void compareImagesLeft(object sender, RoutedEventArgs e)
        {

        }

        private void AddToList_Click(object sender, RoutedEventArgs e)
        {

        }

        private void onClosing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Hiding instead of closing keeps the window and its rows alive for later
            // AddImage2Cart calls.
            if (closeWindow == false)
            {
                e.Cancel = true;
                Hide();
                return;

            }
            // The compare window is closed only on a real close, not when the cart is merely
            // hidden.
            if(imgCmpr != null)
                imgCmpr.Close();
        }

        private void ImageGridXaml_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            
        }

        private void IdCheckBox_Checked(object sender, RoutedEventArgs e)
        {

            // Debug output only: the checkbox's Uid, then the ID of every row whose isSelected is
            // true.
            CheckBox cb = (CheckBox)sender;
            Debug.WriteLine("Checkbox Id : " + cb.Uid );

            foreach (PhotoCollection photo in ImageGridXaml.Items)
            {
                if (photo.isSelected == true)
                {
                    Debug.WriteLine("Selected Item ID" + photo.ImageID);
                }

            }
        }
        private void IdCheckBox_Unchecked(object sender, RoutedEventArgs e)
        {

        }

        /// <summary>
        /// True when the photo's type matches a ticked column checkbox. For example, with Edge and
        /// Faces ticked, "edg" and "faces" photos pass and "hct" and "lct" do not.
        /// </summary>
        private bool IsSelectedColumn(Photo p)
        {
            return (Edge_chkbox.IsChecked == true && p.GetImageType().Equals("edg"))
                || (Hct_chkbox.IsChecked == true && p.GetImageType().Equals("hct"))
                || (Lct_chkbox.IsChecked == true && p.GetImageType().Equals("lct"))
                || (Faces_chkbox.IsChecked == true && p.GetImageType().Equals("faces"));
        }

        private void MenuItem_Click(object sender, RoutedEventArgs e)
        {

            String type = "";
            int noImages = 0;
            List<Photo> photoObjectToSave = new List<Photo>();
            // A menu item works on the selected rows filtered by its header, and a button works on
            // all rows filtered by the ticked columns.
            if (sender.GetType() == typeof(MenuItem)) 
            {
                MenuItem item = (MenuItem)sender; 

                // Maps each header to a type code. An unmatched header leaves type empty, and then
                // no photo passes the filter below.
                if (item.Header.Equals("All"))
                    type = "all";
                else if (item.Header.Equals("Edge"))
                    type = "edg";
                else if (item.Header.Equals("High Contrast"))
                    type = "hct";
                else if (item.Header.Equals("Low Contrast"))
                    type = "lct";
                else if (item.Header.Equals("Faces"))
                    type = "faces";
                else if (item.Header.Equals("Selected columns"))
                    type = "columns";

                // At most four selected rows are accepted; zero rows gets past this check.
                if (ImageGridXaml.SelectedItems.Count > 4)
                {
                    MessageBox.Show("Select max four rows for the comparision");
                    return;
                }
                else
                {

                    
                    imgCmpr = new ImageCompare();

                    for (int i = 0; i < ImageGridXaml.SelectedItems.Count; i++)
                    {
                        // noImages is reset for each row, so after the loop it holds only the last
                        // row's count. photoObjectToSave keeps collecting across all rows.
                        noImages = 0;
                        PhotoCollection pc = (PhotoCollection)ImageGridXaml.SelectedItems[i];
                        for (int j = 0; j < pc.Count; j++)
                        {
                            Photo p = pc[j];
                            // "all" takes every photo in the row, a single type code takes only
                            // that variant, and "columns" leaves the choice to the checkboxes.
                            if ((type).Equals("all") || (type).Equals(p.GetImageType()))
                            {
                                noImages++;
                                photoObjectToSave.Add(p);
                            }
                            else if ((type).Equals("columns") && IsSelectedColumn(p))
                            {
                                photoObjectToSave.Add(p);
                                noImages++;
                            }
                        }
                    }
                }
            }
            else if(sender.GetType() == typeof(Button))
            {
                imgCmpr = new ImageCompare();
                
                // Items rather than SelectedItems, so the button compares every row in the grid.
                for (int i = 0; i < ImageGridXaml.Items.Count; i++)
                {
                    noImages = 0;
                    PhotoCollection pc = (PhotoCollection)ImageGridXaml.Items[i];
                    for (int j = 0; j < pc.Count; j++)
                    {
                        Photo p = pc[j];
                        if (IsSelectedColumn(p))
                        {
                            photoObjectToSave.Add(p);
                            noImages++;
                        }
                    }
                }
            }
            // A count of 1 is passed on as 4. For example, choosing "Edge" with one row gives
            // noImages 1, so 4 goes to ImageCompare together with the single photo.
            noImages = noImages == 1 ? 4 : noImages;
            // When ImageCompare_UpdateImages returns false, the compare window is not shown.
            if (imgCmpr.ImageCompare_UpdateImages(photoObjectToSave, noImages))
            {
                imgCmpr.Show();
            }
            else
            {
                MessageBox.Show("Some thing went wrong, Please select the images before compare");
            }
            
        }

        private void Save_Click(object sender, RoutedEventArgs e)
        {
            // Exactly one row is required, because the save uses that row's XML list.
            if(ImageGridXaml.SelectedItems.Count != 1)
            {
                MessageBox.Show("Select any one row for the saving configuration");
                return;
            }
            // The target is the scenario currently open in the ChromatixMain instance, and its
            // FSPath is read here.
            ChromatixFramework.ChromatixProject.ProjectScenario projScenario = ChromatixMain.Instance.GetCurrentProjectScenario();
            String chromatixFile = projScenario.FSPath;

            PhotoCollection pc = (PhotoCollection)ImageGridXaml.SelectedItem;
            List<String> autotune_xml_files = new List<string>();
            // Each name in the row's XML list is taken as relative to databasePath.
            foreach (String p in pc.GetXMLList)
            {
                autotune_xml_files.Add(Path.Combine(databasePath, p));
            }

            ErrorList errorList = new ErrorList();

            foreach (String filePath in autotune_xml_files)
            {
                // Missing files are skipped and add no error entry.
                if (File.Exists(filePath))
                {
                    bool loadedData = false;

                    // LoadXMLData is called for every parameter set's selector, without stopping
                    // at the first success. The file counts as loaded if any call returns true.
                    foreach (ParameterSet param_set in projScenario.ParameterScenario)
                    {
                        if (projScenario.ParameterScenario.LoadXMLData(param_set.Selector, filePath, errorList, false))
                        {
                            loadedData = true;
                        }
                    }
                    // Only a file that no parameter set accepted gets a fatal entry.
                    if (!loadedData)
                    {
                        errorList.Add(filePath, ErrorEntry.ErrorType.Fatal, "Failed to load", "XML file does not match any existing modules.");
                    }
                }
            }
            // The collected errors are shown in place of the completion message.
            if (errorList.Count > 0)
                MessageBox.Show("Autotune Save finished with errors:\n" + string.Join("\n", errorList));
            else
                MessageBox.Show("Autotune Save Completed ... ");
        }

        private void Remove_Click(object sender, RoutedEventArgs e)
        {
            
            // Copies the selection into its own list before anything is removed, so reading the
            // selection and removing rows are separate steps.
            List<PhotoCollection> PhotoGridResultRemove = new List<PhotoCollection>(); //Get the tagged photo according their default sorting
            PhotoCollection tag = new PhotoCollection();

            // With nothing selected, a message is shown and no row is touched.
            if (ImageGridXaml.SelectedItems.Count > 0)
            {
                for (int i = 0; i < ImageGridXaml.SelectedItems.Count; i++)
                {
                    tag = (PhotoCollection)ImageGridXaml.SelectedItems[i];
                    
                    PhotoGridResultRemove.Insert(i, tag);
                }
            }
            else
            {
                MessageBox.Show("Select any row/rows for removing");
                return;
            }

            // Removes each copied row from MyImageGrid by reference.
            for (int i = 0; i < PhotoGridResultRemove.Count; i++)
            {
                MyImageGrid.Remove(PhotoGridResultRemove[i]);
            }
        }

    }
}
