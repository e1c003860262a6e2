/*
 * The root node of the project tree. It rebuilds its children each time ModelManager raises
 * RootUpdated, wrapping every top-level item in a ProjectUseCaseTreeVM and loading it at once.
 */
using DataModel;
using DataModel.ProjectItems;
using System.Windows;

namespace DataViewModel.Modules
{
    /// <summary>
    /// Represents a project item tree view model specific to Root project items. 
    /// </summary>
    public class ProjectsTreeRootVM : ProjectUseCaseTreeVM
    {
        /// <summary>
        /// The root starts with no project item; it gets one only when the first RootUpdated event
        /// arrives.
        /// </summary>
        public ProjectsTreeRootVM() : base(null)
        {
            ModelManager.RootUpdated += ModelManagerRootUpdated;
        }

        private void ModelManagerRootUpdated(ProjectRoot projectItem)
        {
            m_projectItem = projectItem;
            // Clearing comes before the null check, so a null root leaves an empty tree but still
            // raises the notifications.
            Children.Clear();
            if (m_projectItem != null)
            {
                for (int i = 0; i < m_projectItem.Length; i++)
                {
                    ProjectUseCaseTreeVM usecase = new ProjectUseCaseTreeVM(m_projectItem[i]);
                    Children.Add(usecase);
                    usecase.Load();
                }
            }
            OnPropertyChanged("Children");
            OnPropertyChanged("IsExpanded");
            OnPropertyChanged("Name");
        }
    }
}
