/*
 * Tree node that wraps a ProjectItem. Load rebuilds the children from the item's sub-items,
 * wrapping ProjectItemXml entries in ProjectXmlTreeVM and all others in ProjectUseCaseTreeVM. It
 * then loads each child, so the whole subtree is built recursively.
 */
using System;
using DataModel.ProjectItems;
using System.Windows;

namespace DataViewModel.Modules
{
    public class ProjectUseCaseTreeVM : ProjectItemTreeVM
    {
        protected ProjectItem m_projectItem;
        public override string Name => m_projectItem?.Name ?? string.Empty;
        public override Type ItemType => m_projectItem.GetType();

        public override Visibility ShowModule => m_projectItem is ProjectItemModule? Visibility.Visible : Visibility.Collapsed;

        internal ProjectUseCaseTreeVM(ProjectItem projectItem)
        {
            m_projectItem = projectItem;
            // Data items start expanded; since this runs in the constructor, OnDataRequest, which
            // does nothing here, is called at once.
            IsExpanded = projectItem is ProjectItemData;
        }

        internal override void Load()
        {
            Children.Clear();
            for (int i = 0; i < m_projectItem.Length; i++)
            {
                var sub = m_projectItem[i] is ProjectItemXml ? new ProjectXmlTreeVM((ProjectItemXml)m_projectItem[i]) : new ProjectUseCaseTreeVM(m_projectItem[i]);
                Children.Add(sub);
            }

            // Children are loaded only after the whole list is built, so each subtree is built
            // under a complete parent list.
            foreach (var c in Children)
            {
                c.Load();
            }

            OnPropertyChanged(nameof(Children));
            OnPropertyChanged(nameof(IsExpanded));
            OnPropertyChanged(nameof(Name));
        }

        internal override void OnDataRequest() { }
    }
}
