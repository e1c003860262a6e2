/*
 * Drives a dialog that exports a ParameterScenario to a destination directory as XML or C# files
 * on a BackgroundWorker, and logs progress in Output. The property getters and setters read and
 * write controls through Dispatcher.Invoke so Worker_DoWork can use them off the UI thread.
 * Settings are stored under "ParameterExportDialog": the output type at top level, and the
 * destination path and overwrite prompt under a sub-key named after the output type. m_loaded and
 * m_reading stop change handlers from saving until Window_Loaded has run, and while ReadSettings
 * is loading values. The dialog implements IProgress itself, so exporters report back through
 * UpdateProgress.
 */
using System;
using System.IO;
using System.Windows;
using System.Windows.Controls;

namespace RalnoZa
{
  public partial class ParameterExportDialog : RALNOZA.WPF.Controls.QWindow, IProgress
  {
    #region Constants

    /// <summary>
    /// SelectedIndex values of the XMLAttributes combo box. Index 0 matches neither constant, so
    /// AttributesInline and AttributesComments both read false for it.
    /// </summary>
    private const int ATTRIBUTES_COMMENTS = 1;
    private const int ATTRIBUTES_INLINE = 2;

    #endregion

    #region Constructor

    /// <summary>
    /// The tool string is used only by the C# export. The worker is wired once here and reused for
    /// every export, and it accepts cancellation so the Action button can stop a running export.
    /// </summary>
    public ParameterExportDialog(string tool)
    {
      InitializeComponent();
      m_overwriteCheck = new WPFUtilities();
      m_loaded = false;
      m_reading = false;
      m_tool = tool;

      m_worker = new System.ComponentModel.BackgroundWorker();
      m_worker.WorkerSupportsCancellation = true;
      m_worker.DoWork += Worker_DoWork;
      m_worker.ProgressChanged += Worker_ProgressChanged;
      m_worker.RunWorkerCompleted += Worker_RunWorkerCompleted;
    }

    #endregion

    #region Properties

    /// <summary>
    /// Invoke is synchronous, so the captured local is already set when the getter returns, even
    /// when called from the worker thread.
    /// </summary>
    public string DestinationPath
    {
      get
      {
        string path = "";
        Application.Current.Dispatcher.Invoke(new Action(() => { path = DestinationPathTextBox.Text; }));
        return path;
      }
      set { Application.Current.Dispatcher.Invoke(new Action(() => { DestinationPathTextBox.Text = value; })); }
    }

    /// <summary>
    /// Setting a scenario reruns CheckEnableExport, which only tests the destination directory.
    /// </summary>
    public ParameterScenario Scenario
    {
      get { return m_scenario; }
      set
      {
        m_scenario = value;
        CheckEnableExport();
      }
    }

    #region General Options

    #region XML Attributes

    public bool AttributesInline
    {
      get
      {
        bool val = false;
        Application.Current.Dispatcher.Invoke(new Action(() => { val = (XMLAttributes.SelectedIndex == ATTRIBUTES_INLINE); }));
        return val;
      }
    }

    public bool AttributesComments
    {
      get
      {
        bool val = false;
        Application.Current.Dispatcher.Invoke(new Action(() => { val = (XMLAttributes.SelectedIndex == ATTRIBUTES_COMMENTS); }));
        return val;
      }
    }

    #endregion

    #region Output Type

    public ParameterFileExporter.OutputType OutputType
    {
      get
      {
        ParameterFileExporter.OutputType type = ParameterFileExporter.OutputType.XML;
        // Casts the selected index straight to the enum, so the combo item order must match the
        // enum's numeric values.
        Application.Current.Dispatcher.Invoke(new Action(() => { type = (ParameterFileExporter.OutputType)OutputTypeComboBox.SelectedIndex; }));
        return type;
      }
      set { Application.Current.Dispatcher.Invoke(new Action(() => { OutputTypeComboBox.SelectedIndex = (int)value; })); }
    }

    #endregion

    #region Overwrite Prompt

    public bool OverwritePrompt
    {
      get
      {
        bool prompt = false;
        Application.Current.Dispatcher.Invoke(new Action(() => { prompt = OverwritePromptCheckBox.IsChecked.Value; }));
        return prompt;
      }
      // The checkbox is updated first, then the value is saved under the current output type's
      // sub-key. This happens only after Window_Loaded and outside ReadSettings, so loading a
      // stored value does not write it back.
      set
      {
        Application.Current.Dispatcher.Invoke(new Action(() => { OverwritePromptCheckBox.IsChecked = value; }));
        if (m_loaded && !m_reading)
        {
          Settings.Instance.SetValue(null, null, "ParameterExportDialog", OutputType.ToString(), "OverwritePrompt", OverwritePrompt);
        }
      }
    }

    #endregion

    #endregion

    #endregion

    #region Methods

    /// <summary>
    /// Returns current unchanged when the folder dialog is cancelled.
    /// </summary>
    private string SelectPath(string title, string current)
    {
      string selected = current;
      var browser = new FolderBrowser();
      browser.Title = title;
      browser.Directory = selected;
      if (browser.ShowDialog())
      {
        selected = browser.Directory;
      }
      return selected;
    }

    #region Destination Directory Methods

    /// <summary>
    /// Export is enabled only when the destination is an existing directory. Action is checked for
    /// null because text events can fire during InitializeComponent, before that named control is
    /// assigned.
    /// </summary>
    private void CheckEnableExport()
    {
      if (Action != null && DestinationPath != null)
      {
        try
        {
          // Verify the location.
          Action.IsEnabled = Directory.Exists(DestinationPath);
        }
        catch
        {
          // If we're here it's because the destination path contains invalid characters.
          Action.IsEnabled = false;
        }
      }
    }

    #endregion

    #region UpdateProgress

    /// <summary>
    /// Sets the bar and appends each message as its own line, all in one dispatcher call.
    /// </summary>
    public void UpdateProgress(string[] messages, int progress)
    {
      Application.Current.Dispatcher.Invoke(new Action(() =>
                                                       {
                                                         Progress.Value = progress;
                                                         foreach (string message in messages)
                                                         {
                                                           AppendText(message + "\n");
                                                         }
                                                       }));
    }

    public void UpdateProgress(string message, int progress)
    {
      UpdateProgress(new[] { message }, progress);
    }

    public void UpdateProgress(string message, IProgressMessageType type = IProgressMessageType.NONE)
    {
      Application.Current.Dispatcher.Invoke(new Action(() => AppendText(message + "\n")));
    }

    public void UpdateProgress(int progress)
    {
      Application.Current.Dispatcher.Invoke(new Action(() => { Progress.Value = progress; }));
    }

    #endregion

    #endregion

    #region UI

    #region Locking

    /// <summary>
    /// Locking disables the option controls but not Action, which becomes the Cancel button while
    /// the worker runs. The getter infers the lock state from the path text box alone.
    /// </summary>
    private bool UILocked
    {
      get { return (!DestinationPathTextBox.IsEnabled); }
      set
      {
        DestinationPathTextBox.IsEnabled = !value;
        DestinationPathSelect.IsEnabled = !value;
        OverwritePromptCheckBox.IsEnabled = !value;
        OutputTypeComboBox.IsEnabled = !value;
      }
    }

    #endregion

    #region Settings
    /// <summary>
    /// OutputType is read first because its name is the sub-key for DestinationPath and
    /// OverwritePrompt, so each output type keeps its own path and prompt. The current control
    /// values serve as defaults. m_reading stays true throughout, so the change handlers these
    /// setters trigger neither save nor re-read.
    /// </summary>
    private void ReadSettings()
    {
      m_reading = true;
      OutputType = Settings.Instance.GetValue<ParameterFileExporter.OutputType>(null, null, "ParameterExportDialog",null, "OutputType", ParameterFileExporter.OutputType.XML);
      DestinationPath = Settings.Instance.GetValue<string>(null, null, "ParameterExportDialog", OutputType.ToString(), "DestinationPath", DestinationPath);
      OverwritePrompt = Settings.Instance.GetValue<bool>(null, null, "ParameterExportDialog", OutputType.ToString(), "OverwritePrompt", OverwritePrompt);
      m_reading = false;
    }
    #endregion


    #region Status

    /// <summary>
    /// Add a line of ext to the status output.
    /// </summary>
    /// <param name="message">The message to append.</param>
    private void AppendText(string message)
    {
      Output.AddText(message, "White");
    }

    #endregion

    #region EventHandlers

    #region Window

    /// <summary>
    /// m_loaded is set before ReadSettings so that later user edits are saved, while changes raised
    /// during InitializeComponent are not.
    /// </summary>
    private void Window_Loaded(object sender, RoutedEventArgs e)
    {
      m_loaded = true;
      ReadSettings();
    }
    #endregion

    #region Other Controls

    ///////////////////////////////////
    //
    // Destination Path Controls
    //

    #region Destination Path Controls

    private void DestinationPathSelect_Click(object sender, RoutedEventArgs e)
    {
      DestinationPath = SelectPath("Select Destination File", DestinationPath);
    }

    /// <summary>
    /// Runs on every keystroke, so each edit both revalidates the path and is saved.
    /// </summary>
    private void DestinationPath_TextChanged(object sender, TextChangedEventArgs e)
    {
      CheckEnableExport();
      if (m_loaded && !m_reading)
      {
        // Save new user-entered destination path.
        Settings.Instance.SetValue(null, null, "ParameterExportDialog", OutputType.ToString(), "DestinationPath", DestinationPath);
      }
    }

    #endregion

    //////////////////////////////
    //
    // Output Type Controls
    // 

    #region Output Type Controls

    private void OutputType_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
      CheckEnableExport();
      // The XML attribute options apply only to XML output, so they are collapsed for other types.
      Visibility XMLAttributesVisibility = (OutputType == ParameterFileExporter.OutputType.XML) ? Visibility.Visible : Visibility.Collapsed;
      XMLAttributesLabel.Visibility = XMLAttributesVisibility;
      XMLAttributes.Visibility = XMLAttributesVisibility;

      // Switching type saves the choice, then loads that type's stored path and prompt. For
      // example, choosing CSHARP after XML replaces the path with the one last saved for CSHARP.
      if (m_loaded && !m_reading)
      {
        // Save new user-select Output Typel
        Settings.Instance.SetValue(null, null, "ParameterExportDialog", null, "OutputType", OutputType);
        // Read preferences based on Output Type
        ReadSettings();
      }
    }
    #endregion

    //////////////////////////
    // 
    // Other Options
    // 

    #region Overwrite Prompt

    private void OverwritePromptCheckBox_Click(object sender, RoutedEventArgs e)
    {
      // Reassigning the property its own value runs the setter, which saves the new checkbox
      // state.
      OverwritePrompt = OverwritePrompt;
    }
    #endregion

    #endregion

    #region Action Controls

    private void Action_Click(object sender, RoutedEventArgs e)
    {
      // A click while busy only requests cancellation. Worker_DoWork checks CancellationPending
      // between steps, and Worker_RunWorkerCompleted restores the Export label.
      if (m_worker.IsBusy)
      {
        m_worker.CancelAsync();
        Action.Content = "Canceling...";
      }
      else
      {
        UILocked = true;
        Action.Content = "Cancel";
        Output.Clear();

        AppendText("Exporting To: " + DestinationPath + "\n\n");
        m_worker.RunWorkerAsync();
      }
    }
    #endregion

    #region Worker

    /// <summary>
    /// Runs after DoWork ends, including after cancellation. An exception thrown in DoWork arrives
    /// here as e.Error.
    /// </summary>
    private void Worker_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
    {
      UILocked = false;
      Action.Content = "Export";
      if (e.Error != null)
      {
        AppendText("\n\nExport failed: " + e.Error.Message + "\n");
      }
    }

    /// <summary>
    /// Update the progress bar.
    /// </summary>
    /// <param name="sender">The object sending the event.</param>
    /// <param name="e">The ProgressChangedEventArgs.</param>
    private void Worker_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
    {
      // A negative percentage switches the bar to indeterminate and leaves Value unchanged.
      Progress.IsIndeterminate = (e.ProgressPercentage < 0);
      if (e.ProgressPercentage >= 0)
      {
        Progress.Value = e.ProgressPercentage;
      }
    }

    /// <summary>
    /// Write chromatix file on the worker thread.
    /// </summary>
    /// <param name="sender">The send of the event.</param>
    /// <param name="e">The DoWorkEventArgs.</param>
    private void Worker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
    {

      // Calculate the longest parameter name in the entire scenario.

      int maxNameLength = 0;
      if (!m_worker.CancellationPending && Scenario != null && Scenario.AllModulesCount > 0)
      {
        foreach (ParameterSet parameterSet in Scenario)
        {
          foreach (Parameter parameter in parameterSet.AllModules)
          {
            if (m_worker.CancellationPending) break;
            int fileNameSize = Path.GetFileName(parameter.ParameterFile.File).Length;
            if (maxNameLength == 0 || fileNameSize > maxNameLength)
              maxNameLength = fileNameSize;
          }
        }
      }

      // Cancellation is checked before and after the export step, not inside it.
      if (!m_worker.CancellationPending)
      {
        switch (OutputType)
        {
          case ParameterFileExporter.OutputType.XML:

            // Concantenate output flags.
            uint overrideMaxNameLength = (uint)((AttributesInline || AttributesComments) ? 4095 : 0);

            UpdateProgress("Exporting XML data files...", 0);
            // The dialog itself is passed as the progress sink, so exporter messages land in
            // Output via UpdateProgress.
            ParameterFileExporter.ExportXML(Scenario, DestinationPath, AttributesInline, overrideMaxNameLength, this.OverwritePrompt ? m_overwriteCheck : null, this);
            break;

          case ParameterFileExporter.OutputType.CSHARP:
            UpdateProgress("Exporting .NET C# files...", 0);
            // The C# export runs once per parameter set, with every set going into the same
            // destination directory.
            if (Scenario != null && Scenario.AllModulesCount > 0)
            {
              foreach (ParameterSet parameterSet in Scenario)
              {
                ParameterFileExporter.ExportCSharp(parameterSet.AllModules, DestinationPath, m_tool, this.OverwritePrompt ? m_overwriteCheck : null, this);
              }
            }
            break;
        }
      }

      // Both endings set the bar to 100, so a cancelled run also shows a full bar.
      if (m_worker.CancellationPending)
      {
        UpdateProgress("\n\nExport cancelled by user\n", 100);
      }
      else
      {
        UpdateProgress("\n\nExport completed\n", 100);
      }

    }

    #endregion

    #endregion

    #endregion

    #region Structs, Vars, Enums
    private ParameterScenario m_scenario;
    private System.ComponentModel.BackgroundWorker m_worker;
    /// <summary>
    /// Set once in Window_Loaded; before that, no setting is saved.
    /// </summary>
    private bool m_loaded;
    /// <summary>
    /// True only while ReadSettings runs, which suppresses saves in the change handlers.
    /// </summary>
    private bool m_reading;
    private IOverwriteCheck m_overwriteCheck;
    private string m_tool;
    #endregion
  }
}
