namespace DataModel.ProjectItems
{
	using System.Collections.Generic;
	using System.IO;

	using DataModel;
	using static DataModel.Modules.Targets;
	using DataModel.Xml;
	using DataModel.Xsd;

	/// <summary>
	/// XSD data
	/// </summary>
	public class ProjectItemXsd : ProjectItemDirectory
	{
		/// <summary>
		/// <see cref="XsdSchema"/> map, for faster access
		/// </summary>
		readonly Dictionary<string, XsdSchema> m_schemaMap = new Dictionary<string, XsdSchema>();

		/// <summary>
		/// class constructor
		/// </summary>
		/// <param name="folder">Project xsd folder</param>
		/// <param name="parent">AnalysisProject containing this folder</param>
		internal ProjectItemXsd(DirectoryInfo folder, ProjectRoot parent)
			: base(folder, parent)
		{
		}

		/// <summary>
		/// Return XSD schema for moduleData
		/// </summary>
		/// <param name="data">XSD data information</param>
		/// <returns>XSD schema</returns>
		internal XsdSchema GetSchema(ModuleData data)
		{
			// The cache key is the full combined path, so two modules naming the same XSD file
			// share one schema instance.
			var xsdName = Path.Combine(FullPath, data.XSDFolder, data.XSD);
			XsdSchema schema;
			if (!m_schemaMap.TryGetValue(xsdName, out schema))
			{
				// The schema is built on first request only; later calls return the cached
				// instance, even if the file has since changed.
				schema = new XsdSchema(new FileInfo(xsdName), null);
				m_schemaMap.Add(xsdName, schema);
			}
			return schema;
		}

	}
}
