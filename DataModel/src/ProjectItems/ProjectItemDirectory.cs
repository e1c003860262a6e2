/*
 * Generic folder node that holds child folders and files in ordered lists plus name-keyed maps.
 * The integer indexer spans folders first, then files, while the string indexer checks folders,
 * then files. Subclasses decide which children exist by overriding CreateItemFolder,
 * CreateItemFile and SortFolders, and Save cascades through every child.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace DataModel.ProjectItems
{
  public class ProjectItemDirectory : ProjectItem
  {
    public sealed override int Length
    {
      get { return this.m_folders.Count + this.m_files.Count; }
    }
    public sealed override ProjectItem this[int index]
    {
      get
      {
        // Example: with 2 folders and 3 files, index 1 is the second folder, index 2 the first
        // file, and 5 or -1 gives null.
        return (index >= 0 && index < this.Length) ? ((index < this.m_folders.Count) ? this.m_folders[index] : this.m_files[index - this.m_folders.Count]) : null;
      }
    }
    public sealed override ProjectItem this[string key] { get { return (!this.m_foldersMap.ContainsKey(key)) ? ((!this.m_filesMap.ContainsKey(key)) ? null : this.m_filesMap[key]) : this.m_foldersMap[key]; } }
    public sealed override string Key { get { return this.m_folder.Name; } }
    public override string Name { get { return this.m_folder.Name; } }

    /// <summary>
    /// The lists hold display order and the maps hold key lookups; a list may contain items that
    /// are absent from its map.
    /// </summary>
    protected List<ProjectItemDirectory> m_folders = new List<ProjectItemDirectory>();
    protected Dictionary<string, ProjectItemDirectory> m_foldersMap = new Dictionary<string, ProjectItemDirectory>();
    protected List<ProjectItemFile> m_files = new List<ProjectItemFile>();
    protected Dictionary<string, ProjectItemFile> m_filesMap = new Dictionary<string, ProjectItemFile>();

    protected DirectoryInfo m_folder;

    internal ProjectItemDirectory(DirectoryInfo folder, ProjectItemDirectory parent) : base(folder.FullName, parent)
    {
      this.m_folder = folder;
    }

    protected virtual void SortFolders(List<ProjectItemDirectory> folders)
    {
      folders.Sort((a, b) => (a.Key.CompareTo(b.Key)));
    }

    protected virtual ProjectItemFile CreateItemFile(FileInfo file)
    {
      // Files appear only when a subclass overrides this.
      return null;
    }

    protected virtual ProjectItemDirectory CreateItemFolder(DirectoryInfo folder)
    {
      return new ProjectItemDirectory(folder, this);
    }

    /// <summary>
    /// Saves folders before files, depth first.
    /// </summary>
    public override void Save()
    {
      foreach (var folder in m_folders)
      {
        folder.Save();
      }

      foreach (var file in m_files)
      {
        file.Save();
      }
    }
  }
}
