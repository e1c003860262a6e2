/*
 * Abstract base for commands tied to a module tree item: running it calls the subclass's
 * TriggerUpdate. The handler is set after construction because the base initializer cannot use an
 * instance method.
 */
using DataModel.Utils;

namespace DataViewModel.Modules
{
    public abstract class TriggerUpdateCommand : ActionCommand
    {
        protected readonly ProjectModuleTreeVM m_item;

        public TriggerUpdateCommand(ProjectModuleTreeVM item) : base(null)
        {
            m_item = item;
            SetExecute(TriggerUpdate);
        }

        protected abstract void TriggerUpdate(object parameter);
    }
}
