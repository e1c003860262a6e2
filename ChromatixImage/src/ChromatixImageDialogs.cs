using Microsoft.Win32;
using System.IO;

namespace RalnoZa
{
    /// <summary>
    /// The dialogs the image loader and saver show. Kept apart from ChromatixImage so that
    /// loading without dialogs needs no WPF assembly.
    /// </summary>
    internal static class ChromatixImageDialogs
    {
        /// <summary>
        /// The file picked in an open dialog offering the kinds in format; null when cancelled.
        /// </summary>
        internal static string OpenImageFile(string title, ImageFileFormat format)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Title = title ?? string.Empty;
            dialog.Filter = ChromatixImage.GetImageFormatFilters(format);
            return dialog.ShowDialog() == true ? dialog.FileName : null;
        }

        /// <summary>
        /// The file picked in a save dialog offering the kinds in format; null when cancelled.
        /// </summary>
        internal static string SaveImageFile(string fileName, ImageFileFormat format)
        {
            SaveFileDialog dialog = new SaveFileDialog();
            dialog.Filter = ChromatixImage.GetImageFormatFilters(format);
            dialog.OverwritePrompt = true;
            if (!string.IsNullOrEmpty(fileName))
            {
                dialog.InitialDirectory = Path.GetDirectoryName(fileName);
                dialog.FileName = Path.GetFileNameWithoutExtension(fileName);
            }
            return dialog.ShowDialog() == true ? dialog.FileName : null;
        }

        /// <summary>
        /// The sensor layout confirmed in the sensor data dialog (starting from sensor, or from
        /// the saved settings); null when cancelled.
        /// </summary>
        internal static SensorData AskSensorData(SensorData sensor)
        {
            SensorDataWindow window = new SensorDataWindow(sensor);
            return window.ShowDialog() == true ? window.Data : null;
        }

        /// <summary>
        /// Lets the user edit a YUV layout in the image format dialog; false when cancelled.
        /// </summary>
        internal static bool AskYuvLayout(YCbCrImageReaderInfo info)
        {
            ImageFormatWindow window = new ImageFormatWindow(info);
            return window.ShowDialog() == true;
        }

        /// <summary>
        /// The packing chosen for a raw file (the sensor's or unpacked); null when cancelled.
        /// </summary>
        internal static PackFormat? AskRawPack(PackFormat pack)
        {
            SaveRawFormat window = new SaveRawFormat(pack);
            return window.ShowDialog() == true ? window.Format : (PackFormat?)null;
        }
    }
}
