/*
 * Leaf node for a single file: it has no children, so its length is 0 and both indexers return
 * null, and its key and name come from the file name.
 */
using System.IO;

namespace DataModel.ProjectItems
{
  public abstract class ProjectItemFile : ProjectItem
  {
    public sealed override int Length { get { return 0; } }
    public sealed override ProjectItem this[int index] { get { return null; } }
    public sealed override ProjectItem this[string key] { get { return null; } }
    public sealed override string Key { get { return this.m_file.Name; } }
    public override string Name { get { return this.m_file.Name; } }

    protected readonly FileInfo m_file;
    protected ProjectItemFile(FileInfo file, ProjectItemDirectory parent) : base(file.FullName, parent)
    {
      this.m_file = file;
    }
  }
}
