using System.IO;
using System.Windows.Controls;
using System.Windows.Media;

namespace ChromatixExtension.Modules.AutoTune
{
    /// <summary>
    /// Shows whether a chart image input is usable: a RAW image that exists. The mark turns green
    /// when it is; the tooltip tells what is wrong otherwise.
    /// </summary>
    public class AECAutoTuneInputSanity : UserControl
    {
        private readonly TextBlock m_Mark = new TextBlock { Text = "\u25CF", FontSize = 14 };
        private string m_ImageFilePath;

        public AECAutoTuneInputSanity()
        {
            Content = m_Mark;
            Update();
        }

        public string ImageFilePath
        {
            get { return m_ImageFilePath; }
            set { m_ImageFilePath = value; Update(); }
        }

        private void Update()
        {
            string problem = null;
            if (string.IsNullOrWhiteSpace(m_ImageFilePath) || !File.Exists(m_ImageFilePath))
            {
                problem = "Image file is not specified or does not exist";
            }
            else if (!m_ImageFilePath.ToLower().EndsWith(".raw"))
            {
                problem = "Only RAW images can be specified as input";
            }
            m_Mark.Foreground = problem == null ? Brushes.Green : Brushes.Red;
            ToolTip = problem ?? "Input is valid";
        }
    }
}
