/*
 * Customises the LDC-7 reference handling for the EIS block. Loading the LDC submodule opens the
 * EIS LdcView dialog, and each grid update sets a 1.2.0 reserve to grid source 0 with the grid
 * enabled.
 */
using DataModel.ISPCode;
using EisCore;
using EisGui;

namespace EIS
{
    public class EISRefC7 : ChromatixFrameworkIPE.LDC7.LDCRefC7
    {
        public EISRefC7(EISModel model) : base(model)
        {
        }

        public override void LoadLdc()
        {
            m_vm.CreateDialog<LdcView>(m_vm);
        }

        public override void UpdateGrid()
        {
            base.UpdateGrid();
            // Any other reserve type fails the cast and keeps whatever the base update left.
            var eisReserve = m_model.Reserve as EIS_1_2_0Reserve;
            if (eisReserve != null)
            {
                eisReserve.lens_distortion_correction_0_ldc_grid_source.Value = 0; // EIS
                eisReserve.lens_distortion_correction_0_ldc_grid_enable.ValueBool = true; // Enable
            }
        }
    }
}
