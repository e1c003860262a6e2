/*
 * Lets the user choose a sensor driver record and a root folder of test images, then runs the
 * analysis and shows the resulting HTML report in the browser control. The sensor record arrives
 * either as a file path in textBoxSnapShotDriverInfo or, after editing, as m_SnapShotSensorData
 * with that text box emptied. The controller's Analyze reads both of these directly from the
 * window. Picking the image root gives each controller test its own subfolder as FilePath. The
 * report button is enabled once both inputs are present, and stays enabled afterwards.
 */
using RalnoZa;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Shapes;
using System.Runtime.InteropServices;
using OxyPlot;
using OxyPlot.Series;
using System.IO;
using Microsoft.Win32;
using RALNOZA.WPF.Controls;

namespace PLDGating
{
	/// <summary>
	/// Interaction logic for MainWindow.xaml
	/// </summary>
	public partial class MainWindow : QWindow
	{
		/// <summary>
		/// Created once per window, so every button works on the same tests, and the same sensor
		/// record is reused across runs.
		/// </summary>
		private PLDGatingController m_controller = null;
		private string m_SnapShotDriverInfoPath = null;
		/// <summary>
		/// Internal so that PLDGatingController.Analyze can read the edited record when the path
		/// text box is empty.
		/// </summary>
		internal SensorData m_SnapShotSensorData = null;
		private string m_ImageRoot = null;

		public MainWindow()
		{
			InitializeComponent();
			m_controller = new PLDGatingController();
		}

		public void ShowResult(string result)
		{
			ResultBrowser.NavigateToString(result);
		}
		public void ShowMessage(string msg)
		{
			MessageBox.Show(msg);
		}

		#region Callback
		/// <summary>
		/// Analyze must run first, because GenereateReport writes out the sensor data and test
		/// reports that Analyze fills in. The browser path is built from the current directory,
		/// just as GenereateReport builds it, so it points at the file that was just written.
		/// </summary>
		private void OnGenerateReportButtonClick(object sender, RoutedEventArgs e)
		{
			this.Cursor = Cursors.Wait;
			m_controller.Analyze(this);
			m_controller.GenereateReport();
			string currentDirectory = Directory.GetCurrentDirectory();
			ResultBrowser.Navigate(currentDirectory + "\\PLDGatingResult\\Report.html");
			this.Cursor = null;
		}

		/// <summary>
		/// Shows the last report written, without running the analysis again.
		/// </summary>
		private void OnReloadReportButtonClick(object sender, RoutedEventArgs e)
		{
			this.Cursor = Cursors.Wait;
			string currentDirectory = Directory.GetCurrentDirectory();
			ResultBrowser.Navigate(currentDirectory + "\\PLDGatingResult\\Report.html");
			this.Cursor = null;
		}

		/// <summary>
		/// Cancelling the dialog keeps the previous path and text unchanged. The report button is
		/// enabled only when the image root text names an existing directory.
		/// </summary>
		private void buttonSelectSnapShotDriverInfo_Click(object sender, RoutedEventArgs e)
		{
			OpenFileDialog openFileDialog = new OpenFileDialog();
			openFileDialog.Title = "Select a Sensor Driver Information file";
			openFileDialog.Filter = "Text Files (*.txt)|*.txt|Sensor Driver Files (*.xml)|*.xml|All Files (*.*)|*.*";

			// Opens the dialog in the folder of the previously chosen file.
			if (!string.IsNullOrWhiteSpace(m_SnapShotDriverInfoPath))
			{
				openFileDialog.InitialDirectory = System.IO.Path.GetDirectoryName(m_SnapShotDriverInfoPath);
			}
			bool? result = openFileDialog.ShowDialog();
			if (result == null || result == false)
			{
				return;
			}

			m_SnapShotDriverInfoPath = openFileDialog.FileName;
			textBoxSnapShotDriverInfo.Text = m_SnapShotDriverInfoPath;
			if (Directory.Exists(textBoxImageRoot.Text))
			{
				buttonReport.IsEnabled = true;
			}
		}

		/// <summary>
		/// Opens the edit dialog. If the chosen path ends in ".txt", that file is loaded into the
		/// record first, so the dialog starts from the file's values. Other extensions are not
		/// loaded here, and the record keeps what it already held. Only an OK result replaces the
		/// record with window.Data.
		/// </summary>
		private void buttonSnapShotDriverInfo_Click(object sender, RoutedEventArgs e)
		{
			// The record is created on first use and reused by later edits.
			if (m_SnapShotSensorData == null) m_SnapShotSensorData = new SensorData(false);
			if (!string.IsNullOrWhiteSpace(m_SnapShotDriverInfoPath) &&
				System.IO.Path.GetExtension(m_SnapShotDriverInfoPath) == ".txt")
			{
				m_SnapShotSensorData.FromFile(m_SnapShotDriverInfoPath);
			}

			SensorDataWindow window = new SensorDataWindow(m_SnapShotSensorData, false);
			window.ShowDialog();
			if (window.DialogResult != null && window.DialogResult.Value == true)
			{
				m_SnapShotSensorData = window.Data;
				// Clearing the path empties the text box, which tells Analyze to take this edited
				// record instead of a sensor file.
				m_SnapShotDriverInfoPath = null;
				textBoxSnapShotDriverInfo.Text = m_SnapShotDriverInfoPath;

				if (Directory.Exists(textBoxImageRoot.Text))
				{
					buttonReport.IsEnabled = true;
				}
			}
		}

		/// <summary>
		/// Sets the image root and points each test at the subfolder named after the test, creating
		/// that subfolder if it is missing. For example, a root of D:\imgs and a test whose Name is
		/// N gives D:\imgs\N.
		/// </summary>
		private void buttonSelectImageRoot_Click(object sender, RoutedEventArgs e)
		{
			FolderBrowser dlg = new FolderBrowser();
			dlg.Title = "Please select root folder for test images";
			// Collects the newly created folders as a space-separated list. It stays empty when
			// every folder already existed, and then no message is shown.
			string folderCreated = "";

			if (dlg.ShowDialog())
			{
				m_ImageRoot = dlg.Directory;
				textBoxImageRoot.Text = dlg.Directory;
				// An empty path box with a record is the edited data Analyze takes.
				if (File.Exists(textBoxSnapShotDriverInfo.Text) || (string.IsNullOrEmpty(textBoxSnapShotDriverInfo.Text) && m_SnapShotSensorData != null))
				{
					buttonReport.IsEnabled = true;
				}

				foreach (PLDGatingTest test in m_controller.AllTests)
				{
					string testFolder = System.IO.Path.Combine(m_ImageRoot, test.Name);
					if (!Directory.Exists(testFolder))
					{
						try
						{
							Directory.CreateDirectory(testFolder);
							folderCreated = folderCreated + " " + testFolder;
						}
						catch
						{
							new Exception("Cannot create folder " + testFolder);
						}						
					}
					// Existing folders are reused, and FilePath is assigned either way.
					test.FilePath = testFolder;
				}

				if (folderCreated != "")
				{
					MessageBox.Show("Created " + folderCreated + ".  Please see help and move test images to corresponding folders.");
				}
			}
		}

		/// <summary>
		/// Describes the folder layout, file formats and naming rules that the tests look for in
		/// their subfolders.
		/// </summary>
		private void buttonHelp_Click(object sender, RoutedEventArgs e)
		{
			string strHelp = "";
			strHelp += "PLD test image instruction:";
			strHelp += "\n Please copy test images to corresponding folders as test names";
			strHelp += "\n 1. Black level: checks the level of brightness at the darkest part of an image.";
			strHelp += "\n    - File format: raw";
			strHelp += "\n    - Image: black image";
			strHelp += "\n 2. Brightness: checks the difference between the preview and the snapshot.";
			strHelp += "\n    - File format: jpeg";
			strHelp += "\n    - Image: Uniform surface, such as gray card";
			strHelp += "\n    - Require a pair of jpeg images (one from preview and one from snapshot) that is under the same lighting condition";
			strHelp += "\n    - Naming convention: The pair must have the same prefix to indicate the same lighting condition and ends with \"prev\" for preview and \"snap\" for snapshot";
			strHelp += "\n    - Lighting condition: A set of preview and snapshot from bright, normal and low lighting condition";
			strHelp += "\n    - File name example: bright_prev.jpg and bright_snap.jpg";
			strHelp += "\n 3. AFR: tests the maximum and minimum preview frame rate";
			strHelp += "\n    - File format: txt";
			strHelp += "\n 4. Antibanding: checks for flicker correction.  The test analyzes the sensor's banding behavior.";
			strHelp += "\n    - File format: jpeg";
			strHelp += "\n    - Image: Uniform surface, such as gray card";
			strHelp += "\n    - Lighting condition: 50Hz and/or 60Hz";
			strHelp += "\n    - Banding setting at camera app: 50Hz, 60Hz, auto, off";
			strHelp += "\n    - File name example: 50Hz_auto.jpg, 60-60.jpg";
			strHelp += "\n      - '_' or '-' as a seperator";
			strHelp += "\n      - Keyword:";
			strHelp += "\n        - Lighting condition: 50, 60";
			strHelp += "\n        - Band setting: 50, 60, auto, off";
			strHelp += "\n    - The input image should have horizontal bands for the algorithm to work correctly";
			strHelp += "\n    - Please use images with less noise";
			strHelp += "\n";
			MessageBox.Show(strHelp);
		}
		#endregion
	}
}
