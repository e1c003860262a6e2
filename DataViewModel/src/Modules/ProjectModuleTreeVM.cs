using DataModel.ISPCode;
using DataModel.ProjectItems;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using DataModel.Modules;
using DataModel.Xml;
using DataViewModel.Controls;

namespace DataViewModel.Modules
{
    /// <summary>
    /// Represents a project item tree view model specific to a Module project item.
    /// </summary>
    public class ProjectModuleTreeVM : ProjectUseCaseTreeVM
    {
        #region Fileds

        private ISPViewModel m_ispViewModel;
        /// <summary>
        /// Holds the project module associated with this view model.
        /// </summary>
        protected ProjectItemModule m_projectModule;

        #endregion

        #region Properties

        public ICommand ReserveCommand { get; private set; }
        public ICommand CoreCommand { get; private set; }
        public ICommand AppCommand { get; }

        /// <summary>
        /// Hidden rather than collapsed, so the button keeps its space in the layout when there is
        /// no reserve data.
        /// </summary>
        public override Visibility ShowReserve => Reserve != null ? Visibility.Visible : Visibility.Hidden;

        public override Visibility ShowCore => Core != null ? Visibility.Visible : Visibility.Hidden;

        /// <summary>
        /// The app view needs both loaders; with either one missing the button stays hidden.
        /// </summary>
        public override Visibility ShowApp => (m_projectModule.CoreLoader != null && m_projectModule.GuiLoader != null) ? Visibility.Visible : Visibility.Hidden;


        /// <summary>
        /// Gets the ISP model.
        /// </summary>
        /// <value>
        /// The ISP model.
        /// </value>
        public ISPBaseModel Model => m_projectModule.Model;

        /// <summary>
        /// to use as view model
        /// </summary>
        /// <value>ISPViewModel</value>
        public ISPViewModel ViewModel
        {
            get
            {
                // Created once and cached; a view model supplied by the module is preferred over a
                // fresh one built on the model.
                if (m_ispViewModel == null)
                {
                    m_ispViewModel = m_projectModule.ViewModel as ISPViewModel ?? new ISPViewModel(Model);
                }
                return m_ispViewModel;
            }
        }

        /// <summary>
        /// Gets the user control for ISP code.
        /// </summary>
        /// <value>
        /// The user control.
        /// </value>
        public UserControl UserControl => m_projectModule.UserControl as UserControl;
        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="ProjectModuleTreeVM" /> class.
        /// </summary>
        /// <param name="projectModule">containing the project item object.</param>
        internal ProjectModuleTreeVM(ProjectItemModule projectModule)
            : base(projectModule)
        {
            m_projectModule = projectModule;
            AppCommand = new ShowAppCommand(this);

        }

        /// <summary>
        /// Modules are leaves in the tree, so there is nothing to load.
        /// </summary>
        internal override void Load()
        {
        }

        /// <summary>
        /// Null when the module has no data, which hides the reserve button.
        /// </summary>
        internal XmlWrapper Reserve => m_projectModule.GetModuleData()?.Reserve;

        internal TriggerData Core => m_projectModule.GetModuleData()?.Core;

        /// <summary>
        /// The things that should be done when data is requested in the middle of the window.
        /// </summary>
        internal override void OnDataRequest()
        {
            // New commands are built on each request so they bind to the current cached view
            // model.
            ReserveCommand = new ReservedParametersCommand(ViewModel);
            CoreCommand = new CoreParametersCommand(ViewModel);
            // Commands have private setters, so change notice is raised by hand for the bindings.
            OnPropertyChanged("ReserveCommand");
            OnPropertyChanged("CoreCommand");
            OnPropertyChanged("ShowReserve");
            OnPropertyChanged("ShowCore");
            OnPropertyChanged("ShowApp");
        }
    }
}
