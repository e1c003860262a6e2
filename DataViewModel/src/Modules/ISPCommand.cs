using System;
using System.Windows.Input;

namespace DataViewModel.Modules
{
    /// <summary>
    /// Command of a module view model. It runs the action it was given, or the RunISPCommand of a
    /// subclass, and can run only while the view model is enabled.
    /// </summary>
    public class ISPCommand : ICommand
    {
        protected readonly ISPViewModel m_vm;
        private readonly Action m_ispCommand;

        private EventHandler m_canExecuteChanged;

        /// <summary>
        /// Also listens to WPF's requery, because the work of an async command sets IsEnabled back
        /// to true later, without raising this event.
        /// </summary>
        public event EventHandler CanExecuteChanged
        {
            add { m_canExecuteChanged += value; CommandManager.RequerySuggested += value; }
            remove { m_canExecuteChanged -= value; CommandManager.RequerySuggested -= value; }
        }

        public ISPCommand(ISPViewModel vm, Action ispCommand = null)
        {
            m_vm = vm;
            m_ispCommand = ispCommand;
        }

        public bool CanExecute(object parameter)
        {
            return m_vm.IsEnabled == true;
        }

        public virtual void Execute(object parameter)
        {
            RunISPCommand();
        }

        /// <summary>
        /// Runs the given action; with none given it does nothing.
        /// </summary>
        protected virtual void RunISPCommand()
        {
            m_ispCommand?.Invoke();
        }

        protected void OnCanExecuteChanged()
        {
            m_canExecuteChanged?.Invoke(this, EventArgs.Empty);
        }
    }
}
