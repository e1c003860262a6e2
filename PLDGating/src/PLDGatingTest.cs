/*
 * Base class for one gating test, which holds a name, an input folder, an input file type and a
 * report table. Subclasses implement Analyze, which fills Report. GenerateReport then turns each
 * row into an HTML table row. The helpers find input files by the extensions that match FileType.
 * They embed images by saving a temporary JPEG into the test folder and converting it to base64.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using RALNOZA.WPF.Controls;
using RalnoZa;
using OxyPlot;

namespace PLDGating
{
	public abstract class PLDGatingTest
	{
		public enum FILE_TYPE
		{
			RAW,
			JPEG,
			TXT
		}

		private string m_name;
		private string m_filePath;
		private FILE_TYPE m_fileType;
		/// <summary>
		/// Each inner list is one table row, and each string is one cell, inserted as HTML as is,
		/// so fragments such as PrintPass can be used.
		/// </summary>
		private List<List<string>> m_report;

		public PLDGatingTest(string name, FILE_TYPE inputFileType)
		{
			m_name = name;
			m_filePath = null;
			m_fileType = inputFileType;
			m_report = new List<List<string>>();
		}

		public string Name
		{
			get { return m_name; }
			set { m_name = value; }
		}

		public string FilePath
		{
			get { return m_filePath; }
			set { m_filePath = value; }
		}

		public FILE_TYPE FileType
		{
			get { return m_fileType; }
			set { m_fileType = value; }
		}

		public List<List<string>> Report
		{
			get { return m_report; }
			set { m_report = value; }
		}

		/// <summary>
		/// Searches FilePath and all of its subfolders. Extensions are compared in lower case, so
		/// for JPEG both "a.JPG" and "sub\b.jpeg" match.
		/// </summary>
		public FileInfo[] FindAllFiles()
		{
			var directory = new DirectoryInfo(m_filePath);
			string[] extensions = null;
			switch (FileType)
			{
				case FILE_TYPE.RAW:
					extensions = new string[]{ ".raw" };
					break;
				case FILE_TYPE.JPEG:
					extensions = new string[]{ ".jpeg", ".jpg" };
					break;
				case FILE_TYPE.TXT:
					extensions = new string[] { ".txt" };
					break;
			}
			var files =
				(from file in directory.GetFiles("*", SearchOption.AllDirectories)
				where extensions.Contains(file.Extension.ToLower()) 
				select file).ToArray();

			return files;
		}

		/// <summary>
		/// Looks only at the immediate subfolders of FilePath and only at the top level of each.
		/// Files placed directly in FilePath are not returned.
		/// </summary>
		public List<FileInfo[]> FindAllFilesPerFolder()
		{
			var directory = new DirectoryInfo(m_filePath);
			string[] extensions = null;
			List<FileInfo[]> foldersFiles = new List<FileInfo[]>();
			switch (FileType)
			{
				case FILE_TYPE.RAW:
					extensions = new string[]{ ".raw" };
					break;
				case FILE_TYPE.JPEG:
					extensions = new string[]{ ".jpeg", ".jpg" };
					break;
				case FILE_TYPE.TXT:
					extensions = new string[]{ ".txt" };
					break;
			}
			var subDirectories = Directory.GetDirectories(m_filePath);
			foreach (var subDirecotry in subDirectories)
			{
				var fileSubfolder = new DirectoryInfo(subDirecotry);
				var folderFiles =
				(from file in fileSubfolder.GetFiles("*", SearchOption.TopDirectoryOnly)
				where extensions.Contains(file.Extension.ToLower())
				select file).ToArray();

				// Only folders with at least two matching files are kept. For example, a folder
				// holding just "x_prev.jpg" is skipped.
				if (folderFiles.Count() > 1)
				{
					foldersFiles.Add(folderFiles);
				}
			}
			return foldersFiles;
		}

		public abstract void Analyze(MainWindow mainView, SensorData data);

		/// <summary>
		/// Produces a heading with the test name, followed by one row per Report entry, each cell
		/// in its own td element.
		/// </summary>
		public List<string> GenerateReport()
		{
			var reportsInHTML =new List<string>();
			reportsInHTML.Add("\n<h1>" + m_name + " Test</h1>");
			reportsInHTML.Add("\n<table cellpadding=\"0\" cellspacing=\"0\">");
			foreach (var reportLine in Report)
			{
				reportsInHTML.Add("\n<tr>");
				foreach (var element in reportLine)
				{
					reportsInHTML.Add("\n<td>" + element + "</td>");
				}
				reportsInHTML.Add("\n</tr>");
			}
			reportsInHTML.Add("\n</table>");
			return reportsInHTML;
		}

		/// <summary>
		/// Saves the image to tmp.jpg in the test folder, reads it back as base64, then deletes it.
		/// Any existing tmp.jpg there is overwritten and removed.
		/// </summary>
		private string ImageToString(ChromatixImage image)
		{
			string base64String = null;
			var imageFile = Path.Combine(m_filePath, "tmp.jpg");
			image.Save(imageFile);
			base64String = Convert.ToBase64String(File.ReadAllBytes(imageFile));
			File.Delete(imageFile);
			return base64String;
		}

		/// <summary>
		/// Uses the same tmp.jpg round trip as ImageToString, but saves the chart instead.
		/// </summary>
		private string ChartToString(ChartControl chart)
		{
			string base64String = null;
			var imageFile = Path.Combine(m_filePath, "tmp.jpg");
			chart.SaveChart(imageFile);
			base64String = Convert.ToBase64String(File.ReadAllBytes(imageFile));
			File.Delete(imageFile);
			return base64String;
		}

		public string EmbeddedImage(ChromatixImage image)
		{
			return HTMLGenerator.EmbeddedImage(ImageToString(image));
		}

		public string EmbeddedImage(ChartControl chart)
		{
			return HTMLGenerator.EmbeddedImage(ChartToString(chart));
		}

		/// <summary>
		/// Removes every occurrence of FilePath from the path. For example, FilePath D:\img\A with
		/// D:\img\A\x.txt gives "\x.txt". A null path returns null.
		/// </summary>
		public string DisplayFilename(string fullPath)
		{
			string fileInDisplay = null;
			if (fullPath != null)
			{
				fileInDisplay = fullPath.Replace(m_filePath, "");
			}
			return fileInDisplay;
		}
	}
}
