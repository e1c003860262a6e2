/*
 * Builds one node of a tree of data folders: each node reads its scenario type from its folder
 * name, inherits or loads sensor data, looks up a use case by folder name and owns an XML child
 * that holds its pipelines. RefreshChildren scans the disk, adds subfolders that contain a
 * sensorData.* file, keeps XML first in the folder list and recurses into data children.
 * FindScenario and GetPipeline then navigate the built tree. Subclasses change which subfolders
 * become children by overriding CreateSubItme.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

using static DataModel.Modules.Targets;
using DataModel.ISPCode;
using System.Xml.Linq;

namespace DataModel.ProjectItems
{
  public class ProjectItemData : ProjectItemDirectory
  {
    public enum ScenarioTypes
    {
      Unknown = 0,
      Default,
      Sensor,
      Preview,
      Snapshot,
      Video,
      ZSL,
      Liveshot,
      None,
      ISPHDR,
      ADRC,
      None2,
      OISCapture,
      HLG,
      HDR10,
      MFNRBlend,
      MFNRPostFilter,
      // Lighting scenarios; LDC maps them to a calibration domain.
      Indoor,
      Outdoor,
    }
    public ScenarioTypes ScenarioType { get; private set; }
    static string sensorData = string.Format("{0}.xml", "sensorData");

    internal Target Target { get; private set;}
    public Version TargetVersion { get { return Target.Version; } }

    internal UseCase UseCase { get; private set; }
    public ProjectRoot Root { get; private set; }

    public ProjectItemDataSensor Sensor { get; protected set; }

    internal ProjectItemData ParentData { get; private set; }

    public int Level { get; private set; }

    public string LocalPath { get; private set; }

    internal ProjectItemXml XML { get; private set; }

    public SensorData SensorData { get; private set; }

    internal ProjectItemData(DirectoryInfo folder, Target target, ProjectItemData parent, ProjectRoot root, ProjectItemDataSensor sensor)
      : base(folder, parent)
    {
      // Check the ScenarioType
      var tempKey = Key.LastIndexOf('.');
      // The scenario name is the text after the last dot, so "Sensor0.Preview" gives "Preview"; a
      // name with no dot is used whole.
      var enumVal = tempKey < 0 ? Key : Key.Substring(tempKey + 1);

      // A numeric suffix falls back to the text before the first dot: "Preview.1" gives "Preview",
      // while a bare number such as "3" gives an empty string, which fails to parse.
      if (int.TryParse(enumVal, out tempKey))
      {
        enumVal = Key.IndexOf('.') < 0 ? string.Empty : Key.Remove(Key.IndexOf('.'));
      }
      ScenarioTypes res;
      // The parse is case-sensitive, and any text that is not an enum member leaves ScenarioType
      // at Unknown.
      if (Enum.TryParse(enumVal, out res))
      {
        this.ScenarioType = res;
      }

      this.Target = target;
      this.Root = root;
      this.Sensor = sensor;

      this.ParentData = parent;
      this.Level = parent != null ? parent.Level + 1 : 0;
      // Paths accumulate folder names with a trailing slash: a parent path "Default/" and folder
      // "Sensor0" give "Default/Sensor0/", and a root gives just its own name plus "/".
      this.LocalPath = string.Format("{0}{1}/", parent?.LocalPath ?? string.Empty, folder.Name);

      // Try to find sensorData.xml
      {
        var sensorPathName = Path.Combine(folder.FullName, sensorData);
        // A non-null SensorData on the parent wins; otherwise this folder's sensorData.xml is
        // loaded if it exists, else the value stays null.
        this.SensorData = parent?.SensorData ?? ((File.Exists(sensorPathName)) ? new SensorData(new FileInfo(sensorPathName)) : null);
      }

      {
        UseCase useCase;
        // Target must already be assigned for this lookup; a folder name with no entry leaves
        // UseCase null.
        if (this.Target.UseCaseMap.TryGetValue(folder.Name, out useCase))
        {
          this.UseCase = useCase;
        }
      }

      // Needs Target, Root and UseCase assigned above, so this step has to come last.
      this.XML = new ProjectItemXml(new DirectoryInfo(Path.Combine(folder.FullName, "XML")), this, target, this.UseCase, this.Root.XSD);

      // Add item in m_folders not in m_foldersMap
      m_folders.Add(this.XML);
    }

    /// <summary>
    /// Only adds children whose names are not already keyed; nothing is removed, so repeated calls
    /// merge in new folders, then re-sort and recurse.
    /// </summary>
    internal void RefreshChildren()
    {
      // Find new folder and file
      {
        if (Directory.Exists(m_folder.FullName))
        {
          foreach (var folder in m_folder.GetDirectories())
          {
            if (!m_foldersMap.ContainsKey(folder.Name))
            {
              var projectFolder = this.CreateItemFolder(folder);
              if (projectFolder != null)
              {
                m_foldersMap.Add(projectFolder.Key, projectFolder);
                m_folders.Add(projectFolder);
              }
            }
          }

          foreach (var file in m_folder.GetFiles())
          {
            if (!m_filesMap.ContainsKey(file.Name))
            {
              var projectFile = this.CreateItemFile(file);
              if (projectFile != null)
              {
                m_filesMap.Add(projectFile.Key, projectFile);
                m_files.Add(projectFile);
              }
            }
          }
        }
      }

      // Sort
      {
        // Re-sorting after each merge keeps XML at index 0, and the resulting order decides which
        // child FindScenario picks when several keys match.
        this.SortFolders(m_folders);
        m_files.Sort((a, b) => (a.Key.CompareTo(b.Key)));
      }

      // Recursive function
      foreach (var folder in m_folders)
      {
        // Only children that are ProjectItemData recurse; the cast yields null for any other
        // child.
        var item = folder as ProjectItemData;
        item?.RefreshChildren();
      }
    }
    public ProjectItemPipeline[] GetPipelines()
    {
      return this.XML.GetPipelines();
    }
    protected override void SortFolders(List<ProjectItemDirectory> folders)
    {
      ProjectItemDirectory xml = null;
      List<ProjectItemDirectory> tempList = new List<ProjectItemDirectory>();

      foreach (var temp in folders)
      {
        if (temp.Key == "XML")
        {
          xml = temp;
        }
        else
        {
          tempList.Add(temp);
        }
      }
      // sort
      tempList.Sort((a, b) => (a.Key.CompareTo(b.Key)));

      // safe aray
      folders.Clear();
      if (xml != null)
      {
        folders.Add(xml);
      }
      folders.AddRange(tempList);
    }

    protected override ProjectItemDirectory CreateItemFolder(DirectoryInfo folder)
    {
      // A subfolder without any sensorData.* file is never added as a child.
      return ((folder.GetFiles("sensorData.*").Length == 0) ? null : this.CreateSubItme(folder));
    }

    protected virtual ProjectItemData CreateSubItme(DirectoryInfo folder)
    {
      // Simulation folders are excluded; a child shares this node's Target, Root and Sensor.
      return folder.Name == "Simulation" ? null : new ProjectItemData(folder, this.Target, this, this.Root, this.Sensor);
    }

    /// <summary>
    /// Consumes one name per level: the first child, folders before files, whose key contains the
    /// name as a substring is chosen; if none matches, the search stays on the current node and
    /// tries the next name. Example: names {"Sensor0","Preview"} from the root go to the child
    /// containing "Sensor0", then to its child containing "Preview"; an index past the end returns
    /// the current node.
    /// </summary>
    internal ProjectItemData FindScenario(string[] scenarioNames, int index)
    {
      var ret = (ProjectItemData)this;
      if (index < scenarioNames.Length)
      {
        int length = this.Length;
        for (int i = 0; i < length; i++)
        {
          var item = this[i] as ProjectItemData;
          if (item != null)
          {
            if (item.Key.Contains(scenarioNames[index]))
            {
              ret = item;
              break;
            }
          }
        }
        ret = ret?.FindScenario(scenarioNames, index + 1);
      }
      return ret;
    }
    public ProjectItemPipeline GetPipeline(IspPipelines pipeline)
    {
      // Pipeline folders are looked up by the upper-case enum name; a missing or non-pipeline
      // child gives null.
      return this.XML[pipeline.ToString().ToUpper()] as ProjectItemPipeline;
    }

  }
}
