/*
 * Options window that edits GlobalSettings directly: on load each control is filled from the
 * current settings, and each change handler writes its value straight back, so there is no
 * separate apply or cancel step. The attribute check boxes together build one flags value, the
 * placement selector chooses inline attributes, one check box turns file validation on or off, and
 * the path box sets the Parameter Parser executable whose version is then shown.
 */
using System.Windows;

using Microsoft.Win32;

using RalnoZa;

namespace ChromatixFramework
{
    /// <summary>
    /// Interaction logic for OptionsWindow.xaml
    /// </summary>
    public partial class OptionsWindow
    {
        public OptionsWindow()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Rebuilds the whole flags value from all nine check boxes instead of adjusting only the
        /// one that changed, summing the mask of each checked box; with none checked the stored
        /// flags become 0.
        /// </summary>
        private void AttributeCheckBox_Changed(object sender, RoutedEventArgs e)
        {
            uint attributeFlags = 0;
            if (NotesCheckBox.IsChecked == true)
                attributeFlags += (uint)(ParameterData.AttributeBitmask.AdditionalNotes);
            if (BitDepthCheckBox.IsChecked == true)
                attributeFlags += (uint)(ParameterData.AttributeBitmask.BitDepth);
            if (ConversionCheckBox.IsChecked == true)
                attributeFlags += (uint)(ParameterData.AttributeBitmask.Conversion);
            if (DefaultCheckBox.IsChecked == true)
                attributeFlags += (uint)(ParameterData.AttributeBitmask.DefaultValue);
            if (DescriptionCheckBox.IsChecked == true)
                attributeFlags += (uint)(ParameterData.AttributeBitmask.Description);
            if (LengthCheckBox.IsChecked == true)
                attributeFlags += (uint)(ParameterData.AttributeBitmask.Length);
            if (RangeCheckBox.IsChecked == true)
                attributeFlags += (uint)(ParameterData.AttributeBitmask.Range);
            if (TypeCheckBox.IsChecked == true)
                attributeFlags += (uint)(ParameterData.AttributeBitmask.Type);
            if (LevelCheckBox.IsChecked == true)
                attributeFlags += (uint)(ParameterData.AttributeBitmask.TuningLevel);
            
            GlobalSettings.XMLAttributesFlags = attributeFlags;
        }
        
        /// <summary>
        /// Index 1 means attributes are placed inline; any other index, 0 included, stores false.
        /// </summary>
        private void XMLAttributes_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            GlobalSettings.XMLAttributesInline = XMLAttributesPlacement.SelectedIndex == 1;
        }

        /// <summary>
        /// Both settings are read into locals first, so that if setting a control raises its change
        /// handler and writes GlobalSettings, the remaining controls are still filled from the
        /// values held when the window loaded.
        /// </summary>
        private void QWindow_Loaded(object sender, RoutedEventArgs e)
        {
            bool inline = GlobalSettings.XMLAttributesInline;
            uint flags = GlobalSettings.XMLAttributesFlags;
            
            ValidateCheckBox.IsChecked = GlobalSettings.ValidateFiles;

            XMLAttributesPlacement.SelectedIndex = inline ? 1 : 0;
            NotesCheckBox.IsChecked = (ParameterData.ShowAttribute(flags, ParameterData.AttributeBitmask.AdditionalNotes));
            BitDepthCheckBox.IsChecked = (ParameterData.ShowAttribute(flags, ParameterData.AttributeBitmask.BitDepth));
            ConversionCheckBox.IsChecked = (ParameterData.ShowAttribute(flags, ParameterData.AttributeBitmask.Conversion));
            DefaultCheckBox.IsChecked = (ParameterData.ShowAttribute(flags, ParameterData.AttributeBitmask.DefaultValue));
            DescriptionCheckBox.IsChecked = (ParameterData.ShowAttribute(flags, ParameterData.AttributeBitmask.Description));
            LengthCheckBox.IsChecked = (ParameterData.ShowAttribute(flags, ParameterData.AttributeBitmask.Length));
            RangeCheckBox.IsChecked = (ParameterData.ShowAttribute(flags, ParameterData.AttributeBitmask.Range));
            TypeCheckBox.IsChecked = (ParameterData.ShowAttribute(flags, ParameterData.AttributeBitmask.Type));
            LevelCheckBox.IsChecked = (ParameterData.ShowAttribute(flags, ParameterData.AttributeBitmask.TuningLevel));
            
            textBoxParserPath.Text = GlobalSettings.ParameterParser;
        }

        /// <summary>
        /// The dialog opens in the folder of the current parser path, or in the system default when
        /// no path is set. Only a confirmed selection changes the text box. The warning reads
        /// GlobalSettings.ParameterParserVersion, so it reflects the chosen file only once
        /// textBoxParserPath_TextChanged has stored the new path.
        /// </summary>
        private void BrowseButton_Click(object sender, RoutedEventArgs e)
        {
            var parserPath = GlobalSettings.ParameterParser;
            var dlg = new OpenFileDialog
            {
                Title = "Please select the Parameter Parser executable file",
                InitialDirectory = !string.IsNullOrWhiteSpace(parserPath) ? System.IO.Path.GetDirectoryName(parserPath) : null,
                Filter = "Parameter Parser|*.exe|All Files(*.*)|*.*"
            };
            if (dlg.ShowDialog() == true)
            {
                textBoxParserPath.Text = dlg.FileName;
                if (string.IsNullOrWhiteSpace(GlobalSettings.ParameterParserVersion))
                {
                    Message.Show("Path is not a Parameter Parser executable file", "Invalid Parameter Parser", MessageButtonTypes.Ok, MessageType.Warning);
                }
            }
        }

        /// <summary>
        /// Stores each edit of the path, partial typing included, then reads the version back from
        /// GlobalSettings for the label.
        /// </summary>
        private void textBoxParserPath_TextChanged(object sender, System.Windows.Controls.TextChangedEventArgs e)
        {
            GlobalSettings.ParameterParser = textBoxParserPath.Text;
            labelParameterParserVersion.Content = GlobalSettings.ParameterParserVersion;
        }

        /// <summary>
        /// An unchecked or indeterminate box stores false.
        /// </summary>
        private void ValidateCheckBox_Changed(object sender, System.Windows.RoutedEventArgs e)
        {
            GlobalSettings.ValidateFiles = ValidateCheckBox.IsChecked == true;
        }
    }
}
