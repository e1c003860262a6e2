/*
 * Represents one module's XML file inside a pipeline folder and lazily builds what operates on it:
 * loaders fetched by module name, a model created by the core loader, and a view model and user
 * control created by the GUI loader. GetModuleData loads and caches the XML, falling back from
 * this file to a preset, then to the same module in ancestor data folders, then to the target's
 * default XML. Backups save and restore the enable, reserve and core sections of that data.
 */
using System;
using System.IO;
using System.Xml.Linq;

using DataModel.ISPCode;
using DataModel.Modules;
using static DataModel.Modules.Targets;

namespace DataModel.ProjectItems
{
  public class ProjectItemModule : ProjectItemFile
  {
    readonly ProjectItemXsd m_xsd;
    readonly ModuleStatus m_ms;
    readonly ModuleData m_data;
    CoreLoader m_coreLoader;
    GuiLoader m_guiLoader;
    ISPBaseModel m_model;
    object m_viewModel;
    object m_userControl;
    XmlISPRoot m_moduleData;

    public ProjectItemPipeline Pipeline { get; private set; }
    /// <summary>
    /// Reaches the data folder through the pipeline, then its XML folder.
    /// </summary>
    public ProjectItemData ParentData { get { return this.Pipeline.ParentXml.ParentData; } }

    /// <summary>
    /// Parsed case-sensitively from Name; a name that is not an enum member throws.
    /// </summary>
    public IspModules IspModule { get { return (IspModules)Enum.Parse(typeof(IspModules), this.Name); } }
    public ProjectItemModule ParentModule
    {
      get
      {
        // Looks up the same pipeline and module in the parent data folder; the value is null when
        // this folder has no data parent.
        return this.ParentData.ParentData?.GetPipeline(this.Pipeline.IspPipeline).GetModule(this.IspModule);
      }
    }

    public override string Name { get { return m_data.Name; } }
    public Version Version { get { return m_data.Version; } }
    /// <summary>
    /// Null when there is no status or the status has no preset path; otherwise the path is
    /// resolved under the target's Presets folder.
    /// </summary>
    public string PresetLocation { get { return (m_ms?.PresetLocation == null) ? null : Path.Combine(this.ParentData.Target.Targets.Presets.FullName, m_ms.PresetLocation); } }
    public event Action<TriggerData> CoreIndexChanged;


    internal void OnCoreIndexChanged(TriggerData data)
    {
      this.CoreIndexChanged?.Invoke(data);
    }

    #region BinaryModel
    public CoreLoader CoreLoader
    {
      get
      {
        if (m_coreLoader == null)
        {
          m_coreLoader = ModelManager.Loaders.GetCoreLoader(m_data.Name);
        }
        return m_coreLoader;
      }
    }
    public GuiLoader GuiLoader
    {
      get
      {
        if (m_guiLoader == null)
        {
          m_guiLoader = ModelManager.Loaders.GetGuiLoader(m_data.Name);
        }
        return m_guiLoader;
      }
    }
    /// <summary>
    /// A null result from the loader is not cached, so the next access tries again; the
    /// configuration is attached once, right after creation.
    /// </summary>
    public ISPBaseModel Model
    {
      get
      {
        if (m_model == null)
        {
          m_model = CoreLoader?.CreateModel(this);
          if (m_model != null)
          {
            m_model.Configuration = CoreLoader.CreateConfiguration(m_model);
          }
        }
        return m_model;
      }
    }
    public object ViewModel
    {
      get
      {
        if(m_viewModel == null)
        {
          m_viewModel = GuiLoader?.CreateISPViewModel(this.Model);
        }
        return m_viewModel;
      }
    }
    public object UserControl
    {
      get
      {
        // Reading Model and ViewModel here forces both to be created before the control.
        if(m_userControl == null && Model != null && ViewModel != null)
        {
          m_userControl = GuiLoader?.CreateUserControl(ViewModel);
        }
        return m_userControl;
      }
    }
    #endregion

    public void ClearModuleData()
    {
      m_moduleData = null;
    }
    /// <summary>
    /// The result is cached until ClearModuleData is called; each fallback runs only if no document
    /// was loaded before it.
    /// </summary>
    public XmlISPRoot GetModuleData()
    {
      if (m_moduleData == null)
      {
        XDocument doc = null;
        string fileName = m_file.FullName;
        if (File.Exists(fileName))
        {
          doc = XDocument.Load(fileName);
        }

        // Get preset
        if (doc == null && PresetLocation != null)
        {
          fileName = PresetLocation;
          if (File.Exists(fileName))
          {
            doc = XDocument.Load(fileName);
          }
          else
          {
            // A missing preset only logs an error and lets the search continue.
            ModelManager.PrintLog(string.Format("Error: Preset file is missing. {0}", PresetLocation), false);
          }
        }

        if (doc == null)
        {
          // Starts at the data folder above the one that holds this module and moves up through
          // Parent while it is a ProjectItemData; the first ancestor with an existing file for the
          // same pipeline and module wins, and the module name is matched ignoring case.
          for (var item = this.ParentData?.ParentData; item != null; item = item.Parent as ProjectItemData)
          {
            var pip = item.XML[this.Pipeline.Key] as ProjectItemPipeline;
            var mod = pip?.GetModule((IspModules)Enum.Parse(typeof(IspModules), m_data.Name, true));
            fileName = mod?.FullPath;
            if (File.Exists(fileName))
            {
              doc = XDocument.Load(fileName);
              break;
            }
          }
        }

        if (doc == null)
        {
          // Last resort: the path Targets.XML, then the pipeline key, then this file's name.
          fileName = Path.Combine(this.ParentData.Target.Targets.XML.FullName, Pipeline.Key, m_file.Name);
          if (File.Exists(fileName))
          {
            doc = XDocument.Load(fileName);
          }
        }

        if (doc != null)
        {
          var schema = this.m_xsd.GetSchema(this.m_data);
          // Receives both this item's own file and fileName, the path the document actually came
          // from.
          m_moduleData = new XmlISPRoot(doc, m_file, schema, this, fileName);
        }
      }
      return m_moduleData;
    }

    /// <summary>
    /// Example: "Foo.xml" is backed up to "Foo.xml.backup" in the same folder.
    /// </summary>
    string m_backupFile { get { return this.m_file.FullName + ".backup"; } }

    #region Constructor
    internal ProjectItemModule(FileInfo file, ProjectItemXsd xsd, ModuleStatus ms, ModuleData data, ProjectItemPipeline pipeline) : base(file, pipeline)
    {
      this.Pipeline = pipeline;
      this.m_xsd = xsd;
      this.m_ms = ms;
      this.m_data = data;
    }
    #endregion

    #region Save
    public override void Save()
    {
      // Saves only a model that was already created; module data is not written here.
      this.m_model?.Save();
    }
    internal void SaveBackup(FileInfo file)
    {
      if (GetModuleData() != null)
      {
        if (file == null)
        {
          file = new FileInfo(this.m_backupFile);
        }
        m_moduleData.SaveBackup(file);
      }
    }
    /// <summary>
    /// Returns whether the backup file exists, even when no module data could be loaded to apply
    /// it; the file is deleted only after it has been applied.
    /// </summary>
    internal bool RestoreBackup(FileInfo file = null)
    {
      if (file == null)
      {
        file = new FileInfo(this.m_backupFile);
      }
      bool ret = File.Exists(file.FullName);

      if (ret && GetModuleData() != null)
      {
        var doc = XDocument.Load(file.FullName);
        RestoreBackup(doc);
        File.Delete(file.FullName);
      }

      return ret;
    }
    public void RestoreBackup(XDocument doc)
    {
      if (GetModuleData() != null)
      {
        var root = doc.Root;

        // Each section is replaced from the backup element of the same name; a section the data
        // lacks is skipped.
        this.m_moduleData.enable_section?.SetElements(root.Element(this.m_moduleData.enable_section.Name));
        this.m_moduleData.Reserve?.SetElements(root.Element(this.m_moduleData.Reserve.Name));
        this.m_moduleData.Core?.SetNewContent(root.Element(this.m_moduleData.Core.Name));

        m_moduleData.Save(false);
      }
    }
    #endregion
  }
}
