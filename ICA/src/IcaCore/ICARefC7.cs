/*
 * Adapts the LDC reference tool to ICA by overriding the luma interpolation action so that it
 * opens the ICA luma interpolation dialog for the current LDC core, through the view model held by
 * the base class.
 */
using ChromatixFrameworkIPE;
using RalnoZa;
using DataViewModel;
using DataModel.ISPCode;
using ChromatixFrameworkIPE.LDC7;
namespace IcaCore
{
    /// <summary>
    /// ICARefC7
    /// </summary>
    public class ICARefC7 : LDCRefC7
    {

        /// <summary>
        /// Default ICARefC7 Constructor
        /// </summary>
        public ICARefC7(LDCBaseModel model) : base(model)
        {
 
        }
        /// <inheritdoc/>
        public override void LumaInterpoliation()
        {
            m_vm.CreateDialog<IcaGui.IcaLumaInterpolationView>(m_ldcCore);
        }
    }
}
