/*
 * Two ISP commands that pass no action to their base. One resets the XML node of the model's
 * module data, and the other saves the model.
 */
using DataModel.Xml;

namespace DataViewModel.Modules
{
    public class ResetDataCommand : ISPCommand
    {
        public ResetDataCommand(ISPViewModel mainVM)
            : base(mainVM, null)
        {
        }

        /// <summary>
        /// The direct cast throws if the module data has another type; null module data is skipped
        /// by the null-conditional call.
        /// </summary>
        protected override void RunISPCommand()
        {
            ((XmlDataWrapperRoot)m_vm.Model.ModuleData)?.Node.Reset();
        }
    }

    public class SaveDataCommand : ISPCommand
    {
        public SaveDataCommand(ISPViewModel mainVM)
            : base(mainVM, null)
        {
        }

        protected override void RunISPCommand()
        {
            m_vm.Model.Save();
        }
    }
}
