/*
 * Gives ANR pass view models typed access to per-pass data. Each helper casts the shared m_model
 * to ANRISPModel and fetches ANR or TF reserve or region data for a pass. HasTf reports whether
 * the FULL pass has TF region data.
 */
using AnrCore;
using AnrTfGui;
using DataModel.ISPCode;
using DataModel.Xml;
using DataViewModel.Modules;

namespace AnrGui
{
    public class PassesVMAnr : PassesVM
    {
        /// <summary>
        /// Uses as and then a member access, so a model that is not an ANRISPModel makes every
        /// helper throw.
        /// </summary>
        protected ANRReserve GetReserve(Pass pass) => (m_model as ANRISPModel).GetAnrReserveData(pass);
        protected ANRCore GetRegion(Pass pass) => (m_model as ANRISPModel).GetAnrRegionData(pass);
        /// <summary>
        /// TF reserve data goes through TfModel, while TF region data is asked of the ANR model
        /// directly.
        /// </summary>
        protected TFReserve GetTfReserve(Pass pass) => (m_model as ANRISPModel).TfModel.GetTfReserveData(pass);
        protected TFCore GetTfRegion(Pass pass) => (m_model as ANRISPModel).GetTfRegionData(pass);

        /// <summary>
        /// Never null despite the bool? type: it is true or false depending on whether the FULL TF
        /// region exists.
        /// </summary>
        protected bool? HasTf => GetTfRegion(Pass.FULL) != null;

        public PassesVMAnr(ANRMainVM vm, System.Action guiRefresh) : base(vm, guiRefresh)
        {
        }
    }
}
