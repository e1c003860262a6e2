/*
 * A command that, when run, asks its ISP view model to create a ParametersReserveDialog and passes
 * that same view model in.
 */
using DataViewModel.Controls;

namespace DataViewModel.Modules
{
    public class ReservedParametersCommand : ISPCommand
    {
        public ReservedParametersCommand(ISPViewModel vm) : base(vm)
        {
        }

        protected override void RunISPCommand()
        {
            m_vm.CreateDialog<ParametersReserveDialog>(m_vm);
        }
    }
}
