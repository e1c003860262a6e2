using DataModel.ProjectItems;
using System.Windows;

namespace DataViewModel.Modules
{
    /// <summary>
    /// Represents a project item tree view model specific to XML project items. 
    /// </summary>
    public class ProjectXmlTreeVM : ProjectUseCaseTreeVM
    {
        #region Fileds

        /// <summary>
        /// Holds the project item associated with this view model.
        /// </summary>
        protected ProjectItemXml m_projectItemXml;

        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="ProjectXmlTreeVM" /> class.
        /// </summary>
        /// <param name="projectItemXml">shows an Xml associated with pipeline</param>
        internal ProjectXmlTreeVM(ProjectItemXml projectItemXml)
            : base(projectItemXml)
        {
            m_projectItemXml = projectItemXml;
        }

        /// <summary>
        /// Loads the project items. as a child in the tree view.
        /// </summary>
        internal override void Load()
        {
            // Rebuilds the child list from scratch, so repeated calls never duplicate nodes; items
            // that are not pipelines are skipped.
            Children.Clear();
            for (int i = 0; i < m_projectItem.Length; i++)
            {
                ProjectItemPipeline pi = m_projectItem[i] as ProjectItemPipeline;
                if (pi != null)
                {
                    ProjectUseCaseTreeVM pipeline = new ProjectPipelineTreeVM(pi);
                    Children.Add(pipeline);
                }
            }
            // Children are loaded only after all are added, so each pipeline fills its own modules
            // before the tree is shown.
            foreach (ProjectItemTreeVM pVM in Children)
            {
                pVM.Load();
            }
            // Raised by name so the bound tree refreshes after the collection was replaced in
            // place.
            OnPropertyChanged("Children");
            OnPropertyChanged("IsExpanded");
            OnPropertyChanged("Name");
        }

        /// <summary>
        /// The things that should be done when data is requested in the middle of the window.
        /// </summary>
        internal override void OnDataRequest() { }
    }
}
