namespace DataModel.ProjectItems
{
	using System.Collections.Generic;
	using System.IO;
	using System.Linq;

	using DataModel.ISPCode;
	using DataModel.Modules;
	using static DataModel.Modules.Targets;
	using DataModel.Xml;

	/// <summary>
	/// Xml folder class in project explorer data handling
	/// </summary>
	public class ProjectItemXml : ProjectItemDirectory
	{
		/// <summary>
		/// Name to be displayed in project explorer tree
		/// </summary>
		public override string Name { get { return "Pipelines"; } }

		/// <summary>
		/// AnalysisProject folder project item containing this folder
		/// </summary>
		public ProjectItemData ParentData { get; private set; }

		/// <summary>
		/// Target module config including pipelines and default settings
		/// </summary>
		internal Target Target { get; private set; }

		/// <summary>
		/// Target UseCases set for the current scenario
		/// </summary>
		internal UseCase UseCase { get; private set; }

		/// <summary>
		/// XSD data
		/// </summary>
		private ProjectItemXsd m_xsd;

		/// <summary>
		/// class constructor
		/// </summary>
		/// <param name="folder">Folder</param>
		/// <param name="parent">project item containing this folder</param>
		/// <param name="target">Target module data</param>
		/// <param name="useCase">Target UseCases set for the current scenario</param>
		/// <param name="xsd">XSD data</param>
		internal ProjectItemXml(DirectoryInfo folder, ProjectItemData parent, Target target, UseCase useCase, ProjectItemXsd xsd)
			: base(folder, parent)
		{
			this.ParentData = parent;
			this.Target = target;
			this.m_xsd = xsd;
			this.UseCase = useCase;

			// Only pipelines listed in the target config become folders, in the target map's
			// order; a pipeline the use case marks Remove is skipped here and again in
			// CreateItemFolder.
			foreach (var p in target.MainMap)
			{
				PipelineStatus pStatus = null;
				if (UseCase != null && UseCase.MainMap.TryGetValue(p.Key, out pStatus))
				{
					if (pStatus.Remove)
						continue;
				}
				// The subfolder is named after the pipeline key, so CreateItemFolder finds the
				// same key by folder name.
				var item = this.CreateItemFolder(new DirectoryInfo(Path.Combine(folder.FullName, p.Key)));
				if (item != null)
				{
					// A null item means the folder name matched no target pipeline or was removed,
					// and nothing is added.
					m_foldersMap.Add(item.Key, item);
					m_folders.Add(item);
				}
			}
		}

		/// <summary>
		/// Return all pipeline items
		/// </summary>
		internal ProjectItemPipeline[] GetPipelines()
		{
			// Only folders that are pipelines are returned; other directory items are filtered
			// out.
			List<ProjectItemPipeline> items = new List<ProjectItemPipeline>();
			foreach (var item in m_folders)
			{
				ProjectItemPipeline pipeline = item as ProjectItemPipeline;
				if (pipeline != null)
					items.Add(pipeline);
			}
			return items.ToArray();
		}


		/// <summary>
		/// Return a folder item from a given folder
		/// </summary>
		/// <param name="folder">The given base folder</param>
		/// <returns>A folder item</returns>
		protected override ProjectItemDirectory CreateItemFolder(DirectoryInfo folder)
		{
			ProjectItemDirectory item = null;
			bool remove = false;

			PipelineStatus pStatus = null;
			// pStatus stays null when there is no use case or the use case has no entry for this
			// pipeline, and the pipeline item then receives null.
			if (this.UseCase != null && this.UseCase.MainMap.TryGetValue(folder.Name, out pStatus))
			{
				if (pStatus.Remove)
					remove = true;
			}

			if (!remove)
			{
				Pipeline pipeline;
				// A folder whose name is not a target pipeline key yields null rather than a
				// generic folder item.
				if (this.Target.MainMap.TryGetValue(folder.Name, out pipeline))
					item = new ProjectItemPipeline(folder, this, m_xsd, pipeline, pStatus);
			}

			return item;
		}
	}
}
