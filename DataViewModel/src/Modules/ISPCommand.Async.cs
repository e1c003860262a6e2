/*
 * Sets the view model's IsEnabled to false and signals CanExecuteChanged before running the ISP
 * command. The finally block signals again, even when the command throws.
 */
using System;

namespace DataViewModel.Modules
{
    public class ISPCommandAsync : ISPCommand
    {
        public ISPCommandAsync(ISPViewModel vm, Action ispCommand)
            : base(vm, ispCommand)
        {
        }

        public override void Execute(object parameter)
        {
            try
            {
                m_vm.IsEnabled = false;
                OnCanExecuteChanged();
                RunISPCommand();
            }
            finally
            {
                OnCanExecuteChanged();
            }
        }
    }
}
