/*
 * Wraps a delegate as a WPF ICommand. Execute passes the parameter to the stored action, and
 * CanExecute asks the stored predicate, which returns true for every parameter when none is given.
 * Subclasses can replace the action through SetExecute and raise CanExecuteChanged through
 * OnCanExecuteChanged.
 */
using System;
using System.Windows.Input;

namespace DataViewModel.Modules
{
    public class ActionCommand : ICommand
    {
        private Action<object> m_execute;
        private readonly Func<object, bool> m_canExecute;

        public event EventHandler CanExecuteChanged;

        public ActionCommand(Action<object> execute, Func<object, bool> canExecute = null)
        {
            m_execute = execute;
            m_canExecute = canExecute ?? (o => true);
        }

        protected void SetExecute(Action<object> execute)
        {
            m_execute = execute;
        }

        public bool CanExecute(object parameter)
        {
            return m_canExecute(parameter);
        }

        public virtual void Execute(object parameter)
        {
            // A null action, whether from the constructor or from SetExecute, makes Execute do
            // nothing.
            if (m_execute != null)
            {
                m_execute(parameter);
            }
        }

        protected void OnCanExecuteChanged(object sender = null, EventArgs e = null)
        {
            if (CanExecuteChanged != null)
            {
                CanExecuteChanged(sender ?? this, e ?? EventArgs.Empty);
            }
        }
    }
}
