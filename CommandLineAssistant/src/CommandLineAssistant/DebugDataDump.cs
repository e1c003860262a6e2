/*
 * Builds the command line for a debug data dump run from choices made in a WPF control. The mode
 * combo box chooses between one JPEG file and a folder of images. Its selection handler enables
 * the matching input box and button and records the choice in IsModeMultiImage, which later
 * decides which box is validated and which switch is emitted. Browse buttons fill the text boxes
 * through file and folder dialogs. Generate validates the inputs, stores the assembled string in
 * CommandLineArgs and raises CommandLineArgsGenerated so a listener can read it.
 */
using ChromatixExtension;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace CommandLineAssistant
{
    /// <summary>
    /// Interaction logic for DebugDataDump.xaml
    /// </summary>
    public partial class DebugDataDump : UserControl, ICommandLineAssistant
    {
        /// <summary>
        /// These are the display strings for the mode combo box, and mode_SelectionChanged compares
        /// the selected item against these same constants, so changing a label here changes both
        /// the list and the match.
        /// </summary>
        private const string SingleImageMode = "Single image";
        private const string MultiImageMode = "Multiple images";

        /// <summary>
        /// These values are shown in the format combo box and are passed unchanged after -format in
        /// the generated command.
        /// </summary>
        private const string TextFormat = "txt";
        private const string MtdFormat = "mtd";

        public DebugDataDump()
        {
            InitializeComponent();
            // DataContext is set to the control itself so that XAML bindings resolve against its
            // properties.
            DataContext = this;

            // The items are put in place before the indexes below select them.
            mode.ItemsSource = Modes;
            format.ItemsSource = Format;

            //by default, multi image mode is selected. So update the UI accordingly.
            mode.SelectedIndex = 1;
            // Index 0 makes txt the default format.
            format.SelectedIndex = 0;
        }

        /// <summary>
        /// Holds the last command that was generated; it stays unchanged when validation fails.
        /// </summary>
        public string CommandLineArgs
        {
            get;
            private set;
        }

        /// <summary>
        /// Raised after CommandLineArgs is set, with null passed as the event args.
        /// </summary>
        public event EventHandler CommandLineArgsGenerated;

        /// <summary>
        /// Each read builds a new list, and the constructor reads it once for ItemsSource.
        /// </summary>
        private List<string> Modes
        {
            get
            {
                return new List<string>() { SingleImageMode, MultiImageMode };
            }
        }

        private List<string> Format
        {
            get
            {
                return new List<string>() { TextFormat, MtdFormat };
            }
        }

        /// <summary>
        /// Starts false and is written only by mode_SelectionChanged, while buttonGenerate_Click
        /// and GenerateCommandLineArgs both read it, so single-image handling applies until a
        /// selection event sets it to true.
        /// </summary>
        private bool IsModeMultiImage { get; set; }

        private void mode_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // A cleared selection (index -1), or an item matching neither constant, leaves the
            // enabled states and IsModeMultiImage as they were.
            if (mode.SelectedIndex >= 0)
            {
                string selectedMode = mode.SelectedItem as string;

                if (SingleImageMode == selectedMode)
                {
                    //enable the JPEG input UI components only.
                    textBoxJPEG.IsEnabled = true;
                    buttonJPEG.IsEnabled = true;

                    //disable the InputFolder UI components
                    textBoxInputFolder.IsEnabled = false;
                    buttonInputFolder.IsEnabled = false;

                    IsModeMultiImage = false;
                }
                else if (MultiImageMode == selectedMode)
                {
                    //disable the JPEG input UI components.
                    textBoxJPEG.IsEnabled = false;
                    buttonJPEG.IsEnabled = false;

                    //enable the InputFolder UI components
                    textBoxInputFolder.IsEnabled = true;
                    buttonInputFolder.IsEnabled = true;

                    IsModeMultiImage = true;
                }
            }
        }

        private void buttonJPEG_Click(object sender, RoutedEventArgs e)
        {
            string jpegInput = CreateImageOpenFileDialog();
            // CreateImageOpenFileDialog returns null on cancel, so the existing text is kept.
            if (null != jpegInput)
            {
                textBoxJPEG.Text = jpegInput;
            }
        }

        private void buttonInputFolder_Click(object sender, RoutedEventArgs e)
        {
            RalnoZa.FolderBrowser folderBrowser = new RalnoZa.FolderBrowser();
            folderBrowser.Title = "Select the folder containing the images";
            // The text box is updated only when the folder dialog reports success.
            if (folderBrowser.ShowDialog())
            {
                textBoxInputFolder.Text = folderBrowser.Directory;
            }
        }

        private void buttonOutputFolder_Click(object sender, RoutedEventArgs e)
        {
            RalnoZa.FolderBrowser folderBrowser = new RalnoZa.FolderBrowser();
            folderBrowser.Title = "Select the output folder for the debug data dump";
            if (folderBrowser.ShowDialog())
            {
                textBoxOutput.Text = folderBrowser.Directory;
            }
        }

        private void buttonGenerate_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Validation follows the current mode: only the JPEG box is checked in single mode
                // and only the input folder box in multi mode, while the output folder is checked
                // in both.
                if (!IsModeMultiImage)
                {
                    // The JPEG check passes a label and the jpg extension, whereas the folder
                    // checks pass null for both.
                    TextBoxUserInputVerifier.Verify(new TextBoxArgs(textBoxJPEG.Text, "JPEG Image", "jpg", "Enter a valid location for the JPEG image"));
                }
                else
                {
                    TextBoxUserInputVerifier.Verify(new TextBoxArgs(textBoxInputFolder.Text, null, null, "Enter a valid location for the folder containing the images"));
                }

                TextBoxUserInputVerifier.Verify(new TextBoxArgs(textBoxOutput.Text, null, null, "Enter a valid location for the output folder"));


                // This is reached only when no Verify call threw, so CommandLineArgs and the event
                // change only after every check passes.
                GenerateCommandLineArgs();
            }
            catch (Exception ex)
            {
                // Any exception from validation or generation is shown in a message box instead of
                // leaving the handler.
                MessageBox.Show(ex.Message, ex.InnerException.Message);
            }
        }
        /// <summary>
        /// Returns the full path of the chosen image, or null when the dialog is cancelled.
        /// </summary>
        private string CreateImageOpenFileDialog()
        {
            string outputFileName = null;

            Microsoft.Win32.OpenFileDialog openFileDlg = new Microsoft.Win32.OpenFileDialog();
            openFileDlg.Multiselect = false;

            // Set filter for file extension
            openFileDlg.Filter = "Image files (*.jpg, *.jpeg)|*.jpg;*.jpeg";

            // Set the dialog title
            openFileDlg.Title = "Select the JPEG file containing metadata information";

            // Display the dialog and get the selected file name
            if (true == openFileDlg.ShowDialog())
            {
                // FileNames holds a single entry because Multiselect is off, and GetFullPath makes
                // it absolute.
                outputFileName = System.IO.Path.GetFullPath(openFileDlg.FileNames[0]);
                string extension = System.IO.Path.GetExtension(openFileDlg.FileNames[0]).ToLower();
                if (".jpg" == extension || ".jpeg" == extension)
                {
                    outputFileName = System.IO.Path.GetFullPath(openFileDlg.FileNames[0]);
                }
            }

            return outputFileName;
        }

        private void GenerateCommandLineArgs()
        {
            // This is null when no format is selected, and a null concatenates as an empty string
            // after -format.
            string format = this.format.SelectedItem as string;
            // Every path, including the executable path, goes through CheckForSpaces before being
            // joined into the command.
            string outputFolder = TextBoxUserInputVerifier.CheckForSpaces(textBoxOutput.Text);

            if (IsModeMultiImage)
            {
                string inputFolder = TextBoxUserInputVerifier.CheckForSpaces(textBoxInputFolder.Text);
                // In multi mode with txt selected, the result reads <exe> -DbgDataDump
                // -inputFolder <in> -outputFolder <out> -format txt, where each value is the
                // CheckForSpaces output and <exe> is the application folder joined with the
                // executable name.
                CommandLineArgs = TextBoxUserInputVerifier.CheckForSpaces(ChromatixFramework.ChromatixMain.GetAppPath() + "\\Chromatix.exe") + " -DbgDataDump -inputFolder " + inputFolder
                                                                                                  + " -outputFolder " + outputFolder
                                                                                                  + " -format " + format;
            }
            else
            {
                string jpegPath = TextBoxUserInputVerifier.CheckForSpaces(textBoxJPEG.Text);

                // Single mode replaces -inputFolder with -jpg followed by the JPEG path, and the
                // remaining switches keep the same order as in the multi branch.
                CommandLineArgs = TextBoxUserInputVerifier.CheckForSpaces(ChromatixFramework.ChromatixMain.GetAppPath() + "\\Chromatix.exe") + " -DbgDataDump -jpg " + jpegPath
                                                                       + " -outputFolder " + outputFolder
                                                                       + " -format " + format;

            }

            // Listeners receive null event args, so they must read the result from CommandLineArgs
            // on the sender.
            CommandLineArgsGenerated?.Invoke(this, null);
        }
    }
}
