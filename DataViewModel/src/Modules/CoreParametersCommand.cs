/*
 * A command that, when run, asks its ISP view model to create a ParametersCoreDialog and passes
 * that same view model in.
 */
using DataViewModel.Controls;

namespace DataViewModel.Modules
{
    public class CoreParametersCommand : ISPCommand
    {
        public CoreParametersCommand(ISPViewModel vm) : base(vm)
        {
        }

        protected override void RunISPCommand()
        {
            m_vm.CreateDialog<ParametersCoreDialog>(m_vm);
        }
    }
}
