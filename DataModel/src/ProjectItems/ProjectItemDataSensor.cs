/*
 * Sensor-level node under the root: it sets itself as the Sensor of its whole subtree and takes
 * its index from the folder name after the sensor prefix.
 */
using System.IO;

namespace DataModel.ProjectItems
{
  public class ProjectItemDataSensor : ProjectItemData
  {
    public int SensorIndex { get; private set; }
    public ProjectItemDataDefault Default { get; private set; }

    internal ProjectItemDataSensor(DirectoryInfo path, Modules.Targets.Target target, ProjectItemDataDefault parent, ProjectRoot root)
      : base(path, target, parent, root, null)
    {
      // The base constructor stored null here, so this overwrites it.
      Sensor = this;

      var tempString = path.Name.Substring(this.Target.SensorPrefix.Length);
      int i;
      // A prefix followed by "2" gives 2; a non-numeric suffix gives 0.
      this.SensorIndex = int.TryParse(tempString, out i) ? i : 0;
      this.Default = parent;
    }

    protected override ProjectItemData CreateSubItme(DirectoryInfo path)
    {
      return path.Name == "Simulation" ? null : new ProjectItemData(path, this.Target, this, this.Root, this);
    }
  }
}
