namespace DataModel.ProjectItems
{
	using DataModel.Ini;

	/// <summary>
	/// The project file (project.txt): "name=value" lines naming the target ISP and the current
	/// scenario, for example "ISPName=Spectra480" and "CurrentProjectScenarioName=Default|Sensor.0".
	/// </summary>
	internal class ProjectIni : IniFile
	{
		internal ProjectIni(string path)
			: base(path)
		{
		}

		/// <summary>
		/// Target ISP name, the SpectraName of a target of the data model configuration
		/// </summary>
		internal string ISPName { get { return this[string.Empty, "ISPName"]; } }

		/// <summary>
		/// Current scenario, its folder names from the project root joined by '|'
		/// </summary>
		internal string CurrentProjectScenarioName { get { return this[string.Empty, "CurrentProjectScenarioName"]; } }
	}
}
