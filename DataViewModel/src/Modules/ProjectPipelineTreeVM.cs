using DataModel.ProjectItems;

namespace DataViewModel.Modules
{
    /// <summary>
    /// Represents a project item tree view model specific to a Pipeline project item. 
    /// </summary>
    public class ProjectPipelineTreeVM : ProjectUseCaseTreeVM
    {
        #region Fileds

        /// <summary>
        /// Holds the project Pipeline associated with this view model.
        /// </summary>
        protected ProjectItemPipeline m_projectPipeline;

        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="ProjectPipelineTreeVM" /> class.
        /// </summary>
        /// <param name="projectPipeline">containing the project item object.</param>
        internal ProjectPipelineTreeVM(ProjectItemPipeline projectPipeline)
            : base(projectPipeline)
        {
            m_projectPipeline = projectPipeline;
        }

        /// <summary>
        /// Loads the project items. as a child in the tree view.
        /// </summary>
        internal override void Load()
        {
            // Rebuilds the module list each call; only module items become children, others are
            // skipped.
            Children.Clear();
            for (int i = 0; i < m_projectItem.Length; i++)
            {
                ProjectItemModule pi = m_projectItem[i] as ProjectItemModule;
                if (pi != null)
                {
                    ProjectUseCaseTreeVM module = new ProjectModuleTreeVM(pi);
                    Children.Add(module);
                }
            }
            // Module children are not loaded here, since their own Load does nothing.
            OnPropertyChanged("Children");
            OnPropertyChanged("IsExpanded");
            OnPropertyChanged("Name");
        }

        /// <summary>
        /// The things that should be done when data is requested in the middle of the window.
        /// </summary>
        internal override void OnDataRequest()
        {
            // Passes the request down so every module refreshes its commands and visibility flags.
            foreach (var child in Children)
            {
                child.OnDataRequest();
            }
        }
    }
}
