using System.Windows.Controls;
using static RalnoZa.ParameterConfig;
using ChromatixFramework;
using ChromatixFrameworkIPE;
using EisCore;
using EisGui;
using LdcBaseGui;

namespace EIS
{

    /// <summary>
    /// Registers under the EIS block ID, so its module is named EIS, the name of its parameter
    /// (eis..._sw) and of its loader in the data model.
    /// </summary>
    public class EISBlock : ISPIPEBlockModule
    {
        public EISBlock()
            : base(ISPBlockID.EIS, new EISModel(), null)
        {
        }

        protected override ChromatixView CreateView()
        {
            return new EISView();
        }
    }

    public class EntryPoint
    {
        /// <summary>
        /// Create and return an instance of the chromatix block module to be plugged in.
        /// </summary>
        /// <returns>The newly create instance</returns>
        public IChromatixModule GetModule()
        {
            return new EISBlock();
        }
    }

    public class EISModel : ChromatixFrameworkIPE.LDC7.LDCBaseModel
    {
        public EisCore.EISISPModel EISCore
        {
            get
            {
                return base.IspCore as EisCore.EISISPModel;
            }
        }
        public EisGui.EISMainVM EisVM
        {
            get
            {
                return base.IspVM as EisGui.EISMainVM;
            }
        }
        public ChromatixFramework.ISPBlockModule IcaBlock
        {
            get;
            private set;
        }

        /// <summary>
        /// Order matters: the reference object is replaced and initialised before InitLdc so the
        /// LDC submodule is set up against the EIS reference instead of the base one.
        /// </summary>
        public override void PostInit()
        {
            // May be null if no ICA block exists in the IPE group; callers of IcaBlock must
            // allow for that.
            IcaBlock = base.Block.GetISPBlock(SelectorGroup.IPE, ISPBlockID.ICA);

            // Overwrite the reference class for LDC-7
            base.IspVM.IspRef = new EISRefC7(this);
            base.IspVM.IspRef.InitBase(base.IspVM);

            // Overwrite the LDC sumbodule
            base.InitLdc();
        }
    }
}
