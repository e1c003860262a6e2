/*
 * Turns the embedded configuration schema and data into shared static state, and from it opens
 * project roots and generates C# source files. ModelManager's static constructor loads the
 * embedded DataModelConfig resources once. Loaders, Simulators and the two code generators all
 * read from the resulting Data node. OpenProject and SetScenario replace Root and raise
 * RootUpdated so listeners see the new project. LeafData turns the "range" and "bit_depth"
 * attribute defaults of a schema leaf into bounds and bit-format fields.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using DataModel.Xml;
using System.Text;
using System.Text.RegularExpressions;
using DataModel.Modules;
using DataModel.Utilities;
using DataModel.Xsd;
using DataModel.ProjectItems;

namespace DataModel
{
	/// <summary>
	/// Numeric format of a schema leaf, parsed once from its attribute defaults; each property
	/// keeps its default (null, 0 or false) when its attribute is missing or does not match.
	/// </summary>
	public class LeafData
	{
		internal LeafData(XsdAttribute[] attributes)
		{
			// SingleOrDefault yields null when no "range" attribute exists and throws when there
			// are several.
			string range = attributes.Where(att => att.Name == "range").SingleOrDefault()?.Default;
			if (range != null)
			{
				// The brackets are trimmed and the rest is split on commas and spaces, so "[0,
				// 255]" gives "0" and "255"; both bounds stay strings.
				string[] expMinMax = range.TrimStart('[').TrimEnd(']').Split(new char[] { ',', ' ' }, StringSplitOptions.RemoveEmptyEntries);
				rangeMin = expMinMax[0];
				rangeMax = expMinMax[1];
			}

			string bitDepth = attributes.Where(att => att.Name == "bit_depth").SingleOrDefault()?.Default;
			if (!String.IsNullOrEmpty(bitDepth) && bitDepth != "float" && bitDepth != "N/A")
			{
				bitDepth = bitDepth.Trim();
				Match result;
				// A leading parenthesis marks the "(bits+e)" form, so "(8+e)sQ4" gives BitsE true,
				// Bits 8, signed and Quantisation 4.
				if (bitDepth[0] == '(')
				{
					BitsE = true;
					result = m_exprE.Match(bitDepth);
				}
				else
				{
					// In the plain form "12u" gives Bits 12, unsigned, and Quantisation 0 because
					// the Q group is empty.
					result = m_expr.Match(bitDepth);
				}

				// If the main pattern fails, a bare quantisation such as "Q10" sets both
				// Quantisation and Bits to 10; otherwise the first digit run becomes Bits, so "16"
				// gives 16. BitsE stays true if the string began with a parenthesis.
				if (!result.Success)
				{
					result = m_exprQ.Match(bitDepth);
					if (result.Success)
					{
						string Q = result.Groups["Q"].Value;
						Quantisation = Q.Length == 0 ? 0 : Convert.ToInt32(Q);
						Bits = Quantisation;
					}
					else
					{
						result = m_exprN.Match(bitDepth);
						if (result.Success)
						{
							string N = result.Groups["N"].Value;
							Bits = Convert.ToInt32(N);
						}
					}
				}
				else
				{
					IsSigned = result.Groups["signess"].Value.Equals("s");
					Bits = Convert.ToInt32(result.Groups["bits"].Value);
					string Q = result.Groups["Q"].Value;
					Quantisation = Q.Length == 0 ? 0 : Convert.ToInt32(Q);
				}
			}

		}

		public string rangeMin
		{
			get;
		}

		public string rangeMax
		{
			get;
		}
		public bool IsSigned
		{
			get;
		}

		public int Bits
		{
			get;
		}

		public bool BitsE
		{
			get;
		}

		public int Quantisation
		{
			get;
		}

		/// <summary>
		/// The patterns are not anchored, so each one matches its first occurrence anywhere in the
		/// trimmed string.
		/// </summary>
		static Regex m_expr = new Regex(@"(?<bits>\d+)(?<signess>[us])Q?(?<Q>\d*)");
		static Regex m_exprE = new Regex(@"\({1}(?<bits>\d+)\+e\){1}(?<signess>[us])Q?(?<Q>\d*)");
		static Regex m_exprQ = new Regex(@"Q(?<Q>\d+)");
		static Regex m_exprN = new Regex(@"(?<N>\d+)");
	}

	/// <summary>
	/// Holds process-wide model state, which the static constructor builds once before any member
	/// is first used.
	/// </summary>
	public static class ModelManager
	{
		public static string AppPath
		{
			get;
		}

		internal static XsdSchema DataSchema
		{
			get;
		}

		internal static XmlDataWrapperRoot Data
		{
			get;
		}

		internal static Loaders Loaders
		{
			get;
		}

		internal static Simulators Simulators
		{
			get;
		}

		public static ProjectRoot Root
		{
			get;
			private set;
		}

		/// <summary>
		/// Allow anyone to subscribe to the root project updates
		/// </summary>
		public static event Action<ProjectRoot> RootUpdated;

		public static Action<string> PrintLogAction
		{
			get;
			private set;
		}

		public static Action<string> PrintLogInternalAction
		{
			get;
			private set;
		}

		public static void SetLogDelegate(Action<string> method)
		{
			PrintLogAction = method;
		}

		public static void SetLogInternalDelegate(Action<string> method)
		{
			PrintLogInternalAction = method;
		}

		/// <summary>
		/// Picks the internal or the public delegate; logging does nothing when the chosen delegate
		/// was never set.
		/// </summary>
		public static void PrintLog(string log, bool internalMethod = false)
		{
			Action<string> logAction = internalMethod ? PrintLogInternalAction : PrintLogAction;
			logAction?.Invoke(log);
		}

		static ModelManager()
		{
			// Generated outputs and simulator XSD folders are resolved relative to the directory
			// of the entry assembly.
			AppPath = Path.GetDirectoryName(System.Reflection.Assembly.GetEntryAssembly().Location);

			string dataModelConfigXSD = CopyResourceToString("DataModel.DataModelConfig.xsd");
			string dataModelConfigXML = CopyResourceToString("DataModel.DataModelConfig.xml");

			FileInfo xsdFile = new FileInfo(Path.Combine(AppPath, "DataModelConfig.xsd"));
			DataSchema = new XsdSchema(System.Xml.Linq.XDocument.Parse(dataModelConfigXSD), xsdFile, null);
			// The configuration data is wrapped with the schema parsed on the line above, so
			// DataSchema must be built first.
			Data = new XmlDataWrapperRoot(System.Xml.Linq.XDocument.Parse(dataModelConfigXML), AppPath, null, false, DataSchema);
			// Loaders and Simulators both read the same wrapped configuration node.
			Loaders = new Loaders(Data.Node);
			Simulators = new Simulators(Data.Node);
		}

		/// <summary>
		/// Reads a manifest resource as text from the given assembly, or from this one by default,
		/// and returns null when no resource has that name.
		/// </summary>
		public static string CopyResourceToString(string resourceName, System.Reflection.Assembly asm = null)
		{
			string result = null;
			if (asm == null)
			{
				asm = typeof(ModelManager).Assembly;
			}
			using (Stream stream = asm.GetManifestResourceStream(resourceName))
			{
				if (stream != null)
				{
					using (StreamReader sr = new StreamReader(stream))
					{
						result = sr.ReadToEnd();
					}
				}
			}

			return result;
		}

		/// <summary>
		/// Replaces Root unconditionally and then passes the new root to subscribers.
		/// </summary>
		public static void OpenProject(FileInfo projectFile)
		{
			Root = ProjectRoot.CreateRoot(projectFile.Directory, projectFile.Name, Data);
			RootUpdated?.Invoke(Root);
		}

		/// <summary>
		/// Builds a new root only if none exists or its FullPath differs from projectPath by plain
		/// string comparison. Otherwise the existing root is reused and only its scenario name
		/// changes. Returns whatever FindScenario finds, or null when Root is null.
		/// </summary>
		public static ProjectItemData SetScenario(string projectPath, string ispName, string scenarioName)
		{
			/* If not exists //*/
			if (Root == null || Root.FullPath != projectPath)
			{
				Root = ProjectRoot.CreateRoot(new DirectoryInfo(projectPath), null, Data, ispName, scenarioName);
				RootUpdated?.Invoke(Root);
			}

			if (Root != null && scenarioName != null)
			{
				Root.ScenarioName = scenarioName;
			}

			return Root?.FindScenario();
		}

		/// <summary>
		/// Groups every simulator's XSD files by file name, pairs each file with that simulator's
		/// version, and writes one SimulatorsCode.cs whose namespace block holds the code XsdSchema
		/// generates for each group.
		/// </summary>
		public static void GenerateSimulatorCode(string outputFolder)
		{
			Dictionary<string, List<KeyValuePair<Version, XsdSchema>>> multierionMap = new Dictionary<string, List<KeyValuePair<Version, XsdSchema>>>();
			foreach (var prSim in Simulators.SimulatorsMap)
			{
				DirectoryInfo xsdFolder = new DirectoryInfo(Path.Combine(AppPath, prSim.Value.ConfigPath, "XSD"));
				foreach (var xsdFile in xsdFolder.GetFiles())
				{
					// Files with the same name under different simulators share one list, so
					// "awb.xsd" found under two simulators yields two version entries.
					if (!multierionMap.TryGetValue(xsdFile.Name, out var list))
					{
						list = new List<KeyValuePair<Version, XsdSchema>>();
						multierionMap.Add(xsdFile.Name, list);
					}

					list.Add(new KeyValuePair<Version, XsdSchema>(prSim.Value.Version, new XsdSchema(xsdFile)));
				}
			}

			StringBuilder res = new StringBuilder();
			res.AppendLine("using System;");
			res.AppendLine("using DataModel.Xml;");
			res.AppendLine();
			res.AppendLine("namespace DataModel.ISPCode");
			res.AppendLine("{");
			foreach (var prData in multierionMap)
			{
				FileInfo simFile = new FileInfo(prData.Key);
				// The extension is stripped to form the generated name, so "awb.xsd" becomes
				// "awb".
				string simName = simFile.Name.Remove(simFile.Name.Length - simFile.Extension.Length);
				List<KeyValuePair<Version, XsdSchema>> versionsList = prData.Value;
				if (versionsList.Count > 0)
				{
					XsdSchema.GenerateSimulatorCode(simName, versionsList, res);
				}
			}
			res.AppendLine("}");

			FileInfo resFile = new FileInfo(Path.GetFullPath(Path.Combine(outputFolder, "SimulatorsCode.cs")));
			// The output directory is created if needed before writing, and an existing file is
			// overwritten.
			resFile.Directory.Create();
			File.WriteAllText(resFile.FullName, res.ToString());
		}

		/// <summary>
		/// Walks targets, then pipelines, then modules in Targets.TargetsMap. It emits IspPipelines
		/// and IspModules enums of upper-cased keys, plus per-module code built from each distinct
		/// version's XSD, and writes the result to ModulesCode.cs.
		/// </summary>
		public static void GenerateISPCode(DirectoryInfo schemaFolder, string outputFolder)
		{
			Targets targets = new Targets(Data.Node, schemaFolder);
			Dictionary<string, Dictionary<Version, Targets.ModuleData>> multierionSchemasMap = new Dictionary<string, Dictionary<Version, Targets.ModuleData>>();
			Dictionary<string, string> Pipelines = new Dictionary<string, string>();
			Dictionary<string, string> Modules = new Dictionary<string, string>();

			foreach (var xsdFiles in targets.TargetsMap)
			{
				foreach (var e in xsdFiles.Value.MainMap)
				{
					if (!Pipelines.ContainsKey(e.Key))
					{
						Pipelines.Add(e.Key, e.Key);
					}

					foreach (var e1 in e.Value.MainMap)
					{
						if (!Modules.ContainsKey(e1.Key))
						{
							Modules.Add(e1.Key, e1.Key);
						}

						var prData = e1.Value;
						// Module data is grouped by Name and then by Version; the first entry seen
						// for a given name and version is kept and later duplicates are ignored.
						if (!multierionSchemasMap.TryGetValue(prData.Name, out var versionsMap))
						{
							versionsMap = new Dictionary<Version, Targets.ModuleData>();
							multierionSchemasMap.Add(prData.Name, versionsMap);
						}

						if (!versionsMap.ContainsKey(prData.Version))
						{
							versionsMap.Add(prData.Version, prData);
						}
					}
				}
			}

			StringBuilder res = new StringBuilder();
			res.AppendLine("using System;");
			res.AppendLine("using DataModel.Xml;");
			res.AppendLine();
			res.AppendLine("namespace DataModel.ISPCode");
			res.AppendLine("{");
			res.AppendLine("\tpublic enum IspPipelines");
			res.AppendLine("\t{");
			foreach (var xsdFile in Pipelines)
			{
				// C# allows a trailing comma in enum bodies, so every member is written the same
				// way.
				res.AppendLine($"\t\t{xsdFile.Key.ToUpper()},");
			}

			res.AppendLine("\t}");
			res.AppendLine("\tpublic enum IspModules");
			res.AppendLine("\t{");
			foreach (var xsdFile in Modules)
			{
				res.AppendLine($"\t\t{xsdFile.Key.ToUpper()},");
			}

			res.AppendLine("\t}");
			foreach (var prData in multierionSchemasMap)
			{
				string simName = prData.Key;
				List<KeyValuePair<Version, XsdSchema>> versionsList = new List<KeyValuePair<Version, XsdSchema>>();
				foreach (var version in prData.Value)
				{
					// The XSD path is the targets XSD folder plus the module's XSDFolder and XSD
					// file name.
					FileInfo xsdfile = new FileInfo(Path.Combine(targets.XSD.FullName, version.Value.XSDFolder, version.Value.XSD));
					XsdSchema schema = new XsdSchema(xsdfile);
					versionsList.Add(new KeyValuePair<Version, XsdSchema>(version.Value.Version, schema));
				}

				if (versionsList.Count > 0)
				{
					XsdSchema.GenerateIspCode(simName.ToUpper(), versionsList, res);
				}
			}

			res.AppendLine("}");

			FileInfo resFile = new FileInfo(Path.GetFullPath(Path.Combine(outputFolder, "ModulesCode.cs")));
			resFile.Directory.Create();
			File.WriteAllText(resFile.FullName, res.ToString());
		}
	}
}
