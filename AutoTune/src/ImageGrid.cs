/*
 * Observable list of image rows, so bindings see adds and removes, plus an optional source
 * directory. Setting Path or Directory stores the folder and then clears every row. Path reads
 * through _directory, so it needs one of the two setters called first.
 */
using System.Collections.ObjectModel;
using System.IO;

namespace AutoTune
{
    public class ImageGrid : ObservableCollection<PhotoCollection>
    {
        private DirectoryInfo _directory;

        public ImageGrid()
        {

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

            Clear();
        }

    }
}
