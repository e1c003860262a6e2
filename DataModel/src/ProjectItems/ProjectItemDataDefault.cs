/*
 * Root of the data tree: it has no parent or sensor, and it turns only subfolders whose names
 * start with the target's sensor prefix into sensor nodes.
 */
using System;
using System.IO;

namespace DataModel.ProjectItems
{
  public class ProjectItemDataDefault : ProjectItemData
  {
    internal ProjectItemDataDefault(DirectoryInfo path, Modules.Targets.Target target, ProjectRoot root)
      : base(path, target, null, root, null)
    {
    }

    protected override ProjectItemData CreateSubItme(DirectoryInfo path)
    {
      return path.Name.StartsWith(this.Target.SensorPrefix) ? new ProjectItemDataSensor(path, this.Target, this, this.Root) : null;
    }
  }
}
