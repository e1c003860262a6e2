/*
 * Holds the bindable state for choosing a set of image files: a description, an observable
 * FilesList, a selected index and five commands. The constructor creates each command with a
 * reference to this object and fills FilesList from the given files. DataIndex raises
 * PropertyChanged and notifies RemoveSelected only when the value really changes. GetSortedFiles
 * turns the list into an ordinal-sorted array of existing files, and can expand each "_0" file
 * into its numbered frame series.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows;
using DataModel.Extensions;

namespace DataViewModel.Controls
{
    public sealed class MCCControllVM : INotifyPropertyChanged
    {
        public string Description { get; }

        public bool Success { get; internal set; }

        public int DataIndex
        {
            get { return m_dataIndex; }
            set
            {
                // Setting the same index again raises no event and leaves RemoveSelected
                // untouched.
                if (value != m_dataIndex)
                {
                    m_dataIndex = value;

                    OnPropertyChanged(nameof(DataIndex));
                    RemoveSelected.OnCanExecuteChanged();
                }
            }
        }

        #region * Commands

        public IDisposable Disposer { get; }

        public AddCommand Add { get; }
        public RemoveSelectedCommand RemoveSelected { get; }
        public RemoveAllCommand RemoveAll { get; }

        public CancleCommand Cancle { get; }
        public SubmitCommand Submit { get; }

        #endregion

        public ObservableCollection<FileInfo> FilesList { get; } = new ObservableCollection<FileInfo>();

        /// <summary>
        /// Starts at -1, the index value that means no row is selected.
        /// </summary>
        private int m_dataIndex = -1;

        #region * Constructors

        public MCCControllVM(IDisposable disposer, IEnumerable<FileInfo> files, string description)
        {
            Description = description;
            Disposer = disposer;

            // The file dialog filter limits choices to .jpg and .yuv files.
            Add = new AddCommand(this, description, "Images(*.jpg;*.yuv)|*.jpg;*.yuv");
            RemoveSelected = new RemoveSelectedCommand(this);
            RemoveAll = new RemoveAllCommand(this);

            Cancle = new CancleCommand(this);
            Submit = new SubmitCommand(this);

            // A null sequence leaves FilesList empty, and RemoveAll is not notified.
            if (files != null)
            {
                foreach (var f in files)
                { FilesList.Add(f); }

                RemoveAll.OnCanExecuteChanged();
            }
        }

        #endregion

        #region * Implement INotifyPropertyChanged

        public event PropertyChangedEventHandler PropertyChanged;
        private void OnPropertyChanged(string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
        
        #endregion

        #region * Methods

        // all files must be exists
        public FileInfo[] GetSortedFiles(bool collectFrames)
        {
            // Sorting a copy leaves the order of FilesList unchanged.
            var sortedFiles = new List<FileInfo>(FilesList);
            sortedFiles.Sort((f1, f2) => String.Compare(f1.FullName, f2.FullName, StringComparison.Ordinal));
            var existFileDict = new Dictionary<string, string>();
            var result = new List<FileInfo>();
            foreach (var info in sortedFiles)
            {
                // Files that no longer exist on disk are dropped from the result.
                if (!File.Exists(info.FullName)) continue;

                string filePath = info.FullName;
                string ext = info.Extension;
                // Full path without its extension, e.g. "C:\a\img_0.jpg" gives "C:\a\img_0".
                string fileName = info.FullName.Remove(info.FullName.Length - ext.Length);
                if (collectFrames && fileName.EndsWith("_0"))
                {
                    // Strips the trailing "0", leaving "C:\a\img_", then probes img_0.jpg,
                    // img_1.jpg and so on until the first index that does not exist.
                    fileName = fileName.Remove(fileName.Length - 1);
                    for (int i = 0; i < int.MaxValue; i++)
                    {
                        filePath = string.Format("{0}{1}{2}", fileName, i, info.Extension);
                        if (File.Exists(filePath))
                        {
                            // The path-keyed dictionary stops a frame that was already collected
                            // from being added again when it also appears in FilesList.
                            if (!existFileDict.ContainsKey(filePath))
                            {
                                existFileDict.Add(filePath, filePath);
                                result.Add(new FileInfo(filePath));
                            }
                        }
                        else { break; }
                    }
                }
                else if (!existFileDict.ContainsKey(filePath))
                {
                    existFileDict.Add(filePath, filePath);
                    result.Add(new FileInfo(filePath));
                }
            }

            // Frames keep the order in which they were found within the sorted list.
            return result.ToArray();
        }

        #endregion
    }
}
