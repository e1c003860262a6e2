/*
 * Exposes an ICAISPModel to the GUI and wires three commands. One opens the reserved-parameters
 * dialog, one opens the region-parameters dialog, and one forwards luma interpolation to the ISP
 * reference. The two dialog commands hand this view model to the dialog they create.
 */
using System.Windows.Input;
using DataModel.ISPCode;
using DataViewModel.Controls;
using DataViewModel.Modules;
using IcaCore;
using IcaGui;
using LdcBaseCore;
using LdcBaseGui;

namespace IcaGui
{
    public class ICAMainVM : LDCMainVM
    {
        internal ICAISPModel m_icaCore;

        public ICommand ICALumaInterpoliation { get; }

        public ICAMainVM(ICAISPModel icaCore)
            : base(icaCore)
        {
            m_icaCore = icaCore;
            this.ReservedParameters = new IcaReservedParametersCommand(this);
            this.RegionParameters = new IcaCoreParametersCommand(this);
            this.ICALumaInterpoliation = new ICALumaInterpoliationCommand(this);
        }
        public class IcaReservedParametersCommand : ISPCommand
        {
            public IcaReservedParametersCommand(ICAMainVM vm)
                : base(vm)
            { }

            protected override void RunISPCommand()
            {
                // Passes the owning view model in the argument array for the new dialog.
                m_vm.CreateDialog<IcaReservedParamsView>(new object[] { m_vm });
            }
        }
        public class IcaCoreParametersCommand : ISPCommand
        {
            public IcaCoreParametersCommand(ICAMainVM vm)
                : base(vm)
            { }

            protected override void RunISPCommand()
            {
                m_vm.CreateDialog<IcaRegionParamsView>(new object[] { m_vm });
            }
        }


        public class ICALumaInterpoliationCommand : ISPCommand
        {
            public ICALumaInterpoliationCommand(ICAMainVM icaMainVM)
                : base(icaMainVM)
            { }

            /// <summary>
            /// Acts only when IspRef is an LDCRef; for any other type, or null, the
            /// null-conditional call does nothing.
            /// </summary>
            protected override void RunISPCommand()
            {
                (m_vm.IspRef as DataViewModel.Modules.LDCRef)?.LumaInterpoliation();
            }
        }
    }
}
