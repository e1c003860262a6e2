/*
 * Wraps one image record from the native layer. It resolves the image and XML paths against a
 * database folder, loads the bitmap, copies the delta XML names, and keeps four quality metrics
 * both as floats and as short labels. Node is the record's identifier and ImageID is its text
 * form. Clone makes a shallow copy, so a clone shares the delta XML list and the bitmap with the
 * original.
 */
using System;
using System.Windows.Media.Imaging;
using System.Collections.Generic;
using System.Windows.Media;
using System.Reflection;
using System.Diagnostics;
using System.Windows;

using AutoTune.Native.Interface;

/* class to define the images which are to be displayed */

namespace AutoTune
{
    public class Photo : ICloneable
    {
        private string _path;
        private string _xmlPath;
        /// <summary>
        /// This field is public and GetXMLList returns this same list, so changes made through
        /// either show up on the Photo.
        /// </summary>
        public List<string> _deltaXmls; // delta xmls generated during data generation will be stored here
        private Uri _source;
        private System.Windows.Media.Brush _brush;
        private BitmapFrame _image;
        private float _edgeMTF;
        private float _HighContrastMTF;
        private float _LowContrastMTF;
        private float _Noise;
        public long _node;

        private string _edgeMTF_str;
        private string _HighContrastMTF_str;
        private string _LowContrastMTF_str;
        private string _Noise_str;
        private string typeOfImage;

        public string Source
        {
            get
            {
                return _path;
            }
        }

        public BitmapFrame Image
        {
            get
            {
                return _image;
            }

            set
            {
                _image = value;
            }
        }

        public Brush MyImageColor
        {
            get
            {
                return _brush;
            }
        }

        public long Node
        {
            get
            {
                return _node;
            }
            set
            {
                _node = value;
            }
        }

        public string edge
        {
            get
            {
                return _edgeMTF_str;
            }

        }

        public string HighContrastMTF
        {
            get
            {
                return _HighContrastMTF_str;
            }
        }

        public string LowContrastMTF
        {
            get
            {
                return _LowContrastMTF_str;
            }
        }

        public string Noise
        {
            get
            {
                return _Noise_str;
            }
        }

        public string ImageID
        {
            get
            {
                return _node.ToString();
            }
        }

        public string GetXMLPath
        {
            get
            {
                return _xmlPath;
            }
        }

        public List<string> GetXMLList
        {
            get
            {
                return _deltaXmls;
            }
        }

        /// <summary>
        /// Collects every static Brushes property by reflection and picks one at random. Next(1,
        /// Length) starts at 1 and has an exclusive upper bound, so the first property is never
        /// chosen.
        /// </summary>
        private Brush RandomBrush()
        {
            PropertyInfo[] properties = typeof(Brushes).GetProperties();
            Brush[] brushes = new Brush[properties.Length];

            for (var i = 0; i < properties.Length; i++)
            {
                brushes[i] = (Brush)properties[i].GetValue(null, null);
            }

            var randomGen = new Random(DateTime.Now.Millisecond);
            return brushes[randomGen.Next(1, brushes.Length)];
        }

        /// <summary>
        /// The image path uses Path.Combine, which returns _imgPath alone if it is rooted. The XML
        /// path is plain concatenation, so _data._xmlPath needs a leading separator unless
        /// databasePath ends with one.
        /// </summary>
        public Photo(nativeData _data, string databasePath)
        {
            string imagePath = System.IO.Path.Combine(databasePath, _data._imgPath);
            _path = imagePath;
            string xmlPath = databasePath + _data._xmlPath;
            _xmlPath = xmlPath;

            foreach (string patchName in _data._patches)
            {
                Debug.WriteLine(String.Format("patch name {0} ", patchName));
            }

            _deltaXmls = new List<string>();
            _deltaXmls.Clear();
            foreach (string xmlName in _data._deltaXmls)
            {
                Debug.WriteLine(String.Format("xml name {0} ", xmlName));
                _deltaXmls.Add(xmlName);
            }

            foreach (string xmlName in _deltaXmls)
            {
                Debug.WriteLine(String.Format("xml name {0} ", xmlName));
            }

            // The Uri needs an absolute path; a relative one throws UriFormatException before the
            // bitmap load.
            _source = new Uri(imagePath);

            try
            {
                // Only a missing file is caught: the user gets a message and _image stays null.
                this._image = BitmapFrame.Create(_source);
            }
            catch (System.IO.FileNotFoundException)
            {
                //Failed to find the image
                MessageBox.Show("Data base files not present!");
            }

            this._edgeMTF = (float)_data.edgeMTF;
            this._HighContrastMTF = (float)_data.HighContrastMTF;
            this._LowContrastMTF = (float)_data.LowContrastMTF;
            this._Noise = (float)_data.Noise;

            this._node = _data.node;

            // {0:0.00} rounds to two places using the current culture; for example, 0.456 becomes
            // "E:0.46".
            this._edgeMTF_str = "E:" + String.Format("{0:0.00}", _edgeMTF);
            this._HighContrastMTF_str = "H:" + String.Format("{0:0.00}", _HighContrastMTF);
            this._LowContrastMTF_str = "L:" + String.Format("{0:0.00}", _LowContrastMTF);
            this._Noise_str = "N:" + String.Format("{0:0.00}", _Noise);

            this._brush = Brushes.Gray;
        }

        /// <summary>
        /// MemberwiseClone copies field values, so the clone shares _deltaXmls, the bitmap, the
        /// brush and the Uri with this object, while numbers are copied.
        /// </summary>
        public object Clone()
        {
            return this.MemberwiseClone();
        }

        /// <summary>
        /// Points the photo at a new file and loads it at once; unlike the constructor, this does
        /// not catch a load failure.
        /// </summary>
        public void UpdatePhotoPath(string path)
        {
            this._path = path;
            this._source = new Uri(path);
            this._image = BitmapFrame.Create(_source);
        }

        public void SetImageType(string _str)
        {
            typeOfImage = _str;
        }

        public string GetImageType()
        {
            return typeOfImage;
        }

        public override String ToString()
        {
            return this._source.ToString();
        }

    }
}
