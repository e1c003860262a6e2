/*
 * When run, passes the module tree item's Model and UserControl to ProjectItemTreeVM.OnAppUpdate.
 * The handler is set after construction because the base initializer cannot reference an instance
 * method.
 */
using DataModel.Utils;

namespace DataViewModel.Modules
{
    public class ShowAppCommand : ActionCommand
    {
        protected readonly ProjectModuleTreeVM m_item;

        public ShowAppCommand(ProjectModuleTreeVM item) : base(null)
        {
            m_item = item;
            SetExecute(ShowAppUpdate);
        }

        protected void ShowAppUpdate(object parameter)
        {
            ProjectItemTreeVM.OnAppUpdate(m_item.Model, m_item.UserControl);
        }
    }
}
