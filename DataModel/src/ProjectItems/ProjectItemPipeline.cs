/*
 * Folder node for one pipeline under a data folder's XML folder. Its children are module files
 * created up front from the pipeline's main map, whether or not the files exist on disk, each
 * paired with its module definition and optional status. GetModule maps an enum value to a file
 * through that map, and subfolders are never added.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

using DataModel.ISPCode;
using DataModel.Modules;
using static DataModel.Modules.Targets;

namespace DataModel.ProjectItems
{
  public class ProjectItemPipeline : ProjectItemDirectory
  {
    #region Members
    private readonly Pipeline m_pipeline;
    private readonly PipelineStatus m_pps;
    private readonly ProjectItemXsd m_xsd;
    #endregion

    #region Properties
    public ProjectItemXml ParentXml { get; private set; }
    /// <summary>
    /// Parsed case-sensitively from the folder name; a name that is not an enum member throws.
    /// </summary>
    public IspPipelines IspPipeline { get { return (IspPipelines)Enum.Parse(typeof(IspPipelines), this.Name); } }
    #endregion

    #region Constructor
    internal ProjectItemPipeline(DirectoryInfo folder, ProjectItemXml parent, ProjectItemXsd xsd, Pipeline pipeline, PipelineStatus pps) : base(folder, parent)
    {
      this.ParentXml = parent;
      this.m_pipeline = pipeline;
      this.m_pps = pps;
      this.m_xsd = xsd;

      foreach(var pair in pipeline.MainMap)
      {
        var file = this.CreateItemFile(new FileInfo(System.IO.Path.Combine(folder.FullName, pair.Value.XML)));

        // Add in File
        if (file != null)
        {
          // Two map entries that name the same XML file would make Add throw.
          this.m_filesMap.Add(file.Key, file);
          this.m_files.Add(file);
        }
      }
    }
    #endregion
    #region Functions
    public ProjectItemModule GetModule(IspModules moduleName)
    {
      ProjectItemModule ret = null;
      ModuleData moduleData;
      // The map is searched by the upper-cased enum name, then the module is found by its XML file
      // name in the file map; a miss at either step gives null.
      if (this.m_pipeline.MainMap.TryGetValue(moduleName.ToString().ToUpper(), out moduleData))
      {
        ret = this[moduleData.XML] as ProjectItemModule;
      }
      return ret;
    }
    public ProjectItemModule[] GetModules()
    {
      List<ProjectItemModule> ret = new List<ProjectItemModule>();

      foreach(var item in m_files)
      {
        ProjectItemModule module = item as ProjectItemModule;
        if(module != null)
        {
          ret.Add(module);
        }
      }

      return ret.ToArray();
    }

    protected override ProjectItemFile CreateItemFile(FileInfo file)
    {
      ModuleData md;
      ModuleStatus res = null;
      if (this.m_pipeline.XmlFileMap.TryGetValue(file.Name, out md))
      {
        // The status is optional: with no pipeline status or no matching entry, res stays null.
        this.m_pps?.MainMap.TryGetValue(md.Name, out res);
      }
      return new ProjectItemModule(file, this.m_xsd, res, md, this);
    }
    protected override ProjectItemDirectory CreateItemFolder(DirectoryInfo folder)
    {
      return null;
    }
    #endregion
  }
}
