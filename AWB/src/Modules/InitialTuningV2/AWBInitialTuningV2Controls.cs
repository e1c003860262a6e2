using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using ChromatixExtension.Modules.AutoTune;

namespace ChromatixExtension.Modules.InitialTuningV2
{
    /// <summary>
    /// The controls of one SG chart row (image path box, open and metadata buttons, sanity mark,
    /// post simulation check box) and the paths chosen through them.
    /// </summary>
    public class AWBInitialTuningV2Controls
    {
        public TextBox ImageTextBox { get; set; }
        public Button OpenButton { get; set; }
        public Button MetadataButton { get; set; }
        public AWBAutoTuneInputSanity SanityCheck { get; set; }
        public CheckBox PostSimulationCheckBox { get; set; }
        public string Description { get; set; }
        public string ImageFilePath { get; set; }
        public string MetadataFilePath { get; set; }
    }

    /// <summary>
    /// Keeps the chart rows in the order they were added (the order of Constants.SGCharts) and
    /// finds the row a control belongs to.
    /// </summary>
    public class AWBInitialTuningV2ControlsAssistant
    {
        public List<AWBInitialTuningV2Controls> Controls { get; } = new List<AWBInitialTuningV2Controls>();

        public void Add(TextBox imageTextBox, Button openButton, Button metadataButton, AWBAutoTuneInputSanity sanityCheck, CheckBox postSimulationCheckBox, string description)
        {
            Controls.Add(new AWBInitialTuningV2Controls
            {
                ImageTextBox = imageTextBox,
                OpenButton = openButton,
                MetadataButton = metadataButton,
                SanityCheck = sanityCheck,
                PostSimulationCheckBox = postSimulationCheckBox,
                Description = description
            });
        }

        /// <summary>
        /// The row holding control: its image text box, or its open button (its metadata button
        /// when metadata is set). Null when no row holds it.
        /// </summary>
        public AWBInitialTuningV2Controls GetAWBInitialTuningV2Control(Control control, bool metadata = false)
        {
            return Controls.FirstOrDefault(x => x.ImageTextBox == control || (metadata ? x.MetadataButton : x.OpenButton) == control);
        }

        public List<string> ImageFilePaths { get { return Controls.Select(x => x.ImageFilePath).ToList(); } }
        public List<string> MetadataFilePaths { get { return Controls.Select(x => x.MetadataFilePath).ToList(); } }
        public List<string> Descriptions { get { return Controls.Select(x => x.Description).ToList(); } }
    }
}
