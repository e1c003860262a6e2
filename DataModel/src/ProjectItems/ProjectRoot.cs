namespace DataModel.ProjectItems
{
	using System;
	using System.IO;
	using System.Linq;

	using DataModel.Modules;
	using static DataModel.Modules.Targets;
	using DataModel.Xml;

	/// <summary>
	/// User analysis project root data handling
	/// </summary>
	public class ProjectRoot : ProjectItemDirectory
	{
		/// <summary>
		/// Repository and UseCase scenario name
		/// </summary>
		private string m_scenarioName;

		/// <summary>
		/// The different scenario names
		/// </summary>
		private string[] m_scenarioNames;

		/// <summary>
		/// Scenario path in repository
		/// </summary>
		DirectoryInfo m_scenarioPath;

		/// <summary>
		/// Name to be displayed in project explorer tree
		/// </summary>
		public override string Name { get { return "ProjectRoot"; } }
		/// <summary>
		/// Target module config including pipelines and default settings
		/// </summary>
		internal Target Target { get; private set; }

		/// <summary>
		/// Default folder item containing ISP pipeline data
		/// </summary>
		public ProjectItemDataDefault Default { get; private set; }

		/// <summary>
		/// XSD data
		/// </summary>
		public ProjectItemXsd XSD { get; private set; }

		/// <summary>
		/// Project ini data
		/// </summary>
		internal ProjectIni ProjectIniData { get; private set; }

		/// <summary>
		/// AnalysisProject ISP name
		/// </summary>
		internal string ISPName { get; private set; }

		/// <summary>
		/// Repository and UseCase scenario name
		/// </summary>
		public string ScenarioName
		{
			get
			{
				return this.m_scenarioName;
			}

			internal set
			{
				// Setting the same name again is a no-op, so the directory walk and the refresh
				// run only on a real change.
				if (m_scenarioName != value)
				{
					m_scenarioName = value;
					DirectoryInfo dir = new DirectoryInfo(FullPath);
					// A name such as "A|B" is walked level by level: first the subfolder of the
					// root ending with "A", then inside it the one ending with "B".
					m_scenarioNames = m_scenarioName.Split(new char[] { '|' });
					for (int i = 0; i < m_scenarioNames.Length; ++i)
					{
						foreach (var subdir in dir.GetDirectories())
						{
							// Matching is by suffix and the first match wins; when no subfolder
							// matches, the walk stays at the current level and moves on to the
							// next part.
							if (subdir.Name.EndsWith(m_scenarioNames[i]))
							{
								dir = subdir;
								break;
							}
						}
					}
					m_scenarioPath = dir;
					// Default is still null during the constructor's first assignment, so the
					// refresh is skipped there and run after Default is built.
					if (Default != null)
						Default.RefreshChildren();
				}
			}
		}

		/// <summary>
		/// Create project reprository from folder's Pipelines tree
		/// </summary>
		/// <param name="folder">Project root folder</param>
		/// <param name="projectFile">Project file name, if null default is used</param>
		/// <param name="data">Pipelines tree data</param>
		/// <param name="ispName">ispName or null to use project.txt</param>
		/// <param name="currentProjectScenarioName">currentProjectScenarioName or null to use project.txt</param>
		/// <returns>Project if succeded</returns>
		internal static ProjectRoot CreateRoot(DirectoryInfo folder, string projectFile, XmlDataWrapperRoot data, string ispName = null, string currentProjectScenarioName = null)
		{
			// The ini file is read only when either name is missing, and both names are then taken
			// from it, overriding any one that was given.
			projectFile = projectFile ?? "project.txt";
			ProjectIni projectIniData = null;
			if (ispName == null || currentProjectScenarioName == null)
			{
				projectIniData = new ProjectIni(Path.Combine(folder.FullName, projectFile));
				ispName = projectIniData.ISPName;
				currentProjectScenarioName = projectIniData.CurrentProjectScenarioName;
			}

			Targets targets = new Targets(data.Node, folder);
			ProjectRoot project = null;

			Target item;
			// An ispName that is not in the targets map returns null instead of throwing.
			if (targets.TargetsMap.TryGetValue(ispName, out item))
				project = new ProjectRoot(folder, item, projectIniData, ispName, currentProjectScenarioName);
			return project;
		}

		/// <summary>
		/// class constructor
		/// </summary>
		/// <param name="folder">Project root folder</param>
		/// <param name="target">Target module data</param>
		/// <param name="projectIniData">Project ini data</param>
		/// <param name="ispName">ispName or null to use project.txt</param>
		/// <param name="currentProjectScenarioName">currentProjectScenarioName or null to use project.txt</param>
		private ProjectRoot(DirectoryInfo folder, Target target, ProjectIni projectIniData, string ispName, string currentProjectScenarioName)
			: base(folder, null)
		{
			this.Target = target;
			this.ProjectIniData = projectIniData;
			this.ISPName = ispName;

			//Xsd folder management
			this.XSD = target.Targets.XSD == null ? null : new ProjectItemXsd(target.Targets.XSD, this);

			// The scenario must be set before Default is created because the setter computes the
			// scenario names that FindScenario later passes to Default.
			this.ScenarioName = currentProjectScenarioName;

			this.Default = new ProjectItemDataDefault(new DirectoryInfo(Path.Combine(folder.FullName, Target.DefaultName)), Target, this);
			m_foldersMap.Add(Default.Key, Default);
			m_folders.Add(Default);
			// Default is refreshed explicitly here because the ScenarioName setter ran before
			// Default existed.
			Default.RefreshChildren();
		}

		/// <summary>
		/// Find scenario with current scenario name, if scenario is not found the target default settings scenario is returned
		/// </summary>
		public ProjectItemData FindScenario()
		{
			// The scenario name parts drive the search from index 1.
			return Default.FindScenario(m_scenarioNames, 1);
		}
	}
}
