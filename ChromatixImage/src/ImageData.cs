/*
 * Holds an image's width, height, bits per pixel and pixel format, and raises PropertyChanged
 * whenever a property setter runs, so bound views see each edit. The constructor fills in a
 * remembered format and size from the Settings store for certain format values or a zero
 * dimension. SaveToRegistry writes the current values back under the same group names, so a later
 * construction can pick them up again.
 */
using System;
using System.ComponentModel;

namespace RalnoZa
{
    public class ImageData : INotifyPropertyChanged
    {
        /// <summary>
        /// Format is tested by its numeric value: 11 to 22 use the "YUVImageData" settings group, 5
        /// to 9 use "RGBImageData", and any other value keeps the arguments exactly as given.
        /// </summary>
        public ImageData(ImageDataFormat format, int bpp, int width, int height)
        {
            m_width = width;
            m_height = height;
            m_format = format;
            m_bpp = bpp;
            if (((uint)format >= 11) && ((uint)format <= 22))
            {
                // Only values 11 and 12 are replaced, by the stored format name that Enum.TryParse
                // writes straight into m_format; for example, a stored "YUV420NV12" string parses
                // back to that member.
                if (((uint)format == 12) || ((uint)format == 11))
                {
                    String saveImageFormat = Settings.Instance.GetValue<String>(null, null, null, "YUVImageData", "Format", ImageDataFormat.YUV420NV12.ToString());
                    m_format = ImageDataFormat.YUV420NV12;
                    Enum.TryParse(saveImageFormat, out m_format);
                }
                // If either dimension is zero, both come from settings and default to 0 when
                // nothing was saved, so a 0×480 request loads the stored width and height
                // together.
                if (m_width == 0 || m_height == 0)
                {
                    m_width = Settings.Instance.GetValue<int>(null, null, null, "YUVImageData", "Width", 0);
                    m_height = Settings.Instance.GetValue<int>(null, null, null, "YUVImageData", "Height", 0);
                }
            }
            else if (((uint)format >= 5) && ((uint)format <= 9))
            {
                // In the RGB range only value 5 is replaced by the stored format name.
                if (((uint)format == 5))
                {
                    String saveRGBImageFormat = Settings.Instance.GetValue<String>(null, null, null, "RGBImageData", "Format", ImageDataFormat.RGB888.ToString());
                    m_format = ImageDataFormat.RGB888;
                    Enum.TryParse(saveRGBImageFormat, out m_format);
                }
                if (m_width == 0 || m_height == 0)
                {
                    m_width = Settings.Instance.GetValue<int>(null, null, null, "RGBImageData", "Width", 0);
                    m_height = Settings.Instance.GetValue<int>(null, null, null, "RGBImageData", "Height", 0);
                }
            }
        }

        /// <summary>
        /// The setters notify even when the value is unchanged; the constructor assigns the fields
        /// directly, so no events fire during construction.
        /// </summary>
        public int Width
        {
            get { return m_width; }
            set
            {
                m_width = value;
                OnPropertyChanged("Width");
            }
        }

        public int Height
        {
            get { return m_height; }
            set
            {
                m_height = value;
                OnPropertyChanged("Height");
            }
        }

        public ImageDataFormat Format
        {
            get { return m_format; }
            set
            {
                m_format = value;
                OnPropertyChanged("Format");
            }
        }

        public int Bpp
        {
            get { return m_bpp; }
            set
            {
                m_bpp = value;
                OnPropertyChanged("Bpp");
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
        private int m_width;
        private int m_height;
        private int m_bpp;
        private ImageDataFormat m_format;

        /// <summary>
        /// Values 14 to 22 store format, size and Bpp under "YUVImageData"; value 6 alone stores
        /// format and size under "RGBImageData", without Bpp; any other format writes nothing.
        /// </summary>
        public void SaveToRegistry()
        {
            if (((uint)m_format >= 14) && ((uint)m_format <= 22))
            {
                Settings.Instance.SetValue<ImageDataFormat>(null, null, null, "YUVImageData", "Format", m_format);
                Settings.Instance.SetValue<int>(null, null, null, "YUVImageData", "Width", m_width);
                Settings.Instance.SetValue<int>(null, null, null, "YUVImageData", "Height", m_height);
                Settings.Instance.SetValue<int>(null, null, null, "YUVImageData", "Bpp", m_bpp);
            }
            else if (((uint)m_format == 6) && ((uint)m_format >= 5) && ((uint)m_format <= 9))
            {
                Settings.Instance.SetValue<ImageDataFormat>(null, null, null, "RGBImageData", "Format", m_format);
                Settings.Instance.SetValue<int>(null, null, null, "RGBImageData", "Width", m_width);
                Settings.Instance.SetValue<int>(null, null, null, "RGBImageData", "Height", m_height);

            }
        }
        private void OnPropertyChanged(string prop)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(prop));
        }
    }
}
