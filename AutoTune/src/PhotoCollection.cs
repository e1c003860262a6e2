/*
 * Holds Photo items in an observable list that raises change notifications, and fills it only
 * through UpdateImages, which rebuilds it from nativeData records and a database path.
 * Constructing with a directory or setting Path or Directory just stores the directory and empties
 * the list. ImageID, GetXMLPath and GetXMLList read the first photo, so they need a non-empty
 * collection.
 */
using AutoTune.Native.Interface;
using System.Collections.ObjectModel;
using System.IO;
using System.Collections.Generic;
using System.Windows.Controls;
using System.Windows;
using System.Security.Permissions;

namespace AutoTune
{
    public class PhotoCollection : ObservableCollection<Photo>
    {
        ListView _listView; 
        /// <summary>
        /// ListSelected writes this field; nothing in this class reads it.
        /// </summary>
        public bool isSelected;
        public PhotoCollection()
        {
            // Only this constructor creates the ListView; the directory constructors leave
            // _listView null.
            this._listView = new ListView();
        }
        /// <summary>
        /// Returns this same instance, not a copy, so edits through it raise the usual change
        /// notifications.
        /// </summary>
        public PhotoCollection GetList
        {
            get
            {
                return this;
            }
        }
        public bool ListSelected
        {
            set
            {
                this.isSelected = value;
            }
        }

        public string ImageID
        {
            get {
                // An empty collection makes Items[0] throw ArgumentOutOfRangeException.
                return this.Items[0].ImageID;
            }
        }
        public string GetXMLPath
        {
            get
            {
                return this.Items[0].GetXMLPath;
            }
        }
        public List<string> GetXMLList
        {
            get
            {
                return this.Items[0].GetXMLList;
            }
        }

        private DirectoryInfo _directory;
        public PhotoCollection(string path)
            : this(new DirectoryInfo(path))
        {
        }
        public PhotoCollection(DirectoryInfo directory)
        {
            _directory = directory;
            Update();
        }
        public string Path
        {
            get
            {
                return _directory.FullName;
            }
            set
            {
                _directory = new DirectoryInfo(value);
                Update();
            }
        }
        public void UpdateImages(List<nativeData> data, string databasePath)
        {
            // Clearing before validation means an empty databasePath leaves the list empty after
            // the message.
            this.Clear();
            try
            {
                // An empty path reaches the same handler as any DirectoryNotFoundException raised
                // while building a Photo.
                if (databasePath == "")
                {
                    throw new DirectoryNotFoundException();
                }
                
                foreach (nativeData nData in data)
                {
                    this.Add(new Photo(nData, databasePath));
                }
            }
            catch (DirectoryNotFoundException)
            {
                MessageBox.Show("No Such Database Directory!");
            }
        }

        public DirectoryInfo Directory
        {
            get
            {
                return _directory;
            }
            set
            {
                _directory = value;
                Update();
            }
        }

        private void Update()
        {
            this.Clear();
        }
    }
}
