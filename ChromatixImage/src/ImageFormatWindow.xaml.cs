/*
 * Dialog that edits the read settings of a YCbCr image: width, height, bit depth, MSB alignment,
 * chroma subsampling order and planar or semi-planar layout. The constructor fills the three
 * choice lists and, when an info object is given, preloads the controls from it. Pressing OK
 * writes the control values back into that same object, persists them and closes with a true
 * DialogResult. The caller therefore reads the edited values from the object it passed in, which
 * ImageData also returns.
 */
using System.Media;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Shell;

namespace RalnoZa
{
    public partial class ImageFormatWindow
    {
        public YCbCrImageReaderInfo ImageData { get { return m_ImageData; } }
        /// <summary>
        /// Shared with the caller and changed in place by OKButton_Click; when null, the controls
        /// keep their defaults and OK closes with false.
        /// </summary>
        private readonly YCbCrImageReaderInfo m_ImageData = null;
        public ImageFormatWindow(YCbCrImageReaderInfo info)
        {
            InitializeComponent();

            m_ImageData = info;

            // List items are the enum names as strings, so preselection and the parse on OK both
            // work by matching those names.
            ImagePixelLayoutFormat.Items.Add(YCbCrImageReaderInfo.LayoutFormat.Planar.ToString());
            ImagePixelLayoutFormat.Items.Add(YCbCrImageReaderInfo.LayoutFormat.Semi_Planar.ToString());

            ImageSubSample.Items.Add(ImageDataFormat.YCbCr444.ToString());
            ImageSubSample.Items.Add(ImageDataFormat.YCrCb444.ToString());
            ImageSubSample.Items.Add(ImageDataFormat.YCbCr422.ToString());
            ImageSubSample.Items.Add(ImageDataFormat.YCrCb422.ToString());
            ImageSubSample.Items.Add(ImageDataFormat.YCbCr420.ToString());
            ImageSubSample.Items.Add(ImageDataFormat.YCrCb420.ToString());

            // The first entry, 8, has index 0, which ImageBPP_SelectionChanged uses to tell 8-bit
            // apart from the deeper formats.
            ImageBPP.Items.Add(8);
            ImageBPP.Items.Add(10);
            ImageBPP.Items.Add(12);
            ImageBPP.Items.Add(14);

            if (m_ImageData != null)
            {
                ImageWidth.Text = m_ImageData.Width.ToString();
                ImageHeight.Text = m_ImageData.Height.ToString();
                // Items are boxed ints, so the selection matches only when Bpp is exactly 8, 10,
                // 12 or 14.
                ImageBPP.SelectedValue = m_ImageData.Bpp;
                ImagePixelLayoutFormat.SelectedItem = m_ImageData.PixelLayoutFormat.ToString();

                ImageSubSample.SelectedItem = m_ImageData.Format.ToString();
                ImageMSBAligned.IsChecked = m_ImageData.MSBAligned;
            }
        }

        /// <summary>
        /// Rejects any typed text that is not an integer and beeps, so the numeric boxes take
        /// digits only.
        /// </summary>
        private void TextBox_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            int val;
            if (!int.TryParse(e.Text, out val))
            {
                e.Handled = true;
                SystemSounds.Asterisk.Play();
            }
        }

        private void OKButton_Click(object sender, RoutedEventArgs e)
        {
            if (m_ImageData == null)
            {
                DialogResult = false;
                return;
            }

            // TryParse writes 0 to val when the text does not parse, so the preset value is
            // replaced in that case, for example an empty box stores 0.
            int val = m_ImageData.Height;
            int.TryParse(ImageHeight.Text, out val);
            m_ImageData.Height = val;

            val = m_ImageData.Width;
            int.TryParse(ImageWidth.Text, out val);
            m_ImageData.Width = val;

            m_ImageData.Bpp = System.Convert.ToInt32(ImageBPP.SelectedValue);
            m_ImageData.MSBAligned = ImageMSBAligned.IsChecked == true ? true : false;

            ImageDataFormat format = m_ImageData.Format;
            // Same pattern as above: on a failed parse, Enum.TryParse leaves format at the enum
            // default value.
            System.Enum.TryParse<ImageDataFormat>(ImageSubSample.SelectedValue as string, out format);
            m_ImageData.Format = format;

            YCbCrImageReaderInfo.LayoutFormat layout = m_ImageData.PixelLayoutFormat;
            System.Enum.TryParse<YCbCrImageReaderInfo.LayoutFormat>(ImagePixelLayoutFormat.SelectedValue as string, out layout);
            m_ImageData.PixelLayoutFormat = layout;

            // The object's own registry save runs first, then the layout format is also written to
            // Settings under the YCbCrImageInfo group.
            m_ImageData.SaveToRegistry();

            Settings.Instance.SetValue<YCbCrImageReaderInfo.LayoutFormat>(null, null, null, "YCbCrImageInfo", "LayoutFormat", m_ImageData.PixelLayoutFormat);

            DialogResult = true;
        }

        private void MainGrid_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            // Window height follows the grid, adding the caption height and a 5-pixel margin.
            Height = MainGrid.ActualHeight + WindowChrome.GetWindowChrome(this).CaptionHeight + 5;
        }

        private void ImageBPP_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // MSB alignment is offered only for 10, 12 or 14 bits; at 8 bits it is cleared so OK
            // stores false.
            ImageMSBAligned.IsEnabled = ImageBPP.SelectedIndex > 0;

            if (!ImageMSBAligned.IsEnabled)
            {
                ImageMSBAligned.IsChecked = false;
            }
        }
    }
}
