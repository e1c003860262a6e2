namespace DataModel.ProjectItems
{
  /// <summary>
  /// An item of the project tree (a folder or a file) with its children by index and by key.
  /// </summary>
  public abstract class ProjectItem
  {
    public abstract int Length { get; }
    public abstract ProjectItem this[int index] { get; }
    public abstract ProjectItem this[string key] { get; }
    public abstract string Key { get; }
    public abstract string Name { get; }

    /// <summary>
    /// Full path of the folder or file on disk.
    /// </summary>
    public string FullPath { get; private set; }

    /// <summary>
    /// The folder item holding this one; null for the project root.
    /// </summary>
    public ProjectItemDirectory Parent { get; private set; }

    protected ProjectItem(string fullPath, ProjectItemDirectory parent)
    {
      this.FullPath = fullPath;
      this.Parent = parent;
    }

    /// <summary>
    /// Writes the pending changes of the item and of everything below it.
    /// </summary>
    public abstract void Save();

    public override string ToString()
    {
      return this.Name;
    }
  }
}
