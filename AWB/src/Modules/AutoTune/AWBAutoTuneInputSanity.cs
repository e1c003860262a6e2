using System.IO;
using System.Windows.Controls;
using System.Windows.Media;

namespace ChromatixExtension.Modules.AutoTune
{
    /// <summary>
    /// Shows whether the inputs of one chart are usable: a RAW image and a metadata file that both
    /// exist. The mark turns green when both are there; the tooltip tells what is missing.
    /// </summary>
    public class AWBAutoTuneInputSanity : UserControl
    {
        private readonly TextBlock m_Mark = new TextBlock { Text = "\u25CF", FontSize = 14 };
        private string m_ImageFilePath;
        private string m_MetadataFilePath;
        private int m_DefaultCCT;

        public AWBAutoTuneInputSanity()
        {
            Content = m_Mark;
            Update();
        }

        public string ImageFilePath
        {
            get { return m_ImageFilePath; }
            set { m_ImageFilePath = value; Update(); }
        }

        public string MetadataFilePath
        {
            get { return m_MetadataFilePath; }
            set { m_MetadataFilePath = value; Update(); }
        }

        /// <summary>
        /// Colour temperature the chart is lit with, shown in the tooltip.
        /// </summary>
        public int DefaultCCT
        {
            get { return m_DefaultCCT; }
            set { m_DefaultCCT = value; Update(); }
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
            else if (string.IsNullOrWhiteSpace(m_MetadataFilePath) || !File.Exists(m_MetadataFilePath))
            {
                problem = "Metadata file is not specified or does not exist";
            }

            m_Mark.Foreground = problem == null ? Brushes.Green : Brushes.Red;
            ToolTip = (problem ?? "Inputs are valid") + (m_DefaultCCT > 0 ? string.Format(" (default CCT {0} K)", m_DefaultCCT) : string.Empty);
        }
    }
}
