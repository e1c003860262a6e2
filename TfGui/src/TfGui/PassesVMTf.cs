/*
 * Passes view model for TF that resolves per-pass reserve and region data by casting the base
 * model to TFISPModel.
 */
using DataModel.ISPCode;
using DataViewModel.Modules;
using AnrTfCore;
using TfCore;

namespace TfGui
{
    public class PassesVMTf : PassesVM
    {
        protected TFReserve GetReserve(Pass pass) => (m_model as TFISPModel).GetTfReserveData(pass);
        protected TFCore GetRegion(Pass pass) => (m_model as TFISPModel).GetTfRegionData(pass);
        public PassesVMTf(TFMainVM vm, System.Action guiRefresh) : base(vm, guiRefresh) { }
    }
}
