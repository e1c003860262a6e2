/*
 * Holds the four gating tests and runs them as one batch. Analyze loads the sensor record, either
 * from the window's file path or as the window's edited record, and passes it to every test.
 * GenereateReport then writes one HTML file: a header, the sensor table, and each test's report,
 * in the order of the test list. Analyze has to be called before GenereateReport, because the
 * report reads the state that analysis leaves behind.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;

using RalnoZa;

namespace PLDGating
{
	class PLDGatingController
	{
		private PLDAntibandingTest m_antibandingTest;
		private PLDAFRTest m_afrTest;
		private PLDBlackLevelTest m_blackLevelTest;
		private PLDBrightnessTest m_brightnessTest;
		private List<PLDGatingTest> m_allTests;
		private SensorData m_sensorData;

		public PLDGatingController()
		{
			m_antibandingTest = new PLDAntibandingTest();
			m_afrTest = new PLDAFRTest();
			m_blackLevelTest = new PLDBlackLevelTest();
			m_brightnessTest = new PLDBrightnessTest();

			// This order is used for both analysis and report sections: black level, brightness,
			// AFR, antibanding.
			m_allTests = new List<PLDGatingTest>();
			m_allTests.Add(m_blackLevelTest);
			m_allTests.Add(m_brightnessTest);
			m_allTests.Add(m_afrTest);
			m_allTests.Add(m_antibandingTest);

			// A single sensor record is reused across runs and reloaded on each Analyze, from the file
			// or, after "Edit", from the edited record.
			m_sensorData = new SensorData(false);
		}

		/// <summary>
		/// Assigns one shared path to every test, unlike the per-test subfolders set by the main
		/// window.
		/// </summary>
		public void SetImagePath(string path)
		{
			foreach (var test in m_allTests)
			{
				if (test != null)
				{
					test.FilePath = path;
				}
				else
				{
					new Exception("Test is not valid.");
				}
			}
		}

		/// <summary>
		/// When the path box is empty and the window holds a record, the record's TypedClone is
		/// analyzed. Otherwise the file is loaded into the controller's own record. If that load
		/// returns false, a message is shown and no test runs.
		/// </summary>
		public void Analyze(MainWindow mainView)
		{
			string strSensorDataFilePath = mainView.textBoxSnapShotDriverInfo.Text;
			try
			{
				if (!File.Exists(strSensorDataFilePath))
				{
					new Exception(strSensorDataFilePath + "sensor info file cannot found");
				}
				// After "Edit" the path box is empty and the window holds the edited record.
				if (string.IsNullOrEmpty(strSensorDataFilePath) && mainView.m_SnapShotSensorData != null)
				{
					m_sensorData = mainView.m_SnapShotSensorData.TypedClone;
				}
				else if (!m_sensorData.FromFile(strSensorDataFilePath))
				{
					mainView.ShowMessage("Fail to load sensor info from " + strSensorDataFilePath);
					return;
				}

				// Each test receives the same sensor record.
				foreach (var test in m_allTests)
				{
					if (test != null)
					{
						test.Analyze(mainView, m_sensorData);
					}
					else
					{
						new Exception("Test is not valid.");
					}
				}
			}
			catch 
			{
				
			}
		}
		/// <summary>
		/// FileMode.Create replaces any earlier report. CreateDirectory does nothing if
		/// PLDGatingResult already exists. The file is written as UTF-8 to the path that the main
		/// window navigates to.
		/// </summary>
		public void GenereateReport()
		{
			string currentDirectory = Directory.GetCurrentDirectory();
			Directory.CreateDirectory(Path.Combine(currentDirectory, "PLDGatingResult"));
			using (System.IO.FileStream fs = new System.IO.FileStream(currentDirectory + "\\PLDGatingResult\\Report.html", FileMode.Create))
			{
				using (System.IO.StreamWriter w = new System.IO.StreamWriter(fs, Encoding.UTF8))
				{
					w.Write("<HEAD>\n");
					w.Write("<STYLE TYPE=\"text/css\">\n");
					w.Write("table { border-collapse: collapse; max-width: 100%; }\n");
					w.Write("td, th { border: 1px solid #000000; text-align: left; padding: 5px; }\n");
					w.Write("img { max-width: 100%; max-height: 100%; }\n");
					w.Write("</STYLE>\n");
					w.Write("<TITLE>" + "PLD Gating Report" + "</TITLE>\n");
					w.Write("</HEAD>\n");
					w.Write("<H1>" + "PLD Gating Report" + "</H1>\n");

					PrintSensorInfo(w);

					// Replaced for each test. Its fragments are written in the order the test
					// returned them.
					List<string> strReports = null;
					foreach (var test in m_allTests)
					{
						if (test != null)
						{
							strReports = test.GenerateReport();
							foreach (var strReport in strReports)
							{
								w.Write(strReport);
							}
						}
						else
						{
							new Exception("Test is not valid.");
						}
					}
				}
				fs.Close();
			}
		}

		/// <summary>
		/// The sensor values come from the last file load or edited record. If a load failed, the
		/// rows show whatever the record already held.
		/// </summary>
		private void PrintSensorInfo(StreamWriter w)
		{
			w.Write("\n<h1>" + "Sensor Info" + "</h1>");
			w.Write("\n<table cellpadding=\"0\" cellspacing=\"0\">");
			// With no record, only an empty table is written.
			if (m_sensorData != null)
			{
				w.Write("\n<tr>");
				w.Write("\n<td>" + HTMLGenerator.BoldFont("Width") + "</td>");
				w.Write("\n<td>" + m_sensorData.Width + "</td>");
				w.Write("\n</tr>");
				w.Write("\n<tr>");
				w.Write("\n<td>" + HTMLGenerator.BoldFont("Height") + "</td>");
				w.Write("\n<td>" + m_sensorData.Height + "</td>");
				w.Write("\n</tr>");
				w.Write("\n<tr>");
				w.Write("\n<td>" + HTMLGenerator.BoldFont("Bayer Pattern") + "</td>");
				w.Write("\n<td>" + m_sensorData.Pattern + "</td>");
				w.Write("\n</tr>");
			}
			w.Write("\n</table>");
		}

		public List<PLDGatingTest> AllTests { get { return m_allTests; } }
	}

	/// <summary>
	/// Returns small HTML fragments built by plain string concatenation, so the text passed in
	/// appears in the markup exactly as given.
	/// </summary>
	public static class HTMLGenerator
	{
		public static string BoldFont(string text)
		{
			return "<b>" + text + "</b>";
		}

		/// <summary>
		/// Expects base64 JPEG data and shows it 300 pixels wide.
		/// </summary>
		public static string EmbeddedImage(string text)
		{
			return "\n<img src =\"data:image/jpeg;base64," + text + "\" width=\"300\" />";
		}

		public static string PrintPass()
		{
			return "<font color =\"green\">PASS</font>";
		}

		public static string PrintFail()
		{
			return "<font color =\"red\">FAIL</font>";
		}
	}
}
